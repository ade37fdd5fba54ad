/*
 * Has no members beyond its static constructor, which forces the System, Messages, WindowsImports
 * and Types type initializers, in that order, before calling the empty Initialize.
 */
using System.Runtime.CompilerServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	internal sealed class MessageSupport
	{
		static MessageSupport()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WindowsImports).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}

    internal static void Initialize()
    {
    }
	}
}
