using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using OfficeOpenXml;

using App.Resources;
using LorveRen.Properties;
using LorveRen.W_classes;

namespace LorveRen.Integrações
{
    /// <summary>
    /// Window whose fields carry state between steps: the client's CNPJ, the chosen SPED period,
    /// the ledger notes of the last SPED read and the report flags. Most methods read the path and
    /// client text boxes directly, so they run on the thread that created the form's controls, as
    /// WinForms requires for control access.
    /// </summary>
    public class FrmConverter_XML_para_Planilha : Form
    {
        Acesso_dados vb = new Acesso_dados();
        Classe_NFE vbNfe = new Classe_NFE();
        Monitor_de_XML mona = new Monitor_de_XML();
        CodeTable tabCodigos = new CodeTable();
        Leitura_de_tabelas_sefaz_es vb_consesf = new Leitura_de_tabelas_sefaz_es();
        /// <summary>
        /// Used only by the inspection report, which hands it the whole lista_XML_planilha before
        /// the participant list is read.
        /// </summary>
        minhareceita minhr = new minhareceita();
        /// <summary>
        /// Filled once in the Load handler through Leitura_Tabela; the inspection report looks up
        /// codes in lista_leitura_tabelas_cnae by comparing them as seven-character strings.
        /// </summary>
        Leitura_de_tabela_CNAE tabCnae = new Leitura_de_tabela_CNAE();

        /// <summary>
        /// Data folder resolved on Load. Report paths are built as local plus a file name with
        /// plain string concatenation, so the resolved value needs its trailing separator for the
        /// workbook to land inside the folder.
        /// </summary>
        public string local = string.Empty;
        /// <summary>
        /// Digits of the selected client's CNPJ, set only when the stored value is 14 characters
        /// long. It is compared as a plain string with field 7 of a SPED 0000 line and with XML
        /// CNPJs, and the report methods format it through Convert.ToUInt64, which throws on an
        /// empty or non-digit value.
        /// </summary>
        public string Cnpj_auditoria = string.Empty;
        public string periodo = string.Empty;

        /// <summary>
        /// True only while the convert handler runs Leitura_dos_arquivos. Each report opens its
        /// saved file with Process.Start only when this is set, so the totalling method opens
        /// nothing unless a caller sets it first.
        /// </summary>
        public bool abrir_planilha = false;
        /// <summary>
        /// Set by the first question of the convert handler; with either simplified flag set, the
        /// full report is not written.
        /// </summary>
        public bool Planilha_modelo_fiscalizacao_saida = false;
        /// <summary>
        /// Set by the second question; when both flags are true, the inspection and IBS/CBS
        /// workbooks are both written, under different file names.
        /// </summary>
        public bool Planilha_modelo_CBSIBS = false;

        string CaminhodataxmlTX = string.Empty;
        /// <summary>
        /// Same role as CaminhodataxmlTX, for the XML file dialog.
        /// </summary>
        string CaminhoUltimoXml = string.Empty;
        string CaminhoUltimo = string.Empty;
        /// <summary>
        /// Text log to which Extrair appends one line per file of interest; the convert handler
        /// clears it at the start of each run.
        /// </summary>
        public string Lista_de_log_de_compesacao = string.Empty;

        // Variáveis para armazenar a data inicial e final do arquivo SPED selecionado
        public DateTime Data_Inicial_selecao = new DateTime(2000, 1, 1);
        /// <summary>
        /// These defaults change only when more than one SPED file is found and the date dialog
        /// returns OK. In every other case the period cell C3 of the reports prints this default on
        /// both sides.
        /// </summary>
        public DateTime Data_Final_selecao = new DateTime(2000, 1, 1);

        /// <summary>
        /// One entry per C100 line of the last SPED read. Each call of lancadas_do_sped_fiscal
        /// clears it first, the merge in LerArquivosXmlNFeModelo55 removes notes as their keys are
        /// matched, and the full report's second sheet lists whatever remains.
        /// </summary>
        List<notas_lancadas_do_sped_fiscal> NOTAS_LANCADAS = new List<notas_lancadas_do_sped_fiscal>();

        /// <summary>
        /// Filled by lerSped_se_existe_modelo_65 with at most one entry per SPED file; cleared at
        /// the start of each call.
        /// </summary>
        public List<lista_de_arquivos_sped_com_modelo_65> lista_lista_de_arquivos_sped_com_modelo_65 = new List<lista_de_arquivos_sped_com_modelo_65>();
        /// <summary>
        /// One C100 line of a SPED file as read by lancadas_do_sped_fiscal; situacao holds the
        /// description text, not the two-digit code.
        /// </summary>
        public class notas_lancadas_do_sped_fiscal
        {
            /// <summary>
            /// Today's date when the C100 emission field is empty.
            /// </summary>
            public DateTime Emissao { get; set; }
            /// <summary>
            /// Today's date when the C100 entry field is empty.
            /// </summary>
            public DateTime Entrada { get; set; }
            public string Chave { get; set; }
            public string Modelo { get; set; }
            public string numero { get; set; }
            /// <summary>
            /// Raw C100 field 2; the merge rewrites "0" as ENTRADA and "1" as SAÍDA on the copied
            /// record and leaves any other value as it is.
            /// </summary>
            public string Operacao_Entrada_saida { get; set; }
            public string situacao { get; set; }
        }
        /// <summary>
        /// Marks a SPED file, by the CNPJ from its 0000 line, that has at least one C100 line of
        /// model 65; modelo_65 is always set to SIM.
        /// </summary>
        public class lista_de_arquivos_sped_com_modelo_65
        {
            public string cnpj { get; set; }
            public string modelo_65 { get; set; }
        }
        /// <summary>
        /// Header text and column width for each column of the full report; the width is a string
        /// parsed with Convert.ToInt32. Row i goes to column GetColumnName(i), and
        /// Relatorio_excel_XML writes its 64 values by position in this same order. Adding,
        /// removing or moving a row here therefore needs the matching change there; for example,
        /// the DESPESAS column AK receives the vOutro value.
        /// </summary>
        string[,] planilhaXMLFile_TITULO = new string[,]
        {
            { "DATA_EMISSÃO", "15" },//A
            { "DATA_ENTRADA", "15" },//B
            { "SITUAÇÃO", "25" },//C
            { "OPERAÇÃO", "14" },//D

            { "CNPJ_REFERÊNCIA", "20" },//E
            { "CNPJ_EMITENTE", "20" },//F
            { "EMITENTE", "40" },//G
            { "IE_EMITENTE", "25" },//H
            { "UF_EMITENTE", "15" },//I
            { "CNPJ_DESTINO", "20" },//J
            { "DESTINATARIO", "40" },//K
            { "IE_DESTINATARIO", "30" },//L
            { "UF_DESTINATARIO", "15" },//M

            { "MODELO", "13" }, //N
            { "NÚMERO_ITEM", "12" }, //O
            { "CÓDIGO_DE_BARRA", "17" }, //P

            { "UNIDADE", "50" }, //Q
            { "NCM", "15" },//R
            { "CEST", "15" }, //S
            { "CST", "15" },//T

            { "SÉRIE", "8" },//U
            { "NOTA_FISCAl", "12" },//V
            { "CÓDIGO PRODUTO", "20" },//W 
            { "DESCRIÇÃO", "50" },//X
            { "QUANTIDADE", "30" },//Y
            { "CFOP", "10" },//Z
            { "VLR_UNITÁRIO", "15" },//AA
            { "BASE_ICMS", "15" },//AB
            { "ICMS", "15" },//AC
            { "ALIQ_ICMS", "15" },//AD
            { "ICMS_ST", "15" },//AE
            { "VLR_FCP", "15" },//AF
            { "VLR_FCP_STR", "20" },//AG
            { "IPI", "15" },//AH
            { "FRETE", "15" },//AI
            { "SEGURO", "15" },//AJ
            { "DESPESAS", "15" },//AK
            { "DESCONTO", "15" },//AL
            { "VLR_TOTAL_PRODUTOS", "20" },//AM
            { "ALIQ_SN", "15" },//AN
            { "ICMS_SN", "15" },//AO
            { "CST_PIS_COFINS", "20" },//AP
            { "ALIQ_PIS", "15" },//AQ
            { "BASE_PIS", "15" },//AR
            { "VLR_PIS", "15" },//AS
            { "ALIQ_COFINS", "20" },//AT
            { "BASE_COFINS", "20" },//AU
            { "VLR_COFINS", "20" },//AV
            { "IBSCBS_CST", "15" },//AW
            { "IBSCBS_cClassTrib", "18" },//AX
            { "IBSCBS_BC", "20" },//AY
            { "IBSCBS_IBS_UF_ALIQ", "15" },//AZ
            { "IBSCBS_IBS_UF_PRED_ALIQ", "25" },//BA
            { "IBSCBS_IBS_UF_ALIQ_EFET", "25" }, //BB
            { "IBSCBS_IBS_VLR_UF", "20" },  //BC
            { "IBSCBS_IBS_ALIQ_MUN", "20" }, //BD
            { "IBSCBS_IBS_PRED_ALIQ_MUN", "30" }, //BE
            { "IBSCBS_IBS_MUN_ALIQ_EFET", "30" }, //BF
            { "IBSCBS_IBS_VLR_MUN", "25" }, //BG
            { "IBSCBS_CBS_ALIQ", "20" }, //BH
            { "IBSCBS_CSB_PRED_ALIQ", "25" }, //BI
            { "IBSCBS_CSB_ALIQ_EFET", "25" }, //BJ
            { "IBSCBS_CSB_VLR", "20" }, //BK
            { "CHAVE", "100" },//BL

        };

        /// <summary>
        /// Headers of the second sheet of the full report. The four names fill A4 to D4 with their
        /// widths; the loop that writes them gives columns E to Z an empty header and width 5.
        /// </summary>
        string[,] planilhaXMLFileSerializada_TITULO = new string[,]
       {
            { "Prod_CFOP", "10" }, //A
            { "Prod_CST", "15" }, //B
            { "Prod_NCM", "20" }, //C
            { "vlr_ICMS_ST", "25" }, //D

       };

        /// <summary>
        /// Headers of the inspection report, 30 columns from A to AD.
        /// Relatorio_excel_XML_fiscalizacao writes by position, so the order here decides which
        /// computed value sits under which title.
        /// </summary>
        string[,] planilhaXMLFile_TITULO_fiscalizacao_saida = new string[,]
       {
            { "DATA_EMISSÃO", "15" },//A
            { "CHAVE", "100" },//B
            { "NATUREZA DE OPERAÇÃO", "30" },//C
            { "CNPJ_DESTINO", "20" },//D
            { "TIPO DESTINATÁRIO", "25" },//E
            { "IE_DESTINATARIO", "30" },//F
            { "DESTINATARIO", "40" },//G
            { "UF_DESTINATARIO", "15" },//H
            { "NCM", "15" },//I
            { "CFOP", "10" },//J
            { "CÓDIGO PRODUTO", "20" },//K 
            { "DESCRIÇÃO", "50" },//L
            { "QUANTIDADE", "30" },//M
            { "VLR_UNITÁRIO", "15" },//N
            { "BASE_ICMS", "15" },//O
            { "VLR_ICMS", "15" },//P
            { "ALIQ_ICMS", "15" },//Q
            { "ALIQ_APL", "15" },//R
            { "ALIQ_CALCULADA", "20" },//S
            { "MEI", "10" },//T
            { "CNPJ EMITENTE", "20" },//U
            { "INICIO SITUACAO", "20" },//V
            { "FIM SITUACAO", "20" },//W
            { "VLR_DO_IPI", "30" },//X
            { "RESULTADO_FINAL", "17" },//Y
            { "VALOR PARA LANÇAR", "20" },//Z
            { "VALOR DO IMPOSTO", "20" },//AA
            { "CNAE_PRINCIPAL", "15" },//AB
            { "CNAE_SECUNDARIO", "15" },//AC
            { "CONTRIBUINTE", "15" }, //AD


        };
        /// <summary>
        /// Headers of the IBS/CBS report, 36 columns from A to AJ, matched by position to the
        /// writes in Relatorio_excel_XML_modelo_cbs.
        /// </summary>
        string[,] planilhaXMLFile_TITULO_modelo_cbs = new string[,]
        {
            { "DATA_EMISSÃO", "15" },//A
            { "CNPJ_EMITENTE", "20" },//B
            { "EMITENTE", "40" },//C
            { "CNPJ_DESTINO", "20" },//D
            { "DESTINATARIO", "40" },//E
            { "MODELO", "13" }, //F
            { "NÚMERO_ITEM", "12" }, //G
            { "CÓDIGO_DE_BARRA", "17" }, //H
            { "NCM", "15" },//I
            { "NOTA_FISCAl", "12" },//J
            { "CÓDIGO PRODUTO", "20" },//K 
            { "DESCRIÇÃO", "50" },//L
            { "QUANTIDADE", "30" },//M
            { "CFOP", "10" },//N
            { "VLR_UNITÁRIO", "15" },//O
            { "BASE_ICMS", "15" },//P
            { "ICMS", "15" },//Q
            { "ALIQ_ICMS", "15" },//R
            { "VLR DO PIS", "20" },//S
            { "VLR DO COFINS", "20" },//T
            { "IBSCBS_CST", "15" },//U
            { "IBSCBS_cClassTrib", "18" },//V
            { "IBSCBS_BC", "20" },//W
            { "IBSCBS_IBS_UF_ALIQ", "15" },//X
            { "IBSCBS_IBS_UF_PRED_ALIQ", "25" },//Y
            { "IBSCBS_IBS_UF_ALIQ_EFET", "25" }, //Z
            { "IBSCBS_IBS_VLR_UF", "20" },  //AA
            { "IBSCBS_IBS_ALIQ_MUN", "20" }, //AB
            { "IBSCBS_IBS_PRED_ALIQ_MUN", "30" }, //AC
            { "IBSCBS_IBS_MUN_ALIQ_EFET", "30" }, //AD
            { "IBSCBS_IBS_VLR_MUN", "25" }, //AE
            { "IBSCBS_CBS_ALIQ", "20" }, //AF
            { "IBSCBS_CSB_PRED_ALIQ", "25" }, //AG
            { "IBSCBS_CSB_ALIQ_EFET", "25" }, //AH
            { "IBSCBS_CSB_VLR", "20" }, //AI
            { "CHAVE", "100" },//AJ

       };

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null and goes
        /// straight to the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only. The data path and the CNAE table are loaded by the Load
        /// handler, so a conversion needs the form to have been shown first.
        /// </summary>
        public FrmConverter_XML_para_Planilha()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown. The reports save under local and the inspection
        /// report searches tabCnae, so both must be ready before the convert button is used.
        /// </summary>
        private void FrmConverter_XML_para_Planilha_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer ws = new WorkspaceInitializer();
            local = ws.ResolveDataPath();
            tabCnae.Leitura_Tabela();
        }

        /// <summary>
        /// Wired in InitializeComponent to the picker next to the SPED path box. Yes picks one file
        /// through dialogTXT_monitor and No picks a folder through Caminhodata_monitor. Either way
        /// the box is cleared first, so cancelling leaves it empty, and the later Directory.Exists
        /// and File.Exists checks then skip SPED reading.
        /// </summary>
        private void btn_monitorar_pasta_Click(object sender, EventArgs e)
        {
            // The masking below turns on when EncryptString of the setting differs from the
            // setting itself. The box then shows asterisks, while Text keeps the real path that
            // the reading methods use.
            string mandarvariavel = vb.EncryptString(Settings.Default.chamar_conf);
            if (MessageBox.Show("Deseja Selecionar um arquivo específico!", "Pergunta",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txt_speds_atual.Text = string.Empty;
                // With Multiselect off, FileNames holds a single path, so the loop below appends
                // exactly one name to the cleared box.
                dialogTXT_monitor.Multiselect = false;
                dialogTXT_monitor.Title = "Selecionar arquivo";
                dialogTXT_monitor.InitialDirectory = string.IsNullOrEmpty(CaminhodataxmlTX) ? "C://" : CaminhodataxmlTX;
                dialogTXT_monitor.CheckFileExists = true;
                dialogTXT_monitor.CheckPathExists = true;
                dialogTXT_monitor.FilterIndex = 2;
                dialogTXT_monitor.ReadOnlyChecked = true;
                dialogTXT_monitor.ShowReadOnly = true;
                DialogResult myuscom = dialogTXT_monitor.ShowDialog();
                if (myuscom == DialogResult.OK)
                {
                    foreach (string arquivo in dialogTXT_monitor.FileNames)
                    {
                        txt_speds_atual.Text += arquivo;
                    }
                    // Remembers the folder of the chosen file so the next dialog opens there; a
                    // cancelled dialog keeps the earlier folder.
                    CaminhodataxmlTX = Path.GetDirectoryName(dialogTXT_monitor.FileName);
                }
                if (mandarvariavel != Settings.Default.chamar_conf)
                {
                    txt_speds_atual.PasswordChar = '*';
                }
            }
            else
            {
                txt_speds_atual.Text = string.Empty;
                // Folder branch: listar_arquivos_sped and Leitura_dos_arquivos then search this
                // folder and all its subfolders for names matching *.txt*.
                DialogResult result = Caminhodata_monitor.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txt_speds_atual.Text += Caminhodata_monitor.SelectedPath;
                }
                if (mandarvariavel != Settings.Default.chamar_conf)
                {
                    txt_speds_atual.PasswordChar = '*';
                }
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the picker next to the XML path box. It follows the same
        /// flow as btn_monitorar_pasta_Click but fills TB_CAMINHO, which LerArquivosXmlNFeModelo55
        /// accepts as either one file or a folder.
        /// </summary>
        private void btn_caminho_xml_Click(object sender, EventArgs e)
        {
            string mandarvariavel = vb.EncryptString(Settings.Default.chamar_conf);
            if (MessageBox.Show("Deseja Selecionar um arquivo específico!", "Pergunta",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TB_CAMINHO.Text = string.Empty;
                Caminhodataxml.Multiselect = false;
                Caminhodataxml.Title = "Selecionar arquivo";
                Caminhodataxml.InitialDirectory = string.IsNullOrEmpty(CaminhoUltimoXml) ? "C://" : CaminhoUltimoXml;
                Caminhodataxml.CheckFileExists = true;
                Caminhodataxml.CheckPathExists = true;
                Caminhodataxml.FilterIndex = 2;
                Caminhodataxml.ReadOnlyChecked = true;
                Caminhodataxml.ShowReadOnly = true;
                DialogResult myuscom = Caminhodataxml.ShowDialog();
                if (myuscom == DialogResult.OK)
                {
                    foreach (string arquivo in Caminhodataxml.FileNames)
                    {
                        TB_CAMINHO.Text += arquivo;
                    }
                    // Stored only on OK, so a cancelled dialog keeps the previous start folder.
                    CaminhoUltimoXml = Path.GetDirectoryName(Caminhodataxml.FileName);
                }
                if (mandarvariavel != Settings.Default.chamar_conf)
                {
                    TB_CAMINHO.PasswordChar = '*';
                }
            }
            else
            {
                TB_CAMINHO.Text = string.Empty;
                DialogResult result = Caminhodata.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // A folder makes LerArquivosXmlNFeModelo55 read every *.xml* file beneath it,
                    // subfolders included.
                    TB_CAMINHO.Text += Caminhodata.SelectedPath;
                }
                if (mandarvariavel != Settings.Default.chamar_conf)
                {
                    TB_CAMINHO.PasswordChar = '*';
                }
            }
        }

        /// <summary>
        /// Runs a whole conversion on the UI thread: it asks for the report kind, picks the SPED
        /// period and file, reads the ledger and the XMLs, and saves the workbook. The button is
        /// enabled only after BuscarEmpresa_com_lancamento finds a client with a 14-character CNPJ,
        /// which both the SPED CNPJ check and the file name rely on.
        /// </summary>
        private void btn_conv_para_excel_Click(object sender, EventArgs e)
        {
            // Reset before asking, so answers from an earlier run do not carry over.
            Planilha_modelo_fiscalizacao_saida = false;
            Planilha_modelo_CBSIBS = false;
            if (MessageBox.Show("Deseja gerar Planilha para Fiscalização apenas XML da Saída? \n " +
                                "Essa Planilha reune conforme a necessidade da fiscalização!", "Planilha simplificada",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Planilha_modelo_fiscalizacao_saida = true;
            }
            // Asked independently of the first question. Yes to both writes two workbooks; No to
            // both writes the full report.
            if (MessageBox.Show("Deseja Gerar Planilha apenas com as Principais Tags CBSIBS dos XMLs! \n " +
                                "Principais Tags de IBS E CBS!", "Planilha simplificada",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Planilha_modelo_CBSIBS = true;
            }
            bool auditar_lancamentos = false;
            Lista_de_log_de_compesacao = string.Empty;
            // Emptied so that listar_arquivos_sped rebuilds the period list from the current SPED
            // path only.
            vb.lista_lista_de_arquivos_sped.Clear();
            // Variáveis para armazenar a data inicial e final do arquivo SPED selecionado
            Data_Inicial_selecao = new DateTime(2000, 1, 1);
            Data_Final_selecao = new DateTime(2000, 1, 1);
            // Date dialog, preset below with the newest file's period; its OK result decides which
            // SPED file is read again.
            FrmData fmr = new FrmData();
            fmr.MdiParent = null;
            // Stays empty when no SPED file is found. Leitura_dos_arquivos then skips the ledger
            // read, and NOTAS_LANCADAS keeps whatever an earlier read put there.
            string caminho_arquivo_reprocessar = string.Empty;
            // Reads the 0000 line and all C100 lines of every SPED file found. Each file's ledger
            // read clears NOTAS_LANCADAS, so only the last file's notes are held afterwards; this
            // is why the chosen file is read again in Leitura_dos_arquivos.
            listar_arquivos_sped();
            // Verifica se mais de 1 arquivo SPED foi encontrado
            if (vb.lista_lista_de_arquivos_sped.Count > 1)
            {
                // Ordena a lista de SPEDs do mais recente para o mais antigo
                var listaOrdenada = vb.lista_lista_de_arquivos_sped
                    .OrderByDescending(x => x.datafinal)
                    .ToList();

                // Pega o SPED mais recente
                foreach (var item in listaOrdenada)
                {
                   
                   // The list is sorted by end date, newest first, so the first pass takes the
                   // newest file. Its dates preset the dialog, and its path is the default used
                   // when the dialog is cancelled or no file matches the chosen dates.
                   fmr.DataInicial2 = item.datainicial;
                   fmr.DataFinal2 = item.datafinal;
                   caminho_arquivo_reprocessar = item.caminho;
                   break;
                }

                // Abre a tela de data para o usuário escolher o período
                if (fmr.ShowDialog() == DialogResult.OK)
                {
                    // Captura as datas selecionadas pelo usuário
                    Data_Inicial_selecao = fmr.DataInicial2;
                    Data_Final_selecao = fmr.DataFinal2;

                    // Procura o SPED correspondente às datas selecionadas
                    foreach (var item in vb.lista_lista_de_arquivos_sped)
                    {
                        // Only a file whose 0000 start and end dates both equal the chosen dates
                        // replaces the default path. A period that spans two monthly files matches
                        // neither, and the newest file stays selected.
                        if (Data_Inicial_selecao == item.datainicial &&
                            Data_Final_selecao == item.datafinal)
                        {
                            caminho_arquivo_reprocessar = item.caminho;
                            break;
                        }
                    }
                }
            }
            else // Apenas 1 arquivo encontrado
            {
                // Usa o único SPED encontrado
                foreach (var item in vb.lista_lista_de_arquivos_sped)
                {
                    // With a single file, its period presets the dialog, which is not shown, and
                    // its path is used; Data_Inicial_selecao and Data_Final_selecao keep their
                    // defaults. With no file the loop does nothing and the path stays empty.
                    fmr.DataInicial2 = item.datainicial;
                    fmr.DataFinal2 = item.datafinal;
                    caminho_arquivo_reprocessar = item.caminho;
                }
            }
            // Information window shown during the run and closed after the reports are saved.
            FrmInformacoes fmr2 = new FrmInformacoes();
            fmr2.MdiParent = this.MdiParent;
            fmr2.Show();

            // Timer window started before the reading and stopped after it; it is shown only once
            // processing ends.
            FrmTempo_de_processamento fmr3 = new FrmTempo_de_processamento();
            fmr3.MdiParent = this.MdiParent;
            fmr3.ProcessamentoIniciar();
            // Lets the report methods open the saved workbook; it is reset right after, so later
            // callers do not inherit it.
            abrir_planilha = true;
            // Runs synchronously. The parallel parsing inside waits for all workers, so the window
            // stays unresponsive until the workbook is saved.
            Leitura_dos_arquivos(caminho_arquivo_reprocessar, auditar_lancamentos);
            abrir_planilha = false;

            fmr3.ProcessamentoParar();
            fmr3.Show();
            fmr2.Close();

        }
        /// <summary>
        /// Reads the chosen SPED file's C100 notes and then the XMLs under TB_CAMINHO. The ledger
        /// must come first, because LerArquivosXmlNFeModelo55 builds its key lookup from
        /// NOTAS_LANCADAS when it starts.
        /// </summary>
        public void Leitura_dos_arquivos(string caminho_arquivo_reprocessar, bool auditar_lancamentos)
        {
            string caminho_sped = txt_speds_atual.Text;
            if (Directory.Exists(caminho_sped))
            {
                DirectoryInfo di = new DirectoryInfo(caminho_sped);
                FileInfo[] fileSPEDFiscal = di.GetFiles("*.txt*", SearchOption.AllDirectories);
                foreach (FileInfo item in fileSPEDFiscal)
                {
                }
            }
            else if (File.Exists(caminho_sped))
            {
            }
            // An empty or absent path skips this read, so the merge uses whatever NOTAS_LANCADAS
            // already holds.
            if (File.Exists(caminho_arquivo_reprocessar))
            {
                lancadas_do_sped_fiscal(caminho_arquivo_reprocessar);
            }


            // XML files are read when this path is a folder or a single file.
            string caminho_XML = TB_CAMINHO.Text;
            if (Directory.Exists(caminho_XML) || File.Exists(caminho_XML))
            {
                LerArquivosXmlNFeModelo55(caminho_XML, false);
            }

        }

        /// <summary>
        /// Walks the SPED path, either a folder searched recursively for *.txt* names or a single
        /// file. For each file it appends the period through lerSped and reads the notes through
        /// lancadas_do_sped_fiscal. lancadas_do_sped_fiscal has no try, so an unreadable file or a
        /// malformed C100 date throws out of this method and out of the convert handler.
        /// </summary>
        public void listar_arquivos_sped()
        {
            string caminho_sped = txt_speds_atual.Text;
            if (Directory.Exists(caminho_sped))
            {
                DirectoryInfo di = new DirectoryInfo(caminho_sped);
                FileInfo[] fileSPEDFiscal = di.GetFiles("*.txt*", SearchOption.AllDirectories);
                foreach (FileInfo item in fileSPEDFiscal)
                {
                    // Order matters only for the period list; the notes of each file replace those
                    // of the file before.
                    lerSped(item.FullName);
                    lancadas_do_sped_fiscal(item.FullName);
                }
            }
            else if (File.Exists(caminho_sped))
            {
                lerSped(caminho_sped);
                lancadas_do_sped_fiscal(caminho_sped);
            }

        }
        /// <summary>
        /// Adds one entry to the SPED period list, taken from a file's first usable line when that
        /// line is a 0000 register.
        /// </summary>
        public void lerSped(string caminho)
        {
            if (File.Exists(caminho))
            {
                // Any exception, such as a date that fails ddMMyyyy, is swallowed here, and the
                // file is simply not listed.
                try
                {
                    using (StreamReader linhasDoArquivoSPED = new StreamReader(caminho, Encoding.Default))
                    {
                        string linha;
                        while ((linha = linhasDoArquivoSPED.ReadLine()) != null) // Ler os dados
                        {
                            // A line such as "|0000|…" splits with an empty first element, so
                            // campos[1] is the register name and campos[n] is layout field n.
                            string[] campos = linha.Split('|');
                            // Blank or short lines are skipped; an empty line splits into a single
                            // element.
                            if (campos.Length < 4) continue;

                            // The loop ends after the first line with four or more pieces,
                            // whatever it holds. A file whose 0000 line is not the first such line
                            // is therefore not listed.
                            string registro = campos[1];

                            // Registro de Abertura do Arquivo Digital e Identificação do Empresário ou Sociedade
                            if (registro == "0000")
                            {
                                /*
                                    1	REG	C	Texto fixo contendo "0000"
                                    2	COD_VER	N	Código da versão do leiaute conforme tabela indicada no Ato Cotepe
                                    3	COD_FIN	C	Código da finalidade do arquivo:
                                    0 - Remessa do arquivo original;
                                    1- Remessa do arquivo substituto.
                                    4	DT_INI	N	Data inicial das informações contidas no arquivo
                                    5	DT_FIN	N	Data final das informações contidas no arquivo
                                    6	NOME	C	Nome Empresarial do empresário ou sociedade
                                    7	CNPJ	N	Número do CNPJ do empresário ou sociedade
                                    8	UF	C	Sigla da unidade da federação do empresário ou sociedade informada.
                                    9	IE	N	Inscrição Estadual do empresário ou sociedade informada
                                    10	COD_MUN	N	Código do município, conforme tabela IBGE do empresário ou sociedade informada
                                    11	IM	N	Inscrição Municipal
                                    12	SUFRAMA	N	Inscrição na SUFRAMA
                                    13	IND_PERFIL	C	Perfil de apresentação do arquivo fiscal:
                                    A - Perfil A;
                                    B - Perfil B;
                                    C - Perfil C;
                                    D - Perfil D;
                                    E - Perfil E.
                         */
                                DateTime DT_INI = DateTime.ParseExact(campos[4], "ddMMyyyy", null);
                                // ParseExact with a null provider uses the current culture and
                                // needs exactly eight digits in day, month, four-digit year order;
                                // anything else throws FormatException into the catch below.
                                DateTime DT_FIN = DateTime.ParseExact(campos[5], "ddMMyyyy", null);
                                // One entry per file. Two files with the same period both stay in
                                // the list, and the date match in the convert handler takes the
                                // first one in list order.
                                Acesso_dados.lista_de_arquivos_sped nv = new Acesso_dados.lista_de_arquivos_sped();
                                nv.datainicial = DT_INI;
                                nv.datafinal = DT_FIN;
                                nv.cnpj = campos[9];
                                nv.caminho = caminho;
                                vb.lista_lista_de_arquivos_sped.Add(nv);
                            }
                            // Apenas o primeiro registro do arquivo é lido
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }


            }
        }
        /// <summary>
        /// Replaces NOTAS_LANCADAS with the C100 lines of one SPED file. Reading stops at a 0000
        /// line whose CNPJ field differs from Cnpj_auditoria, so a file of another company leaves
        /// the list empty. Errors are not caught: an absent file or a malformed non-empty date
        /// throws to the caller.
        /// </summary>
        public void lancadas_do_sped_fiscal(string caminho)
        {
            NOTAS_LANCADAS.Clear();
            string Cnpj_referencia = string.Empty;

            using (StreamReader linhasDoArquivoSPED = new StreamReader(caminho, Encoding.Default))
            {
                string linha;
                string chave = string.Empty;


                while ((linha = linhasDoArquivoSPED.ReadLine()) != null) // Ler os dados
                {
                    string[] campos = linha.Split('|');
                    if (campos.Length < 4) continue;

                    string registro = campos[1];
                    if (registro == "0000")
                    {
                        if (this.Cnpj_auditoria != campos[7])// campos[7] é o CNPJ do arquivo SPED ----- this.Cnpj_auditoria é o CNPJ da auditoria
                        {
                            // Leaves the whole read loop, not just this line, so nothing after it
                            // is read.
                            break;
                        }
                    }
                    if (registro == "C100")
                    {//NOTAS FISCAIS LANÇADAS NO SPED FISCAL
                        // Both dates default to today and are replaced only by non-empty fields.
                        DateTime d1 = DateTime.Now.Date;
                        DateTime d2 = DateTime.Now.Date;
                        // Access key from field 9. An empty key is kept here but is excluded from
                        // the lookup built in LerArquivosXmlNFeModelo55.
                        chave = campos[9];
                        // Só converte a data se o campo não estiver vazio
                        string dataEmissao = campos[10];
                        if (dataEmissao != string.Empty)
                        {
                            d1 = DateTime.ParseExact(dataEmissao, "ddMMyyyy", null);
                        }
                        // Só converte a data de entrada se o campo não estiver vazio
                        string dataEntrada = campos[11];
                        if (dataEntrada != string.Empty)
                        {
                            d2 = DateTime.ParseExact(dataEntrada, "ddMMyyyy", null);
                        }

                        notas_lancadas_do_sped_fiscal add = new notas_lancadas_do_sped_fiscal();
                        add.Chave = chave;
                        add.Emissao = d1;
                        add.Entrada = d2;
                        add.Operacao_Entrada_saida = campos[2];
                        add.numero = campos[8];
                        add.Modelo = campos[5];
                        add.situacao = campos[6];
                        // The code is replaced by its description; a code absent from the table,
                        // such as "09", becomes "Código inválido".
                        add.situacao = ObterDescricaoSituacaoDocumento(add.situacao);
                        this.NOTAS_LANCADAS.Add(add);
                    }

                }
            }
        }

        /// <summary>
        /// Maps a two-character situation code to its label by exact string lookup, building the
        /// dictionary on every call. Codes must keep their leading zero: "2" finds nothing and
        /// returns "Código inválido". A null code would make TryGetValue throw, but Split never
        /// yields null.
        /// </summary>
        public string ObterDescricaoSituacaoDocumento(string codigo)
        {
            var dicionario = new Dictionary<string, string>
    {
        { "00", "00 - Documento regular" },
        { "01", "01 - Documento regular extemporâneo" },
        { "02", "02 - Documento cancelado" },
        { "03", "03 - Documento cancelado extemporâneo" },
        { "04", "04 - NF-e denegada" },
        { "05", "05 - NF-e – Numeração inutilizada" },
        { "06", "06 - Documento Fiscal Complementar" },
        { "07", "07 - Documento Fiscal Complementar extemporâneo" },
        { "08", "08 - Documento Fiscal emitido com base em Regime Especial ou Norma Específica" }
    };

            return dicionario.TryGetValue(codigo, out var descricao) ? descricao : "Código inválido";
        }

        /// <summary>
        /// Scans the top level of a folder, not its subfolders, for files whose names contain
        /// SPED_Fiscal and .txt, and records those with a C100 line of model 65. GetFiles sits
        /// outside the try blocks, so a folder that does not exist throws to the caller. Errors
        /// inside one file are swallowed and that file is skipped.
        /// </summary>
        public void lerSped_se_existe_modelo_65(string caminho)
        {
            lista_lista_de_arquivos_sped_com_modelo_65.Clear();
            DirectoryInfo di = new DirectoryInfo(caminho);
            FileInfo[] fileSPEDFiscal = di.GetFiles("*SPED_Fiscal*.txt*", SearchOption.TopDirectoryOnly);
            foreach (FileInfo item in fileSPEDFiscal)
            {
                try
                {
                    if (File.Exists(item.FullName))
                    {
                        try
                        {
                            using (StreamReader linhasDoArquivoSPED = new StreamReader(item.FullName, Encoding.Default))
                            {
                                string linha;
                                string cnpj = string.Empty;
                                while ((linha = linhasDoArquivoSPED.ReadLine()) != null) // Ler os dados
                                {
                                    string[] campos = linha.Split('|');
                                    if (campos.Length < 4) continue;

                                    string registro = campos[1];
                                    if (registro == "0000")
                                    {
                                        // Kept from the 0000 line, which comes before the C100
                                        // lines, so the entry below carries this file's CNPJ.
                                        cnpj = campos[7];
                                    }
                                    if (registro == "C100")
                                    {
                                        // procura as notas que tem no registro c100 que tem o campo 05 igual a 65
                                        if (campos[5] == "65")
                                        {
                                            // One entry per file: the break below stops the read
                                            // at the first model 65 line.
                                            lista_de_arquivos_sped_com_modelo_65 add = new lista_de_arquivos_sped_com_modelo_65();
                                            add.cnpj = cnpj;
                                            add.modelo_65 = "SIM";
                                            lista_lista_de_arquivos_sped_com_modelo_65.Add(add);
                                            break;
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
        }
        /// <summary>
        /// Fires on every keystroke, so each character typed runs a full company search.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, EventArgs e)
        {
            BuscarEmpresa_com_lancamento();
        }
        /// <summary>
        /// Resolves the typed client code to a company. The name box and convert button are cleared
        /// and disabled first, so a code that matches nothing, or a company whose CNPJ is not 14
        /// characters, leaves conversion disabled. The search stops at the first id_sistema_interno
        /// whose text equals the box.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {

            txtRazaoSocial.Text = string.Empty;
            btn_conv_para_excel.Enabled = false;

            vb.SelecionarTodasEmpresas();

            foreach (minhareceita.Empresa item in vb.listaEmpresas)
            {
                if (txt_cod_cliente.Text == item.id_sistema_interno.ToString())
                {
                    // The name box receives the EncryptString result, and the reports copy this
                    // box into file names and cells.
                    txtRazaoSocial.Text = vb.EncryptString(item.RazaoSocial);
                    // Length is checked, not content. A 14-character value with punctuation passes
                    // here and then fails in Convert.ToUInt64 below with a FormatException that
                    // this method does not catch.
                    if (item.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = item.Cnpj;
                        btn_conv_para_excel.Enabled = true;
                        // Cnpj_auditoria already holds the digits, so only the list item gets the
                        // mask: 12345678901234 becomes 12.345.678/9012-34. Leading zeros survive
                        // because each 0 in the pattern forces a digit.
                        item.Cnpj = Convert.ToUInt64(item.Cnpj).ToString(@"00\.000\.000\/0000\-00");
                    }
                    break;
                }
            }



        }
        /// <summary>
        /// Reads every *.xml under the folder, subfolders included (or the one file given); the
        /// trailing * also takes names such as "a.xml.bak". It builds one record per infNFe match, copies them into
        /// lista_XML_planilha with ledger data merged by access key, and then writes the report
        /// chosen by the two flags. The three lists are cleared first so a second run does not mix
        /// with the previous one.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho, bool lerModelo65)
        {
            // Information window shown during the parse and closed at the end of this method.
            FrmInformacoes fmr2 = new FrmInformacoes();
            fmr2.MdiParent = this.MdiParent;
            fmr2.Show();

            vb.lista_Movimento_XML.Clear();
            vb.lista_XML_planilha.Clear();
            vb.lista_XML.Clear(); // limpar para não dar conflito nas novas operações

            // Agrupa as notas lançadas no SPED fiscal pela chave de acesso
            var dados_sped = NOTAS_LANCADAS
                                    .Where(i => !string.IsNullOrEmpty(i.Chave))
                                    .GroupBy(i => i.Chave)
                                    .ToDictionary(g => g.Key, g => g.ToList());
            int contador = 0;

            // Created in both cases but searched only when the path is not a single file.
            DirectoryInfo di = new DirectoryInfo(caminho);
            // A single file is read alone.
            FileInfo[] fileXML = File.Exists(caminho)
                ? new FileInfo[] { new FileInfo(caminho) }
                : di.GetFiles("*.xml*", SearchOption.AllDirectories);

            // Usar ConcurrentBag<T> para tornar a operação thread-safe
            ConcurrentBag<Acesso_dados.XML> tempList = new ConcurrentBag<Acesso_dados.XML>();

            StringBuilder errorCollector = new StringBuilder();

            // Expressões regulares compiladas para melhorar performance
            Regex regexChave = new Regex(@"Id=""NFe(\d+)""", RegexOptions.Compiled);
            // Singleline lets '.' cross line breaks, and the lazy (.*?) stops at the first
            // </det>. Each item block is therefore one match.
            Regex regexDadosGerais = new Regex(@"<det\b[^>]*>(.*?)</det>", RegexOptions.Compiled | RegexOptions.Singleline);

            // Processar arquivos em paralelo
            Parallel.ForEach(fileXML, file =>
            {
                // Each file has its own try. A failure shows a message box from the worker thread,
                // and that worker waits until the box is closed. Items already added from the file
                // stay in tempList, and the rest of the file is dropped.
                try
                {
                    // Text is decoded as UTF-8 unless the file starts with a byte-order mark. The
                    // encoding named in the XML declaration is not consulted.
                    using (StreamReader XML = new StreamReader(file.FullName, Encoding.UTF8))
                    {
                        // The whole file is loaded as one string, and all later searches run on
                        // it.
                        string readFile = XML.ReadToEnd();

                        // Declared inside the lambda, so each parallel worker has its own copies.
                        // They stay empty in a file with no Id="NFe…" attribute; Convert.ToInt32
                        // of the empty model then throws at the first item block, so such a file
                        // shows an error instead of producing rows.
                        var cnpj_Origem = string.Empty;
                        var emitente = string.Empty;
                        var cnpj_Destino = string.Empty;
                        var destinatario = string.Empty;
                        var UF_Destino = string.Empty;
                        var UF_Origem = string.Empty;
                        var numero = string.Empty;
                        var serie = string.Empty;
                        var Dsc_natOp = string.Empty;
                        var situacao = string.Empty;
                        var chave = string.Empty;
                        var IE_destinatario = string.Empty;
                        var razao = string.Empty;
                        var operacao = string.Empty;
                        var modelo = string.Empty;
                        var data_emissao = string.Empty;
                        var data_entrada = string.Empty;
                        var IE_emitente = string.Empty;

                        // Extração de campos via regex
                        foreach (Match item in regexChave.Matches(readFile))
                        {
                            // Each pattern returns the first match in the whole file, so every
                            // pass of this loop reads the same header values and only chave
                            // changes. With two Id="NFe…" attributes, chave ends as the digits of
                            // the second one. Without Singleline, these patterns do not cross line
                            // breaks.
                            modelo = Regex.Match(readFile, @"<mod>(.*?)</mod>").Groups[1].Value; //modelo nfe
                            serie = Regex.Match(readFile, @"<serie>(.*?)</serie>").Groups[1].Value;
                            numero = Regex.Match(readFile, @"<nNF>(.*?)</nNF>").Groups[1].Value;
                            Dsc_natOp = Regex.Match(readFile, @"<natOp>(.*?)</natOp>").Groups[1].Value;
                            // Convert.ToDateTime parses this later under the current culture. A
                            // timestamp with a UTC offset becomes local time, so an emission near
                            // midnight under another offset can move to the neighbouring day.
                            data_emissao = Regex.Match(readFile, @"<dhEmi>(.*?)</dhEmi>").Groups[1].Value;
                            chave = item.Groups[1].Value;
                            // The XML gives no entry date here; the merge replaces this value with
                            // the ledger's date when the key is found in NOTAS_LANCADAS.
                            data_entrada = data_emissao;

                            // --- Dados do destinatário ---
                            Regex regexTipoDanfe = new Regex(@"<dest\b[^>]*>(.*?)</dest>", RegexOptions.Singleline);
                            // Only the first <dest> block is used. Singleline lets it span lines,
                            // and the searches below run inside it, so tags of the emitter are not
                            // picked up.
                            Match matchDanfe = regexTipoDanfe.Match(readFile);
                            if (matchDanfe.Success)
                            {
                                var tipoDanfe = matchDanfe.Groups[1].Value;

                                //CNPJ ou CPF do destinatário
                                cnpj_Destino = Regex.Match(tipoDanfe, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                // A recipient without a CNPJ falls back to CPF; the inspection
                                // report later labels any value shorter than 14 characters as CPF.
                                if (cnpj_Destino == string.Empty)
                                {
                                    cnpj_Destino = Regex.Match(tipoDanfe, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }
                                destinatario = Regex.Match(tipoDanfe, @"<xNome>(.*?)</xNome>").Groups[1].Value; //destinatario
                                IE_destinatario = Regex.Match(tipoDanfe, @"<IE>(.*?)</IE>").Groups[1].Value; //IE_destinatario
                                UF_Destino = Regex.Match(tipoDanfe, @"<UF>(.*?)</UF>").Groups[1].Value; //UF_Destino
                            }

                            Regex regexTipoEmitente = new Regex(@"<emit\b[^>]*>(.*?)</emit>", RegexOptions.Singleline);
                            Match matchEmitente = regexTipoEmitente.Match(readFile);
                            // Same cut for the first <emit> block, so xNome, UF and IE below
                            // belong to the emitter and not to the recipient.
                            if (matchEmitente.Success)
                            {
                                var tipoEmitente = matchEmitente.Groups[1].Value;

                                //CNPJ ou CPF do EMITENTE
                                cnpj_Origem = Regex.Match(tipoEmitente, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (cnpj_Origem == string.Empty)
                                {
                                    cnpj_Origem = Regex.Match(tipoEmitente, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }

                                razao = Regex.Match(tipoEmitente, @"<xNome>(.*?)</xNome>").Groups[1].Value;// "exemplo nome emitente"
                                UF_Origem = Regex.Match(tipoEmitente, @"<UF>(.*?)</UF>").Groups[1].Value;// "sigla da uf"
                                IE_emitente = Regex.Match(tipoEmitente, @"<IE>(.*?)</IE>").Groups[1].Value;
                            }

                            // cSitNFe and tpNF come from their first occurrence anywhere in the
                            // file and are empty when absent. tpNF stays as its raw digit unless a
                            // ledger note replaces it.
                            situacao = Regex.Match(readFile, @"<cSitNFe>(.*?)</cSitNFe>").Groups[1].Value;
                            operacao = Regex.Match(readFile, @"<tpNF>(.*?)</tpNF>").Groups[1].Value;
                        }

                        // Ler todos os itens (det)
                        MatchCollection matches = regexDadosGerais.Matches(readFile);
                        // Each item block makes one record that carries the header values read
                        // above plus the item's own tags.
                        foreach (Match item in matches)
                        {
                            Acesso_dados.XML add = new Acesso_dados.XML();
                            // Convert.ToInt32 and Convert.ToDateTime throw on empty or malformed
                            // header values, which sends the rest of the file to the catch.
                            add.modelo = Convert.ToInt32(modelo);
                            add.chave = chave;
                            add.dsc_natureza_operacao = Dsc_natOp;
                            add.data_emissao = Convert.ToDateTime(data_emissao);
                            add.data_entrada = Convert.ToDateTime(data_entrada);
                            add.situacao = situacao;
                            add.operacao = operacao;
                            // Every record gets the audited client's CNPJ as its reference,
                            // whatever the emitter or recipient.
                            add.cnpj_referencia = Cnpj_auditoria;
                            add.cnpj_emitente = cnpj_Origem;
                            add.razao = razao;
                            add.cnpj_destinatario = cnpj_Destino;
                            add.ie_destinatario = IE_destinatario;
                            add.razao_destinatario = destinatario;
                            add.uf = UF_Origem;
                            add.uf_destinatario = UF_Destino;
                            add.numero = Convert.ToInt32(numero);
                            add.serie = Convert.ToInt32(serie);
                            add.inscricao_estadual = IE_emitente;
                            // Groups[0] is the whole item element, opening tag included, so the
                            // nItem pattern can read the attribute. That pattern needs nItem to be
                            // the first attribute after det; otherwise nItem is not set.
                            string valor = item.Groups[0].Value;
                            // Expressão regular para capturar o número do item
                            Regex regex = new Regex(@"<det\s+nItem=""(\d+)""[^>]*>", RegexOptions.IgnoreCase);
                            // Executar a correspondência
                            Match match = regex.Match(valor);

                            // Verificar se o padrão foi encontrado
                            if (match.Success)
                            {
                                // Extrair o valor do grupo
                                add.nItem = Convert.ToDouble(match.Groups[1].Value);

                            }

                            //código de barras
                            int int_cod_barra = valor.IndexOf("<cEAN>");
                            // This is the pattern used for every simple tag below: find the
                            // opening tag, step past it, then find the closing tag after that
                            // point. For <cEAN>123</cEAN> at the start, index 0 becomes 6, the
                            // close is found at 9, and Substring(6, 3) gives 123. An empty element
                            // puts the close at the start and leaves the field unset. Only the
                            // first occurrence in the item is read.
                            if (int_cod_barra >= 0)
                            {
                                int_cod_barra += "<cEAN>".Length;
                                int int_cod_barra_fim = valor.IndexOf("</cEAN>", int_cod_barra);
                                if (int_cod_barra_fim > int_cod_barra)
                                    add.codigo_barra = valor.Substring(int_cod_barra, int_cod_barra_fim - int_cod_barra);
                            }

                            //código do produto
                            int int_cod_produto = valor.IndexOf("<cProd>");
                            // Product code; LerArquivosXmlNFe_totalizado_lista_produtos groups
                            // items by this value.
                            if (int_cod_produto >= 0)
                            {
                                int_cod_produto += "<cProd>".Length;
                                int int_cod_produto_fim = valor.IndexOf("</cProd>", int_cod_produto);
                                if (int_cod_produto_fim > int_cod_produto)
                                    add.cod_produto_xml = valor.Substring(int_cod_produto, int_cod_produto_fim - int_cod_produto);
                            }

                            //descrição
                            int int_xProd_inicio = valor.IndexOf("<xProd>");
                            // A description found here is what the keep test at the end of the
                            // item requires.
                            if (int_xProd_inicio >= 0)
                            {
                                int_xProd_inicio += "<xProd>".Length;
                                int int_xProd_fim = valor.IndexOf("</xProd>", int_xProd_inicio);
                                if (int_xProd_fim > int_xProd_inicio)
                                    add.descricao = valor.Substring(int_xProd_inicio, int_xProd_fim - int_xProd_inicio);
                            }

                            //ncm
                            int int_NCM = valor.IndexOf("<NCM>");
                            if (int_NCM >= 0)
                            {
                                int_NCM += "<NCM>".Length;
                                int int_NCM_fim = valor.IndexOf("</NCM>", int_NCM);
                                if (int_NCM_fim > int_NCM)
                                    add.ncm = valor.Substring(int_NCM, int_NCM_fim - int_NCM);
                            }

                            //cest
                            int int_CEST = valor.IndexOf("<CEST>");
                            if (int_CEST >= 0)
                            {
                                int_CEST += "<CEST>".Length;
                                int int_CEST_fim = valor.IndexOf("</CEST>", int_CEST);
                                if (int_CEST_fim > int_CEST)
                                    add.cest = valor.Substring(int_CEST, int_CEST_fim - int_CEST);
                            }

                            //cfop
                            int int_CFOP = valor.IndexOf("<CFOP>");
                            if (int_CFOP >= 0)
                            {
                                int_CFOP += "<CFOP>".Length;
                                int int_CFOP_fim = valor.IndexOf("</CFOP>", int_CFOP);
                                if (int_CFOP_fim > int_CFOP)
                                    add.cfop = Convert.ToDouble(valor.Substring(int_CFOP, int_CFOP_fim - int_CFOP));
                            }

                            //UND
                            int int_Unidade = valor.IndexOf("<uCom>"); // unidade da venda
                            if (int_Unidade >= 0)
                            {
                                int_Unidade += "<uCom>".Length;
                                int int_Unidade_fim = valor.IndexOf("</uCom>", int_Unidade);
                                if (int_Unidade_fim > int_Unidade)
                                    add.unidade = valor.Substring(int_Unidade, int_Unidade_fim - int_Unidade);
                            }

                            //quantidade
                            int int_Quantidade = valor.IndexOf("<qCom>");
                            if (int_Quantidade >= 0)
                            {
                                string quantidade = string.Empty;
                                int_Quantidade += "<qCom>".Length;
                                int int_Quantidade_fim = valor.IndexOf("</qCom>", int_Quantidade);
                                if (int_Quantidade_fim > int_Quantidade)
                                    quantidade = valor.Substring(int_Quantidade, int_Quantidade_fim - int_Quantidade);
                                // The dot becomes a comma before parsing, which assumes a current
                                // culture with comma decimals: 2.5000 becomes 2,5000 and parses as
                                // 2.5. Under a dot-decimal culture the comma counts as a group
                                // separator, and the same text parses as 25000. Every monetary
                                // field below uses the same conversion.
                                add.quantidade = Convert.ToDouble(quantidade.Replace(".", ","));
                            }

                            //vlr_unitario
                            int int_vlr_Unitario = valor.IndexOf("<vUnCom>");
                            // Unit price, stored in valor; the full report shows it under
                            // VLR_UNITÁRIO, and the item total below starts from it.
                            if (int_vlr_Unitario >= 0)
                            {
                                int_vlr_Unitario += "<vUnCom>".Length;
                                int int_vlr_Unitario_fim = valor.IndexOf("</vUnCom>", int_vlr_Unitario);
                                if (int_vlr_Unitario_fim > int_vlr_Unitario)
                                    add.valor = Convert.ToDouble(valor.Substring(int_vlr_Unitario, int_vlr_Unitario_fim - int_vlr_Unitario).Replace(".", ","));
                            }

                            //vOutro
                            int int_Outras = valor.IndexOf("<vOutro>");
                            if (int_Outras >= 0)
                            {
                                int_Outras += "<vOutro>".Length;
                                int int_Outras_fim = valor.IndexOf("</vOutro>", int_Outras);
                                if (int_Outras_fim > int_Outras)
                                    add.outras = Convert.ToDouble(valor.Substring(int_Outras, int_Outras_fim - int_Outras).Replace(".", ","));
                            }

                            //código de barras tributável
                            int_cod_barra = valor.IndexOf("<cEANTrib>");
                            // When a tributable barcode is present with content, it replaces the
                            // cEAN value read earlier.
                            if (int_cod_barra >= 0)
                            {
                                int_cod_barra += "<cEANTrib>".Length;
                                int int_cod_barra_fim = valor.IndexOf("</cEANTrib>", int_cod_barra);
                                if (int_cod_barra_fim > int_cod_barra)
                                    add.codigo_barra = valor.Substring(int_cod_barra, int_cod_barra_fim - int_cod_barra);
                            }

                            //aliquota icms
                            int int_aliq_icms = valor.IndexOf("<pICMS>");
                            if (int_aliq_icms >= 0)
                            {
                                int_aliq_icms += "<pICMS>".Length;
                                int int_aliq_icms_fim = valor.IndexOf("</pICMS>", int_aliq_icms);
                                if (int_aliq_icms_fim > int_aliq_icms)
                                    add.aliq_icms = Convert.ToDouble(valor.Substring(int_aliq_icms, int_aliq_icms_fim - int_aliq_icms).Replace(".", ","));
                            }

                            // icms ---------------------------------
                            int int_icms = valor.IndexOf("<vICMS>");
                            // The search text includes the closing >, so <vICMSST> and other
                            // longer tags that start the same way do not match here.
                            if (int_icms >= 0)
                            {
                                int_icms += "<vICMS>".Length;
                                int int_icms_fim = valor.IndexOf("</vICMS>", int_icms);
                                if (int_icms_fim > int_icms)
                                    add.icms = Convert.ToDouble(valor.Substring(int_icms, int_icms_fim - int_icms).Replace(".", ","));
                            }

                            //SN ------------
                            int int_icmsSN = valor.IndexOf("<vCredICMSSN>");
                            // Credit value and rate from vCredICMSSN and pCredSN, shown under
                            // ICMS_SN and ALIQ_SN.
                            if (int_icmsSN >= 0)
                            {
                                int_icmsSN += "<vCredICMSSN>".Length;
                                int int_icmsSN_fim = valor.IndexOf("</vCredICMSSN>", int_icmsSN);
                                if (int_icmsSN_fim > int_icmsSN)
                                    add.icms_SN = Convert.ToDouble(valor.Substring(int_icmsSN, int_icmsSN_fim - int_icmsSN).Replace(".", ","));
                            }
                            int int_aliq_SN = valor.IndexOf("<pCredSN>");
                            if (int_aliq_SN >= 0)
                            {
                                int_aliq_SN += "<pCredSN>".Length;
                                int int_aliq_SN_fim = valor.IndexOf("</pCredSN>", int_aliq_SN);
                                if (int_aliq_SN_fim > int_aliq_SN)
                                    add.aliq_SN = Convert.ToDouble(valor.Substring(int_aliq_SN, int_aliq_SN_fim - int_aliq_SN).Replace(".", ","));
                            }

                            //icms_st
                            int int_vlr_st = valor.IndexOf("<vICMSST>");
                            if (int_vlr_st >= 0)
                            {
                                int_vlr_st += "<vICMSST>".Length;
                                int int_vlr_st_fim = valor.IndexOf("</vICMSST>", int_vlr_st);
                                if (int_vlr_st_fim > int_vlr_st)
                                    add.icms_st = Convert.ToDouble(valor.Substring(int_vlr_st, int_vlr_st_fim - int_vlr_st).Replace(".", ","));
                            }
                            //vFCPST
                            int int_vlr_FCP = valor.IndexOf("<vFCPST>");
                            // vFCPST is added to the item total below; vFCP is not.
                            if (int_vlr_FCP >= 0)
                            {
                                int_vlr_FCP += "<vFCPST>".Length;
                                int int_vlr_FCP_fim = valor.IndexOf("</vFCPST>", int_vlr_FCP);
                                if (int_vlr_FCP_fim > int_vlr_FCP)
                                    add.vFCPST = Convert.ToDouble(valor.Substring(int_vlr_FCP, int_vlr_FCP_fim - int_vlr_FCP).Replace(".", ","));
                            }
                            //IPI

                            int int_Ipi = valor.IndexOf("<vIPI>");
                            if (int_Ipi >= 0)
                            {
                                int_Ipi += "<vIPI>".Length;
                                int int_Ipi_fim = valor.IndexOf("</vIPI>", int_Ipi);
                                if (int_Ipi_fim > int_Ipi)
                                    add.ipi = Convert.ToDouble(valor.Substring(int_Ipi, int_Ipi_fim - int_Ipi).Replace(".", ","));
                            }
                            //frete
                            int int_Frete = valor.IndexOf("<vFrete>");
                            if (int_Frete >= 0)
                            {
                                int_Frete += "<vFrete>".Length;
                                int int_Frete_fim = valor.IndexOf("</vFrete>", int_Frete);
                                if (int_Frete_fim > int_Frete)
                                    add.frete = Convert.ToDouble(valor.Substring(int_Frete, int_Frete_fim - int_Frete).Replace(".", ","));
                            }
                            //vSeg
                            int int_Seguro = valor.IndexOf("<vSeg>");
                            if (int_Seguro >= 0)
                            {
                                int_Seguro += "<vSeg>".Length;
                                int int_Seguro_fim = valor.IndexOf("</vSeg>", int_Seguro);
                                if (int_Seguro_fim > int_Seguro)
                                    add.seguro = Convert.ToDouble(valor.Substring(int_Seguro, int_Seguro_fim - int_Seguro).Replace(".", ","));
                            }
                            //vOutro
                            int_Outras = valor.IndexOf("<vOutro>");
                            if (int_Outras >= 0)
                            {
                                int_Outras += "<vOutro>".Length;
                                int int_Outras_fim = valor.IndexOf("</vOutro>", int_Outras);
                                if (int_Outras_fim > int_Outras)
                                    add.outras = Convert.ToDouble(valor.Substring(int_Outras, int_Outras_fim - int_Outras).Replace(".", ","));
                            }
                            //vDesc
                            int int_Desconto = valor.IndexOf("<vDesc>");
                            if (int_Desconto >= 0)
                            {
                                int_Desconto += "<vDesc>".Length;
                                int int_Desconto_fim = valor.IndexOf("</vDesc>", int_Desconto);
                                if (int_Desconto_fim > int_Desconto)
                                    add.desconto = Convert.ToDouble(valor.Substring(int_Desconto, int_Desconto_fim - int_Desconto).Replace(".", ","));
                            }
                            //vFCP
                            int_vlr_FCP = valor.IndexOf("<vFCP>");
                            // <vFCP> with its closing > does not match <vFCPST>, so this reads
                            // only the plain value.
                            if (int_vlr_FCP >= 0)
                            {
                                int_vlr_FCP += "<vFCP>".Length;
                                int int_vlr_FCP_fim = valor.IndexOf("</vFCP>", int_vlr_FCP);
                                if (int_vlr_FCP_fim > int_vlr_FCP)
                                    add.vFCP = Convert.ToDouble(valor.Substring(int_vlr_FCP, int_vlr_FCP_fim - int_vlr_FCP).Replace(".", ","));
                            }
                            //vFCP
                            int_vlr_FCP = valor.IndexOf("<vFCP>");
                            if (int_vlr_FCP >= 0)
                            {
                                int_vlr_FCP += "<vFCP>".Length;
                                int int_vlr_FCP_fim = valor.IndexOf("</vFCP>", int_vlr_FCP);
                                if (int_vlr_FCP_fim > int_vlr_FCP)
                                    add.vFCP = Convert.ToDouble(valor.Substring(int_vlr_FCP, int_vlr_FCP_fim - int_vlr_FCP).Replace(".", ","));
                            }
                            //icms_CST

                            int int_inicio_PIS = valor.IndexOf("<ICMS>");
                            // The ICMS group is cut out from its opening tag to its closing tag.
                            // orig, vBC, CST and CSOSN are therefore taken from the ICMS group
                            // only, not from the PIS, COFINS or IBSCBS groups, which use the same
                            // tag names.
                            if (int_inicio_PIS >= 0)
                            {
                                var fim = valor.IndexOf("</ICMS>", int_inicio_PIS);
                                if (fim > int_inicio_PIS)
                                {
                                    var ICMS_PISCONFIS_Substring = valor.Substring(int_inicio_PIS, fim - int_inicio_PIS);

                                    // origem
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<orig>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<orig>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</orig>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            // cst starts as the origin digit, and CST or CSOSN is
                                            // appended below: origin 0 with CST 00 gives 000, and
                                            // origin 0 with CSOSN 102 gives 0102.
                                            add.cst = ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS);
                                        }
                                    }


                                    // base ICMS
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<vBC>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<vBC>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</vBC>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            // Adds the first vBC of the ICMS group to base_icms.
                                            add.base_icms += Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS).Replace(".", ","));
                                        }
                                    }

                                    //CST
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<CST>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<CST>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</CST>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            add.cst += ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS);
                                        }
                                    }

                                    // CSOSN
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<CSOSN>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<CSOSN>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</CSOSN>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            add.cst += ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS);
                                        }
                                    }
                                }
                            }

                            //PIS 

                            int_inicio_PIS = valor.IndexOf("<PIS>");
                            // Same cut for the PIS group. <PIS> with its closing > does not match
                            // <PISST>, so the PIS substitution group is not read here.
                            if (int_inicio_PIS >= 0)
                            {
                                var fim = valor.IndexOf("</PIS>", int_inicio_PIS);
                                if (fim > int_inicio_PIS)
                                {
                                    var ICMS_PISCONFIS_Substring = valor.Substring(int_inicio_PIS, fim - int_inicio_PIS);

                                    //CST
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<CST>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<CST>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</CST>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            add.CST_PIS = ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS);
                                        }
                                    }

                                    // base PIS
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<vBC>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<vBC>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</vBC>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            add.base_PIS = Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS).Replace(".", ","));
                                        }
                                    }

                                    // aliq PIS
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<pPIS>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<pPIS>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</pPIS>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            add.aliq_PIS = Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS).Replace(".", ","));
                                        }
                                    }

                                    // PIS
                                    int_inicio_PIS = ICMS_PISCONFIS_Substring.IndexOf("<vPIS>");
                                    if (int_inicio_PIS >= 0)
                                    {
                                        int_inicio_PIS += "<vPIS>".Length;
                                        int int_fim_PIS = ICMS_PISCONFIS_Substring.IndexOf("</vPIS>", int_inicio_PIS);
                                        if (int_fim_PIS > int_inicio_PIS)
                                        {
                                            add.vPIS = Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_PIS, int_fim_PIS - int_inicio_PIS).Replace(".", ","));
                                        }
                                    }

                                }
                            }

                            //COFINS 
                            int int_inicio_COFINS = valor.IndexOf("<COFINS>");

                            // Same cut for COFINS, so its CST, vBC and rates do not come from the
                            // PIS group above.
                            if (int_inicio_COFINS >= 0)
                            {
                                var fim = valor.IndexOf("</COFINS>", int_inicio_COFINS);
                                if (fim > int_inicio_COFINS)
                                {
                                    var ICMS_PISCONFIS_Substring = valor.Substring(int_inicio_COFINS, fim - int_inicio_COFINS);

                                    //CST
                                    int_inicio_COFINS = ICMS_PISCONFIS_Substring.IndexOf("<CST>");
                                    if (int_inicio_COFINS >= 0)
                                    {
                                        int_inicio_COFINS += "<CST>".Length;
                                        int int_fim_COFINS = ICMS_PISCONFIS_Substring.IndexOf("</CST>", int_inicio_COFINS);
                                        if (int_fim_COFINS > int_inicio_COFINS)
                                        {
                                            add.CST_COFINS = ICMS_PISCONFIS_Substring.Substring(int_inicio_COFINS, int_fim_COFINS - int_inicio_COFINS);
                                        }
                                    }


                                    // base COFINS
                                    int_inicio_COFINS = ICMS_PISCONFIS_Substring.IndexOf("<vBC>");
                                    if (int_inicio_COFINS >= 0)
                                    {
                                        int_inicio_COFINS += "<vBC>".Length;
                                        int int_fim_COFINS = ICMS_PISCONFIS_Substring.IndexOf("</vBC>", int_inicio_COFINS);
                                        if (int_fim_COFINS > int_inicio_COFINS)
                                        {
                                            add.base_COFINS = Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_COFINS, int_fim_COFINS - int_inicio_COFINS).Replace(".", ","));
                                        }
                                    }

                                    // aliq COFINS
                                    int_inicio_COFINS = ICMS_PISCONFIS_Substring.IndexOf("<pCOFINS>");
                                    if (int_inicio_COFINS >= 0)
                                    {
                                        int_inicio_COFINS += "<pCOFINS>".Length;
                                        int int_fim_COFINS = ICMS_PISCONFIS_Substring.IndexOf("</pCOFINS>", int_inicio_COFINS);
                                        if (int_fim_COFINS > int_inicio_COFINS)
                                        {
                                            add.aliq_COFINS = Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_COFINS, int_fim_COFINS - int_inicio_COFINS).Replace(".", ","));
                                        }
                                    }

                                    // COFINS
                                    int_inicio_COFINS = ICMS_PISCONFIS_Substring.IndexOf("<vCOFINS>");
                                    if (int_inicio_COFINS >= 0)
                                    {
                                        int_inicio_COFINS += "<vCOFINS>".Length;
                                        int int_fim_COFINS = ICMS_PISCONFIS_Substring.IndexOf("</vCOFINS>", int_inicio_COFINS);
                                        if (int_fim_COFINS > int_inicio_COFINS)
                                        {
                                            add.vCOFINS = Convert.ToDouble(ICMS_PISCONFIS_Substring.Substring(int_inicio_COFINS, int_fim_COFINS - int_inicio_COFINS).Replace(".", ","));
                                        }
                                    }

                                }
                            }

                            // IBSCBS

                            int int_inicio_IBSCBS = valor.IndexOf("<IBSCBS>");
                            // The IBSCBS group is cut out so that its CST and vBC are not confused
                            // with the ICMS ones read above; the opening tag is then stripped from
                            // the text.
                            if (int_inicio_IBSCBS >= 0)
                            {

                                var fim = valor.IndexOf("</IBSCBS>", int_inicio_IBSCBS);
                                if (fim > int_inicio_IBSCBS)
                                {
                                    var IBSCBSSubstring = valor.Substring(int_inicio_IBSCBS, fim - int_inicio_IBSCBS);

                                    if (IBSCBSSubstring.Contains("<IBSCBS>"))
                                    {
                                        IBSCBSSubstring = IBSCBSSubstring.Replace("<IBSCBS>", string.Empty);
                                    }

                                    //CST
                                    int int_IBSCBS_CST = IBSCBSSubstring.IndexOf("<CST>");
                                    if (int_IBSCBS_CST >= 0)
                                    {
                                        int_IBSCBS_CST += "<CST>".Length;
                                        int int_IBSCBS_CST_fim = IBSCBSSubstring.IndexOf("</CST>", int_IBSCBS_CST);
                                        if (int_IBSCBS_CST_fim > int_IBSCBS_CST)
                                        {
                                            add.IBSCBS_CST = IBSCBSSubstring.Substring(int_IBSCBS_CST, int_IBSCBS_CST_fim - int_IBSCBS_CST);
                                        }
                                    }
                                    //cClassTrib
                                    int int_IBSCBS_cClassTrib = IBSCBSSubstring.IndexOf("<cClassTrib>");
                                    if (int_IBSCBS_cClassTrib >= 0)
                                    {
                                        int_IBSCBS_cClassTrib += "<cClassTrib>".Length;
                                        int int_IBSCBS_cClassTrib_fim = IBSCBSSubstring.IndexOf("</cClassTrib>", int_IBSCBS_cClassTrib);
                                        if (int_IBSCBS_cClassTrib_fim > int_IBSCBS_cClassTrib)
                                        {
                                            // cClassTrib is kept as text; the Replace changes any
                                            // dot in it to a comma.
                                            add.cClassTrib = IBSCBSSubstring.Substring(int_IBSCBS_cClassTrib, int_IBSCBS_cClassTrib_fim - int_IBSCBS_cClassTrib).Replace(".", ",");
                                        }
                                    }

                                    //IBSCBS_vBC
                                    int int_IBSCBS_vBC = IBSCBSSubstring.IndexOf("<vBC>");
                                    if (int_IBSCBS_vBC >= 0)
                                    {
                                        int_IBSCBS_vBC += "<vBC>".Length;
                                        int int_IBSCBS_vBC_fim = IBSCBSSubstring.IndexOf("</vBC>", int_IBSCBS_vBC);
                                        if (int_IBSCBS_vBC_fim > int_IBSCBS_vBC)
                                        {
                                            add.IBSCBS_vBC = Convert.ToDouble(IBSCBSSubstring.Substring(int_IBSCBS_vBC, int_IBSCBS_vBC_fim - int_IBSCBS_vBC).Replace(".", ","));
                                        }
                                    }

                                    // gIBSCBS
                                    int_inicio_IBSCBS = IBSCBSSubstring.IndexOf("<gIBSCBS>");
                                    // gIBSCBS is only tested for presence; gIBSUF, gIBSMun and
                                    // gCBS are then searched from the start of the IBSCBS text.
                                    // Each subgroup is cut out before reading because pRedAliq and
                                    // pAliqEfet appear under all three. A search over the whole
                                    // block would give all three fields the value from the first
                                    // group.
                                    if (int_inicio_IBSCBS >= 0)
                                    {
                                        //    gIBSUF
                                        int_inicio_IBSCBS = IBSCBSSubstring.IndexOf("<gIBSUF>");
                                        if (int_inicio_IBSCBS >= 0)
                                        {
                                            var fim_IBSCBS_IBSUF = IBSCBSSubstring.IndexOf("</gIBSUF>", int_inicio_IBSCBS);
                                            if (fim_IBSCBS_IBSUF > int_inicio_IBSCBS)
                                            {
                                                var IBSCBSSubstring_IBSUF = IBSCBSSubstring.Substring(int_inicio_IBSCBS, fim_IBSCBS_IBSUF - int_inicio_IBSCBS);

                                                //IBSCBS_IBS_UF_pIBS
                                                int int_IBSCBS_IBS_UF_pIBS = IBSCBSSubstring_IBSUF.IndexOf("<pIBSUF>");
                                                if (int_IBSCBS_IBS_UF_pIBS >= 0)
                                                {
                                                    int_IBSCBS_IBS_UF_pIBS += "<pIBSUF>".Length;
                                                    int int_IBSCBS_IBS_UF_pIBS_fim = IBSCBSSubstring_IBSUF.IndexOf("</pIBSUF>", int_IBSCBS_IBS_UF_pIBS);
                                                    if (int_IBSCBS_IBS_UF_pIBS_fim > int_IBSCBS_IBS_UF_pIBS)
                                                    {
                                                        add.IBSCBS_pIBS_UF = Convert.ToDouble(IBSCBSSubstring_IBSUF.Substring(int_IBSCBS_IBS_UF_pIBS, int_IBSCBS_IBS_UF_pIBS_fim - int_IBSCBS_IBS_UF_pIBS).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_IBS_UF_pRedAliqS
                                                int int_IBSCBS_IBS_UF_pRedAliqS = IBSCBSSubstring_IBSUF.IndexOf("<pRedAliq>");
                                                if (int_IBSCBS_IBS_UF_pRedAliqS >= 0)
                                                {
                                                    int_IBSCBS_IBS_UF_pRedAliqS += "<pRedAliq>".Length;
                                                    int int_IBSCBS_IBS_UF_pRedAliqS_fim = IBSCBSSubstring_IBSUF.IndexOf("</pRedAliq>", int_IBSCBS_IBS_UF_pRedAliqS);
                                                    if (int_IBSCBS_IBS_UF_pRedAliqS_fim > int_IBSCBS_IBS_UF_pRedAliqS)
                                                    {
                                                        add.IBSCBS_IBS_UF_pRedAliqS = Convert.ToDouble(IBSCBSSubstring_IBSUF.Substring(int_IBSCBS_IBS_UF_pRedAliqS, int_IBSCBS_IBS_UF_pRedAliqS_fim - int_IBSCBS_IBS_UF_pRedAliqS).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_IBS_UF_pAliqEfet
                                                int int_IBSCBS_IBS_UF_pAliqEfet = IBSCBSSubstring_IBSUF.IndexOf("<pAliqEfet>");
                                                if (int_IBSCBS_IBS_UF_pAliqEfet >= 0)
                                                {
                                                    int_IBSCBS_IBS_UF_pAliqEfet += "<pAliqEfet>".Length;
                                                    int int_IBSCBS_IBS_UF_pAliqEfet_fim = IBSCBSSubstring_IBSUF.IndexOf("</pAliqEfet>", int_IBSCBS_IBS_UF_pAliqEfet);
                                                    if (int_IBSCBS_IBS_UF_pAliqEfet_fim > int_IBSCBS_IBS_UF_pAliqEfet)
                                                    {
                                                        add.IBSCBS_IBS_UF_pAliqEfet = Convert.ToDouble(IBSCBSSubstring_IBSUF.Substring(int_IBSCBS_IBS_UF_pAliqEfet, int_IBSCBS_IBS_UF_pAliqEfet_fim - int_IBSCBS_IBS_UF_pAliqEfet).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_IBS_UF_vIBSUF
                                                int int_IBSCBS_IBS_UF_vIBSUF = IBSCBSSubstring_IBSUF.IndexOf("<vIBSUF>");
                                                if (int_IBSCBS_IBS_UF_vIBSUF >= 0)
                                                {
                                                    int_IBSCBS_IBS_UF_vIBSUF += "<vIBSUF>".Length;
                                                    int int_IBSCBS_IBS_UF_vIBSUF_fim = IBSCBSSubstring_IBSUF.IndexOf("</vIBSUF>", int_IBSCBS_IBS_UF_vIBSUF);
                                                    if (int_IBSCBS_IBS_UF_vIBSUF_fim > int_IBSCBS_IBS_UF_vIBSUF)
                                                    {
                                                        add.IBSCBS_IBS_UF_vIBSUF = Convert.ToDouble(IBSCBSSubstring_IBSUF.Substring(int_IBSCBS_IBS_UF_vIBSUF, int_IBSCBS_IBS_UF_vIBSUF_fim - int_IBSCBS_IBS_UF_vIBSUF).Replace(".", ","));
                                                    }
                                                }
                                            }


                                        }
                                        //    gIBSMun
                                        int_inicio_IBSCBS = IBSCBSSubstring.IndexOf("<gIBSMun>");
                                        // Municipal group, read with the same cut-and-search steps
                                        // as gIBSUF.
                                        if (int_inicio_IBSCBS >= 0)
                                        {
                                            var fim_gIBSMun = IBSCBSSubstring.IndexOf("</gIBSMun>", int_inicio_IBSCBS);
                                            if (fim_gIBSMun > int_inicio_IBSCBS)
                                            {
                                                var IBSCBSSubstring_IBSMun = IBSCBSSubstring.Substring(int_inicio_IBSCBS, fim_gIBSMun - int_inicio_IBSCBS);

                                                //IBSCBS_IBS_Mun_pIBS
                                                int int_IBSCBS_IBS_Mun_pIBS = IBSCBSSubstring_IBSMun.IndexOf("<pIBSMun>");
                                                if (int_IBSCBS_IBS_Mun_pIBS >= 0)
                                                {
                                                    int_IBSCBS_IBS_Mun_pIBS += "<pIBSMun>".Length;
                                                    int int_IBSCBS_IBS_Mun_pIBS_fim = IBSCBSSubstring_IBSMun.IndexOf("</pIBSMun>", int_IBSCBS_IBS_Mun_pIBS);
                                                    if (int_IBSCBS_IBS_Mun_pIBS_fim > int_IBSCBS_IBS_Mun_pIBS)
                                                    {
                                                        add.IBSCBS_pIBS_Mun = Convert.ToDouble(IBSCBSSubstring_IBSMun.Substring(int_IBSCBS_IBS_Mun_pIBS, int_IBSCBS_IBS_Mun_pIBS_fim - int_IBSCBS_IBS_Mun_pIBS).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_IBS_Mun_pRedAliq
                                                int int_IBSCBS_IBS_Mun_pRedAliq = IBSCBSSubstring_IBSMun.IndexOf("<pRedAliq>");
                                                if (int_IBSCBS_IBS_Mun_pRedAliq >= 0)
                                                {
                                                    int_IBSCBS_IBS_Mun_pRedAliq += "<pRedAliq>".Length;
                                                    int int_IBSCBS_IBS_Mun_pRedAliq_fim = IBSCBSSubstring_IBSMun.IndexOf("</pRedAliq>", int_IBSCBS_IBS_Mun_pRedAliq);
                                                    if (int_IBSCBS_IBS_Mun_pRedAliq_fim > int_IBSCBS_IBS_Mun_pRedAliq)
                                                    {
                                                        add.IBSCBS_IBS_Mun_pRedAliq = Convert.ToDouble(IBSCBSSubstring_IBSMun.Substring(int_IBSCBS_IBS_Mun_pRedAliq, int_IBSCBS_IBS_Mun_pRedAliq_fim - int_IBSCBS_IBS_Mun_pRedAliq).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_IBS_Mun_pAliqEfet
                                                int int_IBSCBS_IBS_Mun_pAliqEfet = IBSCBSSubstring_IBSMun.IndexOf("<pAliqEfet>");
                                                if (int_IBSCBS_IBS_Mun_pAliqEfet >= 0)
                                                {
                                                    int_IBSCBS_IBS_Mun_pAliqEfet += "<pAliqEfet>".Length;
                                                    int int_IBSCBS_IBS_Mun_pAliqEfet_fim = IBSCBSSubstring_IBSMun.IndexOf("</pAliqEfet>", int_IBSCBS_IBS_Mun_pAliqEfet);
                                                    if (int_IBSCBS_IBS_Mun_pAliqEfet_fim > int_IBSCBS_IBS_Mun_pAliqEfet)
                                                    {
                                                        add.IBSCBS_IBS_Mun_pAliqEfet = Convert.ToDouble(IBSCBSSubstring_IBSMun.Substring(int_IBSCBS_IBS_Mun_pAliqEfet, int_IBSCBS_IBS_Mun_pAliqEfet_fim - int_IBSCBS_IBS_Mun_pAliqEfet).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_IBS_Mun_vIBSMun
                                                int int_IBSCBS_IBS_Mun_vIBSMun = IBSCBSSubstring_IBSMun.IndexOf("<vIBSMun>");
                                                if (int_IBSCBS_IBS_Mun_vIBSMun >= 0)
                                                {
                                                    int_IBSCBS_IBS_Mun_vIBSMun += "<vIBSMun>".Length;
                                                    int int_IBSCBS_IBS_Mun_vIBSMun_fim = IBSCBSSubstring_IBSMun.IndexOf("</vIBSMun>", int_IBSCBS_IBS_Mun_vIBSMun);
                                                    if (int_IBSCBS_IBS_Mun_vIBSMun_fim > int_IBSCBS_IBS_Mun_vIBSMun)
                                                    {
                                                        add.IBSCBS_IBS_Mun_vIBSMun = Convert.ToDouble(IBSCBSSubstring_IBSMun.Substring(int_IBSCBS_IBS_Mun_vIBSMun, int_IBSCBS_IBS_Mun_vIBSMun_fim - int_IBSCBS_IBS_Mun_vIBSMun).Replace(".", ","));
                                                    }
                                                }
                                            }

                                        }

                                        // gCBS
                                        int_inicio_IBSCBS = IBSCBSSubstring.IndexOf("<gCBS>");
                                        // CBS group, read with the same steps; its pRedAliq and
                                        // pAliqEfet come only from inside gCBS.
                                        if (int_inicio_IBSCBS >= 0)
                                        {
                                            var fim_gCBS = IBSCBSSubstring.IndexOf("</gCBS>", int_inicio_IBSCBS);
                                            if (fim_gCBS > int_inicio_IBSCBS)
                                            {
                                                var IBSCBSSubstring_gCBS = IBSCBSSubstring.Substring(int_inicio_IBSCBS, fim_gCBS - int_inicio_IBSCBS);

                                                //IBSCBS_CBS_pCBS
                                                int int_IBSCBS_CBS_pCBS = IBSCBSSubstring_gCBS.IndexOf("<pCBS>");
                                                if (int_IBSCBS_CBS_pCBS >= 0)
                                                {
                                                    int_IBSCBS_CBS_pCBS += "<pCBS>".Length;
                                                    int int_IBSCBS_CBS_pCBS_fim = IBSCBSSubstring_gCBS.IndexOf("</pCBS>", int_IBSCBS_CBS_pCBS);
                                                    if (int_IBSCBS_CBS_pCBS_fim > int_IBSCBS_CBS_pCBS)
                                                    {
                                                        add.IBSCBS_CBS_pCBS = Convert.ToDouble(IBSCBSSubstring_gCBS.Substring(int_IBSCBS_CBS_pCBS, int_IBSCBS_CBS_pCBS_fim - int_IBSCBS_CBS_pCBS).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_CBS_pRedAliq
                                                int int_IBSCBS_CBS_pRedAliq = IBSCBSSubstring_gCBS.IndexOf("<pRedAliq>");
                                                if (int_IBSCBS_CBS_pRedAliq >= 0)
                                                {
                                                    int_IBSCBS_CBS_pRedAliq += "<pRedAliq>".Length;
                                                    int int_IBSCBS_CBS_pRedAliq_fim = IBSCBSSubstring_gCBS.IndexOf("</pRedAliq>", int_IBSCBS_CBS_pRedAliq);
                                                    if (int_IBSCBS_CBS_pRedAliq_fim > int_IBSCBS_CBS_pRedAliq)
                                                    {
                                                        add.IBSCBS_CBS_pRedAliq = Convert.ToDouble(IBSCBSSubstring_gCBS.Substring(int_IBSCBS_CBS_pRedAliq, int_IBSCBS_CBS_pRedAliq_fim - int_IBSCBS_CBS_pRedAliq).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_CBS_pAliqEfet
                                                int int_IBSCBS_CBS_pAliqEfet = IBSCBSSubstring_gCBS.IndexOf("<pAliqEfet>");
                                                if (int_IBSCBS_CBS_pAliqEfet >= 0)
                                                {
                                                    int_IBSCBS_CBS_pAliqEfet += "<pAliqEfet>".Length;
                                                    int int_IBSCBS_CBS_pAliqEfet_fim = IBSCBSSubstring_gCBS.IndexOf("</pAliqEfet>", int_IBSCBS_CBS_pAliqEfet);
                                                    if (int_IBSCBS_CBS_pAliqEfet_fim > int_IBSCBS_CBS_pAliqEfet)
                                                    {
                                                        add.IBSCBS_CBS_pAliqEfet = Convert.ToDouble(IBSCBSSubstring_gCBS.Substring(int_IBSCBS_CBS_pAliqEfet, int_IBSCBS_CBS_pAliqEfet_fim - int_IBSCBS_CBS_pAliqEfet).Replace(".", ","));
                                                    }
                                                }

                                                //IBSCBS_CBS_vCBS
                                                int int_IBSCBS_CBS_vCBS = IBSCBSSubstring_gCBS.IndexOf("<vCBS>");
                                                if (int_IBSCBS_CBS_vCBS >= 0)
                                                {
                                                    int_IBSCBS_CBS_vCBS += "<vCBS>".Length;

                                                    int int_IBSCBS_CBS_vCBS_fim = IBSCBSSubstring_gCBS.IndexOf("</vCBS>", int_IBSCBS_CBS_vCBS);
                                                    if (int_IBSCBS_CBS_vCBS_fim > int_IBSCBS_CBS_vCBS)
                                                    {
                                                        add.IBSCBS_CBS_vCBS = Convert.ToDouble(IBSCBSSubstring_gCBS.Substring(int_IBSCBS_CBS_vCBS, int_IBSCBS_CBS_vCBS_fim - int_IBSCBS_CBS_vCBS).Replace(".", ","));
                                                    }
                                                }

                                            }

                                        }
                                    }
                                }
                            }

                            // Item total: unit price plus ICMS ST, freight, other costs, IPI and
                            // FCP ST, less the discount. seguro and vFCP are not part of it, and
                            // the quantity is not multiplied in. With valor 10, icms_st 1, frete
                            // 2, outras 0.5, ipi 0.5, vFCPST 0 and desconto 1, the total is 13.
                            add.total = add.valor + add.icms_st + add.frete + add.outras + add.ipi + add.vFCPST - add.desconto;

                            // Items without a description are dropped.
                            if (add.descricao != string.Empty)
                            {
                                // cnpj_referencia was set to Cnpj_auditoria for every record, so
                                // this test passes whenever the description test above does, and
                                // items of any emitter are kept.
                                if (add.cnpj_emitente == Cnpj_auditoria || add.cnpj_referencia == Cnpj_auditoria)
                                {
                                    // ConcurrentBag keeps no insertion order, so the copy below
                                    // sees items in arbitrary order; the reports sort by emission
                                    // date before writing.
                                    tempList.Add(add);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagemErro = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                    MessageBox.Show(mensagemErro, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // Parallel.ForEach has returned, so every worker is finished before the bag is copied.
            vb.lista_XML.AddRange(tempList);
            Acesso_dados.XML adicionarXMLFoda = new Acesso_dados.XML();
            // Após o processamento dos arquivos XML
            foreach (Acesso_dados.XML oi in vb.lista_XML)
            {
                // A fresh record per item, so each list entry is its own object.
                adicionarXMLFoda = new Acesso_dados.XML();
                adicionarXMLFoda.data_emissao = oi.data_emissao;
                adicionarXMLFoda.data_entrada = oi.data_entrada;
                adicionarXMLFoda.situacao = oi.situacao;
                adicionarXMLFoda.operacao = oi.operacao;

                var anotacaoSPED_P = string.Empty;

                // Só quero o valor da nota lançada em sped fiscal, se existir lançamento
                if (NOTAS_LANCADAS.Count() > 0)
                {
                    List<notas_lancadas_do_sped_fiscal> itens_das_notas_fiscais;
                    // Looks up the item's key in dados_sped, the grouping of NOTAS_LANCADAS built
                    // before the parse. The lookup is skipped once NOTAS_LANCADAS is empty, and
                    // the removals below can empty it while records remain.
                    if (dados_sped.TryGetValue(oi.chave, out itens_das_notas_fiscais))
                    {
                        if (itens_das_notas_fiscais != null)
                        {
                            // Only the first note for the key is used: its dates, situation
                            // description and operation replace the values read from the XML.
                            foreach (var next in itens_das_notas_fiscais)
                            {
                                adicionarXMLFoda.data_emissao = next.Emissao;
                                adicionarXMLFoda.data_entrada = next.Entrada;
                                adicionarXMLFoda.situacao = next.situacao;
                                adicionarXMLFoda.operacao = next.Operacao_Entrada_saida;
                                // Ledger operations 0 and 1 become ENTRADA and SAÍDA; records with
                                // no ledger note keep the raw tpNF digit.
                                if (adicionarXMLFoda.operacao == "0")
                                {
                                    adicionarXMLFoda.operacao = "ENTRADA";
                                }
                                if (adicionarXMLFoda.operacao == "1")
                                {
                                    adicionarXMLFoda.operacao = "SAÍDA";
                                }

                                // The note leaves NOTAS_LANCADAS but stays in dados_sped, so later
                                // items of the same NF-e still find it and copy the same values.
                                // Notes never matched by any XML item remain, as do further notes
                                // that share a key, and the full report lists them on its second
                                // sheet.
                                NOTAS_LANCADAS.Remove(next);
                                anotacaoSPED_P = "Chave localizada em sped fiscal";
                                break;
                            }
                        }
                    }
                }

                adicionarXMLFoda.numero = Convert.ToDouble(oi.numero);
                adicionarXMLFoda.nItem = oi.nItem;
               
                adicionarXMLFoda.dsc_natureza_operacao = oi.dsc_natureza_operacao;
                adicionarXMLFoda.cod_produto_xml = oi.cod_produto_xml;
                adicionarXMLFoda.quantidade = oi.quantidade;
                adicionarXMLFoda.unidade = oi.unidade;
                adicionarXMLFoda.descricao = oi.descricao;
                adicionarXMLFoda.chave = oi.chave;
                adicionarXMLFoda.codigo_barra = oi.codigo_barra;
                adicionarXMLFoda.ncm = oi.ncm;
                adicionarXMLFoda.cest = oi.cest;
                adicionarXMLFoda.cfop = oi.cfop;
                adicionarXMLFoda.cst = oi.cst;
                adicionarXMLFoda.valor = oi.valor;
                adicionarXMLFoda.icms = oi.icms;
                adicionarXMLFoda.icms_st = oi.icms_st;
                // cst_pis_cofins takes the PIS CST; the COFINS CST is copied separately into
                // CST_COFINS.
                adicionarXMLFoda.cst_pis_cofins = oi.CST_PIS;
                adicionarXMLFoda.CST_PIS = oi.CST_PIS;
                adicionarXMLFoda.vPIS = oi.vPIS;
                adicionarXMLFoda.CST_COFINS = oi.CST_COFINS;
                adicionarXMLFoda.vCOFINS = oi.vCOFINS;
                adicionarXMLFoda.cnpj_referencia = oi.cnpj_referencia;
                adicionarXMLFoda.cnpj_emitente = oi.cnpj_emitente;
                adicionarXMLFoda.razao = oi.razao;
                adicionarXMLFoda.inscricao_estadual = oi.inscricao_estadual;
                adicionarXMLFoda.uf = oi.uf;
                adicionarXMLFoda.cnpj_destinatario = oi.cnpj_destinatario;
                adicionarXMLFoda.razao_destinatario = oi.razao_destinatario;
                adicionarXMLFoda.ie_destinatario = oi.ie_destinatario;
                adicionarXMLFoda.uf_destinatario = oi.uf_destinatario;
                adicionarXMLFoda.modelo = oi.modelo;
                adicionarXMLFoda.serie = oi.serie;
                adicionarXMLFoda.base_icms = oi.base_icms;
                adicionarXMLFoda.aliq_icms = oi.aliq_icms;
                adicionarXMLFoda.ipi = oi.ipi;
                adicionarXMLFoda.frete = oi.frete;
                adicionarXMLFoda.vFCP = oi.vFCP;
                adicionarXMLFoda.vFCPST = oi.vFCPST;
                adicionarXMLFoda.seguro = oi.seguro;
                adicionarXMLFoda.outras = oi.outras;
                adicionarXMLFoda.desconto = oi.desconto;
                adicionarXMLFoda.total = oi.total;
                adicionarXMLFoda.aliq_PIS = oi.aliq_PIS;
                adicionarXMLFoda.base_PIS = oi.base_PIS;
                adicionarXMLFoda.aliq_COFINS = oi.aliq_COFINS;
                adicionarXMLFoda.base_COFINS = oi.base_COFINS;
                adicionarXMLFoda.aliq_SN = oi.aliq_SN;
                adicionarXMLFoda.icms_SN = oi.icms_SN;
                adicionarXMLFoda.cClassTrib = oi.cClassTrib;
                adicionarXMLFoda.IBSCBS_CST = oi.IBSCBS_CST;
                adicionarXMLFoda.IBSCBS_vBC = oi.IBSCBS_vBC;
                adicionarXMLFoda.IBSCBS_pIBS_UF = oi.IBSCBS_pIBS_UF;
                adicionarXMLFoda.IBSCBS_IBS_UF_pRedAliqS = oi.IBSCBS_IBS_UF_pRedAliqS;
                adicionarXMLFoda.IBSCBS_IBS_UF_pAliqEfet = oi.IBSCBS_IBS_UF_pAliqEfet;
                adicionarXMLFoda.IBSCBS_IBS_UF_vIBSUF = oi.IBSCBS_IBS_UF_vIBSUF;
                adicionarXMLFoda.IBSCBS_pIBS_Mun = oi.IBSCBS_pIBS_Mun;
                adicionarXMLFoda.IBSCBS_IBS_Mun_pRedAliq = oi.IBSCBS_IBS_Mun_pRedAliq;
                adicionarXMLFoda.IBSCBS_IBS_Mun_pAliqEfet = oi.IBSCBS_IBS_Mun_pAliqEfet;
                adicionarXMLFoda.IBSCBS_IBS_Mun_vIBSMun = oi.IBSCBS_IBS_Mun_vIBSMun;
                adicionarXMLFoda.IBSCBS_CBS_pCBS = oi.IBSCBS_CBS_pCBS;
                adicionarXMLFoda.IBSCBS_CBS_pRedAliq = oi.IBSCBS_CBS_pRedAliq;
                adicionarXMLFoda.IBSCBS_CBS_pAliqEfet = oi.IBSCBS_CBS_pAliqEfet;
                adicionarXMLFoda.IBSCBS_CBS_vCBS = oi.IBSCBS_CBS_vCBS;


                vb.lista_XML_planilha.Add(adicionarXMLFoda);
                
            }

            // Either simplified flag writes only the simplified reports, one file per flag set;
            // with neither flag set, the full report is written.
            if (Planilha_modelo_fiscalizacao_saida == true || Planilha_modelo_CBSIBS == true)
            {
                if (Planilha_modelo_fiscalizacao_saida == true)
                {
                    Relatorio_excel_XML_fiscalizacao();
                }
                if(Planilha_modelo_CBSIBS == true)
                {
                    Relatorio_excel_XML_modelo_cbs();
                }
            }
            else
            {
                Relatorio_excel_XML();
            }




            fmr2.Close();
        }



        // Método auxiliar para converter número de coluna (0→A, 1→B, …)
        private string GetColumnName(int columnNumber)
        {
            // Converts a zero-based index into letters in bijective base 26: 0 gives A, 25 gives
            // Z, 26 gives AA and 27 gives AB. Any negative index returns an empty string.
            string columnName = string.Empty;
            while (columnNumber >= 0)
            {
                // The last letter is found first and prepended. Subtracting 1 after the division
                // makes AA follow Z with no zero digit: for 26, 26 % 26 is 0, giving A, then 26 /
                // 26 - 1 is 0, giving another A.
                columnName = ((char)('A' + columnNumber % 26)).ToString() + columnName;
                columnNumber = (columnNumber / 26) - 1;
            }
            return columnName;
        }



        /// <summary>
        /// Writes the full report. Sheet RELATÓRIO gets one row per record of lista_XML_planilha
        /// under the 64 columns of planilhaXMLFile_TITULO, and sheet TABELA XML gets the remaining
        /// ledger notes. Both LerArquivosXmlNFeModelo55 and the totalling method end here.
        /// </summary>
        public void Relatorio_excel_XML()
        {
            // Built before the try, so a Cnpj_auditoria that is empty or holds non-digits makes
            // Convert.ToUInt64 throw out of this method uncaught.
            string nome_da_aba_excel = "SAÍDA_" + txt_cod_cliente.Text + " - " + vb.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00")) + " - " + txtRazaoSocial.Text + " Auditado em " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
            if (nome_da_aba_excel != string.Empty)
            {
                try
                {
                    // The pattern removes everything except ASCII letters, digits and dots.
                    // Spaces, hyphens, slashes, underscores and accented letters vanish, so
                    // "SAÍDA_" becomes "SADA", the dd-MM-yyyy stamp loses its hyphens, and the
                    // dots of the CNPJ mask remain. ".xlsx" is stripped and appended again, so the
                    // name ends in exactly one .xlsx. The full and inspection reports build the
                    // same name, so they produce the same path for the same client on the same
                    // day; the IBS/CBS report adds CBSIBS to its name, so with both simplified
                    // reports asked it does not overwrite the inspection workbook.
                    string inValidChars = @"[^a-zA-Z0-9.]";
                    Regex rg = new Regex(@inValidChars, RegexOptions.IgnoreCase);
                    string limpar = rg.Replace(nome_da_aba_excel, string.Empty);
                    limpar = local + limpar.Replace(".xlsx", string.Empty).Replace(".xlsm", string.Empty) + ".xlsx";
                    int linhaInserir = 0;
                    // The workbook stays in memory until SaveAs at the end, so an error before
                    // that writes no file.
                    using (ExcelPackage pck = new ExcelPackage())
                    {
                        // Sheets are added in tab order: RELATÓRIO first, TABELA XML second.
                        var ws2 = pck.Workbook.Worksheets.Add("RELATÓRIO");
                        var tabela_XML = pck.Workbook.Worksheets.Add("TABELA XML");
                        ws2.Cells["A1"].Value = "RELATORIO XML";
                        ws2.Cells["A1"].Style.Font.Bold = true;
                        ws2.Cells["A2"].Value = "COD_CLIENTE X EMPRESA";
                        ws2.Cells["A2"].Style.Font.Bold = true;
                        ws2.Cells["A3"].Value = txt_cod_cliente.Text + " - " + vb.EncryptString(txtRazaoSocial.Text);//EMPRESA
                        ws2.Cells["B3"].Value = vb.EncryptString(Cnpj_auditoria);//Cnpj
                        // Period cell taken from the date dialog choice; see Data_Final_selecao
                        // for when it keeps the default.
                        ws2.Cells["C3"].Value = Data_Inicial_selecao.ToString("dd/MM/yyyy") + " até " + Data_Final_selecao.ToString("dd/MM/yyyy");//Periodo auditado

                        // INICIO CONGELAR LINHA DE CIMA
                        ws2.View.FreezePanes(4, 1);
                        // FIM CONGELAR LINHA DE CIMA
                        // INICIO TÍTULO DA LINHA
                        ws2.Cells["A4:AQ4"].AutoFilter = true;
                        string TITULO = string.Empty;
                        int LARGURA = 0;
                        // INICIO LIMPAR COLUNAS
                        int i = 0;
                        string CELULA = string.Empty;
                        // Header row 4: row i of the title table goes to column GetColumnName(i).
                        // Widths use Column(i + 1) because worksheet columns are numbered from 1,
                        // while GetColumnName counts from 0.
                        for (i = 0; i < planilhaXMLFile_TITULO.GetLength(0); i++)
                        {
                            TITULO = planilhaXMLFile_TITULO[i, 0];
                            // Widths are stored as text and parsed here; a non-numeric entry would
                            // throw into the outer catch and no file would be saved.
                            LARGURA = Convert.ToInt32(planilhaXMLFile_TITULO[i, 1]);
                            CELULA = GetColumnName(i) + "4"; // Obtém o nome da coluna dinamicamente
                            ws2.Cells[CELULA].Value = TITULO;
                            ws2.Cells[CELULA].Style.Font.Bold = true;
                            ws2.Column(i + 1).Width = LARGURA;
                        }
                        // FIM LIMPAR COLUNAS

                        // INICIO PREENCHER LINHAS

                        linhaInserir = 5;
                        // Pré-calcula os nomes das colunas para uso rápido no loop
                        var colunasAux = new List<string>();
                        // 500 names, A to SF, cover all three layouts; each row indexes into this
                        // list instead of recomputing letters.
                        for (int col = 0; col < 500; col++)
                        {
                            colunasAux.Add(GetColumnName(col));
                        }

                        // Sorted by emission date; OrderBy keeps equal dates in their earlier,
                        // arbitrary order. The sorted list replaces lista_XML_planilha, so any
                        // report written after this sees it sorted.
                        vb.lista_XML_planilha = vb.lista_XML_planilha.OrderBy(y => y.data_emissao).ToList();
                        foreach (var item in vb.lista_XML_planilha)
                        {
                            try
                            {
                                // colIndex advances once per write, so the column of each value is
                                // its position in this list: the 12th write lands in L and the
                                // 64th in BL.
                                int colIndex = 0;
                                // Dates are written as dd/MM/yyyy text, so Excel holds them as
                                // strings, not date values.
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.data_emissao.ToString("dd/MM/yyyy");
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.data_entrada.ToString("dd/MM/yyyy");
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.situacao;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.operacao;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_referencia);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_emitente);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.razao);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.inscricao_estadual);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.uf;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_destinatario);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.razao_destinatario);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.ie_destinatario);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.uf_destinatario;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.modelo;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.nItem;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.codigo_barra;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.unidade;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.ncm;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cest;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cst;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.serie;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.numero;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cod_produto_xml;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.descricao;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.quantidade;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cfop;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.valor;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.base_icms;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.icms;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.aliq_icms;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.icms_st;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.vFCP;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.vFCPST;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.ipi;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.frete;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.seguro;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.outras;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.desconto;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.total;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.aliq_SN;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.icms_SN;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cst_pis_cofins;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.aliq_PIS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.base_PIS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.vPIS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.aliq_COFINS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.base_COFINS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.vCOFINS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CST;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cClassTrib;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_vBC;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_pIBS_UF;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_UF_pRedAliqS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_UF_pAliqEfet;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_UF_vIBSUF;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_pIBS_Mun;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_Mun_pRedAliq;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_Mun_pAliqEfet;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_Mun_vIBSMun;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_pCBS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_pRedAliq;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_pAliqEfet;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_vCBS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.chave);

                                // The row advances only after the whole row succeeds. A failing
                                // item leaves its partial cells on a row that the next item
                                // overwrites from column A.
                                linhaInserir++;
                            }
                            catch (Exception ex)
                            {
                                var mensagem = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // FIM PREENCHER LINHAS
                        // INICIO ABA TABELAS
                        tabela_XML.Cells["A3"].Value = "RELATORIO XML";
                        tabela_XML.Cells["A3"].Style.Font.Bold = true;
                        tabela_XML.Cells["B3"].Value = "COD_CLIENTE X EMPRESA";
                        tabela_XML.Cells["B3"].Style.Font.Bold = true;
                        // This replaces the value just put in A3, so the sheet keeps the client
                        // code and name there.
                        tabela_XML.Cells["A3"].Value = txt_cod_cliente.Text + " - " + vb.EncryptString(txtRazaoSocial.Text);//EMPRESA
                        tabela_XML.Cells["C3"].Value = vb.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));//Cnpj			

                        // INICIO CONGELAR LINHA DE CIMA
                        tabela_XML.View.FreezePanes(4, 1);
                        // FIM CONGELAR LINHA DE CIMA
                        // INICIO TÍTULO DA LINHA
                        tabela_XML.Cells["A4:AQ4"].AutoFilter = true;
                        string TITULO_aba = string.Empty;
                        int LARGURA_aba = 0;
                        // INICIO LIMPAR COLUNAS
                        int j = 0;
                        // Writes a header in each of A4 to Z4. j counts columns from 0, and the
                        // inner loop picks the title row with the same index; for j of 4 or more
                        // nothing matches, leaving an empty title with width 5.
                        for (char alfabeto1 = 'A'; alfabeto1 <= 'Z'; alfabeto1++)
                        {
                            for (int j_i = planilhaXMLFileSerializada_TITULO.GetLength(0), j_ii = 0; j_ii < j_i; j_ii++)
                            {
                                if (j == j_ii)
                                {
                                    TITULO_aba = planilhaXMLFileSerializada_TITULO[j_ii, 0];
                                    LARGURA_aba = Convert.ToInt32(planilhaXMLFileSerializada_TITULO[j_ii, 1]);
                                }
                            }
                            tabela_XML.Cells[alfabeto1 + "4"].Value = TITULO_aba;
                            tabela_XML.Cells[alfabeto1 + "4"].Style.Font.Bold = true;
                            tabela_XML.Column(j + 1).Width = LARGURA_aba;
                            j++;
                            TITULO_aba = string.Empty;
                            LARGURA_aba = 5;
                        }
                        // FIM LIMPAR COLUNAS

                        // INICIO PREENCHER LINHAS

                        linhaInserir = 5;
                        // Lists the ledger notes that the merge did not remove, one row each in A
                        // to D: entry date, number, model and key.
                        foreach (notas_lancadas_do_sped_fiscal value in NOTAS_LANCADAS)
                        {
                            try
                            {
                                char alfabeto_aba = 'A';
                                while (alfabeto_aba <= 'Z')
                                {
                                    // A char plus a string concatenates. The post-increment yields
                                    // 'A' for this write, giving A5 on the first row, then B5, C5
                                    // and D5.
                                    tabela_XML.Cells[alfabeto_aba++ + linhaInserir.ToString()].Value = value.Entrada.ToString("dd/MM/yyyy");
                                    tabela_XML.Cells[alfabeto_aba++ + linhaInserir.ToString()].Value = value.numero;
                                    tabela_XML.Cells[alfabeto_aba++ + linhaInserir.ToString()].Value = value.Modelo;
                                    tabela_XML.Cells[alfabeto_aba++ + linhaInserir.ToString()].Value = value.Chave;
                                    // The break makes this while run once per note, so each note
                                    // fills exactly one row.
                                    linhaInserir++;
                                    break;
                                }
                            }
                            catch (Exception)
                            {

                            }


                        }// FIM ABA TABELAS
                        // The zoom applies to the first sheet only.
                        ws2.View.ZoomScale = 70;
                        // SaveAs writes the file at the cleaned path. A file held open elsewhere
                        // makes it throw into the outer catch, and then no workbook is saved.
                        pck.SaveAs(new FileInfo(limpar));
                        if (abrir_planilha == true)
                        {
                            try
                            {
                                // Asks the system to open the saved file; any failure to start it
                                // is ignored.
                                Process.Start(limpar);
                            }
                            catch (Exception)
                            {
                            }
                        }

                    }

                }
                catch (Exception ex)
                {
                    var mensagem = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reorganises a folder in three passes, all of which change or delete files on disk. First
        /// it logs files matched by name patterns and unpacks .zip files among them. Next it
        /// renames each XML after its 44-digit access key in the top folder, deleting empty files
        /// and duplicates. Last it deletes every subfolder with its contents.
        /// </summary>
        public void Extrair(string caminho)
        {
            string caminho_arquivo = caminho;

            // -------------------------//PARTE 1 LOCALIZAR ARQUIVOS QUE NÃO DEVERIAM ESTAR NA PASTA------------------------------
            try
            {
                DirectoryInfo bdDir = new DirectoryInfo(caminho_arquivo);
                if (bdDir.Exists)
                {
                    // The pattern keeps names that contain removedor_ followed later by .exe, with
                    // anything after it. A name such as a removedor_b.exe.zip matches and has the
                    // .zip extension handled below.
                    FileInfo[] fileEXE = bdDir.GetFiles("*removedor_*.exe*", SearchOption.AllDirectories);
                    foreach (var item in fileEXE)
                    {
                        // DoEvents lets the window repaint between files, because this loop runs
                        // on the calling thread.
                        Application.DoEvents();
                        try
                        {
                            string Extenção_encontrada = Path.GetExtension(item.FullName);
                            string Nome_do_Arquivo_encontrado = Path.GetFileName(item.FullName);

                            // Only these two spellings are compared, so a mixed-case extension
                            // such as .Exe is neither logged nor unpacked.
                            if (Extenção_encontrada == ".exe" || Extenção_encontrada == ".EXE")
                            {
                                // The logged path is the folder given to Extrair, not the file
                                // found.
                                Lista_de_log_de_compesacao = Lista_de_log_de_compesacao + "Caminho o executavel foi localizado. " + caminho_arquivo + Environment.NewLine;
                            }
                            if (Extenção_encontrada == ".zip" || Extenção_encontrada == ".ZIP")
                            {
                                // A new GUID-named folder under the system temp path keeps each
                                // extraction separate.
                                string pastaTemporaria = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                                Directory.CreateDirectory(pastaTemporaria);
                                string caminhoOriginal = item.DirectoryName;
                                ZipFile.ExtractToDirectory(item.FullName, pastaTemporaria);

                                foreach (string pastasEArquivos in Directory.GetFiles(pastaTemporaria, "*", SearchOption.AllDirectories))
                                {
                                    // Path relative to the temp folder: for temp folder T and file
                                    // T\a\b.xml it is a\b.xml, which is then recreated under the
                                    // zip's own folder.
                                    string caminhoParaRestaurar = pastasEArquivos.Substring(pastaTemporaria.Length + 1);
                                    string caminhoCompletoDestino = Path.Combine(caminhoOriginal, caminhoParaRestaurar);
                                    Directory.CreateDirectory(Path.GetDirectoryName(caminhoCompletoDestino));
                                    // The third argument overwrites an existing file with the same
                                    // relative path.
                                    File.Copy(pastasEArquivos, caminhoCompletoDestino, true);
                                }
                                Directory.Delete(pastaTemporaria, true);
                                // The temp folder and the zip are deleted only after every entry
                                // is copied. A failure earlier leaves both in place, and the catch
                                // below ignores it.
                                File.Delete(item.FullName);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        Application.DoEvents();
                    }
                    // Every .pdf and .dat file found adds the same log line, carrying the folder
                    // path.
                    FileInfo[] pdf = bdDir.GetFiles("*.pdf*", SearchOption.AllDirectories);
                    foreach (var item in pdf)
                    {
                        Application.DoEvents();
                        try
                        {
                            Lista_de_log_de_compesacao = Lista_de_log_de_compesacao + "Caminho o executavel foi localizado. " + caminho_arquivo + Environment.NewLine;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    FileInfo[] data = bdDir.GetFiles("*.dat*", SearchOption.AllDirectories);
                    foreach (var item in data)
                    {
                        Application.DoEvents();
                        try
                        {
                            Lista_de_log_de_compesacao = Lista_de_log_de_compesacao + "Caminho o executavel foi localizado. " + caminho_arquivo + Environment.NewLine;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

            // -------------------------//PARTE 2 LIMPAR O NOME DO ARQUIVO--------------------
            DirectoryInfo di = new DirectoryInfo(caminho_arquivo);
            // The search is recursive, so XMLs in subfolders are moved up to the top folder before
            // pass 3 deletes the subfolders.
            FileInfo[] xmlFiles = di.GetFiles("*.xml*", SearchOption.AllDirectories);

            // Expressão regular compilada para extrair o evento
            Regex regexEvento = new Regex(@"<descEvento>(.*?)</descEvento>|Id=""NFe(?<5>\d{44})""", RegexOptions.Compiled);

            // Configuração do paralelismo para usar no máximo metade dos núcleos disponíveis
            ParallelOptions parallelOptions = new ParallelOptions
            {
                MaxDegreeOfParallelism = Math.Max(1, Environment.ProcessorCount / 2)
            };

            // At most half the processors run at once, and at least one: 8 processors give 4
            // workers, 1 gives 1. Any error in a file is swallowed, and that file stays where it
            // is.
            Parallel.ForEach(xmlFiles, parallelOptions, file =>
            {
                try
                {
                    // Se o arquivo estiver vazio ou contiver apenas espaços, deleta-o
                    if (file.Length == 0 || string.IsNullOrWhiteSpace(File.ReadAllText(file.FullName)))
                    {
                        // Zero-length files are deleted without reading; otherwise the whole text
                        // is read just to test whether it is only whitespace.
                        File.Delete(file.FullName);
                        return;
                    }

                    // Se o arquivo já tem 48 caracteres (nome esperado), apenas padroniza o nome sem ler o conteúdo
                    if (file.Name.Length == 48)
                    {
                        // Remove apenas a extensão ".xml"
                        string newName = file.Name.Replace(".xml", string.Empty);
                        // A 48-character name matches the 44-digit key plus .xml produced below,
                        // so the file is only moved to the top folder under the same name. Replace
                        // removes every .xml in the name before one is added back. When the target
                        // already exists, the file stays where it is, including when it already
                        // sits in the top folder.
                        if (!string.IsNullOrWhiteSpace(newName))
                        {
                            string finalName = newName + ".xml";
                            // The target is always the top folder passed in, whatever subfolder
                            // the file came from.
                            string finalPath = Path.Combine(caminho_arquivo, finalName);
                            if (!File.Exists(finalPath))
                            {
                                File.Move(file.FullName, finalPath);
                            }
                        }
                        return;
                    }

                    // Se o arquivo tiver outro tamanho, lê-o para extrair informações
                    using (StreamReader XMLSR_2o = new StreamReader(file.FullName, Encoding.UTF8))
                    {
                        string readfile_removedorchave_2o = XMLSR_2o.ReadToEnd();
                        string Chave_acesso = string.Empty, Chave_acesso_completa = string.Empty, Evento = string.Empty;

                        // Extrai os campos usando a expressão regular
                        foreach (Match item in regexEvento.Matches(readfile_removedorchave_2o))
                        {
                            // The pattern matches either a descEvento text or an Id="NFe…" with
                            // exactly 44 digits; a later match overwrites an earlier one of the
                            // same kind.
                            if (item.Groups[1].Success)
                                Evento = item.Groups[1].Value;
                            if (item.Groups[4].Success)
                                Chave_acesso = item.Groups[4].Value;
                            if (item.Groups[5].Success)
                                Chave_acesso_completa = item.Groups[5].Value;
                        }
                        // Closes the reader before the move or delete below, which could not act
                        // on a file that is still open.
                        XMLSR_2o.Close();

                        // Se encontrou um valor para Chave_acesso_completa, cria um novo nome de arquivo
                        if (!string.IsNullOrWhiteSpace(Chave_acesso_completa))
                        {
                            // The file is renamed to its key in the top folder. If a file with
                            // that key already exists there, this copy is deleted instead, so one
                            // file per key survives. A file without a 44-digit Id keeps its name
                            // and place.
                            string newName = Chave_acesso_completa + ".xml";
                            string newPath = Path.Combine(caminho_arquivo, newName);
                            if (!File.Exists(newPath))
                            {
                                File.Move(file.FullName, newPath);
                            }
                            else
                            {
                                File.Delete(file.FullName);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            });

            // -------------------------//PARTE 3 REMOVER AS SUBPASTAS DENTRO DO GERENCIADOR DE ARQUIVOS------------------------------
            foreach (var dir in Directory.GetDirectories(caminho_arquivo))
            {
                // Deletes each subfolder with everything still in it, such as files whose names
                // clashed above, non-XML files and XMLs without a key; failures are ignored.
                try { Directory.Delete(dir, true); }
                catch (Exception) { }
            }

        }

        /// <summary>
        /// Writes the inspection workbook: one sheet with the 30 columns of
        /// planilhaXMLFile_TITULO_fiscalizacao_saida, holding rows only for documents whose key
        /// contains the audited CNPJ. Before writing, it stamps each item with participant data
        /// looked up by recipient CNPJ: contributor flag, MEI mark, situation dates and CNAE
        /// descriptions. It saves to the same path the full report uses for the same client and
        /// day.
        /// </summary>
        public void Relatorio_excel_XML_fiscalizacao()
        {
            // As in Relatorio_excel_XML, this runs before the try, so Cnpj_auditoria must hold
            // digits only.
            string nome_da_aba_excel = "SAÍDA_" + txt_cod_cliente.Text + " - " + vb.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00")) + " - " + txtRazaoSocial.Text + " Auditado em " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
            if (nome_da_aba_excel != string.Empty)
            {
                try
                {
                    string inValidChars = @"[^a-zA-Z0-9.]";
                    Regex rg = new Regex(@inValidChars, RegexOptions.IgnoreCase);
                    string limpar = rg.Replace(nome_da_aba_excel, string.Empty);
                    limpar = local + limpar.Replace(".xlsx", string.Empty).Replace(".xlsm", string.Empty) + ".xlsx";
                    int linhaInserir = 0;
                    using (ExcelPackage pck = new ExcelPackage())
                    {
                        var ws2 = pck.Workbook.Worksheets.Add("RELATÓRIO");

                        ws2.Cells["A1"].Value = "RELATORIO XML";
                        ws2.Cells["A1"].Style.Font.Bold = true;
                        ws2.Cells["A2"].Value = "COD_CLIENTE X EMPRESA";
                        ws2.Cells["A2"].Style.Font.Bold = true;
                        ws2.Cells["A3"].Value = txt_cod_cliente.Text + " - " + vb.EncryptString(txtRazaoSocial.Text);//EMPRESA
                        ws2.Cells["B3"].Value = vb.EncryptString(Cnpj_auditoria);//Cnpj
                        // INICIO CONGELAR LINHA DE CIMA
                        ws2.View.FreezePanes(4, 1);
                        // FIM CONGELAR LINHA DE CIMA
                        // INICIO TÍTULO DA LINHA
                        ws2.Cells["A4:AB4"].AutoFilter = true;
                        string TITULO = string.Empty;
                        int LARGURA = 0;
                        // INICIO LIMPAR COLUNAS
                        int i = 0;
                        string CELULA = string.Empty;
                        // Same header loop as in the full report, over the 30 inspection titles.
                        for (i = 0; i < planilhaXMLFile_TITULO_fiscalizacao_saida.GetLength(0); i++)
                        {
                            TITULO = planilhaXMLFile_TITULO_fiscalizacao_saida[i, 0];
                            LARGURA = Convert.ToInt32(planilhaXMLFile_TITULO_fiscalizacao_saida[i, 1]);
                            CELULA = GetColumnName(i) + "4"; // Obtém o nome da coluna dinamicamente
                            ws2.Cells[CELULA].Value = TITULO;
                            ws2.Cells[CELULA].Style.Font.Bold = true;
                            ws2.Column(i + 1).Width = LARGURA;
                        }
                        // FIM LIMPAR COLUNAS

                        // INICIO PREENCHER LINHAS

                        linhaInserir = 5;
                        // Pré-calcula os nomes das colunas para uso rápido no loop
                        var colunasAux = new List<string>();
                        // Same list of 500 column names as in the full report.
                        for (int col = 0; col < 500; col++)
                        {
                            colunasAux.Add(GetColumnName(col));
                        }

                        // Receives the whole list before lista_participante is read below.
                        minhr.buscar_cnpj_pelo_site_minha_receita(vb.lista_XML_planilha);
                        vb.ConsultarTodosParticipantes();

                        // Items are stamped participant by participant. If a recipient appears
                        // twice in lista_participante, its items are stamped twice, and the later
                        // values win.
                        foreach (Acesso_dados.participante participante in vb.lista_participante)
                        {
                            // Obtém todos os itens referentes ao participante das notas de saída
                            var lista_com_filtro = vb.lista_XML_planilha.Where(z => z.cnpj_destinatario == participante.cnpj).ToList();
                            if (lista_com_filtro != null)
                            {
                                foreach (var item_2 in lista_com_filtro)
                                {
                                    // Define o destinatário como contribuinte
                                    item_2.contribuinte = "CONTRIBUINTE";


                                    // Compares the text form, which is True both for a bool true
                                    // and for the string True.
                                    if (participante.mei?.ToString() == "True")
                                    {
                                        item_2.mei = "SIM";
                                    }


                                    // Both dates start at today. For a participant whose situation
                                    // is not ATIVA, values longer than four characters replace
                                    // them through DateTime.Parse under the current culture. A
                                    // parse failure leaves the whole method through the outer
                                    // catch, and no workbook is saved.
                                    item_2.data_inicio_situacao = DateTime.Now.Date;
                                    item_2.data_fim_situacao = DateTime.Now.Date;

                                    if (participante.situacao != "ATIVA")
                                    {
                                        if (participante.data_inicio_atividade.Length > 4)
                                            item_2.data_inicio_situacao = DateTime.Parse(participante.data_inicio_atividade);
                                        if (participante.data_situacao_cadastral.Length > 4)
                                            item_2.data_fim_situacao = DateTime.Parse(participante.data_situacao_cadastral);
                                    }


                                    // Twelve seven-digit codes, rebuilt for every item; a
                                    // principal or secondary CNAE among them empties contribuinte.
                                    var contrib13 = new[]
                                    {
                          "4520001", // Comércio de peças
                            "4530703", // Concessionária de veículos
                            "4542101", // Concessionária motos
                            "4649408", // Outros equipamentos
                            "4763602", // Artigos esporte
                            "4771701", // Farmácia
                            "4771702", // Farmácia
                            "4772500", // Cosméticos
                            "4789099", // Cosméticos
                            "4781400", // Vendas veículos
                            "4751201", // Informática
                            "4761003"  // Papelaria

                                    };

                                    // Linear search for the principal code, padded on the left
                                    // with zeros to seven characters, so 452001 is looked up as
                                    // 0452001. The first match sets cnae_principal and ends the
                                    // search.
                                    foreach (var item_cnae in tabCnae.lista_leitura_tabelas_cnae)
                                    {
                                        // Verifica se o código CNAE do item_2 corresponde ao código em item_cnae
                                        if (item_cnae.codigo == participante.codigo_e_descricao_atividade_principal.PadLeft(7, '0'))
                                        {
                                            // Se houver correspondência, armazena a descrição do CNAE em item_2.cnae_principal
                                            item_2.cnae_principal = item_cnae.codigo + " - " + item_cnae.descricao;
                                            if (contrib13.Contains(item_cnae.codigo))
                                            {
                                                item_2.contribuinte = string.Empty;
                                            }
                                            // Já que encontramos o cnae principal, podemos sair do loop
                                            break;
                                        }

                                    }



                                    if (string.IsNullOrEmpty(participante.codigo_e_descricao_atividade_secundaria) == false)
                                    {
                                        // Secondary codes are split on " ; " or ";" with empty
                                        // pieces dropped. Each piece has its dots removed and is
                                        // padded to seven characters before the lookup, so
                                        // 4.520.001 is looked up as 4520001.
                                        var teste = participante.codigo_e_descricao_atividade_secundaria.Split(new[] { " ; ", ";" }, StringSplitOptions.RemoveEmptyEntries);
                                        // Reset, then one "code - description" line is appended
                                        // per match, each ending in a newline.
                                        item_2.cnae_secundario = string.Empty;
                                        // Itera sobre cada código recuperado na string split
                                        foreach (var cnaeCodigo in teste)
                                        {
                                            // Verifica se há alguma correspondência na lista de CNAEs
                                            var item_cnae = tabCnae.lista_leitura_tabelas_cnae
                                                                   .FirstOrDefault(cnae =>
                                                                       // Normaliza o código CNAE, removendo os pontos e aplicando PadLeft
                                                                       cnae.codigo == cnaeCodigo.Replace(".", string.Empty).PadLeft(7, '0')
                                                                   );

                                            // Se foi encontrada a correspondência, processa-a
                                            if (item_cnae != null)
                                            {
                                                item_2.cnae_secundario += item_cnae.codigo + " - " + item_cnae.descricao + Environment.NewLine;
                                                if (contrib13.Contains(item_cnae.codigo))
                                                {
                                                    item_2.contribuinte = string.Empty;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        // Sorting replaces lista_XML_planilha, so the IBS/CBS report, when written
                        // after this one, sees the sorted list too.
                        vb.lista_XML_planilha = vb.lista_XML_planilha.OrderBy(y => y.data_emissao).ToList();
                        foreach (var item in vb.lista_XML_planilha)
                        {
                            try
                            {
                                // Keeps only rows whose 44-digit key contains the client's CNPJ.
                                // The NF-e key layout carries the emitter's CNPJ, so in practice
                                // these are documents the client issued.
                                if (item.chave.Contains(item.cnpj_referencia))
                                {
                                    int colIndex = 0;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.data_emissao.ToString("dd/MM/yyyy");
                                    // The key goes to column B here, matching the title table.
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.chave);
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.dsc_natureza_operacao;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_destinatario);
                                    string tipo_Destinatario = "CNPJ";
                                    // Anything shorter than 14 characters is labelled CPF, which
                                    // covers an 11-digit CPF and also an empty recipient.
                                    if (item.cnpj_destinatario.Length < 14)
                                    {
                                        tipo_Destinatario = "CPF";
                                    }
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = tipo_Destinatario;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.ie_destinatario);
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.razao_destinatario);
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.uf_destinatario;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.ncm;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cfop;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cod_produto_xml;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.descricao;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.quantidade;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.valor;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.base_icms;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.icms;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.aliq_icms;
                                    // Effective rate from the values: icms 18 on valor 100 gives
                                    // 18. valor is the unit price read from vUnCom. With valor 0,
                                    // the double division yields infinity or NaN instead of
                                    // throwing.
                                    double calc_aliq_ajustado = item.icms / item.valor * 100;
                                    double aliq_apl = 0;
                                    // Math.Round with no mode rounds halves to even: 12.5 gives 12
                                    // and 13.5 gives 14.
                                    double aliq_ajustada_ICMS = Math.Round(calc_aliq_ajustado, 0); ;

                                    // For a contributor recipient, the expected rate is fixed at
                                    // 17 and aliq_apl carries the unit price. Otherwise the
                                    // expected rate is the rounded computed one and aliq_apl stays
                                    // 0.
                                    if (item.contribuinte == "CONTRIBUINTE")
                                    {
                                        aliq_ajustada_ICMS = 17;
                                        aliq_apl = item.valor;
                                    }
                                    // Column R gets the expected rate and column S the rounded
                                    // computed rate.
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = aliq_ajustada_ICMS;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = Math.Round(calc_aliq_ajustado, 0);
                                    // SIM for MEI participants; otherwise the item's earlier value
                                    // is written.
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.mei?.ToString();
                                    //LOGICA PARA DEFINIR SE UMA EMPRESA ESTA EM ATIVIDADE ANTES DA EMISSÃO DO DOCUMENTO FISCAL -----

                                    if (item.data_fim_situacao < item.data_emissao && item.data_inicio_situacao.Year != 0001)
                                    {
                                        ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_emitente);
                                        ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.data_inicio_situacao.ToString("dd/MM/yyyy");
                                        ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.data_fim_situacao.ToString("dd/MM/yyyy");
                                    }
                                    else
                                    {
                                        ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = "";
                                        ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = "";
                                        ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = "";
                                    }


                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = aliq_apl;
                                    // Rate gap: a contributor item with valor 100 and icms 12 has
                                    // a computed rate of 12 and an expected rate of 17, so the gap
                                    // of 5 gives 100 × 5 / 100 = 5.00. For other items the gap is
                                    // the rounded rate minus the exact one, for example 12 − 12.4
                                    // = −0.4, which rounds to zero and gives 0.00.
                                    double Resultado_Final_alq = aliq_ajustada_ICMS - calc_aliq_ajustado;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = Math.Round(Resultado_Final_alq, 0);
                                    double Resultado_Final_valor = item.valor * Math.Round(Resultado_Final_alq, 0) / 100.00;
                                    // The same rounded value fills both Z and AA.
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = Math.Round(Resultado_Final_valor, 2);
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = Math.Round(Resultado_Final_valor, 2);
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cnae_principal;
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cnae_secundario;
                                    // Column AD: CONTRIBUINTE, or empty when a listed CNAE cleared
                                    // it.
                                    ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.contribuinte;
                                    linhaInserir++;
                                }
                            }
                            catch (Exception ex)
                            {
                                var mensagem = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // FIM PREENCHER LINHAS

                        ws2.View.ZoomScale = 70;
                        pck.SaveAs(new FileInfo(limpar));
                        if (abrir_planilha == true)
                        {
                            try
                            {
                                Process.Start(limpar);
                            }
                            catch (Exception)
                            {
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    var mensagem = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the IBS/CBS workbook: one row per record, sorted by emission date, under the 36
        /// columns of planilhaXMLFile_TITULO_modelo_cbs. Its file name starts with SAÍDA_CBSIBS_,
        /// so after cleaning it differs from the other two reports' names.
        /// </summary>
        public void Relatorio_excel_XML_modelo_cbs()
        {
            string nome_da_aba_excel = "SAÍDA_CBSIBS_" + txt_cod_cliente.Text + " - " + vb.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00")) + " - " + txtRazaoSocial.Text + " Auditado em " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
            if (nome_da_aba_excel != string.Empty)
            {
                try
                {
                    string inValidChars = @"[^a-zA-Z0-9.]";
                    Regex rg = new Regex(@inValidChars, RegexOptions.IgnoreCase);
                    string limpar = rg.Replace(nome_da_aba_excel, string.Empty);
                    limpar = local + limpar.Replace(".xlsx", string.Empty).Replace(".xlsm", string.Empty) + ".xlsx";
                    int linhaInserir = 0;
                    using (ExcelPackage pck = new ExcelPackage())
                    {
                        var ws2 = pck.Workbook.Worksheets.Add("RELATÓRIO");
                        // A second sheet is added but receives no cells, so the saved file has an
                        // empty TABELA XML tab.
                        var tabela_XML = pck.Workbook.Worksheets.Add("TABELA XML");
                        ws2.Cells["A1"].Value = "RELATORIO XML";
                        ws2.Cells["A1"].Style.Font.Bold = true;
                        ws2.Cells["A2"].Value = "COD_CLIENTE X EMPRESA";
                        ws2.Cells["A2"].Style.Font.Bold = true;
                        ws2.Cells["A3"].Value = txt_cod_cliente.Text + " - " + vb.EncryptString(txtRazaoSocial.Text);//EMPRESA
                        ws2.Cells["B3"].Value = vb.EncryptString(Cnpj_auditoria);//Cnpj
                        ws2.Cells["C3"].Value = Data_Inicial_selecao.ToString("dd/MM/yyyy") + " até " + Data_Final_selecao.ToString("dd/MM/yyyy");//Periodo auditado

                        // INICIO CONGELAR LINHA DE CIMA
                        ws2.View.FreezePanes(4, 1);
                        // FIM CONGELAR LINHA DE CIMA
                        // INICIO TÍTULO DA LINHA
                        ws2.Cells["A4:AQ4"].AutoFilter = true;
                        string TITULO = string.Empty;
                        int LARGURA = 0;
                        // INICIO LIMPAR COLUNAS
                        int i = 0;
                        string CELULA = string.Empty;
                        for (i = 0; i < planilhaXMLFile_TITULO_modelo_cbs.GetLength(0); i++)
                        {
                            TITULO = planilhaXMLFile_TITULO_modelo_cbs[i, 0];
                            LARGURA = Convert.ToInt32(planilhaXMLFile_TITULO_modelo_cbs[i, 1]);
                            CELULA = GetColumnName(i) + "4"; // Obtém o nome da coluna dinamicamente
                            ws2.Cells[CELULA].Value = TITULO;
                            ws2.Cells[CELULA].Style.Font.Bold = true;
                            ws2.Column(i + 1).Width = LARGURA;
                        }
                        // FIM LIMPAR COLUNAS

                        // INICIO PREENCHER LINHAS

                        linhaInserir = 5;
                        // Pré-calcula os nomes das colunas para uso rápido no loop
                        var colunasAux = new List<string>();
                        for (int col = 0; col < 500; col++)
                        {
                            colunasAux.Add(GetColumnName(col));
                        }

                        // Sorted again; if the inspection report ran first, the list is already in
                        // order and this sort keeps it.
                        vb.lista_XML_planilha = vb.lista_XML_planilha.OrderBy(y => y.data_emissao).ToList();
                        foreach (var item in vb.lista_XML_planilha)
                        {
                            try
                            {
                                // Writes by position in the order of
                                // planilhaXMLFile_TITULO_modelo_cbs: the first value lands in A
                                // and the key in AJ.
                                int colIndex = 0;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.data_emissao.ToString("dd/MM/yyyy");
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_emitente);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.razao);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.cnpj_destinatario);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.razao_destinatario);
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.modelo;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.nItem;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.codigo_barra;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.ncm;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.numero;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cod_produto_xml;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.descricao;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.quantidade;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cfop;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.valor;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.base_icms;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.icms;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.aliq_icms;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.vPIS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.vCOFINS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CST;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.cClassTrib;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_vBC;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_pIBS_UF;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_UF_pRedAliqS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_UF_pAliqEfet;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_UF_vIBSUF;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_pIBS_Mun;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_Mun_pRedAliq;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_Mun_pAliqEfet;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_IBS_Mun_vIBSMun;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_pCBS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_pRedAliq;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_pAliqEfet;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = item.IBSCBS_CBS_vCBS;
                                ws2.Cells[colunasAux[colIndex++] + linhaInserir.ToString()].Value = vb.EncryptString(item.chave);

                                linhaInserir++;
                            }
                            catch (Exception ex)
                            {
                                var mensagem = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // FIM PREENCHER LINHAS

                        ws2.View.ZoomScale = 70;
                        pck.SaveAs(new FileInfo(limpar));

                        if (abrir_planilha == true)
                        {
                            try
                            {
                                Process.Start(limpar);
                            }
                            catch (Exception)
                            {
                            }
                        }


                    }
                }
                catch (Exception ex)
                {
                    var mensagem = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Reads the XML sources with a reduced set of tags and keeps one record per product code,
        /// summing unit prices into it, then writes the result with Relatorio_excel_XML. It reads
        /// no ledger data and keeps items without checking CNPJs. Columns whose tags it does not
        /// read, such as ICMS and IBS/CBS, are written with whatever the records hold.
        /// </summary>
        public void LerArquivosXmlNFe_totalizado_lista_produtos(string caminho, bool lerModelo65)
        {
            FrmInformacoes fmr2 = new FrmInformacoes();
            fmr2.MdiParent = this.MdiParent;
            fmr2.Show();

            vb.lista_Movimento_XML.Clear();
            vb.lista_XML_planilha.Clear();
            vb.lista_XML.Clear(); // limpar para não dar conflito nas novas operações

            DirectoryInfo di = new DirectoryInfo(caminho);
            // Always a folder search. Unlike LerArquivosXmlNFeModelo55 it has no single-file case,
            // and a file path makes GetFiles throw outside any try.
            FileInfo[] fileXML = di.GetFiles("*.xml*", SearchOption.AllDirectories);

            // Usar ConcurrentBag<T> para tornar a operação thread-safe
            ConcurrentBag<Acesso_dados.XML> tempList = new ConcurrentBag<Acesso_dados.XML>();

            StringBuilder errorCollector = new StringBuilder();

            // Expressões regulares compiladas para melhorar performance
            Regex regexChave = new Regex(@"Id=""NFe(\d+)""", RegexOptions.Compiled);
            Regex regexDadosGerais = new Regex(@"<det\b[^>]*>(.*?)</det>", RegexOptions.Compiled | RegexOptions.Singleline);

            // Processar arquivos em paralelo
            Parallel.ForEach(fileXML, file =>
            {
                try
                {
                    // Same per-file parse as in LerArquivosXmlNFeModelo55, including the header
                    // extraction and the exceptions from Convert on empty header values.
                    using (StreamReader XML = new StreamReader(file.FullName, Encoding.UTF8))
                    {
                        string readFile = XML.ReadToEnd();

                        var cnpj_Origem = string.Empty;
                        var emitente = string.Empty;
                        var cnpj_Destino = string.Empty;
                        var destinatario = string.Empty;
                        var UF_Destino = string.Empty;
                        var UF_Origem = string.Empty;
                        var numero = string.Empty;
                        var serie = string.Empty;
                        var Dsc_natOp = string.Empty;
                        var situacao = string.Empty;
                        var chave = string.Empty;
                        var IE_destinatario = string.Empty;
                        var razao = string.Empty;
                        var operacao = string.Empty;
                        var modelo = string.Empty;
                        var data_emissao = string.Empty;
                        var data_entrada = string.Empty;
                        var IE_emitente = string.Empty;

                        // Extração de campos via regex
                        foreach (Match item in regexChave.Matches(readFile))
                        {
                            modelo = Regex.Match(readFile, @"<mod>(.*?)</mod>").Groups[1].Value; //modelo nfe
                            serie = Regex.Match(readFile, @"<serie>(.*?)</serie>").Groups[1].Value;
                            numero = Regex.Match(readFile, @"<nNF>(.*?)</nNF>").Groups[1].Value;
                            Dsc_natOp = Regex.Match(readFile, @"<natOp>(.*?)</natOp>").Groups[1].Value;
                            data_emissao = Regex.Match(readFile, @"<dhEmi>(.*?)</dhEmi>").Groups[1].Value;
                            chave = item.Groups[1].Value;
                            data_entrada = data_emissao;

                            // --- Dados do destinatário ---
                            Regex regexTipoDanfe = new Regex(@"<dest\b[^>]*>(.*?)</dest>", RegexOptions.Singleline);
                            Match matchDanfe = regexTipoDanfe.Match(readFile);
                            if (matchDanfe.Success)
                            {
                                var tipoDanfe = matchDanfe.Groups[1].Value;

                                //CNPJ ou CPF do destinatário
                                cnpj_Destino = Regex.Match(tipoDanfe, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (cnpj_Destino == string.Empty)
                                {
                                    cnpj_Destino = Regex.Match(tipoDanfe, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }
                                destinatario = Regex.Match(tipoDanfe, @"<xNome>(.*?)</xNome>").Groups[1].Value; //destinatario
                                IE_destinatario = Regex.Match(tipoDanfe, @"<IE>(.*?)</IE>").Groups[1].Value; //IE_destinatario
                                UF_Destino = Regex.Match(tipoDanfe, @"<UF>(.*?)</UF>").Groups[1].Value; //UF_Destino
                            }

                            Regex regexTipoEmitente = new Regex(@"<emit\b[^>]*>(.*?)</emit>", RegexOptions.Singleline);
                            Match matchEmitente = regexTipoEmitente.Match(readFile);
                            if (matchEmitente.Success)
                            {
                                var tipoEmitente = matchEmitente.Groups[1].Value;

                                //CNPJ ou CPF do EMITENTE
                                cnpj_Origem = Regex.Match(tipoEmitente, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (cnpj_Origem == string.Empty)
                                {
                                    cnpj_Origem = Regex.Match(tipoEmitente, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }

                                razao = Regex.Match(tipoEmitente, @"<xNome>(.*?)</xNome>").Groups[1].Value;// "exemplo nome emitente"
                                UF_Origem = Regex.Match(tipoEmitente, @"<UF>(.*?)</UF>").Groups[1].Value;// "sigla da uf"
                                IE_emitente = Regex.Match(tipoEmitente, @"<IE>(.*?)</IE>").Groups[1].Value;
                            }

                            situacao = Regex.Match(readFile, @"<cSitNFe>(.*?)</cSitNFe>").Groups[1].Value;
                            operacao = Regex.Match(readFile, @"<tpNF>(.*?)</tpNF>").Groups[1].Value;
                        }

                        // Ler todos os itens (det)
                        MatchCollection matches = regexDadosGerais.Matches(readFile);
                        foreach (Match item in matches)
                        {
                            // Each item block becomes a record with the same header values; only
                            // code, description, NCM, CEST, unit and unit price are read from the
                            // item.
                            Acesso_dados.XML add = new Acesso_dados.XML();
                            add.modelo = Convert.ToInt32(modelo);
                            add.chave = chave;
                            add.dsc_natureza_operacao = Dsc_natOp;
                            add.data_emissao = Convert.ToDateTime(data_emissao);
                            add.data_entrada = Convert.ToDateTime(data_entrada);
                            add.situacao = situacao;
                            add.operacao = operacao;
                            add.cnpj_referencia = Cnpj_auditoria;
                            add.cnpj_emitente = cnpj_Origem;
                            add.razao = razao;
                            add.cnpj_destinatario = cnpj_Destino;
                            add.ie_destinatario = IE_destinatario;
                            add.razao_destinatario = destinatario;
                            add.uf = UF_Origem;
                            add.uf_destinatario = UF_Destino;
                            add.numero = Convert.ToInt32(numero);
                            add.serie = Convert.ToInt32(serie);
                            add.inscricao_estadual = IE_emitente;
                            string valor = item.Groups[0].Value;
                            // Expressão regular para capturar o número do item
                            Regex regex = new Regex(@"<det\s+nItem=""(\d+)""[^>]*>", RegexOptions.IgnoreCase);
                            // Executar a correspondência
                            Match match = regex.Match(valor);

                            // Verificar se o padrão foi encontrado
                            if (match.Success)
                            {
                                // Extrair o valor do grupo
                                add.nItem = Convert.ToDouble(match.Groups[1].Value);

                            }

                            //código do produto
                            int int_cod_produto = valor.IndexOf("<cProd>");
                            if (int_cod_produto >= 0)
                            {
                                int_cod_produto += "<cProd>".Length;
                                int int_cod_produto_fim = valor.IndexOf("</cProd>", int_cod_produto);
                                if (int_cod_produto_fim > int_cod_produto)
                                    add.cod_produto_xml = valor.Substring(int_cod_produto, int_cod_produto_fim - int_cod_produto);
                            }

                            //descrição
                            int int_xProd_inicio = valor.IndexOf("<xProd>");
                            if (int_xProd_inicio >= 0)
                            {
                                int_xProd_inicio += "<xProd>".Length;
                                int int_xProd_fim = valor.IndexOf("</xProd>", int_xProd_inicio);
                                if (int_xProd_fim > int_xProd_inicio)
                                    add.descricao = valor.Substring(int_xProd_inicio, int_xProd_fim - int_xProd_inicio);
                            }


                            //ncm

                            int int_NCM = valor.IndexOf("<NCM>");
                            if (int_NCM >= 0)
                            {
                                int_NCM += "<NCM>".Length;
                                int int_NCM_fim = valor.IndexOf("</NCM>", int_NCM);
                                if (int_NCM_fim > int_NCM)
                                    add.ncm = valor.Substring(int_NCM, int_NCM_fim - int_NCM);
                            }

                            //cest
                            int int_CEST = valor.IndexOf("<CEST>");
                            if (int_CEST >= 0)
                            {
                                int_CEST += "<CEST>".Length;
                                int int_CEST_fim = valor.IndexOf("</CEST>", int_CEST);
                                if (int_CEST_fim > int_CEST)
                                    add.cest = valor.Substring(int_CEST, int_CEST_fim - int_CEST);
                            }

                            //UND

                            int int_Unidade = valor.IndexOf("<uCom>"); // unidade da venda
                            if (int_Unidade >= 0)
                            {
                                int_Unidade += "<uCom>".Length;
                                int int_Unidade_fim = valor.IndexOf("</uCom>", int_Unidade);
                                if (int_Unidade_fim > int_Unidade)
                                    add.unidade = valor.Substring(int_Unidade, int_Unidade_fim - int_Unidade);
                            }



                            //vlr_unitario
                            int int_vlr_Unitario = valor.IndexOf("<vUnCom>");
                            if (int_vlr_Unitario >= 0)
                            {
                                int_vlr_Unitario += "<vUnCom>".Length;
                                int int_vlr_Unitario_fim = valor.IndexOf("</vUnCom>", int_vlr_Unitario);
                                // valor holds the unit price that the merge below adds up per
                                // product code.
                                if (int_vlr_Unitario_fim > int_vlr_Unitario)
                                    add.valor = Convert.ToDouble(valor.Substring(int_vlr_Unitario, int_vlr_Unitario_fim - int_vlr_Unitario).Replace(".", ","));
                            }


                            if (add.descricao != string.Empty)
                            {
                                // Merges by product code across all files. The first item kept for
                                // a code receives the unit price of every later one, e.g. two
                                // items with code A priced 10 and 15 leave one row with 25. Items
                                // with no product code all merge under that same missing value.
                                // FirstOrDefault scans the whole bag on every item, so the work
                                // grows with the square of the item count.
                                // Files are read in parallel: the lookup, sum and add share one lock.
                                lock (tempList)
                                {
                                    Acesso_dados.XML item_existente = tempList.FirstOrDefault(x => x.cod_produto_xml == add.cod_produto_xml);
                                    if (item_existente != null)
                                    {
                                        item_existente.valor += add.valor;
                                    }
                                    else
                                    {
                                        tempList.Add(add);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagemErro = "Erro ao processar arquivo: " + ex.Message + "\nLinha: " + ex.StackTrace;
                    MessageBox.Show(mensagemErro, "Importação XML NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // Every worker has finished here; the bag holds one record per product code, in no set
            // order.
            vb.lista_XML.AddRange(tempList);
            Acesso_dados.XML adicionarXML = new Acesso_dados.XML();
            foreach (Acesso_dados.XML oi in vb.lista_XML)
            {
                adicionarXML = new Acesso_dados.XML();
                adicionarXML.data_emissao = oi.data_emissao;
                adicionarXML.data_entrada = oi.data_entrada;
                adicionarXML.situacao = oi.situacao;
                adicionarXML.operacao = oi.operacao;
                adicionarXML.numero = Convert.ToDouble(oi.numero);
                adicionarXML.nItem = oi.nItem;
                adicionarXML.dsc_natureza_operacao = oi.dsc_natureza_operacao;
                adicionarXML.cod_produto_xml = oi.cod_produto_xml;
                adicionarXML.quantidade = oi.quantidade;
                adicionarXML.unidade = oi.unidade;
                adicionarXML.descricao = oi.descricao;
                adicionarXML.chave = oi.chave;
                adicionarXML.codigo_barra = oi.codigo_barra;
                adicionarXML.ncm = oi.ncm;
                adicionarXML.cest = oi.cest;
                adicionarXML.cfop = oi.cfop;
                adicionarXML.cst = oi.cst;
                adicionarXML.valor = oi.valor;
                adicionarXML.icms = oi.icms;
                adicionarXML.icms_st = oi.icms_st;
                adicionarXML.cst_pis_cofins = oi.CST_PIS;
                adicionarXML.CST_PIS = oi.CST_PIS;
                adicionarXML.vPIS = oi.vPIS;
                adicionarXML.CST_COFINS = oi.CST_COFINS;
                adicionarXML.vCOFINS = oi.vCOFINS;
                adicionarXML.cnpj_referencia = oi.cnpj_referencia;
                adicionarXML.cnpj_emitente = oi.cnpj_emitente;
                adicionarXML.razao = oi.razao;
                adicionarXML.inscricao_estadual = oi.inscricao_estadual;
                adicionarXML.uf = oi.uf;
                adicionarXML.cnpj_destinatario = oi.cnpj_destinatario;
                adicionarXML.razao_destinatario = oi.razao_destinatario;
                adicionarXML.ie_destinatario = oi.ie_destinatario;
                adicionarXML.uf_destinatario = oi.uf_destinatario;
                adicionarXML.modelo = oi.modelo;
                adicionarXML.serie = oi.serie;
                adicionarXML.base_icms = oi.base_icms;
                adicionarXML.aliq_icms = oi.aliq_icms;
                adicionarXML.ipi = oi.ipi;
                adicionarXML.frete = oi.frete;
                adicionarXML.vFCP = oi.vFCP;
                adicionarXML.vFCPST = oi.vFCPST;
                adicionarXML.seguro = oi.seguro;
                adicionarXML.outras = oi.outras;
                adicionarXML.desconto = oi.desconto;
                adicionarXML.total = oi.total;
                adicionarXML.aliq_PIS = oi.aliq_PIS;
                adicionarXML.base_PIS = oi.base_PIS;
                adicionarXML.aliq_COFINS = oi.aliq_COFINS;
                adicionarXML.base_COFINS = oi.base_COFINS;
                adicionarXML.aliq_SN = oi.aliq_SN;
                adicionarXML.icms_SN = oi.icms_SN;
                vb.lista_XML_planilha.Add(adicionarXML);
            }
            // NOTAS_LANCADAS is not consumed on this path, so the second sheet lists every note of
            // the last SPED read. Whether the file opens depends on abrir_planilha as it stands.
            Relatorio_excel_XML();
            fmr2.Close();
        }


        /// <summary>
        /// Releases the designer container, if any, before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The picker beside the SPED box calls btn_monitorar_pasta_Click, and the
        /// picker beside the XML box calls btn_caminho_xml_Click. The convert button starts
        /// disabled, and each change in the client box runs the company search.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConverter_XML_para_Planilha));
            this.toolStrip11 = new System.Windows.Forms.ToolStrip();
            this.Caminhodata_monitor_toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Caminhodataxml_toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.txt_speds_atual = new System.Windows.Forms.TextBox();
            this.lbl_caminho_default_conf = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_CAMINHO = new System.Windows.Forms.TextBox();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.btn_conv_para_excel = new System.Windows.Forms.Button();
            this.dialogTXT_monitor = new System.Windows.Forms.OpenFileDialog();
            this.Caminhodata_monitor = new System.Windows.Forms.FolderBrowserDialog();
            this.Caminhodataxml = new System.Windows.Forms.OpenFileDialog();
            this.Caminhodata = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip11.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip11
            // 
            this.toolStrip11.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip11.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip11.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Caminhodata_monitor_toolStripButton3});
            this.toolStrip11.Location = new System.Drawing.Point(549, 107);
            this.toolStrip11.Name = "toolStrip11";
            this.toolStrip11.Size = new System.Drawing.Size(26, 25);
            this.toolStrip11.TabIndex = 212;
            this.toolStrip11.Text = "toolStrip11";
            // 
            // Caminhodata_monitor_toolStripButton3
            // 
            this.Caminhodata_monitor_toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Caminhodata_monitor_toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("Caminhodata_monitor_toolStripButton3.Image")));
            this.Caminhodata_monitor_toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Caminhodata_monitor_toolStripButton3.Name = "Caminhodata_monitor_toolStripButton3";
            this.Caminhodata_monitor_toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.Caminhodata_monitor_toolStripButton3.Click += new System.EventHandler(this.btn_caminho_xml_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Caminhodataxml_toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(549, 63);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 211;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Caminhodataxml_toolStripButton1
            // 
            this.Caminhodataxml_toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Caminhodataxml_toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("Caminhodataxml_toolStripButton1.Image")));
            this.Caminhodataxml_toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Caminhodataxml_toolStripButton1.Name = "Caminhodataxml_toolStripButton1";
            this.Caminhodataxml_toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.Caminhodataxml_toolStripButton1.Click += new System.EventHandler(this.btn_monitorar_pasta_Click);
            // 
            // txt_speds_atual
            // 
            this.txt_speds_atual.Location = new System.Drawing.Point(127, 63);
            this.txt_speds_atual.Margin = new System.Windows.Forms.Padding(4);
            this.txt_speds_atual.Name = "txt_speds_atual";
            this.txt_speds_atual.Size = new System.Drawing.Size(418, 20);
            this.txt_speds_atual.TabIndex = 210;
            // 
            // lbl_caminho_default_conf
            // 
            this.lbl_caminho_default_conf.AutoSize = true;
            this.lbl_caminho_default_conf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_caminho_default_conf.Location = new System.Drawing.Point(44, 63);
            this.lbl_caminho_default_conf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_caminho_default_conf.Name = "lbl_caminho_default_conf";
            this.lbl_caminho_default_conf.Size = new System.Drawing.Size(75, 15);
            this.lbl_caminho_default_conf.TabIndex = 209;
            this.lbl_caminho_default_conf.Text = "Caminho Sped";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(35, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 15);
            this.label2.TabIndex = 207;
            this.label2.Text = "Caminho XML";
            // 
            // TB_CAMINHO
            // 
            this.TB_CAMINHO.Location = new System.Drawing.Point(127, 106);
            this.TB_CAMINHO.Name = "TB_CAMINHO";
            this.TB_CAMINHO.Size = new System.Drawing.Size(418, 20);
            this.TB_CAMINHO.TabIndex = 208;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(127, 26);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(418, 20);
            this.txtRazaoSocial.TabIndex = 206;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 205;
            this.label1.Text = "Cliente:";
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(70, 26);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 204;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.txt_cod_cliente_TextChanged);
            // 
            // btn_conv_para_excel
            // 
            this.btn_conv_para_excel.Enabled = false;
            this.btn_conv_para_excel.Location = new System.Drawing.Point(272, 133);
            this.btn_conv_para_excel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_conv_para_excel.Name = "btn_conv_para_excel";
            this.btn_conv_para_excel.Size = new System.Drawing.Size(84, 28);
            this.btn_conv_para_excel.TabIndex = 213;
            this.btn_conv_para_excel.Text = "Converter";
            this.btn_conv_para_excel.UseVisualStyleBackColor = true;
            this.btn_conv_para_excel.Click += new System.EventHandler(this.btn_conv_para_excel_Click);
            // 
            // dialogTXT_monitor
            // 
            this.dialogTXT_monitor.FileName = "openFileDialog1";
            // 
            // Caminhodataxml
            // 
            this.Caminhodataxml.FileName = "openFileDialog1";
            // 
            // FrmConverter_XML_para_Planilha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 172);
            this.Controls.Add(this.btn_conv_para_excel);
            this.Controls.Add(this.toolStrip11);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_speds_atual);
            this.Controls.Add(this.lbl_caminho_default_conf);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_CAMINHO);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_cod_cliente);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConverter_XML_para_Planilha";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convertor XML para excel";
            this.Load += new System.EventHandler(this.FrmConverter_XML_para_Planilha_Load);
            this.toolStrip11.ResumeLayout(false);
            this.toolStrip11.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip11;
        private System.Windows.Forms.ToolStripButton Caminhodata_monitor_toolStripButton3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Caminhodataxml_toolStripButton1;
        /// <summary>
        /// Public SPED path box, holding a file or a folder; listar_arquivos_sped and
        /// Leitura_dos_arquivos read its Text.
        /// </summary>
        public System.Windows.Forms.TextBox txt_speds_atual;
        private System.Windows.Forms.Label lbl_caminho_default_conf;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// XML path box, holding a file or a folder; Leitura_dos_arquivos hands its Text to
        /// LerArquivosXmlNFeModelo55.
        /// </summary>
        private System.Windows.Forms.TextBox TB_CAMINHO;
        public System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Public client code box; each change runs BuscarEmpresa_com_lancamento, and the reports
        /// put its text into cells and file names.
        /// </summary>
        public System.Windows.Forms.TextBox txt_cod_cliente;
        /// <summary>
        /// Enabled only by BuscarEmpresa_com_lancamento after a 14-character CNPJ is found.
        /// </summary>
        private System.Windows.Forms.Button btn_conv_para_excel;
        private System.Windows.Forms.OpenFileDialog dialogTXT_monitor;
        /// <summary>
        /// Folder dialogs: Caminhodata_monitor serves the SPED path and Caminhodata the XML path.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog Caminhodata_monitor;
        private System.Windows.Forms.OpenFileDialog Caminhodataxml;
        private System.Windows.Forms.FolderBrowserDialog Caminhodata;

        #endregion
    }
}
