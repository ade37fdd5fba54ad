/*
 * Lets a string property be chosen with a file-open dialog in the designer, started from the
 * property's current value and written back only when the user confirms.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;

using Borland.Delphi;
using Borland.Delphi.Units;

using IWControl;
using IWDsnScriptEvents;

namespace IWRegister
{
	using IWCSDataSetBase = IWClientSideDatasetBase.TIWClientSideDatasetBase;
	using IWRegister = IWRegister.Units.IWRegister;


	internal class TFilenameReferenceProperty : TStringProperty
	{
		public TFilenameReferenceProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
		
		public override void Edit()
		{
			String Filename;
			TOpenDialog frmOpen;
			
			frmOpen = new TOpenDialog((System.ComponentModel.Component) Forms.Application);
			try
			{
				Filename = GetValue();
				
				// The dialog opens in the folder of the current value, with that file preselected.
				frmOpen.InitialDir = SysUtils.ExtractFilePath(Filename);
				frmOpen.FileName = Filename;
				frmOpen.Filter = "All files (*.*)|*.*";
				// Adds to the dialog's existing options, requiring that the chosen file and path
				// exist.
				frmOpen.Options = frmOpen.Options | (TOpenOptions.ofFileMustExist | (TOpenOptions.ofPathMustExist | TOpenOptions.ofShowHelp));
				// If the dialog is cancelled, the property keeps its value.
				if (frmOpen.Execute())
					SetValue(frmOpen.FileName);
			}
			finally
			{
				frmOpen.Free();
			}
		}
		
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result;
			// paDialog shows the ellipsis button that calls Edit.
			result = TPropertyAttributes.paDialog | TPropertyAttributes.paRevertable;
			return result;
		}
	}
}
