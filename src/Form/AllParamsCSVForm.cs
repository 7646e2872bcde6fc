/*
 * Moves seven parameter groups between CSV files in one folder and the connected FW, either one
 * group at a time or all checked groups in one batch. Each group has a checkbox, a file-name box,
 * individual Read and Store buttons and a state label; a file name starting with '/' is joined to
 * the BaseFolder text. Reading passes what a group's ReadCSV returns to its SaveParams, and
 * storing passes what its LoadParams returns to StoreCSV with the target path. The batch handlers
 * clear every state label, require FWController.IsConnected, ask for confirmation, then handle the
 * groups in a fixed order, recording each outcome in its label. File, I/O and CSV errors go to
 * HandleException so they do not stop later groups, and the checkbox handlers set the per-group
 * flags that both the batch loops and the controls' Enabled state follow.
 */
using FWOperator.FW;
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CsvHelper;

namespace FWOperator.Form
{
    public partial class AllParamsCSVForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Progress states for a group's state label; SetState turns each one into a Japanese text
        /// and a background color.
        /// </summary>
        enum LabelState
        {
            /// <summary>
            /// Empty text and default color; every label gets this at the start of a batch.
            /// </summary>
            Clear,
            /// <summary>
            /// Set just before a group's ReadCSV call, in the default control color.
            /// </summary>
            Reading,
            /// <summary>
            /// Set only after SaveParams has returned without throwing; shown light green.
            /// </summary>
            Read,
            /// <summary>
            /// Set in a batch read's catch path, before HandleException shows the details; shown
            /// light pink.
            /// </summary>
            FailedReding,
            /// <summary>
            /// Set just before a group's LoadParams and StoreCSV calls, in the default control
            /// color.
            /// </summary>
            Storing,
            /// <summary>
            /// Set only after StoreCSV has returned without throwing; shown light green.
            /// </summary>
            Stored,
            /// <summary>
            /// Set in a batch store's catch path, before HandleException runs; shown light pink.
            /// </summary>
            FailedStoring
        }
        
        /// <summary>
        /// NLog logger for this class, shared by all instances of the form.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public AllParamsCSVForm()
        {
            // Creates the controls and attaches their handlers; it must run before anything
            // touches a control, including the Enabled property setters below.
            InitializeComponent();
        }

        /// <summary>
        /// Resolves a group's file name against the folder text. Only a name whose first character
        /// is '/' is appended to the folder: folder C:\data with /Params.csv gives
        /// C:\data/Params.csv. Any other name, an empty one included, is returned unchanged, so
        /// Params.csv is taken relative to the process's current directory and a full path is used
        /// as it is.
        /// </summary>
        private string GetAbsoluteFileName(string folderName, string fileName)
        {
            // IsNullOrEmpty is tested first so that fileName[0] is never read on an empty box.
            if (!string.IsNullOrEmpty(fileName) && fileName[0] == '/')
            {
                // Plain concatenation with no separator handling: a folder text ending in a
                // separator, such as C:\data\, gives C:\data\/Params.csv.
                return folderName + fileName;
            }
            return fileName;
        }

        /// <summary>
        /// Returns true when the file may be written: at once if it does not exist, otherwise only
        /// if the user clicks OK. Only the individual Store buttons use this; the batch store asks
        /// once for all existing files instead.
        /// </summary>
        private bool ConfirmOverwriting(string fileName)
        {
            if (File.Exists(fileName))
            {
                // Cancel, or closing the box, returns false and the caller then writes nothing.
                if (MessageBox.Show($"{fileName}は存在します.上書きしますか？",
                        "上書き確認",
                        MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// ファイル系Exceptionの処理
        /// </summary>
        /// <param name="e"></param>
        private void HandleException(Exception e, string fileName)
        {
            // FileNotFoundException is tested before IOException because it derives from
            // IOException; in the other order its message with the missing path would never be
            // shown.
            if (e is FileNotFoundException)
            {
                // The path shown is the one carried by the exception itself.
                MessageBox.Show("ファイルが存在しません \n"  + (e as FileNotFoundException).FileName);
            }
            else if (e is UnauthorizedAccessException || e is IOException)
            {
                // A missing folder or a file held open by another program.
                MessageBox.Show(e.Message);
            }
            else if (e is CsvHelperException)
            {
                // Failures raised by CsvHelper end up here, with the library's reason text
                // appended.
                MessageBox.Show("ファイルのフォーマットが正しくありません \n理由=" + (e as CsvHelperException).Message);
            }
            else
            {
                // Any other type is rethrown. Callers invoke this from their own catch block, so
                // the exception leaves the click handler; in a batch, the groups after it and the
                // final message are then skipped.
                throw e;
            }
        }

        /// <summary>
        /// ラベルの状態設定
        /// </summary>
        /// <param name="label"></param>
        /// <param name="state"></param>
        private void SetState(Label label, LabelState state)
        {
            // Each case sets both text and color, so a label only ever shows the last state
            // applied: in-progress states use the default color, success light green, failure
            // light pink.
            switch (state)
            {
                case LabelState.Clear:
                    label.Text = "";
                    label.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case LabelState.Reading:
                    label.Text = "読み込み中";
                    label.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case LabelState.Read:
                    label.Text = "読み込み成功";
                    label.BackColor = System.Drawing.Color.LightGreen;
                    break;
                case LabelState.FailedReding:
                    label.Text = "読込み失敗";
                    label.BackColor = System.Drawing.Color.LightPink;
                    break;
                case LabelState.Storing:
                    label.Text = "保存中";
                    label.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case LabelState.Stored:
                    label.Text = "保存成功";
                    label.BackColor = System.Drawing.Color.LightGreen;
                    break;
                case LabelState.FailedStoring:
                    label.Text = "保存失敗";
                    label.BackColor = System.Drawing.Color.LightPink;
                    break;
            }
        }

        /// <summary>
        /// Lets the user pick the base folder through a file dialog and writes the chosen folder
        /// into FolderTextBox.
        /// </summary>
        private void FolderButton_Click(object sender, EventArgs e)
        {
            string InitialDirectory;
            try
            {
                // The dialog opens at the full form of the current folder text.
                InitialDirectory = Path.GetFullPath(FolderTextBox.Text);
            }
            catch (Exception)
            {
                // GetFullPath throws on text it cannot turn into a path, such as an empty box; the
                // dialog then opens in a パラメータ subfolder of the current directory.
                InitialDirectory = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar.ToString() + "パラメータ" + Path.DirectorySeparatorChar.ToString();
            }

            // An OpenFileDialog acts as a folder picker: with name validation and the file-exists
            // check turned off, the placeholder file name can be accepted as typed, while
            // CheckPathExists still requires the folder to exist.
            using (var dialog = new OpenFileDialog
            {
                FileName = "Folder Selection",
                Filter = "Folder|.",
                ValidateNames = false,
                CheckFileExists = false,
                CheckPathExists = true,
                InitialDirectory = InitialDirectory
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // GetDirectoryName strips the placeholder name and keeps the folder, e.g.
                    // C:\data\Folder Selection becomes C:\data, which has no trailing separator
                    // for the '/name' joining in GetAbsoluteFileName.
                    FolderTextBox.Text = Path.GetDirectoryName(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// ファイル名取得
        /// </summary>
        /// <returns></returns>
        string[] GetFileNames()
        {
            // All seven resolved paths, in the same order the batch handlers process the groups,
            // whatever the checkboxes say.
            return new[]
            {
                GetAbsoluteFileName(FolderTextBox.Text, PresetTextBox.Text),
                GetAbsoluteFileName(FolderTextBox.Text, ModeConfigTextBox.Text),
                GetAbsoluteFileName(FolderTextBox.Text, SpeedTextBox.Text),
                GetAbsoluteFileName(FolderTextBox.Text, VarMotionConfigTextBox.Text),
                GetAbsoluteFileName(FolderTextBox.Text, TunedDataTextBox.Text),
                GetAbsoluteFileName(FolderTextBox.Text, ParamsTextBox.Text),
                GetAbsoluteFileName(FolderTextBox.Text, ExtParamsTextBox.Text)
            };
        }

        /// <summary>
        /// 存在するファイル名取得
        /// </summary>
        /// <returns></returns>
        string[] GetExistFileNames()
        {
            // Existing files among all seven, checkbox state ignored; StoreButton_Click lists them
            // in its overwrite prompt.
            return GetFileNames().Where(
                        (string fileName) =>
                        {
                            return File.Exists(fileName);
                        }).ToArray();
        }

        /// <summary>
        /// 存在しないファイル名取得
        /// </summary>
        /// <returns></returns>
        string[] GetNotExistFileNames()
        {
            // Missing files among all seven, checkbox state ignored; ReadButton_Click lists them
            // before skipping them.
            return GetFileNames().Where(
                        (string fileName) =>
                        {
                            return !File.Exists(fileName);
                        }).ToArray();
        }

        /// <summary>
        /// Reads the Preset CSV on its own. Unlike the batch read, it neither checks
        /// FWController.IsConnected nor asks for confirmation, and it leaves the state label as it
        /// is.
        /// </summary>
        private void ReadPresetButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, PresetTextBox.Text);
            try
            {
                // ReadCSV is evaluated first, so a missing or malformed file raises before
                // SaveParams is called.
                PresetConfigForm.SaveParams(PresetConfigForm.ReadCSV(fileName));
                // Reached only when both calls returned without throwing.
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                // File and CSV errors end in a message box; other types are rethrown out of this
                // handler.
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Same pattern as the Preset read: ReadCSV result to ModeConfigInternalForm.SaveParams,
        /// with no connection check or confirmation.
        /// </summary>
        private void ReadModeConfigButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, ModeConfigTextBox.Text);
            try
            {
                // If ReadCSV throws, SaveParams is not reached.
                ModeConfigInternalForm.SaveParams(ModeConfigInternalForm.ReadCSV(fileName));
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Speed group counterpart of the individual read, using SpeedConfigForm.
        /// </summary>
        private void ReadSpeedButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, SpeedTextBox.Text);
            try
            {
                SpeedConfigForm.SaveParams(SpeedConfigForm.ReadCSV(fileName));
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// VarMotionConfig group counterpart of the individual read, using VarMotionConfigCSVForm.
        /// </summary>
        private void ReadVarMotionConfigButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, VarMotionConfigTextBox.Text);
            try
            {
                VarMotionConfigCSVForm.SaveParams(VarMotionConfigCSVForm.ReadCSV(fileName));
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// TunedData group counterpart of the individual read, using TunedDataForm.
        /// </summary>
        private void ReadTunedDataButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, TunedDataTextBox.Text);
            try
            {
                TunedDataForm.SaveParams(TunedDataForm.ReadCSV(fileName));
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Params group counterpart of the individual read, using ParamsForm.
        /// </summary>
        private void ReadParamsButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, ParamsTextBox.Text);
            try
            {
                ParamsForm.SaveParams(ParamsForm.ReadCSV(fileName));
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// ExtParams group counterpart of the individual read, using ExtParamsForm.
        /// </summary>
        private void ReadExtParamsButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, ExtParamsTextBox.Text);
            try
            {
                ExtParamsForm.SaveParams(ExtParamsForm.ReadCSV(fileName));
                MessageBox.Show("読み込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Writes the Preset group to its CSV: asks before overwriting, then passes what
        /// PresetConfigForm.LoadParams returns to StoreCSV. No connection check is made here.
        /// </summary>
        private void StorePresetButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, PresetTextBox.Text);
            // Tested before LoadParams, so declining the overwrite means LoadParams is never
            // called.
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                // LoadParams is evaluated before StoreCSV; if it throws, StoreCSV is not called.
                PresetConfigForm.StoreCSV(PresetConfigForm.LoadParams(), fileName);
                // Reached only when both calls returned without throwing.
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                // File, I/O and CSV errors become a message box; any other type is rethrown.
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Same pattern as the Preset store, using ModeConfigInternalForm.
        /// </summary>
        private void StoreModeConfigButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, ModeConfigTextBox.Text);
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                ModeConfigInternalForm.StoreCSV(ModeConfigInternalForm.LoadParams(), fileName);
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Speed group counterpart of the individual store, using SpeedConfigForm.
        /// </summary>
        private void StoreSpeedButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, SpeedTextBox.Text);
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                SpeedConfigForm.StoreCSV(SpeedConfigForm.LoadParams(), fileName);
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// VarMotionConfig group counterpart of the individual store, using VarMotionConfigCSVForm.
        /// </summary>
        private void StoreVarMotionConfigButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, VarMotionConfigTextBox.Text);
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                VarMotionConfigCSVForm.StoreCSV(VarMotionConfigCSVForm.LoadParams(), fileName);
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// TunedData group counterpart of the individual store, using TunedDataForm.
        /// </summary>
        private void StoreTunedDataButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, TunedDataTextBox.Text);
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                TunedDataForm.StoreCSV(TunedDataForm.LoadParams(), fileName);
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Params group counterpart of the individual store, using ParamsForm.
        /// </summary>
        private void StoreParamsButton_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, ParamsTextBox.Text);
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                ParamsForm.StoreCSV(ParamsForm.LoadParams(), fileName);
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// ExtParams group counterpart of the individual store, wired to the StoreExtParamsButtonn
        /// button.
        /// </summary>
        private void StoreExtParamsButtonn_Click(object sender, EventArgs e)
        {
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, ExtParamsTextBox.Text);
            if (ConfirmOverwriting(fileName) == false)
            {
                return;
            }

            try
            {
                ExtParamsForm.StoreCSV(ExtParamsForm.LoadParams(), fileName);
                MessageBox.Show("書き込みました");
            }
            catch (Exception exception)
            {
                HandleException(exception, fileName);
            }
        }

        /// <summary>
        /// Batch read: applies every checked group whose file exists, in the order Preset,
        /// ModeConfig, Speed, VarMotionConfig, TunedData, Params, ExtParams, each group independent
        /// of the others.
        /// </summary>
        private void ReadButton_Click(object sender, EventArgs e)
        {
            // Missing files are gathered before any prompt, from the folder and name boxes as they
            // are at the click.
            var notExistfiles = GetNotExistFileNames();

            // Labels are cleared before the connection check, so results of an earlier batch
            // disappear even if this one is refused.
            SetState(PresetStateLabel, LabelState.Clear);
            SetState(ModeConfigStateLabel, LabelState.Clear);
            SetState(SpeedStateLabel, LabelState.Clear);
            SetState(VarMotionConfigStateLabel, LabelState.Clear);
            SetState(TunedDataStateLabel, LabelState.Clear);
            SetState(ParamsStateLabel, LabelState.Clear);
            SetState(ExtParamsStateLabel, LabelState.Clear);

            // FWと未接続の場合はReading不能
            if (FWController.IsConnected == false)
            {
                MessageBox.Show("FWと接続されていません");
                return;
            }

            // Only a Cancel result aborts; nothing has been read yet at this point.
            if (MessageBox.Show("csvからファイルを読み込んでFWにパラメータを書き込みます。よろしいですか？",
                                "確認",
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // 存在しないファイルがあった場合は表示
            if (notExistfiles.Length > 0)
            {
                // Lists every missing file, unchecked groups' files included; OK continues and
                // those files are skipped below.
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("下記のファイルが存在しませんがスキップして読み込みますか?");
                foreach (var notExistFile in notExistfiles)
                {
                    builder.AppendLine(" " + notExistFile);
                }

                if (MessageBox.Show(builder.ToString(),
                                        "確認",
                                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The path is resolved again from the text boxes rather than taken from the earlier
            // list; both read the same text.
            var fileName = GetAbsoluteFileName(FolderTextBox.Text, PresetTextBox.Text);
            // A group runs only if it is checked and its file exists right now; otherwise its
            // label stays blank.
            if (PresetEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    // Reading is replaced by Read or FailedReding once the calls finish.
                    SetState(PresetStateLabel, LabelState.Reading);
                    PresetConfigForm.SaveParams(PresetConfigForm.ReadCSV(fileName));
                    SetState(PresetStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    // The label is marked failed before HandleException, so it stays pink even
                    // when the exception is rethrown.
                    SetState(PresetStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            fileName = GetAbsoluteFileName(FolderTextBox.Text, ModeConfigTextBox.Text);
            // Same rule as above: checked and present, or skipped with a blank label.
            if (ModeConfigEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    SetState(ModeConfigStateLabel, LabelState.Reading);
                    ModeConfigInternalForm.SaveParams(ModeConfigInternalForm.ReadCSV(fileName));
                    SetState(ModeConfigStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    SetState(ModeConfigStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            fileName = GetAbsoluteFileName(FolderTextBox.Text, SpeedTextBox.Text);
            // Runs even if earlier groups failed with a handled error.
            if (SpeedEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    SetState(SpeedStateLabel, LabelState.Reading);
                    SpeedConfigForm.SaveParams(SpeedConfigForm.ReadCSV(fileName));
                    SetState(SpeedStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    SetState(SpeedStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            fileName = GetAbsoluteFileName(FolderTextBox.Text, VarMotionConfigTextBox.Text);
            // Same checked-and-present rule for the VarMotionConfig group.
            if (VarMotionConfigEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    SetState(VarMotionConfigStateLabel, LabelState.Reading);
                    VarMotionConfigCSVForm.SaveParams(VarMotionConfigCSVForm.ReadCSV(fileName));
                    SetState(VarMotionConfigStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    SetState(VarMotionConfigStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            fileName = GetAbsoluteFileName(FolderTextBox.Text, TunedDataTextBox.Text);
            // Same checked-and-present rule for the TunedData group.
            if (TunedDataEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    SetState(TunedDataStateLabel, LabelState.Reading);
                    TunedDataForm.SaveParams(TunedDataForm.ReadCSV(fileName));
                    SetState(TunedDataStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    SetState(TunedDataStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            fileName = GetAbsoluteFileName(FolderTextBox.Text, ParamsTextBox.Text);
            // Same checked-and-present rule for the Params group.
            if (ParamsEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    SetState(ParamsStateLabel, LabelState.Reading);
                    ParamsForm.SaveParams(ParamsForm.ReadCSV(fileName));
                    SetState(ParamsStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    SetState(ParamsStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            fileName = GetAbsoluteFileName(FolderTextBox.Text, ExtParamsTextBox.Text);
            // Last group in the batch order.
            if (ExtParamsEnabled == true && File.Exists(fileName) == true)
            {
                try
                {
                    SetState(ExtParamsStateLabel, LabelState.Reading);
                    ExtParamsForm.SaveParams(ExtParamsForm.ReadCSV(fileName));
                    SetState(ExtParamsStateLabel, LabelState.Read);
                }
                catch (Exception exception)
                {
                    SetState(ExtParamsStateLabel, LabelState.FailedReding);
                    HandleException(exception, fileName);
                }
            }

            // Shown whenever control gets here, even if some groups failed or were skipped; the
            // labels carry the per-group outcome.
            MessageBox.Show("読み込みました");
        }

        /// <summary>
        /// Batch store: writes every checked group to its CSV in the same fixed order as the batch
        /// read, with one overwrite prompt for all existing files.
        /// </summary>
        private void StoreButton_Click(object sender, EventArgs e)
        {
            // Existing files are gathered before the prompts; unchecked groups' files are listed
            // too.
            var existFiles = GetExistFileNames();

            // Cleared before the connection check, so old results vanish even when the store is
            // refused.
            SetState(PresetStateLabel, LabelState.Clear);
            SetState(ModeConfigStateLabel, LabelState.Clear);
            SetState(SpeedStateLabel, LabelState.Clear);
            SetState(VarMotionConfigStateLabel, LabelState.Clear);
            SetState(TunedDataStateLabel, LabelState.Clear);
            SetState(ParamsStateLabel, LabelState.Clear);
            SetState(ExtParamsStateLabel, LabelState.Clear);

            // FWと未接続の場合は保存不能
            if (FWController.IsConnected == false)
            {
                MessageBox.Show("FWと接続されていません");
                return;
            }

            // With no existing files there is no prompt; OK in the prompt overwrites all listed
            // files that belong to checked groups.
            if (existFiles.Length > 0)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("下記のファイルが存在しますが上書きしてもよろしいですか?");
                foreach (var existFile in existFiles)
                {
                    builder.AppendLine(" " + existFile);
                }

                if (MessageBox.Show(builder.ToString(),
                                    "確認",
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }

            var fileName = GetAbsoluteFileName(FolderTextBox.Text, PresetTextBox.Text);
            // Unlike the batch read there is no file-exists condition: every checked group is
            // passed to StoreCSV.
            if (PresetEnabled == true)
            {
                try
                {
                    // Storing is replaced by Stored or FailedStoring once the calls finish.
                    SetState(PresetStateLabel, LabelState.Storing);
                    PresetConfigForm.StoreCSV(PresetConfigForm.LoadParams(), fileName);
                    SetState(PresetStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    // Marked failed before HandleException, so the label stays pink even if the
                    // exception is rethrown.
                    SetState(PresetStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }

            if (ModeConfigEnabled == true)
            {
                // Resolved inside the check here, whereas Preset resolves it outside; the
                // resulting path is the same.
                fileName = GetAbsoluteFileName(FolderTextBox.Text, ModeConfigTextBox.Text);
                try
                {
                    SetState(ModeConfigStateLabel, LabelState.Storing);
                    ModeConfigInternalForm.StoreCSV(ModeConfigInternalForm.LoadParams(), fileName);
                    SetState(ModeConfigStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    SetState(ModeConfigStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }

            if (SpeedEnabled == true)
            {
                // Same per-group pattern for Speed; a handled failure above does not prevent this
                // write.
                fileName = GetAbsoluteFileName(FolderTextBox.Text, SpeedTextBox.Text);
                try
                {
                    SetState(SpeedStateLabel, LabelState.Storing);
                    SpeedConfigForm.StoreCSV(SpeedConfigForm.LoadParams(), fileName);
                    SetState(SpeedStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    SetState(SpeedStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }

            if (VarMotionConfigEnabled == true)
            {
                // Same per-group pattern for VarMotionConfig.
                fileName = GetAbsoluteFileName(FolderTextBox.Text, VarMotionConfigTextBox.Text);
                try
                {
                    SetState(VarMotionConfigStateLabel, LabelState.Storing);
                    VarMotionConfigCSVForm.StoreCSV(VarMotionConfigCSVForm.LoadParams(), fileName);
                    SetState(VarMotionConfigStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    SetState(VarMotionConfigStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }
            if (TunedDataEnabled == true)
            {
                // Same per-group pattern for TunedData.
                fileName = GetAbsoluteFileName(FolderTextBox.Text, TunedDataTextBox.Text);
                try
                {
                    SetState(TunedDataStateLabel, LabelState.Storing);
                    TunedDataForm.StoreCSV(TunedDataForm.LoadParams(), fileName);
                    SetState(TunedDataStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    SetState(TunedDataStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }
            if (ParamsEnabled == true)
            {
                // Same per-group pattern for Params.
                fileName = GetAbsoluteFileName(FolderTextBox.Text, ParamsTextBox.Text);
                try
                {
                    SetState(ParamsStateLabel, LabelState.Storing);
                    ParamsForm.StoreCSV(ParamsForm.LoadParams(), fileName);
                    SetState(ParamsStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    SetState(ParamsStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }

            if (ExtParamsEnabled == true)
            {
                // Last group in the batch order.
                fileName = GetAbsoluteFileName(FolderTextBox.Text, ExtParamsTextBox.Text);
                try
                {
                    SetState(ExtParamsStateLabel, LabelState.Storing);
                    ExtParamsForm.StoreCSV(ExtParamsForm.LoadParams(), fileName);
                    SetState(ExtParamsStateLabel, LabelState.Stored);
                }
                catch (Exception exception)
                {
                    SetState(ExtParamsStateLabel, LabelState.FailedStoring);
                    HandleException(exception, fileName);
                }
            }
            

            // Shown whenever control gets here, even after failed groups; the labels hold each
            // group's result.
            MessageBox.Show("保存しました");
        }

        // 各チェックボックスの実行可否
        bool presetEnabled = true;
        /// <summary>
        /// Each backing field starts true to match the designer, which checks every box before
        /// attaching its CheckedChanged handler, so the handlers do not run at startup. A box made
        /// unchecked in the designer needs its field changed too, or the batch would still process
        /// that group.
        /// </summary>
        private bool PresetEnabled
        {
            get { return presetEnabled; }
            set
            {
                presetEnabled = value;
                // Chained assignment: the file-name box and both individual buttons follow the
                // flag, so an unchecked group can't be read or stored one by one either; the
                // checkbox and state label stay enabled.
                PresetTextBox.Enabled = ReadPresetButton.Enabled = StorePresetButton.Enabled = value;
            }

        }
        bool modeConfigEnabled = true;
        /// <summary>
        /// Consulted by both batch loops for the ModeConfig group.
        /// </summary>
        private bool ModeConfigEnabled
        {
            get { return modeConfigEnabled; }
            set
            {
                modeConfigEnabled = value;
                // Same chained enabling as for Preset.
                ModeConfigTextBox.Enabled = ReadModeConfigButton.Enabled = StoreModeConfigButton.Enabled = value;
            }

        }
        bool speedEnabled = true;
        /// <summary>
        /// Consulted by both batch loops for the Speed group.
        /// </summary>
        private bool SpeedEnabled
        {
            get { return speedEnabled; }
            set
            {
                speedEnabled = value;
                SpeedTextBox.Enabled = ReadSpeedButton.Enabled = StoreSpeedButton.Enabled = value;
            }

        }
        bool varMotionConfigEnabled = true;
        /// <summary>
        /// Consulted by both batch loops for the VarMotionConfig group.
        /// </summary>
        private bool VarMotionConfigEnabled
        {
            get { return varMotionConfigEnabled; }
            set
            {
                varMotionConfigEnabled = value;
                VarMotionConfigTextBox.Enabled = ReadVarMotionConfigButton.Enabled = StoreVarMotionConfigButton.Enabled = value;
            }

        }
        bool tunedDataEnabeld = true;
        /// <summary>
        /// Consulted by both batch loops for the TunedData group.
        /// </summary>
        private bool TunedDataEnabled
        {
            get { return tunedDataEnabeld; }
            set
            {
                tunedDataEnabeld = value;
                TunedDataTextBox.Enabled = ReadTunedDataButton.Enabled = StoreTunedDataButton.Enabled = value;
            }
        }
        bool paramsEnabled = true;
        /// <summary>
        /// Consulted by both batch loops for the Params group.
        /// </summary>
        private bool ParamsEnabled
        {
            get { return paramsEnabled; }
            set
            {
                paramsEnabled = value;
                ParamsTextBox.Enabled = ReadParamsButton.Enabled = StoreParamsButton.Enabled = value;
            }

        }
        bool extParamsEnabled = true;
        /// <summary>
        /// Consulted by both batch loops for the ExtParams group.
        /// </summary>
        private bool ExtParamsEnabled
        {
            get { return extParamsEnabled; }
            set
            {
                extParamsEnabled = value;
                // Disables the StoreExtParamsButtonn button along with the ExtParams box and read
                // button.
                ExtParamsTextBox.Enabled = ReadExtParamsButton.Enabled = StoreExtParamsButtonn.Enabled = value;
            }

        }
        

        /// <summary>
        /// Maps the box state to the group flag; the boxes are not three-state, so the only other
        /// state is Unchecked, which gives false.
        /// </summary>
        private void PresetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // sender is the checkbox this handler is attached to in the designer, so the as-cast
            // yields that box.
            PresetEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }

        private void ModeConfigCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property so the ModeConfig controls are enabled or disabled at the
            // same time.
            ModeConfigEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }

        private void SpeedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property so the Speed controls follow the box.
            SpeedEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }

        private void VarMotionConfigCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property so the VarMotionConfig controls follow the box.
            VarMotionConfigEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }

        private void TunedDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property so the TunedData controls follow the box.
            TunedDataEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }

        private void ParamsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property so the Params controls follow the box.
            ParamsEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }

        private void ExtParamsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property so the ExtParams controls follow the box.
            ExtParamsEnabled = (sender as CheckBox).CheckState == CheckState.Checked;
        }
    }
}
