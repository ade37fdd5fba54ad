// The base WAP component interface of unit IWBaseWAPInterfaces (IIWBaseWAPControl extends it; the
// unit's BaseWAPComponentInterface returns it), declared by no file of the parts. Its members are the
// ones TIWBaseWAPComponent and TIWBaseWAPControl implement explicitly and the WAP forms, layouts and
// template processor call.
using IWBaseInterfaces;

namespace IWBaseWAPInterfaces
{
    public interface IIWBaseWAPComponent : IIWBaseComponent
    {
        IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext);
        void MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer);
        void DoWAPTag(IWWapTag.TIWWAPTag ATag);
    }
}
