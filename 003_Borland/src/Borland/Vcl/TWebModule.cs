/*
 * Makes a dispatcher that also runs its `OnCreate` handler during construction, catching any
 * failure from that handler. It publishes the action collection and the three event hooks by
 * passing each member through to `TCustomWebDispatcher`, so the base single-handler rules apply.
 * The `CreateNew`-style constructor only passes its arguments to the base, so it never raises
 * `OnCreate`.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using TComponent = System.ComponentModel.Component;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.HTTPApp")]
    public partial class TWebModule : TCustomWebDispatcher
    {

        /// <summary>
        /// `OnCreate` runs only after the base constructor's owner checks and scan, and only when
        /// the runtime class differs from `TCustomWebDispatcher`'s class reference and the
        /// component is not in design state.
        /// </summary>
        public TWebModule(TComponent AOwner) : base(AOwner)
        {
            if (!object.Equals(Borland.Delphi.TObjectHelper.ClassType(this), TCustomWebDispatcher.__ClassType.Instance) && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            {
                try
                {
                    if (OnCreate != null)
                    {
                        OnCreate(this);
                    }
                }
                catch (Exception LExceptionObject)
                {
                    // The caught object is unwrapped from `RuntimeWrappedException` (a thrown
                    // non-`Exception` value), so the global `ExceptionObject` holds what was
                    // actually thrown.
                    object LExceptionObject_ = LExceptionObject is RuntimeWrappedException ? ((RuntimeWrappedException) LExceptionObject).WrappedException : LExceptionObject;
                    Borland.Delphi.Units.System.ExceptionObject = LExceptionObject_;
                    // When an application-wide handler is assigned, it is called and the exception
                    // stops here, so construction still finishes. Without one, `ExceptionObject`
                    // is cleared and the exception is rethrown, so construction fails.
                    if (Borland.Vcl.Units.Classes.ApplicationHandleException != null)
                    {
                        Borland.Vcl.Units.Classes.ApplicationHandleException(null);
                    }
                    else
                    {
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        throw;
                    }
                    // Reached only after the application handler returns, and clears the global
                    // exception so later code does not see a stale value.
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
        }
        /// <summary>
        /// Hides the base property only to make it browsable; reads and writes still go to the base
        /// collection.
        /// </summary>
        [Browsable(true)]
        new public TWebActionItems Actions
        {
            get
            {
                return base.Actions;
            }
            set
            {
                base.Actions = value;
            }
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        new public THTTPMethodEvent get_BeforeDispatch()
        {
            return base.get_BeforeDispatch();
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        new public void set_BeforeDispatch(THTTPMethodEvent Value)
        {
            base.set_BeforeDispatch(Value);
        }
        /// <summary>
        /// Pass-through event: `+=` replaces the single stored hook, and `-=` clears it only when
        /// given the same delegate.
        /// </summary>
        new public event THTTPMethodEvent BeforeDispatch
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeDispatch += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeDispatch -= value;
            }
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        new public THTTPMethodEvent get_AfterDispatch()
        {
            return base.get_AfterDispatch();
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        new public void set_AfterDispatch(THTTPMethodEvent Value)
        {
            base.set_AfterDispatch(Value);
        }
        new public event THTTPMethodEvent AfterDispatch
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                base.AfterDispatch += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterDispatch -= value;
            }
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        new public TWebExceptionEvent get_OnException()
        {
            return base.get_OnException();
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        new public void set_OnException(TWebExceptionEvent Value)
        {
            base.set_OnException(Value);
        }
        /// <summary>
        /// The stored handler decides whether `HandleException` sends the preset 500 response or
        /// falls back to the built-in error text.
        /// </summary>
        new public event TWebExceptionEvent OnException
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                base.OnException += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnException -= value;
            }
        }
        /// <summary>
        /// Forces the `HTTPApp` unit's class constructor to run before this type is used.
        /// </summary>
        static TWebModule()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        /// <summary>
        /// Neither runs `OnCreate` nor performs the owner checks, because the matching base
        /// constructor skips them.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TWebModule(TComponent AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TDataModule.TCreateNewMarker))] TDataModule.TCreateNewMarker Irrelevant) : base(AOwner, Dummy, Irrelevant)
        {
        }
    }
}
