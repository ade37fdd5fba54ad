/*
 * Declares a loading contract made of two parameterless void methods.
 */
namespace IWNETBaseContainer {
    public interface ILoading {
        void StartLoading();
        void Loaded();
    }
}
