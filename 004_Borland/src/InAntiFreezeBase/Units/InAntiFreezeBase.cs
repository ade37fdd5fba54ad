/*
 * Declares default values for the anti-freeze component and holds the application-wide GAntiFreeze
 * reference. The static constructor clears that reference, then runs the constructors of the units
 * this one depends on, and finally calls the empty initialization hook.
 */
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using InBaseComponent.Units;
using InException.Units;
using InGlobal.Units;
using InResourceStrings.Units;

namespace InAntiFreezeBase.Units
{
    public sealed partial class InAntiFreezeBase
    {
        /// <summary>
        /// Defaults for the component's activity, priority, idle timeout and idle-only settings;
        /// IdleTimeOut is a byte, so its value can be at most 255.
        /// </summary>
        public const bool ID_Default_TInAntiFreezeBase_Active = true;
        public const bool ID_Default_TInAntiFreezeBase_ApplicationHasPriority = true;
        public const byte ID_Default_TInAntiFreezeBase_IdleTimeOut = 250;
        /// <summary>The application's anti-freeze component, if one is placed (its class, TInAntiFreezeBase, is not in the parts).</summary>
        public static System.ComponentModel.Component GAntiFreeze;
        public const bool ID_Default_TInAntiFreezeBase_OnlyWhenIdle = true;
        /// <summary>
        /// Sets GAntiFreeze to null before the dependency constructors run, so the reference always
        /// starts empty.
        /// </summary>
        static InAntiFreezeBase()
        {
            InAntiFreezeBase.GAntiFreeze = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InBaseComponent.Units.InBaseComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InResourceStrings.Units.InResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            @__initialization();
        }

        public static void __initialization()
        {
        }
    }
}
