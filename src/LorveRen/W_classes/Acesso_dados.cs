/*
 * Creates and extends the local SQLite schema, stores company records, and provides a reversible
 * string cipher. CriarTabelaSQlite runs a fixed sequence of table statements on one connection. It
 * then calls ModificarTabelaSQlite to add missing columns and Criar_tabela_a_partir_da_classe to
 * build a table from a class by reflection, so one call both creates missing tables and adds
 * missing columns to existing ones. Every method that talks to the database opens its own
 * connection from the shared conexao_banco_de_dados field, except CriarTabelaAPartirDaClasse,
 * which uses the connection it is given. The cipher methods read the shared encryptionEnabled flag
 * to decide whether to change the text at all. All SQL text and parameter names come from
 * Resources.StringTable, so statements and placeholders must stay in step with those entries.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorveRen.W_classes
{

    public partial class Acesso_dados

    {
        // ---------------------- Banco SQLITE ------------------------
        public void CriarTabelaSQlite()
        {
            // Builds the schema in a fixed order: first the table statements on this connection,
            // then, after the connection is disposed, column additions and the reflected table,
            // each on fresh connections. Each statement has its own try, so one failing statement
            // does not stop the rest. SQLiteException is discarded except in the Guarapuava and
            // Osasco blocks, which show a message box. Other exception types are not caught and
            // leave the method before the follow-up calls run.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                // This one connection serves every table statement below; the finally after the
                // Osasco block closes it, so any block added after that one would run on a closed
                // connection.
                conn.Open();

                #region Cria tabelas se não existirem
                // The same local holds the text for both the company table and the batch XML table
                // statements; only its value changes between the two blocks.
                string createtableEmpresa;

                // Tabela empresa
                try
                {
                    // The resource text runs as-is through ExecuteNonQuery; a SQLiteException for
                    // any reason is dropped and the next block still runs.
                    createtableEmpresa = Resources.StringTable.StringAt1412();

                    using (SQLiteCommand command = new SQLiteCommand(createtableEmpresa, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                // tabela para todos os arquivos xml em lote
                try
                {
                    createtableEmpresa = Resources.StringTable.StringAt1413();

                    using (SQLiteCommand command = new SQLiteCommand(createtableEmpresa, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region criar coluna seguimento caso não exista nas empresas

                // tabela empresa agora terá seguimento
                bool coluna_seguimento = false;
                try
                {
                    // The rows this query returns are scanned for one whose StringAt1415 field
                    // equals StringAt1416. The == comparison is case-sensitive, unlike the
                    // case-insensitive checks in ModificarTabelaSQlite.
                    string query_empresa = Resources.StringTable.StringAt1414();

                    using (SQLiteCommand command = new SQLiteCommand(query_empresa, conn))
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The scan stops at the first match; if the query yields zero
                                // rows, the flag stays false.
                                if (reader[Resources.StringTable.StringAt1415()].ToString() == Resources.StringTable.StringAt1416())
                                {
                                    coluna_seguimento = true;
                                    break;
                                }
                            }
                        }
                    }

                    // The second statement runs only when no row matched, so repeated calls do not
                    // run it again once the check succeeds. An exception from either query
                    // silently skips the rest of this block.
                    if (!coluna_seguimento)
                    {
                        string coluna_seguimento_nova = Resources.StringTable.StringAt1417();

                        using (SQLiteCommand command_alter = new SQLiteCommand(coluna_seguimento_nova, conn))
                        {
                            command_alter.ExecuteNonQuery();
                        }
                    }
                }
                catch (SQLiteException) { }



                #endregion

                #region Criando tabela para regras NFE

                // Adding a rule table means adding another block shaped like this one. Because its
                // SQLiteException is dropped, a bad statement only shows up later as the table
                // being absent.
                try
                {
                    string createtableRegraNFE = Resources.StringTable.StringAt1418();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFE, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFCE

                try
                {
                    string createtableRegraNFCE = Resources.StringTable.StringAt1419();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFCE, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras CTE

                try
                {
                    string createtableRegraCTE = Resources.StringTable.StringAt1420();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraCTE, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras MDFE

                try
                {
                    string createtableRegraMDFE = Resources.StringTable.StringAt1421();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraMDFE, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE PARANAVAI

                try
                {
                    string createtableRegraNFSE_PARANAVAI = Resources.StringTable.StringAt1422();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_PARANAVAI, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE ULTRAES

                try
                {
                    string createtableRegraNFSE_ULTRAES = Resources.StringTable.StringAt1423();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_ULTRAES, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE Jandaia do Sul

                try
                {
                    string createtableRegraNFSE_JANDAIA_DO_SUL = Resources.StringTable.StringAt1424();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_JANDAIA_DO_SUL, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE GUARAPUAVA

                // Two statements share one try: if the first throws, the second is skipped. Here
                // the error is shown to the user instead of being discarded.
                try
                {
                    string createtableRegraNFSE_GUARAPUAVA = Resources.StringTable.StringAt1425();

                    string insert_rule_type_governa = Resources.StringTable.StringAt1426();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_GUARAPUAVA, conn))
                    {
                        command.ExecuteNonQuery();
                    }

                    // The second statement runs on every call of CriarTabelaSQlite, straight after
                    // the first. A SQLiteException from it also reaches the message box below.
                    using (SQLiteCommand command = new SQLiteCommand(insert_rule_type_governa, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException ex)
                {
                    // The message is the StringAt1427 prefix followed by the SQLite error text,
                    // with GetString89 as the caption; afterwards the method carries on with the
                    // next block.
                    MessageBox.Show(Resources.StringTable.StringAt1427() + ex.Message, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                #endregion

                #region Criando tabela para regras NFSE GENERICA

                try
                {
                    string createtableRegraNFSE_GENERICA = Resources.StringTable.StringAt1428();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_GENERICA, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE ESPIGAO ALTO

                try
                {
                    string createtableRegraNFS_ESPIGAOALTO = Resources.StringTable.StringAt1429();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFS_ESPIGAOALTO, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE GRAVATAI

                try
                {
                    string createtableRegraNFSE_GRAVATAI = Resources.StringTable.StringAt1430();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_GRAVATAI, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE DIAMANTE DO NORTE

                try
                {
                    string createtableRegraNFSE_DIAMANTEDONORTE = Resources.StringTable.StringAt1431();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_DIAMANTEDONORTE, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE GOVERNA

                try
                {
                    string createtableRegraNFSE_GOVERNA = Resources.StringTable.StringAt1432();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_GOVERNA, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE PRUDENTOPOLIS

                try
                {
                    string createtableRegraNFSE_PRUDENTOPOLIS = Resources.StringTable.StringAt1433();

                    using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_PRUDENTOPOLIS, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SQLiteException) { }

                #endregion

                #region Criando tabela para regras NFSE OSASCO

                // The outer try exists for its finally, which closes the connection after the last
                // statement whatever happens inside. The inner catch reports a SQLiteException in
                // a message box rather than hiding it.
                try
                {
                    try
                    {
                        string createtableRegraNFSE_OSASCO = Resources.StringTable.StringAt1434();

                        using (SQLiteCommand command = new SQLiteCommand(createtableRegraNFSE_OSASCO, conn))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                    catch (SQLiteException ex)
                    {
                        MessageBox.Show(Resources.StringTable.StringAt1427() + ex.Message, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    conn.Close();
                }

                #endregion
            }

            // This runs only after every table statement and after the connection above is
            // disposed. Any SQLiteException it throws is not caught here, so
            // Criar_tabela_a_partir_da_classe would then be skipped.
            ModificarTabelaSQlite();

            // This is the last step: it creates the table derived from RelatorioST's public
            // properties.
            Criar_tabela_a_partir_da_classe();
        }

        /// <summary>
        /// Adds missing columns in six independent blocks, each on its own connection; the last
        /// four act only if a check query returns a row. For every (name, type) pair a listing
        /// query is run and its rows are scanned, comparing the StringAt1415 field with the name
        /// while ignoring case. If nothing matches, a statement made of a block-specific prefix,
        /// the name, the GetString70 separator and the type is executed. No exception is caught, so
        /// a failure skips every later block.
        /// </summary>
        public void ModificarTabelaSQlite()
        {
            #region novas colunas na tabela de regras NFE

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                // Verificar se a coluna existe
                var colunasParaVerificar = new List<(string NomeColuna, string TipoColuna)>
                {
                    (Resources.StringTable.StringAt1435(), Resources.StringTable.StringAt1436()),
                    (Resources.StringTable.StringAt1437(), Resources.StringTable.StringAt1436()),
                    (Resources.StringTable.StringAt1438(), Resources.StringTable.StringAt1436()),
                    (Resources.StringTable.StringAt1439(), Resources.StringTable.StringAt1436()),
                    (Resources.StringTable.StringAt1440(), Resources.StringTable.StringAt1436()),
                    (Resources.StringTable.StringAt1441(), Resources.StringTable.StringAt1442()),
                    (Resources.StringTable.StringAt1443(), Resources.StringTable.StringAt1436()),
                    (Resources.StringTable.StringAt1444(), Resources.StringTable.StringAt1436()),
                };

                // Example: with eight pairs of which six already exist, six scans end early on a
                // match and two statements run. Calling the method again finds all eight and runs
                // none.
                foreach (var (colunaAlvo, tipoColuna) in colunasParaVerificar)
                {
                    bool existeColuna = false;
                    // The listing query runs again for every pair rather than once, so each scan
                    // sees the schema as it stands at that moment on this connection.
                    using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1445(), conn))
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (reader[Resources.StringTable.StringAt1415()].ToString().Equals(colunaAlvo, System.StringComparison.OrdinalIgnoreCase))
                                {
                                    existeColuna = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Se a coluna não existir, adicioná-la
                    if (!existeColuna)
                    {
                        // The name and type are joined into the statement as text, not bound as
                        // parameters, so the resource values must be valid SQL as written. The
                        // listing query and this prefix are separate entries, so the scan only
                        // prevents duplicates if both address the same table.
                        string queryAdicionarColuna = Resources.StringTable.StringAt1446() + colunaAlvo + Resources.StringTable.GetString70() + tipoColuna;
                        using (SQLiteCommand commandAlterTable = new SQLiteCommand(queryAdicionarColuna, conn))
                        {
                            commandAlterTable.ExecuteNonQuery();
                        }
                    }
                }
                conn.Close();
            }

            #endregion

            #region Modificação no nome da regra na tabela de regras

            // This block follows the same pattern for a single pair, with its own listing query
            // (StringAt1449) and prefix (StringAt1450).
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                // Verificar se a coluna existe
                var colunasParaVerificar = new List<(string NomeColuna, string TipoColuna)>
                {
                    (Resources.StringTable.StringAt1447(), Resources.StringTable.StringAt1448()),
                };

                foreach (var (colunaAlvo, tipoColuna) in colunasParaVerificar)
                {
                    bool existeColuna = false;
                    using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1449(), conn))
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (reader[Resources.StringTable.StringAt1415()].ToString().Equals(colunaAlvo, System.StringComparison.OrdinalIgnoreCase))
                                {
                                    existeColuna = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Se a coluna não existir, adicioná-la
                    if (!existeColuna)
                    {
                        string queryAdicionarColuna = Resources.StringTable.StringAt1450() + colunaAlvo + Resources.StringTable.GetString70() + tipoColuna;
                        using (SQLiteCommand commandAlterTable = new SQLiteCommand(queryAdicionarColuna, conn))
                        {
                            commandAlterTable.ExecuteNonQuery();
                        }
                    }
                }
                conn.Close();
            }

            #endregion

            #region Modificar os nomes na tabela de RULES NFCE

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                bool valoresEncontrados = false;

                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows. The column checks therefore run only if this query yields at least one
                // row; a row whose first value is SQL NULL comes back as DBNull and still counts
                // as found.
                using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1451(), conn))
                {
                    object result = command.ExecuteScalar();
                    valoresEncontrados = result != null;
                }

                // When the check finds nothing, this block changes nothing and its listed columns
                // stay as they are.
                if (valoresEncontrados)
                {
                    var colunasParaVerificar = new List<(string NomeColuna, string TipoColuna)>
                    {
                        (Resources.StringTable.StringAt1452(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1435(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1453(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1454(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1455(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1456(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1457(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1458(),Resources.StringTable.StringAt1436())
                    };

                    foreach (var (colunaAlvo, tipoColuna) in colunasParaVerificar)
                    {
                        bool existeColuna = false;
                        using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1459(), conn))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (reader[Resources.StringTable.StringAt1415()].ToString().Equals(colunaAlvo, System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        existeColuna = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Se a coluna não existir, adicioná-la
                        if (!existeColuna)
                        {
                            // This prefix and the listing query at StringAt1459 must refer to the
                            // same table for the existence check to match what gets added.
                            string queryAdicionarColuna = Resources.StringTable.StringAt1460() + colunaAlvo + Resources.StringTable.GetString70() + tipoColuna;
                            using (SQLiteCommand commandAlterTable = new SQLiteCommand(queryAdicionarColuna, conn))
                            {
                                commandAlterTable.ExecuteNonQuery();
                            }
                        }
                    }

                }

                conn.Close();
            }

            #endregion

            #region Modificar os nomes na tabela de RULES NFSE PARANAVAI

            // This block uses the same gated pattern with its own check query, four pairs, listing
            // query and prefix.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                bool valoresEncontrados = false;

                using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1461(), conn))
                {
                    object result = command.ExecuteScalar();
                    valoresEncontrados = result != null;
                }

                if (valoresEncontrados)
                {
                    var colunasParaVerificar = new List<(string NomeColuna, string TipoColuna)>
                    {
                        (Resources.StringTable.StringAt1462(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1463(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1464(),Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1465(),Resources.StringTable.StringAt1436())
                    };

                    foreach (var (colunaAlvo, tipoColuna) in colunasParaVerificar)
                    {
                        bool existeColuna = false;
                        using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1466(), conn))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (reader[Resources.StringTable.StringAt1415()].ToString().Equals(colunaAlvo, System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        existeColuna = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Se a coluna não existir, adicioná-la
                        if (!existeColuna)
                        {
                            string queryAdicionarColuna = Resources.StringTable.StringAt1467() + colunaAlvo + Resources.StringTable.GetString70() + tipoColuna;
                            using (SQLiteCommand commandAlterTable = new SQLiteCommand(queryAdicionarColuna, conn))
                            {
                                commandAlterTable.ExecuteNonQuery();
                            }
                        }
                    }

                }

                conn.Close();
            }

            #endregion

            #region Modificar os nomes na tabela de RULES NFSE ESPIGAO ALTO

            // Two pairs here; the second name comes from StringAt1309, an entry outside the
            // numbering run the rest of this method uses.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                bool valoresEncontrados = false;

                using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1468(), conn))
                {
                    object result = command.ExecuteScalar();
                    valoresEncontrados = result != null;
                }

                if (valoresEncontrados)
                {
                    var colunasParaVerificar = new List<(string NomeColuna, string TipoColuna)>
                    {
                        (Resources.StringTable.StringAt1469(), Resources.StringTable.StringAt1436()),
                        (Resources.StringTable.StringAt1309(), Resources.StringTable.StringAt1436())
                    };

                    foreach (var (colunaAlvo, tipoColuna) in colunasParaVerificar)
                    {
                        bool existeColuna = false;
                        using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1470(), conn))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (reader[Resources.StringTable.StringAt1415()].ToString().Equals(colunaAlvo, System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        existeColuna = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Se a coluna não existir, adicioná-la
                        if (!existeColuna)
                        {
                            string queryAdicionarColuna = Resources.StringTable.StringAt1471() + colunaAlvo + Resources.StringTable.GetString70() + tipoColuna;
                            using (SQLiteCommand commandAlterTable = new SQLiteCommand(queryAdicionarColuna, conn))
                            {
                                commandAlterTable.ExecuteNonQuery();
                            }
                        }
                    }

                }

                conn.Close();
            }

            #endregion

            #region Modificar os nomes na tabela de RULES NFSE OSASCO

            // One pair, whose type comes from StringAt1474 rather than the StringAt1436 that most
            // pairs in this method use.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                bool valoresEncontrados = false;

                using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1472(), conn))
                {
                    object result = command.ExecuteScalar();
                    valoresEncontrados = result != null;
                }

                if (valoresEncontrados)
                {
                    var colunasParaVerificar = new List<(string NomeColuna, string TipoColuna)>
                    {
                        (Resources.StringTable.StringAt1473(), Resources.StringTable.StringAt1474())
                    };

                    foreach (var (colunaAlvo, tipoColuna) in colunasParaVerificar)
                    {
                        bool existeColuna = false;
                        using (SQLiteCommand command = new SQLiteCommand(Resources.StringTable.StringAt1475(), conn))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (reader[Resources.StringTable.StringAt1415()].ToString().Equals(colunaAlvo, System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        existeColuna = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Se a coluna não existir, adicioná-la
                        if (!existeColuna)
                        {
                            string queryAdicionarColuna = Resources.StringTable.StringAt1476() + colunaAlvo + Resources.StringTable.GetString70() + tipoColuna;
                            using (SQLiteCommand commandAlterTable = new SQLiteCommand(queryAdicionarColuna, conn))
                            {
                                commandAlterTable.ExecuteNonQuery();
                            }
                        }
                    }

                }

                conn.Close();
            }

            #endregion

        }

        /// <summary>
        /// Runs CriarTabelaAPartirDaClasse for RelatorioST with the table name from StringAt1477,
        /// on a fresh connection that the finally closes. A SQLiteException from the generated
        /// statement is discarded, so a failure leaves no trace here; other exception types
        /// propagate.
        /// </summary>
        public void Criar_tabela_a_partir_da_classe()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                try
                {
                    try
                    {
                        CriarTabelaAPartirDaClasse(typeof(RelatorioST), Resources.StringTable.StringAt1477(), conn);
                    }
                    catch (SQLiteException) { }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Turns a type's public properties into a column list and executes one statement on the
        /// caller's open connection; the caller owns opening and closing it. int, double and
        /// DateTime, with their nullable forms, map to three resource type names; any other type
        /// gets the StringAt1478 default. A property whose name matches StringAt1296, ignoring
        /// case, gets the StringAt1482 suffix instead of separator plus type.
        /// </summary>
        public static void CriarTabelaAPartirDaClasse(Type tipoClasse, string nomeTabela, SQLiteConnection conexao)
        {
            // GetProperties() returns public instance and static properties in no guaranteed
            // order, so column order follows what the runtime yields. A type with no public
            // properties leaves the column section of the statement empty.
            PropertyInfo[] propriedades = tipoClasse.GetProperties();
            List<string> colunas = new List<string>();

            foreach (PropertyInfo propriedade in propriedades)
            {
                string nomeColuna = propriedade.Name;
                string tipoColuna = Resources.StringTable.StringAt1478();

                // These are exact type checks, so float, long, decimal or enum properties fall
                // through to the default type. Example: Quantidade as int? gets StringAt1479,
                // Emissao as DateTime gets StringAt1481, and Nome as string keeps StringAt1478.
                if (propriedade.PropertyType == typeof(int) || propriedade.PropertyType == typeof(int?))
                    tipoColuna = Resources.StringTable.StringAt1479();
                else if (propriedade.PropertyType == typeof(double) || propriedade.PropertyType == typeof(double?))
                    tipoColuna = Resources.StringTable.StringAt1480();
                else if (propriedade.PropertyType == typeof(DateTime) || propriedade.PropertyType == typeof(DateTime?))
                    tipoColuna = Resources.StringTable.StringAt1481();

                // For the special name, the type chosen above is not used at all; the fixed
                // StringAt1482 suffix replaces it.
                if (string.Equals(nomeColuna, Resources.StringTable.StringAt1296(), StringComparison.OrdinalIgnoreCase))
                    colunas.Add(nomeColuna + Resources.StringTable.StringAt1482());
                else
                    colunas.Add(nomeColuna + Resources.StringTable.GetString70() + tipoColuna);
            }

                    // The statement is StringAt1483, the table name, StringAt1484, the definitions
                    // joined by StringAt1485, then StringAt1486. The table name and property names
                    // go in as plain text, so they must be valid identifiers there.
                    string criarTabelaQuery = Resources.StringTable.StringAt1483() + nomeTabela + Resources.StringTable.StringAt1484() +
                                string.Join(Resources.StringTable.StringAt1485(), colunas) + Resources.StringTable.StringAt1486();

            using (SQLiteCommand command = new SQLiteCommand(criarTabelaQuery, conexao))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns texto unchanged when encryptionEnabled is false. Otherwise it applies AES with
        /// the Aes.Create defaults (CBC, PKCS7 padding), with key and IV taken as the UTF-8 bytes
        /// of two resource strings, and Base64-encodes the result. DecryptString reads the same two
        /// entries, so both must stay unchanged for stored values to be read back.
        /// </summary>
        public string EncryptString(string texto)
        {
            string schave = Resources.StringTable.StringAt1487();
            string selarIV = Resources.StringTable.StringAt1488();
            if (encryptionEnabled == false)
            {
                return texto;
            }

            using (Aes aesAlg = Aes.Create())
            {
                // The Key setter accepts only 16, 24 or 32 bytes and the IV must be 16 bytes, so
                // the UTF-8 byte length of the resource strings decides whether these lines throw.
                aesAlg.Key = System.Text.Encoding.UTF8.GetBytes(schave);
                aesAlg.IV = System.Text.Encoding.UTF8.GetBytes(selarIV);

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    // The writer and crypto stream are disposed before ToArray is read, because
                    // disposal flushes the final padded block. StreamWriter writes UTF-8 without a
                    // byte order mark, and a null texto writes nothing, so it encrypts like an
                    // empty string. Example: 5 bytes pad to one 16-byte block, giving 24 Base64
                    // characters; 16 bytes grow to 32 bytes and 44 characters.
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(texto);
                    }

                    return Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses EncryptString: Base64-decode, AES-decrypt with the same key and IV, then read
        /// back as text. Any exception makes it return texto unchanged, so non-Base64 input
        /// (FormatException) or a bad padding check passes straight through. A null texto also
        /// comes back as null.
        /// </summary>
        public string DecryptString(string texto)
        {
            try
            {
                string schave = Resources.StringTable.StringAt1487();
                string selarIV = Resources.StringTable.StringAt1488();
                if (encryptionEnabled == false)
                {
                    return texto;
                }
                using (Aes aesAlg = Aes.Create())
                {
                    aesAlg.Key = System.Text.Encoding.UTF8.GetBytes(schave);
                    aesAlg.IV = System.Text.Encoding.UTF8.GetBytes(selarIV);

                    ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                    using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(texto)))
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                    {
                        // StreamReader uses UTF-8 unless a byte order mark says otherwise, which
                        // matches the writer in EncryptString.
                        return srDecrypt.ReadToEnd();
                    }
                }
            }
            catch (Exception) { return texto; }
        }

        /// <summary>
        /// When encryptionEnabled is true, the input is ignored and the fixed GetString16 value is
        /// returned; when false, texto comes back as given.
        /// </summary>
        public string EncryptString_falso(string texto)
        {
            if (encryptionEnabled == false)
            {
                return texto;
            }
            return Resources.StringTable.GetString16();
        }

        // ************************ Empresa ***************************
        public void InserirEmpresa(
       string id_sistema_interno,
       string Cnpj,
       string RazaoSocial,
       string Cep,
       string Uf,
       string Logradouro,
       string Complemento,
       string Numero,
       string Bairro,
       string Municipio,
       string DataInicioAtividade,
       string CnaeFiscal,
       string CnaeFiscalDescricao,
       string DescricaoSituacaoCadastral,
       string DataSituacaoCadastral,
       string Email,
       string DddTelefone1,
       string DddTelefone2,
       string NaturezaJuridica,
       string InscricaoEstadual,
       string CnaesSecundarios,
       string OpcaoPeloSimples,
       string regime_apuracao,
       string seguimento,
       string senha_acesso_nfse,
       string serialcertificado,
       string certificado,
       string senha_certificado,
       string data_validade_certificado
       )
        {

            // Each call opens its own connection. All 29 arguments are bound under the keys
            // StringAt1490 to StringAt1518, one each, and the statement text in StringAt1489 must
            // use exactly those names.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string query = Resources.StringTable.StringAt1489();

                using (SQLiteCommand command = new SQLiteCommand(query, conn))
                {
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1490(), id_sistema_interno);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1491(), Cnpj);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1492(), RazaoSocial);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1493(), Cep);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1494(), Uf);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1495(), Logradouro);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1496(), Complemento);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1497(), Numero);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1498(), Bairro);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1499(), Municipio);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1500(), DataInicioAtividade);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1501(), CnaeFiscal);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1502(), CnaeFiscalDescricao);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1503(), DescricaoSituacaoCadastral);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1504(), DataSituacaoCadastral);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1505(), Email);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1506(), DddTelefone1);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1507(), DddTelefone2);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1508(), NaturezaJuridica);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1509(), InscricaoEstadual);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1510(), CnaesSecundarios);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1511(), OpcaoPeloSimples);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1512(), regime_apuracao);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1513(), seguimento);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1514(), senha_acesso_nfse);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1515(), serialcertificado);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1516(), certificado);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1517(), senha_certificado);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1518(), data_validade_certificado);

                    // The affected-row count is discarded. A constraint or schema error surfaces
                    // as an exception to the caller; conn.Close is then skipped, but the using
                    // still disposes the connection.
                    command.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Follows the same connection and binding pattern as InserirEmpresa with the statement in
        /// StringAt1519 and the same parameter keys. Only 24 are bound: CnaeFiscal (StringAt1501)
        /// and the four certificate values (StringAt1515 to StringAt1518) are not passed, so this
        /// method supplies nothing for those keys.
        /// </summary>
        public void AtualizarEmpresa(
        string id_sistema_interno,
        string Cnpj,
        string RazaoSocial,
        string Cep,
        string Uf,
        string Logradouro,
        string Complemento,
        string Numero,
        string Bairro,
        string Municipio,
        string DataInicioAtividade,
        string CnaeFiscalDescricao,
        string DescricaoSituacaoCadastral,
        string DataSituacaoCadastral,
        string Email,
        string DddTelefone1,
        string DddTelefone2,
        string NaturezaJuridica,
        string InscricaoEstadual,
        string CnaesSecundarios,
        string OpcaoPeloSimples,
        string regime_apuracao,
        string seguimento,
        string senha_acesso_nfse
        )
        {

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string query = Resources.StringTable.StringAt1519();

                using (SQLiteCommand command = new SQLiteCommand(query, conn))
                {
                    // id_sistema_interno goes under the same key as in the insert; which row is
                    // affected depends on how the StringAt1519 statement uses the bound values.
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1490(), id_sistema_interno);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1491(), Cnpj);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1492(), RazaoSocial);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1493(), Cep);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1494(), Uf);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1495(), Logradouro);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1496(), Complemento);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1497(), Numero);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1498(), Bairro);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1499(), Municipio);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1500(), DataInicioAtividade);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1502(), CnaeFiscalDescricao);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1503(), DescricaoSituacaoCadastral);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1504(), DataSituacaoCadastral);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1505(), Email);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1506(), DddTelefone1);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1507(), DddTelefone2);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1508(), NaturezaJuridica);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1509(), InscricaoEstadual);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1510(), CnaesSecundarios);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1511(), OpcaoPeloSimples);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1512(), regime_apuracao);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1513(), seguimento);
                    command.Parameters.AddWithValue(Resources.StringTable.StringAt1514(), senha_acesso_nfse);

                    // The affected-row count is ignored, so a statement that changes zero rows
                    // returns without any signal to the caller.
                    command.ExecuteNonQuery();
                }
                conn.Close();
            }
        }
    }
}
