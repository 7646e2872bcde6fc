// Stand-in written for FWOperator: runs the imitation FW device (Device.cs) on one end of a
// pseudo-terminal pair, so the program's jobs can run without the device. Made with:
//   socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=/tmp/fwdevice
// Usage: mono FWDevice.exe [PORT_PATH [DATA_FILE]], by default /tmp/fwdevice and device.txt next
// to the exe. Each line typed on standard input, in the data file's format, sets a value.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace FWDevice
{
    internal static class Program
    {
        // A frame ends when the line has been quiet this long.
        private const int SilenceMs = 20;

        private static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "/tmp/fwdevice";
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt");

            Device device = new Device();
            string[] lines = File.ReadAllLines(dataFile);
            for (int i = 0; i < lines.Length; i++)
            {
                string error = device.Set(lines[i]);
                if (error != null)
                {
                    Console.Error.WriteLine(dataFile + ":" + (i + 1) + ": " + error);
                    return 1;
                }
            }

            // Two streams on the port, one to read and one to write: a FileStream's buffer is not
            // safe for a read and a write at the same time.
            FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            FileStream output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Console.WriteLine("FW device stand-in on " + path + ", data from " + dataFile);

            // Bytes from the port and lines from standard input are handled in turn on this thread.
            BlockingCollection<object> events = new BlockingCollection<object>();
            Thread portReader = new Thread(() =>
            {
                byte[] buffer = new byte[256];
                int n;
                try
                {
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        byte[] chunk = new byte[n];
                        Array.Copy(buffer, chunk, n);
                        events.Add(chunk);
                    }
                }
                catch (IOException)
                {
                }
                events.Add(null);
            });
            portReader.IsBackground = true;
            portReader.Start();

            Thread lineReader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    events.Add(line);
                }
            });
            lineReader.IsBackground = true;
            lineReader.Start();

            List<byte> received = new List<byte>();
            while (true)
            {
                object e;
                if (!events.TryTake(out e, SilenceMs))
                {
                    // Quiet line: what is left is a frame of an unknown function or a broken one.
                    if (received.Count > 0)
                    {
                        Reply(output, device.Serve(received.ToArray()));
                        received.Clear();
                    }
                    continue;
                }

                if (e == null)
                {
                    Console.WriteLine("The port was closed.");
                    return 0;
                }

                string text = e as string;
                if (text != null)
                {
                    string error = device.Set(text);
                    Console.WriteLine(error ?? "set " + text.Trim());
                    continue;
                }

                received.AddRange((byte[])e);
                int length;
                while ((length = Device.FrameLength(received)) > 0 && received.Count >= length)
                {
                    Reply(output, device.Serve(received.GetRange(0, length).ToArray()));
                    received.RemoveRange(0, length);
                }
            }
        }

        private static void Reply(FileStream output, byte[] reply)
        {
            if (reply != null)
            {
                output.Write(reply, 0, reply.Length);
                output.Flush();
            }
        }
    }
}
