/*
 * Provides the legend control that a dynamic chart can point to. InitControl applies the same
 * license check as the chart, then turns on clipping and size rendering and sets a default size of
 * 200x80. RenderHTML emits only a named input tag. The chart's script finds that element by
 * HTMLName and receives the legend's Width.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompDynamicChartLegend
{
    [TUnitName("IWCompDynamicChartLegend")]
    public partial class TIWCustomDynamicChartLegend : IWControl.TIWCustomControl
    {
        protected internal override void InitControl()
        {
            base.InitControl();
            // Throws through EInException.Toss before clipping and size are set when the license
            // does not allow laDynChart.
            if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDynChart))
            {
                InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, Convert.ToString("This component is not licensed for the version of DynChart"));
            }
            // Clip and RenderSize are turned on through the base control; the chart's script reads
            // only Width from this component.
            set_Clip(true);
            RenderSize = true;
            base.Height = 80;
            base.Width = 200;
            return;
        }
        /// <summary>
        /// The tag carries just the name attribute; unlike the chart's tag, no style size is
        /// written.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag c;
            c = new IWHTMLTag.TIWHTMLTag(Convert.ToString("input"), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)(byte)0);
            try
            {
                c.AddStringParam(Convert.ToString("name"), HTMLName);
                c.Contents.AddText(Convert.ToString("</input>"), false);
            }
            catch (Exception __exception_1)
            {
                object _e;
                object s;
                _e = (__exception_1 is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)__exception_1).WrappedException : __exception_1);
                Borland.Delphi.Units.System.ExceptObject = _e;
                s = c;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref s);
                c = s as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return c;
        }
        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TIWCustomDynamicChartLegend()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChartLegend.Units.IWCompDynamicChartLegend).TypeHandle);
            return;
        }

        public TIWCustomDynamicChartLegend(Component AOwner) : base(AOwner)
        {
            return;
        }
    }

    [TUnitName("IWCompDynamicChartLegend")]
    public partial class TIWDynamicChartLegend : TIWCustomDynamicChartLegend
    {
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                string c;
                c = base.FriendlyName;
                return c;
            }

            set
            {
                base.FriendlyName = value;
            }
        }

        static TIWDynamicChartLegend()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChartLegend.Units.IWCompDynamicChartLegend).TypeHandle);
            return;
        }

        public TIWDynamicChartLegend(Component AOwner) : base(AOwner)
        {
            return;
        }
    }
}
