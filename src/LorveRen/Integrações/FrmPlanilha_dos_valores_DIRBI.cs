/*
 * Builds a spreadsheet of adjustment values from pipe-delimited tax text files that the user
 * picks, either one file or every matching file under a folder. The toolbar button leads to
 * Leitura_dos_arquivos. It loads the external lookup tables, clears lista_relatorio_DIRBI, keeps
 * only the files that Verificar_sped_fiscal accepts and passes each one to Relatorio_DIRBI.
 * Relatorio_DIRBI appends one relatorio_DIRBI for each adjustment record whose code has a
 * description in those tables, with PIS and COFINS amounts worked out from its value. Relatorio
 * then writes the whole list to a timestamped workbook under the folder resolved at form load and
 * tries to open it.
 */
using BarcodeLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Integrações
{
    public class FrmPlanilha_dos_valores_DIRBI : Form
    {
        /// <summary>
        /// Set only when a single file is picked; the folder branch leaves it unchanged.
        /// </summary>
        public String caminho_sped_fiscal_atual = coi.cpt.E();
        /// <summary>
        /// Output folder for the workbook; the Load handler replaces it with ResolveDataPath, and
        /// Relatorio prefixes the output name with it.
        /// </summary>
        public String local = coi.cpt.E();
        /// <summary>
        /// Shared lookup tables; Relatorio_DIRBI searches its lista_leitura_tabelas_externas for
        /// adjustment descriptions, so it must be loaded before any file is parsed.
        /// </summary>
        Leitura_de_tabelas_externas_sped tabelas_externas = new Leitura_de_tabelas_externas_sped();
        private GroupBox grpCaminho;
        private ToolStrip tsSelecionar;
        private ToolStripButton btnSelecionar;
        private Label lblCaminho;
        private TextBox txtCaminho;
        private OpenFileDialog ofdSpedFiscal;
        private FolderBrowserDialog fbdPasta;
        private IContainer components = null;
        /// <summary>
        /// Collects rows from every file of one selection; Relatorio writes it out in insertion
        /// order.
        /// </summary>
        public List<relatorio_DIRBI> lista_relatorio_DIRBI = new List<relatorio_DIRBI>();
        /// <summary>
        /// Six rows of header text and column width. The width is parsed with Convert.ToInt32, and
        /// the row order must match the six cells Relatorio writes per item: code, CST, value,
        /// description, COFINS, PIS.
        /// </summary>
        string[,] colunas_DIRBI = new string[,]
            {
                {coi.cpt.bu(), coi.cpt.CSa()},
                {coi.cpt.jm(), coi.cpt.CSa()},
                {coi.cpt.Fq(), coi.cpt.Fo()},
                {coi.cpt.ka(), coi.cpt.civ()},
                {coi.cpt.cAp(), coi.cpt.CSD()},
                {coi.cpt.chi(), coi.cpt.CSD()}
            };
        /// <summary>
        /// Only builds the controls; the output folder is set later by the Load handler.
        /// </summary>
        public FrmPlanilha_dos_valores_DIRBI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wired to Load in InitializeComponent; it must run before Relatorio so that the output
        /// name starts with the data folder.
        /// </summary>
        private void FrmEnvio_em_lote_de_nota_interna_fiscal_eletronica_Load(Object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer vj = new App.Resources.WorkspaceInitializer();
            local = vj.ResolveDataPath();
        }
        /// <summary>
        /// Answering Yes picks one file; No picks a folder whose files are then read recursively.
        /// </summary>
        private void Selecionar_caminho_do_sped_fiscal(Object sender, EventArgs e)
        {
            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // With Multiselect off, FileNames holds one entry, so the loop below sets the path
                // once.
                ofdSpedFiscal.Multiselect = false;
                ofdSpedFiscal.Title = coi.cpt.CvQ();
                ofdSpedFiscal.CheckFileExists = true;
                ofdSpedFiscal.CheckPathExists = true;
                ofdSpedFiscal.Filter = coi.cpt.Cvq();
                ofdSpedFiscal.FilterIndex = 1;
                ofdSpedFiscal.RestoreDirectory = true;
                ofdSpedFiscal.ReadOnlyChecked = true;
                ofdSpedFiscal.ShowReadOnly = true;

                DialogResult user = ofdSpedFiscal.ShowDialog();
                if (user == DialogResult.OK)
                {
                    foreach (String arq in ofdSpedFiscal.FileNames)
                    {
                        txtCaminho.Text = arq;
                        caminho_sped_fiscal_atual = txtCaminho.Text;
                    }

                    // Reading happens only after a file is confirmed; cancelling the file dialog
                    // ends the handler with nothing read.
                    Leitura_dos_arquivos();
                }
            }
            else
            {
                // Reset first so that the chosen folder is not appended to an older path.
                txtCaminho.Text = coi.cpt.E();
                DialogResult user = fbdPasta.ShowDialog();
                if (user == DialogResult.OK)
                {
                    txtCaminho.Text += fbdPasta.SelectedPath;
                }
                // Runs even when the folder dialog is cancelled, and then reads using the path
                // text left by the reset.
                Leitura_dos_arquivos();
            }


            lblCaminho.Focus();
        }
        /// <summary>
        /// Drives one run. It shows a progress window under the same MDI parent, reloads the lookup
        /// tables, clears earlier results and collects rows from each accepted file, then calls
        /// Relatorio. A selection with no accepted files still produces a workbook holding only
        /// headers.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            FrmInformacoes info = new FrmInformacoes();
            info.MdiParent = this.MdiParent;
            info.Show();

            tabelas_externas.Leitura_TabelasExternasSped();

            lista_relatorio_DIRBI.Clear();

            String caminho = txtCaminho.Text;


            if (Directory.Exists(caminho))
            {
                DirectoryInfo pasta = new DirectoryInfo(caminho);
                // The Extension comparison below filters these matches again; string == is
                // case-sensitive, so an extension that differs only in case is skipped.
                FileInfo[] Arquivos = pasta.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);

                foreach (FileInfo arq in Arquivos)
                {
                    if (arq.Extension == coi.cpt.CM())
                    {
                        // Only files that reach the accepted state are parsed; other files under
                        // the folder are ignored without notice.
                        if(Verificar_sped_fiscal(arq.FullName) == coi.cpt.CVD())
                        {
                            Relatorio_DIRBI(arq.FullName);
                        }                       
                    }
                }

            }
            else if (File.Exists(caminho))
            {
                if (Verificar_sped_fiscal(caminho) == coi.cpt.CVD())
                {
                    Relatorio_DIRBI(caminho);
                }                
            }
            // The progress window closes only after the workbook step returns.
            Relatorio();
            info.Close();

        }
        /// <summary>
        /// Classifies a file by its first six lines. A line longer than 123 characters starting
        /// with a two-character marker sets one state. A six-character prefix sets an intermediate
        /// state, and a further six-character prefix seen while that state holds gives the accepted
        /// state. A later matching line can replace the result, so the last match among the six
        /// lines wins. A missing file returns the initial value.
        /// </summary>
        private String Verificar_sped_fiscal(String caminho)
        {
            String sped_fiscal = coi.cpt.E();

            if (File.Exists(caminho))
            {
                using (StreamReader reader = new StreamReader(caminho))
                {
                    String Linha;
                    int cont_linha = 0;
                    while ((Linha = reader.ReadLine()) != null)
                    {
                        cont_linha++;
                        // The length checks keep Substring from throwing on short lines.
                        if (Linha.Length > 123)
                        {
                            if (Linha.Substring(0, 2) == coi.cpt.jN())
                            {
                                sped_fiscal = coi.cpt.CVa();
                            }
                        }

                        if (Linha.Length > 6)
                        {
                            if (Linha.Substring(0, 6) == coi.cpt.CVC())
                            {
                                sped_fiscal = coi.cpt.EO();
                            }
                        }

                        // The accepting prefix counts only while the intermediate state is set.
                        if (sped_fiscal == coi.cpt.EO())
                        {
                            if (Linha.Length > 6)
                            {
                                if (Linha.Substring(0, 6) == coi.cpt.CVc())
                                {
                                    sped_fiscal = coi.cpt.CVD();
                                }
                            }
                        }


                        // The loop stops after the sixth line is processed, so markers further
                        // down are never seen.
                        if (cont_linha > 5)
                        {
                            break;
                        }
                    }
                }
            }

            return sped_fiscal;
        }
        /// <summary>
        /// Results are appended to lista_relatorio_DIRBI, which Leitura_dos_arquivos clears before
        /// each selection. Every file read in that selection ends up in the next spreadsheet.
        /// </summary>
        public void Relatorio_DIRBI(String caminho)
        {
            // Reloads the lookup tables for each file, on top of the load in Leitura_dos_arquivos.
            tabelas_externas.Leitura_TabelasExternasSped();

            // Header and CST values carry forward: each adjustment line uses the latest header and
            // CST seen before it in this file, and before any they keep these initial values.
            String data_inicial = coi.cpt.E();
            String data_final = coi.cpt.E();
            String empresa = coi.cpt.E();
            String cnpj = coi.cpt.E();
            String cst = coi.cpt.E();

            DirectoryInfo pastaDelecao = new DirectoryInfo(caminho);
            String caminho_sem_arquivo = pastaDelecao.FullName.Replace(pastaDelecao.Name, coi.cpt.E());

            String arquivoParaLer = caminho;

            if (System.IO.File.Exists(arquivoParaLer))
            {
                using (System.IO.StreamReader leitor = new System.IO.StreamReader(arquivoParaLer))
                {
                    String linhaComDados;

                    while ((linhaComDados = leitor.ReadLine()) != null)
                    {
                        // Any exception on a line, such as a missing field or an unparsable date
                        // or number, skips the rest of that line without notice, and reading
                        // continues.
                        try
                        {
                            // The record name is taken from partes[1], and its fields follow from
                            // partes[2].
                            String[] partes = linhaComDados.Split('|');
                            if (partes.Length >= 4)
                            {
                                String REG = partes[1];
                                if (REG.Length >= 4)
                                {
                                    if (REG == coi.cpt.dd())
                                    {
                                        // If ParseExact throws, data_inicial keeps the raw field
                                        // text and the rest of the header fields are not updated
                                        // from this line.
                                        data_inicial = partes[6];
                                        data_inicial = DateTime.ParseExact(data_inicial, coi.cpt.Fs(), null).ToString(coi.cpt.aC());

                                        data_final = partes[7];
                                        data_final = DateTime.ParseExact(data_final, coi.cpt.Fs(), null).ToString(coi.cpt.aC());

                                        empresa = partes[8].ToUpper();
                                        // The field is converted to a number so that the format
                                        // string can lay out its digits; a non-numeric value
                                        // aborts the line.
                                        Decimal cnpj_Decimal = Convert.ToDecimal(partes[9]);
                                        if (partes[7] != coi.cpt.E())
                                        {
                                            cnpj = cnpj_Decimal.ToString(coi.cpt.ciW());
                                        }

                                    }

                                    if (REG == coi.cpt.ciw())
                                    {
                                        // Kept until the next record of this type, so later
                                        // adjustment lines reuse it.
                                        cst = partes[2];
                                    }

                                    if (REG == coi.cpt.ciX())
                                    {
                                        String desc_ajus = coi.cpt.E();

                                        // Linear search; the first entry with the matching table
                                        // name and code wins.
                                        foreach (Leitura_de_tabelas_externas_sped.leitura_tabelas_externas X in tabelas_externas.lista_leitura_tabelas_externas)
                                        {
                                            if (X.Nome_tabela == coi.cpt.cix())
                                            {
                                                if (X.COD_AJUR == partes[2])
                                                {
                                                    desc_ajus = X.DESC_AJUR;
                                                    break;
                                                }
                                            }
                                        }

                                        // Codes with no description in the tables produce no row.
                                        if(desc_ajus != coi.cpt.E())
                                        {
                                            relatorio_DIRBI DIRBI = new relatorio_DIRBI();
                                            DIRBI.cnpj = cnpj;
                                            DIRBI.nome = empresa;
                                            DIRBI.periodo = data_inicial + coi.cpt.ciY() + data_final;
                                            DIRBI.codigo = partes[2];
                                            DIRBI.CST = cst;
                                            DIRBI.valor = Convert.ToDouble(partes[3]);
                                            DIRBI.descricao = desc_ajus;
                                            // Fixed rates: a valor of 1000 gives COFINS 1000 * 7.6
                                            // / 100 = 76 and PIS 1000 * 1.65 / 100 = 16.5.
                                            DIRBI.valor_cofins = DIRBI.valor * 7.6 / 100;
                                            DIRBI.valor_pis = DIRBI.valor * 1.65 / 100;

                                            lista_relatorio_DIRBI.Add(DIRBI);
                                        }


                                        

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a zero-based index into column letters in bijective base 26. 0 gives A and 25
        /// gives Z. 26 gives AA: 26 % 26 = 0 gives A, then 26 / 26 - 1 = 0 gives A again. 702 gives
        /// AAA. A negative index returns the initial value.
        /// </summary>
        String GetExcelColumnName(int indice)
        {
            String columnName = coi.cpt.E();
            while (indice >= 0)
            {
                columnName = ((char)(indice % 26 + 'A')).ToString() + columnName;
                indice = (indice / 26) - 1;
            }
            return columnName;
        }
        /// <summary>
        /// Writes lista_relatorio_DIRBI to a new one-sheet workbook named with the current time,
        /// then tries to open it. Any failure before saving shows the message and stack trace, and
        /// no file is written.
        /// </summary>
        public void Relatorio()
        {
            String saidanome = local +  coi.cpt.ciy() + DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.aR();
            if (saidanome != coi.cpt.E())
            {
                try
                {
                    String PADRÃOCARACTERES = coi.cpt.ar();
                    Regex REGEXCARACTERES = new Regex(PADRÃOCARACTERES);
                    // Removes every occurrence of the aR and aS values from the whole path, then
                    // appends aR once, so that value appears only at the end.
                    String Arquivoresultado =
                    saidanome.Replace(coi.cpt.aR(), coi.cpt.E()).Replace(coi.cpt.aS(), coi.cpt.E()) + coi.cpt.aR();

                    int linhasaida = 0;
                    using (ExcelPackage xlPackage = new ExcelPackage())
                    {
                        var worksheet = xlPackage.Workbook.Worksheets.Add(coi.cpt.cP());

                        worksheet.Cells[coi.cpt.FY()].Value = coi.cpt.ciZ();
                        worksheet.Cells[coi.cpt.FY()].Style.Font.Bold = true;

                        worksheet.Cells[coi.cpt.jr()].Value = coi.cpt.jS();
                        worksheet.Cells[coi.cpt.jr()].Style.Font.Bold = true;

                        // Freezes rows 1 to 3 and no columns, so the title and header rows stay
                        // visible above the data.
                        worksheet.View.FreezePanes(4, 1);
                        worksheet.Cells[coi.cpt.js()].AutoFilter = true;

                        int indice_coluna = 0;
                        String col_nome = coi.cpt.E();
                        int largura_coluna = 0;
                        for (int icol = 0; icol < colunas_DIRBI.GetLength(0); icol++)
                        {
                            col_nome = colunas_DIRBI[icol, 0];
                            // A width that is not an integer throws here, and the outer catch
                            // stops the whole report.
                            largura_coluna = Convert.ToInt32(colunas_DIRBI[icol, 1]);
                            String colunaLetra = GetExcelColumnName(indice_coluna);

                            worksheet.Cells[colunaLetra + coi.cpt.fJ()].Value = col_nome;
                            worksheet.Cells[colunaLetra + coi.cpt.fJ()].Style.Font.Bold = true;
                            worksheet.Column(indice_coluna + 1).Width = largura_coluna;

                            indice_coluna++;
                        }

                        // Data rows start right below the frozen rows.
                        linhasaida = 4;

                        List<String> TODAS_COLUNAS = new List<String>();
                        // Precomputes 500 column names, A through SF; each item uses only the
                        // first six.
                        for(int contaGERAL = 0; contaGERAL < 500; contaGERAL++)
                        {
                            TODAS_COLUNAS.Add(GetExcelColumnName(contaGERAL));
                        }
                        foreach (relatorio_DIRBI item in lista_relatorio_DIRBI)
                        {
                            // A failure on one item shows an error and moves on. linhasaida is not
                            // advanced, so the next item overwrites the partly filled row.
                            try
                            {
                                int controle_coluna = 0;

                                worksheet.Cells[TODAS_COLUNAS[controle_coluna++] + linhasaida.ToString()].Value = item.codigo;

                                worksheet.Cells[TODAS_COLUNAS[controle_coluna++] + linhasaida.ToString()].Value = item.CST;
                                // The number format is set on the cell before its value;
                                // controle_coluna advances only on the value write.
                                worksheet.Cells[TODAS_COLUNAS[controle_coluna] + linhasaida.ToString()].Style.Numberformat.Format = coi.cpt.CVF();
                                worksheet.Cells[TODAS_COLUNAS[controle_coluna++] + linhasaida.ToString()].Value = item.valor;

                                worksheet.Cells[TODAS_COLUNAS[controle_coluna++] + linhasaida.ToString()].Value = item.descricao;
                                worksheet.Cells[TODAS_COLUNAS[controle_coluna] + linhasaida.ToString()].Style.Numberformat.Format = coi.cpt.CVF();
                                worksheet.Cells[TODAS_COLUNAS[controle_coluna++] + linhasaida.ToString()].Value = item.valor_cofins;
                                worksheet.Cells[TODAS_COLUNAS[controle_coluna] + linhasaida.ToString()].Style.Numberformat.Format = coi.cpt.CVF();
                                worksheet.Cells[TODAS_COLUNAS[controle_coluna++] + linhasaida.ToString()].Value = item.valor_pis;
                           


                                linhasaida++;
                            }
                            catch (Exception ex)
                            {
                                String ERRO = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                                MessageBox.Show(ERRO, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Saved only after all rows are written; a save failure goes to the outer
                        // catch.
                        worksheet.View.ZoomScale = 70;
                        xlPackage.SaveAs(new System.IO.FileInfo(Arquivoresultado));

                        try
                        {
                            // A failure to open the saved file is ignored, and the file stays on
                            // disk.
                            Process.Start(Arquivoresultado);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
                catch (Exception ex)
                {
                    String ERRO = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(ERRO, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Disposes designer components only on an explicit Dispose, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the path group with the text box and the select button. It wires the button's
        /// Click to Selecionar_caminho_do_sped_fiscal and the form's Load to the handler that
        /// resolves the output folder.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPlanilha_dos_valores_DIRBI));
            grpCaminho = new GroupBox();
            tsSelecionar = new ToolStrip();
            btnSelecionar = new ToolStripButton();
            lblCaminho = new Label();
            txtCaminho = new TextBox();
            ofdSpedFiscal = new OpenFileDialog();
            fbdPasta = new FolderBrowserDialog();
            grpCaminho.SuspendLayout();
            tsSelecionar.SuspendLayout();
            this.SuspendLayout();

            grpCaminho.Controls.Add(tsSelecionar);
            grpCaminho.Controls.Add(lblCaminho);
            grpCaminho.Controls.Add(txtCaminho);
            grpCaminho.Location = new Point(12, 12);
            grpCaminho.Name = coi.cpt.Ij();
            grpCaminho.Size = new Size(810, 60);
            grpCaminho.TabIndex = 14;
            grpCaminho.TabStop = false;

            tsSelecionar.Dock = DockStyle.None;
            tsSelecionar.GripStyle = ToolStripGripStyle.Hidden;
            tsSelecionar.Items.AddRange(new ToolStripItem[] { btnSelecionar });
            tsSelecionar.Location = new Point(777, 16);
            tsSelecionar.Name = coi.cpt.he();
            tsSelecionar.Size = new Size(26, 25);
            tsSelecionar.TabIndex = 138;
            tsSelecionar.Text = coi.cpt.he();

            btnSelecionar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSelecionar.Image = (Image)resources.GetObject(coi.cpt.hF());
            btnSelecionar.ImageTransparentColor = Color.Magenta;
            btnSelecionar.Name = coi.cpt.hf();
            btnSelecionar.Size = new Size(23, 22);
            btnSelecionar.Click += new EventHandler(Selecionar_caminho_do_sped_fiscal);

            lblCaminho.AutoSize = true;
            lblCaminho.Font = new Font(coi.cpt.aw(), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCaminho.Location = new Point(6, 22);
            lblCaminho.Name = coi.cpt.BS();
            lblCaminho.Size = new Size(106, 15);
            lblCaminho.TabIndex = 14;
            lblCaminho.Text = coi.cpt.ciz();

            txtCaminho.Location = new Point(118, 19);
            txtCaminho.Name = coi.cpt.CwF();
            txtCaminho.Size = new Size(645, 20);
            txtCaminho.TabIndex = 12;

            ofdSpedFiscal.FileName = coi.cpt.dV();

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(853, 100);
            this.Controls.Add(grpCaminho);
            this.Icon = (Icon)resources.GetObject(coi.cpt.M());
            this.Name = coi.cpt.cJA();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = coi.cpt.cJa();
            this.Load += new EventHandler(FrmEnvio_em_lote_de_nota_interna_fiscal_eletronica_Load);
            grpCaminho.ResumeLayout(false);
            grpCaminho.PerformLayout();
            tsSelecionar.ResumeLayout(false);
            tsSelecionar.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One spreadsheet row. Relatorio writes codigo, CST, valor, descricao, valor_cofins and
        /// valor_pis, in the column order of colunas_DIRBI.
        /// </summary>
        public class relatorio_DIRBI
        {
            public int codigoCliente { get; set; }
            public String cnpj { get; set; }
            public String nome { get; set; }
            public String periodo { get; set; }
            public String codigo { get; set; }
            public String CST { get; set; }
            public Double valor { get; set; }
            public Double valor_cofins { get; set; }
            public Double valor_pis { get; set; }
            public String descricao { get; set; }
            public String nome_do_arquivo { get; set; }
            public DateTime data { get; set; }
        }
    }
}
