using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Security.Tests;

/// <summary>
/// A TCP peer on 127.0.0.1 for the socket tests, started once: it echoes every line back, except that a line starting
/// with "GET " gets a small HTTP answer with the body "hello" (for curl).
/// </summary>
public static class EchoPeer
{
    static readonly Lazy<int> port = new Lazy<int>(Start);

    public static int Port => port.Value;

    static int Start()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient c = l.AcceptTcpClient();
                new Thread(() => Serve(c)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    static void Serve(TcpClient c)
    {
        using (c)
        {
            try
            {
                NetworkStream s = c.GetStream();
                StreamReader r = new StreamReader(s, Encoding.ASCII);
                for (string line; (line = r.ReadLine()) != null;)
                {
                    if (line.StartsWith("GET "))
                    {
                        while (r.ReadLine() is string header && header != "") { }
                        s.Write(Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 5\r\n\r\nhello"));
                        return;
                    }
                    s.Write(Encoding.ASCII.GetBytes(line + "\r\n"));
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
