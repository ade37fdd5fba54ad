using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnScriptEvents
{
	// Metaclass of the script events dialog, named by IWRegister's TIWScriptEventsProperty
	// (TfrmEventsEditor.Meta.Instance) and taken by the class function EditScriptEvents as Self.
	// Same shape as the metaclasses of the sibling wizard forms (MetaTformFrameWizard).
	public partial class TfrmEventsEditor : TForm
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class Meta : Borland.Vcl.TForm.MetaTForm {
			
			public Meta() {
				FInstanceTypeHandle = typeof(IWDsnScriptEvents.TfrmEventsEditor).TypeHandle;
				FClassParent = Borland.Vcl.TForm.MetaTForm.Instance;
			}
			
			public static Meta Instance;
			
			static Meta() {
				Instance = new Meta();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnScriptEvents.TfrmEventsEditor).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner) {
				return new IWDsnScriptEvents.TfrmEventsEditor(AOwner);
			}
		}
	}
}
