/*
 * Measurement and logging settings stored in config.xml. ConfigUtil's defaults are Interval 100,
 * AverageCount 1, rotation off at 600 seconds, auto logging off, folder C:\Temp and file fwlog.
 */
namespace FWOperator.Config
{
    public class MeasurementConfig
    {
        public int    Interval         { get; set; }
        public int    AverageCount     { get; set; }
        public bool   IsRotationEnabled   { get; set; }
        public int    RotationSeonds      { get; set; }
        public bool   IsAutoLogging    { get; set; }
        public string LogFolder        { get; set; }
        public string LogFile          { get; set; }
    }
}
