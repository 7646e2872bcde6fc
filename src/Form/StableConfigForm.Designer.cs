namespace FWOperator.Form
{
    partial class StableConfigForm
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StableConfigForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PressureRanegAlarmLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PressureRangeCheck = new System.Windows.Forms.CheckBox();
            this.PressThresholdLabel = new System.Windows.Forms.Label();
            this.ReleaseLabel = new System.Windows.Forms.Label();
            this.PressThresholdUpDown = new System.Windows.Forms.NumericUpDown();
            this.PressReleaseUpDown = new System.Windows.Forms.NumericUpDown();
            this.PercentRDLabel2 = new System.Windows.Forms.Label();
            this.PercentRDLabel3 = new System.Windows.Forms.Label();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CurrentLabel = new System.Windows.Forms.Label();
            this.CurrentText = new System.Windows.Forms.TextBox();
            this.PercentRDLabel1 = new System.Windows.Forms.Label();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PressThresholdUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressReleaseUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.PressureRanegAlarmLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PressureRangeCheck, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.PressThresholdLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ReleaseLabel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.PressThresholdUpDown, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.PressReleaseUpDown, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.PercentRDLabel2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.PercentRDLabel3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.CurrentLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.CurrentText, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.PercentRDLabel1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.UpdateButton, 5, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // PressureRanegAlarmLabel
            // 
            resources.ApplyResources(this.PressureRanegAlarmLabel, "PressureRanegAlarmLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.PressureRanegAlarmLabel, 5);
            this.PressureRanegAlarmLabel.Name = "PressureRanegAlarmLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 3);
            this.label1.Name = "label1";
            // 
            // PressureRangeCheck
            // 
            resources.ApplyResources(this.PressureRangeCheck, "PressureRangeCheck");
            this.PressureRangeCheck.Name = "PressureRangeCheck";
            this.PressureRangeCheck.UseVisualStyleBackColor = true;
            this.PressureRangeCheck.CheckedChanged += new System.EventHandler(this.PressureRangeCheck_CheckedChanged);
            // 
            // PressThresholdLabel
            // 
            resources.ApplyResources(this.PressThresholdLabel, "PressThresholdLabel");
            this.PressThresholdLabel.Name = "PressThresholdLabel";
            // 
            // ReleaseLabel
            // 
            resources.ApplyResources(this.ReleaseLabel, "ReleaseLabel");
            this.ReleaseLabel.Name = "ReleaseLabel";
            // 
            // PressThresholdUpDown
            // 
            resources.ApplyResources(this.PressThresholdUpDown, "PressThresholdUpDown");
            this.PressThresholdUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.PressThresholdUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PressThresholdUpDown.Name = "PressThresholdUpDown";
            this.PressThresholdUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PressReleaseUpDown
            // 
            resources.ApplyResources(this.PressReleaseUpDown, "PressReleaseUpDown");
            this.PressReleaseUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.PressReleaseUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PressReleaseUpDown.Name = "PressReleaseUpDown";
            this.PressReleaseUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PercentRDLabel2
            // 
            resources.ApplyResources(this.PercentRDLabel2, "PercentRDLabel2");
            this.PercentRDLabel2.Name = "PercentRDLabel2";
            // 
            // PercentRDLabel3
            // 
            resources.ApplyResources(this.PercentRDLabel3, "PercentRDLabel3");
            this.PercentRDLabel3.Name = "PercentRDLabel3";
            // 
            // LoadButton
            // 
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CurrentLabel
            // 
            resources.ApplyResources(this.CurrentLabel, "CurrentLabel");
            this.CurrentLabel.Name = "CurrentLabel";
            // 
            // CurrentText
            // 
            resources.ApplyResources(this.CurrentText, "CurrentText");
            this.CurrentText.Name = "CurrentText";
            this.CurrentText.ReadOnly = true;
            // 
            // PercentRDLabel1
            // 
            resources.ApplyResources(this.PercentRDLabel1, "PercentRDLabel1");
            this.PercentRDLabel1.Name = "PercentRDLabel1";
            // 
            // UpdateButton
            // 
            resources.ApplyResources(this.UpdateButton, "UpdateButton");
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.GetButton_Click);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // StableConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StableConfigForm";
            this.Load += new System.EventHandler(this.StableForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PressThresholdUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressReleaseUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox PressureRangeCheck;
        private System.Windows.Forms.Label PressThresholdLabel;
        private System.Windows.Forms.Label ReleaseLabel;
        private System.Windows.Forms.NumericUpDown PressThresholdUpDown;
        private System.Windows.Forms.NumericUpDown PressReleaseUpDown;
        private System.Windows.Forms.Label PercentRDLabel2;
        private System.Windows.Forms.Label PercentRDLabel3;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label CurrentLabel;
        private System.Windows.Forms.TextBox CurrentText;
        private System.Windows.Forms.Label PercentRDLabel1;
        private System.Windows.Forms.Button UpdateButton;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Label PressureRanegAlarmLabel;
    }
}
