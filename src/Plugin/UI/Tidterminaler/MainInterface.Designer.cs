namespace Plugin.UI.Tidterminaler
{
    partial class MainInterface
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainInterface));
            this.listViewTidterminaler = new System.Windows.Forms.ListView();
            this.columnHeaderDatornamn = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDatorkod = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAktivering = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSenastCacheInläst = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSenastUppdaterad = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripTidterminaler = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.raderaMarkeradeTidterminalerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markeradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ejGodkändaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.konfigurationUserControl = new Plugin.UI.Tidterminaler.TidterminalskonfigurationControl();
            this.contextMenuStripTidterminaler.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewTidterminaler
            // 
            this.listViewTidterminaler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewTidterminaler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDatornamn,
            this.columnHeaderDatorkod,
            this.columnHeaderAktivering,
            this.columnHeaderSenastUppdaterad,
            this.columnHeaderSenastCacheInläst,
            this.columnHeaderStatus});
            this.listViewTidterminaler.ContextMenuStrip = this.contextMenuStripTidterminaler;
            this.listViewTidterminaler.FullRowSelect = true;
            this.listViewTidterminaler.Location = new System.Drawing.Point(12, 12);
            this.listViewTidterminaler.Name = "listViewTidterminaler";
            this.listViewTidterminaler.Size = new System.Drawing.Size(616, 250);
            this.listViewTidterminaler.TabIndex = 0;
            this.listViewTidterminaler.UseCompatibleStateImageBehavior = false;
            this.listViewTidterminaler.View = System.Windows.Forms.View.Details;
            this.listViewTidterminaler.SelectedIndexChanged += new System.EventHandler(this.listViewTidterminaler_SelectedIndexChanged);
            this.listViewTidterminaler.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewTidterminaler_MouseDoubleClick);
            // 
            // columnHeaderDatornamn
            // 
            this.columnHeaderDatornamn.Text = "Datornamn";
            this.columnHeaderDatornamn.Width = 100;
            // 
            // columnHeaderDatorkod
            // 
            this.columnHeaderDatorkod.Text = "Datorkod";
            // 
            // columnHeaderAktivering
            // 
            this.columnHeaderAktivering.Text = "Aktivering";
            this.columnHeaderAktivering.Width = 160;
            // 
            // columnHeaderSenastCacheInläst
            // 
            this.columnHeaderSenastCacheInläst.Text = "Senast inlästa cache";
            this.columnHeaderSenastCacheInläst.Width = 120;
            // 
            // columnHeaderSenastUppdaterad
            // 
            this.columnHeaderSenastUppdaterad.Text = "Senast uppdaterad";
            this.columnHeaderSenastUppdaterad.Width = 120;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "Status";
            this.columnHeaderStatus.Width = 160;
            // 
            // contextMenuStripTidterminaler
            // 
            this.contextMenuStripTidterminaler.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.raderaMarkeradeTidterminalerToolStripMenuItem});
            this.contextMenuStripTidterminaler.Name = "contextMenuStripTidterminaler";
            this.contextMenuStripTidterminaler.Size = new System.Drawing.Size(121, 26);
            this.contextMenuStripTidterminaler.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTidterminaler_Opening);
            // 
            // raderaMarkeradeTidterminalerToolStripMenuItem
            // 
            this.raderaMarkeradeTidterminalerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markeradeToolStripMenuItem,
            this.ejGodkändaToolStripMenuItem});
            this.raderaMarkeradeTidterminalerToolStripMenuItem.Name = "raderaMarkeradeTidterminalerToolStripMenuItem";
            this.raderaMarkeradeTidterminalerToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.raderaMarkeradeTidterminalerToolStripMenuItem.Text = "Radera";
            // 
            // markeradeToolStripMenuItem
            // 
            this.markeradeToolStripMenuItem.Name = "markeradeToolStripMenuItem";
            this.markeradeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.markeradeToolStripMenuItem.Text = "Markerade";
            this.markeradeToolStripMenuItem.Click += new System.EventHandler(this.markeradeToolStripMenuItem_Click);
            // 
            // ejGodkändaToolStripMenuItem
            // 
            this.ejGodkändaToolStripMenuItem.Name = "ejGodkändaToolStripMenuItem";
            this.ejGodkändaToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.ejGodkändaToolStripMenuItem.Text = "Ej godkända";
            this.ejGodkändaToolStripMenuItem.Click += new System.EventHandler(this.ejGodkändaToolStripMenuItem_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.Enabled = false;
            this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
            this.buttonRefresh.Location = new System.Drawing.Point(600, 264);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(28, 28);
            this.buttonRefresh.TabIndex = 39;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // konfigurationUserControl
            // 
            this.konfigurationUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.konfigurationUserControl.Enabled = false;
            this.konfigurationUserControl.Location = new System.Drawing.Point(12, 293);
            this.konfigurationUserControl.MinimumSize = new System.Drawing.Size(620, 220);
            this.konfigurationUserControl.Name = "konfigurationUserControl";
            this.konfigurationUserControl.Size = new System.Drawing.Size(620, 220);
            this.konfigurationUserControl.TabIndex = 1;
            this.konfigurationUserControl.SparaKonfiguration += new Plugin.UI.Tidterminaler.TidterminalskonfigurationControl.SparaKonfigurationDelegate(this.konfigurationUserControl_SparaKonfiguration);
            this.konfigurationUserControl.RedigeraGrupper += new Plugin.UI.Tidterminaler.TidterminalskonfigurationControl.RedigeraGrupperClickDelegate(this.konfigurationUserControl_RedigeraGrupper);
            this.konfigurationUserControl.RaderaTidterminal += new Plugin.UI.Tidterminaler.TidterminalskonfigurationControl.RaderaTidterminalDelegate(this.konfigurationUserControl_RaderaTidterminal);
            // 
            // MainInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 519);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.konfigurationUserControl);
            this.Controls.Add(this.listViewTidterminaler);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainInterface";
            this.TabText = "Tidterminaler";
            this.Text = "Tidterminaler";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainInterface_FormClosing);
            this.Load += new System.EventHandler(this.MainInterface_Load);
            this.Shown += new System.EventHandler(this.MainInterface_Shown);
            this.contextMenuStripTidterminaler.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewTidterminaler;
        private System.Windows.Forms.ColumnHeader columnHeaderDatornamn;
        private System.Windows.Forms.ColumnHeader columnHeaderDatorkod;
        private System.Windows.Forms.ColumnHeader columnHeaderAktivering;
        private TidterminalskonfigurationControl konfigurationUserControl;
        private System.Windows.Forms.ColumnHeader columnHeaderSenastCacheInläst;
        private System.Windows.Forms.ColumnHeader columnHeaderSenastUppdaterad;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTidterminaler;
        private System.Windows.Forms.ToolStripMenuItem raderaMarkeradeTidterminalerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ejGodkändaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markeradeToolStripMenuItem;
        private System.Windows.Forms.Button buttonRefresh;
    }
}
