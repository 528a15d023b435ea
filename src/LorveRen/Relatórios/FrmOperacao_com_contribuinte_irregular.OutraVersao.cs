/*
 * Reads pipe-delimited text files, picked one at a time or as a whole folder tree, and lists the
 * participants found in them whose cached registry status is not the active value, writing the
 * result to an Excel workbook with two sheets. A click runs Leitura_dos_arquivos, which works in
 * three stages. First, BuscarSomenteCNPJ_naoRepetidos scans every file and collects unique CNPJs
 * into acesso_dados.lista_Bloco0150_F. Next, FazerBuscaMinhaReceita refreshes the cached registry
 * data for those CNPJs through a web lookup. Last,
 * Validar_Situacao_Ativa_Inativa_na_ReceitaFederal rereads each file to fill the two report lists,
 * which Relatorio_excel then writes. The stages must run in this order, because the lookup reads
 * the CNPJ list the scan built, and validation clears that list and rebuilds it per file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using LorveRen.W_classes;
using Newtonsoft.Json;
using OfficeOpenXml;

namespace LorveRen.Relatórios
{
    public partial class FrmOperacao_com_contribuinte_irregular : Form
    {
        /// <summary>
        /// Single data-access instance shared by every stage; its lista_Bloco0150_F and
        /// lista_participante lists carry state from one method to the next, so a new instance
        /// mid-run would lose the scanned CNPJs and the refreshed registry data.
        /// </summary>
        private Acesso_dados acesso_dados = new Acesso_dados();
        /// <summary>
        /// Output folder prefix, set in the Load handler; Relatorio_excel joins it directly to the
        /// report file name without inserting a path separator.
        /// </summary>
        public string local = "";
        /// <summary>
        /// Connection text built from fixed pieces around the application's base directory.
        /// </summary>
        public string conexao_banco_de_dados = "<conexao_inicio>" + AppDomain.CurrentDomain.BaseDirectory.ToString() + "<conexao_fim>";
        /// <summary>
        /// Participants that pass the date test and are not active, at most one entry per CNPJ;
        /// cleared at each import, filled during validation, then sorted by name and written to the
        /// first sheet.
        /// </summary>
        public List<Cadastro_empresa_situacao> lista_Cadastro_empresa_situacao = new List<Cadastro_empresa_situacao>();
        /// <summary>
        /// One entry per analytical record of a qualifying participant, with no de-duplication;
        /// written to the second sheet after sorting by name.
        /// </summary>
        public List<Faturamento_empresa_situacao> lista_Faturamento_empresa_situacao = new List<Faturamento_empresa_situacao>();

        /// <summary>
        /// Each row is a header title and a column width; row k becomes the header of column k+1,
        /// so the nine rows fill A to I, in the same order as the nine cells written per item.
        /// Widths go through Convert.ToInt32, so every second entry must be integer text.
        /// </summary>
        private string[,] colunas_cadastro = new string[,]
        {
            { "<coluna_1>", "<largura_1>" },
            { "<coluna_2>", "<largura_2>" },
            { "<coluna_3>", "<largura_3>" },
            { "<coluna_4>", "<largura_4>" },
            { "<coluna_5>", "<largura_5>" },
            { "<coluna_6>", "<largura_4>" },
            { "<coluna_7>", "<largura_6>" },
            { "<coluna_8>", "<largura_7>" },
            { "<coluna_9>", "<largura_6>" }
        };

        /// <summary>
        /// Eleven header rows for the billing sheet, which map to columns A to K; their order must
        /// match the eleven cells written per billing item in Relatorio_excel.
        /// </summary>
        private string[,] colunas_faturamento = new string[,]
        {
            { "<coluna_1>", "<largura_1>" },
            { "<coluna_2>", "<largura_2>" },
            { "<coluna_3>", "<largura_3>" },
            { "<coluna_4>", "<largura_8>" },
            { "<coluna_5>", "<largura_9>" },
            { "<coluna_10>", "<largura_10>" },
            { "<coluna_11>", "<largura_11>" },
            { "<coluna_12>", "<largura_8>" },
            { "<coluna_8>", "<largura_3>" },
            { "<coluna_9>", "<largura_8>" },
            { "<coluna_13>", "<largura_5>" }
        };

        public FrmOperacao_com_contribuinte_irregular()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the report output folder once when the form opens, before any import can run.
        /// </summary>
        private void FrmOperacao_com_contribuinte_irregular_Load(object sender, EventArgs e)
        {
            Local_relatorios local_relatorios = new Local_relatorios();
            local = local_relatorios.Obter_local();
        }

        /// <summary>
        /// Resets the counter, both report lists, the path box and the progress bar, then asks
        /// whether to import a single file (Yes) or a folder (No). After either dialog the chosen
        /// path sits in txtPath, which Leitura_dos_arquivos reads back as its only input.
        /// </summary>
        private void btn_importar_SPED_Click(object sender, EventArgs e)
        {
            lbl_quantidade_arquivos.Text = "0";
            lista_Faturamento_empresa_situacao.Clear();
            lista_Cadastro_empresa_situacao.Clear();
            lbl_quantidade_arquivos.Text = "0";
            txtPath.Text = "";
            progressBar1.Value = 0;

            // Yes opens the file picker; No opens the folder picker, whose selection is later read
            // recursively.
            if (MessageBox.Show("<pergunta_tipo_importacao>", "<titulo_mensagem>", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txtPath.Text = "";
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = "<titulo_selecao_arquivo>";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;
                DialogResult resultado = openFileDialog1.ShowDialog();
                if (resultado == DialogResult.OK)
                {
                    // Multiselect is off, so FileNames holds one entry; if it held several, the
                    // last would be kept.
                    foreach (string arquivo in openFileDialog1.FileNames)
                    {
                        txtPath.Text = arquivo;
                    }
                }
            }
            else
            {
                DialogResult resultado_pasta = folderBrowserDialog1.ShowDialog();
                if (resultado_pasta == DialogResult.OK)
                {
                    // txtPath was emptied at the start of the handler, so appending leaves just
                    // the selected folder path.
                    txtPath.Text += folderBrowserDialog1.SelectedPath;
                }
            }

            // Cancelling either dialog leaves txtPath empty, so nothing is read and no workbook is
            // produced.
            if (txtPath.Text != "")
            {
                Leitura_dos_arquivos();
            }
        }

        /// <summary>
        /// Drives the whole import for the path in txtPath and shows FrmInformacoes under the same
        /// MDI parent while it runs. For a folder, every file in every subfolder is processed
        /// whatever its extension; all files are scanned for CNPJs before the single lookup pass,
        /// so each CNPJ is looked up at most once per run. If the path is neither a file nor a
        /// folder, Relatorio_excel still runs with empty lists and produces a workbook that holds
        /// only headers.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            lista_Faturamento_empresa_situacao.Clear();
            lista_Cadastro_empresa_situacao.Clear();
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = MdiParent;
            informacoes.Show();
            string caminho = txtPath.Text;
            if (Directory.Exists(caminho))
            {
                DirectoryInfo pasta = new DirectoryInfo(caminho);
                // SearchOption.AllDirectories includes files in nested subfolders, and there is no
                // name filter.
                FileInfo[] arquivos = pasta.GetFiles("*", SearchOption.AllDirectories);
                int quantidade;
                foreach (FileInfo arquivo in arquivos)
                {
                    // Collects CNPJs from all files into one shared list first;
                    // BuscarSomenteCNPJ_naoRepetidos does not clear that list between files, which
                    // is what removes duplicates across the folder.
                    BuscarSomenteCNPJ_naoRepetidos(arquivo.FullName);
                }
                // Must run after the scan loop and before validation, because validation clears
                // lista_Bloco0150_F.
                FazerBuscaMinhaReceita();
                quantidade = 0;
                // Second pass over the same file array; the label counts files as validated, for
                // example it shows 3 while the third file is read. Report lists are not cleared
                // between files, so results accumulate across the folder.
                foreach (FileInfo arquivo in arquivos)
                {
                    quantidade++;
                    lbl_quantidade_arquivos.Text = quantidade.ToString();
                    Validar_Situacao_Ativa_Inativa_na_ReceitaFederal(arquivo.FullName);
                }
            }
            else if (File.Exists(caminho))
            {
                BuscarSomenteCNPJ_naoRepetidos(caminho);
                FazerBuscaMinhaReceita();
                Validar_Situacao_Ativa_Inativa_na_ReceitaFederal(caminho);
            }
            // Runs after every file has been validated, so the workbook covers the whole
            // selection.
            Relatorio_excel();
            informacoes.Close();
        }

        /// <summary>
        /// Decides for each collected CNPJ whether its cached registry data needs a refresh,
        /// downloads it when it does, and saves the full participant list at the end. A lookup is
        /// made when the CNPJ has no cached entry, when the first cached entry's consultation date
        /// does not parse, or when that date is 15 or more days old. For example, an entry
        /// consulted 10 days ago is reused, while one consulted 15 days ago is fetched again.
        /// </summary>
        public void FazerBuscaMinhaReceita()
        {
            lista_Cadastro_empresa_situacao.Clear();
            // Loads the stored participants into acesso_dados.lista_participante, which is both
            // the cache checked below and the list saved at the end.
            acesso_dados.ConsultarTodosParticipantes();
            foreach (Acesso_dados.Bloco0150_F bloco in acesso_dados.lista_Bloco0150_F)
            {
                List<Acesso_dados.participante> encontrados = acesso_dados.lista_participante.Where(p => p.cnpj == bloco.cnpj_0150_F).ToList();
                bool consultar = false;
                if (encontrados.Count == 0)
                {
                    consultar = true;
                }
                else
                {
                    DateTime data_consulta;
                    // data_consulta is stored as text from DateTime.ToString in the current
                    // culture and parsed back with the current culture; text that does not parse
                    // leads to a fresh lookup.
                    if (DateTime.TryParse(encontrados.First().data_consulta, out data_consulta))
                    {
                        if ((DateTime.Now - data_consulta).TotalDays >= 15d)
                        {
                            consultar = true;
                        }
                    }
                    else
                    {
                        consultar = true;
                    }
                }

                if (consultar)
                {
                    try
                    {
                        // The CNPJ is appended to the lookup address and the JSON response is read
                        // as UTF-8 into an Empresa object, whose fields are copied onto a new
                        // participant.
                        WebClient cliente = new WebClient();
                        cliente.Encoding = Encoding.UTF8;
                        string json = cliente.DownloadString("<url_consulta_cnpj>" + bloco.cnpj_0150_F);
                        W_classes.minhareceita.Empresa empresa = JsonConvert.DeserializeObject<W_classes.minhareceita.Empresa>(json);
                        Acesso_dados.participante participante = new Acesso_dados.participante();
                        participante.cnpj = bloco.cnpj_0150_F;
                        participante.nome = empresa.RazaoSocial;
                        participante.nome_fantasia = empresa.NomeFantasia;
                        participante.municipio = empresa.Municipio;
                        participante.bairro = empresa.Bairro;
                        participante.situacao = empresa.DescricaoSituacaoCadastral;
                        participante.codigo_e_descricao_atividade_principal = empresa.CnaeFiscal;
                        // DateTime.ParseExact throws if the response date does not match the
                        // expected format; the participant is added only after this line, so such
                        // a CNPJ gets no fresh entry this run.
                        participante.data_situacao = DateTime.ParseExact(empresa.DataSituacaoCadastral, "<formato_data_situacao>", null);
                        // Only the date part of the current time is stored, so the 15-day age is
                        // counted from midnight of the lookup day.
                        participante.data_consulta = DateTime.Now.Date.ToString();
                        acesso_dados.lista_participante.Add(participante);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("<erro_consulta_cnpj>" + bloco.cnpj_0150_F + "<erro_consulta_separador>" + ex.Message);
                    }
                }
            }
            // Hands the whole in-memory list, cached and newly fetched entries together, to
            // storage in a single call.
            acesso_dados.InserirOuAtualizarListaParticipantes(acesso_dados.lista_participante);
        }

        /// <summary>
        /// Rereads one file and fills the two report lists. It keeps state across lines: the
        /// opening record sets the client CNPJ and name, participant records rebuild the
        /// code-to-CNPJ table, and each document record sets the participant code, key and date
        /// that the analytical records after it reuse. A participant qualifies when its cached
        /// status date is strictly earlier than the document date; only a status that differs from
        /// the active constant is reported.
        /// </summary>
        public void Validar_Situacao_Ativa_Inativa_na_ReceitaFederal(string caminho)
        {
            // Drops the CNPJ list built by the scan (the lookup has already used it) so it can be
            // rebuilt from this file's participant records, which carry the codes used by the
            // document records.
            acesso_dados.lista_Bloco0150_F.Clear();
            // Reloads stored participants, including entries the lookup just saved, as the source
            // of status and status dates.
            acesso_dados.ConsultarTodosParticipantes();
            if (File.Exists(caminho))
            {
                try
                {
                    string codigo_participante = "";
                    string chave = "";
                    string razao_cliente = "";
                    string cnpj_cliente = "";
                    // The document date starts as the current time and is only replaced by a valid
                    // 8-character date field, so a record with a malformed date inherits the
                    // previous document's date.
                    DateTime data_documento = DateTime.Now;
                    DateTime data_inicial = DateTime.Now;
                    using (StreamReader leitor = new StreamReader(caminho, Encoding.Default))
                    {
                        string linha;
                        while ((linha = leitor.ReadLine()) != null)
                        {
                            try
                            {
                                string[] campos = linha.Split('|');
                                if (campos.Length >= 1)
                                {
                                    if (campos[1] == "<registro_abertura>")
                                    {
                                        try
                                        {
                                            // Gives the client CNPJ and name stamped on every
                                            // report row from this file; data_inicial is not read
                                            // later in this method.
                                            data_inicial = DateTime.ParseExact(campos[4], "<formato_data_sped>", null);
                                            razao_cliente = campos[6];
                                            cnpj_cliente = campos[7];
                                        }
                                        catch (Exception)
                                        {
                                            MessageBox.Show("<erro_data_periodo>", "<titulo_mensagem>");
                                        }
                                    }

                                    if (campos[1] == "<registro_participante>")
                                    {
                                        if (campos.Length >= 8)
                                        {
                                            Acesso_dados.Bloco0150_F bloco = new Acesso_dados.Bloco0150_F();
                                            bloco.codigo_0150_F = campos[2];
                                            bloco.razao_0150_F = campos[3];
                                            // The CNPJ comes from field 5, falling back to field 6
                                            // when field 5 is empty.
                                            bloco.cnpj_0150_F = campos[5];
                                            if (bloco.cnpj_0150_F == "")
                                            {
                                                bloco.cnpj_0150_F = campos[6];
                                            }
                                            bloco.inscricao_0150_F = campos[7];
                                            bloco.codmunicipio_0150_F = campos[8];
                                            acesso_dados.lista_Bloco0150_F.Add(bloco);
                                        }
                                    }

                                    // The participant code, key and date set here stay in force
                                    // for every analytical record until the next document record.
                                    if (campos[1] == "<registro_documento>")
                                    {
                                        codigo_participante = campos[4];
                                        chave = campos[9];
                                        if (campos[11].Length == 8)
                                        {
                                            data_documento = DateTime.ParseExact(campos[11], "<formato_data_sped>", null);
                                        }
                                        string cnpj_participante = "";
                                        // Resolves the participant code through the first matching
                                        // entry; a code whose participant record has not appeared
                                        // earlier in this file leaves the CNPJ empty.
                                        foreach (Acesso_dados.Bloco0150_F bloco in acesso_dados.lista_Bloco0150_F)
                                        {
                                            if (bloco.codigo_0150_F == codigo_participante)
                                            {
                                                cnpj_participante = bloco.cnpj_0150_F;
                                                break;
                                            }
                                        }
                                        foreach (Acesso_dados.participante participante in acesso_dados.lista_participante)
                                        {
                                            // Strict comparison: a document dated on the same
                                            // instant as the status date does not qualify. Only
                                            // the first cached entry that passes is used, because
                                            // of the break below.
                                            if (participante.cnpj == cnpj_participante && data_documento > participante.data_situacao)
                                            {
                                                // De-duplicates by participant CNPJ across all files
                                                // of the run, since the list is cleared only once
                                                // per import.
                                                bool existe = lista_Cadastro_empresa_situacao.Any(c => c.cnpj == participante.cnpj);
                                                if (!existe)
                                                {
                                                    Cadastro_empresa_situacao cadastro = new Cadastro_empresa_situacao()
                                                    {
                                                        Cnpj_cliente = cnpj_cliente,
                                                        Razao_cliente = razao_cliente,
                                                        codigo = codigo_participante,
                                                        cnpj = participante.cnpj,
                                                        Razao = participante.nome,
                                                        Nome_fantasia = participante.nome_fantasia,
                                                        municipio = participante.municipio,
                                                        bairro = participante.bairro,
                                                        situacao = participante.situacao,
                                                        codigo_e_descricao_atividade_principal = participante.codigo_e_descricao_atividade_principal,
                                                        data_situacao_cadastral = participante.data_situacao
                                                    };
                                                    if (participante.situacao != "<situacao_ativa>")
                                                    {
                                                        lista_Cadastro_empresa_situacao.Add(cadastro);
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }

                                    // Each analytical record adds its own billing row, so a
                                    // document with several such records yields several rows
                                    // sharing one key and date.
                                    if (campos[1] == "<registro_analitico>")
                                    {
                                        string cnpj_participante = "";
                                        foreach (Acesso_dados.Bloco0150_F bloco in acesso_dados.lista_Bloco0150_F)
                                        {
                                            if (bloco.codigo_0150_F == codigo_participante)
                                            {
                                                cnpj_participante = bloco.cnpj_0150_F;
                                                break;
                                            }
                                        }
                                        foreach (Acesso_dados.participante participante in acesso_dados.lista_participante)
                                        {
                                            if (participante.cnpj == cnpj_participante && data_documento > participante.data_situacao)
                                            {
                                                Faturamento_empresa_situacao faturamento = new Faturamento_empresa_situacao();
                                                faturamento.Cnpj_cliente = cnpj_cliente;
                                                faturamento.Razao_cliente = razao_cliente;
                                                faturamento.codigo = codigo_participante;
                                                faturamento.cnpj = participante.cnpj;
                                                faturamento.Razao = participante.nome;
                                                faturamento.chave = chave;
                                                faturamento.data = data_documento;
                                                faturamento.cfop = campos[3];
                                                faturamento.valor = Convert.ToDouble(campos[5]);
                                                faturamento.Situacao = participante.situacao;
                                                faturamento.data_situacao = participante.data_situacao;
                                                if (participante.situacao != "<situacao_ativa>")
                                                {
                                                    lista_Faturamento_empresa_situacao.Add(faturamento);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Keeps the UI responsive during long reads, since the whole
                                // import runs on the UI thread.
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
        /// Adds to acesso_dados.lista_Bloco0150_F each CNPJ found in field 5 of participant records
        /// that is not already present, storing it with the code from field 2. Values of 13
        /// characters or fewer, such as 11-character ones, are skipped, and so is field 6, so
        /// participants that have only a field-6 identifier are never looked up. The list is not
        /// cleared here, so calls across files build one combined list: a CNPJ seen in two files is
        /// kept once, with the code from the first file.
        /// </summary>
        public void BuscarSomenteCNPJ_naoRepetidos(string caminho)
        {
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader leitor = new StreamReader(caminho, Encoding.Default))
                    {
                        string linha;
                        while ((linha = leitor.ReadLine()) != null)
                        {
                            try
                            {
                                string[] campos = linha.Split('|');
                                if (campos.Length >= 4)
                                {
                                    string registro = campos[1];
                                    if (registro == "<registro_participante>")
                                    {
                                        if (campos.Length >= 8)
                                        {
                                            if (campos[5] != "")
                                            {
                                                string cnpj = "";
                                                string repetido = "";
                                                if (campos[5].Length > 13)
                                                {
                                                    cnpj = campos[5];
                                                    // Linear search over every CNPJ collected so far, so
                                                    // the cost grows with the number of distinct
                                                    // participants.
                                                    foreach (Acesso_dados.Bloco0150_F bloco in acesso_dados.lista_Bloco0150_F)
                                                    {
                                                        if (bloco.cnpj_0150_F == cnpj)
                                                        {
                                                            repetido = "<repetido>";
                                                            break;
                                                        }
                                                    }
                                                    if (repetido == "")
                                                    {
                                                        Acesso_dados.Bloco0150_F novo = new Acesso_dados.Bloco0150_F();
                                                        novo.cnpj_0150_F = cnpj;
                                                        novo.codigo_0150_F = campos[2];
                                                        acesso_dados.lista_Bloco0150_F.Add(novo);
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
                                string mensagem = "<erro_prefixo>" + ex.Message + "<erro_separador>" + ex.StackTrace;
                                MessageBox.Show(mensagem, "<erro_titulo>", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = "<erro_prefixo>" + ex.Message + "<erro_separador>" + ex.StackTrace;
                    MessageBox.Show(mensagem, "<erro_titulo>", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Builds a workbook from the two report lists in memory, saves it under the output folder
        /// with a time-stamped name, and opens it with the default program. Both sheets follow the
        /// same pattern: freeze the header row, add a filter, write 26 header cells from the column
        /// table, then one row per item sorted by Razao, beginning at row 2.
        /// </summary>
        public void Relatorio_excel()
        {
            // The time stamp in the name gives each run its own file.
            string caminho = local + "<nome_relatorio>" + DateTime.Now.ToString("<formato_data_arquivo>") + "<extensao>";
            if (caminho != "")
            {
                try
                {
                    // Removes every occurrence of both extension texts from the path, then appends
                    // the first extension once.
                    string caminho_arquivo = caminho.Replace("<extensao>", "").Replace("<extensao_alternativa>", "") + "<extensao>";
                    int linha = 0;
                    bool gerar = true;
                    using (ExcelPackage pacote = new ExcelPackage())
                    {
                        if (gerar)
                        {
                            ExcelWorksheet planilha = pacote.Workbook.Worksheets.Add("<aba_cadastro>");
                            // FreezePanes(2, 1) keeps row 1, the header, visible while scrolling.
                            planilha.View.FreezePanes(2, 1);
                            planilha.Cells["<filtro_cadastro>"].AutoFilter = true;
                            int indice = 0;
                            string titulo = "";
                            int largura = 0;
                            // Covers all 26 columns A to Z: column i takes row i of the table when
                            // one exists; otherwise it gets an empty bold title and width 5,
                            // because both are reset at the end of each pass. With nine table
                            // rows, J to Z are blank columns of width 5.
                            for (char coluna = 'A'; coluna <= 'Z'; coluna++)
                            {
                                int total = colunas_cadastro.GetLength(0);
                                for (int k = 0; k < total; k++)
                                {
                                    if (indice == k)
                                    {
                                        titulo = colunas_cadastro[k, 0];
                                        largura = Convert.ToInt32(colunas_cadastro[k, 1]);
                                    }
                                }
                                planilha.Cells[coluna.ToString() + "<linha_cabecalho>"].Value = titulo;
                                planilha.Cells[coluna.ToString() + "<linha_cabecalho>"].Style.Font.Bold = true;
                                planilha.Column(indice + 1).Width = largura;
                                indice++;
                                titulo = "";
                                largura = 5;
                            }

                            linha = 2;
                            // Sorting replaces the field with a new ordered list, so the form
                            // keeps the sorted order after the report.
                            lista_Cadastro_empresa_situacao = lista_Cadastro_empresa_situacao.OrderBy(x => x.Razao).ToList();
                            foreach (Cadastro_empresa_situacao item in lista_Cadastro_empresa_situacao)
                            {
                                Application.DoEvents();
                                try
                                {
                                    char letra = 'A';
                                    // The loop body runs once and then breaks; letra moves one
                                    // column per cell, so this item's nine values land in A to I,
                                    // matching the headers.
                                    while (letra <= 'Z')
                                    {
                                        // Client CNPJ and name, participant CNPJ and participant
                                        // name pass through acesso_dados.EncryptString before
                                        // being written; code, municipality, neighbourhood and
                                        // status are written as they are.
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.Cnpj_cliente);
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.Razao_cliente);
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = item.codigo;
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.cnpj);
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.Razao);
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = item.municipio;
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = item.bairro;
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = item.situacao;
                                        planilha.Cells[(letra++).ToString() + linha.ToString()].Value = item.data_situacao_cadastral.ToString("<formato_data>");
                                        linha++;
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string mensagem = "<erro_prefixo>" + ex.Message + "<erro_separador>" + ex.StackTrace;
                                    MessageBox.Show(mensagem, "<erro_titulo>", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            // ZoomScale 70 sets the sheet's initial view zoom to 70 percent.
                            planilha.View.ZoomScale = 70;
                        }

                        if (gerar)
                        {
                            ExcelWorksheet planilha_faturamento = pacote.Workbook.Worksheets.Add("<aba_faturamento>");
                            planilha_faturamento.View.FreezePanes(2, 1);
                            planilha_faturamento.Cells["<filtro_faturamento>"].AutoFilter = true;
                            int indice = 0;
                            string titulo = "";
                            int largura = 0;
                            for (char coluna = 'A'; coluna <= 'Z'; coluna++)
                            {
                                int total = colunas_faturamento.GetLength(0);
                                for (int k = 0; k < total; k++)
                                {
                                    if (indice == k)
                                    {
                                        titulo = colunas_faturamento[k, 0];
                                        largura = Convert.ToInt32(colunas_faturamento[k, 1]);
                                    }
                                }
                                planilha_faturamento.Cells[coluna.ToString() + "<linha_cabecalho>"].Value = titulo;
                                planilha_faturamento.Cells[coluna.ToString() + "<linha_cabecalho>"].Style.Font.Bold = true;
                                planilha_faturamento.Column(indice + 1).Width = largura;
                                indice++;
                                titulo = "";
                                largura = 5;
                            }

                            linha = 2;
                            lista_Faturamento_empresa_situacao = lista_Faturamento_empresa_situacao.OrderBy(x => x.Razao).ToList();
                            foreach (Faturamento_empresa_situacao item in lista_Faturamento_empresa_situacao)
                            {
                                Application.DoEvents();
                                try
                                {
                                    char letra = 'A';
                                    while (letra <= 'Z')
                                    {
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.Cnpj_cliente);
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.Razao_cliente);
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = item.codigo;
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.cnpj);
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.Razao);
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = item.data.ToString("<formato_data>");
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = item.cfop;
                                        // letra is not advanced here, so the number format goes
                                        // onto the same cell (column H) that receives the value on
                                        // the next line.
                                        planilha_faturamento.Cells[letra.ToString() + linha.ToString()].Style.Numberformat.Format = "<formato_valor>";
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = item.valor;
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = item.Situacao;
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = item.data_situacao.ToString("<formato_data>");
                                        // The document key is the eleventh value, column K,
                                        // matching the last row of colunas_faturamento.
                                        planilha_faturamento.Cells[(letra++).ToString() + linha.ToString()].Value = acesso_dados.EncryptString(item.chave);
                                        linha++;
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string mensagem = "<erro_prefixo>" + ex.Message + "<erro_separador>" + ex.StackTrace;
                                    MessageBox.Show(mensagem, "<erro_titulo>", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            planilha_faturamento.View.ZoomScale = 70;
                        }

                        // The file is written only here, after both sheets are built; a save error
                        // is reported by the outer catch below.
                        pacote.SaveAs(new FileInfo(caminho_arquivo));
                        try
                        {
                            // Opens the saved workbook with the program associated with its
                            // extension; any failure to launch is ignored.
                            Process.Start(caminho_arquivo);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = "<erro_prefixo>" + ex.Message + "<erro_separador>" + ex.StackTrace;
                    MessageBox.Show(mensagem, "<erro_titulo>", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// One report row per qualifying participant CNPJ; Nome_fantasia and
        /// codigo_e_descricao_atividade_principal are filled during validation but are not among
        /// the nine cells written to the sheet.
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
            public DateTime data_situacao_cadastral { get; set; }
        }

        /// <summary>
        /// One report row per analytical record of a qualifying participant: chave and data come
        /// from the preceding document record, cfop and valor from the analytical record itself,
        /// and Situacao and data_situacao from the cached registry data.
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
    }
}
