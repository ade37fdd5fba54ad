/*
 * Wraps two Win32 calls: one sets a device context's background mode, and one grows or shrinks a
 * rectangle in place. It also packs and splits colors stored as 0x00BBGGRR, with red in the low
 * byte. Its static constructor runs the System and Types unit initializers first.
 */
namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using IWDsnPaint;
	
	internal sealed class WinGdiNative
	{
		[global::System.Runtime.InteropServices.DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SetBkMode"), global::System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int SetBkMode([Borland.Vcl.HDCAttribute()] uint DC, int BkMode);
		/// <summary>
		/// lprc is changed through ref; positive dx and dy widen each side by that amount, and
		/// negative values shrink it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="InflateRect"), global::System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool InflateRect(ref Borland.Vcl.TRect lprc, int dx, int dy);
		static WinGdiNative()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			InitializeUnit();
		}
		
		/// <summary>
		/// For example, R=0x12, G=0x34 and B=0x56 give 0x00563412, and the top byte stays zero.
		/// </summary>
		internal static uint PackRgb(global::System.Byte R, global::System.Byte G, global::System.Byte B)
		{
			return R | ((uint)(G)<<8) | ((uint)(B)<<16);
		}
		
		/// <summary>
		/// Each getter shifts its byte down and truncates to a byte, so for 0x00563412 GetRed gives
		/// 0x12, GetGreen 0x34 and GetBlue 0x56; higher bits are dropped.
		/// </summary>
		internal static global::System.Byte GetRed(uint RGB)
		{
			global::System.Byte Result = default(global::System.Byte);
			Result = ((byte) ( (uint)(RGB)));
			return Result;
		}
		
		internal static global::System.Byte GetGreen(uint RGB)
		{
			global::System.Byte Result = default(global::System.Byte);
			Result = ((byte) ( (uint)((uint)(RGB) >> 8)));
			return Result;
		}
		
		internal static global::System.Byte GetBlue(uint RGB)
		{
			global::System.Byte Result = default(global::System.Byte);
			Result = ((byte) ( (uint)((uint)(RGB) >> 16)));
			return Result;
		}
		
		internal static void InitializeUnit()
		{
		}
	}
}
