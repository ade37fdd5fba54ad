/*
 * Supplies two static helpers for laying out controls by their Align setting, after the static
 * constructor has forced the units it relies on to initialize in a fixed order. CustomAnchors
 * tells whether a control's anchor set differs from the default set implied by its alignment.
 * DoAlignSort compares two controls by position, so controls sharing an alignment can be ordered
 * starting from the edge they dock to. Neither helper keeps state; each works only from its
 * arguments.
 */
namespace IWNETBaseControl.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWApplication;
    using IWAppForm;
    using IWBaseComponent;
    using IWBaseControl;
    using IWBaseHTMLControl;
    using IWBaseHTMLInterfaces;
    using IWHTMLContainer;
    using IWHTMLControls;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWNetClasses;
    using IWNETBaseContainer;
    using IWNetComponent;
    using IWServer;
    using IWServerController;
    using IWVCLBaseControl;
    using TAlign = global::IWNETBaseControl.TAlign;
    using TAnchors = global::IWNETBaseControl.TAnchors;

    public sealed class IWNETBaseControl
    {
        /// <summary>
        /// Runs once before first use of the class; each listed unit's static constructor runs at
        /// most once, in this order, before Initialize.
        /// </summary>
        static IWNETBaseControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETBaseContainer.Units.IWNETBaseContainer).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Returns false only when AAnchors exactly equals the set matching AAlign, and true
        /// otherwise. An Align value not handled below keeps the starting true. Example: alTop with
        /// akLeft, akTop and akRight gives false, while alTop with just akLeft and akTop gives
        /// true.
        /// </summary>
        internal static bool CustomAnchors(TAnchors AAnchors, TAlign AAlign)
        {
            bool result = true;
            switch (AAlign)
            {
                case TAlign.alTop:
                    result = AAnchors != (TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight);
                    break;
                case TAlign.alBottom:
                    result = AAnchors != (TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom);
                    break;
                case TAlign.alLeft:
                    result = AAnchors != (TAnchors.akLeft | TAnchors.akTop | TAnchors.akBottom);
                    break;
                case TAlign.alRight:
                    result = AAnchors != (TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom);
                    break;
                case TAlign.alClient:
                    // A client-aligned control's default is all four anchors, so dropping any one
                    // of them makes the set count as custom.
                    result = AAnchors != (TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom);
                    break;
                case TAlign.alNone:
                    // The default for alNone is the top-left pair, so a freely placed control
                    // anchored only left and top counts as not custom.
                    result = AAnchors != (TAnchors.akLeft | TAnchors.akTop);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Both items must be TIWNETBaseControl; otherwise the as casts give null and reading
        /// First.Align throws. Only First's Align picks the rule, and any other alignment returns
        /// 0, treating the pair as equal.
        /// </summary>
        internal static int DoAlignSort(object Item1, object Item2)
        {
            int result = 0;
            TIWNETBaseControl First = Item1 as TIWNETBaseControl;
            TIWNETBaseControl Second = Item2 as TIWNETBaseControl;
            switch (First.Align)
            {
                // Top and left alignments sort ascending, bottom and right descending, so the
                // control nearest its docking edge comes first. Example: First.Top 10 and
                // Second.Top 30 give -20 for alTop, putting First first, and 20 for alBottom,
                // putting it second.
                case TAlign.alTop:
                    // checked turns an int overflow in the subtraction into an OverflowException
                    // instead of a wrapped result with the wrong sign.
                    result = checked(First.Top - Second.Top);
                    break;
                case TAlign.alBottom:
                    result = checked(Second.Top - First.Top);
                    break;
                case TAlign.alLeft:
                    result = checked(First.Left - Second.Left);
                    break;
                case TAlign.alRight:
                    result = checked(Second.Left - First.Left);
                    break;
            }

            return result;
        }
#pragma warning disable SA1642
        public static void Initialize()
        {
        }
#pragma warning restore SA1642
    }
}
