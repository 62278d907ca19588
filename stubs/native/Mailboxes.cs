// Part of the stand-in for the native library: Mailboxes.
// The mailboxes of an IMAP LIST response: names and their flags (\Noselect, \HasChildren, \Marked, ...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace StandIn;

public class MailboxesObj : CkObj
{
    /// <summary>The mailboxes in the order the server listed them: full name and flags.</summary>
    public List<(string Name, List<string> Flags)> Items = new List<(string, List<string>)>();

    public bool Has(int i, string flag) => i >= 0 && i < Items.Count && Items[i].Flags.Any(f => f.Equals(flag, StringComparison.OrdinalIgnoreCase));
}

public static class MailboxesExports
{
    static MailboxesObj O(IntPtr h) => H.Get<MailboxesObj>(h);

    static List<string> Flags(IntPtr h, int i) => i >= 0 && i < O(h).Items.Count ? O(h).Items[i].Flags : null;

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_CreateW")]
    static IntPtr Create() => H.New(new MailboxesObj());

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_DisposeW")]
    static void Dispose(IntPtr h) => H.Free(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_getLastMethodSuccessW")]
    static int GetLastMethodSuccess(IntPtr h) => H.GetSuccess(h);

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_putLastMethodSuccessW")]
    static void PutLastMethodSuccess(IntPtr h, int v) => H.PutSuccess(h, v);

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_getCountW")]
    static int GetCount(IntPtr h) => O(h).Items.Count;

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_getFlagsW")]
    static IntPtr GetFlags(IntPtr h, int index) => O(h).Out(Flags(h, index) is { } f ? string.Join(" ", f) : null);

    /// <summary>The index of the first mailbox whose name matches mbxName ('*' and '%' are wildcards), or -1.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_GetMailboxIndexW")]
    static int GetMailboxIndex(IntPtr h, IntPtr mbxName)
    {
        Regex re = Wildcard.ToRegex((H.S(mbxName) ?? "").Replace('%', '*'), true, false);
        return O(h).Items.FindIndex(m => re.IsMatch(m.Name));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_getNameW")]
    static IntPtr GetName(IntPtr h, int index) => O(h).Out(index >= 0 && index < O(h).Items.Count ? O(h).Items[index].Name : null);

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_getNthFlagW")]
    static IntPtr GetNthFlag(IntPtr h, int index, int flagIndex) =>
        O(h).Out(Flags(h, index) is { } f && flagIndex >= 0 && flagIndex < f.Count ? f[flagIndex] : null);

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_GetNumFlagsW")]
    static int GetNumFlags(IntPtr h, int index) => Flags(h, index)?.Count ?? -1;

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_HasFlagW")]
    static int HasFlag(IntPtr h, int index, IntPtr flagName) => H.B(O(h).Has(index, H.S(flagName)));

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_HasInferiorsW")]
    static int HasInferiors(IntPtr h, int index) => H.B(O(h).Has(index, "\\HasChildren"));

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_IsMarkedW")]
    static int IsMarked(IntPtr h, int index) => H.B(O(h).Has(index, "\\Marked"));

    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_IsSelectableW")]
    static int IsSelectable(IntPtr h, int index) =>
        H.B(index >= 0 && index < O(h).Items.Count && !O(h).Has(index, "\\Noselect") && !O(h).Has(index, "\\NonExistent"));

    /// <summary>Takes the mailboxes that an Imap ListMailboxesAsync/ListSubscribedAsync task produced.</summary>
    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_LoadTaskResultW")]
    static int LoadTaskResult(IntPtr h, IntPtr task) => H.Run<MailboxesObj>(h, o =>
    {
        if (H.Get<TaskObj>(task) is not { Finished: true, Result: MailboxesObj r }) return o.Fail("The task has no mailboxes as its result.");
        o.Items = r.Items.ToList();
        return true;
    });
}
