/*
 * Holds the single process-wide Config, kept in a static field. Init either writes a default
 * config when config.xml is absent, or validates the file against the XSD embedded in the assembly
 * and then deserializes it. GetConfig returns whatever Init left in the field, so Init must run
 * before any caller reads it, or the caller gets null. Save overwrites the file from the current
 * in-memory Config.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

using NLog;

using FWOperator.Common;

namespace FWOperator.Config
{
    public class ConfigUtil
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Fixed once, when the type is first used, from the working directory at that moment.
        /// </summary>
        private static string FILE_PATH = Directory.GetCurrentDirectory() + @"\config.xml";

        private static Config Config;

        /// <summary>
        /// The FW section is not set here. It comes from Config's own initializer, which selects
        /// the FW2_LD model.
        /// </summary>
        private static void createDefaultConfig()
        {
            // make config object
            Config = new Config();
            Config.Modbus = new ModbusConfig();
            Config.Modbus.SlaveAddress = 1;
            Config.Modbus.ComPort = "COM1";
            Config.Modbus.BaudRate = 57600;
            Config.Modbus.Parity = "Even";
            Config.Modbus.ReadTimeout = 100;
            Config.Modbus.WriteTimeout = 100;
            Config.Modbus.IsStandardPort = false;
            Config.Modbus.AutoConnect = false;

            Config.Measurement = new MeasurementConfig();
            Config.Measurement.Interval = 100;
            Config.Measurement.AverageCount = 1;
            Config.Measurement.IsRotationEnabled = false;
            Config.Measurement.RotationSeonds = 600;
            Config.Measurement.IsAutoLogging = false;
            Config.Measurement.LogFolder = @"C:" + Path.DirectorySeparatorChar + "Temp";
            Config.Measurement.LogFile = "fwlog";

            // No service-engineer section, so IsAdvancedMode and EnabledFeedbackLog are both
            // false.
            Config.Advanced = null;

            try
            {
                // save config str to file
                Save();

            }
            catch (Exception ex)
            {
                // A failed write is only logged, and the in-memory defaults stay in use for the
                // session. This call needs Messages.init to have run.
                logger.Warn(ex, Messages.get("FWO_141"));
            }
        }

        // execute XSD checking
        private static void validate()
        {
            // The schema comes from the manifest resource with exactly this name.
            var xmlSchema = XmlSchema.Read(Assembly.GetExecutingAssembly().GetManifestResourceStream("FWOperator.config.xsd"), null);

            var xsSet = new XmlSchemaSet();
            xsSet.Add(xmlSchema);

            var readerSettings = new XmlReaderSettings();
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.Schemas = xsSet;

            // The relative name resolves against the working directory at call time. Reading every
            // node to the end is what triggers schema validation, which throws on the first
            // violation.
            using (XmlReader xmlReader = XmlReader.Create("config.xml", readerSettings))
            {
                while (xmlReader.Read()) ;
            }
        }
        public static void Init()
        {
            // 初回起動時は既定の設定を作成する
            if (!File.Exists(FILE_PATH))
            {
                createDefaultConfig();
                // Defaults are already in memory, so neither validation nor deserialization is
                // needed.
                return;
            }

            FileStream fileStream = null;
            try
            {
                // execute XSD check
                validate();

                // read config from file
                fileStream = new FileStream(FILE_PATH, FileMode.Open);
                // XmlSerializer sets FW.Model through its property setter, which rebuilds
                // FWModelConfig for the loaded model.
                var serializer = new XmlSerializer(typeof(Config));
                Config = (Config)serializer.Deserialize(fileStream);
            }
            catch (FileNotFoundException ex)
            {
                // Every catch rethrows, so any failure reaches the caller. Config is then left as
                // it was, which is null on a first load, because the assignment never ran.
                throw ex;
            }
            catch (XmlException ex)
            {
                throw ex;
            }
            catch (IOException ex)
            {
                throw ex;
            }
            finally
            {
                if(fileStream != null) {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// 設定情報を保存する
        /// </summary>
        public static void Save()
        {
            FileStream fileStream = null;
            try
            {
                // config.xmlを上書き保存する
                fileStream = new FileStream(FILE_PATH, FileMode.Create);
                var serializer = new XmlSerializer(typeof(Config));
                // Errors while opening or serializing propagate to the caller. Only errors from
                // Close are swallowed and logged at debug level.
                serializer.Serialize(fileStream, Config);

            }
            finally
            {
                if (fileStream != null)
                {
                    try
                    {
                        fileStream.Close();
                    }
                    catch (Exception ex2)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug(ex2, "Cannot close FileStream.");
                        }
                    }
                }
            }
        }

        public static Config GetConfig()
        {
            // This is the shared instance, so changes made through it are what the next Save
            // writes.
            return Config;
        }
    }
}
