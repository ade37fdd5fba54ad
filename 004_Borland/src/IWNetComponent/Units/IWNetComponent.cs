/*
 * Holds two per-thread values and one counter shared by all threads, and initializes seven other
 * unit types in order when this type is first used.
 */
using System.Runtime.CompilerServices;

namespace IWNetComponent.Units
{
	public sealed class IWNetComponent
	{
		/// <summary>
		/// Each thread has its own copy, which starts at 0 on every thread because there is no
		/// initializer.
		/// </summary>
		[System.ThreadStaticAttribute]
		public static int GIsLoading;

		/// <summary>
		/// This is per thread as well, and starts as false on each thread.
		/// </summary>
		[System.ThreadStaticAttribute]
		public static bool GDesignMode;

		/// <summary>
		/// One copy is shared by all threads. It is set to 0 before the static constructor body
		/// runs.
		/// </summary>
		internal static int unitCounter = 0;

		static IWNetComponent() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			IWNetComponent.Initialization();
		}

		public static void Initialization() {
		}
	}
}
