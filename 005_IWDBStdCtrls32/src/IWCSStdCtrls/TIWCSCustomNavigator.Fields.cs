// Fields of TIWCSCustomNavigator that its methods (IWCSStdCtrls__TIWCSCustomNavigator.cs) use and no file
// of the parts declared: the owned confirmation texts and button pictures, and the locals RenderHTML
// shares with the button helpers it calls (InitNavButtons, GetNavButtonHTML, AddNavButton).
namespace IWCSStdCtrls
{
    public partial class TIWCSCustomNavigator
    {
        protected internal IWDBStdCtrls.TIWDBNavConfirmations FConfirmations;
        protected internal IWDBStdCtrls.TIWDBNavImages FDBNavImages;

        /// <summary>
        /// RenderHTML's locals, passed by reference to its helpers: the render context, the button
        /// names indexed by TNavigateBtn, the TABLE tag and the row (TR) the next button cell goes in.
        /// </summary>
        private struct TVars_RenderHTML
        {
            public IWRenderContext.TIWBaseHTMLComponentContext AContext;
            public string[] DBNavButtonNames;
            public IWHTMLTag.TIWHTMLTag LTable;
            public IWHTMLTag.TIWHTMLTag LineTag;
        }
    }
}
