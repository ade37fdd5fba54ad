/*
 * Replaces the expandable sub-property view of a control's script events with a dialog editor that
 * marks the designer modified only when that editor reports a change.
 */
using System.Drawing.Design;

using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;

using Borland.Delphi;
using Borland.Delphi.Units;

using IWControl;
using IWDsnScriptEvents;

namespace IWRegister
{
	using IWRegister = IWRegister.Units.IWRegister;

	internal class TIWScriptEventsProperty : TClassProperty
	{
		public TIWScriptEventsProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
		
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result;
			// The ellipsis button is added and the expandable sub-property tree removed, so the
			// property is edited only through Edit.
			result = (base.GetAttributes() | TPropertyAttributes.paDialog) & ~TPropertyAttributes.paSubProperties;
			return result;
		}
		
		public override void Edit()
		{
			IWControl.TIWCustomControl AControl;
			
			// The first selected component is cast with as, so any other kind of component passes
			// null.
			AControl = GetComponent(0) as IWControl.TIWCustomControl;
			if (IWDsnScriptEvents.TfrmEventsEditor.EditScriptEvents(IWDsnScriptEvents.TfrmEventsEditor.Meta.Instance, AControl))
			{
				// Tells the designer the form changed so that the edit is saved.
				Modified();
			}
		}
	}
}
