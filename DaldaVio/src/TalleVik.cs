/*
 * Exposes HTTP GET and POST to COM clients through a dual interface: both public methods pass a
 * lowercase verb to one private helper. The helper sets process-wide connection and certificate
 * settings, writes the request body for non-GET calls, and returns the whole response body as a
 * string.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace DaldaVio
{
    [GuidAttribute("A1B1B778-C2DB-40E9-9433-36B73E3BB0B3")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Https
    {
        /// <summary>
        /// reqText is never sent on this call, because the helper writes a body only when the verb
        /// is not get.
        /// </summary>
        string get(string URL, string reqText, bool keepAlive);
        string post(string URL, string reqText, bool keepAlive);
    }

    [GuidAttribute("14DDD71E-9DA2-4BF8-A4E2-D5F6924B0C57")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Aldatix.TalleVik")]
    public class TalleVik:Https
    {
        public TalleVik()
        {
        }

        ~TalleVik()
        {
        }

        private string doHttps(string URL, string method, string reqText, bool keepAlive)
        {
            // These ServicePointManager settings are static, so each call resets them for the
            // whole process, not just this request.
            System.Net.ServicePointManager.DefaultConnectionLimit = 50;
            System.Net.ServicePointManager.ServerCertificateValidationCallback
            = new System.Net.Security.RemoteCertificateValidationCallback
            (RemoteCertificateValidationCallback);
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)
            System.Net.WebRequest.Create(URL);
            req.Method = method;
            req.KeepAlive = keepAlive;
            // The verb is checked first, so a get with null reqText works, but a post with null
            // reqText throws at Trim. A blank or whitespace-only body writes nothing.
            if (method.ToLower() != "get" && reqText.Trim().Length > 0)
            {
                StreamWriter writer = new StreamWriter(req.GetRequestStream());
                writer.Write(reqText);
                writer.Close();
            }

            // GetResponse throws WebException for error status codes. Closing the response
            // returns its connection to the pool.
            using (System.Net.WebResponse res = req.GetResponse())
            using (StreamReader reader = new StreamReader(res.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private bool RemoteCertificateValidationCallback(
            object sender,
            System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // A server certificate is accepted only when validation reported no policy errors.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        public string post(string URL, string reqText, bool keepAlive)
        {
            return doHttps(URL, "post", reqText, keepAlive);
        }

        public string get(string URL, string reqText, bool keepAlive)
        {
            return doHttps(URL, "get", reqText, keepAlive);
        }
    }
}
