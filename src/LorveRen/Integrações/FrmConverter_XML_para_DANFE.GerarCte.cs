/*
 * Builds PDF pages from parsed XML records. For each record in CteData.lista_dados_XML_CTE it
 * applies two filters, then appends a page to the shared pdfDocument and draws a fixed layout of
 * rules, StringTable captions, record fields and a Code 128 barcode at absolute coordinates. The
 * first filter applies only when lista_Notas_no_sped has entries, and then keeps only records
 * whose IDE_nCT appears in it. The second skips records whose Nome_do_arquivo is already in
 * lista_XML_ja_na_lista_cte, which grows by one entry after each finished page. pdfDocument and
 * both lists are members of the form that must exist before GerarCte runs, and this method does
 * not save the document. A record that throws loses its partial page and shows an error dialog,
 * and processing goes on with the next record.
 */
using BarcodeLib;
using PdfSharp.Drawing;
using Resources;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

namespace LorveRen.Integrações
{
public partial class FrmConverter_XML_para_DANFE : Form
{
    /// <summary>
    /// Returns nothing. Its results are the pages appended to pdfDocument and the entries added to
    /// lista_XML_ja_na_lista_cte, so callers read those after it returns.
    /// </summary>
    public void GerarCte()
    {
        // Starts true so that, when lista_Notas_no_sped is empty, every record passes the first
        // filter. The block below rewrites it for each record only when that list has entries.
        bool Validar = true;
        // Records are handled one at a time in list order, so page order in pdfDocument follows
        // this list. An empty list leaves pdfDocument untouched.
        foreach (LorveRen.W_classes.Classe_CTE.dados_XML_CTE item in CteData.lista_dados_XML_CTE)
        {
        // The try sits inside the loop, so a record that throws shows its own message and the loop
        // moves on to the next record. AddPage runs before any drawing; a record that fails
        // mid-layout has its partly drawn page removed again in the catch.
        int paginas_antes = pdfDocument.PageCount;
        try
        {
            // A non-empty list switches the method into filtering mode, where only records whose
            // IDE_nCT appears as a chave are drawn.
            if (lista_Notas_no_sped.Count() > 0)
            {
                // Reset for each record so that a match found for the previous record cannot let
                // this one through.
                Validar = false;

                // Matches chave against IDE_nCT alone. Series and issuer are not compared, so any
                // record sharing a listed number passes. Find returns the first match or null.
                Notas_no_sped Achar_nota = lista_Notas_no_sped.Find(X => { return X.chave == item.IDE_nCT; });

                // A match re-enables drawing. Without a match Validar stays false and the record
                // is skipped silently, with no page and no message.
                if (Achar_nota != null)
                {
                    Validar = true;
                }
            }

            if (Validar)
            {
                // Validar_duplo acts as a two-state marker. It starts at StringTable.GetString16()
                // and is switched to GetString318() once a recorded file name matches, and the
                // test below draws only while it still holds the starting value.
                string Validar_duplo = StringTable.GetString16();

                // Scans every recorded name without stopping at the first match. String == is an
                // ordinal, case-sensitive comparison, so names that differ only in case count as
                // different files.
                foreach (XML_ja_na_lista_cte item2 in lista_XML_ja_na_lista_cte)
                {
                    if (item2.Nome_do_arquivo == item.Nome_do_arquivo)
                    {
                        Validar_duplo = StringTable.GetString318();
                    }
                }

                // A record whose file name is already listed is skipped with no page and no
                // message, the same as a record that fails the first filter.
                if (Validar_duplo == StringTable.GetString16())
                {

                    // PdfSharp gives a new page its default size. Every coordinate below is in
                    // points from the top-left corner, the XGraphics default, with x growing to
                    // the right and y growing downward.
                    PdfSharp.Pdf.PdfPage page = pdfDocument.AddPage();

                    // Get an XGraphics object for drawing
                    XGraphics gfx = XGraphics.FromPdfPage(page);

                    // Create a font
                    XFont font = new XFont(StringTable.GetString14348(), 14, XFontStyle.Bold);
                    // Every font uses the family name from StringTable.GetString14348(); only size
                    // and weight differ. Captions mostly use fonte9 (5 pt regular) and values
                    // mostly use fonte3_Negrito (5 pt bold), so the two differ only in weight.
                    // fonte4 (8 pt bold), fonte6 (6 pt bold) and fonte4_valor_campo (4 pt regular)
                    // mark a few larger or smaller items.
                    XFont fonte3 = new XFont(StringTable.GetString14348(), 10, XFontStyle.Bold);
                    XFont fonte2 = new XFont(StringTable.GetString14348(), 8, XFontStyle.Regular);
                    XFont fonte4 = new XFont(StringTable.GetString14348(), 8, XFontStyle.Bold);
                    XFont fonte5 = new XFont(StringTable.GetString14348(), 6, XFontStyle.Regular);
                    XFont fonte6 = new XFont(StringTable.GetString14348(), 6, XFontStyle.Bold);
                    XFont fonte7 = new XFont(StringTable.GetString14348(), 8, XFontStyle.Regular);
                    XFont fonte8 = new XFont(StringTable.GetString14348(), 6, XFontStyle.Regular);

                    XFont fonte9 = new XFont(StringTable.GetString14348(), 5, XFontStyle.Regular);

                    XFont fonte3_Negrito = new XFont(StringTable.GetString14348(), 5, XFontStyle.Bold);

                    XFont fonte4_valor_campo = new XFont(StringTable.GetString14348(), 4, XFontStyle.Regular);

                    // Width 0 asks the PDF viewer for the thinnest line the output device can
                    // draw, so these rules stay hairline at any zoom. The outer border uses
                    // XPens.Black instead.
                    XPen linhas = new XPen(XColors.Black, 0);

                    // Outer border with origin (15, 16.953) and size 570 × 810, so its right edge
                    // is x 585 and its bottom is y 826.953, the same limits the rules below run
                    // to. Many y values in this layout are whole multiples of 2.8255, for example
                    // 234.5165 = 83 × 2.8255. Many x values are multiples of 2.925, for example
                    // 292.5 = 100 × 2.925.
                    gfx.DrawRectangle(XPens.Black, 15, 16.953, 570, 810);

                    // Twelve full-width rules from x 15 to 585 cut the page into horizontal bands.
                    // Text is placed later by absolute y values chosen to fall between these
                    // rules, so moving a rule means moving the matching DrawString calls by hand.
                    gfx.DrawLine(linhas, 15, 234.5165, 585, 234.5165);
                    gfx.DrawLine(linhas, 15, 257.1205, 585, 257.1205);
                    gfx.DrawLine(linhas, 15, 307.9795, 585, 307.9795);
                    gfx.DrawLine(linhas, 15, 361.664, 585, 361.664);
                    gfx.DrawLine(linhas, 15, 389.919, 585, 389.919);
                    gfx.DrawLine(linhas, 15, 409.6975, 585, 409.6975);
                    gfx.DrawLine(linhas, 15, 435.127, 585, 435.127);
                    gfx.DrawLine(linhas, 15, 502.939, 585, 502.939);
                    gfx.DrawLine(linhas, 15, 539.6705, 585, 539.6705);
                    gfx.DrawLine(linhas, 15, 686.5965, 585, 686.5965);
                    gfx.DrawLine(linhas, 15, 734.63, 585, 734.63);
                    gfx.DrawLine(linhas, 15, 768.536, 585, 768.536);

                    // Each DrawString uses an XRect whose top-left corner is the text anchor. The
                    // page.Width × page.Height size only gives the text room and does not wrap it,
                    // so long values run on to the right over neighbouring cells.
                    gfx.DrawString(StringTable.GetString14429(), fonte9, XBrushes.Black, new XRect(17, 18, page.Width, page.Height), XStringFormats.TopLeft);
                    gfx.DrawLine(linhas, 15, 25.4295, 585, 25.4295);
                    gfx.DrawString(StringTable.GetString14430(), fonte9, XBrushes.Black, new XRect(17, 28.255, page.Width, page.Height), XStringFormats.TopLeft);
                    gfx.DrawString(StringTable.GetString14431(), fonte9, XBrushes.Black, new XRect(17, 45.208, page.Width, page.Height), XStringFormats.TopLeft);

                    // fonte4 (8 pt bold) makes this caption larger than the 5 pt text around it in
                    // the header box.
                    gfx.DrawString(StringTable.GetString14432(), fonte4, XBrushes.Black, new XRect(535.275, 28.255, page.Width, page.Height), XStringFormats.TopLeft);
                    gfx.DrawString(StringTable.GetString14433(), fonte9, XBrushes.Black, new XRect(508.95, 39.557, page.Width, page.Height), XStringFormats.TopLeft);
                    // IDE_nCT and IDE_serie appear here in the top-right header and again in the
                    // row at y 115.8455. A null field falls back to StringTable.GetString16() in
                    // both places.
                    gfx.DrawString(item.IDE_nCT ?? StringTable.GetString16(), fonte9, XBrushes.Black, new XRect(555.75, 39.557, page.Width, page.Height), XStringFormats.TopLeft);
                    gfx.DrawString(StringTable.GetString14434(), fonte9, XBrushes.Black, new XRect(529.425, 50.859, page.Width, page.Height), XStringFormats.TopLeft);
                    gfx.DrawString(item.IDE_serie ?? StringTable.GetString16(), fonte9, XBrushes.Black, new XRect(546.975, 50.859, page.Width, page.Height), XStringFormats.TopLeft);


                    // Header box from y 25.4295 to 59.3355. A rule at 39.557 crosses only the
                    // first column, and vertical dividers at x 146.25, 292.5 and 497.25 give four
                    // cells.
                    gfx.DrawLine(linhas, 15, 39.557, 146.25, 39.557);
                    gfx.DrawLine(linhas, 146.25, 25.4295, 146.25, 59.3355);
                    gfx.DrawLine(linhas, 292.5, 25.4295, 292.5, 59.3355);
                    gfx.DrawLine(linhas, 497.25, 25.4295, 497.25, 59.3355);
                    gfx.DrawLine(linhas, 15, 59.3355, 585, 59.3355);
                    // The gap between 59.3355 and 64.9865 is a blank strip 5.651 points tall (2 ×
                    // 2.8255) that separates the header box from the block below.
                    gfx.DrawLine(linhas, 15, 64.9865, 585, 64.9865);

                    // In the block below the strip, x 254.475 splits off a left column that runs
                    // down to the 234.5165 rule. On the right side, x 456.3 divides the top cell
                    // down to y 98.8925.
                    gfx.DrawLine(linhas, 456.3, 64.9865, 456.3, 98.8925);
                    gfx.DrawLine(linhas, 254.475, 64.9865, 254.475, 234.5165);
                    gfx.DrawLine(linhas, 254.475, 98.8925, 585, 98.8925);
                    // This row runs from 98.8925 to 127.1475, with dividers at 289.575, 321.75,
                    // 380.25, 412.425 and 497.25. The captions at y 101.718 and the values at
                    // 115.8455 are placed one per cell, starting at x 257.4.
                    gfx.DrawLine(linhas, 289.575, 98.8925, 289.575, 127.1475);
                    gfx.DrawLine(linhas, 321.75, 98.8925, 321.75, 127.1475);
                    gfx.DrawLine(linhas, 380.25, 98.8925, 380.25, 127.1475);
                    gfx.DrawLine(linhas, 412.425, 98.8925, 412.425, 127.1475);
                    gfx.DrawLine(linhas, 497.25, 98.8925, 497.25, 127.1475);
                    gfx.DrawLine(linhas, 254.475, 127.1475, 585, 127.1475);

                    // Rules at 163.879, 186.483 and 211.9125 span the full width. x 119.925 splits
                    // only the first two of those rows, separating the IDE_tpCTe value (x 49.725)
                    // from the IDE_tpServ value (x 169.65).
                    gfx.DrawLine(linhas, 15, 163.879, 585, 163.879);
                    gfx.DrawLine(linhas, 119.925, 163.879, 119.925, 211.9125);
                    gfx.DrawLine(linhas, 15, 186.483, 585, 186.483);
                    gfx.DrawLine(linhas, 15, 211.9125, 585, 211.9125);

                    // In the band 389.919–409.6975, dividers at 327.6 and 470.925 make three
                    // cells. They match the infCTeNorm_proPred value at x 17, the caption at
                    // 333.45 and infCTeNorm_vCarga at 473.85.
                    gfx.DrawLine(linhas, 327.6, 389.919, 327.6, 409.6975);
                    gfx.DrawLine(linhas, 470.925, 389.919, 470.925, 409.6975);

                    // The band 409.6975–435.127 is split at 67.275, 140.4, 210.6, 266.175 and
                    // 315.9. To the right of 315.9, a sub-rule at 418.174 and dividers at 386.1
                    // and 500.175 form a second tier of cells.
                    gfx.DrawLine(linhas, 67.275, 409.6975, 67.275, 435.127);
                    gfx.DrawLine(linhas, 140.4, 409.6975, 140.4, 435.127);
                    gfx.DrawLine(linhas, 210.6, 409.6975, 210.6, 435.127);
                    gfx.DrawLine(linhas, 266.175, 409.6975, 266.175, 435.127);
                    gfx.DrawLine(linhas, 315.9, 409.6975, 315.9, 435.127);

                    gfx.DrawLine(linhas, 315.9, 418.174, 585, 418.174);
                    gfx.DrawLine(linhas, 386.1, 418.174, 386.1, 435.127);
                    gfx.DrawLine(linhas, 500.175, 418.174, 500.175, 435.127);

                    // The band 447.84175–502.939 holds the VPREST name/value pairs; its top y is a
                    // half step, 158.5 × 2.8255. Dividers at 160.875, 327.6 and 506.025 make three
                    // pair columns plus a right-hand cell, which 477.5095 splits into an upper and
                    // a lower half.
                    gfx.DrawLine(linhas, 15, 447.84175, 585, 447.84175);
                    gfx.DrawLine(linhas, 160.875, 447.84175, 160.875, 502.939);
                    gfx.DrawLine(linhas, 327.6, 447.84175, 327.6, 502.939);
                    gfx.DrawLine(linhas, 506.025, 447.84175, 506.025, 502.939);
                    gfx.DrawLine(linhas, 506.025, 477.5095, 585, 477.5095);

                    // The band 514.241–539.6705 gets six cells for the imp_ captions and values.
                    // Its dividers line up with the caption x values 166.725, 248.625 and 330.525,
                    // and sit just left of the captions at 415.35 and 497.25.
                    gfx.DrawLine(linhas, 15, 514.241, 585, 514.241);
                    gfx.DrawLine(linhas, 166.725, 514.241, 166.725, 539.6705);
                    gfx.DrawLine(linhas, 248.625, 514.241, 248.625, 539.6705);
                    gfx.DrawLine(linhas, 330.525, 514.241, 330.525, 539.6705);
                    gfx.DrawLine(linhas, 412.425, 514.241, 412.425, 539.6705);
                    gfx.DrawLine(linhas, 495.7875, 514.241, 495.7875, 539.6705);

                    // From 550.9725 down to 686.5965, x 307.125 splits the area into two halves,
                    // each with its own three column captions at y 553.798. Rows from
                    // infCTeNorm_chave are drawn only in the left half.
                    gfx.DrawLine(linhas, 15, 550.9725, 585, 550.9725);
                    gfx.DrawLine(linhas, 307.125, 550.9725, 307.125, 686.5965);


                    // The rule at 696.48575 closes a thin band under the 686.5965 rule; that band
                    // holds the caption drawn at y 689.422.
                    gfx.DrawLine(linhas, 15, 696.48575, 585, 696.48575);

                    // The band 743.1065–768.536 is split at 147.7125, 225.225 and 312.975, and the
                    // captions at y 748.7575 sit in its first three cells.
                    gfx.DrawLine(linhas, 15, 743.1065, 585, 743.1065);
                    gfx.DrawLine(linhas, 147.7125, 743.1065, 147.7125, 768.536);
                    gfx.DrawLine(linhas, 225.225, 743.1065, 225.225, 768.536);
                    gfx.DrawLine(linhas, 312.975, 743.1065, 312.975, 768.536);

                    // Below 768.536, a rule at 777.0125 and a vertical at 438.75 that runs to the
                    // border bottom at 826.953 divide the footer area. The caption at (488.475,
                    // 770.187) sits to the right of that vertical.
                    gfx.DrawLine(linhas, 15, 777.0125, 585, 777.0125);
                    gfx.DrawLine(linhas, 438.75, 768.536, 438.75, 826.953);


                    // The vertical at 295.425, from 234.5165 to 361.664, splits the party blocks.
                    // The REM and exped fields are drawn left of it, and the DEST and RECEB fields
                    // right of it.
                    gfx.DrawLine(linhas, 295.425, 234.5165, 295.425, 361.664);

                    // Caption in the right column just under the 211.9125 rule. The value it
                    // labels is drawn on the next line at y 227.45275.
                    gfx.DrawString(StringTable.GetString14371(), fonte9, XBrushes.Black, new XRect(254.475, 211.9125, page.Width, page.Height), XStringFormats.TopLeft);

                    // The value joins infCTeNorm_nProt, a GetString69 separator and
                    // infCTeNorm_dhRecbto reformatted with the GetString127 pattern.
                    // DateTime.Parse uses the current culture and throws on null or unparseable
                    // text. That sends the whole record to the catch below, which removes its page
                    // and shows a message.
                    gfx.DrawString(DataAccess.EncryptString_falso(item.infCTeNorm_nProt + StringTable.GetString69() + DateTime.Parse(item.infCTeNorm_dhRecbto).ToString(StringTable.GetString127())), fonte3_Negrito, XBrushes.Black, new XRect(353.925, 227.45275, page.Width, page.Height), XStringFormats.TopLeft);


                    // Captions in this row sit at y 166.7045, one 2.8255 step below the 163.879
                    // rule. Values sit a further 8.4765 lower, at 175.181, and the same
                    // caption-to-value offset is used across the row.
                    gfx.DrawString(StringTable.GetString14435(),
                  fonte9, XBrushes.Black,
                  new XRect(40.95, 166.7045, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // The null fallback is applied before EncryptString_falso, so that call never
                    // receives a null IDE_tpCTe.
                    gfx.DrawString(DataAccess.EncryptString_falso(item.IDE_tpCTe ?? StringTable.GetString16()),
                  fonte3_Negrito, XBrushes.Black,
                  new XRect(49.725, 175.181, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14436(),
                  fonte9, XBrushes.Black,
                  new XRect(149.175, 166.7045, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // IDE_tpServ is drawn as stored, without passing through EncryptString_falso.
                    gfx.DrawString(item.IDE_tpServ ?? StringTable.GetString16(),
                  fonte3_Negrito, XBrushes.Black,
                  new XRect(169.65, 175.181, page.Width, page.Height),
                  XStringFormats.TopLeft);



                    // Caption for the grouped key string that is built next and drawn at (310,
                    // 175.181).
                    gfx.DrawString(StringTable.GetString14367(),
                   fonte9, XBrushes.Black,
                   new XRect(257.4, 166.7045, page.Width, page.Height),
                   XStringFormats.TopLeft);

                    // Numero_chave cuts infCteComp_chCTe into 15 groups of lengths 2, 4, 2, 3, 3,
                    // 4, 2, 2, 3, 3, 3, 3, 3, 3, 4, joined by GetString64, GetString65 or
                    // GetString66. The groups start at offsets 0, 2, 6, 8, 11, 14, 18, 20, 22, 25,
                    // 28, 31, 34, 37 and 40, and end at character 44. A null key, or one shorter
                    // than 44 characters, throws and the record lands in the catch. Characters
                    // past the 44th are dropped.
                    string Numero_chave = item.infCteComp_chCTe.Substring(0, 2) + StringTable.GetString64() + item.infCteComp_chCTe.Substring(2, 4) + StringTable.GetString64()
                        + item.infCteComp_chCTe.Substring(6, 2) + StringTable.GetString64() + item.infCteComp_chCTe.Substring(8, 3) + StringTable.GetString64()
                        + item.infCteComp_chCTe.Substring(11, 3) + StringTable.GetString65() + item.infCteComp_chCTe.Substring(14, 4) + StringTable.GetString66()
                        + item.infCteComp_chCTe.Substring(18, 2) + StringTable.GetString66() + item.infCteComp_chCTe.Substring(20, 2) + StringTable.GetString66()
                        + item.infCteComp_chCTe.Substring(22, 3) + StringTable.GetString64() + item.infCteComp_chCTe.Substring(25, 3) + StringTable.GetString64()
                        + item.infCteComp_chCTe.Substring(28, 3) + StringTable.GetString66() + item.infCteComp_chCTe.Substring(31, 3) + StringTable.GetString64()
                        + item.infCteComp_chCTe.Substring(34, 3) + StringTable.GetString64() + item.infCteComp_chCTe.Substring(37, 3) + StringTable.GetString66()
                        + item.infCteComp_chCTe.Substring(40, 4);


                    // Drawn in fonte6 (6 pt bold), larger than the surrounding 5 pt values,
                    // starting just right of the 307.125 x position used further down.
                    gfx.DrawString(DataAccess.EncryptString_falso(Numero_chave),
                   fonte6, XBrushes.Black,
                   new XRect(310, 175.181, page.Width, page.Height),
                   XStringFormats.TopLeft);


                    // The captions from here to the barcode block fill the header box and the
                    // cells right of x 254.475. They carry no record data except the fields
                    // interleaved among them.
                    gfx.DrawString(StringTable.GetString14437(),
                  fonte9, XBrushes.Black,
                  new XRect(187.2, 50.859, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14438(),
                  fonte9, XBrushes.Black,
                  new XRect(339.3, 28.255, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14439(),
                  fonte9, XBrushes.Black,
                  new XRect(342.225, 45.208, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14440(),
                  fonte4, XBrushes.Black,
                  new XRect(336.375, 70.6375, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14441(),
                 fonte9, XBrushes.Black,
                 new XRect(292.5, 79.114, page.Width, page.Height),
                 XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14442(),
                  fonte9, XBrushes.Black,
                  new XRect(312.975, 87.5905, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14443(),
                  fonte9, XBrushes.Black,
                  new XRect(506.025, 70.6375, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14444(),
                  fonte4, XBrushes.Black,
                  new XRect(497.25, 81.9395, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14445(),
                  fonte9, XBrushes.Black,
                  new XRect(257.4, 101.718, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // IDE_mod, IDE_serie, IDE_nCT and the issue date fill the cells of the
                    // 98.8925–127.1475 row, with one value under each caption at y 115.8455.
                    gfx.DrawString(item.IDE_mod ?? StringTable.GetString16(),
                  fonte3_Negrito, XBrushes.Black,
                  new XRect(269.1, 115.8455, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14446(),
                  fonte9, XBrushes.Black,
                 new XRect(295.425, 101.718, page.Width, page.Height),
                 XStringFormats.TopLeft);

                    gfx.DrawString(item.IDE_serie ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(300.2, 115.8455, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString192(), fonte9, XBrushes.Black,
                  new XRect(333.45, 101.718, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(item.IDE_nCT ?? StringTable.GetString16(),
                  fonte3_Negrito, XBrushes.Black,
                  new XRect(333.45, 115.8455, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14447(),
                  fonte9, XBrushes.Black,
                  new XRect(391.95, 101.718, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // This cell shows fixed StringTable text in the value font, not a record
                    // field.
                    gfx.DrawString(StringTable.GetString14448(),
                  fonte3_Negrito, XBrushes.Black,
                  new XRect(391.95, 115.8455, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14449(),
                  fonte9, XBrushes.Black,
                  new XRect(418.275, 101.718, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // IDE_dhEmi is parsed with the current culture and reformatted with the
                    // GetString127 pattern. DateTime.Parse throws on null or unparseable text,
                    // which sends the record to the catch below.
                    gfx.DrawString(DateTime.Parse(item.IDE_dhEmi).ToString(StringTable.GetString127()) ?? StringTable.GetString16(),
                  fonte3_Negrito, XBrushes.Black,
                  new XRect(418.275, 115.8455, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // At 4 pt, the smallest text on the page, used for this one caption only.
                    gfx.DrawString(StringTable.GetString14450(),
                fonte4_valor_campo, XBrushes.Black,
                new XRect(503.1, 101.718, page.Width, page.Height),
                XStringFormats.TopLeft);

                    // EMIT_xNome is drawn in fonte4 (8 pt bold), the largest record value on the
                    // page, at the top of the left column under the 98.8925 height.
                    gfx.DrawString(DataAccess.EncryptString_falso(item.EMIT_xNome ?? StringTable.GetString16()),
                  fonte4, XBrushes.Black,
                  new XRect(35.1, 101.718, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // String concatenation treats a null part as empty, so a missing street or
                    // number prints as blank instead of throwing. This holds for every value
                    // joined with + in the party blocks below.
                    gfx.DrawString(item.EMIT_xLgr + StringTable.CachedString448() + item.EMIT_nro,
                 fonte9, XBrushes.Black,
                 new XRect(76.05, 115.8455, page.Width, page.Height),
                 XStringFormats.TopLeft);

                    // EMIT_xBairro, EMIT_CEP, EMIT_xMun and EMIT_UF are joined with GetString69
                    // separators on one line. The separators are printed even when the fields
                    // between them are null.
                    gfx.DrawString(item.EMIT_xBairro + StringTable.GetString69() + item.EMIT_CEP + StringTable.GetString69() + item.EMIT_xMun + StringTable.GetString69() + item.EMIT_UF,
                fonte9, XBrushes.Black,
                new XRect(46.8, 121.4965, page.Width, page.Height),
                XStringFormats.TopLeft);

                    // The caption text is prefixed directly to the value, so caption and EMIT_fone
                    // share one DrawString call and one anchor.
                    gfx.DrawString(StringTable.GetString14451() + DataAccess.EncryptString_falso(item.EMIT_fone ?? StringTable.GetString16()),
                fonte9, XBrushes.Black,
                new XRect(81.9, 129.973, page.Width, page.Height),
                XStringFormats.TopLeft);

                    // Same prefix pattern as the line above. EMIT_CNPJ and EMIT_IE share the row
                    // at y 144.1005, at x 35.1 and 137.475.
                    gfx.DrawString(StringTable.GetString14452() + DataAccess.EncryptString_falso(item.EMIT_CNPJ ?? StringTable.GetString16()),
                    fonte9, XBrushes.Black,
                    new XRect(35.1, 144.1005, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14453() + DataAccess.EncryptString_falso(item.EMIT_IE ?? StringTable.GetString16()),
                fonte9, XBrushes.Black,
                new XRect(137.475, 144.1005, page.Width, page.Height),
                XStringFormats.TopLeft);

                    // The barcode step has its own catch, so a failure in encoding or image
                    // conversion leaves the page without the barcode but lets the rest of the page
                    // draw. Only exceptions outside this block discard the page.
                    try
                    {
                        Barcode codigo_de_barras = new Barcode();
                        // Encodes infCteComp_chCTe, after EncryptString_falso, as Code 128 subset
                        // C into a 300 × 150 image. Subset C packs digits two per symbol, so input
                        // that BarcodeLib rejects throws and is absorbed by the catch below.
                        System.Drawing.Image img = codigo_de_barras.Encode(BarcodeLib.TYPE.CODE128C, DataAccess.EncryptString_falso(item.infCteComp_chCTe), 300, 150);

                        byte[] imageBytes;
                        // The System.Drawing image is written out as JPEG bytes and read back
                        // through XImage.FromStream, which turns it into an image PdfSharp can
                        // place on the page.
                        using (var ms = new MemoryStream())
                        {
                            img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                            imageBytes = ms.ToArray();
                        }

                        // Reading happens inside this using block, so the stream stays open until
                        // DrawImage has run.
                        using (var ms = new MemoryStream(imageBytes))
                        {
                            XImage img3 = XImage.FromStream(ms);
                            // The 300 × 150 pixel image (2:1) is scaled into a 242 × 28.255 point
                            // box (about 8.6:1), so the bars stretch horizontally relative to
                            // their height. It sits at (298.35, 132.7985), one 5.651 step under
                            // the 127.1475 rule.
                            gfx.DrawImage(img3, 298.35, 132.7985, 242, 28.255);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // This caption is drawn again at y 364.4895, above the block filled from the
                    // IDE_toma3 choice.
                    gfx.DrawString(StringTable.CachedString1145(),
                fonte9, XBrushes.Black,
                new XRect(17.55, 186.483, page.Width, page.Height),
                XStringFormats.TopLeft);

                    // IDE_toma3 is shown here as stored, after EncryptString_falso. The same field
                    // selects which party fills the block at 364.4895 further down.
                    gfx.DrawString(DataAccess.EncryptString_falso(item.IDE_toma3 ?? StringTable.GetString16()),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(43.875, 200.6105, page.Width, page.Height),
                   XStringFormats.TopLeft);


                    // Fixed captions in the right part of the 186.483–211.9125 row; they read
                    // nothing from the record.
                    gfx.DrawString(StringTable.GetString14454(),
              fonte9, XBrushes.Black,
              new XRect(283.725, 192.134, page.Width, page.Height),
              XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14455(),
                 fonte9, XBrushes.Black,
                 new XRect(359.775, 203.436, page.Width, page.Height),
                 XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14456(),
            fonte9, XBrushes.Black,
            new XRect(17, 214.738, page.Width, page.Height),
            XStringFormats.TopLeft);

                    // IDE_CFOP and IDE_natOp on one line with a GetString69 separator, under the
                    // caption at 214.738, in the band above the 234.5165 rule.
                    gfx.DrawString(item.IDE_CFOP + StringTable.GetString69() + item.IDE_natOp,
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(17, 226.04, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    // The start place (IDE_xMunIni, IDE_UFIni) goes left of the 295.425 divider
                    // and the end place (IDE_xMunFim, IDE_UFFim) goes right of it. Captions are at
                    // y 237.342 and values at 248.644.
                    gfx.DrawString(StringTable.GetString14457(),
                   fonte9, XBrushes.Black,
                   new XRect(17, 237.342, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.IDE_xMunIni + StringTable.GetString69() + item.IDE_UFIni,
                      fonte3_Negrito, XBrushes.Black,
                     new XRect(17, 248.644, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14458(), fonte9, XBrushes.Black,
                  new XRect(301.275, 237.342, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(item.IDE_xMunFim + StringTable.GetString69() + item.IDE_UFFim,
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(301.275, 248.644, page.Width, page.Height),
                      XStringFormats.TopLeft);


                    // REM block: captions at x 17 and values at x 49.725, with one row every
                    // 8.4765 points (3 × 2.8255) from y 259.946. Caption and value in each row
                    // share the same y.
                    gfx.DrawString(StringTable.GetString14459(),
            fonte9, XBrushes.Black,
            new XRect(17, 259.946, page.Width, page.Height),
            XStringFormats.TopLeft);
                    // In each party block only the name, CNPJ and IE go through
                    // EncryptString_falso. Address, city, CEP, country and phone are drawn as
                    // stored.
                    gfx.DrawString(DataAccess.EncryptString_falso(item.REM_xNome ?? StringTable.GetString16()),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(49.725, 259.946, page.Width, page.Height),
                      XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14379(),
                   fonte9, XBrushes.Black,
                   new XRect(17, 268.4225, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.REM_xLgr + StringTable.CachedString448() + item.REM_nro,
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(49.725, 268.4225, page.Width, page.Height),
                      XStringFormats.TopLeft);
                    // REM_xBairro gets its own row at 276.899 instead of joining the street line
                    // above it.
                    gfx.DrawString(item.REM_xBairro ?? StringTable.GetString16(),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(49.725, 276.899, page.Width, page.Height),
                      XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString182(),
                   fonte9, XBrushes.Black,
                   new XRect(17, 285.3755, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.REM_xMun + StringTable.GetString69() + item.REM_UF,
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(49.725, 285.3755, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString26(),
           fonte9, XBrushes.Black,
           new XRect(17, 293.852, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.REM_CNPJ ?? StringTable.GetString16()),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(49.725, 293.852, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14460(),
           fonte9, XBrushes.Black,
           new XRect(17, 299.503, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.REM_xPais ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(49.725, 299.503, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // Three smaller pairs sit inside the left half, to the right of the address
                    // rows. CEP has its caption at 245.7 and value at 263.25, IE its caption at
                    // 178.425 and value at 248.625, and phone its caption at 225.225 and value at
                    // 248.625, on the y 302.3285 row.
                    gfx.DrawString(StringTable.GetString41(),
                  fonte9, XBrushes.Black,
                  new XRect(245.7, 285.3755, page.Width, page.Height),
                  XStringFormats.TopLeft);
                    gfx.DrawString(item.REM_CEP ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(263.25, 285.3755, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString57(),
           fonte9, XBrushes.Black,
           new XRect(178.425, 293.852, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.REM_IE ?? StringTable.GetString16()),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(248.625, 293.852, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14461(),
           fonte9, XBrushes.Black,
           new XRect(225.225, 302.3285, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.REM_fone ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(248.625, 302.3285, page.Width, page.Height),
                  XStringFormats.TopLeft);




                    // The DEST block mirrors the REM block right of the 295.425 divider, with
                    // captions at 298.35, values at 342.225 and the same row y values. The CEP, IE
                    // and phone pairs move to x 538.2/552.825, 459.225/538.2 and 517.725/541.125.
                    gfx.DrawString(StringTable.GetString14462(),
           fonte9, XBrushes.Black,
           new XRect(298.35, 259.946, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.DEST_xNome ?? StringTable.GetString16()),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(342.225, 259.946, page.Width, page.Height),
                      XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14379(),
                   fonte9, XBrushes.Black,
                   new XRect(298.35, 268.4225, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.DEST_xLgr + StringTable.CachedString448() + item.DEST_nro,
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(342.225, 268.4225, page.Width, page.Height),
                      XStringFormats.TopLeft);
                    gfx.DrawString(item.DEST_xBairro ?? StringTable.GetString16(),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(342.225, 276.899, page.Width, page.Height),
                      XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString182(),
                   fonte9, XBrushes.Black,
                   new XRect(298.35, 285.3755, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.DEST_xMun + StringTable.GetString69() + item.DEST_UF,
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(342.225, 285.3755, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString26(),
           fonte9, XBrushes.Black,
           new XRect(298.35, 293.852, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.DEST_CNPJ ?? StringTable.GetString16()),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(342.225, 293.852, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14460(),
           fonte9, XBrushes.Black,
           new XRect(298.35, 299.503, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.DEST_xPais ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(342.225, 299.503, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString41(),
                  fonte9, XBrushes.Black,
                  new XRect(538.2, 285.3755, page.Width, page.Height),
                  XStringFormats.TopLeft);
                    gfx.DrawString(item.DEST_CEP ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(552.825, 285.3755, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString57(),
           fonte9, XBrushes.Black,
           new XRect(459.225, 293.852, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.DEST_IE ?? StringTable.GetString16()),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(538.2, 293.852, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14461(),
           fonte9, XBrushes.Black,
           new XRect(517.725, 302.3285, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.DEST_fone ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(541.125, 302.3285, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // The exped block reuses the REM columns 19 steps of 2.8255 lower, starting at
                    // y 313.6305 = 259.946 + 53.6845. From the bairro row on, the spacing shrinks
                    // to 5.651 and then returns to 8.4765. Country and phone share y 353.1875 at
                    // different x.
                    gfx.DrawString(StringTable.GetString14463(),
            fonte9, XBrushes.Black,
            new XRect(17, 313.6305, page.Width, page.Height),
            XStringFormats.TopLeft);

                    gfx.DrawString(DataAccess.EncryptString_falso(item.exped_xNome ?? StringTable.GetString16()),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(49.725, 313.6305, page.Width, page.Height),
                      XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14379(),
                   fonte9, XBrushes.Black,
                   new XRect(17, 322.107, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.exped_xLgr + StringTable.CachedString448() + item.exped_nro,
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(49.725, 322.107, page.Width, page.Height),
                      XStringFormats.TopLeft);
                    gfx.DrawString(item.exped_xBairro ?? StringTable.GetString16(),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(49.725, 330.5835, page.Width, page.Height),
                      XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString182(),
                   fonte9, XBrushes.Black,
                   new XRect(17, 336.2345, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.exped_xMun + StringTable.GetString69() + item.exped_UF,
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(49.725, 336.2345, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString26(),
           fonte9, XBrushes.Black,
           new XRect(17, 344.711, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.exped_CNPJ ?? StringTable.GetString16()),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(49.725, 344.711, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14460(),
           fonte9, XBrushes.Black,
           new XRect(17, 353.1875, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.exped_xPais ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(49.725, 353.1875, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString41(),
                  fonte9, XBrushes.Black,
                  new XRect(245.7, 339.06, page.Width, page.Height),
                  XStringFormats.TopLeft);
                    gfx.DrawString(item.exped_CEP ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(263.25, 339.06, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString57(),
           fonte9, XBrushes.Black,
           new XRect(166.725, 347.5365, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.exped_IE ?? StringTable.GetString16()),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(248.625, 347.5365, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14461(),
           fonte9, XBrushes.Black,
           new XRect(225.225, 353.1875, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.exped_fone ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(248.625, 353.1875, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // The RECEB block mirrors the exped rows on the right side, using the DEST x
                    // positions.
                    gfx.DrawString(StringTable.GetString14464(),
            fonte9, XBrushes.Black,
            new XRect(298.35, 313.6305, page.Width, page.Height),
            XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.RECEB_xNome ?? StringTable.GetString16()),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(342.225, 313.6305, page.Width, page.Height),
                      XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14379(),
                   fonte9, XBrushes.Black,
                   new XRect(298.35, 322.107, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.RECEB_xLgr + StringTable.CachedString448() + item.RECEB_nro,
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(342.225, 322.107, page.Width, page.Height),
                      XStringFormats.TopLeft);
                    gfx.DrawString(item.RECEB_xBairro ?? StringTable.GetString16(),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(342.225, 330.5835, page.Width, page.Height),
                      XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString182(),
                   fonte9, XBrushes.Black,
                   new XRect(298.35, 336.2345, page.Width, page.Height),
                   XStringFormats.TopLeft);
                    gfx.DrawString(item.RECEB_xMun + StringTable.GetString69() + item.RECEB_UF,
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(342.225, 336.2345, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString26(),
           fonte9, XBrushes.Black,
           new XRect(298.35, 344.711, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.RECEB_CNPJ ?? StringTable.GetString16()),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(342.225, 344.711, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14460(),
           fonte9, XBrushes.Black,
           new XRect(298.35, 353.1875, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.RECEB_xPais ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(342.225, 353.1875, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString41(),
                  fonte9, XBrushes.Black,
                  new XRect(538.2, 339.06, page.Width, page.Height),
                  XStringFormats.TopLeft);
                    gfx.DrawString(item.RECEB_CEP ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(552.825, 339.06, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString57(),
           fonte9, XBrushes.Black,
           new XRect(459.225, 347.5365, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(item.RECEB_IE ?? StringTable.GetString16()),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(538.2, 347.5365, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14461(),
           fonte9, XBrushes.Black,
           new XRect(517.725, 353.1875, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(item.RECEB_fone ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(541.125, 353.1875, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    // All nine fields start at StringTable.GetString16(). If IDE_toma3 matches
                    // none of the four cached values below, the block at 364.4895 prints these
                    // starting values.
                    string Titulo = StringTable.GetString16(), Endereco = StringTable.GetString16(), Documento = StringTable.GetString16(), Cidade = StringTable.GetString16(), Estado = StringTable.GetString16(), Telefone = StringTable.GetString16(), CEP = StringTable.GetString16(), Pais = StringTable.GetString16(), Inscricao_estadual = StringTable.GetString16();


                    // IDE_toma3 is compared with four cached StringTable values, and each one
                    // selects the REM, exped, RECEB or DEST fields to copy. The tests are separate
                    // ifs, so all four always run. Endereco joins xLgr, nro and xBairro in one
                    // string.
                    if (item.IDE_toma3 == StringTable.CachedString901())
                    {
                        Titulo = item.REM_xNome;
                        Endereco = item.REM_xLgr + StringTable.CachedString448() + item.REM_nro + StringTable.GetString69() + item.REM_xBairro;
                        Documento = item.REM_CNPJ;
                        Inscricao_estadual = item.REM_IE;
                        Cidade = item.REM_xMun;
                        Estado = item.REM_UF;
                        Telefone = item.REM_fone;
                        CEP = item.REM_CEP;
                        Pais = item.REM_xPais;
                    }

                    if (item.IDE_toma3 == StringTable.CachedString902())
                    {
                        Titulo = item.exped_xNome;
                        Endereco = item.exped_xLgr + StringTable.CachedString448() + item.exped_nro + StringTable.GetString69() + item.exped_xBairro;
                        Documento = item.exped_CNPJ;
                        Inscricao_estadual = item.exped_IE;
                        Cidade = item.exped_xMun;
                        Estado = item.exped_UF;
                        Telefone = item.exped_fone;
                        CEP = item.exped_CEP;
                        Pais = item.exped_xPais;
                    }

                    if (item.IDE_toma3 == StringTable.CachedString903())
                    {
                        Titulo = item.RECEB_xNome;
                        Endereco = item.RECEB_xLgr + StringTable.CachedString448() + item.RECEB_nro + StringTable.GetString69() + item.RECEB_xBairro;
                        Documento = item.RECEB_CNPJ;
                        Inscricao_estadual = item.RECEB_IE;
                        Cidade = item.RECEB_xMun;
                        Estado = item.RECEB_UF;
                        Telefone = item.RECEB_fone;
                        CEP = item.RECEB_CEP;
                        Pais = item.RECEB_xPais;
                    }
                    // Endereco is never null after a branch, because concatenation turns null
                    // parts into empty text. The other copied fields can be null, and most
                    // DrawString calls below supply their own ?? fallback.
                    if (item.IDE_toma3 == StringTable.CachedString904())
                    {
                        Titulo = item.DEST_xNome;
                        Endereco = item.DEST_xLgr + StringTable.CachedString448() + item.DEST_nro + StringTable.GetString69() + item.DEST_xBairro;
                        Documento = item.DEST_CNPJ;
                        Inscricao_estadual = item.DEST_IE;
                        Cidade = item.DEST_xMun;
                        Estado = item.DEST_UF;
                        Telefone = item.DEST_fone;
                        CEP = item.DEST_CEP;
                        Pais = item.DEST_xPais;
                    }

                    // Block for the party chosen by IDE_toma3, between the 361.664 and 389.919
                    // rules. Name, address and document go on the left at x 17; city, UF, CEP,
                    // phone and country go on the right.
                    gfx.DrawString(StringTable.CachedString1145(),
          fonte9, XBrushes.Black,
          new XRect(17, 364.4895, page.Width, page.Height),
          XStringFormats.TopLeft);

                    gfx.DrawString(DataAccess.EncryptString_falso(Titulo),
                        fonte3_Negrito, XBrushes.Black,
                       new XRect(84.825, 364.4895, page.Width, page.Height),
                      XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14379(),
           fonte9, XBrushes.Black,
           new XRect(17, 372.966, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(Endereco ?? StringTable.GetString16(),
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(52.65, 372.966, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString26(),
           fonte9, XBrushes.Black,
           new XRect(17, 383.268, page.Width, page.Height),
           XStringFormats.TopLeft);
                    // Documento and Inscricao_estadual pass through EncryptString_falso after the
                    // null fallback, as CNPJ and IE do in the party blocks above.
                    gfx.DrawString(DataAccess.EncryptString_falso(Documento ?? StringTable.GetString16()),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(50.65, 383.268, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString182(),
          fonte9, XBrushes.Black,
          new XRect(362.7, 367.315, page.Width, page.Height),
          XStringFormats.TopLeft);
                    gfx.DrawString(Cidade ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(397.8, 367.315, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString42(),
           fonte9, XBrushes.Black,
           new XRect(511.875, 367.315, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(Estado ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(523.575, 367.315, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14465(),
          fonte9, XBrushes.Black,
          new XRect(517.725, 381.4425, page.Width, page.Height),
          XStringFormats.TopLeft);
                    gfx.DrawString(Telefone ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(523.575, 381.4425, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString41(),
         fonte9, XBrushes.Black,
         new XRect(540.9, 367.315, page.Width, page.Height),
         XStringFormats.TopLeft);
                    gfx.DrawString(CEP ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(553.45, 367.315, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14460(),
         fonte9, XBrushes.Black,
         new XRect(450.45, 381.4425, page.Width, page.Height),
         XStringFormats.TopLeft);
                    gfx.DrawString(Pais ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                   new XRect(470.925, 381.4425, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString57(),
           fonte9, XBrushes.Black,
           new XRect(195.975, 381.4425, page.Width, page.Height),
           XStringFormats.TopLeft);
                    gfx.DrawString(DataAccess.EncryptString_falso(Inscricao_estadual ?? StringTable.GetString16()),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(260.1, 381.4425, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // In the band 389.919–409.6975, infCTeNorm_proPred goes on the left and
                    // infCTeNorm_vCarga on the right. The middle cell at 333.45 carries only a
                    // caption.
                    gfx.DrawString(StringTable.GetString14466(),
                     fonte9, XBrushes.Black,
                      new XRect(17, 392.7445, page.Width, page.Height),
                      XStringFormats.TopLeft);
                    gfx.DrawString(item.infCTeNorm_proPred ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(17, 401.221, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14467(),
fonte9, XBrushes.Black,
new XRect(333.45, 392.7445, page.Width, page.Height),
XStringFormats.TopLeft);
                    gfx.DrawString(StringTable.GetString14468(),
            fonte9, XBrushes.Black,
            new XRect(473.85, 392.7445, page.Width, page.Height),
            XStringFormats.TopLeft);
                    gfx.DrawString(item.infCTeNorm_vCarga ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(473.85, 401.221, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // The GetString14469 caption is repeated at x 17, 81.9 and 155.025 as headers
                    // for up to three pipe-separated entries drawn beneath it.
                    gfx.DrawString(StringTable.GetString14469(),
       fonte9, XBrushes.Black,
       new XRect(17, 412.523, page.Width, page.Height),
       XStringFormats.TopLeft);

                    // infCTeNorm_tpMed holds entries joined by '|'. The first three go to x 17,
                    // 81.9 and 155.025 at y 420.9995, and any further ones are ignored. For
                    // "A|B|C|D" the loop runs four times and only A, B and C are drawn. A null
                    // value draws nothing.
                    string Valor_unidade = item.infCTeNorm_tpMed;
                    if (Valor_unidade != null)
                    {
                        for (int campo_1 = 0; campo_1 < Valor_unidade.Split('|').Length; campo_1++)
                        {
                            string[] campos = Valor_unidade.Split('|');

                            if (campo_1 == 0)
                            {
                                gfx.DrawString(campos[campo_1],
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(17, 420.9995, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_1 == 1)
                            {
                                gfx.DrawString(campos[campo_1],
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(81.9, 420.9995, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_1 == 2)
                            {
                                gfx.DrawString(campos[campo_1],
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(155.025, 420.9995, page.Width, page.Height),
                    XStringFormats.TopLeft);
                            }
                        }
                    }


                    // infCTeNorm_cUnid uses the same three x positions one row lower, at y
                    // 426.6505. GetString14470 is appended to the first two parts and
                    // GetString14471 to the third.
                    string Valor_unidade2 = item.infCTeNorm_cUnid;
                    if (Valor_unidade2 != null)
                    {
                        for (int campo_2 = 0; campo_2 < Valor_unidade2.Split('|').Length; campo_2++)
                        {
                            string[] campos2 = Valor_unidade2.Split('|');

                            if (campo_2 == 0)
                            {
                                gfx.DrawString(campos2[campo_2] + StringTable.GetString14470(),
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(17, 426.6505, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_2 == 1)
                            {
                                gfx.DrawString(campos2[campo_2] + StringTable.GetString14470(),
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(81.9, 426.6505, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_2 == 2)
                            {
                                gfx.DrawString(campos2[campo_2] + StringTable.GetString14471(),
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(155.025, 426.6505, page.Width, page.Height),
                    XStringFormats.TopLeft);
                            }
                        }
                    }


                    // From infCTeNorm_qCarga only the fourth part (index 3) is drawn, at (277.875,
                    // 426.6505). With fewer than four parts nothing is drawn, and parts 0–2 are
                    // never drawn here.
                    string Valor_unidade4 = item.infCTeNorm_qCarga;
                    if (Valor_unidade4 != null)
                    {
                        for (int campo_4 = 0; campo_4 < Valor_unidade4.Split('|').Length; campo_4++)
                        {
                            string[] campos4 = Valor_unidade4.Split('|');

                            if (campo_4 == 3)
                            {
                                gfx.DrawString(campos4[campo_4],
                     fonte3_Negrito, XBrushes.Black,
                     new XRect(277.875, 426.6505, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                        }
                    }








                    gfx.DrawString(StringTable.GetString14469(),
       fonte9, XBrushes.Black,
       new XRect(81.9, 412.523, page.Width, page.Height),
       XStringFormats.TopLeft);



                    gfx.DrawString(StringTable.GetString14469(),
      fonte9, XBrushes.Black,
      new XRect(155.025, 412.523, page.Width, page.Height),
      XStringFormats.TopLeft);



                    // Fixed captions for the cells right of x 210.6 in this band. The cells below
                    // 418.174, at 327.6, 415.35 and 514.8, get captions only.
                    gfx.DrawString(StringTable.GetString14472(),
                  fonte9, XBrushes.Black,
                  new XRect(225.225, 412.523, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14473(),
       fonte9, XBrushes.Black,
       new XRect(277.875, 412.523, page.Width, page.Height),
       XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14474(),
                    fonte9, XBrushes.Black,
                    new XRect(324.675, 412.523, page.Width, page.Height),
                    XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14475(),
       fonte9, XBrushes.Black,
       new XRect(327.6, 420.9995, page.Width, page.Height),
       XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14476(),
                  fonte9, XBrushes.Black,
                  new XRect(415.35, 420.9995, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14477(),
   fonte9, XBrushes.Black,
   new XRect(514.8, 420.9995, page.Width, page.Height),
   XStringFormats.TopLeft);



                    // Title placed above the service band's 447.84175 rule. The two captions that
                    // follow, at x 17 and 93.6, head the first name/value pair column.
                    gfx.DrawString(StringTable.GetString14478(),
          fonte9, XBrushes.Black,
          new XRect(213.525, 440.778, page.Width, page.Height),
          XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14430(),
         fonte9, XBrushes.Black,
         new XRect(17, 449.2545, page.Width, page.Height),
         XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14416(),
                   fonte9, XBrushes.Black,
                   new XRect(93.6, 449.2545, page.Width, page.Height),
                   XStringFormats.TopLeft);

                    // VPREST_xNome carries up to four '|'-separated names. Parts 0–2 go across one
                    // row at x 17, 163.8 and 330.525 (y 460.5565), and part 3 wraps to x 17 on the
                    // next row (471.8585). A fifth part and any after it are not drawn.
                    string Nome_servico = item.VPREST_xNome;
                    if (Nome_servico != null)
                    {
                        int i2 = Nome_servico.Split('|').Length;
                        for (int campo_5 = 0; campo_5 < i2; campo_5++)
                        {
                            string[] campos5 = Nome_servico.Split('|');

                            if (campo_5 == 0)
                            {
                                gfx.DrawString(campos5[campo_5],
                     fonte9, XBrushes.Black,
                     new XRect(17, 460.5565, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_5 == 1)
                            {
                                gfx.DrawString(campos5[campo_5],
                     fonte9, XBrushes.Black,
                     new XRect(163.8, 460.5565, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_5 == 2)
                            {
                                gfx.DrawString(campos5[campo_5],
                    fonte9, XBrushes.Black,
                    new XRect(330.525, 460.5565, page.Width, page.Height),
                    XStringFormats.TopLeft);
                            }


                            if (campo_5 == 3)
                            {
                                gfx.DrawString(campos5[campo_5],
                    fonte9, XBrushes.Black,
                    new XRect(17, 471.8585, page.Width, page.Height),
                    XStringFormats.TopLeft);
                            }

                        }
                    }


                    // VPREST_vComp is read by position against VPREST_xNome: part n goes to the
                    // value column of name n, at x 96.525, 263.25, 427.05, and 96.525 on the
                    // second row. The pairing holds only while both strings list their parts in
                    // the same order.
                    string Comp = item.VPREST_vComp;
                    if (Comp != null)
                    {
                        int i3 = Comp.Split('|').Length;
                        for (int campo_6 = 0; campo_6 < i3; campo_6++)
                        {
                            string[] campos6 = Comp.Split('|');

                            if (campo_6 == 0)
                            {
                                gfx.DrawString(campos6[campo_6],
                     fonte9, XBrushes.Black,
                     new XRect(96.525, 460.5565, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_6 == 1)
                            {
                                gfx.DrawString(campos6[campo_6],
                     fonte9, XBrushes.Black,
                     new XRect(263.25, 460.5565, page.Width, page.Height),
                     XStringFormats.TopLeft);
                            }

                            if (campo_6 == 2)
                            {
                                gfx.DrawString(campos6[campo_6],
                    fonte9, XBrushes.Black,
                    new XRect(427.05, 460.5565, page.Width, page.Height),
                    XStringFormats.TopLeft);
                            }


                            if (campo_6 == 3)
                            {
                                gfx.DrawString(campos6[campo_6],
                    fonte9, XBrushes.Black,
                    new XRect(96.525, 471.8585, page.Width, page.Height),
                    XStringFormats.TopLeft);
                            }

                        }
                    }




                    // Caption pairs for the second and third name/value columns, at the same x
                    // positions used for VPREST_xNome and VPREST_vComp.
                    gfx.DrawString(StringTable.GetString14430(),
         fonte9, XBrushes.Black,
         new XRect(163.8, 449.2545, page.Width, page.Height),
         XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14416(),
                   fonte9, XBrushes.Black,
                   new XRect(260.325, 449.2545, page.Width, page.Height),
                   XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14430(),
         fonte9, XBrushes.Black,
         new XRect(330.525, 449.2545, page.Width, page.Height),
         XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString14416(),
                   fonte9, XBrushes.Black,
                   new XRect(424.125, 449.2545, page.Width, page.Height),
                   XStringFormats.TopLeft);

                    // The right-hand cell is split at 477.5095. VPREST_vTPrest goes under the
                    // first caption and VPREST_vRec under the second, both at x 549.9.
                    gfx.DrawString(StringTable.GetString14479(),
                    fonte9, XBrushes.Black,
                    new XRect(510.725, 452.08, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(item.VPREST_vTPrest ?? StringTable.GetString16(),
        fonte3_Negrito, XBrushes.Black,
        new XRect(549.9, 466.2075, page.Width, page.Height),
        XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14480(),
                    fonte9, XBrushes.Black,
                    new XRect(526.5, 483.1605, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    gfx.DrawString(item.VPREST_vRec ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(549.9, 494.4625, page.Width, page.Height),
                    XStringFormats.TopLeft);

                    // Title for the imp_ band between 502.939 and 514.241. The six captions below
                    // sit at y 517.0665 and the four imp_ values at 531.194.
                    gfx.DrawString(StringTable.CachedString14481(), fonte9, XBrushes.Black,
                        new XRect(239.85, 508.59, page.Width, page.Height),
                        XStringFormats.TopLeft);



                    gfx.DrawString(StringTable.CachedString14482(),
                  fonte9, XBrushes.Black,
                  new XRect(17, 517.0665, page.Width, page.Height),
                  XStringFormats.TopLeft);
                    gfx.DrawString(item.imp_CST ?? StringTable.GetString16(),
                   fonte3_Negrito, XBrushes.Black,
                   new XRect(17, 531.194, page.Width, page.Height),
                  XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14483(),
          fonte9, XBrushes.Black,
          new XRect(166.725, 517.0665, page.Width, page.Height),
          XStringFormats.TopLeft);
                    gfx.DrawString(item.imp_vBC ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(166.725, 531.194, page.Width, page.Height),
                   XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14484(),
          fonte9, XBrushes.Black,
          new XRect(248.625, 517.0665, page.Width, page.Height),
          XStringFormats.TopLeft);
                    gfx.DrawString(item.imp_pICMS ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(248.625, 531.194, page.Width, page.Height),
                   XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.GetString14079(),
          fonte9, XBrushes.Black,
          new XRect(330.525, 517.0665, page.Width, page.Height),
          XStringFormats.TopLeft);
                    gfx.DrawString(item.imp_vICMS ?? StringTable.GetString16(),
                    fonte3_Negrito, XBrushes.Black,
                    new XRect(330.525, 531.194, page.Width, page.Height),
                   XStringFormats.TopLeft);


                    // The last two cells of the imp_ band get captions but no values.
                    gfx.DrawString(StringTable.CachedString14485(),
          fonte9, XBrushes.Black,
          new XRect(415.35, 517.0665, page.Width, page.Height),
          XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.GetString13705(),
          fonte9, XBrushes.Black,
          new XRect(497.25, 517.0665, page.Width, page.Height),
          XStringFormats.TopLeft);


                    // Captions for the area split at 307.125: a title at 545.3215, then three
                    // column captions for each half at y 553.798.
                    gfx.DrawString(StringTable.CachedString14486(),
          fonte9, XBrushes.Black,
          new XRect(260.325, 545.3215, page.Width, page.Height),
          XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14487(),
         fonte9, XBrushes.Black,
         new XRect(17, 553.798, page.Width, page.Height),
         XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.CachedString14488(),
        fonte9, XBrushes.Black,
        new XRect(67.275, 553.798, page.Width, page.Height),
        XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14489(),
        fonte9, XBrushes.Black,
        new XRect(231.075, 553.798, page.Width, page.Height),
        XStringFormats.TopLeft);



                    //------- chave acesso

                    double Variavel_ano_product_nfe3 = 565.1;

                    // infCTeNorm_chave holds keys separated by '|'. The loop stops one part short
                    // of the split length, so text after the final '|' is never drawn. For
                    // "K1|K2|" the split gives three parts, the last one empty, and two rows are
                    // drawn. Rows start at y 565.1 and move down 11.302 (4 × 2.8255) each time.
                    string Chave = item.infCTeNorm_chave;

                    if (Chave != null)
                    {
                        // Row n starts at 565.1 + 11.302 × (n − 1), and there is no row limit. The
                        // eleventh row starts at 678.12, the last start above the 686.5965 rule; a
                        // twelfth would start at 689.422, the y of the caption drawn below that
                        // rule.
                        for (int i = 0; i < Chave.Split('|').Length - 1; i++)
                        {
                            string[] valor = Chave.Split('|');

                            gfx.DrawString(StringTable.CachedString14490(), fonte9, XBrushes.Black, new XRect(17, Variavel_ano_product_nfe3, page.Width, page.Height), XStringFormats.TopLeft);

                            // Each row repeats the CachedString14490 caption at x 17, then prints
                            // the key, after EncryptString_falso, at 67.275.
                            gfx.DrawString(DataAccess.EncryptString_falso(valor[i]), fonte9, XBrushes.Black, new XRect(67.275, Variavel_ano_product_nfe3, page.Width, page.Height), XStringFormats.TopLeft);

                            // Prints characters 22–24 and 25–33 of the key with a GetString65
                            // separator. A part shorter than 34 characters, including an empty
                            // part between two pipes, makes Substring throw and sends the whole
                            // record to the catch, which discards its page.
                            gfx.DrawString(valor[i].Substring(22, 3) + StringTable.GetString65() + valor[i].Substring(25, 9), fonte9, XBrushes.Black,
                              new XRect(231.075, Variavel_ano_product_nfe3, page.Width, page.Height), XStringFormats.TopLeft);
                            Variavel_ano_product_nfe3 = Variavel_ano_product_nfe3 + 11.302;
                        }
                    }



                    // Column captions for the right half of the area, at the same y as the
                    // left-half captions. No loop fills this half.
                    gfx.DrawString(StringTable.CachedString14487(),
           fonte9, XBrushes.Black,
           new XRect(310.05, 553.798, page.Width, page.Height),
           XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.CachedString14488(),
        fonte9, XBrushes.Black,
        new XRect(368.55, 553.798, page.Width, page.Height),
        XStringFormats.TopLeft);

                    gfx.DrawString(StringTable.CachedString14489(),
        fonte9, XBrushes.Black,
        new XRect(517.5, 553.798, page.Width, page.Height),
        XStringFormats.TopLeft);

                    // Caption in the thin band between the 686.5965 and 696.48575 rules.
                    gfx.DrawString(StringTable.CachedString14491(),
                        fonte9, XBrushes.Black,
                        new XRect(283.725, 689.422, page.Width, page.Height),
                        XStringFormats.TopLeft);

                    // The captions from here through the footer box are fixed StringTable text;
                    // none of them reads the record.
                    gfx.DrawString(StringTable.CachedString14492(),
                        fonte9, XBrushes.Black,
                        new XRect(190.125, 737.4555, page.Width, page.Height),
                        XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14493(),
                        fonte9, XBrushes.Black,
                        new XRect(17, 748.7575, page.Width, page.Height),
                        XStringFormats.TopLeft);



                    gfx.DrawString(StringTable.CachedString14494(),
                      fonte9, XBrushes.Black,
                      new XRect(149.175, 748.7575, page.Width, page.Height),
                       XStringFormats.TopLeft);



                    gfx.DrawString(StringTable.CachedString14495(),
                      fonte9, XBrushes.Black,
                      new XRect(228.15, 748.7575, page.Width, page.Height),
                       XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14496(),
                       fonte9, XBrushes.Black,
                       new XRect(380.25, 751.583, page.Width, page.Height),
                       XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14497(),
                        fonte9, XBrushes.Black,
                        new XRect(365.625, 760.0595, page.Width, page.Height),
                        XStringFormats.TopLeft);


                    gfx.DrawString(StringTable.CachedString14498(),
                       fonte9, XBrushes.Black,
                       new XRect(172.575, 768.536, page.Width, page.Height),
                       XStringFormats.TopLeft);


                    // Caption to the right of the x 438.75 divider in the footer box.
                    gfx.DrawString(StringTable.GetString14425(),
    fonte9, XBrushes.Black,
       new XRect(488.475, 770.187, page.Width, page.Height), XStringFormats.TopLeft);

                    // Footer line below the border (y 830.315 is past 826.953). It joins the
                    // GetString14426 prefix, today's date in the GetString68 format,
                    // GetString14427 and the current time in the GetString14428 format. The clock
                    // is read as each page is drawn, so pages in one run can show different times.
                    gfx.DrawString(StringTable.GetString14426() + DateTime.Now.Date.ToString(StringTable.GetString68()) + StringTable.GetString14427() + DateTime.Now.ToString(StringTable.GetString14428()), fonte9, XBrushes.Black, new XRect(15, 830.315, page.Width, page.Height), XStringFormats.TopLeft);

                    // Text at the right end of the same footer line.
                    gfx.DrawString(StringTable.GetString75(),
                   fonte9, XBrushes.Black,
                   new XRect(540.45, 830.315, page.Width, page.Height),
                  XStringFormats.TopLeft);

                    // The file name is recorded only after the whole page is drawn. The list is
                    // not cleared in this method, so names persist across calls. A later record
                    // in CteData with the same file name is also skipped in the same pass.
                    XML_ja_na_lista_cte x = new XML_ja_na_lista_cte();
                    x.Nome_do_arquivo = item.Nome_do_arquivo;
                    // Only records drawn to the end reach this line. A record that throws earlier
                    // is not added, so a later call tries it again.
                    lista_XML_ja_na_lista_cte.Add(x);
                }
            }
        }

        catch (Exception ex)
        {
            // The page count taken before the try shows whether this record added a page.
            // Comparing counts, instead of always removing the last page, keeps a record that
            // failed before AddPage from deleting an earlier record's page.
            if (pdfDocument.PageCount > paginas_antes)
            {
                // AddPage appends, so the new page is the last one and RemoveAt(PageCount − 1)
                // removes exactly that page.
                pdfDocument.Pages.RemoveAt(pdfDocument.PageCount - 1);
            }
            // The message joins GetString87, the exception message, GetString88 and the stack
            // trace.
            string CAIXA_MSG = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
            // MessageBox.Show is modal, so the loop waits for OK before it tries the next record;
            // N failing records mean N dialogs in a row.
            System.Windows.Forms.MessageBox.Show(CAIXA_MSG, StringTable.GetString89(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        }



    }
}
}
