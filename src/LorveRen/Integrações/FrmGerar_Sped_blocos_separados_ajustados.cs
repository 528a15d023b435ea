using App.Resources;
using LorveRen.W_classes;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using TextBox = System.Windows.Forms.TextBox;

namespace LorveRen.Integrações
{
    public partial class FrmGerar_Sped_blocos_separados_ajustados : Form
    {
        #region variavel
        Acesso_dados ad = new Acesso_dados();
        public string local = "";

        public string Tipo_do_documento_gerar = "";

        public string Tipo = "";
        #endregion

        #region evento
        // Construtor
        public FrmGerar_Sped_blocos_separados_ajustados()
        {
            InitializeComponent(); // Inicializa os componentes visuais definidos no Designer
        }

        // Evento chamado quando o formulário é carregado (Load)
        private void FrmGerar_nota_das_maquinas_registradoras_Load(object sender, EventArgs e)
        {
            // Inicializa o valor de 'local' com a pasta de dados da aplicação
            WorkspaceInitializer workspace = new WorkspaceInitializer();
            // The output files are written to this folder.
            local = workspace.ResolveDataPath();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            var senha_original = ad.EncryptString("XXXX");
            txt_sped.Text = "";//zerar textbox
            // Inicializa o OpenFileDialog antes de utilizá-lo
            this.openFileDialog2.Multiselect = false; // Não permitir múltiplos arquivos
            this.openFileDialog2.Title = "Selecione o SPED Fiscal"; // Título do diálogo
            this.openFileDialog2.CheckFileExists = true; // Verificar se o arquivo existe
            this.openFileDialog2.CheckPathExists = true; // Verificar se o caminho existe
            this.openFileDialog2.FilterIndex = 2; // Índice do filtro (indicado para arquivos de texto)
            this.openFileDialog2.RestoreDirectory = true; // Restaurar o diretório inicial após fechar o diálogo
            this.openFileDialog2.ReadOnlyChecked = true; // Verificar se é somente leitura
            this.openFileDialog2.ShowReadOnly = true; // Mostrar a opção "Somente leitura"

            // Abertura do OpenFileDialog para seleção de arquivo
            DialogResult result = this.openFileDialog2.ShowDialog();

            // Se o resultado da caixa de diálogo for OK
            if (result == DialogResult.OK)
            {
                // Itera sobre os arquivos selecionados e adiciona os nomes dos arquivos ao campo txt_sped
                foreach (String file in this.openFileDialog2.FileNames)
                {
                    // Multiselect is off, so at most one name is appended.
                    txt_sped.Text += file;
                }
            }

            // Verifica a senha e ajusta o campo txt_sped para mascarar
            if (senha_original != "XXXX")
            {
                txt_sped.PasswordChar = '*'; // Configura o campo txt_sped para mostrar asteriscos
            }
        }

        public void listar_arquivos_sped()
        {
            #region TELA INFORMATIVA
            FrmInformacoes xzy = new FrmInformacoes();
            xzy.MdiParent = this.MdiParent;//tela principal
            xzy.Text = "AGUARDE";
            xzy.Show();
            // Lets the wait form paint before the synchronous processing blocks the UI thread.
            Application.DoEvents();
            #endregion

            // The same text box holds either a folder or a file path, and a folder is checked
            // first. If neither exists, no file is processed.
            string caminho_recebido = txt_sped.Text;

            // percorre a pasta selecionada
            if (Directory.Exists(caminho_recebido))
            {
                DirectoryInfo di = new DirectoryInfo(caminho_recebido);
                // Includes subfolders. Each .txt file gets its own output file.
                FileInfo[] Arquivo = di.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file in Arquivo)
                {
                    // Processa cada arquivo encontrado
                    ImportacaoSpedFiscal(file.FullName);
                }

            }
            else if (File.Exists(caminho_recebido))
            {
                ImportacaoSpedFiscal(caminho_recebido);
            }
            #region FECHAR TELA INFORMATIVA
            // Closes the wait form by name once all files are done.
            var frm = Application.OpenForms["FrmInformacoes"] as FrmInformacoes;
            if (frm != null)
            {
                frm.Close();
                frm = null;
            }
            #endregion
        }

        private void button1_Click(object sender, EventArgs e)
        {
            listar_arquivos_sped();
        }
        #endregion
        public void ImportacaoSpedFiscal(string caminho)
        {
            //ler arquivo
            Application.DoEvents();


            // Read again for every file, so all files in one run use the same filter.
            Tipo_do_documento_gerar = cbxTipoDoDocumento.Text;

            Tipo = cbx_tipo.Text;
            // Only the two exact combo texts are mapped. Any other text, including empty, is
            // compared against field 2 as typed.
            if (Tipo == "Regime Não Cumulativo") { Tipo = "UTILIZADOS"; }
            if (Tipo == "Regime Cumulativo") { Tipo = "EMITIDOS"; }




            // The list is cleared at the start of each file, so nothing carries over between
            // files.
            ad.lista_Bloco0150_F.Clear();

            string filePath = caminho;

            if (File.Exists(filePath))
            {

                try
                {
                    // Ler todas as linhas
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        string linha;

                        string exibirBloco = "";
                        DateTime dataInicial = DateTime.Now;
                        DateTime dataFinal = DateTime.Now;

                        // Criar um arquivo para salvar o resultado
                        string carimbo = DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss");
                        string destino = local + @"\" + "SEPARADO " + carimbo + ".txt";
                        int sequencia = 1;
                        while (File.Exists(destino))
                        {
                            destino = local + @"\" + "SEPARADO " + carimbo + " (" + sequencia++ + ").txt";
                        }
                        using (StreamWriter writer = new StreamWriter(destino, true, Encoding.Default))
                        {
                            #region  LÊ CADA LINHA DO SPED FISCAL 
                            while ((linha = reader.ReadLine()) != null)
                            {

                                // Processa a linha com base no delimitador '|'
                                string[] campos = linha.Split('|');

                                // Lines that split into fewer than four fields are never written.
                                // "|C190|x|" splits into "", "C190", "x", "" and passes, while
                                // "|A|" does not.
                                if (campos.Length >= 4)
                                {
                                    // Records begin with '|', so field 0 is empty and the record
                                    // code is field 1.
                                    string registro = campos[1]; // Identificar o registro

                                    #region controle de datas
                                    // Verificar se é um registro válido para extrair datas
                                    if (registro == "0000")
                                    {
                                        try
                                        {
                                            dataInicial = DateTime.ParseExact(campos[4], "ddMMyyyy", null); // Extrair DT_INI
                                        }
                                        catch (Exception)
                                        {
                                            // A 0000 whose field 4 is not ddMMyyyy stops reading
                                            // this file. Lines already written stay in the output.
                                            break;

                                        }
                                    }
                                    #endregion

                                    #region BLOCO REQUERIDOS C100,C197,C590,D100,C195,H010,0190,0200

                                    //REQUERIDO ESTA NO NIVEL 2 //SE FOR C100, C197, C590 OU D100==========V
                                    if (registro == "C100" || registro == "C197" || registro == "C590" || registro == "D100")
                                    {
                                        // Field 5 must equal the chosen model and field 2 the
                                        // mapped Tipo. A parent with fewer than six fields throws,
                                        // and the catch below then ends this file.
                                        if (campos[5] == Tipo_do_documento_gerar && campos[2] == Tipo)
                                        {
                                            // The flag persists until the next C100, C197, C590 or
                                            // D100, so the C195, H010, 0190 and 0200 lines that
                                            // follow are kept or dropped with that parent. Lines
                                            // of these types seen before any parent are dropped,
                                            // because the flag starts empty.
                                            exibirBloco = "true";
                                        }
                                        else
                                        {
                                            exibirBloco = "";
                                        }
                                    }
                                    //REQUERIDO ESTA NO NIVEL 2 //==============A

                                    //EXIBIR BLOCO SE FOR TRUE de acordo com o seletor
                                    if (registro == "C100" || registro == "C195" || registro == "C197" || registro == "H010" || registro == "D100" || registro == "0190" || registro == "C590" || registro == "0200")
                                    {
                                        if (exibirBloco != "")
                                        {

                                            if (registro == "C100")
                                            {
                                                // Every kept C100 gets "UTILIZADOS" in field 13
                                                // whichever regime was chosen. A C100 with fewer
                                                // than fourteen fields throws here.
                                                campos[13] = "UTILIZADOS";
                                                linha = string.Join("|", campos);
                                            }

                                            writer.WriteLine(linha);


                                        }
                                    }
                                    else
                                    {
                                        //se nao for nenhum registro acima entao simplesmente adiciona, exceto C190
                                        if (registro != "C190")
                                        {
                                            writer.WriteLine(linha);
                                        }
                                    }
                                    #endregion

                                }
                            }
                            writer.Close();
                            #endregion
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown for this file only. When a folder was chosen, the loop
                    // then continues with the next file.
                    string mensagem;
                    mensagem = "Não foi possível efetuar esta tarefa.\n\n";
                    mensagem = mensagem + "Erro: " + ex.Message + "\nStackTrace: " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Salvar", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                MessageBox.Show("Arquivo " + filePath + " não existe. Por favor, selecione o arquivo válido.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }
    }

}
