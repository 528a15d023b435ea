using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using LorveRen.W_classes;
using App.Resources;
using System.Drawing.Text;
using System.Text.RegularExpressions;

namespace LorveRen.Integrações
{
    public class FrmExportarPlanilha_do_SPED : Form
    {
        public string Cnpj_auditoria = coi.cpt.E();
        private Acesso_dados Configuracoes = new Acesso_dados();
        private Monitor_de_XML monitor_ = new Monitor_de_XML();
        private CodeTable municipios = new CodeTable();

        public List<Bloco0150_F> lista_Bloco0150_F = new List<Bloco0150_F>();
        private List<bloco0200> lista_bloco0200 = new List<bloco0200>();
        public List<Registro_de_notas_no_sped_fiscal> lista_Registro_de_notas_no_sped_fiscal = new List<Registro_de_notas_no_sped_fiscal>();
        public FrmExportarPlanilha_do_SPED()
        {
            InitializeComponent();
        }

        private void FrmExportarPlanilha_do_SPED_Load(object sender, EventArgs e)
        {

        }
        private string[,] colunicms2520 = new string[,] {
        { coi.cpt.cfH(), coi.cpt.eO() },
        { coi.cpt.fA(), coi.cpt.eO() },
        { coi.cpt.cfh(), coi.cpt.eO() },
        { coi.cpt.CYO(), coi.cpt.Fn() },
        { coi.cpt.IC(), coi.cpt.eO() },
        { coi.cpt.bu(), coi.cpt.eO() },
        { coi.cpt.ka(), coi.cpt.CSg() },
        { coi.cpt.cfI(), coi.cpt.Fn() },
        { coi.cpt.jk(), coi.cpt.eO() },
        { coi.cpt.jL(), coi.cpt.eO() },
        { coi.cpt.jm(), coi.cpt.eO() },
        { coi.cpt.Ie(), coi.cpt.jN() },
        { coi.cpt.Fq(), coi.cpt.eO() },
        { coi.cpt.cfi(), coi.cpt.eO() },
        { coi.cpt.kd(), coi.cpt.eO() },
        { coi.cpt.jV(), coi.cpt.eO() },
        { coi.cpt.CxQ(), coi.cpt.dK() },
        { coi.cpt.o(), coi.cpt.Fn() },
        { coi.cpt.cfJ(), coi.cpt.Fn() },
        { coi.cpt.q(), coi.cpt.CYD() },
        { coi.cpt.cfj(), coi.cpt.Ff() },
        { coi.cpt.IB(), coi.cpt.dK() }
        };

        private string[,] colunicms2530 = new string[,] {
        { coi.cpt.cfH(), coi.cpt.eO() },
        { coi.cpt.fA(), coi.cpt.eO() },
        { coi.cpt.CYO(), coi.cpt.Fn() },
        { coi.cpt.IC(), coi.cpt.eO() },
        { coi.cpt.bu(), coi.cpt.eO() },
        { coi.cpt.ka(), coi.cpt.CSg() },
        { coi.cpt.cfI(), coi.cpt.Fn() },
        { coi.cpt.Ie(), coi.cpt.jN() },
        { coi.cpt.Fq(), coi.cpt.eO() },
        { coi.cpt.kd(), coi.cpt.eO() },
        { coi.cpt.Cwj(), coi.cpt.eO() },
        { coi.cpt.CwJ(), coi.cpt.eO() },
        { coi.cpt.cfK(), coi.cpt.eO() },
        { coi.cpt.IB(), coi.cpt.dK() }
        };
        private string[,] Nova_planilha = new string[,] {
        { coi.cpt.fA(), coi.cpt.eO() },
        { coi.cpt.cfk(), coi.cpt.eO() },
        { coi.cpt.cfL(), coi.cpt.Fn() },
        { coi.cpt.cfl(), coi.cpt.Fn() },
        { coi.cpt.cfM(), coi.cpt.Fn() }
        };
        public TextBox txtImportacaoSpedFiscal;
        public Button btnLocalizarSpedFiscal;
        private Label label10;
        private FolderBrowserDialog folderBrowserDialog;
        private OpenFileDialog openFileDialog;
        private System.ComponentModel.IContainer components = null;

        private void btnDestinoPlanilha_Click(object sender, EventArgs e)
        {
            // The invoice list is emptied only here, so one click can gather rows from every file
            // in a folder into a single workbook.
            lista_Registro_de_notas_no_sped_fiscal.Clear();
            // Answering Yes picks a single file; any other answer picks a folder instead.
            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txtImportacaoSpedFiscal.Text = coi.cpt.E();
                openFileDialog.Multiselect = false;
                openFileDialog.Title = coi.cpt.Dm();
                openFileDialog.Filter = coi.cpt.DN();
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.ReadOnlyChecked = true;
                openFileDialog.ShowReadOnly = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Multiselect is off, so this loop adds at most one name and the text box ends
                    // up holding exactly one path.
                    foreach (String file in openFileDialog.FileNames)
                    {
                        txtImportacaoSpedFiscal.Text = txtImportacaoSpedFiscal.Text + file;
                    }
                }
            }
            else
            {
                txtImportacaoSpedFiscal.Text = coi.cpt.E();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    txtImportacaoSpedFiscal.Text = txtImportacaoSpedFiscal.Text + folderBrowserDialog.SelectedPath;
                }
            } 
            // This runs even when a dialog is cancelled. The path is then empty, neither branch
            // below matches, and no workbook is offered.
            Leitura_dos_arquivos();
        }
        /// <summary>
        /// Reads the path in the text box, either a folder searched recursively or one file, then
        /// exports once if any rows were collected. The info form stays open for the whole run.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            Form FrmInformacoes_ = new FrmInformacoes();
            FrmInformacoes_.MdiParent = this.MdiParent;
            FrmInformacoes_.Show();
            string caminho = txtImportacaoSpedFiscal.Text;
            if (Directory.Exists(caminho))
            {
                DirectoryInfo directoryinfo_ = new DirectoryInfo(caminho);
                // AllDirectories also reads matching files in subfolders.
                FileInfo[] allFiles = directoryinfo_.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                foreach (var fi in allFiles)
                {
                    ImportacaoSpedFiscal(fi.FullName);
                }
            }
            else if (File.Exists(caminho))
            {
                ImportacaoSpedFiscal(caminho);
            }
            // The save dialog only appears when at least one row was read, so the report code can
            // assume a non-empty list.
            if (lista_Registro_de_notas_no_sped_fiscal.Count > 0)
            {
                Relatorio_excel_sped();
            }
            FrmInformacoes_.Close();
        }
        /// <summary>
        /// Parses one pipe-delimited bookkeeping file line by line and appends invoice rows to the
        /// shared list. It works as a state machine: header rows set the current invoice fields and
        /// the registro flag, and later detail rows copy those fields into each new row.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            // Supplier and product lookups are cleared for each file, so a detail row only
            // resolves codes declared earlier in the same file. The invoice list is not cleared
            // here.
            lista_Bloco0150_F.Clear();
            lista_bloco0200.Clear();
            string caminho_ = caminho;
            if (File.Exists(caminho_))
            {
                try
                {
                    using (StreamReader txt_ = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string line;
                        string razaoemp = coi.cpt.E();
                        string cnpjemp = coi.cpt.E();
                        string cnpjforne = coi.cpt.E();
                        string forncedor = coi.cpt.E();
                        string descricao_interna = coi.cpt.E();
                        string codigomunicipio0150 = coi.cpt.E();
                        string nf = coi.cpt.E();
                        string chave = coi.cpt.E();
                        string dtemissao = coi.cpt.E();
                        string dtentrada = coi.cpt.E();
                        string entrada_saida = coi.cpt.E();
                        string registro = coi.cpt.E();
                        // Until the row that carries the reference month is read, rows are stamped
                        // with the current time.
                        DateTime referenciames = DateTime.Now;
                        while ((line = txt_.ReadLine()) != null)
                        {
                            string[] columns = line.Split('|');
                            // This only guarantees four fields. Row types read higher indexes, and
                            // a short row throws into the catch at the end, which stops the rest
                            // of the file. Rows added before that point stay in the list.
                            if (columns.Length >= 4)
                            {
                                string tipo_da_linha = columns[1];
                                if (tipo_da_linha == coi.cpt.dd())
                                {
                                    // Field layout: [0] is the empty text before the first pipe
                                    // and [1] is the row type, so data fields start at index 2.
                                    referenciames = DateTime.ParseExact(columns[4], coi.cpt.Fs(), null);
                                    razaoemp = columns[6];
                                    cnpjemp = columns[7];
                                }
                                if (tipo_da_linha == coi.cpt.fg())
                                {
                                    Bloco0150_F b0 = new Bloco0150_F();
                                    
                                    b0.codigo_0150_F = columns[2];
                                    b0.razao_0150_F = columns[3];
                                    b0.cnpj_0150_F = columns[5];
                                    b0.inscricao_0150_F = columns[7];
                                    b0.codmunicipio_0150_F = columns[8];
                                    lista_Bloco0150_F.Add(b0);
                                }
                                if (tipo_da_linha == coi.cpt.fH())
                                {
                                    bloco0200 b0 = new bloco0200();
                                    b0.codigoproduto0200 = columns[2];
                                    b0.descricaoproduto0200 = columns[3];
                                    b0.codbarraproduto0200 = columns[4];
                                    b0.ncmproduto0200 = columns[8];
                                    b0.cest0200 = columns[13];
                                    lista_bloco0200.Add(b0);
                                }
                                // Detail rows of this type are taken only while the last header
                                // set registro to CP(). After a header whose supplier field equals
                                // dh(), or after a row of the type at 302, they are skipped.
                                if (tipo_da_linha == coi.cpt.fI())
                                {
                                    if (registro == coi.cpt.CP())
                                    {
                                        Registro_de_notas_no_sped_fiscal pegar_nfe_ = new Registro_de_notas_no_sped_fiscal();
                                        pegar_nfe_.referencia_mes = referenciames;
                                        pegar_nfe_.empresa = razaoemp;
                                        pegar_nfe_.cnpj = cnpjemp;
                                        pegar_nfe_.codigo_produto = coi.cpt.E();

                                        // Supplier fields stay null when no declared supplier code
                                        // matches cnpjforne.
                                        if (forncedor != coi.cpt.dh())
                                        {
                                            foreach (Bloco0150_F item in lista_Bloco0150_F)
                                            {
                                                if (item.codigo_0150_F == cnpjforne)
                                                {
                                                    pegar_nfe_.cnpjforncecedor = item.cnpj_0150_F;
                                                    pegar_nfe_.fornecedor = item.razao_0150_F;
                                                    pegar_nfe_.inscricaoforncedor = item.inscricao_0150_F;
                                                    // The municipality code must have at least two
                                                    // characters, and only its first two are passed to
                                                    // ufestado. A lookup that returns null makes .Value
                                                    // throw, which ends this file.
                                                    pegar_nfe_.codigo_ibge = monitor_.ufestado(item.codmunicipio_0150_F.Substring(0, 2));
                                                    CodeTable.CodePair? municipio = municipios.Find(item.codmunicipio_0150_F);
                                                    pegar_nfe_.cidade = municipio.Value.Name;
                                                    break;
                                                }
                                            }
                                        }
                                        // Each date falls back to the other when its own text does
                                        // not parse. If both fail, the outer catch leaves the date
                                        // at DateTime's default value, and that row sorts last on
                                        // the first sheet.
                                        try
                                        {          
                                            //implementação da regra para emissão no SPED
                                            try { pegar_nfe_.data_emissao = DateTime.ParseExact(dtemissao, coi.cpt.Fs(), null); }
                                            catch (Exception) { pegar_nfe_.data_emissao = DateTime.ParseExact(dtentrada, coi.cpt.Fs(), null); }
                                            //implementação da regra para a data de entrada no SPED
                                            try { pegar_nfe_.data_entrada = DateTime.ParseExact(dtentrada, coi.cpt.Fs(), null); }
                                            catch (Exception) { pegar_nfe_.data_entrada = DateTime.ParseExact(dtemissao, coi.cpt.Fs(), null); }
                                        }
                                        catch (Exception) { }
                                        pegar_nfe_.numero = nf;
                                        pegar_nfe_.chave = chave;
                                        pegar_nfe_.valor = 0;
                                        if (columns[5] != coi.cpt.E())
                                        {
                                            pegar_nfe_.valor = Convert.ToDouble(columns[5]);
                                        }
                                        pegar_nfe_.descricao = coi.cpt.E();
                                        pegar_nfe_.ncm = coi.cpt.E();
                                        pegar_nfe_.cest = coi.cpt.E();
                                        pegar_nfe_.gtin = coi.cpt.E();
                                        pegar_nfe_.cst = columns[2];
                                        pegar_nfe_.cfop = columns[3];
                                        pegar_nfe_.entrada_saida = coi.cpt.fj();
                                        
                                        // The first character of the CFOP alone decides the
                                        // direction label. An empty CFOP makes Substring throw.
                                        if (pegar_nfe_.cfop.Substring(0, 1) == coi.cpt.CTc() || pegar_nfe_.cfop.Substring(0, 1) == coi.cpt.CTD())
                                        {
                                            pegar_nfe_.entrada_saida = coi.cpt.fe();
                                        }
                                        pegar_nfe_.basec = 0;
                                        pegar_nfe_.icms = 0;
                                        pegar_nfe_.aliquota = 0;
                                        if (columns[6] != coi.cpt.E())
                                        {
                                            pegar_nfe_.basec = Convert.ToDouble(columns[6]);
                                        }
                                        if (columns[4] != coi.cpt.E())
                                        {
                                            pegar_nfe_.aliquota = Convert.ToDouble(columns[4]);
                                        }
                                        if (columns[7] != coi.cpt.E())
                                        {
                                            pegar_nfe_.icms = Convert.ToDouble(columns[7]);
                                        }

                                        lista_Registro_de_notas_no_sped_fiscal.Add(pegar_nfe_);
                                    }
                                }
                                // This header resets registro first. Fields of the previous
                                // invoice are kept until a header whose supplier field differs
                                // from dh() overwrites them.
                                if (tipo_da_linha == coi.cpt.dH())
                                {
                                    registro = coi.cpt.E();
                                    forncedor = columns[5];
                                    if (forncedor != coi.cpt.dh())
                                    {
                                        nf = columns[8];
                                        chave = columns[9];
                                        entrada_saida = columns[16];
                                        dtemissao = columns[10];
                                        dtentrada = columns[11];
                                        descricao_interna = columns[6];
                                        cnpjforne = columns[4];
                                        registro = coi.cpt.CP();
                                    }
                                }
                                // Item rows set registro to HB(), so detail rows of the types at
                                // 212 and 382 that follow are ignored until the next header.
                                if (tipo_da_linha == coi.cpt.fh())
                                {
                                    registro = coi.cpt.HB();
                                    Registro_de_notas_no_sped_fiscal pegar_nfe_ = new Registro_de_notas_no_sped_fiscal();
                                    pegar_nfe_.referencia_mes = referenciames;
                                    pegar_nfe_.empresa = razaoemp;
                                    pegar_nfe_.cnpj = cnpjemp;
                                    pegar_nfe_.codigo_produto = columns[3];

                                    // The supplier comes from the most recent header's cnpjforne,
                                    // not from the item row.
                                    foreach (Bloco0150_F item in lista_Bloco0150_F)
                                    {
                                        if (item.codigo_0150_F == cnpjforne)
                                        {
                                            pegar_nfe_.cnpjforncecedor = item.cnpj_0150_F;
                                            pegar_nfe_.fornecedor = item.razao_0150_F;
                                            pegar_nfe_.inscricaoforncedor = item.inscricao_0150_F;
                                            pegar_nfe_.codigo_ibge = monitor_.ufestado(item.codmunicipio_0150_F.Substring(0, 2));
                                            CodeTable.CodePair? municipio = municipios.Find(item.codmunicipio_0150_F);
                                            pegar_nfe_.cidade = municipio.Value.Name;
                                            break;
                                        }
                                    }
                                    // Unlike the other row types, these dates have no fallback. A
                                    // parse failure aborts the rest of the file through the outer
                                    // catch.
                                    pegar_nfe_.data_emissao = DateTime.ParseExact(dtemissao, coi.cpt.Fs(), null);
                                    pegar_nfe_.data_entrada = DateTime.ParseExact(dtentrada, coi.cpt.Fs(), null);
                                    pegar_nfe_.numero = nf;
                                    pegar_nfe_.chave = chave;
                                    pegar_nfe_.valor = 0;
                                    if (columns[7] != coi.cpt.E())
                                    {
                                        pegar_nfe_.valor = Convert.ToDouble(columns[7]);
                                    }
                                    pegar_nfe_.unidade = columns[6];
                                    if (columns[5] != coi.cpt.E())
                                    {
                                        pegar_nfe_.quantidade = Convert.ToDouble(columns[5]);
                                    }
                                    // The unit price is the item value over its quantity; a zero
                                    // quantity leaves it at zero.
                                    if (pegar_nfe_.quantidade != 0)
                                    {
                                        pegar_nfe_.preco_unitario = pegar_nfe_.valor / pegar_nfe_.quantidade;
                                    }
                                    //passando a descrição do produto
                                    foreach (bloco0200 item in lista_bloco0200)
                                    {
                                        if (item.codigoproduto0200 == columns[3])
                                        {
                                            pegar_nfe_.descricao = item.descricaoproduto0200;
                                            pegar_nfe_.ncm = item.ncmproduto0200;
                                            pegar_nfe_.cest = item.cest0200;
                                            pegar_nfe_.gtin = item.codbarraproduto0200;
                                            break;
                                        }
                                    }
                                    pegar_nfe_.cst = columns[10];
                                    pegar_nfe_.cfop = columns[11];
                                    pegar_nfe_.entrada_saida = coi.cpt.fj();

                                    if (pegar_nfe_.cfop.Substring(0, 1) == coi.cpt.CTc() || pegar_nfe_.cfop.Substring(0, 1) == coi.cpt.CTD())
                                    {
                                        pegar_nfe_.entrada_saida = coi.cpt.fe();
                                    }
                                    pegar_nfe_.basec = 0;
                                    pegar_nfe_.icms = 0;
                                    pegar_nfe_.aliquota = 0;
                                    if (columns[13] != coi.cpt.E())
                                    {
                                        pegar_nfe_.basec = Convert.ToDouble(columns[13]);
                                    }
                                    if (columns[14] != coi.cpt.E())
                                    {
                                        pegar_nfe_.aliquota = Convert.ToDouble(columns[14]);
                                    }
                                    if (columns[15] != coi.cpt.E())
                                    {
                                        pegar_nfe_.icms = Convert.ToDouble(columns[15]);
                                    }

                                    lista_Registro_de_notas_no_sped_fiscal.Add(pegar_nfe_);
                                }
                                // This header always sets registro to CP(), with no supplier
                                // check, and its field positions differ from the header at 286.
                                if (tipo_da_linha == coi.cpt.di())
                                {
                                    nf = columns[9];
                                    chave = columns[10];
                                    entrada_saida = columns[15];
                                    dtemissao = columns[11];
                                    dtentrada = columns[12];
                                    descricao_interna = columns[6];
                                    cnpjforne = columns[4];
                                    registro = coi.cpt.CP();
                                }
                                if (tipo_da_linha == coi.cpt.HC())
                                {
                                    if (registro == coi.cpt.CP())
                                    {
                                        Registro_de_notas_no_sped_fiscal pegar_nfe_ = new Registro_de_notas_no_sped_fiscal();
                                        pegar_nfe_.referencia_mes = referenciames;
                                        pegar_nfe_.empresa = razaoemp;
                                        pegar_nfe_.cnpj = cnpjemp;
                                        pegar_nfe_.codigo_produto = coi.cpt.E();

                                        foreach (Bloco0150_F item in lista_Bloco0150_F)
                                        {
                                            if (item.codigo_0150_F == cnpjforne)
                                            {
                                                pegar_nfe_.cnpjforncecedor = item.cnpj_0150_F;
                                                pegar_nfe_.fornecedor = item.razao_0150_F;
                                                pegar_nfe_.inscricaoforncedor = item.inscricao_0150_F;
                                                pegar_nfe_.codigo_ibge = monitor_.ufestado(item.codmunicipio_0150_F.Substring(0, 2));
                                                CodeTable.CodePair? municipio = municipios.Find(item.codmunicipio_0150_F);
                                                pegar_nfe_.cidade = municipio.Value.Name;
                                                break;
                                            }
                                        }
                                        try
                                        {
                                            //implementação da regra para emissão no SPED
                                            try { pegar_nfe_.data_emissao = DateTime.ParseExact(dtemissao, coi.cpt.Fs(), null); }
                                            catch (Exception) { pegar_nfe_.data_emissao = DateTime.ParseExact(dtentrada, coi.cpt.Fs(), null); }
                                            //implementação da regra para a data de entrada no SPED
                                            try { pegar_nfe_.data_entrada = DateTime.ParseExact(dtentrada, coi.cpt.Fs(), null); }
                                            catch (Exception) { pegar_nfe_.data_entrada = DateTime.ParseExact(dtemissao, coi.cpt.Fs(), null); }
                                        }
                                        catch (Exception) { }
                                        pegar_nfe_.numero = nf;
                                        pegar_nfe_.chave = chave;
                                        pegar_nfe_.valor = 0;
                                        if (columns[5] != coi.cpt.E())
                                        {
                                            pegar_nfe_.valor = Convert.ToDouble(columns[5]);
                                        }
                                        pegar_nfe_.descricao = coi.cpt.E();
                                        pegar_nfe_.ncm = coi.cpt.E();
                                        pegar_nfe_.cest = coi.cpt.E();
                                        pegar_nfe_.gtin = coi.cpt.E();
                                        pegar_nfe_.cst = columns[2];
                                        pegar_nfe_.cfop = columns[3];
                                        pegar_nfe_.entrada_saida = coi.cpt.fj();
                                        if (pegar_nfe_.cfop.Substring(0, 1) == coi.cpt.CTc() || pegar_nfe_.cfop.Substring(0, 1) == coi.cpt.CTD())
                                        {
                                            pegar_nfe_.entrada_saida = coi.cpt.fe();
                                        }
                                        pegar_nfe_.basec = 0;
                                        pegar_nfe_.icms = 0;
                                        pegar_nfe_.aliquota = 0;
                                        if (columns[6] != coi.cpt.E())
                                        {
                                            pegar_nfe_.basec = Convert.ToDouble(columns[6]);
                                        }
                                        if (columns[4] != coi.cpt.E())
                                        {
                                            pegar_nfe_.aliquota = Convert.ToDouble(columns[4]);
                                        }
                                        if (columns[7] != coi.cpt.E())
                                        {
                                            pegar_nfe_.icms = Convert.ToDouble(columns[7]);
                                        }
                                        lista_Registro_de_notas_no_sped_fiscal.Add(pegar_nfe_);
                                    }
                                }
                                // Rows of this type keep only the raw line in E110. The first
                                // sheet skips any row with E110 set, and the price sheet excludes
                                // them because entrada_saida stays null.
                                if (tipo_da_linha == coi.cpt.CUI())
                                {
                                    Registro_de_notas_no_sped_fiscal pegar_nfe_ = new Registro_de_notas_no_sped_fiscal();
                                    pegar_nfe_.referencia_mes = referenciames;
                                    pegar_nfe_.empresa = razaoemp;
                                    pegar_nfe_.cnpj = cnpjemp;
                                    pegar_nfe_.E110 = line;
                                    lista_Registro_de_notas_no_sped_fiscal.Add(pegar_nfe_);
                                }
                            }
                            // Lets the form repaint during long files. Other UI events can also
                            // run mid-parse.
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                MessageBox.Show(coi.cpt.da() + caminho_ + coi.cpt.dJ(), coi.cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Builds a two-sheet workbook from the collected rows and saves it to the chosen path. Any
        /// failure is shown in a message box, and no file is written.
        /// </summary>
        public void Relatorio_excel_sped()
        {
            string nome_arquivo = coi.cpt.E();
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = coi.cpt.cfm();
                sfd.FileName = coi.cpt.cfN() + DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.aR();
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    nome_arquivo = sfd.FileName;
                }
            }
            if (nome_arquivo != coi.cpt.E())
            {
                try
                {
                    string search_;
                    search_ = coi.cpt.ar();
                    Regex r = new Regex(search_);
                    // Removes the extension text so that exactly one aR() suffix ends the name,
                    // even when the user already typed it.
                    string arquivo = nome_arquivo.Replace(coi.cpt.aR(), coi.cpt.E()).Replace(coi.cpt.aS(), coi.cpt.E()) + coi.cpt.aR();
                    using (ExcelPackage excel_serie_1 = new ExcelPackage())
                    {
                        var excelworksheet_serie_1 = excel_serie_1.Workbook.Worksheets.Add(coi.cpt.Fu()); 
                        var excelworksheet_serie_2 = excel_serie_1.Workbook.Worksheets.Add(coi.cpt.cu());


                        excelworksheet_serie_1.Cells[coi.cpt.FY()].Value = coi.cpt.jR(); 
                        excelworksheet_serie_1.Cells[coi.cpt.jr()].Value = coi.cpt.jS(); 
                        // Only the first record supplies the company name and CNPJ for the title
                        // cells.
                        foreach (Registro_de_notas_no_sped_fiscal itens_ in lista_Registro_de_notas_no_sped_fiscal) 
                        { 
                            excelworksheet_serie_1.Cells[coi.cpt.Fy()].Value = Configuracoes.EncryptString(itens_.empresa); 
                            // The CNPJ must be all digits. Otherwise Convert.ToUInt64 throws, the
                            // whole export fails and nothing is saved.
                            excelworksheet_serie_1.Cells[coi.cpt.HK()].Value = Configuracoes.EncryptString(Convert.ToUInt64(itens_.cnpj).ToString(coi.cpt.ag())); 
                            break; 
                        }
                        // Freezes rows 1 to 3 (title and header rows). Data rows start at row 4.
                        excelworksheet_serie_1.View.FreezePanes(4, 1);
                        excelworksheet_serie_1.Cells[coi.cpt.cfn()].AutoFilter = true;


                        int lPosicaoCabecalho_serie_1 = 0;
                        Application.DoEvents();
                        int i = 0;
                        string valor_coluna = coi.cpt.E();
                        int largura_aba = 0;
                        // Writes a header for every letter from A to Z. Positions past the end of
                        // the array get an empty title and width 5, so the array sets at most 26
                        // columns.
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            for (int a = 0, _length = colunicms2520.GetLength(0); a < _length; a++)
                            {
                                if (i == a)
                                {
                                    valor_coluna = colunicms2520[a, 0];
                                    // The width text must be an integer string, or Convert.ToInt32
                                    // throws.
                                    largura_aba = Convert.ToInt32(colunicms2520[a, 1]);
                                }
                            }
                            excelworksheet_serie_1.Cells[c.ToString() + coi.cpt.fJ()].Value = valor_coluna;
                            excelworksheet_serie_1.Cells[c.ToString() + coi.cpt.fJ()].Style.Font.Bold = true;
                            excelworksheet_serie_1.Column(i + 1).Width = largura_aba;
                            i++;
                            valor_coluna = coi.cpt.E();
                            largura_aba = 5;
                        }
                        lPosicaoCabecalho_serie_1 = 4;
                        // Newest entry date comes first.
                        foreach (Registro_de_notas_no_sped_fiscal itens_ in lista_Registro_de_notas_no_sped_fiscal.OrderByDescending(c => c.data_entrada).ToList())
                        {
                            if (itens_.E110 == null)
                            {
                                try
                                {
                                    // The loop runs once. The letter c is a column cursor, and
                                    // each c++ moves one column, so the order of these writes must
                                    // match the header array row for row (22 of each). Adding a
                                    // value here means adding a header in the same position.
                                    for (char c = 'A'; c <= 'Z'; c++)
                                    {
                                        // Both sheets share this single package, and both are
                                        // written by the one SaveAs call at the end.
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.entrada_saida;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.referencia_mes.ToString(coi.cpt.Fx());
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.data_emissao.ToString(coi.cpt.aC());
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.data_entrada.ToString(coi.cpt.aC());
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.numero;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.codigo_produto;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.descricao;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.gtin;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.ncm;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.cest;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.cst;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.cfop;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.valor;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.basec;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.icms;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.aliquota;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = Configuracoes.EncryptString_falso(itens_.fornecedor);
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = Configuracoes.EncryptString_falso(itens_.cnpjforncecedor);
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = Configuracoes.EncryptString_falso(itens_.inscricaoforncedor);
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.codigo_ibge;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = itens_.cidade;
                                        excelworksheet_serie_1.Cells[c++ + lPosicaoCabecalho_serie_1.ToString()].Value = Configuracoes.EncryptString_falso(itens_.chave);
                                        lPosicaoCabecalho_serie_1++;
                                        break;
                                    }
                                }
                                catch (Exception erro)
                                {
                                    string mensagem = coi.cpt.aK() + erro.Message + coi.cpt.ak() + erro.StackTrace;
                                    MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }


                        excelworksheet_serie_2.Cells[coi.cpt.FY()].Value = coi.cpt.jR();
                        excelworksheet_serie_2.Cells[coi.cpt.jr()].Value = coi.cpt.jS();
                        foreach (Registro_de_notas_no_sped_fiscal itens_ in lista_Registro_de_notas_no_sped_fiscal)
                        {
                            excelworksheet_serie_2.Cells[coi.cpt.Fy()].Value = Configuracoes.EncryptString(itens_.empresa);
                            excelworksheet_serie_2.Cells[coi.cpt.HK()].Value = Configuracoes.EncryptString(Convert.ToUInt64(itens_.cnpj).ToString(coi.cpt.ag()));
                            break;
                        }
                        excelworksheet_serie_2.View.FreezePanes(4, 1);
                        excelworksheet_serie_2.Cells[coi.cpt.cfn()].AutoFilter = true;


                        int lPosicaoCabecalho_serie_2 = 0;
                        Application.DoEvents();
                        int x = 0;
                        string valor_coluna_ = coi.cpt.E();
                        int largura_aba_ = 0;
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            for (int a = 0, _length = colunicms2530.GetLength(0); a < _length; a++)
                            {
                                if (x == a)
                                {
                                    valor_coluna_ = colunicms2530[a, 0];
                                    largura_aba_ = Convert.ToInt32(colunicms2530[a, 1]);
                                }
                            }
                            excelworksheet_serie_2.Cells[c.ToString() + coi.cpt.fJ()].Value = valor_coluna_;
                            excelworksheet_serie_2.Cells[c.ToString() + coi.cpt.fJ()].Style.Font.Bold = true;
                            excelworksheet_serie_2.Column(x + 1).Width = largura_aba_;
                            x++;
                            valor_coluna_ = coi.cpt.E();
                            largura_aba_ = 5;
                        }
                        // Data rows start below the frozen header rows.
                        lPosicaoCabecalho_serie_2 = 4;
                        // Sorting by product then date keeps each product's rows together, so the
                        // average below is recomputed only when the code changes. The query is
                        // lazy, and each Where re-sorts the full list.
                        IOrderedEnumerable<Registro_de_notas_no_sped_fiscal> notas_ordenadas = lista_Registro_de_notas_no_sped_fiscal.OrderBy(c => c.codigo_produto).ThenBy(c => c.data_entrada);
                        double preco_venda = 0.0;
                        string cpro_ = coi.cpt.E();
                        foreach (Registro_de_notas_no_sped_fiscal itens_c195 in notas_ordenadas)
                        {
                            // Only rows with the fj() direction and a product description qualify.
                            // In practice these are rows from the item type at 302, because the
                            // other detail types leave the description empty.
                            if (itens_c195.entrada_saida == coi.cpt.fj() && itens_c195.descricao != coi.cpt.E())
                            {
                                if (cpro_ != itens_c195.codigo_produto.ToString())
                                {
                                    // The group always contains the current row, so Count is at
                                    // least 1 and the division is defined.
                                    List<Registro_de_notas_no_sped_fiscal> mesmo_produto = notas_ordenadas.Where(c => c.codigo_produto == itens_c195.codigo_produto && c.unidade == itens_c195.unidade).ToList();
                                    // The threshold is 15% above the mean unit price for the same
                                    // code and unit. For example, prices 10, 12 and 14 give a mean
                                    // of 12 and a threshold of 13.8.
                                    preco_venda = (mesmo_produto.Sum(c => c.preco_unitario) / mesmo_produto.Count()) * 1.15;
                                }
                                cpro_ = itens_c195.codigo_produto.ToString();
                                // Only rows whose unit price is above the threshold are listed.
                                if (itens_c195.preco_unitario > preco_venda)
                                {
                                    try
                                    {
                                        // This is the same one-pass column cursor as the first
                                        // sheet. These 14 writes must follow the order of
                                        // colunicms2530.
                                        for (char c = 'A'; c <= 'Z'; c++)
                                        {
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.entrada_saida;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.referencia_mes.ToString(coi.cpt.Fx());
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.data_entrada.ToString(coi.cpt.aC());
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.numero;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.codigo_produto;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.descricao;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.gtin;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.cfop;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.valor;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.icms;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.quantidade;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.unidade;
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = itens_c195.preco_unitario.ToString(coi.cpt.DX());
                                            excelworksheet_serie_2.Cells[c++ + lPosicaoCabecalho_serie_2.ToString()].Value = Configuracoes.EncryptString(itens_c195.chave);
                                            lPosicaoCabecalho_serie_2++;
                                            break;
                                        }
                                    }
                                    catch (Exception erro)
                                    {
                                        string mensagem = coi.cpt.aK() + erro.Message + coi.cpt.ak() + erro.StackTrace;
                                        MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    continue;
                                }
                            }

                        }

                        
                        // Saving the first package writes both sheets to one file.
                        excel_serie_1.SaveAs(new FileInfo(arquivo));
                    }
                }
                catch (Exception error)
                {
                    string mensagem = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;
                    MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportarPlanilha_do_SPED));
            this.txtImportacaoSpedFiscal = new System.Windows.Forms.TextBox();
            this.btnLocalizarSpedFiscal = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // txtImportacaoSpedFiscal
            // 
            this.txtImportacaoSpedFiscal.Location = new System.Drawing.Point(88, 31);
            this.txtImportacaoSpedFiscal.Name = coi.cpt.dT();
            this.txtImportacaoSpedFiscal.Size = new System.Drawing.Size(325, 20);
            this.txtImportacaoSpedFiscal.TabIndex = 20;
            // 
            // btnLocalizarSpedFiscal
            // 
            this.btnLocalizarSpedFiscal.Location = new System.Drawing.Point(419, 31);
            this.btnLocalizarSpedFiscal.Name = coi.cpt.dU();
            this.btnLocalizarSpedFiscal.Size = new System.Drawing.Size(75, 23);
            this.btnLocalizarSpedFiscal.TabIndex = 18;
            this.btnLocalizarSpedFiscal.Text = coi.cpt.du();
            this.btnLocalizarSpedFiscal.UseVisualStyleBackColor = true;
            this.btnLocalizarSpedFiscal.Click += new System.EventHandler(this.btnDestinoPlanilha_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(11, 34);
            this.label10.Name = coi.cpt.BS();
            this.label10.Size = new System.Drawing.Size(71, 15);
            this.label10.TabIndex = 19;
            this.label10.Text = coi.cpt.dt();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = coi.cpt.dV();
            // 
            // FrmExportarPlanilha_do_SPED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 92);
            this.Controls.Add(this.txtImportacaoSpedFiscal);
            this.Controls.Add(this.btnLocalizarSpedFiscal);
            this.Controls.Add(this.label10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(coi.cpt.M())));
            this.MaximizeBox = false;
            this.Name = coi.cpt.cfO();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = coi.cpt.cfo();
            this.Load += new System.EventHandler(this.FrmExportarPlanilha_do_SPED_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public class Bloco0150_F
        {
            private string _codigo_0150_F;

            public string codigo_0150_F
            {
                get { return _codigo_0150_F; }
                set { _codigo_0150_F = value; }
            }
            private string _razao_0150_F;

            public string razao_0150_F
            {
                get { return _razao_0150_F; }
                set { _razao_0150_F = value; }
            }
            private string _cnpj_0150_F;

            public string cnpj_0150_F
            {
                get { return _cnpj_0150_F; }
                set { _cnpj_0150_F = value; }
            }
            private string _cpf_0150_F;

            public string cpf_0150_F
            {
                get { return _cpf_0150_F; }
                set { _cpf_0150_F = value; }
            }
            private string _inscricao_0150_F;

            public string inscricao_0150_F
            {
                get { return _inscricao_0150_F; }
                set { _inscricao_0150_F = value; }
            }
            private string _codmunicipio_0150_F;

            public string codmunicipio_0150_F
            {
                get { return _codmunicipio_0150_F; }
                set { _codmunicipio_0150_F = value; }
            }
        }
        public class bloco0200
        {
            private string _codigoproduto0200;
            public string codigoproduto0200
            {
                get { return _codigoproduto0200; }
                set { _codigoproduto0200 = value; }
            }
            private string _descricaoproduto0200;
            public string descricaoproduto0200
            {
                get { return _descricaoproduto0200; }
                set { _descricaoproduto0200 = value; }
            }
            private string _codbarraproduto0200;
            public string codbarraproduto0200
            {
                get { return _codbarraproduto0200; }
                set { _codbarraproduto0200 = value; }
            }
            private string _ncmproduto0200;
            public string ncmproduto0200
            {
                get { return _ncmproduto0200; }
                set { _ncmproduto0200 = value; }
            }
            private string _cest0200;
            public string cest0200
            {
                get { return _cest0200; }
                set { _cest0200 = value; }
            }
        }
        public class Registro_de_notas_no_sped_fiscal
        {
            private DateTime _referencia_mes;
            public DateTime referencia_mes
            {
                get { return _referencia_mes; }
                set { _referencia_mes = value; }
            }
            private string _empresa;
            public string empresa
            {
                get { return _empresa; }
                set { _empresa = value; }
            }
            private string _cnpj;
            public string cnpj
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }
            private DateTime _data_emissao;
            public DateTime data_emissao
            {
                get { return _data_emissao; }
                set { _data_emissao = value; }
            }
            private DateTime _data_entrada;
            public DateTime data_entrada
            {
                get { return _data_entrada; }
                set { _data_entrada = value; }
            }
            private string _numero;
            public string numero
            {
                get { return _numero; }
                set { _numero = value; }
            }
            private string _chave;
            public string chave
            {
                get { return _chave; }
                set { _chave = value; }
            }
            private double _valor;
            public double valor
            {
                get { return _valor; }
                set { _valor = value; }
            }
            private string _descricao;
            public string descricao
            {
                get { return _descricao; }
                set { _descricao = value; }
            }
            private string _cfop;
            public string cfop
            {
                get { return _cfop; }
                set { _cfop = value; }
            }
            private double _basec;
            public double basec
            {
                get { return _basec; }
                set { _basec = value; }
            }
            private double _aliquota;
            public double aliquota
            {
                get { return _aliquota; }
                set { _aliquota = value; }
            }
            private double _icms;
            public double icms
            {
                get { return _icms; }
                set { _icms = value; }
            }
            private double _quantidade;
            public double quantidade
            {
                get { return _quantidade; }
                set { _quantidade = value; }
            }
            private string _unidade;
            public string unidade
            {
                get { return _unidade; }
                set { _unidade = value; }
            }
            private double _preco_unitario;
            public double preco_unitario
            {
                get { return _preco_unitario; }
                set { _preco_unitario = value; }
            }
            private string _fornecedor;
            public string fornecedor
            {
                get { return _fornecedor; }
                set { _fornecedor = value; }
            }
            private string _cnpjforncecedor;
            public string cnpjforncecedor
            {
                get { return _cnpjforncecedor; }
                set { _cnpjforncecedor = value; }
            }
            private string _inscricaoforncedor;
            public string inscricaoforncedor
            {
                get { return _inscricaoforncedor; }
                set { _inscricaoforncedor = value; }
            }
            private string _codigo_ibge;
            public string codigo_ibge
            {
                get { return _codigo_ibge; }
                set { _codigo_ibge = value; }
            }
            private string _gtin;
            public string gtin
            {
                get { return _gtin; }
                set { _gtin = value; }
            }
            private string _ncm;
            public string ncm
            {
                get { return _ncm; }
                set { _ncm = value; }
            }
            private string _cest;
            public string cest
            {
                get { return _cest; }
                set { _cest = value; }
            }
            private string _codigo_produto;
            public string codigo_produto
            {
                get { return _codigo_produto; }
                set { _codigo_produto = value; }
            }
            private string _cidade;
            public string cidade
            {
                get { return _cidade; }
                set { _cidade = value; }
            }
            private string _entrada_saida;
            public string entrada_saida
            {
                get { return _entrada_saida; }
                set { _entrada_saida = value; }
            }
            private string _cst;
            public string cst
            {
                get { return _cst; }
                set { _cst = value; }
            }
            private string _E110;
            public string E110
            {
                get { return _E110; }
                set { _E110 = value; }
            }
        }
    }
}
