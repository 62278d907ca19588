// Part of the stand-in for the native library: CkDateTime.
// One instant in time (kept in UTC), read and set as Unix time, timestamps, DtObj fields and a serialized form.
using System;
using System.Globalization;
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
}
