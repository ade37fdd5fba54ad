using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Borland.Delphi;
using Borland.Vcl;

namespace InGlobal
{
    /// <summary>How strings are turned into bytes and back when read from or written to streams.</summary>
    public enum TIdEncoding : byte { enDefault, en7Bit, enUTF8, enANSI }
}

namespace InGlobal.Units
{
    /// <summary>The general routines of the networking units: string cutting, streams, threads, clock.</summary>
    public sealed class InGlobal
    {
        /// <summary>The thread that first started this unit (the program's main thread).</summary>
        internal static Thread GMainThread;
        private static readonly Stopwatch GClock = Stopwatch.StartNew();

        static InGlobal()
        {
            GMainThread = Thread.CurrentThread;
        }

        private static Encoding GetEncoding(global::InGlobal.TIdEncoding AEncoding)
        {
            switch (AEncoding)
            {
                case global::InGlobal.TIdEncoding.en7Bit:
                    return Encoding.ASCII;
                case global::InGlobal.TIdEncoding.enUTF8:
                    return new UTF8Encoding(false);
                case global::InGlobal.TIdEncoding.enANSI:
                    return Encoding.Default;
                default:
                    return Encoding.GetEncoding(28591);
            }
        }

        /// <summary>
        /// Returns the part of AInput before the first ADelim (all of it when there is none). With
        /// ADelete the returned part and the delimiter are cut from AInput (which becomes "" when
        /// there was no delimiter).
        /// </summary>
        public static string Fetch(ref string AInput, string ADelim = " ", bool ADelete = true, bool ACaseSensitive = true)
        {
            string LInput = AInput ?? "";
            int LPos = string.IsNullOrEmpty(ADelim) ? -1
                : LInput.IndexOf(ADelim, ACaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            string result;
            if (LPos < 0)
            {
                result = LInput;
                if (ADelete)
                    AInput = "";
            }
            else
            {
                result = LInput.Substring(0, LPos);
                if (ADelete)
                    AInput = LInput.Substring(LPos + ADelim.Length);
            }
            return result;
        }

        /// <summary>"a.b.c.d" as one number, a in the highest byte.</summary>
        public static uint IPv4ToDWord(string AIPAddress)
        {
            string LRest = AIPAddress ?? "";
            uint result = 0;
            for (int i = 0; i < 4; i++)
            {
                uint LPart;
                uint.TryParse(Fetch(ref LRest, ".", true, true).Trim(), out LPart);
                result = (result << 8) | (LPart & 0xFF);
            }
            return result;
        }

        public static bool InMainThread()
        {
            return Thread.CurrentThread == GMainThread;
        }

        /// <summary>The file's last write time, or -1 when the file does not exist.</summary>
        public static TDateTime IndyFileAge(string AFileName)
        {
            if (!File.Exists(AFileName))
                return (TDateTime)(-1);
            return TDateTime.FromDateTime(File.GetLastWriteTime(AFileName));
        }

        /// <summary>
        /// The 1-based position of ASubStr in AStr, searching from AStartPos (1 when 0); 0 when it
        /// is not found.
        /// </summary>
        public static uint PosIdx(string ASubStr, string AStr, uint AStartPos = 0)
        {
            if (string.IsNullOrEmpty(ASubStr) || string.IsNullOrEmpty(AStr))
                return 0;
            if (AStartPos == 0)
                AStartPos = 1;
            if (AStartPos > AStr.Length)
                return 0;
            int LPos = AStr.IndexOf(ASubStr, (int)AStartPos - 1, StringComparison.Ordinal);
            return (uint)(LPos + 1);
        }

        /// <summary>Reads ASize bytes (all that remain when negative) from the stream as a string.</summary>
        public static string ReadStringFromStream(TStream AStream, int ASize = -1, global::InGlobal.TIdEncoding AEncoding = global::InGlobal.TIdEncoding.en7Bit)
        {
            long LLeft = AStream.Size - AStream.Position;
            if (ASize < 0 || ASize > LLeft)
                ASize = (int)LLeft;
            byte[] LBytes = new byte[ASize];
            int LRead = ASize > 0 ? AStream.Read(ref LBytes, 0, ASize) : 0;
            return GetEncoding(AEncoding).GetString(LBytes, 0, LRead);
        }

        /// <summary>
        /// Writes ALength characters of AStr from AIndex (1-based; all that follow when ALength is
        /// negative) to the stream.
        /// </summary>
        public static void WriteStringToStream(TStream AStream, string AStr, int ALength = -1, int AIndex = 1, global::InGlobal.TIdEncoding AEncoding = global::InGlobal.TIdEncoding.en7Bit)
        {
            string LStr = AStr ?? "";
            if (AIndex < 1)
                AIndex = 1;
            int LAvail = Math.Max(0, LStr.Length - (AIndex - 1));
            if (ALength < 0 || ALength > LAvail)
                ALength = LAvail;
            if (ALength == 0)
                return;
            byte[] LBytes = GetEncoding(AEncoding).GetBytes(LStr.Substring(AIndex - 1, ALength));
            AStream.Write(LBytes, 0, LBytes.Length);
        }

        /// <summary>Names the calling thread (a thread keeps the first name it was given).</summary>
        public static void SetThreadName(string AName)
        {
            Thread LThread = Thread.CurrentThread;
            if (LThread.Name == null)
                LThread.Name = AName;
        }

        public static bool TextIsSame(string A1, string A2)
        {
            return string.Equals(A1 ?? "", A2 ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Marks a path that is not done; reaching it raises an error.</summary>
        public static void ToDo()
        {
            throw new InException.EInException("To Do item undone.");
        }

        /// <summary>A clock in milliseconds, for measuring intervals.</summary>
        public static long GetClockValue()
        {
            return GClock.ElapsedMilliseconds;
        }

        public static void IndySleep(uint ATime)
        {
            Thread.Sleep(ATime > int.MaxValue ? int.MaxValue : (int)ATime);
        }
    }
}
