using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using minhareceita;
using coi;
namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        private bool sinalizador = false;
        /// <summary>
        /// The connection string is built around the application's base directory, so the database
        /// file is found next to the executable and not in the working directory.
        /// </summary>
        public string conexao_banco_de_dados = string.Concat(cpt.CJ(), AppDomain.CurrentDomain.BaseDirectory.ToString(), cpt.Cj());
        public string conexao_banco_de_dados_Web_hostinger = cpt.Ow();
        public List<configuracao_gerais> lista_configuracao_gerais = new List<configuracao_gerais>();
        public List<Bloco0150_F> lista_Bloco0150_F = new List<Bloco0150_F>();
        public List<bloco0200> lista_0200_sped = new List<bloco0200>();
        public List<Bloco0200_F> lista_Bloco0200_F = new List<Bloco0200_F>();
        public List<usuario> lista_usuario = new List<usuario>();
        public List<faturamento_para_fator_r> lista_faturamento_para_fator_r = new List<faturamento_para_fator_r>();
        public List<faturamento_para_fator_r> lista_faturamento_para_fator_r_impostos = new List<faturamento_para_fator_r>();
        public List<anexo_simples> lista_anexo_simples = new List<anexo_simples>();
        public List<controle_captacao_clientes> lista_controle_captacao_clientes = new List<controle_captacao_clientes>();
        public List<cadastro_de_contador> lista_cadastro_de_contador = new List<cadastro_de_contador>();
        public List<participante> lista_participante = new List<participante>();
        public List<Empresa> listaEmpresas = new List<Empresa>();
        public List<Empresa> listaEmpresas_receita1 = new List<Empresa>();
        public List<Empresa> listaEmpresas_receita = new List<Empresa>();
        /// <summary>
        /// Starts with the same value as the placeholder used in SelecionarProduto_Banco.
        /// </summary>
        public string cpuInfox = cpt.E();
        public string MACx = cpt.E();
        public List<reducao_icmsst_por_produto> lista_reducao_icmsst_por_produto = new List<reducao_icmsst_por_produto>();
        public List<lista_de_arquivos_sped> lista_lista_de_arquivos_sped = new List<lista_de_arquivos_sped>();
        public List<RelatorioST> lista_RelatorioST = new List<RelatorioST>();
        public List<Relatorio_saida_resumo_ano_mes_cod> lista_Relatorio_saida_resumo_ano_mes_cod = new List<Relatorio_saida_resumo_ano_mes_cod>();
        public List<Movimento_XML> lista_Movimento_XML = new List<Movimento_XML>();
        public List<estoque> lista_estoque = new List<estoque>();
        public List<estoque> lista_estoque_movimento_saida = new List<estoque>();
        public List<estoque> lista_estoque_movimento_saida_planilha = new List<estoque>();
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped = new List<Historico_de_lancamentos_sped>();
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED = new List<Historico_de_lancamentos_sped>();
        public List<XML> lista_XML = new List<XML>();
        public List<XML> lista_XML_planilha = new List<XML>();
        public List<XML> lista_XML_planilha_55 = new List<XML>();
        /// <summary>
        /// Shared by the product methods. SelecionarProduto_Banco clears it and then replaces it
        /// with a sorted copy.
        /// </summary>
        public List<produto> lista_produto = new List<produto>();
        /// <summary>
        /// Cleared and refilled by ListarTodos_codigo_receita, so its contents are only current
        /// after that call.
        /// </summary>
        public List<CodigoDeReceita> lista_CodigoDeReceita = new List<CodigoDeReceita>();

        /// <summary>
        /// Marker attributes carry no data. Their meaning comes from whatever code reads them
        /// through reflection.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class PrimaryKeyAttribute : Attribute { }

        [AttributeUsage(AttributeTargets.Property)]
        public class IgnoreAttribute : Attribute { }

        /// <summary>
        /// Holds a column name and type given at construction. Both are read-only afterwards.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class ColumnAttribute : Attribute
        {
            public string Nome { get; }
            public string Tipo { get; }
            public ColumnAttribute(string nome,string tipo) { Nome = nome; Tipo = tipo; }
        }
        public class configuracao_gerais
        {
            public string Caminho_salvar_xml { get; set; }
            public string diaHora_baixar { get; set; }
            public string formula_faturamento { get; set; }
        }
        public class Bloco0150_F
        {
            public string codigo_0150_F { get; set; }
            public string razao_0150_F { get; set; }
            public string cnpj_0150_F { get; set; }
            public string cpf_0150_F { get; set; }
            public string inscricao_0150_F { get; set; }
            public string codmunicipio_0150_F { get; set; }
            public string suframa_0150_F { get; set; }
            public string endereco_0150_F { get; set; }
            public string numero_0150_F { get; set; }
            public string complemento_0150_F { get; set; }
            public string bairro_0150_F { get; set; }
        }
        public partial class bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            public string cest0200 { get; set; }
            public string unidade0200 { get; set; }
            /// <summary>
            /// This is a double, while every other field here is a string.
            /// </summary>
            public double quantidade0220 { get; set; }
           
        }
    }
}
