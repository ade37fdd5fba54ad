/*
 * Holds a grid's cells as a jagged array FCells of row arrays, where each slot references an item
 * owned by FCellCollection or is null when no cell has been created there. Reading a cell through
 * GetCell or the indexer creates it on demand, so unused positions cost nothing. The RowCount and
 * ColumnCount setters resize the array outside design mode and delete collection items for cut-off
 * positions. DeleteRow and DeleteColumn shift references and then shrink through those setters.
 * RenderCells walks the array into TR and TD tags. InitControl must run before any cell access,
 * since it builds the collection and the 1x1 array.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWGridsWAP.Units;
using IWWAPRenderContext;
using IWWapTag;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWGridsWAP
{
		[TUnitName("IWGridsWAP")]
		public partial class TIWGridWAP : TIWCustomGridWAP, IIWSubmitControl
		{
		protected internal TIWGridCellsWAP FCellCollection;
		protected internal string FSubmitParam;
		
		/// <summary>
		/// Throws through CellExists when the position is outside the grid; otherwise adds a new
		/// collection item the first time a slot is read, so every read returns a non-null cell.
		/// </summary>
		protected internal TIWGridCellWAP GetCell( [In] int ARow, [In] int AColumn )
		{
			TIWGridCellWAP Result = default( TIWGridCellWAP );
			if( !( CellExists( ARow, AColumn ) ) )
			  FCells[ ARow ][ AColumn ] = FCellCollection.Add() ;
			Result = FCells[ ARow ][ AColumn ];
			return Result;
		}
		
		/// <summary>
		/// Emits one TR per row and one child per column, so the markup always has RowCount by
		/// ColumnCount cells; a null slot becomes an empty TD rather than being skipped.
		/// </summary>
		protected internal override void RenderCells( IWWAPRenderContext.TIWBaseWAPComponentContext AContext, IWWapTag.TIWWAPTag AGridTag )
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag LRowTag = default( IWMarkupLanguageTag.TIWMarkupLanguageTag );
			int i = 0 , LStopValue0;
			TIWGridCellWAP LWAPCell = default( TIWGridCellWAP );
			for( i = 0, LStopValue0 = RowCount - 1; i <= LStopValue0; i ++  )
			{
			  LRowTag = AGridTag.Contents.AddTag( "TR", false ) ;
			  int j = 0 , LStopValue1;
			  for( j = 0, LStopValue1 = ColumnCount - 1; j <= LStopValue1; j ++  )
			  {
			    if( CellExists( i, j ) )
			    {
			      LWAPCell = FCells[ i ][ j ];
			      if( LWAPCell.Visible )
			        LRowTag.Contents.AddTagAsObject( LWAPCell.RenderSelf( this, i, j, AContext, "" ), false ) ;
			      else
			        LRowTag.Contents.AddTagAsObject( LWAPCell.RenderSelf( this, i, j, AContext, "" ), false ) ;
			    }
			    else
			      LRowTag.Contents.AddTag( "TD", false ) .Contents.AddText( "", false ) ;
			  }
			}
		}
		
		/// <summary>
		/// Values of zero or less, or equal to the current count, are ignored. In design mode only
		/// the stored count changes and FCells is left as is.
		/// </summary>
		protected internal void SetColumnCount( [In] int AValue )
		{
			int j = 0 , LStopValue0, k = 0 , LStopValue1, m = 0 , LStopValue2;
			if( AValue != FColumnCount )
			{
			  if( AValue > 0 )
			  {
			    if( !( IsDesignMode ) )
			    {
			      for( j = 0, LStopValue0 = ( FCells != null ? FCells.Length : 0 ) - 1; j <= LStopValue0; j ++  )
			      {
			        if( AValue < FColumnCount )
			        {
			          for( k = ColumnCount - 1, LStopValue1 = AValue; k >= LStopValue1; k --  )
			          {
			            if( FCells[ j ][ k ] != null )
			              FCellCollection.Delete( FCells[ j ][ k ].Index ) ;
			          }
			        }
			        Array.Resize<TIWGridCellWAP>( ref FCells[ j ], AValue );
			        // Growing from 2 to 4 columns sets slots 2 and 3 to null, marking them as
			        // having no cell yet.
			        if( AValue > FColumnCount )
			        {
			          for( m = FColumnCount, LStopValue2 = AValue - 1; m <= LStopValue2; m ++  )
			            FCells[ j ][ m ] = null;
			        }
			      }
			    }
			    FColumnCount = AValue ;
			  }
			}
		}
		
		protected internal void SetRowCount( [In] int AValue )
		{
			int j = 0 , LStopValue0, k = 0 , m = 0 , LStopValue1, n = 0 , LStopValue2;
			if( AValue != FRowCount )
			{
			  if( AValue > 0 )
			  {
			    if( !( IsDesignMode ) )
			    {
			      // Collection items in every row being removed are deleted before the outer array
			      // is truncated.
			      if( AValue < FRowCount )
			      {
			        for( j = FRowCount - 1, LStopValue0 = AValue; j >= LStopValue0; j --  )
			        {
			          for( k = ColumnCount - 1; k >= 0; k --  )
			          {
			            if( FCells[ j ][ k ] != null )
			              FCellCollection.Delete( FCells[ j ][ k ].Index ) ;
			          }
			        }
			      }
			      Array.Resize<TIWGridCellWAP[]>( ref FCells, AValue );
			      if( AValue > FRowCount )
			      {
			        for( m = FRowCount, LStopValue1 = AValue - 1; m <= LStopValue1; m ++  )
			        {
			          // New rows get an inner array of the current column count, so every row
			          // keeps the same length.
			          Array.Resize<TIWGridCellWAP>( ref FCells[ m ], FColumnCount );
			          for( n = 0, LStopValue2 = FCells[ m ].Length - 1; n <= LStopValue2; n ++  )
			            FCells[ m ][ n ] = null;
			        }
			      }
			    }
			    FRowCount = AValue ;
			  }
			}
		}
		
		protected internal override void Submit( [In] string AValue )
		{
			string lPositions = AValue;
		}
		
		protected internal override bool IsValidCell( TIWGridCellWAP ACell )
		{
			bool Result = false;
			// A cell counts as valid only when looking its ID up in this grid's collection returns
			// that same object.
			Result = object.Equals( FCellCollection.FindItemID( ACell.ID ), ACell );
			return Result;
		}
		
		protected internal override void InitControl(  )
		{
			base.InitControl(  ) ;
			FCellCollection = new TIWGridCellsWAP( this, TIWGridCellWAP.TIWGridCellWAPClassType.ClassInstance ) ;
			FColumnCount = 1;
			FRowCount = 1;
			// Starts as a 1x1 grid with its single slot null, matching the counts set above.
			Array.Resize<TIWGridCellWAP[]>( ref FCells, 1);
			Array.Resize<TIWGridCellWAP>( ref FCells[ 0 ], 1);
		}
		
		protected override void Dispose( bool ADispose )
		{
			object LTempObject0 = FCellCollection;
			// Frees the collection and sets the field to null before the base class disposes the
			// rest.
			Borland.Vcl.Units.SysUtils.FreeAndNil( ref LTempObject0 ) ;
			FCellCollection = LTempObject0 as TIWGridCellsWAP;
			base.Dispose( ADispose ) ;
		}
		
		public bool CellExists( [In] int ARow, [In] int AColumn )
		{
			bool Result = false;
			// Any index outside 0..count-1 raises an exception instead of returning false.
			if( ( AColumn >= ColumnCount ) || ( ARow >= RowCount ) || ( AColumn < 0 ) || ( ARow < 0 ) )
			  throw new Exception( IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds ) ;
			Result = FCells[ ARow ][ AColumn ] != null;
			return Result;
		}
		
		public void DeleteColumn( [In] int AColumn )
		{
			int i = 0 , LStopValue0, j = 0 , LStopValue1;
			if( ( AColumn < 0 ) || ( AColumn >= ColumnCount ) )
			  throw new Exception( IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds ) ;
			for( i = 0, LStopValue0 = ( FCells != null ? FCells.Length : 0 ) - 1; i <= LStopValue0; i ++  )
			{
			  // Moves each reference one column left from AColumn onward; with 4 columns and
			  // AColumn 1, column 1 takes column 2 and column 2 takes column 3.
			  for( j = AColumn, LStopValue1 = ( FCells[ i ] != null ? FCells[ i ].Length : 0 ) - 1 - 1; j <= LStopValue1; j ++  )
			  {
			    if( ( j == AColumn ) && CellExists( i, j ) )
			      FCells[ i ][ j ].Free() ;
			    FCells[ i ][ j ] = FCells[ i ][ j + 1 ];
			  }
			}
			// The last column now duplicates the one before it, so it is nulled; the setter below
			// then trims it without deleting any collection item.
			for( i = 0, LStopValue0 = ( FCells != null ? FCells.Length : 0 ) - 1; i <= LStopValue0; i ++  )
			  FCells[ i ][ ColumnCount - 1 ] = null;
			ColumnCount = ColumnCount - 1 ;
		}
		
		public void DeleteRow( [In] int ARow )
		{
			int i = 0 , LStopValue0, j = 0 , LStopValue1, k = 0 , LStopValue2;
			if( ( ARow < 0 ) || ( ARow >= RowCount ) )
			  throw new Exception( IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds ) ;
			// Removes the collection items of the row being deleted before the following rows are
			// moved up over it.
			for( i = ( FCells[ ARow ] != null ? FCells[ ARow ].Length : 0 ) - 1; i >= 0; i -- )
			{
			  if( CellExists( ARow, i ) )
			    FCellCollection.Delete( FCells[ ARow ][ i ].Index ) ;
			}
			for( i = ARow, LStopValue0 = ( FCells != null ? FCells.Length : 0 ) - 1 - 1; i <= LStopValue0; i ++  )
			{
			  for( j = 0, LStopValue1 = ( FCells[ i ] != null ? FCells[ i ].Length : 0 ) - 1; j <= LStopValue1; j ++  )
			    FCells[ i ][ j ] = FCells[ i + 1 ][ j ];
			}
			// Clears the now duplicated last row so that the RowCount setter drops it without
			// deleting the moved cells.
			for( k = 0, LStopValue2 = ( FCells[ RowCount - 1 ] != null ? FCells[ RowCount - 1 ].Length : 0 ) - 1; k <= LStopValue2; k ++  )
			  FCells[ RowCount - 1 ][ k ] = null;
			RowCount = RowCount - 1 ;
		}
		
		public string GetSubmitParam(  )
		{
			string Result = "";
			Result = FSubmitParam;
			return Result;
		}
		/// <summary>
		/// Reading this indexer creates a cell at an empty position, so reading alone changes the
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Cell")]
		[Browsable(false)]
		public TIWGridCellWAP this[ [In] int ARow, [In] int AColumn ] { get{ return GetCell( ARow, AColumn ); } }

		[Browsable(true)]
		public int ColumnCount { get{ return FColumnCount; } [param: In] set{ SetColumnCount( value ); } }
		[Browsable(true)]
		public int RowCount { get{ return FRowCount; } [param: In] set{ SetRowCount( value ); } }

		public TIWGridWAP( System.ComponentModel.Component AOwner ) : base ( AOwner ) {}
		/// <summary>
		/// Runs the unit's class constructor so its initialization has happened before this type is
		/// first used.
		/// </summary>
		static TIWGridWAP() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( global::IWGridsWAP.Units.IWGridsWAP ).TypeHandle ); }
		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc() { return base.getSubmitProc(); }
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc () { return this.getSubmitProc(); }
			void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
		}
}
