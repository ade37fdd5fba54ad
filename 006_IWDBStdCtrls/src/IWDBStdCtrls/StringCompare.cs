// StringCompare stands only in IWDBStdCtrls.cs of this folder, which is kept out of the build
// (its controls are built from 005_IWDBStdCtrls32/src/IWDBStdCtrls); moved here unchanged.
namespace IWDBStdCtrls
{
	internal static class StringCompare
	{
		internal static int Compare(string Left, string Right)
		{
			return string.CompareOrdinal(Left ?? "", Right ?? "");
		}
	}
}
