/*
 * One row of the monitor log as read from or written to CSV: time text, elapsed time, flow and
 * pressure values, then six feedback values.
 */
namespace FWOperator.Monitor
{
    public class LogData
    {
        public string Time { get; set; }
        public double ElapsedTime { get; set; }
        public double TargetFlowrate { get; set; }
        public double Flowrate { get; set; }
        public double Pressure { get; set; }
        public int UAngel { get; set; }
        public int DAngel { get; set; }
        public int FlowState { get; set; }
        public double PressTune { get; set; }
        public double DownRate { get; set; }
        public double UpRate { get; set; }
    }
}
