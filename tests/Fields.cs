/*
 * Tests of field behaviour: the Edit menu works on the last focused text box, number boxes refuse
 * text outside their type when left, and a block's box grows with what is put into nested blocks.
 */
using System;
using System.Windows.Forms;
using Halo2Guerilla;
using Halo2Guerilla.Forms;
using Halo2Guerilla.Tag_Data;
using Xunit;

namespace Tests
{
    public class Fields : IDisposable
    {
        private Form1 workspace = Ui.Start();

        public void Dispose()
        {
            workspace.Dispose();
        }

        /// <summary>
        /// Types text into a field and leaves it for another, as a user does.
        /// </summary>
        private static string Enter(TextBox box, TextBox next, string text)
        {
            // The focus must move away and messages must be pumped for the Leave check to run; the
            // returned text is what the field kept.
            box.Focus();
            box.Text = text;
            next.Focus();
            Application.DoEvents();
            return box.Text;
        }

        [Fact]
        public void EditMenuActsOnLastFocusedField()
        {
            TagEditor editor = Ui.New(workspace, Tag.Type.obstacle);
            TextBox box = Ui.Boxes(editor, "default model variant")[0];
            TextBox other = Ui.Boxes(editor, "sweetener size")[0];
            // Focusing the box makes it the workspace's selected control, which the Edit items act
            // on.
            box.Focus();
            box.Text = "rock";
            box.SelectAll();
            Ui.Click(workspace, "Edit", "Copy");
            Ui.Click(workspace, "Edit", "Clear");
            Assert.Equal("", box.Text);
            Ui.Click(workspace, "Edit", "Paste");
            Assert.Equal("rock", box.Text);
            // Undo takes back the paste, leaving the cleared box empty.
            Ui.Click(workspace, "Edit", "Undo");
            Assert.Equal("", box.Text);

            // Focusing another box moves the Edit target to that box.
            other.Focus();
            other.Text = "2.5";
            other.SelectAll();
            Ui.Click(workspace, "Edit", "Cut");
            Assert.Equal("", other.Text);
            Ui.Click(workspace, "Edit", "Paste");
            Assert.Equal("2.5", other.Text);
        }

        [Fact]
        public void NumberFieldsKeepOnlyTextOfTheirType()
        {
            TagEditor contrail = Ui.New(workspace, Tag.Type.contrail);
            TextBox floatt = Ui.Boxes(contrail, "trail width")[0];
            TextBox signed = Ui.Boxes(contrail, "first sequence")[0];
            Assert.Equal("1.5", Enter(floatt, signed, "1.5"));
            // Refused text returns to the last value that parsed, 1.5, not to the starting 0.
            Assert.Equal("1.5", Enter(floatt, signed, "abc"));
            Assert.Equal("-32768", Enter(signed, floatt, "-32768"));
            Assert.Equal("32767", Enter(signed, floatt, "32767"));
            // 32768 is one past the signed maximum, so 32767 stays.
            Assert.Equal("32767", Enter(signed, floatt, "32768"));

            TagEditor strings = Ui.New(workspace, Tag.Type.unicode_strings_list);
            TextBox unsigned = Ui.Boxes(strings, "english string count")[0];
            TextBox next = Ui.Boxes(strings, "english string offset")[0];
            Assert.Equal("65535", Enter(unsigned, next, "65535"));
            Assert.Equal("65535", Enter(unsigned, next, "65536"));
            // Both one past the top and a negative number are refused for an unsigned field.
            Assert.Equal("65535", Enter(unsigned, next, "-1"));
        }

        [Fact]
        public void ReflexiveShowsCountAndGrowsWithNestedBlock()
        {
            Reflexive data = new Reflexive();
            data.ChunkCount = 3;
            Halo2Guerilla.Controls.Reflexive outer = new Halo2Guerilla.Controls.Reflexive("outer", data);
            Halo2Guerilla.Controls.Reflexive inner = new Halo2Guerilla.Controls.Reflexive("inner", new Reflexive());
            outer.populate(inner);
            // Measured after the inner block is nested, so the check sees only the growth from the
            // field.
            int before = outer.Height;
            Halo2Guerilla.Controls.Float field = new Halo2Guerilla.Controls.Float("weight");
            // The field makes inner taller, and the SizeChanged handler that outer.populate added
            // then refits outer, so both heights rise by the field's height.
            inner.populate(field);
            Assert.NotNull(Ui.Find<GroupBox>(outer, b => b.Text == "outer (count: 3)"));
            Assert.Equal(before + field.Height, outer.Height);
        }
    }
}
