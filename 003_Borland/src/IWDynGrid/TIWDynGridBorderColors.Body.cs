/*
 * Extends the common grid border colors with copying and metaclass support. Assign copies Color,
 * Light and Dark from a source of this type and otherwise hands the source to the base class. The
 * nested class-info object records this type's handle and its parent metaclass, and it builds
 * instances with either default or given colors. The static constructor creates one shared
 * class-info instance.
 */
using System;
using Borland.Vcl;

namespace IWDynGrid
{
    [global::Borland.Delphi.TUnitNameAttribute("IWDynGrid")]
    public partial class TIWDynGridBorderColors : IWGridCommon.TIWGridBorderColors
    {
        /// <summary>Assign data from ASource to this instance.</summary>
        /// <param name="ASource">Object to be used as the data source.</param>
        public override void Assign(System.MarshalByRefObject ASource)
        {
            // The loop body runs exactly once, so the break can skip the base call after the
            // colors are copied.
            do
            {
                // A subclass of this type also matches here, so only its three colors are copied.
                if (ASource is TIWDynGridBorderColors)
                {
                    Color = ((TIWDynGridBorderColors)ASource).Color;
                    Light = ((TIWDynGridBorderColors)ASource).Light;
                    Dark = ((TIWDynGridBorderColors)ASource).Dark;
                    break;
                }
                // Any other source, including null, goes to the base Assign.
                base.Assign(ASource);
            }
            while (false);
        }

        /// <summary>Initialize an instance with default colors.</summary>
        public TIWDynGridBorderColors()
        {
        }

        /// <summary>Initialize an instance with the given colors.</summary>
        public TIWDynGridBorderColors(TColor AColor, TColor ALight, TColor ADark) : base(AColor, ALight, ADark)
        {
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class BorderColorsClassInfo : IWGridCommon.TIWGridBorderColors.MetaTIWGridBorderColors
        {
            public static BorderColorsClassInfo byx;
            /// <summary>Initialize an instance of type TIWDynGridBorderColors.BorderColorsClassInfo.</summary>
            public  BorderColorsClassInfo() : base()
            {
                // The type handle and the parent link place this class-info object in the
                // metaclass chain under the base class's metaclass.
                FInstanceTypeHandle = typeof(TIWDynGridBorderColors).TypeHandle;
                FClassParent = IWGridCommon.TIWGridBorderColors.MetaTIWGridBorderColors.Instance;
            }

            static BorderColorsClassInfo()
            {
                // This runs once, before the first use of the class, and sets the shared byx
                // instance.
                byx = new IWDynGrid.TIWDynGridBorderColors.BorderColorsClassInfo();
            }

            public virtual object CreateInstance()
            {
                return new IWDynGrid.TIWDynGridBorderColors();
            }

            public virtual object CreateInstance(TColor AColor, TColor ALight, TColor ADark)
            {
                return new IWDynGrid.TIWDynGridBorderColors(AColor, ALight, ADark);
            }
        }
    }
}
