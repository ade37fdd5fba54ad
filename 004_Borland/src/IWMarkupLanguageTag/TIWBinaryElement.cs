/*
 * Holds a block of already rendered output in its own TIWRenderStream and copies it unchanged into
 * the target stream when the element is rendered, so prepared content can sit in a markup tree
 * next to tags and text. The buffer is created in InitializeElement, which the base constructor
 * calls before this class's constructor body runs, and it is freed in Dispose after the base
 * disposal. BinaryElementMeta is the class reference whose Create builds new instances for
 * metaclass-driven creation.
 */
namespace IWMarkupLanguageTag
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using IWStreams;

    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWBinaryElement : TIWMarkupLanguageElement
    {
        protected internal TIWRenderStream FBuffer;

        /// <summary>
        /// Indent is ignored: the buffer's content is appended as it is, with no leading newline or
        /// spaces.
        /// </summary>
        protected internal override void RenderElement(TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent)
        {
            ABuffer.WriteRenderStream(FBuffer);
        }

        protected internal override void InitializeElement(TIWMarkupLanguageElement AParentElement)
        {
            base.InitializeElement(AParentElement);
            FBuffer = new TIWRenderStream();
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                // FreeAndNil needs a ref object, so the field goes through a local and is read
                // back as null afterwards.
                object t = FBuffer;
                SysUtils.FreeAndNil(ref t);
                FBuffer = t as TIWRenderStream;
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TIWRenderStream Buffer
        {
            get
            {
                return FBuffer;
            }

            // Replaces the reference only; whatever stream is held at Dispose is the one freed, so
            // an assigned stream becomes owned by this element.
            set
            {
                FBuffer = value;
            }
        }

        static TIWBinaryElement()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        public TIWBinaryElement(TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class BinaryElementMeta : TIWMarkupLanguageElement.ElementMeta
        {
            public static BinaryElementMeta BinaryElementClassRef;
            public BinaryElementMeta()
            {
                FInstanceTypeHandle = typeof(TIWBinaryElement).TypeHandle;
                FClassParent = TIWMarkupLanguageElement.ElementMeta.ElementClassRef;
            }

            static BinaryElementMeta()
            {
                BinaryElementClassRef = new TIWBinaryElement.BinaryElementMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBinaryElement).TypeHandle);
            }

            public override object Create(TIWMarkupLanguageElement AParentElement)
            {
                return new TIWBinaryElement(AParentElement);
            }
        }
    }
}
