/*
 * A fixed tool window with ten public check boxes and two public text boxes, and no handlers of
 * its own. The main form wires the boxes to its CheckedChanged handlers, and each handler calls
 * setVduWord with that box's type word.
 */
namespace Hud_Edit
{
    // Edit > VDU Editor: the selected VDU's type words, text rows and columns
    public class vduEditor : System.Windows.Forms.Form
    {
        public vduEditor()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.targetCB = new System.Windows.Forms.CheckBox();
            this.objectiveCB = new System.Windows.Forms.CheckBox();
            this.weaponCB = new System.Windows.Forms.CheckBox();
            this.commCB = new System.Windows.Forms.CheckBox();
            this.navCB = new System.Windows.Forms.CheckBox();
            this.viewCB = new System.Windows.Forms.CheckBox();
            this.damageCB = new System.Windows.Forms.CheckBox();
            this.manifestCB = new System.Windows.Forms.CheckBox();
            this.targetManifestCB = new System.Windows.Forms.CheckBox();
            this.messageCB = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // targetCB
            // 
            this.targetCB.Location = new System.Drawing.Point(12, 12);
            this.targetCB.Name = "targetCB";
            this.targetCB.Size = new System.Drawing.Size(124, 20);
            this.targetCB.TabIndex = 0;
            this.targetCB.Text = "Target";
            // 
            // objectiveCB
            // 
            this.objectiveCB.Location = new System.Drawing.Point(142, 12);
            this.objectiveCB.Name = "objectiveCB";
            this.objectiveCB.Size = new System.Drawing.Size(124, 20);
            this.objectiveCB.TabIndex = 1;
            this.objectiveCB.Text = "Objective";
            // 
            // weaponCB
            // 
            this.weaponCB.Location = new System.Drawing.Point(12, 36);
            this.weaponCB.Name = "weaponCB";
            this.weaponCB.Size = new System.Drawing.Size(124, 20);
            this.weaponCB.TabIndex = 2;
            this.weaponCB.Text = "Weapon";
            // 
            // commCB
            // 
            this.commCB.Location = new System.Drawing.Point(142, 36);
            this.commCB.Name = "commCB";
            this.commCB.Size = new System.Drawing.Size(124, 20);
            this.commCB.TabIndex = 3;
            this.commCB.Text = "Comm";
            // 
            // navCB
            // 
            this.navCB.Location = new System.Drawing.Point(12, 60);
            this.navCB.Name = "navCB";
            this.navCB.Size = new System.Drawing.Size(124, 20);
            this.navCB.TabIndex = 4;
            this.navCB.Text = "Nav";
            // 
            // viewCB
            // 
            this.viewCB.Location = new System.Drawing.Point(142, 60);
            this.viewCB.Name = "viewCB";
            this.viewCB.Size = new System.Drawing.Size(124, 20);
            this.viewCB.TabIndex = 5;
            this.viewCB.Text = "View";
            // 
            // damageCB
            // 
            this.damageCB.Location = new System.Drawing.Point(12, 84);
            this.damageCB.Name = "damageCB";
            this.damageCB.Size = new System.Drawing.Size(124, 20);
            this.damageCB.TabIndex = 6;
            this.damageCB.Text = "Damage";
            // 
            // manifestCB
            // 
            this.manifestCB.Location = new System.Drawing.Point(142, 84);
            this.manifestCB.Name = "manifestCB";
            this.manifestCB.Size = new System.Drawing.Size(124, 20);
            this.manifestCB.TabIndex = 7;
            this.manifestCB.Text = "Manifest";
            // 
            // targetManifestCB
            // 
            this.targetManifestCB.Location = new System.Drawing.Point(12, 108);
            this.targetManifestCB.Name = "targetManifestCB";
            this.targetManifestCB.Size = new System.Drawing.Size(124, 20);
            this.targetManifestCB.TabIndex = 8;
            this.targetManifestCB.Text = "Target Manifest";
            // 
            // messageCB
            // 
            this.messageCB.Location = new System.Drawing.Point(142, 108);
            this.messageCB.Name = "messageCB";
            this.messageCB.Size = new System.Drawing.Size(124, 20);
            this.messageCB.TabIndex = 9;
            this.messageCB.Text = "Message";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "Text rows";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(142, 136);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 20);
            this.textBox1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "Text columns";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(142, 164);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 20);
            this.textBox2.TabIndex = 13;
            // 
            // vduEditor
            // 
            this.ClientSize = new System.Drawing.Size(270, 196);
            this.Controls.Add(this.targetCB);
            this.Controls.Add(this.objectiveCB);
            this.Controls.Add(this.weaponCB);
            this.Controls.Add(this.commCB);
            this.Controls.Add(this.navCB);
            this.Controls.Add(this.viewCB);
            this.Controls.Add(this.damageCB);
            this.Controls.Add(this.manifestCB);
            this.Controls.Add(this.targetManifestCB);
            this.Controls.Add(this.messageCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "vduEditor";
            this.ShowInTaskbar = false;
            this.Text = "VDU Editor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox targetCB;
        public System.Windows.Forms.CheckBox objectiveCB;
        public System.Windows.Forms.CheckBox weaponCB;
        public System.Windows.Forms.CheckBox commCB;
        public System.Windows.Forms.CheckBox navCB;
        public System.Windows.Forms.CheckBox viewCB;
        public System.Windows.Forms.CheckBox damageCB;
        public System.Windows.Forms.CheckBox manifestCB;
        /// <summary>
        /// The box text has a space, but the type word stored for it, TargetManifest, does not.
        /// </summary>
        public System.Windows.Forms.CheckBox targetManifestCB;
        public System.Windows.Forms.CheckBox messageCB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Rows and columns are plain text boxes with no numeric limits here, so whatever is typed
        /// reaches the caller as text.
        /// </summary>
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
    }
}
