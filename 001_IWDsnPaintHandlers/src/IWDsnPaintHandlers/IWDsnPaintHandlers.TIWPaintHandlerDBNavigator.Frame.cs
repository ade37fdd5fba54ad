using System;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerDBNavigator : IWDsnPaint.TIWPaintHandlerDsn
    {
        /// <summary>
        /// Paint's local that its nested routine DrawNavigatorButton shares: the module holding
        /// the bitmap resource last looked up. Paint keeps one and passes it by ref to every
        /// DrawNavigatorButton call.
        /// </summary>
        internal struct PaintFrame
        {
            public IntPtr LInstance;
        }
    }
}
