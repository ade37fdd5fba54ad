/*
 * The static constructor forces System, Classes and InGlobal in that order and then calls the
 * empty Initialize; UnitTypes only refers to TInStreamHelperVCL.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using InGlobal;

namespace InStreamVCL.Units
{
	sealed public class InStreamVCL
	{
		static InStreamVCL()
		{		
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);

			Initialize();
		}

		public static void Initialize()
		{
		}

		//----------------------------------
		// Types declared by this unit
		//----------------------------------
		private class UnitTypes
		{
			TInStreamHelperVCL streamHelper;
		}
	}
}
