/*
 * Reads and writes companies, general settings and Fator R figures in the local SQLite database,
 * and talks to a web service for user lookup and program version checks. Each database method
 * opens its own SQLiteConnection from conexao_banco_de_dados and gets its SQL text and parameter
 * names from StringTable, so no connection or command outlives a call. The two select methods
 * clear and refill the shared list fields listaEmpresas and lista_configuracao_gerais. The web
 * methods download JSON with WebClient and parse it with Newtonsoft.Json, and most of them show
 * failures in a MessageBox instead of throwing. Each bulk Fator R method runs all its rows in one
 * transaction and reuses the same parameter objects for every row.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Management;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static LorveRen.W_classes.Servidor_WEB;
using System.Net;
using System.Text;
using Resources;
using System.Threading.Tasks;
using Npgsql;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        /// <summary>
        /// Stores certificate data for the company whose Cnpj matches. The certificado argument is
        /// a file path, and the file's raw bytes are what get stored, not the path.
        /// </summary>
        public void AtualizarEmpresa_certificado(string Cnpj, string serialcertificado, string certificado, string senha_certificado, string data_validade_certificado)
        {

            // The file is read before any connection is opened. A missing or unreadable file
            // throws here and the database is never touched.
            byte[] certificadoBytes = File.ReadAllBytes(certificado);

            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                // The query binds five named parameters, and the Cnpj parameter name is the same
                // one DeletarEmpresa uses to find the company row.
                var query = StringTable.StringAt1520();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1491(), Cnpj);
                    command.Parameters.AddWithValue(StringTable.StringAt1515(), serialcertificado);
                    command.Parameters.AddWithValue(StringTable.StringAt1516(), certificadoBytes);
                    command.Parameters.AddWithValue(StringTable.StringAt1517(), senha_certificado);
                    command.Parameters.AddWithValue(StringTable.StringAt1518(), data_validade_certificado);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }
        /// <summary>
        /// Deletes the company row found by its Cnpj. Nothing in this method touches Fator R rows
        /// for that Cnpj. DeletarFatorR_por_cnpj is the separate call that removes those.
        /// </summary>
        public void DeletarEmpresa(string Cnpj)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1521();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1491(), Cnpj);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Reads every company row into minhareceita.Empresa objects and returns them sorted by
        /// id_sistema_interno. The returned list is the shared field listaEmpresas. A later call
        /// clears that same instance, so a caller that keeps the list sees it emptied and refilled.
        /// </summary>
        public List<minhareceita.Empresa> SelecionarTodasEmpresas()
        {
            // The result of EncryptString on the GetString63 value is compared with that same
            // value further down. The comparison decides whether stored ids are shown raw or
            // renumbered.
            string senhaDescripto = EncryptString(StringTable.GetString63());

            // Clear runs first so that repeated calls don't add duplicate companies to the shared
            // list.
            listaEmpresas.Clear();

            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1522();

                using (var command = new SQLiteCommand(query, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            minhareceita.Empresa empresa = new minhareceita.Empresa();

                            // When the id column holds the marker value, id_sistema_interno is
                            // never assigned and keeps whatever the Empresa object starts with.
                            // Sorting then places those companies by that default.
                            if (reader[StringTable.StringAt1523()].ToString() != StringTable.GetString16()) // Primeiro acesso deixa a coluna id_sistema em branco
                            {
                                empresa.id_sistema_interno = Convert.ToDouble(reader[StringTable.StringAt1523()].ToString());

                                // Renumbering happens only when the encrypted value differs from
                                // the plain one. Otherwise the raw id read just above stays.
                                if (senhaDescripto != StringTable.GetString63())
                                {
                                    // The stored id is decreased by one, padded to at least two
                                    // digits, put after the CachedString1085 prefix, and parsed
                                    // back to a double. For example, stored 5 gives 4, then "04",
                                    // then prefix plus "04". Stored 12 gives "11", so numbers of
                                    // two or more digits are not padded.
                                    empresa.id_sistema_interno = Convert.ToDouble(StringTable.CachedString1085() + (Convert.ToDouble(reader[StringTable.StringAt1523()].ToString()) - 1).ToString().PadLeft(2, '0'));
                                }
                            }

                            empresa.Cnpj = reader[StringTable.StringAt1524()].ToString();
                            empresa.RazaoSocial = reader[StringTable.StringAt1525()].ToString();
                            empresa.Cep = reader[StringTable.StringAt1526()].ToString();
                            empresa.Uf = reader[StringTable.StringAt1527()].ToString();
                            empresa.Logradouro = reader[StringTable.StringAt1528()].ToString();
                            empresa.Complemento = reader[StringTable.StringAt1529()].ToString();
                            empresa.Numero = reader[StringTable.StringAt1530()].ToString();
                            empresa.Bairro = reader[StringTable.StringAt1531()].ToString();
                            empresa.Municipio = reader[StringTable.StringAt1532()].ToString();
                            empresa.DataInicioAtividade = reader[StringTable.StringAt1457()].ToString();
                            empresa.CnaeFiscal = reader[StringTable.StringAt1533()].ToString();
                            empresa.CnaeFiscalDescricao = reader[StringTable.StringAt1452()].ToString();
                            empresa.DescricaoSituacaoCadastral = reader[StringTable.StringAt1534()].ToString();
                            empresa.DataSituacaoCadastral = reader[StringTable.StringAt1535()].ToString();
                            empresa.Email = reader[StringTable.GetString21()].ToString();
                            empresa.DddTelefone1 = reader[StringTable.StringAt1536()].ToString();
                            empresa.DddTelefone2 = reader[StringTable.StringAt1537()].ToString();
                            empresa.NaturezaJuridica = reader[StringTable.StringAt1538()].ToString();
                            empresa.InscricaoEstadual = reader[StringTable.StringAt1539()].ToString();
                            empresa.OpcaoPeloSimples = reader[StringTable.StringAt1453()].ToString();
                            empresa.regime_apuracao = reader[StringTable.StringAt1437()].ToString();
                            empresa.seguimento = reader[StringTable.StringAt1438()].ToString();
                            empresa.senha_acesso_nfse = reader[StringTable.StringAt1439()].ToString();
                            empresa.serialcertificado = reader[StringTable.StringAt1440()].ToString();
                            empresa.certificado = reader[StringTable.StringAt1441()].ToString();
                            empresa.senha_certificado = reader[StringTable.StringAt1443()].ToString();
                            empresa.data_validade_certificado = reader[StringTable.StringAt1444()].ToString();

                            // Processar os valores de CnaesSecundarios
                            string cnaesSecundariosString = reader[StringTable.StringAt1435()].ToString();
                            // The secondary CNAE column holds pipe-separated code and description
                            // pairs, and this loop turns them into CnaesSecundarios objects.
                            List<minhareceita.CnaesSecundarios> cnaesSecundarios = new List<minhareceita.CnaesSecundarios>();

                            // For example, "6201|Desenvolvimento|6202|Consultoria" splits into
                            // four items and produces two entries. An empty column splits into one
                            // empty item and produces none.
                            string[] cnaesItems = cnaesSecundariosString.Split('|');
                            // The step of 2 reads items in pairs: index i is the code and i + 1 is
                            // its description.
                            for (int i = 0; i < cnaesItems.Length; i += 2)
                            {
                                // A pair is skipped if its code is empty or if a code at the end
                                // has no description after it. For example, "6201|A|6202" gives
                                // only the 6201 entry.
                                if (!string.IsNullOrEmpty(cnaesItems[i]) && i + 1 < cnaesItems.Length)
                                {
                                    minhareceita.CnaesSecundarios cnaesSecundario = new minhareceita.CnaesSecundarios();
                                    // Convert.ToInt32 throws on a code that isn't numeric after
                                    // trimming. That exception stops the whole read, and the list
                                    // stays partly filled.
                                    cnaesSecundario.Codigo = Convert.ToInt32(cnaesItems[i].Trim());
                                    cnaesSecundario.Descricao = cnaesItems[i + 1].Trim();
                                    cnaesSecundarios.Add(cnaesSecundario);
                                }
                            }

                            empresa.CnaesSecundarios = cnaesSecundarios;

                            listaEmpresas.Add(empresa);
                        }
                    }
                }

                connection.Close();
            }

            // Ordena a lista em ordem crescente pelo ID antes de retornar
            listaEmpresas = listaEmpresas.OrderBy(e => e.id_sistema_interno).ToList();

            // The sort rebuilt listaEmpresas as a new list, so the field now points to the sorted
            // copy that is returned here.
            return listaEmpresas;
        }

        /// <summary>
        /// Sets the NFS-e access password. The row is found by id_sistema_interno, passed as a
        /// string, not by Cnpj as in AtualizarEmpresa_certificado.
        /// </summary>
        public void AtualizarEmpresa_senha_nfse(string id_sistema_interno, string senha_acesso_nfse)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1540();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1490(), id_sistema_interno);
                    command.Parameters.AddWithValue(StringTable.StringAt1514(), senha_acesso_nfse);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }


        /// <summary>
        /// Inserts the general settings row using three parameters. AtualizarConfiguracaoGerais
        /// binds the same three parameter names but runs a different statement, so the caller
        /// decides between insert and update.
        /// </summary>
        public void InserirConfiguracaoGerais(string Caminho_salvar_xml, string diaHora_baixar, string formula_faturamento)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1541();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1542(), Caminho_salvar_xml);
                    command.Parameters.AddWithValue(StringTable.StringAt1543(), diaHora_baixar);
                    command.Parameters.AddWithValue(StringTable.StringAt1544(), formula_faturamento);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }
        /// <summary>
        /// Updates the general settings using the same parameter names as
        /// InserirConfiguracaoGerais. The SQL text from StringAt1545 decides which rows change.
        /// </summary>
        public void AtualizarConfiguracaoGerais(string Caminho_salvar_xml, string diaHora_baixar, string formula_faturamento)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1545();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1542(), Caminho_salvar_xml);
                    command.Parameters.AddWithValue(StringTable.StringAt1543(), diaHora_baixar);
                    command.Parameters.AddWithValue(StringTable.StringAt1544(), formula_faturamento);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Returns every settings row as configuracao_gerais objects. The returned list is the
        /// shared lista_configuracao_gerais field itself, which is cleared and refilled on each
        /// call.
        /// </summary>
        public List<configuracao_gerais> Selecionarconfiguracao_gerais()
        {
            // Clearing first keeps repeated calls from growing the list, and it also empties any
            // list a caller kept from an earlier call.
            lista_configuracao_gerais.Clear();

            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();
                var query = StringTable.StringAt1546();

                using (var command = new SQLiteCommand(query, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            configuracao_gerais configuracao = new configuracao_gerais();
                            configuracao.Caminho_salvar_xml = reader[StringTable.StringAt1547()].ToString();
                            configuracao.diaHora_baixar = reader[StringTable.StringAt1548()].ToString();
                            configuracao.formula_faturamento = reader[StringTable.StringAt1416()].ToString();
                            lista_configuracao_gerais.Add(configuracao);
                        }
                    }
                }
            }
            // The connection has no explicit Close here, but leaving the using block disposes it,
            // so the effect is the same as in the other methods.
            return lista_configuracao_gerais;
        }
        // Usuário web


        public async Task CadastrarUsuarioNoServidorWeb(string json)
        {
            try
            {
                // The statement runs as a fixed query from StringTable with no parameters bound,
                // and it opens an NpgsqlConnection with the conexao_banco_de_dados string.
                string sqlQuery = StringTable.oC();

                // Database connection and query execution
                using (NpgsqlConnection connection = new NpgsqlConnection(conexao_banco_de_dados))
                {
                    connection.Open();

                    using (NpgsqlCommand command = new NpgsqlCommand(sqlQuery, connection))
                    {
                        // All of the work runs synchronously before the method's Task is returned,
                        // because the body has no await.
                        command.ExecuteNonQuery();
                    }

                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box and not rethrown, so the caller's Task
                // always completes successfully.
                MessageBox.Show(StringTable.StringAt1556() + ex.Message);
            }
        }

        public async Task Atualizar_update_UsuarioNoServidorWeb(string id_sistema, string data_login)
        {
            try
            {
                // This is a fixed query with no parameters. The id_sistema and data_login
                // arguments are not bound to the command.
                string sqlQuery = StringTable.OY();

                // Database connection and query execution
                using (NpgsqlConnection connection = new NpgsqlConnection(conexao_banco_de_dados))
                {
                    connection.Open();

                    using (NpgsqlCommand command = new NpgsqlCommand(sqlQuery, connection))
                    {
                        command.ExecuteNonQuery();
                    }

                    connection.Close();
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Downloads a JSON list of versao_sistema entries and writes each entry's base64 arquivo
        /// field to a file named by StringAt1555 inside destinationFilePath.
        /// </summary>
        public void DownloadFileFromDatabase(string destinationFilePath)
        {
            string serverUrl = Resources.StringTable.StringAt1554();

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // DownloadString blocks the calling thread until the whole response arrives.
                    // Network errors are handled by the catch below.
                    string newJsonContent = client.DownloadString(serverUrl);

                    // The JSON has to be an array. If it isn't, or if the literal is null, the
                    // resulting exception or null reference lands in the catch below.
                    List<versao_sistema> newVersionSistema = JsonConvert.DeserializeObject<List<versao_sistema>>(newJsonContent);

                    // Every entry is written to the same destination file name, so when there are
                    // several entries the last one's bytes are what remain. An invalid base64
                    // value stops the loop at that entry.
                    foreach (var item in newVersionSistema)
                    {

                        // Decodifica o base64 para bytes
                        byte[] fileBytes = Convert.FromBase64String(item.arquivo);

                        // Define o caminho de destino
                        string destinationFile = System.IO.Path.Combine(destinationFilePath, Resources.StringTable.StringAt1555());

                        // Garante que a pasta exista
                        if (!Directory.Exists(destinationFilePath))
                            Directory.CreateDirectory(destinationFilePath);

                        // Grava o arquivo .exe
                        File.WriteAllBytes(destinationFile, fileBytes);
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and the method returns normally. The caller
                // cannot tell from the return whether a file was written.
                MessageBox.Show(StringTable.StringAt1556() + ex.Message);
            }
        }


        /// <summary>
        /// Returns the versao of the last entry in the downloaded list. If the list is empty or the
        /// request fails, it returns the GetString16 value.
        /// </summary>
        public string ConsultarVersaoDoArquivo() // Consultar a versão do arquivo dentro do banco.. Caso seja diferente comparado a versão desse aprograme, o robo baixar o executável
        {
            // This starting value is what the caller gets on any failure, so it has to be treated
            // as meaning that no version is known.
            string versao = StringTable.GetString16();

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    string url = StringTable.StringAt1557();
                    string newJsonContent = client.DownloadString(url);

                    List<versao_sistema> newVersionSistema = JsonConvert.DeserializeObject<List<versao_sistema>>(newJsonContent);

                    foreach (var item in newVersionSistema)
                    {
                        // Each pass overwrites versao, so only the final entry's version survives.
                        // For example, entries "1.0" and "1.2" return "1.2".
                        versao = item.versao;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.StringAt1556() + ex.Message);
            }
            return versao;
        }
        /// <summary>
        /// Reports whether the user list endpoint answered with JSON that parses as a list of
        /// usuario_web. The contents of the list do not affect the result.
        /// </summary>
        public Boolean VerificarServidorMySQL_web()
        {
            Boolean verificaServidor_web = false;

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    string url = StringTable.StringAt1558();
                    string newJsonContent = client.DownloadString(url);

                    // If parsing throws, the catch runs before the flag is set, so false means
                    // that either the download or the parse failed.
                    List<usuario_web> newWeb = JsonConvert.DeserializeObject<List<usuario_web>>(newJsonContent);

                    // Se a solicitação for bem-sucedida, retornar true
                    verificaServidor_web = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.StringAt1556() + ex.Message);
            }

            // On failure the user has already seen a message box, so callers that also show an
            // error will show two messages.
            return verificaServidor_web;
        }

        /// <summary>
        /// Finds the licence holder email for this machine by matching the downloaded users'
        /// CpuInfox and MACx against this instance's cpuInfox and MACx fields. It returns the
        /// GetString316 value when no user matches.
        /// </summary>
        public string Obter_Email_Usuario_Web()
        {
            // This starting value is returned unchanged when the list has no matching machine or
            // when the inner catch handles an error.
            string emailCliente = StringTable.GetString316();

            // cpuid() runs before the download, and the match below reads the instance fields
            // cpuInfox and MACx.
            cpuid();

            try
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        string url = StringTable.StringAt1558();
                        string newJsonContent = client.DownloadString(url);

                        List<usuario_web> newWeb = JsonConvert.DeserializeObject<List<usuario_web>>(newJsonContent);

                        foreach (var item in newWeb)
                        {
                            string cpuInfox = item.CpuInfox;
                            string MACx = item.MACx;

                            // Both values must be equal (ordinal string equality). A user with the
                            // right CPU but a different MAC does not match.
                            if (cpuInfox == this.cpuInfox && MACx == this.MACx)
                            {
                                // Once a match is found, the email is the item's Licenciado value.
                                // The Task returned by Atualizar_update_UsuarioNoServidorWeb is
                                // not awaited. Because that method has no await, its database work
                                // finishes before the next line runs, and it swallows its own
                                // errors.
                                emailCliente = item.Licenciado;

                                // Executar a atualização de forma assíncrona
                                Atualizar_update_UsuarioNoServidorWeb(item.IdSistema.ToString(), DateTime.Now.ToString());

                                // The pattern match is false when no open form has that name or
                                // the form is not a FrmPrincipal, and in that case the Invoke is
                                // skipped.
                                if (Application.OpenForms[StringTable.GetString271()] is FrmPrincipal formPrincipalAbrir)
                                {
                                    // Invoke blocks until the form's UI thread has run the
                                    // delegate.
                                    formPrincipalAbrir.Invoke(new MethodInvoker(delegate
                                    {
                                    }));
                                }

                                string idSistema = Convert.ToString(item.IdSistema);

                                break; // Não é necessário verificar os demais itens se já foi encontrado um com os dados da máquina
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(StringTable.StringAt1556() + ex.Message);
                }
            }
            catch
            {
                // The inner catch handles errors from the download, parsing and loop. This outer
                // handler is reached only if the inner handler itself throws, and it returns null
                // instead of the default email.
                return null;
            }

            // The result is either the matched Licenciado value or the GetString316 default, and
            // the default covers both "no match" and "request failed".
            return emailCliente;
        }




        /// <summary>
        /// Inserts the payroll and revenue figures of each faturamento_para_fator_r whose cnpj and
        /// apuracao pair isn't already stored, all inside one transaction.
        /// </summary>
        public void InserirFatorREmMassa(List<faturamento_para_fator_r> listaFaturamento)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();
                // If any row throws, the using block disposes the transaction without a commit, so
                // SQLite rolls back every insert made in this call.
                using (var transaction = connection.BeginTransaction())
                {
                    // Comandos agora são criados fora do loop para serem reutilizados
                    var checkExistQuery = StringTable.StringAt1560();
                    var insertQuery = StringTable.StringAt1559();

                    // Both commands get their parameters once and then have only their values
                    // reassigned for each row, and parameters are looked up by name.
                    using (var checkCommand = new SQLiteCommand(checkExistQuery, connection))
                    using (var insertCommand = new SQLiteCommand(insertQuery, connection))
                    {
                        // The check command binds only cnpj and apuracao, so the duplicate test is
                        // on that pair alone. A second row for the same month with different
                        // values is not stored.
                        checkCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1561()));
                        checkCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1562()));

                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1561()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1562()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1563()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1564()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1565()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1566()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1567()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1568()));

                        // An empty list runs no statements and just commits an empty transaction.
                        foreach (var faturamento_para_fator in listaFaturamento)
                        {
                            // Verifica se o registro já existe
                            checkCommand.Parameters[StringTable.StringAt1561()].Value = faturamento_para_fator.cnpj;
                            checkCommand.Parameters[StringTable.StringAt1562()].Value = faturamento_para_fator.apuracao;

                            // The count query's result is cast straight to long. A row inserted
                            // earlier in this same loop is visible to it, so a duplicate inside
                            // listaFaturamento is inserted only once, with the first occurrence's
                            // values.
                            var existingRecordCount = (long)checkCommand.ExecuteScalar();
                            // Se não existir, insere o novo registro
                            if (existingRecordCount == 0)
                            {
                                // The cnpj filter runs after the existence check. A null cnpj or
                                // one equal to the GetString16 value is looked up and then skipped
                                // without inserting.
                                if (faturamento_para_fator.cnpj != StringTable.GetString16() && faturamento_para_fator.cnpj != null)
                                {

                                    // Atribuição de valores aos parâmetros para a inserção
                                    insertCommand.Parameters[StringTable.StringAt1561()].Value = faturamento_para_fator.cnpj;
                                    insertCommand.Parameters[StringTable.StringAt1562()].Value = faturamento_para_fator.apuracao;
                                    insertCommand.Parameters[StringTable.StringAt1563()].Value = faturamento_para_fator.interno;
                                    insertCommand.Parameters[StringTable.StringAt1564()].Value = faturamento_para_fator.externo;
                                    insertCommand.Parameters[StringTable.StringAt1565()].Value = faturamento_para_fator.Salario;
                                    insertCommand.Parameters[StringTable.StringAt1566()].Value = faturamento_para_fator.pro_labore;
                                    insertCommand.Parameters[StringTable.StringAt1567()].Value = faturamento_para_fator.cpp;
                                    insertCommand.Parameters[StringTable.StringAt1568()].Value = faturamento_para_fator.fgts;

                                    // Executa o comando de inserção
                                    insertCommand.ExecuteNonQuery();
                                }
                            }
                        }
                        // Commit da transação, agora fora do foreach para melhor performance
                        transaction.Commit();

                    }
                    connection.Close();
                }

            }

        }
        /// <summary>
        /// Overwrites every Fator R field of each row found by item.id_sistema, in one transaction.
        /// An id with no matching row changes nothing and raises no error.
        /// </summary>
        public void AtualizarRegistrosEmMassa(List<faturamento_para_fator_r> listaFaturamento)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();
                // All the updates commit together. An exception on any item rolls back the earlier
                // ones when the transaction is disposed.
                using (var transaction = connection.BeginTransaction())
                {
                    var updateQuery = StringTable.StringAt1569();

                    using (var updateCommand = new SQLiteCommand(updateQuery, connection))
                    {
                        // The id parameter name is the one DeletarFatorR uses as its key. The
                        // other eight names match the ones InserirFatorREmMassa binds.
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1570()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1561()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1562()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1563()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1564()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1565()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1566()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1567()));
                        updateCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1568()));

                        // Unlike the insert methods, no row is filtered here: null or blank cnpj
                        // values are written as given.
                        foreach (var item in listaFaturamento)
                        {
                            // Atribui valores aos parâmetros para a atualização
                            updateCommand.Parameters[StringTable.StringAt1570()].Value = item.id_sistema;
                            updateCommand.Parameters[StringTable.StringAt1561()].Value = item.cnpj;
                            updateCommand.Parameters[StringTable.StringAt1562()].Value = item.apuracao;
                            updateCommand.Parameters[StringTable.StringAt1563()].Value = item.interno;
                            updateCommand.Parameters[StringTable.StringAt1564()].Value = item.externo;
                            updateCommand.Parameters[StringTable.StringAt1565()].Value = item.Salario;
                            updateCommand.Parameters[StringTable.StringAt1566()].Value = item.pro_labore;
                            updateCommand.Parameters[StringTable.StringAt1567()].Value = item.cpp;
                            updateCommand.Parameters[StringTable.StringAt1568()].Value = item.fgts;

                            // All nine values are reassigned before each execute, so no value
                            // carries over from the previous item.
                            updateCommand.ExecuteNonQuery();
                        }

                        // Faz o commit da transação após todas as atualizações
                        transaction.Commit();
                    }
                }

                connection.Close();
            }
        }







        /// <summary>
        /// Stores the tax amounts of each item with atividade greater than zero, skipping any cnpj,
        /// apuracao and atividade combination that already exists, all in one transaction.
        /// </summary>
        public void InserirFatorREmMassa_impostos(List<faturamento_para_fator_r> listaFaturamento)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    // Comandos agora são criados fora do loop para serem reutilizados
                    var checkExistQuery = StringTable.StringAt1572();
                    var insertQuery = StringTable.StringAt1571();

                    // The check key includes atividade, so one cnpj and month can hold one tax row
                    // for each activity. For example, atividade 1 and 2 in the same apuracao both
                    // get inserted.
                    using (var checkCommand = new SQLiteCommand(checkExistQuery, connection))
                    using (var insertCommand = new SQLiteCommand(insertQuery, connection))
                    {
                        checkCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1561()));
                        checkCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1562()));
                        checkCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1573()));

                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1561()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1562()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1573()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1574()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1575()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1576()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1577()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1578()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1579()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1580()));
                        insertCommand.Parameters.Add(new SQLiteParameter(StringTable.StringAt1581()));

                        foreach (var faturamento_para_fator in listaFaturamento)
                        {
                            // Items with atividade zero or negative are skipped before any query
                            // runs. No cnpj check is done here, unlike InserirFatorREmMassa.
                            if (faturamento_para_fator.atividade > 0)
                            {
                                // Verifica se o registro já existe
                                checkCommand.Parameters[StringTable.StringAt1561()].Value = faturamento_para_fator.cnpj;
                                checkCommand.Parameters[StringTable.StringAt1562()].Value = faturamento_para_fator.apuracao;
                                checkCommand.Parameters[StringTable.StringAt1573()].Value = faturamento_para_fator.atividade;

                                // Rows inserted earlier in this loop count toward the check, so
                                // repeated keys in the list are inserted only once.
                                var existingRecordCount = (long)checkCommand.ExecuteScalar();

                                // Se não existir, insere o novo registro
                                if (existingRecordCount == 0)
                                {
                                    // Atribuição de valores aos parâmetros para a inserção
                                    insertCommand.Parameters[StringTable.StringAt1561()].Value = faturamento_para_fator.cnpj;
                                    insertCommand.Parameters[StringTable.StringAt1562()].Value = faturamento_para_fator.apuracao;
                                    insertCommand.Parameters[StringTable.StringAt1574()].Value = faturamento_para_fator.irpj;
                                    insertCommand.Parameters[StringTable.StringAt1575()].Value = faturamento_para_fator.csll;
                                    insertCommand.Parameters[StringTable.StringAt1576()].Value = faturamento_para_fator.cofins;
                                    insertCommand.Parameters[StringTable.StringAt1577()].Value = faturamento_para_fator.pis_pasep;
                                    insertCommand.Parameters[StringTable.StringAt1578()].Value = faturamento_para_fator.inss_cpp;
                                    insertCommand.Parameters[StringTable.StringAt1579()].Value = faturamento_para_fator.icms;
                                    insertCommand.Parameters[StringTable.StringAt1580()].Value = faturamento_para_fator.ipi;
                                    insertCommand.Parameters[StringTable.StringAt1581()].Value = faturamento_para_fator.iss;
                                    // Setting atividade last is fine because parameters are bound
                                    // by name, but every one of the eleven must be assigned before
                                    // the execute.
                                    insertCommand.Parameters[StringTable.StringAt1573()].Value = faturamento_para_fator.atividade;

                                    // Executa o comando de inserção
                                    insertCommand.ExecuteNonQuery();
                                }
                            }
                        }

                        // Commit da transação, agora fora do foreach para melhor performance
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Deletes the single Fator R row found by the same id parameter name that
        /// AtualizarRegistrosEmMassa uses as its key.
        /// </summary>
        public void DeletarFatorR(string id_sistema)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1582();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1570(), id_sistema);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }
        /// <summary>
        /// Deletes every row the StringAt1583 query matches for this cnpj, using the cnpj parameter
        /// name shared with the bulk insert methods.
        /// </summary>
        public void DeletarFatorR_por_cnpj(string cnpj)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1583();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }



        /// <summary>
        /// Deletes rows for one cnpj and apuracao pair, covering every atividade for that month. It
        /// binds the same two parameter names the tax insert uses in its existence check.
        /// </summary>
        public void DeletarFatorR_impostos(string cnpj, string apuracao)
        {
            using (var connection = new SQLiteConnection(conexao_banco_de_dados))
            {
                connection.Open();

                var query = StringTable.StringAt1584();

                using (var command = new SQLiteCommand(query, connection))
                {
                    command.Parameters.AddWithValue(StringTable.StringAt1561(), cnpj);
                    command.Parameters.AddWithValue(StringTable.StringAt1562(), apuracao);

                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
        }

    }
}
