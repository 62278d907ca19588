using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group E of JOBS.md: keys and certificates.</summary>
public class KeyCertTests
{
    // PrivateKey, PublicKey, Rsa, Dsa, Ecc, Dh, SshKey, Asn

    // Pem, Pfx, JavaKeyStore, Csr, Cert, CertChain, TrustedRoots, CertStore
}
