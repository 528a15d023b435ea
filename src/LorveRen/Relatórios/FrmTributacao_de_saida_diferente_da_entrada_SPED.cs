/*
 * Builds an Excel audit workbook that compares the ICMS treatment of items in SPED Fiscal text
 * files, in NF-e/NFC-e XML files and in the product list loaded through dc. Typing a company code
 * fills Cnpj_auditoria and enables Processar. Choosing SPED files loads them into spd at once,
 * while the XML path is only stored. Processar parses every SPED file into
 * lista_Historico_de_lancamentos_sped and lista_notas_sped_por_chave, parses the XML items into
 * dc.lista_XML_planilha, writes four sheets from these lists and from spd, saves the file under
 * local and tries to open it. It can then insert the model 65 products whose cleaned barcode is
 * new; state passes only through fields and dc lists, so these steps must run in this order.
 */
using App.Resources;
using LorveRen.W_classes;
using OfficeOpenXml;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    public partial class FrmTributacao_de_saida_diferente_da_entrada_SPED : Form
    {
        /// <summary>
        /// Holds the competence date parsed from the first ten characters of the main form's
        /// competence box, read as dd/MM/yyyy in pt-BR. Both the import method and the comparison
        /// method take the first day of its month from it.
        /// </summary>
        public DateTime dataInicial;
        /// <summary>
        /// Every list this form reaches through dc (companies, products, XML items, participants,
        /// SPED file list) lives on this one instance. A Clear in one method of this form therefore
        /// empties what another method reads later.
        /// </summary>
        Acesso_dados dc = new Acesso_dados();
        Monitor_de_XML mx = new Monitor_de_XML();
        CodeTable dt = new CodeTable();
        W_classes.Classe_NFE classenfe = new W_classes.Classe_NFE();
        W_classes.Leitura_de_tabelas_sefaz_es lt_es = new W_classes.Leitura_de_tabelas_sefaz_es();
        W_classes.Leitura_de_tabelas_NCM lt_ncm = new W_classes.Leitura_de_tabelas_NCM();
        /// <summary>
        /// spd keeps a history list separate from lista_Historico_de_lancamentos_sped.
        /// listar_arquivos_sped clears and refills it through spd.ImportacaoSpedFiscal, and only
        /// the "Entradas e Saídas do SPED" sheet reads it.
        /// </summary>
        W_classes.Sped_Fiscal spd = new W_classes.Sped_Fiscal();
        /// <summary>
        /// Output folder, resolved once in the Load handler; the workbook path starts with it.
        /// </summary>
        public string local = string.Empty;
        /// <summary>
        /// Set only by BuscarEmpresa_com_lancamento, and only when the matched company's CNPJ has
        /// 14 characters. It tags every XML item and selects the model 55/65 items whose access key
        /// contains it. It is also formatted into each sheet header through Convert.ToUInt64, which
        /// throws if the value is not numeric.
        /// </summary>
        public string Cnpj_auditoria = string.Empty;
        /// <summary>
        /// Competence-month bounds, set by the import method before any SPED file is read; the SPED
        /// reader compares each file's start month with dataInicio. The comparison method declares
        /// locals with the same names, so it does not read these fields.
        /// </summary>
        DateTime dataInicio = DateTime.Now;
        DateTime datafinal = DateTime.Now;
        /// <summary>
        /// Products from the 0200 lines of the SPED file being read. Each C170 takes its
        /// description, NCM, CEST and barcode from the first record whose code equals its item
        /// code.
        /// </summary>
        List<bloco0200> lista_bloco0200 = new List<bloco0200>();

        #region lista
        /// <summary>
        /// One entry per accepted C170 line across all SPED files of a run. The comparison method
        /// indexes it by codigo_item and matches that key against the XML product code (cProd).
        /// </summary>
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped = new List<Historico_de_lancamentos_sped>();
        /// <summary>
        /// C100 notes of SPED files whose period starts in the competence month. The XML merge
        /// later matches them against access keys to give each XML item its situation and
        /// operation.
        /// </summary>
        List<notas_lancadas_do_sped_fiscal> lista_notas_sped_por_chave = new List<notas_lancadas_do_sped_fiscal>();
        /// <summary>
        /// Header text and column width (a string converted with Convert.ToInt32) for the "Entrada"
        /// sheet. Its 34 rows must stay in the same order as the 34 values written per XML item in
        /// that sheet. Adding or moving a row without changing the writes shifts every later header
        /// off its data.
        /// </summary>
        string[,] cust_plan_xml_ent_sai_sped_modelo65 =
        {
                 {"Data da Emissão",                                "11"},
                 {"Situação",                                       "15"},
                 {"Operação",                                       "18"},
                {"CNPJ Referencia",                              "14"},
                {"CNPJ Declarante",                                "14"},            
                {"Razão Referèncai",                              "28"},          
                 {"UF",                                             "4"},
                 {"Tipo Documento",                                 "06"},
                 {"Item",                                           "4"},
                 {"Cod de Barras",                                  "15"},
                 {"Unidade",                                        "6"},
                 {"NCM",                                            "9"},
                 {"CEST",                                           "9"},
                {"CST ICMS",                                        "10"},                
                 {"Serie",                                          "05"},
                 {"Numero",                                         "06"},
                 {"Código NFC",                       "10"},
                 {"   Descrição  ",                       "30"},
                 {"Quantidade",                     "15"},
                 {"CFOP",                                           "13"},
                 {"CFOP se Cadastro Venda Tribu",                                      "30"},
                 {"Valor do Item",                                  "13"},
                 {"Base de Cálculo do ICMS",              "11"},
                 {"ICMS",                                           "12"},
                 {"Alíquota ICMS",                          "11"},
                 {"Total do Item",                                  "12"},
                {"CST PIS/COFINS",                             "16"},
                {"Base PIS",                                      "15"},
                {"Alq PIS",                                       "08"},
                {"Valor PIS",                                     "15"},
                {"Alq COFINS",                                    "10"},
                {"Valor COFINS",                                  "15"},
                 {"Informativo",                                    "10"},
                 { "Chave", "46" }
            };
        /// <summary>
        /// Header and width for the "Entrada x Saídas" sheet. Its 25 rows line up one to one with
        /// the 25 values written for each SPED entry that passes the product test, so the order of
        /// both must change together.
        /// </summary>
        string[,] cust_plan_xml_ent_sai_sped_modelo65_com_venda_tributada =
        {
                 {"Data da Emissão",                                "11"},
                 {"Código da Empresa",                              "15"},
                {"CNPJ Referencia",                              "14"},
                 {"Razão Declarante",                               "14"},
                {"CNPJ Declarante",                                "14"},            
                {"Razão Referencia",                              "28"},          
                {"Item",                                           "4"},
                {"Cod de Barras",                                  "15"},
                 {"Unidade",                                        "6"},
                 {"NCM",                                            "9"},
                 {"CEST",                                           "9"},
                 {"Serie",                                          "05"},
                 {"Numero",                                         "06"},
                 {"Código NFC",                       "10"},
                 {"   Descrição  ",                       "30"},
                 {"Quantidade",                     "15"},
                 {"CFOP",                                           "13"},
                {"CST ICMS",                                        "10"},                
                 {"Nova CFOP",                                      "11"},
                 {"Valor do Item",                                  "13"},
                 {"Base de Cálculo do ICMS",              "11"},
                 {"Alíquota ICMS",                          "11"},
                 {"ICMS",                                           "12"},
                 {"Status",                                         "17"},
                 { "Chave", "46" }
            };

        /// <summary>
        /// Header and width for the "Entradas e Saídas Tributando" sheet. Each of the three row
        /// kinds written there fills all 29 positions in this order, using empty strings where a
        /// kind has no value, so the last column always holds the XML access key.
        /// </summary>
        string[,] cust_plan_aproveitamento =
        {
                 {"Data da Emissão",                                "11"},
                 {"CNPJ Declarante",                                "14"},
                 {"Razão Referencia",                               "28"},
                 {"Item",                                           "4"},
                 {"Cod de Barras",                                  "15"},
                 {"Unidade",                                        "6"},
                 {"NCM",                                            "9"},
                 {"CEST",                                           "9"},
                 {"Serie",                                          "05"},
                 {"Numero",                                         "06"},
                 {"Código NFC",                                     "10"},
                 {"   Descrição  ",                                 "30"},
                 {"Quantidade",                                     "15"},
                 {"CFOP",                                           "13"},
                 {"CST ICMS",                                       "10"},
                 {"Valor do Item",                                  "13"},
                 {"Base de Cálculo do ICMS",                        "11"},
                 {"Alíquota ICMS",                                  "11"},
                 {"ICMS",                                           "12"},
                 {"Base do Debito",                                 "13"},
                 {"Alíquota do Debito",                             "13"},
                 {"Valor do Debito a Apropriar",                    "25"},
                 {"Status",                                         "17"},
                 {"Icms do Item de entrada do Item",                "25"},
                 {"CFOP de entrada",                                "13"},
                 {"Numero da Nota de entrada",                      "25"},
                 {"Data da Nota de entrada",                        "15"},
                 {"Chave da Nota de entrada",                       "46"},
                 { "Chave", "46" }
            };
        /// <summary>
        /// Header and width for the "Entradas e Saídas do SPED" sheet: 20 rows matched by position
        /// to the 20 values written per spd entry. The header loop walks the letters A to Z, so the
        /// six columns after the twentieth get an empty title and width 5.
        /// </summary>
        string[,] cust_entradas_e_saidas_do_SPED =
        {
                 {"Referência em Meses",                            "18"},
                 {"Data de Entrada",                                "15"},
                 {"CNPJ do Fornecedor",                             "22"},
                 {"IE do Fornecedor",                               "17"},
                 {"Nome do Fornecedor",                         "25"},
                 {"Numero da Nota de entrada",                      "25"},
                 {"Código do Item de entrada",                      "25"},
                 {"Descrição do Item de entrada",                   "30"},
                 {"NCM do Item de entrada",                         "19"},
                 {"CEST do Item de entrada",                        "19"},
                 {"CFOP",                                           "13"},
                 {"CST",                                            "05"},
                 {"Alíquota Entrada",                               "17"},
                 {"Valor do Item",                                  "13"},
                 {"Base de Cálculo do ICMS",                        "15"},
                 {"Icms do Item de entrada do Item",                "25"},
                 {"Código de Barras",                            "17"},
                 {"Código IBGE do Fornecedor",                      "27"},
                 {"Municipio do Fornecedor",                        "27"},
                 { "Chave", "46" }
            };
        #endregion
        #region Classe
        /// <summary>
        /// One 0200 record. Its fields come from positions 2, 3, 4, 6, 7, 8 and 13 of the split
        /// line.
        /// </summary>
        public class bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            public string cest0200 { get; set; }
            public string unidade0200 { get; set; }
            /// <summary>
            /// Always set to 1 when the record is built; no 0220 line is read.
            /// </summary>
            public double quantidade0220 { get; set; }
            public string TIPO_ITEM { get; set; }
        }
        /// <summary>
        /// One C170 item line with note, participant and product data attached. Several properties
        /// hold values from sources other than their names suggest: serie gets C100 position 7,
        /// numero position 8, chave position 9, modelo_sped position 5, data_entrada the date at
        /// position 11 (or 10), and cnpj_declarante position 7 of the 0000 line.
        /// </summary>
        public class Historico_de_lancamentos_sped
        {
            public string sped_para_auditar { get; set; }
            /// <summary>
            /// Start date of the file's period (0000 position 4), kept as a full date.
            /// </summary>
            public DateTime referencia_mes { get; set; }
            public double codigo_declarante { get; set; }
            public string cnpj_declarante { get; set; }
            public string nome_declarante { get; set; }
            public string empresa { get; set; }
            public string modelo_sped { get; set; }
            public string serie { get; set; }
            public double numero { get; set; }
            public string codigo_item { get; set; }
            public string descricao { get; set; }
            public double quantidade { get; set; }
            public string unidade { get; set; }
            public string cfop { get; set; }
            public string cst { get; set; }
            /// <summary>
            /// Kept as the raw text of C170 position 14, so it reaches the sheets without numeric
            /// parsing.
            /// </summary>
            public string aliquota { get; set; }
            public double valor { get; set; }
            public double desconto { get; set; }
            public double baseCalculo { get; set; }
            /// <summary>
            /// Parsed from C170 position 15. A later C170 whose position 2 is "0001" and whose note
            /// key matches can set it to 1, and the comparisons only test valor_icms &gt; 0.
            /// </summary>
            public double valor_icms { get; set; }
            public string codigo_barra { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            /// <summary>
            /// Stays DateTime.MinValue when the C100 date cannot be parsed. Such an entry never
            /// lands in the competence month and falls outside every 12-month window.
            /// </summary>
            public DateTime data_entrada { get; set; }
            public string chave { get; set; }
            public string cnpj_fornecedor { get; set; }
            public string cpf_fornecedor { get; set; }
            public string nome_fornecedor { get; set; }
            public string ie_fornecedor { get; set; }
            public string ibge_fornecedor { get; set; }
            public string cidade { get; set; }
        }
        /// <summary>
        /// One C100 note of a SPED file in the competence month; the XML merge looks these up by
        /// Chave.
        /// </summary>
        public class notas_lancadas_do_sped_fiscal
        {
            public DateTime Emissao { get; set; }
            public DateTime Entrada { get; set; }
            /// <summary>
            /// Holds C100 position 9, the same value the C170 entries of that note carry as chave.
            /// </summary>
            public string Chave { get; set; }
            public string Modelo { get; set; }
            /// <summary>
            /// Holds C100 position 8 as text.
            /// </summary>
            public string numero { get; set; }
            /// <summary>
            /// Raw C100 position 2. The XML merge turns "0" into "Entrada" and "1" into "Saida",
            /// and keeps any other value as it is.
            /// </summary>
            public string Operacao_Entrada_saida { get; set; }
            /// <summary>
            /// Holds the description from ObterDescricaoSituacaoDocumento, not the two-digit code.
            /// </summary>
            public string situacao { get; set; }
        }
        #endregion
        public FrmTributacao_de_saida_diferente_da_entrada_SPED()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resolves local once on Load; the workbook path is built from it when processing runs.
        /// </summary>
        private void FrmTributacao_de_saida_diferente_da_entrada_SPED_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer inicializador = new WorkspaceInitializer();
            local = inicializador.ResolveDataPath();
        }
        /// <summary>
        /// Runs a full comparison for the company in Cnpj_auditoria. It sets the competence bounds,
        /// reloads the companies and resets the two SPED lists. It then imports either every
        /// "*SPED_FISCAL*.txt" below the chosen folder or the single chosen file, reads the XML
        /// folder when one was given, and always writes the workbook at the end.
        /// </summary>
        public void Importar_sped_fiscal_e_comparar_a_tributacao_de_entrada_com_a_saida_e_tambem_com_o_do_cadastro()
        {
            dataInicio = DateTime.Now;
            datafinal = DateTime.Now;
            FrmPrincipal principal = Application.OpenForms.OfType<FrmPrincipal>().FirstOrDefault();
            if (principal != null)
            {
                // The Boolean result is ignored. On a failed parse the out value is
                // DateTime.MinValue, so the bounds become the first month of year 1. Substring(0,
                // 10) throws when the box holds fewer than ten characters.
                if (DateTime.TryParseExact(principal.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10), "dd/MM/yyyy", new CultureInfo("pt-BR"), DateTimeStyles.None, out dataInicial)) { }
                dataInicio = new DateTime(dataInicial.Year, dataInicial.Month, 1);
                // DaysInMonth gives the last day of the month, e.g. 29 for February of a leap
                // year, and datafinal lands on that day.
                datafinal = new DateTime(dataInicial.Year, dataInicial.Month, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month));
            }
            // Progress window kept open until the run ends.
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = this.MdiParent;
            informacoes.Show();
            // Clearing before SelecionarTodasEmpresas drops the entry whose Cnpj
            // BuscarEmpresa_com_lancamento rewrote with the mask.
            dc.listaEmpresas.Clear();
            dc.SelecionarTodasEmpresas();
            // Cleared here, once per run, before the per-file imports below.
            lista_Historico_de_lancamentos_sped.Clear();
            lista_notas_sped_por_chave.Clear();
            string caminho_arquivo_sped_fiscal = txt_sped.Text;
            // The text box may hold a folder or a file. A folder is searched recursively. A path
            // that is neither imports nothing, and the workbook is still written from whatever the
            // lists hold.
            if (Directory.Exists(caminho_arquivo_sped_fiscal))
            {
                DirectoryInfo dinfo = new DirectoryInfo(caminho_arquivo_sped_fiscal);
                FileInfo[] Files = dinfo.GetFiles("*SPED_FISCAL*.txt", SearchOption.AllDirectories);
                foreach (FileInfo file in Files)
                {
                    // The empty second argument leaves sped_para_auditar empty on every entry.
                    ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(file.FullName, "");
                }
            }
            else if (File.Exists(caminho_arquivo_sped_fiscal))
            {
                ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(caminho_arquivo_sped_fiscal, "");
            }
            // dc.lista_XML_planilha is cleared only inside LerArquivosXmlNFeModelo55. Without an
            // XML path, the comparison therefore uses the XML items left by an earlier run, or
            // none.
            if (txt_modelo55.Text != "")
            {
                LerArquivosXmlNFeModelo55(txt_modelo55.Text);
                Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65();
            }
            else
            {
                Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65();
            }
            informacoes.Close();
        }
        /// <summary>
        /// Reads one SPED Fiscal text file line by line and appends entries to
        /// lista_Historico_de_lancamentos_sped. For a file whose period starts in the competence
        /// month, it also collects C100 notes into lista_notas_sped_por_chave. Neither list is
        /// cleared here, so calls accumulate across the files of a run.
        /// </summary>
        public void ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(string caminho, string sped_para_auditar)
        {
            // Lets the window repaint while files are read; the same call repeats for every line
            // below.
            Application.DoEvents();
            // The participant (0150) and item (0200) tables are per file. A C170 line therefore
            // resolves only the participants and products declared earlier in the same file.
            dc.lista_Bloco0150_F.Clear();
            lista_bloco0200.Clear();
            var arquivo = caminho;
            // A missing file only shows a warning. Nothing is added, and the caller goes on with
            // the next file.
            if (File.Exists(arquivo))
            {
                try
                {
                    // Encoding.Default is the system code page on .NET Framework and UTF-8 on .NET
                    // Core and later. Accented text is decoded with it.
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        string empresa = "";
                        string referencia_mes = "";
                        string COD_PART_ITEM0190 = "";
                        string CHV_NFE = "";
                        string Modelo_sped = "";
                        string Serie = "";
                        string NUM_DOC = "";
                        string COD_PART = "";
                        string codigo_fornecedor = "";
                        // Replaced by the period start of the 0000 line; it stays today only for a
                        // file that has no 0000 line.
                        DateTime Data_Entrada = DateTime.Now;
                        // Becomes "sim" when the file's period starts in the competence month;
                        // only then are C100 notes added to lista_notas_sped_por_chave.
                        string sped_ver_modelo65 = "nao";
                        while ((line = sr.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            // Lines start with '|', so Split gives an empty first element and puts
                            // the record type at index 1. A line like "|9999|5|" splits into four
                            // parts and passes the length test, while blank or shorter lines are
                            // skipped.
                            string[] contents = line.Split('|');
                            if (contents.Length < 4) continue;
                            string cST = contents[1];
                            if (cST == "0000")
                            {
                                try
                                {
                                    // Positions 4, 6 and 7 of the 0000 line give the period start,
                                    // a name kept as empresa, and the value stored as
                                    // cnpj_declarante. lerSped also reads position 7 as the file's
                                    // CNPJ.
                                    Data_Entrada = DateTime.ParseExact(contents[4], "ddMMyyyy", null);
                                    empresa = contents[6];
                                    referencia_mes = contents[7];
                                }
                                catch (Exception)
                                {
                                    // A 0000 line that fails to parse ends this file: the method
                                    // returns, and the entries of earlier files stay in the list.
                                    return;
                                }
                                // Only year and month are compared. A period start on any day of
                                // the competence month sets the flag, and one in the month before
                                // does not. Files outside the month still add their C170 entries.
                                if (new DateTime(Data_Entrada.Year, Data_Entrada.Month, 1) == new DateTime(dataInicio.Year, dataInicio.Month, 1))
                                {
                                    sped_ver_modelo65 = "sim";
                                }
                            }
                            // Positions 2, 3 and 5 to 8 give the participant's code, name, CNPJ,
                            // registration and municipality code.
                            if (cST == "0150")
                            {
                                if (contents.Length >= 8)
                                {
                                    Acesso_dados.Bloco0150_F bloco0150 = new Acesso_dados.Bloco0150_F();
                                    bloco0150.codigo_0150_F = contents[2];
                                    bloco0150.razao_0150_F = contents[3];
                                    bloco0150.cnpj_0150_F = contents[5];
                                    // An empty position 5 falls back to position 6, so a
                                    // participant without a value at 5 still gets an identifier.
                                    if (bloco0150.cnpj_0150_F == "") { bloco0150.cnpj_0150_F = contents[6]; }
                                    bloco0150.inscricao_0150_F = contents[7];
                                    bloco0150.codmunicipio_0150_F = contents[8];
                                    dc.lista_Bloco0150_F.Add(bloco0150);
                                }
                            }
                            if (cST == "0200")
                            {
                                bloco0200 bloco0200 = new bloco0200();
                                // Control characters in the ranges 0x00–0x1F and 0x7F–0x9F are
                                // stripped. The stripped code is kept only when it is all digits:
                                // "123" followed by a tab becomes "123", while "AB" followed by a
                                // tab keeps the raw text, tab included.
                                string codigoproduto0200 = Regex.Replace(contents[2], @"[\x00-\x1F\x7F-\x9F]", "");
                                if (Regex.IsMatch(codigoproduto0200, @"^\d+$"))
                                {
                                    bloco0200.codigoproduto0200 = codigoproduto0200;
                                }
                                else
                                {
                                    // C170 lines compare their raw position 3 with the value
                                    // stored here.
                                    bloco0200.codigoproduto0200 = contents[2];
                                }
                                bloco0200.descricaoproduto0200 = contents[3];
                                bloco0200.codbarraproduto0200 = contents[4];
                                bloco0200.ncmproduto0200 = contents[8];
                                bloco0200.cest0200 = contents[13];
                                bloco0200.unidade0200 = contents[6];
                                bloco0200.quantidade0220 = 1;
                                bloco0200.TIPO_ITEM = contents[7];
                                lista_bloco0200.Add(bloco0200);
                            }
                            if (cST == "C100")
                            {
                                // C100 values are held in variables that every following line
                                // reuses until the next C100. A C170 therefore always takes its
                                // note data from the nearest C100 above it.
                                COD_PART = contents[5];
                                codigo_fornecedor = contents[8];
                                NUM_DOC = contents[9];
                                CHV_NFE = contents[16];
                                Serie = contents[11];
                                // Serie takes position 11 and falls back to position 10 when 11 is
                                // empty. C170 entries parse this value as a ddMMyyyy date for
                                // data_entrada, so the fallback still gives a date when one of the
                                // two is blank.
                                if (Serie == "") { Serie = contents[10]; }
                                // Position 4 is the participant code, matched against the codes of
                                // the 0150 lines read earlier in the same file.
                                COD_PART_ITEM0190 = contents[4];
                                Modelo_sped = contents[7];
                                // Notes are listed only for files in the competence month. Each
                                // note is built from the same line that set NUM_DOC, so its key
                                // equals the chave of the C170 entries that follow.
                                if (sped_ver_modelo65 == "sim")
                                {
                                    DateTime data_saida_entrada = DateTime.Now.Date;
                                    DateTime entrada_saida = DateTime.Now.Date;
                                    NUM_DOC = contents[9];
                                    string data_entrada_validar = contents[10];
                                    // A blank date stays today. A non-blank malformed date makes
                                    // ParseExact throw; the outer catch then shows the error and
                                    // stops reading this file.
                                    if (data_entrada_validar != "") { data_saida_entrada = DateTime.ParseExact(data_entrada_validar, "ddMMyyyy", null); }
                                    string data_saida_validar = contents[11];
                                    if (data_saida_validar != "") { entrada_saida = DateTime.ParseExact(data_saida_validar, "ddMMyyyy", null); }
                                    notas_lancadas_do_sped_fiscal snf = new notas_lancadas_do_sped_fiscal();
                                    snf.Chave = NUM_DOC;
                                    snf.Emissao = data_saida_entrada;
                                    snf.Entrada = entrada_saida;
                                    snf.Operacao_Entrada_saida = contents[2];
                                    snf.numero = contents[8];
                                    snf.Modelo = contents[5];
                                    snf.situacao = contents[6];
                                    // The stored situacao is the description: "02" becomes
                                    // "Documento Cancelado", and an unknown code becomes the
                                    // not-found message.
                                    snf.situacao=   ObterDescricaoSituacaoDocumento(snf.situacao);
                                    lista_notas_sped_por_chave.Add(snf);
                                }
                            }
                            if (cST == "C170")
                            {
                                // Runs before the current line's own entry is added below. On the
                                // "0001" item of a note it therefore touches only entries already
                                // in the list, such as those from an earlier file that carried the
                                // same note key.
                                if (contents[2] == "0001")
                                {
                                    foreach (Historico_de_lancamentos_sped nfentrada_colocar_aproveitamento in lista_Historico_de_lancamentos_sped)
                                    {
                                        if (nfentrada_colocar_aproveitamento.chave == NUM_DOC)
                                        {
                                            // The probe is the entry's cfop with two spaces on
                                            // each side, searched in this fixed string. Every
                                            // entry of that key whose probe is not found gets
                                            // valor_icms set to 1, which later counts as an entry
                                            // with ICMS.
                                            string cfop_sem_aprov = "5.929  6.929  ";
                                            if (!cfop_sem_aprov.Contains("  " + nfentrada_colocar_aproveitamento.cfop + "  "))
                                            {
                                                nfentrada_colocar_aproveitamento.valor_icms = 1;
                                            }
                                        }
                                    }
                                }
                            }
                            // Every C170 line builds one entry from the current C100 values, the
                            // matching 0150 participant and the matching 0200 product. The entry
                            // is then added unless its CFOP is excluded.
                            if (cST == "C170")
                            {
                                Historico_de_lancamentos_sped sped = new Historico_de_lancamentos_sped();
                                sped.sped_para_auditar = sped_para_auditar;
                                sped.referencia_mes = Data_Entrada;
                                sped.empresa = empresa;
                                sped.modelo_sped = COD_PART;
                                sped.cnpj_declarante = referencia_mes;
                                sped.serie = Modelo_sped;
                                sped.numero = Convert.ToDouble(codigo_fornecedor);
                                sped.codigo_item = contents[3];
                                // The first participant whose code matches wins. With no match,
                                // the supplier fields stay null.
                                foreach (Acesso_dados.Bloco0150_F bloco0150 in dc.lista_Bloco0150_F)
                                {
                                    if (bloco0150.codigo_0150_F == COD_PART_ITEM0190)
                                    {
                                        sped.cnpj_fornecedor = bloco0150.cnpj_0150_F;
                                        sped.nome_fornecedor = bloco0150.razao_0150_F;
                                        sped.ie_fornecedor = bloco0150.inscricao_0150_F;
                                        try
                                        {
                                            // Both lookups sit in a try with an empty catch. A
                                            // municipality code shorter than two characters, or a
                                            // lookup that throws, leaves ibge_fornecedor or cidade
                                            // unset without stopping the line.
                                            sped.ibge_fornecedor = mx.ufestado(bloco0150.codmunicipio_0150_F.Substring(0, 2));
                                            var documento = dt.Find(bloco0150.codmunicipio_0150_F);
                                            sped.cidade = documento.Value.Code;
                                        }
                                        catch (Exception) { }
                                        break;
                                    }
                                }
                                try
                                {
                                    // A blank or malformed date leaves data_entrada at
                                    // DateTime.MinValue instead of failing the line.
                                    sped.data_entrada = DateTime.ParseExact(Serie, "ddMMyyyy", null);
                                }
                                catch (Exception) { }
                                sped.chave = NUM_DOC;
                                sped.unidade = contents[6];
                                sped.quantidade = Convert.ToDouble(contents[5]);
                                // Compared with the raw position 3. An item code absent from this
                                // file's 0200 lines leaves description, NCM, CEST and codigo_barra
                                // null.
                                foreach (bloco0200 bloco0200 in lista_bloco0200)
                                {
                                    if (bloco0200.codigoproduto0200 == contents[3])
                                    {
                                        sped.descricao = bloco0200.descricaoproduto0200;
                                        sped.ncm = bloco0200.ncmproduto0200;
                                        sped.cest = bloco0200.cest0200;
                                        sped.codigo_barra = bloco0200.codbarraproduto0200;
                                        break;
                                    }
                                }
                                // Positions 10 and 11 give CST and CFOP. Positions 7, 8, 13 and 15
                                // give value, discount, base and ICMS, each staying 0 when blank.
                                sped.cst = contents[10];
                                sped.cfop = contents[11];
                                sped.valor = 0;
                                if (contents[7] != "")
                                {
                                    sped.valor = Convert.ToDouble(contents[7]);
                                }
                                sped.desconto = 0;
                                if (contents[8] != "")
                                {
                                    sped.desconto = Convert.ToDouble(contents[8]);
                                }
                                sped.baseCalculo = 0;
                                if (contents[13] != "")
                                {
                                    sped.baseCalculo = Convert.ToDouble(contents[13]);
                                }
                                sped.valor_icms = 0;
                                if (contents[15] != "")
                                {
                                    sped.valor_icms = Convert.ToDouble(contents[15]);
                                }
                                sped.aliquota = contents[14];
                                // Entries with one of these four CFOPs are never added, so they
                                // appear in no sheet and no comparison.
                                string[] validar_cfops_que_nao_entram_na_base =
                                    {
                                     "5929", "6929", "5201", "6923"
                                 };
                                if (!validar_cfops_que_nao_entram_na_base.Contains(sped.cfop))
                                {
                                    lista_Historico_de_lancamentos_sped.Add(sped);
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception erro)
                {
                    // Any exception ends the current file only. The lines already read keep their
                    // entries, and the caller goes on with the next file.
                    string mensagem = "Erro: " + erro.Message + "\r" + erro.StackTrace;
                    MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Caminho do Arquivo informado:\r" + arquivo + "\rArquivo Nao Existe!", "Arquivo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Maps a two-digit situation code to its description through a fixed table built on each
        /// call. The lookup is exact: "00" gives "Documento Regular", while "09" or "2" give the
        /// not-found message.
        /// </summary>
        public string ObterDescricaoSituacaoDocumento(string codigo)
        {
            var situacoesDocumento = new Dictionary<string, string>
    {
        {"00", "Documento Regular"},
        {"01", "Documento Regular Extemporâneo"},
        {"02", "Documento Cancelado"},
        {"03", "Documento Cancelado Extemporâneo"},
        {"04", "NFA-e Denegada"},
        {"05", "NFA-e Numeração Inutilizada"},
        {"06", "Documento Fiscal Complementar"},
        {"07", "Documento Fiscal Complementar Extemporâneo"},
        {"08", "Documento Fiscal Emitido com Base em Regime Especial ou Norma Específica"}
    };

            return situacoesDocumento.TryGetValue(codigo, out var descricao) ? descricao : "Código de situação não encontrado.";
        }
        /// <summary>
        /// Reads every "*-nfe*.xml" below caminho in parallel and extracts header, issuer and item
        /// data with regular expressions and string searches. It attaches the SPED note's situation
        /// and operation by access key, then splits the items into dc.lista_XML_planilha (model 65)
        /// and dc.lista_XML_planilha_55 (model 55). caminho must be an existing folder, since
        /// DirectoryInfo.GetFiles throws otherwise.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho)
        {
            #region pegar notas fiscais modelo 55 eletronicas e coloca na planilha  
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = this.MdiParent;
            informacoes.Show();
            // These four lists are cleared on every call, so each run rebuilds the XML data from
            // scratch.
            dc.lista_Movimento_XML.Clear();
            dc.lista_XML_planilha.Clear();
            dc.lista_XML_planilha_55.Clear();
            dc.lista_XML.Clear();
            DirectoryInfo dinfo = new DirectoryInfo(caminho);
            FileInfo[] Files = dinfo.GetFiles("*-nfe*.xml", SearchOption.AllDirectories);
            #region pegar xml
            // ConcurrentBag lets the parallel workers add items without a lock. Its enumeration
            // order is not the file order, so dc.lista_XML ends up in no fixed order.
            var tempList = new ConcurrentBag<Acesso_dados.XML>();
            // Captures natOp, mod, nNF, dhEmi, dhSaiEnt, tpNF and serie as groups 1 to 7. The tags
            // must appear in exactly this order, dhSaiEnt included. Without Singleline, '.' stops
            // at line breaks, so the whole <ide> block must sit on one line. A file with no match
            // leaves modelo empty, and its items then fail in Convert.ToInt32 below.
            var regex = new Regex(@"<ide>.*?<cUF>.*?</cUF>.*?<cNF>.*?</cNF>.*?<natOp>(.*?)</natOp>.*?<mod>(.*?)</mod>.*?<nNF>(.*?)</nNF>.*?<dhEmi>(.*?)</dhEmi>.*?<dhSaiEnt>(.*?)</dhSaiEnt>.*?<cMunFG>.*?</cMunFG>.*?<tpNF>(.*?)</tpNF>.*?<cDV>.*?</cDV>.*?<tpAmb>.*?</tpAmb>.*?<finNFe>.*?</finNFe>.*?<tpImp>.*?</tpImp>.*?<tpEmis>.*?</tpEmis>.*?<procEmi>.*?</procEmi>.*?<verProc>.*?</verProc>.*?<serie>(.*?)</serie>.*?</ide>", RegexOptions.Compiled);

            // Each match is one <det ...> element and may span lines thanks to Singleline. The
            // pattern needs a space after "det", as in an element that carries attributes.
            var itemRegex = new Regex(@"<det .*?</det>", RegexOptions.Compiled | RegexOptions.Singleline);

            // Files are processed concurrently. Per-file values are locals of the lambda, and
            // results go only into tempList.
            Parallel.ForEach(Files, file =>
            {
                try
                {
                    using (StreamReader sr = new StreamReader(file.FullName, Encoding.UTF8))
                    {
                        // The whole file is read as one string for the regex and IndexOf work.
                        string conteudo = sr.ReadToEnd();
                        string RazaoSocial = "";
                        string cnpj = "";
                        string insentadual = "";
                        string uf = "";
                        string Chave = "";
                        string modelo = "";
                        string Numero = "";
                        string Serie = "";
                        string dhEmi = "";
                        // With several header matches, each one overwrites the fields and the last
                        // wins. Key and issuer are searched in the whole text on every pass.
                        foreach (Match identificacao in regex.Matches(conteudo))
                        {
                            if (identificacao.Groups[2].Success) modelo = identificacao.Groups[2].Value;
                            if (identificacao.Groups[7].Success) Serie = identificacao.Groups[7].Value;
                            if (identificacao.Groups[3].Success) Numero = identificacao.Groups[3].Value;
                            if (identificacao.Groups[4].Success) dhEmi = identificacao.Groups[4].Value;
                            // The access key is the 44 digits after "NFe" in the Id attribute. A
                            // file without it leaves Chave empty, so its items never find a SPED
                            // note.
                            Match chaveAcesso = Regex.Match(conteudo, @"Id=""NFe(\d{44})""");
                            if (chaveAcesso.Success) Chave = chaveAcesso.Groups[1].Value;

                            Match emitente = Regex.Match(conteudo, @"<emit>(.*?)</emit>", RegexOptions.Singleline);
                            if (emitente.Success)
                            {
                                string empresamits = emitente.Groups[1].Value;
                                cnpj = Regex.Match(empresamits, "<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                // An issuer without a CNPJ tag falls back to the CPF tag.
                                if (cnpj == "")
                                {
                                    cnpj = Regex.Match(empresamits, "<CPF>(.*?)</CPF>").Groups[1].Value;
                                }
                                RazaoSocial = Regex.Match(empresamits, "<xNome>(.*?)</xNome>").Groups[1].Value;
                                uf = Regex.Match(empresamits, "<UF>(.*?)</UF>").Groups[1].Value;
                                insentadual = Regex.Match(empresamits, "<IE>(.*?)</IE>").Groups[1].Value;
                            }
                        }
                        // One Acesso_dados.XML is built per det element, with the note-level
                        // values copied in.
                        foreach (Match match in itemRegex.Matches(conteudo))
                        {
                            Acesso_dados.XML movx = new Acesso_dados.XML();
                            // Convert.ToInt32 throws on an empty modelo, Numero or Serie. The
                            // per-file catch then reports it, and that file's items are dropped.
                            movx.modelo = Convert.ToInt32(modelo);
                            movx.chave = Chave;
                            // Both dates come from dhEmi. Convert.ToDateTime turns an ISO
                            // timestamp with an offset into the machine's local time.
                            movx.data_emissao = Convert.ToDateTime(dhEmi);
                            movx.data_entrada = Convert.ToDateTime(dhEmi);
                            // Every item is tagged with the audited CNPJ, whoever issued it.
                            movx.cnpj_referencia = Cnpj_auditoria;
                            movx.cnpj_emitente = cnpj;
                            movx.razao = RazaoSocial;
                            movx.uf = uf;
                            movx.numero = Convert.ToInt32(Numero);
                            movx.serie = Convert.ToInt32(Serie);
                            movx.inscricao_estadual = insentadual;
                            // The whole det element. Every search below runs inside it, so tags of
                            // other items cannot leak into this one.
                            string conteudoIcms = match.Groups[0].Value;

                            // Número do item
                            Regex regexOrig = new Regex(@"<orig>(.*?)</orig>", RegexOptions.IgnoreCase);
                            // nItem is filled from the item's <orig> value.
                            Match matchOrig = regexOrig.Match(conteudoIcms);
                            if (matchOrig.Success)
                            {
                                movx.nItem = Convert.ToDouble(matchOrig.Groups[1].Value);
                            }
                            // Código de barras
                            int inicioCodigoBarras = conteudoIcms.IndexOf("<cEAN>");
                            // The pattern used for each tag below: take the first occurrence
                            // inside the det element, and keep the text only when the closing tag
                            // comes after it. An empty tag such as <cEAN></cEAN> leaves the
                            // property at its default.
                            if (inicioCodigoBarras >= 0)
                            {
                                inicioCodigoBarras += "<cEAN>".Length;
                                int fimCodigoBarras = conteudoIcms.IndexOf("</cEAN>", inicioCodigoBarras);
                                if (fimCodigoBarras > inicioCodigoBarras) movx.codigo_barra = conteudoIcms.Substring(inicioCodigoBarras, fimCodigoBarras - inicioCodigoBarras);
                            }
                            // Código do produto
                            int inicioCodigoProduto = conteudoIcms.IndexOf("<cProd>");
                            if (inicioCodigoProduto >= 0)
                            {
                                inicioCodigoProduto += "<cProd>".Length;
                                int fimCodigoProduto = conteudoIcms.IndexOf("</cProd>", inicioCodigoProduto);
                                if (fimCodigoProduto > inicioCodigoProduto) movx.cod_produto_xml = conteudoIcms.Substring(inicioCodigoProduto, fimCodigoProduto - inicioCodigoProduto);
                            }
                            // Descrição do produto
                            int inicioDescricao = conteudoIcms.IndexOf("<xProd>");
                            if (inicioDescricao >= 0)
                            {
                                inicioDescricao += "<xProd>".Length;
                                int fimDescricao = conteudoIcms.IndexOf("</xProd>", inicioDescricao);
                                if (fimDescricao > inicioDescricao) movx.descricao = conteudoIcms.Substring(inicioDescricao, fimDescricao - inicioDescricao);
                            }
                            // NCM
                            int inicioNcm = conteudoIcms.IndexOf("<NCM>");
                            if (inicioNcm >= 0)
                            {
                                inicioNcm += "<NCM>".Length;
                                int fimNcm = conteudoIcms.IndexOf("</NCM>", inicioNcm);
                                if (fimNcm > inicioNcm) movx.ncm = conteudoIcms.Substring(inicioNcm, fimNcm - inicioNcm);
                            }
                            // CEST
                            int inicioCest = conteudoIcms.IndexOf("<CEST>");
                            if (inicioCest >= 0)
                            {
                                inicioCest += "<CEST>".Length;
                                int fimCest = conteudoIcms.IndexOf("</CEST>", inicioCest);
                                if (fimCest > inicioCest) movx.cest = conteudoIcms.Substring(inicioCest, fimCest - inicioCest);
                            }
                            // CFOP
                            int inicioCfop = conteudoIcms.IndexOf("<CFOP>");
                            if (inicioCfop >= 0)
                            {
                                inicioCfop += "<CFOP>".Length;
                                int fimCfop = conteudoIcms.IndexOf("</CFOP>", inicioCfop);
                                // CFOP is stored as a double, e.g. "5102" becomes 5102.
                                if (fimCfop > inicioCfop) movx.cfop = Convert.ToDouble(conteudoIcms.Substring(inicioCfop, fimCfop - inicioCfop));
                            }
                            // Unidade
                            int inicioUnidade = conteudoIcms.IndexOf("<uCom>");
                            if (inicioUnidade >= 0)
                            {
                                inicioUnidade += "<uCom>".Length;
                                int fimUnidade = conteudoIcms.IndexOf("</uCom>", inicioUnidade);
                                if (fimUnidade > inicioUnidade) movx.unidade = conteudoIcms.Substring(inicioUnidade, fimUnidade - inicioUnidade);
                            }
                            // Quantidade
                            int inicioQuantidade = conteudoIcms.IndexOf("<qCom>");
                            if (inicioQuantidade >= 0)
                            {
                                inicioQuantidade += "<qCom>".Length;
                                int fimQuantidade = conteudoIcms.IndexOf("</qCom>", inicioQuantidade);
                                // When a comma is present it marks decimals: "1.234,5" loses its
                                // dots to "1234,5", becomes "1234.5" and parses as 1234.5 under
                                // the invariant culture. "2.0000" has no comma and parses as 2.
                                if (fimQuantidade > inicioQuantidade)
                                {
                                    string Quantidade = conteudoIcms.Substring(inicioQuantidade, fimQuantidade - inicioQuantidade);
                                    if (Quantidade.Contains(","))
                                    {
                                        Quantidade = Quantidade.Replace(".", "");
                                    }
                                    movx.quantidade = Convert.ToDouble(Quantidade.Replace(",", "."), CultureInfo.InvariantCulture);
                                }
                            }
                            // Valor
                            int inicioValor = conteudoIcms.IndexOf("<vProd>");
                            if (inicioValor >= 0)
                            {
                                inicioValor += "<vProd>".Length;
                                int fimValor = conteudoIcms.IndexOf("</vProd>", inicioValor);
                                if (fimValor > inicioValor)
                                {
                                    // Commas are turned into dots, then the text is parsed with
                                    // the current culture; the other amounts below are read the
                                    // same way.
                                    movx.valor = Convert.ToDouble(conteudoIcms.Substring(inicioValor, fimValor - inicioValor).Replace(",", "."));
                                }
                            }

                            // Outras despesas acessórias
                            int inicioOutrasDespesas = conteudoIcms.IndexOf("<vOutro>");
                            if (inicioOutrasDespesas >= 0)
                            {
                                inicioOutrasDespesas += "<vOutro>".Length;
                                int fimOutrasDespesas = conteudoIcms.IndexOf("</vOutro>", inicioOutrasDespesas);
                                if (fimOutrasDespesas > inicioOutrasDespesas) movx.outras = Convert.ToDouble(conteudoIcms.Substring(inicioOutrasDespesas, fimOutrasDespesas - inicioOutrasDespesas).Replace(",", "."));
                            }
                            // Código de barras
                            int inicioCodigoBarras1 = conteudoIcms.IndexOf("<cEANTrib>");
                            if (inicioCodigoBarras1 >= 0)
                            {
                                inicioCodigoBarras1 += "<cEANTrib>".Length;
                                int fimCodigoBarras1 = conteudoIcms.IndexOf("</cEANTrib>", inicioCodigoBarras1);
                                // cEANTrib is read after cEAN, so a non-empty cEANTrib overwrites
                                // the barcode.
                                if (fimCodigoBarras1 > inicioCodigoBarras1) movx.codigo_barra = conteudoIcms.Substring(inicioCodigoBarras1, fimCodigoBarras1 - inicioCodigoBarras1);
                            }
                            // Alíquota ICMS
                            int aliquotaICMSInicio = conteudoIcms.IndexOf("<pICMS>");
                            // The rate is parsed once with the current culture, then parsed again
                            // by each rule below that applies; the last applying rule wins.
                            if (aliquotaICMSInicio >= 0)
                            {
                                string resultado = "";
                                aliquotaICMSInicio += "<pICMS>".Length;
                                int aliquotaICMSFim = conteudoIcms.IndexOf("</pICMS>", aliquotaICMSInicio);
                                resultado = conteudoIcms.Substring(aliquotaICMSInicio, aliquotaICMSFim - aliquotaICMSInicio);
                                movx.aliq_icms = Convert.ToDouble(conteudoIcms.Substring(aliquotaICMSInicio, aliquotaICMSFim - aliquotaICMSInicio));
                                // "12.00" contains a dot, parses under the invariant culture as
                                // 12, and none of the later tests matches it.
                                if (resultado.Contains("."))
                                {
                                    movx.aliq_icms = Convert.ToDouble(resultado, CultureInfo.InvariantCulture);
                                }
                                if (resultado.Contains(","))
                                {
                                    movx.aliq_icms = Convert.ToDouble(resultado.Replace(",", "."), CultureInfo.InvariantCulture);
                                }
                                // "20.00" contains "0.00", so the last rule turns it into "20" and
                                // parses 20. "0.0000" ends as "000", which parses as 0.
                                if (resultado.Contains("0.0000"))
                                {
                                    movx.aliq_icms = Convert.ToDouble(resultado.Replace("0.0000", "0"));
                                }
                                if (resultado.Contains("0.00"))
                                {
                                    movx.aliq_icms = Convert.ToDouble(resultado.Replace("0.00", "0"));
                                }

                            }
                            // ICMS
                            int inicioICMS = conteudoIcms.IndexOf("<vICMS>");
                            // vICMS is the ICMS amount that later separates sales with ICMS (icms
                            // > 0) from sales without it.
                            if (inicioICMS >= 0)
                            {
                                inicioICMS += "<vICMS>".Length;
                                int fimICMS = conteudoIcms.IndexOf("</vICMS>", inicioICMS);
                                if (fimICMS > inicioICMS) movx.icms = Convert.ToDouble(conteudoIcms.Substring(inicioICMS, fimICMS - inicioICMS).Replace(",", "."));
                            }
                            // The credit amount and rate from vCredICMSSN and pCredSN are read the
                            // same way.
                            int inicioICMSSN = conteudoIcms.IndexOf("<vCredICMSSN>");
                            if (inicioICMSSN >= 0)
                            {
                                inicioICMSSN += "<vCredICMSSN>".Length;
                                int fimICMSSN = conteudoIcms.IndexOf("</vCredICMSSN>", inicioICMSSN);
                                if (fimICMSSN > inicioICMSSN) movx.icms_SN = Convert.ToDouble(conteudoIcms.Substring(inicioICMSSN, fimICMSSN - inicioICMSSN).Replace(",", "."));
                            }
                            int aliquotaICMSSNInicio = conteudoIcms.IndexOf("<pCredSN>");
                            if (aliquotaICMSSNInicio >= 0)
                            {
                                aliquotaICMSSNInicio += "<pCredSN>".Length;
                                int aliquotaICMSSNFim = conteudoIcms.IndexOf("</pCredSN>", aliquotaICMSSNInicio);
                                if (aliquotaICMSSNFim > aliquotaICMSSNInicio) movx.aliq_SN = Convert.ToDouble(conteudoIcms.Substring(aliquotaICMSSNInicio, aliquotaICMSSNFim - aliquotaICMSSNInicio).Replace(",", "."));
                            }

                            // ICMS ST
                            int inicioICMSST = conteudoIcms.IndexOf("<vICMSST>");
                            if (inicioICMSST >= 0)
                            {
                                inicioICMSST += "<vICMSST>".Length;
                                int fimICMSST = conteudoIcms.IndexOf("</vICMSST>", inicioICMSST);
                                if (fimICMSST > inicioICMSST) movx.icms_st = Convert.ToDouble(conteudoIcms.Substring(inicioICMSST, fimICMSST - inicioICMSST).Replace(",", "."));
                            }

                            // Valor do IPI
                            int inicioIPI = conteudoIcms.IndexOf("<vIPI>");
                            if (inicioIPI >= 0)
                            {
                                inicioIPI += "<vIPI>".Length;
                                int fimIPI = conteudoIcms.IndexOf("</vIPI>", inicioIPI);
                                if (fimIPI > inicioIPI) movx.ipi = Convert.ToDouble(conteudoIcms.Substring(inicioIPI, fimIPI - inicioIPI).Replace(",", "."));
                            }

                            // Valor do frete
                            int inicioFrete = conteudoIcms.IndexOf("<vFrete>");
                            if (inicioFrete >= 0)
                            {
                                inicioFrete += "<vFrete>".Length;
                                int fimFrete = conteudoIcms.IndexOf("</vFrete>", inicioFrete);
                                if (fimFrete > inicioFrete) movx.frete = Convert.ToDouble(conteudoIcms.Substring(inicioFrete, fimFrete - inicioFrete).Replace(",", "."));
                            }

                            // Valor do seguro
                            int inicioSeguro = conteudoIcms.IndexOf("<vSeg>");
                            if (inicioSeguro >= 0)
                            {
                                inicioSeguro += "<vSeg>".Length;
                                int fimSeguro = conteudoIcms.IndexOf("</vSeg>", inicioSeguro);
                                if (fimSeguro > inicioSeguro) movx.seguro = Convert.ToDouble(conteudoIcms.Substring(inicioSeguro, fimSeguro - inicioSeguro).Replace(",", "."));
                            }

                            // Outras despesas acessórias
                            int inicioOutrasDespesas1 = conteudoIcms.IndexOf("<vOutro>");
                            if (inicioOutrasDespesas1 >= 0)
                            {
                                inicioOutrasDespesas1 += "<vOutro>".Length;
                                int fimOutrasDespesas1 = conteudoIcms.IndexOf("</vOutro>", inicioOutrasDespesas1);
                                if (fimOutrasDespesas1 > inicioOutrasDespesas1) movx.outras = Convert.ToDouble(conteudoIcms.Substring(inicioOutrasDespesas1, fimOutrasDespesas1 - inicioOutrasDespesas1).Replace(",", "."));
                            }

                            // Valor do desconto
                            int inicioDesconto = conteudoIcms.IndexOf("<vDesc>");
                            // desconto is subtracted in the item total computed next. For example,
                            // valor 100, frete 10, outras 0, ipi 5 and desconto 15 give 100;
                            // seguro is read but is not part of that sum.
                            if (inicioDesconto >= 0)
                            {
                                inicioDesconto += "<vDesc>".Length;
                                int fimDesconto = conteudoIcms.IndexOf("</vDesc>", inicioDesconto);
                                if (fimDesconto > inicioDesconto) movx.desconto = Convert.ToDouble(conteudoIcms.Substring(inicioDesconto, fimDesconto - inicioDesconto).Replace(",", "."));
                            }

                            // Valor total do item
                            movx.total = movx.valor + movx.frete + movx.outras + movx.ipi - movx.desconto;

                            // CST do ICMS
                            int inicioGrupoIcms = conteudoIcms.IndexOf("<ICMS00>");
                            // CST and ICMS base are read only from an ICMS00 group. Items with any
                            // other ICMS group keep an empty cst and a zero base.
                            if (inicioGrupoIcms >= 0)
                            {
                                int fim = conteudoIcms.IndexOf("</ICMS00>", inicioGrupoIcms);
                                if (fim > inicioGrupoIcms)
                                {
                                    string conteudoimposto = conteudoIcms.Substring(inicioGrupoIcms, fim - inicioGrupoIcms);
                                    int inicioCst = conteudoimposto.IndexOf("<CST>");
                                    if (inicioCst >= 0)
                                    {
                                        inicioCst += "<CST>".Length;
                                        int fimCst = conteudoimposto.IndexOf("</CST>", inicioCst);
                                        if (fimCst > inicioCst)
                                        {
                                            movx.cst = conteudoimposto.Substring(inicioCst, fimCst - inicioCst);
                                        }
                                    }
                                    int inicioBase = conteudoimposto.IndexOf("<vBC>");
                                    if (inicioBase >= 0)
                                    {
                                        inicioBase += "<vBC>".Length;
                                        int fimBase = conteudoimposto.IndexOf("</vBC>", inicioBase);
                                        if (fimBase > inicioBase)
                                        {
                                            // base_icms starts at 0, and this is the only value
                                            // added to it.
                                            movx.base_icms += Convert.ToDouble(conteudoimposto.Substring(inicioBase, fimBase - inicioBase).Replace(",", "."));
                                        }
                                    }
                                }
                            }
                            // CST PIS
                            int inicioGrupoPis = conteudoIcms.IndexOf("<PISOutr>");
                            // PIS data is read only from a PISOutr group. Any other PIS group
                            // leaves CST_PIS, base, rate and value unset.
                            if (inicioGrupoPis >= 0)
                            {
                                int fim = conteudoIcms.IndexOf("</PISOutr>", inicioGrupoPis);
                                if (fim > inicioGrupoPis)
                                {
                                    string conteudoimposto = conteudoIcms.Substring(inicioGrupoPis, fim - inicioGrupoPis);
                                    int inicioCst = conteudoimposto.IndexOf("<CST>");
                                    if (inicioCst >= 0)
                                    {
                                        inicioCst += "<CST>".Length;
                                        int fimCst = conteudoimposto.IndexOf("</CST>", inicioCst);
                                        if (fimCst > inicioCst)
                                        {
                                            movx.CST_PIS = conteudoimposto.Substring(inicioCst, fimCst - inicioCst);
                                        }
                                    }
                                    int inicioBase = conteudoimposto.IndexOf("<vBC>");
                                    if (inicioBase >= 0)
                                    {
                                        inicioBase += "<vBC>".Length;
                                        int fimBase = conteudoimposto.IndexOf("</vBC>", inicioBase);
                                        if (fimBase > inicioBase)
                                        {
                                            movx.base_PIS = Convert.ToDouble(conteudoimposto.Substring(inicioBase, fimBase - inicioBase).Replace(",", "."));
                                        }
                                    }
                                    int inicioAliquota = conteudoimposto.IndexOf("<pPIS>");
                                    if (inicioAliquota >= 0)
                                    {
                                        inicioAliquota += "<pPIS>".Length;
                                        int fimAliquota = conteudoimposto.IndexOf("</pPIS>", inicioAliquota);
                                        if (fimAliquota > inicioAliquota)
                                        {
                                            movx.aliq_PIS = Convert.ToDouble(conteudoimposto.Substring(inicioAliquota, fimAliquota - inicioAliquota).Replace(",", "."));
                                        }
                                    }
                                    int inicioICMSVC = conteudoimposto.IndexOf("<vPIS>");
                                    if (inicioICMSVC >= 0)
                                    {
                                        inicioICMSVC += "<vPIS>".Length;
                                        int fimICMSVC = conteudoimposto.IndexOf("</vPIS>", inicioICMSVC);
                                        if (fimICMSVC > inicioICMSVC)
                                        {
                                            movx.vPIS = Convert.ToDouble(conteudoimposto.Substring(inicioICMSVC, fimICMSVC - inicioICMSVC).Replace(",", "."));
                                        }
                                    }
                                }
                            }

                            // CST do COFINS
                            int inicioGrupoCofins = conteudoIcms.IndexOf("<COFINSOutr>");
                            // COFINS data is read only from a COFINSOutr group, in the same way.
                            if (inicioGrupoCofins >= 0)
                            {
                                int fim = conteudoIcms.IndexOf("</COFINSOutr>", inicioGrupoCofins);
                                if (fim > inicioGrupoCofins)
                                {
                                    string conteudoimposto = conteudoIcms.Substring(inicioGrupoCofins, fim - inicioGrupoCofins);
                                    int inicioCst = conteudoimposto.IndexOf("<CST>");
                                    if (inicioCst >= 0)
                                    {
                                        inicioCst += "<CST>".Length;
                                        int fimCst = conteudoimposto.IndexOf("</CST>", inicioCst);
                                        if (fimCst > inicioCst)
                                        {
                                            movx.CST_COFINS = conteudoimposto.Substring(inicioCst, fimCst - inicioCst);
                                        }
                                    }
                                    int inicioBase = conteudoimposto.IndexOf("<vBC>");
                                    if (inicioBase >= 0)
                                    {
                                        inicioBase += "<vBC>".Length;
                                        int fimBase = conteudoimposto.IndexOf("</vBC>", inicioBase);
                                        if (fimBase > inicioBase)
                                        {
                                            movx.base_COFINS = Convert.ToDouble(conteudoimposto.Substring(inicioBase, fimBase - inicioBase).Replace(",", "."));
                                        }
                                    }
                                    int inicioAliquota = conteudoimposto.IndexOf("<pCOFINS>");
                                    if (inicioAliquota >= 0)
                                    {
                                        inicioAliquota += "<pCOFINS>".Length;
                                        int fimAliquota = conteudoimposto.IndexOf("</pCOFINS>", inicioAliquota);
                                        if (fimAliquota > inicioAliquota)
                                        {
                                            movx.aliq_COFINS = Convert.ToDouble(conteudoimposto.Substring(inicioAliquota, fimAliquota - inicioAliquota).Replace(",", "."));
                                        }
                                    }
                                    int inicioICMSVC = conteudoimposto.IndexOf("<vCOFINS>");
                                    if (inicioICMSVC >= 0)
                                    {
                                        inicioICMSVC += "<vCOFINS>".Length;
                                        int fimICMSVC = conteudoimposto.IndexOf("</vCOFINS>", inicioICMSVC);
                                        if (fimICMSVC > inicioICMSVC)
                                        {
                                            movx.vCOFINS = Convert.ToDouble(conteudoimposto.Substring(inicioICMSVC, fimICMSVC - inicioICMSVC).Replace(",", "."));
                                        }
                                    }
                                }
                            }

                            // An item is kept when descricao is not empty and one of the CNPJ
                            // tests holds; cnpj_referencia was set from Cnpj_auditoria above.
                            if (movx.descricao != "")
                            {
                                if (movx.cnpj_emitente == Cnpj_auditoria || movx.cnpj_referencia == Cnpj_auditoria)
                                {
                                    tempList.Add(movx);
                                }
                            }
                        }
                    }
                }
                catch (Exception erro)
                {
                    // A failure drops only this file's items; the other files continue.
                    string mensagem = "Erro: " + erro.Message + "\r" + erro.StackTrace;
                    MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            // Runs after every worker has finished, because Parallel.ForEach returns only then.
            dc.lista_XML.AddRange(tempList);
            #endregion
            // Notes with an empty key are left out. Each key maps to its own new list, so the
            // removals from lista_notas_sped_por_chave below do not change these lists.
            var lista_agrupada_notas_sped_fiscal_por_chave = lista_notas_sped_por_chave.Where(g => !string.IsNullOrEmpty(g.Chave)).GroupBy(g => g.Chave).ToDictionary(g => g.Key, g => g.ToList());
            Acesso_dados.XML movet = new Acesso_dados.XML();
            foreach (Acesso_dados.XML mov in dc.lista_XML)
            {
                movet = new Acesso_dados.XML();
                // Verificar se o NfKey está presente no dicionário
                if (lista_notas_sped_por_chave.Count() > 0)
                {
                    List<notas_lancadas_do_sped_fiscal> matchingNfe;
                    // The lookup runs only while lista_notas_sped_por_chave still has entries, and
                    // it uses the item's 44-digit access key as the C100 key.
                    if (lista_agrupada_notas_sped_fiscal_por_chave.TryGetValue(mov.chave, out matchingNfe))
                    {
                        if (matchingNfe != null)
                        {
                            // Enumerar e pegar os dados desejados
                            foreach (var nfe in matchingNfe)
                            {
                                // The XML dates overwrite these dates a few lines below, so only
                                // situacao and operacao come from the note.
                                movet.data_emissao = nfe.Emissao;
                                movet.data_entrada = nfe.Entrada;
                                movet.situacao = nfe.situacao;
                                movet.operacao = nfe.Operacao_Entrada_saida;
                                if (movet.operacao == "0") { movet.operacao = "Entrada"; }
                                if (movet.operacao == "1") { movet.operacao = "Saida"; }
                                // Only the first note of the key is used. Removing it shrinks the
                                // flat list counted above, while the dictionary still returns it
                                // for the next item of the same note.
                                lista_notas_sped_por_chave.Remove(nfe);
                                break;
                            }
                        }
                    }
                }
                // Copies every field from the parsed item. movet is a new object for each item, so
                // no values carry over between items.
                movet.numero = Convert.ToDouble(mov.numero);
                movet.data_emissao = mov.data_emissao;
                movet.data_entrada = mov.data_entrada;
                movet.nItem = mov.nItem;
                movet.cod_produto_xml = mov.cod_produto_xml;
                movet.quantidade = mov.quantidade;
                movet.unidade = mov.unidade;
                movet.descricao = mov.descricao;
                movet.chave = mov.chave;
                movet.codigo_barra = mov.codigo_barra;
                movet.ncm = mov.ncm;
                movet.cest = mov.cest;
                movet.cfop = mov.cfop;
                movet.cst = mov.cst;
                movet.valor = mov.valor;
                movet.icms = mov.icms;
                movet.icms_st = mov.icms_st;
                // cst_pis_cofins carries the PIS CST, and the Entrada sheet writes it under "CST
                // PIS/COFINS".
                movet.cst_pis_cofins = mov.CST_PIS;
                movet.CST_PIS = mov.CST_PIS;
                movet.vPIS = mov.vPIS;
                movet.CST_COFINS = mov.CST_COFINS;
                movet.vCOFINS = mov.vCOFINS;
                movet.cnpj_referencia = mov.cnpj_referencia;
                movet.cnpj_emitente = mov.cnpj_emitente;
                movet.razao = mov.razao;
                movet.inscricao_estadual = mov.inscricao_estadual;
                movet.uf = mov.uf;
                movet.modelo = mov.modelo;
                movet.serie = mov.serie;
                movet.base_icms = mov.base_icms;
                movet.aliq_icms = mov.aliq_icms;
                movet.ipi = mov.ipi;
                movet.frete = mov.frete;
                movet.seguro = mov.seguro;
                movet.outras = mov.outras;
                movet.desconto = mov.desconto;
                movet.total = mov.total;
                movet.aliq_PIS = mov.aliq_PIS;
                movet.base_PIS = mov.base_PIS;
                movet.aliq_COFINS = mov.aliq_COFINS;
                movet.base_COFINS = mov.base_COFINS;
                movet.aliq_SN = mov.aliq_SN;
                movet.icms_SN = mov.icms_SN;
                // An NF-e access key embeds the issuer's CNPJ, so Contains keeps the notes issued
                // by the audited company. Models other than 55 and 65 are dropped here.
                if (mov.modelo == 65)
                {
                    if (mov.chave.Contains(Cnpj_auditoria))
                    {
                        dc.lista_XML_planilha.Add(movet);
                    }
                }
                if (mov.modelo == 55)
                {
                    if (mov.chave.Contains(Cnpj_auditoria))
                    {
                        dc.lista_XML_planilha_55.Add(movet);
                    }
                }
            }
            informacoes.Close();
            #endregion
        }
        /// <summary>
        /// Writes and saves the workbook. It reloads the product list, indexes products by cEAN and
        /// SPED entries by codigo_item, then fills the sheets in the order Entrada x Saídas,
        /// Tributando, SPED, Entrada. The first compares SPED entries with the product CFOP, the
        /// second checks each model 65 sale against its entries, the third lists spd, and the last
        /// lists every model 65 item with a suggested CFOP.
        /// </summary>
        public void Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65()
        {
            // Locals shadow the fields of the same name and are computed from dataInicial in the
            // same way.
            DateTime dataInicio = DateTime.Now;
            DateTime datafinal = DateTime.Now;
            FrmPrincipal principal = Application.OpenForms.OfType<FrmPrincipal>().FirstOrDefault();
            if (principal != null)
            {
                if (DateTime.TryParseExact(principal.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10), "dd/MM/yyyy", new CultureInfo("pt-BR"), DateTimeStyles.None, out dataInicial)) { }
                dataInicio = new DateTime(dataInicial.Year, dataInicial.Month, 1);
                datafinal = new DateTime(dataInicial.Year, dataInicial.Month, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month));
            }
            // dc.lista_produto is cleared before SelecionarProduto_Banco(0), so the index below is
            // built from this load only.
            dc.lista_produto.Clear();
            dc.SelecionarProduto_Banco(0);
            dc.SelecionarTodasEmpresas();
            #region banco
            // Keyed by cEAN, with each list ordered by id_sistema, so FirstOrDefault picks the
            // product with the lowest id_sistema for a barcode.
            var lista_produto_Banco_por_EAN = dc.lista_produto
            .GroupBy(c => c.cEAN)
            .ToDictionary(c => c.Key, c => c.OrderBy(o => o.id_sistema).ToList());
            // Keyed by codigo_item (C170 position 3), with each list newest first. Lookups use the
            // XML cProd, so an XML item meets its SPED history only when both use the same product
            // code.
            var lista_Historico_de_lancamentos_sped_por_EAN = lista_Historico_de_lancamentos_sped
            .GroupBy(c => c.codigo_item)
            .ToDictionary(c => c.Key, c => c.OrderByDescending(o => o.data_entrada).ToList());
            #endregion    
            #region pegar notas fiscais modelo 55 eletronicas e coloca na planilha  
            #region planilha modelo 65
            // The file name is made of local, the company code, the razão social passed through
            // dc.EncryptString and a timestamp. The time parts use dots, since a colon is not
            // allowed in Windows file names.
            string caminho_excel = local + "\\" + txt_cod_cliente.Text + "--" + dc.EncryptString(txtRazaoSocial.Text) + "--" + DateTime.Now.ToString("ddd MMM dd yyyy HH.mm.ss") + ".xlsx";
            if (caminho_excel != "")
            {
                try
                {
                    // Strips any ".xlsx" or ".xls" and appends ".xlsx" once.
                    string nomedoarquivo = caminho_excel.Replace(".xlsx", "").Replace(".xls", "") + ".xlsx";
                    int linhha = 0;
                    using (ExcelPackage excelPackage = new ExcelPackage())
                    {
                        // Tabs appear in this creation order, while the blocks below fill them in
                        // a different order.
                        var entridadesesaidas = excelPackage.Workbook.Worksheets.Add("Entrada x Saídas");
                        var entridadesesaidas_tributada = excelPackage.Workbook.Worksheets.Add("Entradas e Saídas Tributando");
                        var entrada = excelPackage.Workbook.Worksheets.Add("Entrada");
                        var exemplo = excelPackage.Workbook.Worksheets.Add("Entradas e Saídas do SPED");
                        #region entridadesesaidas
                        entridadesesaidas.Cells["A1"].Value = "Empresa";
                        entridadesesaidas.Cells["A1"].Style.Font.Bold = true;
                        entridadesesaidas.Cells["C1"].Value = "Sistema ELVOTIA Contador";
                        entridadesesaidas.Cells["C1"].Style.Font.Bold = true;
                        entridadesesaidas.Cells["F1"].Value = txt_cod_cliente.Text + "-" + dc.EncryptString(txtRazaoSocial.Text);
                        entridadesesaidas.Cells["F1"].Style.Font.Bold = true;
                        // Convert.ToUInt64 drops leading zeros, and the custom format restores
                        // them: "01234567000189" becomes 1234567000189 and prints as
                        // "01.234.567/0001-89".
                        entridadesesaidas.Cells["H1"].Value = dc.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        entridadesesaidas.Cells["H1"].Style.Font.Bold = true;
                        // Rows 1 to 3 (title and headers) stay visible while scrolling, and data
                        // starts at row 4.
                        entridadesesaidas.View.FreezePanes(4, 1);
                        entridadesesaidas.Cells["A3:AG3"].AutoFilter = true;
                        var Totalcollum = 0;
                        string Nomedacollum = "";
                        int numeracaoNomedacollum = 0;
                        // Table row w goes to the letter from GetExcelColumnName(w) and to
                        // worksheet column w + 1, because EPPlus column numbers start at 1.
                        for (int w = 0; w < cust_plan_xml_ent_sai_sped_modelo65_com_venda_tributada.GetLength(0); ++w)
                        {
                            Nomedacollum = cust_plan_xml_ent_sai_sped_modelo65_com_venda_tributada[w, 0];
                            numeracaoNomedacollum = Convert.ToInt32(cust_plan_xml_ent_sai_sped_modelo65_com_venda_tributada[w, 1]);
                            string coldfg = GetExcelColumnName(Totalcollum);
                            entridadesesaidas.Cells[coldfg + "3"].Value = Nomedacollum;
                            entridadesesaidas.Cells[coldfg + "3"].Style.Font.Bold = true;
                            entridadesesaidas.Column(Totalcollum + 1).Width = numeracaoNomedacollum;
                            Totalcollum++;
                        }
                        linhha = 4;

                        Application.DoEvents();
                        #region colocando o contadesposação
                        List<string> listaletrasseraalfabeto = new List<string>();
                        // 500 precomputed column letters, "A" to "SF", indexed by the running
                        // counter iii.
                        for (int ii = 0; ii < 500; ii++) // Defina o número de letras geradas
                        {
                            listaletrasseraalfabeto.Add(GetExcelColumnName(ii));
                        }
                        #endregion
                        foreach (var item in lista_Historico_de_lancamentos_sped)
                        {
                            // Only entries whose data_entrada falls in the competence month count,
                            // compared by year and month.
                            if (new DateTime(item.data_entrada.Year, item.data_entrada.Month, 1) == new DateTime(dataInicio.Year, dataInicio.Month, 1))
                            {
                                try
                                {
                                    // TryGetValue throws on a null key. codigo_barra is null when
                                    // no 0200 line matched the item code.
                                    if (item.codigo_barra != null)
                                    {
                                        Acesso_dados.produto etp = null;
                                        if (lista_produto_Banco_por_EAN.TryGetValue(item.codigo_barra, out List<Acesso_dados.produto> produtos))
                                        {
                                            etp = produtos.FirstOrDefault();
                                        }
                                        if (etp != null)
                                        {
                                            try
                                            {
                                                // A row is written when the product's CFOP for this
                                                // barcode is "5102", the entry carries ICMS
                                                // (including the value 1 set by the "0001" pass),
                                                // and its own CFOP is neither "1101" nor "6101".
                                                if (etp.cfop == "5102" && item.valor_icms > 0 && item.cfop != "1101" && item.cfop != "6101")
                                                {
                                                    int iii = 0;
                                                    string cnpjempresa = "";
                                                    string Razao_empresa = "";
                                                    // The company's internal code and name come from the
                                                    // first listaEmpresas entry whose Cnpj equals the
                                                    // entry's cnpj_declarante. With no match, both cells
                                                    // stay empty.
                                                    foreach (var ents in dc.listaEmpresas)
                                                    {
                                                        if (ents.Cnpj == item.cnpj_declarante)
                                                        {
                                                            cnpjempresa = ents.id_sistema_interno.ToString();
                                                            Razao_empresa = ents.RazaoSocial;
                                                            break;
                                                        }
                                                    }
                                                    // iii walks the columns in the order of
                                                    // cust_plan_xml_ent_sai_sped_modelo65_com_venda_tributada.
                                                    // The seventh write, under "Item", is an empty
                                                    // string, so the following values stay under their
                                                    // own headers.
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.data_entrada.ToString("dd/MM/yyyy");
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = cnpjempresa;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = dc.EncryptString(item.cnpj_declarante);
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = dc.EncryptString(Razao_empresa);
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.cnpj_fornecedor;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.nome_fornecedor;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = "";
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.codigo_barra;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.unidade;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.ncm;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.cest;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.serie;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.numero;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.codigo_item;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.descricao;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.quantidade;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.cfop;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.cst;
                                                    // The product's CFOP, always "5102" on these rows,
                                                    // goes under "Nova CFOP".
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = etp.cfop;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.valor;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.baseCalculo;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.aliquota;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = item.valor_icms;
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = "Venda tributada";
                                                    entridadesesaidas.Cells[listaletrasseraalfabeto[iii++] + linhha.ToString()].Value = dc.EncryptString(item.chave);
                                                    linhha = linhha + 1;
                                                }
                                            }
                                            catch (Exception er)
                                            {
                                                string mensagem = "Erro: " + er.Message + "\r" + er.StackTrace;
                                                MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        #endregion
                        #region entridadesesaidas_tributada
                        entridadesesaidas_tributada.Cells["A1"].Value = "Empresa";
                        entridadesesaidas_tributada.Cells["A1"].Style.Font.Bold = true;
                        entridadesesaidas_tributada.Cells["C1"].Value = "Sistema ELVOTIA Contador";
                        entridadesesaidas_tributada.Cells["C1"].Style.Font.Bold = true;
                        entridadesesaidas_tributada.Cells["F1"].Value = txt_cod_cliente.Text + "-" + dc.EncryptString(txtRazaoSocial.Text);
                        entridadesesaidas_tributada.Cells["F1"].Style.Font.Bold = true;
                        entridadesesaidas_tributada.Cells["H1"].Value = dc.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        entridadesesaidas_tributada.Cells["H1"].Style.Font.Bold = true;
                        entridadesesaidas_tributada.View.FreezePanes(4, 1);
                        entridadesesaidas_tributada.Cells["A3:AG3"].AutoFilter = true;
                        Totalcollum = 0;
                        Nomedacollum = "";
                        numeracaoNomedacollum = 0;
                        // Same header pattern as above, using the 29-row table.
                        for (int w = 0; w < cust_plan_aproveitamento.GetLength(0); ++w)
                        {
                            Nomedacollum = cust_plan_aproveitamento[w, 0];
                            numeracaoNomedacollum = Convert.ToInt32(cust_plan_aproveitamento[w, 1]);
                            string coldfg = GetExcelColumnName(Totalcollum);
                            entridadesesaidas_tributada.Cells[coldfg + "3"].Value = Nomedacollum;
                            entridadesesaidas_tributada.Cells[coldfg + "3"].Style.Font.Bold = true;
                            entridadesesaidas_tributada.Column(Totalcollum + 1).Width = numeracaoNomedacollum;
                            Totalcollum++;
                        }
                        linhha = 4;
                        Application.DoEvents();
                        #region colocando o contadesposação
                        List<string> colunaseguintealfabetodnv = new List<string>();
                        for (int ii = 0; ii < 500; ii++) // Defina o número de letras geradas
                        {
                            colunaseguintealfabetodnv.Add(GetExcelColumnName(ii));
                        }
                        #endregion
                        // Sorted by emission date so rows come out in date order; the Entrada
                        // sheet repeats the same sort.
                        dc.lista_XML_planilha = dc.lista_XML_planilha.OrderBy(x => x.data_emissao).ToList();
                        foreach (var mov in dc.lista_XML_planilha)
                        {
                            Historico_de_lancamentos_sped sdp = null;
                            // The key is the XML cProd, matched against the SPED codigo_item.
                            if (lista_Historico_de_lancamentos_sped_por_EAN.TryGetValue(mov.cod_produto_xml, out List<Historico_de_lancamentos_sped> sdps))
                            {
                                List<Historico_de_lancamentos_sped> pss = sdps
                                .OrderByDescending(x => x.data_entrada)
                                .ToList();
                                // The window covers the 12 months up to the emission instant, and
                                // only its three newest entries count. With entries 2, 5 and 8
                                // months old, sdp is the newest of them that carries ICMS. An ICMS
                                // entry 10 months old behind those three is cut by Take(3), which
                                // leaves sdp null.
                                var datanovaemissaoprod = mov.data_emissao.AddMonths(-12);
                                List<Historico_de_lancamentos_sped> sdpsr = pss
                                .Where(x => x.data_entrada >= datanovaemissaoprod && x.data_entrada <= mov.data_emissao)
                                .OrderByDescending(x => x.data_entrada).Take(3).ToList();
                                if (sdpsr.Any(x => x.valor_icms > 0))
                                {
                                    sdp = sdpsr.Where(x => x.valor_icms > 0).OrderByDescending(x => x.data_entrada).First();
                                }
                            }
                            #region CÓDIGO DE BARRAS DEBITO ICMS
                            // First row kind: the sale carried no ICMS but a recent entry did. The
                            // row shows a debit at a fixed 17 percent of the item value, next to
                            // the entry's data.
                            if (sdp != null && mov.icms == 0)
                            {
                                try
                                {
                                    int iii = 0;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.data_emissao.ToString("dd/MM/yyyy");
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.cnpj_emitente);
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.razao);
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.nItem;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.codigo_barra;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.unidade;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.ncm;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cest;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.serie;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.numero;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cod_produto_xml;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.descricao;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.quantidade;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cfop;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cst;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.valor;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.base_icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.aliq_icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.valor;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = 17;
                                    // Rounded to cents: a value of 58.90 gives 10.013, written as
                                    // 10.01.
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = Math.Round((mov.valor * 17) / 100, 2);
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "Anular Crédito de ICMS";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.valor_icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.cfop;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.numero;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.data_entrada.ToString("dd/MM/yyyy");
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(sdp.chave);
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.chave);
                                    linhha = linhha + 1;
                                }
                                catch (Exception er)
                                {
                                    string mensagem = "Erro: " + er.Message + "\r" + er.StackTrace;
                                    MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion                        
                            #region Todas as mercadorias que não entraram com icms e verficar se o codigo de barra ta cadastrado no sistema
                            // Second row kind. sdp is reassigned only when the code has history;
                            // the list is newest first, so FirstOrDefault gives the newest entry
                            // dated no later than the emission.
                            if (lista_Historico_de_lancamentos_sped_por_EAN.TryGetValue(mov.cod_produto_xml, out List<Historico_de_lancamentos_sped> etps))
                            {
                                sdp = etps.FirstOrDefault(x => x.data_entrada <= mov.data_emissao);
                            }
                            // Applies when that entry exists and the sale carried ICMS. The row is
                            // written only if no entry of the code, at any date, carried ICMS.
                            if (sdp != null && mov.icms > 0)
                            {
                                try
                                {
                                    // sdp now becomes the newest entry regardless of date, and its
                                    // data fills the entry columns.
                                    sdp = etps.OrderByDescending(x => x.data_entrada).FirstOrDefault();
                                    List<Historico_de_lancamentos_sped> entradas_ordenadas = etps.OrderByDescending(x => x.data_entrada).ToList();
                                    bool entrou_com_icms = entradas_ordenadas.Any(x => x.valor_icms > 0);
                                    if (!entrou_com_icms)
                                    {
                                        int iii = 0;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.data_emissao.ToString("dd/MM/yyyy");
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.cnpj_emitente);
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.razao);
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.nItem;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.codigo_barra;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.unidade;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.ncm;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cest;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.serie;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.numero;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cod_produto_xml;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.descricao;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.quantidade;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cfop;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cst;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.valor;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.base_icms;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.aliq_icms;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.icms;
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "Anular Crédito de ICMS, imposto já recolhido pelo fornecedor";
                                        if (sdp != null)
                                        {
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.valor_icms;
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.cfop;
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.numero;
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = sdp.data_entrada.ToString("dd/MM/yyyy");
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(sdp.chave);
                                        }
                                        else
                                        {
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                            entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                        }
                                        entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.chave);
                                        linhha = linhha + 1;
                                    }
                                }
                                catch (Exception er)
                                {
                                    string mensagem = "Erro: " + er.Message + "\r" + er.StackTrace;
                                    MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion
                            #region Todas as mercadorias que não tem no sped
                            // Third row kind: a code with no SPED entry dated on or before the
                            // item date. When the code has no history at all, sdp keeps its value
                            // from the first kind, which is null in that case.
                            List<Historico_de_lancamentos_sped> eeqv = null;
                            if (lista_Historico_de_lancamentos_sped_por_EAN.TryGetValue(mov.cod_produto_xml, out eeqv))
                            {
                                // data_entrada equals data_emissao for these items, so this test
                                // matches the second kind's. Together with the first two kinds,
                                // this gives each XML item at most one row in this sheet.
                                sdp = eeqv.FirstOrDefault(x => x.data_entrada <= mov.data_entrada);
                            }
                            if (sdp == null)
                            {
                                try
                                {
                                    int iii = 0;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.data_emissao.ToString("dd/MM/yyyy");
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.cnpj_emitente);
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.razao);
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.nItem;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.codigo_barra;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.unidade;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.ncm;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cest;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.serie;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.numero;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cod_produto_xml;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.descricao;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.quantidade;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cfop;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.cst;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.valor;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.base_icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.aliq_icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = mov.icms;
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    // Written for items the SPED history does not cover, with all
                                    // entry columns left empty.
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "Colocar esse produto no sistema contábil";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = "";
                                    entridadesesaidas_tributada.Cells[colunaseguintealfabetodnv[iii++] + linhha.ToString()].Value = dc.EncryptString(mov.chave);
                                    linhha = linhha + 1;
                                }
                                catch (Exception er)
                                {
                                    string mensagem = "Erro: " + er.Message + "\r" + er.StackTrace;
                                    MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion
                        }

                        #endregion
                        #region EXEMPLO
                        exemplo.Cells["A1"].Value = "Empresa";
                        exemplo.Cells["A1"].Style.Font.Bold = true;
                        exemplo.Cells["C1"].Value = "Sistema ELVOTIA Contador";
                        exemplo.Cells["C1"].Style.Font.Bold = true;
                        exemplo.Cells["F1"].Value = txt_cod_cliente.Text + "-" + dc.EncryptString(txtRazaoSocial.Text);
                        exemplo.Cells["F1"].Style.Font.Bold = true;
                        exemplo.Cells["H1"].Value = dc.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        exemplo.Cells["H1"].Style.Font.Bold = true;
                        exemplo.View.FreezePanes(4, 1);
                        exemplo.Cells["A3:Y3"].AutoFilter = true;
                        Totalcollum = 0;
                        Nomedacollum = "";
                        numeracaoNomedacollum = 0;
                        // For each letter, the inner loop picks the table row whose index equals
                        // the column counter. Past the 20 rows nothing matches, so those columns
                        // get an empty title and the width 5 set at the end of the previous pass.
                        for (char coluna = 'A'; coluna <= 'Z'; coluna++)
                        {
                            int total_de_colunas = cust_entradas_e_saidas_do_SPED.GetLength(0);
                            for (int w = 0; w < total_de_colunas; w++)
                            {
                                if (Totalcollum == w)
                                {
                                    Nomedacollum = cust_entradas_e_saidas_do_SPED[w, 0];
                                    numeracaoNomedacollum = Convert.ToInt32(cust_entradas_e_saidas_do_SPED[w, 1]);
                                }
                            }
                            exemplo.Cells[coluna.ToString() + "3"].Value = Nomedacollum;
                            exemplo.Cells[coluna.ToString() + "3"].Style.Font.Bold = true;
                            exemplo.Column(Totalcollum + 1).Width = numeracaoNomedacollum;
                            Totalcollum++;
                            Nomedacollum = "";
                            numeracaoNomedacollum = 5;
                        }
                        linhha = 4;
                        // spd's list is re-sorted by data_entrada and stored back into spd.
                        spd.lista_Historico_de_lancamentos_sped = spd.lista_Historico_de_lancamentos_sped.OrderBy(x => x.data_entrada).ToList();
                        foreach (var var in spd.lista_Historico_de_lancamentos_sped)
                        {
                            char vag = 'A';
                            // The body ends with break, so it runs once per entry and writes
                            // columns A to T.
                            while (vag <= 'Z')
                            {
                                exemplo.Cells[vag.ToString() + linhha.ToString()].Style.Numberformat.Format = "dd/MM/yyyy";
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.referencia_mes.ToString("MM/yyyy");
                                exemplo.Cells[vag.ToString() + linhha.ToString()].Style.Numberformat.Format = "dd/MM/yyyy";
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.data_entrada.ToString("dd/MM/yyyy");
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.cnpj_fornecedor;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.ie_fornecedor;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.nome_fornecedor;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.numero;
                                long codigo_item = 0;
                                try
                                {
                                    // Numeric codes are written as numbers, so "000123" becomes
                                    // 123. A code such as "AB12" fails the conversion, stays 0 and
                                    // is written as text.
                                    codigo_item = Convert.ToInt64(var.codigo_item);
                                }
                                catch (Exception) { }
                                if (codigo_item > 0)
                                {
                                    exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = codigo_item;
                                }
                                else
                                {
                                    exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.codigo_item;
                                }
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.descricao;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.ncm;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.cest;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.cfop;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.cst;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.aliquota;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.valor;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.baseCalculo;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.valor_icms;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.codigo_barra;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.ibge_fornecedor;
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = var.cidade;
                                // This column goes through dc.EncryptString_falso, unlike the key
                                // columns of the other sheets.
                                exemplo.Cells[vag++.ToString() + linhha.ToString()].Value = dc.EncryptString_falso(var.chave);
                                linhha = linhha + 1;
                                break;
                            }
                        }
                        #endregion
                        #region entradas
                        entrada.Cells["A1"].Value = "Empresa";
                        entrada.Cells["A1"].Style.Font.Bold = true;
                        entrada.Cells["C1"].Value = "Sistema ELVOTIA Contador";
                        entrada.Cells["C1"].Style.Font.Bold = true;
                        entrada.Cells["F1"].Value = txt_cod_cliente.Text + "-" + dc.EncryptString(txtRazaoSocial.Text);
                        // In this sheet the header CNPJ goes through EncryptString without the
                        // mask, and F1 and H1 are not bold.
                        entrada.Cells["H1"].Value = dc.EncryptString(Cnpj_auditoria);
                        entrada.View.FreezePanes(4, 1);
                        entrada.Cells["A3:AG3"].AutoFilter = true;
                        Totalcollum = 0;
                        Nomedacollum = "";
                        numeracaoNomedacollum = 0;
                        for (int w = 0; w < cust_plan_xml_ent_sai_sped_modelo65.GetLength(0); ++w)
                        {
                            Nomedacollum = cust_plan_xml_ent_sai_sped_modelo65[w, 0];
                            numeracaoNomedacollum = Convert.ToInt32(cust_plan_xml_ent_sai_sped_modelo65[w, 1]);
                            string coldfg = GetExcelColumnName(Totalcollum);
                            entrada.Cells[coldfg + "3"].Value = Nomedacollum;
                            entrada.Cells[coldfg + "3"].Style.Font.Bold = true;
                            entrada.Column(Totalcollum + 1).Width = numeracaoNomedacollum;
                            Totalcollum++;
                        }
                        linhha = 4;
                        #region colocando o contadesposação
                        List<string> testeaa = new List<string>();

                        for (int ii = 0; ii < 500; ii++) // Defina o número de letras geradas
                        {
                            testeaa.Add(GetExcelColumnName(ii));
                        }
                        #endregion
                        dc.lista_XML_planilha = dc.lista_XML_planilha.OrderBy(x => x.data_emissao).ToList();
                        // Every model 65 item gets a row here, whatever its tax.
                        foreach (var mov in dc.lista_XML_planilha)
                        {
                            Acesso_dados.produto etp = null;
                            string cfop_nova = "";
                            string cfop_diferente = "";
                            // Only a barcode other than empty and "SEM GTIN" is looked up. The
                            // CFOP of the product with the lowest id_sistema becomes cfop_nova.
                            if (mov.codigo_barra != "" && mov.codigo_barra != "SEM GTIN")
                            {
                               // Verificar se o NfKey está presente no dicionário
                                if (lista_produto_Banco_por_EAN.TryGetValue(mov.codigo_barra, out List<Acesso_dados.produto> produtos))
                                {
                                    etp = produtos.FirstOrDefault();
                                    cfop_nova = etp.cfop;
                                }
                            }

                            // Without a product CFOP, the three newest SPED entries of the code
                            // within 12 months decide. Any such entry gives the label "CONDIÇÃO
                            // MAIS VANTAJOSA", replaced by "5102" when one of them has CST "000"
                            // or "00". With no such entries, cfop_nova stays empty.
                            if (cfop_nova == "")
                            {
                                if (lista_Historico_de_lancamentos_sped_por_EAN.TryGetValue(mov.cod_produto_xml, out List<Historico_de_lancamentos_sped> sdps))
                                {
                                    List<Historico_de_lancamentos_sped> pss = sdps
                                    .OrderByDescending(x => x.data_entrada)
                                    .ToList();
                                    var datanovaemissaoprod = mov.data_emissao.AddMonths(-12);
                                    List<Historico_de_lancamentos_sped> sdpsr = pss
                                    .Where(x => x.data_entrada >= datanovaemissaoprod && x.data_entrada <= mov.data_emissao)
                                    .OrderByDescending(x => x.data_entrada).Take(3).ToList();
                                    if (sdpsr != null && sdpsr.Count() > 0)
                                    {
                                        cfop_nova = "CONDIÇÃO MAIS VANTAJOSA";
                                        foreach (var pta in sdpsr)
                                        {
                                            if (pta.cst == "000" || pta.cst == "00" || pta.cst == "000")
                                            {
                                                cfop_nova = "5102";
                                            }
                                        }
                                    }
                                }
                            }
                            try
                            {
                                int ii = 0;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.data_emissao.ToString("dd/MM/yyyy");
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.situacao;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.operacao;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = dc.EncryptString(mov.cnpj_referencia);
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = dc.EncryptString(mov.cnpj_emitente);
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = dc.EncryptString(mov.razao);
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.uf;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.modelo;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.nItem;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.codigo_barra;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.unidade;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.ncm;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.cest;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.cst;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.serie;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.numero;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.cod_produto_xml;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.descricao;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.quantidade;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.cfop;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = cfop_nova;
                                // Compares the XML CFOP printed as a number with cfop_nova: 5102
                                // prints "5102" and matches "5102". The label or an empty
                                // cfop_nova never matches, so those rows are marked "sim".
                                if (mov.cfop.ToString() != cfop_nova)
                                {
                                    cfop_diferente = "sim";
                                }
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.valor;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.base_icms;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.icms;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.aliq_icms;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.total;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.cst_pis_cofins;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.base_PIS;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.aliq_PIS;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.vPIS;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.aliq_COFINS;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = mov.vCOFINS;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = cfop_diferente;
                                entrada.Cells[testeaa[ii++] + linhha.ToString()].Value = dc.EncryptString(mov.chave);
                                linhha = linhha + 1;
                            }
                            catch (Exception er)
                            {
                                string mensagem = "Erro: " + er.Message + "\r" + er.StackTrace;
                                MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        #endregion
                        // All four sheets open at 70 percent zoom.
                        entridadesesaidas.View.ZoomScale = 70;
                        entridadesesaidas_tributada.View.ZoomScale = 70;
                        exemplo.View.ZoomScale = 70;
                        entrada.View.ZoomScale = 70;
                        // SaveAs writes the whole package at once, so nothing reaches disk if an
                        // earlier step threw out of the using block.
                        excelPackage.SaveAs(new FileInfo(nomedoarquivo));
                        try
                        {
                            // Opens the saved file with the program associated with .xlsx. A
                            // failure to open is ignored, since the file is already saved.
                            Process.Start(nomedoarquivo);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception er)
                {
                    // Any exception that escapes the sheet blocks ends the workbook without saving
                    // and is shown with its stack trace.
                    string mensagem = "Erro: " + er.Message + "\r" + er.StackTrace;
                    MessageBox.Show(mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
            #endregion
        }
        #region excle
        /// <summary>
        /// Converts a zero-based index to Excel letters in bijective base 26: each step takes idx %
        /// 26 as the next letter from the right and continues with idx / 26 - 1. For 27, 27 % 26 =
        /// 1 gives "B" and idx becomes 0, which gives "A", so the result is "AB". 0 gives "A", 25
        /// "Z" and 26 "AA"; a negative index returns an empty string.
        /// </summary>
        string GetExcelColumnName(int idx)
        {
            string str = string.Empty;
            while (idx >= 0)
            {
                str = (char)(idx % 26 + 65) + str;
                idx = (idx / 26) - 1;
            }
            return str;
        }
        /// <summary>
        /// Clears both path boxes, so a new company code requires picking the files again.
        /// </summary>
        public void Limpar()
        {
            txt_sped.Text = "";
            txt_modelo55.Text = "";
        }
        /// <summary>
        /// Runs on every keystroke. Each change clears the name and both paths, then looks up the
        /// company again.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, EventArgs e)
        {
            txtRazaoSocial.Text = "";
            Limpar();
            BuscarEmpresa_com_lancamento();
        }
        /// <summary>
        /// Disables Processar, then looks for the company whose internal id prints exactly as the
        /// typed code: "12" matches id 12, while "012" does not. Processar is enabled only for a
        /// 14-character CNPJ, and Cnpj_auditoria is not reset when no company matches.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {
            txtRazaoSocial.Text = "";
            btn_Processar.Enabled = false;
            dc.SelecionarTodasEmpresas();
            foreach (var empresa in dc.listaEmpresas)
            {
                if (txt_cod_cliente.Text == empresa.id_sistema_interno.ToString())
                {
                    txtRazaoSocial.Text = dc.EncryptString(empresa.RazaoSocial);
                    if (empresa.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = empresa.Cnpj;
                        btn_Processar.Enabled = true;
                        // The masked CNPJ is written back into this listaEmpresas entry.
                        // Comparisons against that entry's Cnpj see the masked form until the list
                        // is reloaded.
                        empresa.Cnpj = Convert.ToUInt64(empresa.Cnpj).ToString(@"00\.000\.000\/0000\-00");
                    }
                    break;
                }
            }

        }
        /// <summary>
        /// Yes opens a file picker and No a folder picker for the SPED path. A chosen path fills
        /// txt_sped and is loaded at once through listar_arquivos_sped.
        /// </summary>
        private void ver_icon(object sender, EventArgs e)
        {
            string senhamanager = dc.EncryptString("elvotia");
            DialogResult result = System.Windows.Forms.MessageBox.Show("Selecione uma pasta?", "Informativo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                txt_sped.Text = "";
                // With Multiselect off, FileNames holds at most one name, and the box was cleared
                // first, so the text becomes that single path.
                folder_icon_sped.Multiselect = false;
                folder_icon_sped.Title = "Indique aonde está o arquivo";
                folder_icon_sped.CheckFileExists = true;
                folder_icon_sped.CheckPathExists = true;
                folder_icon_sped.FilterIndex = 2;
                folder_icon_sped.RestoreDirectory = true;
                folder_icon_sped.ReadOnlyChecked = true;
                folder_icon_sped.ShowReadOnly = true;
                DialogResult result1 = folder_icon_sped.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    foreach (var arquivo in folder_icon_sped.FileNames)
                    {
                        txt_sped.Text = txt_sped.Text + arquivo;
                    }
                }
                // The box is masked with '*' whenever dc.EncryptString returns something other
                // than the literal it was given.
                if (senhamanager != "elvotia")
                {
                    txt_sped.PasswordChar = '*';
                }
            }
            else
            {
                txt_sped.Text = "";
                DialogResult result1 = pesquisApasta_icon_sped.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    txt_sped.Text = txt_sped.Text + pesquisApasta_icon_sped.SelectedPath;
                }
                if (senhamanager != "elvotia")
                {
                    txt_sped.PasswordChar = '*';
                }
            }
            // A cancelled dialog leaves the box empty, so nothing is loaded.
            if (txt_sped.Text != "")
            {

                listar_arquivos_sped();

            }
        }
        /// <summary>
        /// Loads the chosen SPED files into spd for the SPED sheet and records each file's period
        /// and CNPJ. It also clears the form's own history list, so each new SPED selection starts
        /// the comparison data afresh.
        /// </summary>
        public void listar_arquivos_sped()
        {
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = this.MdiParent;
            informacoes.Text = "Atualizando Listagem de MDFE";
            informacoes.Show();
            Application.DoEvents();
            dc.lista_lista_de_arquivos_sped.Clear();
            spd.lista_Historico_de_lancamentos_sped.Clear();
            lista_Historico_de_lancamentos_sped.Clear();
            string caminho_arquivo_sped_fiscal = txt_sped.Text;
            if (Directory.Exists(caminho_arquivo_sped_fiscal))
            {
                DirectoryInfo dinfo = new DirectoryInfo(caminho_arquivo_sped_fiscal);
                FileInfo[] Files = dinfo.GetFiles("*SPED_FISCAL*.txt", SearchOption.AllDirectories);
                foreach (FileInfo file in Files)
                {
                    lerSped(file.FullName);
                }
            }
            else if (File.Exists(caminho_arquivo_sped_fiscal))
            {
                lerSped(caminho_arquivo_sped_fiscal);
            }
            // Closes the open form found under the name "FrmInformacoes". With several such forms
            // open, the one closed need not be the window opened above.
            FrmInformacoes frmd2 = Application.OpenForms["FrmInformacoes"] as FrmInformacoes;
            if (frmd2 != null)
            {
                frmd2.Close();
            }
        }
        /// <summary>
        /// Records the period and CNPJ of one SPED file in dc.lista_lista_de_arquivos_sped, then
        /// hands the file to spd.ImportacaoSpedFiscal with "sim".
        /// </summary>
        public void lerSped(string caminho)
        {
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            string[] contents = line.Split('|');
                            if (contents.Length < 4) continue;
                            string bloco = contents[1];
                            if (bloco == "0000")
                            {
                                // Positions 4, 5 and 7 of the 0000 line give the period start, the
                                // period end and the CNPJ.
                                DateTime dataapuracaoinicial = DateTime.ParseExact(contents[4], "ddMMyyyy", null);
                                DateTime dataapuracaofim = DateTime.ParseExact(contents[5], "ddMMyyyy", null);
                                Acesso_dados.lista_de_arquivos_sped mdf = new Acesso_dados.lista_de_arquivos_sped();
                                mdf.datainicial = dataapuracaoinicial;
                                mdf.datafinal = dataapuracaofim;
                                mdf.cnpj = contents[7];
                                mdf.caminho = caminho;
                                dc.lista_lista_de_arquivos_sped.Add(mdf);
                            }
                            // The loop stops at the first line with at least four fields, so a
                            // file whose first such line is not 0000 records nothing here.
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Called after the try, so a file whose 0000 line failed to parse is still
                // imported by spd.
                spd.ImportacaoSpedFiscal(caminho, "sim");
            }
        }

        /// <summary>
        /// Processar: starts the timer form, runs the import and the workbook, stops the timer,
        /// then offers to insert the missing products.
        /// </summary>
        private void ver_icon1(object sender, EventArgs e)
        {
            FrmTempo_de_processamento frm = new FrmTempo_de_processamento();
            frm.MdiParent = this.MdiParent;
            frm.ProcessamentoIniciar();
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = this.MdiParent;
            informacoes.Show();
            informacoes.Close();
            // Runs synchronously on the UI thread, so the timer's start and stop bracket the whole
            // run.
            Importar_sped_fiscal_e_comparar_a_tributacao_de_entrada_com_a_saida_e_tambem_com_o_do_cadastro();
            frm.ProcessamentoParar();
            frm.Show();
            // The insert reads dc.lista_XML_planilha as this run left it, so it must follow the
            // workbook step.
            DialogResult result = System.Windows.Forms.MessageBox.Show("Deseja Adicionar os produtos que não existem na tributação ELVOTIA ?", "Informativo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                FrmInformacoes frm2e = new FrmInformacoes();
                frm2e.MdiParent = this.MdiParent;
                frm2e.Show();
                Importar_produtos_que_nao_tem_base_ELVOTIA();
                frm2e.Close();
                MessageBox.Show("Produtos adicionados com sucesso", "Informativo");
            }
        }
        /// <summary>
        /// Same choice as the SPED picker, but for the XML path. Nothing is loaded here;
        /// LerArquivosXmlNFeModelo55 later treats the text as a folder to search.
        /// </summary>
        private void ver_icon2(object sender, EventArgs e)
        {
            string senhamanager = dc.EncryptString("elvotia");
            DialogResult result = System.Windows.Forms.MessageBox.Show("Selecione uma pasta?", "Informativo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                txt_modelo55.Text = "";
                folder_icon_modelo55.Multiselect = false;
                folder_icon_modelo55.Title = "Indique aonde está o arquivo";
                folder_icon_modelo55.CheckFileExists = true;
                folder_icon_modelo55.CheckPathExists = true;
                folder_icon_modelo55.FilterIndex = 2;
                folder_icon_modelo55.RestoreDirectory = true;
                folder_icon_modelo55.ReadOnlyChecked = true;
                folder_icon_modelo55.ShowReadOnly = true;
                DialogResult result1 = folder_icon_modelo55.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    foreach (var arquivo in folder_icon_modelo55.FileNames)
                    {
                        txt_modelo55.Text = txt_modelo55.Text + arquivo;
                    }
                }
                if (senhamanager != "elvotia")
                {
                    txt_modelo55.PasswordChar = '*';
                }
            }
            else
            {
                txt_modelo55.Text = "";
                DialogResult result1 = pesquisApasta_icon_modelo55.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    txt_modelo55.Text = txt_modelo55.Text + pesquisApasta_icon_modelo55.SelectedPath;
                }
                if (senhamanager != "elvotia")
                {
                    txt_modelo55.PasswordChar = '*';
                }
            }
        }
        /// <summary>
        /// Inserts one product row for each distinct model 65 barcode of the last XML read. NCM,
        /// CEST, description, CFOP, CST and rate come from the sale item.
        /// </summary>
        public void Importar_produtos_que_nao_tem_base_ELVOTIA()
        {
            // dc.lista_produto is emptied and reused as the insert batch, so the existence test
            // below checks only the products added in this batch.
            dc.lista_produto.Clear();
            Acesso_dados.produto etp = new Acesso_dados.produto();
            // Keeps the first item of each raw barcode and stores the reduced list back into
            // dc.lista_XML_planilha, where later steps of the form read it.
            dc.lista_XML_planilha = dc.lista_XML_planilha.GroupBy(x => x.codigo_barra).Select(x => x.First()).ToList();
            foreach (var mov in dc.lista_XML_planilha)
            {
                if (mov.modelo == 65)
                {
                    // Skips "SEM GTIN" and barcodes of four characters or fewer, measured before
                    // the zeros are trimmed.
                    if (mov.codigo_barra != "SEM GTIN" && mov.codigo_barra.Length > 4)
                    {
                        // Leading zeros are trimmed, so "0012345" and "12345" both become "12345"
                        // and only the first of them is added.
                        string codigo_barras_limpo = mov.codigo_barra.TrimStart(new char[] { '0' });
                        bool produto_nao_existe = dc.lista_produto.Any(x => x.cEAN == codigo_barras_limpo);
                        if (produto_nao_existe == false)
                        {
                            etp = new Acesso_dados.produto();
                            etp.cEAN = codigo_barras_limpo;
                            etp.ncm = mov.ncm;
                            etp.cest = mov.cest;
                            // Leading '*' characters are trimmed first and '.' characters second:
                            // "**.ABC" becomes "ABC", while "*.*ABC" stops at "*ABC".
                            string descricaorode = mov.descricao.TrimStart(new char[] { '*' }).TrimStart(new char[] { '.' });
                            etp.descricao = descricaorode;
                            // The double CFOP prints without decimals, so 5102 becomes "5102".
                            etp.cfop = mov.cfop.ToString();
                            etp.cst = mov.cst;
                            etp.aliquota = mov.aliq_icms;
                            etp.data_inicial = DateTime.Today;
                            // Adding the difference between the constant year and today's year
                            // keeps today's day and month and moves the year to that constant.
                            // AddYears turns a leap day into the last day of February when the
                            // target year is not a leap year.
                            etp.data_final = DateTime.Today.AddYears(2100 - DateTime.Today.Year);
                            etp.auditado = "nao";
                            dc.lista_produto.Add(etp);
                        }
                    }
                }
            }
            // Inserts only when the batch holds at least one product.
            if (dc.lista_produto.Count() > 0)
            {
                dc.Inserir_Produto_Banco(dc.lista_produto);
            }
        }
        #endregion
    }
}
