/*
 * Implements a radio group whose items are strings in an owned list and whose selection is an
 * index. RenderHTML emits one input per item; all share HTMLName and each carries its own index as
 * its value. SetValue turns the posted index back into ItemIndex, so picking "Green" from Red,
 * Green, Blue posts "1" and sets ItemIndex to 1. Changes to the list, the layout or the posted
 * value call Invalidate so the group redraws.
 */
namespace IWExtCtrls32 {
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public class TIWCustomRadioGroup32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl {
        /// <summary>
        /// -1 means nothing is selected. Values below -1 are clamped up to -1, but no upper bound
        /// against Items.Count is applied.
        /// </summary>
        protected internal int FItemIndex;
        
        /// <summary>
        /// Created in InitControl and freed in Dispose. The control owns this list, and SetItems
        /// copies into it rather than replacing it.
        /// </summary>
        protected internal Borland.Vcl.TStringList FItems;
        
        protected internal IWBaseHTMLControl.TIWRadioGroupLayout FLayout;
        
        /// <summary>
        /// Wired to FItems.OnChange, so any edit to the list, including one made through the Items
        /// getter, marks the control for redraw.
        /// </summary>
        protected internal void OnItemsChange(object ASender) {
            this.Invalidate();
        }
        
        /// <summary>
        /// Assign copies the source list's strings into the owned list, so later edits to the
        /// caller's list do not reach this control.
        /// </summary>
        protected internal void SetItems(Borland.Vcl.TStringList AValue) {
            FItems.Assign(AValue);
            this.Invalidate();
        }
        
        /// <summary>
        /// Layout only picks the separator written after each item in RenderHTML; storing it
        /// invalidates so the new spacing is rendered.
        /// </summary>
        protected internal void SetLayout([InAttribute()] IWBaseHTMLControl.TIWRadioGroupLayout AValue) {
            FLayout = AValue;
            this.Invalidate();
        }
        
        /// <summary>
        /// Parses the posted text with StrToIntDef, so empty or non-numeric input gives -1 (no
        /// selection), and "-7" becomes -1 through the clamp. "5" is kept even when the list has
        /// fewer items, in which case no item renders as checked. Invalidate is needed because the
        /// ItemIndex setter alone does not redraw.
        /// </summary>
        protected internal virtual void SetValue([InAttribute()] string AValue) {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent)) {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            }
            this.ItemIndex = Borland.Vcl.Units.SysUtils.StrToIntDef(AValue, -1);
            if ((this.ItemIndex < -1)) {
                this.ItemIndex = -1;
            }
            this.Invalidate();
        }
        
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue) {
            this.SetValue(AValue);
        }
        
        /// <summary>
        /// The list exists only after this runs, and the OnChange hook ties later list edits to
        /// Invalidate. The default size is 89 wide by 112 high.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            FItems = new Borland.Vcl.TStringList();
            FItems.OnChange = this.OnItemsChange;
            FNeedsFormTag = true;
            this.Width = 89;
            this.Height = 112;
        }
        
        /// <summary>
        /// Only stores and clamps; callers that need a redraw call Invalidate themselves, as
        /// SetValue does.
        /// </summary>
        protected internal void SetItemIndex(int AValue) {
            FItemIndex = AValue;
            if ((FItemIndex < -1)) {
                FItemIndex = -1;
            }
        }
        
        /// <summary>
        /// Frees the owned list before the base disposal. FreeAndNil leaves FItems null, so Items
        /// returns null afterwards.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            object items = FItems;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref items);
            FItems = items as Borland.Vcl.TStringList;
            base.Dispose(ADispose);
        }
        
        /// <summary>
        /// With no items, last is -1, the loop is skipped and an empty outer tag is returned.
        /// Otherwise last is raised to Count, so the do-while runs for i from 0 through Count-1.
        /// For each item it adds an input tag with HTMLName and IntToStr(i), a flag when i equals
        /// ItemIndex and a flag when the control is disabled. It then adds the item text in the web
        /// font and a separator chosen by whether Layout is glVertical.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            int i;
            IWHTMLTag.TIWHTMLTag radio;
            result = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 816185641)), null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cbTrue);
            try {
                int first;
                int last;
                first = 0;
                last = checked(this.Items.Count - 1);
                i = first;
                if ((i <= last)) {
                    last = (last + 1);
                    do {
                        radio = result.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1246818353)), false);
                        radio.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1590448336)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1398674343)));
                        radio.Add(SWSystem.Units.SWSystem.iif((this.ItemIndex == i), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1961677905)), ""));
                        radio.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 228915371)), this.HTMLName);
                        radio.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 448667047)), Borland.Vcl.Units.SysUtils.IntToStr(i));
                        radio.Add(SWSystem.Units.SWSystem.iif(!this.Enabled, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1384076824)), ""));
                        result.Contents.AddTagAsObject(this.WebFont.FontToStringTag32(this.Items.get_Strings(i)), false);
                        result.Contents.AddText(SWSystem.Units.SWSystem.iif((this.Layout == IWBaseHTMLControl.TIWRadioGroupLayout.glVertical), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 897146531)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2131886448))), false);
                        i = (i + 1);
                    }
                    while ((i != last));
                }
            }
            catch (System.Exception exception) {
                // Frees the partly built outer tag and rethrows, so a failure on one item never
                // hands back a partial group.
                object wrapped = (exception is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception).WrappedException : exception;
                Borland.Delphi.Units.System.ExceptObject = wrapped;
                object tag = result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
                result = tag as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return result;
        }
        
        /// <summary>
        /// WebFont, ItemIndex, Items and Layout are hidden from the designer here. ItemIndex, Items
        /// and Layout write through the Set methods above.
        /// </summary>
        [BrowsableAttribute(false)]
        public IWFont.TIWFont WebFont {
            get {
                IWFont.TIWFont result = base.WebFont;
                return result;
            }
            set {
                base.WebFont = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public int ItemIndex {
            get {
                int result = FItemIndex;
                return result;
            }
            set {
                this.SetItemIndex(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public Borland.Vcl.TStringList Items {
            get {
                Borland.Vcl.TStringList result = FItems;
                return result;
            }
            set {
                this.SetItems(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public IWBaseHTMLControl.TIWRadioGroupLayout Layout {
            get {
                IWBaseHTMLControl.TIWRadioGroupLayout result = FLayout;
                return result;
            }
            set {
                this.SetLayout(value);
            }
        }

        static TIWCustomRadioGroup32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }
        
        public TIWCustomRadioGroup32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// The remaining members forward to base, including the input-name routing in
        /// GetInputControlNames and IsForThisControl.
        /// </summary>
        public new IWTypes.TIWControlEncode get_ControlEncode() {
            IWTypes.TIWControlEncode result = base.ControlEncode;
            return result;
        }

        public new void set_ControlEncode(IWTypes.TIWControlEncode AValue) {
            base.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile) {
            base.SetFileValue(AFile);
        }
        
        protected internal new bool get_Editable() {
            bool result = base.Editable;
            return result;
        }

        protected internal override void set_Editable(bool aValue) {
            base.Editable = aValue;
        }
        
        protected internal new bool get_NonEditableAsLabel() {
            bool result = base.NonEditableAsLabel;
            return result;
        }

        protected internal new void set_NonEditableAsLabel(bool AValue) {
            base.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames) {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName) {
            bool result = base.IsForThisControl(AName);
            return result;
        }
    }
}
