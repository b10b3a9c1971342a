// Stands in for the handheld's mail store (used by PocketOutlook.cs and MAPIdotnet.cs):
// a folder with one subfolder per account, each with Inbox and Outbox holding .eml files.
// The folder is $MAILSTORE, else "Mail" in the program's folder.
using System;
using System.IO;

namespace Stubs
{
    internal static class MailStore
    {
        public const string DefaultAccount = "ActiveSync";

        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("MAILSTORE");
                if (String.IsNullOrEmpty(root))
                {
                    root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mail");
                }
                return root;
            }
        }

        // The account names; makes the account "ActiveSync" when there is none.
        public static string[] Accounts()
        {
            Directory.CreateDirectory(Root);
            string[] dirs = Directory.GetDirectories(Root);
            if (dirs.Length == 0)
            {
                Folder(DefaultAccount, "Inbox");
                Folder(DefaultAccount, "Outbox");
                dirs = Directory.GetDirectories(Root);
            }
            Array.Sort(dirs, StringComparer.Ordinal);

            string[] names = new string[dirs.Length];
            for (int i = 0; i < dirs.Length; i++)
            {
                names[i] = Path.GetFileName(dirs[i]);
            }
            return names;
        }

        // The path of an account's folder ("Inbox" or "Outbox"), made when missing.
        public static string Folder(string account, string folder)
        {
            string path = Path.Combine(Path.Combine(Root, account), folder);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
