/*
 * Represents an XML tag that can wrap its element content in a CDATA section. Both constructors
 * call CheckCDATA, which turns CDATA on when the tag name compares equal to "innerhtml" and off
 * otherwise. The CDATA property can change the setting afterwards. The nested ko class creates
 * instances through either constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using IWMarkupLanguageTag;
using IWStreams;

namespace IWXMLTag
{
	[Borland.Delphi.TUnitName("IWXMLTag")]
	public partial class TIWXMLTag : IWMarkupLanguageTag.TIWMarkupLanguageTag
	{
		private bool FCDATA;
		internal void SetCDATA([In] bool Value)
		{
			FCDATA = Value;
		}

		/// <summary>
		/// Only the content is wrapped: the markers go between the opening and closing tags, around
		/// whatever the base class renders.
		/// </summary>
		protected internal override void RenderElementContent(TIWRenderStream ABuffer, [DefaultParameterValue(0)] [Optional] int AIndent)
		{
			if (FCDATA)
			{
				ABuffer.WriteString("<![CDATA[");
			}
			base.RenderElementContent(ABuffer, AIndent);
			if (FCDATA)
			{
				ABuffer.WriteString("]]>");
			}
		}

		/// <summary>
		/// Overwrites any earlier setting, so calling it again discards a value set through the
		/// CDATA property.
		/// </summary>
		protected internal void CheckCDATA()
		{
			if (Borland.Delphi.Units.System.CompStr(this.Tag, "innerhtml") == 0)
			{
				FCDATA = true;
			}
			else
			{
				FCDATA = false;
			}
		}

		/// <summary>
		/// The flag follows whatever Tag the base constructor leaves.
		/// </summary>
		public TIWXMLTag(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) : base(AParentElement)
		{
			this.CheckCDATA();
		}

		/// <summary>
		/// CDATA is decided from ATag after the base constructor has stored it.
		/// </summary>
		[TIdentifier("CreateTag")]
		public TIWXMLTag([In] string ATag, [In] [Optional] [DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In] [Optional] [DefaultParameterValue((IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0)] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AMode) : base(ATag, AParentElement, AMode)
		{
			this.CheckCDATA();
		}

		[Browsable(false)]
		public bool CDATA
		{
			get
			{
				bool Result = default(bool);
				Result = FCDATA;
				return Result;
			}
			[param: In]
			set
			{
				this.SetCDATA(value);
			}
		}

		static TIWXMLTag()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class ko : IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta
		{
			/// <summary>
			/// Assigned once by the static constructor below.
			/// </summary>
			public static ko atr;
			public ko() : base()
			{
				FInstanceTypeHandle = typeof(TIWXMLTag).TypeHandle;
				FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta.TagClassRef;
			}

			static ko()
			{
				atr = new TIWXMLTag.ko();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWXMLTag).TypeHandle);
			}

			/// <summary>
			/// Both factory methods forward to the matching constructor, so CheckCDATA always runs
			/// on the new tag.
			/// </summary>
			public override object Create(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement)
			{
				object _Result = default(TIWXMLTag);
				_Result = new TIWXMLTag(AParentElement);
				return _Result;
			}

			public override object CreateTag([In] string ATag, [In] [Optional] [DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In] [Optional] [DefaultParameterValue((IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0)] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AMode)
			{
				object _Result = default(TIWXMLTag);
				_Result = new TIWXMLTag(ATag, AParentElement, AMode);
				return _Result;
			}
		}
	}
}
