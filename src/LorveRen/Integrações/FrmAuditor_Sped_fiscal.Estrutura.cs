using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Integrações
{
    /// <summary>
    /// The fields and nested types that the form's pieces read and write but that no piece of the
    /// first commit declares. Each is written from its callers, with only the members they use.
    /// The entry types that W_classes.Sped_Fiscal already holds (bloco0200, Bens_ciap, Inventario,
    /// Inventario_movimento_mercadorias, notas_lancadas_do_sped_fiscal) are used from there.
    /// </summary>
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        private Acesso_dados dataAccess = new Acesso_dados();
        private Sped_Fiscal spedFiscal = new Sped_Fiscal();
        private Monitor_de_XML xmlMonitor = new Monitor_de_XML();
        private App.Resources.CodeTable cityLookup = new App.Resources.CodeTable();
        private Classe_NFE xmlProductReader = new Classe_NFE();
        private Leitura_de_tabelas_sefaz_es sefazTableReader = new Leitura_de_tabelas_sefaz_es();
        private Leitura_de_tabelas_NCM ncmTableReader = new Leitura_de_tabelas_NCM();

        public string local = string.Empty;
        public string Cnpj_auditoria = string.Empty;
        // Reference-date window of the "transmitido" and credit imports; each import sets it.
        public DateTime InicialDOT = DateTime.Now;
        public DateTime FinalDOT = DateTime.Now;

        private List<Sped_Fiscal.bloco0200> productBlocks = new List<Sped_Fiscal.bloco0200>();
        private List<Sped_Fiscal.notas_lancadas_do_sped_fiscal> lista_sped_fiscal = new List<Sped_Fiscal.notas_lancadas_do_sped_fiscal>();
        public List<Sped_Fiscal.Bens_ciap> lista_Bens_ciap = new List<Sped_Fiscal.Bens_ciap>();
        public List<Sped_Fiscal.Inventario> lista_Inventario = new List<Sped_Fiscal.Inventario>();
        public List<Sped_Fiscal.Inventario_movimento_mercadorias> lista_Inventario_movimento_mercadorias = new List<Sped_Fiscal.Inventario_movimento_mercadorias>();
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped = new List<Historico_de_lancamentos_sped>();
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped_Totalizador = new List<Historico_de_lancamentos_sped>();
        public List<PlanilhaMatriz> lista_PlanilhaMatriz = new List<PlanilhaMatriz>();
        private List<Similirialidade> lista_Similirialidade = new List<Similirialidade>();
        private List<Produto_ja_utilizado> lista_Produto_ja_utilizado = new List<Produto_ja_utilizado>();
        private List<cadastro_produtos> productRecords = new List<cadastro_produtos>();
        // Counters of the normal / ST decision; the decision code keeps exactly one entry here.
        private List<Tributacao> contagem_tributacao = new List<Tributacao>();

        // Tables whose rows are not part of the project: CFOP pairs (XML CFOP, ledger CFOP) for
        // the entry conversion and the (title, width) header rows of the three worksheets.
        private string[,] lista_regras_cfop = new string[0, 2];
        private string[,] columnLayout = new string[0, 2];
        private string[,] arrayCabecalho = new string[0, 2];
        private string[,] arrayCabecalho_nota = new string[0, 2];

        /// <summary>
        /// Imports the SPED file named in txt_sped, or every SPED file under that folder and its
        /// subfolders, the same walk Importar_sped_fiscal_e_comparar_... does.
        /// </summary>
        public void listar_arquivos_sped()
        {
            string caminho = txt_sped.Text;
            if (Directory.Exists(caminho))
            {
                DirectoryInfo diretorio = new DirectoryInfo(caminho);
                foreach (FileInfo arquivo in diretorio.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories))
                {
                    ImportacaoSpedFiscal(arquivo.FullName, coi.cpt.E());
                }
            }
            else if (File.Exists(caminho))
            {
                ImportacaoSpedFiscal(caminho, coi.cpt.E());
            }
        }

        /// <summary>
        /// Maps a C100 situation code to its display text, as W_classes.Sped_Fiscal does.
        /// </summary>
        public string ObterDescricaoSituacaoDocumento(string codigo)
        {
            return spedFiscal.ObterDescricaoSituacaoDocumento(codigo);
        }

        /// <summary>
        /// One ledger item; the Sped_Fiscal entry plus the margin the model-65 comparison reads.
        /// </summary>
        public class Historico_de_lancamentos_sped : Sped_Fiscal.Historico_de_lancamentos_sped
        {
            public double lucro { get; set; }
        }

        /// <summary>
        /// One row of the audit worksheet (invoice, ledger or credit row of an entry).
        /// </summary>
        public class PlanilhaMatriz
        {
            public int ID { get; set; }
            public int Id_Planilha { get; set; }
            public string arquivo { get; set; }
            public DateTime Data { get; set; }
            public string Numero { get; set; }
            public string Serie { get; set; }
            public string Natureza_Operacao { get; set; }
            public string CNPJ { get; set; }
            public string CPF_IE { get; set; }
            public string IE { get; set; }
            public string Razao_Social { get; set; }
            public string UF { get; set; }
            public string Chave_NFe { get; set; }
            public string Cod_Prod { get; set; }
            public string Codigo_Barra { get; set; }
            public string Descricao { get; set; }
            public string NCM { get; set; }
            public string CEST { get; set; }
            public string CST { get; set; }
            public string CFOP { get; set; }
            public string Unidade { get; set; }
            public double Quantidade { get; set; }
            public double Valor_Unitario { get; set; }
            public double Valor_Produto { get; set; }
            public double Desconto { get; set; }
            public double Frete { get; set; }
            public double Seguro { get; set; }
            public double Outras { get; set; }
            public double IPI { get; set; }
            public double Total { get; set; }
            public double Valor_DANFE { get; set; }
            public double BC_ICMS { get; set; }
            public double Aliquota_ICMS { get; set; }
            public double Valor_ICMS { get; set; }
            public double BC_ICMSR { get; set; }
            public double Valor_ICMSR { get; set; }
            public double Valor_ICMS_ST { get; set; }
            public double Aliquota_FCP { get; set; }
            public double Valor_FCP { get; set; }
            public double Valor_FCP_ST { get; set; }
            public double Aliquota_SN { get; set; }
            public double Valor_ICMS_SN { get; set; }
            public double pICMSInter { get; set; }
            public double pICMSUFDest { get; set; }
            public double MVA { get; set; }
            public string Descricao_Portaria { get; set; }
            public string Tributacao { get; set; }
            public string Operacao { get; set; }
            public string Mod_Frete { get; set; }
            public string Inf_Adicional_Ordinario { get; set; }
            public string Inf_Adicional_Simples { get; set; }
            public string Detalhe { get; set; }
            public bool direito_a_credito { get; set; }
        }

        /// <summary>
        /// Score of one invoice item against a ledger description.
        /// </summary>
        public class Similirialidade
        {
            public string codigo { get; set; }
            public double percentual { get; set; }
        }

        /// <summary>
        /// An invoice item already paired with a ledger entry.
        /// </summary>
        public class Produto_ja_utilizado
        {
            public string codigo { get; set; }
            public string descricao { get; set; }
            public string cod_barra { get; set; }
            public string chave { get; set; }
            public DateTime data { get; set; }
        }

        /// <summary>
        /// One row of the product register read by LerCSV.
        /// </summary>
        public class cadastro_produtos
        {
            public string descricao { get; set; }
            public string EANproduto { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            public string cfop { get; set; }
            public string tributacao { get; set; }
            public DateTime data { get; set; }
        }

        /// <summary>
        /// Counts of normal and ST entries of a product and the ICMS credit of the normal ones.
        /// </summary>
        public class Tributacao
        {
            public int Normal { get; set; }
            public int ST { get; set; }
            public double Credito { get; set; }
        }

        /// <summary>
        /// Reply body of the language-model service ObterMelhorConfiança calls.
        /// </summary>
        public class OllamaResponse
        {
            public string Response { get; set; }
        }
    }
}
