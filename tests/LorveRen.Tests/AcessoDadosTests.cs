using System;
using System.Data.SQLite;
using System.IO;
using LorveRen.W_classes;
using Xunit;

namespace LorveRen.Tests
{
    /// <summary>
    /// Each test builds its own Acesso_dados and sets the connection text on its public fields.
    /// </summary>
    public class AcessoDadosTests
    {
        // A fresh SQLite file for one test; the class reads its database from the public
        // conexao_banco_de_dados field, so the test points that field here.
        private static string NovoBanco(string sqlTabela)
        {
            // A GUID in the name gives each test its own database file.
            string caminho = Path.Combine(Path.GetTempPath(), "lorveren-ad-" + Guid.NewGuid().ToString("N") + ".db");
            // A null script opens no connection, so the file does not exist until something else
            // opens it.
            if (sqlTabela != null)
            {
                using (var conn = new SQLiteConnection("Data Source=" + caminho))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand(sqlTabela, conn)) cmd.ExecuteNonQuery();
                }
            }
            return caminho;
        }

        private static object Escalar(string caminho, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + caminho))
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row, or null when there is no
                // row.
                using (var cmd = new SQLiteCommand(sql, conn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void InserirEmail_updates_the_known_cnpj_and_never_adds_a_new_one()
        {
            string db = NovoBanco("CREATE TABLE controle_captacao_clientes (cnpj TEXT, nome TEXT, uf TEXT, municipio TEXT, ie TEXT, email_xml TEXT, email_receita TEXT)");
            Escalar(db, "INSERT INTO controle_captacao_clientes VALUES ('11222333000181','Velho','PR','Curitiba','1','velho@x','velho@rf')");
            var ad = new Acesso_dados { conexao_banco_de_dados = "Data Source=" + db };

            // The first cnpj is stored, so its fields are overwritten; the second is unknown and
            // must not be inserted.
            ad.InserirEmail("11222333000181", "Novo", "SC", "Joinville", "2", "novo@x", "novo@rf");
            ad.InserirEmail("99888777000166", "Outro", "SP", "Santos", "3", "outro@x", "outro@rf");

            Assert.Equal("novo@x|Novo|SC", Escalar(db, "SELECT email_xml || '|' || nome || '|' || uf FROM controle_captacao_clientes WHERE cnpj='11222333000181'"));
            // SQLite returns COUNT(*) as a 64-bit integer, hence 1L.
            Assert.Equal(1L, Escalar(db, "SELECT COUNT(*) FROM controle_captacao_clientes"));
        }

        [Fact]
        public void InserirEmpresa_stores_the_company_and_ignores_a_missing_table()
        {
            string db = NovoBanco("CREATE TABLE empresas_tabela (id_sistema_interno REAL, Uf TEXT, Cnpj TEXT, Municipio TEXT, RazaoSocial TEXT)");
            var ad = new Acesso_dados { conexao_banco_de_dados = "Data Source=" + db };
            var empresa = new minhareceita.Empresa { id_sistema_interno = 7, Uf = "PR", Cnpj = "11222333000181", Municipio = "Curitiba", RazaoSocial = "ACME LTDA" };

            ad.InserirEmpresa(empresa);

            // The id column is REAL, so without the cast 7 would print as "7.0".
            Assert.Equal("7|PR|11222333000181|Curitiba|ACME LTDA", Escalar(db, "SELECT CAST(id_sistema_interno AS INTEGER) || '|' || Uf || '|' || Cnpj || '|' || Municipio || '|' || RazaoSocial FROM empresas_tabela"));

            // Without the table the SQLite error is swallowed and nothing reaches the caller.
            var semTabela = new Acesso_dados { conexao_banco_de_dados = "Data Source=" + NovoBanco(null) };
            // There is no assertion: the test passes as long as no exception escapes.
            semTabela.InserirEmpresa(empresa);
        }

        [Fact]
        public void Logger_appends_stamped_lines_and_error_entries_to_errors_log()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "errors.log");
            // The log may already hold earlier runs, so only the bytes past this length are read.
            long antes = File.Exists(log) ? new FileInfo(log).Length : 0;

            Acesso_dados.Logger.Log("mensagem de teste");
            Acesso_dados.Logger.LogErro(new InvalidOperationException("falhou"), "Origem.Teste");

            string novo;
            using (var fs = new FileStream(log, FileMode.Open, FileAccess.Read))
            using (var sr = new StreamReader(fs))
            {
                fs.Seek(antes, SeekOrigin.Begin);
                novo = sr.ReadToEnd();
            }
            string[] linhas = novo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Each "." in the pattern matches any character, so the date and time separators are
            // not fixed.
            Assert.Matches(@"^\d{2}.\d{2}.\d{4} \d{2}.\d{2}.\d{2} \| mensagem de teste$", linhas[0]);
            Assert.Matches(@"^\d{2}.\d{2}.\d{4} \d{2}.\d{2}.\d{2} \| ERRO em Origem\.Teste$", linhas[1]);
            Assert.Equal("falhou", linhas[2]);
            // The fourth line is left unchecked; the separator is the fifth.
            Assert.Equal("----------------------------------------", linhas[4]);
        }

        [Fact]
        public void Encryption_switch_off_passes_texts_through_unchanged()
        {
            var ad = new Acesso_dados();

            // With the switch off, both directions are the identity, so a round trip needs no key.
            Assert.Equal("ACME LTDA", ad.EncryptString("ACME LTDA"));
            Assert.Equal("ACME LTDA", ad.DecryptString("ACME LTDA"));
            Assert.Equal("ACME LTDA", ad.EncryptString_falso("ACME LTDA"));
        }

        [Fact]
        public void VerificarServidorMySQL_refuses_when_the_account_server_cannot_be_reached()
        {
            // Port 1 on loopback normally refuses at once; the 3-second timeout bounds the wait if
            // it does not.
            var ad = new Acesso_dados { conexao_banco_de_dados_Web_hostinger = "Server=127.0.0.1;Port=1;User ID=x;Password=y;Connection Timeout=3" };

            Assert.False(ad.VerificarServidorMySQL());
        }
    }
}
