/*
 * Declares default constants for the active, priority, idle-timeout and idle-only settings, and a
 * static constructor that sets the shared GAntiFreeze field to null.
 */
using Borland.Vcl;

using InBaseComponent.Units;
using InGlobal.Units;
using InResourceStrings.Units;
using InException.Units;

namespace InAntiFreezeBase.Units
{
    public sealed partial class InAntiFreezeBase
    {
        public const bool ID_Default_TInAntiFreezeBase_Active = true;
        public const bool ID_Default_TInAntiFreezeBase_ApplicationHasPriority = true;
        /// <summary>
        /// Held in a byte, so this default must stay between 0 and 255.
        /// </summary>
        public const byte ID_Default_TInAntiFreezeBase_IdleTimeOut = 250;
        public const bool ID_Default_TInAntiFreezeBase_OnlyWhenIdle = true;

        static InAntiFreezeBase()
        {
            GAntiFreeze = null;
        }
    }
}
