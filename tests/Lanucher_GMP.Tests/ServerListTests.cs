using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lanucher_GMP.Tests
{
    public class ServerListTests : LauncherTest
    {
        [Fact]
        public void Refresh_ListsEveryServerOfTheSite_WithMiniaturePlayersAndBots_BehindTheLoadingPanel()
        {
            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    // The site's list changes after the first load. The refresh must then show
                    // Delta in place of Beta and Gamma.
                    Serve(Server("Alpha", "12", "3", "1001"), Server("Delta", "7", "1", "1004"));
                    bool covered = false;
                    // The panel is sampled every millisecond during the refresh. covered can only
                    // become true if the refresh pumps messages while the panel is shown.
                    var timer = new Timer { Interval = 1 };
                    timer.Tick += (sender, e) => covered |= Control<Panel>(form, "pLoading").Visible && Control<Label>(form, "lLoading").Text == "Ładowanie listy serwerów...";
                    timer.Start();
                    Menu(form, "bRefreshListServers");
                    timer.Stop();

                    // Everything below assumes the list has already been reloaded by the time the
                    // click returns.
                    var rows = List(form).Items.Cast<ListViewItem>().ToList();
                    Assert.True(covered);
                    Assert.False(Control<Panel>(form, "pLoading").Visible);
                    Assert.Equal(new[] { "Delta", "7", "1" }, rows.Single(row => row.Text == "Delta").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
                    // Only membership is checked here, not order.
                    Assert.Equal(new[] { "Alpha", "Delta" }, Rows(form).OrderBy(name => name));
                    // The site colours served index 0 as (60,200,90) and index 1 as (130,150,200).
                    // Both differ from the default image's Gray (128,128,128), so either row
                    // proves its own miniature was loaded.
                    var miniature = (Bitmap)List(form).SmallImageList.Images[rows[1].ImageIndex];
                    Assert.NotEqual(Color.Gray.ToArgb(), miniature.GetPixel(5, 5).ToArgb());
                }
            });
        }

        [Fact]
        public void Favourite_AddedStandsFirstAfterARestart_AndRemoved()
        {
            OnUIThread(() =>
            {
                using (var form = Open())
                    ContextMenu(form, "Gamma", "bAddFavorite");
                // The favourite is saved by address. Port 1003 is Gamma.
                Assert.Equal("1003", (string)SavedSettings().favorite_servers[0].Port);

                // Opening again reloads settings.json, just as a restart would.
                using (var form = Open())
                {
                    // The favourite comes first, and the rest follow in the site's order.
                    Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, Rows(form));
                    Assert.Equal(Color.YellowGreen, List(form).Items[0].BackColor);

                    ContextMenu(form, "Gamma", "bRemoveFavorite");
                    Assert.Empty(SavedSettings().favorite_servers);
                    // Once unmarked, Gamma returns to its place in the site's order.
                    Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Rows(form));
                    Assert.NotEqual(Color.YellowGreen, List(form).Items[2].BackColor);
                }
            });
        }

        [Fact]
        public void External_StandsAfterFavourites_IsEditedRefusingABadPort_AndRemoved_AndStaysListedWhenTheSiteFails()
        {
            // Gamma is a favourite. One external server shares Beta's address, and the other is on
            // no listed address.
            WriteSettings(new
            {
                favorite_servers = new[] { new { IP = "127.0.0.1", Port = "1003" } },
                external_servers = new[] { new { Name = "Mój Beta", IP = "127.0.0.1", Port = "1002" }, new { Name = "Domowy", IP = "127.0.0.2", Port = "2000" } }
            });
            string[] dialog = null, messages = new string[2];

            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    // The order is favourites, then externals, then the remaining site servers. An
                    // external matching a site server takes that server's row under its own name.
                    // One with no match gets its address appended.
                    Assert.Equal(new[] { "Gamma", "Mój Beta", "Domowy [127.0.0.2:2000]", "Alpha" }, Rows(form));
                    var offline = List(form).Items[2];
                    Assert.Equal(new[] { Color.YellowGreen, Color.CornflowerBlue, Color.CornflowerBlue }, List(form).Items.Cast<ListViewItem>().Take(3).Select(row => row.BackColor));
                    // An unmatched external shows "-" for players and bots, plus the default grey
                    // miniature.
                    Assert.Equal(new[] { "-", "-" }, new[] { offline.SubItems[1].Text, offline.SubItems[2].Text });
                    Assert.Equal(Color.Gray.ToArgb(), ((Bitmap)List(form).SmallImageList.Images[offline.ImageIndex]).GetPixel(5, 5).ToArgb());

                    Answer("frmExternal", external =>
                    {
                        dialog = new[] { Control<TextBox>(external, "tbName").Text, Control<TextBox>(external, "tbIP").Text, Control<TextBox>(external, "tbPort").Text };
                        // A non-numeric port must be refused, so the saved port stays 2000.
                        Control<TextBox>(external, "tbPort").Text = "abc";
                        external.DialogResult = DialogResult.OK;
                    });
                    Answer("MessageBoxForm", box => { messages[0] = MessageText(box); box.DialogResult = DialogResult.OK; });
                    ContextMenu(form, "Domowy [127.0.0.2:2000]", "bEditExternal");
                    Assert.Equal("2000", (string)SavedSettings().external_servers[1].Port);

                    Answer("frmExternal", external =>
                    {
                        Control<TextBox>(external, "tbName").Text = "Nowy";
                        Control<TextBox>(external, "tbIP").Text = "127.0.0.3";
                        Control<TextBox>(external, "tbPort").Text = "3000";
                        external.DialogResult = DialogResult.OK;
                    });
                    // After the refused edit, the row keeps its old name.
                    ContextMenu(form, "Domowy [127.0.0.2:2000]", "bEditExternal");
                    Assert.Equal("Nowy", (string)SavedSettings().external_servers[1].Name);
                    Assert.Contains("Nowy [127.0.0.3:3000]", Rows(form));

                    Answer("MessageBoxForm", box => { messages[1] = MessageText(box); box.DialogResult = DialogResult.Yes; });
                    ContextMenu(form, "Nowy [127.0.0.3:3000]", "bRemoveExternal");
                    // Removing the second entry keeps the first one at index 0.
                    Assert.Equal("Mój Beta", (string)SavedSettings().external_servers[0].Name);
                    Assert.Equal(1, (int)SavedSettings().external_servers.Count);
                    Assert.DoesNotContain("Nowy [127.0.0.3:3000]", Rows(form));

                    System.IO.File.Delete(SiteData); // the site now fails every request
                    Menu(form, "bRefreshListServers");
                    // Only the external survives. Its address is appended now that no site server
                    // matches it, and the favourite Gamma is gone.
                    Assert.Equal(new[] { "Mój Beta [127.0.0.1:1002]" }, Rows(form));
                }
            });

            // The edit dialog opens filled with the server's current values.
            Assert.Equal(new[] { "Domowy", "127.0.0.2", "2000" }, dialog);
            Assert.Equal(new[] { "Podany port jest nieprawidłowy. Zaminy nie zostały zapisane.", "Jesteś pewien, że chcesz usunąć ten serwer z listy?" }, messages);
        }

        [Fact]
        public void AddServer_OpensEmpty_RefusesABadIP_AndAddsAGoodOne_EvenTwice()
        {
            string[] dialog = null;
            string message = null;

            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    var addServer = typeof(frmMain).GetMethod("bAddServer_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                    Answer("frmExternal", external =>
                    {
                        dialog = new[] { Control<TextBox>(external, "tbName").Text, Control<TextBox>(external, "tbIP").Text, Control<TextBox>(external, "tbPort").Text };
                        // A host name is refused as an IP.
                        Control<TextBox>(external, "tbIP").Text = "localhost";
                        Control<TextBox>(external, "tbPort").Text = "2000";
                        external.DialogResult = DialogResult.OK;
                    });
                    Answer("MessageBoxForm", box => { message = MessageText(box); box.DialogResult = DialogResult.OK; });
                    addServer.Invoke(form, new object[] { null, EventArgs.Empty });
                    // A refused add writes no settings at all.
                    Assert.False(System.IO.File.Exists("settings.json"));

                    Action<Form> beta = external =>
                    {
                        // The surrounding spaces are trimmed before saving.
                        Control<TextBox>(external, "tbName").Text = " Domowy ";
                        Control<TextBox>(external, "tbIP").Text = "127.0.0.1";
                        Control<TextBox>(external, "tbPort").Text = "1002";
                        external.DialogResult = DialogResult.OK;
                    };
                    Answer("frmExternal", beta);
                    addServer.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal("Domowy", (string)SavedSettings().external_servers[0].Name);
                    Assert.Equal(new[] { "Domowy", "Alpha", "Gamma" }, Rows(form));

                    Answer("frmExternal", beta);
                    addServer.Invoke(form, new object[] { null, EventArgs.Empty });
                    // The second add of the same address still shows one row. Yet one removal
                    // leaves one saved entry, so both adds were stored.
                    Assert.Equal(new[] { "Domowy", "Alpha", "Gamma" }, Rows(form));
                    Answer("MessageBoxForm", box => box.DialogResult = DialogResult.Yes);
                    ContextMenu(form, "Domowy", "bRemoveExternal");
                    Assert.Equal(1, (int)SavedSettings().external_servers.Count);
                }
            });

            Assert.Equal(new[] { "", "", "" }, dialog);
            Assert.Equal("Podany adres IP jest nieprawidłowy. Serwer nie został dodany.", message);
        }

        [Fact]
        public void ColumnClick_SortsNamePlayersAndBotsEachWay_KeepingTheFavouriteFirst()
        {
            WriteSettings(new { favorite_servers = new[] { new { IP = "127.0.0.1", Port = "1003" } } });
            OnUIThread(() =>
            {
                using (var form = Open())
                {
                    var columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Raises ColumnClick as a header click would.
                    Func<int, string[]> click = column => { columnClick.Invoke(List(form), new object[] { new ColumnClickEventArgs(column) }); return Rows(form); };

                    // Alpha has 12 players and 3 bots, Beta has 5 and 20. Each click on a column
                    // reverses the order, and the favourite Gamma always stays first.
                    Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, click(0));
                    Assert.Equal(new[] { "Gamma", "Beta", "Alpha" }, click(0));
                    Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, click(1));
                    Assert.Equal(new[] { "Gamma", "Beta", "Alpha" }, click(1));
                    Assert.Equal(new[] { "Gamma", "Beta", "Alpha" }, click(2));
                    Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, click(2));
                }
            });
        }
    }
}
