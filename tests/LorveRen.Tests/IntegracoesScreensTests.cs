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
    // The program runs in Brazilian Portuguese: amounts such as "1234,56" and dates such as
    // "01/02/2024" are read with the current culture, so each test runs under pt-BR.
    public class IntegracoesScreensTests : IDisposable
    {
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        readonly string dir = Path.Combine(Path.GetTempPath(), "integracoes-" + Guid.NewGuid().ToString("N"));

        public IntegracoesScreensTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(dir, true);
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

        string Write(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        [Fact]
        public void Separated_blocks_keep_only_the_chosen_model_with_its_children()
        {
            string sped = Write("sped.txt",
                "|0000|017|0|01012024|31012024|EMPRESA|12345678000195|",
                "|0190|UN|UNIDADE|",
                "|C001|0|",
                "|C100|EMITIDOS|1|P1|55|00|1|10|KEY1|01012024|01012024|100,00|0|X|",
                "|C170|1|ITEM|",
                "|C190|000|5102|",
                "|C195|OBS1|",
                "|C100|EMITIDOS|1|P1|65|00|1|11|KEY2|01012024|01012024|50,00|0|X|",
                "|C195|OBS2|",
                "|C100|UTILIZADOS|1|P1|55|00|1|12|KEY3|01012024|01012024|70,00|0|X|",
                "|A|",
                "|C990|9|");
            using (var form = new FrmGerar_Sped_blocos_separados_ajustados())
            {
                string saida = Path.Combine(dir, "saida");
                Directory.CreateDirectory(saida);
                form.local = saida;
                Field<ComboBox>(form, "cbxTipoDoDocumento").Text = "55";
                Field<ComboBox>(form, "cbx_tipo").Text = "Regime Cumulativo";

                form.ImportacaoSpedFiscal(sped);

                Assert.Equal("EMITIDOS", form.Tipo);
                string[] linhas = File.ReadAllLines(Directory.GetFiles(saida, "SEPARADO*").Single(), Encoding.Default);
                Assert.Equal(new[]
                {
                    "|0000|017|0|01012024|31012024|EMPRESA|12345678000195|",
                    "|C001|0|",
                    "|C100|EMITIDOS|1|P1|55|00|1|10|KEY1|01012024|01012024|100,00|UTILIZADOS|X|",
                    "|C170|1|ITEM|",
                    "|C195|OBS1|",
                    "|C990|9|",
                }, linhas);
            }
        }

        [Fact]
        public void Separated_blocks_stop_at_an_opening_record_without_a_date()
        {
            string sped = Write("sped.txt", "|0000|017|0|2024|31012024|EMPRESA|", "|C001|0|");
            using (var form = new FrmGerar_Sped_blocos_separados_ajustados())
            {
                form.local = dir;
                form.ImportacaoSpedFiscal(sped);
                Assert.Empty(File.ReadAllLines(Directory.GetFiles(dir, "SEPARADO*").Single()));
            }
        }

        [Fact]
        public void Separated_blocks_write_each_file_to_its_own_output()
        {
            string janeiro = Write("janeiro.txt", "|0000|017|0|01012024|31012024|EMPRESA|12345678000195|", "|C001|0|");
            string fevereiro = Write("fevereiro.txt", "|0000|017|0|01022024|29022024|EMPRESA|12345678000195|", "|C001|0|");
            using (var form = new FrmGerar_Sped_blocos_separados_ajustados())
            {
                string saida = Path.Combine(dir, "saida");
                Directory.CreateDirectory(saida);
                form.local = saida;

                form.ImportacaoSpedFiscal(janeiro);
                form.ImportacaoSpedFiscal(fevereiro);

                var saidas = Directory.GetFiles(saida, "SEPARADO*").Select(f => File.ReadAllLines(f, Encoding.Default)).ToList();
                Assert.Equal(2, saidas.Count);
                Assert.All(saidas, linhas => Assert.Equal(2, linhas.Length));
            }
        }

        [Fact]
        public void Factor_R_revenue_fills_a_known_period_and_adds_the_others()
        {
            using (var form = new FrmCalculo_fator_R())
            {
                var janeiro = new Acesso_dados.faturamento_para_fator_r { apuracao = new DateTime(2024, 1, 1), Salario = 500 };
                form.lista_faturamento_para_fator_r.Add(janeiro);

                form.ExtrairValores("01/2024 Mercado Interno  (1) 1.234,56\n02/2024 Mercado Interno  (1) 2.000,00", "12345678000195", "interno");
                form.ExtrairValores("02/2024 Mercado Externo  (2) 300,10", "12345678000195", "externo");

                Assert.Equal(2, form.lista_faturamento_para_fator_r.Count);
                Assert.Equal(1234.56, janeiro.interno, 2);
                var fevereiro = form.lista_faturamento_para_fator_r[1];
                Assert.Equal(new DateTime(2024, 2, 1), fevereiro.apuracao);
                Assert.Equal("12345678000195", fevereiro.cnpj);
                Assert.Equal(2000.00, fevereiro.interno, 2);
                Assert.Equal(300.10, fevereiro.externo, 2);
            }
        }

        [Fact]
        public void Factor_R_entry_takes_only_amounts_and_fills_blanks_with_zero()
        {
            using (var form = new FrmCalculo_fator_R_lancar())
            {
                bool Recusa(char c)
                {
                    var e = new KeyPressEventArgs(c);
                    Call(form, "fat_interno_KeyPress", form.fat_interno, e);
                    return e.Handled;
                }
                form.fat_interno.Text = "12";
                Assert.False(Recusa('5'));
                Assert.False(Recusa(','));
                Assert.True(Recusa('a'));
                form.fat_interno.Text = "12,";
                Assert.True(Recusa('.'));

                form.fat_interno.Text = ",1.234,5.";
                Call(form, "fat_interno_Leave", form.fat_interno, EventArgs.Empty);
                Assert.Equal("1.234,5", form.fat_interno.Text);

                // With no factor R screen open, OK only fills the blank boxes.
                form.txt_folha.Text = "10,00";
                Call(form, "btn_Ok_Click", null, EventArgs.Empty);
                Assert.Equal("1.234,5", form.fat_interno.Text);
                Assert.Equal("10,00", form.txt_folha.Text);
                Assert.All(new[] { form.fat_externo, form.txt_prolabore, form.txt_cpp, form.txt_fgts }, t => Assert.Equal("0,00", t.Text));
            }
        }

        [Fact]
        public void Access_key_gets_its_modulo_11_check_digit()
        {
            Assert.Equal("52060433009911002506550120000007800267301615", FrmCriptografia.CalcularChaveAcesso("5206043300991100250655012000000780026730161"));
            // Remainders 1 and 0 give digit 0; remainder 10 gives 1.
            Assert.Equal("35240100000000000001550010000000011000000050", FrmCriptografia.CalcularChaveAcesso("3524010000000000000155001000000001100000005"));
            Assert.Equal("35240100000000000001550010000000011000000300", FrmCriptografia.CalcularChaveAcesso("3524010000000000000155001000000001100000030"));
            Assert.Equal("35240100000000000001550010000000011000000041", FrmCriptografia.CalcularChaveAcesso("3524010000000000000155001000000001100000004"));
        }

        [Fact]
        public void Sheet_column_numbers_become_letters()
        {
            using (var form = new FrmEditar_Sped_Fiscal())
            {
                Assert.Equal(new[] { "", "A", "Z", "AA", "AB", "AZ", "BA" }, new[] { 0, 1, 26, 27, 28, 52, 53 }.Select(form.NumeroParaColuna));
            }
        }

        [Fact]
        public void Spreadsheet_screen_reads_the_ledger_period_and_its_invoices()
        {
            string sped = Write("sped.txt",
                "|0000|017|0|01022024|29022024|EMPRESA|12345678000195||ES|",
                "|C100|0|1|P1|55|02|1|123|KEY1|01022024|03022024|",
                "|C100|1|0|P1|65|09|1|124|KEY2|05022024||");
            string outro = Write("outro.txt", "|0001|0|", "|0000|017|0|01032024|31032024|EMPRESA|12345678000195|");
            using (var form = new FrmConverter_XML_para_Planilha())
            {
                var vb = Field<Acesso_dados>(form, "vb");
                form.lerSped(sped);
                form.lerSped(outro);
                var periodo = vb.lista_lista_de_arquivos_sped.Single();
                Assert.Equal(new DateTime(2024, 2, 1), periodo.datainicial);
                Assert.Equal(new DateTime(2024, 2, 29), periodo.datafinal);
                Assert.Equal(sped, periodo.caminho);

                var notas = Field<System.Collections.IList>(form, "NOTAS_LANCADAS");
                form.Cnpj_auditoria = "99999999000199";
                form.lancadas_do_sped_fiscal(sped);
                Assert.Empty(notas);

                form.Cnpj_auditoria = "12345678000195";
                form.lancadas_do_sped_fiscal(sped);
                var lidas = notas.Cast<FrmConverter_XML_para_Planilha.notas_lancadas_do_sped_fiscal>().ToList();
                Assert.Equal(new[] { "KEY1", "KEY2" }, lidas.Select(n => n.Chave));
                Assert.Equal("02 - Documento cancelado", lidas[0].situacao);
                Assert.Equal("Código inválido", lidas[1].situacao);
                Assert.Equal(new DateTime(2024, 2, 3), lidas[0].Entrada);
                Assert.Equal(DateTime.Now.Date, lidas[1].Entrada);
                Assert.Equal("1", lidas[1].Operacao_Entrada_saida);
                Assert.Equal("65", lidas[1].Modelo);
            }
        }

        [Fact]
        public void Spreadsheet_screen_tags_ledgers_that_hold_model_65()
        {
            Write("A_SPED_Fiscal.txt", "|0000|017|0|01022024|29022024|EMPRESA|11111111000111|", "|C100|1|0|P1|55|00|", "|C100|1|0|P1|65|00|");
            Write("B_SPED_Fiscal.txt", "|0000|017|0|01022024|29022024|EMPRESA|22222222000122|", "|C100|1|0|P1|55|00|");
            Write("C_outro.txt", "|0000|017|0|01022024|29022024|EMPRESA|33333333000133|", "|C100|1|0|P1|65|00|");
            using (var form = new FrmConverter_XML_para_Planilha())
            {
                form.lerSped_se_existe_modelo_65(dir);
                var item = form.lista_lista_de_arquivos_sped_com_modelo_65.Single();
                Assert.Equal("11111111000111", item.cnpj);
                Assert.Equal("SIM", item.modelo_65);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Spreadsheet_screen_writes_the_invoice_rows_with_model_series_number_and_key(bool umArquivo)
        {
            const string chave = "32240212345678000195550010000001231000001234";
            string Item(int n) => "<det nItem=\"" + n + "\"><prod><cProd>P" + n + "</cProd><xProd>ITEM " + n + "</xProd><CFOP>5102</CFOP><uCom>UN</uCom><qCom>1.0000</qCom><vUnCom>10.00</vUnCom></prod></det>";
            string xmls = Path.Combine(dir, "xml");
            Directory.CreateDirectory(xmls);
            File.WriteAllText(Path.Combine(xmls, "nfe.xml"), "<nfeProc><NFe><infNFe Id=\"NFe" + chave + "\" versao=\"4.00\"><ide><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>123</nNF>"
                + "<dhEmi>2024-02-05T10:00:00-03:00</dhEmi><tpNF>1</tpNF></ide><emit><CNPJ>12345678000195</CNPJ></emit>" + Item(1) + Item(2) + "</infNFe></NFe></nfeProc>");
            using (var form = new FrmConverter_XML_para_Planilha())
            {
                form.local = dir + Path.DirectorySeparatorChar;
                form.Cnpj_auditoria = "12345678000195";
                // The folder, or the one file picked through the file option.
                Field<TextBox>(form, "TB_CAMINHO").Text = umArquivo ? Path.Combine(xmls, "nfe.xml") : xmls;
                // A file the job can't read shows a message box, which would wait for a click: close it.
                using (new System.Threading.Timer(_ => { try { foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList()) f.BeginInvoke((Action)f.Close); } catch (Exception) { } }, null, 500, 500))
                    form.Leitura_dos_arquivos(string.Empty, false);

                using (var pck = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(dir, "*.xlsx").Single())))
                {
                    var ws = pck.Workbook.Worksheets["RELATÓRIO"];
                    var linhas = Enumerable.Range(5, ws.Dimension.End.Row - 4).ToList();
                    Assert.Equal(2, linhas.Count);
                    Assert.All(linhas, l => Assert.Equal(new object[] { 55.0, 1.0, 123.0, chave }, new[] { "N", "U", "V", "BL" }.Select(c => ws.Cells[c + l].Value)));
                }
            }
        }

        [Fact]
        public void Divergence_report_tells_the_file_kind_by_its_first_line()
        {
            using (var form = new FrmRelatorio_de_divergencia())
            {
                string Tipo(params string[] linhas) => (string)Call(form, "identificar_tipo_arquivo", Write(Guid.NewGuid() + ".txt", linhas));
                Assert.Equal("SPED", Tipo("|0000|" + string.Join("|", Enumerable.Repeat("x", 13)) + "|"));
                Assert.Equal("EFD", Tipo("|0000|" + string.Join("|", Enumerable.Repeat("x", 14)) + "|"));
                Assert.Equal("SINTEGRA", Tipo("10" + new string('0', 124)));
                Assert.Equal("", Tipo("|C100|1|2|3|", "|0000|" + string.Join("|", Enumerable.Repeat("x", 14)) + "|"));
                Assert.Equal("", (string)Call(form, "identificar_tipo_arquivo", Path.Combine(dir, "nenhum.txt")));
            }
        }

        [Fact]
        public void Divergence_report_lists_ledger_invoices_whose_XML_is_missing()
        {
            string sped = Write("sped.txt",
                "|0000|017|0|01022024|29022024|EMPRESA|123|12345678000195|",
                "|0001|0|",
                "|C100|0|1|P1|55|00|1|300|KEY300|05022024|10022024|100,00|",
                "|C100|0|1|P1|CANC|00|1|301|KEY301|05022024|11022024|100,00|",
                "|C100|1|0|P1|55|00|1|302|KEY302|05022024|02022024|100,00|",
                "|C500|0|1|P1|06|00|1|1|303|KEY303|09022024|100,00|",
                "|C100|0|1|P1|55|00|1|304||05022024|12022024|100,00|");
            using (var form = new FrmRelatorio_de_divergencia())
            {
                form.ImportacaoSpedFiscal_cliente(sped);
                Assert.Equal("01/02/2024 ate 29/02/2024", Field<Label>(form, "lb_periodo_sped_cliente").Text);

                var lidos = Field<List<FrmRelatorio_de_divergencia.XMLlidos>>(form, "xmLlidos");
                lidos.Add(new FrmRelatorio_de_divergencia.XMLlidos { chave = "KEY300" });
                form.xmlfaltantes();

                var faltantes = Field<List<FrmRelatorio_de_divergencia.Xmlfaltante>>(form, "xmlFaltantes");
                Assert.Equal(new long[] { 302, 303 }, faltantes.Select(f => f.Numero));
                Assert.Equal(new[] { "KEY302", "KEY303" }, faltantes.Select(f => f.Chave_NFe));
                Assert.Equal(new DateTime(2024, 2, 2), faltantes[0].Ent_Sai);
            }
        }

        [Fact]
        public void Divergence_report_reads_the_key_of_an_authorized_NFe_XML()
        {
            const string chave = "32240212345678000195550010000001231000001234";
            string xmls = Path.Combine(dir, "xml");
            Directory.CreateDirectory(xmls);
            File.WriteAllText(Path.Combine(xmls, "nfe.xml"), "<nfeProc><NFe><infNFe Id=\"NFe" + chave + "\"><ide><natOp>VENDA</natOp></ide></infNFe></NFe>"
                + "<protNFe><infProt><chNFe>" + chave + "</chNFe><digVal>abc=</digVal></infProt></protNFe></nfeProc>");
            using (var form = new FrmRelatorio_de_divergencia())
            {
                Field<TextBox>(form, "xml_file").Text = xmls;
                form.LerXML_identificar_faltante();
                Assert.Equal(new[] { chave }, Field<List<FrmRelatorio_de_divergencia.XMLlidos>>(form, "xmLlidos").Select(x => x.chave));
            }
        }

        [Fact]
        public void Divergence_report_reads_a_SINTEGRA_file_after_one_with_a_single_type_50_record()
        {
            char[] cabecalho = new string('0', 126).ToCharArray();
            "10".CopyTo(0, cabecalho, 0, 2);
            "2024020120240229".CopyTo(0, cabecalho, 107, 16);
            string registro10 = new string(cabecalho);
            string registro50 = "50" + new string('0', 124);
            string primeiro = Write("sintegra1.txt", registro10, registro50);
            string segundo = Write("sintegra2.txt", registro10, registro50, registro50, registro50, registro50);
            using (var form = new FrmRelatorio_de_divergencia())
            {
                form.ImportacaoSintegra_escritorio(primeiro);
                form.ImportacaoSintegra_escritorio(segundo);
                Assert.Equal(4, Field<ProgressBar>(form, "progressBar3").Maximum);
            }
        }

        [Fact]
        public void Divergence_report_DAT_export_puts_each_type_50_field_under_its_header()
        {
            string registro50 = "50" + "12345678000195" + "123456789     " + "20240205" + "ES" + "55" + "1  " + "000123" + "5102" + "P"
                + "0000000010000" + "0000000009000" + "0000000001620" + "0000000000500" + "0000000000300" + "1800" + "N";
            string sintegra = Write("sintegra.txt", registro50);
            string saida = Path.Combine(dir, "dat");
            Directory.CreateDirectory(saida);
            using (var form = new FrmRelatorio_de_divergencia())
            {
                form.local = saida + Path.DirectorySeparatorChar;
                Field<TextBox>(form, "sintegra_PASTA").Text = sintegra;
                form.ImportacaoSintegra2();
            }
            string[] linhas = File.ReadAllLines(Directory.GetFiles(saida).Single(), Encoding.GetEncoding("iso-8859-1"));
            var colunas = linhas[0].Split(';').Zip(linhas[1].Split(';'), (cabecalho, valor) => cabecalho + "=" + valor);
            Assert.Equal(new[] { "Data=20240205", "NFe=000123", "Saida=5102", "Aliq=18", "CNPJ=12345678000195", "IE=123456789     ", "IM=",
                "Total=0000000010000", "Base=0000000009000", "ICMS=0000000001620", "Isentas=0000000000500", "Outras=0000000000300" }, colunas);
        }

        [Fact]
        public void Tax_reform_client_table_links_three_digit_CST_codes()
        {
            string tabela = Path.Combine(dir, "tabela_conformidade_facil.xlsx");
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                var regra = pck.Workbook.Worksheets.Add("regra_geral");
                regra.Cells[1, 1].Value = "000001";
                regra.Cells[1, 4].Value = "01012100";
                pck.Workbook.Worksheets.Add("cClassTrib").Cells[1, 1].Value = "000001";
                var cst = pck.Workbook.Worksheets.Add("cst");
                cst.Cells[1, 1].Value = "000";
                cst.Cells[1, 2].Value = "Tributação integral";
                pck.SaveAs(new FileInfo(tabela));
            }
            using (var form = new FrmReforma_tributaria_planilha_cliente())
            {
                form.Ler_planilha_tributacao(tabela);
                var linha = Field<System.Collections.IList>(form, "lista_tabela_conformidade_facil").Cast<FrmReforma_tributaria_planilha_cliente.tabela_conformidade_facil>().Single();
                Assert.Equal("000", linha.cst);
                Assert.Equal("Tributação integral", linha.cst_descricao);
            }
        }

        [Fact]
        public void Tax_reform_client_rules_take_a_one_character_description()
        {
            using (var form = new FrmReforma_tributaria_planilha_cliente())
            {
                Assert.Equal("", (string)Call(form, "ExecutarRegrasClassificacaoProduto", "A", "01012100", ""));
            }
        }

        [Fact]
        public void Tax_reform_keeps_the_products_of_every_SPED_file_read()
        {
            string Produto(string codigo) => "||" + codigo + "|" + string.Join("|", Enumerable.Repeat("x", 12)) + "|";
            using (var form = new FrmReforma_tributaria())
            {
                // Each line also reaches the header record, whose date can't be read: close its message box.
                MonitorScreensTests.ClosingDialogs(() =>
                {
                    form.ImportacaoSpedFiscal(Write("a.txt", Produto("P1")));
                    form.ImportacaoSpedFiscal(Write("b.txt", Produto("P2")));
                });
                var produtos = Field<List<FrmReforma_tributaria.bloco0200>>(form, "listaBloco0200");
                Assert.Equal(new[] { "P1", "P2" }, produtos.Select(p => p.codigoproduto0200));
            }
        }

        // The screen's field initializer reads the "PostgreSQL" connection string from the
        // program's configuration file, which is not part of the project (nor the test runner's),
        // so the two methods below, which use no state, run on an instance built without it.
        static FrmFuncoes_personalizadas FuncoesPersonalizadas()
            => (FrmFuncoes_personalizadas)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FrmFuncoes_personalizadas));

        [Fact]
        public void Income_tax_bracket_is_the_closed_range_holding_the_base()
        {
            var faixa1 = new FrmFuncoes_personalizadas.FaixaIR { Min = 0, Max = 2259.20 };
            var faixa2 = new FrmFuncoes_personalizadas.FaixaIR { Min = 2259.21, Max = 2826.65, Aliquota = 7.5 };
            var tabela = new Dictionary<int, List<FrmFuncoes_personalizadas.FaixaIR>> { { 2024, new List<FrmFuncoes_personalizadas.FaixaIR> { faixa1, faixa2 } } };
            var form = FuncoesPersonalizadas();
            Assert.Same(faixa1, form.BuscarFaixaIR(2024, 2259.20, tabela));
            Assert.Same(faixa2, form.BuscarFaixaIR(2024, 2500, tabela));
            Assert.Null(form.BuscarFaixaIR(2024, 2259.205, tabela));
            Assert.Null(form.BuscarFaixaIR(2023, 2500, tabela));
        }

        [Fact]
        public void Folder_copy_takes_only_SPED_files_and_keeps_existing_ones()
        {
            string origem = Path.Combine(dir, "origem"), destino = Path.Combine(dir, "destino");
            Directory.CreateDirectory(Path.Combine(origem, "sub", "vazia"));
            Directory.CreateDirectory(destino);
            File.WriteAllText(Path.Combine(origem, "a-ped-efd-icms.txt"), "a");
            File.WriteAllText(Path.Combine(origem, "b-ped.txt"), "novo");
            File.WriteAllText(Path.Combine(origem, "c.txt"), "c");
            File.WriteAllText(Path.Combine(origem, "sub", "d-ped.txt"), "d");
            File.WriteAllText(Path.Combine(destino, "b-ped.txt"), "antigo");
            FuncoesPersonalizadas().CopiarPasta(origem, destino);
            Assert.Equal("a", File.ReadAllText(Path.Combine(destino, "a-ped-efd-icms.txt")));
            Assert.Equal("antigo", File.ReadAllText(Path.Combine(destino, "b-ped.txt")));
            Assert.False(File.Exists(Path.Combine(destino, "c.txt")));
            Assert.Equal("d", File.ReadAllText(Path.Combine(destino, "sub", "d-ped.txt")));
            Assert.True(Directory.Exists(Path.Combine(destino, "sub", "vazia")));
        }
    }
}
