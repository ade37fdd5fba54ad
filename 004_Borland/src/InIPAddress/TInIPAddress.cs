namespace InIPAddress
{
    public partial class TInIPAddress
    {
        public new partial class MetaTInIPAddress
        {
            /// <summary>The single class reference of TInIPAddress.</summary>
            public static TInIPAddress.MetaTInIPAddress Instance;
        }
    }
}
