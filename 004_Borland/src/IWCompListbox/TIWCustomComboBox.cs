/*
 * Implements a server-rendered combo box that can draw itself three ways. Editable controls, and
 * read-only ones whose NonEditableAsLabel is false, render as a plain SELECT or, with the enhanced
 * style, as scripted SPAN, TABLE and DIV markup. Any other read-only control renders as a
 * temporary label. RenderAsync produces an XML description of the same item list for asynchronous
 * updates. Browser input comes back through SetValue, which maps the posted string to ItemIndex.
 * Submit stores the submitted parameter for GetSubmitParam and fires DoChange. Item text may be
 * plain or "name=value", and the ItemsHaveValues flag switches every path between index-based and
 * value-based handling.
 */
namespace IWCompListbox
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IWBaseInterfaces;
	using IWHTML40Interfaces;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	
	[TUnitNameAttribute("IWCompListbox")]
	public class TIWCustomComboBox: TIWCustomListCombo, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40
	{
		/// <summary>
		/// Holds the last string passed to Submit; GetSubmitParam returns it unchanged.
		/// </summary>
		protected internal string FSubmitParam;
		/// <summary>
		/// Chooses the RenderHTML branch: stNormal gives a SELECT, stEnhanced gives scripted
		/// markup, and any other value renders nothing.
		/// </summary>
		protected internal TIWCustomComboBoxStyle FStyle;
		protected internal TColor FButtonColor;
		/// <summary>
		/// Forces the IWCompListbox unit's class constructor to run before this type is first used.
		/// </summary>
		static TIWCustomComboBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
		}
		
		/// <summary>
		/// These default dimensions feed the enhanced-style arithmetic below; with Width 121 the
		/// button starts at 121-18 = 103px.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			base.Height = 21;
			base.Width = 121;
		}
		
		/// <summary>
		/// Maps a value posted by the browser onto ItemIndex. With values, it matches the text
		/// after "="; otherwise it parses the value as an index.
		/// </summary>
		protected internal virtual void SetValue(string AValue)
		{
			int i;
			string s;
			
			// The parent is notified with the raw value before ItemIndex changes.
			if(IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
			}
			s = AValue;
			// In value mode the posted string is the item's value part, so it is matched against
			// each item's text after the first "=".
			if(ItemsHaveValues)
			{
				for(i = 0; i < ((Borland.Vcl.TStrings)Items).Count; i++)
				{
					string itemText = ((Borland.Vcl.TStrings)Items).get_Strings(i) ?? "";
					// AnsiPos is 1-based, so Substring at that position starts just past "=": for
					// "Red=1", AnsiPos gives 4 and Substring(4) gives "1". Text without "=" gives
					// 0 and compares whole.
					if(string.CompareOrdinal(AValue ?? "", itemText.Substring(SysUtils.AnsiPos("=", itemText))) == 0)
					{
						// ItemIndex is only assigned on a change, so an unchanged selection does
						// not go through the setter again.
						if(ItemIndex != i)
						{ItemIndex = i;}
						break;
					}
				}
				// The loop only reaches Count when nothing matched, because a match breaks out
				// early; an unknown value clears the selection to -1.
				if(i == ((Borland.Vcl.TStrings)Items).Count){ItemIndex = -1;}
			}
			else
			{
				// The index path: posted text that does not parse as an integer becomes -1 through
				// StrToIntDef, so the selection is cleared. The -1 "no selection" option also
				// lands here.
				i = Borland.Vcl.Units.SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref s, "", true, true), -1);
				if(i != ItemIndex){ItemIndex = i;}
			}
			DoRefreshControl = false;
		}
		
		/// <summary>
		/// The explicit interface member forwards to the virtual method, so descendants that
		/// override SetValue also receive values arriving through the interface.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			
			this.SetValue(AValue);
		}
		
		/// <summary>
		/// The parameter is stored before DoChange runs, so change handlers can already read it
		/// through GetSubmitParam.
		/// </summary>
		protected internal override void Submit(string AValue)
		{
			FSubmitParam = AValue;
			DoChange();
		}
		
		protected internal override bool RenderOnChangeIntoTag(string AUserAgent)
		{
			return (Borland.Delphi.Units.System.Pos("WEBKIT", Borland.Vcl.Units.SysUtils.UpperCase(AUserAgent)) > 0) && ((Borland.Delphi.Units.System.Pos("MSIE 5.0", Borland.Vcl.Units.SysUtils.UpperCase(AUserAgent)) > 0) || (Borland.Delphi.Units.System.Pos("OPERA", Borland.Vcl.Units.SysUtils.UpperCase(AUserAgent)) > 0));
		}
		
		/// <summary>
		/// Builds the XML "control" element used for asynchronous refreshes. It holds the id,
		/// template name, read-only state and one "item" per entry.
		/// </summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWXMLTag.xq));
			try
			{
				result.AddStringParam("id", HTMLName);
				result.AddStringParam("tpl", "IWCOMBOBOX");
				RenderAsyncProperty("ReadOnly", result, !Editable);
				IWMarkupLanguageTag.TIWMarkupLanguageTag tlTag = result.Contents.AddTag("items", false);
				IWMarkupLanguageTag.TIWMarkupLanguageTag itemTag;
				// A leading empty-valued item with index -1 stands for "no selection". It is
				// emitted whenever nothing is selected or a selection is not required, matching
				// the SELECT and enhanced renderings.
				if((FItemIndex == -1) || !RequireSelection)
				{
					itemTag = tlTag.Contents.AddTag("item", false);
					itemTag.AddStringParam("value", "");
					itemTag.AddIntegerParam("index", -1);
					itemTag.Contents.AddText(FNoSelectionText, false);
				}
				int i = 0;
				{
					int _loop1_counter = ((Borland.Vcl.TStrings)Items).Count - 1;
					for(int loop1 = i; loop1 <= _loop1_counter; loop1++)
					{
						string s;
						string valuestr;
						s = ((Borland.Vcl.TStrings)Items).get_Strings(loop1);
						valuestr = "";
						// Fetch gets the whole "name=value" line with "=" as delimiter. Its result
						// becomes the display text, and valuestr keeps what Fetch leaves behind.
						if(ItemsHaveValues)
						{
							valuestr = s;
							s = SWStrings.Units.SWStrings.Fetch(ref valuestr, "=", true, true);
						}
						else
						{valuestr = SysUtils.IntToStr(loop1);}
						itemTag = tlTag.Contents.AddTag("item", false);
						// Only the selected item gets a "selected" attribute; the others carry
						// none.
						if(ItemIndex == loop1)
						{itemTag.AddStringParam("selected", "1");}
						itemTag.AddStringParam("value", valuestr);
						itemTag.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, s, true, false), false);
					}
				}
				RenderAsyncCommonProperties(AContext, result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (System.Exception)
			{
				// On any failure the partly built tag is freed and null is returned instead of
				// rethrowing.
				object tagObject = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
				result = tagObject as IWXMLTag.TIWXMLTag;
			}
			return result;
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWCompLabel.TIWLabel label1;
			IWHTMLTag.TIWHTMLTag result = (IWHTMLTag.TIWHTMLTag)null;
			IWHTMLTag.TIWHTMLTag scripttag;
			IWHTMLTag.TIWHTMLTag span;
			// The label branch is taken only when the control is not editable and
			// NonEditableAsLabel is true.
			if(Editable || !NonEditableAsLabel)
			{
				switch(FStyle)
				{
					case IWCompListbox.TIWCustomComboBoxStyle.stNormal:
						result = new IWHTMLTag.TIWHTMLTag("SELECT", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
						IWHTMLTag.TIWHTMLTag itemTag;
						try 
						{
							
							result.AddStringParam("NAME", HTMLName);
							// SIZE 1 makes the SELECT a single-line drop-down.
							result.AddIntegerParam("SIZE", 1);
							// An onChange submit handler is attached only outside design mode,
							// when RenderOnChangeIntoTag accepts the user agent and an OnChange
							// handler is assigned.
							if(!IsDesignMode && RenderOnChangeIntoTag(AContext.WebApplication.Request.UserAgent) && (object)get_OnChange() != null)
							{
								result.AddStringParam("onChange", SubmitHandler("", "", false));
							}
							if(!Enabled)
							{result.Add("DISABLED");}
							if(!Editable && !NonEditableAsLabel)
							{
								result.AddBoolParam("READONLY", true);
								result.AddBoolParam("STYLE", true);
							}
							if(FUseSize)
							{result.AddIntegerParam("STYLE", base.Width);}
							// Registers a client-side check that points at the SELECT by id; the
							// message is formatted with FriendlyName.
							if(Required)
							{
								((IWRenderContext.TIWComponent40Context) AContext).AddValidation(HTMLName + "_Required_flag = document.getElementById('" + HTMLName + "');", Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSSelectionRequired, new object[]{FriendlyName}));
							}
							// With no items the SELECT gets empty text content, and no "no
							// selection" option is produced.
							if(((Borland.Vcl.TStrings)Items).Count > 0)
							{
								if((FItemIndex == -1) || !RequireSelection)
								{
									// This option posts -1, which SetValue's integer path turns
									// back into ItemIndex -1. It is pre-selected only when
									// ItemIndex is -1.
									itemTag = result.Contents.AddTag("OPTION", false);
									if(FItemIndex == -1)
									{itemTag.Add("SELECTED");}
									itemTag.AddIntegerParam("VALUE", -1);
									itemTag.Contents.AddText(FNoSelectionText, false);
								}
								int i = 0;
								{
									int _loop1_counter = ((Borland.Vcl.TStrings)Items).Count - 1;
									for(int loop1 = i; loop1 <= _loop1_counter; loop1++)
									{
										string s;
										string valuestr;
										s = ((Borland.Vcl.TStrings)Items).get_Strings(loop1);
										valuestr = "";
										if(ItemsHaveValues)
										{
											valuestr = s;
											s = SWStrings.Units.SWStrings.Fetch(ref valuestr, "=", true, true);
										}
										else
										{valuestr = SysUtils.IntToStr(loop1);}
										itemTag = result.Contents.AddTag("OPTION", false);
										itemTag.Add(ItemIndex == loop1 ? "SELECTED" : "");
										itemTag.AddStringParam("VALUE", valuestr);
										itemTag.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, s, true, false), false);
									}
								}
							}
							else
							{result.Contents.AddText("", false);}
						}
						catch (System.Exception)
						{
							// The partly built tag is freed and the exception rethrown, so no
							// half-made tag reaches the caller.
							object tagObject = result;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
							result = tagObject as IWHTMLTag.TIWHTMLTag;
							throw;
						}
						break;
					case IWCompListbox.TIWCustomComboBoxStyle.stEnhanced:
						result = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
						IWHTMLTag.TIWHTMLTag hiddentag;
						IWHTMLTag.TIWHTMLTag dropdowntable;
						IWHTMLTag.TIWHTMLTag downarrowa;
						IWHTMLTag.TIWHTMLTag itemspan;
						try 
						{
							// The hidden input carries the posted value. It starts as ItemIndex,
							// and the client script overwrites it when an item is picked.
							hiddentag = result.Contents.AddTag("INPUT", false);
							hiddentag.AddStringParam("NAME", HTMLName);
							hiddentag.AddStringParam("TYPE", "HIDDEN");
							hiddentag.AddStringParam("VALUE", SysUtils.IntToStr(ItemIndex));
							scripttag = result.Contents.AddTag("SCRIPT", false);
							scripttag.AddStringParam("LANGUAGE", "text/javascript");
							// Each script name is prefixed with HTMLName, so several combo boxes
							// on one page keep separate state and functions.
							scripttag.Contents.AddText("  var " + HTMLName + "_state = 'closed';\r\n" + "  function " + HTMLName + "_doClick() {\r\n", false);
							// When disabled, the _doClick body stays empty, so clicking never
							// opens the drop-down.
							if(Enabled)
							{scripttag.Contents.AddText("    if (" + HTMLName + "_state =='closed') {\r\n" + "      document.getElementById('" + HTMLName + "_Button').style.borderStyle = 'inset';\r\n" + "      document.getElementById('" + HTMLName + "_DropDown').style.visibility = 'visible';\r\n" + "      " + HTMLName + "_state = 'open';\r\n" + "    } else {\r\n" + "      document.getElementById('" + HTMLName + "_Button').style.borderStyle = 'outset';\r\n" + "      document.getElementById('" + HTMLName + "_DropDown').style.visibility = 'hidden';\r\n" + "      " + HTMLName + "_state = 'closed';\r\n" + "    }\r\n", false);}
							// Selecting an item calls _doClick to close the list, copies the item
							// text into the _Text element and stores idx in the hidden input.
							scripttag.Contents.AddText("  }\r\n" + "  function " + HTMLName + "_doSelectItem(idx, text) {\r\n" + "    " + HTMLName + "_doClick();\r\n" + "    document.getElementById('" + HTMLName + "_Text').innerHTML = text;\r\n" + "    FindElem('" + HTMLName + "').value = idx;\r\n", false);
							if((object)get_OnChange() != null)
							{scripttag.Contents.AddText(SubmitHandler("'+idx+'", HTMLName, false), false);}
							scripttag.Contents.AddText("  }\r\n", false);
							// Three absolutely positioned spans follow: the visible selection, the
							// arrow button and the hidden drop-down list. Their style helpers set
							// the layout.
							span = result.Contents.AddTag("SPAN", false);
							span.AddStringParam("ID", HTMLName + "_Selected");
							span.AddStringParam("Style", getSelectedstyle(this, AContext));
							span.AddStringParam("onClick", HTMLName + "_doClick();");
							dropdowntable = span.Contents.AddTag("TABLE", false);
							dropdowntable.AddStringParam("ID", HTMLName + "_Text");
							dropdowntable.AddStringParam("Style", getSeltextstyle(this));
							dropdowntable.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, getSelectedtext(this), true, false), false);
							span = result.Contents.AddTag("SPAN", false);
							span.AddStringParam("ID", HTMLName + "_Button");
							span.AddStringParam("Style", getButtonstyle(this));
							span.AddStringParam("onClick", HTMLName + "_doClick();");
							downarrowa = span.Contents.AddTag("IMG", false);
							downarrowa.AddIntegerParam("WIDTH", 17);
							downarrowa.AddIntegerParam("HEIGHT", 18);
							downarrowa.AddStringParam("Style", getDownarrowstyle());
							downarrowa.AddStringParam("SRC", getDownarrow(AContext, this));
							span = result.Contents.AddTag("SPAN", false);
							span.AddStringParam("ID", HTMLName + "_DropDown");
							span.AddStringParam("Style", getDropdownstyle(AContext, this));
							if((FItemIndex == -1) || !RequireSelection)
							{
								itemspan = span.Contents.AddTag("DIV", false);
								itemspan.AddStringParam("ID", HTMLName + "_item_noselect");
								itemspan.AddStringParam("Style", getItemstyle(this));
								// The display text is HTML-encoded and then escaped for a
								// single-quoted JavaScript literal, because it ends up inside an
								// onClick attribute.
								itemspan.AddStringParam("onClick", HTMLName + "_doSelectItem(-1,'" + EscapeJSString(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, FNoSelectionText, true, false)) + "')");
								itemspan.Contents.AddTag("NOBR", false).Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, FNoSelectionText, true, false), false);
							}
							int i2 = 0;
							{
								int _loop4_counter = ((Borland.Vcl.TStrings)Items).Count - 1;
								for(int loop4 = i2; loop4 <= _loop4_counter; loop4++)
								{
									string valuestr;
									string valuestr2;
									itemspan = span.Contents.AddTag("DIV", false);
									itemspan.AddStringParam("ID", HTMLName + "_item_" + SysUtils.IntToStr(loop4));
									itemspan.AddStringParam("Style", getItemstyle(this));
									// In value mode the item passes its quoted value and its name,
									// so the hidden input receives the value part; otherwise it
									// receives the numeric index.
									if(FItemsHaveValues)
									{
										valuestr = ((Borland.Vcl.TStrings)Items).get_Values(((Borland.Vcl.TStrings)Items).get_Names(loop4));
										valuestr2 = ((Borland.Vcl.TStrings)Items).get_Names(loop4);
										valuestr = EscapeJSString(valuestr);
										valuestr2 = EscapeJSString(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, valuestr2, true, false));
										itemspan.AddStringParam("onClick", HTMLName + "_doSelectItem('" + valuestr + "','" + valuestr2 + "')");
										itemspan.Contents.AddTag("NOBR", false).Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, ((Borland.Vcl.TStrings)Items).get_Names(loop4), true, false), false);
									}
									else
									{
										valuestr = EscapeJSString(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, ((Borland.Vcl.TStrings)Items).get_Strings(loop4), true, false));
										itemspan.AddStringParam("onClick", HTMLName + "_doSelectItem(" + SysUtils.IntToStr(loop4) + ",'" + valuestr + "')");
										itemspan.Contents.AddTag("NOBR", false).Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) this, ((Borland.Vcl.TStrings)Items).get_Strings(loop4), true, false), false);
									}
								}
							}
							// Here the required-field check targets the _Selected span instead of
							// the hidden input.
							if(Required)
							{
								((IWRenderContext.TIWComponent40Context) AContext).AddValidation(HTMLName + "_Required_flag = document.getElementById('" + HTMLName + "_Selected');", Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSSelectionRequired, new object[]{FriendlyName}));
							}
						}
						catch (System.Exception)
						{
							object tagObject = result;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
							result = tagObject as IWHTMLTag.TIWHTMLTag;
							throw;
						}
						break;
					// Any other style leaves result null.
					default:
						break;
				}
			}
			else
			{
				// The label is a temporary rendering helper. It copies the combo's name, colors,
				// font, extra tag params and size, and the finally block frees it once its tag is
				// produced.
				label1 = new IWCompLabel.TIWLabel(this);
				try 
				{
					label1.Name = base.Name;
					label1.BGColor = BGColor;
					label1.ExtraTagParams.Assign((MarshalByRefObject)base.ExtraTagParams);
					label1.WebFont.Assign(WebFont);
					label1.Width = base.Width;
					label1.Height = base.Height;
					label1.Caption = "";
					// The caption stays empty unless there are items and a valid selection. In
					// value mode only the name part before "=" is shown.
					if(((Borland.Vcl.TStrings)Items).Count > 0 && ItemIndex > -1)
					{
						if(ItemsHaveValues)
						{label1.Caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) label1, ((Borland.Vcl.TStrings)Items).get_Names(ItemIndex), true, false);}
						else
						{label1.Caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((IWBaseHTMLControl.TIWBaseHTMLControl) label1, ((Borland.Vcl.TStrings)Items).get_Strings(ItemIndex), true, false);}
					}
					result = label1.RenderHTML(AContext);
				}
				finally
				{
					label1.Free();
				}
			}
			return result;
		}
		
		public string GetSubmitParam()
		{
			
			return FSubmitParam;
		}
		
		/// <summary>
		/// Items and ItemIndex are republished hidden from the property browser and only forward to
		/// the base members.
		/// </summary>
		[BrowsableAttribute(false)]
		public Borland.Vcl.TStringList Items
		{
			get
			{
				return base.Items;
			}
			set
			{
				base.Items = value;
			}
		}
		
		[BrowsableAttribute(false)]
		public int ItemIndex
		{
			get
			{
				return base.ItemIndex;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		
		/// <summary>
		/// The button image reference is created here and freed in Destroy, so this object owns it.
		/// </summary>
		public TIWCustomComboBox(System.ComponentModel.Component AOwner) : base((System.ComponentModel.Component)AOwner)
		{
			FButtonImage = new IWFileReference.TIWFileReference();
			FButtonColor = IWColor.Units.IWColor.fromTColor(unchecked((TColor)(-16777201)));
		}
		
		public override void Destroy()
		{
			// Disposed_ guards against a second Destroy freeing the image again.
			if(!Disposed_)
			{
				FButtonImage.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// These published properties only store or forward values; none of them triggers a
		/// re-render by itself.
		/// </summary>
		[BrowsableAttribute(true)]
		public TIWCustomComboBoxStyle Style
		{
			get
			{
				return FStyle;
			}
			set
			{
				FStyle = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public TColor ButtonColor
		{
			get
			{
				return FButtonColor;
			}
			set
			{
				FButtonColor = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference ButtonImage
		{
			get
			{
				return FButtonImage;
			}
			set
			{
				FButtonImage = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public bool DoSubmitValidation
		{
			get
			{
				return base.DoSubmitValidation;
			}
			set
			{
				base.DoSubmitValidation = value;
			}
		}
		
		/// <summary>
		/// These accessors forward straight to the base properties and add no logic of their own.
		/// </summary>
		[SpecialName()]
		public bool get_Editable()
		{
			return base.Editable;
		}
		
		[SpecialName()]
		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		
		[SpecialName()]
		public bool get_NonEditableAsLabel()
		{
			return base.NonEditableAsLabel;
		}
		
		[SpecialName()]
		public void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		
		[SpecialName()]
		public override bool get_SubmitOnAsyncEvent()
		{
			return base.SubmitOnAsyncEvent;
		}
		
		[SpecialName()]
		public override void set_SubmitOnAsyncEvent(bool aValue)
		{
			base.SubmitOnAsyncEvent = aValue;
		}
		
		[BrowsableAttribute(true)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		
		protected internal TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}
		
		/// <summary>
		/// The explicit IIWSubmitControl member routes to the protected getSubmitProc, which
		/// returns the base procedure.
		/// </summary>
		TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		
		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			return base.ControlEncode;
		}
		
		public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		
		/// <summary>
		/// These overrides only delegate to the base implementation.
		/// </summary>
		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		
		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		
		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}

		/// <summary>
		/// Computes the CSS for the visible selection span from the control size and browser. For
		/// Width 121 and Height 21 on a default browser: width 103, clip 103, height 22. On
		/// Netscape 6/7: width 99, clip 103, height 17, clip height 22. On Opera: height 21.
		/// </summary>
		private static string getSelectedstyle(IWCompListbox.TIWCustomComboBox ACombo, IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			
			string result;
			string widthstr;
			string sizestr;
			string heightstr;
			string clipstr;
			if((AContext.Browser == IWTypes.TIWBrowser.brNetscape7) || (AContext.Browser == IWTypes.TIWBrowser.brNetscape6))
			{widthstr = SysUtils.IntToStr(ACombo.Width - 22);}
			else
			{widthstr = SysUtils.IntToStr(ACombo.Width - 18);}
			if((AContext.Browser == IWTypes.TIWBrowser.brNetscape7) || (AContext.Browser == IWTypes.TIWBrowser.brNetscape6))
			{clipstr = SysUtils.IntToStr(ACombo.Width - 18);}
			else
			{clipstr = widthstr;}
			switch(AContext.Browser)
			{
				case IWTypes.TIWBrowser.brOpera:
					sizestr = SysUtils.IntToStr(ACombo.Height);
					break;
				case IWTypes.TIWBrowser.brNetscape7:
				case IWTypes.TIWBrowser.brNetscape6:
					sizestr = SysUtils.IntToStr(ACombo.Height - 4);
					break;
				default:
					sizestr = SysUtils.IntToStr(ACombo.Height + 1);
					break;
			}
			if((AContext.Browser == IWTypes.TIWBrowser.brNetscape7) || (AContext.Browser == IWTypes.TIWBrowser.brNetscape6))
			{heightstr = SysUtils.IntToStr(ACombo.Height + 1);}
			else
			{heightstr = sizestr;}
			// Padding is written without a unit, and the clip rectangle hides content beyond the
			// arrow button's left edge.
			result = "position:absolute; cursor: pointer; border-style: inset; border-width:2px; z-index: 1;" + "top: 0px; left: 0px; width:" + widthstr + "px; height: " + sizestr + "px; " + ACombo.WebFont.FontToStringStyle(AContext.Browser, null) + "; padding-left: 5; " + "background-color: " + IWColor.Units.IWColor.ColorToRGBString(ACombo.BGColor) + "; clip:rect(0px," + clipstr + "px," + heightstr + "px,0px);";
			return result;
		}
		
		/// <summary>
		/// The text cell is as wide as the control minus the 18px button, and its height is the
		/// font size in pixels.
		/// </summary>
		private static string getSeltextstyle(IWCompListbox.TIWCustomComboBox ACombo)
		{
			
			string result;
			string widthstr;
			string heightstr;
			widthstr = SysUtils.IntToStr(ACombo.Width - 18);
			heightstr = SysUtils.IntToStr(ACombo.WebFont.Size);
			result = "background-color: " + IWColor.Units.IWColor.ColorToRGBString(ACombo.BGColor) + "; height:" + SysUtils.IntToStr(ACombo.WebFont.Size) + "px; width:" + widthstr + "px;clip:rect(0px," + widthstr + "px," + heightstr + "px,0px);";
			return result;
		}
		
		/// <summary>
		/// Returns NoSelectionText for a negative ItemIndex. Otherwise it returns the name part in
		/// value mode or the whole item text.
		/// </summary>
		private static string getSelectedtext(IWCompListbox.TIWCustomComboBox ACombo)
		{
			
			string result;
			if(ACombo.ItemIndex < 0)
			{result = ACombo.NoSelectionText;}
			else if(ACombo.FItemsHaveValues)
			{result = ((Borland.Vcl.TStrings)ACombo.Items).get_Names(ACombo.ItemIndex);}
			else
			{result = ((Borland.Vcl.TStrings)ACombo.Items).get_Strings(ACombo.ItemIndex);}
			return result;
		}
		
		/// <summary>
		/// The button sits at Width-18 and is 18px wide, so it covers the right end of the control
		/// for the full height; z-index 2 keeps it above the selection span.
		/// </summary>
		private static string getButtonstyle(IWCompListbox.TIWCustomComboBox ACombo)
		{
			
			string result;
			string leftbutton = SysUtils.IntToStr(ACombo.Width - 18);
			string heightstr = SysUtils.IntToStr(ACombo.Height);
			result = "position:absolute; cursor :pointer; border-width: 1px; border-style: outset; " + " z-index: 2;" + "top: 0px; left:" + leftbutton + "px; " + "width:18px;height:" + heightstr + "px; " + "clip:rect(0px,22px," + heightstr + "px,0px); " + "background-color: " + IWColor.Units.IWColor.ColorToRGBString(ACombo.FButtonColor);
			return result;
		}
		
		/// <summary>
		/// Backslashes are doubled first so the escape backslashes added by later replacements are
		/// not doubled again. For example, a'b becomes a\'b.
		/// </summary>
		private static string EscapeJSString(string AValue)
		{
			string s = AValue ?? "";
			s = s.Replace("\\", "\\\\");
			s = s.Replace("'", "\\'");
			// Quotes, angle brackets and ampersands become hex escapes, so the literal neither
			// closes the surrounding attribute nor adds markup.
			s = s.Replace("\"", "\\x22");
			s = s.Replace("<", "\\x3C");
			s = s.Replace(">", "\\x3E");
			s = s.Replace("&", "\\x26");
			s = s.Replace("\r", "\\r");
			s = s.Replace("\n", "\\n");
			return s;
		}
		
		private static string getDownarrowstyle()
		{
			
			return "position: absolute;left: -1px;top:1px;";
		}
		
		/// <summary>
		/// Uses the configured ButtonImage location under the server's files URL. If that is null
		/// or empty, it falls back to the built-in arrow image under InternalURLBase.
		/// </summary>
		private static string getDownarrow(IWRenderContext.TIWBaseHTMLComponentContext AContext, IWCompListbox.TIWCustomComboBox ACombo)
		{
			
			string result;
			result = ACombo.FButtonImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			if(string.IsNullOrEmpty(result))
			{result = AContext.WebApplication.InternalURLBase + "/gfx/ComboBoxDownArrow.gif";}
			return result;
		}
		
		/// <summary>
		/// Positions the drop-down list directly below the control, with its top equal to Height
		/// and z-index 3 on top.
		/// </summary>
		private static string getDropdownstyle(IWRenderContext.TIWBaseHTMLComponentContext AContext, IWCompListbox.TIWCustomComboBox ACombo)
		{
			
			string result;
			TColor bgcolor;
			string itemswidthstr;
			string heightstr;
			bgcolor = ACombo.BGColor;
			// This one specific BGColor value is replaced by a fixed color before being written as
			// CSS.
			if((int)bgcolor == 536870911)
			{bgcolor = (TColor) 16777215;}
			if((AContext.Browser == IWTypes.TIWBrowser.brNetscape7) || (AContext.Browser == IWTypes.TIWBrowser.brNetscape6))
			{itemswidthstr = SysUtils.IntToStr(ACombo.Width - 8);}
			else
			{itemswidthstr = SysUtils.IntToStr(ACombo.Width);}
			heightstr = SysUtils.IntToStr(ACombo.Height);
			// The list height is (Count+2)*14 capped at 95: three items give 70px, and five items
			// would give 98 and are capped to 95. The clip is Width+1 wide and 100px tall.
			result = "position:absolute; border-style:inset; padding-left:5; visibility: hidden; overflow:auto; border-width:2px;" + " z-index: 3;" + "top: " + heightstr + "px; left: 0px; width:" + itemswidthstr + "px; height: " + SysUtils.IntToStr(System.Math.Min(95, (((Borland.Vcl.TStrings)ACombo.Items).Count + 2) * 14)) + "px; clip:rect(0px," + SysUtils.IntToStr(ACombo.Width + 1) + "px,100px,0px); " + "background-color: " + IWColor.Units.IWColor.ColorToRGBString(bgcolor) + ";" + ACombo.WebFont.FontToStringStyle(AContext.Browser, null);
			return result;
		}
		
		/// <summary>
		/// Applies the same color substitution as the drop-down, but compares through fromTColor
		/// instead of the raw integer.
		/// </summary>
		private static string getItemstyle(IWCompListbox.TIWCustomComboBox ACombo)
		{
			
			string result;
			TColor bgcolor;
			bgcolor = ACombo.BGColor;
			if(bgcolor == IWColor.Units.IWColor.fromTColor((TColor) 536870911))
			{bgcolor = IWColor.Units.IWColor.fromTColor((TColor) 16777215);}
			result = "background-color: " + IWColor.Units.IWColor.ColorToRGBString(bgcolor) + "; cursor :pointer;";
			return result;
		}
	}
}
