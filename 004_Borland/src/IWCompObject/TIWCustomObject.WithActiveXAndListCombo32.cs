/*
 * Renders a web control that embeds a plug-in or ActiveX object, either as an OBJECT element with
 * PARAM children or as a DIV wrapping an EMBED element, chosen by RenderEMBED. RenderAsync reuses
 * the EMBED markup inside a CDATA innerHTML block of an XML control tag for asynchronous updates.
 * TIWActiveX derives from it, defaults to the OBJECT form, and keeps an owned file reference whose
 * location becomes the EMBED source and whose file name feeds Data. It can also wrap the markup in
 * a comment tag followed by a script call. TIWCustomListCombo32 is a separate base for list and
 * combo controls that holds a lazily created string list and a selected index, and invalidates the
 * control when either changes.
 */
namespace IWCompObject
{
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWXMLTag;
using IWControl;

[Borland.Delphi.TUnitNameAttribute("IWCompObject")]
public partial class TIWCustomObject : IWControl.TIWCustomControl
{
	/// <summary>
	/// Backing fields for the properties below. InitControl sets most of the string fields to
	/// empty, so the render methods concatenate and test empty strings rather than null.
	/// </summary>
	protected internal string FArchive;
	protected internal string FClassID;
	protected internal string FCodeBase;
	protected internal string FCodeType;
	protected internal string FData;
	/// <summary>
	/// URL emitted as the EMBED SRC attribute; TIWActiveX fills it from its file reference's
	/// location.
	/// </summary>
	protected internal string FFileReference;
	protected internal bool FDeclare;
	protected internal string FObjectType;
	/// <summary>
	/// Owned parameter collection: created in InitControl, freed in Dispose, and walked by both
	/// render forms.
	/// </summary>
	protected internal TIWObjectParams FParams;
	protected internal string FPluginsPage;
	/// <summary>
	/// Selects the markup form. True gives DIV plus EMBED, false gives OBJECT with PARAM children.
	/// The base defaults to true and TIWActiveX switches it to false.
	/// </summary>
	protected internal bool FRenderEMBED;
	protected internal string FStandby;
	protected internal override void InitControl()
	{
		base.InitControl();
		// The collection is created with this control as its owner argument.
		FParams = new TIWObjectParams(this);
		FRenderEMBED = true;
		FArchive = "";
		FClassID = "";
		FCodeBase = "";
		FCodeType = "";
		FCodeType = "";
		FData = "";
		FObjectType = "";
		FPluginsPage = "";
	}
	/// <summary>
	/// FreeAndNil frees the parameter collection and clears the reference before the base class
	/// releases the rest of the control.
	/// </summary>
	protected override void Dispose(bool ADispose)
	{
		object _temp_1 = FParams;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_1);
		FParams = _temp_1 as TIWObjectParams;
		base.Dispose(ADispose);
	}
	/// <summary>
	/// Builds the EMBED element. With a parent tag the element is added to the parent's contents;
	/// with null it is a standalone tag that the caller must free, as RenderAsync does.
	/// </summary>
	public virtual IWHTMLTag.TIWHTMLTag RenderInnerHTML(IWHTMLTag.TIWHTMLTag AParentTag)
	{
		int i, stop;
		IWHTMLTag.TIWHTMLTag res;
		if (AParentTag != null)
		{
			res = AParentTag.Contents.AddTag("EMBED", false);
		}
		else
		{
			res = new IWHTMLTag.TIWHTMLTag("EMBED", null, 0);
		}

		try
		{
			// ID and NAME both get an "_EMBED" suffix, so they never clash with the DIV that
			// RenderHTML gives the plain HTMLName.
			res.AddStringParam(string.Intern("ID"), this.HTMLName + "_EMBED");
			res.AddStringParam(string.Intern("NAME"), this.HTMLName + "_EMBED");
			res.AddStringParam(string.Intern("SRC"), this.FFileReference);

			// Width and Height are written only when positive, so a zero or negative size leaves
			// the attribute out entirely.
			if (Width > 0)
			{
				res.AddIntegerParam(string.Intern("WIDTH"), Width);
			}

			if (Height > 0)
			{
				res.AddIntegerParam(string.Intern("HEIGHT"), Height);
			}

			res.AddStringParam(string.Intern("PLUGINSPAGE"), PluginsPage);

			stop = Params.Count - 1;
			for (i=0; i<=stop; i++)
			{
				// Each parameter becomes an attribute on the EMBED tag, with its name and value
				// passed as they stand.
				res.AddStringParam(Params[i].Name, Params[i].Value);
			}

			res.Contents.AddText("", false);
		}
		catch (System.Exception _dc)
		{
			// A thrown object that is not a System.Exception reaches C# wrapped in
			// RuntimeWrappedException. Unwrapping it stores the object actually thrown in
			// ExceptObject before the partly built tag is freed and the error is rethrown.
			object _do = _dc is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_dc).WrappedException : _dc;
			Borland.Delphi.Units.System.ExceptObject = _do;
			object res_ = res;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref res_);
			res = res_ as IWHTMLTag.TIWHTMLTag;
			throw;
		}

		return res;
	}

	/// <summary>
	/// Returns a new tag that the caller owns. The OBJECT form writes the object attributes
	/// directly and the parameters as raw PARAM text. The EMBED form writes a DIV and delegates its
	/// content to RenderInnerHTML.
	/// </summary>
	public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		int i, stop;
		IWHTMLTag.TIWHTMLTagCollection childrenTags;
		IWHTMLTag.TIWHTMLTag res;
		string ps = default(string);
		if (!RenderEMBED)
		{
			res = new IWHTMLTag.TIWHTMLTag("OBJECT", null, 0);
			try
			{
				res.AddStringParam(string.Intern("ID"), this.HTMLName);
				res.AddStringParam(string.Intern("CLASSID"), ClassID);
				res.AddStringParam(string.Intern("CODEBASE"), CodeBase);
				res.AddStringParam(string.Intern("TYPE"), ObjectType);
				res.AddStringParam(string.Intern("ARCHIVE"), Archive);
				res.AddStringParam(string.Intern("CODETYPE"), CodeType);
				res.AddStringParam(string.Intern("DATA"), Data);

				if (Width > 0)
				{
					res.AddIntegerParam(string.Intern("WIDTH"), Width);
				}

				if (Height > 0)
				{
					res.AddIntegerParam(string.Intern("HEIGHT"), Height);
				}

				if (Declare)
				{
					res.Add(string.Intern("DECLARE"));
				}

				// Appending "" makes a null StandBy compare equal to an empty one, so the
				// attribute is skipped in both cases.
				if (StandBy + "" != "")
				{
					res.AddStringParam(string.Intern("STANDBY"), StandBy);
				}

				stop = Params.Count - 1;
				for (i=0; i<=stop; i++)
				{
					childrenTags = res.Contents;
					switch (Params[i].ValueType)
					{
						case TIWObjectParamValueType.vtRef:
							ps = string.Intern("ref");
							break;
						case TIWObjectParamValueType.vtObject:
							ps = string.Intern("object");
							break;
						case TIWObjectParamValueType.vtData:
							ps = string.Intern("data");
							break;
					}
					// Only the value is HTML-encoded; the name is inserted into the markup as it
					// stands. The PARAM text is added to the OBJECT tag's contents as text rather
					// than as child tags.
					childrenTags.AddText(string.Intern("<PARAM NAME=\"") + Params[i].Name + string.Intern("\" VALUE=\"") + Borland.Vcl.Units.HTTPApp.HTMLEncode(Params[i].Value) + string.Intern("\" VALUETYPE=\"") + ps + string.Intern("\">"), false);
				}
			}
			catch (System.Exception _in)
			{
				object _do = _in is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_in).WrappedException : _in;
				Borland.Delphi.Units.System.ExceptObject = _do;
				object _do_ = res;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _do_);
				res = _do_ as IWHTMLTag.TIWHTMLTag;
				throw;
			}
		}
		else
		{
			res = new IWHTMLTag.TIWHTMLTag("DIV", null, 0);
			try
			{
				res.AddStringParam(string.Intern("ID"), this.HTMLName);
				// The EMBED tag is attached to this DIV, so freeing the DIV on failure covers
				// both.
				RenderInnerHTML(res);
			}
			catch (System.Exception _or)
			{
				object _is = _or is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_or).WrappedException : _or;
				Borland.Delphi.Units.System.ExceptObject = _is;
				object _dx = res;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _dx);
				res = _dx as IWHTMLTag.TIWHTMLTag;
				throw;
			}
		}

		return res;
	}

	/// <summary>
	/// Builds the "control" XML tag used for asynchronous updates. On failure the tag is freed and
	/// ExceptObject is cleared without rethrowing, so the caller gets null instead of an exception.
	/// </summary>
	protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		IWXMLTag.TIWXMLTag innerTag;
		IWXMLTag.TIWXMLTag wxmlTag = new IWXMLTag.TIWXMLTag("control", null, 0);
		try
		{
			wxmlTag.AddStringParam(string.Intern("id"), HTMLName);
			// The control type name is upper-cased, and a leading "TIW" loses its first character.
			// For example, "TIWActiveX" becomes "TIWACTIVEX", Pos returns 1, and "IWACTIVEX" is
			// written as ctype.
			string compName = Borland.Vcl.Units.SysUtils.UpperCase(this.GetType().Name);
			if (Borland.Delphi.Units.System.Pos(string.Intern("TIW"), compName) == 1)
			{
				Borland.Delphi.Units.System.Delete(ref compName, 1, 1);
			}
			wxmlTag.AddStringParam(string.Intern("ctype"), compName);
			wxmlTag.AddStringParam(string.Intern("tagname"), HTMLName);
			// Only the EMBED form supplies innerHTML. The standalone EMBED tag is rendered to a
			// string, copied into a CDATA section and freed in the finally block, whatever
			// happens.
			if (RenderEMBED)
			{
				IWHTMLTag.TIWHTMLTag tag = RenderInnerHTML(null);
				try
				{
					innerTag = wxmlTag.Contents.AddTag("innerHTML", false) as IWXMLTag.TIWXMLTag;
					innerTag.CDATA = true;
					innerTag.Contents.AddText(tag.Render(), false);
				}
				finally
				{
					object _tmp_2 = tag;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref _tmp_2);
					tag = _tmp_2 as IWHTMLTag.TIWHTMLTag;
				}
			}
			RenderAsyncCommonProperties(AContext, wxmlTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
		}
		catch (System.Exception _dy)
		{
			object _dx = _dy is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_dy).WrappedException : _dy;
			Borland.Delphi.Units.System.ExceptObject = _dx;
			object _do = wxmlTag;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _do);
			wxmlTag = _do as IWXMLTag.TIWXMLTag;
			Borland.Delphi.Units.System.ExceptObject = null;
		}

		return wxmlTag;
	}

	/// <summary>
	/// Browsable(false) hides these properties from the designer's property grid. TIWActiveX
	/// redeclares several of them with Browsable(true) to show them again.
	/// </summary>
	[Browsable(false)]
	public string Archive
	{
		get
		{
			string _result = FArchive;
			return _result;
		}

		set
		{
			FArchive = value;
		}
	}

	[Browsable(false)]
	public string ClassID
	{
		get
		{
			string _result = FClassID;
			return _result;
		}

		set
		{
			FClassID = value;
		}
	}

	[Browsable(false)]
	public string CodeBase
	{
		get
		{
			string _result = FCodeBase;
			return _result;
		}

		set
		{
			FCodeBase = value;
		}
	}

	[Browsable(false)]
	public string CodeType
	{
		get
		{
			string _result = FCodeType;
			return _result;
		}

		set
		{
			FCodeType = value;
		}
	}

	[Browsable(false)]
	public string Data
	{
		get
		{
			string _result = FData;
			return _result;
		}

		set
		{
			FData = value;
		}
	}

	[Browsable(false)]
	public bool Declare
	{
		get
		{
			bool _result = FDeclare;
			return _result;
		}

		set
		{
			FDeclare = value;
		}
	}

	[Browsable(false)]
	public string ObjectType
	{
		get
		{
			string _result = FObjectType;
			return _result;
		}

		set
		{
			FObjectType = value;
		}
	}

	[Browsable(false)]
	public TIWObjectParams Params
	{
		get
		{
			TIWObjectParams _result = FParams;
			return _result;
		}

		set
		{
			FParams = value;
		}
	}

	[Browsable(false)]
	public string PluginsPage
	{
		get
		{
			string _result = FPluginsPage;
			return _result;
		}

		set
		{
			FPluginsPage = value;
		}
	}

	[Browsable(false)]
	public bool RenderEMBED
	{
		get
		{
			bool _result = FRenderEMBED;
			return _result;
		}

		set
		{
			FRenderEMBED = value;
		}
	}

	[Browsable(false)]
	public string StandBy
	{
		get
		{
			string _result = FStandby;
			return _result;
		}

		set
		{
			FStandby = value;
		}
	}

	/// <summary>
	/// Forces the unit class's static constructor to run before this type is first used, so
	/// unit-level initialization is in place.
	/// </summary>
	static TIWCustomObject()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompObject.Units.IWCompObject).TypeHandle);
	}

	public TIWCustomObject(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

}
}

namespace IWCompActiveX
{

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using IWHTMLTag;
using IWRenderContext;
using IWControl;

[Borland.Delphi.TUnitNameAttribute("IWCompActiveX")]
public partial class TIWActiveX : IWCompObject.TIWCustomObject
{
	/// <summary>
	/// Owned file reference, created in InitControl and freed in Dispose. The setter copies into it
	/// with Assign rather than replacing the instance.
	/// </summary>
	protected internal IWFileReference.TIWFileReference FActiveXObject;
	protected internal bool FForceActivation;
	/// <summary>
	/// Copies the given reference into the owned one, then resolves its location against the server
	/// controller's files URL. The result is the SRC that RenderInnerHTML writes.
	/// </summary>
	protected internal void SetActiveXObject([In] IWFileReference.TIWFileReference Value)
	{
		FActiveXObject.Assign(Value);
		FFileReference = Value.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
	}

	protected internal void DoFileReferenceChage(object Sender)
	{
		if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
		{
			CodeBase = IWGlobal.Units.IWGlobal.GServerController.FilesURL;
			if (CodeBase + "" == "")
			{
				// An empty files URL falls back to "/files". This also keeps the index check below
				// from reading an empty string.
				CodeBase = string.Intern("/files");
			}
			if (CodeBase[1 - 1] == '/')
			{
				CodeBase = Borland.Delphi.Units.System.Copy(CodeBase, 2, (CodeBase?.Length ?? 0) - 1);
			}
			if (Borland.Delphi.Units.System.Pos(string.Intern("http://"), CodeBase) != 1)
			{
				CodeBase = string.Intern("../") + CodeBase;
			}
			Data = CodeBase + Borland.Vcl.Units.SysUtils.ExtractFileName(ActiveXObject.Filename);
		}
	}

	/// <summary>
	/// Runs the base setup (parameters, empty strings) before creating the file reference, then
	/// overrides the base default so this control renders the OBJECT form.
	/// </summary>
	protected internal override void InitControl()
	{
		base.InitControl();
		FActiveXObject = new IWFileReference.TIWFileReference();
		FRenderEMBED = false;
	}
	protected override void Dispose(bool ADispose)
	{
		object _temp_1 = FActiveXObject;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_1);
		FActiveXObject = _temp_1 as IWFileReference.TIWFileReference;
		base.Dispose(ADispose);
	}
	/// <summary>
	/// With ForceActivation, the normal markup is nested inside a "comment" tag whose ID is
	/// HTMLName plus "_ToBeReWritten". A script then calls DoAXReWrite with that same ID, so both
	/// names must stay in step. Without ForceActivation, the base output is returned unchanged.
	/// </summary>
	public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		IWHTMLTag.TIWHTMLTag res;
		if (FForceActivation)
		{
			IWHTMLTag.TIWHTMLTag commentTag, scriptTag;
			string cacheItemName = this.HTMLName + "_ToBeReWritten";
			res = new IWHTMLTag.TIWHTMLTag("div", null, 0);
			res.AddStringParam(string.Intern("id"), this.HTMLName + "_div");

			commentTag = res.Contents.AddTag("comment", false);
			commentTag.AddStringParam(string.Intern("ID"), cacheItemName);
			// The base tag becomes a child of the comment tag, so it is freed with the returned
			// DIV.
			commentTag.Contents.AddTagAsObject(base.RenderHTML(AContext), false);

			scriptTag = res.Contents.AddTag("script", false);
			scriptTag.AddStringParam("language", "Javascript");
			scriptTag.Contents.AddText("DoAXReWrite( \"" + cacheItemName + "\" );", false);
		}
		else
		{
			res = base.RenderHTML(AContext);
		}
		return res;
	}

	[Browsable(true)]
	public IWFileReference.TIWFileReference ActiveXObject
	{
		get
		{
			IWFileReference.TIWFileReference _result = FActiveXObject;
			return _result;
		}

		[param: In]
		set
		{
			SetActiveXObject(value);
		}
	}

	[Browsable(true)]
	public new string Archive
	{
		get
		{
			string _result = base.Archive;
			return _result;
		}

		set
		{
			base.Archive = value;
		}
	}

	[Browsable(true)]
	public new string ClassID
	{
		get
		{
			string _result = base.ClassID;
			return _result;
		}

		set
		{
			base.ClassID = value;
		}
	}

	[Browsable(true)]
	public new string CodeBase
	{
		get
		{
			string _result = base.CodeBase;
			return _result;
		}

		set
		{
			base.CodeBase = value;
		}
	}

	[Browsable(true)]
	public new string CodeType
	{
		get
		{
			string _result = base.CodeType;
			return _result;
		}

		set
		{
			base.CodeType = value;
		}
	}

	[Browsable(true)]
	public new string Data
	{
		get
		{
			string _result = base.Data;
			return _result;
		}

		set
		{
			base.Data = value;
		}
	}

	[Browsable(true)]
	public new bool Declare
	{
		get
		{
			bool _result = base.Declare;
			return _result;
		}

		set
		{
			base.Declare = value;
		}
	}

	[Browsable(true)]
	public new string FriendlyName
	{
		get
		{
			string _result = base.FriendlyName;
			return _result;
		}

		set
		{
			base.FriendlyName = value;
		}
	}

	[Browsable(true)]
	public bool ForceActivation
	{
		get
		{
			bool _result = FForceActivation;
			return _result;
		}

		set
		{
			FForceActivation = value;
		}
	}

	[Browsable(true)]
	public new string ObjectType
	{
		get
		{
			string _result = base.ObjectType;
			return _result;
		}

		set
		{
			base.ObjectType = value;
		}
	}

	[Browsable(true)]
	public new string PluginsPage
	{
		get
		{
			string _result = base.PluginsPage;
			return _result;
		}

		set
		{
			base.PluginsPage = value;
		}
	}

	[Browsable(true)]
	public new bool RenderEMBED
	{
		get
		{
			bool _result = base.RenderEMBED;
			return _result;
		}

		set
		{
			base.RenderEMBED = value;
		}
	}

	[Browsable(true)]
	public new string StandBy
	{
		get
		{
			string _result = base.StandBy;
			return _result;
		}

		set
		{
			base.StandBy = value;
		}
	}

	static TIWActiveX()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompActiveX.Units.IWCompActiveX).TypeHandle);
	}

	public TIWActiveX(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

}
}

namespace IWCompListbox32
{

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using IWBaseControl;
using IWControl32;

[Borland.Delphi.TUnitNameAttribute("IWCompListbox32")]
public class TIWCustomListCombo32 : IWControl32.TIWCustomControl32
{
	/// <summary>
	/// Created lazily by GetItems and freed in Dispose; code should go through Items so the list
	/// exists before use.
	/// </summary>
	internal Borland.Vcl.TStringList FItems;
	protected internal int FItemIndex;
	protected internal bool FItemsHaveValues;
	protected internal bool FRequireSelection;
	/// <summary>
	/// Default text "Error: No selection." is set in InitControl.
	/// </summary>
	protected internal string FNoSelectionText;
	/// <summary>
	/// Creates the string list and hooks its change event, so every edit to the items invalidates
	/// the control.
	/// </summary>
	protected internal virtual void InitItems()
	{
		FItems = new Borland.Vcl.TStringList();
		FItems.OnChange = new Borland.Vcl.TNotifyEvent(this.OnItemsChange);
	}
	protected internal void OnItemsChange(object ASender)
	{
		Invalidate();
	}
	protected internal bool GetSorted()
	{
		bool _result = Items.Sorted;
		return _result;
	}
	/// <summary>
	/// Returns the selected item's text, or "" when nothing valid is selected. With ItemsHaveValues
	/// the 1-based position of "=" is used as a 0-based start: for "Red=1" AnsiPos gives 4 and the
	/// result is "1". With no "=" AnsiPos gives 0 and the whole string is returned.
	/// </summary>
	[return: Borland.Vcl.TCaption]
	protected internal override string getText()
	{
		string _result;
		if (ItemIndex > -1 && ItemIndex < Items.Count)
		{
			if (ItemsHaveValues)
			{
				_result = Items[ItemIndex].Substring(Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern("="), Items[ItemIndex]) + 1 - 1);
			}
			else
			{
				_result = Items[ItemIndex];
			}
		}
		else
		{
			// An index past the end is cleared through the ItemIndex setter, so reading Text can
			// change the selection and invalidate the control.
			if (ItemIndex >= Items.Count)
			{
				ItemIndex = -1;
			}
			_result = "";
		}
		return _result;
	}

	/// <summary>
	/// The selection is cleared when the new list is empty or shorter than the current one. It is
	/// written to the field directly, and the single Invalidate after Assign covers both changes.
	/// </summary>
	protected internal void SetItems(Borland.Vcl.TStringList AValue)
	{
		if (AValue.Count == 0 || AValue.Count < Items.Count)
		{
			FItemIndex = -1;
		}

		Items.Assign(AValue);
		Invalidate();
	}

	protected internal Borland.Vcl.TStringList GetItems()
	{
		// Lazy creation lets Items, Sorted and Clear be used before InitItems has been called
		// explicitly.
		if (FItems == null)
		{
			InitItems();
		}
		Borland.Vcl.TStringList _result = FItems;
		return _result;
	}

	/// <summary>
	/// While loading, the index is stored without a range check, because the items may not be
	/// streamed in yet. Afterwards an index equal to or above Count is silently ignored, while any
	/// lower value, including negatives, is accepted.
	/// </summary>
	protected internal virtual void SetItemIndex(int AIndex)
	{
		if (isLoading)
		{
			FItemIndex = AIndex;
		}
		else
		{
			if (AIndex < Items.Count)
			{
				FItemIndex = AIndex;
				Invalidate();
			}
		}
	}

	protected internal virtual void SetRequireSelection([In] bool AValue)
	{
		FRequireSelection = AValue;
	}
	protected internal void SetSorted(bool AValue)
	{
		Items.Sorted = AValue;
		Invalidate();
	}

	protected internal void SetItemsHaveValues([In] bool Value)
	{
		FItemsHaveValues = Value;
		Invalidate();
	}
	/// <summary>
	/// Marks the control as needing an enclosing form tag and starts with no selection (-1).
	/// RequireSelection goes through its virtual setter so subclasses see the initial value.
	/// </summary>
	protected internal override void InitControl()
	{
		base.InitControl();
		FNeedsFormTag = true;
		RequireSelection = true;
		FNoSelectionText = string.Intern("Error: No selection.");
		FItemIndex = -1;
		Editable = true;
	}
	/// <summary>
	/// Accessing Items always creates the list on first use; assigning copies the contents through
	/// SetItems rather than replacing the instance.
	/// </summary>
	protected internal Borland.Vcl.TStringList Items
	{
		get
		{
			Borland.Vcl.TStringList _result = GetItems();
			return _result;
		}

		set
		{
			SetItems(value);
		}
	}
	protected internal int ItemIndex
	{
		get
		{
			int _result = FItemIndex;
			return _result;
		}

		set
		{
			SetItemIndex(value);
		}
	}
	/// <summary>
	/// Sorting is stored on the string list itself, so reading or writing it also creates the list.
	/// </summary>
	protected internal bool Sorted
	{
		get
		{
			bool _result = GetSorted();
			return _result;
		}

		set
		{
			SetSorted(value);
		}
	}
	protected override void Dispose(bool ADispose)
	{
		object _temp_1 = FItems;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_1);
		FItems = _temp_1 as Borland.Vcl.TStringList;
		base.Dispose(ADispose);
	}

	/// <summary>
	/// The selection is cleared before the items so the index never points past an empty list.
	/// </summary>
	public virtual void Clear()
	{
		ItemIndex = -1;
		Items.Clear();
	}
	[Browsable(false)]
	public string Text
	{
		[return: Borland.Vcl.TCaption]
		get
		{
			string _result = getText();
			return _result;
		}

		[param: In]
		[param: Borland.Vcl.TCaption]
		set
		{
			SetText(value);
		}
	}

	[Browsable(true)]
	public override Borland.Vcl.TStringList ExtraTagParams
	{
		get
		{
			Borland.Vcl.TStringList _result = base.ExtraTagParams;
			return _result;
		}

		[param: In]
		set
		{
			base.ExtraTagParams = value;
		}
	}
	[Browsable(true)]
	public bool ItemsHaveValues
	{
		get
		{
			bool _result = FItemsHaveValues;
			return _result;
		}

		[param: In]
		set
		{
			SetItemsHaveValues(value);
		}
	}
	[Browsable(true)]
	public string NoSelectionText
	{
		get
		{
			string _result = FNoSelectionText;
			return _result;
		}

		set
		{
			FNoSelectionText = value;
		}
	}
	[Browsable(true)]
	public bool RequireSelection
	{
		get
		{
			bool _result = FRequireSelection;
			return _result;
		}

		[param: In]
		set
		{
			SetRequireSelection(value);
		}
	}

	static TIWCustomListCombo32()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
	}

	public TIWCustomListCombo32(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
}
}
