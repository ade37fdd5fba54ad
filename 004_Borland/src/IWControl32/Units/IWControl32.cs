/*
 * Provides the base classes for HTML 3.2 controls. TIWCustomControl32 creates a
 * TIWHTML32ControlImplementation on initialization and supplies the HTML 3.2 component context
 * class. It forwards width, height, submit and input support, and tag generation, to that
 * implementation. Posted data is matched to a control by its HTMLName and delivered to the virtual
 * Submit through getSubmitProc. Most other members just call the inherited member, often paired
 * with an explicit interface implementation that calls the class member. TIWControl32 adds value
 * input: it notifies the parent when the parent asks for update notification, then invalidates the
 * control.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWFont;
using IWGlobal;
using IWHTML32Interfaces;
using IWHTMLTag;
using IWLang;
using IWMarkupLanguageTag;
using IWMessageQueue;
using IWNETFileParser;
using IWRenderContext;
using IWStreams;
using IWSystem;
using IWTypes;
using IWVCLBaseControl;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;

namespace IWControl32.Units
{
	public class IWControl32
	{
	}
}
namespace IWControl32
{
	/// <summary>
	/// Adds no behavior of its own; its type lets TIWCustomControl32 recover the implementation
	/// with a cast.
	/// </summary>
	[TUnitName("IWControl32")]
	public class TIWHTML32ControlImplementation : TIWBaseHTMLControlImplementation
	{
		public TIWHTML32ControlImplementation(Component AComponent) : base(AComponent)
		{
		}
	}
	[TUnitName("IWControl32")]
	public class TIWCustomControl32 : TIWBaseHTMLControl, IIWHTML32Control, IIWHTML32Component, IIWTabOrder, IIWBaseHTMLComponent, IIWBaseComponent, IIWBaseHTMLControl
	{
		protected internal TIWHTML32ControlImplementation HTML32ControlImplementation()
		{
			// The cast holds because InitializeImplementation below creates this type; a subclass
			// that created another implementation would make every forwarding member here throw
			// InvalidCastException.
			TIWHTML32ControlImplementation result = (TIWHTML32ControlImplementation)this.BaseHTMLControlImplementation;
			return result;
		}

		protected internal override TIWBaseHTMLControlImplementation InitializeImplementation()
		{
			TIWBaseHTMLControlImplementation result = new TIWHTML32ControlImplementation(this);
			return result;
		}

		/// <summary>
		/// HTML width and height come from the implementation object, not from fields of this
		/// control.
		/// </summary>
		protected internal int GetHTMLWidth()
		{
			int result = this.HTML32ControlImplementation().HTMLWidth;
			return result;
		}

		protected internal int GetHTMLHeight()
		{
			int result = this.HTML32ControlImplementation().HTMLHeight;
			return result;
		}

		protected internal bool SupportsSubmit()
		{
			bool result = this.HTML32ControlImplementation().SupportsSubmit();
			return result;
		}

		bool IIWBaseComponent.SupportsSubmit()
		{
			return this.SupportsSubmit();
		}

		protected internal override bool SupportsInput()
		{
			bool result = this.HTML32ControlImplementation().SupportsInput();
			return result;
		}

		/// <summary>
		/// Tag output is written by the implementation object into the supplied stream.
		/// </summary>
		protected internal void MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
		{
			this.HTML32ControlImplementation().MakeHTMLTag(ATag, ABuffer);
		}

		void IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
		{
			this.MakeHTMLTag(ATag, ABuffer);
		}

		/// <summary>
		/// Renders into a temporary stream and returns its extracted text; the finally block frees
		/// the stream whether or not MakeHTMLTag throws.
		/// </summary>
		protected internal string MakeHTMLTag(TIWHTMLTag ATag)
		{
			TIWRenderStream TempStream = new TIWRenderStream();
			try
			{
				this.MakeHTMLTag(ATag, TempStream);
				return TempStream.Extract();
			}
			finally
			{
				TempStream.Free();
			}
		}

		string IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag)
		{
			return this.MakeHTMLTag(ATag);
		}

		protected internal void DoHTMLTag(TIWHTMLTag ATag)
		{
			this.HTML32ControlImplementation().DoHTMLTag(ATag);
		}

		void IIWBaseHTMLComponent.DoHTMLTag(TIWHTMLTag ATag)
		{
			this.DoHTMLTag(ATag);
		}

		/// <summary>
		/// Empty by default; a subclass can override it to receive an uploaded THTTPFile.
		/// </summary>
		protected internal virtual void SetFileValue(THTTPFile AFile)
		{
		}

		/// <summary>
		/// Components of this class are rendered with the HTML 3.2 component context.
		/// </summary>
		protected internal override TIWBaseComponentContext.MetaClass ComponentContextClass()
		{
			TIWBaseComponentContext.MetaClass result = TIWComponent32Context.MetaClass.Instance;

			return result;
		}

		/// <summary>
		/// Does nothing here; a control that reacts to posts overrides it, as the button does by
		/// storing the value and firing its click.
		/// </summary>
		protected internal virtual void Submit([In] string AValue)
		{
		}

		protected internal TSubmitProc getSubmitProc()
		{
			// The delegate binds virtually, so the caller reaches the most derived Submit
			// override.
			TSubmitProc result = Submit;

			return result;
		}

		protected internal override void InitControl()
		{
			// Controls start visible once the base initialization has run.
			base.InitControl();
			((TIWBaseHTMLControl)this).set_Visible(true);
		}

		/// <summary>
		/// The list is cleared first, so on return it holds exactly one entry, HTMLName, whatever
		/// the caller put in it.
		/// </summary>
		protected internal virtual void GetInputControlNames([In] TStringList ANames)
		{
			ANames.Clear();
			ANames.Add(HTMLName);
		}

		protected internal virtual bool IsForThisControl([In] string AName)
		{
			// AnsiSameStr compares case-sensitively, so a posted name "Button1" does not match an
			// HTMLName of "BUTTON1".
			bool result = Borland.Vcl.Units.SysUtils.AnsiSameStr(AName, HTMLName);
			return result;
		}

		protected override void Dispose(bool ADispose)
		{
			// The base disposal runs first; the implementation is released only when ADispose is
			// true.
			base.Dispose(ADispose);
			if (ADispose)
			{
				ReleaseImplementation();
			}
		}

		/// <summary>
		/// The TabOrder accessors go through the TIWVCLBaseControl property explicitly.
		/// </summary>
		public TTabOrder get_TabOrder()
		{
			TTabOrder result = ((TIWVCLBaseControl)this).TabOrder;
			return result;
		}

		public void set_TabOrder(TTabOrder AValue)
		{
			((TIWVCLBaseControl)this).TabOrder = AValue;
		}

		public TIWCustomControl32(Component AOwner) : base(AOwner)
		{
		}
		protected internal new void set_WebFont(TIWFont AValue)
		{
			base.WebFont = AValue;
		}

		protected internal new TIWFont get_WebFont()
		{
			TIWFont result = base.WebFont;
			return result;
		}

		protected internal new void set_WebColor(TColor Value)
		{
			base.WebColor = Value;
		}

		protected internal new TColor get_WebColor()
		{
			TColor result = base.WebColor;
			return result;
		}

		protected internal override int get_HTMLWidth()
		{
			int result = base.get_HTMLWidth();
			return result;
		}

		protected internal override int get_HTMLHeight()
		{
			int result = base.get_HTMLHeight();
			return result;
		}

		protected internal new Component InterfaceInstance()
		{
			Component result = base.InterfaceInstance();
			return result;
		}

		Component IIWBaseComponent.InterfaceInstance()
		{
			return this.InterfaceInstance();
		}

		public override TStringList get_ExtraTagParams()
		{
			TStringList result = base.ExtraTagParams;
			return result;
		}

		public override void set_ExtraTagParams([In] TStringList Value)
		{
			base.ExtraTagParams = Value;
		}

		protected internal new TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
		{
			TIWMarkupLanguageTag result = base.RenderMarkupLanguageTag(AContext);
			return result;
		}

		TIWMarkupLanguageTag IIWBaseComponent.RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
		{
			return this.RenderMarkupLanguageTag(AContext);
		}

		protected internal new void AddFreeNotifier(object AObject)
		{
			base.AddFreeNotifier(AObject);
		}

		void IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			this.AddFreeNotifier(AObject);
		}

		protected internal new void RemoveFreeNotifier(object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		}

		void IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		}

		protected internal new string get_ComponentName()
		{
			string result = base.get_ComponentName();
			return result;
		}

		public override string get_HTMLName()
		{
			string result = base.HTMLName;
			return result;
		}

		public TIWOnHTMLTag get_OnHTMLTag()
		{
			TIWOnHTMLTag result = base.get_OnHTMLTag();
			return result;
		}

		public void set_OnHTMLTag(TIWOnHTMLTag AValue)
		{
			base.set_OnHTMLTag(AValue);
		}

		protected internal new bool NeedsFormTag()
		{
			bool result = base.NeedsFormTag();
			return result;
		}

		bool IIWBaseHTMLComponent.NeedsFormTag()
		{
			return this.NeedsFormTag();
		}

		/// <summary>
		/// Only passes through; the button and text controls override RenderHTML with their own
		/// tags.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}

		protected internal new TTabOrder get_RealTabOrder()
		{
			TTabOrder result = base.get_RealTabOrder();
			return result;
		}

		protected internal override bool get_ShouldRenderTabOrder()
		{
			bool result = base.ShouldRenderTabOrder;
			return result;
		}

		public override bool get_HasTabOrder()
		{
			bool result = base.HasTabOrder;
			return result;
		}
	}
	[TUnitName("IWControl32")]
	public class TIWControl32 : TIWCustomControl32, IIWInputControl
	{
		protected internal virtual void SetValue([In] string AValue)
		{
			// The parent is told of the new value only if it requires update notification; the
			// control is invalidated either way so it re-renders.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			((TIWBaseControl)this).Invalidate();
		}

		void IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		public TIWControl32(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// The ControlEncode, Editable and NonEditableAsLabel accessors below only forward to the
		/// inherited properties.
		/// </summary>
		public new TIWControlEncode get_ControlEncode()
		{
			TIWControlEncode result = base.ControlEncode;
			return result;
		}

		public new void set_ControlEncode(TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		protected internal new bool get_Editable()
		{
			bool result = base.Editable;
			return result;
		}

		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			bool result = base.NonEditableAsLabel;
			return result;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		/// <summary>
		/// These overrides only delegate, so input-name reporting and matching keep the parent
		/// class's rules: a single HTMLName, compared case-sensitively.
		/// </summary>
		protected internal override void GetInputControlNames([In] TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		protected internal override bool IsForThisControl([In] string AName)
		{
			bool result = base.IsForThisControl(AName);
			return result;
		}
	}
}
