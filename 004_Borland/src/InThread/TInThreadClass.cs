/*
 * Class-reference alias for TInThread; GetOriginalType returns the nested MetaTInThread type that
 * represents that class reference.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;

namespace InThread
{
	[TClassRef(typeof(TInThread))]
	public class TInThreadClass : TAliasTypeBase
	{
		public TInThreadClass() : base()
		{
		}

        public Type GetOriginalType()
        {
            return typeof(TInThread.MetaTInThread);
        }
	}
}
