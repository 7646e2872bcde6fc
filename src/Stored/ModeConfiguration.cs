/*
 * Holds one mode row of uint ids, read and written as a CSV row through ModeConfigDataMap, with
 * index-based access to the same fields. Get, Set and GetSize use the static infos table, where
 * the entry at each position names the property for that index. Each call finds the property by
 * reflection. The CSV column numbers in the map follow the same order as the infos indexes.
 */
using CsvHelper.Configuration;
using System;

namespace FWOperator.Stored
{
    /// <summary>
    /// モード設定
    /// モード番号、各パルス波形の番号、TuneDataの番号
    /// </summary>
    public class ModeConfigData
    {
        // ここにプロパティを追加する
        public uint Id { get; set; }
        public uint SpeedConfigId { get; set; }
        public uint WingMotionId { get; set; }
        public uint ShapeDownId { get; set; }
        public uint ShapeUpId { get; set; }
        public uint TunedDataId { get; set; }
        /// <summary>
        /// Stored as a uint number like the other fields, not as a bool.
        /// </summary>
        public uint IsReadOnly { get; set; }

        /// <summary>
        /// Index is documentation only; lookups use the array position in infos.
        /// </summary>
        private class DataInfo
        {
            public int Index { get; set; } // indexは省略不可とする
            public string Name { get; set; } // プロパティと一致させること
            public bool IsUnsigned { get; set; }
        }

        /*
         * プロパティの要素数を取得
         */
        public static int GetSize()
        {
            // Seven here, so callers can loop over indexes 0 to GetSize() - 1.
            return infos.Length;
        }
        /// <summary>
        /// プロパティ値を取得する
        /// 例：Get(0) → this.Id
        /// </summary>
        public int Get(int index)
        {
            // Stays 0 when no property has the name in infos. An index outside infos throws
            // IndexOutOfRangeException.
            int value = 0;

            var propertyinfos = this.GetType().GetProperties();

            for (int i = 0; i < propertyinfos.Length; i++)
            {
                if (propertyinfos[i].Name == infos[index].Name)
                {
                    // Values above int.MaxValue come back as the int that Set was given, e.g.
                    // 4294967295 as -1.
                    value = unchecked((int)System.Convert.ToInt64(propertyinfos[i].GetValue(this)));
                }
            }
            return value;
        }

        /// <summary>
        /// プロパティ値を設定する
        /// 例：Set(0, value) → this.Id = value
        /// </summary>
        public void Set(int index, int value)
        {
            var propertyinfos = this.GetType().GetProperties();

            for (int i = 0; i < propertyinfos.Length; i++)
            {
                if (propertyinfos[i].Name == infos[index].Name)
                {
                    // Every field is uint, so the value is cast without checking IsUnsigned. For
                    // example, -1 is stored as 4294967295, which Get returns as -1 again.
                    propertyinfos[i].SetValue(this, (uint)value);
                }
            }
        }

        // 字下げ：表示順をインデックス値に詰める必要があるため、必ず表示順をインデックス値にして記述する
        // プロパティを追加・削除した場合はDataInfoの要素も追加・削除すること
        // インデックス値を変設定した場合で表示順を変える場合はDataInfoのプロパティを並び替えること
        // 項目名には別名をつけてもよいが、与える悪影響を考慮すること
        // DataInfoのName値はプロパティと一致させること
        private static DataInfo[] infos =
          {
              new DataInfo{Index = 0, Name = "Id", IsUnsigned = true },
              new DataInfo{Index = 1, Name = "SpeedConfigId", IsUnsigned = true },
              new DataInfo{Index = 2, Name = "WingMotionId", IsUnsigned = true },
              new DataInfo{Index = 3, Name = "ShapeDownId", IsUnsigned = true },
              new DataInfo{Index = 4, Name = "ShapeUpId", IsUnsigned = true },
              new DataInfo{Index = 5, Name = "TunedDataId", IsUnsigned = true },
              new DataInfo{Index = 6, Name = "IsReadOnly", IsUnsigned = true },
          };
    }

    /// <summary>
    /// CsvHelper map that binds each property to a zero-based column, using the same numbers as the
    /// infos indexes.
    /// </summary>
    public class ModeConfigDataMap : ClassMap<ModeConfigData>
    {
        /// <summary>
        /// CSVレイアウトとの対応関係
        /// プロパティを増やしたら必ずここに記載する
        /// 表示順を変更する場合は、ModeConfigData.infosの字下げを変更して調整する
        /// </summary>
        public ModeConfigDataMap()
        {
            // 各プロパティの追記省略は不可とする
            Map(m => m.Id).Index(0);
            Map(m => m.SpeedConfigId).Index(1);
            Map(m => m.WingMotionId).Index(2);
            Map(m => m.ShapeDownId).Index(3);
            Map(m => m.ShapeUpId).Index(4);
            Map(m => m.TunedDataId).Index(5);
            Map(m => m.IsReadOnly).Index(6);
        }
    }
}
