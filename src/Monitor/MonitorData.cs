/*
 * One monitor sample in memory with an index and timestamp, storing readings as decimal and tuning
 * values as ushort.
 */
using System;

namespace FWOperator.Monitor
{
    public class MonitorData
    {
        public int Index;
        public DateTime DateTime;
        public double ElapsedTime;
        public decimal TargetFlowrate;
        public decimal Flowrate;
        public decimal Pressure;
        public int UAngle;
        public int DAngle;
        public int FlowState;
        public ushort PressTune;
        public ushort DownRate;
        public ushort UpRate;
    }
}
