/*
 * Takes over the global data-module add and remove hooks for the lifetime of a manager instance.
 * The constructor saves whatever hooks are installed and replaces them with its own methods, and
 * Dispose writes the saved ones back. Modules in design state are passed on to the saved hooks,
 * while runtime modules go to the web application returned by the thread-variable getter. Dispose
 * restores the hooks without checking what is installed at that moment, so managers must be
 * disposed in reverse order of creation for the first hooks to end up back in place.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWFormListManager
{
    [TUnitNameAttribute("IWFormListManager")]
    public partial class TIWFormListManager : IDisposable
    {
        /// <summary>
        /// The hook that was installed before this manager. It is kept so design-time modules still
        /// reach it and so Dispose can put it back.
        /// </summary>
        protected internal TAddDataModuleProc FAddDataModule;
        protected internal TRemoveDataModuleProc FRemoveDataModule;
        /// <summary>
        /// Set by Dispose so the hooks are restored only once, even if Dispose is called again.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// A runtime module is added to the current web application only when the getter is
        /// assigned and returns an application; otherwise nothing records the module. A server
        /// controller gets InitControl after the add in both the design and the runtime case.
        /// </summary>
        protected internal void AddDataModule(TDataModule DataModule)
        {
            if ((TComponentHelper.get_ComponentState(DataModule) & TComponentState.csDesigning) != 0)
            {
                this.FAddDataModule(DataModule);
            }
            else
            {
                // The getter is checked for null before it is called, and it is called a second
                // time to use the result.
                if ((IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null) && (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar() != null))
                {
                    IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().AddDataModule(DataModule);
                }
            }
            if (DataModule is IWServerControllerBase.TIWServerControllerBase)
            {
                (DataModule as IWServerControllerBase.TIWServerControllerBase).InitControl();
            }
        }

        /// <summary>
        /// Mirrors AddDataModule, but a runtime module is removed only off the main thread; on the
        /// main thread it is passed nowhere.
        /// </summary>
        protected internal void RemoveDataModule(TDataModule DataModule)
        {
            if ((TComponentHelper.get_ComponentState(DataModule) & TComponentState.csDesigning) != 0)
            {
                this.FRemoveDataModule(DataModule);
            }
            else
            {
                if ((!InGlobal.Units.InGlobal.InMainThread() && (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null)) && (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar() != null))
                {
                    IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().RemoveDataModule(DataModule);
                }
            }
        }

        public TIWFormListManager()
        {
            // Wraps the hook installed now in this class's delegate type; a null hook stays null.
            Borland.Vcl.TAddDataModuleHook previousAdd = Borland.Vcl.Units.Classes.AddDataModule;
            TAddDataModuleProc addProc;
            if (previousAdd == null)
            {
                addProc = null;
            }
            else
            {
                addProc = new TAddDataModuleProc(previousAdd.Invoke);
            }
            this.FAddDataModule = addProc;
            Borland.Vcl.TRemoveDataModuleHook previousRemove = Borland.Vcl.Units.Classes.RemoveDataModule;
            TRemoveDataModuleProc removeProc;
            if (previousRemove == null)
            {
                removeProc = null;
            }
            else
            {
                removeProc = new TRemoveDataModuleProc(previousRemove.Invoke);
            }
            this.FRemoveDataModule = removeProc;
            // Installed only after both previous hooks are saved, so the saved values are never
            // this manager's own methods.
            Borland.Vcl.Units.Classes.AddDataModule = new Borland.Vcl.TAddDataModuleHook(this.AddDataModule);
            Borland.Vcl.Units.Classes.RemoveDataModule = new Borland.Vcl.TRemoveDataModuleHook(this.RemoveDataModule);
        }

        /// <summary>
        /// Turns the saved delegates back into hook types and installs them again, null included,
        /// replacing whatever is current.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                TAddDataModuleProc addProc = this.FAddDataModule;
                Borland.Vcl.TAddDataModuleHook addHandler;
                if (addProc == null)
                {
                    addHandler = null;
                }
                else
                {
                    addHandler = new Borland.Vcl.TAddDataModuleHook(addProc.Invoke);
                }
                Borland.Vcl.Units.Classes.AddDataModule = addHandler;
                TRemoveDataModuleProc removeProc = this.FRemoveDataModule;
                Borland.Vcl.TRemoveDataModuleHook removeHandler;
                if (removeProc == null)
                {
                    removeHandler = null;
                }
                else
                {
                    removeHandler = new Borland.Vcl.TRemoveDataModuleHook(removeProc.Invoke);
                }
                Borland.Vcl.Units.Classes.RemoveDataModule = removeHandler;
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// This method and the ones below forward to TObjectHelper and give the class the usual
        /// object helper members.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(TClassReference))]
        public TClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4)]
        public static string ClassName(TIWFormListManager.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(TIWFormListManager.TMetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(TClassReference))]
        public static TClassReference ClassParent(TIWFormListManager.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(TIWFormListManager.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
         
        [TMethodAttribute(4)]
        public static bool InheritsFrom(TIWFormListManager.TMetaClass Self, TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(TIWFormListManager.TMetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
         
        [TMethodAttribute(4)]
        public static string MethodName(TIWFormListManager.TMetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the unit's static initialisation to run before the class is used.
        /// </summary>
        static TIWFormListManager()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFormListManager.Units.IWFormListManager).TypeHandle);
        }
    }
}
