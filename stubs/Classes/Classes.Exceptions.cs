// Stand-in for the VCL Classes unit's exception classes (Borland.Vcl): stream, filer, list and
// component errors raised by the Classes stand-ins.
namespace Borland.Vcl
{
    using System;

    [Serializable]
    public class EStreamError : Exception
    {
        public EStreamError() { }
        public EStreamError(string Msg) : base(Msg) { }
        public EStreamError(string Msg, Exception Inner) : base(Msg, Inner) { }
    }

    [Serializable]
    public class EFileStreamError : EStreamError
    {
        public EFileStreamError(string Msg) : base(Msg) { }
        public EFileStreamError(string Msg, Exception Inner) : base(Msg, Inner) { }
    }

    [Serializable]
    public class EFCreateError : EFileStreamError
    {
        public EFCreateError(string Msg) : base(Msg) { }
        public EFCreateError(string Msg, Exception Inner) : base(Msg, Inner) { }
    }

    [Serializable]
    public class EFOpenError : EFileStreamError
    {
        public EFOpenError(string Msg) : base(Msg) { }
        public EFOpenError(string Msg, Exception Inner) : base(Msg, Inner) { }
    }

    [Serializable]
    public class EFilerError : EStreamError
    {
        public EFilerError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EReadError : EFilerError
    {
        public EReadError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EWriteError : EFilerError
    {
        public EWriteError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EListError : Exception
    {
        public EListError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EStringListError : Exception
    {
        public EStringListError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EComponentError : Exception
    {
        public EComponentError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EBitsError : Exception
    {
        public EBitsError(string Msg) : base(Msg) { }
    }
}
