/*
 * Converts four Flash setting enums to strings. Each converter switches over its enum and fetches
 * the text for the matching member from Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a, passing an
 * empty string and a fixed integer, then interns it. A value that matches no case yields null. The
 * static constructor first runs the class constructors of the fifteen listed units, then calls an
 * empty __Initialization__. The converters share no state and need no call order beyond the type's
 * own initialization.
 */
namespace IWCompFlash.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Borland.Vcl.Classes;
	using IWControl;
	using IWFileReference;
	using IWTypes;
	using IWHTMLTag;
	using IWColor;
	using IWCompObject;
	using IWGlobal;
	using IWRenderContext;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Controls;
	using Borland.Vcl.SysUtils;
	using SWSystem;
	using IWServerControllerBase;
	public sealed class IWCompFlash {
		/// <summary>
		/// Private holder of static fields typed with the Flash controls and their option enums;
		/// only IWCompFlash can reach it.
		/// </summary>
		private static class FlashTypes {
			private static TIWFlashQuality Quality;
			private static TIWFlashScale Scale;
			private static TIWFlashAlign Align;
			private static TIWFlashSAlign SAlign;
			private static TIWCustomFlash CustomFlash;
			private static TIWFlash Flash;
		}
		/// <summary>
		/// Runs once, on first access to a static member such as the converters below. A failing
		/// dependency makes this type unusable through TypeInitializationException.
		/// </summary>
		static IWCompFlash() {
			#region Using Section
			// Each call runs that unit's static constructor only if it has not yet run, so the
			// listed order decides which units initialize first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWCompObject.Units.IWCompObject).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			#endregion
			__Initialization__();
		}
		/// <summary>
		/// Maps each of six TIWFlashQuality members to its text. It is internal, so only code in
		/// the same assembly can call it.
		/// </summary>
		internal static string FlashQualityToString(TIWFlashQuality Value) {
			// Stays null unless a case matches, so any enum value outside the six cases, for
			// example one cast from an out-of-range integer, returns null.
			string Result=null;
			switch (Value) {
				case TIWFlashQuality.fqLow:
					// String.Intern returns the pooled instance, so every call for the same member
					// yields the same string reference, though the text is fetched again on each
					// call.
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1779538024));
					break;
				case TIWFlashQuality.fqAutoLow:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1479750249));
					break;
				case TIWFlashQuality.fqAutoHigh:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1516505940));
					break;
				case TIWFlashQuality.fqMedium:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1091978714));
					break;
				case TIWFlashQuality.fqHigh:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1702591675));
					break;
				case TIWFlashQuality.fqBest:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1859302816));
					break;
			}
			return Result;
		} /* FlashQualityToString() */
		/// <summary>
		/// Follows the same pattern as FlashQualityToString over five TIWFlashAlign members; any
		/// other value returns null.
		/// </summary>
		internal static string FlashAlignToString(TIWFlashAlign Value) {
			string Result=null;
			switch (Value) {
				case TIWFlashAlign.faNone:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1978499726));
					break;
				case TIWFlashAlign.faLeft:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1414930725));
					break;
				case TIWFlashAlign.faTop:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1715084443));
					break;
				case TIWFlashAlign.faRight:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1948260651));
					break;
				case TIWFlashAlign.faBottom:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1387649003));
					break;
			}
			return Result;
		} /* FlashAlignToString() */
		/// <summary>
		/// Handles nine TIWFlashSAlign members: fsNone, the four sides and the four corners.
		/// Unmatched values return null.
		/// </summary>
		internal static string FlashSAlignToString(TIWFlashSAlign Value) {
			string Result=null;
			switch (Value) {
				// Each case passes its own integer to the same function, and the empty first
				// argument is the same in every call across the four converters.
				case TIWFlashSAlign.fsNone:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 588551846));
					break;
				case TIWFlashSAlign.fsLeft:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1077751680));
					break;
				case TIWFlashSAlign.fsTop:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 111874787));
					break;
				case TIWFlashSAlign.fsRight:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 256895032));
					break;
				case TIWFlashSAlign.fsBottom:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1016798957));
					break;
				case TIWFlashSAlign.fsTopLeft:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1312531648));
					break;
				case TIWFlashSAlign.fsTopRight:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1921683651));
					break;
				case TIWFlashSAlign.fsBottomLeft:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 177411611));
					break;
				case TIWFlashSAlign.fsBottomRight:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 774875068));
					break;
			}
			return Result;
		} /* FlashSAlignToString() */
		/// <summary>
		/// Handles four TIWFlashScale members. fsDefault has its own case and gets its own string
		/// rather than falling through to null.
		/// </summary>
		internal static string FlashScaleToString(TIWFlashScale Value) {
			string Result=null;
			switch (Value) {
				case TIWFlashScale.fsDefault:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2012587526));
					break;
				case TIWFlashScale.fsShowAll:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 952200568));
					break;
				case TIWFlashScale.fsNoBorder:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1072742154));
					break;
				case TIWFlashScale.fsExactFit:
					Result = String.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 645261770));
					break;
			}
			return Result;
		} /* FlashScaleToString() */
		/// <summary>
		/// Empty, yet still called by the static constructor, so any code added here runs after all
		/// listed units have initialized.
		/// </summary>
		public static void __Initialization__() {
		}
	}
}
