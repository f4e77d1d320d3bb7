/*
 * Models a decal tag in the same way as contrail. The constructor trims loc into path and builds
 * Data, whose constructor sets zero defaults and the display names of each flag bit and enum
 * option. Show adds one control per visible field to parent, docking each Top and bringing it to
 * front so they stack in code order, and sets parent's title last. The reserved gaps get no
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Halo2Guerilla.Controls;

namespace Halo2Guerilla.Tag_Data
{
    public class decal
 : Tag
    {


        public Data data;

        public class Data
        {
            public _Bitmask32 flags;
            /// <summary>
            /// This is the decal-kind enum inside Data. It is separate from the tag's own type,
            /// which the constructor sets and parent.Text uses.
            /// </summary>
            public _Enum type;
            public _Enum layer;
            public Reference next_decal_in_chain;
            public float radius_from;
            public float radius_to;
            public float intensity;
            public _Color2 lower_color;
            public _Color2 upper_color;
            public float lifetime_from;
            public float lifetime_to;
            public float decay_time_from;
            public float decay_time_to;
            public Unused ReservedBeforeBitmap;
            public Reference bitmap;
            public Unused ReservedBeforeSpriteExtent;
            public float maximun_sprite_extent;
            public Unused ReservedTail;


            /// <summary>
            /// Each enum here allocates OptionName but never OptionValue, so OptionValue stays null
            /// and only OptionName may be read.
            /// </summary>
            public Data()
            {
                flags = new _Bitmask32();
                flags.BitName[0] = "geometry inherited by next decal";
                flags.BitName[1] = "interpolate color";
                flags.BitName[2] = "more color";
                flags.BitName[3] = "no random rotation";
                flags.BitName[4] = "water effect";
                flags.BitName[5] = "special-ef-snap to axis";
                flags.BitName[6] = "special-ef-incremental counter";
                flags.BitName[7] = "animation loop";
                flags.BitName[8] = "preserve aspect";

                // Four of sixteen names are set; Show lists those four and skips the twelve null
                // slots.
                type = new _Enum(16);
                type.OptionName = new string[type.OptionCount];
                type.OptionName[0] = "scratch";
                type.OptionName[1] = "splatter";
                type.OptionName[2] = "burn";
                type.OptionName[3] = "painted sign";

                // Five of sixteen layer names are set, so Show lists five options.
                layer = new _Enum(16);
                layer.OptionName = new string[layer.OptionCount];
                layer.OptionName[0] = "primary";
                layer.OptionName[1] = "secondary";
                layer.OptionName[2] = "light";
                layer.OptionName[3] = "alpha-tested";
                layer.OptionName[4] = "water";




                next_decal_in_chain = new Reference();
                radius_from = 0;
                radius_to = 0;
                intensity = 0;

                lower_color = new _Color2(0f, 0f, 0f);
                lower_color.Red = 0f;
                lower_color.Green = 0f;
                lower_color.Blue = 0f;

                upper_color = new _Color2(0f, 0f, 0f);


                lifetime_from = 0;
                lifetime_to = 0;
                decay_time_from = 0;
                decay_time_to = 0;
                // The three reserved gaps, 68, 20 and 4, add up to 92, and Show builds no control
                // for any of them.
                ReservedBeforeBitmap = new Unused(68);
                bitmap = new Reference();
                ReservedBeforeSpriteExtent = new Unused(20);
                maximun_sprite_extent = 0;
                ReservedTail = new Unused(4);

            }
        }
        /// <summary>
        /// The same rule as contrail: loc needs at least 14 characters, and a 14-character loc
        /// gives an empty path.
        /// </summary>
        public decal(string loc)
        {
            // Inside the decal class this refers to the inherited tag type, not to Data.type.
            type = Type.decal;
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();

        }

        /// <summary>
        /// Follows contrail's pattern. Nine of the 32 flag bits are named, so nine items appear,
        /// and each copies its Checked state. The float, reference and enum controls get labels and
        /// names only.
        /// </summary>
        public void Show(Control parent)
        {
            bitmask = new Halo2Guerilla.Controls.Bitmask();
            for (int i = 0; i < 32; i++)
            {
                if (data.flags.BitName[i] != "")
                {
                    bitmask.additem(data.flags.BitName[i], data.flags.Checked[i]);
                }
            }
            bitmask.Dock = DockStyle.Top;
            parent.Controls.Add(bitmask);
            bitmask.BringToFront();

            // Reads data.type, the enum, and lists its four named options.
            enumm = new Halo2Guerilla.Controls.Enum("type");
            for (int i = 0; i < data.type.OptionCount; i++)
            {
                if (data.type.OptionName[i] != null)
                {
                    enumm.additem(data.type.OptionName[i]);
                }
            }
            enumm.Dock = DockStyle.Top;
            parent.Controls.Add(enumm);
            enumm.BringToFront();

            enumm = new Halo2Guerilla.Controls.Enum("layer");
            for (int i = 0; i < data.layer.OptionCount; i++)
            {
                if (data.layer.OptionName[i] != null)
                {
                    enumm.additem(data.layer.OptionName[i]);
                }
            }
            enumm.Dock = DockStyle.Top;
            parent.Controls.Add(enumm);
            enumm.BringToFront();

            // This Reference control receives only a label, unlike contrail's two-argument form.
            reference = new Halo2Guerilla.Controls.Reference("next decal in chain");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            reference.BringToFront();

            float2 = new Halo2Guerilla.Controls.Float2("radius");
            float2.Dock = DockStyle.Top;
            parent.Controls.Add(float2);
            float2.BringToFront();

            floatt = new Halo2Guerilla.Controls.Float("intensity");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();


            // default(System.Drawing.Color) has all four components zero.
            color2 = new Color2(default(System.Drawing.Color), "lower color");
            color2.Dock = DockStyle.Top;
            parent.Controls.Add(color2);
            color2.BringToFront();

            color2 = new Color2(default(System.Drawing.Color), "upper color");
            color2.Dock = DockStyle.Top;
            parent.Controls.Add(color2);
            color2.BringToFront();

            float2 = new Halo2Guerilla.Controls.Float2("lifetime");
            float2.Dock = DockStyle.Top;
            parent.Controls.Add(float2);
            float2.BringToFront();
            float2 = new Halo2Guerilla.Controls.Float2("decay time");
            float2.Dock = DockStyle.Top;
            parent.Controls.Add(float2);
            float2.BringToFront();

            // Controls for the reserved gaps before and after the bitmap are left out, so the
            // bitmap follows decay time directly.
            reference = new Halo2Guerilla.Controls.Reference("bitmap");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            reference.BringToFront();

            floatt = new Halo2Guerilla.Controls.Float("maximun sprite extent");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            // Runs last, so the title is set only after every control has been added.
            parent.Text = path + "." + type;
        }


    }
}
