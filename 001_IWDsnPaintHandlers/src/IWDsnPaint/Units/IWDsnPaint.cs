/*
 * Ensures that the Delphi runtime, VCL, IW and SWSystem unit classes have run their class
 * constructors before this unit does its own setup. After that it installs a default paint
 * handler. The static constructor loads those units in a fixed order and then calls
 * InitializeUnit. InitializeUnit writes the Instance of TIWPaintHandlerComponent's metaclass into
 * IWBaseControl's shared GDefaultPaintHandler, so every reader of that field sees this handler.
 */
using SWSystem.Units;
using Borland.Delphi;

namespace IWDsnPaint.Units
{
    public sealed class IWDsnPaint
    {
        /// <summary>
        /// unit static constructor
        /// </summary>
        static IWDsnPaint()
        {
  			// load Delphi Runtime Library
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  			
  			// VCL: load runtime unit hierarchy
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  			// IW: load runtime unit hierarchy
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  			// SWSys: load runtime unit hierarchy
  			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);

  			// This call comes last so that IWBaseControl's static state already exists when the
  			// handler is assigned.
  			InitializeUnit();
        }
        
        /// <summary>
        /// This method is public, so it can be called again, and each call overwrites whatever
        /// handler was set before.
        /// </summary>
        public static void InitializeUnit()
        {
  			IWBaseControl.Units.IWBaseControl.GDefaultPaintHandler = TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance;
        }
        
    }
}
