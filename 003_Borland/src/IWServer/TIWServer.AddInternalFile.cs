// TIWServer.AddInternalFile, which the units call at start-up (TIWServer.AddInternalFile(name, path)) to
// register a file the server hands out from the program's resources, and which no built file holds
// (only the kept-out 004 copy of TIWServer does). It fills GInternalFiles the way AddInternalFiles,
// ResourceAsStream and the controller's Loaded read it: name=path, the resource's stream as object.
namespace IWServer
{
    public partial class TIWServer
    {
        /// <summary>
        /// Registers the resource AResName (case-insensitive; RCDATA) to be served as AFileName. A name
        /// already registered is left as it is; a resource found nowhere raises EIWException.
        /// </summary>
        public static void AddInternalFile(string AResName, string AFileName)
        {
            if (IWServer.Units.IWServer.GInternalFiles == null)
            {
                IWServer.Units.IWServer.GInternalFiles = new Borland.Vcl.TStringList();
            }
            AResName = Borland.Vcl.Units.SysUtils.UpperCase(AResName);
            if (string.IsNullOrEmpty(IWServer.Units.IWServer.GInternalFiles.get_Values(AResName)))
            {
                long LInstance = SWSystem.Units.SWSystem.FindInstanceContainingResource(AResName, 10).ToInt64();
                InException.EInException.IfTrue(IWException.EIWException.__ClassType.Instance, LInstance == 0, Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSCantFindInternalFile, new object[] { AResName }));
                Borland.Vcl.TResourceStream LStream = new Borland.Vcl.TResourceStream(LInstance, AResName, 10);
                IWServer.Units.IWServer.GInternalFiles.set_Values(AResName, AFileName);
                IWServer.Units.IWServer.GInternalFiles.set_Objects(IWServer.Units.IWServer.GInternalFiles.IndexOfName(AResName), LStream);
            }
        }
    }
}
