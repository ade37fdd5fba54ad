/*
 * Represents one cell of a calendar grid. The cell holds a date, an image and a list of date
 * information, and renders itself as an HTML table cell. It finds its calendar through the owner
 * of its collection. RenderSelf lets the calendar adjust the cell through DoRenderCell, then
 * builds a TD or TH tag with alignment, size, colour and CSS attributes. RenderContents builds the
 * inner markup from the image and the text. Destroy frees the owned image and string list once.
 */
using System;
using System.ComponentModel;

namespace IWCompCalendar
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWExtCtrls;
	using IWGrids;
	using IWGridCommon;
	using IWHTMLTag;
	using IWMarkupLanguageTag;
	using IWRenderContext;
	
	[TUnitNameAttribute("IWCompCalendar")]
	public class TIWCalendarCell : TIWGridCell
	{
		internal TIWCalendar FCalendar;
		internal TIWImageFile FImageFile;
		internal TDateTime FCellDate;
		internal TStringList FDateInformation;
		protected internal bool Disposed_;

		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCalendarCell : TIWGridCell.MetaTIWGridCell
		{
			public static MetaTIWCalendarCell Instance;

			public MetaTIWCalendarCell()
			{
				FInstanceTypeHandle = typeof(TIWCalendarCell).TypeHandle;
				FClassParent = TIWGridCell.MetaTIWGridCell.Instance;
			}

			/// <summary>
			/// Creates the singleton Instance, then forces TIWCalendarCell's class constructor to
			/// run before the metaclass is used.
			/// </summary>
			static MetaTIWCalendarCell()
			{
				Instance = new TIWCalendarCell.MetaTIWCalendarCell();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCalendarCell).TypeHandle);
			}

			/// <summary>
			/// A calendar cell is created inside ACollection, which must be a TIWCalendarCells.
			/// </summary>
			public override object Create(TCollection ACollection)
			{
				return new TIWCalendarCell(ACollection);
			}
		}
		
		internal void SetCellDate([In] TDateTime Value)
		{
			FCellDate = Value;
		}
		
		/// <summary>
		/// Copies the lines into the cell's own list rather than keeping the caller's reference, so
		/// the cell still owns the list it frees in Destroy.
		/// </summary>
		internal void SetDateInformation([In] TStringList Value)
		{
			FDateInformation.Assign(Value);
		}
		
		internal string RenderContents(TIWComponent40Context AContext)
		{
			string Result;
			TIWHTMLTag ATag;
			ATag = new TIWHTMLTag((TIWMarkupLanguageElement)null);
			try
			{
				// The image is rendered only when its location is non-empty.
				if (!string.IsNullOrEmpty(FImageFile.ImageFile.Location("")))
				{
					FImageFile.UseSize = false;
					ATag.Contents.AddTagAsObject(FImageFile.RenderHTML(AContext), false);
					// The BR is added only when both an image and text are present, so it always
					// sits between the two.
					if (!string.IsNullOrEmpty(this.Text))
					{
						ATag.Contents.AddTag("BR", false);
					}
				}
				if (!string.IsNullOrEmpty(this.Text))
				{
					ATag.Contents.AddText(this.Text, false);
				}
				
				Result = ATag.Render();
			}
			finally
			{
				// The tag is freed even when rendering fails; the rendered string in Result does
				// not depend on it.
				ATag.Free();
			}
			
			return Result;
		}
		
		public TIWCalendarCell(TCollection ACollection)
			:
			base(ACollection)
		{
			// The collection must be a TIWCalendarCells: for any other type, the as cast yields
			// null and the Owner call throws.
			this.FCalendar = (TIWCalendar)(ACollection as TIWCalendarCells).Owner();
			this.FImageFile = new TIWImageFile(null);
			this.FCellDate = (TDateTime)0;
			this.FDateInformation = new TStringList();
		}
		
		public override void Destroy()
		{
			// Disposed_ turns any repeated Destroy call into a no-op, so the image and list are
			// freed only once.
			if (!Disposed_)
			{
				FImageFile.Free();
				FDateInformation.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public override TIWHTMLTag RenderSelf(TIWCustomGrid AGrid, [In] int ARow, [In] int AColumn, TIWComponent40Context AContext, [DefaultParameterValue("")] string AText)
		{
			TIWHTMLTag Result;
			string VAlign;
			if (!Visible)
			{
				// An invisible cell still emits a TD containing a non-breaking space instead of
				// being left out.
				Result = new TIWHTMLTag("TD", (TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try
				{
					Result.Contents.AddText("&nbsp;", false);
				}
				catch (System.Exception)
				{
					// On failure the half-built tag is freed and the exception is rethrown, so the
					// caller never gets a partly built tag.
					object LTag = Result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTag);
					Result = LTag as TIWHTMLTag;
					throw;
				}
				
			}
			else 
			{
				// Grid holds the grid only while this cell renders; the finally block clears it
				// again, even after an exception.
				Grid = AGrid;
				if (AGrid is TIWCalendar)
				{
					(AGrid as TIWCalendar).DoRenderCell(this, ARow, AColumn);
				}
				try
				{
					VAlign = "";
					// Any alignment value not listed here leaves VAlign empty, so no attribute is
					// written.
					switch (FVAlign)
					{
						case TIWGridVAlign.vaMiddle:
							VAlign = "VAlign=middle";
							break;
						case TIWGridVAlign.vaTop:
							VAlign = "VAlign=top";
							break;
						case TIWGridVAlign.vaBottom:
							VAlign = "VAlign=bottom";
							break;
						case TIWGridVAlign.vaBaseline:
							VAlign = "VAlign=baseline";
							break;
					}
					// A null or empty AText falls back to the cell's own Text.
					if ((AText?.Length ?? 0) == 0)
					{
						AText = Text;
					}
					Result = new TIWHTMLTag(SWSystem.Units.SWSystem.iif(Header, "TH", "TD"), (TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
					try
					{
						Result.Add(VAlign);
						Result.AddStringParam("align", IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int)Alignment]);
						Result.Add(SWSystem.Units.SWSystem.iif(!Wrap, "NOWRAP", ""));
						// An empty or "0" width is omitted; for example, a Width of "50%" yields
						// "Width=50%".
						Result.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(this.Width) && this.Width != "0", "Width=" + (this.Width), ""));
						Result.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(this.Height) && this.Height != "0", "Height=" + this.Height, ""));
						Result.Add(IWColor.Units.IWColor.HTMLColor(this.BGColor, "BGColor"));
						Result.Add(SWSystem.Units.SWSystem.iif((FCalendar.Css?.Length ?? 0) > 0, "CLASS=" + FCalendar.Css, ""));
						// With no CSS class, the text is wrapped in a font tag, or added plainly
						// if no font tag results. With a class, the text goes in plain.
						if (string.IsNullOrEmpty(FCalendar.Css))
						{
							if (Result.Contents.AddTagAsObject(this.Font.FontToStringTag(AText), false) == null)
							{
								Result.Contents.AddText(AText, false);
							}
						}
						else 
						{
							Result.Contents.AddText(AText, false);
						}
					}
					catch (System.Exception)
					{
						object LTag = Result;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTag);
						Result = LTag as TIWHTMLTag;
						throw;
					}
					
				}
				finally
				{
					Grid = null;
				}
				
			}
			
			return Result;
		}
		
		[Browsable(false)]
		public TIWImageFile ImageFile
		{
			get
			{
				return FImageFile;
			}
		}
		
		[Browsable(false)]
		public TDateTime CellDate
		{
			get
			{
				return FCellDate;
			}
			[param: In]
			set
			{
				SetCellDate(value);
			}
		}
		
		[Browsable(false)]
		public TStringList DateInformation
		{
			get
			{
				return FDateInformation;
			}
			// Assigning DateInformation copies the given lines through SetDateInformation and does
			// not replace the list.
			[param: In]
			set
			{
				SetDateInformation(value);
			}
		}
	}
	
}
