/*
 * Shared constants: a one-second span in TDateTime day units, and replace-flag sets passed to
 * StringReplace.
 */
using System;

namespace IWServer
{
	public partial class TIWServer
	{
		private const Double OneSecond = 1.1574074074074073e-05;

		private static readonly Borland.Vcl.TReplaceFlags ReplaceAll = (Borland.Vcl.TReplaceFlags)1;
		private static readonly Borland.Vcl.TReplaceFlags ReplaceAllIgnoreCase = (Borland.Vcl.TReplaceFlags)3;
	}
}
