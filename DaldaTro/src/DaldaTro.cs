/*
 * Sends one email over SMTP for COM callers and reports the outcome as an integer code plus text
 * in a ref string, so no exception reaches the caller. Send builds a UTF-8 message, adds the
 * listed files as attachments, and sends through a client created and disposed within the call.
 * Attachments and the message are disposed whether the send succeeds or fails. Any exception
 * becomes code 1, with the messages of its inner-exception chain joined into the text.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;

namespace DaldaTro
{
    [ComVisible(true)]
    public interface IDaldaTro
    {
        /// <summary>
        /// Returns 0 on success or 1 on failure, and errMssage is overwritten in both cases with a
        /// confirmation or the error text.
        /// </summary>
        int Send(string smtpServer, bool ssl, int smtpPort, string account, string password, string addrFrom, string addrTo, string subject, string content, bool htmlBody, string attachFiles, ref string errMssage);
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM clients bind only through IDaldaTro, so its member order
    /// is the contract callers see.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DaldaTro : IDaldaTro
    {
        public int Send(string smtpServer, bool ssl, int smtpPort, string account, string password, string addrFrom, string addrTo, string subject, string content, bool htmlBody, string attachFiles, ref string errMssage)
        {
            int nReturn = 0;
            try
            {
                MailMessage msg = new MailMessage();
                // The sender's display name is fixed, so only the address comes from the caller; a
                // malformed address throws here and is reported by the outer catch.
                msg.From = new MailAddress(addrFrom, "Joule POS", System.Text.Encoding.UTF8);
                msg.To.Add(addrTo);
                msg.Subject = subject;
                msg.SubjectEncoding = System.Text.Encoding.UTF8;
                msg.Body = content;
                msg.BodyEncoding = System.Text.Encoding.UTF8;
                msg.IsBodyHtml = htmlBody;
                try
                {
                    if (attachFiles != null)
                    {
                        // Paths are given one per line with CRLF or LF endings, and blank lines
                        // are dropped, so "a.pdf\r\n\r\nb.txt" yields two paths.
                        string[] attachMentFiles = attachFiles.Split(new string[2] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var attachMentFile in attachMentFiles)
                        {
                            // A path that does not exist is skipped silently rather than failing
                            // the send.
                            if (System.IO.File.Exists(attachMentFile))
                            {
                                Attachment attachMent = new Attachment(attachMentFile);
                                msg.Attachments.Add(attachMent);
                            }
                        }
                    }

                    using (SmtpClient smtp = new SmtpClient(smtpServer, smtpPort))
                    {
                        smtp.EnableSsl = ssl;
                        smtp.Credentials = new NetworkCredential(account, password);
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                        smtp.Send(msg);
                    }

                    // This is reached only if the send completed without an exception.
                    errMssage = "Email has been sent.";
                }
                catch (Exception ex)
                {
                    nReturn = 1;
                    errMssage = ex.Message;
                    Exception innerEx = ex.InnerException;
                    while (innerEx != null)
                    {
                        // Prepending puts the innermost message first, so an outer message "A"
                        // with inner "B" becomes "B\nA".
                        errMssage = innerEx.Message + "\n" + errMssage;
                        innerEx = innerEx.InnerException;
                    }
                }
                finally
                {
                    // Disposing each attachment releases its open file, even after a failed send.
                    foreach (var attach in msg.Attachments)
                    {
                        attach.Dispose();
                    }
                    msg.Dispose();
                }

            }
            catch (Exception ex)
            {
                nReturn = 1;
                errMssage = ex.Message;
                Exception innerEx = ex.InnerException;
                while (innerEx != null)
                {
                    errMssage = innerEx.Message + "\n" + errMssage;
                    innerEx = innerEx.InnerException;
                }
            }

            return nReturn;
        }
    }
}
