/*
 * Plug-in entry point that a host loads, supplying fixed name, caption and category texts. It
 * builds the docked main window lazily and forwards the host's connection-change events to its own
 * AliasChanged event while that window is open. It resolves an Alias instance from the host's
 * services, or builds its own when no host is present.
 */
using log4net;
using System.Reflection;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;
using PluginInterface;
using Plugin.Alias;

namespace Plugin.UI.Tidterminaler
{
    public class Main : UIPluginBase
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public delegate void AliasChangedDelegate();

        /// <summary>
        /// Raised only for Plugin.Alias.SelectedConnectionChangedEvent, and only while a window
        /// created through MainInterface is subscribed to the host.
        /// </summary>
        public event AliasChangedDelegate AliasChanged;

        #region Public methods

        public override string Name
        {
            get
            {
                return "Tidterminaler";
            }
        }

        public override string Description
        {
            get
            {
                return "Verktyg för att administrera tidterminaler.";
            }
        }

        public override string Author
        {
            get
            {
                return "Cydemex Lön AB";
            }
        }

        public override void Initialize()
        {

        }

        public override void Dispose()
        {
        }

        public override string Caption
        {
            get
            {
                return "Tidterminaler";
            }
        }

        public override UIPluginCategory Category
        {
            get
            {
                return UIPluginCategory.Edit;
            }
        }

        private MainInterface mainInterface;
        public override DockContent MainInterface
        {
            get
            {
                // A closed window is disposed, so reopening builds a new one and subscribes to the
                // host again. The same instance is returned while it is alive.
                if (mainInterface == null || mainInterface.IsDisposed)
                {
                    mainInterface = new MainInterface(this);
                    host.PluginEvent += new PluginInterface.PluginEvent(this.host_PluginEvent);

                    //Rensa upp
                    mainInterface.FormClosing += delegate(object sender, FormClosingEventArgs e)
                    {
                        // A new delegate with the same target and method compares equal, so this
                        // removes the earlier subscription and stops host events reaching a closed
                        // window.
                        host.PluginEvent -= new PluginInterface.PluginEvent(this.host_PluginEvent);
                    };
                }

                return mainInterface;
            }
        }

        private void host_PluginEvent(object sender, PluginEventArgs e)
        {
            if (e is Plugin.Alias.SelectedConnectionChangedEvent)
            {
                // With no subscribers the event field is null, and invoking it would throw.
                if (AliasChanged != null)
                {
                    this.AliasChanged();
                }
            }
        }
        #endregion

        #region Plug-in environment utilities

        public override bool IsInPluginEnvironment
        {
            get { return this.host != null; }
        }

        private Plugin.Alias.Alias _alias;

        public Plugin.Alias.Alias Alias
        {
            get
            {
                // Resolved at most once and cached, so later reads return the same instance.
                if (this._alias == null)
                {
                    if (this.IsInPluginEnvironment)
                    {
                        this._alias = (Alias.Alias)this.Host.PluginServices.GetInstance(typeof(Alias.Alias));
                    }
                    else
                    {
                        // Without a host nothing supplies an instance, so one is created here and
                        // Initialize is called on it before it is returned.
                        this._alias = new  Alias.Alias();
                        this._alias.Initialize();
                    }
                }

                return this._alias;
            }
        }

        #endregion
    }
}
