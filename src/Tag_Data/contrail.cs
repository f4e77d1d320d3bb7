/*
 * Models a contrail tag: the constructor derives path from its argument and builds Data, whose
 * constructor sets zero defaults and the display names of each flag bit and enum option. Show
 * walks those names to build a column of WinForms editor controls on parent. It nests the
 * point-state controls inside a Reflexive control and sets parent's title last. Each control is
 * docked Top and brought to front right after it is added, so the controls stack top to bottom in
 * the order the code creates them. The inherited control fields serve as scratch, so after Show
 * each one holds only the last control of its kind.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Halo2Guerilla.Controls;

namespace Halo2Guerilla.Tag_Data
{
    class contrail : Tag
    {



        /// <summary>
        /// The constructor builds this, so Show can read it and every nested object without null
        /// checks.
        /// </summary>
        public Data data;
        /// <summary>
        /// Each Unused field records the size of a reserved gap, and its name ties it to the field
        /// before or after it.
        /// </summary>
        public class Data
        {
            public _Bitmask32 flags;
            public float point_generation_rate;
            public float min_point_velocity;
            public float max_point_velocity;
            public float point_velocity_cone_angle;
            public float inherited_velocity_fraction;
            public _Enum render_type;
            public Unused ReservedAfterRenderType;
            public float texture_repeats_u;
            public float texture_repeats_v;
            public float texture_animation_u;
            public float texture_animation_v;
            public float texture_animation_rate;
            public Reference contrail_bitmap;
            public Int16 first_sequence;
            public Int16 sequence_count;
            public Unused ReservedAfterSequenceCount;
            public _Enum framebuffer_blend_function;
            public _Enum framebuffer_fade_mode;
            public _Bitmask32 map_flags;
            public Unused ReservedAfterMapFlags;
            public Reference secondary_map;
            public Unused ReservedAfterSecondaryMap;

            public _Enum Anchor;
            public _Bitmask16 flags2 ;
            public Unused ReservedAfterFlags2;
            public pointStates point_states; 

            
            
           
 

            /// <summary>
            /// Gives names only to the slots that mean something. Bitmask bits without a name stay
            /// "" and enum options without a name stay null, and those are the two tests Show uses
            /// to skip them.
            /// </summary>
            public Data()
            {
                flags = new _Bitmask32();
                flags.BitName[0] = "first point unfaded";
                flags.BitName[1] = "last point unfaded";
                flags.BitName[2] = "points start pinned to media";
                flags.BitName[3] = "points start pinned to ground";
                flags.BitName[4] = "points always pinned to media";
                flags.BitName[5] = "points always pinned to ground";
                flags.BitName[6] = "edge effects fade slowly";
                point_generation_rate = 0;
                min_point_velocity = 0;
                max_point_velocity = 0;
                point_velocity_cone_angle = 0;
                inherited_velocity_fraction = 0;
                // Sixteen slots are allocated but only six get names, so slots 6 to 15 stay null
                // and Show lists six options.
                render_type = new _Enum(16);
                render_type.OptionName = new string[render_type.OptionCount];
                // OptionValue is sized to match but left all zero; Show reads only OptionName.
                render_type.OptionValue= new int[render_type.OptionCount];
                render_type.OptionName[0] = "verticle orientation";
                render_type.OptionName[1] = "horizontal orientation";
                render_type.OptionName[2] = "media mapped";
                render_type.OptionName[3] = "ground mapped";
                render_type.OptionName[4] = "viewer facing";
                render_type.OptionName[5] = "double-marker linked";
                ReservedAfterRenderType = new Unused(2);
                texture_repeats_u = 0;
                texture_repeats_v = 0;
                texture_animation_u = 0;
                texture_animation_v = 0;
                texture_animation_rate = 0;
                contrail_bitmap = new Reference();
                first_sequence = 0;
                sequence_count = 0;
                ReservedAfterSequenceCount = new Unused(40);
                // Same pattern: sixteen slots, eight named, so slots 8 to 15 stay null.
                framebuffer_blend_function = new _Enum(16);
                framebuffer_blend_function.OptionName = new string[framebuffer_blend_function.OptionCount];
                framebuffer_blend_function.OptionValue = new int[framebuffer_blend_function.OptionCount];
                framebuffer_blend_function.OptionName[0] = "alpha blend";
                framebuffer_blend_function.OptionName[1] = "multiply";
                framebuffer_blend_function.OptionName[2] = "double multiply";
                framebuffer_blend_function.OptionName[3] = "add";
                framebuffer_blend_function.OptionName[4] = "subtract";
                framebuffer_blend_function.OptionName[5] = "component min";
                framebuffer_blend_function.OptionName[6] = "component max";
                framebuffer_blend_function.OptionName[7] = "alpha-multiply-add";
                // Four of sixteen fade-mode slots are named, so Show lists four options.
                framebuffer_fade_mode = new _Enum(16);
                framebuffer_fade_mode.OptionName = new string[framebuffer_fade_mode.OptionCount];
                framebuffer_fade_mode.OptionValue = new int[framebuffer_fade_mode.OptionCount];
                framebuffer_fade_mode.OptionName[0] = "none";
                framebuffer_fade_mode.OptionName[1] = "fade when perpendicular";
                framebuffer_fade_mode.OptionName[2] = "fade when parallel";
                framebuffer_fade_mode.OptionName[3] = "fade after duration";
                // Only bit 0 is named, so Show's 32-step loop adds a single item for this mask.
                map_flags = new _Bitmask32();
                map_flags.BitName[0] = "unfiltered";
                ReservedAfterMapFlags = new Unused(28);
                secondary_map = new Reference();
                ReservedAfterSecondaryMap = new Unused(36);
                // Three named options out of sixteen; Show lists those three.
                Anchor = new _Enum(16);
                Anchor.OptionName = new string[Anchor.OptionCount];
                Anchor.OptionValue = new int[Anchor.OptionCount];
                Anchor.OptionName[0] = "with primary";
                Anchor.OptionName[1] = "with screen space";
                Anchor.OptionName[2] = "zsprite";
                // A 16-bit mask: Show must loop only to 16 here, because going to 32 would index
                // past the 16-element arrays.
                flags2 = new _Bitmask16();
                flags2.BitName[0] = "unfiltered";
                ReservedAfterFlags2 = new Unused(48);
                // Created with a chunk count of 0, and its colours are all zero, which the colour
                // code in Show converts.
                point_states = new pointStates();
            }

            /// <summary>
            /// Describes a repeated block: the constructor sets the inherited ChunkCount, ChunkSize
            /// and OffsetInTag first, then its own fields.
            /// </summary>
            public class pointStates : Reflexive
            {
                public float duration_from;
                public float duration_to;
                public float transition_from;
                public float transition_to;
                public Reference contrail_smoke_physics;
                public float trail_width;
                public _Color lower_color;
                public _Color upper_color;
                public _Bitmask32 scale;

                public pointStates()
                {
                    ChunkCount = 0;
                    ChunkSize = 64;
                    OffsetInTag = 0xE8;
                    duration_from = 0;
                    duration_to = 0;
                    transition_from = 0;
                    transition_to = 0;
                    contrail_smoke_physics = new Reference();
                    trail_width = 0;
                    // Show reads both colours without a null check, so they must exist before Show
                    // runs.
                    lower_color = new _Color(0, 0, 0, 0);
                    upper_color = new _Color(0, 0, 0, 0);
                    // Six of the 32 scale bits are named; the other 26 stay empty and produce no
                    // items.
                    scale = new _Bitmask32();
                    scale.BitName[0] = "duration";
                    scale.BitName[1] = "duration delta";
                    scale.BitName[2] = "transition duration";
                    scale.BitName[3] = "transition duration delta";
                    scale.BitName[4] = "width";
                    scale.BitName[5] = "color";
                }
            }

          
        }
        /// <summary>
        /// loc must be at least 14 characters long. The first 14 are dropped, so a 20-character loc
        /// leaves a 6-character path, and a shorter loc makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public contrail(string loc)
        {
            type = Type.contrail;
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();

        }

        /// <summary>
        /// Uses names and flag states only. The float, short and reference controls get labels,
        /// bitmask items copy each named bit's Checked state, and only the two colour controls get
        /// values from data. Calling Show twice adds a second full set of controls to parent.
        /// </summary>
        public void Show(Control parent)
        {
            bitmask = new Halo2Guerilla.Controls.Bitmask();
            // The bound of 32 matches the _Bitmask32 array length; bits 0 to 6 are named, so seven
            // items appear.
            for (int i = 0; i < 32; i++)
            {
                if (data.flags.BitName[i] != "")
                {
                    bitmask.additem(data.flags.BitName[i], data.flags.Checked[i]);
                }
            }
            bitmask.Dock = DockStyle.Top;
            parent.Controls.Add(bitmask);
            // WinForms docks controls from the back of the z-order forward, so bringing each new
            // Top-docked control to the front places it below the ones added before it.
            bitmask.BringToFront();

            comment = new Halo2Guerilla.Controls.Comment("Point Creation");
            comment.Dock = DockStyle.Top;
            parent.Controls.Add(comment);
            comment.BringToFront();

            floatt = new Float("point generation rate");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            float2 = new Float2("point velocity");
            float2.Dock = DockStyle.Top;
            parent.Controls.Add(float2);
            float2.BringToFront();

            floatt = new Float("point velocity cone angle");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Float("inherited velocity fraction");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            comment = new Halo2Guerilla.Controls.Comment("Rendering");
            comment.Dock = DockStyle.Top;
            parent.Controls.Add(comment);
            comment.BringToFront();


            enumm = new Halo2Guerilla.Controls.Enum("render type");
            // Runs to OptionCount, 16, and skips null names, so six items appear. An item's
            // position matches its slot index only because the named slots are contiguous from 0.
            for (int i = 0; i < data.render_type.OptionCount; i++)
            {
                if (data.render_type.OptionName[i] != null)
                {
                    enumm.additem(data.render_type.OptionName[i]);
                }
            }
            enumm.Dock = DockStyle.Top;
            parent.Controls.Add(enumm);
            enumm.BringToFront();

            floatt = new Float("texture repeats u");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Float("texture repeats v");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Float("texture animation u");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Float("texture animation v");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Float("texture animation rate");
            floatt.Dock = DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            reference = new Halo2Guerilla.Controls.Reference("contrail bitmap", "bitmap");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            reference.BringToFront();


            shortt = new Short("first sequence",true);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();

            shortt = new Short("sequence count",true);
            shortt.Dock = DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();
            
            



            // Eight named slots, so eight blend options are added.
            enumm = new Halo2Guerilla.Controls.Enum("framebuffer blend function");
            for (int i = 0; i < data.framebuffer_blend_function.OptionCount; i++)
            {
                if (data.framebuffer_blend_function.OptionName[i] != null)
                {
                    enumm.additem(data.framebuffer_blend_function.OptionName[i]);
                }
            }
            enumm.Dock = DockStyle.Top;
            parent.Controls.Add(enumm);
            enumm.BringToFront();

            // Four named slots, so four fade options are added.
            enumm = new Halo2Guerilla.Controls.Enum("framebuffer fade mode");
            for (int i = 0; i < data.framebuffer_fade_mode.OptionCount; i++)
            {
                if (data.framebuffer_fade_mode.OptionName[i] != null)
                {
                    enumm.additem(data.framebuffer_fade_mode.OptionName[i]);
                }
            }
            enumm.Dock = DockStyle.Top;
            parent.Controls.Add(enumm);
            enumm.BringToFront();


            // Only map_flags bit 0 has a name, so this control gets one item.
            bitmask = new Halo2Guerilla.Controls.Bitmask();
            for (int i = 0; i < 32; i++)
            {
                if (data.map_flags.BitName[i] != "")
                {
                    bitmask.additem(data.map_flags.BitName[i], data.map_flags.Checked[i]);
                }
            }
            bitmask.Dock = DockStyle.Top;
            parent.Controls.Add(bitmask);
            bitmask.BringToFront();

            comment = new Halo2Guerilla.Controls.Comment("Secondary Map", "Optional multitextured second map");
            comment.Dock = DockStyle.Top;
            parent.Controls.Add(comment);
            comment.BringToFront();

            reference = new Halo2Guerilla.Controls.Reference("secondary map", "bitmap");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            reference.BringToFront();

            enumm = new Halo2Guerilla.Controls.Enum("Anchor");

            // Stops at Anchor's OptionCount of 16; three names are set, so three items are added.
            for (int i = 0; i < data.Anchor.OptionCount; i++)
            {
                if (data.Anchor.OptionName[i] != null)
                {
                    enumm.additem(data.Anchor.OptionName[i]);
                }
            }
            enumm.Dock = DockStyle.Top;
            parent.Controls.Add(enumm);
            enumm.BringToFront();

            bitmask = new Halo2Guerilla.Controls.Bitmask();
            // Loops to 16 because flags2 is a _Bitmask16; one named bit gives one item.
            for (int i = 0; i < 16; i++)
            {
                if (data.flags2.BitName[i] != "")
                {
                    bitmask.additem(data.flags2.BitName[i], data.flags2.Checked[i]);
                }
            }
            bitmask.Dock = DockStyle.Top;
            parent.Controls.Add(bitmask);
            bitmask.BringToFront();

            // This control receives data.point_states itself, and every control after it goes into
            // it through populate instead of onto parent.
            reflexive = new Halo2Guerilla.Controls.Reflexive("Point States", data.point_states);
            reflexive.Dock = DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();
          
            // Each channel is a float from 0 to 1, scaled to the 0 to 255 that FromArgb needs, so
            // the defaults of 0 give transparent black.
            int r1 = (int)(data.point_states.lower_color.Red * 255);
            int g1 = (int)(data.point_states.lower_color.Green * 255);
            int b1 = (int)(data.point_states.lower_color.Blue * 255);
            int a1 = (int)(data.point_states.lower_color.Alpha * 255);
            // FromArgb takes alpha first, and each argument must lie in 0 to 255 or it throws
            // ArgumentException, so a channel below 0 or above 1 fails here. The int cast
            // truncates: 0.5 times 255 is 127.5, which becomes 127.
            System.Drawing.Color lowerColor = System.Drawing.Color.FromArgb( a1, r1, g1,b1);

            int r2 = (int)(data.point_states.upper_color.Red * 255);
            int g2 = (int)(data.point_states.upper_color.Green * 255);
            int b2 = (int)(data.point_states.upper_color.Blue * 255);
            int a2 = (int)(data.point_states.upper_color.Alpha * 255);
            System.Drawing.Color upperColor = System.Drawing.Color.FromArgb(a2, r2, g2, b2);

            // The same Dock and BringToFront steps as on parent, applied to controls passed
            // through populate.
            comment = new Halo2Guerilla.Controls.Comment("State Timing");
            comment.Dock = DockStyle.Top;
            reflexive.populate(comment);
            comment.BringToFront();
            float2 = new Float2("duration");
            float2.Dock = DockStyle.Top;
            reflexive.populate(float2);
            float2.BringToFront();
            float2 = new Float2("transition");
            float2.Dock = DockStyle.Top;
            reflexive.populate(float2);
            float2.BringToFront();

            comment = new Halo2Guerilla.Controls.Comment("Point Variables");
            comment.Dock = DockStyle.Top;
            reflexive.populate(comment);
            comment.BringToFront();

            // The second argument here differs from the one given for the two bitmap references
            // above.
            reference = new Halo2Guerilla.Controls.Reference("contrail smoke physics", "point_physics");
            reference.Dock = DockStyle.Top;
            reflexive.populate(reference);
            reference.BringToFront();

            floatt = new Float("trail width");
            floatt.Dock = DockStyle.Top;
            reflexive.populate(floatt);
            floatt.BringToFront();

            // lowerColor and upperColor must be built before these two controls, which take a
            // System.Drawing.Color.
            color = new Halo2Guerilla.Controls.Color(lowerColor, "lower color");
            color.Dock = DockStyle.Top;
            reflexive.populate(color);
            color.BringToFront();
            color = new Halo2Guerilla.Controls.Color(upperColor, "upper color");
            color.Dock = DockStyle.Top;
            reflexive.populate(color);
            color.BringToFront();

            // Six of the 32 scale bits are named, so six items are added.
            bitmask = new Halo2Guerilla.Controls.Bitmask();
            for (int i = 0; i < 32; i++)
            {
                if (data.point_states.scale.BitName[i] != "")
                {
                    bitmask.additem(data.point_states.scale.BitName[i], data.point_states.scale.Checked[i]);
                }
            }
            bitmask.Dock = DockStyle.Top;
            reflexive.populate(bitmask);
            bitmask.BringToFront();


            // Sets the title after every control is in place: path, a dot, then the text of type.
            parent.Text = path + "." + type;
        }


    }
}
