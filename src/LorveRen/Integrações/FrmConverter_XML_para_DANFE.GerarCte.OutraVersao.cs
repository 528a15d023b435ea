/*
 * Renders each record in etx.lista_dados_XML_CTE as one PDF page added to ety, drawing a fixed
 * grid of lines and text with PdfSharp plus a Code 128 barcode made with BarcodeLib. For every
 * record, GerarCte first checks it against lista_Notas_no_sped when that list has entries. It then
 * skips any record whose Nome_do_arquivo is already in lista_XML_ja_na_lista_cte, draws the page,
 * and records the file name in that list. ety and both lists are form state kept between calls, so
 * a later call only adds pages for files not yet recorded. A record that throws while drawing
 * loses its partial page, its error is shown in a message box, and the loop moves on to the next
 * record.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorveRen.Integrações.Classes;
using LorveRen.W_classes;
using LorveRen.W_classes.Classe_CTE;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using BarcodeLib;
using static coi;

namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        #region Funções para imprimir CTE

        /// <summary>
        /// Walks etx.lista_dados_XML_CTE in order and produces at most one page per record. Nothing
        /// is returned: the result is the pages added to ety and the names added to
        /// lista_XML_ja_na_lista_cte. Each record runs inside its own try, so one failing record
        /// does not stop the ones after it. Fonts, graphics and coordinates are rebuilt for each
        /// page. Coordinates are in points from the top-left corner, and the frame spans x 15 to
        /// 585 and y 16.953 to 826.953.
        /// </summary>
        public void GerarCte()
        {
            // Declared outside the loop, so its value carries from one record to the next. It
            // starts true and is only reassigned when lista_Notas_no_sped has entries, so every
            // record passes the filter when that list is empty.
            bool valido = true;
            foreach (dados_XML_CTE item in etx.lista_dados_XML_CTE)
            {
                // Page count before this record is handled. The catch compares against it so that
                // it removes a page only when this iteration added one.
                int paginas_antes = ety.PageCount;
                try
                {
                    // The ledger filter applies only when there is at least one entry. Count()
                    // here is the LINQ extension, and it is evaluated again for each record.
                    if (lista_Notas_no_sped.Count() > 0)
                    {
                        // Starts the check as failed, so a record passes only when the search
                        // below finds a match.
                        valido = false;
                        // Splits infCTeNorm_chave on pipes and compares each key with Id. A
                        // ledger Id matches if it equals any one of those keys.
                        var validar_nota_sped = lista_Notas_no_sped.Find(x =>
                              item.infCTeNorm_chave != null && item.infCTeNorm_chave.Split('|').Contains(x.Id)
                            );
                        // List.Find returns null when no entry satisfies the predicate. That is
                        // also the result for every entry when infCTeNorm_chave is null, so a
                        // record with no keys fails the filter whenever the ledger list is
                        // non-empty.
                        if (validar_nota_sped != null)
                        {
                            valido = true;
                        }
                        else
                        {
                            valido = false;
                        }
                    }
                    // A record that failed the ledger check gets no page and is not recorded, so a
                    // later call can still print it if the ledger list has changed by then.
                    if (valido == true)
                    {
                        // Marker for the duplicate check. It holds cpt.E() until an entry with the
                        // same Nome_do_arquivo is found, and then it holds cpt.CP(). The
                        // comparison is exact and case-sensitive, and the scan does not stop at
                        // the first match.
                        string ja_na_lista = cpt.E();
                        foreach (var item_xml_cte in lista_XML_ja_na_lista_cte)
                        {
                            if (item_xml_cte.Nome_do_arquivo == item.Nome_do_arquivo)
                            {
                                ja_na_lista = cpt.CP();
                            }
                        }
                        // Only a record whose file name is not yet recorded is drawn. If two
                        // records in one run share a file name, the first gets a page and the
                        // second is skipped, provided the first finishes drawing, because the name
                        // is added at the end of the first one's drawing.
                        if (ja_na_lista == cpt.E())
                        {
                            // The page is added to ety before anything is drawn on it. If a later
                            // step throws, the partly drawn page is removed again in the catch below.
                            PdfPage page = ety.AddPage();
                            // All drawing for this record goes through this one graphics object
                            // bound to the new page.
                            XGraphics gfx = XGraphics.FromPdfPage(page);
                            // Every font uses the family name returned by cpt.cBM(). Only the size
                            // in points and the style differ, from 14 pt bold down to 4 pt
                            // regular. Labels use the 5 pt regular font and most values use the 5
                            // pt bold one.
                            XFont font = new XFont(cpt.cBM(), 14, XFontStyle.Bold);
                            XFont font_2 = new XFont(cpt.cBM(), 10, XFontStyle.Bold);
                            XFont fontregular = new XFont(cpt.cBM(), 8, XFontStyle.Regular);
                            XFont fontbold = new XFont(cpt.cBM(), 8, XFontStyle.Bold);
                            XFont fontregular_codebarra = new XFont(cpt.cBM(), 6, XFontStyle.Regular);
                            XFont fontbold_codebarra = new XFont(cpt.cBM(), 6, XFontStyle.Bold);
                            XFont fontbold2 = new XFont(cpt.cBM(), 8, XFontStyle.Regular);
                            XFont fontregular2 = new XFont(cpt.cBM(), 6, XFontStyle.Regular);
                            XFont fontregular3 = new XFont(cpt.cBM(), 5, XFontStyle.Regular);
                            XFont fontbold3 = new XFont(cpt.cBM(), 5, XFontStyle.Bold);
                            XFont fontbold4 = new XFont(cpt.cBM(), 4, XFontStyle.Regular);
                            // A width of 0 asks the PDF viewer for the thinnest line it can
                            // render, so the grid lines stay hairlines at any zoom. The outer
                            // frame uses the stock XPens.Black instead.
                            XPen pen = new XPen(XColors.Black, 0);

                            // Outer frame: 570 by 810 points from (15, 16.953), so its right edge
                            // is at 585 and its bottom at 826.953. Every full-width divider below
                            // runs from x 15 to 585 to meet it.
                            gfx.DrawRectangle(XPens.Black, 15, 16.953, 570, 810);
                            // Full-width dividers that split the page into horizontal bands,
                            // listed top to bottom. The text blocks drawn later sit between these
                            // y values, so moving a divider means moving the text of its band too.
                            gfx.DrawLine(pen, 15, 234.5165, 585, 234.5165);
                            gfx.DrawLine(pen, 15, 257.1205, 585, 257.1205);
                            gfx.DrawLine(pen, 15, 307.9795, 585, 307.9795);
                            gfx.DrawLine(pen, 15, 361.664, 585, 361.664);
                            gfx.DrawLine(pen, 15, 389.919, 585, 389.919);
                            gfx.DrawLine(pen, 15, 409.6975, 585, 409.6975);
                            gfx.DrawLine(pen, 15, 435.127, 585, 435.127);
                            gfx.DrawLine(pen, 15, 502.939, 585, 502.939);
                            gfx.DrawLine(pen, 15, 539.6705, 585, 539.6705);
                            gfx.DrawLine(pen, 15, 686.5965, 585, 686.5965);
                            gfx.DrawLine(pen, 15, 734.63, 585, 734.63);
                            gfx.DrawLine(pen, 15, 768.536, 585, 768.536);
                            // Text is placed with an XRect whose top-left corner is the anchor and
                            // whose size is the whole page. With XStringFormats.TopLeft the string
                            // starts at that corner, and DrawString does not wrap, so long values
                            // simply run on to the right.
                            gfx.DrawString(cpt.cCB(), fontregular3, XBrushes.Black, new XRect(17, 18, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawLine(pen, 15, 25.4295, 585, 25.4295);
                            gfx.DrawString(cpt.cCb(), fontregular3, XBrushes.Black, new XRect(17, 28.255, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCC(), fontregular3, XBrushes.Black, new XRect(17, 45.208, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCc(), fontbold, XBrushes.Black, new XRect(535.275, 28.255, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCD(), fontregular3, XBrushes.Black, new XRect(508.95, 39.557, page.Width, page.Height), XStringFormats.TopLeft);
                            // A null record field falls back to cpt.E() through ??, a pattern used
                            // for most single fields below. Concatenated fields need no fallback,
                            // because C# string concatenation treats null as empty.
                            gfx.DrawString(item.IDE_nCT ?? cpt.E(), fontregular3, XBrushes.Black, new XRect(555.75, 39.557, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCd(), fontregular3, XBrushes.Black, new XRect(529.425, 50.859, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.IDE_serie ?? cpt.E(), fontregular3, XBrushes.Black, new XRect(546.975, 50.859, page.Width, page.Height), XStringFormats.TopLeft);
                            // Header grid. The line at y 39.557 splits only the leftmost cell. The
                            // verticals at 146.25, 292.5 and 497.25 split the strip between y
                            // 25.4295 and 59.3355 into four cells.
                            gfx.DrawLine(pen, 15, 39.557, 146.25, 39.557);
                            gfx.DrawLine(pen, 146.25, 25.4295, 146.25, 59.3355);
                            gfx.DrawLine(pen, 292.5, 25.4295, 292.5, 59.3355);
                            gfx.DrawLine(pen, 497.25, 25.4295, 497.25, 59.3355);
                            gfx.DrawLine(pen, 15, 59.3355, 585, 59.3355);
                            gfx.DrawLine(pen, 15, 64.9865, 585, 64.9865);
                            gfx.DrawLine(pen, 456.3, 64.9865, 456.3, 98.8925);
                            // The vertical at x 254.475 separates the issuer block on the left
                            // from the identification and barcode cells on the right, all the way
                            // down to the divider at 234.5165.
                            gfx.DrawLine(pen, 254.475, 64.9865, 254.475, 234.5165);
                            gfx.DrawLine(pen, 254.475, 98.8925, 585, 98.8925);
                            // Verticals inside the row between y 98.8925 and 127.1475 form the six
                            // columns whose labels and values are drawn at y 101.718 and 115.8455.
                            gfx.DrawLine(pen, 289.575, 98.8925, 289.575, 127.1475);
                            gfx.DrawLine(pen, 321.75, 98.8925, 321.75, 127.1475);
                            gfx.DrawLine(pen, 380.25, 98.8925, 380.25, 127.1475);
                            gfx.DrawLine(pen, 412.425, 98.8925, 412.425, 127.1475);
                            gfx.DrawLine(pen, 497.25, 98.8925, 497.25, 127.1475);
                            gfx.DrawLine(pen, 254.475, 127.1475, 585, 127.1475);
                            // Rows at 163.879, 186.483 and 211.9125 hold the type, service, key
                            // and payer fields. The vertical at 119.925 splits only the first two
                            // of these rows.
                            gfx.DrawLine(pen, 15, 163.879, 585, 163.879);
                            gfx.DrawLine(pen, 119.925, 163.879, 119.925, 211.9125);
                            gfx.DrawLine(pen, 15, 186.483, 585, 186.483);
                            gfx.DrawLine(pen, 15, 211.9125, 585, 211.9125);
                            // Column lines for the band from 389.919 to 409.6975 and for the
                            // measurement band below it, down to 435.127. The line at 418.174
                            // splits only the part right of x 315.9.
                            gfx.DrawLine(pen, 327.6, 389.919, 327.6, 409.6975);
                            gfx.DrawLine(pen, 470.925, 389.919, 470.925, 409.6975);
                            gfx.DrawLine(pen, 67.275, 409.6975, 67.275, 435.127);
                            gfx.DrawLine(pen, 140.4, 409.6975, 140.4, 435.127);
                            gfx.DrawLine(pen, 210.6, 409.6975, 210.6, 435.127);
                            gfx.DrawLine(pen, 266.175, 409.6975, 266.175, 435.127);
                            gfx.DrawLine(pen, 315.9, 409.6975, 315.9, 435.127);
                            gfx.DrawLine(pen, 315.9, 418.174, 585, 418.174);
                            gfx.DrawLine(pen, 386.1, 418.174, 386.1, 435.127);
                            gfx.DrawLine(pen, 500.175, 418.174, 500.175, 435.127);
                            // Service-value table. Its columns are at 160.875, 327.6 and 506.025,
                            // and the last column is split at 477.5095 into the total box and the
                            // received box.
                            gfx.DrawLine(pen, 15, 447.84175, 585, 447.84175);
                            gfx.DrawLine(pen, 160.875, 447.84175, 160.875, 502.939);
                            gfx.DrawLine(pen, 327.6, 447.84175, 327.6, 502.939);
                            gfx.DrawLine(pen, 506.025, 447.84175, 506.025, 502.939);
                            gfx.DrawLine(pen, 506.025, 477.5095, 585, 477.5095);
                            // Tax row with six columns between y 514.241 and 539.6705.
                            gfx.DrawLine(pen, 15, 514.241, 585, 514.241);
                            gfx.DrawLine(pen, 166.725, 514.241, 166.725, 539.6705);
                            gfx.DrawLine(pen, 248.625, 514.241, 248.625, 539.6705);
                            gfx.DrawLine(pen, 330.525, 514.241, 330.525, 539.6705);
                            gfx.DrawLine(pen, 412.425, 514.241, 412.425, 539.6705);
                            gfx.DrawLine(pen, 495.7875, 514.241, 495.7875, 539.6705);
                            gfx.DrawLine(pen, 15, 550.9725, 585, 550.9725);
                            // Splits the key-list area at x 307.125 into two halves, from 550.9725
                            // down to 686.5965.
                            gfx.DrawLine(pen, 307.125, 550.9725, 307.125, 686.5965);
                            gfx.DrawLine(pen, 15, 696.48575, 585, 696.48575);
                            gfx.DrawLine(pen, 15, 743.1065, 585, 743.1065);
                            gfx.DrawLine(pen, 147.7125, 743.1065, 147.7125, 768.536);
                            gfx.DrawLine(pen, 225.225, 743.1065, 225.225, 768.536);
                            gfx.DrawLine(pen, 312.975, 743.1065, 312.975, 768.536);
                            gfx.DrawLine(pen, 15, 777.0125, 585, 777.0125);

                            // Closes the bottom-right box at x 438.75, running down to the frame
                            // bottom at 826.953.
                            gfx.DrawLine(pen, 438.75, 768.536, 438.75, 826.953);

                            // Splits the party bands between 234.5165 and 361.664. The first party
                            // of each pair is drawn from x 17 on the left and the second from
                            // 298.35 on the right.
                            gfx.DrawLine(pen, 295.425, 234.5165, 295.425, 361.664);
                            gfx.DrawString(cpt.cBx(), fontregular3, XBrushes.Black, new XRect(254.475, 211.9125, page.Width, page.Height), XStringFormats.TopLeft);
                            // DateTime.Parse throws when infCTeNorm_dhRecbto is null or is not a
                            // date the current culture can read. That exception reaches the outer
                            // catch and removes this page, so a record without this field gets no
                            // page at all.
                            gfx.DrawString(etw.EncryptString_falso(item.infCTeNorm_nProt + cpt.ac() + DateTime.Parse(item.infCTeNorm_dhRecbto).ToString(cpt.Fr())), fontbold3, XBrushes.Black, new XRect(353.925, 227.45275, page.Width, page.Height), XStringFormats.TopLeft);
                            // Type and service boxes in the row starting at 163.879: labels at y
                            // 166.7045 and values at 175.181.
                            gfx.DrawString(cpt.cCE(), fontregular3, XBrushes.Black, new XRect(40.95, 166.7045, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.IDE_tpCTe ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(49.725, 175.181, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCe(), fontregular3, XBrushes.Black, new XRect(149.175, 166.7045, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.IDE_tpServ ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(169.65, 175.181, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cBv(), fontregular3, XBrushes.Black, new XRect(257.4, 166.7045, page.Width, page.Height), XStringFormats.TopLeft);
                            // Splits the first 44 characters of infCteComp_chCTe into fifteen
                            // groups of 2, 4, 2, 3, 3, 4, 2, 2, 3, 3, 3, 3, 3, 3 and 4 characters,
                            // joined by the separators from cpt.aA(), cpt.aa() and cpt.aB(). The
                            // offsets add up to 44, so a shorter or null key throws and the page
                            // is dropped. Characters past the 44th are not shown.
                            string chave2 = item.infCteComp_chCTe.Substring(0, 2) + cpt.aA() + item.infCteComp_chCTe.Substring(2, 4) + cpt.aA() + item.infCteComp_chCTe.Substring(6, 2) + cpt.aA() + item.infCteComp_chCTe.Substring(8, 3) + cpt.aA() + item.infCteComp_chCTe.Substring(11, 3) + cpt.aa() + item.infCteComp_chCTe.Substring(14, 4) + cpt.aB() + item.infCteComp_chCTe.Substring(18, 2) + cpt.aB() + item.infCteComp_chCTe.Substring(20, 2) + cpt.aB() + item.infCteComp_chCTe.Substring(22, 3) + cpt.aA() + item.infCteComp_chCTe.Substring(25, 3) + cpt.aA() + item.infCteComp_chCTe.Substring(28, 3) + cpt.aB() + item.infCteComp_chCTe.Substring(31, 3) + cpt.aA() + item.infCteComp_chCTe.Substring(34, 3) + cpt.aA() + item.infCteComp_chCTe.Substring(37, 3) + cpt.aB() + item.infCteComp_chCTe.Substring(40, 4);
                            // The grouped key is printed in the 6 pt bold font so that it fits the
                            // cell right of x 310.
                            gfx.DrawString(etw.EncryptString_falso(chave2), fontbold_codebarra, XBrushes.Black, new XRect(310, 175.181, page.Width, page.Height), XStringFormats.TopLeft);
                            // Fixed labels from cpt for the header cells. They show no record
                            // data.
                            gfx.DrawString(cpt.cCF(), fontregular3, XBrushes.Black, new XRect(187.2, 50.859, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCf(), fontregular3, XBrushes.Black, new XRect(339.3, 28.255, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCG(), fontregular3, XBrushes.Black, new XRect(342.225, 45.208, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCg(), fontbold, XBrushes.Black, new XRect(336.375, 70.6375, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCH(), fontregular3, XBrushes.Black, new XRect(292.5, 79.114, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCh(), fontregular3, XBrushes.Black, new XRect(312.975, 87.5905, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCI(), fontregular3, XBrushes.Black, new XRect(506.025, 70.6375, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCi(), fontbold, XBrushes.Black, new XRect(497.25, 81.9395, page.Width, page.Height), XStringFormats.TopLeft);

                            // Identification row. Each column has a cpt label at y 101.718 and a
                            // record value at 115.8455. The series and number here are the same
                            // fields shown in the top-right header cell.
                            gfx.DrawString(cpt.cCJ(), fontregular3, XBrushes.Black, new XRect(257.4, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.IDE_mod ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(269.1, 115.8455, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCj(), fontregular3, XBrushes.Black, new XRect(295.425, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.IDE_serie ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(300.2, 115.8455, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.BR(), fontregular3, XBrushes.Black, new XRect(333.45, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.IDE_nCT ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(333.45, 115.8455, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCK(), fontregular3, XBrushes.Black, new XRect(391.95, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCk(), fontbold3, XBrushes.Black, new XRect(391.95, 115.8455, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCL(), fontregular3, XBrushes.Black, new XRect(418.275, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            // Same parsing rule as the receipt date: a null or unreadable
                            // IDE_dhEmi throws, and the whole page is rolled back.
                            gfx.DrawString(DateTime.Parse(item.IDE_dhEmi).ToString(cpt.Fr()) ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(418.275, 115.8455, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCl(), fontbold4, XBrushes.Black, new XRect(503.1, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            // Issuer block on the left. It shows the name, then street and number,
                            // then neighbourhood, postcode, town and state on one line, then the
                            // phone and the two identifiers.
                            gfx.DrawString(etw.EncryptString_falso(item.EMIT_xNome ?? cpt.E()), fontbold, XBrushes.Black, new XRect(35.1, 101.718, page.Width, page.Height), XStringFormats.TopLeft);
                            // A null street or number shows as an empty part, because
                            // concatenation turns null into nothing. Only the separator from
                            // cpt.Dx() remains.
                            gfx.DrawString(item.EMIT_xLgr + cpt.Dx() + item.EMIT_nro, fontregular3, XBrushes.Black, new XRect(76.05, 115.8455, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.EMIT_xBairro + cpt.ac() + item.EMIT_CEP + cpt.ac() + item.EMIT_xMun + cpt.ac() + item.EMIT_UF, fontregular3, XBrushes.Black, new XRect(46.8, 121.4965, page.Width, page.Height), XStringFormats.TopLeft);
                            // Each of these three lines is a cpt label followed by the value after
                            // etw.EncryptString_falso, with cpt.E() used when the field is null.
                            gfx.DrawString(cpt.cCM() + etw.EncryptString_falso(item.EMIT_fone ?? cpt.E()), fontregular3, XBrushes.Black, new XRect(81.9, 129.973, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCm() + etw.EncryptString_falso(item.EMIT_CNPJ ?? cpt.E()), fontregular3, XBrushes.Black, new XRect(35.1, 144.1005, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCN() + etw.EncryptString_falso(item.EMIT_IE ?? cpt.E()), fontregular3, XBrushes.Black, new XRect(137.475, 144.1005, page.Width, page.Height), XStringFormats.TopLeft);

                            // The barcode is optional. Any failure while encoding, saving or
                            // reloading the image is caught here and ignored, so the page is kept
                            // without a barcode instead of being dropped by the outer catch.
                            try
                            {
                                var barcode = new BarcodeLib.Barcode();
                                // Code 128 subset C encodes pairs of digits. The full key from
                                // infCteComp_chCTe, passed through etw.EncryptString_falso, is
                                // rendered as a 300 by 150 pixel bitmap.
                                var img = barcode.Encode(TYPE.CODE128C, etw.EncryptString_falso(item.infCteComp_chCTe), 300, 150);
                                byte[] imageBytes;
                                using (var ms = new MemoryStream())
                                {
                                    // The bitmap is written to memory as JPEG and copied to a byte
                                    // array, so that a second stream can be opened for PdfSharp to
                                    // load the image from.
                                    img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    imageBytes = ms.ToArray();
                                }
                                using (MemoryStream ms = new MemoryStream(imageBytes))
                                {
                                    // The XImage is created and drawn while this stream is still
                                    // inside its using block, so the stream is open during the
                                    // draw.
                                    PdfSharp.Drawing.XImage xImage = XImage.FromStream(ms);

                                    // Scales the 300 by 150 pixel bitmap into a 242 by 28.255
                                    // point box, which changes its aspect ratio from 2:1 to about
                                    // 8.6:1. The box sits between the column row ending at
                                    // 127.1475 and the divider at 163.879.
                                    gfx.DrawImage(xImage, 298.35, 132.7985, 242, 28.255);
                                }
                            }
                            catch (Exception ex)
                            { }

                            // The payer indicator is taken directly from IDE_toma3 and shown in
                            // the row starting at y 186.483.
                            gfx.DrawString(cpt.cCn(), fontregular3, XBrushes.Black, new XRect(17.55, 186.483, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.IDE_toma3 ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(43.875, 200.6105, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCO(), fontregular3, XBrushes.Black, new XRect(283.725, 192.134, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCo(), fontregular3, XBrushes.Black, new XRect(359.775, 203.436, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCP(), fontregular3, XBrushes.Black, new XRect(17, 214.738, page.Width, page.Height), XStringFormats.TopLeft);
                            // Operation code and nature joined by cpt.ac(). Either part may be
                            // null, and it then shows as empty.
                            gfx.DrawString(item.IDE_CFOP + cpt.ac() + item.IDE_natOp, fontbold3, XBrushes.Black, new XRect(17, 226.04, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCp(), fontregular3, XBrushes.Black, new XRect(17, 237.342, page.Width, page.Height), XStringFormats.TopLeft);
                            // Start and end town with state, on the left and right of the split at
                            // x 295.425.
                            gfx.DrawString(item.IDE_xMunIni + cpt.ac() + item.IDE_UFIni, fontbold3, XBrushes.Black, new XRect(17, 248.644, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCQ(), fontregular3, XBrushes.Black, new XRect(301.275, 237.342, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.IDE_xMunFim + cpt.ac() + item.IDE_UFFim, fontbold3, XBrushes.Black, new XRect(301.275, 248.644, page.Width, page.Height), XStringFormats.TopLeft);
                            // First party band, left side. It shows name, street and number,
                            // neighbourhood, town and state, identifier and country down the left.
                            // Postcode, second identifier and phone sit further right.
                            gfx.DrawString(cpt.cCq(), fontregular3, XBrushes.Black, new XRect(17, 259.946, page.Width, page.Height), XStringFormats.TopLeft);
                            // Name, identifier and state registration values go through
                            // etw.EncryptString_falso before drawing. Address, postcode, country
                            // and phone are drawn as stored.
                            gfx.DrawString(etw.EncryptString_falso(item.REM_xNome ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(49.725, 259.946, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbb(), fontregular3, XBrushes.Black, new XRect(17, 268.4225, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.REM_xLgr + cpt.Dx() + item.REM_nro, fontbold3, XBrushes.Black, new XRect(49.725, 268.4225, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.REM_xBairro ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(49.725, 276.899, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.BM(), fontregular3, XBrushes.Black, new XRect(17, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.REM_xMun + cpt.ac() + item.REM_UF, fontbold3, XBrushes.Black, new XRect(49.725, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.J(), fontregular3, XBrushes.Black, new XRect(17, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.REM_CNPJ ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(49.725, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCR(), fontregular3, XBrushes.Black, new XRect(17, 299.503, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.REM_xPais ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(49.725, 299.503, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Q(), fontregular3, XBrushes.Black, new XRect(245.7, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.REM_CEP ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(263.25, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Y(), fontregular3, XBrushes.Black, new XRect(178.425, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.REM_IE ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(248.625, 293.852, page.Width, page.Height), XStringFormats.TopLeft);

                            gfx.DrawString(cpt.cCr(), fontregular3, XBrushes.Black, new XRect(225.225, 302.3285, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.REM_fone ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(248.625, 302.3285, page.Width, page.Height), XStringFormats.TopLeft);
                            // Right half of the first party band. It reuses the left half's labels
                            // and y rows with the DEST fields, at x 298.35 and 342.225. Postcode,
                            // second identifier and phone sit between x 459.225 and 552.825, near
                            // the right edge.
                            gfx.DrawString(cpt.cCS(), fontregular3, XBrushes.Black, new XRect(298.35, 259.946, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.DEST_xNome ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(342.225, 259.946, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbb(), fontregular3, XBrushes.Black, new XRect(298.35, 268.4225, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.DEST_xLgr + cpt.Dx() + item.DEST_nro, fontbold3, XBrushes.Black, new XRect(342.225, 268.4225, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.DEST_xBairro ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(342.225, 276.899, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.BM(), fontregular3, XBrushes.Black, new XRect(298.35, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.DEST_xMun + cpt.ac() + item.DEST_UF, fontbold3, XBrushes.Black, new XRect(342.225, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.J(), fontregular3, XBrushes.Black, new XRect(298.35, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.DEST_CNPJ ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(342.225, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCR(), fontregular3, XBrushes.Black, new XRect(298.35, 299.503, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.DEST_xPais ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(342.225, 299.503, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Q(), fontregular3, XBrushes.Black, new XRect(538.2, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.DEST_CEP ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(552.825, 285.3755, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Y(), fontregular3, XBrushes.Black, new XRect(459.225, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.DEST_IE ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(538.2, 293.852, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCr(), fontregular3, XBrushes.Black, new XRect(517.725, 302.3285, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.DEST_fone ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(541.125, 302.3285, page.Width, page.Height), XStringFormats.TopLeft);

                            // Second party band, starting at y 313.6305 under the first. The exped
                            // fields are on the left, and the RECEB fields follow from x 298.35,
                            // using the same label set as the band above.
                            gfx.DrawString(cpt.cCs(), fontregular3, XBrushes.Black, new XRect(17, 313.6305, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.exped_xNome ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(49.725, 313.6305, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbb(), fontregular3, XBrushes.Black, new XRect(17, 322.107, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.exped_xLgr + cpt.Dx() + item.exped_nro, fontbold3, XBrushes.Black, new XRect(49.725, 322.107, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.exped_xBairro ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(49.725, 330.5835, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.BM(), fontregular3, XBrushes.Black, new XRect(17, 336.2345, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.exped_xMun + cpt.ac() + item.exped_UF, fontbold3, XBrushes.Black, new XRect(49.725, 336.2345, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.J(), fontregular3, XBrushes.Black, new XRect(17, 344.711, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.exped_CNPJ ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(49.725, 344.711, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCR(), fontregular3, XBrushes.Black, new XRect(17, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.exped_xPais ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(49.725, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Q(), fontregular3, XBrushes.Black, new XRect(245.7, 339.06, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.exped_CEP ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(263.25, 339.06, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Y(), fontregular3, XBrushes.Black, new XRect(166.725, 347.5365, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.exped_IE ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(248.625, 347.5365, page.Width, page.Height), XStringFormats.TopLeft);

                            gfx.DrawString(cpt.cCr(), fontregular3, XBrushes.Black, new XRect(225.225, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.exped_fone ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(248.625, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            // The RECEB side places postcode, identifier and phone in the same
                            // columns as the DEST block above.
                            gfx.DrawString(cpt.cCT(), fontregular3, XBrushes.Black, new XRect(298.35, 313.6305, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.RECEB_xNome ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(342.225, 313.6305, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbb(), fontregular3, XBrushes.Black, new XRect(298.35, 322.107, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.RECEB_xLgr + cpt.Dx() + item.RECEB_nro, fontbold3, XBrushes.Black, new XRect(342.225, 322.107, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.RECEB_xBairro ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(342.225, 330.5835, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.BM(), fontregular3, XBrushes.Black, new XRect(298.35, 336.2345, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.RECEB_xMun + cpt.ac() + item.RECEB_UF, fontbold3, XBrushes.Black, new XRect(342.225, 336.2345, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.J(), fontregular3, XBrushes.Black, new XRect(298.35, 344.711, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.RECEB_CNPJ ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(342.225, 344.711, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCR(), fontregular3, XBrushes.Black, new XRect(298.35, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.RECEB_xPais ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(342.225, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Q(), fontregular3, XBrushes.Black, new XRect(538.2, 339.06, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.RECEB_CEP ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(552.825, 339.06, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Y(), fontregular3, XBrushes.Black, new XRect(459.225, 347.5365, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(item.RECEB_IE ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(538.2, 347.5365, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCr(), fontregular3, XBrushes.Black, new XRect(517.725, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.RECEB_fone ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(541.125, 353.1875, page.Width, page.Height), XStringFormats.TopLeft);

                            // Payer block values start as cpt.E() and are replaced below with one
                            // party's fields, chosen by IDE_toma3. If IDE_toma3 matches none of
                            // the four markers, the block is drawn with these starting values.
                            string xauxNome = cpt.E();
                            string xauxlogradouro = cpt.E();
                            string xauxCNPJ = cpt.E();
                            string xauxCEP = cpt.E();
                            string endereco_tmp3 = cpt.E();
                            string xaux_pais = cpt.E();
                            string endereco_tmp4 = cpt.E();
                            string xaux_fone = cpt.E();
                            string xaux_inscrichao_estadual = cpt.E();

                            // The four checks are separate ifs, not else-if, so if more than one
                            // marker matched, the last matching party would win. Each branch
                            // copies the same nine fields from one party and joins street, number
                            // and neighbourhood into one address line. For example, when IDE_toma3
                            // equals cpt.hv(), the DEST fields fill the block.
                            if (item.IDE_toma3 == cpt.hU())
                            {
                                xauxNome = item.REM_xNome;
                                xauxlogradouro = item.REM_xLgr + cpt.Dx() + item.REM_nro + cpt.ac() + item.REM_xBairro;
                                xauxCNPJ = item.REM_CNPJ;
                                xaux_inscrichao_estadual = item.REM_IE;
                                endereco_tmp3 = item.REM_xMun;
                                endereco_tmp4 = item.REM_UF;
                                xaux_fone = item.REM_fone;
                                xauxCEP = item.REM_CEP;
                                xaux_pais = item.REM_xPais;
                            }
                            if (item.IDE_toma3 == cpt.hu())
                            {
                                xauxNome = item.exped_xNome;
                                xauxlogradouro = item.exped_xLgr + cpt.Dx() + item.exped_nro + cpt.ac() + item.exped_xBairro;
                                xauxCNPJ = item.exped_CNPJ;
                                xaux_inscrichao_estadual = item.exped_IE;
                                endereco_tmp3 = item.exped_xMun;
                                endereco_tmp4 = item.exped_UF;
                                xaux_fone = item.exped_fone;
                                xauxCEP = item.exped_CEP;
                                xaux_pais = item.exped_xPais;
                            }
                            if (item.IDE_toma3 == cpt.hV())
                            {
                                xauxNome = item.RECEB_xNome;
                                xauxlogradouro = item.RECEB_xLgr + cpt.Dx() + item.RECEB_nro + cpt.ac() + item.RECEB_xBairro;
                                xauxCNPJ = item.RECEB_CNPJ;
                                xaux_inscrichao_estadual = item.RECEB_IE;
                                endereco_tmp3 = item.RECEB_xMun;
                                endereco_tmp4 = item.RECEB_UF;
                                xaux_fone = item.RECEB_fone;
                                xauxCEP = item.RECEB_CEP;
                                xaux_pais = item.RECEB_xPais;
                            }
                            if (item.IDE_toma3 == cpt.hv())
                            {
                                xauxNome = item.DEST_xNome;
                                xauxlogradouro = item.DEST_xLgr + cpt.Dx() + item.DEST_nro + cpt.ac() + item.DEST_xBairro;
                                xauxCNPJ = item.DEST_CNPJ;
                                xaux_inscrichao_estadual = item.DEST_IE;
                                endereco_tmp3 = item.DEST_xMun;
                                endereco_tmp4 = item.DEST_UF;
                                xaux_fone = item.DEST_fone;
                                xauxCEP = item.DEST_CEP;
                                xaux_pais = item.DEST_xPais;
                            }
                            // Payer band from y 361.664 to 389.919, filled from the values chosen
                            // above. The address line already holds street, number and
                            // neighbourhood. Town, state, postcode, country and phone are spread
                            // across the right part of the band.
                            gfx.DrawString(cpt.cCn(), fontregular3, XBrushes.Black, new XRect(17, 364.4895, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(xauxNome), fontbold3, XBrushes.Black, new XRect(84.825, 364.4895, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbb(), fontregular3, XBrushes.Black, new XRect(17, 372.966, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(xauxlogradouro ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(52.65, 372.966, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.J(), fontregular3, XBrushes.Black, new XRect(17, 383.268, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(xauxCNPJ ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(50.65, 383.268, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.BM(), fontregular3, XBrushes.Black, new XRect(362.7, 367.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(endereco_tmp3 ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(397.8, 367.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.q(), fontregular3, XBrushes.Black, new XRect(511.875, 367.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(endereco_tmp4 ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(523.575, 367.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCt(), fontregular3, XBrushes.Black, new XRect(517.725, 381.4425, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(xaux_fone ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(523.575, 381.4425, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Q(), fontregular3, XBrushes.Black, new XRect(540.9, 367.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(xauxCEP ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(553.45, 367.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCR(), fontregular3, XBrushes.Black, new XRect(450.45, 381.4425, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(xaux_pais ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(470.925, 381.4425, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.Y(), fontregular3, XBrushes.Black, new XRect(195.975, 381.4425, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(etw.EncryptString_falso(xaux_inscrichao_estadual ?? cpt.E()), fontbold3, XBrushes.Black, new XRect(260.1, 381.4425, page.Width, page.Height), XStringFormats.TopLeft);

                            // Cargo band. The predominant product is on the left and the cargo
                            // value starts at x 473.85, separated by the verticals at 327.6 and
                            // 470.925.
                            gfx.DrawString(cpt.cCU(), fontregular3, XBrushes.Black, new XRect(17, 392.7445, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.infCTeNorm_proPred ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(17, 401.221, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCu(), fontregular3, XBrushes.Black, new XRect(333.45, 392.7445, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCV(), fontregular3, XBrushes.Black, new XRect(473.85, 392.7445, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.infCTeNorm_vCarga ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(473.85, 401.221, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCv(), fontregular3, XBrushes.Black, new XRect(17, 412.523, page.Width, page.Height), XStringFormats.TopLeft);
                            // infCTeNorm_tpMed holds pipe-separated entries. Only the first three
                            // are drawn, in columns at x 17, 81.9 and 155.025, and later entries
                            // are skipped. With "A|B|C|D" the loop runs four times and draws A, B
                            // and C. The string is split again on every pass, which gives the same
                            // array each time.
                            if (item.infCTeNorm_tpMed != null)
                            {
                                for (int i = 0; i < item.infCTeNorm_tpMed.Split('|').Length; i++)
                                {
                                    string[] nomes = item.infCTeNorm_tpMed.Split('|');
                                    if (i == 0)
                                    {
                                        gfx.DrawString(nomes[i], fontbold3, XBrushes.Black, new XRect(17, 420.9995, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 1)
                                    {
                                        gfx.DrawString(nomes[i], fontbold3, XBrushes.Black, new XRect(81.9, 420.9995, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 2)
                                    {
                                        gfx.DrawString(nomes[i], fontbold3, XBrushes.Black, new XRect(155.025, 420.9995, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                }
                            }
                            // The same three-column rule applies to infCTeNorm_cUnid, one row
                            // lower at y 426.6505, so each entry sits under its tpMed entry. The
                            // first two entries get the suffix from cpt.cCW() and the third gets
                            // the one from cpt.cCw().
                            if (item.infCTeNorm_cUnid != null)
                            {
                                for (int i = 0; i < item.infCTeNorm_cUnid.Split('|').Length; i++)
                                {
                                    string[] nomes = item.infCTeNorm_cUnid.Split('|');
                                    if (i == 0)
                                    {
                                        gfx.DrawString(nomes[i] + cpt.cCW(), fontbold3, XBrushes.Black, new XRect(17, 426.6505, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 1)
                                    {
                                        gfx.DrawString(nomes[i] + cpt.cCW(), fontbold3, XBrushes.Black, new XRect(81.9, 426.6505, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 2)
                                    {
                                        gfx.DrawString(nomes[i] + cpt.cCw(), fontbold3, XBrushes.Black, new XRect(155.025, 426.6505, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                }
                            }

                            // Only the fourth piece (index 3) of infCTeNorm_qCarga is drawn, at x
                            // 277.875, so nothing appears when there are fewer than four pieces.
                            // With "10|20|30|40" only 40 is shown.
                            if (item.infCTeNorm_qCarga != null)
                            {
                                for (int i = 0; i < item.infCTeNorm_qCarga.Split('|').Length; i++)
                                {
                                    string[] nomes = item.infCTeNorm_qCarga.Split('|');
                                    if (i == 3)
                                    {
                                        gfx.DrawString(nomes[i], fontbold3, XBrushes.Black, new XRect(277.875, 426.6505, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                }
                            }

                            // Column labels for the measurement band. The first column's label was
                            // already drawn above, before the values.
                            gfx.DrawString(cpt.cCv(), fontregular3, XBrushes.Black, new XRect(81.9, 412.523, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCv(), fontregular3, XBrushes.Black, new XRect(155.025, 412.523, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCX(), fontregular3, XBrushes.Black, new XRect(225.225, 412.523, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCx(), fontregular3, XBrushes.Black, new XRect(277.875, 412.523, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCY(), fontregular3, XBrushes.Black, new XRect(324.675, 412.523, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCy(), fontregular3, XBrushes.Black, new XRect(327.6, 420.9995, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCZ(), fontregular3, XBrushes.Black, new XRect(415.35, 420.9995, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCz(), fontregular3, XBrushes.Black, new XRect(514.8, 420.9995, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccA(), fontregular3, XBrushes.Black, new XRect(213.525, 440.778, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCb(), fontregular3, XBrushes.Black, new XRect(17, 449.2545, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbU(), fontregular3, XBrushes.Black, new XRect(93.6, 449.2545, page.Width, page.Height), XStringFormats.TopLeft);
                            // Service-value components. Names from VPREST_xNome and values from
                            // VPREST_vComp are paired only by index, so both strings must list
                            // components in the same order. Up to four pairs are drawn: three
                            // across the row at y 460.5565 and the fourth on the next row under
                            // the first. A fifth and any later pairs are skipped.
                            if (item.VPREST_xNome != null)
                            {
                                for (int i = 0; i < item.VPREST_xNome.Split('|').Length; i++)
                                {
                                    string[] nomes = item.VPREST_xNome.Split('|');
                                    if (i == 0)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(17, 460.5565, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 1)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(163.8, 460.5565, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 2)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(330.525, 460.5565, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 3)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(17, 471.8585, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                }
                            }
                            // Value columns at 96.525, 263.25 and 427.05, each to the right of its
                            // name column. The fourth value goes under the first, at y 471.8585.
                            if (item.VPREST_vComp != null)
                            {
                                for (int i = 0; i < item.VPREST_vComp.Split('|').Length; i++)
                                {
                                    string[] nomes = item.VPREST_vComp.Split('|');
                                    if (i == 0)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(96.525, 460.5565, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 1)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(263.25, 460.5565, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 2)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(427.05, 460.5565, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                    if (i == 3)
                                    {
                                        gfx.DrawString(nomes[i], fontregular3, XBrushes.Black, new XRect(96.525, 471.8585, page.Width, page.Height), XStringFormats.TopLeft);
                                    }
                                }
                            }
                            // Repeats the name and value headers for the second and third column
                            // pairs.
                            gfx.DrawString(cpt.cCb(), fontregular3, XBrushes.Black, new XRect(163.8, 449.2545, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbU(), fontregular3, XBrushes.Black, new XRect(260.325, 449.2545, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cCb(), fontregular3, XBrushes.Black, new XRect(330.525, 449.2545, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbU(), fontregular3, XBrushes.Black, new XRect(424.125, 449.2545, page.Width, page.Height), XStringFormats.TopLeft);

                            // Total and received amounts go in the right-hand boxes split at y
                            // 477.5095. They are drawn as stored strings, with no number
                            // formatting.
                            gfx.DrawString(cpt.cca(), fontregular3, XBrushes.Black, new XRect(510.725, 452.08, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.VPREST_vTPrest ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(549.9, 466.2075, page.Width, page.Height), XStringFormats.TopLeft);

                            gfx.DrawString(cpt.ccB(), fontregular3, XBrushes.Black, new XRect(526.5, 483.1605, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.VPREST_vRec ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(549.9, 494.4625, page.Width, page.Height), XStringFormats.TopLeft);
                            // Tax row: CST, base, rate and amount from the imp_ fields, each under
                            // its cpt label at y 517.0665, with values at 531.194.
                            gfx.DrawString(cpt.ccb(), fontregular3, XBrushes.Black, new XRect(239.85, 508.59, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccC(), fontregular3, XBrushes.Black, new XRect(17, 517.0665, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.imp_CST ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(17, 531.194, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccc(), fontregular3, XBrushes.Black, new XRect(166.725, 517.0665, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.imp_vBC ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(166.725, 531.194, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccD(), fontregular3, XBrushes.Black, new XRect(248.625, 517.0665, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.imp_pICMS ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(248.625, 531.194, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.CyA(), fontregular3, XBrushes.Black, new XRect(330.525, 517.0665, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(item.imp_vICMS ?? cpt.E(), fontbold3, XBrushes.Black, new XRect(330.525, 531.194, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccd(), fontregular3, XBrushes.Black, new XRect(415.35, 517.0665, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.CXA(), fontregular3, XBrushes.Black, new XRect(497.25, 517.0665, page.Width, page.Height), XStringFormats.TopLeft);

                            // Headers for the key list in the left half. The same three headers
                            // are drawn for the right half after the list.
                            gfx.DrawString(cpt.ccE(), fontregular3, XBrushes.Black, new XRect(260.325, 545.3215, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cce(), fontregular3, XBrushes.Black, new XRect(17, 553.798, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccF(), fontregular3, XBrushes.Black, new XRect(67.275, 553.798, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccf(), fontregular3, XBrushes.Black, new XRect(231.075, 553.798, page.Width, page.Height), XStringFormats.TopLeft);
                            // Y cursor for the key rows. It starts at 565.1 and moves down 11.302
                            // per key, so rows land at 565.1, 576.402, 587.704 and so on. Eleven
                            // rows start above the divider at 686.5965.
                            double xaux_y = 565.1;
                            if (item.infCTeNorm_chave != null)
                            {
                                // The loop stops at Length - 1, so the last piece of the split is
                                // not drawn. "K1|K2|" splits into three pieces, the last one
                                // empty, and draws two rows; "K1|K2" draws only K1.
                                for (int i = 0; i < (item.infCTeNorm_chave.Split('|').Length - 1); i++)
                                {
                                    string[] chaves_de_acesso = item.infCTeNorm_chave.Split('|');
                                    // Each row shows a label, the key passed through
                                    // etw.EncryptString_falso, and two slices taken from the key.
                                    gfx.DrawString(cpt.ccG(), fontregular3, XBrushes.Black, new XRect(17, xaux_y, page.Width, page.Height), XStringFormats.TopLeft);
                                    gfx.DrawString(etw.EncryptString_falso(chaves_de_acesso[i]), fontregular3, XBrushes.Black, new XRect(67.275, xaux_y, page.Width, page.Height), XStringFormats.TopLeft);
                                    // Takes the characters at zero-based positions 22 to 24 and 25
                                    // to 33 of the key, joined by cpt.aa(). A key shorter than 34
                                    // characters throws here, and the outer catch drops the whole
                                    // page.
                                    gfx.DrawString(chaves_de_acesso[i].Substring(22, 3) + cpt.aa() + chaves_de_acesso[i].Substring(25, 9), fontregular3, XBrushes.Black, new XRect(231.075, xaux_y, page.Width, page.Height), XStringFormats.TopLeft);
                                    // Assigns the result of += back to the same variable, which
                                    // adds 11.302 once per row.
                                    xaux_y = xaux_y += 11.302;
                                }
                            }
                            // Headers for the right half of the key list, from x 310.05 on,
                            // matching the left-half headers.
                            gfx.DrawString(cpt.cce(), fontregular3, XBrushes.Black, new XRect(310.05, 553.798, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccF(), fontregular3, XBrushes.Black, new XRect(368.55, 553.798, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccf(), fontregular3, XBrushes.Black, new XRect(517.5, 553.798, page.Width, page.Height), XStringFormats.TopLeft);
                            // Labels for the bottom sections below y 686.5965. These bands show no
                            // record data.
                            gfx.DrawString(cpt.ccg(), fontregular3, XBrushes.Black, new XRect(283.725, 689.422, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccH(), fontregular3, XBrushes.Black, new XRect(190.125, 737.4555, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cch(), fontregular3, XBrushes.Black, new XRect(17, 748.7575, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccI(), fontregular3, XBrushes.Black, new XRect(149.175, 748.7575, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cci(), fontregular3, XBrushes.Black, new XRect(228.15, 748.7575, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccJ(), fontregular3, XBrushes.Black, new XRect(380.25, 751.583, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccj(), fontregular3, XBrushes.Black, new XRect(365.625, 760.0595, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.ccK(), fontregular3, XBrushes.Black, new XRect(172.575, 768.536, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.cbZ(), fontregular3, XBrushes.Black, new XRect(488.475, 770.187, page.Width, page.Height), XStringFormats.TopLeft);
                            // Footer printed just under the frame, at y 830.315, with today's date
                            // and the current time formatted through cpt.aC() and cpt.cCa(). The
                            // time is read when each page is drawn, so pages made in one run can
                            // differ.
                            gfx.DrawString(cpt.cbz() + DateTime.Now.Date.ToString(cpt.aC()) + cpt.cCA() + DateTime.Now.ToString(cpt.cCa()), fontregular3, XBrushes.Black, new XRect(15, 830.315, page.Width, page.Height), XStringFormats.TopLeft);
                            gfx.DrawString(cpt.af(), fontregular3, XBrushes.Black, new XRect(540.45, 830.315, page.Width, page.Height), XStringFormats.TopLeft);
                            // The file name is recorded only after the whole page is drawn.
                            XML_ja_na_lista_cte x1 = new XML_ja_na_lista_cte();
                            // Because the name is added only here, a record whose drawing throws
                            // is not recorded and will be tried again on a later call. A record
                            // that reaches this point is skipped by every later call on this form.
                            x1.Nome_do_arquivo = item.Nome_do_arquivo;
                            lista_XML_ja_na_lista_cte.Add(x1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Removes the page only if this iteration added one. A failure before AddPage,
                    // such as in the ledger search, leaves the count unchanged and nothing is
                    // removed. The removed page is the last one because AddPage appends.
                    if (ety.PageCount > paginas_antes)
                    {
                        ety.Pages.RemoveAt(ety.PageCount - 1);
                    }
                    // The message is built from the exception text and stack trace, joined with
                    // strings from cpt. MessageBox.Show blocks until the user closes it, and then
                    // the loop continues with the next record.
                    string mensagem = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        #endregion Funções para imprimir CTE
    }
}
