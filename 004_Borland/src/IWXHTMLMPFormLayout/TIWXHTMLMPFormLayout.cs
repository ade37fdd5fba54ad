/*
 * Renders the WAP controls of a container as an XHTML Mobile Profile document. ProcessControl
 * adjusts one control's tag before base processing: it names input controls and, for XHTML MP
 * components, fills in a CSS class and either registers a named style block with the page or
 * prepends the inline style. Process writes each visible control's tag into a buffer, optionally
 * with line breaks. For a form, the buffer goes into a paragraph inside the form tag, the form tag
 * is rendered into the body tag, and the document is written with head, styles and body; other
 * containers get the buffer unchanged.
 */
namespace IWXHTMLMPFormLayout {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Web;
	using System.Security;
	using System.Security.Permissions;

	/// <summary>
	///   Layout for an XHTML MP page. It creates an XHTML MP document and page.
	/// </summary>
	[Borland.Delphi.TUnitName("IWXHTMLMPFormLayout")]
	public partial class TIWXHTMLMPFormLayout : IWWapContainerLayout.TIWWMLContainerLayout
	{
		/// <summary>
		/// Whether a line break follows each control; set to true in InitControl and exposed
		/// through NewLineAftereachControl.
		/// </summary>
		private bool FNewLineAftereachControl;
		protected internal override void InitControl()
		{
			base.InitControl();
			FNewLineAftereachControl = true;
		}

		public override void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext, IWBaseWAPInterfaces.IIWBaseWAPComponent AControl)
		{
			IWWapTag.TIWWAPTag tag;
			IWWAPRenderContext.TIWBaseWAPComponentContext componentContext;
			Borland.Vcl.TStringList stringList = new Borland.Vcl.TStringList();
			try
            {
				componentContext = AContainerContext.get_ComponentContext(AControl.ComponentName) as IWWAPRenderContext.TIWBaseWAPComponentContext;
				// When WapTag is null, both the naming step and the whole style step are skipped,
				// but base processing still runs.
				tag = componentContext.WapTag;
				// Only input controls whose name param is empty get the component name, so an
				// explicit name is kept.
				if (tag != null && AControl.SupportsInput() && Borland.Delphi.Units.System.CompStr(tag.Params["name"], "") == 0)
				{
					tag.AddStringParam("name", AControl.ComponentName);
				}

				System.ComponentModel.Component instance = AControl.InterfaceInstance();
				// Class and style handling apply only to components that also support the XHTML MP
				// component interface.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(instance, typeof(IWWapInterfaces.IIWXHTMLMPComponent).TypeHandle))
				{
					IWWapInterfaces.IIWXHTMLMPComponent xhtmlComponent = IWWapInterfaces.Units.IWWapInterfaces.XHTMLMPComponentInterface(AControl.InterfaceInstance());
					if (tag != null)
					{
						// A class already set on the tag is kept; the component's CSS class is
						// filled in only when none is set.
						if (Borland.Delphi.Units.System.CompStr(tag.Params["class"], "") == 0)
						{
							tag.AddStringParam("class", xhtmlComponent.RenderCSSClass(null));
						}

						// If the tag's style param equals the component name plus _style, e.g.
						// Button1_style for a control named Button1, the rendered style is added
						// to the page as a block headed by that name; otherwise the rendered style
						// is put in front of the existing inline style value.
						if (Borland.Delphi.Units.System.CompStr(tag.Params["style"], AControl.ComponentName + "_style") == 0)
						{
							(APageContext as IWWAPRenderContext.TIWPageContextXHTMLMP).AddStyle(AControl.ComponentName + "_style" + IWUtils.Units.IWUtils.DebugEOL + "{" + IWUtils.Units.IWUtils.DebugEOL + xhtmlComponent.RenderStyle(componentContext) + IWUtils.Units.IWUtils.DebugEOL + "}");
						}
						else
						{
							tag.AddStringParam("style", xhtmlComponent.RenderStyle(componentContext) + tag.Params["style"]);
						}
					}
				}
			}
			finally
			{
				((Borland.Vcl.TStrings)stringList).Free();
			}

			// Base processing is reached only after the adjustments above complete without an
			// exception.
			base.ProcessControl(AContainerContext, APageContext, AControl);
		}

		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			IWWapTag.TIWWAPTag tag;
			IWStreams.TIWRenderStream buffer;
			IWBaseWAPInterfaces.IIWBaseWAPControl control;
			// Terminated is read once before rendering; when it is set, the controls are still
			// rendered into the buffer, but the paragraph holding them is not added to the form
			// tag.
			bool terminated = APageContext.WebApplication.Terminated;
			IWWAPRenderContext.TIWBaseWAPComponentContext componentContext;
			IWWAPRenderContext.TIWPageContextWAP pageContext = APageContext as IWWAPRenderContext.TIWPageContextWAP;

			buffer = new IWStreams.TIWRenderStream();
            try
            {
				// With zero components lastIndex is -1 and the loop body never runs.
				int lastIndex = checked(AContainerContext.ComponentsCount - 1);
				for (int index = 0; index <= lastIndex; index++)
				{
					System.ComponentModel.Component component = AContainerContext.get_ComponentsList(index);
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IWBaseWAPInterfaces.IIWBaseWAPControl).TypeHandle))
					{
						control = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AContainerContext.get_ComponentsList(index));
						try
                        {
							componentContext = AContainerContext.get_ComponentContext(control.ComponentName) as IWWAPRenderContext.TIWBaseWAPComponentContext;
							tag = componentContext.MarkupLanguageTag as IWWapTag.TIWWAPTag;
							if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(index)).Visible && tag != null)
                            {
								// Same naming rule as in ProcessControl: an empty name param is
								// filled with the component name.
								if (control.SupportsInput() && Borland.Delphi.Units.System.CompStr(tag.Params["name"], "") == 0)
								{
									tag.AddStringParam("name", control.ComponentName);
								}

								try
								{
									control.MakeWAPTag(tag, buffer);
									// An XHTML-style break is written after each control that
									// rendered without an abort, including the last one.
									if (FNewLineAftereachControl)
									{
										buffer.WriteString("<br />");
									}
								}
								catch (Borland.Vcl.EAbort abortException)
								{
									Borland.Delphi.Units.System.ExceptObject = abortException;
									Borland.Delphi.Units.System.ExceptObject = null;
								}
							}
						}
						finally
						{
							control = null;
						}
					}
				}

				if (Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					IWStreams.TIWRenderStream formStream;
					if (!terminated)
					{
						// The buffered controls go into a closed p tag inside the form tag, so
						// they are rendered within the form.
						IWWapTag.TIWWAPTag paragraphTag = new IWWapTag.TIWWAPTag("p", IWMarkupLanguageTag.TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));

						paragraphTag.Contents.AddBuffer(buffer, false);

						pageContext.FormTag.Contents.AddTagAsObject(paragraphTag, false);
					}

					// The form tag, with its contents, is rendered into its own stream, which
					// becomes part of the body tag; the body itself is written later, after the
					// head.
					formStream = new IWStreams.TIWRenderStream();
					try
					{
						pageContext.FormTag.Render(formStream);
						pageContext.BodyTag.Contents.AddBuffer(formStream, false);
					}
					finally
					{
						formStream.Free();
					}

					// Writes the XML declaration, doctype and opening html element, then
					// PreHeadContent before head, HeadContent inside head, and the page title.
					AStream.WriteString("<?xml version=\"1.0\"?>" + IWUtils.Units.IWUtils.DebugEOL + "<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">" + IWUtils.Units.IWUtils.DebugEOL + "<html xmlns=\"http://www.w3.org/1999/xhtml\">" + IWUtils.Units.IWUtils.DebugEOL + PreHeadContent + IWUtils.Units.IWUtils.DebugEOL + "<head>" + IWUtils.Units.IWUtils.DebugEOL + HeadContent + IWUtils.Units.IWUtils.DebugEOL + "<title>" + pageContext.Title + "</title>" + IWUtils.Units.IWUtils.DebugEOL);

					(pageContext as IWWAPRenderContext.TIWPageContextXHTMLMP).StyleTag.Render(AStream);

					// The head closes only after the page's style tag has been rendered into it.
					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</head>" + IWUtils.Units.IWUtils.DebugEOL);

					// The body tag now holds the rendered form, including the paragraph of
					// controls unless the application was terminated.
					pageContext.BodyTag.Render(AStream);

					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</html>");
				}
				else
				{
					AStream.WriteRenderStream(buffer);
				}
			}
            finally
            {
				buffer.Free();
			}
		}

		public override string RenderStyle(IWBaseWAPInterfaces.IIWBaseWAPControl AControl)
		{
			string c = default;

			// The base style is returned only when the control's interface instance supports the
			// WAP control interface; otherwise the result stays null.
			System.ComponentModel.Component instance = AControl.InterfaceInstance();
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(instance, typeof(IWBaseWAPInterfaces.IIWBaseWAPControl).TypeHandle))
			{
				IWBaseWAPInterfaces.IIWBaseWAPControl wapControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AControl.InterfaceInstance());
				c = base.RenderStyle(AControl);
			}

			return c;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool NewLineAftereachControl
		{
			get
			{
				bool c = FNewLineAftereachControl;
				return c;
			}

			set
			{
				FNewLineAftereachControl = value;
			}
		}

		#region constructors
		static TIWXHTMLMPFormLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (IWXHTMLMPFormLayout.Units.IWXHTMLMPFormLayout).TypeHandle);
		}

		public TIWXHTMLMPFormLayout(System.ComponentModel.Component AOnwer) : base(AOnwer)
		{
		}
		#endregion

		/// <summary>
		/// Run-time type information implementation for class TIWXHTMLMPFormLayout
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWXHTMLMPFormLayout : IWWapContainerLayout.TIWWMLContainerLayout.TIWWMLContainerLayoutMeta
		{
			public static MetaTIWXHTMLMPFormLayout Instance;
			public MetaTIWXHTMLMPFormLayout()
			{
				// Records the layout's type handle and takes the parent meta class's bxv as its
				// parent.
				FInstanceTypeHandle = typeof (TIWXHTMLMPFormLayout).TypeHandle;
				FClassParent = IWWapContainerLayout.TIWWMLContainerLayout.TIWWMLContainerLayoutMeta.bxv;
			}

			static MetaTIWXHTMLMPFormLayout()
			{
				// Creates the shared Instance, then forces the layout's static constructor to run.
				Instance = new TIWXHTMLMPFormLayout.MetaTIWXHTMLMPFormLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWXHTMLMPFormLayout).TypeHandle);
			}

			/// <summary>
			///  Creates an instance of TIWXHTMLMPFormLayout.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOnwer)
			{
				object c = new TIWXHTMLMPFormLayout(AOnwer);
				return c;
			}
		}
	}
}
