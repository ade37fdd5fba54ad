/*
 * Declares a message record and three exception types for the application unit. Each type's static
 * constructor runs the unit class's constructor through RuntimeHelpers before the type is first
 * used, so unit-level setup is finished before any of these types is touched. The exceptions add
 * no logic of their own; they only pass a message, and optionally an inner exception, to their
 * base classes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWException;
using IWGlobal;
using System;
using IWTypes;

namespace IWApplication
{
	/// <summary>
	/// Sequential layout with 8-byte packing keeps the fields in their declared order in memory.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TIWShowMessageData
	{
		public bool Active;
		public TIWShowMessageType AlertType;
		public string Text;
		public string Template;

        static TIWShowMessageData()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
		}
	}

    /// <summary>
    /// This exception derives from EIWException directly, while EInvalidProcess and EInvalidAppID
    /// below derive from EInvalidSession, so a handler catching EInvalidSession catches those two
    /// but not this one.
    /// </summary>
    [TUnitName("IWApplication")]
    public class ESessionAlreadyLocked : EIWException
    {
        static ESessionAlreadyLocked()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        }

        public ESessionAlreadyLocked([In] string AMsg)
            : base(AMsg)
        {
        }

		public ESessionAlreadyLocked() : base() { }
		public ESessionAlreadyLocked(string message, Exception innerException) : base(message, innerException) {  }
    }

    [TUnitName("IWApplication")]
	public class EInvalidProcess : EInvalidSession
	{
		static EInvalidProcess()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
		}

		public EInvalidProcess([In] string AMsg)
			: base(AMsg)
		{
		}

		public EInvalidProcess() : base() { }
		public EInvalidProcess(string message, Exception innerException) : base(message, innerException) {  }
	}

    [TUnitName("IWApplication")]
	public class EInvalidAppID : EInvalidSession
	{
		static EInvalidAppID()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
		}

		public EInvalidAppID([In] string AMsg)
			: base(AMsg)
		{
		}

		public EInvalidAppID() : base() { }
		public EInvalidAppID(string message, Exception innerException) : base(message, innerException) {  }
	}
}
