/*
 * Publishes a radio button's inherited settings and asynchronous event hooks to the designer.
 * Every property here reads and writes straight through to the base class and carries
 * BrowsableAttribute(true), so the only added behaviour is being visible in the property grid.
 * Each async hook appears three ways: a get_ method, a set_ method and a C# event, all forwarding
 * to the base member of the same name. All three are Synchronized, so on one instance they take
 * the same lock on the object and never interleave. The static constructor makes the unit's
 * class-level setup run before the type is first used.
 */
namespace IWCompRadioButton {
    using Borland.Delphi.System;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton")]
    public class TIWRadioButton : TIWCustomRadioButton {
        /// <summary>
        /// Declared without override, so it hides the base Editable. Code holding a base-typed
        /// reference skips this wrapper, but because the wrapper only forwards, both paths read and
        /// write the same stored value.
        /// </summary>
        [BrowsableAttribute(true)]
        public bool Editable {
            get {
                bool result = base.Editable;
                return result;
            }
            set {
                base.Editable = value;
            }
        }
        
        /// <summary>
        /// Checked follows the same forwarding pattern. Any redraw or validation on assignment
        /// comes from the base setter, not from here.
        /// </summary>
        [BrowsableAttribute(true)]
        public bool Checked {
            get {
                bool result = base.Checked;
                return result;
            }
            set {
                base.Checked = value;
            }
        }
        
        /// <summary>
        /// Group is forwarded untouched, so an empty or null group reaches the base class exactly
        /// as given.
        /// </summary>
        [BrowsableAttribute(true)]
        public string Group {
            get {
                string result = base.Group;
                return result;
            }
            set {
                base.Group = value;
            }
        }
        
        /// <summary>
        /// Value is passed through unchanged; the wrapper does no case folding or trimming before
        /// handing it to base.
        /// </summary>
        [BrowsableAttribute(true)]
        public string Value {
            get {
                string result = base.Value;
                return result;
            }
            set {
                base.Value = value;
            }
        }
        
        /// <summary>
        /// FriendlyName is forwarded without checks, and reads return whatever base currently
        /// holds.
        /// </summary>
        [BrowsableAttribute(true)]
        public string FriendlyName {
            get {
                string result = base.FriendlyName;
                return result;
            }
            set {
                base.FriendlyName = value;
            }
        }
        
        /// <summary>
        /// Unlike the hiding wrappers above, this one overrides a virtual member, so calls made
        /// through a base-typed reference also dispatch here before reaching base.
        /// </summary>
        [BrowsableAttribute(true)]
        public override bool SubmitOnAsyncEvent {
            get {
                bool result = base.SubmitOnAsyncEvent;
                return result;
            }
            set {
                base.SubmitOnAsyncEvent = value;
            }
        }
        
        /// <summary>
        /// Synchronized on an instance method locks on the control object itself. This getter
        /// therefore waits while another thread adds or removes an OnAsyncClick handler on the same
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncClick() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncClick();
            return result;
        }

        /// <summary>
        /// Assigns the handler through the base setter. Whether this replaces or combines existing
        /// handlers is decided by base.set_OnAsyncClick, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncClick(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncClick(Value);
        }

        /// <summary>
        /// Event form of the same hook: += and -= forward to the base event of the same name, under
        /// the same instance lock as the get_ and set_ methods above.
        /// </summary>
        public new event IWControl.TIWAsyncEvent OnAsyncClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncClick -= value;
            }
        }
        
        /// <summary>
        /// The change hook repeats the click pattern exactly. Adding another hook means copying all
        /// three members with their Synchronized attributes, so the hook keeps sharing the one
        /// instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncChange() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncChange();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncChange(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncChange(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncChange -= value;
            }
        }
        
        /// <summary>
        /// Enter and exit hooks follow the same three-member forwarding, with no focus handling of
        /// their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncEnter() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncEnter();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncEnter(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncEnter {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncEnter += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncEnter -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncExit() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncExit();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncExit(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncExit(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncExit {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncExit += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncExit -= value;
            }
        }
        
        /// <summary>
        /// Keyboard hooks (key down, up, press) use the same forwarding; none of them filters or
        /// translates keys here.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncKeyDown() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncKeyDown();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncKeyDown(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncKeyDown(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncKeyDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncKeyDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncKeyDown -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncKeyUp() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncKeyUp();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncKeyUp(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncKeyUp(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncKeyUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncKeyUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncKeyUp -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncKeyPress() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncKeyPress();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncKeyPress(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncKeyPress(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncKeyPress {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncKeyPress += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncKeyPress -= value;
            }
        }
        
        /// <summary>
        /// Mouse hooks from here to the end follow the same pattern. The getters return whatever
        /// delegate base holds, including none.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncMouseDown() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncMouseDown();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncMouseDown(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncMouseDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncMouseDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncMouseDown -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncMouseMove() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncMouseMove();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncMouseMove(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncMouseMove {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncMouseMove += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncMouseMove -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncMouseOver() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncMouseOver();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncMouseOver(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncMouseOver {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncMouseOver += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncMouseOver -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncMouseOut() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncMouseOut();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncMouseOut(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncMouseOut {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncMouseOut += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncMouseOut -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new IWControl.TIWAsyncEvent get_OnAsyncMouseUp() {
            IWControl.TIWAsyncEvent result = base.get_OnAsyncMouseUp();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value) {
            base.set_OnAsyncMouseUp(Value);
        }

        public new event IWControl.TIWAsyncEvent OnAsyncMouseUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAsyncMouseUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAsyncMouseUp -= value;
            }
        }

        /// <summary>
        /// Forces the class constructor of the IWCompRadioButton unit type to run first, so
        /// unit-level initialisation is complete before any instance or static member of this
        /// control is touched.
        /// </summary>
        static TIWRadioButton() {
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton.Units.IWCompRadioButton).TypeHandle);
        }
        
        /// <summary>
        /// Passes the owner straight to the base constructor; default values are set up in the base
        /// chain.
        /// </summary>
        public TIWRadioButton(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
}
