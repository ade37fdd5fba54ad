// Fields of TIWDBNavConfirmations that its properties and constructors (DBStdCtrls.cs) use and no file
// of the parts declared: the confirmation text asked before each of the ten navigator actions.
namespace IWDBStdCtrls
{
    public partial class TIWDBNavConfirmations
    {
        protected internal string FFirst;
        protected internal string FPrior;
        protected internal string FNext;
        protected internal string FLast;
        protected internal string FEdit;
        protected internal string FInsert;
        protected internal string FDelete;
        protected internal string FPost;
        protected internal string FCancel;
        protected internal string FRefresh;
    }
}
