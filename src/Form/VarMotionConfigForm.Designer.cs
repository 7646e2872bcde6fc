namespace FWOperator.Form
{
    partial class VarMotionConfigForm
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BaseTuneLabel = new System.Windows.Forms.Label();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ModeUpDown = new System.Windows.Forms.NumericUpDown();
            this.ControlLabel = new System.Windows.Forms.Label();
            this.FlowrateUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pulsation1Text = new System.Windows.Forms.NumericUpDown();
            this.LMINLabel = new System.Windows.Forms.Label();
            this.KPALabel = new System.Windows.Forms.Label();
            this.LineMotionCheckBox = new System.Windows.Forms.CheckBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.BasePointLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BasePointUpDown = new System.Windows.Forms.NumericUpDown();
            this.OpenPointUpDown = new System.Windows.Forms.NumericUpDown();
            this.SwitchPointUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.UpWidthUpDown = new System.Windows.Forms.NumericUpDown();
            this.DownWidthUpDown = new System.Windows.Forms.NumericUpDown();
            this.TopRateUpDown = new System.Windows.Forms.NumericUpDown();
            this.ValleyRateUpDown = new System.Windows.Forms.NumericUpDown();
            this.TuneChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartLabel = new System.Windows.Forms.Label();
            this.FlowrateUButton = new System.Windows.Forms.Button();
            this.PressureUButton = new System.Windows.Forms.Button();
            this.FlowrateDButton = new System.Windows.Forms.Button();
            this.PressureDButton = new System.Windows.Forms.Button();
            this.CPChartButton = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.CPSaveButton = new System.Windows.Forms.Button();
            this.DownhillDataGrid = new System.Windows.Forms.DataGridView();
            this.UphillDataGrid = new System.Windows.Forms.DataGridView();
            this.HillDataGrid = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.UphillDownWidthUpDown = new System.Windows.Forms.NumericUpDown();
            this.UphillTopRateUpDown = new System.Windows.Forms.NumericUpDown();
            this.ReverseButton = new System.Windows.Forms.Button();
            this.CPLoadButton = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ApplyY2RangeButton = new System.Windows.Forms.Button();
            this.Y2RangeLowerUpDown = new System.Windows.Forms.NumericUpDown();
            this.Y2RangeUpperUpDown = new System.Windows.Forms.NumericUpDown();
            this.XRangeLowerUpDown = new System.Windows.Forms.NumericUpDown();
            this.XRangeUpperUpDown = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ResetY2RangeButton = new System.Windows.Forms.Button();
            this.ApplyXRangeButton = new System.Windows.Forms.Button();
            this.ResetXRangeButton = new System.Windows.Forms.Button();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlowrateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pulsation1Text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BasePointUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenPointUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchPointUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpWidthUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownWidthUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValleyRateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuneChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownhillDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UphillDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HillDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UphillDownWidthUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UphillTopRateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y2RangeLowerUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y2RangeUpperUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XRangeLowerUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XRangeUpperUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 16;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanel1.Controls.Add(this.BaseTuneLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ModeUpDown, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ControlLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateUpDown, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.Pulsation1Text, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.LMINLabel, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.KPALabel, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.LineMotionCheckBox, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.StartButton, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.StopButton, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.label2, 4, 25);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 24);
            this.tableLayoutPanel1.Controls.Add(this.BasePointLabel, 4, 22);
            this.tableLayoutPanel1.Controls.Add(this.label1, 4, 23);
            this.tableLayoutPanel1.Controls.Add(this.BasePointUpDown, 5, 23);
            this.tableLayoutPanel1.Controls.Add(this.OpenPointUpDown, 5, 24);
            this.tableLayoutPanel1.Controls.Add(this.SwitchPointUpDown, 5, 25);
            this.tableLayoutPanel1.Controls.Add(this.label4, 6, 22);
            this.tableLayoutPanel1.Controls.Add(this.label5, 8, 22);
            this.tableLayoutPanel1.Controls.Add(this.label7, 14, 22);
            this.tableLayoutPanel1.Controls.Add(this.UpWidthUpDown, 13, 23);
            this.tableLayoutPanel1.Controls.Add(this.DownWidthUpDown, 13, 24);
            this.tableLayoutPanel1.Controls.Add(this.TopRateUpDown, 13, 25);
            this.tableLayoutPanel1.Controls.Add(this.ValleyRateUpDown, 13, 26);
            this.tableLayoutPanel1.Controls.Add(this.TuneChart, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ChartLabel, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateUButton, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.PressureUButton, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateDButton, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.PressureDButton, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.CPChartButton, 0, 23);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 22);
            this.tableLayoutPanel1.Controls.Add(this.CPSaveButton, 0, 24);
            this.tableLayoutPanel1.Controls.Add(this.DownhillDataGrid, 6, 23);
            this.tableLayoutPanel1.Controls.Add(this.UphillDataGrid, 8, 23);
            this.tableLayoutPanel1.Controls.Add(this.HillDataGrid, 14, 23);
            this.tableLayoutPanel1.Controls.Add(this.label6, 12, 22);
            this.tableLayoutPanel1.Controls.Add(this.label10, 12, 23);
            this.tableLayoutPanel1.Controls.Add(this.label8, 12, 24);
            this.tableLayoutPanel1.Controls.Add(this.label9, 12, 25);
            this.tableLayoutPanel1.Controls.Add(this.label11, 12, 26);
            this.tableLayoutPanel1.Controls.Add(this.label12, 10, 23);
            this.tableLayoutPanel1.Controls.Add(this.label13, 10, 24);
            this.tableLayoutPanel1.Controls.Add(this.UphillDownWidthUpDown, 11, 23);
            this.tableLayoutPanel1.Controls.Add(this.UphillTopRateUpDown, 11, 24);
            this.tableLayoutPanel1.Controls.Add(this.ReverseButton, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.CPLoadButton, 0, 25);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.ApplyY2RangeButton, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.Y2RangeLowerUpDown, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.Y2RangeUpperUpDown, 3, 18);
            this.tableLayoutPanel1.Controls.Add(this.XRangeLowerUpDown, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.XRangeUpperUpDown, 3, 16);
            this.tableLayoutPanel1.Controls.Add(this.label18, 2, 16);
            this.tableLayoutPanel1.Controls.Add(this.label19, 2, 18);
            this.tableLayoutPanel1.Controls.Add(this.ResetY2RangeButton, 2, 19);
            this.tableLayoutPanel1.Controls.Add(this.ApplyXRangeButton, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.ResetXRangeButton, 2, 17);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 28;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(976, 781);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // BaseTuneLabel
            // 
            this.BaseTuneLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BaseTuneLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.BaseTuneLabel, 3);
            this.BaseTuneLabel.Location = new System.Drawing.Point(2, 4);
            this.BaseTuneLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.BaseTuneLabel.Name = "BaseTuneLabel";
            this.BaseTuneLabel.Size = new System.Drawing.Size(57, 12);
            this.BaseTuneLabel.TabIndex = 0;
            this.BaseTuneLabel.Text = "動作モード";
            // 
            // LoadButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.LoadButton, 2);
            this.LoadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadButton.Location = new System.Drawing.Point(2, 52);
            this.LoadButton.Margin = new System.Windows.Forms.Padding(2);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(86, 26);
            this.LoadButton.TabIndex = 2;
            this.LoadButton.Text = "ロード";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.SaveButton, 2);
            this.SaveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveButton.Location = new System.Drawing.Point(92, 52);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(2);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(86, 26);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "セーブ";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ModeUpDown
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ModeUpDown, 4);
            this.ModeUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ModeUpDown.Location = new System.Drawing.Point(2, 22);
            this.ModeUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.ModeUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.ModeUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ModeUpDown.Name = "ModeUpDown";
            this.ModeUpDown.Size = new System.Drawing.Size(176, 23);
            this.ModeUpDown.TabIndex = 1;
            this.ModeUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ModeUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ControlLabel
            // 
            this.ControlLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ControlLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.ControlLabel, 3);
            this.ControlLabel.Location = new System.Drawing.Point(2, 104);
            this.ControlLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ControlLabel.Name = "ControlLabel";
            this.ControlLabel.Size = new System.Drawing.Size(75, 12);
            this.ControlLabel.TabIndex = 4;
            this.ControlLabel.Text = "FWコントロール";
            // 
            // FlowrateUpDown
            // 
            this.FlowrateUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateUpDown, 2);
            this.FlowrateUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FlowrateUpDown.Location = new System.Drawing.Point(2, 123);
            this.FlowrateUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.FlowrateUpDown.Name = "FlowrateUpDown";
            this.FlowrateUpDown.Size = new System.Drawing.Size(86, 23);
            this.FlowrateUpDown.TabIndex = 4;
            this.FlowrateUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FlowrateUpDown.ValueChanged += new System.EventHandler(this.FlowrateUpDown_ValueChanged);
            // 
            // Pulsation1Text
            // 
            this.Pulsation1Text.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.Pulsation1Text, 2);
            this.Pulsation1Text.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Pulsation1Text.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.Pulsation1Text.Location = new System.Drawing.Point(2, 153);
            this.Pulsation1Text.Margin = new System.Windows.Forms.Padding(2);
            this.Pulsation1Text.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            this.Pulsation1Text.Name = "Pulsation1Text";
            this.Pulsation1Text.Size = new System.Drawing.Size(86, 23);
            this.Pulsation1Text.TabIndex = 5;
            this.Pulsation1Text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Pulsation1Text.ValueChanged += new System.EventHandler(this.Pulsation1Text_ValueChanged);
            // 
            // LMINLabel
            // 
            this.LMINLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.LMINLabel, 2);
            this.LMINLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LMINLabel.Location = new System.Drawing.Point(92, 120);
            this.LMINLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMINLabel.Name = "LMINLabel";
            this.LMINLabel.Size = new System.Drawing.Size(86, 30);
            this.LMINLabel.TabIndex = 7;
            this.LMINLabel.Text = "mL/min";
            this.LMINLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // KPALabel
            // 
            this.KPALabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.KPALabel, 2);
            this.KPALabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KPALabel.Location = new System.Drawing.Point(92, 150);
            this.KPALabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.KPALabel.Name = "KPALabel";
            this.KPALabel.Size = new System.Drawing.Size(86, 30);
            this.KPALabel.TabIndex = 7;
            this.KPALabel.Text = "ため量";
            this.KPALabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LineMotionCheckBox
            // 
            this.LineMotionCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LineMotionCheckBox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.LineMotionCheckBox, 4);
            this.LineMotionCheckBox.Location = new System.Drawing.Point(2, 187);
            this.LineMotionCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.LineMotionCheckBox.Name = "LineMotionCheckBox";
            this.LineMotionCheckBox.Size = new System.Drawing.Size(67, 16);
            this.LineMotionCheckBox.TabIndex = 6;
            this.LineMotionCheckBox.Text = "制御なし";
            this.LineMotionCheckBox.UseVisualStyleBackColor = true;
            this.LineMotionCheckBox.CheckedChanged += new System.EventHandler(this.LineMotionCheckBox_CheckedChanged);
            // 
            // StartButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.StartButton, 2);
            this.StartButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StartButton.Location = new System.Drawing.Point(2, 212);
            this.StartButton.Margin = new System.Windows.Forms.Padding(2);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(86, 26);
            this.StartButton.TabIndex = 7;
            this.StartButton.Text = "スタート";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // StopButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.StopButton, 2);
            this.StopButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StopButton.Location = new System.Drawing.Point(92, 212);
            this.StopButton.Margin = new System.Windows.Forms.Padding(2);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(86, 26);
            this.StopButton.TabIndex = 8;
            this.StopButton.Text = "ストップ";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 657);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 24);
            this.label2.TabIndex = 14;
            this.label2.Text = "切替点\u3000[°]";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(182, 627);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 24);
            this.label3.TabIndex = 14;
            this.label3.Text = "開き点\u3000[°]";
            // 
            // BasePointLabel
            // 
            this.BasePointLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BasePointLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.BasePointLabel, 2);
            this.BasePointLabel.Location = new System.Drawing.Point(182, 578);
            this.BasePointLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.BasePointLabel.Name = "BasePointLabel";
            this.BasePointLabel.Size = new System.Drawing.Size(65, 12);
            this.BasePointLabel.TabIndex = 14;
            this.BasePointLabel.Text = "基準点情報";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 597);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "基準点\u3000[°]";
            // 
            // BasePointUpDown
            // 
            this.BasePointUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BasePointUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BasePointUpDown.Location = new System.Drawing.Point(248, 597);
            this.BasePointUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.BasePointUpDown.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.BasePointUpDown.Minimum = new decimal(new int[] { 180, 0, 0, 0 });
            this.BasePointUpDown.Name = "BasePointUpDown";
            this.BasePointUpDown.Size = new System.Drawing.Size(62, 23);
            this.BasePointUpDown.TabIndex = 16;
            this.BasePointUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BasePointUpDown.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // OpenPointUpDown
            // 
            this.OpenPointUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OpenPointUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OpenPointUpDown.Location = new System.Drawing.Point(248, 627);
            this.OpenPointUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.OpenPointUpDown.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.OpenPointUpDown.Minimum = new decimal(new int[] { 180, 0, 0, 0 });
            this.OpenPointUpDown.Name = "OpenPointUpDown";
            this.OpenPointUpDown.Size = new System.Drawing.Size(62, 23);
            this.OpenPointUpDown.TabIndex = 17;
            this.OpenPointUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OpenPointUpDown.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // SwitchPointUpDown
            // 
            this.SwitchPointUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SwitchPointUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SwitchPointUpDown.Location = new System.Drawing.Point(248, 657);
            this.SwitchPointUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.SwitchPointUpDown.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.SwitchPointUpDown.Minimum = new decimal(new int[] { 180, 0, 0, 0 });
            this.SwitchPointUpDown.Name = "SwitchPointUpDown";
            this.SwitchPointUpDown.Size = new System.Drawing.Size(62, 23);
            this.SwitchPointUpDown.TabIndex = 18;
            this.SwitchPointUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SwitchPointUpDown.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(314, 578);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "下り坂";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(446, 578);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "上り坂";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(842, 578);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "右山";
            // 
            // UpWidthUpDown
            // 
            this.UpWidthUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UpWidthUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UpWidthUpDown.Location = new System.Drawing.Point(776, 597);
            this.UpWidthUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.UpWidthUpDown.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.UpWidthUpDown.Name = "UpWidthUpDown";
            this.UpWidthUpDown.Size = new System.Drawing.Size(62, 23);
            this.UpWidthUpDown.TabIndex = 23;
            this.UpWidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DownWidthUpDown
            // 
            this.DownWidthUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DownWidthUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DownWidthUpDown.Location = new System.Drawing.Point(776, 627);
            this.DownWidthUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.DownWidthUpDown.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.DownWidthUpDown.Name = "DownWidthUpDown";
            this.DownWidthUpDown.Size = new System.Drawing.Size(62, 23);
            this.DownWidthUpDown.TabIndex = 24;
            this.DownWidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TopRateUpDown
            // 
            this.TopRateUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TopRateUpDown.DecimalPlaces = 3;
            this.TopRateUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TopRateUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.TopRateUpDown.Location = new System.Drawing.Point(776, 657);
            this.TopRateUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.TopRateUpDown.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.TopRateUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.TopRateUpDown.Name = "TopRateUpDown";
            this.TopRateUpDown.Size = new System.Drawing.Size(62, 23);
            this.TopRateUpDown.TabIndex = 25;
            this.TopRateUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TopRateUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ValleyRateUpDown
            // 
            this.ValleyRateUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ValleyRateUpDown.DecimalPlaces = 3;
            this.ValleyRateUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ValleyRateUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.ValleyRateUpDown.Location = new System.Drawing.Point(776, 687);
            this.ValleyRateUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.ValleyRateUpDown.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.ValleyRateUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ValleyRateUpDown.Name = "ValleyRateUpDown";
            this.ValleyRateUpDown.Size = new System.Drawing.Size(62, 23);
            this.ValleyRateUpDown.TabIndex = 26;
            this.ValleyRateUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ValleyRateUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // TuneChart
            // 
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.SystemColors.ButtonShadow;
            chartArea1.AxisX.ScrollBar.Size = 20D;
            chartArea1.AxisX.Title = "角度\u3000[°]";
            chartArea1.AxisX2.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisY.Interval = 0.2D;
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisY.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.SystemColors.ButtonShadow;
            chartArea1.AxisY.ScrollBar.Size = 20D;
            chartArea1.AxisY2.ScrollBar.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisY2.ScrollBar.ButtonColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisY2.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisY2.ScrollBar.LineColor = System.Drawing.SystemColors.ButtonShadow;
            chartArea1.AxisY2.ScrollBar.Size = 20D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Empty;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Empty;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 100F;
            chartArea1.Position.Width = 100F;
            this.TuneChart.ChartAreas.Add(chartArea1);
            this.tableLayoutPanel1.SetColumnSpan(this.TuneChart, 12);
            this.TuneChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.TuneChart.Legends.Add(legend1);
            this.TuneChart.Location = new System.Drawing.Point(182, 2);
            this.TuneChart.Margin = new System.Windows.Forms.Padding(2);
            this.TuneChart.Name = "TuneChart";
            this.tableLayoutPanel1.SetRowSpan(this.TuneChart, 22);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Measure";
            series1.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Reverse";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.YellowGreen;
            series3.Legend = "Legend1";
            series3.MarkerColor = System.Drawing.Color.YellowGreen;
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series3.Name = "CheckPointsL";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.DarkGreen;
            series4.Legend = "Legend1";
            series4.MarkerColor = System.Drawing.Color.DarkGreen;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.Name = "CheckPointsR";
            this.TuneChart.Series.Add(series1);
            this.TuneChart.Series.Add(series2);
            this.TuneChart.Series.Add(series3);
            this.TuneChart.Series.Add(series4);
            this.TuneChart.Size = new System.Drawing.Size(792, 570);
            this.TuneChart.TabIndex = 16;
            this.TuneChart.Text = "chart1";
            // 
            // ChartLabel
            // 
            this.ChartLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChartLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.ChartLabel, 4);
            this.ChartLabel.Location = new System.Drawing.Point(2, 264);
            this.ChartLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ChartLabel.Name = "ChartLabel";
            this.ChartLabel.Size = new System.Drawing.Size(53, 12);
            this.ChartLabel.TabIndex = 10;
            this.ChartLabel.Text = "測定波形";
            // 
            // FlowrateUButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateUButton, 2);
            this.FlowrateUButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowrateUButton.Location = new System.Drawing.Point(2, 282);
            this.FlowrateUButton.Margin = new System.Windows.Forms.Padding(2);
            this.FlowrateUButton.Name = "FlowrateUButton";
            this.FlowrateUButton.Size = new System.Drawing.Size(86, 26);
            this.FlowrateUButton.TabIndex = 9;
            this.FlowrateUButton.Text = "流量U";
            this.FlowrateUButton.UseVisualStyleBackColor = true;
            this.FlowrateUButton.Click += new System.EventHandler(this.FlowrateUButton_Click);
            // 
            // PressureUButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PressureUButton, 2);
            this.PressureUButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PressureUButton.Location = new System.Drawing.Point(92, 282);
            this.PressureUButton.Margin = new System.Windows.Forms.Padding(2);
            this.PressureUButton.Name = "PressureUButton";
            this.PressureUButton.Size = new System.Drawing.Size(86, 26);
            this.PressureUButton.TabIndex = 10;
            this.PressureUButton.Text = "圧力U";
            this.PressureUButton.UseVisualStyleBackColor = true;
            this.PressureUButton.Click += new System.EventHandler(this.PressureUButton_Click);
            // 
            // FlowrateDButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateDButton, 2);
            this.FlowrateDButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowrateDButton.Location = new System.Drawing.Point(2, 312);
            this.FlowrateDButton.Margin = new System.Windows.Forms.Padding(2);
            this.FlowrateDButton.Name = "FlowrateDButton";
            this.FlowrateDButton.Size = new System.Drawing.Size(86, 26);
            this.FlowrateDButton.TabIndex = 11;
            this.FlowrateDButton.Text = "流量D";
            this.FlowrateDButton.UseVisualStyleBackColor = true;
            this.FlowrateDButton.Click += new System.EventHandler(this.FlowrateDButton_Click);
            // 
            // PressureDButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PressureDButton, 2);
            this.PressureDButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PressureDButton.Location = new System.Drawing.Point(92, 312);
            this.PressureDButton.Margin = new System.Windows.Forms.Padding(2);
            this.PressureDButton.Name = "PressureDButton";
            this.PressureDButton.Size = new System.Drawing.Size(86, 26);
            this.PressureDButton.TabIndex = 12;
            this.PressureDButton.Text = "圧力D";
            this.PressureDButton.UseVisualStyleBackColor = true;
            this.PressureDButton.Click += new System.EventHandler(this.PressureDButton_Click);
            // 
            // CPChartButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.CPChartButton, 4);
            this.CPChartButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CPChartButton.Location = new System.Drawing.Point(2, 596);
            this.CPChartButton.Margin = new System.Windows.Forms.Padding(2);
            this.CPChartButton.Name = "CPChartButton";
            this.CPChartButton.Size = new System.Drawing.Size(176, 26);
            this.CPChartButton.TabIndex = 14;
            this.CPChartButton.Text = "グラフのみ反映";
            this.CPChartButton.UseVisualStyleBackColor = true;
            this.CPChartButton.Click += new System.EventHandler(this.CPChartButton_Click);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label15, 4);
            this.label15.Location = new System.Drawing.Point(2, 578);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "制御波形";
            // 
            // CPSaveButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.CPSaveButton, 4);
            this.CPSaveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CPSaveButton.Location = new System.Drawing.Point(2, 626);
            this.CPSaveButton.Margin = new System.Windows.Forms.Padding(2);
            this.CPSaveButton.Name = "CPSaveButton";
            this.CPSaveButton.Size = new System.Drawing.Size(176, 26);
            this.CPSaveButton.TabIndex = 15;
            this.CPSaveButton.Text = "設定反映";
            this.CPSaveButton.UseVisualStyleBackColor = true;
            this.CPSaveButton.Click += new System.EventHandler(this.CPSaveButton_Click);
            // 
            // DownhillDataGrid
            // 
            this.DownhillDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DownhillDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.DownhillDataGrid, 2);
            this.DownhillDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownhillDataGrid.Location = new System.Drawing.Point(314, 596);
            this.DownhillDataGrid.Margin = new System.Windows.Forms.Padding(2);
            this.DownhillDataGrid.Name = "DownhillDataGrid";
            this.tableLayoutPanel1.SetRowSpan(this.DownhillDataGrid, 5);
            this.DownhillDataGrid.RowTemplate.Height = 27;
            this.DownhillDataGrid.Size = new System.Drawing.Size(128, 183);
            this.DownhillDataGrid.TabIndex = 19;
            this.DownhillDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownhillDataGrid_CellClick);
            // 
            // UphillDataGrid
            // 
            this.UphillDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.UphillDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.UphillDataGrid, 2);
            this.UphillDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UphillDataGrid.Location = new System.Drawing.Point(446, 596);
            this.UphillDataGrid.Margin = new System.Windows.Forms.Padding(2);
            this.UphillDataGrid.Name = "UphillDataGrid";
            this.tableLayoutPanel1.SetRowSpan(this.UphillDataGrid, 5);
            this.UphillDataGrid.RowTemplate.Height = 27;
            this.UphillDataGrid.Size = new System.Drawing.Size(128, 183);
            this.UphillDataGrid.TabIndex = 20;
            this.UphillDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UphillDataGrid_CellClick);
            // 
            // HillDataGrid
            // 
            this.HillDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.HillDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.HillDataGrid, 2);
            this.HillDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HillDataGrid.Location = new System.Drawing.Point(842, 596);
            this.HillDataGrid.Margin = new System.Windows.Forms.Padding(2);
            this.HillDataGrid.Name = "HillDataGrid";
            this.tableLayoutPanel1.SetRowSpan(this.HillDataGrid, 5);
            this.HillDataGrid.RowTemplate.Height = 27;
            this.HillDataGrid.Size = new System.Drawing.Size(132, 183);
            this.HillDataGrid.TabIndex = 27;
            this.HillDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HillDataGrid_CellClick);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(710, 578);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "左山";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(710, 597);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 24);
            this.label10.TabIndex = 14;
            this.label10.Text = "左脚幅\u3000[°]";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(710, 627);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 24);
            this.label8.TabIndex = 14;
            this.label8.Text = "右脚幅\u3000[°]";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(710, 663);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "頂上倍率";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(710, 693);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 14;
            this.label11.Text = "谷倍率";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(578, 597);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 24);
            this.label12.TabIndex = 14;
            this.label12.Text = "右辺幅\u3000[°]";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(578, 633);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "頂上倍率";
            // 
            // UphillDownWidthUpDown
            // 
            this.UphillDownWidthUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UphillDownWidthUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UphillDownWidthUpDown.Location = new System.Drawing.Point(644, 597);
            this.UphillDownWidthUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.UphillDownWidthUpDown.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.UphillDownWidthUpDown.Name = "UphillDownWidthUpDown";
            this.UphillDownWidthUpDown.Size = new System.Drawing.Size(62, 23);
            this.UphillDownWidthUpDown.TabIndex = 21;
            this.UphillDownWidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UphillTopRateUpDown
            // 
            this.UphillTopRateUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UphillTopRateUpDown.DecimalPlaces = 3;
            this.UphillTopRateUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UphillTopRateUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.UphillTopRateUpDown.Location = new System.Drawing.Point(644, 627);
            this.UphillTopRateUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.UphillTopRateUpDown.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.UphillTopRateUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UphillTopRateUpDown.Name = "UphillTopRateUpDown";
            this.UphillTopRateUpDown.Size = new System.Drawing.Size(62, 23);
            this.UphillTopRateUpDown.TabIndex = 22;
            this.UphillTopRateUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.UphillTopRateUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ReverseButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ReverseButton, 4);
            this.ReverseButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReverseButton.Location = new System.Drawing.Point(2, 342);
            this.ReverseButton.Margin = new System.Windows.Forms.Padding(2);
            this.ReverseButton.Name = "ReverseButton";
            this.ReverseButton.Size = new System.Drawing.Size(176, 26);
            this.ReverseButton.TabIndex = 13;
            this.ReverseButton.Text = "逆波形";
            this.ReverseButton.UseVisualStyleBackColor = true;
            this.ReverseButton.Click += new System.EventHandler(this.ReverseButton_Click);
            // 
            // CPLoadButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.CPLoadButton, 4);
            this.CPLoadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CPLoadButton.Location = new System.Drawing.Point(2, 656);
            this.CPLoadButton.Margin = new System.Windows.Forms.Padding(2);
            this.CPLoadButton.Name = "CPLoadButton";
            this.CPLoadButton.Size = new System.Drawing.Size(176, 26);
            this.CPLoadButton.TabIndex = 28;
            this.CPLoadButton.Text = "設定読込み";
            this.CPLoadButton.UseVisualStyleBackColor = true;
            this.CPLoadButton.Click += new System.EventHandler(this.CPLoadButton_Click);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label14, 3);
            this.label14.Location = new System.Drawing.Point(2, 394);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 12);
            this.label14.TabIndex = 29;
            this.label14.Text = "グラフ表示範囲";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(2, 410);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(26, 30);
            this.label16.TabIndex = 32;
            this.label16.Text = "X";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Location = new System.Drawing.Point(2, 470);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(26, 30);
            this.label17.TabIndex = 33;
            this.label17.Text = "Y2";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ApplyY2RangeButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ApplyY2RangeButton, 2);
            this.ApplyY2RangeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApplyY2RangeButton.Location = new System.Drawing.Point(2, 502);
            this.ApplyY2RangeButton.Margin = new System.Windows.Forms.Padding(2);
            this.ApplyY2RangeButton.Name = "ApplyY2RangeButton";
            this.ApplyY2RangeButton.Size = new System.Drawing.Size(86, 26);
            this.ApplyY2RangeButton.TabIndex = 35;
            this.ApplyY2RangeButton.Text = "反映";
            this.ApplyY2RangeButton.UseVisualStyleBackColor = true;
            this.ApplyY2RangeButton.Click += new System.EventHandler(this.ApplyY2RangeButton_Click);
            // 
            // Y2RangeLowerUpDown
            // 
            this.Y2RangeLowerUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Y2RangeLowerUpDown.DecimalPlaces = 1;
            this.Y2RangeLowerUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Y2RangeLowerUpDown.Location = new System.Drawing.Point(32, 473);
            this.Y2RangeLowerUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.Y2RangeLowerUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.Y2RangeLowerUpDown.Name = "Y2RangeLowerUpDown";
            this.Y2RangeLowerUpDown.Size = new System.Drawing.Size(56, 23);
            this.Y2RangeLowerUpDown.TabIndex = 33;
            this.Y2RangeLowerUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Y2RangeUpperUpDown
            // 
            this.Y2RangeUpperUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Y2RangeUpperUpDown.DecimalPlaces = 1;
            this.Y2RangeUpperUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Y2RangeUpperUpDown.Location = new System.Drawing.Point(122, 473);
            this.Y2RangeUpperUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.Y2RangeUpperUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.Y2RangeUpperUpDown.Name = "Y2RangeUpperUpDown";
            this.Y2RangeUpperUpDown.Size = new System.Drawing.Size(56, 23);
            this.Y2RangeUpperUpDown.TabIndex = 34;
            this.Y2RangeUpperUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Y2RangeUpperUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // XRangeLowerUpDown
            // 
            this.XRangeLowerUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.XRangeLowerUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.XRangeLowerUpDown.Location = new System.Drawing.Point(32, 413);
            this.XRangeLowerUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.XRangeLowerUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.XRangeLowerUpDown.Minimum = new decimal(new int[] { 90, 0, 0, 0 });
            this.XRangeLowerUpDown.Name = "XRangeLowerUpDown";
            this.XRangeLowerUpDown.Size = new System.Drawing.Size(56, 23);
            this.XRangeLowerUpDown.TabIndex = 29;
            this.XRangeLowerUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.XRangeLowerUpDown.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // XRangeUpperUpDown
            // 
            this.XRangeUpperUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.XRangeUpperUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.XRangeUpperUpDown.Location = new System.Drawing.Point(122, 413);
            this.XRangeUpperUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.XRangeUpperUpDown.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.XRangeUpperUpDown.Minimum = new decimal(new int[] { 90, 0, 0, 0 });
            this.XRangeUpperUpDown.Name = "XRangeUpperUpDown";
            this.XRangeUpperUpDown.Size = new System.Drawing.Size(56, 23);
            this.XRangeUpperUpDown.TabIndex = 30;
            this.XRangeUpperUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.XRangeUpperUpDown.Value = new decimal(new int[] { 359, 0, 0, 0 });
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(92, 410);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 30);
            this.label18.TabIndex = 37;
            this.label18.Text = "～";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(92, 470);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(26, 30);
            this.label19.TabIndex = 38;
            this.label19.Text = "～";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ResetY2RangeButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ResetY2RangeButton, 2);
            this.ResetY2RangeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResetY2RangeButton.Location = new System.Drawing.Point(92, 502);
            this.ResetY2RangeButton.Margin = new System.Windows.Forms.Padding(2);
            this.ResetY2RangeButton.Name = "ResetY2RangeButton";
            this.ResetY2RangeButton.Size = new System.Drawing.Size(86, 26);
            this.ResetY2RangeButton.TabIndex = 36;
            this.ResetY2RangeButton.Text = "リセット";
            this.ResetY2RangeButton.UseVisualStyleBackColor = true;
            this.ResetY2RangeButton.Click += new System.EventHandler(this.ResetY2RangeButton_Click);
            // 
            // ApplyXRangeButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ApplyXRangeButton, 2);
            this.ApplyXRangeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApplyXRangeButton.Location = new System.Drawing.Point(2, 442);
            this.ApplyXRangeButton.Margin = new System.Windows.Forms.Padding(2);
            this.ApplyXRangeButton.Name = "ApplyXRangeButton";
            this.ApplyXRangeButton.Size = new System.Drawing.Size(86, 26);
            this.ApplyXRangeButton.TabIndex = 31;
            this.ApplyXRangeButton.Text = "反映";
            this.ApplyXRangeButton.UseVisualStyleBackColor = true;
            this.ApplyXRangeButton.Click += new System.EventHandler(this.ApplyXRangeButton_Click);
            // 
            // ResetXRangeButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ResetXRangeButton, 2);
            this.ResetXRangeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResetXRangeButton.Location = new System.Drawing.Point(92, 442);
            this.ResetXRangeButton.Margin = new System.Windows.Forms.Padding(2);
            this.ResetXRangeButton.Name = "ResetXRangeButton";
            this.ResetXRangeButton.Size = new System.Drawing.Size(86, 26);
            this.ResetXRangeButton.TabIndex = 32;
            this.ResetXRangeButton.Text = "リセット";
            this.ResetXRangeButton.UseVisualStyleBackColor = true;
            this.ResetXRangeButton.Click += new System.EventHandler(this.ResetXRangeButton_Click);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // VarMotionConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 781);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "VarMotionConfigForm";
            this.Text = "基礎チューニング設定";
            this.Load += new System.EventHandler(this.VarMotionConfigForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlowrateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pulsation1Text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BasePointUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenPointUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchPointUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpWidthUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownWidthUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValleyRateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuneChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownhillDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UphillDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HillDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UphillDownWidthUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UphillTopRateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y2RangeLowerUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y2RangeUpperUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XRangeLowerUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XRangeUpperUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label BaseTuneLabel;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.NumericUpDown ModeUpDown;
        private System.Windows.Forms.Label ControlLabel;
        private System.Windows.Forms.NumericUpDown FlowrateUpDown;
        private System.Windows.Forms.NumericUpDown Pulsation1Text;
        private System.Windows.Forms.Label LMINLabel;
        private System.Windows.Forms.Label KPALabel;
        private System.Windows.Forms.CheckBox LineMotionCheckBox;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.Label ChartLabel;
        private System.Windows.Forms.Button FlowrateUButton;
        private System.Windows.Forms.Button PressureUButton;
        private System.Windows.Forms.Button FlowrateDButton;
        private System.Windows.Forms.Button PressureDButton;
        private System.Windows.Forms.DataGridView DownhillDataGrid;
        private System.Windows.Forms.DataGridView UphillDataGrid;
        private System.Windows.Forms.DataGridView HillDataGrid;
        private System.Windows.Forms.Button CPChartButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label BasePointLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown BasePointUpDown;
        private System.Windows.Forms.NumericUpDown OpenPointUpDown;
        private System.Windows.Forms.NumericUpDown SwitchPointUpDown;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown UpWidthUpDown;
        private System.Windows.Forms.NumericUpDown DownWidthUpDown;
        private System.Windows.Forms.NumericUpDown TopRateUpDown;
        private System.Windows.Forms.NumericUpDown ValleyRateUpDown;
        private System.Windows.Forms.DataVisualization.Charting.Chart TuneChart;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button CPSaveButton;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown UphillDownWidthUpDown;
        private System.Windows.Forms.NumericUpDown UphillTopRateUpDown;
        private System.Windows.Forms.Button ReverseButton;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Button CPLoadButton;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown Y2RangeUpperUpDown;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown Y2RangeLowerUpDown;
        private System.Windows.Forms.Button ApplyY2RangeButton;
        private System.Windows.Forms.NumericUpDown XRangeLowerUpDown;
        private System.Windows.Forms.NumericUpDown XRangeUpperUpDown;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button ResetY2RangeButton;
        private System.Windows.Forms.Button ApplyXRangeButton;
        private System.Windows.Forms.Button ResetXRangeButton;
    }
}
