/*
 * Supplies the run-time class reference for TIWControlCanvas, a VCL canvas. Its one shared class
 * type links to the TCanvas class type and builds canvases with no arguments.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;

namespace IWNETBaseControl
{
	public partial class TIWControlCanvas : Borland.Vcl.TCanvas
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWControlCanvasClassType : Borland.Vcl.TCanvas.TCanvasClassType
		{
			/// <summary>
			/// Singleton for this class type, set once by the static constructor.
			/// </summary>
			public static TIWControlCanvasClassType ClassInstance;
			public TIWControlCanvasClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWControlCanvas).TypeHandle;
				FClassParent = Borland.Vcl.TCanvas.TCanvasClassType.ClassInstance;
			}
			
			static TIWControlCanvasClassType()
			{
				ClassInstance = new TIWControlCanvasClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWControlCanvas).TypeHandle);
			}
			
			/// <summary>
			/// Declared virtual rather than override, so this parameterless factory starts a new
			/// slot for derived class types to override.
			/// </summary>
			public virtual System.Object Create()
			{
				return new TIWControlCanvas();
			}
		}
	}
}
