/*
 * A menu style whose constructor hands the TIWMenu straight to TIWMenuStyle. Its nested fk type
 * records TIWMainMenuStyle's type handle and parent, and builds instances through Create.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompMenu // unit: IntraWeb_90_90_90net/IWCompMenu/IWCompMenu.pas
{
    [TUnitName("IWCompMenu")]
    public partial class TIWMainMenuStyle : TIWMenuStyle {
        
        /// <summary>
        /// Forces the IWCompMenu unit type's static constructor to run before this class is first
        /// used.
        /// </summary>
        static TIWMainMenuStyle() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.Units.IWCompMenu).TypeHandle);
        }
        
        public TIWMainMenuStyle(TIWMenu AIWMenu) : base(AIWMenu) {
        }
        [ComVisible(false)][CLSCompliant(false)]public partial class fk : TIWMenuStyle.fi {
            public fk() {
                FInstanceTypeHandle = typeof(IWCompMenu.TIWMainMenuStyle).TypeHandle;
                // Links this type to the parent TIWMenuStyle.fi instance held in bin.
                FClassParent = TIWMenuStyle.fi.bin;
            }
            static fk() {
                // The shared fk instance is stored in bip first, then TIWMainMenuStyle's own
                // static constructor is run.
                bip = new IWCompMenu.TIWMainMenuStyle.fk();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.TIWMainMenuStyle).TypeHandle);
            }
            public override object Create([In] TIWMenu AIWMenu) {
                object auto__result = new IWCompMenu.TIWMainMenuStyle(AIWMenu);
                return auto__result;
            }
        }
    }
}
