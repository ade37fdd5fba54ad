/*
 * Holds a public events editor form field and a fixed, alphabetically ordered list of 23 script
 * event names.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWScriptEvents.Units;
namespace IWDsnScriptEvents.Units
{
    public sealed class IWDsnScriptEvents
    {

        public static TfrmEventsEditor frmEventsEditor;
        internal static readonly string[] EventsList;
        public static void Initialization()
        { }
        static IWDsnScriptEvents()
        {
            // Filled before Initialization runs; readonly stops the field being reassigned but
            // does not stop the array's elements being changed.
            EventsList = new string[] { "onAbort", "onBlur", "onChange", "onClick", "onDblClick", "onDragDrop", "onError", "onFocus", "onKeyDown", "onKeyPress", "onKeyUp", "onLoad", "onMouseDown", "onMouseMove", "onMouseOut", "onMouseOver", "onMouseUp", "onMove", "onReset", "onResize", "onSelect", "onSubmit", "onUnload" };
            Initialization();
        }
    }
}
