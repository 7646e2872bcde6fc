/*
 * Entry point: it sets up Windows Forms rendering, loads logging settings from an NLog.config
 * embedded in the assembly, prepares the message lookups, loads the application configuration and
 * runs the main form. The message lookups are initialised before the configuration because the
 * configuration error handlers show those texts. A configuration load error shows a message, logs
 * it and returns before any form is created.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FWOperator.Config;
using FWOperator.Common;
using FWOperator.Properties;
using FWOperator.Form;
using NLog;
using NLog.Config;

namespace FWOperator
{
    static class Program
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            // Load embedded NLog.config
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Embedded resource names carry a namespace prefix, so the match is by suffix,
            // ignoring case. The first match wins; with none, logging is left as NLog sets it up
            // otherwise.
            string resourceName = assembly.GetManifestResourceNames()
                .FirstOrDefault(x => x.EndsWith(@"NLog.config", StringComparison.OrdinalIgnoreCase));
            if (resourceName != null)
            {
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                using (var xmlReader = XmlReader.Create(stream))
                {
                    // The third argument, true, tells NLog to ignore errors in the configuration
                    // file.
                    LogManager.Configuration = new XmlLoggingConfiguration(xmlReader, null, true);
                }
            }

            Messages.init(global::FWOperator.Properties.LogResource.ResourceManager);
            ShowMessages.init(global::FWOperator.Properties.Resources.ResourceManager);

            // コンフィグの初期化
            try
            {
                ConfigUtil.Init();
            }
            catch (FileNotFoundException ex)
            {
                // FileNotFoundException derives from IOException, so it must be caught before the
                // general IOException below.
                MessageBox.Show(Messages.get("FWO_145"));
                logger.Error(ex, Messages.get("FWO_145"));
                Application.Exit();
                return;
            }
            catch (XmlException ex)
            {
                MessageBox.Show(Messages.get("FWO_146"));
                logger.Error(ex, Messages.get("FWO_146"));
                Application.Exit();
                return;
            }
            catch (System.Xml.Schema.XmlSchemaValidationException ex)
            {
                // Schema validation errors are not XmlExceptions, so they need their own catch,
                // although they share message FWO_146.
                MessageBox.Show(Messages.get("FWO_146"));
                logger.Error(ex, Messages.get("FWO_146"));
                Application.Exit();
                return;
            }
            catch (IOException ex)
            {
                MessageBox.Show(Messages.get("FWO_147"));
                logger.Error(ex, Messages.get("FWO_147"));
                Application.Exit();
                return;
            }

            // Reached only when the configuration loaded without one of the errors above.
            Application.Run(new MainForm());
        }
    }
}
