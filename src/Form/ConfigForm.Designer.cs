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
            this.ConfigTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ConfigTree.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ConfigTree.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ConfigTree.Nodes2")))});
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
