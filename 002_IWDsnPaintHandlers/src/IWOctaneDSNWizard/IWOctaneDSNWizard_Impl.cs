/*
 * Defines four creator objects that describe new modules to the ToolsAPI through IOTACreator and
 * IOTAModuleCreator: a form unit, a server controller unit, a text config file and a user session
 * unit. The caller reads the get_ members to learn each module's kind, owner, file name, ancestor
 * and whether to show it, then calls NewImplSource for its text. All text comes from resource
 * templates fetched by GetResourceString, filled in from the shared WizardState. Every file path
 * is GetProjectGroupDirectory followed by a fixed or state-derived name. The Free and class helper
 * members only forward to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Design;
using Borland.Delphi;

using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Studio.ToolsAPI;
using IWOctaneDSNWizard.Units;

namespace IWOctaneDSNWizard {
[TUnitName("IWOctaneDSNWizard")]
public partial class
	TIWUnitCreator : IOTACreator, IOTAModuleCreator
{
	/// <summary>
	/// The project passed to the constructor, returned as this module's owner; the other three
	/// creators use CurrentProject instead.
	/// </summary>
	internal IOTAProject OwnerProject;
	internal Boolean IsMainForm;
	/// <summary>
	/// Selects the ancestor name, the unit named in the uses text, and whether a SetAsMainForm
	/// initialization block can be emitted.
	/// </summary>
	internal TIWFormType FormType;
	
	/// <summary>
	/// Reports a form module, so the caller expects a designer form as well as a unit.
	/// </summary>
	public string get_CreatorType()
	{
		string result = OTACreatorTypes.sForm;
		return result;
	}

	/// <summary>
	/// False marks the module as new rather than one to be opened from disk.
	/// </summary>
	public bool get_Existing()
	{
		bool result = false;
		return result;
	}
	
	/// <summary>
	/// An empty string selects no custom file system.
	/// </summary>
	public string get_FileSystem()
	{
		string result = "";
		return result;
	}

	public IOTAModule get_Owner()
	{
		IOTAModule result = OwnerProject;
		return result;
	}
	
	/// <summary>
	/// True reports the module as not yet named.
	/// </summary>
	public bool get_Unnamed()
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// Maps FormType to the ancestor form class name. App types give IWAppForm, IWAppForm32 or
	/// IWAppWapForm, and page types give IWPageForm or IWPageForm32. Any other value leaves the
	/// result null.
	/// </summary>
	public string get_AncestorName()
	{
		string result = null;
		switch (FormType)
		{
			case TIWFormType.ftApp:
			{
				result = string.Intern("IWAppForm");
			}
			break;
			case TIWFormType.ftApp32:
			{
				result = string.Intern("IWAppForm32");
			}
			break;
			case TIWFormType.ftAppWap:
			{
				result = string.Intern("IWAppWapForm");
			}
			break;
			case TIWFormType.ftPage:
			{
				result = "IWPageForm";
			}
			break;
			case TIWFormType.ftPage32:
			{
				result = "IWPageForm32";
			}
			break;
		}
		return result;
	}
	
	public string get_ImplFileName()
	{
		// The pieces are joined with no separator, so the directory string must end with one. For
		// example, a directory "Proj\" and FormFile "Main" give "Proj\Main.pas".
		string result = Units.IWOctaneDSNWizard.GetProjectGroupDirectory() + Units.IWOctaneDSNWizard.WizardState.FormFile + string.Intern(".pas");
		return result;
	}
	
	public string get_IntfFileName()
	{
		string result = "";
		return result;
	}

	public string get_FormName()
	{
        // Also used in NewImplSource, where a "T" prefix is added to make the class name.
        string result = Units.IWOctaneDSNWizard.WizardState.FormClass;
		return result;
	}

	public bool get_MainForm()
	{
		// Set once by the constructor; false unless the caller passes true.
		bool result = IsMainForm;
        return result;
	}

	/// <summary>
	/// True asks for the designer form to be opened after creation.
	/// </summary>
	public bool get_ShowForm()
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// True asks for the generated unit source to be opened as well.
	/// </summary>
	public bool get_ShowSource()
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// Null supplies no form file content from this creator.
	/// </summary>
	public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}
	
	/// <summary>
	/// Fills the NEW_UNIT template by SysUtils.Format with five arguments in this order: FormUnit,
	/// the unit to use, FormClass, the ancestor name and the initialization block v. The template's
	/// placeholders decide where each one lands.
	/// </summary>
	public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		IOTAFile result;
		string v = null;
		string Ancestor;
		TIWFormType type;
		// Only a main form of an app type gets initialization text. A main form of a page type
		// leaves v null, and a non-main form gets an empty string.
		if (IsMainForm)
			{
				type = FormType;
				// Relies on ftPage through ftPage32 being contiguous in the enum, so anything
				// outside that range counts as an app type. With FormClass "Main" this produces
				// "initialization", a line break, then "  TMain.SetAsMainForm(typeof(TMain));" and
				// a final line break.
				if (((type < TIWFormType.ftPage) || (type > TIWFormType.ftPage32)))
					{
						v = "initialization\r\n  T" + Units.IWOctaneDSNWizard.WizardState.FormClass + 
							".SetAsMainForm(typeof(T" + Units.IWOctaneDSNWizard.WizardState.FormClass + "));" + string.Intern("\r\n");
					}
			}
		else
			{
				v = "";
			}
		type = FormType;
		// Page types take their ancestor from the IWNetPageForms unit. App types use the ancestor
		// name itself as the unit, so the second and fourth Format arguments match; for ftApp32
		// both are "IWAppForm32".
		if (((type >= TIWFormType.ftPage) && (type <= TIWFormType.ftPage32)))
			{
				Ancestor = "IWNetPageForms";
			}
		else
			{
				Ancestor = get_AncestorName();
			}
		// get_AncestorName is called again here for the fourth argument, so it agrees with the
		// name chosen for the second argument.
		result = 
			new 
				OTAFile(SysUtils.Format(Units.IWOctaneDSNWizard.GetResourceString("NEW_UNIT"),
							new object[] {Units.IWOctaneDSNWizard.WizardState.FormUnit, 
										Ancestor, 
										Units.IWOctaneDSNWizard.WizardState.FormClass, 
										get_AncestorName(), v}));
		return result;
	}

	public IOTAFile NewIntfSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}
	
	/// <summary>
	/// Stores the owner, form type and main-form flag read by the get_ members and NewImplSource;
	/// nothing changes them afterwards.
	/// </summary>
	public TIWUnitCreator(IOTAProject AProject, TIWFormType AFormType, [System.Runtime.InteropServices.DefaultParameterValue(false)] Boolean AIsMainForm)
	{
		OwnerProject = AProject;
		FormType = AFormType;
		IsMainForm = AIsMainForm;
	}
	
	/// <summary>
	/// Forwards release to TObjectHelper.Free with this instance.
	/// </summary>
	public void Free()
	{
		TObjectHelper.Free(this);
	}
	
	#region TAtlHelper support
	/// <summary>
	/// Returns this object's class reference through TObjectHelper; the following static members
	/// take a class reference as Self and forward the same way.
	/// </summary>
	[return : TAliasType(typeof(ClassReference))]
	public ClassReference ClassType()
	{
		return TObjectHelper.ClassType(this);
	}
	
	[TMethodAttribute(4u)]
	public static string ClassName(TIWUnitCreator.UnitCreatorClass Self)
	{
		return TObjectHelper.ClassName(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool ClassNameIs(TIWUnitCreator.UnitCreatorClass Self, [In] string Name)
	{
		return TObjectHelper.ClassNameIs(Self, Name);
	}
	
	[TMethodAttribute(4u)]
	[return : TAliasType(typeof(ClassReference))]
	public static ClassReference ClassParent(TIWUnitCreator.UnitCreatorClass Self)
	{
		return TObjectHelper.ClassParent(Self);
	}
	
	[TMethodAttribute(4u)]
	public static Type ClassInfo(TIWUnitCreator.UnitCreatorClass Self)
	{
		return TObjectHelper.ClassInfo(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool InheritsFrom(TIWUnitCreator.UnitCreatorClass Self, ClassReference AClass)
	{
		return TObjectHelper.InheritsFrom(Self, AClass);
	}
	
	[TMethodAttribute(4u)]
	public static MemberInfo MethodAddress(TIWUnitCreator.UnitCreatorClass Self, [In] string AName)
	{
		return TObjectHelper.MethodAddress(Self, AName);
	}
	
	[TMethodAttribute(4u)]
	public static string MethodName(TIWUnitCreator.UnitCreatorClass Self, MemberInfo ACode)
	{
		return TObjectHelper.MethodName(Self, ACode);
	}
	
	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
	
	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
	#endregion
}
}

namespace IWOctaneDSNWizard {
	
[TUnitName("IWOctaneDSNWizard")]
public partial class
	TIWServerControllerCreator : IOTACreator, IOTAModuleCreator
{
	
	/// <summary>
	/// The server controller is also reported as a form module.
	/// </summary>
	public string get_CreatorType()
	{
		string result = OTACreatorTypes.sForm;
		return result;
	}

	public bool get_Existing()
	{
		bool result = false;
		return result;
	}
	
	public string get_FileSystem()
	{
		string result = "";
		return result;
	}

	public IOTAModule get_Owner()
	{
		// Owner is the wizard's CurrentProject rather than a project given to this object.
		IOTAModule result = Units.IWOctaneDSNWizard.CurrentProject;
		return result;
	}
	
	public bool get_Unnamed()
	{
		bool result = true;
		return result;
	}

	public string get_AncestorName()
	{
		// The ancestor is fixed, independent of WizardState.
		string result = string.Intern("IWServerControllerBase");
		return result;
	}
	
	public string get_ImplFileName()
	{
		// The file name is fixed, so every run of this creator targets the same
		// ServerController.pas in the project group directory.
		string result = Units.IWOctaneDSNWizard.GetProjectGroupDirectory() + string.Intern("ServerController.pas");
		return result;
	}
	
	public string get_IntfFileName()
	{
		string result = "";
		return result;
	}
	
	public string get_FormName()
	{
		// Fixed form name, unlike TIWUnitCreator, which reads WizardState.FormClass.
		string result = string.Intern("IWServerController");
		return result;
	}
	
	public bool get_MainForm()
	{
		bool result = false;
		return result;
	}

	public bool get_ShowForm()
	{
		// False: the form is created without being opened in the designer.
		bool result = false;
		return result;
	}
	
	public bool get_ShowSource()
	{
		// False: the source is not opened either.
		bool result = false;
		return result;
	}

	public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}
	
	public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		IOTAFile result;
		// WizardState.CreateSession picks between two templates, and the chosen text is used as-is
		// with no formatting or replacement.
		if (Units.IWOctaneDSNWizard.WizardState.CreateSession)
			{
				result = new OTAFile(Units.IWOctaneDSNWizard.GetResourceString("SERVER_CONTROLLER_USERSESSION"));
			}
		else
			{
				result = new OTAFile(Units.IWOctaneDSNWizard.GetResourceString("SERVER_CONTROLLER"));
			}
		return result;
	}

	public IOTAFile NewIntfSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}
	
	public void Free()
	{
		TObjectHelper.Free(this);
	}

	#region TAtlHelper support
	[return : TAliasType(typeof(ClassReference))]
	public ClassReference ClassType()
	{
		return TObjectHelper.ClassType(this);
	}
	
	[TMethodAttribute(4u)]
	public static string ClassName(TIWServerControllerCreator.ServerControllerCreatorClass Self)
	{
		return TObjectHelper.ClassName(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool ClassNameIs(TIWServerControllerCreator.ServerControllerCreatorClass Self, [In] string Name)
	{
		return TObjectHelper.ClassNameIs(Self, Name);
	}
	
	[TMethodAttribute(4u)]
	[return : TAliasType(typeof(ClassReference))]
	public static ClassReference ClassParent(TIWServerControllerCreator.ServerControllerCreatorClass Self)
	{
		return TObjectHelper.ClassParent(Self);
	}
	
	[TMethodAttribute(4u)]
	public static Type ClassInfo(TIWServerControllerCreator.ServerControllerCreatorClass Self)
	{
		return TObjectHelper.ClassInfo(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool InheritsFrom(TIWServerControllerCreator.ServerControllerCreatorClass Self, ClassReference AClass)
	{
		return TObjectHelper.InheritsFrom(Self, AClass);
	}
	
	[TMethodAttribute(4u)]
	public static MemberInfo MethodAddress(TIWServerControllerCreator.ServerControllerCreatorClass Self, [In] string AName)
	{
		return TObjectHelper.MethodAddress(Self, AName);
	}
	
	[TMethodAttribute(4u)]
	public static string MethodName(TIWServerControllerCreator.ServerControllerCreatorClass Self, MemberInfo ACode)
	{
		return TObjectHelper.MethodName(Self, ACode);
	}
	
	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
	
	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
	#endregion

}
}

namespace IWOctaneDSNWizard {
	
[TUnitName("IWOctaneDSNWizard")]
public partial class
	TIWWebConfigCreator : IOTACreator, IOTAModuleCreator
{

	public string get_CreatorType()
	{
		// Reports a plain text module, so no form or ancestor is involved.
		string result = OTACreatorTypes.sText;
		return result;
	}

	public bool get_Existing()
	{
		bool result = false;
		return result;
	}
	
	public string get_FileSystem()
	{
		string result = "";
		return result;
	}

	public IOTAModule get_Owner()
	{
		IOTAModule result = Units.IWOctaneDSNWizard.CurrentProject;
		return result;
	}
	
	public bool get_Unnamed()
	{
		bool result = true;
		return result;
	}

	public string get_AncestorName()
	{
		// An empty ancestor fits a text module that has no form class.
		string result = "";
		return result;
	}
	
	public string get_ImplFileName()
	{
		// Uses the same directory-plus-name joining as the other creators, with a fixed name and
		// extension.
		string result = Units.IWOctaneDSNWizard.GetProjectGroupDirectory() + 
			string.Intern("WebConfig.disabledwebconfig");
		return result;
	}
	
	public string get_IntfFileName()
	{
		string result = "";
		return result;
	}
	
	public string get_FormName()
	{
		string result = "";
		// An empty form name, as no form is created.
		return result;
	}
	
	public bool get_MainForm()
	{
		bool result = false;
		return result;
	}

	public bool get_ShowForm()
	{
		bool result = false;
		return result;
	}
	
	public bool get_ShowSource()
	{
		bool result = false;
		return result;
	}

	public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}
	
	public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		// Replaces every occurrence of PHP_PARAMS in the WEB_CONFIG template with
		// WizardState.ProjectFile, because of rfReplaceAll. For example, a template holding the
		// token twice gets ProjectFile in both places, and a template without it comes back
		// unchanged.
		IOTAFile result = new 
			OTAFile(SysUtils.StringReplace(Units.IWOctaneDSNWizard.GetResourceString("WEB_CONFIG"), 
							string.Intern("PHP_PARAMS"), Units.IWOctaneDSNWizard.WizardState.ProjectFile, 
							TReplaceFlags.rfReplaceAll));
		return result;
	}

	public IOTAFile NewIntfSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}

	public void Free()
	{
		TObjectHelper.Free(this);
	}

	#region TAtlHelper support
	[return : TAliasType(typeof(ClassReference))]
	public ClassReference ClassType()
	{
		return TObjectHelper.ClassType(this);
	}
	
	[TMethodAttribute(4u)]
	public static string ClassName(TIWWebConfigCreator.WebConfigCreatorClass Self)
	{
		return TObjectHelper.ClassName(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool ClassNameIs(TIWWebConfigCreator.WebConfigCreatorClass Self, [In] string Name)
	{
		return TObjectHelper.ClassNameIs(Self, Name);
	}
	
	[TMethodAttribute(4u)]
	[return : TAliasType(typeof(ClassReference))]
	public static ClassReference ClassParent(TIWWebConfigCreator.WebConfigCreatorClass Self)
	{
		return TObjectHelper.ClassParent(Self);
	}
	
	[TMethodAttribute(4u)]
	public static Type ClassInfo(TIWWebConfigCreator.WebConfigCreatorClass Self)
	{
		return TObjectHelper.ClassInfo(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool InheritsFrom(TIWWebConfigCreator.WebConfigCreatorClass Self, ClassReference AClass)
	{
		return TObjectHelper.InheritsFrom(Self, AClass);
	}
	
	[TMethodAttribute(4u)]
	public static MemberInfo MethodAddress(TIWWebConfigCreator.WebConfigCreatorClass Self, [In] string AName)
	{
		return TObjectHelper.MethodAddress(Self, AName);
	}
	
	[TMethodAttribute(4u)]
	public static string MethodName(TIWWebConfigCreator.WebConfigCreatorClass Self, MemberInfo ACode)
	{
		return TObjectHelper.MethodName(Self, ACode);
	}
	
	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
	
	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
	#endregion

}
}

namespace IWOctaneDSNWizard {
	
[TUnitName("IWOctaneDSNWizard")]
public partial class
	TIWUserSessionCreator : IOTACreator, IOTAModuleCreator
{

	public string get_CreatorType()
	{
		// The user session is reported as a form module, like the server controller.
		string result = OTACreatorTypes.sForm;
		return result;
	}

	public bool get_Existing()
	{
		bool result = false;
		return result;
	}
	
	public string get_FileSystem()
	{
		string result = "";
		return result;
	}

	public IOTAModule get_Owner()
	{
		// Owner is CurrentProject, shared with the server controller and web config creators.
		IOTAModule result = Units.IWOctaneDSNWizard.CurrentProject;
		return result;
	}
	
	public bool get_Unnamed()
	{
		bool result = true;
		return result;
	}

	public string get_AncestorName()
	{
		// The ancestor is fixed, independent of WizardState.
		string result = "IWUserSessionBase";
		return result;
	}
	
	public string get_ImplFileName()
	{
		// A fixed name, so the path is the same on every run.
		string result = Units.IWOctaneDSNWizard.GetProjectGroupDirectory() + string.Intern("UserSession.pas");
		return result;
	}
	
	public string get_IntfFileName()
	{
		string result = "";
		return result;
	}
	
	public string get_FormName()
	{
		// Fixed form name for the session module.
		string result = "IWUserSession";
		return result;
	}
	
	public bool get_MainForm()
	{
		bool result = false;
		return result;
	}

	public bool get_ShowForm()
	{
		// False: the session form is not shown after creation.
		bool result = false;
		return result;
	}
	
	public bool get_ShowSource()
	{
		bool result = false;
		return result;
	}

	public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
	{
		IOTAFile result = null;
		return result;
	}
	
	public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		// The USER_SESSION template is used verbatim, with no values from WizardState inserted.
		IOTAFile result = new 
			OTAFile(Units.IWOctaneDSNWizard.GetResourceString("USER_SESSION"));
		return result;
	}

	public IOTAFile NewIntfSource(String ModuleIdent, String FormIdent, String AncestorIdent)
	{
		// Null supplies no interface source, matching IntfFileName being empty.
		IOTAFile result = null;
		return result;
	}

	public void Free()
	{
		// Forwards release to TObjectHelper.Free, as the other creators do.
		TObjectHelper.Free(this);
	}

	#region TAtlHelper support
	[return : TAliasType(typeof(ClassReference))]
	public ClassReference ClassType()
	{
		return TObjectHelper.ClassType(this);
	}
	
	[TMethodAttribute(4u)]
	public static string ClassName(TIWUserSessionCreator.UserSessionCreatorClass Self)
	{
		return TObjectHelper.ClassName(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool ClassNameIs(TIWUserSessionCreator.UserSessionCreatorClass Self, [In] string Name)
	{
		return TObjectHelper.ClassNameIs(Self, Name);
	}
	
	[TMethodAttribute(4u)]
	[return : TAliasType(typeof(ClassReference))]
	public static ClassReference ClassParent(TIWUserSessionCreator.UserSessionCreatorClass Self)
	{
		return TObjectHelper.ClassParent(Self);
	}
	
	[TMethodAttribute(4u)]
	public static Type ClassInfo(TIWUserSessionCreator.UserSessionCreatorClass Self)
	{
		return TObjectHelper.ClassInfo(Self);
	}
	
	[TMethodAttribute(4u)]
	public static bool InheritsFrom(TIWUserSessionCreator.UserSessionCreatorClass Self, ClassReference AClass)
	{
		return TObjectHelper.InheritsFrom(Self, AClass);
	}
	
	[TMethodAttribute(4u)]
	public static MemberInfo MethodAddress(TIWUserSessionCreator.UserSessionCreatorClass Self, [In] string AName)
	{
		return TObjectHelper.MethodAddress(Self, AName);
	}
	
	[TMethodAttribute(4u)]
	public static string MethodName(TIWUserSessionCreator.UserSessionCreatorClass Self, MemberInfo ACode)
	{
		return TObjectHelper.MethodName(Self, ACode);
	}
	
	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
	
	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
	#endregion
}
}
