/*
 * Drives the plug-in end to end through Miljo: each test builds a fresh host over copied settings
 * and data, acts on the window's controls found by name, and checks what the list and editor show.
 * Where data changes, it also checks what the data file holds, read back through Lager. Message
 * boxes are answered through Miljo.Svara. Miljo.Pumpa runs pending window messages so that
 * handlers started by a selection, close or click have finished before the asserts. Several tests
 * act without choosing a row and rely on the first row being selected after a load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using Plugin.UI.Tidterminaler;
using PluginInterface;
using Xunit;

namespace Tidterminaler.Tests
{
    /// <summary>
    /// One test for each job, through the example's host and the plug-in's window.
    /// </summary>
    public class JobbTester
    {
        /// <summary>
        /// Single fails the test when the window holds no error panel or more than one; the tests
        /// assert on the null result when no error should show.
        /// </summary>
        private static ErrorMessageControl Felpanel(Miljo m)
        {
            ErrorMessageControl panel = m.Fonster.Controls.OfType<ErrorMessageControl>().Single();
            // The panel is shown only while it lies in front of the other controls.
            return m.Fonster.Controls.GetChildIndex(panel) == 0 ? panel : null;
        }

        /// <summary>
        /// Reads the terminal's one configuration row from a DataSet loaded from the file, so the
        /// asserts see what was saved; Single fails when the terminal has none or several.
        /// </summary>
        private static DataRow Konfiguration(DataSet lager, int lopNrTidterminal)
        {
            return lager.Tables["TIDTERMINALSKONFIGURATION"].Select("LOP_NR_TIDTERMINAL = " + lopNrTidterminal).Single();
        }

        [Fact]
        public void J1_VardenLaddarPluginOchSammaFonsterTillsDetStangs()
        {
            // Miljo chooses the terminal alias and shows the plug-in window before any assert
            // runs.
            using (Miljo m = new Miljo())
            {
                Main plugin = m.Vard.Plugin;
                Assert.Equal("Tidterminaler", plugin.Name);
                Assert.Equal("Tidterminaler", plugin.Caption);
                Assert.Equal("Verktyg för att administrera tidterminaler.", plugin.Description);
                Assert.Equal("Cydemex Lön AB", plugin.Author);
                Assert.Equal(UIPluginCategory.Edit, plugin.Category);
                // Same proves the plug-in works with the host's own alias control instance rather
                // than another one.
                Assert.Same(m.Vard.Alias, plugin.Alias);

                // While the window is open, MainInterface hands out the same window; once the
                // close has been pumped through, a new one takes its place, and VisaPlugin relies
                // on this to show the window again.
                var fonster = plugin.MainInterface;
                Assert.Same(fonster, plugin.MainInterface);
                fonster.Close();
                Miljo.Pumpa();
                Assert.NotSame(fonster, plugin.MainInterface);
            }
        }

        [Fact]
        public void J2_ListanVisarTerminalernaMedAktiveringOchStatus()
        {
            using (Miljo m = new Miljo())
            {
                // Each row holds the name, the computer code, the activation text, two date
                // columns and the status, in the order the list holds them.
                string[][] rader = m.Rader;
                Assert.Equal(new[] { "KASSA-01", "LAGER-02", "VERKSTAD-03" }, rader.Select(r => r[0]));
                Assert.Equal(new[] { "KASSA-01", "K01", "Online, tillåt offlineregistreringar", "2026-11-02 08:15:00", "2026-12-10 06:00:00", "Offline (2026-12-10 16:42:00)" }, rader[0]);
                Assert.Equal("Väntar på godkännande", rader[1][2]);
                // Never installed, cached or pinged: the SQL minimum date is shown as " - ".
                Assert.Equal(new[] { "VERKSTAD-03", "V03", "Offline, tillåt registreringar", " - ", " - ", "Offline ( - )" }, rader[2]);
                // The first row's status reads offline and is drawn in red; that row is also
                // selected after the load.
                Assert.Equal(Color.Red, m.Lista.Items[0].SubItems[5].ForeColor);
                Assert.True(m.Lista.Items[0].Selected);
            }
        }

        [Fact]
        public void J3_FelpanelenVisarFeletForAliaset()
        {
            // With no alias chosen, the window opens with the error panel in front.
            using (Miljo m = new Miljo(alias: null))
            {
                Assert.Equal("Välj ett alias.", Felpanel(m).Title);

                // Index 1 is a connection that the plug-in rejects for terminals, so the panel
                // gives that reason instead.
                m.ValjAlias(Miljo.AnnatAlias);
                Assert.Equal("Det gick inte att ladda in listan med tidterminaler. Du har valt ett alias som inte är konfigurerat för tidterminaler.", Felpanel(m).Message);

                // Going back to the terminal alias hides the panel and loads all three terminals.
                m.ValjAlias(Miljo.TerminalAlias);
                Assert.Null(Felpanel(m));
                Assert.Equal(3, m.Lista.Items.Count);

                // The server no longer knows the alias: its own message is shown.
                RemotingSettings.Connections.Clear();
                // Each new host reloads the settings file through Alias.Initialize, so clearing
                // the shared list does not carry over to later tests. The refresh sends the now
                // unknown alias id to ServerInstanceManager.Create, and the panel shows that
                // exception's text.
                m.Hitta<Button>("buttonRefresh").PerformClick();
                Assert.Equal("Aliaset finns inte i inställningarna.", Felpanel(m).Message);
                Assert.Empty(m.Lista.Items);
            }
        }

        [Fact]
        public void J4_ValdTerminalFyllerRedigeraren()
        {
            using (Miljo m = new Miljo())
            {
                // Before any row is chosen, the editor shows the first terminal; the custom-button
                // list starts with an empty item, which J5 selects to clear the button.
                Assert.Equal("Butik", m.Hitta<ComboBox>("comboGrupper").Text);
                Assert.Equal(new[] { "", "Lunch", "Tjänsteresa", "Läkarbesök" }, m.Hitta<ComboBox>("comboCustomIN").Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("Tjänsteresa", m.Hitta<ComboBox>("comboCustomUT").Text);

                // Choosing the third row refills every editor field from that terminal, including
                // the empty group and custom button.
                m.Valj(2);

                Assert.Equal("VERKSTAD-03", m.Hitta<TextBox>("textDatornamn").Text);
                Assert.Equal("V03", m.Hitta<TextBox>("textDatorkod").Text);
                Assert.Equal("Bertil Berg (BB)", m.Hitta<ComboBox>("comboAnvandare").Text);
                Assert.Equal("Offline, tillåt registreringar", m.Hitta<ComboBox>("comboAktivering").Text);
                Assert.Equal("Resurssnål", m.Hitta<ComboBox>("comboTema").Text);
                TidterminalskonfigurationControl redigerare = m.Hitta<TidterminalskonfigurationControl>("konfigurationUserControl");
                // The editor has no public accessor for its tool tip, so the test reads the
                // private toolTip field by reflection; renaming that field breaks this test.
                ToolTip tips = (ToolTip)typeof(TidterminalskonfigurationControl).GetField("toolTip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(redigerare);
                Assert.StartsWith("Inställning optimerad för system med färre färger", tips.GetToolTip(m.Hitta<Panel>("pnlInfoComboTema")));
                Assert.Equal("", m.Hitta<ComboBox>("comboGrupper").Text);
                Assert.Equal("", m.Hitta<ComboBox>("comboCustomIN").Text);
                Assert.Equal("1 timma", m.Hitta<ComboBox>("cb_CacheTTL").Text);
                Assert.False(m.Hitta<DateTimePicker>("timeCacheStart").Checked);
                Assert.True(m.Hitta<DateTimePicker>("timeUpdate").Checked);
                Assert.Equal(new TimeSpan(12, 0, 0), m.Hitta<DateTimePicker>("timeUpdate").Value.TimeOfDay);
                Assert.False(m.Hitta<CheckBox>("ch_Valkomstsida").Checked);
                Assert.True(m.Hitta<CheckBox>("ch_FiltreraNollor").Checked);
                Assert.True(redigerare.Enabled);
                // Save and Cancel stay disabled right after a load, and the first edit, here a
                // single check box, enables both.
                Assert.False(m.Hitta<Button>("buttonSpara").Enabled);
                Assert.False(m.Hitta<Button>("buttonAvbryt").Enabled);

                m.Hitta<CheckBox>("ch_Valkomstsida").Checked = true;
                Assert.True(m.Hitta<Button>("buttonSpara").Enabled);
                Assert.True(m.Hitta<Button>("buttonAvbryt").Enabled);
            }
        }

        [Fact]
        public void J5_SparaLagrarKonfigurationenOchUppdaterarListan()
        {
            using (Miljo m = new Miljo())
            {
                // Index 4 of the activation list is stored as AKTIVERING 4. Index 0 of the cache
                // list is stored as 1800 seconds and shown back as 30 minutes. Index 0 of the
                // custom list is the empty item, stored as DBNull.
                m.Hitta<ComboBox>("comboAktivering").SelectedIndex = 4;
                m.Hitta<ComboBox>("cb_CacheTTL").SelectedIndex = 0;
                m.Hitta<ComboBox>("comboCustomIN").SelectedIndex = 0;
                // Pumpa lets the save and the reload of the list finish before the file is read
                // back.
                m.Hitta<Button>("buttonSpara").PerformClick();
                Miljo.Pumpa();

                DataRow konf = Konfiguration(m.Lager(), 1);
                Assert.Equal(4, konf["AKTIVERING"]);
                Assert.Equal(1800, konf["CACHE_TTL_SEC"]);
                Assert.Equal(DBNull.Value, konf["CUSTOM_KNAPP_IN"]);
                Assert.Equal("Offline, tillåt ej registreringar", m.Rader[0][2]);
                Assert.Equal("30 minuter", m.Hitta<ComboBox>("cb_CacheTTL").Text);
                Assert.False(m.Hitta<Button>("buttonSpara").Enabled);

                // A terminal that waits for approval is saved without a user.
                m.Valj(1);
                // Index 1 of the cache list gives 3600 seconds, which is checked on terminal 2
                // below.
                m.Hitta<ComboBox>("cb_CacheTTL").SelectedIndex = 1;
                // An empty list means the save showed no message box at all; the OK answer is
                // there only in case one appears.
                Assert.Empty(Miljo.Svara(DialogResult.OK, () => m.Hitta<Button>("buttonSpara").PerformClick()));
                Assert.Equal(3600, Konfiguration(m.Lager(), 2)["CACHE_TTL_SEC"]);
            }
        }

        [Fact]
        public void J6_AvbrytAterstallerDeInlastaVardena()
        {
            using (Miljo m = new Miljo())
            {
                // Two fields change without a save; Cancel must put back the loaded values and
                // disable Save, while the file keeps AKTIVERING 1 for terminal 1.
                m.Hitta<ComboBox>("comboAktivering").SelectedIndex = 0;
                m.Hitta<ComboBox>("comboAnvandare").SelectedIndex = 2;
                m.Hitta<Button>("buttonAvbryt").PerformClick();

                Assert.Equal("Online, tillåt offlineregistreringar", m.Hitta<ComboBox>("comboAktivering").Text);
                Assert.Equal("Anna Andersson (AA)", m.Hitta<ComboBox>("comboAnvandare").Text);
                Assert.False(m.Hitta<Button>("buttonSpara").Enabled);
                Assert.Equal(1, Konfiguration(m.Lager(), 1)["AKTIVERING"]);
            }
        }

        [Fact]
        public void J7_RaderaTarBortDenValdaTerminalen()
        {
            using (Miljo m = new Miljo())
            {
                m.Valj(2);

                // Each click shows exactly one confirmation; answering No leaves all three rows in
                // the list.
                Assert.Single(Miljo.Svara(DialogResult.No, () => m.Hitta<Button>("buttonRadera").PerformClick()));
                Assert.Equal(3, m.Lista.Items.Count);

                // Answering Yes removes the terminal and its configuration rows from the file,
                // reloads the list and refills the editor with the first remaining terminal.
                Assert.Single(Miljo.Svara(DialogResult.Yes, () => m.Hitta<Button>("buttonRadera").PerformClick()));
                Assert.Equal(new[] { "KASSA-01", "LAGER-02" }, m.Rader.Select(r => r[0]));
                Assert.Empty(m.Lager().Tables["TIDTERMINAL"].Select("LOP_NR_TIDTERMINAL = 3"));
                Assert.Empty(m.Lager().Tables["TIDTERMINALSKONFIGURATION"].Select("LOP_NR_TIDTERMINAL = 3"));
                Assert.Equal("KASSA-01", m.Hitta<TextBox>("textDatornamn").Text);
            }
        }

        [Fact]
        public void J8_RaderaMarkeradeFranListansMeny()
        {
            using (Miljo m = new Miljo())
            {
                ContextMenuStrip meny = m.Lista.ContextMenuStrip;
                ToolStripMenuItem radera = (ToolStripMenuItem)meny.Items["raderaMarkeradeTidterminalerToolStripMenuItem"];
                ToolStripItem markerade = radera.DropDownItems["markeradeToolStripMenuItem"];

                // With no row selected, the delete submenu stays enabled but its item for selected
                // rows is disabled; both states are checked while the menu is shown.
                m.Lista.Items[0].Selected = false;
                meny.Show(m.Lista, Point.Empty);
                Assert.True(radera.Enabled);
                Assert.False(markerade.Enabled);
                meny.Close();

                m.Lista.Items[0].Selected = true;
                m.Lista.Items[1].Selected = true;
                meny.Show(m.Lista, Point.Empty);
                Assert.True(markerade.Enabled);
                // The confirmation counts the two selected rows and ends with a newline; answering
                // Yes removes both terminals from the list and the file.
                Assert.Equal("Du har valt att radera 2st tidterminal(er).\n\nVill du fortsätta?" + Environment.NewLine,
                    Miljo.Svara(DialogResult.Yes, () => markerade.PerformClick()).Single());
                meny.Close();

                Assert.Equal(new[] { "VERKSTAD-03" }, m.Rader.Select(r => r[0]));
                Assert.Single(m.Lager().Tables["TIDTERMINAL"].Rows);
            }
        }

        [Fact]
        public void J9_EjGodkandaTasBortAvServern()
        {
            using (Miljo m = new Miljo())
            {
                // The second terminal is selected when the removal of unapproved terminals runs,
                // and no confirmation is answered here.
                m.Valj(1);
                ((ToolStripMenuItem)m.Lista.ContextMenuStrip.Items[0]).DropDownItems["ejGodkändaToolStripMenuItem"].PerformClick();

                // Only terminal 2 goes: TaBortEjGodkandaTidterminaler deletes the terminals whose
                // configuration has AKTIVERING 0, and the other two stay in file order.
                Assert.Equal(new[] { 1, 3 }, m.Lager().Tables["TIDTERMINAL"].Rows.Cast<DataRow>().Select(r => (int)r["LOP_NR_TIDTERMINAL"]));
                // The list and the editor are reloaded at once.
                Assert.Equal(new[] { "KASSA-01", "VERKSTAD-03" }, m.Rader.Select(r => r[0]));
                Assert.Equal("KASSA-01", m.Hitta<TextBox>("textDatornamn").Text);
            }
        }

        [Fact]
        public void J10_UppdateraLaddarOmListanMenInteMedOsparadeAndringar()
        {
            using (Miljo m = new Miljo())
            {
                // Renames the second terminal directly in the file, so only a fresh read of the
                // store can show the new name.
                DataSet lager = m.Lager();
                lager.Tables["TIDTERMINAL"].Rows[1]["DATORNAMN"] = "LAGER-NY";
                lager.WriteXml(m.DataFil, XmlWriteMode.WriteSchema);

                // With an unsaved edit, Refresh shows one warning and leaves the list as it was,
                // still showing the old name.
                m.Hitta<CheckBox>("ch_FiltreraNollor").Checked = true;
                Assert.StartsWith("Du har osparade ändringar.", Miljo.Svara(DialogResult.OK, () => m.Hitta<Button>("buttonRefresh").PerformClick()).Single());
                Assert.Equal("LAGER-02", m.Rader[1][0]);

                // Once Cancel has dropped the edit, Refresh reads the file again and the new name
                // appears.
                m.Hitta<Button>("buttonAvbryt").PerformClick();
                m.Hitta<Button>("buttonRefresh").PerformClick();
                Assert.Equal("LAGER-NY", m.Rader[1][0]);
            }
        }

        [Fact]
        public void J11_NyttAliasLaddarOmOchStangtFonsterSlapperVarden()
        {
            using (Miljo m = new Miljo())
            {
                // Another alias empties the list and the editor and disables the editor while the
                // error panel is in front.
                m.ValjAlias(Miljo.AnnatAlias);
                Assert.NotNull(Felpanel(m));
                Assert.Empty(m.Lista.Items);
                Assert.False(m.Hitta<TidterminalskonfigurationControl>("konfigurationUserControl").Enabled);
                Assert.Equal("", m.Hitta<TextBox>("textDatornamn").Text);

                // Choosing the terminal alias again reloads all three terminals and hides the
                // panel.
                m.ValjAlias(Miljo.TerminalAlias);
                Assert.Null(Felpanel(m));
                Assert.Equal(3, m.Lista.Items.Count);

                // A handler left on the closed window would reach its disposed controls.
                m.Fonster.Close();
                Miljo.Pumpa();
                // No assert follows: the step passes when the alias change, still raised through
                // the host, throws nothing after the window has closed.
                m.ValjAlias(Miljo.AnnatAlias);
            }
        }
    }
}
