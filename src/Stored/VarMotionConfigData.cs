/*
 * Holds one record of motion-control configuration as 58 unsigned 16-bit values, which can be read
 * or written by property name or by a numeric slot from 0 to 57. A static table pairs each slot
 * with a property name, and Get and Set turn a slot into that name and then find the property by
 * reflection, so a caller can loop from 0 to GetSize() - 1 to copy a whole record. GetRateByName
 * returns a stored value divided by 1000. The CsvHelper map binds each property to the CSV column
 * with the same slot number, so a column position, a table slot and a Get/Set index all name the
 * same field, and the table and the map must stay in the same order.
 */
using CsvHelper.Configuration;
using System;
using System.Reflection;
using FWOperator.Stored;

namespace FWOperator.Stored {
    /// <summary>
    /// 動的制御設定情報
    /// </summary>
    public class VarMotionConfigData {

        /// <summary>Index数</summary>
        public ushort Id { get; set; }
        /// <summary>基本位置</summary>
        public ushort BasePoint { get; set; }
        /// <summary>全開位置</summary>
        public ushort OpenPoint { get; set; }
        /// <summary>切換ポイント</summary>
        public ushort SwitchPint { get; set; }

        #region 緩勾配開度

        /// <summary>登坂開始幅</summary>
        public ushort HillUpWidth { get; set; }
        /// <summary>登坂終了幅</summary>
        public ushort HillDownWidth { get; set; }
        /// <summary>頂上トルク</summary>
        public ushort HillTopRate { get; set; }
        /// <summary>谷トルク</summary>
        public ushort HillValleyRate { get; set; }
        /// <summary>点数</summary>
        public ushort HillCPCount { get; set; }
        /// <summary>位置0角度</summary>
        public ushort HillCP0Angle { get; set; }
        /// <summary>トルク0比率</summary>
        public ushort HillCP0Rate { get; set; }
        /// <summary>位置1角度</summary>
        public ushort HillCP1Angle { get; set; }
        /// <summary>トルク1比率</summary>
        public ushort HillCP1Rate { get; set; }
        /// <summary>位置2角度</summary>
        public ushort HillCP2Angle { get; set; }
        /// <summary>トルク2比率</summary>
        public ushort HillCP2Rate { get; set; }
        /// <summary>位置3角度</summary>
        public ushort HillCP3Angle { get; set; }
        /// <summary>トルク3比率</summary>
        public ushort HillCP3Rate { get; set; }
        /// <summary>位置4角度</summary>
        public ushort HillCP4Angle { get; set; }
        /// <summary>トルク4比率</summary>
        public ushort HillCP4Rate { get; set; }
        /// <summary>位置5角度</summary>
        public ushort HillCP5Angle { get; set; }
        /// <summary>トルク5比率</summary>
        public ushort HillCP5Rate { get; set; }
        /// <summary>位置6角度</summary>
        public ushort HillCP6Angle { get; set; }
        /// <summary>トルク6比率</summary>
        public ushort HillCP6Rate { get; set; }
        /// <summary>位置7角度</summary>
        public ushort HillCP7Angle { get; set; }
        /// <summary>トルク7比率</summary>
        public ushort HillCP7Rate { get; set; }
        /// <summary>位置8角度</summary>
        public ushort HillCP8Angle { get; set; }
        /// <summary>トルク8比率</summary>
        public ushort HillCP8Rate { get; set; }
        /// <summary>位置9角度</summary>
        public ushort HillCP9Angle { get; set; }
        /// <summary>トルク9比率</summary>
        public ushort HillCP9Rate { get; set; }

        #endregion

        #region 急勾配開度

        /// <summary>点数</summary>
        public ushort DownCPCount { get; set; }
        /// <summary>トルク0比率</summary>
        public ushort DownCP0Rate { get; set; }
        /// <summary>トルク1比率</summary>
        public ushort DownCP1Rate { get; set; }
        /// <summary>トルク2比率</summary>
        public ushort DownCP2Rate { get; set; }
        /// <summary>トルク3比率</summary>
        public ushort DownCP3Rate { get; set; }
        /// <summary>トルク4比率</summary>
        public ushort DownCP4Rate { get; set; }
        #endregion

        #region 山型開度
        /// <summary>切換域</summary>
        public ushort UpDownWidth { get; set; }
        /// <summary>頂上トルク</summary>
        public ushort UpTopRate { get; set; }
        /// <summary>点数</summary>
        public ushort UpCPCount { get; set; }
        /// <summary>位置0角度</summary>
        public ushort UpCP0Angle { get; set; }
        /// <summary>トルク0比率</summary>
        public ushort UpCP0Rate { get; set; }
        /// <summary>位置1角度</summary>
        public ushort UpCP1Angle { get; set; }
        /// <summary>トルク1比率</summary>
        public ushort UpCP1Rate { get; set; }
        /// <summary>位置2角度</summary>
        public ushort UpCP2Angle { get; set; }
        /// <summary>トルク2比率</summary>
        public ushort UpCP2Rate { get; set; }
        /// <summary>位置3角度</summary>
        public ushort UpCP3Angle { get; set; }
        /// <summary>トルク3比率</summary>
        public ushort UpCP3Rate { get; set; }
        /// <summary>位置4角度</summary>
        public ushort UpCP4Angle { get; set; }
        /// <summary>トルク4比率</summary>
        public ushort UpCP4Rate { get; set; }
        /// <summary>位置5角度</summary>
        public ushort UpCP5Angle { get; set; }
        /// <summary>トルク5比率</summary>
        public ushort UpCP5Rate { get; set; }
        /// <summary>位置6角度</summary>
        public ushort UpCP6Angle { get; set; }
        /// <summary>トルク6比率</summary>
        public ushort UpCP6Rate { get; set; }
        /// <summary>位置7角度</summary>
        public ushort UpCP7Angle { get; set; }
        /// <summary>トルク7比率</summary>
        public ushort UpCP7Rate { get; set; }
        /// <summary>位置8角度</summary>
        public ushort UpCP8Angle { get; set; }
        /// <summary>トルク8比率</summary>
        public ushort UpCP8Rate { get; set; }
        /// <summary>位置9角度</summary>
        public ushort UpCP9Angle { get; set; }
        /// <summary>トルク9比率</summary>
        public ushort UpCP9Rate { get; set; }

        #endregion


        /// <summary>
        /// Describes one slot: its position, the exact property name it resolves to, and whether
        /// Set narrows the incoming int to ushort or to short.
        /// </summary>
        private class DataInfo
        {
            /// <summary>
            /// Equals the entry's position in infos and the column index given to the same property
            /// in VarMotionConfigDataMap.
            /// </summary>
            public int Index { get; set; }
            /// <summary>
            /// Must match a public property name exactly, case included, because the lookups
            /// compare with string ==. A misspelled entry makes Get return 0 and makes Set change
            /// nothing, so keep the existing spellings such as SwitchPint.
            /// </summary>
            public string Name { get; set; }
            public bool IsUnsigned { get; set; }
        }

        /// <summary>
        /// Scale for GetRateByName: one stored unit reads as 0.001.
        /// </summary>
        private static decimal DENOMINATOR = 1000;

        /// <summary>
        /// Slot table in CSV column order, with entries 0 through 57. A new property must be added
        /// both here and in VarMotionConfigDataMap at the same index, or the slot loops and the CSV
        /// columns will not line up.
        /// </summary>
        private static DataInfo[] infos = new DataInfo[] {
            new DataInfo() { Index = 0, Name = "Id", IsUnsigned = true},
            new DataInfo() { Index = 1, Name = "BasePoint", IsUnsigned = true},
            new DataInfo() { Index = 2, Name = "OpenPoint", IsUnsigned = true},
            new DataInfo() { Index = 3, Name = "SwitchPint", IsUnsigned = true},
            new DataInfo() { Index = 4, Name = "HillUpWidth", IsUnsigned = true},
            new DataInfo() { Index = 5, Name = "HillDownWidth", IsUnsigned = true},
            new DataInfo() { Index = 6, Name = "HillTopRate", IsUnsigned = true},
            new DataInfo() { Index = 7, Name = "HillValleyRate", IsUnsigned = true},
            new DataInfo() { Index = 8, Name = "HillCPCount", IsUnsigned = true},
            new DataInfo() { Index = 9, Name = "HillCP0Angle", IsUnsigned = true},
            new DataInfo() { Index = 10, Name = "HillCP0Rate", IsUnsigned = true},
            new DataInfo() { Index = 11, Name = "HillCP1Angle", IsUnsigned = true},
            new DataInfo() { Index = 12, Name = "HillCP1Rate", IsUnsigned = true},
            new DataInfo() { Index = 13, Name = "HillCP2Angle", IsUnsigned = true},
            new DataInfo() { Index = 14, Name = "HillCP2Rate", IsUnsigned = true},
            new DataInfo() { Index = 15, Name = "HillCP3Angle", IsUnsigned = true},
            new DataInfo() { Index = 16, Name = "HillCP3Rate", IsUnsigned = true},
            new DataInfo() { Index = 17, Name = "HillCP4Angle", IsUnsigned = true},
            new DataInfo() { Index = 18, Name = "HillCP4Rate", IsUnsigned = true},
            new DataInfo() { Index = 19, Name = "HillCP5Angle", IsUnsigned = true},
            new DataInfo() { Index = 20, Name = "HillCP5Rate", IsUnsigned = true},
            new DataInfo() { Index = 21, Name = "HillCP6Angle", IsUnsigned = true},
            new DataInfo() { Index = 22, Name = "HillCP6Rate", IsUnsigned = true},
            new DataInfo() { Index = 23, Name = "HillCP7Angle", IsUnsigned = true},
            new DataInfo() { Index = 24, Name = "HillCP7Rate", IsUnsigned = true},
            new DataInfo() { Index = 25, Name = "HillCP8Angle", IsUnsigned = true},
            new DataInfo() { Index = 26, Name = "HillCP8Rate", IsUnsigned = true},
            new DataInfo() { Index = 27, Name = "HillCP9Angle", IsUnsigned = true},
            new DataInfo() { Index = 28, Name = "HillCP9Rate", IsUnsigned = true},
            new DataInfo() { Index = 29, Name = "DownCPCount", IsUnsigned = true},
            new DataInfo() { Index = 30, Name = "DownCP0Rate", IsUnsigned = true},
            new DataInfo() { Index = 31, Name = "DownCP1Rate", IsUnsigned = true},
            new DataInfo() { Index = 32, Name = "DownCP2Rate", IsUnsigned = true},
            new DataInfo() { Index = 33, Name = "DownCP3Rate", IsUnsigned = true},
            new DataInfo() { Index = 34, Name = "DownCP4Rate", IsUnsigned = true},
            new DataInfo() { Index = 35, Name = "UpDownWidth", IsUnsigned = true},
            new DataInfo() { Index = 36, Name = "UpTopRate", IsUnsigned = true},
            new DataInfo() { Index = 37, Name = "UpCPCount", IsUnsigned = true},
            new DataInfo() { Index = 38, Name = "UpCP0Angle", IsUnsigned = true},
            new DataInfo() { Index = 39, Name = "UpCP0Rate", IsUnsigned = true},
            new DataInfo() { Index = 40, Name = "UpCP1Angle", IsUnsigned = true},
            new DataInfo() { Index = 41, Name = "UpCP1Rate", IsUnsigned = true},
            new DataInfo() { Index = 42, Name = "UpCP2Angle", IsUnsigned = true},
            new DataInfo() { Index = 43, Name = "UpCP2Rate", IsUnsigned = true},
            new DataInfo() { Index = 44, Name = "UpCP3Angle", IsUnsigned = true},
            new DataInfo() { Index = 45, Name = "UpCP3Rate", IsUnsigned = true},
            new DataInfo() { Index = 46, Name = "UpCP4Angle", IsUnsigned = true},
            new DataInfo() { Index = 47, Name = "UpCP4Rate", IsUnsigned = true},
            new DataInfo() { Index = 48, Name = "UpCP5Angle", IsUnsigned = true},
            new DataInfo() { Index = 49, Name = "UpCP5Rate", IsUnsigned = true},
            new DataInfo() { Index = 50, Name = "UpCP6Angle", IsUnsigned = true},
            new DataInfo() { Index = 51, Name = "UpCP6Rate", IsUnsigned = true},
            new DataInfo() { Index = 52, Name = "UpCP7Angle", IsUnsigned = true},
            new DataInfo() { Index = 53, Name = "UpCP7Rate", IsUnsigned = true},
            new DataInfo() { Index = 54, Name = "UpCP8Angle", IsUnsigned = true},
            new DataInfo() { Index = 55, Name = "UpCP8Rate", IsUnsigned = true},
            new DataInfo() { Index = 56, Name = "UpCP9Angle", IsUnsigned = true},
            new DataInfo() { Index = 57, Name = "UpCP9Rate", IsUnsigned = true}
        };

        /// <summary>
        /// Gives 58 for the table above, the exclusive upper bound for the index passed to Get and
        /// Set.
        /// </summary>
        public static int GetSize()
        {
            return infos.Length;
        }
    
        /// <summary>
        /// プロパティ値を取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int Get(int index)
        {
            // Stays 0 if no property name matches; every name in infos has a property, so this
            // only matters if the table and the class drift apart.
            int value = 0;
            Type type = this.GetType();
            // Type.GetProperties does not promise any order, so the code matches by name instead
            // of by position in this array.
            PropertyInfo[] pInfos = type.GetProperties();
            // The loop does not break on a match. Property names are unique, so at most one
            // assignment happens, and every call scans all public properties.
            for (int i = 0; i < pInfos.Length; i++)
            {
                // An index outside 0..57 throws IndexOutOfRangeException here, on the first pass
                // of the loop.
                if (pInfos[i].Name == infos[index].Name)
                {
                    // Every property is ushort, so the conversion widens without loss and the
                    // result is in 0..65535.
                    value = Convert.ToInt32(pInfos[i].GetValue(this));
                }
            }
            return value;
        }

        /// <summary>
        /// プロパティ値を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetByName(string name)
        {
            // An unknown name, including one with different letter case, returns 0, which cannot
            // be told apart from a stored zero.
            int value = 0;
            Type type = this.GetType();
            PropertyInfo[] pInfos = type.GetProperties();
            for (int i = 0; i < pInfos.Length; i++)
            {
                // Any public property of the class can be read this way, not only those listed in
                // infos; all of them are ushort, so the conversion below cannot fail.
                if (pInfos[i].Name == name)
                {
                    value = Convert.ToInt32(pInfos[i].GetValue(this));
                }
            }
            return value;
        }
        /// <summary>
        /// プロパティ値を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public decimal GetRateByName(string name)
        {
            // Divides the raw value by 1000 and keeps three decimal places; for example, a stored
            // 1250 gives 1.25 and a stored 5 gives 0.005.
            return Math.Round((decimal)GetByName(name) / DENOMINATOR, 3);
        }

        /// <summary>
        /// プロパティの値をセットする
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Set(int index, int value)
        {
            // Uses the same name lookup as Get, so an out-of-range index throws, and a name
            // missing from the class leaves the object unchanged.
            Type type = this.GetType();
            PropertyInfo[] pInfos = type.GetProperties();
            for (int i = 0; i < pInfos.Length; i++)
            {
                if (pInfos[i].Name == infos[index].Name)
                {
                    // The table entry decides the width that the int is narrowed to before it is
                    // stored.
                    if (infos[index].IsUnsigned)
                    {
                        // PropertyInfo.SetValue needs a boxed value of exactly the property's
                        // type, so the int must be cast to ushort first. In the default unchecked
                        // context, values outside 0..65535 wrap: 70000 is stored as 4464 and -1 as
                        // 65535.
                        pInfos[i].SetValue(this, (ushort)value);
                    }
                    else
                    {
                        pInfos[i].SetValue(this, (short)value);
                    }
                }
            }
        }
    }

    /// <summary>
    /// マッピングクラス
    /// </summary>
    public class VarMotionConfigDataMap : ClassMap<VarMotionConfigData>
    {
        /// <summary>
        /// Reads and writes CSV fields by column position, not by header name. Each Index here must
        /// equal the slot number of the same property in infos, so that a parsed row lines up with
        /// Get and Set.
        /// </summary>
        public VarMotionConfigDataMap()
        {
            // Columns 0 to 3 hold the four shared values that come before the three point groups.
            Map(m => m.Id).Index(0);
            Map(m => m.BasePoint).Index(1);
            Map(m => m.OpenPoint).Index(2);
            Map(m => m.SwitchPint).Index(3);
            // Columns 4 to 28 form the Hill group: four scalar values, a count at column 8, then
            // ten angle/rate pairs. Pair n puts its angle at column 9 + 2n and its rate at the
            // next column, so pair 9 uses columns 27 and 28.
            Map(m => m.HillUpWidth).Index(4);
            Map(m => m.HillDownWidth).Index(5);
            Map(m => m.HillTopRate).Index(6);
            Map(m => m.HillValleyRate).Index(7);
            Map(m => m.HillCPCount).Index(8);
            Map(m => m.HillCP0Angle).Index(9);
            Map(m => m.HillCP0Rate).Index(10);
            Map(m => m.HillCP1Angle).Index(11);
            Map(m => m.HillCP1Rate).Index(12);
            Map(m => m.HillCP2Angle).Index(13);
            Map(m => m.HillCP2Rate).Index(14);
            Map(m => m.HillCP3Angle).Index(15);
            Map(m => m.HillCP3Rate).Index(16);
            Map(m => m.HillCP4Angle).Index(17);
            Map(m => m.HillCP4Rate).Index(18);
            Map(m => m.HillCP5Angle).Index(19);
            Map(m => m.HillCP5Rate).Index(20);
            Map(m => m.HillCP6Angle).Index(21);
            Map(m => m.HillCP6Rate).Index(22);
            Map(m => m.HillCP7Angle).Index(23);
            Map(m => m.HillCP7Rate).Index(24);
            Map(m => m.HillCP8Angle).Index(25);
            Map(m => m.HillCP8Rate).Index(26);
            Map(m => m.HillCP9Angle).Index(27);
            Map(m => m.HillCP9Rate).Index(28);
            // Columns 29 to 34 form the Down group: a count followed by five rates, with no angle
            // columns.
            Map(m => m.DownCPCount).Index(29);
            Map(m => m.DownCP0Rate).Index(30);
            Map(m => m.DownCP1Rate).Index(31);
            Map(m => m.DownCP2Rate).Index(32);
            Map(m => m.DownCP3Rate).Index(33);
            Map(m => m.DownCP4Rate).Index(34);
            // Columns 35 to 57 form the Up group: two scalar values, a count at column 37, then
            // ten pairs with the angle at column 38 + 2n and the rate at the next column, so pair
            // 9 uses columns 56 and 57.
            Map(m => m.UpDownWidth).Index(35);
            Map(m => m.UpTopRate).Index(36);
            Map(m => m.UpCPCount).Index(37);
            Map(m => m.UpCP0Angle).Index(38);
            Map(m => m.UpCP0Rate).Index(39);
            Map(m => m.UpCP1Angle).Index(40);
            Map(m => m.UpCP1Rate).Index(41);
            Map(m => m.UpCP2Angle).Index(42);
            Map(m => m.UpCP2Rate).Index(43);
            Map(m => m.UpCP3Angle).Index(44);
            Map(m => m.UpCP3Rate).Index(45);
            Map(m => m.UpCP4Angle).Index(46);
            Map(m => m.UpCP4Rate).Index(47);
            Map(m => m.UpCP5Angle).Index(48);
            Map(m => m.UpCP5Rate).Index(49);
            Map(m => m.UpCP6Angle).Index(50);
            Map(m => m.UpCP6Rate).Index(51);
            Map(m => m.UpCP7Angle).Index(52);
            Map(m => m.UpCP7Rate).Index(53);
            Map(m => m.UpCP8Angle).Index(54);
            Map(m => m.UpCP8Rate).Index(55);
            Map(m => m.UpCP9Angle).Index(56);
            // Column 57 is the last one, so a full row has 58 fields, the same number that GetSize
            // returns.
            Map(m => m.UpCP9Rate).Index(57);
        }
    }

}
