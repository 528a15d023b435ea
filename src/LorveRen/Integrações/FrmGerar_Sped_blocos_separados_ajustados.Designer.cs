using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmGerar_Sped_blocos_separados_ajustados : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerar_Sped_blocos_separados_ajustados));
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip_pesquisa = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cbxTipoDoDocumento = new System.Windows.Forms.ComboBox();
            this.lblTipoDocumento = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx_tipo = new System.Windows.Forms.ComboBox();
            this.toolStrip_pesquisa.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(96, 27);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = "txt_sped";
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 172;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 28);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.TabIndex = 171;
            this.label2.Text = "SPED Fiscal:";
            // 
            // toolStrip_pesquisa
            // 
            this.toolStrip_pesquisa.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_pesquisa.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_pesquisa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2});
            this.toolStrip_pesquisa.Location = new System.Drawing.Point(518, 27);
            this.toolStrip_pesquisa.Name = "toolStrip_pesquisa";
            this.toolStrip_pesquisa.Size = new System.Drawing.Size(26, 25);
            this.toolStrip_pesquisa.TabIndex = 198;
            this.toolStrip_pesquisa.Text = "toolStrip_pesquisa";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            // 
            // cbxTipoDoDocumento
            // 
            this.cbxTipoDoDocumento.FormattingEnabled = true;
            this.cbxTipoDoDocumento.Items.AddRange(new object[] {
            "55",
            "65",
            "57"});
            this.cbxTipoDoDocumento.Location = new System.Drawing.Point(96, 73);
            this.cbxTipoDoDocumento.Name = "cbxTipoDoDocumento";
            this.cbxTipoDoDocumento.Size = new System.Drawing.Size(62, 21);
            this.cbxTipoDoDocumento.TabIndex = 199;
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(43, 76);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(45, 13);
            this.lblTipoDocumento.TabIndex = 200;
            this.lblTipoDocumento.Text = "Modelo:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(280, 225);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 28);
            this.button1.TabIndex = 201;
            this.button1.Text = "Gerar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 203;
            this.label3.Text = "Tipo:";
            // 
            // cbx_tipo
            // 
            this.cbx_tipo.FormattingEnabled = true;
            this.cbx_tipo.Items.AddRange(new object[] {
            "Regime Não Cumulativo",
            "Regime Cumulativo"});
            this.cbx_tipo.Location = new System.Drawing.Point(216, 73);
            this.cbx_tipo.Name = "cbx_tipo";
            this.cbx_tipo.Size = new System.Drawing.Size(122, 21);
            this.cbx_tipo.TabIndex = 202;
            // 
            // FrmGerar_Sped_blocos_separados_ajustados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 266);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbx_tipo);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblTipoDocumento);
            this.Controls.Add(this.cbxTipoDoDocumento);
            this.Controls.Add(this.toolStrip_pesquisa);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGerar_Sped_blocos_separados_ajustados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerar SPED - Blocos Separados";
            this.Load += new System.EventHandler(this.FrmGerar_nota_das_maquinas_registradoras_Load);
            this.toolStrip_pesquisa.ResumeLayout(false);
            this.toolStrip_pesquisa.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txt_sped;
        private Label label2;
        private ToolStrip toolStrip_pesquisa;
        private ToolStripButton toolStripButton2;
        private OpenFileDialog openFileDialog2;
        private FolderBrowserDialog folderBrowserDialog1;
        private ComboBox cbxTipoDoDocumento;
        private Label lblTipoDocumento;
        private Button button1;
        private Label label3;
        private ComboBox cbx_tipo;
    }
}
