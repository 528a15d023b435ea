using minhareceita;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        /// <summary>
        /// Creates every table in a fixed order. Each statement has its own try block, so a failure
        /// in one step does not stop the later ones. Most SQLite errors are silently ignored; only
        /// the CNPJ CSV step and the federal taxes step report errors to the user.
        /// </summary>
        public void CriarTabelaSQlite()
        {
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                string sql = "";

                try
                {
                    sql = Textos.pyme_simples();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }

                try
                {
                    sql = Textos.empresas_tabela();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }

                try
                {
                    string createSql, alterSql;


                    createSql = Textos.processamentosAriquemes();
                    alterSql = Textos.ExecutarAlteracaoColunasComando_arquivo_retorno();

                    // Create and alter share one try block. If the create throws, the column
                    // alteration is skipped for this run.
                    using (var cmd = new SQLiteCommand(createSql, conn))
                        cmd.ExecuteNonQuery();

                    using (var cmd = new SQLiteCommand(alterSql, conn))
                        cmd.ExecuteNonQuery();

                }
                catch (SQLiteException) { }

                try
                {
                    sql = Textos.configuracao_gerais();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }

                // The column check runs against the result of Textos.processamentosAriquemes2().
                // Textos.processamentosAriquemes1() executes only when no returned row has the
                // name Textos.campo_verificacao(). This makes the step safe to repeat on every
                // start.
                bool temApp = false;
                try
                {


                    var selectSql = Textos.processamentosAriquemes2();



                    using (var checkCmd = new SQLiteCommand(selectSql, conn))
                    using (var reader = checkCmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader[Textos.coluna_nome()].ToString() == Textos.campo_verificacao())
                            {
                                temApp = true;
                                break;
                            }
                        }
                    }

                    // The reader has already been disposed here, so the follow-up command does not
                    // run while the reader is still open on the same connection.
                    if (temApp == false)
                    {


                        sql = Textos.processamentosAriquemes1();


                        using (var cmd = new SQLiteCommand(sql, conn))
                            cmd.ExecuteNonQuery();
                    }

                }
                catch (SQLiteException)
                {
                }


                try
                {
                    sql = Textos.relatorioST();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    sql = Textos.ESocial();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    sql = Textos.tabela_adicional1();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    sql = Textos.tabela_adicional2();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    sql = Textos.tabela_adicional3();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    sql = Textos.tabela_adicional4();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    sql = Textos.tabela_adicional5();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }


                try
                {
                    string createTableSql, updateDataSql;

                    // The data update runs only if the create statement succeeded, because both
                    // are in the same try block.
                    createTableSql = Textos.CriarCnpjCsvTable();
                    updateDataSql = Textos.bCnpjCsvTable();

                    using (var cmd = new SQLiteCommand(createTableSql, conn))
                        cmd.ExecuteNonQuery();

                    using (var cmd = new SQLiteCommand(updateDataSql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show("Display: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                try
                {
                    sql = Textos.tabela_adicional6();


                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
                catch (SQLiteException) { }

                try
                {
                    try
                    {
                        sql = Textos.TabelaTributosFederais();


                        using (var cmd = new SQLiteCommand(sql, conn))
                            cmd.ExecuteNonQuery();
                    }
                    catch (SQLiteException ex)
                    {
                        MessageBox.Show("Display: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                finally
                {
                    conn.Close();
                }
            }

            // Runs after the connection above is disposed. Each of these steps opens its own
            // connection, so the tables created above must exist first.
            ModificarTabelaSQlite();
            Criar_tabela_a_partir_da_classe();
        }

        /// <summary>
        /// Adds columns only when they are missing, so calling this on every start is harmless.
        /// Each table is handled with its own connection.
        /// </summary>
        public void ModificarTabelaSQlite()
        {
            // 1) Processamentos
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                var colunasProc = new List<(string Nome, string DefSql)>
        {
            (Textos.coluna_nova1(), "TEXT"),
            (Textos.coluna_nova2(), "TEXT"),
            (Textos.coluna_nova3(), "TEXT")
        };

                // The column list is read again for each column. The comparison ignores case,
                // matching how SQLite treats column names.
                foreach (var (coluna, def) in colunasProc)
                {
                    bool jaExiste = false;
                    using (var checkCmd = new SQLiteCommand(Textos.TabelProcessamentos(), conn))
                    using (var reader = checkCmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader[Textos.coluna_nome()].ToString().Equals(coluna, StringComparison.OrdinalIgnoreCase))
                            {
                                jaExiste = true;
                                break;
                            }
                        }
                    }

                    if (!jaExiste)
                    {
                        // The ALTER statement is built by concatenation. The column names come
                        // only from the fixed list above, never from user input.
                        var alterSql = Textos.TabelProc() + coluna + Textos.separador() + def;
                        using (var alterCmd = new SQLiteCommand(alterSql, conn))
                            alterCmd.ExecuteNonQuery();
                    }
                }

                conn.Close();
            }

            // 2) RelatorioST
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                var colunasRel = new List<(string Nome, string DefSql)>
        {
            ("cod_st_a_cst", "TEXT")
        };

                foreach (var (coluna, def) in colunasRel)
                {
                    bool jaExiste = false;
                    using (var checkCmd = new SQLiteCommand(Textos.TabelaRelatorioST_info(), conn))
                    using (var reader = checkCmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader[Textos.coluna_nome()].ToString().Equals(coluna, StringComparison.OrdinalIgnoreCase))
                            {
                                jaExiste = true;
                                break;
                            }
                        }
                    }

                    if (!jaExiste)
                    {
                        // Same pattern as for Processamentos. Add further RelatorioST columns to
                        // colunasRel so that existing databases receive them.
                        var alterSql = Textos.TabelaRelatorio() + coluna + Textos.separador() + def;
                        using (var alterCmd = new SQLiteCommand(alterSql, conn))
                            alterCmd.ExecuteNonQuery();
                    }
                }

                conn.Close();
            }
        }
    

    public void Criar_tabela_a_partir_da_classe()
        {
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();


                try
                {

                    // Any SQLiteException is swallowed, so a failing table definition leaves no
                    // trace.
                    CriarTabelaAPartirDaClasse(typeof(RelatorioST), Textos.TabelaRelatorioST(), conn); //Criando novas colunas na tabela st 

                }
                catch (SQLiteException)
                {

                }
                finally
                {
                    conn.Close();
                }

            }
        }


        /// <summary>
        /// Builds a CREATE TABLE from the public properties of the given type. int, double and
        /// DateTime, plus their nullable forms, map to the types returned by Textos. Every other
        /// type, including bool, long and decimal, becomes TEXT.
        /// </summary>
        public static void CriarTabelaAPartirDaClasse(Type tipoClasse, string nomeTabela, SQLiteConnection conexao)
        {
            var propriedades = tipoClasse.GetProperties();
            var colunas = new List<string>();

            foreach (var prop in propriedades)
            {
                var nome = prop.Name;
                var tipoSql = Textos.TEXT();

                if (prop.PropertyType == typeof(int) || prop.PropertyType == typeof(int?)) tipoSql = Textos.INTEGER();
                else if (prop.PropertyType == typeof(double) || prop.PropertyType == typeof(double?)) tipoSql = Textos.REAL();
                else if (prop.PropertyType == typeof(DateTime) || prop.PropertyType == typeof(DateTime?)) tipoSql = Textos.DATETIME();

                // Adicionando restrição para colunas de ID
                if (string.Equals(nome, Textos.Unique(), StringComparison.OrdinalIgnoreCase))
                {
                    colunas.Add(nome + Textos.UNIQUE());
                }
                else
                {
                    colunas.Add(nome + Textos.separador() + tipoSql);
                }
            }

            // Because the statement is a create-if-not-exists, an existing table is left
            // unchanged. New properties therefore produce no new columns here.
            var sql = Textos.CREATE_TABLE_IF_NOT_EXISTS() + nomeTabela + Textos.inicio_colunas() + string.Join(Textos.separador_colunas(), colunas) + Textos.fim_colunas();

            using (var cmd = new SQLiteCommand(sql, conexao))
                cmd.ExecuteNonQuery();
        }




        /// <summary>
        /// When A is false the text is returned unchanged, so values are stored as plain text. The
        /// UTF-8 byte length of the key must be 16, 24 or 32, and the IV must be 16 bytes,
        /// otherwise Aes throws.
        /// </summary>
        public string EncryptString(string texto)
        {

            string chave = Textos.chave();
            string iv = Textos.IV();


            if (A == false)
            {
                return texto;
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = System.Text.Encoding.UTF8.GetBytes(chave);
                aes.IV = System.Text.Encoding.UTF8.GetBytes(iv);

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter writer = new StreamWriter(cs))
                    {
                        writer.Write(texto);
                    }
                    // The writer must be disposed before ToArray, because disposing it flushes the
                    // CryptoStream and writes the final padded block; reading the stream earlier
                    // would return truncated ciphertext.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }


        /// <summary>
        /// Any failure returns the input unchanged, including bad Base64, a wrong key or bad
        /// padding. This lets plain values stored while encryption was off still be read.
        /// </summary>
        public string DecryptString(string texto)
        {
            try
            {

                string chave = Textos.chave();
                string iv = Textos.IV();


                if (A == false)
                {
                    return texto;
                }

                using (Aes aes = Aes.Create())
                {
                    aes.Key = System.Text.Encoding.UTF8.GetBytes(chave);
                    aes.IV = System.Text.Encoding.UTF8.GetBytes(iv);

                    ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                    using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(texto)))
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    using (StreamReader reader = new StreamReader(cs))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                return texto; // Retorna o valor original se a descriptografia falhar (pode não estar criptografado)
            }
        }



        /// <summary>
        /// With A switched on, this returns Textos.valor_padrao() instead of the input and never
        /// encrypts.
        /// </summary>
        public string EncryptString_falso(string texto)
        {
            if (A == false)
            {
                return texto;
            }


            return Textos.valor_padrao();
        }

        /// <summary>
        /// Values are bound as parameters. The parameter names must match the placeholders in
        /// Textos.Inserir_empresa().
        /// </summary>
        public void InserirEmpresa(string id_sistema_interno, string Cnpj, string RazaoSocial, string Cep, string Uf, string Logradouro, string Complemento, string Numero, string Bairro, string Municipio, string DataInicioAtividade, string CnaeFiscal, string CnaeFiscalDescricao, string DescricaoSituacaoCadastral, string DataSituacaoCadastral, string Email, string DddTelefone1, string DddTelefone2, string NaturezaJuridica, string InscricaoEstadual, string CnaesSecundarios, string OpcaoPeloSimples, string regime_apuracao, string seguimento
            )
        {

            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string insertDataSql = Textos.Inserir_empresa();

                using (var cmd = new SQLiteCommand(insertDataSql, conn))
                {
                    cmd.Parameters.AddWithValue(Textos.empresa_idSistemaInterno(), id_sistema_interno);
                    cmd.Parameters.AddWithValue(Textos.empresa_Cnpj(), Cnpj);
                    cmd.Parameters.AddWithValue(Textos.empresa_RazaoSocial(), RazaoSocial);
                    cmd.Parameters.AddWithValue(Textos.empresa_Cep(), Cep);
                    cmd.Parameters.AddWithValue(Textos.empresa_Uf(), Uf);
                    cmd.Parameters.AddWithValue(Textos.empresa_Logradouro(), Logradouro);
                    cmd.Parameters.AddWithValue(Textos.empresa_Complemento(), Complemento);
                    cmd.Parameters.AddWithValue(Textos.empresa_Numero(), Numero);
                    cmd.Parameters.AddWithValue(Textos.empresa_Bairro(), Bairro);
                    cmd.Parameters.AddWithValue(Textos.empresa_Municipio(), Municipio);
                    cmd.Parameters.AddWithValue(Textos.empresa_DataInicioAtividade(), DataInicioAtividade);
                    cmd.Parameters.AddWithValue(Textos.empresa_CnaeFiscal(), CnaeFiscal);
                    cmd.Parameters.AddWithValue(Textos.empresa_CnaeFiscalDescricao(), CnaeFiscalDescricao);
                    cmd.Parameters.AddWithValue(Textos.empresa_DescricaoSituacaoCadastral(), DescricaoSituacaoCadastral);
                    cmd.Parameters.AddWithValue(Textos.empresa_DataSituacaoCadastral(), DataSituacaoCadastral);
                    cmd.Parameters.AddWithValue(Textos.empresa_Email(), Email);
                    cmd.Parameters.AddWithValue(Textos.empresa_DddTelefone1(), DddTelefone1);
                    cmd.Parameters.AddWithValue(Textos.empresa_DddTelefone2(), DddTelefone2);
                    cmd.Parameters.AddWithValue(Textos.empresa_NaturezaJuridica(), NaturezaJuridica);
                    cmd.Parameters.AddWithValue(Textos.empresa_InscricaoEstadual(), InscricaoEstadual);
                    cmd.Parameters.AddWithValue(Textos.empresa_CnaesSecundarios(), CnaesSecundarios);
                    cmd.Parameters.AddWithValue(Textos.empresa_OpcaoPeloSimples(), OpcaoPeloSimples);
                    cmd.Parameters.AddWithValue(Textos.empresa_regime_apuracao(), regime_apuracao);
                    cmd.Parameters.AddWithValue(Textos.empresa_seguimento(), seguimento);


                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }


        /// <summary>
        /// CnaeFiscal is not a parameter here, so it is never passed to the update. Which row
        /// changes is decided by the SQL text in Textos.Update_empresa().
        /// </summary>
        public void AtualizarEmpresa(string id_sistema_interno, string Cnpj, string RazaoSocial, string Cep, string Uf, string Logradouro, string Complemento, string Numero, string Bairro, string Municipio, string DataInicioAtividade, string CnaeFiscalDescricao, string DescricaoSituacaoCadastral, string DataSituacaoCadastral, string Email, string DddTelefone1, string DddTelefone2, string NaturezaJuridica, string InscricaoEstadual, string CnaesSecundarios, string OpcaoPeloSimples, string regime_apuracao, string seguimento)
        {

            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string updateDataSql = Textos.Update_empresa();

                using (var cmd = new SQLiteCommand(updateDataSql, conn))
                {
                    cmd.Parameters.AddWithValue(Textos.empresa_idSistemaInterno(), id_sistema_interno);
                    cmd.Parameters.AddWithValue(Textos.empresa_Cnpj(), Cnpj);
                    cmd.Parameters.AddWithValue(Textos.empresa_RazaoSocial(), RazaoSocial);
                    cmd.Parameters.AddWithValue(Textos.empresa_Cep(), Cep);
                    cmd.Parameters.AddWithValue(Textos.empresa_Uf(), Uf);
                    cmd.Parameters.AddWithValue(Textos.empresa_Logradouro(), Logradouro);
                    cmd.Parameters.AddWithValue(Textos.empresa_Complemento(), Complemento);
                    cmd.Parameters.AddWithValue(Textos.empresa_Numero(), Numero);
                    cmd.Parameters.AddWithValue(Textos.empresa_Bairro(), Bairro);
                    cmd.Parameters.AddWithValue(Textos.empresa_Municipio(), Municipio);
                    cmd.Parameters.AddWithValue(Textos.empresa_DataInicioAtividade(), DataInicioAtividade);
                    cmd.Parameters.AddWithValue(Textos.empresa_CnaeFiscalDescricao(), CnaeFiscalDescricao);
                    cmd.Parameters.AddWithValue(Textos.empresa_DescricaoSituacaoCadastral(), DescricaoSituacaoCadastral);
                    cmd.Parameters.AddWithValue(Textos.empresa_DataSituacaoCadastral(), DataSituacaoCadastral);
                    cmd.Parameters.AddWithValue(Textos.empresa_Email(), Email);
                    cmd.Parameters.AddWithValue(Textos.empresa_DddTelefone1(), DddTelefone1);
                    cmd.Parameters.AddWithValue(Textos.empresa_DddTelefone2(), DddTelefone2);
                    cmd.Parameters.AddWithValue(Textos.empresa_NaturezaJuridica(), NaturezaJuridica);
                    cmd.Parameters.AddWithValue(Textos.empresa_InscricaoEstadual(), InscricaoEstadual);
                    cmd.Parameters.AddWithValue(Textos.empresa_CnaesSecundarios(), CnaesSecundarios);
                    cmd.Parameters.AddWithValue(Textos.empresa_OpcaoPeloSimples(), OpcaoPeloSimples);
                    cmd.Parameters.AddWithValue(Textos.empresa_regime_apuracao(), regime_apuracao);
                    cmd.Parameters.AddWithValue(Textos.empresa_seguimento(), seguimento);


                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }



        /// <summary>
        /// Removes by CNPJ. Every row matching the filter in Textos.remove() is affected.
        /// </summary>
        public void DeletarEmpresa(string Cnpj)
        {

            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string deleteSql = Textos.remove();

                using (var cmd = new SQLiteCommand(deleteSql, conn))
                {
                    cmd.Parameters.AddWithValue(Textos.empresa_Cnpj(), Cnpj);
                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }



        public List<Empresa> SelecionarTodasEmpresas()
        {
            // This is a probe. When A is false, EncryptString returns its input, so the result
            // equals the probe text. Any difference therefore means encryption is active, and the
            // id adjustment below depends on that.
            string criptografiaString = EncryptString(Textos.texto_teste());

            if (criptografiaString != Textos.texto_teste()) { }

            // listaEmpresas is a shared field that is cleared and refilled on every call. Lists
            // returned earlier are the same object until the reassignment below.
            listaEmpresas.Clear();
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                string selectSql = Textos.selecionar_empresas();


                using (var cmd = new SQLiteCommand(selectSql, conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var empresa = new Empresa();


                        if (reader["id_sistema_interno"].ToString() != Textos.valor_padrao())
                        {
                            empresa.id_sistema_interno = Convert.ToDouble(reader["id_sistema_interno"].ToString());
                            if (criptografiaString != Textos.texto_teste())
                            {
                                // With the switch on, the stored id is shown as one less. For
                                // example, a stored 5 becomes 4, "04" after padding, then "004",
                                // which parses back to 4. A stored 15 becomes "014", which parses
                                // to 14.
                                empresa.id_sistema_interno = Convert.ToDouble("0" + (Convert.ToDouble(reader["id_sistema_interno"].ToString()) - 1).ToString().PadLeft(2, '0'));

                            }

                        }


                        empresa.Cnpj = reader["Cnpj"].ToString();
                        empresa.RazaoSocial = reader["RazaoSocial"].ToString();
                        empresa.Cep = reader["Cep"].ToString();
                        empresa.Uf = reader["Uf"].ToString();
                        empresa.Logradouro = reader["Logradouro"].ToString();
                        empresa.Complemento = reader["Complemento"].ToString();
                        empresa.Numero = reader["Numero"].ToString();
                        empresa.Bairro = reader["Bairro"].ToString();
                        empresa.Municipio = reader["Municipio"].ToString();
                        empresa.DataInicioAtividade = reader["DataInicioAtividade"].ToString();
                        empresa.CnaeFiscal = reader["CnaeFiscal"].ToString();
                        empresa.CnaeFiscalDescricao = reader["CnaeFiscalDescricao"].ToString();
                        empresa.DescricaoSituacaoCadastral = reader["DescricaoSituacaoCadastral"].ToString();
                        empresa.DataSituacaoCadastral = reader["DataSituacaoCadastral"].ToString();
                        empresa.Email = reader["Email"].ToString();
                        empresa.DddTelefone1 = reader["DddTelefone1"].ToString();
                        empresa.DddTelefone2 = reader["DddTelefone2"].ToString();
                        empresa.NaturezaJuridica = reader["NaturezaJuridica"].ToString();
                        empresa.InscricaoEstadual = reader["InscricaoEstadual"].ToString();
                        empresa.OpcaoPeloSimples = reader["OpcaoPeloSimples"].ToString();


                        empresa.regime_apuracao = reader[Textos.coluna_nova2()].ToString();
                        empresa.seguimento = reader[Textos.coluna_nova3()].ToString();


                        List<CnaesSecundarios> lista_cnaes = new List<CnaesSecundarios>();
                        // Secondary CNAEs are stored flat as code|description|code|description.
                        // For example, "6201501|A|6202300|B" gives two entries. An empty column
                        // splits into one empty string and yields no entries.
                        var cnaeStrings = reader[Textos.coluna_nova1()].ToString().Split('|');
                        for (int i = 0; i < cnaeStrings.Length; i += 2)
                        {
                            // Entries with an empty code are skipped, and so is a trailing code
                            // without a description. A code that is not an integer makes
                            // Convert.ToInt32 throw and aborts the whole listing.
                            if (!string.IsNullOrEmpty(cnaeStrings[i]) && i + 1 < cnaeStrings.Length)
                            {
                                var cnae = new CnaesSecundarios();
                                cnae.Codigo = Convert.ToInt32(cnaeStrings[i].Trim());
                                cnae.Descricao = cnaeStrings[i + 1].Trim();
                                lista_cnaes.Add(cnae);
                            }
                        }
                        empresa.CnaesSecundarios = lista_cnaes;
                        listaEmpresas.Add(empresa);
                    }
                }

                conn.Close();
            }

            // Rows are sorted after reading, using the id as adjusted above. The sorted copy
            // replaces the shared field, so callers holding the previous list reference do not see
            // it.
            listaEmpresas = listaEmpresas.OrderBy(e => e.id_sistema_interno).ToList();
            return listaEmpresas;
        }

        public void InserirConfiguracaoGerais(string Caminho_salvar_xml, string diaHora_baixar, string formula_faturamento)
        {
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string insertDataSql = Textos.sqlconfigcn_wl();

                using (var cmd = new SQLiteCommand(insertDataSql, conn))
                {
                    cmd.Parameters.AddWithValue(Textos.configcn_caminhoXml(), Caminho_salvar_xml);
                    cmd.Parameters.AddWithValue(Textos.diaHora_baixar(), diaHora_baixar);
                    cmd.Parameters.AddWithValue(Textos.configcn_formula_faturamento(), formula_faturamento);


                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }


        public void AtualizarConfiguracaoGerais(string Caminho_salvar_xml, string diaHora_baixar, string formula_faturamento)
        {
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string updateDataSql = Textos.updateconfigcn();

                using (var cmd = new SQLiteCommand(updateDataSql, conn))
                {
                    cmd.Parameters.AddWithValue(Textos.configcn_caminhoXml(), Caminho_salvar_xml);
                    cmd.Parameters.AddWithValue(Textos.diaHora_baixar(), diaHora_baixar);
                    cmd.Parameters.AddWithValue(Textos.configcn_formula_faturamento(), formula_faturamento);

                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }



        /// <summary>
        /// The list field is cleared and refilled on each call, and the same instance is returned.
        /// </summary>
        public List<configuracao_gerais> Selecionarconfiguracao_gerais()
        {
            lista_configuracao_gerais.Clear();
            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();


                string selectSql = Textos.selecionar_configuracao();

                using (var cmd = new SQLiteCommand(selectSql, conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var configGerais = new configuracao_gerais();

                        configGerais.Caminho_salvar_xml = reader["Caminho_salvar_xml"].ToString();
                        configGerais.diaHora_baixar = reader["diaHora_baixar"].ToString();
                        // formula_faturamento is read through the same column name used by the
                        // existence check in CriarTabelaSQlite, so both must stay in step.
                        configGerais.formula_faturamento = reader[Textos.campo_verificacao()].ToString();

                        lista_configuracao_gerais.Add(configGerais);
                    }
                }
            }

            return lista_configuracao_gerais;
        }

        /// <summary>
        /// This overload writes only five columns with fixed SQL, and the remaining columns take
        /// their defaults. SQLite errors, such as a constraint violation, are swallowed, so a
        /// failed insert is silent.
        /// </summary>
        public void InserirEmpresa(Empresa empresa)
        {
            try
            {
                string insertDataSql = "INSERT INTO empresas_tabela (id_sistema_interno,Uf,Cnpj, Municipio, RazaoSocial) " +
                                "VALUES (@id_sistema_interno,@Uf,@Cnpj, @Municipio, @RazaoSocial)";


                using (var conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();

                    using (var cmd = new SQLiteCommand(insertDataSql, conn))
                    {
                        // The id is bound as a double here, while the string overload binds it as
                        // text.
                        cmd.Parameters.AddWithValue("@id_sistema_interno", empresa.id_sistema_interno);
                        cmd.Parameters.AddWithValue("@Uf", empresa.Uf);
                        cmd.Parameters.AddWithValue("@Cnpj", empresa.Cnpj);
                        cmd.Parameters.AddWithValue("@Municipio", empresa.Municipio);
                        cmd.Parameters.AddWithValue("@RazaoSocial", empresa.RazaoSocial);


                        cmd.ExecuteNonQuery();

                        conn.Close();
                    }

                }



            }
            catch (SQLiteException)
            {

            }

        }
    }



}
