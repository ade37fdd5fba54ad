/*
 * Declares callbacks whose ref parameter lets a handler replace the data module or object that the
 * caller holds.
 */
using Borland.Vcl;
using IWBaseInterfaces;
using IWForm;
using IWGlobal;
using IWServerController;

namespace IWDataModulePool
{
  public delegate void TIWDataModuleEvent(ref TDataModule ADataModule);
  public delegate void TObjectEvent(object Sender, ref object AObject);
}
