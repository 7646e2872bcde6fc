/*
 * Holds one set of nine tuned int values, filled from a ushort register list, from CSV through
 * TunedDataMap, or field by field by index. The static infos table gives each index a property
 * name and whether the raw 16-bit word is unsigned; PressConstB is the only signed one. The ushort
 * constructor and SetUshort widen words to int using that flag, and GetUshort narrows them back,
 * so register words round-trip. Get and Set move plain ints with no conversion.
 */
using CsvHelper.Configuration;
using System;

namespace FWOperator.Stored
{
    /// <summary>
    /// TunedData設定
    /// </summary>
    public class TunedData
    {
        /// <summary>
        /// Every property is an int, even where infos marks it unsigned, so unsigned words from 0
        /// to 65535 fit without a change of sign.
        /// </summary>
        public int Id { get; set; }
        public int FlowCorrectRate { get; set; }
        public int BackPressConstA { get; set; }
        public int PressConstA { get; set; }
        public int PressConstB { get; set; }
        public int DownHillConstA { get; set; }
        public int DownHillConstB { get; set; }
        public int UpHillConstA { get; set; }
        public int UpHillConstB { get; set; }
        

        public TunedData()
        {
        }

        /// <summary>
        /// The list needs at least as many entries as the class has public properties, nine, or
        /// list[i] throws. The i-th reflected property is paired with infos[i] and list[i] by
        /// position, not by name.
        /// </summary>
        public TunedData(ushort[] list)
        {
            var propertyinfos = this.GetType().GetProperties();

            for (int i = 0; i < propertyinfos.Length; i++)
            {
                // For example, the word 65535 becomes 65535 for an unsigned field and -1 for
                // PressConstB.
                if (infos[i].IsUnsigned)
                {
                    propertyinfos[i].SetValue(this, (int)list[i]);
                }
                else
                {
                    propertyinfos[i].SetValue(this, (int)(short)list[i]);
                }
            }

        }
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
            // Nine here, one per row of infos.
            return infos.Length;
        }

        /// <summary>
        /// プロパティ値を取得する
        /// 例：Get(0) → this.Id
        /// </summary>
        public int Get(int index)
        {
            int value = 0;

            var propertyinfos = this.GetType().GetProperties();

            for (int i = 0; i < propertyinfos.Length; i++)
            {
                if (propertyinfos[i].Name == infos[index].Name)
                {
                    // Convert.ToInt32 of an int property returns it as stored, with no 16-bit
                    // narrowing. The result stays 0 when no property name matches.
                    value = System.Convert.ToInt32(propertyinfos[i].GetValue(this));
                }
            }
            return value;
        }

        /// <summary>
        /// Returns the low 16 bits of the field for writing as a register word, or 0 when the name
        /// matches no property.
        /// </summary>
        public ushort GetUshort(int index)
        {
            ushort value = 0;

            var propertyinfos = this.GetType().GetProperties();

            for (int i = 0; i < propertyinfos.Length; i++)
            {
                if (propertyinfos[i].Name == infos[index].Name)
                {
                    int v = System.Convert.ToInt32(propertyinfos[i].GetValue(this));
                    if (infos[index].IsUnsigned)
                    {
                        value = (ushort) v;
                    }
                    else
                    {
                        // For example, PressConstB of -1 gives 65535, and an unsigned field of
                        // 70000 keeps only its low 16 bits, 4464.
                        value = (ushort) (short) v;
                    }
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
                    // Stores the int as given, so a value outside 16 bits stays until GetUshort
                    // cuts it.
                    propertyinfos[i].SetValue(this, value);
                }
            }
        }

        public void SetUshort(int index, ushort value)
        {
            var propertyinfos = this.GetType().GetProperties();

            for (int i = 0; i < propertyinfos.Length; i++)
            {
                if (propertyinfos[i].Name == infos[index].Name)
                {
                    // Same widening as the ushort constructor, but the property is found by name
                    // through infos[index] rather than by position.
                    if (infos[index].IsUnsigned)
                    {
                        propertyinfos[i].SetValue(this, (int)value);
                    }
                    else
                    {
                        propertyinfos[i].SetValue(this, (int)(short)value);
                    }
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
              new DataInfo{Index = 1, Name = "FlowCorrectRate", IsUnsigned = true },
              new DataInfo{Index = 2, Name = "BackPressConstA" , IsUnsigned = true },
              new DataInfo{Index = 3, Name = "PressConstA", IsUnsigned = true },
              new DataInfo{Index = 4, Name = "PressConstB", IsUnsigned = false },
              new DataInfo{Index = 5, Name = "DownHillConstA", IsUnsigned = true },
              new DataInfo{Index = 6, Name = "DownHillConstB" , IsUnsigned = true },
              new DataInfo{Index = 7, Name = "UpHillConstA", IsUnsigned = true },
              new DataInfo{Index = 8, Name = "UpHillConstB", IsUnsigned = true },
          };
    }
    /// <summary>
    /// TunedDataのCSVクラスマップ
    /// </summary>
    public class TunedDataMap : ClassMap<TunedData>
    {
        /// <summary>
        /// CSVレイアウトとの対応関係
        /// プロパティを増やしたら必ずここに記載する
        /// 表示順を変更する場合は、TunedData.infosの字下げを変更して調整する
        /// </summary>
        public TunedDataMap()
        {
            // 各プロパティの追記省略は不可とする
            Map(m => m.Id).Index(0);
            // Column numbers match the infos indexes, so the CSV order and the index order of Get
            // and Set agree.
            Map(m => m.FlowCorrectRate).Index(1);
            Map(m => m.BackPressConstA).Index(2);
            Map(m => m.PressConstA).Index(3);
            Map(m => m.PressConstB).Index(4);
            Map(m => m.DownHillConstA).Index(5);
            Map(m => m.DownHillConstB).Index(6);
            Map(m => m.UpHillConstA).Index(7);
            Map(m => m.UpHillConstB).Index(8);
        }
    }

}
