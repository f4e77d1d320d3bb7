/*
 * Models an obstacle tag and builds its editor: the constructor sets the tag type, drops the first
 * 14 characters of the location to form the path and fills a fresh Data with zero, empty or newly
 * built values. Show then walks the same field order as Data and adds one labelled control per
 * field to a WinForms parent, handing each reflexive control its matching Data block so its
 * element fields appear inside it. Because Show reads data's flag names and blocks, data must
 * exist first, which the constructor ensures. Show finishes by setting the parent's caption from
 * the path and the tag type.
 */
using System;

namespace Halo2Guerilla.Tag_Data
{
    /// <summary>
    /// Reuses the editor control fields bitmask, floatt, stringg, shortt, bytee, color, reference
    /// and reflexive for every control of their kind, so after Show each one holds only the last
    /// control created.
    /// </summary>
    class obstacle : Tag
    {
        /// <summary>
        /// Created in the constructor, so it is set before Show reads its flag names and reflexive
        /// blocks.
        /// </summary>
        public Data data;
        public obstacle(string loc)
        {
            type = Tag.Type.obstacle;
            // Keeps everything after the first 14 characters, so a 30-character location yields a
            // 16-character path; a location shorter than 14 characters makes Substring throw
            // ArgumentOutOfRangeException.
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();
        }
        /// <summary>
        /// Each control is docked to the top and brought to the front right after it is added,
        /// which makes WinForms stack it below the controls added before it, so the screen order
        /// follows the order of these calls. Calling Show twice adds a second full set of controls
        /// to the same parent.
        /// </summary>
        public void Show(System.Windows.Forms.Control parent)
        {
            bitmask = new Controls.Bitmask();
            // Checks all 32 bit positions and skips any whose name is the empty string, so only
            // bits named in the Data constructor get an entry, each added unchecked.
            for (int c = 0; c < 32; c++)
                if (data.flags.BitName[c] != "")
                    bitmask.additem(data.flags.BitName[c], false);
            bitmask.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(bitmask);
            bitmask.BringToFront();

            // The eleven float controls from here to the default model variant follow the Data
            // fields from bounding_radius to dynamic_light_sphere_offset_z; they are created from
            // a label alone, with no value taken from data.
            floatt = new Controls.Float("bounding radius");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("bounding offset x");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("bounding offset y");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("bounding offset z");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("acceleration scale");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("lightmap shadow scale");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("sweetener size");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("dynamic light sphere radius");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("dynamic light sphere offset x");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("dynamic light sphere offset y");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("dynamic light sphere offset z");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            stringg = new Controls.String("default model variant");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(stringg);
            stringg.BringToFront();

            // A reflexive control receives the Data block it edits, and the controls passed to its
            // populate method become that block's per-element fields, shown inside it rather than
            // directly on parent.
            reflexive = new Controls.Reflexive("ai properties", data.ai_properties);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            // Everything populated until reflexive is reassigned belongs to ai properties, in the
            // order of the AI_Properties fields.
            floatt = new Controls.Float("flags");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(floatt);
            floatt.BringToFront();

            stringg = new Controls.String("type name");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            floatt = new Controls.Float("size");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("leap jump speed");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(floatt);
            floatt.BringToFront();

            // Reassigning reflexive moves every later populate call to the functions block, until
            // the next block replaces it.
            reflexive = new Controls.Reflexive("functions", data.functions);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            floatt = new Controls.Float("flags");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(floatt);
            floatt.BringToFront();

            stringg = new Controls.String("function");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            stringg = new Controls.String("scale function by");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            stringg = new Controls.String("wobble function");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            // This list is nested inside functions, so it is added with the outer list's populate,
            // and its own fields go through inputRealNumbers.
            Controls.Reflexive inputRealNumbers = new Controls.Reflexive("input (real numbers)", data.functions.input_real_numbers);
            inputRealNumbers.Dock = System.Windows.Forms.DockStyle.Top;
            // Added through the outer block's populate, so the input list appears as one field
            // inside each function element.
            reflexive.populate(inputRealNumbers);
            inputRealNumbers.BringToFront();

            bytee = new Controls.Byte("data");
            bytee.Dock = System.Windows.Forms.DockStyle.Top;
            inputRealNumbers.populate(bytee);
            bytee.BringToFront();

            // Populated into functions after the nested input list, so it appears below that list,
            // matching Functions where turn_off_with follows input_real_numbers.
            stringg = new Controls.String("turn off with");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            // Back at the top level: render bounding radius and the four lower and upper pairs
            // follow functions, as in Data.
            floatt = new Controls.Float("render bounding radius");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("lower 1");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("upper 1");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("lower 2");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("upper 2");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("lower 3");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("upper 3");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("lower 4");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            floatt = new Controls.Float("upper 4");
            floatt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(floatt);
            floatt.BringToFront();

            // The two shorts close the run of top-level scalar fields before the attatchments
            // block, matching hud_text_message_index and focred_shader_permutation_index in Data.
            shortt = new Controls.Short("hud text message index", true);
            shortt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();

            shortt = new Controls.Short("forced shader permutation index", true);
            shortt.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(shortt);
            shortt.BringToFront();


            // Attatchments, widgets, change colors and predicted resource are top-level blocks;
            // reflexive is reassigned for each, so the populate calls right after it go to that
            // block only.
            reflexive = new Controls.Reflexive("attatchments", data.attatchments);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            reference = new Controls.Reference("type");
            reference.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(reference);
            reference.BringToFront();

            stringg = new Controls.String("marker");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            stringg = new Controls.String("change color");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            stringg = new Controls.String("primary scale");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            stringg = new Controls.String("secondary scale");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(stringg);
            stringg.BringToFront();

            reflexive = new Controls.Reflexive("widgets", data.widgets);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            reference = new Controls.Reference("reference");
            reference.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(reference);
            reference.BringToFront();

            reflexive = new Controls.Reflexive("change colors", data.change_colors);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            // Permutations is nested inside change colors, so its colour and name fields are
            // populated through permutations and not through reflexive.
            Controls.Reflexive permutations = new Controls.Reflexive("permutations", data.change_colors.permutations);
            permutations.Dock = System.Windows.Forms.DockStyle.Top;
            // Populated into change colors, so permutations appears as a list inside each
            // change-color element.
            reflexive.populate(permutations);
            permutations.BringToFront();

            // Both colour editors start from a default System.Drawing.Color, not from the
            // lower_color or upper_color values held in Permutations.
            color = new Controls.Color(new System.Drawing.Color(), "lower color");
            color.Dock = System.Windows.Forms.DockStyle.Top;
            permutations.populate(color);
            color.BringToFront();

            color = new Controls.Color(new System.Drawing.Color(), "upper color");
            color.Dock = System.Windows.Forms.DockStyle.Top;
            permutations.populate(color);
            color.BringToFront();

            stringg = new Controls.String("name");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            permutations.populate(stringg);
            stringg.BringToFront();

            reflexive = new Controls.Reflexive("predicted resource", data.predicted_resource);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            // Predicted resource elements show their two shorts before the reference, in the order
            // of the Predicted_Resource fields.
            shortt = new Controls.Short("type", true);
            shortt.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(shortt);
            shortt.BringToFront();

            shortt = new Controls.Short("resource index", true);
            shortt.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(shortt);
            shortt.BringToFront();

            reference = new Controls.Reference("reference");
            reference.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(reference);
            reference.BringToFront();

            // Since type was set to Tag.Type.obstacle, a path of levels\rock gives the caption
            // levels\rock.obstacle.
            parent.Text = path + "." + type.ToString();
        }
        /// <summary>
        /// Holds the tag's values in the order they are stored, with each trailing comment naming
        /// the stored form of its field. The top-level block offsets fit an 8-byte header per
        /// block: ai properties at 92 is followed by functions at 100, then nine floats and two
        /// shorts (40 bytes) bring 108 to attatchments at 148, and widgets plus the 8 passed to u
        /// lead to change colors at 172 and predicted resource at 180.
        /// </summary>
        public class Data
        {
            
            public _Bitmask32 flags;                        //ub32
            public float bounding_radius;                   //float
            public float bounding_offset_x;                 //  float
            public float bounding_offset_y;                 //  float
            public float bounding_offset_z;                 //  float
            public float acceleration_scale;                //  float
            public float lightmap_shadow_mode;              //  float
            public float sweetener_size;                    //  float
            public float dynamic_light_sphere_radius;       //  float
            public float dynamic_light_sphere_offset_x;     //  float
            public float dynamic_light_sphere_offset_y;     //  float
            public float dynamic_light_sphere_offset_z;     //  float
            public string default_model_variant;            //  string32
            public Reference object_properties;             //reference
            public Reference crate_object;
            public Reference modifier_shader;
            public Reference creation_effect;
            public Reference material_effects;
            public AI_Properties ai_properties;                     //reflexive
            public Functions functions;
            public float render_bounding_radius;            //float
            public float lower1;                            //float
            public float upper1;
            public float lower2;
            public float upper2;
            public float lower3;
            public float upper3;
            public float lower4;
            public float upper4;
            public short hud_text_message_index;            //short
            public short focred_shader_permutation_index;   //short
            public Attatchments attatchments;               //reflexive
            public Widgets widgets;                         //reflexive
            /// <summary>
            /// Built with 8, in line with the two-int note; u3 gets 4 for its single int.
            /// </summary>
            public Unused u;                                // x2 int
            public Change_Colors change_colors;             //reflexive
            public Predicted_Resource predicted_resource;   //reflexive
            public Unused u3;                               //int
            

            /// <summary>
            /// Every field gets a zero, empty or newly constructed value, so no field of Data is
            /// left null once this constructor has run.
            /// </summary>
            public Data()
            {
                flags = new _Bitmask32();
                // Show lists only the bits named here: bit 2 gets no name in this constructor, and
                // neither does any bit from 14 to 31.
                flags.BitName[0] = "does not cast shadow";
                flags.BitName[1] = "search cardinal direction lightmap";
                flags.BitName[3] = "not a pathfinding obstacle";
                flags.BitName[4] = "extension of parent";
                flags.BitName[5] = "does not cause collision damamge";
                flags.BitName[6] = "early mover";
                flags.BitName[7] = "early mover localized physics";
                flags.BitName[8] = "use static massive lightmap sample";
                flags.BitName[9] = "object scales attatchments";
                flags.BitName[10] = "inherits player's appearance";
                flags.BitName[11] = "dead bipeds can't localize";
                flags.BitName[12] = "attatch to clusters by dynamic sphere";
                flags.BitName[13] = "effects created by this object do not blah";
                bounding_radius = 0;
                bounding_offset_x = 0;
                bounding_offset_y = 0;
                bounding_offset_z = 0;
                acceleration_scale = 0;
                lightmap_shadow_mode = 0;
                sweetener_size = 0;
                dynamic_light_sphere_radius = 0;
                dynamic_light_sphere_offset_x = 0;
                dynamic_light_sphere_offset_y = 0;
                dynamic_light_sphere_offset_z = 0;
                default_model_variant = "";
                object_properties = new Reference();
                crate_object = new Reference();
                modifier_shader = new Reference();
                creation_effect = new Reference();
                material_effects = new Reference();
                ai_properties = new AI_Properties();
                functions = new Functions();
                render_bounding_radius = 0;
                lower1 = 0;
                upper1 = 0;
                lower2 = 0;
                upper2 = 0;
                lower3 = 0;
                upper3 = 0;
                lower4 = 0;
                upper4 = 0;
                hud_text_message_index = 0;
                focred_shader_permutation_index = 0;
                attatchments = new Attatchments();
                widgets = new Widgets();
                u = new Unused(8);
                change_colors = new Change_Colors();
                predicted_resource = new Predicted_Resource();
                u3 = new Unused(4);
            }
            /// <summary>
            /// One element per AI property set; Show mirrors these four fields in the same order.
            /// </summary>
            public class AI_Properties : Reflexive
            {
                public float flags;
                public string type_name;
                public float size;
                public float leap_jump_speed;

                public AI_Properties()
                {
                    flags = 0;
                    type_name = "";
                    size = 0;
                    leap_jump_speed = 0;
                    // Elements are 16 bytes each; the block starts with no elements (ChunkCount 0)
                    // at offset 92.
                    ChunkCount = 0;
                    ChunkSize = 16;
                    OffsetInTag = 92;
                }
            }
            /// <summary>
            /// Describes one function element; ChunkSize 32 covers its fields, and the nested input
            /// list's OffsetInTag of 20 falls within that 32-byte element.
            /// </summary>
            public class Functions : Reflexive
            {
                public float flags;
                public string function;
                public string scale_function_by;
                public string wobble_function;
                public float wobble_period;
                public Input_Real_Numbers input_real_numbers;
                public string turn_off_with;

                public Functions()
                {
                    flags = 0;
                    function = "";
                    scale_function_by = "";
                    wobble_function = "";
                    wobble_period = 0;
                    // The nested block is created here, so Show can pass
                    // data.functions.input_real_numbers to its control without a null check.
                    input_real_numbers = new Input_Real_Numbers();
                    turn_off_with = "";
                    ChunkCount = 0;
                    ChunkSize = 32;
                    OffsetInTag = 100;
                }
                public class Input_Real_Numbers : Reflexive
                {
                    public byte data;

                    public Input_Real_Numbers()
                    {
                        data = 0;
                        ChunkCount = 0;
                        // One-byte elements, matching the single byte data field.
                        ChunkSize = 1;
                        OffsetInTag = 20;
                    }
                }
            }
            /// <summary>
            /// Each 24-byte element pairs a reference with four strings; the block starts empty at
            /// offset 148.
            /// </summary>
            public class Attatchments : Reflexive
            {
                public Reference type;
                public string marker;
                public string change_color;
                public string primary_scale;
                public string secondary_scale;
                
                public Attatchments()
                {
                    type = new Reference();
                    marker = "";
                    change_color = "";
                    primary_scale = "";
                    secondary_scale = "";
                    ChunkCount = 0;
                    ChunkSize = 24;
                    OffsetInTag = 148;
                }
            }
            public class Widgets : Reflexive
            {
                public Reference reference;

                public Widgets()
                {
                    reference = new Reference();
                }
            }
            /// <summary>
            /// Each 16-byte element holds the nested permutations list and u2, built with 8; the
            /// block starts empty at offset 172.
            /// </summary>
            public class Change_Colors : Reflexive
            {
                public Permutations permutations;
                public Unused u2;

                public Change_Colors()
                {
                    permutations = new Permutations();
                    u2 = new Unused(8);
                    ChunkCount = 0;
                    ChunkSize = 16;
                    OffsetInTag = 172;
                }
                public class Permutations : Reflexive
                {
                    public _Color lower_color;
                    public _Color upper_color;
                    public string name;

                    public Permutations()
                    {
                        // All four colour components start at zero.
                        lower_color = new _Color(0, 0, 0, 0);
                        upper_color = new _Color(0, 0, 0, 0);
                        name = "";
                        ChunkCount = 0;
                        // Elements are 32 bytes, and the list starts empty with OffsetInTag 0, far
                        // below the top-level offsets because it sits inside a change-colors
                        // element.
                        ChunkSize = 32;
                        OffsetInTag = 0;
                    }
                }
            }
            /// <summary>
            /// Elements are 8 bytes each; at offset 180 this is the last top-level block before u3.
            /// </summary>
            public class Predicted_Resource : Reflexive
            {
                public short type;
                public short resource_index;
                public Reference reference;

                public Predicted_Resource()
                {
                    type = 0;
                    resource_index = 0;
                    reference = new Reference();
                    ChunkCount = 0;
                    ChunkSize = 8;
                    OffsetInTag = 180;
                }
            }
        }
    }
}
