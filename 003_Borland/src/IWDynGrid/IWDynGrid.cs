/*
 * Renders a grid whose content is drawn in the browser from a client-side dataset. The server
 * returns an empty DIV named after the control. It also hands the render context variables holding
 * HTML fragments for the table, title, data and filter cells, three cached images, and an init
 * step. That step builds a DefineDynGrid object from those variables and the dataset's field-name
 * and data arrays, then renders the table. Cell and border settings live in owned objects that
 * InitControl creates and Destroy frees, and the setters copy into them. The dataset link is
 * watched through FreeNotification and cleared when that component goes away.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWClientSideDatasetBase;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
namespace IWDynGrid
{
	[TUnitName("IWDynGrid")]
	public partial class TIWCustomDynGrid : IWControl.TIWCustomControl 
	{
		/// <summary>
		/// Table background, which starts as clNone; HTMLColor emits it as a BGCOLOR attribute.
		/// </summary>
		internal Borland.Vcl.TColor FBGColor;
		/// <summary>
		/// Border width in the TABLE tag. Zero or less omits the Border attribute and all three
		/// border-colour attributes.
		/// </summary>
		internal int FBorderSize;
		internal bool FWrapTitles;
		internal IWClientSideDatasetBase.TIWClientSideDatasetBase FData;
		/// <summary>
		/// Owned objects created in InitControl and freed in Destroy; the setters copy into them
		/// with Assign.
		/// </summary>
		internal TIWDynGridBorderColors FBorderColors;
		internal TIWDefaultDynGridCell FTitleCellProperties;
		internal TIWDefaultDynGridCell FDataCellProperties;
		internal TIWDefaultDynGridCell FFilterCellProperties;

		public TIWCustomDynGrid(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}

		internal void SetBGColor(Borland.Vcl.TColor Value) 
		{
			FBGColor = Value;
		}
		internal new void SetData(IWClientSideDatasetBase.TIWClientSideDatasetBase Value) 
		{
			// Registers for free notification, so Notification can clear FData when the dataset is
			// removed; assigning null just drops the link.
			FData = Value;
			if (FData != null) 
			{
				FData.FreeNotification(this);
			}
		}
		internal void SetBorderColors(TIWDynGridBorderColors Value) 
		{
			// Copies the colours into the grid's own object instead of storing Value.
			FBorderColors.Assign(Value);
		}
		/// <summary>
		/// As with border colours, the cell properties are copied into the grid's own objects, so
		/// the caller keeps ownership of the value it passed in.
		/// </summary>
		internal void SetDataCellProperties(TIWDefaultDynGridCell Value) 
		{
			TPersistentHelper.Assign(FDataCellProperties, Value);
		}
		internal void SetFilterCellProperties(TIWDefaultDynGridCell Value) 
		{
			TPersistentHelper.Assign(FFilterCellProperties, Value);
		}
		internal void SetTitelCellProperties(TIWDefaultDynGridCell Value) 
		{
			TPersistentHelper.Assign(FTitleCellProperties, Value);
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) 
		{
			base.Notification(AComponent, AOperation);
			// Clearing FData here means a later RenderHTML skips the script instead of using a
			// removed dataset.
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.ReferenceEquals(AComponent, FData)) 
			{
				FData = null;
			}
		}
		
		protected internal override void InitControl() 
		{
			base.InitControl();
			base.Width = (int) 200;
			base.Height = (int) 150;
			// The size is set before the license check, so a failed check raises after Width and
			// Height are assigned but before the owned objects exist.
			if (! IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDynGrid)) 
			{
				InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, "Dynamic Grids are not available in this edition of IntraWeb");
			}
			FTitleCellProperties = new TIWDefaultDynGridCell(this);
			FDataCellProperties = new TIWDefaultDynGridCell(this);
			FFilterCellProperties = new TIWDefaultDynGridCell(this);
			FBorderColors = new TIWDynGridBorderColors();
			base.RenderSize = true;
			// By default the background has no colour and titles do not wrap.
			FBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone);
			FWrapTitles = false;
		}
		public override void Destroy() 
		{
			// Disposed_ makes the teardown run once; the four owned objects are freed before the
			// base Destroy.
			if (! Disposed_) 
			{
				FTitleCellProperties.Free();
				FDataCellProperties.Free();
				FFilterCellProperties.Free();
				FBorderColors.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) 
		{
			IWHTMLTag.TIWHTMLTag __result = null;
			
			IWRenderContext.TIWComponent40Context Context;
			// Without a dataset no script is produced, but the DIV below is still returned, unlike
			// the chart, which returns null.
			if (FData != null) 
			{
				// Builds the opening TABLE tag as a string. With BorderSize 2 it reads <TABLE
				// Border=2, followed by the BGCOLOR, BORDERCOLOR, BORDERCOLORLIGHT and
				// BORDERCOLORDARK attributes. With BorderSize 0 only the background attribute
				// comes before the fixed padding, spacing, width and collapse settings.
				string TableLook = "<TABLE" + SWSystem.Units.SWSystem.iif((BorderSize > 0), " Border=" + Borland.Vcl.Units.SysUtils.IntToStr(BorderSize), "") + IWColor.Units.IWColor.HTMLColor(this.BGColor, "BGCOLOR") + SWSystem.Units.SWSystem.iif((BorderSize > 0), IWColor.Units.IWColor.HTMLColor(this.BorderColors.Color, "BORDERCOLOR") + IWColor.Units.IWColor.HTMLColor(this.BorderColors.Light, "BORDERCOLORLIGHT") + IWColor.Units.IWColor.HTMLColor(this.BorderColors.Dark, "BORDERCOLORDARK"), "") + " CELLPADDING=\"0\"" + " CELLSPACING=\"0\"" + " WIDTH=\"100%\"" + " style=\"border-collapse: collapse\">";
				// Each fragment is placed inside single quotes, so the cell views become
				// JavaScript string literals. The final var declares the global that the init step
				// assigns the grid object to.
				string LScript = "var " + base.HTMLName + "_TableLook = '" + TableLook + "';" + "\r\n" + "var " + base.HTMLName + "_DataLook = '" + FDataCellProperties.CellView + "';" + "\r\n" + "var " + base.HTMLName + "_TitleLook = '" + FTitleCellProperties.CellView + "';" + "\r\n" + "var " + base.HTMLName + "_TitleView = '" + FTitleCellProperties.InternalView + "';" + "\r\n" + "var " + base.HTMLName + "_FilterLook = '" + FFilterCellProperties.CellView + "';" + "\r\n" + "var " + base.HTMLName + ";";
				Context = (IWRenderContext.TIWComponent40Context)(AContext);
				Context.AddToJavaScriptOnce(LScript);
				// The three images are cached under names derived from HTMLName. The init step
				// reads them back through matching GImageCache_ globals, so both name forms must
				// stay in step.
				Context.CacheImage(base.HTMLName + "_ImgUp", Context.WebApplication.InternalURLBase + "/gfx/SB_VUP2.gif");
				Context.CacheImage(base.HTMLName + "_ImgDown", Context.WebApplication.InternalURLBase + "/gfx/SB_VDOWN2.gif");
				Context.CacheImage(base.HTMLName + "_ImgBlank", Context.WebApplication.InternalURLBase + "/gfx/Tp.gif");
				Context.AddScriptFile("/js/IWDynGridScript.js");
				// The dataset's arrays are referenced as CSDSFieldNames_ and CSDSDataArray_ plus
				// the dataset's HTMLName and are not declared by the grid. WrapTitles false passes
				// "nowrap"; true passes an empty string. After construction the image properties
				// are set, then InitTable and RenderTable run, in that order.
				Context.AddToInitProc(base.HTMLName + " = new DefineDynGrid(\"" + base.HTMLName + "\", \"" + base.HTMLName + "\", " + base.HTMLName + "_TableLook, " + base.HTMLName + "_DataLook, " + base.HTMLName + "_TitleLook, " + base.HTMLName + "_FilterLook, CSDSFieldNames_" + FData.HTMLName + ", CSDSDataArray_" + FData.HTMLName + ", " + SWSystem.Units.SWSystem.iif(FWrapTitles, "\"\"", "\"nowrap\"") + ")" + "\r\n" + base.HTMLName + ".ImgUp = GImageCache_" + base.HTMLName + "_ImgUp;" + "\r\n" + base.HTMLName + ".ImgDown = GImageCache_" + base.HTMLName + "_ImgDown;" + "\r\n" + base.HTMLName + ".ImgBlank = GImageCache_" + base.HTMLName + "_ImgBlank;" + "\r\n" + base.HTMLName + ".InitTable();" + "\r\n" + base.HTMLName + ".RenderTable();");
			}
			// The DIV carries only the NAME attribute and a non-breaking space; the table inside
			// it is produced by the client script.
			__result = new IWHTMLTag.TIWHTMLTag("DIV", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try 
			{
				__result.AddStringParam("NAME", base.HTMLName);
				__result.Contents.AddText("&nbsp;", false);
			}
			catch (Exception L__exception)
			{
				// On failure the partly built tag is freed, the unwrapped exception is recorded in
				// ExceptObject, and the exception is rethrown.
				object StopException = L__exception is System.Runtime.CompilerServices.RuntimeWrappedException?((System.Runtime.CompilerServices.RuntimeWrappedException) L__exception).WrappedException:L__exception;
				Borland.Delphi.Units.System.ExceptObject = StopException;
				object TempTag = __result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempTag);
				__result = TempTag as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			
			return __result;
		}
		/// <summary>
		/// The getter returns the owned object; the setter copies through SetBorderColors, so
		/// assigning never replaces the instance.
		/// </summary>
		[Browsable(false)]
		public TIWDynGridBorderColors BorderColors 
		{
			get 
			{
				return FBorderColors;
			}
			set 
			{ SetBorderColors(value); }
		}
		
		[Browsable(false)]
		public Borland.Vcl.TColor BGColor 
		{
			get 
			{
				return FBGColor;
			}
			set 
			{ SetBGColor(value); }
		}
		
		/// <summary>
		/// TitleCell, FilterCell and DataCell each copy their values on set; TitleCell's setter is
		/// SetTitelCellProperties.
		/// </summary>
		[Browsable(false)]
		public TIWDefaultDynGridCell TitleCell 
		{
			get 
			{
				return FTitleCellProperties;
			}
			set 
			{ SetTitelCellProperties(value); }
		}
		
		[Browsable(false)]
		public TIWDefaultDynGridCell FilterCell 
		{
			get 
			{
				return FFilterCellProperties;
			}
			set 
			{ SetFilterCellProperties(value); }
		}
		
		[Browsable(false)]
		public TIWDefaultDynGridCell DataCell 
		{
			get 
			{
				return FDataCellProperties;
			}
			set 
			{ SetDataCellProperties(value); }
		}
		
		/// <summary>
		/// Hides the base Data property with new; the setter routes through SetData, so free
		/// notification is registered.
		/// </summary>
		[Browsable(false)]
		public new IWClientSideDatasetBase.TIWClientSideDatasetBase Data 
		{
			get 
			{
				return FData;
			}
			set 
			{ SetData(value); }
		}
		
		/// <summary>
		/// Any integer is accepted; only values above zero produce border attributes.
		/// </summary>
		[Browsable(false)]
		public int BorderSize 
		{
			get 
			{
				return FBorderSize;
			}
			set 
			{ FBorderSize = value; }
		}
		
		[Browsable(false)]
		public bool WrapTitles 
		{
			get 
			{
				return FWrapTitles;
			}
			set 
			{ FWrapTitles = value; }
		}

	}
	[TUnitName("IWDynGrid")]
	public partial class TIWDynGrid : TIWCustomDynGrid 
	{
		public TIWDynGrid(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}
		
		/// <summary>
		/// Redeclares the hidden properties with Browsable(true) so the designer lists them. Each
		/// accessor defers to the base, so the copying setters and free notification still apply.
		/// </summary>
		[Browsable(true)]
		public new TIWDynGridBorderColors BorderColors 
		{
			get 
			{
				return base.BorderColors;
			}
			set 
			{ base.BorderColors = value; }
		}
		
		[Browsable(true)]
		public new Borland.Vcl.TColor BGColor 
		{
			get 
			{
				return base.BGColor;
			}
			set 
			{ base.BGColor = value; }
		}
		
		[Browsable(true)]
		public new TIWDefaultDynGridCell TitleCell 
		{
			get 
			{
				return base.TitleCell;
			}
			set 
			{ base.TitleCell = value; }
		}
		
		[Browsable(true)]
		public new TIWDefaultDynGridCell FilterCell 
		{
			get 
			{
				return base.FilterCell;
			}
			set 
			{ base.FilterCell = value; }
		}
		
		[Browsable(true)]
		public new TIWDefaultDynGridCell DataCell 
		{
			get 
			{
				return base.DataCell;
			}
			set 
			{ base.DataCell = value; }
		}
		
		[Browsable(true)]
		public new IWClientSideDatasetBase.TIWClientSideDatasetBase Data 
		{
			get 
			{
				return base.Data;
			}
			set 
			{ base.Data = value; }
		}
		
		[Browsable(true)]
		public new int BorderSize 
		{
			get 
			{
				return base.BorderSize;
			}
			set 
			{ base.BorderSize = value; }
		}
		
		[Browsable(true)]
		public new string FriendlyName 
		{
			get 
			{
				return base.FriendlyName;
			}
			set 
			{ base.FriendlyName = value; }
		}
		
		/// <summary>
		/// Position and size are republished as well and forward to the inherited values;
		/// InitControl's default size is 200 by 150.
		/// </summary>
		[Browsable(true)]
		public new int Height 
		{
			get 
			{
				return base.Height;
			}
			set 
			{ base.Height = value; }
		}
		
		[Browsable(true)]
		public new int Left 
		{
			get 
			{
				return base.Left;
			}
			set 
			{ base.Left = value; }
		}
		
		[Browsable(true)]
		public new int Width 
		{
			get 
			{
				return base.Width;
			}
			set 
			{ base.Width = value; }
		}
		
		[Browsable(true)]
		public new int Top 
		{
			get 
			{
				return base.Top;
			}
			set 
			{ base.Top = value; }
		}
		
		/// <summary>
		/// Visible overrides rather than hides, so code typed as the base class sees the same
		/// property; the attribute gives the designer its default.
		/// </summary>
		[Browsable(true), DefaultValue((short) -1)]
		public override bool Visible 
		{
			get 
			{
				return base.Visible;
			}
			set 
			{ base.Visible = value; }
		}
		
		[Browsable(true)]
		public new bool WrapTitles 
		{
			get 
			{
				return base.WrapTitles;
			}
			set 
			{ base.WrapTitles = value; }
		}

	}
}
