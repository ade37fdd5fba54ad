using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWDynGrid
{
	/// <summary>
	/// The look of one kind of cell of a dynamic grid (title, data or filter row). The grid hands
	/// CellView and InternalView to its client script as single-quoted JavaScript strings, so
	/// neither may contain a single quote.
	/// </summary>
	[TUnitName("IWDynGrid")]
	public class TIWDefaultDynGridCell : MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
	{
		internal TIWCustomDynGrid FGrid;
		internal TAlignment FAlignment;
		internal TColor FBGColor;
		internal bool FWrap;
		
		public TIWDefaultDynGridCell(TIWCustomDynGrid AGrid)
		{
			TPersistentHelper.Create(this);
			FGrid = AGrid;
			FAlignment = TAlignment.taLeftJustify;
			FBGColor = TColor.clNone;
			FWrap = true;
		}
		
		/// <summary>
		/// Copying to another cell transfers the look, not the grid it belongs to.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWDefaultDynGridCell)
			{
				TIWDefaultDynGridCell LDest = ADest as TIWDefaultDynGridCell;
				LDest.Alignment = FAlignment;
				LDest.BGColor = FBGColor;
				LDest.Wrap = FWrap;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		}
		
		void Borland.Vcl.IPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
		{
			this.AssignTo(ADest);
		}
		
		void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		/// <summary>
		/// The grid owns its cell objects, so it is their owner for streaming.
		/// </summary>
		MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
		{
			return FGrid;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		private string AlignmentText()
		{
			string Result;
			switch (FAlignment)
			{
				case TAlignment.taRightJustify:
					Result = "right";
					break;
				case TAlignment.taCenter:
					Result = "center";
					break;
				default:
					Result = "left";
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// The opening cell tag the script writes before each cell's content, e.g.
		/// &lt;TD ALIGN="left" BGCOLOR=#FF0000 NOWRAP&gt;. BGCOLOR is left out for clNone.
		/// </summary>
		[Browsable(false)]
		public string CellView
		{
			get
			{
				return "<TD ALIGN=\"" + AlignmentText() + "\"" + IWColor.Units.IWColor.HTMLColor(FBGColor, "BGCOLOR") + SWSystem.Units.SWSystem.iif(FWrap, "", " NOWRAP") + ">";
			}
		}
		
		/// <summary>
		/// The same look as a style declaration, for content the script places inside a cell
		/// (the title's sort link), e.g. text-align:left;white-space:nowrap;
		/// </summary>
		[Browsable(false)]
		public string InternalView
		{
			get
			{
				string LColor = IWColor.Units.IWColor.ColorToRGBString(FBGColor);
				string Result = "text-align:" + AlignmentText() + ";" + SWSystem.Units.SWSystem.iif(LColor != "", "background-color:" + LColor + ";", "") + SWSystem.Units.SWSystem.iif(FWrap, "", "white-space:nowrap;");
				return Result;
			}
		}
		
		[Browsable(true)]
		public TAlignment Alignment
		{
			get
			{
				return FAlignment;
			}
			set
			{
				FAlignment = value;
			}
		}
		
		[Browsable(true)]
		public TColor BGColor
		{
			get
			{
				return FBGColor;
			}
			set
			{
				FBGColor = value;
			}
		}
		
		[Browsable(true)]
		public bool Wrap
		{
			get
			{
				return FWrap;
			}
			set
			{
				FWrap = value;
			}
		}
		
		static TIWDefaultDynGridCell()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDynGrid.Units.IWDynGrid).TypeHandle);
		}
	}
}
