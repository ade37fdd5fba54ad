/*
 * Starts up the data-aware grid unit and can register its grid component on the design-time
 * palette. The static constructor forces the class constructors of the listed VCL, grid, font,
 * tag, render-context and database units in order, then calls the empty Initialize. The first
 * access to the class triggers this once. Register is separate and is not called from here, so
 * registration happens only when a caller invokes it. A delegate type for click events that carry
 * a string value sits in a second namespace.
 */
using System;

namespace IWDBGrids32.Units
{
    public sealed class IWDBGrids32
    {
        /// <summary>
        /// The common grid unit and the base grid units come before the database and markup units
        /// in this list; the runtime skips any of them whose constructor has already run.
        /// </summary>
        static IWDBGrids32()
        {
            // Self-reference; it returns at once because this constructor is the one already
            // running.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids.Units.IWDBGrids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGrids32.Units.IWGrids32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            Initialize();
        }

        public static void Register()
        {
            // Passes the palette page name and an array of component metaclasses. Here the array
            // holds only the TIWDBGrid32 metaclass instance, so exactly one component is added to
            // that page.
            Borland.Vcl.Units.Classes.RegisterComponents("Intraweb 32", new object[] { TIWDBGrid32.MetaTIWDBGrid32.Instance });
        }

        public static void Initialize()
        {
        }
    }
}

namespace IWDBGrids32
{
    /// <summary>
    /// Handler signature taking the sender and the clicked value as a string.
    /// </summary>
    [Borland.Delphi.TUnitName("IWDBGrids32")]
    public delegate void TIWOnClickWithValue32(object ASender, string AValue);
}
