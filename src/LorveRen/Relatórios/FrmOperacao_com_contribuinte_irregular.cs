/*
 * Reads either one text file or every matching file under a chosen folder, splits each line on
 * '|', and builds an Excel workbook with two sheets. The first sheet lists participants whose
 * registration status differs from one excluded status value. The second lists the item lines of
 * documents issued to those participants after their status date. The button handler picks the
 * path and calls Leitura_dos_arquivos, which runs three passes in a fixed order:
 * BuscarSomenteCNPJ_naoRepetidos collects distinct CNPJs into ad.lista_Bloco0150_F,
 * FazerBuscaMinhaReceita refreshes their statuses from a web service, and
 * Validar_Situacao_Ativa_Inativa_na_ReceitaFederal matches documents against those statuses. The
 * shared Acesso_dados instance ad and the two result lists carry data from one pass to the next,
 * and Relatorio_excel writes both lists and opens the file.
 */
using LorveRen.W_classes;
using Newtonsoft.Json;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static LorveRen.W_classes.minhareceita;
namespace LorveRen.Relatórios
{
    public partial class FrmOperacao_com_contribuinte_irregular : Form
    {
        /// <summary>
        /// Shared data-access object whose lista_Bloco0150_F and lista_participante lists are how
        /// the collection, lookup and validation passes hand data to each other; it also supplies
        /// EncryptString for the identifying cells of the report.
        /// </summary>
        Acesso_dados ad = new Acesso_dados();

        public FrmOperacao_com_contribuinte_irregular()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Folder prefix for the workbook name built in Relatorio_excel; the initializer value is
        /// replaced when the form loads.
        /// </summary>
        public string local = Resources.StringTable.GetString16();
        /// <summary>
        /// Resolves the data path once, when the form loads, so every report generated afterwards
        /// is saved under that path.
        /// </summary>
        private void FrmExportaParaPdf_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer local_Atualiza = new App.Resources.WorkspaceInitializer();
            local = local_Atualiza.ResolveDataPath();
        }

        /// <summary>
        /// Header layout for the first worksheet. Each row holds a column title and that column's
        /// width as text, and rows are read by position, so row n describes sheet column n+1. The
        /// rows must stay in the same order as the cells written for each record in
        /// Relatorio_excel. The width goes through Convert.ToInt32, so it must hold an integer.
        /// </summary>
        private string[,] relatorio_Cadastro_empresa_situacao =
        {
            {Resources.StringTable.GetString13491(), Resources.StringTable.GetString61() },
            {Resources.StringTable.GetString13754(),Resources.StringTable.StringAt13130()},
            {Resources.StringTable.GetString273(),Resources.StringTable.GetString39()},
            {Resources.StringTable.GetString38(),Resources.StringTable.CachedString634()},
            {Resources.StringTable.CachedString655(),Resources.StringTable.StringAt1302()},
            {Resources.StringTable.CachedString866(),Resources.StringTable.CachedString634()},
            {Resources.StringTable.StringAt1531(),Resources.StringTable.CachedString621()},
            {Resources.StringTable.GetString13696(),Resources.StringTable.StringAt13123()},
            {Resources.StringTable.GetString13755(),Resources.StringTable.CachedString621()},
        };

        /// <summary>
        /// Header layout for the second worksheet, with the same shape as the table above; its
        /// eleven rows line up with the eleven cells written for each item in Relatorio_excel.
        /// </summary>
        private string[,] relatorio_Faturamento_empresa_situacao =
{
            {Resources.StringTable.GetString13491(), Resources.StringTable.GetString61() },
            {Resources.StringTable.GetString13754(),Resources.StringTable.StringAt13130()},
            {Resources.StringTable.GetString273(),Resources.StringTable.GetString39()},
            {Resources.StringTable.GetString38(),Resources.StringTable.CachedString633()},
            {Resources.StringTable.CachedString655(),Resources.StringTable.GetString13756()},
            {Resources.StringTable.CachedString1077(),Resources.StringTable.CachedString635()},
            {Resources.StringTable.CachedString922(),Resources.StringTable.StringAt13119()},
            {Resources.StringTable.CachedString639(),Resources.StringTable.CachedString633()},
            {Resources.StringTable.GetString13696(),Resources.StringTable.GetString39()},
            {Resources.StringTable.GetString13755(),Resources.StringTable.CachedString633()},
            {Resources.StringTable.CachedString915(),Resources.StringTable.StringAt1302()}
        };
        /// <summary>
        /// One row of the first worksheet: a participant named in a document record whose looked-up
        /// status is not the excluded value, together with the declaring company's CNPJ and name
        /// taken from the file's header record.
        /// </summary>
        public class Cadastro_empresa_situacao
        {
            public string Cnpj_cliente { get; set; }
            public string Razao_cliente { get; set; }
            public string codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
            public string Nome_fantasia { get; set; }
            public string municipio { get; set; }
            public string bairro { get; set; }
            public string situacao { get; set; }
            public string codigo_e_descricao_atividade_principal { get; set; }
            /// <summary>
            /// Status date from the lookup; a document counts only when its own date is later than
            /// this one.
            /// </summary>
            public DateTime data_situacao_cadastral { get; set; }
        }


        /// <summary>
        /// One row of the second worksheet: a single item line of a document whose participant has
        /// a non-excluded status dated before the document.
        /// </summary>
        public class Faturamento_empresa_situacao
        {
            public string Cnpj_cliente { get; set; }
            public string Razao_cliente { get; set; }
            public string codigo { get; set; }
            public string cnpj { get; set; }
            public string Razao { get; set; }
            public string Nome_fantasia { get; set; }
            public string chave { get; set; }
            public DateTime data { get; set; }
            public string cfop { get; set; }
            public double valor { get; set; }
            public string Situacao { get; set; }
            public DateTime data_situacao { get; set; }
        }

        /// <summary>
        /// Filled by the validation pass with at most one entry per CNPJ, then replaced by a copy
        /// sorted by Razao in Relatorio_excel; it is cleared at the start of each click and each
        /// read.
        /// </summary>
        public List<Cadastro_empresa_situacao> lista_Cadastro_empresa_situacao = new List<Cadastro_empresa_situacao>();
        /// <summary>
        /// Gets one entry per qualifying item line with no de-duplication, so several items of one
        /// participant all appear.
        /// </summary>
        public List<Faturamento_empresa_situacao> lista_Faturamento_empresa_situacao = new List<Faturamento_empresa_situacao>();
        /// <summary>
        /// Resets the progress label, the path box, the progress bar and both result lists, then
        /// asks a yes/no question. Yes opens a single-file dialog and No opens a folder browser.
        /// The chosen path lands in txt_caminho, and processing starts only if that text differs
        /// from the reset value, so cancelling either dialog ends the click without reading
        /// anything.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            lbl_Andamento.Text = Resources.StringTable.GetString298();
            lista_Faturamento_empresa_situacao.Clear();
            lista_Cadastro_empresa_situacao.Clear();
            lbl_Andamento.Text = Resources.StringTable.GetString298();
            txt_caminho.Text = Resources.StringTable.GetString16();
            progressBar.Value = 0;
            if (MessageBox.Show(Resources.StringTable.CachedString640(), Resources.StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txt_caminho.Text = Resources.StringTable.GetString16();
                OpenFileDialog1.Multiselect = false;
                OpenFileDialog1.Title = Resources.StringTable.GetString105();
                OpenFileDialog1.CheckFileExists = true;
                OpenFileDialog1.CheckPathExists = true;
                OpenFileDialog1.FilterIndex = 2;
                OpenFileDialog1.RestoreDirectory = true;
                OpenFileDialog1.ReadOnlyChecked = true;
                OpenFileDialog1.ShowReadOnly = true;
                DialogResult dr = this.OpenFileDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // Multiselect is off, so FileNames holds at most one path and the loop leaves
                    // that single path in the box.
                    foreach (String file in OpenFileDialog1.FileNames)
                    {
                        txt_caminho.Text = file;
                    }
                }
            }
            else
            {
                DialogResult dr = FolderBrowserDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The box was reset just before, so appending leaves only the selected folder
                    // path in it.
                    txt_caminho.Text += FolderBrowserDialog1.SelectedPath;
                }
            }
            if (txt_caminho.Text != Resources.StringTable.GetString16())
            {
                Leitura_dos_arquivos();
            }

        }
        /// <summary>
        /// Runs the whole job for the path in txt_caminho and shows an FrmInformacoes window, under
        /// the same MDI parent, while it works. For a folder, every file is first scanned for
        /// CNPJs, then the web lookup runs once for the combined set, then each file is validated.
        /// This order is needed because validation clears ad.lista_Bloco0150_F, the list the lookup
        /// reads. A path that is neither a file nor a folder skips the passes but still writes a
        /// workbook from the emptied lists.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            lista_Faturamento_empresa_situacao.Clear();
            lista_Cadastro_empresa_situacao.Clear();
            FrmInformacoes info = new FrmInformacoes();
            info.MdiParent = this.MdiParent;
            info.Show();

            string caminho= txt_caminho.Text;
            if (Directory.Exists(caminho))
            {
                DirectoryInfo dir = new DirectoryInfo(caminho);
                // Every file matching the pattern text in the folder and all its subfolders is
                // read; the same array feeds both loops, so each file is read twice.
                FileInfo[] arquivos = dir.GetFiles(Resources.StringTable.GetString298(), SearchOption.AllDirectories);
                foreach (var item in arquivos)
                {
                    BuscarSomenteCNPJ_naoRepetidos(item.FullName);
                }
                // Called once, after all files have contributed their CNPJs, so each CNPJ is
                // checked only once per run.
                FazerBuscaMinhaReceita();
                int c = 0;
                foreach (var item in arquivos)
                {
                    // Shows the 1-based number of the file being validated, e.g. 3 while the third
                    // file is read.
                    lbl_Andamento.Text = (++c).ToString();
                    Validar_Situacao_Ativa_Inativa_na_ReceitaFederal(item.FullName);
                }
            }
            else if (File.Exists(caminho))
            {
                // A single file goes through the same three passes in the same order.
                BuscarSomenteCNPJ_naoRepetidos(caminho);
                FazerBuscaMinhaReceita();
                Validar_Situacao_Ativa_Inativa_na_ReceitaFederal(caminho);
            }


            // Written after all files are processed, so the results from every file end up in one
            // workbook.
            Relatorio_excel();
            info.Close();

        }
        /// <summary>
        /// Makes sure each collected CNPJ has a recent status entry in ad.lista_participante, then
        /// stores the list through ad.InserirOuAtualizarListaParticipantes in one call after the
        /// loop. Stored participants are loaded first, so a CNPJ is fetched from the web service
        /// only when the rule below asks for it.
        /// </summary>
        public void FazerBuscaMinhaReceita()
        {
            lista_Cadastro_empresa_situacao.Clear();
            ad.ConsultarTodosParticipantes();
            int ia = 0;
            foreach (var item in ad.lista_Bloco0150_F)
            {
                ia++;
                // Only the first stored participant with the same CNPJ is used for the age check.
                var p = ad.lista_participante.Where(c => c.cnpj == item.cnpj_0150_F).ToList();
                bool vaiFazer = false;
                // A CNPJ is fetched when there is no stored entry, when data_consulta cannot be
                // parsed, or when the last consultation is at least 15 days old. Example: one
                // consulted 10 days ago gives 10 < 15 and is skipped, while one consulted 15 or
                // more days ago is fetched again.
                if (p.Count == 0)
                {
                    vaiFazer = true;
                }
                else
                {
                    DateTime dt;
                    bool isParsed = DateTime.TryParse(p.First().data_consulta, out dt);
                    if (isParsed)
                    {
                        if ((DateTime.Now - dt).TotalDays >= 15)
                        {
                            vaiFazer = true;
                        }
                    }
                    else
                    {
                        vaiFazer = true;
                    }
                }



                if (vaiFazer)
                {
                    try
                    {
                        // The query URL is a fixed prefix with the CNPJ appended, and the reply is
                        // decoded as UTF-8 and deserialized into Empresa.
                        WebClient client = new WebClient();
                        client.Encoding = Encoding.UTF8;
                        string txt = client.DownloadString(Resources.StringTable.GetString67() + item.cnpj_0150_F);

                        var s = JsonConvert.DeserializeObject<Empresa>(txt);
                        // data_situacao comes from an exact parse in a fixed format, so a reply
                        // with a differently shaped date fails here. data_consulta stores today's
                        // date as text, and the 15-day rule above parses it again on the next run.
                        ad.lista_participante.Add(new Acesso_dados.participante
                        {

                            cnpj = item.cnpj_0150_F,
                            nome = s.RazaoSocial,
                            nome_fantasia = s.NomeFantasia,
                            municipio = s.Municipio,
                            bairro = s.Bairro,
                            situacao = s.DescricaoSituacaoCadastral,
                            codigo_e_descricao_atividade_principal = s.CnaeFiscal,
                            data_situacao = DateTime.ParseExact(s.DataSituacaoCadastral, Resources.StringTable.CachedText1870(), null),
                            data_consulta = DateTime.Now.Date.ToString()


                        }
                        );
                    }
                    catch (Exception ex)
                    {
                        // Any failure for one CNPJ (network, JSON or date) is reported with that
                        // CNPJ, and the loop moves on to the next one. That CNPJ gets no new entry
                        // in this run.
                        MessageBox.Show(Resources.StringTable.GetString13757() + item.cnpj_0150_F + Resources.StringTable.GetString13758() + ex.Message, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            ad.InserirOuAtualizarListaParticipantes(ad.lista_participante);
        }
        /// <summary>
        /// Reads one file line by line and fills the two result lists. The record code in field 1
        /// drives a small state machine: a header record sets the declaring company, participant
        /// records build a code-to-CNPJ table, a document record sets the current participant code,
        /// key and date, and each item record is matched against the most recent document. Because
        /// this state carries from line to line, participants must come before the documents that
        /// name them, and each document before its items.
        /// </summary>
        public void Validar_Situacao_Ativa_Inativa_na_ReceitaFederal(string caminho)
        {
            // Starts an empty code table for this file, so participant codes of one file are never
            // resolved with another file's table. Participant statuses are loaded again after the
            // lookup pass has stored its results.
            ad.lista_Bloco0150_F.Clear();
            ad.ConsultarTodosParticipantes();


            if (File.Exists(caminho))
            {
                try
                {

                    String codigo_participante = Resources.StringTable.GetString16();
                    String chave_documento = Resources.StringTable.GetString16();
                    String cnpj_cliente = Resources.StringTable.GetString16();
                    string raz_cliente = Resources.StringTable.GetString16();
                    // Until a document record with an 8-character date field is read, the current
                    // time serves as the document date.
                    System.DateTime data_documento = System.DateTime.Now;
                    DateTime data_fin_documento_fiscal = DateTime.Now;

                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            try
                            {

                                // Field 1 is the record code. A line without '|' has no index 1
                                // and throws, so the empty per-line catch skips it, as it skips
                                // any other line that fails to parse.
                                string[] valorClasse = line.Split('|');
                                if (valorClasse.Length > 0)
                                {
                                    // Header record: a date at field 4 in a fixed format, the
                                    // company name at 6 and the company CNPJ at 7. If the date
                                    // fails, a message is shown, the name and CNPJ keep their
                                    // earlier values, and reading goes on.
                                    if (valorClasse[1] == Resources.StringTable.CachedString460())
                                    {
                                        try
                                        {
                                            data_fin_documento_fiscal = System.DateTime.ParseExact(valorClasse[4], Resources.StringTable.CachedString642(), null);
                                            raz_cliente = valorClasse[6];
                                            cnpj_cliente = valorClasse[7];
                                        }
                                        catch (Exception)
                                        {
                                            MessageBox.Show(Resources.StringTable.GetString13359(), Resources.StringTable.GetString75());
                                        }
                                    }

                                    // Participant record: code at 2, name at 3 and CNPJ at 5, with
                                    // field 6 used instead when field 5 equals the same reset
                                    // value the locals start with; fields 7 and 8 fill the
                                    // remaining members.
                                    if (valorClasse[1] == Resources.StringTable.CachedString667())
                                    {
                                        if (valorClasse.Length >= 8)
                                        {
                                            Acesso_dados.Bloco0150_F bb = new Acesso_dados.Bloco0150_F();
                                            bb.codigo_0150_F = valorClasse[2];
                                            bb.razao_0150_F = valorClasse[3];
                                            bb.cnpj_0150_F = valorClasse[5];
                                            if (bb.cnpj_0150_F == Resources.StringTable.GetString16())
                                            {

                                                bb.cnpj_0150_F = valorClasse[6];

                                            }
                                            bb.inscricao_0150_F = valorClasse[7];
                                            bb.codmunicipio_0150_F = valorClasse[8];


                                            ad.lista_Bloco0150_F.Add(bb);
                                        }

                                    }

                                    // Document record: participant code at 4 and key at 9. The
                                    // date at 11 is parsed only when it is exactly 8 characters
                                    // long; otherwise the previous document's date stays in force.
                                    if (valorClasse[1] == Resources.StringTable.CachedString466())
                                    {

                                        codigo_participante = valorClasse[4];
                                        chave_documento = valorClasse[9];
                                        if (valorClasse[11].Length == 8)
                                        {
                                            data_documento = System.DateTime.ParseExact(valorClasse[11], Resources.StringTable.CachedString642(), null);
                                        }

                                        // Resolves the participant code through this file's table,
                                        // and the first entry with the same code wins. With no
                                        // match, cnpj keeps its initial value.
                                        string cnpj = Resources.StringTable.GetString16();
                                        foreach (Acesso_dados.Bloco0150_F item in ad.lista_Bloco0150_F)
                                        {
                                            if (item.codigo_0150_F == codigo_participante)
                                            {
                                                cnpj = item.cnpj_0150_F;
                                                break;
                                            }
                                        }

                                        // Takes the first stored participant with that CNPJ whose
                                        // status date is earlier than the document date, then
                                        // stops even if nothing is added. The Any test keeps one
                                        // row per CNPJ, and the status test drops the excluded
                                        // status. Example: status set on day 10 and document on
                                        // day 40 gives a row, while a document on day 5 gives
                                        // none.
                                        foreach (Acesso_dados.participante item in ad.lista_participante)
                                        {
                                            if (item.cnpj == cnpj && data_documento > item.data_situacao)
                                            {
                                                bool ww = lista_Cadastro_empresa_situacao.Any(c => c.cnpj == item.cnpj);
                                                if (!ww)
                                                {
                                                    Cadastro_empresa_situacao cc = new Cadastro_empresa_situacao
                                                    {
                                                        Cnpj_cliente = cnpj_cliente,
                                                        Razao_cliente = raz_cliente,
                                                        codigo = codigo_participante,
                                                        cnpj = item.cnpj,
                                                        Razao = item.nome,
                                                        Nome_fantasia = item.nome_fantasia,
                                                        municipio = item.municipio,
                                                        bairro = item.bairro,
                                                        situacao = item.situacao,
                                                        codigo_e_descricao_atividade_principal = item.codigo_e_descricao_atividade_principal,
                                                        data_situacao_cadastral = item.data_situacao
                                                    };
                                                    if (item.situacao != Resources.StringTable.GetString13759())
                                                    {
                                                        lista_Cadastro_empresa_situacao.Add(cc);
                                                    }

                                                }

                                                break;
                                            }
                                        }
                                    }

                                    // Item record: uses the code, key and date of the latest
                                    // document record, or the initial values if no document has
                                    // appeared yet. CFOP is field 3 and the value is field 5.
                                    // Every qualifying item is added, even several for the same
                                    // CNPJ.
                                    if (valorClasse[1] == Resources.StringTable.CachedString670())
                                    {
                                        string cnpj = Resources.StringTable.GetString16();
                                        foreach (Acesso_dados.Bloco0150_F item in ad.lista_Bloco0150_F)
                                        {
                                            if (item.codigo_0150_F == codigo_participante)
                                            {
                                                cnpj = item.cnpj_0150_F;
                                                break;
                                            }
                                        }

                                        foreach (Acesso_dados.participante item in ad.lista_participante)
                                        {
                                            if (item.cnpj == cnpj && data_documento > item.data_situacao)
                                            {
                                                Faturamento_empresa_situacao cc = new Faturamento_empresa_situacao
                                                {
                                                    Cnpj_cliente = cnpj_cliente,
                                                    Razao_cliente = raz_cliente,
                                                    codigo = codigo_participante,
                                                    cnpj = item.cnpj,
                                                    Razao = item.nome,
                                                    chave = chave_documento,
                                                    data = data_documento,
                                                    cfop = valorClasse[3],
                                                    valor = Convert.ToDouble(valorClasse[5]),
                                                    Situacao = item.situacao,
                                                    data_situacao = item.data_situacao
                                                };
                                                if (item.situacao != Resources.StringTable.GetString13759())
                                                {
                                                    lista_Faturamento_empresa_situacao.Add(cc);
                                                }
                                                break;
                                            }
                                        }

                                    }
                                }
                                // Lets the form repaint and handle input between lines, since the
                                // whole read runs on the UI thread from the click handler.
                                Application.DoEvents();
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
            }
        }
        /// <summary>
        /// First pass: collects each distinct CNPJ found in participant records into
        /// ad.lista_Bloco0150_F, keeping only the code and CNPJ, for FazerBuscaMinhaReceita to look
        /// up. The list is not cleared here, so calling this for several files builds one combined
        /// set with no repeats.
        /// </summary>
        public void BuscarSomenteCNPJ_naoRepetidos(string caminho)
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
                            try
                            {
                                string[] valorClasse = line.Split('|');
                                // At least four fields are required before field 1 is read as the
                                // record code.
                                if (valorClasse.Length >= 4)
                                {
                                    string reg = valorClasse[1];
                                    if (reg == Resources.StringTable.CachedString667())
                                    {
                                        if (valorClasse.Length >= 8)
                                        {
                                            if (valorClasse[5] != Resources.StringTable.GetString16())
                                            {
                                                string cpf_cnpj = Resources.StringTable.GetString16();
                                                string excluir = Resources.StringTable.GetString16();
                                                // Only values longer than 13 characters are
                                                // collected, so an 11-character number is ignored
                                                // and a 14-character one is kept.
                                                if (valorClasse[5].Length > 13)
                                                {
                                                    cpf_cnpj = valorClasse[5];
                                                    // Linear search for the same CNPJ. excluir switches
                                                    // to a marker value on a match, and only an
                                                    // unchanged excluir lets the entry be added, so with
                                                    // n collected CNPJs each new line costs up to n
                                                    // comparisons.
                                                    foreach (var item in ad.lista_Bloco0150_F)
                                                    {
                                                        if (item.cnpj_0150_F == cpf_cnpj)
                                                        {
                                                            excluir = Resources.StringTable.GetString318();
                                                            break;
                                                        }
                                                    }
                                                    if (excluir == Resources.StringTable.GetString16())
                                                    {


                                                        Acesso_dados.Bloco0150_F bb = new Acesso_dados.Bloco0150_F();
                                                        bb.cnpj_0150_F = cpf_cnpj;
                                                        bb.codigo_0150_F = valorClasse[2];
                                                        ad.lista_Bloco0150_F.Add(bb);
                                                    }
                                                }

                                            }

                                        }

                                    }
                                }
                                Application.DoEvents();
                            }
                            catch (Exception ex)
                            {
                                // A failure on one line is shown with its stack trace, and reading
                                // continues with the next line.
                                string msg = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(msg, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // Errors opening or reading the file end this pass for that file only; the
                    // other files are still scanned.
                    string msg = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(msg, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// Builds the workbook in memory with EPPlus. One sheet is filled from each result list,
        /// each with a bold header row, a frozen first row, an auto-filter and 70% zoom. The
        /// workbook is then saved under local and opened. Both lists are replaced by copies sorted
        /// by Razao, so anything reading them afterwards sees that order.
        /// </summary>
        public void Relatorio_excel()
        {

            // The name joins the data path, a fixed name part, the current time in a fixed format
            // and the extension, so runs at different times produce different file names.
            string sSaveFileName =local+Resources.StringTable.GetString13760() + System.DateTime.Now.ToString(Resources.StringTable.GetString96()) + Resources.StringTable.GetString97();
            if (sSaveFileName != Resources.StringTable.GetString16())
            {
                try
                {
                    string pattern = Resources.StringTable.GetString98();
                    Regex reg_ex = new Regex(pattern);
                    // Removes every occurrence of two substrings, one of them the extension, and
                    // then appends the extension once, so it appears only at the end of the saved
                    // path.
                    string ss = sSaveFileName.Replace(Resources.StringTable.GetString97(), Resources.StringTable.GetString16()).Replace(Resources.StringTable.GetString99(), Resources.StringTable.GetString16()) + Resources.StringTable.GetString97();
                    int i = 0;
                    bool controle = true;
                    using (var package = new ExcelPackage())
                    {
                        if (controle)
                        {
                            var titulo = package.Workbook.Worksheets.Add(Resources.StringTable.GetString13761());
                            // FreezePanes(2, 1) keeps row 1, the header, visible while scrolling
                            // down.
                            titulo.View.FreezePanes(2, 1);
                            titulo.Cells[Resources.StringTable.GetString13762()].AutoFilter = true;
                            int y = 0;
                            string nomectasoma = Resources.StringTable.GetString16();
                            int tam = 0;
                            for (var col = 'A'; col <= 'Z'; col++)
                            {
                                int qtd_da_lista = relatorio_Cadastro_empresa_situacao.GetLength(0);
                                for (int count = 0; count < qtd_da_lista; count++)
                                {
                                    if (y == count)
                                    {
                                        nomectasoma = relatorio_Cadastro_empresa_situacao[count, 0];
                                        tam = Convert.ToInt32(relatorio_Cadastro_empresa_situacao[count, 1]);
                                    }
                                }
                                titulo.Cells[col + Resources.StringTable.GetString102()].Value = nomectasoma;
                                titulo.Cells[col + Resources.StringTable.GetString102()].Style.Font.Bold = true;
                                titulo.Column(y + 1).Width = tam;
                                y++;
                                nomectasoma = Resources.StringTable.GetString16();
                                tam = 5;
                            }

                            // Data rows start at row 2, just below the header.
                            i = 2;
                            lista_Cadastro_empresa_situacao = lista_Cadastro_empresa_situacao.OrderBy(c => c.Razao).ToList();
                            foreach (var item1 in lista_Cadastro_empresa_situacao)
                            {
                                System.Windows.Forms.Application.DoEvents();


                                try
                                {
                                    // The while loop runs once because it ends with break, and it
                                    // writes one record across consecutive columns starting at A.
                                    // Each col++ moves to the next column, so these lines must
                                    // keep the order of the layout table's rows. Identifying
                                    // fields go through ad.EncryptString before they are written.
                                    char col = 'A';
                                    while (col <= 'Z')
                                    {
                                        titulo.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.Cnpj_cliente);
                                        titulo.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.Razao_cliente);
                                        titulo.Cells[col++ + i.ToString()].Value = item1.codigo;
                                        titulo.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.cnpj);
                                        titulo.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.Razao);
                                        titulo.Cells[col++ + i.ToString()].Value = item1.municipio;
                                        titulo.Cells[col++ + i.ToString()].Value = item1.bairro;
                                        titulo.Cells[col++ + i.ToString()].Value = item1.situacao;
                                        titulo.Cells[col++ + i.ToString()].Value = item1.data_situacao_cadastral.ToString(Resources.StringTable.GetString68());

                                        // i advances to the next sheet row only after every cell
                                        // of this record has been written.
                                        i++;

                                        break;
                                    }



                                }
                                catch (System.Exception ex)
                                {
                                    // A failure on one record is shown, and the next record is
                                    // written starting on the same row, since i was not advanced.
                                    string msg = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                    MessageBox.Show(msg, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }


                            }
                            titulo.View.ZoomScale = 70;
                        }
                        if (controle)
                        {
                            // Second sheet, built the same way from the item list and its own
                            // layout table and filter range.
                            var acumulador_faturamento = package.Workbook.Worksheets.Add(Resources.StringTable.GetString13763());
                            acumulador_faturamento.View.FreezePanes(2, 1);
                            acumulador_faturamento.Cells[Resources.StringTable.GetString13764()].AutoFilter = true;
                            i = 4;
                            int y = 0;
                            string nomectasoma = Resources.StringTable.GetString16();
                            int tam = 0;

                            i = 0;
                            // Same header pass; the eleven layout rows fill A to K, and L to Z get
                            // width 5.
                            for (var col = 'A'; col <= 'Z'; col++)
                            {
                                int qtd_da_lista = relatorio_Faturamento_empresa_situacao.GetLength(0);
                                for (int count = 0; count < qtd_da_lista; count++)
                                {
                                    if (y == count)
                                    {
                                        nomectasoma = relatorio_Faturamento_empresa_situacao[count, 0];
                                        tam = Convert.ToInt32(relatorio_Faturamento_empresa_situacao[count, 1]);
                                    }
                                }
                                acumulador_faturamento.Cells[col + Resources.StringTable.GetString102()].Value = nomectasoma;
                                acumulador_faturamento.Cells[col + Resources.StringTable.GetString102()].Style.Font.Bold = true;
                                acumulador_faturamento.Column(y + 1).Width = tam;
                                y++;
                                nomectasoma = Resources.StringTable.GetString16();
                                tam = 5;
                            }

                            i = 2;
                            lista_Faturamento_empresa_situacao = lista_Faturamento_empresa_situacao.OrderBy(c => c.Razao).ToList();
                            foreach (var item1 in lista_Faturamento_empresa_situacao)
                            {
                                System.Windows.Forms.Application.DoEvents();


                                try
                                {
                                    char col = 'A';
                                    while (col <= 'Z')
                                    {
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.Cnpj_cliente);
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.Razao_cliente);
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = item1.codigo;
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.cnpj);
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.Razao);
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = item1.data.ToString(Resources.StringTable.GetString68());
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = item1.cfop;
                                        // Sets the number format before the value is written: col
                                        // is not incremented on this line, so it targets the same
                                        // cell the next line fills.
                                        acumulador_faturamento.Cells[col + i.ToString()].Style.Numberformat.Format = Resources.StringTable.GetString13508();
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = item1.valor;
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = item1.Situacao;
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = item1.data_situacao.ToString(Resources.StringTable.GetString68());
                                        acumulador_faturamento.Cells[col++ + i.ToString()].Value = ad.EncryptString(item1.chave);
                                        i++;

                                        break;
                                    }



                                }
                                catch (System.Exception ex)
                                {
                                    string msg = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                    MessageBox.Show(msg, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }


                            }
                            acumulador_faturamento.View.ZoomScale = 70;


                        }
                        //Save the new spreadsheet
                        package.SaveAs(new FileInfo(ss));

                        try
                        {
                            // Opens the saved file with the program the system associates with it;
                            // a failure here is ignored because the file is already on disk.
                            System.Diagnostics.Process.Start(ss);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building or saving the workbook is shown with its stack
                    // trace, and in that case no file is opened.
                    string msg = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(msg, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Database connection text made of two fixed parts placed around the application's base
        /// directory.
        /// </summary>
        public string conexao_banco_de_dados = Resources.StringTable.GetString306() + AppDomain.CurrentDomain.BaseDirectory.ToString() + Resources.StringTable.GetString307();



    }
}
