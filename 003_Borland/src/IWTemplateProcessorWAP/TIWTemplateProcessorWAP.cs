/*
 * Adds template processing to a WAP container layout. It owns a template-file collection and has a
 * master-form flag, a tag style and three callbacks that each hold a single handler.
 * ReplaceTagWithText is called with the parser on a tag opener. It reads the tag name, renders the
 * matching component to a string or passes the name to DoUnknownTag, then consumes the closing
 * delimiters. The static helpers share one TProcessStreamContext passed by reference, so header
 * state and the last control, component and post tag stay visible to later calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;

namespace IWTemplateProcessorWAP
{
	[Borland.Delphi.TUnitName("IWTemplateProcessorWAP")]
	public partial class TIWTemplateProcessorWAP : IWWapContainerLayout.TIWWapContainerLayout
	{
		/// <summary>
		/// Mutable state passed by reference through the static helpers; LControl, LComponent and
		/// LPostTag set by ReplaceTagWithText remain after it returns.
		/// </summary>
		private struct TProcessStreamContext
		{
			public IWStreams.TIWRenderStream AStream;
			public IWBaseRenderContext.TIWContainerContext AContainerContext;
			public IWWAPRenderContext.TIWPageContextWAP LContext;
			public bool GWML;
			public bool LHeaderHasBeenWritten;
			public IWBaseWAPInterfaces.IIWBaseWAPControl LControl;
			public IWBaseWAPInterfaces.IIWBaseWAPComponent LComponent;
			public IWWapTag.TIWWAPTag LPostTag;
		}
		
		protected internal void SetTemplates([In] IWTemplateProcessorWAP.TIWTemplateFilesWAP AValue)
		{
			// Assigns into the existing FTemplates rather than storing AValue, so the caller keeps
			// its own object and this component keeps the one it frees in Dispose.
			FTemplates.Assign(AValue);
		}
		
		/// <summary>
		/// <para>Overrides destructor for <see cref="TIWTemplateProcessorWAP.TIWTemplateProcessorWAP" /></para></summary>
		/// <param name="ADispose">
		/// <para>Indicates whether the method was called from a Dispose method.</para></param>
		protected override void Dispose(bool ADispose)
		{
			// Release allocated resources
			object tempObj = FTemplates;
			// FreeAndNil takes a ref object, so the field goes through a temporary and is written
			// back as null before the base dispose runs.
			SysUtils.FreeAndNil(ref tempObj);
			FTemplates = tempObj as IWTemplateProcessorWAP.TIWTemplateFilesWAP;
			// Pass the inherited part
			base.Dispose(ADispose);
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool MasterFormTag
		{
			get
			{
				bool result = default(bool);
				result = FMasterFormTag;
				return result;
			}
			set
			{
				FMasterFormTag = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public IWTypes.TIWTemplateLayoutWAPTagType TagType
		{
			get
			{
				IWTypes.TIWTemplateLayoutWAPTagType result = default(IWTypes.TIWTemplateLayoutWAPTagType);
				result = FTagType;
				return result;
			}
			set
			{
				FTagType = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public IWTemplateProcessorWAP.TIWTemplateFilesWAP Templates
		{
			get
			{
				IWTemplateProcessorWAP.TIWTemplateFilesWAP result = default(IWTemplateProcessorWAP.TIWTemplateFilesWAP);
				result = FTemplates;
				return result;
			}
			[param: In]
			set
			{
				// Routing through SetTemplates means assignment copies contents instead of
				// swapping the owned instance.
				this.SetTemplates(value);
			}
		}
		
		/// <summary>
		/// <para>Event on call to get "Tag not found" callback, if callback set</para></summary>
		public event IWTypes.TIWUnknownTagEvent OnUnknownTag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Only one handler is kept: adding replaces any earlier handler, and removing
				// clears it whatever delegate is passed.
				this.set_OnUnknownTag(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnUnknownTag(null);
			}
		}
		
		/// <summary>
		/// <para>Event on call to get custom template callback, if callback set</para></summary>
		public event IWTypes.TIWTemplateProcessEvent OnBeforeProcess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Same single-handler behaviour as OnUnknownTag.
				this.set_OnBeforeProcess(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnBeforeProcess(null);
			}
		}
		
		/// <summary>
		/// <para>Event on call to get custom template callback, if callback set</para></summary>
		public event IWTypes.TIWTemplateProcessEvent OnAfterProcess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Same single-handler behaviour as OnUnknownTag.
				this.set_OnAfterProcess(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnAfterProcess(null);
			}
		}
		
		public TIWTemplateProcessorWAP(System.ComponentModel.Component AOnwer) : base(AOnwer)
		{
		}
		
		static TIWTemplateProcessorWAP()
		{
			// Makes sure the unit-level class constructor has run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorWAP.Units.IWTemplateProcessorWAP).TypeHandle);
		}
		
		private static string ReplaceTagWithText([In] IWTemplateProcessorWAP.TIWTemplateProcessorWAP Self, [In] ref TProcessStreamContext AContext, Borland.Vcl.TCopyParser AParser, [In] char AEndTagChar1, [In] char AEndTagChar2)
		{
			string replaceTagWithTextRet = default(string);
			string LUnknownTag = default(string);
			System.ComponentModel.Component LSourceComponent = default(System.ComponentModel.Component);
			IWWapTag.TIWWAPTag LWapTag = default(IWWapTag.TIWWAPTag);
			IWMarkupLanguageTag.TIWMarkupLanguageTag LTag3 = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
			object tempObj = default(object);
			replaceTagWithTextRet = "";
			AParser.SkipToken(true);
			// consume '<' or '{'
			LUnknownTag = AParser.TokenString();
			if (!string.IsNullOrEmpty(LUnknownTag))
			{
				// Names that match a component in the container are rendered; any other non-empty
				// name goes to DoUnknownTag.
				if (AContext.AContainerContext.IsValidComponent(LUnknownTag))
				{
					LSourceComponent = AContext.AContainerContext.get_Components(LUnknownTag);
					LWapTag = (AContext.AContainerContext.get_ComponentContext(LUnknownTag) as IWWAPRenderContext.TIWBaseWAPComponentContext).WapTag;
					AContext.LControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(LSourceComponent);
					AContext.LComponent = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(LSourceComponent);
					// With no WAP tag in the component context, nothing is rendered and the result
					// stays empty.
					if (LWapTag != null)
					{
						replaceTagWithTextRet = "";
						// An EAbort raised while rendering or adding fields is swallowed, and the
						// method returns whatever result was set before it.
						try
						{
							// Renders into a temporary stream and extracts it as text; finally
							// frees the stream even if MakeWAPTag throws.
							IWStreams.TIWRenderStream LStream = new IWStreams.TIWRenderStream();
							try
							{
								AContext.LComponent.MakeWAPTag(LWapTag, LStream);
								replaceTagWithTextRet = LStream.Extract();
							}
							finally
							{
								tempObj = LStream;
								SysUtils.FreeAndNil(ref tempObj);
								LStream = tempObj as IWStreams.TIWRenderStream;
							}
							// With the master form tag off, each input-capable component gets its
							// own form field. For a component named Edit1, WML adds a postfield
							// with name="Edit1" and value="$(Edit1)"; otherwise it adds a hidden
							// input with name="Edit1".
							if (!Self.MasterFormTag && AContext.LComponent.SupportsInput())
							{
								if (AContext.GWML)
								{
									AContext.LPostTag = new IWWapTag.TIWWAPTag("postfield", IWMarkupLanguageTag.TIWCloseTag.cbSimpleClose, null, IWWapTag.TIWWAPTagCreateMarker.cav);
									AContext.LPostTag.AddStringParam("name", AContext.LComponent.ComponentName);
									AContext.LPostTag.AddStringParam("value", "$(" + AContext.LComponent.ComponentName + ")");
									AContext.LContext.FormTag.Contents.AddTagAsObject(AContext.LPostTag, false);
									// The rendered postfield is added to the form tag and also
									// appended as text to the page's PostFields.
									AContext.LContext.PostFields += AContext.LPostTag.Render();
								}
								else
								{
									LTag3 = AContext.LContext.FormTag.Contents.AddTag("input", false);
									LTag3.AddStringParam("type", "hidden");
									LTag3.AddStringParam("name", AContext.LComponent.ComponentName);
								}
							}
						}
						catch (Borland.Vcl.EAbort)
						{
						}
					}
					// hope we can ignore this exception (from component that does nothing, see TIWHTML40ScriptMemo)
				}
				else
					replaceTagWithTextRet = Self.DoUnknownTag(LUnknownTag);
			}
			// Runs for known, unknown and empty names alike, so the parser moves past the trailing
			// marker in every case.
			AParser.SkipToken(true);
			// consume '$' token, lower case in WML
			if (Self.TagType != IWTypes.TIWTemplateLayoutWAPTagType.ttwBorland)
			{
				// Non-Borland tag styles close with two characters, checked in order; the Borland
				// style checks only AEndTagChar2.
				AParser.CheckToken(AEndTagChar1);
				AParser.SkipToken(true);
			}
			AParser.CheckToken(AEndTagChar2);
			AParser.SkipToken(true);
			return replaceTagWithTextRet;
		}
		
		private static void WriteUnknownTokenToOutput(Borland.Vcl.TCopyParser AParser)
		{
			// Copies the current token unchanged to the output, then advances so the caller can
			// examine the next token.
			AParser.CopyTokenToOutput();
			AParser.SkipToken(true);
		}
		
		private static void SkipToTitleClose(Borland.Vcl.TCopyParser AParser)
		{
			// Skips the title text to the next '<', expects '/', then skips to and past '>',
			// leaving the parser just after the closing title tag.
			AParser.SkipToToken('<');
			AParser.SkipToken(true);
			// consume '<'
			AParser.CheckToken('/');
			AParser.SkipToToken('>');
			AParser.SkipToken(true);
			// consume '>'
		}
		
		private static void DoneWithHeader([In] IWTemplateProcessorWAP.TIWTemplateProcessorWAP Self, [In] ref TProcessStreamContext AContext)
		{
			// HeadContent is written only while the flag is false; an empty HeadContent writes an
			// empty string. The flag is set in both cases, so later calls with the same context
			// write nothing.
			if (!AContext.LHeaderHasBeenWritten)
				IWUtils.Units.IWUtils.StreamWrite(AContext.AStream, SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Self.HeadContent), Self.HeadContent, ""));
			AContext.LHeaderHasBeenWritten = true;
		}
	}
}
