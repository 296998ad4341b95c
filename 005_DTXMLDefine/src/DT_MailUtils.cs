/*
 * Sends a plain-text UTF-8 mail through one of two fixed SMTP servers on port 25, each method with
 * its own sender address and credentials. Each call builds a client and message, sends
 * synchronously, and disposes both through using blocks. Any exception is swallowed and reported
 * as 1, success as 0; nothing is shared between calls.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Mail;

public class DT_MailUtils
{
    public const string MAIL_ADDR_SENDER = "EVNOLIO C# AutoMail<no_reply@mail.example>";
    public const string MAIL_ADDR_SENDER_SOFTWARE = "EVNOLIO C# Software Error<no_reply@mail.example>";

    //Retruns 0 on success
    public static uint SendMail(string mail_to, string mail_subject, string mail_text)
    {
        // Every failure maps to 1, including a malformed address rejected by the MailMessage
        // constructor and SMTP errors, so callers get no detail.
        try
        {	
            using (SmtpClient client = new SmtpClient())
            {
                client.Port = 25;
                client.Host = "mx0.mail.example";
                // Milliseconds, so a send gives up after about ten seconds.
                client.Timeout = 10000;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                // Set before Credentials, because setting UseDefaultCredentials replaces any
                // credentials already assigned.
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential("user@mail.example", "");
                using (MailMessage mm = new MailMessage(MAIL_ADDR_SENDER, mail_to, mail_subject, mail_text))
                {
                    mm.BodyEncoding = UTF8Encoding.UTF8;
                    // Asks the server for a notice only when delivery fails.
                    mm.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                    client.Send(mm);
                }
            }
        }
        catch (Exception)
        {
            return 1;
        }
        return 0;
    }
    //Retruns 0 on success
    public static uint SendMailAsNoReply(string mail_to, string mail_subject, string mail_text)
    {
        // Same flow as SendMail, but through the other host and with the software-error sender.
        try
        {
            using (SmtpClient client = new SmtpClient())
            {
                client.Port = 25;
                client.Host = "smtp.hosting.example";
                client.Timeout = 10000;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential("<SMTP_USER>", "<SMTP_PASSWORD>");
                using (MailMessage mm = new MailMessage(MAIL_ADDR_SENDER_SOFTWARE, mail_to, mail_subject, mail_text))
                {
                    mm.BodyEncoding = UTF8Encoding.UTF8;
                    mm.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                    client.Send(mm);
                }
            }
        }
        catch (Exception)
        {
            return 1;
        }
        return 0;
    }
}
