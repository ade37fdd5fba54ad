/*
 * Sets up class-reference objects for a group of socket, buffer, lock, address and exception
 * types, and implements a socket wait with a bounded timeout. Each nested registration class
 * records the .NET type it describes in FInstanceTypeHandle; the ones derived from another
 * registration class also set FClassParent to their parent's registration object. Each static
 * constructor creates the single registration object and then forces the described type's own
 * static constructor to run. The Create overloads act as virtual constructors, each passing its
 * arguments to the matching constructor of the described type. MetaTIdSocketListDotNet.Select
 * splits a timeout into chunks that stay within int after being multiplied by 1000, calls
 * SelectSockets until one call reports true or the time runs out, and then swaps the collected
 * sockets into the lists.
 */
using System;
using System.Collections;
using Borland.Delphi;
using Borland.Vcl;
namespace InStackDotNet
{
	[Borland.Delphi.TUnitName("InStackDotNet")]
	public partial class TIdSocketListDotNet: InStack.TIdSocketList
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class MetaTIdSocketListDotNet: InStack.TIdSocketList.MetaTIdSocketList
		{
			/// <summary>
			/// Binds this instance to TIdSocketListDotNet and links it to the single MetaTIdSocketList instance
			/// held in MetaTIdSocketList.Instance as its parent.
			/// </summary>
			public MetaTIdSocketListDotNet()
			{
				// Records which .NET type this registration describes, the same type that Create
				// below constructs.
				base.FInstanceTypeHandle = typeof(TIdSocketListDotNet).TypeHandle;
				// MetaTIdSocketList's static constructor has already run when this line executes, because the
				// base constructor MetaTIdSocketList() runs first, so MetaTIdSocketList.Instance is set rather than null.
				base.FClassParent = InStack.TIdSocketList.MetaTIdSocketList.Instance;
			}

			/// <summary>
			/// Creates the single instance kept in MetaTIdSocketListDotNet.Instance, then forces TIdSocketListDotNet's own
			/// static constructor to run, so both are initialized together.
			/// </summary>
			static MetaTIdSocketListDotNet()
			{
				// Instance is assigned before RunClassConstructor, so it is already set when
				// TIdSocketListDotNet's static constructor runs.
				InStackDotNet.TIdSocketListDotNet.MetaTIdSocketListDotNet.Instance = new InStackDotNet.TIdSocketListDotNet.MetaTIdSocketListDotNet();
				// RunClassConstructor runs a type's static constructor at most once, so this call
				// does nothing if TIdSocketListDotNet was already initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIdSocketListDotNet).TypeHandle);
			}

            /// <summary>
            /// Replaces the base factory, which returns null, so creating through this registration
            /// gives a usable list object.
            /// </summary>
            public override object Create()
            {
                return new InStackDotNet.TIdSocketListDotNet();
            }

			/// <summary>
			/// Waits on the three lists and then replaces each non-null list's FSockets with the
			/// collection SelectSockets filled. ATimeout of -2, the default, means no limit. Other values are
			/// multiplied by 1000 before reaching SelectSockets. Zero polls once without waiting. A negative
			/// value other than -2 makes no call and returns false.
			/// </summary>
			public override bool Select(InStack.TIdSocketList AReadList, InStack.TIdSocketList AWriteList, InStack.TIdSocketList AExceptList,[global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-2)]int ATimeout)
			{
				// SelectSockets receives the three lists together by ref, and the replacement below reads
				// them back from this same value.
				SelectLists lists;
				// All three fields are set here, including null ones, because a null list later
				// means that list is left untouched.
				lists.AExceptList=AExceptList;
				lists.AWriteList=AWriteList;
				lists.AReadList=AReadList;
				// Starting at false means a path that makes no SelectSockets call returns false.
				bool result = false;
				// Holds the timeout still to wait, counted in ATimeout's units before the
				// multiplication by 1000.
				int remaining = 0;
				// Keeps the caught exception so it can be passed to BuildException in the general
				// handler.
				System.Exception error;
				// SelectSockets fills these by ref, and they stay null when no call is made.
				System.Collections.ArrayList readSockets = default(System.Collections.ArrayList), writeSockets = default(System.Collections.ArrayList), 
		exceptSockets = default(System.Collections.ArrayList);
                // The try covers both the waiting and the replacement of FSockets, so a failure in
                // either step reaches the same handlers.
                try
                {
                    // The value -2 is the default parameter value and means no limit, so it
                    // bypasses the chunking arithmetic entirely.
                    if (ATimeout == -2)
                    {
                        // With no limit, the call is repeated at int.MaxValue, and the loop exits
                        // only when SelectSockets returns true or throws.
                        do
                        {
                            // Here int.MaxValue is passed as is, without the multiplication by
                            // 1000 used on the bounded path.
                            result = TIdSocketListDotNet.SelectSockets(ref lists, ref readSockets, ref writeSockets, ref exceptSockets,
                                                        int.MaxValue);
                        } while (!result);
                    }
                    else
                    {
                        // In a checked block any int overflow throws OverflowException, which the
                        // general handler wraps. The chunking keeps remaining * 1000 at most
                        // 2147482000, so the multiplication below stays in range.
                        checked
                        {
                            remaining = ATimeout;
                            // 2147483 is the largest count whose product with 1000, 2147483000,
                            // fits under int.MaxValue (2147483647). For ATimeout 5000000, two full
                            // chunks run, leaving 5000000 - 2 * 2147483 = 705034, and the last
                            // call gets 705034000.
                            if (remaining >= 2147483)
                            {
                                do
                                {
                                    // Each pass waits one full chunk, already multiplied by 1000.
                                    result = TIdSocketListDotNet.SelectSockets(ref lists, ref readSockets, ref writeSockets, ref exceptSockets,
                                                                2147483000);
                                    // The first call that reports true ends the wait, and
                                    // remaining is then left unchanged.
                                    if (result)
                                        break;
                                    // The chunk is subtracted only after a call that returned
                                    // false.
                                    remaining -= 2147483;
                                } while (remaining >= 2147483);
                            }
                            // This covers both the tail left after chunking and a timeout shorter
                            // than one chunk. A remainder of exactly zero polls once more.
                            if (!result && remaining >= 0)
                                result = TIdSocketListDotNet.SelectSockets(ref lists, ref readSockets, ref writeSockets, ref exceptSockets, remaining * 1000);
                        }
                    }
                    // This runs whether or not a call returned true, so each non-null list always
                    // gets the collection produced by the last SelectSockets call.
                    if (lists.AReadList != null)
                    {
                        // The as cast yields null for any other TIdSocketList subclass, and
                        // dereferencing it throws, so every non-null list passed in must be a
                        // TIdSocketListDotNet. The old collection is passed to TObjectHelper.Free
                        // before its reference is overwritten.
                        TObjectHelper.Free((lists.AReadList as TIdSocketListDotNet).FSockets);
                        (lists.AReadList as TIdSocketListDotNet).FSockets = readSockets;
                    }
                    // Same replacement for the write list, using the collection filled for
                    // writing.
                    if (lists.AWriteList != null)
                    {
                        TObjectHelper.Free((lists.AWriteList as TIdSocketListDotNet).FSockets);
                        (lists.AWriteList as TIdSocketListDotNet).FSockets = writeSockets;
                    }
                    // Same replacement for the exception list, using the collection filled for
                    // exceptions.
                    if (lists.AExceptList != null)
                    {
                        TObjectHelper.Free((lists.AExceptList as TIdSocketListDotNet).FSockets);
                        (lists.AExceptList as TIdSocketListDotNet).FSockets = exceptSockets;
                    }
                }
                catch (ArgumentNullException e)
                {
                    // An ArgumentNullException does not propagate, and Select returns false
                    // instead. The exception is held in ExceptObject only while
                    // this handler runs.
                    Borland.Delphi.Units.System.ExceptObject = e;
                    // This also discards a true result if the exception was raised after a
                    // successful call.
                    result = false;
                    // Clearing ExceptObject here keeps the handled exception from being seen as
                    // current once Select returns.
                    Borland.Delphi.Units.System.ExceptObject = null;
                }
                catch (Exception ex)
                {
                    // ExceptObject is set so that code run during BuildException can see the
                    // current exception.
                    Borland.Delphi.Units.System.ExceptObject = ex;
                    error = ex;
                    // Any other failure, including an OverflowException from the checked block,
                    // leaves Select as the exception built from GDotNETStack and the caught one.
                    throw Units.InStackDotNet.BuildException(Units.InStackDotNet.GDotNETStack, error);
                }
				// Reached on the normal path and after an ArgumentNullException, never after the
				// general handler.
				return result;
			}
		}
	}
}
namespace InStack
{
	[Borland.Delphi.TUnitName("InStack")]
	public abstract partial class TIdSocketList: System.IDisposable
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class MetaTIdSocketList: Borland.Delphi.TClassReference
		{
			/// <summary>
			/// FClassParent is not assigned here, unlike in the derived registrations that point at
			/// MetaTIdSocketList.Instance.
			/// </summary>
			public MetaTIdSocketList()
			{
				// Records TIdSocketList as the described type for this base registration.
				base.FInstanceTypeHandle = typeof(TIdSocketList).TypeHandle;
			}

			/// <summary>
			/// Runs once per application domain, before any use of MetaTIdSocketList.Instance.
			/// </summary>
			static MetaTIdSocketList()
			{
				// The derived registration reads Instance from its constructor, so it has to be
				// set here first.
				InStack.TIdSocketList.MetaTIdSocketList.Instance = new InStack.TIdSocketList.MetaTIdSocketList();
				// Forces TIdSocketList's own static constructor right after its registration
				// exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIdSocketList).TypeHandle);
			}

            /// <summary>
            /// TIdSocketList is abstract, so its factory yields null, and MetaTIdSocketListDotNet overrides it.
            /// </summary>
            public virtual object Create()
            {
                // Callers that use this base registration directly get null rather than an object.
                return null;
            }

			/// <summary>
			/// The base version never waits and always returns false, and MetaTIdSocketListDotNet overrides it.
			/// </summary>
			public virtual bool Select(InStack.TIdSocketList AReadList, InStack.TIdSocketList AWriteList, InStack.TIdSocketList AExceptList,[global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-2)]int ATimeout)
			{
				// The base version never touches the lists or their FSockets.
				return default(bool);
			}
		}
	}
}
namespace IWApplication
{
	[Borland.Delphi.TUnitName("IWApplication")]
	public partial class TIWFlexLock: Borland.Vcl.TCriticalSection
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class MetaTIWFlexLock: Borland.Vcl.TCriticalSection.MetaTCriticalSection
		{
			/// <summary>
			/// Links this lock type to the critical-section registration as its parent.
			/// </summary>
			public MetaTIWFlexLock()
			{
				base.FInstanceTypeHandle = typeof(TIWFlexLock).TypeHandle;
				// MetaTCriticalSection.Instance is read while this object is being built, so that
				// class must already be initialized.
				base.FClassParent = Borland.Vcl.TCriticalSection.MetaTCriticalSection.Instance;
			}

			/// <summary>
			/// Holds the single registration object created by the static constructor below.
			/// </summary>
			public static MetaTIWFlexLock Instance;
			static MetaTIWFlexLock()
			{
				// Creates the registration object before the lock type's static constructor is
				// forced to run.
				IWApplication.TIWFlexLock.MetaTIWFlexLock.Instance = new IWApplication.TIWFlexLock.MetaTIWFlexLock();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWFlexLock).TypeHandle);
			}

            /// <summary>
            /// Each call constructs a new, separate lock object.
            /// </summary>
            public virtual object Create()
            {
                return new IWApplication.TIWFlexLock();
            }
		}
	}
}
namespace InBuffer
{
	[Borland.Delphi.TUnitName("InBuffer")]
	public partial class TInBuffer: System.IDisposable
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class MetaTInBuffer: Borland.Delphi.TClassReference
		{
			/// <summary>
			/// FClassParent is not set, as for the other registrations derived directly from
			/// TClassReference.
			/// </summary>
			public MetaTInBuffer()
			{
				base.FInstanceTypeHandle = typeof(TInBuffer).TypeHandle;
			}

			/// <summary>
			/// Creates the single registration object, then forces TInBuffer's static constructor
			/// to run.
			/// </summary>
			static MetaTInBuffer()
			{
				InBuffer.TInBuffer.MetaTInBuffer.Instance = new InBuffer.TInBuffer.MetaTInBuffer();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInBuffer).TypeHandle);
			}

            /// <summary>
            /// The four Create overloads mirror TInBuffer's constructors, and each passes its
            /// arguments through unchanged.
            /// </summary>
            public virtual object Create()
            {
                return new InBuffer.TInBuffer();
            }

            /// <summary>
            /// The callback is passed to the new buffer as is, with no null check here.
            /// </summary>
            public virtual object Create(
					InBuffer.TInBufferBytesRemoved AOnBytesRemoved)
            {
                return new InBuffer.TInBuffer(AOnBytesRemoved);
            }

            /// <summary>
            /// Passes AGrowthFactor to the constructor without checking its range.
            /// </summary>
            public virtual object Create(int AGrowthFactor)
            {
                return new InBuffer.TInBuffer(AGrowthFactor);
            }

            /// <summary>
            /// The -1 default for ALength comes from the DefaultParameterValue attribute, and no
            /// other value is assumed here.
            /// </summary>
            public virtual object Create(
					[global::System.Runtime.InteropServices.InAttribute()]byte[] ABytes,
					[global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)]int ALength)
            {
                return new InBuffer.TInBuffer(ABytes, ALength);
            }
		}
	}



	[Borland.Delphi.TUnitName("InBuffer")]
	public partial class EIdTooMuchDataInBuffer: InException.EInException
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class du: InException.EInException.__ClassType
		{
			/// <summary>
			/// Links this exception type to the EInException registration, __ClassType.Instance, as
			/// its parent.
			/// </summary>
			public du()
			{
				base.FInstanceTypeHandle = typeof(EIdTooMuchDataInBuffer).TypeHandle;
				base.FClassParent = InException.EInException.__ClassType.Instance;
			}

			/// <summary>
			/// Stores the new object in du.ana, then forces EIdTooMuchDataInBuffer's static
			/// constructor to run.
			/// </summary>
			static du()
			{
				InBuffer.EIdTooMuchDataInBuffer.du.ana = new InBuffer.EIdTooMuchDataInBuffer.du();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EIdTooMuchDataInBuffer).TypeHandle);
			}

            /// <summary>
            /// Overrides the message-only factory declared by the parent registration, so creating
            /// through it yields this exception type.
            /// </summary>
            public override object Create(
					[global::System.Runtime.InteropServices.InAttribute()]string AMsg)
            {
                return new InBuffer.EIdTooMuchDataInBuffer(AMsg);
            }

            /// <summary>
            /// The three Create overloads cover no arguments, a message, and a message with an
            /// inner exception.
            /// </summary>
            public virtual object Create()
            {
                return new InBuffer.EIdTooMuchDataInBuffer();
            }

            /// <summary>
            /// The inner exception is passed through unchanged to the new exception.
            /// </summary>
            public virtual object Create(string message, System.Exception innerException)
            {
                return new InBuffer.EIdTooMuchDataInBuffer(message, innerException);
            }
		}
	}

	[Borland.Delphi.TUnitName("InBuffer")]
	public partial class EIdNotEnoughDataInBuffer: InException.EInException
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class dv: InException.EInException.__ClassType
		{
			/// <summary>
			/// Same parent link as du, to the EInException registration.
			/// </summary>
			public dv()
			{
				base.FInstanceTypeHandle = typeof(EIdNotEnoughDataInBuffer).TypeHandle;
				base.FClassParent = InException.EInException.__ClassType.Instance;
			}

			/// <summary>
			/// Stores the new object in dv.anb before EIdNotEnoughDataInBuffer's static constructor
			/// runs.
			/// </summary>
			static dv()
			{
				InBuffer.EIdNotEnoughDataInBuffer.dv.anb = new InBuffer.EIdNotEnoughDataInBuffer.dv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EIdNotEnoughDataInBuffer).TypeHandle);
			}

            /// <summary>
            /// Overrides the parent's message-only factory to build EIdNotEnoughDataInBuffer.
            /// </summary>
            public override object Create(
					[global::System.Runtime.InteropServices.InAttribute()]string AMsg)
            {
                return new InBuffer.EIdNotEnoughDataInBuffer(AMsg);
            }

            public virtual object Create()
            {
                return new InBuffer.EIdNotEnoughDataInBuffer();
            }

            /// <summary>
            /// Keeps the given inner exception on the new exception.
            /// </summary>
            public virtual object Create(string message, System.Exception innerException)
            {
                return new InBuffer.EIdNotEnoughDataInBuffer(message, innerException);
            }
		}
	}
}
namespace InSocketHandle
{
	[Borland.Delphi.TUnitName("InSocketHandle")]
	public partial class TInSocketHandle: Borland.Vcl.TCollectionItem
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class MetaTInSocketHandle: Borland.Vcl.TCollectionItem.MetaTCollectionItem
		{
			/// <summary>
			/// Links to the TCollectionItem registration, whose Instance must already be set when
			/// this constructor runs.
			/// </summary>
			public MetaTInSocketHandle()
			{
				base.FInstanceTypeHandle = typeof(TInSocketHandle).TypeHandle;
				base.FClassParent = Borland.Vcl.TCollectionItem.MetaTCollectionItem.Instance;
			}

			/// <summary>
			/// Creates the single registration object, then forces TInSocketHandle's static
			/// constructor to run.
			/// </summary>
			static MetaTInSocketHandle()
			{
				InSocketHandle.TInSocketHandle.MetaTInSocketHandle.Instance = new InSocketHandle.TInSocketHandle.MetaTInSocketHandle();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInSocketHandle).TypeHandle);
			}

            /// <summary>
            /// Overrides the collection-item factory, so a collection that creates items through
            /// this registration gets TInSocketHandle items tied to ACollection.
            /// </summary>
            public override object Create(
					Borland.Vcl.TCollection ACollection)
            {
                return new InSocketHandle.TInSocketHandle(ACollection);
            }
		}
	}





	[Borland.Delphi.TUnitName("InSocketHandle")]
	public partial class TInSocketHandles: Borland.Vcl.TOwnedCollection
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class MetaTInSocketHandles: Borland.Vcl.TOwnedCollection.MetaTOwnedCollection
		{
			/// <summary>
			/// Links to the TOwnedCollection registration as parent.
			/// </summary>
			public MetaTInSocketHandles()
			{
				base.FInstanceTypeHandle = typeof(TInSocketHandles).TypeHandle;
				base.FClassParent = Borland.Vcl.TOwnedCollection.MetaTOwnedCollection.Instance;
			}

			/// <summary>
			/// Creates the single registration object, then forces TInSocketHandles' static
			/// constructor to run.
			/// </summary>
			static MetaTInSocketHandles()
			{
				InSocketHandle.TInSocketHandles.MetaTInSocketHandles.Instance = new InSocketHandle.TInSocketHandles.MetaTInSocketHandles();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInSocketHandles).TypeHandle);
			}

            /// <summary>
            /// AOwner is passed to the collection constructor unchanged.
            /// </summary>
            public virtual object Create(
					System.ComponentModel.Component AOwner)
            {
                return new InSocketHandle.TInSocketHandles(AOwner);
            }
		}
	}
}
namespace InCustomTransparentProxy
{
	[Borland.Delphi.TUnitName("InCustomTransparentProxy")]
	public partial class EIdTransparentProxyCircularLink: InException.EInException
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class er: InException.EInException.__ClassType
		{
			/// <summary>
			/// Links this exception type to the EInException registration as its parent.
			/// </summary>
			public er()
			{
				base.FInstanceTypeHandle = typeof(EIdTransparentProxyCircularLink).TypeHandle;
				base.FClassParent = InException.EInException.__ClassType.Instance;
			}

			/// <summary>
			/// Stores the new object in er.anw, then forces EIdTransparentProxyCircularLink's
			/// static constructor to run.
			/// </summary>
			static er()
			{
				InCustomTransparentProxy.EIdTransparentProxyCircularLink.er.anw = new InCustomTransparentProxy.EIdTransparentProxyCircularLink.er();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EIdTransparentProxyCircularLink).TypeHandle);
			}

            /// <summary>
            /// Overrides the parent's message-only factory to build this exception type.
            /// </summary>
            public override object Create(
					[global::System.Runtime.InteropServices.InAttribute()]string AMsg)
            {
                return new InCustomTransparentProxy.EIdTransparentProxyCircularLink(AMsg);
            }

            public virtual object Create()
            {
                return new InCustomTransparentProxy.EIdTransparentProxyCircularLink();
            }

            public virtual object Create(string message, System.Exception innerException)
            {
                return new InCustomTransparentProxy.EIdTransparentProxyCircularLink(message, innerException);
            }
		}
	}

	[Borland.Delphi.TUnitName("InCustomTransparentProxy")]
	public partial class EIdTransparentProxyUDPNotSupported: InException.EInException
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class es: InException.EInException.__ClassType
		{
			/// <summary>
			/// Same parent link as er, to the EInException registration.
			/// </summary>
			public es()
			{
				base.FInstanceTypeHandle = typeof(EIdTransparentProxyUDPNotSupported).TypeHandle;
				base.FClassParent = InException.EInException.__ClassType.Instance;
			}

			/// <summary>
			/// Stores the new object in es.anx, then forces EIdTransparentProxyUDPNotSupported's
			/// static constructor to run.
			/// </summary>
			static es()
			{
				InCustomTransparentProxy.EIdTransparentProxyUDPNotSupported.es.anx = new InCustomTransparentProxy.EIdTransparentProxyUDPNotSupported.es();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EIdTransparentProxyUDPNotSupported).TypeHandle);
			}

            /// <summary>
            /// Overrides the parent's message-only factory to build
            /// EIdTransparentProxyUDPNotSupported.
            /// </summary>
            public override object Create(
					[global::System.Runtime.InteropServices.InAttribute()]string AMsg)
            {
                return new InCustomTransparentProxy.EIdTransparentProxyUDPNotSupported(AMsg);
            }

            public virtual object Create()
            {
                return new InCustomTransparentProxy.EIdTransparentProxyUDPNotSupported();
            }

            public virtual object Create(string message, System.Exception innerException)
            {
                return new InCustomTransparentProxy.EIdTransparentProxyUDPNotSupported(message, innerException);
            }
		}
	}
}
namespace InExceptionCore
{
	[Borland.Delphi.TUnitName("InExceptionCore")]
	public partial class EIdTransparentProxyCantBind: InException.EInException
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class et: InException.EInException.__ClassType
		{
			/// <summary>
			/// Links this exception type to the EInException registration as its parent.
			/// </summary>
			public et()
			{
				base.FInstanceTypeHandle = typeof(EIdTransparentProxyCantBind).TypeHandle;
				base.FClassParent = InException.EInException.__ClassType.Instance;
			}

			/// <summary>
			/// Stores the new object in et.any, then forces EIdTransparentProxyCantBind's static
			/// constructor to run.
			/// </summary>
			static et()
			{
				InExceptionCore.EIdTransparentProxyCantBind.et.any = new InExceptionCore.EIdTransparentProxyCantBind.et();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EIdTransparentProxyCantBind).TypeHandle);
			}

            /// <summary>
            /// Overrides the parent's message-only factory to build EIdTransparentProxyCantBind.
            /// </summary>
            public override object Create(
					[global::System.Runtime.InteropServices.InAttribute()]string AMsg)
            {
                return new InExceptionCore.EIdTransparentProxyCantBind(AMsg);
            }

            public virtual object Create()
            {
                return new InExceptionCore.EIdTransparentProxyCantBind();
            }

            public virtual object Create(string message, System.Exception innerException)
            {
                return new InExceptionCore.EIdTransparentProxyCantBind(message, innerException);
            }
		}
	}
}
namespace InIPAddress
{
	[Borland.Delphi.TUnitName("InIPAddress")]
	public partial class TInIPAddress
	{
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliant(false)]
        new public partial class MetaTInIPAddress: Borland.Delphi.TClassReference
		{
			/// <summary>
			/// FClassParent is not set, because this registration derives directly from
			/// TClassReference.
			/// </summary>
			public MetaTInIPAddress()
			{
				base.FInstanceTypeHandle = typeof(TInIPAddress).TypeHandle;
			}

			/// <summary>
			/// Creates the single registration object, then forces TInIPAddress's static
			/// constructor to run.
			/// </summary>
			static MetaTInIPAddress()
			{
				InIPAddress.TInIPAddress.MetaTInIPAddress.Instance = new InIPAddress.TInIPAddress.MetaTInIPAddress();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInIPAddress).TypeHandle);
			}

            /// <summary>
            /// Each call returns a new address object built by the parameterless constructor.
            /// </summary>
            public virtual object Create()
            {
                return new InIPAddress.TInIPAddress();
            }
		}
	}
}
namespace InExceptionCore
{
	[Borland.Delphi.TUnitName("InExceptionCore")]
	public partial class EInSocksServerRespondError: EInSocksError
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class ew: EInSocksError.ex
		{
			/// <summary>
			/// Unlike the other exception registrations here, the parent is EInSocksError's
			/// registration, read from EInSocksError.ex.aoc, so that class must already be
			/// initialized.
			/// </summary>
			public ew()
			{
				base.FInstanceTypeHandle = typeof(EInSocksServerRespondError).TypeHandle;
				base.FClassParent = EInSocksError.ex.aoc;
			}

			/// <summary>
			/// Stores the new object in ew.aob, then forces EInSocksServerRespondError's static
			/// constructor to run.
			/// </summary>
			static ew()
			{
				InExceptionCore.EInSocksServerRespondError.ew.aob = new InExceptionCore.EInSocksServerRespondError.ew();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInSocksServerRespondError).TypeHandle);
			}

            /// <summary>
            /// Overrides the message-only factory inherited through EInSocksError.ex.
            /// </summary>
            public override object Create(
					[global::System.Runtime.InteropServices.InAttribute()]string AMsg)
            {
                return new InExceptionCore.EInSocksServerRespondError(AMsg);
            }

            public virtual object Create()
            {
                return new InExceptionCore.EInSocksServerRespondError();
            }

            /// <summary>
            /// The inner exception is passed through unchanged, as in the other exception
            /// registrations.
            /// </summary>
            public virtual object Create(string message, System.Exception innerException)
            {
                return new InExceptionCore.EInSocksServerRespondError(message, innerException);
            }
		}
	}
}
