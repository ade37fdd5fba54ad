/*
 * Describes TIWServerControllerBase at run time through a singleton metaclass object, which holds
 * the class's type handle and a link to its parent metaclass. Its virtual Create and CreateNew
 * methods build new instances. The static constructor fills Instance and then forces the
 * TIWServerControllerBase class constructor to run.
 */
#pragma warning disable 1591
namespace IWServerControllerBase {
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	public partial class TIWServerControllerBase : IWVCLComponent.TIWVCLDataModule {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTIWServerControllerBase : IWVCLComponent.TIWVCLDataModule.__ClassType {
			public static MetaTIWServerControllerBase Instance;
			public MetaTIWServerControllerBase() : base() {
				FInstanceTypeHandle = typeof(TIWServerControllerBase).TypeHandle;
				// Links to the data module metaclass singleton, so the metaclass chain follows the
				// class hierarchy.
				FClassParent = IWVCLComponent.TIWVCLDataModule.__ClassType.Instance;
			}
			static MetaTIWServerControllerBase() {
				Instance = new TIWServerControllerBase.MetaTIWServerControllerBase();
				// Instance is assigned first, so it is already set when the
				// TIWServerControllerBase class constructor runs.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWServerControllerBase).TypeHandle);
			}
			public override object  Create(System.ComponentModel.Component AOwner) {
					object c=new TIWServerControllerBase(AOwner);
				return c ;
			}
			/// <summary>
			/// Dummy defaults to 0 and c defaults to dmNone. Both are passed unchanged to the
			/// three-argument constructor.
			/// </summary>
			public override object  CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TDataModule.TCreateNewKind.dmNone)][System.Runtime.InteropServices.In()] Borland.Vcl.TDataModule.TCreateNewKind c) {
					object l=new TIWServerControllerBase(AOwner,Dummy,c);
				return l ;
			}
		}
	}
}
#pragma warning restore 1591
