using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        public partial class Movimento_XML
        {
            public string Status_NFe { get; set; }
        }

        /// <summary>
        /// Saves a list of records in the table named, one column per public property of T. A record
        /// whose key columns already stand in the table is not saved again.
        /// </summary>
        public void InserirMovimentoGenerico<T>(List<T> lista, string tabela, string[] chaves)
        {
            // Each key must also be a property of T, since only property names are bound as
            // parameters. An empty key array leaves the WHERE clause empty, and the statement
            // fails.
            var propriedades = typeof(T).GetProperties();
            string colunas = string.Join(", ", propriedades.Select(p => p.Name));
            string valores = string.Join(", ", propriedades.Select(p => "@" + p.Name));
            string filtro = string.Join(" AND ", chaves.Select(c => c + " = @" + c));
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                // An existing table is left as it is, so its columns must still include every
                // property of T.
                using (SQLiteCommand criar = new SQLiteCommand($"CREATE TABLE IF NOT EXISTS {tabela} ({colunas})", conn))
                {
                    criar.ExecuteNonQuery();
                }
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    string sql = $"INSERT INTO {tabela} ({colunas}) SELECT {valores} WHERE NOT EXISTS (SELECT 1 FROM {tabela} WHERE {filtro})";
                    foreach (T item in lista)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, transaction))
                        {
                            foreach (var p in propriedades)
                                cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(item) ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Rows are saved only if every insert succeeds; an exception before this line
                    // leaves the transaction uncommitted.
                    transaction.Commit();
                }
            }
        }
    }
}
