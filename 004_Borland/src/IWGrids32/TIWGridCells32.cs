/*
 * A typed collection of 32-bit grid cells held by an owner object. Add and Owner only narrow the
 * results of the base TOwnedCollection calls.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using IWTypes;
using IWHTMLTag;
using IWXMLTag;

namespace IWGrids32
{
    using SWSystem;

    /// <summary>
    /// class TIWGridCells32
    /// </summary>
    [Borland.Delphi.TUnitName("IWGrids32")]
    public partial class TIWGridCells32 : TOwnedCollection
    {
        /// <summary>
        /// method Add
        /// </summary>
        public TIWGridCell32 Add()
        {
            TIWGridCell32 result;
            // The as cast yields null if the collection was built with an item class that is not
            // TIWGridCell32.
            result = base.Add() as TIWGridCell32;
            return result;
        }

        /// <summary>
        /// method Owner
        /// </summary>
        public MarshalByRefObject Owner()
        {
            MarshalByRefObject result;
            // Returns the owner given to the constructor, as exposed by TOwnedCollection.GetOwner.
            result = base.GetOwner();
            return result;
        }

    /// <summary>
    /// constructor Create
    /// </summary>
    public TIWGridCells32(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
        : base(AOwner, ItemClass)
            {
            }
        }
    }
