using LorveRen.W_classes;
using static LorveRen.W_classes.minhareceita;
using Newtonsoft.Json;
using Npgsql;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public class FrmFuncoes_personalizadas : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton Btn_endereco_desti;
        private Label label1;
        private TextBox txtpasta;
        private Button button1;
        private OpenFileDialog OpenFile;
        private FolderBrowserDialog folderBrowserDialog1;
        private IContainer components = null;

        public class LevantamentoValorMediaST
        {
            public string codigo { get; set; }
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

        public List<LevantamentoValorMediaST> lista_LevantamentoValorMediaST = new List<LevantamentoValorMediaST>();
        Acesso_dados aces = new Acesso_dados();
        public string local = "";
        public class Relatorio_federais
        {
            public double codigo { get; set; }
            public string cnpj { get; set; }
            public string nome { get; set; }
            public double valor { get; set; }
            public string nome_arquivo { get; set; }
            public string periodo { get; set; }
        }
        public List<Relatorio_federais> lista_Relatorio_federais = new List<Relatorio_federais>();
        public class PlanilhaChaves
        {
            public string chave { get; set; }           
        }
        public List<PlanilhaChaves> lista_PlanilhaChaves = new List<PlanilhaChaves>();
        public List<PlanilhaChaves> lista_PlanilhaChaves2 = new List<PlanilhaChaves>();
        public class sped
        {
            public string linha { get; set; }
        }

        public List<sped> lista_sped = new List<sped>();

        public class C0150
        {
            public string codigo { get; set; }
            public string estado { get; set; }
        }
        public List<C0150> lista_C0150 = new List<C0150>();

        public class E316
        {
            public string estado { get; set; }
            public string linha { get; set; }
        }
        public List<E316> lista_E316 = new List<E316>();
        public string CodigosLidos { get; set; }
        string[,] abaPrincipal = {
                { "Código","30" },
                { "CNPJ","30" },
                { "Nome","15" },
                { User.ObterProp("cab_valor_total"),"15" }
            };
        public class Dados_do_sped
        {
            public DateTime data { get; set; }
            public string chave { get; set; }
            public double codigo { get; set; }
            public double quantidade { get; set; }
            public string unidade { get; set; }
        }
        public List<Dados_do_sped> lista_Dados_do_sped = new List<Dados_do_sped>();
        private List<Bens> lista_Bens = new List<Bens>();
        public class Bens
        {
            public string cnpj_emitente { get; set; }
            public string cnpj_destinatario { get; set; }
            public string codigo { get; set; }
            public string descricao { get; set; }
            public string codigo_conta_contabil { get; set; }
            public string descricao_conta_contabil { get; set; }
            public string dividir_por { get; set; }
            public string vida_util_meses { get; set; }
            public string funcao_do_bens { get; set; }
            public string valor_credito_icms { get; set; }
            public string numero_documento { get; set; }
            public string chave { get; set; }
            public string data { get; set; }
            public string valor { get; set; }
        }
        public string chaves_excluir = "";
        public List<colaboradores> lista_colaboradores = new List<colaboradores>();
        string[,] abaPrincipal5 = {
                { "Chave","40" },
                { User.ObterProp("cab_razao"),"30" },
                { User.ObterProp("cab_ano_calendario"),"15" },
                { User.ObterProp("cab_cpf"),"30" },
                { User.ObterProp("cab_nome"),"20" },
                { User.ObterProp("cab_data_nascimento"),"15" },
                { User.ObterProp("cab_rendimentos"),"15" },
                { "Resumo","15" },
                { User.ObterProp("cab_restituir"),"15" },
                { User.ObterProp("cab_grupo"),"15" },
                { User.ObterProp("cab_telefone"),"15" },
                { User.ObterProp("cab_email"),"15" }
            };
        public class colaboradores
        {
            public string cpf { get; set; }
            public string data_nascimento { get; set; }
            public string telefone { get; set; }
            public string email { get; set; }
        }
        public class Relatorio_irpf
        {
            public string CODIGO { get; set; }
                public string RAZAO { get; set; }
                public double ANO_CALENDARIO { get; set; }
            public string CPF { get; set; }
                public string NOME { get; set; }
                public string DATA_NASCIMENTO { get; set; }
                public double IRPF { get; set; }
                public double rendimentos { get; set; }
                public double restituir { get; set; }
                public string telefone { get; set; }
                public string email { get; set; }
            public double grupo { get; set; }
        }
        public class FaixaIR
        {
            public double Min { get; set; }
            public double Max { get; set; }
            public double Aliquota { get; set; }
            public double Deducao { get; set; }
        }
        public List<Relatorio_irpf> lista_Relatorio_irpf = new List<Relatorio_irpf>();
        /// <summary>
        /// Annual income-tax brackets keyed by calendar year. Within each year the brackets must
        /// stay in ascending order with no overlaps, because BuscarFaixaIR returns the first match.
        /// The last bracket uses double.MaxValue so that every base at or above its Min matches.
        /// Aliquota is a percentage (7.5 means 7.5%) and Deducao is the amount subtracted after
        /// applying it.
        /// </summary>
        Dictionary<int, List<FaixaIR>> TabelasIRPF = new Dictionary<int, List<FaixaIR>>
{
    { 2022, new List<FaixaIR>
        {
            new FaixaIR { Min = 0.00, Max = 22847.76, Aliquota = 0.00, Deducao = 0.00 },
            new FaixaIR { Min = 22847.77, Max = 33919.80, Aliquota = 7.5, Deducao = 1713.58 },
            new FaixaIR { Min = 33919.81, Max = 45012.60, Aliquota = 15.0, Deducao = 4257.57 },
            new FaixaIR { Min = 45012.61, Max = 55976.16, Aliquota = 22.5, Deducao = 7633.51 },
            new FaixaIR { Min = 55976.17, Max = double.MaxValue, Aliquota = 27.5, Deducao = 10432.32 },
        }
    },
    { 2023, new List<FaixaIR>
        {
            new FaixaIR { Min = 0.00, Max = 24511.92, Aliquota = 0.00, Deducao = 0.00 },
            new FaixaIR { Min = 24511.93, Max = 33919.80, Aliquota = 7.5, Deducao = 1838.39 },
            new FaixaIR { Min = 33919.81, Max = 45012.60, Aliquota = 15.0, Deducao = 4382.38 },
            new FaixaIR { Min = 45012.61, Max = 55976.16, Aliquota = 22.5, Deducao = 7758.32 },
            new FaixaIR { Min = 55976.17, Max = double.MaxValue, Aliquota = 27.5, Deducao = 10557.13 },
        }
    },
    { 2024, new List<FaixaIR>
        {
            new FaixaIR { Min = 0.00, Max = 26963.20, Aliquota = 0.00, Deducao = 0.00 },
            new FaixaIR { Min = 26963.21, Max = 33919.80, Aliquota = 7.5, Deducao = 2022.24 },
            new FaixaIR { Min = 33919.81, Max = 45012.60, Aliquota = 15.0, Deducao = 4566.23 },
            new FaixaIR { Min = 45012.61, Max = 55976.16, Aliquota = 22.5, Deducao = 7942.17 },
            new FaixaIR { Min = 55976.17, Max = double.MaxValue, Aliquota = 27.5, Deducao = 10740.98 },
        }
    },
};

        public string strConexao = ConfigurationManager.ConnectionStrings["PostgreSQL"].ConnectionString;
        public List<GrupoEmpresasResponsavel> lstGrupoEmpresas = new List<GrupoEmpresasResponsavel>();
        public class GrupoEmpresasResponsavel
        {
            public long Codigo_Empresa_Grupo { get; set; }
            public string Razao_social { get; set; }
            public string Colaborador { get; set; }
            public long Mes { get; set; }
            public long Ano { get; set; }
            public string Estadual { get; set; }
        }

        public List<usuarios> lista_usuario = new List<usuarios>();
        public class usuarios
        {
            public string id { get; set; }
            public string usuario { get; set; }
            public string grupo { get; set; }
            public string conta { get; set; }
            public string valor { get; set; }
        }

        string[,] abaPrincipal10 = {              
                { "Período","30" },
                { "Chave","40" },
                { "Código","30" },
                { "Desc. produto","30" },
                { "NCM","30" },
                { "Unitário","30" },
                { "Quantidade","30" }, 
                { "Total","30" },
                { "Nota","30" },
            };

        public List<Bloco0200> lista_Bloco0200 = new List<Bloco0200>();
        public List<BlocoH010> lista_BlocoH010 = new List<BlocoH010>();
        public class Bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
        }
        public class BlocoH010
        {
            public string codigo { get; set; }
            public double valor_unitario { get; set; }
        }

        public FrmFuncoes_personalizadas()
        {
            InitializeComponent();
        }

        private void FrmFuncoes_personalizadas_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer pasta = new App.Resources.WorkspaceInitializer();
            local = pasta.ResolveDataPath();
        }

        private void Btn_endereco_desti_Click(object sender, EventArgs e)
        {
            // A Yes answer picks a single file, and No picks a folder. Both clear the path first.
            DialogResult resp1 = MessageBox.Show(User.ObterProp("mensagem13"), User.ObterProp("lorveren"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (resp1 == DialogResult.Yes)
            {
                txtpasta.Text = "";
                OpenFile.Multiselect = false;
                OpenFile.Title = User.ObterProp("mensagem21");
                OpenFile.CheckFileExists = true;
                OpenFile.CheckPathExists = true;
                OpenFile.FilterIndex = 2;
                OpenFile.RestoreDirectory = true;
                OpenFile.ReadOnlyChecked = true;
                OpenFile.ShowReadOnly = true;
                DialogResult userClickedOK = OpenFile.ShowDialog();            
                if (userClickedOK == DialogResult.OK)
                {
                    foreach (String file in OpenFile.FileNames)
                    {                       
                        // Multiselect is off, so at most one name is appended.
                        // Leitura_dos_arquivos decides by this text whether it is a folder or a
                        // file.
                        txtpasta.Text += file;
                    }
                }
            }
            else
            {
                txtpasta.Text = "";
                DialogResult userClickedOK = folderBrowserDialog1.ShowDialog();
                if (userClickedOK == DialogResult.OK)
                {
                    txtpasta.Text += folderBrowserDialog1.SelectedPath;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(User.ObterProp("mensagem_funcoes_personalizadas"));
        }

        public void Leitura_dos_arquivos()
        {
            FrmInformacoes frminfo = new FrmInformacoes();
            frminfo.MdiParent = this.MdiParent;
            frminfo.Show();
            // Loads the company list used for CNPJ-to-code lookups in the import.
            aces.SelecionarTodasEmpresas();
            string caminho = txtpasta.Text;
            // A folder runs the code lookup. A single file is imported as a SPED file for the ST
            // average.
            if (Directory.Exists(caminho))
            {
                DirectoryInfo d = new DirectoryInfo(caminho);
                FileInfo[] Files = d.GetFiles($"*{User.ObterProp("xml4")}", SearchOption.AllDirectories);
                // Each file's C170 items fill lista_Dados_do_sped, which the lookup searches.
                foreach (FileInfo file in Files)
                {
                    ImportacaoSpedFiscal_Quantidade(file.FullName);
                }

                BuscarCodigos();
            }
            else if (File.Exists(caminho))
            {
                ImportacaoSpedFiscal_mediaST(caminho);
            }
            frminfo.Close();            
        }
        public void RodarPastaDoServidor()
        {
            try
            {
                aces.SelecionarTodasEmpresas();
                DirectoryInfo root = new DirectoryInfo(Properties.Settings.Default.servidor_auditoria + @"\auditoria");
                DirectoryInfo[] dirs = root.GetDirectories();
                
                foreach (var dir in dirs)
                {
                    try
                    {
                        // Month subfolders are expected as two-digit names 01 to 12 under each
                        // company folder. Missing months are skipped.
                        for (int i = 1; i <= 12; i++)
                        {                            
                            string caminho = Properties.Settings.Default.servidor_auditoria + @"\auditoria\" + dir.Name + @"\" + i.ToString() .PadLeft(2, '0');                           

                            if (Directory.Exists(caminho))
                            {
                                DirectoryInfo d = new DirectoryInfo(caminho);
                                FileInfo[] Files = d.GetFiles("*.pdf", SearchOption.AllDirectories);
                                foreach (FileInfo file in Files)
                                {
                                    // A failure in one PDF is swallowed so that the remaining
                                    // files are still read. Such a file simply adds no row to the
                                    // report.
                                    try
                                    {
                                        pdfLeitura(file.FullName);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The report is written once, after every folder has been scanned. An exception in
                // GetDirectories reaches the outer catch and skips the report entirely.
                ExportarExcelFederais();
            }
            catch (Exception)
            {
            }
        }
        public void ExportarExcelFederais()
        {
            // Definindo o caminho onde o arquivo será salvo
            string caminho = local + "\\" + "Relatorio_noas_notas" + DateTime.Now.ToString("dd.MM.yyyy HH;mm;ss") + ".xlsx";
            using (ExcelPackage excel = new ExcelPackage())
            {
                ExcelWorksheet Folha = excel.Workbook.Worksheets.Add("Resumo");
                // Cabeçalhos
                Folha.Cells[1, 1].Value = "Código";
                Folha.Cells[1, 2].Value = "CNPJ";
                Folha.Cells[1, 3].Value = "Valor das notas de serviço";
                Folha.Cells[1, 4].Value = "Nome";
                Folha.Cells[1, 5].Value = "Periodo";
                Folha.Cells[1, 6].Value = "Nome do arquivo";

                // Ordena a lista por "codigo" em ordem crescente
                lista_Relatorio_federais = lista_Relatorio_federais.OrderBy(p => p.codigo).ToList();

                int linha = 2;
                // Linhas de dados           
                foreach (var resumo in lista_Relatorio_federais)
                {
                        Folha.Cells[linha, 1].Value = resumo.codigo;
                        Folha.Cells[linha, 2].Value = resumo.cnpj;
                        Folha.Cells[linha, 3].Value = resumo.valor;                    
                        Folha.Cells[linha, 4].Value = resumo.nome;
                        Folha.Cells[linha, 5].Value = resumo.periodo;
                        Folha.Cells[linha, 6].Value = resumo.nome_arquivo;
                    linha++;
                }
                // Ajusta automaticamente a largura das colunas
                Folha.Cells.AutoFitColumns();
                // Salvando o arquivo  
                File.WriteAllBytes(caminho, excel.GetAsByteArray());
            }
        }
        public void Recalcuar()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\SPED\C100_170.txt";
            
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {                  
                    // Define o caminho completo do arquivo a ser excluído
                    string filePath = Path.Combine(local, "minha_planilha\\FEDERAIS.txt");

                    // Verifica se o arquivo existe antes de tentar excluí-lo
                    if (File.Exists(filePath))
                    {
                        // Exclui o arquivo
                        File.Delete(filePath);
                    }
                    // The writer opens in append mode and is not in a using block. If an exception
                    // is thrown mid-file, the catch does not close it, so buffered lines may be
                    // lost and the file stays locked until finalisation.
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\SPED_Fiscal_Ajustado" + DateTime.Now.ToString("dd.MM.yyyy HH;mm;ss") + ".txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;

                        double ValorTipo = 0;

                        while ((line = reader.ReadLine()) != null)
                        {

                            // SPED lines begin with "|", so after Split('|') index 0 is empty and
                            // index 1 is the register type. For example, "|C100|0|1|..." gives [1]
                            // = "C100". Lines with fewer than 4 pieces are dropped from the
                            // output.
                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {

                                string tipo1 = taxaador1[1];

                                if (tipo1 == "C100")
                                {
                                    ValorTipo = Convert.ToDouble(taxaador1[20]);
                                }



                                if (tipo1 == "C170" || tipo1 == "C190")
                                {


                                    if (tipo1 == "C170")
                                    {
                                        double vl_bc_icms_st = Convert.ToDouble(taxaador1[3]) - ValorTipo;
                                        // C170 uses a 1.65% rate on the reduced base, while C190
                                        // below uses 7.6%. For example, 1000 - 200 = 800 gives
                                        // 13.20 here and 60.80 on C190.
                                        double vl_icms_st = vl_bc_icms_st * 1.65 / 100;

                                        // The code 51 (C170) or 90 (C190) is filled in only when
                                        // the computed value is positive and field 7 is empty.
                                        if (vl_icms_st > 0)
                                        {
                                            taxaador1[7] = taxaador1[7];

                                            if (taxaador1[7] == "")
                                            {
                                                taxaador1[7] = "51";
                                            }

                                        }
                                        // Only fields 1 to 9 are written back, with field 6
                                        // replaced by the base and field 8 by the rounded value.
                                        // Any field after 9 in the input line is lost. The reader
                                        // needs at least 10 fields, or indexing throws and the
                                        // catch reports the error.
                                        WriteFile2.WriteLine("|" + taxaador1[1] + "|" + taxaador1[2] + "|" + taxaador1[3]+ "|" + taxaador1[4] + "|" + taxaador1[5] + "|" + vl_bc_icms_st.ToString() + "|" + taxaador1[7] + "|" + Math.Round(vl_icms_st,2).ToString() + "|" + taxaador1[9] + "|");
                                    }

                                    if (tipo1 == "C190")
                                    {
                                        double vl_bc_icms_st = Convert.ToDouble(taxaador1[3]) - ValorTipo;
                                        double vl_icms_st = vl_bc_icms_st * 0.076;

                                        if (vl_icms_st > 0)
                                        {
                                            taxaador1[7] = taxaador1[7];

                                            if (taxaador1[7] == "")
                                            {
                                                taxaador1[7] = "90";
                                            }

                                        }
                                        WriteFile2.WriteLine("|" + taxaador1[1] + "|" + taxaador1[2] + "|" + taxaador1[3] + "|" + taxaador1[4] + "|" + taxaador1[5] + "|" + vl_bc_icms_st.ToString() + "|" + taxaador1[7] + "|" + Math.Round(vl_icms_st, 2).ToString() + "|" + taxaador1[9] + "|");
                                    }                                    
                                }
                                else
                                {
                                    WriteFile2.WriteLine(line);
                                }                               
                            }                           
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") +  ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void Recalcuar2()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\SPED\C170_4.txt";
            
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\SPED_Fiscal_Ajustado.txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;

                        double ValorTipo = 0;

                        while ((line = reader.ReadLine()) != null)
                        {

                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {

                                string tipo1 = taxaador1[1];

                                if (tipo1 == "0200")
                                {
                                    string tipo = "";
                                    // Field 6 is multiplied by 4%, 7%, 12% and 17%. Each result is
                                    // compared as text in the current culture's N2 format with
                                    // field 7. For example, with 1000, field 7 "70,00" matches 7%
                                    // on a pt-BR system.
                                    double porcentual = Convert.ToDouble(taxaador1[6]) * 4 / 100;
                                    double porcentual2 = Convert.ToDouble(taxaador1[6]) * 7 / 100;
                                    double porcentual3 = Convert.ToDouble(taxaador1[6]) * 12 / 100;
                                    double porcentual4 = Convert.ToDouble(taxaador1[6]) * 17 / 100;

                                    // Each match writes its rate into field 4. If field 7 equals
                                    // more than one formatted result (for example when field 6 is
                                    // 0), the line is written once per match.
                                    if (taxaador1[7] == porcentual.ToString("N2"))
                                    {
                                        tipo = "1";
                                        WriteFile2.WriteLine("|" + taxaador1[1] + "|" + taxaador1[2] + "|" + taxaador1[3] + "|" + 4 + "|" + taxaador1[5] + "|" + taxaador1[6] + "|" + Math.Round(porcentual, 2) + "|" + taxaador1[8] + "|" + taxaador1[9] + "|");
                                    }
                                    if (taxaador1[7] == porcentual2.ToString("N2"))
                                    {
                                        tipo = "1";
                                        WriteFile2.WriteLine("|" + taxaador1[1] + "|" + taxaador1[2] + "|" + taxaador1[3] + "|" + 7 + "|" + taxaador1[5] + "|" + taxaador1[6] + "|" + Math.Round(porcentual2, 2) + "|" + taxaador1[8] + "|" + taxaador1[9] + "|");
                                    }
                                    if (taxaador1[7] == porcentual3.ToString("N2"))
                                    {
                                        tipo = "1";
                                        WriteFile2.WriteLine("|" + taxaador1[1] + "|" + taxaador1[2] + "|" + taxaador1[3] + "|" + 12 + "|" + taxaador1[5] + "|" + taxaador1[6] + "|" + Math.Round(porcentual3, 2) + "|" + taxaador1[8] + "|" + taxaador1[9] + "|");
                                    }
                                    if (taxaador1[7] == porcentual4.ToString("N2"))
                                    {
                                        tipo = "1";
                                        WriteFile2.WriteLine("|" + taxaador1[1] + "|" + taxaador1[2] + "|" + taxaador1[3] + "|" + 17 + "|" + taxaador1[5] + "|" + taxaador1[6] + "|" + Math.Round(porcentual4, 2) + "|" + taxaador1[8] + "|" + taxaador1[9] + "|");
                                    }
                                    if (tipo == "")
                                    {

                                    }
                                }
                                else
                                {
                                    // C100, C170 and C190 lines are dropped from this output, and
                                    // so is a 0200 line whose field 7 matches none of the rates.
                                    if (tipo1 == "C100" || tipo1 == "C190" || tipo1 == "C170")
                                    {

                                    }
                                    else
                                    {
                                        WriteFile2.WriteLine(line);
                                    }
                                }                         
                            }                           
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void Recalcuar_FRETE_CFOP()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\SPED\C170_4.txt";

            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\SPED_Fiscal_Ajustado" + DateTime.Now.ToString("dd.MM.yyyy HH;mm;ss") + ".txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;

                        string tem_cfop_Fora = "";
                        string tem_c100 = "";

                        while ((line = reader.ReadLine()) != null)
                        {
                            // This flag is reset for every line, while tem_c100 carries the C100
                            // state over to the C170 lines that follow.
                            tem_cfop_Fora = "";

                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {

                                string tipo1 = taxaador1[1];

                                if (tipo1 == "C100")
                                {

                                    // The first two characters of field 10 of C100 decide the
                                    // mode. Substring throws on a field shorter than 2, which ends
                                    // the whole run through the outer catch.
                                    if (taxaador1[10].Substring(0, 2) == "59")
                                    {
                                        tem_c100 = "59";
                                    }
                                    else
                                    {
                                        tem_c100 = "";
                                    }
                                }

                                if (tipo1 == "C170")
                                {
                                    // Under a matching C100, every C170 gets CFOP 2949. Otherwise
                                    // only an existing 2949 is changed to 1949. The two branches
                                    // are exclusive, so each C170 is written once.
                                    if (tem_c100 == "59")
                                    {
                                        taxaador1[3] = "2949";
                                        string joinedData = string.Join("|", taxaador1);
                                        WriteFile2.WriteLine(joinedData);
                                        tem_cfop_Fora = "sim";
                                    }
                                    if (tem_c100 != "59")
                                    {
                                        if (taxaador1[3] == "2949")
                                        {
                                            taxaador1[3] = "1949";
                                            string joinedData = string.Join("|", taxaador1);
                                            WriteFile2.WriteLine(joinedData);
                                            tem_cfop_Fora = "sim";
                                        }
                                    }

                                    if (tem_cfop_Fora == "")
                                    {
                                        WriteFile2.WriteLine(line);
                                    }
                                }
                                else
                                {
                                    WriteFile2.WriteLine(line);
                                }
                            }                           
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void copiar_notas_de_um_arquivo_sped_para_outro_empresa_1469()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\1469 Empresa Exemplo A\119bf27807297a77813024c6378220e3a5541dfe9201e122d207aca1e19cd267.txt";

            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;
                        
                        while ((line = reader.ReadLine()) != null)
                        {
                            try
                            {
                                // The key list is the first semicolon field with its quotes
                                // removed, one per line. Lines are not filtered, so a header line
                                // is also added as a key.
                                string[] taxaador1 = line.Split(';');
                                PlanilhaChaves mi = new PlanilhaChaves();
                                mi.chave = taxaador1[0].Replace("\"", "");
                                lista_PlanilhaChaves.Add(mi);
                            }
                            catch (Exception)
                                { }                         
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            string caminhoArquivo2 = @"C:\Users\usuario\Desktop\Planilhas\1469 Empresa Exemplo A\ecd666fe781edd2ef34be65f58f6d81774fe81fb0e8ec67f3eed15ff98e521a0.txt";
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo2))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminhoArquivo2, Encoding.Default))
                    {
                        string line;

                        string tem_cfop_Fora = "";
                        string tem_c100 = "";

                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {                                

                                string tipo1 = taxaador1[1];

                                // Each C100 resets the flag and stores its key (field 9). The
                                // following child lines then inherit the flag from the key check
                                // below until the next C100.
                                if (tipo1 == "C100")
                                {
                                    tem_cfop_Fora = "";
                                    tem_c100 = taxaador1[9];
                                }

                                // A linear scan over all keys for every line, so the cost is lines
                                // × keys.
                                foreach (PlanilhaChaves item in lista_PlanilhaChaves)
                                {
                                    if (tem_c100 != "")
                                    {
                                        if (item.chave == tem_c100)
                                        {
                                            tem_cfop_Fora = "sim";
                                            break;
                                        }
                                    }
                                }

                                if (tem_cfop_Fora == "sim")
                                {
                                    var item1 = new sped();
                                    item1.linha = line;
                                    lista_sped.Add(item1);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            
            // The second pass rereads the same file so that 0150 lines, which come before the
            // C100s, can be filtered with the lista_sped collected in the first pass.
            if (File.Exists(caminhoArquivo2))
            {                
                try
                {
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\exportar" + "\\Arquivo_acertado.txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo2, Encoding.Default))
                    {
                        string line;

                        string tem_c100 = "";
                        string tem_cfop_Fora = "";

                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] taxaador1 = line.Split('|');

                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];

                                // A 0150 participant is written only if its code (field 2) equals
                                // field 4 of some C100 kept in the first pass. This makes the
                                // output carry just the participants the kept documents use.
                                if (tipo1 == "0150")
                                {
                                    tem_cfop_Fora = "";

                                    foreach (sped item in lista_sped)
                                    {
                                        string[] taxaador2 = item.linha.Split('|');

                                        if (taxaador2[4] == taxaador1[2])
                                        {
                                            tem_cfop_Fora = "sim";
                                            break;
                                        }
                                    }
                                    if (tem_cfop_Fora == "sim")
                                    {
                                        WriteFile2.WriteLine(line);
                                        tem_cfop_Fora = "";
                                    }
                                }

                                if (tipo1 == "C100")
                                {
                                    tem_cfop_Fora = "";
                                    tem_c100 = taxaador1[9];
                                }

                                foreach (PlanilhaChaves item in lista_PlanilhaChaves)
                                {
                                    if (tem_c100 != "")
                                    {
                                        if (item.chave == tem_c100)
                                        {
                                            tem_cfop_Fora = "sim";
                                            break;
                                        }
                                    }
                                }


                                if (tem_cfop_Fora == "sim")
                                {
                                    WriteFile2.WriteLine(line);
                                }
                            }                           
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public void Ajustar_de_situacao_normal_para_extemporaneo()
        {
            CodigosLidos = "";
            // This writer is created before the try. If reading throws at open, it is never
            // closed.
            StreamWriter WriteFile2 = new StreamWriter(local + User.ObterProp("sped_extemporaneo"), true, Encoding.Default);
            try
            {
                string line = "";
                string alterado = "";
                using (StreamReader reader = new StreamReader(@"C:\Users\usuario\Desktop\Planilhas\1469 Empresa Exemplo A\ecd666fe781edd2ef34be65f58f6d81774fe81fb0e8ec67f3eed15ff98e521a0.txt"))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        // DoEvents keeps the form responsive during the long loop. It also lets
                        // other UI events run while the reader and writer are open.
                        Application.DoEvents();
                        try
                        {
                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];
                                if (tipo1.Length >= 4)
                                {
                                    if (tipo1 == "C100")
                                    {
                                        string data_entrada = taxaador1[11];
                                        // A C100 whose field 11 is non-empty and does not contain
                                        // the configured period text has field 6 replaced. Its
                                        // output then gets a trailing "|" if the join dropped it.
                                        if (data_entrada != "" && !data_entrada.Contains(User.ObterProp("periodo_apuracao")))
                                        {
                                            taxaador1[6] = User.ObterProp("cod_sit_extemporaneo");
                                            string joinedData = string.Join("|", taxaador1);
                                            if (!joinedData.EndsWith("|"))
                                            {
                                                joinedData += "|";
                                            }
                                            WriteFile2.WriteLine(joinedData);
                                            alterado = "sim";
                                        }
                                    }
                                    // Lines already rewritten as C100 above are not written a
                                    // second time. The flag is cleared after each line.
                                    if (alterado == "")
                                    {
                                        if (tipo1 == "0150")
                                        {
                                            // Grava cada participante uma única vez
                                            if (!CodigosLidos.Contains("|" + taxaador1[2] + "|"))
                                            {
                                                WriteFile2.WriteLine(line);
                                                CodigosLidos = CodigosLidos + "|" + taxaador1[2] + "|";
                                            }
                                        }
                                        else
                                        {
                                            WriteFile2.WriteLine(line);
                                        }
                                    }
                                    alterado = "";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                            MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    WriteFile2.Close();
                }
            }
            catch (Exception ex)
            {
                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            MessageBox.Show(User.ObterProp("gudsgfb"));
        }
        public void verificarSeTodasExiste()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\1469 Empresa Exemplo A\119bf27807297a77813024c6378220e3a5541dfe9201e122d207aca1e19cd267.txt";            

            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;
                        
                        while ((line = reader.ReadLine()) != null)
                        {
                            try
                            {
                                string[] taxaador1 = line.Split(';');
                                PlanilhaChaves mi = new PlanilhaChaves();
                                mi.chave = taxaador1[0].Replace("\"", "");
                                lista_PlanilhaChaves.Add(mi);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            string caminhoArquivo2 = @"C:\Users\usuario\Desktop\Planilhas\1469 Empresa Exemplo A\ecd666fe781edd2ef34be65f58f6d81774fe81fb0e8ec67f3eed15ff98e521a0.txt";
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo2))
            {
                StreamWriter WriteFile2 = new StreamWriter(local + "\\exportar" + "\\chaves_nao_encontradas.txt", true, Encoding.Default);
                try
                {
                    using (StreamReader reader = new StreamReader(caminhoArquivo2, Encoding.Default))
                    {
                        string line;

                        string chave_acesso_c100 = "";

                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {

                                string tipo1 = taxaador1[1];

                                if (tipo1 == "C100")
                                {
                                    chave_acesso_c100 = taxaador1[9];
                                    PlanilhaChaves mi = new PlanilhaChaves();
                                    mi.chave = chave_acesso_c100;
                                    lista_PlanilhaChaves2.Add(mi);
                                }
                            }
                        }
                    }
                    // Writes every key from the list file that no C100 in the SPED file has. Keys
                    // are compared as exact strings, so spacing or quotes left in the list make a
                    // key look missing.
                    foreach (PlanilhaChaves item in lista_PlanilhaChaves)
                    {
                        string comparar = "";

                        foreach (var item2 in lista_PlanilhaChaves2)
                        {
                            if (item2.chave == item.chave)
                            {
                                comparar = "sim";
                                break;
                            }
                        }


                        if (comparar != "sim")
                        {
                            WriteFile2.WriteLine(item.chave);
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public void verificarSeTodasExiste2()
        {            
            LorveRen.W_classes.Monitor_de_XML monitor = new W_classes.Monitor_de_XML();
            string caminhoArquivo2 = @"C:\Users\usuario\Desktop\Planilhas\1469 Empresa Exemplo A\e51f9f8d5ade78d8a9ad0cae93c95f3e0d8073e309e98803f792c4387cd8f12d.txt";
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo2))
            {
                StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\chaves_nao_encontradas.txt", true, Encoding.Default);
                try
                {
                    using (StreamReader reader = new StreamReader(caminhoArquivo2, Encoding.Default))
                    {
                        string line;

                        string chave_acesso_c100 = "";                        
                        string tem_c100_7_digitos = "";
                        string tem_c190_cfop = "";
                        string data_c100 = "";

                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] taxaador1 = line.Split('|');

                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];

                                if (tipo1 == "0150")
                                {
                                    // The state comes from the first two characters of 0150 field
                                    // 8, passed to monitor.ufestado.
                                    string estado_cliente = monitor.ufestado(taxaador1[8].Substring(0, 2));
                                    var item001 = new C0150();
                                    item001.codigo = taxaador1[2];
                                    item001.estado = estado_cliente;
                                    lista_C0150.Add(item001);
                                }

                                if (tipo1 == "C100")
                                {
                                    // For C100 this stores field 4 (the participant code) and
                                    // compares it with 0150 codes below. Field 9 and date field 11
                                    // are kept for the E312 text.
                                    chave_acesso_c100 = taxaador1[4];
                                    tem_c100_7_digitos = taxaador1[9];
                                    data_c100 = taxaador1[11];

                                    // The CFOP from C190 is cleared on each C100, so a 5949 C170
                                    // is grouped only when a C190 for the same document comes
                                    // before it in the file.
                                    tem_c190_cfop = "";
                                }
                                if (tipo1 == "C190")
                                {
                                    tem_c190_cfop = taxaador1[3];
                                }

                                if (tipo1 == "C170")
                                {
                                    if (taxaador1[3] == "5949")
                                    {
                                        foreach (var item001 in lista_C0150)
                                        {
                                            if (chave_acesso_c100 == item001.codigo && tem_c190_cfop != "")
                                            {
                                                string comparar2 = "";

                                                foreach (E316 itemcomp in lista_E316)
                                                {
                                                    if (itemcomp.estado == item001.estado)
                                                    {
                                                        comparar2 = "sim";
                                                        break;
                                                    }
                                                }
                                                // The first time a state is seen, header entries
                                                // E310/E311 are added before its E312 lines. Sorting
                                                // by state afterwards keeps each header with its
                                                // lines, because OrderBy is stable.
                                                if (comparar2 == "")
                                                {
                                                    var item002 = new E316();
                                                    item002.estado = item001.estado;
                                                    item002.linha = "E310" + item001.estado + "";
                                                    lista_E316.Add(item002);

                                                    var item003 = new E316();
                                                    item003.estado = item001.estado;
                                                    item003.linha = "E311";
                                                    lista_E316.Add(item003);
                                                }

                                                var item = new E316();
                                                item.estado = item001.estado;
                                                // data_c100.Substring(2, 6) takes the month and year
                                                // from a ddMMyyyy date. For example, "15032024"
                                                // gives "032024". A date shorter than 8 characters
                                                // throws and ends the run.
                                                item.linha = "E312" + tem_c190_cfop + "|" + data_c100 + "|155" + data_c100.Substring(2,6) + "||||!";
                                                lista_E316.Add(item);
                                                break;
                                            }
                                        }

                                    }

                                }
                            }
                        }

                        lista_E316 = lista_E316.OrderBy(p=>p.estado).ToList();
                        // Linhas de dados           
                        foreach (var item in lista_E316)
                        {
                            WriteFile2.WriteLine(item.linha);
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public void ImportacaoSpedFiscal_mediaST(string caminho)
        {
            Application.DoEvents();
            string caminhoArquivo = @caminho;

            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {               
                try
                {                   
                    double soma_0205 = 0;
    
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {                      

                        var item = new LevantamentoValorMediaST();

                        item.periodo = DateTime.Now;
                        string nome = "";
                        item.cnpj = "";
                        string ie = "";
                        string numero = "";
                        string endereco = "";
                        string bairro = "";
                        string cep = "";
                        string codigo = "";


                        string line;

                        while ((line = reader.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            string[] taxaador1 = line.Split('|');

                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];

                                if (tipo1 == "0000")
                                {
                                    // Period and CNPJ come from the 0000 header (field 4 as
                                    // ddMMyyyy, field 7). ParseExact throws on any other format,
                                    // and the whole file is then reported as an error.
                                    item.periodo = DateTime.ParseExact(taxaador1[4], "ddMMyyyy", null);
                                    nome = taxaador1[6];
                                    item.cnpj = taxaador1[7];

                                    foreach (var item2 in aces.listaEmpresas)
                                    {
                                        if (item2.Cnpj == item.cnpj)
                                        {
                                            codigo = item2.id_sistema_interno.ToString();
                                            break;
                                        }
                                    }
                                }

                                if (tipo1 == "0005")
                                {
                                    cep = taxaador1[3];
                                    endereco = taxaador1[4];
                                    numero = taxaador1[5];
                                    bairro = taxaador1[7];                                                                        
                                }

                                if (tipo1 == "0205")
                                {
                                    // Only 0205 records whose field 5 equals the fixed text are
                                    // summed. A file without such records gets a value of 0.
                                    if (taxaador1[5] == "2020-02")
                                    {
                                        soma_0205 = soma_0205 + Convert.ToDouble(taxaador1[3]);
                                    }                                  
                                }
                            }
                            Application.DoEvents();
                        }

                        // Deduplication: one entry per (period, CNPJ). Importing the same file
                        // twice adds nothing, and a file without a 0000 record is skipped because
                        // its cnpj stays empty.
                        var lista_LevantamentoValorMediaST = this.lista_LevantamentoValorMediaST.Where(item2 => item2.periodo == item.periodo && item2.cnpj == item.cnpj).ToList();
                        if(lista_LevantamentoValorMediaST.Count() == 0)
                        {                            
                            if (item.cnpj != "")
                            {
                                var item_notas = new LevantamentoValorMediaST();
                                item_notas.codigo = codigo;
                                item_notas.nome = nome;
                                item_notas.cep = cep;
                                item_notas.endereco = endereco;
                                item_notas.bairro = bairro;
                                item_notas.numero = numero;
                                item_notas.cnpj = item.cnpj;
                                item_notas.periodo = item.periodo;                               
                                item_notas.valor = soma_0205;                               
                                this.lista_LevantamentoValorMediaST.Add(item_notas);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void Relatorio_excel_MediaST()
        {
            // The media column divides by 12 whatever the number of periods imported, but only
            // total is written below.
            var query = lista_LevantamentoValorMediaST.GroupBy(x => x.cnpj).Select(c => new { cnpj = c.Key, total = c.Sum(x => x.valor), media = c.Sum(x => x.valor) / 12 });

            string caminho = local + "\\" + "Relatorio_valor_ST_media" + DateTime.Now.ToString("dd.MM.yyyy HH;mm;ss") + ".xlsx";
            if (caminho != "")
            {
                try
                {
                    string RegexPattern = "^(?![~.])[a-zA-Z0-9_.$% ~-]+$";
                    Regex regex = new Regex(RegexPattern);
                    // The "-" characters are removed from the file name. The regex built above is
                    // never applied.
                    string teste = caminho.Replace(".xlsx", "").Replace("-", "") + ".xlsx";
                    int linha = 0;
                    using (ExcelPackage excel = new ExcelPackage())
                    {
                        ExcelWorksheet Folha = excel.Workbook.Worksheets.Add("Resumo");
                        // Congela a primeira linha
                        Folha.View.FreezePanes(2, 1); // Congela a primeira linha
                                                      // Aplicar AutoFiltro ao cabeçalho da coluna
                        Folha.Cells["A1:N1"].AutoFilter = true;
                        int Coluna = 0;
                        string description = "";
                        int altura = 0;
                        // Headers go into columns A to Z from abaPrincipal. Columns past its four
                        // rows get a blank title and width 5.
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            int cnpj_len = abaPrincipal.GetLength(0);
                            for (int i = 0; i < cnpj_len; i++)
                            {
                                if (Coluna == i)
                                {
                                    description = abaPrincipal[i, 0];
                                    altura = Convert.ToInt32(abaPrincipal[i, 1]);
                                }
                            }

                            Folha.Cells[c + "1"].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                            Folha.Cells[c + "1"].Value = description;
                            Folha.Cells[c + "1"].Style.Font.Bold = true;
                            Folha.Column(Coluna + 1).Width = altura;
                            Coluna++;
                            description = "";
                            altura = 5;
                        }
                        linha = 2;

                        foreach (var item11 in query)
                        {
                            string n_codigo = "";
                            string nome = "";
                            Application.DoEvents();
                            try
                            {
                                char c = 'A';
                                while (c <= 'Z')
                                {
                                    // The company lookup runs once per report row. When no company
                                    // matches, the code and name stay empty for that row.
                                    foreach (var item in aces.listaEmpresas)
                                    {
                                        if (item.Cnpj == item11.cnpj)
                                        {
                                            n_codigo = item.id_sistema_interno.ToString();
                                            nome = item.RazaoSocial.ToString();
                                            break;
                                        }
                                    }

                                    Folha.Cells[c + linha.ToString()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                    Folha.Cells[c++ + linha.ToString()].Value = n_codigo;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.cnpj;
                                    Folha.Cells[c++ + linha.ToString()].Value = nome;
                                    Folha.Cells[c + linha.ToString()].Style.Numberformat.Format = "#,##0.00";
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.total;

                                    linha++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // SaveAs overwrites any file with the same name. The open is best-effort,
                        // and failures are ignored.
                        excel.SaveAs(new FileInfo(teste));
                        try
                        {
                            Process.Start(teste);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public void ImportacaoSpedFiscal_Quantidade(string caminho)
        {
            Application.DoEvents();
            string caminhoArquivo = @caminho;

            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        DateTime data = DateTime.Now;
                        string numero_nota = "";
                        string chave = "";
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            string[] taxaador1 = line.Split('|');

                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];
                                var item = new Dados_do_sped();
                                if (tipo1 == "C100")
                                {
                                    data = DateTime.Now;

                                    // A date field of 6 characters or fewer keeps DateTime.Now
                                    // instead of being parsed.
                                    if (taxaador1[11].Length > 6)
                                    {
                                        data = DateTime.ParseExact(taxaador1[11], "ddMMyyyy", null);
                                    }
                                    numero_nota = taxaador1[9];
                                }
                                if (tipo1 == "C170")
                                {
                                    item.data = data;
                                    item.chave = numero_nota;
                                    // The item code is stored as a double, so "00123" and "123"
                                    // compare equal in BuscarCodigos. Non-numeric codes throw, and
                                    // the catch aborts the whole import.
                                    item.codigo = Convert.ToDouble(taxaador1[3]);
                                    item.quantidade = Convert.ToDouble(taxaador1[5]);
                                    item.unidade = taxaador1[6];


                                    lista_Dados_do_sped.Add(item);
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void BuscarCodigos()
        { 
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\1468 Empresa Exemplo B\eade766aff6f709509ad3d8838848a8fc84e20f33d0ed48104d8a22c3b693d32.txt";
            
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    // The reader is opened before the save dialog. Cancelling returns while still
                    // inside the using block, so the file is closed on return.
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string caixaTexto = "";                     

                        // Criando uma instância do SaveFileDialog
                        using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                        {
                            saveFileDialog.Title = User.ObterProp("mensagem45");
                            saveFileDialog.FileName = string.Format("RelatorioPreenchido_{0:yyyyMMdd_HHmm}.xlsx", DateTime.Now);
                            saveFileDialog.Filter = User.ObterProp("mensagem46");

                            // Exibindo a caixa de diálogo e obtendo a resposta do usuário
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {                                
                                caixaTexto = saveFileDialog.FileName; // Obtendo o caminho do arquivo selecionado
                            }
                            else
                            {                               
                                MessageBox.Show(User.ObterProp("mensagem47"), User.ObterProp("mensagem48"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        if (string.IsNullOrWhiteSpace(caixaTexto))
                        {
                            MessageBox.Show(User.ObterProp("mensagem49"), User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        string pastaArquivoSelecionado = caixaTexto;
                        using (ExcelPackage excel = new ExcelPackage())
                        {
                            ExcelWorksheet Folha = excel.Workbook.Worksheets.Add("Plan1");
                            string line;
                            int linha = 1;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string tem_na_lista_Dados_do_sped = "";
                                try
                                {
                                    string[] taxaador1 = line.Split(';');
                                    // Each row needs at least three semicolon fields: key,
                                    // description and numeric code. Any error in a row, including
                                    // an unparseable code, is silently skipped.
                                    if (taxaador1.Length < 3)
                                    {
                                        continue;
                                    }
                                    string codigo1 = taxaador1[0].Trim();
                                    string descricao_produto = taxaador1[1].Trim();
                                    double codigo2 = Convert.ToDouble(taxaador1[2].Trim());

                                    foreach (var item in lista_Dados_do_sped)
                                    {
                                        // Only the first matching SPED item is written. Further
                                        // C170 lines with the same key and code are not listed.
                                        if (item.chave == codigo1 && item.codigo == codigo2)
                                        {
                                            tem_na_lista_Dados_do_sped = "sim";

                                            try
                                            {
                                                Folha.Cells[linha, 1].Value = item.chave;
                                                Folha.Cells[linha, 2].Value = codigo2;
                                                Folha.Cells[linha, 3].Value = descricao_produto;
                                                Folha.Cells[linha, 4].Value = item.quantidade;
                                                Folha.Cells[linha, 5].Value = item.data.ToString("dd.MM.yyyy");
                                                Folha.Cells[linha, 6].Value = item.unidade;
                                                linha++;
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show(User.ObterProp("elvotia-laoaosa") + ex.Message, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);                                                 
                                            }
                                            break;
                                        }
                                    }

                                    if (tem_na_lista_Dados_do_sped == "")
                                    {
                                        try
                                        {
                                            Folha.Cells[linha, 1].Value = codigo1;
                                            Folha.Cells[linha, 2].Value = codigo2;
                                            Folha.Cells[linha, 3].Value = descricao_produto;
                                            Folha.Cells[linha, 4].Value = User.ObterProp("gjuysdfguiy");
                                            Folha.Cells[linha, 5].Value = "";                                            
                                            linha++;
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(User.ObterProp("elvotia-laoaosa") + ex.Message, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }

                            try
                            {
                                excel.SaveAs(new FileInfo(pastaArquivoSelecionado));
                                MessageBox.Show(User.ObterProp("mensagem50"), User.ObterProp("mensagem51"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(User.ObterProp("mensagem52") + ex.Message, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(User.ObterProp("mensagem53") + ex.Message, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem54"), User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void Simone_arquivo_1471()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\2034 Empresa Exemplo C\bf5579e4feee32d66ffae1c1c17ae096176b993d0c56ca952b41be83102e528f.txt";
            
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {                
                try
                {
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\SPED_Fiscal_Ajustado.txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;

                        double ValorTipo = 0;

                        while ((line = reader.ReadLine()) != null)
                        {

                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {

                                string tipo1 = taxaador1[1];
                                if (tipo1 == "C100")
                                {
                                    // When field 21 of C100 is exactly "0", it is replaced by
                                    // field 12. Other C100 lines and all other records are copied
                                    // unchanged. A C100 with fewer than 22 fields throws and stops
                                    // the run.
                                    if (taxaador1[21] == "0")
                                    {
                                        taxaador1[21] = taxaador1[12];
                                        string joinedData = string.Join("|", taxaador1);
                                        WriteFile2.WriteLine(joinedData);
                                    }
                                    else
                                    {
                                        WriteFile2.WriteLine(line);
                                    }
                                }
                                else
                                {
                                    WriteFile2.WriteLine(line);
                                }                              
                            }                           
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void PINTER()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\1594 Empresa Exemplo D\Exemplo D\4588da2f3f3b6be64cf22c3b7a41c2238373dbc74e816238dbf016b343e2bfa3.txt";
       
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {                    
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\SPED_Fiscal_Ajustado.txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;

                        while ((line = reader.ReadLine()) != null)
                        {

                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {

                                string tipo1 = taxaador1[1];

                                // C150 records are left out of the output. Every other line with
                                // at least 4 pieces is copied.
                                if (tipo1 == "C150")
                                { }
                                else
                                {
                                    WriteFile2.WriteLine(line);
                                }                               
                            }                            
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void MMP_COMPONETES()
        {
            string caminhoArquivo = @"C:\Users\usuario\Desktop\Planilhas\2145 Empresa Exemplo E\5b6db9af172eb08af1aa9ce2815073d45c4b79fb8fb15e4e97d776cf4cae6c60.txt";
            
            // Verifica se o arquivo existe
            if (File.Exists(caminhoArquivo))
            {
                try
                {
                    
                    StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\SPED_Fiscal_Ajustado.txt", true, Encoding.Default);
                    using (StreamReader reader = new StreamReader(caminhoArquivo, Encoding.Default))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] taxaador1 = line.Split('|');

                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];
                                if (tipo1 == "C190")
                                {
                                    // Every C190 gets field 13 set to "9" and field 14 emptied.
                                    // The line needs at least 15 pieces.
                                    taxaador1[13] = "9";
                                    taxaador1[14] = "";
                                    string joinedData = string.Join("|", taxaador1);
                                    WriteFile2.WriteLine(joinedData);
                                }
                                else
                                {
                                    WriteFile2.WriteLine(line);
                                }                              
                            }                          
                        }
                    }
                    WriteFile2.Close();
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(User.ObterProp("mensagem14") + caminhoArquivo + User.ObterProp("mensagem55"), User.ObterProp("lorveren"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void pdfLeitura(string caminhoPdf)
        {
            if (caminhoPdf.Contains("DUBRI"))
            {

            }
            Application.DoEvents();
            string fileNameOnly = Path.GetFileName(caminhoPdf);
            PdfDocument document = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            double numPages = document.PageCount;

            // Only PDFs with fewer than 10 pages are parsed. Larger files are opened by PdfSharp
            // just to count pages and are then ignored.
            if (numPages < 10)
            {
                string textoArquivoCompleto = "";
                using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
                {
                    foreach (var page in pdf.GetPages())
                    {
                        textoArquivoCompleto += ExtrairTexto(page);
                    }
                }

                // Regex para capturar os campos desejados
                string regexCNPJ = $@"{User.ObterProp("regexCNPJ")}";
                string regexValor = $@"{User.ObterProp("regexValor")}";

                string cnpj = ""; 
                string periodo = "";
                double valor = 0;
                double codigo = 0;

                var matchCNPJ = Regex.Match(textoArquivoCompleto, regexCNPJ);
                // When the CNPJ regex fails, a fixed fallback text from User.ObterProp is stored,
                // so the company lookup below finds no match and codigo stays 0.
                cnpj = matchCNPJ.Success ? matchCNPJ.Groups[1].Value : $"{User.ObterProp("cnpj")}";

                var matchValor = Regex.Match(textoArquivoCompleto, regexValor);
                if (matchValor.Success)
                {
                    string valorTexto = matchValor.Groups[1].Value;
                    // The Brazilian format is converted to invariant: the thousands dots are
                    // removed and the decimal separator is replaced by ".". For example,
                    // "1.234,56" becomes "1234.56". double.Parse throws if the group text holds
                    // anything else.
                    valor = double.Parse(valorTexto.Replace(".", "").Replace(User.ObterProp("v"), "."), CultureInfo.InvariantCulture);
                }

                string regexnome = $@"{User.ObterProp("regexnome")}";
                string nome = "";
                var Matchnome = Regex.Match(textoArquivoCompleto, regexnome);
                if (Matchnome.Success)
                {
                    nome = Matchnome.Groups[2].Value.Trim();
                }

                string periodoapuracao = $@"{User.ObterProp("periodoapuracao")}";
                var Matchperiodoapuracao = Regex.Match(textoArquivoCompleto, periodoapuracao);
                if (Matchperiodoapuracao.Success)
                {
                    periodo = Matchperiodoapuracao.Groups[1].Value;
                }

                // A row is recorded only when both a positive value and a period were found. A
                // zero or missing value drops the PDF silently.
                if (valor > 0 && periodo != "")
                {
                    foreach (var item in aces.listaEmpresas)
                    {
                        // Both sides are stripped of ".", "-" and "/" so that a formatted CNPJ
                        // such as 12.345.678/0001-90 matches its digit-only form.
                        if (item.Cnpj.Replace(".", "").Replace("-", "").Replace("/", "") == cnpj.Replace(".", "").Replace("-", "").Replace("/", ""))
                        {
                            codigo = item.id_sistema_interno;
                            break;
                        }
                    }

                    var item11 = new Relatorio_federais();
                    item11.codigo = codigo;                                      
                    item11.cnpj = cnpj;
                    item11.valor = valor;
                    item11.nome = nome;
                    item11.nome_arquivo = fileNameOnly;
                    item11.periodo = periodo;
                    lista_Relatorio_federais.Add(item11);
                }
            }
        }
        static string ExtrairTextoComPosicao(UglyToad.PdfPig.Content.Page page)
        {
            var words = page.GetWords();

            // Agrupar palavras por suas coordenadas verticais (linhas aproximadas)
            var linhas = words.GroupBy(w => Math.Round(w.BoundingBox.Bottom / 2.0) * 2) // Agrupa por proximidade vertical
                              .OrderByDescending(g => g.Key); // Mantém a ordem de cima para baixo

            StringBuilder textoFormatado = new StringBuilder();

            foreach (var linha in linhas)
            {
                var palavrasNaLinha = linha.OrderBy(w => w.BoundingBox.Left).ToList(); // Ordena palavras da esquerda para a direita
                double ultimaX = double.MinValue;

                foreach (var palavra in palavrasNaLinha)
                {
                    // A separator is inserted only when the horizontal gap to the previous word's
                    // right edge exceeds 1.5 units. Words closer than that are glued together.
                    if (ultimaX != double.MinValue && (palavra.BoundingBox.Left - ultimaX) > 1.5) // Se a distância horizontal for grande, mantém o espaçamento
                    {
                        textoFormatado.Append(User.ObterProp("espaco"));
                    }
                    textoFormatado.Append(palavra.Text);
                    ultimaX = palavra.BoundingBox.Right;
                }
                textoFormatado.AppendLine(); // Adiciona uma quebra de linha entre as linhas identificadas
            }

            // Pages are appended back to back by callers with no delimiter, so the last line of
            // one page joins the first line of the next unless a line break survived the Trim.
            return textoFormatado.ToString().Trim();
        }
        static string ExtrairTexto(UglyToad.PdfPig.Content.Page page)
        {
            string texto = string.Empty;

            // Extrai as palavras da página
            var words = page.GetWords();

            foreach (var word in words)
            {
                // This is plain extraction in PdfPig word order, with no position grouping. It is
                // used where only regex matching over the whole text is needed.
                texto += word.Text + User.ObterProp("espaco");  // Cada palavra é concatenada
            }

            return texto.Trim();
        }
        public void Ajustar_sped_fiscal_endereco()
        {
            StreamWriter WriteFile3 = new StreamWriter(local + "\\minha_planilha" + "\\" + "SPED_FISCAL_ELVOTIA.txt", true, Encoding.Default);
            try
            {
                string line;
                using (StreamReader reader = new StreamReader(@"C:\Users\usuario\Desktop\Planilhas\2123 Empresa Exemplo F\SPED\Arquivo_saida_Sped_exemplo_25_04_04_0752_0001_31_saida__28042025.txt"))
                { 
                    while ((line = reader.ReadLine()) != null)
                    {
                        Application.DoEvents();
                        try
                        {
                            string[] taxaador1 = line.Split('|');
                            if (taxaador1.Length >= 4)
                            {
                                string tipo1 = taxaador1[1];
                                if (tipo1.Length >= 4)
                                {
                                    if (tipo1 == User.ObterProp("c100"))
                                    {
                                        if (taxaador1[8] == User.ObterProp("c1002"))
                                        {

                                            string cnpj_teste = taxaador1[5];
 

                                            // One HTTP request is made per matching C100,
                                            // synchronously, on the UI thread. A failed request or
                                            // a missing field throws, the line-level catch shows
                                            // the error, and that C100 line is then not written.
                                            WebClient client = new WebClient();
                                            client.Encoding = Encoding.UTF8;

                                            string linkjson = client.DownloadString(User.ObterProp("linkjson") + cnpj_teste);
                                            Empresa empa = JsonConvert.DeserializeObject<Empresa>(linkjson);
                                            // Fields 8, 10, 11 and 13 are replaced with the
                                            // municipality code, street (upper case), number and
                                            // district from the returned JSON.
                                            taxaador1[8] = empa.CodigoMunicipioIbge;  
                                            taxaador1[10] = empa.Logradouro.ToUpper();
                                            taxaador1[11] = empa.Numero;
                                            taxaador1[13] = empa.Bairro.ToUpper();

                                            string joinedData = string.Join(User.ObterProp("separador_pipe"), taxaador1);
                                            if (!joinedData.EndsWith("|"))
                                            {
                                                joinedData += "|"; // Adiciona "|" no final se necessário
                                            }
                                            WriteFile3.WriteLine(joinedData);
                                        }
                                        else
                                        {
                                            WriteFile3.WriteLine(line);
                                        }
                                    }
                                    else
                                    {
                                        WriteFile3.WriteLine(line);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            var exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                            MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    WriteFile3.Close();
                }
            }
            catch (Exception ex) 
            {
                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            MessageBox.Show(User.ObterProp("gudsgfb"));
           
        }
        public void escreverNomedearquivos()
        {
            // Caminho da pasta
            string pastaPath = @"C:\Users\usuario\Desktop\RelatórioTESTE";
            string saidaPath = @"C:\Users\usuario\Desktop\arquivos.txt";
            
            try
            {
                // Obtém todos os arquivos na pasta
                string[] arquivos = Directory.GetFiles(pastaPath);

                // Cria (ou sobrescreve) o arquivo de texto e escreve os nomes dos arquivos
                using (StreamWriter sw = new StreamWriter(saidaPath))
                {
                    foreach (string arquivo in arquivos)
                    {
                        sw.WriteLine(Path.GetFileName(arquivo));
                    }
                }

                Console.WriteLine(User.ObterProp("highlands000"));
            }
            catch (Exception ex)
            {
                Console.WriteLine(User.ObterProp("error") + ex.Message);
            }
        }

        public void Ler_ArquivosXMLS_e_criar_txt_para_importar_no_unico_patrimonio()
        {
            lista_Bens.Clear();
            string caminho = Properties.Settings.Default.servidor_ciap + @"\ciap\";
            DirectoryInfo d = new DirectoryInfo(caminho);
            FileInfo[] Files = d.GetFiles("*.xml", SearchOption.AllDirectories);
            int codigo_inicial = 1;

            foreach (FileInfo file in Files)
            {
                try
                {                   

                    string fileContent = File.ReadAllText(file.FullName, Encoding.UTF8);

                    // Expressão regular para capturar os dados da nota
                    string RegexPattern = @"<verProc>(.*?)</verProc>.*?<nNF>(.*?)</nNF>.*?<serie>(.*?)</serie>.*?<dhEmi>(.*?)</dhEmi>.*?<chNFe>(.*?)</chNFe>";

                    // Cria a instância do regex com as opções selecionadas
                    Regex regex = new Regex(RegexPattern, RegexOptions.Compiled);

                    // Variáveis para armazenar os resultados
                    string codigo = string.Empty;
                    string codigo2 = string.Empty;
                    string codigo3 = string.Empty;
                    string data2 = string.Empty;
                    string chave = string.Empty;
                    string CNPJ = string.Empty;
                    string CNPJ2 = string.Empty;

                    // Aplica a regex ao conteúdo do XML
                    MatchCollection matches = regex.Matches(fileContent);

                    // If several matches occur, the last one wins for each captured field.
                    foreach (Match match in matches)
                    {
                        if (match.Groups[1].Success) codigo = match.Groups[1].Value;
                        if (match.Groups[2].Success) codigo2 = match.Groups[2].Value;
                        if (match.Groups[3].Success) codigo3 = match.Groups[3].Value;                        
                        if (match.Groups[4].Success) data2 = match.Groups[4].Value;                        
                        if (match.Groups[5].Success) chave = match.Groups[5].Value;
                    }

                    // chaves_excluir holds keys as "|key|" pieces. A file whose key is in it is
                    // ignored. When the first regex finds nothing, chave stays empty and is tested
                    // as "||".
                    if (!chaves_excluir.Contains("|" + chave + "|"))
                    {
                        // Expressão regular para capturar o conteúdo dentro do elemento <det>
                        string RegexPattern1 = @"<det\b[^>]*?nItem=""\d+""[^>]*?>([\s\S]*?)(?=<det\s|$)";

                        // A flag Singleline permite que os pontos correspondam a quebras de linha
                        Regex regex1 = new Regex(RegexPattern1, RegexOptions.Singleline);

                        // Obtenha todas as correspondências no conteúdo
                        MatchCollection matches3 = regex1.Matches(fileContent);

                        string RegexPattern33 = @"<emit[^>]*>.*?<CNPJ>(.*?)<\/CNPJ>";
                        Regex regex3 = new Regex(RegexPattern33, RegexOptions.Singleline);

                        MatchCollection matches2 = regex3.Matches(fileContent);

                        foreach (Match match5 in matches2)
                        {
                            CNPJ = match5.Groups[1].Value;
                        }

                        string RegexPattern3 = @"<dest>.*?<CNPJ>(.*?)<\/CNPJ>";
                        Regex regex1d = new Regex(RegexPattern3, RegexOptions.Singleline);
                        MatchCollection matchesd = regex1d.Matches(fileContent);

                        foreach (Match match2 in matchesd)
                        {
                            CNPJ2 = match2.Groups[1].Value;
                        }


                        // Itera sobre cada correspondência encontrada
                        foreach (Match match22 in matches3)
                        {
                            string conteudo_det = match22.Groups[1].Value; // Captura o conteúdo dentro de <det>

                            string RegexPattern2 = @"<xProd>(.*?)<\/xProd>";
                            string nome_produto = Regex.Match(conteudo_det, RegexPattern2).Groups[1].Value;

                            string RegexPattern4 = @"<cProd>(.*?)<\/cProd>";
                            string codigo_produto = Regex.Match(conteudo_det, RegexPattern4).Groups[1].Value;

                            string RegexPattern44 = @"<xProd>(.*?)<\/xProd>";
                            string descricao_produto = WebUtility.HtmlDecode(Regex.Match(conteudo_det, RegexPattern44).Groups[1].Value);

                            string RegexPattern5 = @"<vProd>(.*?)<\/vProd>";
                            // The XML uses "." as the decimal point. Replacing it with "," is
                            // correct only under a culture with a comma decimal separator, such as
                            // pt-BR. Under an invariant culture, "10.50" would become 1050.
                            double valor = Convert.ToDouble(Regex.Match(conteudo_det, RegexPattern5).Groups[1].Value.Replace(".", ","));

                            string RegexPattern6 = @"<CST>(.*?)<\/CST>";
                            string icms = Regex.Match(conteudo_det, RegexPattern6).Groups[1].Value;

                            string RegexPattern7 = @"<CST>(.*?)<\/CST>";
                            string ipi = Regex.Match(conteudo_det, RegexPattern7).Groups[1].Value;

                            string RegexPattern8 = @"<vIPI>(.*?)<\/vIPI>";
                            string vipi = Regex.Match(conteudo_det, RegexPattern8).Groups[1].Value;
                            double vlipi = 0;
                            if (vipi != "")
                            {
                                vlipi = Convert.ToDouble(vipi.Replace(".", ","));
                            }

                            string RegexPattern9 = @"<vFrete>(.*?)<\/vFrete>";
                            string vfrete = Regex.Match(conteudo_det, RegexPattern9).Groups[1].Value;
                            double vlfrete = 0;
                            if (vfrete != "")
                            {
                                vlfrete = Convert.ToDouble(vfrete.Replace(".", ","));
                            }
                            var item1 = new Bens();
                            item1.cnpj_emitente = CNPJ;
                            item1.cnpj_destinatario = CNPJ2;
                            item1.codigo = codigo_inicial.ToString();
                            item1.descricao = descricao_produto;
                            item1.codigo_conta_contabil = "";
                            item1.descricao_conta_contabil = "";
                            item1.dividir_por = "";
                            item1.vida_util_meses = "48";
                            item1.funcao_do_bens = "";
                            item1.valor_credito_icms = "1";
                            item1.numero_documento = codigo3;
                            item1.chave = "";
                            item1.data = Convert.ToDateTime(data2).ToString("dd.MM.yyyy");
                            // The value is item value plus IPI, with two decimals, a dot as the
                            // decimal separator and no thousands separator, for example "1234.50".
                            item1.valor = (valor + vlipi).ToString("F2", CultureInfo.InvariantCulture);

                            lista_Bens.Add(item1);                                

                        }                            
                    }                        
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            aces.SelecionarTodasEmpresas();

            // One output file per recipient CNPJ. If the recipient is not a known company,
            // numeroEmpresa stays empty in the file name.
            var groupCnpj = lista_Bens.GroupBy(x => x.cnpj_destinatario);
            foreach (var resource in groupCnpj)
            {
                string cnpjDestinatario = resource.Key;
                string numeroEmpresa = "";
                foreach (var item in aces.listaEmpresas)
                {
                    if (item.Cnpj == cnpjDestinatario)
                    {
                        numeroEmpresa = item.id_sistema_interno.ToString();
                        break;
                    }
                }
                // The file name pattern is loaded from configuration and receives local, the
                // company number, the CNPJ and the current time. Append mode means rerunning
                // within the same name adds the assets again.
                string caminhoCompleto = string.Format(User.ObterProp("pathFormat"), local, numeroEmpresa, cnpjDestinatario, DateTime.Now);

                using (StreamWriter WriteFile2 = new StreamWriter(caminhoCompleto, true, Encoding.Default))
                { 
                    // WriteLine already ends each line. The extra "\r\n" leaves a blank line after
                    // each record marker.
                    WriteFile2.WriteLine("$P" + cnpjDestinatario + "\r\n");

                    foreach (var item in resource)
                    {                       
                        WriteFile2.WriteLine("$CA" + item.descricao.ToUpper() + "\r\n$IA" + item.data + "|" + item.valor + "|" + item.valor + "|" + item.vida_util_meses + "|" + item.funcao_do_bens + "|||||" + item.cnpj_emitente + "\r\n$CNNA" + item.numero_documento + "\r\n$FGCTA" + item.valor_credito_icms + User.ObterProp("fim_bem"));
                    }
                }               
            }
        }

        public void pdfLeitura_pauta_mg_ccb(string caminhoPdf)
        {
            Application.DoEvents();
            string fileNameOnly = Path.GetFileName(caminhoPdf);

            PdfDocument document = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            double numPages = document.PageCount;

            string textoArquivoCompleto = "";
                using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
                {
                    foreach (var page in pdf.GetPages())
                    {
                        textoArquivoCompleto += ExtrairTextoComPosicao(page);
                    }
                }

                // Regex para capturar os campos desejados
                string regexCNPJ = $@"{User.ObterProp("regexCNPJ")}";
                string regexValor = $@"{User.ObterProp("regexValor2")}";

                string cnpj = "";
                double valor = 0;
                var matchCNPJ = Regex.Match(textoArquivoCompleto, regexCNPJ);
                cnpj = matchCNPJ.Success ? matchCNPJ.Groups[1].Value : $"{User.ObterProp("cnpj")}";

                var matchValor = Regex.Match(textoArquivoCompleto, regexValor);
                if (matchValor.Success)
                {
                    string valorTexto = matchValor.Groups[1].Value;
                    valor = double.Parse(valorTexto.Replace(".", "").Replace(",", "."), CultureInfo.InvariantCulture);
                }
        }
        public FaixaIR BuscarFaixaIR(int ano, double baseCalculo, Dictionary<int, List<FaixaIR>> tabelaIR)
        {
            // Looks up the bracket table for the given year and returns the first bracket whose
            // closed range [Min, Max] contains the base. It returns null when the year has no
            // table or no bracket matches. For example, with the 2024 table a base of 30000.00
            // falls in the 7.5% bracket (26963.21 to 33919.80). A base of 26963.205 matches no
            // bracket, because it lies in the cent-wide gap between one Max and the next Min.
            if (tabelaIR.TryGetValue(ano, out var faixas))
            {
                foreach (var faixa in faixas)
                {
                    if (baseCalculo >= faixa.Min && baseCalculo <= faixa.Max)
                        return faixa;
                }
            }
            return null;
        }
        public void pdfLeitura_declaracao_de_rendimentos(string caminhoPdf)
        {
            lista_colaboradores.Clear();
            // This is a relative path, so colaboradores.txt is looked up in the process's current
            // directory. If it is missing, the PDF is still read with empty birth date, phone and
            // e-mail.
            string caminho = "colaboradores.txt";

            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        string caixaTexto;

                        while ((caixaTexto = reader.ReadLine()) != null)
                        {
                            try
                            {
                                // The file is semicolon-separated with quoted fields. Columns 1,
                                // 3, 6, 7 and 8 are used. A line with fewer than 9 fields throws
                                // IndexOutOfRange and is silently skipped.
                                string[] taxaador1 = caixaTexto.Split(';');
                                colaboradores mi = new colaboradores();
                                // CPFs are left-padded to 11 digits so that values stored without
                                // leading zeros match the CPF read from the PDF once its
                                // punctuation is removed.
                                mi.cpf = taxaador1[1].Replace("\"", "").PadLeft(11, '0');
                                mi.data_nascimento = taxaador1[3].Replace("\"", "");
                                mi.telefone = taxaador1[6].Replace("\"", "") + " " + taxaador1[7].Replace("\"", "");
                                mi.email = taxaador1[8].Replace("\"", "");                               

                                // A phone shorter than 7 characters, which includes the lone
                                // joining space when both parts are empty, is treated as absent.
                                if(mi.telefone.Length < 7)
                                {
                                    mi.telefone = "";
                                }

                                lista_colaboradores.Add(mi);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            Application.DoEvents();
            string fileNameOnly = Path.GetFileName(caminhoPdf);

            PdfDocument document = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            double numPages = document.PageCount;
            string textoArquivoCompleto = "";
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            {
                foreach (var page in pdf.GetPages())
                {
                    textoArquivoCompleto += ExtrairTextoComPosicao(page);
                }
            }

            // The text is split on a page-marker string, but ExtrairTextoComPosicao never emits
            // that marker. So unless the PDF text itself contains it, paginas holds the whole
            // document as one entry and only the first regex match per field is read.
            string[] paginas = textoArquivoCompleto.Split(new string[] { "------PAGINA------" }, StringSplitOptions.None);

            // Regex para capturar os campos desejados

            foreach (var item in paginas)
            {
                try
                {
                    string regexdados = $@"{User.ObterProp("regexdados")}";
                    string regexperiodo = $@"{User.ObterProp("regexperiodo")}";
                    string regexanocalendario = $@"{User.ObterProp("regexanocalendario")}";
                    string regexcpf = $@"{User.ObterProp("regexcpf")}";
                    string regexrendimentos = $@"{User.ObterProp("regexrendimentos")}";
                    string regexirpf = $@"{User.ObterProp("regexirpf")}";

                    string cnpj = "";
                    string ano_calendario = "";
                    string year = "";
                    string nome3 = "";
                    string cpf = "";
                    string razao = "";
                    string data_nascimento = "";
                    string codigo = "";
                    string telefone = "";
                    string e_mail = "";

                    double valor = 0;
                    double valor2 = 0;
                    double restituir = 0;

                    var matchdados = Regex.Match(item, regexdados);
                    cnpj = matchdados.Success ? matchdados.Groups[1].Value : "";
                    codigo = matchdados.Success ? matchdados.Groups[2].Value : "";
                    razao = matchdados.Success ? matchdados.Groups[3].Value : "";

                    var matchperiodo = Regex.Match(item, regexperiodo);
                    year = matchperiodo.Success ? matchperiodo.Value : "";

                    var matchanocalendario = Regex.Match(item, regexanocalendario);
                    ano_calendario = matchanocalendario.Success ? matchanocalendario.Value : "";

                    var matchcpf = Regex.Match(item, regexcpf);
                    cpf = matchcpf.Success ? matchcpf.Groups[1].Value : "";
                    nome3 = matchcpf.Success ? matchcpf.Groups[2].Value : "";

                    foreach (var item2 in lista_colaboradores)
                    {
                        if (item2.cpf == cpf.Replace(".", "").Replace("-", ""))
                        {
                            data_nascimento = item2.data_nascimento;
                            telefone = item2.telefone;
                            e_mail = item2.email;
                            break;
                        }
                    }

                    var matchrendimentos = Regex.Match(item, regexrendimentos);
                    if (matchrendimentos.Success)
                    {
                        string texto_rendimentos = matchrendimentos.Groups[1].Value;
                        valor2 = double.Parse(texto_rendimentos.Replace(".", "").Replace(",", "."), CultureInfo.InvariantCulture);
                    }

                    var matchirpf = Regex.Match(item, regexirpf);
                    if (matchirpf.Success)
                    {
                        string texto_irpf = matchirpf.Groups[1].Value;
                        valor = double.Parse(texto_irpf.Replace(".", "").Replace(",", "."), CultureInfo.InvariantCulture);
                    }
                   
                    if (cpf != "")
                    {
                        //IRPF
                        var ano = Convert.ToInt32(year.Replace("Exercício", ""));
                        // Years before 2022 have no table, so they are clamped onto the 2022
                        // brackets. A year after 2024 is not clamped, so BuscarFaixaIR returns
                        // null and restituir stays 0.
                        if (ano <= 2022) ano = 2022; // Anos até 2022 usam a tabela de 2022
                        var faixa = BuscarFaixaIR(ano, valor2, TabelasIRPF);

                        // Only a bracket with a zero rate copies the withheld tax into restituir.
                        // A higher bracket, or no bracket at all, leaves restituir at 0.
                        if (faixa != null)
                        {
                            if (faixa.Aliquota > 0)
                            {                                
                            }
                            else
                            {                                
                                restituir = valor;
                            }
                        }
                        var item11 = new Relatorio_irpf();
                        item11.CODIGO = codigo;
                        item11.RAZAO = razao;
                        item11.ANO_CALENDARIO =  Convert.ToDouble(year.Replace("Exercício", ""));
                        item11.CPF = cpf;
                        item11.NOME = nome3;
                        item11.DATA_NASCIMENTO = data_nascimento;
                        item11.rendimentos = valor2;
                        item11.IRPF = valor;
                        item11.restituir = restituir;
                        item11.telefone = telefone;
                        item11.email = e_mail;
                        lista_Relatorio_irpf.Add(item11);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);                 
                }
            }
        }
        public void Relatorio_excel()
        {
            string caminho2 = local + "\\" + User.ObterProp("xml3") + DateTime.Now.ToString("dd.MM.yyyy HH;mm;ss") + ".xlsx";
            if (caminho2 != "")
            {
                try
                {
                    string RegexPattern = "^(?![~.])[a-zA-Z0-9_.$% ~-]+$";
                    Regex regex = new Regex(RegexPattern);
                    string teste = caminho2.Replace(".xlsx", "").Replace("-", "") + ".xlsx";
                    int linha = 0;
                    using (ExcelPackage excel = new ExcelPackage())
                    {
                        ExcelWorksheet Folha = excel.Workbook.Worksheets.Add("Resumo");
                        // Congela a primeira linha
                        Folha.View.FreezePanes(2, 1); // Congela a primeira linha
                                                      // Aplicar AutoFiltro ao cabeçalho da coluna
                        Folha.Cells["A1:N1"].AutoFilter = true;
                        int Coluna = 0;
                        string description = "";
                        int altura = 0;
                        // Writes a header in each column A through Z. Columns beyond the
                        // abaPrincipal5 table get an empty title and width 5, because description
                        // and altura are reset after each column.
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            int cnpj_len = abaPrincipal5.GetLength(0);
                            for (int i = 0; i < cnpj_len; i++)
                            {
                                if (Coluna == i)
                                {
                                    description = abaPrincipal5[i, 0];
                                    altura = Convert.ToInt32(abaPrincipal5[i, 1]);
                                }
                            }

                            Folha.Cells[c + "1"].Value = description;
                            Folha.Cells[c + "1"].Style.Font.Bold = true;
                            Folha.Column(Coluna + 1).Width = altura;
                            Coluna++;
                            description = "";
                            altura = 5;
                        }
                        linha = 2;
                        // The order (name, then newest year, then highest IRPF) matters: the
                        // separator logic below compares each row's CPF with the previous row's,
                        // so rows of one person must be adjacent.
                        lista_Relatorio_irpf = lista_Relatorio_irpf.OrderBy(p => p.NOME).ThenByDescending(p=>p.ANO_CALENDARIO).ThenByDescending(p => p.IRPF).ToList();

                        // Sums IRPF per CPF across every year read, so all rows of one person get
                        // the same group. Each CPF appears once as a key, and the indexer below
                        // cannot miss because the keys come from the same list.
                        Dictionary<string, double> verificarIrpf = lista_Relatorio_irpf
               .GroupBy(item => item.CPF)
               .ToDictionary(g => g.Key, g => g.Sum(item => item.IRPF));
                        foreach (var item in lista_Relatorio_irpf)
                        {
                            double renda_excedente = verificarIrpf[item.CPF];
                            // Group bands by total IRPF: below 300 is 1, 300 to 900 is 2, 900 to
                            // 1100 is 3, 1100 to 1400 is 4, above 1400 is 5. The band edges are
                            // strict comparisons, so a total of exactly 300, 900, 1100 or 1400
                            // gets no assignment and keeps the default grupo of 0. For example,
                            // 950 gives group 3.
                            if (renda_excedente < 300)
                            {
                                item.grupo = 1;
                            }

                            if(renda_excedente > 300 && renda_excedente < 900)
                            {
                                item.grupo = 2;
                            }

                            if (renda_excedente > 900 && renda_excedente < 1100)
                            {
                                item.grupo = 3;
                            }

                            if (renda_excedente > 1100 && renda_excedente < 1400)
                            { 
                                item.grupo = 4;
                            }

                            if (renda_excedente > 1400)
                            { 
                                item.grupo = 5;
                            }
                        }

                        string cnpj = "";
                        // Linhas de dados           
                        foreach (var item11 in lista_Relatorio_irpf)
                        {
                            try
                            {                                       
                                char c = 'A';                                   
                                while (c <= 'Z')
                                {                                             

                                    // When the CPF changes from the previous row, a "." is written
                                    // in column A and the row advances, leaving a visual gap
                                    // between people. The first row gets no separator because cnpj
                                    // starts empty.
                                    if (cnpj != "")
                                    {
                                        if (cnpj != item11.CPF)
                                        {
                                            Folha.Cells[c + linha.ToString()].Value = ".";
                                            linha++;
                                        }
                                    }
                                   
                                    // c++ moves one column to the right after each write, so the
                                    // order of these assignments is the column order of
                                    // abaPrincipal5 (A through L). Adding or removing a field here
                                    // shifts every following column against its header.
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.CODIGO;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.RAZAO.ToUpper();
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.ANO_CALENDARIO;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.CPF;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.NOME;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.DATA_NASCIMENTO;
                                    Folha.Cells[c + linha.ToString()].Style.Numberformat.Format = "#,##0.00";
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.rendimentos;
                                    Folha.Cells[c + linha.ToString()].Style.Numberformat.Format = "#,##0.00";
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.IRPF;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.restituir;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.grupo;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.telefone;
                                    Folha.Cells[c++ + linha.ToString()].Value = item11.email;                                                                                  
                                    cnpj = item11.CPF;
                                    linha++;
                                    // The while loop runs exactly once per item; the break only
                                    // provides a scope for the column counter c.
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        Folha.View.ZoomScale = 70;
                        // Saving twice writes the same content to the same path.
                        excel.SaveAs(new FileInfo(teste));
                        excel.SaveAs(new FileInfo(teste));
                        try
                        {
                            Process.Start(teste);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void pdfLeitura_RICMS(string caminhoPdf)
        {
            Application.DoEvents();
            string fileNameOnly = Path.GetFileName(caminhoPdf);

            PdfDocument document = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            double numPages = document.PageCount;
            string textoArquivoCompleto = "";
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            {
                foreach (var page in pdf.GetPages())
                {
                    textoArquivoCompleto += ExtrairTextoComPosicao(page);
                }
            }
              
            // Regex para capturar os campos desejados
            string regexCNPJ = $@"{User.ObterProp("regexCNPJ")}";
            string regexValor = $@"{User.ObterProp("regexValor2")}";
             
            string cnpj = "";
                
            var matchCNPJ = Regex.Match(textoArquivoCompleto, regexCNPJ);
            cnpj = matchCNPJ.Success ? matchCNPJ.Groups[1].Value : $"{User.ObterProp("cnpj")}";

            double valor = 0;
            var matchValor = Regex.Match(textoArquivoCompleto, regexValor);
            if (matchValor.Success)
            {
                string valorTexto = matchValor.Groups[1].Value;
                valor = double.Parse(valorTexto.Replace(".", "").Replace(",", "."), CultureInfo.InvariantCulture);
            }
        }

        public List<usuarios> Consultar()
        {
            lista_usuario.Clear();

            string SQLQuery = User.ObterProp("SQLQuery");

            using (NpgsqlConnection Connection = new NpgsqlConnection(strConexao))
            {
                using (NpgsqlCommand Command = new NpgsqlCommand(SQLQuery, Connection))
                {
                    Connection.Open();
                    // The reader is closed explicitly rather than disposed. If an exception occurs
                    // while reading, the connection's using block still closes the connection.
                    NpgsqlDataReader Reader = Command.ExecuteReader();

                    if (Reader.HasRows)
                    {
                        while (Reader.Read())
                        {
                            var item = new usuarios();
                            item.id = Reader[User.ObterProp("id")].ToString();
                            item.usuario = Reader[User.ObterProp("usuario")].ToString();                            
                            item.grupo = Reader[User.ObterProp("grupo")].ToString();                            
                            item.conta = Reader[User.ObterProp("conta")].ToString();                            
                            item.valor = Reader[User.ObterProp("valor")].ToString();

                            lista_usuario.Add(item);
                        }
                    }

                    Reader.Close();
                }
                Connection.Close();
            }
            return lista_usuario;
        }
        public List<GrupoEmpresasResponsavel>
           ConsultarHistoricoResponsavel()
        {
            // Fills lista_usuario first, so the numeric ids in Colaborador and Estadual can be
            // replaced by user names. Ids with no matching user keep the raw id.
            Consultar();
            try
            {
                using (NpgsqlConnection Connection = new NpgsqlConnection(strConexao))
                {
                    string SQLQuery = User.ObterProp("SQLQuery2");
                    using (NpgsqlCommand Command = new NpgsqlCommand(SQLQuery, Connection))
                    {
                        Connection.Open();
                        NpgsqlDataReader Reader = Command.ExecuteReader();

                        if (Reader.HasRows)
                        {
                            while (Reader.Read())
                            {
                                var item = new GrupoEmpresasResponsavel();
                                item.Codigo_Empresa_Grupo = Convert.ToInt64(Reader[User.ObterProp("codigo_empresa_grupo")].ToString());                                
                                item.Colaborador = Reader[User.ObterProp("colaborador")].ToString();

                                foreach (var item2 in lista_usuario)
                                {
                                    if(item2.id == item.Colaborador)
                                    {
                                        item.Colaborador = item2.usuario;
                                        break;
                                    }
                                }

                                item.Mes = Convert.ToInt64(Reader[User.ObterProp("mes")].ToString());                                
                                item.Ano = Convert.ToInt64(Reader[User.ObterProp("ano")].ToString()); 
                                item.Estadual = Reader[User.ObterProp("estadual")].ToString();

                                foreach (var item2 in lista_usuario)
                                {
                                    if (item2.id == item.Estadual)
                                    {
                                        item.Estadual = item2.usuario;
                                        break;
                                    }
                                }

                                // The list is not cleared, so each call appends the full query
                                // result again.
                                lstGrupoEmpresas.Add(item);
                            }
                        }

                        Reader.Close();
                    }
                    Connection.Close();
                }
                return lstGrupoEmpresas;

            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Ler_xml_de_todas_as_pastas_e_copiar_para_meu_computador()
        {
            try
            {
                aces.SelecionarTodasEmpresas();
                ConsultarHistoricoResponsavel();                

                DirectoryInfo root = new DirectoryInfo(User.ObterProp("rootPath"));
                DirectoryInfo[] dirs = root.GetDirectories();

                foreach (var dir in dirs)
                {
                    Application.DoEvents();
                    Application.DoEvents();
                    try
                    {
                        Application.DoEvents();
                        string caminho = User.ObterProp("caminho") + dir.Name;
                        Application.DoEvents();
                        string codigoempresapellabex = "";
                        // Folder names such as "0012-Name" give the code 12: the text before "-"
                        // with leading zeros removed. This tests FullName, so a "-" anywhere in
                        // the path takes this branch, and a name without "-" keeps any leading
                        // zeros.
                        if (dir.FullName.Contains("-"))
                        {
                            string[] dirs2 = dir.Name.Split('-');
                            codigoempresapellabex = dirs2[0].Replace("\"", "").TrimStart('0');
                        }
                        else
                        {
                            codigoempresapellabex = dir.Name;
                        }

                        foreach (var item in aces.listaEmpresas)
                        {                            
                            if (item.id_sistema_interno.ToString() == codigoempresapellabex)
                            {

                                try
                                {
                                    string continuar2 = "";

                                    foreach (var item2 in lstGrupoEmpresas)
                                    {
                                        // A company's folder is copied only if a responsibility
                                        // record for it matches the configured year.
                                        if (item2.Codigo_Empresa_Grupo == item.id_sistema_interno && item2.Ano.ToString() == User.ObterProp("ano_2024"))
                                        {
                                            continuar2 = "sim";
                                            break;
                                        }
                                    }

                                    if (continuar2 != "")
                                    {
                                        string destino = Path.Combine(new string[] { User.ObterProp("destino") + codigoempresapellabex + "_" + item.Cnpj + "_" + item.RazaoSocial });

                                        if (!Directory.Exists(destino))
                                        {
                                            Directory.CreateDirectory(destino);
                                        }
                                        this.Text = codigoempresapellabex + "_" + item.RazaoSocial;
                                        Application.DoEvents();
                                        CopiarPasta(caminho, destino);
                                    }                                        
                                    // The break ends the company search after the first match,
                                    // whether or not it was copied.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    var exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                MessageBox.Show(User.ObterProp("mensagem566"));
            }
            catch (Exception)
            {

            }
        }

        // Função recursiva para copiar pasta e subpastas
        public void CopiarPasta(string origem, string destino)
        {
            if (!Directory.Exists(destino))
            {
                Directory.CreateDirectory(destino);
            }

            // Copia os arquivos SPED da pasta de origem para a pasta de destino
            foreach (string arquivo in Directory.GetFiles(origem))
            {
                string nomeArquivo = Path.GetFileName(arquivo);
                string arquivoDestino = Path.Combine(destino, nomeArquivo);

                // Verifica se já existe um arquivo com o mesmo nome no destino
                if (!File.Exists(arquivoDestino))
                {
                    // Only files whose path contains one of the two SPED name suffixes are copied.
                    // Existing destination files are never overwritten, so reruns copy only new
                    // files.
                    if (arquivo.Contains("-ped-efd-icms.txt") || arquivo.Contains("-ped.txt"))
                    {
                        File.Copy(arquivo, arquivoDestino);
                    }
                }
            }
   
            // Copia todas as subpastas recursivamente
            foreach (string subpasta in Directory.GetDirectories(origem))
            {
                string nomeSubpasta = Path.GetFileName(subpasta);
                string subpastaDestino = Path.Combine(destino, nomeSubpasta);
                // Subfolders are recreated even when they contain no matching files, so the
                // destination can hold empty folders.
                CopiarPasta(subpasta, subpastaDestino);
            }

        }

        public void Exportar_inventario_para_o_excel(string caminho)
        {
            string caminhoteste = local + "\\" + User.ObterProp("xml2") + DateTime.Now.ToString("dd.MM.yyyy HH;mm;ss") + ".xlsx";
            if (caminhoteste != "")
            {
                try
                {
                    string RegexPattern = User.ObterProp("RegexPattern666");
                    Regex regex = new Regex(RegexPattern);
                    string teste = caminhoteste.Replace(".xlsx", "").Replace("-", "") + ".xlsx";
                    int linha = 0;
                    using (ExcelPackage excel = new ExcelPackage())
                    {
                        ExcelWorksheet Folha = excel.Workbook.Worksheets.Add(User.ObterProp("h010planilha"));
                        // Congela a primeira linha
                        Folha.View.FreezePanes(2, 1); // Congela a primeira linha
                                                      // Aplicar AutoFiltro ao cabeçalho da coluna
                        Folha.Cells[User.ObterProp("A1:M1")].AutoFilter = true;
                        int Coluna = 0;
                        string description = "";
                        int altura = 0;
                        for (char c = 'A'; c <= 'Z'; c++)
                        {
                            int cnpj_len = abaPrincipal10.GetLength(0);
                            for (int i = 0; i < cnpj_len; i++)
                            {
                                if (Coluna == i)
                                {
                                    description = abaPrincipal10[i, 0];
                                    altura = Convert.ToInt32(abaPrincipal10[i, 1]);
                                }
                            }

                            Folha.Cells[c + "1"].Value = description;
                            Folha.Cells[c + "1"].Style.Font.Bold = true;
                            Folha.Column(Coluna + 1).Width = altura;
                            Coluna++;
                            description = "";
                            altura = 5;
                        }
                        linha = 2;
                        if (File.Exists(caminho))
                        { 
                            lista_Bloco0200.Clear();
                            try
                            {
                                using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                                {
                                    DateTime data = DateTime.Now;
                                    string line;
                                    string tem_0200 = "";
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        Application.DoEvents();
                                        string[] taxaador1 = line.Split('|');
                                        if (taxaador1.Length >= 4)
                                        {
                                            string tipo1 = taxaador1[1];

                                            if (tipo1 == "0200")
                                            {
                                                var item2 = new Bloco0200();
                                                item2.codigoproduto0200 = taxaador1[2];
                                                item2.descricaoproduto0200 = taxaador1[3];
                                                lista_Bloco0200.Add(item2);
                                            }

                                            if (tipo1 == User.ObterProp("h005"))
                                            {
                                                var chave_nota_formatada = taxaador1[2];                                                
                                                // The inventory date from the H005 line (field 2,
                                                // ddMMyyyy) applies to every following H010 until
                                                // the next H005.
                                                var data2 = DateTime.ParseExact(chave_nota_formatada, "ddMMyyyy", null).ToString("dd.MM.yyyy");
                                                tem_0200 = data2;
                                            }

                                            if (tipo1 == User.ObterProp("h010"))
                                            {
                                                var codigo_produto2 = Convert.ToDouble(taxaador1[2]);
                                                var descricaoproduto = taxaador1[3];
                                                var unidade_medida = Convert.ToDouble(taxaador1[4]);
                                                var item = Convert.ToDouble(taxaador1[5]);
                                                var totalitem = Convert.ToDouble(taxaador1[6]);
                                                try
                                                {
                                                    char c = 'A';
                                                    while (c <= 'Z')
                                                    {                                                        
                                                        Folha.Cells[c++ + linha.ToString()].Value = tem_0200;
                                                        Folha.Cells[c++ + linha.ToString()].Value = codigo_produto2;
                                                        // The 0200 description is found only if its code
                                                        // text equals the H010 code turned into a double and
                                                        // back. Codes with leading zeros, such as "007"
                                                        // against "7", do not match, and the column is then
                                                        // skipped.
                                                        foreach (var item2 in lista_Bloco0200)
                                                        {
                                                            if (item2.codigoproduto0200 == codigo_produto2.ToString())
                                                            {
                                                                Folha.Cells[c++ + linha.ToString()].Value = item2.descricaoproduto0200;
                                                                break;
                                                            }
                                                        }
                                                        Folha.Cells[c++ + linha.ToString()].Value = descricaoproduto;
                                                        // celula1 and celula2 capture the cell addresses
                                                        // before c++ advances, so the formula points at the
                                                        // quantity and unit-value cells.
                                                        string celula1 = c + linha.ToString(); 
                                                        Folha.Cells[c++ + linha.ToString()].Value = unidade_medida;
                                                        string celula2 = c + linha.ToString();
                                                        Folha.Cells[c++ + linha.ToString()].Value = item;

                                                        string celula3 = c + linha.ToString(); 
                                                        Folha.Cells[celula3].Formula = User.ObterProp("f_formula") + celula1 + ";" + celula2; 
                                                        // The summary formula is written only on the first
                                                        // data row, one column to the right of the row
                                                        // formula.
                                                        if(linha == 2)
                                                        {
                                                            c++;
                                                            Folha.Cells[c + linha.ToString()].Formula = User.ObterProp("f_formula2");
                                                        }

                                                        linha++;
                                                        break;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        Application.DoEvents();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        Folha.View.ZoomScale = 70;
                        excel.SaveAs(new FileInfo(teste));
                        excel.SaveAs(new FileInfo(teste));
                        try
                        {
                            Process.Start(teste);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                    MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public void Gerar_arquivo_sped_com_inventario_alterado_via_planilha()
        {
            try
            {
                string caminho = @"C:\Users\usuario\Desktop\Planilhas\1732 Empresa Exemplo G\planilha_como_aba.xlsx";
                string caminho_saida = @"C:\Users\usuario\Desktop\Planilhas\1732 Empresa Exemplo G\18-02-31_1_saida__17022025 - Copia.txt";

                if (File.Exists(caminho))
                {
                    string extensao = Path.GetExtension(caminho).ToLower();
                    if (extensao == ".xls" || extensao == ".xlsx")
                    {
                        using (var package = new ExcelPackage(new FileInfo(caminho)))
                        {
                            // Acessa a aba pelo nome
                            var sheet = package.Workbook.Worksheets[User.ObterProp("h010planilha")];
                            if (sheet == null)
                            {
                                MessageBox.Show(User.ObterProp("mensagem56"));
                                return;
                            }

                            using (StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\" + User.ObterProp("atualiza_inventario") + ".txt", true, Encoding.Default))
                            {
                                // Percorre as linhas da aba
                                int lastRow = sheet.Dimension.End.Row;

                                for (int row = 2; row <= lastRow; row++) // Começa em 2 para pular o cabeçalho
                                {
                                    // Lê os dados por coluna
                                    string codigo1 = sheet.Cells[row, 2].Text.Trim();
                                    string descricao = sheet.Cells[row, 3].Text.Trim();
                                    string ncm1 = sheet.Cells[row, 4].Text.Trim();
                                    string  codigo3 = sheet.Cells[row, 5].Text.Trim();
                                    double des4 = Convert.ToDouble(sheet.Cells[row, 6].Text.Trim());
                                    string aliqi = sheet.Cells[row, 7].Text.Trim();


                                    string codigo = codigo1;
                                    string descricao2 = descricao;
                                    string ncm = new string(ncm1.Where(c => !char.IsDigit(c) && c != ',' && c != ' ').ToArray());
                                    string codigo5 = codigo3;
                                    double des21 = 0;
                                    string des2 = "";                                   
                                    if (double.TryParse(aliqi, out des21))
                                    {
                                        des2 = des21.ToString("N2").Replace(".", "");
                                    }
                                    BlocoH010 ia = new BlocoH010();
                                    ia.codigo = codigo1;
                                    ia.valor_unitario = des4;
                                    lista_BlocoH010.Add(ia);
                                }

                                if (File.Exists(caminho_saida))
                                {
                                    lista_Bloco0200.Clear();
                                    try
                                    {
                                        using (StreamReader reader = new StreamReader(caminho_saida, Encoding.Default))
                                        {
                                            DateTime data = DateTime.Now;
                                            string line;
                                            while ((line = reader.ReadLine()) != null)
                                            {
                                                Application.DoEvents();
                                                string[] taxaador1 = line.Split('|');
                                                if (taxaador1.Length >= 4)
                                                {
                                                    string tipo1 = taxaador1[1];

                                                    // Non-H010 lines are copied as they are. An H010
                                                    // line that throws during recalculation is left out
                                                    // of the output.
                                                    if (tipo1 != User.ObterProp("h010"))
                                                    {
                                                        WriteFile2.WriteLine(line);
                                                    }

                                                    if (tipo1 == User.ObterProp("h010"))
                                                    {
                                                        try
                                                        {
                                                            double quant = 0;
                                                            double codigo_produto2 = Convert.ToDouble(taxaador1[2]);
                                                            var descricaoproduto = taxaador1[3];
                                                            var unidade_medida = Convert.ToDouble(taxaador1[4]);
                                                            var item = Convert.ToDouble(taxaador1[5]);                                                            
                                                            var totalitem = Convert.ToDouble(taxaador1[6]);

                                                            // Buscar na lista_BlocoH010 o código correspondente
                                                            foreach (BlocoH010 item2 in lista_BlocoH010)
                                                            {
                                                                // The lookup matches the spreadsheet text with the
                                                                // H010 code after double conversion. Codes with
                                                                // leading zeros or decimals in the sheet do not
                                                                // match, and quant then stays 0, which zeroes the
                                                                // item value.
                                                                if (item2.codigo == codigo_produto2.ToString())
                                                                {
                                                                    quant = item2.valor_unitario;
                                                                    break; // Sai do loop após encontrar o código
                                                                }
                                                            }

                                                            // Quantity (field 4) times the sheet's unit value.
                                                            // For example, 3 × 12.50 = 37.50 is written to
                                                            // fields 6 and 11, formatted N2 in the current
                                                            // culture.
                                                            double valor_unitario2 = quant * unidade_medida;


                                                            taxaador1[5] = quant.ToString("N2");                                                            
                                                            taxaador1[6] = valor_unitario2.ToString("N2");
                                                            taxaador1[11] = valor_unitario2.ToString("N2");                                                           

                                                            line = string.Join("|", taxaador1);
                                                                                                                        
                                                            WriteFile2.WriteLine(line);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                                            MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }
                                                Application.DoEvents();
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                        MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(User.ObterProp("erro_sped") + ex.Message, User.ObterProp("lorveren"));
            }
        }
        public void Gerar_arquivo_sped_com_inventario_alterado_via_planilha2()
        {
            try
            {
                string caminho2 = @"C:\Users\usuario\Desktop\Planilhas\1732 Empresa Exemplo G\18-02-31_1_saida__17022025 - Copia.txt";

                if (File.Exists(caminho2))
                {                    
                    using (StreamWriter WriteFile2 = new StreamWriter(local + "\\minha_planilha" + "\\" + User.ObterProp("atualiza_inventario") + ".txt", true, Encoding.Default))
                    {
                        try
                        {
                            using (StreamReader reader = new StreamReader(caminho2, Encoding.Default))
                            {
                                DateTime data = DateTime.Now;                                
                                string line;                                
                                while ((line = reader.ReadLine()) != null)
                                {
                                    Application.DoEvents();
                                    string[] taxaador1 = line.Split('|');
                                    if (taxaador1.Length >= 4)
                                    {
                                        string tipo1 = taxaador1[1];

                                        if (tipo1 != User.ObterProp("h010"))
                                        {
                                            WriteFile2.WriteLine(line);
                                        }

                                        if (tipo1 == User.ObterProp("h010"))
                                        {
                                            try
                                            {
                                                double quant = 0;
                                                double codigo_produto2 = Convert.ToDouble(taxaador1[2]);
                                                var descricaoproduto = taxaador1[3];
                                                var unidade_medida = Convert.ToDouble(taxaador1[4]);
                                                var item = Convert.ToDouble(taxaador1[5]);
                                                var totalitem = Convert.ToDouble(taxaador1[6]);                                                

                                                // Buscar na lista_BlocoH010 o código correspondente
                                                foreach (BlocoH010 item2 in lista_BlocoH010)
                                                {
                                                    if (item2.codigo == codigo_produto2.ToString())
                                                    {
                                                        quant = item2.valor_unitario;
                                                        break; // Sai do loop após encontrar o código
                                                    }
                                                }

                                                double valor_unitario2 = quant * unidade_medida;


                                                taxaador1[5] = quant.ToString("N2");
                                                taxaador1[6] = valor_unitario2.ToString("N2");
                                                taxaador1[11] = valor_unitario2.ToString("N2");

                                                line = string.Join("|", taxaador1);

                                                WriteFile2.WriteLine(line);
                                            }
                                            catch (Exception ex)
                                            {
                                                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    Application.DoEvents();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                            MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }                     
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(User.ObterProp("erro_sped") + ex.Message, User.ObterProp("lorveren"));
            }
        }

        public void retirarzero200naoutilizado()
        {
        }
        public void RodarPastaDoServidor_e_pegar_planilha_st()
        {
            try
            {
                DirectoryInfo root = new DirectoryInfo(Properties.Settings.Default.servidor_auditoria + @"\auditoria");
                DirectoryInfo[] dirs = root.GetDirectories();
                
                foreach (var dir in dirs)
                {                    
                    try
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            string caminho = Properties.Settings.Default.servidor_auditoria + @"\auditoria\" + dir.Name + User.ObterProp("slash") + i.ToString().PadLeft(2, '0');

                            if (caminho.Contains(User.ObterProp("pasta_in")))
                            {
                                if (Directory.Exists(caminho))
                                {
                                    DirectoryInfo d = new DirectoryInfo(caminho);
                                    FileInfo[] Files = d.GetFiles(User.ObterProp("asterisco"), SearchOption.AllDirectories);
                                    foreach (FileInfo file in Files)
                                    {
                                        try
                                        {
                                            try
                                            {
                                                if (File.Exists(file.FullName))
                                                {                                                    
                                                    string extensao = Path.GetExtension(file.FullName).ToLower();
                                                    if (extensao == ".xls" || extensao == ".xlsx")
                                                    {
                                                        using (var package = new ExcelPackage(new FileInfo(file.FullName)))
                                                        {
                                                            // Acessa a aba pelo nome
                                                            var sheet = package.Workbook.Worksheets[User.ObterProp("resumo")];
                                                            if (sheet != null)
                                                            {                                                              

                                                                // Percorre as linhas da aba
                                                                int lastRow = sheet.Dimension.End.Row;

                                                                // Data starts at row 6. Only the first row whose
                                                                // five cells equal the configured header texts
                                                                // triggers the copy of the file, and scanning stops
                                                                // there.
                                                                for (int row = 6; row <= lastRow; row++) // Começa em 6 para pular o cabeçalho
                                                                {
                                                                    // Lê os dados por coluna
                                                                    string codigo1 = sheet.Cells[row, 2].Text.Trim();
                                                                    string descricao = sheet.Cells[row, 3].Text.Trim();
                                                                    string ncm1 = sheet.Cells[row, 4].Text.Trim();
                                                                    string codigo3 = sheet.Cells[row, 8].Text.Trim();
                                                                    string codigo4 = sheet.Cells[row, 9].Text.Trim();

                                                                    if (codigo1 == User.ObterProp("h010planilha2") && descricao == User.ObterProp("h010planilha3") && ncm1 == User.ObterProp("h010planilha4") && codigo3 == User.ObterProp("h010planilha5") && codigo4 == User.ObterProp("h010planilha6"))
                                                                    {

                                                                        string[] dividido = file.FullName.Split(Path.DirectorySeparatorChar);
                                                                        // Segments 1 and 4 of the UNC path split on "\" are
                                                                        // used in the copy's name. Paths with fewer segments
                                                                        // throw and the file is skipped.
                                                                        string vai = dividido[1];
                                                                        string vai2 = dividido[4];

                                                                        var extensao2 = Path.GetExtension(file.FullName);


                                                                        string testenomeplanilha9 = User.ObterProp("testenomeplanilha9") + vai2 + "." + vai + extensao;
                                                                        string sourcePath = file.FullName;
                                                                        string localpath = local + "\\minha_planilha\\planilhaagrupada";

                                                                        // Combina o diretório de destino com o nome do arquivo
                                                                        string destinationPath = Path.Combine(localpath, testenomeplanilha9);
                                                                        string nomeArquivoSemExtensao = User.ObterProp("testenomeplanilha9") + vai2 + "." + vai;

                                                                        // Garante que o nome do arquivo seja único
                                                                        int fileNumber = 1;
                                                                        // A numeric suffix is added until a free name is
                                                                        // found, so earlier copies are never overwritten.
                                                                        while (File.Exists(destinationPath))
                                                                        {
                                                                            destinationPath = Path.Combine(localpath, string.Format(User.ObterProp("destinationPath"), nomeArquivoSemExtensao, fileNumber, extensao));
                                                                            fileNumber++;
                                                                        }

                                                                        // Copia o arquivo
                                                                        File.Copy(sourcePath, destinationPath);                                                                        
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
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
            catch (Exception)
            {

            }
        }

        private bool Contem_registros_D(string caminho)
        {
            string x = File.ReadAllText(caminho, Encoding.Default);
            // Copied files that have none of these D records are deleted by the caller.
            return x.Contains("|D100|") || x.Contains("|D200|") || x.Contains("|D300|");
        }
        public void Copiar_arquivos_sped_fiscal_da_pasta_obrigacoes_para_departamento()
        {
            try
            {
                aces.SelecionarTodasEmpresas();
                List<string> copiados = new List<string>();
                DirectoryInfo root = new DirectoryInfo(@"S:\CONTABILIDADE\NOVA CONTABILIDADE - MATRIZ\OBRIGAÇÕES ACESSÓRIAS");
                DirectoryInfo[] dirs = root.GetDirectories();

                foreach (var dir in dirs)
                {
                    DirectoryInfo dir2 = new DirectoryInfo(dir.FullName);
                    FileInfo[] Files = dir2.GetFiles("*.txt", SearchOption.AllDirectories);

                    foreach (FileInfo file in Files)
                    {                        
                        if (file.FullName.Contains("EFD-ICMS-IPI"))
                        {                           
                            string continuar2 = "";                            
                            string tipo1;

                            string codigoempresa = "";
                            string new_name_teste = "";

                            using (StreamReader fs = new StreamReader(file.FullName, Encoding.Default))
                            {                                
                                DateTime dt1 = DateTime.Now;
                                DateTime dt2 = DateTime.Now;
                                while ((tipo1 = fs.ReadLine()) != null)
                                {
                                    Application.DoEvents();
                                    string[] taxaador1 = tipo1.Split('|');
                                    if (taxaador1.Length >= 4)
                                    {
                                        string tipo22 = taxaador1[1];                                        

                                        if (tipo22 == "0000")
                                        {
                                            try
                                            {
                                                // Only the first 0000 line is read. The name becomes
                                                // CNPJ-field10-start-end.txt. A parse failure leaves
                                                // new_name_teste empty.
                                                dt1 = DateTime.ParseExact(taxaador1[4], "ddMMyyyy", null);
                                                dt2 = DateTime.ParseExact(taxaador1[5], "ddMMyyyy", null);
                                                codigoempresa = taxaador1[7];
                                                
                                                new_name_teste = codigoempresa + "-" + taxaador1[10] + "-" + dt1.ToString("ddMMyyyy") + "-" + dt2.ToString("ddMMyyyy") + ".txt";
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            break;
                                        }
                                    }                                   
                                }
                            }
                                        
                            try
                            {
                                foreach(var item in aces.listaEmpresas)
                                {
                                    if(item.Cnpj == codigoempresa)
                                    {
                                        string codigoFinal = item.id_sistema_interno.ToString().PadLeft(2, '0');
                                        Application.DoEvents();
                                        // Converting codigoFinal back to an integer removes the
                                        // padding just added, so company 5 goes to folder "5", not
                                        // "05".
                                        string destino = Path.Combine(new string[] { @"S:\CONTABILIDADE\NOVA CONTABILIDADE - MATRIZ\OBRIGAÇÕES ACESSÓRIAS\" + Convert.ToInt32(codigoFinal) });

                                        if (!Directory.Exists(destino))
                                        {
                                            Directory.CreateDirectory(destino);
                                        }

                                        // Diretório onde os arquivos estão localizados
                                        string diretorio = destino;

                                        // Obtém todos os arquivos no diretório
                                        string[] arquivos = Directory.GetFiles(diretorio, User.ObterProp("teste2"));

                                        foreach (string arquivo in arquivos)
                                        {
                                            string nomeAntigo = Path.GetFileNameWithoutExtension(arquivo); // Nome sem extensão
                                            string[] partes = nomeAntigo.Split('-'); // Divide o nome pelo caractere '-'

                                            // Existing files are cut down to their first four "-"
                                            // parts, matching the name format built above. A file
                                            // is not renamed when the shorter name already exists.
                                            if (partes.Length >= 4)
                                            {
                                                // Mantém apenas as quatro primeiras partes do nome
                                                string novoNome = string.Join("-", partes[0], partes[1], partes[2], partes[3]) + ".txt";

                                                string novoCaminho = Path.Combine(diretorio, novoNome);

                                                // Só renomeia se o novo nome ainda não existir
                                                if (!File.Exists(novoCaminho))
                                                {
                                                    File.Move(arquivo, novoCaminho);
                                                }                                              
                                            }
                                        }


                                        string destino1 = Path.Combine(destino, new_name_teste);

                                        if (!File.Exists(destino1))
                                        {
                                            File.Copy(file.FullName, destino1);                                           
                                            copiados.Add(destino1);
                                        }                                        
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string exibirmsgerro = User.ObterProp("mensagem43") + ex.Message + User.ObterProp("mensagem44") + ex.StackTrace;
                                MessageBox.Show(exibirmsgerro, User.ObterProp("mensagem67"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }                       
                    }
                }
                // This runs over every subfolder, but only .txt files copied above are checked. A
                // copy without D100, D200 or D300 is deleted.
                DirectoryInfo root2 = new DirectoryInfo(@"S:\CONTABILIDADE\NOVA CONTABILIDADE - MATRIZ\OBRIGAÇÕES ACESSÓRIAS\");
                DirectoryInfo[] dirs2 = root2.GetDirectories();

                foreach (var dir in dirs2)
                {
                    DirectoryInfo dir2 = new DirectoryInfo(dir.FullName);
                    FileInfo[] Files = dir2.GetFiles("*.txt", SearchOption.AllDirectories);
                    foreach (FileInfo file in Files)
                    {
                        if (copiados.Contains(file.FullName, StringComparer.OrdinalIgnoreCase) && !Contem_registros_D(file.FullName))
                        {
                            File.Delete(file.FullName);
                        }
                    }
                }
                MessageBox.Show(User.ObterProp("mensagem566"));
            }
            catch (Exception)
            {

            }
        }
        public void Ler_arquivos_XML_e_copiar_para_a_pasta_departamentos()
        {
            FrmInformacoes frminfo = new FrmInformacoes();
            frminfo.MdiParent = this.MdiParent;
            frminfo.Show();
            aces.SelecionarTodasEmpresas();
            DirectoryInfo root = new DirectoryInfo(Properties.Settings.Default.servidor_auditoria + @"\auditoria\");
            DirectoryInfo[] dirs = root.GetDirectories();
            foreach (var dir in dirs)
            {
                //1.Diretorios que queremos realizar a operação
                DirectoryInfo dir1 = new DirectoryInfo(dir.FullName);

                //2.Arquivos dentro dos diretorios que queremos compartilhar entre a Thread
                FileInfo[] files = dir1.GetFiles("*.xml", SearchOption.AllDirectories);

                Regex regb = new Regex("<verProc>(.*?)</verProc>", RegexOptions.Compiled);

                // Half the logical processors, and at least 1, process the files of one company
                // folder in parallel. The folders themselves are handled one after another.
                ParallelOptions opcoes = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Environment.ProcessorCount / 2) };

                Parallel.ForEach(files, opcoes, file =>
                {
                    try
                    {
                        // verifica se existem textos nos arquivos para que não ocorra do programa ler um arquivo vazio e travar
                        if (file.Length == 0 || string.IsNullOrWhiteSpace(File.ReadAllText(file.FullName)))
                        {
                            File.Delete(file.FullName);
                            return;
                        }
                        if (file.FullName.Contains("-cce-"))
                        {
                            return;
                        }

                        using (StreamReader sr = new StreamReader(file.FullName, Encoding.UTF8))
                        {
                            //Lendo os arquivos para acessar os textos contidos        
                            string result = sr.ReadToEnd();
                            string cnpj = "";
                            string cnpj2 = "";
                            string cnpj22 = "";
                            string cnpj_destinatario = "";
                            string tipo = "";
                            string est = "";
                            foreach (Match match in regb.Matches(result))
                            {
                                if (match.Groups[1].Success) tipo = match.Groups[1].Value;

                                if (tipo == User.ObterProp("h010planilha11"))
                                {
                                    sr.Close();
                                    return;
                                }

                                // regb has a single group, so group 4 never succeeds. cnpj2 takes
                                // the access key from <chNFe>, and the copy below runs once it is
                                // longer than 10 characters.
                                if (match.Groups[4].Success) cnpj = match.Groups[4].Value;
                                cnpj2 = Regex.Match(result, @"<chNFe>(.*?)</chNFe>").Groups[1].Value;

                                Match vip = Regex.Match(result, @"<emit[^>]*>.*?<CNPJ>(.*?)<\/CNPJ>", RegexOptions.Singleline);
                                if (vip.Success)
                                {
                                    string emitente = vip.Groups[1].Value;
                                    cnpj22 = emitente;
                                    if (cnpj22 == "")
                                    {
                                        cnpj22 = Regex.Match(emitente, User.ObterProp("regexCPF")).Groups[1].Value;
                                        est = cnpj2;
                                    }
                                }

                                Match vip2 = Regex.Match(result, @"<dest>.*?<CNPJ>(.*?)<\/CNPJ>", RegexOptions.Singleline);
                                if (vip2.Success)
                                {
                                    string destinatario = vip2.Groups[1].Value;
                                    cnpj_destinatario = destinatario;
                                    est = cnpj2;
                                }

                                if (cnpj2.Length > 10)
                                {
                                    sr.Close();
                                    try
                                    {
                                        // The same file can be copied both under the issuer's
                                        // company folder and under the recipient's. Existing
                                        // destinations are kept.
                                        var item1 = aces.listaEmpresas.Where(empresa => empresa.Cnpj == cnpj22).ToList();
                                        var item11 = aces.listaEmpresas.Where(empresa => empresa.Cnpj == cnpj_destinatario).ToList();

                                        foreach (var item in item1)
                                        {
                                            if (item.Cnpj == cnpj22 || item.Cnpj == cnpj_destinatario)
                                            {
                                                string codigoFinal = item.id_sistema_interno.ToString().PadLeft(2, '0');
                                                string teste9 = Path.Combine(new string[] { User.ObterProp("teste99") + codigoFinal });

                                                if (!Directory.Exists(teste9))
                                                {
                                                    Directory.CreateDirectory(teste9);
                                                }

                                                string extensao = Path.GetExtension(file.FullName);
                                                string destino3 = Path.Combine(teste9, est + extensao);

                                                if (!File.Exists(destino3) && est + extensao != "")
                                                {
                                                    File.Copy(file.FullName, destino3);
                                                }
                                            }
                                        }

                                        foreach (var item in item11)
                                        {
                                            if (item.Cnpj == cnpj22 || item.Cnpj == cnpj_destinatario)
                                            {
                                                string codigoFinal = item.id_sistema_interno.ToString().PadLeft(2, '0');
                                                string teste9 = Path.Combine(new string[] { User.ObterProp("teste99") + codigoFinal });

                                                if (!Directory.Exists(teste9))
                                                {
                                                    Directory.CreateDirectory(teste9);
                                                }

                                                string extensao = Path.GetExtension(file.FullName);
                                                string destino3 = Path.Combine(teste9, est + extensao);

                                                if (!File.Exists(destino3) && est + extensao != "")
                                                {
                                                    File.Copy(file.FullName, destino3);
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
                    catch (Exception)
                    {
                    }
                });
            }

            frminfo.Close();
        }
        public void pdfLeitura_recibo_reinf()
        {
            string p01 = "";
            string pcnpj = "";
            string caminhoPdf = @"C:\Users\usuario\Desktop\Planilhas\2142 Empresa Exemplo H\680.001.002_1120260007000973_REINF_R-2010_202501_010.0000040510105.pdf";
            string caminhoPdf2 = @"C:\Users\usuario\Desktop\Planilhas\2142 Empresa Exemplo H\616.001.001_1120260007000973_REINF_R-2020_202501_010.0000023602484.PDF";
            Application.DoEvents();
            string[] paginas;
            string[] paginas2;
            string fileNameOnly = Path.GetFileName(caminhoPdf);
            PdfDocument document = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);
            double numPages = document.PageCount;
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            {
                foreach (var page in pdf.GetPages())
                {
                    p01 += ExtrairTextoComPosicao(page);
                }
            }

            Application.DoEvents();
            string fileNameOnly2 = Path.GetFileName(caminhoPdf2);
            PdfDocument document2 = PdfReader.Open(caminhoPdf2, PdfDocumentOpenMode.ReadOnly);
            double numPages2 = document2.PageCount;
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf2))
            {
                foreach (var page in pdf.GetPages())
                {
                    pcnpj += ExtrairTextoComPosicao(page);
                }
            }

            paginas = p01.Split(new string[] { User.ObterProp("p1"), User.ObterProp("p2") }, StringSplitOptions.RemoveEmptyEntries);
            paginas2 = pcnpj.Split(new string[] { User.ObterProp("p1"), User.ObterProp("p2") }, StringSplitOptions.RemoveEmptyEntries);
            // Regex para capturar os campos desejados

            foreach (var item in paginas2)
            {
                string item2 = item.Replace("\"", "|");
                string[] teste = item2.Split(new char[] { '|', '\u0001' });
                

                string regexCnpjTomador = User.ObterProp("data.xml.nomeEvento.perApur.cnpjTomador");
                // Capturando o conteúdo do subgrupo
                var matchcnpjTomador = Regex.Match(item2, regexCnpjTomador);
                string cnpj_tomador = matchcnpjTomador.Success ? matchcnpjTomador.Groups[1].Value : "";

                if (cnpj_tomador != "" && item2.Contains(","))
                {
                    string cnpj_Tomador = "";
                    var matchcnpjTomador2 = Regex.Match(item2, regexCnpjTomador);                    

                    if (matchcnpjTomador2.Success)
                    {
                        cnpj_Tomador = matchcnpjTomador2.Groups[2].Value;
                    }

                    // Verificar se o tomador aparece no outro recibo
                    bool Existe = paginas.Any(pagina => pagina.Contains(cnpj_Tomador));

                    if(!Existe)
                    { }
                }
            }
        }
        public void Gerar_Bloco_0200_inventario()
        {
            StreamWriter arq2 = new StreamWriter(local + "\\minha_planilha" + "\\Bloco_0200_gerado_de_inventario_do_sped.txt", true, Encoding.Default);
            string caminho = @"\\servidor.example\fiscal\contabilidade\Monitor_NFE_TODOS_2023\2081\Conversão de estoque\inventario_convertido.csv";
            if(File.Exists(caminho))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        // The first CSV line is a header and is skipped.
                        reader.ReadLine();
                        string line;
                        
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] taxaador1 = line.Replace("|","").Split(';');
                            // Column 4 is divided by 100 and written twice in N2 format. For
                            // example, "1250" gives 12.50 on both fields. Each product line is
                            // followed by an H005 line built from columns 6 and 7.
                            arq2.WriteLine("|0200|" + taxaador1[0] + "|" + taxaador1[1] + "|" + taxaador1[3].Replace(".", "") + "|" + taxaador1[2] + "|" + (Convert.ToDouble(taxaador1[4].Replace(",", ".")) / 100).ToString("N2") + "|" + (Convert.ToDouble(taxaador1[4].Replace(",", ".")) / 100).ToString("N2") + "|");
                            arq2.WriteLine("|H005|" + Convert.ToDouble(taxaador1[6]).ToString("N2") + "|" + Convert.ToDouble(taxaador1[7]).ToString("N2") + "|");                            
                        }
                        arq2.Close();
                    }

                }
                catch (Exception ex)
                {
                    // The writer is closed here as well, because it was opened outside the try. If
                    // the file is missing, the writer stays open.
                    arq2.Close();
                    MessageBox.Show(ex.Message);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFuncoes_personalizadas));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Btn_endereco_desti = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtpasta = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Btn_endereco_desti});
            this.toolStrip1.Location = new System.Drawing.Point(518, 29);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(26, 25);
            this.toolStrip1.TabIndex = 206;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Btn_endereco_desti
            // 
            this.Btn_endereco_desti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Btn_endereco_desti.Image = ((System.Drawing.Image)(resources.GetObject("Btn_endereco_desti.Image")));
            this.Btn_endereco_desti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_endereco_desti.Name = "Btn_endereco_desti";
            this.Btn_endereco_desti.Size = new System.Drawing.Size(23, 22);
            this.Btn_endereco_desti.Click += new System.EventHandler(this.Btn_endereco_desti_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(User.ObterProp("fonte_padrao"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 15);
            this.label1.TabIndex = 204;
            this.label1.Text = User.ObterProp("label_caminho");
            // 
            // txtpasta
            // 
            this.txtpasta.Location = new System.Drawing.Point(57, 28);
            this.txtpasta.Name = "txtpasta";
            this.txtpasta.Size = new System.Drawing.Size(457, 20);
            this.txtpasta.TabIndex = 205;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(563, 26);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 28);
            this.button1.TabIndex = 207;
            this.button1.Text = User.ObterProp("botao_executar");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // OpenFile
            // 
            this.OpenFile.FileName = "OpenFile";
            // 
            // FrmFuncoes_personalizadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 85);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtpasta);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFuncoes_personalizadas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = User.ObterProp("titulo_funcoes_personalizadas");
            this.Load += new System.EventHandler(this.FrmFuncoes_personalizadas_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
