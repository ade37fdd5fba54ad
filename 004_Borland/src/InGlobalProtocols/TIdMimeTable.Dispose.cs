namespace InGlobalProtocols
{
    public partial class TIdMimeTable
    {
        /// <summary>The table holds nothing to release.</summary>
        public virtual void Dispose()
        {
        }
    }
}
