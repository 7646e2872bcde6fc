namespace FWOperator.Form
{
    partial class ConfigForm
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Connection");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Monitor");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("FW Operator", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Mode");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Stability");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Maintenance");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Safety");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Other");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Flowmeter");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Pressure Sensor");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Preset");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Feedback", new System.Windows.Forms.TreeNode[] {
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Advanced", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("FW", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Flowmeter (Internal)");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Pressure Sensor (Internal)");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Mode (Internal)");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Speed");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Variable Motion");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Variable Motion CSV");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Tuned Data");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Parameters");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Extended Parameters");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("D/A Adjustment");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("A/D Adjustment");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("All Parameters CSV");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("FW Internal", new System.Windows.Forms.TreeNode[] {
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ConfigTree = new System.Windows.Forms.TreeView();
            this.FMeterPanel = new System.Windows.Forms.Panel();
            this.AllParamsCSVPanel = new System.Windows.Forms.Panel();
            this.ADAdjustPanel = new System.Windows.Forms.Panel();
            this.DAAdjustPanel = new System.Windows.Forms.Panel();
            this.PSensorFormAdvancedPanel = new System.Windows.Forms.Panel();
            this.FMeterAdvancedPanel = new System.Windows.Forms.Panel();
            this.PSensorPanel = new System.Windows.Forms.Panel();
            this.OtherConfigPanel = new System.Windows.Forms.Panel();
            this.FeedbackPanel = new System.Windows.Forms.Panel();
            this.DeteriorationPanel = new System.Windows.Forms.Panel();
            this.StablePanel = new System.Windows.Forms.Panel();
            this.ModeConfigPanel = new System.Windows.Forms.Panel();
            this.PresetPanel = new System.Windows.Forms.Panel();
            this.SpeedConfigPanel = new System.Windows.Forms.Panel();
            this.ConnectionPanel = new System.Windows.Forms.Panel();
            this.MonitorPanel = new System.Windows.Forms.Panel();
            this.SafetyPanel = new System.Windows.Forms.Panel();
            this.TunedDataPanel = new System.Windows.Forms.Panel();
            this.VarMotionConfigCSVPanel = new System.Windows.Forms.Panel();
            this.VarMotionConfigPanel = new System.Windows.Forms.Panel();
            this.ModeConfigInternalPanel = new System.Windows.Forms.Panel();
            this.ExtParamsPanel = new System.Windows.Forms.Panel();
            this.ParamsPanel = new System.Windows.Forms.Panel();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer1
            // 
            resources.ApplyResources(this.SplitContainer1, "SplitContainer1");
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            resources.ApplyResources(this.SplitContainer1.Panel1, "SplitContainer1.Panel1");
            this.SplitContainer1.Panel1.Controls.Add(this.ConfigTree);
            // 
            // SplitContainer1.Panel2
            // 
            resources.ApplyResources(this.SplitContainer1.Panel2, "SplitContainer1.Panel2");
            this.SplitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.SplitContainer1.Panel2.Controls.Add(this.FMeterPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.AllParamsCSVPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.ADAdjustPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.DAAdjustPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.PSensorFormAdvancedPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.FMeterAdvancedPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.PSensorPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.OtherConfigPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.FeedbackPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.DeteriorationPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.StablePanel);
            this.SplitContainer1.Panel2.Controls.Add(this.ModeConfigPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.PresetPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.SpeedConfigPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.ConnectionPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.MonitorPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.SafetyPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.TunedDataPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.VarMotionConfigCSVPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.VarMotionConfigPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.ModeConfigInternalPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.ExtParamsPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.ParamsPanel);
            // 
            // ConfigTree
            // 
            resources.ApplyResources(this.ConfigTree, "ConfigTree");
            this.ConfigTree.Name = "ConfigTree";
            treeNode1.Name = "ConnectionNode";
            treeNode1.Text = "Connection";
            treeNode2.Name = "MonitorNode";
            treeNode2.Text = "Monitor";
            treeNode3.Name = "FWOperatorNode";
            treeNode3.Text = "FW Operator";
            treeNode4.Name = "ModeConfigNode";
            treeNode4.Text = "Mode";
            treeNode5.Name = "StableNode";
            treeNode5.Text = "Stability";
            treeNode6.Name = "MaintenanceNode";
            treeNode6.Text = "Maintenance";
            treeNode7.Name = "SafetyNode";
            treeNode7.Text = "Safety";
            treeNode8.Name = "OtherConfigNode";
            treeNode8.Text = "Other";
            treeNode9.Name = "FMeterNode";
            treeNode9.Text = "Flowmeter";
            treeNode10.Name = "PSensorNode";
            treeNode10.Text = "Pressure Sensor";
            treeNode11.Name = "PresetNode";
            treeNode11.Text = "Preset";
            treeNode12.Name = "FeedbackNode";
            treeNode12.Text = "Feedback";
            treeNode13.Name = "AdvancedNode";
            treeNode13.Text = "Advanced";
            treeNode14.Name = "FWNode";
            treeNode14.Text = "FW";
            treeNode15.Name = "FMeterAdvancedNode";
            treeNode15.Text = "Flowmeter (Internal)";
            treeNode16.Name = "PSensorAdvancedNode";
            treeNode16.Text = "Pressure Sensor (Internal)";
            treeNode17.Name = "ModeConfigInternalNode";
            treeNode17.Text = "Mode (Internal)";
            treeNode18.Name = "SpeedConfigNode";
            treeNode18.Text = "Speed";
            treeNode19.Name = "VarMotionConfigNode";
            treeNode19.Text = "Variable Motion";
            treeNode20.Name = "VarMotionConfigCSVNode";
            treeNode20.Text = "Variable Motion CSV";
            treeNode21.Name = "TunedDataNode";
            treeNode21.Text = "Tuned Data";
            treeNode22.Name = "ParamsNode";
            treeNode22.Text = "Parameters";
            treeNode23.Name = "ExtParamsNode";
            treeNode23.Text = "Extended Parameters";
            treeNode24.Name = "DAAdjustNode";
            treeNode24.Text = "D/A Adjustment";
            treeNode25.Name = "ADAdjustNode";
            treeNode25.Text = "A/D Adjustment";
            treeNode26.Name = "AllParamsCSVNode";
            treeNode26.Text = "All Parameters CSV";
            treeNode27.Name = "FWInternalNode";
            treeNode27.Text = "FW Internal";
            this.ConfigTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode14,
            treeNode27});
            this.ConfigTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ConfigTree_AfterSelect);
            // 
            // FMeterPanel
            // 
            resources.ApplyResources(this.FMeterPanel, "FMeterPanel");
            this.FMeterPanel.Name = "FMeterPanel";
            // 
            // AllParamsCSVPanel
            // 
            resources.ApplyResources(this.AllParamsCSVPanel, "AllParamsCSVPanel");
            this.AllParamsCSVPanel.Name = "AllParamsCSVPanel";
            // 
            // ADAdjustPanel
            // 
            resources.ApplyResources(this.ADAdjustPanel, "ADAdjustPanel");
            this.ADAdjustPanel.Name = "ADAdjustPanel";
            // 
            // DAAdjustPanel
            // 
            resources.ApplyResources(this.DAAdjustPanel, "DAAdjustPanel");
            this.DAAdjustPanel.Name = "DAAdjustPanel";
            // 
            // PSensorFormAdvancedPanel
            // 
            resources.ApplyResources(this.PSensorFormAdvancedPanel, "PSensorFormAdvancedPanel");
            this.PSensorFormAdvancedPanel.Name = "PSensorFormAdvancedPanel";
            // 
            // FMeterAdvancedPanel
            // 
            resources.ApplyResources(this.FMeterAdvancedPanel, "FMeterAdvancedPanel");
            this.FMeterAdvancedPanel.Name = "FMeterAdvancedPanel";
            // 
            // PSensorPanel
            // 
            resources.ApplyResources(this.PSensorPanel, "PSensorPanel");
            this.PSensorPanel.Name = "PSensorPanel";
            // 
            // OtherConfigPanel
            // 
            resources.ApplyResources(this.OtherConfigPanel, "OtherConfigPanel");
            this.OtherConfigPanel.Name = "OtherConfigPanel";
            // 
            // FeedbackPanel
            // 
            resources.ApplyResources(this.FeedbackPanel, "FeedbackPanel");
            this.FeedbackPanel.Name = "FeedbackPanel";
            // 
            // DeteriorationPanel
            // 
            resources.ApplyResources(this.DeteriorationPanel, "DeteriorationPanel");
            this.DeteriorationPanel.Name = "DeteriorationPanel";
            // 
            // StablePanel
            // 
            resources.ApplyResources(this.StablePanel, "StablePanel");
            this.StablePanel.Name = "StablePanel";
            // 
            // ModeConfigPanel
            // 
            resources.ApplyResources(this.ModeConfigPanel, "ModeConfigPanel");
            this.ModeConfigPanel.Name = "ModeConfigPanel";
            // 
            // PresetPanel
            // 
            resources.ApplyResources(this.PresetPanel, "PresetPanel");
            this.PresetPanel.BackColor = System.Drawing.Color.Transparent;
            this.PresetPanel.Name = "PresetPanel";
            // 
            // SpeedConfigPanel
            // 
            resources.ApplyResources(this.SpeedConfigPanel, "SpeedConfigPanel");
            this.SpeedConfigPanel.Name = "SpeedConfigPanel";
            // 
            // ConnectionPanel
            // 
            resources.ApplyResources(this.ConnectionPanel, "ConnectionPanel");
            this.ConnectionPanel.Name = "ConnectionPanel";
            // 
            // MonitorPanel
            // 
            resources.ApplyResources(this.MonitorPanel, "MonitorPanel");
            this.MonitorPanel.Name = "MonitorPanel";
            // 
            // SafetyPanel
            // 
            resources.ApplyResources(this.SafetyPanel, "SafetyPanel");
            this.SafetyPanel.Name = "SafetyPanel";
            // 
            // TunedDataPanel
            // 
            resources.ApplyResources(this.TunedDataPanel, "TunedDataPanel");
            this.TunedDataPanel.Name = "TunedDataPanel";
            // 
            // VarMotionConfigCSVPanel
            // 
            resources.ApplyResources(this.VarMotionConfigCSVPanel, "VarMotionConfigCSVPanel");
            this.VarMotionConfigCSVPanel.Name = "VarMotionConfigCSVPanel";
            // 
            // VarMotionConfigPanel
            // 
            resources.ApplyResources(this.VarMotionConfigPanel, "VarMotionConfigPanel");
            this.VarMotionConfigPanel.Name = "VarMotionConfigPanel";
            // 
            // ModeConfigInternalPanel
            // 
            resources.ApplyResources(this.ModeConfigInternalPanel, "ModeConfigInternalPanel");
            this.ModeConfigInternalPanel.Name = "ModeConfigInternalPanel";
            // 
            // ExtParamsPanel
            // 
            resources.ApplyResources(this.ExtParamsPanel, "ExtParamsPanel");
            this.ExtParamsPanel.Name = "ExtParamsPanel";
            // 
            // ParamsPanel
            // 
            resources.ApplyResources(this.ParamsPanel, "ParamsPanel");
            this.ParamsPanel.Name = "ParamsPanel";
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // ConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainer1);
            this.Name = "ConfigForm";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer SplitContainer1;
        private System.Windows.Forms.TreeView ConfigTree;
        private System.Windows.Forms.Panel PresetPanel;
        private System.Windows.Forms.Panel ModeConfigInternalPanel;
        private System.Windows.Forms.Panel SpeedConfigPanel;
        private System.Windows.Forms.Panel VarMotionConfigPanel;
        private System.Windows.Forms.Panel ParamsPanel;
        private System.Windows.Forms.Panel TunedDataPanel;
        private System.Windows.Forms.Panel ConnectionPanel;
        private System.Windows.Forms.Panel MonitorPanel;
        private System.Windows.Forms.Panel SafetyPanel;
        private System.Windows.Forms.Panel VarMotionConfigCSVPanel;
        private System.Windows.Forms.Panel ModeConfigPanel;
        private System.Windows.Forms.Panel ExtParamsPanel;
        private System.Windows.Forms.Panel DeteriorationPanel;
        private System.Windows.Forms.Panel StablePanel;
        private System.Windows.Forms.Panel FeedbackPanel;
        private System.Windows.Forms.Panel OtherConfigPanel;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Panel FMeterAdvancedPanel;
        private System.Windows.Forms.Panel PSensorPanel;
        private System.Windows.Forms.Panel PSensorFormAdvancedPanel;
        private System.Windows.Forms.Panel DAAdjustPanel;
        private System.Windows.Forms.Panel ADAdjustPanel;
        private System.Windows.Forms.Panel AllParamsCSVPanel;
        private System.Windows.Forms.Panel FMeterPanel;
    }
}
