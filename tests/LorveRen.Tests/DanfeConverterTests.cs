using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using App.Resources;
using LorveRen.Integrações;
using LorveRen.W_classes;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Xunit;

namespace LorveRen.Tests
{
    public class DanfeConverterTests
    {
        // PDFsharp finds no system fonts on Linux; the program relies on the Windows fonts. This
        // serves DejaVu Sans for every family so that pages can be drawn here.
        class DejaVuResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
                => new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");

            public byte[] GetFont(string faceName)
                => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }

        /// <summary>
        /// The font resolver is global to the process. It is set only when none is installed, so a
        /// resolver already in place stays.
        /// </summary>
        static DanfeConverterTests()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuResolver();
        }

        /// <summary>
        /// Reads a private field by name. If the field is renamed, GetField returns null and the
        /// call fails with a NullReferenceException.
        /// </summary>
        static T Field<T>(FrmConverter_XML_para_DANFE form, string name)
            => (T)typeof(FrmConverter_XML_para_DANFE).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Saves the document to memory and reopens it with PdfPig, giving each page's text in page
        /// order. The false argument keeps the stream open after saving.
        /// </summary>
        static List<string> PageTexts(PdfDocument doc)
        {
            using (var ms = new MemoryStream())
            {
                doc.Save(ms, false);
                using (var pdf = UglyToad.PdfPig.PdfDocument.Open(ms.ToArray()))
                    return pdf.GetPages().Select(p => p.Text).ToList();
            }
        }

        [Fact]
        public void Long_description_breaks_at_the_last_space_within_20_characters()
        {
            using (var form = new FrmConverter_XML_para_DANFE())
            {
                // The line separator is one of the program's hidden texts, so the expected results
                // are built from it rather than written out.
                string sep = global::Resources.StringTable.CachedString1155();
                Assert.Equal("Parafuso 10mm", form.Funcao_quebra_de_linha("Parafuso 10mm"));
                Assert.Equal("Parafuso sextavado" + sep + "de aco inox", form.Funcao_quebra_de_linha("Parafuso sextavado de aco inox"));
                // No space in the first 20 characters: a hard break after the 20th.
                Assert.Equal("ParafusoSextavadoDeA" + sep + "coInox", form.Funcao_quebra_de_linha("ParafusoSextavadoDeAcoInox"));
            }
        }

        static Classe_Danfe.dados_XML_PRODUTOS Item(string file, string cnpj, string code, string qty)
            => new Classe_Danfe.dados_XML_PRODUTOS
            {
                Nome_do_arquivo = file, xNome_Emitente_XML = "Loja", CNPJ_Emitente_XML = cnpj, IE_Emitente_XML = "111",
                xLgr_Emitente_XML = "Rua", nro_Emitente_XML = "1", xCpl_Emitente_XML = "", xBairro_Emitente_XML = "Centro",
                xMun_Emitente_XML = "Vitoria", Descricao__XML = "Parafuso", Codigo__XML = code, qCom_XML = qty,
                uCom_XML = "UN", Valor_contabil_unitario_XML = 1.5, Valor_contabil_XML = 3, vNF_XML = 3, Chave_XML = "3524"
            };

        [Fact]
        public void NFCe_receipt_is_one_page_per_file_with_its_items_counted()
        {
            using (var form = new FrmConverter_XML_para_DANFE())
            {
                var rows = Field<Classe_Danfe>(form, "DanfeData").lista_dados_XML_PRODUTOS;
                // The two a.xml lines are split by the b.xml line. The pages are therefore grouped
                // by file name, not by runs of adjacent rows.
                rows.Add(Item("a.xml", "01234567000189", "000789", "25000"));
                rows.Add(Item("b.xml", "123", "5", "10000"));
                rows.Add(Item("a.xml", "01234567000189", "6", "10000"));

                form.GerarDANFE_NFCe();

                List<string> pages = PageTexts(Field<PdfDocument>(form, "pdfDocument"));
                Assert.Equal(2, pages.Count);
                // A 14-digit CNPJ is printed with its mask (leading zero kept); another length
                // prints none.
                Assert.Contains("CNPJ:01.234.567/0001-89", pages[0]);
                Assert.DoesNotContain("CNPJ:123", pages[1]);
                // Leading zeros of the code are dropped; the quantity is read in ten-thousandths.
                Assert.Contains("789", pages[0]);
                Assert.DoesNotContain("000789", pages[0]);
                // 25000 / 10000 = 2.5, formatted with N2 in the current culture.
                Assert.Contains((2.5).ToString("N2"), pages[0]);
                // Both lines of a.xml are on its page, and the item count says so.
                Assert.Contains("QTDE. TOTAL DE ITENS2", pages[0]);
                Assert.Contains("QTDE. TOTAL DE ITENS1", pages[1]);
            }
        }

        [Fact]
        public void CTe_is_printed_only_when_the_SPED_lists_its_number()
        {
            using (var form = new FrmConverter_XML_para_DANFE())
            {
                var cte = new Classe_CTE.dados_XML_CTE();
                // Every string property is filled so the drawing code meets no null. Names holding
                // "dh" get an ISO date-time so they read as dates. The rest get the same 44-digit
                // text.
                foreach (PropertyInfo p in cte.GetType().GetProperties().Where(p => p.PropertyType == typeof(string)))
                    p.SetValue(cte, p.Name.Contains("dh") ? "2024-03-05T10:20:30" : "35240312345678000199570010000000771000000771");
                cte.IDE_nCT = "77";
                cte.Nome_do_arquivo = "c1.xml";
                Field<Classe_CTE>(form, "CteData").lista_dados_XML_CTE.Add(cte);

                // The listed number "99" does not match nCT "77", so nothing is drawn or recorded.
                form.lista_Notas_no_sped.Add(new FrmConverter_XML_para_DANFE.Notas_no_sped { chave = "99" });
                form.GerarCte();
                Assert.Empty(form.lista_XML_ja_na_lista_cte);
                Assert.Equal(0, Field<PdfDocument>(form, "pdfDocument").PageCount);

                // Once "77" is listed, the CTe is drawn and its file is recorded as printed.
                form.lista_Notas_no_sped.Add(new FrmConverter_XML_para_DANFE.Notas_no_sped { chave = "77" });
                form.GerarCte();
                Assert.Equal("c1.xml", Assert.Single(form.lista_XML_ja_na_lista_cte).Nome_do_arquivo);
                Assert.Equal(1, Field<PdfDocument>(form, "pdfDocument").PageCount);
            }
        }

        static Classe_CTE.dados_XML_CTE Cte(string file)
        {
            var cte = new Classe_CTE.dados_XML_CTE();
            foreach (PropertyInfo p in cte.GetType().GetProperties().Where(p => p.PropertyType == typeof(string)))
                p.SetValue(cte, p.Name.Contains("dh") ? "2024-03-05T10:20:30" : "35240312345678000199570010000000771000000771");
            cte.Nome_do_arquivo = file;
            return cte;
        }

        [Fact]
        public void CTe_access_key_barcode_fits_the_300_pixels_it_is_drawn_from()
        {
            using (var form = new FrmConverter_XML_para_DANFE())
            {
                // The SPED list is left empty here and the CTe is still drawn. The number filter
                // applies only when the list has entries.
                Field<Classe_CTE>(form, "CteData").lista_dados_XML_CTE.Add(Cte("c1.xml"));
                form.GerarCte();

                using (var ms = new MemoryStream())
                {
                    Field<PdfDocument>(form, "pdfDocument").Save(ms, false);
                    using (var pdf = UglyToad.PdfPig.PdfDocument.Open(ms.ToArray()))
                    {
                        // The 44-digit key needs a dense symbology (Code 128, set C) to fit.
                        var imagens = pdf.GetPage(1).GetImages().ToList();
                        Assert.NotEmpty(imagens);
                        // WidthInSamples is the image width in pixels. The failure message shows
                        // the actual width.
                        Assert.All(imagens, i => Assert.True(i.WidthInSamples <= 300, i.WidthInSamples.ToString()));
                    }
                }
            }
        }

        [Fact]
        public void CTe_that_fails_while_drawing_leaves_no_page_and_is_not_marked_printed()
        {
            using (var form = new FrmConverter_XML_para_DANFE())
            {
                var cte = Cte("ruim.xml");
                // This receipt date cannot be read, so drawing fails part-way through.
                cte.infCTeNorm_dhRecbto = "sem data";
                Field<Classe_CTE>(form, "CteData").lista_dados_XML_CTE.Add(cte);
                // The failure is shown in a message box, which would wait for a click: close it.
                using (new System.Threading.Timer(_ => { try { foreach (var f in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal).ToList()) f.BeginInvoke((Action)f.Close); } catch (Exception) { } }, null, 500, 500))
                    form.GerarCte();

                Assert.Equal(0, Field<PdfDocument>(form, "pdfDocument").PageCount);
                Assert.Empty(form.lista_XML_ja_na_lista_cte);
            }
        }
    }
}
