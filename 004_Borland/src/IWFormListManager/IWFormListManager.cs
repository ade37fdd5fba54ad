/*
 * Declares two delegates with the same signature, each taking a TDataModule.
 */
namespace IWFormListManager {
    public delegate void al(Borland.Vcl.TDataModule DataModule);
    public delegate void am(Borland.Vcl.TDataModule DataModule);
}
