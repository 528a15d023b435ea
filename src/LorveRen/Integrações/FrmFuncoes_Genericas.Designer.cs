using Resources;

namespace LorveRen.Integrações
{
    partial class FrmFuncoes_Genericas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFuncoes_Genericas));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chk_listar_arquivos_nfe_leitura = new System.Windows.Forms.CheckBox();
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto = new System.Windows.Forms.CheckBox();
            this.chk_sped_contribuicao_info = new System.Windows.Forms.CheckBox();
            this.chk_xml_todos_em_uma_pasta = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_nota = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btn_xml = new System.Windows.Forms.ToolStripButton();
            this.lbl_xml = new System.Windows.Forms.Label();
            this.txt_xml = new System.Windows.Forms.TextBox();
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.lbl_sped = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_executar = new System.Windows.Forms.Button();
            this.chk_xml_organizar_por_notas_no_bloco_de_notas = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(11, 74);
            this.tabControl1.Name = StringTable.GetString133();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1064, 428);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.chk_xml_organizar_por_notas_no_bloco_de_notas);
            this.tabPage1.Controls.Add(this.chk_listar_arquivos_nfe_leitura);
            this.tabPage1.Controls.Add(this.chk_sped_contribuicao_ajuste_icmsst_por_produto);
            this.tabPage1.Controls.Add(this.chk_sped_contribuicao_info);
            this.tabPage1.Controls.Add(this.chk_xml_todos_em_uma_pasta);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = StringTable.CachedString529();
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1056, 402);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringTable.GetString13994();
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // chk_listar_arquivos_nfe_leitura
            // 
            this.chk_listar_arquivos_nfe_leitura.AutoSize = true;
            this.chk_listar_arquivos_nfe_leitura.Location = new System.Drawing.Point(15, 109);
            this.chk_listar_arquivos_nfe_leitura.Name = StringTable.GetCachedString14918();
            this.chk_listar_arquivos_nfe_leitura.Size = new System.Drawing.Size(88, 17);
            this.chk_listar_arquivos_nfe_leitura.TabIndex = 3;
            this.chk_listar_arquivos_nfe_leitura.Text = StringTable.GetCachedString14919();
            this.chk_listar_arquivos_nfe_leitura.UseVisualStyleBackColor = true;
            // 
            // chk_sped_contribuicao_ajuste_icmsst_por_produto
            // 
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.AutoSize = true;
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.Location = new System.Drawing.Point(15, 76);
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.Name = StringTable.GetCachedString14920();
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.Size = new System.Drawing.Size(158, 17);
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.TabIndex = 2;
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.Text = StringTable.GetCachedString14921();
            this.chk_sped_contribuicao_ajuste_icmsst_por_produto.UseVisualStyleBackColor = true;
            // 
            // chk_sped_contribuicao_info
            // 
            this.chk_sped_contribuicao_info.AutoSize = true;
            this.chk_sped_contribuicao_info.Location = new System.Drawing.Point(15, 43);
            this.chk_sped_contribuicao_info.Name = StringTable.GetCachedString14922();
            this.chk_sped_contribuicao_info.Size = new System.Drawing.Size(325, 17);
            this.chk_sped_contribuicao_info.TabIndex = 1;
            this.chk_sped_contribuicao_info.Text = StringTable.GetCachedString14923();
            this.chk_sped_contribuicao_info.UseVisualStyleBackColor = true;
            // 
            // chk_xml_todos_em_uma_pasta
            // 
            this.chk_xml_todos_em_uma_pasta.AutoSize = true;
            this.chk_xml_todos_em_uma_pasta.Location = new System.Drawing.Point(15, 20);
            this.chk_xml_todos_em_uma_pasta.Name = StringTable.GetCachedString14924();
            this.chk_xml_todos_em_uma_pasta.Size = new System.Drawing.Size(654, 17);
            this.chk_xml_todos_em_uma_pasta.TabIndex = 0;
            this.chk_xml_todos_em_uma_pasta.Text = StringTable.GetCachedString14925();
            this.chk_xml_todos_em_uma_pasta.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = StringTable.CachedString531();
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1056, 402);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StringTable.GetString14001();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_nota});
            this.toolStrip1.Location = new System.Drawing.Point(534, 4);
            this.toolStrip1.Name = StringTable.GetString213();
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 198;
            this.toolStrip1.Text = StringTable.GetString213();
            // 
            // btn_nota
            // 
            this.btn_nota.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_nota.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString13484())));
            this.btn_nota.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_nota.Name = StringTable.GetString13485();
            this.btn_nota.Size = new System.Drawing.Size(23, 22);
            this.btn_nota.Click += new System.EventHandler(this.btn_nota_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_xml});
            this.toolStrip2.Location = new System.Drawing.Point(534, 36);
            this.toolStrip2.Name = StringTable.GetString225();
            this.toolStrip2.Size = new System.Drawing.Size(26, 25);
            this.toolStrip2.TabIndex = 200;
            this.toolStrip2.Text = StringTable.GetString225();
            // 
            // btn_xml
            // 
            this.btn_xml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_xml.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString13749())));
            this.btn_xml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_xml.Name = StringTable.GetString13750();
            this.btn_xml.Size = new System.Drawing.Size(23, 22);
            this.btn_xml.Click += new System.EventHandler(this.btn_xml_Click);
            // 
            // lbl_xml
            // 
            this.lbl_xml.AutoSize = true;
            this.lbl_xml.Font = new System.Drawing.Font(StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_xml.Location = new System.Drawing.Point(-1, 41);
            this.lbl_xml.Name = StringTable.GetString195();
            this.lbl_xml.Size = new System.Drawing.Size(87, 15);
            this.lbl_xml.TabIndex = 181;
            this.lbl_xml.Text = StringTable.GetString13815();
            // 
            // txt_xml
            // 
            this.txt_xml.Location = new System.Drawing.Point(94, 36);
            this.txt_xml.Name = StringTable.CachedString1237();
            this.txt_xml.Size = new System.Drawing.Size(418, 20);
            this.txt_xml.TabIndex = 182;
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(94, 4);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = StringTable.GetString13567();
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 180;
            // 
            // lbl_sped
            // 
            this.lbl_sped.AutoSize = true;
            this.lbl_sped.Font = new System.Drawing.Font(StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sped.Location = new System.Drawing.Point(43, 9);
            this.lbl_sped.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_sped.Name = StringTable.GetString191();
            this.lbl_sped.Size = new System.Drawing.Size(43, 15);
            this.lbl_sped.TabIndex = 179;
            this.lbl_sped.Text = StringTable.GetCachedString14926();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.GetString264();
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = StringTable.GetString264();
            // 
            // btn_executar
            // 
            this.btn_executar.Location = new System.Drawing.Point(609, 13);
            this.btn_executar.Margin = new System.Windows.Forms.Padding(4);
            this.btn_executar.Name = StringTable.GetString13751();
            this.btn_executar.Size = new System.Drawing.Size(84, 28);
            this.btn_executar.TabIndex = 208;
            this.btn_executar.Text = StringTable.GetString13752();
            this.btn_executar.UseVisualStyleBackColor = true;
            this.btn_executar.Click += new System.EventHandler(this.btn_executar_Click);
            // 
            // chk_xml_organizar_por_notas_no_bloco_de_notas
            // 
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.AutoSize = true;
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.Location = new System.Drawing.Point(15, 141);
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.Name = StringTable.GetCachedString14927();
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.Size = new System.Drawing.Size(236, 17);
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.TabIndex = 4;
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.Text = StringTable.GetCachedString14928();
            this.chk_xml_organizar_por_notas_no_bloco_de_notas.UseVisualStyleBackColor = true;
            // 
            // FrmFuncoes_Genericas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 514);
            this.Controls.Add(this.btn_executar);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.lbl_xml);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_xml);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.lbl_sped);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString33())));
            this.Name = StringTable.GetCachedString14929();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString378();
            this.Load += new System.EventHandler(this.FrmFuncoes_Genericas_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_nota;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btn_xml;
        private System.Windows.Forms.Label lbl_xml;
        private System.Windows.Forms.TextBox txt_xml;
        public System.Windows.Forms.TextBox txt_sped;
        private System.Windows.Forms.Label lbl_sped;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.Button btn_executar;
        private System.Windows.Forms.CheckBox chk_xml_todos_em_uma_pasta;
        private System.Windows.Forms.CheckBox chk_sped_contribuicao_info;
        private System.Windows.Forms.CheckBox chk_sped_contribuicao_ajuste_icmsst_por_produto;
        private System.Windows.Forms.CheckBox chk_listar_arquivos_nfe_leitura;
        private System.Windows.Forms.CheckBox chk_xml_organizar_por_notas_no_bloco_de_notas;
    }
}
