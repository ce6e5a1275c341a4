namespace MapClassify
{
    partial class BandForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.redLabel = new System.Windows.Forms.Label();
            this.greenLabel = new System.Windows.Forms.Label();
            this.blueLabel = new System.Windows.Forms.Label();
            this.redComboBox = new System.Windows.Forms.ComboBox();
            this.greenComboBox = new System.Windows.Forms.ComboBox();
            this.blueComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // redLabel
            // 
            this.redLabel.AutoSize = true;
            this.redLabel.Location = new System.Drawing.Point(12, 15);
            this.redLabel.Name = "redLabel";
            this.redLabel.Text = "红色(R)";
            // 
            // greenLabel
            // 
            this.greenLabel.AutoSize = true;
            this.greenLabel.Location = new System.Drawing.Point(12, 45);
            this.greenLabel.Name = "greenLabel";
            this.greenLabel.Text = "绿色(G)";
            // 
            // blueLabel
            // 
            this.blueLabel.AutoSize = true;
            this.blueLabel.Location = new System.Drawing.Point(12, 75);
            this.blueLabel.Name = "blueLabel";
            this.blueLabel.Text = "蓝色(B)";
            // 
            // redComboBox
            // 
            this.redComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.redComboBox.Location = new System.Drawing.Point(80, 12);
            this.redComboBox.Name = "redComboBox";
            this.redComboBox.Size = new System.Drawing.Size(140, 20);
            this.redComboBox.TabIndex = 0;
            // 
            // greenComboBox
            // 
            this.greenComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.greenComboBox.Location = new System.Drawing.Point(80, 42);
            this.greenComboBox.Name = "greenComboBox";
            this.greenComboBox.Size = new System.Drawing.Size(140, 20);
            this.greenComboBox.TabIndex = 1;
            // 
            // blueComboBox
            // 
            this.blueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.blueComboBox.Location = new System.Drawing.Point(80, 72);
            this.blueComboBox.Name = "blueComboBox";
            this.blueComboBox.Size = new System.Drawing.Size(140, 20);
            this.blueComboBox.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(64, 108);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "确定";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(145, 108);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "取消";
            // 
            // BandForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 143);
            this.Controls.Add(this.redLabel);
            this.Controls.Add(this.greenLabel);
            this.Controls.Add(this.blueLabel);
            this.Controls.Add(this.redComboBox);
            this.Controls.Add(this.greenComboBox);
            this.Controls.Add(this.blueComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BandForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "波段选择";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label redLabel;
        private System.Windows.Forms.Label greenLabel;
        private System.Windows.Forms.Label blueLabel;
        private System.Windows.Forms.ComboBox redComboBox;
        private System.Windows.Forms.ComboBox greenComboBox;
        private System.Windows.Forms.ComboBox blueComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
