/*
 * Renders one DANFE-style PDF layout for each distinct Nome_do_arquivo found in the form's product
 * rows, appending the pages to document_pdf with PdfSharp. lista_dados_XML_PRODUTOS is walked
 * once. lista_XML_ja_na_lista_danfe records which file names already have pages. For each new
 * name, the header blocks are drawn from that first row, and then the whole list is scanned again
 * to print every row with the same name into the product table. The first page holds 28 rows; each
 * continuation page has a shorter header and room for 57. The method never saves the document, and
 * any exception ends the run with an error dialog.
 */
using System;
using LorveRen.MainClasse;
using LorveRen.W_classes;
using static LorveRen.Banco_de_Dados.DataConexao;
using static LorveRen.Funcoes.Funcoes;
using static LorveRen.W_classes.Classe_Danfe;

using static LorveRen.MainClasse.FrmMode;
using static LorveRen.Integrações.FrmMode_integrações;

using static LorveRen.MainClasse.Class_Criptografa;
using Newtonsoft.Json.Linq;
using MySqlConnector;
using Npgsql;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Globalization;
using System.Drawing;
using System.IO;
using BarcodeLib;

using S = coi.cpt;

 
namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {


        /// <summary>
        /// danfe takes no arguments and returns nothing. Its inputs are the form fields
        /// lista_dados_XML_PRODUTOS and document_pdf. Its only effects are the pages appended to
        /// document_pdf and the rebuilt contents of lista_XML_ja_na_lista_danfe. Calling it twice
        /// on the same document appends a second full set of pages, because the list of rendered
        /// names is cleared at the start of every call.
        /// </summary>
        public void danfe()
        {
            // A single try wraps the whole run, so an exception in any note stops every remaining
            // note. Examples are int.Parse on a non-numeric Numero_XML, Int64.Parse on a document
            // number containing non-digits, or Length read on a null field. Pages already added to
            // document_pdf stay in it.
            try
            { 


                // converter_blocoK holds EncryptString applied to S.z(). The product loop compares
                // it back against S.z() to decide whether the tiny EAN text is printed beside each
                // row. It is computed once per call, outside the loop, because it depends on no
                // row.
                string converter_blocoK = S.z();
                converter_blocoK = EncryptString(converter_blocoK);
                // Emptying the list here means the set of file names that already have pages is
                // built only from the rows seen during this call.
                lista_XML_ja_na_lista_danfe.Clear(); 

                // Each row is one product line that also carries its note's header fields:
                // emitter, recipient, totals and transport. Only the first row for each
                // Nome_do_arquivo triggers drawing, and header values on later rows with that name
                // are never read. For example, rows A, A, B, A produce pages for A at the first
                // row (printing all three A rows) and pages for B at the third row. Rows two and
                // four are skipped.
                foreach (Classe_Danfe.dados_XML_PRODUTOS dados_item in lista_dados_XML_PRODUTOS)
                {
                

                    // danfe_feita starts as S.E() and becomes S.CP() when this row's file name is
                    // already in the rendered list. Both checks below test it against S.E().
                    string danfe_feita = S.E();
                    // danfe_jaexiste tracks whether the additional-information block and footer
                    // are already on this note's first page. It is set to S.CP() inside the
                    // overflow branch, and the check after the row loop draws the block only while
                    // it is still S.E().
                    var danfe_jaexiste = S.E();
                    // peloxy is the row capacity of the current page: 28 on the first page, then
                    // 57 once the first page fills. Because it is declared inside the loop, it is
                    // back at 28 for every note.
                    int peloxy = 28;  

                    foreach (XML_ja_na_lista_danfe add_danfe in lista_XML_ja_na_lista_danfe)
                    {
                        // File names are compared with == on strings, which is ordinal and
                        // case-sensitive, so two names that differ only in letter case are
                        // rendered as two separate notes.
                        if(add_danfe.Nome_do_arquivo == dados_item.Nome_do_arquivo)
                        {
                            danfe_feita = S.CP(); 
                        }
                    } 

                    // A name not seen before is recorded before any drawing, so later rows with
                    // the same name find it in the scan above and are skipped.
                    if (danfe_feita == S.E())
                    {
                        // Only the file name is stored in the list entry; nothing else about the
                        // note is remembered between rows.
                        XML_ja_na_lista_danfe add_danfe = new XML_ja_na_lista_danfe();
                        add_danfe.Nome_do_arquivo = dados_item.Nome_do_arquivo;
                        lista_XML_ja_na_lista_danfe.Add(add_danfe);

                    }


                    // This repeats the test above after the name was inserted. danfe_feita is not
                    // changed by the insertion, so this still selects exactly the first row of
                    // each note.
                    if (danfe_feita == S.E())
                    {
                        // Criar uma nova página
                        PdfPage page = document_pdf.AddPage();
                        // gfx draws onto page. Both are reassigned when a continuation page is
                        // created, so every later draw call in this iteration goes to the newest
                        // page.
                        XGraphics gfx = XGraphics.FromPdfPage(page); 

                        // Definir fontes e pincéis
                       var font = new XFont(S.cBM(), 14, XFontStyle.Bold);
                        // Every font uses the family name from S.cBM() and differs only in size
                        // and weight. Sizes are 14 bold for the large title, 10 bold for the small
                        // DANFE caption, 8 bold for number and series, 8 regular for values, 6 for
                        // labels and 5 for the tax and table captions. The 0.5-point font is used
                        // for the per-row EAN text.
                        var fonte_emitente = new XFont(S.cBM(), 10, XFontStyle.Bold);
                        var fonte_emitente_normal = new XFont(S.cBM(), 8, XFontStyle.Regular);
                        var saida_entrada = new XFont(S.cBM(), 8, XFontStyle.Bold);
                        var fonte_emitente_pequena = new XFont(S.cBM(), 6);
                        var fonte_emitente_ex_pe = new XFont(S.cBM(), 8);
                        var fonte_pequena_dados_emit = new XFont(S.cBM(), 6);
                        var fonte_pequena_dados = new XFont(S.cBM(), 6);
                        var fonte_emitente_zero = new XFont(S.cBM(),5);
                        var fonte_emitente_codigo_ean = new XFont(S.cBM(), 0.5);

                        // In PDF, a line width of 0 means the thinnest line the output device can
                        // draw. This pen draws the product-table grid and the divider in the top
                        // strip, while boxes use XPens.Black.
                        XPen LineColor = new XPen(XColors.Black, 0);
                         

                        // Título "DANFE"
                        gfx.DrawRectangle(XPens.Black, 15, 20, 460, 30);
                        // First line of the top strip: the emitter name between S.cBm() and
                        // S.cBN(), passed through EncryptString_falso like most name, address and
                        // document fields in this method. The strip box spans x 15 to 475, and the
                        // number box beside it spans 475 to 580.
                        gfx.DrawString(S.cBm() + EncryptString_falso( dados_item.xNome_Emitente_XML) + S.cBN(), fonte_pequena_dados_emit, XBrushes.Black,
                            new XRect(17, 25, page.Width, page.Height), XStringFormats.TopLeft);

                        // The second line packs the issue date, vNF_XML (formatted with S.fC() in
                        // the culture named by S.CC()), and the recipient's name and address into
                        // one 5-point line. DrawString draws a single line; the page-sized
                        // rectangle only anchors the top-left corner, so a long address runs past
                        // the box instead of wrapping.
                        gfx.DrawString(S.cBn() + dados_item.DataEmissao_XML + S.cBO() + dados_item.vNF_XML.ToString(S.fC(), new System.Globalization.CultureInfo(S.CC())) + " Destinatário: "  + EncryptString_falso(dados_item.xNome_Destinatario_XML) +
                                       " - " +    EncryptString_falso( dados_item.xLgr_Destinatario_XML) + S.cBP() + EncryptString_falso(dados_item.nro_Destinatario_XML) + " - " + EncryptString_falso(dados_item.xBairro_Destinatario_XML )+  " - "  + dados_item.xMun_Destinatario_XML + " - " + dados_item.UF_Destinatario_XML, fonte_emitente_zero, XBrushes.Black,
                          new XRect(17, 35, page.Width, page.Height), XStringFormats.TopLeft);


                        // Second row of the strip, from y 50 to 70. The hairline at x 108 splits
                        // it into a left cell labelled from S.cBp() and a right cell for receipt
                        // date and driver.
                        gfx.DrawRectangle(XPens.Black, 15, 50, 460, 20);
                        gfx.DrawString(S.cBp(), fonte_pequena_dados, XBrushes.Black,
                            new XRect(17, 51, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("DATA DE RECEBIMENTO/MOTORISTA", fonte_pequena_dados, XBrushes.Black,
                            new XRect(110, 51, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawLine(LineColor, 108, 50, 108, 70);


                        // graypen has width 1 plus a dash pattern, unlike the hairline grid pen.
                        XPen graypen = new XPen(XColors.Black, 1);

                        graypen.DashStyle = XDashStyle.Dash;


                        // The dashed rule at y 73 runs the full width from 15 to 580 and separates
                        // the strip above from the body that starts at y 80.
                        gfx.DrawLine(graypen, 15, 73, 580, 73); 

                        //NUMERO DA NF
                        gfx.DrawRectangle(XPens.Black, 475, 20, 105, 50);

                        // int.Parse removes leading zeros from Numero_XML before S.cBq() formats
                        // it, and it throws on text that is not an integer. That throw ends the
                        // whole run through the outer catch. When EncryptString_falso(S.Ctb())
                        // equals S.E(), the raw Numero_XML string is shown instead. The parse
                        // still runs first, so a non-numeric number fails either way.
                        string NFe_number = string.Format(S.cBq(), int.Parse(dados_item.Numero_XML));
                        if (EncryptString_falso(S.Ctb()) == S.E())
                        {
                            NFe_number = dados_item.Numero_XML;
                        }

                        gfx.DrawString("DANFE", fonte_emitente, XBrushes.Black,
                       new XRect(500, 25, page.Width, page.Height), XStringFormats.TopLeft);

                        // Number and series sit in the small right-hand box at y 40 and 50. The
                        // same pair is drawn again inside the central title box at x 250.
                        gfx.DrawString(NFe_number ?? S.E(), saida_entrada, XBrushes.Black,
                       new XRect(490, 40, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString(S.cBR() + dados_item.Serie_XML, saida_entrada, XBrushes.Black,
                       new XRect(500, 50, page.Width, page.Height), XStringFormats.TopLeft);


                        //BLOCO EMITENTE
                        
                        double tamanho_fonte_nome_emitente = 10;
                        // An emitter name longer than 30 characters drops the name font from 10 to
                        // 8 points; a 40-character name, for example, prints at 8. Length is read
                        // directly, so a null name throws here and goes to the outer catch.
                        if (dados_item.xNome_Emitente_XML.Length > 30)
                        {
                            tamanho_fonte_nome_emitente = 8;
                        }

                        // fonte_nome is built after the size is chosen, because an XFont's size is
                        // fixed when it is created.
                        var fonte_nome = new XFont(S.cBM(), tamanho_fonte_nome_emitente, XFontStyle.Bold);

                        // The emitter frame spans the full width and is 87 high (y 80 to 167). The
                        // title box at x 240 to 340 and the key box from 340 to 580 are drawn over
                        // its middle and right parts, leaving x 15 to 240 for the emitter text.
                        gfx.DrawRectangle(XPens.Black, 15, 80, 565, 87);

                        gfx.DrawString("IDENTIFICAÇÃO DO EMITENTE", fonte_pequena_dados, XBrushes.Black,
                       new XRect(75, 83, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString( EncryptString_falso(dados_item.xNome_Emitente_XML), fonte_nome, XBrushes.Black,
                       new XRect(25, 95, page.Width, page.Height), XStringFormats.TopLeft);

                        // Address lines step 10 points apart from y 105 to 125. They hold street,
                        // number and complement; then district and postal code; then city, state
                        // and phone.
                        gfx.DrawString(EncryptString_falso(dados_item.xLgr_Emitente_XML) + " - " + EncryptString_falso(dados_item.nro_Emitente_XML) + " - " + EncryptString_falso(dados_item.xCpl_Emitente_XML), fonte_pequena_dados, XBrushes.Black,
                       new XRect(25, 105, page.Width, page.Height), XStringFormats.TopLeft);
                        
                        gfx.DrawString(EncryptString_falso(dados_item.xBairro_Emitente_XML) + " - " + EncryptString_falso(dados_item.CEP_Emitente_XML), fonte_pequena_dados, XBrushes.Black,
                       new XRect(25, 115, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString(EncryptString_falso(dados_item.xMun_Emitente_XML) + " - " + EncryptString_falso(dados_item.UF_Emitente_XML) + " FONE/FAX " + EncryptString_falso(dados_item.fone_Emitente_XML), fonte_pequena_dados, XBrushes.Black,
                       new XRect(25, 125, page.Width, page.Height), XStringFormats.TopLeft);

                        //BLOCO CHAVE DE ACESSO

                        gfx.DrawRectangle(XPens.Black, 240, 80, 100, 87);

                        // Central box: the large title, two caption lines, and a 15-point square
                        // at (320, 115). The square always holds the digit 0 beside the 0-ENTRADA
                        // and 1-SAÍDA captions; that digit is fixed text and is not read from the
                        // row.
                        gfx.DrawString("DANFE", font, XBrushes.Black,
                       new XRect(260, 83, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString("DOCUMENTO AUXILIAR DA", fonte_pequena_dados, XBrushes.Black,
                       new XRect(245, 100, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("NOTA FISCAL ELETRONICA", fonte_pequena_dados, XBrushes.Black,
                       new XRect(255, 108, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 320, 115, 15, 15);
                        gfx.DrawString("0", fonte_pequena_dados, XBrushes.Black,
                       new XRect(325, 118, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString("0-ENTRADA", fonte_pequena_dados, XBrushes.Black,
                      new XRect(245, 120, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("1-SAÍDA", fonte_pequena_dados, XBrushes.Black,
                       new XRect(245, 130, page.Width, page.Height), XStringFormats.TopLeft);

                        // The number is formatted again for the title box with the same S.Ctb()
                        // fallback used in the top strip. NFe_number is reused here as a scratch
                        // variable.
                        NFe_number = string.Format(S.cBq(), int.Parse(dados_item.Numero_XML));
                        if (EncryptString_falso(S.Ctb()) == S.E())
                        {
                            NFe_number = dados_item.Numero_XML;
                        }

                        gfx.DrawString(NFe_number ?? S.E(), saida_entrada, XBrushes.Black,
                       new XRect(250, 140, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawString(S.cBR() + dados_item.Serie_XML, saida_entrada, XBrushes.Black,
                       new XRect(250, 150, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString("FOLHA", fonte_pequena_dados, XBrushes.Black,
                       new XRect(250, 157, page.Width, page.Height), XStringFormats.TopLeft);


                        // The key box runs from y 120 to 150, under the band y 83 to 118 where the
                        // barcode image is placed.
                        gfx.DrawRectangle(XPens.Black, 340, 120, 240, 30);

                        // Barcode failures stay inside this try. If encoding or image conversion
                        // throws, the empty catch lets drawing continue. The page then has no
                        // barcode image, but the key text below is still printed.
                        try
                        {
                            // Gera o código de barras
                            Barcode barcode = new Barcode();
                            // The access key is encoded as CODE128C. The 300×150 image (ratio 2:1)
                            // is later stretched into a 238×35-point area (about 6.8:1), so its
                            // proportions are not kept.
                            Image barcodeImage = barcode.Encode(BarcodeLib.TYPE.CODE128C, EncryptString_falso(dados_item.Chave_XML) , 300, 150);

                            // Converte o Image para um array de bytes
                            byte[] barcodeBytes;
                            // The System.Drawing image is saved as JPEG into memory, and ToArray
                            // copies the bytes out. A second stream over those bytes then feeds
                            // XImage.FromStream, which turns the bitmap into an image PdfSharp can
                            // place on the page.
                            using (MemoryStream ms = new MemoryStream())
                            {
                                barcodeImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg); // Você pode escolher o formato aqui
                                barcodeBytes = ms.ToArray();
                            }

                            // Converte o array de bytes para XImage
                            using (MemoryStream msStream = new MemoryStream(barcodeBytes))
                            {
                                // XImage.FromStream reads the JPEG bytes, and DrawImage scales the
                                // result into the 238 × 35 area regardless of its pixel size.
                                XImage xImage = XImage.FromStream(msStream);

                                // Desenha o XImage na página
                                gfx.DrawImage(xImage, 341, 83, 238, 35);
                                 
                            }

                        }
                        catch (Exception e_bar)
                        {

                        }

                        // The key is also printed as 8-point text at (346, 138), so it is readable
                        // even when no barcode image was drawn.
                        gfx.DrawString("CHAVE DE ACESSO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(343, 122, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.Chave_XML),fonte_emitente_normal, XBrushes.Black,
                       new XRect(346, 138, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString("CONSULTA DE AUTENTICIDADE NUMERO DE PROTOCOLO", fonte_pequena_dados, XBrushes.Black,
                      new XRect(370, 152, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("NO AMBIENTE DA AUTORIZAÇÃO DA SEFAZ",fonte_pequena_dados, XBrushes.Black,
                      new XRect(360, 159, page.Width, page.Height), XStringFormats.TopLeft);

                        //FIM DO BLOCO CHAVE

                        //NATUREZA DA OPERAÇAO

                        gfx.DrawRectangle(XPens.Black, 15, 167, 325, 20);
                        gfx.DrawString("NATUREZA DA OPERAÇÃO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(17, 168, page.Width, page.Height), XStringFormats.TopLeft);
                        // The nature-of-operation value starts at x 133, to the right of its
                        // label, inside the box that ends at x 340.
                        gfx.DrawString(dados_item.natOp_XML,fonte_emitente_normal, XBrushes.Black,
                       new XRect(133, 175, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 340, 167, 240, 20);

                        gfx.DrawString("PROTOCOLO DE AUTORIZAÇÃO DE USO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(342, 168, page.Width, page.Height), XStringFormats.TopLeft);

                        // Protocol number and receipt timestamp share one line. Only nProt goes
                        // through EncryptString_falso; dhRecbto is printed as stored.
                        gfx.DrawString(EncryptString_falso(dados_item.nProt) + " - " + dados_item.dhRecbto , fonte_pequena_dados, XBrushes.Black,
                       new XRect(370, 177, page.Width, page.Height), XStringFormats.TopLeft);

                        //FIM

                        // BLOCO IDENTIFICAÇÃO DO EMITENTE

                        gfx.DrawRectangle(XPens.Black, 15, 187, 142, 20);
                        // The row from y 187 to 207 splits the width into four boxes: state
                        // registration 15–157, municipal registration 157–299, IESUB 299–440 and
                        // CPF/CNPJ 440–580. A null registration falls back to S.E() before
                        // EncryptString_falso is called.
                        gfx.DrawString("INSCRIÇÃO ESTADUAL", fonte_pequena_dados, XBrushes.Black,
                       new XRect(17, 188, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.IE_Emitente_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                       new XRect(70, 196, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 157, 187, 142, 20);
                        gfx.DrawString("INSCRIÇÃO MUNICIPAL", fonte_pequena_dados, XBrushes.Black,
                       new XRect(157, 188, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.IM_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                       new XRect(157, 196, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 299, 187, 141, 20);
                        gfx.DrawString("IESUB", fonte_pequena_dados, XBrushes.Black,
                       new XRect(299, 188, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.IEST_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                       new XRect(299, 196, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 440, 187, 140, 20);
                        // The emitter document is formatted by its length. Fourteen characters use
                        // S.Cvr(), eleven use S.cBZ(), and any other length leaves S.E(); a
                        // 13-character value, for example, prints as EncryptString_falso(S.E()).
                        // Int64 is needed because 14 digits exceed the int range, whose largest
                        // value has 10 digits. Parsing drops leading zeros, and a non-digit
                        // character throws and ends the run.
                        String VALOR_CPFCNPJEMITENTE = S.E();

                        if(dados_item.CNPJ_Emitente_XML.Length == 14)
                        {
                            VALOR_CPFCNPJEMITENTE = String.Format(S.Cvr(), Int64.Parse(dados_item.CNPJ_Emitente_XML));
                        }

                        if (dados_item.CNPJ_Emitente_XML.Length == 11)
                        {
                            VALOR_CPFCNPJEMITENTE = String.Format(S.cBZ(), Int64.Parse(dados_item.CNPJ_Emitente_XML));
                        }

                        // The label sits at the box's left edge, and the formatted number is
                        // shifted to x 470 in the 8-point value font.
                        gfx.DrawString("CPF/CNPJ", fonte_pequena_dados, XBrushes.Black,
                       new XRect(440, 188, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(VALOR_CPFCNPJEMITENTE), fonte_emitente_normal, XBrushes.Black,
                       new XRect(470, 196, page.Width, page.Height), XStringFormats.TopLeft);

                        //FIM

                        gfx.DrawString("DESTINATÁRIO/REMETENTE", fonte_pequena_dados, XBrushes.Black,
                       new XRect(15, 210, page.Width, page.Height), XStringFormats.TopLeft);

                        //Nome/razao social

                        gfx.DrawRectangle(XPens.Black, 15, 218, 350, 20);
                        // Recipient section: three rows of 20-point boxes at y 218, 238 and 258.
                        // The first row holds name 15–365, CPF/CNPJ 365–492 and issue date
                        // 492–579.
                        gfx.DrawString("NOME/RAZÃO SOCIAL", fonte_pequena_dados, XBrushes.Black,
                       new XRect(17, 220, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString( EncryptString_falso(dados_item.xNome_Destinatario_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                       new XRect(17, 228, page.Width, page.Height), XStringFormats.TopLeft);
                        //FIM

                        //cnpj
                        gfx.DrawRectangle(XPens.Black, 365, 218, 127, 20);
                        // The same 14/11 length rule as for the emitter, applied to
                        // CNPJ_Destinatario_XML. A recipient document of any other length shows
                        // only EncryptString_falso(S.E()). Length is read without a null check.
                        String VALOR_CPFCNPJEMITENTE2 = S.E();

                        if (dados_item.CNPJ_Destinatario_XML.Length == 14)
                        {
                            VALOR_CPFCNPJEMITENTE2 = String.Format(S.Cvr(), Int64.Parse(dados_item.CNPJ_Destinatario_XML));
                        }

                        if (dados_item.CNPJ_Destinatario_XML.Length == 11)
                        {
                            VALOR_CPFCNPJEMITENTE2 = String.Format(S.cBZ(), Int64.Parse(dados_item.CNPJ_Destinatario_XML));
                        }


                        gfx.DrawString("CPF/CNPJ", fonte_pequena_dados, XBrushes.Black,
                       new XRect(365, 220, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(VALOR_CPFCNPJEMITENTE2), fonte_emitente_normal, XBrushes.Black,
                       new XRect(380, 228, page.Width, page.Height), XStringFormats.TopLeft);

                        //data de emissao
                        gfx.DrawRectangle(XPens.Black, 492, 218, 87, 20);
                        gfx.DrawString("DATA EMISSÃO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(500, 220, page.Width, page.Height), XStringFormats.TopLeft);
                        // This box shows DataEmissao_XML through EncryptString_falso. The DATA
                        // SAÍDA/ENTRADA box below draws the same field raw, so both boxes show the
                        // issue date.
                        gfx.DrawString(  EncryptString_falso( dados_item.DataEmissao_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                       new XRect(510, 228, page.Width, page.Height), XStringFormats.TopLeft);

                        //Endereco


                        gfx.DrawRectangle(XPens.Black, 15, 238, 260, 20);
                        gfx.DrawString("ENDEREÇO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(17, 239, page.Width, page.Height), XStringFormats.TopLeft);
                        // Only the street passes through EncryptString_falso; the house number is
                        // appended as stored.
                        gfx.DrawString(EncryptString_falso(dados_item.xLgr_Destinatario_XML) + " - " + dados_item.nro_Destinatario_XML, fonte_emitente_normal, XBrushes.Black,
                       new XRect(17, 248, page.Width, page.Height), XStringFormats.TopLeft);

                        // Second recipient row: address 15–275, district 275–392, postal code
                        // 392–492 and date 492–579.
                        gfx.DrawRectangle(XPens.Black, 275, 238, 117, 20);
                        gfx.DrawString("BAIRRO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(276, 239, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.xBairro_Destinatario_XML), fonte_emitente_normal, XBrushes.Black,
                       new XRect(277, 248, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 392, 238, 100, 20);
                        gfx.DrawString("CEP", fonte_pequena_dados, XBrushes.Black,
                       new XRect(393, 239, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.CEP_Destinatario_XML), fonte_emitente_normal, XBrushes.Black,
                       new XRect(393, 249, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 492, 238, 87, 20);
                        gfx.DrawString("DATA SAÍDA/ENTRADA", fonte_pequena_dados, XBrushes.Black,
                       new XRect(495, 238, page.Width, page.Height), XStringFormats.TopLeft);
                        // DataEmissao_XML is drawn here without EncryptString_falso and without a
                        // null fallback.
                        gfx.DrawString(dados_item.DataEmissao_XML , fonte_emitente_normal, XBrushes.Black,
                       new XRect(510, 248, page.Width, page.Height), XStringFormats.TopLeft);

                        // MUNICIPIO
                        gfx.DrawRectangle(XPens.Black, 15, 258, 260, 20);
                        gfx.DrawString("MUNICIPIO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(17, 258, page.Width, page.Height), XStringFormats.TopLeft);
                        // City and UF are printed as stored, with no EncryptString_falso and no
                        // null fallback.
                        gfx.DrawString(dados_item.xMun_Destinatario_XML, fonte_emitente_normal, XBrushes.Black,
                       new XRect(17, 266, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 275, 258, 30, 20);
                        gfx.DrawString("UF", fonte_pequena_dados, XBrushes.Black,
                       new XRect(276, 258, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.UF_Destinatario_XML, fonte_emitente_normal, XBrushes.Black,
                       new XRect(277, 266, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 305, 258, 87, 20);
                        gfx.DrawString("FONE/FAX", fonte_pequena_dados, XBrushes.Black,
                       new XRect(306, 258, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso( dados_item.fone_Destinatario_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                       new XRect(306, 267, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 392, 258, 100, 20);
                        // The label for this box comes from S.Y(), the same call used for the
                        // carrier's registration label. Here ?? S.E() applies to the result of
                        // EncryptString_falso, not to IE_Destinatario_XML itself.
                        gfx.DrawString(S.Y(), fonte_pequena_dados, XBrushes.Black,
                       new XRect(393, 259, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.IE_Destinatario_XML) ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                       new XRect(393, 268, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 492, 258, 87, 20);
                        gfx.DrawString("HORA SAIDA", fonte_pequena_dados, XBrushes.Black,
                       new XRect(495, 259, page.Width, page.Height), XStringFormats.TopLeft);
                        // dhSaiEnt_XML fills the HORA SAIDA box, with S.E() used when it is null.
                        gfx.DrawString( dados_item.dhSaiEnt_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                       new XRect(510, 268, page.Width, page.Height), XStringFormats.TopLeft);

                        //FIM DO BLOCO //DESTINATÁRIO / REMETENTE





                        //CALCULO DE IMPOSTO

                        gfx.DrawString("CÁLCULO DO IMPOSTO", fonte_pequena_dados, XBrushes.Black,
                      new XRect(15, 282, page.Width, page.Height), XStringFormats.TopLeft);

                        // Tax block: two rows of eight equal cells, each 70.625 wide, starting at
                        // x 15. The eighth cell therefore ends at 15 + 8 × 70.625 = 580. Each
                        // label sits one point right of its cell edge in the 5-point font, and
                        // each value sits five points lower in 8-point type.
                        gfx.DrawRectangle(XPens.Black, 15, 290, 70.625, 20);
                        gfx.DrawString("BASE DE CÁLCULO DO ICMS", fonte_emitente_zero, XBrushes.Black,
                      new XRect(17, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        // All sixteen amounts use the format S.CWX() in the culture named by
                        // S.CC(). The note total in the top strip uses S.fC() instead, so the two
                        // renderings of vNF_XML can differ.
                        gfx.DrawString(dados_item.vBC_icms_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(17, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 85.625, 290, 70.625, 20);
                        gfx.DrawString("VALOR DO ICMS", fonte_emitente_zero, XBrushes.Black,
                      new XRect(86.625, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vICMS_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(85.625, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 156.25, 290, 70.625, 20);
                        gfx.DrawString("BASE DE CÁLCULO ICMS ST", fonte_emitente_zero, XBrushes.Black,
                      new XRect(157.25, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vBCST_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(156.25, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 226.875, 290, 70.625, 20);
                        gfx.DrawString("VALOR DO ICMS ST", fonte_emitente_zero, XBrushes.Black,
                      new XRect(227.875, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vST_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(226.875, 296, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 297.5, 290, 70.625, 20);
                        gfx.DrawString("VALOR TOTAL DO II", fonte_emitente_zero, XBrushes.Black,
                      new XRect(298.5, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vII_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(297.5, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 368.125, 290, 70.625, 20);
                        gfx.DrawString("VALOR DO ICMS UF", fonte_emitente_zero, XBrushes.Black,
                      new XRect(369.125, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vICMSUFRemet_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(368.125, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 438.75, 290, 70.625, 20);
                        gfx.DrawString("VALOR DO FCP UF DEST", fonte_emitente_zero, XBrushes.Black,
                      new XRect(439.75, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vFCPUFDest_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(438.75, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 509.375, 290, 70.625, 20);
                        gfx.DrawString("VALOR TOTAL DO PRODUTO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(510.375, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        // Like every value in this block, vProd_total is read from the note's
                        // first row; later rows of the same note are not summed here.
                        gfx.DrawString(dados_item.vProd_total.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(509.375, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 15, 310, 70.625, 20);
                        gfx.DrawString("VALOR DO FRETE", fonte_emitente_zero, XBrushes.Black,
                      new XRect(17, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vFrete_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(17, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 85.625, 310, 70.625, 20);
                        gfx.DrawString("VALOR DO SEGURO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(86.625, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vSeg_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(85.625, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 156.25, 310, 70.625, 20);
                        gfx.DrawString("DESCONTO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(157.25, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vDesc_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(156.25, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 226.875, 310, 70.625, 20);
                        gfx.DrawString("OUTRAS DESPESAS", fonte_emitente_zero, XBrushes.Black,
                      new XRect(227.875, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vOutro_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(226.875, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 297.5, 310, 70.625, 20);
                        gfx.DrawString("VALOR DO IPI", fonte_emitente_zero, XBrushes.Black,
                      new XRect(298.5, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vIPI_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(297.5, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 368.125, 310, 70.625, 20);
                        gfx.DrawString("VALOR DO ICMS UF DESD", fonte_emitente_zero, XBrushes.Black,
                      new XRect(369.125, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vICMSUFDest_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(368.125, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 438.75, 310, 70.625, 20);
                        gfx.DrawString("TOTAIS TRIBUTOS", fonte_emitente_zero, XBrushes.Black,
                      new XRect(439.75, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.vTotTrib_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(438.75, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 509.375, 310, 70.625, 20);
                        gfx.DrawString("VALOR TOTAL DA NOTA", fonte_emitente_zero, XBrushes.Black,
                      new XRect(510.375, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        // VALOR TOTAL DA NOTA shows vNF_XML again, the same field that appears in
                        // the top strip.
                        gfx.DrawString(dados_item.vNF_XML.ToString(S.CWX(), new System.Globalization.CultureInfo(S.CC())), fonte_emitente_normal, XBrushes.Black,
                      new XRect(509.375, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        //FIM DO BLOCO FIM CALCULO DE IMPOSTO




                        //TRANSPORTADOR/VOLUMES TRANSPORTADOS

                        gfx.DrawString("TRANSPORTADOR/VOLUMES TRANSPORTADOS", fonte_pequena_dados, XBrushes.Black,
                      new XRect(15, 333, page.Width, page.Height), XStringFormats.TopLeft);

                        // First transport row: six cells 163.85, 84.75, 84.75, 84.75, 22.6 and
                        // 124.3 wide. They add up to 565, so the row ends at x 580. The address
                        // row below reuses the boundaries at 263.6, 433.1 and 455.7.
                        gfx.DrawRectangle(XPens.Black, 15, 341, 163.85, 20);
                        gfx.DrawString("NOME/RAZÃO SOCIAL", fonte_emitente_zero, XBrushes.Black,
                      new XRect(17, 342, page.Width, page.Height), XStringFormats.TopLeft);
                        // The carrier name uses the 6-point font, smaller than the 8-point values
                        // around it, to fit more text in its cell.
                        gfx.DrawString(EncryptString_falso( dados_item.xNome_transporta_XML ?? S.E()), fonte_emitente_pequena, XBrushes.Black,
                      new XRect(17, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 178.85, 341, 84.75, 20);
                        gfx.DrawString("FRETE POR CONTA", fonte_emitente_zero, XBrushes.Black,
                      new XRect(179.85, 342, page.Width, page.Height), XStringFormats.TopLeft);
                        // modFrete_transporta_XML is printed as stored; no code is translated into
                        // a description.
                        gfx.DrawString(dados_item.modFrete_transporta_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(179.85, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 341, 84.75, 20);
                        gfx.DrawString("CÓDIGO ANTT", fonte_emitente_zero, XBrushes.Black,
                      new XRect(264.6, 342, page.Width, page.Height), XStringFormats.TopLeft);
                        // CÓDIGO ANTT and PLACA always print S.E(); no row field feeds them, and
                        // the NUMERAÇÃO cell below works the same way.
                        gfx.DrawString(S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(264.6, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 348.35, 341, 84.75, 20);
                        gfx.DrawString("PLACA", fonte_emitente_zero, XBrushes.Black,
                      new XRect(349.35, 342, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(349.35, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 433.1, 341, 22.6, 20);
                        gfx.DrawString("UF", fonte_emitente_zero, XBrushes.Black,
                      new XRect(434.1, 342, page.Width, page.Height), XStringFormats.TopLeft);
                        // The carrier's UF appears in both transport rows, drawn from the same
                        // field.
                        gfx.DrawString(dados_item.UF_transporta_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(434.1, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 455.7, 341, 124.3, 20);
                        // The same 14/11 length rule, applied to the carrier document. Length is
                        // read directly, so a row without a carrier still needs a non-null
                        // CNPJ_transporta_XML to avoid the outer catch.
                        String VALOR_CPFCNPJEMITENTE3 = S.E();

                        if (dados_item.CNPJ_transporta_XML.Length == 14)
                        {
                            VALOR_CPFCNPJEMITENTE3 = String.Format(S.Cvr(), Int64.Parse(dados_item.CNPJ_transporta_XML));
                        }

                        if (dados_item.CNPJ_transporta_XML.Length == 11)
                        {
                            VALOR_CPFCNPJEMITENTE3 = String.Format(S.cBZ(), Int64.Parse(dados_item.CNPJ_transporta_XML));
                        }


                        gfx.DrawString("CPF/CNPJ", fonte_emitente_zero, XBrushes.Black,
                      new XRect(456.7, 342, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(VALOR_CPFCNPJEMITENTE3), fonte_emitente_normal, XBrushes.Black,
                      new XRect(456.7, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        //ENDEREÇO
                        gfx.DrawRectangle(XPens.Black, 15, 361, 248.6, 20);
                        gfx.DrawString("ENDEREÇO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(17, 362, page.Width, page.Height), XStringFormats.TopLeft);
                        // The carrier address and registration pass through EncryptString_falso
                        // after a null fallback; the municipality and UF are printed as stored.
                        gfx.DrawString(EncryptString_falso(dados_item.xEnder_transporta_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                      new XRect(17, 367, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 263.6, 361, 169.5, 20);
                        gfx.DrawString("MUNICIPIO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(264.6, 362, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.xMun_transporta_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(264.6, 367, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 433.1, 361, 22.6, 20);
                        gfx.DrawString("UF", fonte_emitente_zero, XBrushes.Black,
                      new XRect(434.1, 362, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.UF_transporta_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(434.1, 367, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 455.7, 361, 124.3, 20);
                        gfx.DrawString(S.Y(), fonte_emitente_zero, XBrushes.Black,
                      new XRect(456.7, 362, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(EncryptString_falso(dados_item.IE_transporta_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                      new XRect(456.7, 367, page.Width, page.Height), XStringFormats.TopLeft);

                        // INFORMAÇÕEW DE QUANTIDADE 
                        gfx.DrawRectangle(XPens.Black, 15, 381, 56.5, 20);
                        // Volume row widths are 56.5 + 3 × 96.05 + 113 + 107.35 = 565, again
                        // ending at x 580.
                        gfx.DrawString("QUANTIDADE", fonte_emitente_zero, XBrushes.Black,
                      new XRect(17, 382, page.Width, page.Height), XStringFormats.TopLeft);
                        // Quantity and both weights are turned into text with a plain ToString(),
                        // with no format string or culture, unlike the tax cells above.
                        gfx.DrawString(dados_item.qVol_transporta_XML.ToString() ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(17, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 71.5, 381, 96.05, 20);
                        gfx.DrawString("ESPÉCIE", fonte_emitente_zero, XBrushes.Black,
                      new XRect(72.5, 382, page.Width, page.Height), XStringFormats.TopLeft);
                        // Species and brand print as stored, with S.E() when null.
                        gfx.DrawString(dados_item.esp_transporta_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(72.5, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 167.55, 381, 96.05, 20);
                        gfx.DrawString("MARCA", fonte_emitente_zero, XBrushes.Black,
                      new XRect(168.55, 382, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.marca_transporta_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(168.55, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 381, 96.05, 20);
                        gfx.DrawString("NUMERAÇÃO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(264.6, 382, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(264.6, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 359.65, 381, 113, 20);
                        gfx.DrawString("PESO BRUTO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(360.65, 382, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.pesoB_transporta_XML.ToString() ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(360.65, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 472.65, 381, 107.35, 20);
                        gfx.DrawString("PESO LÍQUIDO", fonte_emitente_zero, XBrushes.Black,
                      new XRect(473.65, 382, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(dados_item.pesoL_transporta_XML.ToString() ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                      new XRect(473.65, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        
                        //FIM 


                        //DADOS DO PRODUTO SERVICO
                        gfx.DrawString("DADOS DO PRODUTO/SERVICO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(15, 405, page.Width, page.Height), XStringFormats.TopLeft);

                        // Table captions sit at y 415, with the second line of two-line captions
                        // at 421. Each caption's x lies slightly right of a vertical grid line
                        // drawn below.
                        gfx.DrawString("CÓD PROD", fonte_emitente_zero, XBrushes.Black,
                       new XRect(15, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("DESCRIÇÃO E DADOS ADICIONAIS DO PRODUTO/SERVIÇO", fonte_pequena_dados, XBrushes.Black,
                       new XRect(88.45, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("CÓD NCM/SH", fonte_emitente_zero, XBrushes.Black,
                       new XRect(215.575, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("CST", fonte_emitente_zero, XBrushes.Black,
                       new XRect(243.825, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("CFOP", fonte_emitente_zero, XBrushes.Black,
                       new XRect(272.075, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("UN", fonte_emitente_zero, XBrushes.Black,
                       new XRect(294.675, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("QTD", fonte_emitente_zero, XBrushes.Black,
                       new XRect(317.275, 415, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                       new XRect(356.825, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("UNIT", fonte_emitente_zero, XBrushes.Black,
                       new XRect(356.825, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                       new XRect(390.725, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("TOTAL", fonte_emitente_zero, XBrushes.Black,
                       new XRect(390.725, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                       new XRect(418.975, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("DESCONTO", fonte_emitente_zero, XBrushes.Black,
                       new XRect(418.975, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("BASE CALC.", fonte_emitente_zero, XBrushes.Black,
                       new XRect(450.05, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("ICMS", fonte_emitente_zero, XBrushes.Black,
                       new XRect(450.05, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                       new XRect(481.125, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("ICMS", fonte_emitente_zero, XBrushes.Black,
                       new XRect(481.125, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                       new XRect(515.025, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("IPI",fonte_emitente_zero , XBrushes.Black,
                       new XRect(515.025, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("%", fonte_emitente_zero, XBrushes.Black,
                       new XRect(540.45, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("ICMS",fonte_emitente_zero , XBrushes.Black,
                       new XRect(540.45, 421, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("%", fonte_emitente_zero, XBrushes.Black,
                       new XRect(560.225, 415, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString("IPI",fonte_emitente_zero, XBrushes.Black,
                       new XRect(560.225, 421, page.Width, page.Height), XStringFormats.TopLeft);



                        // pegadegetelephonelinha is the bottom y of the first-page product table,
                        // 722.93. fim = 722.93 − 414 = 308.93 is the frame height measured from
                        // its top at 414. The additional-information block starts below it, at
                        // 765.955.
                        double pegadegetelephonelinha = 722.93 ;
                        double fim = pegadegetelephonelinha - 414;

                        // A rule at y 430 sits under the captions. Fourteen vertical hairlines
                        // split the 565-wide frame into fifteen columns, from the code column
                        // (15–65.85) and the description column (65.85–209.925) to the IPI-rate
                        // column (557.4–580).
                        gfx.DrawRectangle(XPens.Black, 15, 414, 565, fim);
                        // Linha para separar os títulos

                        gfx.DrawLine(LineColor, 15, 430, 580, 430);
                        //linha vertical
                        gfx.DrawLine(LineColor, 65.85, 414, 65.85, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 209.925, 414, 209.925, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 241, 414, 241, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 269.25, 414, 269.25, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 291.85, 414, 291.85, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 315.975, 414, 315.975, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 351.175, 414, 351.175, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 382.25, 414, 382.25, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 416.15, 414, 416.15, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 444.4, 414, 444, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 475.475, 414, 475.475, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 509.375, 414, 509.375, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 537.625, 414, 537.625, pegadegetelephonelinha);
                        gfx.DrawLine(LineColor, 557.4, 414, 557.4, pegadegetelephonelinha);


                        // Conteúdo da tabela
                        double yAt_zero = 435;

                        // yAt_zero is the top of the next row. It starts at 435, just below the
                        // caption rule, and grows by 10 per row. possoRE counts the rows on the
                        // current page. With 28 rows, the last one starts at 435 + 27 × 10 = 705,
                        // still inside the table bottom of 722.93.
                        int possoRE = 0;

                        // A second full pass over the list collects every row with this note's
                        // file name, in list order. A note's items therefore print in their list
                        // order even when rows of other notes sit between them. Each note costs
                        // one full scan of the list.
                        foreach (Classe_Danfe.dados_XML_PRODUTOS dados_item_prod in lista_dados_XML_PRODUTOS)
                        {
                            if (dados_item_prod.Nome_do_arquivo == dados_item.Nome_do_arquivo)
                            {
                                possoRE++;
                                // Descriptions longer than 37 characters are cut to their first
                                // 37; a 50-character description loses its last 13. This keeps the
                                // text inside the description column, about 144 points wide (65.85
                                // to 209.925), since DrawString does not wrap.
                                string acertarPAUTA = dados_item_prod.Descricao__XML;
                                if (acertarPAUTA.Length > 37)
                                {
                                    acertarPAUTA = dados_item_prod.Descricao__XML.Substring(0, 37);
                                }
                                // When converter_blocoK differs from S.z(), the taxable-unit EAN
                                // is drawn in 0.5-point type at x 5. That is left of the table
                                // frame at 15 and 2.5 points below the row's top. Otherwise rows
                                // carry no EAN.
                                if(converter_blocoK != S.z())
                                {
                                    gfx.DrawString(dados_item_prod.Codigo_EAN_trib_XML, fonte_emitente_codigo_ean, XBrushes.Black,
                                  new XRect(5, yAt_zero + 2.5 , page.Width, page.Height), XStringFormats.TopLeft);
                                }

                                
                                // Leading zeros are removed from the product code, so 000123
                                // prints as 123, and a code made only of zeros prints empty.
                                gfx.DrawString(dados_item_prod.Codigo__XML.TrimStart('0') ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                     new XRect(17, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                // Every value starts about two points right of its column line.
                                // Text fields fall back to S.E() when null, and qCom_XML is
                                // printed as the stored string.
                                gfx.DrawString(acertarPAUTA, fonte_pequena_dados, XBrushes.Black,
                                    new XRect(67.85, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.NCM_XML ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(211.925, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.CST_XML ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(243, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.CFOP_XML ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(271.25, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.uCom_XML ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                   new XRect(293.85, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.qCom_XML ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(317.975, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                // The unit price is formatted with S.cbX(). The total, discount,
                                // ICMS base, ICMS value, IPI and both rates use S.DX(); none of
                                // these pass a culture, so the current thread culture applies.
                                gfx.DrawString(dados_item_prod.Valor_contabil_unitario_XML.ToString(S.cbX()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(353.175, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.Valor_contabil_XML.ToString(S.DX()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(384.25, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.vDesc_prod_XML.ToString(S.DX()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(418.15, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.base_de_calculo_XML.ToString(S.DX()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(446.4, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.valor_icms_XML.ToString(S.DX()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                   new XRect(477.475, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                // For the IPI amount and the IPI rate, every occurrence of S.cAy()
                                // is removed from the formatted number after S.DX() is applied.
                                gfx.DrawString(dados_item_prod.vIPI_prod_XML.ToString(S.DX()).Replace(S.cAy(), S.E()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(511.375, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.Aliquota_XML.ToString(S.DX()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(539.625, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_item_prod.pIPI_prod_XML.ToString(S.DX()).Replace(S.cAy(), S.E()) ?? S.E(), fonte_emitente_zero, XBrushes.Black,
                                    new XRect(559.4, yAt_zero , page.Width, page.Height), XStringFormats.TopLeft);

                                // The row height is a fixed 10 points, whatever the font. The
                                // capacity check runs right after each row is drawn, so a new page
                                // starts as soon as possoRE equals peloxy.
                                yAt_zero += 10;
                                if(possoRE == peloxy)
                                {

                                    // From the first overflow on, each page holds 57 rows. Rows
                                    // restart at yAt_zero 240 on a continuation page, so the 57th
                                    // row starts at 240 + 56 × 10 = 800, above the frame bottom at
                                    // 819.
                                    peloxy = 57;



                                    // Only the first overflow enters here. gfx still points at the
                                    // first page, so the additional-information block and footer
                                    // are completed there before the page is left behind. Setting
                                    // danfe_jaexiste stops both this branch and the check after
                                    // the loop from drawing them again.
                                    if (danfe_jaexiste == S.E())
                                    {
                                        danfe_jaexiste = S.CP();
                                        //e informa os dados adicionais - infCpl
                                        gfx.DrawString("DADOS DOS PRODUTOS/SERVIÇOS", fonte_pequena_dados, XBrushes.Black,
                                      new XRect(15, 765.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        // The additional-information box is 370.07 wide and 45.36
                                        // high, from y 773.955 to 819.315. It sits under the table
                                        // that ends at 722.93, with the section caption at
                                        // 765.955.
                                        gfx.DrawRectangle(XPens.Black, 15, 773.955, 370.07, 45.36);



                                        string linha1 = S.E();
                                        string linha2 = S.E();
                                        string linha3 = S.E();
                                        string linha4 = S.E();
                                        // The joined text is cut into at most four slices of 80
                                        // characters, so anything past 320 characters is not
                                        // printed. For example, 170 characters give linha1 =
                                        // characters 0–79, linha2 = 80–159, linha3 = the last 10,
                                        // and linha4 stays S.E(). Math.Min caps each Substring
                                        // length, so the last slice never reads past the end.
                                        int comprimentoMaximo = 80;

                                        // Combina os dois textos em uma única string
                                        string texto = dados_item.infCpl_XML + " - " + dados_item.email_Destinatario_XML;

                                        // Determina o comprimento do texto combinado
                                        int comprimento = texto.Length;

                                        // Atribui os pedaços do texto às linhas, se necessário
                                        if (comprimento > 0)
                                        {
                                            // texto always contains the three-character separator,
                                            // so comprimento is at least 3 and this branch always
                                            // runs. With null infCpl_XML and email, linha1 is the
                                            // separator alone.
                                            linha1 = texto.Substring(0, Math.Min(comprimento, comprimentoMaximo));
                                            if (comprimento > comprimentoMaximo)
                                            {
                                                linha2 = texto.Substring(comprimentoMaximo, Math.Min(comprimento - comprimentoMaximo, comprimentoMaximo));
                                            }
                                            if (comprimento > 2 * comprimentoMaximo)
                                            {
                                                linha3 = texto.Substring(2 * comprimentoMaximo, Math.Min(comprimento - 2 * comprimentoMaximo, comprimentoMaximo));
                                            }
                                            if (comprimento > 3 * comprimentoMaximo)
                                            {
                                                linha4 = texto.Substring(3 * comprimentoMaximo, Math.Min(comprimento - 3 * comprimentoMaximo, comprimentoMaximo));
                                            }
                                        }

                                        // Desenha o texto no PDF
                                        gfx.DrawString("INFORMAÇÕES COMPLEMENTARES", fonte_pequena_dados, XBrushes.Black,
                                      new XRect(15, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        // The slices are drawn 7 points apart, from y 781.955 to
                                        // 802.955, inside the box. Only the first slice carries
                                        // the DADOS ADICIONAIS prefix.
                                        gfx.DrawString("DADOS ADICIONAIS - " + EncryptString_falso(linha1), fonte_pequena_dados, XBrushes.Black,
                                      new XRect(15, 781.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(EncryptString_falso(linha2), fonte_pequena_dados, XBrushes.Black,
                                     new XRect(15, 788.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(EncryptString_falso(linha3), fonte_pequena_dados, XBrushes.Black,
                                      new XRect(15, 795.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(EncryptString_falso(linha4), fonte_pequena_dados, XBrushes.Black,
                                     new XRect(15, 802.955, page.Width, page.Height), XStringFormats.TopLeft);



                                        // The RESERVADO AO FISCO box fills the rest of the width,
                                        // since 385.07 + 194.93 = 580. It holds only its caption.
                                        gfx.DrawRectangle(XPens.Black, 385.07, 773.955, 194.93, 45.36);
                                        gfx.DrawString("RESERVADO AO FISCO", fonte_pequena_dados, XBrushes.Black,
                                      new XRect(385.07, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        // Footer at y 822.315, below the boxes. The left text
                                        // joins S.cbz(), today's date formatted with S.aC(),
                                        // S.cCA() and the current time as HH:mm. It therefore
                                        // shows when the PDF was generated, from the machine
                                        // clock, not when the note was issued.
                                        gfx.DrawString("" + S.cbz() + DateTime.Now.Date.ToString(S.aC()) + S.cCA() + System.DateTime.Now.ToString("HH:mm"), fonte_pequena_dados, XBrushes.Black,
                                           new XRect(15, 822.315, page.Width, page.Height), XStringFormats.TopLeft);
                                        // S.af() is printed at the right end of the footer, at the
                                        // same x as the ICMS-rate column.
                                        gfx.DrawString(S.af(), fonte_pequena_dados, XBrushes.Black,
                                      new XRect(540.45, 822.315, page.Width, page.Height), XStringFormats.TopLeft);
                                    }



                                    // Start a continuation page. The row counter restarts, and
                                    // page and gfx are replaced, so every following draw call in
                                    // this note targets the new page.
                                    possoRE = 0;
                                    page = document_pdf.AddPage();
                                    gfx = XGraphics.FromPdfPage(page);


                                    // Título "DANFE"
                                    gfx.DrawRectangle(XPens.Black, 15, 20, 460, 30);
                                    // The continuation header repeats the top strip, emitter
                                    // block, title box, key box, nature and protocol row, and
                                    // registration row. It leaves out the recipient, tax and
                                    // transport blocks, so the product table starts higher, at y
                                    // 219. Here several fields add ?? S.E(), and the strip text is
                                    // joined with S.cBo(), S.ac() and S.aD() in place of literal
                                    // separators.
                                    gfx.DrawString(S.cBm() + EncryptString_falso(dados_item.xNome_Emitente_XML ?? S.E()) + S.cBN(), fonte_pequena_dados_emit, XBrushes.Black,
                                        new XRect(17, 25, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString(S.cBn() + dados_item.DataEmissao_XML + S.cBO() + dados_item.vNF_XML.ToString(S.fC(), new System.Globalization.CultureInfo(S.CC())) + S.cBo() + EncryptString_falso(dados_item.xNome_Destinatario_XML ?? S.E()) +
                                               S.ac() + EncryptString_falso(dados_item.xLgr_Destinatario_XML ?? S.E()) + S.cBP() + dados_item.nro_Destinatario_XML + S.aD() + EncryptString_falso(dados_item.xBairro_Destinatario_XML ?? S.E()) + S.aD() + dados_item.xMun_Destinatario_XML + S.ac() + dados_item.UF_Destinatario_XML, fonte_emitente_zero, XBrushes.Black,
                                  new XRect(17, 35, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawRectangle(XPens.Black, 15, 50, 460, 20);
                                    gfx.DrawString(S.cBp(), fonte_pequena_dados, XBrushes.Black,
                                        new XRect(17, 51, page.Width, page.Height), XStringFormats.TopLeft);
                                    // The right-hand cell label comes from S.cBQ() on continuation
                                    // pages, where the first page uses a literal string.
                                    gfx.DrawString(S.cBQ(), fonte_pequena_dados, XBrushes.Black,
                                        new XRect(110, 51, page.Width, page.Height), XStringFormats.TopLeft);


                                    gfx.DrawLine(LineColor, 108, 50, 108, 70);


                                    // A fresh dashed pen is built for each continuation page, with
                                    // the same width and dash style as graypen.
                                    XPen xPen = new XPen(XColors.Black, 1);

                                    // Definir o estilo de linha tracejada
                                    xPen.DashStyle = XDashStyle.Dash;


                                    gfx.DrawLine(xPen, 15, 73, 580, 73);

                                    //NUMERO DA NF
                                    gfx.DrawRectangle(XPens.Black, 475, 20, 105, 50);

                                    // On continuation pages the number is formatted without the
                                    // S.Ctb() fallback. The top-right box passes it through
                                    // EncryptString_falso, while the title-box copy further down
                                    // prints it directly.
                                    NFe_number = string.Format(S.cBq(), int.Parse(dados_item.Numero_XML));


                                    gfx.DrawString(S.cBR() + dados_item.Serie_XML, saida_entrada, XBrushes.Black,
                                   new XRect(500, 50, page.Width, page.Height), XStringFormats.TopLeft);


                                    gfx.DrawString("DANFE", fonte_emitente, XBrushes.Black,
                                   new XRect(500, 25, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString(EncryptString_falso(NFe_number) ?? S.E(), saida_entrada, XBrushes.Black,
                                    new XRect(490, 40, page.Width, page.Height), XStringFormats.TopLeft);


                                    //BLOCO EMITENTE

                                    tamanho_fonte_nome_emitente = 10;
                                    // The same 30-character rule picks 10 or 8 points for the
                                    // emitter name, and fonte_nome is rebuilt from it.
                                    if (dados_item.xNome_Emitente_XML.Length > 30)
                                    {
                                        tamanho_fonte_nome_emitente = 8;
                                    }

                                    fonte_nome = new XFont(S.cBM(), tamanho_fonte_nome_emitente, XFontStyle.Bold);

                                    gfx.DrawRectangle(XPens.Black, 15, 80, 565, 87);
                                    

                                    gfx.DrawString("IDENTIFICAÇÃO DO EMITENTE", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(75, 83, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString( EncryptString_falso(dados_item.xNome_Emitente_XML ?? S.E()), fonte_nome, XBrushes.Black,
                                   new XRect(25, 95, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString(EncryptString_falso(dados_item.xLgr_Emitente_XML ?? S.E()) + " - " + EncryptString_falso(dados_item.nro_Emitente_XML ?? S.E()) + " - " + EncryptString_falso(dados_item.xCpl_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                                   new XRect(25, 105, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(EncryptString_falso(dados_item.xBairro_Emitente_XML ?? S.E()) + " - " + EncryptString_falso(dados_item.CEP_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                                   new XRect(25, 115, page.Width, page.Height), XStringFormats.TopLeft);
                                    // UF_Emitente_XML is printed raw here, while the first page
                                    // passes it through EncryptString_falso.
                                    gfx.DrawString(EncryptString_falso(dados_item.xMun_Emitente_XML ?? S.E()) + " - " + dados_item.UF_Emitente_XML + " FONE/FAX " + EncryptString_falso(dados_item.fone_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                                   new XRect(25, 125, page.Width, page.Height), XStringFormats.TopLeft);

                                    //BLOCO CHAVE DE ACESSO

                                    gfx.DrawRectangle(XPens.Black, 240, 80, 100, 87);

                                    gfx.DrawString("DANFE", font, XBrushes.Black,
                                   new XRect(260, 83, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString("DOCUMENTO AUXILIAR DA", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(245, 100, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("NOTA FISCAL ELETRONICA", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(255, 108, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 320, 115, 15, 15);
                                    gfx.DrawString("0", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(325, 118, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString("0-ENTRADA", fonte_pequena_dados, XBrushes.Black,
                                  new XRect(245, 120, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("1-SAÍDA", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(245, 130, page.Width, page.Height), XStringFormats.TopLeft);

                                    // The null fallback hands S.E() to int.Parse, so anything that
                                    // is not an integer still throws and ends the run through the
                                    // outer catch.
                                    NFe_number = string.Format(S.cBq(), int.Parse(dados_item.Numero_XML ?? S.E()));

                                    gfx.DrawString(NFe_number ?? S.E(), saida_entrada, XBrushes.Black,
                                   new XRect(250, 140, page.Width, page.Height), XStringFormats.TopLeft);


                                    gfx.DrawString(S.cBR() + dados_item.Serie_XML, saida_entrada, XBrushes.Black,
                                   new XRect(250, 150, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString("FOLHA", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(250, 157, page.Width, page.Height), XStringFormats.TopLeft);


                                    // Same key box and barcode band as on the first page, at
                                    // identical coordinates.
                                    gfx.DrawRectangle(XPens.Black, 340, 120, 240, 30);
                                     
                                    try
                                    {
                                        // Gera o código de barras
                                        Barcode barcode = new Barcode();
                                        // Same encoding as on the first page. The ?? S.E() applies
                                        // to the output of EncryptString_falso, not to Chave_XML.
                                        Image barcodeImage = barcode.Encode(BarcodeLib.TYPE.CODE128C, EncryptString_falso(dados_item.Chave_XML) ?? S.E(), 300, 150);

                                        // Converte o Image para um array de bytes
                                        byte[] barcodeBytes;
                                        using (MemoryStream ms = new MemoryStream())
                                        {
                                            barcodeImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg); // Você pode escolher o formato aqui
                                            barcodeBytes = ms.ToArray();
                                        }

                                        // Converte o array de bytes para XImage
                                        using (MemoryStream msStream = new MemoryStream(barcodeBytes))
                                        {
                                            // Any failure in this conversion is swallowed by the
                                            // empty catch below, exactly as on the first page.
                                            XImage xImage = XImage.FromStream(msStream);

                                            // Desenha o XImage na página
                                            gfx.DrawImage(xImage, 341, 83, 238, 35);

                                        }

                                    }
                                    catch (Exception e_bar)
                                    {

                                    }

                                    gfx.DrawString("CHAVE DE ACESSO", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(343, 122, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(EncryptString_falso(dados_item.Chave_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                                   new XRect(346, 138, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString("CONSULTA DE AUTENTICIDADE NUMERO DE PROTOCOLO", fonte_pequena_dados, XBrushes.Black,
                                  new XRect(370, 152, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("NO AMBIENTE DA AUTORIZAÇÃO DA SEFAZ", fonte_pequena_dados, XBrushes.Black,
                                  new XRect(360, 159, page.Width, page.Height), XStringFormats.TopLeft);

                                    //FIM DO BLOCO CHAVE

                                    //NATUREZA DA OPERAÇAO

                                    gfx.DrawRectangle(XPens.Black, 15, 167, 325, 20);
                                    gfx.DrawString("NATUREZA DA OPERAÇÃO", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(17, 168, page.Width, page.Height), XStringFormats.TopLeft);
                                    // On continuation pages the nature of operation falls back to
                                    // S.E() when null.
                                    gfx.DrawString(dados_item.natOp_XML ?? S.E(), fonte_emitente_normal, XBrushes.Black,
                                   new XRect(133, 175, page.Width, page.Height), XStringFormats.TopLeft);


                                    gfx.DrawRectangle(XPens.Black, 340, 167, 240, 20);

                                    gfx.DrawString("PROTOCOLO DE AUTORIZAÇÃO DE USO", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(342, 168, page.Width, page.Height), XStringFormats.TopLeft);

                                    // Protocol line copied from the first page: nProt goes through
                                    // EncryptString_falso and dhRecbto is printed as stored.
                                    gfx.DrawString(EncryptString_falso(dados_item.nProt) + " - " + dados_item.dhRecbto, fonte_pequena_dados, XBrushes.Black,
                                   new XRect(370, 177, page.Width, page.Height), XStringFormats.TopLeft);

                                    //FIM

                                    // BLOCO IDENTIFICAÇÃO DO EMITENTE

                                    gfx.DrawRectangle(XPens.Black, 15, 187, 142, 20);
                                    gfx.DrawString("INSCRIÇÃO ESTADUAL", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(17, 188, page.Width, page.Height), XStringFormats.TopLeft);
                                    // The registration row repeats the first page's four boxes and
                                    // the null-to-S.E() fallbacks.
                                    gfx.DrawString(EncryptString_falso( dados_item.IE_Emitente_XML ?? S.E()), fonte_emitente_normal, XBrushes.Black,
                                   new XRect(70, 196, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 157, 187, 142, 20);
                                    gfx.DrawString("INSCRIÇÃO MUNICIPAL", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(157, 188, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(EncryptString_falso(dados_item.IM_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                                   new XRect(157, 196, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 299, 187, 141, 20);
                                    gfx.DrawString("IESUB", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(299, 188, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(EncryptString_falso(dados_item.IEST_Emitente_XML ?? S.E()), fonte_pequena_dados, XBrushes.Black,
                                   new XRect(299, 196, page.Width, page.Height), XStringFormats.TopLeft);


                                    gfx.DrawRectangle(XPens.Black, 440, 187, 140, 20);
                                    // Same length rule for the emitter document. It needs a
                                    // separately named variable because VALOR_CPFCNPJEMITENTE is
                                    // still in scope in the enclosing block, and C# does not allow
                                    // redeclaring it there.
                                    String VALOR_CPFCNPJEMITENTEr = S.E();

                                    if (dados_item.CNPJ_Emitente_XML.Length == 14)
                                    {
                                        VALOR_CPFCNPJEMITENTEr = String.Format(S.Cvr(), Int64.Parse(dados_item.CNPJ_Emitente_XML));
                                    }

                                    if (dados_item.CNPJ_Emitente_XML.Length == 11)
                                    {
                                        VALOR_CPFCNPJEMITENTEr = String.Format(S.cBZ(), Int64.Parse(dados_item.CNPJ_Emitente_XML));
                                    }

                                    gfx.DrawString("CPF/CNPJ", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(440, 188, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(EncryptString_falso(VALOR_CPFCNPJEMITENTEr), fonte_emitente_normal, XBrushes.Black,
                                   new XRect(470, 196, page.Width, page.Height), XStringFormats.TopLeft);

                                    //FIM


                                    //DADOS DO PRODUTO SERVICO
                                    gfx.DrawString("DADOS DO PRODUTO/SERVICO", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(15, 210, page.Width, page.Height), XStringFormats.TopLeft);

                                    // The captions repeat the first page's x positions, moved up
                                    // to y 220 and 226 because the recipient, tax and transport
                                    // blocks are absent.
                                    gfx.DrawString("CÓD PROD", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(15, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("DESCRIÇÃO E DADOS ADICIONAIS DO PRODUTO/SERVIÇO", fonte_pequena_dados, XBrushes.Black,
                                   new XRect(88.45, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("CÓD NCM/SH", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(215.575, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("CST", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(243.825, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("CFOP", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(272.075, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("UN", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(294.675, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("QTD", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(317.275, 220, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(356.825, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("UNIT", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(356.825, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(390.725, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("TOTAL", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(390.725, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(418.975, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("DESCONTO", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(418.975, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("BASE CALC.", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(450.05, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("ICMS", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(450.05, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(481.125, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("ICMS", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(481.125, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("VALOR", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(515.025, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("IPI", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(515.025, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("%", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(540.45, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("ICMS", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(540.45, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("%", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(560.225, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString("IPI", fonte_emitente_zero, XBrushes.Black,
                                   new XRect(560.225, 226, page.Width, page.Height), XStringFormats.TopLeft);



                                    // On continuation pages the table runs from 219 to 819. The
                                    // frame height of 600 gives 219 + 600 = 819, matching
                                    // pegadegetelephonelinha, and the caption rule sits at 235.
                                    pegadegetelephonelinha = 819;

                                    // The frame height is written as the literal 600 rather than
                                    // derived from pegadegetelephonelinha, so changing one means
                                    // changing the other by hand.
                                    gfx.DrawRectangle(XPens.Black, 15, 219, 565, 600);
                                    // Linha para separar os títulos

                                    gfx.DrawLine(LineColor, 15, 235, 580, 235);
                                    //linha vertical
                                    gfx.DrawLine(LineColor, 65.85, 219, 65.85, pegadegetelephonelinha);
                                    // The vertical lines reuse the fourteen x positions of the
                                    // first-page grid, so columns line up across pages.
                                    gfx.DrawLine(LineColor, 209.925, 219, 209.925, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 241, 219, 241, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 269.25, 219, 269.25, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 291.85, 219, 291.85, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 315.975, 219, 315.975, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 351.175, 219, 351.175, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 382.25, 219, 382.25, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 416.15, 219, 416.15, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 444.4, 219, 444, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 475.475, 219, 475.475, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 509.375, 219, 509.375, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 537.625, 219, 537.625, pegadegetelephonelinha);
                                    gfx.DrawLine(LineColor, 557.4, 219, 557.4, pegadegetelephonelinha);


                                    // Conteúdo da tabela
                                    yAt_zero = 240;


                                    // Each continuation page gets the same generation-time footer
                                    // as the first page. It is drawn as soon as the page is
                                    // created, before any rows land on it.
                                    gfx.DrawString("" + S.cbz() + DateTime.Now.Date.ToString(S.aC()) + S.cCA() + System.DateTime.Now.ToString("HH:mm"), fonte_pequena_dados, XBrushes.Black,
                                           new XRect(15, 822.315, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(S.af(), fonte_pequena_dados, XBrushes.Black,
                                  new XRect(540.45, 822.315, page.Width, page.Height), XStringFormats.TopLeft);
                                }








                            }
                        }

                        // This runs when the first page never overflowed, so a note with up to 27
                        // rows gets its additional information and footer here, on its only page.
                        // A note with 28 or more rows already has them on page one.
                        if (danfe_jaexiste == S.E())
                        {
                            //e informa os dados adicionais - infCpl
                            gfx.DrawString("DADOS DOS PRODUTOS/SERVIÇOS", fonte_pequena_dados, XBrushes.Black,
                          new XRect(15, 765.955, page.Width, page.Height), XStringFormats.TopLeft);
                            // The same box geometry as in the overflow branch: 370.07 by 45.36 at
                            // y 773.955.
                            gfx.DrawRectangle(XPens.Black, 15, 773.955, 370.07, 45.36);



                            string linha1 = S.E();
                            string linha2 = S.E();
                            string linha3 = S.E();
                            string linha4 = S.E();
                            // Same 80-character slicing into four lines as in the overflow branch.
                            // Both copies must change together if the width or the line count
                            // changes.
                            int comprimentoMaximo = 80;

                            // Combina os dois textos em uma única string
                            string texto = dados_item.infCpl_XML + " - " + dados_item.email_Destinatario_XML;

                            // Determina o comprimento do texto combinado
                            int comprimento = texto.Length;

                            // Atribui os pedaços do texto às linhas, se necessário
                            if (comprimento > 0)
                            {
                                // linha1 takes up to the first 80 characters. When the text is
                                // shorter, Math.Min limits the slice to its full length.
                                linha1 = texto.Substring(0, Math.Min(comprimento, comprimentoMaximo));
                                if (comprimento > comprimentoMaximo)
                                {
                                    linha2 = texto.Substring(comprimentoMaximo, Math.Min(comprimento - comprimentoMaximo, comprimentoMaximo));
                                }
                                if (comprimento > 2 * comprimentoMaximo)
                                {
                                    linha3 = texto.Substring(2 * comprimentoMaximo, Math.Min(comprimento - 2 * comprimentoMaximo, comprimentoMaximo));
                                }
                                if (comprimento > 3 * comprimentoMaximo)
                                {
                                    linha4 = texto.Substring(3 * comprimentoMaximo, Math.Min(comprimento - 3 * comprimentoMaximo, comprimentoMaximo));
                                }
                            }

                            // Desenha o texto no PDF
                            gfx.DrawString("INFORMAÇÕES COMPLEMENTARES", fonte_pequena_dados, XBrushes.Black,
                          new XRect(15, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                            // The four slices are drawn 7 points apart inside the box, with the
                            // DADOS ADICIONAIS prefix only on the first.
                            gfx.DrawString("DADOS ADICIONAIS - " + EncryptString_falso(linha1), fonte_pequena_dados, XBrushes.Black,
                          new XRect(15, 781.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(EncryptString_falso(linha2), fonte_pequena_dados, XBrushes.Black,
                         new XRect(15, 788.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(EncryptString_falso(linha3), fonte_pequena_dados, XBrushes.Black,
                          new XRect(15, 795.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(EncryptString_falso(linha4), fonte_pequena_dados, XBrushes.Black,
                         new XRect(15, 802.955, page.Width, page.Height), XStringFormats.TopLeft);



                            // The fiscal box fills x 385.07 to 580 next to the
                            // additional-information box.
                            gfx.DrawRectangle(XPens.Black, 385.07, 773.955, 194.93, 45.36);
                            gfx.DrawString("RESERVADO AO FISCO", fonte_pequena_dados, XBrushes.Black,
                          new XRect(385.07, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                            // Footer for a single-page note, with the same date, time and S.af()
                            // text used on every other page.
                            gfx.DrawString("" + S.cbz() + DateTime.Now.Date.ToString(S.aC()) + S.cCA() + System.DateTime.Now.ToString("HH:mm"), fonte_pequena_dados, XBrushes.Black,
                               new XRect(15, 822.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(S.af(), fonte_pequena_dados, XBrushes.Black,
                          new XRect(540.45, 822.315, page.Width, page.Height), XStringFormats.TopLeft);
                        }

                    }
 
                }   
            }
            catch (Exception e)
            {
                // The error text joins S.aK(), the exception message, S.ak() and the stack trace.
                string message = S.aK() + e.Message + S.ak() + e.StackTrace;
                // The dialog is modal and uses S.aL() as its title. After it closes, the method
                // returns, leaving document_pdf with whatever pages were added before the failure.
                MessageBox.Show(message, S.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
    }
}
