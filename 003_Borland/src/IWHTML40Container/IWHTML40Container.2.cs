using Borland.Vcl;
using IWBaseCSSTypes;
using IWHTML40Interfaces;
using IWBaseRenderContext;
using IWInit;
using IWRenderContext;

namespace IWHTML40Container
{
}
