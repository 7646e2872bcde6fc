using System.Windows.Forms;

namespace FWOperator.Form
{
    partial class SafetyConfigForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyConfigForm));
            this.PressureCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PressureNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SaveButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PassingWaterAlarmLabel = new System.Windows.Forms.Label();
            this.OverpressureAlarmLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LoadButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.SecondsCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SecondsUpDown = new System.Windows.Forms.NumericUpDown();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PressureNumericUpDown)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SecondsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PressureCheckBox
            // 
            resources.ApplyResources(this.PressureCheckBox, "PressureCheckBox");
            this.PressureCheckBox.Name = "PressureCheckBox";
            this.PressureCheckBox.UseVisualStyleBackColor = true;
            this.PressureCheckBox.CheckedChanged += new System.EventHandler(this.PressureCheckBox_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PressureNumericUpDown
            // 
            resources.ApplyResources(this.PressureNumericUpDown, "PressureNumericUpDown");
            this.PressureNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PressureNumericUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.PressureNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PressureNumericUpDown.Name = "PressureNumericUpDown";
            this.PressureNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.PassingWaterAlarmLabel, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.OverpressureAlarmLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.PressureCheckBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.PressureNumericUpDown, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.SecondsCheckBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.SecondsUpDown, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // PassingWaterAlarmLabel
            // 
            resources.ApplyResources(this.PassingWaterAlarmLabel, "PassingWaterAlarmLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.PassingWaterAlarmLabel, 5);
            this.PassingWaterAlarmLabel.Name = "PassingWaterAlarmLabel";
            // 
            // OverpressureAlarmLabel
            // 
            resources.ApplyResources(this.OverpressureAlarmLabel, "OverpressureAlarmLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.OverpressureAlarmLabel, 5);
            this.OverpressureAlarmLabel.Name = "OverpressureAlarmLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 4);
            this.label3.Name = "label3";
            // 
            // LoadButton
            // 
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.tableLayoutPanel1.SetColumnSpan(this.label4, 4);
            this.label4.Name = "label4";
            // 
            // SecondsCheckBox
            // 
            resources.ApplyResources(this.SecondsCheckBox, "SecondsCheckBox");
            this.SecondsCheckBox.Name = "SecondsCheckBox";
            this.SecondsCheckBox.UseVisualStyleBackColor = true;
            this.SecondsCheckBox.CheckedChanged += new System.EventHandler(this.SecondsCheckBox_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // SecondsUpDown
            // 
            resources.ApplyResources(this.SecondsUpDown, "SecondsUpDown");
            this.SecondsUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.SecondsUpDown.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.SecondsUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.SecondsUpDown.Name = "SecondsUpDown";
            this.SecondsUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // SafetyConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SafetyConfigForm";
            this.Load += new System.EventHandler(this.SafetyConfigForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PressureNumericUpDown)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SecondsUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CheckBox PressureCheckBox;
        private Label label1;
        private NumericUpDown PressureNumericUpDown;
        private Button SaveButton;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private Label label4;
        private CheckBox SecondsCheckBox;
        private Label label5;
        private Label label6;
        private NumericUpDown SecondsUpDown;
        private Button LoadButton;
        private Label OverpressureAlarmLabel;
        private Label PassingWaterAlarmLabel;
        private Timer UpdateTimer;
    }
}
