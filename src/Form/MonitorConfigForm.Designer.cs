namespace FWOperator.Form
{
    partial class MonitorConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorConfigForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.IntervalLabel = new System.Windows.Forms.Label();
            this.IntervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.AverageCountLabel = new System.Windows.Forms.Label();
            this.AverageCountNumeric = new System.Windows.Forms.NumericUpDown();
            this.RotationLabel = new System.Windows.Forms.Label();
            this.RotationNumeric = new System.Windows.Forms.NumericUpDown();
            this.RotationCheck = new System.Windows.Forms.CheckBox();
            this.AutoLoggingCheck = new System.Windows.Forms.CheckBox();
            this.LogFolderLabel = new System.Windows.Forms.Label();
            this.LogFolderText = new System.Windows.Forms.TextBox();
            this.LogFileLabel = new System.Windows.Forms.Label();
            this.LogFileText = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotationNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.IntervalLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.IntervalNumeric, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.AverageCountLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.AverageCountNumeric, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.RotationLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.RotationNumeric, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.RotationCheck, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.AutoLoggingCheck, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.LogFolderLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.LogFolderText, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.LogFileLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.LogFileText, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 1, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // IntervalLabel
            // 
            resources.ApplyResources(this.IntervalLabel, "IntervalLabel");
            this.IntervalLabel.Name = "IntervalLabel";
            // 
            // IntervalNumeric
            // 
            resources.ApplyResources(this.IntervalNumeric, "IntervalNumeric");
            this.IntervalNumeric.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.IntervalNumeric.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.IntervalNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IntervalNumeric.Name = "IntervalNumeric";
            this.IntervalNumeric.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // AverageCountLabel
            // 
            resources.ApplyResources(this.AverageCountLabel, "AverageCountLabel");
            this.AverageCountLabel.Name = "AverageCountLabel";
            // 
            // AverageCountNumeric
            // 
            resources.ApplyResources(this.AverageCountNumeric, "AverageCountNumeric");
            this.AverageCountNumeric.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.AverageCountNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.AverageCountNumeric.Name = "AverageCountNumeric";
            this.AverageCountNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // RotationLabel
            // 
            resources.ApplyResources(this.RotationLabel, "RotationLabel");
            this.RotationLabel.Name = "RotationLabel";
            // 
            // RotationNumeric
            // 
            resources.ApplyResources(this.RotationNumeric, "RotationNumeric");
            this.RotationNumeric.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.RotationNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.RotationNumeric.Name = "RotationNumeric";
            this.RotationNumeric.Value = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // RotationCheck
            // 
            resources.ApplyResources(this.RotationCheck, "RotationCheck");
            this.RotationCheck.Name = "RotationCheck";
            this.RotationCheck.UseVisualStyleBackColor = true;
            // 
            // AutoLoggingCheck
            // 
            resources.ApplyResources(this.AutoLoggingCheck, "AutoLoggingCheck");
            this.AutoLoggingCheck.Name = "AutoLoggingCheck";
            this.AutoLoggingCheck.UseVisualStyleBackColor = true;
            // 
            // LogFolderLabel
            // 
            resources.ApplyResources(this.LogFolderLabel, "LogFolderLabel");
            this.LogFolderLabel.Name = "LogFolderLabel";
            // 
            // LogFolderText
            // 
            resources.ApplyResources(this.LogFolderText, "LogFolderText");
            this.LogFolderText.Name = "LogFolderText";
            // 
            // LogFileLabel
            // 
            resources.ApplyResources(this.LogFileLabel, "LogFileLabel");
            this.LogFileLabel.Name = "LogFileLabel";
            // 
            // LogFileText
            // 
            resources.ApplyResources(this.LogFileText, "LogFileText");
            this.LogFileText.Name = "LogFileText";
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // MonitorConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MonitorConfigForm";
            this.Load += new System.EventHandler(this.MonitorConfigForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotationNumeric)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label IntervalLabel;
        private System.Windows.Forms.NumericUpDown IntervalNumeric;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.NumericUpDown AverageCountNumeric;
        private System.Windows.Forms.Label RotationLabel;
        private System.Windows.Forms.NumericUpDown RotationNumeric;
        private System.Windows.Forms.CheckBox RotationCheck;
        private System.Windows.Forms.CheckBox AutoLoggingCheck;
        private System.Windows.Forms.Label LogFolderLabel;
        private System.Windows.Forms.TextBox LogFolderText;
        private System.Windows.Forms.Label LogFileLabel;
        private System.Windows.Forms.TextBox LogFileText;
        private System.Windows.Forms.Button SaveButton;
    }
}
