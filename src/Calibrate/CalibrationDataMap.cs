/*
 * CalibrationData holds one calibration record: an entry time and type, the machine serial number,
 * analog output end points, A/B constant pairs for flowrate, pressure and volume, and two wing
 * values. CalibrationDataMap tells CsvHelper to bind each property to a fixed column position, so
 * a row is read or written as 17 columns, numbered 0 to 16, in the order mapped below.
 */
using CsvHelper.Configuration;

namespace FWOperator.Calibrate
{
    public class CalibrationData
    {
        //### History
        public string DateTime { get; set; }
        public string Type { get; set; }

        // Machine information
        public string SerialNo { get; set; }

        //### CalibrationData
        // Constant for analog output
        public int AnalogFlowrate4mA { get; set; }
        public int AnalogFlowrate20mA { get; set; }
        public int AnalogPSensor4mA { get; set; }
        public int AnalogPSensor20mA { get; set; }
        public int AnalogVolumeMin { get; set; }
        public int AnalogVolumeMax { get; set; }

        // Number used for calculating value of flowrate, pressure, total volume
        public int FlowrateConstA { get; set; }
        public int FlowrateConstB { get; set; }
        public int PSensorConstA { get; set; }
        public int PSensorConstB { get; set; }
        public int VolumeConstA { get; set; }
        public int VolumeConstB { get; set; }

        // sens hole
        public int WingU {get;set;}
        public int WingD {get;set;}
    }

    /// <summary>
    /// Every property is bound by index, not by header name, so the column order in the file must
    /// match exactly. Inserting a column here shifts every later index.
    /// </summary>
    public class CalibrationDataMap : ClassMap<CalibrationData>
    {
        public CalibrationDataMap()
        {
            Map(m => m.DateTime).Index(0);
            Map(m => m.Type).Index(1);
            Map(m => m.SerialNo).Index(2);
            // Indexes 3 to 16 are int properties, so a non-numeric cell in any of these columns
            // fails conversion when the row is read.
            Map(m => m.AnalogFlowrate4mA).Index(3);
            Map(m => m.AnalogFlowrate20mA).Index(4);
            Map(m => m.AnalogPSensor4mA).Index(5);
            Map(m => m.AnalogPSensor20mA).Index(6);
            Map(m => m.AnalogVolumeMin).Index(7);
            Map(m => m.AnalogVolumeMax).Index(8);
            Map(m => m.FlowrateConstA).Index(9);
            Map(m => m.FlowrateConstB).Index(10);
            Map(m => m.PSensorConstA).Index(11);
            Map(m => m.PSensorConstB).Index(12);
            Map(m => m.VolumeConstA).Index(13);
            Map(m => m.VolumeConstB).Index(14);
            Map(m => m.WingU).Index(15);
            Map(m => m.WingD).Index(16);
        }
    }
}
