/*
 * The field initializer builds IWGridAlignments, then the static constructor forces System,
 * Classes, Graphics and IWColor in that order and calls the empty Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using IWColor;
using InGlobal;

namespace IWGridCommon.Units
{
	sealed public class IWGridCommon
	{
		/// <summary>
		/// Holds three entries, each returned by the Borland.Vcl helper and then interned, so equal
		/// text shares one string instance. As a field initializer this runs before the static
		/// constructor body. Valid indexes are 0 to 2.
		/// </summary>
		public static string[] IWGridAlignments = new string[] {string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1156207835)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1629211878)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2055252904))} ;

		static IWGridCommon()
		{		
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);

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
			TIWDBGridRefreshMode refreshMode;
			TIWDBGridOption gridOption;
			TIWDBGridOptions gridOptions;
			TIWGridLines gridLines;
			TIWGridBorderStyle borderStyle;
			TIWGridVAlign verticalAlign;
			TIWOnCellClick onCellClick;
		}
	}
}
