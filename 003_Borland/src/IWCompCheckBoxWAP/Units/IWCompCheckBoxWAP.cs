namespace IWCompCheckBoxWAP.Units
{
    /// <summary>
    /// The IWCompCheckBoxWAP unit. Its classes are in namespace IWCompCheckBoxWAP, and their class constructors run this
    /// type's class constructor first, the way every unit is started before its classes are used.
    /// No routine or variable of this unit is used elsewhere, so it holds none.
    /// </summary>
    public sealed class IWCompCheckBoxWAP
    {
    }
}
