/*
 * Defines an HTML tag type that can carry a second, embedded HTML tag, readable through
 * EmbededTag, and a nested fd class reference that creates it. The three constructors pass their
 * arguments straight to TIWHTMLTag. Each factory method in fd calls the matching constructor, so
 * building through the class reference and building directly give the same kind of object.
 */
namespace IWContainerBorderOptions {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Web;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWBaseHTMLControl;
	using IWBaseHTMLInterfaces;
	using IWBaseLayoutComponent;
	using IWControl;
	using IWHTML40Interfaces;
	using IWHTMLContainer;
	using IWHTMLControls;
	using IWHTMLTag;
	using IWMarkupLanguageTag;

	[TUnitNameAttribute("IWContainerBorderOptions")]
	public partial class TIWFrameHTMLTag : IWHTMLTag.TIWHTMLTag {
		/// <summary>
		/// Writable only from inside the assembly. It starts as null, and the public property
		/// exposes it read-only.
		/// </summary>
		internal IWHTMLTag.TIWHTMLTag FEmbededTag;

		/// <summary>
		/// Hidden from the property browser and has no setter.
		/// </summary>
		[BrowsableAttribute(false)]
		public IWHTMLTag.TIWHTMLTag EmbededTag {
			get {
				IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
				Result = FEmbededTag;
				return Result;
			}
		}

		/// <summary>
		/// Runs the IWContainerBorderOptions unit class's static constructor before this type is
		/// first used.
		/// </summary>
		static TIWFrameHTMLTag() {
			RuntimeHelpers.RunClassConstructor(typeof(global::IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
		}

		/// <summary>
		/// Each constructor is tagged with the name of the fd factory method that calls it.
		/// </summary>
		[TIdentifierAttribute("CreateHTMLTag")]
		public TIWFrameHTMLTag([In] string ATag, [In, DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(default(IWHTMLTag.TIWHTMLTagCreateMarker))] IWHTMLTag.TIWHTMLTagCreateMarker AOptions) : base(ATag, AClosingTag, AParentElement, AOptions) {
		}

		[TIdentifierAttribute("CreateTag")]
		public TIWFrameHTMLTag([In] string ATag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker))] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AOptions) : base(ATag, AParentElement, AOptions) {
		}
		public TIWFrameHTMLTag(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) : base(AParentElement) {
		}


		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class fd : IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass {
			/// <summary>
			/// Set by the static constructor to a new fd.
			/// </summary>
			public static fd bii;

			/// <summary>
			/// Records TIWFrameHTMLTag as the produced type and sets the parent class reference to
			/// the TIWHTMLTag one held in bgz.
			/// </summary>
			public fd() {
				FInstanceTypeHandle = typeof(TIWFrameHTMLTag).TypeHandle;
				FClassParent = IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass.bgz;
			}
			static fd() {
				bii = new TIWFrameHTMLTag.fd();
				RuntimeHelpers.RunClassConstructor(typeof(TIWFrameHTMLTag).TypeHandle);
			}

			/// <summary>
			/// Each override returns a TIWFrameHTMLTag instead of a plain TIWHTMLTag, so code that
			/// creates tags through this class reference gets the subclass with the same arguments.
			/// </summary>
			public override object CreateHTMLTag([In] string ATag, [In, DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(default(IWHTMLTag.TIWHTMLTagCreateMarker))] IWHTMLTag.TIWHTMLTagCreateMarker AOptions) {
				object Result = default(object);
				Result = new TIWFrameHTMLTag(ATag, AClosingTag, AParentElement, AOptions);
				return Result;
			}

			public override object CreateTag([In] string ATag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker))] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AOptions) {
				object Result = default(object);
				Result = new TIWFrameHTMLTag(ATag, AParentElement, AOptions);
				return Result;
			}

			public override object Create(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) {
				object Result = default(object);
				Result = new TIWFrameHTMLTag(AParentElement);
				return Result;
			}
		}
	}
}
