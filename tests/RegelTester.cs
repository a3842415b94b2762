/*
 * Checks the data-access rules and the form behaviour that the terminal configuration relies on.
 * Most tests build a FoTidterminalKonfiguration over a file path from Miljo.KopieraData, then call
 * TidterminalDataAccess to load, save or remove rows and read the stored columns back to check how
 * seconds, nulls and empty strings are converted. The error-path test deletes that file to make
 * the server fail. The UI tests drive the form through a Miljo instance and answer dialogs with
 * Miljo.Svara, asserting that exactly one message text is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cydemex.CydemexPS.Tidterminal.TidterminalServer;
using Plugin.UI.Tidterminaler;
using Plugin.UI.Tidterminaler.BO;
using Xunit;

namespace Tidterminaler.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RegelTester
    {
        [Fact]
        public void LaddningOmvandlarSekunderOchNullkolumner()
        {
            FoTidterminalKonfiguration server = new FoTidterminalKonfiguration(Miljo.KopieraData());

            // Second-count columns become TimeSpans on load: 6 h is 21600 s and 6:30 is 23400 s. A
            // column left null loads as a null TimeSpan.
            Tidterminalskonfiguration satt = TidterminalDataAccess.LoadConfiguration(server, 1);
            Assert.Equal(1, satt.LopNrAnv);
            Assert.Equal(TimeSpan.FromHours(6), satt.CacheTTL);
            Assert.Equal(new TimeSpan(6, 30, 0), satt.CacheStartTime);
            Assert.Null(satt.UpdateTime);
            Assert.Equal("Lunch", satt.CustomKnappIn);
            Assert.Equal(Tidterminalskonfiguration.AktiveringsState.OnlineTillatOfflinestamplingar, satt.Aktivering);
            Assert.True(satt.VisaValkomstsida);

            // For configuration 2, a null user column loads as 0 and null button texts load as "".
            // The cache times stay null.
            Tidterminalskonfiguration tom = TidterminalDataAccess.LoadConfiguration(server, 2);
            Assert.Equal(0, tom.LopNrAnv);
            Assert.Null(tom.CacheTTL);
            Assert.Null(tom.CacheStartTime);
            Assert.Equal("", tom.CustomKnappIn);
            Assert.Equal("", tom.CustomKnappUt);

            // The group number is nullable. Terminal 2's missing group stays null instead of
            // becoming 0.
            Assert.Equal(1, TidterminalDataAccess.LoadTidterminal(server, 1).LopNrTidterminalsGrupp);
            Assert.Null(TidterminalDataAccess.LoadTidterminal(server, 2).LopNrTidterminalsGrupp);
        }

        [Fact]
        public void SparaSkriverSekunderOchNullForTommaVarden()
        {
            FoTidterminalKonfiguration server = new FoTidterminalKonfiguration(Miljo.KopieraData());
            Tidterminalskonfiguration konf = TidterminalDataAccess.LoadConfiguration(server, 1);
            // Zero, null and "" are all treated as empty and stored as DBNull. Times are written
            // as whole seconds: 90 min gives 5400 and 7:30 gives 27000.
            konf.LopNrAnv = 0;
            konf.CacheTTL = TimeSpan.FromMinutes(90);
            konf.CacheStartTime = null;
            konf.UpdateTime = new TimeSpan(7, 30, 0);
            konf.CustomKnappIn = "";
            konf.CustomKnappUt = null;
            konf.Aktivering = Tidterminalskonfiguration.AktiveringsState.OfflineTillatStamplingar;
            TidterminalDataAccess.SaveConfiguration(server, konf);

            DataRow rad = server.LasKonfiguration(1).Tables[0].Rows[0];
            Assert.Equal(DBNull.Value, rad["LOP_NR_ANV"]);
            Assert.Equal(5400, rad["CACHE_TTL_SEC"]);
            Assert.Equal(DBNull.Value, rad["CACHE_STARTIME_SEC"]);
            Assert.Equal(27000, rad["UPDATE_TIME_SEC"]);
            Assert.Equal(DBNull.Value, rad["CUSTOM_KNAPP_IN"]);
            Assert.Equal(DBNull.Value, rad["CUSTOM_KNAPP_UT"]);
            // The enum is stored as its integer value. OfflineTillatStamplingar is 3, matching the
            // fourth text in the activation list below.
            Assert.Equal(3, rad["AKTIVERING"]);

            Tidterminalskonfiguration igen = TidterminalDataAccess.LoadConfiguration(server, 1);
            Assert.Equal(konf.CacheTTL, igen.CacheTTL);
            Assert.Equal(konf.UpdateTime, igen.UpdateTime);
            // The DBNull user column reads back as 0, so saving and loading again turns 0 back
            // into 0.
            Assert.Equal(0, igen.LopNrAnv);
        }

        [Fact]
        public void FelvagarnaRapporterasSomDeSkaSkrivas()
        {
            string dataFil = Miljo.KopieraData();
            FoTidterminalKonfiguration server = new FoTidterminalKonfiguration(dataFil);

            // Removal wraps the underlying failure. The inner exception carries the plain cause,
            // while the outer message warns about unsynchronized offline registrations.
            TidterminalRemovalException fel = Assert.Throws<TidterminalRemovalException>(() => TidterminalDataAccess.RemoveTerminal(server, 99));
            Assert.Equal("Tidterminal 99 finns inte.", fel.InnerException.Message);
            Assert.Contains("offlineregistreringar som inte är synkroniserade", fel.Message);

            Tidterminalskonfiguration ingen = new Tidterminalskonfiguration { LopNrTidterminal = 99 };
            Assert.StartsWith("Det gick inte att spara tidterminalskonfiguration", Assert.Throws<Exception>(() => TidterminalDataAccess.SaveConfiguration(server, ingen)).Message);

            Tidterminal terminal = new Tidterminal();
            // The terminal starts non-null, so the null check shows that the failed load really
            // returned null after showing its message.
            Assert.StartsWith("Det gick inte att läsa upp tidterminalen", Miljo.Svara(DialogResult.OK, () => terminal = TidterminalDataAccess.LoadTidterminal(server, 99)).Single());
            Assert.Null(terminal);

            // Without the data file the server fails; its own message is shown and false returned.
            File.Delete(dataFil);
            // Starting from null means Assert.False passes only if the call actually assigned
            // false.
            bool? borttagna = null;
            string text = Miljo.Svara(DialogResult.OK, () => borttagna = TidterminalDataAccess.RemoveUnapprovedTerminals(server)).Single();
            Assert.Contains("Tidterminaler.xml", text);
            Assert.False(borttagna);
        }

        [Fact]
        public void OnlineNarGruppensPingArHogstTreMinuterGammal()
        {
            using (Miljo m = new Miljo())
            {
                DataSet lager = m.Lager();
                DataTable terminaler = lager.Tables["TIDTERMINAL"];
                // The form counts a terminal as online when its ping is at most three minutes old.
                // A ping 170 s old is under the 180 s limit, and one 190 s old is over it.
                terminaler.Rows[1]["PINGTID"] = DateTime.Now.AddSeconds(-170);
                DateTime gammal = DateTime.Now.AddSeconds(-190);
                terminaler.Rows[2]["PINGTID"] = gammal;
                // Writing the schema keeps the column types, so PINGTID reads back as a DateTime
                // when the refresh reloads the file.
                lager.WriteXml(m.DataFil, XmlWriteMode.WriteSchema);
                m.Hitta<Button>("buttonRefresh").PerformClick();

                // The test expects list items to follow the table row order. Sub-item 5 holds the
                // status, and an offline status shows the last ping time.
                ListViewItem.ListViewSubItem online = m.Lista.Items[1].SubItems[5];
                Assert.Equal("Online", online.Text);
                Assert.Equal(Color.Green, online.ForeColor);
                ListViewItem.ListViewSubItem offline = m.Lista.Items[2].SubItems[5];
                Assert.Equal(string.Format("Offline ({0:yyyy-MM-dd HH:mm:ss})", gammal), offline.Text);
                Assert.Equal(Color.Red, offline.ForeColor);
            }
        }

        [Fact]
        public void AktiveringsOchTematexterMedOkandStatus()
        {
            // Values 0 to 4 map to the five activation states, and any other value, here 5, gives
            // "Okänd status".
            Assert.Equal(new[] { "Väntar på godkännande", "Online, tillåt offlineregistreringar", "Online, tillåt ej offlineregistreringar", "Offline, tillåt registreringar", "Offline, tillåt ej registreringar", "Okänd status" },
                Enumerable.Range(0, 6).Select(i => Tidterminalskonfiguration.GetAktiveringStrang((Tidterminalskonfiguration.AktiveringsState)i)));
            Assert.Equal(new[] { "Standard (default)", "Resurssnål", "Okänd status" },
                Enumerable.Range(0, 3).Select(i => Tidterminalskonfiguration.GetTemaStrang((Tidterminalskonfiguration.TemaState)i)));
            // The enum member is spelled Standad.
            Assert.Equal("Standardinställning.", Tidterminalskonfiguration.GetTemaBeskrivningStrang(Tidterminalskonfiguration.TemaState.Standad));
            Assert.Equal("Okänd status", Tidterminalskonfiguration.GetTemaBeskrivningStrang((Tidterminalskonfiguration.TemaState)2));
        }

        [Fact]
        public void ValideringenStopparVidForstaFelet()
        {
            using (Miljo m = new Miljo())
            {
                ComboBox aktivering = m.Hitta<ComboBox>("comboAktivering");
                ComboBox anvandare = m.Hitta<ComboBox>("comboAnvandare");
                Button spara = m.Hitta<Button>("buttonSpara");
                // All three fields start out invalid, so each click reports only the first
                // remaining error. The checks run in the order activation, user, cache TTL.
                aktivering.SelectedIndex = -1;
                anvandare.SelectedIndex = 0;
                m.Hitta<ComboBox>("cb_CacheTTL").SelectedIndex = -1;

                Assert.Equal("Du måste välja aktivering.", Miljo.Svara(DialogResult.OK, () => spara.PerformClick()).Single());
                aktivering.SelectedIndex = 2;
                Assert.Equal("Du måste välja en användare om du valt att aktivera tidterminalen.", Miljo.Svara(DialogResult.OK, () => spara.PerformClick()).Single());
                // Moving from index 0 to 1 clears the user error, which shows that index 0 counts
                // as no user.
                anvandare.SelectedIndex = 1;
                Assert.StartsWith("Du måste välja hur ofta tidterminalens lokala cache ska uppdateras", Miljo.Svara(DialogResult.OK, () => spara.PerformClick()).Single());

                // After three rejected saves, the stored row still holds its earlier values:
                // activation 1 and a 21600 s (6 h) TTL. Nothing is written until validation
                // passes.
                DataRow konf = m.Lager().Tables["TIDTERMINALSKONFIGURATION"].Rows[0];
                Assert.Equal(1, konf["AKTIVERING"]);
                Assert.Equal(21600, konf["CACHE_TTL_SEC"]);
            }
        }
    }
}
