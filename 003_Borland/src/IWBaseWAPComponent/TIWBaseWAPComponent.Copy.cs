using IWMarkupLanguageTag;
using System;
using System.ComponentModel;
using Borland.Delphi;
using IWBaseComponent;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWBaseHTMLInterfaces;
using IWHTMLTag;
using IWStreams;
using IWURL;
using IWUtils;
using IWWapTag;
using IWWAPRenderContext;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace IWBaseWAPComponent
{
	[Borland.Delphi.TUnitName("IWBaseWAPComponent")]
	public abstract partial class TIWBaseWAPComponent : IWBaseComponent.TIWBaseComponent, IWBaseWAPInterfaces.IIWBaseWAPComponent, IWBaseInterfaces.IIWBaseComponent
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWBaseWAPComponent : IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent
		{
			public MetaTIWBaseWAPComponent() : base()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPComponent).TypeHandle;
				FClassParent = IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent.Instance;
			}
			static MetaTIWBaseWAPComponent()
			{
				Instance = new TIWBaseWAPComponent.MetaTIWBaseWAPComponent();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPComponent).TypeHandle);
			}
			public override object Create(System.ComponentModel.Component AOwner) { return Activator.CreateInstance(typeof(TIWBaseWAPComponent), new object[] { AOwner }); }
		} // Class MetaTIWBaseWAPComponent
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
		} // InitDesignTime
		protected internal override void InitControl()
		{
			base.InitControl();
			FBaseComponentImplementation = new TIWBaseWAPComponentImplementation(this);
		} // InitControl
		protected internal virtual IWWapTag.TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext) { IWWapTag.TIWWAPTag Result = default(IWWapTag.TIWWAPTag); return Result; }

        IWWapTag.TIWWAPTag IWBaseWAPInterfaces.IIWBaseWAPComponent.RenderWAP(TIWBaseWAPComponentContext AContext)
        {
            return this.RenderWAP(AContext);
        }

		protected internal void MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			BaseWAPComponentImplementation().MakeWAPTag(ATag, ABuffer);
		} // MakeWAPTag

		void IWBaseWAPInterfaces.IIWBaseWAPComponent.MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			this.MakeWAPTag(ATag, ABuffer);
		} // MakeWAPTag

		protected internal void DoWAPTag(IWWapTag.TIWWAPTag ATag)
		{
			BaseWAPComponentImplementation().DoWAPTag(ATag);
		} // DoWAPTag

		void IWBaseWAPInterfaces.IIWBaseWAPComponent.DoWAPTag(IWWapTag.TIWWAPTag ATag)
		{
			this.DoWAPTag(ATag);
		} // DoWAPTag

		protected internal TIWBaseWAPComponentImplementation BaseWAPComponentImplementation()
		{
			TIWBaseWAPComponentImplementation Result = default(TIWBaseWAPComponentImplementation);
			Result = FBaseComponentImplementation as TIWBaseWAPComponentImplementation;
			return Result;
		} // BaseWAPComponentImplementation

		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag Result = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
			Result = RenderWAP(AContext as IWWAPRenderContext.TIWBaseWAPComponentContext);
			return Result;
		} // RenderMarkupLanguageTag

		public event IWBaseWAPInterfaces.TIWOnWAPTag OnWAPTag
		{
			add
			{
				lock (this) { set_OnWAPTag(value); }
			}
			remove
			{
				lock (this) {
					if (get_OnWAPTag() == value)
					{
						set_OnWAPTag(null);
					}
				}
			}
		}
		public IWBaseWAPInterfaces.TIWOnWAPTag get_OnWAPTag()
		{
			IWBaseWAPInterfaces.TIWOnWAPTag Result = default(IWBaseWAPInterfaces.TIWOnWAPTag);
			Result = BaseWAPComponentImplementation().FOnWAPTag;
			return Result;
		} // get_OnWAPTag

		public void set_OnWAPTag(IWBaseWAPInterfaces.TIWOnWAPTag AValue)
		{
			BaseWAPComponentImplementation().setOnWapTag(AValue);
		} // set_OnWAPTag

		static TIWBaseWAPComponent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPComponent.Units.IWBaseWAPComponent).TypeHandle);
		}
		public TIWBaseWAPComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		} // Create

		protected internal System.ComponentModel.Component InterfaceInstance()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = base.InterfaceInstance();
			return Result;
		} // InterfaceInstance

		System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance()
		{
			return this.InterfaceInstance();
		} // InterfaceInstance

		public override Borland.Vcl.TStringList get_ExtraTagParams()
		{
			Borland.Vcl.TStringList Result = default(Borland.Vcl.TStringList);
			Result = base.ExtraTagParams;
			return Result;
		} // get_ExtraTagParams

		public override void set_ExtraTagParams([In]Borland.Vcl.TStringList Value)
		{
			base.ExtraTagParams = Value;
		} // set_ExtraTagParams

		protected internal bool SupportsSubmit()
		{
			bool Result = default(bool);
			Result = base.SupportsSubmit();
			return Result;
		} // SupportsSubmit

		bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit()
		{
			return this.SupportsSubmit();
		} // SupportsSubmit

		protected internal bool SupportsInput()
		{
			bool Result = default(bool);
			Result = base.SupportsInput();
			return Result;
		} // SupportsInput

		bool IWBaseInterfaces.IIWBaseComponent.SupportsInput()
		{
			return this.SupportsInput();
		} // SupportsInput

		protected internal void AddFreeNotifier(object AObject)
		{
			base.AddFreeNotifier(AObject);
		} // AddFreeNotifier

		void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			this.AddFreeNotifier(AObject);
		} // AddFreeNotifier

		protected internal void RemoveFreeNotifier(object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		} // RemoveFreeNotifier

		void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		} // RemoveFreeNotifier

		protected internal override string get_ComponentName()
		{
			string Result = default(string);
			Result = base.get_ComponentName();
			return Result;
		} // get_ComponentName

	} // Class TIWBaseWAPComponent
} // Unit IWBaseWAPComponent
