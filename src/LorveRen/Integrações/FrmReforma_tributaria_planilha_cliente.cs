/*
 * Classifies a client's product workbook for the tax reform and writes the result as a new
 * workbook. Typing a company code enables the run when that company has a 14-character CNPJ. The
 * run loads the conformity workbook from the Tabela_tribut folder and imports each product row
 * into lista_0200. Each row is matched by NCM, barcode and description against that table, a
 * SQLite products table and a chain of keyword rules. A two-sheet report is then built from the
 * rows. The three lists are form fields shared by these steps, so the conformity table must be
 * loaded before any import, and each report reloads the CFOP list for the current code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static LorveRen.W_classes.Acesso_dados;
using BarcodeLib;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using Npgsql;
using StringTable = global::Resources.StringTable;


namespace LorveRen.Integrações {
    public partial class FrmReforma_tributaria_planilha_cliente : Form {

        #region import planilha cliente
        /// <summary>
        /// Shared helper used here for the company list, EncryptString, lista_produto and
        /// lista_Bloco0150_F. It also makes the database call at the start of each report and the
        /// update call after a corrected workbook is read.
        /// </summary>
        LorveRen.W_classes.Acesso_dados fnc_acesso_dados = new LorveRen.W_classes.Acesso_dados();
        /// <summary>
        /// Holds the NCM table whose code and description pairs supply capitulo_ncm.
        /// Leitura_dos_arquivos calls its Leitura_TabelasExternas_NCM before any import reads
        /// lista_leitura_tabelas_externas_NCM.
        /// </summary>
        LorveRen.W_classes.Leitura_de_tabelas_NCM fnc_tabelasexternas = new LorveRen.W_classes.Leitura_de_tabelas_NCM();
        /// <summary>
        /// Set by Frm_Load from ResolveDataPath and used as the start of the report path. It is
        /// joined to the client code by plain concatenation, so the client folder name follows its
        /// last character with no separator added.
        /// </summary>
        public string local = "";
        /// <summary>
        /// Raw CNPJ digits of the selected company, set only when that CNPJ has exactly 14
        /// characters. Each imported row copies it into cnpj, and the report shows the first row's
        /// value in B2. Choosing a company whose CNPJ has another length leaves the previous value
        /// here, but the run button stays disabled then.
        /// </summary>
        public string Cnpj_auditoria = "";
        /// <summary>
        /// Rows of the workbook being imported, each with its chosen classification.
        /// Importacao_planilha_cliente empties it on entry. Both report methods read it and write
        /// the existe_mesmo_ncm_class_diferente flag back into its items.
        /// </summary>
        List<bloco0200> lista_0200 = new List<bloco0200>();
        /// <summary>
        /// One entry per regra_geral row (code and NCM). It is cleared before each load of the
        /// tables and then appended to.
        /// </summary>
        List<tabela_conformidade_facil> lista_tabela_conformidade_facil = new List<tabela_conformidade_facil>();
        /// <summary>
        /// CFOP rows of the current client code. It is cleared before each load and then appended
        /// to.
        /// </summary>
        List<tabela_operacao_cfop> lista_tabela_Operauracao_cfop = new List<tabela_operacao_cfop>();
        /// <summary>
        /// Header text and column width for each column of the Nota_saida sheet in
        /// Relatorio_excel_sped, in column order from A. The second value of each pair goes through
        /// Convert.ToInt32, so it must be a whole-number string. Columns past the end of this table
        /// get an empty header and width 5.
        /// </summary>
        string[,] matrizfinal_lista_ICMS_ST = new string[,] {
                { StringTable.GetString273(), StringTable.StringAt13119() },
                { StringTable.StringAt1378(), StringTable.LookupString15315() },
                { StringTable.LookupString15358(), StringTable.CachedString635() },
                { StringTable.LookupString15369(), StringTable.CachedString635() },
                { StringTable.GetString13553(), StringTable.StringAt13122() },
                { StringTable.LookupString15359(), StringTable.CachedString635() },
                { StringTable.StringAt1299(), StringTable.CachedString635() },
                { StringTable.LookupString15370(), StringTable.CachedString635() },
                { StringTable.LookupString15360(), StringTable.GetString13556() },
                { StringTable.StringAt1303(), StringTable.CachedString633() },
                { StringTable.StringAt1309(), StringTable.GetString13556() },
                { StringTable.CachedString14526(), StringTable.CachedString582() },
                { StringTable.GetString13838(), StringTable.CachedString582() },
                { StringTable.LookupString15361(), StringTable.CachedString584() },
                { StringTable.LookupString15362(), StringTable.CachedString584() },
                { StringTable.LookupString15371(), StringTable.CachedString619() },
                { StringTable.GetString13558(), StringTable.StringAt1302() },
                { StringTable.LookupString15363(), StringTable.CachedString582() },
                { StringTable.LookupString15372(), StringTable.StringAt1302() },
        };
        /// <summary>
        /// Header and width for columns A to F of the Tabela_CFOP sheet in both reports. They
        /// follow the order in which cfop, natureza, ibs, cbs, cst_ibs_cbs and cClassTrib are
        /// written, so a new column needs a row here in the same position.
        /// </summary>
        string[,] matrizfinal_lista_ICMS_ST_operacao = new string[,] {
                { "CFOP" , "30" },
                { "NATUREZA", "100" },
                { "IBS", "15" },
                { "CBS", "15" },
                { "CST_IBS_CBS", "15" },
                { "CLASS_TRIB", "30" },
        };
        /// <summary>
        /// Header and width for the ten columns written by Relatorio_excel_sped_modelo_DORVILIN.
        /// </summary>
        string[,] matrizfinal_lista_ICMS_ST_DORVILIN = new string[,] {
                { StringTable.LookupString15373(), StringTable.StringAt13119() },
                { StringTable.GetString273(), StringTable.StringAt13122() },
                { StringTable.CachedString657(), StringTable.CachedString635() },
                { StringTable.StringAt1378(), StringTable.CachedString467() },
                { StringTable.LookupString15374(), StringTable.StringAt13122() },
                { StringTable.StringAt1299(), StringTable.CachedString635() },
                { StringTable.LookupString15375(), StringTable.CachedString621() },
                { StringTable.LookupString15376(), StringTable.StringAt1302() },
                { StringTable.LookupString15377(), StringTable.GetCachedString15222() },
                { StringTable.LookupString15378(), StringTable.CachedString1085() },
        };
        /// <summary>
        /// SQLite connection string built from two StringTable parts around the application's base
        /// directory. The client import opens it to read the produtos table, and both report
        /// methods open it to read produtos_xml_ncm.
        /// </summary>
        public string conexao_banco_de_dados = StringTable.GetString306() + System.AppDomain.CurrentDomain.BaseDirectory.ToString() + StringTable.GetString307();

        public FrmReforma_tributaria_planilha_cliente() {
            // Only builds the controls; local stays empty until the Load event runs Frm_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the data folder once when the form loads; the report path is built from this
        /// value on every run.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e) {
            App.Resources.WorkspaceInitializer fncleitura = new App.Resources.WorkspaceInitializer();
            local = fncleitura.ResolveDataPath();
        }

        /// <summary>
        /// Lets the user pick one workbook and puts its full path in txt_sped. Leitura_dos_arquivos
        /// later treats that text as either a file or a folder path.
        /// </summary>
        private void btnSelecionar_arquvio_empresa_Click(object sender, EventArgs e) {
            string porta = fnc_acesso_dados.EncryptString("");
            // Clearing first means a cancelled dialog leaves the box empty. A later run then finds
            // neither a file nor a folder and imports nothing new.
            txt_sped.Text = string.Empty;
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Selecione os arquivo da planilha Cliente";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = true;
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK) {
                // With Multiselect off, FileNames holds only the chosen path, so the box ends up
                // with that single path appended to the empty text.
                foreach (string arquivo in openFileDialog.FileNames) {
                    txt_sped.Text = txt_sped.Text + arquivo;
                }
            }

            // Masking depends on the value computed at the top of the method. The Text property
            // keeps the real path either way, so reading the path later is unaffected.
            if (porta != "") {
                txt_sped.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Every keystroke in the code box runs the whole company lookup, reloading the company
        /// list each time.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, EventArgs e) {
            BuscarEmpresa_com_lancamento();
        }

        /// <summary>
        /// Matches txt_cod_cliente against each company's id_sistema_interno by exact text, so "07"
        /// does not match 7. The name box and the Iniciar button are reset first, so a code with no
        /// match leaves the name empty and the run disabled.
        /// </summary>
        public void BuscarEmpresa_com_lancamento() {
            txtRazaoSocial.Text = "";
            btnIniciar_nuvem.Enabled = false;
            // Refreshes fnc_acesso_dados.listaEmpresas before the scan below reads it.
            fnc_acesso_dados.SelecionarTodasEmpresas();
            foreach (var empresa in fnc_acesso_dados.listaEmpresas) {
                if (txt_cod_cliente.Text == empresa.id_sistema_interno.ToString()) {
                    // The name box gets the value EncryptString returns for the company name. This
                    // same text later becomes part of the output folder name and of each imported
                    // row's razao.
                    txtRazaoSocial.Text = fnc_acesso_dados.EncryptString(empresa.RazaoSocial);
                    // Only a 14-character CNPJ enables the run. Any other length leaves the button
                    // off and Cnpj_auditoria unchanged.
                    if (empresa.Cnpj.Length == 14) {
                        Cnpj_auditoria = empresa.Cnpj;
                        btnIniciar_nuvem.Enabled = true;
                        // Formats the list entry's CNPJ after Cnpj_auditoria has taken the raw
                        // digits, so Cnpj_auditoria keeps the unformatted text. For example,
                        // 12345678000195 becomes 12.345.678/0001-95. A 14-character value that is
                        // not all digits makes Convert.ToUInt64 throw out of this TextChanged
                        // handler.
                        empresa.Cnpj = Convert.ToUInt64(empresa.Cnpj).ToString(@"00\.000\.000/0000\-00");
                    }
                    // Stops at the first matching company; later entries with the same id are not
                    // looked at.
                    break;
                }
            }
        }

        #region iniciar leitura dos eventos

        /// <summary>
        /// Runs the whole import and report on the UI thread between ProcessamentoIniciar and
        /// ProcessamentoParar. The information form is shown only while Leitura_dos_arquivos runs.
        /// The Application.DoEvents calls inside the import and report let these windows repaint
        /// during the long work.
        /// </summary>
        private void btnIniciar_nuvem_Click(object sender, EventArgs e) {
            FrmTempo_de_processamento fncprocessamento = new FrmTempo_de_processamento();
            fncprocessamento.MdiParent = this.MdiParent;
            fncprocessamento.ProcessamentoIniciar();
            FrmInformacoes FrmInformacoes = new FrmInformacoes();
            FrmInformacoes.MdiParent = MdiParent;
            FrmInformacoes.Show();
            Leitura_dos_arquivos();
            FrmInformacoes.Close();
            fncprocessamento.ProcessamentoParar();
            fncprocessamento.Show();
        }
        /// <summary>
        /// Loads both reference tables before touching the client workbook. The import matches each
        /// row against lista_tabela_conformidade_facil and the NCM chapter list while it reads the
        /// row, so the order of these calls matters.
        /// </summary>
        public void Leitura_dos_arquivos() {
            Leitura_TabelasExternas_Classificacao_tributaria();
            fnc_tabelasexternas.Leitura_TabelasExternas_NCM();
            string caminho = txt_sped.Text;
            // Importacao_planilha_cliente clears lista_0200 on entry. When the path is a folder
            // holding several workbooks, the products of each workbook are gathered after its
            // import and put back into lista_0200 before the report. When the path is neither a
            // folder nor a file, no sheet is read, and the report is still built from whatever
            // lista_0200 already holds.
            if (System.IO.Directory.Exists(caminho)) {
                DirectoryInfo diretorio = new DirectoryInfo(caminho);
                // The search is recursive and only matches .xlsx. Files with the .xls extension in
                // the folder are not imported, even though Importacao_planilha_cliente accepts
                // that extension.
                FileInfo[] arquivos = diretorio.GetFiles("*.xlsx", System.IO.SearchOption.AllDirectories); // Obtém todos os arquivos do diretório
                List<bloco0200> produtos_lidos = new List<bloco0200>();
                foreach (FileInfo arquivo in arquivos) {
                    // Each call also empties fnc_acesso_dados.lista_produto before refilling it,
                    // so after a folder run that list holds only the last workbook's products.
                    Importacao_planilha_cliente(arquivo.FullName);
                    // Copies the row references out before the next call clears lista_0200;
                    // clearing that list does not touch this one. A product present in two
                    // workbooks is kept twice.
                    produtos_lidos.AddRange(lista_0200);
                }
                lista_0200.Clear();
                lista_0200.AddRange(produtos_lidos);
            } else if (File.Exists(caminho)) {
                Importacao_planilha_cliente(caminho);
            }
            // Builds the report from lista_0200 as it stands, whichever branch ran above.
            Relatorio_excel_sped();
        }

        #region produção
        /// <summary>
        /// Builds the two-sheet report. The first sheet holds products from lista_0200 sorted by
        /// NCM, with XML-derived NCM checks. The second holds the CFOP table for the current client
        /// code. The file is saved under the client's folder and opened. Any failure while building
        /// or saving is shown in a message box instead of being thrown to the caller.
        /// </summary>
        public void Relatorio_excel_sped() {
            fnc_acesso_dados.Carregar_Produtos_xml_ncm_Banco();
            // This reloads lista_tabela_Operauracao_cfop, clearing it first, so each CFOP row
            // appears once per run.
            Leitura_TabelasExternas_Classificacao_tributaria_operacaoCFOP();

            //Carregamento otimizado fora de loop
            var dicionarioCEAN = new Dictionary<string, List<produtos_xml_ncm>>(1500000);
            // Both maps are preallocated with room for 1,500,000 keys. Each key maps to every XML
            // item row carrying that barcode, and one row sits in both maps when its cEAN and
            // cEANTrib are both filled.
            var dicionarioCEANTrib = new Dictionary<string, List<produtos_xml_ncm>>(1500000);
            using (var connection = new System.Data.SQLite.SQLiteConnection(conexao_banco_de_dados)) {
                connection.Open();

                //comando personalizado 
                using (var command = new System.Data.SQLite.SQLiteCommand(@"SELECT CFOP, cEAN, cEANTrib, NCM, cnpj_emitente,dataEmissao FROM produtos_xml_ncm", connection)) {
                    using (var reader = command.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
                        while (reader.Read()) {
                            // A database NULL becomes an empty string through DBNull's ToString,
                            // so those fields are skipped by the blank checks below.
                            var produto = new LorveRen.W_classes.Acesso_dados.produtos_xml_ncm {
                                cEAN = reader["cEAN"]?.ToString(),
                                cEANTrib = reader["cEANTrib"]?.ToString(),
                                CFOP = reader["CFOP"]?.ToString(),
                                cnpj_emitente = reader["cnpj_emitente"]?.ToString(),
                                dataEmissao = reader["dataEmissao"]?.ToString(),
                                NCM = reader["NCM"]?.ToString()
                            };
                            // Keys are taken as stored, so a barcode only matches a sheet barcode
                            // with exactly the same text, leading zeros included.
                            if (!string.IsNullOrWhiteSpace(produto.cEAN)) {
                                if (!dicionarioCEAN.ContainsKey(produto.cEAN))
                                    dicionarioCEAN[produto.cEAN] = new List<produtos_xml_ncm>();
                                dicionarioCEAN[produto.cEAN].Add(produto);
                            }
                            if (!string.IsNullOrWhiteSpace(produto.cEANTrib)) {
                                if (!dicionarioCEANTrib.ContainsKey(produto.cEANTrib))
                                    dicionarioCEANTrib[produto.cEANTrib] = new List<produtos_xml_ncm>();
                                dicionarioCEANTrib[produto.cEANTrib].Add(produto);
                            }
                        }
                    }
                }
            }
            // Collects the NCMs that carry more than one distinct codigo across all imported rows.
            // For example, two rows with NCM 22030000, one coded 040006 and one 200054, put
            // 22030000 in the set and mark both rows SIM. Two rows with the same code, or a single
            // row, give NÃO.
            HashSet<string> codigoEquivalenciaCodigos = lista_0200.GroupBy(d => d.ncmproduto0200)
                     .Where(d => d.Select(x => x.codigo).Distinct().Count() > 1)
                     .Select(d => d.Key).ToHashSet();

            foreach (var item in lista_0200) {
                item.existe_mesmo_ncm_class_diferente = codigoEquivalenciaCodigos.Contains(item.ncmproduto0200) ? "SIM" : "NÃO";
            }
            string caminho_final = "";
            // The path is the data folder, then the code, " - " and the name box text as a
            // subfolder. The file name ends with a stamp of day.month.year.hour.minute, so two
            // runs for the same client within one minute produce the same name. Text from the code
            // or name box that is not valid in a path makes the save fail in the catch below.
            caminho_final = local + txt_cod_cliente.Text + " - " + txtRazaoSocial.Text + @"\planilha_cliente_saida_" + System.DateTime.Now.ToString("dd.MM.yyyy.HH.mm")
            + @".xlsx";

            // The test always passes because the path always ends with the fixed file-name part.
            if (caminho_final != "") {
                try {
                    string pattern5 = @"[^\w]";
                    Regex rgx04 = new Regex(pattern5);
                    // Removes any .xlsx or .XLSX text anywhere in the path and appends one .xlsx.
                    // With the name built above, this gives back the same path.
                    var caminhoformatado = caminho_final.Replace(@".xlsx", "").Replace(@".XLSX", "") + @".xlsx";
                    // The package is built in memory and written only by SaveAs near the end. An
                    // exception before that point leaves no file.
                    using (OfficeOpenXml.ExcelPackage excel = new OfficeOpenXml.ExcelPackage()) {
                        ExcelWorksheet worksheet = excel.Workbook.Worksheets.Add("Nota_saida"); //Nome do Resumo do .xlsx
                        ExcelWorksheet worksheet_2 = excel.Workbook.Worksheets.Add("Tabela_CFOP"); //Nome do Resumo do .xlsx
                        worksheet.Cells["A1"].Value = "CONSULTORIA TRIBUTÁRIA";
                        worksheet.Cells["A2"].Value = "CONFERÊNCIA CLASSIFICAÇÃO TRIBUTÁRIA";
                        // Only the first row supplies B1 and B2, since every row carries the same
                        // razao and cnpj from the import. An empty list leaves both cells blank
                        // and the sheet holds only titles and headers.
                        foreach (var item in lista_0200) {
                            worksheet.Cells["B1"].Value = item.razao;
                            worksheet.Cells["B2"].Value = item.cnpj;
                            break;
                        }
                        // Rows 1 to 3 (title, subtitle and headers) stay in view while the data
                        // from row 4 scrolls. The filter covers columns A to M of the header row.
                        worksheet.View.FreezePanes(4, 1);
                        worksheet.Cells["A3:M3"].AutoFilter = true;
                        int linha = 0;
                        // Lets queued window messages run before the header and data loops.
                        System.Windows.Forms.Application.DoEvents();

                        int indice = 0;
                        string textocabecalho = "";
                        int tamanhotexto = 0;
                        // Walks columns A to Z with indice as the matrix row: column A takes row
                        // 0, column C takes row 2, and so on. Once indice passes the last matrix
                        // row, nothing matches, so the header stays empty. The width of 5 set at
                        // the end of the previous pass is then applied.
                        for (char letra = 'A'; letra <= 'Z'; letra++) {
                            int totallinhasfinais = matrizfinal_lista_ICMS_ST.GetLength(0);
                            for (int i = 0; i < totallinhasfinais; i++) {
                                if (indice == i) {
                                    textocabecalho = (matrizfinal_lista_ICMS_ST[i, 0]);
                                    tamanhotexto = System.Convert.ToInt32(matrizfinal_lista_ICMS_ST[i, 1]);
                                }
                            }
                            // Header cells go in row 3 in bold. Column takes a 1-based index, so
                            // indice 0 sets the width of column A.
                            worksheet.Cells[letra + "3"].Value = textocabecalho;
                            worksheet.Cells[letra + "3"].Style.Font.Bold = true;
                            worksheet.Column(indice + 1).Width = tamanhotexto;
                            indice++;
                            textocabecalho = "";
                            tamanhotexto = 5;
                        }
                        // Data rows start right under the header row.
                        linha = 4;


                        // Orders by the numeric NCM, so 01012100 sorts as 1012100, ahead of
                        // 22030000. Rows are then ordered by trimmed description, ignoring case,
                        // and a null description sorts first within its NCM.
                        var lista0200_ordenada = lista_0200.OrderBy(d => d.ncmproduto0200_double).ThenBy(d => d.descricaoproduto0200?.Trim(), StringComparer.OrdinalIgnoreCase).ToList();
                        char indicadorcoluna = 'A';
                        foreach (var item in lista0200_ordenada) {

                            try {
                                // The do/while ends in break, so its body runs once per product.
                                // Each indicadorcoluna++ writes one cell and then moves one column
                                // right: A, B, C and so on.
                                indicadorcoluna = 'A';
                                do {
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.codigoproduto0200;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.descricaoproduto0200;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.codbarraproduto0200;
                                    string possui_gtin_VALIDO = "";
                                    // A barcode that is empty or all zeros is left blank here.
                                    // Only a barcode with a nonzero digit that fails ValidarGTIN
                                    // is marked Inválido.
                                    if (item.codbarraproduto0200.Replace("0", "").Length > 0) {
                                        if (!ValidarGTIN(item.codbarraproduto0200)) {
                                            possui_gtin_VALIDO = "Inválido";
                                        }
                                    }
                                    // Column D shows Inválido or nothing.
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = possui_gtin_VALIDO;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.unidade0200;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.TIPO_ITEM;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.ncmproduto0200;
                                    string ncm_localizado_nos_xml = "";
                                    // The XML NCM is only looked for when the barcode has more
                                    // than seven digits after its leading zeros. For example,
                                    // 00001234 has four such digits and is skipped.
                                    if (item.codbarraproduto0200.TrimStart('0').Length > 7) {
                                        if (dicionarioCEAN.TryGetValue(item.codbarraproduto0200, out var produtosCEAN)) {
                                            ncm_localizado_nos_xml = ObterNcmPelaRegra(produtosCEAN);
                                        }
                                        // When the barcode is a key in both maps, this result
                                        // replaces the cEAN one. It does so even when
                                        // ObterNcmPelaRegra returns null for a list of fewer than
                                        // five entries.
                                        if (dicionarioCEANTrib.TryGetValue(item.codbarraproduto0200, out var produtosCEANTrib)) {
                                            ncm_localizado_nos_xml = ObterNcmPelaRegra(produtosCEANTrib);
                                        }

                                        // The suffix is added only when both NCMs are known and
                                        // differ. For example, sheet NCM 22030000 against XML NCM
                                        // 22029900 gives "22029900 - NCM diferente nos xml". A
                                        // null or empty XML NCM leaves the cell empty.
                                        if (item.ncmproduto0200 != "" && !string.IsNullOrEmpty(ncm_localizado_nos_xml)) {
                                            if (item.ncmproduto0200 != ncm_localizado_nos_xml) {
                                                ncm_localizado_nos_xml += " - NCM diferente nos xml";
                                            }
                                        }
                                    }
                                    // Column H receives the XML NCM, possibly with the difference
                                    // suffix, or stays empty.
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = ncm_localizado_nos_xml;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.generoproduto0200;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.cst_reforma;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.codigo;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.ibs;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.cbs;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.anexo;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.tipo_aliquota;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.DFes_Relacionados;
                                    // Wrap is set on the cell that the next write fills, here the
                                    // capitulo_ncm column, before the counter moves on.
                                    worksheet.Cells[indicadorcoluna + linha.ToString()].Style.WrapText = true;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.capitulo_ncm;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.existe_mais_de_um_codigo_mesmo_ncm;
                                    worksheet.Cells[indicadorcoluna + linha.ToString()].Style.WrapText = true;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.descricao_cClassTrib;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.existe_mesmo_ncm_class_diferente;
                                    linha++;

                                    break;
                                }
                                while (indicadorcoluna <= 'Z');

                            } catch (Exception ex) {
                                // A failing product shows its own message and the loop goes on.
                                // linha is not advanced for that product, so the next product is
                                // written into the same row, over any cells already filled.
                                var valormostra = "Produto: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }


                        // The CFOP sheet repeats the title block of the product sheet, with B1 and
                        // B2 again taken from the first imported row.
                        worksheet_2.Cells["A1"].Value = "CONSULTORIA TRIBUTÁRIA";
                        worksheet_2.Cells["A2"].Value = "CONFERÊNCIA CLASSIFICAÇÃO TRIBUTÁRIA";
                        foreach (var item in lista_0200) {
                            worksheet_2.Cells["B1"].Value = item.razao;
                            worksheet_2.Cells["B2"].Value = item.cnpj;
                            break;
                        }
                        worksheet_2.View.FreezePanes(4, 1);
                        // Here the filter spans A to Z of the header row, not only the six filled
                        // columns.
                        worksheet_2.Cells["A3:Z3"].AutoFilter = true;
                        linha = 0;
                        System.Windows.Forms.Application.DoEvents();
                        int indice_2 = 0;
                        string textocabecalho_2 = "";
                        int tamanhotexto_2 = 0;
                        // Same header walk as the product sheet, using the six operation columns.
                        // Columns G to Z get empty headers and width 5.
                        for (char letra = 'A'; letra <= 'Z'; letra++) {
                            int totallinhasfinais = matrizfinal_lista_ICMS_ST_operacao.GetLength(0);
                            for (int i = 0; i < totallinhasfinais; i++) {
                                if (indice_2 == i) {
                                    textocabecalho_2 = (matrizfinal_lista_ICMS_ST_operacao[i, 0]);
                                    tamanhotexto_2 = System.Convert.ToInt32(matrizfinal_lista_ICMS_ST_operacao[i, 1]);
                                }
                            }
                            worksheet_2.Cells[letra + "3"].Value = textocabecalho_2;
                            worksheet_2.Cells[letra + "3"].Style.Font.Bold = true;
                            worksheet_2.Column(indice_2 + 1).Width = tamanhotexto_2;
                            indice_2++;
                            textocabecalho_2 = "";
                            tamanhotexto_2 = 5;
                        }
                        linha = 4;
                        // Writes one row per CFOP entry loaded for txt_cod_cliente, in the order
                        // of the regra_geral sheet.
                        foreach (var item in lista_tabela_Operauracao_cfop) {
                            try {
                                char indicadorcoluna_2 = 'A';
                                do {
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cfop;
                                    // Wrap goes on column B, which the next write fills with
                                    // natureza.
                                    worksheet_2.Cells[indicadorcoluna_2 + linha.ToString()].Style.WrapText = true;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.natureza;

                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.ibs;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cbs;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cst_ibs_cbs;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cClassTrib;

                                    linha++;

                                    break;
                                }
                                while (indicadorcoluna_2 <= 'Z');

                            } catch (Exception ex) {
                                var valormostra = "Produto: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        //selecionado para abrir em zoom 70%

                        worksheet.View.ZoomScale = 70;
                        // The 70 percent zoom set just above applies only to the product sheet.
                        // SaveAs writes the file, and a failure here is reported by the outer
                        // catch.
                        excel.SaveAs(new FileInfo(caminhoformatado));
                        try {
                            // Opens the saved file through the system's association for .xlsx. A
                            // failure to open is reported on its own and does not affect the saved
                            // file.
                            System.Diagnostics.Process.Start(caminhoformatado);
                        } catch (Exception ex) {
                            string valormostra = "Informação: " + ex.Message + "\r\n" + "Código: " + ex.StackTrace;
                            MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                } catch (Exception ex) {
                    // Any exception from building or saving the package ends here as a message
                    // box, so the caller sees no exception.
                    string valormostra = "Informação: " + ex.Message + "\r\n" + "Código: " + ex.StackTrace;
                    MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region produção modelo DORVILIN
        /// <summary>
        /// Alternative layout with the same data loading as Relatorio_excel_sped. It writes the ten
        /// DORVILIN columns in import order, unsorted, to the same file name pattern.
        /// </summary>
        public void Relatorio_excel_sped_modelo_DORVILIN() {
            fnc_acesso_dados.Carregar_Produtos_xml_ncm_Banco();
            Leitura_TabelasExternas_Classificacao_tributaria_operacaoCFOP();

            //Carregamento otimizado fora de loop
            var dicionarioCEAN = new Dictionary<string, List<produtos_xml_ncm>>(1500000);
            var dicionarioCEANTrib = new Dictionary<string, List<produtos_xml_ncm>>(1500000);
            using (var connection = new System.Data.SQLite.SQLiteConnection(conexao_banco_de_dados)) {
                connection.Open();

                //comando personalizado 
                using (var command = new System.Data.SQLite.SQLiteCommand(@"SELECT CFOP, cEAN, cEANTrib, NCM, cnpj_emitente,dataEmissao FROM produtos_xml_ncm", connection)) {
                    using (var reader = command.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
                        while (reader.Read()) {
                            var produto = new LorveRen.W_classes.Acesso_dados.produtos_xml_ncm {
                                cEAN = reader["cEAN"]?.ToString(),
                                cEANTrib = reader["cEANTrib"]?.ToString(),
                                CFOP = reader["CFOP"]?.ToString(),
                                cnpj_emitente = reader["cnpj_emitente"]?.ToString(),
                                dataEmissao = reader["dataEmissao"]?.ToString(),
                                NCM = reader["NCM"]?.ToString()
                            };
                            if (!string.IsNullOrWhiteSpace(produto.cEAN)) {
                                if (!dicionarioCEAN.ContainsKey(produto.cEAN))
                                    dicionarioCEAN[produto.cEAN] = new List<produtos_xml_ncm>();
                                dicionarioCEAN[produto.cEAN].Add(produto);
                            }
                            if (!string.IsNullOrWhiteSpace(produto.cEANTrib)) {
                                if (!dicionarioCEANTrib.ContainsKey(produto.cEANTrib))
                                    dicionarioCEANTrib[produto.cEANTrib] = new List<produtos_xml_ncm>();
                                dicionarioCEANTrib[produto.cEANTrib].Add(produto);
                            }
                        }
                    }
                }
            }
            // The flag is stored on the rows of lista_0200 as in the main report. The ten columns
            // written below do not include it.
            HashSet<string> codigoEquivalenciaCodigos = lista_0200.GroupBy(d => d.ncmproduto0200)
                         .Where(d => d.Select(x => x.codigo).Distinct().Count() > 1)
                         .Select(d => d.Key).ToHashSet();

            foreach (var item in lista_0200) {
                item.existe_mesmo_ncm_class_diferente = codigoEquivalenciaCodigos.Contains(item.ncmproduto0200) ? "SIM" : "NÃO";
            }
            string caminho_final = "";
            // Uses the same name pattern as Relatorio_excel_sped. Both layouts run within the same
            // minute for the same client therefore produce the same file name.
            caminho_final = local + txt_cod_cliente.Text + " - " + txtRazaoSocial.Text + @"\planilha_cliente_saida_" + System.DateTime.Now.ToString("dd.MM.yyyy.HH.mm")
            + @".xlsx";

            if (caminho_final != "") {
                try {
                    string pattern5 = @"[^\w]";
                    Regex rgx04 = new Regex(pattern5);
                    var caminhoformatado = caminho_final.Replace(@".xlsx", "").Replace(@".XLSX", "") + @".xlsx";
                    using (OfficeOpenXml.ExcelPackage excel = new OfficeOpenXml.ExcelPackage()) {
                        ExcelWorksheet worksheet = excel.Workbook.Worksheets.Add("Nota_saida"); //Nome do Resumo do .xlsx
                        ExcelWorksheet worksheet_2 = excel.Workbook.Worksheets.Add("Tabela_CFOP"); //Nome do Resumo do .xlsx
                        worksheet.Cells["A1"].Value = "CONSULTORIA TRIBUTÁRIA";
                        worksheet.Cells["A2"].Value = "CONFERÊNCIA CLASSIFICAÇÃO TRIBUTÁRIA";
                        foreach (var item in lista_0200) {
                            worksheet.Cells["B1"].Value = item.razao;
                            worksheet.Cells["B2"].Value = item.cnpj;
                            break;
                        }
                        worksheet.View.FreezePanes(4, 1);
                        worksheet.Cells["A3:M3"].AutoFilter = true;
                        int linha = 0;
                        System.Windows.Forms.Application.DoEvents();

                        int indice = 0;
                        string textocabecalho = "";
                        int tamanhotexto = 0;
                        // Header walk as in the main report, driven by
                        // matrizfinal_lista_ICMS_ST_DORVILIN. Columns K to Z get empty headers and
                        // width 5.
                        for (char letra = 'A'; letra <= 'Z'; letra++) {
                            int totallinhasfinais = matrizfinal_lista_ICMS_ST_DORVILIN.GetLength(0);
                            for (int i = 0; i < totallinhasfinais; i++) {
                                if (indice == i) {
                                    textocabecalho = (matrizfinal_lista_ICMS_ST_DORVILIN[i, 0]);
                                    tamanhotexto = System.Convert.ToInt32(matrizfinal_lista_ICMS_ST_DORVILIN[i, 1]);
                                }
                            }
                            worksheet.Cells[letra + "3"].Value = textocabecalho;
                            worksheet.Cells[letra + "3"].Style.Font.Bold = true;
                            worksheet.Column(indice + 1).Width = tamanhotexto;
                            indice++;
                            textocabecalho = "";
                            tamanhotexto = 5;
                        }
                        linha = 4;

                        // Rows are written in import order; after a folder run that is file order,
                        // then sheet order.
                        foreach (var item in lista_0200) {

                            try {

                                char indicadorcoluna = 'A';
                                do {
                                    // Column A gets the same fixed text on every row and column C
                                    // is written empty. The product code goes in B and the
                                    // description in D.
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = "00000000-0";           //cod
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.codigoproduto0200;  //codigo do produto
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = "";                     //ean
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.descricaoproduto0200;  //descrição
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.grupo_produto;     //grupo produto
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.ncmproduto0200;      //ncms
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.cst_reforma;    //cst
                                    // descricao_cst comes from the cst sheet of the conformity
                                    // workbook, or from the fixed texts of the 040006 cases in the
                                    // import.
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.descricao_cst;     //conteudo cst
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.codigo;            //class_tributaria
                                    // Wraps column J, the cClassTrib description, before it is
                                    // filled.
                                    worksheet.Cells[indicadorcoluna + linha.ToString()].Style.WrapText = true;
                                    worksheet.Cells[(indicadorcoluna++) + linha.ToString()].Value = item.descricao_cClassTrib;   //class_tributaria
                                    linha++;

                                    break;
                                }
                                while (indicadorcoluna <= 'Z');

                            } catch (Exception ex) {
                                var valormostra = "Produto: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }


                        worksheet_2.Cells["A1"].Value = "CONSULTORIA TRIBUTÁRIA";
                        worksheet_2.Cells["A2"].Value = "CONFERÊNCIA CLASSIFICAÇÃO TRIBUTÁRIA";
                        foreach (var item in lista_0200) {
                            worksheet_2.Cells["B1"].Value = item.razao;
                            worksheet_2.Cells["B2"].Value = item.cnpj;
                            break;
                        }
                        worksheet_2.View.FreezePanes(4, 1);
                        worksheet_2.Cells["A3:Z3"].AutoFilter = true;
                        linha = 0;
                        System.Windows.Forms.Application.DoEvents();
                        int indice_2 = 0;
                        string textocabecalho_2 = "";
                        int tamanhotexto_2 = 0;
                        for (char letra = 'A'; letra <= 'Z'; letra++) {
                            int totallinhasfinais = matrizfinal_lista_ICMS_ST_operacao.GetLength(0);
                            for (int i = 0; i < totallinhasfinais; i++) {
                                if (indice_2 == i) {
                                    textocabecalho_2 = (matrizfinal_lista_ICMS_ST_operacao[i, 0]);
                                    tamanhotexto_2 = System.Convert.ToInt32(matrizfinal_lista_ICMS_ST_operacao[i, 1]);
                                }
                            }
                            worksheet_2.Cells[letra + "3"].Value = textocabecalho_2;
                            worksheet_2.Cells[letra + "3"].Style.Font.Bold = true;
                            worksheet_2.Column(indice_2 + 1).Width = tamanhotexto_2;
                            indice_2++;
                            textocabecalho_2 = "";
                            tamanhotexto_2 = 5;
                        }
                        linha = 4;
                        // The CFOP sheet is written exactly as in Relatorio_excel_sped.
                        foreach (var item in lista_tabela_Operauracao_cfop) {
                            try {
                                char indicadorcoluna_2 = 'A';
                                do {
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cfop;
                                    worksheet_2.Cells[indicadorcoluna_2 + linha.ToString()].Style.WrapText = true;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.natureza;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.ibs;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cbs;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cst_ibs_cbs;
                                    worksheet_2.Cells[(indicadorcoluna_2++) + linha.ToString()].Value = item.cClassTrib;

                                    linha++;

                                    break;
                                }
                                while (indicadorcoluna_2 <= 'Z');

                            } catch (Exception ex) {
                                var valormostra = "Produto: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        //selecionado para abrir em zoom 70%

                        worksheet.View.ZoomScale = 70;
                        // Saves and opens the file as the main report does, with save errors and
                        // open errors reported separately.
                        excel.SaveAs(new FileInfo(caminhoformatado));
                        try {
                            System.Diagnostics.Process.Start(caminhoformatado);
                        } catch (Exception ex) {
                            string valormostra = "Informação: " + ex.Message + "\r\n" + "Código: " + ex.StackTrace;
                            MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                } catch (Exception ex) {
                    string valormostra = "Informação: " + ex.Message + "\r\n" + "Código: " + ex.StackTrace;
                    MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #region obter ncms

        /// <summary>
        /// Picks one NCM for a barcode from its XML item rows. A null list or fewer than five rows
        /// gives null, so barcodes with few rows show no XML NCM in the report.
        /// </summary>
        public string ObterNcmPelaRegra(List<produtos_xml_ncm> lista) {
            if (lista == null || lista.Count < 5)
                return null;

            // Regra 1: Se CFOP termina com 102, considerar o NCM da emissão mais recente
            var cfop102 = lista
                .Where(p => p.CFOP != null && p.CFOP.EndsWith("102"))
                .ToList();

            if (cfop102.Any()) {
                // The latest issue date among CFOPs ending in 102 wins, and rows with a null CFOP
                // are left out of this step. dataEmissao is parsed with DateTime.Parse under the
                // current culture. A value that does not parse throws, and in the report that is
                // caught by the per-product catch.
                var p = cfop102.OrderByDescending(x => DateTime.Parse(x.dataEmissao)).First();
                return p.NCM;
            }

            // Regra 2: Identificar maior grupo de NCM repetidos
            var gruposNCM = lista
                .GroupBy(p => new { p.NCM, p.cnpj_emitente })
                .Select(g => g.First()) // evita repetições por mesmo NCM+cnpj
                .GroupBy(p => p.NCM)
                .OrderByDescending(g => g.Count());

            // Each emitter counts once per NCM, and the NCM with the most emitters wins. For
            // example, emitter A with NCM X on four notes, plus emitters B and C with NCM Y, give
            // the pairs (X,A), (Y,B) and (Y,C), so Y wins two to one. On a tie, the NCM whose
            // first row came earlier wins, since OrderByDescending keeps the grouping order for
            // equal counts.
            var maiorGrupo = gruposNCM.Select(g => g.Key).FirstOrDefault();

            return maiorGrupo;
        }

        #endregion
        #endregion

        #region import planilha cliente
        /// <summary>
        /// Reads one client workbook into lista_0200 and classifies each row. Each later step that
        /// matches overwrites the fields set before it. The steps run in this order: NCM match in
        /// the conformity table, predominante match, barcode override from the produtos table,
        /// fixed cases for certain NCMs and words, the 040006 fallback, and last the keyword rules
        /// of ExecutarRegrasClassificacaoProduto. Any exception stops the rest of the workbook and
        /// is shown in a message box.
        /// </summary>
        public void Importacao_planilha_cliente(string caminho) {

            // Codes listed here are skipped by the two NCM matches below. Each candidate code is
            // searched for wrapped on both sides in the StringTable.GetString81 text.
            string codigos_excluidos = StringTable.LookupString15386();
            try {
                if (File.Exists(caminho)) {
                    System.Windows.Forms.Application.DoEvents();
                    // Both lists are cleared before the extension and sheet are checked, so a file
                    // that turns out unreadable still leaves lista_0200 empty.
                    fnc_acesso_dados.lista_Bloco0150_F.Clear();
                    lista_0200.Clear();
                    // Lists the NCMs that appear on more than one row of the conformity table,
                    // with each row's cClassTrib in table order.
                    // lista_tabela_conformidade_facil is cleared before every load, so a second
                    // run on the same form counts each NCM as the first run did.
                    var duplicados = lista_tabela_conformidade_facil
.GroupBy(d => d.codigo_ncm_nbs)
.Where(d => d.Count() > 1)
.Select(d => new {
    ncm = d.Key,
    Ocorrencias = d.Count(),
    codigosNcm = d.Select(x => x.codigo_ncm_nbs).ToList(),
    cClassTrib = d.Select(x => x.codigo).ToList()
}).ToList();
                    // Maps each barcode to its produtos rows and is read once per workbook. Each
                    // key holds every row with that cEAN, in table order, and the first row with a
                    // non-empty cClassTrib later overrides the NCM match.
                    var dicionario = new Dictionary<string, List<produto>>(1500000);
                    using (var connection = new System.Data.SQLite.SQLiteConnection(conexao_banco_de_dados)) {
                        connection.Open();
                        using (var command = new System.Data.SQLite.SQLiteCommand(@"SELECT ncm, cEAN, cClassTrib FROM produtos", connection)) {
                            using (var reader = command.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
                                while (reader.Read()) {
                                    var produto = new produto {
                                        ncm = reader["ncm"]?.ToString(),
                                        cEAN = reader["cEAN"]?.ToString(),
                                        cClassTrib = reader["cClassTrib"]?.ToString()
                                    };
                                    if (!string.IsNullOrWhiteSpace(produto.cEAN)) {
                                        if (!dicionario.ContainsKey(produto.cEAN))
                                            dicionario[produto.cEAN] = new List<produto>();
                                        dicionario[produto.cEAN].Add(produto);
                                    }
                                }
                            }
                        }
                    }
                    // Only .xlsx and .xls pass; any other extension ends the import with
                    // lista_0200 already empty. EPPlus reads only the Open XML format, so an .xls
                    // file fails when the package is opened and ends in the catch below.
                    string extencaoarquivo = System.IO.Path.GetExtension(caminho).ToLower();
                    if (extencaoarquivo == ".xlsx" || extencaoarquivo == ".xls") {
                        using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(caminho))) {
                            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[1];
                            if (worksheet == null) {
                                MessageBox.Show("Não foi possível ler essa planilha");
                            } else {
                                // An empty sheet has a null Dimension, so reading End.Row throws
                                // and the import ends in the catch.
                                int totallinhas = worksheet.Dimension.End.Row;
                                fnc_acesso_dados.lista_produto.Clear();
                                produto fncproduto = new LorveRen.W_classes.Acesso_dados.produto();
                                // Row 1 is treated as a header. Data is read from row 2, with code
                                // in A, description in B, barcode in C and NCM in D.
                                for (int linha = 2; linha <= totallinhas; linha++) {
                                    bloco0200 fncbloco0200_2 = new bloco0200();
                                    fncbloco0200_2.cnpj = Cnpj_auditoria;
                                    // razao uses the same code and name text that names the output
                                    // folder.
                                    fncbloco0200_2.razao = txt_cod_cliente.Text + " - " + txtRazaoSocial.Text;
                                    fncbloco0200_2.codigoproduto0200 = worksheet.Cells[linha, 1].Text.Trim();
                                    fncbloco0200_2.codbarraproduto0200 = worksheet.Cells[linha, 3].Text.Trim();
                                    // Trims, drops leading asterisks, strips punctuation and
                                    // accents, then uppercases. For example, "*Café-Moído 500g"
                                    // becomes "CafeMoido 500g" and then "CAFEMOIDO 500G". The
                                    // hyphen is removed, not turned into a space.
                                    fncbloco0200_2.descricaoproduto0200 = RemoverAcentos(worksheet.Cells[linha, 2].Text.Trim().TrimStart('*')).ToUpper();
                                    // Dots are removed and the code is left-padded with zeros to
                                    // eight characters. "2203.00.00" gives 22030000, "1012100"
                                    // gives 01012100 and an empty cell gives 00000000. The result
                                    // is therefore never empty, so the NCM checks for "" further
                                    // down always pass.
                                    fncbloco0200_2.ncmproduto0200 = worksheet.Cells[linha, 4].Text.Trim().Replace(@".", "").PadLeft(8, '0');
                                    fncbloco0200_2.generoproduto0200 = ""; // padrao branco apenas aparecer 00
                                    // genero is the first two NCM characters, for example 22 for
                                    // 22030000. With the padding above, the Length > 4 test holds
                                    // for every row.
                                    if (fncbloco0200_2.ncmproduto0200 != "" && fncbloco0200_2.ncmproduto0200.Length > 4) {
                                        fncbloco0200_2.generoproduto0200 = fncbloco0200_2.ncmproduto0200.Substring(0, 2);
                                    }
                                    // Marks the barcode Inválido only when it has a nonzero digit
                                    // and fails ValidarGTIN. The flag feeds the invalid-barcode
                                    // case below and the rule engine.
                                    string possui_gtin_VALIDO = "";
                                    if (fncbloco0200_2.codbarraproduto0200.Replace("0", "").Length > 0) {
                                        if (!ValidarGTIN(fncbloco0200_2.codbarraproduto0200)) {
                                            possui_gtin_VALIDO = "Inválido";
                                        }
                                    }
                                    //inicio
                                    if (fncbloco0200_2.descricaoproduto0200 != "" && fncbloco0200_2.ncmproduto0200 != "") {
                                        // Set to SIM by the steps that choose a code, so the
                                        // fallback further down knows whether anything matched.
                                        // The block around it runs only for a non-empty
                                        // description. A row whose description is empty after
                                        // cleaning, such as one made only of punctuation, is not
                                        // classified and never reaches lista_0200.
                                        string classificacao_encontrada = "";
                                        // Takes the first conformity row with the same padded NCM.
                                        // If its code is in the excluded list nothing is copied,
                                        // but the loop still stops, so later rows for that NCM are
                                        // not tried here.
                                        foreach (var item in lista_tabela_conformidade_facil) {
                                            if (item.codigo_ncm_nbs == fncbloco0200_2.ncmproduto0200) {
                                                if (!codigos_excluidos.Contains(StringTable.GetString81() + item.codigo + StringTable.GetString81())) {
                                                    fncbloco0200_2.codigo = item.codigo;
                                                    // The first three characters of the code become the
                                                    // CST. A code shorter than three characters throws
                                                    // and ends the import through the outer catch.
                                                    fncbloco0200_2.cst_reforma = (item.codigo.Substring(0, 3));
                                                    fncbloco0200_2.anexo = item.anexo;
                                                    fncbloco0200_2.tipo_anexo = item.tipo_anexo;
                                                    fncbloco0200_2.ibs = item.ibs;
                                                    fncbloco0200_2.cbs = item.cbs;
                                                    fncbloco0200_2.tipo_aliquota = item.tipo_aliquota;
                                                    fncbloco0200_2.DFes_Relacionados = item.DFes_Relacionados;
                                                    fncbloco0200_2.descricao_cClassTrib = item.descricao;
                                                    fncbloco0200_2.descricao_cst = item.cst_descricao;
                                                    classificacao_encontrada = "SIM";
                                                }
                                                break;
                                            }
                                        }
                                        // A second pass prefers the first row for the NCM whose
                                        // predominante is not empty. For example, with rows A and
                                        // B for one NCM and only B marked, the first pass picks A
                                        // and this pass replaces it with B. An entry whose code
                                        // never appeared in the cClassTrib sheet keeps a null
                                        // predominante, which also passes this test.
                                        foreach (var item in lista_tabela_conformidade_facil) {
                                            if (item.codigo_ncm_nbs == fncbloco0200_2.ncmproduto0200 && item.predominante != "") {
                                                if (!codigos_excluidos.Contains(StringTable.GetString81() + item.codigo + StringTable.GetString81())) {
                                                    fncbloco0200_2.codigo = item.codigo;
                                                    fncbloco0200_2.cst_reforma = (item.codigo.Substring(0, 3));
                                                    fncbloco0200_2.anexo = item.anexo;
                                                    fncbloco0200_2.tipo_anexo = item.tipo_anexo;
                                                    fncbloco0200_2.ibs = item.ibs;
                                                    fncbloco0200_2.cbs = item.cbs;
                                                    fncbloco0200_2.tipo_aliquota = item.tipo_aliquota;
                                                    fncbloco0200_2.DFes_Relacionados = item.DFes_Relacionados;
                                                    fncbloco0200_2.descricao_cClassTrib = item.descricao;
                                                    fncbloco0200_2.descricao_cst = item.cst_descricao;
                                                    classificacao_encontrada = "SIM";
                                                }
                                                break;
                                            }
                                        }
                                        // Barcodes with more than seven digits after their leading
                                        // zeros may take their code from the produtos table
                                        // instead.
                                        if (fncbloco0200_2.codbarraproduto0200.TrimStart('0').Length > 7) {
                                            if (dicionario.TryGetValue(fncbloco0200_2.codbarraproduto0200, out var produtosCEAN)) {
                                                foreach (var item in produtosCEAN) {
                                                    // The first row for the barcode with a non-empty
                                                    // cClassTrib decides, and the loop then stops. Code
                                                    // 040006 is filled with fixed values. Any other code
                                                    // is copied from the first conformity entry with
                                                    // that code, and if no entry has it the earlier
                                                    // fields stay.
                                                    if (item.cClassTrib != "") {
                                                        if (item.cClassTrib == "040006") {
                                                            fncbloco0200_2.codigo = "040006";
                                                            fncbloco0200_2.cst_reforma = ("040");
                                                            fncbloco0200_2.anexo = "";
                                                            fncbloco0200_2.tipo_anexo = "";
                                                            fncbloco0200_2.ibs = "0,00%";
                                                            fncbloco0200_2.cbs = "0,00%";
                                                            fncbloco0200_2.tipo_aliquota = "";
                                                            fncbloco0200_2.descricao_cClassTrib = "Alíquota Zero";
                                                            fncbloco0200_2.descricao_cst = "Tributação integral";
                                                            classificacao_encontrada = "SIM";

                                                        } else {
                                                            foreach (var conformidade in lista_tabela_conformidade_facil) {
                                                                if (conformidade.codigo == item.cClassTrib) {

                                                                    fncbloco0200_2.codigo = conformidade.codigo;
                                                                    fncbloco0200_2.cst_reforma = (conformidade.codigo.Substring(0, 3));
                                                                    fncbloco0200_2.anexo = conformidade.anexo;
                                                                    fncbloco0200_2.tipo_anexo = conformidade.tipo_anexo;
                                                                    fncbloco0200_2.ibs = conformidade.ibs;
                                                                    fncbloco0200_2.cbs = conformidade.cbs;
                                                                    fncbloco0200_2.tipo_aliquota = conformidade.tipo_aliquota;
                                                                    fncbloco0200_2.DFes_Relacionados = conformidade.DFes_Relacionados;
                                                                    fncbloco0200_2.descricao_cClassTrib = conformidade.descricao;
                                                                    fncbloco0200_2.descricao_cst = conformidade.cst_descricao;
                                                                    classificacao_encontrada = "SIM";
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        //import medicamentos
                                        if (fncbloco0200_2.ncmproduto0200.Contains(StringTable.LookupString15390())) {
                                            // Rows whose NCM contains the StringTable text and
                                            // whose description has one of these words get code
                                            // 200054, fixed 0,10% rates and the Uniforme type.
                                            // Descriptions were uppercased and stripped of accents
                                            // during import, so LENCO also matches a sheet text
                                            // LENÇO. If the table has no 200054 entry, the fields
                                            // stay as they were, yet the row still counts as
                                            // classified.
                                            if (fncbloco0200_2.descricaoproduto0200.ToUpper().Contains("FRALDA")
                                            || fncbloco0200_2.descricaoproduto0200.ToUpper().Contains("ABSORVENTE")
                                            || fncbloco0200_2.descricaoproduto0200.ToUpper().Contains("TOALHA")
                                            || fncbloco0200_2.descricaoproduto0200.ToUpper().Contains("LENCO")
                                            || fncbloco0200_2.descricaoproduto0200.ToUpper().Contains("LIMPEZA")) {

                                                foreach (var conformidade in lista_tabela_conformidade_facil) {
                                                    if (conformidade.codigo == "200054") {

                                                        fncbloco0200_2.codigo = "200054";
                                                        fncbloco0200_2.cst_reforma = (fncbloco0200_2.codigo.Substring(0, 3));
                                                        fncbloco0200_2.anexo = conformidade.anexo;
                                                        fncbloco0200_2.tipo_anexo = conformidade.tipo_anexo;
                                                        fncbloco0200_2.ibs = "0,10%";
                                                        fncbloco0200_2.cbs = "0,10%";
                                                        fncbloco0200_2.tipo_aliquota = "Uniforme";
                                                        fncbloco0200_2.DFes_Relacionados = "";
                                                        fncbloco0200_2.descricao_cClassTrib = conformidade.descricao;
                                                        fncbloco0200_2.descricao_cst = conformidade.cst_descricao;
                                                        break;
                                                    }
                                                }
                                                classificacao_encontrada = "SIM";
                                            }
                                        }


                                        // && binds tighter than ||, so this reads as (SUPLEMENTO
                                        // in the description and an NCM starting with 3004) or the
                                        // description holds the StringTable keyword. Either case
                                        // sets the fixed 040006 values.
                                        if (fncbloco0200_2.descricaoproduto0200.Contains("SUPLEMENTO") &&
                                            fncbloco0200_2.ncmproduto0200.Substring(0, 4) == "3004" ||
                                            fncbloco0200_2.descricaoproduto0200.ToUpper().Contains(StringTable.LookupString15402())) {
                                            fncbloco0200_2.codigo = "040006";
                                            fncbloco0200_2.cst_reforma = ("040");
                                            fncbloco0200_2.anexo = "";
                                            fncbloco0200_2.tipo_anexo = "";
                                            fncbloco0200_2.ibs = "0,00%";
                                            fncbloco0200_2.cbs = "0,00%";
                                            fncbloco0200_2.tipo_aliquota = "";
                                            fncbloco0200_2.descricao_cClassTrib = "Alíquota Zero";
                                            fncbloco0200_2.descricao_cst = "Tributação integral";
                                            classificacao_encontrada = "SIM";
                                        }

                                        // NCM 22030000 takes 040006 unless the description
                                        // contains CHOP. CHOP rows keep whatever was chosen so far
                                        // and can still be changed by the rule engine.
                                        if (fncbloco0200_2.ncmproduto0200 == "22030000") {
                                            if (!fncbloco0200_2.descricaoproduto0200.Contains("CHOP")) { //chopp
                                                fncbloco0200_2.codigo = "040006";
                                                fncbloco0200_2.cst_reforma = ("040");
                                                fncbloco0200_2.anexo = "";
                                                fncbloco0200_2.tipo_anexo = "";
                                                fncbloco0200_2.ibs = "0,00%";
                                                fncbloco0200_2.cbs = "0,00%";
                                                fncbloco0200_2.tipo_aliquota = "";
                                                fncbloco0200_2.descricao_cClassTrib = "Alíquota Zero";
                                                fncbloco0200_2.descricao_cst = "Tributação integral";
                                                classificacao_encontrada = "SIM";
                                            }
                                        }

                                        // An invalid barcode with the StringTable NCM prefix gets
                                        // the 040006 values, but classificacao_encontrada is not
                                        // set. When no earlier step matched, the fallback below
                                        // applies the same values again.
                                        if (possui_gtin_VALIDO != "") {
                                            if (fncbloco0200_2.ncmproduto0200.Substring(0, 4) == StringTable.StringAt13211() ||
                                                fncbloco0200_2.ncmproduto0200.Substring(0, 4) == StringTable.StringAt13211()) {
                                                fncbloco0200_2.codigo = "040006";
                                                fncbloco0200_2.cst_reforma = ("040");
                                                fncbloco0200_2.anexo = "";
                                                fncbloco0200_2.tipo_anexo = "";
                                                fncbloco0200_2.ibs = "0,00%";
                                                fncbloco0200_2.cbs = "0,00%";
                                                fncbloco0200_2.tipo_aliquota = "";
                                                fncbloco0200_2.descricao_cClassTrib = "Alíquota Zero";
                                                fncbloco0200_2.descricao_cst = "Tributação integral";
                                            }
                                        }
                                        // Fallback for rows that no step classified: 040006 with
                                        // zero rates. Since the NCM has at least eight characters
                                        // after padding, the length test never blocks it.
                                        if (fncbloco0200_2.ncmproduto0200 != "" && fncbloco0200_2.ncmproduto0200.Length > 4) {
                                            if (classificacao_encontrada == "") {
                                                fncbloco0200_2.codigo = "040006";
                                                fncbloco0200_2.cst_reforma = ("040");
                                                fncbloco0200_2.anexo = "";
                                                fncbloco0200_2.tipo_anexo = "";
                                                fncbloco0200_2.ibs = "0,00%";
                                                fncbloco0200_2.cbs = "0,00%";
                                                fncbloco0200_2.tipo_aliquota = "";
                                                fncbloco0200_2.descricao_cClassTrib = "Alíquota Zero";
                                                fncbloco0200_2.descricao_cst = "Tributação integral";
                                            }
                                        }

                                        //verificação para o codigo mais de uma CST
                                        foreach (var item in duplicados) {
                                            // Adds the code list of the NCM's duplicate group,
                                            // followed by a line break. duplicados has one group
                                            // per NCM, so at most one line is added. For example,
                                            // two table rows for one NCM with codes 000001 and
                                            // 200054 give "000001; 200054" plus CRLF. A
                                            // non-duplicated NCM leaves the field null.
                                            if (item.ncm == fncbloco0200_2.ncmproduto0200) {
                                                fncbloco0200_2.existe_mais_de_um_codigo_mesmo_ncm = fncbloco0200_2.existe_mais_de_um_codigo_mesmo_ncm + string.Join("; ", item.cClassTrib) + "\r\n";
                                            }
                                        }


                                        string capitulo = "";
                                        // Finds the chapter by comparing each NCM table code, with
                                        // dots removed, to the two-digit genero. The first match
                                        // wins, and an unmatched genero leaves capitulo_ncm unset.
                                        foreach (var item in fnc_tabelasexternas.lista_leitura_tabelas_externas_NCM) {
                                            if (!(fncbloco0200_2.generoproduto0200.Length < 2)) {
                                                if (item.codigo.Replace(".", "") == fncbloco0200_2.generoproduto0200) {
                                                    capitulo = item.descricao.ToUpper();
                                                    fncbloco0200_2.capitulo_ncm = capitulo;
                                                    break;
                                                }
                                            }
                                        }

                                        // The rule engine runs last, so any code it returns
                                        // replaces every earlier choice, as long as the conformity
                                        // table has an entry with that code. An empty result or an
                                        // unknown code leaves the earlier choice in place.
                                        string resultado_pesquisa = ExecutarRegrasClassificacaoProduto(fncbloco0200_2.descricaoproduto0200, fncbloco0200_2.ncmproduto0200, possui_gtin_VALIDO);

                                        if (resultado_pesquisa != "") {
                                            foreach (var item in lista_tabela_conformidade_facil) {
                                                if (item.codigo == resultado_pesquisa) {
                                                    fncbloco0200_2.codigo = item.codigo;
                                                    fncbloco0200_2.cst_reforma = (item.codigo.Substring(0, 3));
                                                    fncbloco0200_2.anexo = item.anexo;
                                                    fncbloco0200_2.tipo_anexo = item.tipo_anexo;
                                                    fncbloco0200_2.ibs = item.ibs;
                                                    fncbloco0200_2.cbs = item.cbs;
                                                    // DFes_Relacionados is replaced with a fixed note,
                                                    // so the report shows which rows were set by the
                                                    // rule engine.
                                                    fncbloco0200_2.DFes_Relacionados = "[Regra aplicada por uma classificação data desse código mediante regra]";
                                                    fncbloco0200_2.tipo_aliquota = item.tipo_aliquota;
                                                    fncbloco0200_2.descricao_cClassTrib = item.descricao;
                                                    fncbloco0200_2.descricao_cst = item.cst_descricao;
                                                    classificacao_encontrada = "SIM";
                                                    break;
                                                }
                                            }
                                        }

                                        if (fncbloco0200_2.ncmproduto0200 != "" & fncbloco0200_2.ncmproduto0200 != null) {
                                            fncbloco0200_2.ncmproduto0200_double = Convert.ToDouble(fncbloco0200_2.ncmproduto0200);

                                            // Only rows that reach this point, with a description
                                            // and a numeric NCM, are kept for the report.
                                            lista_0200.Add(fncbloco0200_2);
                                        }


                                        // A barcode with seven or fewer digits after its leading
                                        // zeros is skipped.
                                        if (fncbloco0200_2.codbarraproduto0200.TrimStart('0').Length <= 7) {
                                        } else {
                                            // Only barcodes that pass ValidarGTIN are added to
                                            // lista_produto, with the cleaned description and NCM,
                                            // empty cest, cfop and cst, and a zero rate.
                                            if (!ValidarGTIN(fncbloco0200_2.codbarraproduto0200)) {
                                                //ignoro as expressões que não tem gtin valido
                                            } else {
                                                fncproduto = new produto();
                                                fncproduto = new LorveRen.W_classes.Acesso_dados.produto();
                                                fncproduto.cEAN = fncbloco0200_2.codbarraproduto0200;

                                                fncproduto.ncm = fncbloco0200_2.ncmproduto0200;
                                                fncproduto.cest = "";
                                                fncproduto.descricao = fncbloco0200_2.descricaoproduto0200;
                                                fncproduto.cfop = "";
                                                fncproduto.cst = "";
                                                fncproduto.aliquota = 0;

                                                fnc_acesso_dados.lista_produto.Add(fncproduto);
                                            }
                                        }
                                    }
                                    //fim
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Rows added before the failing row stay in lista_0200, so the report still covers
                // them.
                var valormostra = "Informação: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #region 16.01.2026
        //passa a planilha corrigida e atualiza o campo cClassTrib
        public void Importacao_planilha_corrigida_atualizar_Cclasstrib(string caminho) {

            // Reads a corrected copy of the Nota_saida sheet that Relatorio_excel_sped writes:
            // data from row 4, barcode in column C and the chosen code in column K. Leading
            // asterisks on the code are removed. Rows with a valid GTIN are gathered in
            // lista_produto, and the list goes to Atualizar_CClassTrib_Banco_Rapido only when it
            // holds at least one entry.
            try {
                if (File.Exists(caminho)) {
                    System.Windows.Forms.Application.DoEvents();
                    string extencaoarquivo = System.IO.Path.GetExtension(caminho).ToLower();
                    if (extencaoarquivo == ".xlsx" || extencaoarquivo == ".xls") {
                        using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(caminho))) {
                            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[1];
                            if (worksheet == null) {
                                MessageBox.Show("Não foi possível ler essa planilha");
                            } else {
                                int totallinhas = worksheet.Dimension.End.Row;
                                // The list is emptied first, so only this workbook's rows are sent
                                // to the update.
                                fnc_acesso_dados.lista_produto.Clear();
                                produto fncproduto = new LorveRen.W_classes.Acesso_dados.produto();
                                for (int linha = 4; linha <= totallinhas; linha++) {
                                    bloco0200 fncbloco0200_2 = new bloco0200();

                                    fncbloco0200_2.codbarraproduto0200 = worksheet.Cells[linha, 3].Text.Trim();
                                    // Column K holds codigo, the eleventh value written per row in
                                    // the main report.
                                    fncbloco0200_2.codigo = worksheet.Cells[linha, 11].Text.Trim().TrimStart('*');
                                    // A barcode with seven or fewer digits after its leading zeros
                                    // is skipped.
                                    if (fncbloco0200_2.codbarraproduto0200.TrimStart('0').Length <= 7) {
                                    } else {
                                        if (!ValidarGTIN(fncbloco0200_2.codbarraproduto0200)) {
                                            //ignoro as expressões que não tem gtin valido
                                        } else {
                                            fncproduto = new produto();
                                            fncproduto = new LorveRen.W_classes.Acesso_dados.produto();
                                            fncproduto.cEAN = fncbloco0200_2.codbarraproduto0200;
                                            fncproduto.cClassTrib = fncbloco0200_2.codigo;
                                            fnc_acesso_dados.lista_produto.Add(fncproduto);
                                        }
                                    }
                                }
                                // An empty list, such as from a sheet with no valid barcodes,
                                // skips the update call.
                                if (fnc_acesso_dados.lista_produto.Count() > 0) {
                                    fnc_acesso_dados.Atualizar_CClassTrib_Banco_Rapido(fnc_acesso_dados.lista_produto);
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // A failure while reading the sheet ends here, before the update call is reached.
                var valormostra = "Informação: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Loads every file named exactly tabela_conformidade_facil.xlsx below Tabela_tribut,
        /// subfolders included. The list is cleared first, then entries are appended.
        /// </summary>
        public void Leitura_TabelasExternas_Classificacao_tributaria() {
            // Clearing first keeps a second run from appending the table again. The file name test
            // is exact and case-sensitive, and every matching copy under the folder is loaded, so
            // an NCM found in two copies counts as duplicated during import. With no folder or
            // file the list stays empty, and rows fall through to the fixed cases and the 040006
            // fallback.
            lista_tabela_conformidade_facil.Clear();
            // Obtém o caminho da pasta onde o executável está localizado
            string diretorioExecutavel = AppDomain.CurrentDomain.BaseDirectory;

            // Caminho da pasta "Tabela_tribut"
            string caminhoTabela = Path.Combine(diretorioExecutavel, @"Tabela_tribut\");

            if (System.IO.Directory.Exists(caminhoTabela)) {
                DirectoryInfo diretorio = new DirectoryInfo(caminhoTabela);
                FileInfo[] arquivos = diretorio.GetFiles("*.xlsx", System.IO.SearchOption.AllDirectories); // Obtém todos os arquivos do diretório
                foreach (FileInfo arquivo in arquivos) {
                    if (arquivo.Name == "tabela_conformidade_facil.xlsx") {
                        Ler_planilha_tributacao(arquivo.FullName);
                    }
                }
            }
        }

        public void Ler_planilha_tributacao(string caminho) {
            try {
                if (File.Exists(caminho)) {
                    string extencaoarquivo = System.IO.Path.GetExtension(caminho).ToLower();
                    if (extencaoarquivo == ".xlsx" || extencaoarquivo == ".xls") {
                        using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(caminho))) {
                            // regra_geral rows are read from row 1, so a header there is stored as
                            // an entry too. Columns are A code, B anexo, C tipo_anexo and D NCM.
                            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets["regra_geral"];
                            if (worksheet == null) {
                                MessageBox.Show("Não foi possível ler essa planilha");
                            } else {
                                int totallinhas = worksheet.Dimension.End.Row;
                                tabela_conformidade_facil fnctabela_2 = new tabela_conformidade_facil();
                                for (int linha = 1; linha <= totallinhas; linha++) {
                                    // A fresh object per row, since each one is stored in the
                                    // list.
                                    fnctabela_2 = new tabela_conformidade_facil();
                                    fnctabela_2.codigo = worksheet.Cells[linha, 1].Text.Trim();
                                    fnctabela_2.anexo = worksheet.Cells[linha, 2].Text.Trim();
                                    fnctabela_2.tipo_anexo = worksheet.Cells[linha, 3].Text.Trim();
                                    fnctabela_2.codigo_ncm_nbs = worksheet.Cells[linha, 4].Text.Trim();
                                    // The NCM is only left-padded to eight characters. Dots are
                                    // not removed here, unlike in the client import, so an NCM
                                    // cell written with dots never matches an imported NCM.
                                    fnctabela_2.codigo_ncm_nbs = fnctabela_2.codigo_ncm_nbs.PadLeft(8, '0');
                                    lista_tabela_conformidade_facil.Add(fnctabela_2);
                                }

                                // The cClassTrib sheet adds descricao (B), ibs (C), cbs (D),
                                // tipo_aliquota (I), DFes_Relacionados (J) and predominante (N) to
                                // every regra_geral entry with the same code. When the sheet
                                // repeats a code, its last row wins.
                                worksheet = excelPackage.Workbook.Worksheets["cClassTrib"];
                                // A missing sheet shows a message and the sheets after it are not
                                // read, leaving the fields they fill null.
                                if (worksheet == null) {
                                    MessageBox.Show("Não foi possível ler essa planilha");
                                } else {
                                    int totallinhas_2 = worksheet.Dimension.End.Row;
                                    // One object is reused for every row. Only its values are
                                    // copied into the entries, so the reuse does not link entries
                                    // together.
                                    tabela_conformidade_facil fnctabela = new tabela_conformidade_facil();
                                    for (int linha = 1; linha <= totallinhas_2; linha++) {
                                        fnctabela.codigo = worksheet.Cells[linha, 1].Text.Trim();
                                        fnctabela.descricao = worksheet.Cells[linha, 2].Text.Trim();
                                        fnctabela.ibs = worksheet.Cells[linha, 3].Text.Trim();
                                        fnctabela.cbs = worksheet.Cells[linha, 4].Text.Trim();
                                        fnctabela.tipo_aliquota = worksheet.Cells[linha, 9].Text.Trim();
                                        fnctabela.predominante = worksheet.Cells[linha, 14].Text.Trim();
                                        fnctabela.DFes_Relacionados = worksheet.Cells[linha, 10].Text.Trim();

                                        foreach (var item in lista_tabela_conformidade_facil) {
                                            if (item.codigo == fnctabela.codigo) {
                                                item.descricao = fnctabela.descricao;
                                                item.ibs = fnctabela.ibs;
                                                item.cbs = fnctabela.cbs;
                                                item.tipo_aliquota = fnctabela.tipo_aliquota;
                                                item.predominante = fnctabela.predominante;
                                                item.DFes_Relacionados = fnctabela.DFes_Relacionados;
                                            }
                                        }
                                    }

                                    // The cst sheet sets cst and cst_descricao by the first three
                                    // characters of the code. For example, a row 040 with its
                                    // description reaches every entry whose code starts with 040,
                                    // such as 040006.
                                    worksheet = excelPackage.Workbook.Worksheets["cst"];
                                    if (worksheet == null) {
                                        MessageBox.Show("Não foi possível ler essa planilha");
                                    } else {
                                        int totallinhas_3 = worksheet.Dimension.End.Row;
                                        tabela_conformidade_facil fnctabela_cst = new tabela_conformidade_facil();
                                        for (int linha = 1; linha <= totallinhas_3; linha++) {
                                            fnctabela_cst.codigo = worksheet.Cells[linha, 1].Text.Trim();
                                            fnctabela_cst.descricao = worksheet.Cells[linha, 2].Text.Trim();
                                            foreach (var item in lista_tabela_conformidade_facil) {
                                                // Both codes must have at least three characters.
                                                // When several CST rows share a
                                                // prefix, the last one wins.
                                                if (item.codigo.Length >= 3 && fnctabela_cst.codigo.Length >= 3) {

                                                    if (item.codigo.Substring(0, 3) == fnctabela_cst.codigo.Substring(0, 3)) {
                                                        item.cst = fnctabela_cst.codigo;
                                                        item.cst_descricao = fnctabela_cst.descricao;
                                                    }

                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Entries appended before a failure stay in the list, possibly without their
                // cClassTrib or cst fields.
                var valormostra = "Informação: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        /// <summary>
        /// Checks a GTIN-8, -12, -13 or -14 by its check digit after trimming. Text with any
        /// non-digit, any other length, or only zeros before the check digit is rejected. Without
        /// the zero test 00000000 would pass, because its weighted sum is 0 and so is its check
        /// digit.
        /// </summary>
        public static bool ValidarGTIN(string gtin) {
            if (string.IsNullOrWhiteSpace(gtin))
                return false;

            gtin = gtin.Trim();

            // Verificar se só tem dígitos
            if (!gtin.All(char.IsDigit))
                return false;

            // Verificar se tem tamanho válido (8, 12, 13 ou 14)
            var tamanhosValidos = new[] { 8, 12, 13, 14 };
            if (!tamanhosValidos.Contains(gtin.Length))
                return false;

            // Rejeita código formado só por zeros antes do dígito verificador
            if (gtin.Take(gtin.Length - 1).All(c => c == '0'))
                return false;

            // Algoritmo GTIN - Calcula dígito verificador
            int soma = 0;
            bool multiplicarPor3 = true;
            // Weights alternate 3 and 1, starting with 3 on the digit just left of the check
            // digit. For example, 96385074 gives 7×3 + 0 + 5×3 + 8 + 3×3 + 6 + 9×3 = 86, and (10 −
            // 86 % 10) % 10 = 4 matches the last digit, so it is valid; 96385075 is not.
            for (int i = gtin.Length - 2; i >= 0; i--) {
                int digito = gtin[i] - '0';
                soma += digito * (multiplicarPor3 ? 3 : 1);
                multiplicarPor3 = !multiplicarPor3;
            }

            // The outer % 10 turns a remainder of 0 into check digit 0 instead of 10.
            int digitoVerificadorCalculado = (10 - (soma % 10)) % 10;
            int digitoVerificadorInformado = gtin[gtin.Length - 1] - '0';

            return digitoVerificadorCalculado == digitoVerificadorInformado;
        }


        #region tabela operação fiscal
        /// <summary>
        /// Rebuilds lista_tabela_Operauracao_cfop from every file named exactly
        /// tabela_operacao_conformidade_facil.xlsx under Tabela_tribut. With no folder or file, the
        /// CFOP sheet of the report holds headers only.
        /// </summary>
        public void Leitura_TabelasExternas_Classificacao_tributaria_operacaoCFOP() {
            lista_tabela_Operauracao_cfop.Clear();
            // Obtém o caminho da pasta onde o executável está localizado
            string diretorioExecutavel = AppDomain.CurrentDomain.BaseDirectory;

            // Caminho da pasta "Tabela_tribut"
            string caminhoTabela = Path.Combine(diretorioExecutavel, @"Tabela_tribut\");

            if (System.IO.Directory.Exists(caminhoTabela)) {
                DirectoryInfo diretorio = new DirectoryInfo(caminhoTabela);
                FileInfo[] arquivos = diretorio.GetFiles("*.xlsx", System.IO.SearchOption.AllDirectories); // Obtém todos os arquivos do diretório
                foreach (FileInfo arquivo in arquivos) {
                    if (arquivo.Name == "tabela_operacao_conformidade_facil.xlsx") {
                        Ler_planilha_tributacao_cfop(arquivo.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// One CFOP row of the operation table for a client code, filled from regra_geral and
        /// completed from the cClassTrib sheet by CFOP.
        /// </summary>
        public class tabela_operacao_cfop {
            /// <summary>
            /// Compared as whole text with the code box.
            /// </summary>
            public string codigo_empresa { get; set; }
            public string cfop { get; set; }
            public string natureza { get; set; }
            public string ibs { get; set; }
            public string cbs { get; set; }
            public string cst_ibs_cbs { get; set; }
            public string cClassTrib { get; set; }
        }

        public void Ler_planilha_tributacao_cfop(string caminho) {
            try {
                if (File.Exists(caminho)) {
                    string extencaoarquivo = System.IO.Path.GetExtension(caminho).ToLower();
                    if (extencaoarquivo == ".xlsx" || extencaoarquivo == ".xls") {
                        using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(caminho))) {
                            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets["regra_geral"];
                            if (worksheet == null) {
                                MessageBox.Show("Não foi possível ler essa planilha");
                            } else {
                                int totallinhas = worksheet.Dimension.End.Row;
                                tabela_operacao_cfop fnctabela_2 = new tabela_operacao_cfop();
                                for (int linha = 1; linha <= totallinhas; linha++) {
                                    fnctabela_2 = new tabela_operacao_cfop();
                                    fnctabela_2.codigo_empresa = worksheet.Cells[linha, 1].Text.Trim();
                                    // Only rows whose column A equals the code box text exactly
                                    // are kept, so the table must hold the code as typed. CFOP
                                    // comes from column D and natureza from column E.
                                    if (fnctabela_2.codigo_empresa == txt_cod_cliente.Text) {
                                        fnctabela_2.cfop = worksheet.Cells[linha, 4].Text.Trim();
                                        fnctabela_2.natureza = worksheet.Cells[linha, 5].Text.Trim();
                                        lista_tabela_Operauracao_cfop.Add(fnctabela_2);
                                    }
                                }

                                // Here column A of the cClassTrib sheet is matched against cfop,
                                // not against a classification code. ibs, cbs, cst_ibs_cbs and
                                // cClassTrib come from columns C to F, and a repeated CFOP takes
                                // its last row.
                                worksheet = excelPackage.Workbook.Worksheets["cClassTrib"];
                                if (worksheet == null) {
                                    MessageBox.Show("Não foi possível ler essa planilha");
                                } else {
                                    int totallinhas_2 = worksheet.Dimension.End.Row;
                                    tabela_operacao_cfop fnctabela = new tabela_operacao_cfop();
                                    for (int linha = 1; linha <= totallinhas_2; linha++) {
                                        fnctabela.cfop = worksheet.Cells[linha, 1].Text.Trim();
                                        fnctabela.ibs = worksheet.Cells[linha, 3].Text.Trim();
                                        fnctabela.cbs = worksheet.Cells[linha, 4].Text.Trim();
                                        fnctabela.cst_ibs_cbs = worksheet.Cells[linha, 5].Text.Trim();
                                        fnctabela.cClassTrib = worksheet.Cells[linha, 6].Text.Trim();

                                        foreach (var item in lista_tabela_Operauracao_cfop) {
                                            if (item.cfop == fnctabela.cfop) {
                                                item.ibs = fnctabela.ibs;
                                                item.cbs = fnctabela.cbs;
                                                item.cst_ibs_cbs = fnctabela.cst_ibs_cbs;
                                                item.cClassTrib = fnctabela.cClassTrib;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // A failure keeps the rows already added, possibly without their rates.
                var valormostra = "Informação: " + ex.Message + "\r\n" + "código: " + ex.StackTrace;
                MessageBox.Show(valormostra, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region regras conformidade tributaria
        /// <summary>
        /// Removes every character that is neither a word character nor whitespace, trims the ends,
        /// then drops combining marks after FormD decomposition. For example, "Pão de Açúcar!"
        /// becomes "Pao de Acucar". Digits and underscores stay, spaces between words are kept as
        /// they are, and a blank input gives an empty string.
        /// </summary>
        static string RemoverAcentos(string texto) {
            if (string.IsNullOrWhiteSpace(texto))
                return string.Empty;
            // Remove pontuação e múltiplos espaços
            texto = Regex.Replace(texto, @"[^\w\s]", ""); // remove pontuações
            texto = texto.Trim(); // remove espaços extras do começo e fim

            // Continua com a remoção de acentos
            var normalizedString = texto.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            foreach (var c in normalizedString) {
                // Under FormD an accented letter splits into its base letter plus NonSpacingMark
                // characters, so skipping those marks keeps the base letter. Ç becomes C the same
                // way.
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }
        /// <summary>
        /// Runs keyword and NCM tests in a fixed order and returns a cClassTrib code, or an empty
        /// string when none matches. Each test that matches overwrites resultado, so the last
        /// matching test in the method wins. Word lists, NCM lists and most returned codes come
        /// from StringTable. The tests call ncm.StartsWith and, further down, descricao.ToUpper()
        /// without null checks, so both arguments must be non-null.
        /// </summary>
        string ExecutarRegrasClassificacaoProduto(string descricao, string ncm, string eanValido) {
            string resultado = "";

            // Regra 1 – prefixo de NCM combinado com palavra na descrição
            HashSet<string> ncmPrefixos_regra1 = new HashSet<string> {
                StringTable.LookupString15411(), StringTable.LookupString15412(), StringTable.LookupString15413(), StringTable.LookupString15414(),
                StringTable.LookupString15415(), StringTable.LookupString15416(), StringTable.LookupString15417(), StringTable.LookupString15418(),
                StringTable.LookupString15419(), StringTable.LookupString15420(), StringTable.LookupString15421(), StringTable.LookupString15422(),
                StringTable.LookupString15423(), StringTable.LookupString15424(), StringTable.LookupString15425(), StringTable.LookupString15426(),
                StringTable.LookupString15427(), StringTable.LookupString15428()
            };
            HashSet<string> descricoes_regra1 = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
                StringTable.LookupString15429(), StringTable.LookupString15430(), StringTable.LookupString15431(), StringTable.LookupString15432(),
                StringTable.LookupString15433(), StringTable.LookupString15434(), StringTable.LookupString15435(), StringTable.LookupString15436(),
                StringTable.LookupString15437(), StringTable.LookupString15438(), StringTable.LookupString15439(), StringTable.LookupString15440(),
                StringTable.LookupString15441(), StringTable.LookupString15442(), StringTable.LookupString15443(), StringTable.LookupString15444(),
                StringTable.LookupString15445(), StringTable.LookupString15446(), StringTable.LookupString15447(), StringTable.LookupString15448(),
                StringTable.LookupString15449(), StringTable.LookupString15450(), StringTable.LookupString15451(), StringTable.LookupString15452(),
                StringTable.LookupString15453(), StringTable.LookupString15454(), StringTable.LookupString15455(), StringTable.LookupString15456(),
                StringTable.LookupString15457(), StringTable.LookupString15458(), StringTable.GetString4003(), StringTable.LookupString15459(),
                StringTable.LookupString15460(), StringTable.LookupString15461(), StringTable.LookupString15462(), StringTable.LookupString15463(),
                StringTable.LookupString15464(), StringTable.LookupString15465(), StringTable.LookupString15466(), StringTable.LookupString15467(),
                StringTable.LookupString15468(), StringTable.LookupString15469(), StringTable.LookupString15470(), StringTable.LookupString15471(),
                StringTable.LookupString15472(), StringTable.LookupString15473(), StringTable.LookupString15474(), StringTable.LookupString15475(),
                StringTable.LookupString15476(), StringTable.LookupString15477(), StringTable.LookupString15478(), StringTable.LookupString15479(),
                StringTable.LookupString15480(), StringTable.LookupString15481(), StringTable.LookupString15482(), StringTable.LookupString15483(),
                StringTable.LookupString15484(), StringTable.LookupString15485(), StringTable.LookupString15486(), StringTable.LookupString15487(),
                StringTable.LookupString15488(), StringTable.LookupString15489(), StringTable.LookupString15490(), StringTable.LookupString15491(),
                StringTable.LookupString15492(), StringTable.LookupString15493(), StringTable.LookupString15494(), StringTable.LookupString15495(),
                StringTable.LookupString15496(), StringTable.LookupString15497(), StringTable.LookupString15498(), StringTable.LookupString15499(),
                StringTable.LookupString15500(), StringTable.LookupString15501(), StringTable.LookupString15502(), StringTable.LookupString15503(),
                StringTable.LookupString15504(), StringTable.LookupString15505(), StringTable.LookupString15506(), StringTable.LookupString15507(),
                StringTable.LookupString15508(), StringTable.LookupString15509(), StringTable.LookupString15510(), StringTable.LookupString15511(),
                StringTable.LookupString15512(), StringTable.LookupString15513(), StringTable.LookupString15514(), StringTable.LookupString15515(),
                StringTable.LookupString15516(), StringTable.LookupString15517(), StringTable.LookupString15518(), StringTable.LookupString15519(),
                StringTable.LookupString15520(), StringTable.LookupString15521(), StringTable.LookupString15522(), StringTable.LookupString15523(),
                StringTable.LookupString15524(), StringTable.LookupString15525(), StringTable.LookupString15526(), StringTable.LookupString15527(),
                StringTable.LookupString15528(), StringTable.LookupString15529(), StringTable.LookupString15530(), StringTable.LookupString15531()
            };
            // Rule 1 needs both a listed word anywhere in the description, ignoring case, and a
            // listed NCM prefix.
            bool possuiDescricao_regra1 = descricoes_regra1.Any(p => descricao != null && descricao.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
            bool possuiNcm_regra1 = ncmPrefixos_regra1.Any(p => ncm.StartsWith(p));
            if (possuiDescricao_regra1 & possuiNcm_regra1) {
                resultado = StringTable.LookupString15532();
            }

            // Regra 2 – palavra na descrição com prefixo de NCM, ou exceção pela descrição
            HashSet<string> ncmPrefixos_regra2 = new HashSet<string> {
                StringTable.LookupString15533(), StringTable.LookupString15534(), StringTable.LookupString15535()
            };
            HashSet<string> descricoes_regra2 = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
                StringTable.LookupString15536(), StringTable.LookupString15537(), StringTable.LookupString15538(), StringTable.LookupString15539(),
                StringTable.LookupString15540(), StringTable.LookupString15541(), StringTable.LookupString15542(), StringTable.LookupString15543(),
                StringTable.LookupString15544(), StringTable.LookupString15545(), StringTable.LookupString15546(), StringTable.LookupString15547(),
                StringTable.LookupString15548(), StringTable.LookupString15549(), StringTable.LookupString15550(), StringTable.LookupString15551(),
                StringTable.LookupString15552(), StringTable.LookupString15553(), StringTable.LookupString15554(), StringTable.LookupString15555(),
                StringTable.LookupString15556(), StringTable.LookupString15557(), StringTable.LookupString15558(), StringTable.GetString5455(),
                StringTable.LookupString15559(), StringTable.LookupString15560(), StringTable.LookupString15561(), StringTable.LookupString15562(),
                StringTable.LookupString15563(), StringTable.LookupString15564()
            };
            HashSet<string> descricoes_excecao_regra2 = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
                StringTable.LookupString15547(), StringTable.LookupString15548(), StringTable.LookupString15565(), StringTable.LookupString15550(),
                StringTable.LookupString15566()
            };
            // Rule 2 sets its code when a listed word and a listed NCM prefix both occur. An
            // exception word sets 040006 whatever the NCM, and since it is tested second it wins
            // over the rule 2 match.
            bool possuiDescricao_regra2 = descricoes_regra2.Any(p => descricao != null && descricao.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
            bool possuiExcecao_regra2 = !string.IsNullOrEmpty(descricao) && descricoes_excecao_regra2.Any(p => descricao.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
            bool possuiNcm_regra2 = ncmPrefixos_regra2.Any(p => ncm.StartsWith(p));
            if (possuiDescricao_regra2 & possuiNcm_regra2) {
                resultado = StringTable.LookupString15532();
            }
            if (possuiExcecao_regra2) {
                resultado = "040006";
            }

            // Regra 3 – prefixos de NCM com alíquota zero
            HashSet<string> ncmPrefixos_regra3 = new HashSet<string> {
                StringTable.LookupString15567(), StringTable.LookupString15568(), StringTable.LookupString15569(), StringTable.LookupString15570(),
                StringTable.LookupString15571(), StringTable.LookupString15572(), StringTable.LookupString15573(), StringTable.LookupString15574(),
                StringTable.LookupString15575(), StringTable.LookupString15576(), StringTable.LookupString15577(), StringTable.LookupString15578(),
                StringTable.LookupString15579(), StringTable.LookupString15580(), StringTable.LookupString15581(), StringTable.LookupString15582(),
                StringTable.LookupString15583()
            };
            // Rule 3 sets 040006 on a listed NCM prefix alone, replacing the result of rules 1 and
            // 2.
            bool possuiNcm_regra3 = !string.IsNullOrEmpty(ncm) && ncmPrefixos_regra3.Any(p => ncm.StartsWith(p));
            if (possuiNcm_regra3) {
                resultado = "040006";
            }

            // Regra 4 – prefixos de NCM e exceções pela descrição
            HashSet<string> ncmPrefixos_regra4 = new HashSet<string> {
                StringTable.LookupString15584(), StringTable.LookupString15585(), StringTable.LookupString15586(), StringTable.LookupString15587(),
                StringTable.LookupString15588(), StringTable.LookupString15589(), StringTable.LookupString15590(), StringTable.LookupString15591(),
                StringTable.LookupString15592(), StringTable.LookupString15593()
            };
            HashSet<string> descricoes_excecao_regra4 = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
                StringTable.LookupString15594(), StringTable.LookupString15595(), StringTable.LookupString15596()
            };
            // Rule 4 sets its code on a listed prefix, but an exception word in the description
            // sets 040006 instead, with or without the prefix.
            bool possuiExcecao_regra4 = !string.IsNullOrEmpty(descricao) && descricoes_excecao_regra4.Any(p => descricao.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
            bool possuiNcm_regra4 = ncmPrefixos_regra4.Any(p => ncm.StartsWith(p));
            if (possuiNcm_regra4) {
                resultado = StringTable.LookupString15597();
            }
            if (possuiExcecao_regra4) {
                resultado = "040006";
            }

            // Regra 5 – outros prefixos de NCM com alíquota zero
            HashSet<string> ncmPrefixos_regra5 = new HashSet<string> {
                StringTable.LookupString15598(), StringTable.LookupString15599(), StringTable.LookupString15600(), StringTable.LookupString15601(),
                StringTable.LookupString15602()
            };
            // Rule 5 again sets 040006 on its prefixes alone.
            bool possuiNcm_regra5 = !string.IsNullOrEmpty(ncm) && ncmPrefixos_regra5.Any(p => ncm.StartsWith(p));
            if (possuiNcm_regra5) {
                resultado = "040006";
            }

            // Regras por palavra na descrição e NCM exato ou por prefixo
            HashSet<string> ncms_regra6 = new HashSet<string> { StringTable.LookupString15603(), StringTable.LookupString15604(), StringTable.LookupString15605() };
            // From here on, the description is uppercased and searched with an ordinal,
            // case-sensitive Contains, so a StringTable keyword matches only if it is itself
            // uppercase. Sets named ncms_ compare the whole NCM, while lists named ncmPrefixos_
            // compare its start.
            if (descricao.ToUpper().Contains(StringTable.LookupString15606()) && ncms_regra6.Contains(ncm) || descricao.ToUpper().Contains(StringTable.LookupString15607()) && ncms_regra6.Contains(ncm)) {
                resultado = StringTable.LookupString15597();
            }
            // Both words must appear and the NCM must be in the rule 6 set; the inner test only
            // adds the second word.
            if (descricao.ToUpper().Contains(StringTable.LookupString15608()) && ncms_regra6.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.LookupString15609()) && ncms_regra6.Contains(ncm)) {
                    resultado = StringTable.LookupString15597();
                }
            }

            string[] ncmPrefixos_regra7 = new string[] { StringTable.LookupString15610() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15611()) && ncmPrefixos_regra7.Any(p => ncm.StartsWith(p)) || descricao.ToUpper().Contains(StringTable.LookupString15612()) && ncmPrefixos_regra7.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra8 = new HashSet<string> { StringTable.LookupString15613(), StringTable.LookupString15614(), StringTable.LookupString15615(), StringTable.LookupString15616() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15617()) && ncms_regra8.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            // Repeated entries in this initializer collapse into one, since a HashSet keeps each
            // value once.
            HashSet<string> ncms_regra9 = new HashSet<string> {
                StringTable.LookupString15618(), StringTable.LookupString15619(), StringTable.LookupString15620(), StringTable.GetString14169(),
                StringTable.LookupString15620(), StringTable.GetString14169(), StringTable.LookupString15621(), StringTable.LookupString15622()
            };
            if (descricao.ToUpper().Contains(StringTable.GetString14168()) && ncms_regra9.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra10 = new HashSet<string> {
                StringTable.LookupString15623(), StringTable.LookupString15624(), StringTable.LookupString15625(), StringTable.LookupString15626(),
                StringTable.LookupString15627(), StringTable.LookupString15628()
            };
            if (descricao.ToUpper().Contains(StringTable.LookupString15629()) && ncms_regra10.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra11 = new HashSet<string> { StringTable.LookupString15630() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15631()) && ncms_regra11.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra12 = new HashSet<string> {
                StringTable.LookupString15632(), StringTable.LookupString15633(), StringTable.LookupString15634(), StringTable.LookupString15635(),
                StringTable.LookupString15636(), StringTable.LookupString15637()
            };
            if (descricao.ToUpper().Contains(StringTable.LookupString15638()) && ncms_regra12.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra13 = new HashSet<string> { StringTable.LookupString15639() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15640()) && ncms_regra13.Contains(ncm)) {
                resultado = StringTable.LookupString15597();
            }

            string[] ncmPrefixos_regra14 = new string[] { StringTable.LookupString15641() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15642()) && ncmPrefixos_regra14.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15643();
            }

            HashSet<string> ncms_regra15 = new HashSet<string> { StringTable.LookupString15644() };
            // Rule 15 sets its code on the exact NCM alone, ignoring the description.
            if (ncms_regra15.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra16 = new HashSet<string> { StringTable.LookupString15645() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15646()) && ncms_regra16.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra17 = new HashSet<string> { StringTable.LookupString15647(), StringTable.LookupString15648() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15649()) && ncms_regra17.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15650()) && ncms_regra17.Contains(ncm)) {
                    resultado = StringTable.LookupString15532();
                }
            }

            string[] ncmPrefixos_regra18 = new string[] { StringTable.Text15651() };
            // Rule 18 needs its prefix and the first word of rule 17, but not rule 17's second
            // word.
            if (ncmPrefixos_regra18.Any(p => ncm.StartsWith(p))) {
                if (descricao.ToUpper().Contains(StringTable.LookupString15649())) {
                    resultado = StringTable.LookupString15597();
                }
            }

            string[] ncmPrefixos_regra19 = new string[] {
                StringTable.Text15652(), StringTable.Text15653(), StringTable.Text15654(), StringTable.Text15655(), StringTable.Text15656(),
                StringTable.Text15657(), StringTable.Text15658(), StringTable.Text15659(), StringTable.Text15660(), StringTable.Text15661(),
                StringTable.Text15662()
            };
            // Rule 19 sets its code on a listed prefix alone, replacing anything before it.
            if (ncmPrefixos_regra19.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15643();
            }

            // Regras que dependem de GTIN inválido
            string[] ncmPrefixos_regra20 = new string[] { StringTable.StringAt13246() };
            // Rule 20 applies to its prefix only when the barcode was marked Inválido. Its
            // exception repeats the NCM set and word of rule 8, so a product matched by rule 8
            // keeps that result at this step.
            if (ncmPrefixos_regra20.Any(p => ncm.StartsWith(p))) {
                HashSet<string> ncms_excecao_regra20 = new HashSet<string> { StringTable.LookupString15613(), StringTable.LookupString15614(), StringTable.LookupString15615(), StringTable.LookupString15616() };
                if (!(descricao.ToUpper().Contains(StringTable.LookupString15617()) && ncms_excecao_regra20.Contains(ncm))) {
                    if (eanValido == "Inválido") {
                        resultado = StringTable.LookupString15643();
                    }
                }
            }

            string[] ncmPrefixos_regra21 = new string[] {
                StringTable.Text15663(), StringTable.Text15664(), StringTable.Text15665(), "3004", StringTable.Text15666(),
                StringTable.Text15667(), StringTable.Text15668(), StringTable.Text15669(), StringTable.Text15670(), StringTable.Text15671()
            };
            // Rule 21 gives invalid-barcode products under these prefixes, 3004 among them, the
            // same code as rule 20.
            if (ncmPrefixos_regra21.Any(p => ncm.StartsWith(p))) {
                if (eanValido == "Inválido") {
                    resultado = StringTable.LookupString15643();
                }
            }

            string[] ncmPrefixos_regra22 = new string[] { StringTable.Text15672(), StringTable.CachedString773(), StringTable.CachedString776(), StringTable.CachedString777() };
            // Rule 22 sets its code when the description has the first word of rule 17 and none of
            // the four words paired with it in rules 17, 24, 25 and 26.
            if (descricao.ToUpper().Contains(StringTable.LookupString15649()) && ncmPrefixos_regra22.Any(p => ncm.StartsWith(p))) {
                if (!descricao.ToUpper().Contains(StringTable.GetString14171()) && ncmPrefixos_regra22.Any(p => ncm.StartsWith(p))) {
                    if (!descricao.ToUpper().Contains(StringTable.Text15673()) && ncmPrefixos_regra22.Any(p => ncm.StartsWith(p))) {
                        if (!descricao.ToUpper().Contains(StringTable.LookupString15646()) && ncmPrefixos_regra22.Any(p => ncm.StartsWith(p))) {
                            if (!descricao.ToUpper().Contains(StringTable.Text15650()) && ncmPrefixos_regra22.Any(p => ncm.StartsWith(p))) {
                                resultado = StringTable.LookupString15597();
                            }
                        }
                    }
                }
            }

            string[] ncmPrefixos_regra23 = new string[] { StringTable.Text15674(), StringTable.Text15675() };
            // Rule 23 sets its code on these prefixes alone.
            if (ncmPrefixos_regra23.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15597();
            }

            HashSet<string> ncms_regra24 = new HashSet<string> { StringTable.GetString14172() };
            // Rules 24 to 26 pair the first word of rule 17 with one of the words excluded by rule
            // 22, each for its own exact NCMs.
            if (descricao.ToUpper().Contains(StringTable.LookupString15649()) && ncms_regra24.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.GetString14171()) && ncms_regra24.Contains(ncm)) {
                    resultado = StringTable.LookupString15532();
                }
            }

            HashSet<string> ncms_regra25 = new HashSet<string> { StringTable.GetString14219(), StringTable.Text15676() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15649()) && ncms_regra25.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15673()) && ncms_regra25.Contains(ncm)) {
                    resultado = StringTable.LookupString15532();
                }
            }

            HashSet<string> ncms_regra26 = new HashSet<string> { StringTable.Text15677() };
            if (descricao.ToUpper().Contains(StringTable.LookupString15649()) && ncms_regra26.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.LookupString15646()) && ncms_regra26.Contains(ncm)) {
                    resultado = StringTable.LookupString15532();
                }
            }

            HashSet<string> ncms_regra27 = new HashSet<string> { StringTable.Text15678() };
            if (descricao.ToUpper().Contains(StringTable.Text15679()) && ncms_regra27.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15673()) && ncms_regra27.Contains(ncm)) {
                    resultado = StringTable.LookupString15532();
                }
            }

            string[] ncmPrefixos_regra28 = new string[] { StringTable.Text15680() };
            // Rules 28 and 29 use the same word with different prefixes and set different codes,
            // so a product matching both gets the rule 29 code.
            if (descricao.ToUpper().Contains(StringTable.CachedString10998()) && ncmPrefixos_regra28.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15532();
            }

            string[] ncmPrefixos_regra29 = new string[] {
                StringTable.Text15681(), StringTable.Text15682(), StringTable.Text15683(), StringTable.Text15684(),
                StringTable.Text15685(), StringTable.Text15686(), StringTable.Text15687()
            };
            if (descricao.ToUpper().Contains(StringTable.CachedString10998()) && ncmPrefixos_regra29.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15597();
            }

            HashSet<string> ncms_regra30 = new HashSet<string> { StringTable.Text15688() };
            if (descricao.ToUpper().Contains(StringTable.Text15689()) && ncms_regra30.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra31 = new HashSet<string> { StringTable.Text15690(), StringTable.Text15691() };
            if (descricao.ToUpper().Contains(StringTable.Text15692()) && ncms_regra31.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra32 = new HashSet<string> { StringTable.Text15693(), StringTable.Text15694(), StringTable.Text15695() };
            // Rule 32 matches when any of five words appears and the NCM is in its set.
            bool possuiDescricao_regra32 = descricao.ToUpper().Contains(StringTable.Text15696()) && ncms_regra32.Contains(ncm)
                || descricao.ToUpper().Contains(StringTable.Text15697()) && ncms_regra32.Contains(ncm)
                || descricao.ToUpper().Contains(StringTable.Text15698()) && ncms_regra32.Contains(ncm)
                || descricao.ToUpper().Contains(StringTable.Text15699()) && ncms_regra32.Contains(ncm)
                || descricao.ToUpper().Contains(StringTable.Text15700()) && ncms_regra32.Contains(ncm);
            if (possuiDescricao_regra32) {
                resultado = StringTable.LookupString15532();
            }

            string[] ncmPrefixos_regra33 = new string[] { StringTable.Text15701(), StringTable.Text15702(), StringTable.Text15703() };
            if (descricao.ToUpper().Contains(StringTable.Text15704()) && ncmPrefixos_regra33.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15532();
            }

            string[] ncmPrefixos_regra34 = new string[] { StringTable.Text15705() };
            if (descricao.ToUpper().Contains(StringTable.Text15706()) && ncmPrefixos_regra34.Any(p => ncm.StartsWith(p)) || descricao.ToUpper().Contains(StringTable.Text15707()) && ncmPrefixos_regra34.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra35 = new HashSet<string> { StringTable.Text15708(), StringTable.Text15709() };
            if (descricao.ToUpper().Contains(StringTable.Text15706()) && ncms_regra35.Contains(ncm) || descricao.ToUpper().Contains(StringTable.Text15707()) && ncms_regra35.Contains(ncm)) {
                resultado = StringTable.LookupString15597();
            }

            HashSet<string> ncms_regra36 = new HashSet<string> { "22030000" };
            // Rule 36 covers NCM 22030000 with a keyword and CHOP, the case that the import's own
            // 22030000 step leaves out.
            if (descricao.ToUpper().Contains(StringTable.Text15710()) && ncms_regra36.Contains(ncm)) {
                if (descricao.ToUpper().Contains("CHOP") && ncms_regra36.Contains(ncm)) {
                    resultado = StringTable.LookupString15597();
                }
            }

            HashSet<string> ncms_regra37 = new HashSet<string> { StringTable.Text15711() };
            if (descricao.ToUpper().Contains(StringTable.Text15712()) && ncms_regra37.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15713()) && ncms_regra37.Contains(ncm)) {
                    resultado = StringTable.LookupString15597();
                }
            }

            string[] ncmPrefixos_regra38 = new string[] { StringTable.Text15714(), StringTable.Text15715() };
            if (descricao.ToUpper().Contains(StringTable.Text15716()) && ncmPrefixos_regra38.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15532();
            }
            if (descricao.ToUpper().Contains(StringTable.Text15717()) && ncmPrefixos_regra38.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra39 = new HashSet<string> { StringTable.Text15718(), StringTable.Text15719() };
            if (descricao.ToUpper().Contains(StringTable.Text15720()) && ncms_regra39.Contains(ncm)) {
                resultado = StringTable.LookupString15532();
            }

            HashSet<string> ncms_regra40 = new HashSet<string> { StringTable.Text15721() };
            if (descricao.ToUpper().Contains(StringTable.Text15722()) && ncms_regra40.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15723()) && ncms_regra40.Contains(ncm)) {
                    // Rules 40 to 45, and rule 48, return a third StringTable code when two words,
                    // or a word and the StringTable pattern, occur for their exact NCM.
                    resultado = StringTable.Text15724();
                }
            }

            HashSet<string> ncms_regra41 = new HashSet<string> { StringTable.Text15725() };
            if (descricao.ToUpper().Contains(StringTable.Text15726()) && ncms_regra41.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15727()) && ncms_regra41.Contains(ncm)) {
                    resultado = StringTable.Text15724();
                }
            }

            HashSet<string> ncms_regra42 = new HashSet<string> { StringTable.Text15728() };
            if (descricao.ToUpper().Contains(StringTable.Text15729()) && ncms_regra42.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15730()) && ncms_regra42.Contains(ncm)) {
                    resultado = StringTable.Text15724();
                }
            }

            HashSet<string> ncms_regra43 = new HashSet<string> { StringTable.Text15731() };
            if (descricao.ToUpper().Contains(StringTable.Text15730()) && ncms_regra43.Contains(ncm)) {
                // The pattern is applied to the description as passed in, ignoring case.
                Match padrao_regra43 = Regex.Match(descricao, StringTable.Text15732(), RegexOptions.IgnoreCase);
                if (padrao_regra43.Success) {
                    resultado = StringTable.Text15724();
                }
            }

            HashSet<string> ncms_regra44 = new HashSet<string> { StringTable.Text15733() };
            if (descricao.ToUpper().Contains(StringTable.Text15734()) && ncms_regra44.Contains(ncm)) {
                Match padrao_regra44 = Regex.Match(descricao, StringTable.Text15732(), RegexOptions.IgnoreCase);
                if (padrao_regra44.Success) {
                    resultado = StringTable.Text15724();
                }
            }

            HashSet<string> ncms_regra45 = new HashSet<string> { StringTable.Text15735() };
            if (descricao.ToUpper().Contains(StringTable.Text15734()) && ncms_regra45.Contains(ncm)) {
                if (descricao.ToUpper().Contains(StringTable.Text15736()) && ncms_regra45.Contains(ncm)) {
                    resultado = StringTable.Text15724();
                }
                // In rule 45 the pattern test runs whether or not the second word matched, so
                // either one sets the code.
                Match padrao_regra45 = Regex.Match(descricao, StringTable.Text15732(), RegexOptions.IgnoreCase);
                if (padrao_regra45.Success) {
                    resultado = StringTable.Text15724();
                }
            }

            string[] ncmPrefixos_regra46 = new string[] { StringTable.Text15737() };
            if (descricao.ToUpper().Contains(StringTable.Text15738()) && ncmPrefixos_regra46.Any(p => ncm.StartsWith(p))) {
                resultado = StringTable.LookupString15597();
            }

            string[] ncmPrefixos_regra47 = new string[] { StringTable.Text15739() };
            if (descricao.ToUpper().Contains(StringTable.Text15740()) && ncmPrefixos_regra47.Any(p => ncm.StartsWith(p))) {
                // Rule 47 also requires the invalid-barcode flag.
                if (eanValido == "Inválido") {
                    resultado = StringTable.LookupString15597();
                }
            }

            HashSet<string> ncms_regra48 = new HashSet<string> { StringTable.Text15741() };
            // The first keyword is looked for only in the first two characters of the
            // description; a shorter description is taken whole.
            if (new string(descricao.ToUpper().Take(2).ToArray()).Contains(StringTable.Text15742()) && ncms_regra48.Contains(ncm) || descricao.ToUpper().Contains(StringTable.Text15743()) && ncms_regra48.Contains(ncm)) {
                resultado = StringTable.Text15724();
            }
            // Empty when no rule matched; the caller then keeps its earlier choice.
            return resultado;
        }

        #endregion

        /// <summary>
        /// Disposes components when present, then lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// One client product row with the classification chosen for it, filled by
        /// Importacao_planilha_cliente and written by the reports.
        /// </summary>
        public class bloco0200 {
            /// <summary>
            /// Raw CNPJ digits copied from Cnpj_auditoria.
            /// </summary>
            public string cnpj { get; set; }
            public string razao { get; set; }
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            /// <summary>
            /// Numeric form of the NCM, used to sort the main report.
            /// </summary>
            public double ncmproduto0200_double { get; set; }
            /// <summary>
            /// First two NCM characters, matched against the NCM chapter table.
            /// </summary>
            public string generoproduto0200 { get; set; }
            public string cest0200 { get; set; }
            public string unidade0200 { get; set; }
            public double quantidade0220 { get; set; }
            public string TIPO_ITEM { get; set; }
            public string capitulo_ncm { get; set; }
            /// <summary>
            /// cClassTrib code chosen for the row; its first three characters form cst_reforma.
            /// </summary>
            public string codigo { get; set; }
            public string anexo { get; set; }
            public string tipo_anexo { get; set; }
            public string cst_reforma { get; set; }
            public string codigo_ncm_nbs { get; set; }
            public string ibs { get; set; }
            public string cbs { get; set; }
            public string descricao { get; set; }
            public string tipo_aliquota { get; set; }
            public string DFes_Relacionados { get; set; }
            /// <summary>
            /// Code list for the row's NCM when the conformity table has several rows for it,
            /// ending with a line break.
            /// </summary>
            public string existe_mais_de_um_codigo_mesmo_ncm { get; set; }
            /// <summary>
            /// SIM when other imported rows with the same NCM carry a different codigo, otherwise
            /// NÃO; set by the report methods.
            /// </summary>
            public string existe_mesmo_ncm_class_diferente { get; set; }
            public string descricao_cClassTrib { get; set; }
            public string grupo_produto { get; set; }
            public string descricao_cst { get; set; }
        }
        /// <summary>
        /// One regra_geral row of the conformity workbook, holding a code and an NCM, completed
        /// from the cClassTrib and cst sheets.
        /// </summary>
        public class tabela_conformidade_facil {
            public string codigo { get; set; }
            public string anexo { get; set; }
            public string tipo_anexo { get; set; }
            public string cst { get; set; }
            public string cst_descricao { get; set; }

            /// <summary>
            /// NCM left-padded to eight characters, compared with the imported row's NCM.
            /// </summary>
            public string codigo_ncm_nbs { get; set; }
            public string ibs { get; set; }
            public string cbs { get; set; }
            public string descricao { get; set; }
            public string tipo_aliquota { get; set; }
            public string DFes_Relacionados { get; set; }
            /// <summary>
            /// A non-empty value marks the row preferred for its NCM during import. It is null when
            /// the code never appeared in the cClassTrib sheet.
            /// </summary>
            public string predominante { get; set; }
        }
        #endregion
    }
}
