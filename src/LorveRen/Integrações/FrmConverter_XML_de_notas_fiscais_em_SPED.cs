/*
 * Reads electronic invoice XML files from a chosen folder or file, extracts header and per-item
 * tax data with regular expressions and string searches, and appends the items that involve the
 * selected client to lists on an Acesso_dados instance. Typing a client code looks up the company
 * and, if its CNPJ has 14 characters, stores it in Cnpj_auditoria and enables the select button.
 * That CNPJ is the filter applied to every parsed item. The select button opens a folder dialog
 * and runs Leitura_dos_arquivos, which calls LerArquivosXmlNFeModelo55 once per .xml file; that
 * method parses in parallel into a ConcurrentBag and then copies the results into lista_XML and
 * lista_XML_planilha.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Integrações
{
    /// <summary>
    /// All work runs on the UI thread except the per-file parsing inside LerArquivosXmlNFeModelo55,
    /// and the progress windows repaint only through the Application.DoEvents calls placed between
    /// steps.
    /// </summary>
    public class FrmConverter_XML_de_notas_fiscais_em_SPED : Form
    {
        private Label label3;
        private Button btn_Selecionar;
        private TextBox txtBox_endereco_drive;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private Label lbl_Qtd_de_arquivos;
        private Label lbl_quantidade;
        /// <summary>
        /// Shows progress text during a folder import; it is reset to 0 at the start of each run
        /// and cleared by the select button.
        /// </summary>
        public Label lblExistir;
        /// <summary>
        /// Base data path set when the form loads. The error-log CSV path is built by appending a
        /// relative path to it with no separator added, so the path is wrong if Load has not run.
        /// </summary>
        public String local = String.Empty;
        /// <summary>
        /// Unformatted CNPJ of the selected client, set by BuscarEmpresa_com_lancamento. A parsed
        /// invoice item is kept only if its emitter or recipient CNPJ equals this string exactly.
        /// </summary>
        public String Cnpj_auditoria = System.String.Empty;
        public String periodo = System.String.Empty;
        /// <summary>
        /// Error text shown in the log form at the end of Leitura_dos_arquivos when it is not
        /// empty; cleared at the start of every run.
        /// </summary>
        public String Lista_de_log_de_erros = String.Empty;
        public TextBox txtRazaoSocial;
        Label label1;
        public TextBox txt_cod_cliente;
        /// <summary>
        /// Data-access object shared by the lookup and the import: it supplies the company list and
        /// receives the parsed items in lista_XML and lista_XML_planilha. This form only appends to
        /// those lists.
        /// </summary>
        Acesso_dados acesso_dados_ = new Acesso_dados();
        private System.ComponentModel.IContainer components = null;

        public FrmConverter_XML_de_notas_fiscais_em_SPED()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the data folder once when the form loads. Leitura_dos_arquivos depends on local
        /// to build the log file path.
        /// </summary>
        private void FrmNotasFiscais_Load(object sender, EventArgs e)
        {

            App.Resources.WorkspaceInitializer global = new App.Resources.WorkspaceInitializer();
            local = global.ResolveDataPath();
        }


        /// <summary>
        /// Clears the labels and the path box before the dialog opens, so a cancelled dialog leaves
        /// the path empty and the processing block below is skipped.
        /// </summary>
        private void btn_Selecionar_Click(object sender, EventArgs e)
        {
            lblExistir.Text = String.Empty;
            lbl_Qtd_de_arquivos.Text = String.Empty;
            lbl_quantidade.Text = String.Empty;
            txtBox_endereco_drive.Text = String.Empty;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Appending to the text that was just cleared has the same effect as assigning the
                // selected path.
                txtBox_endereco_drive.Text += folderBrowserDialog1.SelectedPath;
            }

            if (txtBox_endereco_drive.Text != String.Empty)
            {
                // ProcessamentoIniciar and ProcessamentoParar bracket a synchronous call, so
                // whatever they measure covers the whole read and parse; the timing form is shown
                // only afterwards.
                FrmTempo_de_processamento frmTempo = new FrmTempo_de_processamento();
                frmTempo.MdiParent = this.MdiParent;
                frmTempo.ProcessamentoIniciar();

                // An empty argument makes Leitura_dos_arquivos use the path in
                // txtBox_endereco_drive.
                this.Leitura_dos_arquivos(String.Empty);
                frmTempo.ProcessamentoParar();
                frmTempo.Show();
            }
        }

        /// <summary>
        /// Runs one import. It resets the counters, deletes the previous error-log CSV, shows a
        /// progress form, and then checks whether the path is a folder or a single file. For a
        /// folder it finds every .xml file recursively and passes them one at a time to
        /// LerArquivosXmlNFeModelo55, so each call parses a single file. Any exception ends the run
        /// with a message box that includes the stack trace.
        /// </summary>
        public void Leitura_dos_arquivos(string caminho)
        {
            try
            {
                lbl_quantidade.Text = String.Empty;
                Lista_de_log_de_erros = String.Empty;
                lblExistir.Text = "0";

                // Any failure to delete, such as a missing Arquivos_csv folder, is swallowed, so
                // an old log never stops an import.
                try { File.Delete(local + @"Arquivos_csv\Log_de_erros.csv"); } catch (Exception ex) { }

                //INICIO: BARRA DE PROGRESSO
                FrmInformacoes frm = new FrmInformacoes();
                frm.MdiParent = MdiParent;
                frm.Show();
                //FIM: BARRA DE PROGRESSO

                string diretorio_selecionado = txtBox_endereco_drive.Text;
                // A non-empty caminho overrides the text box, so callers can import a path without
                // using the dialog.
                if (caminho != String.Empty) diretorio_selecionado = caminho;
                if (System.IO.Directory.Exists(diretorio_selecionado))
                {
                    frm.Text = "Filtrando arquivos XML";
                    // The loop below runs on the UI thread, so DoEvents is what lets the progress
                    // form repaint its new caption.
                    Application.DoEvents();
                    // Cria uma instância de DirectoryInfo para o diretório de origem.
                    DirectoryInfo diretorio = new System.IO.DirectoryInfo(diretorio_selecionado);
                    // Obtém todos os arquivos no diretório de origem.
                    System.IO.FileInfo[] arquivos = diretorio.GetFiles("*.xml", System.IO.SearchOption.AllDirectories);
                    // Number of files found. The designer makes this label invisible.
                    lbl_quantidade.Text = arquivos.Length.ToString();
                    Application.DoEvents();

                    //INICIO: BARRA DE PROGRESSO
                    int cont = 0;
                    frm.Text = "Lendo arquivos XML";
                    Application.DoEvents();
                    foreach (FileInfo arquivo in arquivos)
                    {
                        // The post-increment shows the zero-based index of the file being read: 0
                        // for the first file, 1 for the second.
                        lblExistir.Text = "Ler arquivo XML: " + cont++;
                        // A single file path makes the callee build a one-element array instead of
                        // searching the folder again.
                        LerArquivosXmlNFeModelo55(arquivo.FullName, true);
                        Application.DoEvents(); //<=Atualiza barra de progresso

                    }
                }
                else if (System.IO.File.Exists(diretorio_selecionado))
                {
                    string nome_do_arquivo = System.IO.Path.GetFileName(txtBox_endereco_drive.Text);
                    // In the single-file case the path is taken from the text box.
                    LerArquivosXmlNFeModelo55(txtBox_endereco_drive.Text, true);
                    Application.DoEvents(); //<=Atualiza barra de progresso

                }

                // If a log form is already open, found by its name in Application.OpenForms, its
                // text is replaced instead of opening a second form. Otherwise a new MDI child is
                // opened with the text.
                if (Lista_de_log_de_erros != string.Empty)
                {
                    FrmLog_de_erros frm_log = Application.OpenForms["FrmLog_de_erros"] as FrmLog_de_erros;
                    if (frm_log != null)
                    {
                        frm_log.txt_log.Text = Lista_de_log_de_erros;
                    }
                    else
                    {
                        FrmLog_de_erros frmlog_de_erros = new FrmLog_de_erros();
                        frmlog_de_erros.txt_log.Text = Lista_de_log_de_erros;
                        frmlog_de_erros.MdiParent = this.MdiParent;
                        frmlog_de_erros.Show();

                    }
                }

                frm.Close();

            }
            catch (Exception ex)
            {

                string mensagem = "<File: FrmNotasFiscais> - " + ex.Message + "  -  < StackTrace: > " + ex.StackTrace;
                MessageBox.Show(mensagem, "Mensagem do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }


        /// <summary>
        /// Parses one .xml file, or every .xml file under a folder. Parallel.ForEach reads the
        /// files concurrently and blocks the caller until all of them finish. Each worker builds
        /// one Acesso_dados.XML per matched det item and adds it to a ConcurrentBag, so concurrent
        /// adds need no lock. After the loop the bag is appended to lista_XML and copied field by
        /// field into lista_XML_planilha. A failure in one file shows a message box and stops only
        /// that file.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho, bool lerModelo65)
        {

            // Each call opens its own progress form and closes it at the end, so a folder import
            // opens and closes one per file.
            FrmInformacoes frm = new FrmInformacoes();
            frm.MdiParent = MdiParent;
            frm.Show();



            // Cria uma instância de DirectoryInfo para o diretório de origem.
            DirectoryInfo diretorio = new DirectoryInfo(caminho);

            // Obtém todos os arquivos no diretório de origem, ou apenas o arquivo informado.
            FileInfo[] arquivos = File.Exists(caminho)
                ? new FileInfo[] { new FileInfo(caminho) }
                : diretorio.GetFiles("*.xml", System.IO.SearchOption.AllDirectories);

            // Thread-safe collection shared by all workers. Its enumeration order is not defined,
            // so the lists filled below do not follow file or item order.
            var listaDeNotasTodosArquivos = new ConcurrentBag<Acesso_dados.XML>();

            System.Text.StringBuilder listaDeErros = new StringBuilder();

            // Without Singleline, '.' stops at line breaks, so the matched ide fields must sit on
            // one line. Groups are 1 mod, 2 cUF, 3 cNF, 4 nNF, 5 serie, 6 dhEmi date, 7 dhSaiEnt
            // date and 8 idDest, and they must appear in that order. If a file's ide block does
            // not match, for example because it lacks dhSaiEnt, modelo, numero and serie stay
            // empty. The conversions for the first item then throw, and the file goes to the
            // catch.
            var regexIdentificacao = new Regex(@"<ide>.*?<mod>(\d+)</mod>.*?(?:<cUF>(\d+)</cUF>).*?<cNF>(\d+)</cNF>.*?<nNF>(\d+)</nNF>.*?<serie>(\d+)</serie>.*?<dhEmi>(\d{4}-\d{2}-\d{2}).*?<dhSaiEnt>(\d{4}-\d{2}-\d{2}).*?<idDest>(\d{1})</idDest>.*?</ide>", RegexOptions.Compiled);
            // Singleline lets '.' cross line breaks inside an item. The match ends at the closing
            // det tag, so Groups[0], used below as nItem, holds the whole item from the det
            // opening tag up to and including that tag. All named groups must appear in this
            // order for an item to be matched at all.
            var regexProduto = new Regex(@"<det nItem=""(\d+)"">.*?<cProd>(?<cProd>.*?)</cProd>.*?<cEAN>(?<cEAN>.*?)</cEAN>.*?<xProd>(?<xProd>.*?)</xProd>.*?<NCM>(?<NCM>.*?)</NCM>.*?<CEST>(?<CEST>.*?)</CEST>.*?<CFOP>(?<CFOP>.*?)</CFOP>.*?<uCom>(?<uCom>.*?)</uCom>.*?<qCom>(?<qCom>.*?)</qCom>.*?<vProd>(?<vProd>.*?)</vProd>.*?</det>", RegexOptions.Compiled | RegexOptions.Singleline);


            // The compiled Regex objects are shared by all workers, which Regex instances allow.
            // The header locals are declared inside the lambda, so workers never share them.
            Parallel.ForEach(arquivos, (arquivo) =>
            {
                try
                {
                    // Invoice XML is read as UTF-8.
                    using (StreamReader sr = new StreamReader(arquivo.FullName, Encoding.UTF8))
                    {
                        string xmlConteudo = sr.ReadToEnd();

                        // Header values default to empty strings. situacao and operacao are never
                        // assigned in this method and stay empty in every item.
                        string cnpj_emitente = String.Empty;
                        string cnpj_referencia = String.Empty;
                        string nome_empresa = String.Empty;
                        string uf = String.Empty;
                        string modelo = String.Empty;

                        string numero = String.Empty;
                        string serie = String.Empty;
                        string inscricao_estadual = String.Empty;
                        string data_emissao = String.Empty;

                        string data_entrada = String.Empty;
                        string chave = String.Empty;
                        string estado_emitente = String.Empty;
                        string situacao = String.Empty;
                        string operacao = String.Empty;

                        // If a file contains several ide matches, each pass overwrites the same
                        // locals, so the last match decides the header.
                        foreach (Match item in regexIdentificacao.Matches(xmlConteudo))
                        {
                            // verificando se os grupos foram capturados com sucesso
                            if (item.Groups[1].Success) modelo = item.Groups[1].Value;
                            if (item.Groups[5].Success) serie = item.Groups[5].Value;
                            if (item.Groups[4].Success) numero = item.Groups[4].Value;
                            if (item.Groups[6].Success) data_emissao = item.Groups[6].Value;
                            if (item.Groups[5].Success) chave = item.Groups[5].Value;
                            // The entry date is set to the emission date; the captured dhSaiEnt
                            // date in group 7 is not read.
                            data_entrada = data_emissao;

                            // The search runs over the whole file, not the ide match, so the first
                            // emit block in the file supplies the emitter data.
                            var matchEmitente = Regex.Match(xmlConteudo, @"<emit>(.*?)</emit>", RegexOptions.Singleline);
                            if (matchEmitente.Success)
                            {
                                var emitente = matchEmitente.Groups[1].Value;
                                // A failed inner match yields an empty Value, not null, and that
                                // empty string is what the CPF fallback on the next line tests
                                // for.
                                cnpj_emitente = Regex.Match(emitente, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (cnpj_emitente == "") cnpj_emitente = Regex.Match(emitente, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                nome_empresa = Regex.Match(emitente, @"<xNome>(.*?)</xNome>").Groups[1].Value;
                                // uf receives the emitter's cUF, but the item's uf field is filled
                                // from estado_emitente, which comes from UF.
                                uf = Regex.Match(emitente, @"<cUF>(.*?)</cUF>").Groups[1].Value;
                                estado_emitente = Regex.Match(emitente, @"<UF>(.*?)</UF>").Groups[1].Value;
                                inscricao_estadual = Regex.Match(emitente, @"<IE>(.*?)</IE>").Groups[1].Value;

                            }
                            // Only the recipient's CNPJ is read; a recipient identified by CPF
                            // leaves cnpj_referencia empty.
                            var matchDestinatario = Regex.Match(xmlConteudo, @"<dest>(.*?)</dest>", RegexOptions.Singleline);

                            if (matchDestinatario.Success)
                            {
                                var destinatario = matchDestinatario.Groups[1].Value;
                                cnpj_referencia = Regex.Match(destinatario, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                            }

                        }

                        // Each match is one det item. Its full text, Groups[0], is then searched
                        // tag by tag.
                        MatchCollection detMatches = regexProduto.Matches(xmlConteudo);
                        foreach (Match item in detMatches)
                        {
                            // Convert.ToInt32 throws FormatException on an empty header value, so
                            // an unmatched header fails the file at its first item.
                            // Convert.ToDateTime parses the yyyy-MM-dd capture with the current
                            // culture.
                            var notasFiscais = new Acesso_dados.XML { modelo = Convert.ToInt32(modelo), chave = chave, data_emissao = Convert.ToDateTime(data_emissao), data_entrada = Convert.ToDateTime(data_entrada), situacao = situacao, operacao = operacao, cnpj_referencia = Cnpj_auditoria, cnpj_emitente = cnpj_emitente, razao = nome_empresa, uf = estado_emitente, numero = Convert.ToInt32(numero), serie = Convert.ToInt32(serie), inscricao_estadual = inscricao_estadual };
                            // Replaces the Cnpj_auditoria set in the initializer with the
                            // recipient CNPJ from dest, so the final filter checks both parties
                            // against the client.
                            notasFiscais.cnpj_referencia = cnpj_referencia;
                            var nItem = item.Groups[0].Value;

                            // Reads the item number from the det attribute. The item regex already
                            // required this attribute, so the match normally succeeds.
                            var regex = new Regex(@"<det nItem=""(\d+)"">", RegexOptions.IgnoreCase);
                            var match = regex.Match(nItem);
                            if (match.Success)
                            {
                                notasFiscais.nItem = Convert.ToDouble(match.Groups[1].Value);
                            }



                            // Every field below uses the same scan: find the first opening tag
                            // inside this item, move past it, find the closing tag after that
                            // point, and take the text in between. If nItem holds <cEAN>789</cEAN>
                            // at position 0, indice becomes 6, indiceSaida is 9, and Substring(6,
                            // 3) gives 789. A missing closing tag gives -1, and an empty element
                            // gives indiceSaida equal to indice; in both cases the field is left
                            // unset.
                            var indice = nItem.IndexOf("<cEAN>");
                            if (indice >= 0)
                            {
                                indice = indice + "<cEAN>".Length;
                                int indiceSaida = nItem.IndexOf("</cEAN>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.codigo_barra = nItem.Substring(indice, indiceSaida - indice);
                            }

                            indice = nItem.IndexOf("<cProd>");
                            if (indice >= 0)
                            {
                                indice = indice + "<cProd>".Length;
                                int indiceSaida = nItem.IndexOf("</cProd>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.cod_produto_xml = nItem.Substring(indice, indiceSaida - indice);
                            }

                            indice = nItem.IndexOf("<xProd>");
                            if (indice >= 0)
                            {
                                indice = indice + "<xProd>".Length;
                                int indiceSaida = nItem.IndexOf("</xProd>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.descricao = nItem.Substring(indice, indiceSaida - indice);
                            }

                            indice = nItem.IndexOf("<NCM>");
                            if (indice >= 0)
                            {
                                indice = indice + "<NCM>".Length;
                                int indiceSaida = nItem.IndexOf("</NCM>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.ncm = nItem.Substring(indice, indiceSaida - indice);
                            }

                            indice = nItem.IndexOf("<CEST>");
                            if (indice >= 0)
                            {
                                indice = indice + "<CEST>".Length;
                                int indiceSaida = nItem.IndexOf("</CEST>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.cest = nItem.Substring(indice, indiceSaida - indice);
                            }


                            // CFOP is parsed with the current culture, unlike the amounts below,
                            // which use the invariant culture.
                            indice = nItem.IndexOf("<CFOP>");
                            if (indice >= 0)
                            {
                                indice = indice + "<CFOP>".Length;
                                int indiceSaida = nItem.IndexOf("</CFOP>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.cfop = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice));
                            }


                            indice = nItem.IndexOf("<uCom>");
                            if (indice >= 0)
                            {
                                indice = indice + "<uCom>".Length;
                                int indiceSaida = nItem.IndexOf("</uCom>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.unidade = nItem.Substring(indice, indiceSaida - indice);
                            }

                            // For the quantity, any E is removed and a comma becomes a dot before
                            // invariant parsing, so 1,5000 reads as 1.5. If the closing tag is
                            // missing, quantidade stays empty, the conversion throws, and the rest
                            // of the file is skipped.
                            indice = nItem.IndexOf("<qCom>");
                            if (indice >= 0)
                            {
                                string quantidade = String.Empty;
                                indice = indice + "<qCom>".Length;
                                int indiceSaida = nItem.IndexOf("</qCom>", indice);
                                if (indiceSaida > indice)
                                    quantidade = nItem.Substring(indice, indiceSaida - indice);
                                if (quantidade.Contains("E"))
                                {
                                    quantidade = quantidade.Replace("E", String.Empty);
                                }

                                notasFiscais.quantidade = Convert.ToDouble(quantidade.Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            // Commas are turned into dots before invariant parsing, so 10,50 and
                            // 10.50 both give 10.5; every amount below follows this rule.
                            indice = nItem.IndexOf("<vProd>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vProd>".Length;
                                int indiceSaida = nItem.IndexOf("</vProd>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.valor = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vOutro>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vOutro>".Length;
                                int indiceSaida = nItem.IndexOf("</vOutro>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.outras = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            // A plain EAN tag, if present, replaces the barcode taken from cEAN.
                            // The search for <EAN> cannot hit <cEAN> because the bracket must come
                            // directly before E.
                            indice = nItem.IndexOf("<EAN>");
                            if (indice >= 0)
                            {
                                indice = indice + "<EAN>".Length;
                                int indiceSaida = nItem.IndexOf("</EAN>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.codigo_barra = nItem.Substring(indice, indiceSaida - indice);
                            }

                            // The first conversion uses the invariant culture. It runs even when
                            // the closing tag is missing; indiceSaida is then -1, Substring gets a
                            // negative length and throws. Each branch below rewrites an exponent
                            // marker as E+ and parses again with the current culture, and a later
                            // matching branch overrides an earlier one.
                            indice = nItem.IndexOf("<pICMS>");
                            if (indice >= 0)
                            {
                                string aliq_icms = String.Empty;
                                indice = indice + "<pICMS>".Length;
                                int indiceSaida = nItem.IndexOf("</pICMS>", indice);
                                if (indiceSaida > indice)
                                    aliq_icms = nItem.Substring(indice, indiceSaida - indice);
                                notasFiscais.aliq_icms = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice), CultureInfo.InvariantCulture);
                                if (aliq_icms.Contains("E"))
                                {
                                    notasFiscais.aliq_icms = Convert.ToDouble(aliq_icms.Replace("E", "E+"));
                                }
                                if (aliq_icms.Contains("+"))
                                {
                                    notasFiscais.aliq_icms = Convert.ToDouble(aliq_icms.Replace("+", "E+"));
                                }
                                if (aliq_icms.Contains("-"))
                                {
                                    notasFiscais.aliq_icms = Convert.ToDouble(aliq_icms.Replace("-", "E+"));
                                }
                                if (aliq_icms.Contains("e"))
                                {
                                    notasFiscais.aliq_icms = Convert.ToDouble(aliq_icms.Replace("e", "E+"));
                                }

                            }



                            // Takes the first vBC anywhere in the item, which can sit in the ICMS,
                            // PIS or COFINS group depending on tag order. The ICMS00 block below
                            // can replace it.
                            indice = nItem.IndexOf("<vBC>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vBC>".Length;
                                int indiceSaida = nItem.IndexOf("</vBC>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.base_icms = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }
                            indice = nItem.IndexOf("<vICMS>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vICMS>".Length;
                                int indiceSaida = nItem.IndexOf("</vICMS>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.icms = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }
                            indice = nItem.IndexOf("<vCredICMSSN>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vCredICMSSN>".Length;
                                int indiceSaida = nItem.IndexOf("</vCredICMSSN>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.icms_SN = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<pCredSN>");
                            if (indice >= 0)
                            {
                                indice = indice + "<pCredSN>".Length;
                                int indiceSaida = nItem.IndexOf("</pCredSN>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.aliq_SN = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }



                            indice = nItem.IndexOf("<vICMSST>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vICMSST>".Length;
                                int indiceSaida = nItem.IndexOf("</vICMSST>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.icms_st = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vIPI>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vIPI>".Length;
                                int indiceSaida = nItem.IndexOf("</vIPI>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.ipi = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vFrete>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vFrete>".Length;
                                int indiceSaida = nItem.IndexOf("</vFrete>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.frete = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vSeg>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vSeg>".Length;
                                int indiceSaida = nItem.IndexOf("</vSeg>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.seguro = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vOutro>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vOutro>".Length;
                                int indiceSaida = nItem.IndexOf("</vOutro>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.outras = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vDesc>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vDesc>".Length;
                                int indiceSaida = nItem.IndexOf("</vDesc>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.desconto = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }

                            indice = nItem.IndexOf("<vFCP>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vFCP>".Length;
                                int indiceSaida = nItem.IndexOf("</vFCP>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.vFCP = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }



                            indice = nItem.IndexOf("<vFCP>");
                            if (indice >= 0)
                            {
                                indice = indice + "<vFCP>".Length;
                                int indiceSaida = nItem.IndexOf("</vFCP>", indice);
                                if (indiceSaida > indice)
                                    notasFiscais.vFCP = Convert.ToDouble(nItem.Substring(indice, indiceSaida - indice).Replace(",", "."), CultureInfo.InvariantCulture);
                            }





                            // The ICMS00 slice runs from its opening tag up to, but not including,
                            // its closing tag. CST is read from that slice, and any CSOSN inside
                            // it is appended to cst. cst is set only when the item has an ICMS00
                            // group.
                            indice = nItem.IndexOf("<ICMS00>");
                            if (indice >= 0)
                            {
                                int indiceSaida = nItem.IndexOf("</ICMS00>", indice);
                                if (indiceSaida > indice)
                                {
                                    var ICMS00 = nItem.Substring(indice, indiceSaida - indice);

                                    var indice_icms_cst = ICMS00.IndexOf("<CST>");
                                    if (indice_icms_cst >= 0)
                                    {
                                        indice_icms_cst = indice_icms_cst + "<CST>".Length;
                                        int indiceSaida_cst = ICMS00.IndexOf("</CST>", indice_icms_cst);
                                        if (indiceSaida_cst > indice_icms_cst)
                                        {
                                            notasFiscais.cst = ICMS00.Substring(indice_icms_cst, indiceSaida_cst - indice_icms_cst);

                                        }
                                    }

                                    var indice_icms_ms_st = ICMS00.IndexOf("<vBC>");
                                    if (indice_icms_ms_st >= 0)
                                    {
                                        indice_icms_ms_st = indice_icms_ms_st + "<vBC>".Length;
                                        int indiceSaida_vBC = ICMS00.IndexOf("</vBC>", indice_icms_ms_st);
                                        if (indiceSaida_vBC > indice_icms_ms_st)
                                        {
                                            // Replaces the base already read from the first vBC in
                                            // the item.
                                            notasFiscais.base_icms = Convert.ToDouble(ICMS00.Substring(indice_icms_ms_st, indiceSaida_vBC - indice_icms_ms_st).Replace(",", "."), CultureInfo.InvariantCulture);

                                        }
                                    }
                                    var indice_icms_ms_st_Pis_Cofins = ICMS00.IndexOf("<CST>");
                                    if (indice_icms_ms_st_Pis_Cofins >= 0)
                                    {
                                        indice_icms_ms_st_Pis_Cofins = indice_icms_ms_st_Pis_Cofins + "<CST>".Length;
                                        int indiceSaida_vBCST = ICMS00.IndexOf("</CST>", indice_icms_ms_st_Pis_Cofins);
                                        if (indiceSaida_vBCST > indice_icms_ms_st_Pis_Cofins)
                                        {
                                            notasFiscais.cst = ICMS00.Substring(indice_icms_ms_st_Pis_Cofins, indiceSaida_vBCST - indice_icms_ms_st_Pis_Cofins);

                                        }
                                    }

                                    var indice_icms_csosn = ICMS00.IndexOf("<CSOSN>");
                                    if (indice_icms_csosn >= 0)
                                    {
                                        indice_icms_csosn = indice_icms_csosn + "<CSOSN>".Length;
                                        int indiceSaida_csosn = ICMS00.IndexOf("</CSOSN>", indice_icms_csosn);
                                        if (indiceSaida_csosn > indice_icms_csosn)
                                        {
                                            // Appends instead of assigning: a CST of 00 followed
                                            // by a CSOSN of 102 would give 00102.
                                            notasFiscais.cst += ICMS00.Substring(indice_icms_csosn, indiceSaida_csosn - indice_icms_csosn);
                                        }
                                    }

                                }

                            }

                            // PIS, and COFINS below, are sliced the same way as ICMS00. Their CST,
                            // vBC, rate and amount therefore come from inside their own group, not
                            // from the first matching tag in the item.
                            indice = nItem.IndexOf("<PIS>");
                            if (indice >= 0)
                            {
                                int indiceSaida = nItem.IndexOf("</PIS>", indice);
                                if (indiceSaida > indice)
                                {
                                    var PIS = nItem.Substring(indice, indiceSaida - indice);

                                    var indice_PIS_cst = PIS.IndexOf("<CST>");
                                    if (indice_PIS_cst >= 0)
                                    {
                                        indice_PIS_cst = indice_PIS_cst + "<CST>".Length;
                                        int indiceSaida_cst = PIS.IndexOf("</CST>", indice_PIS_cst);
                                        if (indiceSaida_cst > indice_PIS_cst)
                                        {
                                            notasFiscais.CST_PIS = PIS.Substring(indice_PIS_cst, indiceSaida_cst - indice_PIS_cst);

                                        }
                                    }

                                    var indice_PIS_vBC = PIS.IndexOf("<vBC>");
                                    if (indice_PIS_vBC >= 0)
                                    {
                                        indice_PIS_vBC = indice_PIS_vBC + "<vBC>".Length;
                                        int indiceSaida_vBC = PIS.IndexOf("</vBC>", indice_PIS_vBC);
                                        if (indiceSaida_vBC > indice_PIS_vBC)
                                        {
                                            notasFiscais.base_PIS = Convert.ToDouble(PIS.Substring(indice_PIS_vBC, indiceSaida_vBC - indice_PIS_vBC).Replace(",", "."), CultureInfo.InvariantCulture);

                                        }
                                    }

                                    var indice_PIS_pPIS = PIS.IndexOf("<pPIS>");
                                    if (indice_PIS_pPIS >= 0)
                                    {
                                        indice_PIS_pPIS = indice_PIS_pPIS + "<pPIS>".Length;
                                        int indiceSaida_pPIS_ = PIS.IndexOf("</pPIS>", indice_PIS_pPIS);
                                        if (indiceSaida_pPIS_ > indice_PIS_pPIS)
                                        {
                                            notasFiscais.aliq_PIS = Convert.ToDouble(PIS.Substring(indice_PIS_pPIS, indiceSaida_pPIS_ - indice_PIS_pPIS).Replace(",", "."), CultureInfo.InvariantCulture);


                                        }
                                    }


                                    var indice_PIS_vPIS = PIS.IndexOf("<vPIS>");
                                    if (indice_PIS_vPIS >= 0)
                                    {
                                        indice_PIS_vPIS = indice_PIS_vPIS + "<vPIS>".Length;
                                        int indiceSaida_vPIS = PIS.IndexOf("</vPIS>", indice_PIS_vPIS);
                                        if (indiceSaida_vPIS > indice_PIS_vPIS)
                                        {
                                            notasFiscais.vPIS = Convert.ToDouble(PIS.Substring(indice_PIS_vPIS, indiceSaida_vPIS - indice_PIS_vPIS).Replace(",", "."), CultureInfo.InvariantCulture);

                                        }
                                    }

                                }

                            }

                            indice = nItem.IndexOf("<COFINS>");
                            if (indice >= 0)
                            {
                                int indiceSaida = nItem.IndexOf("</COFINS>", indice);
                                if (indiceSaida > indice)
                                {
                                    var COFINS = nItem.Substring(indice, indiceSaida - indice);

                                    var indice_COFINS_cst = COFINS.IndexOf("<CST>");
                                    if (indice_COFINS_cst >= 0)
                                    {
                                        indice_COFINS_cst = indice_COFINS_cst + "<CST>".Length;
                                        int indiceSaida_cst = COFINS.IndexOf("</CST>", indice_COFINS_cst);
                                        if (indiceSaida_cst > indice_COFINS_cst)
                                        {
                                            notasFiscais.CST_COFINS = COFINS.Substring(indice_COFINS_cst, indiceSaida_cst - indice_COFINS_cst);

                                        }
                                    }

                                    var indice_COFINS_vBC = COFINS.IndexOf("<vBC>");
                                    if (indice_COFINS_vBC >= 0)
                                    {
                                        indice_COFINS_vBC = indice_COFINS_vBC + "<vBC>".Length;
                                        int indiceSaida_vBC = COFINS.IndexOf("</vBC>", indice_COFINS_vBC);
                                        if (indiceSaida_vBC > indice_COFINS_vBC)
                                        {
                                            notasFiscais.base_COFINS = Convert.ToDouble(COFINS.Substring(indice_COFINS_vBC, indiceSaida_vBC - indice_COFINS_vBC).Replace(",", "."), CultureInfo.InvariantCulture);

                                        }
                                    }

                                    var indice_COFINS_pCOFINS = COFINS.IndexOf("<pCOFINS>");
                                    if (indice_COFINS_pCOFINS >= 0)
                                    {
                                        indice_COFINS_pCOFINS = indice_COFINS_pCOFINS + "<pCOFINS>".Length;
                                        int indiceSaida_pCOFINS_ = COFINS.IndexOf("</pCOFINS>", indice_COFINS_pCOFINS);
                                        if (indiceSaida_pCOFINS_ > indice_COFINS_pCOFINS)
                                        {
                                            notasFiscais.aliq_COFINS = Convert.ToDouble(COFINS.Substring(indice_COFINS_pCOFINS, indiceSaida_pCOFINS_ - indice_COFINS_pCOFINS).Replace(",", "."), CultureInfo.InvariantCulture);


                                        }
                                    }


                                    var indice_COFINS_vCOFINS = COFINS.IndexOf("<vCOFINS>");
                                    if (indice_COFINS_vCOFINS >= 0)
                                    {
                                        indice_COFINS_vCOFINS = indice_COFINS_vCOFINS + "<vCOFINS>".Length;
                                        int indiceSaida_vCOFINS = COFINS.IndexOf("</vCOFINS>", indice_COFINS_vCOFINS);
                                        if (indiceSaida_vCOFINS > indice_COFINS_vCOFINS)
                                        {
                                            notasFiscais.vCOFINS = Convert.ToDouble(COFINS.Substring(indice_COFINS_vCOFINS, indiceSaida_vCOFINS - indice_COFINS_vCOFINS).Replace(",", "."), CultureInfo.InvariantCulture);
                                        }
                                    }

                                }

                            }

                            // Item total: for valor 100, icms_st 5, frete 10, outras 0, ipi 2,
                            // vFCP 1 and desconto 3, the result is 100 + 5 + 10 + 0 + 2 + 1 - 3 =
                            // 116. seguro is not part of the sum.
                            notasFiscais.total = notasFiscais.valor + notasFiscais.icms_st + notasFiscais.frete + notasFiscais.outras + notasFiscais.ipi + notasFiscais.vFCP - notasFiscais.desconto;

                            // An item is kept only if its description differs from the empty
                            // string and either party's CNPJ equals Cnpj_auditoria. While
                            // Cnpj_auditoria is still empty, only items whose emitter or recipient
                            // CNPJ is also empty pass.
                            if (notasFiscais.descricao != String.Empty)
                            {

                                if (notasFiscais.cnpj_emitente == Cnpj_auditoria || notasFiscais.cnpj_referencia == Cnpj_auditoria)
                                {
                                    listaDeNotasTodosArquivos.Add(notasFiscais);
                                }
                            }
                        }//FIM - (detMatches)
                    }
                }
                catch (Exception ex)
                {
                    // This runs on a worker thread. Items from this file that were added before
                    // the failure stay in the bag, and the other files keep going.
                    string mensagem = "<File: FrmNotasFiscais> - " + ex.Message + "  -  < StackTrace: > " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Mensagem do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            });


            // Appends the items from this call; nothing in this method resets lista_XML, so
            // repeated calls accumulate.
            acesso_dados_.lista_XML.AddRange(listaDeNotasTodosArquivos);

            Acesso_dados.XML notasFiscaisLocal = new Acesso_dados.XML();
            // Copies the items read by this call into lista_XML_planilha.
            foreach (var item in listaDeNotasTodosArquivos)
            {
                notasFiscaisLocal = new Acesso_dados.XML();
                notasFiscaisLocal.data_emissao = item.data_emissao;
                notasFiscaisLocal.data_entrada = item.data_entrada;
                notasFiscaisLocal.situacao = item.situacao;
                notasFiscaisLocal.operacao = item.operacao;
                // numero is converted to double here.
                notasFiscaisLocal.numero = Convert.ToDouble(item.numero);
                notasFiscaisLocal.nItem = item.nItem;
                notasFiscaisLocal.cod_produto_xml = item.cod_produto_xml;
                notasFiscaisLocal.quantidade = item.quantidade;
                notasFiscaisLocal.unidade = item.unidade;
                notasFiscaisLocal.descricao = item.descricao;

                notasFiscaisLocal.chave = item.chave;
                notasFiscaisLocal.codigo_barra = item.codigo_barra;
                notasFiscaisLocal.ncm = item.ncm;
                notasFiscaisLocal.cest = item.cest;
                notasFiscaisLocal.cfop = item.cfop;
                notasFiscaisLocal.cst = item.cst;
                notasFiscaisLocal.valor = item.valor;
                notasFiscaisLocal.icms = item.icms;
                notasFiscaisLocal.icms_st = item.icms_st;
                // cst_pis_cofins takes the PIS CST.
                notasFiscaisLocal.cst_pis_cofins = item.CST_PIS;
                notasFiscaisLocal.CST_PIS = item.CST_PIS;
                notasFiscaisLocal.vPIS = item.vPIS;
                notasFiscaisLocal.CST_COFINS = item.CST_COFINS;
                notasFiscaisLocal.vCOFINS = item.vCOFINS;

                notasFiscaisLocal.cnpj_referencia = item.cnpj_referencia;
                notasFiscaisLocal.cnpj_emitente = item.cnpj_emitente;
                notasFiscaisLocal.razao = item.razao;
                notasFiscaisLocal.inscricao_estadual = item.inscricao_estadual;
                notasFiscaisLocal.uf = item.uf;
                notasFiscaisLocal.modelo = item.modelo;
                notasFiscaisLocal.serie = item.serie;
                notasFiscaisLocal.base_icms = item.base_icms;
                notasFiscaisLocal.aliq_icms = item.aliq_icms;
                notasFiscaisLocal.ipi = item.ipi;
                notasFiscaisLocal.frete = item.frete;
                notasFiscaisLocal.vFCP = item.vFCP;
                notasFiscaisLocal.vFCPST = item.vFCPST;
                notasFiscaisLocal.seguro = item.seguro;
                notasFiscaisLocal.outras = item.outras;
                notasFiscaisLocal.desconto = item.desconto;
                notasFiscaisLocal.total = item.total;


                notasFiscaisLocal.aliq_PIS = item.aliq_PIS;
                notasFiscaisLocal.base_PIS = item.base_PIS;
                notasFiscaisLocal.aliq_COFINS = item.aliq_COFINS;
                notasFiscaisLocal.base_COFINS = item.base_COFINS;
                notasFiscaisLocal.aliq_SN = item.aliq_SN;
                notasFiscaisLocal.icms_SN = item.icms_SN;

                // Each copy is a new object, so later changes to a lista_XML_planilha entry do not
                // affect the matching lista_XML entry.
                acesso_dados_.lista_XML_planilha.Add(notasFiscaisLocal);

            }

            // Closes this call's progress form after both lists are filled.
            frm.Close();
        }

        /// <summary>
        /// Every change to the client code box runs the company lookup again.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, EventArgs e)
        {
            this.BuscarEmpresa_com_lancamento();
        }

        /// <summary>
        /// Clears the name and disables the select button first, so the button is enabled again
        /// only when the code matches a company whose CNPJ has 14 characters. The code must equal
        /// id_sistema_interno.ToString() exactly; for id 7, typing 07 finds nothing.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {

            txtRazaoSocial.Text = String.Empty;
            btn_Selecionar.Enabled = false;

            // Reloads the full company list on every call before searching it.
            acesso_dados_.SelecionarTodasEmpresas();
            foreach (var item in acesso_dados_.listaEmpresas)
            {
                if (this.txt_cod_cliente.Text == item.id_sistema_interno.ToString())
                {
                    // The name box shows the result of acesso_dados_.EncryptString applied to
                    // RazaoSocial.
                    txtRazaoSocial.Text = acesso_dados_.EncryptString(item.RazaoSocial);
                    if (item.Cnpj.Length == 14)
                    {
                        // Cnpj_auditoria keeps the raw 14 characters before the next line masks
                        // item.Cnpj, so invoice CNPJs, read exactly as written in the XML, are
                        // compared against the unmasked form. For example, 12345678000195 becomes
                        // 12.345.678/0001-95 in item.Cnpj only. A 14-character value with
                        // non-digits makes ToUInt64 throw out of this handler.
                        this.Cnpj_auditoria = item.Cnpj;
                        btn_Selecionar.Enabled = true;
                        item.Cnpj = Convert.ToUInt64(item.Cnpj).ToString(@"00\.000\.000\/0000\-00");
                    }
                    // Stops at the first matching company.
                    break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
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
        /// Designer layout: builds the controls and wires the Load, button Click and client-code
        /// TextChanged handlers. btn_Selecionar is not disabled here, so it stays enabled until the
        /// client code first changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConverter_XML_de_notas_fiscais_em_SPED));
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Selecionar = new System.Windows.Forms.Button();
            this.txtBox_endereco_drive = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lbl_Qtd_de_arquivos = new System.Windows.Forms.Label();
            this.lbl_quantidade = new System.Windows.Forms.Label();
            this.lblExistir = new System.Windows.Forms.Label();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(22, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 15);
            this.label3.TabIndex = 179;
            this.label3.Text = "Pasta";
            // 
            // btn_Selecionar
            // 
            this.btn_Selecionar.Location = new System.Drawing.Point(500, 42);
            this.btn_Selecionar.Name = "btn_Selecionar";
            this.btn_Selecionar.Size = new System.Drawing.Size(75, 23);
            this.btn_Selecionar.TabIndex = 178;
            this.btn_Selecionar.Text = "Selecionar";
            this.btn_Selecionar.UseVisualStyleBackColor = true;
            this.btn_Selecionar.Click += new System.EventHandler(this.btn_Selecionar_Click);
            // 
            // txtBox_endereco_drive
            // 
            this.txtBox_endereco_drive.Location = new System.Drawing.Point(61, 42);
            this.txtBox_endereco_drive.Name = "txtBox_endereco_drive";
            this.txtBox_endereco_drive.Size = new System.Drawing.Size(433, 20);
            this.txtBox_endereco_drive.TabIndex = 180;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lbl_Qtd_de_arquivos
            // 
            this.lbl_Qtd_de_arquivos.AutoSize = true;
            this.lbl_Qtd_de_arquivos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Qtd_de_arquivos.Location = new System.Drawing.Point(369, 65);
            this.lbl_Qtd_de_arquivos.Name = "lbl_Qtd_de_arquivos";
            this.lbl_Qtd_de_arquivos.Size = new System.Drawing.Size(12, 15);
            this.lbl_Qtd_de_arquivos.TabIndex = 192;
            this.lbl_Qtd_de_arquivos.Text = "0";
            this.lbl_Qtd_de_arquivos.Visible = false;
            // 
            // lbl_quantidade
            // 
            this.lbl_quantidade.AutoSize = true;
            this.lbl_quantidade.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_quantidade.Location = new System.Drawing.Point(482, 65);
            this.lbl_quantidade.Name = "lbl_quantidade";
            this.lbl_quantidade.Size = new System.Drawing.Size(12, 15);
            this.lbl_quantidade.TabIndex = 191;
            this.lbl_quantidade.Text = "0";
            this.lbl_quantidade.Visible = false;
            // 
            // lblExistir
            // 
            this.lblExistir.AutoSize = true;
            this.lblExistir.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExistir.Location = new System.Drawing.Point(58, 65);
            this.lblExistir.Name = "lblExistir";
            this.lblExistir.Size = new System.Drawing.Size(12, 15);
            this.lblExistir.TabIndex = 190;
            this.lblExistir.Text = "0";
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(116, 16);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(459, 20);
            this.txtRazaoSocial.TabIndex = 209;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 208;
            this.label1.Text = "Cliente:";
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(61, 16);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 207;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.txt_cod_cliente_TextChanged);
            // 
            // FrmConverter_XML_de_notas_fiscais_em_SPED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 142);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_cod_cliente);
            this.Controls.Add(this.lbl_Qtd_de_arquivos);
            this.Controls.Add(this.lbl_quantidade);
            this.Controls.Add(this.lblExistir);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Selecionar);
            this.Controls.Add(this.txtBox_endereco_drive);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConverter_XML_de_notas_fiscais_em_SPED";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Converter XML de notas fiscais em SPED";
            this.Load += new System.EventHandler(this.FrmNotasFiscais_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
