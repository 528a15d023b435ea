/*
 * Reads SPED Fiscal text files from a folder the user picks and checks, for each document model
 * and series, whether the C100 document numbers have gaps. Typing a company code runs
 * BuscarEmpresa_com_lancamento, which fills the name box and Cnpj_auditoria. The Localizar button
 * clears lista_nota_emissao_propria, asks for a folder, and Leitura_dos_arquivos passes every .txt
 * file under it to ImportacaoSpedFiscal. Each file adds its notes to the shared list, and the grid
 * is then rebuilt from the whole list, so after the last file the results cover all files read.
 */
using LorveRen.W_classes;
using FuzzySharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Runtime;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    public partial class FrmELVOTIACheck : Form
    {
        Monitor_de_XML dados = new W_classes.Monitor_de_XML();
        Acesso_dados acessoDados = new Acesso_dados();
        /// <summary>
        /// Holds the unformatted 14-character CNPJ of the matched company. It keeps its old value
        /// when the code changes to a company without a 14-character CNPJ or to no company.
        /// </summary>
        public string Cnpj_auditoria = "";
        public string local = "";
        public string periodo = "";
        private DateTime dataMaxima = DateTime.Now;
        private DateTime dataMinima = DateTime.Now;
        public FrmELVOTIACheck()
        {
            InitializeComponent();
        }
        private void FrmELVOTIACheck_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer inicializador = new App.Resources.WorkspaceInitializer();
            local = inicializador.ResolveDataPath();

            // Stops the grid showing an empty new-row line under the results.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowHeadersVisible = false;

        }
        public void BuscarEmpresa_com_lancamento()
        {


            // Cleared first so a code that matches no company leaves the name box empty.
            txt_razao.Text = "";

            // Reloads listaEmpresas on every change of the code text.
            acessoDados.SelecionarTodasEmpresas();

            foreach (LorveRen.W_classes.minhareceita.Empresa c in acessoDados.listaEmpresas)
            {
                // This is a string comparison, so "07" does not match an id of 7.
                if (txtCodigoEmpresa.Text == c.id_sistema_interno.ToString())
                {
                    txt_razao.Text = acessoDados.EncryptString(c.RazaoSocial);
                    if (c.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = c.Cnpj;
                        // Changes the in-memory company object, for example "12345678000195"
                        // becomes "12.345.678/0001-95". A non-numeric 14-character value makes
                        // Convert.ToUInt64 throw.
                        c.Cnpj = Convert.ToUInt64(c.Cnpj).ToString(@"00\.000\.000\/0000\-00");
                    }
                    break;
                }
            }

        }

        private void txtCodigoEmpresa_TextChanged(object sender, EventArgs e)
        {
            BuscarEmpresa_com_lancamento();
        }

        private void btnLocalizarSpedFiscal_Click(object sender, EventArgs e)
        {
            // Starts a new selection with an empty list, so notes from an earlier folder are not
            // counted again.
            lista_nota_emissao_propria.Clear();
            txt_caminho_arquivos.Text = ("");

            DialogResult result;
            result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {

                // The box was just cleared, so it now holds only the selected path. On Cancel it
                // stays empty and no file is read.
                txt_caminho_arquivos.Text += folderBrowserDialog1.SelectedPath;
            }
            if (txt_caminho_arquivos.Text != "")
            {
                Leitura_dos_arquivos();
            }


        }

        public void Leitura_dos_arquivos()
        {
            FrmInformacoes informar = new FrmInformacoes();
            informar.MdiParent = this.MdiParent;
            informar.Show();
            string caminho = txt_caminho_arquivos.Text;

            if (Directory.Exists(caminho))
            {
                DirectoryInfo d = new DirectoryInfo(caminho);

                // Searches subfolders too, and treats every .txt file as a SPED file.
                FileInfo[] Files = d.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file in Files)
                {

                    ImportacaoSpedFiscal(file.FullName);

                }
            }
            informar.Close();
        }

        /// <summary>
        /// One C100 document. data_referencia is the date from the file's 0000 record, not a date
        /// of the document itself.
        /// </summary>
        public class nota_emissao_propria
        {
            public DateTime data_referencia { get; set; }
            public string modelo { get; set; }
            public string serie { get; set; }
            public long numero { get; set; }

        }
        public List<nota_emissao_propria> lista_nota_emissao_propria = new List<nota_emissao_propria>();

        /// <summary>
        /// One result row. situacao is true when no gap was found.
        /// </summary>
        public class check
        {
            public string codigo { get; set; }
            public string descricao { get; set; }
            public bool situacao { get; set; }

        }
        public List<check> lista_de_check = new List<check>();
        /// <summary>
        /// Parses one file, adds its C100 documents to lista_nota_emissao_propria, and then
        /// rebuilds the grid from the list as it now stands.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {

            string fileSelected = caminho;
            if (File.Exists(fileSelected))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        string CNPJ_sped = "";
                        string UF_sped = "";
                        string modeloDocFiscal = "";
                        string serieNota_fiscal = "";
                        string chaveNFe = "";
                        string numeroDOC = "";
                        DateTime DataEMissao = DateTime.Now;
                        DateTime DataPHR = DateTime.Now;



                        while ((line = sr.ReadLine()) != null)
                        {
                            // Lets the form process pending messages while a large file is read.
                            Application.DoEvents();
                            // SPED lines start with '|', so "|0000|x|..." splits into "", "0000",
                            // "x", ... and the record code is in coluna[1].
                            string[] coluna = line.Split('|');
                            if (coluna.Length >= 4)
                            {
                                string registro = coluna[1];

                                #region bloco0 (cadastro) para campos en comun
                                if (registro == "0000") //informações da empresa, identifica a empresa
                                {
                                    try
                                    {
                                        // If the date does not parse, CNPJ_sped and UF_sped are
                                        // not assigned. The message is shown and reading goes on
                                        // with the next line.
                                        DataEMissao = DateTime.ParseExact(coluna[4], "ddMMyyyy", null);
                                        CNPJ_sped = coluna[6];
                                        UF_sped = coluna[7];
                                    }
                                    catch (Exception)
                                    {

                                        System.Windows.Forms.MessageBox.Show($@"O Arquivo não é válido, verificar!", "Mensagem");
                                    }

                                }
                                #endregion
                                #region bloco C - Documentos Fiscais I Mercadorias (ICMS/IPI)
                                if (registro == "C100")
                                {
                                    // When UF_sped is still empty, Contains("") is true, so every
                                    // C100 line is kept. A C100 line with fewer than 10 fields
                                    // throws, and the outer catch then stops the rest of this
                                    // file.
                                    if (coluna[9].Contains(UF_sped))
                                    {
                                        modeloDocFiscal = coluna[5];

                                        serieNota_fiscal = coluna[7];
                                        chaveNFe = coluna[6];

                                        numeroDOC = coluna[8];
                                        nota_emissao_propria emissao_Propria = new nota_emissao_propria();
                                        emissao_Propria.data_referencia = DataEMissao;
                                        emissao_Propria.modelo = modeloDocFiscal;
                                        emissao_Propria.serie = serieNota_fiscal;
                                        // An empty or non-numeric number throws here and is
                                        // handled by the outer catch. Notes added before that stay
                                        // in the list.
                                        emissao_Propria.numero = Convert.ToInt64(numeroDOC);

                                        lista_nota_emissao_propria.Add(emissao_Propria);
                                    }
                                }
                                #endregion

                            }
                            Application.DoEvents();
                        }
                    }

                    // Columns are recreated on each call, so the grid always has the same three
                    // columns.
                    dataGridView1.Columns.Clear();
                    dataGridView1.Rows.Clear();

                    dataGridView1.Columns.Add("codigo", "Código");
                    dataGridView1.Columns.Add("descrição", "Descrição");
                    DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn
                    {
                        Name = "situacao",
                        HeaderText = "Situação",
                        TrueValue = true,
                        FalseValue = false,
                        ReadOnly = true
                    };
                    dataGridView1.Columns.Add(checkBoxColumn);



                    dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    dataGridView1.Columns["codigo"].Width = 40;
                    dataGridView1.Columns["descrição"].Width = 800;
                    dataGridView1.Columns["situacao"].Width = 60;


                    lista_de_check.Clear();
                    // Groups by model and series across every file read so far, not just this one.
                    var groupedLancamento = lista_nota_emissao_propria.GroupBy(x => new { x.modelo, x.serie }).ToList();
                    foreach (var i in groupedLancamento)
                    {

                        // Distinct removes repeated numbers, so 101, 101, 102 counts as having no
                        // gap.
                        var valor = i.Select(x => x.numero).Distinct().OrderBy(x => x).ToList();

                        bool temFalha = false;

                        for (int j = 1; j < valor.Count; j++)
                        {
                            // For 101, 102, 105 the check 105 > 103 is true, so the group is
                            // marked as having a gap. A group with a single number never enters
                            // the loop and counts as having none.
                            if (valor[j] > valor[j - 1] + 1)
                            {
                                temFalha = true;
                                break;
                            }
                        }
                        check check = new check();
                        check.codigo = "[5.1]";
                        check.descricao = @"Análise de lacuna na numeração dos documentos fiscais, modelo " + i.Key.modelo + "série " + i.Key.serie;
                        // A group is marked true only when no gap was found.
                        check.situacao = temFalha ? false : true;
                        lista_de_check.Add(check);

                    }

                    foreach (var check in lista_de_check)
                    {
                        dataGridView1.Rows.Add(check.codigo, check.descricao, check.situacao);
                    }
                }

                catch (Exception ex)
                {
                    // Shows the exception message and the stack trace.
                    string mensagemErro =
                         "Ocorreu um erro:\n" +
                         $"Mensagem: {ex.Message}\n" +
                         $"Origem: {ex.StackTrace}";

                    MessageBox.Show(mensagemErro, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



            }
            else
            {
                // Reached when the path no longer points to an existing file when it is read.
                System.Windows.Forms.MessageBox.Show("Sped fiscal " + fileSelected + " não existe.",
                    "Mensagem",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void dataGridView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Lets the ListView draw the column header in its default way.
            e.DrawDefault = true;
        }
    }
}
