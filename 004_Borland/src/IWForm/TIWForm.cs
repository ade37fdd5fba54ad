/*
 * Turns a server-side form and its owned components into an HTML page or an asynchronous update,
 * and applies posted values back to those components. ExecuteForm runs first on each request: it
 * reads the submit-control and target-size parameters, copies posted values into input controls
 * through ApplyParamsToControls, and calls the submit handler or the default action. GenerateForm
 * then renders the result. A callback request yields XML update tags and script. Other requests
 * build a page context, render components and widgets through the layout manager, and emit the
 * form tag, hidden inputs, head content and startup script. The page context, init script and
 * tab-order list are rebuilt for every render and released in finally blocks.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IWTypes;
using IWControl;
using IWHTML40Container;
using IWBaseRenderContext;
using IWApplication;
using IWBaseContainerLayout;
using IWMarkupLanguageTag;
using IWHTMLTag;
using IWContainerLayout;
using IWProgressIndicator;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWForm
{
    //--------------------------------------------------------------------------------------------------------------------
    // TIWForm
    //--------------------------------------------------------------------------------------------------------------------
    [Borland.Delphi.TUnitName("IWForm")]
    public partial class TIWForm
        : IWBaseHTMLForm.TIWBaseHTMLForm ,
          IWHTML40Interfaces.IIWHTML40Container ,
          IWHTML40Interfaces.IIWHTML40Form ,
          IWBaseInterfaces.IIWBaseContainer
    {
        /// <summary>
        /// Set by SetActiveControl when the focused control differs from the previous one; a
        /// partial update emits its focus script only while this is true, then clears it.
        /// </summary>
        internal bool                                       FActiveControlChanged ;
        /// <summary>
        /// Default true (InitControl). When true, the page gets the LOADTIME and DELTATIME inputs
        /// and, if OnResize is assigned, the IWFRAME iframe and the resize callback URL.
        /// </summary>
        internal bool                                       FDoResizePrediction ;
        /// <summary>
        /// Created in InitControl and freed last in Dispose; RenderAsyncComponents hands the async
        /// pass to it before the form adds its own tag.
        /// </summary>
        internal TIWHTML40ContainerImplementation           FContainerImplementation ;

        protected internal bool                         FLeftToRight ;
        /// <summary>
        /// umAll by default. umPartial makes GenerateForm build the hidden posting_div and the
        /// submit iframe, and makes CheckComponentForRender report true.
        /// </summary>
        protected internal TIWFormUpdateMode            FUpdateMode ;
        protected internal bool                         FBrowserSecurityCheck ;
        protected internal TIWCustomControl             FActiveControl ;
        /// <summary>
        /// Script gathered through AddToInitProc. GenerateForm hands it to the page context or the
        /// callback response and empties it in a finally block, so each piece runs on one render
        /// only.
        /// </summary>
        protected internal  string                      FInitProc ;
        /// <summary>
        /// Owned list, created in InitControl and freed in Dispose; its text is emitted once per
        /// full page after the generated globals.
        /// </summary>
        protected internal TStringList                  FJavaScript ;
        /// <summary>
        /// Extra script emitted once per full page; reset to empty whenever a new page context is
        /// created.
        /// </summary>
        protected internal  string                      FJavaScriptOnce ;
        protected internal bool                         FHandleTabs ;
        protected internal TNotifyEvent                 FOnDefaultAction ;
        protected internal bool                         FReleased ;
        /// <summary>
        /// When true, the page starts locked by ActivateLock() and is unlocked by the page-unlock
        /// init code.
        /// </summary>
        protected internal bool                         FLockUntilLoaded ;
        /// <summary>
        /// Written to the page as the GActivateLock flag, which decides whether submitting locks
        /// the page.
        /// </summary>
        protected internal bool                         FLockOnSubmit ;
        protected internal  string                      FTheme ;
        protected internal bool                         FXPTheme ;
        /// <summary>
        /// Flat list built by FillRealTabOrders at the start of a full render and freed by
        /// ClearRealTabOrders in the same render's finally block; null between renders.
        /// </summary>
        protected internal TList                        FRealTabOrderList ;
        /// <summary>
        /// Owned file reference, copied into by SetStyleSheet rather than replaced; Loaded fills it
        /// from the server controller's style sheet when empty.
        /// </summary>
        protected internal IWFileReference.TIWFileReference FStyleSheet ;
        /// <summary>
        /// Owned background, copied into by SetBackground; its location and Fixed flag feed the
        /// body's BACKGROUND and BGPROPERTIES attributes.
        /// </summary>
        protected internal TIWBackground                FBackground ;
        /// <summary>
        /// Per-render page context. It is created on demand by ExecuteForm or GenerateForm and
        /// freed at the end of a full render, so PageContext is null between full renders.
        /// </summary>
        internal IWRenderContext.TIWPageContext40           FPageContext ;

        // Held by the form: the page context is freed after every render.
        protected internal TIWProgressIndicator         FProgressIndicator ;

        internal TIWProgressIndicator GetProgressIndicator()
        {
            TIWProgressIndicator RESULT = FProgressIndicator ; 
            return RESULT ; 
        }

        /// <summary>
        /// Moves the free-notification registration from the old indicator to the new one. When an
        /// indicator is destroyed, Notification is called and sets the reference back to null.
        /// </summary>
        internal void SetProgressIndicator(
            [In] TIWProgressIndicator AValue )
        {
            if( ( FProgressIndicator != null ) )
            {
                FProgressIndicator.RemoveFreeNotification( this ) ;
            }
            FProgressIndicator = AValue ;
            if( ( FProgressIndicator != null ) )
            {
                FProgressIndicator.FreeNotification( this ) ;
            }
        }

        /// <summary>
        /// Registers a file served from the server controller's files URL. A name ending in .js in
        /// any letter case becomes a pre-script file and any other name becomes a link file, so
        /// "app.js" and "APP.JS" both load as scripts while "site.css" is linked. Null or empty
        /// names are ignored.
        /// </summary>
        internal void AddContentFile( 
            string AFileName )
        {
            if( ( ( AFileName != null ) ? AFileName.Length : 0 ) > 0 )
            {
                // Math.Max keeps the substring start at zero for names shorter than three
                // characters, so "ab" is compared whole instead of throwing.
                if( SysUtils.UpperCase( AFileName.Substring( Math.Max( 0 , AFileName.Length - 3 ) ) ) == ".JS" )
                {
                    PageContext.AddPreScriptFile( IWGlobal.Units.IWGlobal.GServerController.FilesURL + AFileName ) ;
                }
                else 
                {
                    PageContext.AddLinkFile( IWGlobal.Units.IWGlobal.GServerController.FilesURL + AFileName ) ;
                }
            }
        }

        /// <summary>
        /// Frees every object the form created in InitControl. Each FreeAndNil goes through an
        /// object local because a typed field cannot be passed by ref, and the field is then set
        /// back from the nulled local.
        /// </summary>
        protected override void Dispose(
            bool ADispose )
        {
            object s ;
            s = FStyleSheet ;
            SysUtils.FreeAndNil( ref s ); FStyleSheet = s as IWFileReference.TIWFileReference ;
            s = FBackground ;
            SysUtils.FreeAndNil( ref s ); FBackground = s as TIWBackground ;
            s = FJavaScript ;
            SysUtils.FreeAndNil( ref s ); FJavaScript = s as TStringList ;
            s = FPageContext ;
            SysUtils.FreeAndNil( ref s ); FPageContext = s as IWRenderContext.TIWPageContext40 ;
            // The container implementation is freed only after base.Dispose, so it is still
            // allocated while the base class tears down.
            base.Dispose( ADispose ) ;
            s = FContainerImplementation ;
            SysUtils.FreeAndNil( ref s ); FContainerImplementation = s as TIWHTML40ContainerImplementation ;
        }

        /// <summary>
        /// Builds a container context for one render and picks its layout manager. The assigned
        /// LayoutMgr is bound to this form before Able() is asked; when no manager is assigned or
        /// Able() is false, a new form layout manager is used. Whichever is chosen is bound to the
        /// form again before it is stored.
        /// </summary>
        protected internal override TIWContainerContext InitContainerContext(
            TIWApplication AWebApplication )
        {
            TIWBaseContainerLayout LMgr ;
            TIWContainerContext RESULT = new TIWContainerContext( AWebApplication ) ;
            LMgr = LayoutMgr ;
            if( LMgr == null )
            {
                LMgr = new IWLayoutMgrForm.TIWLayoutMgrForm( this ) ;
            }
            else 
            {
                LMgr.SetContainer( this ) ;
                if( !LMgr.Able() )
                {
                    LMgr = new IWLayoutMgrForm.TIWLayoutMgrForm( this ) ;
                } 
            }
            LMgr.SetContainer( this ) ;
            RESULT.LayoutManager = LMgr ;
            return RESULT ; 
        }

        protected internal virtual TIWFormUpdateMode UpdateMode
        {
            get
            {
                TIWFormUpdateMode RESULT = FUpdateMode ;
                return RESULT ;
            }
            [param: In]
            set
            {
                FUpdateMode = value ;
            }
        }

        /// <summary>
        /// Clears the form's references to a component that is being removed, so a later render
        /// does not touch a freed active control or progress indicator.
        /// </summary>
        protected internal override void Notification(
            Component AComponent ,
            TOperation AOperation )
        {
            base.Notification( AComponent , AOperation ) ;
            if( AOperation == TOperation.opRemove )
            {
                if( object.Equals( AComponent , ActiveControl ) )
                {
                    ActiveControl = null ;
                }
                else if( object.Equals( AComponent , ProgressIndicator ) )
                {
                    ProgressIndicator = null ;
                }
                // A removed frame leaves a companion component owned by the form under the frame's
                // name plus "_IWContainer"; it is found by that name and freed with the frame.
                if( AComponent is TFrame )
                {
                    Component LContainer = FindComponent( TComponentHelper.get_Name( AComponent ) + "_IWContainer" ) ;
                    object s = LContainer ;
                    SysUtils.FreeAndNil( ref s ); LContainer = s as Component ;
                }
            }
        }

        /// <summary>
        /// Copies the lines of AValue into the owned list instead of taking the reference, so the
        /// caller keeps ownership of its list.
        /// </summary>
        protected internal void SetJavaScript(
            TStringList AValue )
        {
            FJavaScript.Assign( AValue ) ;
        }

        protected internal void SetBackground(
            [In] TIWBackground AValue )
        {
            FBackground.Assign( AValue ) ;
        }

        /// <summary>
        /// Changing the style sheet is refused at run time during a partial update and throws with
        /// the resource message. Design-time changes and full renders are allowed.
        /// </summary>
        protected internal void SetStyleSheet(
            [In] IWFileReference.TIWFileReference AValue )
        {
            if( ( !IsDesignMode ) && WebApplication.IsPartialUpdate )
            {
                throw new Exception( (String) IWResourceStrings.Units.IWResourceStrings.RSNotSupportedDuringPartialUpdate ) ;
            }
            FStyleSheet.Assign( AValue ) ;
        }

        protected internal void SetServerOnResize(
            [In] bool AValue )
        {
        }

        /// <summary>
        /// Sets the defaults every form starts with and creates the owned helper objects. The page
        /// context is created here against WebApplication and is freed after each full render.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl() ;
            FContainerImplementation = new TIWHTML40ContainerImplementation( this ) ;
            FJavaScript = new TStringList() ;
            SupportedBrowsers = IWTypes.Units.IWTypes.IWAllHTML4Browsers ;
            FBackground = new TIWBackground() ;
            FStyleSheet = new IWFileReference.TIWFileReference() ;
            FDoResizePrediction = true ;
            FBrowserSecurityCheck = true ;
            FPageContext = new IWRenderContext.TIWPageContext40( WebApplication ) ;
            FLockUntilLoaded = true ;
            FLockOnSubmit = true ;
            FXPTheme = true ;
            FLeftToRight = true ;
            FUpdateMode = TIWFormUpdateMode.umAll ;
            ShowHint = true ;
        }

        /// <summary>
        /// At run time, alignment is requested and an empty style sheet is filled from the server
        /// controller's default before base loading completes; design mode skips both.
        /// </summary>
        protected internal override void Loaded()
        {
            if( !IsDesignMode )
            {
                RequestAlign() ;
                if( StyleSheet.Empty )
                {
                    StyleSheet.Assign( IWGlobal.Units.IWGlobal.GServerController.StyleSheet ) ;
                }
            }
            base.Loaded() ;
        }

        /// <summary>
        /// Compares the control behind the interface with the current one before storing it, so
        /// FActiveControlChanged is true only for an actual change, including a change to or from
        /// null.
        /// </summary>
        protected internal virtual void SetActiveControl(
            IWHTML40Interfaces.IIWHTML40Control AControl )
        {
            FActiveControlChanged = !object.Equals( ( AControl != null ) ? AControl.InterfaceInstance() as TIWCustomControl : null , FActiveControl ) ;
            if( AControl != null )
            {
                FActiveControl = AControl.InterfaceInstance() as TIWCustomControl ;
            }
            else
            {
                FActiveControl = null ;
            } 
        }

        void IWHTML40Interfaces.IIWHTML40Container.SetActiveControl(
            IWHTML40Interfaces.IIWHTML40Control AControl )
        {
            this.SetActiveControl( AControl ) ;
        }

        /// <summary>
        /// After the base pass, the layout manager processes the controls. It is cast to
        /// TIWContainerLayout, so a manager of another type would fail here.
        /// </summary>
        protected internal override void RenderComponents(
            TIWContainerContext AContainerContext ,
            TIWBasePageContext APageContext )
        {
            base.RenderComponents( AContainerContext , APageContext ) ;
            (AContainerContext.LayoutManager as TIWContainerLayout).ProcessControls( AContainerContext , PageContext ) ;
        }

        /// <summary>
        /// Visits every component the form owns that supports the form-render interface and is
        /// enabled. Each contributes its content files, added through AddContentFile so .js and
        /// link files are sorted out there, and its on-ready script.
        /// </summary>
        protected internal void RenderWidgets(
            TIWContainerContext AContainer ,
            TIWBasePageContext APageContext )
        {
            int i ;
            int ii ;
            TStringList l ;
            IWBaseInterfaces.IIWRequieresFormRender rfr ;
            object LInterface ;
            for( i =  0 ; i <= ( TComponentHelper.get_ComponentCount( this ) - 1 ) ; i ++ )
            {
                if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( TComponentHelper.get_Components( this , i ) , typeof( IWBaseInterfaces.IIWRequieresFormRender ).TypeHandle ) )
                {
                    IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface( TComponentHelper.get_Components( this , i ) , typeof( IWBaseInterfaces.IIWRequieresFormRender ).TypeHandle , out LInterface ) ;
                    rfr = LInterface as IWBaseInterfaces.IIWRequieresFormRender ;
                    if( rfr.GetEnabled() )
                    {
                        l = rfr.GetContentFiles() ;
                        for( ii =  0 ; ii <= ( l.Count - 1 ) ; ii ++ )
                        {
                            AddContentFile( l.get_Strings( ii ) ) ;
                        } 
                        ( APageContext as IWRenderContext.TIWPageContext40 ).AddToOnReady( rfr.GetOnReadyProc() ) ;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the container implementation render the child updates first, then adds the form's
        /// own XML tag. The tag carries the hidden-field values and is skipped when RenderAsync
        /// returned null after an error.
        /// </summary>
        protected internal void RenderAsyncComponents(
            TIWContainerContext AContext ,
            TIWBasePageContext APageContext )
        {
            FContainerImplementation.RenderAsyncComponents( AContext , APageContext ) ;
            IWXMLTag.TIWXMLTag xmlt = RenderAsync( AContext ) ;
            if( xmlt != null )
            {
                AContext.WebApplication.CallBackResponse.AddTagToUpdate( xmlt ) ;
            } 
        }

        void IWHTML40Interfaces.IIWHTML40Container.RenderAsyncComponents(
            TIWContainerContext AContext ,
            TIWBasePageContext APageContext )
        {
            this.RenderAsyncComponents( AContext , APageContext ) ;
        }

        /// <summary>
        /// Gives the base render walk a true answer only when the page context is in umPartial
        /// mode, whatever the component.
        /// </summary>
        protected internal override bool CheckComponentForRender(
            Component AComponent )
        {
            bool RESULT = PageContext.UpdateMode == TIWFormUpdateMode.umPartial ;
            return RESULT ;
        }

        /// <summary>
        /// After the base post-processing, a control that uses a frame is wrapped in the default
        /// frame tag when the layout allows frames. The resulting tag is stored on the component
        /// context. Scripts are rendered only while the application has not been terminated.
        /// </summary>
        protected internal override TIWMarkupLanguageTag DoPostRenderProcessing(
            TIWMarkupLanguageTag ATag ,
            TIWBaseComponentContext AComponentContext ,
            Component AComponent )
        {
            TIWMarkupLanguageTag RESULT = base.DoPostRenderProcessing( ATag , AComponentContext , AComponent ) ;
            TIWHTMLTag htag ;
            htag = ATag as TIWHTMLTag ;
            if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( AComponent , typeof( IWHTML40Interfaces.IIWHTML40Control ).TypeHandle ) )
            {
                IWHTML40Interfaces.IIWHTML40Control con ;
                con = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface( AComponent ) ;
                if( con.UseFrame && ( AComponentContext.ContainerContext.LayoutManager as TIWContainerLayout ).AllowFrames )
                {
                    RESULT = IWContainerBorderOptions.TIWContainerBorderOptions.CreateDefaultFrame( IWContainerBorderOptions.TIWContainerBorderOptions.MetaClass.Instance , htag , AComponentContext.BasePageContext as IWRenderContext.TIWPageContext40 , con ) ;
                    // During a partial update the frame is positioned absolutely. A control at
                    // Left 10, Top 20, Width 100, Height 30 has "left: 10px;top: 20px;width:
                    // 100px;height: 30px;" appended to the frame's existing style.
                    if( WebApplication.IsPartialUpdate )
                    {
                        RESULT?.AddStringParam( "style" , RESULT.Params["style"] + "left: " + SysUtils.IntToStr( ( AComponent as TControl ).Left ) + "px;top: " + SysUtils.IntToStr( ( AComponent as TControl ).Top ) + "px;width: " + SysUtils.IntToStr( ( AComponent as TControl ).Width ) + "px;height: " + SysUtils.IntToStr( ( AComponent as TControl ).Height ) + "px;" ) ;
                    } 
                } 
                AComponentContext.MarkupLanguageTag = RESULT ;
            } 
            if( !AComponentContext.BasePageContext.WebApplication.Terminated )
            {
                if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( AComponent , typeof( IWHTML40Interfaces.IIWHTML40Component ).TypeHandle ) )
                {
                    IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface( AComponent ).RenderScripts( AComponentContext as IWRenderContext.TIWBaseHTMLComponentContext ) ;
                }
            }
            return RESULT ; 
        }

        /// <summary>
        /// Tells the base render walk to descend into a component only when it is an HTML 4.0
        /// component flagged with DoRefreshControl; any other component gives false.
        /// </summary>
        protected internal override bool CheckUpdateTree(
            Component AComponent )
        {
            bool RESULT = false ;
            if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( AComponent , typeof( IWHTML40Interfaces.IIWHTML40Component ).TypeHandle ) )
            {
                RESULT = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface( AComponent ).DoRefreshControl ;
            }
            return RESULT ;
        }

        /// <summary>
        /// Builds browser script that sets the rectangle of each visible HTML 4.0 control flagged
        /// for refresh from its HTML position and size. It recurses into nested containers and into
        /// visible frames that own an "IWContainer" component, whether or not the container itself
        /// is flagged.
        /// </summary>
        protected internal string GenerateControlPositions()
        {
            int i ;
            string RESULT = "" ;
            IWHTML40Interfaces.IIWHTML40Container l ;
            l = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface( this ) ;
            for( i =  0 ; i <= ( l.IWComponentsCount - 1 ) ; i ++ )
            {
                if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( l[i] , typeof( IWHTML40Interfaces.IIWHTML40Component ).TypeHandle ) && IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface( l[i] ).DoRefreshControl )
                {
                    if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( l[i] , typeof( IWBaseInterfaces.IIWBaseControl ).TypeHandle ) && IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface( l[i] ).Visible )
                    {
                        if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( l[i] , typeof( IWHTML40Interfaces.IIWHTML40Control ).TypeHandle ) )
                        {
                            IWHTML40Interfaces.IIWHTML40Control xx = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface( l[i] ) ;
                            // For a control with HTMLLeft 10, HTMLTop 20, HTMLWidth 100 and
                            // HTMLHeight 30, the Format call yields "new parent.Rect(10, 20, 100,
                            // 30);" and the rectangle is copied onto the control's script object.
                            RESULT = RESULT + IWUtils.Units.IWUtils.DebugEOL + "var lRect = " + SysUtils.Format( "new parent.Rect(%d, %d, %d, %d);" , new object[] { xx.HTMLLeft , xx.HTMLTop , xx.HTMLWidth , xx.HTMLHeight } ) + IWUtils.Units.IWUtils.DebugEOL + "IWTop()." + xx.HTMLName + ".IWCL.Rect = IWTop().CopyRect(lRect);" + IWUtils.Units.IWUtils.DebugEOL + "IWTop()." + xx.HTMLName + "IWCL.Rect = IWTop().CopyRect(lRect);" + IWUtils.Units.IWUtils.DebugEOL ;
                        }
                    }
                }
                // Nested containers add their own lines after this control, so a child's script
                // follows its parent's.
                if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( l[i] , typeof( IWHTML40Interfaces.IIWHTML40Container ).TypeHandle ) )
                {
                    RESULT += IWUtils.Units.IWUtils.DebugEOL + IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface( l[i] ).GenerateControlPositions() ;
                }
                if( l[i] is TFrame )
                {
                    TFrame frame = l[i] as TFrame ;
                    if( frame.Visible && ( frame.FindComponent( "IWContainer" ) != null ) )
                    {
                        RESULT += IWUtils.Units.IWUtils.DebugEOL + IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface( frame.FindComponent( "IWContainer" ) ).GenerateControlPositions() ;
                    }
                } 
            }
            return RESULT ; 
        }

        string IWHTML40Interfaces.IIWHTML40Container.GenerateControlPositions()
        {
            return this.GenerateControlPositions() ;
        }

        /// <summary>
        /// Flattens the tab order of the form and all nested containers into a new list;
        /// GenerateForm calls this before rendering and ClearRealTabOrders after it.
        /// </summary>
        protected internal void FillRealTabOrders()
        {
            FRealTabOrderList = new TList() ;
            AddTabOrdersRecursively( this , FRealTabOrderList ) ;
        }

        protected internal void ClearRealTabOrders()
        {
            object s ;
            s = FRealTabOrderList ;
            SysUtils.FreeAndNil( ref s ); FRealTabOrderList = s as TList ;
        }

        /// <summary>
        /// Produces the hidden-frame document that carries a submitted form back to the browser.
        /// The document holds a header with the partial-update script, an updateControls function,
        /// an init function run on load and the rendered form tag. In a partial update it is
        /// written straight to AStream. Otherwise a hidden "IW_FileUpload" iframe pointing at a new
        /// cache file is added to the body and the document is written into that file.
        /// </summary>
        public string AddSubmitIFrame(
            [DefaultParameterValue( null )] IWStreams.TIWRenderStream AStream )
        {
            IWStreams.TIWRenderStream LStream ;
            // Read once so the iframe setup and the choice of output target agree. Only the
            // full-page branch passes a null AStream, so a null stream must never reach the
            // partial branch.
            bool lPartial = PageContext.WebApplication.IsPartialUpdate ;
            TFileStream SubmitFile ;
            IWHTMLTag.TIWHTMLTag itag ;
            string LFile = default , AHeader , LFooter , LCacheFile = default ;
            if( !lPartial )
            {
                // The cache serves a .tmp file under the type its name starts with: the frame is HTML.
                LCacheFile = IWServerControllerBase.TIWServerControllerBase.NewCacheFile( TObjectHelper.ClassType( IWGlobal.Units.IWGlobal.GServerController ) as IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase , "html" , true ) ;
                itag = PageContext.BodyTag.Contents.AddTag( "iframe" , false ) ;
                itag.AddStringParam( "src" , WebApplication.UserCacheURL + SysUtils.ExtractFileName( LCacheFile ) ) ;
                itag.AddStringParam( "ID" , "IW_FileUpload" ) ;
                itag.AddStringParam( "style" , "position:absolute;left:-100px;top:-100px;visibility:hidden;display:none;" ) ;
            } 
            // An empty server character set falls back to UTF-8 in the frame's Content-Type meta
            // tag.
            String uploadCharSet = string.IsNullOrEmpty( IWGlobal.Units.IWGlobal.GServerController.CharSet ) ? "UTF-8" : IWGlobal.Units.IWGlobal.GServerController.CharSet ;
            // The init script re-creates rectangles and script objects only when the page context
            // produced update-control code, and it calls Body_OnResize only when the layout is not
            // an HTML template processor. It always ends by resetting GSubmitting and ValidClick
            // in the top window, so the page accepts the next submit.
            AHeader = "<html><head><META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + uploadCharSet + "\">" + IWUtils.Units.IWUtils.DebugEOL 
            		+ "<script type=\"text/javascript\" src=\"" + PageContext.WebApplication.InternalURLBase + "/js/IWPartialUpdate.js_" + "9.0.42" + "\"></script>" + IWUtils.Units.IWUtils.DebugEOL 
            		+ "<script>" + IWUtils.Units.IWUtils.DebugEOL + "function updateControls() {" + IWUtils.Units.IWUtils.DebugEOL + PageContext.UpdateControlsProc + "}" + IWUtils.Units.IWUtils.DebugEOL 
            		+ "function init() {" + IWUtils.Units.IWUtils.DebugEOL 
            		+ SWSystem.Units.SWSystem.iif( !string.IsNullOrEmpty( PageContext.UpdateControlsProc ) , SysUtils.Format( "IWTop().InitRects(%d, %d);" , new object[] { Width , Height } ) + IWUtils.Units.IWUtils.DebugEOL 
            		+ "IWTop().InitIWCLObjects();" + IWUtils.Units.IWUtils.DebugEOL , "" ) + PageContext.UpdateInitProc + IWUtils.Units.IWUtils.DebugEOL 
            		+ SWSystem.Units.SWSystem.iif( !string.IsNullOrEmpty( PageContext.UpdateControlsProc ) && !( LayoutMgr is IWTemplateProcessorHTML.TIWTemplateProcessorHTML ) , "IWTop().Body_OnResize();" + IWUtils.Units.IWUtils.DebugEOL , "" )
            		+ "IWTop().GSubmitting=false;" + IWUtils.Units.IWUtils.DebugEOL + "IWTop().ValidClick=true;" + IWUtils.Units.IWUtils.DebugEOL 
            		+ "}" + IWUtils.Units.IWUtils.DebugEOL+ "</script>" + IWUtils.Units.IWUtils.DebugEOL+ "</head><body onload=\"init()\">";
            LStream = new IWStreams.TIWRenderStream() ;
            try
            {
                // The form tag is rendered into a separate stream first, so it can be placed
                // between header and footer in either target.
                PageContext.FormTag.Render( LStream ) ;
                LFooter = IWUtils.Units.IWUtils.DebugEOL + "</body>" + IWUtils.Units.IWUtils.DebugEOL + "</html>" ;
                if( lPartial )
                {
                    AStream.WriteString( AHeader ) ;
                    AStream.WriteRenderStream( LStream ) ;
                    AStream.WriteString( LFooter ) ;
                }
                else 
                {
                    // Header and footer are written as ANSI text around the rendered form, and the
                    // file stream is released in a finally block even when a write fails.
                    SubmitFile = new TFileStream( LCacheFile , (ushort) 0xFFFF ) ;
                    try
                    {
                        InGlobal.Units.InGlobal.WriteStringToStream( SubmitFile , AHeader , -1 , 1 , InGlobal.TIdEncoding.enANSI ) ;
                        SubmitFile.CopyFrom( LStream , 0L ) ;
                        InGlobal.Units.InGlobal.WriteStringToStream( SubmitFile , LFooter , -1 , 1 , InGlobal.TIdEncoding.enANSI ) ;
                    }
                    finally
                    {
                        SubmitFile.Free() ;
                    }
                    // The full-page path returns an empty string; the partial path leaves LFile at
                    // its initial value.
                    LFile = "" ;
                } 
            }
            finally
            {
                LStream.Free() ;
            }
            return LFile ;
        }

        /// <summary>
        /// At run time the bounds are applied only when width or height changes, so a move at the
        /// same size does nothing. A size change is followed by Resize, a forced re-align and the
        /// OnResize handler of each child frame that has one. Design mode always passes the bounds
        /// through.
        /// </summary>
        public override void SetBounds(
            int ALeft ,
            int ATop ,
            int AWidth ,
            int AHeight )
        {
            if( !IsDesignMode )
            {
                if( ( AWidth != Width ) || ( AHeight != Height ) )
                {
                    base.SetBounds( ALeft , ATop , AWidth , AHeight ) ;
                    Resize() ;
                    ForceAlign() ;
                    int i ;
                    for( i =  0 ; i <= ( IWComponentsCount - 1 ) ; i ++ )
                    {
                        if( get_Component( i ) is TFrame )
                        {
                            TFrame frame = get_Component( i ) as TFrame ;
                            if( frame.OnResize != null )
                            {
                                frame.OnResize( frame ) ;
                            }
                        }
                    }
                } 
            }
            else
            {
                base.SetBounds( ALeft , ATop , AWidth , AHeight ) ;
            } 
        }

        /// <summary>
        /// Appends ACode to the init script of the next render and ignores null or empty code.
        /// Pieces are joined as given, so each piece needs its own statement terminator.
        /// </summary>
        public void AddToInitProc(
            [In] string ACode )
        {
            if( !string.IsNullOrEmpty( ACode ) )
            {
                FInitProc += ACode ;
            }
        }

        /// <summary>
        /// Runs the default-action handler with the form as sender; nothing happens when none is
        /// assigned.
        /// </summary>
        public void DoDefaultAction()
        {
            if( get_OnDefaultAction() != null )
            {
                get_OnDefaultAction()( this ) ;
            }
        }

        /// <summary>
        /// Handles one posted request before rendering. It ensures a page context, resets the
        /// form's refresh flag and runs the base processing. It then takes and clears the
        /// submit-control name and parameter, applies a posted target size and decides between a
        /// named callback, a submit handler and the default action.
        /// </summary>
        public override void ExecuteForm()
        {
            Component[] AComponents ;
            int lWidth , lHeight ;
            bool DirectControlAccess ;
            Component lSubmitControl ;
            string callBack ;
            string AExecControl ;
            // A page context is created here only when the previous full render freed it, with
            // resize prediction copied in and the once-only script reset.
            if( FPageContext == null )
            {
                FPageContext = new IWRenderContext.TIWPageContext40( WebApplication ) ;
                FPageContext.ServerResize = FDoResizePrediction ;
                FJavaScriptOnce = "" ;
            }
            IWHTML40Interfaces.Units.IWHTML40Interfaces.SetDoRefreshControl( this , false ) ;
            base.ExecuteForm() ;
            // Each hidden submit field is read and then cleared in Params, so later lookups and
            // ApplyParamsToControls no longer see it.
            callBack = Params.get_Values( "IW_MainPageSubmitControl" ) ;
            Params.set_Values( "IW_MainPageSubmitControl" , "" ) ;
            AExecControl = Params.get_Values( "IW_MainPageSubmitControlParam" ) ;
            Params.set_Values( "IW_MainPageSubmitControlParam" , "" ) ;
            // The browser's size is applied only when both target fields are present. A value that
            // is not an integer keeps the current dimension, so width "1024" with height "x" gives
            // SetBounds(0, 0, 1024, Height). Both fields are then cleared.
            if( !string.IsNullOrEmpty( Params.get_Values( "IW_TARGET_WIDTH_" ) ) && !string.IsNullOrEmpty( Params.get_Values( "IW_TARGET_HEIGHT_" ) ) )
            {
                lWidth = SysUtils.StrToIntDef( Params.get_Values( "IW_TARGET_WIDTH_" ) , Width ) ;
                lHeight = SysUtils.StrToIntDef( Params.get_Values( "IW_TARGET_HEIGHT_" ) , Height ) ;
                SetBounds( 0 , 0 , lWidth , lHeight ) ;
                WebApplication.FormWidth = lWidth ;
                WebApplication.FormHeight = lHeight ;
                Params.set_Values( "IW_TARGET_WIDTH_" , "" ) ;
                Params.set_Values( "IW_TARGET_HEIGHT_" , "" ) ;
            } 
            // A posted "callback" parameter overrides the submit-control name.
            if( !string.IsNullOrEmpty( Params.get_Values( "callback" ) ) )
            {
                callBack = Params.get_Values( "callback" ) ;
            } 
            IWBaseHTMLInterfaces.IIWBaseHTMLComponent lSubmit = null ;
            // Posted values are applied to controls only when a submit control or a submit
            // parameter arrived; a request with neither changes no control.
            if( ( ( callBack != null ) ? callBack.Length : 0 ) > 0 || ( ( AExecControl != null ) ? AExecControl.Length : 0 ) > 0 )
            {
                DirectControlAccess = ApplyParamsToControls( this ) ;
                // A named callback takes precedence over any submit-control handling.
                if( !string.IsNullOrEmpty( Params.get_Values( "callback" ) ) )
                {
                    WebApplication.PerformCallBack( Params.get_Values( "callback" ) ) ;
                }
                else
                {
                    if( !string.IsNullOrEmpty( callBack ) )
                    {
                        // The submit control is looked up first in the current container context
                        // by name, then by a search through the form's components; when neither
                        // finds it, an exception is thrown.
                        if( ContainerContext != null )
                        {
                            lSubmit = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface( ContainerContext.get_Components( callBack ) ) ;
                        } 
                        if( lSubmit == null )
                        {
                            AComponents = IWBaseForm.Units.IWBaseForm.LocateComponent( callBack , this , 0 ) ;
                            if( ( ( AComponents != null ) ? AComponents.Length : 0 ) > 0 )
                            {
                                lSubmit = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface( AComponents[0] ) ;
                            } 
                        } 
                        if( lSubmit == null )
                        {
                            throw new Exception( (String) IWResourceStrings.Units.IWResourceStrings.RSNoSubmitComponent ) ;
                        } 
                        if( !lSubmit.SupportsSubmit() )
                        {
                            throw new Exception( SysUtils.Format( (String) IWResourceStrings.Units.IWResourceStrings.RSNoSubmitHandler , new object[] { lSubmit.HTMLName } ) ) ;
                        } 
                        try
                        {
                            if( IWGlobal.Units.IWGlobal.GTestFramework != null )
                            {
                                IWGlobal.Units.IWGlobal.GTestFramework.RecordFormSubmit( GetType().Name , lSubmit.ComponentName , AExecControl ) ;
                            } 
                            lSubmitControl = lSubmit.InterfaceInstance() ;
                            // Components that are not controls always submit; controls submit only
                            // while enabled. lSubmit is cleared before the call, so the
                            // default-action check below cannot fire for a control whose handler
                            // ran.
                            if( ( lSubmitControl is TControl && ( lSubmitControl as TControl ).Enabled ) || !( lSubmitControl is TControl ) )
                            {
                                lSubmit = null ;
                                IWBaseInterfaces.TSubmitProc lSubmitProc = IWBaseInterfaces.Units.IWBaseInterfaces.SubmitInterface( lSubmitControl ).getSubmitProc() ;
                                lSubmitProc( AExecControl ) ;
                            } 
                        }
                        catch( EAbort )
                        {
                        }
                    } 
                    try
                    {
                        // The default action runs when a disabled control's parameter is
                        // DEFAULTSUBMIT, or when no submit control was named and
                        // ApplyParamsToControls reported none.
                        if( ( ( lSubmit != null ) && lSubmit.SupportsSubmit() && SysUtils.AnsiSameText( AExecControl , "DEFAULTSUBMIT" ) ) || ( string.IsNullOrEmpty( callBack ) && !DirectControlAccess ) )
                        {
                            try
                            {
                                lSubmit = null ;
                                DoDefaultAction() ;
                            }
                            catch( EAbort )
                            {
                            }
                        }
                    }
                    finally
                    {
                        lSubmit = null ;
                    }
                }
            }
        }

        /// <summary>
        /// Renders the response for the current request after ExecuteForm. A callback request is
        /// answered with XML update tags and script. Any other request builds the full form page,
        /// or for a partial update the hidden-frame document, through the layout manager into
        /// AStream. The full branch frees the page context and tab-order list when it finishes,
        /// even after an exception.
        /// </summary>
        public override void GenerateForm(
            IWStreams.TIWRenderStream AStream )
        {
            base.GenerateForm( AStream ) ;
            int i ;
            string l , w ;
            IWHTMLTag.TIWHTMLTag p ;
            TIWContainerContext LContainerContext ;
            TIWHTMLTag LForm ;
            TIWHTMLTag LInput ;
            TIWHTMLTag LTag1 , LTag2 , LTag3 , LTag5 , LTag6 , LTag7 , LTag9 , LTag10 , LTag11 , LTag12 ;
            TIWContainerLayout LContainerLayout ;
            string LBackgroundImage , LLoadingImage , LSessionUrl = null ;
            TIWHTMLTag LBody ;
            IWHTMLTag.TIWHTMLTag LScript ;
            object s ;
            // For a callback the page context is reused when present. Each component in the new
            // container context is rendered, and every non-empty result is queued as an update
            // tag.
            if( WebApplication.IsCallBack )
            {
                if( FPageContext == null )
                {
                    FPageContext = new IWRenderContext.TIWPageContext40( WebApplication ) ;
                }
                ContainerContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface( this ).InitContainerContext( PageContext.WebApplication ) ;
                RenderAsyncComponents( ContainerContext , PageContext ) ;
                LContainerContext = ContainerContext ;
                for( i =  0 ; i <= ( LContainerContext.ComponentsCount ) - 1 ; i ++ )
                {
                    l = LContainerContext[TComponentHelper.get_Name( LContainerContext.get_ComponentsList( i ) )].Render() ;
                    if( !string.IsNullOrEmpty( l ) )
                    {
                        LContainerContext.WebApplication.CallBackResponse.AddTagToUpdate( l ) ;
                    } 
                }
                // The init script is sent as script to execute and then cleared even when queuing
                // fails, so it does not repeat on the next callback.
                try
                {
                    if( !string.IsNullOrEmpty( FInitProc ) )
                    {
                        WebApplication.CallBackResponse.AddJavaScriptToExecute( FInitProc ) ;
                    } 
                }
                finally
                {
                    FInitProc = "" ;
                }
            }
            else
            {
                // The tab-order list must exist before components render; the outer finally clears
                // it together with the page context.
                FillRealTabOrders() ;
                try
                {
                    if( FPageContext == null )
                    {
                        FPageContext = new IWRenderContext.TIWPageContext40( WebApplication ) ;
                        FPageContext.ServerResize = FDoResizePrediction ;
                        FJavaScriptOnce = "" ;
                    }
                    w = "" ;
                    l = "" ;
                    DoRender() ;
                    PageContext.Title = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML( IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance , Title , true , false ) ;
                    PageContext.URLBase = WebApplication.AppURLBase ;
                    // Lock release depends on the render kind: a partial update queues ReleaseLock
                    // and clears eventProcessing in the top window, while a full page only sets
                    // eventProcessing in its unlock code.
                    if( FLockUntilLoaded )
                    {
                        if( WebApplication.IsPartialUpdate )
                        {
                            PageContext.AddToUpdateInitProcPageUnlockCode( "IWTop().ReleaseLock();" ) ;
                            PageContext.AddToUpdateInitProcPageUnlockCode( "IWTop().eventProcessing = false;" ) ;
                        }
                        else
                        {
                            PageContext.AddToInitProcPageUnlockCode( "eventProcessing = true;" ) ;
                        }
                    } 
                    PageContext.AddToInitProc( "PageIsLoaded = true;" ) ;
                    if( FLockOnSubmit )
                    {
                        PageContext.AddToInitProc( "GActivateLock = true;" ) ;
                    }
                    else
                    {
                        PageContext.AddToInitProc( "GActivateLock = false;" ) ;
                    } 
                    // Initial rectangles use the form's current size, so a 800 by 600 form emits
                    // "IWTop().InitRects(800, 600);".
                    PageContext.AddToInitProc( SysUtils.Format( "IWTop().InitRects(%d, %d);" + IWUtils.Units.IWUtils.DebugEOL , new object[] { Width , Height } ) ) ;
                    PageContext.AddToInitProc( "IWTop().InitIWCLObjects();" + IWUtils.Units.IWUtils.DebugEOL ) ;
                    PageContext.AddScriptFile( "/js/IWCL.js_" +IWUtils.Units.IWUtils.GVersion ) ;
                    PageContext.AddScriptFile( "/js/IWAcc.js_" +IWUtils.Units.IWUtils.GVersion ) ;
                    PageContext.AddScriptFile( "/js/IWAjax.js_" +IWUtils.Units.IWUtils.GVersion ) ;
                    // The file-upload script is added only when the form holds visible file
                    // controls; otherwise the generator returns nothing to add.
                    PageContext.AddToJavaScriptOnce( GenerateFileSubmitScript( this ) ) ;
                    ContainerContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface( this ).InitContainerContext( PageContext.WebApplication ) ;
                    RenderComponents( ContainerContext , (TIWBasePageContext) PageContext ) ;
                    RenderWidgets( ContainerContext , PageContext ) ;
                    // Server-wide content files are registered before the form's own, so they come
                    // first in the page.
                    for( i =  0 ; i <= ( IWGlobal.Units.IWGlobal.GServerController.ContentFiles.Count ) - 1 ; i ++ )
                    {
                        AddContentFile( IWGlobal.Units.IWGlobal.GServerController.ContentFiles.get_Strings( i ) ) ;
                    } 
                    for( i =  0 ; i <= ( ContentFiles.Count ) - 1 ; i ++ )
                    {
                        AddContentFile( ContentFiles.get_Strings( i ) ) ;
                    } 
                    try
                    {
                        p = null ;
                        // The posting div exists only for umPartial forms and gets copies of the
                        // AppID and TrackID inputs; it is freed in both branches unless added to
                        // the body.
                        if( UpdateMode == TIWFormUpdateMode.umPartial )
                        {
                            p = new IWHTMLTag.TIWHTMLTag( "div" , null , 0 ) ;
                        } 
                        LForm = PageContext.FormTag ;
                        LForm.AddStringParam( "name" , "mainform" ) ;
                        LForm.AddStringParam( "method" , "post" ) ;
                        LForm.AddStringParam( "action" , FormAction ) ;
                        if( UpdateMode == TIWFormUpdateMode.umPartial )
                        {
                            p.AddStringParam( "ID" , "posting_div" ) ;
                            p.AddStringParam( "name" , "posting_div" ) ;
                            p.AddStringParam( "EXEC_CTRL" , WebApplication.ExecAction ) ;
                            p.AddStringParam( "TRG_CTRL" , "position:absolute;left:-100000px;top:-100000px;visibility:hidden;display:none;" ) ;
                        }
                        // Multipart encoding is set on the form when any control in the container
                        // context needs it, so file fields are posted.
                        if( ContainerContext.ControlEncode == IWTypes.TIWControlEncode.ceMPFormData )
                        {
                            LForm.AddStringParam( "enctype" , "multipart/form-data" ) ;
                        } 
                        // Each hidden field becomes an input with id "HIDDEN_" plus its name and
                        // an HTML-escaped value; ApplyParamsToControls reads the posted values
                        // back into HiddenFields.
                        for( i =  0 ; i <= ( HiddenFields.Count ) - 1 ; i ++ )
                        {
                            LInput = LForm.Contents.AddTag( "input" , false ) ;
                            LInput.AddStringParam( "type" , "hidden" ) ;
                            LInput.AddStringParam( "name" , HiddenFields.get_Names( i ) ) ;
                            LInput.AddStringParam( "id" , "HIDDEN_" + HiddenFields.get_Names( i ) ) ;
                            LInput.AddIntegerParam( "ignore" , -1 ) ;
                            LInput.AddStringParam( "value" , IWBaseForm.TIWBaseForm.TextToHTMLStringLiteral( TObjectHelper.ClassType( this ) , HiddenFields.get_Values( HiddenFields.get_Names( i ) ) ) ) ;
                        }
                        // These two inputs carry the submit-control name and parameter that
                        // ExecuteForm reads and clears on the next post.
                        LTag1 = LForm.Contents.AddTag( "input" , false ) ;
                        LTag1.AddStringParam( "type" , "hidden" ) ;
                        LTag1.AddStringParam( "name" , "IW_MainPageSubmitControl" ) ;
                        LTag2 = LForm.Contents.AddTag( "input" , false ) ;
                        LTag2.AddStringParam( "type" , "hidden" ) ;
                        LTag2.AddStringParam( "name" , "IW_MainPageSubmitControlParam" ) ;
                        LTag3 = LForm.Contents.AddTag( "input" , false ) ;
                        LTag3.AddStringParam( "type" , "hidden" ) ;
                        LTag3.AddStringParam( "name" , "IW_FormName_" ) ;
                        LTag3.AddStringParam( "value" , Name ) ;
                        LTag5 = LForm.Contents.AddTag( "input" , false ) ;
                        LTag5.AddStringParam( "type" , "hidden" ) ;
                        LTag5.AddStringParam( "name" , "IW_FormId_" ) ;
                        LTag5.AddStringParam( "value" , GetType().Name ) ;
                        // With hidden-field session tracking the AppID travels as a form input
                        // instead of in the URL.
                        if( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden )
                        {
                            LTag6 = LForm.Contents.AddTag( "input" , false ) ;
                            LTag6.AddStringParam( "type" , "hidden" ) ;
                            LTag6.AddStringParam( "name" , "AppID" ) ;
                            LTag6.AddStringParam( "value" , WebApplication.AppID ) ;
                            if( UpdateMode == TIWFormUpdateMode.umPartial )
                            {
                                LTag7 = p.Contents.AddTag( "input" , false ) ;
                                LTag7.AddStringParam( "type" , "hidden" ) ;
                                LTag7.AddStringParam( "name" , "AppID" ) ;
                                LTag7.AddStringParam( "value" , WebApplication.AppID ) ;
                            } 
                        }
                        if( FDoResizePrediction )
                        {
                            LTag9 = LForm.Contents.AddTag( "input" , false ) ;
                            LTag9.AddStringParam( "type" , "hidden" ) ;
                            LTag9.AddStringParam( "ID" , "LOADTIME" ) ;
                            LTag10 = LForm.Contents.AddTag( "input" , false ) ;
                            LTag10.AddStringParam( "type" , "hidden" ) ;
                            LTag10.AddStringParam( "ID" , "DELTATIME" ) ;
                        } 
                        // Cookie and hidden-field tracking both post the track id as IW_TrackID_;
                        // URL tracking adds no input here.
                        switch( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod )
                        {
                            case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
                            case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                                LTag11 = LForm.Contents.AddTag( "input" , false ) ;
                                LTag11.AddStringParam( "type" , "hidden" ) ;
                                LTag11.AddStringParam( "name" , "IW_TrackID_" ) ;
                                LTag11.AddIntegerParam( "ignore" , (int) WebApplication.TrackID ) ;
                                if( UpdateMode == TIWFormUpdateMode.umPartial )
                                {
                                    switch( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod )
                                    {
                                        case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
                                        case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                                            LTag12 = p.Contents.AddTag( "input" , false ) ;
                                            LTag12.AddStringParam( "type" , "hidden" ) ;
                                            LTag12.AddStringParam( "name" , "IW_TrackID_" ) ;
                                            LTag12.AddIntegerParam( "ignore" , (int) WebApplication.TrackID ) ;
                                            break;
                                    }
                                } 
                                break;
                        }
                        // A partial update writes only the hidden-frame document to AStream and
                        // skips the layout manager's page output.
                        if( WebApplication.IsPartialUpdate )
                        {
                            PageContext.AddToUpdateInitProc( FInitProc ) ;
                            if( IWGlobal.Units.IWGlobal.GServerController.HistoryEnabled )
                            {
                                PageContext.AddToUpdateInitProc( "IWTop().IWEnableHistory();" ) ;
                            } 
                            // Focus is moved only when the active control changed since the last
                            // render; the flag is cleared so a later update leaves the user's
                            // focus alone.
                            if( ( ActiveControl != null ) && FActiveControlChanged )
                            {
                                PageContext.AddToUpdateInitProcFocusCode( "IWTop().GActiveControl=\"" + ActiveControl.HTMLName + "\"" + IWUtils.Units.IWUtils.DebugEOL ) ;
                                FActiveControlChanged = false ;
                            } 
                            PageContext.AddToUpdateInitProcFocusCode( "if( IWTop().GActiveControl ) { var c = IWTop().FindFocus(IWTop().GActiveControl); if(c) { try { c.focus(); } catch(e) {} } }" ) ;
                            AddSubmitIFrame( AStream ) ;
                            s = p ;
                            SysUtils.FreeAndNil( ref s ); p = s as IWHTMLTag.TIWHTMLTag ;
                        }
                        else
                        {
                            // Head content starts with the theme-compatibility and generator meta
                            // tags; the generator tag also carries license text when license
                            // tracking is on.
                            w = "<META HTTP-EQUIV=\"MSThemeCompatible\" Content=\"" + SWSystem.Units.SWSystem.iif( FXPTheme , "yes" , "no" ) + "\">" + IWUtils.Units.IWUtils.DebugEOL + "<META Name=\"GENERATOR\" content=\"IntraWeb v" + "9.0.42" + SWSystem.Units.SWSystem.iif( IWGlobal.Units.IWGlobal.GServerController.LicenseTracking , "-" + SWSystem.Units.SWSystem.iif( IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval , "Evaluation" , SysUtils.IntToStr( IWKlooch.Units.IWKlooch.GLicense.SerialNoVal ) ) , "" ) + "\">" + IWUtils.Units.IWUtils.DebugEOL ;
                            if( IWGlobal.Units.IWGlobal.GServerController.HTMLHeaders.Count > 0 )
                            {
                                w += IWGlobal.Units.IWGlobal.GServerController.HTMLHeaders.Text ;
                            } 
                            switch( WebApplication.BrowserSubType )
                            {
                                case IWTypes.TIWBrowserSubtype.brsIphone:
                                case IWTypes.TIWBrowserSubtype.brsIpod:
                                    // The device-support setting is tested as a bit set: the bit
                                    // at the browser subtype's ordinal must be set for the
                                    // fixed-width viewport tag to be emitted.
                                    if( ( ( (ushort) IWGlobal.Units.IWGlobal.GServerController.SpecialDeviceSupport ) & ( 1 << (byte) WebApplication.BrowserSubType ) ) != 0 )
                                    {
                                        w += "<meta name=\"viewport\" content=\"width=320; initial-scale=1.0; maximum-scale=1.0; user-scalable=0;\"/>" ;
                                    } 
                                    break;
                            }
                            if( !IWGlobal.Units.IWGlobal.GServerController.EnableImageToolbar )
                            {
                                w += IWUtils.Units.IWUtils.DebugEOL + "<meta http-equiv=\"imagetoolbar\" content=\"false\">" ;
                            } 
                            // A configured no-script URL takes precedence over a no-script file
                            // name; the file name is resolved against the files URL.
                            if( !string.IsNullOrEmpty( IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.URL ) )
                            {
                                w += IWUtils.Units.IWUtils.DebugEOL + "<noscript><meta http-equiv=\"refresh\" content=\"0;url=" + IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.URL + "\"></noscript>" ;
                            }
                            else if( !string.IsNullOrEmpty( IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.Filename ) )
                            {
                                w += IWUtils.Units.IWUtils.DebugEOL + "<noscript><meta http-equiv=\"refresh\" content=\"0;url=" + IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.Location( IWGlobal.Units.IWGlobal.GServerController.FilesURL ) + "\"></noscript>" ;
                            } 
                            if( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod != 0 )
                            {
                                w += IWUtils.Units.IWUtils.DebugEOL + "<base target=\"_top\">" ;
                            } 
                            // The same local first holds the style sheet location and later the
                            // background image location; an empty style sheet location adds no
                            // link.
                            LBackgroundImage = StyleSheet.Location( IWGlobal.Units.IWGlobal.GServerController.FilesURL ) ;
                            if( !string.IsNullOrEmpty( LBackgroundImage ) )
                            {
                                w += "<link href=\"" + LBackgroundImage + "\" rel=\"stylesheet\" type=\"text/css\">" + IWUtils.Units.IWUtils.DebugEOL ;
                            } 
                            // One browser-specific script is added per known browser family, and
                            // Gecko and Safari share one file; other browsers get none.
                            switch( PageContext.Browser )
                            {
                                case IWTypes.TIWBrowser.brIE:
                                    PageContext.AddScriptFile( "/js/IWExplorer.js_" +IWUtils.Units.IWUtils.GVersion ) ;
                                    break;
                                case IWTypes.TIWBrowser.brOpera:
                                    PageContext.AddScriptFile( "/js/IWOpera.js_" +IWUtils.Units.IWUtils.GVersion ) ;
                                    break;
                                case IWTypes.TIWBrowser.brGecko:
                                case IWTypes.TIWBrowser.brSafari:
                                    PageContext.AddScriptFile( "/js/IWGecko.js_"  +IWUtils.Units.IWUtils.GVersion ) ;
                                    break;
                            }
                            LBackgroundImage = Background.Location( IWGlobal.Units.IWGlobal.GServerController.FilesURL ) ;
                            LBody = PageContext.BodyTag ;
                            // The locker element is created whenever either lock is enabled, with
                            // the loading image only when the server shows the animation. The page
                            // is locked at once only when LockUntilLoaded is set.
                            if( LockUntilLoaded || LockOnSubmit )
                            {
                                if( IWGlobal.Units.IWGlobal.GServerController.ShowLoadingAnimation )
                                {
                                    LLoadingImage = PageContext.WebApplication.InternalURLBase + "/gfx/loading.gif" ;
                                }
                                else 
                                {
                                    LLoadingImage = "" ;
                                } 
                                LScript = LBody.Contents.AddTag( "script" , false ) ;
                                LScript.AddStringParam( "type" , "text/javascript" ) ;
                                LScript.Contents.AddText( "createIWLocker(\"" + LLoadingImage + "\");" , false ) ;
                                if( LockUntilLoaded )
                                {
                                    LScript.Contents.AddText( "ActivateLock();" , false ) ;
                                }
                            } 
                            if( !FLeftToRight )
                            {
                                LBody.AddStringParam( "DIR" , "RTL" ) ;
                            } 
                            LBody.AddColor( "BGCOLOR" , BGColor ) ;
                            LBody.AddStringParam( "BACKGROUND" , LBackgroundImage ) ;
                            LBody.AddStringParam( "BGPROPERTIES" , SWSystem.Units.SWSystem.iif( Background.Fixed , "fixed" , "" ) ) ;
                            LBody.AddColor( "TEXT" , TextColor ) ;
                            LBody.AddColor( "LINK" , LinkColor ) ;
                            LBody.AddColor( "VLINK" , VLinkColor ) ;
                            LBody.AddIntegerParam( "LEFTMARGIN" , 0 ) ;
                            LBody.AddIntegerParam( "TOPMARGIN" , 0 ) ;
                            LBody.AddStringParam( "ONLOAD" , "PageIsLoaded = true;" ) ;
                            LBody.AddStringParam( "ONUNLOAD" , "FormUnLoad();" ) ;

                            LBody.AddStringParam( "ONSUBMIT" , "GSubmitting = false;" ) ;
                            // The hidden IWFRAME iframe is added only when resize prediction is on
                            // and an OnResize handler exists; in Internet Explorer it gets a
                            // script source instead of none.
                            if( FDoResizePrediction && ( OnResize != null ) )
                            {
                                LTag1 = LBody.Contents.AddTag( "iframe" , false ) ;
                                LTag1.AddStringParam( "ID" , "IWFRAME" ) ;
                                LTag1.AddStringParam( "name" , "IWFRAME" ) ;
                                if( PageContext.Browser == IWTypes.TIWBrowser.brIE )
                                {
                                    LTag1.AddStringParam( "src" , "javascript:false;" ) ;
                                }
                            } 
                            // Without a progress indicator the page still declares PreScript and
                            // PostScript as false, so client code can test them.
                            if( ProgressIndicator != null )
                            {
                                LBody.Contents.AddText( ProgressIndicator.Render() , false ) ;
                                if( !string.IsNullOrEmpty( ProgressIndicator.PreScript.Text ) )
                                {
                                    LBody.Contents.AddText( "<script language=\"Javascript\">var PreScript=true; function PreProgressScript() {" + ProgressIndicator.PreScript.Text + "}</script>" , false ) ;
                                } 
                                if( !string.IsNullOrEmpty( ProgressIndicator.PostScript.Text ) )
                                {
                                    LBody.Contents.AddText( "<script language=\"Javascript\">var PostScript=true; function PostProgressScript() {" + ProgressIndicator.PostScript.Text + "}</script>" , false ) ;
                                } 
                            }
                            else
                            {
                                LBody.Contents.AddText( "<script language=\"Javascript\">var PreScript=false;PostScript=false;</script>" , false ) ;
                            } 
                            // A partial-mode form's first full page also gets the hidden submit
                            // iframe and its cache file; AStream is not needed in this path.
                            if( UpdateMode == TIWFormUpdateMode.umPartial )
                            {
                                AddSubmitIFrame( null ) ;
                            } 
                            PageContext.AddToInitProc( "if (document.body.leftMargin < 0 && document.body.topMargin < 0) {" + IWUtils.Units.IWUtils.DebugEOL + "  document.body.leftMargin = 0;" + IWUtils.Units.IWUtils.DebugEOL + "  document.body.topMargin = 0;" + IWUtils.Units.IWUtils.DebugEOL + "}" + IWUtils.Units.IWUtils.DebugEOL + "IWTop().InitObjects();" + IWUtils.Units.IWUtils.DebugEOL ) ;
                            // With a default-action handler, FormDefaultSubmit submits through the
                            // first submit-type element inside the event source, or with an empty
                            // name when there is none. Without a handler it only returns false.
                            if( get_OnDefaultAction() != null )
                            {
                                PageContext.AddToJavaScriptOnce( "function FormDefaultSubmit()" + IWUtils.Units.IWUtils.DebugEOL + "{ " + IWUtils.Units.IWUtils.DebugEOL + "   var i;" + IWUtils.Units.IWUtils.DebugEOL + "   for (i = 0; i < event.srcElement.all.length; i++) {" + IWUtils.Units.IWUtils.DebugEOL + "     if (event.srcElement.all[i].type == \"submit\") {" + IWUtils.Units.IWUtils.DebugEOL + "       SubmitClickConfirm(event.srcElement.all[i].name, \"default\", true, \"\");" + IWUtils.Units.IWUtils.DebugEOL + "       return false;" + IWUtils.Units.IWUtils.DebugEOL + "     }" + IWUtils.Units.IWUtils.DebugEOL + "   }" + IWUtils.Units.IWUtils.DebugEOL + "    SubmitClickConfirm(\"\", \"default\", true, \"\");" + IWUtils.Units.IWUtils.DebugEOL + "}" + IWUtils.Units.IWUtils.DebugEOL ) ;
                            }
                            else
                            {
                                PageContext.AddToJavaScriptOnce( "function FormDefaultSubmit()" + IWUtils.Units.IWUtils.DebugEOL + "{return false;}" ) ;
                            } 
                            PageContext.AddToJavaScriptOnce( "var IWCLIE=" +SWSystem.Units.SWSystem.iif( UpdateMode == TIWFormUpdateMode.umPartial , "false" , "true" )+";" ) ;
                            // A server resize timeout of zero or less falls back to 600, so a
                            // timeout of 0 emits "var IWSessionCheck=600;".
                            PageContext.AddToJavaScriptOnce( "var IWSessionCheck=" +SWSystem.Units.SWSystem.iif( ( IWGlobal.Units.IWGlobal.GServerController.ServerResizeTimeout > 0 ) , SysUtils.IntToStr( IWGlobal.Units.IWGlobal.GServerController.ServerResizeTimeout ) , "600" )+";" ) ;
                            PageContext.AddToJavaScriptOnce( "var GWebAppPath=\"" + WebApplication.AppURLBase + "\";" + IWUtils.Units.IWUtils.DebugEOL + "var GAppID=\"" + WebApplication.AppID + "\";" + IWUtils.Units.IWUtils.DebugEOL + "var GTrackID=" + SysUtils.IntToStr( (long) WebApplication.TrackID ) + ";" + IWUtils.Units.IWUtils.DebugEOL ) ;
                            PageContext.AddToJavaScriptOnce( "function IWTop(){return window;}" ) ;
                            PageContext.AddToJavaScriptOnce( "var GActiveControl = null;" ) ;
                            if( ActiveControl != null )
                            {
                                PageContext.AddToInitProcFocusCode( "GActiveControl=\"" + ActiveControl.HTMLName + "\";" ) ;
                                PageContext.AddToInitProcFocusCode( "if (GActiveControl) { var xElem; xElem = FindFocus(GActiveControl); if (xElem != null) { xElem.focus();}}" ) ;
                            }
                            else
                            {
                                PageContext.AddToJavaScriptOnce( "var GActiveControl=null;" ) ;
                            } 
                            // The resize callback URL follows the session tracking method. With
                            // cookies, AppURLBase "/app" and TrackID 5 give
                            // "/app/?IW_TrackID_=5&callback=IWSIZE". URL and hidden tracking use
                            // "/objectupdate" and add the AppID.
                            if( FDoResizePrediction && ( OnResize != null ) )
                            {
                                switch( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod )
                                {
                                    case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
                                        LSessionUrl = WebApplication.AppURLBase + "/?IW_TrackID_=" + SysUtils.IntToStr( (long) WebApplication.TrackID ) ;
                                        break;
                                    case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
                                    case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                                        LSessionUrl = WebApplication.AppURLBase + "/objectupdate?IW_TrackID_=" + SysUtils.IntToStr( (long) WebApplication.TrackID ) + "&AppID=" + WebApplication.AppID ;
                                        break;
                                } 
                                PageContext.AddToJavaScriptOnce( "var IWCLLoc=\"" + LSessionUrl + "&callback=IWSIZE\";" ) ;
                            } 
                            // History stays enabled in the browser only when the server enables it
                            // and the form posts multipart data; otherwise IWEnableHistory is an
                            // empty function.
                            if( !IWGlobal.Units.IWGlobal.GServerController.HistoryEnabled || ( ContainerContext.ControlEncode != IWTypes.TIWControlEncode.ceMPFormData ) )
                            {
                                PageContext.AddToJavaScriptOnce( "function IWEnableHistory() {}" ) ;
                            } 
                            PageContext.AddToJavaScriptOnce( SWSystem.Units.SWSystem.iif( JavaScript.Text , IWUtils.Units.IWUtils.DebugEOL + JavaScript.Text , "" ) + SWSystem.Units.SWSystem.iif( JavaScriptOnce , IWUtils.Units.IWUtils.DebugEOL + JavaScriptOnce , "" ) ) ;
                            LContainerLayout = (ContainerContext.LayoutManager as TIWContainerLayout) ;
                            // The layout manager receives the form's and the page context's extra
                            // headers, the built meta tags and the rendered script file tags as
                            // one head string.
                            LContainerLayout.HeadContent = ( ExtraHeader.Text + IWUtils.Units.IWUtils.DebugEOL + PageContext.ExtraHeader.Text + IWUtils.Units.IWUtils.DebugEOL + w + PageContext.RenderScriptFiles() ) + l ;
                            PageContext.AddToInitProc( FInitProc ) ;
                            // FinalizeContext runs after the last init code is added and before
                            // the body is completed and processed.
                            PageContext.FinalizeContext() ;
                            // The posting div is appended after the form body together with a
                            // literal closing FORM text.
                            if( p != null )
                            {
                                PageContext.BodyTag.Contents.AddTagAsObject( p , false ) ;
                                PageContext.BodyTag.Contents.AddText( "</FORM>" , false ) ;
                            }
                            else
                            {
                                s = p ;
                                SysUtils.FreeAndNil( ref s ); p = s as IWHTMLTag.TIWHTMLTag ;
                            } 
                            LContainerLayout.Process( AStream , ContainerContext , (TIWBasePageContext) PageContext ) ;
                            // The layout manager is detached once it has written the page, since a
                            // new container context and binding are made for each render.
                            LContainerLayout.SetContainer( null ) ;
                        } 
                    }
                    finally
                    {
                        // Cleared whether or not rendering succeeded, so script queued for this
                        // render never leaks into the next.
                        FInitProc = "" ;
                    } 
                }
                finally
                {
                    DoAfterRender() ;
                    s = FPageContext ;
                    SysUtils.FreeAndNil( ref s ); FPageContext = s as IWRenderContext.TIWPageContext40 ;
                    ClearRealTabOrders() ;
                } 
            } 
        }

        /// <summary>
        /// Builds the form's own "control" XML element for a callback, with one CDATA "hiddenfield"
        /// child per hidden field. If building throws, the partial element is freed and null is
        /// returned, which callers must handle.
        /// </summary>
        public IWXMLTag.TIWXMLTag RenderAsync(
            TIWContainerContext AContext )
        {
            IWXMLTag.TIWXMLTag RESULT ;
            int i ;
            IWXMLTag.TIWXMLTag l ;
            RESULT = new IWXMLTag.TIWXMLTag( "control" , null , 0 ) ;
            try
            {
                RESULT.AddStringParam( "ID" , Name ) ;
                RESULT.AddStringParam( "type" , "IWFORM" ) ;
                for( i =  0 ; i <= ( HiddenFields.Count - 1 ) ; i ++ )
                {
                    l = new IWXMLTag.TIWXMLTag( "hiddenfield" , null , 0 ) ;
                    l.CDATA = true ;
                    l.AddStringParam( "ID" , HiddenFields.get_Names( i ) ) ;
                    l.Contents.AddText( HiddenFields.get_ValueFromIndex( i ) , false ) ;
                    RESULT.Contents.AddTagAsObject( l , false ) ;
                }
            }
            catch( Exception )
            {
                object S = RESULT ;
                SysUtils.FreeAndNil( ref S ); RESULT = S as IWXMLTag.TIWXMLTag ;
            }
            return RESULT ;
        }

        /// <summary>
        /// Null between full renders, because GenerateForm frees the context at the end of each
        /// full render.
        /// </summary>
        public IWRenderContext.TIWPageContext40 PageContext
        {
            get
            {
                IWRenderContext.TIWPageContext40 RESULT = FPageContext ;
                return RESULT ;
            }
        }

        [Browsable(false)]
        public bool DoResizePrediction
        {
            get
            {
                bool RESULT = FDoResizePrediction ;
                return RESULT ;
            }
            set
            {
                FDoResizePrediction = value ;
            }
        }

        public new TIWContainerContext ContainerContext
        {
            get
            {
                TIWContainerContext RESULT = base.ContainerContext ;
                return RESULT ;
            }
            [param: In]
            set
            {
                base.ContainerContext = value ;
            }
        }

        [Browsable(false)]
        public string JavaScriptOnce
        {
            get
            {
                string RESULT = FJavaScriptOnce ;
                return RESULT ;
            }
            set
            {
                FJavaScriptOnce = value ;
            }
        }

        [Browsable(false)]
        public TList RealTabOrderList
        {
            get
            {
                TList RESULT = FRealTabOrderList ;
                return RESULT ;
            }
        }

        /// <summary>
        /// Reads and writes the inherited layout-manager field as a container layout. Assigning
        /// detaches the old manager and drops its free notification, then registers the new one and
        /// binds it to this form, so a destroyed manager is reported through Notification.
        /// </summary>
        public new TIWContainerLayout LayoutMgr
        {
            get
            {
                TIWContainerLayout RESULT = FLayoutMgr as TIWContainerLayout ;
                return RESULT ;
            }
            set
            {
                if( FLayoutMgr != null )
                {
                    FLayoutMgr.SetContainer( null ) ;
                    Borland.Vcl.TComponentHelper.RemoveFreeNotification( FLayoutMgr , this ) ;
                }
                FLayoutMgr = value ;
                if( FLayoutMgr != null )
                {
                    Borland.Vcl.TComponentHelper.FreeNotification( FLayoutMgr , this ) ;
                    FLayoutMgr.SetContainer( this ) ;
                }
            }
        }

        public bool BrowserSecurityCheck
        {
            get
            {
                bool RESULT = FBrowserSecurityCheck ;
                return RESULT ;
            }
            set
            {
                FBrowserSecurityCheck = value ;
            }
        }

        /// <summary>
        /// Assigning here stores the control without setting FActiveControlChanged, so a partial
        /// update does not refocus because of this setter alone.
        /// </summary>
        [Browsable(true)]
        public TIWCustomControl ActiveControl
        {
            get
            {
                TIWCustomControl RESULT = FActiveControl ;
                return RESULT ;
            }
            set
            {
                FActiveControl = value ;
            }
        }

        /// <summary>
        /// Assignment copies into the owned background through SetBackground instead of replacing
        /// the object.
        /// </summary>
        [Browsable(true)]
        public TIWBackground Background
        {
            get
            {
                TIWBackground RESULT = FBackground ;
                return RESULT ;
            }
            [param: In]
            set
            {
                SetBackground( value ) ;
            }
        }

        [Browsable(true)]
        public bool HandleTabs
        {
            get
            {
                bool RESULT = FHandleTabs ;
                return RESULT ;
            }
            set
            {
                FHandleTabs = value ;
            }
        }

        [Browsable(true)]
        public bool LeftToRight
        {
            get
            {
                bool RESULT = FLeftToRight ;
                return RESULT ;
            }
            set
            {
                FLeftToRight = value ;
            }
        }

        [Browsable(true)]
        public bool LockUntilLoaded
        {
            get
            {
                bool RESULT = FLockUntilLoaded ;
                return RESULT ;
            }
            set
            {
                FLockUntilLoaded = value ;
            }
        }

        [Browsable(true)]
        public bool LockOnSubmit
        {
            get
            {
                bool RESULT = FLockOnSubmit ;
                return RESULT ;
            }
            set
            {
                FLockOnSubmit = value ;
            }
        }

        /// <summary>
        /// Assignment copies into the owned reference through SetStyleSheet and is rejected at run
        /// time during a partial update.
        /// </summary>
        [Browsable(true)]
        public IWFileReference.TIWFileReference StyleSheet
        {
            get
            {
                IWFileReference.TIWFileReference RESULT = FStyleSheet ;
                return RESULT ;
            }
            [param: In]
            set
            {
                SetStyleSheet( value ) ;
            }
        }

        public new bool ShowHint
        {
            get
            {
                bool RESULT = base.ShowHint ;
                return RESULT ;
            }
            set
            {
                base.ShowHint = value ;
            }
        }

        public new bool stored_ShowHint()
        {
            bool RESULT = base.stored_ShowHint() ;
            return RESULT ;
        }

        /// <summary>
        /// Write-only property forwarding to SetServerOnResize.
        /// </summary>
        [Browsable(true)]
        public bool ServerOnResize
        {
            [param: In]
            set
            {
                SetServerOnResize( value ) ;
            }
        }

        /// <summary>
        /// Assignment goes through SetProgressIndicator, which keeps the free notifications in step
        /// with the stored reference.
        /// </summary>
        [Browsable(true)]
        public TIWProgressIndicator ProgressIndicator
        {
            get
            {
                TIWProgressIndicator RESULT = GetProgressIndicator() ;
                return RESULT ;
            }
            [param: In]
            set
            {
                SetProgressIndicator( value ) ;
            }
        }

        [Browsable(true)]
        public string Theme
        {
            get
            {
                string RESULT = FTheme ;
                return RESULT ;
            }
            set
            {
                FTheme = value ;
            }
        }

        /// <summary>
        /// The default-action accessors lock on the form instance, so concurrent reads and writes
        /// of the handler do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDefaultAction()
        {
            TNotifyEvent RESULT = FOnDefaultAction ;
            return RESULT ;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDefaultAction(
            TNotifyEvent Value )
        {
            FOnDefaultAction = Value ;
        }

        /// <summary>
        /// Holds at most one handler: adding replaces the current one, and removing clears it only
        /// when the given handler is the current one.
        /// </summary>
        public event TNotifyEvent OnDefaultAction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDefaultAction( value ) ;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if( get_OnDefaultAction() == value )
                {
                    set_OnDefaultAction( null ) ;
                }
            }
        }

        public new TNotifyEvent OnResize
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent RESULT = base.OnResize ;
                return RESULT ;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnResize = value ;
            }
        }

        [Browsable(true)]
        public bool XPTheme
        {
            get
            {
                bool RESULT = FXPTheme ;
                return RESULT ;
            }
            set
            {
                FXPTheme = value ;
            }
        }

        /// <summary>
        /// Assignment copies the lines into the owned list through SetJavaScript.
        /// </summary>
        [Browsable(true)]
        public TStringList JavaScript
        {
            get
            {
                TStringList RESULT = FJavaScript ;
                return RESULT ;
            }
            set
            {
                SetJavaScript( value ) ;
            }
        }

        public TIWForm(
            Component AOwner )
            : base( AOwner )
        {
        }

        /// <summary>
        /// Forwards the marker-based creation arguments to the base form unchanged.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TIWForm(
            Component AOwner ,
            [In] [DefaultParameterValue( 0 )] int ADummy ,
            [In] [DefaultParameterValue( default( IWBaseForm.TIWBaseFormCreateMarker ) )] IWBaseForm.TIWBaseFormCreateMarker ACreateKind )
            : base( AOwner , ADummy , ACreateKind )
        {
        }

        /// <summary>
        /// The explicit interface members below forward to these protected members, which call the
        /// base class, so both paths give the same result.
        /// </summary>
        protected internal new string ContainerName()
        {
            string RESULT = base.ContainerName() ;
            return RESULT ;
        }

        string IWBaseInterfaces.IIWBaseContainer.ContainerName()
        {
            return this.ContainerName() ;
        }

        protected internal override string ContainerPrefix()
        {
            string RESULT = base.ContainerPrefix() ;
            return RESULT ;
        }

        protected internal new string ContainerClassname()
        {
            string RESULT = base.ContainerClassname() ;
            return RESULT ;
        }

        string IWBaseInterfaces.IIWBaseContainer.ContainerClassname()
        {
            return this.ContainerClassname() ;
        }

        protected internal override void DoRender()
        {
            base.DoRender() ;
        }

        protected internal new Component InterfaceInstance()
        {
            Component RESULT = base.InterfaceInstance() ;
            return RESULT ;
        }

        Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance()
        {
            return this.InterfaceInstance() ;
        }

        protected internal new void IWAddComponent(
            Component AComponent )
        {
            base.IWAddComponent( AComponent ) ;
        }

        void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(
            Component AComponent )
        {
            this.IWAddComponent( AComponent ) ;
        }

        protected internal new void IWRemoveComponent(
            Component AComponent )
        {
            base.IWRemoveComponent( AComponent ) ;
        }

        void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(
            Component AComponent )
        {
            this.IWRemoveComponent( AComponent ) ;
        }

        protected internal new int IWFindComponent(
            Component AComponent )
        {
            int RESULT = base.IWFindComponent( AComponent ) ;
            return RESULT ;
        }

        int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(
            Component AComponent )
        {
            return this.IWFindComponent( AComponent ) ;
        }

        protected internal new Component FindComponentByName(
            string AControl )
        {
            Component RESULT = base.FindComponentByName( AControl ) ;
            return RESULT ;
        }

        Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(
            string AControl )
        {
            return this.FindComponentByName( AControl ) ;
        }

        public new Component get_Component(
            int AIndex )
        {
            Component RESULT = base.get_Component( AIndex ) ;
            return RESULT ;
        }

        public new int IWComponentsCount
        {
            get
            {
                int RESULT = base.IWComponentsCount ;
                return RESULT ;
            }
        }

        public new int Width
        {
            get
            {
                int RESULT = base.Width ;
                return RESULT ;
            }
            set
            {
                base.Width = value ;
            }
        }

        public new int Height
        {
            get
            {
                int RESULT = base.Height ;
                return RESULT ;
            }
            set
            {
                base.Height = value ;
            }
        }

        /// <summary>
        /// Walks a container's tab-order list in order and appends each item that reports a tab
        /// order. A nested container is expanded in place, so its children take its position. For a
        /// list of A, a container holding B and C, then D, the result is A, B, C, D, and the
        /// container itself is never added.
        /// </summary>
        private static void AddTabOrdersRecursively( 
            IWContainer.TIWContainer AContainer , 
            TList AList ) 
        { 
            int i ;
            object O ;
            for( i = 0 ; i <= ( AContainer.TabOrderList.Count - 1 ) ; i ++ )
            {
                O = AContainer.TabOrderList.get_Items( i ) ;
                if( O is IWContainer.TIWContainer )
                {
                    AddTabOrdersRecursively( O as IWContainer.TIWContainer , AList ) ;
                }
                else if( ( IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface( O ) != null ) && IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface( O ).HasTabOrder )
                {
                    AList.Add( O ) ;
                }
            }
        }
        
        /// <summary>
        /// Collects every visible file control under c into s, keyed by HTML name. Container
        /// controls are searched only while visible, forms always, and frames through their owned
        /// components only while visible, so a file field inside a hidden panel is skipped.
        /// </summary>
        private static void CollectFileControls( 
            Component c , 
            TStrings s ) 
        { 
            int index ;
            IWBaseInterfaces.IIWBaseContainer bcont ;
            if( ( c is IWCompEdit.TIWFile ) && ( c as IWCompEdit.TIWFile ).Visible )
            {
                s.AddObject( ( c as IWBaseHTMLControl.TIWBaseHTMLControl ).HTMLName , c ) ;
            }
            bcont = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface( c ) ;
            if( bcont != null )
            {
                if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( c , typeof( IWBaseInterfaces.IIWBaseControl ).TypeHandle ) )
                {
                    if( IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface( c ).Visible )
                    {
                        for( index = 0 ; index <= ( bcont.IWComponentsCount - 1 ) ; index ++ )
                        {
                            CollectFileControls( bcont[index] , s ) ;
                        }
                    }
                }
                else if( IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface( c , typeof( IWHTML40Interfaces.IIWHTML40Form ).TypeHandle ) )
                {
                    for( index = 0 ; index <= ( bcont.IWComponentsCount - 1 ) ; index ++ )
                    {
                        CollectFileControls( bcont[index] , s ) ;
                    }
                }
            }
            else if( c is TFrame && ( c as TFrame ).Visible )
            {
                for( index = 0 ; index <= ( TComponentHelper.get_ComponentCount( c as TFrame ) - 1 ) ; index ++ )
                {
                    CollectFileControls( TComponentHelper.get_Components( c as TFrame , index ) , s ) ;
                }
            }
        }
        
        /// <summary>
        /// Builds the script that uploads the form's file fields one at a time before the main
        /// submit. Each call of SubmitNextFile posts the next file field's frame form with the
        /// submit name, parameter and a track id offset by the file index. After the last field,
        /// the main form is submitted. Returns null when the form has no visible file controls.
        /// </summary>
        private static string GenerateFileSubmitScript( 
            [In] TIWForm AForm ) 
        { 
            string RESULT = default ;
            TStringList lf ;
            int i ;
            lf = new TStringList() ;
            // The sorted list orders the uploads by HTML name, so with fields B and A, file 0 is A
            // and file 1 is B.
            lf.Sorted = true ;
            try
            {
                CollectFileControls( AForm , lf ) ;
                if( lf.Count > 0 )
                {
                    RESULT = "var file=0;\r\nfunction SubmitNextFile(AName,AParam){\r\n" ;
                    for( i = 0 ; i <= ( lf.Count - 1 ) ; i++ )
                    {
                        RESULT += "if (file==" + SysUtils.IntToStr( i ) + "){" + IWUtils.Units.IWUtils.DebugEOL + lf.get_Strings( i ) + ".document.forms[0].IW_MainPageSubmitControl.value=AName;" + IWUtils.Units.IWUtils.DebugEOL + lf.get_Strings( i ) + ".document.forms[0].IW_MainPageSubmitControlParam.value=AParam;" + IWUtils.Units.IWUtils.DebugEOL ;
                        if( ( lf.get_Objects( i ) as IWCompEdit.TIWFile ).get_OnStatus() != null )
                        {
                            RESULT += ( lf.get_Objects( i ) as IWCompEdit.TIWFile ).GetAsyncOnStatus() + IWUtils.Units.IWUtils.DebugEOL ;
                        } 
                        switch( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod )
                        {
                            case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
                            case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
                                // With URL or cookie tracking, the frame form's action carries the
                                // offset track id and the application id in its path. Hidden
                                // tracking writes the offset id into the frame's IW_TrackID_ input
                                // instead.
                                RESULT += lf.get_Strings( i ) + ".document.forms[0].action=\"" + AForm.WebApplication.InternalURLBase + "/upload/\"+(file+GTrackID)+\"/\"+GAppID;" + IWUtils.Units.IWUtils.DebugEOL ;
                                break;
                            case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                                RESULT += lf.get_Strings( i ) + ".document.forms[0].IW_TrackID_.value=(file+GTrackID);" + IWUtils.Units.IWUtils.DebugEOL ;
                                break;
                        }
                        RESULT += lf.get_Strings( i ) + ".document.forms[0].submit();" + IWUtils.Units.IWUtils.DebugEOL + "} else " ;
                    }
                    // The generated function increments the counter on every call and returns
                    // false, so two file fields take three calls: two uploads and then the main
                    // submit.
                    RESULT += "{ SubmitClickConfirm(AName,AParam,false,\"\");}" + IWUtils.Units.IWUtils.DebugEOL + "file++;return false;" + IWUtils.Units.IWUtils.DebugEOL + "}" + IWUtils.Units.IWUtils.DebugEOL ;
                } 
            }
            finally
            {
                lf.Free() ;
            } 
            return RESULT ; 
        }
        
        /// <summary>
        /// Copies posted values into the form's hidden fields and input controls. It returns true
        /// only when a non-empty IW_MainPageSubmitControl is still in Params when it is called.
        /// Errors from individual controls are collected and raised together as one exception after
        /// every control has been tried.
        /// </summary>
        private static bool ApplyParamsToControls( 
            [In] TIWForm AForm ) 
        { 
            bool RESULT ;
            int i ;
            TStringList l ;
            Component[] AComponents ;
            int ii ;
            IWBaseInterfaces.IIWInputControl fe ;
            IWBaseInterfaces.IIWMultiInputControl im ;
            IWBaseInterfaces.IIWBaseControl bci ;
            IWBaseInterfaces.IIWBaseComponent BComponent ;
            TStrings NotEditable ;
            string _value ;
            object O ;
            // A posted value for a hidden field replaces the stored value and is removed from
            // Params, so it is not offered to controls as well.
            for( i =  0 ; i <= ( AForm.HiddenFields.Count - 1 ) ; i ++ )
            {
                if( !string.IsNullOrEmpty( AForm.Params.get_Values( AForm.HiddenFields.get_Names( i ) ) ) )
                {
                    AForm.HiddenFields.set_Values( AForm.HiddenFields.get_Names( i ) , AForm.Params.get_Values( AForm.HiddenFields.get_Names( i ) ) ) ;
                    AForm.Params.set_Values( AForm.HiddenFields.get_Names( i ) , "" ) ;
                } 
            }
            l = new TStringList() ;
            try
            {
                l.Assign( AForm.Params ) ;
                RESULT = !string.IsNullOrEmpty( l.get_Values( "IW_MainPageSubmitControl" ) ) ;
                AForm.Params.Clear() ;
                // Rebuilds Params so repeated names are joined into one entry with "~|~|~" between
                // values. For example, a=1 and a=2 become a=1~|~|~2.
                while( l.Count > 0 ) 
                {
                    if( !string.IsNullOrEmpty( AForm.Params.get_Values( l.get_Names( 0 ) ) ) )
                    {
                        AForm.Params.set_Values( l.get_Names( 0 ) , AForm.Params.get_Values( l.get_Names( 0 ) ) + "~|~|~" + l.get_Values( l.get_Names( 0 ) ) ) ;
                    }
                    else
                    {
                        AForm.Params.Add( l.get_Names( 0 ) + "=" + l.get_Values( l.get_Names( 0 ) ) ) ;
                    } 
                    l.Delete( 0 ) ;
                }
            }
            finally
            {
                l.Free() ;
            } 
            // The submit-control entries are removed before matching, so no control receives them
            // as input.
            AForm.Params.set_Values( "IW_MainPageSubmitControl" , "" ) ;
            AForm.Params.set_Values( "IW_MainPageSubmitControlParam" , "" ) ;
            l = new TStringList() ;
            try
            {
                l.Duplicates = TDuplicates.dupAccept ;
                for( i =  0 ; i <= ( AForm.Params.Count - 1 ) ; i ++ )
                {
                    // Names are upper-cased before the component search, and one name may match
                    // several components.
                    AComponents = IWBaseForm.Units.IWBaseForm.LocateComponent( SysUtils.UpperCase( AForm.Params.get_Names( i ) ) , AForm , 0 ) ;
                    for( ii =  0 ; ii <= ( ( ( AComponents != null ) ? AComponents.Length : 0 ) - 1 ) ; ii ++ )
                    {
                        if( IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent( AComponents[ii] ) )
                        {
                            BComponent = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface( AComponents[ii] ) ;
                            try
                            {
                                if( ( BComponent != null ) && BComponent.SupportsInput() )
                                {
                                    if( IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl( BComponent.InterfaceInstance() ) )
                                    {
                                        try
                                        {
                                            bci = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface( BComponent.InterfaceInstance() ) ;
                                            // The continue skips only this component for this
                                            // parameter; the finally still clears the interface
                                            // reference.
                                            if( !bci.Visible )
                                            {
                                                continue ;
                                            } 
                                        }
                                        finally
                                        {
                                            bci = null ;
                                        } 
                                    }
                                    // A single-input control keeps only the first parameter
                                    // matched to it. A multi-input control also takes each further
                                    // distinct parameter line, so every named part can be set
                                    // below.
                                    if( ( ( IWBaseInterfaces.Units.IWBaseInterfaces.MultiInputInterface( BComponent.InterfaceInstance() ) != null ) && l.IndexOf( AForm.Params.get_Strings( i ) ) < 0 ) || ( l.IndexOfObject( BComponent.InterfaceInstance() ) == -1 ) )
                                    {
                                        l.AddObject( AForm.Params.get_Strings( i ) , BComponent.InterfaceInstance() ) ;
                                    } 
                                } 
                            }
                            finally
                            {
                                BComponent = null ;
                            } 
                        } 
                    }
                }
                NotEditable = new TStringList() ;
                try
                {
                    for( i = 0 ; i <= ( l.Count - 1 ) ; i++ )
                    {
                        try
                        {
                            _value = l.get_Values( l.get_Names( i ) ) ;
                            try
                            {
                                fe = IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface( l.get_Objects( i ) ) ;
                                // A file control's field counts in its frame's post, which names it in IW_ActionParam:
                                // the main form's post carries the field alone and leaves the upload and its name.
                                if( fe.ControlEncode == IWTypes.TIWControlEncode.ceMPFormData && !SysUtils.SameText( AForm.Params.get_Values( "IW_ActionParam" ) , l.get_Names( i ) ) )
                                {
                                    continue ;
                                }
                                // Only editable controls receive the value. A multi-input control
                                // also gets it by parameter name, and a running test framework
                                // records the assignment.
                                if( fe.Editable )
                                {
                                    fe.SetValue( _value ) ;
                                    try
                                    {
                                        im = IWBaseInterfaces.Units.IWBaseInterfaces.MultiInputInterface( l.get_Objects( i ) ) ;
                                        if( im != null )
                                        {
                                            im.SetValueByName( l.get_Names( i ) , _value ) ;
                                        }
                                    }
                                    finally
                                    {
                                        im = null ;
                                    } 
                                    if( IWGlobal.Units.IWGlobal.GTestFramework != null )
                                    {
                                        IWGlobal.Units.IWGlobal.GTestFramework.RecordValueSet( AForm.GetType().Name , l.get_Names( i ) , _value ) ;
                                    } 
                                } 
                                // A multipart control gets the uploaded file posted under its
                                // name, or null when the application has no file list.
                                if( fe.ControlEncode == IWTypes.TIWControlEncode.ceMPFormData )
                                {
                                    fe.SetFileValue( AForm.PageContext.WebApplication.FileList == null ? null : AForm.PageContext.WebApplication.FindFile( l.get_Names( i ) ) ) ;
                                } 
                            }
                            finally
                            {
                                fe = null ;
                            }
                        }
                        catch( Exception E )
                        {
                            // The failing control is named by its friendly name when it is a
                            // custom control, else by its component name, so one bad control does
                            // not stop the others.
                            NotEditable.Add( IWResourceStrings.Units.IWResourceStrings.RSControlProcessException + ( ( l.get_Objects( i ) as TIWCustomControl )?.FriendlyName ?? TComponentHelper.get_Name( l.get_Objects( i ) as Component ) ) + IWResourceStrings.Units.IWResourceStrings.RSControlProcessException_1 + E.Message ) ;
                        } 
                    }
                    if( NotEditable.Count > 0 )
                    {
                        // The resource message receives "s" when more than one control failed and
                        // the collected lines as its detail.
                        throw new IWException.EIWException( SysUtils.Format( (String) IWResourceStrings.Units.IWResourceStrings.RSTrappedException , new object[] { (string) SWSystem.Units.SWSystem.iif( ( NotEditable.Count > 1 ) , "s" , "" ) , (string) NotEditable.Text } ) ) ;
                    } 
                }
                finally
                {
                    O = NotEditable ;
                    SysUtils.FreeAndNil( ref O ); NotEditable = O as TStrings ;
                } 
            }
            finally
            {
                l.Free() ;
            } 
            return RESULT ; 
        }
        /// <summary>
        /// Interface indexer mapping a component index to get_Component.
        /// </summary>
        Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
        /// <summary>
        /// Exposes the protected UpdateMode through the HTML 4.0 form interface for both reading
        /// and writing.
        /// </summary>
        TIWFormUpdateMode IWHTML40Interfaces.IIWHTML40Form.UpdateMode { get { return this.UpdateMode; } set { this.UpdateMode = value; } }
    }
}
