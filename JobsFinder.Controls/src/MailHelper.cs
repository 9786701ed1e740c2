using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace JobsFinder.Utilities
{
    /// <summary>
    /// Sends mail through SMTP as set in SMTPSettings.
    /// </summary>
    public static class MailHelper
    {
        /// <summary>
        /// Sends one HTML mail. To may hold several addresses separated by ',' or ';'. Attachments
        /// are file paths and may be null. Any failure is thrown to the caller.
        /// </summary>
        public static void SendMail(SMTPSettings settings, string to, string subject, string htmlBody, List<string> attachments)
        {
            using (MailMessage mail = new MailMessage())
            {
                mail.From = new MailAddress(settings.From);
                foreach (string address in SplitAddresses(to))
                {
                    mail.To.Add(address);
                }
                mail.Subject = subject;
                mail.SubjectEncoding = Encoding.UTF8;
                mail.Body = htmlBody;
                mail.BodyEncoding = Encoding.UTF8;
                mail.IsBodyHtml = true;
                if (attachments != null)
                {
                    foreach (string file in attachments)
                    {
                        mail.Attachments.Add(new Attachment(file));
                    }
                }

                using (SmtpClient client = new SmtpClient())
                {
                    if (settings.UseGmail)
                    {
                        client.Host = "smtp.gmail.com";
                        client.Port = 587;
                        client.EnableSsl = true;
                    }
                    else
                    {
                        client.Host = settings.Server;
                        client.Port = settings.Port;
                        client.EnableSsl = settings.EnableSSL;
                    }
                    if (!string.IsNullOrEmpty(settings.User))
                    {
                        client.Credentials = new NetworkCredential(settings.User, settings.Password);
                    }
                    client.Send(mail);
                }
            }
        }

        /// <summary>
        /// Splits a list of addresses on ',' and ';', trimmed, without empty entries.
        /// </summary>
        internal static string[] SplitAddresses(string addresses)
        {
            List<string> list = new List<string>();
            if (addresses != null)
            {
                foreach (string address in addresses.Split(',', ';'))
                {
                    if (address.Trim() != string.Empty)
                    {
                        list.Add(address.Trim());
                    }
                }
            }
            return list.ToArray();
        }
    }
}
