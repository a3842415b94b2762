/*
 * Dialog that fills itself with a TidterminalsgrupperControl, hands it the group list in the
 * constructor, and answers the control's three events. Stang closes the form, while SparaGrupp and
 * TaBortGrupp are the save and remove handlers the control calls with the affected group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Plugin.UI.Tidterminaler.BO;

namespace Plugin.UI.Tidterminaler
{
	public class GrupperForm : System.Windows.Forms.Form
	{
		private Plugin.Alias.Alias _aliasPlugin;
		private System.ComponentModel.Container components = null;
        private TidterminalsgrupperControl tidterminalsgrupperControl;

        /// <summary>
		/// Konstruktor.
		/// </summary>
		public GrupperForm(List<Tidterminalsgrupp> grupper, Plugin.Alias.Alias aliasPlugin)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this._aliasPlugin = aliasPlugin;

            // Must come after InitializeComponent, because the control instance is only created
            // there.
            this.tidterminalsgrupperControl.Initialize(grupper);
		}

		#region Private help

        /// <summary>
        /// Stang.
        /// </summary>
        private void Stang()
        {
            // Raised by the control's Stäng button, which on this form with ControlBox off is the
            // only close button shown.
            this.Close();
        }

		/// <summary>
		/// Spara grupp.
		/// </summary>
		private void SparaGrupp(Tidterminalsgrupp grupp)
		{
		}

		/// <summary>
		/// Tar bort grupp.
		/// </summary>
		private bool TaBortGrupp(Tidterminalsgrupp grupp)
		{
            // The control treats false as a refused removal: it keeps the group in its list and
            // shows its cannot-remove message.
            return false;
		}
		#endregion

		private void TidterminalsgrupperControl_Load(object sender, EventArgs e)
		{
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit dispose; the base class handles
			// the form's own handles either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tidterminalsgrupperControl = new Plugin.UI.Tidterminaler.TidterminalsgrupperControl();
            this.SuspendLayout();
            // 
            // tidterminalsgrupperControl
            // 
            this.tidterminalsgrupperControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tidterminalsgrupperControl.Location = new System.Drawing.Point(3, 3);
            this.tidterminalsgrupperControl.MinimumSize = new System.Drawing.Size(460, 322);
            this.tidterminalsgrupperControl.Name = "tidterminalsgrupperControl";
            this.tidterminalsgrupperControl.Size = new System.Drawing.Size(546, 327);
            this.tidterminalsgrupperControl.TabIndex = 0;
            this.tidterminalsgrupperControl.Load += new System.EventHandler(this.TidterminalsgrupperControl_Load);
            this.tidterminalsgrupperControl.TaBortTidterminalsgrupp += new Plugin.UI.Tidterminaler.TidterminalsgrupperControl.TaBortTidterminalsgruppDelegate(this.TaBortGrupp);
            this.tidterminalsgrupperControl.SparaTidterminalsgrupp += new Plugin.UI.Tidterminaler.TidterminalsgrupperControl.SparaTidterminalsgruppDelegate(this.SparaGrupp);
            this.tidterminalsgrupperControl.Stang += new Plugin.UI.Tidterminaler.TidterminalsgrupperControl.StangDelegate(this.Stang);
            // 
            // GrupperForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 337);
            this.ControlBox = false;
            this.Controls.Add(this.tidterminalsgrupperControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(552, 368);
            this.Name = "GrupperForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupper";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
