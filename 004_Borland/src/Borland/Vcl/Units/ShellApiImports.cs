/*
 * Declares one shell32 entry point, Shell_NotifyIcon, and makes sure the System, WindowsImports
 * and Types initializers have run before Initialize.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	internal sealed class ShellApiImports
	{
		/// <summary>
		/// SetLastError lets a caller read the failure code after a false result; lpData is passed
		/// by reference, in only, so native changes are not copied back.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint="Shell_NotifyIcon", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool Shell_NotifyIcon(uint dwMessage, [In] ref _NOTIFYICONDATA lpData);

		static ShellApiImports()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WindowsImports).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}

    internal static void Initialize()
    {
    }
	}
}
