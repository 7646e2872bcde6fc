/*
 * A preset of one flow rate and three pulsation values, all ints, mapped by CsvHelper to CSV
 * columns 0 to 3 in the order declared.
 */
using CsvHelper.Configuration;

namespace FWOperator.Stored
{
    public class PresetData
    {
        public int Flowrate { get; set; }
        public int Pulsation1 { get; set; }
        public int Pulsation2 { get; set; }
        public int Pulsation3 { get; set; }

        public PresetData()
        {
        }
    }

    public class PresetDataMap : ClassMap<PresetData>
    {
        public PresetDataMap()
        {
            // CSVのレイアウトとの対応関係を明記
            Map(m => m.Flowrate).Index(0);
            Map(m => m.Pulsation1).Index(1);
            Map(m => m.Pulsation2).Index(2);
            Map(m => m.Pulsation3).Index(3);
        }
    }
}
