/*
 * Extends the base component contract with an HTML name, a form-tag need and tag building. It then
 * adds web color and pixel width and height for HTML controls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;

namespace IWBaseHTMLInterfaces {
    [Guid("2bfcf866-ac0c-4a71-9b58-a816d42ffe44")]
    public interface IIWBaseHTMLComponent : IIWBaseComponent {
        [BrowsableAttribute(false)]
        string HTMLName { get; }
        bool NeedsFormTag();
        /// <summary>
        /// There are two MakeHTMLTag overloads: this one writes into the supplied TIWRenderStream,
        /// and the next returns the markup as a string.
        /// </summary>
        void MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer);
        string MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag);
        void DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag);
    }
    [Guid("ee586fad-a475-44a3-8ae4-3f55e583a661")]
    public interface IIWBaseHTMLControl : IIWBaseHTMLComponent, IIWBaseComponent {
        [BrowsableAttribute(false)]
        Borland.Vcl.TColor WebColor { get; set; }
        [BrowsableAttribute(false)]
        int HTMLWidth { get; }
        [BrowsableAttribute(false)]
        int HTMLHeight { get; }

    }
}
