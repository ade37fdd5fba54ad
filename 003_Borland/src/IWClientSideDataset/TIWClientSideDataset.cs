/*
 * Holds a client-side dataset as two string lists, column names and raw data rows, and turns the
 * rows into a JavaScript array literal. InitControl creates both lists, the ColumnNames and Data
 * setters copy into them, and Dispose frees them, so the other members need InitControl to have
 * run first. While rendering, the base class calls GetColumnNames and RenderData. The nested class
 * object builds instances for the framework's class-reference factory.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWClientSideDatasetBase;

namespace IWClientSideDataset
{
	[TUnitNameAttribute("IWClientSideDataset")]
	public partial class TIWClientSideDataset : TIWClientSideDatasetBase
	{
		protected internal TStringList FColumnNames;
		protected internal TStringList FData;
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWClientSideDatasetClass : TIWClientSideDatasetBase.TIWClientSideDatasetBaseClass {
			public static new TIWClientSideDatasetClass Instance;
			public TIWClientSideDatasetClass() {
				FInstanceTypeHandle = typeof(TIWClientSideDataset).TypeHandle;
				FClassParent = TIWClientSideDatasetBase.TIWClientSideDatasetBaseClass.Instance;
			}
			static TIWClientSideDatasetClass() {
				Instance = new TIWClientSideDataset.TIWClientSideDatasetClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWClientSideDataset).TypeHandle);
			}
			public override object Create(Component AOwner) {
				return new TIWClientSideDataset(AOwner);
			}
		}

		/// <summary>
		/// Copies the entries of AValue into the owned list rather than keeping the reference, so
		/// the caller still owns AValue.
		/// </summary>
		protected internal void SetColumnNames(TStringList AValue)
		{
			FColumnNames.Assign(AValue);
		}
		protected internal void SetData(TStringList AValue)
		{
			FData.Assign(AValue);
		}

		protected internal override void InitControl() {
			base.InitControl();
			FColumnNames = new TStringList();
			FData = new TStringList();
		}

		public override void Dispose() { // Override
			// Disposed_ makes a second call a no-op. FreeAndNil goes through object temporaries
			// because its ref parameter is typed object, and both fields end up null.
			if (!Disposed_) {
				object tempAux = (object) (FData);
				SysUtils.FreeAndNil(ref tempAux);
				FData = (TStringList) (object) (tempAux);
				object tempAux1 = (object) (FColumnNames);
				SysUtils.FreeAndNil(ref tempAux1);
				FColumnNames = (TStringList) (object) (tempAux1);
				base.Dispose();
				Disposed_ = true;
			}
		}

		public override void GetColumnNames(TStringList ADest)
		{
			ADest.Assign(FColumnNames);
		}

		/// <summary>
		/// Each non-empty row of Data is written verbatim between brackets, so a row must already
		/// be valid array content. Example with name X and rows 1,'a' and 2,'b': var X = [ CRLF
		/// [1,'a'], CRLF [2,'b']]; CRLF. An empty Data list gives var X = [ CRLF ]; CRLF.
		/// </summary>
		public override string RenderData(string AArrayName)
		{
			string result = default(string);
			int l = 0;
			int h = 0;
			result = ("var " + AArrayName + " = [" + "\r\n");
			
			int tempFor1 = 0;
			h = Data.Count - 1;
			l = tempFor1;
			if (h >= l) {
				h++;
				do {
					if ((Data[l] ?? "").Length > 0) {
						result = result + "[" + Data[l] + "]" + SWSystem.Units.SWSystem.iif((l < Data.Count - 1), ",\r\n", "") + "";
					}
					l++;
				} while (l != h);
			}

			result = result + "];" + "\r\n";
			
			return result;
		}

		#region Exported Properties
		// ColumnNames :TStringList: Published property.
		[BrowsableAttribute(true)]
		public TStringList ColumnNames {
			get { return FColumnNames; }
			set { SetColumnNames(value); }
		}

		// Data :TStringList: Published property.
		[BrowsableAttribute(true)]
		public TStringList Data {
			get { return FData; }
			set { SetData(value); }
		}
		#endregion

		static TIWClientSideDataset()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWClientSideDataset).TypeHandle);
		}

		public TIWClientSideDataset(Component AOwner) : base(AOwner)
		{
		}
	}
}
