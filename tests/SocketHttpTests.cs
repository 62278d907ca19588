using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Group H2 of JOBS.md: sockets and HTTP, against local peers.</summary>
public class SocketHttpTests
{
    // Socket, SocksProxy

    // Rest, AuthAws, AuthAzureStorage, AuthAzureAD, Upload, WebSocket, Spider, Rss download
}
