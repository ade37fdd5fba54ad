// Stand-in for the Delphi for .NET runtime's exception helper (the class-reference constructors of
// Exception: CreateFmt, CreateHelp, CreateFmtHelp, CreateRes, CreateResFmt), in Borland.Delphi.
using System;

namespace Borland.Delphi
{
    /// <summary>
    /// Builds an exception of the class the class reference Self stands for (through its one-string
    /// constructor), with the message formatted by SysUtils.Format; a help context is kept in Data["HelpContext"].
    /// </summary>
    public static class ExceptionHelper
    {
        static Exception Make(TClass Self, string Msg)
        {
            Type T = Self == null ? typeof(Exception) : Self.InstanceType;
            if (!typeof(Exception).IsAssignableFrom(T)) T = typeof(Exception);
            return (Exception)Activator.CreateInstance(T, new object[] { Msg });
        }

        static Exception WithHelp(Exception E, int AHelpContext)
        {
            E.Data["HelpContext"] = AHelpContext;
            return E;
        }

        [CLSCompliant(false)]
        public static Exception CreateFmt(TClass Self, string Msg, params object[] Args)
        {
            return Make(Self, Borland.Vcl.Units.SysUtils.Format(Msg, Args));
        }

        [CLSCompliant(false)]
        public static Exception CreateHelp(TClass Self, string Msg, int AHelpContext)
        {
            return WithHelp(Make(Self, Msg), AHelpContext);
        }

        [CLSCompliant(false)]
        public static Exception CreateFmtHelp(TClass Self, string Msg, object[] Args, int AHelpContext)
        {
            return WithHelp(Make(Self, Borland.Vcl.Units.SysUtils.Format(Msg, Args)), AHelpContext);
        }

        /// <summary>Msg is the text of a resource string (already loaded).</summary>
        [CLSCompliant(false)]
        public static Exception CreateRes(TClass Self, string Msg)
        {
            return Make(Self, Msg);
        }

        [CLSCompliant(false)]
        public static Exception CreateResFmt(TClass Self, string Msg, params object[] Args)
        {
            return Make(Self, Borland.Vcl.Units.SysUtils.Format(Msg, Args));
        }
    }
}
