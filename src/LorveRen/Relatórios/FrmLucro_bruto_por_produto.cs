using LorveRen.W_classes;
using static LorveRen.W_classes.minhareceita;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace LorveRen.Relatórios
{
    public partial class FrmLucro_bruto_por_produto : Form
    {
        Acesso_dados ad = new Acesso_dados();
        Monitor_de_XML XML = new Monitor_de_XML();
        App.Resources.CodeTable G = new App.Resources.CodeTable();
        Classe_NFE NFE = new Classe_NFE();
        Leitura_de_tabelas_sefaz_es sefaz_es = new Leitura_de_tabelas_sefaz_es();
        Leitura_de_tabelas_NCM NCM = new Leitura_de_tabelas_NCM();
        Sped_Fiscal sped = new Sped_Fiscal();
        Xml_leitura leitura = new Xml_leitura();

        private string diretorio = Class1.Diretorio();
        public string local = "";
        public string Cnpj_auditoria = "";

        string[,] Notas_cabecalho =  {
                {Class1.Titulo_coluna_01(),      Class1.ncol_10()},
                {Class1.data(),                  Class1.ncol_10()},
                {Class1.Cod_item(),              Class1.ncola_4()},
                {Class1.Descricao_do_produto(),  Class1.s_1()},
                {Class1.Cod_barra(),             Class1.ncol_5_5()},
                {Class1.NCM(),                   Class1.ncol_8()},
                {Class1.UNID(),                  Class1.ncol_10()},
                {Class1.Quantidade(),            Class1.ncol_10_2()},
                {Class1.Titulo_coluna_02(),      Class1.ncol_10_3()},
                {Class1.Titulo_coluna_03(),      Class1.ncol_4()},
                {Class1.Titulo_coluna_04(),      Class1.ncol_4()},
                {Class1.Titulo_coluna_05(),      Class1.s_5()},
                {Class1.Titulo_coluna_06(),      Class1.s_5_5()},
                {Class1.Titulo_coluna_07(),      Class1.s_5_5()},
                {Class1.Titulo_coluna_08(),      Class1.s_5()},
                {Class1.Titulo_coluna_09(),      Class1.ncol_4_5()},
                {Class1.Titulo_coluna_10(),      Class1.s_5()}
            };

        string[,] inventario =
                    {
                         {Class1.data(),           Class1.ncol_10()},
                         {Class1.ano(),            Class1.ncol_4()},
                         {Class1.Documento(),      Class1.s_10()},
                         {Class1.Cod_item(),       Class1.ncol_4()},
                         {Class1.Descricao_do_produto(), Class1.ncol_25()},
                         {Class1.Cod_barra(),     Class1.ncol_6()},
                         {Class1.NCM(),            Class1.ncol_8()},
                         {Class1.UNID(),           Class1.ncol_4()},
                         {Class1.Qtd_dos_itens_ncm(),Class1.s_10() },
                         {Class1.Qtd_menos_0220(), Class1.s_190() },
                         {Class1.QTD_X_fator(),    Class1.ncol_11()},
                         {Class1.C170(),           Class1.ncol_11()},
                         {Class1.Valor_total(),    Class1.ncol_18()},
                         {Class1.CFOP(),          Class1.ncol_8()},
                         {Class1.credito_icms_tab(),Class1.ncol_15()},
                         {Class1.credito_pis(),  Class1.ncol_15()},
                         {Class1.credito_cofins(),Class1.ncol_15()},
                         { Class1.Chave_NFE(),         Class1.s_1()}
                    };

        string[,] lucro_bruto_xml =
                    {
                       {Class1.data(),                  Class1.ncol_10()},
                       {Class1.Cod_item(),              Class1.ncol_8()},
                       {Class1.Descricao_do_produto(),  Class1.ncol_25()},
                       {Class1.Cod_barra(),             Class1.ncol_5_5()},
                       {Class1.NCM(),                   Class1.ncol_8()},
                       {Class1.UNID(),                  Class1.ncol_10()},
                       {Class1.Qtd_dos_itens_ncm(),     Class1.ncol_5()},
                       {Class1.Titulo_coluna_11(),      Class1.ncol_5_5()},
                       {Class1.Titulo_coluna_03(),      Class1.s_190()},
                       {Class1.Titulo_coluna_12(),      Class1.ncol_18()}
                    };

        string[,] Notas_detalheXbasePis = {
                {Class1.Data_de_emissao(),       Class1.s_10()},
                {Class1.Data_de_entrada(),       Class1.s_10()},
                {Class1.situacao(),              Class1.ncol_5_5()},
                {Class1.Operacao(),              Class1.s_10()},
                {Class1.CNPJ_referencia(),       Class1.s_190()},
                {Class1.CNPJ_emitente(),         Class1.s_190()},
                {Class1.Razao_social(),          Class1.ncol_25()},
                {Class1.IE(),                    Class1.s_5_5()},
                {Class1.UF(),                    Class1.ncol_5()},
                {Class1.Modelo_documento(),      Class1.ncol_5()},
                {Class1.Numero_item(),           Class1.ncol_5()},
                {Class1.Codigo_de_barras(),      Class1.s_190()},
                {Class1.UNID(),                  Class1.ncol_5()},
                {Class1.NCM(),                   Class1.s_10()},
                {Class1.CEST(),                  Class1.s_10()},
                {Class1.CST(),                   Class1.s_10()},
                {Class1.serie(),                 Class1.ncol_4()},
                {Class1.Documento(),             Class1.ncol_4()},
                {Class1.cod_produto_xml(),       Class1.ncol_6()},
                {Class1.Descricao_do_produto(),  Class1.s_420()},
                {Class1.Quantidade(),            Class1.ncol_10()},
                {Class1.CFOP(),                  Class1.ncol_5()},
                {Class1.Valor_contabil(),        Class1.ncol_10_2()},
                {Class1.Base_ICMS(),             Class1.ncol_10_2()},
                {Class1.Imposto_icms(),          Class1.ncol_10_2()},
                {Class1.Aliq_ICMS(),             Class1.ncol_10_2()},
                {Class1.ICMS_Substituicao(),     Class1.ncol_10_2()},
                {Class1.FCP(),                   Class1.ncol_10_2()},
                { Class1.FCP_ICMSST(),           Class1.ncol_10_2()},
                {Class1.IPI(),                   Class1.ncol_10_2()},
                {Class1.Frete(),                 Class1.ncol_10_2()},
                {Class1.Seguro(),                Class1.ncol_10_2()},
                {Class1.Despesas_acessorias(),   Class1.ncol_10_2()},
                {Class1.Desconto(),              Class1.ncol_10_2()},
                {Class1.Valor_total_NFE(),       Class1.ncol_10_2()},
                { Class1.Aliq_SN(),              Class1.ncol_10_2()},
                { Class1.credito_SN(),           Class1.ncol_10_2()},
                {Class1.CST_PIS_COFINS(),        Class1.s_10()},
                {Class1.Aliq_PIS(),              Class1.ncol_10_2()},
                {Class1.Base_PIS(),              Class1.ncol_10_2()},
                {Class1.credito_PIS(),           Class1.ncol_10_2()},
                {Class1.Aliq_COFINS(),           Class1.ncol_10_2()},
                {Class1.Base_COFINS(),           Class1.ncol_10_2()},
                {Class1.credito_COFINS(),        Class1.ncol_10_2()},
                {Class1.Valor_contabil(),        Class1.ncol_10_2()},
                {Class1.Icms_10_prin(),          Class1.ncol_10_2()},
                {Class1.somar(),                 Class1.ncol_10_3()},
                {Class1.Lucro_bruto(),           Class1.ncol_10_4()},
                {Class1.Chave_NFE(),             Class1.s_1()},
                {Class1.maior_valor(),           Class1.ncol_8_3()}
            };

        string[,] Notas_chave = {
                {Class1.data(),                  Class1.ncol_10()},
                {Class1.Documento(),             Class1.ncol_5_5()},
                {Class1.Modelo_documento(),      Class1.ncol_5_5()},
                {Class1.Chave_NFE(),             Class1.s_8()}
            };

        string[,] Notas_detalheXbaseICMS = {
                {Class1.Data_de_emissao(),       Class1.s_201()},
                {Class1.cod_produto_xml(),       Class1.ncol_6()},
                {Class1.Descricao_do_produto(),  Class1.s_420()},
                {Class1.Quantidade(),            Class1.ncol_10()},
                {Class1.CFOP(),                  Class1.ncol_5()},
                {Class1.Valor_total_NFE(),       Class1.ncol_10_2()},
                {Class1.Icms_10_prin(),          Class1.ncol_10_2()},
                {Class1.somar(),                 Class1.ncol_10_3()},
                {Class1.Lucro_bruto(),           Class1.ncol_10_4()},
                {Class1.margem_lucro(),          Class1.ncol_10_4()},
                {Class1.maior_valor(),           Class1.ncol_25()},
                {Class1.Chave_NFE(),             Class1.s_1()}
            };

        string[,] Resumo = {
                {Class1.cod_produto_xml(),    Class1.ncol_10_3()},
                {Class1.Codigo_de_barras(),      Class1.ncol_15()},
                {Class1.Descricao_do_produto(),  Class1.largura_descricao()}
            };

        string[,] Tabela_aliquotas = {
                {Class1.Codigo_aliquota_01(),    Class1.Aliquota_01()},
                {Class1.Codigo_aliquota_02(),    Class1.Aliquota_02()},
                {Class1.Codigo_aliquota_03(),    Class1.Aliquota_03()},
                {Class1.Codigo_aliquota_04(),    Class1.Aliquota_04()},
                {Class1.Codigo_aliquota_05(),    Class1.Aliquota_05()},
                {Class1.Codigo_aliquota_06(),    Class1.Aliquota_06()},
                {Class1.Codigo_aliquota_07(),    Class1.Aliquota_07()},
                {Class1.Codigo_aliquota_08(),    Class1.Aliquota_08()},
                {Class1.Codigo_aliquota_09(),    Class1.Aliquota_09()},
                {Class1.Codigo_aliquota_10(),    Class1.Aliquota_10()},
                {Class1.ncol_5(),                Class1.Aliquota_11()},
                {Class1.Codigo_aliquota_11(),    Class1.Despesas_acessorias()}
            };

        public FrmLucro_bruto_por_produto()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The output folder is read when the form loads, and the report file name is built on top
        /// of it.
        /// </summary>
        private void FrmLucro_bruto_por_produto_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer inicializador = new App.Resources.WorkspaceInitializer();
            local = inicializador.ResolveDataPath();

            this.ActiveControl = txt_cod_cliente;
        }

        public void Limpar()
        {
            txt_speds_antigos.Text = "";
            txt_xml.Text = "";
        }

        /// <summary>
        /// Changing the client clears both chosen paths, so files from another client are not
        /// reused.
        /// </summary>
        private void txt_cod_cliente_TextChanged(object sender, EventArgs e)
        {
            Limpar();
            BuscarEmpresa_com_lancamento();
        }

        /// <summary>
        /// Runs on every keystroke in the client code box. The name is cleared and export is
        /// disabled until a client with a 14-digit tax ID is found.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {
            txtRazaoSocial.Text = "";
            button1.Enabled = false;
            ad.SelecionarTodasEmpresas();
            foreach (Empresa x in ad.listaEmpresas)
            {
                if (txt_cod_cliente.Text == x.id_sistema_interno.ToString())
                {
                    txtRazaoSocial.Text = ad.EncryptString(x.RazaoSocial);
                    // Only a 14-digit tax ID enables export, because the sheets later parse
                    // Cnpj_auditoria as a number and format it as xx.xxx.xxx/xxxx-xx.
                    if (x.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = x.Cnpj;
                        button1.Enabled = true;
                        // For example, 12345678000195 is formatted as 12.345.678/0001-95. Only the
                        // listed object changes. Cnpj_auditoria keeps the raw digits.
                        x.Cnpj = Convert.ToUInt64(x.Cnpj).ToString(@"00\.000\.000\/0000\-00");
                    }
                    break;
                }
            }
        }

        private void abrir_arquivo_antigo_Click(object sender, EventArgs e)
        {
            string protegido = ad.EncryptString(Class1.Criptografar());
            if (MessageBox.Show("Deseja selecionar os arquivos xml?", "XML", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Each file name is appended without a separator. With Multiselect off, only one
                // name is ever added.
                txt_speds_antigos.Text = "";

                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = "Selecionar arquivo";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;


                DialogResult dr = openFileDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in openFileDialog1.FileNames)
                    {
                        txt_speds_antigos.Text += file;
                    }
                }

                if (protegido != Class1.Criptografar()) { txt_speds_antigos.PasswordChar = '*'; }
            }
            else
            {
                txt_speds_antigos.Text = "";
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    txt_speds_antigos.Text += (folderBrowserDialog1.SelectedPath);
                }
                if (protegido != Class1.Criptografar()) { txt_speds_antigos.PasswordChar = '*'; }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string protegido = ad.EncryptString(Class1.Criptografar());
            if (MessageBox.Show("Deseja selecionar os arquivos xml?", "XML", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                txt_xml.Text = "";

                openFileDialog2.Multiselect = false;
                openFileDialog2.Title = "Selecionar arquivo";
                openFileDialog2.CheckFileExists = true;
                openFileDialog2.CheckPathExists = true;
                openFileDialog2.FilterIndex = 2;
                openFileDialog2.RestoreDirectory = true;
                openFileDialog2.ReadOnlyChecked = true;
                openFileDialog2.ShowReadOnly = true;


                DialogResult dr = openFileDialog2.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in openFileDialog2.FileNames)
                    {
                        txt_xml.Text += file;
                    }
                }

                if (protegido != Class1.Criptografar()) { txt_xml.PasswordChar = '*'; }
            }
            else
            {
                txt_xml.Text = "";
                DialogResult dr = folderBrowserDialog2.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    txt_xml.Text += (folderBrowserDialog2.SelectedPath);
                }
                if (protegido != Class1.Criptografar()) { txt_xml.PasswordChar = '*'; }
            }
        }


        /// <summary>
        /// Reading and export run on the interface thread. The progress form is shown only after
        /// they finish, and the DoEvents calls keep the window responsive in the meantime.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //coloca na tela o status de processamento
            FrmTempo_de_processamento processamento = new FrmTempo_de_processamento();
            processamento.MdiParent = this.MdiParent;
            processamento.ProcessamentoIniciar();

            Leitura_dos_arquivos();

            processamento.ProcessamentoParar();
            processamento.Show();
        }

        public void Leitura_dos_arquivos()
        {
            // Clears the bookkeeping lists so that a second export does not add entries on top of
            // the ones from the last run.
            sped.lista_Inventario_movimento_mercadorias.Clear();
            sped.lista_Historico_de_lancamentos_sped.Clear();
            sped.lista_Historico_de_lancamentos_sped_Totalizador.Clear();
            sped.lista_notas_lancadas_do_sped_fiscal.Clear();

            //coloca na tela o status de processamento
            FrmInformacoes info = new FrmInformacoes();
            info.MdiParent = this.MdiParent;
            info.Show();

            string XMLs = txt_speds_antigos.Text;
            // The path can be a folder, where every .TXT file in it and its subfolders is
            // imported, or a single file.
            if (Directory.Exists(XMLs))
            {
                DirectoryInfo d = new DirectoryInfo(XMLs);
                FileInfo[] Files = d.GetFiles("*.TXT", SearchOption.AllDirectories);
                foreach (FileInfo file in Files)
                {
                    sped.ImportacaoSpedFiscal(file.FullName, Class1.Criptografar());
                }
            }
            else if (File.Exists(XMLs))
            {
                sped.ImportacaoSpedFiscal(XMLs, Class1.Criptografar());
            }
            string xml = txt_xml.Text;
            // The path can be a folder, whose XML files are all read, or a single XML file.
            if (Directory.Exists(xml) || File.Exists(xml))
            {
                leitura.LerArquivosXmlNFeModelo55(xml, true);
            }
            Relatorio_excel();

            info.Close();
        }

        /// <summary>
        /// Converts a zero-based column index to spreadsheet letters: 0 gives "A", 25 gives "Z", 26
        /// gives "AA". For 27, 27 % 26 = 1 gives "B", then n = 27 / 26 - 1 = 0 gives "A", so the
        /// result is "AB". The loop ends when n drops to -1.
        /// </summary>
        private string ColumnLetter(int n)
        {
            string res = "";
            while (n >= 0)
            {
                res = Convert.ToChar(n % 26 + 65) + res;
                n = n / 26 - 1;
            }
            return res;
        }

        public void Relatorio_excel()
        {
            // The file name carries the current date and time in the culture's general format.
            // Slashes and colons are replaced because they are not allowed in file names.
            string local = this.local + @"Relatorio_de_apuração_" + DateTime.Now.ToString("G").Replace("/", ".").Replace(":", ".") + ".xlsx";
            if (local != "")
            {
                try
                {
                    string pattern = @"[a-z#:\?A-Z+=áàãâéèẽêíìĩîóÓòõôúùũü%&]";
                    Regex rg = new Regex(pattern);

                    // Any .xlsx or .xlsm ending is removed and .xlsx is added, so the file always
                    // ends in .xlsx exactly once.
                    string caminho_arquivo = local.Replace(".xlsx", "").Replace(".xlsm", "") + ".xlsx";
                    int linha = 0;
                    bool gerar_planilhas = true;
                    using (ExcelPackage excel = new ExcelPackage())
                    {
                        List<Xml_leitura.XML> lista_produtos_Name = new List<Xml_leitura.XML>();
                        if (gerar_planilhas == true)
                        {
                            var worksheet = excel.Workbook.Worksheets.Add("Planilha1"); //Worksheet name
                            worksheet.Cells["A1"].Value = Class1.Versao_Frm();
                            worksheet.Cells["A1"].Style.Font.Bold = true;
                            worksheet.Cells["G1"].Value = Class1.criado_por();
                            worksheet.Cells["G1"].Style.Font.Bold = true;
                            worksheet.Cells["R1"].Value = txt_cod_cliente.Text + " - " + ad.EncryptString(txtRazaoSocial.Text);
                            worksheet.Cells["R1"].Style.Font.Bold = true;
                            worksheet.Cells["Y1"].Value = ad.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                            worksheet.Cells["Y1"].Style.Font.Bold = true;

                            worksheet.View.FreezePanes(4, 1);
                            worksheet.Cells["A3:AC3"].AutoFilter = true;

                            //cabeçalho
                            linha = 4;
                            int cont = 0;
                            string texto_nomeColuna = "";
                            int texto_tamanhoColuna = 0;
                            // linha is not used by the header loop and is set again after it.
                            linha = 0;
                            // Writes all 26 headers from A to Z. The inner scan picks the row of
                            // the header array whose index equals cont. Columns past the end of
                            // the array get an empty title and a width of 5.
                            for (char c = 'A'; c <= 'Z'; c++)
                            {
                                for (int i = 0; i < inventario.GetLength(0); i++)
                                {
                                    if (cont == i)
                                    {
                                        texto_nomeColuna = inventario[i, 0];
                                        texto_tamanhoColuna = Convert.ToInt32(inventario[i, 1]);
                                    }
                                }
                                worksheet.Cells[c + Class1.Cabecalho_4()].Value = texto_nomeColuna;
                                worksheet.Cells[c + Class1.Cabecalho_4()].Style.Font.Bold = true;
                                worksheet.Column(cont + 1).Width = texto_tamanhoColuna;
                                cont++;
                                texto_nomeColuna = "";
                                texto_tamanhoColuna = 5;
                            }
                            linha = 4;

                            // Sorting by item code and then by date keeps every item's entries
                            // next to each other and in date order. The price-change pass and the
                            // separator rows below both depend on this order.
                            sped.lista_Inventario_movimento_mercadorias = sped.lista_Inventario_movimento_mercadorias.OrderBy(x => x.COD_ITEM).ThenBy(x1 => x1.data).ToList();

                            //o loop de itens valor unitario
                            double INDIVIDUAL = 0;
                            double INDIVIDUAL_antigo = 0;
                            double INDIVIDUAL_maior_menor_valor = 0;
                            double INDIVIDUAL_maior_menor_valor_porcentagem = 0;

                            // Compares each entry's unit price with the previous entry of the same
                            // item. The first entry of an item is never compared, so its
                            // MediaDevalor keeps whatever value it already had. For example, a
                            // previous price of 10 and a current price of 18 give 8 / 10 * 100 =
                            // 80, which is marked below. A previous price of zero gives an
                            // infinite or NaN percentage, because the division is on doubles and
                            // does not throw.
                            foreach (Sped_Fiscal.Inventario_movimento_mercadorias item_maior_menor in sped.lista_Inventario_movimento_mercadorias)
                            {
                                Application.DoEvents();
                                if (INDIVIDUAL == item_maior_menor.COD_ITEM)
                                {
                                    INDIVIDUAL_maior_menor_valor = (item_maior_menor.Preco_por_item - INDIVIDUAL_antigo);
                                    INDIVIDUAL_maior_menor_valor_porcentagem = INDIVIDUAL_maior_menor_valor / INDIVIDUAL_antigo * 100;
                                    item_maior_menor.MediaDevalor = Math.Round(INDIVIDUAL_maior_menor_valor_porcentagem, 2);
                                }
                                // These are updated after the comparison, so the next entry is
                                // always measured against the one just before it.
                                INDIVIDUAL_antigo = item_maior_menor.Preco_por_item;
                                INDIVIDUAL = item_maior_menor.COD_ITEM;
                            }

                            foreach (Sped_Fiscal.Inventario_movimento_mercadorias item3 in sped.lista_Inventario_movimento_mercadorias)
                            {
                                Application.DoEvents();


                            }

                            // Starts at 0 so that no separator row is written before the first
                            // item. Item codes are expected to be positive.
                            double COD_ITEM = 0;
                            foreach (Sped_Fiscal.Inventario_movimento_mercadorias item in sped.lista_Inventario_movimento_mercadorias)
                            {
                                Application.DoEvents();


                                //percorre do A até Z todas colunas
                                for (char c = 'A'; c <= 'Z'; c++)
                                {
                                    // When the item code changes, a filler row is written before
                                    // the new item's first row. c is moved by hand inside this
                                    // block, and after the row it is reset to 'A' so the item's
                                    // own row starts at column A.
                                    if (item.COD_ITEM != COD_ITEM && COD_ITEM > 0)
                                    {
                                        // Linha sem movimento 
                                        worksheet.Cells[c++ + linha.ToString()].Value = Class1.a_B();
                                        worksheet.Cells[c++ + linha.ToString()].Value = Class1.a_B();
                                        worksheet.Cells[c++ + linha.ToString()].Value = Class1.a_B();
                                        worksheet.Cells[c++ + linha.ToString()].Value = Class1.a_B();
                                        worksheet.Cells[c++ + linha.ToString()].Value = Class1.a_B();
                                        worksheet.Cells[c++ + linha.ToString()].Value = Class1.preco_medio_formula_excel();

                                        linha++;
                                        c = 'A';
                                    }

                                    // The date and year cells get the date format, but the values
                                    // are written as text.
                                    worksheet.Cells[c + linha.ToString()].Style.Numberformat.Format = Class1.excel_formata_dd_mm_yyyy();
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.data.ToString(Class1.excel_formata_dd_mm_yyyy());
                                    worksheet.Cells[c + linha.ToString()].Style.Numberformat.Format = Class1.excel_formata_dd_mm_yyyy();
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.ano;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.documento;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.COD_ITEM;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.Descricao;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.Cod_barra;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.NCM;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.UNID;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.QTD;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.QTD_0220;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.QTD_x_fator;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.Preco_C170;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.Preco_por_item;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.CFOP;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.credito_icms;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.credito_pis;
                                    worksheet.Cells[c++ + linha.ToString()].Value = item.credito_cofins;
                                    worksheet.Cells[c++ + linha.ToString()].Value = ad.EncryptString_falso(item.chave);

                                    // Rows whose price moved more than 70% in either direction
                                    // from the previous entry of the same item are painted yellow.
                                    if (item.MediaDevalor < -70 || item.MediaDevalor > 70)
                                    {
                                        string endereco_celula = string.Format(Class1.Endereco_celulas_iguais_amarelo(), linha, linha);
                                        //pintar 
                                        worksheet.Cells[endereco_celula].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        worksheet.Cells[endereco_celula].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                                    }
                                    //variavel de verificação se o item calculado é o mesmo no loop
                                    linha++;
                                    COD_ITEM = item.COD_ITEM;
                                    // The column loop always runs once per entry. c only serves as
                                    // a moving column cursor, and the break stops it from writing
                                    // the same entry again.
                                    break;
                                }
                            }
                            worksheet.View.ZoomScale = 70;
                        }

                        if (gerar_planilhas == true)
                        {
                            var worksheet = excel.Workbook.Worksheets.Add("NFe_Saida_Compara_pis_cofins"); //Worksheet name
                            worksheet.Cells["A1"].Value = Class1.Versao_Frm();
                            worksheet.Cells["A1"].Style.Font.Bold = true;
                            worksheet.Cells["G1"].Value = Class1.criado_por();
                            worksheet.Cells["G1"].Style.Font.Bold = true;
                            worksheet.Cells["R1"].Value = txt_cod_cliente.Text + " - " + ad.EncryptString(txtRazaoSocial.Text);
                            worksheet.Cells["Y1"].Value = ad.EncryptString(Cnpj_auditoria);


                            worksheet.View.FreezePanes(4, 1);
                            worksheet.Cells["A3:AL3"].AutoFilter = true;

                            //cabeçalho
                            linha = 4;
                            int cont = 0;
                            string texto_nomeColuna = "";
                            int texto_tamanhoColuna = 0;
                            //percorre por todos os cabeçalhos
                            for (int k = 0; k < Notas_detalheXbasePis.GetLength(0); k++)
                            {
                                cont = k;
                                texto_nomeColuna = Notas_detalheXbasePis[k, 0];
                                texto_tamanhoColuna = Convert.ToInt32(Notas_detalheXbasePis[k, 1]);
                                string col = ColumnLetter(cont);
                                worksheet.Cells[col + Class1.Cabecalho_4()].Value = texto_nomeColuna;
                                worksheet.Cells[col + Class1.Cabecalho_4()].Style.Font.Bold = true;
                                worksheet.Column(cont + 1).Width = texto_tamanhoColuna;
                            }

                            linha = 4;

                            List<string> lista = new List<string>();
                            for (int i = 0; i < 500; i++)
                            {
                                lista.Add(ColumnLetter(i));
                            }

                            // Notes without an access key are dropped first. Grouping before
                            // ToDictionary means that several notes with the same key cannot cause
                            // a duplicate-key exception.
                            Dictionary<string, List<Sped_Fiscal.notas_lancadas_do_sped_fiscal>> dic_notas_lancadas = sped.lista_notas_lancadas_do_sped_fiscal.Where(x => !string.IsNullOrEmpty(x.Chave)).GroupBy(a => a.Chave).ToDictionary(g => g.Key, g => g.ToList());
                            // Keyed by the text form of COD_ITEM and sorted newest first. The XML
                            // product code must match this text exactly, for example a code of 123
                            // is stored as "123", so a code with leading zeros does not match.
                            Dictionary<string, List<Sped_Fiscal.Inventario_movimento_mercadorias>> dic_inventario = sped.lista_Inventario_movimento_mercadorias.GroupBy(a => a.COD_ITEM.ToString()).ToDictionary(g => g.Key, g => g.OrderByDescending(a => a.data).ToList());

                            // Writing in order of emission date keeps the sheet in chronological
                            // order. The order is taken before the dates are replaced by the
                            // bookkeeping dates below.
                            leitura.lista_XML_planilha = leitura.lista_XML_planilha.OrderBy(x => x.data_emissao).ToList();

                            foreach (Xml_leitura.XML itens in leitura.lista_XML_planilha)
                            {
                                string lancou_obs = string.Empty;
                                // Only the first bookkeeping entry for a key is used. XML items
                                // whose key has no bookkeeping entry leave lancou_obs empty and
                                // are not written to this sheet.
                                if (dic_notas_lancadas.TryGetValue(itens.chave, out List<Sped_Fiscal.notas_lancadas_do_sped_fiscal> lancamento))
                                {
                                    if (lancamento != null)
                                    {
                                        foreach (Sped_Fiscal.notas_lancadas_do_sped_fiscal entrada in lancamento)
                                        {
                                            itens.data_emissao = entrada.Emissao;
                                            itens.data_entrada = entrada.Entrada;
                                            itens.situacao = entrada.situacao;
                                            itens.operacao = entrada.Operacao_Entrada_saida;
                                            // An empty operation is shown as an entry, and the
                                            // value from Class1.E() is shown as an exit.
                                            if (itens.operacao == Class1.Vazio()) { itens.operacao = Class1.Entrada(); }
                                            if (itens.operacao == Class1.E()) { itens.operacao = Class1.Saida(); }
                                            lancou_obs = Class1.Sim();

                                            break;
                                        }
                                    }
                                }


                                double valor_preco_por_item = 0;
                                double valor_icms = 0;
                                double valor_preco_por_item_sem_PIS_COFINS = 0;
                                double valor_icms_sem_PIS_COFINS = 0;

                                if (dic_inventario.TryGetValue(itens.cod_produto_xml, out List<Sped_Fiscal.Inventario_movimento_mercadorias> invetario))
                                {
                                    // Only inventory entries dated on or before the sale and with
                                    // a positive unit cost are considered, newest first.
                                    var it = invetario.Where(x => x.data <= itens.data_emissao && x.Preco_por_item > 0).OrderByDescending(m => m.data).ToList();

                                    if (it.Count > 0)
                                    {
                                        // The first two branches do not break, so the scan keeps
                                        // going to older entries while their cost stays above the
                                        // sale value. Both branches for the unit from Class1.UN()
                                        // stop the scan, and in that case the cost is already the
                                        // total for the quantity. For example, a cost of 5 and a
                                        // quantity of 3 give 15.
                                        foreach (Sped_Fiscal.Inventario_movimento_mercadorias inventario_itens in it)
                                        {
                                            //achado o item no inventário
                                            if (inventario_itens.Preco_por_item <= itens.valor)
                                            {
                                                valor_preco_por_item_sem_PIS_COFINS = inventario_itens.Preco_por_item;
                                                valor_icms_sem_PIS_COFINS = inventario_itens.credito_icms;
                                                valor_preco_por_item = 0;
                                            }
                                            if (inventario_itens.Preco_por_item > itens.valor)
                                            {
                                                valor_preco_por_item = inventario_itens.Preco_por_item;
                                            }
                                            if (inventario_itens.Preco_por_item > itens.valor && itens.unidade == Class1.UN())
                                            {
                                                // Dividing by 1000 and then multiplying by the
                                                // quantity times 1000 comes to cost times quantity.
                                                valor_preco_por_item_sem_PIS_COFINS = (inventario_itens.Preco_por_item / 1000) * (itens.quantidade * 1000);
                                                valor_icms_sem_PIS_COFINS = (inventario_itens.credito_icms / 1000) * (itens.quantidade * 1000);
                                                valor_preco_por_item = 0;
                                                break;
                                            }
                                            if (inventario_itens.Preco_por_item < itens.valor && itens.unidade == Class1.UN())
                                            {
                                                valor_preco_por_item_sem_PIS_COFINS = inventario_itens.Preco_por_item * itens.quantidade;
                                                valor_icms_sem_PIS_COFINS = inventario_itens.credito_icms * itens.quantidade;
                                                valor_preco_por_item = 0;
                                                break;
                                            }

                                        }
                                    }

                                }

                                double somar = 0;
                                double vPIS_vCOFINS = 0;
                                double Lucro_bruto = 0;

                                if (lancou_obs != string.Empty)
                                {
                                    try
                                    {
                                        int a = 0;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.data_emissao.ToString(Class1.excel_formata_dd_mm_yyyy());//Data_de_emissao
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.data_entrada.ToString(Class1.excel_formata_dd_mm_yyyy());//Data_de_entrada;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.situacao;//situacao;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.operacao;//Operacao;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = ad.EncryptString(itens.cnpj_referencia);
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = ad.EncryptString(itens.cnpj_emitente);//CNPJ_emitente;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = ad.EncryptString(itens.razao);
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = ad.EncryptString(itens.inscricao_estadual);
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.uf;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.modelo;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.nItem;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.codigo_barra;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.unidade;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.ncm;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cest;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cst;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.serie;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.numero;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cod_produto_xml;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.descricao;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.quantidade;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cfop;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.valor;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.base_icms;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.icms;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.aliq_icms;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.icms_st;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.vFCP;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.vFCPST;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.ipi;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.frete;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.seguro;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.outras;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.desconto;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.total;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.aliq_SN;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.icms_SN;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cst_pis_cofins;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.aliq_PIS;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.base_PIS;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.vPIS;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.aliq_COFINS;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.base_COFINS;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.vCOFINS;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.total; /*vProd*/

                                        // For the unit from Class1.UN() the cost found above is
                                        // already a total, so it is not multiplied again. For
                                        // other units the unit cost is multiplied by the quantity:
                                        // 2.5 at 4 gives 10.
                                        double custo_total = (valor_preco_por_item_sem_PIS_COFINS * itens.quantidade);
                                        if (itens.unidade == Class1.UN())
                                        {
                                            custo_total = valor_preco_por_item_sem_PIS_COFINS;
                                        }

                                        // This is the sale total minus the cost, for example 30 -
                                        // 10 = 20.
                                        somar = itens.total - custo_total;

                                        valor_icms = itens.unidade == Class1.UN() ? valor_icms_sem_PIS_COFINS : valor_icms_sem_PIS_COFINS * itens.quantidade;

                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = custo_total; /*Icms_10_prin*/
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = somar;
                                        // Gross profit removes the ICMS charged on the sale and
                                        // adds back the ICMS credit taken from the inventory.
                                        Lucro_bruto = somar - itens.icms + valor_icms;

                                        // Only applied when the sale carried PIS.
                                        if (itens.vPIS > 0)
                                        {
                                            // A credit of 1.65% plus 7.6%, or 9.25%, of the cost
                                            // is added back after the PIS and COFINS charged on
                                            // the sale are removed. A cost of 100 gives 9.25.
                                            vPIS_vCOFINS = (custo_total * 1.65 / 100) + (custo_total * 7.6 / 100);
                                            Lucro_bruto = Lucro_bruto - (itens.vPIS + itens.vCOFINS) + vPIS_vCOFINS;
                                        }

                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = Lucro_bruto;  /*Lucro_bruto*/
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = ad.EncryptString(itens.chave);
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = valor_preco_por_item;
                                        
                                        linha++;
                                    }
                                    catch (Exception x)
                                    {
                                        string mensagem = Class1.Mensagem_erro_catch() + x.Message + Class1.criado_por_C() + x.StackTrace;
                                        MessageBox.Show(mensagem, Class1.Atencao_Cancelar(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            worksheet.View.ZoomScale = 70;
                        }//comparação pis - cofins

                        if (gerar_planilhas == true)
                        {
                            var worksheet = excel.Workbook.Worksheets.Add("NFe_Saida_Compara_ICMS"); //Worksheet name
                            worksheet.Cells["A1"].Value = Class1.Versao_Frm();
                            worksheet.Cells["A1"].Style.Font.Bold = true;
                            worksheet.Cells["G1"].Value = Class1.criado_por();
                            worksheet.Cells["G1"].Style.Font.Bold = true;
                            worksheet.Cells["R1"].Value = txt_cod_cliente.Text + " - " + ad.EncryptString(txtRazaoSocial.Text);
                            worksheet.Cells["Y1"].Value = ad.EncryptString(Cnpj_auditoria);

                            worksheet.View.FreezePanes(4, 1);
                            worksheet.Cells["A3:AF3"].AutoFilter = true;

                            //cabeçalho
                            int cont = 0;
                            string texto_nomeColuna = "";
                            int texto_tamanhoColuna = 0;
                            //percorre por todos os cabeçalhos
                            for (int k = 0; k < Notas_detalheXbaseICMS.GetLength(0); k++)
                            {
                                cont = k;
                                texto_nomeColuna = Notas_detalheXbaseICMS[k, 0];
                                texto_tamanhoColuna = Convert.ToInt32(Notas_detalheXbaseICMS[k, 1]);
                                string col = ColumnLetter(cont);
                                worksheet.Cells[col + Class1.Cabecalho_4()].Value = texto_nomeColuna;
                                worksheet.Cells[col + Class1.Cabecalho_4()].Style.Font.Bold = true;
                                worksheet.Column(cont + 1).Width = texto_tamanhoColuna;
                            }
                            linha = 4;

                            List<string> lista = new List<string>();
                            for (int i = 0; i < 500; i++)
                            {
                                lista.Add(ColumnLetter(i));
                            }

                            Dictionary<string, List<Sped_Fiscal.notas_lancadas_do_sped_fiscal>> dic_notas_lancadas = sped.lista_notas_lancadas_do_sped_fiscal.Where(x => !string.IsNullOrEmpty(x.Chave)).GroupBy(a => a.Chave).ToDictionary(g => g.Key, g => g.ToList());
                            Dictionary<string, List<Sped_Fiscal.Inventario_movimento_mercadorias>> dic_inventario = sped.lista_Inventario_movimento_mercadorias.GroupBy(a => a.COD_ITEM.ToString()).ToDictionary(g => g.Key, g => g.OrderByDescending(a => a.data).ToList());

                            // Keeps each product without inventory only once on the
                            // products-without-inventory list, no matter how many times it is
                            // sold.
                            HashSet<string> HashSet2 = new HashSet<string>();

                            leitura.lista_XML_planilha = leitura.lista_XML_planilha.OrderBy(x => x.data_emissao).ToList();

                            foreach (Xml_leitura.XML itens in leitura.lista_XML_planilha)
                            {
                                string lancou_obs = string.Empty;
                                if (dic_notas_lancadas.TryGetValue(itens.chave, out List<Sped_Fiscal.notas_lancadas_do_sped_fiscal> lancamento))
                                {
                                    if (lancamento != null)
                                    {
                                        foreach (Sped_Fiscal.notas_lancadas_do_sped_fiscal entrada in lancamento)
                                        {
                                            itens.data_emissao = entrada.Emissao;
                                            itens.data_entrada = entrada.Entrada;
                                            itens.situacao = entrada.situacao;
                                            itens.operacao = entrada.Operacao_Entrada_saida;
                                            if (itens.operacao == Class1.Vazio()) { itens.operacao = Class1.Entrada(); }
                                            if (itens.operacao == Class1.E()) { itens.operacao = Class1.Saida(); }
                                            lancou_obs = Class1.Sim();

                                            break;
                                        }
                                    }
                                }


                                double valor_preco_por_item = 0;
                                double valor_icms = 0;
                                double valor_preco_por_item_sem_PIS_COFINS = 0;
                                double valor_icms_sem_PIS_COFINS = 0;
                                if (dic_inventario.TryGetValue(itens.cod_produto_xml, out List<Sped_Fiscal.Inventario_movimento_mercadorias> invetario))
                                {
                                    var it = invetario.Where(x => x.data <= itens.data_emissao && x.Preco_por_item > 0).OrderByDescending(m => m.data).ToList();

                                    if (it.Count > 0)
                                    {
                                        foreach (Sped_Fiscal.Inventario_movimento_mercadorias inventario_itens in it)
                                        {

                                            //achado o item no inventário
                                            if (inventario_itens.Preco_por_item <= itens.valor / itens.quantidade && itens.unidade != Class1.UN())
                                            {
                                                valor_preco_por_item_sem_PIS_COFINS = inventario_itens.Preco_por_item;
                                                valor_icms_sem_PIS_COFINS = inventario_itens.credito_icms;
                                                valor_preco_por_item = 0;
                                                break;
                                            }
                                            else if (inventario_itens.Preco_por_item > itens.valor / itens.quantidade && itens.unidade != Class1.UN())
                                            {
                                                valor_preco_por_item = inventario_itens.Preco_por_item;
                                                valor_preco_por_item_sem_PIS_COFINS = valor_preco_por_item;
                                            }
                                            //achado o item no inventário
                                            else if (inventario_itens.Preco_por_item > itens.valor && itens.unidade == Class1.UN())
                                            {
                                                valor_preco_por_item_sem_PIS_COFINS = (inventario_itens.Preco_por_item / 1000) * (itens.quantidade * 1000);
                                                valor_icms_sem_PIS_COFINS = (inventario_itens.credito_icms / 1000) * (itens.quantidade * 1000);
                                                valor_preco_por_item = 0;
                                                break;
                                            }
                                            else if (inventario_itens.Preco_por_item < itens.valor && itens.unidade == Class1.UN())
                                            {
                                                valor_preco_por_item_sem_PIS_COFINS = inventario_itens.Preco_por_item * itens.quantidade;
                                                valor_icms_sem_PIS_COFINS = inventario_itens.credito_icms * itens.quantidade;
                                                valor_preco_por_item = 0;
                                                break;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Products with no inventory at all are collected even when
                                    // their note is missing from the bookkeeping, because this
                                    // check runs before the lancou_obs test.
                                    if (!HashSet2.Contains(itens.cod_produto_xml))
                                    {
                                        lista_produtos_Name.Add(itens);
                                        HashSet2.Add(itens.cod_produto_xml);
                                    }
                                }

                                double somar = 0;
                                double vPIS_vCOFINS = 0;
                                double Lucro_bruto = 0;

                                if (lancou_obs != string.Empty)
                                {
                                    try
                                    {
                                        int a = 0;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.data_emissao.ToString(Class1.excel_formata_dd_mm_yyyy());//Data_de_emissao
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cod_produto_xml;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.descricao;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.quantidade;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.cfop;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = itens.total; /*vProd*/

                                        double custo_total = (valor_preco_por_item_sem_PIS_COFINS * itens.quantidade);
                                        if (itens.unidade == Class1.UN())
                                        {
                                            custo_total = valor_preco_por_item_sem_PIS_COFINS;
                                        }

                                        somar = itens.total - custo_total;


                                        valor_icms = itens.unidade == Class1.UN() ? valor_icms_sem_PIS_COFINS : valor_icms_sem_PIS_COFINS * itens.quantidade;

                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = custo_total; /*Icms_10_prin*/
                                        // Without a cost, the difference, the profit and the
                                        // margin stay at zero instead of showing the full sale as
                                        // profit.
                                        if (custo_total == 0) { somar = 0; }
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = somar;

                                        if (custo_total > 0)
                                        {
                                            Lucro_bruto = somar - itens.icms + valor_icms;
                                            if (itens.vPIS > 0)
                                            {
                                                vPIS_vCOFINS = (custo_total * 1.65 / 100) + (custo_total * 7.6 / 100);
                                                Lucro_bruto = Lucro_bruto - (itens.vPIS + itens.vCOFINS) + vPIS_vCOFINS;
                                            }
                                        }

                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = Lucro_bruto;  /*Lucro_bruto*/

                                        double valordevalor = 0;
                                        if (custo_total != 0)
                                        {
                                            // The margin is gross profit over cost, rounded to two
                                            // places: a profit of 25 on a cost of 100 gives 0.25.
                                            // It stays at 0 when there is no cost.
                                            valordevalor = Lucro_bruto / custo_total;
                                            valordevalor = Math.Round(valordevalor, 2);
                                        }

                                        worksheet.Cells[lista[a] + linha.ToString()].Style.Numberformat.Format = Class1.Num00();
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = valordevalor;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = valor_preco_por_item;
                                        worksheet.Cells[lista[a++] + linha.ToString()].Value = ad.EncryptString(itens.chave);
                                        linha++;
                                    }
                                    catch (Exception x)
                                    {
                                        string mensagem = Class1.Mensagem_erro_catch() + x.Message + Class1.criado_por_C() + x.StackTrace;
                                        MessageBox.Show(mensagem, Class1.Atencao_Cancelar(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            worksheet.View.ZoomScale = 70;
                        }//comparação compara icms

                        if (gerar_planilhas == true)
                        {
                            var worksheet = excel.Workbook.Worksheets.Add("NFe_Saida_sem_lancar"); //Worksheet name
                            worksheet.Cells["A1"].Value = Class1.Versao_Frm();
                            worksheet.Cells["A1"].Style.Font.Bold = true;
                            worksheet.Cells["G1"].Value = Class1.criado_por();
                            worksheet.Cells["G1"].Style.Font.Bold = true;
                            worksheet.Cells["R1"].Value = txt_cod_cliente.Text + " - " + ad.EncryptString(txtRazaoSocial.Text);
                            worksheet.Cells["R1"].Style.Font.Bold = true;
                            worksheet.Cells["Y1"].Value = ad.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                            worksheet.Cells["Y1"].Style.Font.Bold = true;

                            worksheet.View.FreezePanes(4, 1);
                            worksheet.Cells["A3:I3"].AutoFilter = true;

                            //cabeçalho
                            linha = 4;
                            int cont = 0;
                            string texto_nomeColuna = "";
                            int texto_tamanhoColuna = 0;
                            // linha is not used by the header loop and is set again after it.
                            linha = 0;
                            for (char c = 'A'; c <= 'Z'; c++)
                            {
                                for (int i = 0; i < Resumo.GetLength(0); i++)
                                {
                                    if (cont == i)
                                    {
                                        texto_nomeColuna = Resumo[i, 0];
                                        texto_tamanhoColuna = Convert.ToInt32(Resumo[i, 1]);
                                    }
                                }
                                worksheet.Cells[c + Class1.Cabecalho_4()].Value = texto_nomeColuna;
                                worksheet.Cells[c + Class1.Cabecalho_4()].Style.Font.Bold = true;
                                worksheet.Column(cont + 1).Width = texto_tamanhoColuna;
                                cont++;
                                texto_nomeColuna = "";
                                texto_tamanhoColuna = 5;
                            }

                            linha = 4;

                            // Products are listed by description.
                            lista_produtos_Name = lista_produtos_Name.OrderBy(x => x.descricao).ToList();
                            foreach (Xml_leitura.XML itens in lista_produtos_Name)
                            {
                                Application.DoEvents();

                                // As in the first sheet, the column loop writes one row and then
                                // breaks.
                                for (char c = 'A'; c <= 'Z'; c++)
                                {
                                    worksheet.Cells[c++ + linha.ToString()].Value = itens.cod_produto_xml;
                                    worksheet.Cells[c++ + linha.ToString()].Value = itens.codigo_barra;
                                    worksheet.Cells[c++ + linha.ToString()].Value = itens.descricao;

                                    linha++;
                                    break;
                                }
                            }
                            worksheet.View.ZoomScale = 70;
                        }//NFe_Saida_sem_lancar

                        // Get a FileInfo object
                        FileInfo excelFile = new FileInfo(caminho_arquivo);

                        // The workbook is saved before it is opened. If opening the file with its
                        // associated program fails, the error is ignored, and the saved file stays
                        // in place.
                        excel.SaveAs(excelFile);
                        try
                        {
                            System.Diagnostics.Process.Start(caminho_arquivo);
                        }
                        catch (Exception)
                        {

                        }

                    }
                }
                catch (Exception x)
                {
                    string mensagem = Class1.Mensagem_erro_catch() + x.Message + Class1.criado_por_C() + x.StackTrace;
                    MessageBox.Show(mensagem, Class1.Atencao_Cancelar(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Returns the value in the second column of the first row whose code matches, or null when
        /// no row matches.
        /// </summary>
        private static string Verifica_aliquota(string[,] array, string cod)
        {
            for (int j = 0; j < array.GetLength(0); j++)
            {
                if (array[j, 0] == cod)
                {
                    return array[j, 1];
                }
            }
            return null;
        }
    }
}
