/*
 * Converts page markup in both directions with a TCopyParser that reads from a string stream over
 * the source text and writes to a second stream, which starts empty. ConvertFromTemplate expands
 * {%name%} placeholders into markup built from fixed strings and removes each matched entry from
 * the component list. ConvertToTemplate reads each tag whole and rewrites one kind of tag into a
 * short fixed-string wrapper when two of its attributes agree. It re-emits all other tags from
 * their parts. ExtractTemplateName reduces a path to a bare file name for ConvertToTemplate. Both
 * converters decode the output stream as ANSI text, and nested finally blocks free the parser,
 * then the output stream, then the input stream.
 */
namespace IWTemplateProcessing.Units {
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    public sealed class IWTemplateProcessing {
        
        /// <summary>
        /// Makes the type initializers of the units this code calls run first, in the listed order,
        /// and then calls clz, whose body is empty. RunClassConstructor does nothing for a type
        /// whose initializer has already run.
        /// </summary>
        static IWTemplateProcessing() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CopyPrsr).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
            IWTemplateProcessing.clz();
        }
        
        /// <summary>
        /// Expands placeholders in ASrc and returns the new text. A placeholder whose name is in
        /// ACompsOnForm gets the longer fragment, and its list entry is deleted, so the caller's
        /// list changes: afterwards it holds only names the template never used, and a second
        /// placeholder with the same name gets the short fragment. ACompsOnForm is dereferenced for
        /// every non-empty placeholder name, so it cannot be null then.
        /// </summary>
        public static string ConvertFromTemplate([In()] string ASrc, TStringList ACompsOnForm) {
            TCopyParser ACopy;
            string Result;
            TStringStream AsrcStream;
            // Despite the names, ADestStream holds the input text and AsrcStream collects the
            // output. ADestStream is created before the outer try, so the outer finally frees it
            // if anything later fails.
            TStringStream ADestStream = new TStringStream(ASrc);
            string s1;
            string Fragment;
            object Temp;
            try {
                AsrcStream = new TStringStream("");
                try {
                    ACopy = new TCopyParser(ADestStream, AsrcStream);
                    try {
                        // A Token of '\0' marks the end of the input. Every branch advances with
                        // SkipToken, which is what keeps the loop moving.
                        while ((ACopy.Token != '\0')) {
                            if ((ACopy.Token == '{')) {
                                // SkipToken returns the new current token, so this line both
                                // consumes the '{' and tests what follows it. For {%Edit1%} the
                                // code expects the tokens '{', '%', Edit1, '%', '}' in that order.
                                if ((ACopy.SkipToken(true) == '%')) {
                                    ACopy.SkipToken(true);
                                    s1 = ACopy.TokenString();
                                    // An empty name writes nothing, but the closing % and } are
                                    // still required below.
                                    if ((s1?.Length > 0)) {
                                        Fragment = "";
                                        // IndexOf gives -1 for an absent name, which sends the
                                        // placeholder to the short fragment in the else branch.
                                        if ((ACompsOnForm.IndexOf(s1) >= 0)) {
                                            Fragment = string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1484309157));
                                            // The extra piece with HTMLName is added only when an
                                            // object is stored with the name. HTMLName is reached
                                            // through BaseHTMLComponentInterface applied to that
                                            // stored object.
                                            if (((ACompsOnForm.get_Objects(ACompsOnForm.IndexOf(s1)) == null) == false)) {
                                                Fragment = (Fragment + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1628408458)) + (IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(ACompsOnForm.get_Objects(ACompsOnForm.IndexOf(s1))).HTMLName + string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2073730946)))));
                                            }
                                            Fragment = (Fragment + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1605558792)) + (s1 + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1540423735)) + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1185758423)) + s1)))));
                                            Fragment = (Fragment + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 402343158)) + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 812080780)) + string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1123283822)))));
                                            // Deleting the entry marks the component as placed, so
                                            // a later placeholder with the same name does not
                                            // match it again.
                                            ACompsOnForm.Delete(ACompsOnForm.IndexOf(s1));
                                        }
                                        else {
                                            Fragment = (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 84921570)) + (s1 + string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1386083412))));
                                        }
                                        // Only the built fragment reaches the output; the
                                        // placeholder tokens themselves are never copied.
                                        IWUtils.Units.IWUtils.StreamWrite(AsrcStream, Fragment);
                                    }
                                    // The closing sequence must be % then }. Each expected
                                    // character is checked with CheckToken after the parser has
                                    // moved onto it, and the last SkipToken moves past the }.
                                    ACopy.SkipToken(true);
                                    ACopy.CheckToken('%');
                                    ACopy.SkipToken(true);
                                    ACopy.CheckToken('}');
                                    ACopy.SkipToken(true);
                                }
                                else {
                                    // The '{' was consumed by SkipToken above instead of being
                                    // copied, so a fixed string is written before the token that
                                    // followed it is copied.
                                    IWUtils.Units.IWUtils.StreamWrite(AsrcStream, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1965274463)));
                                    ACopy.CopyTokenToOutput();
                                    ACopy.SkipToken(true);
                                }
                            }
                            else {
                                if ((ACopy.Token == '<')) {
                                    // The '<' has been skipped, and for a closing tag the '/' as
                                    // well, so a fixed string is written and then the next token
                                    // is copied. Only that first token after them passes through
                                    // here; the rest of the tag is copied by the final else.
                                    if ((ACopy.SkipToken(true) == '/')) {
                                        ACopy.SkipToken(true);
                                        IWUtils.Units.IWUtils.StreamWrite(AsrcStream, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1618592343)));
                                        ACopy.CopyTokenToOutput();
                                        ACopy.SkipToken(true);
                                    }
                                    else {
                                        IWUtils.Units.IWUtils.StreamWrite(AsrcStream, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1387753893)));
                                        ACopy.CopyTokenToOutput();
                                        ACopy.SkipToken(true);
                                    }
                                }
                                else {
                                    // Any other token is copied unchanged.
                                    ACopy.CopyTokenToOutput();
                                    ACopy.SkipToken(true);
                                }
                            }
                        }
                    }
                    finally {
                        // FreeAndNil takes an object variable by reference, so each object passes
                        // through Temp and is cast back. This leaves the local null afterwards.
                        Temp = ACopy;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                        ACopy = Temp as TCopyParser;
                    }
                    // The parser is freed before the output is read. Decoding is bounded by Size,
                    // not by the array length. Size is range-checked first because it is a long,
                    // while GetString needs an int count.
                    byte[] Buffer = AsrcStream.Memory;
                    long BufferSize = AsrcStream.Size;
                    if (((BufferSize < int.MinValue) || (BufferSize > int.MaxValue))) {
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    }
                    Result = Borland.Delphi.Units.System.AnsiEncoding.GetString(Buffer, 0, (int)BufferSize);
                }
                finally {
                    Temp = AsrcStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    AsrcStream = Temp as TStringStream;
                }
            }
            finally {
                Temp = ADestStream;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                ADestStream = Temp as TStringStream;
            }
            return Result;
        }
        
        /// <summary>
        /// Copy is 1-based, so starting at 9 drops the first eight characters. Flags 0 replace only
        /// the first match of the first fixed string, and flags 1 replace every match of the
        /// second.
        /// </summary>
        internal static string ExtractTemplateName(string AFilename) {
            AFilename = Borland.Delphi.Units.System.Copy(AFilename, 9, (AFilename?.Length ?? 0));
            AFilename = Borland.Vcl.Units.SysUtils.StringReplace(AFilename, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1256413751)), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 101798512)), ((TReplaceFlags)(0)));
            AFilename = Borland.Vcl.Units.SysUtils.StringReplace(AFilename, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 723214487)), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1320919228)), ((TReplaceFlags)(1)));
            AFilename = Borland.Vcl.Units.SysUtils.ExtractFileName(AFilename);
            // The extension is cut at its first occurrence in the name: for x.htm.htm the
            // extension is .htm, Pos finds it at 2, and the result is x. A name without an
            // extension gives an empty string, because Pos of an empty substring is 0 and the
            // count becomes -1.
            return Borland.Delphi.Units.System.Copy(AFilename, 1, Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.ExtractFileExt(AFilename), AFilename) - 1);
        }
        
        /// <summary>
        /// Rewrites the tags in ASrc and returns the new text. Before any comparison, AWorkPath has
        /// every match of one fixed string replaced with another.
        /// </summary>
        public static string ConvertToTemplate([In()] string ASrc, string AWorkPath) {
            AWorkPath = Borland.Vcl.Units.SysUtils.StringReplace(AWorkPath, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1233032716)), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1833895630)), ((TReplaceFlags)(1)));
            int EqualPos;
            int NewLength;
            string CurStr;
            string FieldName;
            TCopyParser AsrcParser;
            string Result;
            string dependOnEvent;
            string S;
            TStringStream ADestStream = new TStringStream(ASrc);
            string AttrName;
            string SrcValue;
            TStringStream AsrcStream;
            object Temp;
            try {
                AsrcStream = new TStringStream("");
                try {
                    AsrcParser = new TCopyParser(ADestStream, AsrcStream);
                    try {
                        while ((AsrcParser.Token != '\0')) {
                            // A tag is read whole: the token after '<', then everything up to '>'
                            // from SkipToToken, and then the '>' is skipped. None of the tag
                            // reaches the output directly, so it must be written back below.
                            if ((AsrcParser.Token == '<')) {
                                AsrcParser.SkipToken(true);
                                CurStr = AsrcParser.TokenString();
                                CurStr = (CurStr + AsrcParser.SkipToToken('>'));
                                AsrcParser.SkipToken(true);
                                // The tag text is split at the first match of a fixed string:
                                // CurStr keeps the characters before it and S the characters after
                                // that position. For a match at position 4 in 10 characters,
                                // CurStr keeps 3 characters and S gets characters 5 to 10. With no
                                // match, S is empty and CurStr is the whole tag text.
                                EqualPos = Borland.Delphi.Units.System.Pos(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 247467158)), CurStr);
                                if ((EqualPos > 0)) {
                                    S = Borland.Delphi.Units.System.Copy(CurStr, EqualPos + 1, Int32.MaxValue);
                                    NewLength = EqualPos - 1;
                                    if ((CurStr == null)) {
                                        CurStr = string.Empty;
                                    }
                                    if ((NewLength > CurStr.Length)) {
                                        CurStr = CurStr.PadRight(NewLength);
                                    }
                                    else {
                                        CurStr = CurStr.Substring(0, NewLength);
                                    }
                                }
                                else {
                                    S = "";
                                }
                                // Only tags whose leading part equals this fixed string, ignoring
                                // case, have their attributes parsed. All other tags go to the
                                // re-emit at the end.
                                if (Borland.Vcl.Units.SysUtils.AnsiSameText(CurStr, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 302897170)))) {
                                    // Two fixed strings are removed from every place in S before
                                    // parsing.
                                    FieldName = Borland.Vcl.Units.SysUtils.StringReplace(S, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2143453481)), "", ((TReplaceFlags)(1)));
                                    FieldName = Borland.Vcl.Units.SysUtils.StringReplace(FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 437491770)), "", ((TReplaceFlags)(1)));
                                    dependOnEvent = "";
                                    SrcValue = "";
                                    // FieldName is passed to Fetch by ref, so each pass takes a
                                    // leading name and value off it. The loop ends only when
                                    // FieldName is empty after trimming. Result holds each value
                                    // here as scratch, which is harmless because it gets the real
                                    // return value after the loop.
                                    while ((FieldName?.Length > 0)) {
                                        // When both fixed strings occur, their order decides the
                                        // form. If the first comes earlier, a name is fetched and
                                        // then a value, whose first character chooses the
                                        // delimiter that ends it. Otherwise only a name is fetched
                                        // and the value is empty.
                                        if (((Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2106566000)), FieldName) > 0) 
                                                    && (Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1286332731)), FieldName) > 0))) {
                                            if ((Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1229557444)), FieldName) < Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1955132227)), FieldName))) {
                                                AttrName = SWStrings.Units.SWStrings.Fetch(ref FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 857305317)), true, true);
                                                // A leading one-character marker is deleted before
                                                // fetching, so the value is read without it.
                                                if ((Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(FieldName, 1, 1), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2081005702))) == 0)) {
                                                    Borland.Delphi.Units.System.Delete(ref FieldName, 1, 1);
                                                    Result = SWStrings.Units.SWStrings.Fetch(ref FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1029172407)), true, true);
                                                }
                                                else {
                                                    if ((Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(FieldName, 1, 1), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1182381732))) == 0)) {
                                                        Borland.Delphi.Units.System.Delete(ref FieldName, 1, 1);
                                                        Result = SWStrings.Units.SWStrings.Fetch(ref FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 28999518)), true, true);
                                                    }
                                                    else {
                                                        Result = SWStrings.Units.SWStrings.Fetch(ref FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1857279460)), true, true);
                                                    }
                                                }
                                            }
                                            else {
                                                AttrName = SWStrings.Units.SWStrings.Fetch(ref FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 295333077)), true, true);
                                                Result = "";
                                            }
                                        }
                                        else {
                                            // When the two strings are not both present, one piece
                                            // is fetched from FieldName and then split into
                                            // AttrName and the rest, which becomes the value.
                                            Result = SWStrings.Units.SWStrings.Fetch(ref FieldName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 736960825)), true, true);
                                            AttrName = SWStrings.Units.SWStrings.Fetch(ref Result, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1085218446)), true, true);
                                        }
                                        // One leading and one trailing character are removed when
                                        // they match fixed strings. A trailing match shortens the
                                        // value by one, so a 6-character value keeps its first 5.
                                        // The ?? 0 keeps the Copy position valid when Result is
                                        // null.
                                        if ((Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(Result, 1, 1), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1284456961))) == 0)) {
                                            Borland.Delphi.Units.System.Delete(ref Result, 1, 1);
                                        }
                                        if ((Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(Result, Result?.Length ?? 0, 1), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1167422438))) == 0)) {
                                            NewLength = (Result?.Length ?? 0) - 1;
                                            if ((Result == null)) {
                                                Result = string.Empty;
                                            }
                                            if ((NewLength > Result.Length)) {
                                                Result = Result.PadRight(NewLength);
                                            }
                                            else {
                                                Result = Result.Substring(0, NewLength);
                                            }
                                        }
                                        // Only two attribute names are kept. If one appears more
                                        // than once, its last value wins.
                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(AttrName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1374082748)))) {
                                            dependOnEvent = Result;
                                        }
                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(AttrName, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 675419263)))) {
                                            SrcValue = Result;
                                        }
                                        FieldName = Borland.Vcl.Units.SysUtils.Trim(FieldName);
                                    }
                                    // A SrcValue that starts with a fixed string is reduced by
                                    // ExtractTemplateName. Otherwise, when its folder equals
                                    // AWorkPath ignoring case, it is cut to the file name without
                                    // its extension, as in ExtractTemplateName's last step.
                                    // ExtractFilePath keeps the trailing path delimiter, so
                                    // AWorkPath matches only if it ends the same way.
                                    if ((Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 45183917)), SrcValue) == 1)) {
                                        SrcValue = ExtractTemplateName(SrcValue);
                                    }
                                    else {
                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(AWorkPath, Borland.Vcl.Units.SysUtils.ExtractFilePath(SrcValue))) {
                                            SrcValue = Borland.Vcl.Units.SysUtils.ExtractFileName(SrcValue);
                                            SrcValue = Borland.Delphi.Units.System.Copy(SrcValue, 1, Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.ExtractFileExt(SrcValue), SrcValue) - 1);
                                        }
                                    }
                                    // The tag becomes a fixed-string wrapper around dependOnEvent
                                    // only when that value is non-empty and equal to the reduced
                                    // SrcValue. CompStr returns 0 on equality.
                                    if (((Borland.Delphi.Units.System.CompStr(dependOnEvent, "") != 0) 
                                                && (Borland.Delphi.Units.System.CompStr(dependOnEvent, SrcValue) == 0))) {
                                        IWUtils.Units.IWUtils.StreamWrite(AsrcStream, ((string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1691623776)) + dependOnEvent) + string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1164943667))));
                                    }
                                    else {
                                        // Otherwise the tag is written back from its parts:
                                        // CurStr, a fixed joining string and S, trimmed as one
                                        // string and wrapped in fixed strings.
                                        IWUtils.Units.IWUtils.StreamWrite(AsrcStream, ((string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1811814548)) + Borland.Vcl.Units.SysUtils.Trim((CurStr + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1060578647)) + S)))) + string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1508858825))));
                                    }
                                }
                                else {
                                    // Every other kind of tag is rebuilt the same way, so a tag
                                    // with no split match still gets the joining string after its
                                    // text before trimming.
                                    IWUtils.Units.IWUtils.StreamWrite(AsrcStream, ((string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 773551596)) + Borland.Vcl.Units.SysUtils.Trim((CurStr + (string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1304740637)) + S)))) + string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 534584231))));
                                }
                            }
                            else {
                                // Text outside tags is copied unchanged.
                                AsrcParser.CopyTokenToOutput();
                                AsrcParser.SkipToken(true);
                            }
                        }
                    }
                    finally {
                        Temp = AsrcParser;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                        AsrcParser = Temp as TCopyParser;
                    }
                    // The output is decoded as in ConvertFromTemplate, and this replaces the
                    // scratch value left in Result by the attribute loop.
                    byte[] Buffer = AsrcStream.Memory;
                    long BufferSize = AsrcStream.Size;
                    if (((BufferSize < int.MinValue) || (BufferSize > int.MaxValue))) {
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    }
                    Result = Borland.Delphi.Units.System.AnsiEncoding.GetString(Buffer, 0, (int)BufferSize);
                }
                finally {
                    Temp = AsrcStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    AsrcStream = Temp as TStringStream;
                }
            }
            finally {
                Temp = ADestStream;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                ADestStream = Temp as TStringStream;
            }
            return Result;
        }
        
        /// <summary>
        /// clz has an empty body; the static constructor calls it last.
        /// </summary>
        public static void clz() {
        }
    }
}
