/*
 * Defines web controls that each build their HTML as a tag tree in RenderHTML: a horizontal rule,
 * a list, and a hyperlink built on a shared link base. TIWHRule32 maps width, height, alignment
 * and a shading flag onto one HR tag. TIWList32 owns a string list whose changes invalidate the
 * control, and it renders one table row per item, or returns null when the list is empty.
 * TIWHyperLink32 builds a link back to the active form's action, adding session details when
 * sessions are tracked by URL parameter or subdomain, and renders a temporary label instead while
 * disabled. A click arrives through Submit, which stores its value for GetSubmitParam before
 * firing DoClick.
 */
using System;

namespace IWHTMLControls32
{
  [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
	public class TIWHRule32 : global::IWControl32.TIWCustomControl32
	{
		protected internal bool FPercents = false;
		protected internal global::IWHTMLControls32.TIWHRule23Align FAlign;
		protected internal bool FNoShade;
		
		/// <summary>
		/// Sets the defaults: 100 wide by 3 high, Percents off, alignment haCenter, and FNoShade
		/// true.
		/// </summary>
		protected internal override void  InitControl()
		{
			base.InitControl();
			base.Width = 100;
			base.Height = 3;
			this.FPercents = (System.Boolean) false;
			this.FAlign = (global::IWHTMLControls32.TIWHRule23Align) global::IWHTMLControls32.TIWHRule23Align.haCenter;
			this.FNoShade = (System.Boolean) true;
		}
		
		public override global::IWHTMLTag.TIWHTMLTag RenderHTML(global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			global::IWHTMLTag.TIWHTMLTag tag = new global::IWHTMLTag.TIWHTMLTag((string)"HR", (global::IWMarkupLanguageTag.TIWMarkupLanguageElement) null, (global::IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker) (System.Byte) 0);
			try
			{
				// With Percents set, the width is written as a string made of IntToStr(Width)
				// followed by a fixed suffix, so Width 50 gives "50" plus that suffix. Otherwise
				// Width is written as a plain integer attribute.
				if (this.FPercents)
				{
					tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1216974741)), (string)(global::Borland.Vcl.Units.SysUtils.IntToStr((int)base.Width) + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 446738138))));
				}
				else
				{
					tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 666727810)), base.Width);
				}
				tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1680706865)), base.Height);
				// haCenter is the default from InitControl; a value outside the three cases writes
				// no alignment attribute at all.
				switch (this.FAlign)
				{
					
					case global::IWHTMLControls32.TIWHRule23Align.haLeft: 
						tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1773224995)), System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 55594476)));
						break;
					
					case global::IWHTMLControls32.TIWHRule23Align.haRight: 
						tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1878740525)), System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1911514023)));
						break;
					
					case global::IWHTMLControls32.TIWHRule23Align.haCenter: 
						tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1826808294)), System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 913416771)));
						break;
					
					default: 
						break;
					
				}
				// A bare attribute with no value is appended only while FNoShade holds.
				if (this.FNoShade)
				{
					tag.Add(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 257764018)));
				}
			}
			catch (System.Exception e)
			{
				// Unwraps non-Exception throwables into ExceptObject, frees the partly built HR
				// tag and rethrows, so a failed render returns nothing.
				System.Object innerException = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e;
				Borland.Delphi.Units.System.ExceptObject = innerException;
				global::System.Object tagObject = tag;
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
				tag = tagObject as global::IWHTMLTag.TIWHTMLTag;
				throw;
			}
			return tag;
		}
		
		[System.ComponentModel.Browsable(true)]
		public global::IWHTMLControls32.TIWHRule23Align Align
		{
			get
			{
				return this.FAlign;
			}
			
			set
			{
				this.FAlign = (global::IWHTMLControls32.TIWHRule23Align) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool Percents
		{
			get
			{
				return this.FPercents;
			}
			
			set
			{
				this.FPercents = (System.Boolean) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValueAttribute((short) -1)]
		public bool NoShade
		{
			get
			{
				return this.FNoShade;
			}
			
			set
			{
				this.FNoShade = (System.Boolean) value;
			}
			
		}
		
		static TIWHRule32()
		{
			// Forces the IWHTMLControls32 unit's class constructor to run before this type is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
		}
		
		public TIWHRule32(System.ComponentModel.Component AOwner)
			: base((System.ComponentModel.Component) AOwner)
		{
		}
	}
	
  [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
	public class TIWList32 : global::IWControl32.TIWCustomControl32
	{
		protected internal bool FNumbered = false;
		/// <summary>
		/// Owned by the control: it is created in InitControl and freed in Dispose. Its OnChange is
		/// wired to OnItemsChange, so edits to the list invalidate the control.
		/// </summary>
		protected internal Borland.Vcl.TStringList FItems;
		
		protected internal void  OnItemsChange(System.Object ASender)
		{
			this.Invalidate();
		}
		
		/// <summary>
		/// Copies AValue's strings into the owned list with Assign rather than keeping the
		/// reference, so the caller keeps ownership of AValue and FItems is never replaced.
		/// </summary>
		protected internal void  SetItems(Borland.Vcl.TStringList AValue)
		{
			this.FItems.Assign((System.MarshalByRefObject) AValue);
			this.Invalidate();
		}
		
		/// <summary>
		/// Stores the flag and invalidates only when the new value differs from the current one.
		/// </summary>
		protected internal void  SetNumbered([System.Runtime.InteropServices.In] bool AValue)
		{
			if (this.FNumbered != (System.Boolean) AValue)
			{
				this.FNumbered = (System.Boolean) AValue;
				this.Invalidate();
			}
		}
		
		protected internal override void  InitControl()
		{
			base.InitControl();
			// The list must exist before OnChange is wired and before any render or Clear call
			// touches Items.
			this.FItems = (Borland.Vcl.TStringList) new Borland.Vcl.TStringList();
			this.FItems.OnChange = (Borland.Vcl.TNotifyEvent) new Borland.Vcl.TNotifyEvent(this.OnItemsChange);
			base.Height = 24;
			base.Width = 116;
		}
		
		/// <summary>
		/// Frees the owned list and leaves FItems null before running the base disposal.
		/// </summary>
		protected override void  Dispose(bool ADispose)
		{
			global::System.Object itemsObject = this.FItems;
			global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref itemsObject);
			this.FItems = itemsObject as Borland.Vcl.TStringList;
			base.Dispose((System.Boolean) ADispose);
		}
		
		/// <summary>
		/// Goes through Items, so the list's change notification wired in InitControl can
		/// invalidate the control.
		/// </summary>
		public virtual void  Clear()
		{
			this.Items.Clear();
		}
		
		public override global::IWHTMLTag.TIWHTMLTag RenderHTML(global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			global::IWHTMLTag.TIWHTMLTag row;
			int index;
			int limit;
			
			global::IWHTMLTag.TIWHTMLTag table = null;
			// With no items the method returns null, and no table tag is created.
			if (this.Items.Count > 0)
			{
				table = new global::IWHTMLTag.TIWHTMLTag((string)"table", (global::IWMarkupLanguageTag.TIWMarkupLanguageElement) null, (global::IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker) (System.Byte) 0);
				try
				{
					int start = (int) 0;
					// limit is raised by one so the do-while covers indexes 0 to Count-1. For
					// example, three items give limit 2, then 3, and rows for indexes 0, 1 and 2.
					limit = this.Items.Count - 1;
					index = start;
					if (limit >= index)
					{
						limit++;
						do 
						{
							// Each row gets a prefix cell and a text cell, and both contents are
							// wrapped by the control's WebFont through FontToStringTag32.
							row = table.Contents.AddTag((string)System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1934033968)), (bool) false);
							System.String prefix = (System.String) "";
							global::IWHTMLTag.TIWHTMLTag numberCell = row.Contents.AddTag((string)System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2096291027)), (bool) false);
							// A numbered list shows index+1 followed by a fixed suffix, so the
							// first item's prefix starts with "1". An unnumbered list gives every
							// row the same fixed string.
							if (this.Numbered)
							{
								prefix = prefix + Borland.Vcl.Units.SysUtils.IntToStr(index + 1) + System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 514014536));
							}
							else
							{
								prefix += System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1969769162));
							}
							numberCell.Contents.AddTagAsObject((object)this.WebFont.FontToStringTag32(prefix), false);
							global::IWHTMLTag.TIWHTMLTag textCell = row.Contents.AddTag((string)System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 234732825)), (bool) false);
							// Item text is taken by index from Items and handed to
							// FontToStringTag32 as it is.
							textCell.Contents.AddTagAsObject((object)this.WebFont.FontToStringTag32((string) this.Items.get_Strings(index)), false);
							index++;
						}while (index != limit);
					}
					if (table.Contents.Count == 0)
					{
						table.Contents.AddText((string) "", false);
					}
				}
				catch (System.Exception e)
				{
					// Unwraps non-Exception throwables into ExceptObject, frees the partly built
					// table with all rows added so far, and rethrows.
					System.Object innerException = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e;
					Borland.Delphi.Units.System.ExceptObject = innerException;
					global::System.Object tableObject = table;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref tableObject);
					table = tableObject as global::IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			return table;
		}
		
		[System.ComponentModel.Browsable(true)]
		public new global::IWFont.TIWFont WebFont
		{
			get
			{
				return base.WebFont;
			}
			
			set
			{
				base.WebFont = (global::IWFont.TIWFont) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TStringList Items
		{
			get
			{
				return this.FItems;
			}
			
			set
			{
				this.SetItems(value);
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool Numbered
		{
			get
			{
				return this.FNumbered;
			}
			
			set
			{
				this.SetNumbered((System.Boolean) value);
			}
			
		}
		
		static TIWList32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
		}
		
		public TIWList32(System.ComponentModel.Component AOwner)
			: base((System.ComponentModel.Component) AOwner)
		{
		}
	}
	
  [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
	public class TIWLinkBase32 : global::IWControl32.TIWCustomControl32
	{
		/// <summary>
		/// When true, TIWHyperLink32 inserts its caption without passing it through TextToHTML
		/// first.
		/// </summary>
		protected internal bool FRawText = false;
		
		/// <summary>
		/// Sets the default link size to 65 wide by 17 high.
		/// </summary>
		protected internal override void  InitControl()
		{
			base.InitControl();
			base.Width = 65;
			base.Height = 17;
		}
		
		/// <summary>
		/// Accessors over the inherited Enabled. TIWHyperLink32's render reads get_Enabled to
		/// choose between emitting a link and emitting a label.
		/// </summary>
		public bool get_Enabled()
		{
			return base.Enabled;
		}
		
		public void  set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		
		[System.ComponentModel.Browsable(true)]
		public new global::IWFont.TIWFont WebFont
		{
			get
			{
				return base.WebFont;
			}
			
			set
			{
				base.WebFont = (global::IWFont.TIWFont) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool RawText
		{
			get
			{
				return this.FRawText;
			}
			
			set
			{
				this.FRawText = (System.Boolean) value;
			}
			
		}
		
		static TIWLinkBase32()
		{
			// Forces the IWHTMLControls32 unit's class constructor to run before this type is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
		}
		
		public TIWLinkBase32(System.ComponentModel.Component AOwner)
			: base((System.ComponentModel.Component) AOwner)
		{
		}
	}
	
  [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
	public partial class TIWHyperLink32 : global::IWHTMLControls32.TIWLinkBase32, global::IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Holds the value from the last Submit and is returned by GetSubmitParam. It stays null
		/// until a submit arrives.
		/// </summary>
		protected internal string FSubmitParam = null;
		
		/// <summary>
		/// Stores the value before DoClick so that click handlers can read it through
		/// GetSubmitParam.
		/// </summary>
		protected internal override void  Submit([System.Runtime.InteropServices.In] string AValue)
		{
			this.FSubmitParam = (System.String) AValue;
			this.DoClick();
		}
		
		public override global::IWHTMLTag.TIWHTMLTag RenderHTML(global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			global::IWBaseForm.TIWBaseForm form;
			global::IWHTMLTag.TIWHTMLTag tag;
			global::IWCompLabel32.TIWLabel32 disabledLabel;
			global::System.String formAction;
			System.Object tagObject;
			System.Object labelObject;
			
			if (this.get_Enabled())
			{
				tag = new global::IWHTMLTag.TIWHTMLTag((string)System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 51668699)), (global::IWMarkupLanguageTag.TIWMarkupLanguageElement) null, (global::IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker) (System.Byte) 0);
				try
				{
					// The link target is built from the active form's FormAction, the form's Name
					// and its class name.
					form = AContext.WebApplication.ActiveForm as global::IWBaseForm.TIWBaseForm;
					formAction = (System.String) form.FormAction;
					// When sessions are tracked by URL parameter or subdomain, FormAction gets a
					// path delimiter through IncludeURLPathDelimiter, and the link also carries
					// TrackID and AppID. Otherwise only HTMLName, the form Name and the class name
					// follow FormAction, each after its own fixed separator.
					if (global::IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == global::IWServerControllerBase.TIWSessionTrackingMethod.stURLParameter || global::IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == global::IWServerControllerBase.TIWSessionTrackingMethod.stSubDomain)
					{
						tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 443601102)), (string)(global::IWUtils.Units.IWUtils.IncludeURLPathDelimiter(formAction) + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 775704835)) + this.HTMLName + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 95162836)) + ((global::Borland.Vcl.TControl) form).Name + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 843373546)) + global::Borland.Vcl.TControl.ClassName((global::Borland.Vcl.TControl.MetaTControl) (global::System.Object) (Borland.Delphi.Units.System.GetMetaFromObject((System.Object) form) as global::IWBaseForm.TIWBaseForm.MetaTIWBaseForm)) + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 989562503)) + global::Borland.Vcl.Units.SysUtils.IntToStr((System.Int64) AContext.WebApplication.TrackID) + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 415821456)) + AContext.WebApplication.AppID));
					}
					else
					{
						tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1781067311)), (string)(formAction + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2096493162)) + this.HTMLName + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1380666732)) + ((global::Borland.Vcl.TControl) form).Name + global::System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1947447519)) + global::Borland.Vcl.TControl.ClassName((global::Borland.Vcl.TControl.MetaTControl) (global::System.Object) (Borland.Delphi.Units.System.GetMetaFromObject((System.Object) form) as global::IWBaseForm.TIWBaseForm.MetaTIWBaseForm))));
					}
					// Unless RawText is set, the caption is encoded by TextToHTML before WebFont
					// wraps it. Raw captions are wrapped as they are.
					if (!this.FRawText)
					{
						tag.Contents.AddTagAsObject((object)this.WebFont.FontToStringTag32(global::IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((global::System.Object)(Borland.Delphi.Units.System.GetMetaFromObject((System.Object) this) as global::IWHTMLControls32.TIWHyperLink32.ui), this.Caption, (System.Boolean) true, (System.Boolean) false)), false);
					}
					else
					{
						tag.Contents.AddTagAsObject((object)this.WebFont.FontToStringTag32(this.Caption), false);
					}
				}
				catch (System.Exception e)
				{
					// Unwraps non-Exception throwables into ExceptObject, frees the partly built
					// link tag and rethrows.
					System.Object innerException = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e;
					Borland.Delphi.Units.System.ExceptObject = innerException;
					tagObject = tag;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
					tag = tagObject as global::IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			else
			{
				// A disabled link renders as a temporary label owned by this control, which copies
				// its HTMLName, RawText, size and visibility.
				disabledLabel = new global::IWCompLabel32.TIWLabel32((System.ComponentModel.Component) this);
				try
				{
					disabledLabel.Name = (System.String) this.HTMLName;
					disabledLabel.RawText = (System.Boolean) this.FRawText;
					disabledLabel.Width = (System.Int32) base.Width;
					disabledLabel.Height = (System.Int32) base.Height;
					disabledLabel.Visible = (System.Boolean) true;
					// The label is freed in finally whether its render succeeds or throws; only
					// the tag it rendered is kept and returned.
					tag = disabledLabel.RenderHTML(AContext);
				}
				finally
				{
					labelObject = disabledLabel;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref labelObject);
					disabledLabel = labelObject as global::IWCompLabel32.TIWLabel32;
				}
			}
			return tag;
		}
		
		public string GetSubmitParam()
		{
			return this.FSubmitParam;
		}
		
		/// <summary>
		/// Synchronized makes each of these OnClick accessors lock on the instance while they
		/// forward to the inherited OnClick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void  set_OnClick(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		
		/// <summary>
		/// The Caption accessors forward to the inherited Caption, which both render branches read.
		/// </summary>
		[return : Borland.Vcl.TCaption()]
		public new string get_Caption()
		{
			return base.Caption;
		}
		
		public new void  set_Caption([System.Runtime.InteropServices.In][Borland.Vcl.TCaption()] string Value)
		{
			base.Caption = Value;
		}
		
		public new bool stored_Caption()
		{
			return base.stored_Caption();
		}
		
		static TIWHyperLink32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
		}
		
		public TIWHyperLink32(System.ComponentModel.Component AOwner)
			: base((System.ComponentModel.Component) AOwner)
		{
		}
		
		/// <summary>
		/// Returns the inherited submit procedure. The explicit IIWSubmitControl member below
		/// forwards here, so both routes yield the same procedure.
		/// </summary>
		protected internal new global::IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}
		
		global::IWBaseInterfaces.TSubmitProc global::IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
	}
}
