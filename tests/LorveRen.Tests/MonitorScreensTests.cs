using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorveRen.Tests
{
    // The XML monitor screens: what they compute from their own input. The portal downloads, the
    // distribution-service queries, the month walk over the companies (their list comes from the
    // database through hidden SQL) and every file name and tag name that is a hidden text are not
    // tested here.
    public class MonitorScreensTests
    {
        private static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // One national NFS-e document, written the way the form's patterns read it (the <total>,
        // <trib> and <tot> blocks on one line each).
        private const string Nfse =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
            "<NFSe versao=\"1.00\"><infNFSe Id=\"NFS35503082212345678000199000000000000125030000000001\">\n" +
            "<xLocPrestacao>3550308</xLocPrestacao><xTribNac>Consultoria</xTribNac>\n" +
            "<dhProc>2025-03-10T10:20:30-03:00</dhProc>\n" +
            "<emit><CNPJ>12345678000199</CNPJ><xNome>Prestador Ltda</xNome>\n" +
            "<enderNac><xLgr>Rua A</xLgr><xCpl>Sala 2</xCpl><xBairro>Centro</xBairro><cMun>3550308</cMun><UF>SP</UF><CEP>01310100</CEP></enderNac>\n" +
            "<fone>1133334444</fone><email>a@prestador.com.br</email></emit>\n" +
            "<valores><vLiq>1400.00</vLiq></valores>\n" +
            "<total><vLiq>1500.75</vLiq></total>\n" +
            "<DPS><infDPS><serie>900</serie><nDPS>42</nDPS><dCompet>2025-03-01</dCompet>\n" +
            "<toma><CNPJ>98765432000155</CNPJ><xNome>Tomador SA</xNome><end><endNac><cMun>3304557</cMun><CEP>20040002</CEP></endNac></end></toma>\n" +
            "<serv><cServ><cTribNac>010101</cTribNac><xDescServ>  Servico de consultoria  </xDescServ></cServ></serv>\n" +
            "<trib><tribMun><cTribMun>001</cTribMun><tribISSQN>1</tribISSQN><tpRetISSQN>1</tpRetISSQN><pAliq>2.00</pAliq></tribMun></trib>\n" +
            "<vPIS>6.50</vPIS><vCOFINS>30.00</vCOFINS><vRetIRRF>22.51</vRetIRRF>\n" +
            "<tot><vDescCondIncond>0</vDescCondIncond><vDescIncond>2</vDescIncond><vDescCond>0</vDescCond><vISSRet>0</vISSRet><vTotalRetPrev>59.01</vTotalRetPrev></tot>\n" +
            "</infDPS></DPS></infNFSe></NFSe>\n";

        private static FrmMonitor_XML_portal_Servico_nacional.XML_servico Parse(string xml)
        {
            string dir = Path.Combine(Path.GetTempPath(), "lorveren-nfse-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                string file = Path.Combine(dir, "nota.xml");
                File.WriteAllText(file, xml, Encoding.UTF8);
                // The amounts are read by turning "." into "," for the Brazilian culture the
                // program runs under.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                using (var form = new FrmMonitor_XML_portal_Servico_nacional())
                {
                    Call(form, "ParseXmlFile", new FileInfo(file));
                    Assert.Single(form.lista_XML_servico);
                    return form.lista_XML_servico[0];
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ParseXmlFile_reads_one_service_invoice_from_its_tags()
        {
            var nota = Parse(Nfse);

            Assert.Equal(new DateTime(2025, 3, 10), nota.data_protocolo);
            Assert.Equal(new DateTime(2025, 3, 1), nota.competencia);
            Assert.Equal("Prestador Ltda", nota.nome_emitente);
            Assert.Equal("Tomador SA", nota.nome_tomador);
            Assert.Equal("12345678000199", nota.cnpj_emitente);
            Assert.Equal("SP", nota.UF_emitente);
            Assert.Equal("Rua A, Sala 2, Centro", nota.endereco_emitente);
            Assert.Equal("01310-100", nota.cep_emitente);
            Assert.Equal("(11) 3333-4444", nota.fone_emitente);
            Assert.Equal(1500.75, nota.valor_do_servico, 2);
            // The service value comes from the <total> block, the net value from the first <vLiq>.
            Assert.Equal(1400.00, nota.valorLiquido, 2);
            Assert.Equal("2.00", nota.aliquota);
            Assert.Equal("010101-Consultoria", nota.codigo_de_tributacao_nacional);
            Assert.Equal("Servico de consultoria", nota.descricao_do_servico);
            Assert.Equal("Não Retido", nota.retencao);
            // PIS 6.50 and COFINS 30.00 are summed into the debit.
            Assert.Equal(36.5, nota.pisCofinsDebito, 2);
            Assert.Equal("22.51", nota.vRetIRRF);
            // The unconditional discount code 2 is labelled from the fixed table.
            Assert.Equal("2-30", nota.descContribSociais);
            Assert.Equal("59.01", nota.totalRetencoesFederais);
            Assert.Equal("900", nota.serieDPS);
            Assert.Equal("42", nota.numeroDPS);
            Assert.Equal("NFS35503082212345678000199000000000000125030000000001", nota.chaveacesso);
        }

        [Fact]
        public void ParseXmlFile_reads_the_taker_fields_from_the_toma_block()
        {
            var nota = Parse(Nfse);

            Assert.Equal("98765432000155", nota.cnpj_tomador);
            Assert.Equal("20040-002", nota.cep_tomador);
            // The taker's own municipality (<end><endNac>), not the issuer's.
            Assert.Equal("3304557", nota.municipio_tomador);
            Assert.Equal("3304557", nota.codigo_municipio_tomador);
            // The taker block has no e-mail; the issuer's is not taken for it.
            Assert.Null(nota.email_tomador);
        }

        // Runs the action while a timer closes every modal dialog from inside its own loop, and
        // returns how many were closed.
        internal static int ClosingDialogs(Action action)
        {
            int closed = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                for (int k = Application.OpenForms.Count - 1; k >= 0; k--)
                {
                    if (Application.OpenForms[k].Modal) { closed++; Application.OpenForms[k].Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return closed;
        }

        [Fact]
        public void ParseXmlFile_keeps_an_invoice_whose_discount_has_decimals()
        {
            FrmMonitor_XML_portal_Servico_nacional.XML_servico nota = null;
            ClosingDialogs(() => nota = Parse(Nfse.Replace("<vDescIncond>2</vDescIncond>", "<vDescIncond>2.00</vDescIncond>")));
            Assert.Equal("2.00-30", nota.descContribSociais);
        }

        // PDFsharp finds no system fonts on Linux; DejaVu Sans serves every family here.
        class DejaVuResolver : PdfSharp.Fonts.IFontResolver
        {
            public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
                => new PdfSharp.Fonts.FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");

            public byte[] GetFont(string faceName)
                => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }

        [Fact]
        public void GerarDanfeNfseModelo_draws_an_invoice_without_a_place_of_service()
        {
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new DejaVuResolver();
            string dir = Path.Combine(Path.GetTempPath(), "lorveren-danfse-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (var form = new FrmMonitor_XML_portal_Servico_nacional())
                {
                    ((TextBox)form.GetType().GetField("FileNameTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = dir;
                    form.lista_XML_servico2.Add(new FrmMonitor_XML_portal_Servico_nacional.XML_servico { numero = "42", nome_emitente = "Prestador Ltda" });

                    Assert.Equal(0, ClosingDialogs(form.GerarDanfeNfseModelo));
                }
            }
            finally
            {
                // The report name joins the folder with a Windows separator.
                File.Delete(dir + "\\Relatorio Nota Fiscal Servico Nacional_ - .pdf");
                Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData("2", "Retido")]
        [InlineData("3", "3")]
        public void ParseXmlFile_labels_only_retention_codes_1_and_2(string code, string expected)
        {
            var nota = Parse(Nfse.Replace("<tpRetISSQN>1</tpRetISSQN>", "<tpRetISSQN>" + code + "</tpRetISSQN>"));
            Assert.Equal(expected, nota.retencao);
        }

        [Fact]
        public void ParseXmlFile_keeps_a_phone_of_fewer_than_ten_digits_bare()
        {
            var nota = Parse(Nfse.Replace("<fone>1133334444</fone>", "<fone>33334444</fone>"));
            Assert.Equal("33334444", nota.fone_emitente);
        }

        [Theory]
        [InlineData(0, "A")]
        [InlineData(25, "Z")]
        [InlineData(26, "AA")]
        [InlineData(701, "ZZ")]
        [InlineData(702, "AAA")]
        [InlineData(-1, "")]
        public void ColumnLetter_numbers_spreadsheet_columns_in_bijective_base_26(int index, string expected)
        {
            using (var form = new FrmMonitor_XML_portal_Servico_nacional())
            {
                Assert.Equal(expected, Call(form, "ColumnLetter", index));
            }
        }

        [Fact]
        public void Descompactar_inflates_a_base64_gzip_document_of_the_distribution_answer()
        {
            const string resumo = "<resNFe><chNFe>35250312345678000199550010000012341000012345</chNFe></resNFe>";
            byte[] gz;
            using (var ms = new MemoryStream())
            {
                using (var gzip = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] b = Encoding.UTF8.GetBytes(resumo);
                    gzip.Write(b, 0, b.Length);
                }
                gz = ms.ToArray();
            }
            string docZip = Convert.ToBase64String(gz);

            using (var form = new Frmmonitoramento())
            {
                Assert.Equal(resumo, form.descompactar(Convert.FromBase64String(docZip)));
                // Data that is not gzip is refused (.NET throws InvalidDataException, Mono an
                // IOException).
                Exception e = Record.Exception(() => form.descompactar(Encoding.UTF8.GetBytes(resumo)));
                Assert.True(e is InvalidDataException || e is IOException, e?.GetType().FullName);
            }
        }

        private static ListViewItem Row(string vencimento)
        {
            var item = new ListViewItem("");
            // Columns 1 to 10 as ListaDeEmpresas fills them; column 6 is the certificate expiry.
            for (int c = 1; c <= 10; c++) item.SubItems.Add(c == 6 ? vencimento : "");
            return item;
        }

        [Fact]
        public void VerificarCetificadoVencido_paints_only_expired_certificates_red()
        {
            using (var form = new Frmmonitoramento())
            {
                form.list_empresas.Items.Add(Row(DateTime.Now.AddDays(-1).ToString()));
                form.list_empresas.Items.Add(Row(DateTime.Now.Date.ToString()));
                form.list_empresas.Items.Add(Row(DateTime.Now.AddYears(1).ToString()));

                form.VerificarCetificadoVencido();

                Assert.Equal(Color.Red, form.list_empresas.Items[0].BackColor);
                // A certificate that expires today is not flagged yet.
                Assert.NotEqual(Color.Red, form.list_empresas.Items[1].BackColor);
                Assert.NotEqual(Color.Red, form.list_empresas.Items[2].BackColor);
            }
        }

        [Fact]
        public void VerificarCetificadoVencido_stops_on_a_row_without_an_expiry_date()
        {
            using (var form = new Frmmonitoramento())
            {
                form.list_empresas.Items.Add(Row(""));
                form.list_empresas.Items.Add(Row(DateTime.Now.AddDays(-1).ToString()));

                Assert.Throws<FormatException>(() => form.VerificarCetificadoVencido());
                Assert.NotEqual(Color.Red, form.list_empresas.Items[1].BackColor);
            }
        }

        [Fact]
        public void GerarDanfeDacte_refuses_a_key_too_short_to_hold_the_model()
        {
            using (var form = new FrmAcompanhamentodenotas())
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => form.GerarDanfeDacte("3525031234567800019", "12345678000199"));
            }
        }

        [Fact]
        public void QuantidadeSefaz_paints_a_row_with_a_blank_cell_yellow_and_a_full_row_white()
        {
            using (var form = new FrmQuantidadenotasimpotSefaz())
            {
                var grid = form.dgvQnSefaz;
                for (int c = 0; c < 4; c++) grid.Columns.Add("c" + c, "c" + c);
                grid.Rows.Add("Jan", "10", "9", "1");
                grid.Rows.Add("Fev", "10", "", "1");

                for (int r = 0; r < 2; r++)
                {
                    Call(form, "dgvQnSefaz_CellFormatting", grid,
                        new DataGridViewCellFormattingEventArgs(0, r, grid.Rows[r].Cells[0].Value, typeof(string), new DataGridViewCellStyle()));
                }

                Assert.Equal(Color.White, grid.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(Color.Yellow, grid.Rows[1].DefaultCellStyle.BackColor);
            }
        }
    }
}
