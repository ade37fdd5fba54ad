/*
 * Base class for WAP controls: default size, title, a submit hook, and the hidden session fields.
 * getSubmitProc returns a delegate to the virtual Submit. Subclasses such as the button override
 * Submit to handle posted values. GetInputControlNames and IsForThisControl both key the control
 * by ComponentName. AddSessionFields appends app-ID and track-ID inputs based on the server's
 * session tracking method. Render helpers forward to the base WAP control implementation.
 * RenderWAP returns null here, and concrete controls override it.
 */
namespace IWControlWAP
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	[TUnitName("IWControlWAP")]
	public class TIWCustomControlWAP : IWBaseWAPControl.TIWBaseWAPControl, IWWapInterfaces.IIWXHTMLMPComponent, IWBaseInterfaces.IIWTabOrder
	{
		internal string FTitle;
		internal IWTypes.TIWControlEncode FControlEncode;
		
		protected internal IWTypes.TIWControlEncode ControlEncode
		{
			get
			{
				IWTypes.TIWControlEncode result = this.FControlEncode;
				
				return result;
			}
			set
			{
				this.FControlEncode = value;
			}
		}

		/// <summary>
		/// Default size is 24 by 24 and Title starts as an empty string. Subclasses call this first
		/// and then set their own sizes.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.Width = 24;
			this.Height = 24;
			this.FTitle = "";
		}
		
		/// <summary>
		/// Does nothing unless the parent asks for update notifications. When it does, the parent's
		/// NotifyUpdate receives this control and the new value.
		/// </summary>
		protected internal void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
			}
		}
		
		protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
		}
		
		/// <summary>
		/// Virtual hook reached through the getSubmitProc delegate. Here it ignores the value.
		/// </summary>
		protected internal virtual void Submit([In] string AValue)
		{
		}
		
		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc result = new IWBaseInterfaces.TSubmitProc(this.Submit);
			
			return result;
		}
		
		/// <summary>
		/// Clears the list first, so afterwards it holds only this control's ComponentName,
		/// whatever it held before.
		/// </summary>
		protected internal void GetInputControlNames(TStringList ANames)
		{
			ANames.Clear();
			ANames.Add(this.ComponentName);
		}
		
		/// <summary>
		/// The match is case-insensitive, so "Button1" and "BUTTON1" both identify the same
		/// control.
		/// </summary>
		protected internal bool IsForThisControl(string AName)
		{
			bool result = SysUtils.AnsiSameText(AName, this.ComponentName);
			
			return result;
		}
		
		protected internal IWBaseWAPControl.TIWBaseWAPControlImplementation WAPControlImplementation()
		{
			IWBaseWAPControl.TIWBaseWAPControlImplementation result = this.BaseWAPControlImplementation;
			
			return result;
		}
		
		/// <summary>
		/// Adds the app-ID field only for tmHidden. Adds the track-ID field when the method's
		/// ordinal is at least tmCookie and below tmAllForms. Whether both fields can appear
		/// depends on where tmHidden sits in that order.
		/// </summary>
		protected internal void AddSessionFields(IWWapTag.TIWWAPTag ATag, IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag tag;
			if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
			{
				tag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_RESSTR_UrlParamAppId")), IWMarkupLanguageTag.TIWCloseTag.tcNone, null, IWWapTag.TIWWAPTagOption.None);
				tag.AddStringParam(string.Intern(Base.__ls("IW_RESSTR_UrlParamHiddenName")), string.Intern(Base.__ls("IW_FIELDNAME_APPID")));
				tag.AddStringParam(string.Intern(Base.__ls("IW_RESSTR_UrlParamValue")), AContext.WebApplication.AppID);
				ATag.Contents.AddTagAsObject(tag, false);
			}
			if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod >= IWServerControllerBase.TIWSessionTrackingMethod.tmCookie && IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod < IWServerControllerBase.TIWSessionTrackingMethod.tmAllForms)
			{
				tag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_RESSTR_UrlParamTrackId")), IWMarkupLanguageTag.TIWCloseTag.tcNone, null, IWWapTag.TIWWAPTagOption.None);
				tag.AddStringParam(string.Intern(Base.__ls("IW_RESSTR_UrlParamHiddenName")), string.Intern(Base.__ls("IW_FIELDNAME_SESSIONID")));
				// The checked cast throws OverflowException if TrackID is outside the int range.
				tag.AddIntegerParam(string.Intern(Base.__ls("IW_RESSTR_UrlParamValue")), checked((int)AContext.WebApplication.TrackID));
				ATag.Contents.AddTagAsObject(tag, false);
			}
		}
		
		/// <summary>
		/// Both RenderCSSClass and RenderStyle forward to BaseWAPControlImplementation.
		/// </summary>
		public virtual string RenderCSSClass(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext)
		{
			string result = this.WAPControlImplementation().RenderCSSClass(AComponentContext);
			
			return result;
		}
		
		public virtual string RenderStyle(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext)
		{
			string result = this.WAPControlImplementation().RenderStyle(AComponentContext);
			
			return result;
		}
		
		/// <summary>
		/// Returns null. TIWCustomButtonWAP and TIWCustomLabelWAP override this to produce their
		/// markup.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag result = null;
			
			return result;
		}

		[Browsable(false)]
		public string Title
		{
			get
			{
				string result = this.FTitle;
				
				return result;
			}
			set
			{
				this.FTitle = value;
			}
		}

		static TIWCustomControlWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControlWAP.Units.IWControlWAP).TypeHandle);
		}

		public TIWCustomControlWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// The tab-order members below forward to the base class. They exist to back the
		/// IIWTabOrder interface.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public TTabOrder get_TabOrder()
		{
			TTabOrder result = base.TabOrder;
			
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_TabOrder(TTabOrder AValue)
		{
			base.TabOrder = AValue;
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
}
