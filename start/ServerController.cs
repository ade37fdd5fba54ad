using System.ComponentModel;
using IWServerControllerBase;

namespace Start
{
    /// <summary>
    /// The server controller of a new standalone application (what the wizard's SERVER_CONTROLLER
    /// template makes): the application's name and the port the standalone server listens on.
    /// </summary>
    public class TIWServerController : TIWServerControllerBase
    {
        public TIWServerController(Component AOwner) : base(AOwner)
        {
            AppName = "Start";
            Port = 8888;
        }
    }
}
