/*
 * Holds one waveform speed setting of fourteen numbers, read and written as a CSV row through
 * SpeedConfigDataMap, with index-based access through Get and Set. The static infos table maps
 * each index to a property name and flags whether the value is unsigned; ConstB is the only signed
 * one. Set converts an int to the property's type using that flag, and Get returns every value as
 * an int. A caller can therefore move values through int without knowing the property types.
 */
using CsvHelper.Configuration;
using System;
using System.Security.Cryptography.X509Certificates;

namespace FWOperator.Stored
{
    /// <summary>
    /// 振動数設定
    /// 波形データ
    /// </summary>
    public class SpeedConfigData
    {
        // ここにプロパティを追加する
        public uint Id { get; set; }            // 番号
        public uint ARR { get; set; }           // 1周期分のカウンタ
        public uint Prescaler { get; set; }     // カウンタへのクロックパルス分周比
        public uint Multiply { get; set; }      // パルス幅伸長比
        public uint MultiplyInDetect { get; set; }      // パルス幅伸長比　カウンタ検出1周期
        public uint StartupPrescaler { get; set; }     // 起動時パルスカウントの分周比
        public uint StepOfPrescaler {get; set;}     // 起動時パルスカウントの分周比調整幅　256で１
        public uint Exciation { get; set; }     // 波形の調整値
        public uint ConstA { get; set; }        // サーボ制御係数定数A
        /// <summary>
        /// The only signed field. Set narrows values for it to 16 bits before storing.
        /// </summary>
        public int ConstB { get; set; }        // サーボ制御係数定数B
        public uint MaxMilli { get; set; }      // 最大流速
        public uint MaxMicro { get; set; }      // 最大流速の小数点から下五桁の数
        public uint MinMilli { get; set; }      // 最小流速
        public uint MinMicro { get; set; }      // 最小流速の小数点から下五桁の数

        /// <summary>
        /// Index is documentation only; lookups go by array position in infos.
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
            // Fourteen here, one per row of infos.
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

            // Each call reflects over all public properties and compares names, so an infos name
            // that matches no property leaves the result at 0.
            for (int i = 0; i < propertyinfos.Length; i++)
            {
                if (propertyinfos[i].Name == infos[index].Name)
                {
                    // Values above int.MaxValue come back as the int that Set was given.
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
                    // For example, Set(9, 65535) stores ConstB as -1, and Set(9, 40000) stores
                    // -25536, because the value is first cut to a 16-bit short. Unsigned fields
                    // take the int's bit pattern, so Set(1, -1) makes ARR 4294967295.
                    if (infos[index].IsUnsigned)
                    {
                        propertyinfos[i].SetValue(this, (uint)value);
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
              new DataInfo{Index = 1, Name = "ARR", IsUnsigned = true },
              new DataInfo{Index = 2, Name = "Prescaler" , IsUnsigned = true },
              new DataInfo{Index = 3, Name = "Multiply", IsUnsigned = true },
              new DataInfo{Index = 4, Name = "MultiplyInDetect", IsUnsigned = true },
              new DataInfo{Index = 5, Name = "StartupPrescaler" , IsUnsigned = true },
              new DataInfo{Index = 6, Name = "StepOfPrescaler", IsUnsigned = true },
              new DataInfo{Index = 7, Name = "Exciation", IsUnsigned = true },
              new DataInfo{Index = 8, Name = "ConstA", IsUnsigned = true },
              new DataInfo{Index = 9, Name = "ConstB", IsUnsigned = false },
              new DataInfo{Index = 10, Name = "MaxMilli", IsUnsigned = true },
              new DataInfo{Index = 11, Name = "MaxMicro", IsUnsigned = true },
              new DataInfo{Index = 12, Name = "MinMilli", IsUnsigned = true },
              new DataInfo{Index = 13, Name = "MinMicro", IsUnsigned = true }
            };

    }

    /// <summary>
    /// 波形系データのCSVクラスマップ
    /// </summary>
    internal class SpeedConfigDataMap : ClassMap<SpeedConfigData>
    {
        /// <summary>
        /// CSVレイアウトとの対応関係
        /// プロパティを増やしたら必ずここに記載する
        /// 表示順を変更する場合は、SpeedConfigData.infosの字下げを変更して調整する
        /// </summary>
        public SpeedConfigDataMap()
        {
            // 各プロパティの追記省略は不可とする
            Map(m => m.Id).Index(0);
            // Column numbers follow the infos indexes, so the CSV column order and the index order
            // of Get and Set agree.
            Map(m => m.ARR).Index(1);
            Map(m => m.Prescaler).Index(2);
            Map(m => m.Multiply).Index(3);
            Map(m => m.MultiplyInDetect).Index(4);
            Map(m => m.StartupPrescaler).Index(5);
            Map(m => m.StepOfPrescaler).Index(6);
            Map(m => m.Exciation).Index(7);
            Map(m => m.ConstA).Index(8);
            Map(m => m.ConstB).Index(9);
            Map(m => m.MaxMilli).Index(10);
            Map(m => m.MaxMicro).Index(11);
            Map(m => m.MinMilli).Index(12);
            Map(m => m.MinMicro).Index(13);
        }
    }

}
