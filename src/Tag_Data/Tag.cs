namespace Halo2Guerilla.Tag_Data
{
    /// <summary>
    /// A tag record: its type, its path under the tags folder, and the field controls that its Show
    /// method builds.
    /// </summary>
    public class Tag
    {
        public enum Type
        {
            item_collection,
            color_table,
            physics,
            widget_collection,
            unicode_strings_list,
            point_physics,
            decal,
            material_effects,
            contrail,
            obstacle
        }

        public Type type;
        public string path;

        public Controls.Reflexive reflexive;
        public Controls.Color color;
        public Controls.Color2 color2;
        public Controls.String stringg;
        public Controls.Float floatt;
        public Controls.Float2 float2;
        public Controls.Reference reference;
        public Controls.Uint uintt;
        public Controls.Short shortt;
        public Controls.Byte bytee;
        public Controls.Bitmask bitmask;
        public Controls.Enum enumm;
        public Controls.Comment comment;
    }
}
