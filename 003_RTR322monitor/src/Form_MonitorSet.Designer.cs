namespace RTR322monitor
{
    partial class Form_MonitorSet
    {
        private void InitializeComponent()
        {
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericInterval = new System.Windows.Forms.NumericUpDown();
            this.labelPoints = new System.Windows.Forms.Label();
            this.numericPoints = new System.Windows.Forms.NumericUpDown();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.buttonBackColor = new System.Windows.Forms.Button();
            this.labelForeColor = new System.Windows.Forms.Label();
            this.buttonForeColor = new System.Windows.Forms.Button();
            this.labelHatch = new System.Windows.Forms.Label();
            this.comboHatch = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPoints)).BeginInit();
            this.SuspendLayout();
            // interval
            this.labelInterval.Location = new System.Drawing.Point(12, 15);
            this.labelInterval.Size = new System.Drawing.Size(170, 20);
            this.labelInterval.Text = "Monitor interval (min)";
            this.numericInterval.Location = new System.Drawing.Point(190, 12);
            this.numericInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericInterval.Size = new System.Drawing.Size(80, 20);
            // points
            this.labelPoints.Location = new System.Drawing.Point(12, 45);
            this.labelPoints.Size = new System.Drawing.Size(170, 20);
            this.labelPoints.Text = "Points on chart (1: latest only)";
            this.numericPoints.Location = new System.Drawing.Point(190, 42);
            this.numericPoints.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericPoints.Maximum = new decimal(new int[] { 144, 0, 0, 0 });
            this.numericPoints.Size = new System.Drawing.Size(80, 20);
            // colours
            this.labelBackColor.Location = new System.Drawing.Point(12, 75);
            this.labelBackColor.Size = new System.Drawing.Size(170, 20);
            this.labelBackColor.Text = "Chart background colour";
            this.buttonBackColor.Location = new System.Drawing.Point(190, 72);
            this.buttonBackColor.Size = new System.Drawing.Size(80, 22);
            this.buttonBackColor.Click += new System.EventHandler(this.buttonColor_Click);
            this.labelForeColor.Location = new System.Drawing.Point(12, 105);
            this.labelForeColor.Size = new System.Drawing.Size(170, 20);
            this.labelForeColor.Text = "Chart text colour";
            this.buttonForeColor.Location = new System.Drawing.Point(190, 102);
            this.buttonForeColor.Size = new System.Drawing.Size(80, 22);
            this.buttonForeColor.Click += new System.EventHandler(this.buttonColor_Click);
            this.labelHatch.Location = new System.Drawing.Point(12, 135);
            this.labelHatch.Size = new System.Drawing.Size(170, 20);
            this.labelHatch.Text = "Chart background hatch";
            this.comboHatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHatch.Location = new System.Drawing.Point(190, 132);
            this.comboHatch.Size = new System.Drawing.Size(120, 22);
            // buttons
            this.buttonOK.Location = new System.Drawing.Point(154, 170);
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(235, 170);
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "Cancel";
            // Form_MonitorSet
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(322, 207);
            this.Controls.Add(this.labelInterval);
            this.Controls.Add(this.numericInterval);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.numericPoints);
            this.Controls.Add(this.labelBackColor);
            this.Controls.Add(this.buttonBackColor);
            this.Controls.Add(this.labelForeColor);
            this.Controls.Add(this.buttonForeColor);
            this.Controls.Add(this.labelHatch);
            this.Controls.Add(this.comboHatch);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitor Setting";
            ((System.ComponentModel.ISupportInitialize)(this.numericInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPoints)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.NumericUpDown numericInterval;
        private System.Windows.Forms.Label labelPoints;
        private System.Windows.Forms.NumericUpDown numericPoints;
        private System.Windows.Forms.Label labelBackColor;
        private System.Windows.Forms.Button buttonBackColor;
        private System.Windows.Forms.Label labelForeColor;
        private System.Windows.Forms.Button buttonForeColor;
        private System.Windows.Forms.Label labelHatch;
        private System.Windows.Forms.ComboBox comboHatch;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
