using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using LorveRen.Relatorio;
using LorveRen.Relatórios;
using Xunit;

namespace LorveRen.Tests
{
    // The report screens: what they compute from their own input. The reports whose record codes,
    // column titles and widths are all hidden texts (tax-obligation control, persistent debtor,
    // SPED inventory, operations with irregular taxpayers, the gross-profit workbook) are not
    // tested here beyond opening.
    public class RelatoriosTests
    {
        private static object Field(object target, string name)
        {
            // Reads a public or non-public instance field.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        private static object Prop(object target, string name)
        {
            // Finds public properties only.
            return target.GetType().GetProperty(name).GetValue(target);
        }

        // The check report screen, found by the note list it keeps (its file and class keep the
        // product's name, which these tests do not repeat).
        private static readonly Type TelaCheck = typeof(FrmResumo_das_operacoes).Assembly.GetTypes()
            .Single(t => t.GetNestedType("nota_emissao_propria") != null);

        // Writes SPED lines to a temporary .txt file in the machine's ANSI page, as the screens read it.
        private static string Sped(params string[] linhas)
        {
            string file = Path.Combine(Path.GetTempPath(), "lorveren-rel-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, linhas, Encoding.Default);
            return file;
        }

        [Fact]
        public void Check_marks_a_model_and_series_whose_numbering_has_a_gap()
        {
            // Own notes are those whose access key carries the company's CNPJ.
            const string propria = "|32240112345678000195550010000000011000000010|";
            const string terceiro = "|32240199888777000166550010000000031000000030|";
            string file = Sped(
                "|0000|017|0|01012024|31012024|Empresa|12345678000195||ES|",
                "|C100|1|0|P1|55|00|1|1" + propria,
                "|C100|1|0|P1|55|00|1|2" + propria,
                "|C100|1|0|P1|55|00|1|4" + propria,
                // Another issuer's note does not fill the gap of series 1.
                "|C100|0|1|P2|55|00|1|3" + terceiro,
                "|C100|1|0|P1|55|00|2|7" + propria,
                "|C100|1|0|P1|55|00|2|8" + propria,
                "|C100|1|0|P1|55|00|2|8" + propria);
            try
            {
                using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(TelaCheck))
                {
                    Call(form, "ImportacaoSpedFiscal", file);

                    var checks = ((System.Collections.IList)Field(form, "lista_de_check")).Cast<object>().ToList();
                    // One check for each model and series pair: 55/1 and 55/2.
                    Assert.Equal(2, checks.Count);
                    // Series 1 has 1, 2 and 4, so 3 is missing. Series 2 has 7, 8 and 8: a
                    // repeated number is not a gap.
                    Assert.False((bool)Prop(checks.Single(c => ((string)Prop(c, "descricao")).EndsWith("série 1")), "situacao"));
                    Assert.True((bool)Prop(checks.Single(c => ((string)Prop(c, "descricao")).EndsWith("série 2")), "situacao"));
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void Billing_of_a_period_adds_and_subtracts_the_cfops_of_the_formula()
        {
            string file = Sped(
                "|0000|017|0|01032024|31032024|Empresa|12345678000195|ES|",
                "|0005|Fantasia|29100000|Rua A|10||Centro|2733334444|||",
                // A participant's name, country and CNPJ are not the company's address.
                "|0150|P1|Participante|01058|99888777000166||123|3205309||Rua B|20||Praia|",
                "|C190|000|5102|17|1000|",
                "|C190|000|5405|0|500|",
                "|C190|000|1202|17|200|",
                "|C190|000|6102|12|999|");
            string semCabecalho = Sped("|C190|000|5102|17|1000|");
            try
            {
                using (var form = new FrmFaturamento_de_um_periodo())
                {
                    // The CFOPs are quoted and separated by commas.
                    form.formula_faturamentoSomar = "'5102','5405'";
                    form.formula_faturamentoSubtrair = "'1202'";

                    form.ImportacaoSpedFiscal(file);
                    // A file without its opening record names no company and adds no row.
                    form.ImportacaoSpedFiscal(semCabecalho);

                    var fat = Assert.Single(form.lista_faturamento);
                    // 1000 + 500 − 200 = 1300. The 999 of CFOP 6102 is ignored because 6102 is in
                    // neither list.
                    Assert.Equal(1300d, fat.valor);
                    Assert.Equal("12345678000195", fat.cnpj);
                    // The period is the start date of the 0000 record.
                    Assert.Equal(new DateTime(2024, 3, 1), fat.periodo);
                    // The address comes from the 0005 record.
                    Assert.Equal(new[] { "29100000", "Rua A", "10", "Centro" }, new[] { fat.cep, fat.endereco, fat.numero, fat.bairro });
                }
            }
            finally { File.Delete(file); File.Delete(semCabecalho); }
        }

        [Fact]
        public void C170_report_prices_each_item_in_the_units_of_its_0220_factor()
        {
            string file = Sped(
                "|0000|017|0|01012024|31012024|Empresa|12345678000195|ES|",
                "|0200|123|Produto|789|x|UN|00|12345678|x|x|x|x|0100100|",
                "|0220|CX|12|",
                "|C100|0|1|P1|55|00|1|100|chave44|05012024|06012024|",
                "|C170|1|123|Produto|3|CX|90|0|x|000|5102|x|0|0|0|",
                // A purchase CFOP of the list is left out.
                "|C170|2|123|Produto|1|CX|30|0|x|000|1102|x|0|0|0|",
                // A unit with no 0200/0220 entry is dropped.
                "|C170|3|123|Produto|5|KG|10|0|x|000|5102|x|0|0|0|");
            try
            {
                using (var form = new FrmRelatorio_quantidade_produto_C170_divergente())
                {
                    form.ImportacaoSpedFiscal(file);

                    var item = Assert.Single(form.lista_Inventario_movimento_mercadorias);
                    Assert.Equal(123d, item.COD_ITEM);
                    // 3 CX at 12 units each is 36 units, and 90 / 36 gives 2.5 per unit.
                    Assert.Equal(36d, item.QTD_x_fator);
                    Assert.Equal(2.5d, item.Preco_por_item);
                    // The date is the later C100 date, 06012024, not the earlier 05012024.
                    Assert.Equal(new DateTime(2024, 1, 6), item.data);
                    // The chapter is the first two NCM digits: 12345678 gives 12.
                    Assert.Equal(12d, item.NCM_capitulo);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void C170_report_matches_a_product_code_written_with_dots()
        {
            // The 0200, 0220 and C170 lines all carry the code as written, dots included.
            string file = Sped(
                "|0000|017|0|01012024|31012024|Empresa|12345678000195|ES|",
                "|0200|1.23|Produto|789|x|UN|00|12345678|x|x|x|x|0100100|",
                "|0220|CX|12|",
                "|C100|0|1|P1|55|00|1|100|chave44|05012024|06012024|",
                "|C170|1|1.23|Produto|3|CX|90|0|x|000|5102|x|0|0|0|");
            try
            {
                using (var form = new FrmRelatorio_quantidade_produto_C170_divergente())
                {
                    form.ImportacaoSpedFiscal(file);

                    var item = Assert.Single(form.lista_Inventario_movimento_mercadorias);
                    // The dots are removed before the code becomes a number: 1.23 gives 123.
                    Assert.Equal(123d, item.COD_ITEM);
                    Assert.Equal(36d, item.QTD_x_fator);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void Output_taxation_keeps_the_competence_month_notes_and_drops_the_cfops_outside_the_base()
        {
            string janeiro = Sped(
                "|0000|017|0|01012024|31012024|Empresa|12345678000195|ES|",
                "|C100|0|1|P1|55|00|1|100|chave-jan|05012024|06012024|x|x|x|x|x|x|",
                "|C170|1|123|Produto|2|UN|50|0|x|000|5102|x|0|0|0|",
                "|C170|2|123|Produto|1|UN|10|0|x|000|5929|x|0|0|0|");
            string fevereiro = Sped(
                "|0000|017|0|01022024|29022024|Empresa|12345678000195|ES|",
                "|C100|0|1|P1|55|02|1|101|chave-fev|05022024|06022024|x|x|x|x|x|x|",
                "|C170|1|123|Produto|4|UN|80|0|x|000|5102|x|0|0|0|");
            try
            {
                using (var form = new FrmTributacao_de_saida_diferente_da_entrada_SPED())
                {
                    // dataInicio is the month whose notes are kept; here it is set by hand rather
                    // than through the screen.
                    form.GetType().GetField("dataInicio", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new DateTime(2024, 1, 1));

                    form.ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(janeiro, "");
                    form.ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(fevereiro, "");

                    var notas = (System.Collections.IList)Field(form, "lista_notas_sped_por_chave");
                    var nota = Assert.Single(notas.Cast<FrmTributacao_de_saida_diferente_da_entrada_SPED.notas_lancadas_do_sped_fiscal>());
                    // The February note lies outside the month of dataInicio and is not listed,
                    // though its item still enters the history.
                    Assert.Equal("chave-jan", nota.Chave);
                    Assert.Equal("Documento Regular", nota.situacao);
                    // The 10 of CFOP 5929 is left out of the history.
                    Assert.Equal(new[] { 50d, 80d }, form.lista_Historico_de_lancamentos_sped.Select(h => h.valor));
                    Assert.Equal(100d, form.lista_Historico_de_lancamentos_sped[0].numero);
                }
            }
            finally { File.Delete(janeiro); File.Delete(fevereiro); }
        }

        /// <summary>
        /// Sorted by type, -1 comes first on a day, then 0, then 1, then 10. Type 0 adds to the
        /// balance and type 1 subtracts from it.
        /// </summary>
        private static Frmlevantamento_de_estoque.historico_sped Mov(string produto, double tipo, DateTime data, double quantidade)
        {
            return new Frmlevantamento_de_estoque.historico_sped
            {
                registro = "C170", Cod_produto = produto, entrada_ou_saida = tipo, Data_entrada = data, Data_emissao = data,
                Quantidade = quantidade, Valor_unitario = "2"
            };
        }

        [Fact]
        public void Stock_survey_charges_a_shortfall_once_and_keeps_only_taxed_products()
        {
            using (var form = new Frmlevantamento_de_estoque())
            {
                form.lista_historico_sped.AddRange(new[]
                {
                    // Listed out of order: the survey sorts by product, date and movement type.
                    Mov("P1", 1, new DateTime(2024, 2, 1), 20),
                    Mov("P1", -1, new DateTime(2023, 12, 31), 0),
                    Mov("P1", 0, new DateTime(2024, 1, 10), 5),
                    Mov("P1", 0, new DateTime(2024, 3, 1), 4),
                    Mov("P1", 10, new DateTime(2024, 12, 31, 23, 59, 59), 0),
                    Mov("P2", -1, new DateTime(2023, 12, 31), 0),
                    Mov("P2", 0, new DateTime(2024, 1, 10), 3),
                    Mov("P2", 10, new DateTime(2024, 12, 31, 23, 59, 59), 0),
                });

                // The workbook itself is named and laid out by hidden texts, so writing it fails
                // after the rows are built and filtered.
                Assert.ThrowsAny<Exception>(() => form.Gerar_relatorio_ESTOQUE_do_SPED_Fiscal());

                Assert.All(form.lista_relatorio_estoque, r => Assert.Equal("P1", r.Cod_produto));
                // 0, then +5, then 5 − 20 = −15, then 0 + 4, then 4 at the close. P2 never goes
                // below zero and has no rows left.
                Assert.Equal(new[] { 0d, 5d, -15d, 4d, 4d }, form.lista_relatorio_estoque.Select(r => r.Sdo_final));
                // The shortfall is not carried: the next entry starts again from zero.
                Assert.Equal(0d, form.lista_relatorio_estoque[3].Saldo_inicial);
                var falta = form.lista_relatorio_estoque[2];
                // BC 15 × 2 = 30; 5.1 is 17% of 30 and 9 is 30% of it.
                Assert.Equal(new[] { 30d, 5.1d, 9d }, new[] { falta.BC, falta.IMPOSTO, falta.MULTA });
            }
        }

        [Fact]
        public void Column_letters_of_the_report_sheets()
        {
            // The gross-profit sheet counts columns from 0, the stock survey from 1.
            using (var form = new FrmLucro_bruto_por_produto())
            {
                // 0 is A and 26 is AA.
                Assert.Equal(new[] { "A", "Z", "AA", "AB" }, new[] { 0, 25, 26, 27 }.Select(n => (string)Call(form, "ColumnLetter", n)));
            }
            // 0 gives an empty name, 1 is A and 27 is AA.
            Assert.Equal(new[] { "", "A", "Z", "AA", "AB" }, new[] { 0, 1, 26, 27, 28 }.Select(Frmlevantamento_de_estoque.GetExcelColumnName));
        }
    }
}
