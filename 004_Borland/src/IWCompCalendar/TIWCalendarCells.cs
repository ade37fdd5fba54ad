/*
 * A typed collection of calendar cells held by an owner object. Add and Owner only narrow the
 * results of the base TOwnedCollection calls.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using IWTypes;
using IWHTMLTag;
using IWXMLTag;

namespace IWCompCalendar
{
    using SWSystem;

    /// <summary>
    /// class TIWCalendarCells
    /// </summary>
    [Borland.Delphi.TUnitName("IWCompCalendar")]
    public partial class TIWCalendarCells : TOwnedCollection
    {
		/// <summary>
		/// method Add
		/// </summary>
		public TIWCalendarCell Add()
		{
			TIWCalendarCell result;
			// The as cast yields null if the collection was built with an item class that is not
			// TIWCalendarCell.
			result = base.Add() as TIWCalendarCell;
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
     public TIWCalendarCells(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
     : base(AOwner, ItemClass)
		{
		}
 }
}
