/*
 * Keeps a collection of client-side script handlers for an owning control, plus a string list that
 * maps each event name to its item so code can be read and written by event name. Reads and writes
 * by name go through get_Values and set_Values, which find the item through that list. HookEvent
 * either stores a script as the event's main code or, when non-blank code already exists, adds it
 * to the item's hooked scripts. EndUpdate rebuilds the name list from the items, and RenderEvents
 * walks every item and hands the generated script functions and their registration calls to the
 * page context.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using IWRenderContext;
using IWResourceStrings;
using IWResourceStrings.Units;
using IWScriptEvents.Units;
using IWTypes;
using SWSystem.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWScriptEvents
{
    [TUnitName("IWScriptEvents")]
    public class TIWScriptEvents : TOwnedCollection
    {
        /// <summary>
        /// Event names, each paired through its Objects slot with the item that handles it; items
        /// keep it current in SetEvent and Destroy, and EndUpdate rebuilds it.
        /// </summary>
        protected internal TStringList FEventNames;

        protected internal void SetEventNames([In] string Value)
        {
            // CommaText replaces the whole list with names only, so entries added this way carry
            // no item object.
            FEventNames.CommaText = Value;
        }

        protected internal string GetEventNames()
        {
            string Result = FEventNames.CommaText;
            return Result;
        }

        protected internal string GetItemByEvent(string AEventName)
        {
            string Result;
            // IndexOf gives -1 for an unknown name, which reads as an empty string.
            if (FEventNames.IndexOf(AEventName) >= 0)
            {
                Result = (FEventNames.get_Objects(FEventNames.IndexOf(AEventName)) as TIWScriptEventsItem).EventCode.Text;
                // Text ends every line with a two-character line break, so dropping the last two
                // characters removes the break after the final line; stored code "f();" reads back
                // as "f();". Empty code gives a count of -2 and an empty result.
                Result = Borland.Delphi.Units.System.Copy(Result, 1, (Result?.Length ?? 0) - 2);
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        protected internal void SetItemByEvent(string AEventName, [In] string Value)
        {
            TStringList LCode = new TStringList();
            try
            {
                LCode.Text = Value;
                // An unknown event gets a new item, and Add registers the name through the item's
                // Event setter.
                if (FEventNames.IndexOf(AEventName) < 0)
                {
                    TIWScriptEventsItem LItem = Add(AEventName);
                    // The EventCode setter copies the text, so the temporary list can be freed in
                    // the finally block; code that trims to blank makes the item free itself.
                    LItem.EventCode = LCode;
                }
                else
                {
                    (FEventNames.get_Objects(FEventNames.IndexOf(AEventName)) as TIWScriptEventsItem).EventCode = LCode;
                }
            }
            finally
            {
                LCode.Free();
            }
        }

        protected internal TIWScriptEventsItem GetItem(int AIndex)
        {
            TIWScriptEventsItem Result = (object)base.get_Items(AIndex) as TIWScriptEventsItem;
            return Result;
        }

        protected internal void SetItem(int AIndex, [In] TIWScriptEventsItem Value)
        {
            // Copies the value's code and event into the existing item instead of replacing the
            // reference, so the collection keeps owning its own item.
            this[AIndex].Assign(Value);
        }

        protected internal void SetEventNamesList([In] TStringList Value)
        {
            // Assign copies both the names and their item objects.
            FEventNames.Assign(Value);
        }

        public TIWScriptEvents(System.MarshalByRefObject AOwner) : base(AOwner, TIWScriptEventsItem.ep.bhu)
        {
            // Items created later register their names into this list.
            FEventNames = new TStringList();
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The inherited teardown runs first, while FEventNames still exists, because each
                // item's Destroy removes its name from that list.
                base.Destroy();
                object LEventNames = FEventNames;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LEventNames);
                FEventNames = LEventNames as TStringList;
                // Disposed_ keeps a second Destroy call from freeing anything twice.
                Disposed_ = true;
            }
        }

        public TIWScriptEventsItem Add(string AEvent)
        {
            // base.Add creates the item without a name; setting Event then registers it in
            // FEventNames and throws if the name is already in use.
            TIWScriptEventsItem LItem = (object)base.Add() as TIWScriptEventsItem;
            LItem.Event = AEvent;
            return LItem;
        }

        public void HookEvent([In] string AEventName, string AIWScript)
        {
            AIWScript = Borland.Vcl.Units.SysUtils.Trim(AIWScript);
            // A script that is empty or only whitespace is ignored.
            if (Borland.Delphi.Units.System.CompStr(AIWScript, "") != 0)
            {
                // If the script does not contain the fixed text searched for here, two fixed
                // fragments are appended to it.
                if (Borland.Vcl.Units.SysUtils.AnsiPos(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1468027848), AIWScript) == 0)
                {
                    AIWScript = AIWScript + Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 255058211) + Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1606864936);
                }
                if (Borland.Delphi.Units.System.CompStr(AIWScript, "") != 0)
                {
                    // The last character is compared with a fixed string, and that string is
                    // appended when they differ, so the script always ends with it.
                    if (Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(AIWScript, AIWScript?.Length ?? 0, 1), Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1774593919)) != 0)
                    {
                        AIWScript += Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1870897823);
                    }
                }
                TIWScriptEventsItem LItem;
                // An event that already has non-blank main code keeps it and receives the new
                // script as an extra hook; otherwise the script becomes the main code through
                // set_Values.
                string LExisting = Borland.Vcl.Units.SysUtils.Trim(get_Values(AEventName));
                if ((LExisting?.Length ?? 0) > 0)
                {
                    // A hook is added only when the name maps to an entry, and the
                    // null-conditional call skips entries that have no item object.
                    if (EventNamesList.IndexOf(AEventName) >= 0)
                    {
                        LItem = EventNamesList.get_Objects(EventNamesList.IndexOf(AEventName)) as TIWScriptEventsItem;
                        LItem?.AddHookScript(AIWScript);
                    }
                }
                else
                {
                    set_Values(AEventName, AIWScript);
                }
            }
        }

        public override void EndUpdate()
        {
            // After the inherited EndUpdate, each item's Event is paired with the item in item
            // order; if two items share a name, both are listed and lookups find the first.
            base.EndUpdate();
            FEventNames.Clear();
            if (Count > 0)
            {
                int LCount = Count;
                for (int i = 0; i < LCount; i++)
                {
                    FEventNames.AddObject(this[i].Event, this[i]);
                }
            }
        }

        public string RenderEvents(IWRenderContext.TIWPageContext40 APageContext)
        {
            TStringList LHookedScript;
            // All output is handed to APageContext, and the returned string stays empty.
            string Result = "";
            if (Count > 0)
            {
                string LScript;
                // The owner must expose the HTML 4.0 control interface; its HTMLName goes into
                // every generated script and registration call.
                IWHTML40Interfaces.IIWHTML40Control LControl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(GetOwner());
                int LCount = Count;
                for (int i = 0; i < LCount; i++)
                {
                    string LCode = this[i].EventCode.Text;
                    // An item with empty main code emits no main function, but its hooked scripts
                    // are still rendered below.
                    if ((LCode?.Length ?? 0) > 0)
                    {
                        // Wraps the item's code in a script function named from the control and
                        // the lowercased event; the W3C fragment is added only when the browser is
                        // not Internet Explorer.
                        LScript = IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT + LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SEVENTS + Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event) + IWScriptEvents.Units.IWScriptEvents.SEVENTSNEXT + SWSystem.Units.SWSystem.iif(!(APageContext.WebApplication.Browser == IWTypes.TIWBrowser.brIE), IWScriptEvents.Units.IWScriptEvents.SW3CEVENT, "") + IWScriptEvents.Units.IWScriptEvents.SSCRIPTSINITDONE + IWScriptEvents.Units.IWScriptEvents.SSCRIPSTARTFUNCTION + this[i].EventCode.Text + IWScriptEvents.Units.IWScriptEvents.SSCRIPTENDINIT + IWScriptEvents.Units.IWScriptEvents.SEVENTEND;
                        APageContext.AddToJavaScriptOnce(LScript);
                        // When the lowercased event starts with SON, Copy from position 3 drops
                        // its first two characters to give the bare event name used for attaching.
                        if (Borland.Delphi.Units.System.Pos(IWScriptEvents.Units.IWScriptEvents.SON, Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event)) == 1)
                        {
                            LScript = Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event), 3, Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event)?.Length ?? 0);
                        }
                        else
                        {
                            LScript = Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event);
                        }
                        // An event whose bare name matches SLOAD, ignoring case, is wired through
                        // the control's onload tag parameter; every other event is attached by
                        // code added to the init procedure.
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LScript, IWScriptEvents.Units.IWScriptEvents.SLOAD))
                        {
                            LControl.ExtraTagParams.set_Values("onload", LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT + Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event) + IWScriptEvents.Units.IWScriptEvents.SSECCHECKEVENT);
                        }
                        else
                        {
                            APageContext.AddToIWCLInitProc(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1573610887) + LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT5 + LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT6 + LScript + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT7 + LControl.HTMLName + Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1184172655) + Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event) + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT8);
                        }
                    }
                    // Each hooked script gets the index j appended to its name, so two hooks on
                    // "onclick" become "onclick0" and "onclick1" and stay distinct.
                    int LHookedCount = this[i].FHookedCode.Count;
                    for (int j = 0; j < LHookedCount; j++)
                    {
                        LHookedScript = this[i].FHookedCode.get_Items(j) as TStringList;
                        LScript = IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT1 + LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SEVENTS1 + Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event) + Borland.Vcl.Units.SysUtils.IntToStr(j) + IWScriptEvents.Units.IWScriptEvents.SEVENTSNEXT1 + SWSystem.Units.SWSystem.iif(!(APageContext.WebApplication.Browser == IWTypes.TIWBrowser.brIE), IWScriptEvents.Units.IWScriptEvents.SW3CEVENT1, "") + IWScriptEvents.Units.IWScriptEvents.SSCRIPTSINITDONE1 + IWScriptEvents.Units.IWScriptEvents.SSCRIPSTARTFUNCTION1 + LHookedScript.Text + IWScriptEvents.Units.IWScriptEvents.SSCRIPTENDINIT1 + IWScriptEvents.Units.IWScriptEvents.SEVENTEND1;
                        APageContext.AddToJavaScriptOnce(LScript);
                        if (Borland.Delphi.Units.System.Pos(IWScriptEvents.Units.IWScriptEvents.SON1, Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event)) == 1)
                        {
                            LScript = Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event), 3, Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event)?.Length ?? 0);
                        }
                        else
                        {
                            LScript = Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event);
                        }
                        // Unlike main code, hooked scripts are always attached through the init
                        // procedure, including for the load event.
                        APageContext.AddToIWCLInitProc(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 623285863) + LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT9 + LControl.HTMLName + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT7 + LScript + IWScriptEvents.Units.IWScriptEvents.SCHECKEVENT10 + LControl.HTMLName + Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1364939778) + Borland.Vcl.Units.SysUtils.LowerCase(this[i].Event) + Borland.Vcl.Units.SysUtils.IntToStr(j) + IWScriptEvents.Units.IWScriptEvents.SEVENTSEND);
                    }
                }
            }
            return Result;
        }

        [Browsable(false)]
        public string EventNames
        {
            get
            {
                string Result = GetEventNames();
                return Result;
            }
            [param: In]
            set
            {
                SetEventNames(value);
            }
        }

        [Browsable(false)]
        public TStringList EventNamesList
        {
            get
            {
                // Returns the live list, not a copy, so changes made through it affect name
                // lookups directly.
                TStringList Result = FEventNames;
                return Result;
            }
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public new TIWScriptEventsItem this[int AIndex]
        {
            get
            {
                TIWScriptEventsItem Result = GetItem(AIndex);
                return Result;
            }
            [param: In]
            set
            {
                SetItem(AIndex, value);
            }
        }

        /// <summary>
        /// An unknown name reads as an empty string and, when written, creates a new item.
        /// </summary>
        [SpecialName]
        public string get_Values(string AEventName)
        {
            string Result = GetItemByEvent(AEventName);
            return Result;
        }

        [SpecialName]
        public void set_Values(string AEventName, [In] string Value)
        {
            SetItemByEvent(AEventName, Value);
        }

        static TIWScriptEvents()
        {
            // Forces the unit's class constructor to run so its constants are set before any
            // instance uses them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
        }
    }
}
