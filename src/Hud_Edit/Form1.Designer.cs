using System;
using System.Windows.Forms;

namespace Hud_Edit
{
    public partial class MainClass : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vduEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.privateerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vegastrikeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(792, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 22);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.saveAsToolStripMenuItem.Text = "Save &as";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.treeViewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.vduEditorToolStripMenuItem,
            this.privateerToolStripMenuItem,
            this.vegastrikeToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(43, 22);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // treeViewToolStripMenuItem
            // 
            this.treeViewToolStripMenuItem.Name = "treeViewToolStripMenuItem";
            this.treeViewToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.treeViewToolStripMenuItem.Text = "Tree &View";
            this.treeViewToolStripMenuItem.Click += new System.EventHandler(this.treeViewToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.toolsToolStripMenuItem.Click += new System.EventHandler(this.toolsToolStripMenuItem_Click);
            // 
            // vduEditorToolStripMenuItem
            // 
            this.vduEditorToolStripMenuItem.Name = "vduEditorToolStripMenuItem";
            this.vduEditorToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.vduEditorToolStripMenuItem.Text = "V&DU Editor";
            this.vduEditorToolStripMenuItem.Click += new System.EventHandler(this.vduEditorToolStripMenuItem_Click);
            // 
            // privateerToolStripMenuItem
            // 
            this.privateerToolStripMenuItem.Name = "privateerToolStripMenuItem";
            this.privateerToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.privateerToolStripMenuItem.Text = "&Privateer";
            // 
            // vegastrikeToolStripMenuItem
            // 
            this.vegastrikeToolStripMenuItem.Name = "vegastrikeToolStripMenuItem";
            this.vegastrikeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.vegastrikeToolStripMenuItem.Text = "Vega&strike";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(48, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem1.Text = "&Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "A&bout";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.saveToolStripMenuItem1});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem1.Text = "open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem1.Text = "save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 530);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 23);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(62, 18);
            this.toolStripStatusLabel1.Text = "Hud Edit";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "cpt";
            this.openFileDialog1.Filter = "cpt files|*.cpt|all files|*.*";
            this.openFileDialog1.FilterIndex = 0;
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Open File";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "cpt files|*.cpt|all files|*.*";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Save File";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 504);
            this.panel1.TabIndex = 2;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "image files|*.png;*.bmp;*.gif|all files|*.*";
            // 
            // MainClass
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(792, 553);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Lucida Sans", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainClass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hud Edit";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void openFileDialog2_FileOk(object sender, string s)
        {
            if (sender.Equals(this.openFileDialog1)) return;
            string[] workstring2;
            if (spriteName[currentIndex].Contains("Radar") && copyRadar)
            {
                workstring2 = s.Split(System.IO.Path.DirectorySeparatorChar);
                imageName = "";
                imagePath = "";
                for (int i = 0; i < workstring2.Length; i++)
                {
                    if (i < workstring2.Length - 1)
                    { imagePath = imagePath + workstring2[i] + System.IO.Path.DirectorySeparatorChar; }
                    imageName = workstring2[i];
                }
                if (!System.IO.File.Exists(filePath + imageName))
                {
                    System.IO.File.Copy(s, filePath + imageName);
                    textureName[currentIndex] = imageName;
                    CreateSprites();
                }
                else if (imagePath == filePath && System.IO.File.Exists(filePath + imageName))
                {
                    textureName[currentIndex] = imageName;
                    CreateSprites();
                }
                else if (imagePath != filePath && System.IO.File.Exists(filePath + imageName))
                {
                    myMessageBox = new myMessageBox();
                    myMessageBox.Show();
                    myMessageBox.label1.Text = imageName + " already exists in the selected location";
                    myMessageBox.button1.Click += new System.EventHandler(this.no_Click);
                    myMessageBox.button2.Click += new System.EventHandler(this.yes_Click);
                }
                else
                {
                    System.IO.File.Copy(s, filePath + imageName);
                    textureName[currentIndex] = imageName;
                    CreateSprites();
                }
            }
            if (spriteName[currentIndex] != "VDU" && !spriteName[currentIndex].Contains("Speed") && !spriteName[currentIndex].Contains("Radar"))
            {
                workstring2 = s.Split(System.IO.Path.DirectorySeparatorChar);
                imageName = "";
                imagePath = "";
                for (int i = 0; i < workstring2.Length; i++)
                {
                    if (i < workstring2.Length - 1)
                    { imagePath = imagePath + workstring2[i] + System.IO.Path.DirectorySeparatorChar; }
                    imageName = workstring2[i];
                }
                if (!System.IO.File.Exists(filePath + imageName))
                {
                    System.IO.File.Copy(s, filePath + imageName);
                    textureName[currentIndex] = imageName;
                    CreateSprites();
                }
                else if (imagePath == filePath && System.IO.File.Exists(filePath + imageName))
                {
                    textureName[currentIndex] = imageName;
                    CreateSprites();
                }
                else if (imagePath != filePath && System.IO.File.Exists(filePath + imageName))
                {
                    myMessageBox = new myMessageBox();
                    myMessageBox.Show();
                    myMessageBox.label1.Text = imageName + " already exists in the selected location";
                    myMessageBox.button1.Click += new System.EventHandler(this.no_Click);
                    myMessageBox.button2.Click += new System.EventHandler(this.yes_Click);
                }
                else
                {
                    System.IO.File.Copy(s, filePath + imageName);
                    textureName[currentIndex] = imageName;
                    CreateSprites();
                }
            }
        }

        private void yes_Click(object sender, EventArgs e)
        {
            try
            {
                System.IO.File.Copy(imagePath + imageName, filePath + imageName, true);
            }
            catch (Exception er)
            { System.Console.WriteLine("\r\n" + er.Message); }
            myMessageBox.Close();
            textureName[currentIndex] = imageName;
            CreateSprites();
        }

        private void no_Click(object sender, EventArgs e)
        {
            myMessageBox.Close();
        }

        private System.Windows.Forms.Control myRenderTarget = null;
        private Microsoft.DirectX.Direct3D.Device device = null;
        public string nullString;
        public bool copyRadar;
        FindDevice findDevice;

        public string fileName;
        string[] path;
        public string filePath;
        public string newPath = "";
        public string imagePath;
        public string imageName;

        public int c;

        public bool debug;
        public bool pause = false;

        public bool firstTime = true;
        // Direct3D objects
        Microsoft.DirectX.Direct3D.Material material;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem treeViewToolStripMenuItem;
        AboutBox1 aboutBox = new AboutBox1();

        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        public Microsoft.DirectX.Direct3D.PresentParameters presentParams = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        public bool windowed = true;

        private int w;
        private int h;

        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        public treeView newTree = new treeView();
        public editTools newTools = new editTools();
        public myMessageBox myMessageBox;
        public Help newHelp;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        public int sprCount;
        public bool closing = false;
        private System.Windows.Forms.Panel panel1;

        public int countX = 1;
        public int countY = 1;
        public int countZ = 1;
        public int countW = 1;

        public int currentIndex = -1;
        public string[] dimSearch = new string[4];

        public D3DEngine.D3DSystem mySystem = new D3DEngine.D3DSystem();

        public D3DEngine.D3DCamera myCamera;
        public D3DEngine.D3DSprite[] sprites;
        public Microsoft.DirectX.Vector3[] gaugeDir;

        string[] textureName;
        public string[] spriteName;
        public string[] sprName;
        public string[] cpImage = new string[4];
        public string[] cpSpr = new string[4];
        public Microsoft.DirectX.Vector4[] sprDims;
        public Microsoft.DirectX.Vector4[] cptDims;
        public Microsoft.DirectX.Vector4[] vduDims;
        public Microsoft.DirectX.Vector4[] svDims;
        public string[] vduTextures;
        public string[] vduStrings;
        public System.Drawing.Point[] textNums;

        public D3DEngine.D3DObject activeObject = new D3DEngine.D3DObject();
        public D3DEngine.D3DObjectNode newObjectNode;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.ToolStripMenuItem vduEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem privateerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vegastrikeToolStripMenuItem;

        public vduEditor vduEditor = new vduEditor();

        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;

        public MainClass()
        {
            dimSearch[0] = "xcent";
            dimSearch[1] = "ycent";
            dimSearch[2] = "width";
            dimSearch[3] = "height";
            InitializeComponent();
            h = panel1.Height;
            w = panel1.Width;
            filePath = Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
            mySystem.MyScene.Root.SetLabel("Root");
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
            Application.EnableVisualStyles();
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnThreadException);
        }

        void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.closing = true;
            this.Close();
        }

        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            if (debug)
                System.Console.WriteLine("\r\nexception object = " + sender + " and exception = " + e.Exception);
        }

        private void LoadTexturesAndMaterials()
        {
            material = new Microsoft.DirectX.Direct3D.Material();
            material.Diffuse = System.Drawing.Color.Black;
            material.Specular = System.Drawing.Color.LightGray;
            material.SpecularSharpness = 15.0f;
        }

        private void SetupCamera()
        {
            System.Console.WriteLine("\r\nsetting up camera");
            myCamera = new D3DEngine.D3DCamera(panel1.Width, panel1.Height);
        }

        public bool InitializeGraphics()
        {
            System.Console.WriteLine("\r\ninitializing graphics");
            myRenderTarget = this.panel1;
            if (myRenderTarget == null)
            {
                System.Windows.Forms.MessageBox.Show("No Render Target was Specified");
                return false;
            }
            if (myRenderTarget.GetType().BaseType != typeof(System.Windows.Forms.Control) && !windowed)
            {
                System.Windows.Forms.MessageBox.Show("The Render Target MUST be a 'System.Windows.Forms.Control' for Fullscreen Mode");
                return false;
            }

            try
            {
                // setup params
                presentParams = new Microsoft.DirectX.Direct3D.PresentParameters();
                presentParams.Windowed = this.windowed;
                presentParams.SwapEffect = Microsoft.DirectX.Direct3D.SwapEffect.Discard;
                presentParams.EnableAutoDepthStencil = true;
                presentParams.AutoDepthStencilFormat = Microsoft.DirectX.Direct3D.DepthFormat.D24S8;
                if (!this.windowed)
                {
                    presentParams.BackBufferFormat = Microsoft.DirectX.Direct3D.Manager.Adapters[0].CurrentDisplayMode.Format;
                    presentParams.BackBufferCount = 1;
                    presentParams.BackBufferWidth = this.panel1.Width;
                    presentParams.BackBufferHeight = this.panel1.Height;
                    presentParams.FullScreenRefreshRateInHz = Microsoft.DirectX.Direct3D.Manager.Adapters[0].CurrentDisplayMode.RefreshRate;
                    presentParams.PresentationInterval = Microsoft.DirectX.Direct3D.PresentInterval.One;
                    this.myRenderTarget.Size = new System.Drawing.Size(presentParams.BackBufferWidth, presentParams.BackBufferHeight);
                }

                //setup device
                Microsoft.DirectX.Direct3D.Caps currentCaps = Microsoft.DirectX.Direct3D.Manager.GetDeviceCaps(0, Microsoft.DirectX.Direct3D.DeviceType.Hardware);
                if (currentCaps.VertexShaderVersion >= new Version(2, 0) &&
                                currentCaps.PixelShaderVersion >= new Version(2, 0))
                {
                    // device supports 2.0 shaders
                    Microsoft.DirectX.Direct3D.CreateFlags flags = Microsoft.DirectX.Direct3D.CreateFlags.SoftwareVertexProcessing;
                    if (currentCaps.DeviceCaps.SupportsHardwareTransformAndLight)
                    {
                        flags = Microsoft.DirectX.Direct3D.CreateFlags.HardwareVertexProcessing;
                    }

                    if (currentCaps.DeviceCaps.SupportsPureDevice)
                    {
                        flags |= Microsoft.DirectX.Direct3D.CreateFlags.PureDevice;
                    }

                    // create out Device object
                    this.device = new Microsoft.DirectX.Direct3D.Device(0, Microsoft.DirectX.Direct3D.DeviceType.Hardware, myRenderTarget, flags, presentParams);
                    device.RenderState.Lighting = false;

                    {
                        device.Material = this.material;
                        SetupCamera();
                        SetupDevice();
                    }
                }
                else
                {
                    // device does not support 2.0 shaders
                    this.findDevice = new FindDevice();
                    this.device = this.findDevice.getDevice(this.panel1);
                    device.RenderState.Lighting = false;
                    device.Material = this.material;
                    SetupCamera();
                    SetupDevice();
                }
            }
            catch (Microsoft.DirectX.DirectXException d)
            {
                System.Windows.Forms.MessageBox.Show("Unable to initialize Direct3D!!!\n" + d.ErrorString);
                return false;
            }
            return true;
        }

        public bool SetupDevice()
        {
            System.Console.WriteLine("\r\nsetting up the rendering device");
            try
            {
                device.RenderState.ZBufferEnable = false;
                if (this.device.DeviceCaps.TextureFilterCaps.SupportsMinifyAnisotropic)
                {
                    this.device.SamplerState[0].MinFilter = Microsoft.DirectX.Direct3D.TextureFilter.Anisotropic;
                }
                else if (this.device.DeviceCaps.TextureFilterCaps.SupportsMinifyLinear)
                {
                    this.device.SamplerState[0].MinFilter = Microsoft.DirectX.Direct3D.TextureFilter.Linear;
                }
                if (this.device.DeviceCaps.TextureFilterCaps.SupportsMagnifyAnisotropic)
                {
                    this.device.SamplerState[0].MagFilter = Microsoft.DirectX.Direct3D.TextureFilter.Anisotropic;
                }
                else if (this.device.DeviceCaps.TextureFilterCaps.SupportsMagnifyLinear)
                {
                    this.device.SamplerState[0].MagFilter = Microsoft.DirectX.Direct3D.TextureFilter.Linear;
                }
                device.DeviceReset += new EventHandler(OnResetDevice);
                OnResetDevice(device, null);
                h = panel1.Height;
                w = panel1.Width;

                return true;
            }
            catch (Microsoft.DirectX.DirectXException)
            {
            }
            return false;
        }

        void OnDeviceResizing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) return;
            // background
            sprites[0] = new D3DEngine.D3DSprite(this.filePath + this.textureName[0], new Microsoft.DirectX.Vector3((float)w / 2, (float)(h * 1.33) / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3(w, h * 1.33f, 1), device);
            // the rest
            for (int i = 1; i < this.sprites.Length; i++)
            {
                activeObject = sprites[i];
                activeObject.SetPosition(new Microsoft.DirectX.Vector3((float)w / 2 + this.cptDims[i].X * (float)w / 2, (float)h / 2 - this.cptDims[i].Y * (float)h / 2, 0));
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[i].Z * this.gaugeDir[i].X), (float)h / 2 * (this.cptDims[i].W * this.gaugeDir[i].Y), 1));
            }
        }

        public void OnResetDevice(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) return;
            if (this.closing) return;
            LoadTexturesAndMaterials();
            Microsoft.DirectX.Direct3D.Device dev = (Microsoft.DirectX.Direct3D.Device)sender;
            dev.RenderState.ZBufferEnable = false;
            device.RenderState.Lighting = false;
            CreateSprites();
            try { this.newTree.treeView1.Refresh(); }
            catch { }
        }

        protected virtual void FrameMove()
        {
            if (this.WindowState == FormWindowState.Minimized) return;
            if (this.closing)
            {
                mySystem.MyScene.Dispose();
                device.EvictManagedResources();
                device.Dispose();
                Dispose(true);
                base.Dispose(true);
                return;
            }
            h = panel1.Height;
            w = panel1.Width;
        }

        protected virtual void Render()
        {
            if (this.WindowState == FormWindowState.Minimized) return;
            if (this.closing)
            {
                mySystem.MyScene.Dispose();
                device.EvictManagedResources();
                device.Dispose();
                Dispose(true);
                base.Dispose(true);
                return;
            }
            if (device != null)
            {
                try
                {
                    device.Clear(Microsoft.DirectX.Direct3D.ClearFlags.Target,
                        System.Drawing.Color.MidnightBlue, 10.0f, 0);
                    device.BeginScene();
                    mySystem.MyScene.Root.Render(myCamera, device);
                    device.EndScene();
                    device.Present();
                }
                catch
                {
                    InitializeGraphics();
                }
            }
        }

        public void Run()
        {
            if (this.WindowState == FormWindowState.Minimized) return;
            if (this.closing)
            {
                mySystem.MyScene.Dispose();
                device.EvictManagedResources();
                device.Dispose();
                Dispose(true);
                base.Dispose(true);
                return;
            }
            while (Created)
            {
                FrameMove();
                if (Created) Render();
                Application.DoEvents();
            }
        }

        [STAThread]
        static void Main()
        {
            using (MainClass frm = new MainClass())
            {
                if (!frm.InitializeGraphics())
                {
                    System.Windows.Forms.MessageBox.Show("Error while initializing Direct3D");
                    return;
                }
                frm.Show();
                frm.Run();
            }
        }
        #endregion

        void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            firstTime = false;
            countX = 1; countY = 1; countZ = 1; countW = 1; sprCount = 0;
            filePath = "";
            string[] fileText;
            string workstring = "";
            int count = 0;
            if (sender.ToString() != "&New")
            { fileName = openFileDialog1.FileName; }
            System.Console.WriteLine("\r\nsetting filePath");
            path = fileName.Split(System.IO.Path.DirectorySeparatorChar);
            count = 0;
            for (; count < path.Length - 1; count++)
            { filePath += path[count] + System.IO.Path.DirectorySeparatorChar; }
            System.Console.WriteLine("\r\nopening file " + fileName);
            workstring = System.IO.File.ReadAllText(fileName);
            fileText = workstring.Split('<', '>', '\n');
            count = 0;
            for (; count < fileText.Length; count++)
            {
                fileText[count] = fileText[count].Trim();
                if (fileText[count] != this.nullString && fileText[count] != "" && !fileText[count].StartsWith(" ") && !fileText[count].StartsWith("!--") && !fileText[count].Contains("--"))
                {
                    fileText[sprCount] = fileText[count].Trim();
                    sprCount++;
                }
            }
            spriteName = new string[sprCount];
            sprName = new string[sprCount];
            textureName = new string[sprCount];
            sprDims = new Microsoft.DirectX.Vector4[sprCount];
            cptDims = new Microsoft.DirectX.Vector4[sprCount];
            gaugeDir = new Microsoft.DirectX.Vector3[sprCount];
            sprites = new D3DEngine.D3DSprite[sprCount];
            vduStrings = new string[sprCount];
            textNums = new System.Drawing.Point[sprCount];
            textNums.Initialize();
            vduStrings.Initialize();
            spriteName.Initialize();
            textureName.Initialize();
            sprDims.Initialize();
            cptDims.Initialize();
            gaugeDir.Initialize();
            sprites.Initialize();
            sprName.Initialize();
            count = 0;
            for (; count < spriteName.Length; count++)
            {
                vduStrings[count] = this.nullString;
                spriteName[count] = this.nullString;
                sprName[count] = this.nullString;
                textureName[count] = this.nullString;
            }
            findSpriteNames(fileText);
            findSprNames(fileText);
            findCptDims(fileText);
            findVduStrings(fileText);
            setGaugeDir(fileText);
            findTextureNames();
            CreateSprites();
            toolStripStatusLabel1.Text = fileName;
            this.openFileDialog1.Dispose();
        }

            private void findVduStrings(string[] fileText)
            {
                System.Console.WriteLine("\r\nfinding VDU types");
                string workstring = "";
                string[] workstring2;
                int i = 0;
                int j = 0;
                int k = 0;
                for (i = 0; i < fileText.Length; i++)
                {
                    if (fileText[i] != this.nullString && fileText[i] != "" && !fileText[i].StartsWith(" ") && !fileText[i].StartsWith("!--") && !fileText[i].Contains("--"))
                    {
                        if (k < spriteName.Length && fileText[i].Contains(spriteName[k]))
                        {
                            workstring = fileText[i];
                            workstring2 = workstring.Split('"');
                            if (workstring2[0].Contains("VDU"))
                            {
                                for (j = 0; j < workstring2.Length; j++)
                                {
                                    if (workstring2[j].Contains("type"))
                                    {
                                        vduStrings[k] = workstring2[j + 1];
                                    }
                                    if (workstring2[j].Contains("TextRows"))
                                    {
                                        textNums[k].X = Convert.ToInt16(workstring2[j + 1]);
                                    }
                                    if (workstring2[j].Contains("TextCols"))
                                    {
                                        textNums[k].Y = Convert.ToInt16(workstring2[j + 1]);
                                    }
                                }
                            }
                            k++;
                        }
                    }
                }
            }

        private void setGaugeDir(string[] fileText)
        {
            System.Console.WriteLine("\r\nsetting gauge directions");
            string leftTest = "GaugeLeft";
            string rightTest = "GaugeRight";
            string downTest = "GaugeDown";
            int k = 0;
            for (int i = 0; i < fileText.Length; i++)
            {
                if (k < spriteName.Length && fileText[i].Contains(spriteName[k]))
                {
                    if (fileText[i].Contains(leftTest))
                        gaugeDir[k] = new Microsoft.DirectX.Vector3(-1f, 1f, 1f);
                    else if (fileText[i].Contains(rightTest))
                        gaugeDir[k] = new Microsoft.DirectX.Vector3(1f, 1f, -1f);
                    else if (fileText[i].Contains(downTest))
                        gaugeDir[k] = new Microsoft.DirectX.Vector3(1f, -1f, 1f);
                    else
                        gaugeDir[k] = new Microsoft.DirectX.Vector3(1f, 1f, 1f);
                    k++;
                }
            }
        }

        private void findCptDims(string[] fileText)
        {
            System.Console.WriteLine("\r\nfinding cptDims");
            string workstring = "";
            string[] workstring2;
            int i = 0;
            int j = 0;
            int k = 0;
            for (i = 0; i < fileText.Length; i++)
            {
                if (k < spriteName.Length && fileText[i].Contains(spriteName[k]))
                {
                    workstring = fileText[i];
                    workstring2 = workstring.Split('"', '=', ' ');
                    for (j = 0; j < dimSearch.Length; j++)
                    {
                        for (int l = 0; l < workstring2.Length; l++)
                        {
                            if (workstring2[l] == dimSearch[j])
                            {
                                try
                                {
                                    if (j == 0) cptDims[k].X = (float)Convert.ToDouble(workstring2[l + 2]);
                                    if (j == 1) cptDims[k].Y = (float)Convert.ToDouble(workstring2[l + 2]);
                                    if (j == 2) cptDims[k].Z = (float)Convert.ToDouble(workstring2[l + 2]);
                                    if (j == 3) cptDims[k].W = (float)Convert.ToDouble(workstring2[l + 2]);
                                }
                                catch (Exception d) { System.Console.WriteLine("\r\n" + d.Message); }
                            }
                        }
                    }
                    k++;
                }
            }
        }

        private void findTextureNames()
        {
            System.Console.WriteLine("\r\nfinding textureNames");
            string workstring = "";

            for (int i = 0; i < sprName.Length - 1; i++)
            {
                try
                {
                    workstring = System.IO.File.ReadAllText(filePath + sprName[i]).Trim();
                    string[] workstring2 = workstring.Split(' ', '\n');
                    {
                        textureName[i] = workstring2[0];
                        sprDims[i] = new Microsoft.DirectX.Vector4((float)Convert.ToDouble(workstring2[2]), (float)Convert.ToDouble(workstring2[3]), (float)Convert.ToDouble(workstring2[4]), (float)Convert.ToDouble(workstring2[5]));
                    }
                }
                catch (Exception d) { System.Console.WriteLine("\r\n" + d.Message); }
            }
            setSpeedTextures();
        }

        private void setSpeedTextures()
        {
            for (int i = 0; i < textureName.Length; i++)
            {
                if (spriteName[i].Contains("Speed"))
                { if (sprName[i] == "radar.spr") { textureName[i] = "speed.png"; } }
            }
        }

        private void findSprNames(string[] fileText)
        {
            System.Console.WriteLine("\r\nfinding sprNames");
            string workstring = "";
            string[] workstring2;
            int i = 0;
            int j = 0;
            int k = 0;
            for (i = 0; i < fileText.Length; i++)
            {
                if (fileText[i] != this.nullString && fileText[i] != "" && !fileText[i].StartsWith(" ") && !fileText[i].StartsWith("!--") && !fileText[i].Contains("--"))
                {
                    if (fileText[i].Contains(spriteName[k]))
                    {
                        if (k < sprName.Length)
                        {
                            workstring = fileText[i];
                            workstring2 = workstring.Split(' ', '"', '=');
                            for (j = 0; j < workstring2.Length; j++)
                            {
                                if (spriteName[k].Contains("Radar"))
                                {
                                    if (fileText[i].Contains(".spr"))
                                    {
                                        copyRadar = true;
                                        if (workstring2[j].Contains(".spr"))
                                        {
                                            sprName[k] = workstring2[j];
                                            k++;
                                            break;
                                        }
                                    }
                                    if (!fileText[i].Contains(".spr"))
                                    {
                                        copyRadar = false;
                                        sprName[k] = "radar.spr";
                                        k++;
                                        break;
                                    }
                                }
                                if (!spriteName[k].Contains("Radar"))
                                {
                                    if (workstring2[j].Contains(".spr"))
                                    {
                                        if (k == 0)
                                        {
                                            sprName[k] = workstring2[j];
                                            k++;
                                            setCpSpr(workstring2);
                                            break;
                                        }
                                        if (k > 0 && workstring2[0] != "Cockpit" && workstring2[0] != "/Cockpit")
                                        {
                                            sprName[k] = workstring2[j];
                                            k++;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void setCpSpr(string[] workstring)
        {
            int j = 0;
            for (int i = 0; i < workstring.Length; i++)
            {
                if (workstring[i].Contains(".spr") && j < cpSpr.Length)
                {
                    cpSpr[j] = workstring[i];
                    j++;
                }
            }
        }

        private void findSpriteNames(string[] fileText)
        {
            System.Console.WriteLine("\r\nfinding spriteNames");
            string workstring = "";
            string[] workstring2;
            int i = 0;
            int j = 0;
            if (j < spriteName.Length)
            {
                for (i = 0; i < fileText.Length; i++)
                {
                    if (fileText[i] != this.nullString && fileText[i] != "" && !fileText[i].StartsWith(" ") && !fileText[i].StartsWith("!--") && !fileText[i].Contains("--"))
                    {
                        workstring = fileText[i];

                        workstring2 = workstring.Split(' ', '"', '=');

                        if (workstring2[0] != this.nullString && workstring2[0] != "")
                        {
                            try
                            {
                                spriteName[j] = workstring2[0];
                                j++;
                            }
                            catch (Exception e) { System.Console.WriteLine("\r\n" + e.Message); }
                        }
                    }
                }
            }
        }

        private void saveSpr()
        {
            string[] template = new string[3];
            for (int i = 0; i < sprCount; i++)
            {
                if (spriteName[i] != "/Cockpit")
                {
                    System.Console.WriteLine("\r\nsaving file " + sprName[i]);
                    if (spriteName[i].Contains("Speed") && sprName[i] == "radar.spr")
                    { template[0] = "radar.png radar.png\r\n"; }
                    else
                    { template[0] = this.textureName[i] + " " + this.textureName[i] + "\r\n"; }
                    template[1] = this.sprDims[i].X + " " + this.sprDims[i].Y + "\r\n";
                    template[2] = this.sprDims[i].Z + " " + this.sprDims[i].W + "\r\n";
                    writeFile(template, this.newPath + sprName[i]);
                }
            }
            for (int i = 0; i < this.textureName.Length; i++)
            {
                if (System.IO.File.Exists(this.filePath + this.textureName[i]) && this.newPath != this.filePath)
                {
                    try { System.IO.File.Copy(this.filePath + this.textureName[i], this.newPath + this.textureName[i], true); }
                    catch (Exception e) { System.Console.WriteLine("\r\n" + e); }
                }
            }
            // the front .spr (cpSpr[0]) is written above with the cockpit's image
            for (int i = 1; i < this.cpSpr.Length; i++)
            {
                if (System.IO.File.Exists(this.filePath + this.cpSpr[i]) && this.newPath != this.filePath)
                {
                    string workstring = System.IO.File.ReadAllText(this.filePath + this.cpSpr[i]);
                    string[] workstring2 = workstring.Split(' ');
                    try
                    {
                        System.IO.File.Copy(this.filePath + workstring2[0], this.newPath + workstring2[0], true);
                        System.IO.File.Copy(this.filePath + this.cpSpr[i], this.newPath + this.cpSpr[i], true);
                    }
                    catch (Exception e) { System.Console.WriteLine("\r\n" + e); }
                }
            }
        }

        private void saveCpt()
        {
            System.Console.WriteLine("\r\nsaving file " + fileName);
            string[] template = new string[spriteName.Length];
            string[] gauge = new string[spriteName.Length];
            for (int i = 0; i < spriteName.Length; i++)
            {
                if (this.gaugeDir[i].X == -1f && this.gaugeDir[i].Y == 1f && this.gaugeDir[i].Z == 1f)
                    gauge[i] = " GaugeLeft=" + '"' + "1" + '"';
                else if (this.gaugeDir[i].X == 1f && this.gaugeDir[i].Y == -1f && this.gaugeDir[i].Z == 1f)
                    gauge[i] = " GaugeDown=" + '"' + "1" + '"';
                else if (this.gaugeDir[i].X == 1f && this.gaugeDir[i].Y == 1f && this.gaugeDir[i].Z == -1f)
                    gauge[i] = " GaugeRight=" + '"' + "1" + '"';
                else if (this.gaugeDir[i].X == 1f && this.gaugeDir[i].Y == 1f && this.gaugeDir[i].Z == 1f)
                    gauge[i] = null;
                else
                    gauge[i] = null;
            }
            for (int i = 0; i < spriteName.Length; i++)
            {
                if (this.spriteName[i].Contains("Cockpit"))
                {
                    if (this.spriteName[i] == "Cockpit")
                        template[i] = "<" + this.spriteName[i] + " front=" + '"' + this.sprName[i] + '"' +
                            " left=" + '"' + this.cpSpr[1] + '"' + " right=" + '"' + this.cpSpr[2] + '"' +
                            " back=" + '"' + this.cpSpr[3] + '"' + " ViewOffset=" + '"' + ".2857" + '"' +
                            " CockpitOffset=" + '"' + "0.4625" + '"' + ">\r\n";
                    if (this.spriteName[i] == "/Cockpit")
                        template[i] = "<" + this.spriteName[i] + ">";
                }
                else if (this.spriteName[i] == "VDU")
                {
                    template[i] = "<" + this.spriteName[i] + " TextRows=" + '"' + textNums[i].X +
                        '"' + " TextCols=" + '"' + textNums[i].Y + '"' + " file=" + '"' + this.sprName[i] + '"' +
                        " type=" + '"' + this.vduStrings[i] + '"' + " xcent=" + '"' + this.cptDims[i].X + '"' +
                        " ycent=" + '"' + this.cptDims[i].Y + '"' + " width=" + '"' + this.cptDims[i].Z + '"' +
                        " height=" + '"' + this.cptDims[i].W + '"' + gauge[i] + "/>\r\n";
                }
                else if (this.spriteName[i].Contains("Radar") && !copyRadar)
                    template[i] = "<" + this.spriteName[i] + " file=" + '"' + '"' +
                        " xcent=" + '"' + this.cptDims[i].X + '"' +
                        " ycent=" + '"' + this.cptDims[i].Y + '"' + " width=" + '"' + this.cptDims[i].Z + '"' +
                        " height=" + '"' + this.cptDims[i].W + '"' + gauge[i] + "/>\r\n";
                else if (this.spriteName[i].Contains("Radar") && copyRadar)
                    template[i] = "<" + this.spriteName[i] + " file=" + '"' + this.sprName[i] + '"' +
                        " xcent=" + '"' + this.cptDims[i].X + '"' +
                        " ycent=" + '"' + this.cptDims[i].Y + '"' + " width=" + '"' + this.cptDims[i].Z + '"' +
                        " height=" + '"' + this.cptDims[i].W + '"' + gauge[i] + "/>\r\n";
                else
                    template[i] = "<" + this.spriteName[i] + " file=" + '"' + this.sprName[i] + '"' +
                        " xcent=" + '"' + this.cptDims[i].X + '"' +
                        " ycent=" + '"' + this.cptDims[i].Y + '"' + " width=" + '"' + this.cptDims[i].Z + '"' +
                        " height=" + '"' + this.cptDims[i].W + '"' + gauge[i] + "/>\r\n";
            }
            writeFile(template, fileName);
        }

        private void writeFile(string[] template, string fName)
        {
            System.Console.WriteLine("\r\nwriting " + fName + " to disk");
            string workstring = null;
            for (int i = 0; i < template.Length; i++)
            {
                workstring += template[i];
            }
            // convert to ASCII encoding
            System.Text.ASCIIEncoding encodedText = new System.Text.ASCIIEncoding();
            System.IO.File.WriteAllBytes(fName, encodedText.GetBytes(workstring));
            saveFileDialog1.Dispose();
            System.Console.WriteLine("\r\nfile " + fName + " saved");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Console.WriteLine("\r\nexiting");
            this.closing = true;
            Close();
            Dispose(true);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newPath = "";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            if (saveFileDialog1.FileName != "")
            {
                fileName = saveFileDialog1.FileName;
                path = fileName.Split(System.IO.Path.DirectorySeparatorChar);
                for (int i = 0; i < path.Length - 1; i++)
                { newPath += path[i] + System.IO.Path.DirectorySeparatorChar; }
                saveCpt();
                saveSpr();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutBox.ShowDialog();
        }

        private void treeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.newTree.Visible) { return; }
            this.newTree.Dispose();
            this.newTree = new treeView();
            this.newTree.Show(this);
            this.newTree.treeView1.Nodes.Add(this.mySystem.MyScene.Root);
            this.newTree.treeView1.ExpandAll();
            this.newTree.treeView1.Refresh();
            this.newTree.treeView1.SelectedNode = this.newTree.treeView1.Nodes[0];
            this.newTree.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.newTree.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.newTree.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.newTree_FormClosing);
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            currentIndex = this.newTree.treeView1.SelectedNode.Index;
            if (spriteName[currentIndex].Contains("Radar") && copyRadar)
            {
                if (openFileDialog2.ShowDialog() != DialogResult.OK) return;
                if (this.openFileDialog2.FileName != "" && openFileDialog2.FileName != null)
                {
                    openFileDialog2_FileOk(this, this.openFileDialog2.FileName);
                    openFileDialog2.Dispose();
                }
            }
            if (!spriteName[currentIndex].Contains("Speed") && !spriteName[currentIndex].Contains("Radar") && !spriteName[currentIndex].Contains("VDU"))
            {
                if (openFileDialog2.ShowDialog() != DialogResult.OK) return;
                if (this.openFileDialog2.FileName != "" && openFileDialog2.FileName != null)
                {
                    openFileDialog2_FileOk(this, this.openFileDialog2.FileName);
                    openFileDialog2.Dispose();
                }
            }
        }

        private void newTree_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.newTree.treeView1.Nodes.Clear();
        }

        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (this.newTree.treeView1.SelectedNode.Name.Contains("VDU"))
            {
                currentIndex = 0;
                vduEditor.messageCB.Enabled = true;
                vduEditor.targetCB.Enabled = true;
                vduEditor.objectiveCB.Enabled = true;
                vduEditor.weaponCB.Enabled = true;
                vduEditor.commCB.Enabled = true;
                vduEditor.navCB.Enabled = true;
                vduEditor.targetManifestCB.Enabled = true;
                vduEditor.damageCB.Enabled = true;
                vduEditor.manifestCB.Enabled = true;
                vduEditor.viewCB.Enabled = true;
                vduEditor.textBox1.Enabled = true;
                vduEditor.textBox2.Enabled = true;
                vduEditor.messageCB.CheckState = CheckState.Unchecked;
                vduEditor.targetCB.CheckState = CheckState.Unchecked;
                vduEditor.objectiveCB.CheckState = CheckState.Unchecked;
                vduEditor.weaponCB.CheckState = CheckState.Unchecked;
                vduEditor.commCB.CheckState = CheckState.Unchecked;
                vduEditor.navCB.CheckState = CheckState.Unchecked;
                vduEditor.targetManifestCB.CheckState = CheckState.Unchecked;
                vduEditor.damageCB.CheckState = CheckState.Unchecked;
                vduEditor.manifestCB.CheckState = CheckState.Unchecked;
                vduEditor.viewCB.CheckState = CheckState.Unchecked;
                currentIndex = this.newTree.treeView1.SelectedNode.Index;
                if (this.vduStrings[currentIndex].Contains("Message"))
                {
                    vduEditor.messageCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("Target"))
                {
                    string[] words = vduStrings[currentIndex].Split(' ');
                    foreach (string s in words)
                    {
                        if (s == "Target") { vduEditor.targetCB.CheckState = CheckState.Checked; }
                    }
                }
                if (this.vduStrings[currentIndex].Contains("Objective"))
                {
                    vduEditor.objectiveCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("Weapon"))
                {
                    vduEditor.weaponCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("COMM"))
                {
                    vduEditor.commCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("Nav"))
                {
                    vduEditor.navCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("TargetManifest"))
                {
                    vduEditor.targetManifestCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("Damage"))
                {
                    vduEditor.damageCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("Manifest"))
                {
                    vduEditor.manifestCB.CheckState = CheckState.Checked;
                }
                if (this.vduStrings[currentIndex].Contains("View"))
                {
                    vduEditor.viewCB.CheckState = CheckState.Checked;
                }
                vduEditor.textBox1.Text = this.textNums[currentIndex].X.ToString();
                vduEditor.textBox2.Text = this.textNums[currentIndex].Y.ToString();
            }
            else
            {
                currentIndex = this.newTree.treeView1.SelectedNode.Index;
                vduEditor.messageCB.CheckState = CheckState.Unchecked;
                vduEditor.targetCB.CheckState = CheckState.Unchecked;
                vduEditor.objectiveCB.CheckState = CheckState.Unchecked;
                vduEditor.weaponCB.CheckState = CheckState.Unchecked;
                vduEditor.commCB.CheckState = CheckState.Unchecked;
                vduEditor.navCB.CheckState = CheckState.Unchecked;
                vduEditor.targetManifestCB.CheckState = CheckState.Unchecked;
                vduEditor.damageCB.CheckState = CheckState.Unchecked;
                vduEditor.manifestCB.CheckState = CheckState.Unchecked;
                vduEditor.viewCB.CheckState = CheckState.Unchecked;
                vduEditor.messageCB.Enabled = false;
                vduEditor.targetCB.Enabled = false;
                vduEditor.objectiveCB.Enabled = false;
                vduEditor.weaponCB.Enabled = false;
                vduEditor.commCB.Enabled = false;
                vduEditor.navCB.Enabled = false;
                vduEditor.targetManifestCB.Enabled = false;
                vduEditor.damageCB.Enabled = false;
                vduEditor.manifestCB.Enabled = false;
                vduEditor.viewCB.Enabled = false;
                vduEditor.textBox1.Enabled = false;
                vduEditor.textBox2.Enabled = false;
            }
            this.activeObject = sprites[currentIndex];
            toolStripStatusLabel1.Text = spriteName[currentIndex] + " selected";
            this.scrollbar_GotFocus(sender, null);
        }

        private void toolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.newTools.Visible) { return; }
            this.newTools.Dispose();
            this.newTools = new editTools();
            this.newTools.Show(this);
            this.newTools.gLeft.Click += new System.EventHandler(this.gLeft_Click);
            this.newTools.gDown.Click += new System.EventHandler(this.gDown_Click);
            this.newTools.gRight.Click += new System.EventHandler(this.gRight_Click);
            this.newTools.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            this.newTools.transX.Scroll += new System.EventHandler(this.transX_Scroll);
            this.newTools.transX.GotFocus += new System.EventHandler(this.scrollbar_GotFocus);
            this.newTools.transY.Scroll += new System.EventHandler(this.transY_Scroll);
            this.newTools.transY.GotFocus += new System.EventHandler(this.scrollbar_GotFocus);
            this.newTools.sclX.Scroll += new System.EventHandler(this.sclX_Scroll);
            this.newTools.sclX.GotFocus += new System.EventHandler(this.scrollbar_GotFocus);
            this.newTools.sclY.Scroll += new System.EventHandler(this.sclY_Scroll);
            this.newTools.sclY.GotFocus += new System.EventHandler(this.scrollbar_GotFocus);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newPath = fileName.Substring(0, fileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            saveCpt();
            saveSpr();
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.newHelp = new Help();
            this.newHelp.Show(this);
            newHelp.richTextBox1.LoadFile(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Privateer Remake Hud Editor.doc");
        }

        private void vduEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.vduEditor.Visible) { return; }
            this.vduEditor.Dispose();
            this.vduEditor = new vduEditor();
            this.vduEditor.Show(this);
            this.vduEditor.targetCB.CheckedChanged += new System.EventHandler(this.targetCB_CheckedChanged);
            this.vduEditor.objectiveCB.CheckedChanged += new System.EventHandler(this.objectiveCB_CheckedChanged);
            this.vduEditor.weaponCB.CheckedChanged += new System.EventHandler(this.weaponCB_CheckedChanged);
            this.vduEditor.commCB.CheckedChanged += new System.EventHandler(this.commCB_CheckedChanged);
            this.vduEditor.navCB.CheckedChanged += new System.EventHandler(this.navCB_CheckedChanged);
            this.vduEditor.viewCB.CheckedChanged += new System.EventHandler(this.viewCB_CheckedChanged);
            this.vduEditor.damageCB.CheckedChanged += new System.EventHandler(this.damageCB_CheckedChanged);
            this.vduEditor.manifestCB.CheckedChanged += new System.EventHandler(this.manifestCB_CheckedChanged);
            this.vduEditor.targetManifestCB.CheckedChanged += new System.EventHandler(this.targetManifestCB_CheckedChanged);
            this.vduEditor.messageCB.CheckedChanged += new System.EventHandler(this.messageCB_CheckedChanged);
            this.vduEditor.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.vduEditor.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.treeView1_AfterSelect(this, null);
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (this.spriteName[currentIndex].Contains("VDU"))
                this.textNums[currentIndex].Y = Convert.ToInt16(vduEditor.textBox2.Text);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.spriteName[currentIndex].Contains("VDU"))
                this.textNums[currentIndex].X = Convert.ToInt16(vduEditor.textBox1.Text);
        }

        private void CreateSprites()
        {
            System.Console.WriteLine("\r\ncreating sprites");
            // removing the selected node would select the next ones, whose indexes no longer match the sprites
            if (this.newTree.Visible) this.newTree.treeView1.SelectedNode = this.mySystem.MyScene.Root;
            this.mySystem.MyScene.Root.Nodes.Clear();
            h = panel1.Height;
            w = panel1.Width;
            if (firstTime)
            {
                D3DEngine.D3DSprite mySprite = new D3DEngine.D3DSprite(this.filePath + "cockpit.png", new Microsoft.DirectX.Vector3((float)w / 2, (float)(h * 1.33) / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3(w, h * 1.33f, 1), device);
                newObjectNode = new D3DEngine.D3DObjectNode(mySprite);
                newObjectNode.SetLabel("background");
                this.mySystem.MyScene.Root.Nodes.Add(newObjectNode);
                System.Console.WriteLine("\r\ncreated background");
            }
            if (!firstTime)
            {
                int j = 0;
                for (; j < sprites.Length; j++)
                {
                    try
                    {
                        if (j == 0 && textureName[j] != nullString && textureName[j] != "" && spriteName[j] == "Cockpit")
                        {
                            sprites[j] = new D3DEngine.D3DSprite(filePath + this.textureName[j], new Microsoft.DirectX.Vector3((float)w / 2, (float)(h * 1.33) / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3(w, h * 1.33f, 1), device);
                            newObjectNode = new D3DEngine.D3DObjectNode(sprites[j]);
                            newObjectNode.SetLabel(this.spriteName[j]);
                            this.mySystem.MyScene.Root.Nodes.Add(newObjectNode);
                        }
                        if (spriteName[j].Contains("Radar") && !copyRadar && textureName[j] != nullString && textureName[j] != "")
                        { sprites[j] = new D3DEngine.D3DSprite(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + this.textureName[j], new Microsoft.DirectX.Vector3((float)w / 2 + this.sprDims[j].Z * (float)w / 2, (float)h / 2 - this.sprDims[j].W * (float)h / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3((float)w / 2 * this.sprDims[j].X, (float)h / 2 * this.sprDims[j].Y, 1), device); }
                        if (spriteName[j].Contains("Radar") && copyRadar && textureName[j] != nullString && textureName[j] != "")
                        { sprites[j] = new D3DEngine.D3DSprite(filePath + this.textureName[j], new Microsoft.DirectX.Vector3((float)w / 2 + this.sprDims[j].Z * (float)w / 2, (float)h / 2 - this.sprDims[j].W * (float)h / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3((float)w / 2 * this.sprDims[j].X, (float)h / 2 * this.sprDims[j].Y, 1), device); }
                        if (spriteName[j].Contains("Speed") || spriteName[j] == "VDU")
                        {
                            if (textureName[j] != nullString && textureName[j] != "")
                            { sprites[j] = new D3DEngine.D3DSprite(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + this.textureName[j], new Microsoft.DirectX.Vector3((float)w / 2 + this.sprDims[j].Z * (float)w / 2, (float)h / 2 - this.sprDims[j].W * (float)h / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3((float)w / 2 * this.sprDims[j].X, (float)h / 2 * this.sprDims[j].Y, 1), device); }
                        }
                        if (!spriteName[j].Contains("Speed") && spriteName[j] != "VDU" && !spriteName[j].Contains("Radar") && spriteName[j] != "Cockpit" && textureName[j] != nullString && textureName[j] != "")
                        { sprites[j] = new D3DEngine.D3DSprite(filePath + this.textureName[j], new Microsoft.DirectX.Vector3((float)w / 2 + this.sprDims[j].Z * (float)w / 2, (float)h / 2 - this.sprDims[j].W * (float)h / 2, 0), new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3((float)w / 2 * this.sprDims[j].X, (float)h / 2 * this.sprDims[j].Y, 1), device); }
                        if (textureName[j] != nullString && textureName[j] != "" && spriteName[j] != "Cockpit")
                        {
                            activeObject = sprites[j];
                            activeObject.SetPosition(new Microsoft.DirectX.Vector3((float)w / 2 + this.cptDims[j].X * (float)w / 2, (float)h / 2 - this.cptDims[j].Y * (float)h / 2, 0));
                            activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[j].Z * this.gaugeDir[j].X), (float)h / 2 * (this.cptDims[j].W * this.gaugeDir[j].Y), 1));
                            newObjectNode = new D3DEngine.D3DObjectNode(sprites[j]);
                            newObjectNode.SetLabel(this.spriteName[j]);
                            this.mySystem.MyScene.Root.Nodes.Add(newObjectNode);
                            System.Console.WriteLine("\r\ncreated sprite " + this.spriteName[j]);
                        }
                    }
                    catch (Exception e) { if (debug)System.Console.WriteLine("\r\nfrom createSprites" + e.Message); }
                }
            }
        }

        private void scrollbar_GotFocus(object sender, EventArgs e)
        {
            this.newTools.transX.Value = (int)(this.cptDims[currentIndex].X * 1000);
            this.newTools.transY.Value = (int)(this.cptDims[currentIndex].Y * 1000);
            this.newTools.sclX.Value = (int)(this.cptDims[currentIndex].Z * 1000);
            this.newTools.sclY.Value = (int)(this.cptDims[currentIndex].W * 1000);
            if (sender == this.newTools.transX || sender == this.newTools.transY)
                toolStripStatusLabel1.Text = "transX = " + (this.newTools.transX.Value * .001f).ToString() + " transY = " + (this.newTools.transY.Value * .001f).ToString();
            if (sender == this.newTools.sclX || sender == this.newTools.sclY)
                toolStripStatusLabel1.Text = "sclX = " + (this.newTools.sclX.Value * .001f).ToString() + " sclY = " + (this.newTools.sclY.Value * .001f).ToString();
        }

        private void transX_Scroll(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                this.cptDims[currentIndex].X = this.newTools.transX.Value * .001f;
                activeObject.SetPosition(new Microsoft.DirectX.Vector3((float)w / 2 + this.cptDims[currentIndex].X * (float)w / 2, (float)h / 2 - this.cptDims[currentIndex].Y * (float)h / 2, 0));
                toolStripStatusLabel1.Text = "transX = " + (this.newTools.transX.Value * .001f).ToString() + " transY = " + (this.newTools.transY.Value * .001f).ToString();
            }
        }

        private void transY_Scroll(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                this.cptDims[currentIndex].Y = this.newTools.transY.Value * .001f;
                activeObject.SetPosition(new Microsoft.DirectX.Vector3((float)w / 2 + this.cptDims[currentIndex].X * (float)w / 2, (float)h / 2 - this.cptDims[currentIndex].Y * (float)h / 2, 0));
                toolStripStatusLabel1.Text = "transX = " + (this.newTools.transX.Value * .001f).ToString() + " transY = " + (this.newTools.transY.Value * .001f).ToString();
            }
        }

        private void sclX_Scroll(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                this.cptDims[currentIndex].Z = this.newTools.sclX.Value * .001f;
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[currentIndex].Z * this.gaugeDir[currentIndex].X), (float)h / 2 * (this.cptDims[currentIndex].W * this.gaugeDir[currentIndex].Y), 1));
                toolStripStatusLabel1.Text = "sclX = " + (this.newTools.sclX.Value * .001f).ToString() + " sclY = " + (this.newTools.sclY.Value * .001f).ToString();
            }
        }

        private void sclY_Scroll(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                this.cptDims[currentIndex].W = this.newTools.sclY.Value * .001f;
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[currentIndex].Z * this.gaugeDir[currentIndex].X), (float)h / 2 * (this.cptDims[currentIndex].W * this.gaugeDir[currentIndex].Y), 1));
                toolStripStatusLabel1.Text = "sclX = " + (this.newTools.sclX.Value * .001f).ToString() + " sclY = " + (this.newTools.sclY.Value * .001f).ToString();
            }
        }

        private void gLeft_Click(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                gaugeDir[currentIndex] = new Microsoft.DirectX.Vector3(-1f, 1f, 1f);
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[currentIndex].Z * this.gaugeDir[currentIndex].X), (float)h / 2 * (this.cptDims[currentIndex].W * this.gaugeDir[currentIndex].Y), 1));
            }
        }
        private void gDown_Click(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                gaugeDir[currentIndex] = new Microsoft.DirectX.Vector3(1f, -1f, 1f);
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[currentIndex].Z * this.gaugeDir[currentIndex].X), (float)h / 2 * (this.cptDims[currentIndex].W * this.gaugeDir[currentIndex].Y), 1));
            }
        }
        private void gRight_Click(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                gaugeDir[currentIndex] = new Microsoft.DirectX.Vector3(1f, 1f, -1f);
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[currentIndex].Z * this.gaugeDir[currentIndex].X), (float)h / 2 * (this.cptDims[currentIndex].W * this.gaugeDir[currentIndex].Y), 1));
            }
        }
        private void clearButton_Click(object sender, EventArgs e)
        {
            if (currentIndex > 0)
            {
                gaugeDir[currentIndex] = new Microsoft.DirectX.Vector3(1f, 1f, 1f);
                activeObject.SetScaling(new Microsoft.DirectX.Vector3((float)w / 2 * (this.cptDims[currentIndex].Z * this.gaugeDir[currentIndex].X), (float)h / 2 * (this.cptDims[currentIndex].W * this.gaugeDir[currentIndex].Y), 1));
            }
        }

        private void openRead()
        {
            string workstring = System.IO.File.ReadAllText(fileName);
            string[] fileText2 = workstring.Split('<', '>');
            string[] workstring2;
            int j;
            for (int i = 0; i < fileText2.Length; i++)
            {
                if (!fileText2[i].Contains("!--") && fileText2[i] != this.nullString && fileText2[i] != "" && !fileText2[i].StartsWith(" ") && !fileText2[i].StartsWith("\r") && !fileText2[i].StartsWith("\n"))
                {
                    fileText2[i] = fileText2[i].Trim();
                    System.Console.Write("\r\n" + fileText2[i]);
                    workstring = fileText2[i];
                    workstring2 = workstring.Split(' ', '=', '"');
                    for (j = 0; j < workstring2.Length; j++)
                    {
                        System.Console.WriteLine("\r\n" + workstring2[j]);
                    }
                }
            }
        }

        private void saveRead()
        { for (int i = 0; i < sprCount; i++) System.Console.WriteLine("\r\nspriteName[" + i + "] = " + spriteName[i] + " " + sprName[i] + " " + textureName[i] + "\r\n" + sprDims[i] + "\r\n" + cptDims[i]); }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            saveRead();
        }

        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openRead();
        }
    }
}
