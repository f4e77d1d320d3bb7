using System.Windows.Forms;
using Halo2Guerilla.Tag_Data;

namespace Halo2Guerilla.Forms
{
    /// <summary>
    /// The editor window of one tag; its Show method lays out the fields and sets the title.
    /// </summary>
    public class TagEditor : Form
    {
        public TagEditor(Tag.Type type)
        {
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(620, 480);
            // The tags-folder prefix as Reference.ReadReference writes it; each tag drops it.
            string loc = "c:\\halo2\\tags\\untitled";
            switch (type)
            {
                case Tag_Data.Tag.Type.item_collection: new item_collection(loc).Show(this); break;
                case Tag_Data.Tag.Type.color_table: new color_table(loc).Show(this); break;
                case Tag_Data.Tag.Type.widget_collection: new widget_collection(loc).Show(this); break;
                case Tag_Data.Tag.Type.unicode_strings_list: new unicode_string_list(loc).Show(this); break;
                case Tag_Data.Tag.Type.point_physics: new point_physics(loc).Show(this); break;
                case Tag_Data.Tag.Type.decal: new decal(loc).Show(this); break;
                case Tag_Data.Tag.Type.material_effects: new material_effects(loc).Show(this); break;
                case Tag_Data.Tag.Type.contrail: new contrail(loc).Show(this); break;
                case Tag_Data.Tag.Type.obstacle: new obstacle(loc).Show(this); break;
            }
        }
    }
}
