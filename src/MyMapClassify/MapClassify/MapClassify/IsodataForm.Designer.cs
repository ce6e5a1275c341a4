namespace MapClassify
{
    partial class IsodataForm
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
            this.minSampleLabel = new System.Windows.Forms.Label();
            this.minSampleUpDown = new System.Windows.Forms.NumericUpDown();
            this.standardDeviLabel = new System.Windows.Forms.Label();
            this.standardDeviUpDown = new System.Windows.Forms.NumericUpDown();
            this.classDistanceLabel = new System.Windows.Forms.Label();
            this.classDistanceUpDown = new System.Windows.Forms.NumericUpDown();
            this.combinePairLabel = new System.Windows.Forms.Label();
            this.combinePairUpDown = new System.Windows.Forms.NumericUpDown();
            this.iterativeNumLabel = new System.Windows.Forms.Label();
            this.iterativeNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.classNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSampleUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardDeviUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classDistanceUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combinePairUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iterativeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // classNumLabel
            // 
            this.classNumLabel.AutoSize = true;
            this.classNumLabel.Location = new System.Drawing.Point(12, 15);
            this.classNumLabel.Name = "classNumLabel";
            this.classNumLabel.Text = "预期类别数";
            // 
            // classNumUpDown
            // 
            this.classNumUpDown.Location = new System.Drawing.Point(120, 12);
            this.classNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.classNumUpDown.Name = "classNumUpDown";
            this.classNumUpDown.Size = new System.Drawing.Size(100, 21);
            this.classNumUpDown.TabIndex = 0;
            this.classNumUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // minSampleLabel
            // 
            this.minSampleLabel.AutoSize = true;
            this.minSampleLabel.Location = new System.Drawing.Point(12, 45);
            this.minSampleLabel.Name = "minSampleLabel";
            this.minSampleLabel.Text = "最少样本数";
            // 
            // minSampleUpDown
            // 
            this.minSampleUpDown.Location = new System.Drawing.Point(120, 42);
            this.minSampleUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.minSampleUpDown.Name = "minSampleUpDown";
            this.minSampleUpDown.Size = new System.Drawing.Size(100, 21);
            this.minSampleUpDown.TabIndex = 1;
            this.minSampleUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // standardDeviLabel
            // 
            this.standardDeviLabel.AutoSize = true;
            this.standardDeviLabel.Location = new System.Drawing.Point(12, 75);
            this.standardDeviLabel.Name = "standardDeviLabel";
            this.standardDeviLabel.Text = "最大标准差";
            // 
            // standardDeviUpDown
            // 
            this.standardDeviUpDown.DecimalPlaces = 1;
            this.standardDeviUpDown.Location = new System.Drawing.Point(120, 72);
            this.standardDeviUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.standardDeviUpDown.Name = "standardDeviUpDown";
            this.standardDeviUpDown.Size = new System.Drawing.Size(100, 21);
            this.standardDeviUpDown.TabIndex = 2;
            this.standardDeviUpDown.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // classDistanceLabel
            // 
            this.classDistanceLabel.AutoSize = true;
            this.classDistanceLabel.Location = new System.Drawing.Point(12, 105);
            this.classDistanceLabel.Name = "classDistanceLabel";
            this.classDistanceLabel.Text = "最小类间距离";
            // 
            // classDistanceUpDown
            // 
            this.classDistanceUpDown.DecimalPlaces = 1;
            this.classDistanceUpDown.Location = new System.Drawing.Point(120, 102);
            this.classDistanceUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.classDistanceUpDown.Name = "classDistanceUpDown";
            this.classDistanceUpDown.Size = new System.Drawing.Size(100, 21);
            this.classDistanceUpDown.TabIndex = 3;
            this.classDistanceUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // combinePairLabel
            // 
            this.combinePairLabel.AutoSize = true;
            this.combinePairLabel.Location = new System.Drawing.Point(12, 135);
            this.combinePairLabel.Name = "combinePairLabel";
            this.combinePairLabel.Text = "每次最多合并对数";
            // 
            // combinePairUpDown
            // 
            this.combinePairUpDown.Location = new System.Drawing.Point(120, 132);
            this.combinePairUpDown.Name = "combinePairUpDown";
            this.combinePairUpDown.Size = new System.Drawing.Size(100, 21);
            this.combinePairUpDown.TabIndex = 4;
            this.combinePairUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // iterativeNumLabel
            // 
            this.iterativeNumLabel.AutoSize = true;
            this.iterativeNumLabel.Location = new System.Drawing.Point(12, 165);
            this.iterativeNumLabel.Name = "iterativeNumLabel";
            this.iterativeNumLabel.Text = "迭代次数";
            // 
            // iterativeNumUpDown
            // 
            this.iterativeNumUpDown.Location = new System.Drawing.Point(120, 162);
            this.iterativeNumUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.iterativeNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.iterativeNumUpDown.Name = "iterativeNumUpDown";
            this.iterativeNumUpDown.Size = new System.Drawing.Size(100, 21);
            this.iterativeNumUpDown.TabIndex = 5;
            this.iterativeNumUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(64, 198);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "确定";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(145, 198);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "取消";
            // 
            // IsodataForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 233);
            this.Controls.Add(this.classNumLabel);
            this.Controls.Add(this.classNumUpDown);
            this.Controls.Add(this.minSampleLabel);
            this.Controls.Add(this.minSampleUpDown);
            this.Controls.Add(this.standardDeviLabel);
            this.Controls.Add(this.standardDeviUpDown);
            this.Controls.Add(this.classDistanceLabel);
            this.Controls.Add(this.classDistanceUpDown);
            this.Controls.Add(this.combinePairLabel);
            this.Controls.Add(this.combinePairUpDown);
            this.Controls.Add(this.iterativeNumLabel);
            this.Controls.Add(this.iterativeNumUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IsodataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ISODATA分类";
            ((System.ComponentModel.ISupportInitialize)(this.classNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSampleUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardDeviUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classDistanceUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combinePairUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iterativeNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label classNumLabel;
        private System.Windows.Forms.NumericUpDown classNumUpDown;
        private System.Windows.Forms.Label minSampleLabel;
        private System.Windows.Forms.NumericUpDown minSampleUpDown;
        private System.Windows.Forms.Label standardDeviLabel;
        private System.Windows.Forms.NumericUpDown standardDeviUpDown;
        private System.Windows.Forms.Label classDistanceLabel;
        private System.Windows.Forms.NumericUpDown classDistanceUpDown;
        private System.Windows.Forms.Label combinePairLabel;
        private System.Windows.Forms.NumericUpDown combinePairUpDown;
        private System.Windows.Forms.Label iterativeNumLabel;
        private System.Windows.Forms.NumericUpDown iterativeNumUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
