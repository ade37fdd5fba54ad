/*
 * Describes to the IDE's Open Tools API how to add a user session unit to the wizard's current
 * project. The IDE reads the getters for the creator type, owner, ancestor and file name, then
 * calls NewImplSource. That method returns the wizard's USER_SESSION text unchanged. Owner and
 * path come from the wizard's shared state at each call, so that state must hold the target
 * project first. The remaining members forward Delphi object-style calls to TObjectHelper.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;

namespace IWOctaneDSNWizard
{
    public class TIWUserSessionCreator : IOTACreator, IOTAModuleCreator
    {
        public String get_CreatorType()
        {
            return OTACreatorTypes.sForm;
        }

        public Boolean get_Existing()
        {
            // False tells the IDE that the module is new rather than loaded from disk.
            return false;
        }

        public String get_FileSystem()
        {
            return "";
        }

        public IOTAModule get_Owner()
        {
            // The owner is looked up on every call instead of being stored, so it always matches
            // the wizard's current project.
            return Units.IWOctaneDSNWizard.LProject;
        }

        public Boolean get_Unnamed()
        {
            return true;
        }

        public String get_AncestorName()
        {
            // The new session class is declared as descending from IWUserSessionBase.
            return "IWUserSessionBase";
        }

        public String get_ImplFileName()
        {
            // The project path and the fixed name UserSessionUnit.pas are joined directly, with no
            // separator added.
            return Units.IWOctaneDSNWizard.GetProjectPath() + "UserSessionUnit.pas";
        }

        public String get_IntfFileName()
        {
            // An empty interface name fits Delphi's single-file units, where interface and
            // implementation share one .pas file.
            return "";
        }

        public String get_FormName()
        {
            // This is the fixed component name given to the session module.
            return "IWUserSession";
        }

        public Boolean get_MainForm()
        {
            return false;
        }

        public Boolean get_ShowForm()
        {
            return false;
        }

        public Boolean get_ShowSource()
        {
            // Neither the designer nor the source is shown after creation, so the unit is added
            // without taking focus.
            return false;
        }

        public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
        {
            return null;
        }

        public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            // The identifiers the IDE passes in are ignored, and the stored text is used exactly
            // as it is.
            return new OTAFile(Units.IWOctaneDSNWizard.GetText("USER_SESSION"));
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

        public static String ClassName(TIWUserSessionCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean ClassNameIs(TIWUserSessionCreator Self, String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Borland.Delphi.TObjectHelper.ClassType(Self), Name);
        }

        public static Borland.Delphi.TClassReference ClassParent(TIWUserSessionCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static System.Type ClassInfo(TIWUserSessionCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean InheritsFrom(TIWUserSessionCreator Self, Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Borland.Delphi.TObjectHelper.ClassType(Self), AClass);
        }

        public static MemberInfo MethodAddress(TIWUserSessionCreator Self, String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.TObjectHelper.ClassType(Self), AName);
        }

        public static String MethodName(TIWUserSessionCreator Self, MemberInfo ACode)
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
