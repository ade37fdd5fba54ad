/*
 * Prepares this unit for use in two steps. First it forces each listed dependency's class
 * constructor to run, in order. Then it registers twenty navigator button images with TIWServer.
 * The static constructor drives both steps on first access, and Initialize does the registering.
 * IWServer is in the dependency list, so TIWServer's own static state is ready before
 * AddInternalFile is called. Other unit classes that list IWDBStdCtrls, such as IWCSStdCtrls and
 * IWDBExtCtrls, trigger these registrations as a side effect the first time they are used. The
 * nested UnitTypes class holds fields typed as the fifteen types named in it.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWNETFileParser.Units;
using IWControl.Units;
using IWCompCheckbox.Units;
using IWCompEdit.Units;
using IWCompLabel.Units;
using IWCompListbox.Units;
using IWCompMemo.Units;
using IWCompText.Units;
using IWHTMLTag.Units;
using IWFileReference.Units;
using IWGlobal.Units;
using IWXMLTag.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWBaseControl.Units;
using IWVCLBaseControl.Units;
using IWFont.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWResourceStrings.Units;
using IWDBCommon.Units;
using IWServer.Units;
using IWTypes.Units;
using SWSystem.Units;
using Borland.Vcl.Units;
using IWBaseHTMLControl.Units;
using IWServerControllerBase.Units;
using IWBaseRenderContext.Units;
using IWApplication.Units;
using IWMarkupLanguageTag.Units;


namespace IWDBStdCtrls.Units
{
	/// <summary>
	/// Sealed, with no instance members. Its behavior lies entirely in the static constructor and
	/// Initialize.
	/// </summary>
	public  sealed class IWDBStdCtrls
	{
		/// <summary>
		/// Runs once per application domain, before any member of the class is used. If a
		/// dependency's constructor throws, a TypeInitializationException escapes and no image is
		/// registered. Every later use of the class then fails with that same exception.
		/// </summary>
		static IWDBStdCtrls()
		{
			// This type's own constructor is already running on this thread, so
			// RunClassConstructor returns immediately instead of recursing.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox.Units.IWCompCheckbox).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
			// IWServer must stay in this list, ahead of the Initialize call, so that TIWServer has
			// been initialized when the registrations below run.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			// Runs after the whole dependency list. This is the step that registers the images.
			Initialize();
		}
		
		/// <summary>
		/// Registers one entry per navigator button, first in its normal form and then in its
		/// disabled form. Each call passes a key and a path under /gfx. A direct call from outside
		/// repeats all twenty calls, and how duplicate keys are handled is up to AddInternalFile.
		/// </summary>
		public static void Initialize()
		{
			// Keys are passed exactly as written, with mixed capitals. For example, this key uses
			// "Cancel" while the next one uses "delete". Code that looks these keys up should use
			// the same spelling unless the lookup ignores case.
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_Cancel", "/gfx/DBNav_Cancel.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_delete", "/gfx/DBNav_Delete.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_edit", "/gfx/DBNav_Edit.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_first", "/gfx/DBNav_First.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_insert", "/gfx/DBNav_Insert.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_last", "/gfx/DBNav_Last.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_next", "/gfx/DBNav_Next.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_post", "/gfx/DBNav_Post.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_prior", "/gfx/DBNav_Prior.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_refresh", "/gfx/DBNav_Refresh.gif");
			// The disabled set repeats the ten buttons in the same order. Each key and file name
			// adds "Disabled", as with "IW_GFX_DBNav_CancelDisabled" and
			// "/gfx/DBNav_CancelDisabled.gif". Adding a button means adding both a normal and a
			// disabled entry.
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_CancelDisabled", "/gfx/DBNav_CancelDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_deleteDisabled", "/gfx/DBNav_DeleteDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_editDisabled", "/gfx/DBNav_EditDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_firstDisabled", "/gfx/DBNav_FirstDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_insertDisabled", "/gfx/DBNav_InsertDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_lastDisabled", "/gfx/DBNav_LastDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_nextDisabled", "/gfx/DBNav_NextDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_postDisabled", "/gfx/DBNav_PostDisabled.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_priorDisabled", "/gfx/DBNav_PriorDisabled.gif");
			// Last of the twenty registrations, ten normal and ten disabled.
			IWServer.TIWServer.AddInternalFile("IW_GFX_DBNav_refreshDisabled", "/gfx/DBNav_RefreshDisabled.gif");
		}
		/// <summary>
		/// Declares a private field of each of the fifteen types named, with each field named after
		/// its type. They are not assigned here, so they keep default values.
		/// </summary>
		class UnitTypes
		{
			TNavigateBtn TNavigateBtn;
			TButtonSet TButtonSet;
			TIWOrientation TIWOrientation;
			TIWDataLink TIWDataLink;
			TIWDBCheckBox TIWDBCheckBox;
			TIWDBComboBox TIWDBComboBox;
			TIWDBEdit TIWDBEdit;
			TIWDBFile TIWDBFile;
			TIWDBLabel TIWDBLabel;
			TIWDBListbox TIWDBListbox;
			TIWDBLookupComboBox TIWDBLookupComboBox;
			TIWDBLookupListBox TIWDBLookupListBox;
			TIWDBMemo TIWDBMemo;
			TIWDBNavigator TIWDBNavigator;
			TIWDBText TIWDBText;
		}
	}
}
