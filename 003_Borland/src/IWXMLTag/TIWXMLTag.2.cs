namespace IWXMLTag {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using IWMarkupLanguageTag;
    public partial class TIWXMLTag : IWMarkupLanguageTag.TIWMarkupLanguageTag {
		[TIdentifier("CreateTag")]
		public TIWXMLTag(/* In */ string ATag, /* In , DefaultParameter */ IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement = null, /* In , DefaultParameter */ IWMarkupLanguageTag.xm ANodeKind = default(IWMarkupLanguageTag.xm)) : base(ATag, AParentElement, (IWMarkupLanguageTag.xm)ANodeKind) {
			CheckCDATA();
		}
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class kn : IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta {
            public static kn bnp;
            public kn() : base() {
                FInstanceTypeHandle = typeof(TIWXMLTag).TypeHandle;
                FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta.TagClassRef;
            }

            static kn() {
                bnp = new TIWXMLTag.kn();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWXMLTag).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) {
                object result = new TIWXMLTag(AParentElement);
                return result;
            }

            public override object __n1d7dfa90ecd375227e888a14(/* In */ string ATag, /* In , DefaultParameter */ IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement = null, /* In , DefaultParameter */ IWMarkupLanguageTag.xm ANodeKind = default(IWMarkupLanguageTag.xm)) {
                object result = new TIWXMLTag(ATag, AParentElement, ANodeKind);
                return result;
            }
        }

    }
}
