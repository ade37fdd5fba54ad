/*
 * Makes eight properties inherited from TIWCSCustomNavigator browsable, so design tools list them
 * on this class. Every getter and setter passes straight through to the base member with no check
 * or conversion. Defaults, validation and side effects therefore all come from the base class, and
 * changing one of these properties here changes only its visibility.
 */
using System.ComponentModel;
using Borland.Vcl;

namespace IWCSStdCtrls
{
    [Borland.Delphi.TUnitName(@"IWCSStdCtrls")]
    public class TIWCSNavigator : IWCSStdCtrls.TIWCSCustomNavigator
    {
        [Browsable(true)]
        public IWDBStdCtrls.TIWDBNavConfirmations Confirmations
        {
            get
            {
                var Result = base.Confirmations;
                return Result;
            }
            set
            {
                base.Confirmations = value;
            }

        }
        [Browsable(true)]
        public IWClientSideDatasetBase.TIWClientSideDatasetBase ClientSideDataSet
        {
            get
            {
                var Result = base.ClientSideDataSet;
                return Result;
            }
            set
            {
                base.ClientSideDataSet = value;
            }

        }
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                var Result = base.FriendlyName;
                return Result;
            }
            set
            {
                base.FriendlyName = value;
            }

        }
        [Browsable(true)]
        public int ImageHeight
        {
            get
            {
                var Result = base.ImageHeight;
                return Result;
            }
            set
            {
                base.ImageHeight = value;
            }

        }
        [Browsable(true)]
        public int ImageWidth
        {
            get
            {
                var Result = base.ImageWidth;
                return Result;
            }
            set
            {
                base.ImageWidth = value;
            }

        }
        [Browsable(true)]
        public IWDBStdCtrls.TButtonSet VisibleButtons
        {
            get
            {
                var Result = base.VisibleButtons;
                return Result;
            }
            set
            {
                base.VisibleButtons = value;
            }

        }
        [Browsable(true)]
        public IWDBStdCtrls.TIWDBNavImages CustomImages
        {
            get
            {
                var Result = base.CustomImages;
                return Result;
            }
            set
            {
                base.CustomImages = value;
            }

        }
        [Browsable(true)]
        public IWDBStdCtrls.TIWOrientation Orientation
        {
            get
            {
                var Result = base.Orientation;
                return Result;
            }
            set
            {
                base.Orientation = value;
            }

        }
        /// <summary>
        /// Makes sure the class constructor of the IWCSStdCtrls unit type has run before this type
        /// is used. Any shared state that the unit sets up is then ready before the first navigator
        /// is created.
        /// </summary>
        static TIWCSNavigator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCSStdCtrls.Units.IWCSStdCtrls).TypeHandle);
        }

        /// <summary>
        /// Does no work of its own. The base constructor registers AOwner and sets the initial
        /// state that the forwarded properties read.
        /// </summary>
        public TIWCSNavigator(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
