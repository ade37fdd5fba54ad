/*
 * Declares the lookup keys of the networking layer's status texts; each value is the unit name, a
 * colon and the constant's own name, marked with TResourceKeyString. The static constructor calls
 * an Initialization that does nothing.
 */
namespace InResourceStrings.Units
{
	/// <summary>
	/// Unit of the networking layer: The resource strings of the networking units.
	/// </summary>
	public sealed class InResourceStrings
	{
		[Borland.Delphi.TResourceKeyString]
		public const string RSStatusResolving = "InResourceStrings:RSStatusResolving";
		[Borland.Delphi.TResourceKeyString]
		public const string RSStatusConnecting = "InResourceStrings:RSStatusConnecting";
		[Borland.Delphi.TResourceKeyString]
		public const string RSStatusConnected = "InResourceStrings:RSStatusConnected";
		[Borland.Delphi.TResourceKeyString]
		public const string RSStatusDisconnecting = "InResourceStrings:RSStatusDisconnecting";
		[Borland.Delphi.TResourceKeyString]
		public const string RSStatusDisconnected = "InResourceStrings:RSStatusDisconnected";
		[Borland.Delphi.TResourceKeyString]
		public const string RSStatusText = "InResourceStrings:RSStatusText";

		/// <summary>
		/// Runs once, before the class is first used, and only calls the empty Initialization.
		/// </summary>
		static InResourceStrings()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
