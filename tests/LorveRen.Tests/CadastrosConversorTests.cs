using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorveRen.Conversor;
using Xunit;

namespace LorveRen.Tests
{
    // The bank statement converter (FrmConversor) and its opening-balance dialog (FrmSaldoInicial):
    // how each bank's OFX reader turns the file into entries and running balances. gerarOfc ends in
    // a save dialog (or a warning box) and is not run here.
    [Collection("Cadastros")]
    public class CadastrosConversorTests
    {
        private static List<FrmConversor.Transaction> Ler(Action<FrmConversor, string> leitor, double saldoInicial, params string[] linhas)
        {
            string arquivo = Path.Combine(Path.GetTempPath(), "lorveren-ofx-" + Guid.NewGuid().ToString("N") + ".ofx");
            File.WriteAllLines(arquivo, linhas, Encoding.GetEncoding(1252));
            try
            {
                using (var frm = new FrmConversor())
                {
                    frm.saldo_inicial = saldoInicial;
                    leitor(frm, arquivo);
                    return frm.transactions.ToList();
                }
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        private static string[] Lancamento(string tipo, string valor, string nome = null, string memo = null, string extra = null)
        {
            var l = new List<string> { "<STMTTRN>", "<TRNTYPE>" + tipo, "<DTPOSTED>20240105120000[-3:BRT]", "<TRNAMT>" + valor };
            if (nome != null) l.Add("<NAME>" + nome);
            if (memo != null) l.Add("<MEMO>" + memo);
            if (extra != null) l.Add(extra);
            l.Add("</STMTTRN>");
            return l.ToArray();
        }

        private static string[] Extrato(params string[][] lancamentos)
        {
            var l = new List<string> { "<OFX>", "<BANKID>0756", "<ACCTID>12345-6", "<ORG>Banco Teste" };
            foreach (var x in lancamentos) l.AddRange(x);
            l.Add("</OFX>");
            return l.ToArray();
        }

        [Fact]
        public void The_bank_is_named_by_the_first_BANKID_or_else_by_the_last_FITID()
        {
            string Nome(params string[] linhas)
            {
                string arquivo = Path.Combine(Path.GetTempPath(), "lorveren-ofx-" + Guid.NewGuid().ToString("N") + ".ofx");
                File.WriteAllLines(arquivo, linhas, Encoding.GetEncoding(1252));
                try { using (var frm = new FrmConversor()) return frm.Validador_nome_Banco(arquivo); }
                finally { File.Delete(arquivo); }
            }

            Assert.Equal("SICREDI", Nome("<OFX>", "<FITID>X1", "<BANKID>SICREDI", "<BANKID>ITAU"));
            Assert.Equal("X2", Nome("<OFX>", "<FITID>X1</FITID>", "<FITID>X2"));
            Assert.Equal("", Nome("<OFX>", "<ORG>Banco"));
            // A closing tag on the value's line is not part of the name.
            Assert.Equal("SICREDI", Nome("<OFX>", "<BANKID>SICREDI</BANKID>"));
        }

        [Fact]
        public void Closing_BANKID_and_ACCTID_tags_on_the_value_line_stay_out_of_agency_and_account()
        {
            var t = Ler((f, c) => f.Ler_ofx_SICOOB(c), 0,
                new[] { "<OFX>", "<BANKID>0756</BANKID>", "<ACCTID>12345-6</ACCTID>" }.Concat(Lancamento("CREDIT", "10")).ToArray());

            Assert.Equal("0756", t[0].coperativa);
            Assert.Equal("12345-6", t[0].conta);
        }

        [Fact]
        public void Sicoob_keeps_the_balance_after_each_entry_from_the_opening_balance()
        {
            var t = Ler((f, c) => f.Ler_ofx_SICOOB(c), 1000,
                Extrato(Lancamento("CREDIT", "100,50", memo: "Deposito", extra: "<FITID>F1"),
                        Lancamento("DEBIT", "-50.25", nome: "Tarifa", extra: "<FITID>F2")));

            Assert.Equal(2, t.Count);
            Assert.Equal(new DateTime(2024, 1, 5), t[0].Data);
            Assert.Equal(100.50, t[0].valor, 6);
            Assert.Equal(1100.50, t[0].saldo, 6);
            Assert.Equal(1050.25, t[1].saldo, 6);
            // An entry without NAME takes its memo as the description.
            Assert.Equal("Deposito", t[0].descricao);
            Assert.Equal("Tarifa", t[1].descricao);
            Assert.Equal("CREDIT banco do Brasil", t[0].TransactionType);
            Assert.Equal("F1", t[0].codigo_banco);
            Assert.Equal("12345-6", t[0].conta);
            Assert.Equal("Banco Teste", t[0].nome_banco);
        }

        [Fact]
        public void The_sheet_puts_each_entry_under_its_title_from_the_row_after_the_titles()
        {
            string planilha = Path.Combine(Path.GetTempPath(), "lorveren-ofx-" + Guid.NewGuid().ToString("N") + ".xlsx");
            // The save dialog is answered from inside its own loop: the sheet's path, then its accept button.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialogo = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Controls.OfType<ComboBox>().Any(c => c.Text.EndsWith(".xlsx")));
                if (dialogo == null) return;
                timer.Stop();
                dialogo.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx")).Text = planilha;
                dialogo.AcceptButton.PerformClick();
            };
            timer.Start();
            try
            {
                Ler((f, c) => { f.Ler_ofx_SICOOB(c); f.Relatorio_excel(f.transactions, f.local); }, 1000,
                    Extrato(Lancamento("CREDIT", "100,50", memo: "Deposito", extra: "<FITID>F1"),
                            Lancamento("DEBIT", "-50.25", nome: "Tarifa", extra: "<FITID>F2")));
                using (var pacote = new OfficeOpenXml.ExcelPackage(new FileInfo(planilha)))
                {
                    var ws = pacote.Workbook.Worksheets[1];
                    Assert.Equal(new object[] { "Date", "Type", "Identifier", "Memo", "Value", "BALANCE" }, Enumerable.Range(1, 6).Select(i => ws.Cells[5, i].Value));
                    Assert.Equal(new object[] { "05/01/2024", "CREDIT banco do Brasil", "Deposito", 100.50, 1100.50 }, new[] { 1, 2, 4, 5, 6 }.Select(i => ws.Cells[6, i].Value));
                    Assert.Equal(1050.25, ws.Cells[7, 6].Value);
                }
            }
            finally
            {
                timer.Dispose();
                File.Delete(planilha);
            }
        }

        [Fact]
        public void Banco_do_Brasil_types_each_entry_by_the_sign_of_its_amount()
        {
            var t = Ler((f, c) => f.Ler_ofx_BancoDoBrasil(c), 0,
                "<OFX>", "<ORG> BB-SA",
                "<STMTTRN>", "<TRNTYPE>CREDIT", "<TRNAMT>-20", "<CHECKNUM>11", "<CHECK_NUM>99", "</STMTTRN>",
                "<STMTTRN>", "<TRNTYPE>DEBIT", "<TRNAMT>30", "<CHECK_NUM>99", "</STMTTRN>",
                "<STMTTRN>", "<TRNTYPE>OTHER", "<TRNAMT>0", "</STMTTRN>");

            Assert.Equal(new[] { "DEBIT", "CREDIT", "OTHER" }, t.Select(x => x.TransactionType));
            Assert.Equal(new[] { -20.0, 10.0, 10.0 }, t.Select(x => x.saldo));
            // CHECKNUM wins over CHECK_NUM; CHECK_NUM fills only an empty reference.
            Assert.Equal(new[] { "11", "99", null }, t.Select(x => x.referencia));
            Assert.Equal("BBSA", t[0].nome_banco);
        }

        [Fact]
        public void Banestes_and_Caixa_swap_the_file_types_and_write_their_own_bank_name()
        {
            string[] arquivo = Extrato(Lancamento("DEBIT", "10"), Lancamento("CREDIT", "-5"), Lancamento("XFER", "1"));

            var banestes = Ler((f, c) => f.Ler_ofx_BancoBanestes(c), 0, arquivo);
            var caixa = Ler((f, c) => f.Ler_ofx_CaixaEconomica(c), 0, arquivo);

            foreach (var t in new[] { banestes, caixa })
            {
                Assert.Equal(new[] { "CREDIT", "DEBIT", "DEBIT" }, t.Select(x => x.TransactionType));
                Assert.Equal(new[] { 10.0, 5.0, 6.0 }, t.Select(x => x.saldo));
                Assert.Equal("0756", t[0].codigo_banco);
                Assert.Equal("0756", t[0].coperativa);
            }
            Assert.Equal("Banco do Estado do Espírito Santo S.A", banestes[0].nome_banco);
            Assert.Equal("CAIXA ECONOMICA FEDERAL", caixa[0].nome_banco);
        }

        [Fact]
        public void Tribanco_leaves_out_the_previous_balance_row_but_counts_its_amount()
        {
            var t = Ler((f, c) => f.Ler_ofx_Tribanco(c), 0,
                Extrato(Lancamento("CREDIT", "500", nome: "SALDO ANTERIOR"), Lancamento("DEBIT", "-100", nome: "Boleto")));

            Assert.Single(t);
            Assert.Equal("Boleto", t[0].descricao);
            Assert.Equal(400.0, t[0].saldo, 6);
        }

        [Fact]
        public void Tribanco_keeps_an_entry_with_neither_name_nor_memo_with_an_empty_description()
        {
            var t = Ler((f, c) => f.Ler_ofx_Tribanco(c), 0,
                Extrato(Lancamento("DEBIT", "-20"), Lancamento("DEBIT", "-100", nome: "Boleto")));

            Assert.Equal(new[] { "", "Boleto" }, t.Select(x => x.descricao));
            Assert.Equal(new[] { -20.0, -120.0 }, t.Select(x => x.saldo));
        }

        [Fact]
        public void Itau_starts_at_zero_skips_balance_rows_and_stores_the_balance_before_each_entry()
        {
            var t = Ler((f, c) => f.Ler_ofx_ITAU(c), 999,
                Extrato(Lancamento("CREDIT", "500", nome: "SALDO ANTERIOR"),
                        Lancamento("CREDIT", "10", nome: "Pix"),
                        Lancamento("CREDIT", "700", nome: "SALDO DO DIA"),
                        Lancamento("DEBIT", "-4", nome: "Tarifa")));

            Assert.Equal(new[] { "Pix", "Tarifa" }, t.Select(x => x.descricao));
            Assert.Equal(new[] { 0.0, 10.0 }, t.Select(x => x.saldo));
            Assert.Equal("Itaú UniBanco S.A.", t[0].nome_banco);
        }

        [Fact]
        public void Safra_and_Bradesco_store_the_balance_before_each_entry()
        {
            string[] arquivo = Extrato(Lancamento("DEBIT", "-30"), Lancamento("CREDIT", "50"));

            var safra = Ler((f, c) => f.Ler_ofx_SAFRA(c), 100, arquivo);
            var bradesco = Ler((f, c) => f.Ler_ofx_BRADESCO(c), 100, arquivo);

            Assert.Equal(new[] { 100.0, 70.0 }, safra.Select(x => x.saldo));
            Assert.Equal(new[] { 100.0, 70.0 }, bradesco.Select(x => x.saldo));
            Assert.Equal("Banco Safra S.A.", safra[0].nome_banco);
            Assert.Equal("BCO BRADESCO S.A.", bradesco[0].nome_banco);
        }

        [Fact]
        public void Sicredi_adds_an_opening_row_and_folds_memo_and_check_number_into_the_description()
        {
            var t = Ler((f, c) => f.Ler_ofx_SICREDI(c), 100,
                Extrato(Lancamento("DEBIT", "-30", memo: "Pix  ", extra: "<CHECKNUM> 77"),
                        Lancamento("CREDIT", "50", nome: "Venda")));

            Assert.Equal(new[] { "SALDO ANTERIOR", "Pix>77", "Venda" }, t.Select(x => x.descricao));
            Assert.Equal(new[] { 100.0, 70.0, 120.0 }, t.Select(x => x.saldo));
            Assert.Equal("", t[1].referencia);
            Assert.Equal("Sicredi", t[1].nome_banco);

            // Without an opening balance there is no opening row.
            Assert.Single(Ler((f, c) => f.Ler_ofx_SICREDI(c), 0, Extrato(Lancamento("DEBIT", "-30", nome: "X"))));
        }

        [Fact]
        public void The_opening_balance_dialog_hands_the_typed_balance_to_the_open_converter()
        {
            using (var conversor = new FrmConversor())
            using (var dialogo = new FrmSaldoInicial())
            {
                dialogo.Controls["txt_saldo_inicial"].Text = "150";

                // With no converter open, the balance is dropped.
                dialogo.levar();
                Assert.Equal(0.0, conversor.saldo_inicial);

                conversor.Show();
                try
                {
                    // The converter has no file chosen, so gerarOfc builds nothing.
                    dialogo.levar();
                    Assert.Equal(150.0, conversor.saldo_inicial);
                }
                finally
                {
                    conversor.Close();
                }
            }
        }
    }
}
