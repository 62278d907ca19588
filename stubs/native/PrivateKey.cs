// Part of the stand-in for the native library: PrivateKey.
using System.Security.Cryptography;

namespace StandIn;

public class PrivateKeyObj : CkObj
{
    /// <summary>The key: an RSA, DSA or ECDsa object; null until one is loaded.</summary>
    public AsymmetricAlgorithm Key;
}
