/*
 * Describes to the IDE's Open Tools API how to add a web.config text file to the wizard's current
 * project. The creator reports the text type, and it gives no ancestor, form name or form file.
 * NewImplSource takes the wizard's WEB_CONFIG text and substitutes the configured project file
 * name for the word Project1. The owner, the path and that name come from the wizard's shared
 * state whenever the IDE calls in. The remaining members forward Delphi object-style calls to
 * TObjectHelper.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;

namespace IWOctaneDSNWizard
{
    public class TIWWebConfigCreator : IOTACreator, IOTAModuleCreator
    {
        public String get_CreatorType()
        {
            // The text creator type makes the IDE treat the result as a plain file, not a
            // designable module, which is why the form-related getters return empty values.
            return OTACreatorTypes.sText;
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
            // Like the other module creators, this reads the owning project from the wizard on
            // each call.
            return Units.IWOctaneDSNWizard.LProject;
        }

        public Boolean get_Unnamed()
        {
            return true;
        }

        public String get_AncestorName()
        {
            // A text file has no class, so there is no ancestor to name.
            return "";
        }

        public String get_ImplFileName()
        {
            // The result is the project path followed directly by web.config, with no separator
            // inserted.
            return Units.IWOctaneDSNWizard.GetProjectPath() + "web.config";
        }

        public String get_IntfFileName()
        {
            return "";
        }

        public String get_FormName()
        {
            // There is no form, so the name is empty.
            return "";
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
            // The new file is not opened in the editor after creation.
            return false;
        }

        public IOTAFile NewFormFile(String FormIdent, String AncestorIdent)
        {
            return null;
        }

        public IOTAFile NewImplSource(String ModuleIdent, String FormIdent, String AncestorIdent)
        {
            // String.Replace substitutes every case-sensitive match, including inside longer
            // words. With a ProjectFile of MyApp, Project1 becomes MyApp, and Project1.dll would
            // become MyApp.dll.
            return new OTAFile(Units.IWOctaneDSNWizard.GetText("WEB_CONFIG").Replace("Project1", Units.IWOctaneDSNWizard.ProjectOptions.ProjectFile));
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

        public static String ClassName(TIWWebConfigCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean ClassNameIs(TIWWebConfigCreator Self, String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Borland.Delphi.TObjectHelper.ClassType(Self), Name);
        }

        public static Borland.Delphi.TClassReference ClassParent(TIWWebConfigCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static System.Type ClassInfo(TIWWebConfigCreator Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.TObjectHelper.ClassType(Self));
        }

        public static Boolean InheritsFrom(TIWWebConfigCreator Self, Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Borland.Delphi.TObjectHelper.ClassType(Self), AClass);
        }

        public static MemberInfo MethodAddress(TIWWebConfigCreator Self, String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.TObjectHelper.ClassType(Self), AName);
        }

        public static String MethodName(TIWWebConfigCreator Self, MemberInfo ACode)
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
