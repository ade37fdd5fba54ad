using System;
using System.Collections;
using System.Net.Sockets;
using Borland.Delphi;

namespace InStack
{
    public abstract partial class TIdSocketList
    {
        public new partial class MetaTIdSocketList
        {
            /// <summary>The single class reference of TIdSocketList.</summary>
            public static TIdSocketList.MetaTIdSocketList Instance;
        }

        public virtual void Dispose()
        {
        }
    }
}

namespace InStackDotNet
{
    public partial class TIdSocketListDotNet
    {
        public new partial class MetaTIdSocketListDotNet
        {
            /// <summary>The single class reference of TIdSocketListDotNet.</summary>
            public static TIdSocketListDotNet.MetaTIdSocketListDotNet Instance;
        }

        /// <summary>The three lists a select waits on.</summary>
        internal struct SelectLists
        {
            public InStack.TIdSocketList AReadList;
            public InStack.TIdSocketList AWriteList;
            public InStack.TIdSocketList AExceptList;
        }

        /// <summary>The sockets (System.Net.Sockets.Socket) of this list.</summary>
        protected internal ArrayList FSockets = new ArrayList();

        private static ArrayList CopySockets(InStack.TIdSocketList AList)
        {
            TIdSocketListDotNet LList = AList as TIdSocketListDotNet;
            return (LList == null || LList.FSockets == null) ? null : new ArrayList(LList.FSockets);
        }

        /// <summary>
        /// Waits up to AMicroSeconds until a socket of the lists is readable, writable or in error;
        /// each list comes back holding only those sockets. True when any socket is ready.
        /// </summary>
        internal static bool SelectSockets(ref SelectLists ALists, ref ArrayList VRead, ref ArrayList VWrite, ref ArrayList VExcept, int AMicroSeconds)
        {
            VRead = CopySockets(ALists.AReadList);
            VWrite = CopySockets(ALists.AWriteList);
            VExcept = CopySockets(ALists.AExceptList);
            Socket.Select(VRead, VWrite, VExcept, AMicroSeconds);
            int LCount = (VRead == null ? 0 : VRead.Count) + (VWrite == null ? 0 : VWrite.Count) + (VExcept == null ? 0 : VExcept.Count);
            return LCount > 0;
        }
    }

    public partial class TInStackDotNet
    {
        public virtual void Dispose()
        {
        }
    }
}

namespace InStackDotNet.Units
{
    /// <summary>The .NET socket stack unit.</summary>
    public sealed class InStackDotNet
    {
        /// <summary>The stack in use.</summary>
        public static global::InStackDotNet.TInStackDotNet GDotNETStack = new global::InStackDotNet.TInStackDotNet();

        /// <summary>
        /// The error to raise for a failure of the .NET sockets: a socket failure becomes
        /// EIdSocketError with the system's error code in its message, anything else is passed on.
        /// </summary>
        public static Exception BuildException(global::InStackDotNet.TInStackDotNet AStack, Exception AException)
        {
            SocketException LSocketError = AException as SocketException;
            if (LSocketError != null)
                return new InStack.EIdSocketError(string.Format("Socket Error # {0}\r\n{1}", LSocketError.ErrorCode, LSocketError.Message), AException);
            return AException;
        }
    }
}
