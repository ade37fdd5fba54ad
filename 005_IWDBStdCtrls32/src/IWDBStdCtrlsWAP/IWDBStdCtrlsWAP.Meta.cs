/*
 * Holds metaclasses for seven controls, all tagged with unit name IWDBStdCtrlsWAP: a label, an
 * edit, a check box, a list box, a combo box and two lookup controls. Each derives from a
 * TIWCustom WAP class for the same kind of control, and all but the label implement
 * IIWInputControl. Each metaclass builds one shared instance in its static constructor; that
 * instance records the component type, links to the parent metaclass and creates components for an
 * owner. The four list and combo classes also forward the IIWInputControl properties ControlEncode
 * and NonEditableAsLabel to their own get_ and set_ accessors.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWCompCheckBoxWAP;
using IWCompEditWAP;
using IWCompListBoxWAP;
using IWCompLabelWAP;
using IWControl;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrlsWAP
{
    /// <summary>Represents the Delphi class TIWDBLabelWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBLabelWAP : TIWCustomLabelWAP
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBLabelWAP : TIWCustomLabelWAP.MetaTIWCustomLabelWAP
        {
            /// <summary>
            /// The label metaclass's parent is the MetaTIWCustomLabelWAP singleton. Both fields are
            /// set after base() has run, so they replace earlier values.
            /// </summary>
            public MetaTIWDBLabelWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBLabelWAP).TypeHandle;
                FClassParent = TIWCustomLabelWAP.MetaTIWCustomLabelWAP.Instance;
            }
            public static MetaTIWDBLabelWAP Instance;
            /// <summary>
            /// Assigns Instance before forcing TIWDBLabelWAP's class constructor, so static setup
            /// in that class already sees it.
            /// </summary>
            static MetaTIWDBLabelWAP()
            {
                Instance = new TIWDBLabelWAP.MetaTIWDBLabelWAP();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBLabelWAP).TypeHandle);
            }
            /// <summary>
            /// Returns a new label owned by AOwner, typed as object.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBLabelWAP(AOwner);
            }
        }
    }

    /// <summary>Represents the Delphi class TIWDBEditWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBEditWAP : TIWCustomEditWAP, IIWInputControl
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBEditWAP : TIWCustomEditWAP.TIWCustomEditWAPMeta
        {
            public MetaTIWDBEditWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBEditWAP).TypeHandle;
                // The edit metaclass's parent is the Instance of TIWCustomEditWAPMeta, a base
                // metaclass named with a Meta suffix where the label's uses a Meta prefix.
                FClassParent = TIWCustomEditWAP.TIWCustomEditWAPMeta.Instance;
            }
            public static MetaTIWDBEditWAP Instance;
            /// <summary>
            /// Runs once per application domain, on the first use of the edit metaclass.
            /// </summary>
            static MetaTIWDBEditWAP()
            {
                Instance = new TIWDBEditWAP.MetaTIWDBEditWAP();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBEditWAP).TypeHandle);
            }
            /// <summary>
            /// Creates an owned edit; callers cast the object result.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBEditWAP(AOwner);
            }
        }
    }

    /// <summary>Represents the Delphi class TIWDBCheckBoxWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBCheckBoxWAP : TIWCustomCheckBoxWAP, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBCheckBoxWAP : TIWCustomCheckBoxWAP.TIWCustomCheckBoxWAPMeta
        {
            public MetaTIWDBCheckBoxWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBCheckBoxWAP).TypeHandle;
                // The parent is the TIWCustomCheckBoxWAPMeta singleton.
                FClassParent = TIWCustomCheckBoxWAP.TIWCustomCheckBoxWAPMeta.Instance;
            }
            public static MetaTIWDBCheckBoxWAP Instance;
            /// <summary>
            /// Instance is set first. RunClassConstructor then triggers TIWDBCheckBoxWAP's static
            /// setup if it has not yet run.
            /// </summary>
            static MetaTIWDBCheckBoxWAP()
            {
                Instance = new TIWDBCheckBoxWAP.MetaTIWDBCheckBoxWAP();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBCheckBoxWAP).TypeHandle);
            }
            /// <summary>
            /// Each call returns a fresh check box for AOwner.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBCheckBoxWAP(AOwner);
            }
        }
    }

    /// <summary>Represents the Delphi class TIWDBListBoxWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBListBoxWAP : TIWCustomListBoxWAP, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBListBoxWAP : TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType
        {
            public MetaTIWDBListBoxWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBListBoxWAP).TypeHandle;
                // The list and combo parents use ClassInstance on a ClassType metaclass rather
                // than an Instance field.
                FClassParent = TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType.ClassInstance;
            }
            public static MetaTIWDBListBoxWAP Instance;
            static MetaTIWDBListBoxWAP()
            {
                Instance = new TIWDBListBoxWAP.MetaTIWDBListBoxWAP();
                // Forces TIWDBListBoxWAP's class constructor after Instance is assigned.
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBListBoxWAP).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                // Creates an owned list box.
                return new TIWDBListBoxWAP(AOwner);
            }
        }
        /// <summary>
        /// Explicit implementation: code holding the control as IIWInputControl reads and writes
        /// ControlEncode through get_ControlEncode and set_ControlEncode, so it sees the same value
        /// as the class's own accessors.
        /// </summary>
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        /// <summary>
        /// NonEditableAsLabel is forwarded the same way, to get_NonEditableAsLabel and
        /// set_NonEditableAsLabel.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    }

    /// <summary>Represents the Delphi class TIWDBComboBoxWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBComboBoxWAP : TIWCustomComboBoxWAP, IIWInputControl
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBComboBoxWAP : TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType
        {
            public MetaTIWDBComboBoxWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBComboBoxWAP).TypeHandle;
                // The combo box metaclass chains to ClassInstance of
                // TIWCustomComboBoxWAPClassType.
                FClassParent = TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType.ClassInstance;
            }
            public static MetaTIWDBComboBoxWAP Instance;
            static MetaTIWDBComboBoxWAP()
            {
                Instance = new TIWDBComboBoxWAP.MetaTIWDBComboBoxWAP();
                // Instance is assigned before TIWDBComboBoxWAP's static setup is forced.
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBComboBoxWAP).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                // Returns a new combo box owned by AOwner.
                return new TIWDBComboBoxWAP(AOwner);
            }
        }
        /// <summary>
        /// Reads and writes of ControlEncode through the interface go to the class's
        /// get_ControlEncode and set_ControlEncode.
        /// </summary>
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        /// <summary>
        /// Forwards NonEditableAsLabel to get_NonEditableAsLabel and set_NonEditableAsLabel.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    }

    /// <summary>Represents the Delphi class TIWDBLookupComboBoxWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBLookupComboBoxWAP : TIWCustomComboBoxWAP, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBLookupComboBoxWAP : TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType
        {
            public MetaTIWDBLookupComboBoxWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBLookupComboBoxWAP).TypeHandle;
                // The lookup combo box shares its parent,
                // TIWCustomComboBoxWAPClassType.ClassInstance, with the plain combo box metaclass.
                FClassParent = TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType.ClassInstance;
            }
            public static MetaTIWDBLookupComboBoxWAP Instance;
            static MetaTIWDBLookupComboBoxWAP()
            {
                Instance = new TIWDBLookupComboBoxWAP.MetaTIWDBLookupComboBoxWAP();
                // Sets Instance, then forces TIWDBLookupComboBoxWAP's class constructor.
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupComboBoxWAP).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                // Creates an owned lookup combo box.
                return new TIWDBLookupComboBoxWAP(AOwner);
            }
        }
        /// <summary>
        /// ControlEncode is forwarded as in the combo box: the interface property calls
        /// get_ControlEncode and set_ControlEncode.
        /// </summary>
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        /// <summary>
        /// NonEditableAsLabel through the interface maps onto get_NonEditableAsLabel and
        /// set_NonEditableAsLabel.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    }

    /// <summary>Represents the Delphi class TIWDBLookupListBoxWAP.</summary>
    [TUnitNameAttribute("IWDBStdCtrlsWAP")]
    public partial class TIWDBLookupListBoxWAP : TIWCustomListBoxWAP, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBLookupListBoxWAP : TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType
        {
            public MetaTIWDBLookupListBoxWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBLookupListBoxWAP).TypeHandle;
                // The lookup list box shares TIWCustomListBoxWAPClassType.ClassInstance as its
                // parent with the list box metaclass.
                FClassParent = TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType.ClassInstance;
            }
            public static MetaTIWDBLookupListBoxWAP Instance;
            static MetaTIWDBLookupListBoxWAP()
            {
                Instance = new TIWDBLookupListBoxWAP.MetaTIWDBLookupListBoxWAP();
                // Instance is set before TIWDBLookupListBoxWAP's static setup is forced to run.
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupListBoxWAP).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                // Creates an owned lookup list box, returned as object.
                return new TIWDBLookupListBoxWAP(AOwner);
            }
        }
        /// <summary>
        /// The interface's ControlEncode getter and setter call get_ControlEncode and
        /// set_ControlEncode.
        /// </summary>
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        /// <summary>
        /// The interface's NonEditableAsLabel maps to get_NonEditableAsLabel and
        /// set_NonEditableAsLabel.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    }
}
