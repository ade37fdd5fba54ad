/*
 * Abstract base for client-side dataset components that emit no HTML tag and instead push script
 * into the page context. RenderHTML registers a script file and adds one script that combines
 * RenderColNames, built from the virtual GetColumnNames, with RenderData, both supplied by a
 * subclass. It then adds init code keyed by HTMLName. The constructor refuses to create the
 * component unless GLicense grants the laCSDS ability.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTML40Component;
using IWException;
using IWHTMLTag;
using IWKlooch.Units;
using IWRenderContext;
using IWVCLComponent;
using SWSystem.Units;

namespace IWClientSideDatasetBase
{
    /// <summary>
    /// Class: IWClientSideDatasetBase.TIWClientSideDatasetBase
    /// Base Class: IWBaseHTML40Component.TIWBaseHTML40Component
    /// </summary>
    [TUnitName("IWClientSideDatasetBase")]
    public abstract partial class TIWClientSideDatasetBase : TIWBaseHTML40Component
    {
        protected internal override IWBaseRenderContext.TIWBaseComponentContext.ei ComponentContextClass()
        {
            // Supplies the context class descriptor used for this component. RenderHTML casts
            // whatever context it receives to TIWComponent40Context.
            IWBaseRenderContext.TIWBaseComponentContext.ei Result = IWRenderContext.TIWComponent40Context.kp.bnr;
            return Result;
        }

        public TIWClientSideDatasetBase(Component AOwner) : base(AOwner)
        {
            // When laCSDS is not granted this throws through EInException.Toss, so any subclass
            // fails before its own constructor body runs.
            if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laCSDS))
                InException.EInException.Toss(IWException.EIWException.bz.bfi, "Client side data is only available in this edition.");
        }

        public virtual string RenderColNames()
        {
            int LIndex, LEnd;

            // A temporary list filled by the virtual GetColumnNames. The finally block frees it
            // even if filling or formatting throws.
            TStringList LNames = new TStringList();
            string LResult;
            try
            {
                GetColumnNames(LNames);
                LResult = string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 2092590076));
                int LStart = 0;
                LEnd = LNames.Count - 1;
                LIndex = LStart;
                // An empty column list skips the loop and leaves only the opening and closing
                // text. Otherwise each name is wrapped and followed by a separator except the
                // last, so three names give two separators.
                if (LEnd >= LIndex)
                {
                    LEnd++;
                    do
                    {
                        LResult = string.Concat(new string[] { LResult, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 2035759477)), LNames.get_Strings(LIndex), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 2000610517)), SWSystem.Units.SWSystem.iif((LIndex < (LNames.Count - 1)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 2118732478)), "") });
                        LIndex++;
                    }
                    while (LIndex != LEnd);
                }
                LResult += string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1145480455));
            }
            finally
            {
                object LObject = LNames;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                LNames = LObject as Borland.Vcl.TStringList;
            }

            return LResult;
        }

        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = null;
            TIWComponent40Context LContext;
            // This is a direct cast, so a context of any other type throws InvalidCastException
            // here.
            LContext = (TIWComponent40Context)AContext;
            LContext.AddScriptFile(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1766822127)));
            // The data array's name is a fixed prefix joined to HTMLName, so components with
            // different HTMLName values produce differently named arrays in this script.
            LContext.AddToJavaScriptOnce(string.Concat(new string[] { string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 217494315)), HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 123343625)), RenderColNames(), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1417758572)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 2040649958)), RenderData(string.Concat(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1273367358)), HTMLName)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1639041482)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 58247759)), HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1959746130)) }));
            // Adds init code that refers to the component by HTMLName in several places.
            LContext.AddToIWCLInitProc(string.Concat(new string[] { string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 852172470)), HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1707227942)), HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1251466578)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 2107709164)), HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 997348965)) }));

            // Result stays null because all output goes through the context calls above.
            return Result;
        }

        static TIWClientSideDatasetBase()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWClientSideDatasetBaseMeta : qp
        {
            public TIWClientSideDatasetBaseMeta()
            {
                FInstanceTypeHandle = typeof(TIWClientSideDatasetBase).TypeHandle;
                FClassParent = qp.btp;
            }

            static TIWClientSideDatasetBaseMeta()
            {
                // bvy holds the single metaclass instance. TIWClientSideDatasetMeta reads it as
                // its parent, and that read triggers this static constructor first.
                bvy = new IWClientSideDatasetBase.TIWClientSideDatasetBase.TIWClientSideDatasetBaseMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWClientSideDatasetBase).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                object Result = Activator.CreateInstance(typeof(TIWClientSideDatasetBase), new object[] { AOwner });
                return Result;
            }
        }
    }
}
