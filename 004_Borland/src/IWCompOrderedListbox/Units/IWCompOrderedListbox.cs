/*
 * The static constructor calls czj on first use, which registers the ordered listbox script as an
 * internal server file.
 */
namespace IWCompOrderedListbox.Units {
	#region IWCompOrderedListbox

	public sealed class IWCompOrderedListbox {

		static IWCompOrderedListbox() {
			czj();
		}

		public static void czj() {
			IWServer.TIWServer.AddInternalFile("IW_JS_IWORDEREDLISTBOX", "/js/IWOrderedListbox.js");
		}
	}
	#endregion IWCompOrderedListbox
}
