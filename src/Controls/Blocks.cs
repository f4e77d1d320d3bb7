using System.Drawing;
using System.Windows.Forms;

namespace Halo2Guerilla.Controls
{
    /// <summary>
    /// A titled box for a block of the record, showing its element count; it grows to fit the
    /// controls put in it.
    /// </summary>
    public class Reflexive : UserControl
    {
        private GroupBox box = new GroupBox();

        public Reflexive(string name, Tag_Data.Reflexive data)
        {
            box.Text = name + " (count: " + data.ChunkCount + ")";
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Fit();
        }

        public void populate(Control control)
        {
            control.SizeChanged += delegate { Fit(); };
            box.Controls.Add(control);
            Fit();
        }

        private void Fit()
        {
            int height = 28;
            foreach (Control control in box.Controls)
                height += control.Height;
            Height = height;
        }
    }

    /// <summary>
    /// One check box per named bit, stacked.
    /// </summary>
    public class Bitmask : UserControl
    {
        public Bitmask()
        {
            Height = 4;
        }

        public void additem(string bitName, bool isChecked)
        {
            CheckBox check = new CheckBox();
            check.Text = bitName;
            check.Checked = isChecked;
            check.SetBounds(3, Height - 2, 400, 20);
            Controls.Add(check);
            Height += 20;
        }
    }

    /// <summary>
    /// A bold title with, when given, a fixed-width text under it.
    /// </summary>
    public class Comment : UserControl
    {
        public Comment(string title) : this(title, null)
        {
        }

        public Comment(string title, string text)
        {
            Label head = new Label();
            head.Text = title;
            head.Font = new Font(Font, FontStyle.Bold);
            head.SetBounds(3, 5, 400, 18);
            Controls.Add(head);
            Height = 26;
            if (text != null)
            {
                Label body = new Label();
                body.Text = text;
                body.Font = new Font(FontFamily.GenericMonospace, 8.25f);
                body.Location = new Point(3, 24);
                body.Size = body.PreferredSize;
                Controls.Add(body);
                Height = body.Bottom + 4;
            }
        }
    }
}
