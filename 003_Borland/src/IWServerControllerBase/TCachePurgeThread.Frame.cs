using Borland.Delphi;

namespace IWServerControllerBase
{
	public partial class TCachePurgeThread
	{
		/// <summary>
		/// Locals of Execute that its nested routine PurgeExpiredFiles shares by reference: the
		/// time of the purge and the cut-off time before which cache files are deleted.
		/// </summary>
		private struct ExecuteFrame
		{
			public TDateTime LNow;
			public TDateTime LTime;
		}
	}
}
