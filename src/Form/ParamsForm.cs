/*
 * Lets the user view, edit, import, export and write the device's parameter set in a two-column
 * name/value grid. On load the form copies the raw 16-bit values from FWController's status into
 * the items list and binds the grid to that list through a BindingList. The seven signed
 * parameters are shown as negative numbers when their top bit is set. The Read and Load buttons
 * overwrite the grid's value column from a CSV file or from a device read, and Store writes the
 * grid out as CSV. Save checks items against the ranges table by position, then casts each value
 * back to an unsigned 16-bit register and sends the whole set. Each loop here walks parameter
 * index, enum value, grid row and ranges entry with the same index, so all four must line up.
 */
using CsvHelper;
using CsvHelper.Configuration;
using FWOperator.FW;
using FWOperator.Stored;
using ModbusMaster;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FWOperator.Form
{
    public partial class ParamsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Inclusive bounds for one parameter: a value equal to min or max passes validate. The
        /// name field labels the entry, but validate matches entries by array position, not by this
        /// field.
        /// </summary>
        private class ParamRange
        {
            public FWConnectorExt.Params name { get; set; }
            public int min { get; set; }
            public int max { get; set; }
        }
        // データグリッドビューに表示する用のデータリストクラス
        private class ParamItem
        {
            // ?データプロパティ

            /// <summary>
            /// パラメータ名
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 値
            /// </summary>
            public int Value { get; set; }
        }

        // クラス変数
        // ?ロガー
        private static Logger logger = LogManager.GetCurrentClassLogger();

        // パラメータリスト
        List<ParamItem> items = new List<ParamItem>();
        /// <summary>
        /// One entry per parameter in enum order, so ranges[i] applies to grid row i. Signed
        /// parameters have bounds inside -32768..32767 and unsigned ones inside 0..65535. Most
        /// entries are tighter: for example, a MOTOR_GEAR of 400 is rejected because max is 360,
        /// and a DEGITAL_VALUE_RESOLUTION of 40000 is rejected because max is 32767.
        /// </summary>
        ParamRange[] ranges = {
            new ParamRange(){ name = FWConnectorExt.Params.PRODUCT_TYPE, min= 0, max= 65535 },              /* 機種 */
            new ParamRange(){ name = FWConnectorExt.Params.SERIAL_PRODUCT, min= 0, max= 65535 },            /* シリアル製品 */
            new ParamRange(){ name = FWConnectorExt.Params.SERIAL_YEAR, min= 0, max= 65535 },               /* シリアル生産年 */
            new ParamRange(){ name = FWConnectorExt.Params.SERIAL_MONTH, min= 0, max= 65535 },              /* シリアル生産月 */
            new ParamRange(){ name = FWConnectorExt.Params.SERIAL_NUMBER, min= 0, max= 65535 },             /* シリアル連番 */
            new ParamRange(){ name = FWConnectorExt.Params.INCLUDED_FLOWMETER, min= 0, max= 3 },            /* 内蔵流量計 */
            new ParamRange(){ name = FWConnectorExt.Params.INCLUDED_PSENSOR, min= 0, max= 3 },              /* 内蔵圧力センサ */
            new ParamRange(){ name = FWConnectorExt.Params.INCLUDED_PANEL, min= 0, max= 1 },                /* 内蔵パネル */
            new ParamRange(){ name = FWConnectorExt.Params.INCLUDED_COVER_CONTROL, min= 0, max= 1 },        /* 内蔵カバー制御 */
            new ParamRange(){ name = FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION, min= -32768, max= 32767 }, /* デジタル値分解能 */
            new ParamRange(){ name = FWConnectorExt.Params.PHOTOINTERRUPTER_U_PULSE, min= 0, max= 3599 },  /* フォトインタラプタU パルス */
            new ParamRange(){ name = FWConnectorExt.Params.PHOTOINTERRUPTER_D_PULSE, min= 0, max= 3599 },  /* フォトインタラプタD パルス */
            new ParamRange(){ name = FWConnectorExt.Params.MOTOR_GEAR, min= 0, max= 360 },                  /* モータ歯数 */
            new ParamRange(){ name = FWConnectorExt.Params.WING_RELEASE, min= 0, max= 1799 },               /* 弁解放角 */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_RATING_UPPER_MILLI, min= 0, max= 999 },  /* 流量計定格上限値整数部 */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_RATING_UPPER_MICRO, min= 0, max= 999 },   /* 流量計定格上限値小数部 */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_RATING_LOWER_MILLI, min= 0, max= 999 },  /* 流量計定格下限値整数部 */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_RATING_LOWER_MICRO, min= 0, max= 999 },   /* 流量計定格下限値小数部 */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_CONST_A, min= 0, max= 65535 },             /* 流量計定数A */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_CONST_B, min= -32768, max= 32767 },       /* 流量計定数B */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_EXT_CONST_A, min= 0, max= 65535 },        /* 流量計拡張定数A */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_EXT_CONST_B, min= -32768, max= 32767 },  /* 流量計拡張定数B */
            new ParamRange(){ name = FWConnectorExt.Params.FMETER_LATENCY, min= 0, max= 1000 },             /* 流量計レイテンシ */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_RATING_UPPER, min= 100, max= 1000 },     /* 圧力センサ定格上限値 */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_RATING_LOWER, min= -1000, max= 1000 },   /* 圧力センサ定格下限値 */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_CONST_A, min= 0, max= 65535 },            /* 圧力センサ定数A */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_CONST_B, min= -32768, max= 32767 },      /* 圧力センサ定数B */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_EXT_CONST_A, min= 0, max= 65535 },       /* 圧力センサ拡張定数A */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_EXT_CONST_B, min= -32768, max= 32767 }, /* 圧力センサ拡張定数B */
            new ParamRange(){ name = FWConnectorExt.Params.PSENSOR_LATENCY, min= 0, max= 1000 },            /* 圧力センサレイテンシ */
            new ParamRange(){ name = FWConnectorExt.Params.MODBUS_TYPE, min= 0, max= 2 },                   /* MODBUS方式 */
            new ParamRange(){ name = FWConnectorExt.Params.MODBUS_WRITE_UNLOCK, min= 0, max= 1 },           /* MODBUS書換解除 */
            new ParamRange(){ name = FWConnectorExt.Params.VOLUME_CONST_A, min= 0, max= 65535 },            /* 積算流量換算式係数A */
            new ParamRange(){ name = FWConnectorExt.Params.VOLUME_CONST_B, min= -32768, max= 32767 },       /* 積算流量換算式係数B */
            new ParamRange(){ name = FWConnectorExt.Params.FLOW_OUT_CONST_A, min= 0, max= 65535 },          /* 流量出力フルスケール時アナログ出力値 */
            new ParamRange(){ name = FWConnectorExt.Params.FLOW_OUT_CONST_B, min= 0, max= 65535 },          /* 流量出力ゼロ時アナログ出力値 */
            new ParamRange(){ name = FWConnectorExt.Params.PRESS_OUT_CONST_A, min= 0, max= 65535 },         /* 圧力出力フルスケール時アナログ出力値 */
            new ParamRange(){ name = FWConnectorExt.Params.PRESS_OUT_CONST_B, min= 0, max= 65535 },         /* 圧力出力ゼロ時アナログ出力値 */
            new ParamRange(){ name = FWConnectorExt.Params.COVER_HOLD, min= 0, max= 1000 },                 /* カバーホールド時間 */
            new ParamRange(){ name = FWConnectorExt.Params.IS_WRITE_MODE, min= 0, max= 65535 },             /* 書換モード管理 */
            new ParamRange(){ name = FWConnectorExt.Params.EXIST_FLOW_CHECK_PER, min= 0, max= 100 },        /* 気泡流量チェック頻度 */
            new ParamRange(){ name = FWConnectorExt.Params.CTM_FLOW_REPETITION, min= 0, max= 1 },          /* CTMの流量判定変更 */
        };
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamsForm()
        {
            // Builds the grid and buttons and wires their handlers. The grid stays empty until the
            // Load event fills it.
            InitializeComponent();
        }

        #region パラメータ符号判定
        /// <summary>
        /// パラメータ符号判定
        /// </summary>
        /// <param name="i">パラメータインデックス</param>
        /// <returns>符号付の場合：true、符号なしの場合：false</returns>
        private static bool isSigned(int i)
        {
            var ret = false;
            // The index is compared with the numeric values of the enum members. This assumes
            // parameter index i equals the value of the matching FWConnectorExt.Params member, the
            // same assumption that Enum.GetName(..., i) makes elsewhere in this class.
            switch (i)
            {
                // These seven parameters are stored as raw 16-bit registers but mean signed values.
                // Every other parameter is read as unsigned from 0 to 65535.
                case (int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION:
                case (int)FWConnectorExt.Params.FMETER_CONST_B:
                case (int)FWConnectorExt.Params.FMETER_EXT_CONST_B:
                case (int)FWConnectorExt.Params.PSENSOR_RATING_LOWER:
                case (int)FWConnectorExt.Params.PSENSOR_CONST_B:
                case (int)FWConnectorExt.Params.PSENSOR_EXT_CONST_B:
                case (int)FWConnectorExt.Params.VOLUME_CONST_B:
                    ret = true;
                    break;
                default:
                    break;
            }
            // Any index not listed, including one beyond the enum, is treated as unsigned.
            return ret;

        }
        #endregion

        /// <summary>
        /// フォームロード時の初期化処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterForm_Load(object sender, EventArgs e)
        {
            var status = FWController.GetFWStatus();
            // If the status has no parameter array, the grid is bound to an empty list and shows
            // no rows.
            if (status.Params != null)
            {
                for (int i = 0; i < status.Params.Length; i++)
                {
                    // 表示データ生成（最初から符号付き16ビット値で生成する）
                    if (isSigned(i))
                    {
                        // Casting to short reinterprets the 16-bit value as two's complement. For
                        // example, a stored 65535 shows as -1 and 32768 shows as -32768, so the
                        // value falls inside the signed bounds in ranges.
                        items.Add(new ParamItem
                        {
                            Name = Enum.GetName(typeof(FWConnectorExt.Params), i),
                            Value = (short)status.Params[i]
                        });
                    }
                    else
                    {
                        // Unsigned parameters keep their 0..65535 value unchanged.
                        items.Add(new ParamItem
                        {
                            Name = Enum.GetName(typeof(FWConnectorExt.Params), i),
                            Value = (int)status.Params[i]
                        });
                    }
                }
            }
            // データグリッドビュー
            // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
            ParamsDataGrid.DataSource = new System.ComponentModel.BindingList<ParamItem>(items) { AllowNew = false, AllowRemove = false };
            // The name column is locked, so only Value can be edited. Edits land in the ParamItem
            // objects held in items, which SaveButton_Click reads.
            ParamsDataGrid.Columns[0].ReadOnly = true;
        }

        /// <summary>
        /// Saveボタン用の、設定する前の入力値検証
        /// </summary>
        /// <param name="datas">配列ないにある値を検証する</param>
        private void validate(List<ParamsData> datas)
        {
            // 値を範囲検証
            for (int i = 0; i < datas.Count; i++)
            {
                // datas[i] is checked against ranges[i] by position and the Name field is not
                // consulted, so the list must be in parameter order.
                var value = datas[i].Value;
                // 範囲外ならここで弾く
                if (value < ranges[i].min)
                {
                    // The message is shown here because the caller's ArgumentException handler
                    // only logs at debug level. The throw stops validation at the first bad value
                    // and prevents the write.
                    System.Windows.Forms.MessageBox.Show("最小値未満を指定しています。value=" + value + ", min=" + ranges[i].min);
                    throw new ArgumentException("最小値未満を指定しています。value=" + value + ", min=" + ranges[i].min);
                }
                if (value > ranges[i].max)
                {
                    System.Windows.Forms.MessageBox.Show("最大値を超えて指定しています。value=" + value + ", max=" + ranges[i].max);
                    throw new ArgumentException("最大値を超えて指定しています。value=" + value + ", max=" + ranges[i].max);
                }
            }
        }

        /// <summary>
        /// DataGridView クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterDataGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A negative row or column index means a header cell was clicked, which has no value
            // to edit.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (ParamsDataGrid.Columns[e.ColumnIndex].GetType() == typeof(System.Windows.Forms.DataGridViewTextBoxColumn))
            {
                // Enters edit mode on a single click with the cell text selected. BeginEdit does
                // nothing for the read-only name column.
                ParamsDataGrid.BeginEdit(true);
            }
        }

        /// <summary>
        /// CSVを読み込む
        ///
        /// csvのレイアウトはUTF-8 ヘッダ有「0,Name,Value」
        /// ヘッダが無いと先頭行が消えるので有効にしてください。
        /// </summary>
        /// <param name="fileName">CSVファイルパス</param>
        /// <returns>パラメータデータリスト</returns>
        public static List<ParamsData> ReadCSV(string fileName)
        {

            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                // The map must be registered before GetRecords, since it controls how CSV columns
                // bind to ParamsData properties.
                reader.Configuration.RegisterClassMap<ParamsDataMap>();
                // GetRecords is lazy, so ToList reads every row before the using block disposes
                // the reader.
                return reader.GetRecords<ParamsData>().ToList();
            }
        }

        /// <summary>
        /// CSVを保存する
        ///
        /// csvのレイアウトはUTF-8 ヘッダあり「Index,Name,Value」
        /// </summary>
        /// <param name="datas">保存するデータ</param>
        /// <param name="fileName">保存先</param>
        public static void StoreCSV(List<ParamsData> datas, string fileName)
        {
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                // Records are written in list order, so the row order in the file follows the
                // grid's row order. ReadCSVButton_Click later reads it back by that position.
                writer.WriteRecords(datas);
            }
        }

        /// <summary>
        /// パラメータデータを読み込む
        /// </summary>
        /// <returns>
        /// 読み込んだデータ
        /// </returns>
        public static List<ParamsData> LoadParams()
        {
            // The sync call comes before GetFWStatus, so the parameter array is read after that
            // call has finished.
            FWController.GetParamsSync();
            var status = FWController.GetFWStatus();
            // Builds the same signed/unsigned view as the form's Load handler, but as ParamsData,
            // the type that StoreCSV and SaveParams take.
            var readDatas = new List<ParamsData>(status.Params.Length);
            // List化する
            for (int i = 0; i < status.Params.Length; i++)
            {
                // 最初から符号付き16ビット値で生成する
                if (isSigned(i))
                {
                    // Signed parameters become short, e.g. 65526 becomes -10. The list therefore
                    // round-trips through SaveParams unchanged, since -10 goes back out as 65526.
                    readDatas.Add(new ParamsData
                    {
                        Name = Enum.GetName(typeof(FWConnectorExt.Params), i),
                        Value = (short)status.Params[i]
                    });
                }
                else
                {
                    readDatas.Add(new ParamsData
                    {
                        Name = Enum.GetName(typeof(FWConnectorExt.Params), i),
                        Value = (int)status.Params[i]
                    });
                }
            }
            return readDatas;
        }

        /// <summary>
        /// パラメータデータを保存する
        /// </summary>
        public static void SaveParams(List<ParamsData> datas)
        {
            // One register per entry, in list order; the whole array is sent in a single call.
            var sets = new ushort[datas.Count];
            // Casting an int to ushort in the default unchecked context keeps the low 16 bits. A
            // signed -1 goes out as 65535 and -32768 as 32768, while values in 0..65535 pass
            // through unchanged, so no sign handling is needed here.
            for (int i = 0; i < sets.Length; i++)
            {
                // ここでは符号付きをしない
                sets[i] = (ushort)(datas[i].Value);
            }
            // SaveParams has no handler of its own, so any exception thrown here, including the
            // Modbus ones, reaches SaveButton_Click's catch blocks.
            FWController.SetParamsSync(sets);
        }

        /// <summary>
        /// [Button]Readボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadCSVButton_Click(object sender, EventArgs e)
        {
            // The status is used only for the parameter count, which sets how many grid rows are
            // filled from the file.
            var status = FWController.GetFWStatus();
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = Common.ShowMessages.get("File_Extensions");
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // File rows are matched to grid rows by position. A file with fewer rows than
                    // parameters throws inside the loop, and the rows already assigned before that
                    // point stay changed.
                    var records = ReadCSV(openFileDialog.FileName);

                    // リストデータをデータグリッドビューに表示
                    for (int i = 0; i < status.Params.Length; i++)
                    {
                        if (isSigned(i))
                        {
                            // The cast accepts either form in the file: for a signed parameter,
                            // 65535 becomes -1.
                            ParamsDataGrid[1, i].Value = (short)records[i].Value;
                        }
                        else
                        {
                            // For an unsigned parameter, the cast turns -1 into 65535.
                            ParamsDataGrid[1, i].Value = (ushort)records[i].Value;
                        }
                    }
                }
                catch (Exception ae)
                {
                    // Any failure, such as an unreadable file, bad CSV or too few rows, is shown
                    // and logged, and the form stays open.
                    System.Windows.Forms.MessageBox.Show("Error reading Params file. reason=" + ae.Message);
                    logger.Warn(ae, "Error reading Params file. reason=" + ae.Message);
                }
            }
        }

        /// <summary>
        /// [Button]Storeボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StoreCSVButton_Click(object sender, EventArgs e)
        {
            // The data is read from the grid cells rather than from items, for as many rows as the
            // status has parameters.
            var status = FWController.GetFWStatus();
            var datas = new List<ParamsData>();
            for (int i = 0; i < status.Params.Length; i++)
            {
                var param = new ParamsData();
                param.Name = ParamsDataGrid[0, i].Value.ToString();
                // The cell value is converted to int through its text, so a signed value such as
                // -1 is written to the file as -1, not 65535.
                param.Value = int.Parse(ParamsDataGrid[1, i].Value.ToString());
                datas.Add(param);
            }

            var saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // This is only the suggested name. OverwritePrompt makes the dialog ask before an
            // existing file is replaced.
            saveFileDialog.FileName = "Params.csv";
            saveFileDialog.Filter = Common.ShowMessages.get("File_Extensions");
            saveFileDialog.OverwritePrompt = true;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                StoreCSV(datas, saveFileDialog.FileName);
            }
        }

        /// <summary>
        ///   LoadButton() イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">e</param>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            // The status is taken before the read; the loop below reads its parameter array after
            // GetParamsSync returns.
            var status = FWController.GetFWStatus();
            try
            {
                // 接続されている場合
                if (FWController.IsConnected)
                {
                    // When not connected, nothing is read and the grid keeps its current values.
                    FWController.GetParamsSync();

                    // リストデータをデータグリッドビューに表示
                    for (int i = 0; i < status.Params.Length; i++)
                    {
                        // 符号付き表示
                        if (isSigned(i))
                        {
                            // Same 16-bit reinterpretation as on form load, e.g. 65535 shows as
                            // -1.
                            ParamsDataGrid[1, i].Value = (short)status.Params[i];
                        }
                        else
                        {
                            // Unsigned values go into the cell unchanged.
                            ParamsDataGrid[1, i].Value = status.Params[i];
                        }
                    }

                }
            }
            catch (ModbusDataLinkException mse)
            {
                // A data-link failure is shown with message FWO_204 and logged at Info level.
                System.Windows.Forms.MessageBox.Show(Common.Messages.get("FWO_204", mse.Message));
                logger.Info(Common.Messages.get("FWO_204", mse.Message));
            }
            catch (ModbusApplicationException mae)
            {
                // A Modbus exception response is shown with its function code and exception code,
                // and logged as a warning.
                System.Windows.Forms.MessageBox.Show(Common.Messages.get("FWO_220", mae.FunctionCode.ToString(), mae.ExceptionCode.ToString()));
                logger.Warn(mae, Common.Messages.get("FWO_220", mae.FunctionCode.ToString(), mae.ExceptionCode.ToString()));
            }
            catch (ArgumentException ae)
            {
                // An ArgumentException is only logged; this handler shows no message.
                logger.Debug(ae, "Illegal argument");
            }
        }

        /// <summary>
        ///   SaveButton() イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">e</param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The write-mode flag is read from this status and combined with the connection state
            // below.
            var status = FWController.GetFWStatus();
            try
            {
                // パラメータ
                var param = items.Select(item => new ParamsData() { Value = item.Value, Name = item.Name }).ToList();
                // Validation runs before the connection check, so out-of-range values are reported
                // even when nothing would be written. On failure it shows a message and throws,
                // which skips the write.
                validate(param);
                // 接続されている場合、または、ライトモードONの場合
                if (FWController.IsConnected || status.IsWriteMode)
                {
                    // When neither connected nor in write mode, the values are validated but not
                    // sent.
                    SaveParams(param);
                }
            }
            catch (ModbusDataLinkException mse)
            {
                System.Windows.Forms.MessageBox.Show(Common.Messages.get("FWO_204", mse.Message));
                logger.Info(Common.Messages.get("FWO_204", mse.Message));
            }
            catch (ModbusApplicationException mae)
            {
                System.Windows.Forms.MessageBox.Show(Common.Messages.get("FWO_220", mae.FunctionCode.ToString(), mae.ExceptionCode.ToString()));
                logger.Warn(mae, Common.Messages.get("FWO_220", mae.FunctionCode.ToString(), mae.ExceptionCode.ToString()));
            }
            catch (ArgumentException ae)
            {
                // An ArgumentException from validate has already shown its message, so only a
                // debug log is added here.
                logger.Debug(ae, "Illegal argument");
            }
        }
    }
}
