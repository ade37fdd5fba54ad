namespace Project1
{
    /// <summary>
    /// The project unit of an ASP.NET application: what its main block does, run by the framework's
    /// handler factory with the application's other units. Here start/'s application in application
    /// mode: its server controller and main form are registered, and the factory starts the rest.
    /// </summary>
    public class Unit
    {
        static Unit()
        {
            IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
            Start.TIWForm1.SetAsMainForm(typeof(Start.TIWForm1));
        }
    }
}
