/*
 * Renders a client-side dataset as page script rather than HTML markup. RenderHTML asks for column
 * names through GetColumnNames and for rows through RenderData. It wraps both in a WT.Dataset
 * object literal that is added to the page once, then adds an init step that links the same-named
 * page element to that object. The constructor refuses to build the component unless the license
 * allows client-side data.
 */
using Borland.Vcl;
using Borland.Delphi;
using IWTypes;
using IWXMLTag;
using IWHTMLTag;
using IWBaseRenderContext;
using IWBaseHTML40Component;

namespace IWClientSideDatasetBase
{
    using IWRenderContext;
    using SWSystem;
    using Borland.Vcl.Units;

    /// <summary>
    /// class TIWClientSideDatasetBase
    /// </summary>
    [Borland.Delphi.TUnitName("IWClientSideDatasetBase")]
    public abstract partial class TIWClientSideDatasetBase : TIWBaseHTML40Component
    {
        /// <summary>
        /// method RenderColNames
        /// </summary>
        public virtual string RenderColNames()
        {
            // Produces a JavaScript array literal of quoted names: ID and Name give ["ID","Name"],
            // and no names give []. The temporary list is freed in the finally block even if
            // GetColumnNames throws.
            int row;
            string result;
            TStringList LResult = new TStringList();
            try
            {
                this.GetColumnNames(LResult);

                result = "[";
                int lastRow;
                lastRow = LResult.Count - 1;

                for (row = 0; row <= lastRow; row++)
                {
                    // The comma is left off only after the last name, so the literal has no
                    // trailing separator.
                    result = result + "\"" + LResult.get_Strings(row) + "\"" + SWSystem.Units.SWSystem.iif((row < (LResult.Count - 1)), ",", "");
                }
                result = result + "]";
            }
            finally
            {
                object temp = LResult;
                SysUtils.FreeAndNil(ref temp);
                LResult = temp as TStringList;
            }

            return result;
        }

        /// <summary>
        /// method ComponentContextClass
        /// </summary>
        protected internal override TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
        {
            TIWBaseComponentContext.MetaTIWBaseComponentContext result;
            result = TIWComponent40Context.MetaTIWComponent40Context.Instance;
            return result;
        }
	/// <summary>
	/// method RenderHTML
	/// </summary>
	public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
	{
		TIWHTMLTag result;
        TIWComponent40Context comp40;
        result = null;
        // This is a direct cast, so a context of any other type throws InvalidCastException here.
        comp40 = (TIWComponent40Context)AContext;

        comp40.AddScriptFile("wtclientside.js");
        // The Data value comes from RenderData, called with "var " plus the component name as its
        // array name.
        comp40.AddToJavaScriptOnce ( "var " + this.HTMLName + " = new WT.Dataset({" +
                          "ColumnNames:" + RenderColNames() + ",\n" +
                          "Data:" + RenderData("var " + this.HTMLName) + "\n" +
                          "});\n" +
                          "var " + this.HTMLName + "_obj = null;\n" );
        // The dataset is stored on the element only when the element has none yet, so repeated
        // init runs keep the first assignment.
        comp40.AddToIWCLInitProc("if($('"+this.HTMLName+"').IWClientSideDataset_obj == undefined)\n" +
                          "     $('"+this.HTMLName+"').IWClientSideDataset_obj = "+ this.HTMLName + ";\n" );

        // The result stays null because the component emits no HTML tag, only scripts.
        return result;
	}
	/// <summary>
	/// constructor Create
	/// </summary>
	public TIWClientSideDatasetBase(System.ComponentModel.Component AOwner)
		: base(AOwner)
	{
            // Throws EIWException through Toss when the license lacks the client-side dataset
            // ability, so the component cannot be created at all.
            if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laCSDS))
                InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, "Client side data is only available in this edition.");
	}

 }
}
