/*
 * Maps LogData to fixed CSV columns 0 to 10; when IgnoreFeedbackLog is true, columns 5 to 10 are
 * skipped and only the first five are used.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace FWOperator.Monitor
{
    public class LogDataMap: ClassMap<LogData>
    {
        /// <summary>
        /// Read only in the constructor, so it must be set before the map is created.
        /// </summary>
        public static bool IgnoreFeedbackLog;
        public LogDataMap()
        {
            Map(m => m.Time).Index(0);
            Map(m => m.ElapsedTime).Index(1);
            Map(m => m.TargetFlowrate).Index(2);
            Map(m => m.Flowrate).Index(3);
            Map(m => m.Pressure).Index(4);
            Map(m => m.UAngel).Index(5).Ignore(IgnoreFeedbackLog);
            Map(m => m.DAngel).Index(6).Ignore(IgnoreFeedbackLog);
            Map(m => m.FlowState).Index(7).Ignore(IgnoreFeedbackLog);
            Map(m => m.PressTune).Index(8).Ignore(IgnoreFeedbackLog);
            Map(m => m.DownRate).Index(9).Ignore(IgnoreFeedbackLog);
            Map(m => m.UpRate).Index(10).Ignore(IgnoreFeedbackLog);

        }
    }
}
