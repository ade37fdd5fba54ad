/*
 * Two page forms, one producing HTML 4.0 and one producing HTML 3.2, that share the same
 * post-target rules and the same property set. A form either posts to itself or posts to an
 * explicit action. Setting a non-empty FormAction clears PostToSelf, and turning PostToSelf on
 * clears the action. ExecuteForm first renders every component into the page context through the
 * matching HTML container interface and only then runs the base form. ProduceResponse and
 * AutoProcess start as true, and the HTTP context is a plain stored field.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.Web;
using IWRenderContext;
using IWTypes;
using IWHTML32Interfaces;
using IWHTML40Interfaces;
using IWBaseForm;
using IWContainer;
using IWForm;
using IWForm32;

namespace IWNETPageForms
{
    [DesignerCategory("Form"), TUnitNameAttribute("IWNETPageForms"), ToolboxItem(false), Designer("Torrerix.Intraweb.Design.FormDesigner, Torrerix.Intraweb.Design", typeof(System.ComponentModel.Design.IRootDesigner))]
    public partial class TIWPageForm : TIWForm
    {
        protected internal bool FAutoProcess;
        /// <summary>
        /// Kept false whenever a non-empty form action is set; SetFormAction and SetPostToSelf
        /// maintain this rule.
        /// </summary>
        protected internal bool FPostToSelf;
        protected internal bool FProduceResponse;
        protected internal System.Web.HttpContext FContext;

        /// <summary>
        /// The assigned value is ignored: every write stores umAll, so this form always ends up in
        /// that update mode.
        /// </summary>
        protected internal override TIWFormUpdateMode UpdateMode { set
        {
            base.UpdateMode = TIWFormUpdateMode.umAll;
        } }

        /// <summary>
        /// The base stores the action first, then a non-empty action turns PostToSelf off. A null
        /// or empty action leaves PostToSelf as it was, so clearing FormAction does not switch
        /// posting to self back on.
        /// </summary>
        protected internal override void SetFormAction([In] string AValue)
        {
            base.SetFormAction(AValue);
            if ((AValue != null ? AValue.Length : 0) > 0)
            {
                this.FPostToSelf = false;
            }
        }

        /// <summary>
        /// Turning the flag on clears the action field directly rather than through SetFormAction,
        /// so the two setters never call each other. Example: setting FormAction to "next" and then
        /// PostToSelf to true leaves the action empty and the flag true; setting PostToSelf to
        /// false afterwards leaves the action empty.
        /// </summary>
        protected internal void SetPostToSelf([In] bool AValue)
        {
            if (AValue)
            {
                this.FFormAction = "";
            }
            this.FPostToSelf = AValue;
        }

        /// <summary>
        /// Marks the form as a page form with HTML 4.0 output, and starts ProduceResponse and
        /// AutoProcess as true.
        /// </summary>
        public TIWPageForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            this.FFormType = TIWFormType.ftPage;
            this.FFormOutput = TIWFormOutput.foHTML40;
            this.FProduceResponse = true;
            this.FAutoProcess = true;
        }

        /// <summary>
        /// The container context is created from the page's web application before the components
        /// render into it. The page context is then cleared, and only after that does the base form
        /// execute.
        /// </summary>
        public override void ExecuteForm()
        {
            this.ContainerContext = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(this).InitContainerContext(this.PageContext.WebApplication);
            IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(this).RenderComponents(this.ContainerContext, this.PageContext);
            this.PageContext.Clear(false);
            base.ExecuteForm();
        }

        [Browsable(false)]
        public bool ProduceResponse
        {
            get
            {
                bool FProduceResponse = this.FProduceResponse;
                return FProduceResponse;
            }
            set
            {
                this.FProduceResponse = value;
            }
        }

        [Browsable(false)]
        public System.Web.HttpContext Context
        {
            get
            {
                System.Web.HttpContext FContext = this.FContext;
                return FContext;
            }
            set
            {
                this.FContext = value;
            }
        }

        [Browsable(true)]
        public bool AutoProcess
        {
            get
            {
                bool FAutoProcess = this.FAutoProcess;
                return FAutoProcess;
            }
            set
            {
                this.FAutoProcess = value;
            }
        }

        [Browsable(true)]
        public string FormAction
        {
            get
            {
                string FormAction = base.FormAction;
                return FormAction;
            }
            [param: In]
            set
            {
                base.FormAction = value;
            }
        }

        /// <summary>
        /// Writes go through SetPostToSelf so that turning the flag on also clears the form action.
        /// </summary>
        [Browsable(true)]
        public bool PostToSelf
        {
            get
            {
                bool FPostToSelf = this.FPostToSelf;
                return FPostToSelf;
            }
            [param: In]
            set
            {
                this.SetPostToSelf(value);
            }
        }

        static TIWPageForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETPageForms.Units.IWNETPageForms).TypeHandle);
        }

        /// <summary>
        /// CreateNew constructor: the dummy and marker parameters only select this overload and are
        /// passed on unchanged. Unlike the other constructor, it sets none of the page defaults
        /// itself.
        /// </summary>
        [TIdentifierAttribute("CreateNew")]
        public TIWPageForm(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
            : base(AOwner, ADummy, c)
        {
        }
    }

    [DesignerCategory("Form"), TUnitNameAttribute("IWNETPageForms"), Designer("Torrerix.Intraweb.Design.Form32Designer, Torrerix.Intraweb.Design", typeof(System.ComponentModel.Design.IRootDesigner)), ToolboxItem(false)]
    public partial class TIWPageForm32 : TIWForm32
    {
        /// <summary>
        /// Same fields as in TIWPageForm; this class repeats that logic for HTML 3.2 output and
        /// leaves UpdateMode as inherited.
        /// </summary>
        protected internal bool FAutoProcess;
        protected internal bool FPostToSelf;
        protected internal bool FProduceResponse;
        protected internal System.Web.HttpContext FContext;

        /// <summary>
        /// Same rule as in TIWPageForm: a non-empty action switches PostToSelf off, and an empty
        /// one leaves it unchanged.
        /// </summary>
        protected internal override void SetFormAction([In] string AValue)
        {
            base.SetFormAction(AValue);
            if ((AValue != null ? AValue.Length : 0) > 0)
            {
                this.FPostToSelf = false;
            }
        }

        /// <summary>
        /// Turning posting to self on clears the action field directly, as TIWPageForm does.
        /// </summary>
        protected internal void SetPostToSelf([In] bool AValue)
        {
            if (AValue)
            {
                this.FFormAction = "";
            }
            this.FPostToSelf = AValue;
        }

        /// <summary>
        /// Same defaults as TIWPageForm, except that the output is HTML 3.2.
        /// </summary>
        public TIWPageForm32(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            this.FFormType = TIWFormType.ftPage;
            this.FFormOutput = TIWFormOutput.foHTML32;
            this.FProduceResponse = true;
            this.FAutoProcess = true;
        }

        /// <summary>
        /// Renders through the HTML 3.2 container interface in the same order as
        /// TIWPageForm.ExecuteForm: create the context, render, clear, then run the base form.
        /// </summary>
        public override void ExecuteForm()
        {
            this.ContainerContext = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ContainerInterface(this).InitContainerContext(this.PageContext.WebApplication);
            IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ContainerInterface(this).RenderComponents(this.ContainerContext, this.PageContext);
            this.PageContext.Clear(false);
            base.ExecuteForm();
        }

        [Browsable(false)]
        public bool ProduceResponse
        {
            get
            {
                bool FProduceResponse = this.FProduceResponse;
                return FProduceResponse;
            }
            set
            {
                this.FProduceResponse = value;
            }
        }

        [Browsable(false)]
        public System.Web.HttpContext Context
        {
            get
            {
                System.Web.HttpContext FContext = this.FContext;
                return FContext;
            }
            set
            {
                this.FContext = value;
            }
        }

        [Browsable(true)]
        public bool AutoProcess
        {
            get
            {
                bool FAutoProcess = this.FAutoProcess;
                return FAutoProcess;
            }
            set
            {
                this.FAutoProcess = value;
            }
        }

        [Browsable(true)]
        public string FormAction
        {
            get
            {
                string FormAction = base.FormAction;
                return FormAction;
            }
            [param: In]
            set
            {
                base.FormAction = value;
            }
        }

        [Browsable(true)]
        public bool PostToSelf
        {
            get
            {
                bool FPostToSelf = this.FPostToSelf;
                return FPostToSelf;
            }
            [param: In]
            set
            {
                this.SetPostToSelf(value);
            }
        }

        /// <summary>
        /// Runs the unit's static initialisation before this form type is used.
        /// </summary>
        static TIWPageForm32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETPageForms.Units.IWNETPageForms).TypeHandle);
        }

        /// <summary>
        /// Pass-through CreateNew constructor that sets no page defaults itself.
        /// </summary>
        [TIdentifierAttribute("CreateNew")]
        public TIWPageForm32(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
            : base(AOwner, ADummy, c)
        {
        }
    }

}
