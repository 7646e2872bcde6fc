namespace FWOperator.Form
{
    partial class ParamsForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamsForm));
            this.ParamsDataGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ReadCSVButton = new System.Windows.Forms.Button();
            this.StoreCSVButton = new System.Windows.Forms.Button();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ParamsDataGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.ParamsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ParamsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.ParamsDataGrid, 5);
            resources.ApplyResources(this.ParamsDataGrid, "ParamsDataGrid");
            this.ParamsDataGrid.Name = "ParamsDataGrid";
            this.ParamsDataGrid.RowTemplate.Height = 21;
            this.ParamsDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterDataGrid_CellClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ParamsDataGrid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ReadCSVButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.StoreCSVButton, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // ParamsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ParamsForm";
            this.Load += new System.EventHandler(this.ParameterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ParamsDataGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion

        private System.Windows.Forms.DataGridView ParamsDataGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button ReadCSVButton;
        private System.Windows.Forms.Button StoreCSVButton;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
    }
}
