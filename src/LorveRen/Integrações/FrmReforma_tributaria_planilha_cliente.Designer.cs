using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BarcodeLib;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using Npgsql;


namespace LorveRen.Integrações {
    public partial class FrmReforma_tributaria_planilha_cliente : Form {

        #region import planilha cliente

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReforma_tributaria_planilha_cliente));
            this.btnIniciar_nuvem = new System.Windows.Forms.Button();
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSelecionar_arquvio_empresa = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            // btnIniciar_nuvem
            this.btnIniciar_nuvem.Enabled = false;
            this.btnIniciar_nuvem.Location = new System.Drawing.Point(220, 112);
            this.btnIniciar_nuvem.Margin = new System.Windows.Forms.Padding(4);
            this.btnIniciar_nuvem.Name = "btnIniciar_nuvem";
            this.btnIniciar_nuvem.Size = new System.Drawing.Size(84, 28);
            this.btnIniciar_nuvem.TabIndex = 203;
            this.btnIniciar_nuvem.Text = "Iniciar";
            this.btnIniciar_nuvem.UseVisualStyleBackColor = true;
            this.btnIniciar_nuvem.Click += new System.EventHandler(this.btnIniciar_nuvem_Click);

            // txt_sped
            this.txt_sped.Location = new System.Drawing.Point(109, 63);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = "txt_sped";
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 202;

            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(7, 63);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 15);
            this.label5.TabIndex = 201;
            this.label5.Text = "PlanilhaCliente";

            // toolStrip1
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnSelecionar_arquvio_empresa});
            this.toolStrip1.Location = new System.Drawing.Point(531, 63);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 204;
            this.toolStrip1.Text = "toolStrip1";

            // btnSelecionar_arquvio_empresa
            this.btnSelecionar_arquvio_empresa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelecionar_arquvio_empresa.Image = ((System.Drawing.Image)(resources.GetObject("btnSelecionar_arquvio_empresa.Image")));
            this.btnSelecionar_arquvio_empresa.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelecionar_arquvio_empresa.Name = "btnSelecionar_arquvio_empresa";
            this.btnSelecionar_arquvio_empresa.Size = new System.Drawing.Size(23, 22);
            this.btnSelecionar_arquvio_empresa.Click += new System.EventHandler(this.btnSelecionar_arquvio_empresa_Click);

            // openFileDialog
            this.openFileDialog.FileName = "openFileDialog";

            // txtRazaoSocial
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(109, 23);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(418, 20);
            this.txtRazaoSocial.TabIndex = 207;

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 206;
            this.label2.Text = "Código:";

            // txt_cod_cliente
            this.txt_cod_cliente.Location = new System.Drawing.Point(52, 23);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 205;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.txt_cod_cliente_TextChanged);

            // FrmReforma_tributaria_planilha_cliente
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 155);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_cod_cliente);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnIniciar_nuvem);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.label5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmReforma_tributaria_planilha_cliente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reforma Planilha Cliente";
            this.Load += new System.EventHandler(this.Frm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private Button btnIniciar_nuvem;
        public TextBox txt_sped;
        private Label label5;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSelecionar_arquvio_empresa;
        private OpenFileDialog openFileDialog;
        private FolderBrowserDialog folderBrowserDialog;
        public TextBox txtRazaoSocial;
        private Label label2;
        public TextBox txt_cod_cliente;
        #endregion
    }
}
