namespace LorveRen.Relatórios
{
    partial class FrmOperacao_com_contribuinte_irregular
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOperacao_com_contribuinte_irregular));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_Andamento = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.txt_caminho = new System.Windows.Forms.TextBox();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_Andamento);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Controls.Add(this.txt_caminho);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = Resources.StringTable.GetString219();
            this.groupBox1.Size = new System.Drawing.Size(423, 126);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Resources.StringTable.GetString13765();
            // 
            // lbl_Andamento
            // 
            this.lbl_Andamento.AutoSize = true;
            this.lbl_Andamento.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Andamento.Location = new System.Drawing.Point(100, 25);
            this.lbl_Andamento.Name = Resources.StringTable.GetString13516();
            this.lbl_Andamento.Size = new System.Drawing.Size(12, 15);
            this.lbl_Andamento.TabIndex = 139;
            this.lbl_Andamento.Text = Resources.StringTable.GetString298();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(384, 54);
            this.toolStrip1.Name = Resources.StringTable.GetString213();
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 137;
            this.toolStrip1.Text = Resources.StringTable.GetString213();
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject(Resources.StringTable.GetString13517())));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = Resources.StringTable.GetString13518();
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = Resources.StringTable.GetString187();
            this.label1.Size = new System.Drawing.Size(95, 15);
            this.label1.TabIndex = 135;
            this.label1.Text = Resources.StringTable.GetString13519();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(7, 82);
            this.progressBar.Name = Resources.StringTable.GetString13520();
            this.progressBar.Size = new System.Drawing.Size(401, 23);
            this.progressBar.TabIndex = 24;
            // 
            // txt_caminho
            // 
            this.txt_caminho.Enabled = false;
            this.txt_caminho.Location = new System.Drawing.Point(7, 54);
            this.txt_caminho.Name = Resources.StringTable.GetString13521();
            this.txt_caminho.Size = new System.Drawing.Size(374, 20);
            this.txt_caminho.TabIndex = 23;
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = Resources.StringTable.GetString264();
            // 
            // FrmOperacao_com_contribuinte_irregular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 161);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources.StringTable.GetString33())));
            this.Name = Resources.StringTable.GetString13766();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources.StringTable.GetString382();
            this.Load += new System.EventHandler(this.FrmExportaParaPdf_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_Andamento;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox txt_caminho;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
    }
}
