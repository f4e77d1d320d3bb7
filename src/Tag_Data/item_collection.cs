/*
 * Models an item collection tag whose Data holds a permutation block, each entry pairing a weight
 * with an item reference, plus one spawn time. Show adds a Reflexive panel with the weight and
 * item controls. It then puts the spawn time control straight on the parent, since that value lies
 * outside the block.
 */
using System;
using System.Windows.Forms;

namespace Halo2Guerilla.Tag_Data
{
    class item_collection : Tag
    {
        public Data data;

        public item_collection(string loc)
        {
            type = Tag.Type.item_collection;
            path = loc.Substring(14, loc.Length - 14);
            data = new Data();
        }
        public void Show(Control parent)
        {
            reflexive = new Controls.Reflexive("Item Permutations", data.item_permutations);
            reflexive.Dock = DockStyle.Top;
            parent.Controls.Add(reflexive);
            // With Dock set to Top, WinForms docks the front of the z-order last, so bringing each
            // new control to the front stacks the controls top to bottom in the order they were
            // added.
            reflexive.BringToFront();

            floatt = new Controls.Float("Weight");
            floatt.Dock = DockStyle.Top;
            reflexive.populate(floatt);
            floatt.BringToFront();

            reference = new Controls.Reference("Item");
            reference.Dock = DockStyle.Top;
            reflexive.populate(reference);
            reference.BringToFront();

            uintt = new Controls.Uint("spawn time (0 = default)");
            uintt.Dock = DockStyle.Top;
            parent.Controls.Add(uintt);
            uintt.BringToFront();

            parent.Text = path + "." + type.ToString();
        }
        public class Data
        {
            public ItemPermutations item_permutations;
            public uint spawn_time;
            public Data()
            {
                this.item_permutations = new ItemPermutations();
                this.spawn_time = 0;
            }
            public class ItemPermutations : Reflexive
            {
                public float weight;
                public Reference item;
                public Unused u;
                public ItemPermutations()
                {
                    this.weight = 0;
                    this.item = new Reference();
                    // Reserves 4 bytes with no named field inside each 16-byte permutation entry.
                    this.u = new Unused(4);

                    this.ChunkCount = 0;
                    this.ChunkSize = 16;
                    this.OffsetInTag = 0;
                }
            }
        }
    }

}
