/*
 * Reads SPED fiscal text files and NF-e XML files from folders picked on the form, turns their
 * records into per-item movement rows, and writes Excel or text reports under the folder held in
 * local. A run starts when the date form closes. Leitura_dos_arquivos reads every SPED file into
 * form-level lists and refreshes the static ChaveCache from the keys found, then reads the XML
 * files, whose items are filtered against that cache. In stock mode the rows are ordered, carried
 * as a running balance per product and written to Excel; in the other mode, notes lacking an XML
 * are listed. Separate routines rewrite a SPED file against a reference file and compare two
 * semicolon spreadsheets.
 */
using coi;
using LorveRen.W_classes;
using OfficeOpenXml;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LorveRen.Relatorio
{
    public class Frmlevantamento_de_estoque : Form
    {
        #region controles
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button btn_buscar_sped;
        private Label lbl_sped;
        private TextBox txt_caminho_sped;
        private Button btn_buscar_xml;
        private Label lbl_xml;
        private TextBox txt_caminho_xml;
        private Button btn_processar;
        private Label lbl_status;
        private FolderBrowserDialog folderBrowserDialog_xml;
        private OpenFileDialog openFileDialog1;
        private OpenFileDialog openFileDialog2;
        private FolderBrowserDialog folderBrowserDialog_sped;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label lbl_mensagem;
        private OpenFileDialog openFileDialog3;
        private FolderBrowserDialog folderBrowserDialog2;
        public TextBox txtRazaoSocial;
        private Label lbl_cliente;
        public TextBox txt_cod_cliente;
        private TextBox txt_sped_referencia;
        private TextBox txt_sped_original;
        private IContainer components = null;
        #endregion
        /// <summary>
        /// Used for the company lookup, and to pass the company name and formatted CNPJ through
        /// EncryptString before they reach the name box and the spreadsheet header.
        /// </summary>
        Acesso_dados acesso_dados = new Acesso_dados();
        /// <summary>
        /// Load replaces this with ResolveDataPath's result. Every report path is this value
        /// concatenated directly with a suffix, a timestamp and an extension.
        /// </summary>
        public string local = cpt.E();
        /// <summary>
        /// CNPJ of the audited company, set by BuscarEmpresa_com_lancamento only when the stored
        /// CNPJ has 14 characters. Access keys are matched against it by their characters 7 to 20
        /// (Substring(6, 14)), both in the SPED reader and in the XML item reader.
        /// </summary>
        public string Cnpj_auditoria = cpt.E();
        /// <summary>
        /// Set by the second question of each run. When true, opening stock comes from the records
        /// handled in the K200 branch of ImportacaoSpedFiscal from a December file of the prior
        /// year, and the February inventory of the start year is not used.
        /// </summary>
        public bool EstoqueInicialPeloK200 = false;
        /// <summary>
        /// Selection period, copied from FrmData when it closes. It decides which SPED files are
        /// read at all and which item rows are kept. It also sets the year of the synthesized
        /// opening row (December 31 of the year before the start) and closing row (December 31 of
        /// the end year).
        /// </summary>
        public DateTime Data_Inicial_selecao = DateTime.Now;
        public DateTime Data_Final_selecao = DateTime.Now;


        /// <summary>
        /// Note number, key and path found in each XML file in missing-XML mode;
        /// Relatorio_xml_faltantes looks notes up here by key.
        /// </summary>
        public List<lista_de_caminhos> lista_lista_de_caminhos = new List<lista_de_caminhos>();
        public List<lista_de_movimentacao_produtos> lista_lista_de_movimentacao_produtos = new List<lista_de_movimentacao_produtos>();

        /// <summary>
        /// Own-issued notes gathered from SPED files in missing-XML mode; cleared at the start of
        /// each run.
        /// </summary>
        public List<notas_que_precisa_de_xml> lista_notas_que_precisa_de_xml = new List<notas_que_precisa_de_xml>();
        /// <summary>
        /// One entry per accepted SPED file header, holding the name, CNPJ and month read from it.
        /// </summary>
        public List<quantidadeSPED> quantsped = new List<quantidadeSPED>();
        /// <summary>
        /// Participants of the SPED file being read. The list is cleared for each file, so an item
        /// only finds participants listed earlier in the same file.
        /// </summary>
        public List<Bloco_participante_0150_F> lista_Bloco_participante_0150_F = new List<Bloco_participante_0150_F>();
        /// <summary>
        /// Products of the current SPED file. The list is also cleared per file and is searched
        /// linearly by code for each item and inventory line.
        /// </summary>
        public List<bloco0200> lista_0200_sped = new List<bloco0200>();
        /// <summary>
        /// Unit conversion records. Unlike the participant and product lists, ImportacaoSpedFiscal
        /// does not clear it, so it grows across files, and conversion lookups take the first
        /// matching record in reading order.
        /// </summary>
        public List<sped_fiscal_bloco_0220> lista_sped_fiscal_bloco_0220 = new List<sped_fiscal_bloco_0220>();
        /// <summary>
        /// Movement rows of the run, from SPED items and inventories or from XML items. The stock
        /// report sorts this list, consumes it and then clears it.
        /// </summary>
        public List<historico_sped> lista_historico_sped = new List<historico_sped>();
        /// <summary>
        /// Output rows of the stock report, one per movement row.
        /// Gerar_relatorio_ESTOQUE_do_SPED_Fiscal builds them, and they are pruned to taxed
        /// products before writing.
        /// </summary>
        public List<relatorio_estoque> lista_relatorio_estoque = new List<relatorio_estoque>();
        /// <summary>
        /// Keys of the audited company's own notes found in in-period SPED files; after the SPED
        /// pass, its contents become ChaveCache.
        /// </summary>
        public List<chaves_no_sped_fiscal> lista_chaves_no_sped_fiscal = new List<chaves_no_sped_fiscal>();

        /// <summary>
        /// Title and width pairs for the three columns of the missing-XML sheet. The width text
        /// goes through Convert.ToInt32 when the header row is written, and the order must match
        /// the three cells written per note.
        /// </summary>
        string[,] excelsem_de_x_plan =
        {
            { cpt.jH(), cpt.Fn() },
            { cpt.Fq(), cpt.Fn() },
            { cpt.IB(), cpt.Cxp() }
        };

        /// <summary>
        /// Title and width pairs for the stock report header. Its 25 rows line up one to one with
        /// the 25 cells written per report row, so adding a cell means adding a pair here at the
        /// same position.
        /// </summary>
        string[,] excelsem_de_x_plan_0220 =
{
            { cpt.cKT(), cpt.jN() },
            { cpt.cKt(), cpt.jN() },
            { cpt.cKU(), cpt.O() },
            { cpt.cKu(), cpt.CTd() },
            { cpt.cKV(), cpt.CTd() },
            { cpt.cKv(), cpt.O() },
            { cpt.cKW(), cpt.O() },
            { cpt.cKw(), cpt.O() },
            { cpt.cKX(), cpt.CSB() },
          { cpt.Ie(), cpt.CTd() },
            { cpt.cKx(), cpt.O() },
            { cpt.cKY(), cpt.eO() },
            { cpt.ka(), cpt.dK() },
             { cpt.chb(), cpt.O() },
           { cpt.cKy(), cpt.O() },
             { cpt.cKZ(), cpt.O() },
              { cpt.cKz(), cpt.O() },
             { cpt.er(), cpt.O() },
             { cpt.ckA(), cpt.O() },
             { cpt.cka(), cpt.O() },
             { cpt.ckB(), cpt.O() },
             { cpt.CYa(), cpt.O() },
             { cpt.ckb(), cpt.O() },
             { cpt.ckC(), cpt.O() },
             { cpt.CxY(), cpt.jM() },
        };

        /// <summary>
        /// Row limit per stock workbook. The Excel writer raises it by 750000 each time it splits
        /// the output.
        /// </summary>
        double quantidade_de_linhas_tela_0220 = 750000;

        /// <summary>
        /// Title and width pairs for the seven columns of the conversion-record sheet written by
        /// EXCEL_0220.
        /// </summary>
        string[,] excelsem_de_x_plan2 =
{
            { cpt.ckc(), cpt.jN() },
            { cpt.cHO(), cpt.jN() },
            { cpt.ckD(), cpt.O() },
             { cpt.ckd(), cpt.CTd() },
            { cpt.ckE(), cpt.CTd() },
             { cpt.cke(), cpt.O() },
             { cpt.ckF(), cpt.O() },
        };

        #region listas

        /// <summary>
        /// Lines of the reference SPED file, each with its record code and the last note key seen.
        /// Equalizacao_SpedFiscal2 fills the list and Equalizacao_SpedFiscal searches it.
        /// </summary>
        public List<sped> lista_sped = new List<sped>();
        /// <summary>
        /// Output lines of the equalization in write order. The record code of each line is taken
        /// from its characters 2 to 5.
        /// </summary>
        public List<registros_SPED> lista_registros_SPED = new List<registros_SPED>();
        /// <summary>
        /// Rows of both SEFAZ spreadsheets, tagged by the file they came from.
        /// </summary>
        public List<planilha_de_estoque> lista_planilha_de_estoque = new List<planilha_de_estoque>();
        #endregion
        public Frmlevantamento_de_estoque()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets local from WorkspaceInitializer.ResolveDataPath, so every report file is written
        /// under that folder.
        /// </summary>
        private void Frmlevantamento_de_estoque_Load(object sender, System.EventArgs e)
        {
            var cd_empresa = new global::App.Resources.WorkspaceInitializer();
            local = cd_empresa.ResolveDataPath();
        }

        /// <summary>
        /// Reloads all companies and looks for the one whose internal id, as text, equals the code
        /// box exactly, so "07" does not match id 7. On a match, the name goes through
        /// EncryptString into the name box. A 14-character CNPJ also becomes Cnpj_auditoria, and
        /// the list entry's own Cnpj is rewritten in the cpt.ag() number format. With no match the
        /// name box is emptied, but Cnpj_auditoria keeps its previous value.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {
            txtRazaoSocial.Text = cpt.E();
            acesso_dados.SelecionarTodasEmpresas();
            foreach (LorveRen.W_classes.minhareceita.Empresa empresa in acesso_dados.listaEmpresas)
            {
                if (this.txt_cod_cliente.Text == empresa.id_sistema_interno.ToString())
                {
                    txtRazaoSocial.Text = acesso_dados.EncryptString(empresa.RazaoSocial);

                    if (empresa.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = empresa.Cnpj;
                        // ToUInt64 needs the 14 characters to be digits. The reformatted text is
                        // written back into the company object held in acesso_dados.listaEmpresas,
                        // not into Cnpj_auditoria.
                        empresa.Cnpj = System.Convert.ToUInt64(empresa.Cnpj).ToString(cpt.ag());
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Fires on every keystroke in the code box, so each character typed reloads the full
        /// company list.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, System.EventArgs e)
        {
            BuscarEmpresa_com_lancamento();
        }
        /// <summary>
        /// Clears the path and messages and lets the user pick the XML folder. When a path was
        /// chosen, it offers to extract the archives found there while an information window is
        /// shown. The box is cleared first, so += leaves only the new path; cancelling leaves it
        /// empty and skips extraction.
        /// </summary>
        private void btn_buscar_xml_Click(object sender, System.EventArgs e)
        {
            lbl_mensagem.Text = cpt.E();
            txt_caminho_xml.Text = cpt.E();
            lbl_status.Text = cpt.Do();

            DialogResult result = folderBrowserDialog_xml.ShowDialog();
            if (result == DialogResult.OK)
            {
                txt_caminho_xml.Text += folderBrowserDialog_xml.SelectedPath;
            }
            if (txt_caminho_xml.Text != cpt.E())
            {
                FrmInformacoes frmInformacoes = new FrmInformacoes();
                frmInformacoes.Show();
                frmInformacoes.Text = cpt.caW();
                Application.DoEvents();
                Descompactar();
                frmInformacoes.Close();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Scans the XML folder recursively for archives and, after one confirmation, extracts each
        /// into that folder so that Leitura_dos_arquivos reads the extracted files later.
        /// </summary>
        public void Descompactar()
        {
            // Both flags start at the same cpt.HB() value, and the question is asked only while
            // both still hold it, so it is asked at most once per call.
            string concorda = cpt.HB();
            string concorda_sim_nao = cpt.HB();
            string arquivo_nome = cpt.E();
            string ps_fim = cpt.E();
            try
            {
                FrmInformacoes frmInformacoes = new FrmInformacoes();
                string targetDirectory = txt_caminho_xml.Text;
                DirectoryInfo folder = new DirectoryInfo(targetDirectory);
                if (folder.ToString() != cpt.caZ())
                {
                    // The file list is captured once before any extraction, so files written into
                    // the folder during the loop are not visited in this call.
                    FileInfo[] lista_de_arquivos = folder.GetFiles(cpt.CF(), SearchOption.AllDirectories);
                    foreach (FileInfo lista in lista_de_arquivos)
                    {
                        Application.DoEvents();
                        try
                        {
                            string extension = Path.GetExtension(lista.FullName);
                            arquivo_nome = Path.GetFileName(lista.FullName);
                            // Only files whose extension equals one of the two cpt values are
                            // treated as archives; the string comparison is case-sensitive.
                            if (extension == cpt.caz() || extension == cpt.cBA())
                            {
                                #region pergunta é pra mostrar ou nao a mensagem

                                if (concorda == cpt.HB() && concorda_sim_nao == cpt.HB())
                                {
                                    // Yes sets both flags, so every archive is extracted. No
                                    // changes only concorda_sim_nao, which stops further questions
                                    // while extraction stays off for all archives.
                                    if (MessageBox.Show(cpt.cBa(), cpt.ckf(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        concorda = cpt.CP();
                                        concorda_sim_nao = cpt.CP();
                                    }
                                    else
                                    {
                                        concorda_sim_nao = cpt.CP();
                                    }
                                }
                                #endregion
                                if (concorda == cpt.CP() && concorda_sim_nao == cpt.CP())
                                {
                                    // Descompacta arquivos do formato zip.

                                    #region mostrar form_informacoes
                                    if (concorda_sim_nao == cpt.CP() && ps_fim == cpt.E())
                                    {
                                        ps_fim = cpt.CP();
                                        frmInformacoes.Text = cpt.cBB();
                                        frmInformacoes.Show();
                                        Application.DoEvents();
                                    }
                                    #endregion
                                    try
                                    {
                                        // Each archive is extracted into the chosen root folder,
                                        // not beside the archive. Any failure, such as a file that
                                        // already exists there, is ignored, and the loop goes on
                                        // to the next archive.
                                        System.IO.Compression.ZipFile.ExtractToDirectory(lista.FullName, txt_caminho_xml.Text);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                Application.DoEvents();
                            }
                        }
                        catch (Exception ex1)
                        {
                            // An error on one file is shown, and the loop continues with the next
                            // file.
                            string mensagem_erro = cpt.aK() + ex1.Message + cpt.ak() + ex1.StackTrace;
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        Application.DoEvents();
                    }
                    frmInformacoes.Close();
                    // The completion message appears only when the user agreed to extraction.
                    if (concorda == cpt.CP())
                    {
                        MessageBox.Show(cpt.cBb(), cpt.DO());
                    }
                }
            }
            catch (Exception ex)
            {
                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs one full pass. The SPED files must be read first so ChaveCache holds this run's
        /// keys before XML items are filtered against it. The report is generated only after both
        /// passes.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            string sped_italico = cpt.E();
            double quantidade_de_linhas_somadas = 0;
            lista_historico_sped.Clear();
            lista_relatorio_estoque.Clear();
            lista_chaves_no_sped_fiscal.Clear();

            // Yes chooses missing-XML mode: sped_italico gets a value different from its starting
            // one, and every later branch tests that difference.
            if (MessageBox.Show(cpt.ckG(), cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                sped_italico = cpt.aN();
            }

            // Asks whether opening stock comes from the K200 branch; ImportacaoSpedFiscal reads
            // the answer from EstoqueInicialPeloK200.
            if (MessageBox.Show(cpt.ckg(), cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                EstoqueInicialPeloK200 = true;
            }
            else
            {
                EstoqueInicialPeloK200 = false;
            }
            // Each run starts with empty header, movement and missing-note lists, whatever an
            // earlier run left.
            quantsped.Clear(); lista_historico_sped.Clear(); lista_notas_que_precisa_de_xml.Clear();

            FrmInformacoes frmInformacoes = new FrmInformacoes();
            frmInformacoes.MdiParent = this.MdiParent;
            frmInformacoes.textbox.Visible = true;
            frmInformacoes.Show();

            // The SPED path may be a folder, read recursively for files matching cpt.CF(), or a
            // single file. A path that is neither is skipped without a message.
            string caminho_xml = txt_caminho_sped.Text;
            if (System.IO.Directory.Exists(caminho_xml))
            {
                System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(caminho_xml);
                System.IO.FileInfo[] Arquivos = directory.GetFiles(cpt.CF(), System.IO.SearchOption.AllDirectories);
                foreach (System.IO.FileInfo file in Arquivos)
                {
                    if (sped_italico != cpt.E())
                    {
                        SPED_ler_sped_pegar_notas_que_precisa_de_xml(file.FullName);
                    }
                    else
                    {
                        ImportacaoSpedFiscal(file.FullName);
                    }
                }
            }
            else if (System.IO.File.Exists(caminho_xml))
            {
                if (sped_italico != cpt.E())
                {
                    SPED_ler_sped_pegar_notas_que_precisa_de_xml(caminho_xml);
                }
                else
                {
                    ImportacaoSpedFiscal(caminho_xml);
                }
            }
            // The key cache is refreshed from the list after the bookkeeping files are read.
            Frmlevantamento_de_estoque.ChaveCache.AtualizarChaves(lista_chaves_no_sped_fiscal.Select(c => c.chave));

            // The XML path follows the same folder-or-file rule. It is the same box Descompactar
            // extracts into, so extracted files are read here.
            caminho_xml = txt_caminho_xml.Text;
            if (System.IO.Directory.Exists(caminho_xml))
            {
                System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(caminho_xml);
                System.IO.FileInfo[] Arquivos = directory.GetFiles(cpt.CF(), System.IO.SearchOption.AllDirectories);
                foreach (System.IO.FileInfo file in Arquivos)
                {
                    if (sped_italico != cpt.E())
                    {
                        LerCaminho_xml_montarLista_dos_arquivos_XML(file.FullName, file.Name);
                    }
                    else
                    {
                        // In stock mode, each file adds its filtered items to
                        // lista_historico_sped. The progress window, found by name among the open
                        // forms, shows the total number of files and the number done.
                        LerCaminhoXmlMontarLista_produto_a_produto(file.FullName, file.Name);
                        quantidade_de_linhas_somadas++;
                        FrmInformacoes frm_mensagem_acaba = Application.OpenForms[cpt.Cg()] as FrmInformacoes;
                        if (frm_mensagem_acaba != null)
                        {
                            frm_mensagem_acaba.textbox.Text = cpt.ckH() + Arquivos.Count().ToString() + cpt.ckh() + quantidade_de_linhas_somadas.ToString();
                        }
                        Application.DoEvents();
                    }
                }
            }
            else if (System.IO.File.Exists(caminho_xml))
            {
                if (sped_italico != cpt.E())
                {
                    // A single file is passed with cpt.E() as its name, since no folder listing
                    // supplies one.
                    LerCaminho_xml_montarLista_dos_arquivos_XML(caminho_xml, cpt.E());
                }
                else
                {
                    LerCaminhoXmlMontarLista_produto_a_produto(caminho_xml, cpt.E());
                }
            }
            // The report follows the mode chosen by the first question.
            if (sped_italico != cpt.E())
            {
                Relatorio_xml_faltantes();
            }
            else
            {
                Gerar_relatorio_ESTOQUE_do_SPED_Fiscal();
            }
            // The information window closes only after the report has been saved.
            frmInformacoes.Close();
        }

        #region métodos

        /// <summary>
        /// FrmData is shown non-modally, so this handler returns at once. The real work runs in its
        /// FormClosed handler, after the chosen dates are copied into the selection fields. The
        /// processing-time form is started before the run, stopped after it, and only then shown.
        /// </summary>
        private void btn_processar_Click(object sender, System.EventArgs e)
        {
            FrmData frmData = new FrmData();
            frmData.MdiParent = this.MdiParent;
            frmData.Show();
            frmData.FormClosed += delegate
            {
                Data_Inicial_selecao = frmData.DataInicial;
                Data_Final_selecao = frmData.DataFinal;

                FrmTempo_de_processamento frmprocesso = new FrmTempo_de_processamento();
                frmprocesso.MdiParent = this.MdiParent;
                frmprocesso.ProcessamentoIniciar();

                Leitura_dos_arquivos();

                frmprocesso.ProcessamentoParar();
                frmprocesso.Show();
            };
        }

        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26, subtracting one before
        /// each step because there is no zero digit. Example: 28 gives rem 27 % 26 = 1 ('B'), then
        /// 27 / 26 = 1 gives rem 0 ('A'), so "AB". 26 gives "Z", 27 gives "AA", and zero or a
        /// negative number gives an empty string.
        /// </summary>
        public static string GetExcelColumnName(int columnNumber)
        {
            string columnName = string.Empty;
            while (columnNumber > 0)
            {
                int rem = (columnNumber - 1) % 26;
                columnName = (char)('A' + rem) + columnName;
                columnNumber = (columnNumber - 1) / 26;
            }
            return columnName;
        }

        /// <summary>
        /// Same pattern as the XML browse: the box is cleared first, so += leaves only the picked
        /// folder, and cancelling leaves it empty.
        /// </summary>
        private void btn_buscar_sped_Click(object sender, System.EventArgs e)
        {
            txt_caminho_sped.Text = cpt.E();

            DialogResult result = folderBrowserDialog_sped.ShowDialog();
            LorveRen.W_classes.Acesso_dados ad = new LorveRen.W_classes.Acesso_dados();
            if (result == DialogResult.OK)
            {
                txt_caminho_sped.Text += folderBrowserDialog_sped.SelectedPath;
            }
        }

        /// <summary>
        /// Key, note number, full path and file name of one XML file; an entry is built only when
        /// both the number and the key were found.
        /// </summary>
        public class lista_de_caminhos
        {
            public string caminho { get; set; }
            public string chave { get; set; }
            public string numero { get; set; }
            public string Nome_do_arquivo { get; set; }
        }

        /// <summary>
        /// Reads the whole file as text and takes group 1 of the first match of cpt.ccW() as the
        /// number and of cpt.ckI() as the key, without parsing the XML. A file is recorded only
        /// when both are found. A file missing at read time gets a warning, and read errors are
        /// shown without stopping the caller's loop.
        /// </summary>
        public void LerCaminho_xml_montarLista_dos_arquivos_XML(string caminho, string filenome)
        {
            Application.DoEvents();
            string fileTotal = caminho;
            if (System.IO.File.Exists(fileTotal))
            {
                try
                {
                    string contentTotal = System.IO.File.ReadAllText(fileTotal);
                    string nNF = cpt.ccW();
                    string chave = cpt.ckI();
                    string matchnNF = cpt.E();
                    string matchchave = cpt.E();
                    var TOTAL_nNF = Regex.Matches(contentTotal, nNF);
                    var TOTAL_chave = Regex.Matches(contentTotal, chave);
                    foreach (Match nnf in TOTAL_nNF)
                    {
                        matchnNF = nnf.Groups[1].Value;
                        break;
                    }
                    foreach (Match keys in TOTAL_chave)
                    {
                        matchchave = keys.Groups[1].Value;
                        break;
                    }
                    if (matchnNF != cpt.E() && matchchave != cpt.E())
                    {
                        lista_de_caminhos lista_caminhos = new lista_de_caminhos();
                        lista_caminhos.chave = matchchave;
                        lista_caminhos.caminho = caminho;
                        lista_caminhos.numero = matchnNF;
                        lista_caminhos.Nome_do_arquivo = filenome;
                        lista_lista_de_caminhos.Add(lista_caminhos);
                    }
                }
                catch (Exception ex)
                {
                    string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(cpt.da() + fileTotal + cpt.dJ(), cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Extracts header fields and items from one XML file with regular expressions. It keeps
        /// items only for the audited company's notes whose key was seen in an in-period SPED file.
        /// </summary>
        public void LerCaminhoXmlMontarLista_produto_a_produto(string caminho, string filenome)
        {
            try
            {
                string conteudo = File.ReadAllText(caminho);
                Regex regexCabecalho = new Regex(cpt.CTw(), RegexOptions.Compiled);
                string modelo = string.Empty;
                string serie = string.Empty;
                string numero = string.Empty;
                string data = string.Empty;
                string chave = string.Empty;
                // Every header match is visited, and each group overwrites its field only when it
                // captured, so the last match that filled a group wins. This lets one pattern with
                // alternatives fill different fields from different matches.
                foreach (Match cabecalho in regexCabecalho.Matches(conteudo))
                {
                    if (cabecalho.Groups[1].Success) modelo = cabecalho.Groups[1].Value;
                    if (cabecalho.Groups[2].Success) serie = cabecalho.Groups[2].Value;
                    if (cabecalho.Groups[3].Success) numero = cabecalho.Groups[3].Value;
                    if (cabecalho.Groups[4].Success) data = cabecalho.Groups[4].Value;
                    if (cabecalho.Groups[5].Success) chave = cabecalho.Groups[5].Value;
                }
                Regex regexItens = new Regex(cpt.cki(), RegexOptions.Singleline);
                bool chave_no_sped = false;
                bool chave_verificada = false;
                // Each match of cpt.cki() is one item: group 1 is the code, 2 the description, 3
                // the CFOP, 4 the unit, 5 the quantity and 7 the unit value; group 6 is not read.
                foreach (Match produto in regexItens.Matches(conteudo))
                {
                    historico_sped itens = new historico_sped();
                    itens.modelo = modelo;
                    itens.serie = serie;
                    itens.Numero_documento = numero;
                    // DateTime.Parse uses the current culture. If the header date is missing or
                    // does not parse, the exception ends this file in the empty catch, keeping
                    // only the items already added.
                    itens.Data_entrada = DateTime.Parse(data);
                    itens.Data_emissao = DateTime.Parse(data);
                    itens.chave = chave;
                    itens.Cod_produto = produto.Groups[1].Value;
                    itens.Descricao = produto.Groups[2].Value;
                    itens.Cfop = produto.Groups[3].Value;
                    // Items default to entrada (0). A CFOP whose first character equals one of
                    // three cpt values becomes saída (1), the same codes the stock report reads.
                    // An empty CFOP makes Substring throw, which ends the file.
                    itens.entrada_ou_saida = 0;
                    string primeiro_digito_cfop = itens.Cfop.Substring(0, 1);
                    if (primeiro_digito_cfop == cpt.CTc() || primeiro_digito_cfop == cpt.CTD() || primeiro_digito_cfop == cpt.CTd())
                    {
                        itens.entrada_ou_saida = 1;
                    }
                    itens.unidade_0200 = produto.Groups[4].Value;
                    // The quantity is parsed with the invariant culture, so the decimal separator
                    // is a dot, and rounded to four places; for example, 2.123456 gives 2.1235.
                    itens.Quantidade = Math.Round(double.Parse(produto.Groups[5].Value, CultureInfo.InvariantCulture), 4);
                    itens.Valor_unitario = produto.Groups[7].Value;
                    // The audited CNPJ sits at characters 7 to 20 of the key. Every item of a file
                    // shares one key, so the cache lookup is done once per file and its result
                    // reused for the remaining items.
                    if (itens.chave.Substring(6, 14) == Cnpj_auditoria)
                    {
                        if (!chave_verificada)
                        {
                            if (Frmlevantamento_de_estoque.ChaveCache.ChavesSet.Contains(itens.chave))
                            {
                                chave_no_sped = true;
                            }
                            chave_verificada = true;
                        }
                        if (chave_no_sped)
                        {
                            lista_historico_sped.Add(itens);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Variant reader using the patterns cpt.ckJ() and cpt.ckj(). It uses only the first header
        /// match, stores the unit in unid_conv, rounds quantities to two places, sets no entry
        /// date, and applies no key or CNPJ filter. Errors are shown instead of swallowed.
        /// </summary>
        public void LerCaminhoXmlMontarLista_produto_a_produto2(string caminho, string filenome)
        {
            try
            {
                string conteudo = File.ReadAllText(caminho);
                Regex regexCabecalho = new Regex(cpt.ckJ(), RegexOptions.Compiled | RegexOptions.Singleline);
                Match cabecalho = regexCabecalho.Match(conteudo);
                if (cabecalho.Success)
                {
                    string modelo = cabecalho.Groups[1].Value;
                    string serie = cabecalho.Groups[2].Value;
                    string numero = cabecalho.Groups[3].Value;
                    string data = cabecalho.Groups[4].Value;
                    string chave = cabecalho.Groups[5].Value;
                    foreach (Match produto in Regex.Matches(conteudo, cpt.ckj(), RegexOptions.Singleline))
                    {
                        historico_sped itens = new historico_sped
                        {
                            modelo = modelo,
                            serie = serie,
                            Numero_documento = numero,
                            Data_emissao = DateTime.Parse(data),
                            chave = chave,
                            Cod_produto = produto.Groups[1].Value,
                            Descricao = produto.Groups[2].Value,
                            Cfop = produto.Groups[3].Value
                        };
                        string cfop = produto.Groups[3].Value;
                        // Same saída rule as the other reader, written with StartsWith, so an
                        // empty CFOP yields entrada instead of throwing.
                        itens.entrada_ou_saida = (cfop.StartsWith(cpt.CTc()) || cfop.StartsWith(cpt.CTD()) || cfop.StartsWith(cpt.CTd())) ? 1 : 0;
                        itens.unid_conv = produto.Groups[4].Value;
                        itens.Quantidade = Math.Round(double.Parse(produto.Groups[5].Value, CultureInfo.InvariantCulture), 2);
                        itens.Valor_unitario = produto.Groups[7].Value;
                        lista_historico_sped.Add(itens);
                    }
                }
            }
            catch (Exception ex)
            {
                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the own-issued notes whose key has no XML file. The header is in row 3 and data
        /// starts in row 4; FreezePanes(4, 1) keeps rows 1 to 3 fixed.
        /// </summary>
        public void Relatorio_xml_faltantes()
        {
            string local_concatenar = local + cpt.ckK() + DateTime.Now.ToString(cpt.FU()) + cpt.aR();
            int linha = 2;
            using (var pack = new ExcelPackage())
            {
                ExcelWorksheet ws = pack.Workbook.Worksheets.Add(cpt.CZA());
                ws.Cells[cpt.Fy()].Value = cpt.jR();
                ws.Cells[cpt.Fy()].Style.Font.Bold = true;
                ws.Cells[cpt.HK()].Value = cpt.jS();
                ws.Cells[cpt.HK()].Style.Font.Bold = true;
                ws.View.FreezePanes(4, 1);
                ws.Cells[cpt.CWG()].AutoFilter = true;
                int y = excelsem_de_x_plan.GetLength(0);
                int colummID = 1;
                linha = 3;
                for (int nx = 0; nx < y; nx++)
                {
                    string titulo = excelsem_de_x_plan[nx, 0];
                    int colunacomprimento = System.Convert.ToInt32(excelsem_de_x_plan[nx, 1]);
                    try
                    {
                        string ff = GetExcelColumnName(colummID) + linha.ToString();
                        ws.Cells[ff].Value = titulo;
                        ws.Cells[ff].Style.Font.Bold = true;
                        ws.Column(colummID).Width = colunacomprimento;
                        colummID += 1;
                    }
                    catch (Exception ex)
                    {
                        string mensagem_erro = string.Format(cpt.ckk(), colummID, linha, ex.Message);
                        MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                linha = 4;
                // Grouping before ToDictionary avoids a duplicate-key exception when two XML files
                // carry the same key; the last file read for that key is kept.
                Dictionary<string, lista_de_caminhos> xml_por_chave = lista_lista_de_caminhos
                    .GroupBy(x => x.chave)
                    .ToDictionary(g => g.Key, g => g.Last());
                foreach (var nota in lista_notas_que_precisa_de_xml)
                {
                    Application.DoEvents();
                    // Notes are not deduplicated, so a key listed in two SPED files yields two
                    // rows.
                    if (!xml_por_chave.ContainsKey(nota.chave))
                    {
                        try
                        {
                            int coluna = 1;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = nota.data;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = nota.valor;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = nota.chave;
                            linha += 1;
                        }
                        catch (Exception ex)
                        {
                            string mensagem_erro = string.Format(cpt.ckL(), linha, ex.Message);
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // The file path is local, cpt.ckK(), the current time in the cpt.FU() format, and
                // cpt.aR().
                pack.SaveAs(new FileInfo(local_concatenar));
            }
        }

        public class lista_de_movimentacao_produtos
        {
            public string numero { get; set; }
            public string modelo { get; set; }
            public string serie { get; set; }
            public string data { get; set; }
            public string cfop { get; set; }
            public string cod_produto { get; set; }
            public string descricao { get; set; }
            public string unid { get; set; }
            public string quantidade { get; set; }
            public string valor_unitario { get; set; }
            public string chave { get; set; }
        }
        /// <summary>
        /// One own-issued note from a SPED file in missing-XML mode: company CNPJ, key, date and
        /// value, kept as the text read from the record fields.
        /// </summary>
        public class notas_que_precisa_de_xml
        {
            public string cnpj_registro_0000 { get; set; }
            public string valor { get; set; }
            public string chave { get; set; }
            public string data { get; set; }
        }
        public class quantidadeSPED
        {
            public string RAZAO { get; set; }
            public string CNPJ { get; set; }
            public DateTime Mes { get; set; }
        }
        /// <summary>
        /// Participant record whose CNPJ or CPF is already formatted, and whose state abbreviation
        /// is derived from the municipality code.
        /// </summary>
        public class Bloco_participante_0150_F
        {
            public string codigo_0150_F { get; set; }
            public string razao_0150_F { get; set; }
            public string cnpj_0150_F { get; set; }
            public string inscricao_0150_F { get; set; }
            public string cod_mun { get; set; }
            public string uf { get; set; }
        }
        /// <summary>
        /// Product record fields copied from the product line; codbarraproduto0200 holds cpt.cLA()
        /// when the line had no barcode.
        /// </summary>
        public class bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            public string cest0200 { get; set; }
            public string unidade_medida0200 { get; set; }
            public string fator_conversao { get; set; }
            public string tipo_produto { get; set; }
        }
        /// <summary>
        /// Conversion record tied to the last product line read before it. codigo_produto_double
        /// serves only as the sort key for EXCEL_0220.
        /// </summary>
        public class sped_fiscal_bloco_0220
        {
            public string competencia { get; set; }
            public string registro { get; set; }
            public string linha { get; set; }
            public string codigo_produto { get; set; }
            public string descricao { get; set; }
            public double codigo_produto_double { get; set; }
            public string unid_conv { get; set; }
            public string fat_conv { get; set; }
            public string cod_barra { get; set; }
        }
        /// <summary>
        /// One movement row, shared by the SPED and XML readers and the stock report; SPED items
        /// fill most fields, XML items only the header, code, CFOP, unit and amounts.
        /// </summary>
        public class historico_sped
        {
            public string registro { get; set; }
            public string tipo_arquivo { get; set; }
            public string linhaSped { get; set; }
            public string mes_ano { get; set; }
            public string chave { get; set; }
            public string serie { get; set; }
            public string modelo { get; set; }
            public string codigo_participante { get; set; }
            public string Cnpj_participante { get; set; }
            public DateTime Data_emissao { get; set; } // Para armazenar valores de data, o tipo DateTime geralmente é mais adequado.
            public DateTime Data_entrada { get; set; }// Para armazenar valores de data, o tipo DateTime geralmente é mais adequado.
            public string valor { get; set; }
            /// <summary>
            /// Drives the stock report: 0 is entrada, 1 is saída, -1 is opening inventory and 10 is
            /// closing inventory. Under the report's sort, these values also order rows that fall
            /// on the same date.
            /// </summary>
            public double entrada_ou_saida { get; set; }
            public string situacao { get; set; }
            public string Cnpj { get; set; }
            public string uf { get; set; }
            public string nome_participante { get; set; }
            public string tipo_nf { get; set; }
            public string tipo_emissao { get; set; }
            public double Operacao { get; set; }
            public string Numero_documento { get; set; }
            public string Cod_produto { get; set; } // Código do produto ou serviço.
            public string tipo_produto_0200 { get; set; }
            public string unidade_0200 { get; set; }
            public string Numero_item { get; set; }
            public string Cod_barra { get; set; }
            public string cEAN { get; set; } // Código de barras.
            public double Fator_de_conversao { get; set; }
            public double quantidade_fator_x_quantidade { get; set; }
            public string Unidade_medida { get; set; }
            public string unid_conv { get; set; }
            /// <summary>
            /// For SPED items whose unit matched a conversion record, the quantity is already
            /// multiplied by the factor.
            /// </summary>
            public double Quantidade { get; set; }
            public string valor_nota_c100 { get; set; }
            /// <summary>
            /// Unit value as text. The report parses it with the invariant culture, so every path
            /// that fills it must yield a number in that form.
            /// </summary>
            public string Valor_unitario { get; set; }
            public string Descricao { get; set; } // Descrição do produto ou serviço.
            public string Ncm { get; set; } // Classificação fiscal.
            public string Cest { get; set; }
            public string Cst { get; set; }
            public string Cfop { get; set; }
            public string Vc_prod { get; set; }
            public string Bc_prod { get; set; }
            public string Aliq_icms { get; set; }
            public string V_icms { get; set; }
            public string Total { get; set; }
            public string Emp_simples { get; set; }
            public double saldo_inicial { get; set; }
            public double entrada { get; set; }
            public double saida { get; set; }
            public double saldo_final { get; set; }
        }
        /// <summary>
        /// One printed row of the stock report. BC, IMPOSTO and MULTA stay zero unless a balance
        /// rule fires, and a zero prints as an empty cell.
        /// </summary>
        public class relatorio_estoque
        {
            public string Linha { get; set; }
            public string Mes_Ano { get; set; }
            public string Mod { get; set; }
            public string Serie { get; set; }
            public string Num_NF { get; set; }
            public string Tp_arq { get; set; }
            public string Data_Emi { get; set; }
            public string Data_E_S { get; set; }
            public string CFOP { get; set; }
            public string Cod_compl { get; set; }
            public string Cod_reduz { get; set; }
            public string Cod_produto { get; set; }
            public string cEANTrib { get; set; }
            public string cEAN { get; set; }
            public string Descricao { get; set; }
            public string reg_0220 { get; set; }
            public string tp_0200 { get; set; }
            public string unid_0200 { get; set; }
            public string Unid_EMB { get; set; }
            public double Fator { get; set; }
            public double Qtde_Com { get; set; }
            public string QTD_Varejo { get; set; }
            public double vUnCom { get; set; }
            public double vTotal { get; set; }
            public string E_S { get; set; }
            public double Saldo_inicial { get; set; }
            public double E { get; set; }
            public double S { get; set; }
            public double Sdo_final { get; set; }
            public double K200_INI { get; set; }
            public double K200_FIN { get; set; }
            public string Tipo_NF { get; set; }
            public string Tipo_emissao { get; set; }
            public string Chave_de_acesso { get; set; }
            public string Razao { get; set; }
            public string UF { get; set; }
            public string CNPJ_CPF { get; set; }
            public string NCM { get; set; }
            public string CEST { get; set; }
            public string OBS { get; set; }

            // Construtor para inicializar os doubles com valores padrão
            public relatorio_estoque()
            {
                Fator = 0;
                vUnCom = 0;
                vTotal = 0;
                Saldo_inicial = 0;
                E = 0;
                S = 0;
                Sdo_final = 0;
                K200_INI = 0;
                K200_FIN = 0;
            }

            public double BC { get; set; }
            public double IMPOSTO { get; set; }
            public double MULTA { get; set; }

        }
        public class chaves_no_sped_fiscal
        {
            public string chave { get; set; }
        }
        /// <summary>
        /// Process-wide set of the keys from the last SPED pass. It is static, so every instance of
        /// the form shares it, and each run replaces what the previous run stored.
        /// </summary>
        public static class ChaveCache
        {
            // Usar um HashSet para uma pesquisa mais rápida
            public static HashSet<string> ChavesSet { get; private set; } = new HashSet<string>();

            /// <summary>
            /// Builds a new set instead of editing the old one, so duplicate keys collapse into one
            /// entry and code still holding the previous set is unaffected.
            /// </summary>
            public static void AtualizarChaves(IEnumerable<string> listaChaves)
            {
                ChavesSet = new HashSet<string>(listaChaves);
            }
        }

        #region importarsped
        /// <summary>
        /// Reads one SPED file line by line, keeping the latest header, product and note values in
        /// locals so each item or inventory line is completed from the lines before it. This relies
        /// on file order: participants and products come before notes, each product before its
        /// conversion records, and each note header before its items.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            lista_Bloco_participante_0150_F.Clear();
            lista_0200_sped.Clear();
            // List of CFOPs, each wrapped in cpt.ai(), whose items are left out; see the check
            // made before an item is added.
            string verifica_linha_atual_lancamento = cpt.ckz();
            string concorda = cpt.E();
            string Ind_Emit = cpt.E();
            string codigo_produto = cpt.E();
            string descricao_0200 = cpt.E();
            string Cod_Part = cpt.E();
            string data_entrada_c100 = cpt.E();
            string cnpj_registro_0000 = cpt.E();
            string numero_documento = cpt.E();
            string modelo = cpt.E();
            string Chave_nfe_nfce_c100 = cpt.E();
            string emissao = cpt.E();
            string R_0450_Sped_Norte_Importacao_De_Inventarios_incompletos = cpt.E();
            string C170_2 = cpt.E();
            string serie = cpt.E();
            int quantidade_de_linhas = 0;
            int linha_c100 = 0;
            DateTime Data_inicial = DateTime.Now;
            DateTime Data_emissao = DateTime.Now;
            try
            {
                using (StreamReader read = new StreamReader(caminho))
                {
                    while ((concorda = read.ReadLine()) != null)
                    {
                        quantidade_de_linhas += 1;
                        Application.DoEvents();
                        try
                        {
                            // Lines are split on pipes. With the leading pipe, field 0 is empty
                            // and field 1 holds the record code, so lines with fewer than four
                            // fields or a code shorter than four characters are ignored.
                            string[] lin = concorda.Split(new char[] { '|' });
                            if (!(lin.Length < 4))
                            {
                                string passou1_ = lin[1];
                                if (!(passou1_.Length < 4))
                                {
                                    // Header record: field 7 is the company CNPJ and field 4 is
                                    // the file's start date in the cpt.Fs() format; that date then
                                    // stands for the whole file.
                                    if (passou1_ == cpt.dd())
                                    {
                                        Ind_Emit = cpt.EO();
                                        cnpj_registro_0000 = lin[7];
                                        string ano_mes = lin[4];
                                        Data_emissao = DateTime.ParseExact(lin[4], cpt.Fs(), CultureInfo.InvariantCulture);

                                        // Reading stops for a file outside the period, except for
                                        // February of the year after the start year or December of
                                        // the year before it, which are read for inventories.
                                        // Example for 2023-01-01 to 2023-12-31: June 2023,
                                        // February 2024 and December 2022 are read, while May 2021
                                        // ends here. The header comes first, so nothing of a
                                        // rejected file is loaded.
                                        if (!((Data_emissao >= Data_Inicial_selecao && Data_emissao <= Data_Final_selecao)
                                            || (Data_emissao.Month == 2 && Data_emissao.Year == Data_Inicial_selecao.Year + 1)
                                            || (Data_emissao.Month == 12 && Data_emissao.Year == Data_Inicial_selecao.Year - 1)))
                                        {
                                            // Sai do loop se o período do arquivo está fora da seleção
                                            break;
                                        }
                                        string Mes = lin[5];
                                        string UF = lin[6];
                                        if (UF.Length > 20)
                                        {
                                            UF = UF.Substring(0, 20);
                                        }
                                        // The month is rebuilt from characters 3-4 and 5-8 of
                                        // field 5 with cpt separators, then parsed by
                                        // Convert.ToDateTime under the current culture.
                                        quantidadeSPED itensped = new quantidadeSPED();
                                        itensped.RAZAO = lin[6];
                                        itensped.CNPJ = lin[7];
                                        itensped.Mes = Convert.ToDateTime(cpt.HI() + Mes.Substring(2, 2) + cpt.aa() + Mes.Substring(4, 4));
                                        quantsped.Add(itensped);
                                    }
                                    if (passou1_ == cpt.fg())
                                    {
                                        //|0150|COD_PART|NOME|COD_PAIS|CNPJ|CPF|IE|COD_MUN|SUFRAMA|END|NUM|COMPL|BAIRRO|  
                                        try
                                        {
                                            Bloco_participante_0150_F itens0150 = new Bloco_participante_0150_F();
                                            itens0150.codigo_0150_F = lin[2];
                                            itens0150.cnpj_0150_F = lin[5];
                                            // When field 5 is empty, field 6 is used instead. A
                                            // 14-character value gets the CNPJ separators, an
                                            // 11-character value the CPF separators, and any other
                                            // length stays as read.
                                            if (lin[5] == cpt.E())
                                            {
                                                itens0150.cnpj_0150_F = lin[6];
                                            }
                                            if (itens0150.cnpj_0150_F.Length == 14)
                                            {
                                                itens0150.cnpj_0150_F = itens0150.cnpj_0150_F.Substring(0, 2) + cpt.aA() + itens0150.cnpj_0150_F.Substring(2, 3) + cpt.aA() + itens0150.cnpj_0150_F.Substring(5, 3) + cpt.aa() + itens0150.cnpj_0150_F.Substring(8, 4) + cpt.aB() + itens0150.cnpj_0150_F.Substring(12, 2);
                                            }
                                            if (itens0150.cnpj_0150_F.Length == 11)
                                            {
                                                itens0150.cnpj_0150_F = itens0150.cnpj_0150_F.Substring(0, 3) + cpt.aA() + itens0150.cnpj_0150_F.Substring(3, 3) + cpt.aA() + itens0150.cnpj_0150_F.Substring(6, 3) + cpt.aB() + itens0150.cnpj_0150_F.Substring(9, 2);
                                            }
                                            itens0150.razao_0150_F = lin[3];
                                            itens0150.cod_mun = lin[8];

                                            // The state comes from the first two characters of the
                                            // municipality code through buscar, and an unknown
                                            // prefix leaves it null. Any failure in this record,
                                            // such as a short line, drops the participant
                                            // silently.
                                            itens0150.uf = buscar(itens0150.cod_mun.Substring(0, 2));

                                            lista_Bloco_participante_0150_F.Add(itens0150);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    if (passou1_ == cpt.fH())
                                    {
                                        //|0200|COD_ITEM|DESCR_ITEM|COD_BARRA|COD_ANT_ITEM|UNID_INV|TIPO_ITEM|COD_NCM|EX_IPI|COD_GEN|COD_LST|ALIQ_ICMS| 
                                        try
                                        {
                                            bloco0200 itens0200 = new bloco0200();
                                            itens0200.codigoproduto0200 = lin[2];
                                            itens0200.descricaoproduto0200 = lin[3];
                                            itens0200.codbarraproduto0200 = lin[4];

                                            if (itens0200.codbarraproduto0200 == cpt.E())
                                            {
                                                itens0200.codbarraproduto0200 = cpt.cLA();
                                            }

                                            itens0200.ncmproduto0200 = lin[8];
                                            itens0200.cest0200 = lin[13];
                                            itens0200.unidade_medida0200 = lin[6];
                                            itens0200.tipo_produto = lin[7];
                                            lista_0200_sped.Add(itens0200);
                                            // The code and description are remembered so the
                                            // conversion records that follow are attached to this
                                            // product.
                                            codigo_produto = lin[2];
                                            descricao_0200 = itens0200.descricaoproduto0200;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    if (passou1_ == cpt.Css())
                                    {
                                        // |0220|UNID_CONV|FAT_CONV|COD_BARRA| //
                                        try
                                        {
                                            sped_fiscal_bloco_0220 itens = new sped_fiscal_bloco_0220();
                                            itens.competencia = Data_emissao.Date.ToString();
                                            itens.registro = passou1_;
                                            itens.linha = concorda;
                                            itens.codigo_produto = codigo_produto;
                                            itens.descricao = descricao_0200;
                                            // A non-numeric product code leaves the numeric sort
                                            // key at zero; the conversion record is still kept.
                                            double codigo_double;
                                            double.TryParse(codigo_produto, out codigo_double);
                                            itens.codigo_produto_double = codigo_double;
                                            itens.unid_conv = lin[2];
                                            itens.fat_conv = lin[3];
                                            itens.cod_barra = lin[4];
                                            lista_sped_fiscal_bloco_0220.Add(itens);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    if (passou1_ == cpt.dH())
                                    {
                                        // Field 2 sets the direction of this note's items:
                                        // cpt.DL() gives 0 (entrada) and cpt.at() gives 1 (saída).
                                        // Any other value keeps the previous note's direction.
                                        if (lin[2] == cpt.DL())
                                        {
                                            linha_c100 = 0;
                                        }
                                        if (lin[2] == cpt.at())
                                        {
                                            linha_c100 = 1;
                                        }
                                        Cod_Part = lin[4];
                                        C170_2 = lin[6];
                                        numero_documento = lin[8];
                                        serie = lin[7];
                                        data_entrada_c100 = lin[11];
                                        // Eight-character dates get two cpt.aa() separators and
                                        // become ten characters long. Items are built only when
                                        // the entry date has that length, so a note with an empty
                                        // or odd date adds no items.
                                        if (data_entrada_c100.Length == 8)
                                        {
                                            data_entrada_c100 = lin[11].Substring(0, 2) + cpt.aa() + lin[11].Substring(2, 2) + cpt.aa() + lin[11].Substring(4, 4);
                                        }
                                        emissao = lin[10];
                                        if (emissao.Length == 8)
                                        {
                                            emissao = lin[10].Substring(0, 2) + cpt.aa() + lin[10].Substring(2, 2) + cpt.aa() + lin[10].Substring(4, 4);
                                        }
                                        modelo = lin[5];
                                        Chave_nfe_nfce_c100 = lin[9];
                                        R_0450_Sped_Norte_Importacao_De_Inventarios_incompletos = lin[16];
                                        // Keys of 44 characters issued by the audited CNPJ, from
                                        // files whose start date falls in the period, are
                                        // collected for ChaveCache.
                                        if (Chave_nfe_nfce_c100.Length == 44)
                                        {
                                            if (Chave_nfe_nfce_c100.Substring(6, 14) == Cnpj_auditoria)
                                            {
                                                if (Data_emissao >= Data_Inicial_selecao && Data_emissao <= Data_Final_selecao)
                                                {
                                                    chaves_no_sped_fiscal itenschaves = new chaves_no_sped_fiscal();
                                                    itenschaves.chave = Chave_nfe_nfce_c100;
                                                    lista_chaves_no_sped_fiscal.Add(itenschaves);

                                                }
                                            }
                                        }
                                    }
                                    if (passou1_ == cpt.fh())
                                    {
                                        try
                                        {
                                            // Builds one movement row from the item line and the
                                            // note values held in locals; mes_ano comes from the
                                            // file's start date, not from the note.
                                            historico_sped itens = new historico_sped();
                                            itens.tipo_arquivo = Ind_Emit;
                                            itens.linhaSped = quantidade_de_linhas.ToString();
                                            itens.mes_ano = Data_emissao.Date.ToString(cpt.Fx());
                                            itens.entrada_ou_saida = linha_c100;
                                            itens.Cnpj = cnpj_registro_0000;
                                            itens.codigo_participante = Cod_Part;
                                            // The participant lookup scans this file's
                                            // participants linearly; the first match supplies the
                                            // name, CNPJ and state.
                                            foreach (var item in lista_Bloco_participante_0150_F)
                                            {
                                                if (item.codigo_0150_F == itens.codigo_participante)
                                                {
                                                    itens.nome_participante = item.razao_0150_F;
                                                    itens.Cnpj_participante = item.cnpj_0150_F;
                                                    itens.uf = item.uf;
                                                    break;
                                                }
                                            }
                                            itens.situacao = C170_2;
                                            // Entry and issue dates go through Convert.ToDateTime,
                                            // which reads them with the current culture.
                                            if (data_entrada_c100.Length == 10)
                                            {
                                                itens.Numero_documento = numero_documento;
                                                itens.Operacao = linha_c100;
                                                itens.serie = serie;
                                                itens.Numero_item = lin[2];
                                                itens.Data_entrada = Convert.ToDateTime(data_entrada_c100);
                                                itens.Data_emissao = Convert.ToDateTime(emissao);
                                                itens.modelo = modelo;
                                                itens.chave = Chave_nfe_nfce_c100;
                                                itens.valor_nota_c100 = R_0450_Sped_Norte_Importacao_De_Inventarios_incompletos;
                                                itens.Cod_produto = lin[3];
                                                itens.Cfop = lin[11];
                                                itens.Unidade_medida = lin[6];
                                                itens.Quantidade = Convert.ToDouble(lin[5]);
                                                itens.Valor_unitario = lin[7];
                                                // Field 7 holds the item total, and the unit value
                                                // is that total divided by the quantity; for
                                                // example, 100 over 4 gives 25. An empty total or
                                                // zero quantity keeps the field as read. The result
                                                // is rewritten by replacing cpt.Dx() with cpt.aA().
                                                if (itens.Valor_unitario != cpt.E())
                                                {
                                                    if (itens.Quantidade != 0)
                                                    {
                                                        double divisao_decimal = Convert.ToDouble(itens.Valor_unitario);
                                                        double resultado = divisao_decimal / Convert.ToDouble(itens.Quantidade);
                                                        itens.Valor_unitario = resultado.ToString().Replace(cpt.Dx(), cpt.aA());
                                                    }
                                                }
                                                foreach (var item in lista_0200_sped)
                                                {
                                                    if (item.codigoproduto0200 == lin[3])
                                                    {
                                                        itens.Cod_barra = item.codbarraproduto0200;
                                                        itens.Descricao = item.descricaoproduto0200;
                                                        itens.Ncm = item.ncmproduto0200;
                                                        itens.Cest = item.cest0200;
                                                        itens.unidade_0200 = item.unidade_medida0200;
                                                        itens.tipo_produto_0200 = item.tipo_produto;
                                                        break;
                                                    }
                                                }
                                                itens.Cst = lin[10];
                                                itens.Vc_prod = lin[7];
                                                itens.Bc_prod = lin[13];
                                                if (itens.Bc_prod == cpt.E())
                                                {
                                                    itens.Bc_prod = cpt.DL();
                                                }
                                                itens.Aliq_icms = lin[14];
                                                if (itens.Aliq_icms == cpt.E())
                                                {
                                                    itens.Aliq_icms = cpt.DL();
                                                }
                                                itens.V_icms = lin[15];
                                                if (itens.V_icms == cpt.E())
                                                {
                                                    itens.V_icms = cpt.DL();
                                                }
                                                itens.Total = lin[7];
                                                // The factor starts at 1 and the converted unit at
                                                // the item's own unit, so an item with no matching
                                                // conversion record keeps its quantity.
                                                itens.Fator_de_conversao = 1;
                                                itens.Fator_de_conversao = 1;
                                                itens.unid_conv = lin[6];
                                                // Conversion uses the first conversion record for
                                                // the product whose unit equals the item unit,
                                                // ignoring case.
                                                if (itens.Unidade_medida != cpt.CYv())
                                                {
                                                    // Items whose unit is cpt.CYv() are never converted.
                                                    foreach (var itens220 in lista_sped_fiscal_bloco_0220)
                                                    {
                                                        if (itens220.codigo_produto == lin[3])
                                                        {
                                                            itens.unid_conv = itens220.unid_conv;
                                                            if (itens.Unidade_medida.ToUpper() == itens.unid_conv.ToUpper())
                                                            {
                                                                // Example: 2 units with factor 12 and total 240
                                                                // become quantity 24 with unit value 10. The total
                                                                // is re-read from field 7 before the division.
                                                                // unid_conv holds the unit of the last record
                                                                // checked, even when none matched.
                                                                itens.Fator_de_conversao = Convert.ToDouble(itens220.fat_conv);
                                                                itens.Quantidade = itens.Fator_de_conversao * itens.Quantidade;
                                                                itens.Valor_unitario = lin[7];
                                                                if (itens.Valor_unitario != cpt.E())
                                                                {
                                                                    if (itens.Quantidade != 0)
                                                                    {
                                                                        double divisao_decimal = Convert.ToDouble(itens.Valor_unitario);
                                                                        double resultado = divisao_decimal / Convert.ToDouble(itens.Quantidade);
                                                                        itens.Valor_unitario = resultado.ToString().Replace(cpt.Dx(), cpt.aA());
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }

                                                // Items whose CFOP, wrapped in cpt.ai() on both
                                                // sides, occurs in the exclusion list are dropped;
                                                // the wrapping keeps a short code from matching
                                                // inside a longer one. Only files whose start date
                                                // falls in the period add items.
                                                if (!verifica_linha_atual_lancamento.Contains(cpt.ai() + itens.Cfop + cpt.ai()))
                                                {
                                                    if (Data_emissao >= Data_Inicial_selecao && Data_emissao <= Data_Final_selecao)
                                                    {
                                                        lista_historico_sped.Add(itens);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    if (passou1_ == cpt.Hh())
                                    {
                                        // The date in field 2 becomes the date of the inventory
                                        // rows that follow.
                                        Data_inicial = DateTime.ParseExact(lin[2], cpt.Fs(), null);
                                    }



                                    // Inventory line with the code in field 2, the unit in field 3
                                    // and the quantity in field 4. It becomes an opening row (-1)
                                    // unless its date, as text in the cpt.aC() format, equals the
                                    // end of the period; then it is a closing row (10) dated
                                    // Data_Final_selecao.
                                    if (passou1_ == cpt.CTg())
                                    {

                                        DateTime fim = Data_Final_selecao;
                                        try
                                        {
                                            historico_sped itens = new historico_sped();
                                            itens.registro = cpt.CTg();
                                            itens.tipo_arquivo = cpt.cLa();
                                            itens.linhaSped = quantidade_de_linhas.ToString();
                                            itens.mes_ano = Data_emissao.Date.ToString(cpt.Fx());
                                            itens.entrada_ou_saida = -1;
                                            itens.Operacao = -1;
                                            itens.Data_entrada = Data_inicial;
                                            itens.Data_emissao = Data_inicial;
                                            // The dates are compared only as text in the cpt.aC()
                                            // format, so only the parts that format shows must
                                            // agree.
                                            if (itens.Data_entrada.ToString(cpt.aC()) == fim.ToString(cpt.aC()))
                                            {
                                                itens.entrada_ou_saida = 10;
                                                itens.Data_entrada = Data_Final_selecao;
                                            }
                                            itens.Cod_produto = lin[2];
                                            itens.Unidade_medida = lin[3];
                                            itens.Quantidade = Convert.ToDouble(lin[4]);
                                            itens.Valor_unitario = lin[5].Replace(cpt.Dx(), cpt.aA());
                                            foreach (var item in lista_0200_sped)
                                            {
                                                if (item.codigoproduto0200 == lin[2])
                                                {
                                                    itens.Cod_barra = item.codbarraproduto0200;
                                                    itens.Descricao = item.descricaoproduto0200;
                                                    itens.Ncm = item.ncmproduto0200;
                                                    itens.Cest = item.cest0200;
                                                    itens.unidade_0200 = item.unidade_medida0200;
                                                    itens.tipo_produto_0200 = item.tipo_produto;
                                                    break;
                                                }
                                            }
                                            itens.Total = lin[6];
                                            itens.Fator_de_conversao = 1;
                                            itens.Fator_de_conversao = 1;
                                            itens.unid_conv = lin[6];
                                            // Inventory lines whose unit is cpt.CYv() keep factor
                                            // 1.
                                            if (itens.Unidade_medida != cpt.CYv())
                                            {
                                                foreach (var itens220 in lista_sped_fiscal_bloco_0220)
                                                {
                                                    if (itens220.codigo_produto == lin[2])
                                                    {
                                                        itens.Fator_de_conversao = Convert.ToDouble(itens220.fat_conv);
                                                        itens.unid_conv = itens220.unid_conv;
                                                        // The factor is the first conversion record's
                                                        // factor, raised to the number ApenasNumeros leaves
                                                        // in the unit when that number is larger; for
                                                        // example, factor 6 with a unit yielding 12 gives
                                                        // 12. The quantity itself is not multiplied here.
                                                        string n = ApenasNumeros(lin[3]);
                                                        if (n != cpt.E())
                                                        {
                                                            if (Convert.ToDouble(n) > itens.Fator_de_conversao)
                                                            {
                                                                itens.Fator_de_conversao = Convert.ToDouble(n);
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }

                                            // Inventories are kept only from February files: the
                                            // start year's file when K200 opening stock is off,
                                            // and the following year's file always.
                                            if ((Data_emissao.Month == 2 && Data_emissao.Year == Data_Inicial_selecao.Year) || (Data_emissao.Month == 2 && Data_emissao.Year == Data_Inicial_selecao.Year + 1))
                                            {
                                                if (Data_emissao.Month == 2 && Data_emissao.Year == Data_Inicial_selecao.Year)
                                                {
                                                    if (EstoqueInicialPeloK200 == false)
                                                    {
                                                        lista_historico_sped.Add(itens);
                                                    }
                                                }
                                                else
                                                {
                                                    lista_historico_sped.Add(itens);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }

                                    // In K200 mode, two more record types are read: one sets the
                                    // inventory date from field 3, and the other adds opening
                                    // rows.
                                    if (EstoqueInicialPeloK200 == true)
                                    {
                                        if (passou1_ == cpt.cLB())
                                        {
                                            Data_inicial = DateTime.ParseExact(lin[3], cpt.Fs(), null);
                                        }

                                        if (passou1_ == cpt.CUt())
                                        {

                                            DateTime fim = Data_Final_selecao;
                                            try
                                            {
                                                historico_sped itens = new historico_sped();
                                                // These rows carry the cpt.CTg() record code, so the
                                                // report treats them as inventories and uses their
                                                // quantity directly as the balance. Only December
                                                // files of the year before the start add them.
                                                itens.registro = cpt.CTg();
                                                itens.tipo_arquivo = cpt.cLa();
                                                itens.linhaSped = quantidade_de_linhas.ToString();
                                                itens.mes_ano = Data_emissao.Date.ToString(cpt.Fx());
                                                itens.entrada_ou_saida = -1;
                                                itens.Operacao = -1;
                                                itens.Data_entrada = Data_inicial;
                                                itens.Data_emissao = Data_inicial;



                                                itens.Cod_produto = lin[3];
                                                // The quantity is taken as read.
                                                itens.Quantidade = Convert.ToDouble(lin[4]);
                                                // The unit value and total are cpt.DL(), which the
                                                // report must be able to parse with the invariant
                                                // culture.
                                                itens.Valor_unitario = cpt.DL();
                                                itens.Total = cpt.DL();
                                                itens.Fator_de_conversao = 1;
                                                itens.Fator_de_conversao = 1;
                                                itens.unid_conv = cpt.DL();
                                                if (Data_emissao.Month == 12 && Data_emissao.Year == Data_Inicial_selecao.Year - 1)
                                                {
                                                    lista_historico_sped.Add(itens);
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one line is shown, and reading continues with the next
                            // line; the outer catch shows a failure to open the file.
                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Completes each product with opening and closing inventory rows, orders all rows, and
        /// computes a running balance per product. Shortages and inventory differences are marked
        /// with base, tax and fine, and the rows then go to the Excel writer.
        /// </summary>
        public void Gerar_relatorio_ESTOQUE_do_SPED_Fiscal()
        {
            #region add inventario
            // For each product, a missing opening row is added with quantity zero, dated December
            // 31 of the year before the start. A missing closing row is added with quantity zero
            // at 23:59:59 on December 31 of the end year. The unit and description come from the
            // product's first row.
            List<string> st = lista_historico_sped.Select(x => x.Cod_produto).Distinct().ToList();
            foreach (string item in st)
            {
                List<historico_sped> novalista = lista_historico_sped.Where(x => x.Cod_produto == item).ToList();

                string valor = cpt.DX();
                if (!novalista.Any(c => c.entrada_ou_saida == -1))//incluir o inventário inicial se não existir
                {
                    historico_sped itens = new historico_sped();
                    itens.Cod_produto = item;
                    itens.entrada_ou_saida = -1;
                    itens.Data_entrada = new DateTime(Data_Inicial_selecao.Year - 1, 12, 31);
                    itens.Data_emissao = new DateTime(Data_Inicial_selecao.Year - 1, 12, 31);
                    itens.unidade_0200 = novalista.First().unidade_0200;
                    itens.Descricao = novalista.First().Descricao;
                    itens.Quantidade = 0;
                    itens.Valor_unitario = cpt.DX();
                    lista_historico_sped.Add(itens);
                }

                // valor is the unit value of the last opening row present before the additions, so
                // a synthesized opening row does not count; without one, it stays cpt.DX(). The
                // synthesized closing row uses it.
                List<historico_sped> novalistaK200 = novalista.Where(x => x.entrada_ou_saida == -1).ToList();
                if (novalistaK200.Count() > 0)
                {
                    foreach (var item_lista in novalistaK200)
                    {
                        valor = item_lista.Valor_unitario;
                    }
                }

                if (!novalista.Any(c => c.entrada_ou_saida == 10))//incluir o inventário final se não existir
                {
                    historico_sped itens = new historico_sped();
                    itens.Cod_produto = item;
                    itens.entrada_ou_saida = 10;
                    itens.Data_entrada = new DateTime(Data_Final_selecao.Year, 12, 31, 23, 59, 59);
                    itens.Data_emissao = new DateTime(Data_Final_selecao.Year, 12, 31, 23, 59, 59);
                    itens.unidade_0200 = novalista.First().unidade_0200;
                    itens.Descricao = novalista.First().Descricao;
                    itens.Quantidade = 0;
                    itens.Valor_unitario = valor;
                    lista_historico_sped.Add(itens);
                }
            }
            #endregion
            double contadorlinha = 0;
            // Rows are ordered by product, then date, then direction code. On one date, an opening
            // row (-1) therefore precedes entradas (0), saídas (1) and a closing row (10). Product
            // codes sort as strings, so "10" comes before "2".
            lista_historico_sped = lista_historico_sped.OrderBy(x => x.Cod_produto).ThenBy(c => c.Data_entrada).ThenBy(c => c.entrada_ou_saida).ToList();

            historico_sped produtoant = null;
            double saldoAnterior = 0;

            foreach (var produto in lista_historico_sped)
            {
                Application.DoEvents();
                double entrada = 0;
                double saida = 0;
                // contadorlinha is the running balance, and it restarts at zero whenever the
                // product code changes.
                if (produtoant != null)
                {
                    if (produtoant.Cod_produto != produto.Cod_produto)
                    {
                        contadorlinha = 0;
                    }
                }

                // The E_S label follows entrada_ou_saida, and only codes 0 and 1 supply a quantity
                // that moves the balance in the movement branch.
                relatorio_estoque itens = new relatorio_estoque();
                itens.Linha = produto.linhaSped;
                itens.Mes_Ano = produto.mes_ano;
                if (produto.entrada_ou_saida == 0)
                {
                    itens.E_S = cpt.fj();
                    entrada = produto.Quantidade;
                }
                if (produto.entrada_ou_saida == 1)
                {
                    itens.E_S = cpt.fe();
                    saida = produto.Quantidade;
                }
                if (produto.entrada_ou_saida == -1)
                {
                    itens.E_S = cpt.cLb();
                }
                if (produto.entrada_ou_saida == 10)
                {
                    itens.E_S = cpt.cLC();
                }
                itens.Mod = produto.modelo;
                itens.Serie = produto.serie;
                itens.Num_NF = produto.Numero_documento;
                itens.Tp_arq = produto.tipo_arquivo;
                itens.Data_E_S = produto.Data_entrada.ToString(cpt.aC());
                itens.Data_Emi = produto.Data_emissao.ToString(cpt.aC());
                itens.CFOP = produto.Cfop;
                itens.Cod_produto = produto.Cod_produto;
                itens.cEANTrib = produto.Cod_barra;
                itens.Descricao = produto.Descricao;
                itens.unid_0200 = produto.unidade_0200;
                itens.Qtde_Com = Math.Round(produto.Quantidade, 4);
                // The unit value is rounded to two places and must parse with the invariant
                // culture.
                itens.vUnCom = Math.Round(double.Parse(produto.Valor_unitario, CultureInfo.InvariantCulture), 2);

                // Inventory rows read from a file, including K200 rows, set the balance to their
                // quantity instead of adding to it. Synthesized inventory rows have no record code
                // and pass through the movement branch with zero quantities.
                if (produto.registro == cpt.CTg())
                {
                    itens.Saldo_inicial = 0;
                    itens.E = produto.Quantidade;
                    itens.S = 0;
                    itens.Sdo_final = produto.Quantidade;
                }
                else
                {
                    // Movement rows start from the running balance left by the product's previous
                    // row.
                    itens.Saldo_inicial = contadorlinha;
                    itens.E = entrada;
                    itens.S = saida;
                    // For a shortage, the base is the unit value times the missing quantity, the
                    // tax is 17% of it and the fine 30%. Example: a balance of 2 with a saída of 5
                    // at unit value 10 gives -3, so base 30.00, tax 5.10 and fine 9.00.
                    itens.Sdo_final = itens.Saldo_inicial + itens.E - itens.S;
                    if (itens.Sdo_final < 0)
                    {
                        itens.BC = Math.Round(Math.Abs(itens.vUnCom * itens.Sdo_final), 2);                                     //Base de Cálculo
                        itens.IMPOSTO = Math.Round(Math.Abs((itens.BC * 17 / 100)), 2);                                         //Total com Imposto 17% 
                        itens.MULTA = Math.Round(Math.Abs((itens.BC * 30 / 100)), 2);                                           //Valor Multa 30%
                    }
                }
                // A closing row is compared with the previous row's final balance. If that balance
                // was negative, the base uses the closing balance; if both are positive, it uses
                // their difference. Example: previous 8, closing 5, unit value 4 gives difference
                // 3, base 12.00, tax 2.04 and fine 3.60.
                if (itens.E_S == cpt.cLC())
                {
                    if (saldoAnterior != itens.Sdo_final)
                    {
                        if (saldoAnterior < 0)
                        {
                            itens.BC = Math.Round(Math.Abs(itens.vUnCom * itens.Sdo_final), 2);                                 //Base de Cálculo
                            itens.IMPOSTO = Math.Round(Math.Abs((itens.BC * 17 / 100)), 2);                                     //Total com Imposto 17% 
                            itens.MULTA = Math.Round(Math.Abs((itens.BC * 30 / 100)), 2);                                       //Valor Multa 30%
                        }
                        if (itens.Sdo_final > 0 && saldoAnterior > 0)
                        {
                            if (saldoAnterior > itens.Sdo_final)
                            {
                                double  resultado_menor_maior = saldoAnterior - itens.Sdo_final;
                                itens.BC = Math.Round(Math.Abs(itens.vUnCom * resultado_menor_maior), 2);                                       //Base de Cálculo
                                itens.IMPOSTO = Math.Round(Math.Abs((itens.BC * 17 / 100)), 2);                                     //Total com Imposto 17% 
                                itens.MULTA = Math.Round(Math.Abs((itens.BC * 30 / 100)), 2);                                       //Valor Multa 30%
                            }
                            if (saldoAnterior < itens.Sdo_final)
                            {
                                double resultado_maior_menor = itens.Sdo_final - saldoAnterior;
                                itens.BC = Math.Round(Math.Abs(itens.vUnCom * resultado_maior_menor), 2);                                       //Base de Cálculo
                                itens.IMPOSTO = Math.Round(Math.Abs((itens.BC * 17 / 100)), 2);                                     //Total com Imposto 17% 
                                itens.MULTA = Math.Round(Math.Abs((itens.BC * 30 / 100)), 2);                                       //Valor Multa 30%
                            }
                        }
                    }

                }
                // saldoAnterior keeps the unclamped balance, so a negative result can reach the
                // closing comparison. The running balance is clamped at zero, so after -3 an
                // entrada of 5 gives 5.
                saldoAnterior = itens.Sdo_final;
                itens.Chave_de_acesso = produto.chave;
                lista_relatorio_estoque.Add(itens);
                contadorlinha = itens.Sdo_final;
                if (contadorlinha < 0)
                {
                    contadorlinha = 0;
                }
                produtoant = produto;
            }
            // The movement rows are cleared after use; the report rows stay in
            // lista_relatorio_estoque for the writer.
            lista_historico_sped.Clear();
            Gerar_relatorio_ESTOQUE_do_SPED_Fiscal_EXCEL(1);
        }
        /// <summary>
        /// Writes the report rows from the given 1-based position onward into a new workbook. When
        /// the row limit is passed, it calls itself for the remainder.
        /// </summary>
        public void Gerar_relatorio_ESTOQUE_do_SPED_Fiscal_EXCEL(double ContInicioLinha)
        {
            // Products with no taxed row are removed before writing, so the sheet lists all rows
            // of every product that has at least one taxed row. On later recursive calls this
            // finds nothing more to remove.
            HashSet<string> produtoComImposto = new HashSet<string>(
            lista_relatorio_estoque
            .GroupBy(x => x.Cod_produto)
            .Where(g => g.Any(item => item.IMPOSTO > 0))
            .Select(g => g.Key)
            );
            // Remover da lista original todos os produtos sem imposto
            lista_relatorio_estoque.RemoveAll(x => !produtoComImposto.Contains(x.Cod_produto));
            string local_concatenar = local + cpt.cLD() + DateTime.Now.ToString(cpt.FU()) + cpt.aR();
            int linha = 2;
            double contadorlinha = 0;
            string parar = cpt.E();
            using (var pack = new ExcelPackage())
            {
                ExcelWorksheet ws = pack.Workbook.Worksheets.Add(cpt.HJ());
                ws.Cells[cpt.Fy()].Value = cpt.jR();
                ws.Cells[cpt.Fy()].Style.Font.Bold = true;
                ws.Cells[cpt.HK()].Value = cpt.jS();
                ws.Cells[cpt.HK()].Style.Font.Bold = true;
                // The top cells hold fixed texts, the client code with the name, and the formatted
                // CNPJ. A CNPJ that does not parse as a whole number leaves its cell as cpt.E().
                ws.Cells[cpt.Fz()].Value = this.txt_cod_cliente.Text + cpt.ac() + acesso_dados.EncryptString(this.txtRazaoSocial.Text);
                ulong cnpj_numero;
                ws.Cells[cpt.HH()].Value = ulong.TryParse(this.Cnpj_auditoria, out cnpj_numero) ? acesso_dados.EncryptString(cnpj_numero.ToString(cpt.ag())) : cpt.E();
                // Congelar as linhas do cabeçalho
                ws.View.FreezePanes(4, 1);
                ws.Cells[cpt.HM()].AutoFilter = true;
                int y = excelsem_de_x_plan_0220.GetLength(0);
                // Header titles go in row 3 with their column widths; rows 1 and 2 hold the fixed
                // texts.
                int colummID = 1;
                linha = 3;
                for (int nx = 0; nx < y; nx++)
                {
                    string titulo = excelsem_de_x_plan_0220[nx, 0];
                    int colunacomprimento = System.Convert.ToInt32(excelsem_de_x_plan_0220[nx, 1]);
                    try
                    {
                        string ff = GetExcelColumnName(colummID) + linha.ToString();
                        ws.Cells[ff].Value = titulo;
                        ws.Cells[ff].Style.Font.Bold = true;
                        ws.Column(colummID).Width = colunacomprimento;
                        colummID += 1;
                    }
                    catch (Exception ex)
                    {
                        string mensagem_erro = string.Format(cpt.ckk(), colummID, linha, ex.Message);
                        MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                linha = 4;

                foreach (var item in lista_relatorio_estoque)
                {
                    Application.DoEvents();
                    contadorlinha += 1;
                    // Rows before ContInicioLinha are skipped but still counted, so the positions
                    // stay the same across the recursive calls.
                    if (contadorlinha >= ContInicioLinha)
                    {
                        // Past the limit, the split waits for the next opening-inventory row so a
                        // product's rows stay in one file. Example: limit 750000 and the next
                        // opening row at position 750050: rows up to 750049 go here, the limit
                        // becomes 1500000, and the next call starts at 750050.
                        if (contadorlinha > quantidade_de_linhas_tela_0220)
                        {
                            if (item.E_S == cpt.cLb())
                            {
                                quantidade_de_linhas_tela_0220 += 750000;
                                parar = cpt.aN();
                                break;
                            }
                        }


                        # region printar
                        try
                        {
                            int coluna = 1;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Linha;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Mes_Ano;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.E_S;
                            // Inventory rows color one cell range (cpt.cLd()) blue for opening and
                            // red for closing; movement rows color another range (cpt.cLE()) blue
                            // for entrada and red for saída.
                            if (item.E_S == cpt.cLb())
                            {
                                string celula3 = string.Format(cpt.cLd(), linha, linha);
                                ws.Cells[celula3].Style.Font.Color.SetColor(Color.Blue);
                            }
                            if (item.E_S == cpt.cLC())
                            {
                                string celula3 = string.Format(cpt.cLd(), linha, linha);
                                ws.Cells[celula3].Style.Font.Color.SetColor(Color.Red);
                            }
                            if (item.E_S == cpt.fj())
                            {
                                string celula3 = string.Format(cpt.cLE(), linha, linha);
                                ws.Cells[celula3].Style.Font.Color.SetColor(Color.Blue);
                            }
                            if (item.E_S == cpt.fe())
                            {
                                string celula3 = string.Format(cpt.cLE(), linha, linha);
                                ws.Cells[celula3].Style.Font.Color.SetColor(Color.Red);
                            }
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Mod;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Serie;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Num_NF;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Tp_arq;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Data_E_S;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Data_Emi;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.CFOP;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Cod_produto;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.cEANTrib;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Descricao;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.unid_0200;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Qtde_Com;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.vUnCom;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Saldo_inicial;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.E;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.S;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Sdo_final;
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.OBS;
                            // A zero base, tax or fine prints as cpt.E(), so amounts appear only
                            // on rows with a finding.
                            if (item.BC == 0)
                            {
                                ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = cpt.E();
                            }
                            else
                            {
                                ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.BC;
                            }
                            if (item.IMPOSTO == 0)
                            {
                                ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = cpt.E();
                            }
                            else
                            {
                                ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.IMPOSTO;
                            }

                            if (item.MULTA == 0)
                            {
                                ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = cpt.E();
                            }
                            else
                            {
                                ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.MULTA;
                            }
                            ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.Chave_de_acesso;
                            linha += 1;
                        }
                        catch (Exception ex)
                        {
                            string mensagem_erro = string.Format(cpt.ckL(), linha, ex.Message);
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        # endregion
                    }
                }
                // Each workbook path is local, cpt.cLD(), the current time in the cpt.FU() format,
                // and cpt.aR(). This file is saved before the recursive call writes the next one.
                pack.SaveAs(new FileInfo(local_concatenar));
            }

            // The call chain grows by one call for every extra file.
            if (parar != cpt.E())
            {
                Gerar_relatorio_ESTOQUE_do_SPED_Fiscal_EXCEL(contadorlinha);
            }

        }
        /// <summary>
        /// Exports all conversion records, sorted by numeric product code. Codes that are not
        /// numbers sort as zero, and because OrderBy is stable, equal keys keep their reading
        /// order.
        /// </summary>
        public void EXCEL_0220()
        {
            string local_concatenar = local + cpt.cLe() + DateTime.Now.ToString(cpt.FU()) + cpt.aR();
            int linha = 2;
            using (var pack = new ExcelPackage())
            {
                ExcelWorksheet ws = pack.Workbook.Worksheets.Add(cpt.HJ());
                ws.Cells[cpt.Fy()].Value = cpt.jR();
                ws.Cells[cpt.Fy()].Style.Font.Bold = true;
                ws.Cells[cpt.HK()].Value = cpt.jS();
                ws.Cells[cpt.HK()].Style.Font.Bold = true;
                ws.Cells[cpt.Fz()].Value = this.txt_cod_cliente.Text + cpt.ac() + acesso_dados.EncryptString(this.txtRazaoSocial.Text);
                // Convert.ToUInt64 requires Cnpj_auditoria to consist of digits only.
                ws.Cells[cpt.HH()].Value = acesso_dados.EncryptString(System.Convert.ToUInt64(this.Cnpj_auditoria).ToString(cpt.ag()));
                // Congelar as linhas do cabeçalho
                ws.View.FreezePanes(4, 1);
                ws.Cells[cpt.HM()].AutoFilter = true;
                int y = excelsem_de_x_plan2.GetLength(0);
                int colummID = 1;
                linha = 3;
                for (int nx = 0; nx < y; nx++)
                {
                    string titulo = excelsem_de_x_plan2[nx, 0];
                    int colunacomprimento = System.Convert.ToInt32(excelsem_de_x_plan2[nx, 1]);
                    try
                    {
                        string ff = GetExcelColumnName(colummID) + linha.ToString();
                        ws.Cells[ff].Value = titulo;
                        ws.Cells[ff].Style.Font.Bold = true;
                        ws.Column(colummID).Width = colunacomprimento;
                        colummID += 1;
                    }
                    catch (Exception ex)
                    {
                        string mensagem_erro = string.Format(cpt.ckk(), colummID, linha, ex.Message);
                        MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The sorted list replaces the field's list, so later readers see it in this
                // order.
                lista_sped_fiscal_bloco_0220 = lista_sped_fiscal_bloco_0220.OrderBy(x => x.codigo_produto_double).ToList();
                linha = 4;
                foreach (var item in lista_sped_fiscal_bloco_0220)
                {
                    Application.DoEvents();
                    # region printar
                    try
                    {
                        int coluna = 1;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.competencia;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.registro;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.linha;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.codigo_produto;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.unid_conv;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.fat_conv;
                        ws.Cells[GetExcelColumnName(coluna++) + linha.ToString()].Value = item.cod_barra;
                        linha += 1;
                    }
                    catch (Exception ex)
                    {
                        string mensagem_erro = string.Format(cpt.ckL(), linha, ex.Message);
                        MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }
                pack.SaveAs(new FileInfo(local_concatenar));
            }
        }
        /// <summary>
        /// Collects the notes that a SPED file's own company issued, to compare with the XML files.
        /// The latest header's CNPJ (field 7) is compared with characters 7 to 20 of each
        /// 44-character key, skipping notes whose field 6 equals cpt.dn(). The key, date (field 11)
        /// and value (field 16) are stored as text, with no period filter.
        /// </summary>
        public void SPED_ler_sped_pegar_notas_que_precisa_de_xml(string caminho)
        {
            Application.DoEvents();
            try
            {
                using (StreamReader read = new StreamReader(caminho))
                {
                    string concorda;
                    string keydoC100 = cpt.E();
                    string keydo0000 = cpt.E();
                    while ((concorda = read.ReadLine()) != null)
                    {
                        // A fresh object is created for every line but is added only when the note
                        // matches.
                        notas_que_precisa_de_xml mostrar_nota_nao_baixada = new notas_que_precisa_de_xml();
                        try
                        {
                            string[] lin = concorda.Split(new char[] { '|' });
                            if (!(lin.Length < 4))
                            {
                                string passou1 = lin[1];
                                if (!(passou1.Length < 4))
                                {
                                    if (passou1 == cpt.dd())
                                    {
                                        keydo0000 = lin[7];

                                    }


                                    if (passou1 == cpt.dH())
                                    {
                                        if (lin[6] != cpt.dn())
                                        {
                                            keydoC100 = lin[9];
                                            if (keydoC100.Length == 44)
                                            {
                                                if (keydoC100.Substring(6, 14) == keydo0000)
                                                {
                                                    mostrar_nota_nao_baixada.cnpj_registro_0000 = keydo0000;
                                                    mostrar_nota_nao_baixada.chave = lin[9];
                                                    mostrar_nota_nao_baixada.data = lin[11];
                                                    mostrar_nota_nao_baixada.valor = lin[16];
                                                    lista_notas_que_precisa_de_xml.Add(mostrar_nota_nao_baixada);
                                                }

                                            }

                                        }
                                    }

                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        Application.DoEvents();
                    }
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Removes every match of the cpt.ckl() pattern from the text; the inventory reader
        /// compares the result with a conversion factor.
        /// </summary>
        public string ApenasNumeros(string codigoproduto)
        {
            Regex rgx = new Regex(cpt.ckl());
            return rgx.Replace(codigoproduto, cpt.E());
        }

        private class UnidadeFederativa
        {
            public string Codigo { get; set; }
            public string Sigla { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// Returns the abbreviation of the first entry whose code equals the given text exactly, or
        /// null when none does.
        /// </summary>
        private static string BuscarSigla(List<UnidadeFederativa> lista, string codigo)
        {
            var item = lista.Find(x => x.Codigo == codigo); return item != null ? item.Sigla : null;
        }
        /// <summary>
        /// Builds the 27-entry code table on every call and then looks the code up. It runs once
        /// per participant line, and an unknown code returns null.
        /// </summary>
        public string buscar(string codigo)
        {
            string c = cpt.E();
            var list = new List<UnidadeFederativa>();
            var ex = new UnidadeFederativa();
            ex.Codigo = cpt.O();
            ex.Sigla = cpt.Iw();
            ex.Nome = cpt.ckM();
            list.Add(ex);

            var ex2 = new UnidadeFederativa();
            ex2.Codigo = cpt.CSD();
            ex2.Sigla = cpt.IX();
            ex2.Nome = cpt.ckm();
            list.Add(ex2);

            var ex3 = new UnidadeFederativa();
            ex3.Codigo = cpt.CSa();
            ex3.Sigla = cpt.Ix();
            ex3.Nome = cpt.ckN();
            list.Add(ex3);

            var ex4 = new UnidadeFederativa();
            ex4.Codigo = cpt.P();
            ex4.Sigla = cpt.IY();
            ex4.Nome = cpt.ckn();
            list.Add(ex4);

            var ex5 = new UnidadeFederativa();
            ex5.Codigo = cpt.CSd();
            ex5.Sigla = cpt.Iy();
            ex5.Nome = cpt.ckO();
            list.Add(ex5);

            var ex6 = new UnidadeFederativa();
            ex6.Codigo = cpt.CSC();
            ex6.Sigla = cpt.IZ();
            ex6.Nome = cpt.cko();
            list.Add(ex6);

            var ex7 = new UnidadeFederativa();
            ex7.Codigo = cpt.CSi();
            ex7.Sigla = cpt.Iz();
            ex7.Nome = cpt.ckP();
            list.Add(ex7);

            var ex8 = new UnidadeFederativa();
            ex8.Codigo = cpt.CSe();
            ex8.Sigla = cpt.cX();
            ex8.Nome = cpt.ckp();
            list.Add(ex8);

            var ex9 = new UnidadeFederativa();
            ex9.Codigo = cpt.CSI();
            ex9.Sigla = cpt.iA();
            ex9.Nome = cpt.ckQ();
            list.Add(ex9);

            var ex10 = new UnidadeFederativa();
            ex10.Codigo = cpt.CSb();
            ex10.Sigla = cpt.ia();
            ex10.Nome = cpt.ckq();
            list.Add(ex10);

            var ex11 = new UnidadeFederativa();
            ex11.Codigo = cpt.CSE();
            ex11.Sigla = cpt.iB();
            ex11.Nome = cpt.ckR();
            list.Add(ex11);

            var ex12 = new UnidadeFederativa();
            ex12.Codigo = cpt.dK();
            ex12.Sigla = cpt.ib();
            ex12.Nome = cpt.ckr();
            list.Add(ex12);

            var ex13 = new UnidadeFederativa();
            ex13.Codigo = cpt.CSh();
            ex13.Sigla = cpt.iC();
            ex13.Nome = cpt.ckS();
            list.Add(ex13);

            var ex14 = new UnidadeFederativa();
            ex14.Codigo = cpt.eO();
            ex14.Sigla = cpt.ic();
            ex14.Nome = cpt.cks();
            list.Add(ex14);

            var ex15 = new UnidadeFederativa();
            ex15.Codigo = cpt.Fh();
            ex15.Sigla = cpt.iD();
            ex15.Nome = cpt.ckT();
            list.Add(ex15);

            var ex16 = new UnidadeFederativa();
            ex16.Codigo = cpt.eP();
            ex16.Sigla = cpt.id();
            ex16.Nome = cpt.ckt();
            list.Add(ex16);

            var ex17 = new UnidadeFederativa();
            ex17.Codigo = cpt.FO();
            ex17.Sigla = cpt.iE();
            ex17.Nome = cpt.ckU();
            list.Add(ex17);

            var ex18 = new UnidadeFederativa();
            ex18.Codigo = cpt.CSG();
            ex18.Sigla = cpt.ie();
            ex18.Nome = cpt.cku();
            list.Add(ex18);

            var ex19 = new UnidadeFederativa();
            ex19.Codigo = cpt.CSF();
            ex19.Sigla = cpt.iF();
            ex19.Nome = cpt.ckV();
            list.Add(ex19);

            var ex20 = new UnidadeFederativa();
            ex20.Codigo = cpt.CSc();
            ex20.Sigla = cpt.@if();
            ex20.Nome = cpt.ckv();
            list.Add(ex20);

            var ex21 = new UnidadeFederativa();
            ex21.Codigo = cpt.en();
            ex21.Sigla = cpt.iG();
            ex21.Nome = cpt.ckW();
            list.Add(ex21);

            var ex22 = new UnidadeFederativa();
            ex22.Codigo = cpt.CSB();
            ex22.Sigla = cpt.ig();
            ex22.Nome = cpt.ckw();
            list.Add(ex22);

            var ex23 = new UnidadeFederativa();
            ex23.Codigo = cpt.CSH();
            ex23.Sigla = cpt.iH();
            ex23.Nome = cpt.ckX();
            list.Add(ex23);

            var ex24 = new UnidadeFederativa();
            ex24.Codigo = cpt.CSg();
            ex24.Sigla = cpt.ih();
            ex24.Nome = cpt.ckx();
            list.Add(ex24);

            var ex25 = new UnidadeFederativa();
            ex25.Codigo = cpt.Fg();
            ex25.Sigla = cpt.iI();
            ex25.Nome = cpt.ckY();
            list.Add(ex25);

            var ex26 = new UnidadeFederativa();
            ex26.Codigo = cpt.CSf();
            ex26.Sigla = cpt.ii();
            ex26.Nome = cpt.cky();
            list.Add(ex26);

            var ex27 = new UnidadeFederativa();
            ex27.Codigo = cpt.jj();
            ex27.Sigla = cpt.iJ();
            ex27.Nome = cpt.ckZ();
            list.Add(ex27);


            c = BuscarSigla(list, codigo);
            return c;
        }

        #region equalizacao de sped fiscal

        /// <summary>
        /// One line of the reference file, with the key of the last note header before it.
        /// </summary>
        public class sped
        {
            public string registro { get; set; }
            public string linha { get; set; }
            public string chave { get; set; }
        }
        public class registros_SPED
        {
            public string registro { get; set; }
            public string linha { get; set; }
        }
        /// <summary>
        /// Loads the reference SPED file named in txt_sped_referencia, with cpt.CuX() removed from
        /// the path, into lista_sped, then equalizes the original file against it.
        /// </summary>
        public void Equalizacao_SpedFiscal2()
        {
            string concorda = cpt.E();
            lista_sped.Clear();
            string arquivo = txt_sped_referencia.Text.Replace(cpt.CuX(), cpt.E());
            try
            {
                using (StreamReader read = new StreamReader(arquivo))
                {
                    string chave = cpt.E();
                    string keydoC170 = cpt.E();
                    while ((concorda = read.ReadLine()) != null)
                    {
                        Application.DoEvents();
                        sped item = new sped();
                        try
                        {
                            string[] lin = concorda.Split(new char[] { '|' });
                            if (!(lin.Length < 4))
                            {
                                string passou1 = lin[1];
                                // Field 2 of cpt.fH() records is appended to each stored line
                                // until a record whose first two characters differ from cpt.dn()
                                // clears it. Field 9 of cpt.dH() records is carried as the key on
                                // every later line.
                                if (passou1 == cpt.fH())
                                {
                                    keydoC170 = lin[2];
                                }
                                if (passou1 == cpt.dH())
                                {
                                    chave = lin[9];
                                }
                                item.registro = passou1;
                                item.linha = concorda + keydoC170;
                                item.chave = chave;
                                lista_sped.Add(item);
                                // The line is stored before keydoC170 is cleared, so the clearing
                                // record still carries the value on its own line.
                                if (passou1.Substring(0, 2) != cpt.dn())
                                {
                                    keydoC170 = cpt.E();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even when the reference could not be read; in that case lista_sped is empty and
            // no item gets reference values.
            Equalizacao_SpedFiscal();
        }
        /// <summary>
        /// Rewrites the original SPED file named in txt_sped_original using the reference lines,
        /// then recomputes block counts and totals. The result is appended to local plus cpt.cLF().
        /// </summary>
        public void Equalizacao_SpedFiscal()
        {
            lista_registros_SPED.Clear();
            string concorda = cpt.E();
            string chave = cpt.E();
            string keydoC170 = cpt.E();
            string k200 = cpt.E();
            string arquivo_sped_original = txt_sped_original.Text.Replace(cpt.CuX(), cpt.E());

            // The writer opens in append mode, so a second run adds another copy after the first.
            StreamWriter fullEX = new StreamWriter(local + cpt.cLF(), true, Encoding.Default); try
            {
                using (StreamReader read = new StreamReader(arquivo_sped_original))
                {
                    while ((concorda = read.ReadLine()) != null)
                    {
                        Application.DoEvents();
                        try
                        {
                            string[] lin = concorda.Split(new char[] { '|' });
                            if (!(lin.Length < 4))
                            {
                                string passou1 = lin[1];
                                if (!(passou1.Length < 4))
                                {
                                    if (passou1 == cpt.dH())
                                    {
                                        // In the original, a note header gives chave from field 8
                                        // and keydoC170 from field 9. Items are matched on
                                        // keydoC170 against the key stored with each reference
                                        // line.
                                        chave = lin[8];
                                        keydoC170 = lin[9];
                                    }
                                    if (passou1 == cpt.fh())
                                    {
                                        string cfop = lin[3];
                                        string cst = lin[6];
                                        try
                                        {
                                            string linha_existe = cpt.E();
                                            // For each item, the first reference item with the
                                            // same key and the same CFOP in field 3 supplies
                                            // fields 5 and 6. The line is rejoined with cpt.ai()
                                            // and given a trailing separator; with no match, the
                                            // original line is kept.
                                            foreach (var item in lista_sped)
                                            {
                                                if (item.chave == keydoC170)
                                                {
                                                    if (item.registro == cpt.fh())
                                                    {
                                                        string[] deducao = item.linha.Split(new char[] { '|' });
                                                        if (deducao[3] == cfop)
                                                        {
                                                            lin[5] = deducao[5];
                                                            lin[6] = deducao[6];
                                                            string List = string.Join(cpt.ai(), lin);
                                                            if (!List.EndsWith(cpt.ai()))
                                                            {
                                                                List += cpt.ai();
                                                            }
                                                            registros_SPED itens = new registros_SPED();
                                                            // The record code is the four characters after the
                                                            // first character of the rebuilt line.
                                                            itens.registro = List.Substring(1, 4);
                                                            itens.linha = List;
                                                            lista_registros_SPED.Add(itens);
                                                            linha_existe = cpt.CP();
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            if (linha_existe == cpt.E())
                                            {
                                                registros_SPED itens = new registros_SPED();
                                                itens.registro = concorda.Substring(1, 4);
                                                itens.linha = concorda;
                                                lista_registros_SPED.Add(itens);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // Records of type cpt.Css() are dropped from the original.
                                        // At the first cpt.cKm() record, every cpt.cKm() line of
                                        // the reference is inserted once, and later cpt.cKm()
                                        // lines of the original are dropped.
                                        if (passou1 == cpt.Css() || passou1 == cpt.cKm())
                                        {
                                            if (passou1 == cpt.cKm() && k200 == cpt.E())
                                            {
                                                foreach (var item in lista_sped)
                                                {
                                                    if (item.registro == cpt.cKm())
                                                    {
                                                        registros_SPED itens = new registros_SPED();
                                                        itens.registro = item.linha.Substring(1, 4);
                                                        itens.linha = item.linha;
                                                        lista_registros_SPED.Add(itens);
                                                    }
                                                }
                                                k200 = cpt.CP();
                                            }

                                        }
                                        else
                                        {
                                            // Other records are copied, except cpt.cLf() ones. A
                                            // line containing cpt.cLG() is followed by one line
                                            // rebuilt from fields 1 to 4 of the first reference
                                            // cpt.Css() record whose field 5 equals this line's
                                            // field 2.
                                            if (passou1 != cpt.cLf())
                                            {
                                                registros_SPED itens = new registros_SPED();
                                                itens.registro = concorda.Substring(1, 4);
                                                itens.linha = concorda;
                                                lista_registros_SPED.Add(itens);
                                            }

                                            if (concorda.Contains(cpt.cLG()))
                                            {
                                                foreach (var item in lista_sped)
                                                {
                                                    if (item.registro == cpt.Css())
                                                    {
                                                        string[] lin_464 = concorda.Split(new char[] { '|' });
                                                        string[] deducao = item.linha.Split(new char[] { '|' });
                                                        if (deducao[5] == lin_464[2])
                                                        {
                                                            string List = cpt.ai() + deducao[1] + cpt.ai() + deducao[2] + cpt.ai() + deducao[3] + cpt.ai() + deducao[4] + cpt.ai();
                                                            registros_SPED itens = new registros_SPED();
                                                            itens.registro = List.Substring(1, 4);
                                                            itens.linha = List;
                                                            lista_registros_SPED.Add(itens);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                            MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    read.Close();

                    double contador_bloco = 0;
                    double total_linhas = 0;
                    string bloco = cpt.E();
                    // Counts the lines per record code over the final list, for the per-code
                    // summary lines written at the end.
                    Dictionary<string, int> quantidade_por_registro = new Dictionary<string, int>();
                    foreach (var registro_sped in lista_registros_SPED)
                    {
                        string[] campos = registro_sped.linha.Split(new char[] { '|' });
                        if (campos.Length > 1 && !string.IsNullOrWhiteSpace(campos[1]))
                        {
                            string registro = campos[1];
                            if (quantidade_por_registro.ContainsKey(registro))
                            {
                                quantidade_por_registro[registro]++;
                            }
                            else
                            {
                                quantidade_por_registro[registro] = 1;
                            }
                        }
                    }
                    foreach (var registro_sped in lista_registros_SPED)
                    {
                        contador_bloco++;
                        // The block is the first character of the record code. contador_bloco
                        // counts every record since the last block close, the close included, and
                        // that count replaces field 2 of the close; an opening line, three data
                        // lines and the close give 5.
                        bloco = registro_sped.registro.Substring(0, 1);
                        if (registro_sped.registro == bloco + cpt.cLg())
                        {
                            string[] campos = registro_sped.linha.Split(new char[] { '|' });
                            campos[2] = contador_bloco.ToString();
                            string linha_encerramento = string.Join(cpt.ai(), campos);
                            if (!linha_encerramento.EndsWith(cpt.ai()))
                            {
                                linha_encerramento += cpt.ai();
                            }
                            fullEX.WriteLine(linha_encerramento);
                            contador_bloco = 0;
                            total_linhas++;
                        }
                        // At cpt.cLH(), the summary is written and output stops: cpt.cLh(), then
                        // one line per code sorted by code left-padded with zeros to 10, then the
                        // code count plus one, then that value plus three. Last comes total_linhas
                        // plus 3, the 3 covering the three final lines that total_linhas never
                        // counted; with 10 codes these are 11 and 14.
                        if (registro_sped.registro == cpt.cLH())
                        {
                            fullEX.WriteLine(cpt.cLh());
                            total_linhas++;
                            foreach (var quantidade in quantidade_por_registro.OrderBy(x => x.Key.PadLeft(10, '0')))
                            {
                                fullEX.WriteLine(string.Format(cpt.cLI(), quantidade.Key, quantidade.Value));
                                total_linhas++;
                            }
                            double quantidade_9900 = quantidade_por_registro.Count() + 1;
                            fullEX.WriteLine(cpt.cLi() + quantidade_9900.ToString() + cpt.ai());
                            quantidade_9900 += 3;
                            fullEX.WriteLine(string.Format(cpt.cLJ(), quantidade_9900));
                            fullEX.WriteLine(string.Format(cpt.cLj(), total_linhas + 3));
                            break;
                        }
                        // Closing records were already written with their count, and cpt.cLf()
                        // records are never written.
                        if (!(registro_sped.registro == bloco + cpt.cLg() || registro_sped.registro == cpt.cLf()))
                        {
                            fullEX.WriteLine(registro_sped.linha);
                            total_linhas++;
                        }
                    }
                    fullEX.Close();
                }
            }
            catch (Exception ex)
            {
                string mensagem_erro = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                MessageBox.Show(mensagem_erro, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This message appears even after an error was reported above.
            MessageBox.Show(cpt.CVI());
        }
        #endregion

        #region Planilha de estoque da sefaz
        /// <summary>
        /// One row of either SEFAZ spreadsheet; planilha tells which file it came from.
        /// </summary>
        public class planilha_de_estoque
        {
            public string numero_nota { get; set; }
            public string produto { get; set; }
            public string data { get; set; }
            public string descricao { get; set; }
            public string planilha { get; set; }
            public string imposto { get; set; }
        }
        /// <summary>
        /// Reads two semicolon-separated files at fixed paths. It then writes every row of the
        /// first file that has no row in the second with the same note, product and tax.
        /// </summary>
        public void LerPlanilhaDoFiscalDaSefaz()
        {
            string concorda = cpt.cLK();
            if (File.Exists(concorda))
            {
                try
                {
                    using (StreamReader read = new StreamReader(concorda, System.Text.Encoding.Default))
                    {
                        while ((concorda = read.ReadLine()) != null)
                        {
                            try
                            {
                                string[] lin = concorda.Split(new char[] { ';' });
                                planilha_de_estoque itens = new planilha_de_estoque();
                                // Column positions differ between the two files, and cpt.aD() is
                                // removed from the note, product and tax. Rows that fail, such as
                                // short lines or header lines, are skipped silently.
                                itens.numero_nota = lin[3].Replace(cpt.aD(), cpt.E());
                                itens.produto = lin[8].Replace(cpt.aD(), cpt.E());
                                itens.data = lin[6];
                                itens.descricao = lin[9];
                                itens.imposto = lin[19].Replace(cpt.aD(), cpt.E());
                                if (itens.imposto != cpt.E())
                                {
                                    itens.imposto = Convert.ToDouble(itens.imposto.Replace(cpt.aD(), cpt.E())).ToString(cpt.DX());
                                }
                                itens.planilha = cpt.cLk();
                                lista_planilha_de_estoque.Add(itens);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        read.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            concorda = cpt.cLL();
            if (File.Exists(concorda))
            {
                try
                {
                    using (StreamReader read = new StreamReader(concorda, System.Text.Encoding.Default))
                    {
                        while ((concorda = read.ReadLine()) != null)
                        {
                            try
                            {
                                string[] lin = concorda.Split(new char[] { ';' });
                                planilha_de_estoque itens = new planilha_de_estoque();
                                itens.numero_nota = lin[5].Replace(cpt.aD(), cpt.E());
                                itens.produto = lin[10].Replace(cpt.aD(), cpt.E());
                                itens.data = lin[7];
                                itens.descricao = lin[12];
                                itens.imposto = lin[22].Replace(cpt.cLl(), cpt.E()).Replace(cpt.aD(), cpt.E());
                                if (itens.imposto != cpt.E())
                                {
                                    itens.imposto = Convert.ToDouble(itens.imposto.Replace(cpt.aD(), cpt.E())).ToString(cpt.DX());
                                }
                                itens.planilha = cpt.cLM();
                                lista_planilha_de_estoque.Add(itens);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        read.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Output goes to local plus cpt.cLm(), the time in the cpt.cdK() format, and cpt.CM(),
            // replacing a file of the same name. Each row of the first file scans the whole list,
            // so the work grows with the product of the two file sizes.
            string caminho_arquivo = local + cpt.cLm() + DateTime.Now.ToString(cpt.cdK()) + cpt.CM();
            StreamWriter str_output = new StreamWriter(caminho_arquivo, false, Encoding.Default);
            foreach (var item in lista_planilha_de_estoque)
            {


                if (item.planilha == cpt.cLk())
                {
                    string parar = cpt.E();
                    foreach (var itens in lista_planilha_de_estoque)
                    {
                        if (itens.planilha == cpt.cLM())
                        {
                            // A row matches only when note, product and normalized tax are all
                            // equal; the date and description are not compared.
                            if (itens.numero_nota == item.numero_nota && itens.produto == item.produto && itens.imposto == item.imposto)
                            {
                                parar = cpt.CP();
                                break;
                            }
                        }
                    }
                    if (parar == cpt.E())
                    {
                        str_output.WriteLine(item.numero_nota + cpt.ai() + item.produto + cpt.ai() + item.data + cpt.ai() + item.descricao + cpt.ai() + item.imposto);
                    }
                }
            }
            str_output.Close();
        }
        #endregion

        #endregion

        /// <summary>
        /// Disposes the designer components before the base form releases its own resources.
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
        /// Designer layout for the single tab: client code and name, SPED and XML path boxes with
        /// browse buttons, the process button, and the two equalization path boxes. It wires the
        /// code box's TextChanged, the three button clicks and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmlevantamento_de_estoque));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lbl_cliente = new System.Windows.Forms.Label();
            this.txt_cod_cliente = new System.Windows.Forms.TextBox();
            this.lbl_status = new System.Windows.Forms.Label();
            this.lbl_mensagem = new System.Windows.Forms.Label();
            this.btn_processar = new System.Windows.Forms.Button();
            this.btn_buscar_xml = new System.Windows.Forms.Button();
            this.lbl_xml = new System.Windows.Forms.Label();
            this.txt_caminho_xml = new System.Windows.Forms.TextBox();
            this.btn_buscar_sped = new System.Windows.Forms.Button();
            this.lbl_sped = new System.Windows.Forms.Label();
            this.txt_caminho_sped = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog_xml = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog_sped = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.txt_sped_referencia = new System.Windows.Forms.TextBox();
            this.txt_sped_original = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(1, 3);
            this.tabControl1.Name = cpt.aV();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(599, 294);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.txt_sped_original);
            this.tabPage1.Controls.Add(this.txt_sped_referencia);
            this.tabPage1.Controls.Add(this.txtRazaoSocial);
            this.tabPage1.Controls.Add(this.lbl_cliente);
            this.tabPage1.Controls.Add(this.txt_cod_cliente);
            this.tabPage1.Controls.Add(this.lbl_status);
            this.tabPage1.Controls.Add(this.lbl_mensagem);
            this.tabPage1.Controls.Add(this.btn_processar);
            this.tabPage1.Controls.Add(this.btn_buscar_xml);
            this.tabPage1.Controls.Add(this.lbl_xml);
            this.tabPage1.Controls.Add(this.txt_caminho_xml);
            this.tabPage1.Controls.Add(this.btn_buscar_sped);
            this.tabPage1.Controls.Add(this.lbl_sped);
            this.tabPage1.Controls.Add(this.txt_caminho_sped);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = cpt.En();
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(591, 268);
            this.tabPage1.TabIndex = 0;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(201, 25);
            this.txtRazaoSocial.Name = cpt.bJ();
            this.txtRazaoSocial.Size = new System.Drawing.Size(384, 20);
            this.txtRazaoSocial.TabIndex = 196;
            // 
            // lbl_cliente
            // 
            this.lbl_cliente.AutoSize = true;
            this.lbl_cliente.Font = new System.Drawing.Font(cpt.aw(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cliente.Location = new System.Drawing.Point(82, 30);
            this.lbl_cliente.Name = cpt.CXq();
            this.lbl_cliente.Size = new System.Drawing.Size(56, 15);
            this.lbl_cliente.TabIndex = 195;
            this.lbl_cliente.Text = cpt.CXR();
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new System.Drawing.Point(144, 25);
            this.txt_cod_cliente.Name = cpt.CXr();
            this.txt_cod_cliente.Size = new System.Drawing.Size(49, 20);
            this.txt_cod_cliente.TabIndex = 194;
            this.txt_cod_cliente.TextChanged += new System.EventHandler(this.txt_cod_cliente_TextChanged);
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Location = new System.Drawing.Point(483, 142);
            this.lbl_status.Name = cpt.cLn();
            this.lbl_status.Size = new System.Drawing.Size(11, 13);
            this.lbl_status.TabIndex = 12;
            this.lbl_status.Text = cpt.CF();
            // 
            // lbl_mensagem
            // 
            this.lbl_mensagem.AutoSize = true;
            this.lbl_mensagem.Location = new System.Drawing.Point(198, 142);
            this.lbl_mensagem.Name = cpt.cLO();
            this.lbl_mensagem.Size = new System.Drawing.Size(11, 13);
            this.lbl_mensagem.TabIndex = 10;
            this.lbl_mensagem.Text = cpt.CF();
            // 
            // btn_processar
            // 
            this.btn_processar.Font = new System.Drawing.Font(cpt.aw(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_processar.Location = new System.Drawing.Point(500, 239);
            this.btn_processar.Name = cpt.cLo();
            this.btn_processar.Size = new System.Drawing.Size(75, 23);
            this.btn_processar.TabIndex = 9;
            this.btn_processar.Text = cpt.cLP();
            this.btn_processar.UseVisualStyleBackColor = true;
            this.btn_processar.Click += new System.EventHandler(this.btn_processar_Click);
            // 
            // btn_buscar_xml
            // 
            this.btn_buscar_xml.Location = new System.Drawing.Point(500, 107);
            this.btn_buscar_xml.Name = cpt.cLp();
            this.btn_buscar_xml.Size = new System.Drawing.Size(75, 23);
            this.btn_buscar_xml.TabIndex = 8;
            this.btn_buscar_xml.Text = cpt.du();
            this.btn_buscar_xml.UseVisualStyleBackColor = true;
            this.btn_buscar_xml.Click += new System.EventHandler(this.btn_buscar_xml_Click);
            // 
            // lbl_xml
            // 
            this.lbl_xml.AutoSize = true;
            this.lbl_xml.Font = new System.Drawing.Font(cpt.aw(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_xml.Location = new System.Drawing.Point(157, 110);
            this.lbl_xml.Name = cpt.Bp();
            this.lbl_xml.Size = new System.Drawing.Size(36, 15);
            this.lbl_xml.TabIndex = 7;
            this.lbl_xml.Text = cpt.CZA();
            // 
            // txt_caminho_xml
            // 
            this.txt_caminho_xml.Location = new System.Drawing.Point(201, 107);
            this.txt_caminho_xml.Name = cpt.CXt();
            this.txt_caminho_xml.Size = new System.Drawing.Size(293, 20);
            this.txt_caminho_xml.TabIndex = 6;
            // 
            // btn_buscar_sped
            // 
            this.btn_buscar_sped.Location = new System.Drawing.Point(500, 78);
            this.btn_buscar_sped.Name = cpt.cLQ();
            this.btn_buscar_sped.Size = new System.Drawing.Size(75, 23);
            this.btn_buscar_sped.TabIndex = 2;
            this.btn_buscar_sped.Text = cpt.du();
            this.btn_buscar_sped.UseVisualStyleBackColor = true;
            this.btn_buscar_sped.Click += new System.EventHandler(this.btn_buscar_sped_Click);
            // 
            // lbl_sped
            // 
            this.lbl_sped.AutoSize = true;
            this.lbl_sped.Font = new System.Drawing.Font(cpt.aw(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sped.Location = new System.Drawing.Point(151, 78);
            this.lbl_sped.Name = cpt.BS();
            this.lbl_sped.Size = new System.Drawing.Size(44, 15);
            this.lbl_sped.TabIndex = 1;
            this.lbl_sped.Text = cpt.cLq();
            // 
            // txt_caminho_sped
            // 
            this.txt_caminho_sped.Location = new System.Drawing.Point(201, 78);
            this.txt_caminho_sped.Name = cpt.cLR();
            this.txt_caminho_sped.Size = new System.Drawing.Size(293, 20);
            this.txt_caminho_sped.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = cpt.dV();
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = cpt.dV();
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.FileName = cpt.dV();
            // 
            // txt_sped_referencia
            // 
            this.txt_sped_referencia.Location = new System.Drawing.Point(48, 173);
            this.txt_sped_referencia.Name = cpt.cLr();
            this.txt_sped_referencia.Size = new System.Drawing.Size(480, 20);
            this.txt_sped_referencia.TabIndex = 197;
            // 
            // txt_sped_original
            // 
            this.txt_sped_original.Location = new System.Drawing.Point(48, 199);
            this.txt_sped_original.Name = cpt.cLS();
            this.txt_sped_original.Size = new System.Drawing.Size(480, 20);
            this.txt_sped_original.TabIndex = 198;
            // 
            // Frmlevantamento_de_estoque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 311);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(cpt.M())));
            this.MaximizeBox = false;
            this.Name = cpt.cLs();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = cpt.cV();
            this.Load += new System.EventHandler(this.Frmlevantamento_de_estoque_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
