namespace FWOperator.Form
{
    partial class AllParamsCSVForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllParamsCSVForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ExtParamsCheckBox = new System.Windows.Forms.CheckBox();
            this.ParamsCheckBox = new System.Windows.Forms.CheckBox();
            this.TunedDataCheckBox = new System.Windows.Forms.CheckBox();
            this.VarMotionConfigCheckBox = new System.Windows.Forms.CheckBox();
            this.SpeedCheckBox = new System.Windows.Forms.CheckBox();
            this.ModeConfigCheckBox = new System.Windows.Forms.CheckBox();
            this.ExtParamsStateLabel = new System.Windows.Forms.Label();
            this.ParamsStateLabel = new System.Windows.Forms.Label();
            this.TunedDataStateLabel = new System.Windows.Forms.Label();
            this.VarMotionConfigStateLabel = new System.Windows.Forms.Label();
            this.SpeedStateLabel = new System.Windows.Forms.Label();
            this.ModeConfigStateLabel = new System.Windows.Forms.Label();
            this.StoreButton = new System.Windows.Forms.Button();
            this.ReadButton = new System.Windows.Forms.Button();
            this.StoreTunedDataButton = new System.Windows.Forms.Button();
            this.StoreVarMotionConfigButton = new System.Windows.Forms.Button();
            this.ReadExtParamsButton = new System.Windows.Forms.Button();
            this.ReadSpeedButton = new System.Windows.Forms.Button();
            this.StoreExtParamsButtonn = new System.Windows.Forms.Button();
            this.ReadParamsButton = new System.Windows.Forms.Button();
            this.StoreParamsButton = new System.Windows.Forms.Button();
            this.ReadTunedDataButton = new System.Windows.Forms.Button();
            this.StoreSpeedButton = new System.Windows.Forms.Button();
            this.ReadVarMotionConfigButton = new System.Windows.Forms.Button();
            this.StoreModeConfigButton = new System.Windows.Forms.Button();
            this.ReadModeConfigButton = new System.Windows.Forms.Button();
            this.StorePresetButton = new System.Windows.Forms.Button();
            this.ReadPresetButton = new System.Windows.Forms.Button();
            this.FolderTextBox = new System.Windows.Forms.TextBox();
            this.ExtParamsTextBox = new System.Windows.Forms.TextBox();
            this.ParamsTextBox = new System.Windows.Forms.TextBox();
            this.VarMotionConfigTextBox = new System.Windows.Forms.TextBox();
            this.TunedDataTextBox = new System.Windows.Forms.TextBox();
            this.ModeConfigTextBox = new System.Windows.Forms.TextBox();
            this.PresetTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SpeedTextBox = new System.Windows.Forms.TextBox();
            this.FolderButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.PresetStateLabel = new System.Windows.Forms.Label();
            this.PresetCheckBox = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66736F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66736F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66736F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66736F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66736F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66319F));
            this.tableLayoutPanel1.Controls.Add(this.ExtParamsCheckBox, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.ParamsCheckBox, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.TunedDataCheckBox, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.VarMotionConfigCheckBox, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.SpeedCheckBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ModeConfigCheckBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ExtParamsStateLabel, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.ParamsStateLabel, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.TunedDataStateLabel, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.VarMotionConfigStateLabel, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.SpeedStateLabel, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.ModeConfigStateLabel, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.StoreButton, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.ReadButton, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.StoreTunedDataButton, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.StoreVarMotionConfigButton, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.ReadExtParamsButton, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.ReadSpeedButton, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.StoreExtParamsButtonn, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.ReadParamsButton, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.StoreParamsButton, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.ReadTunedDataButton, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.StoreSpeedButton, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.ReadVarMotionConfigButton, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.StoreModeConfigButton, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.ReadModeConfigButton, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.StorePresetButton, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.ReadPresetButton, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.FolderTextBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ExtParamsTextBox, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.ParamsTextBox, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.VarMotionConfigTextBox, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.TunedDataTextBox, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.ModeConfigTextBox, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.PresetTextBox, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.SpeedTextBox, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.FolderButton, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PresetStateLabel, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.PresetCheckBox, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 500);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ExtParamsCheckBox
            // 
            this.ExtParamsCheckBox.AutoSize = true;
            this.ExtParamsCheckBox.Checked = true;
            this.ExtParamsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ExtParamsCheckBox.Location = new System.Drawing.Point(136, 336);
            this.ExtParamsCheckBox.Name = "ExtParamsCheckBox";
            this.ExtParamsCheckBox.Size = new System.Drawing.Size(95, 19);
            this.ExtParamsCheckBox.TabIndex = 54;
            this.ExtParamsCheckBox.Text = "ExtParams";
            this.ExtParamsCheckBox.UseVisualStyleBackColor = true;
            this.ExtParamsCheckBox.CheckedChanged += new System.EventHandler(this.ExtParamsCheckBox_CheckedChanged);
            // 
            // ParamsCheckBox
            // 
            this.ParamsCheckBox.AutoSize = true;
            this.ParamsCheckBox.Checked = true;
            this.ParamsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ParamsCheckBox.Location = new System.Drawing.Point(136, 299);
            this.ParamsCheckBox.Name = "ParamsCheckBox";
            this.ParamsCheckBox.Size = new System.Drawing.Size(75, 19);
            this.ParamsCheckBox.TabIndex = 53;
            this.ParamsCheckBox.Text = "Params";
            this.ParamsCheckBox.UseVisualStyleBackColor = true;
            this.ParamsCheckBox.CheckedChanged += new System.EventHandler(this.ParamsCheckBox_CheckedChanged);
            // 
            // TunedDataCheckBox
            // 
            this.TunedDataCheckBox.AutoSize = true;
            this.TunedDataCheckBox.Checked = true;
            this.TunedDataCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TunedDataCheckBox.Location = new System.Drawing.Point(136, 262);
            this.TunedDataCheckBox.Name = "TunedDataCheckBox";
            this.TunedDataCheckBox.Size = new System.Drawing.Size(98, 19);
            this.TunedDataCheckBox.TabIndex = 52;
            this.TunedDataCheckBox.Text = "TunedData";
            this.TunedDataCheckBox.UseVisualStyleBackColor = true;
            this.TunedDataCheckBox.CheckedChanged += new System.EventHandler(this.TunedDataCheckBox_CheckedChanged);
            // 
            // VarMotionConfigCheckBox
            // 
            this.VarMotionConfigCheckBox.AutoSize = true;
            this.VarMotionConfigCheckBox.Checked = true;
            this.VarMotionConfigCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.VarMotionConfigCheckBox.Location = new System.Drawing.Point(136, 225);
            this.VarMotionConfigCheckBox.Name = "VarMotionConfigCheckBox";
            this.VarMotionConfigCheckBox.Size = new System.Drawing.Size(127, 19);
            this.VarMotionConfigCheckBox.TabIndex = 51;
            this.VarMotionConfigCheckBox.Text = "VarMotionConfig";
            this.VarMotionConfigCheckBox.UseVisualStyleBackColor = true;
            this.VarMotionConfigCheckBox.CheckedChanged += new System.EventHandler(this.VarMotionConfigCheckBox_CheckedChanged);
            // 
            // SpeedCheckBox
            // 
            this.SpeedCheckBox.AutoSize = true;
            this.SpeedCheckBox.Checked = true;
            this.SpeedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SpeedCheckBox.Location = new System.Drawing.Point(136, 188);
            this.SpeedCheckBox.Name = "SpeedCheckBox";
            this.SpeedCheckBox.Size = new System.Drawing.Size(68, 19);
            this.SpeedCheckBox.TabIndex = 50;
            this.SpeedCheckBox.Text = "Speed";
            this.SpeedCheckBox.UseVisualStyleBackColor = true;
            this.SpeedCheckBox.CheckedChanged += new System.EventHandler(this.SpeedCheckBox_CheckedChanged);
            // 
            // ModeConfigCheckBox
            // 
            this.ModeConfigCheckBox.AutoSize = true;
            this.ModeConfigCheckBox.Checked = true;
            this.ModeConfigCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ModeConfigCheckBox.Location = new System.Drawing.Point(136, 151);
            this.ModeConfigCheckBox.Name = "ModeConfigCheckBox";
            this.ModeConfigCheckBox.Size = new System.Drawing.Size(104, 19);
            this.ModeConfigCheckBox.TabIndex = 49;
            this.ModeConfigCheckBox.Text = "ModeConfig";
            this.ModeConfigCheckBox.UseVisualStyleBackColor = true;
            this.ModeConfigCheckBox.CheckedChanged += new System.EventHandler(this.ModeConfigCheckBox_CheckedChanged);
            // 
            // ExtParamsStateLabel
            // 
            this.ExtParamsStateLabel.AutoSize = true;
            this.ExtParamsStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExtParamsStateLabel.Location = new System.Drawing.Point(668, 333);
            this.ExtParamsStateLabel.Name = "ExtParamsStateLabel";
            this.ExtParamsStateLabel.Size = new System.Drawing.Size(129, 37);
            this.ExtParamsStateLabel.TabIndex = 47;
            this.ExtParamsStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ParamsStateLabel
            // 
            this.ParamsStateLabel.AutoSize = true;
            this.ParamsStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParamsStateLabel.Location = new System.Drawing.Point(668, 296);
            this.ParamsStateLabel.Name = "ParamsStateLabel";
            this.ParamsStateLabel.Size = new System.Drawing.Size(129, 37);
            this.ParamsStateLabel.TabIndex = 46;
            this.ParamsStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TunedDataStateLabel
            // 
            this.TunedDataStateLabel.AutoSize = true;
            this.TunedDataStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TunedDataStateLabel.Location = new System.Drawing.Point(668, 259);
            this.TunedDataStateLabel.Name = "TunedDataStateLabel";
            this.TunedDataStateLabel.Size = new System.Drawing.Size(129, 37);
            this.TunedDataStateLabel.TabIndex = 45;
            this.TunedDataStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VarMotionConfigStateLabel
            // 
            this.VarMotionConfigStateLabel.AutoSize = true;
            this.VarMotionConfigStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VarMotionConfigStateLabel.Location = new System.Drawing.Point(668, 222);
            this.VarMotionConfigStateLabel.Name = "VarMotionConfigStateLabel";
            this.VarMotionConfigStateLabel.Size = new System.Drawing.Size(129, 37);
            this.VarMotionConfigStateLabel.TabIndex = 44;
            this.VarMotionConfigStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpeedStateLabel
            // 
            this.SpeedStateLabel.AutoSize = true;
            this.SpeedStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpeedStateLabel.Location = new System.Drawing.Point(668, 185);
            this.SpeedStateLabel.Name = "SpeedStateLabel";
            this.SpeedStateLabel.Size = new System.Drawing.Size(129, 37);
            this.SpeedStateLabel.TabIndex = 43;
            this.SpeedStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ModeConfigStateLabel
            // 
            this.ModeConfigStateLabel.AutoSize = true;
            this.ModeConfigStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModeConfigStateLabel.Location = new System.Drawing.Point(668, 148);
            this.ModeConfigStateLabel.Name = "ModeConfigStateLabel";
            this.ModeConfigStateLabel.Size = new System.Drawing.Size(129, 37);
            this.ModeConfigStateLabel.TabIndex = 42;
            this.ModeConfigStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StoreButton
            // 
            this.StoreButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StoreButton.BackgroundImage")));
            this.StoreButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StoreButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreButton.Location = new System.Drawing.Point(536, 410);
            this.StoreButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreButton.Name = "StoreButton";
            this.StoreButton.Size = new System.Drawing.Size(125, 68);
            this.StoreButton.TabIndex = 40;
            this.StoreButton.Text = "CSVに保存";
            this.StoreButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.StoreButton.UseVisualStyleBackColor = true;
            this.StoreButton.Click += new System.EventHandler(this.StoreButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReadButton.BackgroundImage")));
            this.ReadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadButton.Location = new System.Drawing.Point(403, 410);
            this.ReadButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(125, 68);
            this.ReadButton.TabIndex = 39;
            this.ReadButton.Text = "CSVから読込";
            this.ReadButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // StoreTunedDataButton
            // 
            this.StoreTunedDataButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreTunedDataButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreTunedDataButton.Location = new System.Drawing.Point(536, 262);
            this.StoreTunedDataButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreTunedDataButton.Name = "StoreTunedDataButton";
            this.StoreTunedDataButton.Size = new System.Drawing.Size(125, 31);
            this.StoreTunedDataButton.TabIndex = 38;
            this.StoreTunedDataButton.Text = "個別Store";
            this.StoreTunedDataButton.UseVisualStyleBackColor = true;
            this.StoreTunedDataButton.Click += new System.EventHandler(this.StoreTunedDataButton_Click);
            // 
            // StoreVarMotionConfigButton
            // 
            this.StoreVarMotionConfigButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreVarMotionConfigButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreVarMotionConfigButton.Location = new System.Drawing.Point(536, 225);
            this.StoreVarMotionConfigButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreVarMotionConfigButton.Name = "StoreVarMotionConfigButton";
            this.StoreVarMotionConfigButton.Size = new System.Drawing.Size(125, 31);
            this.StoreVarMotionConfigButton.TabIndex = 37;
            this.StoreVarMotionConfigButton.Text = "個別Store";
            this.StoreVarMotionConfigButton.UseVisualStyleBackColor = true;
            this.StoreVarMotionConfigButton.Click += new System.EventHandler(this.StoreVarMotionConfigButton_Click);
            // 
            // ReadExtParamsButton
            // 
            this.ReadExtParamsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadExtParamsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadExtParamsButton.Location = new System.Drawing.Point(403, 336);
            this.ReadExtParamsButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadExtParamsButton.Name = "ReadExtParamsButton";
            this.ReadExtParamsButton.Size = new System.Drawing.Size(125, 31);
            this.ReadExtParamsButton.TabIndex = 36;
            this.ReadExtParamsButton.Text = "個別Read";
            this.ReadExtParamsButton.UseVisualStyleBackColor = true;
            this.ReadExtParamsButton.Click += new System.EventHandler(this.ReadExtParamsButton_Click);
            // 
            // ReadSpeedButton
            // 
            this.ReadSpeedButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadSpeedButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadSpeedButton.Location = new System.Drawing.Point(403, 188);
            this.ReadSpeedButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadSpeedButton.Name = "ReadSpeedButton";
            this.ReadSpeedButton.Size = new System.Drawing.Size(125, 31);
            this.ReadSpeedButton.TabIndex = 35;
            this.ReadSpeedButton.Text = "個別Read";
            this.ReadSpeedButton.UseVisualStyleBackColor = true;
            this.ReadSpeedButton.Click += new System.EventHandler(this.ReadSpeedButton_Click);
            // 
            // StoreExtParamsButtonn
            // 
            this.StoreExtParamsButtonn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreExtParamsButtonn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreExtParamsButtonn.Location = new System.Drawing.Point(536, 336);
            this.StoreExtParamsButtonn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreExtParamsButtonn.Name = "StoreExtParamsButtonn";
            this.StoreExtParamsButtonn.Size = new System.Drawing.Size(125, 31);
            this.StoreExtParamsButtonn.TabIndex = 34;
            this.StoreExtParamsButtonn.Text = "個別Store";
            this.StoreExtParamsButtonn.UseVisualStyleBackColor = true;
            this.StoreExtParamsButtonn.Click += new System.EventHandler(this.StoreExtParamsButtonn_Click);
            // 
            // ReadParamsButton
            // 
            this.ReadParamsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadParamsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadParamsButton.Location = new System.Drawing.Point(403, 299);
            this.ReadParamsButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadParamsButton.Name = "ReadParamsButton";
            this.ReadParamsButton.Size = new System.Drawing.Size(125, 31);
            this.ReadParamsButton.TabIndex = 33;
            this.ReadParamsButton.Text = "個別Read";
            this.ReadParamsButton.UseVisualStyleBackColor = true;
            this.ReadParamsButton.Click += new System.EventHandler(this.ReadParamsButton_Click);
            // 
            // StoreParamsButton
            // 
            this.StoreParamsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreParamsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreParamsButton.Location = new System.Drawing.Point(536, 299);
            this.StoreParamsButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreParamsButton.Name = "StoreParamsButton";
            this.StoreParamsButton.Size = new System.Drawing.Size(125, 31);
            this.StoreParamsButton.TabIndex = 32;
            this.StoreParamsButton.Text = "個別Store";
            this.StoreParamsButton.UseVisualStyleBackColor = true;
            this.StoreParamsButton.Click += new System.EventHandler(this.StoreParamsButton_Click);
            // 
            // ReadTunedDataButton
            // 
            this.ReadTunedDataButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadTunedDataButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadTunedDataButton.Location = new System.Drawing.Point(403, 262);
            this.ReadTunedDataButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadTunedDataButton.Name = "ReadTunedDataButton";
            this.ReadTunedDataButton.Size = new System.Drawing.Size(125, 31);
            this.ReadTunedDataButton.TabIndex = 31;
            this.ReadTunedDataButton.Text = "個別Read";
            this.ReadTunedDataButton.UseVisualStyleBackColor = true;
            this.ReadTunedDataButton.Click += new System.EventHandler(this.ReadTunedDataButton_Click);
            // 
            // StoreSpeedButton
            // 
            this.StoreSpeedButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreSpeedButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreSpeedButton.Location = new System.Drawing.Point(536, 188);
            this.StoreSpeedButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreSpeedButton.Name = "StoreSpeedButton";
            this.StoreSpeedButton.Size = new System.Drawing.Size(125, 31);
            this.StoreSpeedButton.TabIndex = 30;
            this.StoreSpeedButton.Text = "個別Store";
            this.StoreSpeedButton.UseVisualStyleBackColor = true;
            this.StoreSpeedButton.Click += new System.EventHandler(this.StoreSpeedButton_Click);
            // 
            // ReadVarMotionConfigButton
            // 
            this.ReadVarMotionConfigButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadVarMotionConfigButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadVarMotionConfigButton.Location = new System.Drawing.Point(403, 225);
            this.ReadVarMotionConfigButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadVarMotionConfigButton.Name = "ReadVarMotionConfigButton";
            this.ReadVarMotionConfigButton.Size = new System.Drawing.Size(125, 31);
            this.ReadVarMotionConfigButton.TabIndex = 29;
            this.ReadVarMotionConfigButton.Text = "個別Read";
            this.ReadVarMotionConfigButton.UseVisualStyleBackColor = true;
            this.ReadVarMotionConfigButton.Click += new System.EventHandler(this.ReadVarMotionConfigButton_Click);
            // 
            // StoreModeConfigButton
            // 
            this.StoreModeConfigButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreModeConfigButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StoreModeConfigButton.Location = new System.Drawing.Point(536, 151);
            this.StoreModeConfigButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StoreModeConfigButton.Name = "StoreModeConfigButton";
            this.StoreModeConfigButton.Size = new System.Drawing.Size(125, 31);
            this.StoreModeConfigButton.TabIndex = 28;
            this.StoreModeConfigButton.Text = "個別Store";
            this.StoreModeConfigButton.UseVisualStyleBackColor = true;
            this.StoreModeConfigButton.Click += new System.EventHandler(this.StoreModeConfigButton_Click);
            // 
            // ReadModeConfigButton
            // 
            this.ReadModeConfigButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadModeConfigButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadModeConfigButton.Location = new System.Drawing.Point(403, 151);
            this.ReadModeConfigButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadModeConfigButton.Name = "ReadModeConfigButton";
            this.ReadModeConfigButton.Size = new System.Drawing.Size(125, 31);
            this.ReadModeConfigButton.TabIndex = 27;
            this.ReadModeConfigButton.Text = "個別Read";
            this.ReadModeConfigButton.UseVisualStyleBackColor = true;
            this.ReadModeConfigButton.Click += new System.EventHandler(this.ReadModeConfigButton_Click);
            // 
            // StorePresetButton
            // 
            this.StorePresetButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StorePresetButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StorePresetButton.Location = new System.Drawing.Point(536, 114);
            this.StorePresetButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StorePresetButton.Name = "StorePresetButton";
            this.StorePresetButton.Size = new System.Drawing.Size(125, 31);
            this.StorePresetButton.TabIndex = 26;
            this.StorePresetButton.Text = "個別Store";
            this.StorePresetButton.UseVisualStyleBackColor = true;
            this.StorePresetButton.Click += new System.EventHandler(this.StorePresetButton_Click);
            // 
            // ReadPresetButton
            // 
            this.ReadPresetButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadPresetButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadPresetButton.Location = new System.Drawing.Point(403, 114);
            this.ReadPresetButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ReadPresetButton.Name = "ReadPresetButton";
            this.ReadPresetButton.Size = new System.Drawing.Size(125, 31);
            this.ReadPresetButton.TabIndex = 25;
            this.ReadPresetButton.Text = "個別Read";
            this.ReadPresetButton.UseVisualStyleBackColor = true;
            this.ReadPresetButton.Click += new System.EventHandler(this.ReadPresetButton_Click);
            // 
            // FolderTextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.FolderTextBox, 3);
            this.FolderTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderTextBox.Location = new System.Drawing.Point(270, 77);
            this.FolderTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.FolderTextBox.Name = "FolderTextBox";
            this.FolderTextBox.Size = new System.Drawing.Size(391, 22);
            this.FolderTextBox.TabIndex = 24;
            // 
            // ExtParamsTextBox
            // 
            this.ExtParamsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExtParamsTextBox.Location = new System.Drawing.Point(270, 336);
            this.ExtParamsTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ExtParamsTextBox.Name = "ExtParamsTextBox";
            this.ExtParamsTextBox.Size = new System.Drawing.Size(125, 22);
            this.ExtParamsTextBox.TabIndex = 23;
            this.ExtParamsTextBox.Text = "/ExtParams.csv";
            // 
            // ParamsTextBox
            // 
            this.ParamsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParamsTextBox.Location = new System.Drawing.Point(270, 299);
            this.ParamsTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ParamsTextBox.Name = "ParamsTextBox";
            this.ParamsTextBox.Size = new System.Drawing.Size(125, 22);
            this.ParamsTextBox.TabIndex = 22;
            this.ParamsTextBox.Text = "/Params.csv";
            // 
            // VarMotionConfigTextBox
            // 
            this.VarMotionConfigTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VarMotionConfigTextBox.Location = new System.Drawing.Point(270, 225);
            this.VarMotionConfigTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.VarMotionConfigTextBox.Name = "VarMotionConfigTextBox";
            this.VarMotionConfigTextBox.Size = new System.Drawing.Size(125, 22);
            this.VarMotionConfigTextBox.TabIndex = 21;
            this.VarMotionConfigTextBox.Text = "/VarMotionConfig.csv";
            // 
            // TunedDataTextBox
            // 
            this.TunedDataTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TunedDataTextBox.Location = new System.Drawing.Point(270, 262);
            this.TunedDataTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TunedDataTextBox.Name = "TunedDataTextBox";
            this.TunedDataTextBox.Size = new System.Drawing.Size(125, 22);
            this.TunedDataTextBox.TabIndex = 20;
            this.TunedDataTextBox.Text = "/TunedData.csv";
            // 
            // ModeConfigTextBox
            // 
            this.ModeConfigTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModeConfigTextBox.Location = new System.Drawing.Point(270, 151);
            this.ModeConfigTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ModeConfigTextBox.Name = "ModeConfigTextBox";
            this.ModeConfigTextBox.Size = new System.Drawing.Size(125, 22);
            this.ModeConfigTextBox.TabIndex = 19;
            this.ModeConfigTextBox.Text = "/ModeConfig.csv";
            // 
            // PresetTextBox
            // 
            this.PresetTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PresetTextBox.Location = new System.Drawing.Point(270, 114);
            this.PresetTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PresetTextBox.Name = "PresetTextBox";
            this.PresetTextBox.Size = new System.Drawing.Size(125, 22);
            this.PresetTextBox.TabIndex = 18;
            this.PresetTextBox.Text = "/Preset.csv";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(4, 74);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 37);
            this.label8.TabIndex = 10;
            this.label8.Text = "BaseFolder";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpeedTextBox
            // 
            this.SpeedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpeedTextBox.Location = new System.Drawing.Point(270, 188);
            this.SpeedTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpeedTextBox.Name = "SpeedTextBox";
            this.SpeedTextBox.Size = new System.Drawing.Size(125, 22);
            this.SpeedTextBox.TabIndex = 8;
            this.SpeedTextBox.Text = "/Speed.csv";
            // 
            // FolderButton
            // 
            this.FolderButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FolderButton.Location = new System.Drawing.Point(137, 77);
            this.FolderButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.FolderButton.Name = "FolderButton";
            this.FolderButton.Size = new System.Drawing.Size(125, 31);
            this.FolderButton.TabIndex = 7;
            this.FolderButton.Text = "参照...";
            this.FolderButton.UseVisualStyleBackColor = true;
            this.FolderButton.Click += new System.EventHandler(this.FolderButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 37);
            this.label1.TabIndex = 9;
            this.label1.Text = "全パラメータ読込み";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PresetStateLabel
            // 
            this.PresetStateLabel.AutoSize = true;
            this.PresetStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PresetStateLabel.Location = new System.Drawing.Point(668, 111);
            this.PresetStateLabel.Name = "PresetStateLabel";
            this.PresetStateLabel.Size = new System.Drawing.Size(129, 37);
            this.PresetStateLabel.TabIndex = 41;
            this.PresetStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PresetCheckBox
            // 
            this.PresetCheckBox.AutoSize = true;
            this.PresetCheckBox.Checked = true;
            this.PresetCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PresetCheckBox.Location = new System.Drawing.Point(136, 114);
            this.PresetCheckBox.Name = "PresetCheckBox";
            this.PresetCheckBox.Size = new System.Drawing.Size(71, 19);
            this.PresetCheckBox.TabIndex = 48;
            this.PresetCheckBox.Text = "Preset";
            this.PresetCheckBox.UseVisualStyleBackColor = true;
            this.PresetCheckBox.CheckedChanged += new System.EventHandler(this.PresetCheckBox_CheckedChanged);
            // 
            // AllParamsCSVForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AllParamsCSVForm";
            this.Text = "AllParamsCSVForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox SpeedTextBox;
        private System.Windows.Forms.Button FolderButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox FolderTextBox;
        private System.Windows.Forms.TextBox ExtParamsTextBox;
        private System.Windows.Forms.TextBox ParamsTextBox;
        private System.Windows.Forms.TextBox VarMotionConfigTextBox;
        private System.Windows.Forms.TextBox TunedDataTextBox;
        private System.Windows.Forms.TextBox ModeConfigTextBox;
        private System.Windows.Forms.TextBox PresetTextBox;
        private System.Windows.Forms.Button StorePresetButton;
        private System.Windows.Forms.Button ReadPresetButton;
        private System.Windows.Forms.Button StoreTunedDataButton;
        private System.Windows.Forms.Button StoreVarMotionConfigButton;
        private System.Windows.Forms.Button ReadExtParamsButton;
        private System.Windows.Forms.Button ReadSpeedButton;
        private System.Windows.Forms.Button StoreExtParamsButtonn;
        private System.Windows.Forms.Button ReadParamsButton;
        private System.Windows.Forms.Button StoreParamsButton;
        private System.Windows.Forms.Button ReadTunedDataButton;
        private System.Windows.Forms.Button StoreSpeedButton;
        private System.Windows.Forms.Button ReadVarMotionConfigButton;
        private System.Windows.Forms.Button StoreModeConfigButton;
        private System.Windows.Forms.Button ReadModeConfigButton;
        private System.Windows.Forms.Button StoreButton;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Label ExtParamsStateLabel;
        private System.Windows.Forms.Label ParamsStateLabel;
        private System.Windows.Forms.Label TunedDataStateLabel;
        private System.Windows.Forms.Label VarMotionConfigStateLabel;
        private System.Windows.Forms.Label SpeedStateLabel;
        private System.Windows.Forms.Label ModeConfigStateLabel;
        private System.Windows.Forms.Label PresetStateLabel;
        private System.Windows.Forms.CheckBox ExtParamsCheckBox;
        private System.Windows.Forms.CheckBox ParamsCheckBox;
        private System.Windows.Forms.CheckBox TunedDataCheckBox;
        private System.Windows.Forms.CheckBox VarMotionConfigCheckBox;
        private System.Windows.Forms.CheckBox SpeedCheckBox;
        private System.Windows.Forms.CheckBox ModeConfigCheckBox;
        private System.Windows.Forms.CheckBox PresetCheckBox;
    }
}
