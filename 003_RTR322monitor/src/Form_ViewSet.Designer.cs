namespace RTR322monitor
{
    partial class Form_ViewSet
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。  
        /// このメソッドの内容を コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ViewSet));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.radioButtonF = new System.Windows.Forms.RadioButton();
            this.tempUnit_group = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comResultBox = new System.Windows.Forms.GroupBox();
            this.comResult = new System.Windows.Forms.TextBox();
            this.radioButtonC = new System.Windows.Forms.RadioButton();
            this.tempUnit_group.SuspendLayout();
            this.comResultBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // radioButtonF
            // 
            this.radioButtonF.AccessibleDescription = null;
            this.radioButtonF.AccessibleName = null;
            resources.ApplyResources(this.radioButtonF, "radioButtonF");
            this.radioButtonF.BackgroundImage = null;
            this.radioButtonF.Font = null;
            this.radioButtonF.Name = "radioButtonF";
            this.radioButtonF.UseVisualStyleBackColor = true;
            // 
            // tempUnit_group
            // 
            this.tempUnit_group.AccessibleDescription = null;
            this.tempUnit_group.AccessibleName = null;
            resources.ApplyResources(this.tempUnit_group, "tempUnit_group");
            this.tempUnit_group.BackgroundImage = null;
            this.tempUnit_group.Controls.Add(this.textBox1);
            this.tempUnit_group.Controls.Add(this.radioButtonF);
            this.tempUnit_group.Controls.Add(this.radioButtonC);
            this.tempUnit_group.Controls.Add(this.buttonOK);
            this.tempUnit_group.Font = null;
            this.tempUnit_group.Name = "tempUnit_group";
            this.tempUnit_group.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BackgroundImage = null;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            // 
            // comResultBox
            // 
            this.comResultBox.AccessibleDescription = null;
            this.comResultBox.AccessibleName = null;
            resources.ApplyResources(this.comResultBox, "comResultBox");
            this.comResultBox.BackgroundImage = null;
            this.comResultBox.Controls.Add(this.comResult);
            this.comResultBox.Font = null;
            this.comResultBox.Name = "comResultBox";
            this.comResultBox.TabStop = false;
            // 
            // comResult
            // 
            this.comResult.AccessibleDescription = null;
            this.comResult.AccessibleName = null;
            resources.ApplyResources(this.comResult, "comResult");
            this.comResult.BackgroundImage = null;
            this.comResult.Font = null;
            this.comResult.Name = "comResult";
            this.comResult.ReadOnly = true;
            // 
            // radioButtonC
            // 
            this.radioButtonC.AccessibleDescription = null;
            this.radioButtonC.AccessibleName = null;
            resources.ApplyResources(this.radioButtonC, "radioButtonC");
            this.radioButtonC.BackgroundImage = null;
            this.radioButtonC.Checked = global::RTR322monitor.Properties.Settings.Default.temp_unit;
            this.radioButtonC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::RTR322monitor.Properties.Settings.Default, "temp_unit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioButtonC.Font = null;
            this.radioButtonC.Name = "radioButtonC";
            this.radioButtonC.TabStop = true;
            this.radioButtonC.UseVisualStyleBackColor = true;
            // 
            // Form_ViewSet
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.comResultBox);
            this.Controls.Add(this.tempUnit_group);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "Form_ViewSet";
            this.ShowInTaskbar = false;
            this.tempUnit_group.ResumeLayout(false);
            this.tempUnit_group.PerformLayout();
            this.comResultBox.ResumeLayout(false);
            this.comResultBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox tempUnit_group;
        public System.Windows.Forms.RadioButton radioButtonC;
        public System.Windows.Forms.RadioButton radioButtonF;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox comResultBox;
        private System.Windows.Forms.TextBox comResult;
    }
}
