/*
 * Loads mode name sets from a Shift JIS CSV file named modes in the working directory and keeps
 * them in a static list. Save writes the whole list back. Get and Save both fill that cache on
 * first use. When no row has the requested Id, Get builds a set from built-in English or Japanese
 * names, chosen by the current UI culture. Callers receive the cached ModeData objects themselves,
 * so changes to a returned object show up in the cache.
 */
using CsvHelper;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FWOperator.Mode
{
    public class ModeManager
    {
        private const int MODE_SIZE = 10;
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Null until the first Get or Save. A missing file leaves it as an empty list, so the file
        /// is not read again until Save writes it.
        /// </summary>
        private static List<ModeData> modes = null;

        private const string JA_JP = "ja-JP";
        /// <summary>
        /// Returns ja-JP only when the UI culture name is exactly ja-JP, and otherwise the Id of
        /// the first default row, so a culture named plain ja gets the English set.
        /// </summary>
        private static string GetCulture()
        {
            string surfix = "";
            if (CultureInfo.CurrentUICulture.ToString() == JA_JP)
            {
                surfix = JA_JP;
            }
            return surfix;
        }

        private static ModeData[] defaults =
        {
            new ModeData() { Id="", Mode0="Flash", Mode1="RTT", Mode2="PreTuned-RTT-1", Mode3="PreTuned-RTT-2", Mode4="PreTuned-RTT-3", Mode5="PreTuned-RTT-4", Mode6="PreTuned-RTT-5", Mode7="PreTuned-RTT-6", Mode8="PreTuned-RTT-7", Mode9="PreTuned-RTT-8", Mode10="Fixed Mode" },
            new ModeData() { Id=JA_JP, Mode0="脱気モード", Mode1="RTT送液モード", Mode2="PT送液モード-1", Mode3="PT送液モード-2", Mode4="PT送液モード-3", Mode5="PT送液モード-4", Mode6="PT送液モード-5", Mode7="PT送液モード-6", Mode8="PT送液モード-7", Mode9="PT送液モード-8", Mode10="定値送液モード" }
        };

        private static ModeData GetDefaultModeData(string id)
        {
            string surfix = GetCulture();

            // A fresh object is built so that setting Id and filling Names later never changes the
            // shared defaults.
            ModeData data = new ModeData();

            foreach (ModeData mode in defaults)
            {
                if (mode.Id == surfix)
                {
                    data.Id = id;
                    data.Mode0 = mode.Mode0;
                    data.Mode1 = mode.Mode1;
                    data.Mode2 = mode.Mode2;
                    data.Mode3 = mode.Mode3;
                    data.Mode4 = mode.Mode4;
                    data.Mode5 = mode.Mode5;
                    data.Mode6 = mode.Mode6;
                    data.Mode7 = mode.Mode7;
                    data.Mode8 = mode.Mode8;
                    data.Mode9 = mode.Mode9;
                    data.Mode10 = mode.Mode10;
                }
            }
            return data;

        }

        private static string GetFilePath()
        {
            var directory = Directory.GetCurrentDirectory();
            return $"{directory}{Path.DirectorySeparatorChar}modes";
        }

        /// <summary>
        /// Only a missing file is caught and gives an empty list; any other read or parse error
        /// reaches the caller of Get or Save.
        /// </summary>
        private static List<ModeData> ReadFromCSV()
        {
            List<ModeData> list = new List<ModeData>();

            try
            {
                using (var reader = new CsvReader(new StreamReader(GetFilePath(), Encoding.GetEncoding("shift_jis"))))
                {
                    var records = reader.GetRecords<ModeData>();
                    list = new List<ModeData>();
                    foreach (var data in records)
                    {
                        list.Add(data);
                    }
                }
            }catch(FileNotFoundException ex)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("Could not read modes file.", ex);
                }
            }
            return list;
        }

        public static ModeData Get(string id)
        {
            if (modes == null)
            {
                modes = ReadFromCSV();
            }

            ModeData data = null;

            // The first row with a matching Id wins. A default built for an unknown Id is not
            // cached, so it is rebuilt on every call.
            foreach (ModeData mode in modes)
            {
                if (mode.Id == id)
                {
                    data = mode;
                    break;
                }
            }

            if (data == null)
            {
                data = GetDefaultModeData(id);
            }

            // Clearing matters because the cached object is returned on every call; without it, a
            // second Get would leave 22 names.
            data.Names.Clear();
            data.Names.Add(data.Mode0);
            data.Names.Add(data.Mode1);
            data.Names.Add(data.Mode2);
            data.Names.Add(data.Mode3);
            data.Names.Add(data.Mode4);
            data.Names.Add(data.Mode5);
            data.Names.Add(data.Mode6);
            data.Names.Add(data.Mode7);
            data.Names.Add(data.Mode8);
            data.Names.Add(data.Mode9);
            data.Names.Add(data.Mode10);

            return data;
        }

        public static void Save(ModeData mode)
        {
            if (modes == null)
            {
                modes = ReadFromCSV();
            }

            // Every row with a matching Id is replaced and size counts only the rows kept. If size
            // equals the cache count, nothing matched and the mode is appended; for example, three
            // rows with one match give size 2, so nothing is appended.
            var records = new List<ModeData>();
            int size = 0;

            foreach (ModeData modeData in modes)
            {
                if (modeData.Id == mode.Id)
                {
                    records.Add(mode);
                }
                else
                {
                    records.Add(modeData);
                    size++;
                }
            }
            if (modes.Count == size)
            {
                records.Add(mode);
            }

            modes = records;

            // Overwrites the file with the whole cache rather than appending, so the file mirrors
            // the list just built.
            using (var writer = new CsvWriter(new StreamWriter(GetFilePath(), false, Encoding.GetEncoding("shift_jis"))))
            {
                writer.WriteRecords(modes);
            }
        }
    }
}
