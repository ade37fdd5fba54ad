/*
 * Registers the combo box down-arrow image with the server on first use of the class, and finds
 * the application that owns a control by way of its enclosing form.
 */
using System.ComponentModel;

namespace IWCompListbox.Units {
	#region IWCompListbox

	public sealed class IWCompListbox {

		static IWCompListbox() {
			Initialization();
		}

		internal static IWApplication.TIWApplication FindApplication(IWControl.TIWCustomControl AControl) {
			Component LParent = AControl.Parent;
			while (LParent != null && !(LParent is IWBaseHTMLForm.TIWBaseHTMLForm)) {
				LParent = ((object)LParent as Borland.Vcl.TControl).Parent;
			}
			// The result is null when no ancestor is a form, or when the form's owner is not an
			// application.
			if (LParent == null) {
				return null;
			}
			return (object)Borland.Vcl.TComponentHelper.get_Owner(LParent) as IWApplication.TIWApplication;
		}

		public static void Initialization() {
			IWServer.TIWServer.AddInternalFile("IW_GFX_ComboBoxDownArrow", "/gfx/ComboBoxDownArrow.gif");
		}
	}
	#endregion IWCompListbox
}
