/*
 * Draws one NFC-e consumer receipt page per distinct XML file into the shared pdfDocument, using
 * PdfSharp. GerarDANFE_NFCe walks DanfeData.lista_dados_XML_PRODUTOS, where each entry is one
 * product line tagged with its Nome_do_arquivo. The first entry met for a file opens a page and
 * fills the header from that entry's emitter fields, then the whole list is rescanned to print
 * every line of the same file. lista_XML_ja_na_lista_danfe records the files already rendered, so
 * later entries of a file are skipped. The layout hangs on a running vertical position that each
 * printed row pushes down, and the method only adds pages without saving pdfDocument.
 */
using LorveRen.W_classes;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using PdfSharp.Drawing.BarCodes;
using PdfSharp.Pdf;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using static LorveRen.W_classes.Classe_Danfe;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        /// <summary>
        /// Reads only the shared lists; their order decides page order, since a page is created
        /// when a file's first line is met. An error in one entry is shown in a dialog and the loop
        /// goes on with the next entry.
        /// </summary>
        public void GerarDANFE_NFCe()
        {
            // Emptying the seen-file list first makes deduplication hold within one call only; a
            // second call appends fresh pages for the same files to pdfDocument again.
            lista_XML_ja_na_lista_danfe.Clear();
            foreach (Classe_Danfe.dados_XML_PRODUTOS item in DanfeData.lista_dados_XML_PRODUTOS)
            {
                
                // The try wraps a single entry, so a failure cuts short only the rest of that
                // entry's work.
                try
                {
                    // The flag is a string compared against "falso"; any file name match below
                    // sets it to "true".
                    string arquivo_ja_visto = "falso";
                    // Linear scan over every file already rendered; a match anywhere marks the
                    // entry as a repeat, and the scan does not stop early.
                    foreach (XML_ja_na_lista_danfe registrosvistos in lista_XML_ja_na_lista_danfe)
                    {
                        if (registrosvistos.Nome_do_arquivo == item.Nome_do_arquivo)
                        {
                            arquivo_ja_visto = "true";
                        }
                    }
                    if (arquivo_ja_visto == "falso")
                    {
                        // The file is recorded before any drawing, so if drawing below throws, the
                        // file stays marked as seen and its later lines will not retry the page.
                        XML_ja_na_lista_danfe XML_ja_na_lista_danfe = new XML_ja_na_lista_danfe();
                        XML_ja_na_lista_danfe.Nome_do_arquivo = item.Nome_do_arquivo;
                        lista_XML_ja_na_lista_danfe.Add(XML_ja_na_lista_danfe);
                    }


                    if (arquivo_ja_visto == "falso")
                    {

                        // Each new file gets a page appended to pdfDocument; a page left half
                        // drawn by an exception stays in the document.
                        PdfPage pag = pdfDocument.AddPage();

                        PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(pag);

                        // Size 5 regular carries nearly all text; size 8 bold is used for the
                        // amount to pay and the cash value, and size 6 bold for two headings.
                        PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Arial", 14, XFontStyle.Bold);
                        PdfSharp.Drawing.XFont fonte_cnpj = new PdfSharp.Drawing.XFont("Arial", 10, XFontStyle.Bold);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_8 = new PdfSharp.Drawing.XFont("Arial", 8, XFontStyle.Regular);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_8_negrito = new PdfSharp.Drawing.XFont("Arial", 8, XFontStyle.Bold);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_6_regular = new PdfSharp.Drawing.XFont("Arial", 6, XFontStyle.Regular);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_6_negrito = new PdfSharp.Drawing.XFont("Arial", 6, XFontStyle.Bold);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_8_regular_tamanho_8 = new PdfSharp.Drawing.XFont("Arial", 8, XFontStyle.Regular);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_6_regular_tamanho_6 = new PdfSharp.Drawing.XFont("Arial", 6, XFontStyle.Regular);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_5_regular_tamanho = new PdfSharp.Drawing.XFont("Arial", 5, XFontStyle.Regular);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_5_negrito = new PdfSharp.Drawing.XFont("Arial", 5, XFontStyle.Bold);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_4 = new PdfSharp.Drawing.XFont("Arial", 4, XFontStyle.Regular);
                        PdfSharp.Drawing.XFont fonte_regular_tamanho_0_5 = new PdfSharp.Drawing.XFont("Arial", 0.5, XFontStyle.Regular);
                        PdfSharp.Drawing.XPen caneta_preta_pequena = new PdfSharp.Drawing.XPen(XColors.Black, 0);

                        // Each XRect starts at the given x,y and spans a full page size, so with
                        // TopLeft the text is anchored at that point. A null emitter name prints
                        // as an empty string. Header rows step down by 8.4765, e.g. 45.208 to
                        // 53.6845 to 62.161.
                        gfx.DrawString(item.xNome_Emitente_XML != null ? item.xNome_Emitente_XML : "", fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(274.95, 45.208, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        string quebraCNPJ = "";
                        // A null CNPJ throws here on Length and ends this page's drawing through
                        // the catch. Any CNPJ not exactly 14 characters long leaves quebraCNPJ
                        // empty, so the row reads "CNPJ:" with no number.
                        if (item.CNPJ_Emitente_XML.Length == 14)
                        {
                            // long.Parse followed by the mask inserts the separators:
                            // "12345678000195" becomes "12.345.678/0001-95", and the 14-digit mask
                            // restores a leading zero that parsing drops. Non-digit text makes
                            // long.Parse throw into the catch.
                            quebraCNPJ = string.Format(@"{0:00\.000\.000\/0000\-00}", long.Parse(item.CNPJ_Emitente_XML));
                        }
                        gfx.DrawString("CNPJ:" + quebraCNPJ + "  IE: " + item.IE_Emitente_XML,
                       fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(242.775, 53.6845, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // Street, number and complement each pass through
                        // DataAccess.EncryptString_falso and are joined with ", ".
                        gfx.DrawString(DataAccess.EncryptString_falso(item.xLgr_Emitente_XML) + ", " + DataAccess.EncryptString_falso(item.nro_Emitente_XML) + ", " + DataAccess.EncryptString_falso(item.xCpl_Emitente_XML),
                       fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(263.25, 62.161, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // The call runs twice, once for the null test and once for the printed
                        // value; a null result prints as an empty string. The city row below works
                        // the same way.
                        gfx.DrawString(DataAccess.EncryptString_falso(item.xBairro_Emitente_XML) != null ? DataAccess.EncryptString_falso(item.xBairro_Emitente_XML) : "",
                       fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(283.725, 70.6375, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString(DataAccess.EncryptString_falso(item.xMun_Emitente_XML) != null ? DataAccess.EncryptString_falso(item.xMun_Emitente_XML) : "",
                       fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(295.425, 79.114, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // This 1-point dashed pen draws every separator on the page, each spanning
                        // x 210.6 to 390.
                        PdfSharp.Drawing.XPen caneta_pontilhada_preta_media = new PdfSharp.Drawing.XPen(XColors.Black, 1);
                        caneta_pontilhada_preta_media.DashStyle = XDashStyle.Dash;
                        gfx.DrawLine(caneta_pontilhada_preta_media, 210.6, 90.416, 390, 90.416);

                        gfx.DrawString("Documento Auxiliar da Nota Fiscal do Consumidor Eletrônica",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(225.225, 96.067, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Não permite aproveitamento de crédito de ICMS",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(242.775, 104.5435, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawLine(caneta_pontilhada_preta_media, 210.6, 115.8455, 390, 115.8455);

                        // Column headers share y 121.4965. Item rows reuse the code and
                        // description x positions exactly, while the numeric columns sit a few
                        // points off their headers.
                        gfx.DrawString("Código",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, 121.4965, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Descrição",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(236.925, 121.4965, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("QTD",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(315.9, 121.4965, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("UN",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(333.45, 121.4965, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Valor Unit.",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(353.925, 121.4965, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Tot. R$",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(389.025, 121.4965, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // Running y for the rows; it starts one row height (8.4765) below the
                        // header row at 121.4965.
                        double quebralinhaYY = 129.973;

                        int quantidade_itens = 0;

                        // Rescans the whole list for this file's lines, keeping their list order.
                        // quantidade_itens counts them, the current line included.
                        foreach (Classe_Danfe.dados_XML_PRODUTOS xmlleitura in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            // Only lines from the same file as the page's first entry are printed,
                            // in list order.
                            if (xmlleitura.Nome_do_arquivo == item.Nome_do_arquivo)
                            {
                                quantidade_itens++;
                                string strQuebranome = xmlleitura.Descricao__XML;

                                // Descriptions longer than 37 characters are cut to their first 37
                                // before any wrapping, so the wrap below never sees more text.
                                if (xmlleitura.Descricao__XML.Length > 37)
                                {
                                    strQuebranome = xmlleitura.Descricao__XML.Substring(0, 37);
                                }

                                // Leading zeros are dropped from the code: "000123" prints "123",
                                // and an all-zero code prints nothing.
                                gfx.DrawString(xmlleitura.Codigo__XML.TrimStart('0'),
                               fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                                // The quantity is divided by 10000 before formatting: 25000 prints
                                // as 2.50, with the current culture's separators.
                                gfx.DrawString((Convert.ToDouble(xmlleitura.qCom_XML) / 10000).ToString("N2"),
                               fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(312.975, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                                gfx.DrawString(xmlleitura.uCom_XML,
                               fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(330.525, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                                gfx.DrawString(xmlleitura.Valor_contabil_unitario_XML.ToString("N2"),
                               fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(362.7, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                                // The unit value above uses N2, but the line total uses its plain
                                // ToString with no fixed decimal places.
                                gfx.DrawString(xmlleitura.Valor_contabil_XML.ToString(),
                               fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                                // Funcao_quebra_de_linha receives the already truncated name; its
                                // result decides below whether the description takes one row or
                                // several.
                                string strQuebralinha = Funcao_quebra_de_linha(strQuebranome);

                                // Without the marker the truncated name is drawn on one row, and
                                // the row step is taken after this branch.
                                if (strQuebralinha.ToString().Contains(Resources.StringTable.CachedString1155()) == false)
                                {
                                    gfx.DrawString(strQuebranome,
                                           fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(236.925, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);
                                }
                                else
                                {
                                    // With the marker present, the wrapped text is split on both
                                    // separator strings and each piece gets its own row, 8.4765
                                    // lower than the last. StringSplitOptions.None keeps empty
                                    // pieces, so they still take a row.
                                    string[] strQueb = strQuebralinha.Split(new string[] { Resources.StringTable.GetString13462(), Resources.StringTable.CachedString1155() }, StringSplitOptions.None);
                                    foreach (string quebra_de_linha in strQueb)
                                    {
                                        gfx.DrawString(quebra_de_linha,
                                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(236.925, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                                        // Because the step is taken inside this loop, wrapped
                                        // names get no extra step after it; the next item starts
                                        // right under the last piece.
                                        quebralinhaYY = quebralinhaYY + 8.4765;
                                    }

                                }



                                // The same test repeated, so single-row descriptions advance one
                                // row. Example: two single-row items starting at 129.973 print at
                                // 129.973 and 138.4495, leaving the position at 146.926.
                                if (strQuebralinha.ToString().Contains(Resources.StringTable.CachedString1155()) == false)
                                {
                                    quebralinhaYY = quebralinhaYY + 8.4765;
                                }
                            }
                        }

                        // A 10-point gap precedes the separator. Each label below adds 10 inside
                        // its XRect argument, so the label and its value at x 397.8 share a row.
                        // Example: from 146.926 the line sits at 156.926, the item count row at
                        // 166.926 and the total at 176.926.
                        quebralinhaYY = quebralinhaYY + 10;

                        gfx.DrawLine(caneta_pontilhada_preta_media, 210.6, quebralinhaYY, 390, quebralinhaYY);

                        gfx.DrawString("QTDE. TOTAL DE ITENS",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // The count includes every line of the file, whether or not its
                        // description wrapped.
                        gfx.DrawString(quantidade_itens.ToString(),
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("VALOR TOTAL R$",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // vNF_XML is formatted with the culture named by StringTable.GetString292,
                        // while the discount and freight rows below use the current culture.
                        gfx.DrawString(item.vNF_XML.ToString("N2", new System.Globalization.CultureInfo(Resources.StringTable.GetString292())),
                         fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("DESCONTOS R$",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString(item.vDesc_XML.ToString("N2"),
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("OUTRAS DESP. R$",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // vFrete_XML is the value that fills the "OUTRAS DESP." row.
                        gfx.DrawString(item.vFrete_XML.ToString("N2"),
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("VALOR A PAGAR R$",
                        fonte_regular_tamanho_8_negrito, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString(item.vNF_XML.ToString("N2", new System.Globalization.CultureInfo(Resources.StringTable.GetString292())),
                        fonte_regular_tamanho_8_negrito, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        quebralinhaYY = quebralinhaYY + 10;

                        gfx.DrawLine(caneta_pontilhada_preta_media, 210.6, quebralinhaYY, 390, quebralinhaYY);
                        // Each section ends with +10, a separator, then +5 before the next label's
                        // own +10, so a section's first row sits 15 below its separator.
                        quebralinhaYY = quebralinhaYY + 5;
                        gfx.DrawString("FORMA DE PAGAMENTO",
                         fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // These two texts come from the string table, not from the XML entry.
                        gfx.DrawString(Resources.StringTable.CachedString14512(),
                                  fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(359.775, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString(Resources.StringTable.CachedString14513(),
                         fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // The paid amount repeats vNF_XML in the same culture as the totals above.
                        gfx.DrawString(item.vNF_XML.ToString("N2", new System.Globalization.CultureInfo(Resources.StringTable.GetString292())),
                         fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("DINHEIRO",
                         fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("0,00",
                        fonte_regular_tamanho_8_negrito, XBrushes.Black, new PdfSharp.Drawing.XRect(397.8, quebralinhaYY, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        quebralinhaYY = quebralinhaYY + 10;

                        gfx.DrawLine(caneta_pontilhada_preta_media, 210.6, quebralinhaYY, 390, quebralinhaYY);
                        quebralinhaYY = quebralinhaYY + 5;
                        gfx.DrawString("Informações NFC-e",
                         fonte_regular_tamanho_6_negrito, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Consulte pela Chave de Acesso em",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // The access key is printed as one unbroken string, as stored in
                        // Chave_XML; no row after it reads the entry.
                        gfx.DrawString(item.Chave_XML,
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        quebralinhaYY = quebralinhaYY + 10;

                        gfx.DrawLine(caneta_pontilhada_preta_media, 210.6, quebralinhaYY, 390, quebralinhaYY);

                        quebralinhaYY = quebralinhaYY + 5;

                        gfx.DrawString("Consulta de autenticidade no portal nacional da NF-e",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Número",
                        fonte_regular_tamanho_6_negrito, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        gfx.DrawString("Roteiro de Consulta NFC-e de São Paulo - Calculadora de Impostos",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                        // Nothing else is drawn on this page; the next file begins on a new page
                        // with its own position starting again at 129.973.
                        gfx.DrawString("Para obter mais informações sobre o documento, leia o Manual do Usuário",
                        fonte_regular_tamanho_5_regular_tamanho, XBrushes.Black, new PdfSharp.Drawing.XRect(213.525, quebralinhaYY = quebralinhaYY + 10, pag.Width, pag.Height), PdfSharp.Drawing.XStringFormats.TopLeft);

                    }
                }
                catch (System.Exception ex)
                {
                    // The message joins the exception text and stack trace with carriage returns;
                    // the dialog blocks until closed, then the outer loop moves on to the next
                    // entry.
                    string msg = "\rCatch Erro: ";
                    msg += ex.Message;
                    msg += "\r\rStackTrace: ";
                    msg += ex.StackTrace;
                    MessageBox.Show(msg, "Mensagem ao Fornecedor do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
    }

}
