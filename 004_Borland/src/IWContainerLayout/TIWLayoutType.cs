/*
 * Declares the grid and flow layout kinds; ltGrid is 0, the default.
 */
namespace IWContainerLayout {
    public enum TIWLayoutType : byte {
        ltGrid,
        ltFlow,
    }
}
