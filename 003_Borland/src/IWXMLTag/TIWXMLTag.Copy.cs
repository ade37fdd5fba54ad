/*
 * Builds XML tags that can wrap their rendered content in a CDATA section. Both constructors call
 * CheckCDATA, which turns the flag on only for a tag named innerhtml. The CDATA property can
 * change the flag afterwards. RenderElementContent writes the section markers around whatever the
 * base renderer writes. The nested kn class creates instances through either constructor.
 */
namespace IWXMLTag {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using IWMarkupLanguageTag;

    [TUnitName("IWXMLTag")]
    public partial class TIWXMLTag : IWMarkupLanguageTag.TIWMarkupLanguageTag {
            internal void SetCDATA(/* In */ bool AValue) {
                        aos = AValue;
            }
		protected internal override void RenderElementContent(IWStreams.TIWRenderStream ABuffer, /* DefaultParameter */ int AIndent = 0) {
			// Both markers test the same aos flag around the base content, so content x renders as
			// <![CDATA[x]]> when the flag is set.
			if (aos) {
				ABuffer.WriteString(@"<![CDATA[");
			}
			base.RenderElementContent(ABuffer, AIndent);
			if (aos) {
				ABuffer.WriteString(@"]]>");
			}			
		}

		protected internal void CheckCDATA() {
			// Calling this again resets any value that was set through the CDATA property.
			if (Tag == @"innerhtml") {
				aos = true;
			} else {
				aos = false;
			}
		}
		public TIWXMLTag(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) : base(AParentElement) {
            // CheckCDATA runs after base construction, so the flag starts from the tag name.
            CheckCDATA();
		}
		[TIdentifier("CreateTag")]
		public TIWXMLTag(/* In */ string ATag, /* In , DefaultParameter */ IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement = null, /* In , DefaultParameter */ TIWXMLTag.xu ANodeKind = default(TIWXMLTag.xu)) : base(ATag, AParentElement, (IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)ANodeKind) {
			CheckCDATA();
		}
		[Browsable(false)]
		public bool CDATA {
			get { bool result = default(bool);			
                    result = aos;
				return result; }
			set { SetCDATA(value); }
         }
        static TIWXMLTag() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class kn : IWMarkupLanguageTag.TIWMarkupLanguageTag.ea {
            public kn() : base() {
                FInstanceTypeHandle = typeof(TIWXMLTag).TypeHandle;
                FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTag.ea.bhf;
            }

            static kn() {
                // Stores one kn instance in bnp, then forces TIWXMLTag's static initialization.
                bnp = new TIWXMLTag.kn();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWXMLTag).TypeHandle);
            }

            public override object Create(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) {
                object result = new TIWXMLTag(AParentElement);
                return result;
            }

            public override object __n1d7dfa90ecd375227e888a14(/* In */ string ATag, /* In , DefaultParameter */ IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement = null, /* In , DefaultParameter */ TIWXMLTag.xu ANodeKind = default(TIWXMLTag.xu)) {
                // Passes the tag name, parent and node kind straight to the CreateTag constructor.
                object result = new TIWXMLTag(ATag, AParentElement, ANodeKind);
                return result;
            }
        }

    }
}
