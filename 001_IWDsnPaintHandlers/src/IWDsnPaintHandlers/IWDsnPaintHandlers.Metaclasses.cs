/*
 * Gives each paint handler type in this namespace a nested Meta class that works as its class
 * reference. Each Meta records the handler's runtime type handle, links to the shared base
 * metaclass as its parent, and builds a handler for a given TControl through the virtual Create. A
 * static constructor in each Meta stores one Meta object in a public static field and then forces
 * the handler type's own static constructor to run. A caller that holds only a
 * MetaTIWPaintHandlerDsn can therefore create the right concrete handler. Apart from the handler
 * type and the field name, the Meta blocks are identical.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace IWDsnPaintHandlers {
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerEdit : IWDsnPaint.TIWPaintHandlerDsn {
/// <summary>
/// Excludes the metaclass from CLS compliance checking and from COM type export. Neither attribute
/// changes how managed callers use it.
/// </summary>
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
/// <summary>
/// Fills the two fields that the base metaclass reads: the runtime type this class reference stands
/// for, and the metaclass that is its parent.
/// </summary>
public Meta(){
		// The code stores a RuntimeTypeHandle, not a Type. Type.GetTypeFromHandle turns it back
		// into typeof(TIWPaintHandlerEdit), which covers every partial part of that class.
		FInstanceTypeHandle = typeof(TIWPaintHandlerEdit).TypeHandle;
		// Reading Instance may first run the base metaclass's own type initializer. Each handler
		// here links to this same parent, which mirrors each handler deriving directly from
		// TIWPaintHandlerDsn.
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
/// <summary>
/// Holds the metaclass object that the static constructor builds. The field is public and writable.
/// </summary>
public static Meta er;
/// <summary>
/// Runs once per application domain, on the first access to Meta. The code assigns er before
/// RunClassConstructor, so if TIWPaintHandlerEdit's type initializer reads Meta.er on the same
/// thread, it sees the object rather than null.
/// </summary>
static Meta(){er = new TIWPaintHandlerEdit.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerEdit).TypeHandle);}
/// <summary>
/// Overrides the base metaclass's virtual constructor, so Create called through a
/// MetaTIWPaintHandlerDsn reference holding er builds a TIWPaintHandlerEdit for AControl. Each call
/// returns a fresh handler typed as Object.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerEdit(AControl);}};
}
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerMemo : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerMemo).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta es;
/// <summary>
/// Example: the first read of TIWPaintHandlerMemo.Meta.es builds the Meta, stores it in es, then
/// runs TIWPaintHandlerMemo's type initializer. RunClassConstructor does nothing if that
/// initializer already ran.
/// </summary>
static Meta(){es = new TIWPaintHandlerMemo.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerMemo).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerMemo(AControl);}};
}
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerLink : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerLink).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta et;
static Meta(){et = new TIWPaintHandlerLink.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLink).TypeHandle);}
/// <summary>
/// AControl goes to the TIWPaintHandlerLink constructor unchanged. No null check happens here, so
/// what a null control does depends on that constructor.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerLink(AControl);}};
}
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerText : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerText).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta eu;
/// <summary>
/// If building the Meta or running TIWPaintHandlerText's type initializer throws, the runtime
/// raises TypeInitializationException. Every later access to this Meta type then fails the same
/// way, without retrying.
/// </summary>
static Meta(){eu = new TIWPaintHandlerText.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerText).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerText(AControl);}};
}
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerList : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerList).TypeHandle;
		// All these metaclasses share one parent object, so following FClassParent from any of
		// them reaches MetaTIWPaintHandlerDsn.Instance directly.
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ev;
static Meta(){ev = new TIWPaintHandlerList.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerList).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerList(AControl);}};
}
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerHRule : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerHRule).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ew;
/// <summary>
/// The runtime runs this static constructor once even when several threads touch Meta together. The
/// other threads wait until ew and the handler's type initializer are ready.
/// </summary>
static Meta(){ew = new TIWPaintHandlerHRule.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerHRule).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerHRule(AControl);}};
}
//#----------------------------------------------------------
[TUnitName("IWDsnPaintHandlers")]
public partial class TIWPaintHandlerImage : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerImage).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ex;
static Meta(){ex = new TIWPaintHandlerImage.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerImage).TypeHandle);}
/// <summary>
/// Example: with m = TIWPaintHandlerImage.Meta.ex typed as the base metaclass, m.Create(c)
/// dispatches here and returns new TIWPaintHandlerImage(c) as Object.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerImage(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerRadioButton : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
/// <summary>
/// Because Meta is nested, TIWPaintHandlerRadioButton.Meta is a type of its own, distinct from
/// every other handler's Meta. They share only the base metaclass.
/// </summary>
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerRadioButton).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ey;
static Meta(){ey = new TIWPaintHandlerRadioButton.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRadioButton).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerRadioButton(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerComboBox : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
/// <summary>
/// The constructor is public and takes no parameters, so new TIWPaintHandlerComboBox.Meta() yields
/// an object with the same field values as ez but a different reference.
/// </summary>
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerComboBox).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ez;
static Meta(){ez = new TIWPaintHandlerComboBox.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerComboBox).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerComboBox(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerListBox : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerListBox).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fa;
/// <summary>
/// The assignment must come before RunClassConstructor. With the two statements swapped,
/// TIWPaintHandlerListBox's type initializer would see fa as null if it read it.
/// </summary>
static Meta(){fa = new TIWPaintHandlerListBox.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerListBox).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerListBox(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerCheckBox : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerCheckBox).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fb;
static Meta(){fb = new TIWPaintHandlerCheckBox.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCheckBox).TypeHandle);}
/// <summary>
/// Example: TIWPaintHandlerCheckBox.Meta.fb.Create(c) returns a new TIWPaintHandlerCheckBox built
/// from c, and two calls give two distinct handlers.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerCheckBox(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerProgressBar : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerProgressBar).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
/// <summary>
/// The first read of fc triggers this constructor, so that reader pays for both this metaclass and
/// the TIWPaintHandlerProgressBar type initializer.
/// </summary>
public static Meta fc;
static Meta(){fc = new TIWPaintHandlerProgressBar.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerProgressBar).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerProgressBar(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerDBNavigator : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerDBNavigator).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fd;
static Meta(){fd = new TIWPaintHandlerDBNavigator.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerDBNavigator).TypeHandle);}
/// <summary>
/// The concrete type is fixed here, not by the caller. The metaclass object a caller holds decides
/// whether it gets a TIWPaintHandlerDBNavigator or another handler.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerDBNavigator(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerEdit32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
/// <summary>
/// Edit32 has a metaclass separate from Edit's. Their FInstanceTypeHandle values differ, but their
/// FClassParent is the same object.
/// </summary>
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerEdit32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fe;
static Meta(){fe = new TIWPaintHandlerEdit32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerEdit32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerEdit32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerComboBox32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerComboBox32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ff;
/// <summary>
/// Because Meta declares an explicit static constructor, the runtime does not mark it
/// beforefieldinit. As a result, ff is created at first access and not earlier.
/// </summary>
static Meta(){ff = new TIWPaintHandlerComboBox32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerComboBox32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerComboBox32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerCheckBox32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		// Both assignments go to fields that the base metaclass declares; this constructor adds no
		// state of its own.
		FInstanceTypeHandle = typeof(TIWPaintHandlerCheckBox32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fg;
static Meta(){fg = new TIWPaintHandlerCheckBox32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCheckBox32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerCheckBox32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerLabel32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerLabel32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fh;
static Meta(){fh = new TIWPaintHandlerLabel32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLabel32).TypeHandle);}
/// <summary>
/// Create overrides the base member rather than hiding it, so a call through the base metaclass
/// type still reaches this body and yields a TIWPaintHandlerLabel32.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerLabel32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerListBox32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerListBox32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fi;
/// <summary>
/// RunClassConstructor receives the handle of the handler type, not of Meta. It therefore prepares
/// TIWPaintHandlerListBox32's static state, while Meta's own initialization is already under way.
/// </summary>
static Meta(){fi = new TIWPaintHandlerListBox32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerListBox32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerListBox32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerMemo32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerMemo32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
/// <summary>
/// Assigning a different Meta to fj later does not rerun this static constructor, which runs only
/// once.
/// </summary>
public static Meta fj;
static Meta(){fj = new TIWPaintHandlerMemo32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerMemo32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerMemo32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerText32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerText32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fk;
static Meta(){fk = new TIWPaintHandlerText32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerText32).TypeHandle);}
/// <summary>
/// Example: with fk held as MetaTIWPaintHandlerDsn and a control c, fk.Create(c) ends here and
/// returns new TIWPaintHandlerText32(c). The result must be cast before use as a handler.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerText32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerImage32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerImage32).TypeHandle;
		// The parent is the base metaclass itself, not the metaclass of TIWPaintHandlerImage; the
		// 32 suffix implies no link between the two.
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fl;
static Meta(){fl = new TIWPaintHandlerImage32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerImage32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerImage32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerRadioGroup32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerRadioGroup32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fm;
/// <summary>
/// Initialization is lazy: if nothing touches TIWPaintHandlerRadioGroup32.Meta, this code creates
/// neither fm nor runs the handler's type initializer.
/// </summary>
static Meta(){fm = new TIWPaintHandlerRadioGroup32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRadioGroup32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerRadioGroup32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerLabelWAP : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerLabelWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fn;
static Meta(){fn = new TIWPaintHandlerLabelWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLabelWAP).TypeHandle);}
/// <summary>
/// The control passes straight to TIWPaintHandlerLabelWAP's constructor. The metaclass keeps no
/// reference to AControl or to the handler it returns.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerLabelWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerEditWAP : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerEditWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fo;
static Meta(){fo = new TIWPaintHandlerEditWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerEditWAP).TypeHandle);}
/// <summary>
/// An exception from the TIWPaintHandlerEditWAP constructor propagates out of Create unchanged, and
/// nothing is cached.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerEditWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerCheckBoxWAP : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		// The two assignments are independent of each other, and both finish before the static
		// constructor stores the object in fp.
		FInstanceTypeHandle = typeof(TIWPaintHandlerCheckBoxWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fp;
static Meta(){fp = new TIWPaintHandlerCheckBoxWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCheckBoxWAP).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerCheckBoxWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerComboBoxWAP : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerComboBoxWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fq;
/// <summary>
/// On first access to fq, new Meta() sets the type handle and parent, fq receives the object, and
/// then TIWPaintHandlerComboBoxWAP's static constructor runs if it has not already.
/// </summary>
static Meta(){fq = new TIWPaintHandlerComboBoxWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerComboBoxWAP).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerComboBoxWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerListBoxWAP : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerListBoxWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fr;
static Meta(){fr = new TIWPaintHandlerListBoxWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerListBoxWAP).TypeHandle);}
/// <summary>
/// Because the return type is Object, the compiler cannot check the result. Callers get a typed
/// handler only by casting to TIWPaintHandlerListBoxWAP or its base class.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerListBoxWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerImageWAP : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		// Every Meta here has the same parent, so by content only FInstanceTypeHandle tells
		// TIWPaintHandlerImageWAP's metaclass apart from its siblings.
		FInstanceTypeHandle = typeof(TIWPaintHandlerImageWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fs;
static Meta(){fs = new TIWPaintHandlerImageWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerImageWAP).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerImageWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerCSNavigator : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerCSNavigator).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta ft;
/// <summary>
/// RunClassConstructor returns at once if TIWPaintHandlerCSNavigator's type initializer has already
/// run. In that case, reaching ft later costs only the Meta setup.
/// </summary>
static Meta(){ft = new TIWPaintHandlerCSNavigator.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCSNavigator).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerCSNavigator(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerButton32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerButton32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
/// <summary>
/// A read of fu from outside Meta's own initialization first triggers this constructor, so that
/// read sees the built object.
/// </summary>
public static Meta fu;
static Meta(){fu = new TIWPaintHandlerButton32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerButton32).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerButton32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerList32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerList32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fv;
static Meta(){fv = new TIWPaintHandlerList32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerList32).TypeHandle);}
/// <summary>
/// This block builds TIWPaintHandlerList32, not TIWPaintHandlerList. Each Create names its own
/// outer class, so a copied block needs both its typeof and its new changed.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerList32(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerLink32 : IWDsnPaint.TIWPaintHandlerDsn {
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerLink32).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static Meta fw;
static Meta(){fw = new TIWPaintHandlerLink32.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLink32).TypeHandle);}
/// <summary>
/// Example: TIWPaintHandlerLink32.Meta.fw.Create(c) and TIWPaintHandlerLink.Meta.et.Create(c) on
/// one control c give two separate handlers of different types, both derived from
/// TIWPaintHandlerDsn.
/// </summary>
public override Object Create(TControl AControl){return new TIWPaintHandlerLink32(AControl);}};
}}
