/*
 * Publishes the dispatcher's action collection and its three event hooks with public,
 * designer-visible members. Each member passes straight through to `TCustomWebDispatcher`, so the
 * single-handler rules of the base events still apply. Adding a second handler through `+=`
 * therefore replaces the first instead of chaining them. Construction behaves exactly as in the
 * base class, including the one-dispatcher-per-owner check.
 */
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
    public partial class TWebDispatcher : TCustomWebDispatcher
    {
        /// <summary>
        /// Hides the base property only to mark it browsable; reads and writes still go through the
        /// base, which copies the items on set.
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
        /// `+=` and `-=` here reach the base accessors, so adding replaces the stored handler, and
        /// removing clears it only when the same delegate is passed.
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
        /// <summary>
        /// Uses the same pass-through accessors and replacement rules as `BeforeDispatch`.
        /// </summary>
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
        /// The handler stored here is the one `HandleException` calls with `Handled` preset to
        /// true.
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
        static TWebDispatcher()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        /// <summary>
        /// Inherits the owner checks, so an owner that is a dispatcher, or already holds one, makes
        /// this throw `EWebBrokerException`.
        /// </summary>
        public TWebDispatcher(TComponent AOwner) : base(AOwner)
        {
        }
        /// <summary>
        /// Goes to the base constructor that skips the owner checks and the scan of existing
        /// components.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TWebDispatcher(TComponent AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TDataModule.TCreateNewMarker))] TDataModule.TCreateNewMarker Irrelevant) : base(AOwner, Dummy, Irrelevant)
        {
        }
    }
}
