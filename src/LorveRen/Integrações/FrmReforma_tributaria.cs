/*
 * Builds an Excel report that pairs each product record of one or more SPED Fiscal text files with
 * a tax classification looked up by NCM. A run starts in btnClose_Click, which calls
 * Leitura_dos_arquivos. That method first loads the classification workbook into
 * lista_tabela_conformidade_facil and the NCM chapter table through NCM. It then parses the chosen
 * file, or every matching file under the chosen folder, with ImportacaoSpedFiscal, which appends
 * to listaBloco0200; Relatorio_excel_sped finally writes that list to a workbook under the data
 * path set on Load and opens it. btnProcess_Click only puts the input path into txt_sped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Diagnostics;
using System.Dynamic;
using App.Resources;
using StringTable = Resources.StringTable;
using Resources;

using LorveRen.W_classes; // Usar a classe Acesso_dados criada

namespace LorveRen.Integrações
{
    public partial class FrmReforma_tributaria : Form
    {
        /// <summary>
        /// Builds the controls declared in the designer part; the data path in local is filled
        /// later by the Load handler, not here.
        /// </summary>
        public FrmReforma_tributaria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared data-access object: its lista_Bloco0150_F receives the participant records parsed
        /// from the SPED files, and btnProcess_Click uses its EncryptString.
        /// </summary>
        Acesso_dados Funcoes_Acessos = new Acesso_dados();
        /// <summary>
        /// Holds the NCM chapter table; Leitura_dos_arquivos fills
        /// lista_leitura_tabelas_externas_NCM before any file is parsed, and ImportacaoSpedFiscal
        /// reads it to set capitulo_ncm.
        /// </summary>
        Leitura_de_tabelas_NCM NCM = new Leitura_de_tabelas_NCM();

        /// <summary>
        /// Base folder for the generated report, taken from WorkspaceInitializer when the form
        /// loads; Relatorio_excel_sped builds the save path from it.
        /// </summary>
        public String local = "";

        // Lista para armazenar as variáveis de todos os arquivos processados
        private List<bloco0200> listaBloco0200 = new List<bloco0200>();
        /// <summary>
        /// Classification rows read by Ler_planilha_tributacao: one entry per row of the workbook's
        /// first sheet, completed by code from its second sheet, and cleared at the start of every
        /// run.
        /// </summary>
        private List<tabela_conformidade_facil> lista_tabela_conformidade_facil = new List<tabela_conformidade_facil>();




        /// <summary>
        /// One classification row. codigo, anexo, tipo_anexo and codigo_ncm_nbs come from the first
        /// sheet; descricao, ibs, cbs, tipo_aliquota and predominante are copied in from the second
        /// sheet by matching codigo, and stay null when no row there has the same code.
        /// </summary>
        public class tabela_conformidade_facil
        {
            public string codigo { get; set; }
            public string anexo { get; set; }
            public string tipo_anexo { get; set; }
            public string codigo_ncm_nbs { get; set; }
            public string ibs { get; set; }
            public string cbs { get; set; }
            public string descricao { get; set; }
            public string tipo_aliquota { get; set; }
            public string predominante { get; set; }

        }




        /// <summary>
        /// One product from a SPED product record. It also carries the company name and CNPJ of the
        /// file it came from, the classification fields copied from the matched
        /// lista_tabela_conformidade_facil entry, the NCM chapter description, and the list of
        /// codes when its NCM has more than one.
        /// </summary>
        public class bloco0200
        {
            public String cnpj { get; set; }
            public String razao { get; set; }
            public String codigoproduto0200 { get; set; }
            public String descricaoproduto0200 { get; set; }
            public String codbarraproduto0200 { get; set; }
            public String ncmproduto0200 { get; set; }
            public String generoproduto0200 { get; set; }
            public String cest0200 { get; set; }
            public String unidade0200 { get; set; }
            public Double quantidade0220 { get; set; }
            public String TIPO_ITEM { get; set; }

            public String capitulo_ncm { get; set; }

            public String codigo { get; set; }
            public String anexo { get; set; }
            public String tipo_anexo { get; set; }
            public String codigo_ncm_nbs { get; set; }
            public String ibs { get; set; }
            public String cbs { get; set; }
            public String descricao { get; set; }
            public String tipo_aliquota { get; set; }

            public String existe_mais_de_um_codigo_mesmo_ncm { get; set; }


        }

        /// <summary>
        /// Report column layout. Each of the 15 rows gives the header text (column 0) and the width
        /// (column 1, parsed with Convert.ToInt32, so it must hold an integer) for columns A to O
        /// in order. The per-product values written in Relatorio_excel_sped follow the same order,
        /// so adding or moving a column means changing both places.
        /// </summary>
        string[,] paraPlanilha = {
            { StringTable.GetString273(), StringTable.StringAt13119() }, //Codigo
            { StringTable.StringAt1378(), StringTable.LookupString15315() },
            { StringTable.LookupString15358(), StringTable.CachedString635() },
            { StringTable.GetString13553(), StringTable.StringAt13122() },
            { StringTable.LookupString15359(), StringTable.CachedString635() },
            { StringTable.StringAt1299(), StringTable.CachedString635() },
            { StringTable.LookupString15360(), StringTable.GetString13556() },
            { StringTable.StringAt1300(), StringTable.CachedString633() },
            { StringTable.StringAt1309(), StringTable.GetString13556() },
            { StringTable.CachedString14526(), StringTable.CachedString582() },
            { StringTable.GetString13838(), StringTable.CachedString582() },
            { StringTable.LookupString15361(), StringTable.CachedString584() },
            { StringTable.LookupString15362(), StringTable.CachedString584() },
            { StringTable.GetString13558(), StringTable.StringAt1302() },
            { StringTable.LookupString15363(), StringTable.CachedString582() }

        };

        /// <summary>
        /// Resolves the data folder once, when the form loads; the report is saved under it.
        /// </summary>
        private void FrmReforma_tributaria_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer inicializador = new WorkspaceInitializer();
            local = inicializador.ResolveDataPath();
        }

        /// <summary>
        /// Lets the user pick one SPED file and puts its full path in txt_sped; nothing is read
        /// here, because processing starts from the other button.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {

            // Encrypts a fixed string so it can be compared below with the same string in plain
            // form.
            string line_nome_google = Funcoes_Acessos.EncryptString(StringTable.GetString63());


            // Resets the path before the dialog opens, so after a cancel the box holds only the
            // reset value and not an older path.
            txt_sped.Text = StringTable.GetString16();


            ofdSPED.Multiselect = false;
            ofdSPED.Title = StringTable.GetString105();
            ofdSPED.CheckFileExists = true;
            ofdSPED.CheckPathExists = true;
            ofdSPED.FilterIndex = 2;
            ofdSPED.RestoreDirectory = true;
            ofdSPED.ReadOnlyChecked = true;
            ofdSPED.ShowReadOnly = true;

            DialogResult dr = ofdSPED.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // With Multiselect off, FileNames holds at most one name, so this appends a single
                // path to the reset text.
                foreach (String file in ofdSPED.FileNames)
                {
                    txt_sped.Text += file;
                }
            }

            // When the encrypted value differs from the plain one, the box masks its text with
            // asterisks; Text itself is unchanged, so Leitura_dos_arquivos still reads the real
            // path.
            if (line_nome_google != StringTable.GetString63())
            {
                txt_sped.PasswordChar = '*';
            }

        }

        /// <summary>
        /// Parses one SPED Fiscal text file line by line and adds one bloco0200 to listaBloco0200
        /// for each product record, enriched from lista_tabela_conformidade_facil and the NCM
        /// chapter table, which must already be loaded. Participant records go to
        /// Funcoes_Acessos.lista_Bloco0150_F. The company name and CNPJ from the header record are
        /// stamped on every product that follows it. A missing file, or an exception while reading,
        /// is shown in a message box instead of being thrown, so the caller goes on to the next
        /// file.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            // Lets the UI process pending messages before a file is read, since the whole run
            // happens on the UI thread.
            Application.DoEvents();

            // Cleared for every file, so after a folder run this list holds only the participants
            // of the last file read, while listaBloco0200 keeps the products of all files.
            Funcoes_Acessos.lista_Bloco0150_F.Clear();



            // Criar um dicionário para contar quantas vezes o NCM aparece com códigos diferentes
            var codigosPorNCM = lista_tabela_conformidade_facil
                .GroupBy(item => item.codigo_ncm_nbs)
                .Where(g => g.Count() > 1)
                .Select(g => new
                {
                    NCM = g.Key,
                    Quantidade = g.Count(),
                    NCMs = g.Select(item => item.codigo_ncm_nbs).ToList(),
                    Codigos = g.Select(item => item.codigo).ToList()
                })
                .ToList();



            string caminho_do_arquivo = caminho;
            if (System.IO.File.Exists(caminho_do_arquivo))
            {


                try
                {

                    // One reader per file; the using block closes it even when a line throws and
                    // control jumps to the catch below.
                    using (System.IO.StreamReader sr_ler = new System.IO.StreamReader(caminho, Encoding.Default))
                    {
                        string linha_ler;

                        String razaobase = ""; // Razão social extraída do registro 0000
                        String cnpjbase = ""; // CNPJ extraído do registro 0000
                        // Defaults to the current time; the header record replaces DATAINVENTARIO
                        // only when its date parses.
                        DateTime DATAINVENTARIO = DateTime.Now;
                        DateTime strDATA_ULTIMA_COMPRACAO = DateTime.Now;

                        String CHAVEITEM = "";


                        // Percorre cada linha do arquivo SPED Fiscal
                        while ((linha_ler = sr_ler.ReadLine()) != null)
                        {
                            // Divide a linha em partes usando o caractere '|' como delimitador
                            string[] campos = linha_ler.Split('|');
                            if (campos.Length < 4) continue; // Linha inválida segundo as regras do SPED Fiscal

                            // Splitting a line that opens with the delimiter gives an empty first
                            // element, so the record type is read from index 1.
                            string registro = campos[1];


                            // Processa registros específicos do SPED Fiscal // BLOCO 0 - primeiro bloco do arquivo
                            if ((registro == StringTable.CachedString460()))
                            {
                                try
                                {

                                    // The date is parsed before the name and CNPJ are taken. If it
                                    // does not fit the expected format, the exception skips both
                                    // assignments, and later products keep the earlier values,
                                    // which are empty for the first header of a file. The error is
                                    // shown and reading goes on with the next line.
                                    DATAINVENTARIO = DateTime.ParseExact(campos[4], StringTable.CachedString642(), null);
                                    razaobase = campos[6];
                                    cnpjbase = campos[7];

                                }

                                catch (Exception)
                                {


                                    MessageBox.Show(StringTable.GetString13359(), StringTable.GetString75());

                                }
                            }



                            // Processa registros específicos do SPED Fiscal

                            // Novo creditamento
                            // BLOCO 0 - sexto bloco do arquivo
                            if (registro == StringTable.CachedString667())
                            {
                                if (campos.Length >= 8)
                                {

                                    // Takes the participant code, name and CNPJ from fixed field
                                    // positions in the split line.
                                    LorveRen.W_classes.Acesso_dados.Bloco0150_F Bloco_0150 = new LorveRen.W_classes.Acesso_dados.Bloco0150_F
                                    {
                                        codigo_0150_F = campos[2],
                                        razao_0150_F = campos[3],
                                        cnpj_0150_F = campos[5]
                                    };

                                    // Sem CNPJ, utiliza o campo seguinte (CPF)
                                    if (Bloco_0150.cnpj_0150_F == "")
                                    {
                                        Bloco_0150.cnpj_0150_F = campos[6];
                                    }

                                    // State registration and municipality code are set on the same
                                    // object before it is stored in the shared list.
                                    Bloco_0150.inscricao_0150_F = campos[7];
                                    Bloco_0150.codmunicipio_0150_F = campos[8];

                                    Funcoes_Acessos.lista_Bloco0150_F.Add(Bloco_0150);

                                }
                            }

                            // Novo creditamento
                            //Tabela de identificação do item (produtos e serviços). Serve para envio de informações de produtos e serviços adquiridos.
                            //A tabela de identificação do item inclui todos os lançamentos fiscais (inclusive CFOP 1101, 1102, etc) com a finalidade de apurar e recolher
                            //o ICMS no estabelecimento
                            //BLOCO 0 - nono bloco do arquivo
                            // Processa registros específicos do SPED Fiscal
                            if (registro == StringTable.CachedString668())
                            {
                                // A new object for each product record, so each entry in
                                // listaBloco0200 is its own instance.
                                bloco0200 Bloco_0200 = new bloco0200();

                                // Regex.Replace remove de campos[2] os caracteres indicados pelo padrão.
                                // Regex.IsMatch testa se o resultado atende ao padrão esperado
                                string codigoProcessado = Regex.Replace(campos[2], StringTable.StringAt13224(), StringTable.GetString16());
                                // The code is cleaned with the first pattern and kept only if the
                                // cleaned value matches the second pattern; otherwise the raw
                                // field is stored unchanged.
                                if (Regex.IsMatch(codigoProcessado, StringTable.StringAt13225()))
                                {
                                    Bloco_0200.codigoproduto0200 = codigoProcessado ;
                                }
                                else
                                {
                                    Bloco_0200.codigoproduto0200 = campos[2];
                                }


                                // Name and CNPJ come from the last header record seen in this
                                // file, so products read before any header get empty values.
                                Bloco_0200.cnpj = cnpjbase;
                                Bloco_0200.razao = razaobase;
                                // Fields are taken by fixed position in the split line; for
                                // example, the NCM comes from campos[8] and the genre code from
                                // campos[10].
                                Bloco_0200.descricaoproduto0200 = campos[3];
                                Bloco_0200.codbarraproduto0200 = campos[4];
                                Bloco_0200.ncmproduto0200 = campos[8];
                                Bloco_0200.generoproduto0200 = campos[10];
                                Bloco_0200.cest0200 = campos[13];
                                Bloco_0200.unidade0200 = campos[6];
                                // Quantity is fixed at 1 per record and is not written to the
                                // report.
                                Bloco_0200.quantidade0220 = 1;
                                Bloco_0200.TIPO_ITEM = campos[7];
                                // 00 - Mercadoria para Revenda;
                                // 01 - Matéria-Prima;
                                // 02 - Embalagem;
                                // 03 - Produto em Processo;
                                // 04 - Produto Acabado;
                                // 05 - Subproduto;
                                // 06 - Produto Intermediário;
                                // 07 – Material de Uso e Consumo
                                // 09 – Outras insumos;
                                // 10 - Outras

                                String codigoEncontrado = "";

                                // First pass: takes the first classification row whose NCM equals
                                // the product NCM as an exact string. Table NCMs are left-padded
                                // to eight digits when loaded, while the file value is used as
                                // read, so a shorter NCM in the file finds no match.
                                foreach (var item in lista_tabela_conformidade_facil)
                                {
                                    if (item.codigo_ncm_nbs == Bloco_0200.ncmproduto0200)
                                    {
                                        Bloco_0200.codigo = item.codigo;
                                        Bloco_0200.anexo = item.anexo;
                                        Bloco_0200.tipo_anexo = item.tipo_anexo;
                                        Bloco_0200.ibs = item.ibs;
                                        Bloco_0200.cbs = item.cbs;
                                        Bloco_0200.tipo_aliquota = item.tipo_aliquota;
                                        codigoEncontrado = "SIM";
                                        break;
                                    }
                                }

                                // Second pass: replaces the first match with the first matching
                                // row whose predominante is filled. Example: an NCM listed under
                                // code A (predominante empty) and then code B (predominante
                                // filled) gets A from the first pass and ends with B.
                                foreach (var item in lista_tabela_conformidade_facil)
                                {
                                    if (item.codigo_ncm_nbs == Bloco_0200.ncmproduto0200)
                                    {
                                        if (item.predominante != "")
                                        {
                                            Bloco_0200.codigo = item.codigo;
                                            Bloco_0200.anexo = item.anexo;
                                            Bloco_0200.tipo_anexo = item.tipo_anexo;
                                            Bloco_0200.ibs = item.ibs;
                                            Bloco_0200.cbs = item.cbs;
                                            Bloco_0200.tipo_aliquota = item.tipo_aliquota;
                                            codigoEncontrado = "SIM";
                                            break;
                                        }

                                    }
                                }

                                // No match in either pass: the product gets the placeholder code
                                // 9999999, IBS and CBS of "0", and empty annex and rate type, so
                                // it still appears in the report.
                                if (codigoEncontrado == "")
                                {
                                    Bloco_0200.codigo = "9999999";
                                    Bloco_0200.anexo = "";
                                    Bloco_0200.tipo_anexo = "";
                                    Bloco_0200.ibs = "0";
                                    Bloco_0200.cbs = "0";
                                    Bloco_0200.tipo_aliquota = "";
                                }


                                // ATUALIZA A COLUNA: EXISTE MAIS DE UM CODIGO PARA MESMO NCM 
                                // Preenche o campo verificando se o NCM do produto existe em algum item do resultado
                                foreach (var item in codigosPorNCM)
                                {
                                    // codigosPorNCM has one entry per NCM that appears in more
                                    // than one classification row. It counts rows, so an NCM
                                    // listed twice under the same code is included too. Each NCM
                                    // appears there once, so this appends at most once: for codes
                                    // A and B the field becomes "A, B ; ", and it stays null when
                                    // the NCM is not repeated.
                                    if (item.NCM == Bloco_0200.ncmproduto0200)
                                    {
                                        Bloco_0200.existe_mais_de_um_codigo_mesmo_ncm =
                                            Bloco_0200.existe_mais_de_um_codigo_mesmo_ncm +
                                            String.Join(", ", item.Codigos) + " ; ";
                                    }
                                }


                                // ATUALIZA A COLUNA: CAPITULO DO NCM
                                string descricaoEncontrada = StringTable.GetString16();
                                // Looks up the chapter description for the product's genre code;
                                // capitulo_ncm stays null when no configured code matches.
                                foreach (var Departamentos_configurados in NCM.lista_leitura_tabelas_externas_NCM)
                                {
                                    // Genre codes shorter than two characters are skipped and
                                    // never get a chapter.
                                    if (Bloco_0200.generoproduto0200.Length >= 2)
                                    {
                                        // Only leading zeros are removed, from both the configured
                                        // code and the genre field read from the file, before they
                                        // are compared.
                                        String generoproduto0200_limpar = Departamentos_configurados.codigo.TrimStart('0');

                                        if (generoproduto0200_limpar == Bloco_0200.generoproduto0200.TrimStart('0'))
                                        {
                                            // Example: a configured code "07" and a genre field
                                            // "07" both trim to "7" and match; the stored
                                            // description is upper-cased.
                                            descricaoEncontrada = Departamentos_configurados.descricao.ToUpper();
                                            Bloco_0200.capitulo_ncm = descricaoEncontrada; // Substitui pelo valor capturado
                                            break; // Finaliza o laço após encontrar a primeira ocorrência do código
                                        }
                                    }
                                }

                                // Added only after all lookups, so each list entry is complete
                                // when stored.
                                listaBloco0200.Add(Bloco_0200);

                                CHAVEITEM = campos[2];
                            }

                        }


                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the reading of this file; products added before the
                    // failing line stay in listaBloco0200, and the caller moves on to the next
                    // file.
                    string erro =   StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;

                    MessageBox.Show(erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                
                // The warning names the path that was not found; reading of other files continues.
                MessageBox.Show(StringTable.CachedString454() + caminho_do_arquivo + StringTable.CachedString470(), StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        /// <summary>
        /// Writes listaBloco0200 to a new workbook. The top holds title cells and the first
        /// product's company name and CNPJ, row 4 holds bold headers, and each product takes one
        /// row from row 5. The file is saved under the data folder with a timestamp in its name and
        /// then opened with the default program. Errors in the save step are shown in message
        /// boxes.
        /// </summary>
        public void Relatorio_excel_sped()
        {

            // The name includes the current time in the format given by the string table, so each
            // run writes a new file.
            string local_pasta = @local + StringTable.LookupString15365() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();

            if (local_pasta != StringTable.GetString16())
            {

                // The save path below is built by removing every occurrence of the extension
                // string and of one other string-table value from local_pasta, then appending the
                // extension once, so the file name ends with exactly one extension.
                try
                {
                    string pattern = StringTable.GetString98();

                    Regex reg = new Regex(pattern);

                    // Obter a string do diretório
                    string diretorio = local_pasta;

                    // Monta o caminho final do arquivo a ser salvo
                    string caminho_arquivo_para_salvar = diretorio.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();



                    // Criar o pacote do Excel
                    using (ExcelPackage pacote = new ExcelPackage())
                    {
                        // Guia
                        ExcelWorksheet guia = pacote.Workbook.Worksheets.Add(StringTable.GetString100());
                        // Title cells are written before any data, so the sheet has them even when
                        // the list is empty.
                        guia.Cells[StringTable.CachedString653()].Value = StringTable.CachedString1110();
                        guia.Cells[StringTable.CachedString1111()].Value = StringTable.CachedString1112();

                        foreach (bloco0200 obloco0200 in listaBloco0200)
                        {
                            // Only the first product's company is written, because the break
                            // leaves the loop after one pass; with an empty list these cells stay
                            // unset. When a folder held files from several companies, only the
                            // first one read appears here.
                            guia.Cells[StringTable.CachedString654()].Value = obloco0200.razao;
                            guia.Cells[StringTable.CachedString830()].Value = obloco0200.cnpj;
                            break;
                        }

                        // Os dados são gravados na mesma planilha
                        OfficeOpenXml.ExcelWorksheet planilha = guia;
                        // Congelar as linhas acima da linha 4
                        planilha.View.FreezePanes(4, 1);


                        // Ativar filtro no cabeçalho
                        planilha.Cells[StringTable.GetString13986()].AutoFilter = true;

                        // Configurar cabeçalho na linha 4
                        long index = 0;
                        index = 0;

                        Application.DoEvents();


                        // Loop is the zero-based column number; valor and valor_real carry the
                        // header and width chosen for the current column.
                        int Loop = 0;
                        String valor = StringTable.GetString16();
                        int valor_real = 0;
                        // Runs for all 26 letters, A to Z. Column A gets row 0 of paraPlanilha and
                        // column C (Loop 2) gets row 2. From column P on (Loop 15 and up) no row
                        // matches, so those columns get the reset header value and width 5.
                        for (char coluna = 'A'; coluna <= 'Z'; coluna++)
                        {
                            // Scans every row for the one whose index equals Loop; at most one
                            // matches.
                            for (int row = 0, lenght = paraPlanilha.GetLength(0); row < lenght; row++)
                            {
                                if (Loop == row)
                                {
                                    valor = paraPlanilha[row, 0];
                                    valor_real = Convert.ToInt32(paraPlanilha[row, 1]);

                                }
                            }
                            planilha.Cells[coluna + "4"].Value = valor;
                            planilha.Cells[coluna + "4"].Style.Font.Bold = true;
                            // Column(Loop + 1) is 1-based, so it addresses the same column as the
                            // letter in coluna.
                            planilha.Column(Loop + 1).Width = valor_real;
                            Loop++;
                            valor = StringTable.GetString16();
                            // The reset keeps a column without a paraPlanilha row from inheriting
                            // the previous column's header; 5 is the width those extra columns
                            // get.
                            valor_real = 5;
                        }


                        // Data starts on row 5, right under the header row.
                        index = 5;
                        foreach (bloco0200 obloco0200 in listaBloco0200)
                        {
                            // An exception while writing one product shows a message and skips the
                            // index++ below, so the next product is written over the same row.
                            try
                            {
                                // The loop body runs once and stops at break. coluna advances one
                                // letter per cell, so the 15 values fill columns A to O. They must
                                // stay in the same order as the rows of paraPlanilha, which supply
                                // the header and width of each column.
                                for (char coluna = 'A'; coluna <= 'Z'; )
                                {
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.codigoproduto0200;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.descricaoproduto0200;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.codbarraproduto0200;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.unidade0200;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.TIPO_ITEM;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.ncmproduto0200;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.generoproduto0200;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.cest0200;

                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.codigo;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.ibs;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.cbs;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.anexo;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.tipo_aliquota;
                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.capitulo_ncm;

                                    planilha.Cells[coluna++ + index.ToString()].Value = obloco0200.existe_mais_de_um_codigo_mesmo_ncm;
                                    break;
                                }

                                index++;

                            }
                            catch (Exception ex)
                            {
                                string erro =   StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }


                        // Definir nível de zoom como 70%
                        planilha.View.ZoomScale = 70;
                        // The file is saved before it is opened; if saving throws, the outer catch
                        // reports the error and nothing is opened.
                        pacote.SaveAs(new FileInfo(caminho_arquivo_para_salvar));

                        try
                        {
                            // Opens the saved workbook with the program associated with its
                            // extension; a failure here only shows a message, and the file stays
                            // saved.
                            Process.Start(caminho_arquivo_para_salvar);
                        }

                        catch (Exception ex)
                        {
                            string erro =  StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                            MessageBox.Show(erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
                catch (Exception ex)
                {
                    string erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;  // Concatenando as vaiáveis que estão na posição, uma string e o pacote de erro a cai, string e mais o stack trace
                    MessageBox.Show(erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Runs the whole process rather than closing the form. It starts the timer form, shows the
        /// information form while Leitura_dos_arquivos loads the tables, reads the SPED files and
        /// writes the report, then closes the information form, stops the timer and shows it.
        /// Everything runs on the UI thread, so the form responds only at the DoEvents calls until
        /// the run ends.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            FrmTempo_de_processamento tempo_executando = new FrmTempo_de_processamento();
            tempo_executando.MdiParent = this.MdiParent;

            tempo_executando.ProcessamentoIniciar();

            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = this.MdiParent;
            informacoes.Show();

            Leitura_dos_arquivos();

            informacoes.Close();


            tempo_executando.ProcessamentoParar();

            tempo_executando.Show();

        }

        /// <summary>
        /// The order is fixed. The classification workbook and the NCM chapter table load first,
        /// because ImportacaoSpedFiscal looks products up in both; the SPED files are read next and
        /// the report is written last. The report is created even when txt_sped names neither an
        /// existing folder nor an existing file, and then it holds only titles and headers.
        /// </summary>
        public void Leitura_dos_arquivos()
        {

            // LE ARQUIVOS EM EXCEL PARA CLASSIFICAÇÃO TRIBUTÁRIA
            Leitura_TabelasExternas_Classificacao_tributaria();

            // Fills NCM.lista_leitura_tabelas_externas_NCM, which supplies the chapter column.
            NCM.Leitura_TabelasExternas_NCM();



            //
            //LER SPED OU PASTA COM SPEDS
            //

            // Cleared once per run, so the report holds the products of every file read.
            listaBloco0200.Clear();
            // The folder test comes first, so a folder path reads every matching file, while a
            // file path reads that file alone.
            string caminho_receber = txt_sped.Text;
            //Verifica se o caminho é de uma pasta existente
            if (Directory.Exists(caminho_receber))
            {
                //Se é uma pasta, lista os arquivos nela
                DirectoryInfo diretorio = new DirectoryInfo(caminho_receber);
                // Searches the folder and all its subfolders for files matching the string-table
                // pattern and reads each one into the same listaBloco0200.
                FileInfo[] arquivos = diretorio.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);

                foreach (FileInfo dados_arquivo in arquivos)
                {
                    //Para cada arquivo, executa a leitura de dados correspondente
                    ImportacaoSpedFiscal(dados_arquivo.FullName);

                }
            }
            //Verifica se o caminho é de um arquivo válido
            else if (File.Exists(caminho_receber))
            {
                ImportacaoSpedFiscal(caminho_receber);
            }




            // CRIA EXCEL PARA LEITURA CONTIDA NA PASTA DO SPED
            Relatorio_excel_sped();




        }

        /// <summary>
        /// Reloads lista_tabela_conformidade_facil from scratch. It looks in a fixed subfolder of
        /// the application directory, including nested folders, and reads every file whose name
        /// equals the configured workbook name. If the folder is missing or no file matches, the
        /// list stays empty and every product later gets the placeholder code.
        /// </summary>
        public void Leitura_TabelasExternas_Classificacao_tributaria()
        {
            lista_tabela_conformidade_facil.Clear();

            // BaseDirectory para obter o diretório da aplicação
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;


            // Combina os dois caminhos
            string caminho_pasta = Path.Combine(baseDirectory, StringTable.GetString309());

            if (Directory.Exists(caminho_pasta))
            {


                DirectoryInfo dir = new DirectoryInfo(caminho_pasta);
                FileInfo[] files = dir.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);


                foreach (FileInfo file in files)
                {

                    // The name comparison is exact and case-sensitive; when copies with that name
                    // sit in several subfolders, each is read and its rows are appended to the
                    // same list.
                    if (file.Name == StringTable.LookupString15366())
                    {
                        Ler_planilha_tributacao(file.FullName);
                    }

                }
            }

        }


        /// <summary>
        /// Reads the classification workbook in two steps. The first sheet adds one entry per row;
        /// the second sheet then copies description, IBS, CBS, rate type and predominance into
        /// every entry with the same code. Files with other extensions are ignored without a
        /// message. Errors are shown in a message box, and rows already added stay in the list.
        /// </summary>
        public void Ler_planilha_tributacao(string caminho)
        {
            try
            {

                // A path that no longer exists is skipped without a message.
                if (File.Exists(caminho))
                {
                    // Determina o tipo de arquivo pela extensão
                    string extension = Path.GetExtension(caminho).ToLower();

                    // The extension is lower-cased first, so the comparison ignores case.
                    if (extension == StringTable.GetString109() || extension == StringTable.GetString97())
                    {
                        // Lê dados do Excel
                        using (var package = new ExcelPackage(new FileInfo(caminho)))
                        {
                            var sheet = package.Workbook.Worksheets[StringTable.GetString13945()];
                            // A missing first sheet stops the read before anything is added.
                            if (sheet == null)
                            {
                                MessageBox.Show(StringTable.StringAt1315());
                                return;
                            }

                            int rowCount = sheet.Dimension.End.Row; // Obtém o número de linhas na planilha

                            // Every row from 1 up to the last used row becomes an entry, including
                            // any header row the sheet has.
                            for (int row = 1; row <= rowCount; row++) // Começa pela linha 1, ajustando se necessário
                            {
                                tabela_conformidade_facil tpc = new tabela_conformidade_facil();
                                tpc.codigo = sheet.Cells[row, 1].Text.Trim(); // Primeira coluna
                                tpc.anexo = sheet.Cells[row, 2].Text.Trim(); // Segunda coluna

                                tpc.tipo_anexo = sheet.Cells[row, 3].Text.Trim(); // Terceira coluna

                                tpc.codigo_ncm_nbs = sheet.Cells[row, 4].Text.Trim(); // Quarta coluna

                                // Garante que o código do NCM NBS tenha 8 dígitos com zeros à esquerda
                                tpc.codigo_ncm_nbs = tpc.codigo_ncm_nbs.PadLeft(8, '0');

                                // Example: an NCM cell holding 1234567 is stored as 01234567, and
                                // an empty cell as 00000000.
                                lista_tabela_conformidade_facil.Add(tpc);


                            }


                            // Localiza a planilha de classificações
                            var ws = package.Workbook.Worksheets[StringTable.LookupString15367()];
                            // A missing second sheet returns after the first sheet's rows were
                            // added, leaving them without description and rates.
                            if (ws == null)
                            {
                                MessageBox.Show(StringTable.StringAt1315());
                                return;
                            }

                            // Obtém o número de linhas utilizadas na planilha
                            int rowCount2 = ws.Dimension.End.Row;


                            // Declaração fora do loop para reutilizar o mesmo objeto
                            tabela_conformidade_facil tpc2 = new tabela_conformidade_facil();

                            // Percorre as linhas da planilha (a partir da linha 1)
                            for (int row = 1; row <= rowCount2; row++)
                            {
                                // Lê os valores das células correspondentes às colunas do Excel
                                tpc2.codigo = ws.Cells[row, 1].Text.Trim();
                                // Only string values are copied from tpc2 into the list entries,
                                // so reusing one object across rows does not link the entries
                                // together.
                                tpc2.descricao = ws.Cells[row, 2].Text.Trim();
                                tpc2.ibs = ws.Cells[row, 3].Text.Trim();
                                tpc2.cbs = ws.Cells[row, 4].Text.Trim();
                                // Rate type comes from column 9 and predominance from column 14;
                                // the columns between them are not read.
                                tpc2.tipo_aliquota = ws.Cells[row, 9].Text.Trim();
                                tpc2.predominante = ws.Cells[row, 14].Text.Trim();


                                // Itera sobre a lista e atualiza os campos correspondentes
                                foreach (var item in lista_tabela_conformidade_facil)
                                {
                                    // Every entry with this code is updated, not just the first;
                                    // if the second sheet lists a code twice, the later row wins.
                                    if (item.codigo == tpc2.codigo)
                                    {
                                        item.descricao = tpc2.descricao;
                                        item.ibs = tpc2.ibs;
                                        item.cbs = tpc2.cbs;
                                        item.tipo_aliquota = tpc2.tipo_aliquota;
                                        item.predominante = tpc2.predominante;
                                    }
                                }
                            }
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                string erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;  // Concatenando as vaiáveis que estão na posição, uma string e o pacote de erro a cai, string e mais o stack trace
                MessageBox.Show(erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


    }
}
