/*
 * One name and integer value pair, mapped by CsvHelper to the first two CSV columns in that order.
 */
using CsvHelper.Configuration;

namespace FWOperator.Stored
{
    public class ParamsData
    {
        public string Name { get; set; }
        public int Value { get; set; }

        public ParamsData()
        {
        }
    }

    public class ParamsDataMap : ClassMap<ParamsData>
    {
        public ParamsDataMap()
        {
            // CSVのレイアウトとの対応関係を明記
            Map(m => m.Name).Index(0);
            Map(m => m.Value).Index(1);
        }
    }
}
