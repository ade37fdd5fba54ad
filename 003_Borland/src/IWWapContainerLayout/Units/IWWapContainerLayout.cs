/*
 * Empty unit class whose constructor the layout's static constructor forces.
 */
using IWWapContainerLayout;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseContainerLayout.Units;

namespace IWWapContainerLayout.Units
{
    public class IWWapContainerLayout
    {
    }
}
