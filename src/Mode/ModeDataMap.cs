/*
 * CsvHelper class map that fixes ModeData columns by position, not header name: Id in column 0 and
 * Mode0 through Mode9 in columns 1 to 10.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace FWOperator.Mode
{
    public class ModeDataMap: ClassMap<ModeData>
    {
        public ModeDataMap()
        {
            Map(m => m.Id).Index(0);
            Map(m => m.Mode0).Index(1);
            Map(m => m.Mode1).Index(2);
            Map(m => m.Mode2).Index(3);
            Map(m => m.Mode3).Index(4);
            Map(m => m.Mode4).Index(5);
            Map(m => m.Mode5).Index(6);
            Map(m => m.Mode6).Index(7);
            Map(m => m.Mode7).Index(8);
            Map(m => m.Mode8).Index(9);
            Map(m => m.Mode9).Index(10);
        }
    }
}
