namespace LorveRen
{
    partial class FrmQuantidadenotasimpotSefaz
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuantidadenotasimpotSefaz));
            this.dgvQnSefaz = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQnSefaz)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvQnSefaz
            // 
            this.dgvQnSefaz.AllowUserToAddRows = false;
            this.dgvQnSefaz.AllowUserToDeleteRows = false;
            this.dgvQnSefaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQnSefaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQnSefaz.Location = new System.Drawing.Point(0, 0);
            this.dgvQnSefaz.Name = "dgvQnSefaz";
            this.dgvQnSefaz.RowHeadersVisible = false;
            this.dgvQnSefaz.Size = new System.Drawing.Size(418, 181);
            this.dgvQnSefaz.TabIndex = 0;
            this.dgvQnSefaz.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvQnSefaz_CellFormatting);
            // 
            // FrmQuantidadenotasimpotSefaz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 181);
            this.Controls.Add(this.dgvQnSefaz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmQuantidadenotasimpotSefaz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notas Sitema X Sefaz";
            this.Load += new System.EventHandler(this.FrmQuantidadenotasimpotSefaz_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQnSefaz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dgvQnSefaz;
    }
}
