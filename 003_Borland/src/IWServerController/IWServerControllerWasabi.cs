using System.Security.Principal;
using Borland.Delphi;
using IWModuleController;
using IWServerControllerBase;
using IWMimeTypes;
using IWConstants;
using IWController;
using IWResource;

namespace IWServerController
{
}
