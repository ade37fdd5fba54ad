/*
 * Defines the exception type raised by the web dispatch code, such as when a second dispatcher is
 * created under one owner. Static methods that take a class reference `Self` pass it on to
 * `ExceptionHelper` or `TObjectHelper`, so those helpers do all the work. The instance members
 * `Free`, `ClassType`, `FieldAddress` and `Dispatch` pass `this` to `TObjectHelper`. The static
 * constructor forces the `HTTPApp` unit's class constructor to run before this type is first used.
 */
using System;
using Borland.Delphi;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.HTTPApp")]
    public partial class EWebBrokerException : Exception
    {
        /// <summary>
        /// Passes the class reference `Self` with the format string and its arguments to
        /// `ExceptionHelper`, and returns whatever exception that helper builds.
        /// </summary>
        [TMethod(4u)]
        public static Exception CreateFmt(EWebBrokerException.__ClassType Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        /// <summary>
        /// Same as `CreateFmt`, but passes a help context number instead of format arguments.
        /// </summary>
        [TMethod(4u)]
        public static Exception CreateHelp(EWebBrokerException.__ClassType Self, [In] string Msg, int AHelpContext)
        {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        [TMethod(4u)]
        public static Exception CreateFmtHelp(EWebBrokerException.__ClassType Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        /// <summary>
        /// Passes `Msg` through as a resource identifier, and `ExceptionHelper` resolves it.
        /// </summary>
        [TMethod(4u)]
        public static Exception CreateRes(EWebBrokerException.__ClassType Self, [In] string Msg)
        {
            return ExceptionHelper.CreateRes(Self, Msg);
        }
        [TMethod(4u)]
        public static Exception CreateResFmt(EWebBrokerException.__ClassType Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        /// <summary>
        /// Gives the exception the object-style `Free` call by handing `this` to `TObjectHelper`.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethod(4u)]
        public static string ClassName(EWebBrokerException.__ClassType Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(EWebBrokerException.__ClassType Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        public static TClass ClassParent(EWebBrokerException.__ClassType Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(EWebBrokerException.__ClassType Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(EWebBrokerException.__ClassType Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        /// <summary>
        /// Looks up a member by name on the class given by `Self`; `MethodName` below does the
        /// reverse lookup from a `MemberInfo`.
        /// </summary>
        [TMethod(4u)]
        public static MemberInfo MethodAddress(EWebBrokerException.__ClassType Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(EWebBrokerException.__ClassType Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Running the `HTTPApp` unit's class constructor here means its initialization is done
        /// before any instance or static member of this class is used.
        /// </summary>
        static EWebBrokerException()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }

        /// <summary>
        /// The three ordinary .NET constructors match `Exception`'s, so the type can also be thrown
        /// directly; the dispatcher does this with a loaded resource string.
        /// </summary>
        public EWebBrokerException() : base()
        {
        }

        public EWebBrokerException(string message) : base(message)
        {
        }

        public EWebBrokerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
