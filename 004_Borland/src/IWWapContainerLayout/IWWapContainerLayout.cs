/*
 * Base layout for WAP containers, with WML and XHTML-MP variants that add only constructors and
 * metaclasses. ProcessControls walks the container context's component list in index order and
 * converts each entry to IIWBaseWAPComponent. It hands each one to ProcessControl, which looks up
 * that component's context by name and appends it to the page context. Process writes nothing to
 * the stream and RenderStyle returns an empty string, so descendants must supply any actual
 * output.
 */
using System.Diagnostics;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWWapContainerLayout
{

	/**
	 * <summary>
	 *   is a helper class for writeing Wap layout layout managers
	 * </summary>
	 */
	/// <summary>
	///  is a helper class for writeing Wap layout layout managers
	/// </summary>
	[TUnitName("IWWapContainerLayout")]
	public partial class TIWWapContainerLayout : IWBaseContainerLayout.TIWBaseContainerLayout
	{

		/**
		 * <summary>
		 *   allows a descendant to renders additional content within the <HEAD> tag of the rendered HTML. The parameter is raw HTML, so make sure any content to be used here is properly delimited, etc.
		 * </summary>
		 */
		/// <summary>
		///  allows a descendant to renders additional content within the '&lt;HEAD&gt;' tag of the rendered HTML. The parameter is raw HTML, so make sure any content to be used here is properly delimited, etc.
		/// </summary>
		[Browsable(false)]
		public string PreHeadContent
		{
			// Plain read and write of FPreHeadContent, with no checks or escaping.
			get
			{
				string c = FPreHeadContent;
				return c;
			}
			set
			{
				FPreHeadContent = value;
			}
		}

		/// <summary>
		/// Looks up the control's context by ComponentName. The as cast gives null when the stored
		/// context is not a TIWBaseWAPComponentContext, and that value is passed to AppendContext
		/// as it is.
		/// </summary>
		public virtual void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext, IWBaseWAPInterfaces.IIWBaseWAPComponent AControl)
		{
			APageContext.AppendContext(AContainerContext.get_ComponentContext(AControl.ComponentName) as IWWAPRenderContext.TIWBaseWAPComponentContext);
		}

		public virtual void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			// The loop covers indexes 0 through ComponentsCount - 1. With 3 components, _t becomes
			// 2 and is raised to 3, so i runs 0, 1, 2. With 0 components, _t is -1, the guard
			// fails and no control is processed. The subtraction is checked, so an overflow
			// throws.
			int i;

			{ int _f = 0; int _t = checked(AContainerContext.ComponentsCount - 1); i = _f; if (_t >= _f) { _t++; do { IWBaseWAPInterfaces.IIWBaseWAPComponent AControl; ProcessControl(AContainerContext, APageContext, AControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(AContainerContext.get_ComponentsList(i))); i++; } while (i != _t); } }
		}

		/// <summary>
		/// Empty override: nothing is written to AStream unless a descendant overrides it.
		/// </summary>
		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
		}

		/// <summary>
		/// Virtual hook that returns an empty string unless a descendant overrides it.
		/// </summary>
		public virtual string RenderStyle(IWBaseWAPInterfaces.IIWBaseWAPControl AControl)
		{
			string c = "";
			//Result empty by default
			return c;
		}

		/// <summary>
		/// Forces the unit class's static constructor to run before this type is used. Both
		/// subclasses below do the same.
		/// </summary>
		static TIWWapContainerLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapContainerLayout.Units.IWWapContainerLayout).TypeHandle);
		}

		/// <summary>
		/// Adds nothing beyond the base constructor.
		/// </summary>
		public TIWWapContainerLayout(System.ComponentModel.Component AOnwer)
			: base(AOnwer)
		{
		}

		/// <summary>
		/// Metaclass kept as a singleton in ClassRef. CreateInstance builds a TIWWapContainerLayout
		/// with the given owner.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWWapContainerLayout : IWBaseContainerLayout.TIWBaseContainerLayout.es
		{
			public static MetaTIWWapContainerLayout ClassRef;

			public MetaTIWWapContainerLayout()
			{
				FInstanceTypeHandle = typeof(TIWWapContainerLayout).TypeHandle;
				FClassParent = IWBaseContainerLayout.TIWBaseContainerLayout.es.bhx;
			}

			static MetaTIWWapContainerLayout()
			{
				// Creates ClassRef, then makes sure the outer layout's static constructor has run.
				ClassRef = new TIWWapContainerLayout.MetaTIWWapContainerLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWWapContainerLayout).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOnwer)
			{
				object c = new TIWWapContainerLayout(AOnwer);
				return c;
			}
		}
        
	}

	/// <summary>
	/// WML variant that inherits all processing from TIWWapContainerLayout and changes only its
	/// type and metaclass.
	/// </summary>
	[TUnitName("IWWapContainerLayout")]
	public class TIWWMLContainerLayout : TIWWapContainerLayout
	{
		static TIWWMLContainerLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapContainerLayout.Units.IWWapContainerLayout).TypeHandle);
		}

		public TIWWMLContainerLayout(System.ComponentModel.Component AOnwer)
			: base(AOnwer)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWWMLContainerLayout : TIWWapContainerLayout.MetaTIWWapContainerLayout
		{
			/// <summary>
			/// new hides the base ClassRef, so each metaclass keeps its own singleton.
			/// </summary>
			public static new MetaTIWWMLContainerLayout ClassRef;

			public MetaTIWWMLContainerLayout()
			{
				FInstanceTypeHandle = typeof(TIWWMLContainerLayout).TypeHandle;
				// Points the class-parent link at the Wap layout's metaclass singleton. Reading
				// that static field runs its static constructor first if needed.
				FClassParent = TIWWapContainerLayout.MetaTIWWapContainerLayout.ClassRef;
			}

			static MetaTIWWMLContainerLayout()
			{
				ClassRef = new TIWWMLContainerLayout.MetaTIWWMLContainerLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWWMLContainerLayout).TypeHandle);
			}

			/// <summary>
			/// Builds the WML layout, so creating through this metaclass yields the subclass rather
			/// than the base layout.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOnwer)
			{
				object c = new TIWWMLContainerLayout(AOnwer);
				return c;
			}
		}
	}

	/// <summary>
	/// XHTML-MP variant, built the same way as the WML one.
	/// </summary>
	[TUnitName("IWWapContainerLayout")]
	public class TIWXHTMLMPContainerLayout : TIWWapContainerLayout
	{
		static TIWXHTMLMPContainerLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapContainerLayout.Units.IWWapContainerLayout).TypeHandle);
		}

		public TIWXHTMLMPContainerLayout(System.ComponentModel.Component AOnwer)
			: base(AOnwer)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWXHTMLMPContainerLayout : TIWWapContainerLayout.MetaTIWWapContainerLayout
		{
			public static new MetaTIWXHTMLMPContainerLayout ClassRef;

			public MetaTIWXHTMLMPContainerLayout()
			{
				FInstanceTypeHandle = typeof(TIWXHTMLMPContainerLayout).TypeHandle;
				// The parent link here also points at the Wap layout's metaclass singleton.
				FClassParent = TIWWapContainerLayout.MetaTIWWapContainerLayout.ClassRef;
			}

			static MetaTIWXHTMLMPContainerLayout()
			{
				ClassRef = new TIWXHTMLMPContainerLayout.MetaTIWXHTMLMPContainerLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWXHTMLMPContainerLayout).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOnwer)
			{
				// Builds the XHTML-MP layout with the given owner.
				object c = new TIWXHTMLMPContainerLayout(AOnwer);
				return c;
			}
		}
	}


} //Unit namespace
