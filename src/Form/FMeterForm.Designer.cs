namespace FWOperator.Form
{
    partial class FMeterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMeterForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ExtSensorLabel = new System.Windows.Forms.Label();
            this.ExtSensorTypeLabel = new System.Windows.Forms.Label();
            this.ExtFMeterCheckBox = new System.Windows.Forms.CheckBox();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ExtSensorRatingLabel = new System.Windows.Forms.Label();
            this.ExtFMeterTypeCombo = new System.Windows.Forms.ComboBox();
            this.ExtFMeterRatingCombo = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ExtSensorLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ExtSensorTypeLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterCheckBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.ExtSensorRatingLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterTypeCombo, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterRatingCombo, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // ExtSensorRatingLabel
            // 
            resources.ApplyResources(this.ExtSensorRatingLabel, "ExtSensorRatingLabel");
            this.ExtSensorRatingLabel.Name = "ExtSensorRatingLabel";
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
            // FMeterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FMeterForm";
            this.Load += new System.EventHandler(this.ExternalSensorForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label ExtSensorLabel;
        private System.Windows.Forms.Label ExtSensorTypeLabel;
        private System.Windows.Forms.CheckBox ExtFMeterCheckBox;
        private System.Windows.Forms.ComboBox ExtFMeterTypeCombo;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label ExtSensorRatingLabel;
        private System.Windows.Forms.ComboBox ExtFMeterRatingCombo;
    }
}
