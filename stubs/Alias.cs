// Stand-in for the host's alias plug-in (namespace Plugin.Alias): a control that lists the
// connections of the settings file and lets the user choose one. Nothing is chosen at start.
using System;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.CydemexServerSettings.Connections;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using PluginInterface;

namespace Plugin.Alias
{
    /// <summary>
    /// Raised through the host when another alias is chosen.
    /// </summary>
    public class SelectedConnectionChangedEvent : PluginEventArgs
    {
    }

    public class DependentBinPath
    {
        public RemotingSettings.DelSystem System { get; set; }
    }

    public class Alias : UserControl
    {
        private readonly ComboBox comboAlias = new ComboBox();

        public event EventHandler SelectedConnectionChanged;

        public Alias()
        {
            comboAlias.DropDownStyle = ComboBoxStyle.DropDownList;
            comboAlias.Dock = DockStyle.Fill;
            comboAlias.SelectedIndexChanged += delegate { SelectedConnectionChanged?.Invoke(this, EventArgs.Empty); };
            Controls.Add(comboAlias);
            Height = comboAlias.Height;
        }

        /// <summary>
        /// Reads the connections of the settings file into the list.
        /// </summary>
        public void Initialize()
        {
            RemotingSettings.Initialize();
            comboAlias.Items.Clear();
            comboAlias.Items.AddRange(RemotingSettings.Connections.ToArray());
        }

        public bool HasSelection
        {
            get { return SelectedConnection != null; }
        }

        public ConnectionSettings SelectedConnection
        {
            get { return comboAlias.SelectedItem as ConnectionSettings; }
        }

        public DependentBinPath CurrentDependendentBinPath
        {
            get { return new DependentBinPath { System = SelectedConnection.System }; }
        }
    }
}
