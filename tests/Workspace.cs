/*
 * Test helpers and workspace tests. Ui drives the program from outside: Start shows the workspace,
 * and Click and Key send menu commands. Before a command opens a modal dialog, WhenShown sets a
 * timer that acts on that dialog from inside the dialog's own message loop. Find, Press and Boxes
 * locate controls by their text. The Workspace tests check start-up, closing editors, arranging
 * them and exiting.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Halo2Guerilla;
using Halo2Guerilla.Forms;
using Halo2Guerilla.Tag_Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the workspace as a user does: through its menu bar and its dialogs.
    /// </summary>
    static class Ui
    {
        public static Form1 Start()
        {
            Form1 workspace = new Form1();
            // Shown and pumped once so that handles, layout and the menu bar are ready before a
            // test drives the workspace.
            workspace.Show();
            Application.DoEvents();
            return workspace;
        }

        /// <summary>
        /// Lets the window manager and the program catch up, for at most five seconds.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            // A hundred tries, 50 ms apart, make the five seconds; the loop stops at once if done
            // is already true.
            for (int i = 0; i < 100 && !done(); i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        public static ToolStripMenuItem Menu(Form1 workspace, string menu, string item)
        {
            // Single fails when the text matches no item or more than one; a null item returns the
            // top menu itself.
            ToolStripMenuItem top = workspace.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == menu);
            return item == null ? top : top.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == item);
        }

        public static void Click(Form1 workspace, string menu, string item)
        {
            // If the item opens a modal dialog, this call waits until that dialog closes, so a
            // WhenShown set up beforehand must close it.
            Menu(workspace, menu, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Once a form that fits shows, runs act on it (a modal dialog blocks until it is closed).
        /// </summary>
        public static void WhenShown(Func<Form, bool> fits, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside a modal
            // dialog's loop.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
                if (form == null)
                    return;
                // Disposed before act so it stops ticking, since act may itself block in another
                // modal loop.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Hands the workspace a shortcut key as a key press does.
        /// </summary>
        public static void Key(Form1 workspace, Keys keys)
        {
            // ProcessCmdKey is protected, so it is called by reflection with a key-down message
            // (0x100) for the workspace's handle.
            typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(workspace, new object[] { Message.Create(workspace.Handle, 0x100, IntPtr.Zero, IntPtr.Zero), keys });
            Application.DoEvents();
        }

        public static T Find<T>(Control parent, Func<T, bool> fits) where T : Control
        {
            // Depth first: a control is tested before its children, and the first match is
            // returned, else null.
            foreach (Control control in parent.Controls)
            {
                T found = control as T;
                if (found != null && fits(found))
                    return found;
                found = Find(control, fits);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void Press(Form dialog, string button)
        {
            Find<Button>(dialog, b => b.Text == button).PerformClick();
        }

        public static TagEditor New(Form1 workspace, Tag.Type type)
        {
            WhenShown(f => f is NewDialog, dialog =>
            {
                // The list holds Tag.Type values, so setting the enum value selects that entry.
                Find<ListBox>(dialog, l => true).SelectedItem = type;
                Press(dialog, "OK");
            });
            Click(workspace, "File", "New");
            // Once the dialog closes, the new editor is the active MDI child.
            return (TagEditor)workspace.ActiveMdiChild;
        }

        /// <summary>
        /// The text fields of the editor row labelled name.
        /// </summary>
        public static TextBox[] Boxes(Control editor, string name)
        {
            Label label = Find<Label>(editor, l => l.Text == name);
            // The label's parent is the field row, so these are that row's boxes in the order they
            // were added.
            return label.Parent.Controls.OfType<TextBox>().ToArray();
        }
    }

    public class Workspace : IDisposable
    {
        private Form1 workspace;

        public void Dispose()
        {
            workspace.Dispose();
        }

        [Fact]
        public void StartShowsMaximisedWorkspaceWithMenusAndMakesTagsFolder()
        {
            // Removed first so the check shows that Start makes the folder again.
            if (Directory.Exists(@"C:\halo2\tags"))
                Directory.Delete(@"C:\halo2\tags");
            workspace = Ui.Start();
            // Mono leaves maximising to the window manager and does not read the state back.
            Ui.Until(() => workspace.Bounds.Contains(Screen.PrimaryScreen.WorkingArea));
            Assert.True(workspace.Bounds.Contains(Screen.PrimaryScreen.WorkingArea));
            Assert.Equal(new[] { "File", "Edit", "Window", "Help" }, workspace.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(Directory.Exists(@"C:\halo2\tags"));
        }

        [Fact]
        public void CloseClosesActiveEditorElseSaysNoTagsOpen()
        {
            workspace = Ui.Start();
            Ui.New(workspace, Tag.Type.decal);
            // Ctrl+W is the Close shortcut; with one editor open, it leaves none.
            Ui.Key(workspace, Keys.Control | Keys.W);
            Assert.Empty(workspace.MdiChildren);

            string shown = null;
            Ui.WhenShown(f => f.Text == "Error", box =>
            {
                // Mono's message box keeps its message in this field.
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            });
            // With no editor left, Close shows an error box instead.
            Ui.Click(workspace, "File", "Close");
            Assert.Equal("Error: no tags open.", shown);
        }

        [Fact]
        public void WindowMenuArrangesAndListsEditors()
        {
            workspace = Ui.Start();
            TagEditor first = Ui.New(workspace, Tag.Type.decal);
            TagEditor second = Ui.New(workspace, Tag.Type.obstacle);
            // The Window menu's list of open editors fills in when its drop-down opens.
            Ui.Menu(workspace, "Window", null).ShowDropDown();
            Application.DoEvents();
            var listed = Ui.Menu(workspace, "Window", null).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
            Assert.Contains(listed, t => t.EndsWith("untitled.decal"));
            Assert.Contains(listed, t => t.EndsWith("untitled.obstacle"));

            Ui.Click(workspace, "Window", "Tile Horizontally");
            // Tiling horizontally stacks the editors, giving the same left edge and different
            // tops; tiling vertically puts them side by side.
            Assert.Equal(first.Left, second.Left);
            Assert.NotEqual(first.Top, second.Top);
            Ui.Click(workspace, "Window", "Tile Vertically");
            Assert.Equal(first.Top, second.Top);
            Assert.NotEqual(first.Left, second.Left);
            Ui.Click(workspace, "Window", "Cascade");
            Assert.NotEqual(first.Top, second.Top);
            Assert.NotEqual(first.Left, second.Left);
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            workspace = Ui.Start();
            Ui.Click(workspace, "File", "Exit");
            // Exit closes the workspace, so it is no longer visible.
            Assert.False(workspace.Visible);
        }
    }
}
