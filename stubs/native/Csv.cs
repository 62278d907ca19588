// Part of the stand-in for the native library: Csv.
// Reads and writes CSV tables (RFC 4180 quoting: quoted fields may hold delimiters, quotes and line breaks).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace StandIn;

public class CsvObj : CkObj
{
    public bool HasColumnNames;
    public bool Crlf = true;
    public string Delimiter = ",";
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
            if (atFieldStart && c == '"')
            {
                int start = lineNo;
                i++;
                while (true)
                {
                    if (i >= n) return Fail("Csv: the quoted field that begins on line " + start + " is not closed");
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
            if (c == '"') return Fail("Csv: line " + lineNo + ": a quote inside an unquoted field");
            field.Append(c);
            atFieldStart = false;
            i++;
        }
        if (!atFieldStart || field.Length > 0 || line.Count > 0)
        {
            line.Add(field.ToString());
            lines.Add(line);
        }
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
            if (f.IndexOf(d) >= 0 || f.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
                sb.Append('"').Append(f.Replace("\"", "\"\"")).Append('"');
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

    static string Missing(CsvObj o, string why)
    {
        o.Fail(why);
        return null;
    }
}
