namespace InDotNetGlobal.Units
{
    /// <summary>The date parts that the internet date parser fills in as it goes: the delimiter found, the day and the month.</summary>
    internal struct DateParseFrame
    {
        public string ADelim;
        public ushort Dt;
        public ushort Mo;
    }
}
