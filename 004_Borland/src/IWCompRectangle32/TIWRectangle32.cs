/*
 * Exposes the rectangle's Alignment, BorderWidth and VAlign in the designer by redeclaring them
 * with Browsable(true). Each accessor forwards to the base property, so the base setters still
 * store the value and invalidate the control.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWGridCommon;


namespace IWCompRectangle32
{
    [TUnitName("IWCompRectangle32")]
    public class TIWRectangle32 : TIWCustomRectangle32
    {
        [System.ComponentModel.Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                TAlignment
                    result = default(TAlignment);
                result = base.Alignment;
                return result;
            }
            [param: In]
            set
            {
                base.Alignment = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public int BorderWidth
        {
            get
            {
                int
                    result = 0;
                result = base.BorderWidth;
                return result;
            }
            [param: In]
            set
            {
                base.BorderWidth = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public TIWGridVAlign VAlign
        {
            get
            {
                TIWGridVAlign
                    result = default(TIWGridVAlign);
                result = base.VAlign;
                return result;
            }
            [param: In]
            set
            {
                base.VAlign = value;
            }
        }


        /// <summary>
        /// Runs the same unit class constructor as the base type.
        /// </summary>
        static TIWRectangle32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle32.Units.IWCompRectangle32).TypeHandle);
        }


        public TIWRectangle32(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
