/*
 * Converts one OFX bank statement file into an Excel workbook. The import button puts the chosen
 * path in TxtArquivos. perguntarSaldo then either opens FrmSaldoInicial or calls gerarOfc.
 * gerarOfc reads the first <BANKID> line through Validador_nome_Banco and picks one of ten
 * bank-specific line readers. Each reader walks the file line by line, builds Transaction objects
 * between <STMTTRN> and </STMTTRN>, stamps statement-level values and a running balance on them,
 * and appends them to the shared transactions list. Relatorio_excel asks for a save path and
 * writes that list to a worksheet through EPPlus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorveRen.W_classes;
using OfficeOpenXml;

namespace LorveRen.Conversor
{
    /// <summary>
    /// Windows Forms window that holds the whole conversion pipeline. All parsing results live in
    /// fields of this instance, so every import on the same form reuses the same list, which
    /// Btn_importar_Click empties first.
    /// </summary>
    public class FrmConversor : Form
    {
        private GroupBox groupBox1;
        private ToolStrip toolStrip1;
        private ToolStripButton Btn_importar;
        private Label Lbl_arquivos;
        private TextBox TxtArquivos;
        private OpenFileDialog OpenDlg;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Designer component container that Dispose releases when set; InitializeComponent below
        /// never assigns it, so it stays null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Used only in Relatorio_excel, where the account number in the header and each row's
        /// description pass through its EncryptString call before reaching a cell.
        /// </summary>
        Acesso_dados ac = new Acesso_dados();
        /// <summary>
        /// Folder path filled in Form_Load from WorkspaceInitializer.ResolveDataPath and passed on
        /// to Relatorio_excel by gerarOfc; it is an empty string until the Load event has run.
        /// </summary>
        public string local = "";
        /// <summary>
        /// Opening balance that seeds the running saldo in nine of the ten readers; the remaining
        /// one starts from 0. It is public and 0 by default. When it is positive, the reader with
        /// the opening-balance row also emits that row. Example for readers that add at the
        /// &lt;TRNAMT&gt; line: 1000 with amounts -200 and 50 gives stored balances 800 and 850.
        /// </summary>
        public double saldo_inicial = 0;

        /// <summary>
        /// Shared result list: cleared at the start of each import, appended to by whichever reader
        /// gerarOfc picks, and read by Relatorio_excel. Rows keep the order in which their closing
        /// tags appear in the file.
        /// </summary>
        public List<Transaction> transactions = new List<Transaction>();
        /// <summary>
        /// Worksheet header layout. Row j holds the title and the width, as text parsed with
        /// Convert.ToInt32, for spreadsheet column j+1. So "Date" lands in A5 with width 15 and
        /// "BALANCE" in F5 with width 15, matching the six values each data row writes from A to F.
        /// </summary>
        string[,] columns = new string[6, 2] { { "Date", "15" }, { "Type", "30" }, { "Identifier", "30" }, { "Memo", "30" }, { "Value", "15" }, { "BALANCE", "15" } };
        /// <summary>
        /// One statement line as parsed from OFX. Data stays DateTime.MinValue when no
        /// &lt;DTPOSTED&gt; line was seen, and Relatorio_excel relies on that to skip undated rows
        /// when building the period. conta takes the &lt;ACCTID&gt; value and referencia a check
        /// number. In most readers coperativa takes the &lt;BANKID&gt; value. codigo_banco takes
        /// &lt;FITID&gt; or &lt;BANKID&gt; depending on the reader and on which tag came last.
        /// </summary>
        public class Transaction
        {
            public string TransactionType { set; get; }
            public DateTime Data { set; get; }
            public double valor { set; get; }
            /// <summary>
            /// Running balance stamped at the closing tag. Some readers add the row's amount before
            /// stamping and others after, so per reader it holds either the balance including or
            /// the balance before this row.
            /// </summary>
            public double saldo { set; get; }
            public string Memo { set; get; }
            public string descricao { set; get; }
            public string tipo { set; get; }
            public string referencia { set; get; }
            public string codigo_banco { set; get; }
            public string nome_banco { set; get; }
            public string conta { set; get; }
            public string coperativa { set; get; }
        }

        /// <summary>
        /// Only builds the controls; the data folder is resolved later in Form_Load.
        /// </summary>
        public FrmConversor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on the form's Load event, which InitializeComponent wires up, and stores the
        /// resolved data folder in local for the later report call.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer ler_local_pasta_arquivo = new App.Resources.WorkspaceInitializer();
            local = ler_local_pasta_arquivo.ResolveDataPath();
        }
        /// <summary>
        /// Toolbar import handler. It clears earlier results and the path box, shows the open
        /// dialog for one .ofx file, and then always moves on to perguntarSaldo, even after a
        /// cancel. In that case TxtArquivos stays empty and gerarOfc does nothing.
        /// </summary>
        private void Btn_importar_Click(object sender, EventArgs e)
        {
            // Every reader only appends, so clearing here keeps rows from an earlier import out of
            // the next workbook.
            transactions.Clear();
            TxtArquivos.Text = "";
            OpenDlg.Multiselect = false;
            OpenDlg.Title = "Open ofx";
            OpenDlg.Filter = "ofx file (*.ofx)|*.ofx";
            OpenDlg.CheckFileExists = true;
            OpenDlg.CheckPathExists = true;
            OpenDlg.FilterIndex = 2;
            OpenDlg.RestoreDirectory = true;
            OpenDlg.ReadOnlyChecked = true;
            OpenDlg.ShowReadOnly = true;

            DialogResult dialogResult = OpenDlg.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Multiselect is false, so FileNames holds at most one path; the text box ends up
                // holding exactly the path every reader later opens.
                foreach (string file in OpenDlg.FileNames)
                {
                    TxtArquivos.Text = TxtArquivos.Text + file;
                }
            }
            // Called whatever dialogResult was; an empty path is what makes the later steps do
            // nothing.
            perguntarSaldo(TxtArquivos.Text);
        }

        /// <summary>
        /// Asks whether an opening balance should be entered. On Yes it opens FrmSaldoInicial and
        /// returns; this method does not call gerarOfc on that path. On No it converts right away
        /// with saldo_inicial as it stands.
        /// </summary>
        public void perguntarSaldo(string caminho)
        {
            DialogResult result1 = MessageBox.Show("Deseja informar o saldo inicial do(s) extratos?", "Aviso!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                FrmSaldoInicial frmSaldoInicial = new FrmSaldoInicial();
                // Gives the balance window this form's MDI parent so both sit in the same
                // container; when this form has none, the new form is top-level.
                frmSaldoInicial.MdiParent = this.MdiParent;
                frmSaldoInicial.Show();
            }
            else
            {
                // Converts immediately; saldo_inicial keeps whatever value it already had, 0 if
                // nothing set it.
                gerarOfc();
            }
        }
        /// <summary>
        /// Dispatches on the detected bank. Validador_nome_Banco returns the first &lt;BANKID&gt;
        /// line with its tags stripped, and each if compares that text to one exact literal, so
        /// case, spacing or leftover characters mean no match. funcionou only records that some
        /// reader ran; if none did, the user gets a failure message and no workbook. Exceptions
        /// from a reader, such as a bad date or amount, are not caught here.
        /// </summary>
        public void gerarOfc()
        {
            string funcionou = "";
            // An empty path means the open dialog was cancelled; nothing is read and no message
            // appears.
            if (TxtArquivos.Text != "")
            {
                // Only the first <BANKID> line in the file decides which reader runs.
                string nome_banco_variliado = Validador_nome_Banco(TxtArquivos.Text);
                if (nome_banco_variliado == "SICOOB")
                {
                    Ler_ofx_SICOOB(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "BANCO DO BRASIL")
                {
                    Ler_ofx_BancoDoBrasil(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "SANTANDER")
                {
                    Ler_ofx_BancoSantander(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "BANESTES")
                {
                    Ler_ofx_BancoBanestes(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "CAIXA ECONOMICA FEDERAL")
                {
                    Ler_ofx_CaixaEconomica(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "TRIBANCO")
                {
                    Ler_ofx_Tribanco(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "ITAU")
                {
                    Ler_ofx_ITAU(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "SAFRA")
                {
                    Ler_ofx_SAFRA(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "BRADESCO")
                {
                    Ler_ofx_BRADESCO(TxtArquivos.Text);
                    funcionou = "sim";
                }
                if (nome_banco_variliado == "SICREDI")
                {
                    Ler_ofx_SICREDI(TxtArquivos.Text);
                    funcionou = "sim";
                }
                // At most one branch can match, because the string equals at most one literal; the
                // report then gets whatever that reader appended.
                if (funcionou != "")
                {
                    Relatorio_excel(transactions, local);
                }
                else
                {
                    MessageBox.Show("Não foi possível importar esse extrato!", "Aviso!");
                }
            }
        }
        /// <summary>
        /// "caminho" Apenas o caminho dos arquivos da pasta que iremos ler.
        /// </summary>
        public string Validador_nome_Banco(string caminho)
        {
            // Scans lines until the first <BANKID> line and returns it cleaned by Trata_BANKID. A
            // <FITID> line seen earlier also writes nome_banco, so a file with no <BANKID> returns
            // the last FITID text, and a file with neither returns an empty string, which matches
            // no reader.
            string referencia = "";
            string nome_banco = "";
            double saldo = saldo_inicial;
            // Reads the file as Windows-1252 text; the using block closes it even when the break
            // leaves the loop early.
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                // The `is { } line` pattern ends the loop at end of file, when ReadLine returns
                // null.
                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<ORG>"))
                        {
                            referencia = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            // Overwritten as soon as a <BANKID> line arrives, so this value
                            // survives only in files without one.
                            nome_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            nome_banco = Trata_BANKID(line);
                            // Stopping here leaves the rest of the file unread and fixes the
                            // result to the first <BANKID> occurrence.
                            break;
                        }
                    }
                }
            }
            return nome_banco;
        }
        /// <summary>
        /// Removes the BANKID tags, &lt;FID&gt;, &lt;BRANCHID&gt;, every '&gt;' and a fixed phrase,
        /// and keeps leading indentation. "&lt;BANKID&gt;0001" becomes "0001", and "
        /// &lt;BANKID&gt;0001&lt;/BANKID&gt;" becomes "  0001", which then fails an exact
        /// comparison in gerarOfc.
        /// </summary>
        private string Trata_BANKID(string line_saldo)
        {
            return line_saldo.Replace("<BANKID>", "").Replace("</BANKID>", "").Replace("<FID>", "").Replace(">", "").Replace("<BRANCHID>", "").Replace("banco do Brasil", "");
        }
        /// <summary>
        /// Strips the account tags, &lt;BRANCHID&gt; and every '&gt;'; "&lt;ACCTID&gt;12345-6"
        /// becomes "12345-6".
        /// </summary>
        private string Le_ACCTID(string line_saldo)
        {
            return line_saldo.Replace("<ACCTID>", "").Replace("</ACCTID>", "").Replace("<BRANCHID>", "").Replace(">", "");
        }
        /// <summary>
        /// Removes only the opening and closing CHECKNUM tags, leaving any surrounding spaces.
        /// </summary>
        private string Trata_CHECKNUM(string line_saldo)
        {
            return line_saldo.Replace("<CHECKNUM>", "").Replace("</CHECKNUM>", "");
        }
        /// <summary>
        /// Strips the FITID tags and every '&gt;', giving the raw identifier text.
        /// </summary>
        private string Le_referencia(string line_saldo)
        {
            return line_saldo.Replace("<FITID>", "").Replace("</FITID>", "").Replace(">", "");
        }
        /// <summary>
        /// Removes only the ORG tags; surrounding whitespace stays, so some readers trim the result
        /// themselves.
        /// </summary>
        private string Le_ORG(string line_saldo)
        {
            return line_saldo.Replace("<ORG>", "").Replace("</ORG>", "");
        }
        /// <summary>
        /// "&lt;TRNTYPE&gt;DEBIT" becomes "DEBIT". Two readers compare this exact text to "DEBIT",
        /// so trailing spaces would change their outcome.
        /// </summary>
        private string Le_TRNTYPE(string line_saldo)
        {
            return line_saldo.Replace("<TRNTYPE>", "").Replace("</TRNTYPE>", "").Replace(">", "");
        }
        /// <summary>
        /// Strips the NAME tags and every '&gt;'; a line without &lt;NAME&gt; is never passed in,
        /// because callers test Contains first.
        /// </summary>
        private static string Trata_Description(string line_saldo)
        {
            return line_saldo.Replace("<NAME>", "").Replace("</NAME>", "").Replace(">", "");
        }
        /// <summary>
        /// Removes only the MEMO tags; the text is kept otherwise unchanged.
        /// </summary>
        private static string Trata_memo(string line_saldo)
        {
            return line_saldo.Replace("<MEMO>", "").Replace("</MEMO>", "");
        }
        /// <summary>
        /// Strips the tags and turns every comma into a dot so Double.Parse with invariant culture
        /// can read it. "&lt;TRNAMT&gt;-150,25" becomes "-150.25", parsed as -150.25.
        /// </summary>
        private static string Trata_TRNAMT(string line_saldo)
        {
            return line_saldo.Replace("<TRNAMT>", "").Replace("</TRNAMT>", "").Replace(">", "").Replace(",", ".");
        }
        /// <summary>
        /// Removes the opening CHECK_NUM tag and every '&gt;'; there is no closing tag to strip.
        /// </summary>
        private static string Trata_CHECK_NUM(string line_saldo)
        {
            return line_saldo.Replace("<CHECK_NUM>", "").Replace(">", "");
        }
        /// <summary>
        /// Drops the tags, every '&gt;', the "[-3:BRT]" offset suffix and a fixed phrase. Readers
        /// then keep only the first eight characters and parse them as yyyyMMdd, so a value shaped
        /// like yyyyMMddHHmmss loses its time part.
        /// </summary>
        private static string Trata_DTPOSTED(string line_saldo)
        {
            return line_saldo.Replace("<DTPOSTED>", "").Replace("</DTPOSTED>", "").Replace(">", "").Replace("[-3:BRT]","").Replace("banco do Brasil", "");
        }

        /// <summary>
        /// Reader for one bank layout; its loop is the template the other readers repeat with
        /// variations. Tags that feed locals (&lt;ORG&gt;, &lt;FITID&gt;, &lt;BANKID&gt;,
        /// &lt;ACCTID&gt;) keep their last value and are stamped onto every transaction closed
        /// after them. saldo moves at the &lt;TRNAMT&gt; line, so each stored saldo includes that
        /// row: saldo_inicial 100 with amounts -30 then 50 stores 70 then 120.
        /// </summary>
        public void Ler_ofx_SICOOB(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    // Starts a fresh object on the opening tag. The else branch is skipped for
                    // that line, so anything else on the same line is lost and the tag must sit on
                    // its own line. "</STMTTRN>" does not contain "<STMTTRN>", so the closing line
                    // falls through to the else branch.
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            // Appends a fixed suffix to the type text; the sheet later shows the
                            // type with that suffix.
                            newExpense.TransactionType = Le_TRNTYPE(line) + " banco do Brasil";
                        }
                        if (line.Contains("<ORG>"))
                        {
                            nome_banco = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            // FITID feeds codigo_compensacao_banco, so each row's codigo_banco is
                            // the last FITID seen when it closed.
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                // Substring throws on text shorter than eight characters and
                                // ParseExact on an invalid date. Nothing in the reader catches
                                // either, so rows already appended stay in transactions.
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            // Invariant culture makes '.' the decimal separator, which is why
                            // Trata_TRNAMT swaps commas for dots first.
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                            if (newExpense.valor > 0)
                            {
                                saldo += newExpense.valor;
                            }
                            else
                            {
                                saldo += newExpense.valor;
                            }
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECKNUM>"))
                        {
                            newExpense.referencia = Trata_CHECKNUM(line);
                        }

                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = nome_banco;
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            // A missing <NAME> leaves descricao null or empty; the memo then
                            // becomes the description written to the sheet.
                            if (newExpense.descricao == "" || newExpense.descricao == null)
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same line loop as the first reader, with three differences. ORG is trimmed at the start
        /// and stripped of dashes. &lt;CHECK_NUM&gt; fills referencia only when no &lt;CHECKNUM&gt;
        /// gave one. The type is finally replaced by the sign of the amount. saldo again includes
        /// each row's own amount.
        /// </summary>
        public void Ler_ofx_BancoDoBrasil(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            // Strips the same fixed phrase that some other readers append, so the
                            // stored type is the bare TRNTYPE text.
                            newExpense.TransactionType = Le_TRNTYPE(line).Replace("banco do Brasil", "");
                        }
                        if (line.Contains("<ORG>"))
                        {
                            // " X-Y" becomes "XY": TrimStart removes only leading spaces, Replace
                            // removes every dash.
                            nome_banco = Le_ORG(line).TrimStart().Replace("-", "");
                        }
                        if (line.Contains("<FITID>"))
                        {
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                            saldo += newExpense.valor;
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECKNUM>"))
                        {
                            newExpense.referencia = Trata_CHECKNUM(line);
                        }
                        // <CHECKNUM> always overwrites referencia while this tag only fills an
                        // empty one, so <CHECKNUM> wins whichever order the two appear in.
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }
                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = nome_banco;
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            // The sign decides the final type: -42.5 gives "DEBIT" and 10 gives
                            // "CREDIT". An amount of exactly 0 keeps the parsed <TRNTYPE> text.
                            if (newExpense.valor < 0)
                            {
                                newExpense.TransactionType = "DEBIT";
                            }
                            if (newExpense.valor > 0)
                            {
                                newExpense.TransactionType = "CREDIT";
                            }
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same loop again. Here &lt;BANKID&gt; feeds codigo_compensacao_banco instead of
        /// coperativa, so coperativa stays empty on every row, and &lt;FITID&gt; is not read. The
        /// type is replaced by the amount's sign at the closing tag, as in the previous reader.
        /// </summary>
        public void Ler_ofx_BancoSantander(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line);
                        }
                        if (line.Contains("<ORG>"))
                        {
                            // Only leading whitespace is removed; the text is otherwise used as
                            // found for the sheet and file name.
                            nome_banco = Le_ORG(line).TrimStart();
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                            saldo += newExpense.valor;
                        }

                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECKNUM>"))
                        {
                            newExpense.referencia = Trata_CHECKNUM(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }

                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = nome_banco;
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            if (newExpense.valor > 0)
                            {
                                newExpense.TransactionType = "CREDIT";
                            }
                            if (newExpense.valor < 0)
                            {
                                newExpense.TransactionType = "DEBIT";
                            }
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same loop, but the type is inverted. The bank name is a fixed literal rather than the
        /// ORG text. Both &lt;BANKID&gt; blocks store the same cleaned value, in coperativa and in
        /// codigo_compensacao_banco.
        /// </summary>
        public void Ler_ofx_BancoBanestes(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line);

                            // Exactly "DEBIT" becomes "CREDIT". Any other text becomes "DEBIT",
                            // including "CREDIT", "OTHER" or a value with trailing spaces. The
                            // amount and its sign are left as parsed.
                            if (newExpense.TransactionType == "DEBIT")
                            {
                                newExpense.TransactionType = "CREDIT";
                            }
                            else
                            {
                                newExpense.TransactionType = "DEBIT";
                            }
                        }

                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        // Runs on the same line as the block above, so both locals always hold the
                        // same <BANKID> text.
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                            saldo += newExpense.valor;
                        }

                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECKNUM>"))
                        {
                            newExpense.referencia = Trata_CHECKNUM(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }

                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            // A fixed literal instead of the ORG text; Relatorio_excel uses it for
                            // the sheet name and the suggested file name.
                            newExpense.nome_banco = "Banco do Estado do Espírito Santo S.A";
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same structure as the previous reader, including the DEBIT/CREDIT inversion and the
        /// double &lt;BANKID&gt; assignment, with a different fixed bank name at the closing tag.
        /// </summary>
        public void Ler_ofx_CaixaEconomica(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line);

                            // Same inversion as in the previous reader: only an exact "DEBIT"
                            // turns into "CREDIT", everything else into "DEBIT".
                            if (newExpense.TransactionType == "DEBIT")
                            {
                                newExpense.TransactionType = "CREDIT";
                            }
                            else
                            {
                                newExpense.TransactionType = "DEBIT";
                            }
                        }

                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                            saldo += newExpense.valor;
                        }

                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECKNUM>"))
                        {
                            newExpense.referencia = Trata_CHECKNUM(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }

                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = "CAIXA ECONOMICA FEDERAL";
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same loop with a &lt;FITID&gt; and a &lt;BANKID&gt; block both writing
        /// codigo_compensacao_banco, so whichever of the two came last before the closing tag wins.
        /// There is no &lt;CHECKNUM&gt; handling, so referencia comes only from &lt;CHECK_NUM&gt;.
        /// Rows whose description contains "SALDO ANTERIOR" are not appended, but their amount was
        /// already added to saldo at the &lt;TRNAMT&gt; line.
        /// </summary>
        public void Ler_ofx_Tribanco(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line) + " banco do Brasil";
                        }
                        if (line.Contains("<ORG>"))
                        {
                            nome_banco = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                            saldo += newExpense.valor;
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }
                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = nome_banco;
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                // `?? ""` guarantees a non-null descricao before the Contains call
                                // below, which would throw on null.
                                newExpense.descricao = newExpense.Memo ?? "";
                            }
                            // Substring test, so any description containing the phrase anywhere is
                            // dropped.
                            if (!newExpense.descricao.Contains("SALDO ANTERIOR"))
                            {
                                transactions.Add(newExpense);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts saldo at 0 and ignores saldo_inicial. The amount is added only for kept rows and
        /// only after saldo was stamped, so each row shows the balance before it: amounts -30 then
        /// 50 store 0 then -30. Rows described exactly "SALDO ANTERIOR" or "SALDO DO DIA" are
        /// dropped and do not move the balance.
        /// </summary>
        public void Ler_ofx_ITAU(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = 0;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line) + " banco do Brasil";
                        }
                        if (line.Contains("<ORG>"))
                        {
                            nome_banco = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            // The balance is not touched here; it moves only at the closing tag,
                            // once the row is known to be kept.
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }
                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = "Itaú UniBanco S.A.";
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            // Exact equality, so extra spaces or different case keep the row and
                            // add its amount.
                            if (newExpense.descricao == "SALDO ANTERIOR" || newExpense.descricao == "SALDO DO DIA")
                            {
                            }
                            else
                            {
                                saldo += newExpense.valor;
                                transactions.Add(newExpense);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Seeds saldo from saldo_inicial but stamps it before adding the amount, so each row shows
        /// the balance before itself: saldo_inicial 100 with amounts -30 then 50 stores 100 then
        /// 70. No rows are filtered, and the bank name is a fixed literal.
        /// </summary>
        public void Ler_ofx_SAFRA(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line) + " banco do Brasil";
                        }
                        if (line.Contains("<ORG>"))
                        {
                            nome_banco = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            // Only parsed here; the running balance moves at the closing tag,
                            // after saldo was stored.
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }

                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = "Banco Safra S.A.";
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            // Added after the stamp above, which is what makes the stored value
                            // the balance before this row.
                            saldo += newExpense.valor;
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the previous reader: balance stamped before adding each amount, no filtering,
        /// and a fixed bank name at the closing tag.
        /// </summary>
        public void Ler_ofx_BRADESCO(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();

                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line) + " banco do Brasil";
                        }
                        if (line.Contains("<ORG>"))
                        {
                            nome_banco = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                            if (String.IsNullOrEmpty(newExpense.referencia))
                            {
                                newExpense.referencia = Trata_CHECK_NUM(line);
                            }
                        }
                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = "BCO BRADESCO S.A.";
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            newExpense.saldo = saldo;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                newExpense.descricao = newExpense.Memo;
                            }
                            // Added after the stamp, so the next row sees the balance including
                            // this one.
                            saldo += newExpense.valor;
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When saldo_inicial is positive, it first appends a row described "SALDO ANTERIOR" with
        /// saldo equal to saldo_inicial, valor 0 and Data left at MinValue. The balance then moves
        /// at the closing tag and is stamped after adding: 100 with amounts -30 then 50 stores 70
        /// then 120. referencia is always emptied before a row is appended.
        /// </summary>
        public void Ler_ofx_SICREDI(string caminho)
        {
            string nome_banco = "";
            string codigo_compensacao_banco = "";
            string referencia = "";
            string coperativa = "";
            double saldo = saldo_inicial;
            using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding(1252)))
            {
                Transaction newExpense = new Transaction();
                //inseri um lançamento de saldo anterior
                if (saldo_inicial > 0)
                {
                    newExpense.codigo_banco = "";
                    newExpense.nome_banco = "";
                    newExpense.conta = "";
                    newExpense.coperativa = "";
                    newExpense.saldo = saldo_inicial;
                    newExpense.descricao = "SALDO ANTERIOR";
                    transactions.Add(newExpense);

                    // A fresh object, so header lines read before the first <STMTTRN> cannot
                    // change the opening row already in the list.
                    newExpense = new Transaction();
                }
                while (sr.ReadLine() is { } line)
                {
                    if (line.Contains("<STMTTRN>"))
                    {
                        newExpense = new Transaction();
                    }
                    else if (newExpense != null)
                    {
                        if (line.Contains("<TRNTYPE>"))
                        {
                            newExpense.TransactionType = Le_TRNTYPE(line) + " banco do Brasil";
                        }
                        if (line.Contains("<ORG>"))
                        {
                            nome_banco = Le_ORG(line);
                        }
                        if (line.Contains("<FITID>"))
                        {
                            codigo_compensacao_banco = Le_referencia(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            coperativa = Trata_BANKID(line);
                        }
                        if (line.Contains("<BANKID>"))
                        {
                            codigo_compensacao_banco = Trata_BANKID(line);
                        }
                        if (line.Contains("<ACCTID>"))
                        {
                            referencia = Le_ACCTID(line);
                        }
                        if (line.Contains("<DTPOSTED>"))
                        {
                            string data_banc = Trata_DTPOSTED(line);
                            if (!String.IsNullOrEmpty(data_banc))
                            {
                                newExpense.Data = DateTime.ParseExact(data_banc.Substring(0, 8), "yyyyMMdd", null);
                            }
                        }
                        if (line.Contains("<TRNAMT>"))
                        {
                            newExpense.valor = Double.Parse(Trata_TRNAMT(line), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (line.Contains("<MEMO>"))
                        {
                            newExpense.Memo = Trata_memo(line);
                        }
                        if (line.Contains("<NAME>"))
                        {
                            newExpense.descricao = Trata_Description(line);
                        }
                        if (line.Contains("<CHECKNUM>"))
                        {
                            newExpense.referencia = Trata_CHECKNUM(line);
                        }
                        if (line.Contains("<CHECK_NUM>"))
                        {
                        }

                        if (line.Contains("</STMTTRN>"))
                        {
                            newExpense.codigo_banco = codigo_compensacao_banco;
                            newExpense.nome_banco = "Sicredi";
                            newExpense.conta = referencia;
                            newExpense.coperativa = coperativa;
                            // The chained assignment updates the running total and stamps the new
                            // value in one step, so the stored saldo includes this row.
                            newExpense.saldo = saldo = saldo + newExpense.valor;
                            if (String.IsNullOrEmpty(newExpense.descricao))
                            {
                                // With no <NAME>, the memo and check number are joined by '>':
                                // memo "PIX RECEBIDO " and number " 123" give "PIX RECEBIDO>123".
                                newExpense.descricao = (newExpense.Memo ?? "").TrimEnd() + ">" + (newExpense.referencia ?? "").TrimStart();
                            }
                            // Runs for every row, so the Identifier column stays empty for this
                            // reader; the number survives only inside a built description.
                            newExpense.referencia = "";
                            transactions.Add(newExpense);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks for a save path, then builds the workbook in memory. Rows 7 and 9 get period and
        /// account details from the first dated transaction, row 5 the column titles, and rows from
        /// 6 down one line per transaction. Cancelling the dialog returns without writing anything.
        /// </summary>
        public void Relatorio_excel(List<Transaction> transactions, string local)
        {
            string nome_banco = "Relatorio";
            // The first non-empty nome_banco names the sheet and the suggested file, and the loop
            // passes over the opening-balance row, which has "". A null value counts as non-empty
            // here.
            foreach (var i in transactions)
            {
                if (i.nome_banco != "")
                {
                    nome_banco = i.nome_banco;
                    break;
                }
            }
            string fileLocation = "";
            // The using block disposes the dialog before any workbook work starts.
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Title = "Salve no formato Excel";
                // With no bank name found the suggestion is "Extrato_Relatorio " followed by
                // today's date as dd_MM_yyyy and ".xlsx".
                saveFileDialog1.FileName = "Extrato_" + nome_banco + " " + DateTime.Now.ToString("dd_MM_yyyy") + ".xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fileLocation = saveFileDialog1.FileName;
                }
            }
            if (fileLocation != "")
            {
                try
                {
                    // Forces an .xlsx extension: "out\extrato.xls" becomes "out\extrato.xlsx", and
                    // "x.xlsx" stays "x.xlsx". Replace acts on every occurrence in the path, not
                    // only on the end.
                    string caminho = fileLocation.Replace(".xlsx", "").Replace(".xls", "") + ".xlsx";

                    // Nothing reaches disk until SaveAs at the end, so an exception before that
                    // leaves no file.
                    using (ExcelPackage package = new ExcelPackage())
                    {
                        var ws = package.Workbook.Worksheets.Add(nome_banco);

                        foreach (var transaction in transactions)
                        {
                            // Skips rows whose Data was never set, such as the opening-balance
                            // row. Only the first dated row fills the header block, and the break
                            // stops the search there.
                            if (transaction.Data > Convert.ToDateTime("01/01/0001"))
                            {
                                ws.Cells["B7"].Value = "Extrato";
                                ws.Cells["D7"].Value = "Periodo:";
                                ws.Cells["G7"].Value = "Meses";
                                // Min runs only over dated rows. Max needs no filter, because
                                // MinValue never exceeds a real date. The enclosing if guarantees
                                // at least one dated row, so Min never sees an empty sequence.
                                string datainicio = transactions.Where(w => w.Data != DateTime.MinValue).Min(f => f.Data).ToString("dd/MM/yyyy");
                                ws.Cells["H7"].Value = datainicio;
                                ws.Cells["K7"].Value = transactions.Max(x => x.Data).ToString("dd/MM/yyyy");
                                ws.Cells["T7"].Value = "Banco";
                                ws.Cells["U7"].Value = "Codigo";
                                ws.Cells["I9"].Value = transaction.codigo_banco;
                                // Joins bank name, agency and account into one cell; the account
                                // goes through EncryptString on ac first.
                                ws.Cells["J9"].Value = transaction.nome_banco + "/ agencia: " + transaction.coperativa + "/ Conta: " + ac.EncryptString(transaction.conta);
                                break;
                            }
                        }

                        // Keeps rows 1 to 4 fixed while the sheet scrolls; no columns are frozen.
                        ws.View.FreezePanes(5, 1);
                        ws.Cells["A4:J4"].AutoFilter = true;
                        int linha = 0;
                        // Lets the window process pending messages while the sheet is built on the
                        // UI thread.
                        Application.DoEvents();
                        int coluna = 0;
                        string titulo_coluna = "";
                        int comprimento_coluna = 0;
                        // Walks all 26 letters. The inner loop picks the columns row whose index
                        // equals the current position, so A to F get the six titles and widths.
                        // From 'G' on, position 6 has no row, so the title stays empty and the
                        // width is the 5 set at the end of the previous pass.
                        for (char coluna1 = 'A'; coluna1 <= 'Z'; coluna1++)
                        {
                            // i is the row count of columns, six, captured once in the
                            // initializer.
                            for (int i = columns.GetLength(0), j = 0; j < i; j++)
                            {
                                if (coluna == j)
                                {
                                    titulo_coluna = columns[j, 0];
                                    comprimento_coluna = Convert.ToInt32(columns[j, 1]);
                                }
                            }
                            ws.Cells[coluna1 + "5"].Value = titulo_coluna;
                            ws.Cells[coluna1 + "5"].Style.Font.Bold = true;
                            // Worksheet columns are 1-based while coluna counts from 0, hence the
                            // + 1.
                            ws.Column(coluna + 1).Width = comprimento_coluna;
                            coluna++;

                            titulo_coluna = "";
                            comprimento_coluna = 5;
                        }
                        // Data rows start right below the title row 5.
                        linha = 6;
                        //inserindo os dados
                        foreach (Transaction transaction in transactions)
                        {
                            // A failing row shows its own message and the loop moves on. linha is
                            // only incremented after all six writes, so the next transaction is
                            // written to the same sheet row.
                            try
                            {
                                // The break makes the body run once per transaction. The postfix
                                // increments move through A to F, so row 6 gets the date in A6,
                                // type B6, reference C6, description D6, amount E6 and balance F6.
                                for (char coluna1 = 'A'; coluna1 <= 'Z'; coluna1++)
                                {
                                    // Undated rows, such as the opening-balance row, print as
                                    // 01/01/0001.
                                    ws.Cells[coluna1++ + linha.ToString()].Value = transaction.Data.ToString("dd/MM/yyyy");
                                    ws.Cells[coluna1++ + linha.ToString()].Value = transaction.TransactionType;
                                    ws.Cells[coluna1++ + linha.ToString()].Value = transaction.referencia;
                                    ws.Cells[coluna1++ + linha.ToString()].Value = ac.EncryptString(transaction.descricao);
                                    // The format is set before the postfix increment on the next
                                    // line moves past the cell, so the format and the value land
                                    // on the same cell.
                                    ws.Cells[coluna1 + linha.ToString()].Style.Numberformat.Format = "#,##0.00";
                                    ws.Cells[coluna1++ + linha.ToString()].Value = transaction.valor;
                                    ws.Cells[coluna1 + linha.ToString()].Style.Numberformat.Format = "#,##0.00";
                                    ws.Cells[coluna1++ + linha.ToString()].Value = transaction.saldo;
                                    linha++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Puts the exception message and stack trace in the dialog so the
                                // user can pass them on.
                                string mensagem_erro = "Desculpe, ocorreu um erro ao tentar realizar o processo." + Environment.NewLine +
                                                      "Por favor informe os dados abaixo à equipe da NorbeLor Informática para que possamos resolver!" + Environment.NewLine +
                                                      "Erro =>" + ex.Message + " Detalhe => " + ex.StackTrace;
                                MessageBox.Show(mensagem_erro, "NorbeLor Informática", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        package.SaveAs(new FileInfo(caminho));

                    }


                }
                catch (Exception ex)
                {
                    // Covers everything outside the per-row try, such as sheet creation, the
                    // header block and SaveAs; on failure no file is written.
                    string mensagem_erro = "Desculpe, ocorreu um erro ao tentar realizar o processo." + Environment.NewLine +
                              "Por favor informe os dados abaixo à equipe da NorbeLor Informática para que possamos resolver!" + Environment.NewLine +
                              "Erro =>" + ex.Message + " Detalhe => " + ex.StackTrace;
                    MessageBox.Show(mensagem_erro, "NorbeLor Informática", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
        }
        /// <summary>
        /// Wired to the "Arquivo:" label's Click in InitializeComponent, not to a button. It shows
        /// a fixed multi-line course outline in a message box and plays no part in conversion.
        /// </summary>
        private void Btn_sobre_Click(object sender, EventArgs e)
        {
            string sobre = "Curso rápido Excel básico.\n" +
            "Modulo 1: Conceitos Básicos - 120 minutos\n" +
            "1.1 Conhecendo a estrutura geral do Excel\n" +
            "1.2 Conhecendo a estrutura das áreas envolvidas\n" +
            "1.3 As guias, as planilhas e os nomes das áreas\n" +
            "1.4 Os diversos tipos de cursores no Excel\n" +
            "1.5 Os tipos de dados no Excel\n" +
            "1.6 O teclado do Excel\n" +
            "1.8 Criando, abrindo e salvando arquivos no Excel\n" +
            "Modulo 2: Formatação básica de planilhas - 150 minutos\n" +
            "2.1 Formatação básica\n" +
            "2.2 Formatação de dados\n" +
            "2.3 Inserir linhas e colunas\n" +
            "2.4 Copiar, recortar e colar em Excel\n" +
            "2.5 Gerenciando planilhas no Excel\n" +
            "Modulo 3: Fórmulas básicas - 140 minutos\n" +
            "3.1 Sintaxe das fórmulas no Excel\n" +
            "3.2 Criando fórmulas básicas\n" +
            "3.3 Fórmulas simples com soma\n" +
            "3.4 Referências relativas e absolutas nas fórmulas\n" +
            "3.5 Mensagem de erros em fórmulas do Excel\n" +
            "Modulo 4: Funções básicas - 110 minutos\n" +
            "4.1 Funções no Excel\n" +
            "4.2 Função Soma no Excel\n" +
            "4.3 Função Subtrair no Excel\n" +
            "4.4 Função Multiplicação no Excel\n" +
            "4.5 Função Divisão no Excel\n" +
            "4.6 Função Desvio Padrão no Excel\n";

            MessageBox.Show(sobre, "Aviso!");
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls: a group box holding the label, the path text box and a
        /// one-button tool strip. It wires three events: the import click, the label click to
        /// Btn_sobre_Click, and the form's Load to Form_Load. Images and the icon come from
        /// resources tied to FrmConversor through ComponentResourceManager.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConversor));
            this.groupBox1 = new GroupBox();
            this.toolStrip1 = new ToolStrip();
            this.Btn_importar = new ToolStripButton();
            this.Lbl_arquivos = new Label();
            this.TxtArquivos = new TextBox();
            this.OpenDlg = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Controls.Add(this.Lbl_arquivos);
            this.groupBox1.Controls.Add(this.TxtArquivos);
            this.groupBox1.Location = new Point(12, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(570, 60);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.Btn_importar });
            this.toolStrip1.Location = new Point(527, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(26, 25);
            this.toolStrip1.TabIndex = 138;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Btn_importar
            // 
            this.Btn_importar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Btn_importar.Image = (Image)resources.GetObject("Btn_importar.Image");
            this.Btn_importar.ImageTransparentColor = Color.Magenta;
            this.Btn_importar.Name = "Btn_importar";
            this.Btn_importar.Size = new Size(23, 22);
            this.Btn_importar.Click += new EventHandler(this.Btn_importar_Click);
            // 
            // Lbl_arquivos
            // 
            this.Lbl_arquivos.AutoSize = true;
            this.Lbl_arquivos.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_arquivos.Location = new Point(6, 22);
            this.Lbl_arquivos.Name = "Lbl_arquivos";
            this.Lbl_arquivos.Size = new Size(53, 15);
            this.Lbl_arquivos.TabIndex = 14;
            this.Lbl_arquivos.Text = "Arquivo:";
            this.Lbl_arquivos.Click += new EventHandler(this.Btn_sobre_Click);
            // 
            // TxtArquivos
            // 
            this.TxtArquivos.Location = new Point(59, 19);
            this.TxtArquivos.Name = "TxtArquivos";
            this.TxtArquivos.Size = new Size(465, 20);
            this.TxtArquivos.TabIndex = 12;
            // 
            // OpenDlg
            // 
            this.OpenDlg.FileName = "openFileDialog1";
            // 
            // FrmConversor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(602, 145);
            this.Controls.Add(this.groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "FrmConversor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Conversor OFX";
            this.Load += new EventHandler(this.Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
