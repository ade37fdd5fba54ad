// The OnWAPTag event type of unit IWBaseWAPInterfaces, named by the WAP components and their
// implementations (TIWBaseWAPComponentImplementation.DoWAPTag calls it with the component and the
// tag about to be rendered) and declared by no file of the parts.
namespace IWBaseWAPInterfaces
{
    public delegate void TIWOnWAPTag(System.Object ASender, IWWapTag.TIWWAPTag ATag);
}
