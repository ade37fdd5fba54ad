using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

// Metaclasses of the three handlers that the unit's registration (Units/IWDsnPaintHandlers.cs)
// names as X.Meta.Instance but that no file declared: same shape as the Meta classes in
// IWDsnPaintHandlers.Metaclasses.cs, with the single instance kept in Instance.
namespace IWDsnPaintHandlers {
//#----------------------------------------------------------
public partial class TIWPaintHandlerFile : IWDsnPaint.TIWPaintHandlerDsn {
/// <summary>
/// The file upload handler's metaclass is stored in Instance.
/// </summary>
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerFile).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static new Meta Instance;
static Meta(){Instance = new TIWPaintHandlerFile.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerFile).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerFile(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerButtonWAP : IWDsnPaint.TIWPaintHandlerDsn {
/// <summary>
/// The WAP button handler's metaclass is stored in Instance.
/// </summary>
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerButtonWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static new Meta Instance;
static Meta(){Instance = new TIWPaintHandlerButtonWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerButtonWAP).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerButtonWAP(AControl);}};
}
//#----------------------------------------------------------
public partial class TIWPaintHandlerLinkWAP : IWDsnPaint.TIWPaintHandlerDsn {
/// <summary>
/// The WAP link handler's metaclass is stored in Instance.
/// </summary>
[CLSCompliant(false)][ComVisible(false)]
public class Meta : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
public Meta(){
		FInstanceTypeHandle = typeof(TIWPaintHandlerLinkWAP).TypeHandle;
		FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
}
public static new Meta Instance;
static Meta(){Instance = new TIWPaintHandlerLinkWAP.Meta();RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLinkWAP).TypeHandle);}
public override Object Create(TControl AControl){return new TIWPaintHandlerLinkWAP(AControl);}};
}
}
