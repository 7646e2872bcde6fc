namespace FWOperator.Form
{
    partial class DAAdjustForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAAdjustForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ModeLabel = new System.Windows.Forms.Label();
            this.ModeUpDown = new System.Windows.Forms.NumericUpDown();
            this.ModeButton = new System.Windows.Forms.Button();
            this.OutputDataGrid = new System.Windows.Forms.DataGridView();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.Controls.Add(this.ModeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ModeUpDown, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ModeButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.OutputDataGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // ModeLabel
            // 
            resources.ApplyResources(this.ModeLabel, "ModeLabel");
            this.ModeLabel.Name = "ModeLabel";
            // 
            // ModeUpDown
            // 
            resources.ApplyResources(this.ModeUpDown, "ModeUpDown");
            this.ModeUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ModeUpDown.Name = "ModeUpDown";
            // 
            // ModeButton
            // 
            resources.ApplyResources(this.ModeButton, "ModeButton");
            this.ModeButton.Name = "ModeButton";
            this.ModeButton.UseVisualStyleBackColor = true;
            this.ModeButton.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // OutputDataGrid
            // 
            this.OutputDataGrid.AllowUserToAddRows = false;
            this.OutputDataGrid.AllowUserToDeleteRows = false;
            this.OutputDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.OutputDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.OutputDataGrid, 3);
            resources.ApplyResources(this.OutputDataGrid, "OutputDataGrid");
            this.OutputDataGrid.Name = "OutputDataGrid";
            this.OutputDataGrid.RowTemplate.Height = 21;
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
            // DAAdjustForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DAAdjustForm";
            this.Load += new System.EventHandler(this.DAAdjustForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label ModeLabel;
        private System.Windows.Forms.NumericUpDown ModeUpDown;
        private System.Windows.Forms.Button ModeButton;
        private System.Windows.Forms.DataGridView OutputDataGrid;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
    }
}
