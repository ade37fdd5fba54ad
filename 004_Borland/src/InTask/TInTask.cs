using System;
using Borland.Delphi;

namespace InTask
{
    /// <summary>A piece of work a thread runs, on behalf of a yarn; Run returns false when the work is done.</summary>
    [TUnitName("InTask")]
    public abstract class TInTask
    {
        protected internal InYarn.TInYarn FYarn;

        protected TInTask(InYarn.TInYarn AYarn)
        {
            FYarn = AYarn;
        }

        protected internal abstract bool Run();
    }
}
