/*
 * ConfigForm's navigation tree is built for a chosen FW model, and its node names are flattened to
 * compare them with the expected lists. A disconnected form shows only three nodes. A connected
 * one adds the device nodes plus model-specific ones, and advanced mode adds the internal pages. A
 * shown form is then driven through node selection to check that exactly one panel is visible for
 * each node, and that a disconnect prunes the tree and returns to the monitor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FWOperator.Config;
using FWOperator.Config.FWModels;
using FWOperator.FW;
using FWOperator.Form;
using Xunit;

namespace FWOperator.Tests
{
    /// <summary>
    /// ConfigForm: its tree by connection and model, and the page each node shows.
    /// </summary>
    public class ConfigFormTests
    {
        /// <summary>
        /// The walk is depth-first pre-order, each node before its children, so the expected lists
        /// follow the tree's top-to-bottom order.
        /// </summary>
        private static List<string> NodeNames(TreeNodeCollection nodes)
        {
            var names = new List<string>();
            foreach (TreeNode node in nodes)
            {
                names.Add(node.Name);
                names.AddRange(NodeNames(node.Nodes));
            }
            return names;
        }

        /// <summary>
        /// The model is set before the form is built because the form builds its tree when
        /// constructed. The form is disposed once the names are read.
        /// </summary>
        private static List<string> TreeOf(FWModel model)
        {
            ConfigUtil.GetConfig().FW.Model = model;
            using (var form = new ConfigForm())
            {
                return NodeNames(TestEnv.Field<TreeView>(form, "ConfigTree").Nodes);
            }
        }

        [Fact]
        public void TreeFollowsConnectionAndModel()
        {
            TestEnv.LoadConfig();
            // Without a connection the model makes no difference and only these three nodes
            // appear.
            Assert.Equal(new[] { "FWOperatorNode", "ConnectionNode", "MonitorNode" }, TreeOf(FWModel.FW2_LD));

            using (new DeviceStandIn().Connect())
            {
                // These ten nodes come first for every connected model, and the model-specific
                // nodes follow them.
                var device = new[] { "FWOperatorNode", "ConnectionNode", "MonitorNode", "FWNode", "ModeConfigNode", "StableNode", "MaintenanceNode", "SafetyNode", "OtherConfigNode", "AdvancedNode" };
                Assert.Equal(device.Concat(new[] { "FMeterNode", "FeedbackNode" }), TreeOf(FWModel.FW2_LD));
                Assert.Equal(device.Concat(new[] { "FeedbackNode" }), TreeOf(FWModel.FW2_L));
                Assert.Equal(device.Concat(new[] { "FMeterNode", "PSensorNode", "FeedbackNode" }), TreeOf(FWModel.FW2_S));

                // service-engineer mode keeps the Preset node and adds the internal pages
                ConfigUtil.GetConfig().Advanced = new AdvancedConfig { Enabled = true };
                var advanced = TreeOf(FWModel.FW2_L);
                // Advanced goes back to null right after this one build, so only this tree sees
                // service-engineer mode.
                ConfigUtil.GetConfig().Advanced = null;
                Assert.Equal(device.Concat(new[] { "FeedbackNode", "PresetNode", "FWInternalNode", "FMeterAdvancedNode", "PSensorAdvancedNode",
                    "ModeConfigInternalNode", "SpeedConfigNode", "VarMotionConfigNode", "VarMotionConfigCSVNode", "TunedDataNode", "ParamsNode",
                    "ExtParamsNode", "DAAdjustNode", "ADAdjustNode", "AllParamsCSVNode" }), advanced);
            }
        }

        [Fact]
        public void EachNodeShowsItsPageAndADisconnectLeavesTheMonitor()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                ConfigUtil.GetConfig().FW.Model = FWModel.FW2_S;
                using (var form = new ConfigForm())
                {
                    form.Show();
                    // The pump lets the shown form finish loading, and the monitor panel is the
                    // one visible at start.
                    TestEnv.Pump(200);
                    var tree = TestEnv.Field<TreeView>(form, "ConfigTree");
                    Assert.True(TestEnv.Field<Panel>(form, "MonitorPanel").Visible);

                    var pages = new Dictionary<string, string>
                    {
                        { "ConnectionNode", "ConnectionPanel" }, { "MonitorNode", "MonitorPanel" },
                        { "ModeConfigNode", "ModeConfigPanel" }, { "StableNode", "StablePanel" },
                        { "MaintenanceNode", "DeteriorationPanel" }, { "SafetyNode", "SafetyPanel" },
                        { "OtherConfigNode", "OtherConfigPanel" }, { "FMeterNode", "FMeterPanel" },
                        { "PSensorNode", "PSensorPanel" }, { "FeedbackNode", "FeedbackPanel" },
                    };
                    foreach (var page in pages)
                    {
                        // Find searches the whole tree, and Single requires each node name to
                        // occur once.
                        tree.SelectedNode = tree.Nodes.Find(page.Key, true).Single();
                        TestEnv.Pump(50);
                        var panel = TestEnv.Field<Panel>(form, page.Value);
                        Assert.True(panel.Visible, page.Key);
                        Assert.Single(panel.Controls.Cast<Control>());
                        // The form's private panel list must have exactly one visible panel after
                        // each selection.
                        Assert.Single(TestEnv.Field<List<Panel>>(form, "panels").Where(p => p.Visible));
                    }

                    tree.SelectedNode = tree.Nodes.Find("ModeConfigNode", true).Single();
                    FWController.Disconnect();
                    TestEnv.Pump(500);
                    // The disconnect, handled on the UI thread during the pump, removes every
                    // device node even while one of them is selected.
                    Assert.Equal(new[] { "FWOperatorNode", "ConnectionNode", "MonitorNode" }, NodeNames(tree.Nodes));
                    Assert.True(TestEnv.Field<Panel>(form, "MonitorPanel").Visible);
                    Assert.False(TestEnv.Field<Panel>(form, "ModeConfigPanel").Visible);
                }
            }
        }
    }
}
