using System;
using System.ComponentModel;
using Borland.Delphi;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWStreams;
using IWWapTag;
using IWWAPRenderContext;
using IWWapContainerLayout;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace IWWMLFormLayout 
{
	[Borland.Delphi.TUnitName("IWWMLFormLayout")]
	public partial class TIWWMLFormLayout : IWWapContainerLayout.TIWWMLContainerLayout 
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWWMLFormLayout : IWWapContainerLayout.TIWWMLContainerLayout.MetaTIWWMLContainerLayout 
		{
			public MetaTIWWMLFormLayout() : base()
			 {
				FInstanceTypeHandle = typeof(TIWWMLFormLayout).TypeHandle;
				FClassParent = IWWapContainerLayout.TIWWMLContainerLayout.MetaTIWWMLContainerLayout.Instance;
			 }
			static MetaTIWWMLFormLayout()
			{
				Instance = new TIWWMLFormLayout.MetaTIWWMLFormLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWWMLFormLayout).TypeHandle);
			}
			public override object Create(System.ComponentModel.Component AOnwer) { return (new TIWWMLFormLayout(AOnwer)); }
		} // Class MetaTIWWMLFormLayout
		protected internal override void InitControl()
		{
			base.InitControl();
			FNewLineAfterEachControl = true;
		} // InitControl

		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			int i = 0;
			IWWapTag.TIWWAPTag waptag = null;
			IWStreams.TIWRenderStream SemiStream = null;
			string Test = null;
			IWBaseWAPInterfaces.IIWBaseWAPControl bc = null;
			IWWapTag.TIWWAPTag hidden = null;
			IWWAPRenderContext.TIWBaseWAPComponentContext AContext = null;
			IWWAPRenderContext.TIWPageContextWAP WAPPageContext = APageContext as IWWAPRenderContext.TIWPageContextWAP;
			SemiStream = new IWStreams.TIWRenderStream();
			try
			{
				int lastIndex = AContainerContext.ComponentsCount - 1;
				for (i = 0; i <= lastIndex; i++)
				{
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AContainerContext.get_ComponentsList(i), typeof(IWBaseWAPInterfaces.IIWBaseWAPControl).TypeHandle))
					{
						bc = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AContainerContext.get_ComponentsList(i));
						try
						{
							AContext = AContainerContext.get_ComponentContext(bc.ComponentName) as TIWBaseWAPComponentContext;
							waptag = AContext.MarkupLanguageTag as TIWWAPTag;
							if ((IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(i)).Visible) && !(waptag == null))
							{
								if (bc.SupportsInput())
								{
									if (string.IsNullOrEmpty(waptag.Params[string.Intern(IWVCLComponent.StringTable.Get("", 1613222207))]))
									{
										waptag.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 105446479)), bc.ComponentName);
									}
									hidden = new IWWapTag.TIWWAPTag(string.Intern(IWVCLComponent.StringTable.Get("", 205194668)), IWMarkupLanguageTag.TIWCloseTag.ctTag, null, default(IWWapTag.TIWWAPTag.TWAPTagOption));
									hidden.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 1797867557)), bc.ComponentName);
									hidden.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 359213318)), string.Concat(string.Intern(IWVCLComponent.StringTable.Get("", 300173107)), bc.ComponentName, string.Intern(IWVCLComponent.StringTable.Get("", 1517396567))));
									WAPPageContext.FormTag.Contents.AddTagAsObject(hidden, false);
									WAPPageContext.PostFields = string.Concat(WAPPageContext.PostFields, hidden.Render());
								}
								try
								{
									bc.MakeWAPTag(waptag, SemiStream);
									if (FNewLineAfterEachControl)
									{
										SemiStream.WriteString("<br/>");
									}
								}
								catch (Borland.Vcl.EAbort)
								{
								}
							}
						}
						finally
						{
							bc = null;
						}
					}
				}
				if (Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					AStream.WriteString(string.Concat(new string[] { "<?xml version=\"1.0\"?>", IWUtils.Units.IWUtils.DebugEOL, "<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">", IWUtils.Units.IWUtils.DebugEOL, "<wml>", IWUtils.Units.IWUtils.DebugEOL, "<card id=\"card1\" title=\"", WAPPageContext.Title, string.Intern(IWVCLComponent.StringTable.Get("", 2004831085)), IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 803709531)), IWUtils.Units.IWUtils.DebugEOL }));
					AStream.WriteRenderStream(SemiStream);
					AStream.WriteString(string.Concat(IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 963647042))));
					if ((WAPPageContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
						WAPPageContext.FormTag.Render(AStream);
					AStream.WriteString(string.Concat(IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 1467598205)), IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 49402653))));
					Test = AStream.Extract();
					Test = Test.Replace("{$FORMTAG$}", WAPPageContext.PostFields);
					AStream.WriteString(Test);
				}
				else
				{
					AStream.WriteRenderStream(SemiStream);
				}
			}
			finally
			{
				SemiStream.Free();
			}
		} // Process

		static TIWWMLFormLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWMLFormLayout.Units.IWWMLFormLayout).TypeHandle);
		}
		public TIWWMLFormLayout(System.ComponentModel.Component AOnwer) : base(AOnwer)
		 {
		} // Create

		[Browsable(false)]
		public bool NewLineAftereachControl
		{
			get
			{
				return FNewLineAfterEachControl;
			}
			set	{ FNewLineAfterEachControl = value; }
		} // NewLineAftereachControl
	} // Class TIWWMLFormLayout
} // Unit IWWMLFormLayout
