using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group F of JOBS.md: signatures, tokens and sign-in messages.</summary>
public class SignatureTokenTests
{
    // Jws, Jwt, Jwe, XmlDSigGen, XmlDSig, Dkim, OAuth1, OAuth2, AuthAzureSAS, Ntlm

    // Crypt2 with certificates
}
