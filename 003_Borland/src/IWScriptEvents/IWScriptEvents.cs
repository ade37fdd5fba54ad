/*
 * Stores client-side script handlers for a control, one collection item per event name, and
 * renders them as JavaScript on a page. The collection keeps FEventNames, a string list that maps
 * each event name to its item. Items add, rename and remove their own entries, and EndUpdate
 * rebuilds the list from the items. Code is read and written by event name through get_Values and
 * set_Values. HookEvent adds extra scripts to an event that already has code, and RenderEvents
 * turns both the main code and the hooked scripts into named functions wired to the control.
 */
namespace IWScriptEvents {
    using Borland.Delphi;
    using Borland.Vcl.Design;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using IWUtils;
    using Borland.Vcl;
    using IWResourceStrings;
    using SWSystem;
    using IWHTML40Interfaces;
    using IWRenderContext;
    using IWTypes;
    
    
    /// <summary>
    /// Source file: IWScriptEvents.pas
    /// </summary>
    [TUnitNameAttribute("IWScriptEvents")]
    public class TIWScriptEvents : TOwnedCollection {
        protected internal bool Disposed_;
        /// <summary>
        /// Name-to-item index: each string is an event name, and its object is the
        /// TIWScriptEventsItem that holds that event's code.
        /// </summary>
        protected internal TStringList FEventNames;
        
        protected internal void SetEventNames(string Value) {
            this.FEventNames.CommaText = Value;
        }
        
        protected internal string GetEventNames() {
            return this.FEventNames.CommaText;
        }
        
        protected internal string GetItemByEvent(string AEventName) {
            string Result;
            if ((this.FEventNames.IndexOf(AEventName) >= 0)) {
                // Text puts a line break after each line, and the last two characters are dropped.
                // For example, code "a;" gives Text "a;" plus the break and returns "a;". Text of
                // two characters or fewer yields an empty string.
                Result = ((TIWScriptEventsItem)(this.FEventNames.get_Objects(this.FEventNames.IndexOf(AEventName)))).EventCode.Text;
                Result = (((Result != null ? Result.Length : 0) > 2) ? Result.Substring(0, (Result.Length - 2)) : "");
            }
            else {
                Result = "";
            }
            return Result;
        }
        
        protected internal void SetItemByEvent(string AEventName, string Value) {
            TStringList SList = new TStringList();
            try {
                // Value is split into lines only to feed the item's setter, which copies the text,
                // so the temporary list can be freed afterwards.
                SList.Text = Value;
                // A new name creates an item whose Event setter registers it in FEventNames. In
                // either branch, code that trims to blank makes the item free itself, so an empty
                // value removes the event.
                if ((this.FEventNames.IndexOf(AEventName) < 0)) {
                    TIWScriptEventsItem Item;
                    Item = this.Add(AEventName);
                    Item.EventCode = SList;
                }
                else {
                    ((TIWScriptEventsItem)(this.FEventNames.get_Objects(this.FEventNames.IndexOf(AEventName)))).EventCode = SList;
                }
            }
            finally {
                SList.Free();
            }
        }
        
        protected internal TIWScriptEventsItem GetItem(int AIndex) {
            return (base.get_Items(AIndex) as TIWScriptEventsItem);
        }
        
        protected internal void SetItem(int AIndex, TIWScriptEventsItem Value) {
            // Copies the given item's contents into the existing item rather than replacing the
            // slot.
            this[AIndex].Assign(Value);
        }
        
        protected internal void SetEventNamesList(TStringList Value) {
            this.FEventNames.Assign(Value);
        }
        
        public TIWScriptEvents(MarshalByRefObject AOwner) : 
                base(AOwner, typeof(TIWScriptEventsItem)) {
            // The name index is created here and freed in Destroy.
            this.FEventNames = new TStringList();
        }

        public override void Destroy() {
            // Disposed_ keeps a second call from freeing twice. Items destroyed during the base
            // call delete their names from FEventNames, so the list is freed only after that call.
            if (!Disposed_) {
                base.Destroy();
                object TempObj;
                TempObj = this.FEventNames;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                this.FEventNames = ((TStringList)(TempObj));
                this.Disposed_ = true;
            }
        }

        public TIWScriptEventsItem Add(string AEvent) {
            // The base collection creates the item type given to the constructor. Setting Event
            // then registers the name, and raises the duplicate-handler error if the name is
            // already listed.
            TIWScriptEventsItem Result = ((TIWScriptEventsItem)(base.Add()));
            Result.Event = AEvent;
            return Result;
        }

        public void HookEvent(string AEventName, string AIWScript) {
            // Normalises the script. Blank input does nothing, code without the text "return"
            // anywhere gets a final "return true" line, and a trailing ';' is ensured. For
            // example, "doIt()" becomes "doIt()", a line break, then "return true;".
            AIWScript = Borland.Vcl.Units.SysUtils.Trim(AIWScript);
            if (!string.IsNullOrEmpty(AIWScript)) {
                if ((Borland.Vcl.Units.SysUtils.AnsiPos("return", AIWScript) == 0)) {
                    AIWScript = (AIWScript + ("\r\n" + "return true"));
                }
                if (!string.IsNullOrEmpty(AIWScript)) {
                    if ((AIWScript[(AIWScript.Length - 1)] != ';')) {
                        AIWScript = ((AIWScript + ";"));
                    }
                }
                // An event with no code yet gets this script as its main code. Otherwise the
                // script is kept as an extra hook on the existing item and is rendered as its own
                // function.
                if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(this.get_Values(AEventName)))) {
                    this.set_Values(AEventName, AIWScript);
                    return;
                }
                if ((this.EventNamesList.IndexOf(AEventName) >= 0)) {
                    TIWScriptEventsItem Item;
                    Item = (this.EventNamesList.get_Objects(this.EventNamesList.IndexOf(AEventName)) as TIWScriptEventsItem);
                    if ((Item != null)) {
                        Item.AddHookScript(AIWScript);
                    }
                }
            }
        }

        public override void EndUpdate() {
            // After a batch of changes, the name index is rebuilt from the items in collection
            // order, so it matches each item's current Event.
            base.EndUpdate();
            this.FEventNames.Clear();
            int Index;
            for (Index = 0; (Index < this.Count); Index = (Index + 1)) {
                this.FEventNames.AddObject(this[Index].Event, this[Index]);
            }
        }

        /// <summary>
        /// Writes its output into the page context rather than returning text, so the result is
        /// always empty. Each event with code becomes a function named HTMLName_eventname, which
        /// takes an event parameter except for IE, and is added to the page script once.
        /// </summary>
        public string RenderEvents(TIWPageContext40 APageContext) {
            string Result = "";
            int I;
            int J;
            TStringList SL;
            if ((this.Count > 0)) {
                // The owner must expose the HTML 4.0 control interface. Its HTMLName prefixes
                // every function name and IWCL object name.
                IIWHTML40Control HTML40Control = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(this.GetOwner());
                string FuncDef;
                string EventName;
                for (I = 0; (I < this.Count); I = (I + 1)) {
                    EventName = Borland.Vcl.Units.SysUtils.LowerCase(this[I].Event);
                    if (!string.IsNullOrEmpty(this[I].EventCode.Text)) {
                        FuncDef = ("function " 
                                    + (HTML40Control.HTMLName + ("_" 
                                    + (EventName + ("(" 
                                    + (SWSystem.Units.SWSystem.iif(!(APageContext.WebApplication.Browser == TIWBrowser.brIE), "event", "") + (") {" 
                                    + ("\r\n" 
                                    + (this[I].EventCode.Text + ("}" + "\r\n"))))))))));
                        APageContext.AddToJavaScriptOnce(FuncDef);
                        // The event name is lowercased, and a leading "on" is stripped to get the
                        // DOM event name. For example, "OnClick" gives "onclick" for the function
                        // name and "click" for hooking.
                        if ((Borland.Delphi.Units.System.Pos("on", EventName) == 1)) {
                            FuncDef = EventName.Substring(2);
                        }
                        else {
                            FuncDef = EventName;
                        }
                        // A load handler goes into the tag's onload attribute. Any other event is
                        // hooked at IWCL init, guarded so nothing runs if the control's IWCL
                        // object is absent. For example, HTMLName "BTN1" with "OnClick" gives: if
                        // (BTN1IWCL) BTN1IWCL.HookEvent("click",BTN1_onclick);
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(FuncDef, "load")) {
                            HTML40Control.ExtraTagParams.set_Values("onload", (HTML40Control.HTMLName + ("_" + (EventName + "()"))));
                        }
                        else {
                            APageContext.AddToIWCLInitProc(("if (" 
                                        + (HTML40Control.HTMLName + ("IWCL) " 
                                        + (HTML40Control.HTMLName + ("IWCL.HookEvent(\"" 
                                        + (FuncDef + ("\"," 
                                        + (HTML40Control.HTMLName + ("_" 
                                        + (EventName + ");")))))))))));
                        }
                    }
                    // Hooked scripts are rendered even when the main code is empty, each as a
                    // function suffixed with its index J, such as BTN1_onclick0. Unlike the main
                    // code, they are always hooked through IWCL, load events included.
                    for (J = 0; (J < this[I].FHookedCode.Count); J = (J + 1)) {
                        SL = (this[I].FHookedCode.get_Items(J) as TStringList);
                        FuncDef = ("function " 
                                    + (HTML40Control.HTMLName + ("_" 
                                    + (EventName + (Borland.Vcl.Units.SysUtils.IntToStr(J) + ("(" 
                                    + (SWSystem.Units.SWSystem.iif(!(APageContext.WebApplication.Browser == TIWBrowser.brIE), "event", "") + (") {" 
                                    + ("\r\n" 
                                    + (SL.Text + ("}" + "\r\n")))))))))));
                        APageContext.AddToJavaScriptOnce(FuncDef);
                        if ((Borland.Delphi.Units.System.Pos("on", EventName) == 1)) {
                            FuncDef = EventName.Substring(2);
                        }
                        else {
                            FuncDef = EventName;
                        }
                        APageContext.AddToIWCLInitProc(("if (" 
                                    + (HTML40Control.HTMLName + ("IWCL) " 
                                    + (HTML40Control.HTMLName + ("IWCL.HookEvent(\"" 
                                    + (FuncDef + ("\"," 
                                    + (HTML40Control.HTMLName + ("_" 
                                    + (EventName + (Borland.Vcl.Units.SysUtils.IntToStr(J) + ");"))))))))))));
                    }
                }
            }
            return Result;
        }
        
        [Browsable(false)]
        public string EventNames {
            get {
                return this.GetEventNames();
            }
            set {
                this.SetEventNames(value);
            }
        }
        
        [Browsable(false)]
        public TStringList EventNamesList {
            get {
                return this.FEventNames;
            }
        }
        
        [Browsable(false)]
        [IndexerName("Items")]
        public TIWScriptEventsItem this[int AIndex] {
            get {
                return this.GetItem(AIndex);
            }
            set {
                this.SetItem(AIndex, value);
            }
        }
        
        [SpecialName]
        public string get_Values(string AEventName) {
            return this.GetItemByEvent(AEventName);
        }
        
        [SpecialName]
        public void set_Values(string AEventName, string Value) {
            this.SetItemByEvent(AEventName, Value);
        }
        
		static TIWScriptEvents() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWScriptEvents.Units.IWScriptEvents).TypeHandle);
        }
    }
    
    /// <summary>
    /// Source file: IWScriptEvents.pas
    /// </summary>
    [TUnitNameAttribute("IWScriptEvents")]
    public class TIWScriptEventsItem : TCollectionItem {
        protected internal bool Disposed_;
        /// <summary>
        /// Main code for the event, which the collection's Values by name read and write.
        /// </summary>
        protected internal TStrings FEventCode;
        
        protected internal string FEvent;
        
        /// <summary>
        /// List of TStringList objects, one per hooked script, owned by the item and freed in
        /// Destroy.
        /// </summary>
        protected internal TList FHookedCode;
        
        protected internal void SetEventCode(TStrings Value) {
            this.FEventCode.Text = Value.Text;
            // Code that trims to blank frees the item itself, so assigning empty code deletes the
            // event, and the item must not be used afterwards.
            if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(this.FEventCode.Text))) {
                this.Free();
            }
        }
        
        protected internal void SetEvent(string Value) {
            // Without a collection, the name is only stored. Otherwise names must be unique: an
            // existing entry raises the duplicate-handler error, and the old name's entry is
            // deleted before the new one is added, so the index keeps one entry per item.
            if ((this.Collection != null)) {
                if ((((TIWScriptEvents)(this.Collection)).EventNamesList.IndexOf(Value) > -1)) {
                    throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSDublicateEventHandler);
                }
                if ((((TIWScriptEvents)(this.Collection)).EventNamesList.IndexOf(this.Event) > -1)) {
                    ((TIWScriptEvents)(this.Collection)).EventNamesList.Delete(((TIWScriptEvents)(this.Collection)).EventNamesList.IndexOf(this.Event));
                }
                ((TIWScriptEvents)(this.Collection)).FEventNames.AddObject(Value, this);
            }
            this.FEvent = Value;
        }
        
        protected internal void AddHookScript(string Value) {
            TStringList TempSL;
            // Each hooked script is kept as a separate list, so RenderEvents can number it by its
            // position.
            TempSL = new TStringList();
            this.FHookedCode.Add(TempSL);
            TempSL.Text = Value;
        }
        
        public TIWScriptEventsItem(TCollection ACollection) : 
                base(ACollection) {
            this.FEventCode = new TStringList();
            this.FHookedCode = new TList();
        }
        
        /// <summary>
        /// Builds a free-standing item with no collection, so the name is stored directly, with no
        /// uniqueness check and no index entry.
        /// </summary>
        public TIWScriptEventsItem(string AEvent, string AEventCode) : 
                this(null) {
            this.FEvent = AEvent;
            this.FEventCode.Text = AEventCode;
        }

        public override void Destroy() {
            if (!Disposed_) {
                // Releases the code and removes this item's name from the collection index. It
                // then frees every hooked script list, then the list that holds them, and finally
                // the base item.
                this.FEventCode.Free();
                if ((this.Collection != null)) {
                    if ((((TIWScriptEvents)(this.Collection)).EventNamesList.IndexOf(this.Event) >= 0)) {
                        ((TIWScriptEvents)(this.Collection)).EventNamesList.Delete(((TIWScriptEvents)(this.Collection)).EventNamesList.IndexOf(this.Event));
                    }
                }
                while ((this.FHookedCode.Count > 0)) {
                    ((TStringList)(this.FHookedCode.get_Items(0))).Free();
                    this.FHookedCode.Delete(0);
                }
                object TempObj;
                TempObj = this.FHookedCode;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                this.FHookedCode = ((TList)(TempObj));
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        public override void Assign(MarshalByRefObject ASource) {
            if ((ASource is TIWScriptEventsItem)) {
                // Copies the code with the list's own Assign, so blank code does not free the item
                // here. The name goes through the Event setter and its uniqueness rule.
                this.EventCode.Assign(((TIWScriptEventsItem)(ASource)).EventCode);
                this.Event = ((TIWScriptEventsItem)(ASource)).Event;
            }
            else {
                base.Assign(ASource);
            }
        }
        
        [Browsable(true)]
        public TStrings EventCode {
            get {
                return this.FEventCode;
            }
            set {
                this.SetEventCode(value);
            }
        }
        
        [Browsable(true)]
        public string Event {
            get {
                return this.FEvent;
            }
            set {
                this.SetEvent(value);
            }
        }
        
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TIWScriptEventsItem() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWScriptEvents.Units.IWScriptEvents).TypeHandle);
        }
    }
}
