/*
 * Reads and writes participant and outgoing-stock rows in a SQLite database. Most methods open
 * their own connection from conexao_banco_de_dados, but InserirOuAtualizarSomenteDataConsulta
 * works on a connection the caller already opened. A participant list is upserted one row at a
 * time inside a single transaction: a scalar check on each CNPJ chooses insert or update. The rows
 * are read back into the shared lista_participante field. Stock movements are batch-inserted after
 * loading existing keys into memory, and the two stock readers rebuild the shared
 * lista_estoque_movimento_saida field and return it sorted by a date. ConsultarDinamico maps any
 * result onto the properties of a type by column name.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        #region FUNCOES_PARTICIPANTE

        /// <summary>
        /// Writes every participant through one connection and one transaction, so the whole list
        /// commits together. If any row throws, control leaves the using block before Commit, and
        /// disposing the uncommitted transaction rolls back the rows already written. An empty list
        /// commits an empty transaction, and a null list throws at the foreach.
        /// </summary>
        public void InserirOuAtualizarListaParticipantes(List<participante> lista)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                using (var transaction = conn.BeginTransaction())
                {
                    foreach (var p in lista)
                    {
                        // Passing the open connection down lets each upsert reuse it and run
                        // inside this transaction instead of opening a connection of its own.
                        InserirOuAtualizarSomenteDataConsulta(p, conn);
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Upserts one participant keyed by cnpj on the caller's open connection, which it neither
        /// opens nor closes. It runs one check query and then exactly one insert or update, so
        /// calling it repeatedly for the same cnpj only ever updates after the first insert.
        /// </summary>
        public void InserirOuAtualizarSomenteDataConsulta(participante p, SQLiteConnection objconexao)
        {
            string sqlCheck = Resources.StringTable.CachedText1664();
            using (var cmdCheck = new SQLiteCommand(sqlCheck, objconexao))
            {
                cmdCheck.Parameters.AddWithValue(Resources.StringTable.StringAt1561(), p.cnpj);
                // The scalar is cast straight to long, so the check query must return an integer
                // value for the cast to succeed.
                long existe = (long)cmdCheck.ExecuteScalar();

                // A result of 0 means no row matched and the full record is inserted. Any other
                // value, for example 1 or 3, takes the update branch.
                if (existe == 0)
                {
                    string sqlInsert = Resources.StringTable.CachedText1665();

                    using (var insertCmd = new SQLiteCommand(sqlInsert, objconexao))
                    {

                        // A null or empty id_sistema is stored as database NULL rather than as an
                        // empty string. The cast to object gives both branches of the conditional
                        // the same type.
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), string.IsNullOrEmpty(p.id_sistema) ? (object)DBNull.Value : p.id_sistema);

                        insertCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1561(), p.cnpj);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1606(), p.nome);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1666(), p.nome_fantasia);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1608(), p.municipio);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1643(), p.bairro);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1667(), p.situacao);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1668(), p.data_situacao);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1613(), p.data_consulta);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1669(), p.codigo_e_descricao_atividade_principal);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1670(), p.codigo_e_descricao_atividade_secundaria);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1671(), p.mei);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1672(), p.data_inicio_atividade);
                        insertCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1673(), p.data_situacao_cadastral);
                        insertCmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    // The update binds every insert parameter except id_sistema, so this path
                    // never sends a new id_sistema for a participant that already exists.
                    string sqlUpdate = Resources.StringTable.CachedText1674();
                    using (var updateCmd = new SQLiteCommand(sqlUpdate, objconexao))
                    {
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1561(), p.cnpj);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1606(), p.nome);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1666(), p.nome_fantasia);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1608(), p.municipio);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1643(), p.bairro);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1667(), p.situacao);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1668(), p.data_situacao);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.StringAt1613(), p.data_consulta);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1669(), p.codigo_e_descricao_atividade_principal);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1670(), p.codigo_e_descricao_atividade_secundaria);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1671(), p.mei);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1672(), p.data_inicio_atividade);
                        updateCmd.Parameters.AddWithValue(Resources.StringTable.CachedText1673(), p.data_situacao_cadastral);
                        updateCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the lista_participante field itself, not a copy. A caller that kept the list
        /// from an earlier call sees it emptied and refilled by the next call.
        /// </summary>
        public List<participante> ConsultarTodosParticipantes()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = Resources.StringTable.CachedText1675();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    this.lista_participante.Clear();
                    // Each text column goes through ToString, so a NULL column becomes an empty
                    // string in the participant rather than null. Only data_situacao is parsed
                    // into another type.
                    while (reader.Read())
                    {
                        // lista_participante is cleared before the loop, so each call returns only
                        // the rows read now, in that same list instance.
                        // Convert.ToDateTime on data_situacao throws on empty or unparseable text,
                        // and nothing here catches it, so one bad row ends the read.
                        this.lista_participante.Add(new participante
                        {
                            id_sistema = reader[Resources.StringTable.StringAt1296()].ToString(),
                            cnpj = reader[Resources.StringTable.StringAt1447()].ToString(),
                            nome = reader[Resources.StringTable.StringAt1623()].ToString(),
                            nome_fantasia = reader[Resources.StringTable.CachedText1676()].ToString(),
                            municipio = reader[Resources.StringTable.StringAt1625()].ToString(),
                            bairro = reader[Resources.StringTable.CachedText1659()].ToString(),
                            situacao = reader[Resources.StringTable.CachedText1677()].ToString(),
                            data_situacao = Convert.ToDateTime(reader[Resources.StringTable.CachedText1678()].ToString()),
                            data_consulta = reader[Resources.StringTable.StringAt1458()].ToString(),
                            codigo_e_descricao_atividade_principal = reader[Resources.StringTable.CachedText1679()].ToString(),
                            codigo_e_descricao_atividade_secundaria = reader[Resources.StringTable.StringAt1462()].ToString(),
                            mei = reader[Resources.StringTable.StringAt1463()].ToString(),
                            data_inicio_atividade = reader[Resources.StringTable.StringAt1464()].ToString(),
                            data_situacao_cadastral = reader[Resources.StringTable.StringAt1465()].ToString()
                        });
                    }
                }
                // The using block would also close the connection when it is disposed. Close here
                // just ends it before the return.
                conn.Close();
            }
            return this.lista_participante;
        }


        #endregion

        #region ESTOQUE_MOVIMENTO_SAIDA


        /// <summary>
        /// Builds the query by joining fixed text around nomeTabela and clausulaWhere, so both must
        /// already be valid SQL fragments. With the default empty clausulaWhere only the table part
        /// remains. For each row it creates a T through the parameterless constructor that the
        /// new() constraint guarantees. It then copies every column whose name equals a public
        /// property name.
        /// </summary>
        public List<T> ConsultarDinamico<T>(string nomeTabela, string clausulaWhere = "") where T : new()
        {
            List<T> resultado = new List<T>();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = Resources.StringTable.CachedText1688() + nomeTabela + Resources.StringTable.GetString70() + clausulaWhere;
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T item = new T();
                        foreach (PropertyInfo prop in typeof(T).GetProperties())
                        {
                            // A property with no matching column, or whose column is NULL in this
                            // row, keeps the value its constructor gave it.
                            if (reader.HasColumn(prop.Name) && reader[prop.Name] != DBNull.Value)
                            {
                                object valor = reader[prop.Name];
                                // ChangeType converts the stored value to the exact property type,
                                // for example a long 5 into an int property becomes 5. Text is
                                // parsed with the current culture. A nullable property type such
                                // as int? makes ChangeType throw. Nothing here catches it, so one
                                // failed conversion ends the whole call.
                                prop.SetValue(item, Convert.ChangeType(valor, prop.PropertyType));
                            }
                        }
                        resultado.Add(item);
                    }
                }
            }
            return resultado;
        }


        /// <summary>
        /// Returns RelatorioST rows for one cnpj_referencia through ConsultarDinamico. Only
        /// RelatorioST properties with a matching column name are filled.
        /// </summary>
        public List<RelatorioST> SelecionarEstoque(string cnpj_referencia)
        {
            // Each single quote in the CNPJ is doubled, so 12'3 becomes 12''3 before the value is
            // spliced between the two table strings. A null cnpj_referencia turns into an empty
            // string, because ?. yields null and concatenating null adds nothing.
            string clausulaWhere = Resources.StringTable.CachedText1689() + cnpj_referencia?.Replace("'", "''") + Resources.StringTable.CachedString464();
            return ConsultarDinamico<RelatorioST>(Resources.StringTable.StringAt1477(), clausulaWhere);
        }

        /// <summary>
        /// Inserts stock movement rows whose key is not already stored. It first reads all existing
        /// keys into memory, then runs the inserts in one transaction with a single command whose
        /// parameters are created once and refilled for each item.
        /// </summary>
        public void InserirMovimento_Estoque_Vendas(List<estoque> lista_estoque_movimento_saida)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                // Holding the keys in a hash set makes each duplicate check a memory lookup
                // instead of one database query per item.
                HashSet<string> registrosExistentes = new HashSet<string>();

                //  Carregar registros já existentes do banco
                string sqlExistentes = Resources.StringTable.CachedText1690();
                using (SQLiteCommand cmdLoad = new SQLiteCommand(sqlExistentes, conn))
                using (SQLiteDataReader reader = cmdLoad.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The first column is read as a string. For Contains to find a match
                        // below, each stored value must be formatted exactly like chaveUnica.
                        registrosExistentes.Add(reader.GetString(0));
                    }
                }

                // The transaction starts only after the key reader is disposed, so the inserts
                // never run while that reader is still open on the same connection.
                using (var transaction = conn.BeginTransaction())
                {
                    string sql = Resources.StringTable.CachedText1691();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        // Preenche parâmetros uma única vez
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1692()));
                        // Parameter names added here must match the names looked up in the loop. A
                        // name missing from this list would make the indexer throw inside the try,
                        // so every item would fail.
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1693()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1694()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.StringAt1641()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1695()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1696()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1697()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1698()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1699()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1700()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1701()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1702()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1703()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1704()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1705()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1706()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1707()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1708()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1709()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.StringAt1579()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1710()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1711()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1712()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1713()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1714()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1715()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1716()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1717()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1718()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1719()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1720()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1721()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1722()));

                        foreach (var item in lista_estoque_movimento_saida)
                        {
                            try
                            {
                                // The key joins cnpj_referencia, nItem and chave with the same
                                // separator. For example, 111, 2 and K become 111, separator, 2,
                                // separator, K, and any two items equal in all three count as one
                                // record. Keys inserted during this call are not added to the set,
                                // so two equal items in the same list both reach ExecuteNonQuery.
                                string chaveUnica = item.cnpj_referencia + Resources.StringTable.GetString81() + item.nItem + Resources.StringTable.GetString81() + item.chave;

                                //  Verifica na memória ao invés de consultar o banco repetidamente
                                if (!registrosExistentes.Contains(chaveUnica))
                                {
                                    // Atualiza valores no parâmetro existente
                                    cmd.Parameters[Resources.StringTable.CachedText1692()].Value = item.cnpj_referencia;
                                    cmd.Parameters[Resources.StringTable.CachedText1693()].Value = item.cnpj_emitente;
                                    cmd.Parameters[Resources.StringTable.CachedText1694()].Value = item.razao;
                                    cmd.Parameters[Resources.StringTable.StringAt1641()].Value = item.numero.ToString();
                                    // Dates and text fields are passed as their own values. Only
                                    // the numeric fields are turned into strings.
                                    cmd.Parameters[Resources.StringTable.CachedText1695()].Value = item.data_emissao;
                                    cmd.Parameters[Resources.StringTable.CachedText1696()].Value = item.data_entrada;
                                    cmd.Parameters[Resources.StringTable.CachedText1697()].Value = item.nItem;
                                    cmd.Parameters[Resources.StringTable.CachedText1698()].Value = item.cod_produto_sped;
                                    cmd.Parameters[Resources.StringTable.CachedText1699()].Value = item.cod_produto_xml;
                                    cmd.Parameters[Resources.StringTable.CachedText1700()].Value = item.quantidade.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1701()].Value = item.unidade;
                                    cmd.Parameters[Resources.StringTable.CachedText1702()].Value = item.descricao;
                                    cmd.Parameters[Resources.StringTable.CachedText1703()].Value = item.valor.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1704()].Value = item.codigo_barra;
                                    cmd.Parameters[Resources.StringTable.CachedText1705()].Value = item.aliquota.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1706()].Value = item.ncm;
                                    cmd.Parameters[Resources.StringTable.CachedText1707()].Value = item.cest;
                                    cmd.Parameters[Resources.StringTable.CachedText1708()].Value = item.cfop;
                                    cmd.Parameters[Resources.StringTable.CachedText1709()].Value = item.cst;
                                    cmd.Parameters[Resources.StringTable.CachedText1710()].Value = item.cst_pis_cofins;
                                    cmd.Parameters[Resources.StringTable.StringAt1579()].Value = item.icms.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1711()].Value = item.base_icms_st.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1712()].Value = item.icms_st.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1713()].Value = item.vFCPST.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1714()].Value = item.vPIS.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1715()].Value = item.vCOFINS.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1716()].Value = item.vPIS_sem_st.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1717()].Value = item.vCOFINS_sem_st.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1718()].Value = item.v_icms_st_a_recup.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1719()].Value = item.v_icms_st_a_recup_item.ToString();
                                    cmd.Parameters[Resources.StringTable.CachedText1720()].Value = item.chave;
                                    cmd.Parameters[Resources.StringTable.CachedText1721()].Value = item.chave_nfe_referencia;
                                    cmd.Parameters[Resources.StringTable.CachedText1722()].Value = item.data_chave_nfe_referencia;

                                    // Executes the insert on the connection while the transaction
                                    // opened above is active.
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failing item shows one modal error box with its message and
                                // stack trace, which blocks the loop until it is closed. The loop
                                // then moves on, so the remaining items are still attempted.
                                string msg_log = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(msg_log, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Because each item's errors are caught inside the loop, the commit is
                        // reached and keeps every insert that succeeded, even when other items
                        // failed.
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }


        /// <summary>
        /// Reads the stock movements for one cnpj_referencia after running VerificarOuCriarIndices
        /// on a separate connection. It clears the shared list field, fills it row by row, then
        /// replaces the field with a new list sorted by data_entrada.
        /// </summary>
        public List<estoque> SelecionarEstoque_Vendas(string cnpj_referencia)
        {
            VerificarOuCriarIndices();

            // The field still refers to the list this method or SelecionarEstoque_Vendas_soma
            // returned last. Clearing it empties that earlier result, which is then refilled here
            // in read order.
            lista_estoque_movimento_saida.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = Resources.StringTable.CachedText1723();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // The CNPJ is bound as a parameter, unlike SelecionarEstoque, which splices
                    // the value into the query text.
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1692(), cnpj_referencia);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                estoque e = new estoque();
                                e.cnpj_referencia = reader[Resources.StringTable.CachedText1724()].ToString();
                                e.cnpj_emitente = reader[Resources.StringTable.CachedText1725()].ToString();
                                e.razao = reader[Resources.StringTable.CachedText1726()].ToString();
                                // numero is written as text by InserirMovimento_Estoque_Vendas and
                                // parsed back into a double here, so a stored 123 becomes 123.0.
                                e.numero = Convert.ToDouble(reader[Resources.StringTable.CachedText1657()].ToString());
                                e.data_emissao = Convert.ToDateTime(reader[Resources.StringTable.CachedText1727()].ToString());
                                e.data_entrada = Convert.ToDateTime(reader[Resources.StringTable.CachedText1728()].ToString());
                                e.nItem = reader[Resources.StringTable.CachedText1729()].ToString();
                                e.cod_produto_sped = reader[Resources.StringTable.CachedText1730()].ToString();
                                e.cod_produto_xml = reader[Resources.StringTable.CachedText1731()].ToString();
                                e.quantidade = Convert.ToDouble(reader[Resources.StringTable.CachedText1732()].ToString());
                                e.unidade = reader[Resources.StringTable.CachedText1733()].ToString();
                                e.descricao = reader[Resources.StringTable.CachedText1734()].ToString();
                                e.valor = Convert.ToDouble(reader[Resources.StringTable.CachedString574()].ToString());
                                e.codigo_barra = reader[Resources.StringTable.CachedText1735()].ToString();
                                e.aliquota = Convert.ToDouble(reader[Resources.StringTable.CachedText1736()].ToString());
                                e.ncm = reader[Resources.StringTable.CachedText1737()].ToString();
                                e.cest = reader[Resources.StringTable.CachedText1738()].ToString();
                                e.cfop = reader[Resources.StringTable.CachedText1739()].ToString();
                                e.cst = reader[Resources.StringTable.CachedText1740()].ToString();
                                e.cst_pis_cofins = reader[Resources.StringTable.CachedText1741()].ToString();
                                e.icms = Convert.ToDouble(reader[Resources.StringTable.StringAt1600()].ToString());
                                e.base_icms_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1742()].ToString());
                                e.icms_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1743()].ToString());
                                e.vFCPST = Convert.ToDouble(reader[Resources.StringTable.CachedText1744()].ToString());
                                e.vPIS = Convert.ToDouble(reader[Resources.StringTable.CachedText1745()].ToString());
                                e.vCOFINS = Convert.ToDouble(reader[Resources.StringTable.CachedText1746()].ToString());
                                e.vPIS_sem_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1747()].ToString());
                                e.vCOFINS_sem_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1748()].ToString());
                                e.v_icms_st_a_recup = Convert.ToDouble(reader[Resources.StringTable.CachedText1749()].ToString());
                                e.v_icms_st_a_recup_item = Convert.ToDouble(reader[Resources.StringTable.CachedText1750()].ToString());
                                e.chave = reader[Resources.StringTable.CachedText1751()].ToString();
                                e.chave_nfe_referencia = reader[Resources.StringTable.CachedText1752()].ToString();
                                e.data_chave_nfe_referencia = reader[Resources.StringTable.CachedText1753()].ToString();
                                lista_estoque_movimento_saida.Add(e);
                            }
                            catch (Exception ex)
                            {
                                string msg_log = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(msg_log, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            // OrderBy is a stable sort, so rows with the same data_entrada keep the order they
            // were read in. ToList makes a new instance for the field, so the list cleared and
            // filled above is no longer the one returned.
            lista_estoque_movimento_saida = lista_estoque_movimento_saida.OrderBy(x => x.data_entrada).ToList();
            return lista_estoque_movimento_saida;
        }


        /// <summary>
        /// Runs the index statement on its own connection every time it is called. Both stock
        /// readers call it before every read, so the statement must succeed when it is run again.
        /// </summary>
        public void VerificarOuCriarIndices()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sqlCreateIndex = Resources.StringTable.CachedText1754();
                using (SQLiteCommand cmd = new SQLiteCommand(sqlCreateIndex, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads stock rows with no CNPJ filter and no parameters. It reads fewer columns than
        /// SelecionarEstoque_Vendas, so numero, data_entrada, nItem, cod_produto_sped and
        /// quantidade keep their estoque defaults in each result.
        /// </summary>
        public List<estoque> SelecionarEstoque_Vendas_soma()
        {
            VerificarOuCriarIndices();


            // This clears the same shared field that SelecionarEstoque_Vendas fills, so a list
            // returned by either method is emptied when this call starts.
            lista_estoque_movimento_saida.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = Resources.StringTable.CachedText1755();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))

                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // As in SelecionarEstoque_Vendas, a row with an unparseable date or number
                        // is reported in a dialog and skipped, while reading goes on with the next
                        // row.
                        try
                        {
                            estoque e = new estoque();
                            e.cnpj_referencia = reader[Resources.StringTable.CachedText1724()].ToString();
                            e.cnpj_emitente = reader[Resources.StringTable.CachedText1725()].ToString();
                            e.razao = reader[Resources.StringTable.CachedText1726()].ToString();
                            e.data_emissao = Convert.ToDateTime(reader[Resources.StringTable.CachedText1727()].ToString());
                            e.cod_produto_xml = reader[Resources.StringTable.CachedText1731()].ToString();
                            e.valor = Convert.ToDouble(reader[Resources.StringTable.CachedString574()].ToString());
                            e.unidade = reader[Resources.StringTable.CachedText1733()].ToString();
                            e.descricao = reader[Resources.StringTable.CachedText1734()].ToString();
                            e.codigo_barra = reader[Resources.StringTable.CachedText1735()].ToString();
                            e.aliquota = Convert.ToDouble(reader[Resources.StringTable.CachedText1736()].ToString());
                            e.ncm = reader[Resources.StringTable.CachedText1737()].ToString();
                            e.cest = reader[Resources.StringTable.CachedText1738()].ToString();
                            e.cfop = reader[Resources.StringTable.CachedText1739()].ToString();
                            e.cst = reader[Resources.StringTable.CachedText1740()].ToString();
                            e.cst_pis_cofins = reader[Resources.StringTable.CachedText1741()].ToString();
                            e.icms = Convert.ToDouble(reader[Resources.StringTable.StringAt1600()].ToString());
                            e.base_icms_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1742()].ToString());
                            e.icms_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1743()].ToString());
                            e.vFCPST = Convert.ToDouble(reader[Resources.StringTable.CachedText1744()].ToString());
                            e.vPIS = Convert.ToDouble(reader[Resources.StringTable.CachedText1745()].ToString());
                            e.vCOFINS = Convert.ToDouble(reader[Resources.StringTable.CachedText1746()].ToString());
                            e.vPIS_sem_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1747()].ToString());
                            e.vCOFINS_sem_st = Convert.ToDouble(reader[Resources.StringTable.CachedText1748()].ToString());
                            e.v_icms_st_a_recup = Convert.ToDouble(reader[Resources.StringTable.CachedText1749()].ToString());
                            e.v_icms_st_a_recup_item = Convert.ToDouble(reader[Resources.StringTable.CachedText1750()].ToString());
                            e.chave = reader[Resources.StringTable.CachedText1751()].ToString();
                            e.chave_nfe_referencia = reader[Resources.StringTable.CachedText1752()].ToString();
                            e.data_chave_nfe_referencia = reader[Resources.StringTable.CachedText1753()].ToString();
                            lista_estoque_movimento_saida.Add(e);
                        }
                        catch (Exception ex)
                        {
                            string msg_log = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.CachedText1756() + ex.StackTrace;
                            MessageBox.Show(msg_log, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            // data_entrada is not read here, so the rows are ordered by data_emissao instead. The
            // stable sort keeps rows with equal dates in their read order.
            lista_estoque_movimento_saida = lista_estoque_movimento_saida.OrderBy(x => x.data_emissao).ToList();
            return lista_estoque_movimento_saida;
        }
    }
    #endregion
}
