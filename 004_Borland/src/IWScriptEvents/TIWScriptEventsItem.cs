/*
 * Holds one event's handler, made of its name, its main script lines and any extra hooked scripts,
 * and keeps the owning collection's name-to-item list in step with it. Setting the name registers
 * it in that list and rejects duplicates, while Destroy removes it and frees the owned hook lists.
 * Setting the code to blank text frees the item.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWResourceStrings;
using IWResourceStrings.Units;
using IWScriptEvents.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWScriptEvents
{
    [TUnitName("IWScriptEvents")]
    public partial class TIWScriptEventsItem : TCollectionItem
    {
        /// <summary>
        /// Owned line list, created in the constructor and freed in Destroy; the setter copies text
        /// into it rather than keeping the caller's list.
        /// </summary>
        protected internal TStrings FEventCode;

        protected internal string FEvent;

        /// <summary>
        /// Each entry is a TStringList owned by this item, added by AddHookScript and freed in
        /// Destroy.
        /// </summary>
        protected internal TList FHookedCode;

        protected internal void SetEventCode([In] TStrings Value)
        {
            FEventCode.Text = Value.Text;
            string LText = Borland.Vcl.Units.SysUtils.Trim(FEventCode.Text);
            if ((LText?.Length ?? 0) == 0)
            {
                // Blank code frees the item, which removes its name from the name list, so callers
                // must not use the item after this.
                base.Free();
            }
        }

        protected internal void SetEvent([In] string Value)
        {
            if (Collection != null)
            {
                TIWScriptEvents LEvents = Collection as TIWScriptEvents;
                // The duplicate check runs before the old name is removed.
                if (LEvents.EventNamesList.IndexOf(Value) > -1)
                {
                    throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSDublicateEventHandler);
                }
                if (LEvents.EventNamesList.IndexOf(Event) > -1)
                {
                    LEvents.EventNamesList.Delete(LEvents.EventNamesList.IndexOf(Event));
                }
                // The name is stored with this item as its object so lookups by name reach the
                // item.
                LEvents.FEventNames.AddObject(Value, this);
            }
            // Without a collection, only the field is set.
            FEvent = Value;
        }

        protected internal void AddHookScript(string Value)
        {
            TStringList LScript = new TStringList();
            // The new list goes into FHookedCode first, and this item owns it from then on.
            FHookedCode.Add(LScript);
            LScript.Text = Value;
        }

        public TIWScriptEventsItem(TCollection ACollection) : base(ACollection)
        {
            FEventCode = new TStringList();
            FHookedCode = new TList();
        }

        /// <summary>
        /// Builds an item with no collection; FEvent is set directly, so no name list is touched
        /// and no duplicate check runs.
        /// </summary>
        public TIWScriptEventsItem(string AEvent, string AEventCode) : this(null)
        {
            FEvent = AEvent;
            FEventCode.Text = AEventCode;
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                // Teardown order: the code is freed, the name is removed from the collection's
                // list, each hooked list is freed before the TList itself, then the inherited
                // teardown runs.
                FEventCode.Free();
                if (Collection != null)
                {
                    TIWScriptEvents LEvents = Collection as TIWScriptEvents;
                    if (LEvents.EventNamesList.IndexOf(Event) >= 0)
                    {
                        LEvents.EventNamesList.Delete(LEvents.EventNamesList.IndexOf(Event));
                    }
                }
                while (FHookedCode.Count > 0)
                {
                    (FHookedCode.get_Items(0) as TStringList).Free();
                    FHookedCode.Delete(0);
                }
                object LHookedCode = FHookedCode;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LHookedCode);
                FHookedCode = LHookedCode as TList;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public override void Assign(System.MarshalByRefObject ASource)
        {
            if ((object)ASource is TIWScriptEventsItem)
            {
                TIWScriptEventsItem LSource = (TIWScriptEventsItem)(object)ASource;
                // The line list is assigned directly rather than through the EventCode setter, so
                // copying blank code does not free this item; the Event setter still registers the
                // name and rejects duplicates.
                EventCode.Assign(LSource.EventCode);
                Event = LSource.Event;
            }
            else
            {
                base.Assign(ASource);
            }
        }

        [Browsable(true)]
        public TStrings EventCode
        {
            get
            {
                TStrings Result = FEventCode;
                return Result;
            }
            [param: In]
            set
            {
                SetEventCode(value);
            }
        }

        [Browsable(true)]
        public string Event
        {
            get
            {
                string Result = FEvent;
                return Result;
            }
            [param: In]
            set
            {
                SetEvent(value);
            }
        }

        static TIWScriptEventsItem()
        {
            // Forces the unit's class constructor to run so its constants are set before this type
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
        }
    }
}
