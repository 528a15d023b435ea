namespace LorveRen
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    partial class Frmmonitoramento
    {
        private System.ComponentModel.IContainer components = null;

        public Button btnCadastrarEmpresa;
        private ColumnHeader colCNPJ;
        private ColumnHeader colACOM;
        private ColumnHeader colRazaoSocial;
        private ColumnHeader colCiencia;

        private ColumnHeader colVencimentoCertificado;

        private ColumnHeader colSelecao;
        private ColumnHeader colStatusNFE;

        public ListView list_empresas;

        private ColumnHeader colUF;

        private ColumnHeader colUltimaVerificacaoNFE;
        private ColumnHeader colStatusCTE;
        private ColumnHeader colUltimaVerificacaoCTE;

        private Label label1;

        public Timer Iniciar;

        public Button btnBuscaDeXML;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmmonitoramento));
            this.btnCadastrarEmpresa = new Button();
            this.list_empresas = new ListView();
            this.colSelecao = new System.Windows.Forms.ColumnHeader();
            this.colUF = new System.Windows.Forms.ColumnHeader();
            this.colCNPJ = new System.Windows.Forms.ColumnHeader();
            this.colACOM = new System.Windows.Forms.ColumnHeader();
            this.colRazaoSocial = new System.Windows.Forms.ColumnHeader();
            this.colCiencia = new System.Windows.Forms.ColumnHeader();
            this.colVencimentoCertificado = new System.Windows.Forms.ColumnHeader();
            this.colStatusNFE = new System.Windows.Forms.ColumnHeader();
            this.colUltimaVerificacaoNFE = new System.Windows.Forms.ColumnHeader();
            this.colStatusCTE = new System.Windows.Forms.ColumnHeader();
            this.colUltimaVerificacaoCTE = new System.Windows.Forms.ColumnHeader();
            this.label1 = new Label();
            this.Iniciar = new Timer(this.components);
            this.btnBuscaDeXML = new Button();
            this.SuspendLayout();
            // 
            // btnCadastrarEmpresa
            // 
            btnCadastrarEmpresa.Location = new System.Drawing.Point(1037, 383);
            btnCadastrarEmpresa.Name = "btnCadastrarEmpresa";
            btnCadastrarEmpresa.Size = new System.Drawing.Size(114, 26);
            btnCadastrarEmpresa.TabIndex = 45;
            btnCadastrarEmpresa.Text = "Cadastrar Empresa";
            btnCadastrarEmpresa.UseVisualStyleBackColor = true;
            btnCadastrarEmpresa.Click += new EventHandler(this.btnCadastrarEmpresa_Click);
            // 
            // list_empresas
            // 
            list_empresas.BackColor = System.Drawing.SystemColors.Control;
            list_empresas.CheckBoxes = true;
            list_empresas.Columns.AddRange(new ColumnHeader[] {
            this.colSelecao,
            this.colUF,
            this.colCNPJ,
            this.colACOM,
            this.colRazaoSocial,
            this.colCiencia,
            this.colVencimentoCertificado,
            this.colStatusNFE,
            this.colUltimaVerificacaoNFE,
            this.colStatusCTE,
            this.colUltimaVerificacaoCTE});
            list_empresas.FullRowSelect = true;
            list_empresas.HideSelection = false;
            list_empresas.Location = new System.Drawing.Point(3, 2);
            list_empresas.Name = "list_empresas";
            list_empresas.Size = new System.Drawing.Size(1148, 378);
            list_empresas.TabIndex = 46;
            list_empresas.UseCompatibleStateImageBehavior = false;
            list_empresas.View = View.Details;
            this.list_empresas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list_empresas_MouseDoubleClick);

            colSelecao.Text = "";
            colSelecao.Width = 30;

            colUF.Text = "UF";
            colUF.Width = 49;

            colCNPJ.Text = "CNPJ";
            colCNPJ.Width = 120;

            colACOM.Text = "ACOM";
            colACOM.Width = 29;

            colRazaoSocial.Text = "Razão Social";
            colRazaoSocial.Width = 250;

            colCiencia.Text = "Ciencia";

            colVencimentoCertificado.Text = "Vencimento Certificado";
            colVencimentoCertificado.Width = 130;

            colStatusNFE.Text = "Status NFE";
            colStatusNFE.Width = 115;

            colUltimaVerificacaoNFE.Text = "Última verificação";
            colUltimaVerificacaoNFE.Width = 115;


            colStatusCTE.Text = "Status CTE";
            colStatusCTE.Width = 115;

            colUltimaVerificacaoCTE.Text = "Última verificação";
            colUltimaVerificacaoCTE.Width = 115;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 383);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(11, 13);
            label1.TabIndex = 48;
            label1.Text = " ";
            // 
            // Iniciar
            // 
            Iniciar.Interval = 3600000;
            Iniciar.Tick += new EventHandler(this.Iniciar_Tick);
            // 
            // btnBuscaDeXML
            // 
            this.btnBuscaDeXML.Location = new System.Drawing.Point(819, 386);
            this.btnBuscaDeXML.Name = "btnBuscaDeXML";
            this.btnBuscaDeXML.Size = new System.Drawing.Size(114, 26);
            this.btnBuscaDeXML.TabIndex = 49;
            this.btnBuscaDeXML.Text = "Busca de XML";
            this.btnBuscaDeXML.UseVisualStyleBackColor = true;
            this.btnBuscaDeXML.Click += new System.EventHandler(this.btnBuscaDeXML_Click);
            // 
            // Frmmonitoramento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1151, 414);
            this.Controls.Add(this.btnBuscaDeXML);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.list_empresas);
            this.Controls.Add(this.btnCadastrarEmpresa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frmmonitoramento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monitoramento de Documentos eletrônicos (Sefaz) - Versão Beta 2.01.024";
            this.Load += new System.EventHandler(this.Frmmonitoramento_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
