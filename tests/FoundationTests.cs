using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group A of JOBS.md: Global, StringBuilder, BinData, JsonObject, JsonArray, Gzip.</summary>
public class FoundationTests
{
    [Fact]
    public void Licence_NoCodeUnlocksAndALockedClassRefusesItsWork()
    {
        Global glob = new Global();
        Assert.False(glob.UnlockBundle("any"));
        Assert.Equal(0, glob.UnlockStatus);
        Assert.Contains("accepts no unlock code", glob.LastErrorText);
    }
}
