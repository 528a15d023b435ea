/*
 * Draws DANFE-style PDF pages from parsed NF-e rows. For each distinct Nome_do_arquivo in
 * DanfeData.lista_dados_XML_PRODUTOS, danfe draws a first page with the header, recipient, totals
 * and transport blocks and a product table, then adds continuation pages as product rows overflow.
 * Pages are appended to the form's pdfDocument field, which this code neither creates nor saves,
 * so the caller must prepare it first and save it afterwards. The form field
 * lista_XML_ja_na_lista_danfe records which files already have pages. Any exception outside the
 * barcode step ends the whole run with a message box, and pages added before it stay in the
 * document.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BarcodeLib;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Everything is read from
        /// DanfeData.lista_dados_XML_PRODUTOS, where each row carries one product line plus the
        /// header fields of its file, so header data is taken from the first row of each file.
        /// Output goes only into pdfDocument. Each call clears the file list before it starts, but
        /// it appends new pages to whatever pdfDocument already holds.
        /// </summary>
        public void danfe()
        {
            // One try covers the whole run. A failing int.Parse of Numero_XML, a failing
            // long.Parse of a document number, or a null field read without a fallback (such as
            // the .Length of CNPJ_Emitente_XML or Descricao__XML) all land in the catch at the
            // end. That catch stops every file still waiting, not only the one that failed.
            try
            {
                // passque is computed once per call and later compared with the raw GetString63
                // value. The EAN text in each product row is drawn only when
                // DataAccess.EncryptString returns something different from its own input.
                string passque = DataAccess.EncryptString(Resources.StringTable.GetString63());

                // Clearing first makes the duplicate check below start empty on every call.
                // Without it, a second call would find every file name left from the first call
                // and would draw nothing.
                lista_XML_ja_na_lista_danfe.Clear();

                // This loop walks product rows, not files. Only the first row of each file draws
                // anything. Later rows of the same file find their name in
                // lista_XML_ja_na_lista_danfe and are skipped. Their product lines are still
                // printed by the inner loop further down.
                foreach (W_classes.Classe_Danfe.dados_XML_PRODUTOS item in DanfeData.lista_dados_XML_PRODUTOS)
                {
                    // jatem and jatemPDF are flags held as strings: the GetString16 value means
                    // not yet and the GetString318 value means already. jatem says whether this
                    // row's file already has pages. jatemPDF says whether the additional-data
                    // block has been drawn for this file. Both are reset for every row.
                    string jatem = Resources.StringTable.GetString16();
                    string jatemPDF = Resources.StringTable.GetString16();
                    // Rows allowed before a page break. It is 28 on the first page, where the
                    // table runs from 414 to 722.93 and rows start at 435 with a step of 10, so
                    // the 28th row starts at 705 (435 + 27 × 10). It becomes 57 after the first
                    // break and, because it is declared here, goes back to 28 for the next file.
                    int limite_itens_pagina = 28;

                    // Linear scan over the files already handled; a match on Nome_do_arquivo flips
                    // jatem. The comparison is ordinal string equality, so names that differ only
                    // in letter case count as different files.
                    foreach (var itemnalista in lista_XML_ja_na_lista_danfe)
                    {
                        if (itemnalista.Nome_do_arquivo == item.Nome_do_arquivo)
                        {
                            jatem = Resources.StringTable.GetString318();
                        }
                    }

                    // The file name is recorded before anything is drawn. A later row of the same
                    // file is therefore skipped even if drawing this file throws, although such an
                    // exception ends the run in the outer catch anyway.
                    if (jatem == Resources.StringTable.GetString16())
                    {
                        XML_ja_na_lista_danfe itemlista = new XML_ja_na_lista_danfe();
                        itemlista.Nome_do_arquivo = item.Nome_do_arquivo;
                        lista_XML_ja_na_lista_danfe.Add(itemlista);
                    }

                    // Everything from here to the end of the outer loop body draws one complete
                    // file: the first page, any continuation pages, and the additional-data block
                    // with its footer.
                    if (jatem == Resources.StringTable.GetString16())
                    {
                        // page1 and gfx are reassigned at each page break further down. All later
                        // drawing for this file goes to whichever page they point at last.
                        PdfPage page1 = pdfDocument.AddPage();

                        XGraphics gfx = XGraphics.FromPdfPage(page1);
                        // All fonts share the family from GetString14348 and differ only in size
                        // and weight. They are built once per file and reused on its continuation
                        // pages. tabelas, at size 0.5, is used only for the EAN text in product
                        // rows.
                        XFont font_cabecalho_empresa = new XFont(Resources.StringTable.GetString14348(), 14, XFontStyle.Bold);
                        XFont font_cabecalho_cidade = new XFont(Resources.StringTable.GetString14348(), 10, XFontStyle.Bold);
                        XFont cabecalho = new XFont(Resources.StringTable.GetString14348(), 8, XFontStyle.Regular);
                        XFont cabecalho_negrito = new XFont(Resources.StringTable.GetString14348(), 8, XFontStyle.Bold);
                        XFont font_cabecalho_9_10 = new XFont(Resources.StringTable.GetString14348(), 6, XFontStyle.Regular);
                        XFont data_chamadas = new XFont(Resources.StringTable.GetString14348(), 6, XFontStyle.Regular);
                        XFont data_chamadas_cabecalho = new XFont(Resources.StringTable.GetString14348(), 5, XFontStyle.Regular);
                        XFont tabelas = new XFont(Resources.StringTable.GetString14348(), 0.5, XFontStyle.Regular);
                        // tracejadoPen draws the table's separator and column lines and the
                        // divider in the second strip. The dashed tear-off line below uses a pen
                        // of its own.
                        XPen tracejadoPen = new XPen(XColors.Black, 0);

                        //cabeçalho DANFE simplificado
                        gfx.DrawRectangle(XPens.Black, 15, 20, 460, 30);

                        // The top strip is 460 wide from x 15 and 20 to 50 high. At y 25 it holds
                        // the emitter name between two fixed texts. At y 35 it holds the issue
                        // date, the vNF_XML total and the recipient's name and address in the
                        // 5-point font.
                        gfx.DrawString(Resources.StringTable.GetString14349() + DataAccess.EncryptString_falso(item.xNome_Emitente_XML) + Resources.StringTable.GetString14350(), data_chamadas, XBrushes.Black,
                                        new XRect(17, 25, page1.Width, page1.Height),
                                        XStringFormats.TopLeft);

                        // vNF_XML is formatted with GetString116 under the GetString292 culture,
                        // so this total does not depend on the machine's regional settings.
                        gfx.DrawString(Resources.StringTable.GetString14351() + item.DataEmissao_XML + Resources.StringTable.GetString14352() + item.vNF_XML.ToString(Resources.StringTable.GetString116(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())) + Resources.StringTable.GetString14353() + DataAccess.EncryptString_falso(item.xNome_Destinatario_XML) +
                    Resources.StringTable.GetString69() + DataAccess.EncryptString_falso(item.xLgr_Destinatario_XML) + Resources.StringTable.StringAt13099() + DataAccess.EncryptString_falso(item.nro_Destinatario_XML) +
                    Resources.StringTable.GetString70() + DataAccess.EncryptString_falso(item.xBairro_Destinatario_XML) + Resources.StringTable.GetString70() + item.xMun_Destinatario_XML +
                    Resources.StringTable.GetString69() + item.UF_Destinatario_XML, data_chamadas_cabecalho, XBrushes.Black,
                                        new XRect(17, 35, page1.Width, page1.Height),
                                        XStringFormats.TopLeft);

                        // The second strip, 50 to 70 high, is split by the line at x 108 into two
                        // labelled cells whose texts start at 17 and 110.
                        gfx.DrawRectangle(XPens.Black, 15, 50, 460, 20);
                        gfx.DrawString(Resources.StringTable.GetString14354(), data_chamadas, XBrushes.Black,
                                       new XRect(17, 51, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14355(), data_chamadas, XBrushes.Black,
                                       new XRect(110, 51, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);
                        gfx.DrawLine(tracejadoPen, 108, 50, 108, 70);

                        // Dashed line of width 1 across the full 565-point content width (15 to
                        // 580) at y 73. It separates the top strips from the main body, which
                        // starts at y 80.
                        XPen tracejadoPen_meio_folha = new XPen(XColors.Black, 1);
                        tracejadoPen_meio_folha.DashStyle = XDashStyle.Dash;
                        gfx.DrawLine(tracejadoPen_meio_folha, 15, 73, 580, 73);

                        //cabeçalho NFE a direita
                        gfx.DrawRectangle(XPens.Black, 475, 20, 105, 50);

                        // The number is formatted with the GetString14356 pattern after int.Parse,
                        // so a Numero_XML that is not numeric or overflows int throws and ends the
                        // whole run. When the comparison on the next line holds, the raw
                        // Numero_XML text is shown instead. That comparison uses only fixed
                        // strings and no field of the row, so it gives the same answer for every
                        // file.
                        string numero_NFE_formatado = string.Format(Resources.StringTable.GetString14356(), int.Parse(item.Numero_XML));
                        if (DataAccess.EncryptString_falso(Resources.StringTable.GetString14357()) == Resources.StringTable.GetString16())
                        {
                            numero_NFE_formatado = item.Numero_XML;
                        }

                        // The right-hand box spans 475 to 580 and y 20 to 70, the same height as
                        // the two strips beside it. It holds a label at y 25, the number at y 40
                        // and the series at y 50.
                        gfx.DrawString(Resources.StringTable.CachedString938(), font_cabecalho_cidade, XBrushes.Black,
                                           new XRect(500, 25, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        // Only the raw Numero_XML branch above can give null here, in which case
                        // the GetString16 value is drawn.
                        gfx.DrawString(numero_NFE_formatado ?? Resources.StringTable.GetString16(), cabecalho_negrito, XBrushes.Black,
                                           new XRect(490, 40, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        // The series is added to the GetString14358 prefix by plain concatenation,
                        // so a null Serie_XML prints just the prefix.
                        gfx.DrawString(Resources.StringTable.GetString14358() + item.Serie_XML, cabecalho_negrito, XBrushes.Black,
                                       new XRect(500, 50, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                        //*****************************************************************TABELAS*******************************************************
                        gfx.DrawRectangle(XPens.Black, 15, 80, 565, 87); //cabeçalho empresa grande

                        // Emitter name size: 10 points, dropping to 8 when the name is longer than
                        // 30 characters, so a 35-character name is drawn at 8. A null
                        // xNome_Emitente_XML throws on .Length here and ends the run.
                        double tamanhoFonte = 10;
                        if (item.xNome_Emitente_XML.Length > 30)
                        {
                            tamanhoFonte = 8;
                        }
                        XFont font_cabecalho_empresa_grande = new XFont(Resources.StringTable.GetString14348(), tamanhoFonte, XFontStyle.Bold);

                        // The main header box spans 15 to 580 and 80 to 167. The emitter block
                        // fills its left part up to x 240, where the title box begins. A label
                        // sits at y 83, the name at y 95, and three address lines follow 10 points
                        // apart.
                        gfx.DrawString(Resources.StringTable.GetString14359(), data_chamadas, XBrushes.Black,
                       new XRect(75, 83, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xNome_Emitente_XML), font_cabecalho_empresa_grande, XBrushes.Black,
                                           new XRect(25, 95, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        // Street, number and complement are joined with the GetString70 separator.
                        // Each part goes through EncryptString_falso on its own and, on this page,
                        // without a ?? fallback.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.xLgr_Emitente_XML) + Resources.StringTable.GetString70() + DataAccess.EncryptString_falso(item.nro_Emitente_XML) + Resources.StringTable.GetString70() + DataAccess.EncryptString_falso(item.xCpl_Emitente_XML), data_chamadas, XBrushes.Black,
                                           new XRect(25, 105, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xBairro_Emitente_XML) + Resources.StringTable.GetString69() + DataAccess.EncryptString_falso(item.CEP_Emitente_XML), data_chamadas, XBrushes.Black,
                       new XRect(25, 115, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xMun_Emitente_XML) + Resources.StringTable.GetString69() + DataAccess.EncryptString_falso(item.UF_Emitente_XML) + Resources.StringTable.GetString14360() + DataAccess.EncryptString_falso(item.fone_Emitente_XML), data_chamadas, XBrushes.Black,
                       new XRect(25, 125, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //DANFE
                        gfx.DrawRectangle(XPens.Black, 240, 80, 100, 87);

                        // The title box, 240 to 340 wide, spans the full height of the main
                        // header. The 14-point bold font is used only for this title, here and on
                        // continuation pages.
                        gfx.DrawString(Resources.StringTable.GetString14361(), font_cabecalho_empresa, XBrushes.Black,
                       new XRect(260, 83, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14362(), data_chamadas, XBrushes.Black,
                       new XRect(245, 100, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14363(), data_chamadas, XBrushes.Black,
                       new XRect(255, 108, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //quadrado ENTRADA SAIDA
                        gfx.DrawRectangle(XPens.Black, 320, 115, 15, 15);

                        // The 15-point square at 320,115 gets the GetString102 text drawn inside
                        // it at 325,118. That text is fixed and is not taken from the row.
                        gfx.DrawString(Resources.StringTable.GetString102(), data_chamadas, XBrushes.Black,
                       new XRect(325, 118, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14364(), data_chamadas, XBrushes.Black,
                       new XRect(245, 120, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14365(), data_chamadas, XBrushes.Black,
                       new XRect(245, 130, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // Same number formatting and raw-number fallback as in the right-hand box
                        // at the top, repeated for the title box at y 140.
                        string numero_NFE_formatado_direita = string.Format(Resources.StringTable.GetString14356(), int.Parse(item.Numero_XML));
                        if (DataAccess.EncryptString_falso(Resources.StringTable.GetString14357()) == Resources.StringTable.GetString16())
                        {
                            numero_NFE_formatado_direita = item.Numero_XML;
                        }

                        gfx.DrawString(numero_NFE_formatado_direita ?? Resources.StringTable.GetString16(), cabecalho_negrito, XBrushes.Black,
                                           new XRect(250, 140, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14358() + item.Serie_XML, cabecalho_negrito, XBrushes.Black,
                                           new XRect(250, 150, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14366(), data_chamadas, XBrushes.Black,
                                           new XRect(250, 157, page1.Width, page1.Height),
                                           XStringFormats.TopLeft);

                        //chave de acesso
                        gfx.DrawRectangle(XPens.Black, 340, 120, 240, 30);

                        // Barcode step. The access key from Chave_XML, passed through
                        // EncryptString_falso, is encoded as Code 128 into a 300 × 150 image. That
                        // image is then scaled to 238 × 35 and placed at 341,83, above the key box
                        // that starts at y 120.
                        Barcode barcode;
                        Image imagem_barcode;
                        byte[] imageBytes;
                        // Any exception in encoding or image conversion is swallowed. The page is
                        // still produced without the barcode, and the key text below is drawn
                        // either way.
                        try
                        {
                            barcode = new Barcode();
                            imagem_barcode = barcode.Encode(TYPE.CODE128, DataAccess.EncryptString_falso(item.Chave_XML), 300, 150);
                            // The image is saved as JPEG to a first stream and copied to a byte
                            // array, and a second stream is built from those bytes. After Save the
                            // first stream is left at its end, while a new stream starts at
                            // position 0, so XImage.FromStream reads the whole image from the
                            // second one.
                            using (var ms = new MemoryStream())
                            {
                                imagem_barcode.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                imageBytes = ms.ToArray();
                            }

                            using (var ms = new MemoryStream(imageBytes))
                            {
                                var xImage = PdfSharp.Drawing.XImage.FromStream(ms);
                                gfx.DrawImage(xImage, 341, 83, 238, 35);
                            }
                        }
                        catch (Exception)
                        {

                        }

                        gfx.DrawString(Resources.StringTable.GetString14367(), data_chamadas, XBrushes.Black,
                       new XRect(343, 122, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The key itself is printed at y 138 in the 8-point regular font, inside
                        // the box that spans 340 to 580 and 120 to 150, under the label at y 122.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.Chave_XML), cabecalho, XBrushes.Black,
                       new XRect(346, 138, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14368(), data_chamadas, XBrushes.Black,
                       new XRect(370, 152, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14369(), data_chamadas, XBrushes.Black,
                       new XRect(360, 159, page1.Width, page1.Height),
                       XStringFormats.TopLeft);
                        //NATUREZA DA OPERAÇÃO
                        gfx.DrawRectangle(XPens.Black, 15, 167, 325, 20);

                        // The operation-nature cell spans 15 to 340 and the protocol cell spans
                        // 340 to 580, both from y 167 to 187. Together they close the gap below
                        // the main header.
                        gfx.DrawString(Resources.StringTable.GetString14370(), data_chamadas, XBrushes.Black,
                       new XRect(17, 168, page1.Width, page1.Height),
                       XStringFormats.TopLeft);
                        // natOp_XML is drawn here without a fallback; continuation pages add one.
                        gfx.DrawString(item.natOp_XML, cabecalho, XBrushes.Black,
                       new XRect(133, 175, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //protocolo
                        gfx.DrawRectangle(XPens.Black, 340, 167, 240, 20);

                        gfx.DrawString(Resources.StringTable.GetString14371(), data_chamadas, XBrushes.Black,
                       new XRect(342, 168, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The protocol number and the receipt time share one line, joined by the
                        // GetString69 separator. dhRecbto is printed as stored, with no date
                        // formatting.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.nProt) + Resources.StringTable.GetString69() + item.dhRecbto, data_chamadas, XBrushes.Black,
                       new XRect(370, 177, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //inscrição estadual
                        gfx.DrawRectangle(XPens.Black, 15, 187, 142, 20);

                        gfx.DrawString(Resources.StringTable.GetString57(), data_chamadas, XBrushes.Black,
                       new XRect(17, 188, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The registration row, y 187 to 207, is split into four cells of 142,
                        // 142, 141 and 140 points, filling 15 to 580. Each value falls back to the
                        // GetString16 value when null before it goes to EncryptString_falso.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.IE_Emitente_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                       new XRect(70, 196, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 157, 187, 142, 20);

                        gfx.DrawString(Resources.StringTable.GetString14372(), data_chamadas, XBrushes.Black,
                       new XRect(157, 188, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.IM_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                       new XRect(157, 196, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 299, 187, 141, 20);

                        gfx.DrawString(Resources.StringTable.GetString14373(), data_chamadas, XBrushes.Black,
                       new XRect(299, 188, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.IEST_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                       new XRect(299, 196, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 440, 187, 140, 20);
                        // Emitter document. A 14-character value and an 11-character value are
                        // each parsed with long.Parse and shown through their own format string,
                        // GetString13596 or GetString14374. Any other length leaves the
                        // GetString16 value. A null value throws on .Length, and text long.Parse
                        // cannot read also throws; either one ends the run.
                        string cnpj_formatado = Resources.StringTable.GetString16();
                        if (item.CNPJ_Emitente_XML.Length == 14)
                        {
                            cnpj_formatado = string.Format(Resources.StringTable.GetString13596(), long.Parse(item.CNPJ_Emitente_XML));
                        }
                        if (item.CNPJ_Emitente_XML.Length == 11)
                        {
                            cnpj_formatado = string.Format(Resources.StringTable.GetString14374(), long.Parse(item.CNPJ_Emitente_XML));
                        }

                        gfx.DrawString(Resources.StringTable.GetString14375(), data_chamadas, XBrushes.Black,
                       new XRect(440, 188, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(cnpj_formatado), cabecalho, XBrushes.Black,
                       new XRect(470, 196, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //Destinatário
                        gfx.DrawString(Resources.StringTable.GetString14376(), data_chamadas, XBrushes.Black,
                       new XRect(15, 210, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The recipient block is three rows of 20 points from y 218, under its
                        // label at y 210. The first row is split into name (350), document (127)
                        // and issue date (87), ending at 579.
                        gfx.DrawRectangle(XPens.Black, 15, 218, 350, 20);

                        gfx.DrawString(Resources.StringTable.GetString14377(), data_chamadas, XBrushes.Black,
                       new XRect(17, 220, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xNome_Destinatario_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                       new XRect(17, 228, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 365, 218, 127, 20);
                        // Same 14/11-length rule as for the emitter, applied to
                        // CNPJ_Destinatario_XML.
                        string cnpj_formatado_destinatario = Resources.StringTable.GetString16();
                        if (item.CNPJ_Destinatario_XML.Length == 14)
                        {
                            cnpj_formatado_destinatario = string.Format(Resources.StringTable.GetString13596(), long.Parse(item.CNPJ_Destinatario_XML));
                        }
                        if (item.CNPJ_Destinatario_XML.Length == 11)
                        {
                            cnpj_formatado_destinatario = string.Format(Resources.StringTable.GetString14374(), long.Parse(item.CNPJ_Destinatario_XML));
                        }

                        gfx.DrawString(Resources.StringTable.GetString14375(), data_chamadas, XBrushes.Black,
                       new XRect(365, 220, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(cnpj_formatado_destinatario), cabecalho, XBrushes.Black,
                       new XRect(380, 228, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 492, 218, 87, 20);

                        gfx.DrawString(Resources.StringTable.GetString14378(), data_chamadas, XBrushes.Black,
                       new XRect(500, 220, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The issue date is drawn here through EncryptString_falso and again, as
                        // stored, in the cell at 492,238 below.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.DataEmissao_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                       new XRect(510, 228, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The second recipient row is street and number (260), district (117),
                        // postal code (100) and a date cell (87): 15 + 260 + 117 + 100 + 87 = 579.
                        gfx.DrawRectangle(XPens.Black, 15, 238, 260, 20);

                        gfx.DrawString(Resources.StringTable.GetString14379(), data_chamadas, XBrushes.Black,
                           new XRect(17, 239, page1.Width, page1.Height),
                           XStringFormats.TopLeft);
                        // Street and number are joined with StringAt1275 here, a different
                        // separator from the StringAt13099 one used in the top strip. Only the
                        // street goes through EncryptString_falso.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.xLgr_Destinatario_XML) + Resources.StringTable.StringAt1275() + item.nro_Destinatario_XML, cabecalho, XBrushes.Black,
                       new XRect(17, 248, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 275, 238, 117, 20);

                        gfx.DrawString(Resources.StringTable.GetString14380(), data_chamadas, XBrushes.Black,
                       new XRect(276, 239, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xBairro_Destinatario_XML), cabecalho, XBrushes.Black,
                       new XRect(277, 248, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 392, 238, 100, 20);

                        gfx.DrawString(Resources.StringTable.GetString41(), data_chamadas, XBrushes.Black,
                       new XRect(393, 239, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.CEP_Destinatario_XML), cabecalho, XBrushes.Black,
                       new XRect(393, 249, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 492, 238, 87, 20);

                        gfx.DrawString(Resources.StringTable.GetString14381(), data_chamadas, XBrushes.Black,
                       new XRect(495, 238, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(item.DataEmissao_XML, cabecalho, XBrushes.Black,
                       new XRect(510, 248, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The third recipient row is city (260), state (30), phone (87),
                        // registration (100) and the dhSaiEnt_XML cell (87), again ending at 579.
                        gfx.DrawRectangle(XPens.Black, 15, 258, 260, 20);

                        gfx.DrawString(Resources.StringTable.GetString182(), data_chamadas, XBrushes.Black,
                       new XRect(17, 258, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(item.xMun_Destinatario_XML, cabecalho, XBrushes.Black,
                       new XRect(17, 266, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 275, 258, 30, 20);

                        gfx.DrawString(Resources.StringTable.GetString42(), data_chamadas, XBrushes.Black,
                       new XRect(276, 258, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(item.UF_Destinatario_XML, cabecalho, XBrushes.Black,
                       new XRect(277, 266, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 305, 258, 87, 20);

                        gfx.DrawString(Resources.StringTable.GetString14382(), data_chamadas, XBrushes.Black,
                       new XRect(306, 258, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.fone_Destinatario_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                       new XRect(306, 267, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 392, 258, 100, 20);

                        gfx.DrawString(Resources.StringTable.GetString57(), data_chamadas, XBrushes.Black,
                       new XRect(393, 259, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // Here the ?? is applied to the result of EncryptString_falso rather than
                        // to IE_Destinatario_XML itself, unlike the other fields of this block.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.IE_Destinatario_XML) ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(393, 268, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 492, 258, 87, 20);

                        gfx.DrawString(Resources.StringTable.GetString14383(), data_chamadas, XBrushes.Black,
                       new XRect(495, 259, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawString(item.dhSaiEnt_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(510, 268, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        // The totals block is two rows of eight cells, each 70.625 wide, so 15 + 8
                        // × 70.625 = 580. Labels use the 5-point font at y 291 and 311; values use
                        // the 8-point font at y 296 and 316.
                        gfx.DrawString(Resources.StringTable.GetString14384(), data_chamadas, XBrushes.Black,
                      new XRect(15, 282, page1.Width, page1.Height),
                      XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 15, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14385(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(17, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        // Every total is formatted with CachedString1167 under the GetString292
                        // culture, so the output does not follow the machine's regional settings.
                        // The product rows further down pass no culture and do follow them.
                        gfx.DrawString(item.vBC_icms_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(17, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 85.625, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14386(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(86.625, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vICMS_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(85.625, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 156.25, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14387(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(157.25, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vBCST_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(156.25, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 226.875, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14388(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(227.875, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vST_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(226.875, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 297.5, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14389(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(298.5, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vII_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(297.5, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 368.125, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14390(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(369.125, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vICMSUFRemet_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(368.125, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 438.750, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14391(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(439.750, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vFCPUFDest_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(438.750, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 509.375, 290, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14392(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(510.375, 291, page1.Width, page1.Height),
                          XStringFormats.TopLeft);

                        // vProd_total fills the last cell of the first row, and vNF_XML fills the
                        // last cell of the second row.
                        gfx.DrawString(item.vProd_total.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(509.375, 296, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 15, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14393(), data_chamadas_cabecalho, XBrushes.Black,
                      new XRect(17, 311, page1.Width, page1.Height),
                      XStringFormats.TopLeft);
                        gfx.DrawString(item.vFrete_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(17, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 85.625, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14394(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(86.625, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vSeg_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(85.625, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 156.25, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14087(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(157.25, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vDesc_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(156.25, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 226.875, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14395(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(227.875, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vOutro_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(226.875, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 297.5, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14396(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(298.5, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vIPI_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(297.5, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 368.125, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14397(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(369.125, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vICMSUFDest_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(368.125, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 438.750, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14398(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(439.750, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(item.vTotTrib_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(438.750, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 509.375, 310, 70.625, 20);

                        gfx.DrawString(Resources.StringTable.GetString14399(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(510.375, 311, page1.Width, page1.Height),
                          XStringFormats.TopLeft);

                        gfx.DrawString(item.vNF_XML.ToString(Resources.StringTable.CachedString1167(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())), cabecalho, XBrushes.Black,
                       new XRect(509.375, 316, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //transportadora
                        gfx.DrawString(Resources.StringTable.GetString14400(), data_chamadas, XBrushes.Black,
                          new XRect(15, 333, page1.Width, page1.Height),
                          XStringFormats.TopLeft);

                        // The transport block is three rows of 20 points from y 341, under its
                        // label at y 333. First-row widths are 163.85, 84.75, 84.75, 84.75, 22.6
                        // and 124.3, which reach 580 when added to the 15 margin.
                        gfx.DrawRectangle(XPens.Black, 15, 341, 163.850, 20);

                        gfx.DrawString(Resources.StringTable.GetString14377(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(17, 342, page1.Width, page1.Height),
                          XStringFormats.TopLeft);

                        // The carrier name uses the 6-point font_cabecalho_9_10 rather than the
                        // 8-point font of the other values in this row.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.xNome_transporta_XML ?? Resources.StringTable.GetString16()), font_cabecalho_9_10, XBrushes.Black,
                       new XRect(17, 349, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 178.85, 341, 84.75, 20);

                        gfx.DrawString(Resources.StringTable.CachedString591(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(179.85, 342, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        // modFrete_transporta_XML is printed as stored, with no lookup or
                        // formatting.
                        gfx.DrawString(item.modFrete_transporta_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(179.85, 349, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 341, 84.75, 20);

                        gfx.DrawString(Resources.StringTable.GetString14401(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(264.6, 342, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        // The cells at 263.6 and 348.35 get only the GetString16 value; no field
                        // of the row feeds them.
                        gfx.DrawString(Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(264.6, 349, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 348.35, 341, 84.75, 20);

                        gfx.DrawString(Resources.StringTable.GetString14402(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(349.35, 342, page1.Width, page1.Height),
                          XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(349.35, 349, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 433.1, 341, 22.6, 20);

                        gfx.DrawString(Resources.StringTable.GetString14403(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(434.1, 342, page1.Width, page1.Height),
                          XStringFormats.TopLeft);


                        gfx.DrawString(item.UF_transporta_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(434.1, 349, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 455.7, 341, 124.30, 20);

                        // Carrier document, following the same 14/11-length rule as the emitter
                        // and recipient. A null CNPJ_transporta_XML throws on .Length and ends the
                        // run.
                        string cnpj_formatado_transporta = Resources.StringTable.GetString16();
                        if (item.CNPJ_transporta_XML.Length == 14)
                        {
                            cnpj_formatado_transporta = string.Format(Resources.StringTable.GetString13596(), long.Parse(item.CNPJ_transporta_XML));
                        }
                        if (item.CNPJ_transporta_XML.Length == 11)
                        {
                            cnpj_formatado_transporta = string.Format(Resources.StringTable.GetString14374(), long.Parse(item.CNPJ_transporta_XML));
                        }

                        gfx.DrawString(Resources.StringTable.GetString14375(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(456.70, 342, page1.Width, page1.Height),
                          XStringFormats.TopLeft);


                        gfx.DrawString(DataAccess.EncryptString_falso(cnpj_formatado_transporta), cabecalho, XBrushes.Black,
                       new XRect(456.70, 349, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //dados do transporte endereço etc
                        gfx.DrawRectangle(XPens.Black, 15, 361, 248.60, 20);

                        // The second transport row is address (248.6), city (169.5), state (22.6)
                        // and registration (124.3). It reuses the x positions of the row above, so
                        // the state and document cells line up.
                        gfx.DrawString(Resources.StringTable.GetString14379(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(17, 362, page1.Width, page1.Height),
                          XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xEnder_transporta_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                       new XRect(17, 367, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 361, 169.50, 20);

                        gfx.DrawString(Resources.StringTable.GetString14404(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(264.60, 362, page1.Width, page1.Height),
                          XStringFormats.TopLeft);


                        gfx.DrawString(item.xMun_transporta_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(264.60, 367, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 433.1, 361, 22.6, 20);

                        gfx.DrawString(Resources.StringTable.GetString42(), data_chamadas_cabecalho, XBrushes.Black,
                          new XRect(434.10, 362, page1.Width, page1.Height),
                          XStringFormats.TopLeft);


                        gfx.DrawString(item.UF_transporta_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(434.10, 367, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 455.7, 361, 124.30, 20);

                        gfx.DrawString(Resources.StringTable.GetString57(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(456.70, 362, page1.Width, page1.Height),
                        XStringFormats.TopLeft);


                        gfx.DrawString(DataAccess.EncryptString_falso(item.IE_transporta_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                       new XRect(456.70, 367, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //volumes x esp marca peso
                        gfx.DrawRectangle(XPens.Black, 15, 381, 56.5, 20);

                        gfx.DrawString(Resources.StringTable.GetString14405(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(17, 382, page1.Width, page1.Height),
                        XStringFormats.TopLeft);

                        // The volume row is 56.5 + 3 × 96.05 + 113 + 107.35 wide from x 15, ending
                        // at 580. The quantity and both weights are printed with a plain ToString
                        // call and no format.
                        gfx.DrawString(item.qVol_transporta_XML.ToString() ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(17, 387, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 71.5, 381, 96.05, 20);

                        gfx.DrawString(Resources.StringTable.GetString14406(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(72.5, 382, page1.Width, page1.Height),
                        XStringFormats.TopLeft);


                        gfx.DrawString(item.esp_transporta_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(72.5, 387, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 167.55, 381, 96.05, 20);

                        gfx.DrawString(Resources.StringTable.GetString14407(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(168.55, 382, page1.Width, page1.Height),
                        XStringFormats.TopLeft);


                        gfx.DrawString(item.marca_transporta_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(168.55, 387, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 381, 96.05, 20);

                        gfx.DrawString(Resources.StringTable.GetString14408(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(264.60, 382, page1.Width, page1.Height),
                        XStringFormats.TopLeft);

                        // The cell at 263.6 in this row is left with the GetString16 value only.
                        gfx.DrawString(Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(264.60, 387, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 359.65, 381, 113.000, 20);

                        gfx.DrawString(Resources.StringTable.GetString14409(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(360.650, 382, page1.Width, page1.Height),
                        XStringFormats.TopLeft);
                        gfx.DrawString(item.pesoB_transporta_XML.ToString() ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(360.650, 387, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 472.65, 381, 107.35, 20);

                        gfx.DrawString(Resources.StringTable.GetString14410(), data_chamadas_cabecalho, XBrushes.Black,
                        new XRect(473.65, 382, page1.Width, page1.Height),
                        XStringFormats.TopLeft);

                        gfx.DrawString(item.pesoL_transporta_XML.ToString() ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                       new XRect(473.65, 387, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                        //Dados dos Produtos/Serviços

                        gfx.DrawString(Resources.StringTable.GetString14411(), data_chamadas, XBrushes.Black,
                        new XRect(15, 405, page1.Width, page1.Height),
                        XStringFormats.TopLeft);

                        //código
                        gfx.DrawString(Resources.StringTable.GetString14412(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(15, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //descrição
                        gfx.DrawString(Resources.StringTable.GetString14413(), data_chamadas, XBrushes.Black,
                    new XRect(88.45, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //ncm/sh
                        gfx.DrawString(Resources.StringTable.GetString14414(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(215.575, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //cst
                        gfx.DrawString(Resources.StringTable.GetString14415(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(243.825, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //cfop
                        gfx.DrawString(Resources.StringTable.CachedString922(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(272.075, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //unid
                        gfx.DrawString(Resources.StringTable.GetString14070(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(294.675, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //qtd
                        gfx.DrawString(Resources.StringTable.GetString14071(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(317.275, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //vl.unitário
                        gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(356.825, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        // Column headings use two lines, at y 415 and 421. Several columns share
                        // the GetString14416 first line and differ only in the second.
                        gfx.DrawString(Resources.StringTable.GetString14417(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(356.825, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //valor total
                        gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(390.725, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.GetString14091(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(390.725, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //BC ICMS
                        gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(418.975, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.GetString14418(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(418.975, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //valor do icms
                        gfx.DrawString(Resources.StringTable.GetString14419(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(450.050, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.StringAt1384(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(450.050, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //VALOR DO IPI
                        gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(481.125, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.StringAt1384(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(481.125, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        //ALIQ.ICMS
                        gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(515.025, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.GetString13706(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(515.025, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.GetString14420(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(540.450, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.StringAt1384(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(540.450, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.GetString14421(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(560.225, 415, page1.Width, page1.Height),
                    XStringFormats.TopLeft);
                        gfx.DrawString(Resources.StringTable.GetString13706(), data_chamadas_cabecalho, XBrushes.Black,
                    new XRect(560.225, 421, page1.Width, page1.Height),
                    XStringFormats.TopLeft);

                        // The first page's product table runs from y 414 to 722.93, a height of
                        // 308.93. That leaves room below for the additional-data block at 765.955.
                        double fim_tabela = 722.93;

                        double altura_tabela = fim_tabela - 414;
                        gfx.DrawRectangle(XPens.Black, 15, 414, 565, altura_tabela);

                        // The horizontal line at 430 closes the heading band. Fourteen vertical
                        // lines split the 565-wide table into 15 columns. Each row value is drawn
                        // about 2 points right of its column line, for example NCM at 211.925
                        // beside the line at 209.925, so moving a line means moving its headings
                        // and values as well.
                        gfx.DrawLine(tracejadoPen, 15, 430, 580, 430);

                        gfx.DrawLine(tracejadoPen, 65.85, 414, 65.85, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 209.925, 414, 209.925, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 241, 414, 241, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 269.25, 414, 269.25, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 291.85, 414, 291.85, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 315.975, 414, 315.975, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 351.175, 414, 351.175, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 382.25, 414, 382.25, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 416.15, 414, 416.15, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 444.4, 414, 444, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 475.475, 414, 475.475, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 509.375, 414, 509.375, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 537.625, 414, 537.625, fim_tabela);
                        gfx.DrawLine(tracejadoPen, 557.4, 414, 557.4, fim_tabela);

                        //dados dos produtos
                        double alutura = 435;
                        // alutura holds the y of the current row and starts 5 below the heading
                        // line at 430. itens_na_pagina counts the rows drawn on the current page
                        // for this file.
                        int itens_na_pagina = 0;
                        // This second pass over the whole list picks every row whose
                        // Nome_do_arquivo matches this file. The file's rows are printed in list
                        // order even when they are not adjacent, while the outer item supplies the
                        // header data.
                        foreach (var itema in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            if (itema.Nome_do_arquivo == item.Nome_do_arquivo)
                            {
                                itens_na_pagina += 1;
                                //codigo
                                string descricao = itema.Descricao__XML;
                                // Descriptions are cut to their first 37 characters, so a
                                // 50-character text keeps characters 0 to 36 and shorter ones stay
                                // whole. A null Descricao__XML throws here and ends the run.
                                if (descricao.Length > 37)
                                {
                                    descricao = itema.Descricao__XML.Substring(0, 37);
                                }
                                // The EAN is placed at x 5, left of the table border at 15, in the
                                // 0.5-point tabelas font and 2.5 below the row's top.
                                if (passque != Resources.StringTable.GetString63())
                                {
                                    gfx.DrawString(itema.Codigo_EAN_trib_XML, tabelas, XBrushes.Black,
                            new XRect(5, alutura + 2.5, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                }

                                // Leading zeros are stripped from the product code, so 000123
                                // prints as 123 and an all-zero code prints as nothing. The
                                // numeric values in this row use GetString14422 or CachedString447
                                // with no culture, so they follow the current culture. The two IPI
                                // values also have every CachedString1193 occurrence replaced by
                                // the GetString16 value.
                                gfx.DrawString(itema.Codigo__XML.TrimStart('0') ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(17, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);

                                //descricao
                                gfx.DrawString(descricao, data_chamadas, XBrushes.Black,
                            new XRect(67.85, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //ncm
                                gfx.DrawString(itema.NCM_XML ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(211.925, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //cst
                                gfx.DrawString(itema.CST_XML ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(243, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //cfop
                                gfx.DrawString(itema.CFOP_XML ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(271.25, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //unidade
                                gfx.DrawString(itema.uCom_XML ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(293.85, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //quantidade
                                gfx.DrawString(itema.qCom_XML ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(317.975, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //valor unitario
                                gfx.DrawString(itema.Valor_contabil_unitario_XML.ToString(Resources.StringTable.GetString14422()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(353.175, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //Valor total
                                gfx.DrawString(itema.Valor_contabil_XML.ToString(Resources.StringTable.CachedString447()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(384.25, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //valor desconto
                                gfx.DrawString(itema.vDesc_prod_XML.ToString(Resources.StringTable.CachedString447()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(418.15, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //base calculo icms
                                gfx.DrawString(itema.base_de_calculo_XML.ToString(Resources.StringTable.CachedString447()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(446.4, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //valor icms
                                gfx.DrawString(itema.valor_icms_XML.ToString(Resources.StringTable.CachedString447()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(477.475, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //valor ipi
                                gfx.DrawString(itema.vIPI_prod_XML.ToString(Resources.StringTable.CachedString447()).Replace(Resources.StringTable.CachedString1193(), Resources.StringTable.GetString16()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(511.375, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //Aliquota icms
                                gfx.DrawString(itema.Aliquota_XML.ToString(Resources.StringTable.CachedString447()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(539.625, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                //aliquota ipi
                                gfx.DrawString(itema.pIPI_prod_XML.ToString(Resources.StringTable.CachedString447()).Replace(Resources.StringTable.CachedString1193(), Resources.StringTable.GetString16()) ?? Resources.StringTable.GetString16(), data_chamadas_cabecalho, XBrushes.Black,
                            new XRect(559.4, alutura, page1.Width, page1.Height),
                            XStringFormats.TopLeft);
                                // Rows are 10 points apart. On page 1 the rows fall at 435, 445,
                                // …, 705; after the 28th, alutura is 715 and the count reaches the
                                // limit, so the break happens before a 29th row is drawn.
                                alutura += 10;
                                // Page break. The limit becomes 57 for every later page of this
                                // file: continuation rows start at 240, and the 57th starts at 800
                                // (240 + 56 × 10), inside the table that ends at 819.
                                if (itens_na_pagina == limite_itens_pagina)
                                {
                                    limite_itens_pagina = 57;
                                    // Only the first break draws the additional-data block, and it
                                    // draws it on the page being left. jatemPDF is then set, so
                                    // neither later breaks nor the end-of-file step draw it again.
                                    if (jatemPDF == Resources.StringTable.GetString16())
                                    {
                                        jatemPDF = Resources.StringTable.GetString318();

                                        //DADOS ADICIONAIS
                                        gfx.DrawString(Resources.StringTable.GetString14423(), data_chamadas, XBrushes.Black,
                                new XRect(15, 765.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                        // The left box is 370.07 wide and 45.36 high from y
                                        // 773.955, ending at 819.315. The right box beside it
                                        // starts at 385.07 and closes at 580.
                                        gfx.DrawRectangle(XPens.Black, 15, 773.955, 370.070, 45.360);
                                        string Texto1 = Resources.StringTable.GetString16();
                                        string Texto2 = Resources.StringTable.GetString16();
                                        string Texto3 = Resources.StringTable.GetString16();
                                        string Texto4 = Resources.StringTable.GetString16();

                                        // The complementary info and the recipient's email are
                                        // joined with the GetString70 separator and cut into up to
                                        // four lines of 80 characters. In C# concatenation a null
                                        // part counts as empty. With 200 characters, Texto1 gets
                                        // 0–79, Texto2 gets 80–159, Texto3 gets 160–199 (40
                                        // characters), and Texto4 keeps the GetString16 value.
                                        // Anything past 320 characters is not printed.
                                        int tamanhotexto = 80;
                                        string grandestring = item.infCpl_XML + Resources.StringTable.GetString70() + item.email_Destinatario_XML;

                                        int lengthtotal = grandestring.Length;

                                        // Each Substring length is capped by Math.Min at what
                                        // remains, so the last piece never runs past the end. The
                                        // lengthtotal > k × 80 checks keep every start index
                                        // inside the string.
                                        if (lengthtotal > 0)
                                        {
                                            Texto1 = grandestring.Substring(0, Math.Min(lengthtotal, tamanhotexto));
                                            if (lengthtotal > tamanhotexto)
                                            {
                                                Texto2 = grandestring.Substring(tamanhotexto, Math.Min(lengthtotal - tamanhotexto, tamanhotexto));
                                            }
                                            if (lengthtotal > 2 * tamanhotexto)
                                            {
                                                Texto3 = grandestring.Substring(2 * tamanhotexto, Math.Min(lengthtotal - 2 * tamanhotexto, tamanhotexto));
                                            }
                                            if (lengthtotal > 3 * tamanhotexto)
                                            {
                                                Texto4 = grandestring.Substring(3 * tamanhotexto, Math.Min(lengthtotal - 3 * tamanhotexto, tamanhotexto));
                                            }
                                        }


                                        // The text lines sit 7 points apart, from 781.955 to
                                        // 802.955. Only the first is prefixed with GetString14424,
                                        // and each piece goes through EncryptString_falso on its
                                        // own.
                                        gfx.DrawString(Resources.StringTable.CachedString1195(), data_chamadas, XBrushes.Black,
                                    new XRect(15, 774.955, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                        gfx.DrawString(Resources.StringTable.GetString14424() + DataAccess.EncryptString_falso(Texto1), data_chamadas, XBrushes.Black,
                                    new XRect(15, 781.955, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                        gfx.DrawString(DataAccess.EncryptString_falso(Texto2), data_chamadas, XBrushes.Black,
                                    new XRect(15, 788.955, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                        gfx.DrawString(DataAccess.EncryptString_falso(Texto3), data_chamadas, XBrushes.Black,
                                    new XRect(15, 795.955, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                        gfx.DrawString(DataAccess.EncryptString_falso(Texto4), data_chamadas, XBrushes.Black,
                                    new XRect(15, 802.955, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);

                                        // The right-hand box gets only its label; nothing from the
                                        // row is drawn inside it.
                                        gfx.DrawRectangle(XPens.Black, 385.070, 773.955, 194.930, 45.360);

                                        gfx.DrawString(Resources.StringTable.GetString14425(), data_chamadas, XBrushes.Black,
                                    new XRect(385.070, 774.955, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                        // The footer at y 822.315, below both boxes, stamps the
                                        // current date and time from DateTime.Now in the
                                        // GetString68 and GetString14428 formats, with GetString75
                                        // at the right. Continuation pages draw the same footer.
                                        gfx.DrawString(Resources.StringTable.GetString14426() + System.DateTime.Now.Date.ToString(Resources.StringTable.GetString68()) + Resources.StringTable.GetString14427() + System.DateTime.Now.ToString(Resources.StringTable.GetString14428()), data_chamadas, XBrushes.Black,
                                    new XRect(15, 822.315, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                        gfx.DrawString(Resources.StringTable.GetString75(), data_chamadas, XBrushes.Black,
                                    new XRect(540.450, 822.315, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                    }
                                    //criar nova pagina
                                    itens_na_pagina = 0;
                                    // The count has restarted, and a new page becomes the drawing
                                    // target for everything that follows, including the rows still
                                    // to come for this file.
                                    page1 = pdfDocument.AddPage();

                                    gfx = XGraphics.FromPdfPage(page1);

                                    // A continuation page repeats the top strip, the right-hand
                                    // number box, the main header and the registration row. It
                                    // leaves out the recipient, totals and transport blocks, so
                                    // its product table starts higher, at y 219.
                                    gfx.DrawRectangle(XPens.Black, 15, 20, 460, 30);

                                    // Unlike the first page, these lines apply ?? fallbacks before
                                    // EncryptString_falso, so null header fields are drawn as the
                                    // GetString16 value.
                                    gfx.DrawString(Resources.StringTable.GetString14349() + DataAccess.EncryptString_falso(item.xNome_Emitente_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.GetString14350(), data_chamadas, XBrushes.Black,
                       new XRect(17, 25, page1.Width, page1.Height),
                       XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14351() + item.DataEmissao_XML + Resources.StringTable.GetString14352() + item.vNF_XML.ToString(Resources.StringTable.GetString116(), new System.Globalization.CultureInfo(Resources.StringTable.GetString292())) + Resources.StringTable.GetString14353() + DataAccess.EncryptString_falso(item.xNome_Destinatario_XML ?? Resources.StringTable.GetString16()) +
                                       Resources.StringTable.GetString69() + DataAccess.EncryptString_falso(item.xLgr_Destinatario_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.StringAt13099() + item.nro_Destinatario_XML +
                                       Resources.StringTable.GetString70() + DataAccess.EncryptString_falso(item.xBairro_Destinatario_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.GetString70() + item.xMun_Destinatario_XML +
                                       Resources.StringTable.GetString69() + item.UF_Destinatario_XML, data_chamadas_cabecalho, XBrushes.Black,
                                       new XRect(17, 35, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 15, 50, 460, 20);
                                    gfx.DrawString(Resources.StringTable.GetString14354(), data_chamadas, XBrushes.Black,
                                   new XRect(17, 51, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14355(), data_chamadas, XBrushes.Black,
                                   new XRect(110, 51, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);
                                    gfx.DrawLine(tracejadoPen, 108, 50, 108, 70);

                                    // The pens and fonts created for the first page are reused
                                    // here. They belong to this file's iteration and stay in use
                                    // across all of its pages.
                                    gfx.DrawLine(tracejadoPen_meio_folha, 15, 73, 580, 73);

                                    //cabeçalho NFE a direita
                                    gfx.DrawRectangle(XPens.Black, 475, 20, 105, 50);

                                    // No raw-number fallback applies on this page; the number is
                                    // always shown through the GetString14356 pattern. At y 40 it
                                    // also passes through EncryptString_falso, while the copy at y
                                    // 140 does not.
                                    string numero_NFE_formatado_direita_2 = string.Format(Resources.StringTable.GetString14356(), int.Parse(item.Numero_XML));

                                    gfx.DrawString(Resources.StringTable.CachedString938(), font_cabecalho_cidade, XBrushes.Black,
                                       new XRect(500, 25, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(numero_NFE_formatado_direita_2) ?? Resources.StringTable.GetString16(), cabecalho_negrito, XBrushes.Black,
                                       new XRect(490, 40, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14358() + item.Serie_XML, cabecalho_negrito, XBrushes.Black,
                                       new XRect(500, 50, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    //*****************************************************************TABELAS*******************************************************
                                    gfx.DrawRectangle(XPens.Black, 15, 80, 565, 87); //cabeçalho empresa grande
                                    // Same 30-character rule for the emitter name size as on the
                                    // first page: 10 points, or 8 beyond 30 characters.
                                    double tamanhoFonte2 = 10;
                                    if (item.xNome_Emitente_XML.Length > 30)
                                    {
                                        tamanhoFonte2 = 8;
                                    }
                                    XFont font_cabecalho_empresa_grande2 = new XFont(Resources.StringTable.GetString14348(), tamanhoFonte2, XFontStyle.Bold);

                                    gfx.DrawString(Resources.StringTable.GetString14359(), data_chamadas, XBrushes.Black,
                                   new XRect(75, 83, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //Razão Social GRANDE
                                    gfx.DrawString(DataAccess.EncryptString_falso(item.xNome_Emitente_XML ?? Resources.StringTable.GetString16()), font_cabecalho_empresa_grande2, XBrushes.Black,
                                       new XRect(25, 95, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.xLgr_Emitente_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.GetString70() + DataAccess.EncryptString_falso(item.nro_Emitente_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.GetString70() + DataAccess.EncryptString_falso(item.xCpl_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                                       new XRect(25, 105, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.xBairro_Emitente_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.GetString69() + DataAccess.EncryptString_falso(item.CEP_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                                   new XRect(25, 115, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.xMun_Emitente_XML ?? Resources.StringTable.GetString16()) + Resources.StringTable.GetString69() + item.UF_Emitente_XML + Resources.StringTable.GetString14360() + DataAccess.EncryptString_falso(item.fone_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                                   new XRect(25, 125, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //DANFE
                                    gfx.DrawRectangle(XPens.Black, 240, 80, 100, 87);

                                    gfx.DrawString(Resources.StringTable.GetString14361(), font_cabecalho_empresa, XBrushes.Black,
                                   new XRect(260, 83, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14362(), data_chamadas, XBrushes.Black,
                                   new XRect(245, 100, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14363(), data_chamadas, XBrushes.Black,
                                   new XRect(255, 108, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //quadrado ENTRADA SAIDA
                                    gfx.DrawRectangle(XPens.Black, 320, 115, 15, 15);

                                    gfx.DrawString(Resources.StringTable.GetString102(), data_chamadas, XBrushes.Black,
                                   new XRect(325, 118, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14364(), data_chamadas, XBrushes.Black,
                                   new XRect(245, 120, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14365(), data_chamadas, XBrushes.Black,
                                   new XRect(245, 130, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    // A failing int.Parse here stops the run in the outer catch,
                                    // just as on the first page.
                                    string numero_NFE_formatado_direita3 = string.Format(Resources.StringTable.GetString14356(), int.Parse(item.Numero_XML ?? Resources.StringTable.GetString16()));

                                    gfx.DrawString(numero_NFE_formatado_direita3 ?? Resources.StringTable.GetString16(), cabecalho_negrito, XBrushes.Black,
                                       new XRect(250, 140, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14358() + item.Serie_XML, cabecalho_negrito, XBrushes.Black,
                                       new XRect(250, 150, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14366(), data_chamadas, XBrushes.Black,
                                       new XRect(250, 157, page1.Width, page1.Height),
                                       XStringFormats.TopLeft);

                                    //chave de acesso
                                    gfx.DrawRectangle(XPens.Black, 340, 120, 240, 30);

                                    // The barcode is drawn the same way as on the first page but
                                    // with its own variables. Any failure is again swallowed, and
                                    // the key text below is still drawn.
                                    Barcode barcode2;
                                    Image imagem_barcode2;
                                    byte[] imageBytes2;
                                    try
                                    {
                                        barcode2 = new Barcode();
                                        imagem_barcode2 = barcode2.Encode(TYPE.CODE128, DataAccess.EncryptString_falso(item.Chave_XML) ?? Resources.StringTable.GetString16(), 300, 150);
                                        using (var ms = new MemoryStream())
                                        {
                                            imagem_barcode2.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                            imageBytes2 = ms.ToArray();
                                        }

                                        using (var ms = new MemoryStream(imageBytes2))
                                        {
                                            var xImage = PdfSharp.Drawing.XImage.FromStream(ms);
                                            gfx.DrawImage(xImage, 341, 83, 238, 35);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }


                                    gfx.DrawString(Resources.StringTable.GetString14367(), data_chamadas, XBrushes.Black,
                                   new XRect(343, 122, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.Chave_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                                   new XRect(346, 138, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14368(), data_chamadas, XBrushes.Black,
                                   new XRect(370, 152, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14369(), data_chamadas, XBrushes.Black,
                                   new XRect(360, 159, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);
                                    //NATUREZA DA OPERAÇÃO
                                    gfx.DrawRectangle(XPens.Black, 15, 167, 325, 20);

                                    gfx.DrawString(Resources.StringTable.GetString14370(), data_chamadas, XBrushes.Black,
                                   new XRect(17, 168, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);
                                    // On continuation pages natOp_XML falls back to the
                                    // GetString16 value when null.
                                    gfx.DrawString(item.natOp_XML ?? Resources.StringTable.GetString16(), cabecalho, XBrushes.Black,
                                   new XRect(133, 175, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //protocolo
                                    gfx.DrawRectangle(XPens.Black, 340, 167, 240, 20);

                                    gfx.DrawString(Resources.StringTable.GetString14371(), data_chamadas, XBrushes.Black,
                                   new XRect(342, 168, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.nProt) + Resources.StringTable.GetString69() + item.dhRecbto, data_chamadas, XBrushes.Black,
                                   new XRect(370, 177, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //inscrição estadual
                                    gfx.DrawRectangle(XPens.Black, 15, 187, 142, 20);

                                    gfx.DrawString(Resources.StringTable.GetString57(), data_chamadas, XBrushes.Black,
                                   new XRect(17, 188, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.IE_Emitente_XML ?? Resources.StringTable.GetString16()), cabecalho, XBrushes.Black,
                                   new XRect(70, 196, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 157, 187, 142, 20);

                                    gfx.DrawString(Resources.StringTable.GetString14372(), data_chamadas, XBrushes.Black,
                                   new XRect(157, 188, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.IM_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                                   new XRect(157, 196, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 299, 187, 141, 20);

                                    gfx.DrawString(Resources.StringTable.GetString14373(), data_chamadas, XBrushes.Black,
                                   new XRect(299, 188, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(item.IEST_Emitente_XML ?? Resources.StringTable.GetString16()), data_chamadas, XBrushes.Black,
                                   new XRect(299, 196, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    // The emitter document uses the same 14/11-length rule. The
                                    // header ends with this registration row at y 187–207, and the
                                    // product heading follows at y 210.
                                    gfx.DrawRectangle(XPens.Black, 440, 187, 140, 20);
                                    string cnpj_formatado2 = Resources.StringTable.GetString16();
                                    if (item.CNPJ_Emitente_XML.Length == 14)
                                    {
                                        cnpj_formatado2 = string.Format(Resources.StringTable.GetString13596(), long.Parse(item.CNPJ_Emitente_XML));
                                    }
                                    if (item.CNPJ_Emitente_XML.Length == 11)
                                    {
                                        cnpj_formatado2 = string.Format(Resources.StringTable.GetString14374(), long.Parse(item.CNPJ_Emitente_XML));
                                    }

                                    gfx.DrawString(Resources.StringTable.GetString14375(), data_chamadas, XBrushes.Black,
                                   new XRect(440, 188, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    gfx.DrawString(DataAccess.EncryptString_falso(cnpj_formatado2), cabecalho, XBrushes.Black,
                                   new XRect(470, 196, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //Dados dos Produtos/Serviços
                                    gfx.DrawString(Resources.StringTable.GetString14411(), data_chamadas, XBrushes.Black,
                                   new XRect(15, 210, page1.Width, page1.Height),
                                   XStringFormats.TopLeft);

                                    //código
                                    gfx.DrawString(Resources.StringTable.GetString14412(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(15, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    // The headings keep the first-page x positions and move up
                                    // from y 415/421 to 220/226.
                                    gfx.DrawString(Resources.StringTable.GetString14413(), data_chamadas, XBrushes.Black,
                                new XRect(88.45, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14414(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(215.575, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14415(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(243.825, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.CachedString922(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(272.075, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14070(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(294.675, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14071(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(317.275, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    //vl.unitário
                                    gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(356.825, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14417(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(356.825, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    //valor total
                                    gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(390.725, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14091(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(390.725, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    //BC ICMS
                                    gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(418.975, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14418(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(418.975, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    //valor do icms
                                    gfx.DrawString(Resources.StringTable.GetString14419(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(450.050, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.StringAt1384(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(450.050, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    //VALOR DO IPI
                                    gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(481.125, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.StringAt1384(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(481.125, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    //ALIQ.ICMS
                                    gfx.DrawString(Resources.StringTable.GetString14416(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(515.025, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString13706(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(515.025, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14420(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(540.450, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);
                                    gfx.DrawString(Resources.StringTable.StringAt1384(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(540.450, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString14421(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(560.225, 220, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    gfx.DrawString(Resources.StringTable.GetString13706(), data_chamadas_cabecalho, XBrushes.Black,
                                new XRect(560.225, 226, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                                    // The continuation table box starts at y 219 with a height of
                                    // 600, so it ends at 819, matching fim_tabela. The heading
                                    // line is at 235, and the vertical lines use the same x
                                    // positions as on page 1.
                                    fim_tabela = 819;
                                    gfx.DrawRectangle(XPens.Black, 15, 219, 565, 600);
                                    gfx.DrawLine(tracejadoPen, 15, 235, 580, 235);
                                    gfx.DrawLine(tracejadoPen, 65.85, 219, 65.85, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 209.925, 219, 209.925, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 241, 219, 241, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 269.25, 219, 269.25, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 291.85, 219, 291.85, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 315.975, 219, 315.975, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 351.175, 219, 351.175, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 382.25, 219, 382.25, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 416.15, 219, 416.15, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 444.4, 219, 444, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 475.475, 219, 475.475, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 509.375, 219, 509.375, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 537.625, 219, 537.625, fim_tabela);
                                    gfx.DrawLine(tracejadoPen, 557.4, 219, 557.4, fim_tabela);
                                    // Rows on this page start at 240, 5 below the heading line,
                                    // matching the 430/435 spacing of the first page.
                                    alutura = 240;
                                    // Each continuation page gets its date/time footer as soon as
                                    // it is created, because no later step draws one on it.
                                    gfx.DrawString(Resources.StringTable.GetString14426() + System.DateTime.Now.Date.ToString(Resources.StringTable.GetString68()) + Resources.StringTable.GetString14427() + System.DateTime.Now.ToString(Resources.StringTable.GetString14428()), data_chamadas, XBrushes.Black,
                                    new XRect(15, 822.315, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                    gfx.DrawString(Resources.StringTable.GetString75(), data_chamadas, XBrushes.Black,
                                    new XRect(540.450, 822.315, page1.Width, page1.Height),
                                    XStringFormats.TopLeft);
                                }
                            }
                        }
                        // After all rows of the file: if no page break happened, the
                        // additional-data block and footer go onto the single page here. If a
                        // break did happen, jatemPDF is already set, and the last continuation
                        // page keeps only the footer drawn when it was created.
                        if (jatemPDF == Resources.StringTable.GetString16())
                        {

                            //DADOS ADICIONAIS
                            gfx.DrawString(Resources.StringTable.GetString14423(), data_chamadas, XBrushes.Black,
                    new XRect(15, 765.955, page1.Width, page1.Height),
                    XStringFormats.TopLeft);

                            gfx.DrawRectangle(XPens.Black, 15, 773.955, 370.070, 45.360);
                            string Texto1 = Resources.StringTable.GetString16();
                            string Texto2 = Resources.StringTable.GetString16();
                            string Texto3 = Resources.StringTable.GetString16();
                            string Texto4 = Resources.StringTable.GetString16();

                            int tamanhotexto = 80;
                            // Same 80-character, four-line split as in the break branch. A
                            // 50-character text fills Texto1 only and leaves the other three at
                            // the GetString16 value.
                            string grandestring = item.infCpl_XML + Resources.StringTable.GetString70() + item.email_Destinatario_XML;

                            int lengthtotal = grandestring.Length;

                            if (lengthtotal > 0)
                            {
                                Texto1 = grandestring.Substring(0, Math.Min(lengthtotal, tamanhotexto));
                                if (lengthtotal > tamanhotexto)
                                {
                                    Texto2 = grandestring.Substring(tamanhotexto, Math.Min(lengthtotal - tamanhotexto, tamanhotexto));
                                }
                                if (lengthtotal > 2 * tamanhotexto)
                                {
                                    Texto3 = grandestring.Substring(2 * tamanhotexto, Math.Min(lengthtotal - 2 * tamanhotexto, tamanhotexto));
                                }
                                if (lengthtotal > 3 * tamanhotexto)
                                {
                                    Texto4 = grandestring.Substring(3 * tamanhotexto, Math.Min(lengthtotal - 3 * tamanhotexto, tamanhotexto));
                                }
                            }


                            gfx.DrawString(Resources.StringTable.CachedString1195(), data_chamadas, XBrushes.Black,
                                new XRect(15, 774.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);
                            gfx.DrawString(Resources.StringTable.GetString14424() + DataAccess.EncryptString_falso(Texto1), data_chamadas, XBrushes.Black,
                                new XRect(15, 781.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);
                            gfx.DrawString(DataAccess.EncryptString_falso(Texto2), data_chamadas, XBrushes.Black,
                                new XRect(15, 788.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);
                            gfx.DrawString(DataAccess.EncryptString_falso(Texto3), data_chamadas, XBrushes.Black,
                                new XRect(15, 795.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);
                            gfx.DrawString(DataAccess.EncryptString_falso(Texto4), data_chamadas, XBrushes.Black,
                                new XRect(15, 802.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                            // The right-hand box, 385.07 to 580, again holds only its label.
                            gfx.DrawRectangle(XPens.Black, 385.070, 773.955, 194.930, 45.360);

                            gfx.DrawString(Resources.StringTable.GetString14425(), data_chamadas, XBrushes.Black,
                                new XRect(385.070, 774.955, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                            // Footer for a file that fits on one page; continuation pages draw
                            // theirs when they are created.
                            gfx.DrawString(Resources.StringTable.GetString14426() + System.DateTime.Now.Date.ToString(Resources.StringTable.GetString68()) + Resources.StringTable.GetString14427() + System.DateTime.Now.ToString(Resources.StringTable.GetString14428()), data_chamadas, XBrushes.Black,
                                new XRect(15, 822.315, page1.Width, page1.Height),
                                XStringFormats.TopLeft);
                            gfx.DrawString(Resources.StringTable.GetString75(), data_chamadas, XBrushes.Black,
                                new XRect(540.450, 822.315, page1.Width, page1.Height),
                                XStringFormats.TopLeft);

                        }
                    }
                }
            }
            catch (Exception ex) { string emsg = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace; System.Windows.Forms.MessageBox.Show(emsg, Resources.StringTable.GetString89(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
        }

    }


}
