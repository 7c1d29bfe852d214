/*
 * Tests startup and the about window by driving real forms on a UI thread. The first test writes
 * settings, invokes the entry point and polls with a timer for the main window's rows before
 * closing it. The second clicks a menu item and reads the about window's labels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lanucher_GMP.Tests
{
    public class StartTests : LauncherTest
    {
        [Fact]
        public void Main_LoadsSettingsAndOpensTheMainWindowWithTheList()
        {
            WriteSettings(new { favorite_servers = new[] { new { IP = "127.0.0.1", Port = "1003" } } });
            Form window = null;
            string[] rows = null;

            OnUIThread(() =>
            {
                var timer = new Timer { Interval = 100 };
                var until = DateTime.Now.AddSeconds(30);
                timer.Tick += (sender, e) =>
                {
                    window = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
                    // Because && binds tighter than ||, a missing window always keeps waiting,
                    // while a found window waits only until it has three rows or the thirty-second
                    // deadline passes.
                    if (window == null || List(window).Items.Count < 3 && DateTime.Now < until)
                        return;
                    timer.Stop();
                    rows = Rows(window);
                    window.Close();
                };
                timer.Start();
                // The timer is started first so its ticks can run while the entry point executes
                // on this thread.
                typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
            });

            Assert.Equal("1003", Program.settings.FavoriteListServers.Single().Port);
            Assert.Equal(" Launcher GMP", window.Text);
            Assert.NotNull(window.Icon);
            Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, rows);
        }

        [Fact]
        public void About_ShowsNameAndVersion_AndItsButtonClosesIt()
        {
            string text = null;
            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    // The handler is registered before the menu click that is expected to open the
                    // about window.
                    Answer("frmAbout", about =>
                    {
                        text = string.Join(" ", about.Controls.OfType<Label>().Select(label => label.Text));
                        Control<Button>(about, "bOK").PerformClick();
                    });
                    Menu(form, "bAbout");
                }
            });

            Assert.Contains("Launcher GMP", text);
            Assert.Contains("Wersja " + Application.ProductVersion, text);
        }
    }
}
