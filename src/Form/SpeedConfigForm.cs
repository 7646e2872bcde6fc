using System.Collections.Generic;
using System.IO;
using System.Linq;
using CsvHelper;
using FWOperator.FW;
using FWOperator.Stored;

namespace FWOperator.Form
{
    /// <summary>
    /// 振動数設定画面 (10件 × 14レジスタ)
    /// </summary>
    public partial class SpeedConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the 10 speed configs from the device; Modbus exceptions go to the caller.
        /// </summary>
        public static List<SpeedConfigData> LoadParams()
        {
            FWController.GetSpeedConfigParamsSync();
            return FWController.GetFWStatus().SpeedConfigs;
        }

        /// <summary>
        /// Writes one speed config; ConstB goes out as its 16-bit two's complement.
        /// </summary>
        public static void SaveParam(int id, SpeedConfigData data)
        {
            var values = new ushort[SpeedConfigData.GetSize()];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (ushort)data.Get(i);
            }
            FWController.SetSpeedConfigParamsSync((ushort)id, values);
        }

        public static void SaveParams(List<SpeedConfigData> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                SaveParam(i, datas[i]);
            }
        }

        public static List<SpeedConfigData> ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<SpeedConfigDataMap>();
                return reader.GetRecords<SpeedConfigData>().ToList();
            }
        }

        public static void StoreCSV(List<SpeedConfigData> datas, string fileName)
        {
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.Configuration.RegisterClassMap<SpeedConfigDataMap>();
                writer.WriteRecords(datas);
            }
        }
    }
}
