/*
 * Renders the WAP controls of a container as one WML card. Process walks the container's
 * components in order, writes each visible control's tag into a buffer, optionally followed by a
 * line break, and for input controls adds an input tag to the page's form tag and appends its text
 * to the page's PostFields. For a form, the buffer is wrapped in the WML prologue, card and
 * paragraph, the form tag is written if the page context asks for it, and the {$FORMTAG$}
 * placeholder is replaced by PostFields; other containers get the buffer unchanged.
 */
namespace IWWMLFormLayout {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Web;
	using System.Security;
	using System.Security.Permissions;

	/// <summary>
	///   Layout for a WML page. It creates a WML document and page.
	/// </summary>
	[Borland.Delphi.TUnitName("IWWMLFormLayout")]
	public partial class TIWWMLFormLayout : IWWapContainerLayout.TIWWMLContainerLayout
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			// Line breaks after each control are on by default; NewLineAftereachControl reads and
			// writes this field.
			ayh = true;
		}

		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			IWWapTag.TIWWAPTag tag;
			IWStreams.TIWRenderStream buffer;
			IWBaseWAPInterfaces.IIWBaseWAPControl control;
			IWWapTag.TIWWAPTag inputTag;
			IWWAPRenderContext.TIWBaseWAPComponentContext componentContext;
			IWWAPRenderContext.TIWPageContextWAP pageContext = APageContext as IWWAPRenderContext.TIWPageContextWAP;

			buffer = new IWStreams.TIWRenderStream();
            try
            {
				// With zero components lastIndex is -1, so the loop body never runs and only the
				// wrapper (for a form) is written.
				int lastIndex = checked(AContainerContext.ComponentsCount - 1);
				for (int index = 0; index <= lastIndex; index++)
				{
					System.ComponentModel.Component component = AContainerContext.get_ComponentsList(index);
					// Components that don't support the WAP control interface are passed over
					// without output.
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IWBaseWAPInterfaces.IIWBaseWAPControl).TypeHandle))
					{
						control = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AContainerContext.get_ComponentsList(index));
						try
                        {
							componentContext = AContainerContext.get_ComponentContext(control.ComponentName) as IWWAPRenderContext.TIWBaseWAPComponentContext;
							tag = componentContext.MarkupLanguageTag as IWWapTag.TIWWAPTag;
							// Hidden controls and controls whose context tag is not a WAP tag
							// write nothing and are not registered as inputs.
							if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(index)).Visible && tag != null)
                            {
								if (control.SupportsInput())
                                {
									// An input control whose tag has an empty value param gets its
									// component name as value, e.g. a control named Edit1 gets
									// value Edit1; an explicit value is kept.
									if (Borland.Delphi.Units.System.CompStr(tag.Params["value"], "") == 0)
									{
										tag.AddStringParam("value", control.ComponentName);
									}

									// Each input control also gets an extra input tag without a
									// closing tag in the page's form tag, named after the control
									// and carrying a marker value that wraps the name; its
									// rendered text is added to PostFields, which later replaces
									// the {$FORMTAG$} placeholder.
									inputTag = new IWWapTag.TIWWAPTag("input", IWMarkupLanguageTag.TIWCloseTag.cbFalse, null, default(IWWapTag.TIWWAPTagCreateMarker));
									inputTag.AddStringParam("name", control.ComponentName);
									inputTag.AddStringParam("value", "INTRAWEB_TAG_" + control.ComponentName + "_END_TAG");
									pageContext.FormTag.Contents.AddTagAsObject(inputTag, false);
									pageContext.PostFields = pageContext.PostFields + inputTag.Render();
								}

								try
								{
									control.MakeWAPTag(tag, buffer);
									// The break follows each control that rendered without an
									// abort, so the last control also gets a trailing break.
									if (ayh)
									{
										buffer.WriteString("<br/>");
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

				// Only a form gets the WML document wrapper; any other container gets just the
				// buffered control markup.
				if (Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					// Writes the XML declaration, the WML doctype and the opening wml, card and p
					// elements; the card title comes from the page context.
					AStream.WriteString("<?xml version=\"1.0\"?>" + IWUtils.Units.IWUtils.DebugEOL + "<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">" + IWUtils.Units.IWUtils.DebugEOL + "<wml>" + IWUtils.Units.IWUtils.DebugEOL + "<card id=\"card1\" title=\"" + pageContext.Title + "\">" + IWUtils.Units.IWUtils.DebugEOL + "<p>" + IWUtils.Units.IWUtils.DebugEOL);

					AStream.WriteRenderStream(buffer);

					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</p>");

					// The WML page context decides whether the form tag is written after the
					// paragraph.
					if ((pageContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
                    {
						pageContext.FormTag.Render(AStream);
					}

					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</card>" + IWUtils.Units.IWUtils.DebugEOL + "</wml>");

					IWStreams.TIWRenderStream tempStream = new IWStreams.TIWRenderStream();
					try
					{
						// Once the document is complete, its text is taken out of AStream, the
						// {$FORMTAG$} placeholder is replaced with the PostFields collected in the
						// loop, and the result is written back.
						string content = AStream.Extract();
						content = Borland.Vcl.Units.SysUtils.StringReplace(content, "{$FORMTAG$}", pageContext.PostFields, (Borland.Vcl.TReplaceFlags)1);
						AStream.WriteString(content);
					}
					finally
					{
						object streamObject = tempStream;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref streamObject);
						tempStream = streamObject as IWStreams.TIWRenderStream;
					}
				}
				else
				{
					AStream.WriteRenderStream(buffer);
				}
			}
            finally
            {
				// The buffer is freed whether rendering succeeds or throws.
				buffer.Free();
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool NewLineAftereachControl
		{
			get
			{
				bool c = ayh;
				return c;
			}

			set
			{
				ayh = value;
			}
		}

		#region constructors
		static TIWWMLFormLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (IWWMLFormLayout.Units.IWWMLFormLayout).TypeHandle);
		}

		public TIWWMLFormLayout(System.ComponentModel.Component AOnwer) : base(AOnwer)
		{
		}
		#endregion

		/// <summary>
		/// Run-time type information implementation for class TIWWMLFormLayout
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public partial class vb : IWWapContainerLayout.TIWWMLContainerLayout.uv
		{
			public vb()
			{
				// Records the layout's type handle and takes the parent meta class's bxv as its
				// parent.
				FInstanceTypeHandle = typeof (TIWWMLFormLayout).TypeHandle;
				FClassParent = IWWapContainerLayout.TIWWMLContainerLayout.uv.bxv;
			}

			static vb()
			{
				// Creates the instance kept in byb, then forces the layout's static constructor to
				// run.
				byb = new TIWWMLFormLayout.vb();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWWMLFormLayout).TypeHandle);
			}

			/// <summary>
			///  Creates an instance of TIWWMLFormLayout.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOnwer)
			{
				object c = new TIWWMLFormLayout(AOnwer);
				return c;
			}
		}
	}
}
