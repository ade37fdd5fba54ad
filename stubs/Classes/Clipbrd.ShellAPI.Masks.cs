// Stand-in for the VCL Clipbrd unit (Borland.Vcl.Units.Clipbrd.Clipboard(), TClipboard over
// System.Windows.Forms.Clipboard), the ShellAPI unit (_NOTIFYICONDATA, Shell_NotifyIcon over a
// System.Windows.Forms.NotifyIcon), and the Masks unit's TMask
// (file-name style wildcard matching with *, ? and [set]).
namespace Borland.Vcl
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>The system clipboard.</summary>
    public class TClipboard
    {
        public string AsText
        {
            get
            {
                // Any failure while reading the clipboard gives an empty string here. The VCL's
                // AsText raises an exception when the clipboard cannot be opened.
                try { return System.Windows.Forms.Clipboard.ContainsText() ? System.Windows.Forms.Clipboard.GetText() : string.Empty; }
                catch (Exception) { return string.Empty; }
            }
            set
            {
                // Windows Forms Clipboard.SetText throws on null or empty text, so an empty value
                // clears the clipboard here. The VCL instead stores it as empty text.
                if (string.IsNullOrEmpty(value)) System.Windows.Forms.Clipboard.Clear();
                else System.Windows.Forms.Clipboard.SetText(value);
            }
        }
    }

    /// <summary>The Shell_NotifyIcon record (tray icon data).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _NOTIFYICONDATA
    {
        public uint cbSize;
        public IntPtr Wnd;
        public uint uID;
        public uint uFlags;
        public uint uCallbackMessage;
        public IntPtr hIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szTip;
        public uint dwState;
        public uint dwStateMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szInfo;
        public uint uTimeout;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szInfoTitle;
        public uint dwInfoFlags;
    }

    /// <summary>A file-name mask: * any run, ? one character, [a-z] / [!a-z] sets; case-insensitive.</summary>
    public class TMask : IDisposable
    {
        private readonly Regex FRegex;

        public TMask(string MaskValue)
        {
            StringBuilder sb = new StringBuilder("^");
            string m = MaskValue ?? string.Empty;
            for (int i = 0; i < m.Length; i++)
            {
                char c = m[i];
                switch (c)
                {
                    case '*': sb.Append(".*"); break;
                    case '?': sb.Append('.'); break;
                    case '[':
                        {
                            int j = m.IndexOf(']', i + 1);
                            // An unclosed '[' raises ArgumentException here, where the VCL's TMask
                            // raises EMaskException.
                            if (j < 0) throw new ArgumentException(string.Format("'{0}' is an invalid mask at ({1})", MaskValue, i + 1));
                            string set = m.Substring(i + 1, j - i - 1);
                            bool negate = set.StartsWith("!");
                            if (negate) set = set.Substring(1);
                            sb.Append('[');
                            if (negate) sb.Append('^');
                            foreach (char sc in set)
                            {
                                if (sc == '\\' || sc == ']' || sc == '^') sb.Append('\\');
                                sb.Append(sc);
                            }
                            sb.Append(']');
                            i = j;
                            break;
                        }
                    default: sb.Append(Regex.Escape(c.ToString())); break;
                }
            }
            sb.Append('$');
            FRegex = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }

        public bool Matches(string FileName) { return FRegex.IsMatch(FileName ?? string.Empty); }

        public virtual void Destroy() { }
        void IDisposable.Dispose() { Destroy(); }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    public static class Clipbrd
    {
        private static TClipboard FClipboard;

        public static TClipboard Clipboard()
        {
            if (FClipboard == null) FClipboard = new TClipboard();
            return FClipboard;
        }
    }

    /// <summary>The Masks unit (its TMask lives in Borland.Vcl; the parts only run its initialization).</summary>
    public static class Masks { }
}

namespace Borland.Vcl.Units
{
    using System;
    using System.Collections.Generic;
    using WF = System.Windows.Forms;

    /// <summary>The ShellAPI unit: the notification-area (tray) icon.</summary>
    public static class ShellAPI
    {
        public const uint NIM_ADD = 0, NIM_DELETE = 2;
        private static readonly Dictionary<long, WF.NotifyIcon> FIcons = new Dictionary<long, WF.NotifyIcon>();

        /// <summary>
        /// Adds, changes or removes the icon (Wnd, uID). Clicks on it reach the application's window
        /// hooks as the callback message with the mouse message in LParam, as the shell sends them.
        /// </summary>
        public static Borland.Delphi.LongBool Shell_NotifyIcon(uint dwMessage, ref _NOTIFYICONDATA lpData)
        {
            long key = (lpData.Wnd.ToInt64() << 32) ^ lpData.uID;
            WF.NotifyIcon icon;
            lock (FIcons)
            {
                FIcons.TryGetValue(key, out icon);
                if (dwMessage == NIM_DELETE)
                {
                    if (icon == null) return false;
                    FIcons.Remove(key);
                    icon.Visible = false;
                    icon.Dispose();
                    return true;
                }
                if (dwMessage == NIM_ADD)
                {
                    if (icon != null) return false;
                    icon = new WF.NotifyIcon();
                    uint callback = lpData.uCallbackMessage;
                    // Any button that is not the right one, the middle button included, is
                    // reported as the left-button message. The shell sends a distinct message for
                    // the middle button.
                    icon.MouseDown += (s, e) => Notify(callback, e.Button == WF.MouseButtons.Right ? 0x204 : 0x201);
                    icon.MouseUp += (s, e) => Notify(callback, e.Button == WF.MouseButtons.Right ? 0x205 : 0x202);
                    icon.MouseDoubleClick += (s, e) => Notify(callback, e.Button == WF.MouseButtons.Right ? 0x206 : 0x203);
                    FIcons[key] = icon;
                }
                else if (icon == null) return false;
            }
            // uFlags and the balloon fields (szInfo, szInfoTitle, uTimeout, dwInfoFlags) are
            // ignored. Icon and tip are set and the icon is shown on every add or modify, where
            // the shell applies only the members that uFlags names.
            icon.Icon = lpData.hIcon != IntPtr.Zero ? System.Drawing.Icon.FromHandle(lpData.hIcon) : System.Drawing.SystemIcons.Application;
            string tip = lpData.szTip ?? "";
            // The tip is cut to 63 characters because the .NET Framework's NotifyIcon.Text throws
            // when given more. szTip itself holds up to 127 characters.
            icon.Text = tip.Length > 63 ? tip.Substring(0, 63) : tip;
            icon.Visible = true;
            return true;
        }

        private static void Notify(uint ACallbackMessage, int AMouseMessage)
        {
            TMessage msg = new TMessage((int)ACallbackMessage, 0, AMouseMessage);
            Forms.Application.DispatchHooks(ref msg);
        }
    }
}
