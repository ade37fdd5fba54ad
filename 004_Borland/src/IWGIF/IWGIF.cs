/*
 * Converts a VCL bitmap into a GIF file by building an 8-bit indexed copy whose palette grows from
 * the colors that actually appear in the image. ToGifFile redraws the source into a 32-bit ARGB
 * bitmap and reads it pixel by pixel. For each color it asks GetColorIndex for a palette slot,
 * adding new colors until 256 are in use. The slot numbers are gathered in a managed buffer laid
 * out like the locked bitmap, moved into it in one native copy, and the finished palette is
 * assigned before saving. The palette count lives in a TGifInfo value passed by reference, so each
 * lookup sees the colors added before it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design.WebControls;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using IWColor;

namespace IWGIF
{
	namespace Units
	{
		public sealed partial class IWGIF
		{
			/// <summary>
			/// ToGifFile reserves palette slot 0 for transparency only when the transparent color
			/// differs from this value.
			/// </summary>
			private const int ColorNone = 0x1FFFFFFF;

			/// <summary>
			/// Copies cbCopy bytes from the managed array to native memory. SizeParamIndex=2 tells
			/// the marshaller to take the array's length from the third argument. Because it is a
			/// KERNEL32 entry point, this ties the unit to Windows.
			/// </summary>
			[DllImport("KERNEL32.DLL", EntryPoint="RtlMoveMemory", SetLastError=true, CharSet=CharSet.Auto)]
			internal static extern void RtlMoveMemory(System.IntPtr hpvDest, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)]  byte[] hpvSource, int cbCopy);

			static IWGIF()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                Initialize();
			}
			/// <summary>
			/// Gets a blank palette by reading it from a throwaway 1x1 indexed bitmap. Up to 2
			/// colors give 1 bit per pixel, 3 to 16 give 4 bits, and more give 8 bits, so the 256
			/// passed by ToGifFile yields an 8-bit, 256-entry palette.
			/// </summary>
			internal static System.Drawing.Imaging.ColorPalette AGDIPalette(int AColors)
			{
				System.Drawing.Bitmap oBitmap = null;
				System.Drawing.Imaging.PixelFormat LColorDepth = System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
				System.Drawing.Imaging.ColorPalette Result;
				if(AColors > 2) 
				{
					LColorDepth = System.Drawing.Imaging.PixelFormat.Format4bppIndexed;
				}
				if(AColors > 16) 
				{
					LColorDepth = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
				}
				oBitmap = new System.Drawing.Bitmap(1, 1, LColorDepth);
				Result = oBitmap.Palette;
				oBitmap.Dispose();
				return Result;
			}
			/// <summary>
			/// Compares colors on RGB only, with alpha masked off, so pixels of the transparent
			/// color match slot 0 even though that slot has alpha 0. The lookup is a linear scan.
			/// An unmatched color is appended as opaque: with 3 slots in use, it lands in slot 3
			/// and the count becomes 4. Once all 256 slots are taken, the next new color throws.
			/// </summary>
			internal static byte GetColorIndex(ref TGifInfo AGifInfo, System.Drawing.Color AColor)
			{
				byte Result = 0;
				checked
				{
					for(int LIndex = 0; LIndex < AGifInfo.LEntriesInPalette; LIndex++)
					{
						if((AGifInfo.LPalette.Entries[LIndex].ToArgb() & 16777215) == (AColor.ToArgb() & 16777215))
						{
							return (byte) LIndex;
						}
					}
				}
				if(AGifInfo.LEntriesInPalette < 256)
				{
					AGifInfo.LPalette.Entries[AGifInfo.LEntriesInPalette] = System.Drawing.Color.FromArgb((int) (255), AColor);
					checked
					{
						Result = (byte) (AGifInfo.LEntriesInPalette);
						AGifInfo.LEntriesInPalette = (int) (AGifInfo.LEntriesInPalette + 1);
					}
				}
				else
				{
					throw new System.Exception("Too many colors in palette.");
				}
				return Result;
			}
			public static void ToGifFile(TGraphic AGraphic, [In] string APathname, [In] TColor ATransparentColor)
			{
				TGifInfo LGifInfo = default(TGifInfo);
				int LColors = 0;
				System.Drawing.Bitmap LSrc = System.Drawing.Image.FromHbitmap(((TBitmap) AGraphic).Handle);
				System.Drawing.Bitmap LCopy;
				System.Drawing.Imaging.BitmapData LData;
				System.Drawing.Bitmap lBmp = null;
				byte[] lDataArr = null;
				System.IntPtr lDataPtr;
				LColors = (int) (256);
				LGifInfo.LEntriesInPalette = 0;
				checked
				{
					System.Drawing.Graphics lGraphic;
					int lHeight, lWidth;
					System.IntPtr lPtr;
					System.Drawing.Color lC2;
					System.Drawing.Rectangle rect;
					int lAbsStride;
					lWidth = LSrc.Width;
					lHeight = LSrc.Height;
					lBmp = new System.Drawing.Bitmap(lWidth, lHeight, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
					LGifInfo.LPalette = AGDIPalette(LColors);
					LCopy = new System.Drawing.Bitmap(lWidth, lHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					lGraphic = System.Drawing.Graphics.FromImage(LCopy);
					lGraphic.PageUnit = System.Drawing.GraphicsUnit.@Pixel;
					// Drawing into a 32-bit ARGB copy in pixel units puts every source format into
					// one form, so that GetPixel below returns complete colors.
					lGraphic.DrawImage(LSrc, (System.Int32) (0), (System.Int32) (0), lWidth, lHeight);
					lGraphic.Dispose();
					rect = new System.Drawing.Rectangle((int) (0), (int) (0), lWidth, lHeight);
					LData = lBmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.@WriteOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
					lPtr = LData.Scan0;
					// A negative stride means rows run toward lower addresses. Starting at Scan0
					// plus Stride times (height - 1) begins the single block copy at the lowest
					// address of the locked area. For example, with stride -12 and height 4, the
					// copy starts 36 bytes below Scan0.
					if(LData.Stride > 0)
					{
						lDataPtr = lPtr;
					}
					else
					{
						lDataPtr = lPtr + LData.Stride * (lHeight - 1);
					}
					// Slot 0 holds the transparent color with alpha 0 and the count starts at 1,
					// so other colors take slots from 1 upward.
					if((int) ATransparentColor != ColorNone)
					{
						LGifInfo.LPalette.Entries[0] = System.Drawing.Color.FromArgb((int) (0), System.Drawing.ColorTranslator.FromWin32(Borland.Vcl.Units.Graphics.ColorToRGB(ATransparentColor)));
						LGifInfo.LEntriesInPalette = 1;
					}
					lAbsStride = System.Math.Abs(LData.Stride);
					// The buffer holds |stride| bytes per row. Padding bytes past the width stay 0
					// and so refer to palette slot 0.
					lDataArr = new byte[lHeight * lAbsStride];
					{
						int _stop = lHeight - 1;
						for(int Y = 0; Y <= _stop; Y++)
						{
							int _stop0 = lWidth - 1;
							for(int X = 0; X <= _stop0; X++)
							{
								lC2 = LCopy.GetPixel(X, Y);
								lDataArr[Y * lAbsStride + X] = GetColorIndex(ref LGifInfo, lC2);
							}
						}
					}
					// LPalette was read from a separate bitmap that has since been disposed, so
					// its entries reach lBmp only through this assignment.
					lBmp.Palette = LGifInfo.LPalette;
					RtlMoveMemory(lDataPtr, lDataArr, lHeight * lAbsStride);
					lBmp.UnlockBits(LData);
					// Written through a managed file stream, which takes this program's path names as
					// its other files do.
					using (System.IO.FileStream LFile = System.IO.File.Create(APathname)) lBmp.Save(LFile, System.Drawing.Imaging.ImageFormat.Gif);
					LCopy.Dispose();
					lBmp.Dispose();
				}
			}
			public static void Initialize()
			{
			}
		}
	}
}
