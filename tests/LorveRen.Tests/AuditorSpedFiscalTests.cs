using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LorveRen.Integrações;
using LorveRen.W_classes;
using Xunit;

namespace LorveRen.Tests
{
    // The program runs in Brazilian Portuguese: amounts such as "120,00" are read with the
    // current culture, so each test runs under pt-BR.
    public class AuditorSpedFiscalTests : IDisposable
    {
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        readonly string dir = Path.Combine(Path.GetTempPath(), "auditor-" + Guid.NewGuid().ToString("N"));
        readonly FrmAuditor_Sped_fiscal form;

        public AuditorSpedFiscalTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Directory.CreateDirectory(dir);
            form = new FrmAuditor_Sped_fiscal();
        }

        public void Dispose()
        {
            form.Dispose();
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(dir, true);
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

        string Write(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        [Fact]
        public void Fiscal_file_fills_history_movement_inventory_and_notes()
        {
            string sped = Write("fiscal.txt",
                "|0000|017|0|01012024|31012024|EMPRESA X|12345678000195|",
                "|0150|F1|FORNECEDOR A|1058|11222333000144||IE9|3205309|",
                "|0200|123|PRODUTO X|7891000000017||CX|00|22030000||||||2813|",
                "|0220|UN|12|",
                "|C100|0|1|F1|55|02|1|555|KEY1|01012024|05012024|120,00||||||",
                "|C170|1|123|PRODUTO X|10|UN|120,00|0|0|000|1102|X|100,00|18|18,00|",
                "|H005|31122023|500,00|01|",
                "|H010|123|CX|5|2,00|10,00|0|F1|TXT|CTA|0|");

            form.ImportacaoSpedFiscal(sped, "SPED");

            var historico = Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(form, "lista_Historico_de_lancamentos_sped").Single();
            Assert.Equal("EMPRESA X", historico.empresa);
            Assert.Equal(555, historico.numero);
            Assert.Equal("11222333000144", historico.cnpj_fornecedor);
            Assert.Equal("FORNECEDOR A", historico.nome_fornecedor);
            Assert.Equal("PRODUTO X", historico.descricao);
            Assert.Equal("7891000000017", historico.codigo_barra);
            Assert.Equal(new DateTime(2024, 1, 5), historico.data_entrada);
            Assert.Equal(120, historico.valor);
            Assert.Equal(100, historico.baseCalculo);
            Assert.Equal(18, historico.valor_icms);

            // The 0220 factor of the item's unit: 10 UN x 12 = 120 base units at 1,00 each.
            var movimento = Field<List<Sped_Fiscal.Inventario_movimento_mercadorias>>(form, "lista_Inventario_movimento_mercadorias").Single();
            Assert.Equal(120, movimento.QTD_x_fator);
            Assert.Equal(1, movimento.Preco_por_item);
            Assert.Equal(22, movimento.NCM_capitulo);

            var nota = Field<List<Sped_Fiscal.notas_lancadas_do_sped_fiscal>>(form, "lista_sped_fiscal").Single();
            Assert.Equal("02 - Documento cancelado", nota.situacao);

            var inventario = Field<List<Sped_Fiscal.Inventario>>(form, "lista_Inventario").Single();
            Assert.Equal(new DateTime(2023, 12, 31), inventario.data);
            Assert.Equal("PRODUTO X", inventario.Descricao);
            Assert.Equal(10, inventario.VL_ITEM);
        }

        [Fact]
        public void Product_code_with_letters_is_found_by_its_unit_factor_item_and_movement()
        {
            string sped = Write("codigo.txt",
                "|0000|017|0|01012024|31012024|EMPRESA X|12345678000195|",
                "|0200|AB-123|PRODUTO X|7891000000017||CX|00|22030000||||||2813|",
                "|0220|UN|12|",
                "|C100|0|1|F1|55|00|1|555|KEY1|01012024|05012024|120,00||||||",
                "|C170|1|AB-123|PRODUTO X|10|UN|120,00|0|0|000|1102|X|100,00|18|18,00|");

            form.ImportacaoSpedFiscal(sped, "SPED");

            Assert.Equal("PRODUTO X", Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(form, "lista_Historico_de_lancamentos_sped").Single().descricao);
            Assert.Equal(120, Field<List<Sped_Fiscal.Inventario_movimento_mercadorias>>(form, "lista_Inventario_movimento_mercadorias").Single().QTD_x_fator);
        }

        [Fact]
        public void Nfe_folder_reads_a_note_without_recipient_next_to_one_with_it()
        {
            string pasta = Path.Combine(dir, "xml");
            Directory.CreateDirectory(pasta);
            File.WriteAllText(Path.Combine(pasta, "a-nfe.xml"), "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe><ide><mod>65</mod></ide></infNFe></NFe></nfeProc>");
            File.WriteAllText(Path.Combine(pasta, "b-nfe.xml"), "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe><ide><mod>55</mod></ide><dest><CNPJ>11222333000144</CNPJ></dest></infNFe></NFe></nfeProc>");

            form.LerArquivosXmlNFeModelo55(pasta);

            var lidas = Field<Acesso_dados>(form, "dataAccess").lista_XML.Select(x => x.cnpj_destinatario).OrderBy(c => c);
            Assert.Equal(new string[] { null, "11222333000144" }, lidas);
        }

        [Fact]
        public void Nfe_folder_matches_a_declared_model_65_note_by_the_key_of_its_xml()
        {
            string chave = "32240112345678000195650010000000771000000771";
            string pasta = Path.Combine(dir, "xml");
            Directory.CreateDirectory(pasta);
            File.WriteAllText(Path.Combine(pasta, chave + "-nfe.xml"), "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe Id=\"NFe" + chave + "\"><ide><mod>65</mod></ide></infNFe></NFe></nfeProc>");
            var declaradas = Field<List<Sped_Fiscal.notas_lancadas_do_sped_fiscal>>(form, "lista_sped_fiscal");
            declaradas.Add(new Sped_Fiscal.notas_lancadas_do_sped_fiscal { Modelo = "65", Chave = chave });
            declaradas.Add(new Sped_Fiscal.notas_lancadas_do_sped_fiscal { Modelo = "65", Chave = "OUTRA" });

            form.LerArquivosXmlNFeModelo55(pasta);

            Assert.Equal(chave, Field<Acesso_dados>(form, "dataAccess").lista_XML.Single().chave);
            Assert.Equal("OUTRA", declaradas.Single().Chave);
        }

        [Fact]
        public void Export_from_the_main_window_audits_the_browsed_file_until_the_hidden_connection_text()
        {
            string sped = Write("auditar.txt",
                "|0000|017|0|01012024|31012024|EMPRESA X|12345678000195|",
                "|0200|123|PRODUTO X|7891000000017||CX|00|22030000||||||2813|",
                "|C100|0|1|F1|55|00|1|555|KEY1|01012024|05012024|120,00||||||",
                "|C170|1|123|PRODUTO X|10|CX|120,00|0|0|000|1102|X|100,00|18|18,00|",
                "|H005|31122023|500,00|01|",
                "|H010|123|CX|5|2,00|10,00|0|F1|TXT|CTA|0|");
            using (var principal = new FrmPrincipal())
            {
                principal.FrmAuditor_Sped_fiscalSs();
                var auditor = principal.MdiChildren.OfType<FrmAuditor_Sped_fiscal>().Single();

                // What the browse does once its dialog returns the file.
                auditor.txt_sped.Text = sped;
                auditor.listar_arquivos_sped();

                // The audit's first step loads the companies, whose connection text is hidden.
                var erro = Assert.ThrowsAny<Exception>(() => Field<ToolStripButton>(auditor, "exportButton").PerformClick());
                Assert.Contains("SelecionarTodasEmpresas", erro.StackTrace);

                Assert.Equal("PRODUTO X", Field<List<Sped_Fiscal.bloco0200>>(auditor, "productBlocks").Single().descricaoproduto0200);
                Assert.Equal("KEY1", Field<List<Sped_Fiscal.notas_lancadas_do_sped_fiscal>>(auditor, "lista_sped_fiscal").Single().Chave);
                Assert.Equal(18, Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(auditor, "lista_Historico_de_lancamentos_sped").Single().valor_icms);
                Assert.Equal(10, Field<List<Sped_Fiscal.Inventario>>(auditor, "lista_Inventario").Single().VL_ITEM);
                Assert.Empty(auditor.lista_PlanilhaMatriz);
            }
        }

        [Fact]
        public void Ciap_installments_are_split_in_48_and_scaled_by_the_indices()
        {
            string sped = Write("ciap.txt",
                "|0000|017|0|01012024|31012024|EMPRESA X|12345678000195|",
                "|E110|X|5102|X|1000,00|800,00|",
                "|G125|B1|01012024|MAQUINA|X|CTA1|",
                "|G110|01012024|31012024|0|0|800,00|1000,00|0,5|",
                "|G126|B1|01012024|IM|4800,00|0|0|0|1|100,00|");

            form.ImportacaoSpedFiscal(sped, "SPED");

            var bem = Field<List<Sped_Fiscal.Bens_ciap>>(form, "lista_Bens_ciap").Single();
            Assert.Equal("MAQUINA", bem.nome_bem);
            Assert.Equal(100, bem.valor_parcela_bruta_calculada);
            Assert.Equal(50, bem.valor_parcela_proporcional);
            Assert.Equal(0.8, bem.indice_de_participacao_no_arquivo_calculado, 6);
            Assert.Equal(80, bem.valor_parcela_proporcional_calculada, 6);
        }

        [Fact]
        public void Totalizer_sums_sped_entries_by_key_and_keeps_empty_keys_apart()
        {
            var lista = Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(form, "lista_Historico_de_lancamentos_sped");
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { sped_para_auditar = "SPED", modelo_sped = "55", chave = "K1", valor = 100, baseCalculo = 80, valor_icms = 10 });
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { sped_para_auditar = "SPED", modelo_sped = "55", chave = "K1", valor = 50, baseCalculo = 40, valor_icms = 5 });
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { sped_para_auditar = "SPED", modelo_sped = "55", chave = "", valor = 1 });
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { sped_para_auditar = "SPED", modelo_sped = "55", chave = "", valor = 2 });
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { sped_para_auditar = "XML", modelo_sped = "55", chave = "K1", valor = 999 });
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { sped_para_auditar = "SPED", modelo_sped = "C100", chave = "K1", valor = 999 });

            form.dados_do_Spedfiscal_para_analise_Totalizador();

            var total = Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(form, "lista_Historico_de_lancamentos_sped_Totalizador");
            Assert.Equal(3, total.Count);
            var k1 = total.Single(t => t.chave == "K1");
            Assert.Equal(150, k1.valor);
            Assert.Equal(120, k1.baseCalculo);
            Assert.Equal(15, k1.valor_icms);
        }

        [Fact]
        public void Transmitted_file_is_read_only_inside_the_period_and_skips_the_excluded_cfops()
        {
            string dentro = Write("2024.txt",
                "|0000|017|0|01022024|29022024|EMPRESA X|12345678000195|",
                "|0200|7|ITEM|789||UN|00|22030000||||||2813|",
                "|C100|0|1|F1|65|00|1|77|KEY65|01022024|02022024|10,00||||||",
                "|C170|1|7|ITEM|2|UN|10,00|0|0|000|5102|X|10,00|18|1,80|",
                "|C170|2|7|ITEM|1|UN|5,00|0|0|000|5949|X|0|0||");
            string fora = Write("2022.txt",
                "|0000|017|0|01022022|28022022|EMPRESA X|12345678000195|",
                "|C100|0|1|F1|65|00|1|78|KEY66|01022022|02022022|10,00||||||",
                "|C170|1|7|ITEM|2|UN|10,00|0|0|000|5102|X|10,00|18|1,80|");

            form.ImportacaoSpedFiscal_transmitido_auditar(dentro, "SIM");
            form.ImportacaoSpedFiscal_transmitido_auditar(fora, "SIM");

            var entrada = Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(form, "lista_Historico_de_lancamentos_sped").Single();
            Assert.Equal("KEY65", entrada.chave);
            Assert.Equal("5102", entrada.cfop);
            Assert.Equal("ITEM", entrada.descricao);
            Assert.Equal(1.8, entrada.valor_icms, 6);
        }

        [Fact]
        public void Cfop_tables_return_the_ledger_cfop_of_a_listed_pair_and_the_last_inverse()
        {
            string[,] pares = { { "5102", "1102", "1403" }, { "5405", "1403", "1102" }, { "5102", "1102", "1949" } };

            Assert.Equal("1102", form.buscar_cfop_conversao_entrada("5102", "1102", pares));
            Assert.Equal("", form.buscar_cfop_conversao_entrada("5102", "1403", pares));
            Assert.Equal("1949", form.buscar_Cfop_inverso_cadastro_produto("5102", "1102", pares));
            Assert.Equal("", form.buscar_Cfop_inverso_cadastro_produto("6102", "1102", pares));
        }

        [Fact]
        public void Product_register_keeps_seven_field_rows_from_the_last_six_months()
        {
            DateTime recente = DateTime.Now.AddMonths(-1);
            DateTime antiga = DateTime.Now.AddMonths(-8);
            string csv = Write("cadastro.csv",
                "descricao;ean;ncm;cest;cfop;tributacao;data",
                "DATA ERRADA;788;22030000;;5405;ST;31/02/2024",
                "CERVEJA;789;22030000;0302100;5405;ST;" + recente.ToString("dd/MM/yyyy"),
                "ARROZ;790;10063021;;5102;NORMAL;" + antiga.ToString("dd/MM/yyyy"),
                "FEIJAO;791;07133319;;5102;NORMAL",
                "SEM DATA;792;0;;5102;NORMAL;semdata");

            form.LerCSV(csv);

            var registro = Field<System.Collections.IList>(form, "productRecords").Cast<FrmAuditor_Sped_fiscal.cadastro_produtos>().Single();
            Assert.Equal("CERVEJA", registro.descricao);
            Assert.Equal("ST", registro.tributacao);

            // A register that cannot be read is reported, not taken as empty in silence.
            Assert.Equal(1, MonitorScreensTests.ClosingDialogs(() => form.LerCSV(Path.Combine(dir, "nenhum.csv"))));
            Assert.Empty(Field<System.Collections.IList>(form, "productRecords"));
        }

        static Leitura_de_tabelas_sefaz_es.leitura_tabelas_sefaz_es_portaria_16r Linha(string descricao, string cest, string ncm, string mva) =>
            new Leitura_de_tabelas_sefaz_es.leitura_tabelas_sefaz_es_portaria_16r { descricao = descricao, cest = cest, ncm = ncm, mva = mva };

        [Fact]
        public void St_lookup_takes_the_mva_of_the_cest_row_for_the_rate_and_needs_the_ncm_for_the_description()
        {
            var tabela = Field<Leitura_de_tabelas_sefaz_es>(form, "sefazTableReader").lista_leitura_tabelas_sefaz_es_portaria_16r;
            tabela.Add(Linha("Cervejas - 12%", "03.021.00", "2203", "40%"));
            tabela.Add(Linha("Cervejas 17%", "03.021.00", "2203", "70%"));
            tabela.Add(Linha("Agua 17%", "03.024.00", "2201", "NT"));

            var st = form.Verificar_Produto_se_ST("CERVEJA LATA", "22030000", "0302100", "17");
            Assert.Equal(70, st.mva);
            Assert.Equal("Cervejas 17%", st.descricao);

            var outroNcm = form.Verificar_Produto_se_ST("CERVEJA LATA", "99990000", "0302100", "17");
            Assert.Equal(70, outroNcm.mva);
            Assert.Equal("", outroNcm.descricao);

            var semCest = form.Verificar_Produto_se_ST("CERVEJA LATA", "22030000", "", "17");
            Assert.Equal(0, semCest.mva);
        }

        [Fact]
        public void Description_matching_scores_shared_words_and_boosts_equal_texts()
        {
            // Punctuation goes and numbers become ",": "Café Pilão 500g" and "Café Melitta 500g"
            // share CAFÉ and ",G" out of four distinct words.
            Assert.Equal("CAFÉ PILÃO ,G", (string)Call(form, "NormalizeText", "Café Pilão 500g"));
            Assert.Equal(0.5, (double)Call(form, "ScoreTokenOverlap", "a", "b", new[] { "Café Pilão 500g", "Café Melitta 500g" }), 6);
            Assert.Equal(0.75, (double)Call(form, "ScoreTokenOverlap", "x", "x", new[] { "Café Pilão 500g", "Café Melitta 500g" }), 6);

            Assert.Equal(1, (double)Call(form, "ComputeSimilarity", "a b", "a c"), 6);
            Assert.Equal(0, (double)Call(form, "ComputeSimilarity", "a b", "c d"), 6);
        }

        [Fact]
        public void Worksheet_columns_are_named_in_bijective_base_26()
        {
            Assert.Equal("A", (string)Call(form, "ColumnLetter", 0));
            Assert.Equal("Z", (string)Call(form, "ColumnLetter", 25));
            Assert.Equal("AA", (string)Call(form, "ColumnLetter", 26));
            Assert.Equal("SF", (string)Call(form, "ColumnLetter", 499));
        }

        [Fact]
        public void Credit_history_is_minus_one_without_an_entry_in_the_last_twelve_months()
        {
            var lista = Field<List<FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped>>(form, "lista_Historico_de_lancamentos_sped");
            lista.Add(new FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped { codigo_item = "7", referencia_mes = DateTime.Now.AddMonths(-13), valor_icms = 10 });

            Assert.Equal(-1, form.Produto_tem_historico_de_credito("7"));
            Assert.Equal(-1, form.Produto_tem_historico_de_credito("8"));
        }

        [Fact]
        public void Error_report_window_lists_every_line_of_four_or_more_fields_by_block()
        {
            string sped = Write("erros.txt", "|0000|017|0|01012024|", "|C100|", "", "|C170|1|2|3|");
            using (var relatorio = new FrmVisualizar_relatorio_de_erros())
            {
                relatorio.ImportandoSpedFiscallancamentos(sped);

                var blocos = Field<System.Collections.IList>(relatorio, "lista_SpedFiscal").Cast<FrmVisualizar_relatorio_de_erros.SpedFiscal>().Select(s => s.bloco);
                Assert.Equal(new[] { "0000", "C170" }, blocos);
            }
        }
    }
}
