/*
 * Holds process-wide and per-thread values for the platform component unit and sets them up during
 * static initialization. The static constructor sets GlobalID to zero before forcing its
 * dependencies, so those units see the value already set. Two thread-static fields give each
 * thread its own copy.
 */
namespace IWNetComponent.Units {
    using System;
    using System.Runtime.CompilerServices;
    using IWNetClasses.Units;
    using Borland.Vcl.Units;
    using IWUtils.Units;
    using IWBaseInterfaces.Units;
    using IWBaseForm.Units;
    
    
    public sealed class IWNetComponent {
        
        /// <summary>
        /// Marked ThreadStatic, so every thread has its own copy, and that copy starts at 0 on each
        /// new thread because nothing here assigns it.
        /// </summary>
        [ThreadStatic()]
        public static int GIsLoading;
        
        /// <summary>
        /// Also one copy per thread, starting at false on each new thread.
        /// </summary>
        [ThreadStatic()]
        public static bool GDesignMode;
        
        /// <summary>
        /// A single value shared by all threads, readable only within the assembly.
        /// </summary>
        internal static int GlobalID;
        
        static IWNetComponent() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent).TypeHandle);
            // Set before any listed unit is forced, so those units read 0 during their own
            // initialization.
            IWNetComponent.GlobalID = 0;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        private class UnitTypes {
            private TPlatformComponent TPlatformComponent;
            private TIWPlatformComponent TIWPlatformComponent;
        }
    }
}
