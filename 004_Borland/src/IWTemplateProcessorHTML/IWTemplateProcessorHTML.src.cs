/*
 * Two component classes are defined here. TIWTemplateFiles holds one template file name per
 * browser kind (Default, IE, Netscape6, Netscape7, Opera) and can be copied, streamed and
 * class-queried through the persistence and object helper classes. TIWLayoutMgrForm is a grid
 * layout manager that renders a container's controls into a buffer. It groups adjacent input or
 * submit controls inside FORM or SPAN wrapper tags. When the container is a base form, it then
 * wraps that buffer in a complete HTML page (head, styles, scripts, form tag and body). Each
 * class's static constructor first runs the static constructor of its unit class, and each has a
 * nested meta class that creates instances.
 */
#pragma warning disable 109
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWTemplateProcessorHTML
{
	#region Class TIWTemplateFiles
	[TUnitName("IWTemplateProcessorHTML")]
	public class TIWTemplateFiles : MarshalByRefObject, IVisualPersistentVirtuals
	{
		private string FDefault;
		private string FIE;
		private string FNetscape6;
		private string FNetscape7;
		private string FOpera;

		/// <summary>
		/// When the destination is also a TIWTemplateFiles, all five file names are copied onto it
		/// through its property setters. Any other destination is handed to the persistence helper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWTemplateFiles)
			{
				TIWTemplateFiles dest = ((ADest as TIWTemplateFiles));
				dest.Default = this.Default;
				dest.IE = this.IE;
				dest.Netscape6 = this.Netscape6;
				dest.Netscape7 = this.Netscape7;
				dest.Opera = this.Opera;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		}
		/// <summary>
		/// The explicit interface members forward to the protected virtual ones, so callers that
		/// only hold the interface still reach any override in a subclass.
		/// </summary>
		void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
		{
			AssignTo(ADest);
		}
		/// <summary>
		/// This constructor chains to the parameterless constructor, so the persistence helper is
		/// set up before the five fields are assigned.
		/// </summary>
		public TIWTemplateFiles(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera)
			:
			this()
		{
			FDefault = ADefault;
			FIE = AIE;
			FNetscape6 = ANetscape6;
			FNetscape7 = ANetscape7;
			FOpera = AOpera;
		}
		/// <summary>
		/// Each of the five Browsable properties is a plain read and write of its backing field.
		/// There is no validation, and null is stored as given.
		/// </summary>
		[Browsable(true)]
		public string Default
		{
			get
			{
				string Result = default(string);
				Result = FDefault;
				return Result;
			}
			set
			{
				FDefault = value;
			}
		}
		[Browsable(true)]
		public string IE
		{
			get
			{
				string Result = default(string);
				Result = FIE;
				return Result;
			}
			set
			{
				FIE = value;
			}
		}
		[Browsable(true)]
		public string Netscape6
		{
			get
			{
				string Result = default(string);
				Result = FNetscape6;
				return Result;
			}
			set
			{
				FNetscape6 = value;
			}
		}
		[Browsable(true)]
		public string Netscape7
		{
			get
			{
				string Result = default(string);
				Result = FNetscape7;
				return Result;
			}
			set
			{
				FNetscape7 = value;
			}
		}
		[Browsable(true)]
		public string Opera
		{
			get
			{
				string Result = default(string);
				Result = FOpera;
				return Result;
			}
			set
			{
				FOpera = value;
			}
		}
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IVisualPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = TPersistentHelper.GetOwner(this);
			return Result;
		}
		MarshalByRefObject IVisualPersistentVirtuals.GetOwner()
		{
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = GetOwner();
			return Result;
		}


		/// <summary>
		/// Every instance registers with the persistence helper here. The five-argument constructor
		/// reaches this through its this() chain.
		/// </summary>
		public TIWTemplateFiles()
		{
			TPersistentHelper.Create(this);
		}
		public new virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		public virtual string GetNamePath()
		{
			string Result = default(string);
			Result = TPersistentHelper.GetNamePath(this);
			return Result;
		}
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify Result = default(IDesignerNotify);
			Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		#region Dispatch and such
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new class MetaTIWTemplateFiles : TClassReference
		{
			public static MetaTIWTemplateFiles Instance;
			public MetaTIWTemplateFiles()
				:
				base()
			{
				FInstanceTypeHandle = typeof(TIWTemplateFiles).TypeHandle;
			}
			static MetaTIWTemplateFiles()
			{
				Instance = new MetaTIWTemplateFiles();
				// The outer class's static constructor is run here as well, so creating the meta
				// reference also runs the unit's initialization.
				RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles).TypeHandle);
			}
			public virtual object Create(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera)
			{
				object Result = default(object);
				Result = new TIWTemplateFiles(ADefault, AIE, ANetscape6, ANetscape7, AOpera);
				return Result;
			}
			public virtual object Create()
			{
				object Result = default(object);
				Result = new TIWTemplateFiles();
				return Result;
			}
		}
		public new void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClassReference))]
		public new TClassReference ClassType()
		{
			TClassReference result = default(TClassReference);
			result = TObjectHelper.ClassType(this);
			return result;
		}
		/// <summary>
		/// These static class-level queries take the meta class reference as Self and pass straight
		/// through to the object helper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static new string ClassName(MetaTIWTemplateFiles Self)
		{
			string result = default(string);
			result = TObjectHelper.ClassName(Self);
			return result;
		}
		[TMethodAttribute(4u)]
		public static new bool ClassNameIs(MetaTIWTemplateFiles Self, [In] string Name)
		{
			bool result = default(bool);
			result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(TClassReference))]
		public static new TClassReference ClassParent(MetaTIWTemplateFiles Self)
		{
			TClassReference result = default(TClassReference);
			result = TObjectHelper.ClassParent(Self);
			return result;
		}
		[TMethodAttribute(4u)]
		public static new Type ClassInfo(MetaTIWTemplateFiles Self)
		{
			Type result = default(Type);
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		[TMethodAttribute(4u)]
		public static new bool InheritsFrom(MetaTIWTemplateFiles Self, TClassReference AClass)
		{
			bool result = default(bool);
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		[TMethodAttribute(4u)]
		public static new MemberInfo MethodAddress(MetaTIWTemplateFiles Self, [In] string AName)
		{
			MemberInfo result = default(MemberInfo);
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		[TMethodAttribute(4u)]
		public static new string MethodName(MetaTIWTemplateFiles Self, MemberInfo ACode)
		{
			string result = default(string);
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		/// <summary>
		/// This forces the unit class's static constructor to run before the first use of
		/// TIWTemplateFiles.
		/// </summary>
		static TIWTemplateFiles()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
		}
		#endregion
	}
	#endregion Class TIWTemplateFiles
}

namespace IWLayoutMgrForm
{
	#region Class TIWLayoutMgrForm
	[TUnitName("IWLayoutMgrForm")]
	public class TIWLayoutMgrForm : IWContainerLayout.TIWContainerLayout
	{
		/// <summary>
		/// After base initialization, the layout allows frames and switches to grid layout.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			SetAllowFrames(true);
			SetLayoutType(IWContainerLayout.TIWLayoutType.ltGrid);
		}
		/// <summary>
		/// When the container supports the HTML 4.0 form interface, "FormOnsubmit()" is wired to
		/// the body's onLoad attribute and also queued in the page's init procedure. The cast
		/// assumes the page context is a TIWPageContext40.
		/// </summary>
		public override void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext)
		{
			base.ProcessControls(AContainerContext, APageContext);
			Component test = Container.InterfaceInstance();
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(test, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
			{
				APageContext.BodyTag.AddStringParam("onLoad", "FormOnsubmit()");
				(APageContext as IWRenderContext.TIWPageContext40).AddToInitProc("FormOnsubmit();");
			}
		}
		/// <summary>
		/// This method decorates a control's tag before the base class processes it. Only controls
		/// that have a tag and support the HTML 4.0 component interface are changed.
		/// </summary>
		public override void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl)
		{
			IWHTMLTag.TIWHTMLTag Tag = ((AContainerContext.get_ComponentContext(AControl.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext)
					.HTMLTag);
			IWRenderContext.TIWBaseHTMLComponentContext Context = (AContainerContext.get_ComponentContext(AControl.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext);
			if (Tag != null)
			{
				Component test = AControl.InterfaceInstance();
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(test, typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle))
				{
					IWHTML40Interfaces.IIWHTML40Component test2 = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance());
					// A CSS class is filled in only when the tag has none yet, so an explicitly
					// set class is kept.
					if (string.IsNullOrEmpty(Tag.Params["class"]))
					{
						Tag.AddStringParam
						(
								"class"
								, test2.RenderCSSClass(null)
						);
					}
					// A tag whose id is the control's HTML name plus "_div" gets its style as a
					// page-level rule instead of inline. For example, HTMLName "EDIT1" with id
					// "EDIT1_div" adds a rule with the selector "#EDIT1.tpos".
					if ((Tag.Params["id"] ?? "") == AControl.HTMLName + "_div")
					{
						(APageContext as IWRenderContext.TIWPageContext40).AddStyle
						(
							"#" + AControl.HTMLName + ".tpos{" + "\r\n"
							+ test2.RenderStyle(Context) + "\r\n"
							+ "this isn't going to be seen so we can do nasty things like this:" + "\r\n"
							+ "\' \'; (something like this)};"
						);
					}
					else
					{
						// Otherwise the rendered style is placed before any existing inline style,
						// and the result replaces the style attribute.
						Tag.AddStringParam
						(
							"style"
							, test2.RenderStyle(Context) + Tag.Params["style"]
						);
					}
				}
			}
			base.ProcessControl(AContainerContext, APageContext, AControl);
		}
		public override void Process
		(
			IWStreams.TIWRenderStream ABuffer
			, IWBaseRenderContext.TIWContainerContext AContainerContext
			, IWBaseRenderContext.TIWBasePageContext APageContext
		)
		{
			// The page context is taken as TIWPageContext40 without a check. chAjax is true only
			// when a web application exists and reports Terminated, and in that case the form tag
			// is not rendered further down.
			IWRenderContext.TIWPageContext40 page = (APageContext as IWRenderContext.TIWPageContext40);
			bool chAjax = page.WebApplication!=null&&page.WebApplication.Terminated;

			IWStreams.TIWRenderStream ctrlBuffer = new IWStreams.TIWRenderStream();
			try
			{
				// localTag is the current wrapper that collects adjacent input or submit controls.
				// It is rendered into ctrlBuffer, freed and replaced whenever a control must be
				// written outside it. For example, the sequence edit, label, button, button yields
				// FORM(edit), label, FORM(button, button).
				var localTag = CreateLocalTag(this);
				try
				{
					int LoopEnd = AContainerContext.ComponentsCount;
					for (int ctrlIdx = 0; ctrlIdx < LoopEnd; ctrlIdx++)
					{
						// Only base components are rendered. Other entries in the component list
						// are skipped.
						if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(AContainerContext.get_ComponentsList(ctrlIdx)))
						{
							IWBaseHTMLInterfaces.IIWBaseHTMLComponent Control = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(ctrlIdx));
							IWHTMLTag.TIWHTMLTag Tag = (
									AContainerContext.get_ComponentContext
									(
										Control.HTMLName
									) as IWRenderContext.TIWBaseHTMLComponentContext
							).HTMLTag;
							if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AContainerContext.get_ComponentsList(ctrlIdx)))
							{
								// A container always closes the open wrapper first, so its output
								// never ends up inside a group that began before it.
								if (localTag.Contents.Count > 0)
								{
									localTag.Render(ctrlBuffer);
									object freedTag = localTag;
									Borland.Vcl.Units.SysUtils.FreeAndNil(ref freedTag);
									localTag = CreateLocalTag(this);
								}
								object child = Control.InterfaceInstance();
								if (Control.SupportsInput() || Control.SupportsSubmit())
								{
									// Input-capable containers other than tab controls and HTML
									// containers are rendered into a temporary buffer and added to
									// the fresh wrapper. Tab controls and HTML containers are
									// written directly into ctrlBuffer.
									if (!(child is IWCompTabControl.TIWTabControl) && !(child is IWHTMLContainer.TIWHTMLContainer))
									{
										IWStreams.TIWRenderStream LBuffer = new IWStreams.TIWRenderStream();
										try
										{
											Control.MakeHTMLTag(Tag, LBuffer);
											localTag.Contents.AddBuffer(LBuffer, false);
										}
										finally
										{
											LBuffer.Free();
										}
									}
									else
									{
										if (Tag != null)
										{
											Control.MakeHTMLTag(Tag, ctrlBuffer);
										}
									}
								}
								else
								{
									if (Tag != null)
									{
										Control.MakeHTMLTag(Tag, ctrlBuffer);
									}
								}
							}
							else
							{
								if (Tag != null)
								{
									// Input or submit controls are appended to the current
									// wrapper, which lets consecutive ones share a single FORM or
									// SPAN.
									if (Control.SupportsInput() || Control.SupportsSubmit())
									{
										IWStreams.TIWRenderStream LBuffer = new IWStreams.TIWRenderStream();
										try
										{
											Control.MakeHTMLTag(Tag, LBuffer);
											localTag.Contents.AddBuffer(LBuffer, false);// add the current buffer
										}
										finally
										{
											LBuffer.Free();
										}
									}
									else
									{
										// A control with no input or submit support ends the
										// current group. The group is rendered and replaced only
										// if it holds content, then the control is written
										// directly.
										if (localTag.Contents.Count > 0)
										{
											localTag.Render(ctrlBuffer);
											object freedTag = localTag;
											Borland.Vcl.Units.SysUtils.FreeAndNil(ref freedTag);
											localTag = CreateLocalTag(this);
										}
										Control.MakeHTMLTag(Tag, ctrlBuffer);
									}
								}
							}
						}

					}
				}
				finally
				{
					// Any group still open when the loop ends, or when an exception is raised, is
					// rendered into ctrlBuffer before the wrapper is freed.
					if (localTag.Contents.Count > 0)
					{
						localTag.Render(ctrlBuffer);
					}
					object freedTag = localTag;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref freedTag);
					localTag = null;
				}

				// Only a base form container gets a full HTML document. Any other container passes
				// its control markup straight to ABuffer.
				if (Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					if (!string.IsNullOrEmpty(page.DocType))
					{
						ABuffer.WriteString(page.DocType + "\r\n");
					}
					// The charset passed to iif is the server controller's CharSet, with "UTF-8"
					// as the alternative. The title element is built from page.Title through the
					// same iif helper, with an empty string as the alternative.
					ABuffer.WriteString
					(
						"<html><head>" + IWUtils.Units.IWUtils.DebugEOL
							+ "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET="
									+ SWSystem.Units.SWSystem.iif
									(
											IWGlobal.Units.IWGlobal.GServerController.CharSet,
											IWGlobal.Units.IWGlobal.GServerController.CharSet,
											"UTF-8"
									) + "\">" + IWUtils.Units.IWUtils.DebugEOL
                            + "<meta http-equiv=\"cache-control\" content=\"no-cache\">"+ IWUtils.Units.IWUtils.DebugEOL
                            + "<meta http-equiv=\"pragma\" content=\"no-cache\">" + IWUtils.Units.IWUtils.DebugEOL
							+ @" <meta http-equiv=""Content-Script-Type"" content=""text/javascript"">" + IWUtils.Units.IWUtils.DebugEOL
							+ SWSystem.Units.SWSystem.iif
							(
									page.Title
									, "<TITLE>" + page.Title + "</TITLE>" + IWUtils.Units.IWUtils.DebugEOL
									, ""
							)
					);
					// The page's style tag is rendered inside the head, so it includes the ".tpos"
					// rules added earlier by ProcessControl.
					page.StyleTag.Render(ABuffer);
					// The blend page-transition meta tag is written only when page transitions are
					// enabled and the request's user agent does not contain "MSIE 5". The script
					// section and HeadContent follow, closed by "</script>".
					ABuffer.WriteString
					(
						(
								IWGlobal.Units.IWGlobal.GServerController.PageTransitions
								&&
								!(Borland.Delphi.Units.System.Pos("MSIE 5", page.WebApplication.Request.UserAgent) != 0)
								?
								"<meta http-equiv=\"Page-Enter\" content=\"blendTrans(Duration=0.25)\">"
										 + IWUtils.Units.IWUtils.DebugEOL
								:
								""
						)
								+ IWUtils.Units.IWUtils.DebugEOL
								+ ScriptSection(page)
								+ HeadContent + IWUtils.Units.IWUtils.DebugEOL
								+ @"	</script>" + IWUtils.Units.IWUtils.DebugEOL

					);
					// The page form tag is appended after the controls in ctrlBuffer, and only on
					// a full page update without chAjax.
					if (!chAjax && page.UpdateMode == IWRenderContext.TIWBasePageContext.TIWPageUpdateMode.piwmFull)
					{
						page.FormTag.Render(ctrlBuffer);
					}
					// The collected markup becomes the body's contents, so the body tag wraps
					// everything written after the head.
					page.BodyTag.Contents.AddBuffer(ctrlBuffer, false);
					page.BodyTag.Render(ABuffer);
					ABuffer.WriteString("</html>" + IWUtils.Units.IWUtils.DebugEOL);
				}
				else
				{
					ABuffer.WriteRenderStream(ctrlBuffer);
				}
			}
			finally
			{
				ctrlBuffer.Free();
			}
		}
		/// <summary>
		/// The result is null unless the control is a base control inside a container that supports
		/// either the HTML 4.0 form or the HTML 4.0 container interface.
		/// </summary>
		public override string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			string result = default(string);
			result = null;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(AControl.InterfaceInstance()))
			{
				IWBaseInterfaces.IIWBaseControl test = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance());
				IWHTML40Interfaces.IIWHTML40Control test2 = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(AControl.InterfaceInstance());
				Component test3 = Container.InterfaceInstance();
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(test3, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
				{
					// For forms, position text is appended only when RenderPosition is set and the
					// control has a parent container. For example, left 10, top 20 with
					// RenderAbsolute set gives the base style plus
					// "position:absolute;left:10px;top:20px;".
					result = base.RenderStyle(AControl) + SWSystem.Units.SWSystem.iif(test2.StyleRenderOptions.RenderPosition, SWSystem.Units.SWSystem.iif(test.ParentContainer() != null, SWSystem.Units.SWSystem.iif(test2.StyleRenderOptions.RenderAbsolute, "position:absolute;", "") + "left:" + Borland.Vcl.Units.SysUtils.IntToStr(test2.HTMLLeft) + "px;" + "top:" + Borland.Vcl.Units.SysUtils.IntToStr(test2.HTMLTop) + "px;", ""), "");
				}
				else
				{
					Component container = Container.InterfaceInstance();
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(container, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle))
					{
							int left = test2.HTMLLeft;
							int top = test2.HTMLTop;
							// For non-form containers the same values are used, but the text
							// differs. It has a space after "top:" and no trailing semicolon, for
							// example "left:10px;top: 20px".
							result = base.RenderStyle(AControl) + SWSystem.Units.SWSystem.iif(test2.StyleRenderOptions.RenderPosition, SWSystem.Units.SWSystem.iif(test.ParentContainer()!=null, SWSystem.Units.SWSystem.iif(test2.StyleRenderOptions.RenderAbsolute, "position:absolute;", "") + "left:"+Borland.Vcl.Units.SysUtils.IntToStr(left)+"px;top: "+Borland.Vcl.Units.SysUtils.IntToStr(top)+"px", ""), "");
					}
				}
			}
			return result;
		}
		static TIWLayoutMgrForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
		}
		public TIWLayoutMgrForm(Component AOnwer)
			:
			base(AOnwer)
		{
		}
		/// <summary>
		/// A FORM with an empty onSubmit attribute is returned unless the layout's NoFormTag is
		/// set, in which case a SPAN is returned. Each call creates a new tag, and the caller is
		/// responsible for freeing it.
		/// </summary>
		private static IWHTMLTag.TIWHTMLTag CreateLocalTag([In] TIWLayoutMgrForm backref)
		{
			IWHTMLTag.TIWHTMLTag result = default(IWHTMLTag.TIWHTMLTag);
			if (!backref.NoFormTag)
			{
				result = new IWHTMLTag.TIWHTMLTag("FORM");
				result.AddStringParam("onSubmit", "");
			}
			else
			{
				result = new IWHTMLTag.TIWHTMLTag("SPAN", null);
			}
			return result;
		}

		#region Class MetaTIWLayoutMgrForm
		/// <summary>
		/// The nested meta class sets its instance type and class parent, keeps a single static
		/// Instance, and its Create override builds a TIWLayoutMgrForm for the given owner.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new class MetaTIWLayoutMgrForm : IWContainerLayout.TIWContainerLayout.er
		{
			public static MetaTIWLayoutMgrForm Instance;
			public MetaTIWLayoutMgrForm()
				:
				base()
			{
				FInstanceTypeHandle = typeof(TIWLayoutMgrForm).TypeHandle;
				FClassParent = IWContainerLayout.TIWContainerLayout.er.bhw;
			}
			static MetaTIWLayoutMgrForm()
			{
				Instance = new MetaTIWLayoutMgrForm();
				RuntimeHelpers.RunClassConstructor(typeof(TIWLayoutMgrForm).TypeHandle);
			}
			public override object Create(Component AOnwer)
			{
				object Result = default(object);
				Result = new TIWLayoutMgrForm(AOnwer);
				return Result;
			}
		}
		#endregion
	}
	#endregion Class TIWLayoutMgrForm
}
#pragma warning restore 109
