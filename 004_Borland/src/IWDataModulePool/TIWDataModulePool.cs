/*
 * Keeps a reusable set of TDataModule instances behind a VCL-style component that wraps a
 * TObjectPool. The constructor wires the pool's create and destroy callbacks to _OnCreateObject
 * and _OnDestroyObject. Those callbacks hand the work to the OnCreateDataModule and
 * OnFreeDataModule handlers, so the pool never builds a data module itself. Callers must set
 * Active to true before using Lock and Unlock, and at run time PoolCount can change only while the
 * pool is stopped. When Active is set during streaming, the start waits until Loaded runs, and
 * most of the other members forward directly to TComponentHelper, TPersistentHelper or
 * TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;



namespace IWDataModulePool
{
	/**
	 * <remarks>
	 * <para><b>This unit knows nothing about IntraWeb. Therefore, I can't see writing nice-to-have methods like:</b></para>
	 * <para>IIWDataModulePool.LockSessionDataModule(AComponent: TIWBaseComponent): TSessionDataModule;</para>
	 * <para>Where ATIWBaseComponent is a component from the IntraWeb VCL Component Library, such as TIWForm.</para>
	 * </remarks>
	 */
	///<summary>
	/// This unit knows nothing about IntraWeb. Therefore, I can't see writing nice-to-have methods like:
	///IIWDataModulePool.LockSessionDataModule(AComponent: TIWBaseComponent): TSessionDataModule;
	///Where ATIWBaseComponent is a component from the IntraWeb VCL Component Library, such as TIWForm.
	///</summary>
	[TUnitName("IWDataModulePool")]
	public class TIWDataModulePool : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IComponent, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Bit masks tested against TComponentHelper.get_ComponentState. csLoading controls
		/// deferred activation in SetActive, and csDesigning lets ErrorIfActive pass at design
		/// time.
		/// </summary>
		private const int csLoading = 1;
		private const int csDesigning = 16;

		/// <summary>
		/// Set when Active becomes true while the component is still loading. Loaded consumes it by
		/// starting the pool and clearing it.
		/// </summary>
		private bool FActivatePending;
		/// <summary>
		/// Created in the constructor and freed in Dispose. Its Active flag is the only stored
		/// activation state, so GetActive and ErrorIfActive read it directly.
		/// </summary>
		private TObjectPool FPool;
		/// <summary>
		/// Guards Dispose so that a second call does nothing.
		/// </summary>
		private bool Disposed_;

		/// <summary>
		/// Backing field that _OnCreateObject reads directly. The event accessors and the
		/// synchronized get_/set_ methods are the other ways to reach it.
		/// </summary>
		internal TIWDataModuleEvent FOnCreateDataModule;
		/**
		 * <summary>
		 *   is the event executes when the pool wants to create a new TDataModule, if it can't reuse one from the pool
		 * </summary>
		 */
		/// <summary>
		///  is the event executes when the pool wants to create a new TDataModule, if it can't reuse one from the pool
		/// </summary>
		public event TIWDataModuleEvent OnCreateDataModule
		{
			// Adding a handler replaces any handler already stored, so at most one delegate is
			// held. The accessor locks the instance through Synchronized, as
			// get_OnCreateDataModule and set_OnCreateDataModule also do.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnCreateDataModule(value);
			}
			// Removal clears the field only when the given delegate is the exact object already
			// stored. Any other value leaves the handler in place.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnCreateDataModule() == (object)value)
					set_OnCreateDataModule(null);
			}
		}

		/// <summary>
		/// Backing field that _OnDestroyObject reads directly. Like FOnCreateDataModule, it holds
		/// one delegate, not a chain.
		/// </summary>
		internal TIWDataModuleEvent FOnFreeDataModule;
		/**
		 * <summary>
		 *   is the event executes when the pool wants to free its instance of a TDataModule
		 * </summary>
		 */
		/// <summary>
		///  is the event executes when the pool wants to free its instance of a TDataModule
		/// </summary>
		public event TIWDataModuleEvent OnFreeDataModule
		{
			// Same single-handler rule as OnCreateDataModule: adding overwrites, and removal
			// clears only on an identical delegate reference.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnFreeDataModule(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnFreeDataModule() == (object)value)
					set_OnFreeDataModule(null);
			}
		}

		/// <summary>
		/// Does nothing when Value already equals the pool's state. While the component is loading
		/// it only records FActivatePending, and Loaded starts the pool later. Otherwise it starts
		/// or stops the pool at once.
		/// </summary>
		internal void SetActive([In] bool Value)
		{
			if (Value != FPool.Active)
			{
				if (((int)TComponentHelper.get_ComponentState(this) & csLoading) != 0)
				{
					FActivatePending = true;
				}
				else if (Value)
				{
					// Start is called with true both here and in Loaded.
					FPool.Start(true);
				}
				else
				{
					FPool.Stop();
				}
			}
		}

		/// <summary>
		/// The check runs before the write, so a running pool cannot be resized outside the
		/// designer. FPool receives the new size only if ErrorIfActive returns without throwing.
		/// </summary>
		internal void SetPoolCount([In] int Value)
		{
			ErrorIfActive();
			FPool.PoolSize = Value;
		}

		/// <summary>
		/// Returns a fixed string. SetVersion discards its argument, so Version always reads
		/// "2.0.0".
		/// </summary>
		internal string GetVersion()
		{
			string c = "2.0.0";
			return c;
		}

		internal void SetVersion([In] string Value)
		{
		}

		internal int GetPoolCount()
		{
			int c = FPool.PoolSize;
			return c;
		}
        
		/// <summary>
		/// Reads and writes go through GetPoolCount and SetPoolCount, so a new instance reports the
		/// size of 20 set in the constructor.
		/// </summary>
		[Browsable(true)]
		public int PoolCount
		{
			get
			{
				int c = GetPoolCount();
				return c;
			}
			[param: In]
			set
			{
				SetPoolCount(value);
			}
		}

		internal bool GetActive()
		{
			bool c = FPool.Active;
			return c;
		}
        
		/// <summary>
		/// The setter forwards to SetActive. Assignments made during loading are therefore
		/// deferred, and assigning the current state is ignored.
		/// </summary>
		[Browsable(true)]
		public bool Active
		{
			get
			{
				bool c = GetActive();
				return c;
			}
			[param: In]
			set
			{
				SetActive(value);
			}
		}

		[Browsable(true)]
		public string Version
		{
			get
			{
				string c = GetVersion();
				return c;
			}
			[param: In]
			set
			{
				SetVersion(value);
			}
		}

		/// <summary>
		/// Forces the static constructor of IWDataModulePool.Units.IWDataModulePool to run before
		/// this type is first used.
		/// </summary>
		static TIWDataModulePool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDataModulePool.Units.IWDataModulePool).TypeHandle);
		}

		/**
		 * <summary>
		 *   creates a TIWDataModulePool instance over the specified component
		 * </summary>
		 */
		/// <summary>
		///  creates a TIWDataModulePool instance over the specified component
		/// </summary>
		public TIWDataModulePool(System.ComponentModel.Component AOwner)
		{
			// Base component setup through TComponentHelper comes first. Then the pool is built
			// with a size of 20 and its two callbacks are bound to this instance. Callbacks fired
			// after this point reach OnCreateDataModule and OnFreeDataModule only if those
			// handlers have been assigned.
			TComponentHelper.Create(this, AOwner);
			FActivatePending = false;
			FPool = new TObjectPool();
			FPool.PoolSize = 20;
			FPool.set_OnCreateObject(new TObjectEvent(_OnCreateObject));
			FPool.set_OnDestroyObject(new TObjectEvent(_OnDestroyObject));
		}

		/**
		 * <summary>
		 *   destroys a TIWDataModulePool instance and all its internal variables. All TDataModules created by the pool and still beepssing are destroyed also
		 * </summary>
		 */
		/// <summary>
		///  destroys a TIWDataModulePool instance and all its internal variables. All TDataModules created by the pool and still beepssing are destroyed also
		/// </summary>
		public new virtual void Dispose()
		{
			// Order matters here. The pool is stopped through Active before FPool.Free runs, then
			// the base component is disposed, and only then is Disposed_ set.
			if (!Disposed_)
			{
				if (Active)
				{
					Active = false;
				}
				FPool.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}


		/// <summary>
		/// Never throws at design time, so the designer can edit properties whatever the value of
		/// Active. At run time it throws EComponentError while the pool is running.
		/// </summary>
		protected internal void ErrorIfActive()
		{
			if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
			{
				if (FPool.Active)
				{
					throw new Borland.Vcl.EComponentError("You cannot perform this operation on an active TArcDMServerPool");
				}
			}
		}

		/// <summary>
		/// Lock and Unlock call this first, so both throw EComponentError while the pool is
		/// stopped.
		/// </summary>
		protected internal void ErrorIfNotActive()
		{
			if (!FPool.Active)
			{
				throw new Borland.Vcl.EComponentError("You cannot perform this operation on an inactive TArcDMServerPool");
			}
		}

		/// <summary>
		/// Pool callback for a new object. dm starts as null, and the OnCreateDataModule handler
		/// may fill it through its ref parameter. With no handler assigned, the pool receives null.
		/// </summary>
		protected internal void _OnCreateObject(object Sender, ref object AObject)
		{
			TDataModule dm = null;
			if (FOnCreateDataModule != null)
			{
				FOnCreateDataModule(ref dm);
			}
			AObject = dm;
		}

		/// <summary>
		/// Pool callback for discarding an object. The as cast turns anything that is not a
		/// TDataModule into null before the handler sees it. AObject is set to null afterwards
		/// whether or not a handler ran.
		/// </summary>
		protected internal void _OnDestroyObject(object Sender, ref object AObject)
		{
			TDataModule dm = AObject as TDataModule;
			if (FOnFreeDataModule != null)
			{
				FOnFreeDataModule(ref dm);
			}
			AObject = null;
		}

		/**
		 * <summary>
		 *   attempts to acquire an instance of TDataModule. If there is no instance in the pool then a new one is created by calling OnCreateDataModule
		 * </summary>
		 */
		/// <summary>
		///  attempts to acquire an instance of TDataModule. If there is no instance in the pool then a new one is created by calling OnCreateDataModule
		/// </summary>
		public TDataModule Lock()
		{
			// Throws while inactive. The result of Acquire is cast with as, so an object that is
			// not a TDataModule comes back as null.
			ErrorIfNotActive();
			TDataModule c = FPool.Acquire() as TDataModule;
			return c;
		}

		/**
		 * <summary>
		 *   releases a TDataModule back into the pool
		 * </summary>
		 */
		/// <summary>
		///  releases a TDataModule back into the pool
		/// </summary>
		public void Unlock(ref TDataModule ADataModule)
		{
			// Throws while inactive, then returns the module to the pool. It also clears the
			// caller's variable through the ref parameter, so that reference is not reused after
			// release.
			ErrorIfNotActive();
			FPool.Release(ADataModule);
			ADataModule = null;
		}

		/**
		 * <summary>
		 *   returns the number of TDataModules being used by threads
		 * </summary>
		 */
		/// <summary>
		///  returns the number of TDataModules being used by threads
		/// </summary>
		public int CurrentThreadsInUse()
		{
			// Reads the pool's UsageCount without checking Active, so it can be called while the
			// pool is stopped.
			int c = FPool.UsageCount;
			return c;
		}

		/// <summary>
		/// These four accessors lock the instance through MethodImplOptions.Synchronized, the same
		/// lock the event add and remove accessors take.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWDataModuleEvent get_OnCreateDataModule()
		{
			TIWDataModuleEvent c = FOnCreateDataModule;
			return c;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCreateDataModule(TIWDataModuleEvent Value)
		{
			FOnCreateDataModule = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWDataModuleEvent get_OnFreeDataModule()
		{
			TIWDataModuleEvent c = FOnFreeDataModule;
			return c;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnFreeDataModule(TIWDataModuleEvent Value)
		{
			FOnFreeDataModule = Value;
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWDataModulePool : Borland.Delphi.TClass
		{
			public static MetaTIWDataModulePool ClassRef;

			public MetaTIWDataModulePool()
			{
				FInstanceTypeHandle = typeof(TIWDataModulePool).TypeHandle;
			}

			/// <summary>
			/// Creates the ClassRef singleton, then makes sure the outer class's static constructor
			/// has run.
			/// </summary>
			static MetaTIWDataModulePool()
			{
				ClassRef = new TIWDataModulePool.MetaTIWDataModulePool();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDataModulePool).TypeHandle);
			}

			/// <summary>
			/// Builds the pool through the public constructor, so it gets the same defaults.
			/// </summary>
			public virtual object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object c = new TIWDataModulePool(AOwner);
				return c;
			}

			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		} // MetaTIWDataModulePool

		/// <summary>
		/// Runs the helper's loading step first, then starts the pool if Active was set to true
		/// during streaming. The flag is cleared so that a later call to Loaded does not start the
		/// pool again.
		/// </summary>
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
			if (FActivatePending)
			{
				FPool.Start(true);
				FActivatePending = false;
			}
		}

		/// <summary>
		/// Explicit interface members like this forward to the protected virtual method, so a
		/// subclass override is also reached through the interface.
		/// </summary>
		void Borland.Vcl.IComponent.Loaded()
		{
			this.Loaded();
		}

		/// <summary>
		/// Static helper that forwards to TComponentHelper for any component, not only this one.
		/// </summary>
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		[return: Borland.Delphi.TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static class methods take the metaclass as Self and forward to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTIWDataModulePool Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTIWDataModulePool Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTIWDataModulePool Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(MetaTIWDataModulePool Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTIWDataModulePool Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTIWDataModulePool Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTIWDataModulePool Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// From here on, members delegate to TComponentHelper, TPersistentHelper or TObjectHelper
		/// and add no logic of their own.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void Borland.Vcl.IComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		System.ComponentModel.Component Borland.Vcl.IComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		System.ComponentModel.Component Borland.Vcl.IComponent.GetChildParent()
		{
			return this.GetChildParent();
		}

		[return: Borland.Vcl.TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		/// <summary>
		/// Name goes through GetName and the virtual SetName, so a subclass that overrides SetName
		/// changes what this setter does.
		/// </summary>
		public string Name
		{
			[return: Borland.Vcl.TComponentName]
			get
			{
				string c = GetName();
				return c;
			}
			[param: Borland.Vcl.TComponentName]
			[param: In]
			set
			{
				SetName(value);
			}
		}

		protected internal virtual void SetName([In] [Borland.Vcl.TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		void Borland.Vcl.IComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}

		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		void Borland.Vcl.IComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void Borland.Vcl.IComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void Borland.Vcl.IComponent.ReadState(Borland.Vcl.TReader Reader)
		{
			this.ReadState(Reader);
		}

		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		/// <summary>
		/// SetChildren defaults to true when it is omitted.
		/// </summary>
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void Borland.Vcl.IComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}

		protected internal Borland.Vcl.TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

		[return: Borland.Vcl.Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		/// <summary>
		/// Tag holds any object value and stores it through TComponentHelper.
		/// </summary>
		[Borland.Vcl.Variant]
		[Browsable(true)]
		public object Tag
		{
			[return: Borland.Vcl.Variant]
			get
			{
				object c = GetTag();
				return c;
			}
			[param: Borland.Vcl.Variant]
			set
			{
				SetTag(value);
			}
		}

		protected internal void SetTag([Borland.Vcl.Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In] [Borland.Vcl.TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void Borland.Vcl.IComponent.Updating()
		{
			this.Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void Borland.Vcl.IComponent.Updated()
		{
			this.Updated();
		}

		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void Borland.Vcl.IComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void Borland.Vcl.IComponent.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void Borland.Vcl.IComponent.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void Borland.Vcl.IComponent.WriteState(Borland.Vcl.TWriter Writer)
		{
			this.WriteState(Writer);
		}

		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}

		public System.ComponentModel.Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		public Borland.Vcl.TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}

		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}

		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}

		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf([In] [Borland.Delphi.IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface([In] [Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Forwards to TObjectHelper.Free rather than calling Dispose directly.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Message is passed by reference, so the helper can replace it.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
