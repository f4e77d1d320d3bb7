/*
 * Models a color table tag: the constructor records the tag type, trims the location into a path
 * and builds empty data, and Show later turns that data into editor controls. Data holds one
 * Color_Variables block with a name and a color. Show reads the color's channels, wraps the name
 * and color controls in a Reflexive panel for that block, and adds only the panel to the parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Halo2Guerilla.Tag_Data
{
    public class color_table : Tag
    {
        public Data data;

        public color_table(string loc)
        {
            type = Tag.Type.color_table;
            // Drops the first 14 characters of loc; a loc shorter than 14 characters throws
            // ArgumentOutOfRangeException.
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();
        }
        public void Show(Control parent)
        {
            // Each channel is a float from 0 to 1, scaled to a byte.
            int red = (int)(data.color_variables.color.Red * 255);
            int green = (int)(data.color_variables.color.Green * 255);
            int blue = (int)(data.color_variables.color.Blue * 255);
            int alpha = (int)(data.color_variables.color.Alpha * 255);

            // The int casts truncate, so 0.5 gives 127 and 1.0 gives 255; FromArgb throws if any
            // channel lands outside 0 to 255.
            Color c = Color.FromArgb(alpha, red, green, blue);

            this.reflexive = new Controls.Reflexive("Color Variables", data.color_variables);
            this.reflexive.Dock = DockStyle.Top;

            this.color = new Controls.Color(c, "Color");
            this.color.Dock = DockStyle.Top;
            this.reflexive.populate(this.color);

            this.stringg = new Controls.String("Name");
            this.stringg.Dock = DockStyle.Top;
            this.reflexive.populate(this.stringg);

            parent.Controls.Add(this.reflexive);

            parent.Text = path + "." + type.ToString();
        }
        public class Data
        {
            public Color_Variables color_variables;
            public Data()
            {
                this.color_variables = new Color_Variables();
            }
            public class Color_Variables : Reflexive
            {
                public _String name;
                public _Color color;
                public Color_Variables()
                {
                    this.name = new _String("", 32);
                    this.color = new _Color(0, 0, 0, 0);

                    this.ChunkCount = 0;
                    // Each block chunk is 48 bytes, 32 of which hold the name.
                    this.ChunkSize = 48;
                    this.OffsetInTag = 0;

                    this.name.Length = 32;
                    this.name.Value = "";
                    this.color.Alpha = 0;
                    this.color.Red = 0;
                    this.color.Green = 0;
                    this.color.Blue = 0;
                }                
            }
        }
    }
}
