namespace LorveRen.Relatórios
{
    partial class FrmELVOTIACheck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmELVOTIACheck));
            this.txt_razao = new System.Windows.Forms.TextBox();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.txtCodigoEmpresa = new System.Windows.Forms.TextBox();
            this.txt_caminho_arquivos = new System.Windows.Forms.TextBox();
            this.btnLocalizarSpedFiscal = new System.Windows.Forms.Button();
            this.lblArquivos = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblResultado = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_razao
            // 
            this.txt_razao.BackColor = System.Drawing.SystemColors.Control;
            this.txt_razao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_razao.Enabled = false;
            this.txt_razao.Location = new System.Drawing.Point(114, 22);
            this.txt_razao.Name = "txt_razao";
            this.txt_razao.Size = new System.Drawing.Size(442, 20);
            this.txt_razao.TabIndex = 109;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.Location = new System.Drawing.Point(4, 28);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new System.Drawing.Size(51, 13);
            this.lblEmpresa.TabIndex = 108;
            this.lblEmpresa.Text = "Empresa:";
            // 
            // txtCodigoEmpresa
            // 
            this.txtCodigoEmpresa.Location = new System.Drawing.Point(59, 22);
            this.txtCodigoEmpresa.Name = "txtCodigoEmpresa";
            this.txtCodigoEmpresa.Size = new System.Drawing.Size(49, 20);
            this.txtCodigoEmpresa.TabIndex = 107;
            this.txtCodigoEmpresa.TextChanged += new System.EventHandler(this.txtCodigoEmpresa_TextChanged);
            // 
            // txt_caminho_arquivos
            // 
            this.txt_caminho_arquivos.BackColor = System.Drawing.SystemColors.Control;
            this.txt_caminho_arquivos.Enabled = false;
            this.txt_caminho_arquivos.Location = new System.Drawing.Point(637, 21);
            this.txt_caminho_arquivos.Name = "txt_caminho_arquivos";
            this.txt_caminho_arquivos.Size = new System.Drawing.Size(266, 20);
            this.txt_caminho_arquivos.TabIndex = 112;
            // 
            // btnLocalizarSpedFiscal
            // 
            this.btnLocalizarSpedFiscal.Location = new System.Drawing.Point(909, 21);
            this.btnLocalizarSpedFiscal.Name = "btnLocalizarSpedFiscal";
            this.btnLocalizarSpedFiscal.Size = new System.Drawing.Size(75, 23);
            this.btnLocalizarSpedFiscal.TabIndex = 110;
            this.btnLocalizarSpedFiscal.Text = "Localizar";
            this.btnLocalizarSpedFiscal.UseVisualStyleBackColor = true;
            this.btnLocalizarSpedFiscal.Click += new System.EventHandler(this.btnLocalizarSpedFiscal_Click);
            // 
            // lblArquivos
            // 
            this.lblArquivos.AutoSize = true;
            this.lblArquivos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArquivos.Location = new System.Drawing.Point(575, 26);
            this.lblArquivos.Name = "lblArquivos";
            this.lblArquivos.Size = new System.Drawing.Size(56, 15);
            this.lblArquivos.TabIndex = 111;
            this.lblArquivos.Text = "Arquivos:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(59, 69);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(925, 358);
            this.dataGridView1.TabIndex = 113;
            // 
            // lblResultado
            // 
            this.lblResultado.AutoSize = true;
            this.lblResultado.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultado.Location = new System.Drawing.Point(452, 51);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(104, 15);
            this.lblResultado.TabIndex = 114;
            this.lblResultado.Text = "Resultado";
            // 
            // FrmELVOTIACheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 437);
            this.Controls.Add(this.lblResultado);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txt_caminho_arquivos);
            this.Controls.Add(this.btnLocalizarSpedFiscal);
            this.Controls.Add(this.lblArquivos);
            this.Controls.Add(this.txt_razao);
            this.Controls.Add(this.lblEmpresa);
            this.Controls.Add(this.txtCodigoEmpresa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmELVOTIACheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELVOTIA Check";
            this.Load += new System.EventHandler(this.FrmELVOTIACheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.TextBox txt_razao;
        private System.Windows.Forms.Label lblEmpresa;
        public System.Windows.Forms.TextBox txtCodigoEmpresa;
        public System.Windows.Forms.TextBox txt_caminho_arquivos;
        public System.Windows.Forms.Button btnLocalizarSpedFiscal;
        private System.Windows.Forms.Label lblArquivos;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblResultado;
    }
}
