using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace InScheduler
{
    /// <summary>Base of the schedulers, which give each connection of a server a yarn (and thread) to be served on.</summary>
    [TUnitName("InScheduler")]
    public abstract class TInScheduler : Component
    {
        protected TInScheduler()
        {
        }

        protected TInScheduler(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
        }
    }
}
