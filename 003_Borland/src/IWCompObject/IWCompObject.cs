/*
 * Defines a named parameter item and the owned collection that holds it. Each TIWObjectParam
 * carries a name, a string value and a value type that starts as vtData. TIWObjectParams is
 * created with TIWObjectParam as its item class, so Add and the Items indexer hand back that type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;

namespace IWCompObject
{
    [TUnitName("IWCompObject")]
    public class TIWObjectParam : TCollectionItem
    {
        protected internal string FName;
        protected internal string FValue;
        protected internal TIWObjectParamValueType FValueType;
        public TIWObjectParam(TCollection Collection)
            : base(Collection)
        {
            FValueType = TIWObjectParamValueType.vtData;
        }
        
        /// <summary>
        /// Copies Name, Value and ValueType only when Source has exactly the same class. A subclass
        /// instance or any other type goes to the base Assign instead.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (!Equals(base.ClassType(), TObjectHelper.ClassType(Source)))
                base.Assign(Source);
            else
            {
                TIWObjectParam Param = (TIWObjectParam)(object)Source;
                Name = Param.Name;
                Value = Param.Value;
                ValueType = Param.ValueType;
            }
        }
        [Browsable(false)]
        public string Name
        {
            get
            {
                string Result = FName;
                return Result;
            }
            
            set
            {
                FName = value;
            }
        }
        [Browsable(false)]
        public string Value
        {
            get
            {
                string Result = FValue;
                return Result;
            }
            
            set
            {
                FValue = value;
            }
        }
        [Browsable(false)]
        public TIWObjectParamValueType ValueType
        {
            get
            {
                TIWObjectParamValueType Result = FValueType;
                return Result;
            }
            
            set
            {
                FValueType = value;
            }
        }
        static TIWObjectParam()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompObject.Units.IWCompObject).TypeHandle);
        }
    }

    [TUnitName("IWCompObject")]
    public class TIWObjectParams : TOwnedCollection
    {
        /// <summary>
        /// The as-cast returns null if the stored item is not a TIWObjectParam.
        /// </summary>
        protected internal TIWObjectParam GetItem(int Index)
        {
            TIWObjectParam Result = base.GetItem(Index) as TIWObjectParam;
            return Result;
        }
        
        protected internal void SetItem(int Index, [In] TIWObjectParam Value)
        {
            base.SetItem(Index, Value);
        }
        
        /// <summary>
        /// The base Add creates an item of the class given to the constructor, which is
        /// TIWObjectParam.
        /// </summary>
        public TIWObjectParam Add()
        {
            TIWObjectParam Result = base.Add() as TIWObjectParam;
            return Result;
        }
        
        public TIWObjectParams(MarshalByRefObject AOwner)
            : base(AOwner, typeof(TIWObjectParam))
        {
        }
        /// <summary>
        /// IndexerName gives the indexer the property name Items.
        /// </summary>
        [IndexerName("Items")]
        [Browsable(false)]
        public TIWObjectParam this[int Index]
        {
            get
            {
                TIWObjectParam Result = GetItem(Index);
                return Result;
            }
            
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used.
        /// </summary>
        static TIWObjectParams()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompObject.Units.IWCompObject).TypeHandle);
        }
    }
}
