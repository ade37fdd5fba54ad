// Constructors of the data-aware controls whose class references (DBStdCtrls.cs) create them with
// new X(AOwner) and whose bodies no file of the parts holds: each hands its owner to the control it
// extends, after the IWDBStdCtrls unit has been set up.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IWDBStdCtrls
{
    public partial class TIWDBCheckBox
    {
        static TIWDBCheckBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
        }

        public TIWDBCheckBox(Component AOwner) : base(AOwner)
        {
        }
    }

    public partial class TIWDBComboBox
    {
        static TIWDBComboBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
        }

        public TIWDBComboBox(Component AOwner) : base(AOwner)
        {
        }
    }

    public partial class TIWDBEdit
    {
        static TIWDBEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
        }

        public TIWDBEdit(Component AOwner) : base(AOwner)
        {
        }
    }

    public partial class TIWDBFile
    {
        static TIWDBFile()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
        }

        public TIWDBFile(Component AOwner) : base(AOwner)
        {
        }
    }
}
