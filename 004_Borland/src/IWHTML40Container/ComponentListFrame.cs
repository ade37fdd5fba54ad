/*
 * Holds a single TList reference; Auto layout keeps the struct from being marshaled.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace IWHTML40Container {
    [StructLayout(LayoutKind.Auto)]
    internal struct ComponentListFrame {
        public TList LList;
    }
}
