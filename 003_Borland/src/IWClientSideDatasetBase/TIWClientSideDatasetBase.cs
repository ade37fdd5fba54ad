/*
 * Abstract base component that turns a dataset into browser script instead of HTML markup. The
 * constructor refuses to build an instance unless the license allows client-side data. RenderHTML
 * registers the script file and emits a variable of column names, which RenderColNames builds from
 * GetColumnNames with each name escaped by JSStringContent. It also emits the rows from the
 * subclass's RenderData, then queues a call that joins both into a CSDataSet named after HTMLName.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTML40Component;
using IWBaseRenderContext;
using IWHTMLTag;
using IWRenderContext;
using InException;
using IWException;

namespace IWClientSideDatasetBase
{
	[TUnitNameAttribute("IWClientSideDatasetBase")]
	public abstract partial class TIWClientSideDatasetBase : TIWBaseHTML40Component
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWClientSideDatasetBaseClass : TIWBaseHTML40Component.MetaTIWBaseHTML40Component {
			public static TIWClientSideDatasetBaseClass Instance;
			public TIWClientSideDatasetBaseClass() {
				FInstanceTypeHandle = typeof(TIWClientSideDatasetBase).TypeHandle;
				FClassParent = TIWBaseHTML40Component.MetaTIWBaseHTML40Component.btp;
			}
			static TIWClientSideDatasetBaseClass() {
				Instance = new TIWClientSideDatasetBase.TIWClientSideDatasetBaseClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWClientSideDatasetBase).TypeHandle);
			}
			/// <summary>
			/// The class is abstract, so its factory gives null instead of an instance.
			/// </summary>
			public override object Create(Component AOwner)
			{
				object result = default(object);
				result = null;
				return result;
			}
		}

		protected internal override TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
		{
			return TIWComponent40Context.MetaTIWComponent40Context.Instance;
		}
		public TIWClientSideDatasetBase(Component AOwner) : base(AOwner)
		{
			// Check if we licensed for klooch before doing anything.
			if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laCSDS)) {
				// Raising here aborts construction whenever the license lacks laCSDS.
				EInException.Toss(EIWException.__ClassType.Instance, "Client side data is only available in this edition.");
			}
		}
		/// <summary>
		/// Fills a temporary list through GetColumnNames and writes an array of quoted, escaped
		/// names; the list is freed in finally even if GetColumnNames throws. Example: names a and
		/// b give ["a","b"]; no names give [].
		/// </summary>
		public virtual string RenderColNames()
		{
			string result = default(string);
			TStringList sl = new TStringList();
			int l = 0;
			int h = 0;
			try {
				GetColumnNames(sl);
				result = "[";
				
				int tempFor1 = 0;
				h = sl.Count - 1;
				l = tempFor1;
				if (h >= l) {
					h++;
					do {
						result = result + ("\"" + JSStringContent(sl[l]) + "\"" + SWSystem.Units.SWSystem.iif((l < sl.Count - 1), ",", "") + "");
						l++;
					} while (l != h);
				}

				result = result + "]";
			} finally {
				object tempAux = (object) (sl);
				SysUtils.FreeAndNil(ref tempAux);
				sl = (TStringList) (object) (tempAux);
			}
			
			return result;
		}

		private static string JSStringContent(string AValue)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in (AValue ?? "")) {
				switch (c) {
					case '\\': sb.Append("\\\\"); break;
					case '"': sb.Append("\\\""); break;
					case '\'': sb.Append("\\'"); break;
					case '\r': sb.Append("\\r"); break;
					case '\n': sb.Append("\\n"); break;
					case '<': sb.Append("\\u003C"); break;
					case '>': sb.Append("\\u003E"); break;
					case '&': sb.Append("\\u0026"); break;
					case '\u2028': sb.Append("\\u2028"); break;
					case '\u2029': sb.Append("\\u2029"); break;
					default:
						if (c < ' ') {
							sb.Append("\\u").Append(((int) c).ToString("X4"));
						} else {
							sb.Append(c);
						}
						break;
				}
			}
			return sb.ToString();
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result = null;
			TIWComponent40Context context = null;
			// The cast expects the TIWComponent40Context type that ComponentContextClass names;
			// any other context type throws here.
			context = (TIWComponent40Context) (object) (AContext);
			context.AddScriptFile("/js/IWCSData.js");
			context.AddToJavaScriptOnce("var CSDSFieldNames_" + HTMLName + 
					 " = " + RenderColNames() + ";" + "\r\n" + 
					 RenderData("CSDSDataArray_" + HTMLName) + "\r\n" + 
					 "var CSDS" + HTMLName + ";");
			// Initialize the dataset
			context.AddToIWCLInitProc("CSDS" + HTMLName +
					 " = new CSDataSet(CSDSFieldNames_" + HTMLName + "," + 
					 "CSDSDataArray_" + HTMLName + ");");
			// result is never assigned, so null comes back; all output is the script registered
			// above.
			return result;
		}

		static TIWClientSideDatasetBase()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWClientSideDatasetBase).TypeHandle);
		}
	}
}
