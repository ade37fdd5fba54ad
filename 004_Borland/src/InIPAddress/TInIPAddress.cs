namespace InIPAddress
{
    public partial class TInIPAddress
    {
        public new partial class ev
        {
            /// <summary>The single class reference of TInIPAddress.</summary>
            public static TInIPAddress.ev aoa;
        }
    }
}
