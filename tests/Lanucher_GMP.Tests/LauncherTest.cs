using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanucher_GMP.Tests
{
    // Each test runs in a new working folder (settings.json lives there) against the stand-in site,
    // which serves the servers written by Serve().
    public abstract class LauncherTest
    {
        /// <summary>
        /// One temp file shared by every test and handed to the site when it starts. Serve rewrites
        /// it, so a test can change the list between requests.
        /// </summary>
        protected static readonly string SiteData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Static, so the site starts once per test run and later test instances reuse it.
        /// </summary>
        static Thread site;

        protected LauncherTest()
        {
            // Each test gets a fresh working folder, so a settings.json from an earlier test never
            // leaks in. The working folder is process-wide, which is why test parallelization is
            // disabled.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            // This runs before the early return, so every test starts from Alpha, Beta and Gamma
            // even when the site is already running.
            Serve(Server("Alpha", "12", "3", "1001"), Server("Beta", "5", "20", "1002"), Server("Gamma", "0", "0", "1003"));
            if (site != null)
                return;
            // Runs the site's Main inside this process. It never returns, so the thread is a
            // background one and does not keep the test process alive.
            site = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GmpSite.exe"), new[] { SiteData })) { IsBackground = true };
            site.Start();
            // The first test would otherwise race the listener's start, so it waits until the list
            // page comes back non-empty.
            WaitFor(() => Web.SendRequest.Get(Web.GMP_SERVERS) != "");
        }

        protected static object Server(string name, string players, string bots, string port, string playURL = "gmp://127.0.0.1")
        {
            // Lower-case names still fill the site's capitalised fields, because Json.NET matches
            // property names case-insensitively by default.
            return new { name, description = "Opis serwera " + name, players, bots, ip = "127.0.0.1", port, gm = "DM", version = "0.2a", webPage = "http://example.com/", ownerProfile = "http://example.com/profile", playURL };
        }

        protected static void Serve(params object[] servers)
        {
            File.WriteAllText(SiteData, JsonConvert.SerializeObject(servers));
        }

        protected static void WriteSettings(object settings)
        {
            File.WriteAllText("settings.json", JsonConvert.SerializeObject(settings));
        }

        protected static dynamic SavedSettings()
        {
            return JsonConvert.DeserializeObject(File.ReadAllText("settings.json"));
        }

        // Runs the test on a single-threaded apartment thread, as Program.Main runs the program.
        protected static void OnUIThread(Action test)
        {
            Exception error = null;
            // An exception escaping a worker thread would end the process instead of failing the
            // test. It is caught here and rethrown below with its original stack trace.
            var thread = new Thread(() => { try { test(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        protected static void WaitFor(Func<bool> done)
        {
            // After 30 seconds the assert fails, so a test never hangs.
            var until = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timed out");
                // This pumps messages, so the form's loading and timers make progress while the UI
                // thread itself is waiting.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Settings.Load() and frmMain shown as Program.Main does; returns once the list has loaded.
        protected static frmMain Open()
        {
            Settings.Load();
            var form = new frmMain();
            form.Show();
            WaitFor(() => List(form).Items.Count > 0);
            return form;
        }

        protected static T Control<T>(Form form, string name) where T : Control
        {
            // Find searches nested controls too. Single throws if the name is missing or appears
            // twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static ListView List(Form form)
        {
            return Control<ListView>(form, "lvServers");
        }

        protected static string[] Rows(Form form)
        {
            return List(form).Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        // Selects the row named name and clicks item on its context menu.
        protected static void ContextMenu(Form form, string name, string item)
        {
            List(form).Items.Cast<ListViewItem>().Single(row => row.Text == name).Selected = true;
            // The click runs its handler synchronously and blocks on any modal dialog it opens.
            // Answer must therefore be set up before this call.
            List(form).ContextMenuStrip.Items[item].PerformClick();
        }

        protected static void Menu(Form form, string item)
        {
            form.MainMenuStrip.Items[item].PerformClick();
        }

        // Answers the next dialog of the given type (a message box is "MessageBoxForm") from a timer.
        protected static void Answer(string type, Action<Form> answer)
        {
            // A WinForms timer ticks on the UI thread and keeps ticking inside a modal dialog's
            // message loop. It stops at the first match, so each call answers one dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == type && form.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
        }

        protected static string MessageText(Form messageBox)
        {
            // The text sits in a non-public field read by reflection. If the field is renamed,
            // GetField gives null and this line throws.
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }
    }
}
