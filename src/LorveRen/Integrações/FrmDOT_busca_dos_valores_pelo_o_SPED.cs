/*
 * Reads pipe-delimited SPED text files, either one chosen file or every matching file under a
 * folder tree, and merges their item records into rows in lista_dados_para_a_dot. Those rows are
 * then summed into entry and exit totals shown in the form's text boxes. A click on
 * btn_importar_speds clears the rows and accumulators and asks for the source; PrimeiraTela then
 * fixes the period window, and Leitura_dos_arquivos calls ImportacaoSpedFiscal for each file and
 * then preencherDot. ImportacaoSpedFiscal carries participant and note data from earlier lines to
 * the item lines after them, and uses the window, meses_capturados and CNPJ_CAPTADO to decide how
 * much of each file is read. Afterwards a mirror form gets per-cfop sums and any log text is
 * shown, and the export button writes what the text boxes show into a text file under local.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using LorveRen.W_classes;
using App.Resources;

namespace LorveRen.Integrações
{
    /// <summary>
    /// Because preencherDot adds into the vjan and vdez fields instead of assigning them,
    /// ZerarCampos has to run before each new import, or the totals of the previous run are carried
    /// into the new ones.
    /// </summary>
    public class FrmDOT_busca_dos_valores_pelo_o_SPED : Form
    {
        #region VARIÁVEIS DE CONTROLE DE SISTEMA
        /// <summary>
        /// Folder prefix of the export file name in ExportarDot; the Load handler replaces it with
        /// WorkspaceInitializer.ResolveDataPath, so the initializer value only holds until the form
        /// loads.
        /// </summary>
        public string local = coi.cpt.E();

        /// <summary>
        /// Text collected by ImportacaoSpedFiscal, one line per item that meets the log condition,
        /// and a line already present is not appended again. Leitura_dos_arquivos resets it and
        /// shows it in FrmLog_de_erros when, after all files are read, it differs from coi.cpt.E().
        /// </summary>
        public string Lista_de_log_de_erros = coi.cpt.E();

        /// <summary>
        /// Its lista_Bloco0150_F holds the participant records of the file being read;
        /// ImportacaoSpedFiscal clears it at the start of each file, so participant codes resolve
        /// only within their own file.
        /// </summary>
        private Acesso_dados cliente = new Acesso_dados();

        /// <summary>
        /// Municipality lookups: Find takes a code from the file and returns a nullable CodePair,
        /// and LookupCode is applied to its Name; reading .Value on a null result throws.
        /// </summary>
        private CodeTable uteis = new CodeTable(); 

        #endregion

        #region VARIÁVEIS DO PROGRAMA

        /// <summary>
        /// Inclusive lower bound of the period window; every in-window test compares a file's
        /// parsed period against InicialDOT and FinalDOT. PrimeiraTela sets it before reading, so
        /// the DateTime.Now default is not what an import compares against.
        /// </summary>
        public DateTime InicialDOT = DateTime.Now;

        /// <summary>
        /// Inclusive upper bound of the same window; it is also formatted into the reference label,
        /// the export lines and the export file name.
        /// </summary>
        public DateTime FinalDOT = DateTime.Now;
        /// <summary>
        /// While it differs from coi.cpt.E(), a file whose declarant differs from it stops being
        /// read at its opening record. Leitura_dos_arquivos resets it and fills it from
        /// lbl_5_cnpj_empresa just before the second folder pass, so that pass accepts only the
        /// declarant the first pass displayed.
        /// </summary>
        string CNPJ_CAPTADO = coi.cpt.E();

        /// <summary>
        /// Number of files whose period fell inside the window; meses_capturados keeps a period
        /// from being counted twice. A count below 12 after reading triggers a warning and disables
        /// export.
        /// </summary>
        int ContadorSpedsCapturados = 0;

        /// <summary>
        /// Periods already counted in this run; a later file with the same period is stopped at its
        /// opening record, so the first file read for a month is the one that contributes.
        /// </summary>
        List<DateTime> meses_capturados = new List<DateTime>();

        /// <summary>
        /// Last-write-time threshold for the closing inventory: a file is used only when its last
        /// write time is at or after this value, and the value is then raised to that file's time.
        /// The most recently written candidate therefore wins whatever the reading order; on equal
        /// times the one read later wins.
        /// </summary>
        public DateTime Data_de_modificacao_arquivo_pegar_inventario = DateTime.Now;

        /// <summary>
        /// Rows built by ImportacaoSpedFiscal, marked and summed by preencherDot and grouped per
        /// cfop for the mirror form; the import click handler clears it.
        /// </summary>
        public List<dados_para_a_dot> lista_dados_para_a_dot = new List<dados_para_a_dot>();

        /// <summary>
        /// One merged row: the summed value and ICMS of every item record sharing the merge key
        /// used in ImportacaoSpedFiscal, plus the descriptive fields taken when the row was
        /// created.
        /// </summary>
        public class dados_para_a_dot
        {
            /// <summary>
            /// Period of the file that created the row; values merged in later from other months
            /// keep it, and the repeated-period check in ImportacaoSpedFiscal compares against it.
            /// </summary>
            public DateTime referencia_mes { get; set; }

            /// <summary>
            /// Declarant read from the opening record of the file that created the row; the
            /// one-declarant check compares new files against it.
            /// </summary>
            public string cnpj_declarante { get; set; }

            public string empresa { get; set; }

            /// <summary>
            /// CST text; preencherDot reads the characters at positions 1 and 2, so it must hold at
            /// least three characters.
            /// </summary>
            public string cst { get; set; }

            /// <summary>
            /// CFOP text; its first character selects the total that preencherDot adds the row to.
            /// </summary>
            public string cfop { get; set; }

            public double valor { get; set; }

            /// <summary>
            /// Sum of field 7 of the merged records, adding only where that field differs from
            /// coi.cpt.E().
            /// </summary>
            public double icms { get; set; }

            /// <summary>
            /// Rate text from field 4, or coi.cpt.DL() when field 7 equals that value and the rate
            /// is one of the four values listed in ImportacaoSpedFiscal.
            /// </summary>
            public string aliquota { get; set; }

            public string cnpj_fornecedor { get; set; }

            public string nome_fornecedor { get; set; }

            public string ie_fornecedor { get; set; }

            /// <summary>
            /// coi.cpt.aN() for rows created while the note was flagged by the participant checks,
            /// otherwise coi.cpt.E(); preencherDot sends the two cases to different totals.
            /// </summary>
            public string pessoa_fisica { get; set; }

            /// <summary>
            /// Set to coi.cpt.CP() by preencherDot when the row is added to a total; the mirror
            /// form's third column sums only rows carrying this mark.
            /// </summary>
            public string entrou_na_dot { get; set; }

            public string municipio { get; set; }

            /// <summary>
            /// Key of the note that created the row; items merged later from other notes do not
            /// change it.
            /// </summary>
            public string chave { get; set; }

            /// <summary>
            /// Number of the note that created the row, kept the same way as chave.
            /// </summary>
            public string numero { get; set; }
        }

        /// <summary>
        /// Entry accumulators. vjanIMORBENS is assigned from the opening inventory record, the
        /// others are summed in preencherDot, and ZerarCampos zeroes all of them.
        /// </summary>
        double vjanIMORBENS;
        double vjanCOMPRAS;
        double vjanDEMAISQUEENTRAM;
        double vjanATIVOIMOBILIZADO;
        double vjanDEVOLUCAO;
        double vjanTRANSFERENCIA;
        double vjanTOTAL;

        /// <summary>
        /// Exit accumulators; vdezSUSPENSAODESTADO is assigned from the closing inventory record of
        /// the file chosen by last write time, and the rest are summed in preencherDot.
        /// </summary>
        double vdezVENDAS;
        double vdezTRANSFERENCIA;
        double vdezSAIDAEXP;
        double vdezSUSPENSAODESTADO;
        double vdezTOTAL;

        double vdifentradaesaida;

        /// <summary>
        /// cfop codes kept out of every total; lookups wrap a cfop between two copies of
        /// coi.cpt.ai() before calling Contains, so entries here must be stored in that wrapped
        /// form to match.
        /// </summary>
        public string CFOPS_que_nao_entra_na_DOT_2024 = coi.cpt.cED();

        #endregion
        #region CONSTRUTOR DO FORMULARIO

        public FrmDOT_busca_dos_valores_pelo_o_SPED()
        {
            InitializeComponent();
           
        }

        #endregion

        #region LOADS E EVENTOS

        /// <summary>
        /// Sets the export folder once the form loads; ExportarDot builds its file path from local.
        /// </summary>
        private void FrmDOT_busca_dos_valores_pelo_o_SPED_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer cls = new App.Resources.WorkspaceInitializer();
            local = cls.ResolveDataPath();
        }

        // CHAMADA PARA O PROGRAMA

        private void btn_importar_speds_Click(object sender, EventArgs e)
        {
            //CARREGAR O SPED
            lista_dados_para_a_dot.Clear();

            // Zeroes labels, boxes and accumulators first; preencherDot adds into the
            // accumulators, so without this a new import would land on top of the previous one.
            ZerarCampos();

            // Export starts enabled and is disabled again below when the municipality label holds
            // no digits, or in Leitura_dos_arquivos when fewer than 12 periods were counted.
            btn_mostrar_valores.Enabled = true;

            // Used only in the comparisons with coi.cpt.z() below; when they differ, the path box
            // is masked with asterisks once a path is chosen.
            string sSourcesPath = cliente.EncryptString(coi.cpt.z());

            // Yes opens a single-file dialog and No opens a folder browser; both leave the chosen
            // path in txt_speds_atual, which Leitura_dos_arquivos reads to tell a folder from a
            // file.
            if (MessageBox.Show(coi.cpt.FR(),
            coi.cpt.af(),
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //SELECIONAR ARQUIVOS
                txt_speds_atual.Text = coi.cpt.E();

                // With Multiselect off, FileNames holds at most the one chosen file, so the loop
                // below appends a single path.
                openFileDialog1.Multiselect = false;

                openFileDialog1.Title = coi.cpt.jT();

                openFileDialog1.CheckFileExists = true;

                openFileDialog1.CheckPathExists = true;

                openFileDialog1.FilterIndex = 2;

                openFileDialog1.RestoreDirectory = true;

                openFileDialog1.ReadOnlyChecked = true;

                openFileDialog1.ShowReadOnly = true;

                // On Cancel the box keeps coi.cpt.E() and the check below skips reading.
                DialogResult dr = this.openFileDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in openFileDialog1.FileNames)
                    {
                        txt_speds_atual.Text = txt_speds_atual.Text + file;
                    }
                }

                if (sSourcesPath != coi.cpt.z())
                {
                    txt_speds_atual.PasswordChar = '*';
                }

                // Reading starts only when a path was placed in the box.
                if (txt_speds_atual.Text != coi.cpt.E())
                {
                    PrimeiraTela();
                }
            }
            else
            {
                txt_speds_atual.Text = coi.cpt.E();

                DialogResult dr = this.folderBrowserDialog1.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    txt_speds_atual.Text = txt_speds_atual.Text + folderBrowserDialog1.SelectedPath;
                }

                if (sSourcesPath != coi.cpt.z())
                {
                    txt_speds_atual.PasswordChar = '*';
                }

                if (txt_speds_atual.Text != coi.cpt.E())
                {
                    PrimeiraTela();
                }
            }

            //LABEL DO SPED ATUAL
            lbl_2_municipio.BackColor = System.Drawing.SystemColors.Control;

            // Keeps only the digit characters of the municipality label, which the opening record
            // filled with a looked-up code followed by a name; ExportarDot applies the same digit
            // filter for its origin field.
            string somenteNumeros = new string(lbl_2_municipio.Text.Where(char.IsDigit).ToArray());

            // When the digit filter yields coi.cpt.E(), the label turns red and export is
            // disabled, since ExportarDot builds its municipality field from these digits.
            if (somenteNumeros == coi.cpt.E())
            {
                lbl_2_municipio.BackColor = System.Drawing.Color.Red;
                btn_mostrar_valores.Enabled = false;
            }
            btn_mostrar_valores.Focus();
        }

        // INICIO DO PROGRAMA PARA CAPTURAR

        public void PrimeiraTela()
        {
            // Fixes a full calendar year as the inclusive window; months outside it are not
            // counted, while the February of the following year is read only for its closing
            // inventory.
            InicialDOT = new DateTime(2024, 1, 1);
            FinalDOT = new DateTime(2024, 12, 31);
            // Resets the last-write-time threshold to a point before the window, so the first
            // closing-inventory file found in this run is accepted.
            Data_de_modificacao_arquivo_pegar_inventario = new DateTime(2022, 12, 31);

            Leitura_dos_arquivos();
        }
        #endregion

        #region METODOS DO FORMULARIO
        //INICIO DO SPED

        public void Leitura_dos_arquivos()
        {
            // Per-run state must start empty: a leftover period in meses_capturados would stop its
            // file, and a leftover CNPJ_CAPTADO would lock the run to the previous declarant.
            CNPJ_CAPTADO = coi.cpt.E();
            Lista_de_log_de_erros = coi.cpt.E();
            ContadorSpedsCapturados = 0;
            meses_capturados.Clear();

            //abrir o aviso
            FrmInformacoes FrmInformacoes = new FrmInformacoes();
            // Notice shown as a child of the same MDI parent while files are read; it is closed at
            // the end of this method.
            FrmInformacoes.MdiParent = this.MdiParent;
            FrmInformacoes.Show();


            //Leitura dos txt
            string caminhocompleto = txt_speds_atual.Text;


            // A folder path reads every matching file beneath it and a file path reads just that
            // file; a path that is neither reads nothing, but preencherDot and the remaining steps
            // still run.
            if (System.IO.Directory.Exists(caminhocompleto) == true)
            {
                DirectoryInfo d = new DirectoryInfo(caminhocompleto);

                // Searches all subfolders with the coi.cpt.CF() pattern; the exact, case-sensitive
                // extension comparison below then filters the result.
                FileInfo[] Files = d.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);

                foreach (FileInfo file in Files)
                {
                    if (file.Extension == coi.cpt.CM())
                    {
                        ImportacaoSpedFiscal(file.FullName);
                    }
                }

                //percorrer os speds retificados
                if (System.IO.Directory.Exists(coi.cpt.cEd()) == true)
                {
                    DirectoryInfo d2 = new DirectoryInfo(coi.cpt.cEd());

                    FileInfo[] Files2 = d2.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                    // Locks the second pass to the declarant the first pass displayed, so files of
                    // another declarant stop at their opening record.
                    CNPJ_CAPTADO = lbl_5_cnpj_empresa.Text;
                    foreach (FileInfo file in Files2)
                    {
                        if (file.Extension == coi.cpt.CM())
                        {
                            ImportacaoSpedFiscal(file.FullName);
                        }
                    }
                }
            }
            else if (System.IO.File.Exists(caminhocompleto) == true)
            {
                ImportacaoSpedFiscal(caminhocompleto);
            }

            //PREENCHE A DOT COM OS DADOS DO SISTEMA
            preencherDot();

            // Fewer than 12 counted periods shows the count and disables export, though the totals
            // already written stay on screen.
            if (ContadorSpedsCapturados < 12)
            {
                MessageBox.Show(coi.cpt.cEE() + ContadorSpedsCapturados.ToString() + coi.cpt.cEe(), coi.cpt.af());
                btn_mostrar_valores.Enabled = false;
            }

            //ABRIR O ESPELHO DOT 
            FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho ABRESPELHO = new FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho();
            ABRESPELHO.MdiParent = this.MdiParent;
            ABRESPELHO.Show();

            //capturar o forms para mandar os dados do listview para o espelho
            FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho listviewespelho = Application.OpenForms[coi.cpt.cEF()] as FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho;

            if (listviewespelho != null)
            {
                // Groups rows by cfop into (cfop, total value, value of rows marked with
                // coi.cpt.CP(), total ICMS), ordered by cfop. Example: two rows of one cfop with
                // values 100 and 50 and ICMS 18 and 9, only the first marked, give (cfop, 150,
                // 100, 27).
                var lista_mandar = lista_dados_para_a_dot.GroupBy(calculo => calculo.cfop).Select(g => new Tuple<string, double, double, double>(g.Key, g.Sum(x => x.valor), g.Where(x => x.entrou_na_dot == coi.cpt.CP()).Sum(x => x.valor), g.Sum(x => x.icms))).OrderBy(t => t.Item1).ToList();

                foreach (Tuple<string, double, double, double> ingrediente in lista_mandar)
                {
                    ListViewItem item = new ListViewItem();

                    item.Text = ingrediente.Item1;
                    // Each number is formatted with coi.cpt.HH(), the same format used for the
                    // text boxes.
                    item.SubItems.Add(ingrediente.Item2.ToString(coi.cpt.HH()));
                    item.SubItems.Add(ingrediente.Item3.ToString(coi.cpt.HH()));
                    item.SubItems.Add(ingrediente.Item4.ToString(coi.cpt.HH()));

                    listviewespelho.list_espelho_dot.Items.Add(item);
                }

                // Runs after every item is added, so the formatting sees the full list.
                listviewespelho.FormatarListView();
            }



            if (Lista_de_log_de_erros != coi.cpt.E())
            {
                // Reuses a log form that is already open, replacing its text, so repeated imports
                // do not stack log windows.
                FrmLog_de_erros logg = Application.OpenForms[coi.cpt.CI()] as FrmLog_de_erros;

                if (logg != null)
                {
                    logg.Text = coi.cpt.cEf();
                    logg.txt_log.Text = Lista_de_log_de_erros;
                }
                else
                {
                    FrmLog_de_erros formulario = new FrmLog_de_erros();

                    formulario.txt_log.Text = Lista_de_log_de_erros;

                    formulario.Text = coi.cpt.cEf();

                    formulario.MdiParent = this.MdiParent;
                    formulario.Show();
                }
            }


            // Closes the notice shown at the start once results are displayed.
            FrmInformacoes.Close();
        }
        #endregion

        #region     IMPORTAÇÃO DO XML

        /// <summary>
        /// Reads one file line by line, splitting each on '|' and acting on the record name in
        /// field 1. Participant and note data live in locals that later item lines pick up, so line
        /// order matters: participant records must precede the notes that use them, and each note
        /// must precede its items.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            // Pumps the message loop so the form repaints during long reads; it is called again
            // for every line.
            Application.DoEvents();

            // Participant codes belong to one file, so the list from the previous file is
            // discarded before reading.
            cliente.lista_Bloco0150_F.Clear();

            string caminhodasaida = caminho;

            if (System.IO.File.Exists(caminhodasaida) == true)
            {
                try
                {
                    // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on
                    // .NET Core and later, which decides how accented names are decoded.
                    using (var reader = new StreamReader(caminho, Encoding.Default))
                    {
                        // These locals describe the current note and its participant and persist
                        // across lines: item records take whatever the most recent note set, and
                        // when a note finds no participant the values of an earlier note remain.
                        string empresa_captada = coi.cpt.E();
                        string cnpj_captado = coi.cpt.E();
                        string cnpj_fornecedor = coi.cpt.E();

                        string codigo_do_cadastro = coi.cpt.E();
                        string nome_fornecedor = coi.cpt.E();
                        string Pessoa_Fisica = coi.cpt.E();

                        string ie_ajeitada_para_nao_ter_caracteres = coi.cpt.E();

                        string municipio_do_cliente = coi.cpt.E();
                        string chave_importar = coi.cpt.E();
                        string Numero_para_importar = coi.cpt.E();

                        // Holds the current time until the opening record is parsed; if that parse
                        // fails, later window tests compare against this value.
                        DateTime dt_arquivo = DateTime.Now;

                        // Used only to choose which file supplies the closing inventory.
                        DateTime data_modificacao = System.IO.File.GetLastWriteTime(caminho);

                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            Application.DoEvents();

                            // A line starting with '|' splits into an empty field 0, so the record
                            // name sits at index 1. Example: "|X|Y|Z|" gives five fields: "", X,
                            // Y, Z and "".
                            string[] arrValues = line.Split('|');

                            // Shorter lines are skipped; branches below read higher indexes and
                            // rely on the catches when a line has fewer fields.
                            if (arrValues.Length >= 4)
                            {
                                string texto_do_nome_do_bloco = arrValues[1];

                                // Opening record: it gives the file's period (field 4) and
                                // declarant (field 7) and decides whether the rest of the file is
                                // read; each break below leaves the read loop and ends this file.
                                if (texto_do_nome_do_bloco == coi.cpt.dd())
                                {
                                    //capturar o bloco 0000

                                    try
                                    {
                                        // Parsed with the exact format from coi.cpt.Fs(); a
                                        // mismatch throws into the inner catch, and reading then
                                        // goes on with dt_arquivo unchanged.
                                        dt_arquivo = DateTime.ParseExact(arrValues[4], coi.cpt.Fs(), null);

                                        // Becomes cnpj_declarante of every row this file creates.
                                        cnpj_captado = arrValues[7];


                                        // A period already present in a row or already counted
                                        // stops this file, so only the first file read for each
                                        // month contributes.
                                        dados_para_a_dot aux = lista_dados_para_a_dot.FirstOrDefault(p => p.referencia_mes == dt_arquivo);

                                        if (aux == null && !meses_capturados.Contains(dt_arquivo))
                                        {
                                            // Once rows exist, a file whose declarant appears in
                                            // none of them is stopped, keeping a run to one
                                            // declarant.
                                            if (lista_dados_para_a_dot.Count > 0)
                                            {
                                                dados_para_a_dot passa = lista_dados_para_a_dot.FirstOrDefault(p => p.cnpj_declarante == cnpj_captado);

                                                if (passa == null)
                                                {
                                                    break;
                                                }
                                            }

                                            // With CNPJ_CAPTADO set, a file of another declarant
                                            // stops here even before any row exists.
                                            if (CNPJ_CAPTADO != coi.cpt.E())
                                            {
                                                if (CNPJ_CAPTADO != cnpj_captado)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }

                                        // Only in-window files are counted and fill the header
                                        // labels, so the last counted file decides what the labels
                                        // show.
                                        if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                        {
                                            ContadorSpedsCapturados++;
                                            meses_capturados.Add(dt_arquivo);

                                            empresa_captada = arrValues[6];
                                            lbl_1_empresa.Text = empresa_captada;
                                            lbl_5_cnpj_empresa.Text = cnpj_captado;                                            
                                            // Takes pieces 0–3, 3–6, 6–8 and 8–9 of field 10 with
                                            // separators between them; fewer than nine characters
                                            // throws into the inner catch. Example: "ABCDEFGHI"
                                            // gives "ABC", "DEF", "GH" and "I" joined by
                                            // coi.cpt.aA(), coi.cpt.aA() and coi.cpt.aB().
                                            lbl_3_competencia.Text = arrValues[10].Substring(0, 3) + coi.cpt.aA() + arrValues[10].Substring(3, 3) + coi.cpt.aA() + arrValues[10].Substring(6, 2) + coi.cpt.aB() + arrValues[10].Substring(8, 1);
                                            lbl_6_referencia.Text = InicialDOT.ToString(coi.cpt.aC()) + coi.cpt.CVt() + FinalDOT.ToString(coi.cpt.aC());

                                            // Field 11 is looked up in the code table; a null
                                            // result makes .Value throw, which the inner catch
                                            // reports.
                                            CodeTable.CodePair? dados = uteis.Find(arrValues[11]);
                                            // Label text is the looked-up code, then coi.cpt.ac(),
                                            // then the name; the digit filters in the click
                                            // handler and in ExportarDot read this text.
                                            lbl_2_municipio.Text = uteis.LookupCode(dados.Value.Name.Replace(coi.cpt.aD(), coi.cpt.E())) + coi.cpt.ac() + dados.Value.Name;

                                        }

                                        // Decides whether to keep reading: in-window files and the
                                        // February file of the year after InicialDOT continue, and
                                        // any other period ends the file here. Example: with a
                                        // window over year Y, a March file of Y+1 stops after this
                                        // record.
                                        string cv = coi.cpt.E();

                                        if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                        {
                                            cv = coi.cpt.z();
                                        }

                                        // The February file of the following year is neither
                                        // counted nor able to create rows, since the item branches
                                        // test the window, but its inventory record is still
                                        // reached.
                                        if (dt_arquivo.Year == InicialDOT.Year + 1 && dt_arquivo.Month == 2)
                                        {
                                            cv = coi.cpt.z();
                                        }

                                        if (cv == coi.cpt.E())
                                        {
                                            //Đelimitar até quando o arquivo precisa ser lido!
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Reports a failure in the opening record and continues
                                        // with the next line instead of ending the file.
                                        MessageBox.Show(coi.cpt.Ctn(),
                                        coi.cpt.af());
                                    }
                                }

                                // Participant record: keeps the code (field 2), name (3), document
                                // (5, or 6 when field 5 equals coi.cpt.E()), registration (7) and
                                // municipality code (8) for the notes that follow.
                                if (texto_do_nome_do_bloco == coi.cpt.fg())
                                {
                                    //CAPTURAR O BLOCO 0150
                                    if (!(arrValues.Length < 8))
                                    {
                                        Acesso_dados.Bloco0150_F bloco0150f = new Acesso_dados.Bloco0150_F();

                                        bloco0150f.codigo_0150_F = arrValues[2];
                                        bloco0150f.razao_0150_F = arrValues[3];
                                        bloco0150f.cnpj_0150_F = arrValues[5];

                                        if (bloco0150f.cnpj_0150_F == coi.cpt.E())
                                        {
                                            bloco0150f.cnpj_0150_F = arrValues[6];
                                        }

                                        bloco0150f.inscricao_0150_F = arrValues[7];

                                        bloco0150f.codmunicipio_0150_F = arrValues[8];

                                        // Stored in file order; the note lookups stop at the first
                                        // record whose code matches.
                                        cliente.lista_Bloco0150_F.Add(bloco0150f);
                                    }
                                }

                                // Note record: stores the participant code, key and number for the
                                // item lines that follow and clears the person flag. When field 5
                                // differs from coi.cpt.dh(), the first participant with that code
                                // supplies document and registration.
                                if (texto_do_nome_do_bloco == coi.cpt.dH())
                                {
                                    //CAPTURAR NO BLOCO C100
                                    codigo_do_cadastro = arrValues[4];

                                    Pessoa_Fisica = coi.cpt.E();

                                    chave_importar = arrValues[9];
                                    Numero_para_importar = arrValues[8];

                                    if (arrValues[5] != coi.cpt.dh())
                                    {                                

                                        foreach (Acesso_dados.Bloco0150_F i in cliente.lista_Bloco0150_F)
                                        {
                                            if (i.codigo_0150_F == codigo_do_cadastro)
                                            {
                                                cnpj_fornecedor = i.cnpj_0150_F;
                                                ie_ajeitada_para_nao_ter_caracteres = i.inscricao_0150_F;

                                                if (chave_importar.Length > 0)
                                                {
                                                    // Characters 6 to 19 of the key are compared with
                                                    // the declarant; a non-empty key shorter than 20
                                                    // characters throws into the outer catch and ends
                                                    // this file.
                                                    if (chave_importar.Substring(6, 14) == cnpj_captado)
                                                    {
                                                        // An 11-character document with registration equal
                                                        // to coi.cpt.E() flags the note, and the
                                                        // participant's name and municipality are taken.
                                                        if (cnpj_fornecedor.Length == 11 && ie_ajeitada_para_nao_ter_caracteres == coi.cpt.E())
                                                        {
                                                            Pessoa_Fisica = coi.cpt.aN();
                                                            nome_fornecedor = i.razao_0150_F;
                                                            CodeTable.CodePair? dados = uteis.Find(i.codmunicipio_0150_F);
                                                            municipio_do_cliente = uteis.LookupCode(dados.Value.Name);
                                                        }
                                                    }
                                                }

                                                //verifica o cnpj se igual a 11 é cpf
                                                if (cnpj_fornecedor.Length == 11 && ie_ajeitada_para_nao_ter_caracteres == coi.cpt.E() && arrValues[5] != coi.cpt.dO() && chave_importar == coi.cpt.E())
                                                {
                                                    Pessoa_Fisica = coi.cpt.aN();

                                                    CodeTable.CodePair? dados = uteis.Find(i.codmunicipio_0150_F);
                                                    municipio_do_cliente = uteis.LookupCode(dados.Value.Name);
                                                }
                                                // Only the first participant with the code is used.
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Another note record type handled like the one above but with
                                // only the rule for notes without a key; it sets the name and
                                // leaves municipio_do_cliente as the last note set it.
                                if (texto_do_nome_do_bloco == coi.cpt.di())
                                {
                                    Pessoa_Fisica = coi.cpt.E();

                                    chave_importar = arrValues[9];
                                    Numero_para_importar = arrValues[8];

                                    codigo_do_cadastro = arrValues[4];

                                    if (arrValues[5] != coi.cpt.dh())
                                    {
                                        foreach (Acesso_dados.Bloco0150_F i in cliente.lista_Bloco0150_F)
                                        {
                                            if (i.codigo_0150_F == codigo_do_cadastro)
                                            {
                                                cnpj_fornecedor = i.cnpj_0150_F;
                                                ie_ajeitada_para_nao_ter_caracteres = i.inscricao_0150_F;

                                                if (cnpj_fornecedor.Length == 11 && ie_ajeitada_para_nao_ter_caracteres == coi.cpt.E() && arrValues[5] != coi.cpt.dO() && chave_importar == coi.cpt.E())
                                                {
                                                    Pessoa_Fisica = coi.cpt.aN();

                                                    nome_fornecedor = i.razao_0150_F;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Same handling as the previous note type, for the record matched
                                // by coi.cpt.cdX().
                                if (texto_do_nome_do_bloco == coi.cpt.cdX())
                                {
                                    codigo_do_cadastro = arrValues[4];

                                    chave_importar = arrValues[9];
                                    Numero_para_importar = arrValues[8];

                                    Pessoa_Fisica = coi.cpt.E();

                                    if (arrValues[5] != coi.cpt.dh())
                                    {
                                        foreach (Acesso_dados.Bloco0150_F i in cliente.lista_Bloco0150_F)
                                        {
                                            if (i.codigo_0150_F == codigo_do_cadastro)
                                            {
                                                cnpj_fornecedor = i.cnpj_0150_F;
                                                ie_ajeitada_para_nao_ter_caracteres = i.inscricao_0150_F;

                                                if (cnpj_fornecedor.Length == 11 && ie_ajeitada_para_nao_ter_caracteres == coi.cpt.E() && arrValues[5] != coi.cpt.dO() && chave_importar == coi.cpt.E())
                                                {
                                                    Pessoa_Fisica = coi.cpt.aN();

                                                    nome_fornecedor = i.razao_0150_F;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Same handling again, for the record matched by coi.cpt.cdx().
                                if (texto_do_nome_do_bloco == coi.cpt.cdx())
                                {
                                    codigo_do_cadastro = arrValues[4];

                                    Pessoa_Fisica = coi.cpt.E();

                                    chave_importar = arrValues[9];
                                    Numero_para_importar = arrValues[8];

                                    if (arrValues[5] != coi.cpt.dh())
                                    {
                                        foreach (Acesso_dados.Bloco0150_F i in cliente.lista_Bloco0150_F)
                                        {
                                            if (i.codigo_0150_F == codigo_do_cadastro)
                                            {
                                                cnpj_fornecedor = i.cnpj_0150_F;
                                                ie_ajeitada_para_nao_ter_caracteres = i.inscricao_0150_F;

                                                if (cnpj_fornecedor.Length == 11 && ie_ajeitada_para_nao_ter_caracteres == coi.cpt.E() && arrValues[5] != coi.cpt.dO() && chave_importar == coi.cpt.E())
                                                {
                                                    Pessoa_Fisica = coi.cpt.aN();

                                                    nome_fornecedor = i.razao_0150_F;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Item record merged into lista_dados_para_a_dot; only in-window
                                // files contribute. Fields read: cst 2, cfop 3, rate 4, value 5,
                                // ICMS 7.
                                if (texto_do_nome_do_bloco == coi.cpt.fI())
                                {
                                    if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                    {
                                        string cst = arrValues[2];

                                        string cfop = arrValues[3];
                                        string aliquota = arrValues[4];

                                        double valor_contabil = 0;
                                        if (arrValues[5] != coi.cpt.E())
                                        {
                                            valor_contabil = Convert.ToDouble(arrValues[5]);
                                        }


                                        // Flagged items with a positive value, a cfop outside the
                                        // four listed codes and the exclusion list, and a first
                                        // character equal to coi.cpt.at() produce a log line;
                                        // these are the rows preencherDot considers for
                                        // vjanATIVOIMOBILIZADO.
                                        if (cfop != coi.cpt.fk() && cfop != coi.cpt.fm() && cfop != coi.cpt.fn() && cfop != coi.cpt.fp())
                                        {
                                            if (Pessoa_Fisica == coi.cpt.aN() && valor_contabil > 0)
                                            {
                                                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + cfop + coi.cpt.ai()) && cfop.Substring(0, 1) == coi.cpt.at() && Pessoa_Fisica == coi.cpt.aN())
                                                {
                                                    // Log line layout: a prefix, the period formatted by
                                                    // coi.cpt.Fx(), number, key, name, value and cfop,
                                                    // separated by coi.cpt.ac().
                                                    string log_nf_pefusa = coi.cpt.cEG() + dt_arquivo.ToString(coi.cpt.Fx()) + coi.cpt.ac() + Numero_para_importar + coi.cpt.ac() + chave_importar + coi.cpt.ac() + nome_fornecedor + coi.cpt.ac() + valor_contabil.ToString() + coi.cpt.ac() + cfop + System.Environment.NewLine;

                                                    if (!Lista_de_log_de_erros.Contains(log_nf_pefusa))
                                                    {
                                                        Lista_de_log_de_erros = Lista_de_log_de_erros + log_nf_pefusa;
                                                    }
                                                }
                                            }
                                        }

                                        // && binds before ||, so only the fp() comparison also
                                        // tests the flag; in effect any of the four codes leaves
                                        // the flag cleared, and since the flag is note-level state
                                        // the later items of that note are treated as unflagged.
                                        if (cfop == coi.cpt.fk() || cfop == coi.cpt.fm() || cfop == coi.cpt.fn() || cfop == coi.cpt.fp() && Pessoa_Fisica == coi.cpt.aN())
                                        {
                                            Pessoa_Fisica = coi.cpt.E();
                                        }

                                        // When field 7 equals coi.cpt.DL(), four rate values are
                                        // rewritten to coi.cpt.DL(), so such items merge into one
                                        // row whichever of the four rates they carried.
                                        if (arrValues[7] == coi.cpt.DL() && aliquota == coi.cpt.CTd())
                                        {
                                            aliquota = coi.cpt.DL();
                                        }

                                        if (arrValues[7] == coi.cpt.DL() && aliquota == coi.cpt.O())
                                        {
                                            aliquota = coi.cpt.DL();
                                        }

                                        if (arrValues[7] == coi.cpt.DL() && aliquota == coi.cpt.jj())
                                        {
                                            aliquota = coi.cpt.DL();
                                        }

                                        if (arrValues[7] == coi.cpt.DL() && aliquota == coi.cpt.CSD())
                                        {
                                            aliquota = coi.cpt.DL();
                                        }

                                        string ja_existe = coi.cpt.E();

                                        // Merge key: cfop, cst, rate, supplier document and person
                                        // flag. The month is not part of it, so matching items
                                        // from every month add into one row that keeps the first
                                        // item's period, key and number. Example: two matching
                                        // items worth 100 and 40 leave one row with valor 140.
                                        dados_para_a_dot existente = lista_dados_para_a_dot.FirstOrDefault(p => p.cfop == cfop && p.cst == cst && p.aliquota == aliquota && p.cnpj_fornecedor == cnpj_fornecedor && p.pessoa_fisica == Pessoa_Fisica);

                                        if (existente != null)
                                        {
                                            existente.valor = existente.valor + Convert.ToDouble(arrValues[5]);

                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                existente.icms = existente.icms + Convert.ToDouble(arrValues[7]);
                                            }

                                            ja_existe = coi.cpt.CP();
                                        }

                                        if (ja_existe == coi.cpt.E())
                                        {
                                            // A new row takes its descriptive fields from the
                                            // current note and participant state.
                                            dados_para_a_dot novo = new dados_para_a_dot();

                                            novo.referencia_mes = dt_arquivo;
                                            novo.cnpj_declarante = cnpj_captado;
                                            novo.empresa = empresa_captada;
                                            novo.cst = cst;
                                            novo.cfop = cfop;
                                            novo.valor = Convert.ToDouble(arrValues[5]);
                                            novo.icms = 0;
                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                // ICMS starts at zero and takes field 7 only when
                                                // that field differs from coi.cpt.E().
                                                novo.icms = Convert.ToDouble(arrValues[7]);
                                            }
                                            novo.aliquota = aliquota;
                                            novo.cnpj_fornecedor = cnpj_fornecedor;
                                            novo.nome_fornecedor = nome_fornecedor;
                                            novo.chave = chave_importar;
                                            novo.ie_fornecedor = ie_ajeitada_para_nao_ter_caracteres;
                                            novo.pessoa_fisica = Pessoa_Fisica;
                                            novo.municipio = municipio_do_cliente;
                                            novo.numero = Numero_para_importar;

                                            lista_dados_para_a_dot.Add(novo);
                                        }
                                    }
                                }

                                // Another item record type merged the same way, but its key leaves
                                // out the person flag, so it can add into a row created with
                                // either flag, and the log and flag rules above do not apply.
                                if (texto_do_nome_do_bloco == coi.cpt.HC())
                                {
                                    if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                    {
                                        string cst = arrValues[2];
                                        string cfop = arrValues[3];
                                        string aliquota = arrValues[4];

                                        string ja_existe = coi.cpt.E();

                                        dados_para_a_dot existente = lista_dados_para_a_dot.FirstOrDefault(p => p.cfop == cfop && p.cst == cst && p.aliquota == aliquota && p.cnpj_fornecedor == cnpj_fornecedor);

                                        if (existente != null)
                                        {
                                            existente.valor = existente.valor + Convert.ToDouble(arrValues[5]);

                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                existente.icms = existente.icms + Convert.ToDouble(arrValues[7]);
                                            }

                                            ja_existe = coi.cpt.CP();
                                        }

                                        if (ja_existe == coi.cpt.E())
                                        {
                                            dados_para_a_dot novo = new dados_para_a_dot();

                                            novo.referencia_mes = dt_arquivo;
                                            novo.cnpj_declarante = cnpj_captado;
                                            novo.empresa = empresa_captada;
                                            novo.cst = cst;
                                            novo.cfop = cfop;
                                            novo.valor = Convert.ToDouble(arrValues[5]);
                                            novo.icms = 0;
                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                novo.icms = Convert.ToDouble(arrValues[7]);
                                            }
                                            novo.aliquota = aliquota;
                                            novo.cnpj_fornecedor = cnpj_fornecedor;
                                            novo.nome_fornecedor = nome_fornecedor;
                                            novo.chave = chave_importar;
                                            novo.ie_fornecedor = ie_ajeitada_para_nao_ter_caracteres;
                                            novo.pessoa_fisica = Pessoa_Fisica;
                                            novo.municipio = municipio_do_cliente;
                                            novo.numero = Numero_para_importar;

                                            lista_dados_para_a_dot.Add(novo);
                                        }
                                    }
                                }

                                // Same merge as the previous branch, for the record matched by
                                // coi.cpt.Cvu().
                                if (texto_do_nome_do_bloco == coi.cpt.Cvu())
                                {
                                    if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                    {
                                        string cst = arrValues[2];
                                        string cfop = arrValues[3];
                                        string aliquota = arrValues[4];

                                        string ja_existe = coi.cpt.E();

                                        dados_para_a_dot existente = lista_dados_para_a_dot.FirstOrDefault(p => p.cfop == cfop && p.cst == cst && p.aliquota == aliquota && p.cnpj_fornecedor == cnpj_fornecedor);

                                        if (existente != null)
                                        {
                                            existente.valor = existente.valor + Convert.ToDouble(arrValues[5]);

                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                existente.icms = existente.icms + Convert.ToDouble(arrValues[7]);
                                            }

                                            ja_existe = coi.cpt.CP();
                                        }

                                        if (ja_existe == coi.cpt.E())
                                        {
                                            dados_para_a_dot novo = new dados_para_a_dot();

                                            novo.referencia_mes = dt_arquivo;
                                            novo.cnpj_declarante = cnpj_captado;
                                            novo.empresa = empresa_captada;
                                            novo.cst = cst;
                                            novo.cfop = cfop;
                                            novo.valor = Convert.ToDouble(arrValues[5]);
                                            novo.icms = 0;
                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                novo.icms = Convert.ToDouble(arrValues[7]);
                                            }
                                            novo.aliquota = aliquota;
                                            novo.cnpj_fornecedor = cnpj_fornecedor;
                                            novo.nome_fornecedor = nome_fornecedor;
                                            novo.chave = chave_importar;
                                            novo.ie_fornecedor = ie_ajeitada_para_nao_ter_caracteres;
                                            novo.pessoa_fisica = Pessoa_Fisica;
                                            novo.municipio = municipio_do_cliente;
                                            novo.numero = Numero_para_importar;

                                            lista_dados_para_a_dot.Add(novo);
                                        }
                                    }
                                }

                                // Same merge again, for the record matched by coi.cpt.CvV().
                                if (texto_do_nome_do_bloco == coi.cpt.CvV())
                                {
                                    if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                    {
                                        string cst = arrValues[2];
                                        string cfop = arrValues[3];
                                        string aliquota = arrValues[4];

                                        string ja_existe = coi.cpt.E();

                                        dados_para_a_dot existente = lista_dados_para_a_dot.FirstOrDefault(p => p.cfop == cfop && p.cst == cst && p.aliquota == aliquota && p.cnpj_fornecedor == cnpj_fornecedor);

                                        if (existente != null)
                                        {
                                            existente.valor = existente.valor + Convert.ToDouble(arrValues[5]);

                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                existente.icms = existente.icms + Convert.ToDouble(arrValues[7]);
                                            }

                                            ja_existe = coi.cpt.CP();
                                        }

                                        if (ja_existe == coi.cpt.E())
                                        {
                                            dados_para_a_dot novo = new dados_para_a_dot();

                                            novo.referencia_mes = dt_arquivo;
                                            novo.cnpj_declarante = cnpj_captado;
                                            novo.empresa = empresa_captada;
                                            novo.cst = cst;
                                            novo.cfop = cfop;
                                            novo.valor = Convert.ToDouble(arrValues[5]);
                                            novo.icms = 0;
                                            if (arrValues[7] != coi.cpt.E())
                                            {
                                                novo.icms = Convert.ToDouble(arrValues[7]);
                                            }
                                            novo.aliquota = aliquota;
                                            novo.cnpj_fornecedor = cnpj_fornecedor;
                                            novo.nome_fornecedor = nome_fornecedor;
                                            novo.chave = chave_importar;
                                            novo.ie_fornecedor = ie_ajeitada_para_nao_ter_caracteres;
                                            novo.pessoa_fisica = Pessoa_Fisica;
                                            novo.municipio = municipio_do_cliente;
                                            novo.numero = Numero_para_importar;

                                            lista_dados_para_a_dot.Add(novo);
                                        }
                                    }
                                }

                                //ESTOQUE INICIAL
                                if (dt_arquivo >= InicialDOT && dt_arquivo <= FinalDOT)
                                {
                                    if (texto_do_nome_do_bloco == coi.cpt.Hh() && dt_arquivo.Month == 2)
                                    {
                                        vjanIMORBENS = Convert.ToDouble(arrValues[3]);
                                        txt_dez_entrados_4.Text = vjanIMORBENS.ToString(coi.cpt.HH());
                                    }
                                }

                                //ESTOQUE FINAL
                                if (dt_arquivo.Year == InicialDOT.Year + 1 && dt_arquivo.Month == 2)
                                {
                                    if (texto_do_nome_do_bloco == coi.cpt.Hh() && dt_arquivo.Month == 2)
                                    {
                                        if (data_modificacao >= Data_de_modificacao_arquivo_pegar_inventario)
                                        {
                                            // Raising the threshold to this file's time keeps an
                                            // older file read later from replacing the value.
                                            Data_de_modificacao_arquivo_pegar_inventario = data_modificacao;
                                            vdezSUSPENSAODESTADO = Convert.ToDouble(arrValues[3]);
                                            txt_set_saida_18.Text = vdezSUSPENSAODESTADO.ToString(coi.cpt.HH());
                                        }
                                    }
                                }
                            }

                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    string erromessage = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(erromessage, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Shown as a warning, and Leitura_dos_arquivos goes on with the next file.
                MessageBox.Show(coi.cpt.da() + caminhodasaida + coi.cpt.dJ(), coi.cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Walks every row through blocks of one pattern: cfops in the exclusion list are skipped,
        /// rows are chosen by the first cfop character (the first two blocks also by person flag),
        /// and one special cfop per block counts only when its cst passes the test below, while the
        /// group's other cfops count directly. Counted rows get entrou_na_dot, then the totals go
        /// to the boxes.
        /// </summary>
        public void preencherDot()
        {
            // cst codes that let a block's special cfop count; characters 1–2 of cst are wrapped
            // in coi.cpt.ai() and searched here. Example: a cst of "ABC" is tested as "BC".
            string cst_dos_cfops_que_entram_na_dot = coi.cpt.cEg();

            foreach (dados_para_a_dot pd in lista_dados_para_a_dot)
            {
                #region ENTRADA
                // CFOPS DE ENTRADAS
                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Unflagged rows of this first character go to vjanCOMPRAS.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.at() && pd.pessoa_fisica == coi.cpt.E())
                    {
                        // Only the cfop from coi.cpt.CsW() needs the cst test; the group's other
                        // cfops count directly.
                        if (pd.cfop == coi.cpt.CsW())
                        {
                            if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                            {
                                vjanCOMPRAS = vjanCOMPRAS + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                            else
                            {
                                // Fallback for the special cfop: a cst part equal to coi.cpt.cEH()
                                // counts only when the row carries ICMS above zero.
                                if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                {
                                    vjanCOMPRAS = vjanCOMPRAS + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                            }
                        }
                        else
                        {
                            vjanCOMPRAS = vjanCOMPRAS + pd.valor;
                            pd.entrou_na_dot = coi.cpt.CP();
                        }
                    }
                }

                //SOMA PARA AS PESSOAS FISICAS 
                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Flagged rows of the same first character go to vjanATIVOIMOBILIZADO, leaving
                    // out the four codes that ImportacaoSpedFiscal also keeps out of the log.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.at() && pd.pessoa_fisica == coi.cpt.aN())
                    {
                        if (pd.cfop != coi.cpt.fk() && pd.cfop != coi.cpt.fm() && pd.cfop != coi.cpt.fn() && pd.cfop != coi.cpt.fp())
                        {
                            if (pd.cfop == coi.cpt.CsW())
                            {
                                if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                                {
                                    vjanATIVOIMOBILIZADO = vjanATIVOIMOBILIZADO + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                                else
                                {
                                    if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                    {
                                        vjanATIVOIMOBILIZADO = vjanATIVOIMOBILIZADO + pd.valor;
                                        pd.entrou_na_dot = coi.cpt.CP();
                                    }
                                }
                            }
                            else
                            {
                                vjanATIVOIMOBILIZADO = vjanATIVOIMOBILIZADO + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                        }
                    }
                }


                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Rows starting with coi.cpt.fi() go to vjanDEVOLUCAO whatever their person
                    // flag, with coi.cpt.Csw() as the cst-tested code.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.fi())
                    {
                        if (pd.cfop == coi.cpt.Csw())
                        {
                            if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                            {
                                vjanDEVOLUCAO = vjanDEVOLUCAO + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                            else
                            {
                                if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                {
                                    vjanDEVOLUCAO = vjanDEVOLUCAO + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                            }
                        }
                        else
                        {
                            vjanDEVOLUCAO = vjanDEVOLUCAO + pd.valor;
                            pd.entrou_na_dot = coi.cpt.CP();
                        }
                    }

                }


                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Rows starting with coi.cpt.fJ() go to vjanTRANSFERENCIA, with coi.cpt.cEI()
                    // as the cst-tested code.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.fJ())
                    {
                        if (pd.cfop == coi.cpt.cEI())
                        {
                            if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                            {
                                vjanTRANSFERENCIA = vjanTRANSFERENCIA + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                            else
                            {
                                if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                {
                                    vjanTRANSFERENCIA = vjanTRANSFERENCIA + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                            }
                        }
                        else
                        {
                            vjanTRANSFERENCIA = vjanTRANSFERENCIA + pd.valor;
                            pd.entrou_na_dot = coi.cpt.CP();
                        }
                    }
                }

                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Exit side: rows starting with coi.cpt.CTc() go to vdezVENDAS, with
                    // coi.cpt.CyQ() as the cst-tested code.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.CTc())
                    {
                        if (pd.cfop == coi.cpt.CyQ())
                        {
                            if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                            {
                                vdezVENDAS = vdezVENDAS + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                            else
                            {
                                if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                {
                                    vdezVENDAS = vdezVENDAS + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                            }
                        }
                        else
                        {
                            vdezVENDAS = vdezVENDAS + pd.valor;
                            pd.entrou_na_dot = coi.cpt.CP();
                        }
                    }
                }

                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Rows starting with coi.cpt.CTD() go to vdezTRANSFERENCIA, with coi.cpt.Cyq()
                    // as the cst-tested code.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.CTD())
                    {
                        if (pd.cfop == coi.cpt.Cyq())
                        {
                            if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                            {
                                vdezTRANSFERENCIA = vdezTRANSFERENCIA + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                            else
                            {
                                if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                {
                                    vdezTRANSFERENCIA = vdezTRANSFERENCIA + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                            }
                        }
                        else
                        {
                            vdezTRANSFERENCIA = vdezTRANSFERENCIA + pd.valor;
                            pd.entrou_na_dot = coi.cpt.CP();
                        }
                    }
                }

                if (!CFOPS_que_nao_entra_na_DOT_2024.Contains(coi.cpt.ai() + pd.cfop + coi.cpt.ai()))
                {
                    // Rows starting with coi.cpt.CTd() go to vdezSAIDAEXP; here both coi.cpt.cEi()
                    // and coi.cpt.cEJ() need the cst test.
                    if (pd.cfop.Substring(0, 1) == coi.cpt.CTd())
                    {
                        if (pd.cfop == coi.cpt.cEi() || pd.cfop == coi.cpt.cEJ())
                        {
                            if (cst_dos_cfops_que_entram_na_dot.Contains(coi.cpt.ai() + pd.cst.Substring(1, 2) + coi.cpt.ai()))
                            {
                                vdezSAIDAEXP = vdezSAIDAEXP + pd.valor;
                                pd.entrou_na_dot = coi.cpt.CP();
                            }
                            else
                            {
                                if (pd.cst.Substring(1, 2) == coi.cpt.cEH() && pd.icms > 0)
                                {
                                    vdezSAIDAEXP = vdezSAIDAEXP + pd.valor;
                                    pd.entrou_na_dot = coi.cpt.CP();
                                }
                            }
                        }
                        else
                        {
                            vdezSAIDAEXP = vdezSAIDAEXP + pd.valor;
                            pd.entrou_na_dot = coi.cpt.CP();
                        }
                    }
                }
                #endregion

            }

            // Each accumulator goes to its box with format coi.cpt.HH(); the opening inventory box
            // is rewritten with the value ImportacaoSpedFiscal already placed there.
            txt_dez_entrados_4.Text = vjanIMORBENS.ToString(coi.cpt.HH());
            txt_fev_entrados_5.Text = vjanCOMPRAS.ToString(coi.cpt.HH());
            txt_mar_entrados_6.Text = vjanDEMAISQUEENTRAM.ToString(coi.cpt.HH());
            txt_abr_entrados_7.Text = vjanATIVOIMOBILIZADO.ToString(coi.cpt.HH());
            txt_mai_entrados_8.Text = vjanDEVOLUCAO.ToString(coi.cpt.HH());
            txt_jun_entrados_9.Text = vjanTRANSFERENCIA.ToString(coi.cpt.HH());

            // Entry total sums the six entry accumulators, the opening inventory included.
            vjanTOTAL = vjanIMORBENS + vjanCOMPRAS + vjanDEMAISQUEENTRAM + vjanATIVOIMOBILIZADO + vjanDEVOLUCAO + vjanTRANSFERENCIA;
            TXT_JULHO_TOTAL_ENTRADA_11.Text = vjanTOTAL.ToString(coi.cpt.HH());

            txt_dez_saida_12.Text = vdezVENDAS.ToString(coi.cpt.HH());
            txt_nov_saida_14.Text = vdezTRANSFERENCIA.ToString(coi.cpt.HH());
            txt_out_saida_16.Text = vdezSAIDAEXP.ToString(coi.cpt.HH());
            txt_set_saida_18.Text = vdezSUSPENSAODESTADO.ToString(coi.cpt.HH());

            // Exit total includes the closing inventory value.
            vdezTOTAL = vdezVENDAS + vdezTRANSFERENCIA + vdezSAIDAEXP + vdezSUSPENSAODESTADO;
            TXT_AGOSTO_TOTAL_SAIDA_21.Text = vdezTOTAL.ToString(coi.cpt.HH());

            // Exits minus entries. Example: entries of 1000 and exits of 1500 give 500; larger
            // entries give a negative result.
            txt_jan_dif_22.Text = (vdezTOTAL - vjanTOTAL).ToString(coi.cpt.HH());
        }


        /// <summary>
        /// InitializeComponent wires this handler to btn_mostrar_valores.
        /// </summary>
        private void btn_exportar_Click(object sender, EventArgs e)
        {
            ExportarDot();
        }

        /// <summary>
        /// Builds the export from what the labels and boxes show at click time, so values edited by
        /// hand in the boxes are exported as edited.
        /// </summary>
        public void ExportarDot()
        {

            // Competência text as formatted from field 10 of the last counted file.
            string ano = lbl_3_competencia.Text;
            string cnpj = lbl_5_cnpj_empresa.Text;
            string nomecliente = lbl_1_empresa.Text;

            string reg = coi.cpt.cEj();
            string tipo = coi.cpt.cEK();
            string ie = coi.cpt.Hf();
            string razaosocial = coi.cpt.cEk();
            string uf = coi.cpt.CSD();
            string referencia = InicialDOT.ToString(coi.cpt.cEL());
            string referencia2 = FinalDOT.ToString(coi.cpt.cEL());
            // The origin field takes only the digits of the municipality label, the same filter
            // the import click handler checks.
            string camposomentenumero = new string(lbl_2_municipio.Text.Where(char.IsDigit).ToArray());
            string codori = camposomentenumero;
            string codep1 = coi.cpt.at();
            string zerar = coi.cpt.E();

            // Each box is normalized by removing coi.cpt.aD(), coi.cpt.cEl() and coi.cpt.aA(),
            // then replacing coi.cpt.Dx() with coi.cpt.aA(); the removal of coi.cpt.aA() must come
            // before that last replace, or the separator it inserts would be stripped again.
            string codep2J = txt_dez_entrados_4.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2V = txt_fev_entrados_5.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2T = txt_mar_entrados_6.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2DV = txt_abr_entrados_7.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2TR = txt_mai_entrados_8.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2IMOB = txt_jun_entrados_9.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());

            string codep2P = txt_dez_saida_12.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2S = txt_nov_saida_14.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2Q = txt_out_saida_16.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());
            string codep2TS = txt_set_saida_18.Text.Replace(coi.cpt.aD(), coi.cpt.E()).Replace(coi.cpt.cEl(), coi.cpt.E()).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.Dx(), coi.cpt.aA());

            // These value fields are written with the fixed value from coi.cpt.DX() rather than
            // from the form.
            string codep4S = coi.cpt.DX();
            string codep5s = coi.cpt.DX();
            string codep6s = coi.cpt.DX();
            string codep7s = coi.cpt.DX();
            string codep8s = coi.cpt.DX();
            string codep9s = coi.cpt.DX();
            string codep10s = coi.cpt.DX();

            string codep11E1 = coi.cpt.E();

            // Each line is a fixed prefix, a value and a fixed suffix, appended in a fixed order.
            System.Text.StringBuilder conteudo = new System.Text.StringBuilder();
            #region   USAR TEXTO PARA EXPORTAR
            conteudo.AppendLine(coi.cpt.cEM());
            conteudo.AppendLine(coi.cpt.cEm());
            conteudo.AppendLine(coi.cpt.cEN());
            conteudo.AppendLine(coi.cpt.cEn());
            conteudo.AppendLine(coi.cpt.cEO() + ano + coi.cpt.cEo());
            conteudo.AppendLine(coi.cpt.cEP() + cnpj + coi.cpt.cEp());
            conteudo.AppendLine(coi.cpt.cEQ() + nomecliente + coi.cpt.cEq());
            conteudo.AppendLine(coi.cpt.cER() + reg + coi.cpt.cEr());
            conteudo.AppendLine(coi.cpt.cES() + tipo + coi.cpt.cEs());
            conteudo.AppendLine(coi.cpt.cET() + ie + coi.cpt.cEt());
            conteudo.AppendLine(coi.cpt.cEU() + razaosocial + coi.cpt.cEu());
            conteudo.AppendLine(coi.cpt.cEV() + uf + coi.cpt.cEv());
            conteudo.AppendLine(coi.cpt.cEW());
            conteudo.AppendLine(coi.cpt.cEw());
            conteudo.AppendLine(coi.cpt.cEX());
            conteudo.AppendLine(coi.cpt.cEx() + ano + coi.cpt.cEo());
            conteudo.AppendLine(coi.cpt.cEY() + referencia + coi.cpt.cEy());
            conteudo.AppendLine(coi.cpt.cEZ() + referencia2 + coi.cpt.cEz());
            conteudo.AppendLine(coi.cpt.ceA() + codori + coi.cpt.cea());
            conteudo.AppendLine(coi.cpt.ceB() + codep1 + coi.cpt.ceb());
            conteudo.AppendLine(coi.cpt.ceC() + zerar + coi.cpt.cec());
            conteudo.AppendLine(coi.cpt.ceD() + codep2J + coi.cpt.ced());
            conteudo.AppendLine(coi.cpt.ceE() + codep2V + coi.cpt.cee());
            conteudo.AppendLine(coi.cpt.ceF() + codep2T + coi.cpt.cef());
            conteudo.AppendLine(coi.cpt.ceG() + codep2DV + coi.cpt.ceg());
            conteudo.AppendLine(coi.cpt.ceH() + codep2TR + coi.cpt.ceh());
            conteudo.AppendLine(coi.cpt.ceI() + codep2IMOB + coi.cpt.cei());
            conteudo.AppendLine(coi.cpt.ceJ() + codep2P + coi.cpt.cej());
            conteudo.AppendLine(coi.cpt.ceK() + codep2S + coi.cpt.cek());
            conteudo.AppendLine(coi.cpt.ceL() + codep2Q + coi.cpt.cel());
            conteudo.AppendLine(coi.cpt.ceM() + codep2TS + coi.cpt.cem());
            conteudo.AppendLine(coi.cpt.ceN() + codep4S + coi.cpt.cen());
            conteudo.AppendLine(coi.cpt.ceO() + codep5s + coi.cpt.ceo());
            conteudo.AppendLine(coi.cpt.ceP() + codep6s + coi.cpt.cep());
            conteudo.AppendLine(coi.cpt.ceQ() + codep7s + coi.cpt.ceq());
            conteudo.AppendLine(coi.cpt.ceR() + codep8s + coi.cpt.cer());
            conteudo.AppendLine(coi.cpt.ceS() + codep9s + coi.cpt.ces());
            conteudo.AppendLine(coi.cpt.ceT() + codep10s + coi.cpt.cet());
            conteudo.AppendLine(coi.cpt.ceU() + codep11E1 + coi.cpt.ceu());
            conteudo.AppendLine(coi.cpt.ceV());
            conteudo.AppendLine(coi.cpt.cev());
            conteudo.AppendLine(coi.cpt.ceW());
            conteudo.AppendLine(coi.cpt.cew());
            #endregion

            // File name joins local, the declarant, the competência, both window bounds and the
            // current time formatted by coi.cpt.cdK(); with append: true an existing file of that
            // name is extended, not replaced. Written with Encoding.Default.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(local + coi.cpt.ceX() + lbl_5_cnpj_empresa.Text + coi.cpt.aB() + lbl_3_competencia.Text + coi.cpt.ac() + InicialDOT.ToString(coi.cpt.cex()) + coi.cpt.aB() + FinalDOT.ToString(coi.cpt.cex()) + coi.cpt.aB() + DateTime.Now.ToString(coi.cpt.cdK()) + coi.cpt.hY(), append: true, System.Text.Encoding.Default))
            {
                file.WriteLine(conteudo.ToString());
            }
            // Shown after the writer is disposed, so the file is flushed and closed first.
            MessageBox.Show(coi.cpt.ceY(), coi.cpt.af());


        }
        /// <summary>
        /// Restores the initial screen state and zeroes the accumulators; lista_dados_para_a_dot
        /// and meses_capturados are left to the click handler and Leitura_dos_arquivos, which clear
        /// them.
        /// </summary>
        public void ZerarCampos()
        {
            // Labels go back to coi.cpt.CF(), the text InitializeComponent gives them.
            lbl_1_empresa.Text = coi.cpt.CF();
            lbl_3_competencia.Text = coi.cpt.CF();
            lbl_6_referencia.Text = coi.cpt.CF();
            lbl_5_cnpj_empresa.Text = coi.cpt.CF();
            lbl_2_municipio.Text = coi.cpt.CF();

            // The two inventory boxes return to coi.cpt.DL(), their designer text, and the other
            // boxes to coi.cpt.E().
            txt_dez_entrados_4.Text = coi.cpt.DL();
            txt_fev_entrados_5.Text = coi.cpt.E();
            txt_mar_entrados_6.Text = coi.cpt.E();
            txt_abr_entrados_7.Text = coi.cpt.E();
            txt_mai_entrados_8.Text = coi.cpt.E();
            txt_jun_entrados_9.Text = coi.cpt.E();
            TXT_JULHO_TOTAL_ENTRADA_11.Text = coi.cpt.E();
            txt_dez_saida_12.Text = coi.cpt.E();
            txt_nov_saida_14.Text = coi.cpt.E();
            txt_out_saida_16.Text = coi.cpt.E();
            txt_set_saida_18.Text = coi.cpt.DL();
            TXT_AGOSTO_TOTAL_SAIDA_21.Text = coi.cpt.E();
            txt_jan_dif_22.Text = coi.cpt.E();

             vjanCOMPRAS = 0;
             vjanDEVOLUCAO = 0;
             vjanTRANSFERENCIA = 0;
             vjanIMORBENS = 0;
             vjanATIVOIMOBILIZADO = 0;
             vjanDEMAISQUEENTRAM = 0;
             vjanTOTAL = 0;

             vdezVENDAS = 0;
             vdezSUSPENSAODESTADO = 0;
             vdezTRANSFERENCIA = 0;
             vdezSAIDAEXP = 0;
             vdezTOTAL = 0;

             vdifentradaesaida = 0;
        }

        /// <summary>
        /// For each direct subfolder of the folder from coi.cpt.cey(), counts files matching
        /// coi.cpt.CVR() at that level only and shows a message for each folder whose count is not
        /// exactly 12; a missing parent folder returns at once.
        /// </summary>
        public void percorrereverificar()
        {
            string pastaPai = coi.cpt.cey();

            if (!Directory.Exists(pastaPai))
                return;

            // 2. Obtém os nomes (ou caminhos) de todas as subpastas
            string[] subpastas = Directory.GetDirectories(pastaPai);

            // 3. Percorre cada subpasta para verificar sua quantidade de .rar
            foreach (string subpasta in subpastas)
            {
                // Conta quantos arquivos .rar existem apenas NO NÍVEL ATUAL da subpasta
                int quantidadeRar = Directory.EnumerateFiles(subpasta, coi.cpt.CVR()).Count();

                // The coi.cpt.ceZ() format receives the folder name as argument 0 and the count as
                // argument 1. Example: a folder holding 11 matching files produces a message with
                // its name and 11.
                if (quantidadeRar != 12)
                {
                    // Exibe uma MessageBox caso a contagem não seja exatamente 12
                    MessageBox.Show(string.Format(coi.cpt.ceZ(), Path.GetFileName(subpasta), quantidadeRar));
                }
            }
        }
        #endregion

        #region CÓDIGO GERADO PELO DESIGNER

        /// <summary>
        /// Container for designer components, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when disposing is true, then the base form.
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
        /// Creates and lays out the controls; besides layout it wires btn_importar_speds to the
        /// import handler, btn_mostrar_valores to btn_exportar_Click, and Load to the handler that
        /// sets local.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDOT_busca_dos_valores_pelo_o_SPED));
            this.lbl_dez_entrados_4 = new System.Windows.Forms.Label();
            this.txt_dez_entrados_4 = new System.Windows.Forms.TextBox();
            this.lbl_total_entrada_11 = new System.Windows.Forms.Label();
            this.TXT_JULHO_TOTAL_ENTRADA_11 = new System.Windows.Forms.TextBox();
            this.lbl_jun_entrados_9 = new System.Windows.Forms.Label();
            this.txt_jun_entrados_9 = new System.Windows.Forms.TextBox();
            this.lbl_mai_entrados_8 = new System.Windows.Forms.Label();
            this.txt_mai_entrados_8 = new System.Windows.Forms.TextBox();
            this.lbl_abr_entrados_7 = new System.Windows.Forms.Label();
            this.txt_abr_entrados_7 = new System.Windows.Forms.TextBox();
            this.lbl_mar_entrados_6 = new System.Windows.Forms.Label();
            this.txt_mar_entrados_6 = new System.Windows.Forms.TextBox();
            this.lbl_fev_entrados_5 = new System.Windows.Forms.Label();
            this.txt_fev_entrados_5 = new System.Windows.Forms.TextBox();
            this.lbl_jan_dif_22 = new System.Windows.Forms.Label();
            this.txt_jan_dif_22 = new System.Windows.Forms.TextBox();
            this.lbl_total_saida_21 = new System.Windows.Forms.Label();
            this.TXT_AGOSTO_TOTAL_SAIDA_21 = new System.Windows.Forms.TextBox();
            this.lbl_set_saida_18 = new System.Windows.Forms.Label();
            this.txt_set_saida_18 = new System.Windows.Forms.TextBox();
            this.lbl_out_saida_16 = new System.Windows.Forms.Label();
            this.txt_out_saida_16 = new System.Windows.Forms.TextBox();
            this.lbl_nov_saida_14 = new System.Windows.Forms.Label();
            this.txt_nov_saida_14 = new System.Windows.Forms.TextBox();
            this.lbl_dez_saida_12 = new System.Windows.Forms.Label();
            this.txt_dez_saida_12 = new System.Windows.Forms.TextBox();
            this.txt_speds_atual = new System.Windows.Forms.TextBox();
            this.lbl_speds_atual = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_importar_speds = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lbl_titulo_empresa = new System.Windows.Forms.Label();
            this.lbl_1_empresa = new System.Windows.Forms.Label();
            this.lbl_3_competencia = new System.Windows.Forms.Label();
            this.lbl_titulo_competencia = new System.Windows.Forms.Label();
            this.lbl_6_referencia = new System.Windows.Forms.Label();
            this.lbl_titulo_referencia = new System.Windows.Forms.Label();
            this.btn_mostrar_valores = new System.Windows.Forms.Button();
            this.lbl_5_cnpj_empresa = new System.Windows.Forms.Label();
            this.lbl_titulo_cnpj = new System.Windows.Forms.Label();
            this.lbl_2_municipio = new System.Windows.Forms.Label();
            this.lbl_titulo_municipio = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_dez_entrados_4
            // 
            this.lbl_dez_entrados_4.AutoSize = true;
            this.lbl_dez_entrados_4.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dez_entrados_4.Location = new System.Drawing.Point(320, 189);
            this.lbl_dez_entrados_4.Name = coi.cpt.cez();
            this.lbl_dez_entrados_4.Size = new System.Drawing.Size(111, 15);
            this.lbl_dez_entrados_4.TabIndex = 24;
            this.lbl_dez_entrados_4.Text = coi.cpt.cFA();
            // 
            // txt_dez_entrados_4
            // 
            this.txt_dez_entrados_4.Location = new System.Drawing.Point(437, 188);
            this.txt_dez_entrados_4.Name = coi.cpt.cFa();
            this.txt_dez_entrados_4.Size = new System.Drawing.Size(183, 20);
            this.txt_dez_entrados_4.TabIndex = 25;
            this.txt_dez_entrados_4.Text = coi.cpt.DL();
            // 
            // lbl_total_entrada_11
            // 
            this.lbl_total_entrada_11.AutoSize = true;
            this.lbl_total_entrada_11.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_total_entrada_11.Location = new System.Drawing.Point(282, 357);
            this.lbl_total_entrada_11.Name = coi.cpt.cFB();
            this.lbl_total_entrada_11.Size = new System.Drawing.Size(149, 15);
            this.lbl_total_entrada_11.TabIndex = 160;
            this.lbl_total_entrada_11.Text = coi.cpt.cFb();
            // 
            // TXT_JULHO_TOTAL_ENTRADA_11
            // 
            this.TXT_JULHO_TOTAL_ENTRADA_11.Location = new System.Drawing.Point(437, 357);
            this.TXT_JULHO_TOTAL_ENTRADA_11.Name = coi.cpt.cFC();
            this.TXT_JULHO_TOTAL_ENTRADA_11.Size = new System.Drawing.Size(183, 20);
            this.TXT_JULHO_TOTAL_ENTRADA_11.TabIndex = 161;
            // 
            // lbl_jun_entrados_9
            // 
            this.lbl_jun_entrados_9.AutoSize = true;
            this.lbl_jun_entrados_9.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_jun_entrados_9.Location = new System.Drawing.Point(62, 331);
            this.lbl_jun_entrados_9.Name = coi.cpt.BY();
            this.lbl_jun_entrados_9.Size = new System.Drawing.Size(369, 15);
            this.lbl_jun_entrados_9.TabIndex = 158;
            this.lbl_jun_entrados_9.Text = coi.cpt.cFc();
            // 
            // txt_jun_entrados_9
            // 
            this.txt_jun_entrados_9.Location = new System.Drawing.Point(437, 331);
            this.txt_jun_entrados_9.Name = coi.cpt.cFD();
            this.txt_jun_entrados_9.Size = new System.Drawing.Size(183, 20);
            this.txt_jun_entrados_9.TabIndex = 159;
            // 
            // lbl_mai_entrados_8
            // 
            this.lbl_mai_entrados_8.AutoSize = true;
            this.lbl_mai_entrados_8.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_mai_entrados_8.Location = new System.Drawing.Point(98, 305);
            this.lbl_mai_entrados_8.Name = coi.cpt.cFd();
            this.lbl_mai_entrados_8.Size = new System.Drawing.Size(333, 15);
            this.lbl_mai_entrados_8.TabIndex = 156;
            this.lbl_mai_entrados_8.Text = coi.cpt.cFE();
            // 
            // txt_mai_entrados_8
            // 
            this.txt_mai_entrados_8.Location = new System.Drawing.Point(437, 305);
            this.txt_mai_entrados_8.Name = coi.cpt.cFe();
            this.txt_mai_entrados_8.Size = new System.Drawing.Size(183, 20);
            this.txt_mai_entrados_8.TabIndex = 157;
            // 
            // lbl_abr_entrados_7
            // 
            this.lbl_abr_entrados_7.AutoSize = true;
            this.lbl_abr_entrados_7.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_abr_entrados_7.Location = new System.Drawing.Point(77, 279);
            this.lbl_abr_entrados_7.Name = coi.cpt.cFF();
            this.lbl_abr_entrados_7.Size = new System.Drawing.Size(354, 15);
            this.lbl_abr_entrados_7.TabIndex = 154;
            this.lbl_abr_entrados_7.Text = coi.cpt.cFf();
            // 
            // txt_abr_entrados_7
            // 
            this.txt_abr_entrados_7.Location = new System.Drawing.Point(437, 279);
            this.txt_abr_entrados_7.Name = coi.cpt.cFG();
            this.txt_abr_entrados_7.Size = new System.Drawing.Size(183, 20);
            this.txt_abr_entrados_7.TabIndex = 155;
            // 
            // lbl_mar_entrados_6
            // 
            this.lbl_mar_entrados_6.AutoSize = true;
            this.lbl_mar_entrados_6.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_mar_entrados_6.Location = new System.Drawing.Point(215, 256);
            this.lbl_mar_entrados_6.Name = coi.cpt.cFg();
            this.lbl_mar_entrados_6.Size = new System.Drawing.Size(216, 15);
            this.lbl_mar_entrados_6.TabIndex = 152;
            this.lbl_mar_entrados_6.Text = coi.cpt.cFH();
            // 
            // txt_mar_entrados_6
            // 
            this.txt_mar_entrados_6.Location = new System.Drawing.Point(437, 256);
            this.txt_mar_entrados_6.Name = coi.cpt.cFh();
            this.txt_mar_entrados_6.Size = new System.Drawing.Size(183, 20);
            this.txt_mar_entrados_6.TabIndex = 153;
            // 
            // lbl_fev_entrados_5
            // 
            this.lbl_fev_entrados_5.AutoSize = true;
            this.lbl_fev_entrados_5.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_fev_entrados_5.Location = new System.Drawing.Point(11, 232);
            this.lbl_fev_entrados_5.Name = coi.cpt.cFI();
            this.lbl_fev_entrados_5.Size = new System.Drawing.Size(420, 15);
            this.lbl_fev_entrados_5.TabIndex = 150;
            this.lbl_fev_entrados_5.Text = coi.cpt.cFi();
            // 
            // txt_fev_entrados_5
            // 
            this.txt_fev_entrados_5.Location = new System.Drawing.Point(437, 232);
            this.txt_fev_entrados_5.Name = coi.cpt.cFJ();
            this.txt_fev_entrados_5.Size = new System.Drawing.Size(183, 20);
            this.txt_fev_entrados_5.TabIndex = 151;
            // 
            // lbl_jan_dif_22
            // 
            this.lbl_jan_dif_22.AutoSize = true;
            this.lbl_jan_dif_22.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_jan_dif_22.Location = new System.Drawing.Point(87, 539);
            this.lbl_jan_dif_22.Name = coi.cpt.cFj();
            this.lbl_jan_dif_22.Size = new System.Drawing.Size(344, 15);
            this.lbl_jan_dif_22.TabIndex = 172;
            this.lbl_jan_dif_22.Text = coi.cpt.cFK();
            // 
            // txt_jan_dif_22
            // 
            this.txt_jan_dif_22.Location = new System.Drawing.Point(437, 534);
            this.txt_jan_dif_22.Name = coi.cpt.cFk();
            this.txt_jan_dif_22.Size = new System.Drawing.Size(183, 20);
            this.txt_jan_dif_22.TabIndex = 173;
            // 
            // lbl_total_saida_21
            // 
            this.lbl_total_saida_21.AutoSize = true;
            this.lbl_total_saida_21.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_total_saida_21.Location = new System.Drawing.Point(295, 508);
            this.lbl_total_saida_21.Name = coi.cpt.cFL();
            this.lbl_total_saida_21.Size = new System.Drawing.Size(136, 15);
            this.lbl_total_saida_21.TabIndex = 170;
            this.lbl_total_saida_21.Text = coi.cpt.cFl();
            // 
            // TXT_AGOSTO_TOTAL_SAIDA_21
            // 
            this.TXT_AGOSTO_TOTAL_SAIDA_21.Location = new System.Drawing.Point(437, 508);
            this.TXT_AGOSTO_TOTAL_SAIDA_21.Name = coi.cpt.cFM();
            this.TXT_AGOSTO_TOTAL_SAIDA_21.Size = new System.Drawing.Size(183, 20);
            this.TXT_AGOSTO_TOTAL_SAIDA_21.TabIndex = 171;
            // 
            // lbl_set_saida_18
            // 
            this.lbl_set_saida_18.AutoSize = true;
            this.lbl_set_saida_18.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_set_saida_18.Location = new System.Drawing.Point(329, 482);
            this.lbl_set_saida_18.Name = coi.cpt.cFm();
            this.lbl_set_saida_18.Size = new System.Drawing.Size(102, 15);
            this.lbl_set_saida_18.TabIndex = 168;
            this.lbl_set_saida_18.Text = coi.cpt.cFN();
            // 
            // txt_set_saida_18
            // 
            this.txt_set_saida_18.Location = new System.Drawing.Point(437, 482);
            this.txt_set_saida_18.Name = coi.cpt.cFn();
            this.txt_set_saida_18.Size = new System.Drawing.Size(183, 20);
            this.txt_set_saida_18.TabIndex = 169;
            this.txt_set_saida_18.Text = coi.cpt.DL();
            // 
            // lbl_out_saida_16
            // 
            this.lbl_out_saida_16.AutoSize = true;
            this.lbl_out_saida_16.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_out_saida_16.Location = new System.Drawing.Point(277, 456);
            this.lbl_out_saida_16.Name = coi.cpt.cFO();
            this.lbl_out_saida_16.Size = new System.Drawing.Size(154, 15);
            this.lbl_out_saida_16.TabIndex = 166;
            this.lbl_out_saida_16.Text = coi.cpt.cFo();
            // 
            // txt_out_saida_16
            // 
            this.txt_out_saida_16.Location = new System.Drawing.Point(437, 456);
            this.txt_out_saida_16.Name = coi.cpt.cFP();
            this.txt_out_saida_16.Size = new System.Drawing.Size(183, 20);
            this.txt_out_saida_16.TabIndex = 167;
            // 
            // lbl_nov_saida_14
            // 
            this.lbl_nov_saida_14.AutoSize = true;
            this.lbl_nov_saida_14.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_nov_saida_14.Location = new System.Drawing.Point(87, 430);
            this.lbl_nov_saida_14.Name = coi.cpt.cFp();
            this.lbl_nov_saida_14.Size = new System.Drawing.Size(344, 15);
            this.lbl_nov_saida_14.TabIndex = 164;
            this.lbl_nov_saida_14.Text = coi.cpt.cFQ();
            // 
            // txt_nov_saida_14
            // 
            this.txt_nov_saida_14.Location = new System.Drawing.Point(437, 430);
            this.txt_nov_saida_14.Name = coi.cpt.cFq();
            this.txt_nov_saida_14.Size = new System.Drawing.Size(183, 20);
            this.txt_nov_saida_14.TabIndex = 165;
            // 
            // lbl_dez_saida_12
            // 
            this.lbl_dez_saida_12.AutoSize = true;
            this.lbl_dez_saida_12.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dez_saida_12.Location = new System.Drawing.Point(154, 409);
            this.lbl_dez_saida_12.Name = coi.cpt.cFR();
            this.lbl_dez_saida_12.Size = new System.Drawing.Size(277, 15);
            this.lbl_dez_saida_12.TabIndex = 162;
            this.lbl_dez_saida_12.Text = coi.cpt.cFr();
            // 
            // txt_dez_saida_12
            // 
            this.txt_dez_saida_12.Location = new System.Drawing.Point(437, 404);
            this.txt_dez_saida_12.Name = coi.cpt.cFS();
            this.txt_dez_saida_12.Size = new System.Drawing.Size(183, 20);
            this.txt_dez_saida_12.TabIndex = 163;
            // 
            // txt_speds_atual
            // 
            this.txt_speds_atual.Location = new System.Drawing.Point(202, 13);
            this.txt_speds_atual.Margin = new System.Windows.Forms.Padding(4);
            this.txt_speds_atual.Name = coi.cpt.cDE();
            this.txt_speds_atual.Size = new System.Drawing.Size(418, 20);
            this.txt_speds_atual.TabIndex = 198;
            // 
            // lbl_speds_atual
            // 
            this.lbl_speds_atual.AutoSize = true;
            this.lbl_speds_atual.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_speds_atual.Location = new System.Drawing.Point(119, 14);
            this.lbl_speds_atual.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_speds_atual.Name = coi.cpt.BS();
            this.lbl_speds_atual.Size = new System.Drawing.Size(75, 15);
            this.lbl_speds_atual.TabIndex = 197;
            this.lbl_speds_atual.Text = coi.cpt.CXs();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_importar_speds});
            this.toolStrip1.Location = new System.Drawing.Point(624, 13);
            this.toolStrip1.Name = coi.cpt.ba();
            this.toolStrip1.Size = new System.Drawing.Size(57, 25);
            this.toolStrip1.TabIndex = 199;
            this.toolStrip1.Text = coi.cpt.ba();
            // 
            // btn_importar_speds
            // 
            this.btn_importar_speds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_importar_speds.Image = ((System.Drawing.Image)(resources.GetObject(coi.cpt.cDD())));
            this.btn_importar_speds.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_importar_speds.Name = coi.cpt.cDd();
            this.btn_importar_speds.Size = new System.Drawing.Size(23, 22);
            this.btn_importar_speds.Click += new System.EventHandler(this.btn_importar_speds_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = coi.cpt.dV();
            // 
            // lbl_titulo_empresa
            // 
            this.lbl_titulo_empresa.AutoSize = true;
            this.lbl_titulo_empresa.Font = new System.Drawing.Font(coi.cpt.aw(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titulo_empresa.Location = new System.Drawing.Point(86, 45);
            this.lbl_titulo_empresa.Name = coi.cpt.Bq();
            this.lbl_titulo_empresa.Size = new System.Drawing.Size(93, 16);
            this.lbl_titulo_empresa.TabIndex = 200;
            this.lbl_titulo_empresa.Text = coi.cpt.cFs();
            // 
            // lbl_1_empresa
            // 
            this.lbl_1_empresa.AutoSize = true;
            this.lbl_1_empresa.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_1_empresa.Location = new System.Drawing.Point(185, 46);
            this.lbl_1_empresa.Name = coi.cpt.cFT();
            this.lbl_1_empresa.Size = new System.Drawing.Size(12, 15);
            this.lbl_1_empresa.TabIndex = 201;
            this.lbl_1_empresa.Text = coi.cpt.CF();
            // 
            // lbl_3_competencia
            // 
            this.lbl_3_competencia.AutoSize = true;
            this.lbl_3_competencia.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_3_competencia.Location = new System.Drawing.Point(185, 74);
            this.lbl_3_competencia.Name = coi.cpt.cFt();
            this.lbl_3_competencia.Size = new System.Drawing.Size(12, 15);
            this.lbl_3_competencia.TabIndex = 203;
            this.lbl_3_competencia.Text = coi.cpt.CF();
            // 
            // lbl_titulo_competencia
            // 
            this.lbl_titulo_competencia.AutoSize = true;
            this.lbl_titulo_competencia.Font = new System.Drawing.Font(coi.cpt.aw(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titulo_competencia.Location = new System.Drawing.Point(40, 73);
            this.lbl_titulo_competencia.Name = coi.cpt.Bo();
            this.lbl_titulo_competencia.Size = new System.Drawing.Size(139, 16);
            this.lbl_titulo_competencia.TabIndex = 202;
            this.lbl_titulo_competencia.Text = coi.cpt.cFU();
            // 
            // lbl_6_referencia
            // 
            this.lbl_6_referencia.AutoSize = true;
            this.lbl_6_referencia.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_6_referencia.Location = new System.Drawing.Point(185, 103);
            this.lbl_6_referencia.Name = coi.cpt.cFu();
            this.lbl_6_referencia.Size = new System.Drawing.Size(12, 15);
            this.lbl_6_referencia.TabIndex = 205;
            this.lbl_6_referencia.Text = coi.cpt.CF();
            // 
            // lbl_titulo_referencia
            // 
            this.lbl_titulo_referencia.AutoSize = true;
            this.lbl_titulo_referencia.Font = new System.Drawing.Font(coi.cpt.aw(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titulo_referencia.Location = new System.Drawing.Point(11, 103);
            this.lbl_titulo_referencia.Name = coi.cpt.BX();
            this.lbl_titulo_referencia.Size = new System.Drawing.Size(168, 16);
            this.lbl_titulo_referencia.TabIndex = 204;
            this.lbl_titulo_referencia.Text = coi.cpt.cFV();
            // 
            // btn_mostrar_valores
            // 
            this.btn_mostrar_valores.Location = new System.Drawing.Point(536, 586);
            this.btn_mostrar_valores.Margin = new System.Windows.Forms.Padding(4);
            this.btn_mostrar_valores.Name = coi.cpt.jy();
            this.btn_mostrar_valores.Size = new System.Drawing.Size(84, 28);
            this.btn_mostrar_valores.TabIndex = 206;
            this.btn_mostrar_valores.Text = coi.cpt.hD();
            this.btn_mostrar_valores.UseVisualStyleBackColor = true;
            this.btn_mostrar_valores.Click += new System.EventHandler(this.btn_exportar_Click);
            // 
            // lbl_5_cnpj_empresa
            // 
            this.lbl_5_cnpj_empresa.AutoSize = true;
            this.lbl_5_cnpj_empresa.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_5_cnpj_empresa.Location = new System.Drawing.Point(186, 130);
            this.lbl_5_cnpj_empresa.Name = coi.cpt.cFv();
            this.lbl_5_cnpj_empresa.Size = new System.Drawing.Size(12, 15);
            this.lbl_5_cnpj_empresa.TabIndex = 208;
            this.lbl_5_cnpj_empresa.Text = coi.cpt.CF();
            // 
            // lbl_titulo_cnpj
            // 
            this.lbl_titulo_cnpj.AutoSize = true;
            this.lbl_titulo_cnpj.Font = new System.Drawing.Font(coi.cpt.aw(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titulo_cnpj.Location = new System.Drawing.Point(129, 129);
            this.lbl_titulo_cnpj.Name = coi.cpt.BN();
            this.lbl_titulo_cnpj.Size = new System.Drawing.Size(50, 16);
            this.lbl_titulo_cnpj.TabIndex = 207;
            this.lbl_titulo_cnpj.Text = coi.cpt.jS();
            // 
            // lbl_2_municipio
            // 
            this.lbl_2_municipio.AutoSize = true;
            this.lbl_2_municipio.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_2_municipio.Location = new System.Drawing.Point(186, 155);
            this.lbl_2_municipio.Name = coi.cpt.cFW();
            this.lbl_2_municipio.Size = new System.Drawing.Size(12, 15);
            this.lbl_2_municipio.TabIndex = 210;
            this.lbl_2_municipio.Text = coi.cpt.CF();
            // 
            // lbl_titulo_municipio
            // 
            this.lbl_titulo_municipio.AutoSize = true;
            this.lbl_titulo_municipio.Font = new System.Drawing.Font(coi.cpt.aw(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titulo_municipio.Location = new System.Drawing.Point(102, 154);
            this.lbl_titulo_municipio.Name = coi.cpt.Bu();
            this.lbl_titulo_municipio.Size = new System.Drawing.Size(77, 16);
            this.lbl_titulo_municipio.TabIndex = 209;
            this.lbl_titulo_municipio.Text = coi.cpt.cFw();
            // 
            // FrmDOT_busca_dos_valores_pelo_o_SPED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 631);
            this.Controls.Add(this.lbl_2_municipio);
            this.Controls.Add(this.lbl_titulo_municipio);
            this.Controls.Add(this.lbl_5_cnpj_empresa);
            this.Controls.Add(this.lbl_titulo_cnpj);
            this.Controls.Add(this.btn_mostrar_valores);
            this.Controls.Add(this.lbl_6_referencia);
            this.Controls.Add(this.lbl_titulo_referencia);
            this.Controls.Add(this.lbl_3_competencia);
            this.Controls.Add(this.lbl_titulo_competencia);
            this.Controls.Add(this.lbl_1_empresa);
            this.Controls.Add(this.lbl_titulo_empresa);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_speds_atual);
            this.Controls.Add(this.lbl_speds_atual);
            this.Controls.Add(this.lbl_jan_dif_22);
            this.Controls.Add(this.txt_jan_dif_22);
            this.Controls.Add(this.lbl_total_saida_21);
            this.Controls.Add(this.TXT_AGOSTO_TOTAL_SAIDA_21);
            this.Controls.Add(this.lbl_set_saida_18);
            this.Controls.Add(this.txt_set_saida_18);
            this.Controls.Add(this.lbl_out_saida_16);
            this.Controls.Add(this.txt_out_saida_16);
            this.Controls.Add(this.lbl_nov_saida_14);
            this.Controls.Add(this.txt_nov_saida_14);
            this.Controls.Add(this.lbl_dez_saida_12);
            this.Controls.Add(this.txt_dez_saida_12);
            this.Controls.Add(this.lbl_total_entrada_11);
            this.Controls.Add(this.TXT_JULHO_TOTAL_ENTRADA_11);
            this.Controls.Add(this.lbl_jun_entrados_9);
            this.Controls.Add(this.txt_jun_entrados_9);
            this.Controls.Add(this.lbl_mai_entrados_8);
            this.Controls.Add(this.txt_mai_entrados_8);
            this.Controls.Add(this.lbl_abr_entrados_7);
            this.Controls.Add(this.txt_abr_entrados_7);
            this.Controls.Add(this.lbl_mar_entrados_6);
            this.Controls.Add(this.txt_mar_entrados_6);
            this.Controls.Add(this.lbl_fev_entrados_5);
            this.Controls.Add(this.txt_fev_entrados_5);
            this.Controls.Add(this.lbl_dez_entrados_4);
            this.Controls.Add(this.txt_dez_entrados_4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(coi.cpt.M())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = coi.cpt.cFX();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = coi.cpt.cFx();
            this.Load += new System.EventHandler(this.FrmDOT_busca_dos_valores_pelo_o_SPED_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_dez_entrados_4;
        /// <summary>
        /// Opening inventory box, written by ImportacaoSpedFiscal and preencherDot and read by
        /// ExportarDot.
        /// </summary>
        private System.Windows.Forms.TextBox txt_dez_entrados_4;
        private System.Windows.Forms.Label lbl_total_entrada_11;
        private System.Windows.Forms.TextBox TXT_JULHO_TOTAL_ENTRADA_11;
        private System.Windows.Forms.Label lbl_jun_entrados_9;
        private System.Windows.Forms.TextBox txt_jun_entrados_9;
        private System.Windows.Forms.Label lbl_mai_entrados_8;
        private System.Windows.Forms.TextBox txt_mai_entrados_8;
        private System.Windows.Forms.Label lbl_abr_entrados_7;
        private System.Windows.Forms.TextBox txt_abr_entrados_7;
        private System.Windows.Forms.Label lbl_mar_entrados_6;
        private System.Windows.Forms.TextBox txt_mar_entrados_6;
        private System.Windows.Forms.Label lbl_fev_entrados_5;
        private System.Windows.Forms.TextBox txt_fev_entrados_5;
        private System.Windows.Forms.Label lbl_jan_dif_22;
        private System.Windows.Forms.TextBox txt_jan_dif_22;
        private System.Windows.Forms.Label lbl_total_saida_21;
        private System.Windows.Forms.TextBox TXT_AGOSTO_TOTAL_SAIDA_21;
        private System.Windows.Forms.Label lbl_set_saida_18;
        /// <summary>
        /// Closing inventory box, written from vdezSUSPENSAODESTADO and read by ExportarDot.
        /// </summary>
        private System.Windows.Forms.TextBox txt_set_saida_18;
        private System.Windows.Forms.Label lbl_out_saida_16;
        private System.Windows.Forms.TextBox txt_out_saida_16;
        private System.Windows.Forms.Label lbl_nov_saida_14;
        private System.Windows.Forms.TextBox txt_nov_saida_14;
        private System.Windows.Forms.Label lbl_dez_saida_12;
        private System.Windows.Forms.TextBox txt_dez_saida_12;
        /// <summary>
        /// Path box that Leitura_dos_arquivos reads to choose between folder and file; it may be
        /// masked with asterisks.
        /// </summary>
        public System.Windows.Forms.TextBox txt_speds_atual;
        private System.Windows.Forms.Label lbl_speds_atual;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_importar_speds;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lbl_titulo_empresa;
        private System.Windows.Forms.Label lbl_1_empresa;
        private System.Windows.Forms.Label lbl_3_competencia;
        private System.Windows.Forms.Label lbl_titulo_competencia;
        private System.Windows.Forms.Label lbl_6_referencia;
        private System.Windows.Forms.Label lbl_titulo_referencia;
        /// <summary>
        /// Enabled at each import and disabled when the municipality has no digits or fewer than 12
        /// periods were counted; its click runs the export.
        /// </summary>
        private System.Windows.Forms.Button btn_mostrar_valores;
        /// <summary>
        /// Read as the declarant lock before the second folder pass and as part of the export file
        /// name.
        /// </summary>
        private System.Windows.Forms.Label lbl_5_cnpj_empresa;
        private System.Windows.Forms.Label lbl_titulo_cnpj;
        /// <summary>
        /// Filled with code and name by the opening record; its digits feed the export's origin
        /// field.
        /// </summary>
        private System.Windows.Forms.Label lbl_2_municipio;
        private System.Windows.Forms.Label lbl_titulo_municipio;

        #endregion
    }
}
