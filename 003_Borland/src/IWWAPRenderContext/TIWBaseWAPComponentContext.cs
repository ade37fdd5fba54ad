namespace IWWAPRenderContext
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Borland.Delphi;
	using IWBaseRenderContext;
	using IWWapTag;
	
	/// <summary>
	/// Render context of one WAP component: the component's WAP tag and the WAP page it is
	/// rendered into.
	/// </summary>
	[TUnitName("IWWAPRenderContext")]
	public partial class TIWBaseWAPComponentContext : TIWBaseComponentContext
	{
		internal TIWPageContextWAP FPageContext;
		
		public TIWBaseWAPComponentContext(System.ComponentModel.Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) : base(AComponent, AContainerContext, APageContext)
		{
			FPageContext = APageContext as TIWPageContextWAP;
		}
		
		[Browsable(false)]
		public TIWPageContextWAP PageContext
		{
			get
			{
				return FPageContext;
			}
		}
		
		/// <summary>
		/// The component's markup tag as a WAP tag; null when the tag is of another kind.
		/// </summary>
		[Browsable(false)]
		public TIWWAPTag WapTag
		{
			get
			{
				return MarkupLanguageTag as TIWWAPTag;
			}
		}
		
		/// <summary>
		/// Class reference for TIWBaseWAPComponentContext, which WAP controls return from
		/// ComponentContextClass: Instance holds the one instance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class Meta : TIWBaseComponentContext.MetaTIWBaseComponentContext
		{
			public static Meta Instance;
			
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPComponentContext).TypeHandle;
				FClassParent = TIWBaseComponentContext.MetaTIWBaseComponentContext.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWBaseWAPComponentContext.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPComponentContext).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
			{
				return new TIWBaseWAPComponentContext(AComponent, AContainerContext, APageContext);
			}
		}
		
		static TIWBaseWAPComponentContext()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
		}
	}
}
