// Moved unchanged from IWAppForm32.cs (kept out of the build as a copy); this class stands nowhere else.
using System;
using Borland.Delphi;

namespace IWAppForm32
{
	[TClassRefAttribute(typeof(TIWAppForm32))]
	public class TIWAppForm32Class : TAliasTypeBase
	{
		public TIWAppForm32Class() : base()
		{
		}
		
		public Type GetOriginalType()
		{
			Type result = default(Type);
			result = typeof(TIWAppForm32.MetaTIWAppForm32);
			return result;
		}
	}
}
