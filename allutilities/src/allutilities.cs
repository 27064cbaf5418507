/*
 * Provides two helpers: one sends mail through a single SMTP client and message set up in the
 * constructor, the other turns text into three characters per character and back. Create an email
 * instance before sending; both send methods reuse its one MailMessage and report success as a
 * bool instead of throwing. The output of encrypt is the input decrypt expects.
 */
using System;

namespace allutilities
{
    public class email
    {
        /// <summary>
        /// One client and one message serve both send methods for the instance's lifetime, so each
        /// send overwrites the previous sender, subject and body.
        /// </summary>
        private System.Net.Mail.SmtpClient smtpServer;
        private System.Net.Mail.MailMessage mailMsg;

        private string fromAddress = "";
        private string fromPassword = "";
        private string fromDisplayName = "";
        private string smtpClientName = "smtpout.asia.secureserver.net";

        /// <summary>
        /// Sets the host, port and credentials that every later send relies on.
        /// </summary>
        public email()
        {
            //default constructor
            smtpServer = new System.Net.Mail.SmtpClient(smtpClientName);
            smtpServer.Port = 80;
            mailMsg = new System.Net.Mail.MailMessage();

            fromAddress = "info@sawarisoftware.example";
            fromPassword = "YOUR_SMTP_PASSWORD";
            fromDisplayName = "Belrerel Software Limited";

            smtpServer.Credentials = new System.Net.NetworkCredential(fromAddress, fromPassword);
        }

        public bool sendHtmlEmail(string msg, string toAddress,string subject)
        {
            try
            {
                mailMsg.From = new System.Net.Mail.MailAddress(fromAddress, fromDisplayName);
                // Clearing first stops recipients of an earlier send on this shared message from
                // also getting this one.
                mailMsg.To.Clear();
                mailMsg.To.Add(new System.Net.Mail.MailAddress(toAddress));
                mailMsg.Subject = subject;
                mailMsg.IsBodyHtml = true;
                mailMsg.Body = msg;
                smtpServer.Send(mailMsg);
                return true;
            }
            catch (Exception) // normal Exception class
            {
                // Any failure, such as a malformed address or a failed Send, becomes false with no
                // detail for the caller.
                return false;
            }
        }

        public bool sendTextEmail(string msg, string toAddress, string subject)
        {
            try
            {
                // Uses a literal display name here instead of the fromDisplayName field.
                mailMsg.From = new System.Net.Mail.MailAddress(fromAddress, "Belrerel Software Limited");
                mailMsg.To.Clear();
                mailMsg.To.Add(new System.Net.Mail.MailAddress(toAddress));
                mailMsg.Subject = subject;
                mailMsg.IsBodyHtml = false;
                mailMsg.Body = msg;
                smtpServer.Send(mailMsg);
                return true;
            }
            catch (Exception) // normal Exception class
            {
                return false;
            }
        }
    
    }

    public class encryption
    {
        public static string encrypt(string plainText)
        {
            string s;
            string encryptedPassword = "";
            try
            {
                //go through the plainText characters one by one
                // and convert them into numnbers, then strings, make sure
                // the strings are 3 long, reverse the string.

                foreach (char c in plainText)
                {
                    // Example: 'A' is 65, padded to "65v" and reversed to "v56"; code 7 becomes
                    // "7tt" and then "tt7"; 'z' is 122 and becomes "221".
                    s = ((int)c).ToString();
                    if (s.Length == 1)
                        s += "tt";
                    if (s.Length == 2)
                        s += "v";

                    s = s[2].ToString() + s[1].ToString() + s[0].ToString();
                    encryptedPassword += s;
                }
            }
            catch (Exception)//exceptiion encrypt() (al_utilities)
            {
                // Any exception, for example from null input, yields an empty string.
                return "";
            }

            return encryptedPassword;
        }

        //text is encrypted using encrypt();
        public static string decrypt(string encryptedText)
        {
            string s;
            string decryptedText = "";
            try
            {
                //go through the encrypted text 3 characters at a time and
                // decrypt it, build up the string of decrypted chars.
                for (int i = 0; i < encryptedText.Length; i = i + 3)
                {
                    // A length that is not a multiple of three makes Substring throw, so the whole
                    // result becomes empty.
                    s = encryptedText.Substring(i, 3);
                    //reverse the string and convert to int then char
                    s = s[2].ToString() + s[1].ToString() + s[0];
                    // After reversal "v56" is "65v"; the padding letters become spaces, which
                    // int.Parse accepts around the digits, so it reads 65.
                    s = s.Replace('t', ' ');
                    s.Trim();
                    s = s.Replace('v', ' ');
                    s.Trim();

                    int temp = int.Parse(s);
                    // Casting 65 back to char restores 'A'.
                    char c = (char)temp;

                    decryptedText += c;
                }
            }
            catch (Exception)//exception decrypt() (al_utilities) for loop
            {
                // Non-digit content makes int.Parse throw, and the whole result becomes empty.
                return "";
            }
            return decryptedText;
        }
    }
}
