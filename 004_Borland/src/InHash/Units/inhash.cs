/*
 * Unit start-up only: the static constructor runs the listed units' static constructors in order,
 * InGlobal and InGlobalProtocols among them, and then calls the empty Initialization.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using InException.Units;
using InGlobal.Units;
using InHashMessageDigest.Units;
using System.Runtime.CompilerServices;
namespace InHash.Units
{
	public sealed class InHash
	{


		#region Units
		#endregion
		public static void Initialization()
		{
		}

		static InHash()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InGlobalProtocols.Units.InGlobalProtocols).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			Initialization();
		}
	} //Units
}
