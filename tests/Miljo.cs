using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using Plugin.UI.Tidterminaler;
using Systemhantering;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tidterminaler.Tests
{
    /// <summary>
    /// The example's host over a fresh copy of the stand-in's settings and data, with the plug-in's
    /// window shown as the host shows it.
    /// </summary>
    public sealed class Miljo : IDisposable
    {
        public const int TerminalAlias = 0, AnnatAlias = 1;

        public string DataFil { get; private set; }
        public Vard Vard { get; private set; }

        public Miljo(int? alias = TerminalAlias)
        {
            DataFil = KopieraData();
            Vard = new Vard();
            Vard.Show();
            if (alias != null)
            {
                ValjAlias(alias.Value);
            }
            Vard.VisaPlugin();
            Pumpa();
        }

        /// <summary>
        /// Copies the stand-in's settings and data to a new folder and points the settings there;
        /// returns the data file.
        /// </summary>
        public static string KopieraData()
        {
            string mapp = Path.Combine(Path.GetTempPath(), "tidterminaler-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mapp);
            foreach (string fil in new[] { "CydemexServerSettings.xml", "Tidterminaler.xml" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fil), Path.Combine(mapp, fil));
            }
            RemotingSettings.SettingsFil = Path.Combine(mapp, "CydemexServerSettings.xml");
            return Path.Combine(mapp, "Tidterminaler.xml");
        }

        /// <summary>
        /// The stored data as it is in the file now.
        /// </summary>
        public DataSet Lager()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(DataFil, XmlReadMode.ReadSchema);
            return ds;
        }

        public MainInterface Fonster
        {
            get { return (MainInterface)Vard.Plugin.MainInterface; }
        }

        public void ValjAlias(int index)
        {
            Vard.Alias.Controls.OfType<ComboBox>().Single().SelectedIndex = index;
            Pumpa();
        }

        public T Hitta<T>(string namn) where T : Control
        {
            return (T)Fonster.Controls.Find(namn, true).Single();
        }

        public ListView Lista
        {
            get { return Hitta<ListView>("listViewTidterminaler"); }
        }

        public string[][] Rader
        {
            get { return Lista.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray(); }
        }

        /// <summary>
        /// Selects the given row in place of the first, as a click on it does, and lets the editor load it.
        /// </summary>
        public void Valj(int rad)
        {
            Lista.Items[0].Selected = false;
            Lista.Items[rad].Selected = true;
            Pumpa();
        }

        public static void Pumpa()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs the action and answers each message box it shows; returns their texts.
        /// </summary>
        public static List<string> Svara(DialogResult svar, Action handling)
        {
            List<string> texter = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    texter.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == svar.ToString()).PerformClick();
                }
            };
            timer.Start();
            try
            {
                handling();
                Pumpa();
            }
            finally
            {
                timer.Dispose();
            }
            return texter;
        }

        public void Dispose()
        {
            if (!Vard.Plugin.MainInterface.IsDisposed)
            {
                Vard.Plugin.MainInterface.Close();
            }
            Vard.Close();
            Vard.Dispose();
            Pumpa();
        }
    }
}
