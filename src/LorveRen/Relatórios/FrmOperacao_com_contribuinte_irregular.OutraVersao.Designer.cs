namespace LorveRen.Relatórios
{
    partial class FrmOperacao_com_contribuinte_irregular
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOperacao_com_contribuinte_irregular));
            this.gb = new System.Windows.Forms.GroupBox();
            this.lbl_quantidade_arquivos = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btn_importar_SPED = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gb.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.lbl_quantidade_arquivos);
            this.gb.Controls.Add(this.toolStrip2);
            this.gb.Controls.Add(this.label1);
            this.gb.Controls.Add(this.progressBar1);
            this.gb.Controls.Add(this.txtPath);
            this.gb.Location = new System.Drawing.Point(12, 12);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(423, 126);
            this.gb.TabIndex = 9;
            this.gb.TabStop = false;
            this.gb.Text = "Operações com contribuinte irregular";
            // 
            // lbl_quantidade_arquivos
            // 
            this.lbl_quantidade_arquivos.AutoSize = true;
            this.lbl_quantidade_arquivos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_quantidade_arquivos.Location = new System.Drawing.Point(100, 25);
            this.lbl_quantidade_arquivos.Name = "lbl_quantidade_arquivos";
            this.lbl_quantidade_arquivos.Size = new System.Drawing.Size(12, 15);
            this.lbl_quantidade_arquivos.TabIndex = 139;
            this.lbl_quantidade_arquivos.Text = "0";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_importar_SPED});
            this.toolStrip2.Location = new System.Drawing.Point(384, 54);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(26, 25);
            this.toolStrip2.TabIndex = 137;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btn_importar_SPED
            // 
            this.btn_importar_SPED.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_importar_SPED.Image = ((System.Drawing.Image)(resources.GetObject("btn_importar_SPED.Image")));
            this.btn_importar_SPED.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_importar_SPED.Name = "btn_importar_SPED";
            this.btn_importar_SPED.Size = new System.Drawing.Size(23, 22);
            this.btn_importar_SPED.Click += new System.EventHandler(this.btn_importar_SPED_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 15);
            this.label1.TabIndex = 135;
            this.label1.Text = "Importar arquivo:";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(7, 82);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(401, 23);
            this.progressBar1.TabIndex = 24;
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(7, 54);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(374, 20);
            this.txtPath.TabIndex = 23;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmOperacao_com_contribuinte_irregular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 161);
            this.Controls.Add(this.gb);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOperacao_com_contribuinte_irregular";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contador";
            this.Load += new System.EventHandler(this.FrmOperacao_com_contribuinte_irregular_Load);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.Label lbl_quantidade_arquivos;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btn_importar_SPED;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
