// Body of TIWDataLink, whose metaclass (DBStdCtrls.cs) is all that the parts hold: the data link a
// data-aware control makes for itself (new TIWDataLink(this)), keeping the control it serves so a
// descendant (TIWImageDataLink) can reach it from the data events.
namespace IWDBStdCtrls
{
    public partial class TIWDataLink
    {
        protected internal IWBaseControl.TIWBaseControl FControl;

        public TIWDataLink(IWBaseControl.TIWBaseControl AControl) : base()
        {
            FControl = AControl;
        }

        /// <summary>
        /// The control this link was made for.
        /// </summary>
        public IWBaseControl.TIWBaseControl Control
        {
            get { return FControl; }
        }
    }
}
