/*
 * Exception type derived from InStack.EInStackError that only forwards its message and optional
 * inner exception to the base constructors.
 */
using System; using System.Runtime.CompilerServices; using System.Runtime.InteropServices; using Borland.Delphi; using Borland.Vcl; using Borland.Vcl.Units; namespace InStackDotNet {
	[TUnitNameAttribute("InStackDotNet")]
	public class EIdNotSupportedInMicrosoftNET11 : InStack.EInStackError {
		/// <summary>
		/// Runs the InStackDotNet unit's class constructor before this type is first used.
		/// </summary>
		static EIdNotSupportedInMicrosoftNET11() { RuntimeHelpers.RunClassConstructor(typeof(Units.InStackDotNet).TypeHandle); }
		public EIdNotSupportedInMicrosoftNET11([In] string AMsg) : base(AMsg) { }
		public EIdNotSupportedInMicrosoftNET11() : base() { }
		public EIdNotSupportedInMicrosoftNET11(System.String message, System.Exception innerException) : base(message, innerException) {  }
	}
}
