/*
 * Alias type for TInServerIOHandler. Its GetOriginalType returns the metaclass type of that
 * handler.
 */
namespace IWHTTPServer
{
using System;
using InServerIOHandler;
using Borland.Delphi;

public class TIWCustomIOHandler: TAliasTypeBase
{
    public TIWCustomIOHandler () : base () {}
    public global::System.Type GetOriginalType() { return typeof (TInServerIOHandler.MetaTInServerIOHandler); }
}
}// IWHTTPServer
