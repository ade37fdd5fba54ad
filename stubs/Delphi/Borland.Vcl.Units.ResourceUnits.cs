// Stand-in for the VCL resource-string units RTLConsts and Consts, and for the units the parts only
// name to run their initialization (Messages, TypInfo, StrUtils, SyncObjs, Contnrs, IniFiles, StdCtrls, ExtCtrls, Menus, ImgList). The resource strings carry their
// key as value (as the parts' own units do); LoadResString finds the text in the unit's __Texts table.
using System.Collections.Generic;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
    /// <summary>Stand-in for the RTLConsts unit: messages of the parser and the streaming system.</summary>
    public static class RTLConsts
    {
        [TResourceKeyString] public const string SCharExpected = "Borland.Vcl.RTLConsts:SCharExpected";
        [TResourceKeyString] public const string SIdentifierExpected = "Borland.Vcl.RTLConsts:SIdentifierExpected";
        [TResourceKeyString] public const string SLineTooLong = "Borland.Vcl.RTLConsts:SLineTooLong";
        [TResourceKeyString] public const string SNumberExpected = "Borland.Vcl.RTLConsts:SNumberExpected";
        [TResourceKeyString] public const string SParseError = "Borland.Vcl.RTLConsts:SParseError";
        [TResourceKeyString] public const string SStringExpected = "Borland.Vcl.RTLConsts:SStringExpected";
        [TResourceKeyString] public const string SSymbolExpected = "Borland.Vcl.RTLConsts:SSymbolExpected";

        private static readonly Dictionary<string, string> __Texts = new Dictionary<string, string>
        {
            { SCharExpected, "'%s' expected" },
            { SIdentifierExpected, "Identifier expected" },
            { SLineTooLong, "Line too long" },
            { SNumberExpected, "Number expected" },
            { SParseError, "%s on line %d" },
            { SStringExpected, "String expected" },
            { SSymbolExpected, "%s expected" },
        };
    }

    /// <summary>Stand-in for the Consts unit: messages of the visual controls.</summary>
    public static class Consts
    {
        [TResourceKeyString] public const string SParentRequired = "Borland.Vcl.Consts:SParentRequired";

        private static readonly Dictionary<string, string> __Texts = new Dictionary<string, string>
        {
            { SParentRequired, "Control '%s' has no parent window" },
        };
    }

    /// <summary>Stand-in for the Messages unit (its records live in Borland.Vcl; the parts only run its initialization).</summary>
    public static class Messages { }

    /// <summary>Stand-in for the TypInfo unit (the parts only run its initialization).</summary>
    public static class TypInfo { }

    /// <summary>Stand-in for the StrUtils unit (the parts only run its initialization).</summary>
    public static class StrUtils { }

    // Units whose types live in Borland.Vcl (stubs/Classes, stubs/Visual); the parts name the unit
    // classes only to run their initialization.
    public static class SyncObjs { }
    public static class Contnrs { }
    public static class IniFiles { }
    public static class StdCtrls { }
    public static class ExtCtrls { }
    public static class Menus { }
    public static class ImgList { }
}
