/*
 * Acts as the application's main MDI window and drives startup. Load calls the server check, reads
 * the user's stored limit date, and uses it to decide between a registration form, a purchase
 * form, or an unlocked menu and side tree. It also makes sure the SQLite tables exist, checks
 * whether a newer build is stored and can swap to it, sets the window title, encrypts files in one
 * application subfolder, and clears numbered report files. The side TreeView and the menu strip
 * open child forms that all use this window as their MdiParent. The shared Desejasairdosistema
 * flag decides whether closing asks the user to confirm.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LorveRen.Tela_Inicial;
using LorveRen.W_classes;
using App.Resources;

namespace LorveRen
{
    /// <summary>
    /// Main MDI container. InitializeComponent sets its Name to Browser.bt(), and other code finds
    /// this window through Application.OpenForms by that same name.
    /// </summary>
    public class FrmPrincipal : Form
    {
        private TreeView treeView1;
        public ToolStripMenuItem menuConfigurações;
        private ToolStripMenuItem Janelasabriras;
        private ToolStripMenuItem janelaVaziaToolStripMenuItem;
        private ToolStripMenuItem menuSair;
        private ToolStripMenuItem monitoramentoDeArquivosxmlToolStripMenuItem1;
        public System.Windows.Forms.Timer Monitoramento_de_arquivos_XML;
        public MenuStrip menuStrip1;
        private ToolStripMenuItem consultaDeUsuariosToolStripMenuItem;
        private ToolStripMenuItem atualziarSw;
        public ToolStripMenuItem menuadministração;
        private ToolStripMenuItem controleDeCaptaçãoDeClientesToolStripMenuItem;
        private ToolStripMenuItem menuPaginaInternet;
        private ToolStripMenuItem acessarPaginaToolStripMenuItem;
        public ToolStripMenuItem toolStripTextBoxMenu_competencia_sistema;

        /// <summary>
        /// Chooses which of the two startup paths FrmPrincipal_Load takes. It starts as true.
        /// </summary>
        Boolean Primeiraexecucao = true;
        Acesso_dados acesso = new Acesso_dados();
        /// <summary>
        /// Workspace helper. Load calls EnsureCacheFolder on it before any other startup step.
        /// </summary>
        WorkspaceInitializer E1 = new WorkspaceInitializer();
        public int contarjanelas = 0;
        /// <summary>
        /// Base path for the numbered report files that
        /// Deletar_Arquivos_da_pasta_de_Relatórios_do_ELVOTIA removes. It starts as Browser.E() and
        /// is replaced by ResolveDataPath only on the path where Primeiraexecucao is false.
        /// </summary>
        public string local = Browser.E();
        /// <summary>
        /// Connection string built from Browser.CJ(), the application's base directory and
        /// Browser.Cj().
        /// </summary>
        public string conexao_banco_de_dados = Browser.CJ()
          + AppDomain.CurrentDomain.BaseDirectory.ToString()
          + Browser.Cj();
        /// <summary>
        /// Built from the same three parts as conexao_banco_de_dados, so both strings hold the same
        /// text. This one is handed to the XML monitor and configuration forms.
        /// </summary>
        public string conexao_banco_de_dados_monitorXML = Browser.CJ() + AppDomain.CurrentDomain.BaseDirectory.ToString()
              + Browser.Cj();
        /// <summary>
        /// Exit flag read by FrmPrincipal_FormClosing. While it equals Browser.E(), closing asks
        /// for confirmation. Code that closes the window on purpose sets it to Browser.CP() first
        /// so the question is skipped.
        /// </summary>
        public string Desejasairdosistema = Browser.E();
        /// <summary>
        /// Version text of this build. VerificarVersao parses it with Convert.ToDateTime and
        /// compares it to the stored version, so it must be a date the current culture can read.
        /// </summary>
        public string versao_do_sistema = Browser.CK();
        /// <summary>
        /// Name of the logged-in user. TreeViewForm compares it against four values to decide
        /// whether the restricted tree entry is shown.
        /// </summary>
        public string usuario_logado = Browser.E();
        /// <summary>
        /// Reader for the external SPED tables, used by Cadastrar_Codigo_de_Receita_banco.
        /// </summary>
        Leitura_de_tabelas_externas_sped leitura_Interna = new Leitura_de_tabelas_externas_sped();
        private IContainer components = null;

        public FrmPrincipal()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Encrypts every file matching Browser.CF(), searched recursively, in the base-directory
        /// subfolder named by Browser.Ck(). Each encrypted copy is written to the folder path plus
        /// Browser.Cl(), then the file name with Browser.CM() replaced by Browser.E(), then the
        /// Browser.CL() suffix. If the subfolder does not exist, nothing happens.
        /// </summary>
        public void Criptografar()
        {
            string diretorioWinRAR = AppDomain.CurrentDomain.BaseDirectory;
            string winrarPath = Path.Combine(diretorioWinRAR, Browser.Ck());
            if (Directory.Exists(winrarPath))
            {

                Seguranca_dos_arquivos criptografar = new Seguranca_dos_arquivos();
                DirectoryInfo d = new DirectoryInfo(winrarPath);
                // SearchOption.AllDirectories includes files in nested folders. Output files are
                // written into the same folder, so they can show up in a later search.
                FileInfo[] files = d.GetFiles(Browser.CF(), SearchOption.AllDirectories);
                foreach (FileInfo file in files)
                {
                    // Every output path ends with Browser.CL(), so this skips files that were
                    // already encrypted. Without it, each run would encrypt the previous run's
                    // output again.
                    if (!file.FullName.Contains(Browser.CL()))
                    {
                        // Exceptions from EncryptFile are not caught here, so one failing file
                        // stops the loop and propagates to the caller.
                        criptografar.EncryptFile(file.FullName, winrarPath + Browser.Cl() + file.Name.Replace(Browser.CM(), Browser.E()) + Browser.CL());

                        // Verifica se o arquivo original ainda existe
                        if (File.Exists(file.FullName))
                        {

                            string fileName1 = Path.GetFileName(file.FullName);


                            // These three names are still encrypted above, but their originals are
                            // kept. Every other original is deleted once its encrypted copy has
                            // been written.
                            if (fileName1 != Browser.Cm() && fileName1 != Browser.CN() && fileName1 != Browser.Cn())
                            {
                                // Se existir,deleta o arquivo original
                                File.Delete(file.FullName);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Startup sequence. The menu stays disabled until a check passes. Both the main path and
        /// the alternate path finish by registering revenue codes and filling the competence menu
        /// item with today's date.
        /// </summary>
        private void FrmPrincipal_Load(object sender, System.EventArgs e)
        {
            menuSair.Alignment = ToolStripItemAlignment.Right;
            menuStrip1.Enabled = false;
            // Must run before the SQLite and server calls below, which run on every load.
            E1.EnsureCacheFolder();
            acesso.CriarTabelaSQlite();

            if (Primeiraexecucao)
            {
                // When the server is unreachable, control jumps to the else branch: a warning is
                // shown, the exit flag is set and the window closes without asking for
                // confirmation.
                if (acesso.VerificarServidorMySQL())
                {
                    // The value returned here is used as a limit date. If it equals Browser.CO(),
                    // the user is sent to registration and the menu stays disabled.
                    string dataLimite1 = acesso.BuscarEmailUsuario();



                    if (dataLimite1 == Browser.CO())
                    {
                        FrmCadastroDeUsuario formacesso = new FrmCadastroDeUsuario();
                        formacesso.MdiParent = this; // Define a tela principal como a janela pai
                        formacesso.Show();
                    }
                    else
                    {
                        menuStrip1.Enabled = true;
                        string formato = Browser.aC();
                        // ParseExact uses the Browser.aC() format with the invariant culture. A
                        // stored value in any other format throws, and that exception is not
                        // caught in Load.
                        DateTime dataLimite = DateTime.ParseExact(dataLimite1, formato, CultureInfo.InvariantCulture);

                        // Only the date part of today is compared. A limit equal to today still
                        // unlocks the tree, and access is refused only from the following day.
                        if (DateTime.Now.Date > dataLimite)
                        {

                            // The lookup uses the Name given to this window, so FRM is normally
                            // this same form and the menu enabled a few lines above is disabled
                            // again.
                            FrmPrincipal FRM = Application.OpenForms[Browser.bt()] as FrmPrincipal;
                            if (FRM != null)
                            {
                                FRM.menuStrip1.Enabled = false;
                            }
                            FrmComprarDeAcesso comp = new FrmComprarDeAcesso();
                            comp.MdiParent = this; // Define a tela principal como a janela pai
                            comp.Show();
                        }
                        else
                        {
                            TreeViewForm();
                        }
                        // The connection is opened only to test that the database can be reached
                        // before the table-creation helper runs. Any failure is silently ignored,
                        // and startup continues.
                        using (SQLiteConnection connection = new SQLiteConnection(this.conexao_banco_de_dados))
                        {
                            try
                            {
                                connection.Open();

                                Acesso_dados acessoDados = new Acesso_dados();
                                acessoDados.conexao_banco_de_dados = this.conexao_banco_de_dados;
                                acessoDados.CriarTabelaSQlite();
                            }
                            catch (Exception)
                            {

                            }
                        }
                        // Same pattern for the XML monitor store. Its connection string has the
                        // same text as the one above.
                        using (SQLiteConnection connection = new SQLiteConnection(this.conexao_banco_de_dados_monitorXML))
                        {
                            try
                            {
                                connection.Open();

                                Monitor_de_XML acessoDados = new Monitor_de_XML();
                                acessoDados.conexao_banco_de_dados_monitorXML = this.conexao_banco_de_dados_monitorXML;
                                acessoDados.CriarTabelaSQlite();
                            }
                            catch (Exception)
                            {

                            }
                        }

                        // Runs after both table checks. It can download a newer build and close
                        // this window.
                        VerificarVersao();
                    }

                }


                else
                {
                    FrmPrincipal FRM = Application.OpenForms[Browser.bt()] as FrmPrincipal;
                    if (FRM != null)
                    {
                        FRM.menuStrip1.Enabled = false;
                    }
                    MessageBox.Show(Browser.Co(), Browser.af(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Desejasairdosistema = Browser.CP();
                    this.Close();
                }

                // Runs whether or not the server was reached, so the title, the encryption step
                // and the report cleanup also run after the close requested at the server-failure
                // branch.
                versao();
                Criptografar();
                Deletar_Arquivos_da_pasta_de_Relatórios_do_ELVOTIA();
            }
            else
            {
                Criptografar();
                // A new local instance shadows the field E1 for the path resolution. The field's
                // cache setup has already run above.
                WorkspaceInitializer E1 = new WorkspaceInitializer();
                local = E1.ResolveDataPath();
                Deletar_Arquivos_da_pasta_de_Relatórios_do_ELVOTIA();

                // This path skips the server and date checks and unlocks the menu and tree
                // straight away.
                menuStrip1.Enabled = true;
                TreeViewForm();
            }
            Cadastrar_Codigo_de_Receita_banco();
            DateTime formattedDateTime = DateTime.Now;
            // The date is formatted with pattern Browser.Cc() in culture Browser.CC(), so names in
            // that text follow that culture rather than the machine's.
            string fulldate = formattedDateTime.ToString(Browser.Cc(), new CultureInfo(Browser.CC()));

            // The text is today's date in the Browser.aC() format, then Browser.aD(), then the
            // culture-formatted date in upper case.
            toolStripTextBoxMenu_competencia_sistema.Text = DateTime.Now.ToString(Browser.aC()) + Browser.aD() + fulldate.ToUpper();
            toolStripTextBoxMenu_competencia_sistema.Font = new System.Drawing.Font(toolStripTextBoxMenu_competencia_sistema.Font.FontFamily, 10, FontStyle.Bold);
        }

        /// <summary>
        /// Click handler of the competence menu item. It opens FrmData_referencia as an MDI child.
        /// </summary>
        private void Acessar_base_de_dados_Click(object sender, EventArgs e)
        {
            FrmData_referencia edita = new FrmData_referencia();
            edita.MdiParent = this; // Define a tela principal como a janela pai
            edita.Show();

        }
        /// <summary>
        /// Sets the window title to Browser.CQ() followed by the last write time, in the
        /// Browser.aC() format, of the file named by Browser.Cp() in the base directory. If the
        /// file is missing or can't be read, the title is left as it is.
        /// </summary>
        public void versao()
        {
            DateTime dataUltimaAlteracao = DateTime.Now;
            string Consolidador = AppDomain.CurrentDomain.BaseDirectory.ToString() + Browser.Cp();
            try
            {
                FileInfo fileInfo = new FileInfo(Consolidador); // Crie um FileInfo para o caminho do arquivo

                if (fileInfo.Exists)
                {
                    dataUltimaAlteracao = fileInfo.LastWriteTime;
                    this.Text = Browser.CQ() + dataUltimaAlteracao.ToString(Browser.aC());
                }
            }
            catch (Exception)
            {
                // Lidar com exceções caso ocorra algum erro na leitura do arquivo
            }
        }

        /// <summary>
        /// Compares the version stored in the database with versao_do_sistema. If the stored one is
        /// later, it downloads the new files into the base directory, starts the program named by
        /// Browser.Cr(), and closes this window without the exit prompt. Every failure ends the
        /// method quietly.
        /// </summary>
        public void VerificarVersao()
        {

            try
            {
                DateTime ultimatualizacao = DateTime.Now;

                DateTime versaoatual = DateTime.Now;


                string ultimaatualizacao;
                try
                {
                    // If the query or its date conversion fails, the method returns without
                    // checking anything else. Startup then continues on the current build.
                    ultimaatualizacao = acesso.ConsultarVersaoDoArquivo();
                    ultimatualizacao = Convert.ToDateTime(ultimaatualizacao);
                }
                catch (Exception)
                {
                    return;
                }
                versaoatual = Convert.ToDateTime(versao_do_sistema);

                string executablePath = AppDomain.CurrentDomain.BaseDirectory.ToString();

                // Equal dates count as up to date. Only a strictly later stored date triggers the
                // update.
                if (ultimatualizacao > versaoatual)
                {
                    string diretorioAtual = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
                    // The update is skipped when the base directory path contains either
                    // Browser.Cq() or Browser.CR(). This keeps some install locations from
                    // replacing themselves.
                    if (!diretorioAtual.Contains(Browser.Cq()) && !diretorioAtual.Contains(Browser.CR()))
                    {
                        acesso.DownloadFileFromDatabase(diretorioAtual);
                        // The flag is set before Close so FrmPrincipal_FormClosing does not ask
                        // for confirmation while the started process takes over.
                        Desejasairdosistema = Browser.CP();
                        Process.Start(executablePath + Browser.Cr());
                        this.Hide();
                        this.Close();
                        this.Close();
                    }

                }

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Finds the window that matches the clicked entry by rebuilding each label the same way
        /// leerJanela did. This only works if Application.OpenForms has the same order as when the
        /// list was built.
        /// </summary>
        private void Janelasabriras_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Numbering starts at 1 and skips this main window, the same as in leerJanela. For
                // example, the second child gets the label 2 followed by Browser.aD() and its
                // title.
                int cont = 1;
                foreach (Form f in Application.OpenForms)
                {
                    string verificar = f.GetType().Name;
                    if (verificar != Browser.bt())
                    {

                        string label = cont++ + Browser.aD() + f.Text;

                        if (label == e.ClickedItem.Text)
                        {
                            // A minimized window would get focus but stay hidden, so it is
                            // restored first.
                            if (f.WindowState == FormWindowState.Minimized)
                            {
                                f.WindowState = FormWindowState.Normal; // Restaura se estiver minimizado
                            }
                            f.Focus(); // Coloca o formulário em foco
                        }
                    }


                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Wired to MouseLeave on the window list menu. Leaving the menu rebuilds the list, so the
        /// next hover shows current titles.
        /// </summary>
        private void KeyPress_Escape(object sender, EventArgs e)
        {
            this.leerJanela();
        }
        /// <summary>
        /// Rebuilds the window list from scratch. The first entry, with text Browser.E(), matches
        /// no window label. Each open form whose type name differs from Browser.bt() gets a
        /// numbered entry.
        /// </summary>
        private void leerJanela()
        {

            Janelasabriras.DropDownItems.Clear();


            Janelasabriras.DropDownItems.Add(Browser.E());
            int cont = 1;
            foreach (Form f in Application.OpenForms)
            {
                string verificar = f.GetType().Name;
                if (verificar != Browser.bt())
                {
                    Janelasabriras.DropDownItems.Add(cont++ + Browser.aD() + f.Text);
                }

            }

        }

        /// <summary>
        /// Opens the dropdown on hover, so no click is needed to see the list.
        /// </summary>
        private void JanelasAbertas_MouseHover(object sender, EventArgs e)
        {
            Janelasabriras.ShowDropDown();
        }
        /// <summary>
        /// Opens the form reached only through the restricted tree entry that TreeViewForm shows to
        /// authorized users. Like the other launchers, each call creates a new instance.
        /// </summary>
        public void FrmCriptografiass()
        {
            LorveRen.Integrações.FrmCriptografia FRM = new LorveRen.Integrações.FrmCriptografia();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        /// <summary>
        /// Asks for confirmation here and sets the exit flag before closing. Without the flag,
        /// FrmPrincipal_FormClosing would ask the same question a second time.
        /// </summary>
        private void Sairdosistema_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Browser.CS(), Browser.Cs(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Verifica se o usuário clicou em "Sim"
            if (result == DialogResult.Yes)
            {
                // Fechar a tela principal
                Desejasairdosistema = Browser.CP();
                this.Close();
            }

        }
        /// <summary>
        /// Launcher for the assessment book form. The pattern repeats below: create a new instance,
        /// set this window as MdiParent so it opens inside the MDI area, then show it. Repeated
        /// clicks open more copies.
        /// </summary>
        public void FrmLivro_de_apuracaos()
        {
            LorveRen.Relatórios.FrmLivro_de_apuracao FRM = new LorveRen.Relatórios.FrmLivro_de_apuracao();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmConverter_XML_para_DANFEs()
        {
            LorveRen.Integrações.FrmConverter_XML_para_DANFE FRM = new LorveRen.Integrações.FrmConverter_XML_para_DANFE();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmConverter_XML_de_notas_fiscais_em_SPEDs()
        {
            LorveRen.Integrações.FrmConverter_XML_de_notas_fiscais_em_SPED FRM = new LorveRen.Integrações.FrmConverter_XML_de_notas_fiscais_em_SPED();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        public void FrmConverter_XML_para_Planilhas()
        {
            LorveRen.Integrações.FrmConverter_XML_para_Planilha FRM = new LorveRen.Integrações.FrmConverter_XML_para_Planilha();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmCadastro_de_empresass()
        {
            FrmCadastro_de_empresas FRM = new FrmCadastro_de_empresas();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        /// <summary>
        /// Wired to Click on the window list menu. It does nothing because the list is shown on
        /// hover.
        /// </summary>
        private void FrmDownloads_XML_Tecnospeed_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Wired to the Resize event. With SizeChanged and the OnResize override also calling
        /// RedimensionarPlanoDeFundo, one resize can set the layout up to three times, which has
        /// the same effect as once.
        /// </summary>
        private void FrmPrincipal_Load_1(object sender, System.EventArgs e)
        {
            RedimensionarPlanoDeFundo();
        }
        private void PlanoDeFundocomOP_SizeChanged(object sender, EventArgs e)
        {

            RedimensionarPlanoDeFundo();
        }
        /// <summary>
        /// Sets the background image to stretch only when the window is in the Normal or Maximized
        /// state. A minimized window keeps whatever layout it had.
        /// </summary>
        private void RedimensionarPlanoDeFundo()
        {

            if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
            {

                this.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            RedimensionarPlanoDeFundo();
        }
        /// <summary>
        /// Opens the same form class as FrmLivro_de_apuracaos but with the title Browser.CT(),
        /// which is also the tree entry text that leads here.
        /// </summary>
        public void FrmLivro_de_apuracaosS()
        {
            LorveRen.Relatórios.FrmLivro_de_apuracao FRM = new LorveRen.Relatórios.FrmLivro_de_apuracao();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Text = Browser.CT();
            FRM.Show();
        }
        /// <summary>
        /// Keeps a single monitoring window. An existing one, found by the name Browser.Ct(), is
        /// only told to search again when its loop is not running, and is left alone while it runs.
        /// A new one gets the monitor connection string before it is shown.
        /// </summary>
        public void AbrirTelaDeMonitoramento()
        {
            Frmmonitoramento existingForm = Application.OpenForms[Browser.Ct()] as Frmmonitoramento;

            if (existingForm != null)
            {
                if (!existingForm.IsLoopRunning)
                {
                    existingForm.Busca_automatica_XML();
                }
            }
            else
            {
                Frmmonitoramento FRM1 = new Frmmonitoramento();
                FRM1.MdiParent = this; // Definir FrmMdiParent como a janela principal
                FRM1.conexao_banco_de_dados_monitorXML = this.conexao_banco_de_dados_monitorXML;
                FRM1.Show();
                FRM1.Focus();
            }
        }
        /// <summary>
        /// Opens the general settings form and passes it the monitor connection string, which it
        /// needs before Show.
        /// </summary>
        private void monitoramentoDeArquivosxmlToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LorveRen.Configurações.FrmConfiguracaoGerais FRM1 = new LorveRen.Configurações.FrmConfiguracaoGerais();
            FRM1.MdiParent = this; // Definir FrmMdiParent como a janela principal
            FRM1.conexao_banco_de_dados_monitorXML = this.conexao_banco_de_dados_monitorXML;
            FRM1.Show();
        }
        /// <summary>
        /// Also the Tick handler of the Monitoramento_de_arquivos_XML timer, so each tick goes
        /// through AbrirTelaDeMonitoramento and does not open duplicates.
        /// </summary>
        private void lancamentoDeKitsAutomáticoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AbrirTelaDeMonitoramento();
        }

        public void FrmResgistrosSpeds()
        {
            FrmResgistrosSped FRM = new FrmResgistrosSped();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmRelatorio_de_divergenciass()
        {
            LorveRen.Integrações.FrmRelatorio_de_divergencia FRM = new LorveRen.Integrações.FrmRelatorio_de_divergencia();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        public void Frmlevantamento_de_estoque()
        {
            LorveRen.Relatorio.Frmlevantamento_de_estoque frmExecucao = new LorveRen.Relatorio.Frmlevantamento_de_estoque();
            frmExecucao.MdiParent = this; // Define a tela principal como a janela pai
            frmExecucao.Show();
        }

        public void FrmProdutos()
        {
            FrmProdutos FRM = new FrmProdutos();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmDevedorCotumazs()
        {
            LorveRen.Relatórios.FrmDevedorCotumaz FRM = new LorveRen.Relatórios.FrmDevedorCotumaz();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmOperacao_com_contribuinte_irregulars()
        {
            LorveRen.Relatórios.FrmOperacao_com_contribuinte_irregular FRM = new LorveRen.Relatórios.FrmOperacao_com_contribuinte_irregular();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        /// <summary>
        /// Cancels the close only when the flag still has its initial Browser.E() value and the
        /// user answers No. A close started by code after setting the flag to Browser.CP() passes
        /// straight through.
        /// </summary>
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Perguntar se o usuário deseja sair da Tela
            if (Desejasairdosistema == Browser.E())
            {


                DialogResult result = MessageBox.Show(Browser.CS(), Browser.Cs(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    // Se o usuário escolher "Não", cancelar o fechamento da Tela
                    e.Cancel = true;
                }
            }
        }
        public void FrmAuditor_Sped_fiscalSs()
        {
            LorveRen.Integrações.FrmAuditor_Sped_fiscal FRM = new LorveRen.Integrações.FrmAuditor_Sped_fiscal();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }


        public void FrmNotas_nao_escrituradass()
        {
            LorveRen.Integrações.FrmNotas_nao_escrituradas FRM = new LorveRen.Integrações.FrmNotas_nao_escrituradas();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        private void consultaDeUsuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FrmConsulta_de_usuarios FRM = new FrmConsulta_de_usuarios();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        /// <summary>
        /// Passes this build's version text to the upload form, so a new build can be published
        /// with a version to compare against.
        /// </summary>
        private void atualziarSw_Click_1(object sender, EventArgs e)
        {
            LorveRen.Administracao.Atualizações_do_sistema.FrmSubir_atualizacao FRM = new LorveRen.Administracao.Atualizações_do_sistema.FrmSubir_atualizacao();
            FRM.MdiParent = this;
            FRM.versao_do_sistema = versao_do_sistema;
            FRM.Show();
        }

        public void FrmCalculo_fator_Rs()
        {
            LorveRen.Integrações.FrmCalculo_fator_R FRM = new LorveRen.Integrações.FrmCalculo_fator_R();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }



        public void FrmConversors()
        {
            LorveRen.Conversor.FrmConversor FRM = new LorveRen.Conversor.FrmConversor();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmExportarPlanilha_do_SPEDs()
        {
            LorveRen.Integrações.FrmExportarPlanilha_do_SPED FRM = new LorveRen.Integrações.FrmExportarPlanilha_do_SPED();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        public void FrmEditar_Sped_Fiscals()
        {
            LorveRen.Integrações.FrmEditar_Sped_Fiscal FRM = new LorveRen.Integrações.FrmEditar_Sped_Fiscal();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();

        }

        public void FrmCadastro_de_natureza_de_operacao_CFOPss()
        {
            LorveRen.Cadastro.FrmCadastro_de_natureza_de_operacao_CFOP FRM = new LorveRen.Cadastro.FrmCadastro_de_natureza_de_operacao_CFOP();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        public void FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importars()
        {
            LorveRen.Integrações.FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar FRM = new LorveRen.Integrações.FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        private void controleDeCaptaçãoDeClientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LorveRen.Administracao.Controle_de_captacao_de_clientes.FrmControle_captacao_de_cliente FRM = new LorveRen.Administracao.Controle_de_captacao_de_clientes.FrmControle_captacao_de_cliente();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        public void FrmCadastro_de_contadors()
        {
            LorveRen.Cadastro.FrmCadastro_de_contador FRM = new LorveRen.Cadastro.FrmCadastro_de_contador();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }

        public void FrmFaturamento_de_um_periodos()
        {
            LorveRen.Relatórios.FrmFaturamento_de_um_periodo FRM = new LorveRen.Relatórios.FrmFaturamento_de_um_periodo();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmELVOTIAChecks()
        {
            LorveRen.Relatórios.FrmELVOTIACheck FRM = new LorveRen.Relatórios.FrmELVOTIACheck();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmLucro_bruto_por_produtos()
        {
            LorveRen.Relatórios.FrmLucro_bruto_por_produto FRM = new LorveRen.Relatórios.FrmLucro_bruto_por_produto();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }



        /// <summary>
        /// Deletes report files whose paths are the local path, then Browser.CW(), a number from 0
        /// to 999, then Browser.Cw(). For example, number 0 gives local + Browser.CW() + "0" +
        /// Browser.Cw(). Missing numbers are skipped. The first exception stops the loop, and later
        /// numbers are left on disk.
        /// </summary>
        public void Deletar_Arquivos_da_pasta_de_Relatórios_do_ELVOTIA()
        {

            // The double counter is only used for its text. Whole values print without decimals,
            // so the names come out as 0, 1, 2, and so on.
            double i = 0;
            string caminho = this.local + Browser.CW() + i.ToString() + Browser.Cw();
            try
            {
                for (int x = 0; x < 1000; x++)
                {
                    double numero = i++;
                    caminho = this.local + Browser.CW() + numero.ToString() + Browser.Cw();
                    if (File.Exists(caminho))
                    {// Se existir,deleta o arquivo
                        File.Delete(caminho);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public void FrmFuncoes_personalizadas()
        {
            LorveRen.Integrações.FrmFuncoes_personalizadas FRM = new LorveRen.Integrações.FrmFuncoes_personalizadas();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmLevantamento_ICMSST_SpedContribuicaos()
        {
            LorveRen.Integrações.FrmLevantamento_ICMSST_SpedContribuicao FRM = new LorveRen.Integrações.FrmLevantamento_ICMSST_SpedContribuicao();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmDOT_busca_dos_valores_pelo_o_SPEDs()
        {
            LorveRen.Integrações.FrmDOT_busca_dos_valores_pelo_o_SPED FRM = new LorveRen.Integrações.FrmDOT_busca_dos_valores_pelo_o_SPED();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmPlanilha_dos_valores_DIRBIs()
        {
            LorveRen.Integrações.FrmPlanilha_dos_valores_DIRBI FRM = new LorveRen.Integrações.FrmPlanilha_dos_valores_DIRBI();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmCadastro_de_codigo_receitas()
        {
            LorveRen.Cadastro.FrmCadastro_de_codigo_receita FRM = new LorveRen.Cadastro.FrmCadastro_de_codigo_receita();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        public void FrmControle_obrigacoes_fiscaiss()
        {
            LorveRen.Relatórios.FrmControle_obrigacoes_fiscais FRM = new LorveRen.Relatórios.FrmControle_obrigacoes_fiscais();
            FRM.MdiParent = this; // Define a tela principal como a janela pai
            FRM.Show();
        }
        /// <summary>
        /// Builds a new left panel holding a floating label and the navigation TreeView, then adds
        /// it to the form. Tree entries are told apart by their displayed text, so each child text
        /// has to be unique for the click handler below to open the right form.
        /// </summary>
        public void TreeViewForm()
        {
            string usuarioAutorizado = Browser.E();
            // Only the first comparison upper-cases the user name. The other three values must
            // match exactly, case included.
            if (usuario_logado.ToUpper() == Browser.CX() || usuario_logado == Browser.Cx() || usuario_logado == Browser.CY() || usuario_logado == Browser.Cy())
            {
                usuarioAutorizado = Browser.aN();
            }

            // Criar o Panel
            Panel pnlMenu = new Panel
            {
                Dock = DockStyle.Left,
                Width = 250
            };

            // Adicionar o Label flutuando
            Label labelMenu = new Label
            {
                Text = Browser.CZ(),
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Width = pnlMenu.Width,
                Height = 30,
                Font = new Font(Browser.Cz(), 12, FontStyle.Bold)
            };
            // Places the label 30 pixels above the panel's bottom edge. For example, a
            // 600-pixel-high panel with a 30-pixel label puts it at y = 540. The SizeChanged
            // handler repeats this after each resize.
            labelMenu.Location = new Point(0, pnlMenu.Height - labelMenu.Height - 30); // Ajuste a margem inferior conforme necessário

            pnlMenu.Controls.Add(labelMenu);

            treeView1 = new TreeView
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.None
            };

            pnlMenu.SizeChanged += (sender, e) =>
            {
                labelMenu.Location = new Point(0, pnlMenu.Height - labelMenu.Height - 30);
            };

            // Criar e configurar ImageList
            string iconPath1 = AppDomain.CurrentDomain.BaseDirectory.ToString() + Browser.cA();
            // Image.FromFile throws when either icon file is missing from the base directory, and
            // nothing here catches it.
            string iconPath2 = AppDomain.CurrentDomain.BaseDirectory.ToString() + Browser.ca();

            ImageList imageList = new ImageList();
            imageList.Images.Add(Browser.cB(), System.Drawing.Image.FromFile(iconPath1)); // Caminho para o ícone
            imageList.Images.Add(Browser.cb(), System.Drawing.Image.FromFile(iconPath2)); // Caminho para o ícone

            treeView1.ImageList = imageList;

            // Adicionar nós com seus respectivos formulários
            TreeNode node1 = new TreeNode(Browser.cC());

            // Only the "b" icon key is assigned to nodes. The image stored under Browser.cB() is
            // the list's first image, which a TreeView uses by default for nodes that have no key.
            node1.ImageKey = Browser.cb();
            node1.SelectedImageKey = Browser.cb();
            TreeNode nodeconfi = new TreeNode(Browser.cc());
            nodeconfi.ImageKey = Browser.cb();
            nodeconfi.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeconfi);

            nodeconfi.Nodes.Add(Browser.cD());
            nodeconfi.Nodes.Add(Browser.cd());
            nodeconfi.Nodes.Add(Browser.cE());
            nodeconfi.Nodes.Add(Browser.ce());

            TreeNode nodeMonitoramento = new TreeNode(Browser.cF());
            nodeMonitoramento.ImageKey = Browser.cb();
            nodeMonitoramento.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeMonitoramento);
            nodeMonitoramento.Nodes.Add(Browser.cf());
            TreeNode nodeBD = new TreeNode(Browser.cG());
            nodeBD.ImageKey = Browser.cb();
            nodeBD.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeBD);
            nodeBD.Nodes.Add(Browser.cg());
            TreeNode nodeXML = new TreeNode(Browser.cH());
            nodeXML.ImageKey = Browser.cb();
            nodeXML.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeXML);
            nodeXML.Nodes.Add(Browser.ch());
            nodeXML.Nodes.Add(Browser.cI());
            nodeXML.Nodes.Add(Browser.ci());
            nodeXML.Nodes.Add(Browser.cJ());
            nodeXML.Nodes.Add(Browser.cj());
            // Opção exibida apenas para usuários autorizados
            if (usuarioAutorizado != Browser.E())
            {
                nodeXML.Nodes.Add(Browser.cK());
            }
            nodeXML.Nodes.Add(Browser.ck());
            nodeXML.Nodes.Add(Browser.cL());
            nodeXML.Nodes.Add(Browser.cl());
            nodeXML.Nodes.Add(Browser.cM());
            nodeXML.Nodes.Add(Browser.cm());
            nodeXML.Nodes.Add(Browser.cN());
            nodeXML.Nodes.Add(Browser.cn());
            nodeXML.Nodes.Add(Browser.cO());
            nodeXML.Nodes.Add(Browser.co());
            nodeXML.Nodes.Add(Browser.cP());
            TreeNode nodeSPED = new TreeNode(Browser.cp());
            nodeSPED.ImageKey = Browser.cb();
            nodeSPED.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeSPED);
            nodeSPED.Nodes.Add(Browser.cQ());
            nodeSPED.Nodes.Add(Browser.CT());
            nodeSPED.Nodes.Add(Browser.cq());
            nodeSPED.Nodes.Add(Browser.cR());
            nodeSPED.Nodes.Add(Browser.cr());
            nodeSPED.Nodes.Add(Browser.cS());
            nodeSPED.Nodes.Add(Browser.cs());
            nodeSPED.Nodes.Add(Browser.cT());

            TreeNode nodeContabilidade = new TreeNode(Browser.ct());
            nodeContabilidade.ImageKey = Browser.cb();
            nodeContabilidade.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeContabilidade);

            nodeContabilidade.Nodes.Add(Browser.cU());

            TreeNode nodeutilidades = new TreeNode(Browser.cu());
            nodeutilidades.ImageKey = Browser.cb();
            nodeutilidades.SelectedImageKey = Browser.cb();
            node1.Nodes.Add(nodeutilidades);

            nodeutilidades.Nodes.Add(Browser.cV());
            // Adicionar o nó principal ao TreeView
            treeView1.Nodes.Add(node1);

            // Expandir todos os nós
            treeView1.ExpandAll();

            // Eventos
            treeView1.NodeMouseClick += (sender, e) =>
            {
                // The root node works as a toggle. A 250-pixel panel shrinks to 20, and at 20 it
                // grows back to 250 and re-expands every branch. Collapsing also re-centers all
                // other open forms.
                if (e.Node.Text == Browser.cC())// ocultar menu
                {
                    if (pnlMenu.Width == 20)
                    {
                        pnlMenu.Width = 250;
                        treeView1.ExpandAll();
                    }
                    else
                    {
                        pnlMenu.Width = 20;

                        CentralizarFormularios();
                    }
                }

                // Each test compares the clicked node's text with one entry's text and runs that
                // entry's launcher. Branch nodes match none of these tests, so clicking them only
                // expands or collapses.
                if (e.Node.Text == Browser.cD())
                    FrmCadastro_de_empresass();
                if (e.Node.Text == Browser.cd())
                    FrmCadastro_de_natureza_de_operacao_CFOPss();
                if (e.Node.Text == Browser.cE())
                    FrmCadastro_de_contadors();
                if (e.Node.Text == Browser.ce())
                    FrmCadastro_de_codigo_receitas();
                if (e.Node.Text == Browser.cf())
                    AbrirTelaDeMonitoramento();
                if (e.Node.Text == Browser.cg())
                    FrmProdutos();
                if (e.Node.Text == Browser.ch())
                    FrmNotas_nao_escrituradass();
                if (e.Node.Text == Browser.ci())
                    FrmRelatorio_de_divergenciass();
                if (e.Node.Text == Browser.cJ())
                    FrmResgistrosSpeds();
                if (e.Node.Text == Browser.cj())
                    FrmAuditor_Sped_fiscalSs();
                if (e.Node.Text == Browser.cK())
                    FrmCriptografiass();
                if (e.Node.Text == Browser.ck())
                    FrmConverter_XML_para_DANFEs();
                if (e.Node.Text == Browser.cL())
                    FrmConverter_XML_de_notas_fiscais_em_SPEDs();
                if (e.Node.Text == Browser.cI())
                    FrmConverter_XML_para_Planilhas();
                if (e.Node.Text == Browser.cl())
                    FrmCalculo_fator_Rs();
                if (e.Node.Text == Browser.cM())
                    FrmExportarPlanilha_do_SPEDs();
                if (e.Node.Text == Browser.cm())
                    FrmEditar_Sped_Fiscals();
                if (e.Node.Text == Browser.cN())
                    FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importars();
                if (e.Node.Text == Browser.cn())
                    FrmLevantamento_ICMSST_SpedContribuicaos();
                if (e.Node.Text == Browser.cO())
                    FrmFuncoes_personalizadas();
                if (e.Node.Text == Browser.co())
                    FrmDOT_busca_dos_valores_pelo_o_SPEDs();
                if (e.Node.Text == Browser.cP())
                    FrmPlanilha_dos_valores_DIRBIs();
                if (e.Node.Text == Browser.cQ())
                    FrmLivro_de_apuracaos();
                if (e.Node.Text == Browser.CT())
                    FrmLivro_de_apuracaosS();
                if (e.Node.Text == Browser.cq())
                    FrmDevedorCotumazs();
                if (e.Node.Text == Browser.cR())
                    FrmOperacao_com_contribuinte_irregulars();
                if (e.Node.Text == Browser.cr())
                    FrmFaturamento_de_um_periodos();
                if (e.Node.Text == Browser.cS())
                    FrmELVOTIAChecks();
                if (e.Node.Text == Browser.cs())
                    FrmLucro_bruto_por_produtos();
                if (e.Node.Text == Browser.cT())
                    FrmControle_obrigacoes_fiscaiss();
                if (e.Node.Text == Browser.cU())
                    FrmConversors();
                if (e.Node.Text == Browser.cV())
                    Frmlevantamento_de_estoque();
            };

            // Adicionar o TreeView ao Panel
            pnlMenu.Controls.Add(treeView1);

            // Adicionar o Panel ao formulário
            this.Controls.Add(pnlMenu);
        }
        /// <summary>
        /// Centers every other open form on the window's client area. For example, a
        /// 1308-pixel-wide client area and an 800-pixel form give x = (1308 - 800) / 2 = 254, which
        /// PointToScreen then converts to screen coordinates.
        /// </summary>
        public void CentralizarFormularios()
        {
            Rectangle clientRectangle = this.ClientRectangle;
            int xx = 0;
            foreach (Control control in this.Controls)
            {
                // Finds the width of the first left-docked panel and stops there. The value stored
                // in xx does not enter the position computed below.
                if (control is Panel && control.Dock == DockStyle.Left)

                {
                    xx = control.Width;
                    break;
                }
            }
            foreach (Form form in Application.OpenForms)
            {
                if (form != this) // Certifique-se de não modificar o próprio formulário principal
                {
                    int x = (this.ClientRectangle.Width - form.Width) / 2;
                    int y = (clientRectangle.Height - form.Height) / 2;
                    form.Location = this.PointToScreen(new Point(x, y));
                }
            }
        }
        /// <summary>
        /// Centers each MDI child in the client area left of the side panel. For example, a
        /// 250-pixel panel and a 1308-pixel client area give a region from X 250 with width 1058,
        /// and an 800-pixel child then gets x = 250 + (1058 - 800) / 2 = 379.
        /// </summary>
        public void Form_principal_posicao()
        {
            Rectangle clientRectangle = this.ClientRectangle;
            int x1 = 0;
            foreach (Control control in this.Controls)
            {
                if (control is Panel && control.Dock == DockStyle.Left)
                {
                    x1 = control.Width;
                    break;
                }
            }
            // Ajustar a área de trabalho para considerar o painel lateral
            clientRectangle.X += x1; // Move o retângulo para excluir o painel lateral
            // The panel's width is removed from the usable width. Centering on the full width
            // would put children partly behind the panel.
            clientRectangle.Width -= x1; // Reduz a largura para ajustar ao layout

            // Iterar sobre todos os formulários abertos no MDI
            foreach (Form childForm in this.MdiChildren)
            {
                // Evitar mover o formulário principal novamente
                if (childForm != this)
                {

                    int x = clientRectangle.X + (clientRectangle.Width - childForm.Width) / 2;
                    int y = clientRectangle.Y + (clientRectangle.Height - childForm.Height) / 2;

                    childForm.Location = new System.Drawing.Point(x, y);
                }
            }
        }

        /// <summary>
        /// UseShellExecute lets the operating system pick the handler for the Browser.cv() address.
        /// If the launch fails, the user sees the exception message instead of a crash.
        /// </summary>
        private void acessarPaginaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Paginainternet = Browser.cv();
            try
            {
                ProcessStartInfo buscarservidor = new ProcessStartInfo
                {
                    FileName = Paginainternet,
                    UseShellExecute = true
                };
                Process.Start(buscarservidor);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Browser.cW() + ex.Message, Browser.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the external SPED tables. Each entry whose table name contains Browser.cw() is
        /// inserted as a revenue code, with code COD_AJUR, description DESC_AJUR, due date
        /// Browser.E() and state Browser.cX(). It runs on every startup path.
        /// </summary>
        public void Cadastrar_Codigo_de_Receita_banco()
        {
            leitura_Interna.Leitura_TabelasExternasSped();
            foreach (var Codigos in leitura_Interna.lista_leitura_tabelas_externas)
            {
                if (Codigos.Nome_tabela.Contains(Browser.cw()))
                {
                    acesso.Inserir_CodigoDeReceita(new Acesso_dados.CodigoDeReceita() { Codigo = Codigos.COD_AJUR, Descricao = Codigos.DESC_AJUR, Vencimento = Browser.E(), Uf = Browser.cX() }, Browser.bt());

                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the XML monitoring timer.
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
        /// Builds the menu strip: settings with the administration submenu, internet page, open
        /// windows, exit, and the competence item. It also wires their handlers. The timer interval
        /// of 4800000 ms is 80 minutes, and each tick opens or resumes monitoring. The window is an
        /// MDI container that starts maximized, and its Name is Browser.bt(), which the OpenForms
        /// lookups depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPrincipal));
            this.menuStrip1 = new MenuStrip();
            this.menuConfigurações = new ToolStripMenuItem();
            this.monitoramentoDeArquivosxmlToolStripMenuItem1 = new ToolStripMenuItem();
            this.menuadministração = new ToolStripMenuItem();
            this.consultaDeUsuariosToolStripMenuItem = new ToolStripMenuItem();
            this.atualziarSw = new ToolStripMenuItem();
            this.controleDeCaptaçãoDeClientesToolStripMenuItem = new ToolStripMenuItem();
            this.menuPaginaInternet = new ToolStripMenuItem();
            this.acessarPaginaToolStripMenuItem = new ToolStripMenuItem();
            this.Janelasabriras = new ToolStripMenuItem();
            this.janelaVaziaToolStripMenuItem = new ToolStripMenuItem();
            this.menuSair = new ToolStripMenuItem();
            this.Monitoramento_de_arquivos_XML = new System.Windows.Forms.Timer(this.components);
            this.toolStripTextBoxMenu_competencia_sistema = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new Font(Browser.cx(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.menuConfigurações,
            this.menuPaginaInternet,
            this.Janelasabriras,
            this.menuSair,
            this.toolStripTextBoxMenu_competencia_sistema});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = Browser.cY();
            this.menuStrip1.Padding = new Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new Size(1308, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = Browser.cY();
            // 
            // menuConfigurações
            // 
            this.menuConfigurações.DropDownItems.AddRange(new ToolStripItem[] {
            this.monitoramentoDeArquivosxmlToolStripMenuItem1,
            this.menuadministração});
            this.menuConfigurações.ForeColor = SystemColors.ControlText;
            this.menuConfigurações.Name = Browser.cy();
            this.menuConfigurações.Size = new Size(104, 21);
            this.menuConfigurações.Text = Browser.cZ();
            // 
            // monitoramentoDeArquivosxmlToolStripMenuItem1
            // 
            this.monitoramentoDeArquivosxmlToolStripMenuItem1.Name = Browser.cz();
            this.monitoramentoDeArquivosxmlToolStripMenuItem1.Size = new Size(159, 22);
            this.monitoramentoDeArquivosxmlToolStripMenuItem1.Text = Browser.DA();
            this.monitoramentoDeArquivosxmlToolStripMenuItem1.Click += new EventHandler(this.monitoramentoDeArquivosxmlToolStripMenuItem1_Click);
            // 
            // menuadministração
            // 
            this.menuadministração.DropDownItems.AddRange(new ToolStripItem[] {
            this.consultaDeUsuariosToolStripMenuItem,
            this.atualziarSw,
            this.controleDeCaptaçãoDeClientesToolStripMenuItem});
            this.menuadministração.Name = Browser.Da();
            this.menuadministração.Size = new Size(159, 22);
            this.menuadministração.Text = Browser.DB();
            // 
            // consultaDeUsuariosToolStripMenuItem
            // 
            this.consultaDeUsuariosToolStripMenuItem.Name = Browser.Db();
            this.consultaDeUsuariosToolStripMenuItem.Size = new Size(268, 22);
            this.consultaDeUsuariosToolStripMenuItem.Text = Browser.DC();
            this.consultaDeUsuariosToolStripMenuItem.Click += new EventHandler(this.consultaDeUsuariosToolStripMenuItem_Click);
            // 
            // atualziarSw
            // 
            this.atualziarSw.Name = Browser.Dc();
            this.atualziarSw.Size = new Size(268, 22);
            this.atualziarSw.Text = Browser.DD();
            this.atualziarSw.Click += new EventHandler(this.atualziarSw_Click_1);
            // 
            // controleDeCaptaçãoDeClientesToolStripMenuItem
            // 
            this.controleDeCaptaçãoDeClientesToolStripMenuItem.Name = Browser.Dd();
            this.controleDeCaptaçãoDeClientesToolStripMenuItem.Size = new Size(268, 22);
            this.controleDeCaptaçãoDeClientesToolStripMenuItem.Text = Browser.DE();
            this.controleDeCaptaçãoDeClientesToolStripMenuItem.Click += new EventHandler(this.controleDeCaptaçãoDeClientesToolStripMenuItem_Click);
            // 
            // menuPaginaInternet
            // 
            this.menuPaginaInternet.DropDownItems.AddRange(new ToolStripItem[] {
            this.acessarPaginaToolStripMenuItem});
            this.menuPaginaInternet.Name = Browser.De();
            this.menuPaginaInternet.Size = new Size(151, 21);
            this.menuPaginaInternet.Text = Browser.DF();
            // 
            // acessarPaginaToolStripMenuItem
            // 
            this.acessarPaginaToolStripMenuItem.Name = Browser.Df();
            this.acessarPaginaToolStripMenuItem.Size = new Size(159, 22);
            this.acessarPaginaToolStripMenuItem.Text = Browser.DG();
            this.acessarPaginaToolStripMenuItem.Click += new EventHandler(this.acessarPaginaToolStripMenuItem_Click);
            // 
            // Janelasabriras
            // 
            this.Janelasabriras.DropDownItems.AddRange(new ToolStripItem[] {
            this.janelaVaziaToolStripMenuItem});
            this.Janelasabriras.Name = Browser.Dg();
            this.Janelasabriras.Size = new Size(62, 21);
            this.Janelasabriras.Text = Browser.DH();
            this.Janelasabriras.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.Janelasabriras_DropDownItemClicked);
            this.Janelasabriras.Click += new EventHandler(this.FrmDownloads_XML_Tecnospeed_Load);
            this.Janelasabriras.MouseLeave += new EventHandler(this.KeyPress_Escape);
            this.Janelasabriras.MouseHover += new EventHandler(this.JanelasAbertas_MouseHover);
            // 
            // janelaVaziaToolStripMenuItem
            // 
            this.janelaVaziaToolStripMenuItem.Name = Browser.Dh();
            this.janelaVaziaToolStripMenuItem.Size = new Size(180, 22);
            this.janelaVaziaToolStripMenuItem.Text = Browser.aD();
            // 
            // menuSair
            // 
            this.menuSair.ForeColor = SystemColors.MenuText;
            this.menuSair.Name = Browser.DI();
            this.menuSair.Size = new Size(42, 21);
            this.menuSair.Text = Browser.Di();
            this.menuSair.Click += new EventHandler(this.Sairdosistema_Click);
            // 
            // Monitoramento_de_arquivos_XML
            // 
            this.Monitoramento_de_arquivos_XML.Interval = 4800000;
            this.Monitoramento_de_arquivos_XML.Tick += new EventHandler(this.lancamentoDeKitsAutomáticoToolStripMenuItem_Click);
            // 
            // toolStripTextBoxMenu_competencia_sistema
            // 
            this.toolStripTextBoxMenu_competencia_sistema.Name = Browser.DJ();
            this.toolStripTextBoxMenu_competencia_sistema.Size = new Size(25, 21);
            this.toolStripTextBoxMenu_competencia_sistema.Text = Browser.CF();
            this.toolStripTextBoxMenu_competencia_sistema.Click += new EventHandler(this.Acessar_base_de_dados_Click);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1308, 729);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((Icon)(resources.GetObject(Browser.M())));
            this.IsMdiContainer = true;
            this.Name = Browser.bt();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.Load += new EventHandler(this.FrmPrincipal_Load);
            this.SizeChanged += new EventHandler(this.PlanoDeFundocomOP_SizeChanged);
            this.Resize += new EventHandler(this.FrmPrincipal_Load_1);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
