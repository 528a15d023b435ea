/*
 * Reads one SPED Fiscal text file, or every matching file under a chosen folder, and writes the
 * inventory items found to a new Excel workbook, which is then opened. The toolbar click fills
 * txt_sped from a file or folder dialog and calls listar_arquivos_sped. That method clears
 * lista_Inventario, runs ImportacaoSpedFiscal once per file and then Relatorio_excel.
 * ImportacaoSpedFiscal splits each line on '|', keeps item records in lista_bloco0200 (reset for
 * each file) and appends one Inventario per inventory item record, taking description, NCM and
 * item type from the matching item entry. Relatorio_excel sorts the accumulated list and writes it
 * to a worksheet through EPPlus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorveRen.W_classes;
using OfficeOpenXml;

// criar um relatório deinventario no sped fiscal
namespace LorveRen.Relatórios
{
    /// <summary>
    /// Form whose only input is the path in txt_sped. Parsed items stay in lista_Inventario until
    /// the next run, so a report always covers every file of one selection.
    /// </summary>
    public class FrmInvetario_no_SPED_FISCAL : Form
    {
        public TextBox txt_sped;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton3;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Shared helper: its lista_Bloco0150_F is cleared before each file, and its EncryptString
        /// is applied to the company name and CNPJ written to the sheet.
        /// </summary>
        Acesso_dados dt = new Acesso_dados();
        /// <summary>
        /// Used only to load the external NCM tables before a report is built.
        /// </summary>
        Leitura_de_tabelas_NCM dtt = new Leitura_de_tabelas_NCM();
        /// <summary>
        /// Output folder prefix for the workbook name. The Load handler replaces this initial
        /// value.
        /// </summary>
        public string local = Resources.StringTable.GetString16();
        /// <summary>
        /// Item entries of the file being read: one per item record, plus one per extra conversion
        /// unit. Cleared at the start of every ImportacaoSpedFiscal call, so lookups never cross
        /// files.
        /// </summary>
        private List<bloco0200> lista_bloco0200 = new List<bloco0200>();
        /// <summary>
        /// Inventory rows from all files of one run. Cleared only in listar_arquivos_sped and
        /// reassigned, sorted, in Relatorio_excel.
        /// </summary>
        public List<Inventario> lista_Inventario = new List<Inventario>();
        /// <summary>
        /// Set from fields 6 and 7 of the header record. When files are read in sequence, the last
        /// header read wins.
        /// </summary>
        private string razaoSocial = Resources.StringTable.GetString16();
        private string cnpj = Resources.StringTable.GetString16();
        /// <summary>
        /// 13 rows of {header text, column width}. The width text is parsed with Convert.ToInt32,
        /// so it must be a plain integer. The row count matches the 13 cells written per data row.
        /// </summary>
        private string[,] colunas = new string[,] {
            { Resources.StringTable.CachedString1077(), Resources.StringTable.GetString37() }, { Resources.StringTable.GetString273(), Resources.StringTable.CachedText1803() }, { Resources.StringTable.StringAt1378(), Resources.StringTable.StringAt1302() }, { Resources.StringTable.GetString13552(), Resources.StringTable.GetString39() }, { Resources.StringTable.StringAt1299(), Resources.StringTable.CachedString581() }, { Resources.StringTable.GetString13553(), Resources.StringTable.GetString37() }, { Resources.StringTable.GetString13554(), Resources.StringTable.CachedString582() }, { Resources.StringTable.GetString13555(), Resources.StringTable.GetString13556() }, { Resources.StringTable.GetString13557(), Resources.StringTable.StringAt13122() }, { Resources.StringTable.GetString13558(), Resources.StringTable.StringAt1297() }, { Resources.StringTable.GetString13559(), Resources.StringTable.StringAt13127() }, { Resources.StringTable.GetString13560(), Resources.StringTable.GetString13561() }, { Resources.StringTable.GetString13562(), Resources.StringTable.StringAt13127() }
        };
        /// <summary>
        /// Code-to-description pairs looked up by Descricao_tabela for the item-type column. Only
        /// the first row with a given code is ever used.
        /// </summary>
        private string[,] tipos_item = new string[,] {
            { Resources.StringTable.CachedString462(), Resources.StringTable.StringAt13251() }, { Resources.StringTable.StringAt13237(), Resources.StringTable.StringAt13252() }, { Resources.StringTable.CachedString479(), Resources.StringTable.StringAt13253() }, { Resources.StringTable.CachedString1082(), Resources.StringTable.StringAt13254() }, { Resources.StringTable.CachedString480(), Resources.StringTable.StringAt13255() }, { Resources.StringTable.StringAt13242(), Resources.StringTable.StringAt13256() }, { Resources.StringTable.StringAt13244(), Resources.StringTable.StringAt13257() }, { Resources.StringTable.StringAt13246(), Resources.StringTable.StringAt13258() }, { Resources.StringTable.StringAt13248(), Resources.StringTable.StringAt13259() }, { Resources.StringTable.StringAt13260(), Resources.StringTable.StringAt13261() }, { Resources.StringTable.StringAt1304(), Resources.StringTable.StringAt13262() }, { Resources.StringTable.StringAt13263(), Resources.StringTable.StringAt13264() }
        };
        private IContainer components = null;
        public FrmInvetario_no_SPED_FISCAL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, so the output path is resolved before any report can be
        /// written.
        /// </summary>
        private void FrmInvetario_no_SPED_FISCAL_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer enderecos = new App.Resources.WorkspaceInitializer();// objeto referente aos endereços de caminhos de pasta e arquivos de saida
            local = enderecos.ResolveDataPath();
        }
        /// <summary>
        /// Yes picks a single file and No picks a folder. In both cases the box is reset first, so
        /// a cancelled dialog leaves the reset text and the import is skipped.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The fixed text is passed through dt.EncryptString here and compared with its plain
            // form after the dialog. The path is masked with '*' only when the two differ.
            var texto_cifrado = dt.EncryptString(Resources.StringTable.GetString63());
            if (MessageBox.Show(Resources.StringTable.CachedString640(), Resources.StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txt_sped.Text = Resources.StringTable.GetString16();
                // Multiselect is off, so FileNames holds at most one path and the loop below
                // appends just that one.
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = Resources.StringTable.GetString105();
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;
                DialogResult dr = this.openFileDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (string file in openFileDialog1.FileNames)
                    {
                        txt_sped.Text = txt_sped.Text + file;
                    }
                }
                if (texto_cifrado != Resources.StringTable.GetString63())
                {
                    txt_sped.PasswordChar = '*';
                }
            }
            else
            {
                txt_sped.Text = Resources.StringTable.GetString16();
                DialogResult dr = this.folderBrowserDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    txt_sped.Text = txt_sped.Text + this.folderBrowserDialog1.SelectedPath;
                }
                if (texto_cifrado != Resources.StringTable.GetString63())
                {
                    txt_sped.PasswordChar = '*';
                }
            }
            // Import starts only when a dialog returned OK and changed the box away from the reset
            // text.
            if (txt_sped.Text != Resources.StringTable.GetString16())
            {
                listar_arquivos_sped();
            }
        }
        /// <summary>
        /// Shows a progress form as an MDI sibling and calls DoEvents so it paints before the
        /// blocking work starts. The list is cleared before any file is read.
        /// </summary>
        public void listar_arquivos_sped()
        {
            FrmInformacoes frm_aux = new FrmInformacoes();
            frm_aux.MdiParent = this.MdiParent;
            frm_aux.Text = Resources.StringTable.GetString13563();
            frm_aux.Show();
            lista_Inventario.Clear();
            Application.DoEvents();
            string caminho = txt_sped.Text;
            if (Directory.Exists(caminho))
            {
                DirectoryInfo d = new DirectoryInfo(caminho);
                // The search recurses into all subfolders, so every matching file in the tree is
                // imported. Files are read in the order GetFiles returns them.
                FileInfo[] Files = d.GetFiles(Resources.StringTable.GetString298(), SearchOption.AllDirectories);
                foreach (FileInfo file in Files)
                {
                    ImportacaoSpedFiscal(file.FullName);
                }
            }
            else if (File.Exists(caminho))
            {
                ImportacaoSpedFiscal(caminho);
            }
            // The report is built only if the progress form can still be found by name among the
            // open forms. If it was closed meanwhile, nothing is written. It is closed after the
            // workbook is saved and launched.
            FrmInformacoes fmx = Application.OpenForms[Resources.StringTable.GetString301()] as FrmInformacoes;
            if (fmx != null)
            {
                Relatorio_excel();
                fmx.Close();
            }
        }
        /// <summary>
        /// Reads one file line by line. Item records and conversion records build lista_bloco0200;
        /// date records set the inventory date; inventory item records add one Inventario each. A
        /// failure outside the inner try blocks (a short item record, a bad date) jumps to the
        /// outer catch, shows the error and abandons the rest of this file, keeping rows already
        /// added.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            Application.DoEvents();
            // Both item lists are emptied per file because product codes are only meaningful
            // within the file that declares them.
            dt.lista_Bloco0150_F.Clear();
            lista_bloco0200.Clear();
            string arquivo_texto = caminho;
            if (File.Exists(arquivo_texto))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string[] linha;
                        string line, codigoproduto = Resources.StringTable.GetString16();
                        // Both dates default to the current time. An inventory record with no date
                        // record before it in the file is stamped with the time of reading.
                        DateTime DataInicioApuracaoMesCorrente = DateTime.Now;
                        DateTime DataInventario = DateTime.Now;
                        //loop para leitura das linhas
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Separa a string em palavras e organiza em um array de string  
                            linha = line.Split(new Char[] { '|' });
                            // Splitting "|X|A|B|" gives {"", "X", "A", "B", ""}, so the record
                            // identifier is at index 1. Lines with fewer than 4 parts are skipped.
                            if (linha.Length >= 4)
                            {
                                string identificador = linha[1];//identificador do conteudo da linha
                                if (identificador == Resources.StringTable.CachedString460())
                                {
                                    // If the date in field 4 does not parse, the catch exits the
                                    // while loop, so no later line of this file is read.
                                    try
                                    {
                                        DataInicioApuracaoMesCorrente = DateTime.ParseExact(linha[4], Resources.StringTable.CachedString642(), null);
                                        razaoSocial = linha[6];
                                        cnpj = linha[7];
                                    }
                                    catch (Exception)
                                    {
                                        //não faz nada
                                        break;
                                    }
                                }
                                // Reads fields up to index 13, so a record with fewer than 14
                                // parts throws to the outer catch and ends the file. The code is
                                // stored with the regex replacement applied only when the result
                                // passes the second pattern; otherwise the raw field is kept. The
                                // conversion factor starts at 1.
                                if (identificador == Resources.StringTable.CachedString668()) // registro de identificação do item
                                {
                                    bloco0200 nb0200 = new bloco0200();
                                    string texto = Regex.Replace(linha[2], Resources.StringTable.StringAt13224(), Resources.StringTable.GetString16());
                                    if (System.Text.RegularExpressions.Regex.IsMatch(texto, Resources.StringTable.StringAt13225()))
                                    {
                                        nb0200.codigoproduto0200 = texto;
                                    }
                                    else
                                    {
                                        nb0200.codigoproduto0200 = linha[2];
                                    }
                                    nb0200.descricaoproduto0200 = linha[3];
                                    nb0200.codbarraproduto0200 = linha[4];
                                    nb0200.ncmproduto0200 = linha[8];
                                    nb0200.cest0200 = linha[13];
                                    nb0200.unidade0200 = linha[6];
                                    nb0200.quantidade0220 = 1;
                                    nb0200.TIPO_ITEM = linha[7];
                                    lista_bloco0200.Add(nb0200);
                                    // Remembers the raw code of the latest item record, so the
                                    // following conversion records attach to it.
                                    codigoproduto = linha[2];
                                }
                                // Finds the first entry whose stored code equals the last raw item
                                // code. A matching unit overwrites its factor; any other unit adds
                                // a copy with the new unit and factor. The copy does not carry
                                // TIPO_ITEM.
                                if (identificador == Resources.StringTable.StringAt13206()) // registro  de unidades convertidas importante para nao ficar repetido
                                {
                                    foreach (var bloco0200_aux in lista_bloco0200)
                                    {
                                        if (bloco0200_aux.codigoproduto0200 == codigoproduto)
                                        {
                                            // Condição para verificar se a unidade do produto é a mesma que está no registro 0200
                                            if (bloco0200_aux.unidade0200 == linha[2])
                                            {
                                                // Atualiza a quantidade do produto na unidade correspondente
                                                bloco0200_aux.quantidade0220 = Convert.ToDouble(linha[3]);
                                                // Stops at the first entry for that code, so later
                                                // entries with the same code are never updated.
                                                break;
                                            }
                                            else
                                            {
                                                // Se não for a mesma unidade, cria um novo registro para a unidade convertida
                                                bloco0200 Nb0200 = new bloco0200();
                                                Nb0200.codigoproduto0200 = bloco0200_aux.codigoproduto0200;
                                                Nb0200.descricaoproduto0200 = bloco0200_aux.descricaoproduto0200;
                                                Nb0200.codbarraproduto0200 = bloco0200_aux.codbarraproduto0200;
                                                Nb0200.ncmproduto0200 = bloco0200_aux.ncmproduto0200;
                                                Nb0200.cest0200 = bloco0200_aux.cest0200;
                                                Nb0200.unidade0200 = linha[2]; // Usa a unidade vinda do fator de conversão
                                                Nb0200.quantidade0220 = Convert.ToDouble(linha[3]);
                                                lista_bloco0200.Add(Nb0200);
                                                // Leaving the foreach right after Add is required:
                                                // continuing to enumerate a List<T> after it has
                                                // been modified throws InvalidOperationException.
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (identificador == Resources.StringTable.CachedString825()) // registro de inventario
                                {
                                    // No try here: a date that does not match the format throws to
                                    // the outer catch, and the rest of the file is skipped.
                                    DataInventario = DateTime.ParseExact(linha[2], Resources.StringTable.CachedString642(), null);
                                }
                                // Each inventory item record is parsed in its own try. A bad
                                // number or a missing field shows an error for that record, skips
                                // it and reading continues. Fields from the item entry are copied
                                // only when a code matches exactly.
                                if (identificador == Resources.StringTable.StringAt13234()) // registro de inventario
                                {
                                    try
                                    {
                                        Inventario inventario = new Inventario();
                                        inventario.sped_para_auditar = Resources.StringTable.GetString16();
                                        inventario.data = DataInventario;
                                        inventario.COD_ITEM = linha[2];
                                        foreach (var bloco0200_aux in lista_bloco0200)
                                        {
                                            try
                                            {
                                                if (bloco0200_aux.codigoproduto0200 == inventario.COD_ITEM)
                                                {
                                                    inventario.Descricao = bloco0200_aux.descricaoproduto0200;
                                                    inventario.NCM = bloco0200_aux.ncmproduto0200;
                                                    inventario.Cod_barra = bloco0200_aux.codbarraproduto0200;
                                                    inventario.TIPO_ITEM = bloco0200_aux.TIPO_ITEM;
                                                    // The chapter is the first two NCM digits, e.g. NCM
                                                    // 84713012 gives 84. A shorter or non-numeric NCM
                                                    // throws here and the inner catch swallows it:
                                                    // description, NCM, barcode and item type stay set,
                                                    // the chapter stays 0, and the loop ends.
                                                    inventario.NCM_capitulo = Convert.ToDouble(inventario.NCM.Substring(0, 2));
                                                    break;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                //não faz nada
                                                break;
                                            }
                                        }
                                        inventario.UNID = linha[3];
                                        inventario.QTD = Convert.ToDouble(linha[4]);
                                        inventario.VL_UNIT = Convert.ToDouble(linha[5]);
                                        inventario.VL_ITEM = Convert.ToDouble(linha[6]);
                                        inventario.IND_PROP = linha[7];
                                        inventario.COD_PART = linha[8];
                                        inventario.TXT_COMPL = linha[9];
                                        inventario.COD_CTA = linha[10];
                                        inventario.VL_ITEM_IR = linha[11];
                                        // The row is added only after every field above parsed, so
                                        // a failing record leaves no partial row.
                                        lista_Inventario.Add(inventario);
                                    }
                                    catch (Exception e)
                                    {
                                        string message = Resources.StringTable.GetString87() + e.Message + Resources.StringTable.GetString88() + e.StackTrace;
                                        System.Windows.Forms.MessageBox.Show(message, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    string message = Resources.StringTable.GetString87() + e.Message + Resources.StringTable.GetString88() + e.StackTrace;
                    System.Windows.Forms.MessageBox.Show(message, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resources.StringTable.CachedString454() + arquivo_texto + Resources.StringTable.CachedString470(), Resources.StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Loads the external NCM tables, builds a timestamped file name under local, fills one
        /// worksheet and saves it. Any exception, such as a CNPJ that cannot be read as an unsigned
        /// number because no header was parsed, shows a message box and no file is saved.
        /// </summary>
        public void Relatorio_excel()
        {
            // carregar tabelas caso exista
            dtt.Leitura_TabelasExternas_NCM();
            string filename = local + Resources.StringTable.GetString13564() + System.DateTime.Now.ToString(Resources.StringTable.GetString96()) + Resources.StringTable.GetString97();
            if (filename != Resources.StringTable.GetString16())
            {
                try
                {
                    string patternEngineTag = Resources.StringTable.GetString98();
                    Regex RegexEngineTag = new Regex(patternEngineTag);
                    // Removes every occurrence of the extension text and of a second fixed text
                    // from the built name, then appends the extension once, so the saved name ends
                    // in exactly one extension.
                    string name_file_Write_Excel = filename.Replace(Resources.StringTable.GetString97(), Resources.StringTable.GetString16()).Replace(Resources.StringTable.GetString99(), Resources.StringTable.GetString16()) + Resources.StringTable.GetString97();
                    int i = 0;
                    bool full_sheet = true;
                    using (ExcelPackage pck = new ExcelPackage())
                    {
                        //Create the worksheet
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add(Resources.StringTable.GetString13565());
                        if (full_sheet)
                        {
                            ws.Cells[Resources.StringTable.CachedString653()].Value = Resources.StringTable.CachedString1110();
                            ws.Cells[Resources.StringTable.CachedString653()].Style.Font.Bold = true;
                            ws.Cells[Resources.StringTable.CachedString1111()].Value = Resources.StringTable.CachedString1112();
                            ws.Cells[Resources.StringTable.CachedString1111()].Style.Font.Bold = true;
                            ws.Cells[Resources.StringTable.CachedString654()].Value = dt.EncryptString(razaoSocial);
                            ws.Cells[Resources.StringTable.CachedString654()].Style.Font.Bold = true;
                            // The CNPJ is parsed as UInt64 and re-formatted with a fixed format
                            // string before being passed to EncryptString. Non-numeric or empty
                            // text throws to the outer catch.
                            ws.Cells[Resources.StringTable.CachedString830()].Value = dt.EncryptString(Convert.ToUInt64(cnpj).ToString(Resources.StringTable.GetString77()));
                            ws.Cells[Resources.StringTable.CachedString830()].Style.Font.Bold = true;
                            // Freezes the rows above row 4, where the item rows begin, so the
                            // title and header rows stay visible while scrolling.
                            ws.View.FreezePanes(4, 1);
                            ws.Cells[Resources.StringTable.GetString13566()].AutoFilter = true;
                            i = 4;
                            //cabeçalho
                            int j = 0;
                            string Header_name = Resources.StringTable.GetString16();
                            int header_width = 0;
                            i = 0;
                            // Runs 26 times, A to Z, with j counting 0 to 25. Only j values below
                            // the 13 rows of colunas get a header name and width. Later columns
                            // get empty text and width 5, because the values are reset after each
                            // pass.
                            for (var k = 'A'; k <= 'Z'; k++)
                            {
                                for (int u = 0; u < colunas.GetLength(0); u++)
                                {
                                    if (j == u)
                                    {
                                        Header_name = colunas[u, 0];
                                        header_width = Convert.ToInt32(colunas[u, 1]);
                                    }
                                }
                                ws.Cells[k + Resources.StringTable.CachedString672()].Value = Header_name;
                                ws.Cells[k + Resources.StringTable.CachedString672()].Style.Font.Bold = true;
                                ws.Column(j + 1).Width = header_width;
                                j++;
                                Header_name = Resources.StringTable.GetString16(); header_width = 5;
                            }
                            //relação de produtos.                       
                            i = 4;                       

                            // Items with equal data_ultima_entrada are ordered by NCM chapter,
                            // highest first. Items whose chapter could not be read keep 0 and come
                            // last within their group. OrderBy is stable, so full ties keep file
                            // order.
                            lista_Inventario = lista_Inventario.OrderBy(a => a.data_ultima_entrada).ThenByDescending(a => a.NCM_capitulo).ToList();

                            foreach (var inventario in lista_Inventario)
                            {
                                // DoEvents keeps the window responsive while many rows are
                                // written.
                                System.Windows.Forms.Application.DoEvents();
                                // Each k++ moves one column, so the 13 values land in A through M
                                // of row i. The break leaves the loop after one pass, so each item
                                // fills exactly one row.
                                for (var k = 'A'; k <= 'Z'; k++)
                                {
                                    ws.Cells[k + i.ToString()].Style.Numberformat.Format = Resources.StringTable.GetString68();
                                    ws.Cells[k + i.ToString()].Value = inventario.data.ToString(Resources.StringTable.GetString68()); k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.COD_ITEM; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.Descricao; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.Cod_barra; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.NCM; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.UNID; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.QTD; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.VL_UNIT; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.VL_ITEM; k++;
                                    ws.Cells[k + i.ToString()].Value = inventario.NCM_capitulo; k++;
                                    // The stored item-type code is replaced by its description
                                    // from tipos_item. A code not in the table yields null.
                                    ws.Cells[k + i.ToString()].Value = Descricao_tabela(tipos_item, inventario.TIPO_ITEM); k++;
                                    string classifica = Resources.StringTable.GetString16();
                                    string classifica1 = Resources.StringTable.GetString16();
                                    ws.Cells[k + i.ToString()].Value = classifica1; k++;
                                    ws.Cells[k + i.ToString()].Value = classifica; k++;
                                    i++;
                                    break;
                                }
                            }
                            ws.View.ZoomScale = 85;
                        }
                        else
                        {
                            pck.Workbook.Worksheets.Delete(Resources.StringTable.GetString13565());
                        }
                        pck.SaveAs(new System.IO.FileInfo(name_file_Write_Excel));
                        try
                        {
                            // Opens the saved workbook with the program the system associates with
                            // its extension. A launch failure is ignored, and the saved file is
                            // kept.
                            System.Diagnostics.Process.Start(name_file_Write_Excel);
                        }
                        catch (Exception)
                        {
                            //não faz nada
                        }
                    }
                }
                catch (Exception e)
                {
                    string message = Resources.StringTable.GetString87() + e.Message + Resources.StringTable.GetString88() + e.StackTrace;
                    System.Windows.Forms.MessageBox.Show(message, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Linear search over the first column that returns the second column of the first match,
        /// or null when no row matches, including when codigo is null.
        /// </summary>
        private static string Descricao_tabela(string[,] tabela, string codigo)
        {
            for (int i = 0; i < tabela.GetLength(0); i++)
            {
                if (tabela[i, 0] == codigo)
                {
                    return tabela[i, 1];
                }
            }
            return null;
        }

        /// <summary>
        /// Standard designer disposal: components is released only on an explicit dispose, then the
        /// base Form cleans up its controls.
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
        /// Designer layout: a path box, a label and a one-button toolbar. This is where the button
        /// click and the form Load event are connected to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvetario_no_SPED_FISCAL));
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(92, 22);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = Resources.StringTable.GetString13567();
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 174;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = Resources.StringTable.GetString191();
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 173;
            this.label1.Text = Resources.StringTable.GetString13550();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3});
            this.toolStrip1.Location = new System.Drawing.Point(514, 23);
            this.toolStrip1.Name = Resources.StringTable.GetString213();
            this.toolStrip1.Size = new System.Drawing.Size(57, 25);
            this.toolStrip1.TabIndex = 199;
            this.toolStrip1.Text = Resources.StringTable.GetString213();
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject(Resources.StringTable.GetString13484())));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = Resources.StringTable.GetString13485();
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = Resources.StringTable.GetString264();
            // 
            // FrmInvetario_no_SPED_FISCAL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 70);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources.StringTable.GetString33())));
            this.Name = Resources.StringTable.GetString13568();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources.StringTable.GetString13569();
            this.Load += new System.EventHandler(this.FrmInvetario_no_SPED_FISCAL_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// One item record of the current file, or a copy of it for an extra unit. quantidade0220
        /// holds the conversion factor, 1 until a conversion record sets it.
        /// </summary>
        public class bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            public string cest0200 { get; set; }
            public string unidade0200 { get; set; }
            public double quantidade0220 { get; set; }
            public string TIPO_ITEM { get; set; }
        }
        /// <summary>
        /// One inventory line as parsed. Description, NCM, barcode, type and chapter come from the
        /// matching bloco0200 entry; the rest come from the record's own fields 2 to 11.
        /// </summary>
        public class Inventario
        {
            public string sped_para_auditar { get; set; }
            public DateTime data { get; set; }
            public DateTime data_ultima_entrada { get; set; }
            public string COD_ITEM { get; set; }
            public string Descricao { get; set; }
            public string Cod_barra { get; set; }
            public string NCM { get; set; }
            /// <summary>
            /// First two NCM digits as a number, e.g. 84 for 84713012. This is the sort key used in
            /// the report.
            /// </summary>
            public double NCM_capitulo { get; set; }
            public string UNID { get; set; }
            public double QTD { get; set; }
            public double VL_UNIT { get; set; }
            public double VL_ITEM { get; set; }
            public string IND_PROP { get; set; }
            public string COD_PART { get; set; }
            public string TXT_COMPL { get; set; }
            public string COD_CTA { get; set; }
            public string VL_ITEM_IR { get; set; }
            public double quantidade_de_dias_no_estoque { get; set; }
            public double estoque_anterior { get; set; }
            public double saldo_estoque { get; set; }
            public string TIPO_ITEM { get; set; }
        }
    }
}
