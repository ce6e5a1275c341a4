namespace MapClassify
{
    partial class KMeansForm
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
            this.classNumLabel = new System.Windows.Forms.Label();
            this.classNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.classNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // classNumLabel
            // 
            this.classNumLabel.AutoSize = true;
            this.classNumLabel.Location = new System.Drawing.Point(12, 15);
            this.classNumLabel.Name = "classNumLabel";
            this.classNumLabel.Text = "分类数目";
            // 
            // classNumUpDown
            // 
            this.classNumUpDown.Location = new System.Drawing.Point(100, 12);
            this.classNumUpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.classNumUpDown.Name = "classNumUpDown";
            this.classNumUpDown.Size = new System.Drawing.Size(120, 21);
            this.classNumUpDown.TabIndex = 0;
            this.classNumUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(64, 48);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "确定";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(145, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "取消";
            // 
            // KMeansForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 83);
            this.Controls.Add(this.classNumLabel);
            this.Controls.Add(this.classNumUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KMeansForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "K-Means分类";
            ((System.ComponentModel.ISupportInitialize)(this.classNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label classNumLabel;
        private System.Windows.Forms.NumericUpDown classNumUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
