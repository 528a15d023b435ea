/*
 * Builds the form's controls and declares small string-holder classes. InitializeComponent creates
 * each control, sets its layout, wires the Click and Load handlers, and adds the controls between
 * SuspendLayout and ResumeLayout so layout runs once. The two count labels, button1 and txt_CNPJ
 * start hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        #region Variáveis
        /// <summary>
        /// The control fields are null until InitializeComponent assigns them.
        /// </summary>
        Label label1;
        Button btn_local_a_salvar;
        TextBox txt_local_a_salvar;
        Label lbl_qtd_danfes_no_caminho_xml;
        Label lbl_qtd_no_local_a_salvar;
        public Label lblExistir;
        FolderBrowserDialog Dialog_a_salvar;
        OpenFileDialog openFileDialog1;
        Button button1;
        TextBox txt_CNPJ;
        public TextBox txt_speds;
        Label label2;
        Button btn_local_speds;
        OpenFileDialog OpenFileDialog_speds;

        #endregion

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConverter_XML_para_DANFE));
            label1 = new Label();
            btn_local_a_salvar = new Button();
            txt_local_a_salvar = new TextBox();
            lbl_qtd_danfes_no_caminho_xml = new Label();
            lbl_qtd_no_local_a_salvar = new Label();
            lblExistir = new Label();
            Dialog_a_salvar = new FolderBrowserDialog();
            openFileDialog1 = new OpenFileDialog();
            button1 = new Button();
            txt_CNPJ = new TextBox();
            txt_speds = new TextBox();
            label2 = new Label();
            btn_local_speds = new Button();
            OpenFileDialog_speds = new OpenFileDialog();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(8, 13);
            label1.Name = "label1";
            label1.Size = new Size(84, 15);
            label1.TabIndex = 176;
            label1.Text = "";
            // 
            // btn_local_a_salvar
            // 
            btn_local_a_salvar.Location = new Point(483, 12);
            btn_local_a_salvar.Name = "btn_local_a_salvar";
            btn_local_a_salvar.Size = new Size(75, 23);
            btn_local_a_salvar.TabIndex = 175;
            btn_local_a_salvar.Text = "";
            btn_local_a_salvar.UseVisualStyleBackColor = true;
            btn_local_a_salvar.Click += new EventHandler(btn_local_a_salvar_Click);
            // 
            // txt_local_a_salvar
            // 
            txt_local_a_salvar.Location = new Point(98, 13);
            txt_local_a_salvar.Name = "txt_local_a_salvar";
            txt_local_a_salvar.Size = new Size(379, 20);
            txt_local_a_salvar.TabIndex = 177;
            // 
            // lbl_qtd_danfes_no_caminho_xml
            // 
            lbl_qtd_danfes_no_caminho_xml.AutoSize = true;
            lbl_qtd_danfes_no_caminho_xml.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_qtd_danfes_no_caminho_xml.Location = new Point(299, 38);
            lbl_qtd_danfes_no_caminho_xml.Name = "lbl_qtd_danfes_no_caminho_xml";
            lbl_qtd_danfes_no_caminho_xml.Size = new Size(12, 15);
            lbl_qtd_danfes_no_caminho_xml.TabIndex = 189;
            lbl_qtd_danfes_no_caminho_xml.Text = "";
            lbl_qtd_danfes_no_caminho_xml.Visible = false;
            // 
            // lbl_qtd_no_local_a_salvar
            // 
            lbl_qtd_no_local_a_salvar.AutoSize = true;
            lbl_qtd_no_local_a_salvar.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_qtd_no_local_a_salvar.Location = new Point(429, 38);
            lbl_qtd_no_local_a_salvar.Name = "lbl_qtd_no_local_a_salvar";
            lbl_qtd_no_local_a_salvar.Size = new Size(12, 15);
            lbl_qtd_no_local_a_salvar.TabIndex = 188;
            lbl_qtd_no_local_a_salvar.Text = "";
            lbl_qtd_no_local_a_salvar.Visible = false;
            // 
            // lblExistir
            // 
            lblExistir.AutoSize = true;
            lblExistir.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblExistir.Location = new Point(95, 38);
            lblExistir.Name = "lblExistir";
            lblExistir.Size = new Size(12, 15);
            lblExistir.TabIndex = 187;
            lblExistir.Text = "";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "";
            // 
            // button1
            // 
            button1.Location = new Point(483, 72);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 190;
            button1.Text = "";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += new EventHandler(button1_Click);
            // 
            // txt_CNPJ
            // 
            txt_CNPJ.Location = new Point(362, 75);
            txt_CNPJ.Name = "txt_CNPJ";
            txt_CNPJ.Size = new Size(115, 20);
            txt_CNPJ.TabIndex = 191;
            txt_CNPJ.Visible = false;
            // 
            // txt_speds
            // 
            txt_speds.Location = new Point(98, 111);
            txt_speds.Margin = new Padding(4);
            txt_speds.Name = "txt_speds";
            txt_speds.Size = new Size(379, 20);
            txt_speds.TabIndex = 198;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(1, 111);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(75, 15);
            label2.TabIndex = 197;
            label2.Text = "";
            // 
            // btn_local_speds
            // 
            btn_local_speds.Location = new Point(483, 109);
            btn_local_speds.Name = "btn_local_speds";
            btn_local_speds.Size = new Size(75, 23);
            btn_local_speds.TabIndex = 199;
            btn_local_speds.Text = "";
            btn_local_speds.UseVisualStyleBackColor = true;
            btn_local_speds.Click += new EventHandler(btn_local_speds_Click);
            // 
            // OpenFileDialog_speds
            // 
            OpenFileDialog_speds.FileName = "";
            // 
            // FrmConverter_XML_para_DANFE
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(609, 143);
            Controls.Add(btn_local_speds);
            Controls.Add(txt_speds);
            Controls.Add(label2);
            Controls.Add(button1);
            Controls.Add(txt_CNPJ);
            Controls.Add(lbl_qtd_danfes_no_caminho_xml);
            Controls.Add(lbl_qtd_no_local_a_salvar);
            Controls.Add(lblExistir);
            Controls.Add(label1);
            Controls.Add(btn_local_a_salvar);
            Controls.Add(txt_local_a_salvar);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "FrmConverter_XML_para_DANFE";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += new EventHandler(FrmConverter_XML_para_DANFE_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        public class XML_ja_na_lista_danfe
        {
            public string Nome_do_arquivo { get; set; }
        }

        public class XML_ja_na_lista_cte
        {
            public string Nome_do_arquivo { get; set; }
        }

        /// <summary>
        /// Holds a path with its chave, numero and file name, all as strings.
        /// </summary>
        public class lista_de_caminhos
        {
            public string caminho { get; set; }
            public string chave { get; set; }
            public string numero { get; set; }
            public string Nome_do_arquivo { get; set; }
        }
        
        public class Notas_no_sped
        {
            public string chave { get; set; }
        }

    }
}
