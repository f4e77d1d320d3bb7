/*
 * Models a physics tag: the constructor sets the tag type, keeps the location after its first 14
 * characters as the path and creates a Data. Data lists the physics values as floats in stored
 * order, with Unused fillers between groups and a repeating Internal_Matrix block of nine floats.
 */
using System;

namespace Halo2Guerilla.Tag_Data
{
    class physics : Tag
    {
        public Data data;
        public physics(string loc)
        {
            type = Tag.Type.physics;
            // A location shorter than 14 characters makes Substring throw
            // ArgumentOutOfRangeException.
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();
        }
        public class Data
        {
            public float radius;
            public float moment_scale;
            public float mass;
            public float center_of_mass_x;
            public float center_of_mass_y;
            public float center_of_mass_z;
            public float density;
            public float gravity_scale;
            public float ground_friction;
            public float ground_depth;
            public float ground_damp_function;
            public float ground_normal_k1;
            public float ground_normal_k0;
            public Unused u;
            public float water_friction;
            public float water_depth;
            public float water_density;
            public Unused u2;
            public float air_friction;
            public Unused u3;
            public float xx_movement;
            public float yy_movement;
            public float zz_movement;
            /// <summary>
            /// Data declares no constructor, so this and the Unused fields stay null until
            /// something assigns them.
            /// </summary>
            public Internal_Matrix internal_matrix;

            public class Internal_Matrix : Reflexive
            {
                public float yy_zz;
                public float _xy;
                public float _zx;
                public float _xy2;
                public float zz_xx;
                public float _yz;
                public float _zx2;
                public float _yz2;
                public float xx_yy;

                public Internal_Matrix()
                {
                    yy_zz = 0;
                    _xy = 0;
                    _zx = 0;
                    _yz2 = 0;
                    zz_xx = 0;
                    _yz = 0;
                    _zx2 = 0;
                    _yz2 = 0;
                    xx_yy = 0;
                    ChunkCount = 0;
                    // 36 bytes is nine 4-byte floats, one element per matrix; the block starts
                    // empty at offset 92.
                    ChunkSize = 36;
                    OffsetInTag = 92;
                }
            }
            public class Mass_Points
            {

            }
        }
    }
}
