/*
 * Turns pipe-delimited SPED text files into Excel workbooks, one worksheet per record type. A
 * button click loads the layout list, asks a yes/no question to choose between picking one file or
 * a folder, and writes the choice into txtCaminho. Leitura_dos_arquivos then exports the single
 * file, or every matching file under the folder, through ExportarSpedFiscalParaExcel, which uses
 * the loaded layout for header rows and asks where to save each workbook. The other methods are
 * standalone helpers: one dumps the first row of each sheet of a fixed workbook to text, and two
 * pull text from PDF pages by vertical position and keep regex matches.
 */
using LorveRen.W_classes;
using OfficeOpenXml;
using PdfSharp.Pdf.IO;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace LorveRen.Integrações
{
    public class FrmEditar_Sped_Fiscal : Form
    {
        private Label label8;
        private Button btnCaminho;
        private TextBox txtCaminho;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// ExportarSpedFiscalParaExcel reads lista_Leiaute_SPED_FISCAL from this object to write
        /// header rows, so it must be filled before any export runs.
        /// </summary>
        private Leitura_de_leiute_SPED leituraLeiaute = new Leitura_de_leiute_SPED();
        private System.ComponentModel.IContainer components = null;

        public FrmEditar_Sped_Fiscal()
        {
            InitializeComponent();
        }

        private void FrmEditar_Sped_Fiscal_Load(object sender, EventArgs e)
        {
        }

        private void btnCaminho_Click(object sender, EventArgs e)
        {
            // Runs first on every click, before any path is chosen, so the layout list is ready
            // when the export starts.
            this.leituraLeiaute.Leitura();
            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The box is reset to the value returned by coi.cpt.E() and the chosen path is
                // appended; that same value is what the check below treats as "nothing chosen".
                this.txtCaminho.Text = coi.cpt.E();
                this.openFileDialog1.Multiselect = false;
                this.openFileDialog1.Title = coi.cpt.cfA();
                this.openFileDialog1.Filter = coi.cpt.DN();
                this.openFileDialog1.CheckFileExists = true;
                this.openFileDialog1.CheckPathExists = true;
                this.openFileDialog1.FilterIndex = 2;
                this.openFileDialog1.RestoreDirectory = true;
                this.openFileDialog1.ReadOnlyChecked = true;
                this.openFileDialog1.ShowReadOnly = true;
                DialogResult dialogResult = this.openFileDialog1.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // Multiselect is off, so this appends at most one name.
                    foreach (string arquivo in this.openFileDialog1.FileNames)
                    {
                        this.txtCaminho.Text += arquivo;
                    }
                }
            }
            else
            {
                this.txtCaminho.Text = coi.cpt.E();
                DialogResult dialogResult2 = this.folderBrowserDialog1.ShowDialog();
                if (dialogResult2 == DialogResult.OK)
                {
                    this.txtCaminho.Text += this.folderBrowserDialog1.SelectedPath;
                }
            }
            // Only starts reading when a dialog added a path; cancelling either dialog leaves the
            // reset value and nothing happens.
            if (this.txtCaminho.Text != coi.cpt.E())
            {
                this.Leitura_dos_arquivos();
            }
        }

        /// <summary>
        /// Each call to ExportarSpedFiscalParaExcel opens its own save dialog, so a folder with
        /// three matching files prompts three times while the info form stays open.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            FrmInformacoes frmInformacoes = new FrmInformacoes();
            frmInformacoes.MdiParent = base.MdiParent;
            frmInformacoes.Show();
            string caminho = this.txtCaminho.Text;
            if (Directory.Exists(caminho))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(caminho);
                // Searches subfolders too, with the file pattern from coi.cpt.CF().
                FileInfo[] files = directoryInfo.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                foreach (FileInfo fileInfo in files)
                {
                    this.ExportarSpedFiscalParaExcel(fileInfo.FullName);
                }
            }
            else if (File.Exists(caminho))
            {
                this.ExportarSpedFiscalParaExcel(caminho);
            }
            frmInformacoes.Close();
        }

        /// <summary>
        /// Reads and writes fixed paths; for each sheet it writes the name wrapped in the separator
        /// from coi.cpt.ai(), then the row-1 cells, then a blank line.
        /// </summary>
        public void LerPlanilhaExcel()
        {
            string caminhoPlanilha = coi.cpt.cfa();
            string caminhoSaida = coi.cpt.cfB();
            using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(caminhoPlanilha)))
            {
                using (StreamWriter streamWriter = new StreamWriter(caminhoSaida))
                {
                    foreach (ExcelWorksheet excelWorksheet in excelPackage.Workbook.Worksheets)
                    {
                        streamWriter.Write(coi.cpt.ai() + excelWorksheet.Name + coi.cpt.ai());
                        // Dimension is null for a sheet with no used cells; such sheets get the
                        // fixed line from cfb() instead of a header.
                        if (excelWorksheet.Dimension != null)
                        {
                            for (int i = 1; i <= excelWorksheet.Dimension.End.Column; i++)
                            {
                                string textoCelula = excelWorksheet.Cells[1, i].Text;
                                // Separator goes before every cell except the first, so four cells
                                // produce three separators.
                                if (i > 1)
                                {
                                    streamWriter.Write(coi.cpt.ai());
                                }
                                streamWriter.Write(textoCelula);
                            }
                            streamWriter.WriteLine();
                        }
                        else
                        {
                            streamWriter.WriteLine(coi.cpt.cfb());
                        }
                        streamWriter.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// Output file name is prefix, timestamp and suffix. Lines are tested against two patterns:
        /// a line-start match begins a new output line with the matched text, and a value match
        /// appends the second space-separated token of the matched text. A line matching both
        /// writes the start first.
        /// </summary>
        public void Teste(string caminhoPdf)
        {
            string caminhoSaida = coi.cpt.cfC() + DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.CM();
            PdfSharp.Pdf.PdfDocument pdfDocument = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            Console.WriteLine(string.Format(coi.cpt.cfc(), pdfDocument.PageCount));
            StringBuilder stringBuilder = new StringBuilder();
            using (UglyToad.PdfPig.PdfDocument pdfDocument2 = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            {
                foreach (Page page in pdfDocument2.GetPages())
                {
                    stringBuilder.AppendLine(MontarTextoDaPagina(page));
                }
            }
            string padraoInicioLinha = coi.cpt.cfD();
            using (StreamWriter streamWriter = new StreamWriter(caminhoSaida))
            {
                string padraoValor = coi.cpt.cfd();
                string inicioLinha = coi.cpt.E();
                string linhaIniciada = coi.cpt.E();
                foreach (string linha in stringBuilder.ToString().Split(new string[]
                {
                    coi.cpt.ccO(),
                    coi.cpt.Cuj()
                }, StringSplitOptions.None))
                {
                    Match match = Regex.Match(linha.Trim(), padraoValor);
                    Match match2 = Regex.Match(linha.Trim(), padraoInicioLinha);
                    if (match2.Success)
                    {
                        // linhaIniciada holds the reset value until the first start match, so the
                        // newline is written only before the second and later starts, never at the
                        // top of the file.
                        if (linhaIniciada != coi.cpt.E())
                        {
                            streamWriter.WriteLine();
                        }
                        linhaIniciada = coi.cpt.CP();
                        inicioLinha = match2.Value;
                        streamWriter.Write(inicioLinha + coi.cpt.ai());
                    }
                    if (match.Success)
                    {
                        string[] partes = match.Value.Split(new char[]
                        {
                            ' '
                        });
                        streamWriter.Write(partes[1] + coi.cpt.ai());
                    }
                }
            }
        }

        /// <summary>
        /// Words are taken in the order PdfPig returns them; a new line starts whenever a word's
        /// bottom edge differs from the previous word's by more than 5 units. With bottoms 700, 698
        /// and 680, the first two share a line (difference 2) and the third starts a new one
        /// (difference 18). fundoAnterior starts at MaxValue, so the first word also gets a line
        /// break before it.
        /// </summary>
        private static string MontarTextoDaPagina(Page pagina)
        {
            StringBuilder stringBuilder = new StringBuilder();
            double fundoAnterior = double.MaxValue;
            foreach (Word word in pagina.GetWords())
            {
                double bottom = word.BoundingBox.Bottom;
                if (Math.Abs(fundoAnterior - bottom) > 5.0)
                {
                    stringBuilder.AppendLine();
                }
                stringBuilder.Append(word.Text + coi.cpt.aD());
                fundoAnterior = bottom;
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The whole file is loaded into one in-memory package before the save dialog appears; the
        /// package is written only if a destination is chosen.
        /// </summary>
        public void ExportarSpedFiscalParaExcel(string caminho)
        {
            using (ExcelPackage excelPackage = new ExcelPackage())
            {
                using (StreamReader streamReader = new StreamReader(caminho, Encoding.Default))
                {
                    string linha;
                    DateTime now = DateTime.Now;
                    while ((linha = streamReader.ReadLine()) != null)
                    {
                        // Stops reading at the first empty line or the first line not starting
                        // with the separator, so everything after it is ignored.
                        if (linha.Length == 0 || linha.Substring(0, 1) != coi.cpt.ai())
                        {
                            break;
                        }
                        string[] campos = linha.Split(new char[]
                        {
                            '|'
                        });
                        // Fewer than four parts means the line is skipped: "|A|" splits into three
                        // parts, while "|0000|x|" splits into four ("", "0000", "x", "").
                        if (campos.Length >= 4)
                        {
                            // Each line begins with the pipe, so campos[0] is empty and campos[1] is
                            // the record type, which names the sheet.
                            string registro = campos[1];
                            ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets[registro];
                            // A sheet is created on the first line of a record type, and the
                            // header is written only at that moment; later lines of the same type
                            // reuse the sheet.
                            if (excelWorksheet == null)
                            {
                                excelWorksheet = excelPackage.Workbook.Worksheets.Add(registro);
                                foreach (Leitura_de_leiute_SPED.Leiaute_SPED_FISCAL leiaute_SPED_FISCAL in this.leituraLeiaute.lista_Leiaute_SPED_FISCAL)
                                {
                                    if (leiaute_SPED_FISCAL.registro.Replace(coi.cpt.cfE(), coi.cpt.E()).Replace(coi.cpt.It(), coi.cpt.E()) == registro)
                                    {
                                        // The first matching layout entry lands on row 1; any
                                        // further entries with the same record append rows below
                                        // it.
                                        int rowNum = excelWorksheet.Dimension == null ? 1 : (excelWorksheet.Dimension.End.Row + 1);
                                        string[] camposCabecalho = leiaute_SPED_FISCAL.linha.Split(new char[]
                                        {
                                            '|'
                                        });
                                        // Header part j goes to column j+1, the same column that
                                        // data part j uses below, so column 1 of the header stays
                                        // empty, matching the empty leading data part.
                                        for (int j = 1; j < camposCabecalho.Length; j++)
                                        {
                                            excelWorksheet.Cells[rowNum, j + 1].Value = camposCabecalho[j];
                                            excelWorksheet.Cells[rowNum, j + 1].Style.Font.Bold = true;
                                        }
                                        // The last header column is camposCabecalho.Length, for
                                        // example five parts end at column 5, which is "E".
                                        // Freezing at row 2 keeps row 1 visible while scrolling.
                                        string address = this.NumeroParaColuna(camposCabecalho.Length);
                                        excelWorksheet.View.FreezePanes(2, 1);
                                        excelWorksheet.Cells[coi.cpt.cfe() + address + coi.cpt.at()].AutoFilter = true;
                                    }
                                }
                            }
                            // With no header (no layout match), data still starts at row 2,
                            // leaving row 1 blank; otherwise it goes below the last used row.
                            int linhaDados = (excelWorksheet.Dimension == null) ? 2 : (excelWorksheet.Dimension.End.Row + 1);
                            // Every part is written as text, including the empty leading part into
                            // column 1.
                            for (int k = 0; k < campos.Length; k++)
                            {
                                excelWorksheet.Cells[linhaDados, k + 1].Value = campos[k];
                            }
                        }
                    }
                }
                string caminhoDestino = coi.cpt.E();
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = coi.cpt.cfF();
                    saveFileDialog.FileName = coi.cpt.cff() + DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.aR();
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        caminhoDestino = saveFileDialog.FileName;
                    }
                }
                // A cancelled save dialog leaves the reset value, and the built workbook is
                // discarded.
                if (caminhoDestino != coi.cpt.E())
                {
                    try
                    {
                        string pattern = coi.cpt.ar();
                        Regex regex = new Regex(pattern);
                        // Every occurrence of the aR() and aS() strings is removed from the chosen
                        // path, then aR() is appended once at the end.
                        string path = caminhoDestino.Replace(coi.cpt.aR(), coi.cpt.E()).Replace(coi.cpt.aS(), coi.cpt.E()) + coi.cpt.aR();
                        FileInfo newFile = new FileInfo(path);
                        excelPackage.SaveAs(newFile);
                    }
                    catch (Exception ex)
                    {
                        string mensagem = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                        MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26. For 28: 27 gives 'B'
        /// and leaves 1; then 0 gives 'A', so the result is "AB". For 26 the result is "Z", and
        /// zero or a negative number returns the empty string.
        /// </summary>
        public string NumeroParaColuna(int numero)
        {
            string letras = string.Empty;
            while (numero > 0)
            {
                numero--;
                letras = ((char)(65 + numero % 26)).ToString() + letras;
                numero /= 26;
            }
            return letras;
        }

        /// <summary>
        /// Uses the same page grouping and value pattern as Teste, but writes each value on its own
        /// line, followed by the separator, with no line-start handling.
        /// </summary>
        public void PDF_manual_do_cte(string caminhoPdf)
        {
            string caminhoSaida = coi.cpt.cfC() + DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.CM();
            PdfSharp.Pdf.PdfDocument pdfDocument = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            StringBuilder stringBuilder = new StringBuilder();
            using (UglyToad.PdfPig.PdfDocument pdfDocument2 = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            {
                foreach (Page page in pdfDocument2.GetPages())
                {
                    stringBuilder.AppendLine(MontarTextoDaPaginaCte(page));
                }
            }
            using (StreamWriter streamWriter = new StreamWriter(caminhoSaida))
            {
                string padrao = coi.cpt.cfd();
                foreach (string linha in stringBuilder.ToString().Split(new string[]
                {
                    coi.cpt.ccO(),
                    coi.cpt.Cuj()
                }, StringSplitOptions.None))
                {
                    Match match = Regex.Match(linha.Trim(), padrao);
                    if (match.Success)
                    {
                        string[] partes = match.Value.Split(new char[]
                        {
                            ' '
                        });
                        streamWriter.Write(partes[1] + coi.cpt.ai());
                        streamWriter.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// Same grouping rule as MontarTextoDaPagina; the two are separate copies, so a change to
        /// one does not affect the other.
        /// </summary>
        private static string MontarTextoDaPaginaCte(Page pagina)
        {
            StringBuilder stringBuilder = new StringBuilder();
            double fundoAnterior = double.MaxValue;
            foreach (Word word in pagina.GetWords())
            {
                double bottom = word.BoundingBox.Bottom;
                if (Math.Abs(fundoAnterior - bottom) > 5.0)
                {
                    stringBuilder.AppendLine();
                }
                stringBuilder.Append(word.Text + coi.cpt.aD());
                fundoAnterior = bottom;
            }
            return stringBuilder.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the button click to btnCaminho_Click, which starts the whole read-and-export flow;
        /// the Load handler is empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditar_Sped_Fiscal));
            this.label8 = new Label();
            this.btnCaminho = new Button();
            this.txtCaminho = new TextBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(42, 23);
            this.label8.Name = coi.cpt.Bs();
            this.label8.Size = new System.Drawing.Size(60, 15);
            this.label8.TabIndex = 179;
            this.label8.Text = coi.cpt.cfG();
            // 
            // btnCaminho
            // 
            this.btnCaminho.Location = new System.Drawing.Point(493, 20);
            this.btnCaminho.Name = coi.cpt.cax();
            this.btnCaminho.Size = new System.Drawing.Size(75, 23);
            this.btnCaminho.TabIndex = 178;
            this.btnCaminho.Text = coi.cpt.du();
            this.btnCaminho.UseVisualStyleBackColor = true;
            this.btnCaminho.Click += new EventHandler(this.btnCaminho_Click);
            // 
            // txtCaminho
            // 
            this.txtCaminho.Location = new System.Drawing.Point(108, 21);
            this.txtCaminho.Name = coi.cpt.cdY();
            this.txtCaminho.Size = new System.Drawing.Size(379, 20);
            this.txtCaminho.TabIndex = 180;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = coi.cpt.dV();
            // 
            // FrmEditar_Sped_Fiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 146);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnCaminho);
            this.Controls.Add(this.txtCaminho);
            this.Icon = (System.Drawing.Icon)resources.GetObject(coi.cpt.M());
            this.MaximizeBox = false;
            this.Name = coi.cpt.cfg();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = coi.cpt.cm();
            this.Load += new EventHandler(this.FrmEditar_Sped_Fiscal_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
