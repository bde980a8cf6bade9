/*
 * Calls TalleVik's get and post against an HttpListener on a free loopback port. Answer serves
 * exactly one request on a background task and records "METHOD body" in received. Each test starts
 * Answer before calling the client, so a request is waited for when the client sends. The test
 * then awaits the task before reading received, because that field is written on the task's
 * thread. The last test also creates a self-signed certificate with openssl and serves it with
 * s_server to check the TLS path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DaldaVio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Calls get and post through Https, as a COM caller binds, against an HttpListener on a
    /// loopback port that records the method and body of each request.
    /// </summary>
    public class TalleVikTests : IDisposable
    {
        private readonly Https client = new TalleVik();
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// HttpListener prefixes must end in "/".
        /// </summary>
        private readonly string url = "http://127.0.0.1:" + Loopback.FreePort() + "/";
        private string received;

        public TalleVikTests()
        {
            this.listener.Prefixes.Add(this.url);
            this.listener.Start();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        /// <summary>
        /// Answers the next request with the status code and the body "answer".
        /// </summary>
        private Task Answer(int statusCode)
        {
            return Task.Run(() =>
            {
                // GetContext blocks until the client's request arrives.
                HttpListenerContext context = this.listener.GetContext();
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    // An empty body leaves a trailing space, as in "GET ".
                    this.received = context.Request.HttpMethod + " " + reader.ReadToEnd();
                }
                context.Response.StatusCode = statusCode;
                byte[] body = Encoding.UTF8.GetBytes("answer");
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the response ends it, which lets the client's read of "answer" finish.
                context.Response.Close();
            });
        }

        [Fact]
        public async Task GetReturnsTheBodyAndSendsNone()
        {
            Task served = this.Answer(200);

            Assert.Equal("answer", this.client.get(this.url, "not sent", false));
            await served;
            // get was given the text "not sent", but the server received no body.
            Assert.Equal("GET ", this.received);
        }

        [Fact]
        public async Task PostSendsTheTextAndReturnsTheBody()
        {
            Task served = this.Answer(200);

            Assert.Equal("answer", this.client.post(this.url, "some text", true));
            await served;
            Assert.Equal("POST some text", this.received);
        }

        [Fact]
        public void ErrorStatusesAndUntrustedCertificatesThrow()
        {
            // This task is never awaited. The 404 reply makes get throw a WebException with status
            // ProtocolError.
            this.Answer(404);
            Assert.Equal(WebExceptionStatus.ProtocolError, Assert.Throws<WebException>(() => this.client.get(this.url, "", false)).Status);

            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // -nodes leaves the key unencrypted, so s_server can load it without a passphrase.
            // WaitForExit ensures cert.pem and key.pem exist before the server starts.
            Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 1 -keyout key.pem -out cert.pem") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            int port = Loopback.FreePort();
            Process server = Process.Start(new ProcessStartInfo("openssl", "s_server -accept 127.0.0.1:" + port + " -cert cert.pem -key key.pem -www -quiet") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            try
            {
                Loopback.WaitForListener(port);
                // The URL host matches the certificate's CN. The certificate is self-signed, so
                // validation fails with TrustFailure.
                Assert.Equal(WebExceptionStatus.TrustFailure, Assert.Throws<WebException>(() => this.client.get("https://localhost:" + port + "/", "", false)).Status);
            }
            finally
            {
                // Cleanup runs in finally, so the server is stopped and the key files are removed
                // even when an assertion fails.
                server.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
