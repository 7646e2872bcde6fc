using System.Collections.Generic;
using System.IO;
using System.Linq;
using CsvHelper;
using FWOperator.FW;
using FWOperator.Stored;

namespace FWOperator.Form
{
    /// <summary>
    /// TunedData設定画面 (11件 × 9レジスタ、10番は固定モード用)
    /// </summary>
    public partial class TunedDataForm : System.Windows.Forms.Form
    {
        private const int TUNED_DATA_COUNT = 11;

        /// <summary>
        /// Reads the 11 tuned-data blocks from the device; Modbus exceptions go to the caller.
        /// Returns null while disconnected.
        /// </summary>
        public static List<TunedData> LoadParams()
        {
            var datas = new List<TunedData>();
            for (ushort id = 0; id < TUNED_DATA_COUNT; id++)
            {
                ushort[] regs = FWController.GetTunedDataParamsSync(id);
                if (regs == null)
                {
                    return null;
                }
                datas.Add(new TunedData(regs));
            }
            return datas;
        }

        public static void SaveParam(int id, TunedData data)
        {
            var values = new ushort[TunedData.GetSize()];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = data.GetUshort(i);
            }
            FWController.SetTunedDataParamsSync((ushort)id, values);
        }

        public static void SaveParams(List<TunedData> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                SaveParam(i, datas[i]);
            }
        }

        public static List<TunedData> ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<TunedDataMap>();
                return reader.GetRecords<TunedData>().ToList();
            }
        }

        public static void StoreCSV(List<TunedData> datas, string fileName)
        {
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.Configuration.RegisterClassMap<TunedDataMap>();
                writer.WriteRecords(datas);
            }
        }
    }
}
