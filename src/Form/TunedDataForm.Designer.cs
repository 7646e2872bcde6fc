namespace FWOperator.Form
{
    partial class TunedDataForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TunedDataForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TunedDataGrid = new System.Windows.Forms.DataGridView();
            this.ReadCSVButton = new System.Windows.Forms.Button();
            this.StoreCSVButton = new System.Windows.Forms.Button();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TunedDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.Controls.Add(this.TunedDataGrid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ReadCSVButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.StoreCSVButton, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // TunedDataGrid
            // 
            this.TunedDataGrid.AllowUserToAddRows = false;
            this.TunedDataGrid.AllowUserToDeleteRows = false;
            this.TunedDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.TunedDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.TunedDataGrid, 5);
            resources.ApplyResources(this.TunedDataGrid, "TunedDataGrid");
            this.TunedDataGrid.Name = "TunedDataGrid";
            this.TunedDataGrid.RowTemplate.Height = 21;
            // 
            // ReadCSVButton
            // 
            resources.ApplyResources(this.ReadCSVButton, "ReadCSVButton");
            this.ReadCSVButton.Name = "ReadCSVButton";
            this.ReadCSVButton.UseVisualStyleBackColor = true;
            this.ReadCSVButton.Click += new System.EventHandler(this.ReadCSVButton_Click);
            // 
            // StoreCSVButton
            // 
            resources.ApplyResources(this.StoreCSVButton, "StoreCSVButton");
            this.StoreCSVButton.Name = "StoreCSVButton";
            this.StoreCSVButton.UseVisualStyleBackColor = true;
            this.StoreCSVButton.Click += new System.EventHandler(this.StoreCSVButton_Click);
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
            // TunedDataForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TunedDataForm";
            this.Load += new System.EventHandler(this.TunedDataForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TunedDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView TunedDataGrid;
        private System.Windows.Forms.Button ReadCSVButton;
        private System.Windows.Forms.Button StoreCSVButton;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
    }
}
