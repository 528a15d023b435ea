/*
 * Reads NF-e/CT-e inputs picked by the user and assembles their pages into one landscape PDF shown
 * in FrmDanfe. The Load handler fills local, the folder every PDF path is built from, so it must
 * run before iniciar. iniciar resets the shared state (meupdf, the data lists, the old PDF file),
 * asks for a single XML file or a folder, and passes control to Leitura_dos_arquivos. That method
 * first imports the SPED file, then reads every XML. It then calls danfe and GerarCte, which draw
 * into the shared meupdf, and saves the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;
using OfficeOpenXml;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates; 

using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using LorveRen.W_classes;
using System.Data.SQLite;
using PdfSharp.Pdf;

namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        public string Protocolo = "";
        public int QuantidadeProdutos = 0;
        Acesso_dados acesso_dados = new Acesso_dados();
        Classe_CTE classe_CTE = new Classe_CTE();
        /// <summary>
        /// Emptied at the start of each read. If it holds any text once reading ends, that text is
        /// shown in FrmLog_de_erros.
        /// </summary>
        public string Lista_de_log_de_erros = "";
        /// <summary>
        /// Set once in the Load handler. An empty value would turn the PDF path into "\DANFE_
        /// x_PAISAGEM.pdf" at the root of the current drive.
        /// </summary>
        public string local = "";
        public List<XML_ja_na_lista_danfe> lista_XML_ja_na_lista_danfe = new List<XML_ja_na_lista_danfe>();
        public List<XML_ja_na_lista_cte> lista_XML_ja_na_lista_cte = new List<XML_ja_na_lista_cte>();
        /// <summary>
        /// Cleared by iniciar. If it holds any entries after reading, the folder button and the
        /// path box are made visible.
        /// </summary>
        public List<lista_de_caminhos> lista_lista_de_caminhos = new List<lista_de_caminhos>();
        /// <summary>
        /// Shared by the reading and drawing steps. It is replaced on each run and saved only when
        /// it has at least one page.
        /// </summary>
        PdfDocument meupdf = new PdfDocument();
        Classe_Danfe classe_Danfe = new Classe_Danfe();
        /// <summary>
        /// Emptied at the start of every read, before the SPED import runs.
        /// </summary>
        public List<Notas_no_sped> lista_Notas_no_sped = new List<Notas_no_sped>();
        public string adicionarOcaminho = "";

        private Label lblEndereco;
        private Button btn_iniciar;
        private TextBox txt_endereco;
        private Label qtdXMLPagina;
        private Label QuantidadeArquivos;
        public Label lblExistir;
        private FolderBrowserDialog FolderBrowserDialogDiretorio;
        private OpenFileDialog OpenFileDialogOutlook;
        private Button btn_abrirPasta;
        private TextBox lista_caminhos;
        public TextBox txt_speds;
        private Label lblSpeds;
        private Button btn_speds;
        private OpenFileDialog OpenFileDialogSped;
        private IContainer components = null;

        #region Iniciando o programa

        public FrmConverter_XML_para_DANFE()
        {
            InitializeComponent();
        }

        private void FrmConverter_XML_para_DANFE_Load(object sender, EventArgs e)
        {
            // The consult folder comes from a method on the backup download form, created here
            // only to make that call.
            LorveRen.Importar_dados.FrmBackup_carregador_download frm = new LorveRen.Importar_dados.FrmBackup_carregador_download();
            local = frm.local_banco_de_concultas();
        }

        #endregion

        #region eventos
        /// <summary>
        /// Click handler that drives a whole run: reset, pick the source, read and render, then
        /// reveal the path controls if any paths were collected.
        /// </summary>
        private void iniciar(object sender, EventArgs e)
        {
            btn_abrirPasta.Visible = false;
            lista_caminhos.Visible = false;
            lista_caminhos.Text = "";
            
            // Deletion errors, such as a locked file, are swallowed so that the run still goes on.
            try
            {
                File.Delete(local + @"\DANFE_ x_PAISAGEM.pdf");
            }
            catch (Exception)
            {
            }
            // Closing and replacing the document keeps pages from an earlier run from piling up in
            // this one.
            meupdf.Close();
            meupdf = new PdfDocument();

            // These lists would otherwise carry products, CT-e data and paths over from the last
            // run into the new output.
            classe_Danfe.lista_dados_XML_PRODUTOS.Clear();
            classe_CTE.lista_dados_XML_CTE.Clear();
            lista_lista_de_caminhos.Clear();

            lblExistir.Text = "...";
            QuantidadeArquivos.Text = "...";
            qtdXMLPagina.Text = "...";

            // Yes picks one XML file. No picks a whole folder, which is later searched
            // recursively.
            DialogResult resultado = MessageBox.Show("Você deseja adicionar um arquivo XML ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            #region Sim e Nao confirmar para selecionar de nota XML

            if (resultado == DialogResult.Yes)
            {
                txt_endereco.Text = "";

                OpenFileDialogOutlook.Multiselect = false;
                OpenFileDialogOutlook.Title = "Atualizar Planilha";
                OpenFileDialogOutlook.Filter = "com extensão XML. | *.XML;";
                OpenFileDialogOutlook.CheckFileExists = true;
                OpenFileDialogOutlook.CheckPathExists = true;
                OpenFileDialogOutlook.FilterIndex = 2;
                OpenFileDialogOutlook.RestoreDirectory = true;
                OpenFileDialogOutlook.ReadOnlyChecked = true;
                OpenFileDialogOutlook.ShowReadOnly = true;
                DialogResult result = OpenFileDialogOutlook.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // Multiselect is false, so at most one name is added, and the text box was
                    // cleared just before.
                    foreach (var FileNames in OpenFileDialogOutlook.FileNames)
                    {
                        this.txt_endereco.Text += FileNames;
                    }
                    
                }
            }
            else
            {
                txt_endereco.Text = "";
                DialogResult result = FolderBrowserDialogDiretorio.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.txt_endereco.Text = this.txt_endereco.Text + FolderBrowserDialogDiretorio.SelectedPath;
                }

            }

            #endregion

            // An empty address means the dialog was cancelled. In that case nothing is read and no
            // progress form is created.
            if (txt_endereco.Text != "")
            {
                FrmTempo_de_processamento frm = new FrmTempo_de_processamento();
                frm.MdiParent = this.MdiParent;
                // Reading runs on the UI thread between ProcessamentoIniciar and
                // ProcessamentoParar. The form is shown only after reading has finished.
                frm.ProcessamentoIniciar();
                Leitura_dos_arquivos("");
                frm.ProcessamentoParar();
                frm.Show();
            }

            if (lista_lista_de_caminhos.Count > 0)
            {
                btn_abrirPasta.Visible = true;
                lista_caminhos.Visible = true;
            }
        }

        #endregion

        #region Leitura dos arquivos selecionados e algumas informações

        /// <summary>
        /// An empty caminho means the path in txt_endereco is used. Any other value replaces it, so
        /// other code can read a given folder or file directly.
        /// </summary>
        public void Leitura_dos_arquivos(string caminho)
        {
            try
            {
                QuantidadeArquivos.Text = "";
                Lista_de_log_de_erros = "";
                lblExistir.Text = "carregando";
                lista_Notas_no_sped.Clear();

                try
                {
                    // Removes a PDF left by an earlier run before any new pages are made.
                    File.Delete(local + @"\DANFE_ x_PAISAGEM.pdf");
                }
                catch (Exception)
                {
                }

                FrmInformacoes frmCarregar = new FrmInformacoes();
                frmCarregar.MdiParent = this.MdiParent;
                frmCarregar.Show();

                string caminho_danfe;
                FrmDanfe frm;
                string teste = txt_endereco.Text;
                string sped = txt_speds.Text;
                if (caminho != "") teste = caminho;


                #region arquivos do speds
                // The SPED file is imported before any XML is read, and only if the path in
                // txt_speds points to an existing file.
                if (File.Exists(sped))
                {
                    ImportacaoSpedFiscal(sped);
                    Application.DoEvents();
                }
                #endregion


                #region arquivos de xmls

                // For a folder, Descompactar runs first. The recursive file list is built after
                // it, so it includes whatever is in the folder at that point.
                if (Directory.Exists(teste))
                {
                    frmCarregar.Text = "Descompactar XML";
                    Application.DoEvents();
                    Descompactar(teste);

                    DirectoryInfo Dir = new DirectoryInfo(teste);
                    FileInfo[] lista = Dir.GetFiles("*", SearchOption.AllDirectories);
                    QuantidadeArquivos.Text = lista.Length.ToString();
                    Application.DoEvents();

                    int cont = 0;
                    frmCarregar.Text = "leitura de arquivo XML";
                    Application.DoEvents();
                    foreach (var item in lista)
                    {
                        // Post-increment means the first file shows "Carregando 0", the second
                        // "Carregando 1", and so on.
                        lblExistir.Text = "Carregando " + cont++;
                        // The "*" pattern means every file, whatever its extension, is passed to
                        // both readers.
                        LerArquivoXML(item.FullName, item.Name);
                        LerCaminho_xml_montarLista(item.FullName, item.Name);
                        Application.DoEvents();
                    }

                }
                else if (File.Exists(teste))
                {
                    // In this branch the name and path come from teste, so a file path passed as
                    // caminho is the one read.
                    string nome = Path.GetFileName(teste);

                    LerArquivoXML(teste, nome);
                    Application.DoEvents();
                }
                #endregion

                #region verifica se existe algo na lista do erro, se tiver sera aberto.
                if (Lista_de_log_de_erros != "")
                {
                    // An open log window is looked up by form name and reused, so a second run
                    // does not open a second copy.
                    FrmLog_de_erros aberta = Application.OpenForms["FrmLog_de_erros"] as FrmLog_de_erros;
                    if (aberta != null)
                    {
                        aberta.txt_log.Text = Lista_de_log_de_erros;
                    }
                    else
                    {
                        FrmLog_de_erros frmLog_De_Erros = new FrmLog_de_erros();
                        frmLog_De_Erros.txt_log.Text = Lista_de_log_de_erros;
                        frmLog_De_Erros.MdiParent = this.MdiParent;
                        frmLog_De_Erros.Show();
                    }
                }

                #endregion

                // Both drawing steps run only after all reading is done, adding their pages to
                // meupdf.
                danfe();
                GerarCte();                
                try
                {
                    // Deleting before saving means that, when meupdf has no pages and nothing is
                    // saved, no older file remains at that path.
                    File.Delete(local + @"\DANFE_ x_PAISAGEM.pdf");
                }
                catch (Exception)
                {
                }

                caminho_danfe = local + @"\DANFE_ x_PAISAGEM.pdf";

                if (meupdf.Pages.Count > 0)
                {
                    meupdf.Save(caminho_danfe);
                }


                // The viewer form is opened whether or not a PDF was saved.
                frm = new FrmDanfe();
                frm.MdiParent = this.MdiParent;
                frm.Show();

                frmCarregar.Close();
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends up here, and the message shows the exception
                // text followed by its stack trace.
                const string message = "Erro para converter ";
                string caption = string.Concat(ex.Message, "\r\n", ex.StackTrace);
                MessageBox.Show(message + caption, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Walks every file under caminho recursively and asks the join question once, at the first
        /// file whose extension matches. "Nao" and "sim" act as flags: fechardocumento records that
        /// the question was asked, unidos that the answer was yes.
        /// </summary>
        public void Descompactar(string caminho)
        {
            String sim_para_unidos = "Nao";
            String sim_para_fechardocumento = "Nao";
            String sim_para_converter = "";
            String sim_para_abrir = "";

            try
            {
                FrmInformacoes frmCarregar = new FrmInformacoes();

                // Process the list of files found in the directory.
                DirectoryInfo Dir = new DirectoryInfo(caminho);
                // DirectoryInfo.ToString returns the path as it was passed in, so only the exact
                // text "C:\" is skipped. "c:\" or "C:" would still be walked.
                if (Dir.ToString() != "C:\\")
                {
                    FileInfo[] listFiles = Dir.GetFiles("*", SearchOption.AllDirectories); // lista completa de arquivos da pasta
                    foreach (FileInfo fileinfo in listFiles)
                    {
                        Application.DoEvents();
                        try
                        {
                            string check_point2 = Path.GetExtension(fileinfo.FullName); // extensão do arquivo
                            sim_para_converter = Path.GetFileName(fileinfo.FullName); // nome do arquivo

                            // The comparison is case-sensitive, so ".XML" or ".ZIP" files do not
                            // match and never trigger the question.
                            if (check_point2 == ".xml" || check_point2 == ".zip" || check_point2 == ".zip") // buscar as extensões
                            {
                                // Either answer sets sim_para_fechardocumento to "sim", so the
                                // question is asked at most once per call.
                                if (sim_para_unidos == "Nao" && sim_para_fechardocumento == "Nao") // perguntar se quer unir a planilha caso nao ele só vai fechar a outra
                                {
                                    if (MessageBox.Show("Você deseja união os arquivos ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        sim_para_unidos = "sim";
                                        sim_para_fechardocumento = "sim";
                                    }
                                    else sim_para_fechardocumento = "sim";
                                }
                                if (sim_para_unidos == "sim" && sim_para_fechardocumento == "sim")
                                {

                                    // sim_para_abrir makes sure the progress form is shown only
                                    // once, and only after a yes.
                                    if (sim_para_fechardocumento == "sim" && sim_para_abrir == "")
                                    {
                                        sim_para_abrir = "sim";
                                        frmCarregar.Text = "Descompactar XML";
                                        frmCarregar.Show();
                                        Application.DoEvents();
                                    }
                                }
                                Application.DoEvents();
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure on one file is reported, and the loop moves on to the next
                            // file.
                            MessageBox.Show("Falha de : " + ex.Message);
                        }

                        Application.DoEvents();
                    }

                    frmCarregar.Close();
                    // The completion message appears only when the user chose to join the files.
                    if (sim_para_unidos == "sim")
                    {
                        MessageBox.Show("conclúido", "Atenção");

                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show("Falha de : " + ex.Message);
            }
        }

        #endregion
    }
}
