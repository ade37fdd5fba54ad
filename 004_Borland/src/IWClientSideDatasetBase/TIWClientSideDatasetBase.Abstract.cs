// The two abstract methods of TIWClientSideDatasetBase that RenderColNames and RenderHTML call and that
// each data set (TIWClientSideDataset, TIWClientSideDatasetDBLink) overrides; no file of the parts
// declared them.
namespace IWClientSideDatasetBase
{
    public abstract partial class TIWClientSideDatasetBase
    {
        /// <summary>
        /// Adds the data set's column names to ADest, in column order.
        /// </summary>
        public abstract void GetColumnNames(Borland.Vcl.TStringList ADest);

        /// <summary>
        /// Returns the script that fills the array named AArrayName with the data set's rows.
        /// </summary>
        public abstract string RenderData(string AArrayName);
    }
}
