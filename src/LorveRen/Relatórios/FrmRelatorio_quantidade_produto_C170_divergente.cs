using App.Resources;
using LorveRen.W_classes;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    public class FrmRelatorio_quantidade_produto_C170_divergente : Form
    {
        /// <summary>
        /// Holds the chosen file or folder path; listar_arquivos_sped reads its Text as the input
        /// location, so whatever is typed here decides what gets imported.
        /// </summary>
        public TextBox txt_sped;
        private System.Windows.Forms.Label label4;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripSpedpis;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Gives access to EncryptString and EncryptString_falso, and to the shared
        /// lista_Bloco0150_F participant list that ImportacaoSpedFiscal refills for each file.
        /// </summary>
        Acesso_dados cs_Acesso_dados = new Acesso_dados();

        /// <summary>
        /// Output folder for the workbook, set when the form loads; Relatorio_excel puts it in
        /// front of the generated file name.
        /// </summary>
        public string local = string.Empty;

        /// <summary>
        /// Header text and column width for each report column, in the same order that
        /// Relatorio_excel writes a row's cells from column A onward; there are 15 pairs, so
        /// columns A to O get a header and the later columns get a blank header of width 5.
        /// </summary>
        string[,] rel_excel = new string[,]
        {
            {"DATA", "12" }, {"ANO", "7"}, {"DOCUMENTO", "15"}, {"COD_ITEM", "15"},
            {"DESCRICAO", "45" }, {"CODIGO_BARRA", "20"}, {"NCM", "15"}, {"UNID", "12"},
            {"QTD", "10" }, {"QTD_0220", "11"}, {"QTD_X_FATOR", "20"}, {"PRECO_C170", "14"},
            {"PRECO_POR_ITEM", "14" }, {"CFOP", "10"}, {"CHAVE", "53"}
        };

        /// <summary>
        /// One product from a 0200 record, or one extra unit for that product from a 0220 record; a
        /// product with several units therefore appears several times with the same code, once per
        /// unit.
        /// </summary>
        public class bloco0200
        {
            private string _codigoproduto0200;
            private string _descricaoproduto0200;
            private string _codbarraproduto0200;
            private string _ncmproduto0200;
            private string _cest0200;
            private string _unidade0200;

            public string codigoproduto0200
            {
                get => _codigoproduto0200; set => _codigoproduto0200 = value;
            }

            public string descricaoproduto0200
            {
                get => _descricaoproduto0200; set => _descricaoproduto0200 = value;
            }

            public string codbarraproduto0200
            {
                get => _codbarraproduto0200; set => _codbarraproduto0200 = value;
            }

            public string ncmproduto0200
            {
                get => _ncmproduto0200; set => _ncmproduto0200= value;
            }

            public string cest0200
            {
                get => _cest0200; set => _cest0200 = value;
            }

            public string unidade0200
            {
                get => _unidade0200; set => _unidade0200 = value;
            }

            /// <summary>
            /// Conversion factor for unidade0200: 1 for the product's own 0200 unit, or the 0220
            /// factor for an alternative unit.
            /// </summary>
            private double _quantidade0220;
            public double quantidade0220
            {
                get => _quantidade0220; set => _quantidade0220 = value;
            }

            /// <summary>
            /// Set only from 0200 records; the copies created for 0220 units leave it unset.
            /// </summary>
            private string _TIPO_ITEM;
            public string TIPO_ITEM
            {
                get => _TIPO_ITEM; set => _TIPO_ITEM = value;
            }
        }

        /// <summary>
        /// One entry per C100 document read during the run; cleared at the start of each run.
        /// </summary>
        List<notas_lancadas_do_sped_fiscal> lista_notas_lancadas_do_sped_fiscal = new List<notas_lancadas_do_sped_fiscal>();
        public class notas_lancadas_do_sped_fiscal
        {
            private DateTime _Emissao;
            public DateTime Emissao
            {
                get => _Emissao; set => _Emissao = value;
            }

            private DateTime _Entrada;
            public DateTime Entrada
            {
                get => _Entrada; set => _Entrada= value;
            }

            private string _Chave;
            public string Chave
            {
                get => _Chave; set => _Chave = value;
            }

            private string _Modelo;
            public string Modelo
            {
                get => _Modelo; set => _Modelo = value;
            }

            private string _numero;
            public string numero
            {
                get => _numero; set => _numero = value;
            }

            private string _Operacao_Entrada_saida;
            public string Operacao_Entrada_saida
            {
                get => _Operacao_Entrada_saida; set => _Operacao_Entrada_saida = value;
            }

            private string _situacao;
            public string situacao
            {
                get => _situacao; set => _situacao = value;
            }
        }

        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped = new List<Historico_de_lancamentos_sped>();
        /// <summary>
        /// Holds one C170 line together with its context: company and reference month from 0000,
        /// document data from the latest C100, supplier from 0150 and description from 0200. The
        /// fields that ImportacaoSpedFiscal reads back are copied into an
        /// Inventario_movimento_mercadorias row.
        /// </summary>
        public class Historico_de_lancamentos_sped
        {
            private string _sped_para_auditar;
            public string sped_para_auditar
            {
                get => _sped_para_auditar; set => _sped_para_auditar = value;
            }

            private DateTime _referencia_mes;
            public DateTime referencia_mes
            {
                get => _referencia_mes; set => _referencia_mes= value;
            }

            private double _codigo_declarante;
            public double codigo_declarante
            {
                get => _codigo_declarante; set => _codigo_declarante = value;
            }

            private string _cnpj_declarante;
            public string cnpj_declarante
            {
                get => _cnpj_declarante; set => _cnpj_declarante = value;
            }

            private string _nome_declarante;
            public string nome_declarante
            {
                get => _nome_declarante; set => _nome_declarante = value;
            }

            private string _empresa;
            public string empresa
            {
                get => _empresa; set => _empresa = value;
            }

            private string _modelo_sped;
            public string modelo_sped
            {
                get => _modelo_sped; set => _modelo_sped = value;
            }

            private string _serie;
            public string serie
            {
                get => _serie; set => _serie= value;
            }

            private double _numero;
            public double numero
            {
                get => _numero; set => _numero = value;
            }

            private string _codigo_item;
            public string codigo_item
            {
                get => _codigo_item; set => _codigo_item = value;
            }

            private string _descricao;
            public string descricao
            {
                get => _descricao; set => _descricao = value;
            }

            private double _quantidade;
            public double quantidade
            {
                get => _quantidade; set => _quantidade = value;
            }

            private string _unidade;
            public string unidade
            {
                get => _unidade; set => _unidade = value;
            }

            private string _cfop;
            public string cfop
            {
                get => _cfop; set => _cfop = value;
            }

            private string _cst;
            public string cst
            {
                get => _cst; set => _cst = value;
            }

            private string _aliquota;
            public string aliquota
            {
                get => _aliquota; set => _aliquota = value;
            }

            private double _valor;
            public double valor
            {
                get => _valor; set => _valor = value;
            }

            private double _desconto;
            public double desconto
            {
                get => _desconto; set => _desconto = value;
            }

            private double _baseCalculo;
            public double baseCalculo
            {
                get => _baseCalculo; set => _baseCalculo = value;
            }

            private double _valor_icms;
            public double valor_icms
            {
                get => _valor_icms; set => _valor_icms = value;
            }

            private string _codigo_barra;
            public string codigo_barra
            {
                get => _codigo_barra; set => _codigo_barra = value;
            }

            private string _ncm;
            public string ncm
            {
                get => _ncm; set => _ncm = value;
            }

            private string _cest;
            public string cest
            {
                get => _cest; set => _cest = value;
            }

            private DateTime _data_entrada;
            public DateTime data_entrada
            {
                get => _data_entrada; set => _data_entrada = value;
            }

            private string _chave;
            public string chave
            {
                get => _chave; set => _chave= value;
            }

            private string _cnpj_fornecedor;
            public string cnpj_fornecedor
            {
                get => _cnpj_fornecedor; set => _cnpj_fornecedor = value;
            }

            private string _cpf_fornecedor;
            public string cpf_fornecedor
            {
                get => _cpf_fornecedor; set => _cpf_fornecedor = value;
            }

            private string _nome_fornecedor;
            public string nome_fornecedor
            {
                get => _nome_fornecedor; set => _nome_fornecedor = value;
            }

            private string _ie_fornecedor;
            public string ie_fornecedor
            {
                get => _ie_fornecedor; set => _ie_fornecedor = value;
            }

            private string _ibge_fornecedor;
            public string ibge_fornecedor
            {
                get => _ibge_fornecedor; set => _ibge_fornecedor = value;
            }

            private string _cidade;
            public string cidade
            {
                get => _cidade; set => _cidade = value;
            }
        }

        /// <summary>
        /// Report rows built from qualifying C170 lines across all files of a run; Relatorio_excel
        /// replaces it with a copy sorted by product and date.
        /// </summary>
        public List<Inventario_movimento_mercadorias> lista_Inventario_movimento_mercadorias = new List<Inventario_movimento_mercadorias>();
        /// <summary>
        /// One purchase line after unit conversion, with the fields printed in the report plus
        /// MediaDevalor, the price change that decides whether the product is shown.
        /// </summary>
        public class Inventario_movimento_mercadorias
        {
            private string _sped_para_auditar;
            public string sped_para_auditar
            {
                get => _sped_para_auditar; set => _sped_para_auditar = value;
            }

            private DateTime _data;
            public DateTime data
            {
                get => _data; set => _data = value;
            }

            private string _ano;
            public string ano
            {
                get => _ano; set => _ano = value;
            }

            /// <summary>
            /// Numeric product code; codes that are not all digits after cleaning are stored as 0,
            /// so all such products share one group in the sorting and comparison.
            /// </summary>
            private double _COD_ITEM;
            public double COD_ITEM
            {
                get => _COD_ITEM; set => _COD_ITEM= value;
            }

            private string _Descricao;
            public string Descricao
            {
                get => _Descricao; set => _Descricao = value;
            }

            private string _Cod_barra;
            public string Cod_barra
            {
                get => _Cod_barra; set => _Cod_barra = value;
            }

            private string _NCM;
            public string NCM
            {
                get => _NCM; set => _NCM = value;
            }

            /// <summary>
            /// First two digits of the NCM; stays 0 when the NCM has two or fewer characters or its
            /// first two characters are not numeric.
            /// </summary>
            private double _NCM_capitulo;
            public double NCM_capitulo
            {
                get => _NCM_capitulo; set => _NCM_capitulo = value;
            }

            private string _UNID;
            public string UNID
            {
                get => _UNID; set => _UNID = value;
            }

            private double _QTD;
            public double QTD
            {
                get => _QTD; set => _QTD = value;
            }

            private double _QTD_0220;
            public double QTD_0220
            {
                get => _QTD_0220; set => _QTD_0220 = value;
            }

            /// <summary>
            /// Quantity in the product's base unit: C170 quantity times the 0220 factor of the
            /// line's unit.
            /// </summary>
            private double _QTD_x_fator;
            public double QTD_x_fator
            {
                get => _QTD_x_fator; set => _QTD_x_fator = value;
            }

            private double _VL_UNIT;
            public double VL_UNIT
            {
                get => _VL_UNIT; set => _VL_UNIT = value;
            }

            private double _VL_ITEM;
            public double VL_ITEM
            {
                get => _VL_ITEM; set => _VL_ITEM = value;
            }

            private double _Preco_C170;
            public double Preco_C170
            {
                get => _Preco_C170; set => _Preco_C170 = value;
            }

            /// <summary>
            /// Line value divided by QTD_x_fator, rounded to 2 decimals; the unit price compared
            /// between documents.
            /// </summary>
            private double _Preco_por_item;
            public double Preco_por_item
            {
                get => _Preco_por_item; set => _Preco_por_item = value;
            }

            private double _documento;
            public double documento
            {
                get => _documento; set => _documento = value;
            }

            /// <summary>
            /// Receives the 0150 participant number, which is the CNPJ or, when that is empty, the
            /// CPF.
            /// </summary>
            private string _cpf_fornecedor;
            public string cpf_fornecedor
            {
                get => _cpf_fornecedor; set => _cpf_fornecedor = value;
            }

            private string _nome_fornecedor;
            public string nome_fornecedor
            {
                get => _nome_fornecedor; set => _nome_fornecedor = value;
            }

            private string _CFOP;
            public string CFOP
            {
                get => _CFOP; set => _CFOP = value;
            }

            /// <summary>
            /// Percentage change of Preco_por_item from the previous row of the same product; stays
            /// 0 on a product's first row.
            /// </summary>
            private double _MediaDevalor;
            public double MediaDevalor
            {
                get => _MediaDevalor; set => _MediaDevalor = value;
            }

            private string _chave;
            public string chave
            {
                get => _chave; set => _chave = value;
            }
        }

        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped_Totalizador = new List<Historico_de_lancamentos_sped>();

        /// <summary>
        /// Product codes chosen for the report; Relatorio_excel checks for an existing entry before
        /// adding, so each code appears once.
        /// </summary>
        public List<Inventario_movimento_mercadorias_media_diferente> lista_Inventario_movimento_mercadorias_media_diferente = new List<Inventario_movimento_mercadorias_media_diferente>();
        public class Inventario_movimento_mercadorias_media_diferente
        {
            private double _codigo_produto;
            public double codigo_produto
            {
                get => _codigo_produto; set => _codigo_produto = value;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public FrmRelatorio_quantidade_produto_C170_divergente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the output folder before the user can start an import.
        /// </summary>
        private void FrmRelatorio_quantidade_produto_C170_divergente_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer cs_WorkspaceInitializer = new WorkspaceInitializer();
            local = cs_WorkspaceInitializer.ResolveDataPath();
        }

        /// <summary>
        /// Asks for a file or a folder, shows the path, and starts the import when the path is not
        /// empty.
        /// </summary>
        private void btn_sped_pis_Click(object sender, EventArgs e)
        {
            // If EncryptString returns something other than its input, the path box is masked with
            // '*' in both branches below.
            string vs = cs_Acesso_dados.EncryptString("123.456.789-00");

            // In this Yes/No box, Yes opens the file picker and No opens the folder picker.
            if (MessageBox.Show("Digite 1 para selecionar arquivos ou 2 para selecionar um diretório", "Tipo de Seleção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.txt_sped.Text = string.Empty;
                // Only one file can be chosen, so the loop below appends a single name and the box
                // ends up with one path.
                this.openFileDialog1.Multiselect = false;
                this.openFileDialog1.Title = "Selecionar a Site";
                this.openFileDialog1.CheckFileExists = true;
                this.openFileDialog1.CheckPathExists = true;
                this.openFileDialog1.FilterIndex = 2;
                this.openFileDialog1.RestoreDirectory = true;
                this.openFileDialog1.ReadOnlyChecked = true;
                this.openFileDialog1.ShowReadOnly = true;
                DialogResult result = openFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // If the dialog is cancelled, the box stays empty and the check at the end
                    // skips the import.
                    foreach (string str in openFileDialog1.FileNames)
                    {
                        this.txt_sped.Text += str;
                    }
                }

                if (vs != "123.456.789-00")
                { 
                    this.txt_sped.PasswordChar = '*';
                }
            }
            else
            {
                this.txt_sped.Text = string.Empty;
                // A folder path makes listar_arquivos_sped search it and its subfolders for .txt
                // files.
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.txt_sped.Text += folderBrowserDialog1.SelectedPath;
                }

                if (vs != "123.456.789-00")
                {
                    this.txt_sped.PasswordChar = '*';
                }
            }

            // Runs only when a path was chosen; an empty box means the dialog was cancelled.
            if (this.txt_sped.Text != string.Empty)
            {
                listar_arquivos_sped();
            }
        }

        /// <summary>
        /// Runs a whole import: shows a wait window, clears the per-run lists, imports the file or
        /// every .txt under the folder, then builds the report.
        /// </summary>
        public void listar_arquivos_sped()
        {
            FrmInformacoes frmInfo = new FrmInformacoes();
            frmInfo.MdiParent = this.MdiParent;
            frmInfo.Text = "Aguarde - Tabalhando...";
            frmInfo.Show();
            // Lets the wait window paint before the long import blocks the UI thread.
            Application.DoEvents();

            // Only per-run lists are cleared here; the 0200 and 0150 tables are cleared per file
            // inside ImportacaoSpedFiscal.
            lista_notas_lancadas_do_sped_fiscal.Clear();
            lista_Inventario_movimento_mercadorias.Clear();
            lista_Inventario_movimento_mercadorias_media_diferente.Clear();
            string caminho = this.txt_sped.Text;
            // A folder is checked first; otherwise the path is treated as a single file, and a
            // path that is neither is silently ignored.
            if (Directory.Exists(caminho))
            {
                DirectoryInfo arqPasta = new DirectoryInfo(caminho);
                // AllDirectories includes subfolders; files are imported one after another and all
                // add to the same row list.
                FileInfo[] arqTxt = arqPasta.GetFiles("*.txt", SearchOption.AllDirectories);
                foreach (FileInfo FIarqTxt in arqTxt)
                {
                    ImportacaoSpedFiscal(FIarqTxt.FullName);
                }
            }
            else
            {
                if (File.Exists(caminho))
                {
                    ImportacaoSpedFiscal(caminho);
                }
            }
            // Application.OpenForms is searched by form Name, so the report is built and the wait
            // window closed only when an open form with that name is found.
            FrmInformacoes frm_informacoes = Application.OpenForms["FrmInformacoes"] as FrmInformacoes; if (frm_informacoes != null)
            {
                Relatorio_excel();
                frm_informacoes.Close();
            }
        }

        /// <summary>
        /// Filled from each file's 0000 record; after a folder run it holds the last file's values,
        /// which Relatorio_excel prints in the header.
        /// </summary>
        string empresa = "";
        string cnpj_declarante = "";

        /// <summary>
        /// Products of the file being read, including the extra 0220 units; cleared at the start of
        /// each file because product codes are only valid within their own file.
        /// </summary>
        List<bloco0200> lista_0200 = new List<bloco0200>();

        /// <summary>
        /// Parses one SPED file line by line and appends the report rows for its qualifying C170
        /// lines. Records are handled in file order, so 0150 and 0200/0220 must come before the
        /// C100/C170 lines that refer to them. A failure anywhere outside the per-row try ends the
        /// file and shows the exception text.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            Application.DoEvents();
            // usado para pegar codigo do fornecedor
            cs_Acesso_dados.lista_Bloco0150_F.Clear();
            // Cleared per file together with the 0150 list above, so a C170 line only matches
            // products declared in the same file.
            lista_0200.Clear();
            string Path = caminho;
            if (File.Exists(Path))
            {
                try
                {
                    // Encoding.Default decodes the file with the system ANSI code page.
                    using (StreamReader stream = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        string cnpj = "";
                        string modelo = "";
                        string cnpj_nota = "";
                        string serie = "";
                        string numero_nota = "";
                        // Code of the last 0200 read; the 0220 lines that follow belong to this
                        // product.
                        string chave_para_pegar_informacoes_do_0200 = "";

                        DateTime referencia_mes; string Data_entrada;
                        // Defaults used until 0000 and C100 are read; a C170 that comes first
                        // would get the current date as its reference month.
                        referencia_mes = DateTime.Now; Data_entrada = "";
                        while ((line = stream.ReadLine()) != null)
                        {
                            // Lines begin with '|', so index 0 is empty and index 1 is the record
                            // type; the other indexes below count fields the same way.
                            string[] arr_row = line.Split('|');
                            // Skips blank or short lines that cannot hold a record type and data.
                            if (arr_row.Length < 4) continue;
                            string tipo_registro = arr_row[1];
                            if (tipo_registro == "0000")
                            {
                                try
                                {
                                    // Field 4 is read as the period start date in ddMMyyyy; fields
                                    // 6 and 7 give the company name and its number.
                                    referencia_mes = DateTime.ParseExact(arr_row[4], "ddMMyyyy", null);
                                    empresa = arr_row[6];
                                    cnpj_declarante = arr_row[7];
                                }
                                catch (Exception)
                                {
                                    // A 0000 record that cannot be parsed stops reading this file,
                                    // since every later row depends on its date.
                                    break;
                                }
                            }
                            // Participants, used later to find the supplier of each C100 through
                            // its participant code.
                            if (tipo_registro == "0150")
                            {
                                // Lines with fewer than 8 fields are skipped.
                                if (arr_row.Length < 8) continue;
                                Acesso_dados.Bloco0150_F cs_Bloco0150_F = new Acesso_dados.Bloco0150_F();
                                cs_Bloco0150_F.codigo_0150_F = arr_row[2];
                                cs_Bloco0150_F.razao_0150_F = arr_row[3];
                                //polulo o cnpj caso exista
                                cs_Bloco0150_F.cnpj_0150_F = arr_row[5];
                                // Field 5 is the CNPJ; when it is empty, field 6 (the CPF) is used
                                // instead, so this property holds whichever is present.
                                if (cs_Bloco0150_F.cnpj_0150_F == string.Empty)
                                {
                                    cs_Bloco0150_F.cnpj_0150_F = arr_row[6];
                                }
                                cs_Bloco0150_F.inscricao_0150_F = arr_row[7];

                                cs_Bloco0150_F.codmunicipio_0150_F = arr_row[8];

                                cs_Acesso_dados.lista_Bloco0150_F.Add(cs_Bloco0150_F);
                            }

                            // Adds a product with its own unit and a factor of 1, and remembers
                            // its code for the 0220 lines that follow.
                            if (tipo_registro == "0200")
                            {
                                bloco0200 cs_bloco0200 = new bloco0200();

                                // Removes every character that is not a letter, digit, underscore,
                                // hyphen, parenthesis or space; the cleaned code is kept only if
                                // it is all digits. For example, "123.45" becomes "12345" and is
                                // kept, while "AB-1.2" becomes "AB-12", which is not all digits,
                                // so the raw "AB-1.2" is stored.
                                string codigoproduto_0200 = Regex.Replace(arr_row[2], @"[^\w\-\(\) ]", "");
                                bool ArredondaNum = Regex.IsMatch(codigoproduto_0200, @"^\d+$");
                                if (ArredondaNum == true)
                                {
                                    cs_bloco0200.codigoproduto0200 = codigoproduto_0200;
                                }
                                else
                                {
                                    cs_bloco0200.codigoproduto0200 = arr_row[2];
                                }

                                cs_bloco0200.descricaoproduto0200 = arr_row[3];
                                cs_bloco0200.codbarraproduto0200 = arr_row[4];
                                // Only the fields read here are stored: 4 barcode, 6 unit, 7 item
                                // type, 8 NCM and 13 CEST.
                                cs_bloco0200.ncmproduto0200 = arr_row[8];
                                cs_bloco0200.cest0200 = arr_row[13];

                                cs_bloco0200.unidade0200 = arr_row[6];
                                cs_bloco0200.quantidade0220 = 1;
                                cs_bloco0200.TIPO_ITEM = arr_row[7];

                                lista_0200.Add(cs_bloco0200);

                                chave_para_pegar_informacoes_do_0200 = cs_bloco0200.codigoproduto0200;
                            }

                            if (tipo_registro == "0220")
                            {
                                foreach (bloco0200 c in lista_0200)
                                {

                                    if (c.codigoproduto0200 == chave_para_pegar_informacoes_do_0200)
                                    {
                                        // If the unit is the product's own unit, its factor is
                                        // replaced; otherwise a copy of the product is added with
                                        // the new unit and factor.
                                        if (c.unidade0200 == arr_row[2])
                                        {
                                            c.quantidade0220 = Convert.ToDouble(arr_row[3]);
                                            break;
                                        }
                                        else
                                        {
                                            bloco0200 cs_bloco0200_0220 = new bloco0200();
                                            cs_bloco0200_0220.codigoproduto0200 = c.codigoproduto0200;
                                            cs_bloco0200_0220.descricaoproduto0200 = c.descricaoproduto0200;
                                            cs_bloco0200_0220.codbarraproduto0200 = c.codbarraproduto0200;
                                            cs_bloco0200_0220.ncmproduto0200 = c.ncmproduto0200;
                                            cs_bloco0200_0220.cest0200 = c.cest0200;

                                            cs_bloco0200_0220.unidade0200 = arr_row[2];
                                            cs_bloco0200_0220.quantidade0220 = Convert.ToDouble(arr_row[3]);

                                            // The loop must end right after Add, because the next
                                            // step of a foreach over a List that was just changed
                                            // would throw.
                                            lista_0200.Add(cs_bloco0200_0220);
                                            break;
                                        }
                                    }
                                }
                            }

                            // Document header: keeps the participant code, number, key, series,
                            // model and entry date in local state for the C170 lines that follow,
                            // and records the document in lista_notas_lancadas_do_sped_fiscal.
                            if (tipo_registro == "C100")
                            {
                                // Field 4 is the participant code, matched later against
                                // codigo_0150_F, not a CNPJ.
                                cnpj = arr_row[4];
                                numero_nota = arr_row[8];
                                // Field 9 is the document key; it becomes the report's CHAVE
                                // column.
                                cnpj_nota = arr_row[9];
                                Data_entrada = arr_row[11];
                                // If field 11 (entry date) is empty, field 10 (document date) is
                                // used as the entry date for this document's items.
                                if (Data_entrada == string.Empty)
                                {
                                    Data_entrada = arr_row[10];
                                }
                                serie = arr_row[7];
                                modelo = arr_row[5];

                                // Dates default to today when their field is empty; a date that is
                                // present but badly formed throws and ends the file through the
                                // outer catch.
                                DateTime dt_emissao = DateTime.Now.Date;
                                DateTime dt_entrada = DateTime.Now.Date;

                                cnpj_nota = arr_row[9];
                                string str_data_emis = arr_row[10];
                                if (str_data_emis != string.Empty)
                                {
                                    dt_emissao = DateTime.ParseExact(str_data_emis, "ddMMyyyy", null);
                                }

                                string str_data_entrada = arr_row[11];
                                if (str_data_entrada != string.Empty)
                                {
                                    dt_entrada = DateTime.ParseExact(str_data_entrada, "ddMMyyyy", null);
                                }

                                notas_lancadas_do_sped_fiscal cs_notas_lancadas_do_sped_fiscal = new notas_lancadas_do_sped_fiscal();
                                cs_notas_lancadas_do_sped_fiscal.Chave = cnpj_nota;
                                cs_notas_lancadas_do_sped_fiscal.Emissao = dt_emissao;
                                cs_notas_lancadas_do_sped_fiscal.Entrada = dt_entrada;
                                cs_notas_lancadas_do_sped_fiscal.Operacao_Entrada_saida = arr_row[2];
                                cs_notas_lancadas_do_sped_fiscal.numero = arr_row[8];
                                cs_notas_lancadas_do_sped_fiscal.Modelo = arr_row[5];
                                cs_notas_lancadas_do_sped_fiscal.situacao = arr_row[6];

                                lista_notas_lancadas_do_sped_fiscal.Add(cs_notas_lancadas_do_sped_fiscal);
                            }

                            // Item line of the latest C100. It is turned into a report row only
                            // when its CFOP is not in the excluded list and a 0200/0220 entry
                            // matches both its code and its unit.
                            if (tipo_registro == "C170")
                            {
                                Historico_de_lancamentos_sped cs_Historico_de_lancamentos_sped = new Historico_de_lancamentos_sped();
                                cs_Historico_de_lancamentos_sped.sped_para_auditar = "";
                                cs_Historico_de_lancamentos_sped.referencia_mes = referencia_mes;
                                cs_Historico_de_lancamentos_sped.empresa = empresa;
                                cs_Historico_de_lancamentos_sped.modelo_sped = modelo;
                                cs_Historico_de_lancamentos_sped.cnpj_declarante = cnpj_declarante;
                                cs_Historico_de_lancamentos_sped.serie = serie;
                                cs_Historico_de_lancamentos_sped.numero = Convert.ToDouble(numero_nota);
                                // The code is cleaned with the same rule as in 0200, so both sides compare alike.
                                string codigo_c170 = Regex.Replace(arr_row[3], @"[^\w\-\(\) ]", "");
                                if (Regex.IsMatch(codigo_c170, @"^\d+$")) arr_row[3] = codigo_c170;
                                cs_Historico_de_lancamentos_sped.codigo_item = arr_row[3];
                                // Supplier lookup by the C100 participant code; the first match
                                // wins, and with no match the supplier fields stay null.
                                foreach (Acesso_dados.Bloco0150_F item_0150 in cs_Acesso_dados.lista_Bloco0150_F)
                                {
                                    if (item_0150.codigo_0150_F == cnpj)
                                    {
                                        cs_Historico_de_lancamentos_sped.cnpj_fornecedor = item_0150.cnpj_0150_F;
                                        cs_Historico_de_lancamentos_sped.nome_fornecedor = item_0150.razao_0150_F;
                                        cs_Historico_de_lancamentos_sped.ie_fornecedor = item_0150.inscricao_0150_F;
                                        break;
                                    }
                                }

                                // An empty or malformed entry date leaves data_entrada at
                                // DateTime's default value instead of stopping the line.
                                try
                                {
                                    cs_Historico_de_lancamentos_sped.data_entrada = DateTime.ParseExact(Data_entrada, "ddMMyyyy", null);
                                }
                                catch (Exception)
                                {

                                }

                                cs_Historico_de_lancamentos_sped.chave = cnpj_nota;

                                cs_Historico_de_lancamentos_sped.unidade = arr_row[6];
                                if (arr_row[5] == string.Empty) arr_row[5] = "0";
                                cs_Historico_de_lancamentos_sped.quantidade = Convert.ToDouble(arr_row[5]);

                                // Matches on code only, so the first entry wins, which is the
                                // product's own 0200 row because 0220 copies are added after it.
                                foreach (bloco0200 c in lista_0200)
                                {
                                    if (c.codigoproduto0200 == arr_row[3])
                                    {
                                        cs_Historico_de_lancamentos_sped.descricao = c.descricaoproduto0200;
                                        cs_Historico_de_lancamentos_sped.ncm = c.ncmproduto0200;
                                        cs_Historico_de_lancamentos_sped.cest = c.cest0200;
                                        cs_Historico_de_lancamentos_sped.codigo_barra = c.codbarraproduto0200;
                                        break;
                                    }
                                }

                                // C170 fields used: 10 CST, 11 CFOP, 7 item value, 8 discount, 13
                                // ICMS base, 14 rate, 15 ICMS value; empty numeric fields become
                                // 0.
                                cs_Historico_de_lancamentos_sped.cst = arr_row[10];
                                cs_Historico_de_lancamentos_sped.cfop = arr_row[11];

                                cs_Historico_de_lancamentos_sped.valor = 0;
                                if (arr_row[7] != string.Empty)
                                {
                                    cs_Historico_de_lancamentos_sped.valor = Convert.ToDouble(arr_row[7]);
                                }

                                cs_Historico_de_lancamentos_sped.desconto = 0;
                                if (arr_row[8] != string.Empty)
                                {
                                    cs_Historico_de_lancamentos_sped.desconto = Convert.ToDouble(arr_row[8]);
                                }

                                cs_Historico_de_lancamentos_sped.baseCalculo = 0;
                                if (arr_row[13] != string.Empty)
                                {
                                    cs_Historico_de_lancamentos_sped.baseCalculo = Convert.ToDouble(arr_row[13]);
                                }

                                cs_Historico_de_lancamentos_sped.valor_icms = 0;
                                if (arr_row[15] != string.Empty)
                                {
                                    cs_Historico_de_lancamentos_sped.valor_icms = Convert.ToDouble(arr_row[15]);
                                }

                                cs_Historico_de_lancamentos_sped.aliquota = arr_row[14];

                                // Lines with any of the CFOP values listed here are left out of
                                // the report; every other CFOP goes on to the unit match below.
                                if (cs_Historico_de_lancamentos_sped.cfop != "1401" &&
                            cs_Historico_de_lancamentos_sped.cfop != "1102" &&
                            cs_Historico_de_lancamentos_sped.cfop != "1556" &&
                            cs_Historico_de_lancamentos_sped.cfop != "1910" &&
                            cs_Historico_de_lancamentos_sped.cfop != "2101" &&
                            cs_Historico_de_lancamentos_sped.cfop != "2102" &&
                            cs_Historico_de_lancamentos_sped.cfop != "2556" &&
                            cs_Historico_de_lancamentos_sped.cfop != "2910" &&
                            cs_Historico_de_lancamentos_sped.cfop != "3101" &&
                            cs_Historico_de_lancamentos_sped.cfop != "3102" &&
                            cs_Historico_de_lancamentos_sped.cfop != "3556" &&
                            cs_Historico_de_lancamentos_sped.cfop != "1403" &&
                            cs_Historico_de_lancamentos_sped.cfop != "1556" &&
                            cs_Historico_de_lancamentos_sped.cfop != "2101" &&
                            cs_Historico_de_lancamentos_sped.cfop != "2403")
                                {
                                    // Looks for the 0200/0220 entry with both the line's code and
                                    // its unit, so the factor applied belongs to the unit actually
                                    // used on the line.
                                    foreach (bloco0200 c in lista_0200)
                                    {
                                        try
                                        {
                                            if (c.codigoproduto0200 == arr_row[3] && c.unidade0200 == arr_row[6])
                                            {
                                                string bol_linha_sera_add_total = string.Empty;
                                                if (bol_linha_sera_add_total == string.Empty)
                                                {
                                                    Inventario_movimento_mercadorias cs_Inventario_movimento_mercadorias = new Inventario_movimento_mercadorias();
                                                    cs_Inventario_movimento_mercadorias.sped_para_auditar = "";
                                                    // ParseExact throws if the entry date is empty or
                                                    // malformed; the inner catch shows the message and
                                                    // the line is left out.
                                                    cs_Inventario_movimento_mercadorias.data = DateTime.ParseExact(Data_entrada, "ddMMyyyy", null);
                                                    cs_Inventario_movimento_mercadorias.ano = referencia_mes.ToString("yyyy");
                                                    // Same cleaning as for 0200; all-digit codes become
                                                    // the numeric COD_ITEM, and other codes become 0
                                                    // below.
                                                    string ArredondaNum_Cod_item = Regex.Replace(arr_row[3], @"[^\w\-\(\) ]", ""); bool ArredondaNum_cod_item = Regex.IsMatch(ArredondaNum_Cod_item, @"^\d+$");
                                                    if (ArredondaNum_cod_item == true)
                                                    {
                                                        cs_Inventario_movimento_mercadorias.COD_ITEM = Convert.ToDouble(ArredondaNum_Cod_item.Replace(',', '.'));// evita erro pois o ImportacaoSpedFiscal usa o ponto de digito
                                                    }
                                                    else
                                                    {
                                                        cs_Inventario_movimento_mercadorias.COD_ITEM = 0;
                                                    }

                                                    cs_Inventario_movimento_mercadorias.Descricao = c.descricaoproduto0200;
                                                    cs_Inventario_movimento_mercadorias.Cod_barra = c.codbarraproduto0200;
                                                    cs_Inventario_movimento_mercadorias.NCM = c.ncmproduto0200;
                                                    cs_Inventario_movimento_mercadorias.NCM_capitulo = 0;
                                                    // Only NCMs longer than two characters get a
                                                    // chapter; a non-numeric prefix leaves it at 0.
                                                    if (cs_Inventario_movimento_mercadorias.NCM.Length > 2)
                                                    {
                                                        try
                                                        {
                                                            cs_Inventario_movimento_mercadorias.NCM_capitulo = Convert.ToDouble(cs_Inventario_movimento_mercadorias.NCM.Substring(0, 2));
                                                        }
                                                        catch (Exception)
                                                        {

                                                        }

                                                    }

                                                    cs_Inventario_movimento_mercadorias.UNID = c.unidade0200;
                                                    cs_Inventario_movimento_mercadorias.QTD = Convert.ToDouble(arr_row[5]);
                                                    cs_Inventario_movimento_mercadorias.QTD_0220 = Convert.ToDouble(c.quantidade0220);
                                                    // For example, a product with 0200 unit UN and 0220
                                                    // CX with factor 12, bought as 3 CX for 72.00, gives
                                                    // QTD_x_fator 36 and Preco_por_item 72 / 36 = 2.00.
                                                    cs_Inventario_movimento_mercadorias.QTD_x_fator = cs_Inventario_movimento_mercadorias.QTD * cs_Inventario_movimento_mercadorias.QTD_0220;

                                                    cs_Inventario_movimento_mercadorias.Preco_C170 = Convert.ToDouble(arr_row[7]);
                                                    // With QTD_x_fator equal to 0, the double division
                                                    // gives a non-finite value instead of throwing.
                                                    cs_Inventario_movimento_mercadorias.Preco_por_item = Math.Round(cs_Inventario_movimento_mercadorias.Preco_C170 / cs_Inventario_movimento_mercadorias.QTD_x_fator, 2);

                                                    cs_Inventario_movimento_mercadorias.documento = cs_Historico_de_lancamentos_sped.numero;
                                                    cs_Inventario_movimento_mercadorias.cpf_fornecedor = cs_Historico_de_lancamentos_sped.cnpj_fornecedor;
                                                    cs_Inventario_movimento_mercadorias.nome_fornecedor = cs_Historico_de_lancamentos_sped.nome_fornecedor;
                                                    cs_Inventario_movimento_mercadorias.CFOP = cs_Historico_de_lancamentos_sped.cfop;


                                                    cs_Inventario_movimento_mercadorias.chave = cs_Historico_de_lancamentos_sped.chave;

                                                    lista_Inventario_movimento_mercadorias.Add(cs_Inventario_movimento_mercadorias);
                                                }


                                                // Stops at the first entry matching code and unit,
                                                // so each C170 line adds at most one row.
                                                break;
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // A failing row shows its exception and the loop goes
                                            // on with the remaining 0200 entries and the next
                                            // lines.
                                            String Mensagem = "Mensagem da Exceção: " + ex.Message; Mensagem += "Pilha de Execução: " + ex.StackTrace;
                                            MessageBox.Show(Mensagem, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                    }
                                }

                            }



                        }
                    }




                }
                catch (Exception EX)
                {
                    String Mensagem = "Mensagem da Exceção: " + EX.Message; Mensagem += "Pilha de Execução: " + EX.StackTrace;
                    MessageBox.Show(Mensagem, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // Reached when the path no longer exists at import time.
                MessageBox.Show("O caminho informado " + Path + " não foi encontrado!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Builds the workbook with EPPlus: a title block in rows 1 and 2, headers in row 3, then
        /// the rows of the flagged products from row 4. It first computes MediaDevalor for every
        /// row, then chooses the products, then writes every row of each chosen product. Any
        /// exception, such as a declarant number that cannot be read as a number, skips saving and
        /// shows the message.
        /// </summary>
        public void Relatorio_excel()
        {
            // The file name contains the date and time down to the second, so each run writes a
            // new file in the output folder.
            string caminho = local + "\\EXCEL ELVOTIA Item_por_documento " + DateTime.Now.ToString("dd-MM-yyyy hh-mm-ss") + ".xlsx";
           
            //excluir caracter especial criado pelo excel na hora de salvar o filename
            if (caminho != string.Empty)
            {
                try
                {
                    string filtro = @"[^0-9a-zA-Z]+";
                    Regex rgx = new Regex(filtro);

                    string caminho_filename = caminho.Replace(".xlsx", string.Empty);

                    string caminho_ignora_excluir_caracter_especial = caminho_filename + ".xlsx";

                    //contaroes para posiciona linha no excel
                    int planilha_item_por_documento = 0;
                    // Always true here, so the sheet is always filled.
                    bool Item_por_documento = true;
                    using (ExcelPackage p = new ExcelPackage())
                    {
                        //seta as propriedades do excel
                        ExcelWorksheet p_item_por_documento = p.Workbook.Worksheets.Add("Item_por_documento");

                        if (Item_por_documento == true)
                        {
                            p_item_por_documento.Cells["A1"].Value = "Gerador por: ";
                            p_item_por_documento.Cells["A1"].Style.Font.Bold = true;

                            p_item_por_documento.Cells["A2"].Value = "ELVOTIA";
                            p_item_por_documento.Cells["A2"].Style.Font.Bold = true;

                            p_item_por_documento.Cells["E1"].Value = empresa.ToUpper();
                            p_item_por_documento.Cells["E1"].Style.Font.Bold = true;

                            // The declarant number is parsed as an integer and formatted with a
                            // CNPJ mask, for example "12345678000195" becomes
                            // "12.345.678/0001-95", before being passed to EncryptString; an empty
                            // or non-numeric value throws.
                            p_item_por_documento.Cells["E2"].Value = cs_Acesso_dados.EncryptString(Convert.ToUInt64(cnpj_declarante).ToString(@"00\.000\.000\/0000\-00"));
                            p_item_por_documento.Cells["E2"].Style.Font.Bold = true;

                            // Freezing at row 4 keeps the title rows and the header row visible
                            // while scrolling.
                            p_item_por_documento.View.FreezePanes(4, 1);
                            p_item_por_documento.Cells["A3:AB3"].AutoFilter = true;
                            planilha_item_por_documento = 4;

                            // adiciona ao excel as colunas do arquivo cabeçalho da coluna
                            string str_CABECALHO_COLUNA_NOME = string.Empty;
                            int int_CABECALHO_COLUNA_TAM_CELULA = 0;
                            int roe_planilha_item_por_documento = 0;
                            // Writes headers across A to Z; the counter picks the rel_excel pair
                            // with the same index, and columns beyond its 15 entries get an empty
                            // header and width 5.
                            for (char letraAlfabeto = 'A'; letraAlfabeto <= 'Z'; letraAlfabeto++)
                            {
                                int rowlength = rel_excel.GetLength(0);
                                for (int i = 0; i < rowlength; i++)
                                {
                                    if (roe_planilha_item_por_documento == i)
                                    {
                                        str_CABECALHO_COLUNA_NOME = rel_excel[i, 0];
                                        int_CABECALHO_COLUNA_TAM_CELULA = Convert.ToInt32(rel_excel[i, 1]);
                                    }
                                }

                                p_item_por_documento.Cells[letraAlfabeto + "3"].Value = str_CABECALHO_COLUNA_NOME;
                                p_item_por_documento.Cells[letraAlfabeto + "3"].Style.Font.Bold = true;
                                // Column indexes are 1-based, so counter 0 sets the width of
                                // column A.
                                p_item_por_documento.Column((roe_planilha_item_por_documento + 1)).Width = int_CABECALHO_COLUNA_TAM_CELULA;

                                roe_planilha_item_por_documento++;
                                str_CABECALHO_COLUNA_NOME = string.Empty;
                                int_CABECALHO_COLUNA_TAM_CELULA = 5;
                            }

                            planilha_item_por_documento = 4;

                            // Sorting by product and then by date puts each product's purchases
                            // next to each other in date order, which the change calculation below
                            // relies on.
                            lista_Inventario_movimento_mercadorias = lista_Inventario_movimento_mercadorias.OrderBy(o => o.COD_ITEM).ThenBy(o => o.data).ToList();
                            // melhor_custo holds the previous row's unit price, not the lowest
                            // one.
                            double codigo_selecionado = 0; double melhor_custo = 0; double diferenca_percentual = 0;
                            foreach (Inventario_movimento_mercadorias c in lista_Inventario_movimento_mercadorias)
                            {
                                Application.DoEvents();
                                // Only a row that follows another row of the same product gets a
                                // change; a product's first row keeps MediaDevalor 0.
                                if (codigo_selecionado == c.COD_ITEM)
                                {
                                    // Change from the previous row's price: previous 10.00 and
                                    // current 25.00 give (25 - 10) / 10 * 100 = 150.
                                    diferenca_percentual = c.Preco_por_item - melhor_custo;
                                    diferenca_percentual = (diferenca_percentual / melhor_custo) * 100;
                                    c.MediaDevalor = Math.Round(diferenca_percentual, 2);
                                }
                                melhor_custo = c.Preco_por_item;
                                codigo_selecionado = c.COD_ITEM;
                            }
                            // Chooses the products to print, using the changes computed above.
                            foreach (Inventario_movimento_mercadorias c in lista_Inventario_movimento_mercadorias)
                            {
                                Application.DoEvents();
                                // A change of more than 70% up or down is a candidate.
                                if (c.MediaDevalor < -70 || c.MediaDevalor > 70)
                                {
                                    // Skips products already chosen, so each code is added once.
                                    List<Inventario_movimento_mercadorias_media_diferente> list_controle = lista_Inventario_movimento_mercadorias_media_diferente.Where(X => X.codigo_produto == c.COD_ITEM).ToList();
                                    if (list_controle.Count() == 0)
                                    {
                                        string str_controle_add = string.Empty;
                                        // Products with unit UN or without a barcode must exceed
                                        // 150% either way to be chosen; others need only 70%. For
                                        // example, a UN item at +100% is not chosen, but at +200%
                                        // it is.
                                        if (c.UNID == "UN" || c.Cod_barra == string.Empty)
                                        {
                                            str_controle_add = "C170";
                                            if (c.MediaDevalor < -150 || c.MediaDevalor > 150)
                                            {
                                                //essa divisão foi feita para preservar itens como por exemplo maindset
                                                //retira colocando o str empty
                                                str_controle_add = string.Empty;
                                            }
                                        }
                                        if (str_controle_add == string.Empty)
                                        {
                                            Inventario_movimento_mercadorias_media_diferente add_list = new Inventario_movimento_mercadorias_media_diferente();
                                            add_list.codigo_produto = c.COD_ITEM;
                                            lista_Inventario_movimento_mercadorias_media_diferente.Add(add_list);
                                        }
                                    }
                                }
                            }

                            // Code of the last product written; a change of code between written
                            // rows triggers the separator row.
                            double quebra_linha_com_cabecalho = 0;
                            foreach (Inventario_movimento_mercadorias c in lista_Inventario_movimento_mercadorias)
                            {
                                Application.DoEvents();
                                // Writes every row of a chosen product, including rows whose own
                                // change is within range, so its price history can be read in
                                // full.
                                List<Inventario_movimento_mercadorias_media_diferente> list_controle = lista_Inventario_movimento_mercadorias_media_diferente.Where(X => X.codigo_produto == c.COD_ITEM).ToList();
                                if (list_controle.Count() > 0)
                                {
                                    // The break at the end means this loop body runs once per row;
                                    // the letter counter only steps through the columns of that
                                    // one row.
                                    for (char letraAlfabeto = 'A'; letraAlfabeto <= 'Z'; letraAlfabeto++)
                                    {
                                        // When a new product starts after another one, a separator
                                        // row with blanks in A to E and "0,00" in F is written
                                        // first, then writing returns to column A on the next row.
                                        if (c.COD_ITEM != quebra_linha_com_cabecalho && quebra_linha_com_cabecalho > 0)
                                        {
                                            p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = "";
                                            p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = "";
                                            p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = "";
                                            p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = "";
                                            p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = "";
                                            p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = "0,00";

                                            planilha_item_por_documento++;
                                            letraAlfabeto = 'A';
                                        }

                                        // grava no excel

                                        p_item_por_documento.Cells[letraAlfabeto + planilha_item_por_documento.ToString()].Style.Numberformat.Format = "dd/MM/yyyy";
                                        // Columns are filled left to right in rel_excel order,
                                        // with each ++ moving to the next letter.
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.data.ToString("dd/MM/yyyy");

                                        p_item_por_documento.Cells[letraAlfabeto + planilha_item_por_documento.ToString()].Style.Numberformat.Format = "dd/MM/yyyy";
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.ano;

                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.documento;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.COD_ITEM;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.Descricao;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.Cod_barra;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.NCM;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.UNID;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.QTD;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.QTD_0220;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.QTD_x_fator;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.Preco_C170;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.Preco_por_item;
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = c.CFOP;
                                        // The key column is written through EncryptString_falso
                                        // instead of as read from the file.
                                        p_item_por_documento.Cells[letraAlfabeto++ + planilha_item_por_documento.ToString()].Value = cs_Acesso_dados.EncryptString_falso(c.chave);

                                        //fim grava no excel
                                        if (c.MediaDevalor < -70 || c.MediaDevalor > 70)
                                        {
                                            string rramge_Diferenca_valor;

                                            // Rows whose own change is beyond 70% either way are
                                            // filled yellow from A to AB.
                                            rramge_Diferenca_valor = string.Format("A{0}:AB{1}", planilha_item_por_documento, planilha_item_por_documento);
                                            p_item_por_documento.Cells[rramge_Diferenca_valor].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                            p_item_por_documento.Cells[rramge_Diferenca_valor].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                                        }

                                        planilha_item_por_documento++;
                                        // Remembers this product so the next product's first row
                                        // is preceded by a separator.
                                        quebra_linha_com_cabecalho = c.COD_ITEM;
                                        break;
                                    }
                                }

                            }

                            // Zoom is set only after all rows are written.
                            p_item_por_documento.View.ZoomScale = 85;
                        }
                        else
                        {
                            p.Workbook.Worksheets.Delete("Estoque_minimo_mensal");
                        }

                        //salva e abre o excel
                        p.SaveAs(new FileInfo(caminho_ignora_excluir_caracter_especial));
                        // An error while opening the saved file is ignored; the file has already
                        // been saved.
                        try
                        {
                            // Process.Start with a file path opens the workbook in the program
                            // registered for .xlsx.
                            System.Diagnostics.Process.Start(caminho_ignora_excluir_caracter_especial); // abre o caminho e abre o excel
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception EX)
                {
                    // Shows the exception message and stack trace; nothing is saved when the error
                    // happens before SaveAs.
                    String Mensagem = "Mensagem da Exceção: " + EX.Message; Mensagem += "Pilha de Execução: " + EX.StackTrace;
                    MessageBox.Show(Mensagem, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container, then the form.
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
        /// Designer setup: the path box, its label and a toolbar button whose Click starts the
        /// import, the file and folder dialogs, and the Load handler that sets the output folder.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelatorio_quantidade_produto_C170_divergente));
            this.txt_sped = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSpedpis = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_sped
            // 
            this.txt_sped.Location = new System.Drawing.Point(93, 30);
            this.txt_sped.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sped.Name = "txt_sped";
            this.txt_sped.Size = new System.Drawing.Size(418, 20);
            this.txt_sped.TabIndex = 172;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 31);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 15);
            this.label4.TabIndex = 171;
            this.label4.Text = "Local do Sped:";
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSpedpis});
            this.toolStrip3.Location = new System.Drawing.Point(515, 31);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(57, 25);
            this.toolStrip3.TabIndex = 198;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripSpedpis
            // 
            this.toolStripSpedpis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSpedpis.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSpedpis.Image")));
            this.toolStripSpedpis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSpedpis.Name = "toolStripSpedpis";
            this.toolStripSpedpis.Size = new System.Drawing.Size(23, 22);
            this.toolStripSpedpis.Click += new System.EventHandler(this.btn_sped_pis_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "SPED PIS_1477718";
            // 
            // FrmRelatorio_quantidade_produto_C170_divergente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 77);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.txt_sped);
            this.Controls.Add(this.label4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRelatorio_quantidade_produto_C170_divergente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPED ICMS/IPI - RELATÓRIOS CONTROLE OPERACIONAL";
            this.Load += new System.EventHandler(this.FrmRelatorio_quantidade_produto_C170_divergente_Load);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
