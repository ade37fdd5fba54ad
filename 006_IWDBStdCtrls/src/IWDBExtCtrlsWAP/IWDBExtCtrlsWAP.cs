/*
 * Provides a data-aware WAP image control, plus the static unit classes that prepare shared state
 * for the DB control units. At each render, TIWDBImageWAP reads the blob field named by DataField
 * from the dataset behind DataSource and loads it into the inherited FPicture. If the bytes start
 * with the JPEG marker it decodes them as a JPEG; otherwise it assigns the field itself. The
 * inherited dynamic image then renders the picture. Field lookup goes through
 * IWDBCommon.CheckDataSource, which requires an active dataset and a non-empty field name. Each
 * unit class's static constructor first forces the class constructors of the units it lists, so
 * setup such as the navigator image registration in IWDBStdCtrls runs only after its dependencies.
 */
namespace IWDBExtCtrlsWAP
{
	using System.ComponentModel;

	[Borland.Delphi.TUnitNameAttribute("IWDBExtCtrlsWAP")]
	public class TIWDBImageWAP : IWExtCtrlsWAP.TIWDynamicImageWAP
	{
		#region members
		/// <summary>
		/// Name of the dataset field that holds the image; it is looked up by name on every
		/// RenderWAP call, and InitControl resets it to a zero-length string.
		/// </summary>
		protected internal string FDataField;
		/// <summary>
		/// Linked data source; Notification sets it to null when the component is removed, so
		/// RenderWAP then finds no data and renders whatever FPicture holds after being cleared.
		/// </summary>
		protected internal Borland.Vcl.TDataSource FDataSource;
		#endregion
		#region static constructor
		/// <summary>
		/// Forces the class constructor of the IWDBExtCtrlsWAP unit class before this control type
		/// is first used, so that unit's setup has already run.
		/// </summary>
		static TIWDBImageWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrlsWAP.Units.IWDBExtCtrlsWAP).TypeHandle);
		}
		#endregion
		#region constructor
		public TIWDBImageWAP(System.ComponentModel.Component AOwner)
  : base(AOwner)
		{
		}
		#endregion
		#region protected methods
		/// <summary>
		/// Handles removal notices: if the removed component is the linked data source, the
		/// reference is dropped. The static Equals call also copes with FDataSource already being
		/// null.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			// The base handler runs first, so inherited cleanup happens whether or not the removed
			// component is the data source.
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove)
				if (Equals(FDataSource, AComponent))
					FDataSource = null;
		}
		/// <summary>
		/// Called during control setup; the base initialization runs first, and then the field name
		/// is cleared. With an empty name, CheckDataSource returns false and no blob is loaded
		/// until DataField is set.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataField = "";
		}
		#endregion
		#region public methods
		/// <summary>
		/// The Disposed_ flag makes a repeated Destroy call a no-op, so base.Destroy runs at most
		/// once for this instance.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Refreshes FPicture from the current record before the base render. If no valid blob is
		/// available, the picture is left empty rather than showing the previous record's image.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result;
			Borland.Vcl.TField LField = default(Borland.Vcl.TField);
			Borland.Vcl.TMemoryStream LMS;
			IWNETJpeg.TJpegImage lJPG;
			byte[] lBuf = new byte [2];
			// Clearing the graphic first means a failed data source check, an inactive dataset or
			// a non-blob field all render as an empty image.
			FPicture.Graphic = null;
			// The second check runs only if CheckDataSource succeeded, because LField is assigned
			// only in that case. The metaclass IsBlob test gates the TBlobField cast below.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, this.DataField, ref LField) && (Borland.Delphi.Units.System.GetMetaFromObject(LField) as Borland.Vcl.TField.MetaTField).IsBlob())
			{
				// The memory stream and any JPEG object are released in finally blocks, so an
				// exception from loading or assigning still frees them.
				LMS = new Borland.Vcl.TMemoryStream();
				try
				{
					((LField as Borland.Vcl.TBlobField)).SaveToStream(LMS);
					// The stream is rewound after SaveToStream so the first two bytes can be
					// peeked, then rewound again so the JPEG loader reads from byte zero.
					LMS.Position = 0;
					LMS.Read(ref lBuf, 2);
					LMS.Position = 0;
					// FF D8 is the JPEG start-of-image marker. For example, a blob beginning FF D8
					// FF is decoded through TJpegImage, while one with any other first two bytes
					// is handed to FPicture.Assign as the field.
					if ((lBuf[0] == 0xFF) && (lBuf[1] == 0xD8))
					{
						lJPG = new IWNETJpeg.TJpegImage();
						try
						{
							lJPG.LoadFromStream(LMS);
							// Assign copies the decoded image into FPicture, which is why the
							// temporary JPEG object can be freed right after in the finally block.
							FPicture.Assign(lJPG);
						}
						finally
						{
							object LJpgObject = lJPG;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref LJpgObject);
							lJPG = LJpgObject as IWNETJpeg.TJpegImage;
						}
					}
					else
					{
						FPicture.Assign(LField);
					}
				}
				finally
				{
					object LStreamObject = LMS;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref LStreamObject);
					LMS = LStreamObject as Borland.Vcl.TMemoryStream;
				}
			}
			// The base dynamic image renders whatever FPicture now holds: the loaded image, or an
			// empty graphic.
			Result = base.RenderWAP(AContext);
			return Result;
		}
		#endregion
		#region properties
		/// <summary>
		/// Plain field name with no validation; an invalid name is only noticed at render time,
		/// when CheckDataSource looks it up.
		/// </summary>
		[Browsable(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			set
			{
				FDataField = value;
			}
		}
		/// <summary>
		/// Setting this stores the reference only; the dataset's Active state is checked again on
		/// each render.
		/// </summary>
		[Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				return FDataSource;
			}
			set
			{
				FDataSource = value;
			}
		}
		#endregion
	}
}
namespace Borland.Vcl.Units
{
	/// <summary>
	/// Static setup class that runs the System and Types unit constructors in that order, then its
	/// own init routine. IWDBStdCtrls and IWCSStdCtrls both force it during their own setup.
	/// </summary>
	internal sealed class InterfacesInit
	{
		static InterfacesInit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			iwdbextctrlswapinitinterfaces();
		}
		static internal void iwdbextctrlswapinitinterfaces()
		{
		}
	}
}
namespace IWDBCommon
{
	namespace Units
	{
		/// <summary>
		/// Helper routines shared by the data-aware controls for checking data sources, reading
		/// field text and testing the dataset state.
		/// </summary>
		public sealed class IWDBCommon
		{
			static IWDBCommon()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
				iwdbcommoninit();
			}
			public static void iwdbcommoninit()
			{
			}
			/// <summary>
			/// Returns true when the dataset's State lies in the inclusive enum range
			/// dsEdit..dsInsert. The result therefore depends on the declaration order of
			/// TDataSetState. ADataset must not be null, since its State is read right away.
			/// </summary>
			public static bool InEditMode(Borland.Vcl.TDataSet ADataset)
			{
				bool Result;
				Borland.Vcl.TDataSetState LState = ADataset.State;
				int LTemp;
				if (LState >= Borland.Vcl.TDataSetState.dsEdit && LState <= Borland.Vcl.TDataSetState.dsInsert)
				{
					LTemp = 1;
				}
				else
				{
					LTemp = 0;
				}
				Result = LTemp != 0;
				return Result;
			}
			/// <summary>
			/// Blob fields return the OnGetText-formatted Text only when a handler is assigned, and
			/// AsString otherwise. Non-blob fields always return Text.
			/// </summary>
			public static string GetFieldText(Borland.Vcl.TField AField)
			{
				string Result;
				if ((Borland.Delphi.Units.System.GetMetaFromObject(AField) as Borland.Vcl.TField.MetaTField).IsBlob())
				{
					if (AField.OnGetText != null)
						Result = AField.Text;
					else
						Result = AField.AsString;
				}
				else
				{
					Result = AField.Text;
				}
				return Result;
			}
			/// <summary>
			/// Returns false for a null data source, a data source without a dataset, or an
			/// inactive dataset; only an active dataset gives true.
			/// </summary>
			public static bool CheckDataSource(Borland.Vcl.TDataSource ADataSource)
			{
				bool Result = false;
				if (ADataSource != null && ADataSource.DataSet != null)
				{
					Result = ADataSource.DataSet.Active;
				}
				return Result;
			}
			/// <summary>
			/// Adds a field-name check to the data source check. A null name counts as length zero,
			/// so both null and "" return false. VField is set only when the result is true;
			/// otherwise it keeps the value the caller passed in.
			/// </summary>
			public static bool CheckDataSource(Borland.Vcl.TDataSource ADataSource, [System.Runtime.InteropServices.In] string AFieldName, ref Borland.Vcl.TField VField)
			{
				int LTemp;
				if (CheckDataSource(ADataSource) && ((AFieldName == null ? 0 : AFieldName.Length) > 0))
				{
					LTemp = 1;
				}
				else
				{
					LTemp = 0;
				}
				bool Result = LTemp != 0;
				if (Result)
				{
					// The lookup happens only after both checks pass, so ADataSource and its
					// DataSet are known to be non-null here.
					VField = ADataSource.DataSet.FieldByName(AFieldName);
				}
				return Result;
			}
		}
	}
}
namespace IWDBStdCtrls
{
	namespace Units
	{
		public sealed class IWDBStdCtrls
		{
			/// <summary>
			/// Image name of each navigator button, indexed by TNavigateBtn (first, prior, next, last,
			/// insert, delete, edit, post, cancel, refresh): TIWDBNavigator's built-in picture is
			/// /gfx/DBNav_<name>.gif, or /gfx/DBNav_<name>Disabled.gif for a disabled button.
			/// </summary>
			public static readonly string[] DBNavButtonImages = new string[] { "First", "Prior", "Next", "Last", "Insert", "Delete", "Edit", "Post", "Cancel", "Refresh" };
			/// <summary>
			/// Forces the class constructors of the listed units, in this order, and then registers
			/// the internal files. IWServer's unit is initialized before iwdbstdctrlsinit calls
			/// TIWServer.AddInternalFile.
			/// </summary>
			static IWDBStdCtrls()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox.Units.IWCompCheckbox).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.InterfacesInit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
				iwdbstdctrlsinit();
			}
			/// <summary>
			/// Registers each embedded bitmap resource name as an internal file served under a
			/// DBControls/ path. It runs from the static constructor, so the registrations exist
			/// once this unit class is first touched.
			/// </summary>
			public static void iwdbstdctrlsinit()
			{
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV3.BMP"), global::System.String.Intern("DBControls/Previous.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV4.BMP"), global::System.String.Intern("DBControls/PreviewSet.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV1.BMP"), global::System.String.Intern("DBControls/Previous_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV5.BMP"), global::System.String.Intern("DBControls/Prior.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV6.BMP"), global::System.String.Intern("DBControls/Next.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV7.BMP"), global::System.String.Intern("DBControls/NextSet.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV8.BMP"), global::System.String.Intern("DBControls/Next_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV10.BMP"), global::System.String.Intern("DBControls/Last.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV9.BMP"), global::System.String.Intern("DBControls/Last_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV2.BMP"), global::System.String.Intern("DBControls/First.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV0.BMP"), global::System.String.Intern("DBControls/First_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV13.BMP"), global::System.String.Intern("DBControls/Check.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV12.BMP"), global::System.String.Intern("DBControls/Check_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV11.BMP"), global::System.String.Intern("DBControls/Cancel.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV14.BMP"), global::System.String.Intern("DBControls/Cancel_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV15.BMP"), global::System.String.Intern("DBControls/Delete.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV16.BMP"), global::System.String.Intern("DBControls/Delete_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV17.BMP"), global::System.String.Intern("DBControls/Edit.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV18.BMP"), global::System.String.Intern("DBControls/Edit_Dis.gif"));
				IWServer.TIWServer.AddInternalFile(global::System.String.Intern("RESBMPIWDBNAV19.BMP"), global::System.String.Intern("DBControls/Insert.gif"));
			}
		}
	}
}
namespace IWCSStdCtrls
{
	namespace Units
	{
		/// <summary>
		/// Static setup class for the client-side data controls unit. Its constructor forces the
		/// units it depends on, including IWDBStdCtrls, so the DB navigator images are registered
		/// before this unit's own init runs.
		/// </summary>
		public sealed class IWCSStdCtrls
		{
			/// <summary>
			/// Because the class constructor runs once per type, IWDBStdCtrls' registrations,
			/// triggered here, are not repeated when another unit also forces IWDBStdCtrls.
			/// </summary>
			static IWCSStdCtrls()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.InterfacesInit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
				// Called last, after every listed unit class constructor has completed.
				iwcsstdctrlsinit();
			}
			public static void iwcsstdctrlsinit()
			{
			}
		}
	}
}
