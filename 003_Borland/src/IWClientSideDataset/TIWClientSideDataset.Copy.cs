/*
 * Holds a client-side dataset as two string lists, column names and data rows, and turns the rows
 * into script text for the rendering base class. InitControl creates both lists. The ColumnNames
 * and Data setters copy the caller's contents into them, and Dispose frees them once.
 * GetColumnNames and RenderData are the overrides the base class calls while rendering. The first
 * fills a list the caller owns, and the second builds array text from the Data rows.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using IWClientSideDatasetBase;
using SWSystem.Units;

namespace IWClientSideDataset
{
    /// <summary>
    /// Class: IWClientSideDataset.TIWClientSideDataset
    /// Base Class: IWClientSideDatasetBase.TIWClientSideDatasetBase
    /// </summary>
    [TUnitName("IWClientSideDataset")]
    public partial class TIWClientSideDataset : TIWClientSideDatasetBase
    {
        protected internal void SetColumnNames(TStringList AValue)
        {
            // Assign copies the strings into the existing list, so the component keeps its own
            // instance and the caller still owns AValue. FColumnNames must already exist, which
            // means InitControl must have run.
            FColumnNames.Assign((TStrings)AValue);
        }

        protected internal void SetData([In] TStringList AValue)
        {
            FData.Assign((TStrings)AValue);
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            // The lists are created here, not in the constructor, and the setters, GetColumnNames
            // and RenderData all rely on them being non-null.
            FColumnNames = new TStringList();
            FData = new TStringList();
        }

        public override void Dispose()
        {
            // Disposed_ turns a repeated Dispose into a no-op, so the lists are not freed twice.
            if (!Disposed_)
            {
                // FreeAndNil takes an object by reference, so each field goes through an object
                // local and is cast back, which leaves the field null after freeing.
                object LData = FData;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LData);
                FData = LData as Borland.Vcl.TStringList;
                object LColumnNames = FColumnNames;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LColumnNames);
                FColumnNames = LColumnNames as Borland.Vcl.TStringList;
                base.Dispose();
                Disposed_ = true;
            }
        }

        public override void GetColumnNames(TStringList ADest)
        {
            // The names are copied into the caller's list instead of handing out FColumnNames, so
            // the base renderer can free its temporary list without touching this one.
            ADest.Assign((TStrings)FColumnNames);
        }

        public override string RenderData([In] string AArrayName)
        {
            int LIndex, LEnd;
            string LResult = string.Concat(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1072419008)), AArrayName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1689643320)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 54954884)));
            int LStart = 0;
            // This is an inclusive-range loop. With an empty Data list LEnd is -1, the body is
            // skipped, and the result holds only the opening and closing text.
            LEnd = Data.Count - 1;
            LIndex = LStart;
            if (LEnd >= LIndex)
            {
                LEnd++;
                do
                {
                    string LLine = Data.get_Strings(LIndex);
                    // Empty lines are skipped, but the separator test looks at the index, not at
                    // later lines. For rows "a", "", "c" only "a" gets a separator; for "a", "b",
                    // "" both "a" and "b" get one, because "b" is not at the last index.
                    if (!string.IsNullOrEmpty(LLine))
                    {
                        LResult = string.Concat(new string[] { LResult, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1791778731)), Data.get_Strings(LIndex), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1604180012)), SWSystem.Units.SWSystem.iif((LIndex < (Data.Count - 1)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 542478433)), "") });
                    }
                    LIndex++;
                }
                while (LIndex != LEnd);
            }
            LResult = string.Concat(LResult, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1332910652)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 562449194)));

            return LResult;
        }

        [Browsable(true)]
        public TStringList ColumnNames
        {
            get
            {
                TStringList Result = FColumnNames;
                return Result;
            }
            set
            {
                SetColumnNames(value);
            }
        }

        [Browsable(true)]
        public TStringList Data
        {
            get
            {
                TStringList Result = FData;
                return Result;
            }
            [param: In]
            set
            {
                SetData(value);
            }
        }

        static TIWClientSideDataset()
        {
            // Forces the unit's static initialization before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDataset.Units.IWClientSideDataset).TypeHandle);
        }

        public TIWClientSideDataset(Component AOwner) : base(AOwner)
        { }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWClientSideDatasetMeta : IWClientSideDatasetBase.TIWClientSideDatasetBase.TIWClientSideDatasetBaseMeta
        {
            public TIWClientSideDatasetMeta()
            {
                // Records the type this metaclass instantiates and links to the base class's
                // metaclass instance, bvy, as its parent.
                FInstanceTypeHandle = typeof(TIWClientSideDataset).TypeHandle;
                FClassParent = IWClientSideDatasetBase.TIWClientSideDatasetBase.TIWClientSideDatasetBaseMeta.bvy;
            }

            static TIWClientSideDatasetMeta()
            {
                // bvz holds the single metaclass instance; the outer class's static initialization
                // is then forced.
                bvz = new IWClientSideDataset.TIWClientSideDataset.TIWClientSideDatasetMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWClientSideDataset).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                object Result = new TIWClientSideDataset(AOwner);
                return Result;
            }
        }
    }
}
