using System;
using Borland.Vcl.Units;
using IWMain;

namespace Start
{
    /// <summary>
    /// The main program of a standalone application: registers the server controller and the main
    /// form (the units' initialization), then initializes the application, creates the standalone
    /// server's main window and runs it.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(TIWServerController));
            TIWForm1.SetAsMainForm(typeof(TIWForm1));
            Forms.Application.Initialize();
            object formIWMain = null;
            Forms.Application.CreateForm(typeof(TFormIWMain), ref formIWMain);
            Forms.Application.Run();
        }
    }
}
