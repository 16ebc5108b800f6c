// Replaces LumenWorks.Framework.IO.Csv.CsvReader (not served): a CSV reader with the members the uploads call.
// Quoted fields (with doubled or escaped quotes and line breaks), comment lines and empty lines (skipped) are handled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public enum ValueTrimmingOptions { None, UnquotedOnly, QuotedOnly, All }

    public class CsvReader
    {
        readonly TextReader reader;
        readonly char delimiter, quote, escape, comment;
        readonly ValueTrimmingOptions trimming;
        readonly string[] headers;
        List<string> record, peeked;
        int? fieldCount;
        long line;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, char comment, ValueTrimmingOptions trimmingOptions)
        {
            this.reader = reader;
            this.delimiter = delimiter;
            this.quote = quote;
            this.escape = escape;
            this.comment = comment;
            trimming = trimmingOptions;
            if (hasHeaders) headers = (Parse() ?? new List<string>()).ToArray();
        }

        /// <summary>The number of fields of the first record (read ahead and kept for ReadNextRecord).</summary>
        public int FieldCount
        {
            get
            {
                if (headers != null) return headers.Length;
                if (fieldCount == null) fieldCount = (peeked = Parse())?.Count ?? 0;
                return fieldCount.Value;
            }
        }

        public string[] GetFieldHeaders() => headers ?? new string[0];

        public bool ReadNextRecord()
        {
            int count = FieldCount;
            record = peeked ?? Parse();
            peeked = null;
            if (record == null) return false;
            // A record whose field count differs from the first one's throws IOException here,
            // while LumenWorks throws its MalformedCsvException (MissingFieldCsvException when
            // fields are missing).
            if (record.Count != count) throw new IOException("Record at line " + line + " has " + record.Count + " fields, expected " + count + ".");
            return true;
        }

        public string this[int field] => record[field];
        public string this[string field] => record[Array.IndexOf(headers, field)];

        List<string> Parse()
        {
            string text;
            do
            {
                text = reader.ReadLine();
                line++;
                if (text == null) return null;
            } while (text.Trim().Length == 0 || text[0] == comment);

            var fields = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false, wasQuoted = false;
            for (int i = 0; ; i++)
            {
                if (i == text.Length)
                {
                    if (!quoted) break;
                    string more = reader.ReadLine();
                    line++;
                    // A quoted field still open at the end of input is returned as read here,
                    // while LumenWorks raises a MalformedCsvException.
                    if (more == null) break;
                    // A line break inside a quoted field becomes one '\n' here, whatever the file
                    // used, while LumenWorks keeps the characters as read.
                    sb.Append('\n');
                    text = more;
                    i = -1;
                    continue;
                }
                char c = text[i];
                if (quoted)
                {
                    if ((c == escape || c == quote) && i + 1 < text.Length && text[i + 1] == quote) { sb.Append(quote); i++; }
                    else if (c == quote) quoted = false;
                    else sb.Append(c);
                }
                else if (c == quote && sb.ToString().Trim().Length == 0) { sb.Clear(); quoted = wasQuoted = true; }
                else if (c == delimiter) { fields.Add(Value(sb, wasQuoted)); sb.Clear(); wasQuoted = false; }
                else sb.Append(c);
            }
            fields.Add(Value(sb, wasQuoted));
            return fields;
        }

        string Value(StringBuilder sb, bool wasQuoted)
        {
            bool trim = trimming == ValueTrimmingOptions.All || (wasQuoted ? trimming == ValueTrimmingOptions.QuotedOnly : trimming == ValueTrimmingOptions.UnquotedOnly);
            return trim ? sb.ToString().Trim() : sb.ToString();
        }
    }
}
