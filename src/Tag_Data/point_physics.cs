/*
 * Models a point physics tag: Data holds a 32-bit flag set, density, three friction values and
 * elasticity, with unused padding alongside them. Show draws a checkbox list of the named flags,
 * then one float control per physical value, then a reference table of material densities. Each
 * control is docked at the top and brought to the front, so they stack in the order added.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Halo2Guerilla.Tag_Data
{
    class point_physics : Tag
    {
        public Data data;

        public point_physics(string loc)
        {
            type = Tag.Type.point_physics;
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();
        }
        public void Show(Control parent)
        {
            bitmask = new Controls.Bitmask();
            // Bits whose name is empty are skipped, so the list holds only the named bits in index
            // order, each with its Checked state.
            for (int j = 0; j < 32; j++)
                if (data.flags.BitName[j] != "")
                    bitmask.additem(data.flags.BitName[j], data.flags.Checked[j]);
            bitmask.Dock = DockStyle.Top;
            parent.Controls.Add(bitmask);
            bitmask.BringToFront();

            // The floatt field is reused: each assignment points it at the newest control, while
            // earlier ones stay in parent.Controls, so after Show it refers only to the last one.
            floatt = new Controls.Float("density");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("air friction");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("water friction");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("surface friction");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("elacticity");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("unknown");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            // Gives density values in grams per millilitre, with water at 1.0, as a guide when
            // filling in the density field.
            this.comment = new Halo2Guerilla.Controls.Comment("Densities g/mL", "air            0.0011\n" +
"snow           0.128\n" +
"cork           0.24\n" +
"cedar          0.43\n" +
"oak            0.866\n" +
"ice            0.897\n" +
"water          1.0\n" +
"soil           1.1\n" +
"cotton         1.491\n" +
"dry earth      1.52\n" +
"sand           1.7\n" +
"granite        2.4\n" +
"glass          2.5\n" +
"iron           7.65\n" +
"steel          7.77\n" +
"lead           11.37\n" +
"uranium        18.74\n" +
"gold           19.3");
            this.comment.Dock = DockStyle.Top;
            parent.Controls.Add(this.comment);
            this.comment.BringToFront();

            parent.Text = path + "." + type.ToString();
        }
        public class Data
        {
            public _Bitmask32 flags;
            public float density;
            public float air_friction;
            public float water_friction;
            public Unused u;
            public float surface_friction;
            public float elasticity;
            public Unused u2;

            public Data()
            {
                flags = new _Bitmask32();

                // Flag indexes are bit positions; these six, from bit 0 up to bit 31, are the only
                // names set here.
                this.flags.BitName[0] = "flamethrower particle collision";
                this.flags.BitName[1] = "collides with structures";
                this.flags.BitName[3] = "collides with water surfaces";
                this.flags.BitName[7] = "uses simple wind";
                this.flags.BitName[15] = "uses dampened wind";
                this.flags.BitName[31] = "no gravity";

                // All physical values start at zero until loaded or edited.
                this.density = 0;
                this.air_friction = 0;
                this.water_friction = 0;
                this.u = new Unused(16);
                this.u.Size = 16;
                this.surface_friction = 0;
                this.elasticity = 0;
                this.u2 = new Unused(0x14);
                this.u2.Size = 0x30;
            }
        }
    }
}
