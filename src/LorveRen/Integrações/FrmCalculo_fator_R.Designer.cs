namespace LorveRen.Integrações
{
    partial class FrmCalculo_fator_R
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalculo_fator_R));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PERIODO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INTERNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FATURAMENTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SALARIO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FGTS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FOLHA_VALIDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PERC_MENSAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FOLHA_12_MESES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RECEITA_12_MESES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PERC_12_MESES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANEXO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool_importarPastas = new System.Windows.Forms.ToolStripButton();
            this.tool_consulta = new System.Windows.Forms.ToolStripButton();
            this.tool_excluir = new System.Windows.Forms.ToolStripButton();
            this.tool_escolher_arquivos = new System.Windows.Forms.ToolStripButton();
            this.tool_relatorio_excel = new System.Windows.Forms.ToolStripButton();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodigoEmpresa = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_anexo = new System.Windows.Forms.TextBox();
            this.tool_lancar = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.PERIODO,
            this.INTERNO,
            this.EXT,
            this.FATURAMENTO,
            this.SALARIO,
            this.PRO,
            this.CPP,
            this.FGTS,
            this.FOLHA_VALIDA,
            this.PERC_MENSAL,
            this.FOLHA_12_MESES,
            this.RECEITA_12_MESES,
            this.PERC_12_MESES,
            this.ANEXO});
            this.dataGridView1.Location = new System.Drawing.Point(12, 61);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(1139, 377);
            this.dataGridView1.TabIndex = 99;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Width = 5;
            // 
            // PERIODO
            // 
            this.PERIODO.HeaderText = "PERÍODO";
            this.PERIODO.Name = "PERIODO";
            // 
            // INTERNO
            // 
            this.INTERNO.HeaderText = "interno";
            this.INTERNO.Name = "INTERNO";
            // 
            // EXT
            // 
            this.EXT.HeaderText = "externo";
            this.EXT.Name = "EXT";
            // 
            // FATURAMENTO
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FATURAMENTO.DefaultCellStyle = dataGridViewCellStyle1;
            this.FATURAMENTO.HeaderText = "FATURAMENTO";
            this.FATURAMENTO.Name = "FATURAMENTO";
            // 
            // SALARIO
            // 
            this.SALARIO.HeaderText = "SALÁRIO";
            this.SALARIO.Name = "SALÁRIO";
            // 
            // PRO
            // 
            this.PRO.HeaderText = "PRÓ-LABORE";
            this.PRO.Name = "PRÓ";
            // 
            // CPP
            // 
            this.CPP.HeaderText = "CPP";
            this.CPP.Name = "CPP";
            // 
            // FGTS
            // 
            this.FGTS.HeaderText = "FGTS";
            this.FGTS.Name = "FGTS";
            // 
            // FOLHA_VALIDA
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FOLHA_VALIDA.DefaultCellStyle = dataGridViewCellStyle2;
            this.FOLHA_VALIDA.HeaderText = "TOTAL*";
            this.FOLHA_VALIDA.Name = "FOLHA_VALIDA";
            // 
            // PERC_MENSAL
            // 
            this.PERC_MENSAL.HeaderText = "% MENSAL";
            this.PERC_MENSAL.Name = "PERC_MENSAL";
            // 
            // FOLHA_12_MESES
            // 
            this.FOLHA_12_MESES.HeaderText = "FOLHA 12 MESES";
            this.FOLHA_12_MESES.Name = "FOLHA_12_MESES";
            // 
            // RECEITA_12_MESES
            // 
            this.RECEITA_12_MESES.HeaderText = "RECEITA 12 MESES";
            this.RECEITA_12_MESES.Name = "RECEITA_12_MESES";
            // 
            // PERC_12_MESES
            // 
            this.PERC_12_MESES.HeaderText = "% 12 MESES";
            this.PERC_12_MESES.Name = "PERC_12_MESES";
            // 
            // ANEXO
            // 
            this.ANEXO.HeaderText = "ANEXO";
            this.ANEXO.Name = "ANEXO";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_importarPastas,
            this.tool_consulta,
            this.tool_excluir,
            this.tool_escolher_arquivos,
            this.tool_relatorio_excel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1163, 25);
            this.toolStrip1.TabIndex = 100;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tool_importarPastas
            // 
            this.tool_importarPastas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_importarPastas.Image = ((System.Drawing.Image)(resources.GetObject("tool_importarPastas.Image")));
            this.tool_importarPastas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_importarPastas.Name = "tool_importarPastas";
            this.tool_importarPastas.Size = new System.Drawing.Size(23, 22);
            this.tool_importarPastas.Text = "Importar pastas";
            this.tool_importarPastas.Visible = false;
            this.tool_importarPastas.Click += new System.EventHandler(this.tool_importarPastas_Click);
            // 
            // tool_consulta
            // 
            this.tool_consulta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_consulta.Image = ((System.Drawing.Image)(resources.GetObject("tool_consulta.Image")));
            this.tool_consulta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_consulta.Name = "tool_consulta";
            this.tool_consulta.Size = new System.Drawing.Size(23, 22);
            this.tool_consulta.Text = "Consultar";
            this.tool_consulta.Click += new System.EventHandler(this.tool_consulta_Click);
            // 
            // tool_excluir
            // 
            this.tool_excluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_excluir.Image = ((System.Drawing.Image)(resources.GetObject("tool_excluir.Image")));
            this.tool_excluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_excluir.Name = "tool_excluir";
            this.tool_excluir.Size = new System.Drawing.Size(23, 22);
            this.tool_excluir.Text = "Excluir";
            this.tool_excluir.Click += new System.EventHandler(this.tool_excluir_Click);
            // 
            // tool_escolher_arquivos
            // 
            this.tool_escolher_arquivos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_escolher_arquivos.Image = ((System.Drawing.Image)(resources.GetObject("tool_escolher_arquivos.Image")));
            this.tool_escolher_arquivos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_escolher_arquivos.Name = "tool_escolher_arquivos";
            this.tool_escolher_arquivos.Size = new System.Drawing.Size(23, 22);
            this.tool_escolher_arquivos.Text = "Escolher arquivos";
            this.tool_escolher_arquivos.Click += new System.EventHandler(this.tool_escolher_arquivos_Click);
            // 
            // tool_relatorio_excel
            // 
            this.tool_relatorio_excel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_relatorio_excel.Image = ((System.Drawing.Image)(resources.GetObject("tool_relatorio_excel.Image")));
            this.tool_relatorio_excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_relatorio_excel.Name = "tool_relatorio_excel";
            this.tool_relatorio_excel.Size = new System.Drawing.Size(23, 22);
            this.tool_relatorio_excel.Text = "Relatório Excel";
            this.tool_relatorio_excel.Click += new System.EventHandler(this.tool_relatorio_excel_Click);
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.BackColor = System.Drawing.SystemColors.Control;
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Enabled = false;
            this.txtRazaoSocial.Location = new System.Drawing.Point(118, 32);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(535, 20);
            this.txtRazaoSocial.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 102;
            this.label1.Text = "Empresa:";
            // 
            // txtCodigoEmpresa
            // 
            this.txtCodigoEmpresa.Location = new System.Drawing.Point(63, 32);
            this.txtCodigoEmpresa.Name = "txtCodigoEmpresa";
            this.txtCodigoEmpresa.Size = new System.Drawing.Size(49, 20);
            this.txtCodigoEmpresa.TabIndex = 101;
            this.txtCodigoEmpresa.TextChanged += new System.EventHandler(this.txt_pesquisaCodigoNome_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(941, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "ANEXO:";
            this.label2.Click += new System.EventHandler(this.txt_anexo_Click);
            // 
            // txt_anexo
            // 
            this.txt_anexo.Enabled = false;
            this.txt_anexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_anexo.Location = new System.Drawing.Point(992, 32);
            this.txt_anexo.Name = "txt_anexo";
            this.txt_anexo.Size = new System.Drawing.Size(159, 20);
            this.txt_anexo.TabIndex = 104;
            this.txt_anexo.Click += new System.EventHandler(this.label2_Click);
            // 
            // tool_lancar
            // 
            this.tool_lancar.Location = new System.Drawing.Point(834, 28);
            this.tool_lancar.Name = "tool_lancar";
            this.tool_lancar.Size = new System.Drawing.Size(75, 23);
            this.tool_lancar.TabIndex = 106;
            this.tool_lancar.Text = "INCLUIR";
            this.tool_lancar.UseVisualStyleBackColor = true;
            this.tool_lancar.Click += new System.EventHandler(this.tool_lancar_Click);
            // 
            // FrmCalculo_fator_R
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1163, 450);
            this.Controls.Add(this.tool_lancar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_anexo);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigoEmpresa);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCalculo_fator_R";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cálculo do Fator R";
            this.Load += new System.EventHandler(this.FrmCalculo_fator_R_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tool_importarPastas;
        public System.Windows.Forms.ToolStripButton tool_consulta;
        public System.Windows.Forms.ToolStripButton tool_excluir;
        private System.Windows.Forms.ToolStripButton tool_escolher_arquivos;
        public System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtCodigoEmpresa;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txt_anexo;
        private System.Windows.Forms.Button tool_lancar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PERIODO;
        private System.Windows.Forms.DataGridViewTextBoxColumn INTERNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FATURAMENTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SALARIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPP;
        private System.Windows.Forms.DataGridViewTextBoxColumn FGTS;
        private System.Windows.Forms.DataGridViewTextBoxColumn FOLHA_VALIDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn PERC_MENSAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn FOLHA_12_MESES;
        private System.Windows.Forms.DataGridViewTextBoxColumn RECEITA_12_MESES;
        private System.Windows.Forms.DataGridViewTextBoxColumn PERC_12_MESES;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANEXO;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripButton tool_relatorio_excel;
    }
}
