namespace FWOperator.Form
{
    partial class PSensorFormAdvanced
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSensorFormAdvanced));
            this.ExtPSensorTypeCombo = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.averageCountUnitLabel = new System.Windows.Forms.Label();
            this.intervalUnitLabel = new System.Windows.Forms.Label();
            this.IntervalLabel = new System.Windows.Forms.Label();
            this.ExtFMeterLabel = new System.Windows.Forms.Label();
            this.ExtPSensorLabel = new System.Windows.Forms.Label();
            this.ExtPSensorTypeLabel = new System.Windows.Forms.Label();
            this.ExtPSensorCheckBox = new System.Windows.Forms.CheckBox();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.AverageCountLabel = new System.Windows.Forms.Label();
            this.ExtPSensorRatingLabel = new System.Windows.Forms.Label();
            this.IntervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.AverageCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.ExtPSensorRatingCombo = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ExtPSensorTypeCombo
            // 
            resources.ApplyResources(this.ExtPSensorTypeCombo, "ExtPSensorTypeCombo");
            this.ExtPSensorTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtPSensorTypeCombo.FormattingEnabled = true;
            this.ExtPSensorTypeCombo.Name = "ExtPSensorTypeCombo";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.averageCountUnitLabel, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.intervalUnitLabel, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.IntervalLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorTypeLabel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorCheckBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorTypeCombo, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.AverageCountLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorRatingLabel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.IntervalUpDown, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.AverageCountUpDown, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorRatingCombo, 2, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // averageCountUnitLabel
            // 
            resources.ApplyResources(this.averageCountUnitLabel, "averageCountUnitLabel");
            this.averageCountUnitLabel.Name = "averageCountUnitLabel";
            // 
            // intervalUnitLabel
            // 
            resources.ApplyResources(this.intervalUnitLabel, "intervalUnitLabel");
            this.intervalUnitLabel.Name = "intervalUnitLabel";
            // 
            // IntervalLabel
            // 
            resources.ApplyResources(this.IntervalLabel, "IntervalLabel");
            this.IntervalLabel.Name = "IntervalLabel";
            // 
            // ExtFMeterLabel
            // 
            resources.ApplyResources(this.ExtFMeterLabel, "ExtFMeterLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.ExtFMeterLabel, 3);
            this.ExtFMeterLabel.Name = "ExtFMeterLabel";
            // 
            // ExtPSensorLabel
            // 
            resources.ApplyResources(this.ExtPSensorLabel, "ExtPSensorLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.ExtPSensorLabel, 3);
            this.ExtPSensorLabel.Name = "ExtPSensorLabel";
            // 
            // ExtPSensorTypeLabel
            // 
            resources.ApplyResources(this.ExtPSensorTypeLabel, "ExtPSensorTypeLabel");
            this.ExtPSensorTypeLabel.Name = "ExtPSensorTypeLabel";
            // 
            // ExtPSensorCheckBox
            // 
            resources.ApplyResources(this.ExtPSensorCheckBox, "ExtPSensorCheckBox");
            this.ExtPSensorCheckBox.Name = "ExtPSensorCheckBox";
            this.ExtPSensorCheckBox.UseVisualStyleBackColor = true;
            this.ExtPSensorCheckBox.CheckedChanged += new System.EventHandler(this.ExtPSensorCheckBox_CheckedChanged);
            // 
            // LoadButton
            // 
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // AverageCountLabel
            // 
            resources.ApplyResources(this.AverageCountLabel, "AverageCountLabel");
            this.AverageCountLabel.Name = "AverageCountLabel";
            // 
            // ExtPSensorRatingLabel
            // 
            resources.ApplyResources(this.ExtPSensorRatingLabel, "ExtPSensorRatingLabel");
            this.ExtPSensorRatingLabel.Name = "ExtPSensorRatingLabel";
            // 
            // IntervalUpDown
            // 
            resources.ApplyResources(this.IntervalUpDown, "IntervalUpDown");
            this.IntervalUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.IntervalUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IntervalUpDown.Name = "IntervalUpDown";
            this.IntervalUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AverageCountUpDown
            // 
            resources.ApplyResources(this.AverageCountUpDown, "AverageCountUpDown");
            this.AverageCountUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.AverageCountUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AverageCountUpDown.Name = "AverageCountUpDown";
            this.AverageCountUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ExtPSensorRatingCombo
            // 
            resources.ApplyResources(this.ExtPSensorRatingCombo, "ExtPSensorRatingCombo");
            this.ExtPSensorRatingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtPSensorRatingCombo.FormattingEnabled = true;
            this.ExtPSensorRatingCombo.Name = "ExtPSensorRatingCombo";
            // 
            // PSensorFormAdvanced
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PSensorFormAdvanced";
            this.Load += new System.EventHandler(this.ExternalSensorForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox ExtPSensorTypeCombo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label IntervalLabel;
        private System.Windows.Forms.Label ExtFMeterLabel;
        private System.Windows.Forms.Label ExtPSensorLabel;
        private System.Windows.Forms.Label ExtPSensorTypeLabel;
        private System.Windows.Forms.CheckBox ExtPSensorCheckBox;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.Label ExtPSensorRatingLabel;
        private System.Windows.Forms.ComboBox ExtPSensorRatingCombo;
        private System.Windows.Forms.NumericUpDown IntervalUpDown;
        private System.Windows.Forms.NumericUpDown AverageCountUpDown;
        private System.Windows.Forms.Label intervalUnitLabel;
        private System.Windows.Forms.Label averageCountUnitLabel;
    }
}
