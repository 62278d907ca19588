// Part of the stand-in for the native library: JavaKeyStore.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace StandIn;

public class JavaKeyStoreObj : CkObj
{
    public override bool Locked => true;

    public List<(string Alias, X509Certificate2 Cert)> Trusted = new List<(string, X509Certificate2)>();
}
