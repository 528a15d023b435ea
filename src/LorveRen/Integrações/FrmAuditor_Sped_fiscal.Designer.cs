namespace LorveRen.Integrações
{
    partial class FrmAuditor_Sped_fiscal
    {
        private System.ComponentModel.IContainer components = null;

        public FrmAuditor_Sped_fiscal()
        {
            InitializeComponent();
        }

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
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            this.sourceLabel = new System.Windows.Forms.Label();
            this.auditPathBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.spedPathLabel = new System.Windows.Forms.Label();
            this.clientCodeLabel = new System.Windows.Forms.Label();
            this.companyNameLabel = new System.Windows.Forms.Label();
            this.lblExistir = new System.Windows.Forms.Label();
            this.spedFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.auditFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.outputFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.clientNameLabel = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.secondaryToolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.sourceFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.auditFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mainToolStrip.SuspendLayout();
            this.secondaryToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(784, 25);
            this.mainToolStrip.TabIndex = 0;
            // 
            // exportButton
            // 
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(23, 22);
            this.exportButton.Click += new System.EventHandler(this.OnExportClick);
            // 
            // spedPathLabel
            // 
            this.spedPathLabel.AutoSize = true;
            this.spedPathLabel.Location = new System.Drawing.Point(12, 43);
            this.spedPathLabel.Name = "spedPathLabel";
            this.spedPathLabel.Size = new System.Drawing.Size(0, 13);
            this.spedPathLabel.TabIndex = 1;
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(120, 40);
            this.txt_sped.Name = "txt_sped";
            this.txt_sped.Size = new System.Drawing.Size(560, 20);
            this.txt_sped.TabIndex = 2;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(686, 38);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 3;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.OnSpedBrowseClick);
            // 
            // sourceLabel
            // 
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Location = new System.Drawing.Point(12, 73);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(0, 13);
            this.sourceLabel.TabIndex = 4;
            // 
            // auditPathBox
            // 
            this.auditPathBox.Location = new System.Drawing.Point(120, 70);
            this.auditPathBox.Name = "auditPathBox";
            this.auditPathBox.Size = new System.Drawing.Size(560, 20);
            this.auditPathBox.TabIndex = 5;
            this.auditPathBox.Click += new System.EventHandler(this.OnAuditBrowseClick);
            // 
            // clientNameLabel
            // 
            this.clientNameLabel.AutoSize = true;
            this.clientNameLabel.Location = new System.Drawing.Point(12, 103);
            this.clientNameLabel.Name = "clientNameLabel";
            this.clientNameLabel.Size = new System.Drawing.Size(0, 13);
            this.clientNameLabel.TabIndex = 6;
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(120, 100);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(60, 20);
            this.txt_cod_cliente.TabIndex = 7;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.Location = new System.Drawing.Point(186, 100);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(494, 20);
            this.txtRazaoSocial.TabIndex = 8;
            // 
            // clientCodeLabel
            // 
            this.clientCodeLabel.AutoSize = true;
            this.clientCodeLabel.Location = new System.Drawing.Point(12, 130);
            this.clientCodeLabel.Name = "clientCodeLabel";
            this.clientCodeLabel.Size = new System.Drawing.Size(0, 13);
            this.clientCodeLabel.TabIndex = 9;
            // 
            // lblExistir
            // 
            this.lblExistir.AutoSize = true;
            this.lblExistir.Location = new System.Drawing.Point(120, 130);
            this.lblExistir.Name = "lblExistir";
            this.lblExistir.Size = new System.Drawing.Size(0, 13);
            this.lblExistir.TabIndex = 10;
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.AutoSize = true;
            this.companyNameLabel.Location = new System.Drawing.Point(186, 130);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new System.Drawing.Size(0, 13);
            this.companyNameLabel.TabIndex = 11;
            // 
            // secondaryToolStrip
            // 
            this.secondaryToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.secondaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printButton});
            this.secondaryToolStrip.Location = new System.Drawing.Point(0, 156);
            this.secondaryToolStrip.Name = "secondaryToolStrip";
            this.secondaryToolStrip.Size = new System.Drawing.Size(784, 25);
            this.secondaryToolStrip.TabIndex = 12;
            // 
            // printButton
            // 
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(23, 22);
            // 
            // FrmAuditor_Sped_fiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 181);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.spedPathLabel);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.auditPathBox);
            this.Controls.Add(this.clientNameLabel);
            this.Controls.Add(this.txt_cod_cliente);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.clientCodeLabel);
            this.Controls.Add(this.lblExistir);
            this.Controls.Add(this.companyNameLabel);
            this.Controls.Add(this.secondaryToolStrip);
            this.Name = "FrmAuditor_Sped_fiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.secondaryToolStrip.ResumeLayout(false);
            this.secondaryToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
