/*
 * Turns the components of a container context into page markup and registers what the page needs
 * for each of them. ProcessControls walks the components in index order and hands each one to the
 * virtual ProcessControl. ProcessControl fills missing ID and NAME parameters on the control's
 * tag. It then handles partial updates by wrapping the tag in an update SPAN or by queuing an
 * IWUpdate script, registers hidden inputs, and appends the component context to the page.
 * ScriptSection builds the head script block from the page context's code. Process and RenderStyle
 * do no work here and are overridden by subclasses such as TIWLayoutMgrForm.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseRenderContext;
using IWRenderContext;
using IWStreams;
using IWHTMLTag;

namespace IWContainerLayout
{
	[Borland.Delphi.TUnitName("IWContainerLayout")]
	public partial class TIWContainerLayout : IWBaseContainerLayout.TIWBaseContainerLayout
	{
		protected internal bool FAllowFrames;
		protected internal IWContainerLayout.TIWLayoutType FLayoutType;
		/// <summary>
		/// This and SetLayoutType are the only writers of the read-only AllowFrames and LayoutType
		/// properties; TIWLayoutMgrForm calls both from InitControl.
		/// </summary>
		protected internal void SetAllowFrames(bool AValue)
		{
			FAllowFrames = AValue;
		}

		/// <summary>
		/// The output has a fixed order: the external IWPreScript file, then the page's pre-script
		/// and link files, then one inline script element. That element holds the page JavaScript,
		/// an InitIWCLObjects function wrapping IWCLInitProc, and an Initialize function that runs
		/// InitProcCode before OnReadyProcCode.
		/// </summary>
		protected internal virtual string ScriptSection(TIWPageContext40 APageContext)
		{
			string _Result = default(string);
			// When internal files are used or the application runs as ISAPI, the script URL gets a
			// fixed suffix after ".js_"; otherwise the plain file name is requested.
			if (IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles || IWGlobal.Units.IWGlobal.GAppType == global::IWGlobal.TIWAppType.atISAPI)
			{
				_Result = "<script type=\"text/javascript\" src=\"" + APageContext.WebApplication.InternalURLBase + "/js/IWPreScript.js_" + "9.0.42" + "\"></script>" + IWUtils.Units.IWUtils.DebugEOL;
			}
			else
			{
				_Result = "<script type=\"text/javascript\" src=\"" + APageContext.WebApplication.InternalURLBase + "/js/IWPreScript.js\"></script>" + IWUtils.Units.IWUtils.DebugEOL;
			}
			_Result += APageContext.RenderPreScriptFiles() + APageContext.RenderLinkFiles();
			_Result = _Result + "<script type=\"text/javascript\">" + IWUtils.Units.IWUtils.DebugEOL + APageContext.JavaScript + IWUtils.Units.IWUtils.DebugEOL;
			_Result = _Result + "function InitIWCLObjects() {" + IWUtils.Units.IWUtils.DebugEOL + APageContext.IWCLInitProc + IWUtils.Units.IWUtils.DebugEOL + "}";
			// The literal CRLF keeps InitIWCLObjects and Initialize on separate lines even when
			// DebugEOL is empty.
			_Result = _Result + "\r\n" + "function Initialize() {" + IWUtils.Units.IWUtils.DebugEOL + APageContext.InitProcCode + IWUtils.Units.IWUtils.DebugEOL + APageContext.OnReadyProcCode;
			_Result = _Result + IWUtils.Units.IWUtils.DebugEOL + "}" + IWUtils.Units.IWUtils.DebugEOL + "</script>" + IWUtils.Units.IWUtils.DebugEOL;
			return _Result;
		}

		protected internal void SetLayoutType(IWContainerLayout.TIWLayoutType AType)
		{
			FLayoutType = AType;
		}

		/// <summary>
		/// The component context found under the control's HTMLName is used without a null check,
		/// and APageContext is cast to TIWPageContext40, so both must be of those types. Tag
		/// changes made here are complete before the context is appended to the page at the end.
		/// </summary>
		public virtual void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl)
		{
			TIWBaseHTMLComponentContext iWBaseHTMLComponentContext = default(TIWBaseHTMLComponentContext);
			TIWHTMLTag vIWHTMLTag = default(TIWHTMLTag);
			bool UseInvisibles = default(bool);
			Borland.Vcl.TStringList vIds = default(Borland.Vcl.TStringList);
			Component ComponentBeingProcessed = this.Container.InterfaceInstance();
			// Invisible controls register their hidden inputs only when the container implements
			// IIWInvisibleControlRenderer and its RenderInvisibleControls is true.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ComponentBeingProcessed, typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle))
			{
				UseInvisibles = ((IWBaseInterfaces.IIWInvisibleControlRenderer) this.Container).RenderInvisibleControls;
			}
			else
			{
				UseInvisibles = false;
			}
			vIds = new TStringList();
			try
			{
				iWBaseHTMLComponentContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as TIWBaseHTMLComponentContext;
				vIWHTMLTag = iWBaseHTMLComponentContext.HTMLTag;
				if (vIWHTMLTag != null)
				{
					// ID is filled only when empty, so an ID the control set itself is kept; NAME
					// is added likewise, but only for input controls.
					if (Borland.Delphi.Units.System.CompStr(vIWHTMLTag.Params["ID"], "") == 0)
					{
						vIWHTMLTag.AddStringParam("ID", AControl.HTMLName);
					}
					if (AControl.SupportsInput() && Borland.Delphi.Units.System.CompStr(vIWHTMLTag.Params["NAME"], "") == 0)
					{
						vIWHTMLTag.AddStringParam("NAME", AControl.HTMLName);
					}
				}
				// Menus are excluded from all partial-update handling.
				if (((APageContext as TIWPageContext40).UpdateMode == IWTypes.TIWFormUpdateMode.umPartial) && !(AControl.InterfaceInstance() is IWCompMenu.TIWMenu))
				{
					if ((APageContext as TIWPageContext40).WebApplication.IsPartialUpdate)
					{
						// With UpdateTree set, the tag is placed inside a SPAN with id HTMLName +
						// "_UPDATE". For example, IWEDIT1 gets IWEDIT1_UPDATE.
						if (AContainerContext.UpdateTree)
						{
							if (vIWHTMLTag != null)
							{
								TIWHTMLTag vSpan = new TIWHTMLTag("SPAN", null);
								vSpan.AddStringParam("id", AControl.HTMLName + "_UPDATE");
								if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
								{
									if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible)
									{
										vSpan.Contents.AddTagAsObject(vIWHTMLTag, true);
									}
									else
									{
										// A hidden base control is replaced by an empty span that
										// keeps the control's id, its own tag is freed, and the
										// context's tag becomes the wrapper SPAN.
										TIWHTMLTag vEmpty = vSpan.Contents.AddTag("span", false);
										vEmpty.AddStringParam("id", AControl.HTMLName);
										if (vIWHTMLTag != null)
										{
											vIWHTMLTag.Free();
										}
										iWBaseHTMLComponentContext.HTMLTag = vSpan;
									}
								}
								else
								{
									vSpan.Contents.AddTagAsObject(vIWHTMLTag, true);
								}
							}
						}
						else if (vIWHTMLTag != null && (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance()) == null || IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance()).DoRefreshControl))
						{
							string vBuffer = null;
							string vText2 = null;
							TIWRenderStream vStream = new TIWRenderStream();
							try
							{
								AControl.MakeHTMLTag(vIWHTMLTag, vStream);
								vBuffer = vStream.Extract();
							}
							finally
							{
								if (vStream != null)
								{
									vStream.Free();
								}
							}
							Borland.Vcl.TStringList vText = new TStringList();
							try
							{
								// The rendered HTML is cut into 128-character pieces, each turned
								// into a JS string literal. For example, 300 characters give
								// pieces of 128, 128 and 44.
								while (vBuffer != null && vBuffer.Length > 0)
								{
									vText.Add(IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, Borland.Delphi.Units.System.Copy(vBuffer, 1, 128)));
									Borland.Delphi.Units.System.Delete(ref vBuffer, 1, 128);
								}
								vText2 = "l='";
								while (vText.Count > 0)
								{
									// Integer division detects when appending a piece would cross
									// a multiple of 4090 characters; the statement is then closed
									// and continued with "l+='". For example, length 4080 plus a
									// 20-character piece gives 0 versus 1, so a new statement
									// starts.
									if (vText2.Length / 4090 < (vText2.Length + vText.get_Strings(0).Length) / 4090)
									{
										vText2 = vText2 + "';" + "\r\n" + "l+='";
									}
									vText2 = vText2 + vText.get_Strings(0);
									vText.Delete(0);
								}
							}
							finally
							{
								{
									if (vText != null)
									{
										vText.Free();
									}
								}
							}
							vText2 = vText2 + "';";
							// The assembled string is assigned to l and passed to IWUpdate with
							// the control's HTMLName, and the script is queued in the page's
							// update-controls code.
							vBuffer = vText2 + "\r\n" + "IWUpdate('" + AControl.HTMLName + "',l);" + "\r\n";
							(APageContext as TIWPageContext40).AddToUpdateControlsProc(vBuffer);
						}
					}
					else if (vIWHTMLTag != null)
					{
						TIWHTMLTag vSpan = new TIWHTMLTag("SPAN", null);
						vSpan.AddStringParam("id", AControl.HTMLName + "_UPDATE");
						if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
						{
							if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible)
							{
								vSpan.Contents.AddTagAsObject(vIWHTMLTag, true);
							}
							else
							{
								TIWHTMLTag vEmpty = vSpan.Contents.AddTag("span", false);
								vEmpty.AddStringParam("id", AControl.HTMLName);
								if (vIWHTMLTag != null)
								{
									vIWHTMLTag.Free();
								}
								iWBaseHTMLComponentContext.HTMLTag = vSpan;
							}
						}
						else
						{
							vSpan.Contents.AddTagAsObject(vIWHTMLTag, true);
						}
					}
				}
				// Input controls report their input names, which become hidden inputs only for
				// multipart form-data encoding and, for base controls, only when visible or when
				// invisibles are rendered. Controls that only need a form tag register their
				// HTMLName.
				if (AControl.SupportsInput() || AControl.NeedsFormTag())
				{
					vIds.Clear();
					if (AControl.SupportsInput())
					{
						IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).GetInputControlNames(vIds);
						if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
						{
							if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible || UseInvisibles)
							{
								if (IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).ControlEncode == IWTypes.TIWControlEncode.ceMPFormData)
								{
									while (vIds.Count > 0)
									{
										APageContext.AppendHiddenInput(vIds.get_Strings(0));
										vIds.Delete(0);
									}
								}
							}
						}
						else
						{
							if (IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).ControlEncode == IWTypes.TIWControlEncode.ceMPFormData)
							{
								while (vIds.Count > 0)
								{
									APageContext.AppendHiddenInput(vIds.get_Strings(0));
									vIds.Delete(0);
								}
							}
						}
					}
					else
					{
						APageContext.AppendHiddenInput(AControl.HTMLName);
					}
				}
				APageContext.AppendContext(iWBaseHTMLComponentContext);
			}
			finally
			{
				{
					if (vIds != null)
					{
						vIds.Free();
					}
				}
			}
		}

		/// <summary>
		/// Each component is processed through the virtual ProcessControl, so a subclass override
		/// runs for every control. Afterwards the entry under its ComponentName is passed to
		/// DoHTMLTag when it is a TIWHTMLTag. The loop counts from 0 to ComponentsCount - 1, and a
		/// count of zero processes nothing.
		/// </summary>
		public virtual void ProcessControls([In] IWBaseRenderContext.TIWContainerContext AContainerContext, [In] IWRenderContext.TIWBaseHTMLPageContext APageContext)
		{
			int vEnd = default(int);
			int vIdx = default(int);
			IWBaseHTMLInterfaces.IIWBaseHTMLComponent vControl = default(IWBaseHTMLInterfaces.IIWBaseHTMLComponent);
			TIWHTMLTag vTag = default(TIWHTMLTag);
			vEnd = AContainerContext.ComponentsCount - 1;
			vIdx = 0;
			if (vEnd >= vIdx)
			{
				vEnd++;
				do
				{
					vControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(vIdx));
					this.ProcessControl(AContainerContext, APageContext, vControl);
					vTag = AContainerContext[vControl.ComponentName] as TIWHTMLTag;
					if (vTag != null)
					{
						vControl.DoHTMLTag(vTag);
					}
					vIdx++;
				} while (vIdx != vEnd);
			}
		}

		/// <summary>
		/// Returns an empty string; TIWLayoutMgrForm prepends this result to its position styles.
		/// </summary>
		public virtual string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			string _Result = default(string);
			_Result = "";
			return _Result;
		}

		/// <summary>
		/// Does nothing here; TIWLayoutMgrForm overrides it to write the markup.
		/// </summary>
		public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
		{
		}

		[Browsable(false)]
		public bool AllowFrames
		{
			get
			{
				bool Result = default(bool);
				Result = FAllowFrames;
				return Result;
			}
		}

		[Browsable(false)]
		public IWContainerLayout.TIWLayoutType LayoutType
		{
			get
			{
				IWContainerLayout.TIWLayoutType Result = default(IWContainerLayout.TIWLayoutType);
				Result = FLayoutType;
				return Result;
			}
		}

		static TIWContainerLayout()
		{
			// Runs the unit class constructor before the type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
		}

		public TIWContainerLayout([In] Component AOnwer) : base(AOnwer)
		{
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWContainerLayout : IWBaseContainerLayout.TIWBaseContainerLayout.MetaClass
		{
			/// <summary>
			/// Assigned once by the static constructor below.
			/// </summary>
			public static MetaTIWContainerLayout Instance;
			/// <summary>
			/// Records the instance type and links to the base layout's metaclass as parent.
			/// </summary>
			public MetaTIWContainerLayout() : base()
			{
				FInstanceTypeHandle = typeof(TIWContainerLayout).TypeHandle;
				FClassParent = IWBaseContainerLayout.TIWBaseContainerLayout.MetaClass.Instance;
			}

			static MetaTIWContainerLayout()
			{
				Instance = new TIWContainerLayout.MetaTIWContainerLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWContainerLayout).TypeHandle);
			}

			/// <summary>
			/// Creates a layout owned by AOnwer.
			/// </summary>
			public override object Create(Component AOnwer)
			{
				object _Result = default(TIWContainerLayout);
				_Result = new TIWContainerLayout(AOnwer);
				return _Result;
			}
		}
	}
}
