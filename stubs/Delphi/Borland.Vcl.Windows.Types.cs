// Stand-in for the VCL Types, Windows and Messages units: TRect/TPoint with Rect()/Point(), the
// Windows records, handle markers and routines (done with managed code: no user32/kernel32 needed),
// and the message records the message handlers take.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Borland.Vcl
{
    /// <summary>A rectangle by its edges (Right and Bottom are just outside it).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public TRect(int ALeft, int ATop, int ARight, int ABottom)
        {
            Left = ALeft; Top = ATop; Right = ARight; Bottom = ABottom;
        }

        public TPoint TopLeft
        {
            get { return new TPoint(Left, Top); }
            set { Left = value.X; Top = value.Y; }
        }

        public TPoint BottomRight
        {
            get { return new TPoint(Right, Bottom); }
            set { Right = value.X; Bottom = value.Y; }
        }

        public int Width { get { return Right - Left; } }
        public int Height { get { return Bottom - Top; } }

        public override string ToString() { return "(" + Left + "," + Top + "," + Right + "," + Bottom + ")"; }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TPoint
    {
        public int X;
        public int Y;

        public TPoint(int AX, int AY) { X = AX; Y = AY; }

        public override string ToString() { return "(" + X + "," + Y + ")"; }
    }

    /// <summary>The time zone record of GetTimeZoneInformation; biases in minutes (UTC = local + bias).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct _TIME_ZONE_INFORMATION
    {
        public int Bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string StandardName;
        public _SYSTEMTIME StandardDate;
        public int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DaylightName;
        public _SYSTEMTIME DaylightDate;
        public int DaylightBias;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }

    /// <summary>The Windows critical section record (the parts only pass it to the native calls).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _RTL_CRITICAL_SECTION
    {
        public IntPtr DebugInfo;
        public int LockCount;
        public int RecursionCount;
        public IntPtr OwningThread;
        public IntPtr LockSemaphore;
        public UIntPtr SpinCount;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _OSVERSIONINFO
    {
        public uint dwOSVersionInfoSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szCSDVersion;
    }

    /// <summary>Marks a value as a window handle.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class HWNDAttribute : Attribute { public HWNDAttribute() { } }

    /// <summary>Marks a value as a device-context handle.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class HDCAttribute : Attribute { public HDCAttribute() { } }

    /// <summary>Marks a value as a module handle.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class HMODULEAttribute : Attribute { public HMODULEAttribute() { } }

    /// <summary>Marks a value as a resource handle.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class HRSRCAttribute : Attribute { public HRSRCAttribute() { } }

    /// <summary>Marks an object parameter or result as holding a Variant.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class VariantAttribute : Attribute { public VariantAttribute() { } }

    // ---- Messages unit ------------------------------------------------------------------------

    /// <summary>A window message: number, parameters and the result the handler gives back.</summary>
    public class TMessage
    {
        public int Msg;
        public int WParam;
        public int LParam;
        public int Result;

        public TMessage() { }
        public TMessage(int AMsg, int AWParam, int ALParam) { Msg = AMsg; WParam = AWParam; LParam = ALParam; }

        public ushort WParamLo { get { return (ushort)(WParam & 0xFFFF); } }
        public ushort WParamHi { get { return (ushort)((WParam >> 16) & 0xFFFF); } }
    }

    /// <summary>WM_PAINT: DC is the device context to paint on (0 = the control's own).</summary>
    public class TWMPaint : TMessage
    {
        public uint DC { get { return (uint)WParam; } set { WParam = (int)value; } }
    }

    /// <summary>WM_HSCROLL / WM_VSCROLL.</summary>
    public class TWMScroll : TMessage
    {
        public short ScrollCode { get { return (short)WParamLo; } set { WParam = (WParam & unchecked((int)0xFFFF0000)) | (ushort)value; } }
        public short Pos { get { return (short)WParamHi; } set { WParam = (WParam & 0xFFFF) | ((ushort)value << 16); } }
        public int ScrollBar { get { return LParam; } set { LParam = value; } }
    }

    /// <summary>The mouse messages: keys held and the position.</summary>
    public class TWMMouse : TMessage
    {
        public int Keys { get { return WParam; } set { WParam = value; } }
    }
}

namespace Borland.Vcl.Units
{
    /// <summary>Stand-in for the Types unit.</summary>
    public static class Types
    {
        public static TRect Rect(int Left, int Top, int Right, int Bottom) { return new TRect(Left, Top, Right, Bottom); }
        public static TPoint Point(int X, int Y) { return new TPoint(X, Y); }

        /// <summary>Grows the rectangle by dx on the left and right and by dy on the top and bottom.</summary>
        public static bool InflateRect(ref TRect Rect, int dx, int dy)
        {
            Rect.Left -= dx; Rect.Right += dx; Rect.Top -= dy; Rect.Bottom += dy;
            return true;
        }
    }

    /// <summary>Stand-in for the Windows unit: the routines done with managed code.</summary>
    public static class Windows
    {
        public const uint HKEY_CURRENT_USER = 0x80000001;
        public const uint HKEY_LOCAL_MACHINE = 0x80000002;

        public const uint TIME_ZONE_ID_UNKNOWN = 0;
        public const uint TIME_ZONE_ID_STANDARD = 1;
        public const uint TIME_ZONE_ID_DAYLIGHT = 2;

        public static uint GetLastError() { return (uint)Marshal.GetLastWin32Error(); }

        public static uint GetCurrentThreadId()
        {
#pragma warning disable 618
            return (uint)AppDomain.GetCurrentThreadId();
#pragma warning restore 618
        }

        /// <summary>The local time zone: its biases and names; which of standard/daylight time is in force.</summary>
        public static uint GetTimeZoneInformation(out _TIME_ZONE_INFORMATION lpTimeZoneInformation)
        {
            TimeZoneInfo Z = TimeZoneInfo.Local;
            _TIME_ZONE_INFORMATION T = new _TIME_ZONE_INFORMATION();
            T.Bias = -(int)Z.BaseUtcOffset.TotalMinutes;
            T.StandardName = Z.StandardName;
            T.DaylightName = Z.DaylightName;
            T.StandardBias = 0;
            T.DaylightBias = 0;
            if (Z.SupportsDaylightSavingTime)
            {
                foreach (TimeZoneInfo.AdjustmentRule R in Z.GetAdjustmentRules())
                {
                    if (R.DateStart <= DateTime.Today && R.DateEnd >= DateTime.Today)
                        T.DaylightBias = -(int)R.DaylightDelta.TotalMinutes;
                }
            }
            lpTimeZoneInformation = T;
            if (!Z.SupportsDaylightSavingTime) return TIME_ZONE_ID_UNKNOWN;
            return Z.IsDaylightSavingTime(DateTime.Now) ? TIME_ZONE_ID_DAYLIGHT : TIME_ZONE_ID_STANDARD;
        }

        public static bool InflateRect(ref TRect lprc, int dx, int dy) { return Types.InflateRect(ref lprc, dx, dy); }

        /// <summary>The mouse position on the screen.</summary>
        public static bool GetCursorPos(out TPoint lpPoint)
        {
            try
            {
                System.Drawing.Point P = System.Windows.Forms.Control.MousePosition;
                lpPoint = new TPoint(P.X, P.Y);
                return true;
            }
            catch (Exception)
            {
                lpPoint = new TPoint();
                return false;
            }
        }

        /// <summary>Shows (nCmdShow != 0) or hides (0) the window of that handle.</summary>
        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            System.Windows.Forms.Control C = hWnd == IntPtr.Zero ? null : System.Windows.Forms.Control.FromHandle(hWnd);
            if (C == null) return false;
            bool Was = C.Visible;
            C.Visible = nCmdShow != 0;
            if (nCmdShow == 6 || nCmdShow == 2) { System.Windows.Forms.Form F = C as System.Windows.Forms.Form; if (F != null) F.WindowState = System.Windows.Forms.FormWindowState.Minimized; }
            if (nCmdShow == 3) { System.Windows.Forms.Form F = C as System.Windows.Forms.Form; if (F != null) F.WindowState = System.Windows.Forms.FormWindowState.Maximized; }
            return Was;
        }

        private static System.Windows.Forms.Control FLocked;

        /// <summary>Stops (or with 0 resumes) the layout of one window while it is being changed.</summary>
        public static bool LockWindowUpdate(IntPtr hWndLock)
        {
            if (hWndLock == IntPtr.Zero)
            {
                System.Windows.Forms.Control C = Interlocked.Exchange(ref FLocked, null);
                if (C == null) return false;
                C.ResumeLayout(true);
                C.Invalidate(true);
                return true;
            }
            System.Windows.Forms.Control W = System.Windows.Forms.Control.FromHandle(hWndLock);
            if (W == null || Interlocked.CompareExchange(ref FLocked, W, null) != null) return false;
            W.SuspendLayout();
            return true;
        }

        // SetBkMode sets how text output fills its background on a device context (TRANSPARENT: not at all;
        // OPAQUE: with the canvas brush), which TCanvas.TextOut follows; RGB and GetRValue/GetGValue/GetBValue
        // make and split COLORREF values.
        public const int TRANSPARENT = 1;
        public const int OPAQUE = 2;
        static readonly Dictionary<uint, int> FModes = new Dictionary<uint, int>();

        /// <summary>Sets the background mode of DC; returns the previous one (OPAQUE by default), 0 for no DC.</summary>
        public static int SetBkMode(uint DC, int BkMode)
        {
            if (DC == 0 || (BkMode != TRANSPARENT && BkMode != OPAQUE)) return 0;
            lock (FModes)
            {
                int Old = GetBkMode(DC);
                FModes[DC] = BkMode;
                return Old;
            }
        }

        /// <summary>A COLORREF of the three channels (red in the low byte).</summary>
        public static uint RGB(byte r, byte g, byte b) { return (uint)(r | (g << 8) | (b << 16)); }
        public static byte GetRValue(uint rgb) { return (byte)(rgb & 0xFF); }
        public static byte GetGValue(uint rgb) { return (byte)((rgb >> 8) & 0xFF); }
        public static byte GetBValue(uint rgb) { return (byte)((rgb >> 16) & 0xFF); }

        public static int GetBkMode(uint DC)
        {
            if (DC == 0) return OPAQUE;
            lock (FModes)
            {
                int M;
                return FModes.TryGetValue(DC, out M) ? M : OPAQUE;
            }
        }
    }

    /// <summary>
    /// The Windows unit under its compiled name, which the licence code's unit initialisation still names:
    /// its class constructor is that of Windows.
    /// </summary>
    public static class a420d0c85acbd8ac
    {
        static a420d0c85acbd8ac() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle); }
    }

    /// <summary>Stand-in for the Math unit.</summary>
    public static class Math
    {
        public static int Max(int A, int B) { return A > B ? A : B; }
        public static int Min(int A, int B) { return A < B ? A : B; }

        /// <summary>The greatest integer not above X.</summary>
        public static int Floor(double X) { return (int)global::System.Math.Floor(X); }
    }

    /// <summary>Stand-in for the Variants unit.</summary>
    public static class Variants
    {
        /// <summary>The Null variant (a value that is known to be absent).</summary>
        public static object Null() { return DBNull.Value; }
    }

    /// <summary>Stand-in for the DateUtils unit.</summary>
    public static class DateUtils
    {
        public static Borland.Delphi.TDateTime EncodeDateTime(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            return SysUtils.EncodeDate(AYear, AMonth, ADay).Value + SysUtils.EncodeTime(AHour, AMinute, ASecond, AMilliSecond).Value;
        }

        public static void DecodeDateTime(Borland.Delphi.TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ADay, out ushort AHour, out ushort AMinute, out ushort ASecond, out ushort AMilliSecond)
        {
            ushort Y = 0, Mo = 0, D = 0, H = 0, Mi = 0, S = 0, Ms = 0;
            SysUtils.DecodeDate(AValue, ref Y, ref Mo, ref D);
            SysUtils.DecodeTime(AValue, ref H, ref Mi, ref S, ref Ms);
            AYear = Y; AMonth = Mo; ADay = D; AHour = H; AMinute = Mi; ASecond = S; AMilliSecond = Ms;
        }
    }
}
