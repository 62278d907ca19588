// Part of the stand-in for the native library: Csv.
// Reads and writes CSV tables (RFC 4180 quoting: quoted fields may hold delimiters, quotes and line breaks; optional backslash escapes and trimming).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class CsvObj : CkObj
{
    public bool HasColumnNames;
    public bool Crlf = true;
    public string Delimiter = ",";
    public bool AutoTrim;
    public bool EnableQuotes = true;
    public bool EscapeBackslash;
    public List<string> Columns = new List<string>();
    public List<List<string>> Rows = new List<List<string>>();

    char Delim => string.IsNullOrEmpty(Delimiter) ? ',' : Delimiter[0];

    /// <summary>Parses the text; false (with the reason) when a quoted field is not closed properly.</summary>
    public bool Load(string text)
    {
        List<List<string>> lines = new List<List<string>>();
        List<string> line = new List<string>();
        StringBuilder field = new StringBuilder();
        char d = Delim;
        int i = 0, n = text.Length, lineNo = 1;
        bool atFieldStart = true;
        while (i < n)
        {
            char c = text[i];
            if (EscapeBackslash && c == '\\' && i + 1 < n)
            {
                field.Append(text[i + 1]);
                i += 2;
                atFieldStart = false;
                continue;
            }
            if (atFieldStart && c == '"' && EnableQuotes)
            {
                int start = lineNo;
                i++;
                while (true)
                {
                    if (i >= n) return Fail("Csv: the quoted field that begins on line " + start + " is not closed");
                    if (EscapeBackslash && text[i] == '\\' && i + 1 < n)
                    {
                        field.Append(text[i + 1]);
                        i += 2;
                        continue;
                    }
                    if (text[i] == '"')
                    {
                        if (i + 1 < n && text[i + 1] == '"') { field.Append('"'); i += 2; continue; }
                        i++;
                        break;
                    }
                    if (text[i] == '\n') lineNo++;
                    field.Append(text[i++]);
                }
                if (i < n && text[i] != d && text[i] != '\r' && text[i] != '\n')
                    return Fail("Csv: line " + lineNo + ": text follows the closing quote of a field");
                atFieldStart = false;
                continue;
            }
            if (c == d)
            {
                line.Add(field.ToString());
                field.Clear();
                atFieldStart = true;
                i++;
                continue;
            }
            if (c == '\r' || c == '\n')
            {
                line.Add(field.ToString());
                field.Clear();
                lines.Add(line);
                line = new List<string>();
                atFieldStart = true;
                i += c == '\r' && i + 1 < n && text[i + 1] == '\n' ? 2 : 1;
                lineNo++;
                continue;
            }
            if (c == '"' && EnableQuotes) return Fail("Csv: line " + lineNo + ": a quote inside an unquoted field");
            field.Append(c);
            atFieldStart = false;
            i++;
        }
        if (!atFieldStart || field.Length > 0 || line.Count > 0)
        {
            line.Add(field.ToString());
            lines.Add(line);
        }
        if (AutoTrim)
            foreach (List<string> l in lines)
                for (int k = 0; k < l.Count; k++) l[k] = l[k].Trim(' ', '\t');
        Columns = new List<string>();
        if (HasColumnNames && lines.Count > 0)
        {
            Columns = lines[0];
            lines.RemoveAt(0);
        }
        Rows = lines;
        return true;
    }

    public int ColumnIndex(string name) => Columns.IndexOf(name);

    public string Cell(int row, int col)
    {
        if (row < 0 || row >= Rows.Count || col < 0 || col >= Rows[row].Count) return null;
        return Rows[row][col];
    }

    public bool SetCell(int row, int col, string content)
    {
        if (row < 0 || col < 0) return Fail("Csv: negative row or column index");
        while (Rows.Count <= row) Rows.Add(new List<string>());
        List<string> r = Rows[row];
        while (r.Count <= col) r.Add("");
        r[col] = content ?? "";
        return true;
    }

    public int NumColumns => HasColumnNames && Columns.Count > 0 ? Columns.Count : Rows.Count == 0 ? 0 : Rows.Max(r => r.Count);

    public bool DeleteColumn(int index)
    {
        if (index < 0 || index >= NumColumns) return Fail("Csv: no column at index " + index);
        if (index < Columns.Count) Columns.RemoveAt(index);
        foreach (List<string> r in Rows)
            if (index < r.Count) r.RemoveAt(index);
        return true;
    }

    /// <summary>A stable sort of the rows by one column's text; rows without that cell sort as empty.</summary>
    public bool SortBy(string column, bool ascending, bool caseSensitive)
    {
        int col = ColumnIndex(column);
        if (col < 0) return Fail("Csv: no column named " + column);
        StringComparer cmp = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
        List<List<string>> sorted = ascending ? Rows.OrderBy(r => col < r.Count ? r[col] : "", cmp).ToList() : Rows.OrderByDescending(r => col < r.Count ? r[col] : "", cmp).ToList();
        Rows = sorted;
        return true;
    }

    /// <summary>The row as one line (fields joined by the delimiter, no line end).</summary>
    public string RowText(int row)
    {
        if (row < 0 || row >= Rows.Count) return null;
        StringBuilder sb = new StringBuilder();
        AppendLine(sb, Rows[row], "");
        return sb.ToString();
    }

    public string Save()
    {
        StringBuilder sb = new StringBuilder();
        string eol = Crlf ? "\r\n" : "\n";
        if (HasColumnNames) AppendLine(sb, Columns, eol);
        foreach (List<string> r in Rows) AppendLine(sb, r, eol);
        return sb.ToString();
    }

    void AppendLine(StringBuilder sb, List<string> fields, string eol)
    {
        char d = Delim;
        for (int i = 0; i < fields.Count; i++)
        {
            if (i > 0) sb.Append(d);
            string f = fields[i];
            if (EscapeBackslash) f = f.Replace("\\", "\\\\");
            bool special = f.IndexOf(d) >= 0 || f.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0;
            if (special && EnableQuotes)
                sb.Append('"').Append(f.Replace("\"", EscapeBackslash ? "\\\"" : "\"\"")).Append('"');
            else if (special && EscapeBackslash)
                sb.Append(f.Replace(d.ToString(), "\\" + d));
            else
                sb.Append(f);
        }
        sb.Append(eol);
    }
}

public static class CsvExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_CreateW")]
    static IntPtr Create() => H.New(new CsvObj());

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getHasColumnNamesW")]
    static int GetHasColumnNames(IntPtr h) => H.B(H.Get<CsvObj>(h).HasColumnNames);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putHasColumnNamesW")]
    static void PutHasColumnNames(IntPtr h, int v) => H.Get<CsvObj>(h).HasColumnNames = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getCrlfW")]
    static int GetCrlf(IntPtr h) => H.B(H.Get<CsvObj>(h).Crlf);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putCrlfW")]
    static void PutCrlf(IntPtr h, int v) => H.Get<CsvObj>(h).Crlf = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getNumRowsW")]
    static int GetNumRows(IntPtr h) => H.Get<CsvObj>(h).Rows.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_LoadFromStringW")]
    static int LoadFromString(IntPtr h, IntPtr data) => H.Run<CsvObj>(h, o => o.Load(H.S(data) ?? ""));

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getCellW")]
    static IntPtr GetCell(IntPtr h, int row, int col) => H.Str<CsvObj>(h, o => o.Cell(row, col) ?? Missing(o, "no cell at row " + row + ", column " + col));

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getCellByNameW")]
    static IntPtr GetCellByName(IntPtr h, int row, IntPtr name) => H.Str<CsvObj>(h, o =>
    {
        int col = o.ColumnIndex(H.S(name));
        if (col < 0) return Missing(o, "no column named " + H.S(name));
        return o.Cell(row, col) ?? Missing(o, "no cell at row " + row + ", column " + H.S(name));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SetCellW")]
    static int SetCell(IntPtr h, int row, int col, IntPtr content) => H.Run<CsvObj>(h, o => o.SetCell(row, col, H.S(content)));

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_saveToStringW")]
    static IntPtr SaveToString(IntPtr h) => H.Str<CsvObj>(h, o => o.Save());

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_debugLogFilePathW")]
    static IntPtr DebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getAutoTrimW")]
    static int GetAutoTrim(IntPtr h) => H.B(H.Get<CsvObj>(h).AutoTrim);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putAutoTrimW")]
    static void PutAutoTrim(IntPtr h, int v) => H.Get<CsvObj>(h).AutoTrim = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getEnableQuotesW")]
    static int GetEnableQuotes(IntPtr h) => H.B(H.Get<CsvObj>(h).EnableQuotes);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putEnableQuotesW")]
    static void PutEnableQuotes(IntPtr h, int v) => H.Get<CsvObj>(h).EnableQuotes = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getEscapeBackslashW")]
    static int GetEscapeBackslash(IntPtr h) => H.B(H.Get<CsvObj>(h).EscapeBackslash);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putEscapeBackslashW")]
    static void PutEscapeBackslash(IntPtr h, int v) => H.Get<CsvObj>(h).EscapeBackslash = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_delimiterW")]
    static IntPtr Delimiter(IntPtr h) => H.Obj(h).Out(H.Get<CsvObj>(h).Delimiter);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putDelimiterW")]
    static void PutDelimiter(IntPtr h, IntPtr v) => H.Get<CsvObj>(h).Delimiter = string.IsNullOrEmpty(H.S(v)) ? "," : H.S(v).Substring(0, 1);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getNumColumnsW")]
    static int GetNumColumns(IntPtr h) => H.Get<CsvObj>(h).NumColumns;

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DeleteColumnW")]
    static int DeleteColumn(IntPtr h, int index) => H.Run<CsvObj>(h, o => o.DeleteColumn(index));

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DeleteColumnByNameW")]
    static int DeleteColumnByName(IntPtr h, IntPtr columnName) => H.Run<CsvObj>(h, o =>
    {
        int col = o.ColumnIndex(H.S(columnName));
        return col < 0 ? o.Fail("Csv: no column named " + H.S(columnName)) : o.DeleteColumn(col);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DeleteRowW")]
    static int DeleteRow(IntPtr h, int index) => H.Run<CsvObj>(h, o =>
    {
        if (index < 0 || index >= o.Rows.Count) return o.Fail("Csv: no row at index " + index);
        o.Rows.RemoveAt(index);
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getColumnNameW")]
    static IntPtr GetColumnName(IntPtr h, int index) => H.Str<CsvObj>(h, o => index >= 0 && index < o.Columns.Count ? o.Columns[index] : Missing(o, "no column name at index " + index));

    /// <summary>The column's index, or -1.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_GetIndexW")]
    static int GetIndex(IntPtr h, IntPtr columnName) => H.Int<CsvObj>(h, o => o.ColumnIndex(H.S(columnName)));

    /// <summary>The number of fields in the row, or -1 when there is no such row.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_GetNumColsW")]
    static int GetNumCols(IntPtr h, int row) => H.Int<CsvObj>(h, o => row >= 0 && row < o.Rows.Count ? o.Rows[row].Count : -1);

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_LoadFileW")]
    static int LoadFile(IntPtr h, IntPtr path) => H.Run<CsvObj>(h, o => o.Load(File.ReadAllText(H.S(path))));

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_LoadFile2W")]
    static int LoadFile2(IntPtr h, IntPtr filename, IntPtr charset) => H.Run<CsvObj>(h, o => o.Load(Enc.Charset(H.S(charset)).GetString(File.ReadAllBytes(H.S(filename)))));

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveFileW")]
    static int SaveFile(IntPtr h, IntPtr path) => H.Run<CsvObj>(h, o =>
    {
        File.WriteAllText(H.S(path), o.Save());
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveFile2W")]
    static int SaveFile2(IntPtr h, IntPtr filename, IntPtr charset) => H.Run<CsvObj>(h, o =>
    {
        File.WriteAllBytes(H.S(filename), Enc.Charset(H.S(charset)).GetBytes(o.Save()));
        return true;
    });

    /// <summary>True when the row's line (fields joined by the delimiter) matches the pattern, * matching any run of characters.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_RowMatchesW")]
    static int RowMatches(IntPtr h, int rowIndex, IntPtr matchPattern, int caseSensitive) => H.Run<CsvObj>(h, o =>
    {
        string line = o.RowText(rowIndex);
        if (line == null) return o.Fail("Csv: no row at index " + rowIndex);
        return Mim.Wild(H.S(matchPattern), line, caseSensitive != 0);
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SetCellByNameW")]
    static int SetCellByName(IntPtr h, int rowIndex, IntPtr columnName, IntPtr contentStr) => H.Run<CsvObj>(h, o =>
    {
        int col = o.ColumnIndex(H.S(columnName));
        return col < 0 ? o.Fail("Csv: no column named " + H.S(columnName)) : o.SetCell(rowIndex, col, H.S(contentStr));
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SetColumnNameW")]
    static int SetColumnName(IntPtr h, int index, IntPtr columnName) => H.Run<CsvObj>(h, o =>
    {
        if (index < 0) return o.Fail("Csv: negative column index");
        while (o.Columns.Count <= index) o.Columns.Add("");
        o.Columns[index] = H.S(columnName) ?? "";
        o.HasColumnNames = true;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SortByColumnW")]
    static int SortByColumn(IntPtr h, IntPtr columnName, int ascending, int caseSensitive) => H.Run<CsvObj>(h, o => o.SortBy(H.S(columnName), ascending != 0, caseSensitive != 0));

    static string Missing(CsvObj o, string why)
    {
        o.Fail(why);
        return null;
    }
}
