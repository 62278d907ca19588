using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Security.Tests;

/// <summary>
/// Local mail servers, started once on first use and stopped at process exit: dovecot (IMAP + POP3,
/// plaintext logins, users "pop" and "imap" with password "pw", maildirs under a temp dir) and an aiosmtpd
/// sink that delivers into the "pop" user's INBOX. Both offer STARTTLS (POP3: STLS) with a self-signed certificate.
/// </summary>
public static class MailServers
{
    public const string Password = "pw";
    static readonly Lazy<int[]> ports = new Lazy<int[]>(Start);

    public static int Imap => ports.Value[0];
    public static int Pop3 => ports.Value[1];
    public static int Smtp => ports.Value[2];
    /// <summary>The "pop" user's INBOX maildir, where the SMTP sink delivers.</summary>
    public static string PopMaildir { get; private set; }
    /// <summary>The servers' self-signed certificate (PEM), made by openssl.</summary>
    public static string CertFile { get; private set; }


    static int[] Start()
    {
        string d = StandIn.TempDir();
        int[] p = { StandIn.FreePort(), StandIn.FreePort(), StandIn.FreePort() };
        foreach (string sub in new[] { "cur", "new", "tmp" }) Directory.CreateDirectory(Path.Combine(d, "mail", "pop", sub));
        Directory.CreateDirectory(Path.Combine(d, "mail", "imap"));
        File.WriteAllText(Path.Combine(d, "users"), "pop:{PLAIN}pw\nimap:{PLAIN}pw\n");
        StandIn.Sh("openssl", $"req -x509 -newkey ec -pkeyopt ec_paramgen_curve:prime256v1 -nodes -subj /CN=127.0.0.1 -days 2 -keyout {d}/key.pem -out {d}/cert.pem");
        File.WriteAllText(Path.Combine(d, "dovecot.conf"), $@"base_dir = {d}/run
state_dir = {d}/state
log_path = {d}/log
protocols = imap pop3
listen = 127.0.0.1
ssl = yes
ssl_cert = <{d}/cert.pem
ssl_key = <{d}/key.pem
disable_plaintext_auth = no
auth_failure_delay = 0
mail_location = maildir:{d}/mail/%u
passdb {{
  driver = passwd-file
  args = scheme=PLAIN {d}/users
}}
userdb {{
  driver = static
  args = uid=65534 gid=65534 home={d}/mail/%u
}}
service imap-login {{
  inet_listener imap {{
    port = {p[0]}
  }}
}}
service pop3-login {{
  inet_listener pop3 {{
    port = {p[1]}
  }}
}}
");
        PopMaildir = Path.Combine(d, "mail", "pop");
        CertFile = Path.Combine(d, "cert.pem");
        StandIn.Sh("chown", $"-R 65534:65534 {d}/mail");
        Process dovecot = Process.Start("dovecot", $"-F -c {d}/dovecot.conf");
        Process smtp = Process.Start("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{p[2]} --tlscert {d}/cert.pem --tlskey {d}/key.pem --no-requiretls -c aiosmtpd.handlers.Mailbox {d}/mail/pop");
        StandIn.StopWithTestProcess(dovecot, smtp);
        AppDomain.CurrentDomain.ProcessExit += (s, e) =>
        {
            dovecot.Kill(true);
            smtp.Kill(true);
        };
        // Without its penalty socket, dovecot's auth does not slow down repeated failed logins from 127.0.0.1.
        string penalty = Path.Combine(d, "run", "anvil-auth-penalty");
        for (int i = 0; i < 100 && !File.Exists(penalty); i++) Thread.Sleep(20);
        File.Delete(penalty);
        foreach (int port in p) WaitFor(port);
        return p;
    }

    static void WaitFor(int port)
    {
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using TcpClient c = new TcpClient("127.0.0.1", port);
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
        throw new Exception("mail server on port " + port + " did not start");
    }
}
