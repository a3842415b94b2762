namespace Plugin.UI.Tidterminaler
{
    public partial class TidterminalskonfigurationControl : System.Windows.Forms.UserControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboAnvandare = new System.Windows.Forms.ComboBox();
            this.labelAnvandare = new System.Windows.Forms.Label();
            this.textDatorkod = new System.Windows.Forms.TextBox();
            this.labelDatorkod = new System.Windows.Forms.Label();
            this.textDatornamn = new System.Windows.Forms.TextBox();
            this.labelDatornamn = new System.Windows.Forms.Label();
            this.buttonAvbryt = new System.Windows.Forms.Button();
            this.buttonSpara = new System.Windows.Forms.Button();
            this.comboAktivering = new System.Windows.Forms.ComboBox();
            this.labelAktivering = new System.Windows.Forms.Label();
            this.comboGrupper = new System.Windows.Forms.ComboBox();
            this.labelGrupp = new System.Windows.Forms.Label();
            this.buttonRadera = new System.Windows.Forms.Button();
            this.cb_CacheTTL = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timeCacheStart = new System.Windows.Forms.DateTimePicker();
            this.comboTema = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ch_Valkomstsida = new System.Windows.Forms.CheckBox();
            this.timeUpdate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.ch_FiltreraNollor = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlInfoComboTema = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.comboCustomIN = new System.Windows.Forms.ComboBox();
            this.comboCustomUT = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboAnvandare
            // 
            this.comboAnvandare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAnvandare.FormattingEnabled = true;
            this.comboAnvandare.Location = new System.Drawing.Point(5, 108);
            this.comboAnvandare.Name = "comboAnvandare";
            this.comboAnvandare.Size = new System.Drawing.Size(220, 21);
            this.comboAnvandare.TabIndex = 2;
            this.comboAnvandare.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelAnvandare
            // 
            this.labelAnvandare.AutoSize = true;
            this.labelAnvandare.Location = new System.Drawing.Point(0, 91);
            this.labelAnvandare.Name = "labelAnvandare";
            this.labelAnvandare.Size = new System.Drawing.Size(59, 13);
            this.labelAnvandare.TabIndex = 12;
            this.labelAnvandare.Text = "Användare";
            // 
            // textDatorkod
            // 
            this.textDatorkod.Location = new System.Drawing.Point(167, 20);
            this.textDatorkod.Name = "textDatorkod";
            this.textDatorkod.ReadOnly = true;
            this.textDatorkod.Size = new System.Drawing.Size(58, 20);
            this.textDatorkod.TabIndex = 1;
            // 
            // labelDatorkod
            // 
            this.labelDatorkod.AutoSize = true;
            this.labelDatorkod.Location = new System.Drawing.Point(164, 3);
            this.labelDatorkod.Name = "labelDatorkod";
            this.labelDatorkod.Size = new System.Drawing.Size(51, 13);
            this.labelDatorkod.TabIndex = 10;
            this.labelDatorkod.Text = "Datorkod";
            // 
            // textDatornamn
            // 
            this.textDatornamn.Location = new System.Drawing.Point(4, 20);
            this.textDatornamn.Name = "textDatornamn";
            this.textDatornamn.ReadOnly = true;
            this.textDatornamn.Size = new System.Drawing.Size(147, 20);
            this.textDatornamn.TabIndex = 0;
            // 
            // labelDatornamn
            // 
            this.labelDatornamn.AutoSize = true;
            this.labelDatornamn.Location = new System.Drawing.Point(0, 4);
            this.labelDatornamn.Name = "labelDatornamn";
            this.labelDatornamn.Size = new System.Drawing.Size(59, 13);
            this.labelDatornamn.TabIndex = 8;
            this.labelDatornamn.Text = "Datornamn";
            // 
            // buttonAvbryt
            // 
            this.buttonAvbryt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAvbryt.Location = new System.Drawing.Point(518, 192);
            this.buttonAvbryt.Name = "buttonAvbryt";
            this.buttonAvbryt.Size = new System.Drawing.Size(100, 25);
            this.buttonAvbryt.TabIndex = 15;
            this.buttonAvbryt.Text = "Avbryt";
            this.buttonAvbryt.UseVisualStyleBackColor = true;
            this.buttonAvbryt.Click += new System.EventHandler(this.buttonAvbryt_Click);
            // 
            // buttonSpara
            // 
            this.buttonSpara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSpara.Location = new System.Drawing.Point(412, 192);
            this.buttonSpara.Name = "buttonSpara";
            this.buttonSpara.Size = new System.Drawing.Size(100, 25);
            this.buttonSpara.TabIndex = 14;
            this.buttonSpara.Text = "Spara";
            this.buttonSpara.UseVisualStyleBackColor = true;
            this.buttonSpara.Click += new System.EventHandler(this.buttonSpara_Click);
            // 
            // comboAktivering
            // 
            this.comboAktivering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAktivering.FormattingEnabled = true;
            this.comboAktivering.Location = new System.Drawing.Point(5, 44);
            this.comboAktivering.Name = "comboAktivering";
            this.comboAktivering.Size = new System.Drawing.Size(220, 21);
            this.comboAktivering.TabIndex = 3;
            this.comboAktivering.SelectedIndexChanged += new System.EventHandler(this.comboAktivering_SelectedIndexChanged);
            // 
            // labelAktivering
            // 
            this.labelAktivering.AutoSize = true;
            this.labelAktivering.Location = new System.Drawing.Point(2, 46);
            this.labelAktivering.Name = "labelAktivering";
            this.labelAktivering.Size = new System.Drawing.Size(54, 13);
            this.labelAktivering.TabIndex = 16;
            this.labelAktivering.Text = "Aktivering";
            // 
            // comboGrupper
            // 
            this.comboGrupper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGrupper.Enabled = false;
            this.comboGrupper.FormattingEnabled = true;
            this.comboGrupper.Location = new System.Drawing.Point(4, 153);
            this.comboGrupper.Name = "comboGrupper";
            this.comboGrupper.Size = new System.Drawing.Size(220, 21);
            this.comboGrupper.TabIndex = 4;
            this.comboGrupper.SelectedIndexChanged += new System.EventHandler(this.comboGrupper_SelectedIndexChanged);
            // 
            // labelGrupp
            // 
            this.labelGrupp.AutoSize = true;
            this.labelGrupp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelGrupp.Enabled = false;
            this.labelGrupp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGrupp.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelGrupp.Location = new System.Drawing.Point(0, 135);
            this.labelGrupp.Name = "labelGrupp";
            this.labelGrupp.Size = new System.Drawing.Size(36, 13);
            this.labelGrupp.TabIndex = 18;
            this.labelGrupp.Text = "Grupp";
            this.labelGrupp.Click += new System.EventHandler(this.labelGrupp_Click);
            // 
            // buttonRadera
            // 
            this.buttonRadera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRadera.Location = new System.Drawing.Point(4, 192);
            this.buttonRadera.Name = "buttonRadera";
            this.buttonRadera.Size = new System.Drawing.Size(100, 25);
            this.buttonRadera.TabIndex = 19;
            this.buttonRadera.Text = "Radera";
            this.buttonRadera.UseVisualStyleBackColor = true;
            this.buttonRadera.Click += new System.EventHandler(this.buttonRadera_Click);
            // 
            // cb_CacheTTL
            // 
            this.cb_CacheTTL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_CacheTTL.FormattingEnabled = true;
            this.cb_CacheTTL.Location = new System.Drawing.Point(474, 19);
            this.cb_CacheTTL.Name = "cb_CacheTTL";
            this.cb_CacheTTL.Size = new System.Drawing.Size(113, 21);
            this.cb_CacheTTL.TabIndex = 20;
            this.cb_CacheTTL.SelectedIndexChanged += new System.EventHandler(this.cb_CacheTTL_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(472, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Cache Time-To-Live";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(472, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Cache starttid";
            // 
            // timeCacheStart
            // 
            this.timeCacheStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeCacheStart.Location = new System.Drawing.Point(474, 64);
            this.timeCacheStart.Name = "timeCacheStart";
            this.timeCacheStart.ShowCheckBox = true;
            this.timeCacheStart.ShowUpDown = true;
            this.timeCacheStart.Size = new System.Drawing.Size(114, 20);
            this.timeCacheStart.TabIndex = 24;
            this.timeCacheStart.Value = new System.DateTime(2010, 1, 19, 0, 0, 0, 0);
            this.timeCacheStart.ValueChanged += new System.EventHandler(this.timeCacheStart_ValueChanged);
            // 
            // comboTema
            // 
            this.comboTema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTema.FormattingEnabled = true;
            this.comboTema.Location = new System.Drawing.Point(239, 64);
            this.comboTema.Name = "comboTema";
            this.comboTema.Size = new System.Drawing.Size(203, 21);
            this.comboTema.TabIndex = 25;
            this.comboTema.SelectedIndexChanged += new System.EventHandler(this.comboTema_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Prestanda/grafik inställningar";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(154, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "-";
            // 
            // ch_Valkomstsida
            // 
            this.ch_Valkomstsida.AutoSize = true;
            this.ch_Valkomstsida.Location = new System.Drawing.Point(239, 19);
            this.ch_Valkomstsida.Name = "ch_Valkomstsida";
            this.ch_Valkomstsida.Size = new System.Drawing.Size(110, 17);
            this.ch_Valkomstsida.TabIndex = 29;
            this.ch_Valkomstsida.Text = "Visa välkomstsida";
            this.ch_Valkomstsida.UseVisualStyleBackColor = true;
            this.ch_Valkomstsida.CheckedChanged += new System.EventHandler(this.ch_Valkomstsida_CheckedChanged);
            // 
            // timeUpdate
            // 
            this.timeUpdate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeUpdate.Location = new System.Drawing.Point(473, 109);
            this.timeUpdate.Name = "timeUpdate";
            this.timeUpdate.ShowCheckBox = true;
            this.timeUpdate.ShowUpDown = true;
            this.timeUpdate.Size = new System.Drawing.Size(114, 20);
            this.timeUpdate.TabIndex = 31;
            this.timeUpdate.Value = new System.DateTime(2010, 1, 19, 0, 0, 0, 0);
            this.timeUpdate.ValueChanged += new System.EventHandler(this.timeUpdate_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(472, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Specifik uppdateringstid";
            // 
            // ch_FiltreraNollor
            // 
            this.ch_FiltreraNollor.AutoSize = true;
            this.ch_FiltreraNollor.Location = new System.Drawing.Point(473, 157);
            this.ch_FiltreraNollor.Name = "ch_FiltreraNollor";
            this.ch_FiltreraNollor.Size = new System.Drawing.Size(134, 17);
            this.ch_FiltreraNollor.TabIndex = 39;
            this.ch_FiltreraNollor.Text = "Filtrera inledande nollor";
            this.ch_FiltreraNollor.UseVisualStyleBackColor = true;
            this.ch_FiltreraNollor.CheckedChanged += new System.EventHandler(this.ch_FiltreraNollor_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(472, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Kontering";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 100;
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 20;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // pnlInfoComboTema
            // 
            this.pnlInfoComboTema.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlInfoComboTema.Location = new System.Drawing.Point(448, 63);
            this.pnlInfoComboTema.Name = "pnlInfoComboTema";
            this.pnlInfoComboTema.Size = new System.Drawing.Size(22, 22);
            this.pnlInfoComboTema.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(236, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(187, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Användardefinierade knappar (IN/UT)";
            // 
            // comboCustomIN
            // 
            this.comboCustomIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCustomIN.FormattingEnabled = true;
            this.comboCustomIN.Location = new System.Drawing.Point(239, 108);
            this.comboCustomIN.Name = "comboCustomIN";
            this.comboCustomIN.Size = new System.Drawing.Size(110, 21);
            this.comboCustomIN.TabIndex = 43;
            this.comboCustomIN.SelectedIndexChanged += new System.EventHandler(this.comboBoxkonfigurationsinställningar_SelectedIndexChanged);
            // 
            // comboCustomUT
            // 
            this.comboCustomUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCustomUT.FormattingEnabled = true;
            this.comboCustomUT.Location = new System.Drawing.Point(355, 108);
            this.comboCustomUT.Name = "comboCustomUT";
            this.comboCustomUT.Size = new System.Drawing.Size(110, 21);
            this.comboCustomUT.TabIndex = 44;
            this.comboCustomUT.SelectedIndexChanged += new System.EventHandler(this.comboBoxkonfigurationsinställningar_SelectedIndexChanged);
            // 
            // TidterminalskonfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboCustomUT);
            this.Controls.Add(this.comboCustomIN);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pnlInfoComboTema);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ch_FiltreraNollor);
            this.Controls.Add(this.timeUpdate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ch_Valkomstsida);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboTema);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.timeCacheStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_CacheTTL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonRadera);
            this.Controls.Add(this.comboGrupper);
            this.Controls.Add(this.labelGrupp);
            this.Controls.Add(this.comboAktivering);
            this.Controls.Add(this.labelAktivering);
            this.Controls.Add(this.buttonAvbryt);
            this.Controls.Add(this.buttonSpara);
            this.Controls.Add(this.comboAnvandare);
            this.Controls.Add(this.labelAnvandare);
            this.Controls.Add(this.textDatorkod);
            this.Controls.Add(this.labelDatorkod);
            this.Controls.Add(this.textDatornamn);
            this.Controls.Add(this.labelDatornamn);
            this.MinimumSize = new System.Drawing.Size(620, 220);
            this.Name = "TidterminalskonfigurationControl";
            this.Size = new System.Drawing.Size(620, 220);
            this.Load += new System.EventHandler(this.TidterminalskonfigurationControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboAnvandare;
        private System.Windows.Forms.Label labelAnvandare;
        private System.Windows.Forms.TextBox textDatorkod;
        private System.Windows.Forms.Label labelDatorkod;
        private System.Windows.Forms.TextBox textDatornamn;
        private System.Windows.Forms.Label labelDatornamn;
        private System.Windows.Forms.Button buttonAvbryt;
        private System.Windows.Forms.Button buttonSpara;
        private System.Windows.Forms.ComboBox comboAktivering;
        private System.Windows.Forms.Label labelAktivering;
        private System.Windows.Forms.ComboBox comboGrupper;
        private System.Windows.Forms.Label labelGrupp;
        private System.Windows.Forms.Button buttonRadera;
        private System.Windows.Forms.ComboBox cb_CacheTTL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker timeCacheStart;
        private System.Windows.Forms.ComboBox comboTema;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ch_Valkomstsida;
        private System.Windows.Forms.DateTimePicker timeUpdate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ch_FiltreraNollor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlInfoComboTema;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboCustomIN;
        private System.Windows.Forms.ComboBox comboCustomUT;
    }
}
