/*
 * Gives IntraWeb components a WAP rendering path. InitControl installs a
 * TIWBaseWAPComponentImplementation, and the generic RenderMarkupLanguageTag call is routed to
 * RenderWAP, which descendants override to produce a TIWWAPTag. MakeWAPTag, DoWAPTag and the
 * OnWAPTag handler are all handed to that implementation object, so they depend on InitControl
 * having run first. Most other members pass straight to the base class, giving the explicit
 * IIWBaseWAPComponent and IIWBaseComponent implementations a protected method to call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWAccessibility;
using IWAccessibility.Units;
using IWBaseComponent;
using IWBaseComponent.Units;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWBaseRenderContext;
using IWBaseRenderContext.Units;
using IWBaseWAPComponent;
using IWBaseWAPComponent.Units;
using IWBaseWAPInterfaces;
using IWBaseWAPInterfaces.Units;
using IWconst;
using IWCoolCtrls;
using IWExtCtrls;
using IWExtCtrls.Units;
using IWGlobal;
using IWGlobal.Units;
using IWMarkupLanguageTag;
using IWMarkupLanguageTag.Units;
using IWStreams;
using IWStreams.Units;
using IWWapTag;
using IWWapTag.Units;
using IWWAPRenderContext;
using IWWAPRenderContext.Units;

namespace IWBaseWAPComponent
{
	[TUnitName("IWBaseWAPComponent")]
	public abstract partial class TIWBaseWAPComponent : TIWBaseComponent, IIWBaseWAPComponent, IIWBaseComponent
	{
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
		}

		/// <summary>
		/// The assignment follows base.InitControl, so FBaseComponentImplementation holds this
		/// WAP-specific object once initialization ends; BaseWAPComponentImplementation relies on
		/// it being that type.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FBaseComponentImplementation = new TIWBaseWAPComponentImplementation(this);
		}

		/// <summary>
		/// The default produces no tag, and descendants override it to build their markup. A null
		/// result reaches callers through RenderMarkupLanguageTag unchanged.
		/// </summary>
		protected internal virtual TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag c = null;
			return c;
		}

		TIWWAPTag IIWBaseWAPComponent.RenderWAP(TIWBaseWAPComponentContext AContext)
		{
			return RenderWAP(AContext);
		}

		protected internal void MakeWAPTag(TIWWAPTag ATag, TIWRenderStream ABuffer)
		{
			BaseWAPComponentImplementation().MakeWAPTag(ATag, ABuffer);
		}

		void IIWBaseWAPComponent.MakeWAPTag(TIWWAPTag ATag, TIWRenderStream ABuffer)
		{
			MakeWAPTag(ATag, ABuffer);
		}

		protected internal void DoWAPTag(TIWWAPTag ATag)
		{
			BaseWAPComponentImplementation().DoWAPTag(ATag);
		}

		void IIWBaseWAPComponent.DoWAPTag(TIWWAPTag ATag)
		{
			DoWAPTag(ATag);
		}

		/// <summary>
		/// Uses an 'as' cast, so the result is null when the implementation is not the WAP type,
		/// for example before InitControl. MakeWAPTag, DoWAPTag and the OnWAPTag accessors would
		/// then throw a NullReferenceException.
		/// </summary>
		protected internal TIWBaseWAPComponentImplementation BaseWAPComponentImplementation()
		{
			TIWBaseWAPComponentImplementation c = FBaseComponentImplementation as TIWBaseWAPComponentImplementation;
			return c;
		}

		/// <summary>
		/// Bridges the generic render pipeline to RenderWAP. A context that is not a
		/// TIWBaseWAPComponentContext arrives there as null.
		/// </summary>
		protected internal override TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
		{
			TIWMarkupLanguageTag c = RenderWAP(AContext as TIWBaseWAPComponentContext);
			return c;
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ux : TIWBaseComponent.MetaTIWBaseComponent
		{
			public ux()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPComponent).TypeHandle;
				FClassParent = TIWBaseComponent.MetaTIWBaseComponent.awj;
			}

			/// <summary>
			/// TIWBaseWAPComponent is abstract, so this factory returns null instead of an
			/// instance.
			/// </summary>
			[SpecialName]
			public override object Create(Component AOwner)
			{
				TIWBaseWAPComponent c = null;
				return c;
			}

			/// <summary>
			/// Creates the shared metaclass instance, then forces the component's static
			/// constructor to run.
			/// </summary>
			static ux()
			{
				bdy = new TIWBaseWAPComponent.ux();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPComponent).TypeHandle);
			}
		}

		public TIWOnWAPTag get_OnWAPTag()
		{
			TIWOnWAPTag c = BaseWAPComponentImplementation().FOnWAPTag;
			return c;
		}

		public void set_OnWAPTag(TIWOnWAPTag AValue)
		{
			BaseWAPComponentImplementation().setOnWapTag(AValue);
		}

		/// <summary>
		/// Holds one handler only. Add replaces whatever was set before. Remove clears the handler
		/// only when the given delegate is the current one, so removing a different delegate leaves
		/// it in place. Both accessors are synchronized.
		/// </summary>
		public event TIWOnWAPTag OnWAPTag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnWAPTag(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnWAPTag() == value)
				{
					set_OnWAPTag(null);
				}
			}
		}

		/// <summary>
		/// Makes sure the unit-level static constructor has run before this class is used.
		/// </summary>
		static TIWBaseWAPComponent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPComponent.Units.IWBaseWAPComponent).TypeHandle);
		}

		public TIWBaseWAPComponent(Component AOwner)
			: base(AOwner)
		{
		}

		protected internal new Component InterfaceInstance()
		{
			Component c = base.InterfaceInstance();
			return c;
		}

		Component IIWBaseComponent.InterfaceInstance()
		{
			return InterfaceInstance();
		}

		public override TStringList ExtraTagParams
		{
			get
			{
				TStringList c = base.ExtraTagParams;
				return c;
			}
			set
			{
				base.ExtraTagParams = value;
			}
		}

		protected internal new bool SupportsSubmit()
		{
			bool c = base.SupportsSubmit();
			return c;
		}

		bool IIWBaseComponent.SupportsSubmit()
		{
			return SupportsSubmit();
		}

		protected internal new bool SupportsInput()
		{
			bool c = base.SupportsInput();
			return c;
		}

		bool IIWBaseComponent.SupportsInput()
		{
			return SupportsInput();
		}

		protected internal new void AddFreeNotifier(object AObject)
		{
			base.AddFreeNotifier(AObject);
		}

		void IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			AddFreeNotifier(AObject);
		}

		protected internal new void RemoveFreeNotifier(object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		}

		void IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			RemoveFreeNotifier(AObject);
		}

		protected internal override string ComponentName
		{
			get
			{
				string c = base.ComponentName;
				return c;
			}
		}
	}
}
