/*
 * Exists only for its static constructor, which makes sure the Borland System, Controls, Classes
 * and Variants type initializers have run, in that order, before its own empty Initialize is
 * called.
 */
using System.Runtime.CompilerServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWVCLComponent.Units
{
	public sealed class IWVCLComponent
	{
		static IWVCLComponent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			Initialize();
		}

    public static void Initialize()
    {
    }
	}
}
