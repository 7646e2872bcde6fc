namespace FWOperator.Form
{
    partial class ExtParamsForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ReadCSVButton = new System.Windows.Forms.Button();
            this.StoreCSVButton = new System.Windows.Forms.Button();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ExtParamsDataGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExtParamsDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.ReadCSVButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.StoreCSVButton, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.ExtParamsDataGrid, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(903, 758);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ReadCSVButton
            // 
            this.ReadCSVButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadCSVButton.Location = new System.Drawing.Point(306, 716);
            this.ReadCSVButton.Name = "ReadCSVButton";
            this.ReadCSVButton.Size = new System.Drawing.Size(144, 39);
            this.ReadCSVButton.TabIndex = 0;
            this.ReadCSVButton.Text = "Read CSV";
            this.ReadCSVButton.UseVisualStyleBackColor = true;
            this.ReadCSVButton.Click += new System.EventHandler(this.ReadCSVButton_Click);
            // 
            // StoreCSVButton
            // 
            this.StoreCSVButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreCSVButton.Location = new System.Drawing.Point(456, 716);
            this.StoreCSVButton.Name = "StoreCSVButton";
            this.StoreCSVButton.Size = new System.Drawing.Size(144, 39);
            this.StoreCSVButton.TabIndex = 1;
            this.StoreCSVButton.Text = "Store as CSV";
            this.StoreCSVButton.UseVisualStyleBackColor = true;
            this.StoreCSVButton.Click += new System.EventHandler(this.StoreCSVButton_Click);
            // 
            // LoadButton
            // 
            this.LoadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadButton.Location = new System.Drawing.Point(606, 716);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(144, 39);
            this.LoadButton.TabIndex = 2;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveButton.Location = new System.Drawing.Point(756, 716);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(144, 39);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ExtParamsDataGrid
            // 
            this.ExtParamsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ExtParamsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.ExtParamsDataGrid, 5);
            this.ExtParamsDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExtParamsDataGrid.Location = new System.Drawing.Point(3, 3);
            this.ExtParamsDataGrid.Name = "ExtParamsDataGrid";
            this.ExtParamsDataGrid.RowTemplate.Height = 21;
            this.ExtParamsDataGrid.Size = new System.Drawing.Size(897, 707);
            this.ExtParamsDataGrid.TabIndex = 4;
            this.ExtParamsDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExtParamsDataGrid_CellClick);
            // 
            // ExtParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 758);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExtParamsForm";
            this.Text = "ExtParams";
            this.Load += new System.EventHandler(this.ExtParamsForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExtParamsDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button ReadCSVButton;
        private System.Windows.Forms.Button StoreCSVButton;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.DataGridView ExtParamsDataGrid;
    }
}
