/*
 * Provides a canvas that draws for a control through a System.Drawing Graphics object. The
 * Graphics setter stores the object. Assigning null releases the device context held in Handle and
 * zeroes it. Destroy releases that context and frees the Graphics object, once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWNETBaseControl
{
    [TUnitName("IWNETBaseControl")]
    public class TIWControlCanvas : TCanvas
    {
        /// <summary>
        /// Source of the device context whose value is kept in the inherited Handle.
        /// </summary>
        internal Graphics FGraphics;
        internal TIWNETBaseControl FControl;
        internal void SetControl([In]TIWNETBaseControl AValue)
        {
            FControl = AValue;
            return;
        }
        /// <summary>
        /// Assigning null releases the stored Graphics object's device context and clears Handle; a
        /// non-null value is just stored. Releasing reads FGraphics, so it must still be set at
        /// that point.
        /// </summary>
        internal void SetGraphics([In]Graphics AValue)
        {
            int c;
            if (AValue == null)
            {
                c = (int)base.Handle;
                FGraphics.ReleaseHdc((IntPtr)((long)((ulong)c)));
                // FGraphics becomes null next, so Destroy later skips both the release and the
                // free.
                base.Handle = 0u;
            }
            FGraphics = AValue;
            return;
        }
        public TIWControlCanvas()
        {
            return;
        }
        /// <summary>
        /// The Disposed_ guard makes a repeated call do nothing. The context is released before the
        /// Graphics object is freed.
        /// </summary>
        public override void Destroy()
        {
            object c;
            if (!this.Disposed_)
            {
                if (FGraphics != null)
                {
                    FGraphics.ReleaseHdc((IntPtr)((long)base.Handle));
                    c = FGraphics;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
                    FGraphics = c as Graphics;
                }
                base.Destroy();
                this.Disposed_ = true;
            }
            return;
        }
        [Browsable(false)]
        public Graphics Graphics
        {
            get
            {
                Graphics c;
                c = FGraphics;
                return c;
            }

            [param: In]set
            {
                SetGraphics(value);
            }
        }

        [Browsable(false)]
        public TIWNETBaseControl Control
        {
            get
            {
                TIWNETBaseControl c;
                c = FControl;
                return c;
            }

            [param: In]set
            {
                SetControl(value);
            }
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TIWControlCanvas()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETBaseControl.Units.IWNETBaseControl).TypeHandle);
            return;
        }
    }
}
