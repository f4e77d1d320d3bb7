using System.Windows.Forms;
using Halo2Guerilla.Tag_Data;

namespace Halo2Guerilla.Forms
{
    /// <summary>
    /// Asks for the type of a new tag: every type that has an editor form.
    /// </summary>
    public class NewDialog : Form
    {
        public Tag.Type selected_type;

        public NewDialog()
        {
            Text = "New";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(250, 240);
            ListBox list = new ListBox();
            list.SetBounds(10, 10, 230, 185);
            // physics has no Show method, so there is no form for it.
            foreach (Tag.Type type in System.Enum.GetValues(typeof(Tag.Type)))
                if (type != Tag_Data.Tag.Type.physics)
                    list.Items.Add(type);
            list.SelectedIndex = 0;
            Controls.Add(list);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(80, 205, 75, 25);
            ok.Click += delegate { selected_type = (Tag.Type)list.SelectedItem; };
            Controls.Add(ok);
            AcceptButton = ok;

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(165, 205, 75, 25);
            Controls.Add(cancel);
            CancelButton = cancel;
        }
    }
}
