/*
 * Each test starts its own aiosmtpd process, since xUnit creates a new instance of the class for
 * every test. The process listens on a free loopback port and uses the Mailbox handler to write
 * received mail into a Maildir inside a random temp folder. The Send helper fixes every argument
 * except port, ssl, sender and attachments. Tests then check the return value, errMssage and the
 * files in the Maildir's new folder. Dispose kills the server and removes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DaldaTro;
using MimeKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sends through IDaldaTro, as a COM caller binds, to Debian's aiosmtpd on a loopback port,
    /// which stores each mail that it receives in a Maildir.
    /// </summary>
    public class DaldaTroTests : IDisposable
    {
        private readonly IDaldaTro mailer = new DaldaTro.DaldaTro();
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly int port = Loopback.FreePort();
        private readonly string mailDir;
        private readonly Process server;

        public DaldaTroTests()
        {
            Directory.CreateDirectory(this.folder);
            this.mailDir = Path.Combine(this.folder, "mail");
            // -l sets the listen address, and -c picks the Mailbox handler, which takes the
            // Maildir path as its argument.
            this.server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + this.port + " -c aiosmtpd.handlers.Mailbox " + this.mailDir) { UseShellExecute = false });
            // Process.Start returns before aiosmtpd is listening, so without this wait the first
            // send could be refused.
            Loopback.WaitForListener(this.port);
        }

        public void Dispose()
        {
            // Waiting for the exit before the recursive delete makes sure the server is gone
            // before its Maildir is removed.
            this.server.Kill();
            this.server.WaitForExit();
            Directory.Delete(this.folder, true);
        }

        private int Send(int smtpPort, bool ssl, string addrFrom, string attachFiles, out string errMssage)
        {
            errMssage = null;
            // The subject mixes accented Latin and Chinese characters, so the assertions also
            // cover how it is encoded.
            return this.mailer.Send("127.0.0.1", ssl, smtpPort, "account", "password", addrFrom, "to@example.com", "Grüße, 时间", "<p>Hello</p>", true, attachFiles, ref errMssage);
        }

        [Fact]
        public void SendsTheMailWithTheAttachmentsThatExist()
        {
            string first = Path.Combine(this.folder, "a.txt");
            string second = Path.Combine(this.folder, "b.txt");
            File.WriteAllText(first, "first");
            File.WriteAllText(second, "second");

            string errMssage;
            // The attachment list mixes "\r\n" and bare "\n" separators and names a file that does
            // not exist. The test expects only a.txt and b.txt to arrive, in that order.
            int result = this.Send(this.port, false, "from@example.com", first + "\r\n" + second + "\n" + Path.Combine(this.folder, "missing.txt"), out errMssage);

            Assert.Equal("Email has been sent.", errMssage);
            Assert.Equal(0, result);
            // Assert.Single fails unless exactly one mail was delivered.
            MimeMessage mail = MimeMessage.Load(Assert.Single(Directory.GetFiles(Path.Combine(this.mailDir, "new"))));
            Assert.Equal("Grüße, 时间", mail.Subject);
            Assert.Equal("from@example.com", mail.From.Mailboxes.Single().Address);
            Assert.Equal("to@example.com", mail.To.Mailboxes.Single().Address);
            Assert.Contains("<p>Hello</p>", mail.HtmlBody);
            Assert.Equal(new[] { "a.txt", "b.txt" }, mail.Attachments.OfType<MimePart>().Select(part => part.FileName));
        }

        [Fact]
        public void FailuresReturnOneWithTheirMessages()
        {
            string errMssage;
            // A malformed sender gives return value 1, with errMssage holding the address error.
            Assert.Equal(1, this.Send(this.port, false, "not an address", null, out errMssage));
            Assert.Equal("The specified string is not in the form required for an e-mail address.", errMssage);

            // A second free port has no listener, so the connection is refused. The expected text
            // joins the socket error and a general failure line with "\n".
            Assert.Equal(1, this.Send(Loopback.FreePort(), false, "from@example.com", null, out errMssage));
            Assert.Equal("Connection refused\nMessage could not be sent.", errMssage);

            // Asking for SSL against a plain aiosmtpd fails with a message that the server does
            // not support secure connections.
            Assert.Equal(1, this.Send(this.port, true, "from@example.com", null, out errMssage));
            Assert.Equal("Server does not support secure connections.", errMssage);
            // None of the three failed sends may leave a mail in the Maildir.
            Assert.Empty(Directory.GetFiles(Path.Combine(this.mailDir, "new")));
        }
    }
}
