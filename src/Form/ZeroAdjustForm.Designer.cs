namespace FWOperator.Form
{
    partial class ZeroAdjustForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZeroAdjustForm));
            this.Step1TextBox = new System.Windows.Forms.TextBox();
            this.Step2TextBox = new System.Windows.Forms.TextBox();
            this.Step3TextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Message1Label = new System.Windows.Forms.Label();
            this.Message2Label = new System.Windows.Forms.Label();
            this.NextButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.Step0TextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LineLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Step1TextBox
            // 
            resources.ApplyResources(this.Step1TextBox, "Step1TextBox");
            this.Step1TextBox.Name = "Step1TextBox";
            this.Step1TextBox.ReadOnly = true;
            // 
            // Step2TextBox
            // 
            resources.ApplyResources(this.Step2TextBox, "Step2TextBox");
            this.Step2TextBox.Name = "Step2TextBox";
            this.Step2TextBox.ReadOnly = true;
            // 
            // Step3TextBox
            // 
            resources.ApplyResources(this.Step3TextBox, "Step3TextBox");
            this.Step3TextBox.Name = "Step3TextBox";
            this.Step3TextBox.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Message1Label
            // 
            resources.ApplyResources(this.Message1Label, "Message1Label");
            this.Message1Label.Name = "Message1Label";
            // 
            // Message2Label
            // 
            resources.ApplyResources(this.Message2Label, "Message2Label");
            this.Message2Label.Name = "Message2Label";
            // 
            // NextButton
            // 
            resources.ApplyResources(this.NextButton, "NextButton");
            this.NextButton.Name = "NextButton";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            resources.ApplyResources(this.NoButton, "NoButton");
            this.NoButton.Name = "NoButton";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // Step0TextBox
            // 
            resources.ApplyResources(this.Step0TextBox, "Step0TextBox");
            this.Step0TextBox.Name = "Step0TextBox";
            this.Step0TextBox.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // LineLabel
            // 
            this.LineLabel.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.LineLabel, "LineLabel");
            this.LineLabel.Name = "LineLabel";
            // 
            // ZeroAdjustForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.LineLabel);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.Step3TextBox);
            this.Controls.Add(this.Step2TextBox);
            this.Controls.Add(this.Message2Label);
            this.Controls.Add(this.Message1Label);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Step1TextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Step0TextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZeroAdjustForm";
            this.Load += new System.EventHandler(this.ZeroAdjustForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox Step1TextBox;
        private System.Windows.Forms.TextBox Step2TextBox;
        private System.Windows.Forms.TextBox Step3TextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Message1Label;
        private System.Windows.Forms.Label Message2Label;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Button NoButton;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.TextBox Step0TextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LineLabel;
    }
}
