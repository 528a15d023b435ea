/*
 * Builds an Excel workbook of NF-e item lines, cross-checked against a SPED Fiscal file. A company
 * code sets the audited CNPJ and enables conversion; one box names SPED text files, another a
 * folder of NF-e XML files. Conversion lists SPED periods for the user to pick, loads the chosen
 * file's C100 notes into a shared list, then parses every XML in parallel into item rows kept only
 * when emitter or recipient CNPJ matches. Each row takes dates, situation and operation from the
 * SPED note with its key, which then leaves that list; the leftover notes fill a second sheet.
 * Extrair separately unpacks archives and renames XML files by key.
 */
using A;
using BarcodeLib;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using UglyToad.PdfPig.Tokens;
using static LorveRen.W_classes.Acesso_dados;
using static LorveRen.W_classes.Leitura_de_tabelas_sefaz_es;
using static LorveRen.W_classes.Leitura_dos_arquivos_LFD;
using static LorveRen.W_classes.Leitura_dos_SPEDs;
using static LorveRen.W_classes.minhareceita;
using static LorveRen.W_classes.Tabela_IPI;
namespace LorveRen.Integrações
{
    public class FrmConverter_XML_para_Planilha : Form
    {
        /// <summary>
        /// Shared store for a run: it holds the SPED period list, the parsed XML items, the
        /// spreadsheet rows and the company list, and its EncryptString call wraps the names, CNPJs
        /// and keys written to the screen and workbook. Each conversion clears the lists it fills
        /// before reading.
        /// </summary>
        private LorveRen.W_classes.Acesso_dados Acesso = new LorveRen.W_classes.Acesso_dados();
        private LorveRen.W_classes.Classe_NFE classe_NFE = new LorveRen.W_classes.Classe_NFE();
        private LorveRen.W_classes.Monitor_de_XML monitor_de_XML = new LorveRen.W_classes.Monitor_de_XML();
        private A.G auxiliar = new A.G();
        private LorveRen.W_classes.Leitura_de_tabelas_sefaz_es leitura_de_tabelas_sefaz_es = new LorveRen.W_classes.Leitura_de_tabelas_sefaz_es();

        /// <summary>
        /// Folder prefix for the saved workbook, filled in Form1_Load. It is joined to the file
        /// name by plain concatenation, so it has to end with a path separator to name a folder; an
        /// empty value saves the file relative to the working directory.
        /// </summary>
        public string local = "";
        /// <summary>
        /// Fourteen-digit CNPJ of the selected company, set only by BuscarEmpresa_com_lancamento.
        /// The SPED note reader abandons a file whose 0000 record carries another CNPJ in field 7,
        /// the XML parser keeps items only when emitter or recipient equals it, and the report
        /// formats it with Convert.ToUInt64, so it must hold digits when the workbook is written.
        /// </summary>
        public string Cnpj_auditoria = "";
        public string periodo = "";
        /// <summary>
        /// True only while Btn_converterXML_click runs the conversion; Relatorio_excel_XML opens
        /// the saved file only when it is set, so calls made from elsewhere just save the workbook.
        /// </summary>
        public bool abrir_planilha = false;
        /// <summary>
        /// Folder of the last SPED file picked in the file dialog, reused as that dialog's starting
        /// folder; while empty, the dialog starts at C:\.
        /// </summary>
        private string Caminho_dos_arquivos = "";
        /// <summary>
        /// Same role as Caminho_dos_arquivos, for the file dialog of the XML box.
        /// </summary>
        private string Caminho_dos_arquivos_evento = "";
        private string Caminho_dos_arquivos_xml = "";
        /// <summary>
        /// Text log appended by Extrair, one line per archive seen; the conversion button resets it
        /// to empty.
        /// </summary>
        public string Lista_de_log_de_compesacao = "";
        /// <summary>
        /// Period chosen in the date dialog. Both start at the constructor's default date and stay
        /// there unless the dialog is confirmed, so a run with one SPED file or none prints those
        /// default dates in cell C2 of the XML sheet.
        /// </summary>
        public DateTime Data_Inicial_selecao = new DateTime(2000, 1, 1);
        public DateTime Data_Final_selecao = new DateTime(2000, 1, 1);

        /// <summary>
        /// Title and width of each XML-sheet column, in sheet order; widths are strings read with
        /// Convert.ToInt32. Rows from 4 onward are written from the valores array in
        /// Relatorio_excel_XML, so both must keep the same 45 entries in the same order, or values
        /// land under the wrong headings. The last column, index 44, is AS, matching the A3:AS3
        /// filter.
        /// </summary>
        private string[,] colunas_planilha_xml = new string[,]
        {
            { "Data Emissão", "12" },
            { "Data Entrada", "12" },
            { "Situação", "30" },
            { "Operação", "12" },
            { "CNPJ Referência", "20" },
            { "CNPJ Emitente", "20" },
            { "Razão Social", "45" },
            { "Inscrição Estadual", "16" },
            { "UF", "8" },
            { "Modelo", "8" },
            { "Item", "8" },
            { "Código de Barras", "20" },
            { "Unidade", "8" },
            { "NCM", "12" },
            { "CEST", "12" },
            { "CST", "12" },
            { "Série", "10" },
            { "Número", "10" },
            { "Código Produto", "18" },
            { "Descrição", "55" },
            { "Quantidade", "14" },
            { "CFOP", "8" },
            { "Valor", "13" },
            { "Base ICMS", "13" },
            { "ICMS", "13" },
            { "Alíquota ICMS", "13" },
            { "ICMS ST", "13" },
            { "FCP", "13" },
            { "FCP ST", "13" },
            { "IPI", "13" },
            { "Frete", "13" },
            { "Seguro", "13" },
            { "Outras", "13" },
            { "Desconto", "13" },
            { "Total", "13" },
            { "Alíquota SN", "13" },
            { "Crédito ICMS SN", "13" },
            { "CST PIS/COFINS", "12" },
            { "Alíquota PIS", "13" },
            { "Base PIS", "13" },
            { "PIS", "13" },
            { "Alíquota COFINS", "13" },
            { "Base COFINS", "13" },
            { "COFINS", "13" },
            { "Chave", "50" }
        };

        /// <summary>
        /// Headings and widths for columns A to D of the SPED sheet, matching the entry date,
        /// number, model and key written for each leftover note.
        /// </summary>
        private string[,] colunas_planilha_sped = new string[,]
        {
            { "Entrada", "14" },
            { "Número", "30" },
            { "Modelo", "30" },
            { "Chave", "47" }
        };

        public FrmConverter_XML_para_Planilha()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the output folder prefix once, when the form opens; the value is not read again
        /// during the form's life.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            A.Cr_local cr_Local = new A.Cr_local();
            local = cr_Local.Pegar_local();

        }
        /// <summary>
        /// Fills the SPED box. Answering Yes opens a single-file dialog and stores the chosen file;
        /// No opens a folder dialog and stores the folder, whose .txt files are then searched
        /// recursively by listar_arquivos_sped. The box is emptied first, so cancelling either
        /// dialog leaves it blank.
        /// </summary>
        private void btn_xml_Click(object sender, EventArgs e)
        {
            // The result is compared with the plain input below: if EncryptString returns anything
            // other than "teste", the box is switched to show asterisks in place of its text.
            var descriptografia = Acesso.EncryptString("teste");
            if (MessageBox.Show("Quer somente mudar o caminho da pasta de arquivos ?","Pergunta",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.Yes)
            {
                txt_speds_atual.Text = "";
                // Multiselect is off, so the loop below appends exactly one name; with it on,
                // names would be joined with no separator.
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = "Procura de arquivos Xml";
                openFileDialog1.InitialDirectory = string.IsNullOrEmpty(Caminho_dos_arquivos) ? @"C:\" : Caminho_dos_arquivos;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;

                DialogResult _dialogResult = openFileDialog1.ShowDialog();
                if (_dialogResult == DialogResult.OK)
                {
                    foreach (String file in openFileDialog1.FileNames)
                    {
                        txt_speds_atual.Text = txt_speds_atual.Text + file;
                    }
                    Caminho_dos_arquivos = Path.GetDirectoryName(openFileDialog1.FileName);
                }
                if (descriptografia != "teste")
                {
                    txt_speds_atual.PasswordChar = '*';
                }
            }
            else
            {
                txt_speds_atual.Text = "";

                DialogResult _dialogResult = folderBrowserDialog1.ShowDialog();

                if (_dialogResult == DialogResult.OK)
                {
                    txt_speds_atual.Text = txt_speds_atual.Text + folderBrowserDialog1.SelectedPath;
                }
                if (descriptografia != "teste")
                    txt_speds_atual.PasswordChar = '*';
            }

        }


        /// <summary>
        /// Same flow as btn_xml_Click for the XML box, with its own dialogs and remembered folder.
        /// Leitura_dos_arquivos reads XML only when this box names an existing folder, so a single
        /// file chosen through the Yes branch produces no XML rows.
        /// </summary>
        private void btn_xml_evento_Click(object sender, EventArgs e)
        {
            var descriptografia = Acesso.EncryptString("teste");
            if (MessageBox.Show("Quer somente mudar o caminho da pasta de arquivos ?", "Pergunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txt_xml.Text = "";
                openFileDialog2.Multiselect = false;
                openFileDialog2.Title = "Procura de arquivos Xml";
                openFileDialog2.InitialDirectory = string.IsNullOrEmpty(Caminho_dos_arquivos_evento) ? @"C:\" : Caminho_dos_arquivos_evento;
                openFileDialog2.CheckFileExists = true;
                openFileDialog2.CheckPathExists = true;
                openFileDialog2.FilterIndex = 2;
                openFileDialog2.ReadOnlyChecked = true;
                openFileDialog2.ShowReadOnly = true;

                DialogResult _dialogResult = openFileDialog2.ShowDialog();
                if (_dialogResult == DialogResult.OK)
                {
                    foreach (String file in openFileDialog2.FileNames)
                    {
                        txt_xml.Text = txt_xml.Text + file;
                    }
                    Caminho_dos_arquivos_evento = Path.GetDirectoryName(openFileDialog2.FileName);
                }
                if (descriptografia != "teste")
                {
                    txt_xml.PasswordChar = '*';
                }
            }
            else
            {
                txt_xml.Text = "";

                DialogResult _dialogResult = folderBrowserDialog2.ShowDialog();

                if (_dialogResult == DialogResult.OK)
                {
                    txt_xml.Text = txt_xml.Text + folderBrowserDialog2.SelectedPath;
                }
                if (descriptografia != "teste")
                    txt_xml.PasswordChar = '*';
            }

        }

        /// <summary>
        /// Runs a full conversion. The SPED list and the period are reset, SPED files are listed,
        /// and a period is chosen: with two or more files the user confirms dates in FrmData,
        /// otherwise the only file, if any, is used. The work then runs on the UI thread between
        /// the start and stop calls of the timing form, with an information form shown while it
        /// lasts.
        /// </summary>
        private void Btn_converterXML_click(object sender, EventArgs e)
        {
            bool auditar_lancamentos = false;
            Lista_de_log_de_compesacao = "";
            // The period list lives on Acesso and lerSped only adds to it, so without this clear,
            // entries would pile up across runs and the same file could be offered twice.
            Acesso.lista_lista_de_arquivos_sped.Clear();
            Data_Inicial_selecao = new DateTime(2000, 1, 1);
            Data_Final_selecao = new DateTime(2000, 1, 1);


            FrmData frmData = new FrmData();
            frmData.MdiParent = null;

            string caminho_arquivo_reprocessar = "";

            // Besides filling the period list, this reads every SPED file's C100 notes; since each
            // read clears the note list, only the last file's notes are kept until the chosen file
            // is read again.
            listar_arquivos_sped();
            if (Acesso.lista_lista_de_arquivos_sped.Count > 1)
            {
                // Only the first element of the descending sort is used, so the dialog opens with
                // the period whose end date is latest, and that file is processed if the dialog is
                // cancelled or its dates match no listed period.
                foreach (var item in Acesso.lista_lista_de_arquivos_sped.OrderByDescending(p =>p.datafinal).ToList())
                {
                    frmData.DataInicial2 = item.datainicial;
                    frmData.DataFinal2 = item.datafinal;
                    caminho_arquivo_reprocessar = item.caminho;
                    break;
                }

                // Cancelling leaves the selected period at its defaults, so C2 of the report shows
                // the default dates while the latest file is still processed.
                if (frmData.ShowDialog() == DialogResult.OK)
                {
                    Data_Inicial_selecao = frmData.DataInicial2;
                    Data_Final_selecao = frmData.DataFinal2;
                    foreach (var item in Acesso.lista_lista_de_arquivos_sped)
                    {

                        // A file is chosen only when both dates match exactly; if two files share
                        // a period, the one listed first wins.
                        if ((Data_Inicial_selecao == item.datainicial) && (Data_Final_selecao == item.datafinal))
                        {
                            caminho_arquivo_reprocessar = item.caminho;
                            break;
                        }
                    }
                }
            }
            else
            {                
                // With one file this takes it; with none, caminho_arquivo_reprocessar stays empty,
                // no SPED file is reread and the note list keeps its current contents.
                foreach (var item in Acesso.lista_lista_de_arquivos_sped)
                {
                    frmData.DataInicial2 = item.datainicial;
                    frmData.DataFinal2 = item.datafinal;
                    caminho_arquivo_reprocessar = item.caminho;
                }
            }
            // The information form is open only while the synchronous work below runs and is
            // closed at the end.
            FrmInformacoes frminformacoes = new FrmInformacoes();
            frminformacoes.MdiParent = this.MdiParent;
            frminformacoes.Show();


            // ProcessamentoIniciar and ProcessamentoParar bracket the conversion; the timing form
            // is shown only after the work ends.
            FrmTempo_de_processamento frmTempo_De_Processamento = new FrmTempo_de_processamento();
            frmTempo_De_Processamento.MdiParent = this.MdiParent;
            frmTempo_De_Processamento.ProcessamentoIniciar();
            // Set just around the conversion so the finished workbook is opened, then cleared so
            // later report calls only save.
            abrir_planilha = true;
            Leitura_dos_arquivos(caminho_arquivo_reprocessar, auditar_lancamentos);

            abrir_planilha = false;
            frmTempo_De_Processamento.ProcessamentoParar();
            frmTempo_De_Processamento.Show();
            frminformacoes.Close();
        }

        /// <summary>
        /// Rereads the chosen SPED file's notes and then parses the XML folder. The SPED step has
        /// to come first: LerArquivosXmlNFeModelo55 builds its key lookup from the note list on
        /// entry, and the SPED sheet lists what is left after matching.
        /// </summary>
        public void Leitura_dos_arquivos(string caminho_arquivo_reprocessar, bool auditar_lancamentos)
        {
            var caminho = txt_speds_atual.Text;

            if (Directory.Exists(caminho))
            {
                DirectoryInfo d_nitro_patroles = new DirectoryInfo(caminho);
                FileInfo[] Files_nitro_patroles = d_nitro_patroles.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file_nitro_patroles in Files_nitro_patroles)
                {

                }
            }
            else if (File.Exists(caminho))
            {

            }
            // lancadas_do_sped_fiscal clears the note list, so this leaves exactly the chosen
            // file's C100 notes, replacing those of whichever file listar_arquivos_sped read last.
            if (File.Exists(caminho_arquivo_reprocessar))
            {
                lancadas_do_sped_fiscal(caminho_arquivo_reprocessar);
            }
            var caminho_xml = txt_xml.Text;
            if (Directory.Exists(caminho_xml))
            {
                LerArquivosXmlNFeModelo55(caminho_xml, false);
            }
        }

        /// <summary>
        /// Lists SPED files from the SPED box, which may be a folder, searched recursively for .txt
        /// files, or a single file. Each file adds its period through lerSped and also has all its
        /// notes read, so a folder of several files costs a full read of each.
        /// </summary>
        public void listar_arquivos_sped()
        {
            var caminho = txt_speds_atual.Text;

            if (Directory.Exists(caminho))
            {
                DirectoryInfo d = new DirectoryInfo(caminho);
                FileInfo[] Files = d.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file in Files)
                {
                    lerSped(file.FullName);
                    lancadas_do_sped_fiscal(file.FullName);
                }
            }
            else if (File.Exists(caminho))
            {
                lerSped(caminho);
                lancadas_do_sped_fiscal(caminho);
            }

        }

        /// <summary>
        /// Adds one period entry for a SPED file from its 0000 record. Only the first line with at
        /// least four pipe-separated fields is examined, so an entry is made only when that line is
        /// the 0000 record; any read or parse error is swallowed and the file is simply not listed.
        /// </summary>
        public void lerSped(string caminho)
        {
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // SPED lines begin with a pipe, so the split leaves an empty field 0
                            // and the record code in field 1; for example "|0000|..." gives
                            // Linhas[1] equal to "0000".
                            string[] Linhas = line.Split('|');

                            if (Linhas.Length >= 4)
                            {
                                string reg = Linhas[1];
                                if (reg == "0000")
                                {

                                    // Fields 4 and 5 are the period dates in ddMMyyyy form;
                                    // another layout throws and the catch drops the file. A 0000
                                    // line with fewer than ten fields throws on Linhas[9] and is
                                    // dropped the same way.
                                    DateTime datainicial = DateTime.ParseExact(Linhas[4], "ddMMyyyy", null);
                                    DateTime datafinal = DateTime.ParseExact(Linhas[5], "ddMMyyyy", null);
                                    lista_de_arquivos_sped _add_lista = new lista_de_arquivos_sped();
                                    _add_lista.datainicial = datainicial;
                                    _add_lista.datafinal = datafinal;
                                    _add_lista.cnpj = Linhas[9];
                                    _add_lista.caminho = caminho;
                                    Acesso.lista_lista_de_arquivos_sped.Add(_add_lista);


                                }
                                break;
                            }

                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }

        }

        /// <summary>
        /// Notes from the C100 records of the last SPED file read. LerArquivosXmlNFeModelo55
        /// removes each note whose key matches an XML item, and Relatorio_excel_XML writes what
        /// remains to the SPED sheet, so after a run it holds the SPED notes with no matching XML
        /// item.
        /// </summary>
        private List<notas_lancadas_do_sped_fiscal> notas_lancadas_SPED_AUDITADO = new List<notas_lancadas_do_sped_fiscal>();

        /// <summary>
        /// Loads the C100 notes of one SPED file into notas_lancadas_SPED_AUDITADO, replacing what
        /// it held. Unlike lerSped it has no catch, so a bad date or a short C100 line ends the
        /// conversion with an exception.
        /// </summary>
        public void lancadas_do_sped_fiscal(string caminho)
        {
            notas_lancadas_SPED_AUDITADO.Clear();


            string chave = "";
            using (StreamReader sr = new StreamReader(caminho, System.Text.Encoding.Default))
            {
                string line;
                string cnpj_testar = "";
                while ((line = sr.ReadLine()) != null)
                {
                    string[] Linhas = line.Split('|');

                    if (Linhas.Length >= 4)
                    {
                        string reg = Linhas[1];
                        if (reg == "0000")
                        {
                            // A file whose 0000 record names another company in field 7 is
                            // abandoned at once, leaving the note list empty, so no XML item will
                            // get SPED data and the SPED sheet stays empty.
                            if (Cnpj_auditoria != Linhas[7])
                            {
                                break;
                            }
                        }

                        // C100 fields used: 2 operation code, 5 model, 6 situation code, 8 number,
                        // 9 access key, 10 emission date and 11 entry date, the dates in ddMMyyyy
                        // form.
                        if (reg == "C100")
                        {
                            // An empty date field leaves today's date in place, so a note without
                            // an entry date shows the run day on the SPED sheet.
                            DateTime datainicial3 = DateTime.Now.Date;
                            DateTime datafinal3 = DateTime.Now.Date;

                            chave = Linhas[9];

                            var emissao = Linhas[10];
                            if (emissao != "")
                                datainicial3 = DateTime.ParseExact(emissao, "ddMMyyyy", null);

                            var entrada = Linhas[11];
                            if (entrada != "")
                                datafinal3 = DateTime.ParseExact(entrada, "ddMMyyyy", null);

                            notas_lancadas_do_sped_fiscal _add_lista = new notas_lancadas_do_sped_fiscal();
                            _add_lista.Chave = chave;
                            _add_lista.Emissao = datainicial3;
                            _add_lista.Entrada = datafinal3;
                            _add_lista.Operacao_Entrada_saida = Linhas[2];
                            _add_lista.numero = Linhas[8];
                            _add_lista.Modelo = Linhas[5];
                            _add_lista.situacao = Linhas[6];
                            // The two-digit code is replaced by its text, for example "02" becomes
                            // "Documento Cancelado"; XML rows matched to this note later show that
                            // text.
                            _add_lista.situacao = ObterDescricaoSituacaoDocumento(_add_lista.situacao);
                            notas_lancadas_SPED_AUDITADO.Add(_add_lista);
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Maps a SPED document situation code to its description; codes outside 00 to 08,
        /// including unpadded ones such as "2", return the not-recognized message. The dictionary
        /// is rebuilt on every call.
        /// </summary>
        public string ObterDescricaoSituacaoDocumento(string codigo)
        {
            // Dicionário que associa os códigos de situação as suas descrições
            Dictionary<string, string> situacoes = new Dictionary<string, string>
            {
                { "00", "Documento Regular" },
                { "01", "Documento Regular Extemporâneo" },
                { "02", "Documento Cancelado" },
                { "03", "Documento Cancelado Extemporâneo" },
                { "04", "NF-e ou CT-e Denegada" },
                { "05", "NF-e ou CT-e - Numeração Inutilizada" },
                { "06", "Documento Fiscal Complementar" },
                { "07", "Documento Fiscal Complementar Extemporâneo" },
                { "08", "Documento Fiscal Emitido com Base em Regime Especial ou Norma Específica" }
            };

            // Tenta obter a descrição da situação correspondente ao código
            if (situacoes.TryGetValue(codigo, out string descricao))
            {
                return descricao;
            }
            else
            {
                return "Código de situação não reconhecido";
            }
        }


        /// <summary>
        /// Filled by lerSped_se_existe_modelo_65, one entry per SPED file that met its test,
        /// carrying the file's CNPJ.
        /// </summary>
        public List<lista_de_arquivos_sped_com_modelo_65> lista_lista_de_arquivos_sped_com_modelo_65 = new List<lista_de_arquivos_sped_com_modelo_65>();
        /// <summary>
        /// Scans the .txt files directly inside a folder, without subfolders. Each file's CNPJ
        /// comes from field 7 of its 0000 record; at the first C100 line whose field 5 equals "55"
        /// an entry is added and reading of that file stops, so each file adds at most one entry.
        /// Errors on a file are swallowed and the scan moves to the next.
        /// </summary>
        public void lerSped_se_existe_modelo_65(string caminho)
        {
            lista_lista_de_arquivos_sped_com_modelo_65.Clear();

            DirectoryInfo d_nitro_patroles = new DirectoryInfo(caminho);
            FileInfo[] Files_nitro_patroles = d_nitro_patroles.GetFiles("*.txt", SearchOption.TopDirectoryOnly);

            foreach (FileInfo file_nitro_patroles in Files_nitro_patroles)
            {
                try
                {
                    if (File.Exists(file_nitro_patroles.FullName))
                    {
                        try
                        {
                            using (StreamReader sr = new StreamReader(file_nitro_patroles.FullName, System.Text.Encoding.Default))
                            {
                                string line;
                                string cnpj = "";
                                while ((line = sr.ReadLine()) != null)
                                {
                                    string[] Linhas = line.Split('|');

                                    if (Linhas.Length >= 4)
                                    {
                                        string reg = Linhas[1];
                                        if (reg == "0000")
                                        {
                                            cnpj = Linhas[7];
                                        }

                                        if (reg == "C100")
                                        {
                                            if (Linhas[5] == "55")
                                            {
                                                lista_de_arquivos_sped_com_modelo_65 _add_lista = new lista_de_arquivos_sped_com_modelo_65();
                                                _add_lista.cnpj = cnpj;
                                                _add_lista.modelo_65 = "SIM";
                                                lista_lista_de_arquivos_sped_com_modelo_65.Add(_add_lista);
                                                break;
                                            }
                                        }

                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {

                }

            }
        }

        /// <summary>
        /// Every keystroke in the code box reruns the company lookup, so a partial code disables
        /// conversion until a full match is typed.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, EventArgs e)
        {

            BuscarEmpresa_com_lancamento();
        }


        /// <summary>
        /// Finds the company whose internal id equals the typed code. The name box and conversion
        /// button are reset first, so no match leaves conversion disabled, though Cnpj_auditoria
        /// keeps any earlier value. A 14-character CNPJ enables conversion; other lengths show the
        /// name but leave the button off.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {
            txtRazaoSocial.Text = "";
            btn_converterXML.Enabled = false;
            Acesso.SelecionarTodasEmpresas();
            foreach (var item in Acesso.listaEmpresas)
            {
                if (txt_cod_cliente.Text == item.id_sistema_interno.ToString())
                {
                    txtRazaoSocial.Text = Acesso.EncryptString(item.RazaoSocial);
                    if (item.Cnpj.Length == 14)
                    {
                        // The raw digits are stored before the in-place formatting below; the rest
                        // of the form compares against this unformatted value.
                        Cnpj_auditoria = item.Cnpj;
                        btn_converterXML.Enabled = true;
                        // Reformats the list entry itself, for example 11222333000181 becomes
                        // 11.222.333/0001-81; the zero mask restores leading zeros lost by the
                        // number conversion, and Convert.ToUInt64 needs all 14 characters to be
                        // digits.
                        item.Cnpj = (Convert.ToUInt64(item.Cnpj).ToString(@"00\.000\.000\/0000\-00"));
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Parses every .xml under a folder into item rows, then builds the spreadsheet rows and
        /// writes the workbook. Files are read in parallel into a ConcurrentBag, because List is
        /// not safe for concurrent adds; the merge with SPED notes and the report then run on the
        /// calling thread.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho, bool lerModelo65)
        {
            FrmInformacoes frminformacoes = new FrmInformacoes();
            frminformacoes.MdiParent = this.MdiParent;
            frminformacoes.Show();

            // All three result lists start empty, so the output reflects only this folder.
            Acesso.lista_Movimento_XML.Clear();
            Acesso.lista_XML_planilha.Clear();
            Acesso.lista_XML.Clear();

            // Built before the note list is touched, mapping each non-empty key to its notes;
            // later removals from notas_lancadas_SPED_AUDITADO do not shorten these lists.
            var notasSpedPorChave = notas_lancadas_SPED_AUDITADO
            .Where(p => !string.IsNullOrEmpty(p.Chave))
            .GroupBy(p => p.Chave) .ToDictionary(g => g.Key, g => g.ToList());
            DirectoryInfo d = new DirectoryInfo(caminho);
            FileInfo[] Files = d.GetFiles("*.xml", SearchOption.AllDirectories);

            var concurrentBag = new ConcurrentBag<XML>();

            // Matches either four adjacent header tags, model, series, number and emission date
            // (dEmi or dhEmi, only whitespace between them), giving groups 1 to 4, or an Id
            // attribute of NFe followed by 44 digits, giving group 5. Both kinds of match are
            // walked below and each fills only the groups that succeeded, so header data and key
            // combine whichever comes first.
            Regex regex_Nfe_infNFe_CNPJ_cpf = new Regex(@"<mod>(\d+)</mod>\s*<serie>(\d+)</serie>\s*<nNF>(\d+)</nNF>\s*<dh?Emi>([^<]+)</dh?Emi>|Id=""NFe(\d{44})""", RegexOptions.Compiled);
            // Captures each det element that opens with a versao attribute, lazily up to its own
            // closing tag; Singleline lets the content span lines. Each match becomes one item
            // row.
            Regex regex = new Regex("<(det)\\sversao=.+?>(.*?)<\\/\\1>", RegexOptions.Compiled | RegexOptions.Singleline);


            // Each file works on its own local variables and writes only to the bag; instance
            // fields read inside the loop, such as Cnpj_auditoria, are not written here.
            Parallel.ForEach(Files, file_nitro_patroles_xml =>
            {

                try
                {
                    using (StreamReader sr = new StreamReader(file_nitro_patroles_xml.FullName, System.Text.Encoding.UTF8))
                    {
                        // The whole file is read as UTF-8 text; the parsing below is regex and
                        // IndexOf on this string rather than an XML parser, so tag names must
                        // appear exactly as searched.
                        string line = sr.ReadToEnd();
                        string emit_CNPJ = "";
                        string emit_xNome = "";
                        string xNome = "";
                        string chaveNfe = "";
                        string modelo = "";
                        string UF = "";
                        string numero = "";
                        string serie = "";
                        string operacao = "";
                        string data_emissao = "";
                        string data_entrada = "";
                        string situacao = "";
                        string inscricao_estadual = "";

                        foreach (Match match in regex_Nfe_infNFe_CNPJ_cpf.Matches(line))
                        {
                            if (match.Groups[1].Success) modelo = match.Groups[1].Value;
                            if (match.Groups[2].Success) serie = match.Groups[2].Value;
                            if (match.Groups[3].Success) numero = match.Groups[3].Value;
                            if (match.Groups[4].Success) data_emissao = match.Groups[4].Value;
                            if (match.Groups[5].Success) chaveNfe = match.Groups[5].Value;
                            // The XML gives no entry date, so entry defaults to emission; the SPED
                            // merge later replaces both when the key is found.
                            data_entrada = data_emissao;
                            // The first emit block supplies the emitter; CPF is tried when it
                            // holds no CNPJ tag. These lookups repeat for every header match but
                            // yield the same values each time.
                            var emit_ = (Regex.Match(line, @"<emit>(.*?)</emit>", RegexOptions.Singleline));
                            if (emit_.Success)
                            {
                                var eit_data = emit_.Groups[1].Value;
                                emit_CNPJ = Regex.Match(eit_data, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (emit_CNPJ == "")
                                {
                                    emit_CNPJ = Regex.Match(eit_data, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }
                                emit_xNome = Regex.Match(eit_data, @"<xNome>(.*?)</xNome>").Groups[1].Value;
                                UF = Regex.Match(eit_data, @"<UF>(.*?)</UF>").Groups[1].Value;
                                inscricao_estadual = Regex.Match(eit_data, @"<IE>(.*?)</IE>").Groups[1].Value;
                            }
                            // From the recipient block only the CNPJ is taken; it ends up in
                            // cnpj_referencia, which the company filter checks alongside the
                            // emitter.
                            var dest_ = (Regex.Match(line, @"<dest>(.*?)</dest>", RegexOptions.Singleline));
                            if (dest_.Success)
                            {
                                var dest_data = dest_.Groups[1].Value;
                                xNome = Regex.Match(dest_data, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;

                            }
                        }

                        MatchCollection mc = regex.Matches(line); //Isolate each product
                        foreach (Match m in mc)
                        {
                            XML added = new XML();
                            // Header strings are converted for every item. A file with no header
                            // match leaves modelo, numero and serie empty, so Convert.ToInt32
                            // throws on the first item and the file goes to the catch with none of
                            // its items added.
                            added.modelo = Convert.ToInt32(modelo);
                            added.chave = chaveNfe;
                            added.data_emissao = Convert.ToDateTime(data_emissao);
                            added.data_entrada = Convert.ToDateTime(data_entrada);
                            added.situacao = situacao;
                            added.operacao = operacao;
                            added.cnpj_referencia = Cnpj_auditoria;
                            added.cnpj_emitente = emit_CNPJ;
                            added.cnpj_referencia = xNome;
                            added.razao = emit_xNome;
                            added.uf = UF;
                            added.numero = Convert.ToInt32(numero);
                            added.serie = Convert.ToInt32(serie);
                            added.inscricao_estadual = inscricao_estadual;



                            var _lineMatch = m.Groups[0].Value; //Saves as a detMatch
                            //item
                            Regex rgx_item_nro = new Regex(@"<nItem>(.*)<", RegexOptions.IgnoreCase);
                            // The greedy group runs to the last "<" on the same line, so
                            // "<nItem>3</nItem>" gives "3" when the tag ends its line; further
                            // tags on that line would enter the group.
                            Match mtch_item_nro = rgx_item_nro.Match(_lineMatch);
                            if (mtch_item_nro.Success)
                            {
                                added.nItem = Convert.ToDouble(mtch_item_nro.Groups[1].Value);
                            }

                            // Each simple field follows one pattern: find the first opening tag in
                            // the det text, find its closing tag after it, and take the text
                            // between. A missing tag or an empty value, where end equals index,
                            // leaves the field at its default.
                            int index;
                            index = _lineMatch.IndexOf("<cEAN>");
                            if (index >= 0)
                            {
                                index = index + "<cEAN>".Length;
                                int end = _lineMatch.IndexOf("</cEAN>", index);
                                if (end > index)
                                    added.codigo_barra = _lineMatch.Substring(index, (end - index));
                            }

                            index = _lineMatch.IndexOf("<cProd>");
                            if (index >= 0)
                            {
                                index = index + "<cProd>".Length;
                                int end = _lineMatch.IndexOf("</cProd>", index);
                                if (end > index)
                                    added.cod_produto_xml = _lineMatch.Substring(index, (end - index));
                            }
                            index = _lineMatch.IndexOf("<xProd>");
                            if (index >= 0)
                            {
                                index = index + "<xProd>".Length;
                                int end = _lineMatch.IndexOf("</xProd>", index);
                                if (end > index)
                                    added.descricao = _lineMatch.Substring(index, (end - index));
                            }

                            index = _lineMatch.IndexOf("<NCM>");
                            if (index >= 0)
                            {
                                index = index + "<NCM>".Length;
                                int end = _lineMatch.IndexOf("</NCM>", index);
                                if (end > index)
                                    added.ncm = _lineMatch.Substring(index, (end - index));
                            }

                            index = _lineMatch.IndexOf("<CEST>");
                            if (index >= 0)
                            {
                                index = index + "<CEST>".Length;
                                int end = _lineMatch.IndexOf("</CEST>", index);
                                if (end > index)
                                    added.cest = _lineMatch.Substring(index, (end - index));
                            }

                            index = _lineMatch.IndexOf("<CFOP>");
                            if (index >= 0)
                            {
                                index = index + "<CFOP>".Length;
                                int end = _lineMatch.IndexOf("</CFOP>", index);
                                if (end > index)
                                    added.cfop = Convert.ToDouble(_lineMatch.Substring(index, (end - index)));
                            }
                            index = _lineMatch.IndexOf("<uCom>");
                            if (index >= 0)
                            {
                                index = index + "<uCom>".Length;
                                int end = _lineMatch.IndexOf("</uCom>", index);
                                if (end > index)
                                    added.unidade = _lineMatch.Substring(index, (end - index));
                            }

                            index = _lineMatch.IndexOf("<qCom>");
                            if (index >= 0)
                            {
                                string qCom = "";
                                index = index + "<qCom>".Length;
                                int end = _lineMatch.IndexOf("</qCom>", index);
                                if (end > index)
                                    qCom = _lineMatch.Substring(index, (end - index));
                                if (qCom.Contains(" "))
                                {
                                    qCom = qCom.Replace(" ", "");
                                }
                                added.quantidade = Convert.ToDouble(qCom.Replace(".", ","));
                            }

                            // Money values are parsed the same way, dot to comma, so "150.75" is
                            // read as 150.75 under a comma-decimal culture.
                            index = _lineMatch.IndexOf("<vProd>");
                            if (index >= 0)
                            {
                                index = index + "<vProd>".Length;
                                int end = _lineMatch.IndexOf("</vProd>", index);
                                if (end > index)
                                    added.valor = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<vOutro>");
                            if (index >= 0)
                            {
                                index = index + "<vOutro>".Length;
                                int end = _lineMatch.IndexOf("</vOutro>", index);
                                if (end > index)
                                    added.outras = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }

                            // When cEANTrib is present it replaces the cEAN value read above, so
                            // the sheet shows the taxable-unit barcode whenever both exist.
                            index = _lineMatch.IndexOf("<cEANTrib>");
                            if (index >= 0)
                            {
                                index = index + "<cEANTrib>".Length;
                                int end = _lineMatch.IndexOf("</cEANTrib>", index);
                                if (end > index)
                                    added.codigo_barra = _lineMatch.Substring(index, (end - index));
                            }

                            // The raw text is parsed first and reparsed with the dot turned into a
                            // comma when it has one, so "18.00" ends as 18; the later branches
                            // replace the value only when the text contains the tag name.
                            index = _lineMatch.IndexOf("<pICMS>");
                            if (index >= 0)
                            {
                                string pICMS = "";
                                index = index + "<pICMS>".Length;
                                int end = _lineMatch.IndexOf("</pICMS>", index);
                                if (end > index)
                                    pICMS = _lineMatch.Substring(index, (end - index));
                                added.aliq_icms = Convert.ToDouble(_lineMatch.Substring(index, (end - index)));
                                if (pICMS.Contains("."))
                                {
                                    added.aliq_icms = Convert.ToDouble(pICMS.Replace(".", ","));
                                }
                                if (pICMS.Contains("<pICMS>"))
                                {
                                    added.aliq_icms = Convert.ToDouble(pICMS.Replace("<pICMS>", ""));
                                }
                                if (pICMS.Contains("</pICMS>"))
                                {
                                    added.aliq_icms = Convert.ToDouble(pICMS.Replace("</pICMS>", ""));
                                }
                                if (pICMS.Contains("pICMS"))
                                {
                                    added.aliq_icms = Convert.ToDouble(pICMS.Replace("pICMS", ""));
                                }

                            }
                            index = _lineMatch.IndexOf("<vICMS>");
                            if (index >= 0)
                            {
                                index = index + "<vICMS>".Length;
                                int end = _lineMatch.IndexOf("</vICMS>", index);
                                if (end > index)
                                    added.icms = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            // Simples Nacional credit value and rate, written to the Crédito ICMS
                            // SN and Alíquota SN columns.
                            index = _lineMatch.IndexOf("<vCredICMSSN>");
                            if (index >= 0)
                            {
                                index = index + "<vCredICMSSN>".Length;
                                int end = _lineMatch.IndexOf("</vCredICMSSN>", index);
                                if (end > index)
                                    added.icms_SN = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<pCredSN>");
                            if (index >= 0)
                            {
                                index = index + "<pCredSN>".Length;
                                int end = _lineMatch.IndexOf("</pCredSN>", index);
                                if (end > index)
                                    added.aliq_SN = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<vICMSST>");
                            if (index >= 0)
                            {
                                index = index + "<vICMSST>".Length;
                                int end = _lineMatch.IndexOf("</vICMSST>", index);
                                if (end > index)
                                    added.icms_st = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<vFCPST>");
                            if (index >= 0)
                            {
                                index = index + "<vFCPST>".Length;
                                int end = _lineMatch.IndexOf("</vFCPST>", index);
                                if (end > index)
                                    added.vFCPST = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<vIPI>");
                            if (index >= 0)
                            {
                                index = index + "<vIPI>".Length;
                                int end = _lineMatch.IndexOf("</vIPI>", index);
                                if (end > index)
                                    added.ipi = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }

                            index = _lineMatch.IndexOf("<vFrete>");
                            if (index >= 0)
                            {
                                index = index + "<vFrete>".Length;
                                int end = _lineMatch.IndexOf("</vFrete>", index);
                                if (end > index)
                                    added.frete = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }

                            index = _lineMatch.IndexOf("<vSeg>");
                            if (index >= 0)
                            {
                                index = index + "<vSeg>".Length;
                                int end = _lineMatch.IndexOf("</vSeg>", index);
                                if (end > index)
                                    added.seguro = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }

                            index = _lineMatch.IndexOf("<vOutro>");
                            if (index >= 0)
                            {
                                index = index + "<vOutro>".Length;
                                int end = _lineMatch.IndexOf("</vOutro>", index);
                                if (end > index)
                                    added.outras = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }

                            index = _lineMatch.IndexOf("<vDesc>");
                            if (index >= 0)
                            {
                                index = index + "<vDesc>".Length;
                                int end = _lineMatch.IndexOf("</vDesc>", index);
                                if (end > index)
                                    added.desconto = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<vFCP>");
                            if (index >= 0)
                            {
                                index = index + "<vFCP>".Length;
                                int end = _lineMatch.IndexOf("</vFCP>", index);
                                if (end > index)
                                    added.vFCP = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }
                            index = _lineMatch.IndexOf("<vFCP>");
                            if (index >= 0)
                            {
                                index = index + "<vFCP>".Length;
                                int end = _lineMatch.IndexOf("</vFCP>", index);
                                if (end > index)
                                    added.vFCP = Convert.ToDouble(_lineMatch.Substring(index, (end - index)).Replace(".", ","));
                            }

                            // The ICMS group is cut from the first "<ICMS" to the first "</ICMS"
                            // after it, so inner tags such as ICMS00 or ICMSSN102 fall inside;
                            // orig, vBC and CST or CSOSN are then searched only within that slice.
                            int vIcms_inicio = _lineMatch.IndexOf("<ICMS");
                            if (vIcms_inicio >= 0)
                            {
                                int vIcms_fim = _lineMatch.IndexOf("</ICMS", vIcms_inicio);
                                if (vIcms_fim > vIcms_inicio)
                                {
                                    string vicms = _lineMatch.Substring(vIcms_inicio, (vIcms_fim - vIcms_inicio));

                                    // The CST column is built by concatenation: origin first, then
                                    // CST or CSOSN, so orig 0 with CST 00 gives "000" and orig 0
                                    // with CSOSN 102 gives "0102".
                                    int index_ = vicms.IndexOf("<orig>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<orig>".Length;
                                        int end = vicms.IndexOf("</orig>", index_);
                                        if (end > index_)
                                        {
                                            added.cst = vicms.Substring(index_, (end - index_));

                                        }
                                    }

                                    // The base is added to the current value rather than assigned,
                                    // so it starts from whatever base_icms held on the new item.
                                    index_ = vicms.IndexOf("<vBC>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<vBC>".Length;
                                        int end = vicms.IndexOf("</vBC>", index_);
                                        if (end > index_)
                                        {
                                            added.base_icms = added.base_icms + Convert.ToDouble(vicms.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }

                                    index_ = vicms.IndexOf("<CST>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<CST>".Length;
                                        int end = vicms.IndexOf("</CST>", index_);
                                        if (end > index_)
                                        {
                                            added.cst = added.cst + vicms.Substring(index_, (end - index_));

                                        }
                                    }

                                    index_ = vicms.IndexOf("<CSOSN>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<CSOSN>".Length;
                                        int end = vicms.IndexOf("</CSOSN>", index_);
                                        if (end > index_)
                                        {
                                            added.cst = added.cst + vicms.Substring(index_, (end - index_));

                                        }
                                    }


                                }
                            }




                            // The PIS and COFINS groups are sliced from the exact "<PIS>" or
                            // "<COFINS>" tag to its closing tag, and their own CST, base, rate and
                            // value are read inside. The PIS CST also feeds the combined CST
                            // PIS/COFINS column.
                            int vPIS_inicio = _lineMatch.IndexOf("<PIS>");
                            if (vPIS_inicio >= 0)
                            {
                                int vPIS_fim = _lineMatch.IndexOf("</PIS>", vPIS_inicio);
                                if (vPIS_fim > vPIS_inicio)
                                {
                                    string vPIS = _lineMatch.Substring(vPIS_inicio, (vPIS_fim - vPIS_inicio));

                                    int index_ = vPIS.IndexOf("<CST>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<CST>".Length;
                                        int end = vPIS.IndexOf("</CST>", index_);
                                        if (end > index_)
                                        {
                                            added.CST_PIS = vPIS.Substring(index_, (end - index_));

                                        }
                                    }
                                    index_ = vPIS.IndexOf("<vBC>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<vBC>".Length;
                                        int end = vPIS.IndexOf("</vBC>", index_);
                                        if (end > index_)
                                        {
                                            added.base_PIS = Convert.ToDouble(vPIS.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }
                                    index_ = vPIS.IndexOf("<pPIS>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<pPIS>".Length;
                                        int end = vPIS.IndexOf("</pPIS>", index_);
                                        if (end > index_)
                                        {
                                            added.aliq_PIS = Convert.ToDouble(vPIS.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }
                                    index_ = vPIS.IndexOf("<vPIS>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<vPIS>".Length;
                                        int end = vPIS.IndexOf("</vPIS>", index_);
                                        if (end > index_)
                                        {
                                            added.vPIS = Convert.ToDouble(vPIS.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }


                                }
                            }




                            // Same slicing as PIS; the COFINS CST goes only to CST_COFINS, which
                            // is copied to the row but has no sheet column.
                            int vCOFINS_inicio = _lineMatch.IndexOf("<COFINS>");
                            if (vCOFINS_inicio >= 0)
                            {
                                int vCOFINS_fim = _lineMatch.IndexOf("</COFINS>", vCOFINS_inicio);
                                if (vCOFINS_fim > vCOFINS_inicio)
                                {
                                    string vCOFINS = _lineMatch.Substring(vCOFINS_inicio, (vCOFINS_fim - vCOFINS_inicio));

                                    int index_ = vCOFINS.IndexOf("<CST>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<CST>".Length;
                                        int end = vCOFINS.IndexOf("</CST>", index_);
                                        if (end > index_)
                                        {
                                            added.CST_COFINS = vCOFINS.Substring(index_, (end - index_));
                                        }
                                    }
                                    index_ = vCOFINS.IndexOf("<vBC>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<vBC>".Length;
                                        int end = vCOFINS.IndexOf("</vBC>", index_);
                                        if (end > index_)
                                        {
                                            added.base_COFINS = Convert.ToDouble(vCOFINS.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }
                                    index_ = vCOFINS.IndexOf("<pCOFINS>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<pCOFINS>".Length;
                                        int end = vCOFINS.IndexOf("</pCOFINS>", index_);
                                        if (end > index_)
                                        {
                                            added.aliq_COFINS = Convert.ToDouble(vCOFINS.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }
                                    index_ = vCOFINS.IndexOf("<vCOFINS>");
                                    if (index_ >= 0)
                                    {
                                        index_ = index_ + "<vCOFINS>".Length;
                                        int end = vCOFINS.IndexOf("</vCOFINS>", index_);
                                        if (end > index_)
                                        {
                                            added.vCOFINS = Convert.ToDouble(vCOFINS.Substring(index_, (end - index_)).Replace(".", ","));

                                        }
                                    }
                                }
                            }

                            // Item total: product value plus ICMS ST, freight, other charges, IPI
                            // and FCP ST, minus discount, for example 100 + 10 + 5 + 0 + 2 + 1 − 3
                            // = 115. Insurance and plain FCP are not added.
                            added.total = added.valor + added.icms_st + added.frete + added.outras + added.ipi + added.vFCPST - added.desconto;

                            // An item is kept only when it has a description and the audited
                            // company is its emitter or recipient; everything else in the folder
                            // is dropped.
                            if (added.descricao != "")
                            {
                                if (added.cnpj_emitente == Cnpj_auditoria || added.cnpj_referencia == Cnpj_auditoria)
                                {

                                    concurrentBag.Add(added);
                                }
                            }

                        }

                    }
                }


                catch (Exception ex)
                {
                    // An error in one file shows a dialog from the worker thread and ends only
                    // that file; items already added from it stay, and other files go on.
                    string caminho_Sistema = "Erro: " + ex.Message + Environment.NewLine + ex.StackTrace;
                    MessageBox.Show(caminho_Sistema, "Dica", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            });
            // The bag has no fixed order; the report later sorts rows by emission date.
            Acesso.lista_XML.AddRange(concurrentBag);


            // Copies each parsed item into a new row, replacing the header fields with the SPED
            // note's data when the key was found in the SPED file.
            foreach (var item in Acesso.lista_XML)
            {
                XML added = new XML();
                added.data_emissao = item.data_emissao;
                added.data_entrada = item.data_entrada;
                added.situacao = item.situacao;
                added.operacao = item.operacao;
                var lista_chave_existe_no_sped = "";
                // Once every SPED note has been removed the lookup is skipped, so later items,
                // even of an already matched key, keep their XML dates and empty situation and
                // operation.
                if (notas_lancadas_SPED_AUDITADO.Count() > 0)
                {
                    // The dictionary lists are never shortened, so every item of one note finds
                    // the same SPED entry and gets its dates; Remove on an entry already taken
                    // leaves the list as it is.
                    if (notasSpedPorChave.TryGetValue(item.chave, out var notasSped) && notasSped != null)
                    {
                        foreach (var sped in notasSped)
                        {
                            added.data_emissao = sped.Emissao;
                            added.data_entrada = sped.Entrada;
                            added.situacao = sped.situacao;
                            added.operacao = sped.Operacao_Entrada_saida;
                            // The operation code is translated into text: "0" becomes ENTRADA and
                            // "1" becomes SAÍDA. Any other code is shown as it is.
                            if (added.operacao == "0")
                                added.operacao = "ENTRADA";
                            if (added.operacao == "1")
                                added.operacao = "SAÍDA";
                            // Taking the note out keeps it off the SPED sheet; because of the
                            // break, a second C100 with the same key is never reached, so it stays
                            // and is listed there as unmatched.
                            notas_lancadas_SPED_AUDITADO.Remove(sped);
                            lista_chave_existe_no_sped = "SIM";
                            break;
                        }
                    }
                }

                added.numero = Convert.ToDouble(item.numero);
                added.nItem = item.nItem;
                added.cod_produto_xml = item.cod_produto_xml;
                added.quantidade = item.quantidade;
                added.unidade = item.unidade;
                added.descricao = item.descricao;
                added.chave = item.chave;
                added.codigo_barra = item.codigo_barra;
                added.ncm = item.ncm;
                added.cest = item.cest;
                added.cfop = item.cfop;
                added.cst = item.cst;
                added.valor = item.valor;
                added.icms = item.icms;
                added.icms_st = item.icms_st;
                added.cst_pis_cofins = item.CST_PIS;
                added.CST_PIS = item.CST_PIS;
                added.vPIS = item.vPIS;
                added.CST_COFINS = item.CST_COFINS;
                added.vCOFINS = item.vCOFINS;
                added.cnpj_referencia = item.cnpj_referencia;
                added.cnpj_emitente = item.cnpj_emitente;
                added.razao = item.razao;
                added.inscricao_estadual = item.inscricao_estadual;
                added.uf = item.uf;
                added.modelo = item.modelo;
                added.serie = item.serie;
                added.base_icms = item.base_icms;
                added.aliq_icms = item.aliq_icms;
                added.ipi = item.ipi;
                added.frete = item.frete;
                added.vFCP = item.vFCP;
                added.vFCPST = item.vFCPST;
                added.seguro = item.seguro;
                added.outras = item.outras;
                added.desconto = item.desconto;
                added.total = item.total;
                added.aliq_PIS = item.aliq_PIS;
                added.base_PIS = item.base_PIS;
                added.aliq_COFINS = item.aliq_COFINS;
                added.base_COFINS = item.base_COFINS;
                added.aliq_SN = item.aliq_SN;
                added.icms_SN = item.icms_SN;
                Acesso.lista_XML_planilha.Add(added);

            }

            // The workbook is written while the information form is still open; it closes only
            // after saving.
            Relatorio_excel_XML();
            frminformacoes.Close();
        }

        /// <summary>
        /// Converts a zero-based column index into spreadsheet letters in bijective base 26: each
        /// step takes the remainder as a letter and moves on to index / 26 − 1. For 44, 44 % 26 =
        /// 18 gives S, then 44 / 26 − 1 = 0 gives A, so "AS"; 26 gives "AA"; a negative index
        /// returns an empty string.
        /// </summary>
        private string Letra_da_coluna(int indice)
        {
            string letra = "";
            for (; indice >= 0; indice = indice / 26 - 1)
            {
                letra = ((char)(indice % 26 + 65)).ToString() + letra;
            }
            return letra;
        }

        public void Relatorio_excel_XML()
        {
            // The name joins the code box text, the masked CNPJ and the name box text with a
            // timestamp to the second. Convert.ToUInt64 throws if Cnpj_auditoria is not all
            // digits, and this happens before the try below.
            string nome_arquivo = "XML_" + txt_cod_cliente.Text + " - " + Acesso.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00")) + " - " + txtRazaoSocial.Text + "_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".xlsx";
            if (nome_arquivo != "")
            {
                try
                {
                    // Strips characters Windows forbids in file names; a masked CNPJ loses its
                    // slash here, so "11.222.333/0001-81" becomes "11.222.3330001-81".
                    string caracteres_invalidos = @"[\\/:*?""<>|]";
                    Regex regex_nome = new Regex(caracteres_invalidos, RegexOptions.IgnoreCase);
                    string caminho_planilha = regex_nome.Replace(nome_arquivo, "");
                    // Any ".xlsx" or ".xls" text in the name is removed before a single ".xlsx" is
                    // appended, so the name ends with exactly one extension.
                    caminho_planilha = local + caminho_planilha.Replace(".xlsx", "").Replace(".xls", "") + ".xlsx";
                    int linha = 0;
                    // The package lives only in memory until SaveAs; an exception before that
                    // shows one error dialog and nothing is saved.
                    using (ExcelPackage pacote = new ExcelPackage())
                    {
                        ExcelWorksheet planilha = pacote.Workbook.Worksheets.Add("XML");
                        // Both sheets are created up front so XML is the first sheet of the
                        // workbook.
                        ExcelWorksheet planilha_sped = pacote.Workbook.Worksheets.Add("SPED");

                        planilha.Cells["A1"].Value = "Empresa:";
                        planilha.Cells["A1"].Style.Font.Bold = true;
                        planilha.Cells["A2"].Value = "CNPJ:";
                        planilha.Cells["A2"].Style.Font.Bold = true;
                        planilha.Cells["B1"].Value = txt_cod_cliente.Text + " - " + Acesso.EncryptString(txtRazaoSocial.Text);
                        planilha.Cells["B2"].Value = Acesso.EncryptString(Cnpj_auditoria);
                        // Period text from the date dialog; without a confirmed dialog it shows
                        // the defaults set at the start of the run.
                        planilha.Cells["C2"].Value = Data_Inicial_selecao.ToString("dd/MM/yyyy") + " a " + Data_Final_selecao.ToString("dd/MM/yyyy");
                        // FreezePanes(4, 1) keeps rows 1 to 3, the company header and column
                        // titles, in view; no columns are frozen.
                        planilha.View.FreezePanes(4, 1);
                        planilha.Cells["A3:AS3"].AutoFilter = true;

                        for (int coluna = 0; coluna < colunas_planilha_xml.GetLength(0); coluna++)
                        {
                            string titulo = colunas_planilha_xml[coluna, 0];
                            int largura = Convert.ToInt32(colunas_planilha_xml[coluna, 1]);
                            string letra = Letra_da_coluna(coluna);
                            planilha.Cells[letra + "3"].Value = titulo;
                            planilha.Cells[letra + "3"].Style.Font.Bold = true;
                            planilha.Column(coluna + 1).Width = largura;
                        }

                        linha = 4;
                        // Letters for indexes 0 to 499 are computed once rather than per cell;
                        // rows use only the first 45.
                        List<string> letras = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {
                            letras.Add(Letra_da_coluna(i));
                        }

                        // Replaces the shared list with a copy sorted by emission date, so
                        // Acesso.lista_XML_planilha stays sorted after the report.
                        Acesso.lista_XML_planilha = Acesso.lista_XML_planilha.OrderBy(p => p.data_emissao).ToList();
                        foreach (var item in Acesso.lista_XML_planilha)
                        {
                            try
                            {
                                // Values follow colunas_planilha_xml exactly; names, CNPJs, state
                                // registration and key pass through EncryptString before being
                                // written.
                                object[] valores =
                                {
                                    item.data_emissao.ToString("dd/MM/yyyy"),
                                    item.data_entrada.ToString("dd/MM/yyyy"),
                                    item.situacao,
                                    item.operacao,
                                    Acesso.EncryptString(item.cnpj_referencia),
                                    Acesso.EncryptString(item.cnpj_emitente),
                                    Acesso.EncryptString(item.razao),
                                    Acesso.EncryptString(item.inscricao_estadual),
                                    item.uf,
                                    item.modelo,
                                    item.nItem,
                                    item.codigo_barra,
                                    item.unidade,
                                    item.ncm,
                                    item.cest,
                                    item.cst,
                                    item.serie,
                                    item.numero,
                                    item.cod_produto_xml,
                                    item.descricao,
                                    item.quantidade,
                                    item.cfop,
                                    item.valor,
                                    item.base_icms,
                                    item.icms,
                                    item.aliq_icms,
                                    item.icms_st,
                                    item.vFCP,
                                    item.vFCPST,
                                    item.ipi,
                                    item.frete,
                                    item.seguro,
                                    item.outras,
                                    item.desconto,
                                    item.total,
                                    item.aliq_SN,
                                    item.icms_SN,
                                    item.cst_pis_cofins,
                                    item.aliq_PIS,
                                    item.base_PIS,
                                    item.vPIS,
                                    item.aliq_COFINS,
                                    item.base_COFINS,
                                    item.vCOFINS,
                                    Acesso.EncryptString(item.chave)
                                };
                                for (int coluna = 0; coluna < valores.Length; coluna++)
                                {
                                    planilha.Cells[letras[coluna] + linha.ToString()].Value = valores[coluna];
                                }
                                // The row counter advances only after a full write, so after a
                                // failure the next item overwrites the partly written row.
                                linha++;
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Erro: " + ex.Message + Environment.NewLine + ex.StackTrace;
                                MessageBox.Show(mensagem, "Dica", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // The SPED sheet header starts in column B, one column to the right of the
                        // XML sheet's header.
                        planilha_sped.Cells["B1"].Value = "Empresa:";
                        planilha_sped.Cells["B1"].Style.Font.Bold = true;
                        planilha_sped.Cells["B2"].Value = "CNPJ:";
                        planilha_sped.Cells["B2"].Style.Font.Bold = true;
                        planilha_sped.Cells["C1"].Value = txt_cod_cliente.Text + " - " + Acesso.EncryptString(txtRazaoSocial.Text);
                        // Unlike the XML sheet, which shows the raw digits, the CNPJ here gets the
                        // mask before being written.
                        planilha_sped.Cells["C2"].Value = Acesso.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        planilha_sped.View.FreezePanes(4, 1);
                        planilha_sped.Cells["A3:D3"].AutoFilter = true;

                        int coluna_sped = 0;
                        // Titles all 26 columns from A to Z: the first four from
                        // colunas_planilha_sped, the rest blank at width 5.
                        for (char letra = 'A'; letra <= 'Z'; letra++)
                        {
                            string titulo_sped = "";
                            int largura_sped = 5;
                            if (coluna_sped < colunas_planilha_sped.GetLength(0))
                            {
                                titulo_sped = colunas_planilha_sped[coluna_sped, 0];
                                largura_sped = Convert.ToInt32(colunas_planilha_sped[coluna_sped, 1]);
                            }
                            planilha_sped.Cells[letra.ToString() + "3"].Value = titulo_sped;
                            planilha_sped.Cells[letra.ToString() + "3"].Style.Font.Bold = true;
                            planilha_sped.Column(coluna_sped + 1).Width = largura_sped;
                            coluna_sped++;
                        }

                        linha = 4;
                        // Only notes left unmatched by the XML merge reach this sheet; a failing
                        // row is skipped without a message and its row number reused.
                        foreach (var nota in notas_lancadas_SPED_AUDITADO)
                        {
                            try
                            {
                                planilha_sped.Cells["A" + linha.ToString()].Value = nota.Entrada.ToString("dd/MM/yyyy");
                                planilha_sped.Cells["B" + linha.ToString()].Value = nota.numero;
                                planilha_sped.Cells["C" + linha.ToString()].Value = nota.Modelo;
                                planilha_sped.Cells["D" + linha.ToString()].Value = nota.Chave;
                                linha++;
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                        planilha.View.ZoomScale = 70;
                        // The file is written only here; the package is disposed when the using
                        // block ends.
                        pacote.SaveAs(new FileInfo(caminho_planilha));
                        // Opening is tried only during an interactive conversion; if it fails, the
                        // error is ignored and the saved file remains.
                        if (abrir_planilha)
                        {
                            try
                            {
                                Process.Start(caminho_planilha);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = "Erro: " + ex.Message + Environment.NewLine + ex.StackTrace;
                    MessageBox.Show(mensagem, "Dica", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Prepares a folder of NF-e files in two passes. First every .zip found recursively is
        /// unpacked beside itself and deleted, while .rar and .7z files are only logged. Then every
        /// .xml is checked in parallel: empty files are deleted and the rest are moved to the top
        /// folder under a name built from their key. Finally every subfolder is deleted with
        /// whatever it still holds.
        /// </summary>
        public void Extrair(string caminho)
        {
            try
            {
                DirectoryInfo folder = new DirectoryInfo(caminho);
                if (folder.Exists)
                {
                    FileInfo[] filesZip= folder.GetFiles("*.zip", SearchOption.AllDirectories);
                    foreach (FileInfo file in filesZip)
                    {
                        // Processar o ponteiro do mouse antes de cada operação de IO longa 
                        System.Windows.Forms.Application.DoEvents();
                        try
                        {
                            // GetExtension keeps the name's case and only ".zip" and ".ZIP" are
                            // unpacked below, so an archive ending in ".Zip" is found by the
                            // search but left untouched.
                            string extension = Path.GetExtension(file.FullName);
                            string fileName = Path.GetFileName(file.FullName);
                            if (extension == ".txt" || extension == ".TXT")
                            {
                                Lista_de_log_de_compesacao = Lista_de_log_de_compesacao + "Processando o arquivo: " + caminho + Environment.NewLine;
                            }

                            // The archive is unpacked into a fresh temporary folder and its
                            // files are copied back next to it, overwriting files with the
                            // same name. The temporary folder and the archive are then deleted. A
                            // failure leaves the archive in place.
                            if (extension == ".zip" || extension == ".ZIP")
                            {
                                // Cria um diretório temporário
                                string tempDirPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                                Directory.CreateDirectory(tempDirPath);

                                // Extrai para o diretório temporário, não diretamente para o destino
                                string originalDirectory = file.DirectoryName; // Guarda o diretório original
                                ZipFile.ExtractToDirectory(file.FullName, tempDirPath);

                                // Itera pelos arquivos extraídos e os copia para o diretório original
                                foreach (var tempFilePath in Directory.GetFiles(tempDirPath, "*", SearchOption.AllDirectories))
                                {
                                    // Strips the temporary folder and its separator, so
                                    // temp\sub\a.xml becomes sub\a.xml and the archive's inner
                                    // folders are recreated beside it.
                                    string relativeFilePath = tempFilePath.Substring(tempDirPath.Length + 1); // Obtém o caminho relativo
                                    string destFilePath = Path.Combine(originalDirectory, relativeFilePath);

                                    // Garante que o diretório de destino exista
                                    Directory.CreateDirectory(Path.GetDirectoryName(destFilePath));

                                    // Copia o arquivo, substituindo caso já exista um arquivo com o mesmo nome
                                    File.Copy(tempFilePath, destFilePath, true);
                                }

                                // Limpa o diretório temporário
                                Directory.Delete(tempDirPath, true);

                                // Excluir o arquivo original
                                File.Delete(file.FullName);                               

                            }


                        }
                        catch (Exception ex)
                        { }
                        // Messages are pumped again after each archive so the window keeps
                        // responding while this loop runs on the UI thread.
                        System.Windows.Forms.Application.DoEvents();

                    }

                    // RAR and 7z archives only add a log line each, naming the searched folder
                    // rather than the archive; they are not unpacked.
                    FileInfo[] filesNitro_Patroles = folder.GetFiles("*.rar", SearchOption.AllDirectories);
                    foreach (FileInfo file in filesNitro_Patroles)
                    {
                        // Processar o ponteiro do mouse antes de cada operação de IO longa 
                        System.Windows.Forms.Application.DoEvents();
                        try
                        {
                            Lista_de_log_de_compesacao= Lista_de_log_de_compesacao + "Processando o arquivo: " + caminho + Environment.NewLine;                            
                        }
                        catch (Exception ex) { }
                    }

                    FileInfo[] filesNitro_Patroles2 = folder.GetFiles("*.7z", SearchOption.AllDirectories);
                    foreach (FileInfo file in filesNitro_Patroles2)
                    {
                        // Processar o ponteiro do mouse antes de cada operação de IO longa 
                        System.Windows.Forms.Application.DoEvents();
                        try
                        {
                            Lista_de_log_de_compesacao = Lista_de_log_de_compesacao + "Processando o arquivo: " + caminho + Environment.NewLine; 
                        }
                        catch (Exception ex) { }
                    }

                }
            }
            catch (Exception ex)
            { }

            // This pass runs even when the archive step failed; a missing folder makes GetFiles
            // throw here, outside any catch.
            DirectoryInfo d = new DirectoryInfo(caminho);
            FileInfo[] Files = d.GetFiles("*.xml", SearchOption.AllDirectories);

            Regex regex_Nfe_infNFe_CNPJ_cpf = new Regex(@"<mod>(\d+)</mod>\s*<serie>(\d+)</serie>\s*<nNF>(\d+)</nNF>\s*<dh?Emi>([^<]+)</dh?Emi>|Id=""NFe(\d{44})""", RegexOptions.Compiled);


            // Half the processor count, at least one: 8 cores give 4 workers, and 1 core gives
            // max(1, 0) = 1.
            ParallelOptions parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Environment.ProcessorCount / 2) };
            Parallel.ForEach(Files, parallelOptions, file_nitro_patroles_xml =>
            {
                try
                {
                    // A zero-length file, or one holding only whitespace, is deleted; ReadAllText
                    // loads the whole file just for this test.
                    if (file_nitro_patroles_xml.Length == 0 || string.IsNullOrWhiteSpace(File.ReadAllText(file_nitro_patroles_xml.FullName)))
                    {
                        File.Delete(file_nitro_patroles_xml.FullName);
                        return;
                    }
                    // A 48-character name, such as a 44-digit key plus ".xml", gets no key
                    // parsing: any "NFe.txt" is removed, "NFe.txt" is appended, and the file moves
                    // to the top folder unless that name is taken there, so the example ends as
                    // the same name followed by "NFe.txt".
                    if (file_nitro_patroles_xml.Name.Length == 48)
                    {
                        string str = file_nitro_patroles_xml.Name.Replace("NFe.txt", "");

                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            string str2 = str + "NFe.txt";
                            string destFilePath = Path.Combine(caminho, str2);

                            if (!File.Exists(destFilePath))
                                File.Move(file_nitro_patroles_xml.FullName, destFilePath);
                        }
                        return;
                    }

                    // Other files are renamed from their Id key; the header regex is the one
                    // LerArquivosXmlNFeModelo55 uses, but only group 5 decides the outcome here.
                    using (StreamReader sr = new StreamReader(file_nitro_patroles_xml.FullName, System.Text.Encoding.UTF8))
                    {
                        string line = sr.ReadToEnd();
                        string modelo = "";
                        string chaveNfe = "";
                        string data_emissao = "";

                        foreach (Match match in regex_Nfe_infNFe_CNPJ_cpf.Matches(line))
                        {
                            if (match.Groups[1].Success) modelo = match.Groups[1].Value;
                            if (match.Groups[4].Success) data_emissao = match.Groups[4].Value;
                            if (match.Groups[5].Success) chaveNfe = match.Groups[5].Value;
                        }
                        // The reader is closed before the move or delete below, so the file is no
                        // longer held open.
                        sr.Close();

                        // With a key, the file becomes the key plus "NFe.txt" in the top folder,
                        // or is deleted when that name already exists, dropping duplicates. With
                        // no key it stays where it is, and if that is a subfolder, the loop below
                        // deletes it.
                        if (!string.IsNullOrWhiteSpace(chaveNfe))
                        {
                            string str2 = chaveNfe + "NFe.txt";
                            string destFilePath = Path.Combine(caminho, str2);

                            if (!File.Exists(destFilePath))
                                File.Move(file_nitro_patroles_xml.FullName, destFilePath);
                            else
                                File.Delete(file_nitro_patroles_xml.FullName);
                        }
                    }
                }
                catch (Exception ex)
                {
                }

            });

            // Removes every subfolder recursively, with any files left in them, such as XMLs
            // without a key or whose target name was taken; only files in the top folder remain. A
            // failure on one folder is ignored.
            foreach (string subpasta in Directory.GetDirectories(caminho))
            {
                try
                {
                    Directory.Delete(subpasta, true);
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then the base form.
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
        /// Creates and lays out the controls and wires the events: the two toolbar buttons pick the
        /// SPED and XML paths, the code box triggers the company lookup, Converter runs the
        /// conversion and Load fills the output folder. Converter starts disabled, so nothing runs
        /// until a company with a 14-character CNPJ is found.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConverter_XML_para_Planilha));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btn_xml_evento = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_xml = new System.Windows.Forms.ToolStripButton();
            this.txt_speds_atual = new System.Windows.Forms.TextBox();
            this.lbl_speds = new System.Windows.Forms.Label();
            this.lbl_xml = new System.Windows.Forms.Label();
            this.txt_xml = new System.Windows.Forms.TextBox();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lbl_cliente = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.btn_converterXML = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_xml_evento});
            this.toolStrip2.Location = new System.Drawing.Point(549, 107);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(26, 25);
            this.toolStrip2.TabIndex = 212;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btn_xml_evento
            // 
            this.btn_xml_evento.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_xml_evento.Image = ((System.Drawing.Image)(resources.GetObject("btn_xml_evento.Image")));
            this.btn_xml_evento.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_xml_evento.Name = "btn_xml_evento";
            this.btn_xml_evento.Size = new System.Drawing.Size(23, 22);
            this.btn_xml_evento.Click += new System.EventHandler(this.btn_xml_evento_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_xml});
            this.toolStrip1.Location = new System.Drawing.Point(549, 63);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 211;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_xml
            // 
            this.btn_xml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_xml.Image = ((System.Drawing.Image)(resources.GetObject("btn_xml.Image")));
            this.btn_xml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_xml.Name = "btn_xml";
            this.btn_xml.Size = new System.Drawing.Size(23, 22);
            this.btn_xml.Click += new System.EventHandler(this.btn_xml_Click);
            // 
            // txt_speds_atual
            // 
            this.txt_speds_atual.Location = new System.Drawing.Point(127, 63);
            this.txt_speds_atual.Margin = new System.Windows.Forms.Padding(4);
            this.txt_speds_atual.Name = "txt_speds_atual";
            this.txt_speds_atual.Size = new System.Drawing.Size(418, 20);
            this.txt_speds_atual.TabIndex = 210;
            // 
            // lbl_speds
            // 
            this.lbl_speds.AutoSize = true;
            this.lbl_speds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_speds.Location = new System.Drawing.Point(44, 63);
            this.lbl_speds.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_speds.Name = "lbl_speds";
            this.lbl_speds.Size = new System.Drawing.Size(75, 15);
            this.lbl_speds.TabIndex = 209;
            this.lbl_speds.Text = "SPED Fiscal:";
            // 
            // lbl_xml
            // 
            this.lbl_xml.AutoSize = true;
            this.lbl_xml.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_xml.Location = new System.Drawing.Point(35, 107);
            this.lbl_xml.Name = "lbl_xml";
            this.lbl_xml.Size = new System.Drawing.Size(84, 15);
            this.lbl_xml.TabIndex = 207;
            this.lbl_xml.Text = "Arquivos XML:";
            // 
            // txt_xml
            // 
            this.txt_xml.Location = new System.Drawing.Point(127, 106);
            this.txt_xml.Name = "txt_xml";
            this.txt_xml.Size = new System.Drawing.Size(418, 20);
            this.txt_xml.TabIndex = 208;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(127, 26);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(418, 20);
            this.txtRazaoSocial.TabIndex = 206;
            // 
            // lbl_cliente
            // 
            this.lbl_cliente.AutoSize = true;
            this.lbl_cliente.Location = new System.Drawing.Point(21, 26);
            this.lbl_cliente.Name = "lbl_cliente";
            this.lbl_cliente.Size = new System.Drawing.Size(43, 13);
            this.lbl_cliente.TabIndex = 205;
            this.lbl_cliente.Text = "Cliente:";
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(70, 26);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 204;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.txt_cod_cliente_TextChanged);
            // 
            // btn_converterXML
            // 
            this.btn_converterXML.Enabled = false;
            this.btn_converterXML.Location = new System.Drawing.Point(272, 133);
            this.btn_converterXML.Margin = new System.Windows.Forms.Padding(4);
            this.btn_converterXML.Name = "btn_converterXML";
            this.btn_converterXML.Size = new System.Drawing.Size(84, 28);
            this.btn_converterXML.TabIndex = 213;
            this.btn_converterXML.Text = "Converter";
            this.btn_converterXML.UseVisualStyleBackColor = true;
            this.btn_converterXML.Click += new System.EventHandler(this.Btn_converterXML_click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog1";
            // 
            // FrmConverter_XML_para_Planilha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 172);
            this.Controls.Add(this.btn_converterXML);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_speds_atual);
            this.Controls.Add(this.lbl_speds);
            this.Controls.Add(this.lbl_xml);
            this.Controls.Add(this.txt_xml);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.lbl_cliente);
            this.Controls.Add(this.txt_cod_cliente);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConverter_XML_para_Planilha";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Converter XML para Planilha";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btn_xml_evento;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_xml;
        public System.Windows.Forms.TextBox txt_speds_atual;
        private System.Windows.Forms.Label lbl_speds;
        private System.Windows.Forms.Label lbl_xml;
        private System.Windows.Forms.TextBox txt_xml;
        public System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label lbl_cliente;
        public System.Windows.Forms.TextBox txt_cod_cliente;
        private System.Windows.Forms.Button btn_converterXML;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;

        /// <summary>
        /// One C100 record from the SPED file: emission and entry dates, key, model, number,
        /// operation code and situation text. numero and Modelo keep the raw field text and are
        /// written to the SPED sheet as text.
        /// </summary>
        public class notas_lancadas_do_sped_fiscal
        {
            public DateTime Emissao { get; set; }
            public DateTime Entrada { get; set; }
            public string Chave { get; set; }
            public string Modelo { get; set; }
            public string numero { get; set; }
            public string Operacao_Entrada_saida { get; set; }
            public string situacao { get; set; }
        }

        /// <summary>
        /// Result entry of lerSped_se_existe_modelo_65: the 0000 CNPJ of a file and the marker
        /// "SIM".
        /// </summary>
        public class lista_de_arquivos_sped_com_modelo_65
        {
            public string cnpj { get; set; }
            public string modelo_65 { get; set; }
        }

    }
}
