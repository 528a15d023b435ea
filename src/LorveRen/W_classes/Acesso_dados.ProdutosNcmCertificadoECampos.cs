/*
 * Stores the product rows taken from invoice XML in SQLite, loads them back into a lookup keyed by
 * EAN, and exports a certificate kept as a blob to a file named after a CNPJ. Every method opens
 * its own connection from conexao_banco_de_dados and disposes it before returning, so no
 * connection or transaction is held between calls. Inserir_Produtos_xml_ncm_Banco writes a whole
 * list in one transaction. Carregar_Produtos_xml_ncm_Banco rebuilds dictProdutos from the table on
 * each call. The remaining members are public lists and row classes shared with other parts of
 * Acesso_dados, plus attributes that map properties to columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using static LorveRen.W_classes.minhareceita;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows.Forms;


using Newtonsoft.Json;
using Resources;


namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {

        /// <summary>
        /// Writes the list as one all-or-nothing batch. A single prepared command is reused, and
        /// only its parameter values change per item. The first failing item rolls back every row
        /// inserted before it, shows its cProd and the error in a message box, and returns without
        /// committing. An empty list commits an empty transaction.
        /// </summary>
        public void Inserir_Produtos_xml_ncm_Banco(List<produtos_xml_ncm> lista_produtos_xml_ncm)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                // The transaction makes the batch atomic: nothing becomes visible until Commit,
                // and Rollback undoes the whole list.
                using (var transaction = conn.BeginTransaction())
                {
                    string commandText = StringTable.CachedText1872();
                    // Passing the transaction to the command ties each ExecuteNonQuery to this
                    // batch, so Commit and Rollback cover every insert.
                    using (var cmd = new SQLiteCommand(commandText, conn, transaction))
                    {
                        // Agora inserimos 11 parâmetros
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1693()));
                        // Parameters are later looked up by these same names, so each name in an
                        // Add call must match the name used in its indexer below. Otherwise the
                        // assignment cannot find the parameter.
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1873()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1697()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1794()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1827()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1874()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1828()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1829()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1831()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1840()));
                        cmd.Parameters.Add(new SQLiteParameter(StringTable.CachedText1720()));

                        // Each pass overwrites all 11 values, so nothing carries over from the
                        // previous item.
                        foreach (var item in lista_produtos_xml_ncm)
                        {
                            try
                            {
                                // Atribuição dos valores, inclusive a data original (sem reformatar).
                                cmd.Parameters[StringTable.CachedText1693()].Value = item.cnpj_emitente;
                                cmd.Parameters[StringTable.CachedText1873()].Value = item.cnpj_destinatario;
                                cmd.Parameters[StringTable.CachedText1697()].Value = item.nItem;
                                cmd.Parameters[StringTable.CachedText1794()].Value = item.cEAN;
                                cmd.Parameters[StringTable.CachedText1827()].Value = item.cProd;
                                cmd.Parameters[StringTable.CachedText1874()].Value = item.cEANTrib;
                                cmd.Parameters[StringTable.CachedText1828()].Value = item.xProd;
                                cmd.Parameters[StringTable.CachedText1829()].Value = item.NCM;
                                cmd.Parameters[StringTable.CachedText1831()].Value = item.CFOP;
                                // dataEmissao is stored exactly as the item holds it, with no
                                // parsing or reformatting.
                                cmd.Parameters[StringTable.CachedText1840()].Value = item.dataEmissao;
                                cmd.Parameters[StringTable.CachedText1720()].Value = item.chave;

                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                // Rolling back here discards the rows from earlier items too.
                                // After 3 good items and a failing 4th, the table gains no rows.
                                transaction.Rollback();
                                MessageBox.Show(StringTable.CachedText1875() + item.cProd + StringTable.CachedText1876() + ex.Message, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // Reached only when every item has been inserted without an exception.
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Rebuilds dictProdutos from scratch, filling only cEAN, cEANTrib and NCM on each item;
        /// the other fields stay unset. A database NULL comes back as DBNull, whose ToString gives
        /// an empty string, not null. So every row with no EAN shares the key "", and only the
        /// first of them is kept.
        /// </summary>
        public void Carregar_Produtos_xml_ncm_Banco()
        {
            // Limpa dicionário antes de carregar
            dictProdutos.Clear();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                // SequentialAccess lets the reader stream columns. The three fields are read once
                // each, in a fixed order, with no going back to an earlier column.
                using (var cmd = new SQLiteCommand(StringTable.CachedText1877(), conn))
                using (var reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    while (reader.Read())
                    {
                        var item = new produtos_xml_ncm
                        {
                            cEAN = reader[StringTable.StringAt1298()]?.ToString(),
                            cEANTrib = reader[StringTable.CachedText1878()]?.ToString(),
                            NCM = reader[StringTable.StringAt1299()]?.ToString()
                        };

                        // Usa a EAN do item como chave
                        string key = item.cEAN;

                        // Evita sobrescrever caso o "cEAN" se repita mas traga outras infos
                        if (!dictProdutos.ContainsKey(key))
                        {
                            // First row wins: if rows A and B both have EAN 789, only A's NCM is
                            // kept and B is skipped without error.
                            dictProdutos.Add(key, item);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// local, cpuInfox and MacAddress all start from the same table string.
        /// </summary>
        public string local = StringTable.GetString16();
        /// <summary>
        /// Puts the application's base directory between a fixed prefix and suffix, so the database
        /// location follows the folder the program runs from.
        /// </summary>
        public string conexao_banco_de_dados = StringTable.GetString306() + System.AppDomain.CurrentDomain.BaseDirectory.ToString() + StringTable.GetString307();

        /// <summary>
        /// Looks up the blob stored for the CNPJ and writes it to pastaDestino as the CNPJ plus a
        /// fixed suffix. Only the first matching row is used. With no match, nothing is written.
        /// Any exception, whether from the database, the cast or the file system, is caught, and
        /// the method ends without a file and without notice.
        /// </summary>
        public void ExportarCertificadoParaPasta(string cnpj, string pastaDestino)
        {
            try
            {
                byte[] pfxBytes = null;

                using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = StringTable.CachedText1879();
                    cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // A NULL column fails this cast to byte[]; the exception lands in the
                            // catch below, so no file is written.
                            pfxBytes = (byte[])reader[StringTable.StringAt1441()];
                        }
                    }
                }

                if (pfxBytes != null)
                {
                    if (!Directory.Exists(pastaDestino))
                    {
                        // CreateDirectory also creates any missing parent folders in the path.
                        Directory.CreateDirectory(pastaDestino);
                    }

                    // WriteAllBytes replaces an existing file of the same name, so exporting the
                    // same CNPJ again overwrites the earlier file.
                    string caminhoArquivo = Path.Combine(pastaDestino, cnpj + StringTable.CachedText1880());

                    // Cria o arquivo no diretório final
                    File.WriteAllBytes(caminhoArquivo, pfxBytes);
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Holds general settings. All three values, including the download day and hour, are kept
        /// as strings.
        /// </summary>
        public List<configuracao_gerais> lista_configuracao_gerais = new List<configuracao_gerais>();
        public class configuracao_gerais
        {
            public string Caminho_salvar_xml { get; set; }

            public string diaHora_baixar { get; set; }

            public string formula_faturamento { get; set; }

        }

        public List<Bloco0150_F> lista_Bloco0150_F = new List<Bloco0150_F>();
        /// <summary>
        /// Every field defaults to null, so a field never assigned can be told apart from one set
        /// to an empty string.
        /// </summary>
        public class Bloco0150_F
        {
            public string codigo_0150_F { get; set; } = null;
            public string razao_0150_F { get; set; } = null;
            public string cnpj_0150_F { get; set; } = null;
            public string cpf_0150_F { get; set; } = null;
            public string inscricao_0150_F { get; set; } = null;
            public string codmunicipio_0150_F { get; set; } = null;
            public string suframa_0150_F { get; set; } = null;
            public string endereco_0150_F { get; set; } = null;
            public string numero_0150_F { get; set; } = null;
            public string complemento_0150_F { get; set; } = null;
            public string bairro_0150_F { get; set; } = null;

        }

        public List<bloco0200> lista_0200_sped = new List<bloco0200>();
        public class bloco0200
        {
            public string codigoproduto0200 { get; set; } = null;
            public string descricaoproduto0200 { get; set; } = null;
            public string codbarraproduto0200 { get; set; } = null;
            public string ncmproduto0200 { get; set; } = null;
            public string cest0200 { get; set; } = null;
            public string unidade0200 { get; set; } = null;

            /// <summary>
            /// quantidade0220 is the only numeric field in bloco0200 and starts at 0 rather than
            /// null.
            /// </summary>
            public double quantidade0220 { get; set; } = 0;

            public string TIPO_ITEM { get; set; } = null;

        }



        //Produtos x Sefaz
        public List<Bloco0200_F> lista_Bloco0200_F = new List<Bloco0200_F>();
        /// <summary>
        /// A trimmed product record with code, EAN, NCM, description and CEST, all defaulting to
        /// null.
        /// </summary>
        public class Bloco0200_F
        {
            public string codigoproduto0200 { get; set; } = null;
            public string EANproduto0200 { get; set; } = null;
            public string ncmproduto0200 { get; set; } = null;
            public string descricaoproduto0200 { get; set; } = null;
            public string cest0200 { get; set; } = null;



        }



        // Tabela Usuário do Sistema.

        public List<usuario> lista_usuario = new List<usuario>();
        public class usuario
        {
            /// <summary>
            /// id_sistema is a double, while the dates and the licence flag are kept as strings.
            /// </summary>
            public double id_sistema { get; set; } = 0;
            public string nome { get; set; } = null;
            public string email { get; set; } = null;
            public string telefone { get; set; } = null;
            public string nome_computador { get; set; } = null;
            public string cpuInfox { get; set; } = null;
            public string MACx { get; set; } = null;
            public string cpf_cnpj { get; set; } = null;
            public string data_cadastro { get; set; } = null;
            public string licenciado { get; set; } = null;
            public string rede_dominio { get; set; } = null;
            public string data_login { get; set; } = null;

        }

        /// <summary>
        /// Each Acesso_dados instance creates its own Servidor_WEB when it is constructed.
        /// </summary>
        private Servidor_WEB webServer = new Servidor_WEB();

        public string cpuInfox = StringTable.GetString16();
        public string MacAddress = StringTable.GetString16();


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

        public List<produto> lista_produto = new List<produto>();

        public List<faturamento_para_fator_r> lista_faturamento_para_fator_r = new List<faturamento_para_fator_r>();
        public List<faturamento_para_fator_r> lista_faturamento_para_fator_r_impostos = new List<faturamento_para_fator_r>();


        public List<anexo_simples> lista_anexo_simples = new List<anexo_simples>();

        public List<controle_captacao_clientes> lista_controle_captacao_clientes = new List<controle_captacao_clientes>();

        public List<cadastro_de_contador> lista_cadastro_de_contador = new List<cadastro_de_contador>();


        public List<participante> lista_participante = new List<participante>();
        public List<participante> lista_participante_minhaReceita = new List<participante>();
        public List<minhareceita.Empresa> listaEmpresas = new List<minhareceita.Empresa>();
        public List<minhareceita.Empresa> listaEmpresas_receita = new List<minhareceita.Empresa>();


        public List<cadastro_busca_de_clientes_via_email> lista_cadastro_busca_de_clientes_via_email = new List<cadastro_busca_de_clientes_via_email>();

        public List<CodigoDeReceita> lista_CodigoDeReceita = new List<CodigoDeReceita>();

        public List<campos_layout_efd_contribuicao> lista_campos_layout_efd_contribuicao = new List<campos_layout_efd_contribuicao>();

        public List<produtos_xml_gerar_sped> lista_produtos_xml_gerar_sped = new List<produtos_xml_gerar_sped>();

        public List<produtos_xml_gerar_sped_banco> lista_produtos_xml_gerar_sped_banco = new List<produtos_xml_gerar_sped_banco>();

        public List<produtos_xml_ncm> lista_produtos_xml_ncm = new List<produtos_xml_ncm>();
        // dictionary rápido
        public Dictionary<string, produtos_xml_ncm> dictProdutos = new Dictionary<string, produtos_xml_ncm>(1500000);


        bool encryptionEnabled = false;

        //Anotações para mapear os campos na classe

        [AttributeUsage(AttributeTargets.Property)]
        public class PrimaryKeyAttribute : Attribute { }

        /// <summary>
        /// These attributes can only be placed on properties, not on classes or fields.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class IgnoreAttribute : Attribute { }

        /// <summary>
        /// Carries a column name and type for a property; both are set only through the constructor
        /// and cannot change afterwards.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class ColumnAttribute : Attribute
        {
            public string Nome { get; }
            public string Tipo { get; }
            public ColumnAttribute(string nome, string tipo) { Nome = nome; Tipo = tipo; }
        }


    }
}
