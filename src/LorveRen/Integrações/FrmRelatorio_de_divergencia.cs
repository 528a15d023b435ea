using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO.Compression;

namespace LorveRen.Integrações
{
    public partial class FrmRelatorio_de_divergencia : Form
    {

        public string conexao_banco_de_dados = string.Empty;
        public string local = string.Empty;
        LorveRen.W_classes.Acesso_dados _seguranca = new LorveRen.W_classes.Acesso_dados();
        #region sped_fiscal 
        string sped_fiscal_data_inicio = string.Empty;
        string sped_fiscal_data_fim = string.Empty;
        string sped_fiscal_cpf = string.Empty;
        string sped_fiscal_cnpj = string.Empty;
        #endregion
        public class SpedFiscal
        {
            public DateTime  DataEntrada { get; set; }

            public Int64 Numero { get; set; }
            public Int64 entrada_saida { get; set; }
            public string  Chava_NFe { get; set; }
        }
        List<SpedFiscal> spedFiscal = new List<SpedFiscal>();
        public class XMLlidos
        {
            public string chave { get; set; }
            public string caminho { get; set; }
           
        }
        List<XMLlidos> xmLlidos = new List<XMLlidos>();
        public class Xmlfaltante
        {
            public Int64 Numero { get; set; }
            public DateTime Ent_Sai { get; set; }
            public string Chave_NFe { get; set; }
        }
        List<Xmlfaltante> xmlFaltantes = new List<Xmlfaltante>();
        #region sintegra
        string sintegra_Data_inicio = string.Empty;
        string sintegra_Data_fim = string.Empty;
        string sintegra_cnpj = string.Empty;
        string sintegra_IE = string.Empty;
        #endregion
        public int quantidade_de_xml_encontrado_no_ELVOTIA = 0;

        public FrmRelatorio_de_divergencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The local export folder comes from WorkspaceInitializer.ResolveDataPath(), and the DAT export path is built by
        /// appending a file name to it.
        /// </summary>
        private void FrmRelatorio_Dados_Cadastrais_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer encryptador = new App.Resources.WorkspaceInitializer();
            local = encryptador.ResolveDataPath();
        }

        private void visualizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string SPEDFISCAL = string.Empty;
            string SINTEGRA = string.Empty;
            FrmVisualizar_relatorio_de_erros visualizar = new FrmVisualizar_relatorio_de_erros();
            visualizar.MdiParent = this.MdiParent;
            // When both SPED files are chosen, the client file (sintegra_SPEDFISCAL) wins because
            // it is assigned last. The same applies to the SINTEGRA pair.
            if (sped_file.Text != string.Empty)
            {
                SPEDFISCAL = sped_file.Text;
            }
            if (sintegra_SPEDFISCAL.Text != string.Empty)
            {
                SPEDFISCAL = sintegra_SPEDFISCAL.Text;
            }
            if (sintegra_PASTA.Text != string.Empty)
            {
                SINTEGRA = sintegra_PASTA.Text;
            }
            if (SIntegraCliente.Text != string.Empty)
            {
                SINTEGRA = SIntegraCliente.Text;
            }
            visualizar.local = local;
            visualizar.Text = "Relatório de divergência SPED Fiscal";
            visualizar.gerar_relatorio_sintegraDFGxSpedFiscal(SPEDFISCAL, SINTEGRA);
            visualizar.Show();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (sped_file.Text == string.Empty)
            {
                MessageBox.Show("Selecione o SPED Fiscal para Exportar!", translation.Title_atention);

            }
            if (xml_file.Text == string.Empty)
            {
                MessageBox.Show("Selecione a pasta ONDE os XMLs estão para exportar!", translation.Title_atention);
            }
            if (sped_file.Text != string.Empty && xml_file.Text != string.Empty)
            {
                FrmConverter_XML_para_DANFE escolha = new FrmConverter_XML_para_DANFE();
                escolha.MdiParent = this.MdiParent;
                escolha.Show();
                escolha.Leitura_dos_arquivos(xml_file.Text);
                // Looks up the first open form with that name and closes it right after
                // Leitura_dos_arquivos returns. The window exists only for the duration of that
                // call.
                FrmConverter_XML_para_DANFE fechar = Application.OpenForms["FrmConverter_XML_para_DANFE"] as FrmConverter_XML_para_DANFE;
                if (fechar != null)
                {
                    fechar.Close();
                }
            }

        }

        private void exportarXMLFaltanteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xml_file.Text == string.Empty)
            {
                MessageBox.Show("Selecione a pasta ONDE os XMLs estão para exportar!", translation.Title_atention);
            }
            if (xml_file.Text != string.Empty)
            {
                FrmConverter_XML_para_DANFE escolha = new FrmConverter_XML_para_DANFE();
                escolha.MdiParent = this.MdiParent;
                escolha.Show();
                escolha.Leitura_dos_arquivos(xml_file.Text);
                FrmConverter_XML_para_DANFE fechar = Application.OpenForms["FrmConverter_XML_para_DANFE"] as FrmConverter_XML_para_DANFE;
                if (fechar != null)
                {
                    fechar.Close();
                }
            }
        }

        private void exportarXMLFaltanteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (sintegra_PASTA.Text == string.Empty)
            {
                MessageBox.Show("Selecione a pasta ONDE os XMLs estão para exportar!", translation.Title_atention);
            }
            if (sintegra_PASTA.Text != string.Empty)
            {
                ImportacaoSintegra2();
                MessageBox.Show("Arquivo DAT exportado com sucesso!", translation.Title_atention);
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// Only turns menu items on. Items are turned off individually in the file-selection
        /// handlers, not here. DoEvents repaints the menu immediately.
        /// </summary>
        public void Verificar()
        {
            if ((sintegra_SPEDFISCAL.Text != string.Empty || sped_file.Text != string.Empty) && xml_file.Text != string.Empty)
            {
                exportarXMLFaltanteToolStripMenuItem.Enabled = true;
            }
            if (xml_file.Text != string.Empty)
            {
                exportarXMLFaltanteToolStripMenuItem2.Enabled = true;
            }
            if ((sintegra_SPEDFISCAL.Text != string.Empty || sped_file.Text != string.Empty) && (SIntegraCliente.Text != string.Empty || sintegra_PASTA.Text != string.Empty))
            {
                visualizarToolStripMenuItem.Enabled = true;
            }
            if (SIntegraCliente.Text != string.Empty || sintegra_PASTA.Text != string.Empty)
            {
                exportarEmPdfToolStripMenuItem.Enabled = true;
            }
            if (SIntegraCliente.Text != string.Empty && sintegra_PASTA.Text != string.Empty)
            {
                exportarArquivoDATToolStripMenuItem.Enabled = true;
            }
            if (sped_file.Text != string.Empty && sintegra_SPEDFISCAL.Text != string.Empty)
            {
                excluirPlanilhaSPEDFISCALToolStripMenuItem.Enabled = true;
            }
            Application.DoEvents();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            spedFiscal4.Text = string.Empty;
            lb_data_fim_2.Text = string.Empty;
            lb_data_inicio_2.Text = string.Empty;
            sped_file.Text = string.Empty;
            progressBar1.Value = 0;
            sped_file.Text = string.Empty;
            openFileDialog1.Multiselect=false;
            openFileDialog1.Title = "Selecionar arquivo!";
            openFileDialog1.Filter = "Arquivo EFD|*.txt";
            openFileDialog1.RestoreDirectory = true;
            DialogResult resultado = openFileDialog1.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                // Multiselect is false, so this appends at most one path to the cleared box.
                foreach (string filename in openFileDialog1.FileNames)
                {
                    sped_file.Text = sped_file.Text + filename;
                }
            }

            if (sped_file.Text == string.Empty)
            {
                exportarXMLFaltanteToolStripMenuItem.Enabled = false;
                visualizarToolStripMenuItem.Enabled = false;
            }
            else
            {
                // Only a 17-field "0000" first line is accepted as the office SPED Fiscal.
                if (identificar_tipo_arquivo(sped_file.Text) == "EFD")
                {
                    ImportacaoSpedFiscal_escritorio(sped_file.Text);
                }
                else
                {
                    sped_file.Text = string.Empty;
                    MessageBox.Show("Arquivo selecionado incorreto.");
                }
            }
            Verificar();
        }

        /// <summary>
        /// Classifies a file by its first line only, because the loop breaks after one read. Split
        /// on '|' with a leading pipe leaves index 0 empty, so the register code sits at index 1.
        /// 16 fields with "0000" gives "SPED", 17 fields with "0000" gives "EFD", and a line over
        /// 123 characters starting with "10" gives "SINTEGRA". A missing or empty file returns an
        /// empty string, which matches none of the callers' expected values.
        /// </summary>
        private string identificar_tipo_arquivo(string todo_caminho)
        {
            string resultado = string.Empty;
            string caminho = todo_caminho;
            if (System.IO.File.Exists(caminho))
            {
                using (StreamReader sr = new System.IO.StreamReader(caminho))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] campos = line.Split(new char[] { '|' });
                        if (campos.Length == 16)
                        {
                            if (campos[1] == "0000")
                            {
                                resultado = "SPED";
                            }
                        }
                        if (campos.Length == 17)
                        {
                            if (campos[1] == "0000")
                            {
                                resultado = "EFD";
                            }
                        }
                        // Runs after the pipe checks, so a first line that passes both tests is
                        // reported as "SINTEGRA".
                        if (line.Length > 123)
                        {
                            if (line.Substring(0, 2) == "10")
                            {
                                resultado = "SINTEGRA";
                            }
                        }
                        // Only the first line matters. Removing this break would let later lines
                        // overwrite the result.
                        break;
                    }
                }
            }
            return resultado;
        }

        private void button9_Click(object sender, EventArgs e)
        {
            sintegra_DataInicio.Text = string.Empty;
            sintegra_cpf.Text = string.Empty;
            sintegra_IM.Text = string.Empty;
            progressBar3.Value = 0;
            sintegra_PASTA.Text = string.Empty;
            openFileDialog1.Multiselect = false;
            // The filter and title are set on openFileDialog3, while Multiselect is set on
            // openFileDialog1.
            openFileDialog3.Title = "Selecionar arquivo!";
            openFileDialog3.Filter = "Arquivo EFD|*.txt";
            openFileDialog3.RestoreDirectory = true;
            DialogResult resultado = openFileDialog3.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                foreach (string filename in openFileDialog3.FileNames)
                {
                    sintegra_PASTA.Text = sintegra_PASTA.Text + filename;
                }
            }
            if (sintegra_PASTA.Text == string.Empty)
            {
                visualizarToolStripMenuItem.Enabled = false;
            }
            else
            {
                if (identificar_tipo_arquivo(sintegra_PASTA.Text) == "SINTEGRA")
                {
                    ImportacaoSintegra_escritorio(sintegra_PASTA.Text);
                }
                else
                {
                    sintegra_PASTA.Text = string.Empty;
                    MessageBox.Show("Arquivo selecionado incorreto.");
                }
            }
            Verificar();
        }




        public void ImportacaoSpedFiscal_cliente(string caminho)
        {
            sped_fiscal_data_inicio = string.Empty;
            sped_fiscal_data_fim = string.Empty;
            sped_fiscal_cpf = string.Empty;
            sped_fiscal_cnpj = string.Empty;
            string erro_se_tem_objeto = string.Empty;
            spedFiscal.Clear();
            int cont = 0;
            int A = 0;
            progressBar5.Value = 0;
            if (System.IO.File.Exists(caminho))
            {
                progressBar5.Value = progressBar5.Value + 3;
                // The file is read once just to count lines, which sizes the progress steps before
                // the real pass.
                int c = System.IO.File.ReadLines(caminho).Count();
                Application.DoEvents();
                // One progress step per 1% of lines. For example, 25,000 lines gives A = 250.
                // Under 100 lines gives A = 0, and since cont is incremented before the compare it
                // never equals 0, so the bar stays at its initial 3.
                A = c / 100;

                string line = string.Empty;
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string linha;
                        while ((linha = sr.ReadLine()) != null)
                        {
                            line = linha;
                            // Progress counting starts only after register "0001" has been seen,
                            // so header lines do not advance the bar.
                            if (erro_se_tem_objeto != string.Empty)
                            {
                                cont++;
                                if (cont == A)
                                {
                                    // Keeps Value within the default Maximum of 100. The +3 head
                                    // start plus up to 100 steps could otherwise pass it.
                                    if (progressBar5.Value <= 99)
                                    {
                                        progressBar5.Value = progressBar5.Value + 1;
                                        cont = 0;
                                    }
                                }
                            }
                            // Register code is at index 1 because each line starts with '|'. Lines
                            // with fewer than 4 fields are ignored.
                            string[] ArquivoSintegra = line.Split(new char[] { '|' });
                            
                            if (ArquivoSintegra.Length>=4)
                            {
                                string tipo_linha = ArquivoSintegra[1];
                                if (tipo_linha == "0000")
                                {
                                    // Period dates arrive as 8 digits ddMMyyyy and are
                                    // reformatted. For example, "01012023" becomes "01/01/2023".
                                    // Indexes 6 and 7 are taken as CPF and CNPJ.
                                    if (ArquivoSintegra[4].Length > 7 && ArquivoSintegra[5].Length > 7)
                                    {
                                        sped_fiscal_data_inicio = ArquivoSintegra[4].Substring(0, 2) + "/" + ArquivoSintegra[4].Substring(2, 2) + "/" + ArquivoSintegra[4].Substring(4, 4);
                                        sped_fiscal_data_fim = ArquivoSintegra[5].Substring(0, 2) + "/" + ArquivoSintegra[5].Substring(2, 2) + "/" + ArquivoSintegra[5].Substring(4, 4);
                                        sped_fiscal_cpf = ArquivoSintegra[6];
                                        sped_fiscal_cnpj = ArquivoSintegra[7];
                                        if (sped_fiscal_data_inicio != string.Empty && sped_fiscal_data_fim != string.Empty)
                                        {
                                            lb_periodo_sped_cliente.Text = sped_fiscal_data_inicio + " ate " + sped_fiscal_data_fim;
                                            // Both document numbers are shown only through
                                            // _seguranca.EncryptString, never as read.
                                            sped_cpf2.Text = _seguranca.EncryptString(sped_fiscal_cnpj);
                                            lb_cpf_sped_cliente.Text = _seguranca.EncryptString(sped_fiscal_cpf);
                                        }
                                    }
                                }
                                // "0001" marks the file as a real SPED. Without it, the start date
                                // is cleared after the loop and the file is rejected.
                                if (tipo_linha == "0001")
                                {
                                    erro_se_tem_objeto = "sped";
                                }
                                // C100 fields used: [2] entry/exit code, [5] compared with "CANC",
                                // [8] invoice number, [9] access key, [11] date as ddMMyyyy. The
                                // 40-character minimum filters out short or blank records.
                                if (tipo_linha == "C100" && line.Length >= 40)
                                {
                                    // 1900-01-01 stands in when the record has no date, so such
                                    // rows sort first.
                                    DateTime dtNF = new DateTime(1900, 1, 1);
                                    Int64 numeroNF = 0;
                                    if (ArquivoSintegra[11] != string.Empty)
                                    {
                                        // Parsed with the current culture from a dd/MM/yyyy
                                        // string.
                                        dtNF = Convert.ToDateTime(ArquivoSintegra[11].Substring(0, 2) + "/" + ArquivoSintegra[11].Substring(2, 2) + "/" + ArquivoSintegra[11].Substring(4, 4));
                                    }
                                    if (ArquivoSintegra[8] != string.Empty)
                                    {
                                        numeroNF = Convert.ToInt64(ArquivoSintegra[8]);
                                    }
                                    // Records whose [5] is "CANC" or that have no key are not
                                    // added. They never appear as missing XML.
                                    if (ArquivoSintegra[5] != "CANC" && ArquivoSintegra[9] != string.Empty)
                                    {
                                        SpedFiscal tabela = new SpedFiscal();
                                        tabela.DataEntrada = dtNF;
                                        tabela.Numero = numeroNF;
                                        // Convert.ToInt64 throws on a non-numeric [2]. The catch
                                        // below then stops the whole import and shows the message
                                        // plus the offending line.
                                        tabela.entrada_saida = Convert.ToInt64(ArquivoSintegra[2]);
                                        tabela.Chava_NFe = ArquivoSintegra[9];
                                        spedFiscal.Add(tabela);
                                    }
                                }

                                // C500 uses the same layout shifted by one: number at [9], key at
                                // [10], date still at [11].
                                if (tipo_linha == "C500" && line.Length >= 40)
                                {
                                    DateTime dtNF = new DateTime(1900, 1, 1);
                                    Int64 numeroNF = 0;
                                    if (ArquivoSintegra[11] != string.Empty)
                                    {
                                        dtNF = Convert.ToDateTime(ArquivoSintegra[11].Substring(0, 2) + "/" + ArquivoSintegra[11].Substring(2, 2) + "/" + ArquivoSintegra[11].Substring(4, 4));
                                    }
                                    if (ArquivoSintegra[9] != string.Empty)
                                    {
                                        numeroNF = Convert.ToInt64(ArquivoSintegra[9]);
                                    }
                                    if (ArquivoSintegra[5] != "CANC" && ArquivoSintegra[10] != string.Empty)
                                    {
                                        SpedFiscal tabela = new SpedFiscal();
                                        tabela.DataEntrada = dtNF;
                                        tabela.Numero = numeroNF;
                                        tabela.entrada_saida = Convert.ToInt64(ArquivoSintegra[2]);
                                        tabela.Chava_NFe = ArquivoSintegra[10];
                                        spedFiscal.Add(tabela);
                                    }
                                }
                            }
                            // Keeps the form repainting during the single-threaded read.
                            // Re-entrant clicks are possible while it runs.
                            Application.DoEvents();

                        }
                        // Sorted by date so the missing-XML grid lists invoices chronologically.
                        spedFiscal = spedFiscal.OrderBy(a => a.DataEntrada).ToList();
                    }
                }
                catch (Exception m)
                {
                    // The line being parsed is appended so the user can see which record failed.
                    MessageBox.Show(m.Message + line);
                }
            }
            else
            {
                MessageBox.Show("O caminho " + caminho + " não foi encontrado", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // No "0001" register means the file is treated as invalid: clearing the start date
            // triggers the warning below.
            if (erro_se_tem_objeto == string.Empty)
            {
                sped_fiscal_data_inicio = string.Empty;
            }
            if (sped_fiscal_data_inicio == string.Empty || sped_fiscal_data_fim == string.Empty)
            {
                MessageBox.Show("O arquivo não é um SPED FISCAL ou não é válido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Same parser as ImportacaoSpedFiscal_cliente, writing to the office-side controls and
        /// progressBar1. Both share the spedFiscal list, so whichever ran last feeds xmlfaltantes.
        /// </summary>
        public void ImportacaoSpedFiscal_escritorio(string caminho)
        {
            sped_fiscal_data_inicio = string.Empty;
            sped_fiscal_data_fim = string.Empty;
            sped_fiscal_cpf = string.Empty;
            sped_fiscal_cnpj = string.Empty;
            string erro_se_tem_objeto = string.Empty;
            spedFiscal.Clear();
            int cont = 0;
            int A = 0;
            progressBar1.Value = 0;
            if (System.IO.File.Exists(caminho))
            {
                progressBar1.Value = progressBar1.Value + 3;
                int c = System.IO.File.ReadLines(caminho).Count();
                Application.DoEvents();
                A = c / 100;

                string line = string.Empty;
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string linha;
                        while ((linha = sr.ReadLine()) != null)
                        {
                            line = linha;
                            if (erro_se_tem_objeto != string.Empty)
                            {
                                cont++;
                                if (cont == A)
                                {
                                    if (progressBar1.Value <= 99)
                                    {
                                        progressBar1.Value = progressBar1.Value + 1;
                                        cont = 0;
                                    }
                                }
                            }
                            string[] ArquivoSintegra = line.Split(new char[] { '|' });

                            if (ArquivoSintegra.Length >= 4)
                            {
                                string tipo_linha = ArquivoSintegra[1];
                                if (tipo_linha == "0000")
                                {
                                    if (ArquivoSintegra[4].Length > 7 && ArquivoSintegra[5].Length > 7)
                                    {
                                        sped_fiscal_data_inicio = ArquivoSintegra[4].Substring(0, 2) + "/" + ArquivoSintegra[4].Substring(2, 2) + "/" + ArquivoSintegra[4].Substring(4, 4);
                                        sped_fiscal_data_fim = ArquivoSintegra[5].Substring(0, 2) + "/" + ArquivoSintegra[5].Substring(2, 2) + "/" + ArquivoSintegra[5].Substring(4, 4);
                                        sped_fiscal_cpf = ArquivoSintegra[6];
                                        sped_fiscal_cnpj = ArquivoSintegra[7];
                                        if (sped_fiscal_data_inicio != string.Empty && sped_fiscal_data_fim != string.Empty)
                                        {
                                            spedFiscal4.Text = sped_fiscal_data_inicio + " ate " + sped_fiscal_data_fim;
                                            lb_data_fim_2.Text = _seguranca.EncryptString(sped_fiscal_cnpj);
                                            lb_data_inicio_2.Text = _seguranca.EncryptString(sped_fiscal_cpf);
                                        }
                                    }
                                }
                                if (tipo_linha == "0001")
                                {
                                    erro_se_tem_objeto = "sped";
                                }
                                if (tipo_linha == "C100" && line.Length >= 40)
                                {
                                    DateTime dtNF = new DateTime(1900, 1, 1);
                                    Int64 numeroNF = 0;
                                    if (ArquivoSintegra[11] != string.Empty)
                                    {
                                        dtNF = Convert.ToDateTime(ArquivoSintegra[11].Substring(0, 2) + "/" + ArquivoSintegra[11].Substring(2, 2) + "/" + ArquivoSintegra[11].Substring(4, 4));
                                    }
                                    if (ArquivoSintegra[8] != string.Empty)
                                    {
                                        numeroNF = Convert.ToInt64(ArquivoSintegra[8]);
                                    }
                                    if (ArquivoSintegra[5] != "CANC" && ArquivoSintegra[9] != string.Empty)
                                    {
                                        SpedFiscal tabela = new SpedFiscal();
                                        tabela.DataEntrada = dtNF;
                                        tabela.Numero = numeroNF;
                                        tabela.entrada_saida = Convert.ToInt64(ArquivoSintegra[2]);
                                        tabela.Chava_NFe = ArquivoSintegra[9];
                                        spedFiscal.Add(tabela);
                                    }
                                }

                                if (tipo_linha == "C500" && line.Length >= 40)
                                {
                                    DateTime dtNF = new DateTime(1900, 1, 1);
                                    Int64 numeroNF = 0;
                                    if (ArquivoSintegra[11] != string.Empty)
                                    {
                                        dtNF = Convert.ToDateTime(ArquivoSintegra[11].Substring(0, 2) + "/" + ArquivoSintegra[11].Substring(2, 2) + "/" + ArquivoSintegra[11].Substring(4, 4));
                                    }
                                    if (ArquivoSintegra[9] != string.Empty)
                                    {
                                        numeroNF = Convert.ToInt64(ArquivoSintegra[9]);
                                    }
                                    if (ArquivoSintegra[5] != "CANC" && ArquivoSintegra[10] != string.Empty)
                                    {
                                        SpedFiscal tabela = new SpedFiscal();
                                        tabela.DataEntrada = dtNF;
                                        tabela.Numero = numeroNF;
                                        tabela.entrada_saida = Convert.ToInt64(ArquivoSintegra[2]);
                                        tabela.Chava_NFe = ArquivoSintegra[10];
                                        spedFiscal.Add(tabela);
                                    }
                                }
                            }
                            Application.DoEvents();

                        }
                        spedFiscal = spedFiscal.OrderBy(a => a.DataEntrada).ToList();
                    }
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message + line);
                }
            }
            else
            {
                MessageBox.Show("O caminho " + caminho + " não foi encontrado", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (erro_se_tem_objeto == string.Empty)
            {
                sped_fiscal_data_inicio = string.Empty;
            }
            if (sped_fiscal_data_inicio == string.Empty || sped_fiscal_data_fim == string.Empty)
            {
                MessageBox.Show("O arquivo não é um SPED FISCAL ou não é válido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// SINTEGRA is fixed-width and read in two passes. The first counts type "50" records to
        /// size the progress bar; the second reads the type "10" header.
        /// </summary>
        public void ImportacaoSintegra_escritorio(string caminho)
        {
            sintegra_Data_inicio = string.Empty;
            sintegra_Data_fim = string.Empty;
            sintegra_cnpj = sintegra_IE = string.Empty;
            int cont = 0;
            decimal A;
            A = 0;
            progressBar3.Value = 0;
            int numero_linhas = 0;
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string tipo_codigo_04 = string.Empty;
                        string line2;
                        while ((line2 = sr.ReadLine()) != null)
                        {
                            // Type "50" records are counted only after a type "10" header longer
                            // than 123 characters has appeared.
                            if (tipo_codigo_04 == string.Empty)
                            {
                                // Substring(0, 2) throws on a line shorter than two characters.
                                // The catch then shows the message and ends this pass.
                                if (line2.Substring(0, 2) == "10" && line2.Length > 123)
                                {
                                    tipo_codigo_04 = "codigo10";
                                }
                            }
                            if (tipo_codigo_04 == "codigo10")
                            {
                                if (line2.Substring(0, 2) == "50" && line2.Length > 123)
                                {
                                    numero_linhas = numero_linhas + 1;
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message);
                }
            }
            if (File.Exists(caminho))
            {
                // Capped at 100 because this count becomes progressBar3.Maximum.
                if (numero_linhas > 100)
                {
                    numero_linhas = 100;
                }
                progressBar3.Value = Math.Min(progressBar3.Value + 3, progressBar3.Maximum);
                int C = System.IO.File.ReadLines(caminho).Count();
                if (numero_linhas > 0)
                {
                    // Lines per bar step, using integer division before conversion to decimal. For
                    // example, 5,000 lines with the count capped at 100 gives A = 50. With no "50"
                    // records, A stays 0 and the bar does not move.
                    A = C / numero_linhas;
                }
                progressBar3.Maximum = numero_linhas;
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string tipo_codigo = string.Empty;
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.Substring(0, 2) == "10" && line.Length > 123)
                            {
                                tipo_codigo = "Codigo10";
                            }
                            if (tipo_codigo == "Codigo10")
                            {
                                cont++;
                                if (cont == A)
                                {
                                    // Stops at Maximum so setting Value never exceeds the bar's
                                    // range.
                                    if (progressBar3.Value < numero_linhas)
                                    {
                                        progressBar3.Value = progressBar3.Value + 1;
                                        cont = 0;
                                    }
                                }
                            }
                            if (line.Length > 123)
                            {
                                if (line.Substring(0, 2) == "10")
                                {
                                    // Header positions: start date at 107–114 and end date at
                                    // 115–122, both yyyyMMdd, reordered to dd/MM/yyyy. For
                                    // example, "20230131" becomes "31/01/2023". CNPJ is characters
                                    // 30–64 and IE is characters 2–15.
                                    sintegra_Data_inicio = line.Substring(113, 2) + "/" + line.Substring(111, 2) + "/" + line.Substring(107, 4);
                                    sintegra_Data_fim = line.Substring(121, 2) + "/" + line.Substring(119, 2) + "/" + line.Substring(115, 4);
                                    sintegra_cnpj = line.Substring(30, 35);
                                    sintegra_IE = line.Substring(2, 14);
                                }
                            }
                            Application.DoEvents();

                        }
                    }
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message);
                }
            }
            else
            {
                MessageBox.Show("O caminho " + caminho + " não foi encontrado", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // A file without a qualifying type "10" line leaves both dates empty and is reported
            // as invalid.
            if (sintegra_Data_inicio != string.Empty && sintegra_Data_fim != string.Empty)
            {
                sintegra_DataInicio.Text = sintegra_Data_inicio + " ate " + sintegra_Data_fim;
                sintegra_cpf.Text = _seguranca.EncryptString(sintegra_IE);
                sintegra_IM.Text = _seguranca.EncryptString(sintegra_cnpj);
            }
            else
            {
                MessageBox.Show("O arquivo não é um SINTEGRA ou não é válido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same two-pass reader as ImportacaoSintegra_escritorio, writing to the client-side labels
        /// and progressBar4.
        /// </summary>
        public void ImportacaoSintegra_Cliente(string caminho)
        {
            sintegra_Data_inicio = string.Empty;
            sintegra_Data_fim = string.Empty;
            sintegra_cnpj = sintegra_IE = string.Empty;
            int cont = 0;
            decimal A;
            A = 0;
            progressBar4.Value = 0;
            int numero_linhas = 0;
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string tipo_codigo_04 = string.Empty;
                        string line2;
                        while ((line2 = sr.ReadLine()) != null)
                        {
                            if (tipo_codigo_04 == string.Empty)
                            {
                                if (line2.Substring(0, 2) == "10" && line2.Length > 123)
                                {
                                    tipo_codigo_04 = "codigo10";
                                }
                            }
                            if (tipo_codigo_04 == "codigo10")
                            {
                                if (line2.Substring(0, 2) == "50" && line2.Length > 123)
                                {
                                    numero_linhas = numero_linhas + 1;
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message);
                }
            }
            if (File.Exists(caminho))
            {
                if (numero_linhas > 100)
                {
                    numero_linhas = 100;
                }
                progressBar4.Value = Math.Min(progressBar4.Value + 3, progressBar4.Maximum);
                int C = System.IO.File.ReadLines(caminho).Count();
                if (numero_linhas > 0)
                {
                    A = C / numero_linhas;
                }
                progressBar4.Maximum = numero_linhas;
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string tipo_codigo = string.Empty;
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.Substring(0, 2) == "10" && line.Length > 123)
                            {
                                tipo_codigo = "Codigo10";
                            }
                            if (tipo_codigo == "Codigo10")
                            {
                                cont++;
                                if (cont == A)
                                {
                                    if (progressBar4.Value < numero_linhas)
                                    {
                                        progressBar4.Value = progressBar4.Value + 1;
                                        cont = 0;
                                    }
                                }
                            }
                            if (line.Length > 123)
                            {
                                if (line.Substring(0, 2) == "10")
                                {
                                    sintegra_Data_inicio = line.Substring(113, 2) + "/" + line.Substring(111, 2) + "/" + line.Substring(107, 4);
                                    sintegra_Data_fim = line.Substring(121, 2) + "/" + line.Substring(119, 2) + "/" + line.Substring(115, 4);
                                    sintegra_cnpj = line.Substring(30, 35);
                                    sintegra_IE = line.Substring(2, 14);
                                }
                            }
                            Application.DoEvents();

                        }
                    }
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message);
                }
            }
            else
            {
                MessageBox.Show("O caminho " + caminho + " não foi encontrado", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (sintegra_Data_inicio != string.Empty && sintegra_Data_fim != string.Empty)
            {
                label58.Text = sintegra_Data_inicio + " ate " + sintegra_Data_fim;
                label57.Text = _seguranca.EncryptString(sintegra_IE);
                label56.Text = _seguranca.EncryptString(sintegra_cnpj);
            }
            else
            {
                MessageBox.Show("O arquivo não é um SINTEGRA ou não é válido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Picking the XML folder runs the full comparison only when a SPED Fiscal file is already
        /// loaded. Order matters: both readers fill xmLlidos before xmlfaltantes compares against
        /// it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            progressBar2.Value = 0;
            xml_file.Text = string.Empty;
            label1.Text = "*.*";
            DialogResult resultado = folderBrowserDialog1.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                xml_file.Text = xml_file.Text + folderBrowserDialog1.SelectedPath;
            }
            if (xml_file.Text == string.Empty)
            {
                exportarXMLFaltanteToolStripMenuItem.Enabled = false;
                exportarXMLFaltanteToolStripMenuItem2.Enabled = false;

            }
            if (xml_file.Text != string.Empty)
            {
                if (sintegra_SPEDFISCAL.Text != string.Empty || sped_file.Text != string.Empty)
                {
                    LerXML_identificar_faltante();
                    ImportarProdutosXMLCTE();
                    xmlfaltantes();
                }
            }
            Verificar();
        }

        public void LerXML_identificar_faltante()
        {
            int z = 0;
            int cont = 0;
            int numero_arquivos = 0;
            progressBar2.Value = 0;
            //pegar o número de xml
            if (xml_file.Text != string.Empty)
            {
                // Counts only *.xml files to size progress steps. The loop below walks every file,
                // so the steps are approximate.
                numero_arquivos = System.IO.Directory.GetFiles(xml_file.Text, "*.xml", System.IO.SearchOption.AllDirectories).Count();
            }
            // Files per 1% of the bar. Fewer than 100 XML files gives 0, and the bar does not
            // advance.
            cont = numero_arquivos / 100;
            // Cleared here, so ImportarProdutosXMLCTE must run after this method, not before.
            xmLlidos.Clear();
            try
            {
                string xmlFilepath = xml_file.Text;
                string xml_chaveNFe = string.Empty;
                string xml_digVal = string.Empty;
                DirectoryInfo dir = new DirectoryInfo(xmlFilepath);
                FileInfo[] files = dir.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
                label1.Text = "*.*";
                int k = 0;
                foreach (FileInfo fileInfo in files)
                {
                    z = z + 1;
                    k = k + 1;
                    label1.Text = k.ToString();
                    Application.DoEvents();
                    try
                    {
                        if (z == cont)
                        {
                            if (progressBar2.Value <= 99)
                            {
                                progressBar2.Value = progressBar2.Value + 1;
                                z = 0;
                            }
                        }
                    }
                    catch (Exception m)
                    {
                        MessageBox.Show(m.ToString() ?? string.Empty);
                    }
                    xml_chaveNFe = string.Empty;
                    xml_digVal = string.Empty;
                    try
                    {

                        var typeExtencion = Path.GetExtension(fileInfo.FullName);
                        var nomeArquivo = Path.GetFileName(fileInfo.FullName);
                        // Extension check is limited to ".xml" and ".XML". Mixed-case extensions
                        // are skipped.
                        if (typeExtencion == ".xml" || typeExtencion == ".XML")
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            // With a null resolver, external DTDs and entities are not fetched
                            // while loading.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(fileInfo.FullName);
                            XmlNodeList infNFe = xmlDoc.GetElementsByTagName("infNFe");
                            if (infNFe.Count > 0)
                            {
                                XmlNodeList ide = ((XmlElement)infNFe[0]).GetElementsByTagName("ide");
                                XmlNodeList natOp = ((XmlElement)ide[0]).GetElementsByTagName("natOp");
                                // A file is counted only when it holds an infProt with both chNFe
                                // and digVal. An unauthorized NFe without a protocol is treated as
                                // missing.
                                XmlNodeList protNFe = xmlDoc.GetElementsByTagName("protNFe");
                                XmlNodeList infProt = ((XmlElement)protNFe[0]).GetElementsByTagName("infProt");
                                if (infProt.Count > 0)
                                {
                                    foreach (XmlElement elem2 in infProt)
                                    {
                                        XmlNodeList chNFe = elem2.GetElementsByTagName("chNFe");
                                        xml_chaveNFe = chNFe[0].InnerText.Trim();

                                        XmlNodeList digVal = elem2.GetElementsByTagName("digVal");
                                        if (digVal.Count > 0)
                                        {
                                            xml_digVal = digVal[0].InnerText.Trim();
                                        }
                                        if (xml_chaveNFe != null && xml_chaveNFe != string.Empty && xml_digVal != string.Empty)
                                        {
                                            XMLlidos tabela_de_XML = new XMLlidos();
                                            tabela_de_XML.chave = xml_chaveNFe;
                                            // NFe entries leave caminho unset. Only CT-e entries
                                            // record the file path.
                                            xmLlidos.Add(tabela_de_XML);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString() ?? string.Empty);
            }
        }

        /// <summary>
        /// Adds CT-e keys (chCTe from protCTe/infProt, with digVal present) to the same list as NFe
        /// keys. A SPED key that matches a CT-e is then not reported as missing.
        /// </summary>
        public void ImportarProdutosXMLCTE()
        {
            try
            {
                string xml_Caminho = xml_file.Text;
                DirectoryInfo dir = new DirectoryInfo(xml_Caminho);
                FileInfo[] files = dir.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
                foreach (FileInfo fileInfo in files)
                {
                    try
                    {
                        string nomeArquivo = string.Empty;
                        string xml_digVal = string.Empty;
                        string xml_chaveCTe = string.Empty;
                        string typeExtencion = Path.GetExtension(fileInfo.FullName);
                        nomeArquivo = Path.GetFileName(fileInfo.FullName);

                        if (typeExtencion == ".xml" || typeExtencion == ".XML")
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(fileInfo.FullName);
                            XmlNodeList cteProc = xmlDoc.GetElementsByTagName("cteProc");
                            if (cteProc.Count > 0)
                            {
                                XmlNodeList CTe = ((XmlElement)cteProc[0]).GetElementsByTagName("CTe");
                                XmlNodeList infCTe = ((XmlElement)CTe[0]).GetElementsByTagName("infCte");
                                XmlNodeList protCTe = ((XmlElement)cteProc[0]).GetElementsByTagName("protCTe");
                                XmlNodeList infProt = ((XmlElement)protCTe[0]).GetElementsByTagName("infProt");
                                XmlNodeList infCTe2 = ((XmlElement)infCTe[0]).GetElementsByTagName("infCte");
                                foreach (XmlElement elem2 in infProt)
                                {
                                    XmlNodeList chCTe = elem2.GetElementsByTagName("chCTe");
                                    xml_chaveCTe = chCTe[0].InnerText.Trim();
                                    XmlNodeList digVal = elem2.GetElementsByTagName("digVal");
                                    if (digVal.Count > 0)
                                    {
                                        xml_digVal = digVal[0].InnerText.Trim();
                                    }
                                    if (digVal.Count > 0)
                                    {
                                        xml_digVal = digVal[0].InnerText.Trim();
                                    }
                                    if (xml_chaveCTe != null && xml_chaveCTe != string.Empty && xml_digVal != string.Empty)
                                    {
                                        XMLlidos tabela_de_XML = new XMLlidos();
                                        tabela_de_XML.chave = xml_chaveCTe;
                                        tabela_de_XML.caminho = fileInfo.FullName;
                                        xmLlidos.Add(tabela_de_XML);
                                    }
                                }
                            }
                        }
                        Application.DoEvents();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception m)
            {
                MessageBox.Show("Erro: " + m.Message.ToString() ?? string.Empty);
            }
        }

        private void SIntegraCliente_Click(object sender, EventArgs e)
        {
            label58.Text = string.Empty;
            label57.Text = string.Empty;
            label56.Text = string.Empty;
            progressBar4.Value = 0;
            SIntegraCliente.Text = string.Empty;
            openFileDialog1.Multiselect = false;
            openFileDialogEfd.Title = "Selecionar arquivo!";
            openFileDialogEfd.Filter = "Arquivo EFD|*.txt";
            openFileDialogEfd.RestoreDirectory = true;
            DialogResult resultado = openFileDialogEfd.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                foreach (string filename in openFileDialogEfd.FileNames)
                {
                    SIntegraCliente.Text = SIntegraCliente.Text + filename;
                }
            }
            if (SIntegraCliente.Text == string.Empty)
            {
                visualizarToolStripMenuItem.Enabled = false;
            }
            else
            {
                // Only a first line recognised as SINTEGRA is accepted for the client file.
                if (identificar_tipo_arquivo(SIntegraCliente.Text)== "SINTEGRA")
                    {
                        ImportacaoSintegra_Cliente(SIntegraCliente.Text);
                    }
                    else
                    {
                        SIntegraCliente.Text = string.Empty;
                        MessageBox.Show("Arquivo selecionado incorreto.");
                    }
                }
            Verificar();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            string SPEDFISCAL = string.Empty;
            string SINTEGRA = string.Empty;
            FrmVisualizar_relatorio_de_erros visualizar = new FrmVisualizar_relatorio_de_erros();
            visualizar.MdiParent = this.MdiParent;
            if (sintegra_PASTA.Text != string.Empty)
            {
                SPEDFISCAL = sintegra_PASTA.Text;
            }
            if (SIntegraCliente.Text != string.Empty)
            {
                SINTEGRA = SIntegraCliente.Text;
            }
            visualizar.local = local;
            visualizar.Text = "Relatório de divergência SINTEGRA ";
            visualizar.gerar_relatorio_sintegraDFGxsintegraCliente(SPEDFISCAL, SINTEGRA);
            visualizar.Show();

        }

        private void button22_Click(object sender, EventArgs e)
        {
            lb_periodo_sped_cliente.Text = string.Empty;
            sped_cpf2.Text = string.Empty;
            lb_cpf_sped_cliente.Text = string.Empty;
            sintegra_SPEDFISCAL.Text = string.Empty;
            progressBar5.Value = 0;
            openFileDialog5.Multiselect = false;
            openFileDialog5.Title = "Selecionar arquivo!";
            openFileDialog5.Filter = "Arquivo EFD|*.txt";
            openFileDialog5.RestoreDirectory = true;
            DialogResult resultado = openFileDialog5.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                foreach (string filename in openFileDialog5.FileNames)
                {
                    sintegra_SPEDFISCAL.Text = sintegra_SPEDFISCAL.Text + filename;
                }
            }
            if (sintegra_SPEDFISCAL.Text == string.Empty)
            {
                exportarXMLFaltanteToolStripMenuItem.Enabled = false;
                visualizarToolStripMenuItem.Enabled = false;
            }
            else
            {
                // The client SPED Fiscal must also be the 17-field EFD layout.
                if (identificar_tipo_arquivo(sintegra_SPEDFISCAL.Text) == "EFD")
                {
                    ImportacaoSpedFiscal_cliente(sintegra_SPEDFISCAL.Text);
                }
                else
                {
                    sintegra_SPEDFISCAL.Text = string.Empty;
                    MessageBox.Show("Arquivo selecionado incorreto.");
                }
            }
            Verificar();
        }

        private void button23_Click(object sender, EventArgs e)
        {
            string SPEDFISCAL = string.Empty;
            string SINTEGRA = string.Empty;
            FrmVisualizar_relatorio_de_erros visualizar = new FrmVisualizar_relatorio_de_erros();
            visualizar.MdiParent = this.MdiParent;
            if (sped_file.Text != string.Empty)
            {
                SPEDFISCAL = sped_file.Text;
            }
            if (sintegra_SPEDFISCAL.Text != string.Empty)
            {
                SINTEGRA = sintegra_SPEDFISCAL.Text;
            }
            visualizar.local = local;
            visualizar.Text = "Relatório de divergência SPED Fiscal ";
            // The previous report data is removed before the new one is generated.
            visualizar.excluirRelatorio();
            visualizar.gerar_relatorio_SPEDFICALCLENTE_SPEDDFG(SPEDFISCAL, SINTEGRA);
            visualizar.Show();

        }

        private void button24_Click(object sender, EventArgs e)
        {
            label73.Text = string.Empty;
            label71.Text = string.Empty;
            label70.Text = string.Empty;
            SpedContribuicao.Text = string.Empty;
            progressBar6.Value = 0;
            SpedContribuicao.Text = string.Empty;
            openFileDialog6.Multiselect = false;
            openFileDialog6.Title = "Selecionar arquivo!";
            openFileDialog6.Filter = "Arquivo EFD|*.txt";
            openFileDialog6.RestoreDirectory = true;
            DialogResult resultado = openFileDialog6.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                foreach (string filename in openFileDialog6.FileNames)
                {
                    SpedContribuicao.Text = SpedContribuicao.Text + filename;
                }
            }
            // SPED Contribuições is recognised by a 16-field "0000" first line. Only the path is
            // kept; nothing is imported here.
            if (SpedContribuicao.Text != string.Empty && identificar_tipo_arquivo(SpedContribuicao.Text) != "SPED")
            {
                SpedContribuicao.Text = string.Empty;
                MessageBox.Show("Arquivo selecionado incorreto.");
            }
        }

        private void button25_Click(object sender, EventArgs e)
        {
            progressBar7.Value = 0;
            SintegraContribuicao.Text = string.Empty;
            label1.Text = "*.*";
            DialogResult resultado = folderBrowserDialog1.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                SintegraContribuicao.Text = SintegraContribuicao.Text + folderBrowserDialog1.SelectedPath;
            }
            if (xml_file.Text == string.Empty)
            {
                exportarXMLFaltanteToolStripMenuItem.Enabled = false;
                exportarXMLFaltanteToolStripMenuItem2.Enabled = false;
            }
        }

        private void visualizarRelatorioEmPdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string SPEDFISCAL = string.Empty;
            string SINTEGRA = string.Empty;
            FrmVisualizar_relatorio_de_erros visualizar = new FrmVisualizar_relatorio_de_erros();
            visualizar.MdiParent = this.MdiParent;
            if (SpedContribuicao.Text != string.Empty)
            {
                SPEDFISCAL = SpedContribuicao.Text;
            }
            if (SintegraContribuicao.Text != string.Empty)
            {
                SINTEGRA = SintegraContribuicao.Text;
            }
            visualizar.local = local;
            visualizar.Text = "Visualizar Dados das Obrigações Acessórias";
            visualizar.gerar_relatorio_SpedContribuicaoXSintegra(SPEDFISCAL, SINTEGRA);
            visualizar.Show();

        }

        /// <summary>
        /// Lists every SPED invoice whose key is not among the XMLs read. This is a nested scan, so
        /// it costs SPED rows × XML count.
        /// </summary>
        public void xmlfaltantes()
        {
            xmlFaltantes.Clear();
            string encontrado = string.Empty;
            foreach (var a in spedFiscal)
            {
                foreach (var b in xmLlidos)
                {
                    // Keys are compared as read, in plain form. Only the displayed copy is
                    // encrypted.
                    if (a.Chava_NFe == b.chave)
                    {
                        encontrado = "simsim";
                        break;
                    }
                }
                if (encontrado == string.Empty)
                {
                    Xmlfaltante tabel = new Xmlfaltante();
                    // The grid shows the key only after EncryptString, never as read.
                    tabel.Chave_NFe = _seguranca.EncryptString(a.Chava_NFe);
                    tabel.Ent_Sai = a.DataEntrada;
                    tabel.Numero = a.Numero;
                    xmlFaltantes.Add(tabel);
                }
                encontrado = string.Empty;
            }
            // Binding the list directly means the grid reflects it only as of this assignment.
            // Re-running this method rebinds the cleared and refilled list.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = xmlFaltantes;
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                if (column.DataPropertyName == "Numero")
                {
                    column.Width = 50;
                }
                if (column.DataPropertyName == "Ent_Sai")
                {
                    column.Width = 70;
                }
                if (column.DataPropertyName == "Chave_NFe")
                {
                    column.Width = 275;
                }
            }
        }

        public void ver_se_tem_XML_ELVOTIA()
        {

        }

        public void exportarXMLDFG()
        {

        }

        /// <summary>
        /// Throws if any target file already exists in extractPath.
        /// </summary>
        public void ExtractZipFile(string zipFilePath, string extractPath)
        {
            ZipFile.ExtractToDirectory(zipFilePath, extractPath);
        }

        public void ImportacaoSintegra2()
        {
            // The file name includes day, month, year, hour and seconds, with no minutes, so runs
            // at the same second of different minutes within one hour share a name. Passing false
            // to the writer below overwrites an existing file.
            string localArquivo = local + "Arquivo DAT " + DateTime.Now.ToString("dd-MM-yyyy-HH-ss") + ".txt";
            // Latin-1 encoding for the export text.
            StreamWriter arquivoExportacao = new StreamWriter(localArquivo, false, Encoding.GetEncoding("iso-8859-1"));
            arquivoExportacao.WriteLine("Data;NFe;Saida;Aliq;CNPJ;IE;IM;Total;Base;ICMS;Isentas;Outras");
            string caminho = sintegra_PASTA.Text;
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader sr = new System.IO.StreamReader(caminho))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            string data_no_sped_fiscal = string.Empty;
                            string codigo_saida_sped = string.Empty;
                            string modelo_doc_fiscal = string.Empty;
                            string aliquota_icms = string.Empty;
                            string chave = string.Empty;
                            string valor_Operacao = string.Empty;
                            string valor_base_icms = string.Empty;
                            string valor_outras = string.Empty;
                            string valor_isentas = string.Empty;
                            string cnpj = string.Empty;
                            string inscricao_estadual = string.Empty;
                            // Only type "50" records are exported, regardless of any header. Each
                            // field is a fixed slice: CNPJ 2 and IE 16 (14 chars each), date 30–37,
                            // number 6 chars at 45, CFOP 4 chars at 51, value 56, base 69, ICMS 82,
                            // exempt 95, others 108 (13 chars each), 2 chars of the rate at 121.
                            // The record holds no municipal registration, so IM is left empty.
                            if (line.Substring(0, 2) == "50")
                            {
                                data_no_sped_fiscal = line.Substring(30, 8);
                                codigo_saida_sped = line.Substring(45, 6);
                                modelo_doc_fiscal = line.Substring(51, 4);
                                aliquota_icms = line.Substring(121, 2);
                                valor_Operacao = line.Substring(56, 13);
                                valor_base_icms = line.Substring(69, 13);
                                valor_outras = line.Substring(82, 13);
                                valor_isentas = line.Substring(95, 13);
                                chave = line.Substring(108, 13);
                                cnpj = line.Substring(2, 14);
                                inscricao_estadual = line.Substring(16, 14);
                                Application.DoEvents();
                                arquivoExportacao.WriteLine(data_no_sped_fiscal + ";" + codigo_saida_sped + ";" + modelo_doc_fiscal + ";" + aliquota_icms + ";" + cnpj + ";" + inscricao_estadual + ";" + ";" + valor_Operacao + ";" + valor_base_icms + ";" + valor_outras + ";" + valor_isentas + ";" + chave);
                            }
                        }
                        // Closes this form once the source file is read. The export file stays
                        // open until the Close below.
                        Close();
                    }
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message);
                }
            }
            // Runs even when the source path does not exist, leaving a file with only the header
            // line.
            arquivoExportacao.Close();
        }
    }
}
