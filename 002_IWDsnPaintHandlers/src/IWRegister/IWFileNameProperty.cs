/*
 * Design-time property editors for the Delphi VCL designer. Some adjust how a property is shown.
 * Others open an editing dialog and write the result back through the designer. ListPropertyEditor
 * reads a dataset from the first selected component and lists that dataset's column names. Three
 * editors inherit from StringPropertyEditorBase and return an empty data-source property name.
 */
using IWRegister.Units;

namespace IWRegister
{
  class CustomStringPropertyEditor : StringPropertyEditorBase
  {
    public CustomStringPropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

    public override string GetDataSourcePropName()
    {
      return "";
    }
  }
  class TextPropertyEditor : Borland.Vcl.Design.TStringProperty
  {
    public TextPropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

    /// <summary>
    /// Opens a file dialog that starts in the folder and file name of the current value. The
    /// property changes only when Execute returns true, so cancelling keeps the old value.
    /// </summary>
    public override void Edit()
    {
      Borland.Vcl.TOpenDialog lDialog = new Borland.Vcl.TOpenDialog(Borland.Vcl.Units.Forms.Application);
      try
      {
        string lValue = GetValue();
        lDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(lValue);
        lDialog.FileName = lValue;
        lDialog.Filter = "All files|*.*";
        // ORs fixed flags into the dialog's existing options, so default options already set stay
        // on.
        lDialog.Options = lDialog.Options | (Borland.Vcl.TOpenOptions)784;
        if (lDialog.Execute())
        {
          SetValue(lDialog.FileName);
        }
      }
      finally
      {
        // Freeing in finally releases the dialog even if Execute or SetValue throws.
        lDialog.Free();
      }
    }

    public override Borland.Vcl.Design.TPropertyAttributes GetAttributes()
    {
      return (Borland.Vcl.Design.TPropertyAttributes)132;
    }
  }
  class ValuePropertyEditor : StringPropertyEditorBase
  {
    public ValuePropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

    public override string GetDataSourcePropName()
    {
      return "";
    }
  }
  class ClassPropertyEditor : Borland.Vcl.Design.TClassProperty
  {
    public ClassPropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

    public override Borland.Vcl.Design.TPropertyAttributes GetAttributes()
    {
      // Takes the base attributes, sets bit 4 and clears bit 2; for example, base 10 gives (10 |
      // 4) & ~2 = 12.
      return (base.GetAttributes() | (Borland.Vcl.Design.TPropertyAttributes)4) & unchecked((Borland.Vcl.Design.TPropertyAttributes)~2);
    }
    public override void Edit()
    {
      // Only the first selected component is edited; if it is not a TIWCustomControl, the "as"
      // cast passes null.
      IWControl.TIWCustomControl lComponent = base.GetComponent(0) as IWControl.TIWCustomControl;
      // Modified is called only when the editor returns true, so a cancelled edit does not mark
      // the designer changed.
      if (IWDsnScriptEvents.TfrmEventsEditor.EditScriptEvents(IWDsnScriptEvents.TfrmEventsEditor.Meta.Instance, lComponent))
        base.Modified();
    }
  }
  class StringListPropertyEditor : Borland.Vcl.Design.TStringListProperty {

    public StringListPropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

    public override void SetStrings(Borland.Vcl.TStrings Value)
    {
      // Assign copies Value's contents into the existing list from GetStrings rather than
      // replacing that list object.
      GetStrings().Assign(Value);
    }
  }
  class ListPropertyEditor : StringPropertyEditorBase
  {
    public ListPropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    public override string GetDataSourcePropName()
    {
      return "";
    }
    public override void GetValueList(Borland.Vcl.TStringList AList)
    {
      System.MarshalByRefObject lComponent = base.GetComponent(0);
      // The direct cast throws if the property holds an object of another type.
      IWClientSideDatasetBase.TIWClientSideDatasetBase lDataSource = (IWClientSideDatasetBase.TIWClientSideDatasetBase)IWRegister.Units.IWRegister.GetPropertyValue(lComponent, this.GetDataSourcePropName());
      // With no data source, AList is left unchanged.
      if (lDataSource != null)
      {
        lDataSource.GetColumnNames(AList);
      }
    }
  }
  class FilePropertyEditor : Borland.Vcl.Design.TStringProperty
  {
    public FilePropertyEditor(Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

    /// <summary>
    /// Supplies five fixed choices in this order, the last being an empty string.
    /// </summary>
    public override void GetValues(Borland.Vcl.TGetStrProc AProc)
    {
      AProc.Invoke("IWDataSource");
      AProc.Invoke("IWDataSourceNone");
      AProc.Invoke("IWDataSourceParent");
      AProc.Invoke("IWDataSourceApp");
      AProc.Invoke("");
    }

    public override Borland.Vcl.Design.TPropertyAttributes GetAttributes()
    {
      return (Borland.Vcl.Design.TPropertyAttributes)41;
    }
  }
}
