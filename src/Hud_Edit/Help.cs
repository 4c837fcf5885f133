/*
 * A window filled by a read-only rich text box, left public so the caller can load the help text
 * into it.
 */
namespace Hud_Edit
{
    // Help > Help: the help document
    public class Help : System.Windows.Forms.Form
    {
        public Help()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(560, 480);
            this.richTextBox1.TabIndex = 0;
            // 
            // Help
            // 
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Help";
            this.Text = "Hud Edit Help";
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.RichTextBox richTextBox1;
    }
}
