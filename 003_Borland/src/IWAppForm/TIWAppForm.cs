/*
 * Defines the application-level web form: it sets the base form up as an app form that produces
 * HTML 4.0 and points its form action at the running web application before each render. Static
 * methods record which form class the framework treats as the main form, through a global setting.
 */
namespace IWAppForm {
   using System;
   using IWMarkupLanguageTag;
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
   
   [TUnitNameAttribute("IWAppForm")]
   public class TIWAppForm : IWForm.TIWForm
   {
      /// <summary>
      /// The base initialization runs first, so the settings below overwrite whatever it set. A
      /// release requested before this point is carried out here, and the default size becomes 300
      /// by 200.
      /// </summary>
      protected internal override void InitControl()
      {
         base.InitControl();
         FFormType = IWTypes.TIWFormType.ftApp;
         FFormOutput = IWTypes.TIWFormOutput.foHTML40;
         if (FReleaseCalled)
         {
            Release();
         }
         Width = 300;
         Height = 200;
      }
      
      public override void GenerateForm(IWStreams.TIWRenderStream AStream)
      {
         // The action is copied from the web application on every render, before the base class
         // writes the form, so the generated form uses the current application's action.
         FormAction = WebApplication.FormAction;
         base.GenerateForm(AStream);
      }
      
      public override IWBaseForm.TIWBaseForm.jt MessageForm()
      {
         IWBaseForm.TIWBaseForm.jt result = TIWShowMessage.lw.auz;
         return result;
      }
      
      /// <summary>
      /// Both overloads only store the given class in a global. The Type overload fills the .NET
      /// class slot, and the other stores the class reference passed as Self.
      /// </summary>
      public static void SetAsMainForm(Type AMainFormType)
      {
         IWGlobal.Units.IWGlobal.GMainFormClass_NET = AMainFormType;
      }
      
      [TMethodAttribute(4u)]
      public static void SetAsMainForm(jq Self)
      {
         IWGlobal.Units.IWGlobal.GMainFormClass = Self;
      }
      
      [Browsable(true)]
      [DefaultValue(IWTypes.TIWFormUpdateMode.umNormal)]
      protected internal override IWTypes.TIWFormUpdateMode UpdateMode
      {
         get
         {
            IWTypes.TIWFormUpdateMode result = default(IWTypes.TIWFormUpdateMode);
            result = base.UpdateMode;
            return result;
         }
         [param: In]
         set
         {
            base.UpdateMode = value;
         }
      }
      static TIWAppForm()
      {
         // Forces the unit's class constructor to run before this class is first used, so that
         // unit's initialization has already happened.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
      }
      public TIWAppForm(Component AOwner) : base(AOwner)
      {
      }
      
      [TIdentifierAttribute("CreateNew")]
      public TIWAppForm(Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(IWBaseForm.TIWBaseForm.xs.wfNormal)] IWBaseForm.TIWBaseForm.xs c) : base(AOwner, ADummy, c)
      {
      }
   }
}
