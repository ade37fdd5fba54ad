/*
 * A file reference with an added Fixed flag, which is copied along with the file name and URL
 * during assignment. The nested fq type builds TIWBackground instances through each of its Create
 * overloads.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWForm // unit: IntraWeb_90_90_90net/IWForm/IWForm.pas
{
    [TUnitName("IWForm")]
    public partial class TIWBackground : IWFileReference.TIWFileReference {
        protected internal override void AssignTo(MarshalByRefObject ADest) {
            // The base copy runs first and fires the destination's OnChange before Fixed is
            // copied, so a handler still sees the old Fixed value.
            base.AssignTo( ADest);
            if (ADest is IWForm.TIWBackground) (ADest as IWForm.TIWBackground).Fixed = Fixed;
        }
        
        public TIWBackground([TFileName] string AFilename, bool AFixed, string AURL)
        : base(AFilename, AURL) {
            // The base constructor sets the name and URL. Fixed is stored without raising
            // OnChange.
            FFixed = AFixed;
        }
        [Browsable(true)]
        public bool Fixed {
            get {
                bool Result = FFixed;
                return Result;
            }
            // Writing Fixed does not raise OnChange, unlike Filename and URL.
            set {
                FFixed = value;
            }
        }
        
        static TIWBackground() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
        }
        
        /// <summary>
        /// Runs the base parameterless constructor, so both strings are empty and Fixed is false.
        /// </summary>
        public TIWBackground()
        {
        }
        
        public TIWBackground([TFileName] string AFilename, string AURL)
        : base(AFilename, AURL) {
        }
        [ComVisible(false)][CLSCompliant(false)]public partial class fq : IWFileReference.TIWFileReference.fp {
            public fq() {
                FInstanceTypeHandle = typeof(IWForm.TIWBackground).TypeHandle;
                // Sets the parent to the TIWFileReference.fp instance held in biu.
                FClassParent = IWFileReference.TIWFileReference.fp.biu;
            }
            static fq() {
                biv = new IWForm.TIWBackground.fq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.TIWBackground).TypeHandle);
            }
            public virtual object Create([TFileName] string AFilename, bool AFixed, string AURL) {
                object auto__result = new IWForm.TIWBackground(AFilename, AFixed, AURL);
                return auto__result;
            }
            /// <summary>
            /// Overrides the inherited Create overloads so that calls through fq yield a
            /// TIWBackground rather than a TIWFileReference. These paths leave Fixed false.
            /// </summary>
            public override object Create() {
                object auto__result = new IWForm.TIWBackground();
                return auto__result;
            }
            public override object Create([TFileName] string AFilename, string AURL) {
                object auto__result = new IWForm.TIWBackground(AFilename, AURL);
                return auto__result;
            }
        }
    }
}
