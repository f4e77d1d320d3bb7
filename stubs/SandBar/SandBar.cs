// Stand-in for the commercial TD.SandBar menu library, which no registry serves: only the types and
// members that src/Form1.cs uses, handing the work to Windows Forms' MenuStrip and ToolStripMenuItem.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
    /// <summary>
    /// The items of a menu bar or of a menu; adding one adds its menu item to the target.
    /// </summary>
    public class ToolbarItemCollection
    {
        private ToolStripItemCollection target;

        public ToolbarItemCollection(ToolStripItemCollection target)
        {
            this.target = target;
        }

        public void AddRange(ToolbarItemBase[] items)
        {
            foreach (ToolbarItemBase item in items)
                target.Add(item.Item);
        }
    }

    public class ToolBar : MenuStrip
    {
        public System.Guid Guid;
        public TopLevelMenuItemBase.MenuAnimation MenuAnimation;
        public new ToolbarItemCollection Items;

        public ToolBar()
        {
            Items = new ToolbarItemCollection(base.Items);
        }
    }

    /// <summary>
    /// The menu strip of a form.
    /// </summary>
    public class MenuBar : ToolBar
    {
        public Form OwnerForm
        {
            get { return FindForm(); }
            set { value.MainMenuStrip = this; }
        }
    }

    public class ToolbarItemBase
    {
        public ToolStripMenuItem Item = new ToolStripMenuItem();
        public bool BeginGroup;

        public string Text
        {
            get { return Item.Text; }
            set { Item.Text = value; }
        }
    }

    public class ButtonItemBase : ToolbarItemBase
    {
        private Icon icon;

        /// <summary>
        /// Raised when the item is clicked or its shortcut key is pressed.
        /// </summary>
        public event EventHandler Activate;

        public ButtonItemBase()
        {
            Item.Click += delegate(object sender, EventArgs e)
            {
                if (Activate != null)
                    Activate(this, e);
            };
        }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                Item.Image = value.ToBitmap();
            }
        }
    }

    public class MenuButtonItem : ButtonItemBase
    {
        public Shortcut Shortcut
        {
            get { return (Shortcut)Item.ShortcutKeys; }
            set
            {
                Item.ShortcutKeys = (Keys)value;
                // Mono takes in a shortcut when its item joins a menu, so an item already in one
                // joins it again.
                ToolStrip menu = Item.Owner;
                if (menu != null)
                {
                    int index = menu.Items.IndexOf(Item);
                    menu.Items.Remove(Item);
                    menu.Items.Insert(index, Item);
                }
            }
        }
    }

    public class MenuItemBase : ToolbarItemBase
    {
        public ToolbarItemCollection Items;

        public MenuItemBase()
        {
            Items = new ToolbarItemCollection(Item.DropDownItems);
        }
    }

    public class TopLevelMenuItemBase : MenuItemBase
    {
        public enum MenuAnimation { None, Random }
    }

    /// <summary>
    /// A top menu of the menu bar.
    /// </summary>
    public class MenuBarItem : TopLevelMenuItemBase
    {
        public bool ShowIconsOnMdiWindowList;

        /// <summary>
        /// True makes this menu list the open child windows; the menu must be on its bar already.
        /// </summary>
        public bool MdiWindowList
        {
            get { return ((MenuStrip)Item.Owner).MdiWindowListItem == Item; }
            set { ((MenuStrip)Item.Owner).MdiWindowListItem = value ? Item : null; }
        }
    }
}
