/*
 * Gives the Acesso_dados class its SQLite routines for product rows, CodigoDeReceita records,
 * layout fields, totals and Excel exports. Each public method opens its own SQLiteConnection from
 * conexao_banco_de_dados and disposes it before returning, so no connection is shared between
 * calls. All SQL text and parameter names come from Resources.StringTable. The loaders clear and
 * refill instance lists (lista_CodigoDeReceita, lista_campos_layout_efd_contribuicao,
 * lista_produtos_xml_gerar_sped_banco) instead of returning data, so callers read those lists
 * after the call, and three loaders overwrite the same product list. Inserir_Produtos_xml_Banco,
 * SalvarValoresSTNoBanco and InserirTotalizador each wrap their loop in one transaction and commit
 * once after it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        /// <summary>
        /// Runs the statement held by CachedText1806 on a fresh connection with no parameters; no
        /// result is read, and any SQLiteException reaches the caller.
        /// </summary>
        public void Deletar_limpar_Produto_Banco()
        {
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                string deletarReceita = Resources.StringTable.CachedText1806();

                // Executando a instrução SQL de limpeza da tabela
                using (var cmd = new SQLiteCommand(deletarReceita, banco))
                {
                    cmd.ExecuteNonQuery();
                }
                // The using block would dispose the connection anyway, so this Close only ends it
                // slightly earlier.
                banco.Close(); // Fechar conexão
            }
        }

        /// <summary>
        /// Binds all eight arguments as named parameters of the statement from CachedText1807, with
        /// id_sistema passed as a long and every other value as a string; the statement text
        /// decides which rows and columns the values reach.
        /// </summary>
        public void Atualizar_Produto_Banco(long id_sistema, string ncm, string cest, string descricao, string cfop, string cst, string aliquota, string auditado)
        {
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();

                string query = Resources.StringTable.CachedText1807();

                using (SQLiteCommand cmd = new SQLiteCommand(query, banco))
                {
                    // Adiciona párametros para evitar SQL Injection
                    cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), id_sistema);
                    // The same name entries (CachedText1706 for ncm, 1708 for cfop, 1709 for cst,
                    // 1705 for aliquota) are reused by Atualizar_Produto_Banco2, so both
                    // statements share these placeholder names.
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1706(), ncm);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1707(), cest);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1702(), descricao);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1708(), cfop);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1709(), cst);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1705(), aliquota);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1797(), auditado);
                    cmd.ExecuteNonQuery(); // Executar o comando SQL
                }

                banco.Close(); // Fechar conexão
            }
        }

        /// <summary>
        /// Takes no input: it binds four named parameters to fixed strings from the string table
        /// and runs the statement from CachedText1808, so every call applies the same values.
        /// </summary>
        public void Atualizar_Produto_Banco2()
        {
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                string query = Resources.StringTable.CachedText1808();

                using (SQLiteCommand cmd = new SQLiteCommand(query, banco))
                {
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1706(), Resources.StringTable.CachedText1809());
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1708(), Resources.StringTable.CachedString692());
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1709(), Resources.StringTable.CachedString461());
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1705(), Resources.StringTable.CachedText1810());

                    cmd.ExecuteNonQuery();
                }
                banco.Close();
            }
        }

        /// <summary>
        /// Adds the CodigoDeReceita only when the check query reports no row for its Codigo and Uf;
        /// on a match it either updates or leaves the stored row untouched, depending on
        /// quemchamou.
        /// </summary>
        public void Inserir_CodigoDeReceita(CodigoDeReceita receita, string quemchamou)
        {
            string sqlCheck = Resources.StringTable.CachedText1811();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();

                // Verifica se já existe um item com o mesmo código e UF
                using (var cmdCheck = new SQLiteCommand(sqlCheck, banco))
                {
                    cmdCheck.Parameters.AddWithValue(Resources.StringTable.CachedText1762(), receita.Codigo);
                    cmdCheck.Parameters.AddWithValue(Resources.StringTable.StringAt1607(), receita.Uf);
                    // ExecuteScalar returns object, and the unboxing cast succeeds only when that
                    // object is a 64-bit integer, which is what SQLite yields for an integer
                    // result; a null or differently typed scalar throws here.
                    long count = (long)cmdCheck.ExecuteScalar();

                    // When quemchamou equals the GetString271 entry, an existing match is skipped
                    // silently; any other value, including null, takes the update path.
                    if (count > 0)
                    {
                        // Se o item já existir, chama o método de atualizar
                        if (quemchamou != Resources.StringTable.GetString271())
                        {
                            // Atualizar_CodigoDeReceita opens a second connection while this one
                            // is still open, and it also binds receita.id_sistema, which the check
                            // here neither reads nor sets, so the caller's object must already
                            // carry it.
                            Atualizar_CodigoDeReceita(receita);
                        }
                        // Returning inside the using blocks still disposes the command and the
                        // connection, and the insert below is never reached for an existing match.
                        return; // Sai do método, não precisa continuar a execução
                    }
                }

                // Se o item não existir, insere o novo item
                string sqlInsert = Resources.StringTable.CachedText1812();
                // Binds only Codigo, Descricao, Vencimento and Uf; id_sistema is not passed, so
                // any id for the new row comes from the statement or the table.
                using (var cmdInsert = new SQLiteCommand(sqlInsert, banco))
                {
                    cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1762(), receita.Codigo);
                    cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1702(), receita.Descricao);
                    cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1813(), receita.Vencimento);
                    cmdInsert.Parameters.AddWithValue(Resources.StringTable.StringAt1607(), receita.Uf);
                    cmdInsert.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Refills lista_CodigoDeReceita from the query in CachedText1814 and returns nothing;
        /// callers read the list afterwards. If reading throws partway, the list keeps the rows
        /// added before the failure.
        /// </summary>
        public void ListarTodos_codigo_receita()
        {
            lista_CodigoDeReceita.Clear(); // Limpa a lista antes de carregar os novos dados
            List<CodigoDeReceita> itens = new List<CodigoDeReceita>();

            string sql = Resources.StringTable.CachedText1814();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                using (var cmd = new SQLiteCommand(sql, banco))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        // id_sistema goes through Convert.ToInt32, which throws on a DBNull id or
                        // a value outside the int range; the text columns use ToString, so a NULL
                        // there becomes an empty string rather than null.
                        while (reader.Read())
                        {
                            // Criando a lista
                            this.lista_CodigoDeReceita.Add(new CodigoDeReceita
                            {
                                id_sistema = Convert.ToInt32(reader[Resources.StringTable.StringAt1296()]),
                                Codigo = reader[Resources.StringTable.CachedText1815()].ToString(),
                                Descricao = reader[Resources.StringTable.CachedText1734()].ToString(),
                                Vencimento = reader[Resources.StringTable.CachedText1816()].ToString(),
                                Uf = reader[Resources.StringTable.StringAt1624()].ToString()
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds all five fields of receita, including id_sistema, to the statement from
        /// CachedText1817; Inserir_CodigoDeReceita also calls this when a matching Codigo and Uf
        /// already exist.
        /// </summary>
        public void Atualizar_CodigoDeReceita(CodigoDeReceita receita)
        {
            string sql = Resources.StringTable.CachedText1817();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                using (var cmd = new SQLiteCommand(sql, banco))
                {
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1762(), receita.Codigo);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1702(), receita.Descricao);
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1813(), receita.Vencimento);
                    cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1607(), receita.Uf);
                    cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), receita.id_sistema);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Receives the id as a string, unlike Atualizar_CodigoDeReceita, which binds the numeric
        /// id_sistema of the object, and runs the statement from CachedText1818 once.
        /// </summary>
        public void Deletar_CodigoDeReceita(string id_sistema)
        {
            string sql = Resources.StringTable.CachedText1818();
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                using (var cmd = new SQLiteCommand(sql, banco))
                {
                    cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), id_sistema);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs the statement from CachedText1819 and swallows any SQLiteException, so the caller
        /// gets no signal of that failure; exceptions of other types still propagate.
        /// </summary>
        public void compactarbanco()
        {
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                try
                {
                    string sql = Resources.StringTable.CachedText1819();
                    using (var cmd = new SQLiteCommand(sql, banco))
                    {
                        cmd.ExecuteNonQuery();
                        // Closing here ends the connection before the command is disposed; the
                        // outer using then disposes the already closed connection.
                        banco.Close();
                    }
                }
                catch (SQLiteException)
                {
                }
            }
        }

        /// <summary>
        /// Opens a separate connection for each item and runs the statement from CachedText1820
        /// with its registro and campos. Items are written independently: a SQLiteException on one
        /// item is swallowed and the loop continues with the next. An empty list opens no
        /// connection, and a null list throws at the foreach.
        /// </summary>
        public void InserirOuAtualizarCampo_layout_efd_contribuicao(List<campos_layout_efd_contribuicao> lista)
        {
            foreach (campos_layout_efd_contribuicao s in lista)
            {
                using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
                {
                    banco.Open();
                    try
                    {
                        string sql = Resources.StringTable.CachedText1820();

                        using (var cmd = new SQLiteCommand(sql, banco))
                        {
                            cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1821(), s.registro);
                            cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1822(), s.campos);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SQLiteException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Refills lista_campos_layout_efd_contribuicao with registro and campos from each row; the
        /// ToString calls turn NULL columns into empty strings.
        /// </summary>
        public void ListarCamposLayoutEfdContribuicao()
        {
            lista_campos_layout_efd_contribuicao.Clear(); // Limpa a lista antes de carregar os novos dados

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                string sql = Resources.StringTable.CachedText1823();

                using (var cmd = new SQLiteCommand(sql, banco))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            campos_layout_efd_contribuicao campo_layout = new campos_layout_efd_contribuicao
                            {
                                registro = reader[Resources.StringTable.CachedText1824()].ToString(),
                                campos = reader[Resources.StringTable.CachedText1825()].ToString()
                            };
                            this.lista_campos_layout_efd_contribuicao.Add(campo_layout);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes every product item with one reused command inside a single transaction. The 17
        /// parameters are created once with names only, and each iteration overwrites their values,
        /// so Add and the indexer below must use the same string-table entries. A failure on one
        /// item shows a message box and the loop goes on, so the commit keeps every item that
        /// succeeded. An exception outside the loop leaves the transaction uncommitted, and it is
        /// rolled back when disposed.
        /// </summary>
        public void Inserir_Produtos_xml_Banco(List<produtos_xml_gerar_sped> lista_produtos_xml_gerar_sped)
        {
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();

                // Iniciar uma transação para melhorar performance em grandes volumes
                using (var transaction = banco.BeginTransaction())
                {
                    string sql = Resources.StringTable.CachedText1826();

                    using (var cmd = new SQLiteCommand(sql, banco))
                    {
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1720()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1697()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1827()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1794()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1828()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1829()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1830()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1831()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1832()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1833()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1834()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1835()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1836()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1837()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1838()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1839()));
                        cmd.Parameters.Add(new SQLiteParameter(Resources.StringTable.CachedText1840()));

                        // Example: with three items where the second throws, the first and third
                        // are executed, one error box appears, and the commit keeps the writes of
                        // those two items.
                        foreach (var item in lista_produtos_xml_gerar_sped)
                        {
                            try
                            {
                                // Every value is reassigned before each execution, so a null field
                                // on an item is sent as null instead of keeping the previous
                                // item's value.
                                cmd.Parameters[Resources.StringTable.CachedText1720()].Value = item.chave;
                                cmd.Parameters[Resources.StringTable.CachedText1697()].Value = item.nItem;
                                cmd.Parameters[Resources.StringTable.CachedText1827()].Value = item.cProd;
                                cmd.Parameters[Resources.StringTable.CachedText1794()].Value = item.cEAN;
                                cmd.Parameters[Resources.StringTable.CachedText1828()].Value = item.xProd;
                                cmd.Parameters[Resources.StringTable.CachedText1829()].Value = item.NCM;
                                cmd.Parameters[Resources.StringTable.CachedText1830()].Value = item.CEST;
                                cmd.Parameters[Resources.StringTable.CachedText1831()].Value = item.CFOP;
                                cmd.Parameters[Resources.StringTable.CachedText1832()].Value = item.uCom;
                                cmd.Parameters[Resources.StringTable.CachedText1833()].Value = item.qCom;
                                cmd.Parameters[Resources.StringTable.CachedText1834()].Value = item.vUnCom;
                                cmd.Parameters[Resources.StringTable.CachedText1835()].Value = item.vProd;
                                cmd.Parameters[Resources.StringTable.CachedText1836()].Value = item.uTrib;
                                cmd.Parameters[Resources.StringTable.CachedText1837()].Value = item.qTrib;
                                cmd.Parameters[Resources.StringTable.CachedText1838()].Value = item.vUnTrib;
                                cmd.Parameters[Resources.StringTable.CachedText1839()].Value = item.modelo;
                                cmd.Parameters[Resources.StringTable.CachedText1840()].Value = item.dataEmissao;

                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                string erro = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
                                // MessageBox.Show blocks until the user closes it, so a batch with
                                // many failing items pauses at each one while the transaction
                                // stays open.
                                MessageBox.Show(erro, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Commit runs only after every item has been tried, so other connections
                        // see none of these writes until the whole loop ends.
                        transaction.Commit(); // Confirma a transação
                    }
                }

                banco.Close();
            }
        }

        public void CarregarProdutosDoBanco(string cProd)
        {
            // The shared list is cleared before reading. Any exception propagates to the caller,
            // leaving the list with whatever rows were read before the failure.
            lista_produtos_xml_gerar_sped_banco.Clear();

            // The statement from CachedText1841 takes cProd as its only parameter; each row
            // becomes a produtos_xml_gerar_sped_banco holding id_sistema, cProd, qCom, vProd and,
            // when it parses, dataEmissao.
            string sql = Resources.StringTable.CachedText1841();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                try
                {
                    banco.Open();
                    using (var cmd = new SQLiteCommand(sql, banco))
                    {
                        cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1827(), cProd);

                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                produtos_xml_gerar_sped_banco p = new produtos_xml_gerar_sped_banco();

                                // Tratamento específico para Id_sistema
                                int idSistema = reader.GetInt32(reader.GetOrdinal(Resources.StringTable.StringAt1296()));
                                // The id is read with GetInt32, without the DBNull check used for
                                // the other fields, and is then kept as text;
                                // SalvarValoresSTNoBanco later binds that text back as the id
                                // parameter.
                                p.id_sistema = idSistema.ToString();

                                // Tratamento dos campos string
                                p.cProd = GetColumnValue<string>(reader, Resources.StringTable.CachedText1842());
                                p.qCom = GetColumnValue<string>(reader, Resources.StringTable.CachedText1843());
                                p.vProd = GetColumnValue<string>(reader, Resources.StringTable.CachedText1844());

                                // Tratamento para o campo DataEmissao que está como TEXT
                                string dataTexto = GetColumnValue<string>(reader, Resources.StringTable.CachedText1845());
                                // An empty or NULL date column skips parsing. When TryParse fails
                                // under the culture named by GetString292, dataEmissao keeps
                                // whatever value the new object gave it, and no exception is
                                // raised.
                                if (!string.IsNullOrEmpty(dataTexto))
                                {
                                    // Tentar converter para DateTime
                                    DateTime dataConvertida;
                                    if (DateTime.TryParse(dataTexto, CultureInfo.GetCultureInfo(Resources.StringTable.GetString292()),
                                                         DateTimeStyles.None, out dataConvertida))
                                    {
                                        p.dataEmissao = dataConvertida;
                                    }
                                }

                                this.lista_produtos_xml_gerar_sped_banco.Add(p);
                            }
                        }
                    }
                }
                catch (SQLiteException)
                {
                    throw;
                }
            }
        }

        // Método auxiliar para obter o valor ou um valor padrão em caso de DBNull
        private T GetColumnValue<T>(SQLiteDataReader reader, string columnName)
        {
            int ordinal = reader.GetOrdinal(columnName);

            // For a NULL column default(T) is returned, which is null for string and 0 for numeric
            // types, so callers of GetColumnValue<string> must allow null.
            if (reader.IsDBNull(ordinal))
            {
                return default(T);
            }

            if (typeof(T) == typeof(string))
            {
                // The double cast through object is needed because a string cannot be converted to
                // an open T directly; at run time T is string here, so the cast always succeeds.
                return (T)(object)reader.GetString(ordinal);
            }
            else
            {
                // Other types go through Convert.ChangeType on the raw value: an integer column
                // read as GetColumnValue<int> arrives as a long 42 and comes back as int 42, while
                // a value that cannot convert, or does not fit, throws.
                return (T)Convert.ChangeType(reader.GetValue(ordinal), typeof(T));
            }
        }

        /// <summary>
        /// Método para salvar os valores de valor_st no banco de dados
        /// </summary>
        /// <param name="listaAtualizada">Lista com os valores de valor_st e id_sistema</param>
        public void SalvarValoresSTNoBanco(List<produtos_xml_gerar_sped_banco> listaAtualizada)
        {
            // Unlike Inserir_Produtos_xml_Banco, the command is given the transaction explicitly,
            // and there is no per-item catch: any failure leaves the loop, the transaction is
            // disposed without Commit, and every update in this call is rolled back.
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();

                // Usar transação para melhorar a performance em lote
                using (var transaction = banco.BeginTransaction())
                {
                    string sql = Resources.StringTable.CachedText1846();

                    using (var cmd = new SQLiteCommand(sql, banco, transaction))
                    {
                        foreach (var item in listaAtualizada)
                        {
                            // Limpar os parâmetros antes de adicionar novos valores
                            cmd.Parameters.Clear();

                            // Both values are bound as the strings held on the item; for an item
                            // whose id_sistema is "15", the statement receives the text 15 as its
                            // id parameter.
                            cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1847(), item.valor_st);
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt1570(), item.id_sistema);

                            cmd.ExecuteNonQuery();
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Same shape as CarregarProdutosDoBanco, but uses the statement from CachedText1848, binds
        /// cProd under the CachedText1840 parameter name and reads no date; it overwrites the same
        /// shared list.
        /// </summary>
        public void CarregarProdutosDoBanco_base_reduzida(string cProd)
        {
            lista_produtos_xml_gerar_sped_banco.Clear();

            string sql = Resources.StringTable.CachedText1848();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                try
                {
                    banco.Open();
                    using (var cmd = new SQLiteCommand(sql, banco))
                    {
                        cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1840(), cProd);

                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                produtos_xml_gerar_sped_banco p = new produtos_xml_gerar_sped_banco();

                                // Tratamento específico para Id_sistema
                                int idSistema = reader.GetInt32(reader.GetOrdinal(Resources.StringTable.StringAt1296()));
                                p.id_sistema = idSistema.ToString();

                                // Tratamento dos campos string
                                p.cProd = GetColumnValue<string>(reader, Resources.StringTable.CachedText1842());
                                p.qCom = GetColumnValue<string>(reader, Resources.StringTable.CachedText1843());
                                p.vProd = GetColumnValue<string>(reader, Resources.StringTable.CachedText1844());

                                this.lista_produtos_xml_gerar_sped_banco.Add(p);
                            }
                        }
                    }
                }
                catch (SQLiteException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds an Excel workbook in memory from every row of the statement in CachedText1850 and
        /// writes it to local followed by the file name from CachedText1849; local is concatenated
        /// as given. File.WriteAllBytes replaces any existing file at that path.
        /// </summary>
        public void ExportarTabelaParaExcel(string local)
        {
            //converter a tabela produtos em excel e exportar para o diretorio informado
            string local_planilha = local + Resources.StringTable.CachedText1849();



            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                string sql = Resources.StringTable.CachedText1850();

                using (var cmd = new SQLiteCommand(sql, banco))
                using (var reader = cmd.ExecuteReader())
                using (var package = new ExcelPackage())
                {
                    // Adicionar uma planilha ao excel
                    var worksheet = package.Workbook.Worksheets.Add(Resources.StringTable.CachedText1851());
                    // The header comes from the result set's column names, so its width follows
                    // the SQL text; row 1 holds bold headers and data starts at row 2, because
                    // sheet cells are one-based while reader columns are zero-based.
                    var columnCount = reader.FieldCount;

                    // Escreve o cabeçalho
                    for (int col = 0; col < columnCount; col++)
                    {
                        worksheet.Cells[1, col + 1].Value = reader.GetName(col);
                        worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                    }

                    // Escreve os dados
                    int row = 2;
                    while (reader.Read())
                    {
                        for (int col = 0; col < columnCount; col++)
                        {
                            // Zero-based reader columns 13 and 19 (sheet columns N and T) keep
                            // their raw value, so Excel receives numbers or other types there;
                            // every other column is written as text, with NULL turned into an
                            // empty string. With fewer than 14 columns this condition never
                            // matches.
                            if (col == 13 || col == 19)
                            {
                                worksheet.Cells[row, col + 1].Value = reader[col];
                            }
                            else
                            {
                                worksheet.Cells[row, col + 1].Value = reader[col].ToString();
                            }
                        }
                        row++;
                    }

                    // Ajustar colunas automaticamente
                    worksheet.Cells.AutoFitColumns();

                    // Salvar o arquivo Excel
                    File.WriteAllBytes(local_planilha, package.GetAsByteArray());
                }
            }
        }

        /// <summary>
        /// Same export as ExportarTabelaParaExcel but for the statement in CachedText1853 and the
        /// file name from CachedText1852, and every cell gets the raw reader value with no
        /// conversion to text in any column.
        /// </summary>
        public void ExportarConsolidado(string local)
        {
            //converter a tabela produtos em excel e exportar para o diretorio informado
            string local_planilha = local + Resources.StringTable.CachedText1852();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();
                string sql = Resources.StringTable.CachedText1853();

                using (var cmd = new SQLiteCommand(sql, banco))
                using (var reader = cmd.ExecuteReader())
                using (var package = new ExcelPackage())
                {
                    // Adicionar uma planilha ao excel
                    var worksheet = package.Workbook.Worksheets.Add(Resources.StringTable.CachedText1854());
                    var columnCount = reader.FieldCount;

                    // Escreve o cabeçalho
                    for (int col = 0; col < columnCount; col++)
                    {
                        worksheet.Cells[1, col + 1].Value = reader.GetName(col);
                        worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                    }

                    // Escreve os dados
                    int row = 2;
                    while (reader.Read())
                    {
                        for (int col = 0; col < columnCount; col++)
                        {
                            worksheet.Cells[row, col + 1].Value = reader[col];
                        }
                        row++;
                    }

                    // Ajustar colunas automaticamente
                    worksheet.Cells.AutoFitColumns();

                    // Salvar o arquivo Excel
                    File.WriteAllBytes(local_planilha, package.GetAsByteArray());
                }
            }

        }

        /// <summary>
        /// Refills lista_produtos_xml_gerar_sped_banco from the statement in CachedText1855 with
        /// mesAno as its single parameter; rows carry chave, cProd, valor_st, CFOP, xProd, NCM and
        /// the parsed date, while id_sistema stays unset.
        /// </summary>
        public void CarregarProdutosDoBanco_tbl_produtos(string mesAno)
        {
            lista_produtos_xml_gerar_sped_banco.Clear();

            string sql = Resources.StringTable.CachedText1855();

            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                // This loader has no catch block; a failure propagates the same way as in the
                // other two and leaves the list partly filled.
                banco.Open();
                using (var cmd = new SQLiteCommand(sql, banco))
                {
                    cmd.Parameters.AddWithValue(Resources.StringTable.CachedText1856(), mesAno);

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            produtos_xml_gerar_sped_banco p = new produtos_xml_gerar_sped_banco();

                            // Tratamento dos campos string
                            p.chave = GetColumnValue<string>(reader, Resources.StringTable.CachedText1751());
                            p.cProd = GetColumnValue<string>(reader, Resources.StringTable.CachedText1842());
                            p.valor_st = GetColumnValue<string>(reader, Resources.StringTable.StringAt1473());
                            p.CFOP = GetColumnValue<string>(reader, Resources.StringTable.CachedString922());
                            p.xProd = GetColumnValue<string>(reader, Resources.StringTable.CachedText1857());
                            p.NCM = GetColumnValue<string>(reader, Resources.StringTable.StringAt1299());

                            string dataTexto = GetColumnValue<string>(reader, Resources.StringTable.CachedText1845());
                            // No empty check is needed here: TryParse returns false for null or
                            // empty text, so such rows keep dataEmissao unset, the same result the
                            // explicit check gives in CarregarProdutosDoBanco.
                            if (DateTime.TryParse(dataTexto, CultureInfo.GetCultureInfo(Resources.StringTable.GetString292()),
                                                 DateTimeStyles.None, out var dataConvertida))
                            {
                                p.dataEmissao = dataConvertida;
                            }

                            this.lista_produtos_xml_gerar_sped_banco.Add(p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the stored totals with lista in one transaction: the statement from
        /// CachedText1858 runs first, then one insert per item, then a single commit. If any insert
        /// throws, the transaction is disposed uncommitted, so neither the first statement nor any
        /// insert of this call takes effect. An empty list commits the first statement alone.
        /// </summary>
        public void InserirTotalizador(List<Personalização.FrmConsulta_Unico.totalizador_movimento> lista)
        {
            using (var banco = new SQLiteConnection(this.conexao_banco_de_dados))
            {
                banco.Open();

                using (var transaction = banco.BeginTransaction())
                {
                    // Both commands receive the same transaction object, which is what ties the
                    // first statement and the inserts into one unit.
                    using (var cmdDelete = new SQLiteCommand(Resources.StringTable.CachedText1858(), banco, transaction))
                    {
                        cmdDelete.ExecuteNonQuery();
                    }

                    string sqlInsert = Resources.StringTable.CachedText1859();
                    using (var cmdInsert = new SQLiteCommand(sqlInsert, banco, transaction))
                    {
                        foreach (var i in lista)
                        {
                            // Clearing and re-adding the 14 parameters for each item keeps the
                            // command's parameter set equal to the current item's values.
                            cmdInsert.Parameters.Clear();
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1762(), i.codigo);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.StringAt1561(), i.cnpj);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1694(), i.Razao);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1860(), i.funcionario);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1861(), i.notas_entrada);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1862(), i.notas_saida);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1863(), i.notas_saida_nfce);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1864(), i.notas_prestado);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1865(), i.notas_tomado);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1866(), i.faturamento);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1867(), i.faturamento_reducao);
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1868(), i.faturamento_servico);
                            // competencia is turned into text with the format string from
                            // CachedText1870 before binding, while competencia2 is bound as its
                            // own type under a separate name.
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1869(), i.competencia.ToString(Resources.StringTable.CachedText1870()));
                            cmdInsert.Parameters.AddWithValue(Resources.StringTable.CachedText1871(), i.competencia2);
                            cmdInsert.ExecuteNonQuery();
                        }
                    }

                    transaction.Commit();
                }
            }
        }

    }
}
