/*
 * Descriptor for the object pool class, a singleton in Instance that derives straight from
 * TClassReference. Its static constructor builds the singleton and then forces TObjectPool's
 * static constructor.
 */
namespace IWDataModulePool {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using Borland.Delphi;

	// // Delphi-Style Unit "IWDataModulePool"
	public partial class TObjectPool : System.IDisposable {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTObjectPool : Borland.Delphi.TClassReference {
			public static MetaTObjectPool Instance;
			public MetaTObjectPool() {
				// No parent link is set here; only the type handle is recorded.
				FInstanceTypeHandle = typeof(TObjectPool).TypeHandle;
			}
			static MetaTObjectPool() {
				Instance = new TObjectPool.MetaTObjectPool();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObjectPool).TypeHandle);
			}
			/// <summary>
			/// Declared virtual with no parameters; it builds a pool through TObjectPool's
			/// parameterless constructor.
			/// </summary>
			public virtual System.Object Create() {
				System.Object s;
				s = new TObjectPool();
				return s;
			}
		}
}

} // IWDataModulePool
