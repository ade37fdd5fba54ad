using Borland.Vcl;
using Borland.Delphi;

namespace IWNetClasses {
#region TStringInterator
internal partial class TStringInterator : System.Collections.IEnumerator
{
	protected internal int FIndex;
	protected internal TDotNetStringList FStringList;

	protected internal bool MoveNext()
	{
		// FIndex is one past the index of the current line, so 0 means before the first line; for a
		// list of 3 lines, MoveNext succeeds for FIndex 1 to 3.
		FIndex = checked( FIndex + 1 );
		bool result = FIndex <= ( (Borland.Vcl.TStrings)FStringList ).Count;
		return result;
	}

	bool System.Collections.IEnumerator.MoveNext()
	{ return MoveNext(); }

	protected internal object Current
	{
		get
		{
			// Each read returns a clone, so changing the result leaves the list's line untouched.
			return ( (Borland.Vcl.TStrings)FStringList )[checked( FIndex - 1 )].Clone();
		}
	}

	object System.Collections.IEnumerator.Current
	{
		get { return Current; }
	}

	protected internal void Reset()
	{ FIndex = 0; }

	void System.Collections.IEnumerator.Reset()
	{ Reset(); }

	public TStringInterator( TDotNetStringList AStringList )
	{
		FStringList = AStringList;
	}
}
#endregion
}
