// Part of the stand-in for the native library: Email.
using MimeKit;

namespace StandIn;

public class EmailObj : CkObj
{
    /// <summary>The message.</summary>
    public MimeMessage Msg = new MimeMessage();
}
