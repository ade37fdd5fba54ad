/*
 * Gives WAP controls a shared base on top of the generic component. Rendering enters through
 * RenderMarkupLanguageTag, which casts the generic context to a WAP context and calls the virtual
 * RenderWAP that subclasses override. Tag writing, tag callbacks and the OnWAPTag handler are
 * forwarded to a TIWBaseWAPComponentImplementation object created in InitControl. Most other
 * members pass base behaviour through unchanged and are exposed again by explicit interface
 * implementations that forward to the protected member of the same name. A nested meta class
 * records the type handle and parent meta class.
 */
namespace IWBaseWAPComponent {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Web;
	using System.Security;
	using System.Security.Permissions;
	using StringList=Borland.Vcl.TStringList;
	using System.Runtime.CompilerServices;

	/// <summary>
	///  Base class of all WAP components.
	/// </summary>
	[Borland.Delphi.TUnitName("IWBaseWAPComponent")]
	public abstract partial class TIWBaseWAPComponent : IWBaseComponent.TIWBaseComponent, IWBaseWAPInterfaces.IIWBaseWAPComponent, IWBaseInterfaces.IIWBaseComponent
	{
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
            // MakeWAPTag, DoWAPTag and the OnWAPTag accessors all rely on this field holding a
            // TIWBaseWAPComponentImplementation, because BaseWAPComponentImplementation reads it
            // back with an 'as' cast.
            FBaseComponentImplementation = new TIWBaseWAPComponentImplementation(this);
		}

		/// <summary>
		///  Implemented in the controls to create their markup language tag. Returns nil by default.
		/// </summary>
		protected internal virtual IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			// A null tag is what the form layouts here test for before writing a control, so such
			// a control writes nothing.
			IWWapTag.TIWWAPTag c = null;
			return c;
		}

		/// <summary>
		/// Interface callers reach the virtual method, so subclass overrides also apply when the
		/// control is used through the interface.
		/// </summary>
		IWWapTag.TIWWAPTag IWBaseWAPInterfaces.IIWBaseWAPComponent.RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			return this.RenderWAP(AContext);
		}

		/// <summary>
		///  This routine writes the markup language tag.
		/// </summary>
		protected internal void MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
            // The writing into ABuffer is delegated to the implementation object created in
            // InitControl.
            BaseWAPComponentImplementation().MakeWAPTag(ATag, ABuffer);
		}

		void IWBaseWAPInterfaces.IIWBaseWAPComponent.MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			this.MakeWAPTag(ATag, ABuffer);
		}

		protected internal void DoWAPTag(IWWapTag.TIWWAPTag ATag)
		{
            // Delegated like MakeWAPTag, so it needs the same implementation object in place.
            BaseWAPComponentImplementation().DoWAPTag(ATag);
		}

		void IWBaseWAPInterfaces.IIWBaseWAPComponent.DoWAPTag(IWWapTag.TIWWAPTag ATag)
		{
			this.DoWAPTag(ATag);
		}

		protected internal TIWBaseWAPComponentImplementation BaseWAPComponentImplementation()
		{
			// The 'as' cast yields null instead of throwing when the field is unset or of another
			// type, and the callers in this class use the result directly.
			TIWBaseWAPComponentImplementation c = FBaseComponentImplementation as TIWBaseWAPComponentImplementation;
			return c;
		}

		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			// The context is cast with 'as', so a context that is not a WAP component context
			// reaches RenderWAP as null.
			IWMarkupLanguageTag.TIWMarkupLanguageTag c = RenderWAP(AContext as IWWAPRenderContext.TIWBaseWAPComponentContext);
			return c;
		}

		public IWBaseWAPInterfaces.TIWOnWAPTag get_OnWAPTag()
		{
			IWBaseWAPInterfaces.TIWOnWAPTag c = BaseWAPComponentImplementation().getOnWapTag();
			return c;
		}

		public void set_OnWAPTag(IWBaseWAPInterfaces.TIWOnWAPTag AValue)
		{
			BaseWAPComponentImplementation().setOnWapTag(AValue);
		}

		/// <summary>
		/// The event keeps one handler at a time: add replaces the stored handler, and remove
		/// clears it only when the stored handler equals the one given, so removing some other
		/// delegate leaves the current one in place. Both accessors lock on the instance.
		/// </summary>
		public event IWBaseWAPInterfaces.TIWOnWAPTag OnWAPTag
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

		#region constructors
		static TIWBaseWAPComponent()
		{
			// Forces the unit class's static constructor to run before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (IWBaseWAPComponent.Units.IWBaseWAPComponent).TypeHandle);
		}

		public TIWBaseWAPComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		#endregion

		#region Implementation of IIWBaseComponent
		/// <summary>
		/// Hides the base member with 'new' and returns the base result unchanged; the interface
		/// member below forwards here.
		/// </summary>
		protected internal new System.ComponentModel.Component InterfaceInstance()
		{
			System.ComponentModel.Component c = base.InterfaceInstance();
			return c;
		}

		System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance()
		{
			return this.InterfaceInstance();
		}

		#region implementation of ExtraTagParams
		public override Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				// Pass-through to the base list, kept as an override so the property stays
				// overridable in subclasses.
				StringList c = base.ExtraTagParams;
				return c;
			}

			set
			{
				base.ExtraTagParams = value;
			}
		}
		#endregion

		protected internal new bool SupportsSubmit()
		{
			bool c = base.SupportsSubmit();
			return c;
		}

		bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit()
		{
			return this.SupportsSubmit();
		}

		protected internal new bool SupportsInput()
		{
			bool c = base.SupportsInput();
			return c;
		}

		bool IWBaseInterfaces.IIWBaseComponent.SupportsInput()
		{
			return this.SupportsInput();
		}

		protected internal new void AddFreeNotifier(object AObject)
		{
			base.AddFreeNotifier(AObject);
		}

		void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			this.AddFreeNotifier(AObject);
		}

		protected internal new void RemoveFreeNotifier(object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		}

		void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		}

		protected internal override string ComponentName
		{
			get
			{
				string c = base.ComponentName;
				return c;
			}
		}
		#endregion

		/// <summary>
		/// Run-time type information implementation for class TIWBaseWAPComponent
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWBaseWAPComponent : IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent
		{
			public MetaTIWBaseWAPComponent()
			{
				// Ties this meta class to the runtime type and to the base component's meta
				// instance, forming a parent chain of meta classes.
				FInstanceTypeHandle = typeof (TIWBaseWAPComponent).TypeHandle;
				FClassParent = IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent.Instance;
			}

			public static MetaTIWBaseWAPComponent Instance;
			static MetaTIWBaseWAPComponent()
			{
				// Creates the shared Instance first, then forces the component's static
				// constructor, which in turn runs the unit's class constructor.
				Instance = new TIWBaseWAPComponent.MetaTIWBaseWAPComponent();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBaseWAPComponent).TypeHandle);
			}

			/// <summary>
			///  Creates an instance of TIWBaseWAPComponent.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object c = Activator.CreateInstance(typeof (TIWBaseWAPComponent), new object[] { AOwner });
				return c;
			}
		}
		/// <summary>
		/// Interface callers get the same name as the protected override.
		/// </summary>
		string IWBaseInterfaces.IIWBaseComponent.ComponentName { get { return this.ComponentName; } }
	}
}
