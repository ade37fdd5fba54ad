namespace IWServer
{
	public partial class TIWServer
	{
	}
}
