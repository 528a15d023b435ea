/*
 * Builds and maintains a local SQLite copy of company registry records keyed by CNPJ, fills it
 * from semicolon-separated files, and reads it back for a spreadsheet report and for the
 * client-capture tables handled through Acesso_dados. The Empresa model, with its nested Qsa and
 * CnaesSecundarios types, is the row shape for SQLite inserts and updates and also the target for
 * JSON returned by a per-CNPJ web lookup. The expected order is CriarTabelasSQLite, then
 * ImportarDadosSQLITE to insert rows, then ImportarDadosSQLITE_atualizarSimplesNacional to
 * overwrite the Simples columns of those rows. After that, the query and sync methods read the
 * same database through conexao_banco_de_dados_minhareceita. The acessoDados instance is shared
 * state: several methods load its lists, reshape them and pass them back to its insert, update and
 * delete calls. ObterEmpresas fills the lista_Empresa field, and Relatorio_excel then writes that
 * field to a workbook.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Resources;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OfficeOpenXml.Style;
using OfficeOpenXml;
using Npgsql;
using LorveRen.W_classes;
using System.Data.SQLite;
using Newtonsoft.Json;
using System.Linq;

namespace LorveRen.W_classes
{
    /// <summary>
    /// Holds the connection string, one shared Acesso_dados instance and the lista_Empresa buffer,
    /// so methods called on the same instance see each other's loaded lists; every SQLite
    /// connection opened here is scoped to a using block inside a single call.
    /// </summary>
    public class minhareceita
    {
        /// <summary>
        /// One partner entry from the lookup JSON; each property binds to its snake_case key
        /// through JsonProperty, and the int-typed codes make Json.NET throw if the JSON sends null
        /// for them.
        /// </summary>
        public class Qsa
        {
            [JsonProperty("nome_socio")]
            public string NomeSocio { get; set; }
            [JsonProperty("cnpj_cpf_do_socio")]
            public string CnpjCpfDoSocio { get; set; }
            [JsonProperty("qualificacao_socio")]
            public string QualificacaoSocio { get; set; }
            [JsonProperty("codigo_qualificacao_socio")]
            public int CodigoQualificacaoSocio { get; set; }
            [JsonProperty("data_entrada_sociedade")]
            public string DataEntradaSociedade { get; set; }
            [JsonProperty("identificador_de_socio")]
            public int IdentificadorDeSocio { get; set; }
            [JsonProperty("pais")]
            public string Pais { get; set; }
            [JsonProperty("codigo_pais")]
            public string CodigoPais { get; set; }
            [JsonProperty("faixa_etaria")]
            public string FaixaEtaria { get; set; }
            [JsonProperty("codigo_faixa_etaria")]
            public int CodigoFaixaEtaria { get; set; }
            [JsonProperty("cpf_representante_legal")]
            public string CpfRepresentanteLegal { get; set; }
            [JsonProperty("nome_representante_legal")]
            public string NomeRepresentanteLegal { get; set; }
            [JsonProperty("qualificacao_representante_legal")]
            public string QualificacaoRepresentanteLegal { get; set; }
            [JsonProperty("codigo_qualificacao_representante_legal")]
            public int CodigoQualificacaoRepresentanteLegal { get; set; }

        }
        /// <summary>
        /// A secondary activity entry; with no JsonProperty attributes, Json.NET matches JSON keys
        /// to these names case-insensitively. buscar_cnpj_pelo_site_minha_receita stops reading the
        /// list at the first entry whose Codigo is 0.
        /// </summary>
        public class CnaesSecundarios
        {
            public int Codigo { get; set; }
            public string Descricao { get; set; }
            public string EmpresaCnpj { get; set; }
        }
        /// <summary>
        /// One company record used three ways: Json.NET fills it from the lookup JSON, the import
        /// methods fill it by hand from CSV columns, and the query methods fill it from SQLite
        /// columns; properties without JsonProperty bind by their own names when JSON is
        /// deserialized.
        /// </summary>
        public class Empresa
        {
            public string id_sistema { get; set; }
            public double id_sistema_interno { get; set; }
            [JsonProperty("uf")]
            public string Uf { get; set; }
            [JsonProperty("cep")]
            public string Cep { get; set; }
            [JsonProperty("qsa")]
            public List<Qsa> Qsa { get; set; }
            [JsonProperty("cnpj")]
            public string Cnpj { get; set; }
            [JsonProperty("pais")]
            public string Pais { get; set; }
            [JsonProperty("email")]
            public string Email { get; set; }
            [JsonProperty("porte")]
            public string Porte { get; set; }
            [JsonProperty("bairro")]
            public string Bairro { get; set; }
            [JsonProperty("numero")]
            public string Numero { get; set; }
            [JsonProperty("ddd_fax")]
            public string DddFax { get; set; }
            [JsonProperty("municipio")]
            public string Municipio { get; set; }
            [JsonProperty("logradouro")]
            public string Logradouro { get; set; }
            [JsonProperty("cnae_fiscal")]
            public string CnaeFiscal { get; set; }
            [JsonProperty("codigo_pais")]
            public string CodigoPais { get; set; }
            [JsonProperty("complemento")]
            public string Complemento { get; set; }
            [JsonProperty("codigo_porte")]
            public string CodigoPorte { get; set; }
            [JsonProperty("razao_social")]
            public string RazaoSocial { get; set; }
            [JsonProperty("nome_fantasia")]
            public string NomeFantasia { get; set; }
            [JsonProperty("capital_social")]
            public string CapitalSocial { get; set; }
            [JsonProperty("ddd_telefone_1")]
            public string DddTelefone1 { get; set; }
            [JsonProperty("ddd_telefone_2")]
            public string DddTelefone2 { get; set; }
            /// <summary>
            /// Typed as object so that any JSON value (string, boolean or null) deserializes
            /// without a conversion error; buscar_cnpj_pelo_site_minha_receita turns it into text
            /// with ToString.
            /// </summary>
            [JsonProperty("opcao_pelo_mei")]
            public object OpcaoPeloMei { get; set; }
            [JsonProperty("descricao_porte")]
            public string DescricaoPorte { get; set; }
            [JsonProperty("codigo_municipio")]
            public string CodigoMunicipio { get; set; }
            /// <summary>
            /// Filled only from JSON; the CSV import stores secondary activity codes as one text
            /// value in cnaes_secundarios_codigo instead.
            /// </summary>
            [JsonProperty("cnaes_secundarios")]
            public List<CnaesSecundarios> CnaesSecundarios { get; set; }
            /// <summary>
            /// A single text value of secondary activity codes: the insert import takes it from CSV
            /// field 12, the SQLite readers read it back, and it is what the Acesso_dados update
            /// and insert calls receive as secondary activities.
            /// </summary>
            [JsonProperty("cnaes_secundarios_codigo")]
            public string cnaes_secundarios_codigo { get; set; }
            [JsonProperty("natureza_juridica")]
            public string NaturezaJuridica { get; set; }
            [JsonProperty("situacao_especial")]
            public string SituacaoEspecial { get; set; }
            [JsonProperty("opcao_pelo_simples")]
            public string OpcaoPeloSimples { get; set; }
            [JsonProperty("situacao_cadastral")]
            public string SituacaoCadastral { get; set; }
            /// <summary>
            /// The object-typed date fields get the StringTable.GetString16() value on CSV import
            /// and are bound unchanged into SQLite parameters.
            /// </summary>
            [JsonProperty("data_opcao_pelo_mei")]
            public object DataOpcaoPeloMei { get; set; }
            [JsonProperty("data_exclusao_do_mei")]
            public object DataExclusaoDoMei { get; set; }
            [JsonProperty("cnae_fiscal_descricao")]
            public string CnaeFiscalDescricao { get; set; }
            [JsonProperty("codigo_municipio_ibge")]
            public string CodigoMunicipioIbge { get; set; }
            [JsonProperty("data_inicio_atividade")]
            public string DataInicioAtividade { get; set; }
            [JsonProperty("data_situacao_especial")]
            public object DataSituacaoEspecial { get; set; }
            [JsonProperty("data_opcao_pelo_simples")]
            public object DataOpcaoPeloSimples { get; set; }
            [JsonProperty("data_situacao_cadastral")]
            public string DataSituacaoCadastral { get; set; }
            [JsonProperty("nome_cidade_no_exterior")]
            public string NomeCidadeNoExterior { get; set; }
            [JsonProperty("codigo_natureza_juridica")]
            public string CodigoNaturezaJuridica { get; set; }
            [JsonProperty("data_exclusao_do_simples")]
            public object DataExclusaoDoSimples { get; set; }
            [JsonProperty("motivo_situacao_cadastral")]
            public string MotivoSituacaoCadastral { get; set; }
            [JsonProperty("ente_federativo_responsavel")]
            public string EnteFederativoResponsavel { get; set; }
            [JsonProperty("identificador_matriz_filial")]
            public string IdentificadorMatrizFilial { get; set; }
            [JsonProperty("qualificacao_do_responsavel")]
            public string QualificacaoDoResponsavel { get; set; }
            [JsonProperty("descricao_situacao_cadastral")]
            public string DescricaoSituacaoCadastral { get; set; }
            [JsonProperty("descricao_tipo_de_logradouro")]
            public string DescricaoTipoDeLogradouro { get; set; }
            [JsonProperty("descricao_motivo_situacao_cadastral")]
            public string DescricaoMotivoSituacaoCadastral { get; set; }
            [JsonProperty("descricao_identificador_matriz_filial")]
            public string DescricaoIdentificadorMatrizFilial { get; set; }
            /// <summary>
            /// The properties from here down carry no JsonProperty attribute; InscricaoEstadual and
            /// CnpjBase are the only ones this class reads or writes, through the SQLite insert,
            /// the readers and the CSV import.
            /// </summary>
            public string InscricaoEstadual { get; set; }
            public string regime_apuracao { get; set; }
            public string seguimento { get; set; }
            public string CnpjBase { get; set; }
            public string senha_acesso_nfse { get; set; }
            public string serialcertificado { get; set; }
            public string certificado { get; set; }
            public string senha_certificado { get; set; }
            public string data_validade_certificado { get; set; }
        }

        /// <summary>
        /// Starts as the StringTable.GetString16() value; Relatorio_excel overwrites it with the
        /// resolved data path, which becomes the folder prefix of the saved workbook.
        /// </summary>
        public string local = StringTable.GetString16();
        /// <summary>
        /// Assembled once per instance from a fixed prefix, the application base directory and a
        /// fixed suffix, so the database location follows the folder the program runs from; each
        /// method that opens a connection uses this string.
        /// </summary>
        public string conexao_banco_de_dados_minhareceita = StringTable.GetString306() + System.AppDomain.CurrentDomain.BaseDirectory.ToString() + StringTable.StringAt13118();

        /// <summary>
        /// Shared by all methods of this instance. Its lists (control entries, companies,
        /// participants) are loaded, replaced or appended here and passed back to its own
        /// persistence calls, so the order in which methods are called matters.
        /// </summary>
        Acesso_dados acessoDados = new Acesso_dados();

        /// <summary>
        /// Runs the table-creation script as one command. A SQLiteException is shown in a message
        /// box and swallowed; other exception types propagate. Whether a second run against
        /// existing tables succeeds depends on the script text, and any failure there shows the
        /// same message box.
        /// </summary>
        public void CriarTabelasSQLite()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados_minhareceita))
            {
                conn.Open();
                try
                {
                    string criar_tabela = StringTable.StringAt13065();
                    using (SQLiteCommand comando = new SQLiteCommand(criar_tabela, conn))
                    {
                        comando.ExecuteNonQuery();
                    }
                }

                catch (SQLiteException ex)
                {
                    // Joins the StringAt13066 prefix with the provider's message; execution then
                    // reaches finally, so the connection is still closed.
                    MessageBox.Show(StringTable.StringAt13066() + ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Inserts one row using the caller's open connection and transaction, and never opens,
        /// commits or rolls back itself. Callers batch many calls inside one transaction, and any
        /// SQLite error propagates to the caller's per-line catch.
        /// </summary>
        public void InserirEmpresa(Empresa empresa, SQLiteConnection conn, SQLiteTransaction trans)
        {
            // Each parameter name below pairs with a placeholder in this statement, so renaming
            // either side means changing both.
            string sqlite_insert = StringTable.StringAt13067();

            using (SQLiteCommand comando = new SQLiteCommand(sqlite_insert, conn, trans))
            {
                comando.Parameters.AddWithValue(StringTable.StringAt1491(), empresa.Cnpj);
                comando.Parameters.AddWithValue(StringTable.StringAt1494(), empresa.Uf);
                comando.Parameters.AddWithValue(StringTable.StringAt1493(), empresa.Cep);
                comando.Parameters.AddWithValue(StringTable.StringAt13068(), empresa.Pais);
                comando.Parameters.AddWithValue(StringTable.StringAt1505(), empresa.Email);
                comando.Parameters.AddWithValue(StringTable.StringAt13069(), empresa.Porte);
                comando.Parameters.AddWithValue(StringTable.StringAt1498(), empresa.Bairro);
                comando.Parameters.AddWithValue(StringTable.StringAt1497(),
                        empresa.Numero);
                comando.Parameters.AddWithValue(StringTable.StringAt13070(), empresa.DddFax);
                comando.Parameters.AddWithValue(StringTable.StringAt1499(), empresa.Municipio);
                comando.Parameters.AddWithValue(StringTable.StringAt1495(), empresa.Logradouro);
                comando.Parameters.AddWithValue(StringTable.StringAt1501(),
                                                empresa.CnaeFiscal);
                comando.Parameters.AddWithValue(StringTable.StringAt13071(),
                                                empresa.CodigoPais);
                comando.Parameters.AddWithValue(StringTable.StringAt1496(), empresa.Complemento);
                comando.Parameters.AddWithValue(StringTable.StringAt13072(), empresa.CodigoPorte);
                comando.Parameters.AddWithValue(StringTable.StringAt1492(),
                                                empresa.RazaoSocial);
                comando.Parameters.AddWithValue(StringTable.StringAt13073(), empresa.NomeFantasia);
                comando.Parameters.AddWithValue(StringTable.StringAt13074(),
                                                empresa.CapitalSocial);
                comando.Parameters.AddWithValue(StringTable.StringAt1506(), empresa.DddTelefone1);
                comando.Parameters.AddWithValue(StringTable.StringAt1507(), empresa.DddTelefone2);
                // OpcaoPeloMei and the other object-typed values go through AddWithValue
                // unchanged, so the parameter type is inferred from the runtime type of whatever
                // object was assigned.
                comando.Parameters.AddWithValue(StringTable.StringAt13075(),
                                                empresa.OpcaoPeloMei);
                comando.Parameters.AddWithValue(StringTable.StringAt13076(),
                                                empresa.DescricaoPorte);
                comando.Parameters.AddWithValue(StringTable.StringAt13077(),
                                                empresa.CodigoMunicipio);
                comando.Parameters.AddWithValue(StringTable.StringAt13078(),
                                                empresa.cnaes_secundarios_codigo);
                comando.Parameters.AddWithValue(StringTable.StringAt1508(),
                                                empresa.NaturezaJuridica);
                comando.Parameters.AddWithValue(StringTable.StringAt13079(),
                                                empresa.SituacaoEspecial);
                comando.Parameters.AddWithValue(StringTable.StringAt1511(), empresa.OpcaoPeloSimples);
                comando.Parameters.AddWithValue(StringTable.StringAt13080(),
                                                empresa.SituacaoCadastral);
                comando.Parameters.AddWithValue(StringTable.StringAt13081(), empresa.DataOpcaoPeloMei);
                comando.Parameters.AddWithValue(StringTable.StringAt13082(), empresa.DataExclusaoDoMei);
                comando.Parameters.AddWithValue(StringTable.StringAt1502(), empresa.CnaeFiscalDescricao);
                comando.Parameters.AddWithValue(StringTable.StringAt13083(), empresa.CodigoMunicipioIbge);
                comando.Parameters.AddWithValue(StringTable.StringAt1500(),
                                                empresa.DataInicioAtividade);

                comando.Parameters.AddWithValue(StringTable.StringAt13084(), empresa.DataSituacaoEspecial);
                comando.Parameters.AddWithValue(StringTable.StringAt13085(), empresa.DataOpcaoPeloSimples);
                comando.Parameters.AddWithValue(StringTable.StringAt1504(),
                                                empresa.DataSituacaoCadastral);
                comando.Parameters.AddWithValue(StringTable.StringAt13086(), empresa.NomeCidadeNoExterior);
                comando.Parameters.AddWithValue(StringTable.StringAt13087(),
                                                empresa.CodigoNaturezaJuridica);
                comando.Parameters.AddWithValue(StringTable.StringAt13088(), empresa.DataExclusaoDoSimples);
                comando.Parameters.AddWithValue(StringTable.StringAt13089(),
                                                empresa.MotivoSituacaoCadastral);
                comando.Parameters.AddWithValue(StringTable.StringAt13090(),
                                                empresa.EnteFederativoResponsavel);
                comando.Parameters.AddWithValue(StringTable.StringAt13091(),
                                                empresa.IdentificadorMatrizFilial);
                comando.Parameters.AddWithValue(StringTable.StringAt13092(), empresa.QualificacaoDoResponsavel);
                comando.Parameters.AddWithValue(StringTable.StringAt1503(),
                                                empresa.DescricaoSituacaoCadastral);
                comando.Parameters.AddWithValue(StringTable.StringAt13093(),
                                                empresa.DescricaoTipoDeLogradouro);
                comando.Parameters.AddWithValue(StringTable.StringAt13094(),
                                                empresa.DescricaoMotivoSituacaoCadastral);
                comando.Parameters.AddWithValue(StringTable.StringAt13095(), empresa.DescricaoIdentificadorMatrizFilial);
                comando.Parameters.AddWithValue(StringTable.StringAt1509(), empresa.InscricaoEstadual);
                // CnpjBase is bound under StringAt13096, the same parameter name
                // AtualizarSimplesNacional uses for its CNPJ value, so the insert and the Simples
                // update share that key name.
                comando.Parameters.AddWithValue(StringTable.StringAt13096(), empresa.CnpjBase);

                // Runs inside the caller's transaction, so the row becomes durable only when that
                // transaction commits.
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads every matching file from the import folder into the companies table. Each file
        /// gets its own transaction, committed after its last line, and each line becomes one
        /// Empresa passed to InserirEmpresa. A malformed line is logged to the console and skipped
        /// without stopping the file.
        /// </summary>
        public void ImportarDadosSQLITE()
        {
            // The folder and file pattern are fixed StringTable values; Directory.GetFiles throws
            // if the folder does not exist, before any connection is opened.
            string local_rf = StringTable.StringAt13097();
            string[] files = Directory.GetFiles(local_rf, StringTable.StringAt13098());
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados_minhareceita))
            {
                conn.Open();
                int registroAtual = 0;
                
                foreach (string Arquivocsv in files)
                {
                    // Encoding.Default depends on the runtime: it is the ANSI code page on .NET
                    // Framework and UTF-8 on .NET Core and later, so the files must use that
                    // encoding for accented text to survive.
                    using (StreamReader leitura_model = new StreamReader(Arquivocsv, System.Text.Encoding.Default))
                    {
                        // One transaction per file. When a line throws, the catch below leaves the
                        // transaction open and later lines continue in it, so a file's successful
                        // rows are committed together.
                        SQLiteTransaction trans = conn.BeginTransaction();
                        using (SQLiteCommand comando = new SQLiteCommand(conn))
                        {
                            comando.Transaction = trans;
                            while (!leitura_model.EndOfStream)
                            {
                                try
                                {
                                    var line = leitura_model.ReadLine();
                                    // Every occurrence of the StringTable.CachedString1220() text
                                    // is replaced, then the line is split on ';' with no quote
                                    // handling, so a semicolon inside a field shifts every later
                                    // index. Lines with fewer than 28 fields throw
                                    // IndexOutOfRangeException when a missing index is read and
                                    // are skipped by the catch.
                                    var values = line.Replace(StringTable.CachedString1220(), StringTable.GetString16()).Split(';');
                                    
                                    // The full CNPJ is fields 0, 1 and 2 concatenated, while
                                    // CnpjBase keeps field 0 alone; for example, fields 11222333,
                                    // 0001 and 81 give Cnpj 11222333000181 and CnpjBase 11222333.
                                    // The street and the phone each join two fields around
                                    // StringAt13099, and every property with no source column
                                    // receives the GetString16 value.
                                    Empresa empresa = new Empresa
                                    {
                                        Cnpj = values[0] + values[1] + values[2],
                                        CnpjBase = values[0],
                                        Uf = values[19],
                                        Cep = values[18],
                                        Pais = StringTable.GetString16(),
                                        Email = values[27],
                                        Porte = StringTable.GetString16(),
                                        Bairro = values[17],
                                        Numero = values[15],
                                        DddFax = StringTable.GetString16(),
                                        Municipio = values[20],
                                        Logradouro = values[13] + StringTable.StringAt13099() + values[14],
                                        CnaeFiscal = values[11],
                                        CodigoPais = StringTable.GetString16(),
                                        Complemento = values[16],
                                        CodigoPorte = StringTable.GetString16(),
                                        RazaoSocial = values[4],
                                        NomeFantasia = StringTable.GetString16(),
                                        CapitalSocial = StringTable.GetString16(),
                                        DddTelefone1 = values[21] + StringTable.StringAt13099() + values[22],
                                        DddTelefone2 = StringTable.GetString16(),
                                        OpcaoPeloMei = StringTable.GetString16(),
                                        DescricaoPorte = StringTable.GetString16(),
                                        CodigoMunicipio = StringTable.GetString16(),
                                        cnaes_secundarios_codigo = values[12],
                                        NaturezaJuridica = StringTable.GetString16(),
                                        SituacaoEspecial = StringTable.GetString16(),
                                        OpcaoPeloSimples = StringTable.GetString16(),
                                        SituacaoCadastral = values[5],
                                        DataOpcaoPeloMei = StringTable.GetString16(),
                                        DataExclusaoDoMei = StringTable.GetString16(),
                                        CnaeFiscalDescricao = StringTable.GetString16(),
                                        CodigoMunicipioIbge = StringTable.GetString16(),
                                        DataInicioAtividade = values[10],
                                        DataSituacaoEspecial = StringTable.GetString16(),
                                        DataOpcaoPeloSimples = StringTable.GetString16(),
                                        DataSituacaoCadastral = values[6],
                                        NomeCidadeNoExterior = StringTable.GetString16(),
                                        CodigoNaturezaJuridica = StringTable.GetString16(),
                                        DataExclusaoDoSimples = StringTable.GetString16(),
                                        MotivoSituacaoCadastral = values[7],
                                        EnteFederativoResponsavel = StringTable.GetString16(),
                                        IdentificadorMatrizFilial = StringTable.GetString16(),
                                        QualificacaoDoResponsavel = StringTable.GetString16(),
                                        DescricaoSituacaoCadastral = StringTable.GetString16(),
                                        DescricaoTipoDeLogradouro = StringTable.GetString16(),
                                        DescricaoMotivoSituacaoCadastral = StringTable.GetString16(),
                                        DescricaoIdentificadorMatrizFilial = StringTable.GetString16()
                                    };
                                    // Uses this loop's connection and transaction, so the row is
                                    // kept only when trans.Commit runs for this file.
                                    InserirEmpresa(empresa, conn, trans);
                                    
                                }
                                catch (Exception ex)
                                {
                                    // Only the exception message is written, not the failing
                                    // line's content, and processing continues with the next line.
                                    Console.WriteLine(StringTable.StringAt1556() + ex.Message);
                                }
                            }
                        }
                        // Commits every line of this file that inserted, even when other lines
                        // failed; the next file begins a new transaction.
                        trans.Commit();
                    }
                }
                
                
                conn.Close();
            }
        }

        /// <summary>
        /// Overwrites the Simples columns of rows already stored, using a second set of files. The
        /// StringAt13101 statement runs first, outside any transaction. Each line then goes through
        /// AtualizarSimplesNacional, with commits every 10,000 updates and once more at the end of
        /// each file.
        /// </summary>
        public void ImportarDadosSQLITE_atualizarSimplesNacional()
        {
            string local_rf = StringTable.StringAt13097();
            // Same folder as ImportarDadosSQLITE but a different file pattern, so both sets of
            // files can sit in one folder.
            string[] files = Directory.GetFiles(local_rf, StringTable.StringAt13100());
            
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados_minhareceita))
            {
                conn.Open();
                // Runs once, outside any transaction, before the first file is read; an error here
                // throws before any file is touched.
                using (SQLiteCommand cmd = new SQLiteCommand(StringTable.StringAt13101(), conn))
                {
                    cmd.ExecuteNonQuery();
                }

                // Declared outside the file loop, so the 10,000-row batch count carries over from
                // one file to the next instead of restarting for each file.
                int registroAtual = 0;

                foreach (string Arquivocsv in files)
                {
                    using (StreamReader leitura_model = new StreamReader(Arquivocsv, System.Text.Encoding.Default))
                    {
                        // As in the insert import, a transaction begins for each file; here it is
                        // also replaced inside the loop and disposed after its final commit.
                        SQLiteTransaction trans = conn.BeginTransaction();
                        using (SQLiteCommand comando = new SQLiteCommand(conn))
                        {
                            comando.Transaction = trans;

                            while (!leitura_model.EndOfStream)
                            {
                                try
                                {
                                    var line = leitura_model.ReadLine();
                                    // Same parsing as the insert import, but only fields 0 to 3
                                    // are read, so a line with fewer than four fields throws and
                                    // is skipped.
                                    var values = line.Replace(StringTable.CachedString1220(), StringTable.GetString16()).Split(';');

                                    // The braces below form a plain block, not an object
                                    // initializer. Only Cnpj and the three Simples fields are set,
                                    // and AtualizarSimplesNacional binds nothing else.
                                    Empresa empresa = new Empresa();
                                    {
                                        // Field 0 is used unchanged as the key;
                                        // AtualizarSimplesNacional binds it under the parameter
                                        // name InserirEmpresa uses for CnpjBase.
                                        empresa.Cnpj = values[0];
                                        empresa.OpcaoPeloSimples = values[1];
                                        empresa.DataOpcaoPeloSimples = values[2];
                                        empresa.DataExclusaoDoSimples = values[3];
                                    }
                                    AtualizarSimplesNacional(empresa, conn, trans);
                                    // Incremented only after a successful update, so a line that
                                    // throws does not count toward the batch size.
                                    registroAtual++;

                                    // Every 10,000 counted updates (for example after the 10,000th
                                    // and the 20,000th), the open batch is committed and a new
                                    // transaction begins, so later rows commit independently of
                                    // earlier ones.
                                    if (registroAtual % 10000 == 0)
                                    {
                                        trans.Commit();
                                        trans.Dispose(); // Adiciona Dispose aqui para liberar recursos
                                        trans = conn.BeginTransaction();
                                        // comando is rebound to the new transaction;
                                        // AtualizarSimplesNacional receives the local trans
                                        // variable, which already refers to the new transaction.
                                        comando.Transaction = trans;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        // Final commit of this file's rows since the last multiple of 10,000,
                        // followed by disposal before the next file begins its own transaction.
                        trans.Commit();
                        trans.Dispose();
                    }
                  
                }
                
                conn.Close();
            }
        }

        /// <summary>
        /// Updates the three Simples columns for one key inside the caller's transaction; the
        /// affected-row count returned by ExecuteNonQuery is ignored, so a key with no stored row
        /// raises no error here.
        /// </summary>
        public void AtualizarSimplesNacional(Empresa empresa, SQLiteConnection conn, SQLiteTransaction trans)
        {
            string sql_update = StringTable.StringAt13102();
            using (SQLiteCommand comando = new SQLiteCommand(sql_update, conn, trans))
            {
                comando.Parameters.AddWithValue(StringTable.StringAt1511(), empresa.OpcaoPeloSimples);
                comando.Parameters.AddWithValue(StringTable.StringAt13085(), empresa.DataOpcaoPeloSimples);
                comando.Parameters.AddWithValue(StringTable.StringAt13088(), empresa.DataExclusaoDoSimples);
                comando.Parameters.AddWithValue(StringTable.StringAt13096(), empresa.Cnpj);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Accumulates across calls: ObterEmpresas appends to it without clearing, and
        /// Relatorio_excel writes whatever it holds.
        /// </summary>
        public List<minhareceita.Empresa> lista_Empresa = new List<minhareceita.Empresa>();
        /// <summary>
        /// Reads every row returned by the StringAt13103 query and keeps those whose CnaeFiscal
        /// contains either of two StringTable values. It appends them to lista_Empresa, writes the
        /// workbook from that list, and returns the same list object.
        /// </summary>
        public List<minhareceita.Empresa> ObterEmpresas()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados_minhareceita))
            {
                conn.Open();
                // The same query text is reused by the two client-sync methods below, so every
                // column name read by the three readers, including StringAt13110 and
                // StringAt13111, must be present in its result.
                string sql_consulta = StringTable.StringAt13103();
                
                using (SQLiteCommand comando = new SQLiteCommand(sql_consulta, conn))
                {
                    using (SQLiteDataReader leitura = comando.ExecuteReader())
                    {
                        while (leitura.Read())
                        {
                            // A NULL column comes back as DBNull, whose ToString gives an empty
                            // string, so these properties are empty rather than null; a column
                            // name missing from the result makes the indexer throw.
                            Empresa empresa = new Empresa
                            {
                                Cnpj = leitura[StringTable.StringAt1524()]?.ToString(),
                                RazaoSocial = leitura[StringTable.StringAt1525()]?.ToString(),
                                Cep = leitura[StringTable.StringAt1526()]?.ToString(),
                                Uf = leitura[StringTable.StringAt1527()]?.ToString(),
                                Logradouro = leitura[StringTable.StringAt1528()]?.ToString(),
                                Complemento = leitura[StringTable.StringAt1529()]?.ToString(),
                                Numero = leitura[StringTable.StringAt1530()]?.ToString(),
                                Bairro = leitura[StringTable.StringAt1531()]?.ToString(),
                                Municipio = leitura[StringTable.StringAt1532()]?.ToString(),
                                DataInicioAtividade = leitura[StringTable.StringAt1457()]?.ToString(),
                                CnaeFiscal = leitura[StringTable.StringAt1533()]?.ToString(),
                                CnaeFiscalDescricao = leitura[StringTable.StringAt1452()]?.ToString(),
                                DescricaoSituacaoCadastral = leitura[StringTable.StringAt1534()]?.ToString(),
                                DataSituacaoCadastral = leitura[StringTable.StringAt1535()]?.ToString(),
                                Email = leitura[StringTable.GetString21()]?.ToString(),
                                DddTelefone1 = leitura[StringTable.StringAt1536()]?.ToString(),
                                DddTelefone2 = leitura[StringTable.StringAt1537()]?.ToString(),
                                NaturezaJuridica = leitura[StringTable.StringAt1538()]?.ToString(),
                                InscricaoEstadual = leitura[StringTable.StringAt1539()]?.ToString()
                            };
                            
                            // Contains is a substring test over the whole code text, so a row
                            // matches when either StringTable fragment appears at any position,
                            // not only at the start.
                            if(empresa.CnaeFiscal.Contains(StringTable.StringAt13105())||empresa.CnaeFiscal.Contains(StringTable.StringAt13106()))
                            lista_Empresa.Add(empresa);
                        }
                    }
                }
            }
            // The workbook is written as a side effect before the list is returned, and it
            // includes rows appended by earlier calls on this instance.
            Relatorio_excel();
            return lista_Empresa;
        }

        /// <summary>
        /// Header label and column width pairs, one row per output column, in the order
        /// Relatorio_excel writes values. The second entry must be integer text because it is
        /// parsed with Convert.ToInt32, and the seven rows line up with the seven values written
        /// for each company.
        /// </summary>
        string[,] meuArray = { { StringTable.GetString38(), StringTable.StringAt13119() }, { StringTable.CachedString583(), StringTable.StringAt13119() }, { StringTable.GetString42(), StringTable.GetString39() }, { StringTable.GetString47(), StringTable.StringAt13119() }, { StringTable.StringAt13120(), StringTable.CachedString635() }, { StringTable.StringAt13121(), StringTable.CachedString635() }, { StringTable.GetString53(), StringTable.CachedString1230() } };

        // Método para converter número de coluna em letra de Excel
        private string GetExcelColumnName(int columnNumber)
        {
            string columnName = StringTable.GetString16();
            // Converts a zero-based index to column letters, prepending one letter per pass and
            // treating the reduced quotient as the next zero-based digit. For example, 0 gives A
            // and 25 gives Z; 26 gives A, then 0 gives another A, for AA; 702 gives AAA. Each
            // result sits in front of the starting string.
            while (columnNumber >= 0)
            {
                columnName = Convert.ToChar('A' + columnNumber % 26) + columnName;
                // Subtracting 1 after dividing drops the zero digit that plain base 26 would have;
                // without it the loop would never end, because 0 / 26 stays 0.
                columnNumber = columnNumber / 26 - 1;
            }
            return columnName;
        }
        /// <summary>
        /// Writes lista_Empresa to a new timestamped workbook in the resolved data folder: one bold
        /// header row built from meuArray, then one row per company. Any failure while building or
        /// saving is shown in an error message box instead of being thrown.
        /// </summary>
        public void Relatorio_excel()
        {
            App.Resources.WorkspaceInitializer config = new App.Resources.WorkspaceInitializer();
            // Overwrites the local field, so after this call the instance's local holds the
            // resolved data path.
            local = config.ResolveDataPath();
            // The timestamp uses the GetString96 format, so two calls within the same formatted
            // time unit target the same file name.
            string nomeExcelPadrao = StringTable.StringAt13107() + System.DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (nomeExcelPadrao != StringTable.GetString16())
            {
                try
                {
                    string caracteresInvalidos = StringTable.CachedString1108();
                    // Removes every match of the CachedString1108 pattern from the name;
                    // IgnoreCase matters only for letters in that pattern.
                    Regex regex = new Regex(caracteresInvalidos, RegexOptions.IgnoreCase);
                    string nomeExcelLogin = regex.Replace(nomeExcelPadrao, StringTable.GetString16()); ;

                    // The GetString97 and GetString99 texts are stripped and GetString97 is then
                    // appended once, so the name ends with exactly one copy of it. local is
                    // concatenated directly, so it must already end with a directory separator.
                    string nomeExcel = local + nomeExcelLogin.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();

                    int linha = 0;
                    using (ExcelPackage package = new ExcelPackage())
                    {
                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(StringTable.StringAt13108());
                        // Freezes the rows above row 2 and no columns (column 1 has nothing to its
                        // left), which keeps the header row visible while scrolling.
                        worksheet.View.FreezePanes(2, 1);
                        // The AutoFilter range is fixed text from StringAt13109 and does not
                        // depend on how many rows meuArray defines.
                        worksheet.Cells[StringTable.StringAt13109()].AutoFilter = true;

                        string coluna;
                        int col = 0;
                        string linha_cabecalho = StringTable.GetString16();
                        int tamanho_colunha;
                        for (int i = 0; i < meuArray.GetLength(0); i++)
                        {
                            linha_cabecalho = meuArray[i, 0];
                            // Widths are parsed one header at a time, so a non-numeric width
                            // throws FormatException into the outer catch and no file is saved.
                            tamanho_colunha = Convert.ToInt32(meuArray[i, 1]);
                            coluna = GetExcelColumnName(col);
                            // Header cells go in the row named by GetString102; company rows start
                            // at 2 below.
                            worksheet.Cells[coluna + StringTable.GetString102()].Value = linha_cabecalho;
                            worksheet.Cells[coluna + StringTable.GetString102()].Style.Font.Bold = true;
                            // Column(col + 1) converts back to EPPlus's one-based numbering, while
                            // GetExcelColumnName takes the zero-based col.
                            worksheet.Column(col + 1).Width = tamanho_colunha;
                            col++;
                        }

                        linha = 2;


                        List<string> colunas = new List<string>();
                        // Letters for indexes 0 to 499 are computed once, so each cell address is
                        // a list lookup; the rows below use the first seven.
                        for (int i = 0; i < 500; i++)
                        {
                            colunas.Add(GetExcelColumnName(i));
                        }

                        // Each company fills columns from A onward in the same order as meuArray's
                        // headers, and linha advances only after all seven cells are set.
                        foreach (var atividade in lista_Empresa)
                        {
                            try
                            {
                                int contadorColuna = 0;
                                worksheet.Cells[colunas[contadorColuna++] + linha.ToString()].Value = atividade.Cnpj;
                                worksheet.Cells[colunas[contadorColuna++] +
                                                linha.ToString()].Value = atividade.RazaoSocial;
                                worksheet.Cells[colunas[contadorColuna++] +
                                                linha.ToString()].Value = atividade.Uf;
                                worksheet.Cells[colunas[contadorColuna++] + linha.ToString()].Value = atividade.Municipio;
                                worksheet.Cells[colunas[contadorColuna++] +
                                                linha.ToString()].Value = atividade.DataInicioAtividade;
                                worksheet.Cells[colunas[contadorColuna++] +
                                                linha.ToString()].Value = atividade.DataSituacaoCadastral;
                                worksheet.Cells[colunas[contadorColuna++] + linha.ToString()].Value = atividade.Email;
                                linha++;
                            }
                            catch (Exception ex)
                            {
                                // A failure on one row is reported and the loop moves on; linha
                                // was not advanced, so the next company is written into the same
                                // row.
                                string ms = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(ms, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // ZoomScale 70 affects only the sheet view. SaveAs throws if the folder is
                        // missing or the file is locked, and the outer catch reports it.
                        worksheet.View.ZoomScale = 70;
                        package.SaveAs(new FileInfo(nomeExcel));
                    }
                }
                catch (Exception erro)
                {
                    string ms = StringTable.GetString87() + erro.Message + StringTable.GetString88() + erro.StackTrace;
                    MessageBox.Show(ms, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// For each stored company whose CNPJ already appears in the client control list, sends the
        /// stored e-mail, activity codes, status and start date back to that control entry through
        /// Acesso_dados; companies not in the list are read and ignored.
        /// </summary>
        public void atualizar_tabela_clientes_email_com_banco_RFB()
        {
            // Loads the control list into acessoDados.lista_controle_captacao_clientes, passing
            // the GetString16 value as the argument; the dictionary below is built from that list.
            acessoDados.Selecionarcontrole_captacao_clientes(StringTable.GetString16());
            // GroupBy keeps a null key, so ToDictionary throws ArgumentNullException if any
            // control entry has a null cnpj. Entries sharing a CNPJ become one key with its
            // entries ordered by nome, though only the key's presence is used here.
            var lista_controle_captacao_clientes_grupo = acessoDados.lista_controle_captacao_clientes
    .GroupBy(a => a.cnpj) // Agrupa por CNPJ
    .ToDictionary(
        g => g.Key, // CNPJ
        g => g.OrderBy(a => a.nome).ToList() // Ordena pelo nome
    );



            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados_minhareceita))
            {
                conn.Open();
                string sql_consulta = StringTable.StringAt13103();

                using (SQLiteCommand comando = new SQLiteCommand(sql_consulta, conn))
                {
                    using (SQLiteDataReader leitura = comando.ExecuteReader())
                    {
                        while (leitura.Read())
                        {
                            Empresa empresa = new Empresa
                            {
                                Cnpj = leitura[StringTable.StringAt1524()]?.ToString(),
                                RazaoSocial = leitura[StringTable.StringAt1525()]?.ToString(),
                                Cep = leitura[StringTable.StringAt1526()]?.ToString(),
                                Uf = leitura[StringTable.StringAt1527()]?.ToString(),
                                Logradouro = leitura[StringTable.StringAt1528()]?.ToString(),
                                Complemento = leitura[StringTable.StringAt1529()]?.ToString(),
                                Numero = leitura[StringTable.StringAt1530()]?.ToString(),
                                Bairro = leitura[StringTable.StringAt1531()]?.ToString(),
                                Municipio = leitura[StringTable.StringAt1532()]?.ToString(),
                                DataInicioAtividade = leitura[StringTable.StringAt1457()]?.ToString(),
                                CnaeFiscal = leitura[StringTable.StringAt1533()]?.ToString(),
                                CnaeFiscalDescricao = leitura[StringTable.StringAt1452()]?.ToString(),
                                cnaes_secundarios_codigo = leitura[StringTable.StringAt13110()]?.ToString(),
                                DescricaoSituacaoCadastral = leitura[StringTable.StringAt1534()]?.ToString(),
                                SituacaoCadastral = leitura[StringTable.StringAt13111()]?.ToString(),
                                DataSituacaoCadastral = leitura[StringTable.StringAt1535()]?.ToString(),
                                Email = leitura[StringTable.GetString21()]?.ToString(),
                                DddTelefone1 = leitura[StringTable.StringAt1536()]?.ToString(),
                                DddTelefone2 = leitura[StringTable.StringAt1537()]?.ToString(),
                                NaturezaJuridica = leitura[StringTable.StringAt1538()]?.ToString(),
                                InscricaoEstadual = leitura[StringTable.StringAt1539()]?.ToString()
                            };
                            // Only presence matters, and the CNPJ text must equal the control
                            // entry's key exactly, so differences such as punctuation prevent a
                            // match.
                            if (lista_controle_captacao_clientes_grupo.TryGetValue(empresa.Cnpj, out var lista_controle_captacao_clientes))
                            {
                                // One update call per matching row, each made while the SQLite
                                // reader is still open.
                                acessoDados.AtualizarCadastro_busca_de_clientes_via_email_Pelo_banco_RFB(empresa.Cnpj, empresa.Email, empresa.CnaeFiscal, empresa.cnaes_secundarios_codigo, empresa.OpcaoPeloSimples, empresa.SituacaoCadastral, empresa.DataInicioAtividade);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a full 14-digit CNPJ from an 8-digit base and a 4-digit branch by appending two
        /// mod-11 check digits, then returns it in the GetString77 format. Inputs are reduced to
        /// digits first, and a wrong digit count throws ArgumentException.
        /// </summary>
        public string GerarCNPJCompleto(string cnpjBase, string filial = "0001")
        {
            // Remove caracteres não numéricos do CNPJ base e da filial
            cnpjBase = new string(cnpjBase.Where(char.IsDigit).ToArray());
            // Non-digits are dropped before the length checks, so a base written as 11.222.333
            // still counts as 8 digits; a null argument throws from Where before the checks run.
            filial = new string(filial.Where(char.IsDigit).ToArray());

            // Confirma que o CNPJ base e o número da filial têm o comprimento correto
            if (cnpjBase.Length != 8) throw new ArgumentException(StringTable.StringAt13112());
            if (filial.Length != 4) throw new ArgumentException(StringTable.StringAt13113());

            // Combina o CNPJ base com o número da filial
            string cnpjIncompleto = cnpjBase + filial;

            // Multiplicadores para o cálculo do primeiro dígito verificador
            int[] multiplicadores1 = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            // Multiplicadores para o cálculo do segundo dígito verificador
            int[] multiplicadores2 = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            // Calcula o primeiro dígito verificador
            int soma = 0;
            // First check digit: weights 5 down to 2, then 9 down to 2, over the 12 digits. For
            // base 11222333 and branch 0001 the products sum to 102, and 102 % 11 = 3.
            for (int i = 0; i < 12; i++) soma += int.Parse(cnpjIncompleto[i].ToString()) * multiplicadores1[i];
            int resto = soma % 11;
            // Remainders 0 and 1 map to digit 0 and remainders 2 to 10 map to 9 down to 1, so the
            // result is always one digit; the example's remainder 3 gives 8.
            resto = resto < 2 ? 0 : 11 - resto;
            cnpjIncompleto += resto.ToString();

            // Calcula o segundo dígito verificador
            soma = 0;
            // The second digit weighs all 13 digits, including the new one. Continuing the
            // example, 1122233300018 sums to 120, 120 % 11 = 10, and 11 - 10 gives 1, for
            // 11222333000181.
            for (int i = 0; i < 13; i++) soma += int.Parse(cnpjIncompleto[i].ToString()) * multiplicadores2[i];
            resto = soma % 11;
            resto = resto < 2 ? 0 : 11 - resto;
            string cnpjCompleto = cnpjIncompleto + resto.ToString();
            // The 14 digits are parsed into a UInt64 and formatted with the GetString77 pattern,
            // so the returned text's punctuation and padding come entirely from that pattern.
            return System.Convert.ToUInt64(cnpjCompleto).ToString(StringTable.GetString77());
        }

        /// <summary>
        /// Adds to the e-mail capture table every stored company that passes a state, status and
        /// activity filter and whose CNPJ is not yet in the control list. Matches are collected in
        /// memory while reading and inserted through Acesso_dados in one call after the reader
        /// loop.
        /// </summary>
        public void ImportarClientes_especificos_do_banco_RFB_para_clientes_email()
        {
            // Searched below for the first two characters of CnaeFiscal wrapped in the GetString81
            // delimiter, so an entry in this text only matches when that delimiter surrounds it.
            var nomes_clientes = StringTable.StringAt13114();
            acessoDados.Selecionarcontrole_captacao_clientes(StringTable.GetString16());
            var lista_controle_captacao_clientes_grupo = acessoDados.lista_controle_captacao_clientes
    .GroupBy(a => a.cnpj) // Agrupa por CNPJ
    .ToDictionary(
        g => g.Key, // CNPJ
        g => g.OrderBy(a => a.nome).ToList() // Ordena pelo nome
    );

            // The municipality table is read once up front and scanned linearly for each accepted
            // company, to replace the stored code with a description.
            Leitura_de_tabela_municipio leitor_municipios = new Leitura_de_tabela_municipio();
            leitor_municipios.Leitura_Tabela();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados_minhareceita))
            {
                conn.Open();
                // Entries are collected here and handed to acessoDados only after the whole reader
                // loop, so nothing is inserted if reading fails partway.
                var lista_cadastro_busca_de_clientes_via_email = new ConcurrentBag<Acesso_dados.cadastro_busca_de_clientes_via_email>();

                string sql_consulta = StringTable.StringAt13103();

                using (SQLiteCommand comando = new SQLiteCommand(sql_consulta, conn))
                {
                    using (SQLiteDataReader leitura = comando.ExecuteReader())
                    {
                        while (leitura.Read())
                        {
                            Empresa empresa = new Empresa
                            {
                                Cnpj = leitura[StringTable.StringAt1524()]?.ToString(),
                                RazaoSocial = leitura[StringTable.StringAt1525()]?.ToString(),
                                Cep = leitura[StringTable.StringAt1526()]?.ToString(),
                                Uf = leitura[StringTable.StringAt1527()]?.ToString(),
                                Logradouro = leitura[StringTable.StringAt1528()]?.ToString(),
                                Complemento = leitura[StringTable.StringAt1529()]?.ToString(),
                                Numero = leitura[StringTable.StringAt1530()]?.ToString(),
                                Bairro = leitura[StringTable.StringAt1531()]?.ToString(),
                                Municipio = leitura[StringTable.StringAt1532()]?.ToString(),
                                DataInicioAtividade = leitura[StringTable.StringAt1457()]?.ToString(),
                                CnaeFiscal = leitura[StringTable.StringAt1533()]?.ToString(),
                                CnaeFiscalDescricao = leitura[StringTable.StringAt1452()]?.ToString(),
                                cnaes_secundarios_codigo = leitura[StringTable.StringAt13110()]?.ToString(),
                                DescricaoSituacaoCadastral = leitura[StringTable.StringAt1534()]?.ToString(),
                                SituacaoCadastral = leitura[StringTable.StringAt13111()]?.ToString(),
                                DataSituacaoCadastral = leitura[StringTable.StringAt1535()]?.ToString(),
                                Email = leitura[StringTable.GetString21()]?.ToString(),
                                DddTelefone1 = leitura[StringTable.StringAt1536()]?.ToString(),
                                DddTelefone2 = leitura[StringTable.StringAt1537()]?.ToString(),
                                NaturezaJuridica = leitura[StringTable.StringAt1538()]?.ToString(),
                                InscricaoEstadual = leitura[StringTable.StringAt1539()]?.ToString()
                            };
                            // All three conditions must hold: Uf equals GetString397,
                            // SituacaoCadastral equals CachedString671, and the delimited first
                            // two characters of CnaeFiscal are absent from the exclusion text. For
                            // rows that pass the first two tests, a CnaeFiscal shorter than two
                            // characters makes Substring throw ArgumentOutOfRangeException, which
                            // is not caught here and ends the method before anything is inserted.
                            if (empresa.Uf == StringTable.GetString397() && empresa.SituacaoCadastral == StringTable.CachedString671() && !nomes_clientes.Contains(StringTable.GetString81() + empresa.CnaeFiscal.Substring(0, 2) + StringTable.GetString81()))
                            {
                                // The empty branch skips companies already in the control list;
                                // only unseen CNPJs reach the else.
                                if (lista_controle_captacao_clientes_grupo.TryGetValue(empresa.Cnpj, out var lista_controle_captacao_clientes))
                                {

                                }
                                else
                                {
                                    var m = new Acesso_dados.cadastro_busca_de_clientes_via_email();
                                    m.cnpj = empresa.Cnpj;
                                    m.nome = empresa.RazaoSocial;
                                    m.uf = empresa.Uf;
                                    m.municipio = (empresa.Municipio);
                                    // Compares the code with each table entry's codigo by exact
                                    // string equality and stops at the first match; with no match,
                                    // municipio keeps the raw code.
                                    foreach (var item in leitor_municipios.lista_leitura_tabelas_municipio)
                                    {
                                        if (item.codigo == m.municipio)
                                        {
                                            m.municipio = item.descricao;
                                            break;
                                        }
                                    }
                                    m.ie = StringTable.GetString16();
                                    m.email_receita = empresa.Email;
                                    m.CnaeFiscalDescricao = empresa.CnaeFiscal;
                                    m.CnaesSecundarios = empresa.cnaes_secundarios_codigo;
                                    m.OpcaoPeloSimples = empresa.OpcaoPeloSimples;
                                    m.SituacaoCadastral = empresa.SituacaoCadastral;
                                    m.DataInicioAtividade = empresa.DataInicioAtividade;
                                    lista_cadastro_busca_de_clientes_via_email.Add(m);
                                }
                            }


                        }
                        // The collected entries are appended to acessoDados' own list, which is
                        // not cleared here, and that whole list is then passed to the insert.
                        acessoDados.lista_cadastro_busca_de_clientes_via_email.AddRange(lista_cadastro_busca_de_clientes_via_email);
                        acessoDados.InserirEmailadastro_busca_de_clientes_via_email();

                    }
                }
            }
        }

        /// <summary>
        /// For each distinct CNPJ in the control list that has exactly 14 characters and whose
        /// data_consulta equals the GetString16 value, fetches the company JSON over HTTP. It
        /// stores name, location, activity, a Simples flag, status, start date and today's date
        /// through Acesso_dados. Requests run one after another, and a failing one is skipped.
        /// </summary>
        public void atualizar_tbl_base_de_cadastros_busca_de_clientes_pelo_site_minha_receita()
        {

            acessoDados.Selecionarcontrole_captacao_clientes(StringTable.GetString16());

            // Replaces the shared control list on acessoDados with one entry per CNPJ, keeping the
            // first one loaded; later methods on this instance see the reduced list until it is
            // reloaded.
            acessoDados.lista_controle_captacao_clientes = acessoDados.lista_controle_captacao_clientes
    .GroupBy(a => a.cnpj) // Agrupamento pelo CNPJ
    .Select(g => g.First()) // Seleciona o primeiro registro de cada grupo
    .ToList();




            string nomes_clientes = StringTable.StringAt13115();

            foreach (var item in acessoDados.lista_controle_captacao_clientes)
            {

                // Length is checked on the raw text, so a CNPJ stored with punctuation (18
                // characters) is skipped.
                if (item.cnpj.Length == 14 && item.data_consulta == StringTable.GetString16())
                {
                    try
                    {
                        WebClient webClient = new WebClient();
                        webClient.Encoding = System.Text.Encoding.UTF8;
                        // The URL is the GetString67 prefix followed directly by the CNPJ; network
                        // or HTTP errors throw, and the catch skips this CNPJ without recording a
                        // consult date.
                        string retorno = webClient.DownloadString(StringTable.GetString67() + item.cnpj);
                        Empresa empresa = JsonConvert.DeserializeObject<Empresa>(retorno);
                        // The flag passed on is GetString102 when OpcaoPeloSimples equals
                        // GetString71, and CachedString425 otherwise, including when the field is
                        // null or missing from the JSON.
                        if (empresa.OpcaoPeloSimples == StringTable.GetString71())
                        {
                            // The GetString66 text is removed from DataInicioAtividade, and a null
                            // start date throws here and skips this CNPJ. The consult date is
                            // today's date at midnight, formatted by the current culture.
                            acessoDados.AtualizarCadastro_busca_de_clientes_regime_minha_receita(item.cnpj, empresa.RazaoSocial, empresa.Uf, empresa.Municipio, empresa.CnaeFiscal,
                              StringTable.GetString102(), empresa.SituacaoCadastral, empresa.DataInicioAtividade.Replace(StringTable.GetString66(), StringTable.GetString16()), DateTime.Now.Date.ToString());

                        }
                        else
                        {
                            acessoDados.AtualizarCadastro_busca_de_clientes_regime_minha_receita(item.cnpj, empresa.RazaoSocial, empresa.Uf, empresa.Municipio, empresa.CnaeFiscal,
                    StringTable.CachedString425(), empresa.SituacaoCadastral, empresa.DataInicioAtividade.Replace(StringTable.GetString66(), StringTable.GetString16()), DateTime.Now.Date.ToString());

                        }

                    }
                    catch (Exception)
                    {


                    }
                }

            }


        }



        /// <summary>
        /// Removes control entries in three passes. The first removes any CNPJ also present in the
        /// company list loaded by SelecionarTodasEmpresas. The second removes any CNPJ whose
        /// situacao_cadastral differs from CachedString671. The third removes, by id_sistema, any
        /// entry whose email_xml contains the StringAt13116 text.
        /// </summary>
        public void ExcluirClientes_que_seja_da_quantum_e_situacao()
        {
            // Both lists are loaded into acessoDados before any deletion takes place.
            acessoDados.SelecionarTodasEmpresas();
            acessoDados.Selecionarcontrole_captacao_clientes(StringTable.GetString16());

            // Criar o dicionário
            var dictClientesOriginais = acessoDados.listaEmpresas
        .GroupBy(c => c.Cnpj) // Agrupa pelo CNPJ
        .ToDictionary(
            g => g.Key,    // A chave do grupo, que é única
            g => g.OrderBy(c => c.RazaoSocial).ToList()   // Ordena pela razão social
        );
            // One entry per CNPJ for the first two passes; a CNPJ that meets both rules is passed
            // to the delete call twice.
            List<Acesso_dados.controle_captacao_clientes> lista_controle_captacao_clientes_grupo = acessoDados.lista_controle_captacao_clientes
   .GroupBy(a => a.cnpj) // Agrupamento pelo CNPJ
   .Select(g => g.First()) // Seleciona o primeiro registro de cada grupo
   .ToList();


            foreach (var cliente in lista_controle_captacao_clientes_grupo)
            {
                if (dictClientesOriginais.TryGetValue(cliente.cnpj, out _))
                {
                    acessoDados.deletar_cliente_controle_captacao(cliente.cnpj);
                }

                // Checked independently of the first test, so it still runs for a CNPJ that was
                // already deleted above.
                if (cliente.situacao_cadastral != StringTable.CachedString671())
                {
                    acessoDados.deletar_cliente_controle_captacao(cliente.cnpj);
                }
            }
            string nomesExcluirContem = StringTable.StringAt13116();
            // Iterates the full loaded list rather than the deduplicated one, so every row whose
            // email_xml matches is removed by its own id_sistema. A null email_xml makes Contains
            // throw NullReferenceException and stops the pass.
            foreach (var cliente in acessoDados.lista_controle_captacao_clientes)
            {
                if (cliente.email_xml.Contains(nomesExcluirContem))
                {
                    acessoDados.deletar_cliente_controle_captacao_id_sistema(cliente.id_sistema);
                }
            }
        }


        /// <summary>
        /// Refreshes participant data for the recipients in the given XML records. It takes one
        /// record per recipient CNPJ, keeps those whose chave contains cnpj_referencia, and fetches
        /// JSON for each recipient not consulted recently. It then saves all fetched participants
        /// through InserirOuAtualizarListaParticipantes in one call.
        /// </summary>
        public void buscar_cnpj_pelo_site_minha_receita(List<Acesso_dados.XML> xml)
        {
            // Cleared first so the final save holds only participants fetched during this call.
            acessoDados.lista_participante_minhaReceita.Clear();
            // The first record per cnpj_destinatario decides the chave test below, so a later
            // record for the same recipient that would pass is never considered.
            var distinct_xml = xml
    .GroupBy(a => a.cnpj_destinatario) // Agrupamento pelo CNPJ do destinatário
    .Select(g => g.First()) // Seleciona o primeiro registro de cada grupo
    .ToList();
            // Called before the loop; the age check below reads acessoDados.lista_participante.
            acessoDados.ConsultarTodosParticipantes();
            int contagem = 0;
            foreach (var item_producer in distinct_xml)
            {

                // A recipient is processed only when its record's chave contains the
                // cnpj_referencia text; others are skipped without a lookup.
                if (item_producer.chave.Contains(item_producer.cnpj_referencia))
                {
                    var empresaExistente = acessoDados.lista_participante
    .Where(p => p.cnpj == item_producer.cnpj_destinatario)
    .ToList();

                    // True means the recipient is fetched again: there is no stored participant,
                    // its stored date is at least one day old, or that date cannot be parsed.
                    bool depoisDe30Dias = false;

                    // Verifica se a lista está vazia, se não, converte a data de consulta e calcula a diferença de dias
                    if (empresaExistente.Count == 0)
                    {
                        depoisDe30Dias = true;
                    }
                    else
                    {
                        DateTime dataConsulta;
                        // Only the first stored match is checked, and TryParse uses the current
                        // culture, so a date written under a different culture may fail to parse
                        // and force a new lookup.
                        if (DateTime.TryParse(empresaExistente.First().data_consulta, out dataConsulta))
                        {
                            TimeSpan diferenca = DateTime.Now - dataConsulta;
                            if (diferenca.TotalDays >= 1)
                            {
                                depoisDe30Dias = true;
                            }
                        }
                        else
                        {
                            depoisDe30Dias = true; // Caso a data de consulta esteja no formato incorreto, faça a consulta
                        }
                    }


                    if (depoisDe30Dias)
                    {
                        contagem++;
                        try
                        {
                            using (WebClient wc = new WebClient())
                            {
                                wc.Encoding = System.Text.Encoding.UTF8;
                                // Network, HTTP or JSON errors, and the throws described below,
                                // land in the empty catch; that recipient is dropped from the save
                                // list while the others continue.
                                string json = wc.DownloadString(StringTable.GetString67() + item_producer.cnpj_destinatario);
                                Empresa empresa = JsonConvert.DeserializeObject<Empresa>(json);
                                Acesso_dados.participante participante = new Acesso_dados.participante();
                                participante.cnpj = item_producer.cnpj_destinatario;
                                participante.nome = empresa.RazaoSocial;
                                participante.nome_fantasia = empresa.NomeFantasia;
                                participante.municipio = empresa.Municipio;
                                participante.bairro = empresa.Bairro;
                                participante.situacao = empresa.DescricaoSituacaoCadastral;
                                participante.codigo_e_descricao_atividade_principal = empresa.CnaeFiscal;

                                // A response without cnaes_secundarios leaves the list null, so
                                // foreach throws and the recipient is dropped. Otherwise each code
                                // is appended in the StringAt13117 format with a line break,
                                // stopping at the first Codigo of 0.
                                foreach (var item in empresa.CnaesSecundarios)
                                {
                                    if (item.Codigo == 0) break;
                                    participante.codigo_e_descricao_atividade_secundaria += String.Format(StringTable.StringAt13117(), item.Codigo, Environment.NewLine);
                                }
                                // The null-conditional and ?? set mei to the GetString16 value
                                // when OpcaoPeloMei is null, and otherwise to the ToString of
                                // whatever JSON value arrived.
                                participante.mei = empresa.OpcaoPeloMei?.ToString() ?? StringTable.GetString16();
                                participante.data_inicio_atividade = empresa.DataInicioAtividade;
                                participante.data_situacao_cadastral = empresa.DataSituacaoCadastral?.ToString() ?? StringTable.GetString16();
                                if (participante.data_situacao_cadastral != StringTable.GetString16())
                                    participante.data_situacao = DateTime.ParseExact(participante.data_situacao_cadastral, StringTable.CachedText1870(), null);
                                // Only the date part is stored, so a later age check treats this
                                // consult as having happened at midnight.
                                participante.data_consulta = DateTime.Now.Date.ToString();
                                acessoDados.lista_participante_minhaReceita.Add(participante);
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }
            // Called even when nothing was fetched, in which case it receives an empty list.
            acessoDados.InserirOuAtualizarListaParticipantes(acessoDados.lista_participante_minhaReceita);
        }

    }
}
