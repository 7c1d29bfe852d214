using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lanucher_GMP.Tests
{
    public class PlayDescriptionAndGameWatchTests : LauncherTest
    {
        [Fact]
        public void Play_WithAnEmptyRelativeOrFileURL_StartsNothing()
        {
            // The play URLs are empty, relative and file:. The test asserts nothing, so it fails
            // only if a click throws or waits on a dialog no one answers.
            Serve(Server("Pusty", "3", "0", "1001", ""), Server("Względny", "2", "0", "1002", "/graj/1002"), Server("Plik", "1", "0", "1003", "file:///bin/sh"));
            OnUIThread(() =>
            {
                using (var form = Open())
                    foreach (var name in new[] { "Pusty", "Względny", "Plik" })
                        ContextMenu(form, name, "bPlay");
            });
        }

        [Fact]
        public void Description_ShowsTheCleanDescriptionTitledWithTheServersName()
        {
            string title = null, text = null;
            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    // This must be set up before the click, because the click blocks until the box
                    // is closed.
                    Answer("MessageBoxForm", box => { title = box.Text; text = MessageText(box); box.DialogResult = DialogResult.OK; });
                    ContextMenu(form, "Beta", "bDescription");
                }
            });

            Assert.Equal("Beta", title);
            Assert.Equal("Opis serwera Beta", text);
        }

        [Fact]
        public void GameWatch_CoversTheListAndDisablesTheMenuWhileGothic2Runs()
        {
            // A copy of sleep named Gothic2 gives a running process with that name.
            File.Copy("/bin/sleep", "Gothic2");
            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    Func<bool> covered = () => Control<Panel>(form, "pLoading").Visible && !form.MainMenuStrip.Enabled && Control<Label>(form, "lLoading").Text == "Gra jest już uruchomiona...";
                    // Sixty seconds is ample time to see the cover. The process is killed as soon
                    // as the cover shows.
                    using (var game = Process.Start(Path.GetFullPath("Gothic2"), "60"))
                    {
                        WaitFor(covered);
                        game.Kill();
                    }
                    // Once the process has exited, the panel must hide and the menu must come
                    // back.
                    WaitFor(() => !Control<Panel>(form, "pLoading").Visible && form.MainMenuStrip.Enabled);
                }
            });
        }
    }
}
