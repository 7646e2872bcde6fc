/*
 * Configuration loading goes through TestEnv.LoadConfig, which writes a defaults file when called
 * without XML and otherwise loads the given XML under schema validation. The tests cover the
 * defaults round trip, model and advanced flags, a section left out becoming null, the connection
 * page saving a baud rate the page itself was not given, and schema rejection.
 */
using System.IO;
using System.Xml.Schema;
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.Config.FWModels;
using Xunit;

namespace FWOperator.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void FirstStartWritesDefaultsThatLoadAgain()
        {
            TestEnv.LoadConfig();
            // The first load writes the defaults file, and the baud rate defaults to 57600.
            Assert.True(File.Exists(TestEnv.ConfigFile));
            Assert.Equal(57600, ConfigUtil.GetConfig().Modbus.BaudRate);

            // the file it wrote passes the schema and loads
            TestEnv.LoadConfig(File.ReadAllText(TestEnv.ConfigFile));
            var config = ConfigUtil.GetConfig();
            Assert.Equal("Even", config.Modbus.Parity);
            Assert.Equal(600, config.Measurement.RotationSeonds);
            Assert.Equal(FWModel.FW2_LD, config.FW.Model);
            Assert.False(config.IsAdvancedMode);
        }

        [Fact]
        public void LoadsModelAndAdvancedMode()
        {
            TestEnv.LoadConfig("<Config><FW><Model>FW_S</Model></FW><Advanced><Enabled>true</Enabled><EnabledFeedbackLog>true</EnabledFeedbackLog></Advanced></Config>");
            var config = ConfigUtil.GetConfig();
            // The model name FW_S selects an FW_S model config object.
            Assert.IsType<FW_S>(config.FW.FWModelConfig);
            // A document without a Modbus section leaves Modbus null.
            Assert.Null(config.Modbus);
            Assert.True(config.IsAdvancedMode);
            Assert.True(config.EnabledFeedbackLog);
        }

        [Fact]
        public void ConnectionPageKeepsAnUnlistedBaudRate()
        {
            TestEnv.LoadConfig();
            ConfigUtil.GetConfig().Modbus.BaudRate = 38400;
            using (var page = new ConnectionConfigForm())
            using (TestEnv.Host(page))
            {
                // Save reports FWO_144, and the reload shows the file kept 38400.
                Assert.Equal(new[] { Messages.get("FWO_144") }, TestEnv.Click(page, "SaveButton_Click"));
                TestEnv.LoadConfig(File.ReadAllText(TestEnv.ConfigFile));
                Assert.Equal(38400, ConfigUtil.GetConfig().Modbus.BaudRate);
            }
        }

        [Theory]
        [InlineData("<Config><FW><Model>FW9</Model></FW></Config>")]
        [InlineData("<Config><Modbus><SlaveAddress>x</SlaveAddress></Modbus><FW><Model>FW_L</Model></FW></Config>")]
        [InlineData("<Config><Advanced><Enabled>true</Enabled><EnabledFeedbackLog>false</EnabledFeedbackLog></Advanced><FW><Model>FW_L</Model></FW></Config>")]
        public void ConfigBreakingTheSchemaIsRefused(string xml)
        {
            // Each of the three documents, with an unknown model, a non-numeric slave address, or
            // the advanced block as given, fails validation with XmlSchemaValidationException.
            Assert.Throws<XmlSchemaValidationException>(() => TestEnv.LoadConfig(xml));
        }
    }
}
