/*
 * Forces the static constructors of the runtime units System, SysUtils, Classes and Variants, in
 * that order, the first time this class is touched, and then calls an empty unit initializer.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
            
namespace Borland.Vcl.Units
{
    internal sealed class RuntimeBootstrap
    {
        static RuntimeBootstrap()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeBootstrap.InitializeUnits();
		}
		/// <summary>
		/// This is empty, but the static constructor still calls it, so any setup put here runs
		/// after all four runtime units.
		/// </summary>
		internal static void InitializeUnits(){}
	}
}
