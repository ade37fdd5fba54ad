using Borland.Vcl;
using IWHTML40Interfaces;
using IWBaseRenderContext;
using IWInit;
using IWRenderContext;

namespace IWHTML40Container
{
}
