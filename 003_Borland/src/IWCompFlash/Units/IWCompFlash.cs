/*
 * Initializes the Flash unit's dependencies in a fixed order and supplies four internal lookups
 * that turn Flash option enum values into fixed English words. Each lookup starts from null and
 * assigns a word only for the enum members its switch lists, so any other value comes back as
 * null. The words are the member names without their two-letter prefix, such as fqAutoHigh giving
 * AutoHigh. Only code in the same assembly can call the lookups, and they share no state.
 */
namespace IWCompFlash.Units {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Units;
    using IWControl.Units;
    using IWFileReference.Units;
    using IWTypes.Units;
    using IWHTMLTag.Units;
    using IWColor.Units;
    using IWCompObject.Units;
    using IWGlobal.Units;
    using IWRenderContext.Units;
    using SWSystem.Units;
    using IWServerControllerBase.Units;
    
    
    public sealed class IWCompFlash {
        
        /// <summary>
        /// Runs once on first use of the type, so every listed unit is initialized before any of
        /// the text lookups is first called.
        /// </summary>
        static IWCompFlash() {
            // Forcing this type again during its own static constructor returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompFlash).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem).TypeHandle);
            // The last dependency before Initialize; listing order is the initialization order.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase).TypeHandle);
            Initialize();
        }
        
        /// <summary>
        /// Maps each of the six quality levels to its word, for example fqMedium gives Medium.
        /// </summary>
        internal static string QualityText([In()] TIWFlashQuality AQuality) {
            // Stays null for any value the switch does not list, such as an integer cast to the
            // enum outside its members.
            string result1 = default;
            // No default branch, so an unmatched value falls through and the method returns null
            // rather than throwing.
            switch (AQuality) {
                case TIWFlashQuality.fqLow:
                    result1 = "Low";
                    break;
                case TIWFlashQuality.fqAutoLow:
                    result1 = "AutoLow";
                    break;
                case TIWFlashQuality.fqAutoHigh:
                    result1 = "AutoHigh";
                    break;
                case TIWFlashQuality.fqMedium:
                    result1 = "Medium";
                    break;
                case TIWFlashQuality.fqHigh:
                    result1 = "High";
                    break;
                case TIWFlashQuality.fqBest:
                    result1 = "Best";
                    break;
            }
            return result1;
        }
        
        /// <summary>
        /// Maps the five alignment values to words; faNone gives None rather than null.
        /// </summary>
        internal static string AlignText(TIWFlashAlign AAlign) {
            // Null is returned for any value not listed below.
            string result = default;
            switch (AAlign) {
                case TIWFlashAlign.faNone:
                    result = "None";
                    break;
                case TIWFlashAlign.faLeft:
                    result = "Left";
                    break;
                case TIWFlashAlign.faTop:
                    result = "Top";
                    break;
                case TIWFlashAlign.faRight:
                    result = "Right";
                    break;
                case TIWFlashAlign.faBottom:
                    result = "Bottom";
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Covers nine placements, the four sides plus the four corners and None; for example
        /// fsBottomRight gives BottomRight.
        /// </summary>
        internal static string SAlignText(TIWFlashSAlign ASAlign) {
            string result = default;
            switch (ASAlign) {
                // Both this enum and TIWFlashScale use the fs prefix, so each case is written with
                // its enum type to tell them apart.
                case TIWFlashSAlign.fsNone:
                    result = "None";
                    break;
                case TIWFlashSAlign.fsLeft:
                    result = "Left";
                    break;
                case TIWFlashSAlign.fsTop:
                    result = "Top";
                    break;
                case TIWFlashSAlign.fsRight:
                    result = "Right";
                    break;
                case TIWFlashSAlign.fsBottom:
                    result = "Bottom";
                    break;
                case TIWFlashSAlign.fsTopLeft:
                    result = "TopLeft";
                    break;
                case TIWFlashSAlign.fsTopRight:
                    result = "TopRight";
                    break;
                case TIWFlashSAlign.fsBottomLeft:
                    result = "BottomLeft";
                    break;
                case TIWFlashSAlign.fsBottomRight:
                    result = "BottomRight";
                    break;
            }
            // Null when the value matched no case.
            return result;
        }
        
        /// <summary>
        /// Maps the four scale modes; fsDefault gives the word Default and fsExactFit gives
        /// ExactFit.
        /// </summary>
        internal static string ScaleText(TIWFlashScale AScale) {
            string result = default;
            switch (AScale) {
                case TIWFlashScale.fsDefault:
                    result = "Default";
                    break;
                case TIWFlashScale.fsShowAll:
                    result = "ShowAll";
                    break;
                case TIWFlashScale.fsNoBorder:
                    result = "NoBorder";
                    break;
                case TIWFlashScale.fsExactFit:
                    result = "ExactFit";
                    break;
            }
            // Null for an unlisted value, as in the other lookups.
            return result;
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized runs the static constructor first, which
        /// also calls this.
        /// </summary>
        public static void Initialize() {
        }
        /// <summary>
        /// One private field per type of the unit, each field named after its type, covering the
        /// four option enums and the two Flash component classes.
        /// </summary>
        private class UnitTypes {
            private TIWFlashQuality TIWFlashQuality;
            private TIWFlashScale TIWFlashScale;
            private TIWFlashAlign TIWFlashAlign;
            private TIWFlashSAlign TIWFlashSAlign;
            private TIWCustomFlash TIWCustomFlash;
            private TIWFlash TIWFlash;
        }
    }
}
