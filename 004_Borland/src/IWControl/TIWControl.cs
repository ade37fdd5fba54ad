/*
 * Input and submit control that connects TIWCustomControl to the IIWInputControl, IIWSubmitControl
 * and IIWInputControl40 interfaces. Each explicit interface member forwards to a protected
 * internal method or accessor, and most of those just call the base member, so a caller holding
 * only an interface reaches the base behaviour. SetValue is the one method with logic of its own:
 * it reports the new value to the parent when the parent asks for update notifications, then
 * invalidates the control so it is redrawn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using IWBaseComponent;
using IWBaseControl;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWHTML40Interfaces;
using IWNETFileParser;
using IWRenderContext;
using IWTypes;

namespace IWControl
{
	[TUnitName("IWControl")]
	public class TIWControl : TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWInputControl40
	{
		/// <summary>
		/// The parent is first asked whether it wants notifications, and only then is its notified
		/// interface fetched, so parents without that request are skipped. An override that does
		/// not call this method loses both the parent notification and the invalidation.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
            {
				var c = IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent);
				c.NotifyUpdate(this, AValue);
            }

			((TIWCustomControl)this).Invalidate();
        }

		void IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		/// <summary>
		/// Returns the inherited FSubmitParam field unchanged; this is the value IIWSubmitControl
		/// callers receive.
		/// </summary>
		protected internal string GetSubmitParam()
		{
			return FSubmitParam;
		}

		string IIWSubmitControl.GetSubmitParam()
		{
			return this.GetSubmitParam();
		}

		static TIWControl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
		}

		public TIWControl(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Virtual pair, so a subclass can change how SubmitOnAsyncEvent is read or stored;
		/// IIWInputControl40 reaches the property only through these two methods.
		/// </summary>
		protected internal virtual bool get_SubmitOnAsyncEvent()
		{
			return base.SubmitOnAsyncEvent;
		}

		protected internal virtual void set_SubmitOnAsyncEvent(bool aValue)
		{
			base.SubmitOnAsyncEvent = aValue;
		}

		protected internal override void Submit([In] string AValue)
		{
			base.Submit(AValue);
		}

		/// <summary>
		/// Declared with new to hide the base method, so the IIWSubmitControl mapping below binds
		/// to this version.
		/// </summary>
		protected internal new TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}

		public TIWControlEncode get_ControlEncode()
		{
			return base.ControlEncode;
		}

		public void set_ControlEncode(TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		protected internal bool get_Editable()
		{
			return base.Editable;
		}

		/// <summary>
		/// The setter is an override, while the getter above reads the base property directly.
		/// </summary>
		protected internal override void set_Editable(bool aValue)
		{
			base.set_Editable(aValue);
		}

		protected internal bool get_NonEditableAsLabel()
		{
			return base.NonEditableAsLabel;
		}

		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		/// <summary>
		/// Explicit interface mappings: each forwards to the matching member above, so overriding a
		/// virtual member here also changes what interface callers get.
		/// </summary>
		TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
		void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
		bool IWHTML40Interfaces.IIWInputControl40.SubmitOnAsyncEvent { get { return this.get_SubmitOnAsyncEvent(); } set { this.set_SubmitOnAsyncEvent(value); } }
	}
}
