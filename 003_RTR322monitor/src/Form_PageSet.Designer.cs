namespace RTR322monitor
{
    partial class Form_PageSet
    {
        private void InitializeComponent()
        {
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.groupDirection = new System.Windows.Forms.GroupBox();
            this.radioPortrait = new System.Windows.Forms.RadioButton();
            this.radioLandscape = new System.Windows.Forms.RadioButton();
            this.labelPaper = new System.Windows.Forms.Label();
            this.comboPaper = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupDirection.SuspendLayout();
            this.SuspendLayout();
            // groupDirection
            this.groupDirection.Controls.Add(this.radioPortrait);
            this.groupDirection.Controls.Add(this.radioLandscape);
            this.groupDirection.Location = new System.Drawing.Point(12, 12);
            this.groupDirection.Size = new System.Drawing.Size(260, 50);
            this.groupDirection.Text = "Orientation";
            this.radioPortrait.Location = new System.Drawing.Point(10, 20);
            this.radioPortrait.Size = new System.Drawing.Size(110, 22);
            this.radioPortrait.Text = "Portrait";
            this.radioLandscape.Location = new System.Drawing.Point(130, 20);
            this.radioLandscape.Size = new System.Drawing.Size(110, 22);
            this.radioLandscape.Text = "Landscape";
            // paper
            this.labelPaper.Location = new System.Drawing.Point(12, 75);
            this.labelPaper.Size = new System.Drawing.Size(60, 22);
            this.labelPaper.Text = "Paper";
            this.comboPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaper.Location = new System.Drawing.Point(80, 72);
            this.comboPaper.Size = new System.Drawing.Size(192, 22);
            // buttons
            this.buttonOK.Location = new System.Drawing.Point(116, 110);
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 110);
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "Cancel";
            // Form_PageSet
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 147);
            this.Controls.Add(this.groupDirection);
            this.Controls.Add(this.labelPaper);
            this.Controls.Add(this.comboPaper);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Page Setting";
            this.groupDirection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.GroupBox groupDirection;
        private System.Windows.Forms.RadioButton radioPortrait;
        private System.Windows.Forms.RadioButton radioLandscape;
        private System.Windows.Forms.Label labelPaper;
        private System.Windows.Forms.ComboBox comboPaper;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
