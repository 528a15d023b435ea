/*
 * Windows Forms screen that turns NF-e/CT-e XML files into a PDF document, optionally checking
 * them against a SPED Fiscal file. ResetAndSelectSource clears the previous run, lets the user
 * pick one XML file or a folder, and calls Leitura_dos_arquivos. That method imports the SPED
 * file, reads each XML into the shared Classe_Danfe and Classe_CTE data, and renders pages into
 * the single pdfDocument field. It then saves the PDF under the local path and opens FrmDanfe.
 * Application.DoEvents is called between steps so the UI repaints while everything runs
 * synchronously on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using LorveRen.W_classes;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using BarcodeLib;
using System.Drawing.Imaging;
using System.IO.Compression;
using FirebirdSql.Data.FirebirdClient;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using App.Resources;
using StringTable = Resources.StringTable;


namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        public string Protocolo;
        public int QuantidadeProdutos;

        Acesso_dados DataAccess = new Acesso_dados();
        private Label LabelTitle;
        private Button ButtonStart;
        private TextBox TextPath;
        private Label LabelStatus;

        private Label LabelFileCount;
        public Label lblExistir;

        Classe_CTE CteData = new Classe_CTE();

        private FolderBrowserDialog FolderDialog;
        private OpenFileDialog OpenXmlDialog;
        private Button ButtonShowResults;
        private TextBox TextResults;
        public TextBox txt_speds;
        private Label LabelSped;
        private Button ButtonBrowseSped;
        private OpenFileDialog OpenSpedDialog;

        /// <summary>
        /// Collects the pages produced by every rendering pass of a run. ResetAndSelectSource
        /// replaces it, so pages from an earlier selection are not saved again.
        /// </summary>
        private PdfDocument pdfDocument = new PdfDocument();

        /// <summary>
        /// Chosen per run at the start of Leitura_dos_arquivos. It selects danfe_com_CBS instead of
        /// the danfe plus GerarCte pair.
        /// </summary>
        public bool modelo_DANFE_com_CBS_IBS = false;
        /// <summary>
        /// Reset at the start of each run and compared afterwards. If it no longer holds the reset
        /// entry, the error log window is shown with its text.
        /// </summary>
        public string Lista_de_log_de_erros = StringTable.GetString16();

        /// <summary>
        /// Directory prefix for the output PDF: the same name built from it is deleted and then
        /// saved in Leitura_dos_arquivos.
        /// </summary>
        public string local = StringTable.GetString16();
        public List<XML_ja_na_lista_danfe> lista_XML_ja_na_lista_danfe = new List<XML_ja_na_lista_danfe>();
        public List<XML_ja_na_lista_cte> lista_XML_ja_na_lista_cte = new List<XML_ja_na_lista_cte>();
        /// <summary>
        /// Filled while reading a folder; a non-empty list after a run is what makes the results
        /// button and box visible.
        /// </summary>
        public List<lista_de_caminhos> lista_lista_de_caminhos = new List<lista_de_caminhos>();
        Classe_Danfe DanfeData = new Classe_Danfe();
        /// <summary>
        /// Cleared before each SPED import so notes from a previous SPED file do not carry over.
        /// </summary>
        public List<Notas_no_sped> lista_Notas_no_sped = new List<Notas_no_sped>();
        public string adicionarOcaminho = StringTable.GetString16();

        private IContainer components = null;

        public FrmConverter_XML_para_DANFE() => InitializeComponent();


        /// <summary>
        /// Replaces the output prefix with whatever path WorkspaceInitializer resolves; later runs
        /// write the PDF there.
        /// </summary>
        private void ChooseLocalFolder(object sender, EventArgs e)
        {
            WorkspaceInitializer resposta = new WorkspaceInitializer();
            local = resposta.ResolveDataPath();
        }

        /// <summary>
        /// Entry point for a run: clears UI, PDF and parsed data from the last run, asks whether to
        /// pick a single file (Yes) or a folder (No), then processes the chosen path.
        /// </summary>
        private void ResetAndSelectSource(object sender, EventArgs e)
        {
            this.ButtonShowResults.Visible = false;
            this.TextResults.Visible = false;
            this.TextResults.Text = StringTable.GetString16();
            try
            {
                // Removes the PDF from the previous run; a missing or locked file is ignored so
                // the reset still completes.
                System.IO.File.Delete(this.local + StringTable.GetString14307());
            }
            catch (Exception)
            {
            }

            // The old document is closed and a new one created so the next run starts with zero
            // pages.
            this.pdfDocument.Close();
            this.pdfDocument = new PdfDocument();

            this.DanfeData.lista_dados_XML_PRODUTOS.Clear();
            this.CteData.lista_dados_XML_CTE.Clear();

            lista_lista_de_caminhos.Clear();

            this.lblExistir.Text = StringTable.GetString298();
            this.LabelStatus.Text = StringTable.GetString298();
            this.LabelFileCount.Text = StringTable.GetString298();

            if (MessageBox.Show(StringTable.CachedString640(), StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.TextPath.Text = StringTable.GetString16();

                // Multiselect is off, so FileNames holds one path and the loop below yields just
                // that path in TextPath.
                this.OpenXmlDialog.Multiselect = false;
                this.OpenXmlDialog.Title = StringTable.CachedString428();
                this.OpenXmlDialog.Filter = StringTable.GetString14313();
                this.OpenXmlDialog.CheckFileExists = true;
                this.OpenXmlDialog.CheckPathExists = true;
                this.OpenXmlDialog.FilterIndex = 2;
                this.OpenXmlDialog.RestoreDirectory = true;
                this.OpenXmlDialog.ReadOnlyChecked = true;
                this.OpenXmlDialog.ShowReadOnly = true;

                DialogResult resultado = this.OpenXmlDialog.ShowDialog();
                if (resultado == DialogResult.OK)
                {
                    foreach (string nomeArquivoSelecionado in this.OpenXmlDialog.FileNames)
                    {
                        this.TextPath.Text = this.TextPath.Text + nomeArquivoSelecionado;

                    }
                }
            }
            else
            {
                this.TextPath.Text = StringTable.GetString16();

                DialogResult resultado = this.FolderDialog.ShowDialog();
                if (resultado == DialogResult.OK)
                    this.TextPath.Text = this.TextPath.Text + this.FolderDialog.SelectedPath.ToString();


            }

            // Processing runs only if a file or folder was actually chosen; a cancelled dialog
            // leaves TextPath at its reset entry.
            if (this.TextPath.Text != StringTable.GetString16())
            {
                FrmTempo_de_processamento tempo = new FrmTempo_de_processamento();
                tempo.MdiParent = MdiParent;
                tempo.ProcessamentoIniciar();
                // Passing the reset entry makes Leitura_dos_arquivos take its path from TextPath.
                // The timer form brackets this synchronous call and is shown only after it
                // returns.
                Leitura_dos_arquivos(StringTable.GetString16());
                tempo.ProcessamentoParar();
                tempo.Show();
            }

            if (this.lista_lista_de_caminhos.Count > 0)
            {
                this.ButtonShowResults.Visible = true;
                this.TextResults.Visible = true;
            }
        }

        /// <summary>
        /// Runs the whole conversion: reads the SPED and XML sources, shows any error log, renders
        /// pages into pdfDocument, saves them, and opens FrmDanfe. Any exception aborts the run and
        /// shows its message and stack trace.
        /// </summary>
        public void Leitura_dos_arquivos(string caminho)
        {
            try
            {
                this.modelo_DANFE_com_CBS_IBS = false;
                if (MessageBox.Show(StringTable.GetString14314(), StringTable.GetString92(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.modelo_DANFE_com_CBS_IBS = true;
                }



                this.LabelFileCount.Text = StringTable.GetString16();
                Lista_de_log_de_erros = StringTable.GetString16();

                this.lblExistir.Text = StringTable.CachedString431();

                lista_Notas_no_sped.Clear();

                try
                {
                    System.IO.File.Delete(this.local + StringTable.GetString14307());
                }
                catch (Exception)
                {
                }

                FrmInformacoes frmInformacoes = new FrmInformacoes();
                frmInformacoes.MdiParent = MdiParent;
                frmInformacoes.Show();

                string caminho_quandoAinformacao_eSignificativa = this.TextPath.Text;
                string SpedFiscal = this.txt_speds.Text;

                // A non-default argument overrides TextPath, so callers can process a path without
                // changing the text box.
                if (caminho != StringTable.GetString16())
                {
                    caminho_quandoAinformacao_eSignificativa = caminho;
                }

                // The SPED file is imported before any XML is read, so the note list exists when
                // the XML files are processed.
                if (File.Exists(SpedFiscal))
                {

                    ImportacaoSpedFiscal(SpedFiscal);

                    System.Windows.Forms.Application.DoEvents();
                }

                // Folder input: compressed files are handled first, then every file matching the
                // table pattern in all subfolders is read and added to the path list.
                if (Directory.Exists(caminho_quandoAinformacao_eSignificativa))
                {
                    frmInformacoes.Text = StringTable.GetString14308();
                    Application.DoEvents();

                    Descompactar(caminho_quandoAinformacao_eSignificativa);

                    // Pegando somente os arquivos do diretório
                    var pasta = new DirectoryInfo(caminho_quandoAinformacao_eSignificativa);
                    var arquivos_xml = pasta.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);

                    this.LabelFileCount.Text = arquivos_xml.Length.ToString();
                    Application.DoEvents();

                    int cont = 0;
                    frmInformacoes.Text = StringTable.GetString14309();
                    Application.DoEvents();
                    foreach (var arquivo in arquivos_xml)
                    {
                        // The counter shows how many files were already processed before the
                        // current one: 0 for the first file, 1 for the second.
                        this.lblExistir.Text = StringTable.GetString14310() + cont++;

                        LerArquivoXML(arquivo.FullName, arquivo.Name);
                        LerCaminho_xml_montarLista(arquivo.FullName, arquivo.Name);
                        Application.DoEvents();

                    }
                }
                else if (File.Exists(caminho_quandoAinformacao_eSignificativa))
                {
                    // Single-file input is passed only to LerArquivoXML, not to
                    // LerCaminho_xml_montarLista.
                    string nome_arquivo = Path.GetFileName(caminho_quandoAinformacao_eSignificativa);

                    LerArquivoXML(caminho_quandoAinformacao_eSignificativa, nome_arquivo);
                    Application.DoEvents();
                }




                if (Lista_de_log_de_erros != StringTable.GetString16())
                {
                    // Reuses an already open log form found by name, so repeated runs update one
                    // window instead of opening another.
                    FrmLog_de_erros formExisteAberta = Application.OpenForms[StringTable.GetString304()] as FrmLog_de_erros;

                    if (formExisteAberta != null)
                        formExisteAberta.txt_log.Text = this.Lista_de_log_de_erros;
                    else
                    {
                        FrmLog_de_erros frmLog = new FrmLog_de_erros();
                        frmLog.txt_log.Text = this.Lista_de_log_de_erros;
                        frmLog.MdiParent = MdiParent;
                        frmLog.Show();
                    }
                }


                if (modelo_DANFE_com_CBS_IBS)
                {
                    danfe_com_CBS();
                }
                else
                {
                    danfe();
                    GerarCte();
                }

                // The old PDF is deleted before saving, so a run that renders no pages leaves no
                // stale file behind.
                try
                {
                    System.IO.File.Delete(this.local + StringTable.GetString14307());
                }
                catch (Exception)
                {
                }

                string nomePdf = local + StringTable.GetString14307();

                // PdfSharp refuses to save a document with no pages, so saving is skipped when
                // nothing was rendered.
                if (pdfDocument.Pages.Count > 0)
                {
                    pdfDocument.Save(nomePdf);


                }


                FrmDanfe frmDanfe = new FrmDanfe();
                frmDanfe.MdiParent = MdiParent;
                frmDanfe.Show();

                frmInformacoes.Close();
            }
            catch (System.Exception ex)
            {
                string menssagem = $"{StringTable.GetString87()}{ex.Message}{StringTable.GetString88()}{ex.StackTrace}";
                MessageBox.Show(menssagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Leitura_descompactar_e_le_caminho

        /// <summary>
        /// Walks every file under the folder and checks whether any has one of the listed
        /// compressed extensions. On the first match it asks the user once. If the answer is Yes,
        /// it shows a progress form once and reports completion at the end. Errors on a single file
        /// are shown and the scan continues.
        /// </summary>
        public void Descompactar(string caminho)
        {
            string msg = StringTable.CachedString812();
            string msgF = StringTable.CachedString812();
            string nomeDoArquivo = StringTable.GetString16();

            string nomeDoArquivo2 = StringTable.GetString16();


            try
            {
                FrmInformacoes descompactando = new FrmInformacoes();
                DirectoryInfo diretorio = new DirectoryInfo(caminho);
                // The folder is scanned only when its name differs from one excluded table entry.
                if (diretorio.ToString() != StringTable.GetString14315())
                {
                    FileInfo[] arquivos = diretorio.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);

                    foreach (var item in arquivos)
                    {
                        Application.DoEvents();

                        try
                        {
                            var extension = Path.GetExtension(item.FullName);
                            nomeDoArquivo = Path.GetFileName(item.FullName);

                            if (extension == StringTable.GetString14316() || extension == StringTable.GetString14317() || extension == StringTable.GetString14317())
                            {
                                // The question is asked only while both flags still hold their
                                // initial entry. Either answer changes msgF, so later matching
                                // files do not ask again.
                                if (msg == StringTable.CachedString812() && msgF == StringTable.CachedString812())
                                {
                                    if (MessageBox.Show(StringTable.GetString14318(), StringTable.GetString92(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        msg = StringTable.GetString318();
                                        msgF = StringTable.GetString318();
                                    }
                                    else
                                        msgF = StringTable.GetString318();
                                }

                                // Both flags are set only by a Yes answer; nomeDoArquivo2 then
                                // marks that the progress form was already shown.
                                if (msg == StringTable.GetString318() && msgF == StringTable.GetString318())
                                {
                                    if (msgF == StringTable.GetString318() && nomeDoArquivo2 == StringTable.GetString16())
                                    {
                                        nomeDoArquivo2 = StringTable.GetString318();

                                        descompactando.Text = StringTable.GetString14319();
                                        descompactando.Show();
                                        Application.DoEvents();
                                    }
                                }

                                Application.DoEvents();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(StringTable.GetString70() + ex.Message);
                        }

                        Application.DoEvents();
                    }

                    // The progress form is closed even when it was never shown; the final message
                    // appears only after a Yes answer.
                    descompactando.Close();
                    if (msg == StringTable.GetString318())
                    {
                        MessageBox.Show(StringTable.GetString14320(), StringTable.GetString92());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString70() + ex.Message);
            }
        }

        
        #endregion Leitura_descompactar_e_le_caminho

    
    }
}
