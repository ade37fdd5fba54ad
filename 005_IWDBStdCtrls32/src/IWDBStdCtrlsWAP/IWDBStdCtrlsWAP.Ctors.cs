// Constructors of the WAP data-aware lists whose class references (IWDBStdCtrlsWAP.Meta.cs) create them
// with new X(AOwner): the only other copy of their bodies (006) is kept out of the build, so these are
// built as shells that hand the owner to the list or combo box they extend, after the
// IWDBStdCtrlsWAP unit has been set up.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IWDBStdCtrlsWAP
{
    public partial class TIWDBListBoxWAP
    {
        static TIWDBListBoxWAP()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
        }

        public TIWDBListBoxWAP(Component AOwner) : base(AOwner)
        {
        }
    }

    public partial class TIWDBComboBoxWAP
    {
        static TIWDBComboBoxWAP()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
        }

        public TIWDBComboBoxWAP(Component AOwner) : base(AOwner)
        {
        }
    }

    public partial class TIWDBLookupComboBoxWAP
    {
        static TIWDBLookupComboBoxWAP()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
        }

        public TIWDBLookupComboBoxWAP(Component AOwner) : base(AOwner)
        {
        }
    }

    public partial class TIWDBLookupListBoxWAP
    {
        static TIWDBLookupListBoxWAP()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
        }

        public TIWDBLookupListBoxWAP(Component AOwner) : base(AOwner)
        {
        }
    }
}
