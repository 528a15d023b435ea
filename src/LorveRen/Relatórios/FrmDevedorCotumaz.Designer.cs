namespace LorveRen.Relatórios
{
    partial class FrmDevedorCotumaz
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevedorCotumaz));
            this.rtxt_empresa = new System.Windows.Forms.TextBox();
            this.btnPegarDoTextoCnpjDevedor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnProcurarArquivoSped = new System.Windows.Forms.Button();
            this.btnProcurarEmpresaRs = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnInserirNoExcel = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.rtxt_endereco = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BuscarListaWeb = new System.Windows.Forms.Timer(this.components);
            this.btnConfiguracoesInformacao = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxt_empresa
            // 
            this.rtxt_empresa.Location = new System.Drawing.Point(17, 45);
            this.rtxt_empresa.Multiline = true;
            this.rtxt_empresa.Name = coi.cpt.CVi();
            this.rtxt_empresa.Size = new System.Drawing.Size(248, 51);
            this.rtxt_empresa.TabIndex = 0;
            // 
            // btnPegarDoTextoCnpjDevedor
            // 
            this.btnPegarDoTextoCnpjDevedor.Location = new System.Drawing.Point(190, 102);
            this.btnPegarDoTextoCnpjDevedor.Name = coi.cpt.CVJ();
            this.btnPegarDoTextoCnpjDevedor.Size = new System.Drawing.Size(75, 23);
            this.btnPegarDoTextoCnpjDevedor.TabIndex = 1;
            this.btnPegarDoTextoCnpjDevedor.Text = coi.cpt.CVj();
            this.btnPegarDoTextoCnpjDevedor.UseVisualStyleBackColor = true;
            this.btnPegarDoTextoCnpjDevedor.Click += new System.EventHandler(this.btnPegarDoTextoCnpjDevedor_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 16);
            this.label1.Name = coi.cpt.BS();
            this.label1.Size = new System.Drawing.Size(234, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = coi.cpt.CVK();
            // 
            // btnProcurarArquivoSped
            // 
            this.btnProcurarArquivoSped.Location = new System.Drawing.Point(28, 102);
            this.btnProcurarArquivoSped.Name = coi.cpt.CVk();
            this.btnProcurarArquivoSped.Size = new System.Drawing.Size(75, 23);
            this.btnProcurarArquivoSped.TabIndex = 5;
            this.btnProcurarArquivoSped.Text = coi.cpt.CVj();
            this.btnProcurarArquivoSped.UseVisualStyleBackColor = true;
            this.btnProcurarArquivoSped.Visible = false;
            this.btnProcurarArquivoSped.Click += new System.EventHandler(this.btnProcurarArquivoSped_Click);
            // 
            // btnProcurarEmpresaRs
            // 
            this.btnProcurarEmpresaRs.Location = new System.Drawing.Point(109, 102);
            this.btnProcurarEmpresaRs.Name = coi.cpt.CVL();
            this.btnProcurarEmpresaRs.Size = new System.Drawing.Size(75, 23);
            this.btnProcurarEmpresaRs.TabIndex = 6;
            this.btnProcurarEmpresaRs.Text = coi.cpt.CVl();
            this.btnProcurarEmpresaRs.UseVisualStyleBackColor = true;
            this.btnProcurarEmpresaRs.Click += new System.EventHandler(this.btnProcurarEmpresaRs_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnProcurarEmpresaRs);
            this.groupBox1.Controls.Add(this.btnProcurarArquivoSped);
            this.groupBox1.Controls.Add(this.rtxt_empresa);
            this.groupBox1.Controls.Add(this.btnPegarDoTextoCnpjDevedor);
            this.groupBox1.Location = new System.Drawing.Point(12, 144);
            this.groupBox1.Name = coi.cpt.bi();
            this.groupBox1.Size = new System.Drawing.Size(77, 42);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbl_msg);
            this.groupBox2.Controls.Add(this.toolStrip1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.progressBar);
            this.groupBox2.Controls.Add(this.rtxt_endereco);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = coi.cpt.EB();
            this.groupBox2.Size = new System.Drawing.Size(423, 126);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = coi.cpt.CVM();
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_msg.Location = new System.Drawing.Point(100, 25);
            this.lbl_msg.Name = coi.cpt.CVm();
            this.lbl_msg.Size = new System.Drawing.Size(12, 15);
            this.lbl_msg.TabIndex = 139;
            this.lbl_msg.Text = coi.cpt.CF();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnInserirNoExcel});
            this.toolStrip1.Location = new System.Drawing.Point(384, 54);
            this.toolStrip1.Name = coi.cpt.he();
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 137;
            this.toolStrip1.Text = coi.cpt.he();
            // 
            // btnInserirNoExcel
            // 
            this.btnInserirNoExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInserirNoExcel.Image = ((System.Drawing.Image)(resources.GetObject(coi.cpt.CVN())));
            this.btnInserirNoExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInserirNoExcel.Name = coi.cpt.CVn();
            this.btnInserirNoExcel.Size = new System.Drawing.Size(23, 22);
            this.btnInserirNoExcel.Click += new System.EventHandler(this.btnInserirNoExcel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = coi.cpt.Bo();
            this.label2.Size = new System.Drawing.Size(95, 15);
            this.label2.TabIndex = 135;
            this.label2.Text = coi.cpt.CVO();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(7, 82);
            this.progressBar.Name = coi.cpt.CVo();
            this.progressBar.Size = new System.Drawing.Size(401, 23);
            this.progressBar.TabIndex = 24;
            // 
            // rtxt_endereco
            // 
            this.rtxt_endereco.Enabled = false;
            this.rtxt_endereco.Location = new System.Drawing.Point(7, 54);
            this.rtxt_endereco.Name = coi.cpt.CVP();
            this.rtxt_endereco.Size = new System.Drawing.Size(374, 20);
            this.rtxt_endereco.TabIndex = 23;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = coi.cpt.dV();
            // 
            // BuscarListaWeb
            // 
            this.BuscarListaWeb.Enabled = true;
            this.BuscarListaWeb.Interval = 3000;
            this.BuscarListaWeb.Tick += new System.EventHandler(this.BuscarListaWeb_Tick);
            // 
            // btnConfiguracoesInformacao
            // 
            this.btnConfiguracoesInformacao.Location = new System.Drawing.Point(358, 160);
            this.btnConfiguracoesInformacao.Name = coi.cpt.kE();
            this.btnConfiguracoesInformacao.Size = new System.Drawing.Size(75, 23);
            this.btnConfiguracoesInformacao.TabIndex = 9;
            this.btnConfiguracoesInformacao.Text = coi.cpt.kE();
            this.btnConfiguracoesInformacao.UseVisualStyleBackColor = true;
            this.btnConfiguracoesInformacao.Visible = false;
            this.btnConfiguracoesInformacao.Click += new System.EventHandler(this.btnConfiguracoesInformacao_Click);
            // 
            // FrmDevedorCotumaz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 210);
            this.Controls.Add(this.btnConfiguracoesInformacao);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(coi.cpt.M())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = coi.cpt.CVp();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = coi.cpt.CVQ();
            this.Load += new System.EventHandler(this.FrmDevedorCotumaz_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox rtxt_empresa;
        private System.Windows.Forms.Button btnPegarDoTextoCnpjDevedor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnProcurarArquivoSped;
        private System.Windows.Forms.Button btnProcurarEmpresaRs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnInserirNoExcel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox rtxt_endereco;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.Timer BuscarListaWeb;
        private System.Windows.Forms.Button btnConfiguracoesInformacao;
    }
}
