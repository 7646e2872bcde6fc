using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FWOperator.Config;
using FWOperator.FW;

namespace FWOperator.Tests
{
    /// <summary>
    /// The device stand-in (stubs/FWDevice) on a socat pseudo-terminal pair of its own, with the
    /// program's config pointed at it. Extra lines in the data file's format set values first.
    /// </summary>
    sealed class DeviceStandIn : IDisposable
    {
        private static int count;
        private readonly Process socat;
        private readonly Process device;
        private readonly List<string> printed = new List<string>();

        public string Port { get; }

        public DeviceStandIn(params string[] settings)
        {
            TestEnv.LoadConfig();
            string name = Path.Combine(TestEnv.Dir, "tty" + (++count));
            Port = name + "-program";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + name + "-device") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(name + "-device")); i++)
            {
                Thread.Sleep(100);
            }

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FWDevice.exe");
            string data = name + ".txt";
            File.WriteAllLines(data, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt")).Concat(settings));
            device = Process.Start(new ProcessStartInfo("mono", exe + " " + name + "-device " + data)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            device.OutputDataReceived += (s, e) => { lock (printed) { if (e.Data != null) printed.Add(e.Data); } };
            device.BeginOutputReadLine();
            WaitFor("FW device stand-in on");

            ConfigUtil.GetConfig().Modbus.ComPort = Port;
        }

        /// <summary>
        /// Connects as the program does (ConnectionConfigForm.Connect).
        /// </summary>
        public DeviceStandIn Connect()
        {
            FWController.Init(new ConnectionInfo(ConfigUtil.GetConfig().Modbus));
            FWController.SetTimeout(ConfigUtil.GetConfig().Measurement.Interval);
            FWController.Connect();
            return this;
        }

        /// <summary>
        /// Types a line into the stand-in, e.g. "ir 3 = 2", and waits until it is taken.
        /// </summary>
        public void Set(string line)
        {
            device.StandardInput.WriteLine(line);
            WaitFor("set " + line);
            // one more status read by the update timer
            Thread.Sleep(300);
        }

        /// <summary>
        /// Waits for a line the stand-in prints (a request it served) that contains the text.
        /// </summary>
        public string WaitFor(string text, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                lock (printed)
                {
                    int index = printed.FindIndex(l => l.Contains(text));
                    if (index >= 0)
                    {
                        string line = printed[index];
                        printed.RemoveRange(0, index + 1);
                        return line;
                    }
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("the stand-in did not print \"" + text + "\"");
        }

        /// <summary>
        /// Forgets what the stand-in printed so far.
        /// </summary>
        public void Clear()
        {
            lock (printed)
            {
                printed.Clear();
            }
        }

        /// <summary>
        /// The stand-in stops answering.
        /// </summary>
        public void Kill()
        {
            if (!device.HasExited)
            {
                device.Kill();
                device.WaitForExit();
            }
        }

        /// <summary>
        /// Stops the stand-in's process (it answers nothing meanwhile) or lets it go on, when it
        /// answers what came in while it stood still.
        /// </summary>
        public void Stall(bool stop)
        {
            Process.Start("kill", (stop ? "-STOP " : "-CONT ") + device.Id).WaitForExit();
        }

        public void Dispose()
        {
            FWController.Disconnect();
            FWController.IsDisconnectedByError = false;
            Kill();
            if (!socat.HasExited)
            {
                socat.Kill();
                socat.WaitForExit();
            }
        }
    }
}
