/*
 * Tests that File > New opens an editor of the chosen type, that a colour table shows its float
 * channels as bytes, that a cancelled New opens nothing, and that Help shows the name and version
 * until OK is pressed. xUnit builds the class anew for each test, so each test gets its own
 * workspace, which is disposed after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Halo2Guerilla;
using Halo2Guerilla.Forms;
using Halo2Guerilla.Tag_Data;
using Xunit;

namespace Tests
{
    public class Editors : IDisposable
    {
        private Form1 workspace = Ui.Start();

        public void Dispose()
        {
            workspace.Dispose();
        }

        [Theory]
        [InlineData(Tag.Type.item_collection, "Item Permutations (count: 0)")]
        [InlineData(Tag.Type.color_table, "Color Variables (count: 0)")]
        [InlineData(Tag.Type.widget_collection, "game type collection")]
        [InlineData(Tag.Type.unicode_strings_list, "portuguese string count")]
        [InlineData(Tag.Type.point_physics, "Densities g/mL")]
        [InlineData(Tag.Type.decal, "maximun sprite extent")]
        [InlineData(Tag.Type.material_effects, "Impact Effects (count: 0)")]
        [InlineData(Tag.Type.contrail, "Point States (count: 0)")]
        [InlineData(Tag.Type.obstacle, "predicted resource (count: 0)")]
        public void NewOpensEditorOfChosenType(Tag.Type type, string field)
        {
            TagEditor editor = Ui.New(workspace, type);
            // Single fails unless exactly one child is open, and that child must be the returned
            // editor.
            Assert.Same(editor, Assert.Single(workspace.MdiChildren));
            Assert.Equal("untitled." + type, editor.Text);
            // The text is a label or group box title found only in that type's editor, such as a
            // block title with its count of 0.
            Assert.NotNull(Ui.Find<Control>(editor, c => c.Text == field));
        }

        [Fact]
        public void ColorTableShowsFloatChannelsAsBytes()
        {
            color_table table = new color_table("c:\\halo2\\tags\\untitled");
            table.data.color_variables.color = new _Color(1f, 0.5f, 0.25f, 0f);
            using (Form form = new Form())
            {
                table.Show(form);
                TextBox[] boxes = Ui.Boxes(form, "Color");
                // Each channel is scaled by 255 and cut down: 0.5 gives 127.5, shown as 127, and
                // 0.25 gives 63.75, shown as 63.
                Assert.Equal(new[] { "255", "127", "63", "0" }, boxes.Select(b => b.Text));
            }
        }

        [Fact]
        public void NewCancelledOpensNothing()
        {
            // Set up before the click, since the modal dialog holds the click until it closes.
            Ui.WhenShown(f => f is NewDialog, dialog => Ui.Press(dialog, "Cancel"));
            Ui.Click(workspace, "File", "New");
            Assert.Empty(workspace.MdiChildren);
        }

        [Fact]
        public void AboutShowsNameAndVersionUntilOk()
        {
            string shown = null;
            Ui.WhenShown(f => f is About, about =>
            {
                shown = string.Join(" ", about.Controls.OfType<Label>().Select(l => l.Text));
                Ui.Press(about, "OK");
            });
            // The About item is the first entry of the Help menu.
            Ui.Menu(workspace, "Help", null).DropDownItems[0].PerformClick();
            Assert.Equal("Editor " + typeof(Form1).Assembly.GetName().Version, shown);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is About);
        }
    }
}
