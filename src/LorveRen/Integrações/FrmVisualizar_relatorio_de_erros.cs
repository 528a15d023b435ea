/*
 * Imports fiscal entries from pipe-delimited ledger files, fixed-width register files or a
 * spreadsheet and sums them per note. It then compares two sources and draws the mismatches into a
 * PDF. Each gerar_relatorio_* method runs one or two importers that refill the form's list fields.
 * It then runs a comparer that rebuilds listaErosEncontrados and calls PDF_erros to save local +
 * Cpt.cKK(). Comparers add one header row, then rows in pairs, one per source, and PDF_erros
 * colours a cell red when it differs from its partner. ExibirRelatorio runs on Load and opens that
 * file only if rows exist. ImportacaoSpedContribuicao_comparacao and GerarRelatorioExcel form a
 * separate item-level path that writes a text file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Collections.Generic;
using static LorveRen.W_classes.Acesso_dados;
using OfficeOpenXml;
using System.Data;
using LorveRen.Integrações;
using System.Drawing;
using Cpt = coi.cpt;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

namespace LorveRen.Integrações
{

    /// <summary>
    /// Every run keeps its state in this form's fields, so one instance handles one comparison at a
    /// time. Each importer clears only the lists it fills itself, and RegistrosSintegra clears
    /// none. Data left by an earlier call on the same instance therefore stays until some later
    /// importer clears that list.
    /// </summary>
    public class FrmVisualizar_relatorio_de_erros : Form
    {
        public string partic_cfop_numero { get; set; }
        /// <summary>
        /// DataFinal and NomeEmpresa start as null, while DataInicial and CNPJ_clienteElvotia start
        /// as Cpt.E(). Both register parsers reset all four and refill them from the register
        /// header line. Every comparer copies them into each report row. The period, company name
        /// and CNPJ printed therefore come from the last register file parsed, or from older values
        /// when the run reads no register file.
        /// </summary>
        public string DataFinal;
        public string NomeEmpresa;
        /// <summary>
        /// Folder prefix shared by the whole report path. PDF_erros and PDF_erros2 save to local +
        /// Cpt.cKK(), ExibirRelatorio opens that same path, and excluirRelatorio deletes it.
        /// GerarRelatorioExcel also builds its text file name on this prefix, so all outputs land
        /// in one place.
        /// </summary>
        public string local = Cpt.E();
        /// <summary>
        /// Data-access helper whose lista_Bloco0150_F and lista_0200_sped lists serve as
        /// participant and product lookup tables for ImportacaoSpedContribuicao_comparacao. That
        /// method clears both lists at its start, so they only describe the file it is reading.
        /// </summary>
        W_classes.Acesso_dados dados = new W_classes.Acesso_dados();
        public string CNPJ_clienteElvotia = Cpt.E();
        /// <summary>
        /// Accumulates number + Cpt.ai() + cfop + Cpt.ai() + cnpj for every note a comparer has
        /// already reported as unmatched. Later notes are tested against it with string Contains,
        /// so a note is listed once even when two loops would both report it. Each comparer resets
        /// it at its start.
        /// </summary>
        public string sintegraja { get; set; }
        public string spedja { get; set; }
        public string DataInicial = Cpt.E();
        public string spedC100_codParticipante = Cpt.E();
        public string spedC100_modelo = Cpt.E();
        public string spedC100_serie = Cpt.E();
        public string spedC100_numero = Cpt.E();
        public string spedC100_numeroCompleto = Cpt.E();
        public string spedC100_dataEntrada = Cpt.E();
        public string spedC100_situacao = Cpt.E();
        int contOperacao = 0;
        /// <summary>
        /// Public flag the importers use to record whether the current line's values were merged
        /// into an existing entry. It is reset per line in the reading loops, so it carries no
        /// meaning between calls.
        /// </summary>
        public bool encontrado = false;
        string CAMINHO_SINTEGRA = Cpt.E();

        /// <summary>
        /// Participant table rebuilt from lines tagged Cpt.fg() by each ledger importer. It holds
        /// the code from field 2, the CNPJ from field 5 (or field 6 when field 5 equals Cpt.E())
        /// and the inscription from field 7. Both values are left-padded with zeros to 14
        /// characters. Every ledger importer clears it first, so it only describes the file being
        /// read.
        /// </summary>
        List<LorveRen.W_classes.Acesso_dados.Bloco0150_F> lista_reg0150f = new List<LorveRen.W_classes.Acesso_dados.Bloco0150_F>();

        /// <summary>
        /// Per-note totals from the first ledger file, or from
        /// ImportandoSpedContribuicaolancamentos. gerarRelatorio compares it with
        /// lista_cliente_sintegra by number and CNPJ, and gerarRelatorio_SPED_ELVOTIA compares it
        /// with lista_ELVOTIA by chave.
        /// </summary>
        List<Spedfiscal_lancamentos_analise> lista_cliente = new List<Spedfiscal_lancamentos_analise>();
        /// <summary>
        /// Per-note totals for the second side of the ledger-to-ledger comparison. They come from
        /// ImportandoSpedFiscal_ELVOTIA_lancamentos or from
        /// ImportandoPlanilhaExcel_ELVOTIA_lancamentos, and both clear it before filling.
        /// </summary>
        List<Spedfiscal_lancamentos_analise> lista_ELVOTIA = new List<Spedfiscal_lancamentos_analise>();


        /// <summary>
        /// Per-note totals from RegistrosSintegra, merged on the triple cfop, cnpj, numero.
        /// RegistrosSintegra appends without clearing, so repeated calls add every file into one
        /// list. gerar_relatorio_SpedContribuicaoXSintegra clears it once before its loop for
        /// exactly that reason.
        /// </summary>
        List<Sintegra_lancamentos_analise> lista_cliente_sintegra = new List<Sintegra_lancamentos_analise>();
        /// <summary>
        /// Second side of the register-to-register comparison. RegistrosSintegra_cliente clears it
        /// before parsing, so it only ever holds one file.
        /// </summary>
        List<Sintegra_lancamentos_analise> lista_ELVOTIA_sintegra = new List<Sintegra_lancamentos_analise>();

        /// <summary>
        /// Rows of the printed report. Each comparer clears it, adds one header row whose arquivo
        /// is Cpt.cKF() and then adds data rows strictly in pairs. PDF_erros reads each pair's two
        /// rows as neighbours to decide which cells to paint red, so any new row kind must also be
        /// added in pairs.
        /// </summary>
        List<ListaErrosEncontrados> listaErosEncontrados = new List<ListaErrosEncontrados>();
        /// <summary>
        /// Every line of the current ledger file that splits into at least four pipe-separated
        /// fields, stored as tag plus raw text. The second pass of the ledger importers walks it in
        /// original file order, which is what lets header variables carry over to the item lines
        /// after them.
        /// </summary>
        List<SpedFiscal> lista_SpedFiscal = new List<SpedFiscal>();
        /// <summary>
        /// Item-level entries from ImportacaoSpedContribuicao_comparacao. That method never clears
        /// this list, so importing two files in turn leaves both here, told apart by arquivo.
        /// GerarRelatorioExcel depends on both being present.
        /// </summary>
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped = new List<Historico_de_lancamentos_sped>();

        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser1;

        /// <summary>
        /// One note from a ledger file or a spreadsheet, with its item values summed. numero is the
        /// number text without leading zeros converted to double and is the value used for
        /// matching. numeroCompleto keeps the text. For entries pre-created in pass one of the
        /// ledger importers it stays at Cpt.E() until the first item line fills the header.
        /// </summary>
        public class Spedfiscal_lancamentos_analise
        {
            public string participante { get; set; }
            public string cnpj { get; set; }
            public string inscricao { get; set; }
            public DateTime data { get; set; }
            public string modelo { get; set; }
            public string serie { get; set; }
            public double numero { get; set; }
            public string numeroCompleto { get; set; }
            public string cfop { get; set; }
            public string emitente { get; set; }
            public decimal valor_total { get; set; }
            public decimal base_calculo { get; set; }
            public decimal icms { get; set; }
            public decimal isenta { get; set; }
            public decimal outras { get; set; }
            public string situacao { get; set; }
            /// <summary>
            /// Taken from field 2 of the header line by Convert.ToInt32 when that field differs
            /// from Cpt.E(), otherwise left at 0.
            /// </summary>
            public int operacao { get; set; }
            /// <summary>
            /// Key used by ToDictionary in the ledger importers and in gerarRelatorio_SPED_ELVOTIA.
            /// Two entries with the same value, or a null value, make ToDictionary throw
            /// ArgumentException or ArgumentNullException.
            /// </summary>
            public string chave { get; set; }

        }
        /// <summary>
        /// One note from a fixed-width register file. Rows with the same cfop, cnpj and numero are
        /// merged by summing their values, so data, modelo, serie, inscricao and situacao come from
        /// the first row of that triple. Both register parsers set chave to Cpt.E(), since these
        /// files carry no key.
        /// </summary>
        public class Sintegra_lancamentos_analise
        {
            public string cnpj { get; set; }
            public string inscricao { get; set; }
            public DateTime data { get; set; }
            public string modelo { get; set; }
            public string serie { get; set; }
            public double numero { get; set; }
            public string cfop { get; set; }
            public string emitente { get; set; }
            public decimal valor_total { get; set; }
            public decimal base_calculo { get; set; }
            public decimal icms { get; set; }
            public decimal isenta { get; set; }
            public decimal outras { get; set; }
            public string situacao { get; set; }
            /// <summary>
            /// Set to 0 when the first CFOP character equals Cpt.at(), Cpt.fi() or Cpt.fJ(), and to
            /// 1 for any other first character.
            /// </summary>
            public int operacao { get; set; }
            public string chave { get; set; }
        }
        /// <summary>
        /// One printed report row. The money fields hold strings already formatted with Cpt.hR(),
        /// or Cpt.DL() when the other side has no note. PDF_erros therefore compares the formatted
        /// text of a pair, not the decimal values.
        /// </summary>
        public class ListaErrosEncontrados
        {
            public string participante { get; set; }
            public string cnpj { get; set; }
            public string razao_social { get; set; }
            public string periodo { get; set; }
            /// <summary>
            /// Filled with Convert.ToInt64. In gerarRelatorio the ledger row takes it from
            /// numeroCompleto, which keeps at most the last six characters for numbers read from a
            /// header line. A non-numeric text there throws and aborts the whole report.
            /// </summary>
            public long numero { get; set; }
            public DateTime data_ent_sai { get; set; }
            public string cfop { get; set; }
            /// <summary>
            /// Source label printed in its own column. The value Cpt.cKF() marks the header row,
            /// which PDF_erros neither draws nor counts.
            /// </summary>
            public string arquivo { get; set; }
            public string v_contabil { get; set; }
            public string base_calculo { get; set; }
            public string v_icms { get; set; }
            public string isentas { get; set; }
            public string outras { get; set; }
            public int operacao { get; set; }
            public string chave { get; set; }

        }
        /// <summary>
        /// Raw ledger line together with its tag from field 1. The first pass of the ledger
        /// importers stores these so that the second pass can replay the file in order.
        /// </summary>
        public class SpedFiscal
        {
            public string bloco { get; set; }
            public string linha { get; set; }
        }
        /// <summary>
        /// Entry built by ImportacaoSpedContribuicao_comparacao, either one per item line, one
        /// summed per CFOP, number and arquivo, or one per summary line. arquivo records which
        /// imported file it came from, and registro_sped equal to Cpt.cKm() marks the summed
        /// copies.
        /// </summary>
        public class Historico_de_lancamentos_sped
        {
            public string sped_para_auditar { get; set; }
            public DateTime referencia_mes { get; set; }
            public string registro_sped { get; set; }
            public string cnpj_declarante { get; set; }
            public string empresa { get; set; }
            public string modelo_sped { get; set; }
            public string serie { get; set; }
            public double numero { get; set; }
            public string ordem_item { get; set; }
            public string codigo_item { get; set; }
            public string descricao { get; set; }
            public double quantidade { get; set; }
            public string unidade { get; set; }
            public string cfop { get; set; }
            public string cst { get; set; }
            public string aliquota { get; set; }
            public double valor { get; set; }
            public double desconto { get; set; }
            public double baseCalculo { get; set; }
            public double valor_icms { get; set; }
            public string codigo_barra { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            public DateTime data_entrada { get; set; }
            public string chave { get; set; }
            public string cnpj_fornecedor { get; set; }
            public string cpf_fornecedor { get; set; }
            public string nome_fornecedor { get; set; }
            public string ie_fornecedor { get; set; }
            public string ibge_fornecedor { get; set; }
            public string cidade { get; set; }
            public string arquivo { get; set; }
        }
        /// <summary>
        /// Only builds the designer controls. All data arrives later through the public import and
        /// report methods, before the form is shown.
        /// </summary>
        public FrmVisualizar_relatorio_de_erros()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ledger-versus-register run. It shows an FrmInformacoes window, imports the ledger into
        /// lista_cliente and appends the register to lista_cliente_sintegra. gerarRelatorio then
        /// builds listaErosEncontrados and the PDF, after which the window is closed.
        /// </summary>
        public void gerar_relatorio_sintegraDFGxSpedFiscal(string caminhoSpedFiscal, string caminhoSintegra)
        {
            // Kept in a field here, while the register itself is parsed from the parameter in the
            // call below.
            CAMINHO_SINTEGRA = caminhoSintegra;
            // importando os lancamentos do sped fiscal
            FrmInformacoes f = new FrmInformacoes();
            f.MdiParent = this.MdiParent;
            f.Text = Cpt.cKC();
            f.Show();
            // Pumps pending messages once so the information window can paint before the
            // synchronous imports block the UI thread until the report is saved.
            Application.DoEvents();
            ImportandoSpedFiscallancamentos(caminhoSpedFiscal);
            // RegistrosSintegra does not clear lista_cliente_sintegra. Notes left by an earlier
            // call on this form instance are therefore merged with this file's notes and compared
            // as well.
            RegistrosSintegra(caminhoSintegra);
            gerarRelatorio();
            f.Close();
        }
        /// <summary>
        /// Same flow as the ledger-versus-register run, except that the first list comes from
        /// ImportandoSpedContribuicaolancamentos and caminhoSintegra is a folder. Every file
        /// matching Cpt.CF() under that folder, subfolders included, is parsed into the single list
        /// lista_cliente_sintegra.
        /// </summary>
        public void gerar_relatorio_SpedContribuicaoXSintegra(string caminhoSpedcontribuicao, string caminhoSintegra)
        {
            FrmInformacoes f = new FrmInformacoes();
            f.MdiParent = this.MdiParent;
            f.Text = Cpt.cKC();
            f.Show();
            Application.DoEvents();
            ImportandoSpedContribuicaolancamentos(caminhoSpedcontribuicao);
            string caminho = caminhoSintegra;
            // When the folder does not exist, no register is read and lista_cliente_sintegra is
            // not cleared. gerarRelatorio then compares against whatever that list already holds,
            // which is empty on a fresh form.
            if (Directory.Exists(caminho))
            {
                DirectoryInfo dir = new DirectoryInfo(caminho);
                FileInfo[] sintegras = dir.GetFiles(Cpt.CF(), SearchOption.AllDirectories);
                // Cleared once before the loop because RegistrosSintegra only appends. All files
                // are merged into one list, so notes with equal cfop, cnpj and number in two files
                // are summed into one entry.
                lista_cliente_sintegra.Clear();
                foreach (FileInfo arquivos in sintegras)
                {
                    // The header fields are reset by each call, so DataInicial, DataFinal,
                    // NomeEmpresa and CNPJ_clienteElvotia end up holding the header of the last
                    // file enumerated.
                    RegistrosSintegra(arquivos.FullName);
                }
            }
            gerarRelatorio();
            f.Close();
        }
        /// <summary>
        /// Compares two ledger files by access key. The first one becomes lista_cliente and the
        /// second lista_ELVOTIA.
        /// </summary>
        public void gerar_relatorio_SPEDFICALCLENTE_SPEDDFG(string caminhoSpedFiscal1, string caminhoSpedFiscal2)
        {
            FrmInformacoes f = new FrmInformacoes();
            f.MdiParent = this.MdiParent;
            f.Text = Cpt.cKC();
            // No message pump is run here before the imports start, unlike the
            // ledger-versus-register run.
            f.Show();
            ImportandoSpedFiscallancamentos(caminhoSpedFiscal1);
            ImportandoSpedFiscal_ELVOTIA_lancamentos(caminhoSpedFiscal2);
            // No register file is read on this path, so the header fields printed in the PDF keep
            // the values left by an earlier run or by their initializers.
            gerarRelatorio_SPED_ELVOTIA();
            f.Close();
        }
        /// <summary>
        /// Compares two register files. The first one goes to lista_cliente_sintegra and the second
        /// to lista_ELVOTIA_sintegra.
        /// </summary>
        public void gerar_relatorio_sintegraDFGxsintegraCliente(string caminhoSintegra1, string caminhoSintegra2)
        {
            FrmInformacoes f = new FrmInformacoes();
            f.MdiParent = this.MdiParent;
            f.Text = Cpt.cKC();
            f.Show();
            // RegistrosSintegra appends to lista_cliente_sintegra without clearing it. The call
            // after it clears lista_ELVOTIA_sintegra before filling it. Both reset the header
            // fields, so the period and company printed come from the second file.
            RegistrosSintegra(caminhoSintegra1);
            RegistrosSintegra_cliente(caminhoSintegra2);
            gerarRelatorio_SintegraELVOTIA_SintegraCliente();
            f.Close();
        }
        /// <summary>
        /// Showing the form displays the PDF that the last report method saved. If
        /// listaErosEncontrados is empty, a message box is shown instead.
        /// </summary>
        private void FrmVisualizar_relatorio_de_erros_Load(object sender, EventArgs e)
        {
            ExibirRelatorio();
        }


        /// <summary>
        /// Two-pass import of a ledger file into lista_cliente. Pass one stores every line and
        /// pre-creates an empty entry keyed by field 9 for each Cpt.dH() header whose field 5
        /// equals Cpt.dh(). Pass two replays the stored lines, keeping the last header's fields in
        /// locals and rebuilding lista_reg0150f. For those headers it adds each item line's amounts
        /// to the entry with the current chave, or to a new entry when no entry has that chave.
        /// </summary>
        public void ImportandoSpedFiscallancamentos(string caminho)
        {
            // All three lists are cleared, so calling this again replaces the previous file.
            // lista_reg0150f and lista_SpedFiscal are shared with the other ledger importer.
            lista_reg0150f.Clear();
            lista_cliente.Clear();
            lista_SpedFiscal.Clear();
            // A missing file is skipped without any message. The method then goes on with empty
            // lists, builds an empty dictionary and leaves lista_cliente empty.
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader ler = new StreamReader(caminho))
                    {
                        string linha;
                        while ((linha = ler.ReadLine()) != null)
                        {
                            // listando todos registro do sped fiscal e as colocando na coleção spedFiscal
                            // depois utilizar a coleção Sped fiscal quem precisar de um registro.

                            encontrado = false;
                            try
                            {
                                string[] campo = linha.Split('|');
                                // Lines with fewer than four fields are not stored at all; a blank
                                // line, for instance, splits into a single field. The tag sits in
                                // field 1, so field 0 is whatever text comes before the first
                                // pipe.
                                if (campo.Length >= 4)
                                {
                                    string bloco = campo[1];
                                    SpedFiscal spedFiscal = new SpedFiscal();
                                    spedFiscal.bloco = bloco;
                                    spedFiscal.linha = linha;
                                    lista_SpedFiscal.Add(spedFiscal);

                                    // Headers of model Cpt.dh() get a zero-valued placeholder now,
                                    // so that pass two can find it by key and sum item lines into
                                    // it. Headers of other models only set the state that later
                                    // lines use.
                                    if (bloco == Cpt.dH())
                                    {
                                        string[] segmento = linha.Split('|');
                                        Spedfiscal_lancamentos_analise dados = new Spedfiscal_lancamentos_analise();
                                        dados.participante = Cpt.E();
                                        dados.cnpj = Cpt.E();
                                        dados.inscricao = Cpt.E();
                                        // segmento[5] and segmento[9] require a header of at least
                                        // ten fields. A shorter one throws
                                        // IndexOutOfRangeException, which the catch below turns
                                        // into a message box showing the raw line.
                                        dados.modelo = segmento[5];
                                        dados.serie = Cpt.E();
                                        dados.numero = 0;
                                        dados.numeroCompleto = Cpt.E();
                                        dados.cfop = Cpt.E();
                                        dados.emitente = Cpt.E();
                                        dados.valor_total = 0;
                                        dados.base_calculo = 0;
                                        dados.icms = 0;
                                        dados.isenta = 0;
                                        dados.outras = 0;
                                        dados.situacao = Cpt.E();
                                        dados.operacao = 0;
                                        dados.chave = segmento[9];
                                        if (dados.modelo == Cpt.dh())
                                        {
                                            lista_cliente.Add(dados);
                                        }
                                    }

                                }
                            }
                            catch (Exception)
                            {
                                // A parse error on one line shows that line and moves on, so a
                                // damaged file can raise one message box per bad line while the
                                // rest is still read.
                                MessageBox.Show(linha);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A file-level read error shows only its message. Pass two then runs over
                    // whatever lines were collected before the failure.
                    MessageBox.Show(ex.Message);
                }
            }

            // Built outside every try block. Two placeholders with the same chave, or a null
            // chave, make ToDictionary throw and the exception leaves this method. The dictionary
            // refers to the same objects as lista_cliente, so adding to a looked-up value changes
            // the list entry.
            var RESULTADO_reg0150f = lista_cliente.ToDictionary(p => p.chave);

            // One try covers the whole second pass. Any exception not caught by the inner blocks
            // stops processing of the remaining lines with a single message, and entries built so
            // far stay in lista_cliente.
            try
            {
                // These hold the latest header's fields while the item lines after it are read. An
                // item line before any header sees these initial values. CFOP starts at Cpt.DL()
                // and afterwards keeps the value of the last item line.
                string NumeroNF = Cpt.E(); ;
                string Situacao = Cpt.E();
                string dataE = Cpt.E(); ;
                string codParticipante2 = Cpt.E();
                string cnpj = Cpt.E();
                string inscricao = Cpt.E();

                string CFOP = Cpt.DL();
                string serieParaPesquisa = Cpt.E();
                string serie2 = Cpt.E();
                string chave = Cpt.E();
                int campoOperacao = 0;
                foreach (SpedFiscal sped in lista_SpedFiscal)
                {

                    // Participant lines are converted as they are met in file order, so a header
                    // can only find participants that appear earlier in the file.
                    if (sped.bloco == Cpt.fg())
                    {
                        string[] campoBloco0150 = sped.linha.Split('|');
                        LorveRen.W_classes.Acesso_dados.Bloco0150_F fornecedores = new LorveRen.W_classes.Acesso_dados.Bloco0150_F();
                        fornecedores.codigo_0150_F = campoBloco0150[2];
                        fornecedores.cnpj_0150_F = campoBloco0150[5];
                        if (campoBloco0150[5] == Cpt.E())
                        {
                            fornecedores.cnpj_0150_F = campoBloco0150[6];
                        }
                        // Padding example: an 11-character value 12345678901 becomes
                        // 00012345678901. The ledger CNPJ then has the same 14-character width as
                        // the register CNPJ it is compared with in gerarRelatorio.
                        if (fornecedores.cnpj_0150_F.Length < 14)
                        {
                            fornecedores.cnpj_0150_F = fornecedores.cnpj_0150_F.PadLeft(14, '0');
                        }
                        fornecedores.inscricao_0150_F = campoBloco0150[7];
                        if (fornecedores.inscricao_0150_F.Length < 14)
                        {
                            fornecedores.inscricao_0150_F = fornecedores.inscricao_0150_F.PadLeft(14, '0');
                        }
                        lista_reg0150f.Add(fornecedores);
                    }
                    // A header resets every note variable, then reads participant code from field
                    // 4, number from 8, date from 11, situation from 6, model from 5, series from
                    // 7, key from 9 and operation from 2.
                    if (sped.bloco == Cpt.dH())
                    {


                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = Cpt.E();
                        cnpj = Cpt.E();
                        inscricao = Cpt.E();
                        campoOperacao = 0;
                        codParticipante2 = Cpt.E();
                        dataE = Cpt.E();
                        Situacao = Cpt.E();
                        codParticipante2 = campoBloco[4];
                        NumeroNF = campoBloco[8];
                        // Numbers longer than six characters keep only their last six, so
                        // 000123456789 becomes 456789. numeroCompleto and numero of this note are
                        // both built from the shortened text.
                        if (NumeroNF.Length > 6)
                        {
                            NumeroNF = NumeroNF.Substring(NumeroNF.Length - 6);
                        }
                        dataE = campoBloco[11];
                        Situacao = campoBloco[6].ToString();
                        serieParaPesquisa = campoBloco[5].ToString();
                        serie2 = campoBloco[7].ToString();
                        chave = campoBloco[9].ToString();
                        // A field 2 that differs from Cpt.E() but is not an integer throws. The
                        // outer handler catches it, and that ends the rest of the second pass.
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }
                        // The participant is looked up only for models other than the pre-created
                        // one. For pre-created notes the CNPJ is filled in when their first item
                        // line is summed below.
                        if (serieParaPesquisa != Cpt.dh())
                        {
                            // Linear search where the first participant with the same code wins.
                            // With no match, cnpj and inscricao keep the Cpt.E() values set a few
                            // lines above.
                            foreach (Bloco0150_F lis in lista_reg0150f)
                            {
                                if (lis.codigo_0150_F == codParticipante2)
                                {
                                    codParticipante2 = lis.codigo_0150_F;
                                    cnpj = lis.cnpj_0150_F;
                                    inscricao = lis.inscricao_0150_F;
                                    break;
                                }
                            }

                        }

                    }
                    if (sped.bloco == Cpt.di()) //c500
                    {
                        // Same header handling as above, but the number comes from field 9 without
                        // the six-character cut and the key from field 10. The participant is
                        // looked up whatever the model is.
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = Cpt.E();
                        cnpj = Cpt.E();
                        inscricao = Cpt.E();
                        campoOperacao = 0;
                        codParticipante2 = Cpt.E();
                        dataE = Cpt.E();
                        Situacao = Cpt.E();
                        codParticipante2 = campoBloco[4];
                        NumeroNF = campoBloco[9];
                        dataE = campoBloco[11];
                        Situacao = campoBloco[6].ToString();
                        serieParaPesquisa = campoBloco[5].ToString();
                        serie2 = campoBloco[7].ToString();
                        chave = campoBloco[10].ToString();
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }
                        foreach (Bloco0150_F lis in lista_reg0150f)
                        {
                            if (lis.codigo_0150_F == codParticipante2)
                            {
                                codParticipante2 = lis.codigo_0150_F;
                                cnpj = lis.cnpj_0150_F;
                                inscricao = lis.inscricao_0150_F;
                                break;
                            }
                        }

                    }
                    // Lines with this tag overwrite only the number, date and operation of the
                    // current note. Model, series, key and participant stay as the last header set
                    // them.
                    if (sped.bloco == Cpt.cdX())
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = campoBloco[10];
                        dataE = campoBloco[12];
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }

                    }
                    // Same partial update as the previous tag, with number and date read one field
                    // earlier (9 and 11).
                    if (sped.bloco == Cpt.cdx())
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = campoBloco[9];
                        dataE = campoBloco[11];
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }
                    }
                    // Item lines of these three tags are handled only while the current header's
                    // model equals Cpt.dh(). Items under any other model are stored in
                    // lista_SpedFiscal but contribute nothing to lista_cliente.
                    if (sped.bloco == Cpt.fI() || sped.bloco == Cpt.HC() || sped.bloco == Cpt.CvV())
                    {
                        encontrado = false;
                        string[] campoBloco = sped.linha.Split('|');
                        if (serieParaPesquisa == Cpt.dh())
                        {
                            decimal valorC100;
                            decimal baseCalculoC100;
                            decimal icmsC100;
                            decimal isentaC100;
                            decimal outrasC100;
                            string cstc100 = Cpt.E();
                            // Characters 1 and 2 of field 2 are kept and prefixed with Cpt.DL() to
                            // build the code tested below. A field shorter than three characters
                            // throws, and that aborts the second pass.
                            cstc100 = campoBloco[2].Substring(1, 2);
                            cstc100 = Cpt.DL() + cstc100;
                            // Convert.ToDecimal parses with the current culture, so the file's
                            // decimal separator has to match the machine's settings for these
                            // amounts to come out right.
                            valorC100 = Convert.ToDecimal(campoBloco[5]);
                            // Keeps the first four characters of field 3. This value also labels
                            // any new entry created for the note.
                            CFOP = campoBloco[3].Substring(0, 4);
                            baseCalculoC100 = Convert.ToDecimal(campoBloco[6]);
                            icmsC100 = Convert.ToDecimal(campoBloco[7]);
                            isentaC100 = 0;
                            outrasC100 = 0;
                            // The exempt amount comes from field 10 for Cpt.fI() lines and from
                            // field 8 for Cpt.HC() or Cpt.CvV() lines, before the code test below
                            // may replace it.
                            if (sped.bloco == Cpt.fI() || sped.bloco == Cpt.Cvu())
                            {
                                isentaC100 = Convert.ToDecimal(campoBloco[10]);
                            }
                            if (sped.bloco == Cpt.HC() || sped.bloco == Cpt.CvV())
                            {
                                isentaC100 = Convert.ToDecimal(campoBloco[8]);
                            }
                            // For codes outside the four listed ones, the exempt amount becomes
                            // total minus base. Total 150.00 with base 100.00 gives 50.00,
                            // whatever field 8 or 10 held.
                            if (cstc100 != Cpt.Kh() && cstc100 != Cpt.Cvs() && cstc100 != Cpt.CvT() && cstc100 != Cpt.Cvt())
                            {
                                decimal v = valorC100;
                                decimal b = baseCalculoC100;
                                decimal t = v - b;
                                isentaC100 = t;
                            }
                            // For the four listed codes the exempt value read from the file is
                            // kept. When the base is zero, the whole total also goes to outras, so
                            // total 80.00 with base 0 gives outras 80.00.
                            if (cstc100 == Cpt.Kh() || cstc100 == Cpt.Cvs() || cstc100 == Cpt.CvT() || cstc100 == Cpt.Cvt())
                            {
                                if (baseCalculoC100 == 0)
                                {
                                    outrasC100 = valorC100;
                                }
                            }
                            // vai somar as notas a cima registro e chave igual
                            if (RESULTADO_reg0150f.TryGetValue(chave, out Spedfiscal_lancamentos_analise valor))
                            {
                                try
                                {
                                    valor.valor_total += valorC100;
                                    valor.base_calculo += baseCalculoC100;
                                    valor.icms += icmsC100;
                                    valor.isenta += isentaC100;
                                    valor.outras += outrasC100;
                                    // The first item line of a pre-created note fills in its
                                    // header data from the current header variables.
                                    if (valor.numeroCompleto == Cpt.E())
                                    {
                                        PreencherCabecalhoNotaPreCriada(valor, codParticipante2, dataE, serie2, NumeroNF, CFOP, Situacao, campoOperacao);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // Set even when the sum threw, so a failed sum never also creates
                                // a second entry for the same item.
                                encontrado = true;
                            }
                            // Reached when the current key has no entry, for example after a
                            // header whose key came from field 10. The new entry goes only into
                            // lista_cliente and not into the dictionary, so later item lines with
                            // the same key also reach this branch.
                            if (!encontrado)
                            {
                                try
                                {
                                    Spedfiscal_lancamentos_analise a1 = new Spedfiscal_lancamentos_analise();
                                    a1.participante = codParticipante2;
                                    a1.cnpj = cnpj;
                                    a1.inscricao = inscricao;

                                    if (dataE != null && dataE != Cpt.E())
                                    {
                                        // The date text is split into characters 0-1, 2-3 and 4-7,
                                        // joined with Cpt.aa() and parsed by Convert.ToDateTime
                                        // using the current culture. For example, 05032024 becomes
                                        // 05, 03 and 2024 joined that way. Text shorter than eight
                                        // characters throws.
                                        a1.data = Convert.ToDateTime(dataE.Substring(0, 2) + Cpt.aa() + dataE.Substring(2, 2) + Cpt.aa() + dataE.Substring(4, 4));
                                    }
                                    a1.modelo = serieParaPesquisa;
                                    a1.serie = serie2;
                                    a1.numero = System.Convert.ToDouble(NumeroNF.TrimStart(new Char[] { '0' }));
                                    a1.numeroCompleto = NumeroNF;
                                    a1.cfop = CFOP;
                                    a1.emitente = Cpt.E();
                                    a1.valor_total = valorC100;
                                    a1.base_calculo = baseCalculoC100;
                                    a1.icms = icmsC100;
                                    a1.isenta = isentaC100;
                                    a1.outras = outrasC100;
                                    a1.situacao = Situacao;
                                    a1.operacao = campoOperacao;
                                    a1.chave = chave;
                                    lista_cliente.Add(a1);
                                }
                                catch (Exception ex)
                                {
                                    var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports the failure that stopped the second pass. Nothing is rolled back.
                var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills in the header data of a note pre-created without it, on its first item line, from
        /// the header variables of the import that reads it.
        /// </summary>
        private void PreencherCabecalhoNotaPreCriada(Spedfiscal_lancamentos_analise valor, string codParticipante, string dataE, string serie, string numeroNF, string cfop, string situacao, int operacao)
        {
            valor.participante = codParticipante;
            // Looks up the participant here because, for this model, the header branch skips that
            // lookup. With no matching code, cnpj and inscricao keep the Cpt.E() values from the
            // placeholder.
            foreach (Bloco0150_F lis in lista_reg0150f)
            {
                if (lis.codigo_0150_F == codParticipante)
                {
                    valor.cnpj = lis.cnpj_0150_F;
                    valor.inscricao = lis.inscricao_0150_F;
                    break;
                }
            }
            if (dataE != null && dataE != Cpt.E())
            {
                // Same date rebuild as for new entries: characters 0-1, 2-3 and 4-7 joined with
                // Cpt.aa() and parsed with the current culture. Empty or null text leaves data at
                // DateTime.MinValue.
                valor.data = Convert.ToDateTime(dataE.Substring(0, 2) + Cpt.aa() + dataE.Substring(2, 2) + Cpt.aa() + dataE.Substring(4, 4));
            }
            valor.serie = serie;
            valor.numero = System.Convert.ToDouble(numeroNF.TrimStart(new Char[] { '0' }));
            valor.numeroCompleto = numeroNF;
            valor.cfop = cfop;
            valor.situacao = situacao;
            valor.operacao = operacao;
        }
        /// <summary>
        /// Same two-pass import as ImportandoSpedFiscallancamentos, but it fills lista_ELVOTIA. It
        /// clears the shared lista_reg0150f and lista_SpedFiscal, so it must run after the first
        /// file has been fully processed.
        /// </summary>
        public void ImportandoSpedFiscal_ELVOTIA_lancamentos(string caminho)
        {
            lista_reg0150f.Clear();
            lista_ELVOTIA.Clear();
            lista_SpedFiscal.Clear();
            // A missing file leaves lista_ELVOTIA empty and gives no message, so the comparison
            // then reports every key of the first file as absent.
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader ler = new StreamReader(caminho))
                    {
                        string linha;
                        while ((linha = ler.ReadLine()) != null)
                        {
                            // listando todos registro do sped fiscal e as colocando na coleção spedFiscal
                            // depois utilizar a coleção Sped fiscal quem precisar de um registro.

                            encontrado = false;
                            try
                            {
                                string[] campo = linha.Split('|');
                                if (campo.Length >= 4)
                                {
                                    string bloco = campo[1];
                                    SpedFiscal spedFiscal = new SpedFiscal();
                                    spedFiscal.bloco = bloco;
                                    spedFiscal.linha = linha;
                                    lista_SpedFiscal.Add(spedFiscal);

                                    // Placeholders for the second file are built exactly like
                                    // those for the first, keyed by field 9 and limited to model
                                    // Cpt.dh().
                                    if (bloco == Cpt.dH())
                                    {
                                        string[] segmento = linha.Split('|');
                                        Spedfiscal_lancamentos_analise dados = new Spedfiscal_lancamentos_analise();
                                        dados.participante = Cpt.E();
                                        dados.cnpj = Cpt.E();
                                        dados.inscricao = Cpt.E();
                                        dados.modelo = segmento[5];
                                        dados.serie = Cpt.E();
                                        dados.numero = 0;
                                        dados.numeroCompleto = Cpt.E();
                                        dados.cfop = Cpt.E();
                                        dados.emitente = Cpt.E();
                                        dados.valor_total = 0;
                                        dados.base_calculo = 0;
                                        dados.icms = 0;
                                        dados.isenta = 0;
                                        dados.outras = 0;
                                        dados.situacao = Cpt.E();
                                        dados.operacao = 0;
                                        dados.chave = segmento[9];
                                        if (dados.modelo == Cpt.dh())
                                        {
                                            lista_ELVOTIA.Add(dados);
                                        }
                                    }

                                }
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(linha);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // The dictionary refers to the same objects as lista_ELVOTIA, so sums made through it
            // change the list entries. A duplicate or null key among the placeholders throws out
            // of the method.
            var RESULTADO_reg0150f = lista_ELVOTIA.ToDictionary(p => p.chave);

            // As in the first importer, one try covers the whole replay, so an unexpected
            // exception stops reading the remaining lines.
            try
            {
                string NumeroNF = Cpt.E(); ;
                string Situacao = Cpt.E();
                string dataE = Cpt.E(); ;
                string codParticipante2 = Cpt.E();
                string cnpj = Cpt.E();
                string inscricao = Cpt.E();

                string CFOP = Cpt.DL();
                string serieParaPesquisa = Cpt.E();
                string serie2 = Cpt.E();
                string chave = Cpt.E();
                int campoOperacao = 0;
                foreach (SpedFiscal sped in lista_SpedFiscal)
                {

                    if (sped.bloco == Cpt.fg())
                    {
                        string[] campoBloco0150 = sped.linha.Split('|');
                        LorveRen.W_classes.Acesso_dados.Bloco0150_F fornecedores = new LorveRen.W_classes.Acesso_dados.Bloco0150_F();
                        fornecedores.codigo_0150_F = campoBloco0150[2];
                        fornecedores.cnpj_0150_F = campoBloco0150[5];
                        if (campoBloco0150[5] == Cpt.E())
                        {
                            fornecedores.cnpj_0150_F = campoBloco0150[6];
                        }
                        if (fornecedores.cnpj_0150_F.Length < 14)
                        {
                            fornecedores.cnpj_0150_F = fornecedores.cnpj_0150_F.PadLeft(14, '0');
                        }
                        fornecedores.inscricao_0150_F = campoBloco0150[7];
                        if (fornecedores.inscricao_0150_F.Length < 14)
                        {
                            fornecedores.inscricao_0150_F = fornecedores.inscricao_0150_F.PadLeft(14, '0');
                        }
                        lista_reg0150f.Add(fornecedores);
                    }
                    if (sped.bloco == Cpt.dH())
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = Cpt.E();
                        cnpj = Cpt.E();
                        inscricao = Cpt.E();
                        campoOperacao = 0;
                        codParticipante2 = Cpt.E();
                        dataE = Cpt.E();
                        Situacao = Cpt.E();
                        codParticipante2 = campoBloco[4];
                        // The six-character cut applies here too. Numbers from both ledger files
                        // are therefore shortened alike before gerarRelatorio_SPED_ELVOTIA prints
                        // them.
                        NumeroNF = campoBloco[8];
                        if (NumeroNF.Length > 6)
                        {
                            NumeroNF = NumeroNF.Substring(NumeroNF.Length - 6);
                        }
                        dataE = campoBloco[11];
                        Situacao = campoBloco[6].ToString();
                        serieParaPesquisa = campoBloco[5].ToString();
                        serie2 = campoBloco[7].ToString();
                        chave = campoBloco[9].ToString();
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }
                        if (serieParaPesquisa != Cpt.dh())
                        {
                            foreach (Bloco0150_F lis in lista_reg0150f)
                            {
                                if (lis.codigo_0150_F == codParticipante2)
                                {
                                    codParticipante2 = lis.codigo_0150_F;
                                    cnpj = lis.cnpj_0150_F;
                                    inscricao = lis.inscricao_0150_F;
                                    break;
                                }
                            }

                        }

                    }
                    if (sped.bloco == Cpt.di()) //c500
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = Cpt.E();
                        cnpj = Cpt.E();
                        inscricao = Cpt.E();
                        campoOperacao = 0;
                        codParticipante2 = Cpt.E();
                        dataE = Cpt.E();
                        Situacao = Cpt.E();
                        codParticipante2 = campoBloco[4];
                        NumeroNF = campoBloco[9];
                        dataE = campoBloco[11];
                        Situacao = campoBloco[6].ToString();
                        serieParaPesquisa = campoBloco[5].ToString();
                        serie2 = campoBloco[7].ToString();
                        chave = campoBloco[10].ToString();
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }
                        foreach (Bloco0150_F lis in lista_reg0150f)
                        {
                            if (lis.codigo_0150_F == codParticipante2)
                            {
                                codParticipante2 = lis.codigo_0150_F;
                                cnpj = lis.cnpj_0150_F;
                                inscricao = lis.inscricao_0150_F;
                                break;
                            }
                        }
                    }
                    if (sped.bloco == Cpt.cdX())
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = campoBloco[10];
                        dataE = campoBloco[12];
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }

                    }
                    if (sped.bloco == Cpt.cdx())
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        NumeroNF = campoBloco[9];
                        dataE = campoBloco[11];
                        if (campoBloco[2] != Cpt.E())
                        {
                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                        }
                    }
                    // Same item handling and amount rules as ImportandoSpedFiscallancamentos; the
                    // totals go to lista_ELVOTIA entries.
                    if (sped.bloco == Cpt.fI() || sped.bloco == Cpt.HC() || sped.bloco == Cpt.CvV())
                    {
                        string[] campoBloco = sped.linha.Split('|');
                        if (serieParaPesquisa == Cpt.dh())
                        {
                            decimal valorC100;
                            decimal baseCalculoC100;
                            decimal icmsC100;
                            decimal isentaC100;
                            decimal outrasC100;
                            string cstc100 = Cpt.E();
                            cstc100 = campoBloco[2].Substring(1, 2);
                            cstc100 = Cpt.DL() + cstc100;
                            valorC100 = Convert.ToDecimal(campoBloco[5]);
                            CFOP = campoBloco[3].Substring(0, 4);
                            baseCalculoC100 = Convert.ToDecimal(campoBloco[6]);
                            icmsC100 = Convert.ToDecimal(campoBloco[7]);
                            isentaC100 = 0;
                            outrasC100 = 0;
                            if (sped.bloco == Cpt.fI() || sped.bloco == Cpt.Cvu())
                            {
                                isentaC100 = Convert.ToDecimal(campoBloco[10]);
                            }
                            if (sped.bloco == Cpt.HC() || sped.bloco == Cpt.CvV())
                            {
                                isentaC100 = Convert.ToDecimal(campoBloco[8]);
                            }
                            if (cstc100 != Cpt.Kh() && cstc100 != Cpt.Cvs() && cstc100 != Cpt.CvT() && cstc100 != Cpt.Cvt())
                            {
                                decimal v = valorC100;
                                decimal b = baseCalculoC100;
                                decimal t = v - b;
                                isentaC100 = t;
                            }
                            if (cstc100 == Cpt.Kh() || cstc100 == Cpt.Cvs() || cstc100 == Cpt.CvT() || cstc100 == Cpt.Cvt())
                            {
                                if (baseCalculoC100 == 0)
                                {
                                    outrasC100 = valorC100;
                                }
                            }
                            // vai somar as notas a cima registro e chave igual
                            if (RESULTADO_reg0150f.TryGetValue(chave, out Spedfiscal_lancamentos_analise valor))
                            {
                                try
                                {
                                    valor.valor_total += valorC100;
                                    valor.base_calculo += baseCalculoC100;
                                    valor.icms += icmsC100;
                                    valor.isenta += isentaC100;
                                    valor.outras += outrasC100;
                                    // The first item line of a pre-created note fills in its
                                    // header data from the current header variables.
                                    if (valor.numeroCompleto == Cpt.E())
                                    {
                                        PreencherCabecalhoNotaPreCriada(valor, codParticipante2, dataE, serie2, NumeroNF, CFOP, Situacao, campoOperacao);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                encontrado = true;
                            }
                            if (!encontrado)
                            {
                                try
                                {
                                    Spedfiscal_lancamentos_analise a2 = new Spedfiscal_lancamentos_analise();
                                    a2.participante = codParticipante2;
                                    a2.cnpj = cnpj;
                                    a2.inscricao = inscricao;
                                    if (dataE != null && dataE != Cpt.E())
                                    {
                                        a2.data = Convert.ToDateTime(dataE.Substring(0, 2) + Cpt.aa() + dataE.Substring(2, 2) + Cpt.aa() + dataE.Substring(4, 4));
                                    }
                                    a2.modelo = serieParaPesquisa;
                                    a2.serie = serie2;
                                    a2.numero = System.Convert.ToDouble(NumeroNF.TrimStart(new Char[] { '0' }));
                                    a2.numeroCompleto = NumeroNF;
                                    a2.cfop = CFOP;
                                    a2.emitente = Cpt.E();
                                    a2.valor_total = valorC100;
                                    a2.base_calculo = baseCalculoC100;
                                    a2.icms = icmsC100;
                                    a2.isenta = isentaC100;
                                    a2.outras = outrasC100;
                                    a2.situacao = Situacao;
                                    a2.operacao = campoOperacao;
                                    a2.chave = chave;
                                    // New entries are added only to the list, not to the
                                    // dictionary, which is later rebuilt from the list by
                                    // gerarRelatorio_SPED_ELVOTIA.
                                    lista_ELVOTIA.Add(a2);
                                }
                                catch (Exception ex)
                                {
                                    var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills lista_ELVOTIA from the first worksheet collection entry Worksheets[1] of an Excel
        /// file read with EPPlus, one note per row from row 2. Column 1 holds the number, 2 the
        /// date, 5 the key and 6 the CFOP. Total, base, tax, exempt and other amounts come from
        /// columns 7, 8, 10, 11 and 12. Participant, model, series and situation are left at
        /// Cpt.E().
        /// </summary>
        public void ImportandoPlanilhaExcel_ELVOTIA_lancamentos(string caminho)
        {
            lista_ELVOTIA.Clear();
            if (File.Exists(caminho))
            {
                try
                {
                    using (ExcelPackage Con = new ExcelPackage(new System.IO.FileInfo(caminho)))
                    {
                        var Plan1 = Con.Workbook.Worksheets[1];
                        // Dimension is null for a worksheet with no cells. The exception this
                        // raises is caught by the outer handler, which shows its message and
                        // leaves lista_ELVOTIA empty.
                        for (int i = 1; i <= Plan1.Dimension.End.Row; i++)
                        {
                            // Any conversion error inside a row makes the row vanish without a
                            // message, because the matching catch is empty.
                            try
                            {
                                // Row 1 is treated as a column header and skipped.
                                if (i > 1)
                                {
                                    Spedfiscal_lancamentos_analise a2 = new Spedfiscal_lancamentos_analise();
                                    a2.participante = Cpt.E();
                                    a2.cnpj = Cpt.E();
                                    a2.inscricao = Cpt.E();
                                    // A cell that holds a real date is used directly. Otherwise
                                    // its text is parsed with the current culture, and when both
                                    // fail data stays DateTime.MinValue.
                                    if (Plan1.Cells[i, 2].GetValue<DateTime?>() is DateTime dataCell)
                                    {
                                        a2.data = dataCell;
                                    }
                                    else if (DateTime.TryParse(Plan1.Cells[i, 2].Text, out DateTime result))
                                    {
                                        a2.data = result;
                                    }

                                    a2.modelo = Cpt.E();
                                    a2.serie = Cpt.E();
                                    a2.numero = string.IsNullOrEmpty(Plan1.Cells[i, 1].Text) ? 0 : System.Convert.ToDouble(Plan1.Cells[i, 1].Text);
                                    a2.numeroCompleto = Plan1.Cells[i, 1].Text;
                                    // TrimEnd removes trailing zeros from the CFOP text, so 5102
                                    // stays 5102 while 5100 becomes 51.
                                    a2.cfop = Plan1.Cells[i, 6].Text.TrimEnd(new Char[] { '0' });
                                    a2.emitente = Cpt.E();
                                    // Each amount column is 0 when its text is empty and is
                                    // otherwise parsed with Convert.ToDecimal under the current
                                    // culture. A non-numeric cell drops the whole row through the
                                    // empty catch.
                                    a2.valor_total = string.IsNullOrEmpty(Plan1.Cells[i, 7].Text) ? 0 : Convert.ToDecimal(Plan1.Cells[i, 7].Text);
                                    a2.base_calculo = string.IsNullOrEmpty(Plan1.Cells[i, 8].Text) ? 0 : Convert.ToDecimal(Plan1.Cells[i, 8].Text);
                                    a2.icms = string.IsNullOrEmpty(Plan1.Cells[i, 10].Text) ? 0 : Convert.ToDecimal(Plan1.Cells[i, 10].Text);
                                    a2.isenta = string.IsNullOrEmpty(Plan1.Cells[i, 11].Text) ? 0 : Convert.ToDecimal(Plan1.Cells[i, 11].Text);
                                    a2.outras = string.IsNullOrEmpty(Plan1.Cells[i, 12].Text) ? 0 : Convert.ToDecimal(Plan1.Cells[i, 12].Text);
                                    a2.situacao = Cpt.E();
                                    a2.operacao = 0;
                                    // The key text has each of Cpt.aA(), Cpt.aB(), Cpt.aa() and
                                    // Cpt.dG() replaced by Cpt.E(). The result must match the
                                    // ledger keys exactly for gerarRelatorio_SPED_ELVOTIA to pair
                                    // the notes.
                                    a2.chave = Plan1.Cells[i, 5].Text.Replace(Cpt.aA(), Cpt.E()).Replace(Cpt.aB(), Cpt.E()).Replace(Cpt.aa(), Cpt.E()).Replace(Cpt.dG(), Cpt.E()).Replace(Cpt.aA(), Cpt.E());
                                    lista_ELVOTIA.Add(a2);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
       

        /// <summary>
        /// Parses a fixed-width register file into lista_cliente_sintegra. A line starting with
        /// Cpt.jN() and longer than 123 characters sets the header fields. Lines starting with
        /// Cpt.dK() or Cpt.CVb() become notes whose amounts are integers in cents divided by 100.
        /// Lines with the same cfop, cnpj and number are summed into one entry, and the list is
        /// never cleared here.
        /// </summary>
        void RegistrosSintegra(string caminhoSintegra_cliente)
        {
            //carregando os registros 55 da ELVOTIA
            DataInicial = Cpt.E();
            DataFinal = Cpt.E();
            NomeEmpresa = Cpt.E();
            CNPJ_clienteElvotia = Cpt.E();
            string caminho = caminhoSintegra_cliente;
            string situacao = Cpt.E();
            string cnpj = Cpt.E();
            string cfop = Cpt.DL();
            // These locals carry over from one note line to the next. Both tag branches below
            // assign every amount and the situation before they are used.
            decimal valor_total; valor_total = 0;
            decimal base_calculo; base_calculo = 0;
            decimal icms; icms = 0;
            decimal isentas; isentas = 0;
            decimal outrasdevolucao; outrasdevolucao = 0;
            decimal reducao; reducao = 0;
            int operacao = 0;
            double numero = 0;
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader ler = new StreamReader(caminho))
                    {
                        string linha;
                        while ((linha = ler.ReadLine()) != null)
                        {
                            encontrado = false;
                            try
                            {
                                // Characters 107-114 and 115-122 are rearranged rather than
                                // parsed. If 107-114 reads 20240131, DataInicial becomes 31 +
                                // Cpt.aa() + 01 + Cpt.aa() + 2024, and DataFinal is built the same
                                // way from 115-122.
                                if (linha.Length > 123)
                                {
                                    if (linha.Substring(0, 2) == Cpt.jN())
                                    {
                                        DataInicial = linha.Substring(113, 2) + Cpt.aa() + linha.Substring(111, 2) + Cpt.aa() + linha.Substring(107, 4);
                                        DataFinal = linha.Substring(121, 2) + Cpt.aa() + linha.Substring(119, 2) + Cpt.aa() + linha.Substring(115, 4);
                                        // The name is 35 characters from offset 30 and the CNPJ 14
                                        // characters from offset 2. Neither is trimmed, so
                                        // trailing padding is printed as-is in the PDF header.
                                        NomeEmpresa = linha.Substring(30, 35);
                                        CNPJ_clienteElvotia = linha.Substring(2, 14);
                                    }
                                }
                                // Runs for every line, including lines of 123 characters or fewer.
                                // A line shorter than two characters, such as a blank one, throws
                                // here; the per-line catch shows the message and reading
                                // continues.
                                if (linha.Substring(0, 2) == Cpt.dK() || linha.Substring(0, 2) == Cpt.CVb())
                                {
                                    string nota = linha.Substring(45, 6);
                                    string cfopI = linha.Substring(51, 4);
                                    string ememail = linha.Substring(0, 50);
                                    valor_total = Convert.ToDecimal(linha.Substring(121, 4)) / 100;
                                    // Lines tagged Cpt.CVb() use fields at 55 (13 characters), 68,
                                    // 82, 96 and 110 (14 each). The other tag uses 13-character
                                    // fields at 56, 69, 82, 95 and 108. Each field is a count of
                                    // cents, so 0000000012345 becomes 123.45.
                                    if (linha.Substring(0, 2) == Cpt.CVb())
                                    {
                                        valor_total = Convert.ToDecimal(linha.Substring(55, 13)) / 100;
                                        base_calculo = Convert.ToDecimal(linha.Substring(68, 14)) / 100;
                                        icms = Convert.ToDecimal(linha.Substring(82, 14)) / 100;
                                        isentas = Convert.ToDecimal(linha.Substring(96, 14)) / 100;
                                        outrasdevolucao = Convert.ToDecimal(linha.Substring(110, 14)) / 100;
                                        // The situation is the single character at offset 125, so
                                        // a note line must be at least 126 characters long or it
                                        // throws and is skipped with a message.
                                        situacao = linha.Substring(125, 1);
                                    }
                                    else
                                    {
                                        valor_total = Convert.ToDecimal(linha.Substring(56, 13)) / 100;
                                        base_calculo = Convert.ToDecimal(linha.Substring(69, 13)) / 100;
                                        icms = Convert.ToDecimal(linha.Substring(82, 13)) / 100;
                                        isentas = Convert.ToDecimal(linha.Substring(95, 13)) / 100;
                                        outrasdevolucao = Convert.ToDecimal(linha.Substring(108, 13)) / 100;
                                        situacao = linha.Substring(125, 1);
                                    }
                                    cfop = linha.Substring(51, 4);
                                    if (cfop.Substring(0, 1) == Cpt.at() || cfop.Substring(0, 1) == Cpt.fi() || cfop.Substring(0, 1) == Cpt.fJ())
                                    {
                                        operacao = 0;
                                    }
                                    else
                                    {
                                        operacao = 1;
                                    }
                                    // Cpt.aD() is replaced by Cpt.E() in the CNPJ and in every
                                    // other fixed field read below, before any comparison.
                                    cnpj = linha.Substring(2, 14).Replace(Cpt.aD(), Cpt.E());

                                    numero = Convert.ToDouble(linha.Substring(45, 6).Replace(Cpt.aD(), Cpt.E()).TrimStart(new Char[] { '0' }));
                                    // Linear search where the first entry with the same cfop, cnpj
                                    // and number absorbs the line's amounts. Entries already in
                                    // the list from earlier calls take part in this merge too.
                                    foreach (Sintegra_lancamentos_analise co in lista_cliente_sintegra)
                                    {
                                        if (co.cfop == cfop && co.cnpj == cnpj && co.numero == numero)
                                        {
                                            co.valor_total += valor_total;
                                            co.base_calculo += base_calculo;
                                            co.icms += icms;
                                            co.isenta += isentas;
                                            co.outras += outrasdevolucao;
                                            encontrado = true;
                                            break;
                                        }
                                    }
                                    // First line of its triple: the entry takes inscription, date,
                                    // model, series, situation and operation from this line, and
                                    // merged lines later add only amounts.
                                    if (!encontrado)
                                    {
                                        Sintegra_lancamentos_analise s = new Sintegra_lancamentos_analise();
                                        s.cnpj = cnpj;
                                        s.inscricao = linha.Substring(16, 14).Replace(Cpt.aD(), Cpt.E());
                                        // An inscription shorter than 14 characters is left-padded
                                        // with zeros, the same width the ledger participant table
                                        // uses.
                                        if (s.inscricao.Length < 14)
                                        {
                                            s.inscricao = s.inscricao.PadLeft(14, '0');
                                        }

                                        string dataEntSai = linha.Substring(30, 8).Replace(Cpt.aD(), Cpt.E());

                                        // The eight-character field is rearranged from positions
                                        // 0-3, 4-5 and 6-7 into 6-7, 4-5 and 0-3. So 20240305
                                        // becomes 05 + Cpt.aa() + 03 + Cpt.aa() + 2024, the same
                                        // order the ledger importer builds from its own date.
                                        s.data = Convert.ToDateTime(dataEntSai.Substring(6, 2) + Cpt.aa() + dataEntSai.Substring(4, 2) + Cpt.aa() + dataEntSai.Substring(0, 4));
                                        s.modelo = linha.Substring(40, 2).Replace(Cpt.aD(), Cpt.E());
                                        s.serie = linha.Substring(42, 3).Replace(Cpt.aD(), Cpt.E());
                                        s.numero = Convert.ToDouble(linha.Substring(45, 6).Replace(Cpt.aD(), Cpt.E()).TrimStart(new Char[] { '0' }));
                                        s.cfop = cfop.Replace(Cpt.aD(), Cpt.E());
                                        s.emitente = Cpt.E();
                                        s.valor_total = valor_total;
                                        s.base_calculo = base_calculo;
                                        s.icms = icms;
                                        s.isenta = isentas;
                                        s.outras = outrasdevolucao;
                                        s.situacao = situacao;
                                        s.operacao = operacao;
                                        s.chave = Cpt.E();
                                        if (s.inscricao.Contains(Cpt.cKc()))
                                        {
                                            s.inscricao = Cpt.cKD();
                                        }
                                        lista_cliente_sintegra.Add(s);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A bad note line shows its exception message and is skipped. Its
                                // amounts are not added anywhere.
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }

                }
                catch (Exception EX2)
                {
                    // Reported when the file cannot be opened or read. Entries parsed before the
                    // failure stay in the list.
                    MessageBox.Show(EX2.Message);
                }
            }
        }
        /// <summary>
        /// Same parser as RegistrosSintegra, but it fills lista_ELVOTIA_sintegra and clears it
        /// first. This is the second side of the register-to-register comparison.
        /// </summary>
        void RegistrosSintegra_cliente(string caminhoSintegra_cliente)
        {
            //carregando os registros 55 da ELVOTIA
            DataInicial = Cpt.E();
            DataFinal = Cpt.E();
            NomeEmpresa = Cpt.E();
            CNPJ_clienteElvotia = Cpt.E();
            lista_ELVOTIA_sintegra.Clear();
            string caminho = caminhoSintegra_cliente;
            string situacao = Cpt.E();
            string cnpj = Cpt.E();
            string cfop = Cpt.DL();
            decimal valor_total; valor_total = 0;
            decimal base_calculo; base_calculo = 0;
            decimal icms; icms = 0;
            decimal isentas; isentas = 0;
            decimal outrasdevolucao; outrasdevolucao = 0;
            decimal reducao; reducao = 0;
            int operacao = 0;
            double numero = 0;
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader ler = new StreamReader(caminho))
                    {
                        string linha;
                        while ((linha = ler.ReadLine()) != null)
                        {
                            encontrado = false;
                            try
                            {
                                if (linha.Length > 123)
                                {
                                    if (linha.Substring(0, 2) == Cpt.jN())
                                    {
                                        DataInicial = linha.Substring(113, 2) + Cpt.aa() + linha.Substring(111, 2) + Cpt.aa() + linha.Substring(107, 4);
                                        DataFinal = linha.Substring(121, 2) + Cpt.aa() + linha.Substring(119, 2) + Cpt.aa() + linha.Substring(115, 4);
                                        NomeEmpresa = linha.Substring(30, 35);
                                        CNPJ_clienteElvotia = linha.Substring(2, 14);
                                    }
                                }
                                if (linha.Substring(0, 2) == Cpt.dK() || linha.Substring(0, 2) == Cpt.CVb())
                                {
                                    string nota = linha.Substring(45, 6);
                                    string cfopI = linha.Substring(51, 4);
                                    string ememail = linha.Substring(0, 50);
                                    valor_total = Convert.ToDecimal(linha.Substring(121, 4)) / 100;
                                    if (linha.Substring(0, 2) == Cpt.CVb())
                                    {
                                        valor_total = Convert.ToDecimal(linha.Substring(55, 13)) / 100;
                                        base_calculo = Convert.ToDecimal(linha.Substring(68, 14)) / 100;
                                        icms = Convert.ToDecimal(linha.Substring(82, 14)) / 100;
                                        isentas = Convert.ToDecimal(linha.Substring(96, 14)) / 100;
                                        outrasdevolucao = Convert.ToDecimal(linha.Substring(110, 14)) / 100;
                                        situacao = linha.Substring(125, 1);
                                    }
                                    else
                                    {
                                        valor_total = Convert.ToDecimal(linha.Substring(56, 13)) / 100;
                                        base_calculo = Convert.ToDecimal(linha.Substring(69, 13)) / 100;
                                        icms = Convert.ToDecimal(linha.Substring(82, 13)) / 100;
                                        isentas = Convert.ToDecimal(linha.Substring(95, 13)) / 100;
                                        outrasdevolucao = Convert.ToDecimal(linha.Substring(108, 13)) / 100;
                                        situacao = linha.Substring(125, 1);
                                    }
                                    cfop = linha.Substring(51, 4);
                                    if (cfop.Substring(0, 1) == Cpt.at() || cfop.Substring(0, 1) == Cpt.fi() || cfop.Substring(0, 1) == Cpt.fJ())
                                    {
                                        operacao = 0;
                                    }
                                    else
                                    {
                                        operacao = 1;
                                    }
                                    cnpj = linha.Substring(2, 14).Replace(Cpt.aD(), Cpt.E());

                                    numero = Convert.ToDouble(linha.Substring(45, 6).Replace(Cpt.aD(), Cpt.E()).TrimStart(new Char[] { '0' }));
                                    // Merging uses the same cfop, cnpj and number triple as
                                    // RegistrosSintegra, so both sides are summed alike before
                                    // gerarRelatorio_SintegraELVOTIA_SintegraCliente compares
                                    // them.
                                    foreach (Sintegra_lancamentos_analise a in lista_ELVOTIA_sintegra)
                                    {
                                        if (a.cfop == cfop && a.cnpj == cnpj && a.numero == numero)
                                        {
                                            a.valor_total += valor_total;
                                            a.base_calculo += base_calculo;
                                            a.icms += icms;
                                            a.isenta += isentas;
                                            a.outras += outrasdevolucao;
                                            encontrado = true;
                                            break;
                                        }
                                    }
                                    if (!encontrado)
                                    {
                                        Sintegra_lancamentos_analise s = new Sintegra_lancamentos_analise();
                                        s.cnpj = cnpj;
                                        s.inscricao = linha.Substring(16, 14).Replace(Cpt.aD(), Cpt.E());
                                        if (s.inscricao.Length < 14)
                                        {
                                            s.inscricao = s.inscricao.PadLeft(14, '0');
                                        }
                                        string dataEntSai = linha.Substring(30, 8).Replace(Cpt.aD(), Cpt.E());

                                        s.data = Convert.ToDateTime(dataEntSai.Substring(6, 2) + Cpt.aa() + dataEntSai.Substring(4, 2) + Cpt.aa() + dataEntSai.Substring(0, 4));
                                        s.modelo = linha.Substring(40, 2).Replace(Cpt.aD(), Cpt.E());
                                        s.serie = linha.Substring(42, 3).Replace(Cpt.aD(), Cpt.E());
                                        s.numero = Convert.ToDouble(linha.Substring(45, 6).Replace(Cpt.aD(), Cpt.E()).TrimStart(new Char[] { '0' }));
                                        s.cfop = cfop.Replace(Cpt.aD(), Cpt.E());
                                        s.emitente = Cpt.E();
                                        s.valor_total = valor_total;
                                        s.base_calculo = base_calculo;
                                        s.icms = icms;
                                        s.isenta = isentas;
                                        s.outras = outrasdevolucao;
                                        s.situacao = situacao;
                                        s.operacao = operacao;
                                        s.chave = Cpt.E();
                                        if (s.inscricao.Contains(Cpt.cKc()))
                                        {
                                            s.inscricao = Cpt.cKD();
                                        }
                                        // Only new triples are added. Later lines of the same
                                        // triple change only the amounts of this entry.
                                        lista_ELVOTIA_sintegra.Add(s);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }

                }
                catch (Exception EX2)
                {
                    MessageBox.Show(EX2.Message);
                }
            }
        }
        /// <summary>
        /// Compares register notes against ledger notes and fills listaErosEncontrados with rows
        /// that come in pairs for PDF_erros. It also appends both lists as text to two files in the
        /// folder returned by dir.ResolveDataPath().
        /// </summary>
        public void gerarRelatorio()
        {
            App.Resources.WorkspaceInitializer dir = new App.Resources.WorkspaceInitializer();
            string dir_sair = dir.ResolveDataPath();
            // Both dump files are opened in append mode with ASCII encoding, so every run adds
            // lines and non-ASCII characters are written as question marks. The writers are
            // created before the try below, so an I/O failure here leaves gerarRelatorio with an
            // exception.
            StreamWriter arquivosintegra = new StreamWriter(dir_sair + Cpt.cKd(), true, System.Text.Encoding.ASCII);
            foreach (Sintegra_lancamentos_analise s in lista_cliente_sintegra)
            {
                // One line per register entry, with fields separated and wrapped by Cpt.ai() and
                // amounts formatted with Cpt.DX(). The date uses DateTime.ToString under the
                // current culture.
                arquivosintegra.WriteLine(Cpt.ai() + s.cnpj + Cpt.ai() +
                                     s.inscricao + Cpt.ai() +
                                     s.data + Cpt.ai() +
                                     s.modelo + Cpt.ai() +
                                     s.serie + Cpt.ai() +
                                     s.numero + Cpt.ai() +
                                     s.cfop + Cpt.ai() +
                                     s.valor_total.ToString(Cpt.DX()) + Cpt.ai() +
                                     s.base_calculo.ToString(Cpt.DX()) + Cpt.ai() +
                                     s.icms.ToString(Cpt.DX()) + Cpt.ai() +
                                     s.isenta.ToString(Cpt.DX()) + Cpt.ai() +
                                     s.outras.ToString(Cpt.DX()) + Cpt.ai() +
                                     s.situacao + Cpt.ai() +
                                     s.operacao + Cpt.ai());

            }
            arquivosintegra.Close();


            StreamWriter arquivoC100 = new StreamWriter(dir_sair + Cpt.cKE(), true, System.Text.Encoding.ASCII);
            foreach (Spedfiscal_lancamentos_analise m in lista_cliente)
            {
                // Same layout for the ledger entries, so the two dump files can be compared line
                // by line outside the program.
                arquivoC100.WriteLine(Cpt.ai() + m.cnpj + Cpt.ai() +
                                     m.inscricao + Cpt.ai() +
                                     m.data + Cpt.ai() +
                                     m.modelo + Cpt.ai() +
                                     m.serie + Cpt.ai() +
                                     m.numero + Cpt.ai() +
                                     m.cfop + Cpt.ai() +
                                     m.valor_total.ToString(Cpt.DX()) + Cpt.ai() +
                                     m.base_calculo.ToString(Cpt.DX()) + Cpt.ai() +
                                     m.icms.ToString(Cpt.DX()) + Cpt.ai() +
                                     m.isenta.ToString(Cpt.DX()) + Cpt.ai() +
                                     m.outras.ToString(Cpt.DX()) + Cpt.ai() +
                                     m.situacao + Cpt.ai() +
                                     m.operacao + Cpt.ai());
            }
            arquivoC100.Close();

            // Reset so that notes reported by an earlier run do not suppress rows in this one.
            sintegraja = Cpt.E();
            spedja = Cpt.E();
            listaErosEncontrados.Clear();
            // Runs at most once and adds a single header row from the first register note, marked
            // Cpt.cKF() so that PDF_erros skips it in the table. With an empty register list no
            // header row is added, and the first pair's values end up in the page title line.
            foreach (Sintegra_lancamentos_analise p in lista_cliente_sintegra)
            {
                ListaErrosEncontrados l = new ListaErrosEncontrados();
                l.participante = Cpt.E();
                l.cnpj = CNPJ_clienteElvotia;
                l.razao_social = NomeEmpresa;
                l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                // Formatting with Cpt.cKe() and then parsing with Convert.ToDateTime round-trips
                // the date through text, which depends on that format and on the current culture.
                l.data_ent_sai = Convert.ToDateTime(p.data.ToString(Cpt.cKe()));
                l.arquivo = Cpt.cKF();
                listaErosEncontrados.Add(l);
                break;
            }
            try
            {
                // Sorted by date, then number, so both passes below and the report list notes in
                // date order.
                lista_cliente_sintegra = (from sintegra in lista_cliente_sintegra
                                          orderby sintegra.data, sintegra.numero
                                          select sintegra).ToList();
                // First pass: for each register note and each ledger entry with the same number
                // and CNPJ and the same CFOP, a difference in total, base, tax or date adds one
                // pair. The ledger row comes first, labelled Cpt.Cyz(), then the register row
                // labelled Cpt.EP(). Exempt and other amounts are printed but not compared.
                foreach (Sintegra_lancamentos_analise sintegra in lista_cliente_sintegra)
                {
                    foreach (Spedfiscal_lancamentos_analise sped in lista_cliente)
                    {
                        if (sintegra.numero == sped.numero && sintegra.cnpj == sped.cnpj)
                        {
                            if (sintegra.cfop == sped.cfop)
                            {
                                // Dates are compared as whole DateTime values, both parsed from
                                // text at midnight. A note entered on different days on the two
                                // sides is therefore reported even when all amounts agree.
                                if (sintegra.valor_total != sped.valor_total
                                    || sintegra.base_calculo != sped.base_calculo
                                    || sintegra.icms != sped.icms
                                    || sintegra.data != sped.data)
                                {
                                    ListaErrosEncontrados l = new ListaErrosEncontrados();
                                    l.participante = sped.participante;
                                    l.cnpj = CNPJ_clienteElvotia;
                                    l.razao_social = NomeEmpresa;
                                    l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                    // For a ledger entry whose number stayed Cpt.E() or is not
                                    // numeric, Convert.ToInt64 throws. The outer catch then stops
                                    // the whole report before the PDF is written.
                                    l.numero = Convert.ToInt64(sped.numeroCompleto);
                                    l.data_ent_sai = Convert.ToDateTime(sped.data.ToString(Cpt.cKe()));
                                    l.cfop = sped.cfop;
                                    l.arquivo = Cpt.Cyz();
                                    l.v_contabil = string.Format(Cpt.hR(), sped.valor_total);
                                    l.base_calculo = string.Format(Cpt.hR(), sped.base_calculo);
                                    l.v_icms = string.Format(Cpt.hR(), sped.icms);
                                    l.isentas = string.Format(Cpt.hR(), sped.isenta);
                                    l.outras = string.Format(Cpt.hR(), sped.outras);
                                    l.operacao = sped.operacao;
                                    l.chave = sped.chave;
                                    listaErosEncontrados.Add(l);



                                    ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                                    l1.participante = sped.participante;
                                    l1.cnpj = CNPJ_clienteElvotia;
                                    l1.razao_social = NomeEmpresa;
                                    l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                    l1.numero = Convert.ToInt64(sintegra.numero);
                                    l1.data_ent_sai = Convert.ToDateTime(sintegra.data.ToString(Cpt.cKe()));
                                    l1.cfop = sintegra.cfop;
                                    l1.arquivo = Cpt.EP();
                                    l1.v_contabil = string.Format(Cpt.hR(), sintegra.valor_total);
                                    l1.base_calculo = string.Format(Cpt.hR(), sintegra.base_calculo);
                                    l1.v_icms = string.Format(Cpt.hR(), sintegra.icms);
                                    l1.isentas = string.Format(Cpt.hR(), sintegra.isenta);
                                    l1.outras = string.Format(Cpt.hR(), sintegra.outras);
                                    l1.operacao = sintegra.operacao;
                                    // The register row also takes the ledger key, so both rows of
                                    // the pair show the same chave.
                                    l1.chave = sped.chave;
                                    listaErosEncontrados.Add(l1);
                                }
                            }
                        }
                    }
                }

                string situacao = Cpt.E(); ;
                // Second pass over register notes. existeErro ends true only when a ledger note
                // with a matching number, and possibly CNPJ and CFOP, exists and the register note
                // is not repeated. Every note left false gets a pair, unless sintegraja shows it
                // was already reported.
                foreach (Sintegra_lancamentos_analise nsintegra in lista_cliente_sintegra)
                {
                    // compara os modelos de notas fiscais com situação cancelada ou inutilizada
                    bool todasclasses;

                    bool existeErro = false;
                    // Candidates for the second row of the pair: ledger entries with the same
                    // number (both converted to text), the same CNPJ and the same total.
                    List<Spedfiscal_lancamentos_analise> comboBox = (from sped in lista_cliente
                                                                     where sped.numero.ToString() == nsintegra.numero.ToString() && sped.cnpj == nsintegra.cnpj && sped.valor_total == nsintegra.valor_total
                                                                     select sped).ToList();
                    situacao = Cpt.E();
                    // For situations Cpt.CZs() and Cpt.fj(), the ledger must hold the same number,
                    // CNPJ and CFOP.
                    if (nsintegra.situacao == Cpt.CZs() || nsintegra.situacao == Cpt.fj())
                    {
                        todasclasses = lista_cliente.Any(sped => sped.numero.ToString() == nsintegra.numero.ToString() && sped.cnpj == nsintegra.cnpj && sped.cfop == nsintegra.cfop);
                        existeErro = todasclasses;
                    }
                    // For situations Cpt.fe(), Cpt.hP(), Cpt.fi() and Cpt.cGR(), a ledger entry
                    // with the same number alone counts as a match. A situation in neither set
                    // keeps existeErro false, so such notes are reported whenever they are not
                    // already listed.
                    if (nsintegra.situacao == Cpt.fe() || nsintegra.situacao == Cpt.hP() || nsintegra.situacao == Cpt.fi() || nsintegra.situacao == Cpt.cGR())
                    {
                        todasclasses = lista_cliente.Any(sped => sped.numero.ToString() == nsintegra.numero.ToString());
                        existeErro = todasclasses;
                    }
                    if (existeErro == true)
                    {
                        // Counts register notes with the same number, CNPJ, CFOP and total, the
                        // note itself included. A count above one makes the note reportable even
                        // though the ledger holds it.
                        int contNumero = 0;
                        foreach (Sintegra_lancamentos_analise ComNumero in lista_cliente_sintegra)
                        {
                            if (ComNumero.numero == nsintegra.numero
                               && ComNumero.cnpj == nsintegra.cnpj
                               && ComNumero.cfop == nsintegra.cfop
                               && ComNumero.valor_total == nsintegra.valor_total)
                            {
                                contNumero++;
                            }
                        }
                        if (contNumero > 1)
                        {
                            existeErro = false;
                        }
                        if (contNumero == 0)
                        {
                            existeErro = false;
                        }
                    }
                    if (existeErro == false)
                    {
                        situacao = Cpt.CP();
                    }
                    
                    if (situacao == Cpt.CP())
                    {

                        // The key text is number + Cpt.ai() + cfop + Cpt.ai() + cnpj. A note
                        // already appended to sintegraja by an earlier iteration is not reported
                        // again.
                        if (!sintegraja.Contains(nsintegra.numero + Cpt.ai() + nsintegra.cfop + Cpt.ai() + nsintegra.cnpj))
                        {
                            // coloca a nota de saida do sintegra
                            ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                            l1.participante = Cpt.E();
                            l1.cnpj = CNPJ_clienteElvotia;
                            l1.razao_social = NomeEmpresa;
                            l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l1.numero = Convert.ToInt64(nsintegra.numero);
                            l1.data_ent_sai = Convert.ToDateTime(nsintegra.data.ToString(Cpt.cKe()));
                            l1.cfop = nsintegra.cfop;
                            l1.arquivo = Cpt.EP();
                            l1.v_contabil = string.Format(Cpt.hR(), nsintegra.valor_total);
                            l1.base_calculo = string.Format(Cpt.hR(), nsintegra.base_calculo);
                            l1.v_icms = string.Format(Cpt.hR(), nsintegra.icms);
                            l1.isentas = string.Format(Cpt.hR(), nsintegra.isenta);
                            l1.outras = string.Format(Cpt.hR(), nsintegra.outras);
                            l1.operacao = nsintegra.operacao;
                            l1.chave = nsintegra.chave;
                            listaErosEncontrados.Add(l1);

                            // coloca a nota de saida do sped com o mesmo numero fiscal

                            ListaErrosEncontrados l2 = new ListaErrosEncontrados();
                            // With ledger candidates, each one is written into the second row of
                            // the pair. Otherwise the second row repeats the register number and
                            // date with an empty CFOP and Cpt.DL() in every amount column, marking
                            // the missing counterpart.
                            if (comboBox.Count() > 0)
                            {
                                foreach (Spedfiscal_lancamentos_analise nsped in comboBox)
                                {
                                    l2.participante = Cpt.E();
                                    l2.cnpj = CNPJ_clienteElvotia;
                                    l2.razao_social = NomeEmpresa;
                                    l2.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                    l2.numero = Convert.ToInt64(nsped.numero);
                                    l2.data_ent_sai = Convert.ToDateTime(nsped.data.ToString(Cpt.cKe()));
                                    l2.cfop = nsped.cfop;
                                    l2.arquivo = Cpt.Cyz();
                                    l2.v_contabil = string.Format(Cpt.hR(), nsped.valor_total);
                                    l2.base_calculo = string.Format(Cpt.hR(), nsped.base_calculo);
                                    l2.v_icms = string.Format(Cpt.hR(), nsped.icms);
                                    l2.isentas = string.Format(Cpt.hR(), nsped.isenta);
                                    l2.outras = string.Format(Cpt.hR(), nsped.outras);
                                    l2.operacao = nsped.operacao;
                                    l2.chave = nsped.chave;
                                    listaErosEncontrados.Add(l2);
                                }
                            }
                            else
                            {
                                l2.participante = Cpt.E();
                                l2.cnpj = CNPJ_clienteElvotia;
                                l2.razao_social = NomeEmpresa;
                                l2.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                l2.numero = Convert.ToInt64(nsintegra.numero);
                                l2.data_ent_sai = Convert.ToDateTime(nsintegra.data.ToString(Cpt.cKe()));
                                l2.cfop = Cpt.E();
                                l2.arquivo = Cpt.Cyz();
                                l2.v_contabil = Cpt.DL();
                                l2.base_calculo = Cpt.DL();
                                l2.v_icms = Cpt.DL();
                                l2.isentas = Cpt.DL();
                                l2.outras = Cpt.DL();
                                l2.operacao = nsintegra.operacao;
                                l2.chave = nsintegra.chave;
                                listaErosEncontrados.Add(l2);
                            }
                            // Recorded after both rows are added, so a later register note with
                            // the same number, CFOP and CNPJ is skipped.
                            sintegraja = sintegraja + nsintegra.numero + Cpt.ai() + nsintegra.cfop + Cpt.ai() + nsintegra.cnpj;
                        }
                    }
                }
                // Called even when only the header row exists. PDF_erros then saves a page with
                // headings and no data rows, and ExibirRelatorio shows it because the list is not
                // empty.
                PDF_erros(Cpt.cKf());
                Application.DoEvents();
            }
            catch (Exception Erro)
            {
                var textomensagem = Cpt.aK() + Erro.Message + Cpt.ak() + Erro.StackTrace;
                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Register-versus-register comparison of lista_cliente_sintegra, the first file, against
        /// lista_ELVOTIA_sintegra, the second. It adds one header row and then pairs for notes
        /// whose amounts or dates differ. Next come pairs for unconfirmed notes of the first list,
        /// leaving out model Cpt.dh(), and then for unconfirmed notes of the second list. The PDF
        /// is saved with the title Cpt.cKg().
        /// </summary>
        public void gerarRelatorio_SintegraELVOTIA_SintegraCliente()
        {
            App.Resources.WorkspaceInitializer dir = new App.Resources.WorkspaceInitializer();
            string dir_sair = dir.ResolveDataPath();
            try
            {
                // Both markers are reset at the start; only sintegraja is used below to stop
                // repeats across the two unmatched-note loops.
                sintegraja = Cpt.E();
                spedja = Cpt.E();
                listaErosEncontrados.Clear();
                foreach (Sintegra_lancamentos_analise p in lista_cliente_sintegra)
                {
                    ListaErrosEncontrados l = new ListaErrosEncontrados();
                    l.participante = Cpt.E();
                    l.cnpj = CNPJ_clienteElvotia;
                    l.razao_social = NomeEmpresa;
                    l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                    l.data_ent_sai = Convert.ToDateTime(p.data.ToString(Cpt.cKe()));
                    l.arquivo = Cpt.cKF();
                    listaErosEncontrados.Add(l);
                    break;
                }
                // Only the first list is sorted by date and number. The second list keeps its file
                // order, which decides the order of rows in the reverse loop further below.
                lista_cliente_sintegra = (from sintegra in lista_cliente_sintegra
                                          orderby sintegra.data, sintegra.numero
                                          select sintegra).ToList();
                // Mismatch pairs: the first row, labelled Cpt.cKG(), carries the first file's
                // amounts and date; the second row, labelled Cpt.CuS(), carries the second file's.
                // Both rows take the number from the second file's entry, which equals the first
                // by the match condition.
                foreach (Sintegra_lancamentos_analise sintegra in lista_cliente_sintegra)
                {
                    foreach (Sintegra_lancamentos_analise sped in lista_ELVOTIA_sintegra)
                    {
                        if (sintegra.numero == sped.numero && sintegra.cnpj == sped.cnpj)
                        {
                            if (sintegra.cfop == sped.cfop)
                            {
                                if (sintegra.valor_total != sped.valor_total
                                    || sintegra.base_calculo != sped.base_calculo
                                    || sintegra.icms != sped.icms
                                    || sintegra.data != sped.data)
                                {
                                    ListaErrosEncontrados l = new ListaErrosEncontrados();
                                    l.participante = Cpt.E();
                                    l.cnpj = CNPJ_clienteElvotia;
                                    l.razao_social = NomeEmpresa;
                                    l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                    l.numero = Convert.ToInt64(sped.numero);
                                    l.data_ent_sai = Convert.ToDateTime(sintegra.data.ToString(Cpt.cKe()));
                                    l.cfop = sintegra.cfop;
                                    l.arquivo = Cpt.cKG();
                                    l.v_contabil = string.Format(Cpt.hR(), sintegra.valor_total);
                                    l.base_calculo = string.Format(Cpt.hR(), sintegra.base_calculo);
                                    l.v_icms = string.Format(Cpt.hR(), sintegra.icms);
                                    l.isentas = string.Format(Cpt.hR(), sintegra.isenta);
                                    l.outras = string.Format(Cpt.hR(), sintegra.outras);
                                    l.operacao = sintegra.operacao;
                                    l.chave = Cpt.E();
                                    listaErosEncontrados.Add(l);
                                    ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                                    l1.participante = Cpt.E();
                                    l1.cnpj = CNPJ_clienteElvotia;
                                    l1.razao_social = NomeEmpresa;
                                    l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                    l1.numero = Convert.ToInt64(sped.numero);
                                    l1.data_ent_sai = Convert.ToDateTime(sped.data.ToString(Cpt.cKe()));
                                    l1.cfop = sped.cfop;
                                    l1.arquivo = Cpt.CuS();
                                    l1.v_contabil = string.Format(Cpt.hR(), sped.valor_total);
                                    l1.base_calculo = string.Format(Cpt.hR(), sped.base_calculo);
                                    l1.v_icms = string.Format(Cpt.hR(), sped.icms);
                                    l1.isentas = string.Format(Cpt.hR(), sped.isenta);
                                    l1.outras = string.Format(Cpt.hR(), sped.outras);
                                    l1.operacao = sintegra.operacao;
                                    l1.chave = sped.chave;
                                    listaErosEncontrados.Add(l1);
                                }
                            }
                        }
                    }
                }

                string situacao;
                // Unmatched notes of the first list. The situation sets and the matching rules are
                // the same as in gerarRelatorio, applied against lista_ELVOTIA_sintegra. Here the
                // repeat count ignores the total, so notes differing only in amount count as
                // repeats.
                foreach (Sintegra_lancamentos_analise nsintegra in lista_cliente_sintegra)
                {
                    // compara os modelos de notas fiscais com situação cancelada ou inutilizada
                    bool todasclasses;
                    bool existeErro = false;
                    situacao = Cpt.E();
                    if (nsintegra.situacao == Cpt.CZs() || nsintegra.situacao == Cpt.fj())
                    {
                        todasclasses = lista_ELVOTIA_sintegra.Any(sped => sped.numero == nsintegra.numero && sped.cnpj == nsintegra.cnpj && sped.cfop == nsintegra.cfop);
                        existeErro = todasclasses;
                    }
                    if (nsintegra.situacao == Cpt.fe() || nsintegra.situacao == Cpt.hP() || nsintegra.situacao == Cpt.fi() || nsintegra.situacao == Cpt.cGR())
                    {
                        todasclasses = lista_ELVOTIA_sintegra.Any(sped => sped.numero == nsintegra.numero);
                        existeErro = todasclasses;
                    }
                    if (existeErro == true)
                    {
                        int contNumero = 0;
                        foreach (Sintegra_lancamentos_analise ComNumero in lista_cliente_sintegra)
                        {
                            if (ComNumero.numero == nsintegra.numero
                               && ComNumero.cnpj == nsintegra.cnpj
                               && ComNumero.cfop == nsintegra.cfop)
                            {
                                contNumero++;
                            }
                        }
                        // More than one note with the same number, CNPJ and CFOP in the first list
                        // makes the note reportable even though the other list holds it.
                        if (contNumero > 1)
                        {
                            existeErro = false;
                        }
                    }
                    if(existeErro == false)
                    {
                        situacao = Cpt.CP();
                    }
                    if (situacao == Cpt.CP())
                    {
                        // Notes of model Cpt.dh() in the first list are never reported by this
                        // loop, whatever their match result.
                        if (nsintegra.modelo != Cpt.dh())
                        {
                            if (!sintegraja.Contains(nsintegra.numero + Cpt.ai() + nsintegra.cfop + Cpt.ai() + nsintegra.cnpj))
                            {
                                // coloca a nota de saida do sintegra ELVOTIA
                                ListaErrosEncontrados l = new ListaErrosEncontrados();
                                l.participante = Cpt.E();
                                l.cnpj = CNPJ_clienteElvotia;
                                l.razao_social = NomeEmpresa;
                                l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                l.numero = Convert.ToInt64(nsintegra.numero);
                                l.data_ent_sai = Convert.ToDateTime(nsintegra.data.ToString(Cpt.cKe()));
                                l.cfop = nsintegra.cfop;
                                l.arquivo = Cpt.cKG();
                                l.v_contabil = string.Format(Cpt.hR(), nsintegra.valor_total);
                                l.base_calculo = string.Format(Cpt.hR(), nsintegra.base_calculo);
                                l.v_icms = string.Format(Cpt.hR(), nsintegra.icms);
                                l.isentas = string.Format(Cpt.hR(), nsintegra.isenta);
                                l.outras = string.Format(Cpt.hR(), nsintegra.outras);
                                l.operacao = nsintegra.operacao;
                                l.chave = nsintegra.chave;
                                // The first row carries the first file's values; the second row,
                                // labelled Cpt.CuS(), has an empty CFOP and Cpt.DL() amounts to
                                // mark the note as absent from the second file.
                                listaErosEncontrados.Add(l);

                                // coloca a nota de saida do sintegra do cliente
                                ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                                l1.participante = Cpt.E();
                                l1.cnpj = CNPJ_clienteElvotia;
                                l1.razao_social = NomeEmpresa;
                                l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                l1.numero = Convert.ToInt64(nsintegra.numero);
                                l1.data_ent_sai = Convert.ToDateTime(nsintegra.data.ToString(Cpt.cKe()));
                                l1.cfop = Cpt.E();
                                l1.arquivo = Cpt.CuS();
                                l1.v_contabil = Cpt.DL();
                                l1.base_calculo = Cpt.DL();
                                l1.v_icms = Cpt.DL();
                                l1.isentas = Cpt.DL();
                                l1.outras = Cpt.DL();
                                l1.operacao = nsintegra.operacao;
                                l1.chave = nsintegra.chave;
                                listaErosEncontrados.Add(l1);
                                sintegraja = sintegraja + nsintegra.numero + Cpt.ai() + nsintegra.cfop + Cpt.ai() + nsintegra.cnpj;
                            }
                        }
                    }
                }
                // Reverse check over the second list. A note with situation Cpt.CTk() only needs
                // its number somewhere in the first list; any other situation needs number, CNPJ
                // and CFOP.
                foreach (Sintegra_lancamentos_analise nsintegra in lista_ELVOTIA_sintegra)
                {
                    // compara os modelos de notas fiscais com situação cancelada ou inutilizada
                    bool todasclasses;
                    bool existeErro = false;
                    situacao = Cpt.E();
                    if (nsintegra.situacao == Cpt.CTk())
                    {
                        todasclasses = lista_cliente_sintegra.Any(sped => sped.numero == nsintegra.numero);
                        existeErro = todasclasses;
                    }
                    else
                    {
                        todasclasses = lista_cliente_sintegra.Any(sped => sped.numero == nsintegra.numero && sped.cnpj == nsintegra.cnpj && sped.cfop == nsintegra.cfop);
                        existeErro = todasclasses;
                    }
                    if (existeErro == true)
                    {
                        int contNumero = 0;
                        foreach (Sintegra_lancamentos_analise ComNumero in lista_ELVOTIA_sintegra)
                        {
                            if (ComNumero.numero == nsintegra.numero
                               && ComNumero.cnpj == nsintegra.cnpj
                               && ComNumero.cfop == nsintegra.cfop)
                            {
                                contNumero++;
                            }
                        }
                        if (contNumero > 1)
                        {
                            existeErro = false;
                        }
                    }
                    if (existeErro == false)
                    {
                        situacao = Cpt.CP();
                    }
                    if (situacao == Cpt.CP())
                    {
                        // sintegraja is shared with the previous loop, so a note already reported
                        // from the first list with the same number, CFOP and CNPJ is not listed
                        // again. In these pairs the placeholder row comes first and the second
                        // file's values second.
                        if (!sintegraja.Contains(nsintegra.numero + Cpt.ai() + nsintegra.cfop + Cpt.ai() + nsintegra.cnpj))
                        {
                            // coloca a nota de saida do sintegra ELVOTIA
                            ListaErrosEncontrados l = new ListaErrosEncontrados();
                            l.participante = Cpt.E();
                            l.cnpj = CNPJ_clienteElvotia;
                            l.razao_social = NomeEmpresa;
                            l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l.numero = Convert.ToInt64(nsintegra.numero);
                            l.data_ent_sai = Convert.ToDateTime(nsintegra.data.ToString(Cpt.cKe()));
                            l.cfop = Cpt.E();
                            l.arquivo = Cpt.cKG();
                            l.v_contabil = Cpt.DL();
                            l.base_calculo = Cpt.DL();
                            l.v_icms = Cpt.DL();
                            l.isentas = Cpt.DL();
                            l.outras = Cpt.DL();
                            l.operacao = nsintegra.operacao;
                            l.chave = nsintegra.chave;
                            listaErosEncontrados.Add(l);

                            // coloca a nota de saida do sintegra do cliente
                            ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                            l1.participante = Cpt.E();
                            l1.cnpj = CNPJ_clienteElvotia;
                            l1.razao_social = NomeEmpresa;
                            l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l1.numero = Convert.ToInt64(nsintegra.numero);
                            l1.data_ent_sai = Convert.ToDateTime(nsintegra.data.ToString(Cpt.cKe()));
                            l1.cfop = nsintegra.cfop;
                            l1.arquivo = Cpt.CuS();
                            l1.v_contabil = string.Format(Cpt.hR(), nsintegra.valor_total);
                            l1.base_calculo = string.Format(Cpt.hR(), nsintegra.base_calculo);
                            l1.v_icms = string.Format(Cpt.hR(), nsintegra.icms);
                            l1.isentas = string.Format(Cpt.hR(), nsintegra.isenta);
                            l1.outras = string.Format(Cpt.hR(), nsintegra.outras);
                            l1.operacao = nsintegra.operacao;
                            l1.chave = nsintegra.chave;
                            listaErosEncontrados.Add(l1);
                            sintegraja = sintegraja + nsintegra.numero + Cpt.ai() + nsintegra.cfop + Cpt.ai() + nsintegra.cnpj;
                        }
                    }
                }
                // Saved with its own title, Cpt.cKg(). The row layout is the same
                // header-then-pairs layout PDF_erros expects.
                PDF_erros(Cpt.cKg());
                Application.DoEvents();
            }
            catch (Exception Erro)
            {
                // Unlike the other comparers, this handler shows the whole exception text, stack
                // trace included, in a plain message box.
                MessageBox.Show(Erro.ToString() ?? Cpt.E());
            }
        }
        /// <summary>
        /// Ledger-versus-ledger comparison keyed by chave. It adds one header row from the first
        /// lista_cliente entry. One pass over lista_ELVOTIA checks each key against lista_cliente,
        /// and a second pass does the reverse, adding a pair for every key whose total, base or tax
        /// differ and for every key missing on the other side. The PDF is saved with the title
        /// Cpt.cKh().
        /// </summary>
        public void gerarRelatorio_SPED_ELVOTIA()
        {
            App.Resources.WorkspaceInitializer dir = new App.Resources.WorkspaceInitializer();
            string dir_sair = dir.ResolveDataPath();
            try
            {
                sintegraja = Cpt.E();
                spedja = Cpt.E();
                listaErosEncontrados.Clear();
                // Single header row from the first entry of the first file. With an empty first
                // list no header row is added, and PDF_erros takes the title line from the first
                // data row instead.
                foreach (Spedfiscal_lancamentos_analise p in lista_cliente)
                {
                    ListaErrosEncontrados l = new ListaErrosEncontrados();
                    l.participante = Cpt.E();
                    l.cnpj = CNPJ_clienteElvotia;
                    l.razao_social = NomeEmpresa;
                    l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                    l.data_ent_sai = Convert.ToDateTime(p.data.ToString(Cpt.cKe()));
                    l.arquivo = Cpt.cKF();
                    listaErosEncontrados.Add(l);
                    break;
                }
                // compara as notas pela chave
                var RESULTADO_lista_ELVOTIA = lista_ELVOTIA.ToDictionary(p => p.chave);
                // Both lists must have unique, non-null keys. A duplicate key throws inside the
                // try, and the report stops with a message before any PDF is written.
                var RESULTADO_lista_cliente = lista_cliente.ToDictionary(p => p.chave);
                // For a key found in both lists with differing amounts, the second list's entry is
                // printed first with label Cpt.CuS() and the first list's entry second with label
                // Cpt.cKH(). Date and CFOP differences alone do not produce a pair here.
                foreach (Spedfiscal_lancamentos_analise p in lista_ELVOTIA)
                {
                    if (RESULTADO_lista_cliente.TryGetValue(p.chave, out Spedfiscal_lancamentos_analise valor))
                    {
                        if (p.valor_total != valor.valor_total
                            || p.base_calculo != valor.base_calculo
                            || p.icms != valor.icms)
                        {
                            ListaErrosEncontrados l = new ListaErrosEncontrados();
                            l.participante = Cpt.E();
                            l.cnpj = CNPJ_clienteElvotia;
                            l.razao_social = NomeEmpresa;
                            l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l.numero = Convert.ToInt64(p.numero);
                            l.data_ent_sai = Convert.ToDateTime(p.data.ToString(Cpt.cKe()));
                            l.cfop = p.cfop;
                            l.arquivo = Cpt.CuS();
                            l.v_contabil = string.Format(Cpt.hR(), p.valor_total);
                            l.base_calculo = string.Format(Cpt.hR(), p.base_calculo);
                            l.v_icms = string.Format(Cpt.hR(), p.icms);
                            l.isentas = string.Format(Cpt.hR(), p.isenta);
                            l.outras = string.Format(Cpt.hR(), p.outras);
                            l.operacao = p.operacao;
                            l.chave = p.chave;
                            listaErosEncontrados.Add(l);

                            ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                            l1.participante = Cpt.E();
                            l1.cnpj = CNPJ_clienteElvotia;
                            l1.razao_social = NomeEmpresa;
                            l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l1.numero = Convert.ToInt64(valor.numero);
                            l1.data_ent_sai = Convert.ToDateTime(valor.data.ToString(Cpt.cKe()));
                            l1.cfop = valor.cfop;
                            l1.arquivo = Cpt.cKH();
                            l1.v_contabil = string.Format(Cpt.hR(), valor.valor_total);
                            l1.base_calculo = string.Format(Cpt.hR(), valor.base_calculo);
                            l1.v_icms = string.Format(Cpt.hR(), valor.icms);
                            l1.isentas = string.Format(Cpt.hR(), valor.isenta);
                            l1.outras = string.Format(Cpt.hR(), valor.outras);
                            l1.operacao = valor.operacao;
                            l1.chave = valor.chave;
                            listaErosEncontrados.Add(l1);
                        }
                    }
                    else
                    {
                        // não encontrou
                        ListaErrosEncontrados l = new ListaErrosEncontrados();
                        l.participante = Cpt.E();
                        l.cnpj = CNPJ_clienteElvotia;
                        l.razao_social = NomeEmpresa;
                        l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                        l.numero = Convert.ToInt64(p.numero);
                        // Unmatched keys get DateTime.Now on both rows, so the date column shows
                        // the run date rather than the note date.
                        l.data_ent_sai = Convert.ToDateTime(DateTime.Now);
                        l.cfop = p.cfop;
                        l.arquivo = Cpt.CuS();
                        l.v_contabil = string.Format(Cpt.hR(), p.valor_total);
                        l.base_calculo = string.Format(Cpt.hR(), p.base_calculo);
                        l.v_icms = string.Format(Cpt.hR(), p.icms);
                        l.isentas = string.Format(Cpt.hR(), p.isenta);
                        l.outras = string.Format(Cpt.hR(), p.outras);
                        l.operacao = p.operacao;
                        l.chave = p.chave;
                        listaErosEncontrados.Add(l);

                        // Placeholder for the absent side: number 0, operation 0 and Cpt.DL() in
                        // every amount column. CFOP and key are copied so the pair still reads as
                        // one note.
                        ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                        l1.participante = Cpt.E();
                        l1.cnpj = CNPJ_clienteElvotia;
                        l1.razao_social = NomeEmpresa;
                        l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                        l1.numero = Convert.ToInt64(0);
                        l1.data_ent_sai = Convert.ToDateTime(DateTime.Now);
                        l1.cfop = p.cfop;
                        l1.arquivo = Cpt.cKH();
                        l1.v_contabil = Cpt.DL();
                        l1.base_calculo = Cpt.DL();
                        l1.v_icms = Cpt.DL();
                        l1.isentas = Cpt.DL();
                        l1.outras = Cpt.DL();
                        l1.operacao = 0;
                        l1.chave = p.chave;
                        listaErosEncontrados.Add(l1);
                    }
                }
                // compara ao contrario
                foreach (Spedfiscal_lancamentos_analise p in lista_cliente)
                {
                    if (p.chave != Cpt.E() && p.chave != null)
                    {
                        if (RESULTADO_lista_ELVOTIA.TryGetValue(p.chave, out Spedfiscal_lancamentos_analise valor))
                        {
                            if (p.valor_total != valor.valor_total
                            || p.base_calculo != valor.base_calculo
                            || p.icms != valor.icms)
                            {
                                ListaErrosEncontrados l = new ListaErrosEncontrados();
                                l.participante = Cpt.E();
                                l.cnpj = CNPJ_clienteElvotia;
                                l.razao_social = NomeEmpresa;
                                l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                l.numero = Convert.ToInt64(p.numero);
                                l.data_ent_sai = Convert.ToDateTime(p.data.ToString(Cpt.cKe()));
                                l.cfop = p.cfop;
                                // The first list's row is labelled Cpt.cKG() and its counterpart
                                // Cpt.CuS(), unlike the Cpt.cKH() label used for the first list in
                                // the previous pass.
                                l.arquivo = Cpt.cKG();
                                l.v_contabil = string.Format(Cpt.hR(), p.valor_total);
                                l.base_calculo = string.Format(Cpt.hR(), p.base_calculo);
                                l.v_icms = string.Format(Cpt.hR(), p.icms);
                                l.isentas = string.Format(Cpt.hR(), p.isenta);
                                l.outras = string.Format(Cpt.hR(), p.outras);
                                l.operacao = p.operacao;
                                l.chave = p.chave;
                                listaErosEncontrados.Add(l);

                                ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                                l1.participante = Cpt.E();
                                l1.cnpj = CNPJ_clienteElvotia;
                                l1.razao_social = NomeEmpresa;
                                l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                                l1.numero = Convert.ToInt64(valor.numero);
                                l1.data_ent_sai = Convert.ToDateTime(valor.data.ToString(Cpt.cKe()));
                                l1.cfop = valor.cfop;
                                l1.arquivo = Cpt.CuS();
                                l1.v_contabil = string.Format(Cpt.hR(), valor.valor_total);
                                l1.base_calculo = string.Format(Cpt.hR(), valor.base_calculo);
                                l1.v_icms = string.Format(Cpt.hR(), valor.icms);
                                l1.isentas = string.Format(Cpt.hR(), valor.isenta);
                                l1.outras = string.Format(Cpt.hR(), valor.outras);
                                l1.operacao = valor.operacao;
                                l1.chave = valor.chave;
                                listaErosEncontrados.Add(l1);
                            }
                        }
                        else
                        {
                            ListaErrosEncontrados l = new ListaErrosEncontrados();
                            l.participante = Cpt.E();
                            l.cnpj = CNPJ_clienteElvotia;
                            l.razao_social = NomeEmpresa;
                            l.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l.numero = Convert.ToInt64(p.numero);
                            l.data_ent_sai = Convert.ToDateTime(DateTime.Now);
                            l.cfop = p.cfop;
                            l.arquivo = Cpt.cKG();
                            l.v_contabil = string.Format(Cpt.hR(), p.valor_total);
                            l.base_calculo = string.Format(Cpt.hR(), p.base_calculo);
                            l.v_icms = string.Format(Cpt.hR(), p.icms);
                            l.isentas = string.Format(Cpt.hR(), p.isenta);
                            l.outras = string.Format(Cpt.hR(), p.outras);
                            l.operacao = p.operacao;
                            l.chave = p.chave;
                            listaErosEncontrados.Add(l);

                            ListaErrosEncontrados l1 = new ListaErrosEncontrados();
                            l1.participante = Cpt.E();
                            l1.cnpj = CNPJ_clienteElvotia;
                            l1.razao_social = NomeEmpresa;
                            l1.periodo = DataInicial + Cpt.CWf() + DataFinal;
                            l1.numero = Convert.ToInt64(0);
                            l1.data_ent_sai = Convert.ToDateTime(DateTime.Now);
                            l1.cfop = p.cfop;
                            l1.arquivo = Cpt.CuS();
                            l1.v_contabil = Cpt.DL();
                            l1.base_calculo = Cpt.DL();
                            l1.v_icms = Cpt.DL();
                            l1.isentas = Cpt.DL();
                            l1.outras = Cpt.DL();
                            l1.operacao = 0;
                            l1.chave = p.chave;
                            listaErosEncontrados.Add(l1);

                        }
                    }
                }
                // Lets the UI process pending messages once before the PDF is drawn; the method
                // returns only after the file is saved.
                Application.DoEvents();
                PDF_erros(Cpt.cKh());
                
                
            }
            catch (Exception Erro)
            {
                var textomensagem = Cpt.aK() + Erro.Message + Cpt.ak() + Erro.StackTrace;
                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws listaErosEncontrados with PdfSharp and saves it to local + Cpt.cKK(). The outer
        /// loop only takes its first row for the title line of CNPJ, company and period, and breaks
        /// after the inner loop has drawn every row. Data rows are read in pairs, and a value cell
        /// is red when its text differs from the same cell of the other row in the pair. After 25
        /// pairs a new page with the same headings is started.
        /// </summary>
        public void PDF_erros(string NomeRelatorio)
        {

            try
            {
                PdfDocument document = new PdfDocument();
                document.Info.Title = Cpt.Fu();
                foreach (ListaErrosEncontrados nomePrimeiroReq in listaErosEncontrados)
                {

                    PdfPage oPagenomePrimeiroReq = document.AddPage();
                    XGraphics xGraphicsnomePrimeiroReq = XGraphics.FromPdfPage(oPagenomePrimeiroReq);
                    XFont nomePrimeiroReqTitulo = new XFont(Cpt.cBM(), 14, XFontStyle.Bold);
                    XFont nomePrimeiroReqSecundario = new XFont(Cpt.cBM(), 10, XFontStyle.Bold);
                    XFont fonteSecundario = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);
                    XFont fonteSecundarioBold = new XFont(Cpt.cBM(), 8, XFontStyle.Bold);
                    XFont fonteSecundarioBoldsmal = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);

                    XFont cabecalho = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);

                    XFont oFontvariavel2 = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                    XFont cabecalho_Valores = new XFont(Cpt.cBM(), 7, XFontStyle.Regular);
                    XFont cabecalho_valores_red = new XFont(Cpt.cBM(), 7, XFontStyle.Bold);
                    XFont corpo_red = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                    XFont corpo = new XFont(Cpt.cBM(), 5, XFontStyle.Regular);
                    XPen pen = new XPen(XColors.Black, 0);
                    // Title box 565 points wide and 30 high at (15, 20). The report name and the
                    // CNPJ/company/period line sit inside it at y 23 and 38.
                    xGraphicsnomePrimeiroReq.DrawRectangle(XPens.Black, 15, 20, 565, 30);
                    xGraphicsnomePrimeiroReq.DrawString(NomeRelatorio, nomePrimeiroReqSecundario, XBrushes.Black, new XRect(17, 23, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.CWp() + nomePrimeiroReq.cnpj + Cpt.CZh() + nomePrimeiroReq.razao_social + Cpt.cKI() + nomePrimeiroReq.periodo, fonteSecundario, XBrushes.Black, new XRect(17, 38, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    // Column heading x positions (17, 65, 115, 145, 185, 225, 265, 305, 345, 400)
                    // line up with the cell positions used below (17, 67, 115, 147, 187, 227, 268,
                    // 307, 347, 400). Change both sets together or the columns drift.
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.IC(), cabecalho_valores_red, XBrushes.Black, new XRect(17, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.jH(), cabecalho_valores_red, XBrushes.Black, new XRect(65, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Ie(), cabecalho_valores_red, XBrushes.Black, new XRect(115, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Cxl(), cabecalho_valores_red, XBrushes.Black, new XRect(145, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Fq(), cabecalho_valores_red, XBrushes.Black, new XRect(185, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cfi(), cabecalho_valores_red, XBrushes.Black, new XRect(225, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawString(Cpt.kd(), cabecalho_valores_red, XBrushes.Black, new XRect(265, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKi(), cabecalho_valores_red, XBrushes.Black, new XRect(305, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.CTv(), cabecalho_valores_red, XBrushes.Black, new XRect(345, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKJ(), cabecalho_valores_red, XBrushes.Black, new XRect(400, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawLine(pen, 15, 65, 578, 65);
                    //================================================================================================
                    double posicao = 70;
                    int cont2 = 0;
                    int cont3 = 0;

                    // Copied, not sorted, so rows keep the order in which the comparer added them,
                    // and each pair stays adjacent for the i + 1 and i - 1 look-ups.
                    var listaErosEncontradosOrdenado = listaErosEncontrados.ToList();
                    // Position of the current row within its pair: 1 means compare with the next
                    // row (i + 1), 2 means compare with the previous row (i - 1). It goes back to
                    // 0 after the second row's last compared column.
                    int verificaSeNoSintegraTemOCFOP = 0;
                    for (int i = 0; i < listaErosEncontradosOrdenado.Count; i++)
                    {
                        try
                        {
                            // Header rows labelled Cpt.cKF() are neither drawn nor counted, so the
                            // first data row after the header starts a pair with the counter at 1.
                            if (listaErosEncontradosOrdenado[i].arquivo != Cpt.cKF())
                            {
                                cont2++;
                                verificaSeNoSintegraTemOCFOP++;
                                xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].numero.ToString(), cabecalho_Valores, XBrushes.Black, new XRect(17, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                // colocando a data
                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {
                                    // Dates are compared as text formatted with Cpt.aC(), so two
                                    // notes on the same day print black even if their times
                                    // differ. If the first row of a pair is the last row in the
                                    // list, i + 1 is out of range; the catch below swallows it and
                                    // that row's remaining cells are not drawn.
                                    if (listaErosEncontradosOrdenado[i].data_ent_sai.ToString(Cpt.aC()) != listaErosEncontradosOrdenado[i + 1].data_ent_sai.ToString(Cpt.aC()))
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].data_ent_sai.ToString(Cpt.aC()), cabecalho_Valores, XBrushes.Red, new XRect(67, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].data_ent_sai.ToString(Cpt.aC()), cabecalho_Valores, XBrushes.Black, new XRect(67, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {
                                    if (listaErosEncontradosOrdenado[i].data_ent_sai.ToString(Cpt.aC()) != listaErosEncontradosOrdenado[i - 1].data_ent_sai.ToString(Cpt.aC()))
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].data_ent_sai.ToString(Cpt.aC()), cabecalho_Valores, XBrushes.Red, new XRect(67, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].data_ent_sai.ToString(Cpt.aC()), cabecalho_Valores, XBrushes.Black, new XRect(67, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }


                                // colocando o NCF

                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {

                                    if (listaErosEncontradosOrdenado[i].cfop != listaErosEncontradosOrdenado[i + 1].cfop)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].cfop, cabecalho_Valores, XBrushes.Red, new XRect(115, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].cfop, cabecalho_Valores, XBrushes.Black, new XRect(115, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {

                                    if (listaErosEncontradosOrdenado[i].cfop != listaErosEncontradosOrdenado[i - 1].cfop)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].cfop, cabecalho_Valores, XBrushes.Red, new XRect(115, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].cfop, cabecalho_Valores, XBrushes.Black, new XRect(115, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }

                                }

                                // The source label is always drawn in black; only the date, CFOP
                                // and the five amount columns are compared within the pair.
                                xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].arquivo, cabecalho_Valores, XBrushes.Black, new XRect(147, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                // colocando o valor
                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {
                                    // Amounts were formatted to strings by the comparer, so a
                                    // value and its Cpt.DL() placeholder differ as text and the
                                    // cell is painted red.
                                    if (listaErosEncontradosOrdenado[i].v_contabil != listaErosEncontradosOrdenado[i + 1].v_contabil)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_contabil, cabecalho_Valores, XBrushes.Red, new XRect(187, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_contabil, cabecalho_Valores, XBrushes.Black, new XRect(187, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {
                                    if (listaErosEncontradosOrdenado[i].v_contabil != listaErosEncontradosOrdenado[i - 1].v_contabil)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_contabil, cabecalho_Valores, XBrushes.Red, new XRect(187, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_contabil, cabecalho_Valores, XBrushes.Black, new XRect(187, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }

                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {
                                    if (listaErosEncontradosOrdenado[i].base_calculo != listaErosEncontradosOrdenado[i + 1].base_calculo)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].base_calculo, cabecalho_Valores, XBrushes.Red, new XRect(227, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].base_calculo, cabecalho_Valores, XBrushes.Black, new XRect(227, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {
                                    if (listaErosEncontradosOrdenado[i].base_calculo != listaErosEncontradosOrdenado[i - 1].base_calculo)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].base_calculo, cabecalho_Valores, XBrushes.Red, new XRect(227, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].base_calculo, cabecalho_Valores, XBrushes.Black, new XRect(227, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }

                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {
                                    if (listaErosEncontradosOrdenado[i].v_icms != listaErosEncontradosOrdenado[i + 1].v_icms)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_icms, cabecalho_Valores, XBrushes.Red, new XRect(268, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_icms, cabecalho_Valores, XBrushes.Black, new XRect(268, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {
                                    if (listaErosEncontradosOrdenado[i].v_icms != listaErosEncontradosOrdenado[i - 1].v_icms)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_icms, cabecalho_Valores, XBrushes.Red, new XRect(268, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].v_icms, cabecalho_Valores, XBrushes.Black, new XRect(268, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }

                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {

                                    if (listaErosEncontradosOrdenado[i].isentas != listaErosEncontradosOrdenado[i + 1].isentas)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].isentas, cabecalho_Valores, XBrushes.Red, new XRect(307, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].isentas, cabecalho_Valores, XBrushes.Black, new XRect(307, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {

                                    if (listaErosEncontradosOrdenado[i].isentas != listaErosEncontradosOrdenado[i - 1].isentas)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].isentas, cabecalho_Valores, XBrushes.Red, new XRect(307, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].isentas, cabecalho_Valores, XBrushes.Black, new XRect(307, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }

                                if (verificaSeNoSintegraTemOCFOP == 1)
                                {
                                    if (listaErosEncontradosOrdenado[i].outras != listaErosEncontradosOrdenado[i + 1].outras)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].outras, cabecalho_Valores, XBrushes.Red, new XRect(347, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].outras, cabecalho_Valores, XBrushes.Black, new XRect(347, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                }
                                if (verificaSeNoSintegraTemOCFOP == 2)
                                {
                                    if (listaErosEncontradosOrdenado[i].outras != listaErosEncontradosOrdenado[i - 1].outras)
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].outras, cabecalho_Valores, XBrushes.Red, new XRect(347, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }
                                    else
                                    {
                                        xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].outras, cabecalho_Valores, XBrushes.Black, new XRect(347, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    }

                                    // Reset only after the second row's last compared column, so
                                    // the next data row starts a new pair.
                                    verificaSeNoSintegraTemOCFOP = 0;
                                }
                                // The key is drawn in the 5-point font so a long key fits in the
                                // last column starting at x = 400.
                                xGraphicsnomePrimeiroReq.DrawString(listaErosEncontradosOrdenado[i].chave, corpo, XBrushes.Black, new XRect(400, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                // Each data row advances 10 points. After a pair, a frame from y =
                                // 50 to 820 and a separator line are drawn, and another 10 points
                                // are added, so one pair takes 30 points.
                                posicao = posicao + 10;
                                if (cont2 == 2)
                                {
                                    xGraphicsnomePrimeiroReq.DrawRectangle(XPens.Black, 15, 50, 565, 770);
                                    xGraphicsnomePrimeiroReq.DrawLine(pen, 15, posicao, 580, posicao);
                                    posicao = posicao + 10;
                                    cont2 = 0;
                                    cont3++;
                                }
                                // 25 pairs at 30 points each move the position from 70 to 820, the
                                // bottom of the 770-high frame that starts at y = 50, so a new
                                // page begins exactly there.
                                if (cont3 == 25)
                                {
                                    // The new page repeats the title box and column headings and
                                    // restarts the position at 70 and both counters at 0. Its
                                    // title uses Cpt.cKf(), not the NomeRelatorio passed in.
                                    oPagenomePrimeiroReq = document.AddPage();
                                    xGraphicsnomePrimeiroReq = XGraphics.FromPdfPage(oPagenomePrimeiroReq);
                                    nomePrimeiroReqTitulo = new XFont(Cpt.cBM(), 14, XFontStyle.Bold);
                                    nomePrimeiroReqSecundario = new XFont(Cpt.cBM(), 10, XFontStyle.Bold);
                                    fonteSecundario = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);
                                    fonteSecundarioBold = new XFont(Cpt.cBM(), 8, XFontStyle.Bold);
                                    fonteSecundarioBoldsmal = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);

                                    cabecalho = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);

                                    oFontvariavel2 = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                                    cabecalho_Valores = new XFont(Cpt.cBM(), 7, XFontStyle.Regular);
                                    cabecalho_valores_red = new XFont(Cpt.cBM(), 7, XFontStyle.Bold);
                                    corpo_red = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                                    corpo = new XFont(Cpt.cBM(), 5, XFontStyle.Regular);
                                    pen = new XPen(XColors.Black, 0);
                                    xGraphicsnomePrimeiroReq.DrawRectangle(XPens.Black, 15, 20, 565, 30);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKf(), nomePrimeiroReqSecundario, XBrushes.Black, new XRect(17, 23, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.CWp() + nomePrimeiroReq.cnpj + Cpt.CZh() + nomePrimeiroReq.razao_social + Cpt.cKj() + nomePrimeiroReq.periodo, fonteSecundario, XBrushes.Black, new XRect(17, 38, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.IC(), cabecalho_valores_red, XBrushes.Black, new XRect(17, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.jH(), cabecalho_valores_red, XBrushes.Black, new XRect(65, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Ie(), cabecalho_valores_red, XBrushes.Black, new XRect(115, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Cxl(), cabecalho_valores_red, XBrushes.Black, new XRect(145, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Fq(), cabecalho_valores_red, XBrushes.Black, new XRect(185, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cfi(), cabecalho_valores_red, XBrushes.Black, new XRect(225, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.kd(), cabecalho_valores_red, XBrushes.Black, new XRect(265, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKi(), cabecalho_valores_red, XBrushes.Black, new XRect(305, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.CTv(), cabecalho_valores_red, XBrushes.Black, new XRect(345, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKJ(), cabecalho_valores_red, XBrushes.Black, new XRect(400, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                    xGraphicsnomePrimeiroReq.DrawLine(pen, 15, 65, 578, 65);
                                    posicao = 70;
                                    cont2 = 0;
                                    cont3 = 0;
                                }
                            }


                        }
                        catch (Exception) { }
                    }
                    // Leaves the outer loop after its first pass, so the document holds the first
                    // page plus any pages added by the 25-pair page breaks.
                    break;
                }
                try
                {
                    // The old report is removed first, and failures are ignored. If the file
                    // cannot be replaced, Save below throws and the outer catch shows the message.
                    File.Delete(local + Cpt.cKK());
                }
                catch (Exception)
                {

                }
                string Arquivo = local + Cpt.cKK();
                // An empty listaErosEncontrados adds no page, so nothing is saved and the file
                // deleted above is simply gone.
                if (document.Pages.Count > 0)
                {
                    document.Save(Arquivo);
                }
            }
            catch (Exception Erro)
            {
                var textomensagem = Cpt.aK() + Erro.Message + Cpt.ak() + Erro.StackTrace;
                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Variant of PDF_erros that starts with one page and draws the title and headings once
        /// from the first row. It then draws every non-header row in list order with the same
        /// 10-point rows, pair frames and 25-pair page break. The result overwrites the same local
        /// + Cpt.cKK() file.
        /// </summary>
        public void PDF_erros2(string NomeRelatorio)
        {

            try
            {
                PdfDocument document = new PdfDocument();
                document.Info.Title = Cpt.Fu();
                PdfPage oPagenomePrimeiroReq = document.AddPage();
                XGraphics xGraphicsnomePrimeiroReq = XGraphics.FromPdfPage(oPagenomePrimeiroReq);
                XFont nomePrimeiroReqTitulo = new XFont(Cpt.cBM(), 14, XFontStyle.Bold);
                XFont nomePrimeiroReqSecundario = new XFont(Cpt.cBM(), 10, XFontStyle.Bold);
                XFont fonteSecundario = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);
                XFont fonteSecundarioBold = new XFont(Cpt.cBM(), 8, XFontStyle.Bold);
                XFont fonteSecundarioBoldsmal = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);

                XFont cabecalho = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);

                XFont oFontvariavel2 = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                XFont cabecalho_Valores = new XFont(Cpt.cBM(), 7, XFontStyle.Regular);
                XFont cabecalho_valores_red = new XFont(Cpt.cBM(), 7, XFontStyle.Bold);
                XFont corpo_red = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                XFont corpo = new XFont(Cpt.cBM(), 5, XFontStyle.Regular);
                XPen pen = new XPen(XColors.Black, 0);
                // Runs once, only to take the CNPJ, company and period of the first row for the
                // title line.
                foreach (ListaErrosEncontrados nomePrimeiroReq in listaErosEncontrados)
                {

                    xGraphicsnomePrimeiroReq.DrawRectangle(XPens.Black, 15, 20, 565, 30);
                    xGraphicsnomePrimeiroReq.DrawString(NomeRelatorio, nomePrimeiroReqSecundario, XBrushes.Black, new XRect(17, 23, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.CWp() + nomePrimeiroReq.cnpj + Cpt.CZh() + nomePrimeiroReq.razao_social + Cpt.cKI() + nomePrimeiroReq.periodo, fonteSecundario, XBrushes.Black, new XRect(17, 38, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawString(Cpt.IC(), cabecalho_valores_red, XBrushes.Black, new XRect(17, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.jH(), cabecalho_valores_red, XBrushes.Black, new XRect(65, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Ie(), cabecalho_valores_red, XBrushes.Black, new XRect(115, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Cxl(), cabecalho_valores_red, XBrushes.Black, new XRect(145, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.Fq(), cabecalho_valores_red, XBrushes.Black, new XRect(185, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cfi(), cabecalho_valores_red, XBrushes.Black, new XRect(225, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawString(Cpt.kd(), cabecalho_valores_red, XBrushes.Black, new XRect(265, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKi(), cabecalho_valores_red, XBrushes.Black, new XRect(305, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.CTv(), cabecalho_valores_red, XBrushes.Black, new XRect(345, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                    xGraphicsnomePrimeiroReq.DrawString(Cpt.cKJ(), cabecalho_valores_red, XBrushes.Black, new XRect(400, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                    xGraphicsnomePrimeiroReq.DrawLine(pen, 15, 65, 578, 65);
                    break;
                }
                //================================================================================================
                double posicao = 70;
                int cont2 = 0;
                int cont3 = 0;
                // Every row except those labelled Cpt.cKF() is drawn. A failure inside one row is
                // swallowed, and drawing continues with the next row at the same position
                // counters.
                foreach (ListaErrosEncontrados nomePrimeiroReq in listaErosEncontrados)
                {
                    try
                    {
                        if (nomePrimeiroReq.arquivo != Cpt.cKF())
                        {
                            cont2++;
                            xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.numero.ToString(), cabecalho_Valores, XBrushes.Black, new XRect(17, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                            // colocando a data
                            if (nomePrimeiroReq.data_ent_sai.ToString(Cpt.aC()) != nomePrimeiroReq.data_ent_sai.ToString(Cpt.aC()))
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.data_ent_sai.ToString(Cpt.aC()), cabecalho_Valores, XBrushes.Red, new XRect(67, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.data_ent_sai.ToString(Cpt.aC()), cabecalho_Valores, XBrushes.Black, new XRect(67, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }

                            // colocando o NCF
                            if (nomePrimeiroReq.cfop != nomePrimeiroReq.cfop)
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.cfop, cabecalho_Valores, XBrushes.Red, new XRect(115, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.cfop, cabecalho_Valores, XBrushes.Black, new XRect(115, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.arquivo, cabecalho_Valores, XBrushes.Black, new XRect(147, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                            // colocando o valor
                            if (nomePrimeiroReq.v_contabil != nomePrimeiroReq.v_contabil)
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.v_contabil, cabecalho_Valores, XBrushes.Red, new XRect(187, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.v_contabil, cabecalho_Valores, XBrushes.Black, new XRect(187, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            if (nomePrimeiroReq.base_calculo != nomePrimeiroReq.base_calculo)
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.base_calculo, cabecalho_Valores, XBrushes.Red, new XRect(227, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.base_calculo, cabecalho_Valores, XBrushes.Black, new XRect(227, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            if (nomePrimeiroReq.v_icms != nomePrimeiroReq.v_icms)
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.v_icms, cabecalho_Valores, XBrushes.Red, new XRect(268, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.v_icms, cabecalho_Valores, XBrushes.Black, new XRect(268, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            if (nomePrimeiroReq.isentas != nomePrimeiroReq.isentas)
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.isentas, cabecalho_Valores, XBrushes.Red, new XRect(307, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.isentas, cabecalho_Valores, XBrushes.Black, new XRect(307, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            if (nomePrimeiroReq.outras != nomePrimeiroReq.outras)
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.outras, cabecalho_Valores, XBrushes.Red, new XRect(347, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }
                            else
                            {
                                xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.outras, cabecalho_Valores, XBrushes.Black, new XRect(347, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                            }

                            xGraphicsnomePrimeiroReq.DrawString(nomePrimeiroReq.chave, corpo, XBrushes.Black, new XRect(400, posicao, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                            posicao = posicao + 10;
                            if (cont2 == 2)
                            {

                                xGraphicsnomePrimeiroReq.DrawRectangle(XPens.Black, 15, 50, 565, 770);
                                xGraphicsnomePrimeiroReq.DrawLine(pen, 15, posicao, 580, posicao);
                                posicao = posicao + 10;
                                cont2 = 0;
                                cont3++;
                            }
                            // Same page-break rule as PDF_erros: 25 pairs fill the frame from y =
                            // 70 to 820, then a fresh page with headings starts.
                            if (cont3 == 25)
                            {
                                oPagenomePrimeiroReq = document.AddPage();
                                xGraphicsnomePrimeiroReq = XGraphics.FromPdfPage(oPagenomePrimeiroReq);
                                nomePrimeiroReqTitulo = new XFont(Cpt.cBM(), 14, XFontStyle.Bold);
                                nomePrimeiroReqSecundario = new XFont(Cpt.cBM(), 10, XFontStyle.Bold);
                                fonteSecundario = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);
                                fonteSecundarioBold = new XFont(Cpt.cBM(), 8, XFontStyle.Bold);
                                fonteSecundarioBoldsmal = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);

                                cabecalho = new XFont(Cpt.cBM(), 8, XFontStyle.Regular);

                                oFontvariavel2 = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                                cabecalho_Valores = new XFont(Cpt.cBM(), 7, XFontStyle.Regular);
                                cabecalho_valores_red = new XFont(Cpt.cBM(), 7, XFontStyle.Bold);
                                corpo_red = new XFont(Cpt.cBM(), 6, XFontStyle.Regular);
                                corpo = new XFont(Cpt.cBM(), 5, XFontStyle.Regular);
                                pen = new XPen(XColors.Black, 0);
                                xGraphicsnomePrimeiroReq.DrawRectangle(XPens.Black, 15, 20, 565, 30);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.cKf(), nomePrimeiroReqSecundario, XBrushes.Black, new XRect(17, 23, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.CWp() + nomePrimeiroReq.cnpj + Cpt.CZh() + nomePrimeiroReq.razao_social + Cpt.cKj() + nomePrimeiroReq.periodo, fonteSecundario, XBrushes.Black, new XRect(17, 38, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                xGraphicsnomePrimeiroReq.DrawString(Cpt.IC(), cabecalho_valores_red, XBrushes.Black, new XRect(17, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.jH(), cabecalho_valores_red, XBrushes.Black, new XRect(65, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.Ie(), cabecalho_valores_red, XBrushes.Black, new XRect(115, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.Cxl(), cabecalho_valores_red, XBrushes.Black, new XRect(145, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.Fq(), cabecalho_valores_red, XBrushes.Black, new XRect(185, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                xGraphicsnomePrimeiroReq.DrawString(Cpt.cfi(), cabecalho_valores_red, XBrushes.Black, new XRect(225, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                xGraphicsnomePrimeiroReq.DrawString(Cpt.kd(), cabecalho_valores_red, XBrushes.Black, new XRect(265, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.cKi(), cabecalho_valores_red, XBrushes.Black, new XRect(305, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.CTv(), cabecalho_valores_red, XBrushes.Black, new XRect(345, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);
                                xGraphicsnomePrimeiroReq.DrawString(Cpt.cKJ(), cabecalho_valores_red, XBrushes.Black, new XRect(400, 55, oPagenomePrimeiroReq.Width, oPagenomePrimeiroReq.Height), XStringFormats.TopLeft);

                                xGraphicsnomePrimeiroReq.DrawLine(pen, 15, 65, 578, 65);
                                posicao = 70;
                                cont2 = 0;
                                cont3 = 0;
                            }
                        }


                    }
                    catch (Exception) { }
                }
                try
                {
                    File.Delete(local + Cpt.cKK());
                }
                catch (Exception)
                {

                }
                string Arquivo = local + Cpt.cKK();
                // With at least one row there is always a page here, because the first page is
                // added before the loop.
                if (document.Pages.Count > 0)
                {
                    document.Save(Arquivo);
                }
            }
            catch (Exception Erro)
            {
                var textomensagem = Cpt.aK() + Erro.Message + Cpt.ak() + Erro.StackTrace;
                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the saved report in the embedded browser when listaErosEncontrados has any row,
        /// header row included. An empty list shows Cpt.cKk() in a message box, and any exception
        /// from navigation shows Cpt.CxF().
        /// </summary>
        public void ExibirRelatorio()
        {
            try
            {
                if (listaErosEncontrados.Count > 0)
                {
                    webBrowser1.Navigate(local + Cpt.cKK());
                }
                else
                {
                    MessageBox.Show(Cpt.cKk(), Cpt.ao());
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Cpt.CxF(), Cpt.ao());
            }
        }
        /// <summary>
        /// Deletes the report file at local + Cpt.cKK() and ignores any error, including a file
        /// that does not exist.
        /// </summary>
        public void excluirRelatorio()
        {
            try
            {
                File.Delete(local + Cpt.cKK());
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Item-level import for GerarRelatorioExcel, reading a pipe-delimited file once in order.
        /// A Cpt.dd() line sets reference date, company and declarant, and a Cpt.cKl() line
        /// switches arquivo from Cpt.cKL() to Cpt.cKM(). Participant and product lines fill the
        /// dados lookups, and each header sets the current note. Each Cpt.fh() line adds an item
        /// entry and feeds a summed entry per CFOP, number and arquivo. Cpt.fI() lines add summary
        /// entries when the key's characters match the declarant's CNPJ.
        /// </summary>
        public void ImportacaoSpedContribuicao_comparacao(string caminho)
        {
            Application.DoEvents();
            // Only the lookup lists are cleared; lista_Historico_de_lancamentos_sped keeps earlier
            // imports so that two files can be compared afterwards.
            dados.lista_Bloco0150_F.Clear();
            dados.lista_0200_sped.Clear();

            string sped_contribuicao_carregado = caminho;
            if (File.Exists(sped_contribuicao_carregado))
            {
                try
                {
                    // Read with Encoding.Default, the system's default encoding, unlike the other
                    // importers, which use the StreamReader default.
                    using (StreamReader ler = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string linha;
                        string empresa = Cpt.E();
                        string cnpj_declarante = Cpt.E();
                        // Every entry is tagged Cpt.cKL() unless a Cpt.cKl() line appears, after
                        // which later entries are tagged Cpt.cKM(). GerarRelatorioExcel compares
                        // entries by this tag.
                        string arquivo = Cpt.cKL();
                        string codigoparticipante = Cpt.E();
                        string modelo = Cpt.E();
                        string situacao = Cpt.E();
                        string serie = Cpt.E();
                        string numero = Cpt.E();
                        string codigoProduto = Cpt.E();
                        string CST = Cpt.E();
                        string CFOP = Cpt.E();
                        string dataE = Cpt.E();
                        string chave = Cpt.E();
                        // Until a Cpt.dd() line is read, entries take the current time as their
                        // reference month.
                        DateTime data = DateTime.Now;
                        DateTime dataNormal = DateTime.Now;
                        while ((linha = ler.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            string[] campo = linha.Split('|');
                            if (campo.Length >= 4)
                            {
                                string Registro = campo[1];
                                if (Registro == Cpt.dd())
                                {
                                    try
                                    {
                                        // Field 4 is parsed with the exact format Cpt.Fs(). When
                                        // that fails, date, company and declarant are taken from
                                        // fields 7, 8 and 9 instead. If that parse fails too, the
                                        // exception reaches the outer catch and the import stops.
                                        data = DateTime.ParseExact(campo[4], Cpt.Fs(), null);
                                        empresa = campo[6];
                                        cnpj_declarante = campo[7];
                                    }
                                    catch (Exception)
                                    {
                                        data = DateTime.ParseExact(campo[7], Cpt.Fs(), null);
                                        empresa = campo[8];
                                        cnpj_declarante = campo[9];
                                    }
                                }
                                if (Registro == Cpt.cKl())
                                {
                                    arquivo = Cpt.cKM();
                                    cnpj_declarante = campo[4];
                                }
                                if (Registro == Cpt.fg()) //reg 0150
                                {
                                    // Participant lines with fewer than eight fields are ignored.
                                    // The CNPJ falls back to field 6 when field 5 equals Cpt.E();
                                    // no padding is applied here.
                                    if (campo.Length >= 8)
                                    {
                                        LorveRen.W_classes.Acesso_dados.Bloco0150_F n = new LorveRen.W_classes.Acesso_dados.Bloco0150_F();
                                        n.codigo_0150_F = campo[2];
                                        n.razao_0150_F = campo[3];
                                        n.cnpj_0150_F = campo[5];
                                        if (n.cnpj_0150_F == Cpt.E())
                                        {
                                            n.cnpj_0150_F = campo[6];
                                        }
                                        n.inscricao_0150_F = campo[7];
                                        n.codmunicipio_0150_F = campo[8];
                                        dados.lista_Bloco0150_F.Add(n);
                                    }
                                }
                                if (Registro == Cpt.fH()) //reg 0200
                                {
                                    bloco0200 bloco0200 = new bloco0200();
                                    // Characters matching the pattern Cpt.CTb() are removed from
                                    // the product code. The cleaned code is stored only if it then
                                    // matches Cpt.CTC(); otherwise the raw field is kept. Item
                                    // lines later look products up by their raw field 3.
                                    string noEspecial = Regex.Replace(campo[2], Cpt.CTb(), Cpt.E());
                                    if (Regex.IsMatch(noEspecial, Cpt.CTC()))
                                    {
                                        bloco0200.codigoproduto0200 = noEspecial;
                                    }
                                    else
                                    {
                                        bloco0200.codigoproduto0200 = campo[2];
                                    }
                                    bloco0200.descricaoproduto0200 = campo[3];
                                    bloco0200.codbarraproduto0200 = campo[4];
                                    bloco0200.ncmproduto0200 = campo[8];
                                    bloco0200.cest0200 = campo[13];
                                    bloco0200.unidade0200 = campo[6];
                                    bloco0200.quantidade0220 = 1;
                                    bloco0200.TIPO_ITEM = campo[7];
                                    dados.lista_0200_sped.Add(bloco0200);
                                    codigoProduto = campo[2];
                                }

                                if (Registro == Cpt.dH())
                                {
                                    // Header fields are kept in locals and used by every item and
                                    // summary line that follows, until the next header.
                                    modelo = campo[5];
                                    numero = campo[8];
                                    chave = campo[9];
                                    CST = campo[16];
                                    CFOP = campo[10];
                                    dataE = campo[11];
                                    // When field 11 equals Cpt.E(), the date falls back to field
                                    // 10, the field also stored as CFOP just above.
                                    if (dataE == Cpt.E())
                                    {
                                        dataE = campo[10];
                                    }
                                    situacao = campo[6];
                                    codigoparticipante = campo[4];
                                    serie = campo[7];
                                }

                                // Each item line yields two entries. h is a per-item copy that is
                                // always added. historico is tagged Cpt.cKm() and is summed into
                                // an earlier tagged entry with the same CFOP, number and arquivo,
                                // or added when none exists.
                                if (Registro == Cpt.fh()) //reg C170
                                {
                                    Historico_de_lancamentos_sped h = new Historico_de_lancamentos_sped();
                                    h.sped_para_auditar = Cpt.E();
                                    h.referencia_mes = data;
                                    h.empresa = empresa;
                                    h.modelo_sped = modelo;//modelo
                                    h.cnpj_declarante = cnpj_declarante;
                                    h.arquivo = arquivo;//arquivo
                                    h.serie = serie;
                                    h.numero = Convert.ToDouble(numero); // posição 8
                                    h.ordem_item = campo[2];//Numeração sequencial posição 2
                                    h.codigo_item = campo[3];//Código Produto posição 3
                                    // Linear lookup in which the first participant with the
                                    // header's code supplies CNPJ, name and inscription. Without a
                                    // match these stay null.
                                    foreach (Bloco0150_F fornecedor in dados.lista_Bloco0150_F)
                                    {
                                        if (fornecedor.codigo_0150_F == codigoparticipante)
                                        {
                                            h.cnpj_fornecedor = fornecedor.cnpj_0150_F;
                                            h.nome_fornecedor = fornecedor.razao_0150_F;
                                            h.ie_fornecedor = fornecedor.inscricao_0150_F;
                                            break;
                                        }
                                    }
                                    try
                                    {
                                        // A date that does not fit Cpt.Fs() is ignored, leaving
                                        // data_entrada at DateTime.MinValue.
                                        h.data_entrada = DateTime.ParseExact(dataE, Cpt.Fs(), null);
                                    }
                                    catch (Exception) { }
                                    h.chave = chave;
                                    h.unidade = campo[6];
                                    h.quantidade = Convert.ToDouble(campo[5]);
                                    // The first product whose stored code equals field 3 supplies
                                    // description, NCM, CEST and barcode.
                                    foreach (bloco0200 cod in dados.lista_0200_sped)
                                    {
                                        if (cod.codigoproduto0200 == campo[3])
                                        {
                                            h.descricao = cod.descricaoproduto0200;//descricao
                                            h.ncm = cod.ncmproduto0200;//ncm
                                            h.cest = cod.cest0200;//cest
                                            h.codigo_barra = cod.codbarraproduto0200;//cod_barra
                                            break;
                                        }
                                    }
                                    h.cst = campo[10];
                                    h.cfop = campo[11];
                                    h.valor = 0;
                                    if (campo[7] != Cpt.E())
                                    {
                                        h.valor = Convert.ToDouble(campo[7]); //Valor total posição 7
                                    }
                                    h.desconto = 0;
                                    if (campo[8] != Cpt.E())
                                    {
                                        h.desconto = Convert.ToDouble(campo[8]); //desconto posição 8
                                    }
                                    h.baseCalculo = 0;
                                    if (campo[13] != Cpt.E())
                                    {
                                        h.baseCalculo = Convert.ToDouble(campo[13]); //base de calculo posição 13
                                    }
                                    h.valor_icms = 0;
                                    if (campo[15] != Cpt.E())
                                    {
                                        h.valor_icms = Convert.ToDouble(campo[15]); // valor ICMS posição 15
                                    }
                                    h.aliquota = campo[14];
                                    lista_Historico_de_lancamentos_sped.Add(h);

                                    Historico_de_lancamentos_sped historico = new Historico_de_lancamentos_sped();
                                    historico.sped_para_auditar = Cpt.E();
                                    historico.referencia_mes = data;
                                    historico.empresa = empresa;
                                    historico.registro_sped = Cpt.cKm();
                                    historico.modelo_sped = modelo;//modelo
                                    historico.cnpj_declarante = cnpj_declarante;
                                    historico.arquivo = arquivo;//arquivo
                                    historico.serie = serie;
                                    historico.numero = Convert.ToDouble(numero); // posição 8
                                    historico.ordem_item = campo[2];//Numeração sequencial posição 2
                                    historico.codigo_item = campo[3];//Código Produto posição 3
                                    foreach (Bloco0150_F fornecedor in dados.lista_Bloco0150_F)
                                    {
                                        if (fornecedor.codigo_0150_F == codigoparticipante)
                                        {
                                            historico.cnpj_fornecedor = fornecedor.cnpj_0150_F;
                                            historico.nome_fornecedor = fornecedor.razao_0150_F;
                                            historico.ie_fornecedor = fornecedor.inscricao_0150_F;
                                            break;
                                        }
                                    }
                                    try
                                    {
                                        historico.data_entrada = DateTime.ParseExact(dataE, Cpt.Fs(), null);
                                    }
                                    catch (Exception) { }
                                    historico.chave = chave;
                                    historico.unidade = campo[6];
                                    historico.quantidade = Convert.ToDouble(campo[5]);
                                    foreach (bloco0200 cod in dados.lista_0200_sped)
                                    {
                                        if (cod.codigoproduto0200 == campo[3])
                                        {
                                            historico.descricao = cod.descricaoproduto0200;//descricao
                                            historico.ncm = cod.ncmproduto0200;//ncm
                                            historico.cest = cod.cest0200;//cest
                                            historico.codigo_barra = cod.codbarraproduto0200;//cod_barra
                                            break;
                                        }
                                    }
                                    historico.cst = campo[10];
                                    historico.cfop = campo[11];
                                    historico.valor = 0;
                                    if (campo[7] != Cpt.E())
                                    {
                                        historico.valor = Convert.ToDouble(campo[7]); //Valor total posição 7
                                    }
                                    historico.desconto = 0;
                                    if (campo[8] != Cpt.E())
                                    {
                                        historico.desconto = Convert.ToDouble(campo[8]); //desconto posição 8
                                    }
                                    historico.baseCalculo = 0;
                                    if (campo[13] != Cpt.E())
                                    {
                                        historico.baseCalculo = Convert.ToDouble(campo[13]); //base de calculo posição 13
                                    }
                                    historico.valor_icms = 0;
                                    if (campo[15] != Cpt.E())
                                    {
                                        historico.valor_icms = Convert.ToDouble(campo[15]); // valor ICMS posição 15
                                    }
                                    historico.aliquota = campo[14];
                                    string existeregistro = Cpt.E();
                                    // Merge into the tagged entry. Two items of note 123 with the
                                    // same CFOP in one file, valued 10.00 and 15.50, leave one
                                    // tagged entry with valor 25.50. Base and tax are summed the
                                    // same way, while desconto keeps the first item's value.
                                    foreach (Historico_de_lancamentos_sped pesq in lista_Historico_de_lancamentos_sped)
                                    {
                                        if (pesq.cfop == historico.cfop && pesq.numero == historico.numero && pesq.arquivo == historico.arquivo && pesq.registro_sped == Cpt.cKm())
                                        {
                                            pesq.valor += historico.valor;
                                            pesq.baseCalculo += historico.baseCalculo;
                                            pesq.valor_icms += historico.valor_icms;
                                            existeregistro = Cpt.CP();
                                            break;
                                        }
                                    }
                                    if (existeregistro == Cpt.E())
                                    {
                                        lista_Historico_de_lancamentos_sped.Add(historico);
                                    }
                                }

                                if (Registro == Cpt.fI()) // C190
                                {
                                    // Summary entries are only built when the current key's
                                    // characters 6 to 12 equal the first seven characters of the
                                    // declarant's CNPJ. A key shorter than 13 characters, or a
                                    // declarant CNPJ shorter than seven, throws and ends the
                                    // import.
                                    if (chave.Length > 0)
                                    {
                                        if (chave.Substring(6, 7) == cnpj_declarante.Substring(0, 7))
                                        {
                                            Historico_de_lancamentos_sped historico = new Historico_de_lancamentos_sped();
                                            historico.sped_para_auditar = Cpt.E();
                                            historico.referencia_mes = data;
                                            historico.empresa = empresa;
                                            historico.modelo_sped = modelo;//modelo
                                            historico.cnpj_declarante = cnpj_declarante;
                                            historico.arquivo = arquivo;//arquivo
                                            historico.serie = serie;
                                            historico.numero = Convert.ToDouble(numero);
                                            historico.ordem_item = Cpt.E();
                                            historico.codigo_item = Cpt.E();
                                            foreach (Bloco0150_F fornecedor in dados.lista_Bloco0150_F)
                                            {
                                                if (fornecedor.codigo_0150_F == codigoparticipante)
                                                {
                                                    historico.cnpj_fornecedor = fornecedor.cnpj_0150_F;
                                                    historico.nome_fornecedor = fornecedor.razao_0150_F;
                                                    historico.ie_fornecedor = fornecedor.inscricao_0150_F;
                                                    break;
                                                }
                                            }
                                            try
                                            {
                                                historico.data_entrada = DateTime.ParseExact(dataE, Cpt.Fs(), null);
                                            }
                                            catch (Exception) { }
                                            historico.chave = chave;
                                            historico.unidade = Cpt.E();
                                            historico.quantidade = 0;
                                            // Summary lines carry no item order, product or unit;
                                            // CST, CFOP, aliquot and the three amounts come from
                                            // fields 2 to 7.
                                            historico.cst = campo[2];
                                            historico.cfop = campo[3];
                                            historico.valor = 0;
                                            if (campo[5] != Cpt.E())
                                            {
                                                historico.valor = Convert.ToDouble(campo[5]);
                                            }
                                            historico.baseCalculo = 0;
                                            if (campo[6] != Cpt.E())
                                            {
                                                historico.baseCalculo = Convert.ToDouble(campo[6]);
                                            }
                                            historico.valor_icms = 0;
                                            if (campo[7] != Cpt.E())
                                            {
                                                historico.valor_icms = Convert.ToDouble(campo[7]);
                                            }
                                            historico.aliquota = campo[4];
                                            lista_Historico_de_lancamentos_sped.Add(historico);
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
                    var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                    MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Only this branch tells the user that the file does not exist; the import lists
                // are left as they were.
                MessageBox.Show(Cpt.da() + caminho + Cpt.dJ(), Cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Single-pass import of a pipe-delimited file into lista_cliente. Item lines tagged
        /// Cpt.fh() are summed into entries matched by CFOP, number, participant code and CNPJ.
        /// Participants must appear before the headers that use them, because lookups happen as
        /// lines are read. Headers with situation Cpt.dn() or Cpt.CTk() also add a zero-valued
        /// entry with CFOP Cpt.CyQ(), the current date and cnpj Cpt.cKD().
        /// </summary>
        public void ImportandoSpedContribuicaolancamentos(string caminho)
        {
            // lista_SpedFiscal is neither cleared nor filled here; only the participant table and
            // lista_cliente are rebuilt.
            lista_reg0150f.Clear();
            lista_cliente.Clear();
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader ler = new StreamReader(caminho))
                    {
                        string linha;
                        // These note variables persist across lines, so item lines take the values
                        // of the last header read before them.
                        string NumeroNF = Cpt.E();
                        string Situacao = Cpt.E();
                        string dataE = Cpt.E();
                        string codParticipante2 = Cpt.E();
                        string cnpj = Cpt.E();
                        string inscricao = Cpt.E();

                        string CFOP = Cpt.DL();
                        string serieParaPesquisa = Cpt.E();
                        string serie2 = Cpt.E();
                        string chave = Cpt.E();
                        int campoOperacao = 0;
                        while ((linha = ler.ReadLine()) != null)
                        {
                            // listando todos registro do sped contribuicao e as colocando na coleção spedFiscal
                            // depois utilizar a coleção Sped fiscal quem precisar de um registro.

                            encontrado = false;
                            try
                            {
                                string[] campo = linha.Split('|');
                                if (campo.Length >= 4)
                                {
                                    string bloco = campo[1];

                                    if (bloco == Cpt.fg())
                                    {
                                        string[] campoBloco0150 = linha.Split('|');
                                        LorveRen.W_classes.Acesso_dados.Bloco0150_F fornecedores = new LorveRen.W_classes.Acesso_dados.Bloco0150_F();
                                        fornecedores.codigo_0150_F = campoBloco0150[2];
                                        fornecedores.cnpj_0150_F = campoBloco0150[5];
                                        if (campoBloco0150[5] == Cpt.E())
                                        {
                                            fornecedores.cnpj_0150_F = campoBloco0150[6];
                                        }
                                        if (fornecedores.cnpj_0150_F.Length < 14)
                                        {
                                            fornecedores.cnpj_0150_F = fornecedores.cnpj_0150_F.PadLeft(14, '0');
                                        }
                                        fornecedores.inscricao_0150_F = campoBloco0150[7];
                                        if (fornecedores.inscricao_0150_F.Length < 14)
                                        {
                                            fornecedores.inscricao_0150_F = fornecedores.inscricao_0150_F.PadLeft(14, '0');
                                        }
                                        lista_reg0150f.Add(fornecedores);
                                    }
                                    if (bloco == Cpt.dH())
                                    {

                                        string[] campoBloco = linha.Split('|');
                                        NumeroNF = Cpt.E();
                                        cnpj = Cpt.E();
                                        inscricao = Cpt.E();
                                        campoOperacao = 0;
                                        codParticipante2 = Cpt.E();
                                        dataE = Cpt.E();
                                        Situacao = Cpt.E();
                                        codParticipante2 = campoBloco[4];
                                        NumeroNF = campoBloco[8];
                                        // Same six-character cut as in the ledger importers:
                                        // 000123456789 becomes 456789 for matching and for
                                        // numeroCompleto.
                                        if (NumeroNF.Length > 6)
                                        {
                                            NumeroNF = NumeroNF.Substring(NumeroNF.Length - 6);
                                        }
                                        dataE = campoBloco[11];
                                        Situacao = campoBloco[6].ToString();
                                        serieParaPesquisa = campoBloco[5].ToString();
                                        serie2 = campoBloco[7].ToString();
                                        chave = campoBloco[9].ToString();
                                        if (campoBloco[2] != Cpt.E())
                                        {
                                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                                        }
                                        foreach (Bloco0150_F lis in lista_reg0150f)
                                        {
                                            if (lis.codigo_0150_F == codParticipante2)
                                            {
                                                codParticipante2 = lis.codigo_0150_F;
                                                cnpj = lis.cnpj_0150_F;
                                                inscricao = lis.inscricao_0150_F;
                                                break;
                                            }
                                        }
                                        try
                                        {
                                            // Notes with situation Cpt.dn() or Cpt.CTk() get a
                                            // zero-valued entry so the comparison can still see
                                            // them. Their number comes from the full field 8,
                                            // without the six-character cut, and with leading
                                            // zeros trimmed.
                                            if (campoBloco[6] == Cpt.dn() || campoBloco[6] == Cpt.CTk())
                                            {
                                                Spedfiscal_lancamentos_analise a = new Spedfiscal_lancamentos_analise();
                                                a.cnpj = Cpt.cKD();
                                                a.inscricao = Cpt.cKD();
                                                a.data = DateTime.Now;
                                                a.modelo = campoBloco[5];
                                                a.serie = campoBloco[7];
                                                a.numero = System.Convert.ToDouble(campoBloco[8].TrimStart(new Char[] { '0' }));
                                                a.numeroCompleto = campoBloco[8];
                                                a.chave = campoBloco[9];
                                                a.cfop = Cpt.CyQ();
                                                a.emitente = Cpt.E();
                                                a.valor_total = 0;
                                                a.base_calculo = 0;
                                                a.icms = 0;
                                                a.isenta = 0;
                                                a.outras = 0;
                                                a.situacao = Cpt.CTk();
                                                lista_cliente.Add(a);
                                            }

                                        }
                                        catch (Exception ERRO)
                                        {
                                            // A failure building that entry shows both the
                                            // exception message and the raw line, then processing
                                            // goes on with the rest of this header line.
                                            MessageBox.Show(ERRO.Message);
                                            MessageBox.Show(linha);
                                        }
                                    }
                                    if (bloco == Cpt.di()) //c500
                                    {

                                        string[] campoBloco = linha.Split('|');
                                        NumeroNF = Cpt.E();
                                        cnpj = Cpt.E();
                                        inscricao = Cpt.E();
                                        campoOperacao = 0;
                                        codParticipante2 = Cpt.E();
                                        dataE = Cpt.E();
                                        Situacao = Cpt.E();
                                        codParticipante2 = campoBloco[4];
                                        NumeroNF = campoBloco[9];
                                        dataE = campoBloco[11];
                                        Situacao = campoBloco[6].ToString();
                                        serieParaPesquisa = campoBloco[5].ToString();
                                        serie2 = campoBloco[7].ToString();
                                        chave = campoBloco[10].ToString();
                                        if (campoBloco[2] != Cpt.E())
                                        {
                                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                                        }
                                        foreach (Bloco0150_F lis in lista_reg0150f)
                                        {
                                            if (lis.codigo_0150_F == codParticipante2)
                                            {
                                                codParticipante2 = lis.codigo_0150_F;
                                                cnpj = lis.cnpj_0150_F;
                                                inscricao = lis.inscricao_0150_F;
                                                break;
                                            }
                                        }

                                    }
                                    if (bloco == Cpt.cdX())
                                    {
                                        string[] campoBloco = linha.Split('|');
                                        NumeroNF = campoBloco[10];
                                        dataE = campoBloco[12];
                                        if (campoBloco[2] != Cpt.E())
                                        {
                                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                                        }

                                    }
                                    if (bloco == Cpt.cdx())
                                    {
                                        string[] campoBloco = linha.Split('|');
                                        NumeroNF = campoBloco[9];
                                        dataE = campoBloco[11];
                                        if (campoBloco[2] != Cpt.E())
                                        {
                                            campoOperacao = Convert.ToInt32(campoBloco[2]);
                                        }
                                    }
                                    // Item lines of this tag are summed with no model filter; each
                                    // needs at least 16 fields, since values are read up to field
                                    // 15.
                                    if (bloco == Cpt.fh())
                                    {
                                        decimal valorC100;
                                        decimal baseCalculoC100;
                                        decimal icmsC100;
                                        decimal isentaC100;
                                        decimal outrasC100;
                                        string cstc100 = Cpt.E();
                                        // A code field shorter than two characters leaves Cpt.DL()
                                        // alone as the code. A field of exactly two characters
                                        // throws on Substring(1, 2), and the per-line catch
                                        // reports it.
                                        if (campo[10].Length >= 2)
                                            cstc100 = campo[10].Substring(1, 2);
                                        cstc100 = Cpt.DL() + cstc100;
                                        // Total, base and tax come from fields 7, 13 and 15 and
                                        // the CFOP from the first four characters of field 11. The
                                        // same code-based rules for exempt and other amounts as in
                                        // the ledger importers follow.
                                        valorC100 = Convert.ToDecimal(campo[7]);
                                        CFOP = campo[11].Substring(0, 4);
                                        baseCalculoC100 = Convert.ToDecimal(campo[13]);
                                        icmsC100 = Convert.ToDecimal(campo[15]);
                                        isentaC100 = 0;
                                        outrasC100 = 0;
                                        if (cstc100 != Cpt.Kh() && cstc100 != Cpt.Cvs() && cstc100 != Cpt.CvT() && cstc100 != Cpt.Cvt())
                                        {
                                            decimal v = valorC100;
                                            decimal b = baseCalculoC100;
                                            decimal t = v - b;
                                            isentaC100 = t;
                                        }
                                        if (cstc100 == Cpt.Kh() || cstc100 == Cpt.Cvs() || cstc100 == Cpt.CvT() || cstc100 == Cpt.Cvt())
                                        {
                                            if (baseCalculoC100 == 0)
                                            {
                                                outrasC100 = valorC100;
                                            }
                                        }
                                        // Linear search in which the first entry matching CFOP,
                                        // number, participant code and CNPJ absorbs the amounts.
                                        // NumeroNF is trimmed and converted for each comparison,
                                        // so an all-zero number throws and the per-line catch
                                        // reports it.
                                        foreach (Spedfiscal_lancamentos_analise valor in lista_cliente)
                                        {
                                            if (valor.cfop == CFOP && valor.numero == Convert.ToDouble(NumeroNF.TrimStart(new Char[] { '0' })) && valor.participante == codParticipante2 && valor.cnpj == cnpj)
                                            {
                                                try
                                                {
                                                    valor.valor_total += valorC100;
                                                    valor.base_calculo += baseCalculoC100;
                                                    valor.icms += icmsC100;
                                                    valor.isenta += isentaC100;
                                                    valor.outras += outrasC100;
                                                }
                                                catch (Exception)
                                                {

                                                    MessageBox.Show(linha);
                                                }

                                                encontrado = true;
                                            }
                                            if (encontrado == true)
                                            {
                                                break;
                                            }
                                        }
                                        // No entry matched, so a new one starts with this item's
                                        // amounts. Later items of the same note and CFOP will find
                                        // and add to it.
                                        if (encontrado == false)
                                        {
                                            try
                                            {
                                                Spedfiscal_lancamentos_analise a1 = new Spedfiscal_lancamentos_analise();
                                                a1.participante = codParticipante2;
                                                a1.cnpj = cnpj;
                                                a1.inscricao = inscricao;
                                                if (dataE != null && dataE != Cpt.E())
                                                {
                                                    a1.data = Convert.ToDateTime(dataE.Substring(0, 2) + Cpt.aa() + dataE.Substring(2, 2) + Cpt.aa() + dataE.Substring(4, 4));
                                                }
                                                a1.modelo = serieParaPesquisa;
                                                a1.serie = serie2;
                                                a1.numero = System.Convert.ToDouble(NumeroNF.TrimStart(new Char[] { '0' }));
                                                a1.numeroCompleto = NumeroNF;
                                                a1.cfop = CFOP;
                                                a1.emitente = Cpt.E();
                                                a1.valor_total = valorC100;
                                                a1.base_calculo = baseCalculoC100;
                                                a1.icms = icmsC100;
                                                a1.isenta = isentaC100;
                                                a1.outras = outrasC100;
                                                a1.situacao = Situacao;
                                                a1.operacao = campoOperacao;
                                                a1.chave = chave;
                                                lista_cliente.Add(a1);
                                            }
                                            catch (Exception ex)
                                            {
                                                var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                                                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Unlike the ledger importers' second pass, a failure here only
                                // skips the current line and reading continues.
                                var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                                MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    var textomensagem = Cpt.aK() + ex.Message + Cpt.ak() + ex.StackTrace;
                    MessageBox.Show(textomensagem, Cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Writes a plain text file of item differences from lista_Historico_de_lancamentos_sped.
        /// Entries tagged Cpt.cKM() are compared with entries tagged Cpt.cKL() on number, product
        /// code and item order, and differing value, CFOP, base or tax prints both entries. A
        /// number present in only one of the two files prints that entry with a note line. Both
        /// imported files must already be in the list.
        /// </summary>
        public void GerarRelatorioExcel()
        {
            // The file name embeds the current time formatted with Cpt.cdK(), so runs with
            // different formatted times write separate files.
            string caminho_executavel = local + Cpt.cKN() + DateTime.Now.ToString(Cpt.cdK()) + Cpt.DV();

            // Use using StreamWriter to prevent an issue with locking files.
            using (StreamWriter outputFile = File.CreateText(caminho_executavel))
            {
                // Fixed first line of the file, written before any comparison.
                outputFile.WriteLine(Cpt.cKn());
                foreach (Historico_de_lancamentos_sped ArquivoHTML in lista_Historico_de_lancamentos_sped)
                {
                    // First section: every entry from the Cpt.cKM() file is looked up in the
                    // Cpt.cKL() file.
                    if (ArquivoHTML.arquivo == Cpt.cKM())
                    {
                        //Encontrou a nota
                        foreach (Historico_de_lancamentos_sped ArquivoRaiz in lista_Historico_de_lancamentos_sped)
                        {
                            // An item matches only when number, product code and item order are
                            // all equal. Summed entries share these values with their item copies,
                            // so they can match as well.
                            if (ArquivoRaiz.arquivo == Cpt.cKL() && ArquivoRaiz.numero == ArquivoHTML.numero && ArquivoRaiz.codigo_item == ArquivoHTML.codigo_item && ArquivoRaiz.ordem_item == ArquivoHTML.ordem_item)
                            {
                                if (ArquivoHTML.valor != ArquivoRaiz.valor || ArquivoHTML.cfop != ArquivoRaiz.cfop || ArquivoHTML.baseCalculo != ArquivoRaiz.baseCalculo || ArquivoHTML.valor_icms != ArquivoRaiz.valor_icms)
                                {
                                    // Each difference is written as two lines, the Cpt.cKM() entry
                                    // with prefix Cpt.cKO() and then the Cpt.cKL() entry with
                                    // prefix Cpt.cKP(), followed by the separator Cpt.aA().
                                    outputFile.WriteLine(Cpt.cKO() +
                                            ArquivoHTML.numero.ToString() + Cpt.cJl() +
                                            ArquivoHTML.valor.ToString() + Cpt.cJl() +
                                            ArquivoHTML.codigo_item + Cpt.cJl() + ArquivoHTML.descricao + Cpt.cKo() +
                                            ArquivoHTML.cfop + Cpt.cKo() + ArquivoHTML.baseCalculo.ToString() + Cpt.cJl() + ArquivoHTML.valor_icms.ToString());
                                    outputFile.WriteLine(Cpt.cKP() +
                                            ArquivoRaiz.numero.ToString() + Cpt.cJl() + ArquivoRaiz.valor.ToString() + Cpt.cJl() +
                                            ArquivoRaiz.codigo_item + Cpt.cJl() + ArquivoRaiz.descricao + Cpt.cKo() + ArquivoRaiz.cfop + Cpt.cKo() + ArquivoRaiz.baseCalculo.ToString() + Cpt.cJl() + ArquivoRaiz.valor_icms.ToString());

                                    outputFile.WriteLine(Cpt.aA());
                                }
                            }
                        }
                        // caso não achou o numero da NF no SPED ELVOTIA
                        string achou_nf = Cpt.E();
                        // Any Cpt.cKL() entry with the same note number counts as found, whatever
                        // its item. So this only flags notes completely absent from that file.
                        foreach (Historico_de_lancamentos_sped ArquivoRaiz in lista_Historico_de_lancamentos_sped)
                        {
                            if (ArquivoRaiz.arquivo == Cpt.cKL() && ArquivoRaiz.numero == ArquivoHTML.numero)
                            {
                                achou_nf = Cpt.CP();
                                break;
                            }
                        }
                        if (achou_nf == Cpt.E())
                        {
                            outputFile.WriteLine(Cpt.cKp() +
                                           ArquivoHTML.numero.ToString() + Cpt.cJl() + ArquivoHTML.valor.ToString() + Cpt.cJl() + ArquivoHTML.codigo_item + Cpt.cJl() + ArquivoHTML.descricao + Cpt.cKo() + ArquivoHTML.cfop + Cpt.cKo() + ArquivoHTML.baseCalculo.ToString() + Cpt.cJl() + ArquivoHTML.valor_icms.ToString());
                            outputFile.WriteLine(Cpt.cKQ());

                            outputFile.WriteLine(Cpt.aA());
                        }

                    }
                }

                // verificando os lancamentos do sped raiz, caso não exista no sped do digitador ELVOTIA
                foreach (Historico_de_lancamentos_sped ArquivoRaiz in lista_Historico_de_lancamentos_sped)
                {
                    if (ArquivoRaiz.arquivo == Cpt.cKL())
                    {
                        //Encontrou a nota
                        foreach (Historico_de_lancamentos_sped ArquivoHTML in lista_Historico_de_lancamentos_sped)
                        {
                            if (ArquivoHTML.arquivo == Cpt.cKM() && ArquivoHTML.numero == ArquivoRaiz.numero && ArquivoHTML.codigo_item == ArquivoRaiz.codigo_item && ArquivoHTML.ordem_item == ArquivoRaiz.ordem_item)
                            {
                                if (ArquivoRaiz.valor != ArquivoHTML.valor || ArquivoRaiz.cfop != ArquivoHTML.cfop || ArquivoRaiz.baseCalculo != ArquivoHTML.baseCalculo || ArquivoRaiz.valor_icms != ArquivoHTML.valor_icms)
                                {
                                    outputFile.WriteLine(Cpt.cKO() + ArquivoRaiz.numero.ToString() + Cpt.cJl() + ArquivoRaiz.valor.ToString() + Cpt.cJl() + ArquivoRaiz.codigo_item + Cpt.cJl() + ArquivoRaiz.descricao + Cpt.cKo() + ArquivoRaiz.cfop + Cpt.cKo() + ArquivoRaiz.baseCalculo.ToString() + Cpt.cJl() + ArquivoRaiz.valor_icms.ToString());
                                    outputFile.WriteLine(Cpt.cKP() + ArquivoHTML.numero.ToString() + Cpt.cJl() + ArquivoHTML.valor.ToString() + Cpt.cJl() + ArquivoHTML.codigo_item + Cpt.cJl() + ArquivoHTML.descricao + Cpt.cKo() + ArquivoHTML.cfop + Cpt.cKo() + ArquivoHTML.baseCalculo.ToString() + Cpt.cJl() + ArquivoHTML.valor_icms.ToString());
                                    outputFile.WriteLine(Cpt.aA());
                                }
                            }
                        }
                        // caso não achou o numero da NF no SPED ELVOTIA
                        string batalho = Cpt.E();
                        foreach (Historico_de_lancamentos_sped ArquivoHTML in lista_Historico_de_lancamentos_sped)
                        {
                            // As above, a single Cpt.cKM() entry with the same number is enough to
                            // treat the note as present.
                            if (ArquivoHTML.arquivo == Cpt.cKM() && ArquivoHTML.numero == ArquivoRaiz.numero)
                            {
                                batalho = Cpt.CP();
                                break;
                            }
                        }
                        if (batalho == Cpt.E())
                        {
                            outputFile.WriteLine(Cpt.cKq() + ArquivoRaiz.numero.ToString() + Cpt.cJl() + ArquivoRaiz.valor.ToString() + Cpt.cJl() + ArquivoRaiz.codigo_item + Cpt.cJl() + ArquivoRaiz.descricao + Cpt.cKo() + ArquivoRaiz.cfop + Cpt.cKo() + ArquivoRaiz.baseCalculo.ToString() + Cpt.cJl() + ArquivoRaiz.valor_icms.ToString());
                            outputFile.WriteLine(Cpt.cKR());
                            outputFile.WriteLine(Cpt.aA());
                        }

                    }
                }
                foreach (Historico_de_lancamentos_sped ArquivoRaiz in lista_Historico_de_lancamentos_sped)
                {
                    if (ArquivoRaiz.arquivo == Cpt.cKL())
                    {
                        //Encontrou a nota
                        foreach (Historico_de_lancamentos_sped ArquivoHTML in lista_Historico_de_lancamentos_sped)
                        {
                            if (ArquivoHTML.arquivo == Cpt.cKM() && ArquivoHTML.numero == ArquivoRaiz.numero && ArquivoHTML.codigo_item == ArquivoRaiz.codigo_item && ArquivoHTML.ordem_item == ArquivoRaiz.ordem_item)
                            {
                                if (ArquivoRaiz.valor != ArquivoHTML.valor || ArquivoRaiz.cfop != ArquivoHTML.cfop || ArquivoRaiz.baseCalculo != ArquivoHTML.baseCalculo || ArquivoRaiz.valor_icms != ArquivoHTML.valor_icms)
                                {
                                    outputFile.WriteLine(Cpt.cKO() + ArquivoRaiz.numero.ToString() + Cpt.cJl() + ArquivoRaiz.valor.ToString() + Cpt.cJl() + ArquivoRaiz.codigo_item + Cpt.cJl() + ArquivoRaiz.descricao + Cpt.cKo() + ArquivoRaiz.cfop + Cpt.cKo() + ArquivoRaiz.baseCalculo.ToString() + Cpt.cJl() + ArquivoRaiz.valor_icms.ToString());
                                    outputFile.WriteLine(Cpt.cKP() + ArquivoHTML.numero.ToString() + Cpt.cJl() + ArquivoHTML.valor.ToString() + Cpt.cJl() + ArquivoHTML.codigo_item + Cpt.cJl() + ArquivoHTML.descricao + Cpt.cKo() + ArquivoHTML.cfop + Cpt.cKo() + ArquivoHTML.baseCalculo.ToString() + Cpt.cJl() + ArquivoHTML.valor_icms.ToString());
                                    outputFile.WriteLine(Cpt.aA());
                                }
                            }
                        }
                        // caso não achou o numero da NF no SPED ELVOTIA
                        string batalho = Cpt.E();
                        foreach (Historico_de_lancamentos_sped ArquivoHTML in lista_Historico_de_lancamentos_sped)
                        {
                            if (ArquivoHTML.arquivo == Cpt.cKM() && ArquivoHTML.numero == ArquivoRaiz.numero)
                            {
                                batalho = Cpt.CP();
                                break;
                            }
                        }
                        if (batalho == Cpt.E())
                        {
                            outputFile.WriteLine(Cpt.cKq() + ArquivoRaiz.numero.ToString() + Cpt.cJl() + ArquivoRaiz.valor.ToString() + Cpt.cJl() + ArquivoRaiz.codigo_item + Cpt.cJl() + ArquivoRaiz.descricao + Cpt.cKo() + ArquivoRaiz.cfop + Cpt.cKo() + ArquivoRaiz.baseCalculo.ToString() + Cpt.cJl() + ArquivoRaiz.valor_icms.ToString());
                            outputFile.WriteLine(Cpt.cKR());
                            outputFile.WriteLine(Cpt.aA());
                        }

                    }
                }

                outputFile.Close();
            }
        }

        /// <summary>
        /// Designer disposal pattern. base.Dispose also disposes the form's child controls, which
        /// include the WebBrowser.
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
        /// Builds one WebBrowser docked to fill the 1086 by 639 client area. The icon is loaded
        /// from the form's resources under key Cpt.M(), and Load is wired to the handler that shows
        /// the saved report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVisualizar_relatorio_de_erros));
            webBrowser1 = new WebBrowser();
            SuspendLayout();
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new System.Drawing.Point(0, 0);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Name = Cpt.cKr();
            webBrowser1.Size = new System.Drawing.Size(1086, 639);
            webBrowser1.TabIndex = 1;
            // 
            // FrmVisualizar_relatorio_de_erros
            // 
            ClientSize = new System.Drawing.Size(1086, 639);
            Controls.Add(webBrowser1);
            Icon = (System.Drawing.Icon)resources.GetObject(Cpt.M());
            Name = Cpt.cKS();
            StartPosition = FormStartPosition.CenterScreen;
            Text = Cpt.cKs();
            Load += new EventHandler(FrmVisualizar_relatorio_de_erros_Load);
            ResumeLayout(false);

        }
    }
}
