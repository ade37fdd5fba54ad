/*
 * Renders a control that shows another page inside the form. TIWURLWindow builds a single HTML tag
 * that carries the long description, size, border, margins, its HTMLName and a scrolling keyword.
 * On each render it also decides how the URI reaches the browser. FindHTML40Form walks up the
 * Parent chain to the nearest IIWHTML40Form. In partial update mode the URI goes into the tag as
 * an attribute; in full mode a non-empty URI is loaded by an init script that addresses the frame
 * by HTMLName. Changing the URI marks the control for refresh, and a tag that fails partway
 * through building is freed before the exception propagates.
 */
using System;

namespace IWHTMLControls
{
  [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
	public class TIWURLWindow : global::IWControl.TIWCustomControl
	{
		/// <summary>
		/// Starts null and is set to the empty string by InitControl. In full update mode an empty
		/// URI emits no navigation script.
		/// </summary>
		protected internal string FURI = null;
		protected internal string FLongDesc = null;
		protected internal bool FBorder = false;
		protected internal int FMarginWidth;
		protected internal int FMarginHeight;
		/// <summary>
		/// Selects which of three keywords RenderHTML appends to the tag; any other value appends
		/// nothing.
		/// </summary>
		protected internal global::IWHTMLControls.TIWURLWindowScrolling FScrolling;
		
		/// <summary>
		/// Sets the defaults: scrolling usYes, 150 wide by 100 high, and empty URI and description.
		/// Border stays false and both margins stay 0 from their field defaults.
		/// </summary>
		protected internal override void  InitControl()
		{
			base.InitControl();
			
			this.FScrolling = global::IWHTMLControls.TIWURLWindowScrolling.usYes;
			this.Height = 100;
			this.Width = 150;
			this.FURI = (System.String) "";
			this.FLongDesc = (System.String) "";
		}
		
		/// <summary>
		/// Compares with CompStr and only on a real change sets DoRefreshControl and invalidates,
		/// so assigning the same text does nothing. The other property setters in this class store
		/// their field without either step.
		/// </summary>
		protected internal void  SetURI(string AValue)
		{
			if (Borland.Delphi.Units.System.CompStr(this.FURI, AValue) != 0)
			{
				this.DoRefreshControl = true;
				this.FURI = AValue;
				this.Invalidate();
			}
		}
		
		public override global::IWHTMLTag.TIWHTMLTag RenderHTML(global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			global::Borland.Vcl.TControl formControl = null;
			
			// The tag is created before the try so that the catch can free it if any later step
			// throws.
			global::IWHTMLTag.TIWHTMLTag tag = new global::IWHTMLTag.TIWHTMLTag(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1865114869)), (global::IWMarkupLanguageTag.TIWMarkupLanguageElement) null, (global::IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker) (System.Byte) 0);
			try
			{
				// Without an enclosing form the URI is not emitted at all, neither as an attribute
				// nor as a script.
				formControl = this.FindHTML40Form((global::Borland.Vcl.TControl) this);
				if (formControl != null)
				{
					if (global::IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(formControl).PageContext.UpdateMode == global::IWTypes.TIWFormUpdateMode.umPartial)
					{
						// In partial updates the URI is written straight into the tag as an
						// attribute, and no script is queued.
						tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1830828440)), this.FURI);
					}
					else if (Borland.Delphi.Units.System.CompStr(this.FURI, "") != 0)
					{
						global::IWRenderContext.TIWComponent40Context context = (global::IWRenderContext.TIWComponent40Context) (global::System.Object) AContext;
						// With HTMLName W1 the first placeholder yields frames['W1'], which relies
						// on the tag carrying HTMLName, added below. The second placeholder takes
						// the URI after TextToJSStringLiteral has processed it.
						System.String script = (System.String) "frames['%s'].location.href='%s';";
						System.Object[] args = new System.Object[]{this.HTMLName, global::IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(global::IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, this.FURI)};
						context.AddToInitProc((global::System.String) global::Borland.Vcl.Units.SysUtils.Format(script, args));
					}
				}
				tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 915784152)), this.FLongDesc);
				tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 85295315)), this.Width);
				tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1959837697)), this.Height);
				// Picks one of two strings by FBorder and parses it with StrToInt before adding it
				// as an integer. Each string must therefore hold a decimal integer, or the render
				// throws and frees the tag.
				tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1808618777)), global::Borland.Vcl.Units.SysUtils.StrToInt((System.String) global::SWSystem.Units.SWSystem.iif(this.FBorder, System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1001062647)), System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 678343177)))));
				tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1034507911)), System.Convert.ToInt32((System.Int32) this.FMarginWidth));
				tag.AddIntegerParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1579657500)), System.Convert.ToInt32((System.Int32) this.FMarginHeight));
				tag.AddStringParam(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 972611812)), this.HTMLName);
				switch (this.FScrolling)
				{
					
					case global::IWHTMLControls.TIWURLWindowScrolling.usYes: 
						tag.Add(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1273781214)));
						break;
					
					case global::IWHTMLControls.TIWURLWindowScrolling.usNo: 
						tag.Add(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 397455734)));
						break;
					
					case global::IWHTMLControls.TIWURLWindowScrolling.usAuto: 
						tag.Add(System.String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1388517739)));
						break;
					
					default: 
						break;
					
				}
			}
			catch (System.Exception e)
			{
				// A thrown object that is not an Exception arrives wrapped in
				// RuntimeWrappedException. Unwrapping it lets ExceptObject hold what was really
				// thrown; the tag is then freed and the original exception rethrown.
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
		public string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			
			set
			{
				base.FriendlyName = value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValueAttribute((short) 0)]
		public new global::Borland.Vcl.TAlign Align
		{
			get
			{
				return base.Align;
			}
			
			set
			{
				base.Align = value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.String URI
		{
			get
			{
				return this.FURI;
			}
			
			set
			{
				this.SetURI((System.String) value);
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.String LongDesc
		{
			get
			{
				return this.FLongDesc;
			}
			
			set
			{
				this.FLongDesc = (System.String) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool Border
		{
			get
			{
				return this.FBorder;
			}
			
			set
			{
				this.FBorder = (System.Boolean) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int MarginWidth
		{
			get
			{
				return this.FMarginWidth;
			}
			
			set
			{
				this.FMarginWidth = (System.Int32) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int MarginHeight
		{
			get
			{
				return this.FMarginHeight;
			}
			
			set
			{
				this.FMarginHeight = (System.Int32) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public global::IWHTMLControls.TIWURLWindowScrolling Scrolling
		{
			get
			{
				return this.FScrolling;
			}
			
			set
			{
				this.FScrolling = (global::IWHTMLControls.TIWURLWindowScrolling) value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Height
		{
			get
			{
				return base.Height;
			}
			
			set
			{
				base.Height = value;
			}
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Width
		{
			get
			{
				return base.Width;
			}
			
			set
			{
				base.Width = value;
			}
			
		}
		
		static TIWURLWindow()
		{
			// Forces the IWHTMLControls unit's class constructor to run before this type is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLControls.Units.IWHTMLControls).TypeHandle);
		}
		
		public TIWURLWindow(System.ComponentModel.Component AOwner)
			: base((System.ComponentModel.Component) AOwner)
		{
		}
		
		/// <summary>
		/// Recurses through Parent links and returns the first ancestor that supports
		/// IIWHTML40Form, or null once a control has no Parent. The control passed in is never
		/// tested itself, only its ancestors.
		/// </summary>
		private global::Borland.Vcl.TControl FindHTML40Form(global::Borland.Vcl.TControl control)
		{
			if (global::IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(control.Parent, typeof(global::IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
			{
				return control.Parent;
			}
			else if (control.Parent != null)
			{
				return this.FindHTML40Form((global::Borland.Vcl.TControl) control.Parent);
			}
			else
			{
				return null;
			}
		}
	}
}
