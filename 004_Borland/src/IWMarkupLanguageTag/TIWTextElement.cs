/*
 * Holds a plain string in a markup tree and writes it unchanged into the render stream;
 * TIWMarkupLanguageTag writes such children inline with no line break or indentation. Assign
 * copies the text from another text element and then lets the base copy the parent.
 * TextElementMeta is its class reference for metaclass-driven creation.
 */
namespace IWMarkupLanguageTag
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using IWStreams;

    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWTextElement : TIWMarkupLanguageElement
    {
        protected internal string FText;

        /// <summary>
        /// Indent is ignored, and Text is written without any change.
        /// </summary>
        protected internal override void RenderElement(TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent)
        {
            string LText;
            LText = Text;
            ABuffer.WriteString(LText);
        }

        public override void Assign(MarshalByRefObject ASource)
        {
            if (ASource is TIWTextElement)
            {
                Text = ((TIWTextElement)(object)ASource).Text;
            }
            // Runs for every source, so non-element sources still reach the generic persistence
            // assignment in the base.
            base.Assign(ASource);
        }

        [Browsable(false)]
        public string Text
        {
            get
            {
                return FText;
            }

            set
            {
                FText = value;
            }
        }

        static TIWTextElement()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        public TIWTextElement(TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class TextElementMeta : TIWMarkupLanguageElement.ElementMeta
        {
            /// <summary>
            /// Shared class reference created in the static constructor; its parent reference is
            /// the base element's.
            /// </summary>
            public static TextElementMeta TextElementClassRef;
            public TextElementMeta()
            {
                FInstanceTypeHandle = typeof(TIWTextElement).TypeHandle;
                FClassParent = TIWMarkupLanguageElement.ElementMeta.ElementClassRef;
            }

            static TextElementMeta()
            {
                TextElementClassRef = new TIWTextElement.TextElementMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWTextElement).TypeHandle);
            }

            public override object Create(TIWMarkupLanguageElement AParentElement)
            {
                return new TIWTextElement(AParentElement);
            }
        }
    }
}
