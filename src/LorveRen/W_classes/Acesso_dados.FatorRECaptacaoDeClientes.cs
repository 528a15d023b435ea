/*
 * Reads and writes SQLite rows for per-period amounts and tax figures of a CNPJ, a
 * client-prospecting control table and an accountant record. Each database method opens its own
 * connection from conexao_banco_de_dados inside a using block. SQL text, parameter names and
 * column names all come from StringTable, so a name used for a parameter or a reader column must
 * match what the chosen SQL text declares. The select methods clear a list field of the partial
 * class, fill it one object per row and return it, some after sorting it.
 * Importar_cadastro_empresa_da_receitaFederal downloads a company record as JSON and hands the
 * mapped fields to InserirEmpresa. InserirEmailadastro_busca_de_clientes_via_email writes whatever
 * lista_cadastro_busca_de_clientes_via_email holds, inside one transaction.
 */
using Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        public List<faturamento_para_fator_r> SelecionarFatorR(string cnpj)
        {
            // The field is cleared, not replaced, and after an earlier call it holds the sorted
            // list that call returned. That returned list is therefore emptied here too.
            lista_faturamento_para_fator_r.Clear();
            // The connection is opened per call and disposed by the using block, so nothing but
            // the list field carries over between calls.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = StringTable.StringAt1585();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // The parameter name from StringAt1561 must match the placeholder in the
                    // StringAt1585 SQL, or the cnpj is not bound.
                    cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            faturamento_para_fator_r faturamento_para_fator_r = new faturamento_para_fator_r();
                            faturamento_para_fator_r.id_sistema = reader[StringTable.StringAt1296()].ToString();
                            faturamento_para_fator_r.cnpj = reader[StringTable.StringAt1447()].ToString();
                            //ajustes para data brasileira
                            faturamento_para_fator_r.apuracao = Convert.ToDateTime(reader[StringTable.StringAt1586()].ToString());

                            faturamento_para_fator_r.interno = Convert.ToDouble(reader[StringTable.StringAt1587()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.externo = Convert.ToDouble(reader[StringTable.StringAt1588()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.Salario = Convert.ToDouble(reader[StringTable.StringAt1589()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.pro_labore = Convert.ToDouble(reader[StringTable.StringAt1590()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.cpp = Convert.ToDouble(reader[StringTable.StringAt1591()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.fgts = Convert.ToDouble(reader[StringTable.StringAt1592()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));

                            lista_faturamento_para_fator_r.Add(faturamento_para_fator_r);
                        }
                    }
                }
            }
            // OrderBy is stable, so rows with equal apuracao keep the order the reader gave them.
            // ToList builds a new list, and the field now points to it.
            lista_faturamento_para_fator_r = lista_faturamento_para_fator_r.OrderBy(resultado => resultado.apuracao).ToList();
            return lista_faturamento_para_fator_r;
        }
        /// <summary>
        /// Reads the tax amounts per period for the cnpj into
        /// lista_faturamento_para_fator_r_impostos. It follows the same clear, fill and sort
        /// pattern as SelecionarFatorR, with the same effect on the list an earlier call returned.
        /// </summary>
        public List<faturamento_para_fator_r> SelecionarFatorR_impostos(string cnpj)
        {
            lista_faturamento_para_fator_r_impostos.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = StringTable.StringAt1593();
                // When cnpj equals GetString16, the StringAt1594 SQL is used instead. The cnpj
                // parameter is added whichever text is chosen.
                if(cnpj == StringTable.GetString16())
                {
                    sql = StringTable.StringAt1594();
                }

                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            faturamento_para_fator_r faturamento_para_fator_r = new faturamento_para_fator_r();
                            faturamento_para_fator_r.id_sistema = reader[StringTable.StringAt1296()].ToString();
                            faturamento_para_fator_r.cnpj = reader[StringTable.StringAt1447()].ToString();
                            //ajustes para data brasileira
                            faturamento_para_fator_r.apuracao = Convert.ToDateTime(reader[StringTable.StringAt1586()].ToString());

                            // The tax columns get the same GetString64 to CachedString448 rewrite
                            // and current-culture parse as the amounts in SelecionarFatorR.
                            faturamento_para_fator_r.irpj = Convert.ToDouble(reader[StringTable.StringAt1595()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.csll = Convert.ToDouble(reader[StringTable.StringAt1596()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.cofins = Convert.ToDouble(reader[StringTable.StringAt1597()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.pis_pasep = Convert.ToDouble(reader[StringTable.StringAt1598()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.inss_cpp = Convert.ToDouble(reader[StringTable.StringAt1599()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.icms = Convert.ToDouble(reader[StringTable.StringAt1600()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.ipi = Convert.ToDouble(reader[StringTable.StringAt1601()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.iss = Convert.ToDouble(reader[StringTable.StringAt1602()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            faturamento_para_fator_r.atividade = Convert.ToDouble(reader[StringTable.StringAt1603()].ToString().Replace(StringTable.GetString64(), StringTable.CachedString448()));

                            // total_impostos adds the eight tax fields but not atividade. For
                            // example, irpj 10, csll 5, cofins 20, pis_pasep 4, inss_cpp 30, icms
                            // 0, ipi 0 and iss 15 give 84, whatever atividade holds.
                            faturamento_para_fator_r.total_impostos = faturamento_para_fator_r.irpj + faturamento_para_fator_r.csll + faturamento_para_fator_r.cofins +
                                faturamento_para_fator_r.pis_pasep + faturamento_para_fator_r.inss_cpp + faturamento_para_fator_r.icms + faturamento_para_fator_r.ipi +
                                faturamento_para_fator_r.iss;

                            lista_faturamento_para_fator_r_impostos.Add(faturamento_para_fator_r);
                        }
                    }
                }
            }
            // The sorted copy replaces the field and is returned, so the next call's Clear empties
            // this returned list.
            lista_faturamento_para_fator_r_impostos = lista_faturamento_para_fator_r_impostos.OrderBy(resultado => resultado.apuracao).ToList();
            return lista_faturamento_para_fator_r_impostos;
        }
        /// <summary>
        /// Looks up a company by cnpj over HTTP and stores it through InserirEmpresa under codigo
        /// and ie. A cnpj of the wrong length does nothing. Any exception from the download, JSON
        /// parsing, date parsing or the insert is caught and dropped, so the caller cannot tell
        /// whether a row was written.
        /// </summary>
        public void Importar_cadastro_empresa_da_receitaFederal(string codigo, string cnpj, string ie)
        {
            // Three StringTable strings are replaced by GetString16 before the length test. Only a
            // result of exactly 14 characters goes on; a 13-character result, for instance,
            // returns at once without any request.
            cnpj = cnpj.Replace(StringTable.GetString64(), StringTable.GetString16()).Replace(StringTable.GetString65(), StringTable.GetString16()).Replace(StringTable.GetString66(), StringTable.GetString16());
            if (cnpj.Length == 14)
            {
                try
                {
                    // WebClient.DownloadString blocks the calling thread until the response
                    // arrives or fails. Encoding is set to UTF8 first, so the body is decoded with
                    // it.
                    System.Net.WebClient requisicao = new System.Net.WebClient();
                    requisicao.Encoding = Encoding.UTF8;
                    // The request address is GetString67 followed directly by the cleaned cnpj.
                    string json = requisicao.DownloadString(StringTable.GetString67() + cnpj);
                    minhareceita.Empresa empresa = Newtonsoft.Json.JsonConvert.DeserializeObject<minhareceita.Empresa>(json);


                    // DataInicioAtividade is turned into text, parsed with the current culture and
                    // rewritten in the GetString68 format. A value that does not parse throws and
                    // ends the import.
                    DateTime data_inicio_atividade = DateTime.Parse(empresa.DataInicioAtividade.ToString());
                    string DataInicioAtividade = data_inicio_atividade.ToString(StringTable.GetString68());

                    string DataSituacaoCadastral = StringTable.GetString16();
                    // DataSituacaoCadastral is parsed and reformatted only when it differs from
                    // GetString80; otherwise the GetString16 default set just above is kept.
                    if (empresa.DataSituacaoCadastral != StringTable.GetString80())
                    {
                        DataSituacaoCadastral = DateTime.Parse(empresa.DataSituacaoCadastral).ToString(StringTable.GetString68());
                    }

                    // The main CNAE text is its code, the GetString69 separator and its
                    // description.
                    string CnaeFiscal = empresa.CnaeFiscal.ToString() + StringTable.GetString69() + empresa.CnaeFiscalDescricao;


                    // Accumulation starts from GetString16. A null CnaesSecundarios collection
                    // makes the foreach throw, and the outer catch absorbs that.
                    string CnaesSecundarios = StringTable.GetString16();
                    foreach (var item in empresa.CnaesSecundarios)
                    {
                        string codigo_cnae = item.Codigo.ToString();
                        string descricao_cnae = item.Descricao.ToString();
                        // Each secondary entry appends its code, GetString81, its description,
                        // GetString81 again and a line break.
                        CnaesSecundarios = CnaesSecundarios + codigo_cnae + StringTable.GetString81() + descricao_cnae + StringTable.GetString81() + Environment.NewLine;
                        //evitar cnaes secundarios vazios
                        if (CnaesSecundarios.Contains(StringTable.GetString82()))
                        {
                            // The reset drops everything gathered so far, earlier entries
                            // included. The loop then keeps appending later entries to the reset
                            // value.
                            CnaesSecundarios = StringTable.GetString16();
                        }
                    }

                    string email = empresa.Email;

                    // The two phone fields are always joined with GetString70 between them, even
                    // when one is null or blank.
                    string telefone = empresa.DddTelefone1 + StringTable.GetString70() + empresa.DddTelefone2;

                    //simples
                    string OpcaoPeloSimples = empresa.OpcaoPeloSimples;

                    //lucro presumido ou real
                    string regime_apuracao = empresa.regime_apuracao;

                    string atividade = empresa.seguimento;

                    string naturezaJuridica = empresa.NaturezaJuridica;

                    string senha_nfse = empresa.senha_acesso_nfse;

                    string serialcertificado = empresa.serialcertificado;

                    string situacaoCadastral = empresa.DescricaoSituacaoCadastral.ToString();

                    // Arguments are positional, so their order must follow InserirEmpresa's
                    // parameter list. The slots given GetString16 carry no data from the download.
                    InserirEmpresa(codigo, cnpj, empresa.RazaoSocial, empresa.Cep, empresa.Uf, empresa.Logradouro,
                        empresa.Complemento, empresa.Numero, empresa.Bairro, empresa.Municipio, DataInicioAtividade, CnaeFiscal,
                        StringTable.GetString16(), situacaoCadastral, DataSituacaoCadastral, email, telefone, StringTable.GetString16(), naturezaJuridica,
                        ie, CnaesSecundarios, OpcaoPeloSimples, regime_apuracao, atividade, senha_nfse, serialcertificado,
                        StringTable.GetString16(), StringTable.GetString16(), StringTable.GetString16());
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Writes every record in lista_cadastro_busca_de_clientes_via_email, which must be filled
        /// before the call. An empty list runs no statement and commits an empty transaction.
        /// </summary>
        public void InserirEmailadastro_busca_de_clientes_via_email()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                // All statements share one transaction. If any ExecuteNonQuery throws, Commit is
                // never reached, and disposing the uncommitted transaction rolls back every row
                // written in this call.
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    string sql = StringTable.StringAt1604();
                    string sql2 = StringTable.StringAt1605();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, transaction))
                    {
                        using (SQLiteCommand cmd2 = new SQLiteCommand(sql2, conn, transaction))
                        {
                            // Parameters are created once with their types, and only their values
                            // change per record, so both commands are reused across the loop.
                            cmd.Parameters.Add(StringTable.StringAt1561(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1561(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1606(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1607(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1608(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1609(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1610(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1611(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1502(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1510(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1511(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1612(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1500(), DbType.String);
                            cmd2.Parameters.Add(StringTable.StringAt1613(), DbType.String);

                            // For each record the StringAt1604 statement runs first with only the
                            // cnpj, then the StringAt1605 statement. The two steps for one cnpj
                            // always run in that order.
                            foreach (var cadastro in lista_cadastro_busca_de_clientes_via_email)
                            {
                                // cmd receives only the cnpj, while cmd2 gets thirteen values per
                                // record, all taken from the same cadastro object.
                                cmd.Parameters[StringTable.StringAt1561()].Value = cadastro.cnpj;
                                cmd.ExecuteNonQuery();

                                cmd2.Parameters[StringTable.StringAt1561()].Value = cadastro.cnpj;
                                cmd2.Parameters[StringTable.StringAt1606()].Value = cadastro.nome;
                                cmd2.Parameters[StringTable.StringAt1607()].Value = cadastro.uf;
                                cmd2.Parameters[StringTable.StringAt1608()].Value = cadastro.municipio;
                                cmd2.Parameters[StringTable.StringAt1609()].Value = cadastro.ie;
                                cmd2.Parameters[StringTable.StringAt1610()].Value = cadastro.email;
                                cmd2.Parameters[StringTable.StringAt1611()].Value = cadastro.email_receita;
                                cmd2.Parameters[StringTable.StringAt1502()].Value = cadastro.CnaeFiscalDescricao;
                                cmd2.Parameters[StringTable.StringAt1510()].Value = cadastro.CnaesSecundarios;
                                cmd2.Parameters[StringTable.StringAt1511()].Value = cadastro.OpcaoPeloSimples;
                                cmd2.Parameters[StringTable.StringAt1612()].Value = cadastro.SituacaoCadastral;
                                cmd2.Parameters[StringTable.StringAt1500()].Value = cadastro.DataInicioAtividade;
                                cmd2.Parameters[StringTable.StringAt1613()].Value = cadastro.data_consulta;
                                cmd2.ExecuteNonQuery();
                            }
                        }
                    }
                    // Commit runs only after every record has gone through both statements.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Runs the StringAt1614 statement with the twelve values bound below. virou_cliente and
        /// email_enviado are bound as booleans and the rest as strings. There is no catch, so a
        /// database error reaches the caller.
        /// </summary>
        public void AtualizarCadastro_busca_de_clientes_via_email(string cnpj, string nome, string uf, string municipio, string email_receita, string CnaeFiscalDescricao,
            string CnaesSecundarios, string OpcaoPeloSimples, bool virou_cliente, bool email_enviado, string situacao_cadastral, string DataInicioAtividade)
        {
            string sql = StringTable.StringAt1614();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1606(), nome);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1607(), uf);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1608(), municipio);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1611(), email_receita);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1502(), CnaeFiscalDescricao);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1510(), CnaesSecundarios);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1511(), OpcaoPeloSimples);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1615(), virou_cliente);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1616(), email_enviado);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1612(), situacao_cadastral);
                    cmd.Parameters.AddWithValue(StringTable.StringAt1500(), DataInicioAtividade);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Follows the same pattern with seven values and the StringAt1617 statement. Here any
        /// exception, a failed open included, is caught and discarded.
        /// </summary>
        public void AtualizarCadastro_busca_de_clientes_via_email_Pelo_banco_RFB(string cnpj, string email_receita, string CnaeFiscalDescricao,
            string CnaesSecundarios, string OpcaoPeloSimples, string situacao_cadastral, string DataInicioAtividade)
        {
            try
            {
                string sql = StringTable.StringAt1617();

                using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1611(), email_receita);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1502(), CnaeFiscalDescricao);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1510(), CnaesSecundarios);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1511(), OpcaoPeloSimples);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1612(), situacao_cadastral);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1500(), DataInicioAtividade);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Binds nine values, data_consulta among them, to the StringAt1618 statement. Errors are
        /// discarded the same way as in the method above.
        /// </summary>
        public void AtualizarCadastro_busca_de_clientes_regime_minha_receita(string cnpj, string nome, string uf, string municipio,
             string CnaeFiscalDescricao, string OpcaoPeloSimples, string situacao_cadastral, string DataInicioAtividade, string data_consulta)
        {
            try
            {
                string sql = StringTable.StringAt1618();

                using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1606(), nome);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1607(), uf);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1608(), municipio);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1502(), CnaeFiscalDescricao);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1511(), OpcaoPeloSimples);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1612(), situacao_cadastral);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1500(), DataInicioAtividade);
                        cmd.Parameters.AddWithValue(StringTable.StringAt1613(), data_consulta);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Deletes through the StringAt1570 parameter holding id_sistema.
        /// deletar_cliente_controle_captacao below deletes by cnpj with a different statement.
        /// </summary>
        public void deletar_cliente_controle_captacao_id_sistema(string id_sistema)
        {
            string sql = StringTable.StringAt1619();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue(StringTable.StringAt1570(), id_sistema);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        public void deletar_cliente_controle_captacao(string cnpj)
        {
            string sql = StringTable.StringAt1620();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Fills lista_controle_captacao_clientes from the prospecting table, turns two stored
        /// values of OpcaoPeloSimples into other text and reformats two dates. It then returns the
        /// rows sorted by nome.
        /// </summary>
        public List<controle_captacao_clientes> Selecionarcontrole_captacao_clientes(string id_sistema)
        {
            lista_controle_captacao_clientes.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = StringTable.StringAt1621();
                // An id_sistema equal to GetString16 selects the StringAt1622 query. The parameter
                // is bound either way.
                if (id_sistema == StringTable.GetString16())
                {
                    sql = StringTable.StringAt1622();
                }
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue(StringTable.StringAt1570(), id_sistema);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            controle_captacao_clientes controle_captacao_clientes = new controle_captacao_clientes();
                            controle_captacao_clientes.id_sistema = reader[StringTable.StringAt1296()].ToString();
                            controle_captacao_clientes.cnpj = reader[StringTable.StringAt1447()].ToString();
                            controle_captacao_clientes.nome = reader[StringTable.StringAt1623()].ToString();
                            controle_captacao_clientes.uf = reader[StringTable.StringAt1624()].ToString();
                            controle_captacao_clientes.municipio = reader[StringTable.StringAt1625()].ToString();
                            controle_captacao_clientes.ie = reader[StringTable.StringAt1626()].ToString();
                            controle_captacao_clientes.email_xml = reader[StringTable.StringAt1627()].ToString();
                            controle_captacao_clientes.email_xml = reader[StringTable.StringAt1627()].ToString();
                            controle_captacao_clientes.email_receita = reader[StringTable.StringAt1628()].ToString();
                            controle_captacao_clientes.CnaeFiscalDescricao = reader[StringTable.StringAt1452()].ToString();
                            controle_captacao_clientes.CnaesSecundarios = reader[StringTable.StringAt1435()].ToString();
                            controle_captacao_clientes.OpcaoPeloSimples = reader[StringTable.StringAt1453()].ToString();
                            // The two checks run in sequence, so the second sees any value the
                            // first just wrote. Any other stored value is kept as read.
                            if (controle_captacao_clientes.OpcaoPeloSimples == StringTable.GetString102())
                            {
                                controle_captacao_clientes.OpcaoPeloSimples = StringTable.StringAt1629();
                            }
                            if (controle_captacao_clientes.OpcaoPeloSimples == StringTable.CachedString425())
                            {
                                controle_captacao_clientes.OpcaoPeloSimples = StringTable.StringAt1630();
                            }
                            controle_captacao_clientes.virou_cliente = reader[StringTable.StringAt1454()].ToString();
                            controle_captacao_clientes.email_enviado = reader[StringTable.StringAt1455()].ToString();
                            controle_captacao_clientes.situacao_cadastral = reader[StringTable.StringAt1456()].ToString();
                            controle_captacao_clientes.DataInicioAtividade = reader[StringTable.StringAt1457()].ToString();
                            //ajustes para data brasileira
                            controle_captacao_clientes.data_consulta = reader[StringTable.StringAt1458()].ToString();
                            // DataInicioAtividade must match the CachedString1213 format and
                            // data_consulta the GetString127 format, and both are rewritten in
                            // GetString68. A value equal to GetString16 is left as is. Any other
                            // value that does not fit its format throws FormatException out of the
                            // method, and the null provider means the current culture is used.
                            if (controle_captacao_clientes.DataInicioAtividade != StringTable.GetString16())
                            {
                                DateTime data = DateTime.ParseExact(controle_captacao_clientes.DataInicioAtividade, StringTable.CachedString1213(), null);
                                controle_captacao_clientes.DataInicioAtividade = data.ToString(StringTable.GetString68());
                            }
                            if (controle_captacao_clientes.data_consulta != StringTable.GetString16())
                            {
                                DateTime data = DateTime.ParseExact(controle_captacao_clientes.data_consulta, StringTable.GetString127(), null);
                                controle_captacao_clientes.data_consulta = data.ToString(StringTable.GetString68());
                            }

                            lista_controle_captacao_clientes.Add(controle_captacao_clientes);
                        }
                    }
                }
            }
            // OrderBy compares nome with the current culture's default string comparison. The
            // field then points to the new sorted list, so the next call's Clear empties this
            // returned list.
            lista_controle_captacao_clientes = lista_controle_captacao_clientes.OrderBy(resultado => resultado.nome).ToList();
            return lista_controle_captacao_clientes;
        }
        /// <summary>
        /// Executes the fixed StringAt1631 statement, with no parameters and no result; errors
        /// reach the caller.
        /// </summary>
        public void Update_base_de_cadastros_busca_de_clientes()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = StringTable.StringAt1631();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// This is an upsert keyed by cpf. A positive count updates the existing row, and zero
        /// inserts a new one. A SQLiteException (a locked database, a broken constraint) is shown
        /// in a message box; any other exception still reaches the caller.
        /// </summary>
        public void InserirOuAtualizarContador(string nome, string cpf, string cnpj, string crc, string rg, string cmc, string data_de_nascimento,
            string cep, string endereco, string numero, string complemento, string bairro, string cidade, string telefone, string email, string estado)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();
                    // The count query and the write that follows are separate statements on one
                    // connection, with no transaction around them.
                    string checkSql = StringTable.StringAt1632();
                    using (SQLiteCommand checkCmd = new SQLiteCommand(checkSql, conn))
                    {
                        checkCmd.Parameters.AddWithValue(StringTable.StringAt1633(), cpf);
                        // ExecuteScalar returns the first column of the first row, and
                        // Convert.ToInt32 turns it into the count that picks update or insert.
                        int count = Convert.ToInt32(checkCmd.ExecuteScalar());
                        if (count > 0)
                        {
                            string updateSql = StringTable.StringAt1634();
                            // The update binds the same sixteen names as the insert below, cpf
                            // included, so the statement text alone decides which row changes.
                            using (SQLiteCommand updateCmd = new SQLiteCommand(updateSql, conn))
                            {
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1606(), nome);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1633(), cpf);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1635(), crc);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1636(), rg);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1637(), cmc);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1638(), data_de_nascimento);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1639(), cep);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1640(), endereco);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1641(), numero);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1642(), complemento);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1643(), bairro);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1644(), cidade);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1645(), telefone);
                                updateCmd.Parameters.AddWithValue(StringTable.StringAt1646(), email);
                                updateCmd.Parameters.AddWithValue(StringTable.CachedText1647(), estado);
                                updateCmd.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            // Runs when the count is zero or less. With no transaction open, the
                            // new row is written as soon as the statement runs.
                            string insertSql = StringTable.CachedText1648();
                            using (SQLiteCommand insertCmd = new SQLiteCommand(insertSql, conn))
                            {
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1606(), nome);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1633(), cpf);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1635(), crc);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1636(), rg);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1637(), cmc);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1638(), data_de_nascimento);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1639(), cep);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1640(), endereco);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1641(), numero);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1642(), complemento);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1643(), bairro);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1644(), cidade);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1645(), telefone);
                                insertCmd.Parameters.AddWithValue(StringTable.StringAt1646(), email);
                                insertCmd.Parameters.AddWithValue(StringTable.CachedText1647(), estado);
                                insertCmd.ExecuteNonQuery();
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                // The message is the StringAt1556 prefix followed by the exception text. The
                // method then returns normally.
                System.Windows.Forms.MessageBox.Show(StringTable.StringAt1556() + ex.Message);
            }
        }
        /// <summary>
        /// Clears lista_cadastro_de_contador and refills it with every row the query returns, in
        /// the reader's order. Unlike the other select methods, the field is not reassigned here.
        /// Each call therefore returns the same list object, and the next call empties and refills
        /// an earlier result.
        /// </summary>
        public List<cadastro_de_contador> SelecionarContador()
        {
            lista_cadastro_de_contador.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = StringTable.CachedText1649();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            cadastro_de_contador cadastro = new cadastro_de_contador();
                            cadastro.id_sistema = reader[StringTable.StringAt1296()].ToString();
                            cadastro.nome = reader[StringTable.StringAt1623()].ToString();
                            cadastro.cpf = reader[StringTable.CachedText1650()].ToString();
                            cadastro.cnpj = reader[StringTable.StringAt1447()].ToString();
                            cadastro.crc = reader[StringTable.CachedText1651()].ToString();
                            cadastro.rg = reader[StringTable.CachedText1652()].ToString();
                            cadastro.cmc = reader[StringTable.CachedText1653()].ToString();
                            cadastro.data_de_nascimento = reader[StringTable.CachedText1654()].ToString();
                            cadastro.cep = reader[StringTable.CachedText1655()].ToString();
                            cadastro.endereco = reader[StringTable.CachedText1656()].ToString();
                            cadastro.numero = reader[StringTable.CachedText1657()].ToString();
                            cadastro.complemento = reader[StringTable.CachedText1658()].ToString();
                            cadastro.bairro = reader[StringTable.CachedText1659()].ToString();
                            cadastro.cidade = reader[StringTable.CachedText1660()].ToString();
                            cadastro.telefone = reader[StringTable.CachedText1661()].ToString();
                            cadastro.email = reader[StringTable.CachedText1662()].ToString();
                            cadastro.estado = reader[StringTable.CachedText1663()].ToString();

                            lista_cadastro_de_contador.Add(cadastro);
                        }
                    }
                }
            }
            return lista_cadastro_de_contador;
        }
    }
}
