namespace LorveRen.Integrações
{
    partial class FrmRelatorio_de_divergencia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelatorio_de_divergencia));
            this.grpSpedEscritorio = new System.Windows.Forms.GroupBox();
            this.lb_data_inicio_2 = new System.Windows.Forms.Label();
            this.lb_data_fim_2 = new System.Windows.Forms.Label();
            this.spedFiscal4 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSpedEscritorio = new System.Windows.Forms.ToolStripButton();
            this.lbRazaoSocial1 = new System.Windows.Forms.Label();
            this.lbCnpj1 = new System.Windows.Forms.Label();
            this.lbPeriodo1 = new System.Windows.Forms.Label();
            this.lbTitulo1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.sped_file = new System.Windows.Forms.TextBox();
            this.grpSintegraEscritorio = new System.Windows.Forms.GroupBox();
            this.sintegra_IM = new System.Windows.Forms.Label();
            this.sintegra_cpf = new System.Windows.Forms.Label();
            this.sintegra_DataInicio = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSintegraEscritorio = new System.Windows.Forms.ToolStripButton();
            this.lbRazaoSocial2 = new System.Windows.Forms.Label();
            this.lbCnpj2 = new System.Windows.Forms.Label();
            this.lbPeriodo2 = new System.Windows.Forms.Label();
            this.lbTitulo2 = new System.Windows.Forms.Label();
            this.progressBar3 = new System.Windows.Forms.ProgressBar();
            this.sintegra_PASTA = new System.Windows.Forms.TextBox();
            this.grpPastaXml = new System.Windows.Forms.GroupBox();
            this.lbArquivosLidos = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnPastaXml = new System.Windows.Forms.ToolStripButton();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.xml_file = new System.Windows.Forms.TextBox();
            this.lbXmlFaltantes = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuOpcoes = new System.Windows.Forms.ToolStrip();
            this.dropDownOpcoes = new System.Windows.Forms.ToolStripDropDownButton();
            this.visualizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarArquivoDATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarEmPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarXMLFaltanteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarXMLFaltanteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.grpSintegraCliente = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.btnSintegraCliente = new System.Windows.Forms.ToolStripButton();
            this.lbRazaoSocial3 = new System.Windows.Forms.Label();
            this.lbCnpj3 = new System.Windows.Forms.Label();
            this.lbPeriodo3 = new System.Windows.Forms.Label();
            this.lbTitulo3 = new System.Windows.Forms.Label();
            this.progressBar4 = new System.Windows.Forms.ProgressBar();
            this.SIntegraCliente = new System.Windows.Forms.TextBox();
            this.openFileDialogEfd = new System.Windows.Forms.OpenFileDialog();
            this.grpSpedCliente = new System.Windows.Forms.GroupBox();
            this.lb_cpf_sped_cliente = new System.Windows.Forms.Label();
            this.sped_cpf2 = new System.Windows.Forms.Label();
            this.lb_periodo_sped_cliente = new System.Windows.Forms.Label();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.btnSpedCliente = new System.Windows.Forms.ToolStripButton();
            this.lbRazaoSocial4 = new System.Windows.Forms.Label();
            this.lbCnpj4 = new System.Windows.Forms.Label();
            this.lbPeriodo4 = new System.Windows.Forms.Label();
            this.lbTitulo4 = new System.Windows.Forms.Label();
            this.progressBar5 = new System.Windows.Forms.ProgressBar();
            this.sintegra_SPEDFISCAL = new System.Windows.Forms.TextBox();
            this.openFileDialog5 = new System.Windows.Forms.OpenFileDialog();
            this.grpSpedContribuicao = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.btnSpedContribuicao = new System.Windows.Forms.ToolStripButton();
            this.lbRazaoSocial5 = new System.Windows.Forms.Label();
            this.lbCnpj5 = new System.Windows.Forms.Label();
            this.lbPeriodo5 = new System.Windows.Forms.Label();
            this.lbTitulo5 = new System.Windows.Forms.Label();
            this.progressBar6 = new System.Windows.Forms.ProgressBar();
            this.SpedContribuicao = new System.Windows.Forms.TextBox();
            this.grpSintegraContribuicao = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.btnPastaSintegra = new System.Windows.Forms.ToolStripButton();
            this.lbRazaoSocial6 = new System.Windows.Forms.Label();
            this.lbCnpj6 = new System.Windows.Forms.Label();
            this.lbPeriodo6 = new System.Windows.Forms.Label();
            this.lbTitulo6 = new System.Windows.Forms.Label();
            this.progressBar7 = new System.Windows.Forms.ProgressBar();
            this.SintegraContribuicao = new System.Windows.Forms.TextBox();
            this.openFileDialog6 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.visualizarRelatorioEmPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSpedEscritorio.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.grpSintegraEscritorio.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.grpPastaXml.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menuOpcoes.SuspendLayout();
            this.grpSintegraCliente.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.grpSpedCliente.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.grpSpedContribuicao.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.grpSintegraContribuicao.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSpedEscritorio
            // 
            this.grpSpedEscritorio.Controls.Add(this.lb_data_inicio_2);
            this.grpSpedEscritorio.Controls.Add(this.lb_data_fim_2);
            this.grpSpedEscritorio.Controls.Add(this.spedFiscal4);
            this.grpSpedEscritorio.Controls.Add(this.toolStrip1);
            this.grpSpedEscritorio.Controls.Add(this.lbRazaoSocial1);
            this.grpSpedEscritorio.Controls.Add(this.lbCnpj1);
            this.grpSpedEscritorio.Controls.Add(this.lbPeriodo1);
            this.grpSpedEscritorio.Controls.Add(this.lbTitulo1);
            this.grpSpedEscritorio.Controls.Add(this.progressBar1);
            this.grpSpedEscritorio.Controls.Add(this.sped_file);
            this.grpSpedEscritorio.Location = new System.Drawing.Point(2, 30);
            this.grpSpedEscritorio.Name = "grpSpedEscritorio";
            this.grpSpedEscritorio.Size = new System.Drawing.Size(423, 142);
            this.grpSpedEscritorio.TabIndex = 0;
            this.grpSpedEscritorio.TabStop = false;
            this.grpSpedEscritorio.Text = "SPED Fiscal - Escritório";
            // 
            // lb_data_inicio_2
            // 
            this.lb_data_inicio_2.AutoSize = true;
            this.lb_data_inicio_2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_data_inicio_2.Location = new System.Drawing.Point(214, 46);
            this.lb_data_inicio_2.Name = "lb_data_inicio_2";
            this.lb_data_inicio_2.Size = new System.Drawing.Size(12, 15);
            this.lb_data_inicio_2.TabIndex = 140;
            this.lb_data_inicio_2.Text = "*.*";
            // 
            // lb_data_fim_2
            // 
            this.lb_data_fim_2.AutoSize = true;
            this.lb_data_fim_2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_data_fim_2.Location = new System.Drawing.Point(53, 46);
            this.lb_data_fim_2.Name = "lb_data_fim_2";
            this.lb_data_fim_2.Size = new System.Drawing.Size(12, 15);
            this.lb_data_fim_2.TabIndex = 139;
            this.lb_data_fim_2.Text = "*.*";
            // 
            // spedFiscal4
            // 
            this.spedFiscal4.AutoSize = true;
            this.spedFiscal4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spedFiscal4.Location = new System.Drawing.Point(63, 31);
            this.spedFiscal4.Name = "spedFiscal4";
            this.spedFiscal4.Size = new System.Drawing.Size(12, 15);
            this.spedFiscal4.TabIndex = 138;
            this.spedFiscal4.Text = "*.*";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSpedEscritorio});
            this.toolStrip1.Location = new System.Drawing.Point(384, 74);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 137;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // btnSpedEscritorio
            // 
            this.btnSpedEscritorio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpedEscritorio.Image = ((System.Drawing.Image)(resources.GetObject("btnSpedEscritorio.Image")));
            this.btnSpedEscritorio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpedEscritorio.Name = "btnSpedEscritorio";
            this.btnSpedEscritorio.Size = new System.Drawing.Size(23, 22);
            this.btnSpedEscritorio.Click += new System.EventHandler(this.button2_Click);
            // 
            // lbRazaoSocial1
            // 
            this.lbRazaoSocial1.AutoSize = true;
            this.lbRazaoSocial1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRazaoSocial1.Location = new System.Drawing.Point(125, 46);
            this.lbRazaoSocial1.Name = "lbRazaoSocial1";
            this.lbRazaoSocial1.Size = new System.Drawing.Size(83, 15);
            this.lbRazaoSocial1.TabIndex = 136;
            this.lbRazaoSocial1.Text = "Razão Social:";
            // 
            // lbCnpj1
            // 
            this.lbCnpj1.AutoSize = true;
            this.lbCnpj1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCnpj1.Location = new System.Drawing.Point(6, 46);
            this.lbCnpj1.Name = "lbCnpj1";
            this.lbCnpj1.Size = new System.Drawing.Size(41, 15);
            this.lbCnpj1.TabIndex = 135;
            this.lbCnpj1.Text = "CNPJ:";
            // 
            // lbPeriodo1
            // 
            this.lbPeriodo1.AutoSize = true;
            this.lbPeriodo1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeriodo1.Location = new System.Drawing.Point(4, 31);
            this.lbPeriodo1.Name = "lbPeriodo1";
            this.lbPeriodo1.Size = new System.Drawing.Size(53, 15);
            this.lbPeriodo1.TabIndex = 134;
            this.lbPeriodo1.Text = "Período:";
            // 
            // lbTitulo1
            // 
            this.lbTitulo1.AutoSize = true;
            this.lbTitulo1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo1.Location = new System.Drawing.Point(3, 16);
            this.lbTitulo1.Name = "lbTitulo1";
            this.lbTitulo1.Size = new System.Drawing.Size(192, 15);
            this.lbTitulo1.TabIndex = 25;
            this.lbTitulo1.Text = "Dados do arquivo importado:";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(9, 102);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(401, 23);
            this.progressBar1.TabIndex = 24;
            // 
            // sped_file
            // 
            this.sped_file.Enabled = false;
            this.sped_file.Location = new System.Drawing.Point(7, 74);
            this.sped_file.Name = "sped_file";
            this.sped_file.Size = new System.Drawing.Size(374, 20);
            this.sped_file.TabIndex = 23;
            // 
            // grpSintegraEscritorio
            // 
            this.grpSintegraEscritorio.Controls.Add(this.sintegra_IM);
            this.grpSintegraEscritorio.Controls.Add(this.sintegra_cpf);
            this.grpSintegraEscritorio.Controls.Add(this.sintegra_DataInicio);
            this.grpSintegraEscritorio.Controls.Add(this.toolStrip2);
            this.grpSintegraEscritorio.Controls.Add(this.lbRazaoSocial2);
            this.grpSintegraEscritorio.Controls.Add(this.lbCnpj2);
            this.grpSintegraEscritorio.Controls.Add(this.lbPeriodo2);
            this.grpSintegraEscritorio.Controls.Add(this.lbTitulo2);
            this.grpSintegraEscritorio.Controls.Add(this.progressBar3);
            this.grpSintegraEscritorio.Controls.Add(this.sintegra_PASTA);
            this.grpSintegraEscritorio.Location = new System.Drawing.Point(431, 30);
            this.grpSintegraEscritorio.Name = "grpSintegraEscritorio";
            this.grpSintegraEscritorio.Size = new System.Drawing.Size(423, 142);
            this.grpSintegraEscritorio.TabIndex = 138;
            this.grpSintegraEscritorio.TabStop = false;
            this.grpSintegraEscritorio.Text = "SINTEGRA - Escritório";
            // 
            // sintegra_IM
            // 
            this.sintegra_IM.AutoSize = true;
            this.sintegra_IM.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sintegra_IM.Location = new System.Drawing.Point(214, 46);
            this.sintegra_IM.Name = "sintegra_IM";
            this.sintegra_IM.Size = new System.Drawing.Size(12, 15);
            this.sintegra_IM.TabIndex = 143;
            this.sintegra_IM.Text = "*.*";
            // 
            // sintegra_cpf
            // 
            this.sintegra_cpf.AutoSize = true;
            this.sintegra_cpf.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sintegra_cpf.Location = new System.Drawing.Point(53, 46);
            this.sintegra_cpf.Name = "sintegra_cpf";
            this.sintegra_cpf.Size = new System.Drawing.Size(12, 15);
            this.sintegra_cpf.TabIndex = 142;
            this.sintegra_cpf.Text = "*.*";
            // 
            // sintegra_DataInicio
            // 
            this.sintegra_DataInicio.AutoSize = true;
            this.sintegra_DataInicio.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sintegra_DataInicio.Location = new System.Drawing.Point(63, 31);
            this.sintegra_DataInicio.Name = "sintegra_DataInicio";
            this.sintegra_DataInicio.Size = new System.Drawing.Size(12, 15);
            this.sintegra_DataInicio.TabIndex = 141;
            this.sintegra_DataInicio.Text = "*.*";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSintegraEscritorio});
            this.toolStrip2.Location = new System.Drawing.Point(384, 69);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(26, 25);
            this.toolStrip2.TabIndex = 137;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSintegraEscritorio
            // 
            this.btnSintegraEscritorio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSintegraEscritorio.Image = ((System.Drawing.Image)(resources.GetObject("btnSintegraEscritorio.Image")));
            this.btnSintegraEscritorio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSintegraEscritorio.Name = "btnSintegraEscritorio";
            this.btnSintegraEscritorio.Size = new System.Drawing.Size(23, 22);
            this.btnSintegraEscritorio.Click += new System.EventHandler(this.button9_Click);
            // 
            // lbRazaoSocial2
            // 
            this.lbRazaoSocial2.AutoSize = true;
            this.lbRazaoSocial2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRazaoSocial2.Location = new System.Drawing.Point(125, 46);
            this.lbRazaoSocial2.Name = "lbRazaoSocial2";
            this.lbRazaoSocial2.Size = new System.Drawing.Size(83, 15);
            this.lbRazaoSocial2.TabIndex = 136;
            this.lbRazaoSocial2.Text = "Razão Social:";
            // 
            // lbCnpj2
            // 
            this.lbCnpj2.AutoSize = true;
            this.lbCnpj2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCnpj2.Location = new System.Drawing.Point(6, 46);
            this.lbCnpj2.Name = "lbCnpj2";
            this.lbCnpj2.Size = new System.Drawing.Size(41, 15);
            this.lbCnpj2.TabIndex = 135;
            this.lbCnpj2.Text = "CNPJ:";
            // 
            // lbPeriodo2
            // 
            this.lbPeriodo2.AutoSize = true;
            this.lbPeriodo2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeriodo2.Location = new System.Drawing.Point(4, 31);
            this.lbPeriodo2.Name = "lbPeriodo2";
            this.lbPeriodo2.Size = new System.Drawing.Size(53, 15);
            this.lbPeriodo2.TabIndex = 134;
            this.lbPeriodo2.Text = "Período:";
            // 
            // lbTitulo2
            // 
            this.lbTitulo2.AutoSize = true;
            this.lbTitulo2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo2.Location = new System.Drawing.Point(3, 16);
            this.lbTitulo2.Name = "lbTitulo2";
            this.lbTitulo2.Size = new System.Drawing.Size(192, 15);
            this.lbTitulo2.TabIndex = 25;
            this.lbTitulo2.Text = "Dados do arquivo importado:";
            // 
            // progressBar3
            // 
            this.progressBar3.Location = new System.Drawing.Point(9, 102);
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new System.Drawing.Size(401, 23);
            this.progressBar3.TabIndex = 24;
            // 
            // sintegra_PASTA
            // 
            this.sintegra_PASTA.Enabled = false;
            this.sintegra_PASTA.Location = new System.Drawing.Point(7, 74);
            this.sintegra_PASTA.Name = "sintegra_PASTA";
            this.sintegra_PASTA.Size = new System.Drawing.Size(374, 20);
            this.sintegra_PASTA.TabIndex = 23;
            // 
            // grpPastaXml
            // 
            this.grpPastaXml.Controls.Add(this.lbArquivosLidos);
            this.grpPastaXml.Controls.Add(this.label1);
            this.grpPastaXml.Controls.Add(this.toolStrip3);
            this.grpPastaXml.Controls.Add(this.progressBar2);
            this.grpPastaXml.Controls.Add(this.xml_file);
            this.grpPastaXml.Location = new System.Drawing.Point(9, 486);
            this.grpPastaXml.Name = "grpPastaXml";
            this.grpPastaXml.Size = new System.Drawing.Size(423, 94);
            this.grpPastaXml.TabIndex = 139;
            this.grpPastaXml.TabStop = false;
            this.grpPastaXml.Text = "Pasta dos XMLs";
            // 
            // lbArquivosLidos
            // 
            this.lbArquivosLidos.AutoSize = true;
            this.lbArquivosLidos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArquivosLidos.Location = new System.Drawing.Point(6, 74);
            this.lbArquivosLidos.Name = "lbArquivosLidos";
            this.lbArquivosLidos.Size = new System.Drawing.Size(75, 15);
            this.lbArquivosLidos.TabIndex = 145;
            this.lbArquivosLidos.Text = "Arquivos lidos:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(87, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 15);
            this.label1.TabIndex = 144;
            this.label1.Text = "*.*";
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPastaXml});
            this.toolStrip3.Location = new System.Drawing.Point(377, 16);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(26, 25);
            this.toolStrip3.TabIndex = 137;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnPastaXml
            // 
            this.btnPastaXml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPastaXml.Image = ((System.Drawing.Image)(resources.GetObject("btnPastaXml.Image")));
            this.btnPastaXml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPastaXml.Name = "btnPastaXml";
            this.btnPastaXml.Size = new System.Drawing.Size(23, 22);
            this.btnPastaXml.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(6, 43);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(395, 23);
            this.progressBar2.TabIndex = 24;
            // 
            // xml_file
            // 
            this.xml_file.Enabled = false;
            this.xml_file.Location = new System.Drawing.Point(6, 18);
            this.xml_file.Name = "xml_file";
            this.xml_file.Size = new System.Drawing.Size(368, 20);
            this.xml_file.TabIndex = 23;
            // 
            // lbXmlFaltantes
            // 
            this.lbXmlFaltantes.AutoSize = true;
            this.lbXmlFaltantes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbXmlFaltantes.Location = new System.Drawing.Point(447, 476);
            this.lbXmlFaltantes.Name = "lbXmlFaltantes";
            this.lbXmlFaltantes.Size = new System.Drawing.Size(147, 15);
            this.lbXmlFaltantes.TabIndex = 138;
            this.lbXmlFaltantes.Text = "XMLs não encontrados";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(440, 494);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(421, 149);
            this.dataGridView1.TabIndex = 140;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuOpcoes
            // 
            this.menuOpcoes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dropDownOpcoes});
            this.menuOpcoes.Location = new System.Drawing.Point(0, 0);
            this.menuOpcoes.Name = "menuOpcoes";
            this.menuOpcoes.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuOpcoes.Size = new System.Drawing.Size(876, 25);
            this.menuOpcoes.TabIndex = 142;
            this.menuOpcoes.Text = "toolStrip4";
            // 
            // dropDownOpcoes
            // 
            this.dropDownOpcoes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dropDownOpcoes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualizarToolStripMenuItem,
            this.exportarArquivoDATToolStripMenuItem,
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem,
            this.exportarEmPdfToolStripMenuItem,
            this.exportarXMLFaltanteToolStripMenuItem,
            this.exportarXMLFaltanteToolStripMenuItem2,
            this.visualizarRelatorioEmPdfToolStripMenuItem});
            this.dropDownOpcoes.Image = ((System.Drawing.Image)(resources.GetObject("dropDownOpcoes.Image")));
            this.dropDownOpcoes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.dropDownOpcoes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dropDownOpcoes.Name = "dropDownOpcoes";
            this.dropDownOpcoes.Size = new System.Drawing.Size(29, 22);
            this.dropDownOpcoes.Text = "Opções";
            // 
            // visualizarToolStripMenuItem
            // 
            this.visualizarToolStripMenuItem.Enabled = false;
            this.visualizarToolStripMenuItem.Name = "visualizarToolStripMenuItem";
            this.visualizarToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.visualizarToolStripMenuItem.Text = "Relatório de divergência SPED Fiscal x SINTEGRA";
            this.visualizarToolStripMenuItem.Click += new System.EventHandler(this.visualizarToolStripMenuItem_Click);
            // 
            // exportarArquivoDATToolStripMenuItem
            // 
            this.exportarArquivoDATToolStripMenuItem.Enabled = false;
            this.exportarArquivoDATToolStripMenuItem.Name = "exportarArquivoDATToolStripMenuItem";
            this.exportarArquivoDATToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.exportarArquivoDATToolStripMenuItem.Text = "Relatório de divergência SINTEGRA";
            this.exportarArquivoDATToolStripMenuItem.Click += new System.EventHandler(this.button13_Click);
            // 
            // excluirPlanilhaSPEDFISCALToolStripMenuItem
            // 
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem.Enabled = false;
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem.Name = "excluirPlanilhaSPEDFISCALToolStripMenuItem";
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem.Text = "Relatório de divergência SPED Fiscal ";
            this.excluirPlanilhaSPEDFISCALToolStripMenuItem.Click += new System.EventHandler(this.button23_Click);
            // 
            // exportarEmPdfToolStripMenuItem
            // 
            this.exportarEmPdfToolStripMenuItem.Enabled = false;
            this.exportarEmPdfToolStripMenuItem.Name = "exportarEmPdfToolStripMenuItem";
            this.exportarEmPdfToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.exportarEmPdfToolStripMenuItem.Text = "Exportar arquivo DAT";
            this.exportarEmPdfToolStripMenuItem.Click += new System.EventHandler(this.exportarXMLFaltanteToolStripMenuItem2_Click);
            // 
            // exportarXMLFaltanteToolStripMenuItem
            // 
            this.exportarXMLFaltanteToolStripMenuItem.Enabled = false;
            this.exportarXMLFaltanteToolStripMenuItem.Name = "exportarXMLFaltanteToolStripMenuItem";
            this.exportarXMLFaltanteToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.exportarXMLFaltanteToolStripMenuItem.Text = "Exportar XML faltante";
            this.exportarXMLFaltanteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // exportarXMLFaltanteToolStripMenuItem2
            // 
            this.exportarXMLFaltanteToolStripMenuItem2.Enabled = false;
            this.exportarXMLFaltanteToolStripMenuItem2.Name = "exportarXMLFaltanteToolStripMenuItem2";
            this.exportarXMLFaltanteToolStripMenuItem2.Size = new System.Drawing.Size(302, 22);
            this.exportarXMLFaltanteToolStripMenuItem2.Text = "Exportar XMLs da pasta";
            this.exportarXMLFaltanteToolStripMenuItem2.Click += new System.EventHandler(this.exportarXMLFaltanteToolStripMenuItem_Click);
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.FileName = "openFileDialog1";
            // 
            // grpSintegraCliente
            // 
            this.grpSintegraCliente.Controls.Add(this.label56);
            this.grpSintegraCliente.Controls.Add(this.label57);
            this.grpSintegraCliente.Controls.Add(this.label58);
            this.grpSintegraCliente.Controls.Add(this.toolStrip4);
            this.grpSintegraCliente.Controls.Add(this.lbRazaoSocial3);
            this.grpSintegraCliente.Controls.Add(this.lbCnpj3);
            this.grpSintegraCliente.Controls.Add(this.lbPeriodo3);
            this.grpSintegraCliente.Controls.Add(this.lbTitulo3);
            this.grpSintegraCliente.Controls.Add(this.progressBar4);
            this.grpSintegraCliente.Controls.Add(this.SIntegraCliente);
            this.grpSintegraCliente.Location = new System.Drawing.Point(435, 178);
            this.grpSintegraCliente.Name = "grpSintegraCliente";
            this.grpSintegraCliente.Size = new System.Drawing.Size(423, 142);
            this.grpSintegraCliente.TabIndex = 144;
            this.grpSintegraCliente.TabStop = false;
            this.grpSintegraCliente.Text = "SINTEGRA - Cliente";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(214, 46);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(12, 15);
            this.label56.TabIndex = 143;
            this.label56.Text = "*.*";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(53, 46);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(12, 15);
            this.label57.TabIndex = 142;
            this.label57.Text = "*.*";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(63, 31);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(12, 15);
            this.label58.TabIndex = 141;
            this.label58.Text = "*.*";
            // 
            // toolStrip4
            // 
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSintegraCliente});
            this.toolStrip4.Location = new System.Drawing.Point(384, 69);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(26, 25);
            this.toolStrip4.TabIndex = 137;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // btnSintegraCliente
            // 
            this.btnSintegraCliente.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSintegraCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnSintegraCliente.Image")));
            this.btnSintegraCliente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSintegraCliente.Name = "btnSintegraCliente";
            this.btnSintegraCliente.Size = new System.Drawing.Size(23, 22);
            this.btnSintegraCliente.Click += new System.EventHandler(this.SIntegraCliente_Click);
            // 
            // lbRazaoSocial3
            // 
            this.lbRazaoSocial3.AutoSize = true;
            this.lbRazaoSocial3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRazaoSocial3.Location = new System.Drawing.Point(125, 46);
            this.lbRazaoSocial3.Name = "lbRazaoSocial3";
            this.lbRazaoSocial3.Size = new System.Drawing.Size(83, 15);
            this.lbRazaoSocial3.TabIndex = 136;
            this.lbRazaoSocial3.Text = "Razão Social:";
            // 
            // lbCnpj3
            // 
            this.lbCnpj3.AutoSize = true;
            this.lbCnpj3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCnpj3.Location = new System.Drawing.Point(6, 46);
            this.lbCnpj3.Name = "lbCnpj3";
            this.lbCnpj3.Size = new System.Drawing.Size(41, 15);
            this.lbCnpj3.TabIndex = 135;
            this.lbCnpj3.Text = "CNPJ:";
            // 
            // lbPeriodo3
            // 
            this.lbPeriodo3.AutoSize = true;
            this.lbPeriodo3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeriodo3.Location = new System.Drawing.Point(4, 31);
            this.lbPeriodo3.Name = "lbPeriodo3";
            this.lbPeriodo3.Size = new System.Drawing.Size(53, 15);
            this.lbPeriodo3.TabIndex = 134;
            this.lbPeriodo3.Text = "Período:";
            // 
            // lbTitulo3
            // 
            this.lbTitulo3.AutoSize = true;
            this.lbTitulo3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo3.Location = new System.Drawing.Point(3, 16);
            this.lbTitulo3.Name = "lbTitulo3";
            this.lbTitulo3.Size = new System.Drawing.Size(192, 15);
            this.lbTitulo3.TabIndex = 25;
            this.lbTitulo3.Text = "Dados do arquivo importado:";
            // 
            // progressBar4
            // 
            this.progressBar4.Location = new System.Drawing.Point(9, 102);
            this.progressBar4.Name = "progressBar4";
            this.progressBar4.Size = new System.Drawing.Size(401, 23);
            this.progressBar4.TabIndex = 24;
            // 
            // SIntegraCliente
            // 
            this.SIntegraCliente.Enabled = false;
            this.SIntegraCliente.Location = new System.Drawing.Point(7, 74);
            this.SIntegraCliente.Name = "SIntegraCliente";
            this.SIntegraCliente.Size = new System.Drawing.Size(374, 20);
            this.SIntegraCliente.TabIndex = 23;
            // 
            // openFileDialogEfd
            // 
            this.openFileDialogEfd.FileName = "openFileDialog1";
            // 
            // grpSpedCliente
            // 
            this.grpSpedCliente.Controls.Add(this.lb_cpf_sped_cliente);
            this.grpSpedCliente.Controls.Add(this.sped_cpf2);
            this.grpSpedCliente.Controls.Add(this.lb_periodo_sped_cliente);
            this.grpSpedCliente.Controls.Add(this.toolStrip5);
            this.grpSpedCliente.Controls.Add(this.lbRazaoSocial4);
            this.grpSpedCliente.Controls.Add(this.lbCnpj4);
            this.grpSpedCliente.Controls.Add(this.lbPeriodo4);
            this.grpSpedCliente.Controls.Add(this.lbTitulo4);
            this.grpSpedCliente.Controls.Add(this.progressBar5);
            this.grpSpedCliente.Controls.Add(this.sintegra_SPEDFISCAL);
            this.grpSpedCliente.Location = new System.Drawing.Point(6, 178);
            this.grpSpedCliente.Name = "grpSpedCliente";
            this.grpSpedCliente.Size = new System.Drawing.Size(423, 142);
            this.grpSpedCliente.TabIndex = 141;
            this.grpSpedCliente.TabStop = false;
            this.grpSpedCliente.Text = "SPED Fiscal - Cliente";
            // 
            // lb_cpf_sped_cliente
            // 
            this.lb_cpf_sped_cliente.AutoSize = true;
            this.lb_cpf_sped_cliente.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_cpf_sped_cliente.Location = new System.Drawing.Point(214, 46);
            this.lb_cpf_sped_cliente.Name = "lb_cpf_sped_cliente";
            this.lb_cpf_sped_cliente.Size = new System.Drawing.Size(12, 15);
            this.lb_cpf_sped_cliente.TabIndex = 140;
            this.lb_cpf_sped_cliente.Text = "*.*";
            // 
            // sped_cpf2
            // 
            this.sped_cpf2.AutoSize = true;
            this.sped_cpf2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sped_cpf2.Location = new System.Drawing.Point(53, 46);
            this.sped_cpf2.Name = "sped_cpf2";
            this.sped_cpf2.Size = new System.Drawing.Size(12, 15);
            this.sped_cpf2.TabIndex = 139;
            this.sped_cpf2.Text = "*.*";
            // 
            // lb_periodo_sped_cliente
            // 
            this.lb_periodo_sped_cliente.AutoSize = true;
            this.lb_periodo_sped_cliente.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_periodo_sped_cliente.Location = new System.Drawing.Point(63, 31);
            this.lb_periodo_sped_cliente.Name = "lb_periodo_sped_cliente";
            this.lb_periodo_sped_cliente.Size = new System.Drawing.Size(12, 15);
            this.lb_periodo_sped_cliente.TabIndex = 138;
            this.lb_periodo_sped_cliente.Text = "*.*";
            // 
            // toolStrip5
            // 
            this.toolStrip5.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSpedCliente});
            this.toolStrip5.Location = new System.Drawing.Point(384, 74);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(26, 25);
            this.toolStrip5.TabIndex = 137;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // btnSpedCliente
            // 
            this.btnSpedCliente.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpedCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnSpedCliente.Image")));
            this.btnSpedCliente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpedCliente.Name = "btnSpedCliente";
            this.btnSpedCliente.Size = new System.Drawing.Size(23, 22);
            this.btnSpedCliente.Click += new System.EventHandler(this.button22_Click);
            // 
            // lbRazaoSocial4
            // 
            this.lbRazaoSocial4.AutoSize = true;
            this.lbRazaoSocial4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRazaoSocial4.Location = new System.Drawing.Point(125, 46);
            this.lbRazaoSocial4.Name = "lbRazaoSocial4";
            this.lbRazaoSocial4.Size = new System.Drawing.Size(83, 15);
            this.lbRazaoSocial4.TabIndex = 136;
            this.lbRazaoSocial4.Text = "Razão Social:";
            // 
            // lbCnpj4
            // 
            this.lbCnpj4.AutoSize = true;
            this.lbCnpj4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCnpj4.Location = new System.Drawing.Point(6, 46);
            this.lbCnpj4.Name = "lbCnpj4";
            this.lbCnpj4.Size = new System.Drawing.Size(41, 15);
            this.lbCnpj4.TabIndex = 135;
            this.lbCnpj4.Text = "CNPJ:";
            // 
            // lbPeriodo4
            // 
            this.lbPeriodo4.AutoSize = true;
            this.lbPeriodo4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeriodo4.Location = new System.Drawing.Point(4, 31);
            this.lbPeriodo4.Name = "lbPeriodo4";
            this.lbPeriodo4.Size = new System.Drawing.Size(53, 15);
            this.lbPeriodo4.TabIndex = 134;
            this.lbPeriodo4.Text = "Período:";
            // 
            // lbTitulo4
            // 
            this.lbTitulo4.AutoSize = true;
            this.lbTitulo4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo4.Location = new System.Drawing.Point(3, 16);
            this.lbTitulo4.Name = "lbTitulo4";
            this.lbTitulo4.Size = new System.Drawing.Size(192, 15);
            this.lbTitulo4.TabIndex = 25;
            this.lbTitulo4.Text = "Dados do arquivo importado:";
            // 
            // progressBar5
            // 
            this.progressBar5.Location = new System.Drawing.Point(9, 102);
            this.progressBar5.Name = "progressBar5";
            this.progressBar5.Size = new System.Drawing.Size(401, 23);
            this.progressBar5.TabIndex = 24;
            // 
            // sintegra_SPEDFISCAL
            // 
            this.sintegra_SPEDFISCAL.Enabled = false;
            this.sintegra_SPEDFISCAL.Location = new System.Drawing.Point(7, 74);
            this.sintegra_SPEDFISCAL.Name = "sintegra_SPEDFISCAL";
            this.sintegra_SPEDFISCAL.Size = new System.Drawing.Size(374, 20);
            this.sintegra_SPEDFISCAL.TabIndex = 23;
            // 
            // openFileDialog5
            // 
            this.openFileDialog5.FileName = "openFileDialog1";
            // 
            // grpSpedContribuicao
            // 
            this.grpSpedContribuicao.Controls.Add(this.label70);
            this.grpSpedContribuicao.Controls.Add(this.label71);
            this.grpSpedContribuicao.Controls.Add(this.label73);
            this.grpSpedContribuicao.Controls.Add(this.toolStrip6);
            this.grpSpedContribuicao.Controls.Add(this.lbRazaoSocial5);
            this.grpSpedContribuicao.Controls.Add(this.lbCnpj5);
            this.grpSpedContribuicao.Controls.Add(this.lbPeriodo5);
            this.grpSpedContribuicao.Controls.Add(this.lbTitulo5);
            this.grpSpedContribuicao.Controls.Add(this.progressBar6);
            this.grpSpedContribuicao.Controls.Add(this.SpedContribuicao);
            this.grpSpedContribuicao.Location = new System.Drawing.Point(9, 326);
            this.grpSpedContribuicao.Name = "grpSpedContribuicao";
            this.grpSpedContribuicao.Size = new System.Drawing.Size(423, 142);
            this.grpSpedContribuicao.TabIndex = 142;
            this.grpSpedContribuicao.TabStop = false;
            this.grpSpedContribuicao.Text = "SPED Contribuições";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.Location = new System.Drawing.Point(214, 46);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(12, 15);
            this.label70.TabIndex = 140;
            this.label70.Text = "*.*";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(53, 46);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(12, 15);
            this.label71.TabIndex = 139;
            this.label71.Text = "*.*";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(63, 31);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(12, 15);
            this.label73.TabIndex = 138;
            this.label73.Text = "*.*";
            // 
            // toolStrip6
            // 
            this.toolStrip6.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSpedContribuicao});
            this.toolStrip6.Location = new System.Drawing.Point(384, 74);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(26, 25);
            this.toolStrip6.TabIndex = 137;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // btnSpedContribuicao
            // 
            this.btnSpedContribuicao.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpedContribuicao.Image = ((System.Drawing.Image)(resources.GetObject("btnSpedContribuicao.Image")));
            this.btnSpedContribuicao.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpedContribuicao.Name = "btnSpedContribuicao";
            this.btnSpedContribuicao.Size = new System.Drawing.Size(23, 22);
            this.btnSpedContribuicao.Click += new System.EventHandler(this.button24_Click);
            // 
            // lbRazaoSocial5
            // 
            this.lbRazaoSocial5.AutoSize = true;
            this.lbRazaoSocial5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRazaoSocial5.Location = new System.Drawing.Point(125, 46);
            this.lbRazaoSocial5.Name = "lbRazaoSocial5";
            this.lbRazaoSocial5.Size = new System.Drawing.Size(83, 15);
            this.lbRazaoSocial5.TabIndex = 136;
            this.lbRazaoSocial5.Text = "Razão Social:";
            // 
            // lbCnpj5
            // 
            this.lbCnpj5.AutoSize = true;
            this.lbCnpj5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCnpj5.Location = new System.Drawing.Point(6, 46);
            this.lbCnpj5.Name = "lbCnpj5";
            this.lbCnpj5.Size = new System.Drawing.Size(41, 15);
            this.lbCnpj5.TabIndex = 135;
            this.lbCnpj5.Text = "CNPJ:";
            // 
            // lbPeriodo5
            // 
            this.lbPeriodo5.AutoSize = true;
            this.lbPeriodo5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeriodo5.Location = new System.Drawing.Point(4, 31);
            this.lbPeriodo5.Name = "lbPeriodo5";
            this.lbPeriodo5.Size = new System.Drawing.Size(53, 15);
            this.lbPeriodo5.TabIndex = 134;
            this.lbPeriodo5.Text = "Período:";
            // 
            // lbTitulo5
            // 
            this.lbTitulo5.AutoSize = true;
            this.lbTitulo5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo5.Location = new System.Drawing.Point(3, 16);
            this.lbTitulo5.Name = "lbTitulo5";
            this.lbTitulo5.Size = new System.Drawing.Size(192, 15);
            this.lbTitulo5.TabIndex = 25;
            this.lbTitulo5.Text = "Dados do arquivo importado:";
            // 
            // progressBar6
            // 
            this.progressBar6.Location = new System.Drawing.Point(9, 102);
            this.progressBar6.Name = "progressBar6";
            this.progressBar6.Size = new System.Drawing.Size(401, 23);
            this.progressBar6.TabIndex = 24;
            // 
            // SpedContribuicao
            // 
            this.SpedContribuicao.Enabled = false;
            this.SpedContribuicao.Location = new System.Drawing.Point(7, 74);
            this.SpedContribuicao.Name = "SpedContribuicao";
            this.SpedContribuicao.Size = new System.Drawing.Size(374, 20);
            this.SpedContribuicao.TabIndex = 23;
            // 
            // grpSintegraContribuicao
            // 
            this.grpSintegraContribuicao.Controls.Add(this.label74);
            this.grpSintegraContribuicao.Controls.Add(this.label75);
            this.grpSintegraContribuicao.Controls.Add(this.label76);
            this.grpSintegraContribuicao.Controls.Add(this.toolStrip7);
            this.grpSintegraContribuicao.Controls.Add(this.lbRazaoSocial6);
            this.grpSintegraContribuicao.Controls.Add(this.lbCnpj6);
            this.grpSintegraContribuicao.Controls.Add(this.lbPeriodo6);
            this.grpSintegraContribuicao.Controls.Add(this.lbTitulo6);
            this.grpSintegraContribuicao.Controls.Add(this.progressBar7);
            this.grpSintegraContribuicao.Controls.Add(this.SintegraContribuicao);
            this.grpSintegraContribuicao.Location = new System.Drawing.Point(444, 326);
            this.grpSintegraContribuicao.Name = "grpSintegraContribuicao";
            this.grpSintegraContribuicao.Size = new System.Drawing.Size(423, 142);
            this.grpSintegraContribuicao.TabIndex = 145;
            this.grpSintegraContribuicao.TabStop = false;
            this.grpSintegraContribuicao.Text = "SINTEGRA - Escritório";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(214, 46);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(12, 15);
            this.label74.TabIndex = 143;
            this.label74.Text = "*.*";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(53, 46);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(12, 15);
            this.label75.TabIndex = 142;
            this.label75.Text = "*.*";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(63, 31);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(12, 15);
            this.label76.TabIndex = 141;
            this.label76.Text = "*.*";
            // 
            // toolStrip7
            // 
            this.toolStrip7.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip7.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPastaSintegra});
            this.toolStrip7.Location = new System.Drawing.Point(384, 69);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.Size = new System.Drawing.Size(26, 25);
            this.toolStrip7.TabIndex = 137;
            this.toolStrip7.Text = "toolStrip7";
            // 
            // btnPastaSintegra
            // 
            this.btnPastaSintegra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPastaSintegra.Image = ((System.Drawing.Image)(resources.GetObject("btnPastaSintegra.Image")));
            this.btnPastaSintegra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPastaSintegra.Name = "btnPastaSintegra";
            this.btnPastaSintegra.Size = new System.Drawing.Size(23, 22);
            this.btnPastaSintegra.Click += new System.EventHandler(this.button25_Click);
            // 
            // lbRazaoSocial6
            // 
            this.lbRazaoSocial6.AutoSize = true;
            this.lbRazaoSocial6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRazaoSocial6.Location = new System.Drawing.Point(125, 46);
            this.lbRazaoSocial6.Name = "lbRazaoSocial6";
            this.lbRazaoSocial6.Size = new System.Drawing.Size(83, 15);
            this.lbRazaoSocial6.TabIndex = 136;
            this.lbRazaoSocial6.Text = "Razão Social:";
            // 
            // lbCnpj6
            // 
            this.lbCnpj6.AutoSize = true;
            this.lbCnpj6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCnpj6.Location = new System.Drawing.Point(6, 46);
            this.lbCnpj6.Name = "lbCnpj6";
            this.lbCnpj6.Size = new System.Drawing.Size(41, 15);
            this.lbCnpj6.TabIndex = 135;
            this.lbCnpj6.Text = "CNPJ:";
            // 
            // lbPeriodo6
            // 
            this.lbPeriodo6.AutoSize = true;
            this.lbPeriodo6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeriodo6.Location = new System.Drawing.Point(4, 31);
            this.lbPeriodo6.Name = "lbPeriodo6";
            this.lbPeriodo6.Size = new System.Drawing.Size(53, 15);
            this.lbPeriodo6.TabIndex = 134;
            this.lbPeriodo6.Text = "Período:";
            // 
            // lbTitulo6
            // 
            this.lbTitulo6.AutoSize = true;
            this.lbTitulo6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo6.Location = new System.Drawing.Point(3, 16);
            this.lbTitulo6.Name = "lbTitulo6";
            this.lbTitulo6.Size = new System.Drawing.Size(192, 15);
            this.lbTitulo6.TabIndex = 25;
            this.lbTitulo6.Text = "Dados do arquivo importado:";
            // 
            // progressBar7
            // 
            this.progressBar7.Location = new System.Drawing.Point(9, 102);
            this.progressBar7.Name = "progressBar7";
            this.progressBar7.Size = new System.Drawing.Size(401, 23);
            this.progressBar7.TabIndex = 24;
            // 
            // SintegraContribuicao
            // 
            this.SintegraContribuicao.Enabled = false;
            this.SintegraContribuicao.Location = new System.Drawing.Point(7, 74);
            this.SintegraContribuicao.Name = "SintegraContribuicao";
            this.SintegraContribuicao.Size = new System.Drawing.Size(374, 20);
            this.SintegraContribuicao.TabIndex = 23;
            // 
            // openFileDialog6
            // 
            this.openFileDialog6.FileName = "openFileDialog1";
            // 
            // visualizarRelatorioEmPdfToolStripMenuItem
            // 
            this.visualizarRelatorioEmPdfToolStripMenuItem.Name = "visualizarRelatorioEmPdfToolStripMenuItem";
            this.visualizarRelatorioEmPdfToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.visualizarRelatorioEmPdfToolStripMenuItem.Text = "Visualizar Dados das Obrigações Acessórias";
            this.visualizarRelatorioEmPdfToolStripMenuItem.Click += new System.EventHandler(this.visualizarRelatorioEmPdfToolStripMenuItem_Click);
            // 
            // FrmRelatorio_de_divergencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 655);
            this.Controls.Add(this.grpSintegraContribuicao);
            this.Controls.Add(this.grpSpedContribuicao);
            this.Controls.Add(this.grpSpedCliente);
            this.Controls.Add(this.grpSintegraCliente);
            this.Controls.Add(this.menuOpcoes);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lbXmlFaltantes);
            this.Controls.Add(this.grpPastaXml);
            this.Controls.Add(this.grpSintegraEscritorio);
            this.Controls.Add(this.grpSpedEscritorio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRelatorio_de_divergencia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatório de divergência";
            this.Load += new System.EventHandler(this.FrmRelatorio_Dados_Cadastrais_Load);
            this.grpSpedEscritorio.ResumeLayout(false);
            this.grpSpedEscritorio.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpSintegraEscritorio.ResumeLayout(false);
            this.grpSintegraEscritorio.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.grpPastaXml.ResumeLayout(false);
            this.grpPastaXml.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menuOpcoes.ResumeLayout(false);
            this.menuOpcoes.PerformLayout();
            this.grpSintegraCliente.ResumeLayout(false);
            this.grpSintegraCliente.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.grpSpedCliente.ResumeLayout(false);
            this.grpSpedCliente.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.grpSpedContribuicao.ResumeLayout(false);
            this.grpSpedContribuicao.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.grpSintegraContribuicao.ResumeLayout(false);
            this.grpSintegraContribuicao.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox grpSpedEscritorio;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox sped_file;
        private System.Windows.Forms.Label lbTitulo1;
        private System.Windows.Forms.Label lbRazaoSocial1;
        private System.Windows.Forms.Label lbCnpj1;
        private System.Windows.Forms.Label lbPeriodo1;
        private System.Windows.Forms.GroupBox grpSintegraEscritorio;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSintegraEscritorio;
        private System.Windows.Forms.Label lbRazaoSocial2;
        private System.Windows.Forms.Label lbCnpj2;
        private System.Windows.Forms.Label lbPeriodo2;
        private System.Windows.Forms.Label lbTitulo2;
        private System.Windows.Forms.ProgressBar progressBar3;
        private System.Windows.Forms.TextBox sintegra_PASTA;
        private System.Windows.Forms.GroupBox grpPastaXml;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btnPastaXml;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.TextBox xml_file;
        private System.Windows.Forms.Label lbXmlFaltantes;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSpedEscritorio;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label spedFiscal4;
        private System.Windows.Forms.Label lb_data_inicio_2;
        private System.Windows.Forms.Label lb_data_fim_2;
        private System.Windows.Forms.ToolStrip menuOpcoes;
        private System.Windows.Forms.ToolStripDropDownButton dropDownOpcoes;
        private System.Windows.Forms.ToolStripMenuItem visualizarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarXMLFaltanteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarXMLFaltanteToolStripMenuItem2;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        private System.Windows.Forms.Label sintegra_IM;
        private System.Windows.Forms.Label sintegra_cpf;
        private System.Windows.Forms.Label sintegra_DataInicio;
        private System.Windows.Forms.ToolStripMenuItem exportarEmPdfToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpSintegraCliente;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton btnSintegraCliente;
        private System.Windows.Forms.Label lbRazaoSocial3;
        private System.Windows.Forms.Label lbCnpj3;
        private System.Windows.Forms.Label lbPeriodo3;
        private System.Windows.Forms.Label lbTitulo3;
        private System.Windows.Forms.ProgressBar progressBar4;
        private System.Windows.Forms.TextBox SIntegraCliente;
        private System.Windows.Forms.OpenFileDialog openFileDialogEfd;
        private System.Windows.Forms.ToolStripMenuItem exportarArquivoDATToolStripMenuItem;
        private System.Windows.Forms.Label lbRazaoSocial4;
        private System.Windows.Forms.Label lbCnpj4;
        private System.Windows.Forms.GroupBox grpSpedCliente;
        private System.Windows.Forms.Label lb_cpf_sped_cliente;
        private System.Windows.Forms.Label sped_cpf2;
        private System.Windows.Forms.Label lb_periodo_sped_cliente;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton btnSpedCliente;
        private System.Windows.Forms.Label lbPeriodo4;
        private System.Windows.Forms.Label lbTitulo4;
        private System.Windows.Forms.ProgressBar progressBar5;
        private System.Windows.Forms.TextBox sintegra_SPEDFISCAL;
        private System.Windows.Forms.OpenFileDialog openFileDialog5;
        private System.Windows.Forms.ToolStripMenuItem excluirPlanilhaSPEDFISCALToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpSpedContribuicao;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripButton btnSpedContribuicao;
        private System.Windows.Forms.Label lbRazaoSocial5;
        private System.Windows.Forms.Label lbCnpj5;
        private System.Windows.Forms.Label lbPeriodo5;
        private System.Windows.Forms.Label lbTitulo5;
        private System.Windows.Forms.ProgressBar progressBar6;
        private System.Windows.Forms.TextBox SpedContribuicao;
        private System.Windows.Forms.GroupBox grpSintegraContribuicao;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.ToolStrip toolStrip7;
        private System.Windows.Forms.ToolStripButton btnPastaSintegra;
        private System.Windows.Forms.Label lbRazaoSocial6;
        private System.Windows.Forms.Label lbCnpj6;
        private System.Windows.Forms.Label lbPeriodo6;
        private System.Windows.Forms.Label lbTitulo6;
        private System.Windows.Forms.ProgressBar progressBar7;
        private System.Windows.Forms.TextBox SintegraContribuicao;
        private System.Windows.Forms.OpenFileDialog openFileDialog6;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.ToolStripMenuItem visualizarRelatorioEmPdfToolStripMenuItem;
        private System.Windows.Forms.Label lbArquivosLidos;
        private System.Windows.Forms.Label label1;
    }
}
