namespace LorveRen.Relatórios
{
    partial class FrmFaturamento_de_um_periodo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFaturamento_de_um_periodo));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bt_locSpeds = new System.Windows.Forms.ToolStripButton();
            this.txt_speds = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog15 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog4 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bt_locSpeds});
            this.toolStrip1.Location = new System.Drawing.Point(648, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 200;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bt_locSpeds
            // 
            this.bt_locSpeds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bt_locSpeds.Image = ((System.Drawing.Image)(resources.GetObject("bt_locSpeds.Image")));
            this.bt_locSpeds.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bt_locSpeds.Name = "bt_locSpeds";
            this.bt_locSpeds.Size = new System.Drawing.Size(23, 22);
            this.bt_locSpeds.Click += new System.EventHandler(this.Bt_locSpeds_Click);
            // 
            // txt_speds
            // 
            this.txt_speds.Location = new System.Drawing.Point(103, 26);
            this.txt_speds.Margin = new System.Windows.Forms.Padding(4);
            this.txt_speds.Name = "txt_speds";
            this.txt_speds.Size = new System.Drawing.Size(541, 20);
            this.txt_speds.TabIndex = 199;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 198;
            this.label1.Text = "Arquivo SPED:";
            // 
            // openFileDialog15
            // 
            this.openFileDialog15.FileName = "openFileDialog1";
            // 
            // FrmFaturamento_de_um_periodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 65);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_speds);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaturamento_de_um_periodo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Faturamento de um período";
            this.Load += new System.EventHandler(this.FrmFaturamento_de_um_periodo_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bt_locSpeds;
        public System.Windows.Forms.TextBox txt_speds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog15;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog4;
    }
}
