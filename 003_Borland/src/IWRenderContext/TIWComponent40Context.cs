/*
 * Collects the script fragments that a single component adds while it is rendered, in five string
 * fields that only grow by appending. Init, IWCL-init and do-last code get DebugEOL after each
 * fragment, update-init code gets nothing added, and the JavaScript field skips any fragment it
 * already contains. Styles, validations and script files are passed on to the page context. That
 * context must be a TIWPageContext40, or the cast in those calls fails.
 */
namespace IWRenderContext {
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl.Design;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IW;
    using IWBaseRenderContext;
    using IWClasses;
    using IWCLInfo;
    using IWRegion;
    using IWSystem;
    using IWTextPropertiesDsg;
    using IWTypes;
    using IWUtils;
    using WebComponent;
    using WebToolkit;
    using Borland.Vcl;
    using IWControl;
    using IWHTML40Interfaces;
    using IWHTMLSupport;
    using IWXMLTag;
    using SWSystem;
    
    
    /// <summary>
    /// Source file: IWRenderContext.pas
    /// </summary>
    [TUnitNameAttribute("IWRenderContext")]
    public class TIWComponent40Context : TIWBaseHTMLComponentContext {
        internal string FInitProc;
        
        internal string FInitProcDoLastCode;
        
        internal string FJavaScript;
        
        internal string FIWCLInitProc;
        
        internal string FUpdateInitProc;
        
        public void AddToUpdateInitProc(string ACode) {
            // Null or empty code is ignored. Fragments are joined with no separator, so each
            // fragment must end its own statement.
            if (!string.IsNullOrEmpty(ACode)) {
                this.FUpdateInitProc = (this.FUpdateInitProc + ACode);
            }
        }
        
        public void AddStyle(string AStyle) {
            ((TIWPageContext40)(this.FPageContext)).AddStyle(AStyle);
        }
        
        public void AddValidation(string ACondition, string AMsg) {
            ((TIWPageContext40)(this.FPageContext)).AddValidation(ACondition, AMsg);
        }
        
        /// <summary>
        /// Each accepted fragment is followed by DebugEOL, so consecutive fragments stay separated.
        /// </summary>
        public void AddToInitProc(string ACode) {
            if (!string.IsNullOrEmpty(ACode)) {
                this.FInitProc = (this.FInitProc + (ACode + IWUtils.Units.IWUtils.DebugEOL));
            }
        }
        
        public void AddToInitProcDoLastCode(string ACode) {
            if (!string.IsNullOrEmpty(ACode)) {
                this.FInitProcDoLastCode = (this.FInitProcDoLastCode + (ACode + IWUtils.Units.IWUtils.DebugEOL));
            }
        }
        
        public void AddToIWCLInitProc(string ACode) {
            if (!string.IsNullOrEmpty(ACode)) {
                this.FIWCLInitProc = (this.FIWCLInitProc + (ACode + IWUtils.Units.IWUtils.DebugEOL));
            }
        }
        
        public void AddToJavaScriptOnce(string ACode) {
            // Skips code that already appears anywhere in the collected text as a substring, so
            // the same declaration is emitted only once per context.
            if ((Borland.Vcl.Units.SysUtils.AnsiPos(ACode, this.FJavaScript) > 0)) {
                return;
            }
            // Code whose first DebugEOL occurrence sits at 1-based position Length-2 is appended
            // unchanged. All other code, including code of two characters or fewer, gets DebugEOL
            // added after it.
            if ((((ACode != null ? ACode.Length : 0) > 2) 
                        && (Borland.Vcl.Units.SysUtils.AnsiPos(IWUtils.Units.IWUtils.DebugEOL, ACode) == (((ACode != null ? ACode.Length : 0)) - 2)))) {
                this.FJavaScript = (this.FJavaScript + ACode);
            }
            else {
                this.FJavaScript = ((((this.FJavaScript + ACode) 
                            + IWUtils.Units.IWUtils.DebugEOL)));
            }
        }
        
        public void AddScriptFile(string AFilename) {
            ((TIWPageContext40)(this.FPageContext)).AddScriptFile(AFilename);
        }
        
        /// <summary>
        /// Generate an Image cache object
        /// </summary>
        public void CacheImage(string AName, string AURL) {
            // Declares a global Image object named from AName and starts loading AURL into it. For
            // example, AName "Logo" gives GImageCache_Logo, with its src set to the URL; a repeat
            // call with the same text adds nothing.
            this.AddToJavaScriptOnce(("GImageCache_" 
                            + (AName + ("=new Image();" 
                            + (IWUtils.Units.IWUtils.DebugEOL + ("GImageCache_" 
                            + (AName + (".src=\"" 
                            + (AURL + "\";")))))))));
            // In partial update mode, the init code also copies the object onto the top-level
            // document as a property of the same name.
            if ((((TIWPageContext40)(this.FPageContext)).UpdateMode == TIWFormUpdateMode.umPartial)) {
                this.AddToInitProc(("IWTop().document.GImageCache_" 
                                + (AName + ("=GImageCache_" 
                                + (AName + ";")))));
            }
        }
        
        static TIWComponent40Context() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWRenderContext.Units.IWRenderContext).TypeHandle);
        }
        
        public TIWComponent40Context(Component AComponent, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) : 
                base(AComponent, AContainerContext, APageContext) {
        }
    }
}
