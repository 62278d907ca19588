// Part of the stand-in for the native library: Ssh.
using Renci.SshNet;

namespace StandIn;

public class SshObj : CkObj
{
    public override bool Locked => true;

    /// <summary>The connection; null until Connect.</summary>
    public SshClient Client;
}
