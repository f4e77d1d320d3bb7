/*
 * A fixed dialog that shows the assembly's name and version in a label and is closed by OK.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Halo2Guerilla.Forms
{
    /// <summary>
    /// The program's name and version, taken from its assembly.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            AssemblyName assembly = typeof(About).Assembly.GetName();
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(260, 90);
            Label label = new Label();
            label.Text = assembly.Name + " " + assembly.Version;
            label.SetBounds(10, 15, 240, 20);
            Controls.Add(label);

            Button ok = new Button();
            ok.Text = "OK";
            // As the accept button with an OK result, Enter or a click closes the modal dialog and
            // returns OK.
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(175, 55, 75, 25);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
