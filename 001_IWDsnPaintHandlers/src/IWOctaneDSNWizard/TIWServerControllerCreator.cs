/*
 * Describes to the IDE's Open Tools API how to add a server controller unit to the wizard's
 * current project. The IDE queries the getters for type, owner, ancestor and file name, then calls
 * NewImplSource. That method picks one of two stored source texts, depending on whether the
 * project options ask for a user session. Owner, path and options all come from the wizard's
 * shared state at the time of each call, so they must be set before the IDE uses this creator. The
 * remaining members forward Delphi object-style calls to TObjectHelper.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;

namespace IWOctaneDSNWizard
{
    public class TIWServerControllerCreator : IOTACreator, IOTAModuleCreator
    {
        public String get_CreatorType()
        {
            // The creator reports the form type, so the IDE treats the result as a designable
            // module rather than as plain text.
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
            // The owning project is not stored on this object; it is read from the wizard each
            // time the IDE asks.
            return Units.IWOctaneDSNWizard.LProject;
        }

        public Boolean get_Unnamed()
        {
            return true;
        }

        public String get_AncestorName()
        {
            // The new controller is declared as descending from IWServerControllerBase.
            return "IWServerControllerBase";
        }

        public String get_ImplFileName()
        {
            // No separator is inserted between the two parts, so the result is the project path
            // followed directly by ServerController.pas.
            return Units.IWOctaneDSNWizard.GetProjectPath() + "ServerController.pas";
        }

        public String get_IntfFileName()
        {
            return "";
        }

        public String get_FormName()
        {
            // This is the fixed component name that the IDE gives the new module.
            return "IWServerController";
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
            // As with ShowForm, nothing is opened in the editor after creation.
            return false;
        }

        public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
        {
            return null;
        }

        public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            IOTAFile result;
            // CreateSession is read only when this method runs, so a change to the options before
            // the IDE calls it is reflected in the result.
            if (Units.IWOctaneDSNWizard.ProjectOptions.CreateSession)
            {
                // With a session requested, the controller text comes from the
                // SERVER_CONTROLLER_USERSESSION entry.
                result = new OTAFile(Units.IWOctaneDSNWizard.GetText("SERVER_CONTROLLER_USERSESSION"));
            }
            else
            {
                // Without a session, the plain SERVER_CONTROLLER text is used instead. The
                // identifiers passed in are ignored in both branches.
                result = new OTAFile(Units.IWOctaneDSNWizard.GetText("SERVER_CONTROLLER"));
            }

            return result;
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

        public static String ClassName(TIWServerControllerCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean ClassNameIs(TIWServerControllerCreator Self, String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Borland.Delphi.TObjectHelper.ClassType(Self), Name);
        }

        public static Borland.Delphi.TClassReference ClassParent(TIWServerControllerCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static System.Type ClassInfo(TIWServerControllerCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean InheritsFrom(TIWServerControllerCreator Self, Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Borland.Delphi.TObjectHelper.ClassType(Self), AClass);
        }

        public static MemberInfo MethodAddress(TIWServerControllerCreator Self, String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.TObjectHelper.ClassType(Self), AName);
        }

        public static String MethodName(TIWServerControllerCreator Self, MemberInfo ACode)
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
