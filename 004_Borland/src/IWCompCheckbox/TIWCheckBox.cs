/*
 * Exposes an inherited checkbox control's settings and async events to the designer, without
 * adding any state or behavior of its own. Every property, accessor method and event here hides
 * the same-named member of TIWCustomCheckBox with new and forwards straight to it, so values and
 * handlers live only in the base. The event members and their get_/set_ method pairs are
 * Synchronized, so on one instance they all take the same lock and do not interleave. A static
 * constructor makes the IWCompCheckbox unit class initialize before this type is used.
 */
using Borland.Delphi;
namespace IWCompCheckbox
{
    /// <summary>
    /// The TUnitName attribute ties this class to the IWCompCheckbox unit, the same unit whose
    /// class initializer the static constructor below triggers.
    /// </summary>
    [Borland.Delphi.TUnitName("IWCompCheckbox")]
    public class TIWCheckBox : IWCompCheckbox.TIWCustomCheckBox
    {
        /// <summary>
        /// Browsable(true) on this hiding property is what makes Confirmation show in a property
        /// grid for TIWCheckBox. The getter copies the base value into a local and returns it, so
        /// reads through this class and through a TIWCustomCheckBox reference see the same value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string Confirmation { get { string r = default(string); r = base.Confirmation; return r; } set { base.Confirmation = value; } }
        /// <summary>
        /// Checked is stored only in the base, and any work done when it changes happens in the
        /// base setter, which this setter calls directly with the new value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new bool Checked { get { bool r = default(bool); r = base.Checked; return r; } set { base.Checked = value; } }
        /// <summary>
        /// SpecialName flags this method the way property accessors are flagged, but this class
        /// declares no Enabled property, so callers reach it as an ordinary method. It returns
        /// base.Enabled unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        new public bool get_Enabled() { bool r = default(bool); r = base.Enabled; return r; }
        /// <summary>
        /// Writes straight to base.Enabled, so reading back through get_Enabled returns whatever
        /// the base property then holds.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        new public void set_Enabled(bool Value) { base.Enabled = Value; }
        /// <summary>
        /// Returns the base stored_Enabled result unchanged, so whether Enabled counts as stored is
        /// decided entirely by the base class.
        /// </summary>
        new public bool stored_Enabled() { bool r = default(bool); r = base.stored_Enabled(); return r; }
        /// <summary>
        /// FriendlyName, like the other Browsable(true) members, is hidden with new, so code
        /// holding a TIWCustomCheckBox reference calls the base member directly. Both paths end at
        /// the same storage.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string FriendlyName { get { string r = default(string); r = base.FriendlyName; return r; } set { base.FriendlyName = value; } }
        /// <summary>
        /// Synchronized locks this instance for the whole call. Reading the click handler here
        /// therefore cannot overlap with set_OnAsyncClick or with the OnAsyncClick add and remove
        /// accessors on the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncClick() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncClick(); return r; }
        /// <summary>
        /// Hands the new handler to the base setter under the same instance lock as the getter,
        /// which serializes it with the other OnAsyncClick paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncClick(Value); }
        /// <summary>
        /// The add and remove accessors carry the same Synchronized lock, so subscribing with +=
        /// and replacing the handler through set_OnAsyncClick on one instance run one after the
        /// other. Combining delegates is left to the base event.
        /// </summary>
        public new event IWControl.TIWAsyncEvent OnAsyncClick { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncClick += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncClick -= value; } }
        /// <summary>
        /// OnAsyncChange repeats the trio used for OnAsyncClick: a locked getter, a locked setter
        /// and a locked event, all forwarding to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncChange() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncChange(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncChange(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncChange { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncChange += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncChange -= value; } }
        /// <summary>
        /// OnAsyncEnter uses the same forwarding trio. The lock is the instance itself, so it is
        /// shared with every other Synchronized member of this object, not only with the
        /// OnAsyncEnter ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncEnter() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncEnter(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncEnter(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncEnter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncEnter += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncEnter -= value; } }
        /// <summary>
        /// OnAsyncExit forwards in the same way. Nothing here checks for a null handler, so what a
        /// null value does is decided by the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncExit() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncExit(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncExit(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncExit(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncExit { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncExit += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncExit -= value; } }
        /// <summary>
        /// The key event groups OnAsyncKeyDown, OnAsyncKeyUp and OnAsyncKeyPress each forward only
        /// to the base member of the same name, under the shared instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncKeyDown() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncKeyDown(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncKeyDown(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncKeyDown(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncKeyDown { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncKeyDown += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncKeyDown -= value; } }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncKeyUp() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncKeyUp(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncKeyUp(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncKeyUp(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncKeyUp { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncKeyUp += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncKeyUp -= value; } }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncKeyPress() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncKeyPress(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncKeyPress(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncKeyPress(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncKeyPress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncKeyPress += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncKeyPress -= value; } }
        /// <summary>
        /// The mouse event groups from OnAsyncMouseDown to OnAsyncMouseUp repeat the pattern. Each
        /// getter returns exactly what the base getter returns, with no wrapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncMouseDown() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncMouseDown(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncMouseDown(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncMouseDown { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncMouseDown += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncMouseDown -= value; } }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncMouseMove() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncMouseMove(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncMouseMove(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncMouseMove { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncMouseMove += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncMouseMove -= value; } }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncMouseOver() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncMouseOver(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncMouseOver(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncMouseOver { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncMouseOver += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncMouseOver -= value; } }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncMouseOut() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncMouseOut(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncMouseOut(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncMouseOut { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncMouseOut += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncMouseOut -= value; } }
        /// <summary>
        /// OnAsyncMouseUp ends the list. A new async event added here needs all three members with
        /// the Synchronized attribute, or it would not share the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public IWControl.TIWAsyncEvent get_OnAsyncMouseUp() { IWControl.TIWAsyncEvent r = default(IWControl.TIWAsyncEvent); r = base.get_OnAsyncMouseUp(); return r; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value) { base.set_OnAsyncMouseUp(Value); }
        public new event IWControl.TIWAsyncEvent OnAsyncMouseUp { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { base.OnAsyncMouseUp += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { base.OnAsyncMouseUp -= value; } }
        /// <summary>
        /// RunClassConstructor runs the IWCompCheckbox unit class's static initializer if it has
        /// not yet run, and does nothing otherwise. That unit's static state is therefore set up
        /// before the first TIWCheckBox is created or any of its static members is touched.
        /// </summary>
        static TIWCheckBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox.Units.IWCompCheckbox).TypeHandle);
        }

        /// <summary>
        /// AOwner goes unchanged to the base constructor. This class adds no initialization, so a
        /// new checkbox starts with whatever the base sets up.
        /// </summary>
        public TIWCheckBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
