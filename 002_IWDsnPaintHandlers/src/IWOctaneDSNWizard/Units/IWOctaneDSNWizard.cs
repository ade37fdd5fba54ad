/*
 * Provides static helpers for an IDE wizard that creates and renames web application projects,
 * using the Open Tools API module services, the registry and an embedded resource set. The static
 * constructor forces a fixed list of unit classes to initialize before anything else runs. The
 * helpers locate the project group and the active project, build default folders and unique names,
 * and read strings and icons through one cached ResourceManager. RenameProjectFiles shares state
 * with the rest through CurrentProject and LLastProjectName: it replaces the old project name with
 * the new one in the matching project sources, then records the new name for the next rename.
 */
using System;
using System.Drawing;
using System.IO;
using Borland.Delphi.Units;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design.Units;
using IWAppForm.Units;
using IWAppForm32.Units;
using IWAppFormWAP.Units;
using IWUserSessionBase.Units;
using IWDsnAppWizForm.Units;
using IWDsnFormWizard.Units;
using IWDsnFrameWizard.Units;
using IWResourceStrings.Units;
using IWServerControllerBase.Units;
using IWKlooch.Units;
using SWSystem.Units;



namespace IWOctaneDSNWizard.Units
{




  public sealed class IWOctaneDSNWizard
  {

    /// <summary>
    /// Predefined Win32 root handle for the current user's hive, assigned to TRegistry.RootKey so
    /// every later OpenKey is relative to it.
    /// </summary>
    private const uint HKEY_CURRENT_USER = 0x80000001u;

    public static object LGallery;
    /// <summary>
    /// Project name last written into the project sources; RenameProjectFiles searches for this
    /// text and overwrites it with the new name after each successful replacement.
    /// </summary>
    public static string LLastProjectName;
    public static IOTAGalleryCategory IntraWebGalleryCategory = null;
    internal static readonly string ResourceBaseName = "IWWizard8";
    internal static System.Resources.ResourceManager ResourceManagerCache;
    internal static DateTime LoadedAt;
    /// <summary>
    /// Project whose file name supplies the new name in RenameProjectFiles; it must be set before
    /// that handler runs, because it is cast to IOTAModule without a null check.
    /// </summary>
    internal static IOTAProject CurrentProject;
    internal static e WizardState;

    /// <summary>
    /// Runs each listed class constructor in the order written so those units are initialized
    /// before Initialize is called.
    /// </summary>
    static IWOctaneDSNWizard()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinGdiNative).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignIntf).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignEditors).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm32.Units.IWAppForm32).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppFormWAP.Units.IWAppFormWAP).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUserSessionBase.Units.IWUserSessionBase).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnAppWizForm.Units.IWDsnAppWizForm).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnFormWizard.Units.IWDsnFormWizard).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnFrameWizard.Units.IWDsnFrameWizard).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      Initialize();
    }

    /// <summary>
    /// Returns the default projects folder with a trailing delimiter, or null when neither registry
    /// key can be opened. The IDE's configured DefaultProjectsDirectory wins; if it is empty or
    /// absent, the user's Personal shell folder plus a fixed subfolder is used.
    /// </summary>
    public static String GetIDEProjectPath()
    {
      String result = "";
      
      TRegistry fsFInifile = new TRegistry();
      try
      {
        String fsFFolder = null;
        
        fsFInifile.RootKey = HKEY_CURRENT_USER;
        String fsFIDEVersion = "4.0";
        if (fsFInifile.OpenKey("\\Software\\Borland\\BDS\\" + fsFIDEVersion + "\\" + "Globals", false))
        {
          fsFFolder = fsFInifile.ReadString("DefaultProjectsDirectory");
          fsFInifile.CloseKey();
        }
        // Covers both a key that failed to open (still null) and an empty stored value.
        if (string.IsNullOrEmpty(fsFFolder))
        {
          if (fsFInifile.OpenKey("\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", false))
          {
            fsFFolder = fsFInifile.ReadString("Personal");
            fsFFolder = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(fsFFolder) + "CodeGear Studio Projects" + "\\";
            fsFInifile.CloseKey();
          }
        }
        else
        {
          fsFFolder = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(fsFFolder);
        }
        result = fsFFolder;
      }
      finally
      {
        // Freed in finally so the registry object is released even when OpenKey or ReadString
        // throws.
        fsFInifile.Free();
      }
      return result;
    }

    /// <summary>
    /// Event handler that renames the project's main source after the project file changes name. It
    /// edits through an open editor view when one exists; otherwise it rewrites the file on disk
    /// and asks the IDE to reload it.
    /// </summary>
    internal static void RenameProjectFiles(Object aSender, EventArgs aArgs)
    {
      int vNumModules;
      String vModuleName = SysUtils.ExtractFileName(((IOTAModule)CurrentProject).FileName) ?? "";
      String vModuleExt = SysUtils.ExtractFileExt(vModuleName) ?? "";
      // Strips the extension, e.g. "Demo.dpr" with ext ".dpr" gives Length 8 - 4 = 4, so the name
      // is "Demo".
      vModuleName = vModuleName.Substring(0, vModuleName.Length - vModuleExt.Length);
      bool vChanged = false;
      IOTAModuleServices vModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
      for (var vNI = 0; vNI <= vModuleServices.ModuleCount - 1; vNI++)
      {
        // Only modules whose file name matches the looked-up name case-insensitively and that
        // belong to CurrentProject are processed.
        if (SysUtils.AnsiSameText(SysUtils.ExtractFileName(vModuleServices.GetModule(vNI).FileName), string.Intern(IWDsnPaint.StringLookup.e23215fe1cb1024a("儿堪弤旭洟琨笤舙褙途", 1094209736))) && CurrentProject.FileInProject(vModuleServices.GetModule(vNI).FileName))
        {
          IOTAModule vModule = vModuleServices.GetModule(vNI);
          for (var vNE = 0; vNE <= vModule.ModuleFileCount - 1; vNE++)
          {
            IOTAEditor vEditor = vModule.ModuleFileEditors(vNE);
            IOTASourceEditor vSourceEditor;
            // Only source editors with at least one open view are edited in place, since the edit
            // position comes from view 0's buffer.
            if ((vEditor is IOTASourceEditor) && (vEditor as IOTASourceEditor).EditViewCount > 0)
            {
              vSourceEditor = vEditor as IOTASourceEditor;
              IOTAEditPosition vEditPosition = vSourceEditor.GetEditView(0).Buffer.EditPosition;
              int vReplaced = vEditPosition.Replace(LLastProjectName, vModuleName, false, false, true, OTASearchDirection.Forward, out vNumModules);
              bool vFound = vNumModules == 0;
              if (vFound)
              {
                // ReplaceAgain repeats the previous Replace until it returns zero.
                while (vReplaced != 0)
                {
                  vReplaced = vEditPosition.ReplaceAgain();
                }
                // Updating the stored name here keeps the next rename searching for the name now
                // present in the text.
                LLastProjectName = vModuleName;
                vModule.MarkModified();
                vChanged = true;
                vSourceEditor.GetEditView(0).Paint();
              }
            }
          }
          
          // Fallback when no editor buffer was changed: all occurrences are replaced in the file
          // text, saved, and the IDE reloads the file so open modules see the new content.
          if (!vChanged)
          {
            TStringList vData = new TStringList();
            try
            {
              vData.LoadFromFile(vModule.FileName);
              vData.Text = SysUtils.StringReplace(vData.Text, LLastProjectName, vModuleName, TReplaceFlags.rfReplaceAll);
              vData.SaveToFile(vModule.FileName);
              (BorlandIDE.GetService(typeof(IOTAActionService)) as IOTAActionService).ReloadFile(vModule.FileName);
            }
            finally
            {
              vData.Free();
            }
            LLastProjectName = vModuleName;
          }
        }
      }
    }

    /// <summary>
    /// Appends the platform directory separator unless the string already ends with it, e.g.
    /// "C:\Work" becomes "C:\Work\"; null and empty input are returned unchanged.
    /// </summary>
    internal static String AppendTrailingSeparator(String aValue)
    {
      String vResult;
      
      if (!string.IsNullOrEmpty(aValue) && (aValue[aValue.Length - 1] != Path.DirectorySeparatorChar))
      {
        vResult = aValue + Path.DirectorySeparatorChar.ToString();
      }
      else
      {
        vResult = aValue;
      }
      return vResult;
    }

    /// <summary>
    /// Returns the directory of the first project group module found, with a trailing separator, or
    /// an empty string when there is no group or the module service is unavailable.
    /// </summary>
    internal static String GetProjectGroupDirectory()
    {
      String result = "";
      
      String vResult = "";
      IOTAModuleServices vModuleServices;
      vModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
      if (vModuleServices != null)
      {
        for (var vI = 0; vI <= vModuleServices.ModuleCount - 1; vI++)
        {
          if (vModuleServices.GetModule(vI) is IOTAProjectGroup)
          {
            vResult = AppendTrailingSeparator(Path.GetDirectoryName(vModuleServices.GetModule(vI).FileName));
            break;
          }
          
        }
        
      }
      result = vResult;
      return result;
    }

    /// <summary>
    /// Finds the smallest suffix starting at 1 that clashes with no module file name, module name
    /// or class name in the project, and with no existing file in the default projects folder. The
    /// suffix is then appended to all three ref arguments.
    /// </summary>
    internal static void MakeUniqueProjectName(IOTAProject aIOTAProject, ref String aProjectFilename, ref String aProjectName, ref String aProjectClassName)
    {
      int vIdx = 1;
      bool vFound;
      
      do
      {
        vFound = false;
        for (var vL = 0; vL <= aIOTAProject.ModuleCount - 1; vL++)
        {
          IOTAModuleInfo vItem = aIOTAProject.GetModuleInfo(vL);
          // Once vFound is true the remaining modules are still iterated but the result cannot
          // change.
          if ((vFound) || (string.CompareOrdinal(vItem.FileName, aProjectFilename + SysUtils.IntToStr(vIdx)) == 0) || (string.CompareOrdinal(vItem.Name, aProjectName + SysUtils.IntToStr(vIdx)) == 0) || (string.CompareOrdinal(vItem.ClassName, aProjectClassName + SysUtils.IntToStr(vIdx)) == 0) || SysUtils.FileExists(GetIDEProjectPath() + aProjectFilename + SysUtils.IntToStr(vIdx)))
          {
            vFound = true;
          }
        }
        
        vIdx = vIdx + 1;
      } while (vFound);
      // The loop increments once more after the free suffix is found, so it is stepped back here.
      // Example: suffix 1 clashes, so vIdx becomes 2; suffix 2 is free, so vIdx becomes 3 and the
      // loop exits; 3 - 1 = 2 is used.
      vIdx = vIdx - 1;
      aProjectFilename = aProjectFilename + SysUtils.IntToStr(vIdx);
      aProjectName = aProjectName + SysUtils.IntToStr(vIdx);
      aProjectClassName = aProjectClassName + SysUtils.IntToStr(vIdx);
    }

    /// <summary>
    /// Returns null for a null project; otherwise asks the project's service provider for its .NET
    /// project interface.
    /// </summary>
    internal static IOTADotNetProject GetDotNetProject(IOTAProject aIOTAProject)
    {
      IOTADotNetProject result = null;
      
      if (aIOTAProject == null)
      {
        result = null;
      }
      else
      {
        result = (IOTADotNetProject)((IOTAServiceProvider)aIOTAProject).GetService(typeof(IOTADotNetProject));
      }
      return result;
    }

    /// <summary>
    /// A project group found at any point wins immediately and its active project is returned.
    /// Without a group, a single open project is returned, and null is returned when there are none
    /// or more than one.
    /// </summary>
    internal static IOTAProject GetActiveProject()
    {
      IOTAProject result = null;
      
      bool fsBManyResults = false;
      IOTAModuleServices vModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
      for (var vI = 0; vI <= vModuleServices.ModuleCount - 1; vI++)
      {
        IOTAModule vModule = vModuleServices.GetModule(vI);
        if (SysUtils.Supports(vModule, typeof(IOTAProjectGroup).TypeHandle))
        {
          return (vModule as IOTAProjectGroup).ActiveProject;
        }
        else if (SysUtils.Supports(vModule, typeof(IOTAProject).TypeHandle))
        {
          if (result == null)
          {
            result = vModule as IOTAProject;
          }
          else
          {
            fsBManyResults = true;
          }
        }
        
      }
      
      // More than one standalone project makes the choice ambiguous, so null is returned instead
      // of the first one.
      if (fsBManyResults)
      {
        result = null;
      }
      return result;
    }

    /// <summary>
    /// Creates the ResourceManager for the executing assembly on the first call and reuses it
    /// afterwards.
    /// </summary>
    internal static System.Resources.ResourceManager GetResourceManager()
    {
      if (ResourceManagerCache == null)
      {
        ResourceManagerCache = new System.Resources.ResourceManager(ResourceBaseName, System.Reflection.Assembly.GetExecutingAssembly());
      }
      System.Resources.ResourceManager result = ResourceManagerCache;
      return result;
    }

    internal static String GetResourceString(String aKey)
    {
      String result = GetResourceManager().GetString(aKey);
      return result;
    }

    internal static IntPtr GetResourceIconHandle(String aKey)
    {
      // If the key is missing or the resource is not an Icon, the as-cast yields null and reading
      // Handle throws.
      IntPtr vHandle = (GetResourceManager().GetObject(aKey) as Icon).Handle;
      IntPtr result = vHandle;
      return result;
    }

    /// <summary>
    /// Returns the first module that supports the project group interface, or null when there is
    /// none.
    /// </summary>
    internal static IOTAProjectGroup GetProjectGroup()
    {
      IOTAProjectGroup result = null;
      
      IOTAModuleServices vModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
      for (var vI = 0; vI <= vModuleServices.ModuleCount - 1; vI++)
      {
        if (SysUtils.Supports(vModuleServices.GetModule(vI), typeof(IOTAProjectGroup).TypeHandle))
        {
          result = vModuleServices.GetModule(vI) as IOTAProjectGroup;
          break;
        }
      }
      
      return result;
    }

    /// <summary>
    /// Compares each project's file name without path or extension, uppercased, against the
    /// uppercased candidate, so "project1.bdsproj" matches "Project1".
    /// </summary>
    internal static bool ProjectExists(IOTAProjectGroup aIOTAProjectGroup, String aProjectName)
    {
      bool result = false;
      
      for (var vI = 0; vI <= aIOTAProjectGroup.ProjectCount - 1; vI++)
      {
        if (string.CompareOrdinal(SysUtils.UpperCase(SysUtils.ChangeFileExt(SysUtils.ExtractFileName(((IOTAModule)aIOTAProjectGroup[vI]).FileName), "")), SysUtils.UpperCase(aProjectName)) == 0)
        {
          result = true;
          break;
        }
      }
      return result;
    }

    /// <summary>
    /// Tries Project1, Project2 and so on until a name is not in the group, e.g. Project1 and
    /// Project2 present gives Project3; a null group yields Project1.
    /// </summary>
    internal static String GenerateProjectName(IOTAProjectGroup aIOTAProjectGroup)
    {
      String result = "";
      
      int i = 1;
      while (aIOTAProjectGroup != null && ProjectExists(aIOTAProjectGroup, Borland.Vcl.Units.SysUtils.Format("Project%d", new object[]{i})))
      {
        i++;
      }
      result = Borland.Vcl.Units.SysUtils.Format("Project%d", new object[]{i});
      return result;
    }

    public static void Initialize()
    {
    }

    /// <summary>
    /// One private static slot for each wizard, creator, and file type.
    /// </summary>
    private static class WizardTypeCatalog
    {

      private static TIWAppType LAppType;
      private static TIWFormType LFormType;
      private static TIWApplicationWizard LIWApplicationWizard;
      private static TIWProjectGroupCreator LIWProjectGroupCreator;
      private static TIWUnitWizard LIWUnitWizard;
      private static TIWFrameWizard LIWFrameWizard;
      private static TIWProjectCreator LIWProjectCreator;
      private static TIWProjectFile LIWProjectFile;
      private static TIWWebConfigCreator LIWWebConfigCreator;
      private static TIWDeployCreator LIWDeployCreator;
      private static TIWServerControllerCreator LIWServerControllerCreator;
      private static TIWUnitCreator LIWUnitCreator;
      private static TIWUserSessionCreator LIWUserSessionCreator;
      private static TIWDataModuleCreator LIWDataModuleCreator;
      private static TIWFrameCreator LIWFrameCreator;
      private static TIWFrameFile LIWFrameFile;
      private static TIWFrameForm LIWFrameForm;
    }
  }
}
