/*
 * Builds and streams an XML "response" document that answers a callback. The constructor creates
 * the root element, and Initialize clears it and adds new "update" and "execute" children. The Add
 * and Set methods then append content: update and execute content goes into those children, while
 * submit and trackid elements go directly under the root. Initialize must run before any
 * AddTagToUpdate, AddTagToExecute or AddJavaScriptToExecute call, since the child fields are null
 * until then. StreamResponse writes an XML declaration and the root, then re-encodes the output to
 * UTF-8 when the server charset differs. The remaining members forward to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCallBack
{
  [TUnitNameAttribute("IWCallBack")]
  public partial class TIWCallBackResponse : IDisposable
  {
    /// <summary>
    /// Root element. It is created by the constructor and freed by Dispose; Initialize only empties
    /// it.
    /// </summary>
    protected internal IWXMLTag.TIWXMLTag FResponseTag;
    /// <summary>
    /// The "update" child of the root, replaced by a new tag on each Initialize call.
    /// </summary>
    protected internal IWXMLTag.TIWXMLTag FUpdateTag;
    /// <summary>
    /// The "execute" child of the root, replaced by a new tag on each Initialize call.
    /// </summary>
    protected internal IWXMLTag.TIWXMLTag FExecuteTag;
    public object FOwner;
    protected internal bool Disposed_;
    public void SetSubmitURL(string AURL)
    {
      // Each call appends another submit element. Repeated calls add duplicates rather than
      // replacing the earlier URL.
      IWMarkupLanguageTag.TIWMarkupLanguageTag submitTag = this.FResponseTag.Contents.AddTag("submit", false);
      submitTag.Contents.AddText(AURL, false);
    }

    public void SetTrackNumber(string ANumber)
    {
      IWMarkupLanguageTag.TIWMarkupLanguageTag trackTag = this.FResponseTag.Contents.AddTag("trackid", false);
      trackTag.Contents.AddText(ANumber, false);
    }

    /// <summary>
    /// The string is added as text content, not as a parsed tag, so it is rendered as it stands.
    /// </summary>
    public void AddTagToUpdate(string ATag)
    {
      this.FUpdateTag.Contents.AddText(ATag, false);
    }

    public void AddTagToUpdate(IWXMLTag.TIWXMLTag ATag)
    {
      this.FUpdateTag.Contents.AddTagAsObject(ATag, false);
    }

    public void AddTagToExecute(IWXMLTag.TIWXMLTag ATag)
    {
      this.FExecuteTag.Contents.AddTagAsObject(ATag, false);
    }

    public void StreamResponse(IWStreams.TIWRenderStream AStream)
    {
      // The declaration always says UTF-8, whatever the server charset is; the conversion below
      // makes the bytes match it.
      AStream.WriteString("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
      this.FResponseTag.Render(AStream);
      // When the server charset is UTF-8 (or empty, which means UTF-8) the rendered text is left
      // as written; otherwise the whole stream is extracted and rewritten as UTF-8.
      if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.CharSet) && !Borland.Vcl.Units.SysUtils.SameText(IWGlobal.Units.IWGlobal.GServerController.CharSet, "utf-8"))
      {
        Borland.Vcl.TStringStream utf8Stream;
        string utf8Text = Borland.Delphi.Units.System.AnsiStringToString(SWStrings.Units.SWStrings.AnsiToUtf8(AStream.Extract()).Data);
        utf8Stream = new Borland.Vcl.TStringStream(utf8Text);
        object streamObject;
        try
        {
          // The finally block frees the temporary stream even when CopyFrom throws.
          AStream.CopyFrom((Borland.Vcl.TStream)utf8Stream, ((Borland.Vcl.TStream)utf8Stream).Size);
        }
        finally
        {
          streamObject = utf8Stream;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref streamObject);
          utf8Stream = streamObject as Borland.Vcl.TStringStream;
        }
      }
    }

    public TIWCallBackResponse()
    {
      this.FResponseTag = new IWXMLTag.TIWXMLTag("response", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
    }

    public virtual void Dispose()
    {
      // The Disposed_ flag turns a second Dispose call into a no-op instead of freeing the root
      // twice.
      if (!this.Disposed_)
      {
        object responseTag = (object)this.FResponseTag;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref responseTag);
        this.FResponseTag = responseTag as IWXMLTag.TIWXMLTag;
        this.Disposed_ = true;
      }
    }

    public void Initialize()
    {
      // Clearing the root drops every earlier update, execute, submit and trackid element, so each
      // Initialize starts an empty response.
      this.FResponseTag.Contents.Clear();
      this.FUpdateTag = new IWXMLTag.TIWXMLTag("update", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
      this.FExecuteTag = new IWXMLTag.TIWXMLTag("execute", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
      this.FResponseTag.Contents.AddTagAsObject(this.FUpdateTag, false);
      this.FResponseTag.Contents.AddTagAsObject(this.FExecuteTag, false);
    }

    public void AddJavaScriptToExecute(string AScript)
    {
      // Each script is placed in its own "literal" element inside "execute", in the order of the
      // calls.
      IWMarkupLanguageTag.TIWMarkupLanguageTag literalTag = this.FExecuteTag.Contents.AddTag("literal", false);
      literalTag.Contents.AddText(AScript, false);
    }

    [Browsable(false)]
    public object Owner
    {
      get
      {
        return this.FOwner;
      }
      set
      {
        this.FOwner = value;
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasTypeAttribute(typeof(TClassReference))]
    public Borland.Delphi.TClassReference ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These static class-level methods take the class reference as an explicit Self parameter and
    /// forward it to TObjectHelper.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string ClassName(TIWCallBackResponse.MetaClass Self)
    {
      return TObjectHelper.ClassName((TClassReference)Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TIWCallBackResponse.MetaClass Self, [InAttribute] string Name)
    {
      return TObjectHelper.ClassNameIs((TClassReference)Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(TClassReference))]
    public static Borland.Delphi.TClassReference ClassParent(TIWCallBackResponse.MetaClass Self)
    {
      return TObjectHelper.ClassParent((TClassReference)Self);
    }

    [TMethodAttribute(4u)]
    public static Type ClassInfo(TIWCallBackResponse.MetaClass Self)
    {
      return TObjectHelper.ClassInfo((TClassReference)Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TIWCallBackResponse.MetaClass Self, Borland.Delphi.TClassReference AClass)
    {
      return TObjectHelper.InheritsFrom((TClassReference)Self, (TClassReference)AClass);
    }

    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TIWCallBackResponse.MetaClass Self, [InAttribute] string AName)
    {
      return TObjectHelper.MethodAddress((TClassReference)Self, (string)AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(TIWCallBackResponse.MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName((TClassReference)Self, ACode);
    }

    public object FieldAddress([InAttribute] string AName)
    {
      return TObjectHelper.FieldAddress(this, (string)AName);
    }

    /// <summary>
    /// Hands the message to TObjectHelper.Dispatch; any change made to Message there reaches the
    /// caller through ref.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TIWCallBackResponse()
    {
      // Forces the unit class's static initializer to run before this type is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCallBack.Units.IWCallBack).TypeHandle);
    }
  }
}
