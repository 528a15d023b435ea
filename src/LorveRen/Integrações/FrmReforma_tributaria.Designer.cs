using Resources;

namespace LorveRen.Integrações
{
    partial class FrmReforma_tributaria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReforma_tributaria));
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.lbl_sped = new System.Windows.Forms.Label();
            this.toolStrip_sped = new System.Windows.Forms.ToolStrip();
            this.btnProcess = new System.Windows.Forms.ToolStripButton();
            this.ofdSPED = new System.Windows.Forms.OpenFileDialog();
            this.fbdSPED = new System.Windows.Forms.FolderBrowserDialog();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip_sped.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(93, 33);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = StringTable.GetString13567();
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 174;
            // 
            // lbl_sped
            // 
            this.lbl_sped.AutoSize = true;
            this.lbl_sped.Font = new System.Drawing.Font(StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sped.Location = new System.Drawing.Point(7, 34);
            this.lbl_sped.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_sped.Name = StringTable.GetString191();
            this.lbl_sped.Size = new System.Drawing.Size(78, 15);
            this.lbl_sped.TabIndex = 173;
            this.lbl_sped.Text = StringTable.GetString13550();
            // 
            // toolStrip_sped
            // 
            this.toolStrip_sped.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_sped.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_sped.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProcess});
            this.toolStrip_sped.Location = new System.Drawing.Point(515, 28);
            this.toolStrip_sped.Name = StringTable.GetString213();
            this.toolStrip_sped.Size = new System.Drawing.Size(26, 25);
            this.toolStrip_sped.TabIndex = 199;
            this.toolStrip_sped.Text = StringTable.GetString213();
            // 
            // btnProcess
            // 
            this.btnProcess.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnProcess.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString13484())));
            this.btnProcess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProcess.Name = StringTable.GetString13485();
            this.btnProcess.Size = new System.Drawing.Size(23, 22);
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // ofdSPED
            // 
            this.ofdSPED.FileName = StringTable.GetString264();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(235, 71);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = StringTable.GetString13751();
            this.btnClose.Size = new System.Drawing.Size(84, 28);
            this.btnClose.TabIndex = 200;
            this.btnClose.Text = StringTable.GetString13752();
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmReforma_tributaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 112);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.toolStrip_sped);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.lbl_sped);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString33())));
            this.MaximizeBox = false;
            this.Name = StringTable.LookupString15368();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString374();
            this.Load += new System.EventHandler(this.FrmReforma_tributaria_Load);
            this.toolStrip_sped.ResumeLayout(false);
            this.toolStrip_sped.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.TextBox txt_sped;
        private System.Windows.Forms.Label lbl_sped;
        private System.Windows.Forms.ToolStrip toolStrip_sped;
        private System.Windows.Forms.ToolStripButton btnProcess;
        private System.Windows.Forms.OpenFileDialog ofdSPED;
        private System.Windows.Forms.FolderBrowserDialog fbdSPED;
        private System.Windows.Forms.Button btnClose;
    }
}
