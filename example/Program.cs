// The host's part: a small window that holds the alias plug-in, loads the Tidterminaler plug-in
// and reports alias changes to it, as the host program does.
using System;
using System.Windows.Forms;
using Plugin.Alias;
using PluginInterface;

namespace Systemhantering
{
    public class Vard : Form, IPluginHost, IPluginServices
    {
        public event PluginEvent PluginEvent;

        public Alias Alias { get; private set; }
        public Plugin.UI.Tidterminaler.Main Plugin { get; private set; }

        public Vard()
        {
            Text = "Systemhantering";
            Width = 400;
            Height = 100;
            Alias = new Alias { Dock = DockStyle.Top };
            Alias.Initialize();
            Alias.SelectedConnectionChanged += delegate { PluginEvent?.Invoke(this, new SelectedConnectionChangedEvent()); };
            Controls.Add(Alias);

            Plugin = new Plugin.UI.Tidterminaler.Main();
            Plugin.Host = this;
            Plugin.Initialize();

            Button knapp = new Button { Text = Plugin.Caption, Dock = DockStyle.Bottom };
            knapp.Click += delegate { VisaPlugin(); };
            Controls.Add(knapp);
        }

        public IPluginServices PluginServices
        {
            get { return this; }
        }

        public object GetInstance(Type type)
        {
            return type == typeof(Alias) ? Alias : null;
        }

        /// <summary>
        /// Shows the plug-in's window, a new one once the last was closed.
        /// </summary>
        public void VisaPlugin()
        {
            Plugin.MainInterface.Show();
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Vard vard = new Vard();
            vard.Shown += delegate { vard.VisaPlugin(); };
            Application.Run(vard);
        }
    }
}
