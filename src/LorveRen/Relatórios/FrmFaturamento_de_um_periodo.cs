/*
 * Builds a billing report from SPED text files: the user picks one .txt file or a folder, each
 * file's records are read into one summary per file, and the summaries are written to an Excel
 * sheet that is then opened. The load handler must run first, because it fills the add and
 * subtract CST lists from the general settings and resolves the output folder. Clicking the locate
 * button sets the path box and then calls the reader, which calls the per-file importer for each
 * file and then builds the spreadsheet. The list of summaries is shared state: it is cleared at
 * the start of each run and filled by the importer.
 */
using LorveRen.W_classes;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    public partial class FrmFaturamento_de_um_periodo : Form
    {
        /// <summary>
        /// Gives access to the general settings and to EncryptString, which is used both for the
        /// path box masking and for the row 10 cells of the sheet.
        /// </summary>
        Acesso_dados ADM = new Acesso_dados();
        /// <summary>
        /// One summary per imported file: the issuer data from the 0000 and 0005 records, the date
        /// from the 0000 record, and the net total. complemento and ie are never set by the
        /// importer, so they stay null.
        /// </summary>
        public class faturamento
        {
            public string cnpj { get; set; }
            public string nome { get; set; }
            public string endereco { get; set; }
            public string bairro { get; set; }
            public string numero { get; set; }
            public string cep { get; set; }
            public string complemento { get; set; }
            public string ie { get; set; }
            public DateTime periodo { get; set; }
            public double valor { get; set; }
        }
        /// <summary>
        /// Quoted codes that are added to the total, for example "'5102','5405'"; filled by the
        /// load handler and matched by substring search, so an empty string matches no code.
        /// </summary>
        public string formula_faturamentoSomar = "";
        /// <summary>
        /// Quoted codes whose values are subtracted from the total; the second half of the same
        /// setting.
        /// </summary>
        public string formula_faturamentoSubtrair = "";
        /// <summary>
        /// Folder where the spreadsheet is saved, resolved when the form loads.
        /// </summary>
        public string local = "";
        public List<faturamento> lista_faturamento = new List<faturamento>();
        /// <summary>
        /// Pairs of header text and column width used for row 9: index 0 gives column A "Data" with
        /// width 16, index 1 gives column B "Faturamento" with width 14.
        /// </summary>
        string[,] matriz = new string[,] { { "Data", "16" }, { "Faturamento", "14" } };
        public FrmFaturamento_de_um_periodo()
        {
            InitializeComponent();
        }
        private void FrmFaturamento_de_um_periodo_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer caminho = new App.Resources.WorkspaceInitializer();
            local = caminho.ResolveDataPath();
            // Fills ADM.lista_configuracao_gerais, which the loop below reads.
            ADM.Selecionarconfiguracao_gerais();//buscando configurações gerais
            foreach (Acesso_dados.configuracao_gerais retorno in ADM.lista_configuracao_gerais)
            {
                if (retorno.formula_faturamento != "")
                {
                    // The setting must hold exactly one '-', for example "'5102','5405'-'1202'",
                    // which gives "'5102','5405'" to add and "'1202'" to subtract. A setting with
                    // no hyphen or with extra hyphens is skipped, and the first one that splits
                    // into two parts wins. If none does, both lists stay empty and every total
                    // comes out 0.
                    string[] formulaConta = retorno.formula_faturamento.Split('-');
                    if (formulaConta.Length==2)
                    {
                        formula_faturamentoSomar = formulaConta[0];
                        formula_faturamentoSubtrair = formulaConta[1];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs one import over the path in txt_speds while an information form is shown, then
        /// builds the report only if at least one file produced a summary. That check matters
        /// because the report takes Min and Max over the list, which throw on an empty list.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            lista_faturamento.Clear();//zerando e preparando a lista para nova importação
            FrmInformacoes frm_info = new FrmInformacoes();
            frm_info.MdiParent = MdiParent;
            frm_info.Show();
            string caminho = txt_speds.Text;

            // A folder is searched recursively for *.txt. A single file is accepted only with a
            // .txt extension, in any case. Any other path, including an empty one after a
            // cancelled dialog, imports nothing and gives no report.
            if (System.IO.Directory.Exists(caminho)) // Verifica se é um diretório
            {
                DirectoryInfo raiz = new DirectoryInfo(caminho);
                FileInfo[] arquivos = raiz.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo arquivo in arquivos)
                {
                    ImportacaoSpedFiscal(arquivo.FullName); // Processa cada arquivo
                }
            }
            else if (System.IO.File.Exists(caminho) && Path.GetExtension(caminho).Equals(".txt", StringComparison.OrdinalIgnoreCase)) // Verifica se é um arquivo .txt
            {
                ImportacaoSpedFiscal(caminho); // Processa o arquivo diretamente
            }
            frm_info.Close();

            if (lista_faturamento.Count > 0)
            {
                Relatorio_excel_faturamento();
            }


            label1.Focus();
        }

        /// <summary>
        /// Reads one SPED file line by line and adds one summary to lista_faturamento if a 0000
        /// record gave a non-empty CNPJ. Any exception, such as a bad date or number, shows the
        /// message and stack trace and skips the whole file; the caller still goes on to the next
        /// file.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            // DoEvents here and inside the read loop lets the window keep painting and responding
            // to input while large files are read.
            Application.DoEvents();
            string Arquivo_txt = caminho;

            if (System.IO.File.Exists(Arquivo_txt))
            {
                try
                {
                    double soma_fatuamento = 0;
                    double soma_fatuamentosomar = 0;
                    double soma_fatuamentosubtrair = 0;
                    // Encoding.Default reads the file in the system's ANSI code page rather than
                    // UTF-8.
                    using (StreamReader arquivo = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        // Stays at the current time only when no 0000 record exists, and in that
                        // case the CNPJ is empty, so no summary is added.
                        DateTime data_fiscal = DateTime.Now;
                        string linha;
                        string nome_emitente = "";
                        string cnpj_emitente = "";
                        string endereco = "";
                        string numero = "";
                        string bairro = "";
                        string cep = "";
                        string complemento = "";
                        string ie = "";
                        while ((linha = arquivo.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            // Lines start with '|', so "|0000|...".Split('|') leaves an empty
                            // field at index 0 and the record code at index 1. Lines with fewer
                            // than four fields are ignored.
                            string[] campos = linha.Split('|');
                            if (campos.Length >= 4)
                            {
                                string registro = campos[1];
                                if (registro == "0000")
                                {
                                    // Field 4 of 0000 must be exactly eight digits, day month
                                    // year, or ParseExact throws and the file is skipped. If a
                                    // file has several 0000 records, the last one wins.
                                    data_fiscal = DateTime.ParseExact(campos[4], "ddMMyyyy", null);
                                    nome_emitente = campos[6];
                                    cnpj_emitente = campos[7];
                                }
                                if (registro == "0005")
                                {
                                    // Address record: CEP, street, number and district are taken
                                    // from fields 3, 4, 5 and 7.
                                    cep = campos[3];
                                    endereco = campos[4];
                                    numero = campos[5];
                                    bairro = campos[7];
                                }
                                if (registro == "C190")
                                {
                                    // Each C190 line contributes its field 5 value to whichever
                                    // lists contain its code wrapped in single quotes. The quotes
                                    // keep "'510'" from matching inside "'5102'".
                                    string cst = campos[3];
                                    if (cst == "5102")
                                    {
                                        if (Convert.ToDouble(campos[5]) > 200000.00)
                                        {

                                        }
                                    }
                                    if (formula_faturamentoSomar.Contains("'" + cst + "'"))
                                    {
                                        soma_fatuamentosomar += Convert.ToDouble(campos[5]);
                                    }
                                    if (formula_faturamentoSubtrair.Contains("'" + cst + "'"))
                                    {
                                        soma_fatuamentosubtrair += Convert.ToDouble(campos[5]);
                                    }
                                }
                            }
                            Application.DoEvents();
                        }

                        // Net total, for example 1500 added minus 300 subtracted gives 1200.
                        soma_fatuamento = soma_fatuamentosomar - soma_fatuamentosubtrair;
                        if (cnpj_emitente != "")
                        {
                            faturamento fat = new faturamento();
                            fat.nome = nome_emitente;
                            fat.cep = cep;
                            fat.endereco = endereco;
                            fat.bairro = bairro;
                            fat.numero = numero;
                            fat.cnpj = cnpj_emitente;
                            fat.periodo = data_fiscal;
                            fat.valor = soma_fatuamento;
                            lista_faturamento.Add(fat);
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = "Mensagem do erro: " +
                                                ex.Message + "Trace: " +
                                                ex.StackTrace;
                    MessageBox.Show(mensagem, "ELVOTIA Contador", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("O arquivo: " + Arquivo_txt + " não foi encontrado!", "ELVOTIA Contador", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Asks whether to pick a file (Yes) or a folder (No), then puts the chosen path in
        /// txt_speds and always runs the import, even when the dialog was cancelled.
        /// </summary>
        private void Bt_locSpeds_Click(object sender, EventArgs e)
        {
            // The path box is masked with asterisks whenever EncryptString("pavilion") returns
            // text other than "pavilion" itself.
            string texto_cifrado = ADM.EncryptString("pavilion");

            DialogResult myResult = MessageBox.Show("Arquivo(SIM) ou pasta(NAO)? ", "ELVOTIA Contador", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (myResult == DialogResult.Yes)
            {
                txt_speds.Text = "";
                // With Multiselect off, FileNames holds at most one name, so the loop below
                // appends a single path to the cleared box.
                openFileDialog15.Multiselect = false;
                openFileDialog15.Title = "PROCURAR SPED...";
                openFileDialog15.CheckFileExists = true;
                openFileDialog15.CheckPathExists = true;
                openFileDialog15.FilterIndex = 2;
                openFileDialog15.RestoreDirectory = true;
                openFileDialog15.ReadOnlyChecked = true;
                openFileDialog15.ShowReadOnly = true;

                DialogResult dr = openFileDialog15.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in openFileDialog15.FileNames)
                    {
                        txt_speds.Text += file;
                    }
                }
                if (texto_cifrado != "pavilion")
                {
                    txt_speds.PasswordChar = '*';
                }
            }
            else
            {
                txt_speds.Text = "";
                DialogResult result = folderBrowserDialog4.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    txt_speds.Text += folderBrowserDialog4.SelectedPath;
                }
                if (texto_cifrado != "pavilion")
                {
                    txt_speds.PasswordChar = '*';
                }
            }
            Leitura_dos_arquivos();
        }
        /// <summary>
        /// Writes lista_faturamento to a new workbook named after the current time, with the
        /// pattern yyyyMMddHHmmss, inside the folder from local, saves it and opens it with the
        /// system's default program. Failures while building or saving the workbook are shown in a
        /// message box.
        /// </summary>
        public void Relatorio_excel_faturamento()
        {
            string strcaminho = this.local + @"\Faturamentoperiodo" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            if (strcaminho != "")
            {
                try
                {

                    string pattern = "[\\~#%&*{}/:<>?|\"-/]";
                    Regex reg = new Regex(pattern);
                    // Strips any .xlsx or .xls text from the path and appends .xlsx once, so the
                    // saved name always ends in a single .xlsx.
                    string arquivoxls = strcaminho.Replace(".xlsx", "").Replace(".xls", "") + ".xlsx";
                    int linha = 0;

                    using (ExcelPackage excel = new ExcelPackage())
                    {

                        var workSheet = excel.Workbook.Worksheets.Add("Faturamento");

                        // Writes the period covered, from the earliest to the latest file date, in
                        // dd/MM/yyyy format.
                        workSheet.Cells["C1"].Value = "Desde " + lista_faturamento.Min(x => x.periodo).ToString("dd/MM/yyyy") + " à " + lista_faturamento.Max(x => x.periodo).ToString("dd/MM/yyyy");
                        workSheet.Cells["C1"].Style.Font.Bold = true;

                        workSheet.Cells["A9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["A9"].Value = "Data do faturamento";
                        workSheet.Cells["A9"].Style.Font.Bold = true;


                        workSheet.Cells["B9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["B9"].Value = "Valor faturado";
                        workSheet.Cells["B9"].Style.Font.Bold = true;

                        workSheet.Cells["C9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["C9"].Value = "Cnpj";
                        workSheet.Cells["C9"].Style.Font.Bold = true;

                        workSheet.Cells["D9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["D9"].Value = "Numero";
                        workSheet.Cells["D9"].Style.Font.Bold = true;

                        workSheet.Cells["E9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["E9"].Value = "Número";
                        workSheet.Cells["E9"].Style.Font.Bold = true;

                        workSheet.Cells["F9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["F9"].Value = "Bairro";
                        workSheet.Cells["F9"].Style.Font.Bold = true;

                        workSheet.Cells["G9"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        workSheet.Cells["G9"].Value = "Complemento";
                        workSheet.Cells["G9"].Style.Font.Bold = true;

                        // Only the first record that converts without an exception is written: its
                        // encrypted name, CNPJ, address, district, CEP, complement and IE go to
                        // row 10, and then the loop stops. The CNPJ is masked first, for example
                        // 12345678000195 becomes 12.345.678/0001-95, and a CNPJ that is not
                        // numeric throws and moves on to the next record.
                        foreach (faturamento f in lista_faturamento)
                        {
                            try
                            {
                                workSheet.Cells["H10"].Value = ADM.EncryptString(f.nome);
                                workSheet.Cells["C10"].Value = ADM.EncryptString(Convert.ToUInt64(f.cnpj).ToString(@"00\.000\.000\/0000\-00"));
                                workSheet.Cells["E10"].Value = ADM.EncryptString(f.endereco);
                                workSheet.Cells["F10"].Value = ADM.EncryptString(f.bairro);
                                workSheet.Cells["I10"].Value = ADM.EncryptString(f.cep);
                                workSheet.Cells["G10"].Value = ADM.EncryptString(f.complemento);
                                workSheet.Cells["J10"].Value = ADM.EncryptString(f.ie);
                                break;
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        // Freezes the rows above row 10, so the title and the row 9 headers stay
                        // visible while scrolling.
                        workSheet.View.FreezePanes(10, 1);
                        int col = 0;
                        string texto = "";
                        int larguracoluna = 0;
                        // Rewrites row 9 from A to Z: columns whose index has an entry in matriz
                        // get that text and width, and every other column gets empty text and
                        // width 5. This replaces the C9 to G9 header texts set above.
                        for (char letra = 'A'; letra <= 'Z'; ++letra)//excel até coluna Z
                        {
                            for (int i = 0, j = matriz.GetLength(0); i < j; i++)
                            {
                                if (col == i)
                                {
                                    texto = matriz[i, 0];
                                    larguracoluna = Convert.ToInt32(matriz[i, 1]);
                                }
                            }
                            workSheet.Cells[Convert.ToString(letra) + 9].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                            workSheet.Cells[Convert.ToString(letra) + 9].Value = texto;
                            workSheet.Cells[Convert.ToString(letra) + 9].Style.Font.Bold = true;
                            workSheet.Column(col + 1).Width = larguracoluna;
                            col += 1;
                            texto = "";
                            larguracoluna = 5;
                        }


                        // Data rows start at row 10, one row per summary, in list order.
                        linha = 10;
                        foreach (faturamento rd in lista_faturamento)
                        {
                            Application.DoEvents();
                            try
                            {
                                // Runs only once per summary: the letra++ in the cell addresses
                                // moves from A to B, so the date goes to column A and the value
                                // goes to column B with two decimals and thousands separators, and
                                // then break leaves the loop.
                                for (char letra = 'A'; letra <= 'Z'; ++letra)//excel até coluna Z
                                {
                                    workSheet.Cells[Convert.ToString(letra) + linha].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                    // In this format "yyy" still prints the full four-digit year.
                                    workSheet.Cells[letra++ + Convert.ToString(linha)].Value = rd.periodo.ToString(@"dd/MM/yyy", new CultureInfo("pt-BR"));
                                    workSheet.Cells[letra + Convert.ToString(linha)].Style.Numberformat.Format = "#,##0.00";
                                    workSheet.Cells[letra++ + Convert.ToString(linha)].Value = rd.valor;
                                    linha += 1;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Mensagem do erro: " +
                                                            ex.Message + "Trace: " +
                                                            ex.StackTrace;
                                MessageBox.Show(mensagem, "ELVOTIA Contador", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Saving uses the adjusted name; a timestamp to the second keeps runs in
                        // different seconds from overwriting each other.
                        excel.SaveAs(new FileInfo(arquivoxls));

                        try
                        {
                            System.Diagnostics.Process.Start(arquivoxls);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = "Mensagem do erro: " +
                                                ex.Message + "Trace: " +
                                                ex.StackTrace;
                    MessageBox.Show(mensagem, "ELVOTIA Contador", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
