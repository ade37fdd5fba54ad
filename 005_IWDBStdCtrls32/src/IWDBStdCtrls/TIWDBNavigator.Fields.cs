// Fields of TIWDBNavigator that its methods (TIWDBNavigator.cs) use and no file of the parts declared:
// the owned confirmation texts and button pictures, made in the constructor and freed in Dispose.
namespace IWDBStdCtrls
{
    public partial class TIWDBNavigator
    {
        protected internal TIWDBNavConfirmations FConfirmations;
        protected internal TIWDBNavImages FDBNavImages;
    }
}
