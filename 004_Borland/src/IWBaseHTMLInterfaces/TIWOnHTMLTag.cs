// The OnHTMLTag event type of unit IWBaseHTMLInterfaces, named by the HTML components and their
// implementations (TIWBaseHTMLComponentImplementation.DoHTMLTag calls it with the component and the
// tag about to be rendered, so the handler can change the tag) and declared by no file of the parts.
namespace IWBaseHTMLInterfaces
{
    public delegate void TIWOnHTMLTag(System.Object ASender, IWHTMLTag.TIWHTMLTag ATag);
}
