namespace priroza
{
    partial class Priroza
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_com = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_pass = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_version = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.range_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeMachineView = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.serialPort1 = new SerialLine(this.components);
            this.timer_Graph = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menu_file, this.menu_help });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menu_com, this.menu_pass, this.menu_exit });
            this.menu_file.Name = "menu_file";
            this.menu_file.Text = "&File";
            this.menu_com.Name = "menu_com";
            this.menu_com.Text = "&Communication settings...";
            this.menu_com.Click += new System.EventHandler(this.menu_com_Click);
            this.menu_pass.Name = "menu_pass";
            this.menu_pass.Text = "&Passwords...";
            this.menu_pass.Click += new System.EventHandler(this.acc_cde_StripButton_Click);
            this.menu_exit.Name = "menu_exit";
            this.menu_exit.Text = "E&xit";
            this.menu_exit.Click += new System.EventHandler(this.menu_exit_Click);
            this.menu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menu_version });
            this.menu_help.Name = "menu_help";
            this.menu_help.Text = "&Help";
            this.menu_version.Name = "menu_version";
            this.menu_version.Text = "&Version information...";
            this.menu_version.Click += new System.EventHandler(this.menu_version_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.range_label });
            this.statusStrip1.Name = "statusStrip1";
            this.range_label.Name = "range_label";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeMachineView);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1264, 900);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // treeMachineView
            // 
            this.treeMachineView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMachineView.HideSelection = false;
            this.treeMachineView.Name = "treeMachineView";
            this.treeMachineView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMachineView_AfterSelect);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Size = new System.Drawing.Size(1060, 900);
            this.splitContainer2.SplitterDistance = 800;
            // 
            // timer_Graph
            // 
            this.timer_Graph.Interval = 500;
            this.timer_Graph.Tick += new System.EventHandler(this.timer_Graph_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 5; i++)
            {
                this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            // 
            // Priroza
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 950);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Priroza";
            this.Text = "Priroza";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Priroza_FormClosing);
            this.Load += new System.EventHandler(this.Priroza_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_file;
        private System.Windows.Forms.ToolStripMenuItem menu_com;
        private System.Windows.Forms.ToolStripMenuItem menu_pass;
        private System.Windows.Forms.ToolStripMenuItem menu_exit;
        private System.Windows.Forms.ToolStripMenuItem menu_help;
        private System.Windows.Forms.ToolStripMenuItem menu_version;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel range_label;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.TreeView treeMachineView;
        public System.Windows.Forms.SplitContainer splitContainer2;
        public SerialLine serialPort1;
        private System.Windows.Forms.Timer timer_Graph;
        private System.Windows.Forms.ImageList imageList1;
    }
}
