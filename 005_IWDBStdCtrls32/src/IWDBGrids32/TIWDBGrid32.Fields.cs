// Fields of the IWDBGrids32 classes that their methods use and no file of the parts declared: the grid's
// own column collection, the grid a column collection belongs to, and a column's Destroy guard.
namespace IWDBGrids32
{
    public partial class TIWDBGrid32
    {
        protected internal TIWDBGridColumns32 FColumns;
    }

    public partial class TIWDBGridColumns32
    {
        protected internal TIWDBGrid32 FGrid;
    }

    public partial class TIWDBGridColumn32
    {
        /// <summary>
        /// Set once Destroy has freed the title cell; a second Destroy then does nothing.
        /// </summary>
        protected internal bool Disposed_;
    }
}
