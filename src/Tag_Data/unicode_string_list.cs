/*
 * Models a unicode string list tag. The constructor trims loc into path and builds Data, which
 * holds a reserved header of size 16 followed by an offset and count pair for each of nine
 * languages, all starting at zero. Show adds one Short control per offset and per count, 18 in
 * all, docked Top and brought to front so they appear top to bottom in field order. It then sets
 * parent's title. The header gets no control.
 */
using System;
using System.Windows.Forms;
using Halo2Guerilla.Controls;

namespace Halo2Guerilla.Tag_Data
{
    public class unicode_string_list : Tag
    {
        public Data data;

        public class Data
        {

            /// <summary>
            /// Each offset and count is a UInt16, so each ranges from 0 to 65535.
            /// </summary>
            public Unused ReservedHeader;
            public UInt16 english_string_offset;
            public UInt16 english_string_count;
            public UInt16 japanese_string_offset;
            public UInt16 japanese_string_count;
            public UInt16 german_string_offset;
            public UInt16 german_string_count;
            public UInt16 french_string_offset;
            public UInt16 french_string_count;
            public UInt16 spanish_string_offset;
            public UInt16 spanish_string_count;
            public UInt16 italian_string_offset;
            public UInt16 italian_string_count;
            public UInt16 korean_string_offset;
            public UInt16 korean_string_count;
            public UInt16 chinese_string_offset;
            public UInt16 chinese_string_count;
            public UInt16 portuguese_string_offset;
            public UInt16 portuguese_string_count;

            /// <summary>
            /// Zero is already the C# default for UInt16, so these assignments leave the values the
            /// same as a bare construction would.
            /// </summary>
            public Data()
            {
                ReservedHeader = new Unused(16);
                english_string_offset = 0;
                english_string_count = 0;
                japanese_string_offset = 0;
                japanese_string_count = 0;
                german_string_offset = 0;
                german_string_count = 0;
                french_string_offset = 0;
                french_string_count = 0;
                spanish_string_offset = 0;
                spanish_string_count = 0;
                italian_string_offset = 0;
                italian_string_count = 0;
                korean_string_offset = 0;
                korean_string_count = 0;
                chinese_string_offset = 0;
                chinese_string_count = 0;
                portuguese_string_offset = 0;
                portuguese_string_count = 0;

            }
        }
        /// <summary>
        /// loc must be at least 14 characters; the first 14 are dropped to form path, and a shorter
        /// loc throws ArgumentOutOfRangeException.
        /// </summary>
        public unicode_string_list(string loc)
        {
            type = Type.unicode_strings_list;
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();
        }


        /// <summary>
        /// Controls carry labels only; no value from data is passed to them. Each language adds its
        /// offset control and then its count control, English first, matching Data's field order.
        /// Adding a language means a new field pair, zeroing it in the constructor and two controls
        /// here in the same position.
        /// </summary>
        public void Show(Control parent)
        {

            // Every Short here passes false as its second argument, while contrail passes true.
            shortt = new Halo2Guerilla.Controls.Short("english string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("english string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("japanese string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("japanese string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("german string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("german string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("french string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("french string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("spanish string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("spanish string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("italian string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("italian string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("korean string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("korean string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("chinese string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("chinese string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            shortt = new Halo2Guerilla.Controls.Short("portuguese string offset", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            // The last control built, so after Show the shortt field refers to this portuguese
            // count control.
            shortt = new Halo2Guerilla.Controls.Short("portuguese string count", false);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();




            // Set after all 18 controls are added, the title is path, a dot, and then the text of
            // type.
            parent.Text = path + "." + type;

        }

    }



}
