namespace FWOperator
{
    partial class MainForm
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.ConnectionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ConnectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DisconnectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OperationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StartMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CWMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CCWMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.TubeReleaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CoverHoldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CoverReleaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.InitializeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ZeroAdjustMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MeasureMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MeasureStartMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MeasureStopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusPanel = new System.Windows.Forms.Panel();
            this.StateLabel = new System.Windows.Forms.Label();
            this.StateText = new System.Windows.Forms.Label();
            this.WriteModeLabel = new System.Windows.Forms.Label();
            this.FlowrateLabel = new System.Windows.Forms.Label();
            this.FlowrateText = new System.Windows.Forms.Label();
            this.TargetFlowrateLabel = new System.Windows.Forms.Label();
            this.TargetFlowrateText = new System.Windows.Forms.Label();
            this.TargetFlowrateUpDown = new System.Windows.Forms.NumericUpDown();
            this.PressureLabel = new System.Windows.Forms.Label();
            this.PressureText = new System.Windows.Forms.Label();
            this.ModeLabel = new System.Windows.Forms.Label();
            this.ModeCombo = new System.Windows.Forms.ComboBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.CWButton = new System.Windows.Forms.Button();
            this.CCWButton = new System.Windows.Forms.Button();
            this.MonitorChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.MainMenu.SuspendLayout();
            this.StatusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetFlowrateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorChart)).BeginInit();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectionMenu,
            this.OperationMenu,
            this.ZeroAdjustMenu,
            this.MeasureMenu,
            this.SettingsMenu});
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.Name = "MainMenu";
            // 
            // ConnectionMenu
            // 
            this.ConnectionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectMenu,
            this.DisconnectMenu});
            this.ConnectionMenu.Name = "ConnectionMenu";
            resources.ApplyResources(this.ConnectionMenu, "ConnectionMenu");
            // 
            // ConnectMenu
            // 
            this.ConnectMenu.Name = "ConnectMenu";
            resources.ApplyResources(this.ConnectMenu, "ConnectMenu");
            this.ConnectMenu.Click += new System.EventHandler(this.ConnectMenu_Click);
            // 
            // DisconnectMenu
            // 
            this.DisconnectMenu.Name = "DisconnectMenu";
            resources.ApplyResources(this.DisconnectMenu, "DisconnectMenu");
            this.DisconnectMenu.Click += new System.EventHandler(this.DisconnectMenu_Click);
            // 
            // OperationMenu
            // 
            this.OperationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartMenu,
            this.StopMenu,
            this.CWMenu,
            this.CCWMenu,
            this.TubeReleaseMenu,
            this.CoverHoldMenu,
            this.CoverReleaseMenu,
            this.InitializeMenu});
            this.OperationMenu.Name = "OperationMenu";
            resources.ApplyResources(this.OperationMenu, "OperationMenu");
            // 
            // StartMenu
            // 
            this.StartMenu.Name = "StartMenu";
            this.StartMenu.Click += new System.EventHandler(this.StartMenu_Click);
            // 
            // StopMenu
            // 
            this.StopMenu.Name = "StopMenu";
            this.StopMenu.Click += new System.EventHandler(this.StopMenu_Click);
            // 
            // CWMenu
            // 
            this.CWMenu.Name = "CWMenu";
            this.CWMenu.Click += new System.EventHandler(this.CWMenu_Click);
            // 
            // CCWMenu
            // 
            this.CCWMenu.Name = "CCWMenu";
            this.CCWMenu.Click += new System.EventHandler(this.CCWMenu_Click);
            // 
            // TubeReleaseMenu
            // 
            this.TubeReleaseMenu.Name = "TubeReleaseMenu";
            this.TubeReleaseMenu.Click += new System.EventHandler(this.TubeReleaseMenu_Click);
            // 
            // CoverHoldMenu
            // 
            this.CoverHoldMenu.Name = "CoverHoldMenu";
            this.CoverHoldMenu.Click += new System.EventHandler(this.CoverHoldMenu_Click);
            // 
            // CoverReleaseMenu
            // 
            this.CoverReleaseMenu.Name = "CoverReleaseMenu";
            this.CoverReleaseMenu.Click += new System.EventHandler(this.CoverReleaseMenu_Click);
            // 
            // InitializeMenu
            // 
            this.InitializeMenu.Name = "InitializeMenu";
            resources.ApplyResources(this.InitializeMenu, "InitializeMenu");
            this.InitializeMenu.Click += new System.EventHandler(this.InitializeMenu_Click);
            // 
            // ZeroAdjustMenu
            // 
            this.ZeroAdjustMenu.Name = "ZeroAdjustMenu";
            resources.ApplyResources(this.ZeroAdjustMenu, "ZeroAdjustMenu");
            this.ZeroAdjustMenu.Click += new System.EventHandler(this.ZeroAdjustMenu_Click);
            // 
            // MeasureMenu
            // 
            this.MeasureMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MeasureStartMenu,
            this.MeasureStopMenu});
            this.MeasureMenu.Name = "MeasureMenu";
            resources.ApplyResources(this.MeasureMenu, "MeasureMenu");
            // 
            // MeasureStartMenu
            // 
            this.MeasureStartMenu.Name = "MeasureStartMenu";
            resources.ApplyResources(this.MeasureStartMenu, "MeasureStartMenu");
            this.MeasureStartMenu.Click += new System.EventHandler(this.MeasureStartMenu_Click);
            // 
            // MeasureStopMenu
            // 
            this.MeasureStopMenu.Name = "MeasureStopMenu";
            resources.ApplyResources(this.MeasureStopMenu, "MeasureStopMenu");
            this.MeasureStopMenu.Click += new System.EventHandler(this.MeasureStopMenu_Click);
            // 
            // SettingsMenu
            // 
            this.SettingsMenu.Name = "SettingsMenu";
            resources.ApplyResources(this.SettingsMenu, "SettingsMenu");
            this.SettingsMenu.Click += new System.EventHandler(this.SettingsMenu_Click);
            // 
            // StatusPanel
            // 
            this.StatusPanel.Controls.Add(this.StateLabel);
            this.StatusPanel.Controls.Add(this.StateText);
            this.StatusPanel.Controls.Add(this.WriteModeLabel);
            this.StatusPanel.Controls.Add(this.FlowrateLabel);
            this.StatusPanel.Controls.Add(this.FlowrateText);
            this.StatusPanel.Controls.Add(this.TargetFlowrateLabel);
            this.StatusPanel.Controls.Add(this.TargetFlowrateText);
            this.StatusPanel.Controls.Add(this.TargetFlowrateUpDown);
            this.StatusPanel.Controls.Add(this.PressureLabel);
            this.StatusPanel.Controls.Add(this.PressureText);
            this.StatusPanel.Controls.Add(this.ModeLabel);
            this.StatusPanel.Controls.Add(this.ModeCombo);
            this.StatusPanel.Controls.Add(this.StartButton);
            this.StatusPanel.Controls.Add(this.StopButton);
            this.StatusPanel.Controls.Add(this.CWButton);
            this.StatusPanel.Controls.Add(this.CCWButton);
            resources.ApplyResources(this.StatusPanel, "StatusPanel");
            this.StatusPanel.Name = "StatusPanel";
            // 
            // StateLabel
            // 
            resources.ApplyResources(this.StateLabel, "StateLabel");
            this.StateLabel.Name = "StateLabel";
            // 
            // StateText
            // 
            resources.ApplyResources(this.StateText, "StateText");
            this.StateText.Name = "StateText";
            // 
            // WriteModeLabel
            // 
            resources.ApplyResources(this.WriteModeLabel, "WriteModeLabel");
            this.WriteModeLabel.ForeColor = System.Drawing.Color.Red;
            this.WriteModeLabel.Name = "WriteModeLabel";
            // 
            // FlowrateLabel
            // 
            resources.ApplyResources(this.FlowrateLabel, "FlowrateLabel");
            this.FlowrateLabel.Name = "FlowrateLabel";
            // 
            // FlowrateText
            // 
            resources.ApplyResources(this.FlowrateText, "FlowrateText");
            this.FlowrateText.Name = "FlowrateText";
            // 
            // TargetFlowrateLabel
            // 
            resources.ApplyResources(this.TargetFlowrateLabel, "TargetFlowrateLabel");
            this.TargetFlowrateLabel.Name = "TargetFlowrateLabel";
            // 
            // TargetFlowrateText
            // 
            resources.ApplyResources(this.TargetFlowrateText, "TargetFlowrateText");
            this.TargetFlowrateText.Name = "TargetFlowrateText";
            // 
            // TargetFlowrateUpDown
            // 
            this.TargetFlowrateUpDown.DecimalPlaces = 3;
            this.TargetFlowrateUpDown.Enabled = false;
            this.TargetFlowrateUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.TargetFlowrateUpDown, "TargetFlowrateUpDown");
            this.TargetFlowrateUpDown.Name = "TargetFlowrateUpDown";
            this.TargetFlowrateUpDown.ValueChanged += new System.EventHandler(this.TargetFlowrateUpDown_ValueChanged);
            // 
            // PressureLabel
            // 
            resources.ApplyResources(this.PressureLabel, "PressureLabel");
            this.PressureLabel.Name = "PressureLabel";
            // 
            // PressureText
            // 
            resources.ApplyResources(this.PressureText, "PressureText");
            this.PressureText.Name = "PressureText";
            // 
            // ModeLabel
            // 
            resources.ApplyResources(this.ModeLabel, "ModeLabel");
            this.ModeLabel.Name = "ModeLabel";
            // 
            // ModeCombo
            // 
            this.ModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ModeCombo, "ModeCombo");
            this.ModeCombo.Name = "ModeCombo";
            this.ModeCombo.SelectionChangeCommitted += new System.EventHandler(this.ModeCombo_SelectionChangeCommitted);
            // 
            // StartButton
            // 
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartMenu_Click);
            // 
            // StopButton
            // 
            resources.ApplyResources(this.StopButton, "StopButton");
            this.StopButton.Name = "StopButton";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopMenu_Click);
            // 
            // CWButton
            // 
            resources.ApplyResources(this.CWButton, "CWButton");
            this.CWButton.Name = "CWButton";
            this.CWButton.UseVisualStyleBackColor = true;
            this.CWButton.Click += new System.EventHandler(this.CWMenu_Click);
            // 
            // CCWButton
            // 
            resources.ApplyResources(this.CCWButton, "CCWButton");
            this.CCWButton.Name = "CCWButton";
            this.CCWButton.UseVisualStyleBackColor = true;
            this.CCWButton.Click += new System.EventHandler(this.CCWMenu_Click);
            // 
            // MonitorChart
            // 
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.Name = "ChartArea1";
            this.MonitorChart.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.MonitorChart.Legends.Add(legend1);
            resources.ApplyResources(this.MonitorChart, "MonitorChart");
            this.MonitorChart.Name = "MonitorChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "TargetFlowrate";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Flowrate";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.Name = "Pressure";
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.MonitorChart.Series.Add(series1);
            this.MonitorChart.Series.Add(series2);
            this.MonitorChart.Series.Add(series3);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Interval = 200;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MonitorChart);
            this.Controls.Add(this.StatusPanel);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.StatusPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TargetFlowrateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem ConnectionMenu;
        private System.Windows.Forms.ToolStripMenuItem ConnectMenu;
        private System.Windows.Forms.ToolStripMenuItem DisconnectMenu;
        private System.Windows.Forms.ToolStripMenuItem OperationMenu;
        private System.Windows.Forms.ToolStripMenuItem StartMenu;
        private System.Windows.Forms.ToolStripMenuItem StopMenu;
        private System.Windows.Forms.ToolStripMenuItem CWMenu;
        private System.Windows.Forms.ToolStripMenuItem CCWMenu;
        private System.Windows.Forms.ToolStripMenuItem TubeReleaseMenu;
        private System.Windows.Forms.ToolStripMenuItem CoverHoldMenu;
        private System.Windows.Forms.ToolStripMenuItem CoverReleaseMenu;
        private System.Windows.Forms.ToolStripMenuItem InitializeMenu;
        private System.Windows.Forms.ToolStripMenuItem ZeroAdjustMenu;
        private System.Windows.Forms.ToolStripMenuItem MeasureMenu;
        private System.Windows.Forms.ToolStripMenuItem MeasureStartMenu;
        private System.Windows.Forms.ToolStripMenuItem MeasureStopMenu;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenu;
        private System.Windows.Forms.Panel StatusPanel;
        private System.Windows.Forms.Label StateLabel;
        private System.Windows.Forms.Label StateText;
        private System.Windows.Forms.Label WriteModeLabel;
        private System.Windows.Forms.Label FlowrateLabel;
        private System.Windows.Forms.Label FlowrateText;
        private System.Windows.Forms.Label TargetFlowrateLabel;
        private System.Windows.Forms.Label TargetFlowrateText;
        private System.Windows.Forms.NumericUpDown TargetFlowrateUpDown;
        private System.Windows.Forms.Label PressureLabel;
        private System.Windows.Forms.Label PressureText;
        private System.Windows.Forms.Label ModeLabel;
        private System.Windows.Forms.ComboBox ModeCombo;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.Button CWButton;
        private System.Windows.Forms.Button CCWButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart MonitorChart;
        private System.Windows.Forms.Timer UpdateTimer;
    }
}
