/*
 * Holds a collection of named parameters, each with a string value and a value type, inside an
 * owned collection. TIWObjectParams wraps the base collection with a typed Add and a typed indexer
 * that cast items to TIWObjectParam. Assign copies all three fields between items of the same
 * class.
 */
namespace IWCompObject
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    using Borland.Vcl;

    using IWBaseControl;
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWColor;
    using IWControl32;
    using IWFont;
    using IWGlobal;
    using IWHTMLContainer;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWScriptEvents;
    using IWTypes;

    using Microsoft.Win32;

    using SWSystem;

    using IWNETFileParser;
    using Borland.Vcl.Units;

    [TUnitName("IWCompObject")]
    public partial class TIWObjectParam : TCollectionItem {
        protected internal string FName;
        protected internal string FValue;
        protected internal TIWObjectParamValueType FValueType;
        public TIWObjectParam(TCollection Collection) : base(Collection) {
            // New items default to the data value type.
            FValueType = TIWObjectParamValueType.vtData;
        }
        /// <summary>
        /// Copies Name, Value and ValueType only when Source has exactly the same class. Any other
        /// source, including a subclass, goes to the base Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            TIWObjectParam P = default;
            if (!Equals(TObjectHelper.ClassType(this), TObjectHelper.ClassType(Source)))
                base.Assign(Source);
            else {
                P = (TIWObjectParam)Source;
                Name = P.Name;
                Value = P.Value;
                ValueType = P.ValueType;
            }
        }
        [Browsable(false)]
        public string Name { get { return FName; } set { FName = value; } }
        [Browsable(false)]
        public string Value { get { return FValue; } set { FValue = value; } }
        [Browsable(false)]
        public TIWObjectParamValueType ValueType { get { return FValueType; } set { FValueType = value; } }
        static TIWObjectParam() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompObject).TypeHandle); }
    }

    [TUnitName("IWCompObject")]
    public class TIWObjectParams : TOwnedCollection {
        protected internal TIWObjectParam GetItem(int Index)
        {
            // Returns null if the stored item is not a TIWObjectParam.
            return base.GetItem(Index) as TIWObjectParam;
        }
        protected internal void SetItem(int Index, [In] TIWObjectParam Value)
        {
            base.SetItem(Index, Value);
        }
        public TIWObjectParam Add()
        {
            return base.Add() as TIWObjectParam;
        }
        /// <summary>
        /// Passing the item metaclass makes the base collection create TIWObjectParam items, which
        /// Add and GetItem rely on.
        /// </summary>
        public TIWObjectParams(MarshalByRefObject AOwner) : base(AOwner, TIWObjectParam.MetaClass.Instance) { }
        [IndexerName("Items")]
        [Browsable(false)]
        public TIWObjectParam this[int Index] { get { TIWObjectParam Result = default(TIWObjectParam); Result = GetItem(Index); return Result; } [param: In] set { SetItem(Index, value); } }
        static TIWObjectParams() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompObject).TypeHandle); }
    }

}
