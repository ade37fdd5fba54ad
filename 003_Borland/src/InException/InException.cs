/*
 * Defines EInException, the base of a tree of exception classes, along with static guards that
 * throw an instance of a chosen class when a condition holds. Each guard tests its argument and
 * calls Toss, which builds the exception by reflection from the class reference Self and throws
 * it. The Create methods instead return exceptions built by ExceptionHelper. Below the base sit
 * EIdSilentException with EIdConnClosedGracefully, EIdWrapperException, and EInSocketHandleError
 * with five subclasses. Every class has the same three constructors and runs the InException
 * unit's type initializer from its static constructor.
 */
namespace InException
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;

    [TUnitName("InException")]
    public partial class EInException : System.Exception
    {

        /// <summary>
        /// The three constructors mirror System.Exception. Toss relies on the single-string one,
        /// which every class here declares.
        /// </summary>
        public EInException([In] string AMsg) : base(AMsg)
        {
        }

        public EInException()
        {
        }

        public EInException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

		/// <summary>
		/// Throws when ACheck is not null, the reverse of IfNotAssigned. Self names the class to
		/// raise, so passing EIdWrapperException's class reference raises an EIdWrapperException.
		/// </summary>
		[TMethod(MethodKind.Static)] public static void IfAssigned(TClass Self, [In] object ACheck, [In, DefaultParameterValue("")] string AMsg)
        {
            if (ACheck != default(object))
            {
                Toss(Self, AMsg);
            }
        }

		/// <summary>
		/// Throws only when ACheck is false; a true value returns with no effect.
		/// </summary>
		[TMethod(MethodKind.Static)] public static void IfFalse(TClass Self, [In] bool ACheck, [In, DefaultParameterValue("")] string AMsg)
        {
            if (!(ACheck))
            {
                Toss(Self, AMsg);
            }
        }

		/// <summary>
		/// Throws only when ACheck is null, the counterpart of IfAssigned.
		/// </summary>
		[TMethod(MethodKind.Static)] public static void IfNotAssigned(TClass Self, [In] object ACheck, [In, DefaultParameterValue("")] string AMsg)
        {
            if (ACheck == default(object))
            {
                Toss(Self, AMsg);
            }
        }

		/// <summary>
		/// Bounds are inclusive: with AMin 1 and AMax 5, both 1 and 5 pass, while 0 and 6 throw. If
		/// AMin exceeds AMax, every value throws, because each one is either below AMin or above
		/// AMax.
		/// </summary>
		[TMethod(MethodKind.Static)] public static void IfNotInRange(TClass Self, [In] int AValue, [In] int AMin, [In] int AMax, [In, DefaultParameterValue("")] string AMsg)
        {
            if ((AValue < AMin) || (AValue > AMax))
            {
                Toss(Self, AMsg);
            }
        }

		/// <summary>
		/// Throws only when ACheck is true, the counterpart of IfFalse.
		/// </summary>
		[TMethod(MethodKind.Static)] public static void IfTrue(TClass Self, [In] bool ACheck, [In, DefaultParameterValue("")] string AMsg)
        {
            if (ACheck)
            {
                Toss(Self, AMsg);
            }
        }

		 /// <summary>
		 /// Activator passes AMsg as the only constructor argument, so the class in Self needs a
		 /// public constructor taking one string. The created object is cast to EInException before
		 /// it is thrown.
		 /// </summary>
		 [TMethod(MethodKind.Static)] public static void Toss(TClass Self, [In] string AMsg) => throw Activator.CreateInstance(ClassInfo(Self), new object[] { AMsg }) as EInException;

		/// <summary>
		/// Unlike Toss, these return the exception without throwing it; formatting and help-context
		/// handling happen in ExceptionHelper.
		/// </summary>
		[TMethod(MethodKind.Static)] public static System.Exception CreateFmt(TClass Self, [In] string Msg, [In] params object[] Args) => ExceptionHelper.CreateFmt(Self, Msg, Args);

		[TMethod(MethodKind.Static)] public static System.Exception CreateHelp(TClass Self, [In] string Msg, int AHelpContext) => ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);

		[TMethod(MethodKind.Static)] public static System.Exception CreateFmtHelp(TClass Self, [In] string Msg, [In] object[] Args, int AHelpContext) => ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);

		[TMethod(MethodKind.Static)] public static System.Exception CreateRes(TClass Self, [In] string Msg) => ExceptionHelper.CreateRes(Self, Msg);

		[TMethod(MethodKind.Static)] public static System.Exception CreateResFmt(TClass Self, [In] string Msg, [In] params object[] Args) => ExceptionHelper.CreateResFmt(Self, Msg, Args);

        /// <summary>
        /// The instance and class-reference members below forward to TObjectHelper, with Self
        /// standing for the class being asked about.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        public TClass ClassType() => TObjectHelper.ClassType(this);

		[TMethod(MethodKind.Static)] public static string ClassName(TClass Self) => TObjectHelper.ClassName(Self);

		[TMethod(MethodKind.Static)] public static bool ClassNameIs(TClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

		[TMethod(MethodKind.Static)] public static TClass ClassParent(TClass Self) => TObjectHelper.ClassParent(Self);

		[TMethod(MethodKind.Static)] public static System.Type ClassInfo(TClass Self) => TObjectHelper.ClassInfo(Self);

		[TMethod(MethodKind.Static)] public static bool InheritsFrom(TClass Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

		[TMethod(MethodKind.Static)] public static MemberInfo MethodAddress(TClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

		[TMethod(MethodKind.Static)] public static string MethodName(TClass Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
        /// <summary>
        /// Makes the InException unit's type initializer run before first use; every subclass below
        /// repeats this in its own static constructor.
        /// </summary>
        static EInException()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
    }

    [TUnitName("InException")]
    public partial class EIdSilentException : EInException
    {
        /// <summary>
        /// EIdSilentException and its subclass EIdConnClosedGracefully add no members, so a catch
        /// of EIdSilentException also catches EIdConnClosedGracefully through inheritance.
        /// </summary>
        static EIdSilentException()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdSilentException([In] string AMsg) : base(AMsg)
        {
        }
        public EIdSilentException()
        {
        }
        public EIdSilentException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdConnClosedGracefully : EIdSilentException
    {
        static EIdConnClosedGracefully()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdConnClosedGracefully([In] string AMsg) : base(AMsg)
        {
        }
        public EIdConnClosedGracefully()
        {
        }
        public EIdConnClosedGracefully(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdWrapperException : EInException
    {
        /// <summary>
        /// EIdWrapperException derives directly from EInException and lies outside the
        /// EIdSilentException branch.
        /// </summary>
        static EIdWrapperException()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdWrapperException([In] string AMsg) : base(AMsg)
        {
        }
        public EIdWrapperException()
        {
        }
        public EIdWrapperException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EInSocketHandleError : EInException
    {
        /// <summary>
        /// EInSocketHandleError adds no members. It is the common base of the five classes that
        /// follow, so one catch of it covers all of them.
        /// </summary>
        static EInSocketHandleError()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EInSocketHandleError([In] string AMsg) : base(AMsg)
        {
        }
        public EInSocketHandleError()
        {
        }
        public EInSocketHandleError(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdPackageSizeTooBig : EInSocketHandleError
    {
        static EIdPackageSizeTooBig()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdPackageSizeTooBig([In] string AMsg) : base(AMsg)
        {
        }
        public EIdPackageSizeTooBig()
        {
        }
        public EIdPackageSizeTooBig(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdNotAllBytesSent : EInSocketHandleError
    {
        static EIdNotAllBytesSent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdNotAllBytesSent([In] string AMsg) : base(AMsg)
        {
        }
        public EIdNotAllBytesSent()
        {
        }
        public EIdNotAllBytesSent(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdCouldNotBindSocket : EInSocketHandleError
    {
        static EIdCouldNotBindSocket()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdCouldNotBindSocket([In] string AMsg) : base(AMsg)
        {
        }
        public EIdCouldNotBindSocket()
        {
        }
        public EIdCouldNotBindSocket(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdCanNotBindPortInRange : EInSocketHandleError
    {
        static EIdCanNotBindPortInRange()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdCanNotBindPortInRange([In] string AMsg) : base(AMsg)
        {
        }
        public EIdCanNotBindPortInRange()
        {
        }
        public EIdCanNotBindPortInRange(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdInvalidPortRange : EInSocketHandleError
    {
        static EIdInvalidPortRange()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdInvalidPortRange([In] string AMsg) : base(AMsg)
        {
        }
        public EIdInvalidPortRange()
        {
        }
        public EIdInvalidPortRange(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InException")]
    public partial class EIdCannotSetIPVersionWhenConnected : EInSocketHandleError
    {
        static EIdCannotSetIPVersionWhenConnected()
        {
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
        }
        public EIdCannotSetIPVersionWhenConnected([In] string AMsg) : base(AMsg)
        {
        }
        public EIdCannotSetIPVersionWhenConnected()
        {
        }
        public EIdCannotSetIPVersionWhenConnected(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
