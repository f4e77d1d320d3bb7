/*
 * Describes the data of one material effects tag and builds a WinForms editor for it. The
 * constructor sets the tag type, keeps loc minus its first 14 characters as path, and creates a
 * Data tree whose nested constructors allocate every block and fill the option-name tables of the
 * enum fields. Data holds one ImpactOptions, which holds one ImpactSounds block and one
 * ImpactEffects block. Show walks that tree. It puts an Impact Options control on the parent,
 * nests the two block controls inside it, and fills each block control with Reference, String and
 * Enum controls in its fields' order. Last, Show sets the parent's caption from path and type.
 */
namespace Halo2Guerilla.Tag_Data
{
    /// <summary>
    /// Tag subclass that pairs a data tree with an editor builder. The reflexive, reference,
    /// stringg and enumm members used in Show are inherited from Tag. Show uses them as scratch
    /// slots and reassigns each one for every new control it creates.
    /// </summary>
    public class material_effects : Tag
    {
        /// <summary>
        /// Set by the constructor. Show dereferences it with no null check, so it must not be
        /// replaced with null before Show runs.
        /// </summary>
        public Data data;

        /// <summary>
        /// loc must be at least 14 characters long, or Substring throws ArgumentOutOfRangeException
        /// and the tag is never built.
        /// </summary>
        public material_effects(string loc)
        {	
            type = Tag.Type.material_effects;
            // Keeps everything after the first 14 characters, like Substring(14). A 20-character
            // loc leaves a 6-character path, and a loc of exactly 14 characters leaves an empty
            // path.
            path = loc.Substring(14, loc.Length - 14);
            // A new Data already has both blocks allocated and their name tables filled, so Show
            // can run straight after construction.
            data = new Data();
        }

        /// <summary>
        /// Builds the editor top-down: Impact Options on parent, the two block controls inside it
        /// through populate, and the field controls inside those. Each call creates new controls
        /// and adds them, so calling it twice on the same parent adds a second full tree.
        /// </summary>
        public void Show(System.Windows.Forms.Control parent)
        {
            // The Reflexive control receives the data object itself. The two inner Reflexive
            // controls below receive impact_sounds and impact_effects the same way.
            reflexive = new Halo2Guerilla.Controls.Reflexive("Impact Options", data.impact_options);
            reflexive.Dock = System.Windows.Forms.DockStyle.Top;
            parent.Controls.Add(reflexive);
            // WinForms docks Top-docked siblings starting from the back of the z-order. Bringing
            // each new control to the front therefore docks it after its siblings and places it
            // beneath them. Every control below repeats this step, so siblings stack top to bottom
            // in the order they are added.
            reflexive.BringToFront();

            // Goes into the Impact Options control rather than parent, so the control nesting
            // follows the data nesting.
            Halo2Guerilla.Controls.Reflexive impactSounds = new Halo2Guerilla.Controls.Reflexive("Impact Sounds", data.impact_options.impact_sounds);
            impactSounds.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(impactSounds);
            impactSounds.BringToFront();

            // Impact Sounds field controls follow the ImpactSounds field order: reference,
            // identifier string, material identity, sound type. The Unused u2 field gets no
            // control. Reference and String controls get only a caption and no data object, unlike
            // the Reflexive controls.
            reference = new Halo2Guerilla.Controls.Reference("impact sound");
            reference.Dock = System.Windows.Forms.DockStyle.Top;
            impactSounds.populate(reference);
            reference.BringToFront();

            stringg = new Halo2Guerilla.Controls.String("material identifier");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            impactSounds.populate(stringg);
            stringg.BringToFront();

            // Each Enum control gets its items from the name table that the matching data
            // constructor filled, one additem call per non-null name.
            enumm = new Halo2Guerilla.Controls.Enum("material identity");
            // The loop runs to OptionCount, the length of OptionName. Only slots 0 to 94 are
            // filled, and the null test skips the rest. Because those names are contiguous, each
            // list position still matches its option index.
            for (int t = 0; t < data.impact_options.impact_sounds.material_identity.OptionCount; t++)
                if (data.impact_options.impact_sounds.material_identity.OptionName[t] != null)
                    enumm.additem(data.impact_options.impact_sounds.material_identity.OptionName[t]);
            enumm.Dock = System.Windows.Forms.DockStyle.Top;
            impactSounds.populate(enumm);
            enumm.BringToFront();

            // A new Enum replaces the one held in enumm. The material identity control already
            // added to impactSounds is unaffected.
            enumm = new Halo2Guerilla.Controls.Enum("sound type");
            // This table has names only in slots 0 and 1, so the sound type menu lists exactly two
            // items: unique, then standard.
            for (int t = 0; t < data.impact_options.impact_sounds.sound_type.OptionCount; t++)
                if (data.impact_options.impact_sounds.sound_type.OptionName[t] != null)
                    enumm.additem(data.impact_options.impact_sounds.sound_type.OptionName[t]);
            enumm.Dock = System.Windows.Forms.DockStyle.Top;
            impactSounds.populate(enumm);
            enumm.BringToFront();


            // Second child of the Impact Options control. It is brought to front after Impact
            // Sounds, so it docks beneath that block.
            Halo2Guerilla.Controls.Reflexive impactEffects = new Halo2Guerilla.Controls.Reflexive("Impact Effects", data.impact_options.impact_effects);
            impactEffects.Dock = System.Windows.Forms.DockStyle.Top;
            reflexive.populate(impactEffects);
            impactEffects.BringToFront();

            // Reusing the reference slot for the second control leaves the first one where
            // populate put it. The two controls appear in the order of impact_effect_1 and
            // impact_effect_2.
            reference = new Halo2Guerilla.Controls.Reference("impact effect #1");
            reference.Dock = System.Windows.Forms.DockStyle.Top;
            impactEffects.populate(reference);
            reference.BringToFront();

            reference = new Halo2Guerilla.Controls.Reference("impact effect #2");
            reference.Dock = System.Windows.Forms.DockStyle.Top;
            impactEffects.populate(reference);
            reference.BringToFront();

            // Same caption as the sound block's string control, but created as a separate instance
            // for the effects block.
            stringg = new Halo2Guerilla.Controls.String("material identifier");
            stringg.Dock = System.Windows.Forms.DockStyle.Top;
            impactEffects.populate(stringg);
            stringg.BringToFront();

            enumm = new Halo2Guerilla.Controls.Enum("material identity");
            // Unlike the two loops above, this one has a fixed bound: t runs 0 through 95, which
            // is 96 passes. ImpactEffects never assigns slot 95, so the null test skips it, and
            // this menu gets the same 95 names, in the same order, as the sound block's material
            // menu.
            for (int t = 0; t <= 95; t++)
                if (data.impact_options.impact_effects.material_identity.OptionName[t] != null)
                    enumm.additem(data.impact_options.impact_effects.material_identity.OptionName[t]);
            enumm.Dock = System.Windows.Forms.DockStyle.Top;
            impactEffects.populate(enumm);
            enumm.BringToFront();

            // The caption is path, a dot, then the string form of type. It is set only after the
            // whole control tree has been built.
            parent.Text = path + "." + type;
        }


        /// <summary>
        /// Root of the field tree that Show walks. Each nested constructor allocates its own
        /// children, so new Data() yields a complete tree with no null blocks.
        /// </summary>
        public class Data
        {
            public ImpactOptions impact_options;

            public Data()
            {
                impact_options = new ImpactOptions();
            }
            /// <summary>
            /// Data-side Reflexive, a different type from the Controls.Reflexive that displays it.
            /// It holds a single instance of each block, and Show hands exactly those instances to
            /// the two inner controls.
            /// </summary>
            public class ImpactOptions : Reflexive
            {
                public Unused u;
                public ImpactSounds impact_sounds;
                public ImpactEffects impact_effects;

                public ImpactOptions()
                {
                    // Show does not read u. Only impact_sounds and impact_effects get controls.
                    u = new Unused(8);
                    impact_sounds = new ImpactSounds();
                    impact_effects = new ImpactEffects();
                }
                /// <summary>
                /// Field initializers run before the constructor body, so material_identity and
                /// sound_type already exist when the constructor writes their name tables.
                /// </summary>
                public class ImpactSounds : Reflexive
                {
                    public Reference impact_sound = new Reference();
                    public Unused u2 = new Unused(8);
                    public string material_identifier = "";
                    /// <summary>
                    /// Both enums use _Enum but get different arguments, 200 and 16. The
                    /// constructor sizes each OptionName array from that enum's own OptionCount.
                    /// </summary>
                    public _Enum material_identity = new _Enum(200);
                    public _Enum sound_type = new _Enum(16);

                    /// <summary>
                    /// ImpactEffects repeats the same 95 material names in the same order. If one
                    /// table is edited without the other, the two material identity menus give
                    /// different names to the same index.
                    /// </summary>
                    public ImpactSounds()
                    {
                        // Allocated before any slot is written. Every slot starts as null, and
                        // only the assignments that follow fill it.
                        material_identity.OptionName = new string[material_identity.OptionCount];
                        material_identity.OptionName[0] = "No Material";
                        material_identity.OptionName[1] = "default_material";
                        material_identity.OptionName[2] = "liquid";
                        material_identity.OptionName[3] = "liquid_thin";
                        material_identity.OptionName[4] = "soft";
                        material_identity.OptionName[5] = "soft_organic";
                        material_identity.OptionName[6] = "soft_organic_flesh";
                        material_identity.OptionName[7] = "soft_organic_flesh_human";
                        material_identity.OptionName[8] = "soft_organic_flesh_elite";
                        material_identity.OptionName[9] = "soft_organic_flesh_grunt";
                        material_identity.OptionName[10] = "soft_organic_flesh_jackal";
                        material_identity.OptionName[11] = "soft_organic_flesh_hunter";
                        material_identity.OptionName[12] = "soft_organic_flesh_prophet";
                        material_identity.OptionName[13] = "soft_organic_flesh_bugger";
                        material_identity.OptionName[14] = "soft_organic_plant";
                        material_identity.OptionName[15] = "soft_organic_plant_leafy";
                        material_identity.OptionName[16] = "soft_organic_plant_grassy";
                        material_identity.OptionName[17] = "soft_inorganic";
                        material_identity.OptionName[18] = "soft_inorganic_vinyl";
                        material_identity.OptionName[19] = "soft_terrain";
                        material_identity.OptionName[20] = "soft_terrain_snow";
                        material_identity.OptionName[21] = "tough";
                        material_identity.OptionName[22] = "tough_organic";
                        material_identity.OptionName[23] = "tough_organic_flesh";
                        material_identity.OptionName[24] = "tough_organic_flesh_bugger";
                        material_identity.OptionName[25] = "tough_organic_flesh_brute";
                        material_identity.OptionName[26] = "tough_inorganic";
                        material_identity.OptionName[27] = "tough_inorganic_armor";
                        material_identity.OptionName[28] = "tough_inorganic_rubber";
                        material_identity.OptionName[29] = "tough_inorganic_plastic";
                        material_identity.OptionName[30] = "tough_floodflesh";
                        material_identity.OptionName[31] = "tough_floodflesh_carrierform";
                        material_identity.OptionName[32] = "tough_floodflesh_infectionform";
                        material_identity.OptionName[33] = "tough_organic_wood";
                        material_identity.OptionName[34] = "tough_terrain";
                        material_identity.OptionName[35] = "tough_terrain_dirt";
                        material_identity.OptionName[36] = "tough_terrain_grass";
                        material_identity.OptionName[37] = "tough_terrain_mud";
                        material_identity.OptionName[38] = "tough_terrain_gravel";
                        material_identity.OptionName[39] = "tough_terrain_sand";
                        material_identity.OptionName[40] = "hard";
                        material_identity.OptionName[41] = "hard_metal_thin";
                        material_identity.OptionName[42] = "hard_metal_thin_hum";
                        material_identity.OptionName[43] = "hard_metal_thin_hum_masterchief";
                        material_identity.OptionName[44] = "hard_metal_thin_cov_grunt";
                        material_identity.OptionName[45] = "hard_metal_thin_cov_hereticleader";
                        material_identity.OptionName[46] = "hard_metal_thin_cov_elite";
                        material_identity.OptionName[47] = "hard_metal_thin_for_sentinel";
                        material_identity.OptionName[48] = "hard_metal_thin_for_monitor";
                        material_identity.OptionName[49] = "hard_metal_thick";
                        material_identity.OptionName[50] = "hard_metal_thick_hum";
                        material_identity.OptionName[51] = "hard_metal_thick_hum_warthog";
                        material_identity.OptionName[52] = "hard_metal_thick_hum_chassis";
                        material_identity.OptionName[53] = "hard_metal_thick_cov";
                        material_identity.OptionName[54] = "hard_metal_thick_cov_hunter";
                        material_identity.OptionName[55] = "hard_metal_thick_cov_ghost";
                        material_identity.OptionName[56] = "hard_metal_thick_cov_shadow";
                        material_identity.OptionName[57] = "hard_metal_thick_cov_banshee";
                        material_identity.OptionName[58] = "hard_metal_thick_cov_creep";
                        material_identity.OptionName[59] = "hard_metal_thick_cov_wraith";
                        material_identity.OptionName[60] = "hard_metal_solid";
                        material_identity.OptionName[61] = "hard_metal_solid_hum_scorpion";
                        material_identity.OptionName[62] = "hard_metal_solid_cov_hunter";
                        material_identity.OptionName[63] = "hard_metal_solid_cov_wraith";
                        material_identity.OptionName[64] = "hard_metal_solid_cov_creep";
                        material_identity.OptionName[65] = "hard_terrain";
                        material_identity.OptionName[66] = "hard_terrain_ice";
                        material_identity.OptionName[67] = "hard_terrain_stone";
                        material_identity.OptionName[68] = "hard_terrain_stone_rough";
                        material_identity.OptionName[69] = "hard_terrain_concrete";
                        material_identity.OptionName[70] = "hard_floodflesh";
                        material_identity.OptionName[71] = "brittle";
                        material_identity.OptionName[72] = "brittle_glass";
                        material_identity.OptionName[73] = "brittle_glass_for_unbreakable";
                        material_identity.OptionName[74] = "brittle_elec";
                        material_identity.OptionName[75] = "brittle_elec_cov";
                        material_identity.OptionName[76] = "brittle_elec_for";
                        material_identity.OptionName[77] = "brittle_mech";
                        material_identity.OptionName[78] = "brittle_mech_cov";
                        material_identity.OptionName[79] = "brittle_explosive";
                        material_identity.OptionName[80] = "energy";
                        material_identity.OptionName[81] = "energy_shield_thin";
                        material_identity.OptionName[82] = "energy_shield_thin_hum";
                        material_identity.OptionName[83] = "energy_shield_thin_cov";
                        material_identity.OptionName[84] = "energy_shield_thin_cov_elite";
                        material_identity.OptionName[85] = "energy_shield_thick";
                        material_identity.OptionName[86] = "energy_shield_thick_cov";
                        material_identity.OptionName[87] = "energy_shield_thick_cov_jackal";
                        material_identity.OptionName[88] = "energy_holo";
                        material_identity.OptionName[89] = "liquid_thin_water_puddle";
                        material_identity.OptionName[90] = "liquid_thin_water_shallow";
                        material_identity.OptionName[91] = "hard_metal_thin_hum_grating";
                        material_identity.OptionName[92] = "tough_terrain_woodfloor";
                        material_identity.OptionName[93] = "tough_terrain_carpet";
                        // Last filled slot. If a name were appended at index 95 or later, the
                        // sound menu would show it because its loop runs to OptionCount. The
                        // effects menu would not show a name past index 95, because Show's effects
                        // loop stops there.
                        material_identity.OptionName[94] = "hard_metal_thin_cov_brute";


                        // sound_type gets its own array, sized from its own OptionCount. Only
                        // indexes 0 and 1 are named, and the rest stay null.
                        sound_type.OptionName = new string[sound_type.OptionCount];
                        sound_type.OptionName[0] = "unique";
                        sound_type.OptionName[1] = "standard";

                    }
                }
                /// <summary>
                /// Like ImpactSounds, but with two references, no sound type, and its Unused field
                /// last, after the enum. Show gives a control to every field here except u3.
                /// </summary>
                public class ImpactEffects : Reflexive
                {
                    public Reference impact_effect_1 = new Reference();
                    public Reference impact_effect_2 = new Reference();
                    public string material_identifier = "";
                    public _Enum material_identity = new _Enum(200);
                    public Unused u3 = new Unused(2);

                    /// <summary>
                    /// Fills a material name table identical to the one in ImpactSounds. The two
                    /// arrays are separate objects, so changing names in one instance leaves the
                    /// other untouched.
                    /// </summary>
                    public ImpactEffects()
                    {
                        // Same allocation step as in ImpactSounds: the array is created at
                        // OptionCount length before slot 0 is written.
                        material_identity.OptionName = new string[material_identity.OptionCount];
                        material_identity.OptionName[0] = "No Material";
                        material_identity.OptionName[1] = "default_material";
                        material_identity.OptionName[2] = "liquid";
                        material_identity.OptionName[3] = "liquid_thin";
                        material_identity.OptionName[4] = "soft";
                        material_identity.OptionName[5] = "soft_organic";
                        material_identity.OptionName[6] = "soft_organic_flesh";
                        material_identity.OptionName[7] = "soft_organic_flesh_human";
                        material_identity.OptionName[8] = "soft_organic_flesh_elite";
                        material_identity.OptionName[9] = "soft_organic_flesh_grunt";
                        material_identity.OptionName[10] = "soft_organic_flesh_jackal";
                        material_identity.OptionName[11] = "soft_organic_flesh_hunter";
                        material_identity.OptionName[12] = "soft_organic_flesh_prophet";
                        material_identity.OptionName[13] = "soft_organic_flesh_bugger";
                        material_identity.OptionName[14] = "soft_organic_plant";
                        material_identity.OptionName[15] = "soft_organic_plant_leafy";
                        material_identity.OptionName[16] = "soft_organic_plant_grassy";
                        material_identity.OptionName[17] = "soft_inorganic";
                        material_identity.OptionName[18] = "soft_inorganic_vinyl";
                        material_identity.OptionName[19] = "soft_terrain";
                        material_identity.OptionName[20] = "soft_terrain_snow";
                        material_identity.OptionName[21] = "tough";
                        material_identity.OptionName[22] = "tough_organic";
                        material_identity.OptionName[23] = "tough_organic_flesh";
                        material_identity.OptionName[24] = "tough_organic_flesh_bugger";
                        material_identity.OptionName[25] = "tough_organic_flesh_brute";
                        material_identity.OptionName[26] = "tough_inorganic";
                        material_identity.OptionName[27] = "tough_inorganic_armor";
                        material_identity.OptionName[28] = "tough_inorganic_rubber";
                        material_identity.OptionName[29] = "tough_inorganic_plastic";
                        material_identity.OptionName[30] = "tough_floodflesh";
                        material_identity.OptionName[31] = "tough_floodflesh_carrierform";
                        material_identity.OptionName[32] = "tough_floodflesh_infectionform";
                        material_identity.OptionName[33] = "tough_organic_wood";
                        material_identity.OptionName[34] = "tough_terrain";
                        material_identity.OptionName[35] = "tough_terrain_dirt";
                        material_identity.OptionName[36] = "tough_terrain_grass";
                        material_identity.OptionName[37] = "tough_terrain_mud";
                        material_identity.OptionName[38] = "tough_terrain_gravel";
                        material_identity.OptionName[39] = "tough_terrain_sand";
                        material_identity.OptionName[40] = "hard";
                        material_identity.OptionName[41] = "hard_metal_thin";
                        material_identity.OptionName[42] = "hard_metal_thin_hum";
                        material_identity.OptionName[43] = "hard_metal_thin_hum_masterchief";
                        material_identity.OptionName[44] = "hard_metal_thin_cov_grunt";
                        material_identity.OptionName[45] = "hard_metal_thin_cov_hereticleader";
                        material_identity.OptionName[46] = "hard_metal_thin_cov_elite";
                        material_identity.OptionName[47] = "hard_metal_thin_for_sentinel";
                        material_identity.OptionName[48] = "hard_metal_thin_for_monitor";
                        material_identity.OptionName[49] = "hard_metal_thick";
                        material_identity.OptionName[50] = "hard_metal_thick_hum";
                        material_identity.OptionName[51] = "hard_metal_thick_hum_warthog";
                        material_identity.OptionName[52] = "hard_metal_thick_hum_chassis";
                        material_identity.OptionName[53] = "hard_metal_thick_cov";
                        material_identity.OptionName[54] = "hard_metal_thick_cov_hunter";
                        material_identity.OptionName[55] = "hard_metal_thick_cov_ghost";
                        material_identity.OptionName[56] = "hard_metal_thick_cov_shadow";
                        material_identity.OptionName[57] = "hard_metal_thick_cov_banshee";
                        material_identity.OptionName[58] = "hard_metal_thick_cov_creep";
                        material_identity.OptionName[59] = "hard_metal_thick_cov_wraith";
                        material_identity.OptionName[60] = "hard_metal_solid";
                        material_identity.OptionName[61] = "hard_metal_solid_hum_scorpion";
                        material_identity.OptionName[62] = "hard_metal_solid_cov_hunter";
                        material_identity.OptionName[63] = "hard_metal_solid_cov_wraith";
                        material_identity.OptionName[64] = "hard_metal_solid_cov_creep";
                        material_identity.OptionName[65] = "hard_terrain";
                        material_identity.OptionName[66] = "hard_terrain_ice";
                        material_identity.OptionName[67] = "hard_terrain_stone";
                        material_identity.OptionName[68] = "hard_terrain_stone_rough";
                        material_identity.OptionName[69] = "hard_terrain_concrete";
                        material_identity.OptionName[70] = "hard_floodflesh";
                        material_identity.OptionName[71] = "brittle";
                        material_identity.OptionName[72] = "brittle_glass";
                        material_identity.OptionName[73] = "brittle_glass_for_unbreakable";
                        material_identity.OptionName[74] = "brittle_elec";
                        material_identity.OptionName[75] = "brittle_elec_cov";
                        material_identity.OptionName[76] = "brittle_elec_for";
                        material_identity.OptionName[77] = "brittle_mech";
                        material_identity.OptionName[78] = "brittle_mech_cov";
                        material_identity.OptionName[79] = "brittle_explosive";
                        material_identity.OptionName[80] = "energy";
                        material_identity.OptionName[81] = "energy_shield_thin";
                        material_identity.OptionName[82] = "energy_shield_thin_hum";
                        material_identity.OptionName[83] = "energy_shield_thin_cov";
                        material_identity.OptionName[84] = "energy_shield_thin_cov_elite";
                        material_identity.OptionName[85] = "energy_shield_thick";
                        material_identity.OptionName[86] = "energy_shield_thick_cov";
                        material_identity.OptionName[87] = "energy_shield_thick_cov_jackal";
                        material_identity.OptionName[88] = "energy_holo";
                        material_identity.OptionName[89] = "liquid_thin_water_puddle";
                        material_identity.OptionName[90] = "liquid_thin_water_shallow";
                        material_identity.OptionName[91] = "hard_metal_thin_hum_grating";
                        material_identity.OptionName[92] = "tough_terrain_woodfloor";
                        material_identity.OptionName[93] = "tough_terrain_carpet";
                        // Show's effects loop reads up to index 95, so this table lists in the
                        // menu only names placed at or below that index.
                        material_identity.OptionName[94] = "hard_metal_thin_cov_brute";
                    }
                }
            }
        }
    }
}
