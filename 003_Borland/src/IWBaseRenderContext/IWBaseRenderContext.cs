/*
 * Holds the state that ties a component to where it is rendered. TIWBaseComponentContext keeps the
 * component, its container context, the page context, the web application, the markup tag built
 * for it and a post-render string. The web application is read from the container context once, in
 * the constructor, so later changes to ContainerContext do not change it. The component context
 * owns its markup tag and frees it on the first Dispose. TIWBasePageContext carries only the
 * application and has empty Clear and AppendContext hooks; both classes forward TObject-style
 * helpers such as Free and ClassName to TObjectHelper.
 */
namespace IWBaseRenderContext {
   using System;
   using IWMarkupLanguageTag;
   using IWApplication;
   using IWRenderContext;
   using Borland.Delphi.System;
   using System.ComponentModel;
   using Borland.Vcl;
   using System.Web;
   using Borland.Vcl.Units;
   using Borland.Delphi;
   using Borland.Delphi.Units;
   using IWMarkupLanguages;
   using IWStreams;
   using System.Runtime.InteropServices;
   
   [TUnitNameAttribute("IWBaseRenderContext")]
   public partial class TIWBaseComponentContext : IDisposable
   {
      internal Component FComponent;
      
      internal TIWContainerContext FContainerContext;
      
      internal TIWBasePageContext FBasePageContext;
      
      /// <summary>
      /// Exposed through PostRender. This class only stores the value and never reads it itself.
      /// </summary>
      internal String FPostRender;
      
      /// <summary>
      /// Set by Dispose, so a second call does nothing and the tag is not freed twice.
      /// </summary>
      protected internal Boolean Disposed_;
      
      /// <summary>
      /// Only replaces the stored reference. Whichever tag is stored when Dispose runs is the one
      /// that gets freed.
      /// </summary>
      internal void SetMLTag([In] IWMarkupLanguageTag.TIWMarkupLanguageTag Value)
      {
         FMLTag = Value;
      }
      
      /// <summary>
      /// AContainerContext must not be null, because its WebApplication is read here. AComponent
      /// and APageContext are stored as given, without checks.
      /// </summary>
      public TIWBaseComponentContext(Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
      {
         FContainerContext = AContainerContext;
         FComponent = AComponent;
         FWebApplication = AContainerContext.WebApplication;
         FBasePageContext = APageContext;
      }
      
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            // FreeAndNil takes an Object by reference, so the tag goes through a temporary.
            // Writing the temporary back leaves FMLTag null once the tag has been freed.
            Object TempRefParam1 = FMLTag;
            SysUtils.FreeAndNil(ref TempRefParam1);
            FMLTag = TempRefParam1 as IWMarkupLanguageTag.TIWMarkupLanguageTag;
            Disposed_ = true;
         }
      }
      
      [Browsable(false)]
      public TIWBasePageContext BasePageContext
      {
         get
         {
            TIWBasePageContext result = default(TIWBasePageContext);
            result = FBasePageContext;
            return result;
         }
      }
      
      [Browsable(false)]
      public TIWContainerContext ContainerContext
      {
         get
         {
            TIWContainerContext result = default(TIWContainerContext);
            result = FContainerContext;
            return result;
         }
         // Reassigning the container does not refresh WebApplication. That property keeps the
         // application captured by the constructor.
         set
         {
            FContainerContext = value;
         }
      }
      
      [Browsable(false)]
      public Component Component
      {
         get
         {
            Component result = default(Component);
            result = FComponent;
            return result;
         }
      }
      
      [Browsable(false)]
      public IWMarkupLanguageTag.TIWMarkupLanguageTag MarkupLanguageTag
      {
         get
         {
            IWMarkupLanguageTag.TIWMarkupLanguageTag result = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
            result = FMLTag;
            return result;
         }
         [param: In]
         set
         {
            SetMLTag(value);
         }
      }
      
      [Browsable(false)]
      public TIWApplication WebApplication
      {
         get
         {
            TIWApplication result = default(TIWApplication);
            result = FWebApplication;
            return result;
         }
      }
      
      [Browsable(false)]
      public String PostRender
      {
         get
         {
            String result = default(String);
            result = FPostRender;
            return result;
         }
         set
         {
            FPostRender = value;
         }
      }
      /// <summary>
      /// Free and the static helpers below forward to TObjectHelper, which gives this class the
      /// Delphi object-style methods. The static ones take the instance as Self.
      /// </summary>
      public void Free()
      {
         TObjectHelper.Free(this);
      }
      
      [return: TAliasTypeAttribute(typeof(TClassReference))]
      public TClassReference ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      
      [TMethodAttribute(4u)]
      public static String ClassName(jo Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      
      [TMethodAttribute(4u)]
      public static Boolean ClassNameIs(jo Self, [In] String Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [TMethodAttribute(4u)]
      [return: TAliasTypeAttribute(typeof(TClassReference))]
      public static TClassReference ClassParent(jo Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      
      [TMethodAttribute(4u)]
      public static Type ClassInfo(jo Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      
      [TMethodAttribute(4u)]
      public static Boolean InheritsFrom(jo Self, TClassReference AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [TMethodAttribute(4u)]
      public static System.Reflection.MemberInfo MethodAddress(jo Self, [In] String AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      
      [TMethodAttribute(4u)]
      public static String MethodName(jo Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      
      public Object FieldAddress([In] String AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }
      
      public void Dispatch(ref Object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
   }
   
   [TUnitNameAttribute("IWBaseRenderContext")]
   public partial class TIWBasePageContext
   {
      /// <summary>
      /// The application is fixed at construction, and this class keeps no other state of its own.
      /// </summary>
      public TIWBasePageContext(TIWApplication AWebApplication)
      {
         FWebApplication = AWebApplication;
      }
      
      /// <summary>
      /// Both hooks do nothing in this class, so calling them on a plain page context has no
      /// effect. Derived classes can override them, and ADesignTime defaults to false.
      /// </summary>
      public virtual void Clear([DefaultParameterValue(false)] bool ADesignTime)
      {
      }
      
      public virtual void AppendContext(TIWBaseComponentContext AContext)
      {
      }
      
      [Browsable(false)]
      public TIWApplication WebApplication
      {
         get
         {
            TIWApplication result = default(TIWApplication);
            result = FWebApplication;
            return result;
         }
      }
      /// <summary>
      /// Forwards to TObjectHelper in the same way as the component context does.
      /// </summary>
      public void Free()
      {
         TObjectHelper.Free(this);
      }
      
      [return: TAliasTypeAttribute(typeof(TClassReference))]
      public TClassReference ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      
      [TMethodAttribute(4u)]
      public static String ClassName(jp Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      
      [TMethodAttribute(4u)]
      public static Boolean ClassNameIs(jp Self, [In] String Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [TMethodAttribute(4u)]
      [return: TAliasTypeAttribute(typeof(TClassReference))]
      public static TClassReference ClassParent(jp Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      
      [TMethodAttribute(4u)]
      public static Type ClassInfo(jp Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      
      [TMethodAttribute(4u)]
      public static Boolean InheritsFrom(jp Self, TClassReference AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [TMethodAttribute(4u)]
      public static System.Reflection.MemberInfo MethodAddress(jp Self, [In] String AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      
      [TMethodAttribute(4u)]
      public static String MethodName(jp Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      
      public Object FieldAddress([In] String AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }
      
      public void Dispatch(ref Object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
   }
}
