namespace FWOperator.Form
{
    partial class ExternalSensorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalSensorForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ExtFMeterLabel = new System.Windows.Forms.Label();
            this.ExtFMeterTypeLabel = new System.Windows.Forms.Label();
            this.ExtPSensorLabel = new System.Windows.Forms.Label();
            this.ExtPSensorTypeLabel = new System.Windows.Forms.Label();
            this.ExtFMeterCheckBox = new System.Windows.Forms.CheckBox();
            this.ExtPSensorCheckBox = new System.Windows.Forms.CheckBox();
            this.ExtFMeterTypeCombo = new System.Windows.Forms.ComboBox();
            this.ExtPSensorTypeCombo = new System.Windows.Forms.ComboBox();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ExtFMeterRatingLabel = new System.Windows.Forms.Label();
            this.ExtPSensorRatingLabel = new System.Windows.Forms.Label();
            this.ExtFMeterRatingCombo = new System.Windows.Forms.ComboBox();
            this.ExtPSensorRatingCombo = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterTypeLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorTypeLabel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterCheckBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorCheckBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterTypeCombo, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorTypeCombo, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterRatingLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorRatingLabel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.ExtFMeterRatingCombo, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.ExtPSensorRatingCombo, 2, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ExtFMeterLabel
            // 
            resources.ApplyResources(this.ExtFMeterLabel, "ExtFMeterLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.ExtFMeterLabel, 3);
            this.ExtFMeterLabel.Name = "ExtFMeterLabel";
            // 
            // ExtFMeterTypeLabel
            // 
            resources.ApplyResources(this.ExtFMeterTypeLabel, "ExtFMeterTypeLabel");
            this.ExtFMeterTypeLabel.Name = "ExtFMeterTypeLabel";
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
            // ExtFMeterCheckBox
            // 
            resources.ApplyResources(this.ExtFMeterCheckBox, "ExtFMeterCheckBox");
            this.ExtFMeterCheckBox.Name = "ExtFMeterCheckBox";
            this.ExtFMeterCheckBox.UseVisualStyleBackColor = true;
            this.ExtFMeterCheckBox.CheckedChanged += new System.EventHandler(this.ExtFMeterCheckBox_CheckedChanged);
            // 
            // ExtPSensorCheckBox
            // 
            resources.ApplyResources(this.ExtPSensorCheckBox, "ExtPSensorCheckBox");
            this.ExtPSensorCheckBox.Name = "ExtPSensorCheckBox";
            this.ExtPSensorCheckBox.UseVisualStyleBackColor = true;
            this.ExtPSensorCheckBox.CheckedChanged += new System.EventHandler(this.ExtPSensorCheckBox_CheckedChanged);
            // 
            // ExtFMeterTypeCombo
            // 
            resources.ApplyResources(this.ExtFMeterTypeCombo, "ExtFMeterTypeCombo");
            this.ExtFMeterTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtFMeterTypeCombo.FormattingEnabled = true;
            this.ExtFMeterTypeCombo.Name = "ExtFMeterTypeCombo";
            // 
            // ExtPSensorTypeCombo
            // 
            resources.ApplyResources(this.ExtPSensorTypeCombo, "ExtPSensorTypeCombo");
            this.ExtPSensorTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtPSensorTypeCombo.FormattingEnabled = true;
            this.ExtPSensorTypeCombo.Name = "ExtPSensorTypeCombo";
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
            // ExtFMeterRatingLabel
            // 
            resources.ApplyResources(this.ExtFMeterRatingLabel, "ExtFMeterRatingLabel");
            this.ExtFMeterRatingLabel.Name = "ExtFMeterRatingLabel";
            // 
            // ExtPSensorRatingLabel
            // 
            resources.ApplyResources(this.ExtPSensorRatingLabel, "ExtPSensorRatingLabel");
            this.ExtPSensorRatingLabel.Name = "ExtPSensorRatingLabel";
            // 
            // ExtFMeterRatingCombo
            // 
            resources.ApplyResources(this.ExtFMeterRatingCombo, "ExtFMeterRatingCombo");
            this.ExtFMeterRatingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtFMeterRatingCombo.FormattingEnabled = true;
            this.ExtFMeterRatingCombo.Name = "ExtFMeterRatingCombo";
            // 
            // ExtPSensorRatingCombo
            // 
            resources.ApplyResources(this.ExtPSensorRatingCombo, "ExtPSensorRatingCombo");
            this.ExtPSensorRatingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtPSensorRatingCombo.FormattingEnabled = true;
            this.ExtPSensorRatingCombo.Name = "ExtPSensorRatingCombo";
            // 
            // ExternalSensorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExternalSensorForm";
            this.Load += new System.EventHandler(this.ExternalSensorForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label ExtFMeterLabel;
        private System.Windows.Forms.Label ExtFMeterTypeLabel;
        private System.Windows.Forms.Label ExtPSensorLabel;
        private System.Windows.Forms.Label ExtPSensorTypeLabel;
        private System.Windows.Forms.CheckBox ExtFMeterCheckBox;
        private System.Windows.Forms.CheckBox ExtPSensorCheckBox;
        private System.Windows.Forms.ComboBox ExtFMeterTypeCombo;
        private System.Windows.Forms.ComboBox ExtPSensorTypeCombo;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label ExtFMeterRatingLabel;
        private System.Windows.Forms.Label ExtPSensorRatingLabel;
        private System.Windows.Forms.ComboBox ExtFMeterRatingCombo;
        private System.Windows.Forms.ComboBox ExtPSensorRatingCombo;
    }
}
