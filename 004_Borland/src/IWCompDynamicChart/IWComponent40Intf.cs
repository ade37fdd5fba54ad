/*
 * Provides a server-rendered chart control that draws itself in the browser through script.
 * InitControl throws unless the license allows the chart feature. It then fills a five-entry
 * default color list, sets the size to 250x250 and turns ValuesInBars on. RenderHTML runs only
 * when a client-side dataset is assigned. It builds two script blocks from HTMLName, VertData,
 * HorzData, the optional Legend and Colors, registers them with DynChart.js on the render context
 * and returns an input tag sized to the control. Notification drops a removed legend, and Destroy
 * frees the color list once.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompDynamicChart
{
    [TUnitName("IWCompDynamicChart")]
    public partial class TIWCustomDynamicChart : IWControl.TIWCustomControl
    {
        /// <summary>
        /// Client-side dataset that supplies the column names and rows written into the page
        /// script; while it is null, RenderHTML emits nothing and returns null.
        /// </summary>
        protected internal IWClientSideDatasetBase.TIWClientSideDatasetBase FData;
        /// <summary>
        /// Color list owned by this control: it is created in InitControl and freed in Destroy, and
        /// SetColors copies entries into it instead of replacing it.
        /// </summary>
        protected internal IWNetClasses.TDotNetStringList FColors;
        /// <summary>
        /// Inserted verbatim, with no quoting, as the argument of the second RsValue(...) call in
        /// the generated constructor script; VertData fills the first.
        /// </summary>
        protected internal string FHorzData;
        protected internal IWCompDynamicChartLegend.TIWCustomDynamicChartLegend FLegend;
        /// <summary>
        /// Emitted as the script literal true or false in the ValuesInBars assignment.
        /// </summary>
        protected internal bool FValuesInBars;
        protected internal string FVertData;
        /// <summary>
        /// Clears Legend when the legend component it points to is being removed, so a later render
        /// does not reach a freed legend.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if(AOperation == TOperation.opRemove && object.Equals(AComponent, this.Legend))
            {
                this.Legend = null;
            }
            return;
        }
        /// <summary>
        /// Assign copies the entries of AValue into the existing list, so the control keeps
        /// ownership of FColors and the caller keeps its own list.
        /// </summary>
        protected internal void SetColors(IWNetClasses.TDotNetStringList AValue)
        {
            ((TStrings)FColors).Assign(AValue);
            return;
        }
        protected internal override void InitControl()
        {
            IWNetClasses.TDotNetStringList c;
            base.InitControl();
            // Throws through EInException.Toss before any defaults are set when
            // GLicense.CanIDoThis denies laDynChart, so an unlicensed control is never fully
            // initialized.
            if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDynChart))
            {
                InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, Convert.ToString("This component is not licensed for the version of DynChart"));
            }
            RenderSize = true;
            // The list must exist before the defaults are added below and before Colors is read in
            // RenderHTML.
            FColors = new IWNetClasses.TDotNetStringList();
            c = FColors;
            ((TStringList)c).Add(IWResourceStrings.Units.IWResourceStrings.RSColorRed);
            ((TStringList)c).Add(IWResourceStrings.Units.IWResourceStrings.RSColorBlue);
            ((TStringList)c).Add(IWResourceStrings.Units.IWResourceStrings.RSColorGreen);
            ((TStringList)c).Add(IWResourceStrings.Units.IWResourceStrings.RSColorYellow);
            ((TStringList)c).Add(IWResourceStrings.Units.IWResourceStrings.RSColorBrown);
            // Set through the property, so the default lands in FValuesInBars.
            ValuesInBars = true;
            base.Width = 250;
            base.Height = 250;
            return;
        }
        /// <summary>
        /// The Disposed_ guard makes a repeated call do nothing. FreeAndNil takes an object by
        /// reference, so the field goes through a local and is cast back, which leaves FColors
        /// null.
        /// </summary>
        public override void Destroy()
        {
            object c;
            if (!this.Disposed_)
            {
                c = FColors;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
                FColors = c as IWNetClasses.TDotNetStringList;
                base.Destroy();
                this.Disposed_ = true;
            }
            return;
        }
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            int c;
            int s;
            IWRenderContext.TIWComponent40Context at;
            string @as;
            string cs;
            IWHTMLTag.TIWHTMLTag tag;
            tag = null;
            // Without a dataset there is nothing to plot, so the method skips all script
            // registration and returns a null tag.
            if (Data != null)
            {
                // For HTMLName Chart1, VertData x, HorzData y and no legend, this block produces
                // "Chart1 = new DynChart(IWTop().FindElem("Chart1"), Chart1.jvpChart, "Chart1",
                // Chart1Values, RsValue(x), RsValue(y), null);" followed by the ValuesInBars and
                // Colors assignments.
                @as = Convert.ToString("\r\n  ");
                @as = @as + Convert.ToString("  ") + HTMLName;
                @as = @as + " = new DynChart(IWTop().FindElem(\"";
                @as = @as + HTMLName;
                @as = @as + "\"), ";
                @as = @as + HTMLName;
                @as = @as + Convert.ToString(".jvpChart, ");
                @as = @as + Convert.ToString("\"");
                @as = @as + HTMLName;
                @as = @as + Convert.ToString("\", ");
                @as = @as + HTMLName;
                @as = @as + Convert.ToString("Values, RsValue(");
                @as = @as + VertData;
                @as = @as + Convert.ToString("), RsValue(");
                @as = @as + HorzData;
                @as = @as + Convert.ToString(")");
                // With a legend, the constructor gets a DynChartLegend built on the legend's
                // element, found by its HTMLName, and on its pixel width; otherwise it gets null.
                if (Legend != null)
                {
                    @as = @as + ", new DynChartLegend(IWTop().FindElem(\"";
                    @as = @as + Legend.HTMLName;
                    @as = @as + "\"), ";
                    @as = @as + Borland.Vcl.Units.SysUtils.IntToStr(Legend.Width);
                    @as = @as + Convert.ToString(")");
                }
                else
                {
                    @as = @as + Convert.ToString(", null");
                }
                @as = @as + Convert.ToString(");\r\n  ");
                @as = @as + Convert.ToString("  ");
                @as = @as + HTMLName;
                @as = @as + ".ValuesInBars = ";
                @as = @as + SWSystem.Units.SWSystem.iif(ValuesInBars, Convert.ToString("true"), Convert.ToString("false"));
                @as = @as + Convert.ToString(";\r\n  ");
                @as = @as + Convert.ToString("  ");
                @as = @as + HTMLName;
                @as = @as + Convert.ToString(".Colors = ");
                @as = @as + Convert.ToString("ColorList;\r\n");
                // The as-cast yields null for any other context type, and the calls below assume a
                // TIWComponent40Context.
                at = AContext as IWRenderContext.TIWComponent40Context;
                at.AddToInitProc(@as);
                // This block declares <HTMLName>ColorList from the dataset's column names, the
                // dataset rows under <HTMLName>Values, and <HTMLName>Colors from the Colors list.
                cs = "";
                cs = cs + Convert.ToString("  ");
                cs = cs + "var ";
                cs = cs + HTMLName;
                cs = cs + Convert.ToString("ColorList = Array(") + Data.RenderColNames();
                cs = cs + Convert.ToString(");\r\n  ");
                cs = cs + Convert.ToString("  ");
                cs = cs + Data.RenderData(HTMLName + Convert.ToString("Values"));
                cs = cs + Convert.ToString("\r\n    ");
                cs = cs + Convert.ToString("var ");
                cs = cs + HTMLName;
                cs = cs + Convert.ToString("Colors = Array(");
                c = 0;
                // s starts as the last index and is raised to Count, so the loop runs for c = 0 to
                // Count-1 and stops when c equals Count. An empty list skips the loop and yields
                // "Array()".
                s = Colors.Count - 1;
                if (s >= c)
                {
                    s++;
                    do
                    {
                        cs = cs + Convert.ToString("\"");
                        cs = cs + Colors[c];
                        cs = cs + Convert.ToString("\"");
                        // A separator follows every entry but the last, so the colors red and blue
                        // give "red", "blue".
                        cs = cs + SWSystem.Units.SWSystem.iif((c < Colors.Count - 1), Convert.ToString(", "), "");
                        c += 1;
                    } while (c != s);
                }
                cs = cs + Convert.ToString(");");
                cs = cs + Convert.ToString("\r\n");
                // Registered with AddToJavaScriptOnce, unlike the constructor block, which goes to
                // the init procedure.
                at.AddToJavaScriptOnce(cs);
                at.AddScriptFile(Convert.ToString("DynChart.js"));
                // On success the returned tag belongs to the caller; the catch block frees it only
                // when adding parameters fails.
                tag = new IWHTMLTag.TIWHTMLTag(Convert.ToString("input"), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)(byte)0);
                try
                {
                    tag.AddStringParam(Convert.ToString("name"), HTMLName);
                    tag.AddStringParam(Convert.ToString("style"), Convert.ToString("height: ") + Borland.Vcl.Units.SysUtils.IntToStr(base.Height) + Convert.ToString("px; width:") + Borland.Vcl.Units.SysUtils.IntToStr(base.Width) + Convert.ToString("px;"));
                    // Appends the closing text to the tag's contents.
                    tag.Contents.AddText(Convert.ToString("</input>"), false);
                }
                catch (Exception __exception_1)
                {
                    object _e;
                    object obj;
                    // Unwraps RuntimeWrappedException so ExceptObject holds the object that was
                    // actually thrown, even if it does not derive from Exception; throw then
                    // rethrows the original.
                    _e = (__exception_1 is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)__exception_1).WrappedException : __exception_1);
                    Borland.Delphi.Units.System.ExceptObject = _e;
                    obj = tag;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
                    tag = obj as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            }
            return tag;
        }
        [Browsable(true)]
        public IWNetClasses.TDotNetStringList Colors
        {
            get
            {
                IWNetClasses.TDotNetStringList c;
                c = FColors;
                return c;
            }

            set
            {
                SetColors(value);
            }
        }

        [Browsable(true)]
        public IWClientSideDatasetBase.TIWClientSideDatasetBase Data
        {
            get
            {
                IWClientSideDatasetBase.TIWClientSideDatasetBase c;
                c = FData;
                return c;
            }

            set
            {
                FData = value;
            }
        }

        [Browsable(true)]
        public string HorzData
        {
            get
            {
                string c;
                c = FHorzData;
                return c;
            }

            set
            {
                FHorzData = value;
            }
        }

        [Browsable(true)]
        public IWCompDynamicChartLegend.TIWCustomDynamicChartLegend Legend
        {
            get
            {
                IWCompDynamicChartLegend.TIWCustomDynamicChartLegend c;
                c = FLegend;
                return c;
            }

            set
            {
                FLegend = value;
            }
        }

        [Browsable(true)]
        public bool ValuesInBars
        {
            get
            {
                bool c;
                c = FValuesInBars;
                return c;
            }

            set
            {
                FValuesInBars = value;
            }
        }

        [Browsable(true)]
        public string VertData
        {
            get
            {
                string c;
                c = FVertData;
                return c;
            }

            set
            {
                FVertData = value;
            }
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TIWCustomDynamicChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChart.Units.IWCompDynamicChart).TypeHandle);
            return;
        }

        public TIWCustomDynamicChart(Component AOwner) : base(AOwner)
        {
            return;
        }
    }

    [TUnitName("IWCompDynamicChart")]
    public partial class TIWDynamicChart : TIWCustomDynamicChart
    {
        /// <summary>
        /// Republishes the inherited FriendlyName as browsable without changing its behavior.
        /// </summary>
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

        static TIWDynamicChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChart.Units.IWCompDynamicChart).TypeHandle);
            return;
        }

        public TIWDynamicChart(Component AOwner) : base(AOwner)
        {
            return;
        }
    }
}
