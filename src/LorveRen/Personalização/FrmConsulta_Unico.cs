/*
 * Queries a Firebird database and writes the results to Excel workbooks and text or CSV files. The
 * button handler takes the competence date from the main form and then runs each checked step in
 * turn: monthly totals, payroll or partners. Each query method opens its own connection and fills
 * a form-level list, then a Relatorio_excel method reads that list. Most query methods first build
 * rows from one source and then run further queries that find those rows by codigo, cpf, verba or
 * employee id and overwrite fields, so the query that runs later wins. SQL text, column names,
 * formats and labels all come from StringTable, and the other public methods (structure dump, row
 * counts, text search, operations by cfop) are not called by the button.
 */
using App.Resources;
using FirebirdSql.Data.FirebirdClient;
using OfficeOpenXml;
using Resources;
using StringTable = Resources.StringTable;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorveRen.W_classes;
using System.Globalization;
using System.Text;

namespace LorveRen.Personalização
{
    /// <summary>
    /// The form holds state that its methods share. btn_consultar_Click sets the date fields, and
    /// the query methods read them: dataAux3 is used by the monthly totals, and DataAux2 by the
    /// payroll query and its report. Each query method fills one of the public lists, and its
    /// report method then reads that list, so a report only shows data after its query has run in
    /// the same session.
    /// </summary>
    public class FrmConsulta_Unico : Form
    {
        #region Variaveis
        /// <summary>
        /// Receives the competence parsed from the main form. When parsing fails, TryParseExact
        /// leaves it at DateTime.MinValue, and the dates derived from it in the click handler then
        /// fall in month 1 of year 1.
        /// </summary>
        public DateTime dataInicial;
        /// <summary>
        /// First day of the selected competence month, set again on each click. It keeps
        /// DateTime.Now when FrmPrincipal is not open, and no method other than the click handler
        /// reads it.
        /// </summary>
        DateTime DataAux = DateTime.Now;
        /// <summary>
        /// Last day of the selected competence month. Consultar_folha_de_pagamento uses it as the
        /// exclusive upper bound of its window. Relatorio_excel_folha compares each entry's
        /// referencia with it, formatted with CachedString822, and the payroll confirmation dialog
        /// shows it to the user.
        /// </summary>
        DateTime DataAux2 = DateTime.Now;
        /// <summary>
        /// The parsed competence date with its day kept. Consultar_dados_totalizador uses it as the
        /// exclusive upper bound. The click handler does not reset it first, so when FrmPrincipal
        /// is not open it keeps its value from form construction or from an earlier click.
        /// </summary>
        DateTime dataAux3 = DateTime.Now;
        Acesso_dados objAcesso_dados = new Acesso_dados();
        /// <summary>
        /// Filled only when Consultar_operacoes_empresas calls Leitura_TabelasExternasSped. Its
        /// list supplies the natureza text, looked up by COD_AJUR.
        /// </summary>
        Leitura_de_tabelas_externas_sped objLeit_tabexterna = new Leitura_de_tabelas_externas_sped();
        /// <summary>
        /// Loaded once in FrmConsulta_Unico_Load. The activity lookups scan
        /// lista_leitura_tabelas_cnae from the start on every company row, stopping at the first
        /// code that matches.
        /// </summary>
        Leitura_de_tabela_CNAE objLeitura_tabela_cnae = new Leitura_de_tabela_CNAE();
        /// <summary>
        /// Output folder prefix. Load replaces this initial value with
        /// WorkspaceInitializer.ResolveDataPath(). Most file names are built by concatenating local
        /// with a name; only the CSV and second text search use Path.Combine.
        /// </summary>
        public string local = StringTable.GetString16();
        /// <summary>
        /// Every query method opens a new FbConnection with this string and disposes it when the
        /// method ends, so no connection stays open between calls.
        /// </summary>
        public string connectionString = StringTable.GetString13823();
        /// <summary>
        /// Only lista_totalizador_movimento and lista_Operacoes_das_empresas are replaced on each
        /// run. lista_folha_de_pagamento and lista_empresa_socio are cleared when the payroll query
        /// and the partner queries start; the others are only appended to.
        /// </summary>
        public List<totalizador_movimento> lista_totalizador_movimento = new List<totalizador_movimento>();
        public List<empresas_unico> lista_empresas_unico = new List<empresas_unico>();
        public List<Operacoes_das_empresas> lista_Operacoes_das_empresas = new List<Operacoes_das_empresas>();
        public List<folha_de_pagamento> lista_folha_de_pagamento = new List<folha_de_pagamento>();
        public List<empresa_socio> lista_empresa_socio = new List<empresa_socio>();
        /// <summary>
        /// Header layout for the monthly totals sheet in Relatorio_excel. Each row is {header text,
        /// column width}, taken in order for columns A, B, C and so on. The width entry goes
        /// through Convert.ToInt32, so it must hold an integer string. The 20 rows line up with the
        /// 20 values written per data row, A to T, so a new data column needs a row here at the
        /// same position.
        /// </summary>
        string[,] arrayColunaSocios =
        { { StringTable.GetString273(), StringTable.StringAt13119() },
          { StringTable.GetString38(), StringTable.GetString61() },
          { StringTable.CachedString636(), StringTable.CachedString635() },
          { StringTable.GetString352(), StringTable.CachedString635() },
          { StringTable.CachedString1093(), StringTable.CachedString633() },
          { StringTable.GetString13824(), StringTable.StringAt13123() },
          { StringTable.GetString13825(), StringTable.CachedString581() },
          { StringTable.GetString13826(), StringTable.CachedString581() },
          { StringTable.GetString13827(), StringTable.CachedString633() },
          { StringTable.CachedString563(), StringTable.CachedString635() },
          { StringTable.CachedString839(), StringTable.CachedString635() },
          { StringTable.GetString13828(), StringTable.GetString13556() },
          { StringTable.CachedString841(), StringTable.GetString13556() },
          { StringTable.GetString13829(), StringTable.CachedString633() },
          { StringTable.GetString13830(), StringTable.CachedString633() },
          { StringTable.GetString13831(), StringTable.CachedString619() },
          { StringTable.GetString13832(), StringTable.CachedString634() },
          { StringTable.GetString13833(), StringTable.GetString13834() },
          { StringTable.CachedString648(), StringTable.CachedString619() },
          { StringTable.GetString13835(), StringTable.CachedString472() }
        };

        /// <summary>
        /// Header layout for the operations sheet in Relatorio_excel_operacoes, one {text, width}
        /// pair per column starting at A.
        /// </summary>
        string[,] coluna =
        { { StringTable.GetString273(), StringTable.StringAt13119() },
          { StringTable.GetString38(), StringTable.GetString61() },
          { StringTable.CachedString636(), StringTable.CachedString1085() },
          { StringTable.CachedString922(), StringTable.StringAt13119() },
          { StringTable.GetString13836(), StringTable.CachedString472() },
          { StringTable.GetString13837(), StringTable.StringAt13123() },
          { StringTable.GetString13838(), StringTable.StringAt13123() },
          { StringTable.GetString13839(), StringTable.StringAt13123() },
          { StringTable.StringAt1309(), StringTable.StringAt13123() }
        };

        /// <summary>
        /// Header layout for the payroll sheet in Relatorio_excel_folha. Its 11 rows match the 11
        /// values written per entry, codigo to tipo_lancamento in columns A to K.
        /// </summary>
        string[,] colunasNotas =
        { { StringTable.GetString273(), StringTable.StringAt13119() },
          { StringTable.GetString38(), StringTable.GetString61() },
          { StringTable.CachedString636(), StringTable.GetString13840() },
          { StringTable.CachedString657(), StringTable.StringAt1297() },
          { StringTable.GetString13841(), StringTable.CachedString633() },
          { StringTable.GetString20(), StringTable.GetString13842() },
          { StringTable.StringAt12941(), StringTable.CachedString634() },
          { StringTable.GetString13843(), StringTable.CachedString634() },
          { StringTable.GetString13844(), StringTable.CachedString472() },
          { StringTable.CachedString639(), StringTable.CachedString633() },
          { StringTable.GetString13845(), StringTable.CachedString582() }
        };

        /// <summary>
        /// Header layout for the first sheet of Relatorio_excel_socios. Its 9 rows match the 9
        /// values written per partner row, codigo to periodo_faturamento in columns A to I.
        /// </summary>
        string[,] colunas =
        { { StringTable.GetString273(), StringTable.StringAt13119() },
          { StringTable.GetString38(), StringTable.GetString61() },
          { StringTable.CachedString636(), StringTable.GetString13840() },
          { StringTable.GetString352(), StringTable.StringAt1297() },
          { StringTable.StringAt12941(), StringTable.CachedString633() },
          { StringTable.GetString20(), StringTable.GetString13842() },
          { StringTable.GetString13846(), StringTable.CachedText1803() },
          { StringTable.CachedString648(), StringTable.CachedString634() },
          { StringTable.CachedString838(), StringTable.CachedString634() }
        };

        /// <summary>
        /// Header layout for the second sheet of Relatorio_excel_socios, the per-CPF consolidation.
        /// Its 4 rows cover Cpf, Nome, ValorTotal and CodigosOrigem in columns A to D.
        /// </summary>
        string[,] colunas2 =
        { { StringTable.StringAt12941(), StringTable.StringAt13119() },
          { StringTable.GetString20(), StringTable.GetString61() },
          { StringTable.GetString13847(), StringTable.GetString13840() },
          { StringTable.GetString112(), StringTable.CachedString472() },
        };
        #endregion
        #region Load
        /// <summary>
        /// Builds only the controls. The data path and the CNAE table are loaded later, by the Load
        /// handler.
        /// </summary>
        public FrmConsulta_Unico()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads, through the handler wired in InitializeComponent. It
        /// replaces the initial local with the resolved data path and reads the CNAE table. The
        /// activity column of the monthly totals is looked up in that table.
        /// </summary>
        private void FrmConsulta_Unico_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer workspace = new WorkspaceInitializer();
            local = workspace.ResolveDataPath();
            objLeitura_tabela_cnae.Leitura_Tabela();
        }
        #endregion
        #region Botoes
        /// <summary>
        /// Entry point of every run. It derives the period dates from the competence shown in
        /// FrmPrincipal and opens the timer and information windows. It then runs each checked step
        /// in a fixed order (monthly totals, payroll, partners) and stops the timer at the end. All
        /// of this runs synchronously on the UI thread, so the form stays busy until the last
        /// workbook is saved.
        /// </summary>
        private void btn_consultar_Click(object sender, EventArgs e)
        {
            // Reset to the current time on every click. When FrmPrincipal is not open, these two
            // hold now instead of the previous run's period.
            DataAux = DateTime.Now;
            DataAux2 = DateTime.Now;
            // Uses the first open FrmPrincipal. If none is open, the competence is not read at
            // all.
            var form = Application.OpenForms.OfType<FrmPrincipal>().FirstOrDefault();
            if (form != null)
            {
                // Takes the first 10 characters of the toolbar competence text. Substring throws
                // ArgumentOutOfRangeException when the text is shorter. The boolean result is not
                // checked: after a failed parse dataInicial is DateTime.MinValue, and the next
                // lines build dates from month 1 of year 1.
                if (DateTime.TryParseExact((form.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10)), StringTable.GetString68(),
                    new CultureInfo(StringTable.GetString292()), DateTimeStyles.None, out dataInicial))
                {

                }
                // First and last day of the parsed month. For example, day 15 of a 30-day month
                // gives DataAux on day 1 and DataAux2 on day 30. DaysInMonth also handles
                // February, returning 29 in a leap year and 28 otherwise.
                DataAux = new DateTime(dataInicial.Year, dataInicial.Month, 1);
                DataAux2 = (new DateTime(dataInicial.Year, dataInicial.Month, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month)));
                // Keeps the full parsed date, day included. The monthly totals use it, unchanged,
                // as their upper bound.
                dataAux3 = dataInicial;
            }
            // ProcessamentoIniciar is called before any query and ProcessamentoParar after the
            // last selected step, so whatever the timer form tracks spans the whole run. The timer
            // form is shown only at the very end.
            FrmTempo_de_processamento tempo_processamento = new FrmTempo_de_processamento();
            tempo_processamento.MdiParent = this.MdiParent;
            tempo_processamento.ProcessamentoIniciar();
            // Shown while the queries run and closed once they have all returned.
            FrmInformacoes frmInformacoes = new FrmInformacoes();
            frmInformacoes.MdiParent = this.MdiParent;
            frmInformacoes.Show();
            // Each check box is tested on its own, so any combination can run. Answering No in a
            // confirmation dialog skips only that step.
            if (checkBox_resumo_mensal.Checked)
            {
                // The prompt shows dataAux3 formatted with GetString68, the same pattern used to
                // parse it, so the user confirms the exact date used as the upper bound.
                if (MessageBox.Show(StringTable.GetString13848() + dataAux3.ToString(StringTable.GetString68()) + StringTable.GetString13849(), StringTable.GetString92(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The query must run before the report, because Relatorio_excel reads
                    // lista_totalizador_movimento, which Consultar_dados_totalizador replaces.
                    // Unlike the payroll and partner steps, this report is called here and not
                    // from inside the query method.
                    Consultar_dados_totalizador();
                    Relatorio_excel();

                }
            }
            if (checkBox_Consultar_dados_folha.Checked == true)
            {
                // The prompt shows DataAux2, the last day of the selected month, which is the
                // payroll query's upper bound.
                if (MessageBox.Show(StringTable.GetString13850() + DataAux2.ToString(StringTable.CachedString652()), StringTable.GetString92(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Saves and opens its own workbook through Relatorio_excel_folha.
                    Consultar_folha_de_pagamento();
                }
            }
            // No confirmation is asked here. The partner step sets its 12-month window from
            // today's date, not from the competence chosen in FrmPrincipal.
            if (checkBox_Consultas_Socios.Checked == true)
            {
                // Of the two partner query methods in this form, this is the one the button runs.
                Consulta_empresa_socios_MinhaReceita();
            }
            // Reached only after all selected steps have returned.
            frmInformacoes.Close();
            tempo_processamento.ProcessamentoParar();
            tempo_processamento.Show();
        }
        #endregion
        #region Consulta Tabelas
        /// <summary>
        /// Writes a text listing of the database structure. For each table returned by the first
        /// query it writes one line, then one line per column from a second query built for that
        /// table, and a blank line between tables. Any error stops the listing and shows the
        /// message and stack trace. The file is created when the writer opens, so text written
        /// before the error stays on disk.
        /// </summary>
        public void Consulta_estrutura_tabelas()
        {
            try
            {
                // The file name is local, a prefix, the current time formatted with GetString96,
                // and an extension. Runs whose formatted times differ get separate files.
                string filePath = local + StringTable.GetString13851()
                        + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString312();
                using (FbConnection conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    // consulta
                    string sql = StringTable.GetString13852();
                    using (FbCommand cmd = new FbCommand(sql, conn)) //Executa as consultas
                    using (FbDataReader reader = cmd.ExecuteReader())
                    using (StreamWriter writer = new StreamWriter(filePath))
                    {
                        // The column query runs while this outer reader is still open, so both
                        // commands share one connection for the whole loop.
                        while (reader.Read())
                        {
                            // The trimmed name is both written to the file and inserted into the
                            // column query.
                            string tableName = reader.GetString(0).Trim();
                            writer.WriteLine(StringTable.GetString13853() + tableName);
                            // consulta
                            string sqlColumns = StringTable.GetString13854() + tableName.Replace("'", "''") + StringTable.GetString13855();
                            using (FbCommand cmdColumns = new FbCommand(sqlColumns, conn)) //Executa as consultas
                            using (FbDataReader readerColumns = cmdColumns.ExecuteReader())
                            {
                                while (readerColumns.Read())
                                {
                                    string columnName = readerColumns.GetString(0).Trim();
                                    writer.WriteLine(StringTable.GetString13856() + columnName);
                                }
                            }
                            // The blank line separates one table's column list from the next.
                            writer.WriteLine();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Consulta Razão de Socio
        /// <summary>
        /// Builds lista_empresa_socio with one row per partner record of the first query. Later
        /// queries fill names, the administrator flag, 12-month revenue, CNPJ, tax regime and
        /// company name, and the workbook is written through Relatorio_excel_socios. Every query
        /// after the first only updates rows already in the list, so rows they return for partners
        /// the first query did not load change nothing. Consulta_empresa_socios_MinhaReceita runs
        /// the same steps.
        /// </summary>
        public void Consulta_empresa_socios_unico()
        {
            lista_empresa_socio.Clear();
            //Periodo de faturamento
            DateTime hoje = DateTime.Today;
            // The window is the 12 full months before the current month. The day before day 1 of
            // month M is the last day of M-1; twelve months earlier is the same last day a year
            // back, and one more day gives day 1 of M a year back.
            DateTime ultimoDiaMesAnterior = new DateTime(hoje.Year, hoje.Month, 1).AddDays(-1);
            // AddMonths clamps the day to the target month. When M is March and the earlier year
            // is a leap year, the last day of February (28) moves back to day 28, and adding one
            // day lands on day 29 of February instead of day 1 of March.
            DateTime primeiroDiaMes12tras = ultimoDiaMesAnterior.AddMonths(-12).AddDays(1);

            // Dictionary para agrupar por codigo e acumular o total.
            var resultado = new Dictionary<double, empresa_socio>();

            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                string sql1 = StringTable.GetString13857();
                using (FbCommand cmd1 = new FbCommand(sql1, conn))
                using (FbDataReader reader1 = cmd1.ExecuteReader())
                {
                    while (reader1.Read())
                    {
                        var codigo = Convert.ToDouble(reader1[StringTable.GetString13858()]);
                        var CodigoCfop = reader1[StringTable.GetString13859()].ToString();
                        var nome = reader1[StringTable.GetString13860()].ToString();
                        var CodigoCnae = reader1[StringTable.StringAt12941()].ToString();

                        var empresa = new empresa_socio
                        {
                            codigo = codigo,
                            codigosocio = Convert.ToDouble(CodigoCfop),
                            nome = nome,
                            cpf = CodigoCnae,
                            periodo_faturamento = primeiroDiaMes12tras.ToString(StringTable.CachedString652()) + StringTable.GetString13861() + ultimoDiaMesAnterior.ToString(StringTable.CachedString652())
                        };
                        // Appended to the form field, which is cleared at the start of each run.
                        lista_empresa_socio.Add(empresa);
                    }
                }
                // Renames partners by cpf alone. Every list row whose cpf equals this row's Tdcpf2
                // gets its nome replaced, whatever its company. When several rows carry the same
                // cpf, the last one read wins.
                string sql2 = StringTable.GetString13862();
                using (FbCommand cmd2 = new FbCommand(sql2, conn))
                using (FbDataReader reader2 = cmd2.ExecuteReader())
                {
                    while (reader2.Read())
                    {
                        var codigo = Convert.ToDouble(reader2[StringTable.GetString13858()]);
                        var Tdcpf = reader2[StringTable.GetString13863()].ToString();
                        var trazausual = reader2[StringTable.GetString13864()].ToString();
                        var Tdcpf2 = reader2[StringTable.GetString13865()].ToString();

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.cpf == Tdcpf2).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.nome = trazausual;
                        }
                    }
                }
                // Same cpf-only rename from a second source. It runs after sql2, so for a cpf
                // found in both, this query's name is the one kept unless sql4 replaces it.
                string sql3 = StringTable.GetString13866();
                using (FbCommand cmd3 = new FbCommand(sql3, conn))
                using (FbDataReader reader3 = cmd3.ExecuteReader())
                {
                    while (reader3.Read())
                    {
                        var codigo = Convert.ToDouble(reader3[StringTable.GetString13858()]);
                        var Tdcpf = reader3[StringTable.GetString13867()].ToString();
                        var trazausual = reader3[StringTable.GetString13868()].ToString();
                        var Tdcpf2 = reader3[StringTable.GetString13869()].ToString();

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.cpf == Tdcpf2).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.nome = trazausual;
                        }
                    }
                }
                // Matches on both cpf and codigo. It runs last among the name queries, so for the
                // rows it finds its NomeSocio1 overrides sql2 and sql3, and it is the only source
                // of administrador.
                string sql4 = StringTable.GetString13870();
                using (FbCommand cmd4 = new FbCommand(sql4, conn))
                using (FbDataReader reader4 = cmd4.ExecuteReader())
                {
                    while (reader4.Read())
                    {
                        var codigo = Convert.ToDouble(reader4[StringTable.GetString13858()]);
                        var NomeSocio1 = reader4[StringTable.GetString13871()].ToString();
                        var cpf = reader4[StringTable.GetString13872()].ToString();
                        var administrador = reader4[StringTable.GetString13873()].ToString();
                        // administrador becomes one of two labels: GetString86 when the column
                        // equals GetString13874, and GetString16 for any other value. A database
                        // null reads as DBNull, whose ToString gives an empty string.
                        if (administrador == StringTable.GetString13874())
                        {
                            administrador = StringTable.GetString86();
                        }
                        else
                        {
                            administrador = StringTable.GetString16();
                        }

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.cpf == cpf && c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.nome = NomeSocio1;
                            res.administrador = administrador;
                        }
                    }
                }
                // cfopsLista1 is the list of cfop codes counted as revenue below. The
                // configuration query may return several rows, and each one overwrites
                // configuracao, so only the last row read counts.
                string configuracao = StringTable.GetString16();
                string cfopsLista1 = StringTable.GetString16();
                string cfopsLista2 = StringTable.GetString16();
                string sqlConfig = StringTable.GetString13875();
                using (FbCommand cmdConfig = new FbCommand(sqlConfig, conn))
                using (FbDataReader readerConfig = cmdConfig.ExecuteReader())
                {
                    while (readerConfig.Read())
                    {
                        configuracao = readerConfig[StringTable.GetString13876()].ToString();
                        // Both substrings are removed from the whole text before it is split.
                        configuracao = configuracao.Replace(StringTable.GetString13877(), StringTable.GetString16());
                        configuracao = configuracao.Replace(StringTable.GetString13878(), StringTable.GetString16());
                    }
                    // Split with StringSplitOptions.None keeps empty pieces, and the lists are
                    // replaced only when there are exactly two pieces. With exactly one separator,
                    // the text before it becomes cfopsLista1. With no separator or with more than
                    // one, both lists keep their initial value.
                    var partes = configuracao.Split(new string[] { StringTable.GetString13879() }, StringSplitOptions.None);
                    if (partes.Length == 2)
                    {
                        cfopsLista1 = partes[0];
                        cfopsLista2 = partes[1];
                    }
                }
                // This try covers only the first revenue query. An error here shows a message and
                // skips that query's remaining rows, and the method then goes on to sql6.
                try
                {
                    string sql5 = StringTable.GetString13880();

                    using (FbCommand cmd5 = new FbCommand(sql5, conn))
                    using (FbDataReader reader5 = cmd5.ExecuteReader())
                    {
                        while (reader5.Read())
                        {
                            var codigo = Convert.ToDouble(reader5[StringTable.GetString13858()]);
                            var referencia = reader5[StringTable.GetString13881()].ToString();
                            var valor = Convert.ToDouble(reader5[StringTable.GetString13882()]);
                            var cfop = reader5[StringTable.GetString13883()].ToString();
                            // referencia must match CachedString822 exactly under the invariant
                            // culture; otherwise ParseExact throws into the catch below.
                            var parsedDate = DateTime.ParseExact(referencia, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                            // Both ends of the window are inclusive in this query.
                            if (parsedDate >= primeiroDiaMes12tras && parsedDate <= ultimoDiaMesAnterior)
                            {
                                // Substring(4, 3) reads the 5th to 7th characters and needs at
                                // least 7. When they differ from GetString13884, the code is cut
                                // to its first four characters; when they match, the full code is
                                // looked up as it is.
                                if (cfop.Substring(4, 3) != StringTable.GetString13884())
                                {
                                    cfop = cfop.Substring(0, 4);
                                }

                                var Valida = StringTable.GetString16();
                                // The value is added to every row with this codigo, so each
                                // partner of a company carries the company's full revenue, not a
                                // share of it. For example, a company with two partner rows and a
                                // value of 1000 adds 1000 to each row.
                                foreach (var ele in lista_empresa_socio)
                                {
                                    if (ele.codigo == codigo)
                                    {
                                        // The cfop is searched with CachedString448 on both sides,
                                        // so it matches only a whole delimited entry and not part
                                        // of a longer code. This needs the stored list to carry
                                        // the delimiter before its first code and after its last
                                        // code as well.
                                        if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                        {
                                            ele.faturamento += valor;
                                            Valida = StringTable.GetString318();
                                        }
                                    }
                                }
                                if (Valida == StringTable.GetString16())
                                {
                                    var SalvaDados = new empresa_socio()
                                    {
                                        codigo = codigo
                                    };
                                    if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                    {
                                        SalvaDados.faturamento += valor;
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Second revenue source, counted only for rows whose uf equals CachedString425.
                // The cfop is always cut to its first four characters; Substring throws for
                // shorter codes, and this query is outside the try above.
                string sql6 = StringTable.GetString13885();
                using (FbCommand cmd6 = new FbCommand(sql6, conn))
                using (FbDataReader reader6 = cmd6.ExecuteReader())
                {
                    while (reader6.Read())
                    {
                        var codigo = Convert.ToDouble(reader6[StringTable.GetString13858()]);
                        var referencia = reader6[StringTable.GetString13881()].ToString();
                        var valor = Convert.ToDouble(reader6[StringTable.GetString13882()]);
                        var cfop = reader6[StringTable.GetString13883()].ToString();
                        var uf = reader6[StringTable.GetString13886()].ToString();


                        var parsedDate = DateTime.ParseExact(referencia, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        // The upper bound is strict here: the date must be earlier than
                        // ultimoDiaMesAnterior, while sql5 also accepts dates equal to it.
                        if (parsedDate >= primeiroDiaMes12tras && parsedDate < ultimoDiaMesAnterior)
                        {

                            cfop = cfop.Substring(0, 4);

                            var Valida = StringTable.GetString16();
                            foreach (var ele in lista_empresa_socio)
                            {
                                if (ele.codigo == codigo)
                                {
                                    // Rows with any other uf are read but add nothing to the
                                    // partner rows.
                                    if (uf == StringTable.CachedString425())
                                    {
                                        if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                        {
                                            ele.faturamento += valor;
                                            Valida = StringTable.GetString318();
                                        }
                                    }
                                }
                            }
                            if (Valida == StringTable.GetString16())
                            {
                                var SalvaDados = new empresa_socio()
                                {
                                    codigo = codigo
                                };
                                if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                {
                                    SalvaDados.faturamento += valor;
                                }
                            }
                            if (resultado.TryGetValue(codigo, out empresa_socio encontrado))
                            {
                                if (uf == StringTable.CachedString425())
                                {
                                    encontrado.faturamento += valor;
                                }
                            }
                            else
                            {
                                var novo = new empresa_socio
                                { codigo = codigo };

                                if (uf == StringTable.CachedString425())
                                    novo.faturamento += valor;

                                resultado[codigo] = novo;
                            }
                        }
                    }
                }
                // Sets cnpj and a readable tax-regime label on every row of the company. The codes
                // go through five separate if statements, and a value matching none of them is
                // stored unchanged.
                string sql7 = StringTable.GetString13887();
                using (FbCommand cmd7 = new FbCommand(sql7, conn))
                using (FbDataReader reader7 = cmd7.ExecuteReader())
                {
                    while (reader7.Read())
                    {
                        var codigo = Convert.ToDouble(reader7[StringTable.GetString13858()]);
                        var cnpj = reader7[StringTable.GetString13888()].ToString();
                        var tributacao = reader7[StringTable.GetString13889()].ToString();
                        if (tributacao == StringTable.CachedString425())
                        {
                            tributacao = StringTable.StringAt1629();
                        }
                        if (tributacao == StringTable.GetString102())
                        {
                            tributacao = StringTable.GetString13890();
                        }
                        if (tributacao == StringTable.CachedString671())
                        {
                            tributacao = StringTable.GetString13891();
                        }
                        if (tributacao == StringTable.CachedString672())
                        {
                            tributacao = StringTable.GetString13892();
                        }
                        if (tributacao == StringTable.CachedString891())
                        {
                            tributacao = StringTable.GetString13893();
                        }

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.cnpj = cnpj;
                            res.tributacao = tributacao;
                        }
                    }
                }

                // Copies the company name into Razao on every partner row with that codigo.
                string sql80 = StringTable.GetString13894();
                using (FbCommand cmd80 = new FbCommand(sql80, conn))
                using (FbDataReader reader80 = cmd80.ExecuteReader())
                {
                    while (reader80.Read())
                    {
                        var codigo = Convert.ToDouble(reader80[StringTable.GetString13858()]);
                        var razao = reader80[StringTable.GetString13895()].ToString();
                        var nomeAtividade = reader80[StringTable.GetString13896()].ToString();
                        foreach (Leitura_de_tabela_CNAE.leitura_tabelas_cnae tabela_Cnae in objLeitura_tabela_cnae.lista_leitura_tabelas_cnae)
                        {
                            if (tabela_Cnae.codigo == nomeAtividade.PadLeft(7, '0'))
                            {
                                nomeAtividade = tabela_Cnae.descricao;
                                break;
                            }
                        }
                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.Razao = razao;
                        }
                    }
                }
                // Runs after sql7 and overwrites tributacao, mapped through the same five codes,
                // for every company it returns. Companies this query does not return keep the
                // label from sql7. The cnpj read here is not copied to the rows.
                string sql9 = StringTable.GetString13897();
                using (FbCommand cmd9 = new FbCommand(sql9, conn))
                using (FbDataReader reader9 = cmd9.ExecuteReader())
                {
                    while (reader9.Read())
                    {
                        var codigo = Convert.ToDouble(reader9[StringTable.GetString13858()]);
                        var cnpj = reader9[StringTable.GetString13898()].ToString();
                        var regime = reader9[StringTable.GetString13899()].ToString();

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.tributacao = regime;
                            if (res.tributacao == StringTable.CachedString425())
                            {
                                res.tributacao = StringTable.StringAt1629();
                            }
                            if (res.tributacao == StringTable.GetString102())
                            {
                                res.tributacao = StringTable.GetString13890();
                            }
                            if (res.tributacao == StringTable.CachedString671())
                            {
                                res.tributacao = StringTable.GetString13891();
                            }
                            if (res.tributacao == StringTable.CachedString672())
                            {
                                res.tributacao = StringTable.GetString13892();
                            }
                            if (res.tributacao == StringTable.CachedString891())
                            {
                                res.tributacao = StringTable.GetString13893();
                            }
                        }
                    }
                }
                // The workbook is written while the connection is still open.
                // Relatorio_excel_socios reads only lista_empresa_socio.
                Relatorio_excel_socios();
            }
        }
        /// <summary>
        /// Same sequence as Consulta_empresa_socios_unico: seed the partner rows, rename them by
        /// cpf, set the administrator flag, add 12-month revenue filtered by the configured cfop
        /// list, copy cnpj, regime and company name, and finally call Relatorio_excel_socios. This
        /// is the partner method the button calls.
        /// </summary>
        public void Consulta_empresa_socios_MinhaReceita()
        {
            lista_empresa_socio.Clear();
            //Periodo de faturamento
            DateTime hoje = DateTime.Today;
            // Only the current month matters to the window, so pressing the button on the first or
            // the last day of a month gives the same 12 months.
            DateTime ultimoDiaMesAnterior = new DateTime(hoje.Year, hoje.Month, 1).AddDays(-1);
            DateTime primeiroDiaMes12tras = ultimoDiaMesAnterior.AddMonths(-12).AddDays(1);

            // Dictionary para agrupar por codigo e acumular o total.
            var resultado = new Dictionary<double, empresa_socio>();

            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                string sql1 = StringTable.GetString13857();
                using (FbCommand cmd1 = new FbCommand(sql1, conn))
                using (FbDataReader reader1 = cmd1.ExecuteReader())
                {
                    while (reader1.Read())
                    {
                        var codigo = Convert.ToDouble(reader1[StringTable.GetString13858()]);
                        var CodigoCfop = reader1[StringTable.GetString13859()].ToString();
                        var nome = reader1[StringTable.GetString13860()].ToString();
                        var CodigoCnae = reader1[StringTable.StringAt12941()].ToString();

                        // Rows are appended in reader order with no duplicate check. A partner
                        // returned twice for the same company becomes two rows, and the later
                        // queries update both together.
                        var empresa = new empresa_socio
                        {
                            codigo = codigo,
                            codigosocio = Convert.ToDouble(CodigoCfop),
                            nome = nome,
                            cpf = CodigoCnae,
                            periodo_faturamento = primeiroDiaMes12tras.ToString(StringTable.CachedString652()) + StringTable.GetString13861() + ultimoDiaMesAnterior.ToString(StringTable.CachedString652())
                        };
                        // Appended to the form field, which is cleared at the start of each run.
                        lista_empresa_socio.Add(empresa);
                    }
                }
                string sql2 = StringTable.GetString13862();
                using (FbCommand cmd2 = new FbCommand(sql2, conn))
                using (FbDataReader reader2 = cmd2.ExecuteReader())
                {
                    while (reader2.Read())
                    {
                        var codigo = Convert.ToDouble(reader2[StringTable.GetString13858()]);
                        var Tdcpf = reader2[StringTable.GetString13863()].ToString();
                        var trazausual = reader2[StringTable.GetString13864()].ToString();
                        var Tdcpf2 = reader2[StringTable.GetString13865()].ToString();

                        // ToList copies the matches before the loop. The whole list is scanned
                        // once for every reader row, so the time grows with the number of rows
                        // returned times the size of the list.
                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.cpf == Tdcpf2).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.nome = trazausual;
                        }
                    }
                }
                string sql3 = StringTable.GetString13866();
                using (FbCommand cmd3 = new FbCommand(sql3, conn))
                using (FbDataReader reader3 = cmd3.ExecuteReader())
                {
                    while (reader3.Read())
                    {
                        var codigo = Convert.ToDouble(reader3[StringTable.GetString13858()]);
                        var Tdcpf = reader3[StringTable.GetString13867()].ToString();
                        var trazausual = reader3[StringTable.GetString13868()].ToString();
                        var Tdcpf2 = reader3[StringTable.GetString13869()].ToString();

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.cpf == Tdcpf2).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.nome = trazausual;
                        }
                    }
                }
                string sql4 = StringTable.GetString13870();
                using (FbCommand cmd4 = new FbCommand(sql4, conn))
                using (FbDataReader reader4 = cmd4.ExecuteReader())
                {
                    while (reader4.Read())
                    {
                        var codigo = Convert.ToDouble(reader4[StringTable.GetString13858()]);
                        var NomeSocio1 = reader4[StringTable.GetString13871()].ToString();
                        var cpf = reader4[StringTable.GetString13872()].ToString();
                        var administrador = reader4[StringTable.GetString13873()].ToString();
                        if (administrador == StringTable.GetString13874())
                        {
                            administrador = StringTable.GetString86();
                        }
                        else
                        {
                            administrador = StringTable.GetString16();
                        }

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.cpf == cpf && c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.nome = NomeSocio1;
                            res.administrador = administrador;
                        }
                    }
                }
                string configuracao = StringTable.GetString16();
                string cfopsLista1 = StringTable.GetString16();
                string cfopsLista2 = StringTable.GetString16();
                string sqlConfig = StringTable.GetString13875();
                using (FbCommand cmdConfig = new FbCommand(sqlConfig, conn))
                using (FbDataReader readerConfig = cmdConfig.ExecuteReader())
                {
                    while (readerConfig.Read())
                    {
                        // If the query returns no rows, configuracao keeps its initial value and
                        // goes through the replacements and the Split below like any other text.
                        configuracao = readerConfig[StringTable.GetString13876()].ToString();
                        configuracao = configuracao.Replace(StringTable.GetString13877(), StringTable.GetString16());
                        configuracao = configuracao.Replace(StringTable.GetString13878(), StringTable.GetString16());
                    }
                    var partes = configuracao.Split(new string[] { StringTable.GetString13879() }, StringSplitOptions.None);
                    if (partes.Length == 2)
                    {
                        cfopsLista1 = partes[0];
                        cfopsLista2 = partes[1];
                    }
                }
                try
                {
                    string sql5 = StringTable.GetString13880();

                    using (FbCommand cmd5 = new FbCommand(sql5, conn))
                    using (FbDataReader reader5 = cmd5.ExecuteReader())
                    {
                        while (reader5.Read())
                        {
                            var codigo = Convert.ToDouble(reader5[StringTable.GetString13858()]);
                            var referencia = reader5[StringTable.GetString13881()].ToString();
                            var valor = Convert.ToDouble(reader5[StringTable.GetString13882()]);
                            var cfop = reader5[StringTable.GetString13883()].ToString();
                            var parsedDate = DateTime.ParseExact(referencia, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                            if (parsedDate >= primeiroDiaMes12tras && parsedDate <= ultimoDiaMesAnterior)
                            {
                                if (cfop.Substring(4, 3) != StringTable.GetString13884())
                                {
                                    cfop = cfop.Substring(0, 4);
                                }

                                var Valida = StringTable.GetString16();
                                foreach (var ele in lista_empresa_socio)
                                {
                                    if (ele.codigo == codigo)
                                    {
                                        if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                        {
                                            // faturamento starts at 0 and is only ever added to,
                                            // so it adds up every in-window month from both
                                            // revenue queries.
                                            ele.faturamento += valor;
                                            Valida = StringTable.GetString318();
                                        }
                                    }
                                }
                                if (Valida == StringTable.GetString16())
                                {
                                    var SalvaDados = new empresa_socio()
                                    {
                                        codigo = codigo
                                    };
                                    if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                    {
                                        SalvaDados.faturamento += valor;
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                string sql6 = StringTable.GetString13885();
                using (FbCommand cmd6 = new FbCommand(sql6, conn))
                using (FbDataReader reader6 = cmd6.ExecuteReader())
                {
                    while (reader6.Read())
                    {
                        var codigo = Convert.ToDouble(reader6[StringTable.GetString13858()]);
                        var referencia = reader6[StringTable.GetString13881()].ToString();
                        var valor = Convert.ToDouble(reader6[StringTable.GetString13882()]);
                        var cfop = reader6[StringTable.GetString13883()].ToString();
                        var uf = reader6[StringTable.GetString13886()].ToString();


                        // Same ParseExact pattern as sql5, but this query sits outside any try: a
                        // malformed referencia leaves the method, and the workbook is not written.
                        var parsedDate = DateTime.ParseExact(referencia, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaMes12tras && parsedDate < ultimoDiaMesAnterior)
                        {

                            cfop = cfop.Substring(0, 4);

                            var Valida = StringTable.GetString16();
                            foreach (var ele in lista_empresa_socio)
                            {
                                if (ele.codigo == codigo)
                                {
                                    if (uf == StringTable.CachedString425())
                                    {
                                        if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                        {
                                            ele.faturamento += valor;
                                            Valida = StringTable.GetString318();
                                        }
                                    }
                                }
                            }
                            if (Valida == StringTable.GetString16())
                            {
                                var SalvaDados = new empresa_socio()
                                {
                                    codigo = codigo
                                };
                                if (cfopsLista1.Contains(StringTable.CachedString448() + cfop + StringTable.CachedString448()))
                                {
                                    SalvaDados.faturamento += valor;
                                }
                            }
                            if (resultado.TryGetValue(codigo, out empresa_socio encontrado))
                            {
                                if (uf == StringTable.CachedString425())
                                {
                                    encontrado.faturamento += valor;
                                }
                            }
                            else
                            {
                                var novo = new empresa_socio
                                { codigo = codigo };

                                if (uf == StringTable.CachedString425())
                                    novo.faturamento += valor;

                                resultado[codigo] = novo;
                            }
                        }
                    }
                }
                // The regime label depends on which of five codes the column holds; sql9 below can
                // replace it for the same company.
                string sql7 = StringTable.GetString13887();
                using (FbCommand cmd7 = new FbCommand(sql7, conn))
                using (FbDataReader reader7 = cmd7.ExecuteReader())
                {
                    while (reader7.Read())
                    {
                        var codigo = Convert.ToDouble(reader7[StringTable.GetString13858()]);
                        var cnpj = reader7[StringTable.GetString13888()].ToString();
                        var tributacao = reader7[StringTable.GetString13889()].ToString();
                        if (tributacao == StringTable.CachedString425())
                        {
                            tributacao = StringTable.StringAt1629();
                        }
                        if (tributacao == StringTable.GetString102())
                        {
                            tributacao = StringTable.GetString13890();
                        }
                        if (tributacao == StringTable.CachedString671())
                        {
                            tributacao = StringTable.GetString13891();
                        }
                        if (tributacao == StringTable.CachedString672())
                        {
                            tributacao = StringTable.GetString13892();
                        }
                        if (tributacao == StringTable.CachedString891())
                        {
                            tributacao = StringTable.GetString13893();
                        }

                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.cnpj = cnpj;
                            res.tributacao = tributacao;
                        }
                    }
                }

                string sql80 = StringTable.GetString13894();
                using (FbCommand cmd80 = new FbCommand(sql80, conn))
                using (FbDataReader reader80 = cmd80.ExecuteReader())
                {
                    while (reader80.Read())
                    {
                        var codigo = Convert.ToDouble(reader80[StringTable.GetString13858()]);
                        var razao = reader80[StringTable.GetString13895()].ToString();
                        var nomeAtividade = reader80[StringTable.GetString13896()].ToString();
                        foreach (Leitura_de_tabela_CNAE.leitura_tabelas_cnae tabela_Cnae in objLeitura_tabela_cnae.lista_leitura_tabelas_cnae)
                        {
                            if (tabela_Cnae.codigo == nomeAtividade.PadLeft(7, '0'))
                            {
                                nomeAtividade = tabela_Cnae.descricao;
                                break;
                            }
                        }
                        // Razao is set on every partner row of the company. The report and the
                        // per-CPF list both show it next to the codigo.
                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.Razao = razao;
                        }
                    }
                }
                string sql9 = StringTable.GetString13897();
                using (FbCommand cmd9 = new FbCommand(sql9, conn))
                using (FbDataReader reader9 = cmd9.ExecuteReader())
                {
                    while (reader9.Read())
                    {
                        var codigo = Convert.ToDouble(reader9[StringTable.GetString13858()]);
                        var cnpj = reader9[StringTable.GetString13898()].ToString();
                        var regime = reader9[StringTable.GetString13899()].ToString();

                        // Rows are matched on codigo only, so every partner row of a company gets
                        // the same regime.
                        var resultadodosTotalizadores_socios = lista_empresa_socio.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.tributacao = regime;
                            if (res.tributacao == StringTable.CachedString425())
                            {
                                res.tributacao = StringTable.StringAt1629();
                            }
                            if (res.tributacao == StringTable.GetString102())
                            {
                                res.tributacao = StringTable.GetString13890();
                            }
                            if (res.tributacao == StringTable.CachedString671())
                            {
                                res.tributacao = StringTable.GetString13891();
                            }
                            if (res.tributacao == StringTable.CachedString672())
                            {
                                res.tributacao = StringTable.GetString13892();
                            }
                            if (res.tributacao == StringTable.CachedString891())
                            {
                                res.tributacao = StringTable.GetString13893();
                            }
                        }
                    }
                }
                // The workbook reflects lista_empresa_socio as it stands after all the updates
                // above.
                Relatorio_excel_socios();
            }
        }
        #endregion
        #region Consulta  Totalizadores
        /// <summary>
        /// Counts monthly activity per company. Each source query adds to an entry keyed by codigo
        /// and competence text, creating the entry the first time that key appears, so a month
        /// shows for a company as soon as any source has a row for it. After all sources have run,
        /// the entries become lista_totalizador_movimento, and the CNPJ, company name, activity and
        /// regime queries update them in place. The button then writes the list with
        /// Relatorio_excel.
        /// </summary>
        public void Consultar_dados_totalizador()
        {
            //Periodo
            DateTime primeiroDiaAno = (new DateTime(2021, 1, 1));

            // Exclusive upper bound, taken from the full competence date with its day.
            DateTime primeiroDiaAtualMesPassado = dataAux3;
            // Dictionary para agrupar por (codigo, competencia2) e acumular o total.
            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();

                // The key is codigo plus the competence text as read, not the parsed date, so
                // entries from two sources merge only when their texts are identical.
                var resultado = new Dictionary<(double codigo, string competencia2), totalizador_movimento>();
                //funcionario 1
                string sql1 = StringTable.GetString13900();
                using (FbCommand cmd1 = new FbCommand(sql1, conn))
                using (FbDataReader reader1 = cmd1.ExecuteReader())
                {
                    while (reader1.Read())
                    {
                        var codigo = Convert.ToDouble(reader1[StringTable.GetString13858()]);
                        var competencia2 = reader1[StringTable.GetString13901()].ToString();
                        // ParseExact under the invariant culture throws on text that does not
                        // match CachedString822. Nothing catches it here, so one bad value ends
                        // the whole step.
                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                // Each in-range row adds one. funcionario is a row count, not a
                                // sum of any column.
                                encontrado.funcionario++;
                            }
                            else
                            {
                                // The first row for a key creates the entry with this source's
                                // counter at 1. cnpj holds GetString16 until the CNPJ query later
                                // fills it.
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 1
                                };
                            }
                        }
                    }
                }
                //funcionario 2
                string sql2 = StringTable.GetString13902();
                // The second employee source adds to the same funcionario counter, so a key's
                // count combines rows from both queries.
                using (FbCommand cmd2 = new FbCommand(sql2, conn))
                using (FbDataReader reader2 = cmd2.ExecuteReader())
                {
                    while (reader2.Read())
                    {
                        var codigo = Convert.ToDouble(reader2[StringTable.GetString13858()]);
                        var competencia2 = reader2[StringTable.GetString13903()].ToString();
                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.funcionario++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 1
                                };
                            }
                        }
                    }
                }
                // rescisao
                string sql3 = StringTable.GetString13904();
                // Terminations feed rescisao. An entry first created here starts with rescisao at
                // 1 and every other counter at 0.
                using (FbCommand cmd3 = new FbCommand(sql3, conn))
                using (FbDataReader reader3 = cmd3.ExecuteReader())
                {
                    while (reader3.Read())
                    {
                        var codigo = Convert.ToDouble(reader3[StringTable.GetString13858()]);
                        var competencia2 = reader3[StringTable.GetString13905()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.rescisao++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    rescisao = 1
                                };
                            }
                        }
                    }
                }

                // admissao
                string sql4 = StringTable.GetString13906();
                // Hires feed admissao, following the same create-or-increment rule.
                using (FbCommand cmd4 = new FbCommand(sql4, conn))
                using (FbDataReader reader4 = cmd4.ExecuteReader())
                {
                    while (reader4.Read())
                    {
                        var codigo = Convert.ToDouble(reader4[StringTable.GetString13858()]);
                        var competencia2 = reader4[StringTable.GetString13907()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.admissao++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    admissao = 1
                                };
                            }
                        }
                    }
                }
                // lancamentos de folha 1
                string sql5 = StringTable.GetString13908();
                // Both payroll-entry queries add to quant_lanc_folha. This one reads its
                // competence from the same column as the first employee query.
                using (FbCommand cmd5 = new FbCommand(sql5, conn))
                using (FbDataReader reader5 = cmd5.ExecuteReader())
                {
                    while (reader5.Read())
                    {
                        var codigo = Convert.ToDouble(reader5[StringTable.GetString13858()]);
                        var competencia2 = reader5[StringTable.GetString13901()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.quant_lanc_folha++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    quant_lanc_folha = 1
                                };
                            }
                        }
                    }
                }

                // lancamentos de folha 2
                string sql6 = StringTable.GetString13909();
                // The second payroll-entry source reads its competence from GetString13903, like
                // the second employee query.
                using (FbCommand cmd6 = new FbCommand(sql6, conn))
                using (FbDataReader reader6 = cmd6.ExecuteReader())
                {
                    while (reader6.Read())
                    {
                        var codigo = Convert.ToDouble(reader6[StringTable.GetString13858()]);
                        var competencia2 = reader6[StringTable.GetString13903()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.quant_lanc_folha++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    quant_lanc_folha = 1
                                };
                            }
                        }
                    }
                }

                // notas de entrada
                string sql7 = StringTable.GetString13910();
                // Incoming notes: one per row, counted in notas_entrada.
                using (FbCommand cmd7 = new FbCommand(sql7, conn))
                using (FbDataReader reader7 = cmd7.ExecuteReader())
                {
                    while (reader7.Read())
                    {
                        var codigo = Convert.ToDouble(reader7[StringTable.GetString13858()]);
                        var competencia2 = reader7[StringTable.GetString13881()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.notas_entrada++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 1
                                };
                            }
                        }
                    }
                }

                // notas de saida
                string sql8 = StringTable.GetString13911();
                // Outgoing notes are split by modelo. Rows where it equals CachedString483 count
                // as notas_saida, with the series kept in series_saida_nf; any other value counts
                // as notas_saida_nfce, with series_saida_nfce.
                using (FbCommand cmd8 = new FbCommand(sql8, conn))
                using (FbDataReader reader8 = cmd8.ExecuteReader())
                {
                    while (reader8.Read())
                    {
                        var codigo = Convert.ToDouble(reader8[StringTable.GetString13858()]);
                        var competencia2 = reader8[StringTable.GetString13881()].ToString();
                        var modelo = reader8[StringTable.GetString13912()].ToString();
                        var serie = reader8[StringTable.GetString13913()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                if (modelo == StringTable.CachedString483())
                                {
                                    encontrado.notas_saida++;
                                    // The series sets drop duplicates, so their Count in the
                                    // report is the number of distinct series, not of notes. For
                                    // example, three notes in series 1, 1 and 2 give a count of 2.
                                    encontrado.series_saida_nf.Add(serie);
                                }
                                else
                                {
                                    encontrado.notas_saida_nfce++;
                                    encontrado.series_saida_nfce.Add(serie);
                                }
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 0,
                                    notas_saida = 0
                                };
                                // A new entry gets 1 in whichever outgoing counter matches modelo;
                                // the other stays 0.
                                if (modelo == StringTable.CachedString483())
                                {
                                    resultado[key].notas_saida = 1;

                                }
                                else
                                {
                                    resultado[key].notas_saida_nfce = 1;
                                }
                            }
                        }
                    }
                }
                // notas de servico
                string sql9 = StringTable.GetString13914();
                // Service notes read modelo from column GetString13886. CachedString425 counts the
                // note in notas_prestado, and any other value in notas_tomado.
                using (FbCommand cmd9 = new FbCommand(sql9, conn))
                using (FbDataReader reader9 = cmd9.ExecuteReader())
                {
                    while (reader9.Read())
                    {
                        var codigo = Convert.ToDouble(reader9[StringTable.GetString13858()]);
                        var competencia2 = reader9[StringTable.GetString13881()].ToString();
                        var modelo = reader9[StringTable.GetString13886()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                if (modelo == StringTable.CachedString425())
                                {
                                    encontrado.notas_prestado++;
                                }
                                else
                                {
                                    encontrado.notas_tomado++;
                                }
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 0,
                                    notas_saida = 0
                                };
                                if (modelo == StringTable.CachedString425())
                                {
                                    resultado[key].notas_prestado = 1;

                                }
                                else
                                {
                                    resultado[key].notas_tomado = 1;
                                }
                            }
                        }
                    }
                }
                // Same configuration read as in the partner methods: the last row wins, and only
                // text that splits into exactly two pieces replaces the lists.
                string configuracao = StringTable.GetString16();
                string cfopsLista1 = StringTable.GetString16();
                string cfopsLista2 = StringTable.GetString16();
                string sqlConfig = StringTable.GetString13875();
                using (FbCommand cmdConfig = new FbCommand(sqlConfig, conn))
                using (FbDataReader readerConfig = cmdConfig.ExecuteReader())
                {
                    while (readerConfig.Read())
                    {
                        configuracao = readerConfig[StringTable.GetString13876()].ToString();
                        configuracao = configuracao.Replace(StringTable.GetString13877(), StringTable.GetString16());
                        configuracao = configuracao.Replace(StringTable.GetString13878(), StringTable.GetString16());
                    }
                    var partes = configuracao.Split(new string[] { StringTable.GetString13879() }, StringSplitOptions.None);
                    if (partes.Length == 2)
                    {
                        cfopsLista1 = partes[0];
                        cfopsLista2 = partes[1];
                    }
                }
                #region faturamento
                // Only the goods-revenue query has a try. A failure shows a message, keeps the
                // amounts summed so far and continues with service revenue.
                try
                {
                    string sql14 = StringTable.GetString13915();
                    using (FbCommand cmd14 = new FbCommand(sql14, conn))
                    using (FbDataReader reader14 = cmd14.ExecuteReader())
                    {
                        while (reader14.Read())
                        {
                            var codigo = Convert.ToDouble(reader14[StringTable.GetString13858()]);
                            var competencia2 = reader14[StringTable.GetString13881()].ToString();
                            var valorTotal = Convert.ToDouble(reader14[StringTable.GetString13882()]);
                            var Cfop = reader14[StringTable.GetString13883()].ToString();

                            var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                            if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                            {
                                // Codes whose 5th to 7th characters equal GetString13884 keep
                                // their full length; all others are cut to four characters before
                                // the lookup. Substring(4, 3) throws for codes shorter than 7
                                // characters, which ends this query through the catch.
                                if (Cfop.Substring(4, 3) != StringTable.GetString13884())
                                {
                                    Cfop = Cfop.Substring(0, 4);
                                }
                                // A month that has revenue rows but nothing else still gets an
                                // entry, even when the cfop is not in the list, so that month
                                // appears with all counters at 0 and zero revenue.
                                if (resultado.TryGetValue((codigo, competencia2), out totalizador_movimento encontrado))
                                {
                                    if (cfopsLista1.Contains(StringTable.CachedString448() + Cfop + StringTable.CachedString448()))
                                    {
                                        encontrado.faturamento += valorTotal;
                                    }
                                }
                                else
                                {
                                    var novo = new totalizador_movimento
                                    {
                                        codigo = codigo,
                                        competencia2 = competencia2,
                                        competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                        cnpj = StringTable.GetString16(),
                                        funcionario = 0,
                                        notas_entrada = 0,
                                        notas_saida = 0
                                    };
                                    if (cfopsLista1.Contains(StringTable.CachedString448() + Cfop + StringTable.CachedString448()))
                                    {
                                        novo.faturamento += valorTotal;
                                    }
                                    resultado[(codigo, competencia2)] = novo;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
                #region faturamento servico
                // Service revenue goes into faturamento_servico and counts only when the situation
                // code equals CachedString425; Relatorio_excel adds it to faturamento in one
                // column. The Substring(0, 4) on CodigoAliquota throws for values shorter than
                // four characters, and this query has no catch.
                string sql15 = StringTable.GetString13916();
                using (FbCommand cmd15 = new FbCommand(sql15, conn))
                using (FbDataReader reader15 = cmd15.ExecuteReader())
                {
                    while (reader15.Read())
                    {
                        var codigo = Convert.ToDouble(reader15[StringTable.GetString13858()]);
                        var competencia2 = reader15[StringTable.GetString13881()].ToString();
                        var valorTotal = Convert.ToDouble(reader15[StringTable.GetString13882()]);
                        var CodigoAliquota = reader15[StringTable.GetString13883()].ToString();
                        var CodigoSituacaoTributaria = reader15[StringTable.GetString13886()].ToString();

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            CodigoAliquota = CodigoAliquota.Substring(0, 4);
                            if (resultado.TryGetValue((codigo, competencia2), out totalizador_movimento encontrado))
                            {
                                if (CodigoSituacaoTributaria == StringTable.CachedString425())
                                {
                                    encontrado.faturamento_servico += valorTotal;

                                }
                            }
                            else
                            {
                                resultado[(codigo, competencia2)] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 0,
                                    notas_saida = 0
                                };
                                if (CodigoSituacaoTributaria == StringTable.CachedString425())
                                    resultado[(codigo, competencia2)].faturamento_servico += valorTotal;
                            }
                        }
                    }
                }
                #endregion
                //conta corrente
                string sql10 = StringTable.GetString13917();
                // The competence comes from a date column: the date is moved to day 1 of its
                // month, formatted with CachedString822, then parsed back for the range test. The
                // codigo is read from GetString13918, not the GetString13858 column the earlier
                // sources use.
                using (FbCommand cmd10 = new FbCommand(sql10, conn))
                using (FbDataReader reader10 = cmd10.ExecuteReader())
                {
                    while (reader10.Read())
                    {
                        var codigo = Convert.ToDouble(reader10[StringTable.GetString13918()]);
                        var competencia2 = reader10[StringTable.GetString13919()].ToString();
                        var modelo = reader10[StringTable.GetString13920()].ToString();
                        var dataOriginal = Convert.ToDateTime(reader10[StringTable.GetString13921()]);
                        // For example, a movement on day 17 of a month becomes day 1 of that month
                        // before formatting, so every movement of a month shares one key.
                        string competenciaMesAno = new DateTime(dataOriginal.Year, dataOriginal.Month, 1).ToString(StringTable.CachedString822());
                        string competencia22 = competenciaMesAno;

                        var parsedDate = DateTime.ParseExact(competencia22, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var Contacorrente = StringTable.GetString16();
                            // The label stored is competencia2 or modelo, whichever contains
                            // GetString13922. When both do, modelo wins because it is tested
                            // second; when neither does, the label is GetString16.
                            if (competencia2.Contains(StringTable.GetString13922()))
                            {
                                Contacorrente = competencia2;
                            }
                            if (modelo.Contains(StringTable.GetString13922()))
                            {
                                Contacorrente = modelo;
                            }

                            var key = (codigo, competencia22);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                // conta_corrente is a set, so the report shows how many distinct
                                // labels a month had, not how many movements.
                                encontrado.conta_corrente.Add(Contacorrente);
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia22,
                                    competencia = DateTime.ParseExact(competencia22, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 0,
                                    notas_saida = 0
                                };
                            }
                        }
                    }
                }

                //cartao credito
                string sql12 = StringTable.GetString13923();
                // Same structure as the bank-statement block, with GetString13924 as the marker
                // and cartao_bandeira as the set.
                using (FbCommand cmd12 = new FbCommand(sql12, conn))
                using (FbDataReader reader12 = cmd12.ExecuteReader())
                {
                    while (reader12.Read())
                    {
                        var codigo = Convert.ToDouble(reader12[StringTable.GetString13918()]);
                        var competencia2 = reader12[StringTable.GetString13919()].ToString();
                        var modelo = reader12[StringTable.GetString13920()].ToString();
                        var dataOriginal = Convert.ToDateTime(reader12[StringTable.GetString13921()]);
                        string competenciaMesAno = new DateTime(dataOriginal.Year, dataOriginal.Month, 1).ToString(StringTable.CachedString822());
                        string competencia22 = competenciaMesAno;

                        var parsedDate = DateTime.ParseExact(competencia22, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var cartao_credito = StringTable.GetString16();
                            if (competencia2.Contains(StringTable.GetString13924()))
                            {
                                cartao_credito = competencia2;
                            }
                            if (modelo.Contains(StringTable.GetString13924()))
                            {
                                cartao_credito = modelo;
                            }

                            var key = (codigo, competencia22);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.cartao_bandeira.Add(cartao_credito);
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia22,
                                    competencia = DateTime.ParseExact(competencia22, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 0,
                                    notas_saida = 0
                                };
                            }
                        }
                    }
                }

                //Quant_lanc_contabeis
                string sql13 = StringTable.GetString13925();
                // Accounting entries: one per row, counted in quant_lanc_contabeis, with the month
                // normalized the same way as the two blocks above.
                using (FbCommand cmd13 = new FbCommand(sql13, conn))
                using (FbDataReader reader13 = cmd13.ExecuteReader())
                {
                    while (reader13.Read())
                    {

                        var codigo = Convert.ToDouble(reader13[StringTable.GetString13918()]);
                        var dataOriginal = Convert.ToDateTime(reader13[StringTable.GetString13921()]);
                        string competenciaMesAno = new DateTime(dataOriginal.Year, dataOriginal.Month, 1).ToString(StringTable.CachedString822());
                        string competencia2 = competenciaMesAno;

                        var parsedDate = DateTime.ParseExact(competencia2, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {

                            var key = (codigo, competencia2);
                            if (resultado.TryGetValue(key, out totalizador_movimento encontrado))
                            {
                                encontrado.quant_lanc_contabeis++;
                            }
                            else
                            {
                                resultado[key] = new totalizador_movimento
                                {
                                    codigo = codigo,
                                    competencia2 = competencia2,
                                    competencia = DateTime.ParseExact(competencia2, StringTable.CachedString822(), null),
                                    cnpj = StringTable.GetString16(),
                                    funcionario = 0,
                                    notas_entrada = 0,
                                    notas_saida = 0,
                                    quant_lanc_contabeis = 1
                                };
                            }
                        }
                    }
                }
                // calculando o quantitativo
                lista_totalizador_movimento = resultado.Values.ToList();
                #region cnpj e regime
                // The list was just built from the dictionary's values, which are the same
                // objects, so the updates below reach the entries the report reads. These lookups
                // only change entries already present and never add companies.
                string sql16 = StringTable.GetString13887();
                using (FbCommand cmd16 = new FbCommand(sql16, conn))
                using (FbDataReader reader16 = cmd16.ExecuteReader())
                {
                    while (reader16.Read())
                    {
                        var codigo = Convert.ToDouble(reader16[StringTable.GetString13858()]);
                        var cnpj = reader16[StringTable.GetString13888()].ToString();
                        var RegimeTributario = reader16[StringTable.GetString13889()].ToString();
                        if (RegimeTributario == StringTable.CachedString425())
                        {
                            RegimeTributario = StringTable.StringAt1629();
                        }
                        if (RegimeTributario == StringTable.GetString102())
                        {
                            RegimeTributario = StringTable.GetString13890();
                        }
                        if (RegimeTributario == StringTable.CachedString671())
                        {
                            RegimeTributario = StringTable.GetString13891();
                        }
                        if (RegimeTributario == StringTable.CachedString672())
                        {
                            RegimeTributario = StringTable.GetString13892();
                        }
                        if (RegimeTributario == StringTable.CachedString891())
                        {
                            RegimeTributario = StringTable.GetString13893();
                        }

                        var resultadodosTotalizadores_socios = lista_totalizador_movimento.Where(c => c.codigo == codigo).ToList(); //Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.cnpj = cnpj;
                            res.tributacao = RegimeTributario;
                        }
                    }
                }
                #endregion
                #region Razão Social 
                // Sets Razao and atividade for each company. atividade is the CNAE description
                // when the code, left-padded with zeros to 7 characters, is found in the loaded
                // table; otherwise it keeps the raw code. For example, code 123456 is looked up as
                // 0123456.
                string sql17 = StringTable.GetString13894();
                using (FbCommand cmd17 = new FbCommand(sql17, conn))
                using (FbDataReader reader17 = cmd17.ExecuteReader())
                {
                    while (reader17.Read())
                    {
                        var codigo = Convert.ToDouble(reader17[StringTable.GetString13858()]);
                        var Razao = reader17[StringTable.GetString13895()].ToString();
                        var CodigoAtividade = reader17[StringTable.GetString13896()].ToString();

                        foreach (Leitura_de_tabela_CNAE.leitura_tabelas_cnae tabela_Cnae in objLeitura_tabela_cnae.lista_leitura_tabelas_cnae)
                        {
                            if (tabela_Cnae.codigo == CodigoAtividade.PadLeft(7, '0'))
                            {
                                CodigoAtividade = tabela_Cnae.descricao;
                                break;
                            }
                        }
                        var resultadodosTotalizadores_socios = lista_totalizador_movimento.Where(c => c.codigo == codigo).ToList(); //Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.Razao = Razao;
                            res.atividade = CodigoAtividade;
                        }
                    }
                }
                #endregion
                #region Regime_tributario
                // A different query from sql16 that runs after it and overwrites tributacao
                // through the same code-to-label mapping, so its regime wins for every company it
                // returns.
                string sql18 = StringTable.GetString13926();
                using (FbCommand cmd18 = new FbCommand(sql18, conn))
                using (FbDataReader reader18 = cmd18.ExecuteReader())
                {
                    while (reader18.Read())
                    {
                        var codigo = Convert.ToDouble(reader18[StringTable.GetString13858()]);
                        var cnpj = reader18[StringTable.GetString13898()].ToString();
                        var Tributacao = reader18[StringTable.GetString13899()].ToString();
                        var resultadodosTotalizadores_socios = lista_totalizador_movimento.Where(c => c.codigo == codigo).ToList(); //Pegar valores do Totalizadores
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.tributacao = Tributacao;
                            if (res.tributacao == StringTable.CachedString425())
                            {
                                res.tributacao = StringTable.StringAt1629();
                            }
                            if (res.tributacao == StringTable.GetString102())
                            {
                                res.tributacao = StringTable.GetString13890();
                            }
                            if (res.tributacao == StringTable.CachedString671())
                            {
                                res.tributacao = StringTable.GetString13891();
                            }
                            if (res.tributacao == StringTable.CachedString672())
                            {
                                res.tributacao = StringTable.GetString13892();
                            }
                            if (res.tributacao == StringTable.CachedString891())
                            {
                                res.tributacao = StringTable.GetString13893();
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #region Consulta Folha
        /// <summary>
        /// Loads payroll entries from two sources, from a fixed start up to DataAux2. It then fills
        /// cnpj, company name, entry descriptions, entry type and sign, and employee name and CPF,
        /// and writes the workbook with Relatorio_excel_folha. Every lookup query only updates
        /// entries that are already loaded.
        /// </summary>
        public void Consultar_folha_de_pagamento()
        {
            lista_folha_de_pagamento.Clear();
            //Periodo
            DateTime primeiroDiaAno = (new DateTime(2021, 1, 1));

            // The upper bound is DataAux2, the last day of the chosen month, and the test is
            // strict, so an entry is kept only when its parsed reference is earlier than that day.
            DateTime primeiroDiaAtualMesPassado = DataAux2;
            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                #region Ano Atual
                string sql1 = StringTable.GetString13927();
                using (FbCommand cmd1 = new FbCommand(sql1, conn))
                using (FbDataReader reader1 = cmd1.ExecuteReader())
                {
                    while (reader1.Read())
                    {
                        var codigo = Convert.ToDouble(reader1[StringTable.GetString13858()]);
                        var referencia = reader1[StringTable.GetString13901()].ToString();
                        var id_func = reader1[StringTable.GetString13867()].ToString();
                        var verba_func = reader1[StringTable.GetString13928()].ToString();
                        var valor_func = reader1[StringTable.GetString13929()].ToString();

                        var parsedDate = DateTime.ParseExact(referencia, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            // The braces after the constructor are a plain block, not an object
                            // initializer; the assignments inside run as ordinary statements.
                            var total = new folha_de_pagamento();
                            {
                                total.codigo = codigo;
                                total.referencia = referencia;
                                total.id_func = Convert.ToDouble(id_func);
                                total.verba_func = verba_func;
                                total.valor_func = Convert.ToDouble(valor_func);
                            };
                            // Appended to a form field that is cleared at the start of this method.
                            lista_folha_de_pagamento.Add(total);
                        }
                    }
                }
                #endregion
                #region Ano Passado
                // The second source uses different columns for the reference and the value,
                // GetString13903 and GetString13931.
                string sql2 = StringTable.GetString13930();
                using (FbCommand cmd2 = new FbCommand(sql2, conn))
                using (FbDataReader reader2 = cmd2.ExecuteReader())
                {
                    while (reader2.Read())
                    {
                        var codigo = Convert.ToDouble(reader2[StringTable.GetString13858()]);
                        var referencia = reader2[StringTable.GetString13903()].ToString();
                        var parsedDate = DateTime.ParseExact(referencia, StringTable.CachedString822(), System.Globalization.CultureInfo.InvariantCulture);
                        var id_func = reader2[StringTable.GetString13867()].ToString();
                        var verba_func = reader2[StringTable.GetString13928()].ToString();
                        var valor_func = reader2[StringTable.GetString13931()].ToString();

                        if (parsedDate >= primeiroDiaAno && parsedDate < primeiroDiaAtualMesPassado)//Validando datas que estão dentro da faixa que eu quero
                        {
                            var total = new folha_de_pagamento();
                            {
                                total.codigo = codigo;
                                total.referencia = referencia;
                                total.id_func = Convert.ToDouble(id_func);
                                total.verba_func = verba_func;
                                total.valor_func = Convert.ToDouble(valor_func);
                            };
                            lista_folha_de_pagamento.Add(total);
                        }
                    }
                }
                #endregion
                // Copies cnpj to every payroll entry of the company.
                string sql3 = StringTable.GetString13887();
                using (FbCommand cmd3 = new FbCommand(sql3, conn))
                using (FbDataReader reader3 = cmd3.ExecuteReader())
                {
                    while (reader3.Read())
                    {
                        var codigo = Convert.ToDouble(reader3[StringTable.GetString13858()]);
                        var cnpj = reader3[StringTable.GetString13888()].ToString();
                        var tributacao = reader3[StringTable.GetString13889()].ToString();
                        if (tributacao == StringTable.CachedString425())
                        {
                            tributacao = StringTable.StringAt1629();
                        }
                        if (tributacao == StringTable.GetString102())
                        {
                            tributacao = StringTable.GetString13890();
                        }
                        if (tributacao == StringTable.CachedString671())
                        {
                            tributacao = StringTable.GetString13891();
                        }
                        if (tributacao == StringTable.CachedString672())
                        {
                            tributacao = StringTable.GetString13892();
                        }
                        if (tributacao == StringTable.CachedString891())
                        {
                            tributacao = StringTable.GetString13893();
                        }

                        var resultadodostotal_folha_de_pagamentoes_folha = lista_folha_de_pagamento.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in resultadodostotal_folha_de_pagamentoes_folha)
                        {
                            res.cnpj = cnpj;
                        }
                    }
                }
                #region razao social empresa
                // Copies the company name into Razao on every payroll entry of the company.
                string sql4 = StringTable.GetString13894();
                using (FbCommand cmd4 = new FbCommand(sql4, conn))
                using (FbDataReader reader4 = cmd4.ExecuteReader())
                {
                    while (reader4.Read())
                    {
                        var codigo = Convert.ToDouble(reader4[StringTable.GetString13858()]);
                        var razaoSocial = reader4[StringTable.GetString13895()].ToString();
                        var Codatividade = reader4[StringTable.GetString13896()].ToString();
                        foreach (Leitura_de_tabela_CNAE.leitura_tabelas_cnae tabela_Cnae in objLeitura_tabela_cnae.lista_leitura_tabelas_cnae)
                        {
                            if (tabela_Cnae.codigo == Codatividade.PadLeft(7, '0'))
                            {
                                Codatividade = tabela_Cnae.descricao;
                                break;
                            }
                        }
                        var descEmpresa = lista_folha_de_pagamento.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores
                        foreach (var res in descEmpresa)
                        {
                            res.Razao = razaoSocial;
                        }
                    }
                }
                #endregion
                #region Descrição Verbas
                // Descriptions are matched by verba_func only, across every company in the list.
                // When two rows share a code, the last one read wins.
                string sql5 = StringTable.GetString13932();
                using (FbCommand cmd5 = new FbCommand(sql5, conn))
                using (FbDataReader reader5 = cmd5.ExecuteReader())
                {
                    while (reader5.Read())
                    {
                        var verba_func = reader5[StringTable.GetString13928()].ToString();
                        var descverba_func = reader5[StringTable.GetString13933()].ToString();


                        var descVerba = lista_folha_de_pagamento.Where(c => c.verba_func == verba_func).ToList();//Pegar valores do Totalizadores
                        foreach (var res in descVerba)
                        {
                            res.descverba_func = descverba_func;
                        }
                    }
                }
                #endregion
                #region Tipo de lancamento
                // tipo_lancamento is mapped to a label. For codes GetString102 and CachedString672
                // the value is also forced negative with -Math.Abs, which gives the same result if
                // applied twice: 150.5 becomes -150.5, and -20 stays -20.
                string sql6 = StringTable.GetString13934();
                using (FbCommand cmd6 = new FbCommand(sql6, conn))
                using (FbDataReader reader6 = cmd6.ExecuteReader())
                {
                    while (reader6.Read())
                    {
                        var verba_func = reader6[StringTable.GetString13928()].ToString();
                        var tipo_lancamento = reader6[StringTable.GetString13935()].ToString();

                        var descVerba = lista_folha_de_pagamento.Where(c => c.verba_func == verba_func).ToList();//Pegar valores do Totalizadores
                        foreach (var res in descVerba)
                        {
                            res.tipo_lancamento = tipo_lancamento;
                            if (res.tipo_lancamento == StringTable.CachedString425())
                            {
                                res.tipo_lancamento = StringTable.GetString13936();
                            }
                            if (res.tipo_lancamento == StringTable.GetString102())
                            {
                                res.tipo_lancamento = StringTable.GetString13708();
                                res.valor_func = -Math.Abs(res.valor_func);
                            }
                            if (res.tipo_lancamento == StringTable.CachedString671())
                            {
                                res.tipo_lancamento = StringTable.GetString13937();
                            }
                            if (res.tipo_lancamento == StringTable.CachedString672())
                            {
                                res.tipo_lancamento = StringTable.GetString13938();
                                res.valor_func = -Math.Abs(res.valor_func);
                            }
                        }
                    }
                }
                #endregion
                #region funcionarios
                string sql7 = StringTable.GetString13862();
                using (FbCommand cmd7 = new FbCommand(sql7, conn))
                using (FbDataReader reader7 = cmd7.ExecuteReader())
                {
                    while (reader7.Read())
                    {
                        var codigo = Convert.ToDouble(reader7[StringTable.GetString13858()]);
                        var idFuncionario = reader7[StringTable.GetString13863()].ToString();
                        var NomeFuncionario = reader7[StringTable.GetString13864()].ToString();
                        var CpfFuncionario = reader7[StringTable.GetString13865()].ToString();

                        var descFuncionario = lista_folha_de_pagamento.Where(c => c.codigo == codigo && c.id_func == Convert.ToDouble(idFuncionario)).ToList();//Pegar valores do Totalizadores
                        foreach (var res in descFuncionario)
                        {
                            res.nome_func = NomeFuncionario;
                            res.cpf_func = CpfFuncionario;
                        }
                    }
                }
                // The second source runs later, so where both match an entry, this query's name
                // and CPF are kept.
                string sql8 = StringTable.GetString13866();
                using (FbCommand cmd8 = new FbCommand(sql8, conn))
                using (FbDataReader reader8 = cmd8.ExecuteReader())
                {
                    while (reader8.Read())
                    {
                        var codigo = Convert.ToDouble(reader8[StringTable.GetString13858()]);
                        var idFuncionario = reader8[StringTable.GetString13867()].ToString();
                        var NomeFuncionario = reader8[StringTable.GetString13868()].ToString();
                        var CpfFuncionario = reader8[StringTable.GetString13869()].ToString();

                        var descFuncionario = lista_folha_de_pagamento.Where(c => c.codigo == codigo && c.id_func == Convert.ToDouble(idFuncionario)).ToList();//Pegar valores do Totalizadores
                        foreach (var res in descFuncionario)
                        {
                            res.nome_func = NomeFuncionario;
                            res.cpf_func = CpfFuncionario;
                        }
                    }
                }
                #endregion
                // Built inside the connection's using block; the report reads only
                // lista_folha_de_pagamento and DataAux2.
                Relatorio_excel_folha();
            }
        }
        #endregion
        #region Consultar operacoes_empresas
        public void Consulta_Movimento_Empresas3()
        {
            var cnpj = StringTable.GetString16();
            if (cnpj != StringTable.GetString16())
            {
                string filePath = Path.Combine(local, string.Format(StringTable.GetString13939(), cnpj, DateTime.Now));
                string sql8 = StringTable.CachedText1688() + cnpj;
                using (FbConnection requeteApi = new FbConnection(connectionString))
                {
                    requeteApi.Open();
                    using (FbCommand cmd1 = new FbCommand(sql8, requeteApi))
                    using (FbDataReader reader1 = cmd1.ExecuteReader())
                    using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
                    {
                        // Escreve os nomes das colunas
                        for (int i = 0; i < reader1.FieldCount; i++)
                        {
                            writer.Write(reader1.GetName(i));
                            if (i < reader1.FieldCount - 1) writer.Write(StringTable.GetString13940());
                        }
                        writer.WriteLine();

                        // Escreve os dados
                        while (reader1.Read())
                        {
                            for (int i = 0; i < reader1.FieldCount; i++)
                            {
                                writer.Write(EscapeCsv(reader1[i]));
                                if (i < reader1.FieldCount - 1) writer.Write(StringTable.GetString13940());
                            }
                            writer.WriteLine();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns one field into CSV text. null and DBNull give GetString16. The text is quoted when
        /// it contains the separator or any of three other strings. CachedString1220 is replaced
        /// before the value is wrapped in that same string, so the wrapping added here is never
        /// replaced itself.
        /// </summary>
        private static string EscapeCsv(object value)
        {
            if (value == null || value == DBNull.Value) return StringTable.GetString16();
            string str = value.ToString();
            bool needsQuotes = str.Contains(StringTable.GetString13940()) || str.Contains(StringTable.CachedString1220()) || str.Contains(StringTable.CachedString1155()) || str.Contains(StringTable.CachedString1154());
            if (str.Contains(StringTable.CachedString1220()))
                str = str.Replace(StringTable.CachedString1220(), StringTable.GetString13941());
            if (needsQuotes)
                str = StringTable.CachedString1220() + str + StringTable.CachedString1220();
            return str;
        }
        /// <summary>
        /// Writes one line per table with its row count to local + GetString13942, a fixed name, so
        /// each run replaces the previous file. A table whose count fails gets a line with the
        /// GetString13947 suffix, and the loop continues.
        /// </summary>
        public void GerarCSVQuantidadeDeLinhas()
        {
            string filePath = local + StringTable.GetString13942();
            using (FbConnection requeteApi = new FbConnection(connectionString))
            {
                requeteApi.Open();

                string sqlTables = StringTable.GetString13943();
                using (FbCommand cmd1 = new FbCommand(sqlTables, requeteApi))
                using (FbDataReader reader1 = cmd1.ExecuteReader())
                using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    writer.WriteLine(StringTable.GetString13944());
                    while (reader1.Read())
                    {
                        string tableName = reader1[StringTable.GetString13945()].ToString();
                        long rowCount = 0;
                        try
                        {
                            string sqlCount = StringTable.GetString13946() + tableName;
                            using (FbCommand cmdCount = new FbCommand(sqlCount, requeteApi))
                            {
                                // The unboxing cast needs the scalar to be exactly a long. Any
                                // other numeric type throws InvalidCastException, which the catch
                                // turns into a failure line for that table.
                                rowCount = (long)cmdCount.ExecuteScalar();
                            }
                        }
                        catch
                        {
                            writer.WriteLine(tableName + StringTable.GetString13947());
                            continue;
                        }
                        writer.WriteLine(string.Format(StringTable.GetString13948(), tableName, rowCount));
                    }
                }
            }
        }
        /// <summary>
        /// Searches every column of every listed table for textoProcurado, one query per column,
        /// and writes table and column for each query that returns a value. The search text is a
        /// parameter with CachedString1173 on both sides, while table and column names are placed
        /// in the SQL text. Three commands nest on one open connection.
        /// </summary>
        public void BuscarTextoNoBanco(string textoProcurado)
        {
            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                string filePath = local + StringTable.GetString13949() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString312();
                string sqlTabelas = StringTable.GetString13950();
                using (FbCommand cmd1 = new FbCommand(sqlTabelas, conn))
                using (FbDataReader reader1 = cmd1.ExecuteReader())
                using (StreamWriter writer = new StreamWriter(filePath, false, System.Text.Encoding.UTF8))
                {
                    while (reader1.Read())
                    {
                        string tabela = reader1[StringTable.GetString13945()].ToString().Trim();
                        //Consulta colunas da tabela
                        string sqlColunas = StringTable.GetString13951();
                        using (FbCommand cmd2 = new FbCommand(sqlColunas, conn))
                        {
                            cmd2.Parameters.AddWithValue(StringTable.GetString13952(), tabela);
                            using (FbDataReader reader2 = cmd2.ExecuteReader())
                            {
                                while (reader2.Read())
                                {
                                    string coluna = reader2[StringTable.GetString13953()].ToString().Trim();
                                    // Failures are handled per column: a column the search query
                                    // cannot run against is skipped, and the scan goes on.
                                    try
                                    {
                                        string sqlBusca = StringTable.GetString13954() + tabela + StringTable.GetString13955() + coluna + StringTable.GetString13956();

                                        using (FbCommand cmd3 = new FbCommand(sqlBusca, conn))
                                        {
                                            cmd3.Parameters.AddWithValue(StringTable.GetString13957(), StringTable.CachedString1173() + textoProcurado + StringTable.CachedString1173());

                                            var resultado = cmd3.ExecuteScalar();
                                            // ExecuteScalar returns null when the query yields no
                                            // row, so only a non-null result counts as a hit.
                                            if (resultado != null)
                                            {
                                                writer.WriteLine(StringTable.GetString13958() + tabela + StringTable.GetString13959() + coluna);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Ignora colunas que não possam ser consultadas
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs one query per table over all of its columns at once. It skips a case-insensitive
        /// list of tables and any table with no columns, and writes only the table name for each
        /// hit. The text goes in as given, without the CachedString1173 that BuscarTextoNoBanco
        /// adds.
        /// </summary>
        public void BuscarTextoNoBanco2(string textoProcurado)
        {
            // ignore técnicas
            var tabelasIgnoradas = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                StringTable.GetString13960(),
                StringTable.GetString13961(),
                StringTable.GetString13962(),
                StringTable.GetString13963(),
                StringTable.GetString13964(),
                StringTable.GetString13965(),
                StringTable.GetString13966(),
                StringTable.GetString13967(),
                StringTable.GetString13968(),
                StringTable.GetString13969(),
                StringTable.GetString13970(),
                StringTable.GetString13971(),
                StringTable.GetString13972(),
                StringTable.GetString13973(),
                StringTable.GetString13974(),
                StringTable.GetString13975(),
                StringTable.GetString13976()
            };
            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();

                string caminhoSaida = Path.Combine(local, string.Format(StringTable.GetString13977(), DateTime.Now));


                string sqlTabelas = StringTable.GetString13978();

                using (FbCommand cmdTabelas = new FbCommand(sqlTabelas, conn))
                using (FbDataReader readerTabelas = cmdTabelas.ExecuteReader())
                using (StreamWriter sw = new StreamWriter(caminhoSaida, false, Encoding.UTF8))
                {
                    while (readerTabelas.Read())
                    {
                        string tabela = readerTabelas[StringTable.GetString13945()].ToString().Trim();
                        if (tabelasIgnoradas.Contains(tabela))
                            continue; // pula tabela que deve ser ignorada
                        // Column names are read into a list first, so the column reader is closed
                        // before the search command runs.
                        List<string> colunas = new List<string>();
                        string sqlColunas = StringTable.GetString13979();
                        using (FbCommand cmdCols = new FbCommand(sqlColunas, conn))
                        {
                            cmdCols.Parameters.AddWithValue(StringTable.GetString13952(), tabela);
                            using (FbDataReader readerCols = cmdCols.ExecuteReader())
                            {
                                while (readerCols.Read())
                                    colunas.Add(readerCols[StringTable.GetString13953()].ToString().Trim());
                            }
                        }

                        // A table with no columns read has nothing to search, so no query is built
                        // for it.
                        if (colunas.Count == 0)
                            continue;

                        // Each column is placed between CachedString1220 and GetString16417, and
                        // the pieces are joined with GetString13980 to form the tail of the search
                        // query.
                        string colunasConcat = string.Join(StringTable.GetString13980(), colunas.Select(c => StringTable.CachedString1220() + c + StringTable.GetString16417()));
                        string sqlBusca = StringTable.GetString13981() + tabela + StringTable.GetString13982() + colunasConcat;
                        using (FbCommand cmdBusca = new FbCommand(sqlBusca, conn))
                        {
                            // Allows each whole-table query up to 180 seconds before the command
                            // times out.
                            cmdBusca.CommandTimeout = 180;
                            cmdBusca.Parameters.AddWithValue(StringTable.GetString13957(), textoProcurado);

                            try
                            {
                                var resultado = cmdBusca.ExecuteScalar();
                                if (resultado != null)
                                {
                                    sw.WriteLine(StringTable.GetString13983() + tabela);
                                    // Flushing after each hit keeps the tables found so far on
                                    // disk even if the scan stops partway.
                                    sw.Flush();
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Relatorio_Excels
        /// <summary>
        /// Writes lista_totalizador_movimento, sorted by codigo then competencia, to a single sheet
        /// with two title cells, a header row, frozen panes and an auto filter. It saves the
        /// workbook under local with a timestamped name and asks the operating system to open it.
        /// An exception outside the per-row handler ends the report with a message.
        /// </summary>
        public void Relatorio_excel()
        {
            // The name is local, GetString13984, the current time formatted with GetString96, and
            // GetString97.
            string local2 = local + StringTable.GetString13984()
                    + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (local2 != StringTable.GetString16())
            {
                try
                {
                    var pattern = StringTable.GetString98();
                    var regex = new Regex(pattern);

                    // This local hides the field of the same name. It removes every GetString97
                    // and GetString99 anywhere in the path, folder included, then appends
                    // GetString97 once at the end.
                    var local = local2.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    using (var excel = new ExcelPackage())
                    {
                        // Sorting by competencia, a DateTime, orders each company's months by
                        // date.
                        var socio = lista_totalizador_movimento.OrderBy(x => x.codigo).ThenBy(x => x.competencia).ToList();
                        var worksheet1 = excel.Workbook.Worksheets.Add(StringTable.GetString13985());
                        worksheet1.Cells[StringTable.CachedString653()].Value = StringTable.CachedString1110();
                        worksheet1.Cells[StringTable.CachedString1111()].Value = StringTable.CachedString1112();

                        // Rows 1 to 3, with the titles and header, stay in view while scrolling;
                        // the data starts on row 4.
                        worksheet1.View.FreezePanes(4, 1);
                        worksheet1.Cells[StringTable.GetString13986()].AutoFilter = true;

                        int totalRow = 0;
                        // DoEvents processes pending window messages once before the sheet is
                        // filled.
                        System.Windows.Forms.Application.DoEvents();
                        int index = 0;
                        var name = StringTable.GetString16();
                        var size = 0;
                        // The header loop covers all 26 letters from A to Z. While index is below
                        // the array's length, the text and width come from arrayColunaSocios;
                        // later columns get an empty header and width 5. For example, column U has
                        // index 20 and gets width 5, because the array has 20 rows.
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            var length = arrayColunaSocios.GetLength(0);
                            for (int i = 0; i < length; i++)
                            {
                                if (index == i)
                                {
                                    name = arrayColunaSocios[i, 0];
                                    // The width text goes through Convert.ToInt32. A non-integer
                                    // entry throws into the outer catch, and no file is saved.
                                    size = Convert.ToInt32(arrayColunaSocios[i, 1]);
                                }
                            }
                            worksheet1.Cells[c + StringTable.CachedString672()].Value = name;
                            worksheet1.Cells[c + StringTable.CachedString672()].Style.Font.Bold = true;
                            worksheet1.Column(index + 1).Width = size;
                            index++;
                            name = StringTable.GetString16();
                            size = 5;
                        }
                        totalRow = 4;
                        foreach (var item in socio)
                        {
                            try
                            {
                                // The for body runs once. Each cell address uses c++, so
                                // consecutive values go to consecutive letters, and break leaves
                                // after the row. On row 4 that gives A4 codigo, B4 cnpj, and so on
                                // to R4 quant_lanc_contabeis, S4 the revenue total and T4
                                // atividade; totalRow then moves to 5.
                                for (char c = 'A'; c <= 'Z'; c++)
                                {
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.codigo;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cnpj;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.Razao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.tributacao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.competencia.ToString(StringTable.CachedString652());
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.funcionario;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.admissao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.rescisao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.quant_lanc_folha;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.notas_entrada;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.notas_saida;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.notas_saida_nfce;
                                    // The NFC-e series are exported as a distinct count.
                                    // conta_corrente and cartao_bandeira below are also exported
                                    // as counts of distinct labels.
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.series_saida_nfce.Count();
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.notas_prestado;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.notas_tomado;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.conta_corrente.Count();
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cartao_bandeira.Count();
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.quant_lanc_contabeis;
                                    double faturamento = 0;
                                    // The revenue column is goods revenue plus service revenue
                                    // minus faturamento_reducao. For example, 1000 + 250 − 0 gives
                                    // 1250.
                                    faturamento = item.faturamento + item.faturamento_servico - item.faturamento_reducao;
                                    // The format is set on the current letter before the next
                                    // line's c++ moves past it, so the format and the value land
                                    // in the same cell.
                                    worksheet1.Cells[c + totalRow.ToString()].Style.Numberformat.Format = StringTable.CachedString660();
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = faturamento;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.atividade;
                                    totalRow++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        worksheet1.View.ZoomScale = 70;
                        // Opening is tried separately after SaveAs, so a failure to open still
                        // leaves the workbook on disk.
                        excel.SaveAs(new FileInfo(local));
                        try
                        {
                            Process.Start(local);
                        }
                        catch (Exception e)
                        {
                            var mensagem = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                            MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Collects each company's cfop codes, cut to four characters, as distinct entries, then
        /// copies cnpj and company name onto entries whose codigo matches each returned company. It
        /// reads the external SPED table to attach a natureza text to each code and writes the list
        /// through Relatorio_excel_operacoes. The button does not call it.
        /// </summary>
        public void Consultar_operacoes_empresas()
        {
            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                var resultado = new Dictionary<(double codigo, string CodigoCfop), Operacoes_das_empresas>();
                string sql19 = StringTable.GetString13987();
                using (FbCommand cmd19 = new FbCommand(sql19, conn))
                using (FbDataReader reader19 = cmd19.ExecuteReader())
                {
                    while (reader19.Read())
                    {
                        var codigo = Convert.ToDouble(reader19[StringTable.GetString13858()]);
                        var CodigoCfop = reader19[StringTable.GetString13883()].ToString();
                        // Codes are cut to their first four characters before keying, so codes
                        // that share those four characters fold into one entry. Substring throws
                        // for shorter codes, and this method has no catch.
                        CodigoCfop = CodigoCfop.Substring(0, 4);
                        var key = (codigo, CodigoCfop);
                        if (resultado.TryGetValue(key, out Operacoes_das_empresas encontrado))
                        {
                        }
                        else
                        {
                            var salvandoDados = new Operacoes_das_empresas
                            {
                                codigo = codigo,
                                cnpj = StringTable.GetString16(),
                                cfop = codigo = Convert.ToDouble(CodigoCfop)
                            };
                            resultado[key] = salvandoDados;
                        }
                    }
                }
                // Built from the dictionary's values before the lookups, which update these same
                // objects by codigo.
                lista_Operacoes_das_empresas = resultado.Values.ToList();
                string sql20 = StringTable.GetString13887();
                using (FbCommand cmd20 = new FbCommand(sql20, conn))
                using (FbDataReader reader20 = cmd20.ExecuteReader())
                {
                    while (reader20.Read())
                    {
                        var codigo = Convert.ToDouble(reader20[StringTable.GetString13858()]);
                        var cnpj = reader20[StringTable.GetString13888()].ToString();

                        var resultadodosTotalizadores_socios = lista_Operacoes_das_empresas.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores_Operacoes_das_empresas
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.cnpj = cnpj;
                        }
                    }
                }
                string sql21 = StringTable.GetString13894();
                using (FbCommand cmd21 = new FbCommand(sql21, conn))
                using (FbDataReader reader21 = cmd21.ExecuteReader())
                {
                    while (reader21.Read())
                    {
                        var codigo = Convert.ToDouble(reader21[StringTable.GetString13858()]);
                        var razaoSocial = reader21[StringTable.GetString13895()].ToString();

                        var resultadodosTotalizadores_socios = lista_Operacoes_das_empresas.Where(c => c.codigo == codigo).ToList();//Pegar valores do Totalizadores_Operacoes_das_empresas
                        foreach (var res in resultadodosTotalizadores_socios)
                        {
                            res.Razao = razaoSocial;
                        }
                    }
                }
                objLeit_tabexterna.Leitura_TabelasExternasSped();
                // Maps COD_AJUR to DESC_AJUR. GroupBy followed by First keeps the first
                // description when a code repeats; ToDictionary on its own would throw on the
                // duplicate key.
                var tabelaCfop = objLeit_tabexterna.lista_leitura_tabelas_externas.GroupBy(x => x.COD_AJUR).ToDictionary(g => g.Key, g => g.First().DESC_AJUR);
                foreach (var item in lista_Operacoes_das_empresas)
                {
                    // item.cfop is a double, so its ToString in the current culture must equal the
                    // table's COD_AJUR text for a match. A code with no entry leaves natureza
                    // null.
                    if (tabelaCfop.TryGetValue(item.cfop.ToString(), out var natureza))
                    {
                        item.natureza = natureza;
                    }
                }
                Relatorio_excel_operacoes();
            }
        }
        /// <summary>
        /// Same workbook routine as Relatorio_excel, with headers from coluna in row GetString102
        /// and panes frozen above row 2. It writes one row per lista_Operacoes_das_empresas entry,
        /// sorted by codigo then cfop: codigo, cnpj, Razao, cfop and natureza in columns A to E.
        /// </summary>
        public void Relatorio_excel_operacoes()
        {
            string local2 = local + StringTable.GetString13988()
                    + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (local2 != StringTable.GetString16())
            {
                try
                {
                    var pattern = StringTable.GetString98();
                    var regex = new Regex(pattern);

                    var local = local2.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    using (var excel = new ExcelPackage())
                    {
                        var socio = lista_totalizador_movimento.OrderBy(x => x.codigo).ThenBy(x => x.competencia).ToList();
                        var worksheet1 = excel.Workbook.Worksheets.Add(StringTable.GetString13985());

                        worksheet1.View.FreezePanes(2, 1);
                        worksheet1.Cells[StringTable.GetString13762()].AutoFilter = true;

                        int totalRow = 0;
                        System.Windows.Forms.Application.DoEvents();
                        int index = 0;
                        var name = StringTable.GetString16();
                        var size = 0;
                        // Header row: all 26 letters get a cell. Columns past the end of coluna
                        // get an empty header and width 5.
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            var length = coluna.GetLength(0);
                            for (int i = 0; i < length; i++)
                            {
                                if (index == i)
                                {
                                    name = coluna[i, 0];
                                    size = Convert.ToInt32(coluna[i, 1]);
                                }
                            }
                            worksheet1.Cells[c + StringTable.GetString102()].Value = name;
                            worksheet1.Cells[c + StringTable.GetString102()].Style.Font.Bold = true;
                            worksheet1.Column(index + 1).Width = size;
                            index++;
                            name = StringTable.GetString16();
                            size = 5;
                        }
                        totalRow = 2;
                        // Data starts on row 2, just under the header, and each entry takes one
                        // row.
                        foreach (var item in lista_Operacoes_das_empresas.OrderBy(x => x.codigo).ThenBy(x => x.cfop).ToList())
                        {
                            try
                            {
                                for (char c = 'A'; c <= 'Z'; c++)
                                {
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.codigo;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cnpj;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.Razao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cfop;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.natureza;
                                    totalRow++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        worksheet1.View.ZoomScale = 70;
                        excel.SaveAs(new FileInfo(local));
                        try
                        {
                            Process.Start(local);
                        }
                        catch (Exception e)
                        {
                            var mensagem = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                            MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Writes payroll entries sorted by employee id then reference, one row of 11 values (A to
        /// K) per entry. Only entries whose referencia text equals DataAux2 formatted with
        /// CachedString822 are written, so other months loaded by the query stay out of the sheet.
        /// </summary>
        public void Relatorio_excel_folha()
        {
            string local2 = local + StringTable.GetString13989()
                    + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (local2 != StringTable.GetString16())
            {
                try
                {
                    var pattern = StringTable.GetString98();
                    var regex = new Regex(pattern);

                    var local = local2.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    using (var excel = new ExcelPackage())
                    {
                        var socio = lista_folha_de_pagamento.OrderBy(x => x.codigo).ThenBy(x => x.referencia).ToList();
                        var worksheet1 = excel.Workbook.Worksheets.Add(StringTable.GetString13985());

                        worksheet1.View.FreezePanes(2, 1);
                        worksheet1.Cells[StringTable.GetString101()].AutoFilter = true;

                        int totalRow = 0;
                        System.Windows.Forms.Application.DoEvents();
                        int index = 0;
                        var name = StringTable.GetString16();
                        var size = 0;
                        // Header row from colunasNotas. Columns L to Z get an empty header and
                        // width 5.
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            var length = colunasNotas.GetLength(0);
                            for (int i = 0; i < length; i++)
                            {
                                if (index == i)
                                {
                                    name = colunasNotas[i, 0];
                                    size = Convert.ToInt32(colunasNotas[i, 1]);
                                }
                            }
                            worksheet1.Cells[c + StringTable.GetString102()].Value = name;
                            worksheet1.Cells[c + StringTable.GetString102()].Style.Font.Bold = true;
                            worksheet1.Column(index + 1).Width = size;
                            index++;
                            name = StringTable.GetString16();
                            size = 5;
                        }
                        totalRow = 2;
                        foreach (var item in lista_folha_de_pagamento.OrderBy(x => x.id_func).ThenBy(x => x.referencia).ToList())
                        {
                            // A plain text comparison: the stored referencia must equal the
                            // formatted DataAux2 character for character.
                            if (item.referencia == DataAux2.ToString(StringTable.CachedString822()))
                            {
                                try
                                {
                                    for (char c = 'A'; c <= 'Z'; c++)
                                    {
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.codigo;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cnpj;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.Razao;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.referencia;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.id_func;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.nome_func;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cpf_func;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.verba_func;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.descverba_func;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.valor_func;
                                        worksheet1.Cells[c++ + totalRow.ToString()].Value = item.tipo_lancamento;
                                        totalRow++;
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                        worksheet1.View.ZoomScale = 70;
                        excel.SaveAs(new FileInfo(local));
                        try
                        {
                            Process.Start(local);
                        }
                        catch (Exception e)
                        {
                            var mensagem = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                            MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Builds a two-sheet workbook. The first sheet lists each partner row of
        /// lista_empresa_socio sorted by codigo, from codigo in A to the period text in I. The
        /// second sheet groups those rows by cpf. Only the first sheet's zoom is changed.
        /// </summary>
        public void Relatorio_excel_socios()
        {
            string local2 = local + StringTable.GetString13990()
                                    + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (local2 != StringTable.GetString16())
            {
                try
                {
                    var pattern = StringTable.GetString98();
                    var regex = new Regex(pattern);

                    var local = local2.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    using (var excel = new ExcelPackage())
                    {
                        var socio = lista_folha_de_pagamento.OrderBy(x => x.codigo).ThenBy(x => x.referencia).ToList();
                        var worksheet1 = excel.Workbook.Worksheets.Add(StringTable.GetString13985());

                        worksheet1.View.FreezePanes(2, 1);
                        worksheet1.Cells[StringTable.GetString13991()].AutoFilter = true;

                        int totalRow = 0;
                        System.Windows.Forms.Application.DoEvents();
                        int index = 0;
                        var name = StringTable.GetString16();
                        var size = 0;
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            var length = colunas.GetLength(0);
                            for (int i = 0; i < length; i++)
                            {
                                if (index == i)
                                {
                                    name = colunas[i, 0];
                                    size = Convert.ToInt32(colunas[i, 1]);
                                }
                            }
                            worksheet1.Cells[c + StringTable.GetString102()].Value = name;
                            worksheet1.Cells[c + StringTable.GetString102()].Style.Font.Bold = true;
                            worksheet1.Column(index + 1).Width = size;
                            index++;
                            name = StringTable.GetString16();
                            size = 5;
                        }
                        totalRow = 2;
                        // Sorted copy of the partner rows. Rows that share a codigo keep their
                        // list order, because OrderBy is a stable sort.
                        var empresa = lista_empresa_socio.OrderBy(x => x.codigo).ToList();
                        foreach (var item in empresa)
                        {
                            try
                            {
                                for (char c = 'A'; c <= 'Z'; c++)
                                {
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.codigo;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cnpj;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.Razao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.tributacao;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.cpf;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.nome;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.administrador;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.faturamento;
                                    worksheet1.Cells[c++ + totalRow.ToString()].Value = item.periodo_faturamento;
                                    totalRow++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Second sheet for the per-CPF totals, with its own frozen header row and
                        // auto filter range.
                        var Cpf = excel.Workbook.Worksheets.Add(StringTable.CachedText1854());

                        Cpf.View.FreezePanes(2, 1);
                        Cpf.Cells[StringTable.GetString13992()].AutoFilter = true;
                        totalRow = 0;
                        System.Windows.Forms.Application.DoEvents();
                        index = 0;
                        name = StringTable.GetString16();
                        size = 0;
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            var length = colunas2.GetLength(0);
                            for (int i = 0; i < length; i++)
                            {
                                if (index == i)
                                {
                                    name = colunas2[i, 0];
                                    size = Convert.ToInt32(colunas2[i, 1]);
                                }
                            }
                            Cpf.Cells[c + StringTable.GetString102()].Value = name;
                            Cpf.Cells[c + StringTable.GetString102()].Style.Font.Bold = true;
                            Cpf.Column(index + 1).Width = size;
                            index++;
                            name = StringTable.GetString16();
                            size = 5;
                        }
                        totalRow = 2;
                        // Per-CPF consolidation. Nome is the first name in the group, ValorTotal
                        // sums faturamento over all of that CPF's rows, and CodigosOrigem joins
                        // the distinct codigo-plus-Razao texts in sorted order. For example, a CPF
                        // on rows of two companies with 1000 and 250 gives 1250. Because each row
                        // carries its company's full revenue, two rows for the same CPF in one
                        // company count that revenue twice.
                        var Cpfs = lista_empresa_socio
                                 .GroupBy(x => x.cpf)
                                .Select(g => new ConsolidadoCpf
                                {
                                    Cpf = g.Key,
                                    Nome = g.Select(c => c.nome).FirstOrDefault(),
                                    ValorTotal = g.Sum(c => c.faturamento),
                                    CodigosOrigem = string.Join(StringTable.StringAt1275(), g
                                        .Select(c => c.codigo.ToString() + StringTable.GetString69() + c.Razao)
                                        .Distinct()
                                        .OrderBy(x => x))
                                })
                                .OrderBy(x => x.Cpf)
                                .ToList();
                        foreach (var item in Cpfs)
                        {
                            try
                            {
                                for (char c = 'A'; c <= 'Z'; c++)
                                {
                                    Cpf.Cells[c++ + totalRow.ToString()].Value = item.Cpf;
                                    Cpf.Cells[c++ + totalRow.ToString()].Value = item.Nome;
                                    Cpf.Cells[c++ + totalRow.ToString()].Value = item.ValorTotal;
                                    // Wrap text on column D, so the joined list of companies can
                                    // span several lines in the cell.
                                    Cpf.Cells[c + totalRow.ToString()].Style.WrapText = true;
                                    Cpf.Cells[c++ + totalRow.ToString()].Value = item.CodigosOrigem;
                                    totalRow++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Zoom is set on the first sheet only; the CPF sheet keeps the default.
                        worksheet1.View.ZoomScale = 70;
                        excel.SaveAs(new FileInfo(local));
                        try
                        {
                            Process.Start(local);
                        }
                        catch (Exception e)
                        {
                            var mensagem = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                            MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #region Designer
        /// <summary>
        /// Container for designer-created components, released in Dispose when it exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btn_consultar;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private CheckBox checkBox_Consultas_Socios;
        private CheckBox checkBox_Consultar_dados_folha;
        private CheckBox checkBox_resumo_mensal;
        private TabPage tabPage2;

        /// <summary>
        /// Releases the designer container when disposing, then lets the base Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the button, a tab control with two pages and three check boxes on the first
        /// page, and wires the Click and Load handlers. Layout is suspended while controls are
        /// added and resumed at the end. The second page has no controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsulta_Unico));
            this.btn_consultar = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.checkBox_Consultas_Socios = new CheckBox();
            this.checkBox_Consultar_dados_folha = new CheckBox();
            this.checkBox_resumo_mensal = new CheckBox();
            this.tabPage2 = new TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_consultar
            // 
            this.btn_consultar.Location = new Point(456, 381);
            this.btn_consultar.Margin = new Padding(4);
            this.btn_consultar.Name = StringTable.GetString13993();
            this.btn_consultar.Size = new Size(84, 28);
            this.btn_consultar.TabIndex = 172;
            this.btn_consultar.Text = StringTable.GetString32();
            this.btn_consultar.UseVisualStyleBackColor = true;
            this.btn_consultar.Click += new EventHandler(this.btn_consultar_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = StringTable.GetString133();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(987, 362);
            this.tabControl1.TabIndex = 173;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.checkBox_Consultas_Socios);
            this.tabPage1.Controls.Add(this.checkBox_Consultar_dados_folha);
            this.tabPage1.Controls.Add(this.checkBox_resumo_mensal);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = StringTable.CachedString529();
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(979, 336);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringTable.GetString13994();
            // 
            // checkBox_Consultas_Socios
            // 
            this.checkBox_Consultas_Socios.AutoSize = true;
            this.checkBox_Consultas_Socios.Location = new Point(15, 76);
            this.checkBox_Consultas_Socios.Name = StringTable.GetString13995();
            this.checkBox_Consultas_Socios.Size = new Size(168, 17);
            this.checkBox_Consultas_Socios.TabIndex = 2;
            this.checkBox_Consultas_Socios.Text = StringTable.GetString13996();
            this.checkBox_Consultas_Socios.UseVisualStyleBackColor = true;
            // 
            // checkBox_Consultar_dados_folha
            // 
            this.checkBox_Consultar_dados_folha.AutoSize = true;
            this.checkBox_Consultar_dados_folha.Location = new Point(15, 48);
            this.checkBox_Consultar_dados_folha.Name = StringTable.GetString13997();
            this.checkBox_Consultar_dados_folha.Size = new Size(205, 17);
            this.checkBox_Consultar_dados_folha.TabIndex = 1;
            this.checkBox_Consultar_dados_folha.Text = StringTable.GetString13998();
            this.checkBox_Consultar_dados_folha.UseVisualStyleBackColor = true;
            // 
            // checkBox_resumo_mensal
            // 
            this.checkBox_resumo_mensal.AutoSize = true;
            this.checkBox_resumo_mensal.Location = new Point(15, 20);
            this.checkBox_resumo_mensal.Name = StringTable.GetString13999();
            this.checkBox_resumo_mensal.Size = new Size(246, 17);
            this.checkBox_resumo_mensal.TabIndex = 0;
            this.checkBox_resumo_mensal.Text = StringTable.GetString14000();
            this.checkBox_resumo_mensal.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = SystemColors.Control;
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = StringTable.CachedString531();
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(979, 336);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StringTable.GetString14001();
            // 
            // FrmConsulta_Unico
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1011, 422);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_consultar);
            this.Icon = ((Icon)(resources.GetObject(StringTable.GetString33())));
            this.Name = StringTable.GetString14002();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString14003();
            this.Load += new EventHandler(this.FrmConsulta_Unico_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region lista classes
        /// <summary>
        /// One company-month of activity. Counters are doubles that go up by one per source row.
        /// The four HashSet properties start empty, so Add works without a null check, and the
        /// report shows their Count. The competence is kept both as text, for the dictionary key,
        /// and as a DateTime, for sorting.
        /// </summary>
        public class totalizador_movimento
        {
            public double codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
            public double funcionario { get; set; }
            public double rescisao { get; set; }
            public double admissao { get; set; }
            public double quant_lanc_folha { get; set; }
            public double notas_entrada { get; set; }
            public double notas_saida { get; set; }
            public double notas_saida_nfce { get; set; }
            public HashSet<string> series_saida_nf { get; set; } = new HashSet<string>();
            public HashSet<string> series_saida_nfce { get; set; } = new HashSet<string>();
            public double notas_prestado { get; set; }
            public double notas_tomado { get; set; }
            public HashSet<string> conta_corrente { get; set; } = new HashSet<string>();
            public HashSet<string> cartao_bandeira { get; set; } = new HashSet<string>();
            public double quant_lanc_contabeis { get; set; }
            public double faturamento { get; set; }
            public double faturamento_reducao { get; set; }
            public double faturamento_servico { get; set; }
            public DateTime competencia { get; set; }
            public string competencia2 { get; set; }
            public string tributacao { get; set; }
            public string atividade { get; set; }
        }
        public class empresas_unico
        {
            public double codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
        }
        /// <summary>
        /// One distinct cfop per company for the operations report. natureza stays null when the
        /// SPED table has no matching code.
        /// </summary>
        public class Operacoes_das_empresas
        {
            public double codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
            public double cfop { get; set; }
            public string natureza { get; set; }
        }
        /// <summary>
        /// One payroll entry. valor_func is made negative for two tipo_lancamento codes in the
        /// payroll query. referencia keeps the source text, which is used both in the report filter
        /// and in the report itself.
        /// </summary>
        public class folha_de_pagamento
        {
            public double codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
            public string referencia { get; set; }
            public double id_func { get; set; }
            public string nome_func { get; set; }
            public string cpf_func { get; set; }
            public string verba_func { get; set; }
            public string descverba_func { get; set; }
            public double valor_func { get; set; }
            public string tipo_lancamento { get; set; }
        }
        /// <summary>
        /// One partner of one company, found by codigo and cpf. faturamento holds the whole
        /// company's revenue for the window, repeated on each partner row of that company.
        /// </summary>
        public class empresa_socio
        {
            public double codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
            public string referencia { get; set; }
            public double codigosocio { get; set; }
            public string cpf { get; set; }
            public string nome { get; set; }
            public double faturamento { get; set; }
            public string tributacao { get; set; }
            public string periodo_faturamento { get; set; }
            public string administrador { get; set; }
            public string validado_minhaReceita { get; set; }
        }
        /// <summary>
        /// Per-CPF summary built from the grouped partner rows in Relatorio_excel_socios and
        /// written to its second sheet.
        /// </summary>
        public class ConsolidadoCpf
        {
            public string Cpf { get; set; }
            public string Nome { get; set; }
            public double ValorTotal { get; set; }
            public string CodigosOrigem { get; set; }
        }
        #endregion
    }
}
