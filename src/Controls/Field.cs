using System;
using System.Windows.Forms;

namespace Halo2Guerilla.Controls
{
    /// <summary>
    /// One row of an editor: a label with the field's name, then its parts from left to right.
    /// </summary>
    public class Field : UserControl
    {
        private int right = 195;

        public Field(string name)
        {
            Height = 26;
            Label label = new Label();
            label.Text = name;
            label.SetBounds(3, 5, 190, 18);
            Controls.Add(label);
        }

        protected void Place(Control part, int width)
        {
            part.SetBounds(right, 3, width, 20);
            right += width + 5;
            Controls.Add(part);
        }

        /// <summary>
        /// Adds a text field that becomes the workspace's selectedControl when it gets the focus.
        /// With a parse rule, text that the rule refuses goes back to the last good value when the
        /// field is left.
        /// </summary>
        protected void AddBox(string text, int width, Predicate<string> parse)
        {
            TextBox box = new TextBox();
            box.Text = text;
            Place(box, width);
            box.Enter += delegate { ((Form1)box.FindForm().MdiParent).selectedControl = box; };
            if (parse != null)
            {
                string good = text;
                box.Leave += delegate
                {
                    if (parse(box.Text))
                        good = box.Text;
                    else
                        box.Text = good;
                };
            }
        }
    }
}
