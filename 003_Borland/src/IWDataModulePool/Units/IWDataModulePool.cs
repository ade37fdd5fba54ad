/*
 * Builds per-thread database names and, on first use of the unit class, forces the listed runtime
 * units to initialize before its own empty setup hook runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
namespace IWDataModulePool.Units
{
	public sealed class IWDataModulePool
	{
		public const string COMPONENT_VERSION = "2.0.0";
		static IWDataModulePool() { RuntimeHelpers.RunClassConstructor(typeof(IWDataModulePool).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle); InitializeUnit(); }
		/// <summary>
		/// Appends the current thread id in decimal to Prefix, so an empty Prefix on thread 1234
		/// gives "DB1234"; repeated calls on one thread with one prefix return the same name.
		/// </summary>
		public static string MakeUniqueDBName ([DefaultParameterValue(@"")] string Prefix)
		{
			if (Borland.Delphi.Units.System.CompStr(Prefix, "") == 0)
			{
				Prefix = "DB";
			}
			// GetCurrentThreadId returns an unsigned 32-bit value, and widening it through ulong
			// to long keeps large ids from printing as negative numbers.
			string c = string.Concat(Prefix, Borland.Vcl.Units.SysUtils.IntToStr((long)(ulong)Borland.Vcl.Units.Windows.GetCurrentThreadId()));
			return c;
		}
		public static void InitializeUnit ()
		{
		}
		private static class UnitTypes
		{
			private static TObjectEvent TObjectEvent;
			private static TObjectPool TObjectPool;
			private static TIWDataModuleEvent TIWDataModuleEvent;
		}
	}
}
