using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;
using Borland.Vcl.Design.Units;

namespace IWRegister.Units
{
    /// <summary>
    /// The IWRegister unit: routines shared by the design-time property editors in namespace
    /// IWRegister.
    /// </summary>
    public sealed class IWRegister
    {

        /// <summary>
        /// The value of the property named APropName of AInstance, found by name with case ignored
        /// (the editors name it in a string, e.g. "DataSource"). The most derived declaration wins
        /// where a class hides an inherited property of that name. A nil AInstance, an empty name,
        /// or a name that no readable, non-indexed property of AInstance has gives nil.
        /// </summary>
        public static object GetPropertyValue(object AInstance, string APropName)
        {
            if (AInstance == null || string.IsNullOrEmpty(APropName))
            {
                return null;
            }
            for (Type LType = AInstance.GetType(); LType != null; LType = LType.BaseType)
            {
                foreach (PropertyInfo LProp in LType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (string.Equals(LProp.Name, APropName, StringComparison.OrdinalIgnoreCase)
                        && LProp.CanRead && LProp.GetIndexParameters().Length == 0)
                    {
                        return LProp.GetValue(AInstance, null);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The package's Register procedure, which the IDE calls once when it loads the design-time
        /// package: the paint handlers (the IWDsnPaintHandlers unit registers them when it starts),
        /// the property editors of namespace IWRegister and of the editor units, the component
        /// editors, and the repository wizards, installed in the IDE's wizard service.
        /// </summary>
        public static void Register()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);

            DesignIntf.RegisterPropertyEditor(typeof(TColor), typeof(IWBaseControl.TIWBaseControl), "", typeof(IWDsnColor.TIWColorEditor));
            DesignIntf.RegisterPropertyEditor(typeof(IWScriptEvents.TIWScriptEvents), typeof(IWControl.TIWCustomControl), "ScriptEvents", typeof(global::IWRegister.TIWScriptEventsProperty));
            DesignIntf.RegisterPropertyEditor(typeof(TStrings), typeof(IWBaseControl.TIWBaseControl), "", typeof(global::IWRegister.TIWStringListProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWFont.TIWFont), "FontFamily", typeof(global::IWRegister.TIWFontFamilyProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWFileReference.TIWFileReference), "Filename", typeof(global::IWRegister.TFilenameReferenceProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWDBGrids.TIWDBGridColumn), "DataField", typeof(global::IWRegister.TIWDataGridColumnFieldProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWCSStdCtrls.TIWCSLabel), "FieldName", typeof(global::IWRegister.TIWCSFieldNameProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWDBStdCtrls.TIWDBLookupComboBox), "ListField", typeof(global::IWRegister.TIWDataListFieldProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWDBStdCtrls.TIWDBLookupComboBox), "KeyField", typeof(global::IWRegister.TIWKeyFieldProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWDBStdCtrls.TIWDBLookupListBox), "ListField", typeof(global::IWRegister.TIWDataListFieldProperty));
            DesignIntf.RegisterPropertyEditor(typeof(string), typeof(IWDBStdCtrls.TIWDBLookupListBox), "KeyField", typeof(global::IWRegister.TIWKeyFieldProperty));
            DesignIntf.RegisterPropertyEditor(typeof(IWTreeview.TIWTreeViewItems), typeof(IWTreeview.TIWTreeView), "Items", typeof(IWDsnTreeView.TTreeViewItemsProperty));

            DesignIntf.RegisterComponentEditor(typeof(IWBaseControl.TIWBaseControl), typeof(IWDsnControlAbout.TIWControlAbout));
            DesignIntf.RegisterComponentEditor(typeof(IWCompTabControl.TIWTabControl), typeof(IWDsnTabControl.TIWDsnTabControl));
            DesignIntf.RegisterComponentEditor(typeof(IWTreeview.TIWTreeView), typeof(IWDsnTreeView.TIWTreeViewComponent));

            IOTAWizardService LWizardService = BorlandIDE.GetService(typeof(IOTAWizardService)) as IOTAWizardService;
            if (LWizardService != null)
            {
                LWizardService.AddWizard(new IWOctaneDSNWizard.TIWApplicationWizard());
                LWizardService.AddWizard(new IWOctaneDSNWizard.TIWUnitWizard());
                LWizardService.AddWizard(new IWOctaneDSNWizard.TIWFrameWizard());
                LWizardService.AddWizard(new IWOctaneDSNTestWizard.TIWTestUnitWizard());
            }
        }
    }
}
