using System;
using System.IO;
using FWOperator.Common;
using Xunit;

// The program keeps its config, the device link and the forms in static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FWOperator.Tests
{
    /// <summary>
    /// Runs the tests in a folder of their own, as the program runs in its working folder.
    /// </summary>
    static class TestEnv
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "fwoperator-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        static TestEnv()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Messages.init(global::FWOperator.Properties.LogResource.ResourceManager);
            ShowMessages.init(global::FWOperator.Properties.Resources.ResourceManager);
        }

        /// <summary>
        /// Nothing to do: the first call runs the set-up above.
        /// </summary>
        public static void Init()
        {
        }

        public static string ConfigFile => Path.Combine(Dir, "config.xml");

        /// <summary>
        /// Loads config.xml as Program.Main does, from the given text or, with null, from none.
        /// </summary>
        public static void LoadConfig(string xml = null)
        {
            if (xml == null)
            {
                File.Delete(ConfigFile);
            }
            else
            {
                File.WriteAllText(ConfigFile, xml);
            }
            global::FWOperator.Config.ConfigUtil.Init();
        }
    }
}
