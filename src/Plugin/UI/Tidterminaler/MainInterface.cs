/*
 * A docked window that lists the time terminals in the database of the selected alias and lets the
 * user edit, save or delete their configuration. Every action first calls
 * TillhandhållFoTidterminalKonfiguration, which checks the alias, logs in and returns a new
 * configuration object, or shows the error panel and returns null. UppdateraLista fills the list
 * from the rows of HamtaKonfiguration and stores each terminal's number in the item Tag. Selecting
 * exactly one row loads that terminal into the embedded configuration control, and this class
 * handles that control's save, group-editing and delete events. The error panel is created in
 * Shown, so data loading and error display work only from then on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cydemex.CydemexPS.NLB;
using WeifenLuo.WinFormsUI.Docking;
using ECD = Cydemex.CydemexPS.Server.Configuration.CydemexServerSettings.Connections.ConnectionSettings;
using ES = Cydemex.CydemexPS.Server.Configuration.RemotingSettings.RemotingSettings;
using ESV = Cydemex.CydemexPS.Server.Configuration.RemotingSettings.RemotingVersion;
using Login = Cydemex.CydemexPS.Tidterminal.TidterminalServer.Application.Login.FoLoginServer;
using Server = Cydemex.CydemexPS.ServerFactory.ServerInstanceManager;
using SOG = Cydemex.CydemexPS.Server.Common.RemotingHelper;
using T = Cydemex.CydemexPS.Tidterminal.TidterminalServer;
using TS = Cydemex.CydemexPS.Tools.Settings.EnumAktivtSystem;

namespace Plugin.UI.Tidterminaler
{
    public partial class MainInterface : DockContent
    {
        #region MemberVariables
        /// <summary>
        /// Supplies the alias selection and the AliasChanged event that this window subscribes to
        /// in Shown and releases in FormClosing.
        /// </summary>
        private Main m_OwnerPlugin;
        /// <summary>
        /// Stays null until MainInterface_Shown runs, so VisaFelmeddelande must not be reached
        /// before then.
        /// </summary>
        private ErrorMessageControl m_ErrorMessage;

        /// <summary>
        /// A terminal counts as Online while the row's TID minus its last ping is at most three
        /// minutes. For example, a ping at 10:00:00 with TID 10:03:00 is still Online, but with TID
        /// 10:03:01 it is Offline.
        /// </summary>
        private TimeSpan m_TimeSpanOnline = new TimeSpan(0, 3, 0);

        #endregion MemberVariables

        #region Konstruktor
        /// <summary>
        /// Only the designer controls are built here; no data is loaded until Shown, because
        /// loading may need the error panel.
        /// </summary>
        public MainInterface(Main OwnerPlugin)
        {
            this.InitializeComponent();
            m_OwnerPlugin = OwnerPlugin;
        }
        #endregion Konstruktor

        #region Funktioner
        #region Eventhandlers
        /// <summary>
        /// The error panel exists only from Shown onward. VisaFelmeddelande and DöljFelmeddelande
        /// use it, so data is loaded only after it has been added.
        /// </summary>
        private void MainInterface_Shown(Object PSender, EventArgs PE)
        {
            // Lägg till panel där felmeddelanden kan visas
            m_ErrorMessage = new ErrorMessageControl();
            m_ErrorMessage.Dock = DockStyle.Fill;
            this.Controls.Add(m_ErrorMessage);
            // The panel fills the form and is kept behind the other controls. VisaFelmeddelande
            // brings it to the front to show an error, and DöljFelmeddelande sends it back.
            m_ErrorMessage.SendToBack();

            // Ladda i data
            UppdateraListaOchValjForsta();

            // Lägg till event handlers som ska informeras om ändringar registreras
            m_OwnerPlugin.AliasChanged += new Main.AliasChangedDelegate(this.m_OwnerPlugin_AliasChanged);
        }

        /// <summary>
        /// The old selection belongs to another database, so the editor is cleared and disabled
        /// before the list is reloaded. The refresh button is enabled again only if UppdateraLista
        /// succeeds.
        /// </summary>
        private void m_OwnerPlugin_AliasChanged()
        {
            this.DöljFelmeddelande();
            konfigurationUserControl.ResetOnUiThread();
            konfigurationUserControl.Enabled = false;
            buttonRefresh.Enabled = false;
            this.UppdateraListaOchValjForsta();
        }
        #region UppdateraLista
        private void UppdateraLista()
        {
            // The list is cleared before the connection is made, so a missing alias or a failed
            // login leaves the list empty rather than stale.
            this.listViewTidterminaler.Items.Clear();
            // --
            Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
            if (FoTidterminalKonfiguration == null)
            {
                return;
            }

            // -- För alla tidterminaler lägg till en ny rad i listan
            try
            {
                System.Data.DataSet dsKonfigurationer = FoTidterminalKonfiguration.HamtaKonfiguration();

                // Each row of the first table becomes one list item. If a row fails to convert,
                // the exception is caught below and the rows added before it stay in the list.
                foreach (DataRow konfigurationsRad in dsKonfigurationer.Tables[0].Rows)
                {
                    LäggTillTidterminalRad(konfigurationsRad);
                }

                // Uppdateringsknappen kan användas när alla tidterminaler har lästs in. 
                buttonRefresh.Enabled = true;
            }
            catch (Exception)
            {
                // Any failure while reading or converting rows ends here, and the refresh button
                // keeps the state it had before the call.
                VisaFelmeddelande("Ett fel uppstod.", "Det gick inte att ladda in listan med tidterminaler. Bekräfta att du har valt ett alias som pekar på en databas som innehåller tidterminaler.");
            }
        }

        /// <summary>
        /// Each call logs in again and returns a new configuration object, or null after showing an
        /// error. Null is returned when no alias is selected, when the alias is not marked for
        /// terminals, when the settings check fails, or when the login throws.
        /// </summary>
        private T.FoTidterminalKonfiguration TillhandhållFoTidterminalKonfiguration()
        {
            // Kontrollera först att alias har valts
            if (!m_OwnerPlugin.Alias.HasSelection)
            {
                VisaFelmeddelande("Välj ett alias.", "För att kunna konfigurera tidterminaler måste du välja ett alias som pekar på en databas där tidterminaler används.");
                return null;
            }

            Plugin.Alias.Alias aliasUserControl = m_OwnerPlugin.Alias;
            ECD valtAlias = aliasUserControl.SelectedConnection;


            // Hämta aliasets ID 
            Guid valtAliasID = Guid.Empty;
            // Only aliases marked UseAsTidterminalAlias supply an ID; every other alias is
            // rejected.
            if (valtAlias.UseAsTidterminalAlias)
            {
                valtAliasID = valtAlias.ID;
            }
            else
            {
                VisaFelmeddelande("Ett fel uppstod.", "Det gick inte att ladda in listan med tidterminaler. Du har valt ett alias som inte är konfigurerat för tidterminaler.");
                return null;
            }

            // Se till att inställningarna är korrekta och kommunikationskanalen kan öppnas
            if (valtAliasID == Guid.Empty
                || !ES.IsInitialized
                || m_OwnerPlugin.Alias.CurrentDependendentBinPath.System != ES.DelSystem.Cydemex 
                && m_OwnerPlugin.Alias.CurrentDependendentBinPath.System != ES.DelSystem.Gemensam)
            {
                // && binds tighter than ||, so this branch is taken when the ID is empty, when ES
                // is not initialized, or when the system is neither Cydemex nor Gemensam.
                VisaFelmeddelande("Ett fel uppstod.", "Kunde inte starta en kommunikationskanal för att ansluta mot Cydemex PS databas.");
                return null;
            }

            // Logga in och skapa en konfigurationsinstans
            T.FoTidterminalKonfiguration foTidterminalKonfigurationInstans = null;
            try
            {
                // The version descriptor uses the server version read by
                // SOG.ReadCydemexServerVersion and the Gemensam system.
                ESV cv = new ESV("*", "*", SOG.ReadCydemexServerVersion(), ES.DelSystem.Gemensam);
                AffinityOption ao = AffinityOption.Session;
                // Creates the login server through the connector for this alias with session
                // affinity.
                Login login = Server.Create<T.TidterminalServerConnector, Login>(valtAliasID, cv, ao, Guid.Empty.ToString());

                // Logs in as the user from the alias's terminal authentication settings, for the
                // Tidterminal system.
                login.Login(valtAliasID, "<password>", valtAlias.TidterminalSettings.Authentication.User, TS.Tidterminal);

                // The configuration object comes from the logged-in session, so it is created only
                // after a successful Login.
                foTidterminalKonfigurationInstans = login.SkapaFoTidterminalKonfiguration();
            }
            catch (Exception ex1)
            {
                VisaFelmeddelande("Ett fel uppstod.", ex1.Message);
            }

            // Still null when the login or creation threw, and callers treat null as having
            // nothing to do.
            return foTidterminalKonfigurationInstans;
        }

        private void LäggTillTidterminalRad(DataRow konfigurationsRad)
        {
            // Reads the columns that HamtaKonfiguration returns. Convert throws on values it
            // cannot convert, such as DBNull for a date, and that exception reaches the catch in
            // UppdateraLista.
            int lopNrTidterminal = Convert.ToInt32(konfigurationsRad["LOP_NR_TIDTERMINAL"]);
            string datorNamn = Convert.ToString(konfigurationsRad["DATORNAMN"]);
            string datorKod = Convert.ToString(konfigurationsRad["DATORKOD"]);
            int aktivering = Convert.ToInt32(konfigurationsRad["AKTIVERING"]);
            DateTime senastCacheInläst = Convert.ToDateTime(konfigurationsRad["SENASTCACHE"]);
            DateTime senastInstallation = Convert.ToDateTime(konfigurationsRad["SENASTINSTALLATION"]);
            DateTime senastPing = Convert.ToDateTime(konfigurationsRad["PINGTIDGRUPP"]);
            // "Now" is taken from the row's TID value, not the local clock, so the online check
            // compares two values from the same row.
            DateTime nuTid = Convert.ToDateTime(konfigurationsRad["TID"]);

            string senastCacheText = " - ";
            // The cast to SqlDateTime lets the date be compared with SqlDateTime.MinValue. A date
            // equal to that minimum is shown as " - ".
            if ((SqlDateTime)senastCacheInläst > SqlDateTime.MinValue)
            {
                senastCacheText = senastCacheInläst.ToString("yyyy-MM-dd HH:mm:ss");
            }

            string senastInstallationText = " - ";
            if ((SqlDateTime)senastInstallation > SqlDateTime.MinValue)
            {
                senastInstallationText = senastInstallation.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // Lägg till tidterminalen i listan
            ListViewItem lvi = listViewTidterminaler.Items.Add(datorNamn);
            // Without this the status sub-item would take the row's colours, and its red or green
            // text would not show.
            lvi.UseItemStyleForSubItems = false;
            // Sub-items must follow the column order set in the designer: code, activation,
            // "Senast uppdaterad" (installation time), "Senast inlästa cache", then status.
            lvi.SubItems.Add(datorKod);
            lvi.SubItems.Add(Plugin.UI.Tidterminaler.BO.Tidterminalskonfiguration.GetAktiveringStrang((Plugin.UI.Tidterminaler.BO.Tidterminalskonfiguration.AktiveringsState)aktivering));
            lvi.SubItems.Add(senastInstallationText);
            lvi.SubItems.Add(senastCacheText);
            lvi.SubItems.Add(ReturneraNyPingStatusTextfärg(lvi, senastPing, nuTid));
            // The terminal number in Tag is what selection, save and delete read back to identify
            // the terminal.
            lvi.Tag = lopNrTidterminal;
        }

        /// <summary>
        /// Builds the status cell: red "Offline (last ping)" when the gap is over m_TimeSpanOnline,
        /// otherwise green "Online". With no valid ping the Offline text shows " - ".
        /// </summary>
        private ListViewItem.ListViewSubItem ReturneraNyPingStatusTextfärg(ListViewItem lvi, DateTime senastPing, DateTime nuTid)
        {
            string senastPingText = " - ";
            if ((SqlDateTime)senastPing > SqlDateTime.MinValue)
            {
                senastPingText = senastPing.ToString("yyyy-MM-dd HH:mm:ss");
            }

            ListViewItem.ListViewSubItem status;
            // For example, TID 12:10 and a ping at 12:05 give five minutes, which is over three,
            // so the terminal is Offline.
            if (nuTid.Subtract(senastPing) > m_TimeSpanOnline)
            {

                status = new ListViewItem.ListViewSubItem(
                                                        lvi,
                                                        string.Format("Offline ({0})", senastPingText),
                                                        Color.Red,
                                                        lvi.BackColor,
                                                        lvi.Font
                                                        );

            }
            else
            {
                status = new ListViewItem.ListViewSubItem(lvi, "Online", Color.Green, lvi.BackColor, lvi.Font);
            }

            return status;

        }

        #endregion UppdateraLista
  

        /// <summary>
        /// A new delegate with the same target and method is equal to the one added in Shown, so
        /// this removes that subscription.
        /// </summary>
        private void MainInterface_FormClosing(Object PSender, FormClosingEventArgs PE)
        { 
            // Släpp event handler som informeras om ändringar registreras
            m_OwnerPlugin.AliasChanged -= new Main.AliasChangedDelegate(m_OwnerPlugin_AliasChanged);
        }

        private void listViewTidterminaler_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// This event also fires when rows are deselected. Any count other than one is ignored, so
        /// multi-selection does not reload the editor.
        /// </summary>
        private void listViewTidterminaler_SelectedIndexChanged(Object PSender, EventArgs PE)
        {
            // Kontrollera att det endast finns en vald rad
            if (listViewTidterminaler.SelectedItems.Count != 1)
            {
                return;
            }
            
            // Hämta vald rad
            ListViewItem valdRad = listViewTidterminaler.SelectedItems[0];
            // The Tag holds the boxed terminal number set in LäggTillTidterminalRad.
            int tidterminalId = Convert.ToInt32(valdRad.Tag);

            Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
            if (FoTidterminalKonfiguration == null)
            {
                return;
            }

            LäsInTidterminalsKonfiguration(FoTidterminalKonfiguration, tidterminalId);

        }

        /// <summary>
        /// Loads the terminal, its configuration, the external users, the groups and the cause-code
        /// names through one connection, then hands them all to the editor and enables it.
        /// </summary>
        private void LäsInTidterminalsKonfiguration(Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration, int tidterminalId)
        {
            // -- Hämta Tidterminal som blir source för Tidterminalskonfiguration
            Tidterminal terminal = TidterminalDataAccess.LoadTidterminal(FoTidterminalKonfiguration, tidterminalId);

            Plugin.UI.Tidterminaler.BO.Tidterminalskonfiguration terminalskonfiguration = TidterminalDataAccess.LoadConfiguration(FoTidterminalKonfiguration, tidterminalId);
            List<SignatureEntry> kollektion = TidterminalDataAccess.LoadExternalUsers(FoTidterminalKonfiguration);

            List<Plugin.UI.Tidterminaler.BO.Tidterminalsgrupp> tidterminalsgrupper = TidterminalDataAccess.LoadGroups(FoTidterminalKonfiguration);
            List<string> orsakskodsnamn = TidterminalDataAccess.LoadCauseCodeNames(FoTidterminalKonfiguration);

            // Ladda i inställningar för tidterminalen som ska konfigureras
            konfigurationUserControl.LoadData(terminal, terminalskonfiguration, kollektion, tidterminalsgrupper, orsakskodsnamn);

            // Aktivera möjligheten för konfigurering av tidterminaler
            konfigurationUserControl.Enabled = true;



        }

        /// <summary>
        /// Returns false to the control when no connection could be made, and true after saving.
        /// </summary>
        private bool konfigurationUserControl_SparaKonfiguration(Plugin.UI.Tidterminaler.BO.Tidterminalskonfiguration terminalskonfiguration)
        {
            Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
            if (FoTidterminalKonfiguration == null)
            {
                return false;
            }


            TidterminalDataAccess.SaveConfiguration(FoTidterminalKonfiguration, terminalskonfiguration);

            // Uppdatera listan med tidterminaler
            foreach (ListViewItem valdRad in listViewTidterminaler.Items)
            {
                if (Convert.ToInt32(valdRad.Tag) == terminalskonfiguration.LopNrTidterminal)
                {
                    // Only the activation column is updated in place. Its column Index is also its
                    // sub-item index, because sub-item 0 is the item text.
                    valdRad.SubItems[columnHeaderAktivering.Index].Text = Plugin.UI.Tidterminaler.BO.Tidterminalskonfiguration.GetAktiveringStrang(terminalskonfiguration.Aktivering);
                }
            }
            // Reloads the editor from the database, so it shows the configuration as it was saved.
            this.LäsInTidterminalsKonfiguration(FoTidterminalKonfiguration, terminalskonfiguration.LopNrTidterminal);






            return true;
        }


        /// <summary>
        /// Opens the group editor and returns the groups read again afterwards, or null when no
        /// connection could be created.
        /// </summary>
        private List<Plugin.UI.Tidterminaler.BO.Tidterminalsgrupp> konfigurationUserControl_RedigeraGrupper()
        {
            T.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
            if (FoTidterminalKonfiguration == null)
            {
                return null;
            }

            // The groups are loaded once to fill the dialog and once more after it closes, so the
            // returned list includes the edits made in the dialog.
            using (GrupperForm grupperForm = new GrupperForm(TidterminalDataAccess.LoadGroups(FoTidterminalKonfiguration), m_OwnerPlugin.Alias))
            {
                grupperForm.ShowDialog(this);
            }

            return TidterminalDataAccess.LoadGroups(FoTidterminalKonfiguration);
        }

        private void MainInterface_Load(Object PSender, EventArgs PE)
        {
        }


        /// <summary>
        /// Needs m_ErrorMessage, which exists only after Shown. Raising the panel to the front
        /// covers the other controls.
        /// </summary>
        private void VisaFelmeddelande(string PTitle, String PMessage)
        {
            m_ErrorMessage.Title = PTitle;
            m_ErrorMessage.Message = PMessage;
            m_ErrorMessage.BringToFront();
        }

        /// <summary>
        /// Invoke needs a window handle, so the Created check skips hiding until the panel has one.
        /// Invoke runs SendToBack on the thread that owns the panel.
        /// </summary>
        private void DöljFelmeddelande()
        {
            if (m_ErrorMessage.Created)
            {
                m_ErrorMessage.Invoke((new Action(() =>
                    {
                        m_ErrorMessage.SendToBack();
                    })));
            }
        }

        private void contextMenuStripTidterminaler_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With an empty list the whole Radera menu is disabled; "Markerade" also needs at
            // least one selected row.
            bool harTidterminaler = listViewTidterminaler.Items.Count > 0;
            raderaMarkeradeTidterminalerToolStripMenuItem.Enabled = harTidterminaler;
            ejGodkändaToolStripMenuItem.Enabled = harTidterminaler;
            markeradeToolStripMenuItem.Enabled = harTidterminaler && listViewTidterminaler.SelectedItems.Count > 0;
        }

        private void buttonRefresh_Click(Object sender, EventArgs e)
        {
            // Refreshing would reload the selection and discard the editor's unsaved state, so the
            // user must save or cancel first.
            if (konfigurationUserControl.IsSaveEnabled())
            {
                MessageBox.Show("Du har osparade ändringar. Välj spara eller abvryt och försök sedan uppdatera listan över tidterminaler.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            UppdateraListaOchValjForsta();
        }
        #endregion  Eventhandlers


        /// <summary>
        /// After the reload, selecting item 0 raises SelectedIndexChanged, which loads that
        /// terminal into the editor.
        /// </summary>
        private void UppdateraListaOchValjForsta()
        {
            UppdateraLista();

            // Markera den första tidterminalen i listan
            if (listViewTidterminaler.Items.Count > 0)
            {
                listViewTidterminaler.EnsureVisible(0);
                listViewTidterminaler.Items[0].Selected = true;
            }
        }

        #region "Menyval: Radera"

        /// <summary>
        /// The editor is cleared after deletion because it still holds the removed terminal.
        /// </summary>
        private void konfigurationUserControl_RaderaTidterminal(Tidterminal PTidterminal)
        {
            Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
            if (FoTidterminalKonfiguration == null)
            {
                return;
            }

            // Ta bort tidterminalen från databasen
            RaderaTidterminal(FoTidterminalKonfiguration, PTidterminal.LopNrTidterminal);

            konfigurationUserControl.ResetOnUiThread();
            konfigurationUserControl.Enabled = false;


            UppdateraListaOchValjForsta();
        }

        /// <summary>
        /// Returns what TidterminalDataAccess.RemoveTerminal reports for this terminal number.
        /// </summary>
        private bool RaderaTidterminal(Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration, int tidterminalId)
        {
            return TidterminalDataAccess.RemoveTerminal(FoTidterminalKonfiguration, tidterminalId);
        }

        private void markeradeToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (listViewTidterminaler.SelectedItems.Count > 0)
            {
                StringBuilder fråga = new StringBuilder();
                // For example, three selected rows produce "Du har valt att radera 3st
                // tidterminal(er)." followed by the question.
                fråga.AppendFormat("Du har valt att radera {0}st tidterminal(er).\n\n", listViewTidterminaler.SelectedItems.Count);
                fråga.AppendLine("Vill du fortsätta?");

                DialogResult svar = MessageBox.Show(fråga.ToString(), "Radera", MessageBoxButtons.YesNo);
                if (svar == DialogResult.Yes)
                {
                    Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
                    if (FoTidterminalKonfiguration == null)
                    {
                        return;
                    }

                    int tidterminalId;
                    foreach (ListViewItem valdRad in listViewTidterminaler.SelectedItems)
                    {
                        // Rows whose Tag does not parse as an integer are skipped. The bool from
                        // RaderaTidterminal is not checked, so the reload afterwards shows which
                        // terminals remain.
                        if (int.TryParse(valdRad.Tag.ToString(), out tidterminalId))
                        {
                            RaderaTidterminal(FoTidterminalKonfiguration, tidterminalId);
                        }
                    }

                    konfigurationUserControl.ResetOnUiThread();
                    konfigurationUserControl.Enabled = false;

                    UppdateraListaOchValjForsta();
                }
            }
        }

        /// <summary>
        /// Runs without a confirmation dialog and removes unapproved terminals through one new
        /// connection.
        /// </summary>
        private void ejGodkändaToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Cydemex.CydemexPS.Tidterminal.TidterminalServer.FoTidterminalKonfiguration FoTidterminalKonfiguration = TillhandhållFoTidterminalKonfiguration();
            if (FoTidterminalKonfiguration == null)
            {
                return;
            }

            TidterminalDataAccess.RemoveUnapprovedTerminals(FoTidterminalKonfiguration);

            // The editor may hold a terminal that is gone, so it is cleared before the list reloads.
            konfigurationUserControl.ResetOnUiThread();
            konfigurationUserControl.Enabled = false;

            UppdateraListaOchValjForsta();
        }

        #endregion
        #endregion
    }
}

/// <summary>
/// Carries a message, with the exception that caused it as InnerException.
/// </summary>
internal class TidterminalRemovalException : Exception
{
    internal TidterminalRemovalException(String message, Exception innerException)
        : base(message, innerException)
    {
    }
}
