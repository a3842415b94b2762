// Stand-in for the host program's plug-in interface (namespace PluginInterface): the types that a
// UI plug-in derives from and receives from the host. The host itself is not here.
using System;
using WeifenLuo.WinFormsUI.Docking;

namespace PluginInterface
{
    public enum UIPluginCategory
    {
        Edit
    }

    public delegate void PluginEvent(object sender, PluginEventArgs e);

    public class PluginEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Services the host hands out to its plug-ins, such as the shared alias plug-in.
    /// </summary>
    public interface IPluginServices
    {
        object GetInstance(Type type);
    }

    public interface IPluginHost
    {
        event PluginEvent PluginEvent;
        IPluginServices PluginServices { get; }
    }

    public abstract class UIPluginBase
    {
        protected IPluginHost host;

        /// <summary>
        /// Set by the host when it loads the plug-in.
        /// </summary>
        public IPluginHost Host
        {
            get { return host; }
            set { host = value; }
        }

        public abstract string Name { get; }
        public abstract string Description { get; }
        public abstract string Author { get; }
        public abstract string Caption { get; }
        public abstract UIPluginCategory Category { get; }
        public abstract DockContent MainInterface { get; }
        public abstract bool IsInPluginEnvironment { get; }
        public abstract void Initialize();
        public abstract void Dispose();
    }
}
