// Part of the stand-in for the native library: Cert.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class CertObj : CkObj
{
    /// <summary>The certificate; null until one is loaded.</summary>
    public X509Certificate2 Cert;
    /// <summary>Its private key (RSA, DSA or ECDsa) when one is known; null otherwise.</summary>
    public AsymmetricAlgorithm Key;
}
