/*
 * Reads and writes SQLite tables of products and SPED movement history for the partial class
 * Acesso_dados, and each database method opens its own connection from conexao_banco_de_dados.
 * exportarCloro loads keys from a text file into the database in one transaction, then reads rows
 * back into lista_estoque_movimento_saida. The two insert methods first load existing keys into a
 * HashSet and then insert only items whose key is absent, all inside one transaction that commits
 * after the loop. The two select methods clear a shared list field, fill it row by row, replace it
 * with a sorted copy and return it, and SelecionarProduto_Banco also calls Deletar_Produto_Banco
 * for rows with short cEAN values. Per-row failures in the insert and select loops are shown in a
 * modal error box and the loop goes on with the next item.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.IO.Compression;
using System.Linq;
using System.Globalization;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        /// <summary>
        /// Fills lista_estoque_movimento_saida from the database after staging the keys read from a
        /// text file; the SQL text, the file paths and the column names all come from
        /// Resources.StringTable. Nothing here catches exceptions, so a missing file, a failed
        /// statement or an unparsable value stops the whole export.
        /// </summary>
        public void exportarCloro()
        {
            // Cleared first so that repeated calls do not pile up rows from earlier runs.
            lista_estoque_movimento_saida.Clear();

            string txtchaveNFemCloro = Resources.StringTable.CachedText1757();

            // File.ReadAllLines throws when the file is missing, and this happens before any
            // database work. The HashSet removes exact duplicate lines only; trimming happens
            // later, so "A" and " A" are both kept and both insert the value "A".
            var chaveSet = new HashSet<string>(File.ReadAllLines(txtchaveNFemCloro, Encoding.UTF8));

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    Console.WriteLine(Resources.StringTable.CachedText1758());
                    // These two statements run before the transaction starts and are not part of
                    // it, so they take effect even if a later insert fails.
                    cmd.CommandText = Resources.StringTable.CachedText1759();
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = Resources.StringTable.CachedText1760();
                    cmd.ExecuteNonQuery();

                    // The many single-row inserts are grouped in one transaction so that they
                    // commit together at the end.
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        cmd.CommandText = Resources.StringTable.CachedText1761();
                        // A single parameter is added once and only its Value changes per key, so
                        // the same command text runs for every line.
                        var param = cmd.Parameters.Add(Resources.StringTable.CachedText1762(), System.Data.DbType.String);
                        int count = 0;

                        foreach (var linha in chaveSet)
                        {
                            param.Value = linha.Trim();
                            cmd.ExecuteNonQuery();
                            count++;
                            // Progress goes to the console every 500 keys; for 1200 keys it prints
                            // at 500 and at 1000 only.
                            if (count % 500 == 0)
                                Console.WriteLine(string.Format(Resources.StringTable.CachedText1763(), count));
                        }
                        transaction.Commit();
                    }

                    // The same command object is reused for the read, and its Parameters
                    // collection still holds the parameter from the insert loop with the last key
                    // as its value.
                    cmd.CommandText = Resources.StringTable.CachedText1764();

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        string caminhoSaida = Resources.StringTable.CachedText1765();

                        // Constructing the writer creates or overwrites the file at caminhoSaida;
                        // it is held open until every row has been read.
                        using (new StreamWriter(caminhoSaida))
                        {
                            while (reader.Read())
                            {
                                estoque item = new estoque();
                                item.cnpj_referencia = reader[Resources.StringTable.CachedText1724()].ToString();
                                item.cnpj_emitente = reader[Resources.StringTable.CachedText1725()].ToString();
                                item.razao = reader[Resources.StringTable.CachedText1726()].ToString();
                                // Convert.ToDateTime parses with the current culture; an empty or
                                // unparsable value throws and ends the export.
                                item.data_emissao = Convert.ToDateTime(reader[Resources.StringTable.CachedText1727()].ToString());

                                // The comparison is strict, so a row dated exactly at midnight of
                                // the cut-off day is skipped along with every earlier one.
                                if (item.data_emissao > new DateTime(2020, 8, 1))
                                {
                                    item.nItem = reader[Resources.StringTable.CachedText1729()].ToString();
                                    item.numero = Convert.ToDouble(reader[Resources.StringTable.CachedText1657()].ToString());
                                    item.cod_produto_xml = reader[Resources.StringTable.CachedText1731()].ToString();
                                    item.valor = Convert.ToDouble(reader[Resources.StringTable.CachedString574()].ToString());
                                    item.unidade = reader[Resources.StringTable.CachedText1733()].ToString();
                                    item.quantidade = Convert.ToDouble(reader[Resources.StringTable.CachedText1732()].ToString());
                                    item.descricao = reader[Resources.StringTable.CachedText1734()].ToString();
                                    item.codigo_barra = reader[Resources.StringTable.CachedText1735()].ToString();
                                    item.ncm = reader[Resources.StringTable.CachedText1737()].ToString();
                                    item.cest = reader[Resources.StringTable.CachedText1738()].ToString();
                                    item.cfop = reader[Resources.StringTable.CachedText1739()].ToString();
                                    item.cst = reader[Resources.StringTable.CachedText1740()].ToString();
                                    item.icms = Convert.ToDouble(reader[Resources.StringTable.StringAt1600()].ToString());
                                    item.vPIS = Convert.ToDouble(reader[Resources.StringTable.CachedText1745()].ToString());
                                    item.vCOFINS = Convert.ToDouble(reader[Resources.StringTable.CachedText1746()].ToString());
                                    item.chave = reader[Resources.StringTable.CachedText1751()].ToString();

                                    // Only rows that pass the date filter reach the list; all
                                    // other rows are read and dropped.
                                    lista_estoque_movimento_saida.Add(item);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a database value into text. Null or DBNull gives the fallback string from the
        /// string table. Text that parses as a number under the invariant culture is rewritten with
        /// the format string from the table. Any other text is returned unchanged.
        /// </summary>
        private static string FormatNumeric(object valor)
        {
            // A SQL NULL arrives from a reader as DBNull.Value rather than null, so both cases are
            // checked.
            if (valor == DBNull.Value || valor == null)
                return Resources.StringTable.GetString16();

            double numero;
            // NumberStyles.Any with the invariant culture accepts thousands separators and a
            // leading sign, so "1,234.5" parses as 1234.5 before formatting.
            if (double.TryParse(valor.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out numero))
                return numero.ToString(Resources.StringTable.CachedText1766(), CultureInfo.InvariantCulture);

            return valor.ToString();
        }

        /// <summary>
        /// Inserts the SPED movement items that are not yet stored. An item's key is
        /// cnpj_fornecedor, codigo_item and chave joined with the separator from GetString81,
        /// checked against a set of keys loaded once before the loop.
        /// </summary>
        public void InserirMovimento_Produtos_SPED(List<Historico_de_lancamentos_sped> lista_estoque)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                // Passo 1: Carregar todos os registros existentes em uma HashSet para busca rápida
                var registrosExistentes = new HashSet<string>();
                // The first column of this query's rows must have the same form as the key built
                // inside the loop, or the lookup will never match.
                string sqlSelect = Resources.StringTable.CachedText1767();

                using (SQLiteCommand cmdSelect = new SQLiteCommand(sqlSelect, conn))
                using (SQLiteDataReader retorno = cmdSelect.ExecuteReader())
                {
                    while (retorno.Read())
                    {
                        // Only the first column is read, as a string.
                        registrosExistentes.Add(retorno.GetString(0));
                    }
                }

                // Passo 2: Preparar a inserção dos novos registros
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    string sqlInsert = Resources.StringTable.CachedText1768();

                    // The 26 parameters are created once by name with no value; the loop then sets
                    // each one's Value by the same name, so these names must match the
                    // placeholders in the insert SQL.
                    using (SQLiteCommand cmdInsert = new SQLiteCommand(sqlInsert, conn))
                    {
                        // Definir parâmetros
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1769()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1770()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1771()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.StringAt1641()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1772()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1702()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1708()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1703()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1709()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1710()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1773()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1774()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1705()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1775()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1704()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1706()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1707()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1700()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1701()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1696()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1720()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1776()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1777()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1778()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1779()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.StringAt1644()));

                        // Processar registros extraídos (deduplicação)
                        foreach (var item in lista_estoque)
                        {
                            // Each item has its own try block: a failing item shows an error box
                            // and is skipped, while items inserted before it stay in the
                            // transaction and are committed at the end.
                            try
                            {
                                // Gera chave de deduplicação
                                string chave = item.cnpj_fornecedor + Resources.StringTable.GetString81() + item.codigo_item + Resources.StringTable.GetString81() + item.chave;

                                // The match is an exact string comparison. For supplier "123",
                                // item "A1" and chave "K", the key is "123", separator, "A1",
                                // separator, "K"; null parts concatenate as empty strings. The set
                                // is not updated after an insert, so two equal items in
                                // lista_estoque are both inserted.
                                if (!registrosExistentes.Contains(chave))
                                {
                                    // Preencher parâmetros
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1769()].Value = item.referencia_mes;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1770()].Value = item.cnpj_declarante;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1771()].Value = item.empresa;
                                    // numero.ToString() uses the current culture, so the stored
                                    // text can differ from machine to machine.
                                    cmdInsert.Parameters[Resources.StringTable.StringAt1641()].Value = item.numero.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1772()].Value = item.codigo_item;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1702()].Value = item.descricao;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1708()].Value = item.cfop;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1703()].Value = item.valor;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1709()].Value = item.cst;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1710()].Value = item.cst_pis_cofins;
                                    // Both credit values are written as text using the format
                                    // string from CachedString447.
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1773()].Value = item.credito_pis.ToString(Resources.StringTable.CachedString447());
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1774()].Value = item.credito_cofins.ToString(Resources.StringTable.CachedString447());
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1705()].Value = item.aliquota.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1775()].Value = item.valor_icms;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1704()].Value = item.codigo_barra;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1706()].Value = item.ncm.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1707()].Value = item.cest.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1700()].Value = item.quantidade;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1701()].Value = item.unidade;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1696()].Value = item.data_entrada;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1720()].Value = item.chave;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1776()].Value = item.cnpj_fornecedor;
                                    // The ToString() calls on nome_fornecedor, ie_fornecedor,
                                    // ibge_fornecedor, cidade, ncm and cest throw
                                    // NullReferenceException when the field is null; that item
                                    // then goes to the catch and is not inserted.
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1777()].Value = item.nome_fornecedor.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1778()].Value = item.ie_fornecedor.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1779()].Value = item.ibge_fornecedor.ToString();
                                    cmdInsert.Parameters[Resources.StringTable.StringAt1644()].Value = item.cidade.ToString();

                                    // Executar inserção
                                    cmdInsert.ExecuteNonQuery();

                                }
                            }
                            catch (Exception ex)
                            {
                                // The message joins the exception text and its stack trace between
                                // fixed labels from the string table; the box is modal and must be
                                // closed before the next item is processed.
                                string erroMensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                System.Windows.Forms.MessageBox.Show(erroMensagem, Resources.StringTable.GetString89(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Commit is reached only after the whole loop. If an exception escapes
                        // outside the per-item try, disposing the uncommitted transaction rolls
                        // back every insert in this call.
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the SPED movement rows for one declarant CNPJ, sorted by referencia_mes. The
        /// result is also stored in lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED,
        /// which is cleared at the start.
        /// </summary>
        public List<Historico_de_lancamentos_sped> SelecionarMovimento_Produtos_SPED(string cnpj_declarante)
        {
            lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED.Clear();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sql = Resources.StringTable.CachedText1780();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // The parameter name is the same one InserirMovimento_Produtos_SPED uses for
                    // cnpj_declarante.
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1770(), cnpj_declarante);
                    using (SQLiteDataReader retorno = cmd.ExecuteReader())
                    {
                        while (retorno.Read())
                        {
                            // A row that fails to convert shows an error box and is left out; the
                            // rows after it are still read.
                            try
                            {
                                Historico_de_lancamentos_sped novo_estoque = new Historico_de_lancamentos_sped();
                                novo_estoque.referencia_mes = Convert.ToDateTime(retorno[Resources.StringTable.CachedText1781()].ToString());
                                novo_estoque.cnpj_declarante = retorno[Resources.StringTable.CachedText1782()].ToString();
                                novo_estoque.empresa = retorno[Resources.StringTable.CachedText1783()].ToString();
                                novo_estoque.numero = Convert.ToDouble(retorno[Resources.StringTable.CachedText1657()].ToString());
                                novo_estoque.codigo_item = retorno[Resources.StringTable.CachedText1784()].ToString();
                                novo_estoque.descricao = retorno[Resources.StringTable.CachedText1734()].ToString();
                                novo_estoque.cfop = retorno[Resources.StringTable.CachedText1739()].ToString();
                                // The stored value is divided by 100 on read, so 12345 comes back
                                // as 123.45; InserirMovimento_Produtos_SPED writes item.valor
                                // without scaling.
                                novo_estoque.valor = Convert.ToDouble(retorno[Resources.StringTable.CachedString574()].ToString()) / 100;
                                novo_estoque.cst = retorno[Resources.StringTable.CachedText1740()].ToString();
                                novo_estoque.cst_pis_cofins = retorno[Resources.StringTable.CachedText1741()].ToString();
                                novo_estoque.credito_pis = Convert.ToDouble(retorno[Resources.StringTable.CachedText1785()].ToString());
                                novo_estoque.credito_cofins = Convert.ToDouble(retorno[Resources.StringTable.CachedText1786()].ToString());
                                novo_estoque.aliquota = retorno[Resources.StringTable.CachedText1736()].ToString();
                                novo_estoque.valor_icms = Convert.ToDouble(retorno[Resources.StringTable.CachedText1787()].ToString());
                                novo_estoque.codigo_barra = retorno[Resources.StringTable.CachedText1735()].ToString();
                                novo_estoque.ncm = retorno[Resources.StringTable.CachedText1737()].ToString();
                                novo_estoque.cest = retorno[Resources.StringTable.CachedText1738()].ToString();
                                novo_estoque.quantidade = Convert.ToDouble(retorno[Resources.StringTable.CachedText1732()].ToString());
                                novo_estoque.unidade = retorno[Resources.StringTable.CachedText1733()].ToString();
                                // data_entrada is parsed with the current culture; a NULL or empty
                                // value throws and drops the row through the catch.
                                novo_estoque.data_entrada = Convert.ToDateTime(retorno[Resources.StringTable.CachedText1728()].ToString());
                                novo_estoque.chave = retorno[Resources.StringTable.CachedText1751()].ToString();
                                novo_estoque.cnpj_fornecedor = retorno[Resources.StringTable.CachedText1788()].ToString();
                                novo_estoque.nome_fornecedor = retorno[Resources.StringTable.CachedText1789()].ToString();
                                novo_estoque.ie_fornecedor = retorno[Resources.StringTable.CachedText1790()].ToString();

                                lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED.Add(novo_estoque);
                            }
                            catch (Exception ex)
                            {
                                string erroMensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                System.Windows.Forms.MessageBox.Show(erroMensagem, Resources.StringTable.GetString89(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }

            // OrderBy creates a new list and assigns it to the field, so a list reference taken
            // before this call does not see the sorted rows. Rows with the same referencia_mes
            // keep their reader order.
            lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED = lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED
    .OrderBy(p => p.referencia_mes)
    .ToList();

            return lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED;
        }

        /// <summary>
        /// Inserts products keyed by cEAN. Items whose inserindo_geral equals the GetString86 value
        /// are always inserted. Any other item is inserted only when the per-item select returns
        /// zero and its cEAN is not in the set loaded before the loop.
        /// </summary>
        public void Inserir_Produto_Banco(List<produto> lista_produto)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                // Passo 1: Carregar todos os registros existentes em uma HashSet para busca rápida
                var registrosExistentes = new HashSet<string>();

                // The first column of each existing row, read as a string, fills the set that the
                // non-forced path checks.
                using (SQLiteCommand cmdSelect = new SQLiteCommand(Resources.StringTable.CachedText1791(), conn))
                using (SQLiteDataReader retorno = cmdSelect.ExecuteReader())
                {
                    while (retorno.Read())
                    {
                        registrosExistentes.Add(retorno.GetString(0));
                    }
                }

                // Passo 2: Preparar a inserção dos novos registros
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    string sql_insercao = Resources.StringTable.CachedText1792();
                    string sql_select = Resources.StringTable.CachedText1793();

                    using (SQLiteCommand cmdInsert = new SQLiteCommand(sql_insercao, conn))
                    using (SQLiteCommand cmdSelect = new SQLiteCommand(sql_select, conn))
                    {
                        // Definir parâmetros
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1794()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1706()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1707()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1702()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1708()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1709()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1705()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1795()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1796()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1797()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1798()));

                        // The select command has one parameter, with the same name as the insert's
                        // cEAN parameter, and is given its value for every item even when the
                        // forced branch does not use it.
                        cmdSelect.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1794()));

                        // Processar registros extraídes (deduplicação)
                        foreach (produto temp_produto in lista_produto)
                        {
                            try
                            {
                                cmdSelect.Parameters[Resources.StringTable.CachedText1794()].Value = temp_produto.cEAN;

                                // The forced branch skips both the select and the set lookup, so
                                // it can insert a cEAN that already exists.
                                if (temp_produto.inserindo_geral == Resources.StringTable.GetString86())
                                {
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1794()].Value = temp_produto.cEAN;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1706()].Value = temp_produto.ncm;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1707()].Value = temp_produto.cest;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1702()].Value = temp_produto.descricao;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1708()].Value = temp_produto.cfop;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1709()].Value = temp_produto.cst;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1705()].Value = temp_produto.aliquota;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1795()].Value = temp_produto.data_inicial;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1796()].Value = temp_produto.data_final;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1797()].Value = temp_produto.auditado;
                                    cmdInsert.Parameters[Resources.StringTable.CachedText1798()].Value = temp_produto.cClassTrib;

                                    cmdInsert.ExecuteNonQuery();
                                }
                                else
                                {
                                    // The select runs on the same connection as the inserts, so it
                                    // can see rows inserted earlier in this loop, while the
                                    // preloaded set holds only rows that existed before the loop.
                                    var total = cmdSelect.ExecuteScalar();

                                    // The unboxing cast needs a boxed Int64. A null or any other
                                    // type throws, which sends only this item to the catch.
                                    long num = (long)total;

                                    if (num == 0)
                                    {
                                        // Gera chave de deduplicação
                                        string chave = temp_produto.cEAN ?? Resources.StringTable.GetString16();

                                        // A null cEAN is looked up as the GetString16 fallback, so
                                        // all null-EAN items share one key.
                                        if (!registrosExistentes.Contains(chave))
                                        {
                                            // Preencher parâmetros
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1794()].Value = temp_produto.cEAN;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1706()].Value = temp_produto.ncm;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1707()].Value = temp_produto.cest;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1702()].Value = temp_produto.descricao;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1708()].Value = temp_produto.cfop;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1709()].Value = temp_produto.cst;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1705()].Value = temp_produto.aliquota;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1795()].Value = temp_produto.data_inicial;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1796()].Value = temp_produto.data_final;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1797()].Value = temp_produto.auditado;
                                            cmdInsert.Parameters[Resources.StringTable.CachedText1798()].Value = temp_produto.cClassTrib;

                                            // Executar inserção
                                            cmdInsert.ExecuteNonQuery();
                                        }
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                string erroMensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                System.Windows.Forms.MessageBox.Show(erroMensagem, Resources.StringTable.GetString89(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Loads products, either all of them or one id_sistema when the argument is positive, and
        /// removes rows with short cEAN values from the database as it reads. The shared
        /// lista_produto is cleared, refilled, sorted and returned.
        /// </summary>
        public List<produto> SelecionarProduto_Banco(long id_sistema)
        {
            lista_produto.Clear();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                string sql = Resources.StringTable.GetString16();

                if (id_sistema > 0)
                {
                    sql = Resources.StringTable.CachedText1799();
                }
                else
                {
                    sql = Resources.StringTable.CachedText1800();
                }

                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    if (id_sistema > 0)
                    {
                        // The id parameter is added only when filtering; the query used for zero
                        // or negative ids takes no parameter.
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), id_sistema);
                    }

                    List<long> lista_id_deletar = new List<long>();

                    using (SQLiteDataReader retorno = cmd.ExecuteReader())
                    {
                        while (retorno.Read())
                        {
                            try
                            {
                                produto novo_estoque = new produto();

                                novo_estoque.id_sistema = retorno[Resources.StringTable.StringAt1296()].ToString();
                                novo_estoque.cEAN = retorno[Resources.StringTable.StringAt1298()].ToString();
                                novo_estoque.ncm = retorno[Resources.StringTable.CachedText1737()].ToString();
                                novo_estoque.cest = retorno[Resources.StringTable.CachedText1738()].ToString();
                                novo_estoque.data_inicial = System.Convert.ToDateTime(retorno[Resources.StringTable.CachedText1801()].ToString());
                                novo_estoque.data_final = System.Convert.ToDateTime(retorno[Resources.StringTable.CachedText1802()].ToString());
                                novo_estoque.descricao = retorno[Resources.StringTable.CachedText1734()].ToString();
                                novo_estoque.cfop = retorno[Resources.StringTable.CachedText1739()].ToString();
                                novo_estoque.cst = retorno[Resources.StringTable.CachedText1740()].ToString();
                                novo_estoque.auditado = retorno[Resources.StringTable.StringAt1469()].ToString();
                                novo_estoque.cClassTrib = retorno[Resources.StringTable.StringAt1309()].ToString();

                                string s_aliquota = retorno[Resources.StringTable.CachedText1736()].ToString();
                                // When the aliquota text contains the GetString64 marker, the
                                // parsed number is divided by 10, so a parse result of 180 becomes
                                // 18.
                                if (s_aliquota.Contains(Resources.StringTable.GetString64()))
                                {
                                    novo_estoque.aliquota = Convert.ToDouble(retorno[Resources.StringTable.CachedText1736()].ToString()) / 10;
                                }
                                else
                                {
                                    novo_estoque.aliquota = Convert.ToDouble(retorno[Resources.StringTable.CachedText1736()].ToString());
                                }

                                // Short cEANs are flagged for deletion. Length below 8 always adds
                                // the id. Length below 9 whose first character equals
                                // CachedText1803 also adds it, so a 5-character match is added
                                // twice and deleted twice.
                                if (novo_estoque.cEAN.Length < 9)
                                {
                                    if (novo_estoque.cEAN.Length < 8)
                                    {
                                        lista_id_deletar.Add(Convert.ToInt64(novo_estoque.id_sistema));
                                    }

                                    // An empty cEAN has its id added just above, and then
                                    // Substring(0, 1) throws. The row goes to the catch and is not
                                    // returned, but its id stays in the delete list.
                                    if (novo_estoque.cEAN.Length <= 9 && novo_estoque.cEAN.Substring(0, 1) == Resources.StringTable.CachedText1803())
                                    {
                                        lista_id_deletar.Add(Convert.ToInt64(novo_estoque.id_sistema));
                                    }
                                }

                                // Flagged rows are still added to the returned list even though
                                // their database rows are deleted below.
                                lista_produto.Add(novo_estoque);
                            }
                            catch (Exception ex)
                            {
                                string erroMensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                System.Windows.Forms.MessageBox.Show(erroMensagem, Resources.StringTable.GetString89(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // The deletions run after all rows are read but while the reader is still
                        // open. Each call to Deletar_Produto_Banco opens its own separate
                        // connection.
                        foreach (long deletar in lista_id_deletar)
                        {
                            Deletar_Produto_Banco(deletar);
                        }
                    }
                }
            }

            // Sorts numerically by id_sistema, then by cEAN. Convert.ToInt64 here is outside any
            // try, so one non-numeric id_sistema makes the whole call throw.
            lista_produto = lista_produto.OrderBy(p => Convert.ToInt64(p.id_sistema))
                                        .ThenBy(p => p.cEAN)
                                        .ToList();

            return lista_produto;
        }

        /// <summary>
        /// Sets cClassTrib for each product, matched by cEAN, with one prepared update inside a
        /// single transaction.
        /// </summary>
        public void Atualizar_CClassTrib_Banco_Rapido(List<produto> lista_produto)
        {

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                using (var transaction = conn.BeginTransaction())
                {
                    string sql = Resources.StringTable.CachedText1804();

                    // This command is given the transaction explicitly and is prepared once, so
                    // each loop iteration only swaps the two parameter values.
                    using (var cmdUpdate = new SQLiteCommand(sql, conn, transaction))
                    {
                        cmdUpdate.Parameters.Add(Resources.StringTable.CachedText1798(), System.Data.DbType.String);
                        cmdUpdate.Parameters.Add(Resources.StringTable.CachedText1794(), System.Data.DbType.String);
                        cmdUpdate.Prepare();

                        // Processar peoduros carregados na lista
                        foreach (var p in lista_produto)
                        {
                            // Whitespace-only values count as blank, so these products leave the
                            // existing cClassTrib untouched.
                            if (string.IsNullOrWhiteSpace(p.cEAN) || string.IsNullOrWhiteSpace(p.cClassTrib))
                                continue; // Pular produtos sem EAN ou cClassTrib vazio

                            cmdUpdate.Parameters[Resources.StringTable.CachedText1798()].Value = p.cClassTrib;
                            cmdUpdate.Parameters[Resources.StringTable.CachedText1794()].Value = p.cEAN;

                            // There is no try here: the first failing update ends the method, and
                            // disposing the uncommitted transaction rolls back every update made
                            // before it.
                            cmdUpdate.ExecuteNonQuery();
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Deletes the product rows for one id_sistema on a fresh connection. The parameter name is
        /// the same one SelecionarProduto_Banco uses for its id filter, and that method calls this
        /// once for each flagged id.
        /// </summary>
        public void Deletar_Produto_Banco(long id_sistema)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                string sql = Resources.StringTable.CachedText1805();

                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), id_sistema);

                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }
    }
}
