using System.Security.Principal;
using Borland.Delphi;
using IWServerControllerBase;

namespace IWServerController
{
}
