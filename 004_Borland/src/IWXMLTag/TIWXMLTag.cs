/*
 * Markup tag for XML output that can wrap its rendered content in a CDATA section. Both
 * constructors run CheckCDATA after the base tag is built, which turns the wrapping on only when
 * the tag name compares equal to innerhtml. The CDATA property can change the flag afterwards.
 * RenderElementContent writes the opening marker, the base content and the closing marker, in that
 * order.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWMarkupLanguageTag;
using IWStreams;
using System.Runtime.InteropServices;
namespace IWXMLTag
{
    [Borland.Delphi.TUnitNameAttribute("IWXMLTag")]
    public class TIWXMLTag : IWMarkupLanguageTag.TIWMarkupLanguageTag
    {
        private bool FCDATA;
        internal void SetCDATA([System.Runtime.InteropServices.In] bool AValue)
        {
            FCDATA = AValue;
        }
        /// <summary>
        /// The indent is passed unchanged to the base renderer, and the two markers are written
        /// with no indentation of their own.
        /// </summary>
        protected internal override void RenderElementContent(IWStreams.TIWRenderStream ABuffer, [System.Runtime.InteropServices.DefaultParameterValue(0)] int AIndent)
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
        /// Recomputes FCDATA from the current Tag, overwriting any value set through the CDATA
        /// property. A later change to Tag takes effect only if this method is called again.
        /// </summary>
        protected internal void CheckCDATA()
        {
            if (Borland.Delphi.Units.System.CompStr(Tag, "innerhtml") == 0)
            {
                FCDATA = true;
            }
            else
            {
                FCDATA = false;
            }
        }
        public TIWXMLTag(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
            this.CheckCDATA();
        }
        /// <summary>
        /// The tag type argument is cast to the base class's creation marker type and passed on
        /// with the name and the parent element.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateTag")]
        public TIWXMLTag([System.Runtime.InteropServices.In] string ATag, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((xq)0)] xq ATagType) : base(ATag, AParentElement, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)ATagType)
        {
            this.CheckCDATA();
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool CDATA
        {
            get
            {
                bool Result = FCDATA;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetCDATA(value);
            }
        }
        static TIWXMLTag()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
        }
        /// <summary>
        /// Class reference whose two factory overrides mirror the two constructors, so every tag
        /// built through it also runs CheckCDATA.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaClass : IWMarkupLanguageTag.TIWMarkupLanguageTag.cz
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWXMLTag).TypeHandle;
                FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTag.cz.bgh;
            }
            static MetaClass()
            {
                Instance = new TIWXMLTag.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWXMLTag).TypeHandle);
            }
            public override object Create(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement)
            {
                object Result = new TIWXMLTag(AParentElement);
                return Result;
            }
            public override object __n1d7dfa90ecd375227e888a14([System.Runtime.InteropServices.In] string ATag, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((xq)0)] xq ATagType)
            {
                object Result = new TIWXMLTag(ATag, AParentElement, ATagType);
                return Result;
            }
        }
    }
}
