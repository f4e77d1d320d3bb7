/*
 * Models a tag that holds three tag references and one reflexive block of game shell references,
 * and builds a stack of docked editor controls for it. The constructor derives the tag path from
 * the location string. Show adds the controls to a parent and sets the parent's caption. Data
 * records the byte offset of each field within the tag.
 */
using System;
using System.Windows.Forms;

using Halo2Guerilla;
using Halo2Guerilla.Controls;
using Halo2Guerilla.Tag_Data;

namespace Halo2Guerilla.Tag_Data {
    // .widget_collection
    
    public class widget_collection : Tag {
        public Data data;

        public widget_collection(string loc) {
            type = Tag.Type.widget_collection;
            // Drops the first 14 characters, so a 20-character location keeps its last 6; a
            // location shorter than 14 characters throws.
            path = loc.Substring(14, loc.Length - 14);

            data = new Data();
        } // widget_collection (constructor)

        public void Show(Control parent) {
            //another direct tag reference
            reference = new Halo2Guerilla.Controls.Reference("globals");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            // Each Top-docked control is brought to the front after being added, so the controls
            // stack top to bottom in the order they are created.
            reference.BringToFront();

            reflexive = new Halo2Guerilla.Controls.Reflexive("Collection", data.collection);
            reflexive.Dock = DockStyle.Top;
            parent.Controls.Add(reflexive);
            reflexive.BringToFront();

            reference = new Halo2Guerilla.Controls.Reference("game shell");
            reference.Dock = DockStyle.Top;
            // The game shell reference is given to the reflexive through populate instead of the
            // parent, so it belongs to the Collection block.
            reflexive.populate(reference);
            reference.BringToFront();

            reference = new Halo2Guerilla.Controls.Reference("game type collection");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            reference.BringToFront();

            reference = new Halo2Guerilla.Controls.Reference("unicode strings");
            reference.Dock = DockStyle.Top;
            parent.Controls.Add(reference);
            reference.BringToFront();

            // The enum's ToString gives its member name, so a path of "ui\main" becomes
            // "ui\main.widget_collection".
            parent.Text = path + "." + type.ToString();
        } // Show

        public class Data {
            public Reference Globals;

            public Collection collection;

            public Reference GameTypeCollection;

            public Reference UnicodeStrings;


            public Data() {
                Globals = new Reference();
                // The fields are laid out as globals at 0, the reflexive at 8, game types at 0x10
                // and unicode strings at 0x18.
                Globals.OffsetInTag = 0x0000;

                collection = new Collection();

                GameTypeCollection = new Reference();
                GameTypeCollection.OffsetInTag = 0x0010;

                UnicodeStrings = new Reference();
                UnicodeStrings.OffsetInTag = 0x0018;
            }

            public class Collection: Reflexive {
                public Reference GameShell;

                public Collection() {
                    GameShell = new Reference();
                    // The offset is relative to each 8-byte chunk, not to the tag.
                    GameShell.OffsetInTag = 0;

                    // The count starts at zero, so the block holds no chunks until it is filled.
                    ChunkCount = 0;
                    ChunkSize = 8;
                    OffsetInTag = 8;
                }
            }
        }
    } // .widget_collection
}
