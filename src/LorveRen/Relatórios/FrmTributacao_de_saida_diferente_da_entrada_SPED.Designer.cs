namespace LorveRen.Relatórios
{
    partial class FrmTributacao_de_saida_diferente_da_entrada_SPED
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTributacao_de_saida_diferente_da_entrada_SPED));
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.toolStrip_modelo55 = new System.Windows.Forms.ToolStrip();
            this.btn_icon_modelo55 = new System.Windows.Forms.ToolStripButton();
            this.lblModelo55 = new System.Windows.Forms.Label();
            this.txt_modelo55 = new System.Windows.Forms.TextBox();
            this.btn_Processar = new System.Windows.Forms.Button();
            this.toolStrip_sped = new System.Windows.Forms.ToolStrip();
            this.btn_icon_sped = new System.Windows.Forms.ToolStripButton();
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.lblSped = new System.Windows.Forms.Label();
            this.folder_icon_sped = new System.Windows.Forms.OpenFileDialog();
            this.pesquisApasta_icon_sped = new System.Windows.Forms.FolderBrowserDialog();
            this.folder_icon_modelo55 = new System.Windows.Forms.OpenFileDialog();
            this.pesquisApasta_icon_modelo55 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip_modelo55.SuspendLayout();
            this.toolStrip_sped.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(118, 23);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(418, 20);
            this.txtRazaoSocial.TabIndex = 196;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(12, 26);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(43, 13);
            this.lblCliente.TabIndex = 195;
            this.lblCliente.Text = "Cliente";
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(61, 23);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 194;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.txt_cod_cliente_TextChanged);
            // 
            // toolStrip_modelo55
            // 
            this.toolStrip_modelo55.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_modelo55.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_modelo55.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_icon_modelo55});
            this.toolStrip_modelo55.Location = new System.Drawing.Point(540, 100);
            this.toolStrip_modelo55.Name = "toolStrip_modelo55";
            this.toolStrip_modelo55.Size = new System.Drawing.Size(26, 25);
            this.toolStrip_modelo55.TabIndex = 202;
            this.toolStrip_modelo55.Text = "toolStrip_modelo55";
            // 
            // btn_icon_modelo55
            // 
            this.btn_icon_modelo55.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_icon_modelo55.Image = ((System.Drawing.Image)(resources.GetObject("btn_icon_modelo55.Image")));
            this.btn_icon_modelo55.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_icon_modelo55.Name = "btn_icon_modelo55";
            this.btn_icon_modelo55.Size = new System.Drawing.Size(23, 22);
            this.btn_icon_modelo55.Click += new System.EventHandler(this.ver_icon2);
            // 
            // lblModelo55
            // 
            this.lblModelo55.AutoSize = true;
            this.lblModelo55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelo55.Location = new System.Drawing.Point(23, 101);
            this.lblModelo55.Name = "lblModelo55";
            this.lblModelo55.Size = new System.Drawing.Size(87, 15);
            this.lblModelo55.TabIndex = 200;
            this.lblModelo55.Text = "XML Modelo 55";
            // 
            // txt_modelo55
            // 
            this.txt_modelo55.Location = new System.Drawing.Point(118, 100);
            this.txt_modelo55.Name = "txt_modelo55";
            this.txt_modelo55.Size = new System.Drawing.Size(418, 20);
            this.txt_modelo55.TabIndex = 201;
            // 
            // btn_Processar
            // 
            this.btn_Processar.Enabled = false;
            this.btn_Processar.Location = new System.Drawing.Point(259, 141);
            this.btn_Processar.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Processar.Name = "btn_Processar";
            this.btn_Processar.Size = new System.Drawing.Size(84, 28);
            this.btn_Processar.TabIndex = 203;
            this.btn_Processar.Text = "Processar";
            this.btn_Processar.UseVisualStyleBackColor = true;
            this.btn_Processar.Click += new System.EventHandler(this.ver_icon1);
            // 
            // toolStrip_sped
            // 
            this.toolStrip_sped.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_sped.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_sped.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_icon_sped});
            this.toolStrip_sped.Location = new System.Drawing.Point(540, 61);
            this.toolStrip_sped.Name = "toolStrip_sped";
            this.toolStrip_sped.Size = new System.Drawing.Size(26, 25);
            this.toolStrip_sped.TabIndex = 206;
            this.toolStrip_sped.Text = "toolStrip_sped";
            // 
            // btn_icon_sped
            // 
            this.btn_icon_sped.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_icon_sped.Image = ((System.Drawing.Image)(resources.GetObject("btn_icon_sped.Image")));
            this.btn_icon_sped.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_icon_sped.Name = "btn_icon_sped";
            this.btn_icon_sped.Size = new System.Drawing.Size(23, 22);
            this.btn_icon_sped.Click += new System.EventHandler(this.ver_icon);
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(118, 61);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = "txt_sped";
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 205;
            // 
            // lblSped
            // 
            this.lblSped.AutoSize = true;
            this.lblSped.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSped.Location = new System.Drawing.Point(32, 62);
            this.lblSped.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSped.Name = "lblSped";
            this.lblSped.Size = new System.Drawing.Size(78, 15);
            this.lblSped.TabIndex = 204;
            this.lblSped.Text = "SPED Fiscal";
            // 
            // folder_icon_sped
            // 
            this.folder_icon_sped.FileName = "openFileDialog1";
            // 
            // folder_icon_modelo55
            // 
            this.folder_icon_modelo55.FileName = "openFileDialog1";
            // 
            // FrmTributacao_de_saida_diferente_da_entrada_SPED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 207);
            this.Controls.Add(this.toolStrip_sped);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.lblSped);
            this.Controls.Add(this.btn_Processar);
            this.Controls.Add(this.toolStrip_modelo55);
            this.Controls.Add(this.lblModelo55);
            this.Controls.Add(this.txt_modelo55);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txt_cod_cliente);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTributacao_de_saida_diferente_da_entrada_SPED";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tributação de Saída Diferente da Entrada SPED";
            this.Load += new System.EventHandler(this.FrmTributacao_de_saida_diferente_da_entrada_SPED_Load);
            this.toolStrip_modelo55.ResumeLayout(false);
            this.toolStrip_modelo55.PerformLayout();
            this.toolStrip_sped.ResumeLayout(false);
            this.toolStrip_sped.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label lblCliente;
        public System.Windows.Forms.TextBox txt_cod_cliente;
        private System.Windows.Forms.ToolStrip toolStrip_modelo55;
        private System.Windows.Forms.ToolStripButton btn_icon_modelo55;
        private System.Windows.Forms.Label lblModelo55;
        private System.Windows.Forms.TextBox txt_modelo55;
        private System.Windows.Forms.Button btn_Processar;
        private System.Windows.Forms.ToolStrip toolStrip_sped;
        private System.Windows.Forms.ToolStripButton btn_icon_sped;
        public System.Windows.Forms.TextBox txt_sped;
        private System.Windows.Forms.Label lblSped;
        private System.Windows.Forms.OpenFileDialog folder_icon_sped;
        private System.Windows.Forms.FolderBrowserDialog pesquisApasta_icon_sped;
        private System.Windows.Forms.OpenFileDialog folder_icon_modelo55;
        private System.Windows.Forms.FolderBrowserDialog pesquisApasta_icon_modelo55;
    }
}
