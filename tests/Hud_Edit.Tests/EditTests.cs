using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Hud_Edit.Tests.Cockpit;

namespace Hud_Edit.Tests
{
    public class EditTests
    {
        [Fact]
        public void Selecting_a_node_selects_its_sprite()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Select(Armor);
                Assert.Equal(Armor, c.Editor.currentIndex);
                Assert.Equal("Armor4 selected", c.Status);
                Assert.Same(c.Editor.sprites[Armor], c.Editor.activeObject);
            }
        }

        [Fact]
        public void A_new_image_is_copied_into_the_cockpit_folder_and_shown()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                string image = c.NewImage("new.png");
                c.Select(Armor);
                object shown = c.Editor.sprites[Armor];
                Cockpit.Call(c.Editor, "openFileDialog2_FileOk", c.Editor, image);
                Assert.True(File.Exists(c.In("new.png")));
                Assert.Equal("new.png", Cockpit.Get<string[]>(c.Editor, "textureName")[Armor]);
                Assert.NotSame(shown, c.Editor.sprites[Armor]);
                // the cockpit comes before the VDUs in the tree: laying out anew keeps every node
                c.Select(0);
                Cockpit.Call(c.Editor, "openFileDialog2_FileOk", c.Editor, c.NewImage("cockpit2.png"));
                Assert.Equal("cockpit2.png", Cockpit.Get<string[]>(c.Editor, "textureName")[0]);
                Assert.Equal(6, c.Editor.mySystem.MyScene.Root.Nodes.Count);
            }
        }

        [Fact]
        public void Double_click_copies_the_picked_image_and_a_cancelled_dialog_nothing()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Select(Armor);
                // not an image by its name: Mono's dialog makes thumbnails of images on a thread that can deadlock with closing it
                Cockpit.Get<OpenFileDialog>(c.Editor, "openFileDialog2").FileName = c.NewImage("new.dds");
                c.AnswerDialog(true, () => Cockpit.Call(c.Editor, "treeView1_DoubleClick", c.Editor, EventArgs.Empty));
                Assert.Equal("new.dds", Cockpit.Get<string[]>(c.Editor, "textureName")[Armor]);
                c.Select(0);
                c.AnswerDialog(false, () => Cockpit.Call(c.Editor, "treeView1_DoubleClick", c.Editor, EventArgs.Empty));
                Assert.Equal("front.png", Cockpit.Get<string[]>(c.Editor, "textureName")[0]);
                Assert.Null(c.Editor.myMessageBox);
            }
        }

        [Fact]
        public void An_image_whose_name_is_in_the_folder_asks_No_keeps_it_Yes_overwrites_it()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                string image = c.NewImage("front.png");
                byte[] old = File.ReadAllBytes(c.In("front.png"));
                c.Select(Armor);
                Cockpit.Call(c.Editor, "openFileDialog2_FileOk", c.Editor, image);
                Assert.Equal("front.png already exists in the selected location", c.Editor.myMessageBox.label1.Text);
                c.Editor.myMessageBox.button1.PerformClick();
                Assert.Equal(old, File.ReadAllBytes(c.In("front.png")));
                Assert.Equal("armor.png", Cockpit.Get<string[]>(c.Editor, "textureName")[Armor]);

                Cockpit.Call(c.Editor, "openFileDialog2_FileOk", c.Editor, image);
                c.Editor.myMessageBox.button2.PerformClick();
                Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(c.In("front.png")));
                Assert.Equal("front.png", Cockpit.Get<string[]>(c.Editor, "textureName")[Armor]);
            }
        }

        [Fact]
        public void The_tool_bars_move_and_scale_the_selected_sprite_and_Save_writes_it()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Select(Armor);
                c.Click("toolsToolStripMenuItem");
                editTools tools = c.Editor.newTools;
                Cockpit.Call(tools.transY, "OnGotFocus", EventArgs.Empty);
                Assert.Equal(new int[] { -200, 300, 200, 100 }, new int[] { tools.transX.Value, tools.transY.Value, tools.sclX.Value, tools.sclY.Value });
                tools.transY.Value = 500;
                Cockpit.Call(tools.transY, "OnScroll", EventArgs.Empty);
                Assert.Equal("transX = -0.2 transY = 0.5", c.Status);
                tools.sclX.Value = 400;
                Cockpit.Call(tools.sclX, "OnScroll", EventArgs.Empty);
                Assert.Equal("sclX = 0.4 sclY = 0.1", c.Status);
                c.Click("saveToolStripMenuItem");
                Assert.Equal("<Armor4 file=\"armor.spr\" xcent=\"-0.2\" ycent=\"0.5\" width=\"0.4\" height=\"0.1\" GaugeLeft=\"1\"/>", c.Saved(c.Cpt)[Armor]);
            }
        }

        [Fact]
        public void The_gauge_buttons_set_the_direction_that_Save_writes()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Select(Armor);
                c.Click("toolsToolStripMenuItem");
                c.Editor.newTools.gDown.PerformClick();
                c.Click("saveToolStripMenuItem");
                Assert.EndsWith("height=\"0.1\" GaugeDown=\"1\"/>", c.Saved(c.Cpt)[Armor]);
                c.Editor.newTools.clearButton.PerformClick();
                c.Click("saveToolStripMenuItem");
                Assert.EndsWith("height=\"0.1\"/>", c.Saved(c.Cpt)[Armor]);
            }
        }

        [Fact]
        public void Selecting_shows_a_VDU_s_words_and_changes_no_type()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Select(Vdu);
                c.Click("vduEditorToolStripMenuItem");
                vduEditor vdu = c.Editor.vduEditor;
                Assert.Equal(new string[] { "manifestCB", "targetCB", "targetManifestCB" }, Checked(vdu));
                Assert.Equal("8", vdu.textBox1.Text);
                Assert.Equal("20", vdu.textBox2.Text);
                c.Select(Vdu2);
                Assert.Equal(new string[] { "commCB", "navCB" }, Checked(vdu));
                c.Select(Speed);
                Assert.False(vdu.weaponCB.Enabled);
                vdu.weaponCB.Checked = true;
                Assert.Equal(new string[] { "Target TargetManifest", "COMM Nav", null }, new string[] { c.Editor.vduStrings[Vdu], c.Editor.vduStrings[Vdu2], c.Editor.vduStrings[Speed] });
            }
        }

        [Fact]
        public void The_VDU_boxes_add_and_remove_whole_words_and_Save_writes_them()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Select(Vdu);
                c.Click("vduEditorToolStripMenuItem");
                vduEditor vdu = c.Editor.vduEditor;
                vdu.weaponCB.Checked = true;
                Assert.Equal("Target TargetManifest Weapon", c.Editor.vduStrings[Vdu]);
                vdu.targetCB.Checked = false;
                Assert.Equal("TargetManifest Weapon", c.Editor.vduStrings[Vdu]);
                // TargetManifest holds Target, yet Target is a word of its own
                vdu.targetCB.Checked = true;
                Assert.Equal("TargetManifest Weapon Target", c.Editor.vduStrings[Vdu]);
                vdu.textBox1.Text = "10";
                c.Click("saveToolStripMenuItem");
                string[] saved = c.Saved(c.Cpt);
                Assert.StartsWith("<VDU TextRows=\"10\" TextCols=\"20\" file=\"vdu.spr\" type=\"TargetManifest Weapon Target\" ", saved[Vdu]);
                Assert.Contains(" type=\"COMM Nav\" ", saved[Vdu2]);
            }
        }

        static string[] Checked(vduEditor vdu)
        {
            return vdu.Controls.OfType<CheckBox>().Where(b => b.Checked).Select(b => b.Name).OrderBy(n => n).ToArray();
        }
    }
}
