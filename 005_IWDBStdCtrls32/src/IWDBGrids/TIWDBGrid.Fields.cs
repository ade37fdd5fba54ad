// Fields of the IWDBGrids classes that their methods use and no file of the parts declared: the grid's
// own column collection, the grid a column collection belongs to, and a column's Destroy guard.
namespace IWDBGrids
{
    public partial class TIWDBGrid
    {
        protected internal TIWDBGridColumns FColumns;
    }

    public partial class TIWDBGridColumns
    {
        protected internal TIWDBGrid FGrid;
    }

    public partial class TIWDBGridColumn
    {
        /// <summary>
        /// Set once Destroy has freed the title cell; a second Destroy then does nothing.
        /// </summary>
        protected internal bool Disposed_;
    }
}
