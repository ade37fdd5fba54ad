/*
 * Holds the rendering context for one component: the component, its container and page contexts,
 * the web application taken from the container, a post-render string, and a markup-language tag
 * that it frees on Dispose. TIWBasePageContext carries only the web application and provides Clear
 * and AppendContext as empty virtual hooks. Both classes pass the Delphi-style object methods
 * (Free, ClassType, ClassName and the rest) to TObjectHelper, giving either the instance or the
 * metaclass cast to TClass. TIWBaseComponentContextClass is a class-reference alias whose
 * GetOriginalType returns the metaclass of TIWBaseComponentContext.
 */
namespace IWBaseRenderContext {
    using IWBaseRenderContext.Units;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using Borland;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Security;
    using System.Xml.Serialization;
    [TUnitName("IWBaseRenderContext")]
    public partial class TIWBaseComponentContext : IDisposable {
        
        /// <summary>
        /// This is set once in the constructor, and the Component property exposes it read-only.
        /// </summary>
        internal Component FComponent;
        
        /// <summary>
        /// It can be replaced later through ContainerContext, but FWebApplication keeps the value
        /// read at construction.
        /// </summary>
        internal TIWContainerContext FContainerContext;
        
        internal TIWBasePageContext FBasePageContext;
        
        /// <summary>
        /// This is plain storage, and no code in this class reads it.
        /// </summary>
        internal string FPostRender;
        
        /// <summary>
        /// Dispose uses this flag so that a second call returns without freeing the tag again.
        /// </summary>
        internal protected bool Disposed_;
        
        /// <summary>
        /// Dispose frees whichever tag is held at that moment.
        /// </summary>
        internal IWMarkupLanguageTag.TIWMarkupLanguageTag FMarkupLanguageTag;
        
        internal IWApplication.TIWApplication FWebApplication;
        
        /// <summary>
        /// The setter only swaps the reference. Ownership passes to Dispose, which frees the tag
        /// held when it runs.
        /// </summary>
        internal void SetMarkupLanguageTag([In] IWMarkupLanguageTag.TIWMarkupLanguageTag AMarkupLanguageTag) {
            this.FMarkupLanguageTag = AMarkupLanguageTag;
        }
        
        public TIWBaseComponentContext(Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) : 
                base() {
            this.FContainerContext = AContainerContext;
            this.FComponent = AComponent;
            // Reading WebApplication dereferences AContainerContext, so a null container throws
            // here. The component and the page context are stored without checks.
            this.FWebApplication = AContainerContext.WebApplication;
            this.FBasePageContext = APageContext;
        }
        
        public virtual void Dispose() {
            // A repeat call exits before the tag is touched.
            if (this.Disposed_) { return; };
            {object __o1 = this.FMarkupLanguageTag;
                SysUtils.FreeAndNil(ref __o1);
                // FreeAndNil sets the local to null, so the "as" cast writes null back and the
                // field no longer points at the freed tag.
                this.FMarkupLanguageTag = __o1 as IWMarkupLanguageTag.TIWMarkupLanguageTag;}
            // The flag is set only after the tag is freed, so an exception in FreeAndNil leaves
            // the context undisposed.
            this.Disposed_ = true;
        }
        
        [Browsable(false)]
        public TIWBasePageContext BasePageContext {
            get {
                return this.FBasePageContext;
            }
        }
        
        [Browsable(false)]
        public TIWContainerContext ContainerContext {
            get {
                return this.FContainerContext;
            }
            // Changing the container does not update WebApplication.
            set {
                this.FContainerContext = value;
            }
        }
        
        [Browsable(false)]
        public Component Component {
            get {
                return this.FComponent;
            }
        }
        
        [Browsable(false)]
        public IWMarkupLanguageTag.TIWMarkupLanguageTag MarkupLanguageTag {
            get {
                return this.FMarkupLanguageTag;
            }
            [param: In]
            set {
                // This goes through SetMarkupLanguageTag, so it follows the same ownership rule as
                // that method.
                this.SetMarkupLanguageTag(value);
            }
        }
        
        [Browsable(false)]
        public IWApplication.TIWApplication WebApplication {
            get {
                return this.FWebApplication;
            }
        }
        
        [Browsable(false)]
        public string PostRender {
            get {
                return this.FPostRender;
            }
            set {
                this.FPostRender = value;
            }
        }
        
        public void Free() {
            // This is a Delphi-style Free that delegates to TObjectHelper instead of calling
            // Dispose directly.
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Static class methods take the metaclass as Self and cast it to TClass before delegating.
        /// </summary>
        [TMethod(0x4)]
        public static string ClassName(TIWBaseComponentContext.MetaTIWBaseComponentContext Self) {
            return TObjectHelper.ClassName(((TClass)(Self)));
        }
        
        [TMethod(0x4)]
        public static bool ClassNameIs(TIWBaseComponentContext.MetaTIWBaseComponentContext Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(((TClass)(Self)), Name);
        }
        
        [TMethod(0x4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TIWBaseComponentContext.MetaTIWBaseComponentContext Self) {
            return TObjectHelper.ClassParent(((TClass)(Self)));
        }
        
        [TMethod(0x4)]
        public static Type ClassInfo(TIWBaseComponentContext.MetaTIWBaseComponentContext Self) {
            return TObjectHelper.ClassInfo(((TClass)(Self)));
        }
        
        [TMethod(0x4)]
        public static bool InheritsFrom(TIWBaseComponentContext.MetaTIWBaseComponentContext Self, TClass AClass) {
            return TObjectHelper.InheritsFrom(((TClass)(Self)), AClass);
        }
        
        [TMethod(0x4)]
        public static MemberInfo MethodAddress(TIWBaseComponentContext.MetaTIWBaseComponentContext Self, [In] string AName) {
            return TObjectHelper.MethodAddress(((TClass)(Self)), AName);
        }
        
        [TMethod(0x4)]
        public static string MethodName(TIWBaseComponentContext.MetaTIWBaseComponentContext Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(((TClass)(Self)), ACode);
        }
        
        /// <summary>
        /// Instance-level helpers pass this object itself to TObjectHelper.
        /// </summary>
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TIWBaseComponentContext() {
            // This runs the unit's class constructor before the type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWBaseRenderContext).TypeHandle);
        }
    }
    
    [TUnitName("IWBaseRenderContext")]
    public partial class TIWBasePageContext {
        
        /// <summary>
        /// This is given at construction and exposed read-only.
        /// </summary>
        internal IWApplication.TIWApplication FWebApplication;
        
        public TIWBasePageContext(IWApplication.TIWApplication AWebApplication) : 
                base() {
            this.FWebApplication = AWebApplication;
        }
        
        /// <summary>
        /// The body is empty here. ADesignTime defaults to false.
        /// </summary>
        public virtual void Clear([DefaultParameterValue(false)] bool ADesignTime) {
        }
        
        /// <summary>
        /// The base page context ignores the appended context.
        /// </summary>
        public virtual void AppendContext(TIWBaseComponentContext AContext) {
        }
        
        [Browsable(false)]
        public IWApplication.TIWApplication WebApplication {
            get {
                return this.FWebApplication;
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Like the component context, these pass the metaclass cast to TClass.
        /// </summary>
        [TMethod(0x4)]
        public static string ClassName(TIWBasePageContext.MetaTIWBasePageContext Self) {
            return TObjectHelper.ClassName(((TClass)(Self)));
        }
        
        [TMethod(0x4)]
        public static bool ClassNameIs(TIWBasePageContext.MetaTIWBasePageContext Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(((TClass)(Self)), Name);
        }
        
        [TMethod(0x4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TIWBasePageContext.MetaTIWBasePageContext Self) {
            return TObjectHelper.ClassParent(((TClass)(Self)));
        }
        
        [TMethod(0x4)]
        public static Type ClassInfo(TIWBasePageContext.MetaTIWBasePageContext Self) {
            return TObjectHelper.ClassInfo(((TClass)(Self)));
        }
        
        [TMethod(0x4)]
        public static bool InheritsFrom(TIWBasePageContext.MetaTIWBasePageContext Self, TClass AClass) {
            return TObjectHelper.InheritsFrom(((TClass)(Self)), AClass);
        }
        
        [TMethod(0x4)]
        public static MemberInfo MethodAddress(TIWBasePageContext.MetaTIWBasePageContext Self, [In] string AName) {
            return TObjectHelper.MethodAddress(((TClass)(Self)), AName);
        }
        
        [TMethod(0x4)]
        public static string MethodName(TIWBasePageContext.MetaTIWBasePageContext Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(((TClass)(Self)), ACode);
        }
        
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TIWBasePageContext() {
            // This triggers the same unit class constructor as the component context.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWBaseRenderContext).TypeHandle);
        }
    }
    
    /// <summary>
    /// This is a class-reference alias for TIWBaseComponentContext.
    /// </summary>
    [TClassRef(typeof(TIWBaseComponentContext))]
    public class TIWBaseComponentContextClass : TAliasTypeBase {
        
        public TIWBaseComponentContextClass() {
        }
        
        public Type GetOriginalType() {
            // Returns the metaclass type rather than TIWBaseComponentContext itself.
            return typeof(TIWBaseComponentContext.MetaTIWBaseComponentContext);
        }
    }
}
