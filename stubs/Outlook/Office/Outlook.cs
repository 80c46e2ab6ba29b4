// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook): one running session
// with an explorer whose selection the host sets, mail items, attachments, reply actions and the
// profile's accounts. Own code, written from DrareZa's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }
    public enum OlAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5, olOLE = 6 }
    public enum OlSaveAsType { olTXT = 0, olRTF = 1, olMSG = 3 }
    public enum OlActionReplyStyle { olOmitOriginalText = 0, olEmbedOriginalItem = 1, olIncludeOriginalText = 2 }

    public interface _Application
    {
        Explorer ActiveExplorer();
        object CreateItem(OlItemType itemType);
        NameSpace GetNamespace(string type);
        NameSpace Session { get; }
    }

    /// <summary>Every Application is a view of the one running session.</summary>
    public class Application : _Application
    {
        private static readonly Explorer explorer = new Explorer();
        private static readonly NameSpace session = new NameSpace();
        public Explorer ActiveExplorer() => explorer;
        public object CreateItem(OlItemType itemType) => new MailItem();
        public NameSpace GetNamespace(string type) => session;
        public NameSpace Session => session;
    }

    public class ApplicationClass : Application { }

    public class Inspector { }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    /// <summary>The selected items, 1-based; the host window sets them.</summary>
    public class Selection
    {
        private readonly List<object> items = new List<object>();
        public int Count => items.Count;
        public object this[int index] => items[index - 1];
        public void Set(IEnumerable<object> selected) { items.Clear(); items.AddRange(selected); }
    }

    public class NameSpace
    {
        public Accounts Accounts { get; } = new Accounts();
        /// <summary>
        /// Logon does nothing in this stub, whatever the profile; in Outlook it logs on to the
        /// named MAPI profile.
        /// </summary>
        public void Logon(object profile, object password, object showDialog, object newSession) { }
    }

    public class Account
    {
        public string DisplayName { get; set; }
        public string SmtpAddress { get; set; }
    }

    public class Accounts : IEnumerable
    {
        private readonly List<Account> items = new List<Account>();
        public void Add(Account account) => items.Add(account);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class Attachment
    {
        internal byte[] Content;
        public string DisplayName { get; set; }
        public string FileName { get; set; }
        public void SaveAsFile(string path) => File.WriteAllBytes(path, Content);
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> items = new List<Attachment>();
        public int Count => items.Count;
        public Attachment this[int index] => items[index - 1];

        /// <summary>Adds a copy of the file at source; the file may go afterwards.</summary>
        public Attachment Add(object source, object type, object position, object displayName)
        {
            // Only a file path is taken as source here, since it is cast to string, and type and
            // position are ignored; Outlook also accepts an Outlook item as source.
            string path = (string)source;
            var attachment = new Attachment
            {
                Content = File.ReadAllBytes(path),
                FileName = Path.GetFileName(path),
                DisplayName = displayName as string ?? Path.GetFileName(path)
            };
            items.Add(attachment);
            return attachment;
        }
        internal void Add(Attachment attachment) => items.Add(attachment);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Reply, Reply to All or Forward: Execute makes the new mail.</summary>
    public class Action
    {
        private readonly MailItem original;
        internal Action(MailItem original, string name) { this.original = original; Name = name; }
        public string Name { get; }
        public OlActionReplyStyle ReplyStyle { get; set; } = OlActionReplyStyle.olIncludeOriginalText;

        public object Execute()
        {
            var item = new MailItem();
            bool forward = Name == "Forward";
            item.Subject = (forward ? "FW: " : "RE: ") + original.Subject;
            if (Name == "Reply") item.To = original.SenderEmailAddress;
            // Reply to All puts the sender, To and CC all in To here, where Outlook keeps the
            // original CC in CC and leaves out the user's own address.
            if (Name == "Reply to All")
                item.To = string.Join("; ", new[] { original.SenderEmailAddress, original.To, original.CC }.Where(a => !string.IsNullOrEmpty(a)));
            if (ReplyStyle != OlActionReplyStyle.olOmitOriginalText)
                item.Body = "\r\n\r\n----- " + original.SenderEmailAddress + ": " + original.Subject + " -----\r\n" + original.Body;
            if (forward)
                foreach (Attachment a in original.Attachments) item.Attachments.Add(a);
            return item;
        }
    }

    public class Actions
    {
        private readonly List<Action> items;
        internal Actions(MailItem item) { items = new[] { "Reply", "Reply to All", "Forward" }.Select(n => new Action(item, n)).ToList(); }
        /// <summary>By name or by 1-based position; null when the item has no such action.</summary>
        public Action this[object index] => index is int i ? items[i - 1] : items.FirstOrDefault(a => a.Name == (string)index);
        public void Remove(int index) => items.RemoveAt(index - 1);
    }

    public interface _MailItem
    {
        string Subject { get; set; }
        string To { get; set; }
        Attachments Attachments { get; }
        void Display(object modal);
    }

    public class MailItem : _MailItem
    {
        public MailItem() { Actions = new Actions(this); }
        public string Subject { get; set; } = "";
        public string To { get; set; } = "";
        public string CC { get; set; } = "";
        public string Body { get; set; } = "";
        public string SenderName { get; set; } = "";
        public string SenderEmailAddress { get; set; } = "";
        public Attachments Attachments { get; } = new Attachments();
        public Actions Actions { get; }

        /// <summary>Reads a mail from an .eml file; each attachment is named by its file name, an attached mail by its subject.</summary>
        public static MailItem Load(string path)
        {
            var message = MimeMessage.Load(path);
            var sender = message.From.Mailboxes.FirstOrDefault();
            Func<InternetAddressList, string> names = list => string.Join("; ", list.Mailboxes.Select(m => string.IsNullOrEmpty(m.Name) ? m.Address : m.Name));
            var item = new MailItem
            {
                Subject = message.Subject ?? "", To = names(message.To), CC = names(message.Cc),
                Body = message.TextBody ?? "", SenderName = sender?.Name ?? "", SenderEmailAddress = sender?.Address ?? ""
            };
            foreach (var part in message.Attachments)
            {
                using (var stream = new MemoryStream())
                {
                    // An attached mail is shown by its subject and saved as subject.msg, as Outlook does.
                    var mail = (part as MessagePart)?.Message;
                    if (mail != null) mail.WriteTo(stream); else ((MimePart)part).Content.DecodeTo(stream);
                    string name = mail == null ? ((MimePart)part).FileName : mail.Subject;
                    item.Attachments.Add(new Attachment { Content = stream.ToArray(), FileName = mail == null ? name : name + ".msg", DisplayName = name });
                }
            }
            return item;
        }

        /// <summary>Writes the mail with its attachments; the stand-in writes MIME whatever the type.</summary>
        public void SaveAs(string path, object type)
        {
            var message = new MimeMessage { Subject = Subject };
            if (MailboxAddress.TryParse(SenderEmailAddress, out var from)) { from.Name = SenderName; message.From.Add(from); }
            // Unlike Outlook's SaveAs, CC is not written here, and To entries that do not parse as
            // addresses are dropped rather than kept.
            foreach (var to in To.Split(';').Select(a => a.Trim()))
                if (MailboxAddress.TryParse(to, out var address)) message.To.Add(address);
            var body = new BodyBuilder { TextBody = Body };
            foreach (Attachment a in Attachments) body.Attachments.Add(a.FileName, a.Content);
            message.Body = body.ToMessageBody();
            message.WriteTo(path);
        }

        /// <summary>Shows the mail in a plain window (modal when asked) and logs one line.</summary>
        public void Display(object modal)
        {
            string names = string.Join(", ", Attachments.Cast<Attachment>().Select(a => a.DisplayName));
            Console.WriteLine("Displayed mail: To: " + To + " | Subject: " + Subject + " | Attachments: " + names);
            var window = new Form { Text = "Mail: " + Subject, Tag = this, Size = new System.Drawing.Size(520, 360) };
            window.Controls.Add(new TextBox
            {
                Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical,
                Text = "To: " + To + "\r\nSubject: " + Subject + "\r\nAttachments: " + names + "\r\n\r\n" + Body
            });
            if (modal is bool isModal && isModal) window.ShowDialog();
            else window.Show();
        }
    }
}
