namespace Lanucher_GMP
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lvServers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.bAddServer = new System.Windows.Forms.ToolStripMenuItem();
            this.bAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.bRefreshListServers = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.bDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAddFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.bRemoveFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorExternal = new System.Windows.Forms.ToolStripSeparator();
            this.bEditExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.bRemoveExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.pLoading = new System.Windows.Forms.Panel();
            this.lLoading = new System.Windows.Forms.Label();
            this.tRun = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.cmsMore.SuspendLayout();
            this.pLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvServers
            // 
            this.lvServers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvServers.BackColor = System.Drawing.SystemColors.Window;
            this.lvServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvServers.FullRowSelect = true;
            this.lvServers.GridLines = true;
            this.lvServers.Location = new System.Drawing.Point(12, 27);
            this.lvServers.MultiSelect = false;
            this.lvServers.Name = "lvServers";
            this.lvServers.ShowGroups = false;
            this.lvServers.Size = new System.Drawing.Size(414, 183);
            this.lvServers.TabIndex = 0;
            this.lvServers.UseCompatibleStateImageBehavior = false;
            this.lvServers.View = System.Windows.Forms.View.Details;
            this.lvServers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvServers_ColumnClick);
            this.lvServers.SelectedIndexChanged += new System.EventHandler(this.lvServers_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nazwa serwera";
            this.columnHeader1.Width = 270;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Gracze";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Boty";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddServer,
            this.bAbout,
            this.bRefreshListServers});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(438, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // bAddServer
            // 
            this.bAddServer.Name = "bAddServer";
            this.bAddServer.Size = new System.Drawing.Size(146, 20);
            this.bAddServer.Text = "Dodaj server zewnętrzny";
            this.bAddServer.Visible = false;
            this.bAddServer.Click += new System.EventHandler(this.bAddServer_Click);
            // 
            // bAbout
            // 
            this.bAbout.Name = "bAbout";
            this.bAbout.Size = new System.Drawing.Size(86, 20);
            this.bAbout.Text = "O programie";
            this.bAbout.Click += new System.EventHandler(this.bAbout_Click);
            // 
            // bRefreshListServers
            // 
            this.bRefreshListServers.Name = "bRefreshListServers";
            this.bRefreshListServers.Size = new System.Drawing.Size(140, 20);
            this.bRefreshListServers.Text = "Odśwież listę serwerów";
            this.bRefreshListServers.Click += new System.EventHandler(this.bRefreshListServers_Click);
            // 
            // cmsMore
            // 
            this.cmsMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bPlay,
            this.bDescription,
            this.toolStripSeparator1,
            this.bAddFavorite,
            this.bRemoveFavorite,
            this.separatorExternal,
            this.bEditExternal,
            this.bRemoveExternal});
            this.cmsMore.Name = "cmsMore";
            this.cmsMore.Size = new System.Drawing.Size(186, 148);
            // 
            // bPlay
            // 
            this.bPlay.Name = "bPlay";
            this.bPlay.Size = new System.Drawing.Size(185, 22);
            this.bPlay.Text = "Graj";
            this.bPlay.Click += new System.EventHandler(this.bPlay_Click);
            // 
            // bDescription
            // 
            this.bDescription.Name = "bDescription";
            this.bDescription.Size = new System.Drawing.Size(185, 22);
            this.bDescription.Text = "Opis";
            this.bDescription.Click += new System.EventHandler(this.bDescription_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // bAddFavorite
            // 
            this.bAddFavorite.Name = "bAddFavorite";
            this.bAddFavorite.Size = new System.Drawing.Size(185, 22);
            this.bAddFavorite.Text = "Dodaj do ulubionych";
            this.bAddFavorite.Click += new System.EventHandler(this.bAddFavorite_Click);
            // 
            // bRemoveFavorite
            // 
            this.bRemoveFavorite.Name = "bRemoveFavorite";
            this.bRemoveFavorite.Size = new System.Drawing.Size(185, 22);
            this.bRemoveFavorite.Text = "Usuń z ulubionych";
            this.bRemoveFavorite.Click += new System.EventHandler(this.bRemoveFavorite_Click);
            // 
            // separatorExternal
            // 
            this.separatorExternal.Name = "separatorExternal";
            this.separatorExternal.Size = new System.Drawing.Size(182, 6);
            this.separatorExternal.Visible = false;
            // 
            // bEditExternal
            // 
            this.bEditExternal.Name = "bEditExternal";
            this.bEditExternal.Size = new System.Drawing.Size(185, 22);
            this.bEditExternal.Text = "Edytuj";
            this.bEditExternal.Visible = false;
            this.bEditExternal.Click += new System.EventHandler(this.bEditExternal_Click);
            // 
            // bRemoveExternal
            // 
            this.bRemoveExternal.Name = "bRemoveExternal";
            this.bRemoveExternal.Size = new System.Drawing.Size(185, 22);
            this.bRemoveExternal.Text = "Usuń";
            this.bRemoveExternal.Visible = false;
            this.bRemoveExternal.Click += new System.EventHandler(this.bRemoveExternal_Click);
            // 
            // pLoading
            // 
            this.pLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pLoading.Controls.Add(this.lLoading);
            this.pLoading.Location = new System.Drawing.Point(12, 27);
            this.pLoading.Name = "pLoading";
            this.pLoading.Size = new System.Drawing.Size(414, 183);
            this.pLoading.TabIndex = 2;
            this.pLoading.Visible = false;
            // 
            // lLoading
            // 
            this.lLoading.Location = new System.Drawing.Point(3, 0);
            this.lLoading.Name = "lLoading";
            this.lLoading.Size = new System.Drawing.Size(408, 183);
            this.lLoading.TabIndex = 1;
            this.lLoading.Text = "{Text}";
            this.lLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tRun
            // 
            this.tRun.Interval = 1000;
            this.tRun.Tick += new System.EventHandler(this.tRun_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(438, 222);
            this.Controls.Add(this.pLoading);
            this.Controls.Add(this.lvServers);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 180);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Launcher GMP";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmsMore.ResumeLayout(false);
            this.pLoading.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListView lvServers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAddServer;
        private System.Windows.Forms.ToolStripMenuItem bAbout;
        private System.Windows.Forms.ContextMenuStrip cmsMore;
        private System.Windows.Forms.ToolStripMenuItem bPlay;
        private System.Windows.Forms.ToolStripMenuItem bDescription;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem bAddFavorite;
        private System.Windows.Forms.ToolStripMenuItem bRemoveFavorite;
        private System.Windows.Forms.ToolStripMenuItem bRefreshListServers;
        private System.Windows.Forms.Panel pLoading;
        private System.Windows.Forms.Label lLoading;
        private System.Windows.Forms.ToolStripSeparator separatorExternal;
        private System.Windows.Forms.ToolStripMenuItem bEditExternal;
        private System.Windows.Forms.ToolStripMenuItem bRemoveExternal;
        private System.Windows.Forms.Timer tRun;
    }
}
