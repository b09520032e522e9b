/*
 * Opens the signing form in tests, reads its private fields and calls its click handlers by
 * reflection, and scripts the dialogs each handler opens. Drive runs a handler while a 100 ms
 * timer checks the visible windows against an ordered list of steps, and it fails on any window
 * the steps don't expect; LoginAsClerk and ChooseCertificate are built on it. StandIn starts a
 * Python script as the server on the configured port and waits until that port accepts
 * connections. WithServer rewrites server.config for a while. Test parallelization is off, so only
 * one test at a time uses that file, the open-forms list and the port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigiSigner.Tests
{
    // Drives the program's forms as a user would: each step answers the dialog that is open at that moment.
    static class Ui
    {
        /// <summary>
        /// These flags find private and public members, both instance and static.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string field)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class; a name found nowhere ends with a null type and a
            // NullReferenceException.
            var type = o.GetType();
            while (type.GetField(field, All) == null) type = type.BaseType;
            return (T)type.GetField(field, All).GetValue(o);
        }

        /// <summary>
        /// The handler gets a null sender.
        /// </summary>
        public static void Click(object o, string handler, EventArgs e = null) =>
            o.GetType().GetMethod(handler, All).Invoke(o, new object[] { null, e ?? EventArgs.Empty });

        public static FrmDigiSigner Open()
        {
            var form = new FrmDigiSigner();
            form.Show();
            // Lets the new form handle its pending messages before the test touches it.
            Application.DoEvents();
            return form;
        }

        // A step for the window that match picks: act runs once that window's loop is up.
        public static Func<Form, bool> When(Func<Form, bool> match, Action<Form> act) => f =>
        {
            if (!match(f)) return false;
            // Queued on the form's message loop, so the timer tick returns before act runs, and
            // act can open further dialogs for later steps.
            f.BeginInvoke(new Action(() => act(f)));
            return true;
        };

        public static Func<Form, bool> On<T>(Action<T> act) where T : Form => When(f => f is T, f => act((T)f));

        // A step for a message box: keeps its text and closes it.
        public static Func<Form, bool> Message(List<string> said) => f =>
        {
            if (!IsMessageBox(f)) return false;
            said.Add(Get<string>(f, "msgbox_text"));
            // Setting DialogResult ends the modal loop of the box.
            f.DialogResult = DialogResult.OK;
            return true;
        };

        static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        // Runs call while a timer answers the dialogs it opens, in order; a message box that no step
        // expects, an error in a handler, or a window left waiting for 10 s fails the test.
        public static void Drive(Action call, params Func<Form, bool>[] steps)
        {
            var unexpected = new List<string>();
            int next = 0, idle = 0;
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => unexpected.Add(e.Exception.ToString());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Reversed so the most recently opened window is tried first.
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList();
                // Each tick tries only the current step, e.g. with steps A and B, B is first tried
                // on the tick after A matched; a match resets the idle count.
                if (next < steps.Length && open.Any(steps[next])) { next++; idle = 0; return; }
                var box = open.FirstOrDefault(IsMessageBox);
                if (box != null) { unexpected.Add("message: " + Get<string>(box, "msgbox_text")); box.DialogResult = DialogResult.OK; }
                else if (++idle > 100)
                {
                    // 100 idle ticks at 100 ms each is the 10 s limit; closing the windows lets
                    // call return.
                    foreach (var f in open)
                    {
                        unexpected.Add("left open: " + f.Text);
                        if (f.Modal) f.DialogResult = DialogResult.Cancel; else f.Close();
                    }
                }
            };
            // Subscribed before the timer starts, so errors from the first step's action are
            // collected too.
            Application.ThreadException += onError;
            timer.Start();
            // Blocks until call returns, and the timer keeps ticking inside any modal loops it
            // opens.
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); Application.ThreadException -= onError; }
            Assert.Empty(unexpected);
            Assert.Equal(steps.Length, next);
        }

        public static DataGridView LoginAsClerk(FrmDigiSigner form)
        {
            Drive(() => Click(form, "BtnLogin_Click"), On<frmLogin>(l =>
            {
                Get<TextBox>(l, "txtUserName").Text = "clerk";
                Get<TextBox>(l, "txtPassword").Text = "clerk123";
                Click(l, "btnLogin_Click");
            }));
            return Get<DataGridView>(form, "dataGridView1");
        }

        // Runs act with server.config naming another server address, then puts the shipped file back.
        public static void WithServer(string url, Action act)
        {
            // The shipped text is kept, so the finally block restores it even if act throws.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.config"), shipped = File.ReadAllText(config);
            File.WriteAllText(config, "<configuration><serverURL>" + url + "</serverURL></configuration>");
            try { act(); }
            finally { File.WriteAllText(config, shipped); }
        }

        /// <summary>
        /// Cell values are joined with commas, and a null value becomes an empty entry.
        /// </summary>
        public static string Column(DataGridView grid, string name) =>
            string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value));

        public static void ChooseCertificate(FrmDigiSigner form, List<string> listed = null) =>
            Drive(() => Click(form, "btnChooseCert_Click"), On<FrmCertificate>(c =>
            {
                var list = Get<ListView>(c, "lvCertificates");
                listed?.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // First throws if no item is titled Test Signer.
                list.Items.Cast<ListViewItem>().First(i => i.Text == "Test Signer").Selected = true;
                Click(c, "btnOK_Click");
            }));
    }

    // The server stand-in, started fresh for a test class on the port that the shipped server.config names.
    public sealed class StandIn : IDisposable
    {
        readonly Process server;

        public StandIn()
        {
            var url = new Uri((string)typeof(FrmDigiSigner).GetMethod("ReadConfig", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            // Searches upward from the output folder for stubs/server.py.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "server.py"))) dir = dir.Parent;
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir.FullName, "stubs", "server.py") + "\" " + url.Port) { UseShellExecute = false });
            // Retries every 100 ms; after the 101st refused connection the SocketException is no
            // longer caught.
            for (int i = 0; ; i++)
            {
                try { new TcpClient(url.Host, url.Port).Close(); break; }
                catch (SocketException) when (i < 100) { System.Threading.Thread.Sleep(100); }
            }
            // If the process exits within 300 ms even though a connection succeeded, something
            // else answered on that port.
            if (server.WaitForExit(300)) throw new InvalidOperationException("The server stand-in did not start: is port " + url.Port + " in use?");
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
