/*
 * Renders NF-e invoice data held in DanfeData.lista_dados_XML_PRODUTOS into DANFE pages on the
 * form's pdfDocument using PDFsharp, with IBS/CBS totals and per-item tax columns. The list holds
 * one entry per product row, and danfe_com_CBS groups the rows by Nome_do_arquivo. The first row
 * seen for a file supplies the banner, emitter, recipient, totals and transport blocks, and every
 * row with that name becomes a line in the product table. The shared list
 * lista_XML_ja_na_lista_danfe records which files were already drawn and is cleared at the start
 * of each call. Page breaks are counted inside the product loop, and any exception stops the
 * remaining files and is reported in a message box.
 */
#region Using directives

using BarcodeLib;

using static LorveRen.W_classes.Classe_Danfe;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

using Resources;

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

#endregion

namespace LorveRen.Integrações
{
  public partial class FrmConverter_XML_para_DANFE : Form
  {

        /// <summary>
        /// Builds the DANFE pages for every distinct file name in
        /// DanfeData.lista_dados_XML_PRODUTOS and appends them to pdfDocument. Each file gets
        /// one first page. It gets continuation pages when its product rows pass the per-page
        /// limits. Nothing here saves or closes the document.
        /// </summary>
        public void danfe_com_CBS()
        {
            // The single try covers the whole batch. A throw in any file ends the loop, for
            // example from int.Parse on a non-numeric Numero_XML, from long.Parse on a CNPJ, or
            // from reading Length on a null field. The pages already added stay in pdfDocument,
            // and control falls to the message box at the end of the method.
            try
            {
                // Este programa representa a DANFE da nota fiscal

                string mei = DataAccess.EncryptString(StringTable.GetString63());

                // Clearing first makes the duplicate check below start fresh for this call.
                // Without it, a second call over the same data would find every file already
                // registered and draw nothing.
                lista_XML_ja_na_lista_danfe.Clear();
                // Each iteration looks at one product row. Only the first row of each file name
                // goes on to draw pages, so every header value (emitter, recipient, totals,
                // transport) comes from that first row.
                foreach (dados_XML_PRODUTOS nfewithBase64Object in DanfeData.lista_dados_XML_PRODUTOS)
                {
                    // continuar and indicador_produtos_XML are string flags. Both start as the
                    // GetString16 value and switch to the GetString318 value: the first when this
                    // file name was already drawn, the second once the additional-information box
                    // has been placed.
                    string continuar = StringTable.GetString16();
                    string indicador_produtos_XML = StringTable.GetString16();
                    // linhas is the row count that triggers a page break. It is 28 for the first
                    // page's table and becomes 57 after the first break. Example: localY starts at
                    // 435 and steps by 10, so the 28th row sits at 705, inside the table bottom at
                    // 722.93. Because linhas is declared inside the loop, it returns to 28 for
                    // each new file.
                    int linhas = 28;

                    // Scans every file already drawn and does not stop at the first match. A match
                    // only sets continuar, so the result is the same either way.
                    foreach (XML_ja_na_lista_danfe  X_ja_na_lista_danfe in lista_XML_ja_na_lista_danfe)
                    {
                        // File names are compared with ==, which in C# is ordinal and
                        // case-sensitive for strings. Two names that differ only in case count as
                        // different files.
                        if (X_ja_na_lista_danfe.Nome_do_arquivo == nfewithBase64Object.Nome_do_arquivo)
                        {
                            continuar = StringTable.GetString318();
                        }

                    }

                    // Registering the file before drawing makes later rows with the same name find
                    // it in the list and skip.
                    if (continuar == StringTable.GetString16())
                    {
                        // Only the name is stored. The entry's other members are not set here.
                        XML_ja_na_lista_danfe gravar_XML = new  XML_ja_na_lista_danfe();
                        gravar_XML.Nome_do_arquivo = nfewithBase64Object.Nome_do_arquivo;
                        lista_XML_ja_na_lista_danfe.Add(gravar_XML);
                    }

                    // Everything that draws a document sits under this check, so a row of an
                    // already-drawn file adds no page.
                    if (continuar == StringTable.GetString16())
                    {

                        // First page for this file. AddPage appends to the shared pdfDocument,
                        // after any pages from earlier files.
                        PdfPage page = pdfDocument.AddPage();

                        // gfx is later reassigned to each continuation page, so every draw after a
                        // break lands on the newest page. page keeps pointing at the first page
                        // and only lends its Width and Height to the text rectangles.
                        XGraphics gfx = XGraphics.FromPdfPage(page);
                        // All fonts use the GetString14348 family at sizes from 14 down to 5
                        // points. fonth, at 0.5 points, is used only for the EAN code beside each
                        // row. Some fonts have identical settings, for example fontc and fontf, or
                        // fonte, fontx and fonty.
                        XFont fonta = new XFont(StringTable.GetString14348(), 14, XFontStyle.Bold);
                        XFont fontb = new XFont(StringTable.GetString14348(), 10, XFontStyle.Bold);
                        XFont fontc = new XFont(StringTable.GetString14348(), 8, XFontStyle.Regular);
                        XFont fontd = new XFont(StringTable.GetString14348(), 8, XFontStyle.Bold);
                        XFont fonte = new XFont(StringTable.GetString14348(), 6, XFontStyle.Regular);
                        XFont fontf = new XFont(StringTable.GetString14348(), 8, XFontStyle.Regular);
                        XFont fontx = new XFont(StringTable.GetString14348(), 6, XFontStyle.Regular);
                        XFont fonty = new XFont(StringTable.GetString14348(), 6, XFontStyle.Regular);
                        XFont fontg = new XFont(StringTable.GetString14348(), 5, XFontStyle.Regular);
                        XFont fonth = new XFont(StringTable.GetString14348(), 0.5, XFontStyle.Regular);

                        // A zero-width pen, which PDF draws as the thinnest line the output device
                        // can render. It is used for every table divider on both page layouts.
                        XPen linhavermelha = new XPen(XColors.Black, 0);

                        // Top strip for the receipt banner. Coordinates are points from the page's
                        // top-left corner. Each XRect uses the page size only to give the
                        // top-left-anchored text room; its position is the first two numbers.
                        gfx.DrawRectangle(XPens.Black, 15, 20, 460, 30);
                        // The banner line is built by concatenation from table strings and the
                        // emitter name. The name goes through DataAccess.EncryptString_falso, like
                        // most free-text fields in this method.
                        gfx.DrawString(StringTable.GetString14349() + DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Emitente_XML) + StringTable.GetString14350(), fonty, XBrushes.Black, new XRect(17, 25, page.Width, page.Height), XStringFormats.TopLeft);
                        // The second banner line joins the issue date, the note value vNF_XML and
                        // the recipient's name and address. vNF_XML is formatted with the
                        // GetString116 format under the GetString292 culture. The whole line is
                        // drawn in the 5-point fontg.
                        gfx.DrawString(StringTable.GetString14351() + nfewithBase64Object.DataEmissao_XML + StringTable.GetString14352() + nfewithBase64Object.vNF_XML.ToString(StringTable.GetString116(), new CultureInfo(StringTable.GetString292())) + StringTable.GetString14353() + DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Destinatario_XML) + StringTable.GetString69() + DataAccess.EncryptString_falso(nfewithBase64Object.xLgr_Destinatario_XML) + StringTable.StringAt13099() + DataAccess.EncryptString_falso(nfewithBase64Object.nro_Destinatario_XML) + StringTable.GetString70() + DataAccess.EncryptString_falso(nfewithBase64Object.xBairro_Destinatario_XML) + StringTable.GetString70() + nfewithBase64Object.xMun_Destinatario_XML + StringTable.GetString69() + nfewithBase64Object.UF_Destinatario_XML, fontg, XBrushes.Black, new XRect(17, 35, page.Width, page.Height), XStringFormats.TopLeft);

                        // Receipt strip of 460 x 20 points, split at x = 108 by the divider below
                        // into two labelled cells.
                        gfx.DrawRectangle(XPens.Black, 15, 50, 460, 20);
                        gfx.DrawString(StringTable.GetString14354(), fonty, XBrushes.Black, new XRect(17, 51, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14355(), fonty, XBrushes.Black, new XRect(110, 51, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawLine(linhavermelha, 108, 50, 108, 70);

                        // Dashed 1-point pen for the tear line at y = 73 across the content width
                        // from 15 to 580. The same pen object is reused on continuation pages.
                        XPen linhatracejada = new XPen(XColors.Black, 1);
                        linhatracejada.DashStyle = XDashStyle.Dash;
                        gfx.DrawLine(linhatracejada, 15, 73, 580, 73);

                        // Right-hand box of the banner, spanning x 475 to 580, showing the note
                        // number and series.
                        gfx.DrawRectangle(XPens.Black, 475, 20, 105, 50);
                        // Numero_XML is parsed as int and formatted with GetString14356. A value
                        // that is null, non-numeric or larger than int.MaxValue therefore throws
                        // and stops the whole batch. When EncryptString_falso of GetString14357
                        // equals the GetString16 value, the raw Numero_XML string replaces the
                        // formatted one.
                        string Nnf = string.Format(StringTable.GetString14356(), int.Parse(nfewithBase64Object.Numero_XML));
                        if (DataAccess.EncryptString_falso(StringTable.GetString14357()) == StringTable.GetString16())
                        {
                            Nnf = nfewithBase64Object.Numero_XML;
                        }

                        gfx.DrawString(StringTable.CachedString938(), fontb, XBrushes.Black, new XRect(500, 25, page.Width, page.Height), XStringFormats.TopLeft);
                        // The ?? fallback matters only when Nnf was set from Numero_XML, since
                        // string.Format never returns null.
                        gfx.DrawString(Nnf ?? StringTable.GetString16(), fontd, XBrushes.Black, new XRect(490, 40, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14358() + nfewithBase64Object.Serie_XML, fontd, XBrushes.Black, new XRect(500, 50, page.Width, page.Height), XStringFormats.TopLeft);

                        // Main header frame of 565 x 87 at y 80. The 100-point DANFE box drawn at
                        // x 240 divides it.
                        gfx.DrawRectangle(XPens.Black, 15, 80, 565, 87);

                        // Emitter name size: names longer than 30 characters drop from 10 to 8
                        // points. Example: a 35-character name draws at 8 points, while exactly 30
                        // characters stays at 10. A null name throws here on Length.
                        double tamanhotexto1 = 10;
                        if (nfewithBase64Object.xNome_Emitente_XML.Length > 30)
                        {
                            tamanhotexto1 = 8;
                        }
                        XFont fonti = new XFont(StringTable.GetString14348(), tamanhotexto1, XFontStyle.Bold);

                        gfx.DrawString(StringTable.GetString14359(), fonty, XBrushes.Black, new XRect(75, 83, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Emitente_XML), fonti, XBrushes.Black, new XRect(25, 95, page.Width, page.Height), XStringFormats.TopLeft);
                        // The address lines step down 10 points each, from y 105 to 125. Street,
                        // number and complement are joined by the GetString70 separator, each
                        // passed through EncryptString_falso.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xLgr_Emitente_XML) + StringTable.GetString70() + DataAccess.EncryptString_falso(nfewithBase64Object.nro_Emitente_XML) + StringTable.GetString70() + DataAccess.EncryptString_falso(nfewithBase64Object.xCpl_Emitente_XML), fonty, XBrushes.Black, new XRect(25, 105, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xBairro_Emitente_XML) + StringTable.GetString69() + DataAccess.EncryptString_falso(nfewithBase64Object.CEP_Emitente_XML), fonty, XBrushes.Black, new XRect(25, 115, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xMun_Emitente_XML) + StringTable.GetString69() + DataAccess.EncryptString_falso(nfewithBase64Object.UF_Emitente_XML) + StringTable.GetString14360() + DataAccess.EncryptString_falso(nfewithBase64Object.fone_Emitente_XML), fonty, XBrushes.Black, new XRect(25, 125, page.Width, page.Height), XStringFormats.TopLeft);

                        // Centre box 100 points wide, from x 240 to 340, inside the header frame.
                        gfx.DrawRectangle(XPens.Black, 240, 80, 100, 87);

                        // Title in the 14-point fonta, the largest text on the page.
                        gfx.DrawString(StringTable.GetString14361(), fonta, XBrushes.Black, new XRect(260, 83, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14362(), fonty, XBrushes.Black, new XRect(245, 100, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14363(), fonty, XBrushes.Black, new XRect(255, 108, page.Width, page.Height), XStringFormats.TopLeft);

                        // Small 15 x 15 box at (320, 115) that holds the GetString102 text.
                        gfx.DrawRectangle(XPens.Black, 320, 115, 15, 15);
                        gfx.DrawString(StringTable.GetString102(), fonty, XBrushes.Black, new XRect(325, 118, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString(StringTable.GetString14364(), fonty, XBrushes.Black, new XRect(245, 120, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14365(), fonty, XBrushes.Black, new XRect(245, 130, page.Width, page.Height), XStringFormats.TopLeft);


                        // Nnf2 repeats the parse and the GetString14357 check from Nnf for the
                        // centre box. The two are separate copies, so a change to one must be made
                        // to the other.
                        string Nnf2 = string.Format(StringTable.GetString14356(), int.Parse(nfewithBase64Object.Numero_XML));
                        if (DataAccess.EncryptString_falso(StringTable.GetString14357()) == StringTable.GetString16())
                        {
                            Nnf2 = nfewithBase64Object.Numero_XML;
                        }
                        gfx.DrawString(Nnf2 ?? StringTable.GetString16(), fontd, XBrushes.Black, new XRect(250, 140, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14358() + nfewithBase64Object.Serie_XML, fontd, XBrushes.Black, new XRect(250, 150, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14366(), fonty, XBrushes.Black, new XRect(250, 157, page.Width, page.Height), XStringFormats.TopLeft);
                        // Box at y 120 to 150 below the barcode area for the key label and key
                        // text. The barcode itself is drawn in the band from y 83 to 118.
                        gfx.DrawRectangle(XPens.Black, 340, 120, 240, 30);

                        // The barcode is best-effort. Any exception from encoding the key or
                        // loading the image is caught and ignored. The area is left blank and the
                        // rest of the page still draws.
                        try
                        {
                            // BarcodeLib encodes the access key, after EncryptString_falso, as
                            // CODE128 into a 300 x 150 bitmap. It is later scaled to 238 x 35
                            // points, so the height is squeezed much more than the width.
                            Barcode b = new Barcode();
                            // criarcodigo de barra 
                            Image img = b.Encode(TYPE.CODE128, DataAccess.EncryptString_falso(nfewithBase64Object.Chave_XML), 300, 150);

                            //Salvando imagem do código de barras em memória
                            byte[] bytes;
                            // The System.Drawing image goes through JPEG bytes because XImage is
                            // loaded from a stream. The first stream is disposed once its bytes
                            // are copied out.
                            using (MemoryStream ms = new MemoryStream())
                            {
                                img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                bytes = ms.ToArray();
                            }
                            //Exibindo imagem em XImage a partir do array de bytes
                            using (MemoryStream ms = new MemoryStream(bytes))
                            {
                                // The second stream stays open until DrawImage has placed the
                                // image, because the using block closes it only after that call.
                                XImage imagemcodbarra = XImage.FromStream(ms);
                                gfx.DrawImage(imagemcodbarra, 341, 83, 238, 35);
                            }

                        }
                        catch (Exception)
                        {

                        }

                        //----PARTE EMITENTE
                        gfx.DrawString(StringTable.GetString14367(), fonty, XBrushes.Black, new XRect(343, 122, page.Width, page.Height), XStringFormats.TopLeft);//tipo de nota
                        // The key text is printed in the 8-point fontc at y 138, in the box drawn
                        // below the barcode.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.Chave_XML), fontc, XBrushes.Black, new XRect(346, 138, page.Width, page.Height), XStringFormats.TopLeft);//chave acesso
                        gfx.DrawString(StringTable.GetString14368(), fonty, XBrushes.Black, new XRect(370, 152, page.Width, page.Height), XStringFormats.TopLeft);//tipo autorizacao
                        gfx.DrawString(StringTable.GetString14369(), fonty, XBrushes.Black, new XRect(360, 159, page.Width, page.Height), XStringFormats.TopLeft);//Consulta de autenticidade no portal nacional da NF-e

                        // Row at y 167 with the operation nature on the left (325 wide) and the
                        // authorization protocol on the right (240 wide). Together they span 15 to
                        // 580.
                        gfx.DrawRectangle(XPens.Black, 15, 167, 325, 20);
                        gfx.DrawString(StringTable.GetString14370(), fonty, XBrushes.Black, new XRect(17, 168, page.Width, page.Height), XStringFormats.TopLeft);//Natureza da Operação
                        gfx.DrawString(nfewithBase64Object.natOp_XML, fontc, XBrushes.Black, new XRect(133, 175, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 340, 167, 240, 20);
                        gfx.DrawString(StringTable.GetString14371(), fonty, XBrushes.Black, new XRect(342, 168, page.Width, page.Height), XStringFormats.TopLeft);//Protocolo de Autorização de Uso
                        // The protocol number and the receipt timestamp dhRecbto are joined by the
                        // GetString69 separator. Only nProt goes through EncryptString_falso.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.nProt) + StringTable.GetString69() + nfewithBase64Object.dhRecbto, fonty, XBrushes.Black, new XRect(370, 177, page.Width, page.Height), XStringFormats.TopLeft);

                        // Registration row at y 187, split into four cells of 142, 142, 141 and
                        // 140 points, which add up to 565.
                        gfx.DrawRectangle(XPens.Black, 15, 187, 142, 20);
                        gfx.DrawString(StringTable.GetString57(), fonty, XBrushes.Black, new XRect(17, 188, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual
                        // ?? is applied before EncryptString_falso here, so a missing IE is
                        // replaced by the GetString16 value and then passed through.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IE_Emitente_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(70, 196, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 157, 187, 142, 20);
                        gfx.DrawString(StringTable.GetString14372(), fonty, XBrushes.Black, new XRect(157, 188, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Municipal
                        // The municipal registration value is drawn in the 6-point fonty, while
                        // the state registration beside it uses the 8-point fontc.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IM_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(157, 196, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 299, 187, 141, 20);
                        gfx.DrawString(StringTable.GetString14373(), fonty, XBrushes.Black, new XRect(299, 188, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual do Substituto Tributário
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IEST_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(299, 196, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 440, 187, 140, 20);

                        // CNPJ_emi starts as the GetString16 value and keeps it for any length
                        // other than 14 or 11. A length of 14 is parsed to long and formatted with
                        // GetString13596; a length of 11 with GetString14374. The parse drops
                        // leading zeros, so they reappear only if the format pads them. A
                        // non-digit string of either length throws in long.Parse and stops the
                        // batch, and a null value throws on Length.
                        string CNPJ_emi = StringTable.GetString16();
                        if (nfewithBase64Object.CNPJ_Emitente_XML.Length == 14)
                        {
                            CNPJ_emi = string.Format(StringTable.GetString13596(), long.Parse(nfewithBase64Object.CNPJ_Emitente_XML));// coloca uma mascara de CNPJ
                        }

                        // The two checks are separate ifs rather than else-if. The lengths exclude
                        // each other, so at most one applies.
                        if (nfewithBase64Object.CNPJ_Emitente_XML.Length == 11)
                        {
                            CNPJ_emi = string.Format(StringTable.GetString14374(), long.Parse(nfewithBase64Object.CNPJ_Emitente_XML));// coloca uma mascara de CPF
                        }
                        gfx.DrawString(StringTable.GetString14375(), fonty, XBrushes.Black, new XRect(440, 188, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF
                        // The masked document is passed through EncryptString_falso only after
                        // formatting, so that call receives the masked text.
                        gfx.DrawString(DataAccess.EncryptString_falso(CNPJ_emi), fontc, XBrushes.Black, new XRect(470, 196, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF

                        //----PARTE EMITENTE

                        //----PARTE DESTINATÁRIO/REMETENTE
                        gfx.DrawString(StringTable.GetString14376(), fonty, XBrushes.Black, new XRect(15, 210, page.Width, page.Height), XStringFormats.TopLeft);
                        // Recipient section: three rows at y 218, 238 and 258, each 20 points
                        // high, spanning x 15 to 580.
                        gfx.DrawRectangle(XPens.Black, 15, 218, 350, 20);
                        gfx.DrawString(StringTable.GetString14377(), fonty, XBrushes.Black, new XRect(17, 220, page.Width, page.Height), XStringFormats.TopLeft);//Nome/Razão Social
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Destinatario_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(17, 228, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 365, 218, 127, 20);

                        // Same CNPJ/CPF masking rule as for the emitter, here applied to
                        // CNPJ_Destinatario_XML. A null value throws on Length.
                        string CNPJ_dest = StringTable.GetString16();
                        if (nfewithBase64Object.CNPJ_Destinatario_XML.Length == 14)
                        {
                            CNPJ_dest = string.Format(StringTable.GetString13596(), long.Parse(nfewithBase64Object.CNPJ_Destinatario_XML));// coloca uma mascara de cnpj
                        }

                        if (nfewithBase64Object.CNPJ_Destinatario_XML.Length == 11)
                        {
                            CNPJ_dest = string.Format(StringTable.GetString14374(), long.Parse(nfewithBase64Object.CNPJ_Destinatario_XML));// coloca uma mascara de cpf
                        }

                        gfx.DrawString(StringTable.GetString14375(), fonty, XBrushes.Black, new XRect(365, 220, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF
                        gfx.DrawString(DataAccess.EncryptString_falso(CNPJ_dest), fontc, XBrushes.Black, new XRect(380, 228, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF

                        gfx.DrawRectangle(XPens.Black, 492, 218, 87, 20);

                        gfx.DrawString(StringTable.GetString14378(), fonty, XBrushes.Black, new XRect(500, 220, page.Width, page.Height), XStringFormats.TopLeft);//Data de emissão
                        // The emission date passes through EncryptString_falso here. The
                        // exit/entry date cell below prints the same DataEmissao_XML directly.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.DataEmissao_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(510, 228, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 15, 238, 260, 20);
                        gfx.DrawString(StringTable.GetString14379(), fonty, XBrushes.Black, new XRect(17, 239, page.Width, page.Height), XStringFormats.TopLeft);//Endereço                       
                        // Street and number are joined with StringAt1275. Only the street goes
                        // through EncryptString_falso, and the number is appended as stored.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xLgr_Destinatario_XML) + StringTable.StringAt1275() + nfewithBase64Object.nro_Destinatario_XML, fontc, XBrushes.Black, new XRect(17, 248, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 275, 238, 117, 20);
                        gfx.DrawString(StringTable.GetString14380(), fonty, XBrushes.Black, new XRect(276, 239, page.Width, page.Height), XStringFormats.TopLeft);//Bairro / Distrito
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xBairro_Destinatario_XML), fontc, XBrushes.Black, new XRect(277, 248, page.Width, page.Height), XStringFormats.TopLeft);//Bairro / Distrito         

                        gfx.DrawRectangle(XPens.Black, 392, 238, 100, 20);
                        gfx.DrawString(StringTable.GetString41(), fonty, XBrushes.Black, new XRect(393, 239, page.Width, page.Height), XStringFormats.TopLeft);//CEP                       
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.CEP_Destinatario_XML), fontc, XBrushes.Black, new XRect(393, 249, page.Width, page.Height), XStringFormats.TopLeft);//CEP

                        gfx.DrawRectangle(XPens.Black, 492, 238, 87, 20);
                        gfx.DrawString(StringTable.GetString14381(), fonty, XBrushes.Black, new XRect(495, 238, page.Width, page.Height), XStringFormats.TopLeft);//Data de saída/entrada
                        // The exit/entry date cell reuses DataEmissao_XML. dhSaiEnt_XML appears
                        // only in the time cell.
                        gfx.DrawString(nfewithBase64Object.DataEmissao_XML, fontc, XBrushes.Black, new XRect(510, 248, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 15, 258, 260, 20);
                        gfx.DrawString(StringTable.GetString182(), fonty, XBrushes.Black, new XRect(17, 258, page.Width, page.Height), XStringFormats.TopLeft);//Município                       
                        gfx.DrawString(nfewithBase64Object.xMun_Destinatario_XML, fontc, XBrushes.Black, new XRect(17, 266, page.Width, page.Height), XStringFormats.TopLeft);//Município

                        gfx.DrawRectangle(XPens.Black, 275, 258, 30, 20);
                        gfx.DrawString(StringTable.GetString42(), fonty, XBrushes.Black, new XRect(276, 258, page.Width, page.Height), XStringFormats.TopLeft);//UF                       
                        gfx.DrawString(nfewithBase64Object.UF_Destinatario_XML, fontc, XBrushes.Black, new XRect(277, 266, page.Width, page.Height), XStringFormats.TopLeft);//UF

                        gfx.DrawRectangle(XPens.Black, 305, 258, 87, 20);
                        gfx.DrawString(StringTable.GetString14382(), fonty, XBrushes.Black, new XRect(306, 258, page.Width, page.Height), XStringFormats.TopLeft);//Fone / Fax
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.fone_Destinatario_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(306, 267, page.Width, page.Height), XStringFormats.TopLeft);//Fone / Fax

                        gfx.DrawRectangle(XPens.Black, 392, 258, 100, 20);
                        gfx.DrawString(StringTable.GetString57(), fonty, XBrushes.Black, new XRect(393, 259, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual
                        // Here ?? applies to the result of EncryptString_falso, not to
                        // IE_Destinatario_XML itself, unlike the emitter's IE cell.
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IE_Destinatario_XML) ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(393, 268, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual

                        gfx.DrawRectangle(XPens.Black, 492, 258, 87, 20);
                        gfx.DrawString(StringTable.GetString14383(), fonty, XBrushes.Black, new XRect(495, 259, page.Width, page.Height), XStringFormats.TopLeft);//Hora de saída/entrada
                        // The exit/entry time is printed as stored, with the GetString16 value
                        // when it is null.
                        gfx.DrawString(nfewithBase64Object.dhSaiEnt_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(510, 268, page.Width, page.Height), XStringFormats.TopLeft);
                        // Totals section. The first row of cells sits at y 290, each 70.625 wide,
                        // at x 15, 85.625, 156.25 and 226.875, plus the product total at 509.375.
                        // No cells are drawn between 297.5 and 509.375.
                        gfx.DrawString(StringTable.GetString14384(), fonty, XBrushes.Black, new XRect(15, 282, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawRectangle(XPens.Black, 15, 290, 70.625, 20);
                        gfx.DrawString(StringTable.CachedString14521(), fontg, XBrushes.Black, new XRect(17, 291, page.Width, page.Height), XStringFormats.TopLeft);

                        // bc sums VBC_IBSCBS_prod_XML over every row whose Nome_do_arquivo matches
                        // this file, scanning the whole list. Example: rows of 100.00 and 50.50
                        // for this file give 150.50, formatted with CachedString1167 under the
                        // GetString292 culture. A file whose rows carry 0 prints a zero.
                        double bc = 0;
                        foreach (dados_XML_PRODUTOS produtosXML in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            if (produtosXML.Nome_do_arquivo == nfewithBase64Object.Nome_do_arquivo)
                            {                               
                                bc = bc + produtosXML.VBC_IBSCBS_prod_XML;                              
                            }
                        }

                             // CultureInfo.CreateSpecificCulture is called for each total. It
                             // builds the same culture every time, from the GetString292 name.
                             gfx.DrawString(bc.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(17, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 85.625, 290, 70.625, 20);
                        gfx.DrawString(StringTable.CachedString14522(), fontg, XBrushes.Black, new XRect(86.625, 291, page.Width, page.Height), XStringFormats.TopLeft);

                        // vcbs follows the same filter and sum, over vCBS_prod_XML.
                        double vcbs = 0;
                        foreach (dados_XML_PRODUTOS e_vcbs in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            if (e_vcbs.Nome_do_arquivo == nfewithBase64Object.Nome_do_arquivo)
                            {
                                vcbs = vcbs + e_vcbs.vCBS_prod_XML;
                            }
                        }
                        gfx.DrawString(vcbs.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(85.625, 296, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 156.25, 290, 70.625, 20);
                        gfx.DrawString(StringTable.CachedString14523(), fontg, XBrushes.Black, new XRect(157.25, 291, page.Width, page.Height), XStringFormats.TopLeft);




                        // vbc_ibscsb sums VBC_IBSCBS_prod_XML, the same field as bc, so the first
                        // and third cells print the same number.
                        double vbc_ibscsb = 0;
                        foreach (dados_XML_PRODUTOS vbc_ibscbs in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            if (vbc_ibscbs.Nome_do_arquivo == nfewithBase64Object.Nome_do_arquivo)
                            {
                                vbc_ibscsb = vbc_ibscsb + vbc_ibscbs.VBC_IBSCBS_prod_XML;
                            }
                        }
                        gfx.DrawString(vbc_ibscsb.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(156.25, 296, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 226.875, 290, 70.625, 20);
                        gfx.DrawString(StringTable.CachedString14524(), fontg, XBrushes.Black, new XRect(227.875, 291, page.Width, page.Height), XStringFormats.TopLeft);


                        // vibsuf sums vIBSUF_prod_XML with the same file-name filter.
                        double vibsuf = 0;
                        foreach (dados_XML_PRODUTOS vibsufv in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            if (vibsufv.Nome_do_arquivo == nfewithBase64Object.Nome_do_arquivo)
                            {
                                vibsuf = vibsuf + vibsufv.vIBSUF_prod_XML;
                            }
                        }
                        gfx.DrawString(vibsuf.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(226.875, 296, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 509.375, 290, 70.625, 20);
                        gfx.DrawString(StringTable.GetString14392(), fontg, XBrushes.Black, new XRect(510.375, 291, page.Width, page.Height), XStringFormats.TopLeft);
                        // The product total prints the first row's vProd_total as stored, with no
                        // summing across rows.
                        gfx.DrawString(nfewithBase64Object.vProd_total.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(509.375, 296, page.Width, page.Height), XStringFormats.TopLeft);

                        // The second totals row at y 310 takes freight, insurance, discount and
                        // other charges from the first row's fields, on the same 70.625 grid.
                        gfx.DrawRectangle(XPens.Black, 15, 310, 70.625, 20);
                        gfx.DrawString(StringTable.GetString14393(), fontg, XBrushes.Black, new XRect(17, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(nfewithBase64Object.vFrete_XML.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(17, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 85.625, 310, 70.625, 20);
                        gfx.DrawString(StringTable.GetString14394(), fontg, XBrushes.Black, new XRect(86.625, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(nfewithBase64Object.vSeg_XML.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(85.625, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 156.25, 310, 70.625, 20);
                        gfx.DrawString(StringTable.GetString14087(), fontg, XBrushes.Black, new XRect(157.25, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(nfewithBase64Object.vDesc_XML.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(156.25, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 226.875, 310, 70.625, 20);
                        gfx.DrawString(StringTable.GetString14395(), fontg, XBrushes.Black, new XRect(227.875, 311, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(nfewithBase64Object.vOutro_XML.ToString(StringTable.CachedString1167(), CultureInfo.CreateSpecificCulture(StringTable.GetString292())), fontc, XBrushes.Black, new XRect(226.875, 316, page.Width, page.Height), XStringFormats.TopLeft);

                        //RODAPE FRETE
                        gfx.DrawString(StringTable.GetString14400(), fonty, XBrushes.Black, new XRect(15, 333, page.Width, page.Height), XStringFormats.TopLeft);//Transporte/Volumes transportados

                        // Transport section: three rows at y 341, 361 and 381, each 20 high. The
                        // cell widths add up to 565; for this row, 163.85 + 84.75 × 3 + 22.6 +
                        // 124.3.
                        gfx.DrawRectangle(XPens.Black, 15, 341, 163.85, 20);
                        gfx.DrawString(StringTable.GetString14377(), fontg, XBrushes.Black, new XRect(17, 342, page.Width, page.Height), XStringFormats.TopLeft);//Rec. Social
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xNome_transporta_XML ?? StringTable.GetString16()), fonte, XBrushes.Black, new XRect(17, 349, page.Width, page.Height), XStringFormats.TopLeft);//Nome Razão Social do transporte

                        gfx.DrawRectangle(XPens.Black, 178.85, 341, 84.75, 20);
                        gfx.DrawString(StringTable.CachedString591(), fontg, XBrushes.Black, new XRect(179.85, 342, page.Width, page.Height), XStringFormats.TopLeft);//Frete por conta
                        // modFrete_transporta_XML is printed as stored, with no lookup of its
                        // meaning.
                        gfx.DrawString(nfewithBase64Object.modFrete_transporta_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(179.85, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 341, 84.75, 20);
                        gfx.DrawString(StringTable.GetString14401(), fontg, XBrushes.Black, new XRect(264.6, 342, page.Width, page.Height), XStringFormats.TopLeft);//Cód. ANTT
                        // The ANTT cell and the carrier CPF/CNPJ label cell print only the
                        // GetString16 value. The carrier document appears in the right-most cell
                        // of this row instead.
                        gfx.DrawString(StringTable.GetString16(), fontc, XBrushes.Black, new XRect(264.6, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 348.35, 341, 84.75, 20);
                        gfx.DrawString(StringTable.GetString14402(), fontg, XBrushes.Black, new XRect(349.35, 342, page.Width, page.Height), XStringFormats.TopLeft);//CPF/CNPJ transporte
                        gfx.DrawString(StringTable.GetString16(), fontc, XBrushes.Black, new XRect(349.35, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 433.1, 341, 22.6, 20);
                        gfx.DrawString(StringTable.GetString14403(), fontg, XBrushes.Black, new XRect(434.1, 342, page.Width, page.Height), XStringFormats.TopLeft);//UF
                        gfx.DrawString(nfewithBase64Object.UF_transporta_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(434.1, 349, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 455.7, 341, 124.3, 20);

                        // The carrier CNPJ/CPF uses the same length-14 / length-11 rule. A null
                        // CNPJ_transporta_XML throws on Length, so that field has to be set even
                        // when the note has no carrier.
                        string CNPJ_transporta = StringTable.GetString16();
                        if (nfewithBase64Object.CNPJ_transporta_XML.Length == 14)
                        {
                            CNPJ_transporta = string.Format(StringTable.GetString13596(), long.Parse(nfewithBase64Object.CNPJ_transporta_XML));
                        }

                        if (nfewithBase64Object.CNPJ_transporta_XML.Length == 11)
                        {
                            CNPJ_transporta = string.Format(StringTable.GetString14374(), long.Parse(nfewithBase64Object.CNPJ_transporta_XML));
                        }
                        gfx.DrawString(StringTable.GetString14375(), fontg, XBrushes.Black, new XRect(456.7, 342, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF
                        gfx.DrawString(DataAccess.EncryptString_falso(CNPJ_transporta), fontc, XBrushes.Black, new XRect(456.7, 349, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF


                        // Second transport row: 248.6 + 169.5 + 22.6 + 124.3 = 565.
                        gfx.DrawRectangle(XPens.Black, 15, 361, 248.6, 20);
                        gfx.DrawString(StringTable.GetString14379(), fontg, XBrushes.Black, new XRect(17, 362, page.Width, page.Height), XStringFormats.TopLeft);//Endereço
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xEnder_transporta_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(17, 367, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 361, 169.5, 20);
                        gfx.DrawString(StringTable.GetString14404(), fontg, XBrushes.Black, new XRect(264.6, 362, page.Width, page.Height), XStringFormats.TopLeft);//Município
                        gfx.DrawString(nfewithBase64Object.xMun_transporta_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(264.6, 367, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 433.1, 361, 22.6, 20);
                        gfx.DrawString(StringTable.GetString42(), fontg, XBrushes.Black, new XRect(434.1, 362, page.Width, page.Height), XStringFormats.TopLeft);//UF
                        // The UF value is printed again here, from the same UF_transporta_XML
                        // field as the row above.
                        gfx.DrawString(nfewithBase64Object.UF_transporta_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(434.1, 367, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 455.7, 361, 124.3, 20);
                        gfx.DrawString(StringTable.GetString57(), fontg, XBrushes.Black, new XRect(456.7, 362, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual
                        gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IE_transporta_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(456.7, 367, page.Width, page.Height), XStringFormats.TopLeft);



                        // Volume row: 56.5 + 96.05 × 3 + 113 + 107.35 = 565.
                        gfx.DrawRectangle(XPens.Black, 15, 381, 56.5, 20);
                        gfx.DrawString(StringTable.GetString14405(), fontg, XBrushes.Black, new XRect(17, 382, page.Width, page.Height), XStringFormats.TopLeft);//Qtd.
                        // The quantity and the two weights are printed with a plain ToString, with
                        // no format string or culture given, unlike the totals above.
                        gfx.DrawString(nfewithBase64Object.qVol_transporta_XML.ToString() ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(17, 387, page.Width, page.Height), XStringFormats.TopLeft);


                        gfx.DrawRectangle(XPens.Black, 71.5, 381, 96.05, 20);
                        gfx.DrawString(StringTable.GetString14406(), fontg, XBrushes.Black, new XRect(72.5, 382, page.Width, page.Height), XStringFormats.TopLeft);//Espécie
                        gfx.DrawString(nfewithBase64Object.esp_transporta_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(72.5, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 167.55, 381, 96.05, 20);
                        gfx.DrawString(StringTable.GetString14407(), fontg, XBrushes.Black, new XRect(168.55, 382, page.Width, page.Height), XStringFormats.TopLeft);//Marca
                        gfx.DrawString(nfewithBase64Object.marca_transporta_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(168.55, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 263.6, 381, 96.05, 20);
                        gfx.DrawString(StringTable.GetString14408(), fontg, XBrushes.Black, new XRect(264.6, 382, page.Width, page.Height), XStringFormats.TopLeft);//Núm
                        // The number cell prints only the GetString16 value; no field feeds it.
                        gfx.DrawString(StringTable.GetString16(), fontc, XBrushes.Black, new XRect(264.6, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 359.65, 381, 113, 20);
                        gfx.DrawString(StringTable.GetString14409(), fontg, XBrushes.Black, new XRect(360.65, 382, page.Width, page.Height), XStringFormats.TopLeft);//Peso Bruto
                        gfx.DrawString(nfewithBase64Object.pesoB_transporta_XML.ToString() ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(360.65, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawRectangle(XPens.Black, 472.65, 381, 107.35, 20);
                        gfx.DrawString(StringTable.GetString14410(), fontg, XBrushes.Black, new XRect(473.65, 382, page.Width, page.Height), XStringFormats.TopLeft);//Peso Líquido
                        gfx.DrawString(nfewithBase64Object.pesoL_transporta_XML.ToString() ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(473.65, 387, page.Width, page.Height), XStringFormats.TopLeft);

                        // Product table header at y 415. Each label sits a few points right of its
                        // column divider drawn further down. Two-line labels put their second word
                        // at y 421.
                        gfx.DrawString(StringTable.GetString14411(), fonty, XBrushes.Black, new XRect(15, 405, page.Width, page.Height), XStringFormats.TopLeft);
                        gfx.DrawString(StringTable.GetString14412(), fontg, XBrushes.Black, new XRect(15, 415, page.Width, page.Height), XStringFormats.TopLeft);//Código
                        gfx.DrawString(StringTable.GetString14413(), fonty, XBrushes.Black, new XRect(88.45, 415, page.Width, page.Height), XStringFormats.TopLeft);//Código EAN Tributável                          
                        gfx.DrawString(StringTable.GetString14414(), fontg, XBrushes.Black, new XRect(215.575, 415, page.Width, page.Height), XStringFormats.TopLeft);//NCM/SH
                        gfx.DrawString(StringTable.GetString14415(), fontg, XBrushes.Black, new XRect(243.825, 415, page.Width, page.Height), XStringFormats.TopLeft);//  CST
                        gfx.DrawString(StringTable.CachedString922(), fontg, XBrushes.Black, new XRect(272.075, 415, page.Width, page.Height), XStringFormats.TopLeft);//CFOP
                        gfx.DrawString(StringTable.GetString14070(), fontg, XBrushes.Black, new XRect(294.675, 415, page.Width, page.Height), XStringFormats.TopLeft);//Unid
                        gfx.DrawString(StringTable.GetString14071(), fontg, XBrushes.Black, new XRect(317.275, 415, page.Width, page.Height), XStringFormats.TopLeft);//Qtd

                        gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(356.825, 415, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                        gfx.DrawString(StringTable.GetString14417(), fontg, XBrushes.Black, new XRect(356.825, 421, page.Width, page.Height), XStringFormats.TopLeft);//Unitário

                        gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(390.725, 415, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                        gfx.DrawString(StringTable.GetString14091(), fontg, XBrushes.Black, new XRect(390.725, 421, page.Width, page.Height), XStringFormats.TopLeft);//Total

                        // ClassTrib column header, over the cClassTrib_prod_XML values drawn in
                        // each row.
                        gfx.DrawString(StringTable.StringAt1309(), fontg, XBrushes.Black, new XRect(418.975, 415, page.Width, page.Height), XStringFormats.TopLeft);//ClassTrib
                        gfx.DrawString(StringTable.GetString16(), fontg, XBrushes.Black, new XRect(418.975, 421, page.Width, page.Height), XStringFormats.TopLeft);

                        gfx.DrawString(StringTable.GetString14419(), fontg, XBrushes.Black, new XRect(450.05, 415, page.Width, page.Height), XStringFormats.TopLeft);//vBC 
                        gfx.DrawString(StringTable.CachedString14525(), fontg, XBrushes.Black, new XRect(450.05, 421, page.Width, page.Height), XStringFormats.TopLeft);//IBS/CBS


                        gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(481.125, 415, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                        gfx.DrawString(StringTable.GetString13838(), fontg, XBrushes.Black, new XRect(481.125, 421, page.Width, page.Height), XStringFormats.TopLeft);//CBS

                        gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(515.025, 415, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                        gfx.DrawString(StringTable.CachedString14526(), fontg, XBrushes.Black, new XRect(515.025, 421, page.Width, page.Height), XStringFormats.TopLeft);//IBS UF


                        gfx.DrawString(StringTable.GetString14420(), fontg, XBrushes.Black, new XRect(540.45, 415, page.Width, page.Height), XStringFormats.TopLeft);//Alíq
                        gfx.DrawString(StringTable.GetString13838(), fontg, XBrushes.Black, new XRect(540.45, 421, page.Width, page.Height), XStringFormats.TopLeft);//CBS

                        gfx.DrawString(StringTable.GetString14421(), fontg, XBrushes.Black, new XRect(560.225, 415, page.Width, page.Height), XStringFormats.TopLeft);//Alíq
                        gfx.DrawString(StringTable.CachedString14526(), fontg, XBrushes.Black, new XRect(560.225, 421, page.Width, page.Height), XStringFormats.TopLeft);

                        //DADOS DOS PRODUTOS
                        double tamanhopag = 722.93;
                        // The table runs from its top at 414 down to tamanhopag, so its height is
                        // 722.93 − 414 = 308.93.
                        double caixalocal = tamanhopag - 414;
                        gfx.DrawRectangle(XPens.Black, 15, 414, 565, caixalocal);

                        // Horizontal divider at y 430 that separates the two-line header from the
                        // data rows, which start at 435.
                        gfx.DrawLine(linhavermelha, 15, 430, 580, 430);

                        // There are fourteen vertical dividers from 414 to tamanhopag. Their x
                        // values match the header labels above and the row text below, which sits
                        // at the divider plus 2 (65.85 → 67.85 for the description). Moving a
                        // column means changing all three places, and the same list again on
                        // continuation pages.
                        gfx.DrawLine(linhavermelha, 65.85, 414, 65.85,tamanhopag);
                        gfx.DrawLine(linhavermelha, 209.925, 414, 209.925, tamanhopag);
                        gfx.DrawLine(linhavermelha, 241, 414, 241, tamanhopag);
                        gfx.DrawLine(linhavermelha, 269.25, 414, 269.25, tamanhopag);
                        gfx.DrawLine(linhavermelha, 291.85, 414, 291.85, tamanhopag);
                        gfx.DrawLine(linhavermelha, 315.975, 414, 315.975, tamanhopag);
                        gfx.DrawLine(linhavermelha, 351.175, 414, 351.175, tamanhopag);
                        gfx.DrawLine(linhavermelha, 382.25, 414, 382.25, tamanhopag);
                        gfx.DrawLine(linhavermelha, 416.15, 414, 416.15, tamanhopag);
                        gfx.DrawLine(linhavermelha, 444.4, 414, 444.0, tamanhopag);
                        gfx.DrawLine(linhavermelha, 475.475, 414, 475.475 , tamanhopag);
                        gfx.DrawLine(linhavermelha, 509.375, 414, 509.375, tamanhopag);
                        gfx.DrawLine(linhavermelha, 537.625, 414, 537.625, tamanhopag);
                        gfx.DrawLine(linhavermelha, 557.4, 414, 557.4, tamanhopag);


                        // localY is the top of the next row's text. Rows are drawn at 435, 445,
                        // 455 and so on.
                        double localY = 435;

                        // linhasprod counts rows on the current page only and is reset to 0 at
                        // every break.
                        int linhasprod = 0;

                        // Scans the whole list again and takes this file's rows in list order.
                        // Rows of other files interleaved in the list are skipped, so the order
                        // within a file is kept.
                        foreach (dados_XML_PRODUTOS dados_produtos in DanfeData.lista_dados_XML_PRODUTOS)
                        {
                            if (dados_produtos.Nome_do_arquivo == nfewithBase64Object.Nome_do_arquivo)
                            {
                                linhasprod = linhasprod + 1;
                                // Descriptions longer than 37 characters are cut to their first
                                // 37. A null description throws on Length.
                                string arrumardescricaoproduto = dados_produtos.Descricao__XML;
                                if (arrumardescricaoproduto.Length > 37)
                                {
                                    arrumardescricaoproduto = dados_produtos.Descricao__XML.Substring(0, 37);
                                }

                               
                                // The EAN code is drawn at x 5, left of the table frame, in the
                                // 0.5-point fonth. This happens only when mei differs from the
                                // GetString63 value.
                                if (mei != StringTable.GetString63())
                                {
                                   
                                    gfx.DrawString(dados_produtos.Codigo_EAN_trib_XML, fonth, XBrushes.Black, new XRect(5, localY+2.5, page.Width, page.Height), XStringFormats.TopLeft);
                                }
                                // TrimStart removes leading zeros, so a code 000123 prints as 123.
                                gfx.DrawString(dados_produtos.Codigo__XML.TrimStart(new char[] { '0' }) ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(17, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                // The description uses the 6-point fonty, while the other row
                                // cells use the 5-point fontg.
                                gfx.DrawString(arrumardescricaoproduto, fonty, XBrushes.Black, new XRect(67.85, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_produtos.NCM_XML ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(211.925, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_produtos.CST_XML ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(243, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_produtos.CFOP_XML ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(271.25, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_produtos.uCom_XML ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(293.85, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_produtos.qCom_XML ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(317.975, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                // The unit value uses the GetString14422 format and the thread's
                                // current culture, since no culture is passed. The totals above
                                // use the GetString292 culture instead.
                                gfx.DrawString(dados_produtos.Valor_contabil_unitario_XML.ToString(StringTable.GetString14422()) ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(353.175, localY, page.Width, page.Height), XStringFormats.TopLeft);

                                // The total, IBS/CBS base, CBS and IBS UF values share the
                                // CachedString447 format, also under the current culture.
                                gfx.DrawString(dados_produtos.Valor_contabil_XML.ToString(StringTable.CachedString447()) ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(384.25, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString (dados_produtos.cClassTrib_prod_XML, fontg , XBrushes.Black, new XRect(418.15, localY, page.Width, page.Height), XStringFormats.TopLeft);

                                gfx.DrawString(dados_produtos.VBC_IBSCBS_prod_XML.ToString(StringTable.CachedString447()) ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(446.4, localY, page.Width, page.Height), XStringFormats.TopLeft);

                                gfx.DrawString(  dados_produtos.vCBS_prod_XML.ToString(StringTable.CachedString447()) ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(477.475, localY, page.Width, page.Height), XStringFormats.TopLeft);

                                // For IBS UF, every occurrence of CachedString1193 in the
                                // formatted value is replaced by the GetString16 value before
                                // drawing.
                                gfx.DrawString(dados_produtos.vIBSUF_prod_XML.ToString(StringTable.CachedString447()).Replace(StringTable.CachedString1193(), StringTable.GetString16())  ?? StringTable.GetString16(), fontg, XBrushes.Black, new XRect(511.375, localY, page.Width, page.Height), XStringFormats.TopLeft);

                                // The CBS and IBS UF rates are drawn as stored strings, with no
                                // formatting. These are the narrowest columns, at x 539.625 and
                                // 559.4.
                                gfx.DrawString(dados_produtos.pCBS_prod_XML , fontg, XBrushes.Black, new XRect(539.625, localY, page.Width, page.Height), XStringFormats.TopLeft);
                                gfx.DrawString(dados_produtos.pIBSUF_prod_XML, fontg, XBrushes.Black, new XRect(559.4, localY, page.Width, page.Height), XStringFormats.TopLeft);

                                // Row pitch is 10 points. The check below runs after the row is
                                // drawn, so the break follows the linhas-th row of the page.
                                localY = localY + 10;

                                // Page break. Example with 70 rows for one file: rows 1–28 fill
                                // the first page, and row 28 triggers a break and sets linhas to
                                // 57. Rows 29–70 (42 rows) then fit the second page with no
                                // further break. A file with exactly 28 rows still triggers the
                                // break, which adds a continuation page with a header and an empty
                                // table.
                                if (linhasprod == linhas)
                                {
                                    linhas = 57;
                                    // The information box and footer are drawn only at the first
                                    // break, on gfx before it moves to the new page, so they land
                                    // on the first page. The flag also tells the code after the
                                    // loop not to draw them again.
                                    if (indicador_produtos_XML == StringTable.GetString16())
                                    {
                                        indicador_produtos_XML = StringTable.GetString318();
                                        //INFORMAÇÕES COMPLEMENTARES
                                        gfx.DrawString(StringTable.GetString14423(), fonty, XBrushes.Black, new XRect(15, 765.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawRectangle(XPens.Black, 15, 773.955, 370.07, 45.36);
                                        string  informacoes_complementares = StringTable.GetString16();
                                        string informacoes_complementares1 = StringTable.GetString16();
                                        string informacoes_complementares2 = StringTable.GetString16();
                                        string informacoes_complementares3 = StringTable.GetString16();

                                        int maxLength = 80;
                                        // infCpl_XML and the recipient e-mail are joined by the
                                        // GetString70 separator. String concatenation turns a null
                                        // part into nothing rather than throwing.
                                        string getdescricao = nfewithBase64Object.infCpl_XML + StringTable.GetString70() + nfewithBase64Object.email_Destinatario_XML;
                                        int length = getdescricao.Length;
                                        //Aparece o texto da ordem inicial completo(em ordem)
                                        if (length > 0)
                                        {
                                            // Math.Min keeps each Substring inside the string, so
                                            // a short last piece takes only the remaining
                                            // characters.
                                            informacoes_complementares = getdescricao.Substring(0, Math.Min(length, maxLength));
                                            if (length > maxLength)
                                            {
                                                informacoes_complementares1 = getdescricao.Substring(maxLength, Math.Min(length - maxLength, maxLength));
                                            }
                                            if (length > 2 * maxLength)
                                            {
                                                informacoes_complementares2 = getdescricao.Substring(2 * maxLength, Math.Min(length - 2 * maxLength, maxLength));
                                            }
                                            if (length > 3 * maxLength)
                                            {
                                                informacoes_complementares3 = getdescricao.Substring(3 * maxLength, Math.Min(length - 3 * maxLength, maxLength));
                                            }                                            
                                        }

                                        gfx.DrawString(StringTable.CachedString1195(), fonty, XBrushes.Black, new XRect(15, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(StringTable.GetString14424() + DataAccess.EncryptString_falso(informacoes_complementares), fonty, XBrushes.Black, new XRect(15, 781.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(DataAccess.EncryptString_falso(informacoes_complementares1), fonty, XBrushes.Black, new XRect(15, 788.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(DataAccess.EncryptString_falso(informacoes_complementares2), fonty, XBrushes.Black, new XRect(15, 795.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(DataAccess.EncryptString_falso(informacoes_complementares3), fonty, XBrushes.Black, new XRect(15, 802.955, page.Width, page.Height), XStringFormats.TopLeft);


                                        // y_rodape at 822.315 puts the footer 3 points below the
                                        // information boxes' bottom at 773.955 + 45.36 = 819.315.
                                        double y_rodape = 822.315;
                                        // The right-hand box, 194.93 wide, completes the 565-point
                                        // width beside the 370.07-wide information box.
                                        gfx.DrawRectangle(XPens.Black, 385.07, 773.955, 194.93, 45.36);
                                        //conteudo da caixa
                                        gfx.DrawString(StringTable.GetString14425(), fonty, XBrushes.Black, new XRect(385.07, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                                        // The footer includes the moment the PDF is generated:
                                        // today's date with the GetString68 format and the current
                                        // time with GetString14428. Two runs therefore produce
                                        // different footers.
                                        gfx.DrawString(StringTable.GetString14426() + DateTime.Now.Date.ToString(StringTable.GetString68()) + StringTable.GetString14427()
                                        + DateTime.Now.ToString(StringTable.GetString14428()), fonty, XBrushes.Black, new XRect(15, y_rodape, page.Width, page.Height), XStringFormats.TopLeft);
                                        gfx.DrawString(StringTable.GetString75(),fonty, XBrushes.Black, new XRect(540.45, y_rodape, page.Width, page.Height), XStringFormats.TopLeft);
                                    }

                                    // Resetting the counter starts the count for the new page.
                                    // linhas stays at 57 for every later page of this file.
                                    linhasprod = 0;
                                    // The new page is reachable only through gfx after this point.
                                    // Every later row and footer of this file draws on it until
                                    // the next break.
                                    PdfPage page2 = pdfDocument.AddPage();
                                    gfx = XGraphics.FromPdfPage(page2);

                                    //novo cabecalho DANFE

                                    //----PARTE EMISSOR DO DOCUMENTO

                                    gfx.DrawRectangle(XPens.Black, 15, 20, 460, 30);
                                    // The continuation header repeats the first page's banner,
                                    // frame and emitter blocks at the same coordinates, with ??
                                    // fallbacks added on most fields.
                                    gfx.DrawString(StringTable.GetString14349() + DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Emitente_XML ?? StringTable.GetString16()) + StringTable.GetString14350(), fonty, XBrushes.Black, new XRect(17, 25, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString(StringTable.GetString14351() + nfewithBase64Object.DataEmissao_XML + StringTable.GetString14352() + nfewithBase64Object.vNF_XML.ToString(StringTable.GetString116(), new CultureInfo(StringTable.GetString292())) + StringTable.GetString14353() + DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Destinatario_XML ?? StringTable.GetString16()) + StringTable.GetString69() + DataAccess.EncryptString_falso(nfewithBase64Object.xLgr_Destinatario_XML ?? StringTable.GetString16()) + StringTable.StringAt13099() + nfewithBase64Object.nro_Destinatario_XML + StringTable.GetString70() + DataAccess.EncryptString_falso(nfewithBase64Object.xBairro_Destinatario_XML ?? StringTable.GetString16()) + StringTable.GetString70() + nfewithBase64Object.xMun_Destinatario_XML + StringTable.GetString69() + nfewithBase64Object.UF_Destinatario_XML, fontg, XBrushes.Black, new XRect(17, 35, page.Width, page.Height), XStringFormats.TopLeft);

                                    //caixas referentes ao canhoto da nota

                                    gfx.DrawRectangle(XPens.Black, 15, 50, 460, 20);
                                    gfx.DrawString(StringTable.GetString14354(), fonty, XBrushes.Black, new XRect(17, 51, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14355(), fonty, XBrushes.Black, new XRect(110, 51, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawLine(linhavermelha, 108, 50, 108, 70);

                                    // The dash style set here is the one the pen already has; the
                                    // pen object comes from the first page.
                                    linhatracejada.DashStyle = XDashStyle.Dash;
                                    gfx.DrawLine(linhatracejada, 15, 73, 580, 73);

                                    gfx.DrawRectangle(XPens.Black, 475, 20, 105, 50);

                                    // The number here is always the formatted one, because the
                                    // GetString14357 check used on the first page is not repeated.
                                    // The result is then passed through EncryptString_falso.
                                    string Nnf_pagina = string.Format(StringTable.GetString14356(), int.Parse(nfewithBase64Object.Numero_XML));


                                    gfx.DrawString(StringTable.CachedString938(), fontb, XBrushes.Black, new XRect(500, 25, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(DataAccess.EncryptString_falso(Nnf_pagina) ?? StringTable.GetString16(), fontd, XBrushes.Black, new XRect(490, 40, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14358() + nfewithBase64Object.Serie_XML, fontd, XBrushes.Black, new XRect(500, 50, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 15, 80, 565, 87);

                                    double tamanhotexto = 10;
                                    // Same 30-character rule for the emitter name's size as on the
                                    // first page, again throwing on a null name.
                                    if (nfewithBase64Object.xNome_Emitente_XML.Length > 30)
                                    {
                                        tamanhotexto = 8;
                                    }
                                    XFont fonte2 = new XFont(StringTable.GetString14348(), tamanhotexto, XFontStyle.Bold);

                                    gfx.DrawString(StringTable.GetString14359(), fonty, XBrushes.Black, new XRect(75, 83, page.Width, page.Height), XStringFormats.TopLeft);//Identificação do Emitente
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xNome_Emitente_XML ?? StringTable.GetString16()), fonte2, XBrushes.Black, new XRect(25, 95, page.Width, page.Height), XStringFormats.TopLeft);//NOME EMIT
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xLgr_Emitente_XML ?? StringTable.GetString16()) + StringTable.GetString70() + DataAccess.EncryptString_falso(nfewithBase64Object.nro_Emitente_XML ?? StringTable.GetString16()) + StringTable.GetString70() + DataAccess.EncryptString_falso(nfewithBase64Object.xCpl_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(25, 105, page.Width, page.Height), XStringFormats.TopLeft);//RuaNumero Complemento emit
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xBairro_Emitente_XML ?? StringTable.GetString16()) + StringTable.GetString69() + DataAccess.EncryptString_falso(nfewithBase64Object.CEP_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(25, 115, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.xMun_Emitente_XML ?? StringTable.GetString16()) + StringTable.GetString69() + nfewithBase64Object.UF_Emitente_XML + StringTable.GetString14360() + DataAccess.EncryptString_falso(nfewithBase64Object.fone_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(25, 125, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 240, 80, 100, 87);

                                    gfx.DrawString(StringTable.GetString14361(), fonta, XBrushes.Black, new XRect(260, 83, page.Width, page.Height), XStringFormats.TopLeft);//DANFE
                                    gfx.DrawString(StringTable.GetString14362(), fonty, XBrushes.Black, new XRect(245, 100, page.Width, page.Height), XStringFormats.TopLeft);//Documento Auxiliar da Nota
                                    gfx.DrawString(StringTable.GetString14363(), fonty, XBrushes.Black, new XRect(255, 108, page.Width, page.Height), XStringFormats.TopLeft);//Fiscal Eletrônica

                                    gfx.DrawRectangle(XPens.Black, 320, 115, 15, 15);
                                    gfx.DrawString(StringTable.GetString102(), fonty, XBrushes.Black, new XRect(325, 118, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString(StringTable.GetString14364(), fonty, XBrushes.Black, new XRect(245, 120, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14365(), fonty, XBrushes.Black, new XRect(245, 130, page.Width, page.Height), XStringFormats.TopLeft);

                                    // int.Parse throws on non-numeric input, which ends the batch
                                    // even though the first page has already been drawn.
                                    string Nnf2_pagina = string.Format(StringTable.GetString14356(), int.Parse(nfewithBase64Object.Numero_XML ?? StringTable.GetString16()));

                                    gfx.DrawString(Nnf2_pagina ?? StringTable.GetString16(), fontd, XBrushes.Black, new XRect(250, 140, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14358() + nfewithBase64Object.Serie_XML, fontd, XBrushes.Black, new XRect(250, 150, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14366(), fonty, XBrushes.Black, new XRect(250, 157, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawRectangle(XPens.Black, 340, 120, 240, 30);

                                    // The barcode is redrawn on each continuation page with the
                                    // same best-effort catch.
                                    try
                                    {
                                        Barcode barcode = new Barcode();
                                        // criarcodigo de barra 
                                        Image imagecodbarra = barcode.Encode(TYPE.CODE128, DataAccess.EncryptString_falso(nfewithBase64Object.Chave_XML) ?? StringTable.GetString16(), 300, 150);

                                        //Salvando imagem do código de barras em memória
                                        byte[] bytes;
                                        using (MemoryStream ms = new MemoryStream())
                                        {
                                            imagecodbarra.Save(ms, ImageFormat.Jpeg);
                                            bytes = ms.ToArray();
                                        }
                                        //Exibindo imagem em XImage a partir do array de bytes
                                        using (MemoryStream ms = new MemoryStream(bytes))
                                        {
                                            XImage imagemcodbarra = XImage.FromStream(ms);
                                            gfx.DrawImage(imagemcodbarra, 341, 83, 238, 35);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }

                                    //----PARTE EMITENTE
                                    gfx.DrawString(StringTable.GetString14367(), fonty, XBrushes.Black, new XRect(343, 122, page.Width, page.Height), XStringFormats.TopLeft);//tipo de nota
                                    // The key text and the labels around it use the same positions
                                    // as on the first page, so the barcode box reads the same on
                                    // every page.
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.Chave_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(346, 138, page.Width, page.Height), XStringFormats.TopLeft);//chave acesso
                                    gfx.DrawString(StringTable.GetString14368(), fonty, XBrushes.Black, new XRect(370, 152, page.Width, page.Height), XStringFormats.TopLeft);//tipo autorizacao
                                    gfx.DrawString(StringTable.GetString14369(), fonty, XBrushes.Black, new XRect(360, 159, page.Width, page.Height), XStringFormats.TopLeft);//Consulta de autenticidade no portal nacional da NF-e

                                    gfx.DrawRectangle(XPens.Black, 15, 167, 325, 20);
                                    gfx.DrawString(StringTable.GetString14370(), fonty, XBrushes.Black, new XRect(17, 168, page.Width, page.Height), XStringFormats.TopLeft);//Natureza da Operação
                                    gfx.DrawString(nfewithBase64Object.natOp_XML ?? StringTable.GetString16(), fontc, XBrushes.Black, new XRect(133, 175, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 340, 167, 240, 20);
                                    gfx.DrawString(StringTable.GetString14371(), fonty, XBrushes.Black, new XRect(342, 168, page.Width, page.Height), XStringFormats.TopLeft);//Protocolo de Autorização de Uso
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.nProt) + StringTable.GetString69() + nfewithBase64Object.dhRecbto, fonty, XBrushes.Black, new XRect(370, 177, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 15, 187, 142, 20);
                                    gfx.DrawString(StringTable.GetString57(), fonty, XBrushes.Black, new XRect(17, 188, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IE_Emitente_XML ?? StringTable.GetString16()), fontc, XBrushes.Black, new XRect(70, 196, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 157, 187, 142, 20);
                                    gfx.DrawString(StringTable.GetString14372(), fonty, XBrushes.Black, new XRect(157, 188, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Municipal
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IM_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(157, 196, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 299, 187, 141, 20);
                                    gfx.DrawString(StringTable.GetString14373(), fonty, XBrushes.Black, new XRect(299, 188, page.Width, page.Height), XStringFormats.TopLeft);//Inscrição Estadual do Substituto Tributário
                                    gfx.DrawString(DataAccess.EncryptString_falso(nfewithBase64Object.IEST_Emitente_XML ?? StringTable.GetString16()), fonty, XBrushes.Black, new XRect(299, 196, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawRectangle(XPens.Black, 440, 187, 140, 20);
                                    // Same CNPJ/CPF masking for the emitter, repeated for the
                                    // continuation header.
                                    string CNPJ_emi_pagina = StringTable.GetString16();
                                    if (nfewithBase64Object.CNPJ_Emitente_XML.Length == 14)
                                    {
                                        CNPJ_emi_pagina = string.Format(StringTable.GetString13596(), long.Parse(nfewithBase64Object.CNPJ_Emitente_XML));// coloca uma mascara de CNPJ
                                    }

                                    if (nfewithBase64Object.CNPJ_Emitente_XML.Length == 11)
                                    {
                                        CNPJ_emi_pagina = string.Format(StringTable.GetString14374(), long.Parse(nfewithBase64Object.CNPJ_Emitente_XML));// coloca uma mascara de Cpf
                                    }
                                    gfx.DrawString(StringTable.GetString14375(), fonty, XBrushes.Black, new XRect(440, 188, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF
                                    gfx.DrawString(DataAccess.EncryptString_falso(CNPJ_emi_pagina), fontc, XBrushes.Black, new XRect(470, 196, page.Width, page.Height), XStringFormats.TopLeft);//CNPJ / CPF

                                    //----PARTE EMITENTE

                                    gfx.DrawString(StringTable.GetString14411(), fonty, XBrushes.Black, new XRect(15, 210, page.Width, page.Height), XStringFormats.TopLeft);
                                    // The continuation table header sits at y 220, 195 points
                                    // higher than on the first page, because the recipient, totals
                                    // and transport blocks are not repeated.
                                    gfx.DrawString(StringTable.GetString14412(), fontg, XBrushes.Black, new XRect(15, 220, page.Width, page.Height), XStringFormats.TopLeft);//Código
                                    gfx.DrawString(StringTable.GetString14413(), fonty, XBrushes.Black, new XRect(88.45, 220, page.Width, page.Height), XStringFormats.TopLeft);//Código EAN Tributável                          
                                    gfx.DrawString(StringTable.GetString14414(), fontg, XBrushes.Black, new XRect(215.575, 220, page.Width, page.Height), XStringFormats.TopLeft);//NCM/SH
                                    gfx.DrawString(StringTable.GetString14415(), fontg, XBrushes.Black, new XRect(243.825, 220, page.Width, page.Height), XStringFormats.TopLeft);//CST
                                    gfx.DrawString(StringTable.CachedString922(), fontg, XBrushes.Black, new XRect(272.075, 220, page.Width, page.Height), XStringFormats.TopLeft);//CFOP
                                    gfx.DrawString(StringTable.GetString14070(), fontg, XBrushes.Black, new XRect(294.675, 220, page.Width, page.Height), XStringFormats.TopLeft);//Unid
                                    gfx.DrawString(StringTable.GetString14071(), fontg, XBrushes.Black, new XRect(317.275, 220, page.Width, page.Height), XStringFormats.TopLeft);//Qtd

                                    gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(356.825, 220, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                                    gfx.DrawString(StringTable.GetString14417(), fontg, XBrushes.Black, new XRect(356.825, 226, page.Width, page.Height), XStringFormats.TopLeft);//Unitário

                                    gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(390.725, 220, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                                    gfx.DrawString(StringTable.GetString14091(), fontg, XBrushes.Black, new XRect(390.725, 226, page.Width, page.Height), XStringFormats.TopLeft);//Total

                                    // From x 418.975 rightward, this header uses different label
                                    // strings from the first page (GetString14418, StringAt1384,
                                    // GetString13706). The row values drawn under them are the
                                    // same fields as on the first page.
                                    gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(418.975, 220, page.Width, page.Height), XStringFormats.TopLeft);//Valor
                                    gfx.DrawString(StringTable.GetString14418(), fontg, XBrushes.Black, new XRect(418.975, 226, page.Width, page.Height), XStringFormats.TopLeft);//BC
                                    gfx.DrawString(StringTable.GetString14419(), fontg, XBrushes.Black, new XRect(450.05, 220, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.StringAt1384(), fontg, XBrushes.Black, new XRect(450.05, 226, page.Width, page.Height), XStringFormats.TopLeft);

                                    gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(481.125, 220, page.Width, page.Height), XStringFormats.TopLeft);//Val
                                    gfx.DrawString(StringTable.StringAt1384(), fontg, XBrushes.Black, new XRect(481.125, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14416(), fontg, XBrushes.Black, new XRect(515.025, 220, page.Width, page.Height), XStringFormats.TopLeft);//Val
                                    gfx.DrawString(StringTable.GetString13706(), fontg, XBrushes.Black, new XRect(515.025, 226, page.Width, page.Height), XStringFormats.TopLeft);//IPI
                                    gfx.DrawString(StringTable.GetString14420(), fontg, XBrushes.Black, new XRect(540.45, 220, page.Width, page.Height), XStringFormats.TopLeft);//ALIQ
                                    gfx.DrawString(StringTable.StringAt1384(), fontg, XBrushes.Black, new XRect(540.45, 226, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(StringTable.GetString14421(), fontg, XBrushes.Black, new XRect(560.225, 220, page.Width, page.Height), XStringFormats.TopLeft);//ALIQ
                                    gfx.DrawString(StringTable.GetString13706(), fontg, XBrushes.Black, new XRect(560.225, 226, page.Width, page.Height), XStringFormats.TopLeft);//IPI


                                    //-linha preta em volta da caixa
                                    tamanhopag = 819;
                                    // Frame from 219 down to tamanhopag, now 819, a height of 600.
                                    // tamanhopag keeps 819 for any later breaks of this file.
                                    gfx.DrawRectangle(XPens.Black, 15, 219, 565, tamanhopag - 219);


                                    //linhas dividindo a tabela
                                    gfx.DrawLine(linhavermelha, 15, 235, 580, 235);//linha dividindo o cabecalho

                                    // Same fourteen divider x values as on the first page, now
                                    // spanning 219 to 819.
                                    gfx.DrawLine(linhavermelha, 65.85, 219, 65.85, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 209.925, 219, 209.925, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 241, 219, 241, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 269.25, 219, 269.25, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 291.85, 219, 291.85, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 315.975, 219, 315.975, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 351.175, 219, 351.175, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 382.25, 219, 382.25, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 416.15, 219, 416.15, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 444.4, 219, 444.0, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 475.475, 219, 475.475, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 509.375, 219, 509.375, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 537.625, 219, 537.625, tamanhopag);
                                    gfx.DrawLine(linhavermelha, 557.4, 219, 557.4, tamanhopag);



                                    // Rows restart at 240, below the divider at 235. With 57 rows
                                    // the last one is drawn at 240 + 56 × 10 = 800, inside the 819
                                    // bottom.
                                    localY = 240;

                                    // Each continuation page gets the date/time footer at the same
                                    // y as the first page, but no information box.
                                    double y_final = 822.315;
                                    gfx.DrawString(StringTable.GetString14426() + DateTime.Now.Date.ToString(StringTable.GetString68()) + StringTable.GetString14427()
                                             + DateTime.Now.ToString(StringTable.GetString14428()), fonty, XBrushes.Black, new XRect(15, y_final, page.Width, page.Height), XStringFormats.TopLeft);
                                    // The GetString75 text sits at the right end of every footer;
                                    // no page number or page count is computed.
                                    gfx.DrawString(StringTable.GetString75(), fonty, XBrushes.Black, new XRect(540.45, y_final, page.Width, page.Height), XStringFormats.TopLeft);
                                }
                            }
                        }
                        // Reached after all rows of the file. If no break fired, the information
                        // box and footer go on the single page here. Otherwise the first break
                        // already drew them on the first page.
                        if (indicador_produtos_XML == StringTable.GetString16())
                        {
                            //INFORMAÇÕES COMPLEMENTARES
                            gfx.DrawString(StringTable.GetString14423(), fonty, XBrushes.Black, new XRect(15, 765.955, page.Width, page.Height), XStringFormats.TopLeft);
                            // This block repeats the one in the break branch with the same
                            // coordinates. Changes to the box layout or to the 80-character split
                            // must be made in both.
                            gfx.DrawRectangle(XPens.Black, 15, 773.955, 370.07, 45.36);
                            string informacoes_complementares = StringTable.GetString16();
                            string informacoes_complementares1 = StringTable.GetString16();
                            string informacoes_complementares2 = StringTable.GetString16();
                            string informacoes_complementares3 = StringTable.GetString16();

                            int maxLength = 80;
                            // Same 80-character, four-line split as in the break branch. Text past
                            // 320 characters is dropped.
                            string getdescricao = nfewithBase64Object.infCpl_XML + StringTable.GetString70() + nfewithBase64Object.email_Destinatario_XML;
                            int length = getdescricao.Length;
                            //Aparece o texto da ordem inicial completo(em ordem)
                            if (length > 0)
                            {
                                informacoes_complementares = getdescricao.Substring(0, Math.Min(length, maxLength));
                                if (length > maxLength)
                                {
                                    informacoes_complementares1 = getdescricao.Substring(maxLength, Math.Min(length - maxLength, maxLength));
                                }
                                if (length > 2 * maxLength)
                                {
                                    informacoes_complementares2 = getdescricao.Substring(2 * maxLength, Math.Min(length - 2 * maxLength, maxLength));
                                }
                                if (length > 3 * maxLength)
                                {
                                    informacoes_complementares3 = getdescricao.Substring(3 * maxLength, Math.Min(length - 3 * maxLength, maxLength));
                                }
                            }

                            gfx.DrawString(StringTable.CachedString1195(), fonty, XBrushes.Black, new XRect(15, 774.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(StringTable.GetString14424() + DataAccess.EncryptString_falso(informacoes_complementares), fonty, XBrushes.Black, new XRect(15, 781.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(DataAccess.EncryptString_falso(informacoes_complementares1), fonty, XBrushes.Black, new XRect(15, 788.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(DataAccess.EncryptString_falso(informacoes_complementares2), fonty, XBrushes.Black, new XRect(15, 795.955, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(DataAccess.EncryptString_falso(informacoes_complementares3), fonty, XBrushes.Black, new XRect(15, 802.955, page.Width, page.Height), XStringFormats.TopLeft);

                            // The right-hand box is drawn after the text lines here, but it does
                            // not overlap them, so the drawing order does not change the result.
                            gfx.DrawRectangle(XPens.Black, 385.07, 773.955, 194.93, 45.36);

                            //conteudo da caixa
                            gfx.DrawString(StringTable.GetString14425(), fonty, XBrushes.Black, new XRect(385.07, 774.955, page.Width, page.Height), XStringFormats.TopLeft);

                            // Same footer position, 822.315, as in the break branch and on the
                            // continuation pages.
                            double y_final = 822.315;

                            gfx.DrawString(StringTable.GetString14426() + DateTime.Now.Date.ToString(StringTable.GetString68()) + StringTable.GetString14427()
                                        + DateTime.Now.ToString(StringTable.GetString14428()), fonty, XBrushes.Black, new XRect(15, y_final, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(StringTable.GetString75(), fonty, XBrushes.Black, new XRect(540.45, y_final, page.Width, page.Height), XStringFormats.TopLeft);
                        }
                    }
                }
            }
            catch (Exception exxx)
            {
                // The message joins the exception text and stack trace between table strings.
                // MessageBox.Show is modal, so the call returns only after the user closes the
                // box. Files after the failing one are not drawn.
                string message = StringTable.GetString87() + exxx.Message + StringTable.GetString88() + exxx.StackTrace;
                MessageBox.Show(message, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
