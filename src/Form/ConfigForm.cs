/*
 * Hosts the settings screens as borderless child forms docked inside panels on the right side of a
 * split view, with a tree on the left that chooses which panel is shown. The constructor uses the
 * firmware model config, the write-unlock status, advanced mode and the connection state to decide
 * which child forms to build and which tree nodes to prune. Selecting a node maps its Name to one
 * panel, and selectPanel hides every other panel in the list. A timer removes the FW branch once
 * the connection drops and falls back to the Monitor page.
 */
using FWOperator.Config;
using FWOperator.FW;
using NLog;
using NLog.Targets;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FWOperator.Form
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Embeds a form as a child control. TopLevel must be false before the form is added to the
        /// panel's Controls, since WinForms rejects a top-level form as a child of another control.
        /// Both the form and the panel fill their parent, so the chosen page takes the whole right
        /// side.
        /// </summary>
        private void CreatePanel(System.Windows.Forms.Form form, Panel panel)
        {
            panel.Parent = SplitContainer1.Panel2;
            form.TopLevel = false;
            form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            form.Visible = true;
            form.Dock = DockStyle.Fill;
            panel.Dock = DockStyle.Fill;
            panel.Controls.Add(form);
        }

        /// <summary>
        /// Advanced mode is on only when the Advanced section exists and is enabled; a missing
        /// section counts as off. The config is read again on each call.
        /// </summary>
        private bool isAdvancedMode()
        {
            return ConfigUtil.GetConfig().Advanced != null && ConfigUtil.GetConfig().Advanced.Enabled;
        }

        /// <summary>
        /// Holds every page panel so selectPanel can show one and hide the rest. A panel must be
        /// listed here to be hidden, even when no form was built into it.
        /// </summary>
        private List<Panel> panels = new List<Panel>();

        public ConfigForm()
        {
            InitializeComponent();

            var fwStatus = FWController.GetFWStatus();

            var fwConfig = ConfigUtil.GetConfig().FW.FWModelConfig;

            panels.Add(ModeConfigPanel);
            panels.Add(StablePanel);
            panels.Add(DeteriorationPanel);
            panels.Add(SafetyPanel);
            panels.Add(FMeterPanel);
            panels.Add(PSensorPanel);
            panels.Add(FeedbackPanel);
            panels.Add(PresetPanel);
            panels.Add(OtherConfigPanel);
            panels.Add(PSensorFormAdvancedPanel);
            panels.Add(FMeterAdvancedPanel);
            panels.Add(ModeConfigInternalPanel);
            panels.Add(SpeedConfigPanel);
            panels.Add(VarMotionConfigPanel);
            panels.Add(VarMotionConfigCSVPanel);
            panels.Add(TunedDataPanel);
            panels.Add(ParamsPanel);
            panels.Add(ExtParamsPanel);
            panels.Add(DAAdjustPanel);
            panels.Add(ADAdjustPanel);
            panels.Add(AllParamsCSVPanel);
            panels.Add(ConnectionPanel);
            panels.Add(MonitorPanel);

            // These pages are always built. A page behind a condition leaves its panel empty when
            // the condition fails, and its tree node is removed further down where such a node
            // exists.
            CreatePanel(new ModeConfigForm(), ModeConfigPanel);
            CreatePanel(new StableConfigForm(), StablePanel);
            CreatePanel(new MaintenanceConfigForm(), DeteriorationPanel);
            CreatePanel(new SafetyConfigForm(), SafetyPanel);

            if (fwConfig.ExtFlowmeterConfigVisible)
            {
                CreatePanel(new FMeterForm(), FMeterPanel);
            }
            else
            {
                // Tree lookups by key return null for a missing key. Every key used in these
                // chains must exist in the tree built in InitializeComponent, or this throws.
                ConfigTree.Nodes["FWNode"].Nodes["AdvancedNode"].Nodes["FMeternode"].Remove();
            }


            if (fwConfig.ExtPsensorConfigVisible)
            {
                CreatePanel(new PSensorForm(), PSensorPanel);
            }

            CreatePanel(new FeedbackConfigForm(), FeedbackPanel);

            // The preset form is built when writes are unlocked or advanced mode is on. The Preset
            // node itself is kept only in advanced mode, by the removal below.
            if (fwStatus.IsWriteUnlock || isAdvancedMode())
            {
                CreatePanel(new PresetConfigForm(), PresetPanel);
            }

            CreatePanel(new OtherConfigForm(), OtherConfigPanel);
            CreatePanel(new MonitorConfigForm(), MonitorPanel);
            CreatePanel(new ConnectionConfigForm(), ConnectionPanel);

            if (!isAdvancedMode())
            {
                ConfigTree.Nodes["FWNode"].Nodes["AdvancedNode"].Nodes["FeedbackNode"].Nodes["PresetNode"].Remove();
            }

            if (isAdvancedMode())
            {
                CreatePanel(new FMeterFormAdvanced(), FMeterAdvancedPanel);
                CreatePanel(new PSensorFormAdvanced(), PSensorFormAdvancedPanel);
                CreatePanel(new ModeConfigInternalForm(), ModeConfigInternalPanel);
                CreatePanel(new SpeedConfigForm(), SpeedConfigPanel);
                CreatePanel(new VarMotionConfigForm(), VarMotionConfigPanel);
                CreatePanel(new VarMotionConfigCSVForm(), VarMotionConfigCSVPanel);
                CreatePanel(new TunedDataForm(), TunedDataPanel);
                CreatePanel(new ParamsForm(), ParamsPanel);
                CreatePanel(new ExtParamsForm(), ExtParamsPanel);
                CreatePanel(new DAAdjustForm(), DAAdjustPanel);
                CreatePanel(new ADAdjustForm(), ADAdjustPanel);
                CreatePanel(new AllParamsCSVForm(), AllParamsCSVPanel);
            }
            else
            {
                // Without advanced mode the whole internal branch is removed, so its empty panels
                // can't be reached from the tree.
                ConfigTree.Nodes.RemoveByKey("FWInternalNode");
            }

            if (!fwConfig.ExtPsensorConfigVisible)
            {
                ConfigTree.Nodes["FWNode"].Nodes["AdvancedNode"].Nodes.RemoveByKey("PSensorNode");
            }

            // This removal runs last because the lookups above walk through FWNode; removing it
            // earlier would make those chains hit null.
            if (!FWController.IsConnected)
            {
                ConfigTree.Nodes.RemoveByKey("FWNode");
            }
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // FW and FW Internal may have been removed in the constructor, so each is expanded
            // only if it is still present. FW Operator is never removed, so it is indexed
            // directly.
            if (ConfigTree.Nodes.IndexOfKey("FWNode") != -1)
            {
                ConfigTree.Nodes["FWNode"].Expand();
            }
            if (ConfigTree.Nodes.IndexOfKey("FWInternalNode") != -1)
            {
                ConfigTree.Nodes["FWInternalNode"].ExpandAll();
            }
            ConfigTree.Nodes["FWOperatorNode"].ExpandAll();

            // Monitor is the starting page because its form is always built.
            selectPanel(MonitorPanel);
        }

        /// <summary>
        /// Compares panels by reference. A panel that isn't in the list hides every listed panel;
        /// for example, passing null leaves the right side empty.
        /// </summary>
        private void selectPanel(Panel selected)
        {
            for (var i = 0; i < panels.Count; i++)
            {

                if (panels[i] == selected)
                {
                    panels[i].Visible = true;
                }
                else
                {
                    panels[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Branch nodes such as FW, Advanced, FW Operator and FW Internal match no case, so
        /// clicking one keeps the current page. Some node names differ from their panel names:
        /// MaintenanceNode shows DeteriorationPanel, and PSensorAdvancedNode shows
        /// PSensorFormAdvancedPanel.
        /// </summary>
        private void ConfigTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name.ToString() == "ModeConfigNode")
            {
                selectPanel(ModeConfigPanel);
            }
            else if (e.Node.Name.ToString() == "StableNode")
            {
                selectPanel(StablePanel);
            }
            else if (e.Node.Name.ToString() == "MaintenanceNode")
            {
                selectPanel(DeteriorationPanel);
            }
            else if (e.Node.Name.ToString() == "SafetyNode")
            {
                selectPanel(SafetyPanel);
            }
            else if (e.Node.Name.ToString() == "FMeterNode")
            {
                selectPanel(FMeterPanel);
            }
            else if (e.Node.Name.ToString() == "PSensorNode")
            {
                selectPanel(PSensorPanel);
            }
            else if (e.Node.Name.ToString() == "FeedbackNode")
            {
                selectPanel(FeedbackPanel);
            }
            else if (e.Node.Name.ToString() == "PresetNode")
            {
                selectPanel(PresetPanel);
            }
            else if (e.Node.Name.ToString() == "OtherConfigNode")
            {
                selectPanel(OtherConfigPanel);
            }
            else if (e.Node.Name.ToString() == "FMeterAdvancedNode")
            {
                selectPanel(FMeterAdvancedPanel);
            }
            else if (e.Node.Name.ToString() == "PSensorAdvancedNode")
            {
                selectPanel(PSensorFormAdvancedPanel);
            }
            else if (e.Node.Name.ToString() == "ModeConfigInternalNode")
            {
                selectPanel(ModeConfigInternalPanel);
            }
            else if (e.Node.Name.ToString() == "SpeedConfigNode")
            {
                selectPanel(SpeedConfigPanel);
            }
            else if (e.Node.Name.ToString() == "VarMotionConfigNode")
            {
                selectPanel(VarMotionConfigPanel);
            }
            else if (e.Node.Name.ToString() == "VarMotionConfigCSVNode")
            {
                selectPanel(VarMotionConfigCSVPanel);
            }
            else if (e.Node.Name.ToString() == "TunedDataNode")
            {
                selectPanel(TunedDataPanel);
            }
            else if (e.Node.Name.ToString() == "ParamsNode")
            {
                selectPanel(ParamsPanel);
            }
            else if (e.Node.Name.ToString() == "ExtParamsNode")
            {
                selectPanel(ExtParamsPanel);
            }
            else if (e.Node.Name.ToString() == "DAAdjustNode")
            {
                selectPanel(DAAdjustPanel);
            }
            else if (e.Node.Name.ToString() == "ADAdjustNode")
            {
                selectPanel(ADAdjustPanel);
            }
            else if (e.Node.Name.ToString() == "AllParamsCSVNode")
            {
                selectPanel(AllParamsCSVPanel);
            }
            else if (e.Node.Name.ToString() == "ConnectionNode")
            {
                selectPanel(ConnectionPanel);
            }
            else if (e.Node.Name.ToString() == "MonitorNode")
            {
                selectPanel(MonitorPanel);
            }
        }

        /// <summary>
        /// Polls the connection at the timer's interval, which is the 100 ms default because the
        /// designer sets no Interval. The IndexOfKey check makes the removal happen only once. The
        /// FW branch is not re-added on reconnect, and FW Internal stays in place. Switching to
        /// Monitor moves the view off a page that may belong to the removed branch.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            if (!FWController.IsConnected && ConfigTree.Nodes.IndexOfKey("FWNode") != -1)
            {
                ConfigTree.Nodes.RemoveByKey("FWNode");
                selectPanel(MonitorPanel);
            }
        }
    }
}
