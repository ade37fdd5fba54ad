/*
 * Renders one calendar grid cell as HTML for its owning calendar. The constructor takes the
 * calendar from the owning cell collection and creates an image file and a string list, which the
 * cell owns until Destroy frees them. RenderSelf lets the calendar adjust the cell through
 * DoRenderCell, then builds a tag from the cell's alignment, wrap, size and colour and the
 * calendar's Css. RenderCellContent separately joins the image and the text into markup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using IWGridCommon;
using IWRenderContext;
using IWHTMLTag;
using IWColor;
using IWExtCtrls;

namespace IWCompCalendar
{
	namespace Units
	{
		public sealed class IWCompCalendar
		{
			/* unit IWCompCalendar */
		}
	}

	[Borland.Delphi.TUnitName("IWCompCalendar")]
	public class TIWCalendarCell : IWGrids.TIWGridCell
	{
		/// <summary>
		/// Set once in the constructor; RenderSelf reads its Css on every visible render, so it
		/// must not be null then.
		/// </summary>
		internal IWCompCalendar.TIWCalendar FCalendar;
		/// <summary>
		/// Created with no owner, so only this cell's Destroy frees it.
		/// </summary>
		internal IWExtCtrls.TIWImageFile FImageFile;
		internal Borland.Delphi.TDateTime FCellDate;
		internal Borland.Vcl.TStringList FDateInformation;

		internal void SetCellDate([In] Borland.Delphi.TDateTime Value)
		{
			FCellDate = Value;
		}
		internal void SetDateInformation([In] TStringList Value)
		{
			// Assign copies the given list's contents, so the field keeps the instance created in
			// the constructor and freed in Destroy.
			FDateInformation.Assign(Value);
		}
		/// <summary>
		/// Builds a temporary container holding the image markup and then the text, renders it to a
		/// string, and frees the tag in finally, so only the string is returned. With no image
		/// location and empty Text, an empty container is rendered.
		/// </summary>
		internal string RenderCellContent( IWRenderContext.TIWComponent40Context AContext )
		{
			string Result;
			TIWHTMLTag c = new TIWHTMLTag((IWMarkupLanguageTag.TIWMarkupLanguageElement)null);
			try
			{
				if (!(Borland.Delphi.Units.System.CompStr(FImageFile.ImageFile.Location(""), "") == 0))
				{
					// Cleared on every call, overriding any value a caller set on ImageFile.
					FImageFile.UseSize = false;
					c.Contents.AddTagAsObject(FImageFile.RenderHTML(AContext), false);
					// The fixed separator goes in only when there is both an image and text.
					if (!(Borland.Delphi.Units.System.CompStr(Text, "") == 0))
						c.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 109128708)), false);
				}
				if (!(Borland.Delphi.Units.System.CompStr(Text, "") == 0))
					c.Contents.AddText(Text, false);
				Result = c.Render();
			}
			finally
			{
				if (c != null)
					c.Free();
			}
			return Result;
		}
		public TIWCalendarCell(TCollection ACollection) : base(ACollection)
		{
			// The collection must be a TIWCalendarCells owned by a TIWCalendar, or a cast throws
			// before the other fields are created.
			FCalendar = (IWCompCalendar.TIWCalendar)((TIWCalendarCells)((TIWCalendarCells)ACollection)).Owner();
			FImageFile = new IWExtCtrls.TIWImageFile(null);
			FCellDate = (Borland.Delphi.TDateTime)0;
			FDateInformation = new Borland.Vcl.TStringList();
		}
		public override void Destroy()
		{
			// Disposed_ makes repeat calls do nothing, so each owned object is freed once.
			if (!Disposed_)
			{
				FImageFile.Free();
				FDateInformation.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		public override IWHTMLTag.TIWHTMLTag RenderSelf( IWGrids.TIWCustomGrid AGrid, [In] int ARow, [In] int AColumn, IWRenderContext.TIWComponent40Context AContext, [DefaultParameterValue("")] string AText )
		{
			IWHTMLTag.TIWHTMLTag Result;
			string LS = null;
			// A hidden cell skips DoRenderCell and every attribute and returns a fixed tag with
			// fixed text, and Grid is never set on this path.
			if (!Visible)
			{
				Result = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 13947516)), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0);
				try
				{
					Result.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1592733295)), false);
				}
				catch (Exception exception)
				{
					// The wrapped object is recorded as ExceptObject, the half-built tag is freed,
					// and the exception is rethrown, so callers never get a partial tag.
					Object temp5 = exception is RuntimeWrappedException ? ((RuntimeWrappedException)exception).WrappedException : exception;
					Borland.Delphi.Units.System.ExceptObject = temp5;
					Object temp4 = Result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp4);
					Result = (IWHTMLTag.TIWHTMLTag)temp4;
					throw;
				}
			}
			else
			{
				// DoRenderCell fires before any property is read, so a handler's changes to text,
				// alignment, colour or size show in this render.
				Grid = AGrid;
				if (AGrid is IWCompCalendar.TIWCalendar)
					((IWCompCalendar.TIWCalendar)AGrid).DoRenderCell( this, ARow, AColumn ); 
				try
				{
					LS = "";
					// Any vertical alignment not listed leaves LS as the empty string, which is
					// still added below.
					switch (FVAlign)
					{
					case IWGridCommon.TIWGridVAlign.vaMiddle: 
						LS = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1659256162));
						break;
					case IWGridCommon.TIWGridVAlign.vaTop: 
						LS = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1166424414));
						break;
					case IWGridCommon.TIWGridVAlign.vaBottom: 
						LS = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1330350828));
						break;
					case IWGridCommon.TIWGridVAlign.vaBaseline: 
						LS = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1293379597));
						break;
					default: 
						break;
					}
					// Only a non-empty AText overrides the cell's Text.
					if ((AText?.Length ?? 0) == 0)
						AText = Text;
					Result = new IWHTMLTag.TIWHTMLTag(SWSystem.Units.SWSystem.iif(Header, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 808820326)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 363141934))), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0);
					try
					{
						Result.Add(LS);
						// Alignment's ordinal indexes IWGridAlignments, so the array needs an
						// entry for every alignment value.
						Result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 813712482)), (string) IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int)Alignment]);
						Result.Add(SWSystem.Units.SWSystem.iif(!Wrap, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 908713605)), ""));
						// Width and Height are each written as a fixed prefix plus the value, and
						// skipped when the value is empty or equals a fixed constant. For example,
						// Width 50 gives the prefix followed by 50.
						Result.Add(SWSystem.Units.SWSystem.iif((Borland.Delphi.Units.System.CompStr(Width, "") == 0) || (Borland.Delphi.Units.System.CompStr(Width, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2016649132))) == 0), "", string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1374858873)) + Width));
						Result.Add(SWSystem.Units.SWSystem.iif((Borland.Delphi.Units.System.CompStr(Height, "") == 0) || (Borland.Delphi.Units.System.CompStr(Height, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1598117231))) == 0), "", string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2035024364)) + Height));
						Result.Add(IWColor.Units.IWColor.HTMLColor(BGColor, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1740347943))));
						// With Css, the class text follows a fixed prefix and the text goes in
						// plain. Without Css, the text is wrapped by Font, falling back to plain
						// text when FontToStringTag gives null.
						Result.Add(SWSystem.Units.SWSystem.iif((FCalendar.Css?.Length ?? 0) > 0, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1327660947)) + FCalendar.Css, ""));
						if (Borland.Delphi.Units.System.CompStr(FCalendar.Css, "") == 0)
						{
							if ((object)Result.Contents.AddTagAsObject(Font.FontToStringTag(AText), false) == null)
								Result.Contents.AddText(AText, false);
						}
						else
							Result.Contents.AddText(AText, false);
					}
					catch (Exception exception)
					{
						Object temp6 = exception is RuntimeWrappedException ? ((RuntimeWrappedException)exception).WrappedException : exception;
						Borland.Delphi.Units.System.ExceptObject = temp6;
						Object temp3 = Result;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp3);
						Result = (IWHTMLTag.TIWHTMLTag)temp3;
						throw;
					}
				}
				finally
				{
					// Runs even when building the tag throws, so Grid never keeps a stale
					// reference.
					Grid = null;
				}
			}
			return Result;
		}
		[BrowsableAttribute(false)]
		public IWExtCtrls.TIWImageFile ImageFile
		{
			get
			{
				return FImageFile;
			}
		}
		[BrowsableAttribute(false)]
		public Borland.Delphi.TDateTime CellDate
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
		[BrowsableAttribute(false)]
		public TStringList DateInformation
		{
			get
			{
				return FDateInformation;
			}

			[param: In]
			set
			{
				SetDateInformation(value);
			}
		}

		/* static constructor TIWCalendarCell */
		static TIWCalendarCell()
		{
			// Forces the unit type's class initialization before this class is first used.
			RuntimeHelpers.RunClassConstructor(typeof(IWCompCalendar.Units.IWCompCalendar).TypeHandle);
		}
	}
}
