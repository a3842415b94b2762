// Stand-in for the terminal server's client configuration: the connections (aliases) of the
// settings file, the remoting settings and version, and the enums the plug-in names. The settings
// file lists each connection with its id, name, use for terminals, user, system and data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Cydemex.CydemexPS.Server.Configuration.CydemexServerSettings.Connections;

namespace Cydemex.CydemexPS.Server.Configuration.CydemexServerSettings.Connections
{
    public class ConnectionSettings
    {
        public Guid ID { get; set; }
        public string Namn { get; set; }
        public bool UseAsTidterminalAlias { get; set; }
        public RemotingSettings.RemotingSettings.DelSystem System { get; set; }
        public TidterminalSettings TidterminalSettings { get; set; }

        /// <summary>
        /// The data file of the connection's database, resolved against the settings file's folder.
        /// </summary>
        public string DataFil { get; set; }

        public override string ToString()
        {
            return Namn;
        }
    }

    public class TidterminalSettings
    {
        public Authentication Authentication { get; set; }
    }

    public class Authentication
    {
        public string User { get; set; }
    }
}

namespace Cydemex.CydemexPS.Server.Configuration.RemotingSettings
{
    public static class RemotingSettings
    {
        public enum DelSystem
        {
            Cydemex,
            Gemensam
        }

        /// <summary>
        /// The settings file; by default beside the program.
        /// </summary>
        public static string SettingsFil = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CydemexServerSettings.xml");

        public static List<ConnectionSettings> Connections { get; private set; }

        public static bool IsInitialized
        {
            get { return Connections != null; }
        }

        /// <summary>
        /// Reads the connections of the settings file.
        /// </summary>
        public static void Initialize()
        {
            string mapp = Path.GetDirectoryName(Path.GetFullPath(SettingsFil));
            Connections = XDocument.Load(SettingsFil).Root.Elements("Connection").Select(e => new ConnectionSettings
            {
                ID = new Guid((string)e.Attribute("ID")),
                Namn = (string)e.Attribute("Namn"),
                UseAsTidterminalAlias = (bool)e.Attribute("UseAsTidterminalAlias"),
                System = (DelSystem)Enum.Parse(typeof(DelSystem), (string)e.Attribute("System")),
                TidterminalSettings = new TidterminalSettings { Authentication = new Authentication { User = (string)e.Attribute("User") } },
                DataFil = Path.Combine(mapp, (string)e.Attribute("DataFil") ?? ""),
            }).ToList();
        }
    }

    public class RemotingVersion
    {
        /// <summary>
        /// The stand-in's server accepts every client and version.
        /// </summary>
        public RemotingVersion(string klient, string server, string version, RemotingSettings.DelSystem delSystem)
        {
        }
    }
}

namespace Cydemex.CydemexPS.Server.Common
{
    public static class RemotingHelper
    {
        public static string ReadCydemexServerVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}

namespace Cydemex.CydemexPS.NLB
{
    public enum AffinityOption
    {
        Session
    }
}

namespace Cydemex.CydemexPS.Tools.Settings
{
    public enum EnumAktivtSystem
    {
        Tidterminal
    }
}
