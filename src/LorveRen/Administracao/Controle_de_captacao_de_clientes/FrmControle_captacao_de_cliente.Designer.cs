using Resources;

namespace LorveRen.Administracao.Controle_de_captacao_de_clientes
{
    partial class FrmControle_captacao_de_cliente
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmControle_captacao_de_cliente));
            this.LVcomboclientes = new System.Windows.Forms.ListView();
            this.columnCodigo = new System.Windows.Forms.ColumnHeader();
            this.columnCnpj = new System.Windows.Forms.ColumnHeader();
            this.columnNome = new System.Windows.Forms.ColumnHeader();
            this.columnEstado = new System.Windows.Forms.ColumnHeader();
            this.columnMunicipio = new System.Windows.Forms.ColumnHeader();
            this.columnIe = new System.Windows.Forms.ColumnHeader();
            this.columnEmailXml = new System.Windows.Forms.ColumnHeader();
            this.columnEmailReceita = new System.Windows.Forms.ColumnHeader();
            this.columnCnae = new System.Windows.Forms.ColumnHeader();
            this.columnCnaesSecundarios = new System.Windows.Forms.ColumnHeader();
            this.columnSimples = new System.Windows.Forms.ColumnHeader();
            this.columnVirouCliente = new System.Windows.Forms.ColumnHeader();
            this.columnEmailEnviado = new System.Windows.Forms.ColumnHeader();
            this.columnSituacao = new System.Windows.Forms.ColumnHeader();
            this.columnDataAbertura = new System.Windows.Forms.ColumnHeader();
            this.columnDataConsulta = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tool_consulta = new System.Windows.Forms.ToolStripButton();
            this.tool_excluir = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.btn_relatorio_planilha = new System.Windows.Forms.ToolStripButton();
            this.lbl_quantidade = new System.Windows.Forms.Label();
            this.lbl_Qtdconsulta = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LVcomboclientes
            // 
            this.LVcomboclientes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCodigo,
            this.columnCnpj,
            this.columnNome,
            this.columnEstado,
            this.columnMunicipio,
            this.columnIe,
            this.columnEmailXml,
            this.columnEmailReceita,
            this.columnCnae,
            this.columnCnaesSecundarios,
            this.columnSimples,
            this.columnVirouCliente,
            this.columnEmailEnviado,
            this.columnSituacao,
            this.columnDataAbertura,
            this.columnDataConsulta});
            this.LVcomboclientes.FullRowSelect = true;
            this.LVcomboclientes.GridLines = true;
            this.LVcomboclientes.HideSelection = false;
            this.LVcomboclientes.Location = new System.Drawing.Point(12, 34);
            this.LVcomboclientes.MultiSelect = false;
            this.LVcomboclientes.Name = StringTable.GetString18();
            this.LVcomboclientes.Size = new System.Drawing.Size(1005, 413);
            this.LVcomboclientes.TabIndex = 27;
            this.LVcomboclientes.UseCompatibleStateImageBehavior = false;
            this.LVcomboclientes.View = System.Windows.Forms.View.Details;
            this.LVcomboclientes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LVcomboclientes_MouseDoubleClick);
            // 
            // columnCodigo
            // 
            this.columnCodigo.Text = StringTable.GetString19();
            this.columnCodigo.Width = 0;
            // 
            // columnCnpj
            // 
            this.columnCnpj.Text = StringTable.GetString38();
            this.columnCnpj.Width = 120;
            // 
            // columnNome
            // 
            this.columnNome.Text = StringTable.GetString20();
            this.columnNome.Width = 400;
            // 
            // columnEstado
            // 
            this.columnEstado.DisplayIndex = 6;
            this.columnEstado.Text = StringTable.GetString42();
            this.columnEstado.Width = 30;
            // 
            // columnMunicipio
            // 
            this.columnMunicipio.Text = StringTable.GetString16197();
            this.columnMunicipio.Width = 100;
            // 
            // columnIe
            // 
            this.columnIe.Text = StringTable.CachedString1026();
            this.columnIe.Width = 100;
            // 
            // columnEmailXml
            // 
            this.columnEmailXml.DisplayIndex = 3;
            this.columnEmailXml.Text = StringTable.CachedString1140();
            this.columnEmailXml.Width = 300;
            // 
            // columnEmailReceita
            // 
            this.columnEmailReceita.Text = StringTable.GetString16198();
            this.columnEmailReceita.Width = 150;
            // 
            // columnCnae
            // 
            this.columnCnae.Text = StringTable.GetString16199();
            this.columnCnae.Width = 500;
            // 
            // columnCnaesSecundarios
            // 
            this.columnCnaesSecundarios.Text = StringTable.GetString16200();
            this.columnCnaesSecundarios.Width = 100;
            // 
            // columnSimples
            // 
            this.columnSimples.Text = StringTable.GetString16201();
            this.columnSimples.Width = 100;
            // 
            // columnVirouCliente
            // 
            this.columnVirouCliente.Text = StringTable.GetString16202();
            this.columnVirouCliente.Width = 100;
            // 
            // columnEmailEnviado
            // 
            this.columnEmailEnviado.Text = StringTable.GetString16203();
            this.columnEmailEnviado.Width = 100;
            // 
            // columnSituacao
            // 
            this.columnSituacao.Text = StringTable.GetString16204();
            this.columnSituacao.Width = 120;
            // 
            // columnDataAbertura
            // 
            this.columnDataAbertura.Text = StringTable.GetString16205();
            this.columnDataAbertura.Width = 120;
            // 
            // columnDataConsulta
            // 
            this.columnDataConsulta.Text = StringTable.GetString16206();
            this.columnDataConsulta.Width = 120;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.tool_consulta,
            this.tool_excluir,
            this.toolStripButton4,
            this.btn_relatorio_planilha});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringTable.GetString243();
            this.toolStrip1.Size = new System.Drawing.Size(1029, 25);
            this.toolStrip1.TabIndex = 59;
            this.toolStrip1.Text = StringTable.GetString243();
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString244())));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = StringTable.GetString245();
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = StringTable.GetString246();
            // 
            // tool_consulta
            // 
            this.tool_consulta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_consulta.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString247())));
            this.tool_consulta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_consulta.Name = StringTable.GetString248();
            this.tool_consulta.Size = new System.Drawing.Size(23, 22);
            this.tool_consulta.Text = StringTable.GetString249();
            // 
            // tool_excluir
            // 
            this.tool_excluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_excluir.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString250())));
            this.tool_excluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_excluir.Name = StringTable.GetString251();
            this.tool_excluir.Size = new System.Drawing.Size(23, 22);
            this.tool_excluir.Text = StringTable.GetString252();
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString253())));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = StringTable.GetString254();
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = StringTable.GetString255();
            // 
            // btn_relatorio_planilha
            // 
            this.btn_relatorio_planilha.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_relatorio_planilha.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString16207())));
            this.btn_relatorio_planilha.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_relatorio_planilha.Name = StringTable.GetString16208();
            this.btn_relatorio_planilha.Size = new System.Drawing.Size(23, 22);
            this.btn_relatorio_planilha.Text = StringTable.CachedString869();
            this.btn_relatorio_planilha.Click += new System.EventHandler(this.btn_relatorio_planilha_Click);
            // 
            // lbl_quantidade
            // 
            this.lbl_quantidade.AutoSize = true;
            this.lbl_quantidade.Location = new System.Drawing.Point(861, 450);
            this.lbl_quantidade.Name = StringTable.GetString194();
            this.lbl_quantidade.Size = new System.Drawing.Size(65, 13);
            this.lbl_quantidade.TabIndex = 60;
            this.lbl_quantidade.Text = StringTable.GetString16209();
            // 
            // lbl_Qtdconsulta
            // 
            this.lbl_Qtdconsulta.AutoSize = true;
            this.lbl_Qtdconsulta.Location = new System.Drawing.Point(932, 450);
            this.lbl_Qtdconsulta.Name = StringTable.GetString16210();
            this.lbl_Qtdconsulta.Size = new System.Drawing.Size(11, 13);
            this.lbl_Qtdconsulta.TabIndex = 61;
            this.lbl_Qtdconsulta.Text = StringTable.GetString298();
            // 
            // FrmControle_captacao_de_cliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 470);
            this.Controls.Add(this.lbl_Qtdconsulta);
            this.Controls.Add(this.lbl_quantidade);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.LVcomboclientes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString33())));
            this.Name = StringTable.GetString16211();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString411();
            this.Load += new System.EventHandler(this.FrmControle_captacao_de_cliente_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView LVcomboclientes;
        private System.Windows.Forms.ColumnHeader columnCodigo;
        private System.Windows.Forms.ColumnHeader columnCnpj;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripButton tool_consulta;
        public System.Windows.Forms.ToolStripButton tool_excluir;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ColumnHeader columnNome;
        private System.Windows.Forms.ColumnHeader columnEstado;
        private System.Windows.Forms.ColumnHeader columnMunicipio;
        private System.Windows.Forms.ColumnHeader columnIe;
        private System.Windows.Forms.ColumnHeader columnEmailXml;
        private System.Windows.Forms.Label lbl_quantidade;
        private System.Windows.Forms.Label lbl_Qtdconsulta;
        private System.Windows.Forms.ColumnHeader columnEmailReceita;
        private System.Windows.Forms.ColumnHeader columnCnae;
        private System.Windows.Forms.ColumnHeader columnCnaesSecundarios;
        private System.Windows.Forms.ColumnHeader columnSimples;
        private System.Windows.Forms.ColumnHeader columnVirouCliente;
        private System.Windows.Forms.ColumnHeader columnEmailEnviado;
        private System.Windows.Forms.ToolStripButton btn_relatorio_planilha;
        private System.Windows.Forms.ColumnHeader columnSituacao;
        private System.Windows.Forms.ColumnHeader columnDataAbertura;
        private System.Windows.Forms.ColumnHeader columnDataConsulta;
    }
}
