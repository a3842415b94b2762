/*
 * Data access for time terminal administration: each method calls a FoTidterminalKonfiguration
 * server method, reads the first table of the returned DataSet, and maps its rows to Tidterminal,
 * Tidterminalskonfiguration, group or SignatureEntry objects. Read methods catch every exception,
 * show an error MessageBox and return null, so callers must check for null. SaveConfiguration and
 * RemoveTerminal throw instead, and RemoveUnapprovedTerminals reports failure as false. Saving
 * first reads the current configuration row, overwrites its columns in place, and then hands that
 * same DataSet back to the server.
 */
#region Namnrymder

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Cydemex.CydemexPS.Tidterminal.TidterminalServer;

using Plugin.UI.Tidterminaler;
using BO = Plugin.UI.Tidterminaler.BO;

#endregion

internal class TidterminalDataAccess
{
	internal static Tidterminal LoadTidterminal(FoTidterminalKonfiguration server,
		int lopNrTidterminal)
	{
		try
		{
			DataSet ds = server.LasTidterminal(lopNrTidterminal);

			// Both zero rows and more than one row count as failure; the throw lands in the catch
			// below, so the caller sees a message box and gets null.
			if (ds.Tables[0].Rows.Count != 1)
			{
				throw new Exception();
			}

			DataRow rad = ds.Tables[0].Rows[0];

			Tidterminal te = new Tidterminal();
			// Only the identity, group, name, code and SID columns are mapped here.
			te.LopNrTidterminal = Convert.ToInt32(rad["LOP_NR_TIDTERMINAL"]);

			if (rad["LOP_NR_TIDTERMINALSGRUPP"] == DBNull.Value) te.LopNrTidterminalsGrupp = null;
			else te.LopNrTidterminalsGrupp = Convert.ToInt32(rad["LOP_NR_TIDTERMINALSGRUPP"]);
			
			te.Datornamn = Convert.ToString(rad["DATORNAMN"]);
			te.Datorkod = Convert.ToString(rad["DATORKOD"]);
            te.AnvandarSID = Convert.ToString(rad["ANVANDARSID"]);
	
			return te;
		}
		catch (Exception ex)
		{

			// This catch also covers conversion errors from malformed columns, not only connection
			// problems.
			MessageBox.Show("Det gick inte att läsa upp tidterminalen från databasen. Bekräfta att databasen är tillgänglig.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return null;
		}
	}

	internal static List<SignatureEntry> LoadExternalUsers(FoTidterminalKonfiguration server)
	{
        try
        {
            DataSet ds = server.LasExternaAnvandare();
            // The list capacity is preset to the row count. An empty table gives an empty list, so
            // null only signals a failed read.
            List<SignatureEntry> anvandare = new List<SignatureEntry>(ds.Tables[0].Rows.Count);
            SignatureEntry nyanvandare;

            foreach (DataRow rad in ds.Tables[0].Rows)
            {
                nyanvandare = new SignatureEntry(Convert.ToInt32(rad["LOP_NR_ANV"]),
                                                  Convert.ToString(rad["SIGNATUR"]), Convert.ToString(rad["NAMN"]));
                anvandare.Add(nyanvandare);
            }

            return anvandare;
        }
        catch (Exception ex)
        {
            MessageBox.Show("Det gick inte att läsa upp externa användare från databasen. Bekräfta att databasen är tillgänglig.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
	}

	internal static BO.Tidterminalskonfiguration LoadConfiguration(FoTidterminalKonfiguration server,
		int lopNrTidterminal)
	{
		try
		{
			DataSet dsKonf = server.LasKonfiguration(lopNrTidterminal);

			// A terminal must have exactly one configuration row; otherwise the method ends in the
			// message box and returns null.
			if (dsKonf.Tables[0].Rows.Count != 1)
			{
				throw new Exception();
			}

			DataRow rad = dsKonf.Tables[0].Rows[0];

			BO.Tidterminalskonfiguration konf = new BO.Tidterminalskonfiguration();
			
			konf.LopNrKonfiguration = Convert.ToInt32(rad["LOP_NR_TIDTERMINALSKONFIGURATION"]);
			konf.LopNrTidterminal = Convert.ToInt32(rad["LOP_NR_TIDTERMINAL"]);
			// The stored integer is cast without a range check, so unknown values reach the object
			// and only show up as "Okänd status" in GetAktiveringStrang.
			konf.Aktivering = (BO.Tidterminalskonfiguration.AktiveringsState)Convert.ToInt32(rad["AKTIVERING"]);
			konf.Tema = (BO.Tidterminalskonfiguration.TemaState)Convert.ToInt32(rad["TEMA"]);
			konf.VisaValkomstsida = Convert.ToBoolean(rad["VISA_VALKOMSTSIDA"]);
			konf.FiltreraNollorKontering = Convert.ToBoolean(rad["FILTRERA_NOLLOR_KONTERING"]);
							
			if (rad["CACHE_TTL_SEC"] == DBNull.Value) konf.CacheTTL = null;
			else konf.CacheTTL = TimeSpan.FromSeconds(Convert.ToInt32(rad["CACHE_TTL_SEC"]));

			if (rad["CACHE_STARTIME_SEC"] == DBNull.Value) konf.CacheStartTime = null;
			else konf.CacheStartTime = TimeSpan.FromSeconds(Convert.ToInt32(rad["CACHE_STARTIME_SEC"]));

            if (rad["UPDATE_TIME_SEC"] == DBNull.Value) konf.UpdateTime = null;
            else konf.UpdateTime = TimeSpan.FromSeconds(Convert.ToInt32(rad["UPDATE_TIME_SEC"]));

			// DBNull becomes 0, which SaveConfiguration turns back into DBNull, so a row without a
			// user keeps that state across a load and save.
			if (rad["LOP_NR_ANV"] == DBNull.Value) konf.LopNrAnv = 0;
			else konf.LopNrAnv = Convert.ToInt32(rad["LOP_NR_ANV"]);

			if (rad["CUSTOM_KNAPP_IN"] == DBNull.Value) konf.CustomKnappIn = string.Empty;
			else konf.CustomKnappIn = Convert.ToString(rad["CUSTOM_KNAPP_IN"]);

			if (rad["CUSTOM_KNAPP_UT"] == DBNull.Value) konf.CustomKnappUt = string.Empty;
			else konf.CustomKnappUt = Convert.ToString(rad["CUSTOM_KNAPP_UT"]);

			return konf;
		}
		catch (Exception ex)
		{
			MessageBox.Show("Det gick inte att läsa upp tidterminalskonfiguration från databasen. Bekräfta att databasen är tillgänglig.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return null;
		}
	}

	internal static List<BO.Tidterminalsgrupp> LoadGroups(FoTidterminalKonfiguration server)
	{
		try
		{
			DataSet ds = server.LasGrupper();
			// Each row gives one group with its number and name; an empty table gives an empty
			// list.
			List<BO.Tidterminalsgrupp> grupper = new List<BO.Tidterminalsgrupp>(ds.Tables[0].Rows.Count);
			BO.Tidterminalsgrupp ny;

			foreach (DataRow rad in ds.Tables[0].Rows)
			{
				ny = new BO.Tidterminalsgrupp();
				ny.LopNrGrupp = Convert.ToInt32(rad["LOP_NR_TIDTERMINALSGRUPP"]);
				ny.Namn = Convert.ToString(rad["NAMN"]);
				grupper.Add(ny);
			}

			return grupper;

		}
		catch (Exception ex)
		{
			MessageBox.Show("Det gick inte att läsa upp tidterminalsgrupper från databasen. Bekräfta att databasen är tillgänglig.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return null;
		}
	}

	internal static List<string> LoadCauseCodeNames(FoTidterminalKonfiguration server)
	{
		try
		{
			DataSet ds = server.HamtaOrsakskodsnamn();
			List<string> orsakskoder = new List<string>(ds.Tables[0].Rows.Count);

			foreach (DataRow rad in ds.Tables[0].Rows)
			{
				// ToString on a DBNull cell gives an empty string, so null code texts appear as
				// empty entries rather than failing.
				orsakskoder.Add(rad["STAMPLINGSKOD_TXT"].ToString());
			}

			return orsakskoder;
		}
		catch (Exception ex)
		{
			MessageBox.Show("Det gick inte att läsa upp orsakskoder från databasen. Bekräfta att databasen är tillgänglig.", "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return null;
		}
	}

    internal static bool AssignGroup(FoTidterminalKonfiguration server, BO.Tidterminalskonfiguration konfiguration)
    {
        throw new NotImplementedException("Grupper är inte implementerat.");
    }

	/// <summary>
	/// Updates rather than inserts: the existing row is fetched again by terminal number, and
	/// LopNrKonfiguration and LopNrTidterminal are not written from the object. Any failure is
	/// rethrown as a new Exception with a fixed message.
	/// </summary>
	internal static DataSet SaveConfiguration(FoTidterminalKonfiguration server,
		BO.Tidterminalskonfiguration konfiguration)
	{
		try
		{
			DataSet konfDs = server.LasKonfiguration(konfiguration.LopNrTidterminal);

			// A missing row or a duplicate row stops the save, because there is no single row to
			// update.
			if (konfDs.Tables[0].Rows.Count != 1)
			{
				throw new Exception("Finns ingen konfiguration att uppdatera.");
			}

			DataRow rad = konfDs.Tables[0].Rows[0];

			// Negative numbers are treated like 0 and stored as DBNull.
			if (konfiguration.LopNrAnv > 0)
			{
				rad["LOP_NR_ANV"] = konfiguration.LopNrAnv;
			}
			else
			{
				rad["LOP_NR_ANV"] = DBNull.Value;
			}

			// TotalSeconds is a double, for example 300.0 for 5 minutes; LoadConfiguration reads
			// the value back through Convert.ToInt32.
			if (konfiguration.CacheTTL != null) rad["CACHE_TTL_SEC"] = konfiguration.CacheTTL.Value.TotalSeconds;
			else rad["CACHE_TTL_SEC"] = DBNull.Value;

			if (konfiguration.CacheStartTime != null) rad["CACHE_STARTIME_SEC"] = konfiguration.CacheStartTime.Value.TotalSeconds;
			else rad["CACHE_STARTIME_SEC"] = DBNull.Value;

            if (konfiguration.UpdateTime != null) rad["UPDATE_TIME_SEC"] = konfiguration.UpdateTime.Value.TotalSeconds;
            else rad["UPDATE_TIME_SEC"] = DBNull.Value;

			if (!String.IsNullOrEmpty(konfiguration.CustomKnappIn)) rad["CUSTOM_KNAPP_IN"] = konfiguration.CustomKnappIn;
			else rad["CUSTOM_KNAPP_IN"] = DBNull.Value;

			if (!String.IsNullOrEmpty(konfiguration.CustomKnappUt)) rad["CUSTOM_KNAPP_UT"] = konfiguration.CustomKnappUt;
			else rad["CUSTOM_KNAPP_UT"] = DBNull.Value;

			// The enums are stored by their underlying integer, which ties the database values to
			// the member order in Tidterminalskonfiguration.
			rad["AKTIVERING"] = konfiguration.Aktivering;
			rad["TEMA"] = konfiguration.Tema;
			rad["VISA_VALKOMSTSIDA"] = konfiguration.VisaValkomstsida;
			rad["FILTRERA_NOLLOR_KONTERING"] = konfiguration.FiltreraNollorKontering;

			// The whole DataSet with the edited row is sent to the server, and the server's
			// returned DataSet is passed on to the caller.
			return server.SparaKonfiguration(konfDs);
		}
		catch (Exception ex)
		{
			throw new Exception("Det gick inte att spara tidterminalskonfiguration i databasen. Bekräfta att databasen är tillgänglig.");
		}
	}

    internal static bool CreateGroup(BO.Tidterminalsgrupp grupp)
    {
        throw new NotImplementedException("Grupper är inte implementerat.");
    }

    internal static bool DeleteGroup(BO.Tidterminalsgrupp grupp)
    {
        throw new NotImplementedException("Grupper är inte implementerat.");
    }

	internal static bool RemoveUnapprovedTerminals(FoTidterminalKonfiguration server)
	{
		try
		{
			// Returns true when the server call does not throw; on error the server's own message
			// is shown and false is returned.
			server.TaBortEjGodkandaTidterminaler();
			return true;
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Cydemex PS Systemhantering", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
	}

	internal static bool RemoveTerminal(FoTidterminalKonfiguration server, int lopNrTidterminal)
	{			
		try
		{
			// On success it returns true, and on failure it throws a TidterminalRemovalException
			// with the original exception as inner exception, so it never returns false. Callers
			// must catch that exception, for example when unsynchronized offline registrations
			// block the removal.
			server.TaBortTidterminal(lopNrTidterminal);
			return true;
		}
		catch (Exception ex)
		{
			throw new TidterminalRemovalException("Det gick inte att ta bort tidterminalen från databasen. Bekräfta att databasen är tillgänglig och att det inte finns offlineregistreringar som inte är synkroniserade.", ex);
		}
	}
}
