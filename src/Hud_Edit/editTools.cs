/*
 * A fixed tool window of four track bars and four buttons. All eight are public and have no
 * handlers here, so the owning form reads the values and wires the clicks.
 */
namespace Hud_Edit
{
    // Edit > Tools: move and scale the selected sprite (track bar values are the cockpit's times 1000), set its gauge direction
    public class editTools : System.Windows.Forms.Form
    {
        public editTools()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.transX = new System.Windows.Forms.TrackBar();
            this.transY = new System.Windows.Forms.TrackBar();
            this.sclX = new System.Windows.Forms.TrackBar();
            this.sclY = new System.Windows.Forms.TrackBar();
            this.gLeft = new System.Windows.Forms.Button();
            this.gDown = new System.Windows.Forms.Button();
            this.gRight = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.transX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sclX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sclY)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Move X";
            // 
            // transX
            // 
            this.transX.LargeChange = 100;
            this.transX.Location = new System.Drawing.Point(78, 12);
            this.transX.Maximum = 1000;
            this.transX.Minimum = -1000;
            this.transX.Name = "transX";
            this.transX.Size = new System.Drawing.Size(280, 45);
            this.transX.SmallChange = 10;
            this.transX.TabIndex = 1;
            this.transX.TickFrequency = 100;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Move Y";
            // 
            // transY
            // 
            this.transY.LargeChange = 100;
            this.transY.Location = new System.Drawing.Point(78, 60);
            this.transY.Maximum = 1000;
            this.transY.Minimum = -1000;
            this.transY.Name = "transY";
            this.transY.Size = new System.Drawing.Size(280, 45);
            this.transY.SmallChange = 10;
            this.transY.TabIndex = 3;
            this.transY.TickFrequency = 100;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Scale X";
            // 
            // sclX
            // 
            this.sclX.LargeChange = 100;
            this.sclX.Location = new System.Drawing.Point(78, 108);
            this.sclX.Maximum = 2000;
            this.sclX.Minimum = 0;
            this.sclX.Name = "sclX";
            this.sclX.Size = new System.Drawing.Size(280, 45);
            this.sclX.SmallChange = 10;
            this.sclX.TabIndex = 5;
            this.sclX.TickFrequency = 100;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Scale Y";
            // 
            // sclY
            // 
            this.sclY.LargeChange = 100;
            this.sclY.Location = new System.Drawing.Point(78, 156);
            this.sclY.Maximum = 2000;
            this.sclY.Minimum = 0;
            this.sclY.Name = "sclY";
            this.sclY.Size = new System.Drawing.Size(280, 45);
            this.sclY.SmallChange = 10;
            this.sclY.TabIndex = 7;
            this.sclY.TickFrequency = 100;
            // 
            // gLeft
            // 
            this.gLeft.Location = new System.Drawing.Point(12, 204);
            this.gLeft.Name = "gLeft";
            this.gLeft.Size = new System.Drawing.Size(84, 23);
            this.gLeft.TabIndex = 8;
            this.gLeft.Text = "Gauge left";
            // 
            // gDown
            // 
            this.gDown.Location = new System.Drawing.Point(99, 204);
            this.gDown.Name = "gDown";
            this.gDown.Size = new System.Drawing.Size(84, 23);
            this.gDown.TabIndex = 9;
            this.gDown.Text = "Gauge down";
            // 
            // gRight
            // 
            this.gRight.Location = new System.Drawing.Point(186, 204);
            this.gRight.Name = "gRight";
            this.gRight.Size = new System.Drawing.Size(84, 23);
            this.gRight.TabIndex = 10;
            this.gRight.Text = "Gauge right";
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(273, 204);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(84, 23);
            this.clearButton.TabIndex = 11;
            this.clearButton.Text = "Clear";
            // 
            // editTools
            // 
            this.ClientSize = new System.Drawing.Size(370, 239);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.transX);
            this.Controls.Add(this.transY);
            this.Controls.Add(this.sclX);
            this.Controls.Add(this.sclY);
            this.Controls.Add(this.gLeft);
            this.Controls.Add(this.gDown);
            this.Controls.Add(this.gRight);
            this.Controls.Add(this.clearButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "editTools";
            this.ShowInTaskbar = false;
            this.Text = "Tools";
            ((System.ComponentModel.ISupportInitialize)(this.transX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sclX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sclY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The range is -1000 to 1000, a move of -1.0 to 1.0. Arrow keys step 10 (0.01) and Page
        /// Up/Down step 100 (0.1).
        /// </summary>
        public System.Windows.Forms.TrackBar transX;
        public System.Windows.Forms.TrackBar transY;
        /// <summary>
        /// The range is 0 to 2000, a scale of 0 to 2.0, where 1000 keeps the size unchanged.
        /// </summary>
        public System.Windows.Forms.TrackBar sclX;
        public System.Windows.Forms.TrackBar sclY;
        public System.Windows.Forms.Button gLeft;
        public System.Windows.Forms.Button gDown;
        public System.Windows.Forms.Button gRight;
        public System.Windows.Forms.Button clearButton;
    }
}
