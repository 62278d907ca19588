// Part of the stand-in for the native library: PublicKey.
using System.Security.Cryptography;

namespace StandIn;

public class PublicKeyObj : CkObj
{
    /// <summary>The key: an RSA, DSA or ECDsa object holding only the public part; null until one is loaded.</summary>
    public AsymmetricAlgorithm Key;
}
