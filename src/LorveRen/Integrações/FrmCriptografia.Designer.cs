namespace LorveRen.Integrações
{
    partial class FrmCriptografia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCriptografia));
            this.lblCaminho = new System.Windows.Forms.Label();
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.btnSelecionarArquivo = new System.Windows.Forms.Button();
            this.txtDescriptograr = new System.Windows.Forms.TextBox();
            this.lblDescriptograr = new System.Windows.Forms.Label();
            this.lblDadosArquivo = new System.Windows.Forms.Label();
            this.txtDadosArquivo = new System.Windows.Forms.TextBox();
            this.ofdArquivo = new System.Windows.Forms.OpenFileDialog();
            this.fbdArquivo = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdArquivo2 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblCaminho
            // 
            this.lblCaminho.AutoSize = true;
            this.lblCaminho.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCaminho.Location = new System.Drawing.Point(91, 12);
            this.lblCaminho.Name = coi.cpt.Bo();
            this.lblCaminho.Size = new System.Drawing.Size(47, 15);
            this.lblCaminho.TabIndex = 30;
            this.lblCaminho.Text = coi.cpt.Cxl();
            // 
            // txtCaminho
            // 
            this.txtCaminho.Location = new System.Drawing.Point(144, 12);
            this.txtCaminho.Name = coi.cpt.cdY();
            this.txtCaminho.Size = new System.Drawing.Size(446, 20);
            this.txtCaminho.TabIndex = 31;
            // 
            // btnSelecionarArquivo
            // 
            this.btnSelecionarArquivo.Location = new System.Drawing.Point(596, 9);
            this.btnSelecionarArquivo.Name = coi.cpt.cdy();
            this.btnSelecionarArquivo.Size = new System.Drawing.Size(75, 23);
            this.btnSelecionarArquivo.TabIndex = 29;
            this.btnSelecionarArquivo.Text = coi.cpt.du();
            this.btnSelecionarArquivo.UseVisualStyleBackColor = true;
            this.btnSelecionarArquivo.Click += new System.EventHandler(this.btnSelecionarArquivo_Click);
            // 
            // txtDescriptograr
            // 
            this.txtDescriptograr.Location = new System.Drawing.Point(144, 54);
            this.txtDescriptograr.Name = coi.cpt.cdZ();
            this.txtDescriptograr.Size = new System.Drawing.Size(446, 20);
            this.txtDescriptograr.TabIndex = 39;
            this.txtDescriptograr.TextChanged += new System.EventHandler(this.txtDescriptograr_TextChanged);
            // 
            // lblDescriptograr
            // 
            this.lblDescriptograr.AutoSize = true;
            this.lblDescriptograr.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescriptograr.Location = new System.Drawing.Point(26, 59);
            this.lblDescriptograr.Name = coi.cpt.BS();
            this.lblDescriptograr.Size = new System.Drawing.Size(112, 15);
            this.lblDescriptograr.TabIndex = 40;
            this.lblDescriptograr.Text = coi.cpt.cdz();
            // 
            // lblDadosArquivo
            // 
            this.lblDadosArquivo.AutoSize = true;
            this.lblDadosArquivo.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDadosArquivo.Location = new System.Drawing.Point(6, 85);
            this.lblDadosArquivo.Name = coi.cpt.Bq();
            this.lblDadosArquivo.Size = new System.Drawing.Size(132, 15);
            this.lblDadosArquivo.TabIndex = 42;
            this.lblDadosArquivo.Text = coi.cpt.cEA();
            // 
            // txtDadosArquivo
            // 
            this.txtDadosArquivo.Location = new System.Drawing.Point(144, 80);
            this.txtDadosArquivo.Name = coi.cpt.cEa();
            this.txtDadosArquivo.Size = new System.Drawing.Size(446, 20);
            this.txtDadosArquivo.TabIndex = 41;
            // 
            // ofdArquivo
            // 
            this.ofdArquivo.FileName = coi.cpt.dV();
            // 
            // ofdArquivo2
            // 
            this.ofdArquivo2.FileName = coi.cpt.cEB();
            // 
            // FrmCriptografia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 160);
            this.Controls.Add(this.lblDadosArquivo);
            this.Controls.Add(this.txtDadosArquivo);
            this.Controls.Add(this.lblDescriptograr);
            this.Controls.Add(this.txtDescriptograr);
            this.Controls.Add(this.lblCaminho);
            this.Controls.Add(this.txtCaminho);
            this.Controls.Add(this.btnSelecionarArquivo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(coi.cpt.M())));
            this.Name = coi.cpt.cEb();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = coi.cpt.cK();
            this.Load += new System.EventHandler(this.FrmCriptografia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblCaminho;
        private System.Windows.Forms.TextBox txtCaminho;
        private System.Windows.Forms.Button btnSelecionarArquivo;
        private System.Windows.Forms.TextBox txtDescriptograr;
        private System.Windows.Forms.Label lblDescriptograr;
        private System.Windows.Forms.Label lblDadosArquivo;
        private System.Windows.Forms.TextBox txtDadosArquivo;
        private System.Windows.Forms.OpenFileDialog ofdArquivo;
        private System.Windows.Forms.FolderBrowserDialog fbdArquivo;
        private System.Windows.Forms.OpenFileDialog ofdArquivo2;
    }
}
