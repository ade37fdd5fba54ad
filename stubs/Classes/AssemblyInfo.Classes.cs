// Stand-in assembly attribute for the VCL Classes stand-ins: the parts override "protected internal"
// virtuals of TStrings, TCollection, TCollectionItem, TStream, TThread and TDataModule, which C# only allows
// across assemblies when the declaring assembly shows its internals to the overriding one.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WebComponents")]
