namespace FWOperator.Form
{
  partial class PSensorForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSensorForm));
      this.ExtPSensorTypeCombo = new System.Windows.Forms.ComboBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.ExtPSensorLabel = new System.Windows.Forms.Label();
      this.ExtPSensorTypeLabel = new System.Windows.Forms.Label();
      this.ExtPSensorCheckBox = new System.Windows.Forms.CheckBox();
      this.LoadButton = new System.Windows.Forms.Button();
      this.SaveButton = new System.Windows.Forms.Button();
      this.ExtPSensorRatingLabel = new System.Windows.Forms.Label();
      this.ExtPSensorRatingCombo = new System.Windows.Forms.ComboBox();
      this.tableLayoutPanel1.SuspendLayout();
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
      this.tableLayoutPanel1.Controls.Add(this.ExtPSensorLabel, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.ExtPSensorTypeLabel, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.ExtPSensorCheckBox, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.ExtPSensorTypeCombo, 2, 2);
      this.tableLayoutPanel1.Controls.Add(this.LoadButton, 4, 4);
      this.tableLayoutPanel1.Controls.Add(this.SaveButton, 5, 4);
      this.tableLayoutPanel1.Controls.Add(this.ExtPSensorRatingLabel, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.ExtPSensorRatingCombo, 2, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
      // ExtPSensorRatingLabel
      // 
      resources.ApplyResources(this.ExtPSensorRatingLabel, "ExtPSensorRatingLabel");
      this.ExtPSensorRatingLabel.Name = "ExtPSensorRatingLabel";
      // 
      // ExtPSensorRatingCombo
      // 
      resources.ApplyResources(this.ExtPSensorRatingCombo, "ExtPSensorRatingCombo");
      this.ExtPSensorRatingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ExtPSensorRatingCombo.FormattingEnabled = true;
      this.ExtPSensorRatingCombo.Name = "ExtPSensorRatingCombo";
      // 
      // PSensorForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "PSensorForm";
      this.Load += new System.EventHandler(this.ExternalSensorForm_Load);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ComboBox ExtPSensorTypeCombo;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label ExtPSensorLabel;
    private System.Windows.Forms.Label ExtPSensorTypeLabel;
    private System.Windows.Forms.CheckBox ExtPSensorCheckBox;
    private System.Windows.Forms.Button LoadButton;
    private System.Windows.Forms.Button SaveButton;
    private System.Windows.Forms.Label ExtPSensorRatingLabel;
    private System.Windows.Forms.ComboBox ExtPSensorRatingCombo;
  }
}
