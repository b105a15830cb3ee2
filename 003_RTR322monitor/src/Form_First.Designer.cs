namespace RTR322monitor
{
    partial class Form_First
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
            this.treeRemotes = new System.Windows.Forms.TreeView();
            this.buttonMonitor = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.buttonFiles = new System.Windows.Forms.Button();
            this.buttonUnit = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Show_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Files_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerAuto = new System.Windows.Forms.Timer(this.components);
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // treeRemotes
            this.treeRemotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeRemotes.HideSelection = false;
            this.treeRemotes.Location = new System.Drawing.Point(12, 12);
            this.treeRemotes.Name = "treeRemotes";
            this.treeRemotes.Size = new System.Drawing.Size(240, 237);
            this.treeRemotes.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeRemotes_NodeMouseDoubleClick);
            // buttons
            this.buttonMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitor.Location = new System.Drawing.Point(262, 12);
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.Size = new System.Drawing.Size(130, 27);
            this.buttonMonitor.Text = "Monitor";
            this.buttonMonitor.Click += new System.EventHandler(this.buttonMonitor_Click);
            this.buttonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDownload.Location = new System.Drawing.Point(262, 45);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(130, 27);
            this.buttonDownload.Text = "Download Data";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            this.buttonFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFiles.Location = new System.Drawing.Point(262, 78);
            this.buttonFiles.Name = "buttonFiles";
            this.buttonFiles.Size = new System.Drawing.Size(130, 27);
            this.buttonFiles.Text = "Data Files";
            this.buttonFiles.Click += new System.EventHandler(this.buttonFiles_Click);
            this.buttonUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUnit.Location = new System.Drawing.Point(262, 111);
            this.buttonUnit.Name = "buttonUnit";
            this.buttonUnit.Size = new System.Drawing.Size(130, 27);
            this.buttonUnit.Text = "ºC / ºF";
            this.buttonUnit.Click += new System.EventHandler(this.buttonUnit_Click);
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(262, 222);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(130, 27);
            this.buttonExit.Text = "Exit";
            this.buttonExit.Click += new System.EventHandler(this.Exit_Click);
            // notifyIcon1
            this.notifyIcon1.ContextMenuStrip = this.trayMenu;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "RTR322 monitor";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.Show_Click);
            // trayMenu
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Show_MenuItem, this.Files_MenuItem, this.Exit_MenuItem });
            this.trayMenu.Name = "trayMenu";
            this.Show_MenuItem.Text = "Show";
            this.Show_MenuItem.Click += new System.EventHandler(this.Show_Click);
            this.Files_MenuItem.Text = "Data Files";
            this.Files_MenuItem.Click += new System.EventHandler(this.buttonFiles_Click);
            this.Exit_MenuItem.Text = "Exit";
            this.Exit_MenuItem.Click += new System.EventHandler(this.Exit_Click);
            // timerAuto
            this.timerAuto.Tick += new System.EventHandler(this.timerAuto_Tick);
            // Form_First
            this.ClientSize = new System.Drawing.Size(404, 261);
            this.Controls.Add(this.treeRemotes);
            this.Controls.Add(this.buttonMonitor);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonFiles);
            this.Controls.Add(this.buttonUnit);
            this.Controls.Add(this.buttonExit);
            this.Icon = System.Drawing.SystemIcons.Application;
            this.Name = "Form_First";
            this.Text = "RTR322 monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_First_FormClosing);
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeRemotes;
        private System.Windows.Forms.Button buttonMonitor;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Button buttonFiles;
        private System.Windows.Forms.Button buttonUnit;
        private System.Windows.Forms.Button buttonExit;
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem Show_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Files_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exit_MenuItem;
        private System.Windows.Forms.Timer timerAuto;
    }
}
