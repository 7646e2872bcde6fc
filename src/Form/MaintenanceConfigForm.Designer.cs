namespace FWOperator.Form
{
    partial class MaintenanceConfigForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceConfigForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FlowrateDecreaseAlarmLabel = new System.Windows.Forms.Label();
            this.FlowrateDecreaseLabel = new System.Windows.Forms.Label();
            this.FlowDecreaseCheck = new System.Windows.Forms.CheckBox();
            this.CurrentFlowDecreaseLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RotationCountLabel = new System.Windows.Forms.Label();
            this.RotationCountCheck = new System.Windows.Forms.CheckBox();
            this.RotationCountCurrentLabel = new System.Windows.Forms.Label();
            this.RotationCountDetectLabel = new System.Windows.Forms.Label();
            this.RotationCountCurrentUnitLabel = new System.Windows.Forms.Label();
            this.RotationCountDetectUnitLabel = new System.Windows.Forms.Label();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ResetButton = new System.Windows.Forms.Button();
            this.CountUpdateButton = new System.Windows.Forms.Button();
            this.DecreasetUpdateButton = new System.Windows.Forms.Button();
            this.FlowDecreaseText = new System.Windows.Forms.TextBox();
            this.FlowDecreaseDetectUpDown = new System.Windows.Forms.NumericUpDown();
            this.FlowDecreaseReleaseUpDown = new System.Windows.Forms.NumericUpDown();
            this.RotationCountText = new System.Windows.Forms.TextBox();
            this.RotationCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlowDecreaseDetectUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlowDecreaseReleaseUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotationCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.FlowrateDecreaseAlarmLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateDecreaseLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.FlowDecreaseCheck, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CurrentFlowDecreaseLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountCheck, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountCurrentLabel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountDetectLabel, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountCurrentUnitLabel, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountDetectUnitLabel, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ResetButton, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.CountUpdateButton, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.DecreasetUpdateButton, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.FlowDecreaseText, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.FlowDecreaseDetectUpDown, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.FlowDecreaseReleaseUpDown, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountText, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.RotationCountUpDown, 2, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FlowrateDecreaseAlarmLabel
            // 
            resources.ApplyResources(this.FlowrateDecreaseAlarmLabel, "FlowrateDecreaseAlarmLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateDecreaseAlarmLabel, 5);
            this.FlowrateDecreaseAlarmLabel.Name = "FlowrateDecreaseAlarmLabel";
            // 
            // FlowrateDecreaseLabel
            // 
            resources.ApplyResources(this.FlowrateDecreaseLabel, "FlowrateDecreaseLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateDecreaseLabel, 4);
            this.FlowrateDecreaseLabel.Name = "FlowrateDecreaseLabel";
            // 
            // FlowDecreaseCheck
            // 
            resources.ApplyResources(this.FlowDecreaseCheck, "FlowDecreaseCheck");
            this.FlowDecreaseCheck.Name = "FlowDecreaseCheck";
            this.FlowDecreaseCheck.UseVisualStyleBackColor = true;
            this.FlowDecreaseCheck.CheckedChanged += new System.EventHandler(this.FlowDecreaseCheck_CheckedChanged);
            // 
            // CurrentFlowDecreaseLabel
            // 
            resources.ApplyResources(this.CurrentFlowDecreaseLabel, "CurrentFlowDecreaseLabel");
            this.CurrentFlowDecreaseLabel.Name = "CurrentFlowDecreaseLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // RotationCountLabel
            // 
            resources.ApplyResources(this.RotationCountLabel, "RotationCountLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.RotationCountLabel, 4);
            this.RotationCountLabel.Name = "RotationCountLabel";
            // 
            // RotationCountCheck
            // 
            resources.ApplyResources(this.RotationCountCheck, "RotationCountCheck");
            this.RotationCountCheck.Name = "RotationCountCheck";
            this.RotationCountCheck.UseVisualStyleBackColor = true;
            this.RotationCountCheck.CheckedChanged += new System.EventHandler(this.RotationCountCheck_CheckedChanged);
            // 
            // RotationCountCurrentLabel
            // 
            resources.ApplyResources(this.RotationCountCurrentLabel, "RotationCountCurrentLabel");
            this.RotationCountCurrentLabel.Name = "RotationCountCurrentLabel";
            // 
            // RotationCountDetectLabel
            // 
            resources.ApplyResources(this.RotationCountDetectLabel, "RotationCountDetectLabel");
            this.RotationCountDetectLabel.Name = "RotationCountDetectLabel";
            // 
            // RotationCountCurrentUnitLabel
            // 
            resources.ApplyResources(this.RotationCountCurrentUnitLabel, "RotationCountCurrentUnitLabel");
            this.RotationCountCurrentUnitLabel.Name = "RotationCountCurrentUnitLabel";
            // 
            // RotationCountDetectUnitLabel
            // 
            resources.ApplyResources(this.RotationCountDetectUnitLabel, "RotationCountDetectUnitLabel");
            this.RotationCountDetectUnitLabel.Name = "RotationCountDetectUnitLabel";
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ResetButton
            // 
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // CountUpdateButton
            // 
            resources.ApplyResources(this.CountUpdateButton, "CountUpdateButton");
            this.CountUpdateButton.Name = "CountUpdateButton";
            this.CountUpdateButton.UseVisualStyleBackColor = true;
            this.CountUpdateButton.Click += new System.EventHandler(this.GetButton_Click);
            // 
            // DecreasetUpdateButton
            // 
            resources.ApplyResources(this.DecreasetUpdateButton, "DecreasetUpdateButton");
            this.DecreasetUpdateButton.Name = "DecreasetUpdateButton";
            this.DecreasetUpdateButton.UseVisualStyleBackColor = true;
            this.DecreasetUpdateButton.Click += new System.EventHandler(this.DecreasetUpdateButton_Click);
            // 
            // FlowDecreaseText
            // 
            resources.ApplyResources(this.FlowDecreaseText, "FlowDecreaseText");
            this.FlowDecreaseText.Name = "FlowDecreaseText";
            this.FlowDecreaseText.ReadOnly = true;
            // 
            // FlowDecreaseDetectUpDown
            // 
            resources.ApplyResources(this.FlowDecreaseDetectUpDown, "FlowDecreaseDetectUpDown");
            this.FlowDecreaseDetectUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.FlowDecreaseDetectUpDown.Minimum = new decimal(new int[] { 25, 0, 0, 0 });
            this.FlowDecreaseDetectUpDown.Name = "FlowDecreaseDetectUpDown";
            this.FlowDecreaseDetectUpDown.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // FlowDecreaseReleaseUpDown
            // 
            resources.ApplyResources(this.FlowDecreaseReleaseUpDown, "FlowDecreaseReleaseUpDown");
            this.FlowDecreaseReleaseUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.FlowDecreaseReleaseUpDown.Minimum = new decimal(new int[] { 25, 0, 0, 0 });
            this.FlowDecreaseReleaseUpDown.Name = "FlowDecreaseReleaseUpDown";
            this.FlowDecreaseReleaseUpDown.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // RotationCountText
            // 
            resources.ApplyResources(this.RotationCountText, "RotationCountText");
            this.RotationCountText.Name = "RotationCountText";
            this.RotationCountText.ReadOnly = true;
            // 
            // RotationCountUpDown
            // 
            resources.ApplyResources(this.RotationCountUpDown, "RotationCountUpDown");
            this.RotationCountUpDown.Increment = new decimal(new int[] { 10000, 0, 0, 0 });
            this.RotationCountUpDown.Maximum = new decimal(new int[] { 300000000, 0, 0, 0 });
            this.RotationCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.RotationCountUpDown.Name = "RotationCountUpDown";
            this.RotationCountUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // MaintenanceConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MaintenanceConfigForm";
            this.Load += new System.EventHandler(this.TubeDeteriorationForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlowDecreaseDetectUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlowDecreaseReleaseUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotationCountUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label FlowrateDecreaseLabel;
        private System.Windows.Forms.CheckBox FlowDecreaseCheck;
        private System.Windows.Forms.Label CurrentFlowDecreaseLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label RotationCountLabel;
        private System.Windows.Forms.CheckBox RotationCountCheck;
        private System.Windows.Forms.Label RotationCountCurrentLabel;
        private System.Windows.Forms.Label RotationCountDetectLabel;
        private System.Windows.Forms.Label RotationCountCurrentUnitLabel;
        private System.Windows.Forms.Label RotationCountDetectUnitLabel;
        private System.Windows.Forms.NumericUpDown RotationCountUpDown;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.NumericUpDown FlowDecreaseReleaseUpDown;
        private System.Windows.Forms.TextBox FlowDecreaseText;
        private System.Windows.Forms.TextBox RotationCountText;
        private System.Windows.Forms.NumericUpDown FlowDecreaseDetectUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Button CountUpdateButton;
        private System.Windows.Forms.Button DecreasetUpdateButton;
        private System.Windows.Forms.Label FlowrateDecreaseAlarmLabel;
        private System.Windows.Forms.Timer UpdateTimer;
    }
}
