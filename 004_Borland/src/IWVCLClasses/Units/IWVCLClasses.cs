/*
 * Carries no members of its own. Loading it forces the initializers of System, Classes and
 * Graphics from the Borland units, in that order, then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWVCLClasses.Units
{
	public sealed class IWVCLClasses
	{
		static IWVCLClasses()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			Initialize();
		}

    public static void Initialize()
    {
    }
	}
}
