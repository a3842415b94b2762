/*
 * Edits a sorted list of terminal groups: new, rename, remove, cancel and close. Saving and
 * removing are delegated to the owner through events. Two flags drive the UI. _andrad marks an
 * unsaved edit and switches the controls between browse and edit mode through ShowEnabled.
 * _ignoreraTextChanged stops name text set by code from counting as an edit. Call Initialize after
 * construction to load the groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Plugin.UI.Tidterminaler.BO;

namespace Plugin.UI.Tidterminaler
{
	public class TidterminalsgrupperControl : System.Windows.Forms.UserControl
	{
		public delegate void StangDelegate();
		public delegate bool TaBortTidterminalsgruppDelegate(Tidterminalsgrupp grupp);
		public delegate void SparaTidterminalsgruppDelegate(Tidterminalsgrupp grupp);

		public event StangDelegate Stang;
		public event TaBortTidterminalsgruppDelegate TaBortTidterminalsgrupp;
		public event SparaTidterminalsgruppDelegate SparaTidterminalsgrupp;

		/// <summary>
		/// True while a new group or a rename is unsaved. In that state the list, Ny and Ta bort
		/// are disabled and only Spara and Avbryt work.
		/// </summary>
		private bool _andrad;
		/// <summary>
		/// Set around code that writes textNamn.Text so that textNamn_TextChanged does not mark the
		/// group as changed.
		/// </summary>
		private bool _ignoreraTextChanged;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonNy;
		private System.Windows.Forms.Label labelNamn;
		private System.Windows.Forms.Button buttonSpara;
		private System.Windows.Forms.Button buttonAvbryt;
		private System.Windows.Forms.Button buttonTaBort;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox listGrupper;
		private System.Windows.Forms.Label labelBefintliga;
		private System.Windows.Forms.TextBox textNamn;
		private System.Windows.Forms.Button buttonStang;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public TidterminalsgrupperControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lägg till och markera första objektet.
		/// </summary>
		/// <param name="grupper">Grupper.</param>
		public void Initialize(List<Tidterminalsgrupp> grupper)
		{
			foreach (Tidterminalsgrupp grupp in grupper)
			{
                listGrupper.Items.Add(grupp);
			}

			// Selecting index 0 fires SelectedIndexChanged, which loads that group's name into the
			// text box. An empty list leaves nothing selected and the text box disabled.
			if (listGrupper.Items.Count > 0)
			{
				listGrupper.SelectedIndex = 0;
			}

			this.ShowEnabled();
		}

		/// <summary>
		/// Ny grupp.
		/// </summary>
		private void buttonNy_Click(object sender, EventArgs e)
		{
			// Clearing the selection is what Spara later reads as "create a new group" instead of
			// renaming the selected one.
			listGrupper.SelectedIndex = -1;
			listGrupper.Enabled = false;
			textNamn.Text = "";
			_andrad = true;
			this.ShowEnabled();
			textNamn.Focus();
		}

		/// <summary>
		/// Visa vad som ska vara enabled.
		/// </summary>
		private void ShowEnabled()
		{
			// For example, with _andrad false and index 2 selected, the list, Ny, Ta bort and the
			// text box are enabled while Spara and Avbryt are disabled. With nothing selected and
			// no edit, Ta bort and the text box are disabled.
			listGrupper.Enabled		= !_andrad;
			buttonNy.Enabled		= !_andrad;
            buttonTaBort.Enabled    = !_andrad && (listGrupper.SelectedIndex >= 0);
            buttonSpara.Enabled	= _andrad;
			buttonAvbryt.Enabled	= _andrad;

			if ((listGrupper.SelectedIndex >= 0) ||
				(_andrad))
			{
				textNamn.Enabled	= true;
			}
			else
			{
				textNamn.Enabled	= false;
			}
		}

		/// <summary>
		/// Visa markerad.
		/// </summary>
		private void ShowMarkerad()
		{
			try
			{
				// Discards any unsaved edit and reloads the name from the selected group.
				_andrad			= false;
				_ignoreraTextChanged	= true;

                Tidterminalsgrupp grupp = listGrupper.SelectedItem as Tidterminalsgrupp;

				if (grupp == null)
				{
					if (listGrupper.Items.Count > 0)
					{
						// Setting the index fires SelectedIndexChanged, which loads the name. Its
						// ShowTextnamn clears _ignoreraTextChanged early, but this branch sets no
						// more text afterwards.
						listGrupper.SelectedIndex = 0;
					}
					else
					{
						textNamn.Text	= "";
					}
				}
				else
				{
					this.textNamn.Text		= grupp.Namn;
				}
				
				this.ShowEnabled();
			}
			finally
			{
				// In finally so that an exception cannot leave TextChanged permanently ignored.
				_ignoreraTextChanged = false;
			}
		}

		/// <summary>
		/// Avbryt.
		/// </summary>
		private void buttonAvbryt_Click(object sender, System.EventArgs e)
		{
			this.ShowMarkerad();
		}

        /// <summary>
        /// Stäng.
        /// </summary>
        private void buttonStang_Click(object sender, EventArgs e)
        {
            if (_andrad)
            { 
                DialogResult res = MessageBox.Show("Vill du spara ändringarna innan avslut?", "Cydemex PS Systemhantering", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Cancel keeps the control open. Yes closes only if Spara succeeds, and a failed
                // validation keeps the edit. No closes and drops the changes.
                switch (res)
                {
                    case DialogResult.Cancel: return;
                    case DialogResult.Yes:
                       if(!this.Spara())
                            return;
                        break;
                }
            }
            Stang();
        }

		/// <summary>
		/// Visa namnet på markerad grupp.
		/// </summary>
        private void ShowTextnamn()
		{
			try
			{
				_ignoreraTextChanged = true;

                Tidterminalsgrupp grupp = listGrupper.SelectedItem as  Tidterminalsgrupp;

				if (grupp == null)
				{
					this.textNamn.Text		= "";
				}
				else
				{
					this.textNamn.Text		= grupp.Namn;
				}
			}
			finally
			{
				_ignoreraTextChanged	= false;
			}
		}

        /// <summary>
        /// Ta bort.
        /// </summary>
        private void buttonTaBort_Click(object sender, EventArgs e)
        {
            // Guards the keyboard shortcut too, since the button is also disabled when nothing is
            // selected.
            if (listGrupper.SelectedIndex < 0)
                return;

            Tidterminalsgrupp grupp = listGrupper.SelectedItem as Tidterminalsgrupp;

            bool bortagen = false;
            try
            {
                // A false return and a SqlException are both treated as a refusal and get the same
                // message about connected terminals.
                bortagen = this.TaBortTidterminalsgrupp(grupp);
            }
            catch (System.Data.SqlClient.SqlException)
            {
                bortagen = false;
            }

            if (!bortagen)                
            {
                MessageBox.Show("Det går inte att ta bort denna grupp då det finns tidterminaler kopplade mot den.", 
                                "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }                

            // The group leaves the list only after the owner has confirmed its removal.
            listGrupper.Items.Remove(grupp);
        }

        /// <summary>
        /// Spara.
        /// </summary>
        private void buttonSpara_Click(object sender, EventArgs e)
        {
            this.Spara();
        }

		/// <summary>
		/// Validate kontroller.
		/// </summary>
		private bool ValidateControls()
		{
			// Whitespace-only names are rejected. For example, "   " trims to length 0 and shows
			// the message.
			if (textNamn.Text.Trim().Length == 0)
			{
				MessageBox.Show("Du måste ange ett namn på gruppen för att kunna spara.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Spara.
		/// </summary>
        private bool Spara()
        {
            if (!this.ValidateControls())
                return false;

            Tidterminalsgrupp grupp = null;

            // No selection means Ny was used, so a new object is built. Otherwise the selected
            // group is renamed in place.
            if (listGrupper.SelectedIndex < 0)
            {
                grupp = new Tidterminalsgrupp();
            }
            else
            {
                grupp = listGrupper.SelectedItem as  Tidterminalsgrupp;
            }

            // Kept so that the name can be restored if the save handler throws.
            string tidigareNamn = grupp.Namn;
			// The trimmed text is stored, so "  Lager  " is saved as "Lager".
			grupp.Namn = textNamn.Text.Trim();

            // Called before the list is updated; an exception here leaves the list and the group's
            // name unchanged.
            try
            {
                SparaTidterminalsgrupp(grupp);
            }
            catch
            {
                grupp.Namn = tidigareNamn;
                throw;
            }

            // The selected index is read again here; the save handler runs without touching the
            // list, so it still tells new from existing.
            if (listGrupper.SelectedIndex < 0)
            {
                listGrupper.Items.Add(grupp);
            }
            else
            {
                // The list is Sorted, so removing and adding again places a renamed group at its
                // new alphabetical position.
                listGrupper.Items.Remove(grupp);
                listGrupper.Items.Add(grupp);
            }
            // Reselecting the group and calling ShowMarkerad clears _andrad and returns the
            // controls to browse mode.
            listGrupper.SelectedItem = grupp;
            this.ShowMarkerad();

            return true;
        }

        private void textNamn_TextChanged(object sender, EventArgs e)
        {
            if (_ignoreraTextChanged)
                return;

            // Marks a change only when typing over an existing selected group. In new-group mode
            // the list is disabled and _andrad is already true.
            if (listGrupper.Enabled && listGrupper.SelectedIndex >= 0)
            {
                _andrad = true;
                this.ShowEnabled();
            }
        }

        /// <summary>
        /// SelectedIndexChanged på listan.
        /// </summary>
        private void listGrupper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ShowTextnamn runs first so that the name is loaded with TextChanged ignored before
            // the buttons are updated.
            this.ShowTextnamn();
            this.ShowEnabled();
        }

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonNy = new System.Windows.Forms.Button();
            this.labelNamn = new System.Windows.Forms.Label();
            this.buttonSpara = new System.Windows.Forms.Button();
            this.buttonAvbryt = new System.Windows.Forms.Button();
            this.buttonTaBort = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelBefintliga = new System.Windows.Forms.Label();
            this.listGrupper = new System.Windows.Forms.ListBox();
            this.textNamn = new System.Windows.Forms.TextBox();
            this.buttonStang = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonNy
            // 
            this.buttonNy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonNy.Location = new System.Drawing.Point(357, 7);
            this.buttonNy.Name = "buttonNy";
            this.buttonNy.Size = new System.Drawing.Size(100, 25);
            this.buttonNy.TabIndex = 2;
            this.buttonNy.Text = "&Ny";
            this.buttonNy.UseVisualStyleBackColor = true;
            this.buttonNy.Click += new System.EventHandler(this.buttonNy_Click);
            // 
            // labelNamn
            // 
            this.labelNamn.AutoSize = true;
            this.labelNamn.Location = new System.Drawing.Point(188, 16);
            this.labelNamn.Name = "labelNamn";
            this.labelNamn.Size = new System.Drawing.Size(35, 13);
            this.labelNamn.TabIndex = 4;
            this.labelNamn.Text = "Namn";
            // 
            // buttonSpara
            // 
            this.buttonSpara.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSpara.Location = new System.Drawing.Point(359, 121);
            this.buttonSpara.Name = "buttonSpara";
            this.buttonSpara.Size = new System.Drawing.Size(100, 25);
            this.buttonSpara.TabIndex = 0;
            this.buttonSpara.Text = "&Spara";
            this.buttonSpara.UseVisualStyleBackColor = true;
            this.buttonSpara.Click += new System.EventHandler(this.buttonSpara_Click);
            // 
            // buttonAvbryt
            // 
            this.buttonAvbryt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonAvbryt.Location = new System.Drawing.Point(359, 152);
            this.buttonAvbryt.Name = "buttonAvbryt";
            this.buttonAvbryt.Size = new System.Drawing.Size(100, 25);
            this.buttonAvbryt.TabIndex = 1;
            this.buttonAvbryt.Text = "&Avbryt";
            this.buttonAvbryt.UseVisualStyleBackColor = true;
            this.buttonAvbryt.Click += new System.EventHandler(this.buttonAvbryt_Click);
            // 
            // buttonTaBort
            // 
            this.buttonTaBort.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonTaBort.Location = new System.Drawing.Point(357, 38);
            this.buttonTaBort.Name = "buttonTaBort";
            this.buttonTaBort.Size = new System.Drawing.Size(100, 25);
            this.buttonTaBort.TabIndex = 7;
            this.buttonTaBort.Text = "Ta &bort";
            this.buttonTaBort.UseVisualStyleBackColor = true;
            this.buttonTaBort.Click += new System.EventHandler(this.buttonTaBort_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.textNamn);
            this.groupBox1.Controls.Add(this.listGrupper);
            this.groupBox1.Controls.Add(this.labelBefintliga);
            this.groupBox1.Controls.Add(this.labelNamn);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 347);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // labelBefintliga
            // 
            this.labelBefintliga.AutoSize = true;
            this.labelBefintliga.Location = new System.Drawing.Point(6, 16);
            this.labelBefintliga.Name = "labelBefintliga";
            this.labelBefintliga.Size = new System.Drawing.Size(50, 13);
            this.labelBefintliga.TabIndex = 10;
            this.labelBefintliga.Text = "Befintliga";
            // 
            // listGrupper
            // 
            this.listGrupper.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left;
            this.listGrupper.FormattingEnabled = true;
            this.listGrupper.HorizontalScrollbar = true;
            this.listGrupper.Location = new System.Drawing.Point(9, 41);
            this.listGrupper.Name = "listGrupper";
            this.listGrupper.Size = new System.Drawing.Size(176, 290);
            this.listGrupper.Sorted = true;
            this.listGrupper.TabIndex = 11;
            this.listGrupper.SelectedIndexChanged += new System.EventHandler(this.listGrupper_SelectedIndexChanged);
            // 
            // textNamn
            // 
            this.textNamn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.textNamn.Location = new System.Drawing.Point(191, 41);
            this.textNamn.Name = "textNamn";
            this.textNamn.Size = new System.Drawing.Size(151, 20);
            this.textNamn.TabIndex = 12;
            this.textNamn.TextChanged += new System.EventHandler(this.textNamn_TextChanged);
            // 
            // buttonStang
            // 
            this.buttonStang.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonStang.Location = new System.Drawing.Point(357, 325);
            this.buttonStang.Name = "buttonStang";
            this.buttonStang.Size = new System.Drawing.Size(100, 25);
            this.buttonStang.TabIndex = 11;
            this.buttonStang.Text = "S&täng";
            this.buttonStang.UseVisualStyleBackColor = true;
            this.buttonStang.Click += new System.EventHandler(this.buttonStang_Click);
            // 
            // TidterminalsgrupperControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonStang);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonTaBort);
            this.Controls.Add(this.buttonNy);
            this.Controls.Add(this.buttonAvbryt);
            this.Controls.Add(this.buttonSpara);
            this.MinimumSize = new System.Drawing.Size(460, 322);
            this.Name = "TidterminalsgrupperControl";
            this.Size = new System.Drawing.Size(463, 358);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
