/*
 * Describes to the IDE's Open Tools API how to create an application or page form unit whose kind
 * and main-form status are fixed when the object is built. The form type chooses the ancestor
 * class and the unit it is taken from. The main-form flag decides whether an initialization
 * section registering the form as main form is added. NewImplSource fills the wizard's NEW_UNIT
 * text through Format with the unit name, the source unit, the class, the ancestor and that
 * initialization code. Unlike the other creators, this one keeps its own owner project, and it
 * opens both the designer and the code editor.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;

namespace IWOctaneDSNWizard
{
    public class TIWUnitCreator : IOTACreator, IOTAModuleCreator
    {
        /// <summary>
        /// This is the project passed to the constructor and returned as the owner. It is not read
        /// from the wizard's shared state.
        /// </summary>
        internal IOTAProject FOwner;
        /// <summary>
        /// When true, application form types get an initialization section that calls
        /// SetAsMainForm.
        /// </summary>
        internal Boolean FIsMainForm;
        /// <summary>
        /// This selects the ancestor class and the unit named in the generated source.
        /// </summary>
        internal TIWFormType FFormType;

        public String get_CreatorType()
        {
            return OTACreatorTypes.sForm;
        }

        public Boolean get_Existing()
        {
            return false;
        }

        public String get_FileSystem()
        {
            return "";
        }

        public IOTAModule get_Owner()
        {
            return FOwner;
        }

        public Boolean get_Unnamed()
        {
            return true;
        }

        /// <summary>
        /// This maps each of the five form types to its ancestor class, for example ftApp32 to
        /// IWAppForm32. A value outside these cases leaves the result null.
        /// </summary>
        public String get_AncestorName()
        {
            String result = null;
            switch (FFormType)
            {
                case TIWFormType.ftApp:
                    result = "IWAppForm";
                    break;
                case TIWFormType.ftApp32:
                    result = "IWAppForm32";
                    break;
                case TIWFormType.ftAppWap:
                    result = "IWAppFormWAP";
                    break;
                case TIWFormType.ftPage:
                    result = "IWPageForm";
                    break;
                case TIWFormType.ftPage32:
                    result = "IWPageForm32";
                    break;
            }

            return result;
        }

        public String get_ImplFileName()
        {
            // The file name comes from the options' FormFile plus .pas. For example, with a
            // FormFile of IWUnit1, the result is the project path followed directly by
            // IWUnit1.pas.
            return Units.IWOctaneDSNWizard.GetProjectPath() + Units.IWOctaneDSNWizard.ProjectOptions.FormFile + ".pas";
        }

        public String get_IntfFileName()
        {
            return "";
        }

        public String get_FormName()
        {
            // The component name is taken from the project options, not from the FormIdent the IDE
            // passes to the source methods.
            return Units.IWOctaneDSNWizard.ProjectOptions.FormClass;
        }

        public Boolean get_MainForm()
        {
            return FIsMainForm;
        }

        public Boolean get_ShowForm()
        {
            // Along with ShowSource, this opens the new form in both the designer and the code
            // editor.
            return true;
        }

        public Boolean get_ShowSource()
        {
            return true;
        }

        public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
        {
            return null;
        }

        public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            String MainFormCode = null;
            // Three outcomes are possible here. For an application main form, the code is built.
            // For a page main form, it stays null. For a non-main form, it is empty.
            if (FIsMainForm)
            {
                switch (FFormType)
                {
                    case TIWFormType.ftPage:
                    case TIWFormType.ftPage32:
                        break;
                    default:
                        // With a FormClass of IWForm1, this yields initialization, a line break,
                        // then "  TIWForm1.SetAsMainForm(typeof(TIWForm1));" and a final CRLF. The
                        // T prefix is added to the configured class name.
                        MainFormCode = "initialization\r\n" +
                                       "  T" + Units.IWOctaneDSNWizard.ProjectOptions.FormClass + ".SetAsMainForm(typeof(T" + Units.IWOctaneDSNWizard.ProjectOptions.FormClass + "));" + "\r\n";
                        break;
                }
            }
            else
            {
                MainFormCode = "";
            }
            String Where;
            switch (FFormType)
            {
                case TIWFormType.ftPage:
                case TIWFormType.ftPage32:
                    // Page forms name IWNetPageForms as the unit supplying their ancestor,
                    // whatever the specific page type is.
                    Where = "IWNetPageForms";
                    break;
                default:
                    // For application types, the ancestor class name also serves as the unit name,
                    // for example IWAppFormWAP.
                    Where = get_AncestorName();
                    break;
            }

            // The five values fill the NEW_UNIT text's format specifiers in order: unit name,
            // source unit, class name, ancestor, then the initialization code. The identifiers the
            // IDE passes in are not used.
            IOTAFile result = new OTAFile(Borland.Vcl.Units.SysUtils.Format(Units.IWOctaneDSNWizard.GetText("NEW_UNIT"), new object[] { Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, Where,
                                                                                        Units.IWOctaneDSNWizard.ProjectOptions.FormClass, get_AncestorName(), MainFormCode }));
            return result;
        }

        public IOTAFile NewIntfSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            return null;
        }



        /// <summary>
        /// AIsMainForm defaults to false, so callers that omit it get a form without the
        /// SetAsMainForm initialization.
        /// </summary>
        public TIWUnitCreator(IOTAProject AProject, TIWFormType AFormType, Boolean AIsMainForm = false)
        {
            FOwner = AProject;
            FFormType = AFormType;
            FIsMainForm = AIsMainForm;
        }

        public void Free()
        {
            // This member and those below forward to TObjectHelper. The static ones take the
            // instance as Self and pass its class reference on.
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public Borland.Delphi.TClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static String ClassName(TIWUnitCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean ClassNameIs(TIWUnitCreator Self, String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Borland.Delphi.TObjectHelper.ClassType(Self), Name);
        }

        public static Borland.Delphi.TClassReference ClassParent(TIWUnitCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static System.Type ClassInfo(TIWUnitCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean InheritsFrom(TIWUnitCreator Self, Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Borland.Delphi.TObjectHelper.ClassType(Self), AClass);
        }

        public static MemberInfo MethodAddress(TIWUnitCreator Self, String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.TObjectHelper.ClassType(Self), AName);
        }

        public static String MethodName(TIWUnitCreator Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Borland.Delphi.TObjectHelper.ClassType(Self), ACode);
        }

        public object FieldAddress(String AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
