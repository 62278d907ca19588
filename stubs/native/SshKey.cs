// Part of the stand-in for the native library: SshKey.
using System.Security.Cryptography;

namespace StandIn;

public class SshKeyObj : CkObj
{
    /// <summary>The key: an RSA, DSA or ECDsa object (public part only when only a public key was loaded).</summary>
    public AsymmetricAlgorithm Key;
    public string Comment = "";
}
