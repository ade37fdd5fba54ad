/*
 * Keeps the list of live web module components for a set of module factories and creates them on
 * demand: by class, by name, or all at once for factories set to always create. Creation runs
 * inside a nestable fixup block. The outermost StartFixup installs global hooks so component
 * references can be resolved against these modules. The matching outermost EndFixup creates
 * modules for names recorded as unresolved, runs the global reference fixup and restores the
 * hooks. AddModule expects to be called inside such a block, and AutoDestroyModules frees modules
 * whose factories use the destroy cache mode.
 */
using System;

namespace Borland.Vcl
{
	/// <remarks>
	/// Class declaration for TWebModuleList
	/// </remarks>
	public class TWebModuleList : TAbstractWebModuleList, IDisposable
	{
		/// <summary>
		/// Factory list supplied by the constructor; it is read here but not freed by Dispose,
		/// unlike FList and FUnresolvedNames.
		/// </summary>
		internal TWebModuleFactoryList FFactories = null;
		internal TComponentList FList = null;
		/// <summary>
		/// Nesting depth of fixup blocks; only the 0 to 1 and 1 to 0 transitions touch the global
		/// hooks, so a block opened at depth 1 (depth 2 inside it) leaves them installed until the
		/// outer block ends.
		/// </summary>
		internal int FFixupLevel = 0;
		/// <summary>
		/// Holds the unique-name check that was active before the outermost StartFixup, so EndFixup
		/// can put it back.
		/// </summary>
		internal TIsUniqueGlobalComponentName FSaveIsUniqueGlobalComponentName = null;
		/// <summary>
		/// Names of modules that were referenced but not found during a fixup block, kept without
		/// duplicates by RecordUnresolvedName.
		/// </summary>
		internal TStrings FUnresolvedNames = null;
		internal TModuleAddedProc FModuleAddedProc = null;
		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				FUnresolvedNames.Free();
				Disposed_ = true;
			}
		}

		protected internal bool Disposed_ = false;
		internal void EndFixup()
		{
			// The count is decremented first so the checks below see the depth after this block
			// closes.
			FFixupLevel -= 1;
			try
			{
				if (FFixupLevel == 0)
				{
					// Each name is taken from the front and removed before it is resolved, and
					// Count is re-read on every pass, so names recorded while a module is created
					// here are still handled before the loop ends.
					while (FUnresolvedNames.Count > 0)
					{
						System.String X = FUnresolvedNames.get_Strings(0);
						FUnresolvedNames.Delete(0);
						// The name is used only if a module already exists or a factory can create
						// one; otherwise it has already been removed and is dropped.
						if ((FindModuleName(X) != null) || (AddModuleName(X) != null))
						{
							// Asks each matching factory in destroy cache mode to prevent
							// destruction, then runs the global reference fixup again now that the
							// module exists.
							PromoteFactoryClass(X);
							Borland.Vcl.Units.Classes.GlobalFixupReferences();
						}
					}
				}
			}
			finally
			{
				// Runs even when resolution throws, so the hooks installed by the outermost
				// StartFixup are removed once the depth is back to 0.
				if (FFixupLevel == 0)
				{
					Borland.Vcl.Units.Classes.UnRegisterFindGlobalComponentProc(new TFindGlobalComponent(Borland.Vcl.Units.WebReq.FindWebModuleComponent));
					Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc = FSaveIsUniqueGlobalComponentName;
					Borland.Vcl.Units.WebReq.AvailableWebModules = null;
				}
			}
		}

		internal void StartFixup()
		{
			FFixupLevel += 1;
			// Only the outermost block publishes this list and swaps in the web-module lookups;
			// nested calls just raise the count.
			if (FFixupLevel == 1)
			{
				Borland.Vcl.Units.WebReq.AvailableWebModules = this;
				FSaveIsUniqueGlobalComponentName = Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc;
				Borland.Vcl.Units.Classes.RegisterFindGlobalComponentProc(new TFindGlobalComponent(Borland.Vcl.Units.WebReq.FindWebModuleComponent));
				Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc = new TIsUniqueGlobalComponentName(Borland.Vcl.Units.WebReq.IsUniqueGlobalWebComponentName);
			}
		}

		internal void RecordUnresolvedName([System.Runtime.InteropServices.In()] System.String AName)
		{
			// Duplicate names are ignored, so each name appears once in the list that EndFixup
			// drains.
			if (FUnresolvedNames.IndexOf(AName) < 0)
			{
				FUnresolvedNames.Add(AName);
			}
		}

		internal void PromoteFactoryClass([System.Runtime.InteropServices.In()] System.String AName)
		{
			int I = 0;
			TAbstractWebModuleFactory Factory = null;
			// Every factory whose module name matches, compared case-insensitively, is checked,
			// not just the first one.
			int LastIndex = FFactories.ItemCount - 1;
			for (I = 0; I <= LastIndex; I++)
			{
				Factory = FFactories[I];
				if ((Borland.Vcl.Units.SysUtils.CompareText(AName,Factory.ModuleName) == 0) && (Factory.CacheMode == TWebModuleCacheMode.caDestroy))
				{
					Factory.PreventDestruction();
				}
			}
		}

		/// <summary>
		/// These overrides back the base class indexer and counts, which the find methods below use
		/// to walk FList and FFactories.
		/// </summary>
		protected internal override System.ComponentModel.Component GetItem(int I)
		{
			System.ComponentModel.Component Result = null;
			Result = FList.get_Items(I);
			return Result;
		}
		protected internal override int GetItemCount()
		{
			int Result = 0;
			Result = FList.Count;
			return Result;
		}
		protected internal override TModuleAddedProc GetOnModuleAdded()
		{
			TModuleAddedProc Result = null;
			Result = FModuleAddedProc;
			return Result;
		}
		protected internal override int GetFactoryCount()
		{
			int Result = 0;
			Result = FFactories.ItemCount;
			return Result;
		}
		protected internal override TAbstractWebModuleFactory GetFactory(int I)
		{
			TAbstractWebModuleFactory Result = null;
			Result = FFactories[I];
			return Result;
		}
		protected internal override void SetOnModuleAdded(TModuleAddedProc AProc)
		{
			FModuleAddedProc = AProc;
		}
		protected internal TWebModuleFactoryList Factories
		{
			get
			{
				TWebModuleFactoryList Result = default(TWebModuleFactoryList);
				Result = FFactories;
				return Result;
			}
		}
		/// <summary>
		/// The factory list is kept by reference, while the string and component lists are created
		/// here and freed by Dispose.
		/// </summary>
		public TWebModuleList([System.Runtime.InteropServices.In()] TWebModuleFactoryList AFactories) : base()
		{
			FUnresolvedNames = new TStringList();
			FList = new TComponentList();
			FFactories = AFactories;
		}
		/// <summary>
		/// Compares the exact class, so a module of a descendant class does not match; returns the
		/// first hit, or null when there is none or the list is empty.
		/// </summary>
		public override System.ComponentModel.Component FindModuleClass(Borland.Delphi.TClass AClass)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			int I = 0;
			int LastIndex = ItemCount - 1;
			for (I = 0; I <= LastIndex; I++)
			{
				Result = this[I];
				if (object.Equals(Borland.Delphi.TObjectHelper.ClassType(Result),AClass))
				{
					return Result;
				}
			}
			Result = null;
			return Result;
		}

		/// <summary>
		/// Matches on the component Name case-insensitively, so "MainModule" finds a module named
		/// "mainmodule".
		/// </summary>
		public override System.ComponentModel.Component FindModuleName([System.Runtime.InteropServices.In()] System.String AName)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			int I = 0;
			int LastIndex = ItemCount - 1;
			for (I = 0; I <= LastIndex; I++)
			{
				Result = this[I];
				if (Borland.Vcl.Units.SysUtils.CompareText(TComponentHelper.get_Name(Result),AName) == 0)
				{
					return Result;
				}
			}
			Result = null;
			return Result;
		}

		/// <summary>
		/// Debug.Assert only reports in debug builds; in other builds an existing module of the
		/// class does not stop another from being created.
		/// </summary>
		public override System.ComponentModel.Component AddModuleClass(Borland.Delphi.TClass AClass)
		{
			TAbstractWebModuleFactory F = null;
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			int I = 0;
			if (FindModuleClass(AClass) != null)
			{
				System.Diagnostics.Debug.Assert(false,"Assertion failure","W:\\Build\\LibD2007\\WebBroker\\Borland.Vcl.WebReq.pas, line 481");
			}
			Result = null;
			int LastIndex = Factories.ItemCount - 1;
			// The loop runs over all factories, so if two factories share the class, each creates
			// and adds a module and the last one is returned; null means no factory matched.
			for (I = 0; I <= LastIndex; I++)
			{
				F = Factories[I];
				if (object.Equals(AClass,F.ComponentClass))
				{
					StartFixup();
					try
					{
						Result = F.GetModule();
						AddModule(Result);
					}
					finally
					{
						EndFixup();
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Creates the module from the first factory whose module name matches AName
		/// case-insensitively, inside its own fixup block, and returns it, or null if no factory
		/// matches.
		/// </summary>
		public override System.ComponentModel.Component AddModuleName([System.Runtime.InteropServices.In()] System.String AName)
		{
			TAbstractWebModuleFactory F = null;
			int LastIndex;
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			int I = 0;
			if (FindModuleName(AName) != null)
			{
				System.Diagnostics.Debug.Assert(false,"Assertion failure","W:\\Build\\LibD2007\\WebBroker\\Borland.Vcl.WebReq.pas, line 504");
			}
			Result = null;
			LastIndex = Factories.ItemCount - 1;
			for (I = 0; I <= LastIndex; I++)
			{
				F = Factories[I];
				if (Borland.Vcl.Units.SysUtils.CompareText(AName,F.ModuleName) == 0)
				{
					StartFixup();
					try
					{
						Result = F.GetModule();
						// AddModule is called while the block is still open, which its depth check
						// expects.
						AddModule(Result);
					}
					finally
					{
						EndFixup();
					}
					break;
				}
			}
			return Result;
		}

		/// <summary>
		/// Expects an open fixup block (depth at least 1); appends the component, then notifies the
		/// callback set through SetOnModuleAdded, if there is one.
		/// </summary>
		public void AddModule(System.ComponentModel.Component AComponent)
		{
			if (FFixupLevel < 1)
			{
				System.Diagnostics.Debug.Assert(false,"Module created outside of fixup block","W:\\Build\\LibD2007\\WebBroker\\Borland.Vcl.WebReq.pas, line 551");
			}
			FList.Add(AComponent);
			if (FModuleAddedProc != null)
			{
				FModuleAddedProc(AComponent);
			}
		}

		/// <summary>
		/// One block spans all creations, so references between the auto-created modules are
		/// resolved together when it closes.
		/// </summary>
		public void AutoCreateModules()
		{
			StartFixup();
			try
			{
				int I = 0;
				TAbstractWebModuleFactory Factory = null;
				int LastIndex = Factories.ItemCount - 1;
				for (I = 0; I <= LastIndex; I++)
				{
					Factory = Factories[I];
					if (Factory.CreateMode == TWebModuleCreateMode.crAlways)
					{
						// Skips factories whose class already has a module, so a second call adds
						// nothing.
						if (FindModuleClass(Factory.ComponentClass) == null)
						{
							AddModule(Factory.GetModule());
						}
					}
				}
			}
			finally
			{
				EndFixup();
			}
		}

		/// <summary>
		/// Frees the module of each factory in destroy cache mode, while modules of other factories
		/// stay alive; no fixup block is opened here.
		/// </summary>
		public void AutoDestroyModules()
		{
			int I = 0;
			TAbstractWebModuleFactory Factory = null;
			System.ComponentModel.Component C = default(System.ComponentModel.Component);
			int LastIndex = Factories.ItemCount - 1;
			for (I = 0; I <= LastIndex; I++)
			{
				Factory = Factories[I];
				if (Factory.CacheMode == TWebModuleCacheMode.caDestroy)
				{
					C = FindModuleClass(Factory.ComponentClass);
					if (C != null)
					{
						Borland.Delphi.TObjectHelper.Free(C);
					}
				}
			}
		}
	}
	
	
    /// <summary>
    /// Factory for a single component class: it creates on startup, caches its module and reports
    /// itself as an application module. Its empty PreventDestruction is not reached through
    /// PromoteFactoryClass, because its cache mode is not caDestroy.
    /// </summary>
    internal class TDefaultWebModuleFactory : TAbstractWebModuleFactory
	{
		internal Borland.Delphi.TClass FComponentClass;
        protected internal override string GetModuleName()
		{
			string Result = null;
			// Drops the first character of the class name, so a class named TMainModule yields
			// "MainModule", the name that FindModuleName and AddModuleName compare against.
			Result = Borland.Delphi.TObjectHelper.ClassName(FComponentClass).Substring(1);
			return Result;
		}
        protected internal override bool GetIsAppModule()
		{
			bool Result = false;
			Result = true;
			return Result;
		}
        protected internal override TWebModuleCreateMode GetCreateMode()
		{
			TWebModuleCreateMode Result = default(TWebModuleCreateMode);
			Result = TWebModuleCreateMode.crAlways;
			return Result;
		}
        protected internal override TWebModuleCacheMode GetCacheMode()
		{
			TWebModuleCacheMode Result = default(TWebModuleCacheMode);
			Result = TWebModuleCacheMode.caCache;
			return Result;
		}
        protected internal override Borland.Delphi.TClassReference GetComponentClass()
		{
			Borland.Delphi.TClassReference Result = null;
			Result = (Borland.Delphi.TClassReference)FComponentClass;
			return Result;
		}
        public TDefaultWebModuleFactory(Borland.Delphi.TClass AComponentClass) : base()
		{
			FComponentClass = AComponentClass;
		}
        public override System.ComponentModel.Component GetModule()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			// Each call creates a new instance with no owner; AddModule is what keeps track of it
			// here.
			Result = TComponentHelper.Create(FComponentClass,((System.ComponentModel.Component) null));
			return Result;
		}
        public override void PreventDestruction()
		{
		}
	}
}
