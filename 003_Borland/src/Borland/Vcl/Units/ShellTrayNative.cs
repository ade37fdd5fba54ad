/*
 * Wraps the shell's Shell_NotifyIcon call for notification-area icons; first use of the class
 * initializes the System, Windows and Types units, then this module.
 */
using System; using System.Runtime.CompilerServices; using System.Runtime.InteropServices; using System.Security; using Borland.Delphi; using Borland.Vcl; namespace Borland.Vcl.Units  {
	internal sealed class ShellTrayNative {
		#region shell32.dll
		/// <summary>
		/// SetLastError keeps the Win32 error readable after a false result, and CharSet.Auto picks
		/// the ANSI or wide entry point.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "Shell_NotifyIcon", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool Shell_NotifyIcon(uint dwMessage, [In] ref _NOTIFYICONDATA lpData);
		#endregion

		static ShellTrayNative() {
			RuntimeHelpers.RunClassConstructor(typeof(Delphi.Units.System).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			InitializeModule();
		}

		internal static void InitializeModule() {}
		private static class IconDataHolder {
			private static _NOTIFYICONDATA iconData;
			private static _NOTIFYICONDATA previousIconData;
		}
	}
}
