/*
 * Edits the configuration of one time terminal. LoadData stores the terminal, its configuration
 * and the lists of users, groups and custom buttons, fills every combo box, and copies the
 * configuration's values into the controls through SetVarden. Each change handler enables Save and
 * Cancel, so an enabled Save button, reported by IsSaveEnabled, marks unsaved edits. Save
 * validates the input, writes the controls back into the same configuration object and passes it
 * to the SparaKonfiguration subscriber, while Cancel reapplies that object. Group editing and
 * deletion are handed to the RedigeraGrupper and RaderaTidterminal subscribers, and
 * ResetOnUiThread clears the state on the control's own thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Plugin.UI.Tidterminaler.BO;
using System.Drawing;
using System.Reflection;

namespace Plugin.UI.Tidterminaler
{
    public partial class TidterminalskonfigurationControl : UserControl
    {
        #region Delegates / Events

        /// <summary>
        /// The subscriber receives the configuration after Save has already written the edited
        /// values into it; buttonSpara_Click ignores the bool it returns.
        /// </summary>
        public delegate bool SparaKonfigurationDelegate(Tidterminalskonfiguration konfiguration);
        public event SparaKonfigurationDelegate SparaKonfiguration;
        /// <summary>
        /// The subscriber returns the group list after editing; a null result makes
        /// labelGrupp_Click return before it rebuilds the group combo box.
        /// </summary>
        public delegate List<Tidterminalsgrupp> RedigeraGrupperClickDelegate();
        public event RedigeraGrupperClickDelegate RedigeraGrupper;
        /// <summary>
        /// Raised only after the user answers Yes in the confirmation dialog in buttonRadera_Click.
        /// </summary>
        public delegate void RaderaTidterminalDelegate(Tidterminal tidterminal);
        public event RaderaTidterminalDelegate RaderaTidterminal;
        
        #endregion
        #region Fields
        
        /// <summary>
        /// Set by LoadData. Save mutates vald_konfiguration in place, and Cancel reads the values
        /// back from it.
        /// </summary>
        private Tidterminal vald_tidterminal;
        private Tidterminalskonfiguration vald_konfiguration;
        private List<SignatureEntry> anvandare;
        private List<Tidterminalsgrupp> grupper;
        private List<String> customKnappar;
        
        #endregion
        #region Constructor
        
        public TidterminalskonfigurationControl()
        {
            InitializeComponent();
        }
        
        #endregion
        #region Public methods
        
        /// <summary>
        /// All three lists must be non-null, because DatainUppdatering calls ToArray on each of
        /// them and SetVarden queries anvandare and grupper.
        /// </summary>
        internal void LoadData(Tidterminal tidterminal,
            Tidterminalskonfiguration konfiguration,
            List<SignatureEntry> anvandare,
            List<Tidterminalsgrupp> grupper,
            List<String> customknappar)
        {
            this.vald_tidterminal = tidterminal;
            this.vald_konfiguration = konfiguration;
            this.anvandare = anvandare;
            this.grupper = grupper;
            this.customKnappar = customknappar;

            DatainUppdatering();
        }

        private void DatainUppdatering()
        {
            #region Combo Användare

            // Index 0 is a blank entry that means no user. Validera depends on it by treating any
            // index below 1 as no user chosen.
            this.comboAnvandare.Items.Clear();
            this.comboAnvandare.Items.Add("");
            this.comboAnvandare.Items.AddRange(this.anvandare.ToArray());

            #endregion
            #region Combo Tidterminalskonfiguration
            this.comboAktivering.Items.Clear();
            // SetVarden picks the item whose State equals the stored state, so the order of these
            // items only affects how the list is shown.
            this.comboAktivering.Items.Add(new ActivationStateItem(Tidterminalskonfiguration.AktiveringsState.VantarPaGodkannande));
            this.comboAktivering.Items.Add(new ActivationStateItem(Tidterminalskonfiguration.AktiveringsState.OnlineTillatOfflinestamplingar));
            this.comboAktivering.Items.Add(new ActivationStateItem(Tidterminalskonfiguration.AktiveringsState.OnlineTillatEjOfflinestamplingar));
            this.comboAktivering.Items.Add(new ActivationStateItem(Tidterminalskonfiguration.AktiveringsState.OfflineTillatStamplingar));
            this.comboAktivering.Items.Add(new ActivationStateItem(Tidterminalskonfiguration.AktiveringsState.OfflineTillatEjStamplingar));
            
            this.comboTema.Items.Clear();
            this.comboTema.Items.Add(new ThemeStateItem(Tidterminalskonfiguration.TemaState.Standad));
            this.comboTema.Items.Add(new ThemeStateItem(Tidterminalskonfiguration.TemaState.TerminalServer));
            // Selecting the first theme fires comboTema_SelectedIndexChanged, which sets the info
            // panel's tooltip text.
            this.comboTema.SelectedItem = this.comboTema.Items[0];

            this.comboGrupper.Items.Clear();
            this.comboGrupper.Items.Add("");
            this.comboGrupper.Items.AddRange(this.grupper.ToArray());

            this.comboCustomIN.Items.Clear();
            this.comboCustomIN.Items.Add("");
            // Both custom button combos get the same names, each with a blank first entry that
            // Save writes back as an empty string.
            this.comboCustomIN.Items.AddRange(this.customKnappar.ToArray());
            this.comboCustomUT.Items.Clear();
            this.comboCustomUT.Items.Add("");
            this.comboCustomUT.Items.AddRange(this.customKnappar.ToArray());

            this.cb_CacheTTL.Items.Clear();
            // Each item is a KeyValuePair. Key is the text shown, and the TimeSpan Value is what
            // SetVarden matches and Save stores.
            this.cb_CacheTTL.DisplayMember = "Key";
            this.cb_CacheTTL.ValueMember = "Value";
            this.cb_CacheTTL.Items.Add(new KeyValuePair<string, TimeSpan>("30 minuter", new TimeSpan(0, 30, 0)));
            this.cb_CacheTTL.Items.Add(new KeyValuePair<string, TimeSpan>("1 timma", new TimeSpan(1, 0, 0)));
            // Adds 2 through 24 hours, so the list holds 25 entries running from 30 minutes to 24
            // hours. For example, i = 6 adds "6 timmar" with a TimeSpan of 6:00:00.
            for (int i = 2; i <= 24; i++)
            {
                this.cb_CacheTTL.Items.Add(new KeyValuePair<string, TimeSpan>(string.Format("{0} timmar", i), new TimeSpan(i, 0, 0)));
            }

            #endregion
            
            SetVarden();
            // Setting the values in SetVarden fires the change handlers, which enable Save and
            // Cancel. Disabling them here must come after SetVarden, or a freshly loaded terminal
            // would look edited.
            SetButtons(false);
        }

        /// <summary>
        /// Invoke runs Reset synchronously on the thread that owns the control, so a worker thread
        /// can call this; the caller waits until Reset has finished.
        /// </summary>
        internal void ResetOnUiThread()
        {
            this.Invoke(new Action(Reset));
        }

        private void SetVarden()
        {
            this.textDatornamn.Text = this.vald_tidterminal.Datornamn;
            this.textDatorkod.Text = this.vald_tidterminal.Datorkod;

            // SingleOrDefault gives null when no user ID equals LopNrAnv, and assigning null
            // clears the selection; more than one match throws.
            SignatureEntry ag_selectedAnvandare =
                    this.anvandare.Where(a => a.ID == this.vald_konfiguration.LopNrAnv).SingleOrDefault();
            this.comboAnvandare.SelectedItem = ag_selectedAnvandare;

            // Cleared first so that a state matching no item leaves the activation unselected,
            // which Validera then rejects.
            this.comboAktivering.SelectedItem = null;
            foreach (Object ag in this.comboAktivering.Items)
            {
                if ((ag as ActivationStateItem).State ==
                    this.vald_konfiguration.Aktivering)
                {
                    this.comboAktivering.SelectedItem = ag;
                }
            }

            // Falls back to the first theme when no ThemeStateItem matches the stored Tema.
            this.comboTema.SuspendLayout();
            this.comboTema.SelectedItem = this.comboTema.Items[0];
            foreach (Object ag in this.comboTema.Items)
            {
                if ((ag as ThemeStateItem).State ==
                    this.vald_konfiguration.Tema)
                {
                    this.comboTema.SelectedItem = ag;
                }
            }
            this.comboTema.ResumeLayout();

            // Matched by string equality against the button names in the list.
            this.comboCustomIN.SelectedItem = this.vald_konfiguration.CustomKnappIn;
            this.comboCustomUT.SelectedItem = this.vald_konfiguration.CustomKnappUt;

            // The group comes from the terminal's LopNrTidterminalsGrupp, not from the
            // configuration, and Save writes no group back.
            Tidterminalsgrupp ag_selectedGrupp = this.grupper.Where(g => g.LopNrGrupp == (this.vald_tidterminal.LopNrTidterminalsGrupp)).SingleOrDefault();
            this.comboGrupper.SelectedItem = ag_selectedGrupp;

            // A null TTL leaves no entry selected, so Validera demands a choice before the next
            // save.
            if (this.vald_konfiguration.CacheTTL != null)
            {
                foreach (KeyValuePair<string, TimeSpan> kvpTTL in this.cb_CacheTTL.Items)
                {
                    if (kvpTTL.Value == this.vald_konfiguration.CacheTTL.Value)
                    {
                        this.cb_CacheTTL.SelectedItem = kvpTTL;
                        break;
                    }
                }
            }
            else
            {
                this.cb_CacheTTL.SelectedIndex = -1;
                this.cb_CacheTTL.SelectedIndex = -1;
            }

            if (this.vald_konfiguration.CacheStartTime != null)
            {
                // Only the time of day matters, so it is added to the picker's minimum date. For
                // example, 6:30 becomes 23400 seconds past that date and shows as 06:30. Save
                // reads back only TimeOfDay.
                this.timeCacheStart.Value = DateTimePicker.MinimumDateTime.Date.AddSeconds(this.vald_konfiguration.CacheStartTime.Value.TotalSeconds);
                // The picker's check box records whether a time is set at all; Save turns an
                // unchecked picker into null.
                this.timeCacheStart.Checked = true;
            }
            else
            {
                // A missing time shows as midnight with the check box cleared.
                this.timeCacheStart.Value = DateTimePicker.MinimumDateTime.Date.AddSeconds(0);
                this.timeCacheStart.Checked = false;
            }

            if (this.vald_konfiguration.UpdateTime != null)
            {
                // Same encoding as the cache start time: seconds past the picker's minimum date,
                // with Checked marking that a value exists.
                this.timeUpdate.Value = DateTimePicker.MinimumDateTime.Date.AddSeconds(this.vald_konfiguration.UpdateTime.Value.TotalSeconds);
                this.timeUpdate.Checked = true;
            }
            else
            {
                this.timeUpdate.Value = DateTimePicker.MinimumDateTime.Date.AddSeconds(0);
                this.timeUpdate.Checked = false;
            }

            this.ch_Valkomstsida.Checked = this.vald_konfiguration.VisaValkomstsida;
            this.ch_FiltreraNollor.Checked = this.vald_konfiguration.FiltreraNollorKontering;
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Checks, in order: an activation is chosen, a user is chosen unless the terminal waits for
        /// approval, and a cache TTL is chosen.
        /// It shows a message and stops at the first failure.
        /// </summary>
        private bool Validera()
        {
            if (this.comboAktivering.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("Du måste välja aktivering.", "Cydemex PS Systemhantering", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            // Index -1 (nothing) and index 0 (the blank entry) both count as no user. This is
            // allowed only while the state is VantarPaGodkannande.
            if (this.comboAnvandare.SelectedIndex < 1 || (this.comboAnvandare.SelectedIndex == 0 && this.comboAnvandare.SelectedText == ""))
            {
                if ((this.comboAktivering.SelectedItem as ActivationStateItem).State != Tidterminalskonfiguration.AktiveringsState.VantarPaGodkannande)
                {
                    System.Windows.Forms.MessageBox.Show("Du måste välja en användare om du valt att aktivera tidterminalen.", "Cydemex PS Systemhantering", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            if (this.cb_CacheTTL.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Du måste välja hur ofta tidterminalens lokala cache ska uppdateras (Cache Time-To-Live). Rekommenderat är 6 timmar.", "Cydemex PS Systemhantering", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the terminal, the configuration and the user list, and empties the name and code
        /// boxes and three combos. The theme, TTL and custom button combos keep their items until
        /// the next LoadData.
        /// </summary>
        private void Reset()
        {
            this.vald_tidterminal = null;
            this.vald_konfiguration = null;
            this.anvandare = null;
            this.textDatornamn.Text = "";
            this.textDatorkod.Text = "";
            this.comboAktivering.Items.Clear();
            this.comboAnvandare.Items.Clear();
            this.comboGrupper.Items.Clear();
        }
        #endregion
        #region Event handlers
        private void buttonSpara_Click(object sender, EventArgs e)
        {
            // Validation runs before any write, so rejected input leaves the configuration object
            // untouched.
            if (!this.Validera())
                return;

            // Writes go straight into the instance given to LoadData, so the caller's object
            // changes before SparaKonfiguration is raised.
            this.vald_konfiguration.Aktivering = (this.comboAktivering.SelectedItem as ActivationStateItem).State;

            SignatureEntry ag_selectedAnvandare = this.comboAnvandare.SelectedItem as SignatureEntry;
            // A blank entry or no selection is stored as user ID 0.
            this.vald_konfiguration.LopNrAnv = (ag_selectedAnvandare != null ? ag_selectedAnvandare.ID : 0);

            // A missing TTL and a zero TTL are both stored as null.
            if (this.cb_CacheTTL.SelectedItem == null ||
                ((KeyValuePair<string, TimeSpan>)this.cb_CacheTTL.SelectedItem).Value.Equals(TimeSpan.Zero))
            {
                this.vald_konfiguration.CacheTTL = null;
            }
            else
            {
                this.vald_konfiguration.CacheTTL = ((KeyValuePair<string, TimeSpan>)this.cb_CacheTTL.SelectedItem).Value;
            }

            if (this.timeCacheStart.Checked)
            {
                this.vald_konfiguration.CacheStartTime = this.timeCacheStart.Value.TimeOfDay;
            }
            else
            {
                this.vald_konfiguration.CacheStartTime = null;
            }

            if (this.timeUpdate.Checked)
            {
                this.vald_konfiguration.UpdateTime = this.timeUpdate.Value.TimeOfDay;
            }
            else
            {
                this.vald_konfiguration.UpdateTime = null;
            }

            this.vald_konfiguration.VisaValkomstsida = this.ch_Valkomstsida.Checked;

            this.vald_konfiguration.FiltreraNollorKontering = this.ch_FiltreraNollor.Checked;
            
            this.vald_konfiguration.Tema = (this.comboTema.SelectedItem as ThemeStateItem).State;

            // The blank entry is saved as an empty string, and no selection is saved as null.
            this.vald_konfiguration.CustomKnappIn = (string)this.comboCustomIN.SelectedItem;
            this.vald_konfiguration.CustomKnappUt = (string)this.comboCustomUT.SelectedItem;
            
            SparaKonfiguration(this.vald_konfiguration);

            // Buttons are disabled after the subscriber returns, whatever bool it gave back.
            SetButtons(false);
        }

        private void buttonAvbryt_Click(object sender, EventArgs e)
        {
            // Only Save writes into vald_konfiguration. Reapplying it therefore restores the last
            // saved or loaded state, and SetButtons(false) must follow because SetVarden re-enables
            // the buttons.
            this.SetVarden();
            SetButtons(false);
        }

        private void TidterminalskonfigurationControl_Load(object sender, EventArgs e)
        {
            // The resource name must match the embedded GIF's manifest name in this assembly
            // exactly.
            this.pnlInfoComboTema.BackgroundImage = Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("Plugin.UI.Tidterminaler.Resources.icon_tooltip2.gif"));
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        private void comboAktivering_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        /// <summary>
        /// Shared by all change handlers. Enabled buttons act as the unsaved-changes flag that
        /// IsSaveEnabled reports.
        /// </summary>
        private void SetButtons(bool enabled)
        {
            this.buttonAvbryt.Enabled = enabled;
            this.buttonSpara.Enabled = enabled;
        }

        private void labelGrupp_Click(object sender, EventArgs e)
        {
            // Captured before the subscriber replaces grupper, so that the same group can be
            // reselected in the rebuilt list.
            Tidterminalsgrupp ag_selectedGrupp = this.comboGrupper.SelectedItem as Tidterminalsgrupp;

            this.grupper = RedigeraGrupper();

            if (this.grupper == null)
            {
                return;
            }

            this.comboGrupper.Items.Clear();
            this.comboGrupper.Items.Add("");
            this.comboGrupper.Items.AddRange(this.grupper.ToArray());

            // The rebuilt items are new objects, so they are matched by LopNrGrupp. With no prior
            // group, the blank first entry is chosen. Either selection fires
            // comboGrupper_SelectedIndexChanged and enables Save.
            foreach (object o in this.comboGrupper.Items)
            {
                if (o is Tidterminalsgrupp)
                {
                    if ((o as Tidterminalsgrupp).LopNrGrupp == ag_selectedGrupp.LopNrGrupp)
                    {
                        this.comboGrupper.SelectedItem = o;
                        break;
                    }
                }
                else if (ag_selectedGrupp == null)
                {
                    this.comboGrupper.SelectedItem = o;
                    break;
                }
            }
        }

        private void comboGrupper_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        private void comboTema_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb_SelectedTema = sender as ComboBox;
            // RemoveAll drops the earlier text, so the info panel shows only the current theme's
            // Beskrivning.
            this.toolTip.RemoveAll();
            toolTip.SetToolTip(this.pnlInfoComboTema, (cb_SelectedTema.SelectedItem as ThemeStateItem).Beskrivning);
            SetButtons(true);
        }

        private void buttonRadera_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Är du säker på att du vill radera den valda tidterminalskonfigurationen?",
                "Bekräfta radering", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The control keeps its current data after raising the event; clearing it is left
                // to the subscriber, for example through ResetOnUiThread.
                RaderaTidterminal(this.vald_tidterminal);
            }
        }

        private void timeUpdate_ValueChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        private void timeCacheStart_ValueChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        private void ch_Valkomstsida_CheckedChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        private void cb_CacheTTL_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        internal bool IsSaveEnabled()
        {
            // True means the controls changed since the last load, save or cancel.
            return this.buttonSpara.Enabled;
        }

        private void ch_FiltreraNollor_CheckedChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }

        /// <summary>
        /// Shared by the IN and UT custom button combo boxes.
        /// </summary>
        private void comboBoxkonfigurationsinställningar_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons(true);
        }
        #endregion
    }
}
