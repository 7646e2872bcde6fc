namespace FWOperator.Form
{
    partial class FMeterFormAdvanced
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMeterFormAdvanced));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.averageCountUnitLabel = new System.Windows.Forms.Label();
            this.intervalUnitLabel = new System.Windows.Forms.Label();
            this.IntervalLabel = new System.Windows.Forms.Label();
            this.ExtFMeterLabel = new System.Windows.Forms.Label();
            this.ExtSensorLabel = new System.Windows.Forms.Label();
            this.ExtSensorTypeLabel = new System.Windows.Forms.Label();
            this.ExtFMeterCheckBox = new System.Windows.Forms.CheckBox();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.AverageCountLabel = new System.Windows.Forms.Label();
            this.ExtSensorRatingLabel = new System.Windows.Forms.Label();
            this.IntervallUpDown = new System.Windows.Forms.NumericUpDown();
            this.AverageCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.ExtFMeterTypeCombo = new System.Windows.Forms.ComboBox();
            this.ExtFMeterRatingCombo = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervallUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.averageCountUnitLabel, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.intervalUnitLabel, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.IntervalLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ExtSensorLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ExtSensorTypeLabel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterCheckBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.AverageCountLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtSensorRatingLabel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.IntervallUpDown, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.AverageCountUpDown, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterTypeCombo, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterRatingCombo, 2, 6);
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
            // ExtSensorLabel
            // 
            resources.ApplyResources(this.ExtSensorLabel, "ExtSensorLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.ExtSensorLabel, 3);
            this.ExtSensorLabel.Name = "ExtSensorLabel";
            // 
            // ExtSensorTypeLabel
            // 
            resources.ApplyResources(this.ExtSensorTypeLabel, "ExtSensorTypeLabel");
            this.ExtSensorTypeLabel.Name = "ExtSensorTypeLabel";
            // 
            // ExtFMeterCheckBox
            // 
            resources.ApplyResources(this.ExtFMeterCheckBox, "ExtFMeterCheckBox");
            this.ExtFMeterCheckBox.Name = "ExtFMeterCheckBox";
            this.ExtFMeterCheckBox.UseVisualStyleBackColor = true;
            this.ExtFMeterCheckBox.CheckedChanged += new System.EventHandler(this.ExtFMeterCheckBox_CheckedChanged);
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
            // ExtSensorRatingLabel
            // 
            resources.ApplyResources(this.ExtSensorRatingLabel, "ExtSensorRatingLabel");
            this.ExtSensorRatingLabel.Name = "ExtSensorRatingLabel";
            // 
            // IntervallUpDown
            // 
            resources.ApplyResources(this.IntervallUpDown, "IntervallUpDown");
            this.IntervallUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.IntervallUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IntervallUpDown.Name = "IntervallUpDown";
            this.IntervallUpDown.Value = new decimal(new int[] {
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
            // ExtFMeterTypeCombo
            // 
            resources.ApplyResources(this.ExtFMeterTypeCombo, "ExtFMeterTypeCombo");
            this.ExtFMeterTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtFMeterTypeCombo.FormattingEnabled = true;
            this.ExtFMeterTypeCombo.Name = "ExtFMeterTypeCombo";
            // 
            // ExtFMeterRatingCombo
            // 
            resources.ApplyResources(this.ExtFMeterRatingCombo, "ExtFMeterRatingCombo");
            this.ExtFMeterRatingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtFMeterRatingCombo.FormattingEnabled = true;
            this.ExtFMeterRatingCombo.Name = "ExtFMeterRatingCombo";
            // 
            // FMeterFormAdvanced
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FMeterForm";
            this.Load += new System.EventHandler(this.ExternalSensorForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervallUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label ExtFMeterLabel;
        private System.Windows.Forms.Label ExtSensorLabel;
        private System.Windows.Forms.Label ExtSensorTypeLabel;
        private System.Windows.Forms.CheckBox ExtFMeterCheckBox;
        private System.Windows.Forms.ComboBox ExtFMeterTypeCombo;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.Label ExtSensorRatingLabel;
        private System.Windows.Forms.ComboBox ExtFMeterRatingCombo;
        private System.Windows.Forms.NumericUpDown IntervallUpDown;
        private System.Windows.Forms.NumericUpDown AverageCountUpDown;
        private System.Windows.Forms.Label IntervalLabel;
        private System.Windows.Forms.Label intervalUnitLabel;
        private System.Windows.Forms.Label averageCountUnitLabel;
    }
}
