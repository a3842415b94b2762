/*
 * Plain data holder for a terminal group: a number and a name. ToString returns the name, so a
 * ListBox holding these objects shows the group names and, when sorted, orders by them.
 */
namespace Plugin.UI.Tidterminaler.BO
{
    /// <summary>
    /// Tidterminalsgrupp.
    /// </summary>
    public class Tidterminalsgrupp
    {
        private int _lopNrGrupp;
        private string _namn;

        /// <summary>
        /// LopNrGrupp.
        /// </summary>
        public int LopNrGrupp
        {
            get { return _lopNrGrupp; }
            set { _lopNrGrupp = value; }
        }

        /// <summary>
        /// Namn.
        /// </summary>
        public string Namn
        {
            get { return _namn; }
            set { _namn = value; }
        }

        /// <summary>
        /// Override.
        /// </summary>
        /// <returns>Namnet.</returns>
        public override string ToString()
        {
            return Namn;
        }
    }
}
