/*
 * Forces the type initializers of a large set of units, one after another in the listed order,
 * then calls an Initialization hook whose body is empty. A unit already initialized is skipped, so
 * the list fixes the order of first initialization only for units not yet touched. This type
 * forces IWCompEdit, which forces IWForm back and also forces IWAppForm, which forces IWForm too,
 * so the initializers form a cycle. The point where that cycle is entered decides which unit's
 * Initialization runs first.
 */
namespace IWForm.Units
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.SessionState;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWAppForm;
    using IWApplication;
    using IWBaseContainerLayout;
    using IWBaseControl;
    using IWBaseForm;
    using IWBaseHTMLControl;
    using IWBaseHTMLForm;
    using IWBaseHTMLInterfaces;
    using IWBaseInterfaces;
    using IWBaseLayoutComponent;
    using IWBaseRenderContext;
    using IWBaseWAPInterfaces;
    using IWCallBack;
    using IWColor;
    using IWCompButton;
    using IWCompEdit;
    using IWCompRectangle;
    using IWCompText;
    using IWContainer;
    using IWContainerBorderOptions;
    using IWContainerLayout;
    using IWControl;
    using IWException;
    using IWFileReference;
    using IWGlobal;
    using IWHTML32Interfaces;
    using IWHTML40Container;
    using IWHTML40Interfaces;
    using IWHTMLTag;
    using IWJpegOptions;
    using IWKlooch;
    using IWLayoutMgrForm;
    using IWMarkupLanguageTag;
    using IWNETJpeg;
    using IWProgressIndicator;
    using IWRegion;
    using IWRenderContext;
    using IWResourceStrings;
    using IWServer;
    using IWServerControllerBase;
    using IWStreams;
    using IWTemplateProcessorHTML;
    using IWTypes;
    using IWUtils;
    using IWVCLBaseContainer;
    using IWVCLBaseControl;
    using IWVCLClasses;
    using IWXMLTag;
    using SWStrings;
    using SWSystem;

    /// <summary>
    /// No instance members; the type only carries the initializer that follows.
    /// </summary>
    public sealed class IWForm
    {
        /// <summary>
        /// Runs once per application domain. Whether it is entered through IWAppForm, through
        /// IWCompEdit or by direct use of this type changes which units in the cycle finish first.
        /// </summary>
        static IWForm()
        {        
            // Each call runs the named type's static constructor only if it has not run. If one
            // throws, the remaining entries are skipped and every later access to this type fails
            // with TypeInitializationException.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            // IWAppForm forces IWBaseForm just before IWForm, so when startup begins at IWAppForm
            // this entry finds it already done.
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWJpegOptions.Units.IWJpegOptions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLForm.Units.IWBaseHTMLForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Container.Units.IWHTML40Container).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            // IWGlobal, whose RegisterIWFormType IWAppForm calls, is readied here whether or not
            // IWAppForm has run yet.
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle.Units.IWCompRectangle).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompButton.Units.IWCompButton).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            // IWCompEdit's initializer forces this type back. Since this initializer is already
            // running on the same thread, that call returns at once, and IWCompEdit finishes
            // before the entries below run. IWCompEdit also forces IWAppForm, so on this path
            // IWAppForm registers its form type before this type's Initialization runs.
            RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCallBack.Units.IWCallBack).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
            // Reached only after all listed units have finished or are already running higher on
            // this thread.
            Initialization();
        }
        
        public static void Initialization()
        {
        }
    }
}
