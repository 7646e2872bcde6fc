using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        /// <summary>
        /// Runs the action, closing each message box it shows as a person would, or answering it
        /// with OK; returns their texts.
        /// </summary>
        public static List<string> MessagesShownBy(Action action, bool answeringOK = false)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Mono's message box keeps its text in this field
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    if (answeringOK)
                    {
                        box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    }
                    else
                    {
                        box.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Lets the forms' timers and events run for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Hosts the page as ConfigForm.CreatePanel does, in the panel (a new one by default) on a
        /// window of its own, and lets it load unless the panel is hidden. Disposing the page
        /// closes the window.
        /// </summary>
        public static T Host<T>(T page, Panel panel = null) where T : System.Windows.Forms.Form
        {
            var window = new System.Windows.Forms.Form { Width = 900, Height = 650 };
            panel = panel ?? new Panel();
            panel.Dock = DockStyle.Fill;
            window.Controls.Add(panel);
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Visible = true;
            page.Dock = DockStyle.Fill;
            panel.Controls.Add(page);
            page.Disposed += (s, e) => window.Dispose();
            window.Show();
            Pump(300);
            return page;
        }

        /// <summary>
        /// A private field of a form: one of its controls, or its state.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        /// <summary>
        /// Runs a private handler of a form as its control would; returns the texts of the message
        /// boxes it showed.
        /// </summary>
        public static List<string> Click(object owner, string handler, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return MessagesShownBy(() => method.Invoke(owner, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }));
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
