/*
 * Runs a background worker that polls the controller status at a fixed interval, smooths flowrate
 * and pressure over a short moving window, and keeps each sample in an in-memory list that callers
 * read in increments by index. Start reads the measurement settings from config, resets all shared
 * static state, waits for any earlier worker, then launches a new thread. Depending on the logging
 * setting, that worker also writes each sample as a row of a numbered CSV file. After the
 * configured number of seconds it either rotates (clearing the list, restarting timing and, when
 * logging, opening the next file) or ends. A statistics record and its fixed CSV column order are
 * defined below.
 */
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.FW;
using FW;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using NLog;
using System.Windows.Forms;
using CsvHelper;

namespace FWOperator.Monitor
{

    /// <summary>
    /// monitor data to graph.
    /// </summary>
    public class MonitorExecutor
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// update thread
        /// </summary>
        private static Thread updateThread;

        /// <summary>
        /// folder name of saving data
        /// </summary>
        private static string FolderName = "C:" + Path.DirectorySeparatorChar + "Temp";

        /// <summary>
        /// file name of saving data
        /// </summary>
        private static string FileName = "fwlog";

        /// <summary>
        /// filecounter
        /// </summary>
        private static int fileCounter = 0;

        /// <summary>
        /// file suffix of saving data
        /// </summary>
        private static string fileSuffix = ".csv";

        /// <summary>
        /// interval of updating
        /// </summary>
        private static int interval = 100;

        /// <summary>
        /// update count
        /// </summary>
        private static int intervalCounter = 0;

        /// <summary>
        /// average count
        /// </summary>
        private static int averageCount = 3;

        /// <summary>
        /// hold value of measuring is running
        /// </summary>
        public static bool IsMeasuring = false;

        /// <summary>
        /// log enabled property
        /// </summary>
        private static bool isLogEnabled = true;

        /// <summary>
        /// rotation enabled property
        /// </summary>
        private static bool isRotationEnabled = true;

        /// <summary>
        /// exception at measuring
        /// </summary>
        private static Exception exception = null;

        /// <summary>
        /// exception at measuring
        /// </summary>
        public static Exception Exception
        {
            get { return exception; }
        }

        /// <summary>
        /// start dateTime of measurset 
        /// </summary>
        private static DateTime startedTime;

        /// <summary>
        /// dateTime of last rotation
        /// </summary>
        private static DateTime rotatedTime;

        /// <summary>
        /// dateTime
        /// </summary>
        private static DateTime currentTime;

        /// <summary>
        /// dateTime
        /// </summary>
        public static DateTime Time
        {
            get { return currentTime; }
        }

        /// <summary>
        /// elapsed time
        /// </summary>
        private static double elapsedTime;

        /// <summary>
        /// rotate time
        /// </summary>
        private static double rotationTime = 3600;

        /// <summary>
        /// elapsed time
        /// </summary>
        public static double ElapsedTime
        {
            // Counts seconds since the last rotation, not since Start, so it falls back to zero
            // whenever rotate runs.
            get { return elapsedTime; }
        }

        /// <summary>
        /// monitor data list
        /// </summary>
        private static List<MonitorData> measureList;

        /// <summary>
        /// target flowrate
        /// </summary>
        private static decimal targetFlowrate = 0;

        /// <summary>
        /// target flowrate
        /// </summary>
        public static decimal TargetFlowrate
        {
            get { return targetFlowrate; }
        }

        /// <summary>
        /// flowrate queue
        /// </summary>
        private static Queue<decimal> flowrates = new Queue<decimal>();

        /// <summary>
        /// flowrate
        /// </summary>
        public static decimal Flowrate
        {
            get
            {
                // Returns the mean of the readings currently held, at most averageCount of them;
                // for example, 1.0, 2.0 and 3.0 give 2.0, and an empty queue gives 0. The lock
                // matters because the worker thread enqueues and dequeues while the UI reads.
                decimal result = 0;
                lock (flowrates)
                {
                    if (flowrates.Count > 0)
                    {
                        foreach (decimal flowrate in flowrates)
                        {
                            result += flowrate; 
                        }
                        result /= flowrates.Count;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// pressure queue
        /// </summary>
        private static Queue<decimal> pressures = new Queue<decimal>();


        /// <summary>
        /// pressure
        /// </summary>
        public static decimal Pressure
        {
            get
            {
                // Averages the same way as Flowrate, over the pressure window; an empty window
                // gives 0.
                decimal result = 0;
                lock (pressures)
                {
                    if (pressures.Count > 0)
                    {
                        foreach (decimal pressure in pressures)
                        {
                            result += pressure;
                        }
                        result /= pressures.Count;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// start to measure
        /// </summary>
        public static void Start()
        {
            // When the controller is not connected, nothing is reset and no worker starts; the
            // call returns without an error.
            if (FWController.IsConnected)
            {
                // The worker of an earlier run ends first, so it can neither go on beside the new
                // one nor clear the new run's flag when it leaves.
                Stop();
                updateThread?.Join();
                var config = ConfigUtil.GetConfig();
                // Interval is in milliseconds, because the worker compares interval multiples
                // against TotalMilliseconds and passes the result to Thread.Sleep.
                interval = config.Measurement.Interval;
                intervalCounter = 0;
                averageCount = config.Measurement.AverageCount;
                isRotationEnabled = config.Measurement.IsRotationEnabled;
                rotationTime = config.Measurement.RotationSeonds;
                isLogEnabled = config.Measurement.IsAutoLogging;
                FolderName = config.Measurement.LogFolder;
                // An empty folder setting means the current working directory.
                if (FolderName == "")
                    FolderName = "." + Path.DirectorySeparatorChar;
                FileName = config.Measurement.LogFile;
                // File numbering restarts at 0 for each run; the run is told apart by its start
                // timestamp in the file name.
                fileCounter = 0;
                flowrates.Clear();
                pressures.Clear();
                // A fresh list replaces the old one, so sample indexes restart at 0 and readers
                // must ask again from index 0.
                measureList = new List<MonitorData>();
                IsMeasuring = true;
                startedTime = DateTime.Now;
                // Sampling is scheduled from rotatedTime, so it starts out equal to the start time
                // and the first sample falls one interval later.
                rotatedTime = startedTime;
                elapsedTime = 0;

                // Each Start creates a new worker thread, and IsMeasuring is the only thing that
                // stops it; Start has waited above for the one before.
                updateThread = new Thread(update);
                updateThread.Start();
            }
        }

        /// <summary>
        /// stop to measure
        /// </summary>
        public static void Stop()
        {
            // Only clears the flag; the worker sees it at its next check. If it is asleep, it may
            // take one more sample first (and write it when logging). Callers that need the thread
            // finished must Join it, as Start does.
            IsMeasuring = false;
        }

        /// <summary>
        /// get latest monitor datas
        /// </summary>
        /// <param name="index">start index of monitor data</param>
        /// <returns>latest monitor datas</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static List<MonitorData> GetMeasureDatas(int index)
        {
            // Copies the samples from index to the end, so a caller passes the count it already
            // has and gets only new ones; with 5 samples, index 3 returns samples 3 and 4, index 5
            // returns an empty list, and index 6 throws. After a rotation clears the list, an
            // index larger than the new count throws.
            List<MonitorData> datas = new List<MonitorData>();
            lock (measureList)
            {
                if (index <= measureList.Count)
                {
                    for (int i = index; i < measureList.Count; i++)
                    {
                        datas.Add(measureList[i]);
                    }
                }
                else
                {
                    throw new ArgumentException("Out of index of MeasureDatas");
                }
            }
            return datas;
        }

        /// <summary>
        /// check if measuring is elapsed rotation time
        /// </summary>
        /// <returns>true if rotation time have been elapsed</returns>
        private static bool isElapsedRotationTime()
        {
            // The comparison is strict, so elapsed time exactly equal to rotationTime does not yet
            // rotate.
            if (elapsedTime > rotationTime)
                return true;
            return false;
        }

        /// <summary>
        /// rotate time, interval, counter, and updated list
        /// </summary>
        private static void rotate()
        {
            // The time of the last sample becomes the new schedule anchor, and intervalCounter is
            // reset with it so the next sleep is measured from that anchor. fileCounter names the
            // next CSV file.
            rotatedTime = currentTime;
            elapsedTime = 0;
            intervalCounter = 0;
            fileCounter++;
            lock (measureList)
            {
                measureList.Clear();
            }
        }

        /// <summary>
        /// measure
        /// </summary>
        private static void measure()
        {
            // One status read feeds every field of this sample.
            var status = FWController.GetFWStatus();

            currentTime = DateTime.Now;
            elapsedTime = (currentTime - rotatedTime).TotalSeconds;
            targetFlowrate = status.CorrectedTargetFlowrate;

            lock (flowrates)
            {
                // Readings at or below half the lower rated flowrate count as 0; with a lower
                // rating of 2, a reading of 1 becomes 0 and 1.5 is kept.
                decimal flowrate = 
                    status.CurrentFlowrate > status.FlowrateRatingLower / 2 ?
                    status.CurrentFlowrate : 0;
                flowrates.Enqueue(flowrate);
                // Keeps the window at averageCount readings by dropping the oldest; with
                // averageCount of 0 the queue is emptied each time and the average reads 0.
                if (flowrates.Count > averageCount)
                    flowrates.Dequeue();
            }
            lock (pressures)
            {
                // Negative sensor values are clipped to 0 before averaging.
                decimal pressure =
                    status.PSensorValue > 0 ?
                    status.PSensorValue : 0;
                pressures.Enqueue(pressure);
                if (pressures.Count > averageCount)
                    pressures.Dequeue();
            }

            MonitorData monitorData = new MonitorData();
            // The index is the sample's position in the list since the last rotation, which is the
            // value GetMeasureDatas accepts as a start index.
            monitorData.Index = measureList.Count;
            monitorData.DateTime = currentTime;
            monitorData.ElapsedTime = elapsedTime;
            monitorData.TargetFlowrate = TargetFlowrate;
            // The stored values are the moving averages, not the raw reading taken above.
            monitorData.Flowrate = Flowrate;
            monitorData.Pressure = Pressure;
            // Config is read on every sample, so changes to advanced mode or feedback logging take
            // effect on the next sample.
            if (ConfigUtil.GetConfig().IsAdvancedMode)
            {
                monitorData.UAngle = status.InputRegisters[(int)FWConnector.InputRegister.WingUAngle];
                monitorData.DAngle = status.InputRegisters[(int)FWConnector.InputRegister.WingDAngle];
            }
            if (ConfigUtil.GetConfig().EnabledFeedbackLog)
            {
    			monitorData.FlowState = status.InputRegisters[(int)FWConnector.InputRegister.FlowState];
                monitorData.PressTune = status.PressTuneInfo[(int)FWConnectorExt.PressTuneInfo.PRESS];
                monitorData.DownRate = status.ShapeTuneInfo[(int)FWConnectorExt.ShapeTuneInfo.DOWN_RATE];
                monitorData.UpRate = status.ShapeTuneInfo[(int)FWConnectorExt.ShapeTuneInfo.UP_RATE];
            }
            // Adding under the same lock that GetMeasureDatas and rotate use keeps readers from
            // copying a list that is being changed.
            lock (measureList)
            {
                measureList.Add(monitorData);
            }
        }

        /// <summary>
        /// update without logging
        /// </summary>
        private static void updateWithoutLogging()
        {
            while (true)
            {
                if (IsMeasuring && FWController.IsConnected)
                {
                    intervalCounter++;
                    // Sample n is due n intervals after rotatedTime, so the delay does not drift;
                    // with an interval of 100, a counter of 3 and 250 ms passed, it sleeps 50 ms.
                    // When behind, the value is zero or negative and the sample is taken at once.
                    int sleeptime = interval * intervalCounter - (int)(DateTime.Now - rotatedTime).TotalMilliseconds;
                    if (sleeptime > 0)
                        Thread.Sleep(sleeptime);
                    measure();
                    // With rotation disabled, the measurement ends once rotationTime seconds have
                    // passed.
                    if (isElapsedRotationTime())
                    {
                        if (isRotationEnabled)
                            rotate();
                        else
                            break;
                    }
                }
                else
                {
                    break;
                }
            }
            // Clears the flag on every exit path of the loop, so IsMeasuring reads false once the
            // worker has finished.
            Stop();
        }

        /// <summary>
        /// update with logging
        /// </summary>
        private static void updateWithLogging()
        {

            while (true)
            {
                // Checked on every pass of the outer loop, so each rotated file finds its folder
                // even if it was removed in between.
                if (!Directory.Exists(FolderName))
                    Directory.CreateDirectory(FolderName);
                // Each file is named FileName_<start time as yyyyMMddHHmmss>_<fileCounter>.csv.
                // Files of one run share the start timestamp and differ only in the counter.
                // Disposing the writer at the end of the block flushes and closes the file before
                // the next one is opened.
                using (var csv = new CsvWriter(new StreamWriter(
                    FolderName + Path.DirectorySeparatorChar +
                    FileName + "_" + startedTime.ToString("yyyyMMddHHmmss") + "_" +
                    fileCounter + fileSuffix)))
                {
                    // Config is read once per file, and the feedback flag on LogDataMap is set
                    // before the map is registered and the header is written.
                    var config = ConfigUtil.GetConfig();
                    LogDataMap.IgnoreFeedbackLog = !config.EnabledFeedbackLog;
                    csv.Configuration.RegisterClassMap<LogDataMap>();
                    csv.WriteHeader<LogData>();
                    csv.NextRecord();

                    // The do-while takes at least one sample for each file, then continues until
                    // the time since the last rotation passes rotationTime.
                    do
                    {
                        if (IsMeasuring && FWController.IsConnected)
                        {
                            intervalCounter++;
                            // Uses the same drift-free schedule as updateWithoutLogging: the delay
                            // is how long until interval times intervalCounter milliseconds after
                            // rotatedTime.
                            int sleeptime = interval * intervalCounter
                                - (int)(DateTime.Now - rotatedTime).TotalMilliseconds;
                            if (sleeptime > 0)
                                Thread.Sleep(sleeptime);
                            measure();
                            if (isLogEnabled)
                            {
                                var logData = new LogData();

                                // The row holds the time to the millisecond, elapsed seconds
                                // rounded to 3 places, and the averaged values rounded to 2
                                // places.
                                logData.Time = currentTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
                                logData.ElapsedTime = Math.Round(elapsedTime, 3);
                                logData.TargetFlowrate = (double)Math.Round(TargetFlowrate, 2);
                                logData.Flowrate = (double)Math.Round(Flowrate, 2);
                                logData.Pressure = (double)Math.Round(Pressure, 2);
                                if (config.IsAdvancedMode)
                                {
                                    // Angles and feedback values come from a second status read,
                                    // taken after the one measure used for the averaged values in
                                    // the same row.
                                    var status = FWController.GetFWStatus();
                                    logData.UAngel = status.InputRegisters[(int)FWConnector.InputRegister.WingUAngle];
                                    logData.DAngel = status.InputRegisters[(int)FWConnector.InputRegister.WingDAngle];
                                }
                                if (config.EnabledFeedbackLog)
                                {
                                    var status = FWController.GetFWStatus();
                                    logData.FlowState = status.InputRegisters[(int)FWConnector.InputRegister.FlowState];
                                    logData.PressTune = status.PressTuneInfo[(int)FWConnectorExt.PressTuneInfo.PRESS];
                                    logData.DownRate = status.ShapeTuneInfo[(int)FWConnectorExt.ShapeTuneInfo.DOWN_RATE];
                                    logData.UpRate = status.ShapeTuneInfo[(int)FWConnectorExt.ShapeTuneInfo.UP_RATE];                                    
                                }
                                csv.WriteRecord(logData);
                                csv.NextRecord();
                            }
                        }
                        else
                        {
                            // Leaving the do-while closes the current file, and the check after
                            // the using block then ends the outer loop.
                            Stop();
                            break;
                        }
                    }
                    while (!isElapsedRotationTime());
                }
                // After each file, the worker ends when the controller is disconnected, measuring
                // was stopped, or rotation is disabled. Otherwise it rotates and opens the next
                // numbered file.
                if (!FWController.IsConnected || !IsMeasuring || !isRotationEnabled)
                    break;
                rotate();
            }
            Stop();
        }

        /// <summary>
        /// update
        /// </summary>
        private static void update()
        {
            // Only one mode is chosen per run, from the setting Start read. Any exception from
            // file I/O or status reads ends the run; it is kept for the Exception property and
            // logged, and Stop makes IsMeasuring read false.
            try
            {
                if (isLogEnabled)
                    updateWithLogging();
                else
                    updateWithoutLogging();
            }
            catch (Exception e)
            {
                Stop();
                exception = e;
                logger.Error(e, Messages.get("FWO_181"));
            }
        }
    }

    /// <summary>
    /// StatsData
    /// </summary>
    public class StatsData
    {
        /// <summary>
        /// Angle
        /// </summary>
        public int Angle { set; get; }

        /// <summary>
        /// FlowAveU
        /// </summary>
        public double FlowAveU { set; get; }

        /// <summary>
        /// FlowMaxU
        /// </summary>
        public double FlowMaxU { set; get; }

        /// <summary>
        /// FlowMinU
        /// </summary>
        public double FlowMinU { set; get; }

        /// <summary>
        /// PressAveU
        /// </summary>
        public double PressAveU { set; get; }

        /// <summary>
        /// PressMaxU
        /// </summary>
        public double PressMaxU { set; get; }

        /// <summary>
        /// PressMinU
        /// </summary>
        public double PressMinU { set; get; }

        /// <summary>
        /// FlowAveD
        /// </summary>
        public double FlowAveD { set; get; }

        /// <summary>
        /// FlowMaxD
        /// </summary>
        public double FlowMaxD { set; get; }

        /// <summary>
        /// FlowMinD
        /// </summary>
        public double FlowMinD { set; get; }

        /// <summary>
        /// PressAveD
        /// </summary>
        public double PressAveD { set; get; }

        /// <summary>
        /// PressMaxD
        /// </summary>
        public double PressMaxD { set; get; }

        /// <summary>
        /// PressMinD
        /// </summary>
        public double PressMinD { set; get; }

    }

    /// <summary>
    /// StatsData Map
    /// </summary>
    public class StatsDataMap : CsvHelper.Configuration.ClassMap<StatsData>
    {
        /// <summary>
        /// constructor
        /// </summary>
        public StatsDataMap()
        {
            // Fixes the CSV column order: angle first, then average, maximum and minimum flow and
            // pressure for U, then the same six for D.
            Map(m => m.Angle).Index(0);
            Map(m => m.FlowAveU).Index(1);
            Map(m => m.FlowMaxU).Index(2);
            Map(m => m.FlowMinU).Index(3);
            Map(m => m.PressAveU).Index(4);
            Map(m => m.PressMaxU).Index(5);
            Map(m => m.PressMinU).Index(6);
            Map(m => m.FlowAveD).Index(7);
            Map(m => m.FlowMaxD).Index(8);
            Map(m => m.FlowMinD).Index(9);
            Map(m => m.PressAveD).Index(10);
            Map(m => m.PressMaxD).Index(11);
            Map(m => m.PressMinD).Index(12);
        }
    }
}
