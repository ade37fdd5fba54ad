/*
 * Collects P/Invoke declarations for kernel32, version.dll, gdi32 and user32, and adds two managed
 * helpers, HiWord and GetLastErrorCode. Handles such as HMODULE, HRSRC, HDC and HWND travel as
 * plain int or uint, with attributes marking what each stands for. Every import sets SetLastError,
 * so a failure code can be read after a call returns a failure value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	internal sealed class WindowsImports
	{
		/// <summary>
		/// Both FindResource overloads bind to one export. This one takes lpType as a string; the
		/// next takes it as an int, for a numeric resource type passed in place of a name.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="FindResource", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.HRSRC]
		internal static extern int FindResource([Borland.Vcl.HMODULE] int hModule, string lpName, string lpType);

		[DllImport("kernel32.dll", EntryPoint="FindResource", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.HRSRC]
		internal static extern int FindResource([Borland.Vcl.HMODULE] int hModule, string lpName, int lpType);

		/// <summary>
		/// nBufferLength must not exceed the StringBuilder's capacity, because the native side
		/// writes up to that many characters into its buffer.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="GetCurrentDirectory", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern uint GetCurrentDirectory(uint nBufferLength, StringBuilder lpBuffer);

		[DllImport("kernel32.dll", EntryPoint="GetCurrentThreadId", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern uint GetCurrentThreadId();

		[DllImport("kernel32.dll", EntryPoint="GetTempFileName", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern uint GetTempFileName(string lpPathName, string lpPrefixString, uint uUnique, StringBuilder lpTempFileName);

		/// <summary>
		/// Shifting right by 16 leaves only the high word. For 0x00050002 the result is 5, and the
		/// ushort cast loses nothing because at most 16 bits remain.
		/// </summary>
		internal static ushort HiWord(uint value)
		{
			return (ushort)(value >> 16);
		}

		[DllImport("kernel32.dll", EntryPoint="GetTimeZoneInformation", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern uint GetTimeZoneInformation(out _TIME_ZONE_INFORMATION lpTimeZoneInformation);

		[DllImport("kernel32.dll", EntryPoint="GetVersionEx", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);

		/// <summary>
		/// Casts whatever Borland.Delphi.Units.System.GetLastError returns to uint, the unsigned
		/// form Win32 error codes use.
		/// </summary>
		internal static uint GetLastErrorCode()
		{
			return (uint)Borland.Delphi.Units.System.GetLastError();
		}

		[DllImport("kernel32.dll", EntryPoint="TryEnterCriticalSection", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool TryEnterCriticalSection(ref _RTL_CRITICAL_SECTION lpCriticalSection);

		/// <summary>
		/// These three version.dll calls run in sequence. GetFileVersionInfoSize gives the buffer
		/// length, GetFileVersionInfo fills a byte array of that length, and VerQueryValue reads a
		/// sub-block from that same array, returning a pointer and a length through its out
		/// parameters.
		/// </summary>
		[DllImport("version.dll", EntryPoint="GetFileVersionInfo", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetFileVersionInfo(string lptstrFilename, uint dwHandle, uint dwLen, [Out] byte[] lpData);

		[DllImport("version.dll", EntryPoint="GetFileVersionInfoSize", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern uint GetFileVersionInfoSize(string lptstrFilename, out uint lpdwHandle);

		[DllImport("version.dll", EntryPoint="VerQueryValue", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool VerQueryValue([In] byte[] pBlock, string lpSubBlock, out nint lplpBuffer, out uint puLen);

		[DllImport("gdi32.dll", EntryPoint="SetBkMode", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern int SetBkMode([Borland.Vcl.HDC] uint DC, int BkMode);

		[DllImport("user32.dll", EntryPoint="GetCursorPos", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetCursorPos(out TPoint lpPoint);

		/// <summary>
		/// lprc is passed by ref, so the native resize of the rectangle is copied back into the
		/// caller's TRect.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="InflateRect", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool InflateRect(ref TRect lprc, int dx, int dy);

		[DllImport("user32.dll", EntryPoint="IsCharAlpha", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsCharAlpha(char ch);

		[DllImport("user32.dll", EntryPoint="IsCharAlphaNumeric", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsCharAlphaNumeric(char ch);

		[DllImport("user32.dll", EntryPoint="LockWindowUpdate", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool LockWindowUpdate([Borland.Vcl.HWND] uint hWndLock);

		[DllImport("user32.dll", EntryPoint="ShowWindow", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ShowWindow([Borland.Vcl.HWND] uint hWnd, int nCmdShow);

		/// <summary>
		/// Forces System and then Types to be initialized before Initialize runs;
		/// RunClassConstructor does nothing for a type whose initializer has already run.
		/// </summary>
		static WindowsImports()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}

    internal static void Initialize()
    {
		}
	}
}
