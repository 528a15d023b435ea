/*
 * Keeps a local SQLite store, monitor_xml.db beside the executable, that holds registered
 * companies and the invoice and freight document keys received for each recipient CNPJ. It also
 * converts between state abbreviations and state names. Each database method opens its own
 * connection from the shared connection string and closes it before returning. Company rows are
 * created, listed, updated and deleted in Empresa, and the two AtualizandoUltimoNSU methods move
 * each company's cursors and status fields forward. Document rows flow through public lists: a
 * caller fills lista_NFeEmitidas, then an insert or update method reloads the stored keys for the
 * recipient into a ja_no_banco list, compares by key and writes either only the new rows or only
 * the existing ones. The query methods clear and refill those same list fields and return them, so
 * results are shared instance state rather than fresh copies.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    /// <summary>
    /// The only state is the connection string and the result lists, and every query call clears
    /// and refills one of those lists. Two overlapping calls on one instance can therefore empty
    /// each other's results, and a caller that holds a returned list sees it change on the next
    /// call.
    /// </summary>
    public class Monitor_de_XML
    {
        /// <summary>
        /// The file name is appended straight to BaseDirectory, which normally ends with a
        /// directory separator. datetimeformat=CurrentCulture makes the provider write and read
        /// dates as text in the current culture's format. The query methods parse data_emissao with
        /// Convert.ToDateTime, which also uses the current culture, so the two sides agree only
        /// while the machine culture stays the same.
        /// </summary>
        public string conexao_banco_de_dados_monitorXML =
            "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + @"monitor_xml.db;Version=3;" +
            "datetimeformat=CurrentCulture";


        /// <summary>
        /// Filled by ConsultarEmpresas, which clears it first and then returns this same instance.
        /// </summary>
        public List<Empresas> lst_Empresas = new List<Empresas>();
        public List<RetornoSefaz> lst_RetornoSefaz = new List<RetornoSefaz>();

        /// <summary>
        /// One Empresa row with every column kept as text. ConsultarEmpresas copies the table id
        /// into both id_sistema and id_sistema_interno, and NULL columns arrive as empty strings
        /// because DBNull.ToString returns an empty string.
        /// </summary>
        public class Empresas
        {
            public string id_sistema { get; set; }
            public string id_sistema_interno { get; set; }
            public string cnpj { get; set; }
            public string uf { get; set; }
            public string razao_social { get; set; }
            public string serial_certificado { get; set; }
            public string vencimento { get; set; }
            public string ciencia_operacao { get; set; }
            public string uf_ibge { get; set; }
            /// <summary>
            /// The NF-e cursor and the freight cursor are stored as text and are moved separately
            /// by AtualizandoUltimoNSU and AtualizandoUltimoNSU_CTE.
            /// </summary>
            public string ultimo_nsu { get; set; }
            public string ultimo_nsu_fretes { get; set; }
            public string status_NFE { get; set; }
            public string status_CTE { get; set; }
            /// <summary>
            /// Set to chaves2.Etiquetas.Padrao when a company is inserted; only the update methods
            /// write other values here.
            /// </summary>
            public string ultima_verificacao_NFE { get; set; }
            public string ultima_verificacao_CTE { get; set; }
        }

        public class RetornoSefaz
        {
            public string cnpj_destinatario { get; set; }
            public string texto_retorno { get; set; }
        }


        /// <summary>
        /// Row type shared by the invoice table chaves_eventos_emitidas and the freight table
        /// chaves_eventos_emitidas_CTE. data_emissao is the only typed field, and a stored row
        /// whose issue date cannot be parsed is dropped by the query methods instead of being
        /// loaded.
        /// </summary>
        public class NFeEmitidas
        {
            public string cnpj_destinatario { get; set; }
            public string cnpj_emitente { get; set; }
            public DateTime data_emissao { get; set; }
            public string chave { get; set; }
            public string serie { get; set; }
            public string numero { get; set; }
            public string dataevento { get; set; }
            public string tipoevento { get; set; }
            /// <summary>
            /// Has no column of its own. The two event update methods write it into the situacao
            /// column and use it, together with situacao_nfe, to decide whether to write at all.
            /// </summary>
            public string DescricaoEvento { get; set; }
            public string chave_referenciada { get; set; }
            public string Uf { get; set; }
            public string Valor { get; set; }
            public string cfop { get; set; }
            public string cienciaemissao { get; set; }
            public string data_autorizacao { get; set; }
            public string situacao_nfe { get; set; }
            public string cadastrado { get; set; }
            public string nsu { get; set; }
            public string informacoes { get; set; }
            public string situacao_manifestacao { get; set; }
            public string tipo_emissao { get; set; }
            public string nome_emitente { get; set; }
            public string ie_emitente { get; set; }
            public string tomador { get; set; }
            public string inicio_prestacao { get; set; }
            public string final_prestacao { get; set; }
            public string icms_frete { get; set; }
        }

        /// <summary>
        /// Input list for all the insert and update methods, and also the output of
        /// ConsultarRelacaoDeNotas, which clears it. Calling that query between filling this list
        /// and writing it replaces the pending rows with the stored ones.
        /// </summary>
        public List<NFeEmitidas> lista_NFeEmitidas = new List<NFeEmitidas>();
        /// <summary>
        /// Snapshot of the invoice rows already stored for one recipient.
        /// ConsultarRelacaoDeNotas_ja_no_banco reloads it at the start of each invoice insert or
        /// update call, and those methods use it only to compare keys.
        /// </summary>
        public List<NFeEmitidas> lista_NFeEmitidas_ja_no_banco = new List<NFeEmitidas>();


        /// <summary>
        /// Output of ConsultarRelacaoDeNotas_CTE, cleared on each call; no insert or update method
        /// reads it.
        /// </summary>
        public List<NFeEmitidas> lista_NFeEmitidas_CTE = new List<NFeEmitidas>();
        /// <summary>
        /// Snapshot of stored freight rows, reloaded at the start of the freight insert and the
        /// freight event update.
        /// </summary>
        public List<NFeEmitidas> lista_NFeEmitidas_ja_no_banco_CTE = new List<NFeEmitidas>();

        /// <summary>
        /// Converts in both directions: "SP" gives "São Paulo" and "São Paulo" gives "SP". Matching
        /// is exact and case-sensitive, so "sp" or "Sao Paulo" falls through to the fixed error
        /// text. No exception is thrown for unknown input, so callers must compare the result
        /// against that text, but a null argument makes ContainsKey throw ArgumentNullException.
        /// The table is rebuilt on every call.
        /// </summary>
        public string ufestado(string UF_consulta)
        {
            // Dicionário com as UFs e estados
            Dictionary<string, string> estados_por_uf = new Dictionary<string, string>
            {
                { "AC", "Acre" },
                { "AL", "Alagoas" },
                { "AM", "Amazonas" },
                { "AP", "Amapá" },
                { "BA", "Bahia" },
                { "CE", "Ceará" },
                { "DF", "Distrito Federal" },
                { "ES", "Espírito Santo" },
                { "GO", "Goiás" },
                { "MA", "Maranhão" },
                { "MG", "Minas Gerais" },
                { "MS", "Mato Grosso do Sul" },
                { "MT", "Mato Grosso" },
                { "PA", "Pará" },
                { "PB", "Paraíba" },
                { "PE", "Pernambuco" },
                { "PI", "Piauí" },
                { "PR", "Paraná" },
                { "RJ", "Rio de Janeiro" },
                { "RN", "Rio Grande do Norte" },
                { "RO", "Rondônia" },
                { "RR", "Roraima" },
                { "RS", "Rio Grande do Sul" },
                { "SC", "Santa Catarina" },
                { "SE", "Sergipe" },
                { "SP", "São Paulo" },
                { "TO", "Tocantins" }
            };

            // Checagem rápida se o código é válido
            if (estados_por_uf.ContainsKey(UF_consulta))
            {
                return estados_por_uf[UF_consulta]; // Retorna o estado correspondente ao código
            }
            else if (estados_por_uf.ContainsValue(UF_consulta))
            {
                // Retorna a sigla correspondente ao nome do estado
                return estados_por_uf.FirstOrDefault(x => x.Value == UF_consulta).Key;
            }
            else
            {
                return "Código da UF inválido"; // Caso o código seja inválido
            }
        }





        /// <summary>
        /// Creates the four tables in order: Empresa, Status_NFE, chaves_eventos_emitidas and the
        /// freight documents' chaves_eventos_emitidas_CTE, which has the same columns. Errors are
        /// swallowed. If Empresa already exists, the first CREATE throws and the later tables are
        /// not attempted in that call.
        /// </summary>
        public void CriarTabelaSQlite()
        {
            // All four CREATE statements share this one connection. A SQLiteException on any of
            // them jumps to the empty catch. For example, if Empresa is created and Status_NFE
            // then fails, the tables after it stay missing, and every later call stops again at
            // the existing Empresa.
            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                // With the provider's default settings, opening creates an empty monitor_xml.db
                // when the file is absent, so this method is also what first creates the database
                // file.
                connection.Open();
                try
                {
                    // AUTOINCREMENT makes SQLite never reuse an id, even after
                    // ExcluirEmpresadoGrupo deletes the highest one. The UNIQUE constraint on cnpj
                    // is what makes a second InserirEmpresa with the same CNPJ fail.
                    string createTableQuery = "CREATE TABLE Empresa (id	INTEGER NOT NULL UNIQUE,cnpj	VARCHAR(255) NOT NULL UNIQUE," +
                        "uf	VARCHAR(255) NOT NULL,razao_social	VARCHAR(255) NOT NULL,serial_certificado	VARCHAR(255) NOT NULL," +
                        "vencimento	VARCHAR(45) NOT NULL,ciencia_operacao	VARCHAR(45) NOT NULL,uf_ibge	VARCHAR(45) NOT NULL,ultimo_nsu	VARCHAR(45)," +
                        "ultimo_nsu_fretes	VARCHAR(45),status_NFE	VARCHAR(45),status_CTE	VARCHAR(45),ultima_verificacao_NFE	VARCHAR(45)," +
                        "ultima_verificacao_CTE	VARCHAR(45), PRIMARY KEY(id AUTOINCREMENT))";
                    using (SQLiteCommand cmd = new SQLiteCommand(createTableQuery, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    string createTableQuery1 = "CREATE TABLE Status_NFE (id_status	INTEGER NOT NULL UNIQUE," +
                    " nome_status	VARCHAR(45) NOT NULL, PRIMARY KEY(id_status AUTOINCREMENT))";
                    using (SQLiteCommand cmd = new SQLiteCommand(createTableQuery1, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // No column is unique or a key, so the only thing that keeps duplicate
                    // chave_acesso values out is the key comparison done by the insert methods
                    // before writing. The datetime columns receive whatever text the provider
                    // produces under the connection's datetimeformat setting.
                    string createTableQuery2 = "CREATE TABLE chaves_eventos_emitidas ( cnpj_destinatario varchar(200)," +
                    "cnpj_emitente varchar(200),data_emissao datetime,chave_acesso varchar(45)," +
                    "serie varchar(10),numero varchar(45),data_evento datetime,tipo_evento varchar(10),descevento varchar(100)," +
                    "chave_referenciada varchar(45), uf_emitente varchar(5), valor_nota varchar(45), cfop varchar(45), ciencia_operacao varchar(10),data_autorizacao datetime,situacao varchar(45),cadastrado char(2),nsu varchar(45),informacoes text,situacao_manifestacao varchar(45),tipo_emissao varchar(40),nome_emitente varchar(200),ie_emitente varchar(45), tomador varchar(40), inicio_prestacao varchar(10), final_prestacao varchar(10), icms_frete varchar(45)) ";
                    using (SQLiteCommand cmd = new SQLiteCommand(createTableQuery2, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // The freight table has the same columns as the invoice table above.
                    string createTableQuery3 = createTableQuery2.Replace("CREATE TABLE chaves_eventos_emitidas (", "CREATE TABLE chaves_eventos_emitidas_CTE (");
                    using (SQLiteCommand cmd = new SQLiteCommand(createTableQuery3, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                }
                catch (SQLiteException ex)
                {
                }
                finally
                {
                    connection.Close();
                }
            }


        }

        /// <summary>
        /// Adds one company and leaves the id to AUTOINCREMENT. All four status and last-check
        /// columns are set to chaves2.Etiquetas.Padrao rather than taken from the caller. A
        /// duplicate cnpj raises a SQLiteException that is shown in a message box; the method then
        /// returns normally and nothing is inserted.
        /// </summary>
        public void InserirEmpresa(string cnpj, string uf, string razao_social, string serial_certificado, string vencimento, string ciencia_operacao, string uf_ibge, string ultimo_nsu, string ultimo_nsu_fretes)
        {

            string insertSql = "INSERT INTO Empresa (cnpj, uf, razao_social, serial_certificado, vencimento, ciencia_operacao,uf_ibge, ultimo_nsu, ultimo_nsu_fretes,status_NFE,status_CTE,ultima_verificacao_NFE,ultima_verificacao_CTE) " +
                               "VALUES (@cnpj, @uf, @razao_social, @serial_certificado, @vencimento, @ciencia_operacao, @uf_ibge, @ultimo_nsu, @ultimo_nsu_fretes,@status_NFE,@status_CTE,@ultima_verificacao_NFE,@ultima_verificacao_CTE)";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    using (var command = new SQLiteCommand(insertSql, connection))
                    {
                        // Adicionando os parâmetros com AddWithValue
                        command.Parameters.AddWithValue("@cnpj", cnpj);
                        command.Parameters.AddWithValue("@uf", uf);
                        command.Parameters.AddWithValue("@razao_social", razao_social);
                        command.Parameters.AddWithValue("@serial_certificado", serial_certificado);
                        command.Parameters.AddWithValue("@vencimento", vencimento);
                        command.Parameters.AddWithValue("@ciencia_operacao", ciencia_operacao);
                        command.Parameters.AddWithValue("@uf_ibge", uf_ibge);
                        command.Parameters.AddWithValue("@ultimo_nsu", ultimo_nsu);
                        command.Parameters.AddWithValue("@ultimo_nsu_fretes", ultimo_nsu_fretes);
                        // Only AtualizandoUltimoNSU and AtualizandoUltimoNSU_CTE later replace
                        // these four values; AtualizandoEmpresa writes only ultima_verificacao_NFE
                        // among them.
                        command.Parameters.AddWithValue("@status_NFE", chaves2.Etiquetas.Padrao);
                        command.Parameters.AddWithValue("@status_CTE", chaves2.Etiquetas.Padrao);
                        command.Parameters.AddWithValue("@ultima_verificacao_NFE", chaves2.Etiquetas.Padrao);
                        command.Parameters.AddWithValue("@ultima_verificacao_CTE", chaves2.Etiquetas.Padrao);


                        // The connection opens only after every parameter is bound, and it stays
                        // open just for this one statement.
                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }
                catch (SQLiteException ex)
                {
                    // The message shows the whole exception text, including the stack trace. The
                    // error is not rethrown, so the caller cannot tell that the insert failed.
                    MessageBox.Show(ex.ToString() ?? chaves2.Etiquetas.Padrao);
                }
            }




        }

        /// <summary>
        /// Updates the stored company matched by cnpj. An unknown cnpj updates zero rows and gives
        /// no error. The last-check value goes only into the NF-e column.
        /// </summary>
        public void AtualizandoEmpresa(string cnpj, string uf, string razao_social, string serial_certificado, string vencimento, string ciencia_operacao, string uf_ibge, string ultimo_nsu, string ultimo_nsu_fretes, string ultima_verificacao)
        {

            // status_NFE, status_CTE and ultima_verificacao_CTE are left as they are. cnpj cannot
            // be changed here because it is the match key in the WHERE clause.
            string insertSql = "UPDATE Empresa SET uf=@uf, razao_social=@razao_social, serial_certificado=@serial_certificado, vencimento=@vencimento, ciencia_operacao=@ciencia_operacao," +
                               "uf_ibge=@uf_ibge, ultimo_nsu=@ultimo_nsu, ultimo_nsu_fretes=@ultimo_nsu_fretes,ultima_verificacao_NFE=@ultima_verificacao_NFE WHERE cnpj=@cnpj";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    using (var command = new SQLiteCommand(insertSql, connection))
                    {
                        // Adicionando os parâmetros com AddWithValue
                        command.Parameters.AddWithValue("@cnpj", cnpj);
                        command.Parameters.AddWithValue("@uf", uf);
                        command.Parameters.AddWithValue("@razao_social", razao_social);
                        command.Parameters.AddWithValue("@serial_certificado", serial_certificado);
                        command.Parameters.AddWithValue("@vencimento", vencimento);
                        command.Parameters.AddWithValue("@ciencia_operacao", ciencia_operacao);
                        command.Parameters.AddWithValue("@uf_ibge", uf_ibge);
                        command.Parameters.AddWithValue("@ultimo_nsu", ultimo_nsu);
                        command.Parameters.AddWithValue("@ultimo_nsu_fretes", ultimo_nsu_fretes);
                        command.Parameters.AddWithValue("@ultima_verificacao_NFE", ultima_verificacao);


                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }
                catch (SQLiteException ex)
                {
                    // After the message is shown, the call returns normally, so the caller cannot
                    // tell the update did not happen.
                    MessageBox.Show(ex.ToString());

                }
            }

        }

        //**********************
        //EMPRESA

        public void ExcluirEmpresadoGrupo(string id_sistema)
        {
            // Deletes by the numeric id, not by cnpj. Because the id column has INTEGER affinity,
            // SQLite converts a numeric string before comparing, so "7" matches id 7, and an
            // unknown id deletes nothing. There is no try/catch, so a database error reaches the
            // caller, unlike in the insert and update methods. Document rows are stored by
            // recipient CNPJ and are not removed here.
            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                string deleteQuery = "DELETE FROM Empresa WHERE id = @id";

                using (var cmd = new SQLiteCommand(deleteQuery, connection))
                {
                    cmd.Parameters.AddWithValue("@id", id_sistema);
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    connection.Close();
                }
            }

        }
        /// <summary>
        /// Loads every Empresa row into lst_Empresas and returns that field itself. Two calls
        /// therefore return the same list object, and the second call empties and refills what the
        /// first caller holds. Errors while opening or querying reach the caller; only errors while
        /// copying a single row are swallowed.
        /// </summary>
        public List<Empresas> ConsultarEmpresas()
        {
            lst_Empresas.Clear();

            var Query = "SELECT * FROM Empresa ";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                using (var command = new SQLiteCommand(Query, connection))

                {
                    connection.Open();

                    SQLiteDataReader reader = command.ExecuteReader();


                    // An empty result skips the loop, and the cleared list is returned empty.
                    if (reader.HasRows) // Verifica se há linhas no resultado
                    {
                        while (reader.Read()) // Percorre o resultado
                        {
                            // A row that throws while being copied is skipped silently, so the
                            // returned list can hold fewer companies than the table.
                            try
                            {
                                Empresas comp = new Empresas();
                                // The same id value fills both identifier fields.
                                comp.id_sistema = reader["id"].ToString();
                                comp.id_sistema_interno = reader["id"].ToString();
                                comp.cnpj = reader["cnpj"].ToString();
                                comp.uf = reader["uf"].ToString();
                                comp.razao_social = reader["razao_social"].ToString();
                                comp.serial_certificado = reader["serial_certificado"].ToString();
                                comp.vencimento = reader["vencimento"].ToString();
                                comp.ciencia_operacao = reader["ciencia_operacao"].ToString();
                                comp.uf_ibge = reader["uf_ibge"].ToString();
                                comp.ultimo_nsu = reader["ultimo_nsu"].ToString();
                                comp.ultimo_nsu_fretes = reader["ultimo_nsu_fretes"].ToString();
                                comp.status_NFE = reader["status_NFE"].ToString();
                                comp.status_CTE = reader["status_CTE"].ToString();
                                comp.ultima_verificacao_NFE = reader["ultima_verificacao_NFE"].ToString();
                                comp.ultima_verificacao_CTE = reader["ultima_verificacao_CTE"].ToString();

                                lst_Empresas.Add(comp);
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }


                    reader.Close();

                }
                connection.Close();
            }

            return lst_Empresas;


        }


        /// <summary>
        /// Moves the NF-e side of one company forward: its last NSU, its last-check value and its
        /// status, all matched by cnpj. Values are stored exactly as given, as text, so this method
        /// never compares the new NSU with the stored one. An unknown cnpj updates zero rows
        /// without error, and the freight columns are left untouched.
        /// </summary>
        public void AtualizandoUltimoNSU(string cnpj, string ultimo_nsu, string ultima_verificacao_NFE,string status_NFE)
        {

            string insertSql = "UPDATE Empresa SET ultimo_nsu=@ultimo_nsu,ultima_verificacao_NFE=@ultima_verificacao_NFE,status_NFE=@status_NFE WHERE cnpj=@cnpj";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    using (var command = new SQLiteCommand(insertSql, connection))
                    {
                        // Adicionando os parâmetros com AddWithValue
                        command.Parameters.AddWithValue("@cnpj", cnpj);
                        command.Parameters.AddWithValue("@ultimo_nsu", ultimo_nsu);
                        command.Parameters.AddWithValue("@ultima_verificacao_NFE", ultima_verificacao_NFE);
                        command.Parameters.AddWithValue("@status_NFE", status_NFE);


                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

        }
        /// <summary>
        /// Freight counterpart of AtualizandoUltimoNSU. The ultimo_nsu argument is written to
        /// ultimo_nsu_fretes, together with ultima_verificacao_CTE and status_CTE. The NF-e columns
        /// are not touched, so the two cursors move independently.
        /// </summary>
        public void AtualizandoUltimoNSU_CTE(string cnpj, string ultimo_nsu, string ultima_verificacao_CTE, string status_CTE)
        {

            string insertSql = "UPDATE Empresa SET ultimo_nsu_fretes=@ultimo_nsu_fretes,ultima_verificacao_CTE=@ultima_verificacao_CTE,status_CTE=@status_CTE WHERE cnpj=@cnpj";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    using (var command = new SQLiteCommand(insertSql, connection))
                    {
                        // Adicionando os parâmetros com AddWithValue
                        command.Parameters.AddWithValue("@cnpj", cnpj);
                        command.Parameters.AddWithValue("@ultimo_nsu_fretes", ultimo_nsu);
                        command.Parameters.AddWithValue("@ultima_verificacao_CTE", ultima_verificacao_CTE);
                        command.Parameters.AddWithValue("@status_CTE", status_CTE);


                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

        }


        /// <summary>
        /// Writes the pending rows held in lista_NFeEmitidas into chaves_eventos_emitidas, skipping
        /// any whose chave is already stored for the given recipient. The caller fills
        /// lista_NFeEmitidas first. The cnpj argument only selects which stored keys to compare
        /// against; each inserted row takes its recipient from item.cnpj_destinatario.
        /// </summary>
        public void InserirRelacaoDeNotasNaSefaz(string Cnpjdestinatario)
        {

            

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    connection.Open();
                    // One command bound to the open connection is reused for every row; its text
                    // and parameters are set again for each new item.
                    using (var command = new SQLiteCommand(connection))
                    {
                        // All inserts run between BeginTransaction and Commit, so they are written
                        // together. If an exception leaves the block before Commit, disposing the
                        // transaction rolls back the rows inserted so far.
                        using (var transaction = connection.BeginTransaction())
                        {
                            //Começa pegando as informações do banco para comparar se ja existe
                            ConsultarRelacaoDeNotas_ja_no_banco(Cnpjdestinatario);

                            // The stored keys are loaded once, just before this loop, on a
                            // separate connection, and rows inserted during the loop are not added
                            // to that snapshot. Two pending items with the same chave are
                            // therefore both inserted. Each item is checked by a linear scan, so
                            // the cost grows with the number of pending rows times the number of
                            // stored rows.
                            foreach (var item in lista_NFeEmitidas)
                            {
                                // existe starts as the Padrao label and becomes Sim only on an
                                // exact, case-sensitive key match; the insert below runs only
                                // while it is still Padrao.
                                string existe = chaves2.Etiquetas.Padrao;

                                //Verifica se a chave ja existe na lista vindo do banco
                                foreach (var chaves in lista_NFeEmitidas_ja_no_banco)
                                {
                                    if (chaves.chave == item.chave)
                                    {
                                        existe = chaves2.Etiquetas.Sim;
                                        break;
                                    }

                                }


                                //Diferente de sim, ela vai cadastrar normalmente
                                if (existe == chaves2.Etiquetas.Padrao)
                                {
                                    // item.tipo_emissao reaches the tipo_emissao column through
                                    // the parameter named @tipo_evento. Columns not listed here,
                                    // such as data_evento, tipo_evento and descevento, are left
                                    // NULL in new rows.
                                    command.CommandText = "INSERT INTO chaves_eventos_emitidas (cnpj_destinatario,data_emissao,chave_acesso,serie,numero,cnpj_emitente," +
                                        "ie_emitente,nome_emitente,uf_emitente,valor_nota,tipo_emissao,situacao_manifestacao,informacoes,nsu,cadastrado,situacao,data_autorizacao,ciencia_operacao,cfop,inicio_prestacao,final_prestacao,icms_frete) " +
                                    "VALUES (@cnpj_destinatario,@data_emissao,@chave_acesso,@serie,@numero,@cnpj_emitente,@ie_emitente,@nome_emitente," +
                                        "@uf_emitente,@valor_nota,@tipo_evento,@situacao_manifestacao,@informacoes,@nsu,@cadastrado,@situacao,@data_autorizacao,@ciencia_operacao,@cfop,@inicio_prestacao,@final_prestacao,@icms_frete)";

                                    command.Parameters.AddWithValue("@cnpj_destinatario", item.cnpj_destinatario);
                                    // data_emissao is the only DateTime parameter; the provider
                                    // turns it into text according to the datetimeformat set in
                                    // the connection string.
                                    command.Parameters.AddWithValue("@data_emissao", item.data_emissao);
                                    command.Parameters.AddWithValue("@chave_acesso", item.chave);
                                    command.Parameters.AddWithValue("@serie", item.serie);
                                    command.Parameters.AddWithValue("@numero", item.numero);
                                    command.Parameters.AddWithValue("@cnpj_emitente", item.cnpj_emitente);
                                    command.Parameters.AddWithValue("@ie_emitente", item.ie_emitente);
                                    command.Parameters.AddWithValue("@nome_emitente", item.nome_emitente);
                                    command.Parameters.AddWithValue("@uf_emitente", item.Uf);
                                    command.Parameters.AddWithValue("@valor_nota", item.Valor);
                                    command.Parameters.AddWithValue("@tipo_evento", item.tipo_emissao);
                                    command.Parameters.AddWithValue("@situacao_manifestacao", item.situacao_manifestacao);
                                    command.Parameters.AddWithValue("@informacoes", item.informacoes);
                                    command.Parameters.AddWithValue("@nsu", item.nsu);
                                    command.Parameters.AddWithValue("@cadastrado", item.cadastrado);
                                    command.Parameters.AddWithValue("@situacao", item.situacao_nfe);
                                    command.Parameters.AddWithValue("@data_autorizacao", item.data_autorizacao);
                                    command.Parameters.AddWithValue("@ciencia_operacao", item.cienciaemissao);
                                    command.Parameters.AddWithValue("@cfop", item.cfop);
                                    command.Parameters.AddWithValue("@chave_referenciada", item.chave_referenciada);
                                    command.Parameters.AddWithValue("@inicio_prestacao", item.inicio_prestacao);
                                    command.Parameters.AddWithValue("@final_prestacao", item.final_prestacao);
                                    command.Parameters.AddWithValue("@icms_frete", item.icms_frete);

                                    command.ExecuteNonQuery();
                                }



                            }

                            // Reached only after the whole pending list has been processed;
                            // nothing is committed before this point.
                            transaction.Commit();
                        }

                    }
                }
                catch (SQLiteException ex)
                {
                    // Any SQLiteException ends the loop, is shown here, and the method returns
                    // normally. Since the transaction was disposed without Commit, no row from
                    // this call remains.
                    MessageBox.Show(ex.ToString());
                }

                connection.Close();


            }


        }


        //Update para manifestações de Notas
        public void UpdateRelacaoDeNotasNaSefaz(string Cnpjdestinatario)
        {



            // Mirror of the insert. After reloading the stored keys for the recipient, it rewrites
            // recipient, state, value and CFOP only for pending items whose chave is already
            // stored, and it ignores new ones. The WHERE clause matches on chave_acesso alone, so
            // every stored row with that key is updated, whatever recipient it had. Setting
            // chave_acesso to the value it is matched on leaves the key unchanged.
            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(connection))
                    {
                        using (var transaction = connection.BeginTransaction())
                        {
                            //Começa pegando as informações do banco para comparar se ja existe
                            ConsultarRelacaoDeNotas_ja_no_banco(Cnpjdestinatario);

                            foreach (var item in lista_NFeEmitidas)
                            {
                                string existe = chaves2.Etiquetas.Padrao;

                                //Verifica se a chave ja existe na lista vindo do banco
                                foreach (var chaves in lista_NFeEmitidas_ja_no_banco)
                                {
                                    if (chaves.chave == item.chave)
                                    {
                                        existe = chaves2.Etiquetas.Sim;
                                        break;
                                    }

                                }


                                //Sim, ela vai pegar os dados e acualizar o banco
                                if (existe == chaves2.Etiquetas.Sim)
                                {
                                    command.CommandText = "UPDATE chaves_eventos_emitidas SET cnpj_destinatario=@cnpj_destinatario, chave_acesso=@chave_acesso," +
                                        "uf_emitente=@uf_emitente, valor_nota=@valor_nota, cfop=@cfop  WHERE chave_acesso=@chave_acesso";

                                    command.Parameters.AddWithValue("@cnpj_destinatario", item.cnpj_destinatario);
                                    command.Parameters.AddWithValue("@chave_acesso", item.chave);
                                    command.Parameters.AddWithValue("@uf_emitente", item.Uf);
                                    command.Parameters.AddWithValue("@valor_nota", item.Valor);
                                    command.Parameters.AddWithValue("@cfop", item.cfop);

                                    command.ExecuteNonQuery();
                                }



                            }

                            // Commit makes all the updates visible at once; an exception before
                            // this point discards them when the transaction is disposed.
                            transaction.Commit();
                        }

                    }
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                connection.Close();


            }


        }


        /// <summary>
        /// Records events on invoices that are already stored. For each pending item whose key
        /// exists, the event description replaces the stored situacao, and recipient and state are
        /// rewritten too. Pending items with new keys are not inserted here, so
        /// InserirRelacaoDeNotasNaSefaz must run first for an event to land on a freshly received
        /// key.
        /// </summary>
        public void UpdateRelacaoDeNotasNaSefaz_Eventos(string Cnpjdestinatario)
        {



            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(connection))
                    {
                        using (var transaction = connection.BeginTransaction())
                        {
                            //Começa pegando as informações do banco para comparar se ja existe
                            ConsultarRelacaoDeNotas_ja_no_banco(Cnpjdestinatario);

                            foreach (var item in lista_NFeEmitidas)
                            {
                                string existe = chaves2.Etiquetas.Padrao;

                                //Verifica se a chave ja existe na lista vindo do banco
                                foreach (var chaves in lista_NFeEmitidas_ja_no_banco)
                                {
                                    if (chaves.chave == item.chave)
                                    {
                                        existe = chaves2.Etiquetas.Sim;
                                        break;
                                    }

                                }


                                //Sim, ela vai pegar os dados e acualizar o banco
                                if (existe == chaves2.Etiquetas.Sim)
                                {
                                    // situacao_nfe and DescricaoEvento must both be non-null and
                                    // differ from the Padrao label, otherwise the item is skipped.
                                    // For example, an item with a status but no event description
                                    // leaves its row unchanged. Only DescricaoEvento is written;
                                    // situacao_nfe only decides whether the update runs.
                                    if (item.situacao_nfe != chaves2.Etiquetas.Padrao && item.situacao_nfe != null && item.DescricaoEvento != chaves2.Etiquetas.Padrao && item.DescricaoEvento != null)
                                    {
                                        command.CommandText = "UPDATE chaves_eventos_emitidas SET cnpj_destinatario=@cnpj_destinatario, chave_acesso=@chave_acesso," +
                                        "uf_emitente=@uf_emitente, situacao=@situacao  WHERE chave_acesso=@chave_acesso";

                                        command.Parameters.AddWithValue("@cnpj_destinatario", item.cnpj_destinatario);
                                        command.Parameters.AddWithValue("@chave_acesso", item.chave);
                                        command.Parameters.AddWithValue("@uf_emitente", item.Uf);
                                        command.Parameters.AddWithValue("@situacao", item.DescricaoEvento);


                                        command.ExecuteNonQuery();
                                    }

                                }



                            }

                            transaction.Commit();
                        }

                    }
                }
                catch (SQLiteException ex)
                {
                    // The error is shown and swallowed; the uncommitted transaction is disposed,
                    // so none of this call's updates remain.
                    MessageBox.Show(ex.ToString());
                }

                connection.Close();


            }


        }


        /// <summary>
        /// Loads the stored invoice rows for one recipient into lista_NFeEmitidas and returns that
        /// field. Because that list is also the input of the insert and update methods, calling
        /// this discards any pending rows a caller had placed there. Fields this method does not
        /// read, such as DescricaoEvento, tomador, inicio_prestacao, final_prestacao and
        /// icms_frete, stay null.
        /// </summary>
        public List<NFeEmitidas> ConsultarRelacaoDeNotas(string Cnpjdestinatario)
        {
            lista_NFeEmitidas.Clear();

            var Query = "SELECT * FROM chaves_eventos_emitidas WHERE cnpj_destinatario=@cnpj_destinatario";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                using (var command = new SQLiteCommand(Query, connection))

                {
                    command.Parameters.AddWithValue("@cnpj_destinatario", Cnpjdestinatario);
                    connection.Open();

                    SQLiteDataReader reader = command.ExecuteReader();


                    if (reader.HasRows) // Verifica se há linhas no resultado
                    {
                        while (reader.Read()) // Percorre o resultado
                        {
                            try
                            {
                                NFeEmitidas comp = new NFeEmitidas();
                                comp.cnpj_destinatario = reader["cnpj_destinatario"].ToString();
                                comp.cnpj_emitente = reader["cnpj_emitente"].ToString();
                                // The stored text is parsed with the current culture. An empty or
                                // unparsable date throws, and the catch below drops the whole row,
                                // so the list can silently hold fewer rows than the table.
                                comp.data_emissao = Convert.ToDateTime(reader["data_emissao"].ToString());
                                comp.chave = reader["chave_acesso"].ToString();
                                comp.serie = reader["serie"].ToString();
                                comp.numero = reader["numero"].ToString();
                                comp.chave_referenciada = reader["chave_referenciada"].ToString();
                                comp.Uf = reader["uf_emitente"].ToString();
                                comp.Valor = reader["valor_nota"].ToString();
                                comp.cfop = reader["cfop"].ToString();
                                comp.cienciaemissao = reader["ciencia_operacao"].ToString();
                                comp.data_autorizacao = reader["data_autorizacao"].ToString();
                                comp.situacao_nfe = reader["situacao"].ToString();
                                comp.cadastrado = reader["cadastrado"].ToString();
                                comp.nsu = reader["nsu"].ToString();
                                comp.informacoes = reader["informacoes"].ToString();
                                comp.situacao_manifestacao = reader["situacao_manifestacao"].ToString();
                                comp.tipo_emissao = reader["tipo_emissao"].ToString();
                                comp.nome_emitente = reader["nome_emitente"].ToString();
                                comp.ie_emitente = reader["ie_emitente"].ToString();


                                lista_NFeEmitidas.Add(comp);
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }


                    reader.Close();

                }
                connection.Close();
            }

            return lista_NFeEmitidas;


        }

        /// <summary>
        /// Same query and mapping as ConsultarRelacaoDeNotas, but the result goes into
        /// lista_NFeEmitidas_ja_no_banco, so the pending rows in lista_NFeEmitidas survive. The
        /// insert and update methods use this snapshot for key comparison. A stored row dropped for
        /// an unparsable date is missing from the snapshot, so the insert method treats its key as
        /// new.
        /// </summary>
        public List<NFeEmitidas> ConsultarRelacaoDeNotas_ja_no_banco(string Cnpjdestinatario)
        {
            // Cleared first so that keys from a recipient queried earlier never enter the
            // comparison.
            lista_NFeEmitidas_ja_no_banco.Clear();

            var Query = "SELECT * FROM chaves_eventos_emitidas WHERE cnpj_destinatario=@cnpj_destinatario";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                using (var command = new SQLiteCommand(Query, connection))

                {
                    command.Parameters.AddWithValue("@cnpj_destinatario", Cnpjdestinatario);
                    connection.Open();

                    SQLiteDataReader reader = command.ExecuteReader();


                    if (reader.HasRows) // Verifica se há linhas no resultado
                    {
                        while (reader.Read()) // Percorre o resultado
                        {
                            try
                            {
                                NFeEmitidas comp = new NFeEmitidas();
                                comp.cnpj_destinatario = reader["cnpj_destinatario"].ToString();
                                comp.cnpj_emitente = reader["cnpj_emitente"].ToString();
                                comp.data_emissao = Convert.ToDateTime(reader["data_emissao"].ToString());
                                comp.chave = reader["chave_acesso"].ToString();
                                comp.serie = reader["serie"].ToString();
                                comp.numero = reader["numero"].ToString();
                                comp.chave_referenciada = reader["chave_referenciada"].ToString();
                                comp.Uf = reader["uf_emitente"].ToString();
                                comp.Valor = reader["valor_nota"].ToString();
                                comp.cfop = reader["cfop"].ToString();
                                comp.cienciaemissao = reader["ciencia_operacao"].ToString();
                                comp.data_autorizacao = reader["data_autorizacao"].ToString();
                                comp.situacao_nfe = reader["situacao"].ToString();
                                comp.cadastrado = reader["cadastrado"].ToString();
                                comp.nsu = reader["nsu"].ToString();
                                comp.informacoes = reader["informacoes"].ToString();
                                comp.situacao_manifestacao = reader["situacao_manifestacao"].ToString();
                                comp.tipo_emissao = reader["tipo_emissao"].ToString();
                                comp.nome_emitente = reader["nome_emitente"].ToString();
                                comp.ie_emitente = reader["ie_emitente"].ToString();

                                lista_NFeEmitidas_ja_no_banco.Add(comp);
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }


                    reader.Close();

                }
                connection.Close();
            }

            return lista_NFeEmitidas_ja_no_banco;


        }




        /// <summary>
        /// Freight counterpart of ConsultarRelacaoDeNotas: it reads chaves_eventos_emitidas_CTE for
        /// one recipient into lista_NFeEmitidas_CTE, which no write method reads, so calling it
        /// leaves the pending rows alone.
        /// </summary>
        public List<NFeEmitidas> ConsultarRelacaoDeNotas_CTE(string Cnpjdestinatario)
        {
            lista_NFeEmitidas_CTE.Clear();

            var Query = "SELECT * FROM chaves_eventos_emitidas_CTE WHERE cnpj_destinatario=@cnpj_destinatario";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                using (var command = new SQLiteCommand(Query, connection))

                {
                    command.Parameters.AddWithValue("@cnpj_destinatario", Cnpjdestinatario);
                    connection.Open();

                    SQLiteDataReader reader = command.ExecuteReader();


                    if (reader.HasRows) // Verifica se há linhas no resultado
                    {
                        while (reader.Read()) // Percorre o resultado
                        {
                            try
                            {
                                NFeEmitidas comp = new NFeEmitidas();
                                comp.cnpj_destinatario = reader["cnpj_destinatario"].ToString();
                                comp.cnpj_emitente = reader["cnpj_emitente"].ToString();
                                // As in the invoice queries, a date that does not parse in the
                                // current culture makes the catch below skip the whole row.
                                comp.data_emissao = Convert.ToDateTime(reader["data_emissao"].ToString());
                                comp.chave = reader["chave_acesso"].ToString();
                                comp.serie = reader["serie"].ToString();
                                comp.numero = reader["numero"].ToString();
                                comp.Uf = reader["uf_emitente"].ToString();
                                comp.Valor = reader["valor_nota"].ToString();
                                comp.cfop = reader["cfop"].ToString();
                                comp.cienciaemissao = reader["tipo_emissao"].ToString();
                                comp.data_autorizacao = reader["data_autorizacao"].ToString();
                                comp.situacao_nfe = reader["situacao"].ToString();
                                comp.cadastrado = reader["cadastrado"].ToString();
                                comp.nsu = reader["nsu"].ToString();
                                comp.informacoes = reader["informacoes"].ToString();
                                comp.situacao_manifestacao = reader["situacao_manifestacao"].ToString();
                                comp.tipo_emissao = reader["tipo_emissao"].ToString();
                                comp.nome_emitente = reader["nome_emitente"].ToString();
                                comp.ie_emitente = reader["ie_emitente"].ToString();

                                lista_NFeEmitidas_CTE.Add(comp);
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }


                    reader.Close();

                }
                connection.Close();
            }

            return lista_NFeEmitidas_CTE;


        }

        /// <summary>
        /// Freight snapshot used by InserirRelacaoDeNotasNaSefaz_CTE and
        /// UpdateRelacaoDeNotasNaSefaz_Eventos_CTE. It is reloaded on every call and drops rows
        /// whose date does not parse.
        /// </summary>
        public List<NFeEmitidas> ConsultarRelacaoDeNotas_ja_no_banco_CTE(string Cnpjdestinatario)
        {
            // Cleared first so that keys from a recipient queried earlier do not count as stored.
            lista_NFeEmitidas_ja_no_banco_CTE.Clear();

            var Query = "SELECT * FROM chaves_eventos_emitidas_CTE WHERE cnpj_destinatario=@cnpj_destinatario";

            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                using (var command = new SQLiteCommand(Query, connection))

                {
                    command.Parameters.AddWithValue("@cnpj_destinatario", Cnpjdestinatario);
                    connection.Open();

                    SQLiteDataReader reader = command.ExecuteReader();


                    if (reader.HasRows) // Verifica se há linhas no resultado
                    {
                        while (reader.Read()) // Percorre o resultado
                        {
                            try
                            {
                                NFeEmitidas comp = new NFeEmitidas();
                                comp.cnpj_destinatario = reader["cnpj_destinatario"].ToString();
                                comp.cnpj_emitente = reader["cnpj_emitente"].ToString();
                                comp.data_emissao = Convert.ToDateTime(reader["data_emissao"].ToString());
                                comp.chave = reader["chave_acesso"].ToString();
                                comp.serie = reader["serie"].ToString();
                                comp.numero = reader["numero"].ToString();
                                comp.Uf = reader["uf_emitente"].ToString();
                                comp.Valor = reader["valor_nota"].ToString();
                                comp.cfop = reader["cfop"].ToString();
                                comp.cienciaemissao = reader["tipo_emissao"].ToString();
                                comp.data_autorizacao = reader["data_autorizacao"].ToString();
                                comp.situacao_nfe = reader["situacao"].ToString();
                                comp.cadastrado = reader["cadastrado"].ToString();
                                comp.nsu = reader["nsu"].ToString();
                                comp.informacoes = reader["informacoes"].ToString();
                                comp.situacao_manifestacao = reader["situacao_manifestacao"].ToString();
                                comp.tipo_emissao = reader["tipo_emissao"].ToString();
                                comp.nome_emitente = reader["nome_emitente"].ToString();
                                comp.ie_emitente = reader["ie_emitente"].ToString();

                                lista_NFeEmitidas_ja_no_banco_CTE.Add(comp);
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }


                    reader.Close();

                }
                connection.Close();
            }

            return lista_NFeEmitidas_ja_no_banco_CTE;


        }

        /// <summary>
        /// Inserts pending rows into the freight table, skipping keys already stored there for the
        /// recipient. Its input is lista_NFeEmitidas, the same list the invoice insert reads, so
        /// the caller puts the freight documents in that list before calling. A key stored only in
        /// the invoice table does not count as existing here, because the two tables are checked
        /// separately.
        /// </summary>
        public void InserirRelacaoDeNotasNaSefaz_CTE(string Cnpjdestinatario)
        {



            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(connection))
                    {
                        // The whole batch is one transaction, so a failure part-way leaves none of
                        // this call's freight rows behind.
                        using (var transaction = connection.BeginTransaction())
                        {
                            //Começa pegando as informações do banco para comparar se ja existe
                            ConsultarRelacaoDeNotas_ja_no_banco_CTE(Cnpjdestinatario);

                            foreach (var item in lista_NFeEmitidas)
                            {
                                string existe = chaves2.Etiquetas.Padrao;

                                //Verifica se a chave ja existe na lista vindo do banco
                                foreach (var chaves in lista_NFeEmitidas_ja_no_banco_CTE)
                                {
                                    if (chaves.chave == item.chave)
                                    {
                                        existe = chaves2.Etiquetas.Sim;
                                        break;
                                    }

                                }


                                //Diferente de sim, ela vai cadastrar normalmente
                                if (existe == chaves2.Etiquetas.Padrao)
                                {
                                    // Uses the same column list and parameter mapping as the
                                    // invoice insert, including item.tipo_emissao bound through
                                    // @tipo_evento.
                                    command.CommandText = "INSERT INTO chaves_eventos_emitidas_CTE (cnpj_destinatario,data_emissao,chave_acesso,serie,numero,cnpj_emitente," +
                                        "ie_emitente,nome_emitente,uf_emitente,valor_nota,tipo_emissao,situacao_manifestacao,informacoes,nsu,cadastrado,situacao,data_autorizacao,ciencia_operacao,cfop,inicio_prestacao,final_prestacao,icms_frete) " +
                                    "VALUES (@cnpj_destinatario,@data_emissao,@chave_acesso,@serie,@numero,@cnpj_emitente,@ie_emitente,@nome_emitente," +
                                        "@uf_emitente,@valor_nota,@tipo_evento,@situacao_manifestacao,@informacoes,@nsu,@cadastrado,@situacao,@data_autorizacao,@ciencia_operacao,@cfop,@inicio_prestacao,@final_prestacao,@icms_frete)";

                                    command.Parameters.AddWithValue("@cnpj_destinatario", item.cnpj_destinatario);
                                    command.Parameters.AddWithValue("@data_emissao", item.data_emissao);
                                    command.Parameters.AddWithValue("@chave_acesso", item.chave);
                                    command.Parameters.AddWithValue("@serie", item.serie);
                                    command.Parameters.AddWithValue("@numero", item.numero);
                                    command.Parameters.AddWithValue("@cnpj_emitente", item.cnpj_emitente);
                                    command.Parameters.AddWithValue("@ie_emitente", item.ie_emitente);
                                    command.Parameters.AddWithValue("@nome_emitente", item.nome_emitente);
                                    command.Parameters.AddWithValue("@uf_emitente", item.Uf);
                                    command.Parameters.AddWithValue("@valor_nota", item.Valor);
                                    command.Parameters.AddWithValue("@tipo_evento", item.tipo_emissao);
                                    command.Parameters.AddWithValue("@situacao_manifestacao", item.situacao_manifestacao);
                                    command.Parameters.AddWithValue("@informacoes", item.informacoes);
                                    command.Parameters.AddWithValue("@nsu", item.nsu);
                                    command.Parameters.AddWithValue("@cadastrado", item.cadastrado);
                                    command.Parameters.AddWithValue("@situacao", item.situacao_nfe);
                                    command.Parameters.AddWithValue("@data_autorizacao", item.data_autorizacao);
                                    command.Parameters.AddWithValue("@ciencia_operacao", item.cienciaemissao);
                                    command.Parameters.AddWithValue("@cfop", item.cfop);
                                    command.Parameters.AddWithValue("@inicio_prestacao", item.inicio_prestacao);
                                    command.Parameters.AddWithValue("@final_prestacao", item.final_prestacao);
                                    command.Parameters.AddWithValue("@icms_frete", item.icms_frete);

                                    command.ExecuteNonQuery();
                                }



                            }

                            // Runs only after every pending item has been checked and, if new,
                            // inserted.
                            transaction.Commit();
                        }

                    }
                }
                catch (SQLiteException ex)
                {
                    // The error text is shown and the call returns normally, with the uncommitted
                    // inserts discarded.
                    MessageBox.Show(ex.ToString());
                }

                connection.Close();


            }


        }

        /// <summary>
        /// Freight counterpart of UpdateRelacaoDeNotasNaSefaz_Eventos. Under the same conditions on
        /// situacao_nfe and DescricaoEvento, it writes the event description into situacao for
        /// pending items whose key is already in the freight table. It matches on chave_acesso
        /// alone.
        /// </summary>
        public void UpdateRelacaoDeNotasNaSefaz_Eventos_CTE(string Cnpjdestinatario)
        {



            using (var connection = new SQLiteConnection(conexao_banco_de_dados_monitorXML))
            {
                try
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(connection))
                    {
                        using (var transaction = connection.BeginTransaction())
                        {
                            //Começa pegando as informações do banco para comparar se ja existe
                            ConsultarRelacaoDeNotas_ja_no_banco_CTE(Cnpjdestinatario);

                            // Also iterates lista_NFeEmitidas, so it applies events from whatever
                            // pending rows the caller loaded there.
                            foreach (var item in lista_NFeEmitidas)
                            {
                                string existe = chaves2.Etiquetas.Padrao;

                                //Verifica se a chave ja existe na lista vindo do banco
                                foreach (var chaves in lista_NFeEmitidas_ja_no_banco_CTE)
                                {
                                    if (chaves.chave == item.chave)
                                    {
                                        existe = chaves2.Etiquetas.Sim;
                                        break;
                                    }

                                }


                                //Sim, ela vai pegar os dados e acualizar o banco
                                if (existe == chaves2.Etiquetas.Sim)
                                {
                                    // Both values must be present and differ from the Padrao
                                    // label; an item with situacao_nfe set but DescricaoEvento
                                    // null is skipped.
                                    if (item.situacao_nfe != chaves2.Etiquetas.Padrao && item.situacao_nfe != null && item.DescricaoEvento != chaves2.Etiquetas.Padrao && item.DescricaoEvento != null)
                                    {
                                        command.CommandText = "UPDATE chaves_eventos_emitidas_CTE SET cnpj_destinatario=@cnpj_destinatario, chave_acesso=@chave_acesso," +
                                        "uf_emitente=@uf_emitente, situacao=@situacao WHERE chave_acesso=@chave_acesso";

                                        command.Parameters.AddWithValue("@cnpj_destinatario", item.cnpj_destinatario);
                                        command.Parameters.AddWithValue("@chave_acesso", item.chave);
                                        command.Parameters.AddWithValue("@uf_emitente", item.Uf);
                                        command.Parameters.AddWithValue("@situacao", item.DescricaoEvento);


                                        command.ExecuteNonQuery();
                                    }

                                }



                            }

                            transaction.Commit();
                        }

                    }
                }
                catch (SQLiteException ex)
                {
                    // As elsewhere, the error is shown and swallowed; the transaction is disposed
                    // without Commit, so none of this call's updates remain.
                    MessageBox.Show(ex.ToString());
                }

                connection.Close();


            }


        }









    }
}
