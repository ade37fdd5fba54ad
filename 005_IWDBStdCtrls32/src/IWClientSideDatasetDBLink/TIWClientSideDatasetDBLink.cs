/*
 * Turns the rows of a bound, active dataset into JavaScript source that declares and fills an
 * array, and lists the dataset's column display names. Able follows DataSource, its DataSet and
 * the Active flag, and on success caches the dataset in FDataset, which GetColumnNames and
 * RenderData read right after calling it. SetDataSource registers for free notification so that
 * Notification can clear FDataSource when that source is removed. RenderData moves the dataset
 * cursor from First to Eof, so the cursor sits past the last record afterwards.
 */
using System;
using System.ComponentModel;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWClientSideDatasetBase;              ///Units
using IWBaseComponent;                      ///Units
using IWCompText;                           ///Units
using IWResourceStrings;                    ///Units
using SWSystem;                             ///Units

namespace IWClientSideDatasetDBLink
{
	[TUnitName("IWClientSideDatasetDBLink")]
	public partial class TIWClientSideDatasetDBLink : TIWClientSideDatasetBase
	{
		
		/// <summary>
		/// Unregisters from the previous source before storing the new one, then registers with it,
		/// so only the current source sends the removal notice that Notification uses.
		/// </summary>
		private void SetDataSource(TDataSource Value)
		{
			if (FDataSource != null)
			{
				FDataSource.RemoveFreeNotification(this);
			}
			FDataSource = Value;
			if (FDataSource != null)
			{
				FDataSource.FreeNotification(this);
			}
		}
		
		private void SetUseDisplayFormat(bool Value)
		{
			FUseDisplayFormat = Value;
		}
		
		/// <summary>
		/// Escapes text for use inside a JavaScript string literal in either quote style: backslash
		/// and both quotes get a backslash, CR, LF and the two Unicode line separators become
		/// escape sequences, and angle brackets become hex escapes, so the output holds no literal
		/// &lt; or &gt;. Null yields an empty string. Example: O'Neil&lt;b becomes O\'Neil\x3Cb.
		/// </summary>
		private static string JSStringEscape(string AValue)
		{
			if (AValue == null)
			{
				return "";
			}
			StringBuilder LResult = new StringBuilder(AValue.Length);
			foreach (char C in AValue)
			{
				switch (C)
				{
					case '\\': LResult.Append("\\\\"); break;
					case '\'': LResult.Append("\\'"); break;
					case '"': LResult.Append("\\\""); break;
					case '\r': LResult.Append("\\r"); break;
					case '\n': LResult.Append("\\n"); break;
					case '<': LResult.Append("\\x3C"); break;
					case '>': LResult.Append("\\x3E"); break;
					case '\u2028': LResult.Append("\\u2028"); break;
					case '\u2029': LResult.Append("\\u2029"); break;
					default: LResult.Append(C); break;
				}
			}
			return LResult.ToString();
		}
		
		internal bool FUseDisplayFormat;
		
		/// <summary>
		/// True only when a source is set, it has a dataset and that dataset is active. FDataset is
		/// overwritten only on success and keeps its earlier value on failure, so callers test the
		/// result before reading FDataset.
		/// </summary>
		protected bool Able()
		{
			bool result = DataSource != null;
			if (result)
			{
				result = DataSource.DataSet != null;
				if (result)
				{
					result = DataSource.DataSet.Active;
					if (result)
					{
						FDataset = DataSource.DataSet;
						result = FDataset.Active;
					}
				}
			}
			return result;
		}
		
		protected TDataSet FDataset;
		protected TDataSource FDataSource;
		
		/// <summary>
		/// Drops the reference when the linked source is removed, so a later Able call returns
		/// false instead of using a freed component.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if ((Operation == TOperation.opRemove) && object.Equals(AComponent, FDataSource))
			{
				FDataSource = null;
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FUseDisplayFormat = false;
		}
		
		public override void GetColumnNames(TStringList ADest)
		{
			ADest.Clear();
			if (Able())
			{
				for (int I = 0, LastIndex = FDataset.FieldCount - 1; I <= LastIndex; ++I)
				{
					ADest.Add(FDataset.Fields.get_Fields(I).DisplayName);
				}
			}
		}
		
		/// <summary>
		/// Always begins with an empty array declaration, then one element per record: an array
		/// literal of field values in field order. Example with AArrayName d and fields Name and
		/// Qty: the record O'Neil, 3 renders as d[0] = ['O\'Neil',3]; plus CRLF. Any unlisted field
		/// type throws, discarding all output built so far.
		/// </summary>
		public override string RenderData(string AArrayName)
		{
			string result = "var " + AArrayName + " = new Array();" + "\r\n";
			if (Able())
			{
				int RecordIndex = 0;
				FDataset.First();
				string DecSep = SysUtils.DecimalSeparator;
				// The decimal separator is global state; it is forced to a dot so bare numbers
				// read as JavaScript numbers, and the finally block restores it even when an
				// unsupported field throws.
				SysUtils.DecimalSeparator = ".";
				try
				{
					while (!FDataset.Eof)
					{
						result = result + AArrayName + "[" + SysUtils.IntToStr(RecordIndex) + "] = [";
						++RecordIndex;
						for (int i = 0, LastIndex = FDataset.FieldCount - 1; i <= LastIndex; ++i)
						{
							TField LField = FDataset.Fields.get_Fields(i);
							switch (LField.DataType)
							{
								case TFieldType.ftDate:
								case TFieldType.ftTime:
								case TFieldType.ftDateTime:
								case TFieldType.ftWideString:
								case TFieldType.ftFixedChar:
								case TFieldType.ftString:
								case TFieldType.ftBoolean:
									{
										result = result + "'" + JSStringEscape(LField.DisplayText) + "'";
										break;
									}
								case TFieldType.ftSmallint:
								case TFieldType.ftInteger:
								case TFieldType.ftWord:
								case TFieldType.ftFloat:
								case TFieldType.ftBCD:
								case TFieldType.ftAutoInc:
								case TFieldType.ftLargeint:
								case TFieldType.ftFMTBcd:
									{
										// UseDisplayFormat only decides quoting: DisplayText is
										// emitted either way, in double quotes when set and bare
										// otherwise.
										if (UseDisplayFormat)
										{
											result = result + "\"" + JSStringEscape(LField.DisplayText) + "\"";
										}
										else
										{
											result += LField.DisplayText;
										}
										break;
									}
								case TFieldType.ftCurrency:
									{
										result = result + "'" + JSStringEscape(LField.DisplayText) + "'";
										break;
									}
								case TFieldType.ftVarBytes:
								case TFieldType.ftBlob:
								case TFieldType.ftGraphic:
								case TFieldType.ftFmtMemo:
								case TFieldType.ftParadoxOle:
								case TFieldType.ftDBaseOle:
								case TFieldType.ftTypedBinary:
								case TFieldType.ftCursor:
								case TFieldType.ftADT:
								case TFieldType.ftReference:
								case TFieldType.ftDataSet:
								case TFieldType.ftOraBlob:
								case TFieldType.ftOraClob:
								case TFieldType.ftVariant:
								case TFieldType.ftInterface:
								case TFieldType.ftIDispatch:
								case TFieldType.ftGuid:
								case TFieldType.ftTimeStamp:
								case TFieldType.ftUnknown:
								case TFieldType.ftBytes:
								default:
									{
										throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSUnsupportedFieldType);
									}
							}
							result += SWSystem.Units.SWSystem.iif((i < FDataset.FieldCount - 1), ",", "];\r\n");
						}
						FDataset.Next();
					}
				}
				finally
				{
					SysUtils.DecimalSeparator = DecSep;
				}
			}
			return result;
		}
		[Browsable(true)]
		public TDataSource DataSource
		{
			get { TDataSource result; result = FDataSource; return result; }
			set { SetDataSource(value); }
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool UseDisplayFormat
		{
			get { bool result; result = FUseDisplayFormat; return result; }
			set { SetUseDisplayFormat(value); }
		}
		
		public TIWClientSideDatasetDBLink(Component AOwner): base(AOwner)
		{
		}
	}
}
