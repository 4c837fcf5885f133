/*
 * A tool window filled by a public tree view whose selected node stays highlighted when the window
 * loses focus.
 */
namespace Hud_Edit
{
    // Edit > Tree View: the scene, a node per sprite
    public class treeView : System.Windows.Forms.Form
    {
        public treeView()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(200, 320);
            this.treeView1.TabIndex = 0;
            // 
            // treeView
            // 
            this.ClientSize = new System.Drawing.Size(200, 320);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "treeView";
            this.ShowInTaskbar = false;
            this.Text = "Tree View";
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.TreeView treeView1;
    }
}
