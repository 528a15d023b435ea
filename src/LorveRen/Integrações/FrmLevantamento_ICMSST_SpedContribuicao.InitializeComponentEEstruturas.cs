/*
 * Builds the form's input screen and holds the PDF page-state and record types used by its report
 * and SPED-processing code. InitializeComponent lays out the client-code and path fields, attaches
 * the browse, start and load handlers, and leaves the start button disabled. For the PDF report,
 * one Pagina_relatorio value is passed by ref: Nova_pagina_com_cabecalho opens each page and its
 * header, and Rodape_pagina writes the footer on whichever page is current. The nested classes are
 * plain property bags for parsed lines and comparison results.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OfficeOpenXml;
using System.Collections.Generic;
using OfficeOpenXml.Style;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        #region variaveis
        /// <summary>
        /// Layout is suspended while controls are created and configured and resumed at the end, so
        /// the form computes its layout once rather than after every property change. Typing in the
        /// client-code box calls the search handler on each keystroke, and the form's Load event
        /// runs BtnPesquisarBD_Click before the user acts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLevantamento_ICMSST_SpedContribuicao));
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.btnIniciar_SPED_INFORMA_ICMS = new System.Windows.Forms.Button();
            this.txt_speds_atual = new System.Windows.Forms.TextBox();
            this.lblSpeds = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_xmls_recebimentos = new System.Windows.Forms.TextBox();
            this.toolStrip8 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Atualiza_Speds = new System.Windows.Forms.ToolStripButton();
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_sped_saida = new System.Windows.Forms.ToolStripButton();
            this.Buscar_sped_atual = new System.Windows.Forms.OpenFileDialog();
            this.Buscar_recebimentos = new System.Windows.Forms.OpenFileDialog();
            this.selecionar_pasta_sped_atual = new System.Windows.Forms.FolderBrowserDialog();
            this.selecionar_pasta_recebimentos = new System.Windows.Forms.FolderBrowserDialog();
            this.lblPlanilha_cst = new System.Windows.Forms.Label();
            this.txt_planilha_cst = new System.Windows.Forms.TextBox();
            this.toolStrip10 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ajustar_c170 = new System.Windows.Forms.ToolStripButton();
            this.Buscar_arquivo_saidas = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip8.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            this.toolStrip10.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(207, 25);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(418, 20);
            this.txtRazaoSocial.TabIndex = 197;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(101, 25);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(43, 13);
            this.lblRazaoSocial.TabIndex = 196;
            this.lblRazaoSocial.Text = "Cliente:";
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(150, 25);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 195;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.btnBuscarPorCodCliente_Click);
            // 
            // btnIniciar_SPED_INFORMA_ICMS
            // 
            this.btnIniciar_SPED_INFORMA_ICMS.Enabled = false;
            this.btnIniciar_SPED_INFORMA_ICMS.Location = new System.Drawing.Point(302, 209);
            this.btnIniciar_SPED_INFORMA_ICMS.Margin = new System.Windows.Forms.Padding(4);
            this.btnIniciar_SPED_INFORMA_ICMS.Name = "btnIniciar_SPED_INFORMA_ICMS";
            this.btnIniciar_SPED_INFORMA_ICMS.Size = new System.Drawing.Size(84, 28);
            this.btnIniciar_SPED_INFORMA_ICMS.TabIndex = 194;
            this.btnIniciar_SPED_INFORMA_ICMS.Text = "Iniciar";
            this.btnIniciar_SPED_INFORMA_ICMS.UseVisualStyleBackColor = true;
            this.btnIniciar_SPED_INFORMA_ICMS.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // txt_speds_atual
            // 
            this.txt_speds_atual.Location = new System.Drawing.Point(207, 62);
            this.txt_speds_atual.Margin = new System.Windows.Forms.Padding(4);
            this.txt_speds_atual.Name = "txt_speds_atual";
            this.txt_speds_atual.Size = new System.Drawing.Size(418, 20);
            this.txt_speds_atual.TabIndex = 201;
            // 
            // lblSpeds
            // 
            this.lblSpeds.AutoSize = true;
            this.lblSpeds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeds.Location = new System.Drawing.Point(87, 63);
            this.lblSpeds.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpeds.Name = "lblSpeds";
            this.lblSpeds.Size = new System.Drawing.Size(112, 15);
            this.lblSpeds.TabIndex = 200;
            this.lblSpeds.Text = "Sped Contribuição PIS:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(115, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 15);
            this.label1.TabIndex = 198;
            this.label1.Text = "Sped Contribuição COFINS:";
            // 
            // txt_speds_Saida
            // 
            this.txt_xmls_recebimentos.Location = new System.Drawing.Point(207, 105);
            this.txt_xmls_recebimentos.Name = "txt_speds_Saida";
            this.txt_xmls_recebimentos.Size = new System.Drawing.Size(418, 20);
            this.txt_xmls_recebimentos.TabIndex = 199;
            // 
            // toolStrip8
            // 
            this.toolStrip8.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip8.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Atualiza_Speds});
            this.toolStrip8.Location = new System.Drawing.Point(629, 62);
            this.toolStrip8.Name = "toolStrip8";
            this.toolStrip8.Size = new System.Drawing.Size(26, 25);
            this.toolStrip8.TabIndex = 202;
            this.toolStrip8.Text = "toolStrip8";
            // 
            // toolStripButton_Atualiza_Speds
            // 
            this.toolStripButton_Atualiza_Speds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Atualiza_Speds.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Atualiza_Speds.Image")));
            this.toolStripButton_Atualiza_Speds.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Atualiza_Speds.Name = "toolStripButton_Atualiza_Speds";
            this.toolStripButton_Atualiza_Speds.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Atualiza_Speds.Click += new System.EventHandler(this.btnBuscarSpeds_atual_Click);
            // 
            // toolStrip7
            // 
            this.toolStrip7.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip7.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_sped_saida});
            this.toolStrip7.Location = new System.Drawing.Point(629, 106);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.Size = new System.Drawing.Size(26, 25);
            this.toolStrip7.TabIndex = 203;
            this.toolStrip7.Text = "toolStrip7";
            // 
            // toolStripButton_sped_saida
            // 
            this.toolStripButton_sped_saida.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_sped_saida.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_sped_saida.Image")));
            this.toolStripButton_sped_saida.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_sped_saida.Name = "toolStripButton_sped_saida";
            this.toolStripButton_sped_saida.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_sped_saida.Click += new System.EventHandler(this.btnBuscarxmlRecebimentos_Click);
            // 
            // openFileDialog_abrir_sped_atual
            // 
            this.Buscar_sped_atual.FileName = "<Arquivo>";
            // 
            // openFileDialog_Escolher_SPED
            // 
            this.Buscar_recebimentos.FileName = "<Arquivo>";
            // 
            // txt_Ncm_para_trocar
            // 
            this.lblPlanilha_cst.AutoSize = true;
            this.lblPlanilha_cst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanilha_cst.Location = new System.Drawing.Point(105, 151);
            this.lblPlanilha_cst.Name = "txt_Ncm_para_trocar";
            this.lblPlanilha_cst.Size = new System.Drawing.Size(94, 15);
            this.lblPlanilha_cst.TabIndex = 204;
            this.lblPlanilha_cst.Text = "Sped Informa ICMS:";
            // 
            // txt_Ncm_para_trocar_C170
            // 
            this.txt_planilha_cst.Location = new System.Drawing.Point(207, 150);
            this.txt_planilha_cst.Name = "txt_Ncm_para_trocar_C170";
            this.txt_planilha_cst.Size = new System.Drawing.Size(418, 20);
            this.txt_planilha_cst.TabIndex = 205;
            // 
            // toolStrip10
            // 
            this.toolStrip10.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip10.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ajustar_c170});
            this.toolStrip10.Location = new System.Drawing.Point(629, 150);
            this.toolStrip10.Name = "toolStrip10";
            this.toolStrip10.Size = new System.Drawing.Size(26, 25);
            this.toolStrip10.TabIndex = 206;
            this.toolStrip10.Text = "toolStrip10";
            // 
            // toolStripButton_ajustar_c170
            // 
            this.toolStripButton_ajustar_c170.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ajustar_c170.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ajustar_c170.Image")));
            this.toolStripButton_ajustar_c170.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ajustar_c170.Name = "toolStripButton_ajustar_c170";
            this.toolStripButton_ajustar_c170.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ajustar_c170.Click += new System.EventHandler(this.BtnBuscar_cst_Click);
            // 
            // openFileDialog_PIS
            // 
            this.Buscar_arquivo_saidas.FileName = "<Arquivo>";
            // 
            // FrmLevantamento_ICMSST_SpedContribuicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 269);
            this.Controls.Add(this.toolStrip10);
            this.Controls.Add(this.lblPlanilha_cst);
            this.Controls.Add(this.txt_planilha_cst);
            this.Controls.Add(this.toolStrip7);
            this.Controls.Add(this.toolStrip8);
            this.Controls.Add(this.txt_speds_atual);
            this.Controls.Add(this.lblSpeds);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_xmls_recebimentos);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.lblRazaoSocial);
            this.Controls.Add(this.txt_cod_cliente);
            this.Controls.Add(this.btnIniciar_SPED_INFORMA_ICMS);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLevantamento_ICMSST_SpedContribuicao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Xml X Sped Contribuições";
            this.Load += new System.EventHandler(this.BtnPesquisarBD_Click);
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            this.toolStrip10.ResumeLayout(false);
            this.toolStrip10.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds per-page drawing state in a struct, so every helper takes it by ref; passed by
        /// value, the new page, cursor and page counter would be updated only on a copy.
        /// </summary>
        private struct Pagina_relatorio
        {
            public PdfSharp.Pdf.PdfDocument Documento;
            public PdfSharp.Pdf.PdfPage Pagina;
            public PdfSharp.Drawing.XGraphics Pagina_graphics;
            /// <summary>
            /// Vertical drawing cursor; each header step adds to it, and y2 is the top margin it
            /// resets to on every new page.
            /// </summary>
            public double posicao_e;
            public double y2;
            public double altura_pagina;
            public double x2;
            /// <summary>
            /// Incremented when each page is created, so the footer shows the current page's
            /// number.
            /// </summary>
            public int pag_num;
            public PdfSharp.Drawing.XFont Titulo_Item;
            public string Nome_da_empresa;
            public PdfSharp.Drawing.XFont Documento_Titulo;
            public string Cnpj_da_empresa;
            public PdfSharp.Drawing.XFont Titulo_Item_Fonte;
            public PdfSharp.Drawing.XFont Rodape_Fonte;
        }

        /// <summary>
        /// Must run before Rodape_pagina for the same page, because the footer draws through the
        /// Pagina and Pagina_graphics set here.
        /// </summary>
        private void Nova_pagina_com_cabecalho(ref Pagina_relatorio d)
        {
            d.Pagina = d.Documento.AddPage();
            d.Pagina.Size = PdfSharp.PageSize.A4;
            d.Pagina_graphics = PdfSharp.Drawing.XGraphics.FromPdfPage(d.Pagina);

            d.posicao_e = d.y2;
            d.pag_num++;
            var borderPen = PdfSharp.Drawing.XPens.Black;
            // The border starts 12 left of x2 and 15 above y2, wrapping the header drawn at those
            // margins.
            d.Pagina_graphics.DrawRectangle(borderPen, d.x2 - 12, d.y2 - 15, 550, 800);

            string titulo = "Conferência de SPEDs Pis/Cofins X Mastersaf";

            PdfSharp.Drawing.XSize tamanhoTitulo = d.Pagina_graphics.MeasureString(titulo, d.Titulo_Item);
            // Centers the title horizontally: on a 595-wide page with a title measuring 295, x =
            // (595 - 295) / 2 = 150.
            double posicaoTitulo = ((double)d.Pagina.Width - tamanhoTitulo.Width) / 2;

            d.Pagina_graphics.DrawString(titulo, d.Titulo_Item, PdfSharp.Drawing.XBrushes.Black, posicaoTitulo, d.posicao_e);
            d.posicao_e += 30;

            d.Pagina_graphics.DrawString("Cliente: " + d.Nome_da_empresa, d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, d.x2, d.posicao_e);
            d.Pagina_graphics.DrawString("CNPJ: " + d.Cnpj_da_empresa, d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, d.x2 + 200, d.posicao_e);
            d.Pagina_graphics.DrawString("Período: ", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, d.x2 + 230, d.posicao_e + 15);
            // periodo is a field of the form, not of d, and is drawn on the line below the
            // "Período:" label.
            d.Pagina_graphics.DrawString(periodo, d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, d.x2 + 200, d.posicao_e + 30);
            d.posicao_e += 45;

            d.Pagina_graphics.DrawLine(PdfSharp.Drawing.XPens.Black, 28, d.posicao_e, 578, d.posicao_e);
            d.posicao_e += 8;

            d.Pagina_graphics.DrawString("Notas a lançar (Mastersaf)", d.Titulo_Item_Fonte, PdfSharp.Drawing.XBrushes.Black, d.x2, d.posicao_e);
            d.Pagina_graphics.DrawLine(PdfSharp.Drawing.XPens.Black, 28, d.posicao_e + 10, 578, d.posicao_e + 10);
            d.posicao_e += 25;

            // Desenhar os títulos das colunas
            d.Pagina_graphics.DrawString("Nº", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, 30, d.posicao_e);
            d.Pagina_graphics.DrawString("Data", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, 60, d.posicao_e);
            d.Pagina_graphics.DrawString("Chave Eletrônica", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, 380, d.posicao_e);
            d.Pagina_graphics.DrawString("UF", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, 430, d.posicao_e);
            d.Pagina_graphics.DrawString("Mod", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, 480, d.posicao_e);
            d.Pagina_graphics.DrawString("Situação", d.Documento_Titulo, PdfSharp.Drawing.XBrushes.Black, 530, d.posicao_e);
            d.Pagina_graphics.DrawLine(PdfSharp.Drawing.XPens.Black, 28, d.posicao_e + 5, 578, d.posicao_e + 5);

            // The header advances the cursor by 30 + 45 + 8 + 25 + 15 = 123, so the first data row
            // lands at y2 + 123.
            d.posicao_e += 15;
        }

        /// <summary>
        /// Places the footer from the page bottom, not from posicao_e, so its position does not
        /// depend on how much content the page holds.
        /// </summary>
        private void Rodape_pagina(ref Pagina_relatorio d)
        {
            // With altura_pagina of 842, text sits at y = 802 and the separator line at 792.
            double posicaoY = d.altura_pagina - 40;

            d.Pagina_graphics.DrawLine(PdfSharp.Drawing.XPens.Black, 28, posicaoY - 10, 578, posicaoY - 10);

            // Escrever "TORTATIX" à esquerda
            d.Pagina_graphics.DrawString("TORTATIX", d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, d.x2, posicaoY);

            d.Pagina_graphics.DrawString($"Pág. {d.pag_num}", d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, (double)d.Pagina.Width - 100, posicaoY);

            // Escrever a data e hora na página começando do final
            string dataHora = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            // The timestamp starts 80 units left of the page number, so both fit on the same line
            // at the right edge.
            d.Pagina_graphics.DrawString(dataHora, d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, (double)d.Pagina.Width - 180, posicaoY);
        }
        #region "Estrutura dos arrays"

        /// <summary>
        /// Product fields read from a 0200 record, all kept as strings.
        /// </summary>
        public class bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            public string cest0200 { get; set; }
        }
        public class Xmlfaltante
        {
            public double Numero { get; set; }
            public DateTime Ent_Sai { get; set; }
            public string Chave_NFe { get; set; }     
            public string Modelo { get; set; }
        }
        public class Recolhimento_planilha_ICMSR
        {
            public string numero { get; set; }
            public string descricao_produto { get; set; }
            public double valor { get; set; }
            public double basecalculo { get; set; }
            public string aliquota { get; set; }
            public double valorICMSSR { get; set; }       
        }

        /// <summary>
        /// One candidate pairing of an XML item with a SPED item, with percentual as its match
        /// score.
        /// </summary>
        public class Similirialidade
        {
            public string nItem { get; set; }
            public string codigo_xml { get; set; }
            public string descricao_xml { get; set; }
            public string codigo_sped { get; set; }
            public string descricao_sped { get; set; }
            public double percentual { get; set; }
            public double codigo_teste { get; set; }
        }
        /// <summary>
        /// Tracks codes already paired so the same code can be told apart from new candidates.
        /// </summary>
        public class Similirialidade_codigos_ja_utilizados
        {
            public string codigo { get; set; }
            public double chave { get; set; }
        }
        /// <summary>
        /// Pairs a line of SPED text with the key it is grouped or looked up by.
        /// </summary>
        public class Novo_sped_contribuicao
        {
            public string chave { get; set; }
            public string linha { get; set; }
        }
        public class sped_contribuicao
        {
            public string chave { get; set; }
            public string linha { get; set; }        
        }
        public class valorbasepiscofins
        {
            public double valor { get; set; }
            public string cst { get; set; }
        }

        /// <summary>
        /// Unit-conversion entry: fator relates unidade to unidade_c170 for a given product code
        /// and reference date.
        /// </summary>
        public class registro_0220
        {
            public DateTime referencia { get; set; }
            public string codigo { get; set; }
            public string unidade { get; set; }
            public double fator { get; set; }
            public string unidade_c170 { get; set; }
        }

        public class sped
        {
            public string linha { get; set; }
        }


        #endregion

    }
}
