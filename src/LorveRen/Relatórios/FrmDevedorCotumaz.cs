/*
 * Collects per-counterparty purchase and sale totals from tax text files into
 * lista_DevedorContumazValor and exports them to an Excel workbook. It also has helpers that
 * filter delimited text files, copy or prune folder trees and read XML into acesso_Dados. The
 * Excel button clears the list, then either takes one chosen file or walks a chosen folder
 * recursively. Arquivo_E_SPED classifies each file from its first six lines and routes it to
 * BuscarMovimentoSpedPIS (fixed-width records) or processar_arquivo (pipe-separated records); both
 * add entries to the shared list or increase existing ones. Registro_icms_EXCEL then writes
 * whatever the list holds to a new workbook under local and tries to open it. Load must run before
 * any path is built from local, and processar_arquivo matches only against what
 * TabelaDevedorContumaz has loaded, which the timer refreshes every 3000 ms.
 */
using Newtonsoft.Json;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
namespace LorveRen.Relatórios
{
    public partial class FrmDevedorCotumaz : Form
    {
        /// <summary>
        /// Shared data helper with three uses here: EncryptString transforms export columns A and
        /// B, listaEmpresas_receita is the lookup BuscarMovimentoSpedPIS uses to create new
        /// entries, and InserirEmail receives the fields read by Ler_XML_para_escrever.
        /// </summary>
        W_classes.Acesso_dados acesso_Dados = new W_classes.Acesso_dados();
        /// <summary>
        /// Holds lista_devedor_contumaz, whose cnpj_raiz values processar_arquivo compares with the
        /// first eight characters of each participant CNPJ. The timer tick reloads it, so a file is
        /// matched against whatever the last tick loaded; before the first load the match can find
        /// nothing.
        /// </summary>
        W_classes.Leitura_de_tabelas_sefaz_es TabelaDevedorContumaz = new W_classes.Leitura_de_tabelas_sefaz_es();
        /// <summary>
        /// Replaced in the Load handler by ResolveDataPath(), so methods that build paths from local must run
        /// after Load.
        /// </summary>
        public string local = coi.cpt.E();

        public FrmDevedorCotumaz()
        {
            // InitializeComponent also enables BuscarListaWeb, so timer ticks are queued from
            // construction onward, while local keeps its field initializer value until Load runs.
            InitializeComponent();
        }

        /// <summary>
        /// Each row is a header text and a column width stored as a string. Registro_icms_EXCEL
        /// maps row j to column j (row 0 to A, row 6 to G) and parses the width with
        /// Convert.ToInt32, so every second entry must be an integer string and the row order must
        /// match the switch order used for the data cells. Columns past the last row get the reset
        /// header value and width 5.
        /// </summary>
        private string[,] Cabecalho = new string[,]
        {
                { coi.cpt.CuS(), coi.cpt.Cus() }, //Cliente
                {coi.cpt.CuT(), coi.cpt.Fn() }, //CNPJ Cliente
                {coi.cpt.Cut(), coi.cpt.Cus() }, //Codigo
                {coi.cpt.CuU(), coi.cpt.Ff() }, // CNPJ
                {coi.cpt.fA(), coi.cpt.Fn() }, // NOME
                {coi.cpt.Cuu(), coi.cpt.Fn() }, //MES_REFERENCIA
                {coi.cpt.CuV(), coi.cpt.Fn() }, //VALOR_COMPRA
        };
        /// <summary>
        /// Runs once when the form is first shown. Every output path (Procurar, Extrair,
        /// Procurar_Empresas_sediadas_no_ES, Registro_icms_EXCEL) concatenates onto local, so those
        /// methods write beside the workspace path only after this handler has run.
        /// </summary>
        private void FrmDevedorCotumaz_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer inicializador = new App.Resources.WorkspaceInitializer();
            local = inicializador.ResolveDataPath();
        }

        /// <summary>
        /// A WinForms timer fires on the UI thread, so the form does not respond while the table is
        /// re-read. It also fires during the Application.DoEvents calls in the long loops, which
        /// can replace the table between files.
        /// </summary>
        private void BuscarListaWeb_Tick(object sender, EventArgs e)
        {
            TabelaDevedorContumaz.Leitura_TabelasSefazES();
        }

        private void btnPegarDoTextoCnpjDevedor_Click(object sender, EventArgs e)
        {
            PegarDoTextoCnpjDevedor();
        }
        /// <summary>
        /// Copies, from every file in a fixed directory that matches a fixed pattern, each line
        /// whose first ';' field appears anywhere inside rtxt_empresa's text. The matched lines are
        /// appended to a file under local.
        /// </summary>
        public void Procurar()
        {
            string diretorio = coi.cpt.Cuv();
            string[] arquivos = Directory.GetFiles(diretorio, coi.cpt.CuW());
            // Append mode means each run adds to earlier output instead of replacing it. ASCII
            // encoding writes any non-ASCII character as '?'.
            StreamWriter sw = new StreamWriter(local + coi.cpt.Cuw(), true, Encoding.ASCII);
            foreach (string caminho_arquivo in arquivos)
            {
                using (StreamReader sr = new StreamReader(caminho_arquivo))
                {
                    while (!sr.EndOfStream)
                    {
                        string linha = sr.ReadLine();
                        // Split always returns at least one element, so campo[0] exists even for a
                        // blank line. If the field is empty after the Replace, the line is copied,
                        // because Contains of an empty string is true.
                        string[] campo = linha.Split(';');
                        if (rtxt_empresa.Text.Contains(campo[0]
                            .Replace(coi.cpt.CuX(), coi.cpt.E())))
                        {
                            sw.WriteLine(linha);
                        }
                    }
                }
            }
            sw.Close();

        }
        /// <summary>
        /// Scans a fixed text file word by word, split on single spaces, and appends to a file
        /// under local every token that is exactly eight characters long and parses as a 64-bit
        /// integer.
        /// </summary>
        public void Extrair()
        {
            StreamWriter sw2 = new StreamWriter(local + coi.cpt.Cux(), true, Encoding.ASCII);
            using (StreamReader sr = new StreamReader(coi.cpt.CuY()))
            {
                while (!sr.EndOfStream)
                {
                    string linha = sr.ReadLine();
                    string[] linhas = linha.Split(' ');
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        string nome = linhas[i];
                        try
                        {
                            if (nome.Length == 8)
                            {
                                // The parsed value is only a check. A token that fails to parse
                                // throws, the empty catch skips it, and the loop moves to the next
                                // token. For example "12345678" is written and "1234567A" is not.
                                // A signed token such as "-1234567" also parses, so it is written
                                // too.
                                Int64 int64 = Convert.ToInt64(nome);
                                sw2.WriteLine(nome);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                }
                // Closing the writer inside the reader's using block flushes all collected tokens
                // before the input file is released.
                sw2.Close();
            }
        }        
        private void btnProcurarEmpresaRs_Click(object sender, EventArgs e)
        {
            Procurar_Empresas_sediadas_no_ES();
        }
        /// <summary>
        /// Filters the same directory and pattern as Procurar, appending to a file under local each
        /// ';' line that passes three nested tests on fields 5, 19 and 11/12, then reports
        /// completion in a message box.
        /// </summary>
        public void Procurar_Empresas_sediadas_no_ES()
        {
            StreamWriter sw2 = new StreamWriter(local + coi.cpt.Cuy(), true, Encoding.ASCII);
            string diretorio = coi.cpt.Cuv();
            string[] arquivos = Directory.GetFiles(diretorio, coi.cpt.CuW());
            foreach (string caminho_arquivo in arquivos)
            {
                using (StreamReader sr = new StreamReader(caminho_arquivo))
                {
                    while (!sr.EndOfStream)
                    {
                        string linha = sr.ReadLine();
                        string[] campo = linha.Split(';');
                        // A line needs at least six fields here. Field 19 is read only if this
                        // test passes, so lines that fail this test never need twenty fields,
                        // while lines that pass it do.
                        if (campo[5].Replace(coi.cpt.CuX(), coi.cpt.E()) != coi.cpt.CTn())
                        {
                                if (campo[19].Replace(coi.cpt.CuX(), coi.cpt.E()) == coi.cpt.cX())
                                {

                                    // Either of the two substrings in either field 11 or field 12
                                    // is enough for the whole line to be written.
                                    if (campo[11].Contains(coi.cpt.CuZ())
                                        || campo[11].Contains(coi.cpt.Cuz())
                                        || campo[12].Contains(coi.cpt.CuZ())
                                        || campo[12].Contains(coi.cpt.Cuz())

                                        )
                                    {
                                        sw2.WriteLine(linha);
                                    }
                                }
                        }
                    }
                }
            }
            sw2.Close();
            MessageBox.Show(coi.cpt.CVA());
        }
        public void PegarDoTextoCnpjDevedor()
        {

        }

        private void btnProcurarArquivoSped_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared accumulator. The Excel button clears it, BuscarMovimentoSpedPIS and
        /// processar_arquivo add entries and sum values into them, and Registro_icms_EXCEL exports
        /// it. In folder mode every file adds to the same list, so one workbook covers the whole
        /// folder.
        /// </summary>
        public List<DevedorContumazValor> lista_DevedorContumazValor = new List<DevedorContumazValor>();
        /// <summary>
        /// One export row. cliente and cnpjCliente identify the company whose file was read, cnpj
        /// and nome identify the counterparty, and the two doubles are running sums. codigo is set
        /// only by processar_arquivo and stays null for entries made by BuscarMovimentoSpedPIS.
        /// </summary>
        public class DevedorContumazValor
        {
            public string mes_referencia {  get; set; }
            public string cliente { get; set; }
            public string cnpjCliente { get; set; }
            public string codigo { get; set; }
            public string cnpj {  get; set; }
            public string nome { get; set; }
            public double valor_compra { get; set; }
            public double valor_venda { get; set; }
        }
        /// <summary>
        /// Resets the list, message, path and progress before each run, so a cancelled dialog still
        /// leaves an empty state. Yes chooses a single file; No chooses a folder that is scanned
        /// recursively.
        /// </summary>
        private void btnInserirNoExcel_Click(object sender, EventArgs e)
        {
            lista_DevedorContumazValor.Clear();
            lbl_msg.Text = coi.cpt.CF();
            rtxt_endereco.Text = coi.cpt.E();
            progressBar.Value = 0;
            if(MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
            {
                rtxt_endereco.Text = coi.cpt.E();
                // Configura a caixa de diálogo
                openFileDialog.Multiselect = false;
                openFileDialog.Title = coi.cpt.jT();
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.ReadOnlyChecked = true;
                openFileDialog.ShowReadOnly = true;
                // Mostra a caixa de diálogo e verifica se o usuário selecionou um arquivo
                DialogResult result = openFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Multiselect is false, so FileNames holds at most one path and the loop just
                    // copies it into the text box.
                    foreach (string caminho_arquivo in openFileDialog.FileNames)
                    {
                        rtxt_endereco.Text = caminho_arquivo;
                    }
                    if (rtxt_endereco.Text != coi.cpt.E())
                    {
                        // The export below runs only when the chosen file still exists. A
                        // cancelled dialog skips both parsing and export.
                        if(File.Exists(rtxt_endereco.Text))
                        {
                            
                            // Arquivo_E_SPED reopens the file and reads up to six lines on each
                            // call, so the file is classified twice. A file whose result equals
                            // neither compared value is parsed by neither method.
                            if (Arquivo_E_SPED(rtxt_endereco.Text) == coi.cpt.CVa())
                            {
                                BuscarMovimentoSpedPIS(rtxt_endereco.Text);
                            }
                            if (Arquivo_E_SPED(rtxt_endereco.Text) == coi.cpt.EO())
                            {
                                processar_arquivo(rtxt_endereco.Text);
                            }
                            lbl_msg.Text = coi.cpt.at();
                            // The export runs even when neither parser ran, producing a workbook
                            // with headers and no data rows.
                            Registro_icms_EXCEL();
                        }                        
                    }
                }
            }
            else
            {
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The text was reset at the start of the handler, so += just places the
                    // selected folder there. A cancelled dialog leaves the reset value, and the
                    // import is skipped only if that equals the compared value.
                    rtxt_endereco.Text += folderBrowserDialog1.SelectedPath;
                }
                if (rtxt_endereco.Text != coi.cpt.E())
                {
                    ImportacaoMOVIMENTOSpedFiscal();
                }
            }
        }
        /// <summary>
        /// Walks every file under rtxt_endereco.Text (subfolders included), routes each one through
        /// Arquivo_E_SPED as the single-file path does, and exports once at the end. A missing
        /// folder still produces an empty export.
        /// </summary>
        public void ImportacaoMOVIMENTOSpedFiscal()
        {
            progressBar.Value = 0;
            string spedEntrda = rtxt_endereco.Text;
            if (Directory.Exists(spedEntrda))
            {
                DirectoryInfo DirInfo = new DirectoryInfo(spedEntrda);
                FileInfo[] SubFiles = DirInfo.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                double count = Enumerable.Count<FileInfo>(SubFiles);
                double counted = 0;
                int Cont = 0;
                foreach (FileInfo Arq in SubFiles)
                {
                    Cont++;
                    lbl_msg.Text = Cont.ToString();
                    // Lets the counter label repaint between files; it also runs queued timer
                    // ticks and clicks while the import is in progress.
                    Application.DoEvents();

                    // Each file adds an equal share of 100 and the cast truncates. With 3 files
                    // the bar shows 33, then 66, then 99 or 100 depending on rounding, so the
                    // value is set to 100 after the loop. With no files the loop body never runs,
                    // so the division never happens.
                    counted += (100d / count);
                    progressBar.Value = (int)counted;

                    if (Arquivo_E_SPED(Arq.FullName) == coi.cpt.CVa())
                    {
                        BuscarMovimentoSpedPIS(Arq.FullName);
                    }
                    if (Arquivo_E_SPED(Arq.FullName) == coi.cpt.EO())
                    {
                        processar_arquivo(Arq.FullName);
                    }
                    Application.DoEvents();
                }
                progressBar.Value = 100;
            }
            Registro_icms_EXCEL();
        }
        /// <summary>
        /// Reads one pipe-separated file line by line. The header record sets the declarant name,
        /// CNPJ and reference month. Participant records whose CNPJ root is on the debtor list
        /// become zero-valued entries, the 0190 record sets the current code, and C170 records add
        /// amounts to matching entries. Any exception stops the rest of the file.
        /// </summary>
        public void processar_arquivo(string caminho_arquivo)
        {
            // The line being read is kept in this variable, so on failure the message box shows
            // the record that caused it. After a normal end of file it holds null.
            string mensagemErro = coi.cpt.E();

            try
            {
                using (StreamReader sr = new StreamReader(caminho_arquivo))
                {
                    string extensao = Path.GetExtension(caminho_arquivo);
                    // Files whose extension equals this value are opened but not read at all.
                    if (extensao != coi.cpt.FS())
                    {
                        string razaosocial = coi.cpt.E();
                        string CNPJ = coi.cpt.E();
                        string CODMOVIMENTO = coi.cpt.E();
                        string MESREFERENCIA = coi.cpt.E();
                        while ((mensagemErro = sr.ReadLine()) != null)
                        {
                            string[] Campo = mensagemErro.Split('|');
                            // Indices 1 to 3 are guarded, but later reads of fields 4 to 7 are
                            // not. A shorter record of those types throws, the outer catch shows
                            // it, and the rest of the file is skipped.
                            if(Campo.Length >= 4)
                            {
                                string tipo = Campo[1];
                                if (tipo == coi.cpt.dd())
                                {
                                   
                                    razaosocial = Campo[6];
                                    CNPJ = Campo[7];
                                    // ParseExact with a null provider uses the current culture. A
                                    // value not in the exact format throws FormatException, which
                                    // ends processing of this file.
                                    MESREFERENCIA = DateTime.ParseExact(Campo[5], coi.cpt.Fs(), null).ToString(coi.cpt.CVB());

                                }
                                //0150
                                if(tipo == coi.cpt.fg())
                                {
                                    string cnpj_cliente = Campo[5];
                                    // The participant matches when its first eight characters
                                    // equal a cnpj_raiz. Only the first matching debtor creates an
                                    // entry, so one participant line yields at most one entry per
                                    // file.
                                    foreach (W_classes.Leitura_de_tabelas_sefaz_es.devedor_contumaz devedor in TabelaDevedorContumaz.lista_devedor_contumaz)
                                    {
                                        if(cnpj_cliente.Length >= 8)
                                        {
                                            if(cnpj_cliente.Substring(0, 8) == devedor.cnpj_raiz)
                                            {
                                                
                                                string nome_cliente = coi.cpt.E();
                                                try
                                                {
                                                    // Makes one synchronous HTTP request per matching
                                                    // participant, appending the full CNPJ to the base
                                                    // address, on the UI thread. Network errors, bad
                                                    // JSON or a null result all land in the empty catch
                                                    // and leave nome_cliente at its initial value.
                                                    WebClient client = new WebClient();
                                                    client.Encoding = Encoding.UTF8;
                                                    string json = client.DownloadString(coi.cpt.ab() + cnpj_cliente);
                                                    W_classes.minhareceita.Empresa item = JsonConvert.DeserializeObject<W_classes.minhareceita.Empresa>(json);
                                                    nome_cliente = item.RazaoSocial;
                                                }
                                                catch (Exception)
                                                {

                                                }
                                                // Falls back to the participant's own name field
                                                // from the file when the web lookup gave nothing.
                                                if (nome_cliente == coi.cpt.E())
                                                {
                                                    nome_cliente = Campo[3];
                                                }
                                                DevedorContumazValor CONT_item = new DevedorContumazValor();
                                                CONT_item.mes_referencia = MESREFERENCIA;
                                                CONT_item.cliente = razaosocial;
                                                CONT_item.cnpjCliente = CNPJ;
                                                CONT_item.codigo = Campo[2];
                                                CONT_item.cnpj = Campo[5];
                                                CONT_item.nome = nome_cliente;
                                                CONT_item.valor_compra = 0;
                                                CONT_item.valor_venda = 0;
                                                // The new entry starts at zero for both sums; C170
                                                // records found later in the file add to it.
                                                lista_DevedorContumazValor.Add(CONT_item);
                                                break;
                                            }
                                        }
                                    }
                                }
                                //0190
                                if (tipo == coi.cpt.dH())
                                {
                                    // Every later C170 record adds only to entries whose codigo
                                    // equals this value, until another record of this type
                                    // replaces it.
                                    CODMOVIMENTO = Campo[4];
                                }
                                //C170
                                if(tipo == coi.cpt.fI())
                                {
                                    // The first character of field 3 selects the sum: two values
                                    // add to valor_compra, two others to valor_venda, and anything
                                    // else is ignored. An empty field 3 makes Substring throw,
                                    // which ends processing of the file.
                                    if (Campo[3].Substring(0, 1) == coi.cpt.at() 
                                        || Campo[3].Substring(0, 1) == coi.cpt.fi())
                                    {

                                        foreach (DevedorContumazValor item in lista_DevedorContumazValor)
                                        {
                                            if (item.cnpjCliente == CNPJ
                                                && item.codigo == CODMOVIMENTO)
                                            {
                                                item.valor_compra += Convert.ToDouble(Campo[5]);
                                            }
                                        }
                                    }

                                    if(Campo[3].Substring(0, 1) == coi.cpt.CTc() 
                                        || Campo[3].Substring(0, 1) == coi.cpt.CTD())
                                    {
                                        foreach (DevedorContumazValor item in lista_DevedorContumazValor)
                                        {
                                            if (item.cnpjCliente == CNPJ
                                                && item.codigo == CODMOVIMENTO)
                                            {
                                                item.valor_venda += Convert.ToDouble(Campo[5]);
                                            }
                                        }
                                    }
                                }
                            }
                        }            
                    }
                }


            }
            catch (Exception)
            {
                // Shows the failing line (or null if the failure came after the last line);
                // entries already added stay in the list and are still exported.
                MessageBox.Show(mensagemErro);
            }
        }
        
        /// <summary>
        /// Parses a fixed-width file whose record type is the first two characters. The header
        /// record sets the period and declarant fields, each detail record adds its operation value
        /// to an entry keyed by declarant and counterparty CNPJ, and new entries are created only
        /// for counterparties found in acesso_Dados.listaEmpresas_receita.
        /// </summary>
        private void BuscarMovimentoSpedPIS(string enderecoArquivoNOTA)
        {
            string DataIni = coi.cpt.E();
            string DataFin = coi.cpt.E();
            string NomeEmpresa = coi.cpt.E();
            string CNPJ = coi.cpt.E();
            string CODMOVIMENTO = coi.cpt.E();
            string CNPJ_CLiente = coi.cpt.E();
            FileInfo fi = new FileInfo(enderecoArquivoNOTA);
            string DtTrat = fi.LastWriteTime.ToString(coi.cpt.Fr());
            if (File.Exists(enderecoArquivoNOTA))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(enderecoArquivoNOTA))
                    {
                        string strEntryMensen;
                        // Leitura do arquivo Linha a Linha;   
                        while ((strEntryMensen = sr.ReadLine()) != null)
                        {
                            try
                            {
                                // Requiring more than 123 characters keeps the header reads in
                                // range, since the last one ends at index 122.
                                if (strEntryMensen.Length > 123)
                                {
                                    if (strEntryMensen.Substring(0, 2) == coi.cpt.jN())
                                    {
                                        // Rearranges characters 107 to 114 into three groups
                                        // joined by the separator: characters "ABCDEFGH" at those
                                        // positions become "GH", "EF" and "ABCD" in that order.
                                        // The end value built the same way from 115 to 122 becomes
                                        // each new entry's mes_referencia.
                                        DataIni = strEntryMensen.Substring(113, 2)
                                            + coi.cpt.aa()
                                            + strEntryMensen.Substring(111, 2)
                                            + coi.cpt.aa()
                                            + strEntryMensen.Substring(107, 4);
                                        DataFin = strEntryMensen.Substring(121, 2)
                                            + coi.cpt.aa()
                                            + strEntryMensen.Substring(119, 2)
                                            + coi.cpt.aa()
                                            + strEntryMensen.Substring(115, 4);
                                        #region Empresa                     
                                        NomeEmpresa = strEntryMensen.Substring(30, 35);
                                        // Characters 2 to 15 are the declarant CNPJ matched
                                        // against each entry's cnpjCliente.
                                        CNPJ = strEntryMensen.Substring(2, 14);
                                        CODMOVIMENTO = strEntryMensen.Substring(14, 9);
                                        #endregion

                                    }
                                }

                                // This test has no length guard. A line shorter than two
                                // characters, or a detail line shorter than 125 characters,
                                // throws; the per-line catch shows a message box and reading
                                // continues with the next line.
                                if (strEntryMensen.Substring(0, 2) == coi.cpt.dK())
                                {
                                    CNPJ_CLiente = strEntryMensen.Substring(2, 14);

                                    double BC_PIS_CONT = Convert.ToDouble(
                                            strEntryMensen.Substring
                                            (121, 
                                            4)) / 100;
                                    // Thirteen digits with an implied two decimals:
                                    // "0000000012345" parses as 12345 and becomes 123.45.
                                    double VALOR_OPER_CONT = Convert.ToDouble(strEntryMensen.Substring(56, 13)) / 100;
                                    double CFOP = Convert.ToDouble(strEntryMensen.Substring(51, 4));
                                    string CFOPTXT = strEntryMensen.Substring(51, 4);
                                    double VL_BC_ICMS = Convert.ToDouble(strEntryMensen.Substring(69, 13)) / 100;
                                    double VL_ALIQ = Convert.ToDouble(strEntryMensen.Substring(82, 13)) / 100;
                                    double VL_ICMS = Convert.ToDouble(strEntryMensen.Substring(95, 13)) / 100;
                                    double VL_BC_ICMS_ST = Convert.ToDouble(strEntryMensen.Substring(108, 13)) / 100;
                                    string existe = coi.cpt.E();
                                    // Only the first entry with the same declarant and
                                    // counterparty CNPJ is updated (the loop breaks), unlike
                                    // processar_arquivo, which adds to every match. The first CFOP
                                    // character picks compra or venda, and any other character is
                                    // ignored.
                                    foreach (DevedorContumazValor item in lista_DevedorContumazValor)
                                    {
                                        if (item.cnpjCliente == CNPJ
                                               &&
                                               item.cnpj == CNPJ_CLiente)
                                        {
                                            if (CFOPTXT.Substring(0, 1) == coi.cpt.at() || CFOPTXT.Substring(0, 1) == coi.cpt.fi())
                                            {
                                                item.valor_compra += VALOR_OPER_CONT;
                                            }
                                            if (CFOPTXT.Substring(0, 1) == coi.cpt.CTc() || CFOPTXT.Substring(0, 1) == coi.cpt.CTD())
                                            {
                                                item.valor_venda += VALOR_OPER_CONT;
                                            }
                                            existe = coi.cpt.CP();
                                            break;
                                        }
                                    }
                                    // A counterparty not already listed gets an entry only if its
                                    // CNPJ appears in listaEmpresas_receita. Otherwise this
                                    // record's value is dropped, and later records for the same
                                    // counterparty are dropped as well.
                                    if (existe == coi.cpt.E())
                                    {
                                        foreach (W_classes.minhareceita.Empresa item in acesso_Dados.listaEmpresas_receita)
                                        {
                                            if (CNPJ_CLiente == item.Cnpj)
                                            {
                                                DevedorContumazValor CONT_item = new DevedorContumazValor();
                                                CONT_item.mes_referencia = DataFin;
                                                CONT_item.cliente = NomeEmpresa;
                                                CONT_item.cnpjCliente = CNPJ;
                                                CONT_item.cnpj = CNPJ_CLiente;
                                                CONT_item.nome = item.RazaoSocial;
                                                if (CFOPTXT.Substring(0, 1) == coi.cpt.at() || CFOPTXT.Substring(0, 1) == coi.cpt.fi())
                                                {
                                                    CONT_item.valor_compra = VALOR_OPER_CONT;
                                                }
                                                if (CFOPTXT.Substring(0, 1) == coi.cpt.CTc() || CFOPTXT.Substring(0, 1) == coi.cpt.CTD())
                                                {
                                                    CONT_item.valor_venda = VALOR_OPER_CONT;
                                                }
                                                lista_DevedorContumazValor.Add(CONT_item);
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (strEntryMensen.Substring(0, 2) == coi.cpt.CVb())
                                {
                                    double VALOR_OPER_CONT = Convert.ToDouble(strEntryMensen.Substring(55, 13)) / 100;
                                    double CFOP = Convert.ToDouble(strEntryMensen.Substring(51, 4));
                                    double VL_BC_ICMS = Convert.ToDouble(strEntryMensen.Substring(68, 14)) / 100;
                                    double VL_ALIQ = Convert.ToDouble(strEntryMensen.Substring(82, 14)) / 100;
                                    double VL_ICMS = Convert.ToDouble(strEntryMensen.Substring(96, 14)) / 100;
                                    double VL_BC_ICMS_ST = Convert.ToDouble(strEntryMensen.Substring(110, 14)) / 100;
                                }
                            }
                            catch(Exception msg)
                            {
                                // The catch is per line, so a bad record costs one message box and
                                // the remaining lines are still read.
                                MessageBox.Show(msg.Message);
                            }
                        }
                        
                    }
                }
                catch (Exception a)
                {
                    // Catches failures in opening or reading the file itself, after which nothing
                    // more is read from it.
                    MessageBox.Show(a.Message);
                }
            }
        }

        /// <summary>
        /// Classifies a file by reading at most its first six lines and returns one of three
        /// values, or its initial value when the file is missing or no line matches. A later
        /// matching line overwrites an earlier result, so the last match among those six lines
        /// wins.
        /// </summary>
        private string Arquivo_E_SPED(string enderecoArquivo)
        {
            string retorno = coi.cpt.E();
            string endereco = enderecoArquivo;

            if (File.Exists(endereco))

            {
                using (StreamReader sr = new StreamReader(endereco))
                {
                    string strEntryMensen;
                    // Leitura do arquivo Linha a Linha;
                    int Cont = 0;

                    while ((strEntryMensen = sr.ReadLine()) != null)
                    {
                        Cont++;
                        // A fixed-width header, recognised by length and two-character prefix,
                        // selects the value that sends the file to BuscarMovimentoSpedPIS.
                        if (strEntryMensen.Length > 123)
                        {
                            if (strEntryMensen.Substring(0, 2) == coi.cpt.jN())
                            {
                                retorno = coi.cpt.CVa();
                            }
                        }
                        if (strEntryMensen.Length > 6)
                        {
                            // A line of more than six characters whose first six equal this prefix
                            // selects the value that sends the file to processar_arquivo.
                            if (strEntryMensen.Substring(0, 6) == coi.cpt.CVC())
                            {
                                retorno = coi.cpt.EO();
                            }
                        }
                        // Only after that value is set can a later line, or the same one, switch
                        // the result to a third value that neither caller acts on.
                        if ((retorno) == coi.cpt.EO())
                        {
                            if (strEntryMensen.Length > 6)
                            {
                                if (strEntryMensen.Substring(0, 6) == coi.cpt.CVc())
                                {
                                    retorno = coi.cpt.CVD();
                                }
                            }
                        }
                        // Stops after the sixth line, so detection depends only on the beginning
                        // of the file.
                        if (Cont > 5)
                        {
                            break;
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Writes lista_DevedorContumazValor to a new single-sheet workbook named from local and
        /// the current time, then asks the shell to open it. Row 1 holds the headers from
        /// Cabecalho, and each list entry fills one row from row 2 down.
        /// </summary>
        public void Registro_icms_EXCEL()
        {
            string Endereco = local + coi.cpt.CVd() + DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.aR();
            if(Endereco != coi.cpt.E())
            {
                try
                {
                    // Removes every occurrence of the two values from the whole path, then appends
                    // the first one once at the end.
                    string nomeArquivo = Endereco.Replace(coi.cpt.aR(), coi.cpt.E()).Replace(coi.cpt.aS(), coi.cpt.E()) + coi.cpt.aR();

                    using (ExcelPackage excelPackage = new ExcelPackage())
                    {
                        ExcelWorksheet registro1sheet = excelPackage.Workbook.Worksheets.Add(coi.cpt.CVE());
                        // EPPlus freezes the rows above row 2 and no columns, so the header row
                        // stays visible while scrolling.
                        registro1sheet.View.FreezePanes(2, 1);
                        registro1sheet.Cells[coi.cpt.CVe()].AutoFilter = true;

                        //Cabeçalho
                        Application.DoEvents();


                        int Coluna = 0;
                        string campo = coi.cpt.E();
                        int largura = 0;

                        // Visits all 26 columns. The inner loop finds the Cabecalho row whose
                        // index equals the column index: at column index 3 (D) the header is
                        // Cabecalho[3,0] and the width is Cabecalho[3,1] parsed. Columns H to Z
                        // have no row, so they keep the reset header value and width 5.
                        for (char letra = 'A'; letra <= 'Z'; letra++)
                        {
                            for (int o = Cabecalho.GetLength(0), j = 0; j < o; ++j)
                            {
                                if (Coluna == j)
                                {
                                    campo = Cabecalho[j, 0];
                                    largura = Convert.ToInt32(Cabecalho[j, 1]);
                                }
                            }
                            registro1sheet.Cells[letra + coi.cpt.at()].Value = campo;
                            registro1sheet.Cells[letra + coi.cpt.at()].Style.Font.Bold = true;
                            registro1sheet.Column(Coluna + 1).Width = largura;
                            Coluna += 1;
                            campo = coi.cpt.E();
                            largura = 5;
                        }
                        // Data starts at row 2, directly under the header.
                        int ItemNotaFiscalMensen = 0;
                        ItemNotaFiscalMensen = 2;
                        foreach (DevedorContumazValor nota in lista_DevedorContumazValor)
                        {
                            try
                            {
                                for (char letra = 'A'; letra <= 'Z'; letra++)
                                {
                                    string linhaDigitada = letra + ItemNotaFiscalMensen.ToString();
                                    switch (letra)
                                    {
                                        case 'A':
                                            // Columns A and B receive the output of
                                            // acesso_Dados.EncryptString rather than the plain
                                            // company name and CNPJ.
                                            registro1sheet.Cells[linhaDigitada].Value = acesso_Dados.EncryptString(nota.cliente);
                                            break;
                                        case 'B':
                                            registro1sheet.Cells[linhaDigitada].Value = acesso_Dados.EncryptString(nota.cnpjCliente);
                                            break;
                                        case 'C':
                                            registro1sheet.Cells[linhaDigitada].Value = nota.codigo;
                                            break;
                                        case 'D':
                                            // nota.cnpj must be all digits that fit a UInt64. A
                                            // value such as "12.345" throws, the row's catch shows
                                            // the error, and because the row counter is not
                                            // advanced the next entry overwrites that row. A null
                                            // cnpj converts to 0.
                                            registro1sheet.Cells[linhaDigitada].Value = Convert.ToUInt64(nota.cnpj).ToString(coi.cpt.ag());
                                            break;
                                        case 'E':
                                            registro1sheet.Cells[linhaDigitada].Value = nota.nome;
                                            break;
                                        case 'F':
                                            registro1sheet.Cells[linhaDigitada].Value = nota.mes_referencia;
                                            break;
                                        case 'G':
                                            registro1sheet.Cells[linhaDigitada].Style.Numberformat.Format = coi.cpt.CVF();
                                            // The purchase sum is formatted with a pattern and
                                            // parsed back under the current culture before
                                            // writing, while column H receives valor_venda
                                            // unchanged; both use the same number format.
                                            registro1sheet.Cells[linhaDigitada].Value = Convert.ToDouble(nota.valor_compra.ToString(coi.cpt.DX()));
                                            break;
                                        case 'H':
                                            registro1sheet.Cells[linhaDigitada].Style.Numberformat.Format = coi.cpt.CVF();
                                            registro1sheet.Cells[linhaDigitada].Value = nota.valor_venda;
                                            break;
                                    }
                                }
                                // The row counter advances only when every column of the entry was
                                // written without an exception.
                                ItemNotaFiscalMensen += 1;
                            }
                            catch (Exception spedex1)
                            {
                                string menssagem1 = coi.cpt.aK() + spedex1.Message + coi.cpt.ak() + spedex1.StackTrace;
                                MessageBox.Show(menssagem1, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        Application.DoEvents();
                        registro1sheet.View.ZoomScale = 70;
                        excelPackage.SaveAs(new FileInfo(nomeArquivo));

                        try
                        {
                            // Failure to start a program for the file is ignored; the saved
                            // workbook stays on disk either way.
                            System.Diagnostics.Process.Start(nomeArquivo);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in building or saving the workbook shows the message and stack
                    // trace, and no file is opened.
                    string mensagem1 = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem1, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// For each subdirectory of a fixed base folder and each month 1 to 12, copies a month
        /// folder to a second tree whose year part may be shifted back by one. A failure inside one
        /// subdirectory skips the rest of that subdirectory, and the final message is shown even
        /// when errors were swallowed.
        /// </summary>
        public void Gerar_Lista_De_cadastros()
        {
            //Busca listada base de cadastros
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(coi.cpt.CVf());
                DirectoryInfo[] diretorios = dirInfo.GetDirectories();
                foreach (DirectoryInfo dr in diretorios)
                {
                    Application.DoEvents();
                    try
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            Application.DoEvents();
                            // PadLeft gives two-digit months: 1 becomes "01" and 12 stays "12".
                            string enderecoEmpresa = coi.cpt.CVG() + dr.Name + coi.cpt.CVg() + i.ToString().PadLeft(2, '0') + coi.cpt.CVH();
                            Application.DoEvents();
                            string enderecoNovoIguanaMes = coi.cpt.E();
                            string anoComercial = coi.cpt.E();

                            if (dr.FullName.Contains(coi.cpt.aB()))
                            {
                                // for backup e retirar um ano
                                string[] res1 = dr.Name.Split('-');
                                // The part before the first '-' has a substring removed, is padded
                                // to four digits and reduced by one, then padded to two. "0005-a"
                                // becomes "0005", then 4, then "04". A non-numeric part throws and
                                // skips the whole subdirectory.
                                anoComercial = (Convert.ToDouble(res1[0].Replace(coi.cpt.aD(), coi.cpt.E()).PadLeft(4, '0')) - 1.00).ToString().PadLeft(2, '0');
                            }
                            else
                            {
                                anoComercial = dr.Name;
                            }
                            enderecoNovoIguanaMes = coi.cpt.CVh() + anoComercial + coi.cpt.CVg() + i.ToString().PadLeft(2, '0') + coi.cpt.CVH();
                            // VerificarDiretorio is false for a missing folder and for one holding
                            // any file. CopyFolder returns at once for a missing source, so only
                            // folders that exist and contain files are actually copied.
                            if (VerificarDiretorio(enderecoEmpresa) == false)
                            {
                                CopyFolder(enderecoEmpresa, enderecoNovoIguanaMes);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            MessageBox.Show(coi.cpt.CVI());
        }
        /// <summary>
        /// Loads every file under caminho with one of two extensions as XML, reads the model value
        /// from the first identification element, and when it equals a fixed value passes each
        /// emitter element's name, trade name, activity code, street, city and email to
        /// InserirEmail, skipping emitters whose email equals the reset value.
        /// </summary>
        public void Ler_XML_para_escrever(string caminho, string ano, string codigo_empresa, string movimento_mes)
        {
            string mensagemErro = coi.cpt.E();
            try
            {
                //Caminho da pasta
                string enderecoNomeXml = caminho;

                DirectoryInfo DirInfo = new DirectoryInfo(enderecoNomeXml);
                FileInfo[] SubFiles = DirInfo.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                Application.DoEvents();

                string modelo = coi.cpt.E();
                string nome = coi.cpt.E();
                string fantasia = coi.cpt.E();
                string cnae = coi.cpt.E();
                string logradouro = coi.cpt.E();
                string cidade = coi.cpt.E();
                string email = coi.cpt.E();
                foreach (FileInfo listFile in SubFiles)
                {
                    // The fields are reset per file but not per emitter node. Within one file, a
                    // tag missing from a later node keeps the value read from an earlier node.
                    modelo = coi.cpt.E();
                    nome = coi.cpt.E();
                    fantasia = coi.cpt.E();
                    cnae = coi.cpt.E();
                    logradouro = coi.cpt.E();
                    cidade = coi.cpt.E();
                    email = coi.cpt.E();
                    Application.DoEvents();
                    try
                    {
                        string extensao = Path.GetExtension(listFile.FullName);
                        mensagemErro = Path.GetFileName(listFile.FullName);

                        if (extensao == coi.cpt.hY() || extensao == coi.cpt.CQS())
                        {
                            XmlDocument CaixaXml = new XmlDocument();
                            CaixaXml.Load(listFile.FullName);


                            XmlNodeList Nn_raiz = CaixaXml.GetElementsByTagName(coi.cpt.Je());

                            if (Nn_raiz.Count > 0)
                            {
                                // XmlNodeList returns null for an index past its end, so a file
                                // missing any expected element throws NullReferenceException, and
                                // the per-file catch silently skips that file.
                                XmlNodeList Nn_item1 = ((XmlElement)Nn_raiz[0]).GetElementsByTagName(coi.cpt.Dw());
                                XmlNodeList Nn_item2 = ((XmlElement)Nn_item1[0]).GetElementsByTagName(coi.cpt.JF());

                                XmlNodeList Nn_item3 = ((XmlElement)Nn_raiz[0]).GetElementsByTagName(coi.cpt.CrI());
                                XmlNodeList Nn_item4 = ((XmlElement)Nn_item3[0]).GetElementsByTagName(coi.cpt.JX());
                                XmlNodeList Nn_Identificacao = ((XmlElement)Nn_item2[0]).GetElementsByTagName(coi.cpt.Jx());
                                XmlNodeList Nn_Emitente = ((XmlElement)Nn_item2[0]).GetElementsByTagName(coi.cpt.CQu());
                                foreach (XmlElement node in Nn_Identificacao)
                                {
                                    XmlNodeList Nn_modelo = node.GetElementsByTagName(coi.cpt.CQY());
                                    if (Nn_modelo.Count > 0)
                                    {
                                        modelo = Nn_modelo[0].InnerText.Trim();
                                    }
                                    // Only the first identification element is examined;
                                    // GetElementsByTagName searches all descendants, so nested
                                    // matches count too.
                                    break;
                                }
                                if (modelo == coi.cpt.dp())
                                {

                                    foreach (XmlElement node in Nn_Emitente)
                                    {
                                        XmlNodeList Nn_Nome = node.GetElementsByTagName(coi.cpt.o());
                                        if (Nn_Nome.Count > 0)
                                        {
                                            nome = Nn_Nome[0].InnerText.Trim();
                                        }
                                        XmlNodeList Nn_Fantasia = node.GetElementsByTagName(coi.cpt.JH());
                                        if (Nn_Fantasia.Count > 0)
                                        {
                                            fantasia = Nn_Fantasia[0].InnerText.Trim();
                                        }
                                        XmlNodeList Nn_cnae = node.GetElementsByTagName(coi.cpt.q());
                                        if (Nn_cnae.Count > 0)
                                        {
                                            cnae = Nn_cnae[0].InnerText.Trim();
                                        }
                                        XmlNodeList Nn_logradouro = node.GetElementsByTagName(coi.cpt.Cqt());
                                        if (Nn_logradouro.Count > 0)
                                        {
                                            logradouro = Nn_logradouro[0].InnerText.Trim();
                                        }
                                        XmlNodeList Nn_Cidade = node.GetElementsByTagName(coi.cpt.Jh());
                                        if (Nn_Cidade.Count > 0)
                                        {
                                            cidade = Nn_Cidade[0].InnerText.Trim();
                                        }
                                        XmlNodeList Nn_Email = node.GetElementsByTagName(coi.cpt.Ma());
                                        if (Nn_Email.Count > 0)
                                        {
                                            email = Nn_Email[0].InnerText.Trim();
                                        }
                                        if (email != coi.cpt.E())
                                        {
                                            acesso_Dados.InserirEmail(nome, fantasia, cnae, logradouro, cidade, email, coi.cpt.E());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Recursively copies every file and subfolder, overwriting files already at the
        /// destination. A missing source returns without doing anything, and destination folders
        /// are created as needed. For example, a source holding x.txt and sub/y.txt yields
        /// destination/x.txt and destination/sub/y.txt.
        /// </summary>
        public void CopyFolder(string sourcePath, string destinationPath)
        {
            if (!Directory.Exists(sourcePath))
            {
                return;
            }

            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }
            foreach(string file in Directory.GetFiles(sourcePath))
            {
                //Copy all file
                string FileName = Path.GetFileName(file);
                string dest = Path.Combine(destinationPath, FileName);
                File.Copy(file, dest, true);
            }
            //Copy all folders
            foreach(string folder in Directory.GetDirectories(sourcePath))
            {
                string DirectoyName = Path.GetFileName(folder);
                string dest = Path.Combine(destinationPath, DirectoyName);
                CopyFolder(folder, dest);
            }
        }
        /// <summary>
        /// Derives the same shifted year folder as Gerar_Lista_De_cadastros for each subdirectory
        /// of the base folder and deletes that tree only when it contains no file at any depth.
        /// Deletion errors are swallowed and the completion message is always shown.
        /// </summary>
        public void DeletarEmpresaSemMovimento()
        {
            try
            {

                DirectoryInfo dirInfo = new DirectoryInfo(coi.cpt.CVf());
                DirectoryInfo[] diretorios = dirInfo.GetDirectories();
                foreach (DirectoryInfo dr in diretorios)
                {
                    Application.DoEvents();
                    try
                    {
                        string enderecoNovoIguanaMes = coi.cpt.E();
                        string anoComercial = coi.cpt.E();

                        if (dr.FullName.Contains(coi.cpt.aB()))
                        {
                            // for backup e retirar um ano
                            string[] res1 = dr.Name.Split('-');
                            anoComercial = (Convert.ToDouble(res1[0].Replace(coi.cpt.aD(), coi.cpt.E()).PadLeft(4, '0')) - 1.00).ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            anoComercial = dr.Name;
                        }
                        enderecoNovoIguanaMes = coi.cpt.CVh() + anoComercial;
                        try
                        {
                            // Recursive deletion is reached only when VerificarDiretorio returns
                            // true, so a tree holding any file is kept.
                            if (VerificarDiretorio(enderecoNovoIguanaMes) == true)
                            {
                                System.IO.Directory.Delete(enderecoNovoIguanaMes, true);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            MessageBox.Show(coi.cpt.CVI());
        }
        /// <summary>
        /// Returns true only for an existing folder with no files at any depth; nested empty
        /// folders still count as empty. For A holding empty B and C with one file, the call for C
        /// returns false and so does A.
        /// </summary>
        private static bool VerificarDiretorio(string diretorio)
        {
            if (!Directory.Exists(diretorio))
            {
                return false;
            }
            if (Directory.GetFiles(diretorio).Length > 0)
            {
                return false; // O diretório não está vazio
            }

            foreach (string subdiretorio in Directory.GetDirectories(diretorio))
            {
                if (!VerificarDiretorio(subdiretorio))
                {
                    return false; // Encontrou um subdiretório não vazio
                }
            }

            return true; // O diretório (e seus subdiretórios) estão vazios
        }

        /// <summary>
        /// Opens FrmInformacoes under the same MDI parent, then runs Gerar_Lista_De_cadastros on
        /// the UI thread. Its DoEvents calls let the info form paint meanwhile, and the info form
        /// closes only after the completion message box is dismissed.
        /// </summary>
        private void btnConfiguracoesInformacao_Click(object sender, EventArgs e)
        {
            FrmInformacoes info = new FrmInformacoes();
            info.MdiParent = this.MdiParent;
            info.Show();
            Gerar_Lista_De_cadastros();
            info.Close();
        }
    }
}
