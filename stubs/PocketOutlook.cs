// Stands in for Microsoft.WindowsMobile.PocketOutlook (Windows Mobile's mail):
// the accounts are the folders of the mail store (MailStore.cs); Send writes the message
// with its attachments as a MIME .eml file into the account's Outbox.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using MimeKit;
using Stubs;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public ReadOnlyCollection<EmailAccount> EmailAccounts
        {
            get
            {
                List<EmailAccount> accounts = new List<EmailAccount>();
                foreach (string name in MailStore.Accounts())
                {
                    accounts.Add(new EmailAccount(name));
                }
                return accounts.AsReadOnly();
            }
        }

        // the mail store holds no open handles
        public void Dispose()
        {
        }
    }

    public class EmailAccount
    {
        internal EmailAccount(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Recipient
    {
        public Recipient(string address)
        {
            Address = address;
        }

        public string Address { get; set; }
    }

    public class Attachment
    {
        public Attachment(string fileName)
        {
            FileName = fileName;
        }

        // The path as the program gave it, e.g. "\\Export\\Export.dat"
        public string FileName { get; private set; }
    }

    public class EmailMessage
    {
        private List<Recipient> to = new List<Recipient>();
        private List<Attachment> attachments = new List<Attachment>();

        public string Subject { get; set; }

        public List<Recipient> To
        {
            get { return to; }
        }

        public List<Attachment> Attachments
        {
            get { return attachments; }
        }

        public void Send(EmailAccount account)
        {
            MimeMessage message = new MimeMessage();
            foreach (Recipient recipient in to)
            {
                message.To.Add(new MailboxAddress("", recipient.Address));
            }
            message.Subject = Subject ?? "";

            BodyBuilder body = new BodyBuilder();
            body.TextBody = "";
            foreach (Attachment attachment in attachments)
            {
                // On Linux Path.GetFileName does not split at '\\'
                string name = attachment.FileName.Substring(attachment.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                body.Attachments.Add(name, File.ReadAllBytes(attachment.FileName));
            }
            message.Body = body.ToMessageBody();

            string outbox = MailStore.Folder(account.Name, "Outbox");
            string file = Path.Combine(outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Guid.NewGuid().ToString("N"));
            message.WriteTo(file + ".tmp");
            File.Move(file + ".tmp", file + ".eml");
        }
    }
}
