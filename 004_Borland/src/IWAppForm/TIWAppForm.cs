/*
 * Sets up an application-level web form. After the base initialization it fixes the form type and
 * output setting, releases itself if a release was already requested, and sizes itself to 300 by
 * 200. At render time it takes the form action from its web application before the base class
 * writes the form. Two static overloads register a main form class in global state: one takes a
 * .NET Type and the other a metaclass, and each is stored in its own global field.
 */
namespace IWAppForm {
    using IWAppForm.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using Borland;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Xml.Serialization;
    using System.Security;
    [TUnitName("IWAppForm")]
    public partial class TIWAppForm : IWForm.TIWForm {
        
        [TIdentifier("CreateNew")]
        public TIWAppForm(Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker AParam) : 
                base(AOwner, ADummy, AParam) {
        }
        
        public TIWAppForm(Component AOwner) : 
                base(AOwner) {
        }
        
        internal protected override void InitControl() {
            base.InitControl();
            this.FFormType = IWTypes.TIWFormType.ftApp;
            this.FFormOutput = IWTypes.TIWFormOutput.foHTML40;
            // The release runs only after the type and output are set, and the size is still
            // assigned after it.
            if (this.FReleaseCalled) {
                this.Release();
            }
            this.Width = 300;
            this.Height = 200;
        }
        
        public override void GenerateForm(IWStreams.TIWRenderStream AStream) {
            // This is copied before calling the base, so anything the base renders sees the web
            // application's current action.
            this.FormAction = this.WebApplication.FormAction;
            base.GenerateForm(AStream);
        }
        
        /// <summary>
        /// Returns the shared TIWShowMessage metaclass instance as this form's message form class.
        /// </summary>
        public override IWBaseForm.TIWBaseForm.MetaTIWBaseForm MessageForm() {
            return TIWShowMessage.MetaTIWShowMessage.Instance;
        }
        
        public static void SetAsMainForm(Type AMainFormType) {
            // Only the .NET-type field is set, and the metaclass field from the other overload is
            // left as it was.
            IWGlobal.Units.IWGlobal.GMainFormClass_NET = AMainFormType;
        }
        
        [TMethod(0x4)]
        public static void SetAsMainForm(TIWAppForm.MetaTIWAppForm Self) {
            // Only the metaclass field is set, and the .NET-type field is untouched.
            IWGlobal.Units.IWGlobal.GMainFormClass = Self;
        }
        
        /// <summary>
        /// The property is overridden only to change its designer attributes, which make it
        /// browsable with a default of 0. Get and set pass straight to the base.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(0))]
        internal protected override IWTypes.TIWFormUpdateMode UpdateMode {
            get {
                return base.UpdateMode;
            }
            [param: In]
            set {
                base.UpdateMode = value;
            }
        }
        
        static TIWAppForm() {
            // This forces the unit's class constructor to run before the type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWAppForm).TypeHandle);
        }
    }
}
