using Xunit;

namespace Hud_Edit.Tests
{
    public class HelpTests
    {
        [Fact]
        public void Help_shows_the_guide()
        {
            using (Cockpit c = new Cockpit())
            {
                c.Click("helpToolStripMenuItem1");
                Assert.Contains("Edit > Tree View lists the sprites.", c.Editor.newHelp.richTextBox1.Text);
                Assert.DoesNotContain("\\rtf", c.Editor.newHelp.richTextBox1.Text);
            }
        }
    }
}
