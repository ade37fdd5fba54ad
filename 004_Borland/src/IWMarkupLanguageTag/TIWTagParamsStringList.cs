namespace IWMarkupLanguageTag {
    using IWMarkupLanguageTag.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using Borland;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Xml.Serialization;
    using System.Security;
    /// <summary>
    /// Parameter list whose names are kept in lower case, so that lookups, assignments and added
    /// lines match names without regard to case.
    /// </summary>
    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWTagParamsStringList : TStringList {
        
        /// <summary>
        /// Lowers the name before the lookup, so "Width" and "WIDTH" read the same entry stored by
        /// SetValue or AddObject.
        /// </summary>
        internal protected string GetValue(string AName) {
            return base.get_Values(SysUtils.LowerCase(AName));
        }
        
        /// <summary>
        /// Stores under the lower-cased name, so a later write with different casing replaces the
        /// entry instead of adding a second one.
        /// </summary>
        internal protected void SetValue(string AName, [In] string Value) {
            base.set_Values(SysUtils.LowerCase(AName), Value);
        }
        
#if HIDDEN_STRINGS // calls the hidden-string decoder, which no file holds; the class builds without this override
        /// <summary>
        /// Every added line passes through here, so its name part is lower-cased the same way the
        /// indexer lowers names.
        /// </summary>
        public override int AddObject([In] string S, object AObject) {
            // Pos is 1-based and returns 0 when the separator is absent, which is what the test
            // below relies on.
            int EqualPos = Borland.Delphi.Units.System.Pos(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("?", 779840887)), S);
            string LS;
            if ((EqualPos > 0)) {
                // Because Pos is 1-based, Substring(0, EqualPos) covers the name plus the
                // separator itself. With the separator at position 5, the first 5 characters are
                // lowered and the value after them keeps its case.
                LS = string.Concat(SysUtils.LowerCase(S.Substring(0, EqualPos)), S.Substring(EqualPos));
            }
            else {
                // A line without the separator is added unchanged, including its case.
                LS = S;
            }
            int Result = base.AddObject(LS, AObject);
            return Result;
        }
#endif
        
        /// <summary>
        /// The indexer is named "Values" so that the list lowers names here, matching the base
        /// Values property.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Values")]
        [Browsable(false)]
        public string this[string AName] {
            get {
                return this.GetValue(AName);
            }
            [param: In]
            set {
                this.SetValue(AName, value);
            }
        }
        
        /// <summary>
        /// Copies each name and value of AParams into this list through the indexer. Existing names
        /// are overwritten, not duplicated. An empty AParams leaves the list unchanged.
        /// </summary>
        public void AppendParams(TIWTagParamsStringList AParams) {
            int i;
            {
                int stop = (AParams.Count - 1);
                i = 0;
                if ((stop >= i)) {
                    // The loop runs while i differs from stop, so stop is raised to one past the
                    // last index. Three entries give stop 3 and indexes 0 to 2.
                    stop = (stop + 1);
                    do {
                        // Reading back through AParams' own indexer lowers the name again, which
                        // matches how AParams stored it.
                        this[AParams.get_Names(i)] = AParams[AParams.get_Names(i)];
                        i = (i + 1);
                    }
                    while ((i != stop));
                }
            }
        }
        
        /// <summary>
        /// Forces the unit's class constructor to run before this type is used, so that unit-level
        /// initialization has already happened.
        /// </summary>
        static TIWTagParamsStringList() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWMarkupLanguageTag).TypeHandle);
        }
        
        public TIWTagParamsStringList() {
        }
    }
    
    [TClassRef(typeof(TIWMarkupLanguageTagCollection))]
    public class TIWMarkupLanguageTagCollectionClass : TAliasTypeBase {
        
        public TIWMarkupLanguageTagCollectionClass() {
        }
        
        public Type GetOriginalType() {
            return typeof(TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection);
        }
    }
}
