/*
 * Main launcher window that loads the server list, shows it in a details list view and lets the
 * user sort, favorite, open or describe entries and add, edit or remove external servers.
 * ListServers is the single model behind the view: ReloadListServers reorders it in place and
 * rebuilds every row from it, so a row's index always equals its position in ListServers, and
 * every handler reads the selected item through that index. Each change to favorites or external
 * servers is written to Program.settings, saved, and followed by a reload and usually a
 * players-descending re-sort. A one-second timer covers the list with a message panel while a
 * given process is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lanucher_GMP
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Model behind lvServers; row i of the view is always ListServers[i] after
        /// ReloadListServers, so it must be rebuilt whenever this list is reordered or replaced.
        /// </summary>
        List<GMP.ItemServer> ListServers = new List<GMP.ItemServer>();
        /// <summary>
        /// Rebuilt on every reload, with one image added per row in row order, so a row's image
        /// index equals its row index.
        /// </summary>
        ImageList ImageList = new ImageList() { ImageSize = new System.Drawing.Size(24, 16) };
        /// <summary>
        /// Column whose last click used its first sort direction; -1 means the next click on any
        /// column uses that column's first direction.
        /// </summary>
        int ColumnDesc = -1;

        public frmMain()
        {
            InitializeComponent();
        }
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Starts the one-second process check before the first list load.
            tRun.Start();
            bRefreshListServers.PerformClick();
            ColumnDesc = -1;
            // Resetting ColumnDesc first makes this simulated click sort by players in descending
            // order and leaves ColumnDesc at 1.
            lvServers_ColumnClick(this, new ColumnClickEventArgs(1));
            // Re-applies the favorites and external grouping after the sort, which ignores it.
            ReloadListServers();
        }

        private void bAddServer_Click(object sender, EventArgs e)
        {
            var frmExternal = new frmExternal();

            if (frmExternal.ShowDialog() == DialogResult.OK)
            {
                // The pattern has no anchors, so any text containing four dot-separated groups of
                // 1 to 3 digits passes.
                if (!Regex.IsMatch(frmExternal.tbIP.Text, "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}"))
                {
                    MessageBox.Show("Podany adres IP jest nieprawidłowy. Serwer nie został dodany.");
                    return;
                }

                // Also unanchored: any text containing at least one digit passes.
                if (!Regex.IsMatch(frmExternal.tbPort.Text, "[0-9]{1,5}"))
                {
                    MessageBox.Show("Podany port jest nieprawidłowy. Serwer nie został dodany.");
                    return;
                }

                Program.settings.ExternalListServers.Add(new Settings.ExternalServers()
                {
                    Name = frmExternal.tbName.Text.Trim(),
                    IP = frmExternal.tbIP.Text.Trim(),
                    Port = frmExternal.tbPort.Text.Trim()
                });

                Settings.Save();

                // Reloads from GMP so the new entry shows with the rest of the list.
                bRefreshListServers.PerformClick();
            }
        }

        private void bEditExternal_Click(object sender, EventArgs e)
        {
            // Safe to index because the context menu holding this item is only attached while a
            // row is selected.
            var indexRow = lvServers.SelectedIndices[0];
            var item = ListServers[indexRow];
            var frmExternal = new frmExternal(item.Name, item.IP, item.Port);

            if (frmExternal.ShowDialog() == DialogResult.OK)
            {
                if (!Regex.IsMatch(frmExternal.tbIP.Text, "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}"))
                {
                    MessageBox.Show("Podany adres IP jest nieprawidłowy. Zaminy nie zostały zapisane.");
                    return;
                }
                if (!Regex.IsMatch(frmExternal.tbPort.Text, "[0-9]{1,5}"))
                {
                    MessageBox.Show("Podany port jest nieprawidłowy. Zaminy nie zostały zapisane.");
                    return;
                }

                // The settings entry is matched by the selected row's old IP and Port, then
                // replaced by a new entry appended at the end of the list.
                var findItem = Program.settings.ExternalListServers.FirstOrDefault(foo => foo.IP == item.IP && foo.Port == item.Port);
                Program.settings.ExternalListServers.Remove(findItem);
                Program.settings.ExternalListServers.Add(new Settings.ExternalServers()
                {
                    Name = frmExternal.tbName.Text.Trim(),
                    IP = frmExternal.tbIP.Text.Trim(),
                    Port = frmExternal.tbPort.Text.Trim()
                });

                Settings.Save();

                bRefreshListServers.PerformClick();
            }
        }

        private void bPlay_Click(object sender, EventArgs e)
        {
            var indexRow = lvServers.SelectedIndices[0];
            var item = ListServers[indexRow];

            if (string.IsNullOrEmpty(item.PlayURL))
                return;

            Uri playUri;
            // Only absolute URIs that are neither file nor UNC paths reach Process.Start; anything
            // else is silently ignored.
            if (!Uri.TryCreate(item.PlayURL, UriKind.Absolute, out playUri) || playUri.IsFile || playUri.IsUnc)
                return;

            Process.Start(item.PlayURL);
        }

        private void bDescription_Click(object sender, EventArgs e)
        {
            var indexRow = lvServers.SelectedIndices[0];
            var item = ListServers[indexRow];

            MessageBox.Show(item.Description, item.Name);
        }

        private void bRemoveExternal_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Jesteś pewien, że chcesz usunąć ten serwer z listy?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var indexRow = lvServers.SelectedIndices[0];
                var item = ListServers[indexRow];
                var findItem = Program.settings.ExternalListServers.FirstOrDefault(foo => foo.IP == item.IP && foo.Port == item.Port);

                Program.settings.ExternalListServers.Remove(findItem);

                Settings.Save();

                // The refresh replaces ListServers with unsorted data, so the players sort and
                // grouping are applied again below.
                bRefreshListServers.PerformClick();

                ColumnDesc = -1;
                lvServers_ColumnClick(this, new ColumnClickEventArgs(1));
                ReloadListServers();
            }
        }

        private void bRefreshListServers_Click(object sender, EventArgs e)
        {
            LoadingPanel("Ładowanie listy serwerów...", true);

            // Replaces the whole model, dropping any sort order the user chose.
            ListServers = GMP.ParseListServers();
            ReloadListServers();

            LoadingPanel("", false);
        }
        private void bAddFavorite_Click(object sender, EventArgs e)
        {
            ChangeFavoriteServer(true);
        }

        private void bRemoveFavorite_Click(object sender, EventArgs e)
        {
            ChangeFavoriteServer(false);
        }

        private void bAbout_Click(object sender, EventArgs e)
        {
            new frmAbout().ShowDialog();
        }
        private void lvServers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            switch (e.Column)
            {
                // Names sort ascending on the first click and descending on the next, because
                // ColumnDesc is toggled at the end.
                case 0:
                    // name 
                    if (ColumnDesc == 0)
                        ListServers = ListServers.OrderByDescending(foo => foo.Name).ToList();
                    else
                        ListServers = ListServers.OrderBy(foo => foo.Name).ToList();

                    ReloadListServers();
                    break;

                // Players and bots sort descending first; values that do not parse as integers
                // count as -1 and so fall to the bottom. For example "12", "abc", "3" gives 12, 3,
                // abc.
                case 1:
                    // players
                    if (ColumnDesc == 1)
                        ListServers = ListServers.OrderBy(foo => int.TryParse(foo.Players, out int number) ? number : -1).ToList();
                    else
                        ListServers = ListServers.OrderByDescending(foo => int.TryParse(foo.Players, out int number) ? number : -1).ToList();

                    ReloadListServers();
                    break;

                case 2:
                    // bots
                    if (ColumnDesc == 2)
                        ListServers = ListServers.OrderBy(foo => int.TryParse(foo.Bots, out int number) ? number : -1).ToList();
                    else
                        ListServers = ListServers.OrderByDescending(foo => int.TryParse(foo.Bots, out int number) ? number : -1).ToList();

                    ReloadListServers();
                    break;
            }

            // A second click on the same column resets to -1, so a third click repeats the first
            // direction.
            if (ColumnDesc == e.Column)
                ColumnDesc = -1;
            else
                ColumnDesc = e.Column;
        }

        private void lvServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvServers.SelectedIndices.Count > 0)
            {
                // The context menu exists only while a row is selected, which is what lets the
                // menu handlers read SelectedIndices[0] without a check.
                lvServers.ContextMenuStrip = cmsMore;
                var indexRow = lvServers.SelectedIndices[0];

                // Shows exactly one of the add and remove favorite items, matching the row's
                // current state.
                if (ListServers[indexRow].Favorite)
                {
                    bAddFavorite.Visible = false;
                    bRemoveFavorite.Visible = true;
                }
                else
                {
                    bAddFavorite.Visible = true;
                    bRemoveFavorite.Visible = false;
                }

                // Edit and remove, with their separator, are shown only for external servers.
                if (ListServers[indexRow].External == false)
                {
                    separatorExternal.Visible = bEditExternal.Visible = bRemoveExternal.Visible = false;
                }
                else
                {
                    separatorExternal.Visible = bEditExternal.Visible = bRemoveExternal.Visible = true;
                }
            }
            else
            {
                lvServers.ContextMenuStrip = null;
            }
        }

        void ReloadListServers()
        {
            lvServers.Items.Clear();
            ImageList.Images.Clear();
            lvServers.SmallImageList = ImageList;

            int index = 0;

            // Moves favorites to the front in their current order. For example [A, B*, C, D, E*]
            // with * marking favorites becomes [B, E, A, C, D].
            foreach (var item in ListServers.Where(foo => foo.Favorite).ToList())
            {
                ListServers.Remove(item);
                ListServers.Insert(index++, item);
            }

            var count = ListServers.Count(foo => foo.Favorite);
            var number = 0;

            // Non-favorite external servers go straight after the favorites, keeping their
            // relative order; with C external the example above becomes [B, E, C, A, D].
            foreach (var item in ListServers.Where(foo => foo.External && foo.Favorite == false).ToList())
            {
                ListServers.Remove(item);
                ListServers.Insert(count + number++, item);
            }

            foreach (var item in ListServers)
            {
                var lvs = new ListViewItem();

                // External servers without player or bot counts show their address in the name and
                // a dash in both count columns.
                if (item.External && (string.IsNullOrEmpty(item.Players) || string.IsNullOrEmpty(item.Bots)))
                {
                    lvs.Text = string.Format("{0} [{1}:{2}]", item.Name, item.IP, item.Port);
                    lvs.SubItems.Add("-");
                    lvs.SubItems.Add("-");
                }
                else
                {
                    lvs.Text = item.Name;
                    lvs.SubItems.Add(item.Players);
                    lvs.SubItems.Add(item.Bots);
                }

                ImageList.Images.Add(item.MiniatureImage);
                lvs.ImageIndex = ImageList.Images.Count - 1;

                // Favorite color takes precedence over external color for servers that are both.
                if (item.Favorite)
                    lvs.BackColor = System.Drawing.Color.YellowGreen;
                else if (item.External)
                    lvs.BackColor = System.Drawing.Color.CornflowerBlue;

                lvServers.Items.Add(lvs);
            }
        }

        void ChangeFavoriteServer(bool favorite)
        {
            var indexRow = lvServers.SelectedIndices[0];
            var newFavorite = ListServers[indexRow];

            newFavorite.Favorite = favorite;

            // Written back by index so the list holds the changed value whether ItemServer is
            // copied or shared.
            ListServers[indexRow] = newFavorite;

            // The saved favorites are rebuilt from scratch from every favorite in the model, keyed
            // only by IP and Port.
            Program.settings.FavoriteListServers.Clear();

            foreach (var item in ListServers.Where(foo => foo.Favorite).ToList())
            {
                Program.settings.FavoriteListServers.Add(new Settings.FavoriteServer()
                {
                    IP = item.IP,
                    Port = item.Port
                });
            }

            Settings.Save();

            ReloadListServers();

            // Re-sorts by players descending after the reload, which disturbs the favorites-first
            // order produced by ReloadListServers.
            ColumnDesc = -1;
            lvServers_ColumnClick(this, new ColumnClickEventArgs(1));
        }

        void LoadingPanel(string text, bool visible)
        {
            lLoading.Text = text;
            // The menu is disabled while the panel covers the list, blocking refresh, add and
            // about.
            menuStrip1.Enabled = !visible;
            pLoading.Visible = visible;
        }

        private void tRun_Tick(object sender, EventArgs e)
        {
            // The interval is 1000 ms, so this check runs about once per second.
            var process = Process.GetProcessesByName("Gothic2");

            if (process.Length > 0)
            {
                LoadingPanel("Gra jest już uruchomiona...", true);
            }
            else
            {
                // Hides the panel only when it shows this exact message, so another loading
                // message is never cleared by the timer.
                if (lLoading.Text == "Gra jest już uruchomiona...")
                {
                    LoadingPanel("", false);
                }
            }
        }
    }
}
