using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using LorveRen.W_classes;
using Xunit;

namespace LorveRen.Tests
{
    // The NF-e reader (Classe_NFE) has no hidden texts: it reads the invoice tags by name. The
    // program runs under the Brazilian culture, where its "." -> "," swap turns XML decimals into
    // numbers, so the reader is run under pt-BR here.
    public class DataLayerNfeReaderTests
    {
        const string Chave = "35240311222333000181550010000001231000001234";

        const string Nfe =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<nfeProc versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe Id=\"NFe" + Chave + "\" versao=\"4.00\">" +
            "<ide><cUF>35</cUF><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>123</nNF><dhEmi>2024-03-05T10:00:00</dhEmi></ide>" +
            "<emit><CNPJ>11222333000181</CNPJ><xNome>EMITENTE LTDA</xNome><enderEmit><xLgr>RUA A</xLgr><nro>1</nro><xMun>SAO PAULO</xMun><UF>SP</UF></enderEmit><IE>111</IE></emit>" +
            "<dest><CNPJ>44555666000199</CNPJ><xNome>DESTINO LTDA</xNome><enderDest><UF>RJ</UF></enderDest></dest>" +
            "<det nItem=\"1\"><prod><cProd>A1</cProd><cEAN>789</cEAN><xProd>PARAFUSO</xProd><NCM>73181500</NCM><CFOP>5102</CFOP><uCom>UN</uCom>" +
            "<qCom>2.0000</qCom><vUnCom>12.50</vUnCom><vProd>100.00</vProd><vFrete>10.00</vFrete><vSeg>1.00</vSeg><vDesc>3.00</vDesc><vOutro>2.00</vOutro></prod>" +
            "<imposto><ICMS><ICMS10><orig>0</orig><CST>10</CST><vBC>100.00</vBC><pICMS>18.00</pICMS><vICMS>18.00</vICMS><vBCST>120.00</vBCST><vICMSST>5.00</vICMSST><vFCPST>0.50</vFCPST></ICMS10></ICMS>" +
            "<IPI><IPITrib><CST>50</CST><pIPI>8.00</pIPI><vIPI>8.00</vIPI></IPITrib></IPI></imposto></det>" +
            "<det nItem=\"2\"><prod><cProd>B2</cProd><xProd>PORCA</xProd><CFOP>5102</CFOP><vUnCom>5.00</vUnCom><vProd>50.00</vProd></prod>" +
            "<imposto><ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS></imposto></det>" +
            "</infNFe></NFe><protNFe versao=\"4.00\"><infProt><chNFe>" + Chave + "</chNFe><nProt>135240000000001</nProt></infProt></protNFe></nfeProc>";

        static void UnderPtBr(Action a)
        {
            var before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try { a(); } finally { Thread.CurrentThread.CurrentCulture = before; }
        }

        static string Write(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "lorveren-nfe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void LerArquivoXML_gives_one_line_per_det_with_the_header_and_the_line_total()
        {
            var nfe = new Classe_NFE();
            UnderPtBr(() => nfe.LerArquivoXML(Write("nota.xml", Nfe), "nota.xml"));

            Assert.Equal(2, nfe.lista_dados_XML_PRODUTOS.Count);
            var a = nfe.lista_dados_XML_PRODUTOS.Single(p => p.prod_cProd == "A1");
            var b = nfe.lista_dados_XML_PRODUTOS.Single(p => p.prod_cProd == "B2");
            Assert.All(nfe.lista_dados_XML_PRODUTOS, p => Assert.Equal(Chave, p.chNFe_chNFe));
            Assert.Equal("123", a.ide_nNF);
            Assert.Equal("001", a.ide_serie);                 // series padded to three digits
            Assert.Equal("11222333000181", b.emit_CNPJ);      // header repeated on every line
            Assert.Equal("44555666000199", b.dest_CNPJ);
            Assert.Equal("20000", a.prod_qCom);               // quantity keeps its text, dots stripped
            Assert.Equal(12.5, a.prod_vUnCom);
            Assert.Equal("010", a.prod_ICMS00_CST);           // orig + CST
            Assert.Equal("102", b.prod_ICMS00_CST);           // CSOSN stands in for orig + CST
            Assert.Equal(18.0, a.prod_ICMS00_vICMS);
            // vProd + ICMS-ST + IPI + freight + other + insurance + FCP-ST - discount
            Assert.Equal(100 + 5 + 8 + 10 + 2 + 1 + 0.5 - 3, a.prod_valor_total, 6);
            Assert.Equal(50.0, b.prod_valor_total, 6);
        }

        [Fact]
        public void LerArquivoXML_adds_an_invoice_once_and_skips_other_files_quietly()
        {
            var nfe = new Classe_NFE();
            string path = Write("nota.xml", Nfe);
            UnderPtBr(() =>
            {
                nfe.LerArquivoXML(path, "nota.xml");
                nfe.LerArquivoXML(path, "nota.xml");                              // same access key
                nfe.LerArquivoXML(Write("nota.txt", Nfe), "nota.txt");            // not an .xml file
                nfe.LerArquivoXML(Write("ruim.xml", "<nfeProc><NFe>"), "ruim.xml"); // malformed
            });
            Assert.Equal(2, nfe.lista_dados_XML_PRODUTOS.Count);
        }

        [Fact]
        public void LerArquivoXML_keeps_no_lines_of_a_half_read_invoice_so_the_corrected_file_is_read()
        {
            var nfe = new Classe_NFE();
            UnderPtBr(() =>
            {
                // The second item has an empty value, so reading stops after the first item.
                nfe.LerArquivoXML(Write("nota.xml", Nfe.Replace("<vProd>50.00</vProd>", "<vProd></vProd>")), "nota.xml");
                Assert.Empty(nfe.lista_dados_XML_PRODUTOS);
                nfe.LerArquivoXML(Write("nota.xml", Nfe), "nota.xml");
            });
            Assert.Equal(new[] { "A1", "B2" }, nfe.lista_dados_XML_PRODUTOS.Select(p => p.prod_cProd).OrderBy(c => c));
        }
    }

    // The gross-profit report's XML reader (Xml_leitura), which the report keeps for every run.
    public class DataLayerXmlLeituraTests
    {
        [Fact]
        public void A_second_read_lists_only_its_own_records()
        {
            var leitura = new Xml_leitura();
            // A record left by an earlier read; with the tag patterns hidden, no file yields one here.
            leitura.lista_XML.Add(new Xml_leitura.XML { chave = "anterior" });
            string dir = Path.Combine(Path.GetTempPath(), "lorveren-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "nota.xml");
            File.WriteAllText(file, "<nfeProc/>");

            // The file's items fail on the hidden patterns, and the reader reports that in a box
            // from whichever worker took the file; the read runs apart so that box can be closed.
            MonitorScreensTests.ClosingDialogs(() =>
            {
                var leituraEmCurso = System.Threading.Tasks.Task.Run(() => leitura.LerArquivosXmlNFeModelo55(file, true));
                while (!leituraEmCurso.IsCompleted) System.Windows.Forms.Application.DoEvents();
                leituraEmCurso.Wait();
            });

            Assert.Empty(leitura.lista_XML_planilha);
        }
    }

    public class DataLayerMonitorTests
    {
        // A monitor on its own new SQLite file, with the tables that the program creates.
        static Monitor_de_XML FreshMonitor()
        {
            string db = Path.Combine(Path.GetTempPath(), "lorveren-monitor-" + Guid.NewGuid().ToString("N") + ".db");
            var m = new Monitor_de_XML();
            m.conexao_banco_de_dados_monitorXML = "Data Source=" + db + ";Version=3;datetimeformat=CurrentCulture";
            m.CriarTabelaSQlite();
            return m;
        }

        [Fact]
        public void ufestado_maps_codes_to_names_and_names_to_codes()
        {
            var m = new Monitor_de_XML();
            Assert.Equal("São Paulo", m.ufestado("SP"));
            Assert.Equal("ES", m.ufestado("Espírito Santo"));
            Assert.Equal("Código da UF inválido", m.ufestado("sp"));
        }

        [Fact]
        public void Invoice_keys_are_stored_read_back_by_recipient_and_updated_by_key()
        {
            var m = FreshMonitor();

            var emitida = new DateTime(2024, 3, 5, 10, 0, 0);
            m.lista_NFeEmitidas.Add(new Monitor_de_XML.NFeEmitidas { cnpj_destinatario = "44555666000199", chave = "K1", numero = "123", serie = "1", data_emissao = emitida, tipo_emissao = "1" });
            m.lista_NFeEmitidas.Add(new Monitor_de_XML.NFeEmitidas { cnpj_destinatario = "99888777000166", chave = "K2", numero = "9", serie = "1", data_emissao = emitida });
            m.InserirRelacaoDeNotasNaSefaz("44555666000199");

            var lidas = new Monitor_de_XML { conexao_banco_de_dados_monitorXML = m.conexao_banco_de_dados_monitorXML }
                .ConsultarRelacaoDeNotas("44555666000199");
            var nota = Assert.Single(lidas);
            Assert.Equal("K1", nota.chave);
            Assert.Equal("123", nota.numero);
            Assert.Equal(emitida, nota.data_emissao);
            Assert.Equal("1", nota.tipo_emissao);

            // A stored key is updated in place with the new value, CFOP and state.
            m.lista_NFeEmitidas.Clear();
            m.lista_NFeEmitidas.Add(new Monitor_de_XML.NFeEmitidas { cnpj_destinatario = "44555666000199", chave = "K1", Valor = "99,90", cfop = "5102", Uf = "SP" });
            m.UpdateRelacaoDeNotasNaSefaz("44555666000199");
            nota = Assert.Single(m.ConsultarRelacaoDeNotas("44555666000199"));
            Assert.Equal("99,90", nota.Valor);
            Assert.Equal("5102", nota.cfop);
            Assert.Equal("SP", nota.Uf);
            Assert.Equal("123", nota.numero);
        }

        [Fact]
        public void A_company_added_to_a_fresh_database_is_stored_and_saved_again_in_place()
        {
            var m = FreshMonitor();

            // A failed insert shows its error in a message box; none may appear.
            Assert.Equal(0, MonitorScreensTests.ClosingDialogs(() =>
                m.InserirEmpresa("44555666000199", "SP", "DESTINO LTDA", "ABC123", "01/01/2026", "Ciência", "35", "10", "20")));
            var empresa = Assert.Single(m.ConsultarEmpresas());
            Assert.Equal("1", empresa.id_sistema);
            Assert.Equal("44555666000199", empresa.cnpj);
            Assert.Equal("10", empresa.ultimo_nsu);
            Assert.Equal("20", empresa.ultimo_nsu_fretes);

            // Saving the stored company again updates it in place.
            Assert.Equal(0, MonitorScreensTests.ClosingDialogs(() =>
                m.AtualizandoEmpresa("44555666000199", "RJ", "DESTINO LTDA", "ABC123", "01/01/2027", "Ciência", "33", "11", "21", "05/03/2024")));
            empresa = Assert.Single(m.ConsultarEmpresas());
            Assert.Equal("RJ", empresa.uf);
            Assert.Equal("01/01/2027", empresa.vencimento);
            Assert.Equal("11", empresa.ultimo_nsu);
        }

        [Fact]
        public void Freight_documents_are_stored_in_a_fresh_database_and_read_back()
        {
            var m = FreshMonitor();

            m.lista_NFeEmitidas.Add(new Monitor_de_XML.NFeEmitidas { cnpj_destinatario = "44555666000199", chave = "C1", numero = "77", serie = "1", data_emissao = new DateTime(2024, 3, 5),
                inicio_prestacao = "SP", final_prestacao = "RJ", icms_frete = "12,50", tipo_emissao = "0" });
            Assert.Equal(0, MonitorScreensTests.ClosingDialogs(() => m.InserirRelacaoDeNotasNaSefaz_CTE("44555666000199")));
            var frete = Assert.Single(m.ConsultarRelacaoDeNotas_CTE("44555666000199"));
            Assert.Equal("C1", frete.chave);
            Assert.Equal("77", frete.numero);
            Assert.Equal("0", frete.tipo_emissao);

            // The readers leave the start, end and freight-tax columns out, so they are read from the table.
            using (var conexao = new SQLiteConnection(m.conexao_banco_de_dados_monitorXML))
            using (var comando = new SQLiteCommand("SELECT inicio_prestacao || '|' || final_prestacao || '|' || icms_frete FROM chaves_eventos_emitidas_CTE", conexao))
            {
                conexao.Open();
                Assert.Equal("SP|RJ|12,50", comando.ExecuteScalar());
            }
        }
    }

    public class DataLayerRulesTests
    {
        [Fact]
        public void ObterDescricaoSituacaoDocumento_names_known_codes_and_flags_the_rest()
        {
            var sped = new Sped_Fiscal();
            Assert.Equal("02 - Documento cancelado", sped.ObterDescricaoSituacaoDocumento("02"));
            Assert.Equal("Desconhecido", sped.ObterDescricaoSituacaoDocumento("09"));
        }

        [Fact]
        public void GerarCNPJCompleto_appends_both_check_digits_and_refuses_wrong_lengths()
        {
            // The result is laid out by a hidden format, so only its digits are compared.
            var receita = new minhareceita();
            Func<string, string> digitos = s => new string(s.Where(char.IsDigit).ToArray());
            Assert.Equal("11222333000181", digitos(receita.GerarCNPJCompleto("11.222.333")));
            Assert.Equal("11222333000262", digitos(receita.GerarCNPJCompleto("11222333", "0002")));
            Assert.Throws<ArgumentException>(() => receita.GerarCNPJCompleto("1122233"));
            Assert.Throws<ArgumentException>(() => receita.GerarCNPJCompleto("11222333", "12"));
        }
    }
}
