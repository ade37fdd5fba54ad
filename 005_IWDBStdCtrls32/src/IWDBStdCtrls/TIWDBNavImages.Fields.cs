// Fields of TIWDBNavImages that its methods (TIWDBNavImages.cs) use and no file of the parts declared:
// the enabled and disabled picture of each of the ten navigator buttons, the owning navigator and the
// Dispose guard.
using IWFileReference;

namespace IWDBStdCtrls
{
    public partial class TIWDBNavImages
    {
        protected internal TIWDBNavigator FParentDBNavigator;
        protected internal TIWFileReference FFirst;
        protected internal TIWFileReference FPrior;
        protected internal TIWFileReference FNext;
        protected internal TIWFileReference FLast;
        protected internal TIWFileReference FInsert;
        protected internal TIWFileReference FDelete;
        protected internal TIWFileReference FEdit;
        protected internal TIWFileReference FPost;
        protected internal TIWFileReference FCancel;
        protected internal TIWFileReference FRefresh;
        protected internal TIWFileReference FFirst_Disabled;
        protected internal TIWFileReference FPrior_Disabled;
        protected internal TIWFileReference FNext_Disabled;
        protected internal TIWFileReference FLast_Disabled;
        protected internal TIWFileReference FInsert_Disabled;
        protected internal TIWFileReference FDelete_Disabled;
        protected internal TIWFileReference FEdit_Disabled;
        protected internal TIWFileReference FPost_Disabled;
        protected internal TIWFileReference FCancel_Disabled;
        protected internal TIWFileReference FRefresh_Disabled;
        /// <summary>
        /// Set once Dispose has released the twenty pictures; a second Dispose then does nothing.
        /// </summary>
        protected internal bool Disposed_;
    }
}
