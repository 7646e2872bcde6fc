namespace FWOperator
{
    partial class ConnectionConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionConfigForm));
            this.button1 = new System.Windows.Forms.Button();
            this.SlaveAddLabel = new System.Windows.Forms.Label();
            this.SlaveAddrNumeric = new System.Windows.Forms.NumericUpDown();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.AutoConnectCheckbox = new System.Windows.Forms.CheckBox();
            this.BaudrateCombo = new System.Windows.Forms.ComboBox();
            this.BaudRateLabel = new System.Windows.Forms.Label();
            this.ComPortCombo = new System.Windows.Forms.ComboBox();
            this.COMPortLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.SlaveAddrNumeric)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // SlaveAddLabel
            // 
            resources.ApplyResources(this.SlaveAddLabel, "SlaveAddLabel");
            this.SlaveAddLabel.Name = "SlaveAddLabel";
            // 
            // SlaveAddrNumeric
            // 
            resources.ApplyResources(this.SlaveAddrNumeric, "SlaveAddrNumeric");
            this.SlaveAddrNumeric.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.SlaveAddrNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SlaveAddrNumeric.Name = "SlaveAddrNumeric";
            this.SlaveAddrNumeric.Value = new decimal(new int[] { 99, 0, 0, 0 });
            // 
            // ConnectButton
            // 
            resources.ApplyResources(this.ConnectButton, "ConnectButton");
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // AutoConnectCheckbox
            // 
            resources.ApplyResources(this.AutoConnectCheckbox, "AutoConnectCheckbox");
            this.tableLayoutPanel.SetColumnSpan(this.AutoConnectCheckbox, 2);
            this.AutoConnectCheckbox.Name = "AutoConnectCheckbox";
            this.AutoConnectCheckbox.UseVisualStyleBackColor = true;
            // 
            // BaudrateCombo
            // 
            resources.ApplyResources(this.BaudrateCombo, "BaudrateCombo");
            this.BaudrateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudrateCombo.FormattingEnabled = true;
            this.BaudrateCombo.Name = "BaudrateCombo";
            // 
            // BaudRateLabel
            // 
            resources.ApplyResources(this.BaudRateLabel, "BaudRateLabel");
            this.BaudRateLabel.Name = "BaudRateLabel";
            // 
            // ComPortCombo
            // 
            resources.ApplyResources(this.ComPortCombo, "ComPortCombo");
            this.ComPortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComPortCombo.FormattingEnabled = true;
            this.ComPortCombo.Name = "ComPortCombo";
            // 
            // COMPortLabel
            // 
            resources.ApplyResources(this.COMPortLabel, "COMPortLabel");
            this.COMPortLabel.Name = "COMPortLabel";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.ConnectButton, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.AutoConnectCheckbox, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.button1, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.BaudRateLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.COMPortLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.SlaveAddLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.SlaveAddrNumeric, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.ComPortCombo, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.BaudrateCombo, 1, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // ConnectionConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConnectionConfigForm";
            this.Load += new System.EventHandler(this.ConnectConfigForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SlaveAddrNumeric)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label SlaveAddLabel;
        private System.Windows.Forms.NumericUpDown SlaveAddrNumeric;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.CheckBox AutoConnectCheckbox;
        private System.Windows.Forms.ComboBox BaudrateCombo;
        private System.Windows.Forms.Label BaudRateLabel;
        private System.Windows.Forms.ComboBox ComPortCombo;
        private System.Windows.Forms.Label COMPortLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
