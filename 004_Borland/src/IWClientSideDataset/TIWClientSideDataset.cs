/*
 * Holds a client-side dataset as two string lists, one of column names and one of data rows, and
 * turns them into JavaScript for the base class's page rendering. Both lists are created in
 * InitControl and freed once in Dispose. The property setters copy contents into them rather than
 * replacing them, so callers keep their own lists. GetColumnNames feeds the base class's
 * RenderColNames, and RenderData supplies the Data part of the generated dataset script.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using IWTypes;
using IWXMLTag;
using IWClientSideDatasetBase;
using IWHTMLTag;
using IWBaseRenderContext;
using IWClientSideDataset;
using IWUtils;

namespace IWClientSideDataset
{
    using SWSystem;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;

    /// <summary>
    /// class TIWClientSideDataset
    /// </summary>
    [Borland.Delphi.TUnitName("IWClientSideDataset")]
    public partial class TIWClientSideDataset : TIWClientSideDatasetBase
    {
	/// <summary>
	/// These lists are owned by the component. Each FData entry is one row, written verbatim into
	/// the script as the argument list of a JavaScript array constructor.
	/// </summary>
	protected internal TStringList FColumnNames;
	protected internal TStringList FData;
	protected internal bool Disposed_;
	/// <summary>
	/// property ColumnNames
	/// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStringList ColumnNames
	{
		get
		{
            return this.FColumnNames;
		}
		set
		{
			TStringList AValue = value;
            this.SetColumnNames(AValue);
		}
	}

	/// <summary>
	/// method SetColumnNames
	/// </summary>
	protected internal void SetColumnNames(TStringList AValue)
	{
		// Assign copies the entries, so later edits to AValue do not reach this component.
		this.FColumnNames.Assign(AValue);
	}
	/// <summary>
	/// property Data
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TStringList Data
	{
		get
		{
			return this.FData;
		}
		set
		{
			TStringList AValue = value;
            this.SetData(AValue);
		}
	}
	/// <summary>
	/// method SetData
	/// </summary>
	protected internal void SetData([In] TStringList AValue)
	{
		this.FData.Assign(AValue);
	}
	/// <summary>
	/// method InitControl
	/// </summary>
	protected internal override void InitControl()
	{
		base.InitControl();
        this.FColumnNames = new TStringList();
        this.FData = new TStringList();
	}
	/// <summary>
	/// method Dispose
	/// </summary>
	public override void Dispose()
	{
		// The flag makes a second Dispose call do nothing instead of freeing the lists again.
		if (!this.Disposed_)
		{
                object temp = this.FData;
                SysUtils.FreeAndNil(ref temp);
                this.FData = temp as TStringList;
                temp = this.FColumnNames;
                SysUtils.FreeAndNil(ref temp);
                this.FColumnNames = temp as TStringList;
			base.Dispose();
			this.Disposed_ = true;
		}
	}

	/// <summary>
	/// method GetColumnNames
	/// </summary>
	public override void GetColumnNames(TStringList ADest)
	{
		ADest.Assign(this.FColumnNames);
	}
	/// <summary>
	/// method RenderData
	/// </summary>
	public override string RenderData([In] string AArrayName)
	{
		int i;
		string result;
        // Builds a JavaScript expression that joins an array of statement strings. For AArrayName
        // "A" and rows "1,2" and "3", the result is new Array("A=new Array();","A[0] = new
        // Array(1,2);","A[1] = new Array(3)", "return ; " ).join( "").
        result = "new Array(\"" + AArrayName + "=new Array();\"";
        int lastIndex;
        lastIndex = this.Data.Count - 1;

        for (i = 0; i <= lastIndex; i++)
        {
            // Empty rows are skipped but still use up their index. Only the row at the last index
            // omits the trailing semicolon.
            if (!string.IsNullOrEmpty(this.Data.get_Strings(i)))
                result = result + ",\"" + AArrayName + "[" + SysUtils.IntToStr(i) + "] = new Array(" + this.Data.get_Strings(i) + ")" + SWSystem.Units.SWSystem.iif((i < (this.Data.Count - 1)), ";", "") + "\"";
        }
        result = result + ", \"return " + "; \" ).join( \"\")";
		return result;
	}

    /// <summary>
    /// constructor Create
    /// </summary>
     public TIWClientSideDataset(System.ComponentModel.Component AOwner)
     : base(AOwner)
		{
		}
 }
}
