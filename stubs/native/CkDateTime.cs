// Part of the stand-in for the native library: CkDateTime.
// One instant in time (kept in UTC), read and set as Unix/NTP/OLE time, .NET ticks, RFC 822 and ISO 8601 text, DtObj fields and a serialized form.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace StandIn;

public class CkDateTimeObj : CkObj
{
    /// <summary>The instant, always in UTC.</summary>
    public DateTime Utc = DateTime.UtcNow;

    static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>A wall-clock time (local or UTC) to the UTC instant.</summary>
    public static DateTime ToUtc(DateTime wall, bool local) =>
        local ? TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(wall, DateTimeKind.Unspecified), TimeZoneInfo.Local)
              : DateTime.SpecifyKind(wall, DateTimeKind.Utc);

    /// <summary>The instant as a wall-clock time, local or UTC.</summary>
    public DateTime Wall(bool local) => local ? TimeZoneInfo.ConvertTimeFromUtc(Utc, TimeZoneInfo.Local) : Utc;

    public void SetUnix(bool local, long seconds) => Utc = ToUtc(Epoch.AddSeconds(seconds), local);

    public long GetUnix(bool local) => (long)Math.Floor((DateTime.SpecifyKind(Wall(local), DateTimeKind.Utc) - Epoch).TotalSeconds);

    public TimeSpan Offset(bool local) => local ? TimeZoneInfo.Local.GetUtcOffset(Utc) : TimeSpan.Zero;

    /// <summary>RFC 822 (RFC 5322) form: "Sat, 01 Jan 2000 13:00:00 +0000".</summary>
    public static string Rfc822(DateTimeOffset t)
    {
        TimeSpan o = t.Offset;
        string zone = (o < TimeSpan.Zero ? "-" : "+") + o.Duration().ToString("hhmm", CultureInfo.InvariantCulture);
        return t.ToString("ddd, dd MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture) + zone;
    }

    static readonly (string Name, int Hours)[] Zones =
    {
        ("UT", 0), ("UTC", 0), ("GMT", 0), ("Z", 0), ("EST", -5), ("EDT", -4), ("CST", -6), ("CDT", -5), ("MST", -7), ("MDT", -6), ("PST", -8), ("PDT", -7),
    };

    /// <summary>
    /// Parses an RFC 822 / RFC 5322 date: optional day name, 2- or 4-digit year (00-49 are 20xx), optional seconds, a numeric zone,
    /// a named US zone or UT/GMT; comments in parentheses are ignored; an unknown or missing zone counts as UTC (RFC 5322 4.3).
    /// </summary>
    public static DateTime ParseRfc822(string s)
    {
        string t = Regex.Replace(s ?? "", @"\([^)]*\)", " ").Trim();
        Match m = Regex.Match(t, @"^(?:[A-Za-z]{3,9}\s*,?\s*)?(\d{1,2})\s+([A-Za-z]{3})[A-Za-z]*\.?\s+(\d{2,4})\s+(\d{1,2}):(\d{2})(?::(\d{2}))?\s*([+-]\d{4}|[A-Za-z]+)?$");
        if (!m.Success) throw new FormatException("Not an RFC 822 date: " + s);
        int month = Array.IndexOf(CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedMonthNames, char.ToUpper(m.Groups[2].Value[0]) + m.Groups[2].Value.Substring(1, 2).ToLowerInvariant()) + 1;
        if (month == 0) throw new FormatException("Unknown month \"" + m.Groups[2].Value + "\" in " + s);
        int year = int.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
        if (m.Groups[3].Value.Length == 2) year += year < 50 ? 2000 : 1900;
        else if (m.Groups[3].Value.Length == 3) year += 1900;
        DateTime wall = new DateTime(year, month, int.Parse(m.Groups[1].Value), int.Parse(m.Groups[4].Value), int.Parse(m.Groups[5].Value),
            m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0, DateTimeKind.Utc);
        string z = m.Groups[7].Value;
        TimeSpan off = TimeSpan.Zero;
        if (z.StartsWith('+') || z.StartsWith('-'))
        {
            off = new TimeSpan(int.Parse(z.Substring(1, 2)), int.Parse(z.Substring(3, 2)), 0);
            if (z[0] == '-') off = -off;
        }
        else
        {
            foreach ((string name, int hours) in Zones)
                if (name.Equals(z, StringComparison.OrdinalIgnoreCase)) off = TimeSpan.FromHours(hours);
        }
        return wall - off;
    }

    /// <summary>A W3C ISO 8601 profile: YYYY, MM, DD, hh, mm, ss, s (fraction after "ss."), TZD ("Z" or "+hh:mm").</summary>
    public string Iso8601(string format, bool local)
    {
        DateTime w = Wall(local);
        TimeSpan o = Offset(local);
        string f = string.IsNullOrEmpty(format) ? "YYYY-MM-DDThh:mm:ssTZD" : format;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < f.Length;)
        {
            string rest = f.Substring(i);
            if (rest.StartsWith("YYYY")) { sb.Append(w.Year.ToString("D4")); i += 4; }
            else if (rest.StartsWith("TZD")) { sb.Append(!local ? "Z" : (o < TimeSpan.Zero ? "-" : "+") + o.Duration().ToString("hh\\:mm", CultureInfo.InvariantCulture)); i += 3; }
            else if (rest.StartsWith("MM")) { sb.Append(w.Month.ToString("D2")); i += 2; }
            else if (rest.StartsWith("DD")) { sb.Append(w.Day.ToString("D2")); i += 2; }
            else if (rest.StartsWith("hh")) { sb.Append(w.Hour.ToString("D2")); i += 2; }
            else if (rest.StartsWith("mm")) { sb.Append(w.Minute.ToString("D2")); i += 2; }
            else if (rest.StartsWith("ss")) { sb.Append(w.Second.ToString("D2")); i += 2; }
            else if (rest.StartsWith("s") && i > 0 && f[i - 1] == '.') { sb.Append(w.Millisecond.ToString("D3")); i += 1; }
            else { sb.Append(f[i]); i++; }
        }
        return sb.ToString();
    }

    /// <summary>"n units" from now: units are seconds, minutes, hours or days (singular or plural).</summary>
    public static TimeSpan Span(int n, string units)
    {
        switch ((units ?? "").Trim().ToLowerInvariant().TrimEnd('s'))
        {
            case "second": return TimeSpan.FromSeconds(n);
            case "minute": return TimeSpan.FromMinutes(n);
            case "hour": return TimeSpan.FromHours(n);
            case "day": return TimeSpan.FromDays(n);
        }
        throw new ArgumentException("Unknown units \"" + units + "\" (seconds, minutes, hours or days).");
    }

    public string Timestamp(bool local)
    {
        if (!local) return Utc.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        DateTimeOffset d = new DateTimeOffset(Wall(true), TimeZoneInfo.Local.GetUtcOffset(Utc));
        return d.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
    }
}

public static class CkDateTimeExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_CreateW")]
    static IntPtr Create() => H.New(new CkDateTimeObj());

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromUnixTimeW")]
    static int SetFromUnixTime(IntPtr h, int bLocal, uint t) =>
        H.Run<CkDateTimeObj>(h, o => { o.SetUnix(bLocal != 0, t); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromCurrentSystemTimeW")]
    static int SetFromCurrentSystemTime(IntPtr h) =>
        H.Run<CkDateTimeObj>(h, o => { o.Utc = DateTime.UtcNow; return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_GetAsUnixTimeW")]
    static uint GetAsUnixTime(IntPtr h, int bLocal) =>
        (uint)H.Int<CkDateTimeObj>(h, o => (int)(uint)o.GetUnix(bLocal != 0), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getAsTimestampW")]
    static IntPtr GetAsTimestamp(IntPtr h, int bLocal) => H.Str<CkDateTimeObj>(h, o => o.Timestamp(bLocal != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_AddDaysW")]
    static int AddDays(IntPtr h, int numDays) => H.Run<CkDateTimeObj>(h, o => { o.Utc = o.Utc.AddDays(numDays); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_GetDtObjW")]
    static IntPtr GetDtObj(IntPtr h, int bLocal) => H.NewObj<CkDateTimeObj>(h, o => DtObjObj.From(o.Wall(bLocal != 0), bLocal == 0));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromDtObjW")]
    static int SetFromDtObj(IntPtr h, IntPtr hDt) => H.Run<CkDateTimeObj>(h, o =>
    {
        DtObjObj dt = H.Get<DtObjObj>(hDt);
        if (dt == null) return o.Fail("No DtObj was given.");
        o.Utc = CkDateTimeObj.ToUtc(dt.ToWall(), !dt.Utc);
        return true;
    });

    /// <summary>The serialized form is the UTC instant in round-trip ISO 8601 form.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_serializeW")]
    static IntPtr Serialize(IntPtr h) => H.Str<CkDateTimeObj>(h, o => o.Utc.ToString("o", CultureInfo.InvariantCulture));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_DeSerializeW")]
    static void DeSerialize(IntPtr h, IntPtr s) => H.Run<CkDateTimeObj>(h, o =>
    {
        if (!DateTime.TryParse(H.S(s), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime d) || d.Kind != DateTimeKind.Utc)
            return o.Fail("Not a serialized date/time: " + H.S(s));
        o.Utc = d;
        return true;
    });

    static CkDateTimeObj C(IntPtr h) => H.Get<CkDateTimeObj>(h);

    static int Set(IntPtr h, Func<DateTime> f) => H.Run<CkDateTimeObj>(h, o => { o.Utc = f(); return true; });

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);

    /// <summary>True when the local time zone is on daylight saving time at this instant.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getIsDstW")]
    static int GetIsDst(IntPtr h) => H.B(TimeZoneInfo.Local.IsDaylightSavingTime(C(h).Utc));

    /// <summary>The local time zone's offset from UTC at this instant, in seconds.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getUtcOffsetW")]
    static int GetUtcOffset(IntPtr h) => (int)C(h).Offset(true).TotalSeconds;

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_AddSecondsW")]
    static int AddSeconds(IntPtr h, int n) => H.Run<CkDateTimeObj>(h, o => { o.Utc = o.Utc.AddSeconds(n); return true; });

    /// <summary>This instant minus the other one, in seconds.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_DiffSecondsW")]
    static int DiffSeconds(IntPtr h, IntPtr other) => H.Int<CkDateTimeObj>(h, o =>
        (int)Math.Floor((o.Utc - (H.Get<CkDateTimeObj>(other) ?? throw new ArgumentException("No CkDateTime was given.")).Utc).TotalSeconds), 0);

    /// <summary>True when this instant is no later than n units from now (already past counts).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_ExpiresWithinW")]
    static int ExpiresWithin(IntPtr h, int n, IntPtr units) => H.Int<CkDateTimeObj>(h, o => H.B(o.Utc <= DateTime.UtcNow + CkDateTimeObj.Span(n, H.S(units))), 0);

    /// <summary>True when this instant is more than n units before now.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_OlderThanW")]
    static int OlderThan(IntPtr h, int n, IntPtr units) => H.Int<CkDateTimeObj>(h, o => H.B(o.Utc < DateTime.UtcNow - CkDateTimeObj.Span(n, H.S(units))), 0);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_GetAsDateTimeTicksW")]
    static long GetAsDateTimeTicks(IntPtr h, int bLocal) => C(h).Wall(bLocal != 0).Ticks;

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromDateTimeTicksW")]
    static int SetFromDateTimeTicks(IntPtr h, int bLocal, long ticks) => Set(h, () => CkDateTimeObj.ToUtc(new DateTime(ticks), bLocal != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_GetAsOleDateW")]
    static double GetAsOleDate(IntPtr h, int bLocal) => C(h).Wall(bLocal != 0).ToOADate();

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromOleDateW")]
    static int SetFromOleDate(IntPtr h, int bLocal, double d) => Set(h, () => CkDateTimeObj.ToUtc(DateTime.FromOADate(d), bLocal != 0));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_GetAsUnixTime64W")]
    static long GetAsUnixTime64(IntPtr h, int bLocal) => C(h).GetUnix(bLocal != 0);

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getAsUnixTimeStrW")]
    static IntPtr GetAsUnixTimeStr(IntPtr h, int bLocal) => H.Str<CkDateTimeObj>(h, o => o.GetUnix(bLocal != 0).ToString(CultureInfo.InvariantCulture));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromUnixTime64W")]
    static int SetFromUnixTime64(IntPtr h, int bLocal, long t) => H.Run<CkDateTimeObj>(h, o => { o.SetUnix(bLocal != 0, t); return true; });

    /// <summary>NTP seconds count from 1900-01-01 UTC (unsigned 32-bit, passed wrapped).</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromNtpTimeW")]
    static int SetFromNtpTime(IntPtr h, int ntpSeconds) => Set(h, () => new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((uint)ntpSeconds));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getAsRfc822W")]
    static IntPtr GetAsRfc822(IntPtr h, int bLocal) =>
        H.Str<CkDateTimeObj>(h, o => CkDateTimeObj.Rfc822(new DateTimeOffset(DateTime.SpecifyKind(o.Wall(bLocal != 0), DateTimeKind.Unspecified), o.Offset(bLocal != 0))));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromRfc822W")]
    static int SetFromRfc822(IntPtr h, IntPtr s) => Set(h, () => CkDateTimeObj.ParseRfc822(H.S(s)));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_getAsIso8601W")]
    static IntPtr GetAsIso8601(IntPtr h, IntPtr format, int bLocal) => H.Str<CkDateTimeObj>(h, o => o.Iso8601(H.S(format), bLocal != 0));

    /// <summary>An ISO 8601 / RFC 3339 timestamp; one without a zone is UTC.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_SetFromTimestampW")]
    static int SetFromTimestamp(IntPtr h, IntPtr s) => Set(h, () =>
        DateTimeOffset.TryParse(H.S(s), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTimeOffset d)
            ? d.UtcDateTime : throw new FormatException("Not an ISO 8601 timestamp: " + H.S(s)));

    [UnmanagedCallersOnly(EntryPoint = "CkDateTimeU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => H.Run<CkDateTimeObj>(h, o =>
    {
        TaskObj t = H.Get<TaskObj>(task);
        if (t == null || !t.Finished) return o.Fail("LoadTaskResult: the task has not finished.");
        if (t.Result is not CkDateTimeObj d) return o.Fail("LoadTaskResult: the task's result is not a date/time.");
        o.Utc = d.Utc;
        return true;
    });
}
