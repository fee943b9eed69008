using System;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Belvovik.Properties;

namespace Belvovik
{
    internal class WPFEmailer
    {
        #region Member Variables

        /// <summary>
        /// the from e-mail id
        /// </summary>
        public string From = Settings.Default.From_Emailid;

        /// <summary>
        /// to e-mail id
        /// </summary>
        public string To = Settings.Default.Webmaster_Emailid;

        /// <summary>
        /// smtp user id
        /// </summary>
        public string User = Settings.Default.Smtp_Username;

        /// <summary>
        /// smtp password
        /// </summary>
        public string Password = Settings.Default.Smtp_Password;

        /// <summary>
        /// e-mail subject
        /// </summary>
        public string Subject = Settings.Default.Subject;

        /// <summary>
        /// email body content
        /// </summary>
        public string Body = string.Empty;

        /// <summary>
        /// is email body in html format
        /// </summary>
        public bool IsHtml;

        /// <summary>
        /// the attachment path
        /// </summary>
        public string AttachmentPath = string.Empty;

        /// <summary>
        /// smtp host
        /// </summary>
        public string Host = Settings.Default.Smtp_Host;

        /// <summary>
        /// smtp port
        /// </summary>
        public int Port = Settings.Default.Port;

        /// <summary>
        /// the cc email id
        /// </summary>
        public string CC = string.Empty;

        /// <summary>
        /// is ssl enabled
        /// </summary>
        public bool UseSSL = Settings.Default.EnableSSL;

        /// <summary>
        /// the sending method
        /// </summary>
        public int SendUsing = 0;

        /// <summary>
        /// the authentication mode
        /// </summary>
        public int AuthenticationMode = 1;

        #endregion

        #region Public Method

        /// <summary>
        /// send the email
        /// </summary>
        /// <param name="strMessage">The email body</param>
        public void SendEmail(string strMessage)
        {
            // The thread is not joined, so the caller returns at once and cannot tell whether the
            // message was sent; a failure is written to the error output.
            Thread thread = new Thread(() => SendMessage(strMessage));
            thread.Start();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// asynchronous method for email sending
        /// </summary>
        /// <param name="strMessage">The email body</param>
        private void SendMessage(string strMessage)
        {
            MailMessage mail = new MailMessage();
            SmtpClient smtpClient = new SmtpClient(Host);

            try
            {
                // Any failure while building the message, such as an empty or malformed address in
                // the stored settings or a missing attachment file, lands in the outer catch, which
                // reports it.
                mail.From = new MailAddress(From);
                mail.To.Add(To);
                mail.Subject = Subject;
                mail.IsBodyHtml = IsHtml;
                mail.Body = strMessage;
                // Only a non-empty CC adds a copy recipient; the empty default sends to To alone.
                if (CC != string.Empty)
                    mail.CC.Add(CC);
                #region Sending method

                // Values 0 and 2 map directly, 1 uses the IIS pickup directory, and any other
                // value falls back to network delivery like 0.
                switch (SendUsing)
                {
                    case 0:
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        break;
                    case 1:
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.PickupDirectoryFromIis;
                        break;
                    case 2:
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        break;
                    default:
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        break;
                }

                // With zero or a negative mode no credentials are set, so the server receives an
                // unauthenticated connection.
                if (AuthenticationMode > 0)
                {
                    smtpClient.Credentials = new NetworkCredential(User, Password);
                }

                #endregion

                smtpClient.Port = Port;
                smtpClient.EnableSsl = UseSSL;

                // The attachment is opened only when a path is given, and a bad path aborts the
                // whole send.
                if (AttachmentPath != string.Empty)
                {
                    mail.Attachments.Add(new Attachment(AttachmentPath));
                }

                // Send errors are caught and reported here.
                try
                {
                    smtpClient.Send(mail);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.ToString());
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                return;
            }
            finally
            {
                mail.Attachments.Dispose();
                mail.Dispose();
                smtpClient.Dispose();
            }
        }

        #endregion

    }
}
