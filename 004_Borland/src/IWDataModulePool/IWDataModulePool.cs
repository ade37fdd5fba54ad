/*
 * Declares data module and object events whose ref parameter lets a handler replace the caller's
 * instance.
 */
namespace IWDataModulePool {
    public delegate void TIWDataModuleEvent(ref Borland.Vcl.TDataModule ADataModule);
    public delegate void TObjectEvent(object Sender, ref object AObject);
}
