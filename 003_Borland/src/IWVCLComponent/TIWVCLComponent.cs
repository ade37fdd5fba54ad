// TIWVCLComponent of the IWVCLComponent unit: the non-visual component base of the layout managers
// (TIWBaseLayoutComponent) and the session object (TIWApplication). Named by its callers and held by no
// file of the parts; written from them and from its sibling TIWVCLDataModule of the same unit.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWVCLComponent
{
	[TUnitName("IWVCLComponent")]
	public partial class TIWVCLComponent : Component, IDisposable, IComponentVirtuals
	{
		protected internal bool Disposed_;

		#region Unit forwards
		protected internal bool GetDesignMode()
		{
			// Tests only the csDesigning bit of the component state, as TIWVCLDataModule does.
			return (TComponentState.csDesigning & TComponentHelper.get_ComponentState(this)) != 0;
		}
		#endregion

		[Browsable(false)]
		public bool IsDesignMode
		{
			get
			{
				return GetDesignMode();
			}
		}

		/// <summary>
		/// Sets the defaults of a new component; called from the constructor, before any property is
		/// streamed in.
		/// </summary>
		protected internal virtual void InitControl()
		{
		}

		/// <summary>
		/// Design-time setup; called from the constructor only when the component is in a designer.
		/// </summary>
		protected internal virtual void InitDesignTime()
		{
		}

		/// <summary>
		/// The owner link is made first, so InitControl and InitDesignTime see the owner and the
		/// design state it passes on.
		/// </summary>
		public TIWVCLComponent(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			InitControl();
			if (IsDesignMode)
			{
				InitDesignTime();
			}
		}

		/// <summary>
		/// The destructor. Guarded by Disposed_ so a second call does nothing; the owned components
		/// and the free notifications are handled when the component is disposed.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				TComponentHelper.Destroying(this);
				base.Dispose();
				Disposed_ = true;
			}
		}

		public void Free()
		{
			Dispose();
		}

		#region Component
		[Browsable(false)]
		public string Name
		{
			get { return TComponentHelper.get_Name(this); }
			set { TComponentHelper.set_Name(this, value); }
		}

		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		public Component Owner
		{
			get { return TComponentHelper.get_Owner(this); }
		}

		public TComponentState ComponentState
		{
			get { return TComponentHelper.get_ComponentState(this); }
		}

		protected internal virtual void SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) { TComponentHelper.GetChildren(this, Proc, Root); }
		protected internal virtual Component GetChildOwner() { return TComponentHelper.GetChildOwner(this); }
		protected internal virtual Component GetChildParent() { return TComponentHelper.GetChildParent(this); }
		protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }
		protected internal virtual void Notification(Component AComponent, TOperation AOperation) { TComponentHelper.Notification(this, AComponent, AOperation); }

		void IComponentVirtuals.SetName(string NewName) { SetName(NewName); }
		void IComponentVirtuals.GetChildren(TGetChildProc Proc, Component Root) { GetChildren(Proc, Root); }
		Component IComponentVirtuals.GetChildOwner() { return GetChildOwner(); }
		Component IComponentVirtuals.GetChildParent() { return GetChildParent(); }
		void IComponentVirtuals.Loaded() { Loaded(); }
		void IComponentVirtuals.Notification(Component AComponent, TOperation Operation) { Notification(AComponent, Operation); }
		void IComponentVirtuals.PaletteCreated() { TComponentHelper.PaletteCreated(this); }
		void IComponentVirtuals.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
		void IComponentVirtuals.SetChildOrder(Component Child, int Order) { TComponentHelper.SetChildOrder(this, Child, Order); }
		void IComponentVirtuals.Updating() { TComponentHelper.Updating(this); }
		void IComponentVirtuals.Updated() { TComponentHelper.Updated(this); }
		void IComponentVirtuals.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
		void IComponentVirtuals.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
		void IComponentVirtuals.ValidateInsert(Component AComponent) { TComponentHelper.ValidateInsert(this, AComponent); }
		void IComponentVirtuals.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
		#endregion

		#region Type initializer
		static TIWVCLComponent()
		{
			// Forces the unit's type initializer to run before this class is first used.
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		}
		#endregion

		/// <summary>
		/// Class reference of TIWVCLComponent: MetaTIWVCLComponent.Instance holds the one instance. Create makes a component
		/// of the class the reference stands for.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaTIWVCLComponent : Borland.Delphi.TClassReference
		{
			public static MetaTIWVCLComponent Instance;

			public MetaTIWVCLComponent()
			{
				FInstanceTypeHandle = typeof(TIWVCLComponent).TypeHandle;
			}

			static MetaTIWVCLComponent()
			{
				Instance = new TIWVCLComponent.MetaTIWVCLComponent();
				RuntimeHelpers.RunClassConstructor(typeof(TIWVCLComponent).TypeHandle);
			}

			public virtual object Create(Component AOwner)
			{
				return Activator.CreateInstance(InstanceType, new object[] { AOwner });
			}
		}
	}
}
