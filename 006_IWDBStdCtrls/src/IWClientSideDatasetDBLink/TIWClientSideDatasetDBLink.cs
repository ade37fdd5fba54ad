/*
 * Turns the records of an active dataset, reached through a bound data source, into client-side
 * script data. GetColumnNames lists the fields' display names, and RenderData walks every record
 * from the first one, emitting one script array per row. Both start by calling Able, which also
 * caches the dataset in FDataset, so FDataset is current only after Able has returned true.
 * SetDataSource registers for free notification so that Notification can drop the data source when
 * that component is removed, and RenderData swaps the global decimal separator only for the length
 * of its loop.
 */
namespace IWClientSideDatasetDBLink
{
    using System;
    
    
    [Borland.Delphi.TUnitNameAttribute("IWClientSideDatasetDBLink")]
    public class TIWClientSideDatasetDBLink : IWClientSideDatasetBase.TIWClientSideDatasetBase
    {
        
        /// <summary>
        /// When true, numeric fields are emitted as quoted, escaped display text instead of as bare
        /// number text; InitControl resets it to false.
        /// </summary>
        internal bool FUseDisplayFormat;
        
        /// <summary>
        /// Set only by Able and read by GetColumnNames and RenderData after Able has succeeded, so
        /// it can hold a dataset from an earlier successful check.
        /// </summary>
        protected internal Borland.Vcl.TDataSet FDataset;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        /// <summary>
        /// Unregisters from the old data source before storing the new one, so only the current
        /// source will send a removal notification; assigning null just unregisters.
        /// </summary>
        internal void SetDataSource([System.Runtime.InteropServices.In()] Borland.Vcl.TDataSource AValue)
        {
            if ((this.FDataSource != null))
            {
                this.FDataSource.RemoveFreeNotification(this);
            }
            this.FDataSource = AValue;
            if ((this.FDataSource != null))
            {
                this.FDataSource.FreeNotification(this);
            }
        }
        
        internal void SetUseDisplayFormat([System.Runtime.InteropServices.In()] bool AValue)
        {
            this.FUseDisplayFormat = AValue;
        }
        
        /// <summary>
        /// Each test runs only if the previous one passed, so DataSet is never read from a null
        /// source and Active is never read from a null dataset; the result is true only for a
        /// bound, active dataset.
        /// </summary>
        protected internal bool Able()
        {
            bool result = (this.DataSource != null);
            if (result)
            {
                result = (this.DataSource.DataSet != null);
                if (result)
                {
                    result = this.DataSource.DataSet.Active;
                    if (result)
                    {
                        // The dataset is cached here so the callers can use FDataset for the rest
                        // of their work without going through the data source again.
                        this.FDataset = this.DataSource.DataSet;
                        result = this.FDataset.Active;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Clears only the data-source reference on removal; FDataset is left as it is, but every
        /// later Able call fails at its first test until a new source is set.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (((Operation == Borland.Vcl.TOperation.opRemove) 
                        && System.Collections.Generic.EqualityComparer<System.Object>.Default.Equals(AComponent, this.FDataSource)))
            {
                this.FDataSource = null;
            }
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            this.FUseDisplayFormat = false;
        }
        
        /// <summary>
        /// ADest is cleared first, so an unbound or inactive dataset leaves it empty rather than
        /// holding stale names.
        /// </summary>
        public override void GetColumnNames(Borland.Vcl.TStringList ADest)
        {
            ADest.Clear();
            if (this.Able())
            {
                int first = 0;
                // The inclusive upper bound is turned into an exclusive one before the loop. With
                // FieldCount 3, limit goes from 2 to 3 and the index runs 0, 1, 2; with FieldCount
                // 0, limit is -1 and the loop is skipped.
                int limit = (checked(this.FDataset.FieldCount - 1));
                int index = first;
                if ((limit >= index))
                {
                    limit = (limit + 1);
                    do
                    {
                        ADest.Add(this.FDataset.Fields.get_Fields(index).DisplayName);
                        index = (index + 1);
                    }
                    while ((index != limit));
                }
            }
        }
        
        /// <summary>
        /// The array declaration is always emitted, so an unbound or inactive dataset yields just
        /// that one line and an empty array.
        /// </summary>
        public override string RenderData([System.Runtime.InteropServices.In()] string AArrayName)
        {
            int fieldIndex;
            Borland.Vcl.TField field;
            int fieldLimit;
            string result = System.String.Concat(System.String.Intern("var "), AArrayName, System.String.Intern(" = new Array();"), System.String.Intern("\r\n"));
            if (this.Able())
            {
                int rowIndex = 0;
                // Rewinds to the first record so that every row is rendered; the cursor is left at
                // Eof when the loop ends.
                this.FDataset.First();
                // The global decimal separator is saved and replaced for the duration of the loop,
                // which affects the numeric display text; the finally block restores it even when
                // an unsupported field type throws.
                string oldDecimalSeparator = Borland.Vcl.Units.SysUtils.DecimalSeparator;
                Borland.Vcl.Units.SysUtils.DecimalSeparator = System.String.Intern(".\0");
                try
                {
                    while ((this.FDataset.Eof == false))
                    {
                        // Opens one row element, indexed from 0. For example, with array name
                        // data, the first record starts with data[0] = [ followed by a line break.
                        result = System.String.Concat(new string[] {
                                    result,
                                    AArrayName,
                                    System.String.Intern("["),
                                    Borland.Vcl.Units.SysUtils.IntToStr(rowIndex),
                                    System.String.Intern("] = [\r\n")});
                        rowIndex = checked(rowIndex + 1);
                        int firstField = 0;
                        fieldLimit = (checked(this.FDataset.FieldCount - 1));
                        fieldIndex = firstField;
                        if ((fieldLimit >= fieldIndex))
                        {
                            fieldLimit = (fieldLimit + 1);
                            do
                            {
                                field = this.FDataset.Fields.get_Fields(fieldIndex);
                                // Chooses how each value is written: as a quoted string, as bare
                                // numeric text, as a cleaned currency string, or as an exception
                                // for any other type.
                                switch (field.DataType)
                                {
                                    case Borland.Vcl.TFieldType.ftString:
                                    case Borland.Vcl.TFieldType.ftBoolean:
                                    case Borland.Vcl.TFieldType.ftDate:
                                    case Borland.Vcl.TFieldType.ftTime:
                                    case Borland.Vcl.TFieldType.ftDateTime:
                                    case Borland.Vcl.TFieldType.ftFixedChar:
                                    case Borland.Vcl.TFieldType.ftWideString:
                                        // Text, boolean and date or time values are always emitted
                                        // as single-quoted literals, escaped so that quotes and
                                        // line breaks inside the value cannot end the literal.
                                        result = System.String.Concat(result, System.String.Intern("\'"), EscapeScriptString(field.DisplayText), System.String.Intern("\'"));
                                        break;
                                    case Borland.Vcl.TFieldType.ftSmallint:
                                    case Borland.Vcl.TFieldType.ftInteger:
                                    case Borland.Vcl.TFieldType.ftWord:
                                    case Borland.Vcl.TFieldType.ftFloat:
                                    case Borland.Vcl.TFieldType.ftBCD:
                                    case Borland.Vcl.TFieldType.ftAutoInc:
                                    case Borland.Vcl.TFieldType.ftLargeint:
                                    case Borland.Vcl.TFieldType.ftFMTBcd:
                                        // Without UseDisplayFormat the display text is appended
                                        // bare as a script number; with it, the formatted text is
                                        // kept as a quoted string.
                                        if (this.UseDisplayFormat)
                                        {
                                            result = System.String.Concat(result, System.String.Intern("\'"), EscapeScriptString(field.DisplayText), System.String.Intern("\'"));
                                        }
                                        else
                                        {
                                            result = (result + field.DisplayText);
                                        }
                                        break;
                                    case Borland.Vcl.TFieldType.ftCurrency:
                                        // Two replace-all passes strip fixed substrings from the
                                        // currency display text before the result is escaped and
                                        // quoted.
                                        string currencyText = Borland.Vcl.Units.SysUtils.StringReplace(field.DisplayText, System.String.Intern("\' \0"), System.String.Intern("\0"), Borland.Vcl.TReplaceFlags.rfReplaceAll);
                                        result = System.String.Concat(result, System.String.Intern("\'"), EscapeScriptString(Borland.Vcl.Units.SysUtils.StringReplace(currencyText, System.String.Intern(".\0"), System.String.Intern("\0"), Borland.Vcl.TReplaceFlags.rfReplaceAll)), System.String.Intern("\'"));
                                        break;
                                    case Borland.Vcl.TFieldType.ftUnknown:
                                    case Borland.Vcl.TFieldType.ftBytes:
                                    case Borland.Vcl.TFieldType.ftVarBytes:
                                    case Borland.Vcl.TFieldType.ftBlob:
                                    case Borland.Vcl.TFieldType.ftGraphic:
                                    case Borland.Vcl.TFieldType.ftFmtMemo:
                                    case Borland.Vcl.TFieldType.ftParadoxOle:
                                    case Borland.Vcl.TFieldType.ftDBaseOle:
                                    case Borland.Vcl.TFieldType.ftTypedBinary:
                                    case Borland.Vcl.TFieldType.ftCursor:
                                    case Borland.Vcl.TFieldType.ftADT:
                                    case Borland.Vcl.TFieldType.ftReference:
                                    case Borland.Vcl.TFieldType.ftDataSet:
                                    case Borland.Vcl.TFieldType.ftOraBlob:
                                    case Borland.Vcl.TFieldType.ftOraClob:
                                    case Borland.Vcl.TFieldType.ftVariant:
                                    case Borland.Vcl.TFieldType.ftInterface:
                                    case Borland.Vcl.TFieldType.ftIDispatch:
                                    case Borland.Vcl.TFieldType.ftGuid:
                                    case Borland.Vcl.TFieldType.ftTimeStamp:
                                    // The explicitly listed types and any other type abort the
                                    // whole render with an exception, so a dataset containing such
                                    // a field produces no data at all.
                                    default:
                                        throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSUnsupportedFieldType);
                                }
                                // Fields are separated by commas and the last field closes the
                                // row. With FieldCount 2, field 0 is followed by a comma and field
                                // 1 by the closing bracket, a semicolon and a line break.
                                result = (result + SWSystem.Units.SWSystem.iif((fieldIndex < (checked(this.FDataset.FieldCount - 1))), System.String.Intern(","), System.String.Intern("];\r\n")));
                                fieldIndex = (fieldIndex + 1);
                            }
                            while ((fieldIndex != fieldLimit));
                        }
                        this.FDataset.Next();
                    }
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.DecimalSeparator = oldDecimalSeparator;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Escapes a value for use inside a quoted script string, and returns an empty string for
        /// null. For example, O'Brien becomes O\'Brien.
        /// </summary>
        private static string EscapeScriptString(string AValue)
        {
            if (AValue == null)
            {
                return "";
            }
            System.Text.StringBuilder builder = new System.Text.StringBuilder(AValue.Length);
            foreach (char c in AValue)
            {
                switch (c)
                {
                    case '\\': builder.Append("\\\\"); break;
                    case '\'': builder.Append("\\'"); break;
                    case '"': builder.Append("\\\""); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\n': builder.Append("\\n"); break;
                    // Angle brackets and the ampersand are written as hex escapes, so the value
                    // cannot produce markup such as a closing script tag in the page.
                    case '<': builder.Append("\\x3C"); break;
                    case '>': builder.Append("\\x3E"); break;
                    case '&': builder.Append("\\x26"); break;
                    // U+2028 and U+2029 are escaped because older script engines treat them as
                    // line terminators inside string literals.
                    case '\u2028': builder.Append("\\u2028"); break;
                    case '\u2029': builder.Append("\\u2029"); break;
                    default: builder.Append(c); break;
                }
            }
            return builder.ToString();
        }
        
        /// <summary>
        /// Writes go through SetDataSource, so the free-notification registration always follows
        /// the stored reference.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource result = this.FDataSource;
                return result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                this.SetDataSource(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public bool UseDisplayFormat
        {
            get
            {
                bool result = this.FUseDisplayFormat;
                return result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                this.SetUseDisplayFormat(value);
            }
        }
        
        /// <summary>
        /// Forces the unit's class initializer to run before the class is first used.
        /// </summary>
        static TIWClientSideDatasetDBLink()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetDBLink.Units.IWClientSideDatasetDBLink).TypeHandle);
        }
        
        public TIWClientSideDatasetDBLink(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
