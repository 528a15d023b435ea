/*
 * Builds the user list window: a details-view ListView with twelve columns filling most of the
 * 1263x330 client area, plus an Atualizar button under its right edge. Loading the form,
 * double-clicking a row and clicking the button are wired to handlers in the other part of the
 * class.
 */
namespace LorveRen
{
    partial class FrmConsulta_de_usuarios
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
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped; the controls themselves are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Windows Form

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsulta_de_usuarios));
            this.lstUsuarios = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colContador = new System.Windows.Forms.ColumnHeader();
            this.colNomeEmpresa = new System.Windows.Forms.ColumnHeader();
            this.colTelefone = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.colNomeComputador = new System.Windows.Forms.ColumnHeader();
            this.colCpuInfox = new System.Windows.Forms.ColumnHeader();
            this.colCpfCnpj = new System.Windows.Forms.ColumnHeader();
            this.colMacx = new System.Windows.Forms.ColumnHeader();
            this.colDataCadastro = new System.Windows.Forms.ColumnHeader();
            this.colLicenciado = new System.Windows.Forms.ColumnHeader();
            this.colDataLogin = new System.Windows.Forms.ColumnHeader();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstUsuarios
            // 
            this.lstUsuarios.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colContador,
            this.colNomeEmpresa,
            this.colTelefone,
            this.colEmail,
            this.colNomeComputador,
            this.colCpuInfox,
            this.colCpfCnpj,
            this.colMacx,
            this.colDataCadastro,
            this.colLicenciado,
            this.colDataLogin});
            this.lstUsuarios.FullRowSelect = true;
            this.lstUsuarios.GridLines = true;
            this.lstUsuarios.HideSelection = false;
            this.lstUsuarios.Location = new System.Drawing.Point(2, 3);
            this.lstUsuarios.MultiSelect = false;
            this.lstUsuarios.Name = "lstUsuarios";
            this.lstUsuarios.Size = new System.Drawing.Size(1258, 299);
            this.lstUsuarios.TabIndex = 26;
            this.lstUsuarios.UseCompatibleStateImageBehavior = false;
            this.lstUsuarios.View = System.Windows.Forms.View.Details;
            this.lstUsuarios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstUsuarios_MouseDoubleClick);
            // 
            // colId
            // 
            this.colId.Text = "ID";
            this.colId.Width = 37;
            // 
            // colContador
            // 
            this.colContador.Text = "Contador";
            this.colContador.Width = 85;
            // 
            // colNomeEmpresa
            // 
            this.colNomeEmpresa.Text = "NOME-EMPRESA";
            this.colNomeEmpresa.Width = 200;
            // 
            // colTelefone
            // 
            this.colTelefone.Text = "TELEFONE";
            this.colTelefone.Width = 97;
            // 
            // colEmail
            // 
            this.colEmail.Text = "EMAIL";
            this.colEmail.Width = 150;
            // 
            // colNomeComputador
            // 
            this.colNomeComputador.Text = "NOME-COMPUTADOR";
            this.colNomeComputador.Width = 150;
            // 
            // colCpuInfox
            // 
            this.colCpuInfox.Text = "CPU-INFOX";
            this.colCpuInfox.Width = 150;
            // 
            // colCpfCnpj
            // 
            this.colCpfCnpj.Text = "CPF/CNPJ";
            this.colCpfCnpj.Width = 120;
            // 
            // colMacx
            // 
            this.colMacx.Text = "MAC-X";
            this.colMacx.Width = 100;
            // 
            // colDataCadastro
            // 
            this.colDataCadastro.Text = "DATA-CADASTRO";
            this.colDataCadastro.Width = 120;
            // 
            // colLicenciado
            // 
            this.colLicenciado.Text = "LICENCIADO";
            this.colLicenciado.Width = 100;
            // 
            // colDataLogin
            // 
            this.colDataLogin.Text = "DATA-LOGIN";
            this.colDataLogin.Width = 120;
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Location = new System.Drawing.Point(1185, 305);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(75, 23);
            this.btnAtualizar.TabIndex = 27;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // FrmConsulta_de_usuarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1263, 330);
            this.Controls.Add(this.btnAtualizar);
            this.Controls.Add(this.lstUsuarios);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmConsulta_de_usuarios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monitorar Login e Logout";
            this.Load += new System.EventHandler(this.FrmConsulta_de_usuarios_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// MultiSelect is off and FullRowSelect is on, so SelectedItems holds at most one whole
        /// row, the one VisualizarRegistro reads at index 0.
        /// </summary>
        private System.Windows.Forms.ListView lstUsuarios;
        /// <summary>
        /// The AddRange order of these headers sets which header sits above each subitem, while
        /// exibir fills subitems by position only.
        /// </summary>
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.ColumnHeader colContador;
        private System.Windows.Forms.ColumnHeader colNomeEmpresa;
        private System.Windows.Forms.ColumnHeader colTelefone;
        private System.Windows.Forms.ColumnHeader colEmail;
        private System.Windows.Forms.ColumnHeader colNomeComputador;
        private System.Windows.Forms.ColumnHeader colCpuInfox;
        private System.Windows.Forms.ColumnHeader colCpfCnpj;
        private System.Windows.Forms.ColumnHeader colMacx;
        private System.Windows.Forms.ColumnHeader colDataCadastro;
        private System.Windows.Forms.ColumnHeader colLicenciado;
        private System.Windows.Forms.ColumnHeader colDataLogin;
    }
}
