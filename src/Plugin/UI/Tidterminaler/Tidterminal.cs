/*
 * Holds one time terminal's record as plain get/set properties with no checks.
 * TidterminalDataAccess.LoadTidterminal fills it from a single database row and leaves the three
 * timestamps null.
 */
using System;

namespace Plugin.UI.Tidterminaler
{
    public class Tidterminal
    {
        private int lopNrTidterminal;
        /// <summary>
        /// Null means the terminal belongs to no group; LoadTidterminal sets null when
        /// LOP_NR_TIDTERMINALSGRUPP is DBNull and otherwise converts the column to int.
        /// </summary>
        private int? lopNrTidterminalsGrupp;
        private string datornamn;
        private string datorkod;
        private string anvandarSID;
        /// <summary>
        /// The three timestamps are nullable, so null stands for "no value known" rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? pingtid;
        private DateTime? senastInstallation;
        private DateTime? senastSynch;

        public int LopNrTidterminal
        {
            get { return lopNrTidterminal; }
            set { lopNrTidterminal = value; }
        }

        public int? LopNrTidterminalsGrupp
        {
            get { return lopNrTidterminalsGrupp; }
            set { lopNrTidterminalsGrupp = value; }
        }

        public string Datornamn
        {
            get { return datornamn; }
            set { datornamn = value; }
        }

        public string Datorkod
        {
            get { return datorkod; }
            set { datorkod = value; }
        }

        public string AnvandarSID
        {
            get { return anvandarSID; }
            set { anvandarSID = value; }
        }

        public DateTime? Pingtid
        {
            get { return pingtid; }
            set { pingtid = value; }
        }

        public DateTime? SenastInstallation
        {
            get { return senastInstallation; }
            set { senastInstallation = value; }
        }

        public DateTime? SenastSynch
        {
            get { return senastSynch; }
            set { senastSynch = value; }
        }    
    }
}
