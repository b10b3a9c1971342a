// Stands in for MAPIdotnet (MAPI access to the handheld's mail store):
// one message store per account of the mail store (MailStore.cs); its receive folder is the
// account's Inbox, the messages are the .eml files there. The program only uses the I* types
// as types, so here they are plain classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using MimeKit;
using Stubs;

namespace MAPIdotnet
{
    public class MAPI
    {
        public IMAPIMsgStore[] MessageStores
        {
            get
            {
                string[] accounts = MailStore.Accounts();
                IMAPIMsgStore[] stores = new IMAPIMsgStore[accounts.Length];
                for (int i = 0; i < accounts.Length; i++)
                {
                    stores[i] = new IMAPIMsgStore(accounts[i]);
                }
                return stores;
            }
        }
    }

    public class IMAPIMsgStore
    {
        internal IMAPIMsgStore(string account)
        {
            DisplayName = account;
        }

        public string DisplayName { get; private set; }

        public IMAPIFolderID ReceiveFolder
        {
            get { return new IMAPIFolderID(MailStore.Folder(DisplayName, "Inbox")); }
        }
    }

    public class IMAPIFolderID
    {
        private string path;

        internal IMAPIFolderID(string path)
        {
            this.path = path;
        }

        public IMAPIFolder OpenFolder()
        {
            return new IMAPIFolder(path);
        }
    }

    public class IMAPIFolder
    {
        private string[] files;
        private int next = 0;

        internal IMAPIFolder(string path)
        {
            files = Directory.GetFiles(path, "*.eml");
            Array.Sort(files, StringComparer.Ordinal);
        }

        public int NumSubItems
        {
            get { return files.Length; }
        }

        public IMAPIMessage[] GetNextMessages(int count)
        {
            List<IMAPIMessage> messages = new List<IMAPIMessage>();
            while (messages.Count < count && next < files.Length)
            {
                if (File.Exists(files[next]))
                {
                    messages.Add(new IMAPIMessage(files[next]));
                }
                next++;
            }
            return messages.ToArray();
        }

        // messageID is IMAPIMessage.MessageID: the message's file
        public void DeleteMessage(string messageID)
        {
            File.Delete(messageID);
        }
    }

    public class IMAPIMessage
    {
        private MimeMessage message;

        internal IMAPIMessage(string file)
        {
            MessageID = file;
            message = MimeMessage.Load(file);
        }

        public string MessageID { get; private set; }

        public string Subject
        {
            get { return message.Subject ?? ""; }
        }

        // Every MIME part with a file name
        public IMAPIAttachment[] Attachments
        {
            get
            {
                List<IMAPIAttachment> attachments = new List<IMAPIAttachment>();
                foreach (MimeEntity entity in message.BodyParts)
                {
                    MimePart part = entity as MimePart;
                    if (part != null && part.FileName != null && part.Content != null)
                    {
                        MemoryStream bytes = new MemoryStream();
                        part.Content.DecodeTo(bytes);
                        attachments.Add(new IMAPIAttachment(part.FileName, bytes.ToArray()));
                    }
                }
                return attachments.ToArray();
            }
        }
    }

    public class IMAPIAttachment
    {
        private byte[] bytes;

        internal IMAPIAttachment(string fileName, byte[] bytes)
        {
            FileName = fileName;
            this.bytes = bytes;
        }

        public string FileName { get; private set; }

        public int Size
        {
            get { return bytes.Length; }
        }

        public IStreamWrapper.IStream OpenAttachmentNative(bool write)
        {
            return new IStreamWrapper.IStream(bytes);
        }
    }

    public class IStreamWrapper
    {
        // The attachment's bytes, read like a COM IStream
        public class IStream
        {
            private byte[] bytes;
            private int position = 0;

            internal IStream(byte[] bytes)
            {
                this.bytes = bytes;
            }

            public void Read(byte[] pv, int cb, IntPtr pcbRead)
            {
                int count = Math.Min(Math.Min(cb, pv.Length), bytes.Length - position);
                Array.Copy(bytes, position, pv, 0, count);
                position += count;
                if (pcbRead != IntPtr.Zero)
                {
                    Marshal.WriteInt32(pcbRead, count);
                }
            }
        }
    }
}
