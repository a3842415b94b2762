/*
 * Shows an error as a bold 12-point title strip above a padded message that fills the rest of the
 * panel; Title and Message read and write the two labels' text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Plugin.UI.Tidterminaler
{
    /// <summary>
    /// Panel that shows an error as a title over a message.
    /// </summary>
    public class ErrorMessageControl : UserControl
    {
        private Label labelTitle = new Label();
        private Label labelMessage = new Label();

        public ErrorMessageControl()
        {
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Padding = new Padding(12, 0, 12, 0);
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Height = 40;
            labelTitle.Padding = new Padding(12, 12, 12, 0);
            labelTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            // The message is added first so that the Top-docked title is laid out first and the
            // Fill label takes only the space below it.
            this.Controls.Add(labelMessage);
            this.Controls.Add(labelTitle);
        }

        public string Title
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }
    }
}
