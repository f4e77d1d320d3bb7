using System.Windows.Forms;

namespace Halo2Guerilla.Controls
{
    public class String : Field
    {
        public String(string name) : base(name)
        {
            AddBox("", 205, null);
        }
    }

    /// <summary>
    /// A reference to another tag: its type, then its path.
    /// </summary>
    public class Reference : Field
    {
        public Reference(string name) : this(name, "")
        {
        }

        public Reference(string name, string type) : base(name)
        {
            Label label = new Label();
            label.Text = type;
            label.BorderStyle = BorderStyle.Fixed3D;
            Place(label, 100);
            AddBox("", 250, null);
        }
    }

    /// <summary>
    /// A drop-down list whose positions match the option indexes, in the order added.
    /// </summary>
    public class Enum : Field
    {
        private ComboBox list = new ComboBox();

        public Enum(string name) : base(name)
        {
            list.DropDownStyle = ComboBoxStyle.DropDownList;
            Place(list, 250);
        }

        public void additem(string option)
        {
            list.Items.Add(option);
            if (list.Items.Count == 1)
                list.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// The alpha (if any), red, green and blue of a colour, and a swatch in that colour.
    /// </summary>
    public class Color : Field
    {
        public Color(System.Drawing.Color color, string name) : this(color, name, true)
        {
        }

        protected Color(System.Drawing.Color color, string name, bool alpha) : base(name)
        {
            if (alpha)
                AddBox(color.A.ToString(), 45, null);
            AddBox(color.R.ToString(), 45, null);
            AddBox(color.G.ToString(), 45, null);
            AddBox(color.B.ToString(), 45, null);
            Label swatch = new Label();
            swatch.BackColor = color;
            swatch.BorderStyle = BorderStyle.FixedSingle;
            Place(swatch, 40);
        }
    }

    public class Color2 : Color
    {
        public Color2(System.Drawing.Color color, string name) : base(color, name, false)
        {
        }
    }
}
