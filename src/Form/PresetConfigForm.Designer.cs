namespace FWOperator.Form
{
    partial class PresetConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetConfigForm));
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.LeftText1 = new System.Windows.Forms.TextBox();
            this.LeftText10 = new System.Windows.Forms.TextBox();
            this.LeftText9 = new System.Windows.Forms.TextBox();
            this.LeftText8 = new System.Windows.Forms.TextBox();
            this.LeftText7 = new System.Windows.Forms.TextBox();
            this.LeftText6 = new System.Windows.Forms.TextBox();
            this.LeftText5 = new System.Windows.Forms.TextBox();
            this.LeftText4 = new System.Windows.Forms.TextBox();
            this.LeftText3 = new System.Windows.Forms.TextBox();
            this.LeftText2 = new System.Windows.Forms.TextBox();
            this.Pulsation1Label = new System.Windows.Forms.Label();
            this.RangeLabel10 = new System.Windows.Forms.Label();
            this.RangeLabel9 = new System.Windows.Forms.Label();
            this.RangeLabel8 = new System.Windows.Forms.Label();
            this.RangeLabel7 = new System.Windows.Forms.Label();
            this.RangeLabel6 = new System.Windows.Forms.Label();
            this.RangeLabel5 = new System.Windows.Forms.Label();
            this.RangeLabel4 = new System.Windows.Forms.Label();
            this.RangeLabel3 = new System.Windows.Forms.Label();
            this.RangeLabel2 = new System.Windows.Forms.Label();
            this.RangeLabel1 = new System.Windows.Forms.Label();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SeparateLabel = new System.Windows.Forms.Label();
            this.Pulsation2Label = new System.Windows.Forms.Label();
            this.Pulsation3Label = new System.Windows.Forms.Label();
            this.RightUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.RightUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.PressUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.DownRateUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.UpRateUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.FlowrateLabel = new System.Windows.Forms.Label();
            this.FileLabel = new System.Windows.Forms.Label();
            this.ReadCSVButton = new System.Windows.Forms.Button();
            this.WriteCSVButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown10)).BeginInit();
            this.SuspendLayout();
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
            // LeftText1
            // 
            resources.ApplyResources(this.LeftText1, "LeftText1");
            this.LeftText1.Name = "LeftText1";
            // 
            // LeftText10
            // 
            resources.ApplyResources(this.LeftText10, "LeftText10");
            this.LeftText10.Name = "LeftText10";
            // 
            // LeftText9
            // 
            resources.ApplyResources(this.LeftText9, "LeftText9");
            this.LeftText9.Name = "LeftText9";
            // 
            // LeftText8
            // 
            resources.ApplyResources(this.LeftText8, "LeftText8");
            this.LeftText8.Name = "LeftText8";
            // 
            // LeftText7
            // 
            resources.ApplyResources(this.LeftText7, "LeftText7");
            this.LeftText7.Name = "LeftText7";
            // 
            // LeftText6
            // 
            resources.ApplyResources(this.LeftText6, "LeftText6");
            this.LeftText6.Name = "LeftText6";
            // 
            // LeftText5
            // 
            resources.ApplyResources(this.LeftText5, "LeftText5");
            this.LeftText5.Name = "LeftText5";
            // 
            // LeftText4
            // 
            resources.ApplyResources(this.LeftText4, "LeftText4");
            this.LeftText4.Name = "LeftText4";
            // 
            // LeftText3
            // 
            resources.ApplyResources(this.LeftText3, "LeftText3");
            this.LeftText3.Name = "LeftText3";
            // 
            // LeftText2
            // 
            resources.ApplyResources(this.LeftText2, "LeftText2");
            this.LeftText2.Name = "LeftText2";
            // 
            // Pulsation1Label
            // 
            resources.ApplyResources(this.Pulsation1Label, "Pulsation1Label");
            this.Pulsation1Label.Name = "Pulsation1Label";
            // 
            // RangeLabel10
            // 
            resources.ApplyResources(this.RangeLabel10, "RangeLabel10");
            this.RangeLabel10.Name = "RangeLabel10";
            // 
            // RangeLabel9
            // 
            resources.ApplyResources(this.RangeLabel9, "RangeLabel9");
            this.RangeLabel9.Name = "RangeLabel9";
            // 
            // RangeLabel8
            // 
            resources.ApplyResources(this.RangeLabel8, "RangeLabel8");
            this.RangeLabel8.Name = "RangeLabel8";
            // 
            // RangeLabel7
            // 
            resources.ApplyResources(this.RangeLabel7, "RangeLabel7");
            this.RangeLabel7.Name = "RangeLabel7";
            // 
            // RangeLabel6
            // 
            resources.ApplyResources(this.RangeLabel6, "RangeLabel6");
            this.RangeLabel6.Name = "RangeLabel6";
            // 
            // RangeLabel5
            // 
            resources.ApplyResources(this.RangeLabel5, "RangeLabel5");
            this.RangeLabel5.Name = "RangeLabel5";
            // 
            // RangeLabel4
            // 
            resources.ApplyResources(this.RangeLabel4, "RangeLabel4");
            this.RangeLabel4.Name = "RangeLabel4";
            // 
            // RangeLabel3
            // 
            resources.ApplyResources(this.RangeLabel3, "RangeLabel3");
            this.RangeLabel3.Name = "RangeLabel3";
            // 
            // RangeLabel2
            // 
            resources.ApplyResources(this.RangeLabel2, "RangeLabel2");
            this.RangeLabel2.Name = "RangeLabel2";
            // 
            // RangeLabel1
            // 
            resources.ApplyResources(this.RangeLabel1, "RangeLabel1");
            this.RangeLabel1.Name = "RangeLabel1";
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 8, 12);
            this.tableLayoutPanel1.Controls.Add(this.Pulsation1Label, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel3, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel4, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel5, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel6, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel7, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel8, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel10, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel9, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.RangeLabel2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.LeftText1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.LeftText2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.LeftText3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.LeftText4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.LeftText5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 9, 12);
            this.tableLayoutPanel1.Controls.Add(this.LeftText6, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.LeftText7, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.LeftText8, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.LeftText9, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.LeftText10, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.SeparateLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Pulsation2Label, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.Pulsation3Label, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown4, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown5, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown6, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown7, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown8, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown9, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.RightUpDown10, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown2, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown3, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown4, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown5, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown6, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown7, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown8, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown9, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown10, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown1, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown2, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown3, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown4, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown5, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown6, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown7, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown8, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown9, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.DownRateUpDown10, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown1, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown2, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown3, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown4, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown5, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown6, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown7, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown8, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown9, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.UpRateUpDown10, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.FileLabel, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.ReadCSVButton, 8, 14);
            this.tableLayoutPanel1.Controls.Add(this.WriteCSVButton, 9, 14);
            this.tableLayoutPanel1.Controls.Add(this.PressUpDown1, 4, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SeparateLabel
            // 
            resources.ApplyResources(this.SeparateLabel, "SeparateLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.SeparateLabel, 4);
            this.SeparateLabel.Name = "SeparateLabel";
            // 
            // Pulsation2Label
            // 
            resources.ApplyResources(this.Pulsation2Label, "Pulsation2Label");
            this.Pulsation2Label.Name = "Pulsation2Label";
            // 
            // Pulsation3Label
            // 
            resources.ApplyResources(this.Pulsation3Label, "Pulsation3Label");
            this.Pulsation3Label.Name = "Pulsation3Label";
            // 
            // RightUpDown1
            // 
            resources.ApplyResources(this.RightUpDown1, "RightUpDown1");
            this.RightUpDown1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown1.Name = "RightUpDown1";
            // 
            // RightUpDown2
            // 
            resources.ApplyResources(this.RightUpDown2, "RightUpDown2");
            this.RightUpDown2.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown2.Name = "RightUpDown2";
            // 
            // RightUpDown3
            // 
            resources.ApplyResources(this.RightUpDown3, "RightUpDown3");
            this.RightUpDown3.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown3.Name = "RightUpDown3";
            // 
            // RightUpDown4
            // 
            resources.ApplyResources(this.RightUpDown4, "RightUpDown4");
            this.RightUpDown4.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown4.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown4.Name = "RightUpDown4";
            // 
            // RightUpDown5
            // 
            resources.ApplyResources(this.RightUpDown5, "RightUpDown5");
            this.RightUpDown5.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown5.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown5.Name = "RightUpDown5";
            // 
            // RightUpDown6
            // 
            resources.ApplyResources(this.RightUpDown6, "RightUpDown6");
            this.RightUpDown6.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown6.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown6.Name = "RightUpDown6";
            // 
            // RightUpDown7
            // 
            resources.ApplyResources(this.RightUpDown7, "RightUpDown7");
            this.RightUpDown7.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown7.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown7.Name = "RightUpDown7";
            // 
            // RightUpDown8
            // 
            resources.ApplyResources(this.RightUpDown8, "RightUpDown8");
            this.RightUpDown8.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown8.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown8.Name = "RightUpDown8";
            // 
            // RightUpDown9
            // 
            resources.ApplyResources(this.RightUpDown9, "RightUpDown9");
            this.RightUpDown9.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown9.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown9.Name = "RightUpDown9";
            // 
            // RightUpDown10
            // 
            resources.ApplyResources(this.RightUpDown10, "RightUpDown10");
            this.RightUpDown10.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.RightUpDown10.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.RightUpDown10.Name = "RightUpDown10";
            // 
            // PressUpDown1
            // 
            resources.ApplyResources(this.PressUpDown1, "PressUpDown1");
            this.PressUpDown1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown1.Name = "PressUpDown1";
            // 
            // PressUpDown2
            // 
            resources.ApplyResources(this.PressUpDown2, "PressUpDown2");
            this.PressUpDown2.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown2.Name = "PressUpDown2";
            // 
            // PressUpDown3
            // 
            resources.ApplyResources(this.PressUpDown3, "PressUpDown3");
            this.PressUpDown3.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown3.Name = "PressUpDown3";
            // 
            // PressUpDown4
            // 
            resources.ApplyResources(this.PressUpDown4, "PressUpDown4");
            this.PressUpDown4.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown4.Name = "PressUpDown4";
            // 
            // PressUpDown5
            // 
            resources.ApplyResources(this.PressUpDown5, "PressUpDown5");
            this.PressUpDown5.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown5.Name = "PressUpDown5";
            // 
            // PressUpDown6
            // 
            resources.ApplyResources(this.PressUpDown6, "PressUpDown6");
            this.PressUpDown6.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown6.Name = "PressUpDown6";
            // 
            // PressUpDown7
            // 
            resources.ApplyResources(this.PressUpDown7, "PressUpDown7");
            this.PressUpDown7.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown7.Name = "PressUpDown7";
            // 
            // PressUpDown8
            // 
            resources.ApplyResources(this.PressUpDown8, "PressUpDown8");
            this.PressUpDown8.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown8.Name = "PressUpDown8";
            // 
            // PressUpDown9
            // 
            resources.ApplyResources(this.PressUpDown9, "PressUpDown9");
            this.PressUpDown9.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown9.Name = "PressUpDown9";
            // 
            // PressUpDown10
            // 
            resources.ApplyResources(this.PressUpDown10, "PressUpDown10");
            this.PressUpDown10.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PressUpDown10.Name = "PressUpDown10";
            // 
            // DownRateUpDown1
            // 
            resources.ApplyResources(this.DownRateUpDown1, "DownRateUpDown1");
            this.DownRateUpDown1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown1.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown1.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown1.Name = "DownRateUpDown1";
            this.DownRateUpDown1.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown2
            // 
            resources.ApplyResources(this.DownRateUpDown2, "DownRateUpDown2");
            this.DownRateUpDown2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown2.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown2.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown2.Name = "DownRateUpDown2";
            this.DownRateUpDown2.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown3
            // 
            resources.ApplyResources(this.DownRateUpDown3, "DownRateUpDown3");
            this.DownRateUpDown3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown3.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown3.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown3.Name = "DownRateUpDown3";
            this.DownRateUpDown3.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown4
            // 
            resources.ApplyResources(this.DownRateUpDown4, "DownRateUpDown4");
            this.DownRateUpDown4.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown4.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown4.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown4.Name = "DownRateUpDown4";
            this.DownRateUpDown4.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown5
            // 
            resources.ApplyResources(this.DownRateUpDown5, "DownRateUpDown5");
            this.DownRateUpDown5.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown5.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown5.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown5.Name = "DownRateUpDown5";
            this.DownRateUpDown5.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown6
            // 
            resources.ApplyResources(this.DownRateUpDown6, "DownRateUpDown6");
            this.DownRateUpDown6.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown6.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown6.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown6.Name = "DownRateUpDown6";
            this.DownRateUpDown6.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown7
            // 
            resources.ApplyResources(this.DownRateUpDown7, "DownRateUpDown7");
            this.DownRateUpDown7.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown7.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown7.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown7.Name = "DownRateUpDown7";
            this.DownRateUpDown7.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown8
            // 
            resources.ApplyResources(this.DownRateUpDown8, "DownRateUpDown8");
            this.DownRateUpDown8.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown8.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown8.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown8.Name = "DownRateUpDown8";
            this.DownRateUpDown8.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown9
            // 
            resources.ApplyResources(this.DownRateUpDown9, "DownRateUpDown9");
            this.DownRateUpDown9.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown9.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown9.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown9.Name = "DownRateUpDown9";
            this.DownRateUpDown9.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // DownRateUpDown10
            // 
            resources.ApplyResources(this.DownRateUpDown10, "DownRateUpDown10");
            this.DownRateUpDown10.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.DownRateUpDown10.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.DownRateUpDown10.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.DownRateUpDown10.Name = "DownRateUpDown10";
            this.DownRateUpDown10.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown1
            // 
            resources.ApplyResources(this.UpRateUpDown1, "UpRateUpDown1");
            this.UpRateUpDown1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown1.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown1.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown1.Name = "UpRateUpDown1";
            this.UpRateUpDown1.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown2
            // 
            resources.ApplyResources(this.UpRateUpDown2, "UpRateUpDown2");
            this.UpRateUpDown2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown2.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown2.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown2.Name = "UpRateUpDown2";
            this.UpRateUpDown2.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown3
            // 
            resources.ApplyResources(this.UpRateUpDown3, "UpRateUpDown3");
            this.UpRateUpDown3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown3.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown3.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown3.Name = "UpRateUpDown3";
            this.UpRateUpDown3.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown4
            // 
            resources.ApplyResources(this.UpRateUpDown4, "UpRateUpDown4");
            this.UpRateUpDown4.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown4.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown4.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown4.Name = "UpRateUpDown4";
            this.UpRateUpDown4.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown5
            // 
            resources.ApplyResources(this.UpRateUpDown5, "UpRateUpDown5");
            this.UpRateUpDown5.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown5.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown5.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown5.Name = "UpRateUpDown5";
            this.UpRateUpDown5.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown6
            // 
            resources.ApplyResources(this.UpRateUpDown6, "UpRateUpDown6");
            this.UpRateUpDown6.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown6.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown6.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown6.Name = "UpRateUpDown6";
            this.UpRateUpDown6.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown7
            // 
            resources.ApplyResources(this.UpRateUpDown7, "UpRateUpDown7");
            this.UpRateUpDown7.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown7.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown7.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown7.Name = "UpRateUpDown7";
            this.UpRateUpDown7.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown8
            // 
            resources.ApplyResources(this.UpRateUpDown8, "UpRateUpDown8");
            this.UpRateUpDown8.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown8.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown8.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown8.Name = "UpRateUpDown8";
            this.UpRateUpDown8.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown9
            // 
            resources.ApplyResources(this.UpRateUpDown9, "UpRateUpDown9");
            this.UpRateUpDown9.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown9.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown9.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown9.Name = "UpRateUpDown9";
            this.UpRateUpDown9.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // UpRateUpDown10
            // 
            resources.ApplyResources(this.UpRateUpDown10, "UpRateUpDown10");
            this.UpRateUpDown10.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.UpRateUpDown10.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.UpRateUpDown10.Minimum = new decimal(new int[] { 950, 0, 0, 0 });
            this.UpRateUpDown10.Name = "UpRateUpDown10";
            this.UpRateUpDown10.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // FlowrateLabel
            // 
            resources.ApplyResources(this.FlowrateLabel, "FlowrateLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateLabel, 3);
            this.FlowrateLabel.Name = "FlowrateLabel";
            // 
            // FileLabel
            // 
            resources.ApplyResources(this.FileLabel, "FileLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.FileLabel, 4);
            this.FileLabel.Name = "FileLabel";
            // 
            // ReadCSVButton
            // 
            resources.ApplyResources(this.ReadCSVButton, "ReadCSVButton");
            this.ReadCSVButton.Name = "ReadCSVButton";
            this.ReadCSVButton.UseVisualStyleBackColor = true;
            this.ReadCSVButton.Click += new System.EventHandler(this.ReadCSVButton_Click);
            // 
            // WriteCSVButton
            // 
            resources.ApplyResources(this.WriteCSVButton, "WriteCSVButton");
            this.WriteCSVButton.Name = "WriteCSVButton";
            this.WriteCSVButton.UseVisualStyleBackColor = true;
            this.WriteCSVButton.Click += new System.EventHandler(this.WriteCSVButton_Click);
            // 
            // PresetConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PresetConfigForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PulsebeatForm_FormClosing);
            this.Load += new System.EventHandler(this.PulsebeatForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpDown10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PressUpDown10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownRateUpDown10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRateUpDown10)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.TextBox LeftText10;
        private System.Windows.Forms.TextBox LeftText9;
        private System.Windows.Forms.TextBox LeftText8;
        private System.Windows.Forms.TextBox LeftText7;
        private System.Windows.Forms.TextBox LeftText6;
        private System.Windows.Forms.TextBox LeftText5;
        private System.Windows.Forms.TextBox LeftText4;
        private System.Windows.Forms.TextBox LeftText3;
        private System.Windows.Forms.TextBox LeftText2;
        private System.Windows.Forms.TextBox LeftText1;
        private System.Windows.Forms.Label Pulsation1Label;
        private System.Windows.Forms.Label RangeLabel10;
        private System.Windows.Forms.Label RangeLabel9;
        private System.Windows.Forms.Label RangeLabel8;
        private System.Windows.Forms.Label RangeLabel7;
        private System.Windows.Forms.Label RangeLabel6;
        private System.Windows.Forms.Label RangeLabel5;
        private System.Windows.Forms.Label RangeLabel4;
        private System.Windows.Forms.Label RangeLabel3;
        private System.Windows.Forms.Label RangeLabel2;
        private System.Windows.Forms.Label RangeLabel1;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label SeparateLabel;
        private System.Windows.Forms.Label Pulsation2Label;
        private System.Windows.Forms.Label Pulsation3Label;
        private System.Windows.Forms.NumericUpDown RightUpDown1;
        private System.Windows.Forms.NumericUpDown RightUpDown2;
        private System.Windows.Forms.NumericUpDown RightUpDown3;
        private System.Windows.Forms.NumericUpDown RightUpDown4;
        private System.Windows.Forms.NumericUpDown RightUpDown5;
        private System.Windows.Forms.NumericUpDown RightUpDown6;
        private System.Windows.Forms.NumericUpDown RightUpDown7;
        private System.Windows.Forms.NumericUpDown RightUpDown8;
        private System.Windows.Forms.NumericUpDown RightUpDown9;
        private System.Windows.Forms.NumericUpDown RightUpDown10;
        private System.Windows.Forms.NumericUpDown PressUpDown1;
        private System.Windows.Forms.NumericUpDown PressUpDown2;
        private System.Windows.Forms.NumericUpDown PressUpDown3;
        private System.Windows.Forms.NumericUpDown PressUpDown4;
        private System.Windows.Forms.NumericUpDown PressUpDown5;
        private System.Windows.Forms.NumericUpDown PressUpDown6;
        private System.Windows.Forms.NumericUpDown PressUpDown7;
        private System.Windows.Forms.NumericUpDown PressUpDown8;
        private System.Windows.Forms.NumericUpDown PressUpDown9;
        private System.Windows.Forms.NumericUpDown PressUpDown10;
        private System.Windows.Forms.NumericUpDown DownRateUpDown1;
        private System.Windows.Forms.NumericUpDown DownRateUpDown2;
        private System.Windows.Forms.NumericUpDown DownRateUpDown3;
        private System.Windows.Forms.NumericUpDown DownRateUpDown4;
        private System.Windows.Forms.NumericUpDown DownRateUpDown5;
        private System.Windows.Forms.NumericUpDown DownRateUpDown6;
        private System.Windows.Forms.NumericUpDown DownRateUpDown7;
        private System.Windows.Forms.NumericUpDown DownRateUpDown8;
        private System.Windows.Forms.NumericUpDown DownRateUpDown9;
        private System.Windows.Forms.NumericUpDown DownRateUpDown10;
        private System.Windows.Forms.NumericUpDown UpRateUpDown1;
        private System.Windows.Forms.NumericUpDown UpRateUpDown2;
        private System.Windows.Forms.NumericUpDown UpRateUpDown3;
        private System.Windows.Forms.NumericUpDown UpRateUpDown4;
        private System.Windows.Forms.NumericUpDown UpRateUpDown5;
        private System.Windows.Forms.NumericUpDown UpRateUpDown6;
        private System.Windows.Forms.NumericUpDown UpRateUpDown7;
        private System.Windows.Forms.NumericUpDown UpRateUpDown8;
        private System.Windows.Forms.NumericUpDown UpRateUpDown9;
        private System.Windows.Forms.NumericUpDown UpRateUpDown10;
        private System.Windows.Forms.Label FlowrateLabel;
        private System.Windows.Forms.Label FileLabel;
        private System.Windows.Forms.Button ReadCSVButton;
        private System.Windows.Forms.Button WriteCSVButton;
    }
}
