/*
 * Base data module for user sessions. Its destruction only runs the OnDestroy handler and throws
 * away any exception the handler raises, so a failing handler cannot stop the session from being
 * torn down.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWUserSessionBase
{
	[TUnitNameAttribute("IWUserSessionBase")]
	public class TIWUserSessionBase : TDataModule
	{
        /// <summary>
        /// Replaces the inherited DoDestroy with a null check and a guarded handler call. An
        /// exception from the handler is unwrapped, recorded as the current exception object and
        /// then cleared at once, so it goes no further.
        /// </summary>
        protected internal override void DoDestroy()
        {
            if (base.OnDestroy != null)
            {
                try
                {
                    base.OnDestroy(this);
                }
                catch (Exception exception)
                {
                    object obj2 = (exception is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception).WrappedException : exception;
                    Borland.Delphi.Units.System.ExceptObject = obj2;
                    Borland.Delphi.Units.System.ExceptObject = null;
                }
            }
        }

		/// <summary>
		/// Forces the unit's static initialisation to run before the class is used.
		/// </summary>
		static TIWUserSessionBase()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUserSessionBase.Units.IWUserSessionBase).TypeHandle);
		}

        public TIWUserSessionBase(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// CreateNew constructor that passes its arguments on to TDataModule unchanged.
        /// </summary>
        [TIdentifierAttribute("CreateNew")]
        public TIWUserSessionBase(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(TDataModule.TCreateNewKind.dmNormal)] TDataModule.TCreateNewKind c)
            : base(AOwner, Dummy, c)
        {
        }
    }
}
