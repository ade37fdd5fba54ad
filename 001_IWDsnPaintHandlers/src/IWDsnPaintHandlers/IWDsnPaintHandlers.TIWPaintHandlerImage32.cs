/*
 * Holds only a static constructor, which runs the unit's class constructor, and a constructor that
 * passes the control to the base paint handler.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWDsnPaint;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerImage32 : TIWPaintHandlerDsn
    {
        static TIWPaintHandlerImage32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerImage32(TControl AControl) : base(AControl)
        {
        }
    }
}
