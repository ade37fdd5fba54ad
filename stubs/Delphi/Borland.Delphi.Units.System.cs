// Stand-in for the Delphi for .NET System unit (Borland.Delphi.Units.System): string routines with
// 1-based positions, resource strings, class references of objects, the current exception,
// finalization, assertions and the other System routines the parts call (some under compiled names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;

namespace Borland.Delphi.Units
{
    public static class System
    {
        // ---- strings (Delphi positions are 1-based) ------------------------------------------

        /// <summary>1-based position of SubStr in S, 0 if absent (or SubStr empty).</summary>
        public static int Pos(string SubStr, string S)
        {
            if (string.IsNullOrEmpty(SubStr) || string.IsNullOrEmpty(S)) return 0;
            return S.IndexOf(SubStr, StringComparison.Ordinal) + 1;
        }

        /// <summary>Count characters of S from 1-based Index; out-of-range parts are clipped.</summary>
        public static string Copy(string S, int Index, int Count)
        {
            if (S == null) return string.Empty;
            if (Index < 1) Index = 1;
            if (Index > S.Length || Count <= 0) return string.Empty;
            int Start = Index - 1;
            if (Count > S.Length - Start) Count = S.Length - Start;
            return S.Substring(Start, Count);
        }

        public static string CopyEx(string S, int Index, int Count) { return Copy(S, Index, Count); }
        public static string __n96faef23f3f411bd0cf79c45(string S, int Index, int Count) { return Copy(S, Index, Count); }

        /// <summary>Removes Count characters of S from 1-based Index.</summary>
        public static void Delete(ref string S, int Index, int Count)
        {
            if (S == null) { S = string.Empty; return; }
            if (Index < 1 || Index > S.Length || Count <= 0) return;
            int Start = Index - 1;
            if (Count > S.Length - Start) Count = S.Length - Start;
            S = S.Remove(Start, Count);
        }

        public static void DeleteEx(ref string S, int Index, int Count) { Delete(ref S, Index, Count); }

        /// <summary>Inserts Source into S before 1-based Index (at the end if Index is past it).</summary>
        public static void Insert(string Source, ref string S, int Index)
        {
            if (S == null) S = string.Empty;
            if (string.IsNullOrEmpty(Source)) return;
            if (Index < 1) Index = 1;
            if (Index > S.Length + 1) Index = S.Length + 1;
            S = S.Insert(Index - 1, Source);
        }

        /// <summary>Ordinal comparison; nil and the empty string are equal. Negative, zero or positive.</summary>
        public static int StringCompare(string S1, string S2)
        {
            return string.CompareOrdinal(S1 ?? string.Empty, S2 ?? string.Empty);
        }

        public static int CompStr(string S1, string S2) { return StringCompare(S1, S2); }
        public static int __n5c13c701d68c16d38d30a747(string S1, string S2) { return StringCompare(S1, S2); }

        public static string StringOfChar(char Ch, int Count)
        {
            return Count <= 0 ? string.Empty : new string(Ch, Count);
        }

        public static char UpCase(char Ch)
        {
            return (Ch >= 'a' && Ch <= 'z') ? (char)(Ch - 32) : Ch;
        }

        /// <summary>A one-character string.</summary>
        public static string CharToString(char Ch) { return Ch.ToString(); }

        /// <summary>Sets the character at the 0-based Index of S (the compiled form of S[i] := Ch).</summary>
        public static void SetStringChar(ref string S, int Index, char Ch)
        {
            if (S == null || Index < 0 || Index >= S.Length) throw new IndexOutOfRangeException();
            char[] C = S.ToCharArray();
            C[Index] = Ch;
            S = new string(C);
        }

        // ---- byte strings -------------------------------------------------------------------

        private static Encoding FAnsiEncoding;

        /// <summary>The one-byte code page byte strings use (Windows-1252, or Latin-1 where it is missing).</summary>
        public static Encoding AnsiEncoding
        {
            get
            {
                if (FAnsiEncoding == null)
                {
                    Encoding E;
                    try { E = Encoding.GetEncoding(1252); }
                    catch (Exception) { E = Encoding.GetEncoding(28591); }
                    FAnsiEncoding = E;
                }
                return FAnsiEncoding;
            }
        }

        public static string AnsiStringToString(byte[] Data)
        {
            return Data == null ? string.Empty : AnsiEncoding.GetString(Data);
        }

        public static byte[] StringToAnsiString(string S)
        {
            return S == null ? new byte[0] : AnsiEncoding.GetBytes(S);
        }

        public static string StringOf(byte[] Bytes) { return AnsiStringToString(Bytes); }

        /// <summary>The UTF-8 bytes of S as a byte string.</summary>
        public static AnsiString UTF8Encode(string S)
        {
            return new AnsiString(Encoding.UTF8.GetBytes(S ?? string.Empty));
        }

        public static string UTF8Decode(AnsiString S)
        {
            return S.Data == null ? string.Empty : Encoding.UTF8.GetString(S.Data);
        }

        // ---- resource strings ---------------------------------------------------------------

        /// <summary>
        /// The text of a resource string: Key ("Unit:Name") is looked up in the .resources of the
        /// unit type's assembly, then in the unit's own __Texts table (a static dictionary, where the
        /// unit has one); where it is absent the resource's name stands for it.
        /// </summary>
        public static string LoadResString(Type UnitType, string Key)
        {
            if (Key == null) return string.Empty;
            if (UnitType != null)
            {
                Assembly A = UnitType.Assembly;
                string[] Names;
                try { Names = A.GetManifestResourceNames(); } catch (Exception) { Names = new string[0]; }
                foreach (string N in Names)
                {
                    if (!N.EndsWith(".resources", StringComparison.OrdinalIgnoreCase)) continue;
                    try
                    {
                        ResourceManager M = new ResourceManager(N.Substring(0, N.Length - ".resources".Length), A);
                        string V = M.GetString(Key);
                        if (V != null) return V;
                    }
                    catch (Exception) { }
                }
            }
            if (UnitType != null)
            {
                FieldInfo T = UnitType.GetField("__Texts", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                global::System.Collections.IDictionary D = T == null ? null : T.GetValue(null) as global::System.Collections.IDictionary;
                if (D != null && D.Contains(Key)) return (string)D[Key];
            }
            int P = Key.LastIndexOf(':');
            return P >= 0 ? Key.Substring(P + 1) : Key;
        }

        // ---- class references ---------------------------------------------------------------

        /// <summary>The class reference (metaclass instance) of the object's class.</summary>
        public static TClass GetMetaFromObject(object Obj)
        {
            return Obj == null ? null : TClass.ForType(Obj.GetType());
        }

        public static TClass Binary2Ordinal(object Obj) { return GetMetaFromObject(Obj); }

        /// <summary>The class reference of the type with that handle.</summary>
        public static TClass GetMetaFromHandle(RuntimeTypeHandle Handle)
        {
            if (Handle.Value == IntPtr.Zero) return null;
            return TClass.ForType(Type.GetTypeFromHandle(Handle));
        }

        // ---- exceptions ---------------------------------------------------------------------

        [ThreadStatic] private static object FExceptObject;

        /// <summary>The exception being handled (set by the handlers, nil outside them).</summary>
        public static object ExceptObject { get { return FExceptObject; } set { FExceptObject = value; } }
        public static object ExceptionObject { get { return FExceptObject; } set { FExceptObject = value; } }
        public static object CurrentException { get { return FExceptObject; } set { FExceptObject = value; } }
        public static object MyExcept { get { return FExceptObject; } set { FExceptObject = value; } }
        public static object JPI { get { return FExceptObject; } set { FExceptObject = value; } }

        /// <summary>The range-check error the compiled range checks raise.</summary>
        public static Exception __na1153d6ed83f190856326b55()
        {
            return new Borland.Vcl.ERangeError("Range check error");
        }

        /// <summary>Raises an assertion failure: "Message (File, line N)".</summary>
        public static void _Assert(string Message, string FileName, int LineNumber)
        {
            if (string.IsNullOrEmpty(Message)) Message = "Assertion failed";
            throw new Borland.Vcl.EAssertionFailed(string.Format("{0} ({1}, line {2})", Message, FileName, LineNumber));
        }

        // ---- numbers ------------------------------------------------------------------------

        /// <summary>Rounds to the nearest integer, halves to even (as Delphi does).</summary>
        public static long Round(double X) { return (long)Math.Round(X, MidpointRounding.ToEven); }

        private static global::System.Random FRandom = new global::System.Random(0);
        private static readonly object FRandomLock = new object();

        /// <summary>A random integer 0 &lt;= Result &lt; Range.</summary>
        public static int Random(int Range)
        {
            if (Range <= 0) return 0;
            lock (FRandomLock) return FRandom.Next(Range);
        }

        public static void Randomize()
        {
            lock (FRandomLock) FRandom = new global::System.Random(Environment.TickCount);
        }

        // ---- program, files -----------------------------------------------------------------

        /// <summary>Parameter Index of the command line; 0 is the program's path.</summary>
        public static string ParamStr(int Index)
        {
            string[] Args = Environment.GetCommandLineArgs();
            if (Index == 0)
            {
                Assembly E = Assembly.GetEntryAssembly();
                if (E != null && !string.IsNullOrEmpty(E.Location)) return E.Location;
                return Args.Length > 0 ? Args[0] : string.Empty;
            }
            return Index > 0 && Index < Args.Length ? Args[Index] : string.Empty;
        }

        public static int ParamCount()
        {
            int N = Environment.GetCommandLineArgs().Length - 1;
            return N < 0 ? 0 : N;
        }

        /// <summary>True when the code runs inside a host (no program of its own, e.g. under ASP.NET).</summary>
        public static bool IsLibrary()
        {
            return Assembly.GetEntryAssembly() == null;
        }

        public static int GetLastError()
        {
            return global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
        }

        [ThreadStatic] private static int FInOutRes;
        [ThreadStatic] private static string FInOutMsg;

        /// <summary>Removes an empty directory; a failure is kept for the I/O check that follows.</summary>
        public static void RmDir(string Dir)
        {
            try
            {
                Directory.Delete(Dir, false);
                FInOutRes = 0;
            }
            catch (DirectoryNotFoundException E) { FInOutRes = 3; FInOutMsg = E.Message; }
            catch (UnauthorizedAccessException E) { FInOutRes = 5; FInOutMsg = E.Message; }
            catch (IOException E) { FInOutRes = 145; FInOutMsg = E.Message; }
        }

        /// <summary>The I/O check after an I/O routine: raises EInOutError if the last one failed.</summary>
        public static void IOCheck()
        {
            int R = FInOutRes;
            if (R == 0) return;
            FInOutRes = 0;
            throw new Borland.Vcl.EInOutError(FInOutMsg ?? ("I/O error " + R), R);
        }

        /// <summary>Current directory of drive D (0 = current drive, 1 = A: ...).</summary>
        public static void GetDir(byte D, ref string S)
        {
            string Cur = Directory.GetCurrentDirectory();
            if (D == 0 || Path.DirectorySeparatorChar != '\\') { S = Cur; return; }
            string Drive = ((char)('A' + D - 1)).ToString() + ":";
            if (Cur.StartsWith(Drive, StringComparison.OrdinalIgnoreCase)) S = Cur;
            else S = Drive + "\\";
        }

        // ---- finalization -------------------------------------------------------------------

        private static readonly List<_FinalizeHandler> FFinalizers = new List<_FinalizeHandler>();
        private static bool FHooked;

        /// <summary>Registers a unit's finalization; they run in reverse order when the program ends.</summary>
        public static void AddFinalization(_FinalizeHandler Handler)
        {
            if (Handler == null) return;
            lock (FFinalizers)
            {
                FFinalizers.Add(Handler);
                if (!FHooked)
                {
                    FHooked = true;
                    AppDomain.CurrentDomain.ProcessExit += RunFinalization;
                    AppDomain.CurrentDomain.DomainUnload += RunFinalization;
                }
            }
        }

        public static void __na72c6c8fc57917a5275fac75(_FinalizeHandler Handler) { AddFinalization(Handler); }
        public static void AddExitProc(_FinalizeHandler Handler) { AddFinalization(Handler); }

        private static void RunFinalization(object Sender, EventArgs E)
        {
            _FinalizeHandler[] All;
            lock (FFinalizers)
            {
                All = FFinalizers.ToArray();
                FFinalizers.Clear();
            }
            for (int I = All.Length - 1; I >= 0; I--)
            {
                try { All[I](); } catch (Exception) { }
            }
        }
    }
}
