// Stand-in for the terminal server's client side: the server factory, the login server and the
// terminal configuration server. The store of a connection is its data file, a DataSet kept as XML
// with its schema; every read hands out a new DataSet and only the save and remove calls change
// the file.
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using Cydemex.CydemexPS.NLB;
using Cydemex.CydemexPS.Server.Configuration.CydemexServerSettings.Connections;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using Cydemex.CydemexPS.Tools.Settings;

namespace Cydemex.CydemexPS.ServerFactory
{
    /// <summary>
    /// ServerInstanceManager.Create looks the alias id up in RemotingSettings.Connections, which
    /// must already be loaded, and throws when the id is absent. It ignores the version, affinity
    /// and session, and builds TServer by reflection with the ConnectionSettings as the only
    /// constructor argument. FoLoginServer keeps that connection and gives its DataFil to each
    /// FoTidterminalKonfiguration it creates. The two removal calls delete a terminal's
    /// configuration rows together with the terminal.
    /// </summary>
    public static class ServerInstanceManager
    {
        /// <summary>
        /// Gives a server of type TServer for the connection with the given alias id.
        /// </summary>
        public static TServer Create<TConnector, TServer>(Guid aliasID, RemotingVersion version, AffinityOption affinity, string session)
        {
            ConnectionSettings anslutning = RemotingSettings.Connections.SingleOrDefault(c => c.ID == aliasID);
            if (anslutning == null)
            {
                throw new Exception("Aliaset finns inte i inställningarna.");
            }
            return (TServer)Activator.CreateInstance(typeof(TServer), anslutning);
        }
    }
}

namespace Cydemex.CydemexPS.Tidterminal.TidterminalServer
{
    public class TidterminalServerConnector
    {
    }

    public class FoTidterminalKonfiguration
    {
        private readonly string dataFil;

        public FoTidterminalKonfiguration(string dataFil)
        {
            this.dataFil = dataFil;
        }

        private DataSet Las()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(dataFil, XmlReadMode.ReadSchema);
            ds.AcceptChanges();
            return ds;
        }

        private void Skriv(DataSet ds)
        {
            ds.AcceptChanges();
            ds.WriteXml(dataFil, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// A new DataSet with the rows of one stored table that match.
        /// </summary>
        private static DataSet Urval(DataTable tabell, Func<DataRow, bool> villkor)
        {
            DataTable ut = tabell.Clone();
            foreach (DataRow rad in tabell.Rows.Cast<DataRow>().Where(villkor))
            {
                ut.ImportRow(rad);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(ut);
            return ds;
        }

        private static object Datum(object varde)
        {
            return varde == DBNull.Value ? SqlDateTime.MinValue.Value : varde;
        }

        public DataSet HamtaKonfiguration()
        {
            DataSet lager = Las();
            DataTable ut = new DataTable("KONFIGURATION");
            ut.Columns.Add("LOP_NR_TIDTERMINAL", typeof(int));
            ut.Columns.Add("DATORNAMN", typeof(string));
            ut.Columns.Add("DATORKOD", typeof(string));
            ut.Columns.Add("AKTIVERING", typeof(int));
            foreach (string kolumn in new[] { "SENASTCACHE", "SENASTINSTALLATION", "PINGTID", "PINGTIDGRUPP", "TID" })
            {
                ut.Columns.Add(kolumn, typeof(DateTime));
            }
            DataTable terminaler = lager.Tables["TIDTERMINAL"];
            DateTime nu = DateTime.Now;

            foreach (DataRow t in terminaler.Rows)
            {
                DataRow konf = lager.Tables["TIDTERMINALSKONFIGURATION"].Rows.Cast<DataRow>()
                    .FirstOrDefault(k => k["LOP_NR_TIDTERMINAL"].Equals(t["LOP_NR_TIDTERMINAL"]));
                // The group's ping is the latest ping of any terminal in the same group.
                object pingGrupp = t["PINGTID"];
                if (t["LOP_NR_TIDTERMINALSGRUPP"] != DBNull.Value)
                {
                    pingGrupp = terminaler.Compute("MAX(PINGTID)", "LOP_NR_TIDTERMINALSGRUPP = " + t["LOP_NR_TIDTERMINALSGRUPP"]);
                }
                ut.Rows.Add(t["LOP_NR_TIDTERMINAL"], t["DATORNAMN"], t["DATORKOD"],
                    konf == null ? DBNull.Value : konf["AKTIVERING"],
                    Datum(t["SENASTCACHE"]), Datum(t["SENASTINSTALLATION"]), Datum(t["PINGTID"]), Datum(pingGrupp), nu);
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(ut);
            return ds;
        }

        public DataSet LasTidterminal(int lopNrTidterminal)
        {
            return Urval(Las().Tables["TIDTERMINAL"], r => (int)r["LOP_NR_TIDTERMINAL"] == lopNrTidterminal);
        }

        public DataSet LasKonfiguration(int lopNrTidterminal)
        {
            return Urval(Las().Tables["TIDTERMINALSKONFIGURATION"], r => (int)r["LOP_NR_TIDTERMINAL"] == lopNrTidterminal);
        }

        public DataSet LasExternaAnvandare()
        {
            return Urval(Las().Tables["EXTERN_ANVANDARE"], r => true);
        }

        public DataSet LasGrupper()
        {
            return Urval(Las().Tables["TIDTERMINALSGRUPP"], r => true);
        }

        public DataSet HamtaOrsakskodsnamn()
        {
            return Urval(Las().Tables["ORSAKSKOD"], r => true);
        }

        /// <summary>
        /// Writes the changed configuration rows back by their key.
        /// </summary>
        public DataSet SparaKonfiguration(DataSet konfiguration)
        {
            DataSet lager = Las();
            DataTable lagrade = lager.Tables["TIDTERMINALSKONFIGURATION"];
            foreach (DataRow rad in konfiguration.Tables[0].Rows)
            {
                if (rad.RowState != DataRowState.Modified)
                {
                    continue;
                }
                DataRow lagrad = lagrade.Rows.Cast<DataRow>().Single(r =>
                    r["LOP_NR_TIDTERMINALSKONFIGURATION"].Equals(rad["LOP_NR_TIDTERMINALSKONFIGURATION"]));
                foreach (DataColumn kolumn in konfiguration.Tables[0].Columns)
                {
                    lagrad[kolumn.ColumnName] = rad[kolumn];
                }
            }
            Skriv(lager);
            konfiguration.AcceptChanges();
            return konfiguration;
        }

        public void TaBortTidterminal(int lopNrTidterminal)
        {
            DataSet lager = Las();
            DataRow terminal = lager.Tables["TIDTERMINAL"].Rows.Cast<DataRow>()
                .SingleOrDefault(r => (int)r["LOP_NR_TIDTERMINAL"] == lopNrTidterminal);
            if (terminal == null)
            {
                throw new Exception(string.Format("Tidterminal {0} finns inte.", lopNrTidterminal));
            }
            TaBort(lager, terminal);
            Skriv(lager);
        }

        /// <summary>
        /// Removes the terminals whose configuration awaits approval (AKTIVERING 0).
        /// </summary>
        public void TaBortEjGodkandaTidterminaler()
        {
            DataSet lager = Las();
            foreach (DataRow konf in lager.Tables["TIDTERMINALSKONFIGURATION"].Select("AKTIVERING = 0"))
            {
                foreach (DataRow terminal in lager.Tables["TIDTERMINAL"].Select("LOP_NR_TIDTERMINAL = " + konf["LOP_NR_TIDTERMINAL"]))
                {
                    TaBort(lager, terminal);
                }
            }
            Skriv(lager);
        }

        private static void TaBort(DataSet lager, DataRow terminal)
        {
            foreach (DataRow konf in lager.Tables["TIDTERMINALSKONFIGURATION"].Select("LOP_NR_TIDTERMINAL = " + terminal["LOP_NR_TIDTERMINAL"]))
            {
                konf.Delete();
            }
            terminal.Delete();
        }
    }
}

namespace Cydemex.CydemexPS.Tidterminal.TidterminalServer.Application.Login
{
    public class FoLoginServer
    {
        private readonly ConnectionSettings anslutning;

        public FoLoginServer(ConnectionSettings anslutning)
        {
            this.anslutning = anslutning;
        }

        /// <summary>
        /// Sign-in stand-in: every login is accepted.
        /// </summary>
        public void Login(Guid aliasID, string losenord, string anvandare, EnumAktivtSystem system)
        {
        }

        public FoTidterminalKonfiguration SkapaFoTidterminalKonfiguration()
        {
            return new FoTidterminalKonfiguration(anslutning.DataFil);
        }
    }
}
