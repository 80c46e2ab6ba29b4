using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrareZa;
using MimeKit;
using OutlookHost;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrareZa.Tests
{
    /// <summary>
    /// Runs each test on one UI thread with a message loop, as the add-in runs inside Outlook.
    /// A timer there answers every message box (keeping its text in Messages) and closes every
    /// other modal window (keeping it in Dialogs), as a user would.
    /// </summary>
    static class Ui
    {
        private static readonly SynchronizationContext context;
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<Form> Dialogs = new List<Form>();
        public static HostWindow Host;
        /// <summary>The type of modal window a test works in itself.</summary>
        public static Type Interactive;
        public static string MailFolder = Path.Combine(Path.GetTempPath(), "drareza-test-mails");

        /// <summary>
        /// A connection to the X server, held for the whole run and made before the UI thread
        /// starts. GDI+ opens and closes a connection of its own just before WinForms opens the
        /// display; were that the only client, Xvfb would reset as it closed, and WinForms'
        /// connection, made during the reset, would fail now and then.
        /// </summary>
        private static readonly IntPtr display = XOpenDisplay(null);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string name);

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            SynchronizationContext ctx = null;
            Exception failed = null;
            var thread = new Thread(() =>
            {
                try
                {
                    ctx = new WindowsFormsSynchronizationContext();
                    SynchronizationContext.SetSynchronizationContext(ctx);
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (form.GetType().Name == "MessageBoxForm")
                            {
                                Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                                form.Close();
                            }
                            else if (form.Modal && form.GetType() != Interactive)
                            {
                                Dialogs.Add(form);
                                form.Close();
                            }
                        }
                    };
                    timer.Start();
                }
                catch (Exception e) { failed = e; }
                finally { ready.Set(); }
                if (failed == null) Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // The test host swallows a thread's exception: a UI thread that can't start fails every test at once.
            if (!ready.Wait(TimeSpan.FromSeconds(60)) || failed != null) throw new InvalidOperationException("the UI thread did not start", failed);
            context = ctx;
        }

        /// <summary>Runs body on the UI thread and waits for it.</summary>
        public static void Run(Func<Task> body)
        {
            var done = new TaskCompletionSource<bool>();
            context.Post(async _ =>
            {
                try
                {
                    if (Host == null)
                    {
                        WriteMails();
                        Host = new HostWindow(typeof(Ribbon1).Assembly, MailFolder);
                        Host.Show();
                    }
                    await body();
                    done.SetResult(true);
                }
                catch (Exception e) { done.SetException(e); }
            }, null);
            if (!done.Task.Wait(TimeSpan.FromSeconds(90))) throw new TimeoutException();
            done.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits until condition holds outside every message box. The timer answers a box from
        /// inside the box's own message loop, which may run this wait's next step before the loop
        /// ends; the handler that showed the box goes on only once it has ended.
        /// </summary>
        public static async Task Until(Func<bool> condition, string what)
        {
            bool Met() => condition() && !new StackTrace().GetFrames().Any(f => f.GetMethod()?.DeclaringType?.Name == "MessageBoxForm");
            for (int i = 0; i < 300 && !Met(); i++) await Task.Delay(50);
            Assert.True(Met(), "waited for: " + what + "; messages: " + string.Join(" / ", Messages));
        }

        /// <summary>A fresh start: no login, no staged files, no open forms but the host.</summary>
        public static void Reset()
        {
            if (Directory.Exists(Global.ZenranorFolder)) Directory.Delete(Global.ZenranorFolder, true);
            Global.AccessToken = null;
            Global.Ua = null;
            Global.IsLoggedIn = false;
            Interactive = null;
            Messages.Clear();
            Dialogs.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Host).ToList()) form.Close();
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>Clicks the host's ribbon button with this label.</summary>
        public static void Ribbon(string label) =>
            Host.RibbonBar.Controls.OfType<GroupBox>().SelectMany(g => g.Controls[0].Controls.OfType<Button>()).First(b => b.Text == label).PerformClick();

        public static void SelectMail(string subject)
        {
            foreach (ListViewItem item in Host.MailList.Items) item.Selected = item.SubItems[1].Text == subject;
        }

        /// <summary>Types text into a box, as keys followed by a key-up.</summary>
        public static void Type(TextBox box, string text)
        {
            box.Text = text;
            Invoke(box, "OnKeyUp", new KeyEventArgs(Keys.A));
        }

        /// <summary>Clicks (or double-clicks) a cell of a grid as shown.</summary>
        public static void ClickCell(RadGridView grid, int row, string column, bool twice = false)
        {
            var view = grid.Controls.OfType<DataGridView>().First();
            var args = new DataGridViewCellEventArgs(grid.Columns.IndexOf(grid.Columns[column]), row);
            typeof(DataGridView).GetMethod(twice ? "OnCellDoubleClick" : "OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { args });
        }

        /// <summary>Logs in through the login form with "remember me", as the user does once.</summary>
        public static async Task Login()
        {
            var login = new RadLogin();
            login.Show();
            Field<TextBox>(login, "usrTxt").Text = "dana";
            Field<TextBox>(login, "pwdTxt").Text = "Dana2026!";
            Field<CheckBox>(login, "RememberMeChk").Checked = true;
            Field<Button>(login, "LoginUserBtn").PerformClick();
            await Until(() => File.Exists(Global.OutlookPath("Settings", "Settings.ini")) && Helper.Unprotect(File.ReadAllText(Global.OutlookPath("Settings", "Settings.ini"))).Split('|').Length == 6, "login");
            login.Close();
            Messages.Clear();
        }

        private static void WriteMails()
        {
            Directory.CreateDirectory(MailFolder);
            foreach (var f in Directory.GetFiles(MailFolder)) File.Delete(f);
            Mail("1.eml", "dani.cohen@example.com", "Policy renewal: 2026!!", ("quote.txt", "renewal quote 2026"), ("car.txt", "car 12-345-67"));
            Mail("2.eml", "moshe@example.com", "Just a question");
            var papers = new BodyBuilder { TextBody = "Photos and the garage's invoice" };
            papers.Attachments.Add("photo.txt", System.Text.Encoding.UTF8.GetBytes("front"));
            papers.Attachments.Add("photo.txt", System.Text.Encoding.UTF8.GetBytes("back"));
            papers.Attachments.Add(new MessagePart { ContentDisposition = new ContentDisposition(ContentDisposition.Attachment), Message = new MimeMessage { Subject = "Garage invoice", Body = new TextPart("plain") { Text = "Towing 650 NIS" } } });
            var claim = new MimeMessage { Subject = "Claim papers", Body = papers.ToMessageBody() };
            claim.From.Add(MailboxAddress.Parse("ruth.levi@example.com"));
            claim.WriteTo(Path.Combine(MailFolder, "3.eml"));
            File.WriteAllText(Path.Combine(MailFolder, "accounts.txt"), "Agency office|office@agency.example\n");
        }

        private static void Mail(string file, string from, string subject, params (string name, string text)[] attachments)
        {
            var message = new MimeMessage { Subject = subject };
            message.From.Add(MailboxAddress.Parse(from));
            message.To.Add(MailboxAddress.Parse("office@agency.example"));
            var body = new BodyBuilder { TextBody = "Body of " + subject };
            foreach (var a in attachments) body.Attachments.Add(a.name, System.Text.Encoding.UTF8.GetBytes(a.text));
            message.Body = body.ToMessageBody();
            message.WriteTo(Path.Combine(MailFolder, file));
        }
    }
}
