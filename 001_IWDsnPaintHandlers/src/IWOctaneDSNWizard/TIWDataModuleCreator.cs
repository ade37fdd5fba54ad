/*
 * Describes to the IDE's Open Tools API how to add a new data module unit to the project that the
 * wizard holds. The IDE asks the getters for the creator type, owner, ancestor and file name, then
 * calls NewImplSource for the unit text. That text comes whole from the wizard's DATA_MODULE text,
 * and no form file or interface source is supplied. The owner and the path are read from the
 * wizard's shared state when the IDE asks, so the project must already be stored there. The
 * remaining members forward Delphi object-style calls to TObjectHelper.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;

namespace IWOctaneDSNWizard
{
    public class TIWDataModuleCreator : IOTACreator, IOTAModuleCreator
    {
        public String get_CreatorType()
        {
            return OTACreatorTypes.sForm;
        }

        public Boolean get_Existing()
        {
            // False marks the module as newly created rather than opened from an existing file.
            return false;
        }

        public String get_FileSystem()
        {
            return "";
        }

        public IOTAModule get_Owner()
        {
            // This is read when the IDE asks, not when the creator is built, so it returns
            // whatever project the wizard holds at that moment.
            return Units.IWOctaneDSNWizard.LProject;
        }

        public Boolean get_Unnamed()
        {
            return true;
        }

        public String get_AncestorName()
        {
            // The IDE uses this name as the ancestor class of the new module.
            return "DataModule";
        }

        public String get_ImplFileName()
        {
            // The two parts are joined with no separator added, so a project path such as C:\Proj\
            // yields C:\Proj\DatamoduleUnit.pas.
            return Units.IWOctaneDSNWizard.GetProjectPath() + "DatamoduleUnit.pas";
        }

        public String get_IntfFileName()
        {
            // A Delphi unit keeps its interface and implementation in one .pas file, so no
            // separate interface file name is given.
            return "";
        }

        public String get_FormName()
        {
            return "DataModule1";
        }

        public Boolean get_MainForm()
        {
            return false;
        }

        public Boolean get_ShowForm()
        {
            // Together with ShowSource, this keeps both the designer and the code editor closed
            // for the data module after it is created.
            return false;
        }

        public Boolean get_ShowSource()
        {
            return false;
        }

        public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
        {
            return null;
        }

        public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            // The stored DATA_MODULE text is used as is, and the identifiers the IDE passes in are
            // ignored.
            return new OTAFile(Units.IWOctaneDSNWizard.GetText("DATA_MODULE"));
        }

        public IOTAFile NewIntfSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            return null;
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

        public static String ClassName(TIWDataModuleCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean ClassNameIs(TIWDataModuleCreator Self, String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Borland.Delphi.TObjectHelper.ClassType(Self), Name);
        }

        public static Borland.Delphi.TClassReference ClassParent(TIWDataModuleCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static System.Type ClassInfo(TIWDataModuleCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean InheritsFrom(TIWDataModuleCreator Self, Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Borland.Delphi.TObjectHelper.ClassType(Self), AClass);
        }

        public static MemberInfo MethodAddress(TIWDataModuleCreator Self, String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.TObjectHelper.ClassType(Self), AName);
        }

        public static String MethodName(TIWDataModuleCreator Self, MemberInfo ACode)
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
