/*
 * Converts a pipe-delimited text file into an Excel worksheet, and converts such a worksheet back
 * into pipe-delimited text. The button runs leitura, which asks the user which direction to take.
 * In the text-to-sheet direction, ImportacaoSpedContribuicao loads one file's lines into
 * lista_sped_contribuicao, inserting extra empty slots into three register types, and PlanilhaSped
 * writes that list to a workbook under the folder in local. A second pass over the same file
 * records each register code's field count through ad. In the other direction,
 * PlanilhaSped_para_Texto removes the inserted columns, pads lines to those recorded counts,
 * recalculates two fields and appends the lines to a timestamped text file.
 */
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    /// <summary>
    /// A small form with a path box, a button and a label; the button starts all of the work, and
    /// long steps show a separate FrmInformacoes window while they run.
    /// </summary>
    public class FrmExportarPlanilha_do_SPED_contribuicao : Form
    {
        public System.Windows.Forms.TextBox txtImportacaoSpedFiscal;
        public System.Windows.Forms.Button btnLocalizarSpedFiscal;
        private System.Windows.Forms.Label lblArquivo;
        /// <summary>
        /// The designer's dialog, used only by the sheet-to-text branch of leitura; the single-file
        /// branch uses its own local dialog of the same name, which hides this field inside its
        /// using block.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Data-access object shared by every step: Load calls SelecionarTodasEmpresas,
        /// PlanilhaSped searches listaEmpresas and calls EncryptString, ImportacaoSpedContribuicao
        /// fills and saves lista_campos_layout_efd_contribuicao, and PlanilhaSped_para_Texto
        /// reloads that list before it pads lines.
        /// </summary>
        W_classes.Acesso_dados ad = new W_classes.Acesso_dados();
        
        public FrmExportarPlanilha_do_SPED_contribuicao()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs before the user can click, so local already holds the resolved base folder when
        /// PlanilhaSped and PlanilhaSped_para_Texto build their output paths from it.
        /// </summary>
        private void FrmExportarPlanilha_do_SPED_contribuicao_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer classj = new App.Resources.WorkspaceInitializer();
            local = classj.ResolveDataPath();
            ad.SelecionarTodasEmpresas();
        }
        /// <summary>
        /// Holds one entry per kept line of the text file being converted. Each
        /// ImportacaoSpedContribuicao call clears it, so in folder mode it only ever holds the
        /// current file's lines when PlanilhaSped reads it.
        /// </summary>
        public List<sped_contribuicao> lista_sped_contribuicao = new List<sped_contribuicao>();
        /// <summary>
        /// Rows read back from a worksheet by PlanilhaSped_para_Texto, in sheet order; that method
        /// clears the list when it starts, then recalculates some rows and writes them out.
        /// </summary>
        private List<Novo_sped_contribuicao> lista_Novo_sped_contribuicao = new List<Novo_sped_contribuicao>();
        /// <summary>
        /// The button's Click handler; all three directions of the dialog flow start in leitura.
        /// </summary>
        private void btnLocalizarSpedFiscal_Click(object sender, EventArgs e)
        {
            leitura();
        }

        
        /// <summary>
        /// Base folder for every output path; replaced in Load by
        /// WorkspaceInitializer.ResolveDataPath.
        /// </summary>
        public string local = Resources.StringTable.GetString16();
        /// <summary>
        /// PlanilhaSped opens the saved workbook only while this equals the GetString16 value;
        /// leitura resets it on each run and changes it in folder mode, so that a batch of
        /// workbooks is saved without being opened one by one.
        /// </summary>
        public string variosarquivos_nao_abrir_planilha = Resources.StringTable.GetString16();
        /// <summary>
        /// Asks up to two questions. Yes to the first leads to text-to-sheet, either for one file
        /// or for every matching file in a folder tree. No to the first and Yes to the confirmation
        /// leads to sheet-to-text.
        /// </summary>
        public void leitura()
        {
            // Reset here so that an earlier folder run, which changed the flag, does not stop a
            // later single-file run from opening its workbook.
            variosarquivos_nao_abrir_planilha = Resources.StringTable.GetString16();
            DialogResult result2 = MessageBox.Show(Resources.StringTable.GetCachedString14880(), Resources.StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result2 == DialogResult.Yes)
            {
                // Yes picks one file, No picks a folder, and Cancel matches neither branch, so
                // nothing happens.
                DialogResult result = MessageBox.Show("Selecione:\n- Sim:\nSelecionar 1 único arquivo.\n- Não:\nSelecionar todos os arquivos da pasta." + "", Resources.StringTable.GetString75(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    using (OpenFileDialog openFileDialog = new OpenFileDialog())
                    {
                        openFileDialog.Filter = Resources.StringTable.GetCachedString14882();
                        openFileDialog.Title = Resources.StringTable.GetCachedString14883();
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string arquivoSelecionado = openFileDialog.FileName;
                            // The information window is an MDI child of the same parent. DoEvents
                            // lets it paint, because the import that follows runs on the UI
                            // thread.
                            FrmInformacoes f4 = new FrmInformacoes();
                            f4.MdiParent = this.MdiParent;
                            f4.Show();
                            Application.DoEvents();

                            // Chama a função
                            ImportacaoSpedContribuicao(arquivoSelecionado);

                            // ImportacaoSpedContribuicao reports its own reading and workbook
                            // errors in message boxes, so control comes back here to close the
                            // window.
                            f4.Close();
                            Application.DoEvents();
                        }
                    }
                }
                else if (result == DialogResult.No)
                {
                    // Set before the folder loop so that each PlanilhaSped call saves its workbook
                    // without opening it.
                    variosarquivos_nao_abrir_planilha = Resources.StringTable.GetString86();
                    using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                    {
                        folderBrowserDialog.Description = Resources.StringTable.GetCachedString14884();
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            string caminhoDiretorio = folderBrowserDialog.SelectedPath;
                            if (Directory.Exists(caminhoDiretorio))
                            {
                                DirectoryInfo diretoria = new DirectoryInfo(caminhoDiretorio);
                                // Searches recursively, so files that match the GetString13525
                                // pattern in subfolders are included too.
                                FileInfo[] arquivos = diretoria.GetFiles(Resources.StringTable.GetString13525(), SearchOption.AllDirectories);

                                FrmInformacoes f4 = new FrmInformacoes();
                                f4.MdiParent = this.MdiParent;
                                f4.Show();
                                Application.DoEvents();

                                // Files are converted one at a time. Each call clears the shared
                                // line list, saves its own workbook and saves its own layout
                                // counts.
                                foreach (FileInfo file in arquivos)
                                {
                                    ImportacaoSpedContribuicao(file.FullName);
                                    Application.DoEvents();
                                }

                                f4.Close();
                            }
                        }
                    }
                }
            }
            else if (MessageBox.Show(Resources.StringTable.GetCachedString14885(), Resources.StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Cleared first because the loop below appends file names to the text.
                txtImportacaoSpedFiscal.Text = Resources.StringTable.GetString16();
                // Single selection means FileNames holds one path, so the loop leaves exactly that
                // path in the text box, which is then passed on as the workbook to convert.
                openFileDialog.Multiselect = false;
                openFileDialog.Title = Resources.StringTable.GetCachedString14886();
                openFileDialog.Filter = Resources.StringTable.GetCachedString14887();
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                // FilterIndex counts from 1, so the second entry of the GetCachedString14887
                // filter is preselected.
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.ReadOnlyChecked = true;
                openFileDialog.ShowReadOnly = true;
                // Shows the designer field dialog and not a new one, so the settings above and the
                // last folder stay with the form between runs.
                DialogResult dr = this.openFileDialog.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in openFileDialog.FileNames)
                    {
                        txtImportacaoSpedFiscal.Text += file;
                    }
                    Application.DoEvents();
                    FrmInformacoes f4 = new FrmInformacoes();
                    f4.MdiParent = this.MdiParent;
                    f4.Show();
                    Application.DoEvents();
                    // primeiro converte a planilha para texto
                    PlanilhaSped_para_Texto(txtImportacaoSpedFiscal.Text);
                    Application.DoEvents();
                    
                    f4.Close();
                }
            }



        }

        /// <summary>
        /// One line of the text file: registro is its second pipe-separated part, and linha is the
        /// full line, rebuilt with inserted slots for three register types.
        /// </summary>
        public class sped_contribuicao
        {
            public string registro { get; set; }

            public string linha { get; set; }

        }

        /// <summary>
        /// One worksheet row rebuilt as text: bloco is the trimmed column B value, and linha is the
        /// pipe-delimited line that is written out.
        /// </summary>
        public class Novo_sped_contribuicao
        {
            public string bloco { get; set; }

            public string chave { get; set; }

            public string linha { get; set; }
        }

        /// <summary>
        /// Reads the same file twice. The first pass fills lista_sped_contribuicao and calls
        /// PlanilhaSped. The second pass records a field count per register code and saves those
        /// counts through ad. The second pass still runs when the first one fails, as long as the
        /// file exists.
        /// </summary>
        public void ImportacaoSpedContribuicao(string caminho)
        {
            lista_sped_contribuicao.Clear();



            string caminho_Sped = caminho;
            if (File.Exists(caminho_Sped))
            {
                try
                {
                    // Encoding.Default is also used by the writer in PlanilhaSped_para_Texto, so
                    // text read here and written there uses the same encoding.
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {

                        String line;

                        string cnpjEmpresa = Resources.StringTable.GetString16();
                        string periodoSped = Resources.StringTable.GetString16();

                        DateTime ini = DateTime.Now; // pega o inicio da tarefa

                        while ((line = sr.ReadLine()) != null)
                        {
                            // divide a linha lida em colunas usando o caractere |
                            string[] campos = line.Split('|');

                            // A split gives one more part than there are pipes. For example,
                            // "|X|a|" gives four parts and is kept, while "|X|" gives three and is
                            // skipped, so it never reaches the workbook or the line list.
                            if (campos.Length < 4)
                                continue; // pula se não tiver mais colunas

                            // Index 0 holds whatever comes before the first pipe, so the register
                            // code is the second part.
                            string registro = campos[1]; // registro --> segunda coluna

                            // Criar uma instância da classe
                            sped_contribuicao novoSped = new sped_contribuicao();
                            novoSped.registro = campos[1];
                            novoSped.linha = line;

                            // The three inserts at 4, 5 and 5 push the original part 4 to index 7,
                            // which leaves slots 4–6 new. PlanilhaSped writes those slots to
                            // columns 5–7 and fills them from computed values, and
                            // PlanilhaSped_para_Texto drops columns 5–7 again. The check above
                            // makes Insert(4) valid.
                            if (registro == Resources.StringTable.CachedString669())
                            {
                                List<string> f1 = campos.ToList();
                                f1.Insert(4, Resources.StringTable.GetString16());
                                f1.Insert(5, Resources.StringTable.GetString16());
                                f1.Insert(5, Resources.StringTable.GetString16());
                                // Rejoined with the GetString81 separator and one trailing
                                // separator, so registro keeps the original code while linha
                                // carries the widened layout.
                                novoSped.linha = string.Join(Resources.StringTable.GetString81(), f1) + Resources.StringTable.GetString81();

                            }

                            // Insert(9) needs at least nine parts. A shorter line of this type
                            // makes Insert throw, and the catch below ends this file's first pass
                            // before PlanilhaSped runs. The new slot 9 becomes column 10, which
                            // PlanilhaSped fills from varMovimento.
                            if (registro == Resources.StringTable.GetString13618())
                            {
                                List<string> f1 = campos.ToList();
                                f1.Insert(9, Resources.StringTable.GetString16());
                                novoSped.linha = string.Join(Resources.StringTable.GetString81(), f1) + Resources.StringTable.GetString81();

                            }

                            // Same single-slot insert at 9 as the register above; PlanilhaSped and
                            // PlanilhaSped_para_Texto handle both types in the same way.
                            if (registro == Resources.StringTable.GetCachedString14888())
                            {
                                List<string> f1 = campos.ToList();
                                f1.Insert(9, Resources.StringTable.GetString16());
                                novoSped.linha = string.Join(Resources.StringTable.GetString81(), f1) + Resources.StringTable.GetString81();

                            }

                            // Adiciciona a linha a lista temporaria sped_contribuicao
                            lista_sped_contribuicao.Add(novoSped);

                            // Finaliza a leitura do SPED contribuicao quando encontra a ultima linha
                            if (registro == Resources.StringTable.GetString13427())
                            {
                                // The GetString13427 line has already been added to the list; any
                                // lines after it are ignored.
                                break;
                            }

                            // Called once per line so the information window keeps painting; it
                            // also lets other queued UI events run in the middle of the import.
                            Application.DoEvents();
                        }

                        // Proximo passo colocar a lista dentro da planilha sped

                        PlanilhaSped();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in reading or in the rebuilt inserts ends up here; the layout
                    // pass below still runs afterwards.
                    string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // For a missing file only this warning is shown; the second File.Exists check then
                // skips the layout pass too.
                MessageBox.Show(Resources.StringTable.CachedString454() + caminho_Sped + Resources.StringTable.CachedString470(), Resources.StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // IMPORTAÇÃO DE DADOS DO layout_efd_contribuicao

            if (File.Exists(caminho_Sped))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;

                        // Cleared for each file, so the save call below only ever receives the
                        // register codes seen in this file.
                        ad.lista_campos_layout_efd_contribuicao.Clear();

                        while ((line = sr.ReadLine()) != null)
                        {
                            string[] campos = line.Split('|');

                            if (campos.Length < 4)
                                continue; // pula se não tiver mais colunas

                            
                            var current = new
                            {
                                registro = campos[1]
                            };

                            //Valida para ver se a tabela já contem aquela chave
                            var currentobject = ad.lista_campos_layout_efd_contribuicao.Any(u => u.registro == current.registro);

                            // Se não existir insere se existir não faz nada
                            if (!currentobject)
                            {
                                // Only the first line of each register code counts. The count is
                                // the number of parts minus one, which is the number of pipes in
                                // the original line before any insert. For example, "|X|a|b|"
                                // gives five parts and stores "4". PlanilhaSped_para_Texto pads
                                // rebuilt lines up to this pipe count.
                                var g1 = new W_classes.Acesso_dados.campos_layout_efd_contribuicao
                                {
                                    registro = current.registro,
                                    campos = (campos.Length - 1).ToString()
                                };
                                ad.lista_campos_layout_efd_contribuicao.Add(g1);
                            }
                            // Finaliza a leitura do SPED contribuicao quando encontra a ultima linha
                            if (current.registro == Resources.StringTable.GetString13427())
                            {
                                // Stops at the same terminator code as the first pass, so both
                                // passes see the same lines.
                                break;
                            }
                        }
                        // Agora insere os dados de lista_campos_layout_efd_contribuicao dentro da tabela no banco de dados
                        ad.InserirOuAtualizarCampo_layout_efd_contribuicao(ad.lista_campos_layout_efd_contribuicao);

                    }
                }
                catch (Exception ex)
                {
                    string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }


        }

        /// <summary>
        /// Turns a zero-based column index into spreadsheet letters in bijective base 26. For
        /// example, 0 gives "A" and 25 gives "Z"; 26 gives remainder 0 ("A") and then index 26/26−1
        /// = 0 ("A"), so "AA"; 27 gives "AB".
        /// </summary>
        private string GetColumnLetter(int columnIndex)
        {
            string columnLetter = "";
            while (columnIndex >= 0)
            {
                columnLetter = (char)(65 + (columnIndex % 26)) + columnLetter;
                columnIndex = (columnIndex / 26) - 1;
            }
            return columnLetter;
        }

        /// <summary>
        /// Writes the current line list to a new workbook with header cells in rows 1–3 and one
        /// data row per kept line from row 4 on. It then saves the workbook under local and opens
        /// it when the flag allows.
        /// </summary>
        public void PlanilhaSped()
        {

            string dtinicial = Resources.StringTable.GetString16();
            string dtfinal = Resources.StringTable.GetString16();
            string periodo = Resources.StringTable.GetString16();
            foreach (var item in lista_sped_contribuicao)
            {
                // divide a linha lida em colunas usando o caractere |
                string[] campos = item.linha.Split('|');

                if (campos.Length < 4)
                    continue; // pula se não tiver mais colunas

                string registro = campos[1]; // registro --> segunda coluna

                // Uses the first CachedString460 line. Parts 8 and 9 are taken, and periodo is
                // made from characters 2–3 and 4–7 of part 6; for example "00112233" gives "11",
                // the GetString66 separator, then "2233". This loop sits outside the try below, so
                // a short part 6 or a line with fewer than ten parts throws to the caller's catch.
                if (registro == Resources.StringTable.CachedString460())
                {

                    dtinicial = campos[8];
                    dtfinal = campos[9];
                    periodo = campos[6].Substring(2, 2) + Resources.StringTable.GetString66() + campos[6].Substring(4, 4);
                    break;
                }
            }

            string idEmpresa;
            idEmpresa = Resources.StringTable.GetString16();


            // The first company whose Cnpj text equals dtfinal gives idEmpresa. With no match,
            // idEmpresa keeps the GetString16 value and the path below uses it as it stands.
            foreach (var item in ad.listaEmpresas)
            {
                if (dtfinal == item.Cnpj.ToString())
                {
                    idEmpresa = item.id_sistema_interno.ToString();
                    break;
                }
            }


            // The folder is local plus idEmpresa plus a fixed subfolder; the file name adds
            // periodo and a timestamp formatted with GetString96, so repeated runs do not
            // overwrite each other.
            string caminhoarquivo = local + idEmpresa + @"\SAIDAS\SPED_ECONTRIBUICAO\" + @"Sped_EFD_Contribuicao_" + periodo + @"_Importacao_" + DateTime.Now.ToString(Resources.StringTable.GetString96()) + Resources.StringTable.GetString97();


            if (caminhoarquivo != Resources.StringTable.GetString16())
            {
                try
                {
                    // Define um padrão para nomes de arquivos inválidos

                    string regexSearch = Resources.StringTable.GetString98();

                    Regex regexNomeArquivo = new Regex(regexSearch);
                    // Removes every GetString97 and GetString99 occurrence from the path, then
                    // appends GetString97 exactly once at the end.
                    string nomearquivo = caminhoarquivo.Replace(Resources.StringTable.GetString97(), Resources.StringTable.GetString16()).Replace(Resources.StringTable.GetString99(), Resources.StringTable.GetString16()) + Resources.StringTable.GetString97();

                    int contador_de_linhas = 0;

                    using (ExcelPackage package1 = new ExcelPackage())
                    {


                        // The sheet name must match the one PlanilhaSped_para_Texto looks up, or
                        // that method stops with its worksheet-not-found message.
                        var worksheet1 = package1.Workbook.Worksheets.Add(Resources.StringTable.GetCachedString14891());

                        worksheet1.Cells[Resources.StringTable.CachedString653()].Value = Resources.StringTable.CachedString1110();
                        worksheet1.Cells[Resources.StringTable.CachedString653()].Style.Font.Bold = true;
                        worksheet1.Cells[Resources.StringTable.CachedString1111()].Value = Resources.StringTable.CachedString1112();
                        worksheet1.Cells[Resources.StringTable.CachedString1111()].Style.Font.Bold = true;
                        worksheet1.Cells[Resources.StringTable.CachedString654()].Value = dtinicial;
                        worksheet1.Cells[Resources.StringTable.CachedString654()].Style.Font.Bold = true;


                        // dtfinal must parse as an unsigned 64-bit number; if it does not,
                        // Convert.ToUInt64 throws, the outer catch reports it, and no workbook is
                        // saved. The number is formatted with GetString77 before ad.EncryptString
                        // is called.
                        worksheet1.Cells[Resources.StringTable.CachedString830()].Value = ad.EncryptString(Convert.ToUInt64(dtfinal).ToString(Resources.StringTable.GetString77()));
                        worksheet1.Cells[Resources.StringTable.CachedString830()].Style.Font.Bold = true;

                        // Congela as linhas até 3
                        worksheet1.View.FreezePanes(4, 1);

                        // aplica o filtro
                        worksheet1.Cells[Resources.StringTable.GetCachedString14892()].AutoFilter = true;

                        // definir o contador de linhas
                        contador_de_linhas = 3;

                        var colunasExcel = new List<string>();
                        for (int i = 0; i < 500; i++) colunasExcel.Add(GetColumnLetter(i));

                        // agrega VL_DOC e VL_LIQUIDO por chave
                        var allC100Lines = lista_sped_contribuicao
                           .Where(r => r.registro == Resources.StringTable.CachedString668())
                           .ToList();
                        // Takes the CachedString668 lines with more than eight parts and keeps
                        // parts 2, 3 and 8 as COD_PART, VL_DOC and VL_LIQUIDO.
                        var filtradas = allC100Lines
                            .Select(c => c.linha.Split(new[] { '|' }))
                            .Where(cols => cols.Length > 8)
                            .Select(cols => new
                            {
                                COD_PART  = cols[2],
                                VL_DOC    = cols[3],
                                VL_LIQUIDO= cols[8]
                            })
                            .ToList();

                        // Each COD_PART keeps the values of its first line only. For example, two
                        // lines with COD_PART "P1" and VL_DOC "10" and "20" give Doc "10".
                        var sumsDict = filtradas
                            .GroupBy(r => r.COD_PART)
                            .ToDictionary(g => g.Key, g => (Doc: g.First().VL_DOC, Liquido: g.First().VL_LIQUIDO));

                        // variáveis declaradas FORA dos loops para serem preservadas entre registros
                        string varMovimento = Resources.StringTable.GetString16();
                        // A CachedString669 row therefore gets the varTotal of the nearest
                        // CachedString466 row above it in file order; before any such row it gets
                        // the GetString16 value. varMovimento works the same way for the
                        // CachedString469 field.
                        string varTotal = Resources.StringTable.GetString16();

                        // contador_de_linhas goes up only for lines that pass the four-part check,
                        // so the data rows stay contiguous from row 4.
                        foreach (var r in lista_sped_contribuicao)
                        {
                            var campos = r.linha.Split('|');
                            if (campos.Length < 4) continue;

                            string registro = campos[1];
                            contador_de_linhas++;

                            // Part i goes to column i+1, so part 0 lands in column A and the
                            // register code in column B, which is the column
                            // PlanilhaSped_para_Texto reads as bloco.
                            for (int i = 0; i < campos.Length; i++)
                            {
                                if (registro == Resources.StringTable.CachedString466() && new[] { 8 }.Contains(i))
                                {
                                    varTotal = campos[i];
                                }

                                if (registro == Resources.StringTable.CachedString469() && new[] { 20 }.Contains(i))
                                {
                                    varMovimento = campos[i];
                                }


                                // For CachedString669 rows, text that parses as a number under the
                                // GetString292 culture is stored as a decimal, except at the
                                // listed part indexes, which keep the trimmed text.
                                if (registro == Resources.StringTable.CachedString669())
                                {
                                    // valores padrão
                                    string totalLancto = Resources.StringTable.GetString16();
                                    string movimentoLiquido = Resources.StringTable.GetString16();

                                    // pega a chave desta linha (índice 3)
                                    string codPart = campos[3];
                                    
                                    // The lookup uses part 3. Parts 4–6, the slots inserted during
                                    // reading, are then overwritten with totalLancto,
                                    // movimentoLiquido and varTotal as text.
                                    if (sumsDict.TryGetValue(codPart, out var sumPair))
                                    {
                                        totalLancto = sumPair.Doc;
                                        movimentoLiquido = sumPair.Liquido;
                                    }

                                    string cell = campos[i].Trim();

                                    if (decimal.TryParse(cell, NumberStyles.Any, new CultureInfo(Resources.StringTable.GetString292()), out decimal number))
                                    {
                                        if (!new[] { 3, 4, 6, 10, 11, 12, 15, 13, 19, 20, 21, 22, 23, 26, 28, 32, 34, 38, 40 }.Contains(i))
                                            worksheet1.Cells[contador_de_linhas, i + 1].Value = number;
                                        else
                                            worksheet1.Cells[contador_de_linhas, i + 1].Value = cell;
                                    }
                                    else
                                    {
                                        worksheet1.Cells[contador_de_linhas, i + 1].Value = cell;
                                    }

                                    if (i == 4)
                                        worksheet1.Cells[contador_de_linhas, i + 1].Value = totalLancto;
                                    if (i == 5)
                                        worksheet1.Cells[contador_de_linhas, i + 1].Value = movimentoLiquido;
                                    if (i == 6)
                                        worksheet1.Cells[contador_de_linhas, i + 1].Value = varTotal;

                                }
                                else
                                {

                                    // For the two single-insert register types, numbers are stored
                                    // as decimals except at parts 2, 4, 5 and 10. Part 9 is then
                                    // replaced by varMovimento when that parses as a number;
                                    // otherwise the value written above stays.
                                    if (registro == Resources.StringTable.GetString13618() || registro == Resources.StringTable.GetCachedString14888())
                                    {
                                        string cell = campos[i].Trim();

                                        if (decimal.TryParse(cell, NumberStyles.Any, new CultureInfo(Resources.StringTable.GetString292()), out decimal number))
                                        {
                                            if (!new[] { 2, 4, 5, 10 }.Contains(i))
                                                worksheet1.Cells[contador_de_linhas, i + 1].Value = number;
                                            else
                                                worksheet1.Cells[contador_de_linhas, i + 1].Value = cell;
                                        }
                                        else
                                        {
                                            worksheet1.Cells[contador_de_linhas, i + 1].Value = cell;
                                        }


                                        if (i == 9)
                                        {
                                            cell = varMovimento;
                                            if (decimal.TryParse(cell, NumberStyles.Any, new CultureInfo(Resources.StringTable.GetString292()), out decimal number_movimento))
                                            {
                                                worksheet1.Cells[contador_de_linhas, i + 1].Value = number_movimento;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Every other register type is written part by part as raw
                                        // text, with no trimming or number parsing.
                                        worksheet1.Cells[contador_de_linhas, i + 1].Value = campos[i];
                                    }
                                }
                            }

                        }

                        worksheet1.View.ZoomScale = 70;

                        // Salvar o arquivo de planilha gerado
                        package1.SaveAs(new FileInfo(nomearquivo));

                        // verificar se precisa abrir o arquivo da planilha gerado
                        if (variosarquivos_nao_abrir_planilha == Resources.StringTable.GetString16())
                        {
                            // Inicia processo do Excel
                            try
                            {
                                // Runs only for single-file imports. The path goes to
                                // Process.Start, and a failure there only shows a message, because
                                // the workbook is already saved.
                                System.Diagnostics.Process.Start(nomearquivo);
                            }
                            catch (Exception ex)
                            {
                                string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }

                    }

                }
                catch (Exception ex)
                {
                    // Reports failures in building or saving the workbook, including a bad
                    // dtfinal; in that case no file is written.
                    string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }


        }

        /// <summary>
        /// Reads rows 4 onward of the named sheet, rebuilds each row as a delimited line without
        /// the inserted columns and pads it to the stored pipe count. It then fills parts 26–27 of
        /// CachedString466 rows from sums over CachedString669 rows and appends every line to a
        /// timestamped file under local.
        /// </summary>
        public void PlanilhaSped_para_Texto(string caminho)
        {
            try
            {
                lista_Novo_sped_contribuicao.Clear();

                // Called before the rows are processed, because the padding step reads
                // ad.lista_campos_layout_efd_contribuicao.
                ad.ListarCamposLayoutEfdContribuicao();

                // importa a planilha de excel


                if (File.Exists(caminho))
                {
                    // Compared in lower case, so upper-case extensions also match; any other
                    // extension leaves the method without writing anything.
                    string nomearq = Path.GetExtension(caminho).ToLower();
                    if (nomearq == Resources.StringTable.GetString109() || nomearq == Resources.StringTable.GetString97())
                    {
                        try
                        {
                            using (ExcelPackage package = new ExcelPackage(new FileInfo(caminho)))
                            {
                                // carrega a aba da planilha

                                var ws = package.Workbook.Worksheets[Resources.StringTable.GetCachedString14891()];

                                // Checked before the writer is created, so a missing sheet leaves
                                // no output file behind.
                                if (ws == null)
                                {
                                    // Tratar erro, se o worksheet não for encontrado
                                    MessageBox.Show("Worksheet não encontrada na planilha do Excel.");
                                    return;
                                }

                                // Opened in append mode with Encoding.Default, the same encoding
                                // used to read the source text; the GetString96 timestamp in the
                                // name usually makes each run a new file.
                                using (StreamWriter streamWriter = new StreamWriter(local + Resources.StringTable.GetCachedString14893() + DateTime.Now.ToString(Resources.StringTable.GetString96()) + Resources.StringTable.GetString312(), true, Encoding.Default))
                                {
                                    // EPPlus returns a null Dimension for an empty sheet, which
                                    // throws here; the catch around the workbook reports it.
                                    int lastRow = ws.Dimension.End.Row;
                                    // Starts at row 4 to skip the header and title rows that
                                    // PlanilhaSped writes.
                                    for (int i = 4; i <= lastRow; i++)
                                    {
                                        string bloco = ws.Cells[i, 2].Value?.ToString().Trim();

                                        try
                                        {

                                            // encontra o indice da ultima celula
                                            int j = 0;
                                            // j is the last column whose displayed text is not
                                            // blank. Blank cells before it still add a separator,
                                            // and trailing blanks add nothing: with B and C filled
                                            // and D blank, j = 3, so columns A–C are appended.
                                            for (int col = ws.Dimension.Start.Column; col <= ws.Dimension.End.Column; col++)
                                                if (!string.IsNullOrWhiteSpace(ws.Cells[i, col].Text))
                                                    j = col;

                                            string texto = Resources.StringTable.GetString16();

                                            // verificar se tem o bloco C100, D100 e C500
                                            string vartemp_c100 = Resources.StringTable.GetString16();
                                            string vartemp_d100 = Resources.StringTable.GetString16();
                                            string vartemp_c500 = Resources.StringTable.GetString16();

                                            for (int k = 1; k <= j; k++)
                                            {
                                                // Column B is the same for every k, so the flags are
                                                // set on the first pass through the loop.
                                                string g = ws.Cells[i, 2].Value?.ToString().Trim();
                                                if (g == Resources.StringTable.CachedString669())
                                                {
                                                    vartemp_c100 = Resources.StringTable.GetString86();
                                                }

                                                if (g == Resources.StringTable.GetString13618())
                                                {
                                                    vartemp_d100 = Resources.StringTable.GetString86();
                                                }
                                                if (g == Resources.StringTable.GetCachedString14888())
                                                {
                                                    vartemp_c500 = Resources.StringTable.GetString86();
                                                }

                                                // The skipped columns are the slots inserted during
                                                // reading: columns 5–7 for CachedString669 rows and
                                                // column 10 for the other two types. This puts the
                                                // line back in its original field order.
                                                if (vartemp_c100 != Resources.StringTable.GetString16() || vartemp_d100 != Resources.StringTable.GetString16() || vartemp_c500 != Resources.StringTable.GetString16())
                                                {
                                                    // colunas acrescentadas na planilha não vão para o arquivo de texto
                                                    string incluir = Resources.StringTable.GetString86();
                                                    if ((k == 5 || k == 6 || k == 7) && vartemp_c100 != Resources.StringTable.GetString16())
                                                        incluir = Resources.StringTable.GetString16();
                                                    if (k == 10 && vartemp_d100 != Resources.StringTable.GetString16())
                                                        incluir = Resources.StringTable.GetString16();
                                                    if (k == 10 && vartemp_c500 != Resources.StringTable.GetString16())
                                                        incluir = Resources.StringTable.GetString16();

                                                    if (incluir == Resources.StringTable.GetString86())
                                                    {
                                                        ExcelRange celula = ws.Cells[i, k];
                                                        // A formula cell counts only when its cached value
                                                        // is a double. That value is rounded to two
                                                        // decimals, formatted with CachedString14505, and
                                                        // has its dots turned into commas.
                                                        if (!string.IsNullOrEmpty(celula.Formula))
                                                        {
                                                            if (celula.Value is double valor)
                                                                texto = texto + Math.Round(valor, 2).ToString(Resources.StringTable.CachedString14505()).Replace('.', ',') + Resources.StringTable.GetString81();
                                                        }
                                                        else
                                                        {
                                                            // A null value adds only the separator, so empty
                                                            // cells keep their place in the line.
                                                            texto = texto + celula.Value?.ToString().Trim() + Resources.StringTable.GetString81();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Rows of other types keep every column up to j,
                                                    // using the same formula and plain-value rules.
                                                    ExcelRange celula = ws.Cells[i, k];
                                                    if (!string.IsNullOrEmpty(celula.Formula))
                                                    {
                                                        if (celula.Value is double valor)
                                                            texto = texto + Math.Round(valor, 2).ToString(Resources.StringTable.CachedString14505()).Replace('.', ',') + Resources.StringTable.GetString81();
                                                    }
                                                    else
                                                    {
                                                        texto = texto + celula.Value?.ToString().Trim() + Resources.StringTable.GetString81();
                                                    }
                                                }

                                            }

                                            // Padding uses the first layout entry whose code
                                            // equals characters 1–4 of the text. For example, a
                                            // stored count of 10 and a line with 7 pipes gives 3
                                            // extra pipes; lines that already have enough are left
                                            // as they are. Text shorter than five characters makes
                                            // Substring throw, and the row catch below handles it.
                                            foreach (var item in ad.lista_campos_layout_efd_contribuicao)
                                            {
                                                if (texto.Substring(1, 4) == item.registro)
                                                {
                                                    int charCount = texto.Count(f => f == '|');
                                                    int targetPipeCount = Convert.ToInt32(item.campos);

                                                    int pipesNeeded = targetPipeCount - charCount;

                                                    if (pipesNeeded > 0)
                                                    {
                                                        texto += new string('|', pipesNeeded);
                                                    }
                                                    break;
                                                }
                                            }

                                            
                                            // A row reaches the list only if every step above
                                            // succeeded.
                                            Novo_sped_contribuicao novoSped = new Novo_sped_contribuicao();
                                            novoSped.bloco = bloco;
                                            novoSped.linha = texto;
                                            lista_Novo_sped_contribuicao.Add(novoSped);
                                        }

                                        catch (Exception ex)
                                        {
                                            // Reports a failing row and moves on to the next one;
                                            // that row is left out of the output.
                                            string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                            MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }

                                    // Groups CachedString669 lines by part 9 and sums parts 30 and
                                    // 36, after turning commas into dots and parsing with the
                                    // invariant culture; text that does not parse counts as 0. For
                                    // example, "1,5" and "2,25" under one key give 3.75. A line of
                                    // this type with fewer than 37 parts throws before any line is
                                    // written.
                                    var c190Dict = lista_Novo_sped_contribuicao
                                     .Where(r => r.linha.Split('|')[1] == Resources.StringTable.CachedString669())
                                     .GroupBy(r => r.linha.Split('|')[9])
                                     .ToDictionary(
                                         g => g.Key,
                                         g => (
                                           VL_FAT_CONV: g.Sum(r =>
                                                            double.TryParse(
                                                              r.linha.Split('|')[30].Replace(',', '.'),
                                                              NumberStyles.Any,
                                                              CultureInfo.InvariantCulture, out var d)
                                                                ? d
                                                                : 0
                                                          ),
                                           VL_BC_CONT: g.Sum(r =>
                                                            double.TryParse(
                                                              r.linha.Split('|')[36].Replace(',', '.'),
                                                              NumberStyles.Any,
                                                              CultureInfo.InvariantCulture, out var d)
                                                                ? d
                                                                : 0
                                                          )
                                         )
                                     );

                                    // Writes every row in sheet order. CachedString466 rows whose
                                    // part 9 matches a group get parts 26 and 27 replaced with the
                                    // sums formatted by CachedString447, so such a row needs at
                                    // least 28 parts.
                                    for (int k = 0; k < lista_Novo_sped_contribuicao.Count; k++)
                                    {
                                        var item = lista_Novo_sped_contribuicao[k];
                                        var parts = item.linha.Split('|');

                                        if (parts[1] == Resources.StringTable.CachedString466())
                                        {
                                            string chave = parts[9];
                                            if (c190Dict.ContainsKey(chave))
                                            {
                                                var (vl, vbc) = c190Dict[chave];
                                                parts[26] = vl .ToString(Resources.StringTable.CachedString447());
                                                parts[27] = vbc.ToString(Resources.StringTable.CachedString447());
                                                item.linha = string.Join(Resources.StringTable.GetString81(), parts);
                                                lista_Novo_sped_contribuicao[k] = item;
                                            }
                                        }

                                        streamWriter.WriteLine(item.linha);
                                    }
                                    streamWriter.Close();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                            MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// InitializeComponent never assigns components, so here only the base form's disposal does
        /// any work.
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
        /// Builds the label, path box, button and file dialog, takes their names and captions from
        /// StringTable, connects the button's Click and the form's Load, and loads the icon from
        /// the form's resources under the GetString33 key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportarPlanilha_do_SPED_contribuicao));
            this.txtImportacaoSpedFiscal = new System.Windows.Forms.TextBox();
            this.btnLocalizarSpedFiscal = new System.Windows.Forms.Button();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // txtImportacaoSpedFiscal
            // 
            this.txtImportacaoSpedFiscal.Location = new System.Drawing.Point(54, 34);
            this.txtImportacaoSpedFiscal.Name = Resources.StringTable.CachedString490();
            this.txtImportacaoSpedFiscal.Size = new System.Drawing.Size(359, 20);
            this.txtImportacaoSpedFiscal.TabIndex = 23;
            // 
            // btnLocalizarSpedFiscal
            // 
            this.btnLocalizarSpedFiscal.Location = new System.Drawing.Point(419, 34);
            this.btnLocalizarSpedFiscal.Name = Resources.StringTable.CachedString492();
            this.btnLocalizarSpedFiscal.Size = new System.Drawing.Size(75, 23);
            this.btnLocalizarSpedFiscal.TabIndex = 21;
            this.btnLocalizarSpedFiscal.Text = Resources.StringTable.CachedString493();
            this.btnLocalizarSpedFiscal.UseVisualStyleBackColor = true;
            this.btnLocalizarSpedFiscal.Click += new System.EventHandler(this.btnLocalizarSpedFiscal_Click);
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArquivo.Location = new System.Drawing.Point(1, 35);
            this.lblArquivo.Name = Resources.StringTable.GetString194();
            this.lblArquivo.Size = new System.Drawing.Size(47, 15);
            this.lblArquivo.TabIndex = 22;
            this.lblArquivo.Text = Resources.StringTable.GetString14011();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = Resources.StringTable.GetString264();
            // 
            // FrmExportarPlanilha_do_SPED_contribuicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 93);
            this.Controls.Add(this.txtImportacaoSpedFiscal);
            this.Controls.Add(this.btnLocalizarSpedFiscal);
            this.Controls.Add(this.lblArquivo);
            this.Icon = ((System.Drawing.Icon)(resourceManager.GetObject(Resources.StringTable.GetString33())));
            this.Name = Resources.StringTable.GetCachedString14894();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources.StringTable.GetCachedString14895();
            this.Load += new System.EventHandler(this.FrmExportarPlanilha_do_SPED_contribuicao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
