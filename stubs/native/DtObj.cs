// Part of the stand-in for the native library: DtObj.
// A date/time broken into fields (year, month, day, hour, minute, second, UTC flag), with a serialized form.
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace StandIn;

public class DtObjObj : CkObj
{
    public int Year, Month, Day, Hour, Minute, Second;
    /// <summary>struct tm style values, kept apart from Year and Month: years since 1900, months from 0.</summary>
    public int StructTmYear, StructTmMonth;
    public bool Utc;

    public static DtObjObj From(DateTime wall, bool utc) => new DtObjObj
    {
        Year = wall.Year, Month = wall.Month, Day = wall.Day,
        Hour = wall.Hour, Minute = wall.Minute, Second = wall.Second,
        StructTmYear = wall.Year - 1900, StructTmMonth = wall.Month - 1, Utc = utc,
    };

    /// <summary>The wall-clock time the fields name (throws when they name none).</summary>
    public DateTime ToWall() => new DateTime(Year, Month, Day, Hour, Minute, Second, DateTimeKind.Unspecified);

    public string Serialize() => string.Join(",", Year, Month, Day, Hour, Minute, Second, StructTmYear, StructTmMonth, Utc ? 1 : 0);
}

public static class DtObjExports
{
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_CreateW")]
    static IntPtr Create() => H.New(DtObjObj.From(DateTime.UtcNow, true));

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_lastErrorTextW")]
    static IntPtr LastErrorText(IntPtr h) => H.Obj(h).Out(H.Obj(h).LastErrorText);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.B(H.Obj(h).LastMethodSuccess);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.Obj(h).LastMethodSuccess = v != 0;

    static DtObjObj D(IntPtr h) => H.Get<DtObjObj>(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getYearW")] static int GetYear(IntPtr h) => D(h).Year;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putYearW")] static void PutYear(IntPtr h, int v) => D(h).Year = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getMonthW")] static int GetMonth(IntPtr h) => D(h).Month;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putMonthW")] static void PutMonth(IntPtr h, int v) => D(h).Month = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getDayW")] static int GetDay(IntPtr h) => D(h).Day;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putDayW")] static void PutDay(IntPtr h, int v) => D(h).Day = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getHourW")] static int GetHour(IntPtr h) => D(h).Hour;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putHourW")] static void PutHour(IntPtr h, int v) => D(h).Hour = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getMinuteW")] static int GetMinute(IntPtr h) => D(h).Minute;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putMinuteW")] static void PutMinute(IntPtr h, int v) => D(h).Minute = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getSecondW")] static int GetSecond(IntPtr h) => D(h).Second;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putSecondW")] static void PutSecond(IntPtr h, int v) => D(h).Second = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getStructTmYearW")] static int GetStructTmYear(IntPtr h) => D(h).StructTmYear;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putStructTmYearW")] static void PutStructTmYear(IntPtr h, int v) => D(h).StructTmYear = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getStructTmMonthW")] static int GetStructTmMonth(IntPtr h) => D(h).StructTmMonth;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putStructTmMonthW")] static void PutStructTmMonth(IntPtr h, int v) => D(h).StructTmMonth = v;
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getUtcW")] static int GetUtc(IntPtr h) => H.B(D(h).Utc);
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putUtcW")] static void PutUtc(IntPtr h, int v) => D(h).Utc = v != 0;

    /// <summary>The serialized form: the nine fields, comma-separated.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_serializeW")]
    static IntPtr Serialize(IntPtr h) => H.Str<DtObjObj>(h, o => o.Serialize());

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_DeSerializeW")]
    static void DeSerialize(IntPtr h, IntPtr s) => H.Run<DtObjObj>(h, o =>
    {
        string[] f = (H.S(s) ?? "").Split(',');
        int[] v = new int[9];
        if (f.Length != 9) return o.Fail("Not a serialized DtObj: " + H.S(s));
        for (int i = 0; i < 9; i++)
            if (!int.TryParse(f[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out v[i])) return o.Fail("Not a serialized DtObj: " + H.S(s));
        o.Year = v[0]; o.Month = v[1]; o.Day = v[2]; o.Hour = v[3]; o.Minute = v[4]; o.Second = v[5];
        o.StructTmYear = v[6]; o.StructTmMonth = v[7]; o.Utc = v[8] != 0;
        return true;
    });

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_lastErrorXmlW")]
    static IntPtr LastErrorXml(IntPtr h) => H.ErrorXml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_lastErrorHtmlW")]
    static IntPtr LastErrorHtml(IntPtr h) => H.ErrorHtml(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_debugLogFilePathW")]
    static IntPtr GetDebugLogFilePath(IntPtr h) => H.GetDebugLogFilePath(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putDebugLogFilePathW")]
    static void PutDebugLogFilePath(IntPtr h, IntPtr v) => H.PutDebugLogFilePath(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_getVerboseLoggingW")]
    static int GetVerboseLogging(IntPtr h) => H.GetVerbose(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_putVerboseLoggingW")]
    static void PutVerboseLogging(IntPtr h, int v) => H.PutVerbose(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_versionW")]
    static IntPtr Version(IntPtr h) => H.Version(h);

    [UnmanagedCallersOnly(EntryPoint = "CkDtObjU_SaveLastErrorW")]
    static int SaveLastError(IntPtr h, IntPtr path) => H.SaveLastError(h, path);
}
