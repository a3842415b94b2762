/*
 * Holds one time terminal's settings: an activation state, a theme, cache and update intervals, a
 * user number, display flags and two custom button texts. TidterminalDataAccess.LoadConfiguration
 * builds it from a database row, and SaveConfiguration writes its values back into that row. The
 * static methods turn the two enums into Swedish display texts.
 */
using System;

namespace Plugin.UI.Tidterminaler
{
	namespace BO
	{
		public class Tidterminalskonfiguration
		{
			/// <summary>
			/// The database stores this state as an integer and the loader casts it straight to the
			/// enum, so member order sets the stored values: VantarPaGodkannande is 0 and
			/// OfflineTillatEjStamplingar is 4. Reordering or inserting members changes the meaning
			/// of rows that are already saved.
			/// </summary>
			public enum AktiveringsState
			{
				VantarPaGodkannande,				//Väntar på godkännande
				OnlineTillatOfflinestamplingar,		//Online, Tillåt offlinestämplingar
				OnlineTillatEjOfflinestamplingar,	//Online, Tillåt ej offlinestämplingar
				OfflineTillatStamplingar,			//Offline, Tillåt stämplingar
				OfflineTillatEjStamplingar			//Offline, Tillåt ej stämplingar
			}

			/// <summary>
			/// Also stored by position: 0 is Standad and 1 is TerminalServer.
			/// </summary>
			public enum TemaState
			{
				Standad,					//Standard (default)
				TerminalServer				//Resurssnål
			}

			private int lopNrKonfiguration;
			private int lopNrTidterminal;
			private int lopNrAnv;
			private AktiveringsState aktivering;
			private TemaState tema;
			/// <summary>
			/// The three TimeSpan fields are kept in whole seconds in the database (for example 300
			/// becomes 5 minutes), and null maps to DBNull in both directions.
			/// </summary>
			private TimeSpan? cacheTTL;
			private TimeSpan? cacheStartTime;
            private TimeSpan? updateTime;
			private bool visaValkomstsida;
			/// <summary>
			/// The two bools are read from and written to VISA_VALKOMSTSIDA and
			/// FILTRERA_NOLLOR_KONTERING without a null check.
			/// </summary>
			private bool filtreraNollorKontering;
			private string customKnappIn;
			private string customKnappUt;

			public int LopNrKonfiguration
			{
				get { return lopNrKonfiguration; }
				set { lopNrKonfiguration = value; }
			}

			public int LopNrTidterminal
			{
				get { return lopNrTidterminal; }
				set { lopNrTidterminal = value; }
			}

			public AktiveringsState Aktivering
			{
				get { return aktivering; }
				set { aktivering = value; }
			}

			public TemaState Tema
			{
				get { return tema; }
				set { tema = value; }
			}

			/// <summary>
			/// 0 means no user; the loader turns DBNull into 0, and SaveConfiguration writes DBNull
			/// for any value of 0 or below.
			/// </summary>
			public int LopNrAnv
			{
				get { return lopNrAnv; }
				set { lopNrAnv = value; }
			}

			public TimeSpan? CacheTTL
			{
				get { return cacheTTL; }
				set { cacheTTL = value; }
			}

			public TimeSpan? CacheStartTime
			{
				get { return cacheStartTime; }
				set { cacheStartTime = value; }
			}

            public TimeSpan? UpdateTime
            {
                get { return updateTime; }
                set { updateTime = value; }
            }

			public bool VisaValkomstsida
			{
				get { return visaValkomstsida; }
				set { visaValkomstsida = value; }
			}

			public bool FiltreraNollorKontering
			{
				get { return filtreraNollorKontering; }
				set { filtreraNollorKontering = value; }
			}

			/// <summary>
			/// An empty string means no custom text. The loader turns DBNull into string.Empty, and
			/// the saver turns null or empty back into DBNull.
			/// </summary>
			public string CustomKnappIn
			{
				get { return customKnappIn;  }
				set { customKnappIn = value; }
			}

			public string CustomKnappUt
			{
				get { return customKnappUt;  }
				set { customKnappUt = value; }
			}

			/// <summary>
			/// Any integer that is not a declared member, such as a stored 7 cast to the enum,
			/// falls to the default branch and shows "Okänd status".
			/// </summary>
			public static string GetAktiveringStrang(AktiveringsState state)
			{
				switch (state)
				{
                    case AktiveringsState.VantarPaGodkannande:
						return "Väntar på godkännande";
                    case AktiveringsState.OfflineTillatEjStamplingar:
						return "Offline, tillåt ej registreringar";
                    case AktiveringsState.OfflineTillatStamplingar:
						return "Offline, tillåt registreringar";
                    case AktiveringsState.OnlineTillatEjOfflinestamplingar:
						return "Online, tillåt ej offlineregistreringar";
                    case AktiveringsState.OnlineTillatOfflinestamplingar:
						return "Online, tillåt offlineregistreringar";
					default:
						return "Okänd status";
				}
			}

			/// <summary>
			/// Gives the short theme label; values outside the two members fall through to "Okänd
			/// status".
			/// </summary>
			public static string GetTemaStrang(TemaState state)
			{
				switch (state)
				{
                    case TemaState.Standad:
						return "Standard (default)";
                    case TemaState.TerminalServer:
						return "Resurssnål";
					default:
						return "Okänd status";
				}
			}

			/// <summary>
			/// Gives the longer explanatory text for the same theme values, with the same fallback
			/// for undeclared values.
			/// </summary>
			public static string GetTemaBeskrivningStrang(TemaState state)
			{
				switch (state)
				{
                    case TemaState.Standad:
						return "Standardinställning.";
                    case TemaState.TerminalServer:
						return "Inställning optimerad för system med färre färger och sämre prestanda. Rekommenderas då tidterminalen körs via en Terminal Server som inte är inställd på 32 bitars färger eller visas på en skärm med lågt färgdjup.";
					default:
						return "Okänd status";
				}
			}
		}
	}
}
