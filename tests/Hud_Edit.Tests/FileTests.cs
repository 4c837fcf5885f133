using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hud_Edit.Tests
{
    public class FileTests
    {
        static readonly string[] Written = Cockpit.Text.Replace("RADAR", "").Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => !l.StartsWith("<!--")).ToArray();

        [Fact]
        public void Start_shows_the_default_background()
        {
            using (Cockpit c = new Cockpit())
            {
                Assert.Equal("Hud Edit", c.Editor.Text);
                Assert.Equal("Hud Edit", c.Status);
                Assert.Equal(new string[] { "background" }, Labels(c));
            }
        }

        [Fact]
        public void Open_reads_the_cpt_and_its_spr_files_and_lays_out_a_node_per_sprite()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                MainClass e = c.Editor;
                Assert.Equal(c.Cpt, c.Status);
                Assert.Equal(new string[] { "Cockpit", "Radar", "VDU", "VDU", "Speed", "Armor4", "/Cockpit" }, e.spriteName);
                // a radar without its own .spr gets radar.spr, not the cockpit's left.spr
                Assert.Equal(new string[] { "front.spr", "radar.spr", "vdu.spr", "vdu2.spr", "radar.spr", "armor.spr", null }, e.sprName);
                Assert.False(e.copyRadar);
                Assert.Equal(new string[] { "front.png", "radar.png", "radar.png", "speed.png", "speed.png", "armor.png", null }, Cockpit.Get<string[]>(e, "textureName"));
                Assert.Equal(new string[] { "front.spr", "left.spr", "right.spr", "back.spr" }, e.cpSpr);
                Assert.Equal("X: -0.2 Y: 0.3 Z: 0.2 W: 0.1", e.cptDims[Cockpit.Armor].ToString());
                Assert.Equal("X: 0.2 Y: 0.1 Z: 0 W: 0", e.sprDims[Cockpit.Armor].ToString());
                Assert.Equal("X: -1 Y: 1 Z: 1", e.gaugeDir[Cockpit.Armor].ToString());
                Assert.Equal("X: 1 Y: 1 Z: 1", e.gaugeDir[4].ToString());
                Assert.Equal(new string[] { "Target TargetManifest", "COMM Nav" }, new string[] { e.vduStrings[2], e.vduStrings[3] });
                Assert.Equal(new System.Drawing.Point(8, 20), e.textNums[2]);
                Assert.Equal(new string[] { "Cockpit", "Radar", "VDU", "VDU", "Speed", "Armor4" }, Labels(c));
            }
        }

        [Fact]
        public void Open_gives_a_radar_with_its_own_spr_only_that_name()
        {
            using (Cockpit c = new Cockpit("myradar.spr").Open())
            {
                Assert.Equal(new string[] { "front.spr", "myradar.spr", "vdu.spr", "vdu2.spr" }, c.Editor.sprName.Take(4));
                Assert.True(c.Editor.copyRadar);
                Assert.Equal("myradar.png", Cockpit.Get<string[]>(c.Editor, "textureName")[1]);
                Assert.Equal(6, c.Editor.mySystem.MyScene.Root.Nodes.Count);
            }
        }

        [Fact]
        public void Open_with_a_missing_spr_leaves_out_only_that_sprite()
        {
            using (Cockpit c = new Cockpit())
            {
                File.Delete(c.In("vdu.spr"));
                c.Open();
                Assert.Equal("armor.png", Cockpit.Get<string[]>(c.Editor, "textureName")[Cockpit.Armor]);
                Assert.Equal(new string[] { "Cockpit", "Radar", "VDU", "Speed", "Armor4" }, Labels(c));
            }
        }

        [Fact]
        public void Save_writes_over_the_opened_file_and_its_spr_files()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                byte[] front = File.ReadAllBytes(c.In("front.png"));
                c.Click("saveToolStripMenuItem");
                Assert.Equal(Written, c.Saved(c.Cpt));
                c.Editor.currentIndex = Cockpit.Armor;
                Cockpit.Call(c.Editor, "openFileDialog2_FileOk", c.Editor, c.NewImage("new.png"));
                c.Click("saveToolStripMenuItem");
                Assert.Equal("new.png new.png\r\n0.2 0.1\r\n0 0\r\n", File.ReadAllText(c.In("armor.spr")));
                // the textures are already in the folder: nothing is copied onto itself
                Assert.Equal(front, File.ReadAllBytes(c.In("front.png")));
            }
        }

        [Fact]
        public void Save_as_writes_the_cpt_with_its_spr_files_and_textures_in_the_new_folder()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Editor.currentIndex = 0;
                Cockpit.Call(c.Editor, "openFileDialog2_FileOk", c.Editor, c.NewImage("cockpit2.png"));
                string copy = Directory.CreateDirectory(c.In("copy")).FullName;
                Cockpit.Get<SaveFileDialog>(c.Editor, "saveFileDialog1").FileName = Path.Combine(copy, "new.cpt");
                c.AnswerDialog(true, () => c.Click("saveAsToolStripMenuItem"));
                Assert.Equal(Written, c.Saved(Path.Combine(copy, "new.cpt")));
                Assert.Equal("cockpit2.png cockpit2.png\r\n0.2 0.1\r\n0 0\r\n", File.ReadAllText(Path.Combine(copy, "front.spr")));
                Assert.Equal("armor.png armor.png\r\n0.2 0.1\r\n0 0\r\n", File.ReadAllText(Path.Combine(copy, "armor.spr")));
                Assert.Equal("radar.png radar.png\r\n0.3 0.4\r\n0 0\r\n", File.ReadAllText(Path.Combine(copy, "vdu.spr")));
                foreach (string name in new string[] { "cockpit2.png", "armor.png", "left.spr", "left.png", "right.spr", "right.png", "back.spr", "back.png", "radar.spr", "vdu2.spr" })
                    Assert.True(File.Exists(Path.Combine(copy, name)), name);
                // a cancelled Save as writes nothing, not even where the last one went
                File.Delete(Path.Combine(copy, "new.cpt"));
                c.AnswerDialog(false, () => c.Click("saveAsToolStripMenuItem"));
                Assert.False(File.Exists(Path.Combine(copy, "new.cpt")));
            }
        }

        [Fact]
        public void Exit_closes_the_window_and_ends_the_run_loop()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                c.Editor.Show();
                int ticks = 0;
                using (Timer timer = new Timer())
                {
                    timer.Interval = 100;
                    // a second tick, long after, means Exit did not end the loop: end it so that the test fails
                    timer.Tick += delegate { if (++ticks == 1) { timer.Interval = 10000; c.Click("exitToolStripMenuItem"); } else c.Editor.Dispose(); };
                    timer.Start();
                    c.Editor.Run();
                }
                Assert.Equal(1, ticks);
                Assert.True(c.Editor.IsDisposed);
            }
        }

        [Fact]
        public void Debug_open_and_save_print_the_tokens_and_the_sprite_table()
        {
            using (Cockpit c = new Cockpit().Open())
            {
                TextWriter console = Console.Out;
                StringWriter output = new StringWriter();
                Console.SetOut(output);
                try
                {
                    c.Click("openToolStripMenuItem1");
                    Assert.Contains("\nGaugeLeft\n", output.ToString().Replace("\r", ""));
                    c.Click("saveToolStripMenuItem1");
                    Assert.Contains("spriteName[5] = Armor4 armor.spr armor.png\nX: 0.2 Y: 0.1 Z: 0 W: 0\nX: -0.2 Y: 0.3 Z: 0.2 W: 0.1", output.ToString().Replace("\r", ""));
                }
                finally
                {
                    Console.SetOut(console);
                }
            }
        }

        static string[] Labels(Cockpit c)
        {
            return c.Editor.mySystem.MyScene.Root.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
        }
    }
}
