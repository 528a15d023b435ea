using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using coi;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {

        /// <summary>
        /// Inserts each product whose barcode is not already stored, all inside one transaction. A
        /// failed row shows an error box and the loop goes on, so the remaining rows are still
        /// committed.
        /// </summary>
        public void Inserir_Produto_Banco(List<produto> lista_produto) {
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                //VERIFICAÇÃO DE REGISTROS NO BANCO DE DADOS SQLITE
                var registrosExistentes = new HashSet<string>();
                // Loads the stored key strings into a set before the transaction starts. Rows
                // inserted inside this loop are not added to the set, so a duplicate barcode
                // within the same input list is caught only by the per-row count query.
                using (var cmdSelect = new SQLiteCommand(cpt.Oj(), con))
                {
                    using (var reader = cmdSelect.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            registrosExistentes.Add(reader.GetString(0));
                        }
                    }
                }
                using (var transaction = con.BeginTransaction())
                {
                    // COMANDO DE INSERT
                    string insertQuery = cpt.OK();

                    // COMANDO DE VERIFICAÇÃO DE QUANTIDADE DE LINHAS
                    string checkQuery = cpt.Ok();

                    using (var cmdInsert = new SQLiteCommand(insertQuery, con))
                    using (var cmdCheck = new SQLiteCommand(checkQuery, con))
                    {
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.OL()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.nA()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.na()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.Mk()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.nB()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.nb()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.MM()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.Ol()));
                        cmdInsert.Parameters.Add(new SQLiteParameter(cpt.OM()));

                        cmdCheck.Parameters.Add(new SQLiteParameter(cpt.OL()));

                        foreach (var p in lista_produto)
                        {
                            
                            try
                            {
                                // Verifica existência
                                cmdCheck.Parameters[cpt.OL()].Value = p.cEAN;
                                // ExecuteScalar returns the count boxed as Int64, so the cast to
                                // long must match that type. A cast to int would throw here.
                                long count = (long)cmdCheck.ExecuteScalar();
                                if (count == 0)
                                {
                                     // A null barcode is mapped to an empty string only for the
                                     // set lookup. The insert parameter still receives the
                                     // original null.
                                     string c = p.cEAN ?? "";

                                     // Both checks must pass: the count query must find zero rows,
                                     // and the key must be missing from the set read at the start.
                                     if (!registrosExistentes.Contains(c))
                                     {
                                        cmdInsert.Parameters[cpt.OL()].Value = p.cEAN;
                                        cmdInsert.Parameters[cpt.nA()].Value = p.ncm;
                                        cmdInsert.Parameters[cpt.na()].Value = p.cest;
                                        cmdInsert.Parameters[cpt.Mk()].Value = p.descricao;
                                        cmdInsert.Parameters[cpt.nB()].Value = p.cfop;
                                        cmdInsert.Parameters[cpt.nb()].Value = p.cst;
                                        cmdInsert.Parameters[cpt.MM()].Value = p.aliquota;
                                        cmdInsert.Parameters[cpt.Ol()].Value = p.data_inicial;
                                        cmdInsert.Parameters[cpt.OM()].Value = p.data_final;
                                        cmdInsert.ExecuteNonQuery();
                                     }
                                }
                            }
                            catch (Exception erro)
                            {
                                // Shows the message and stack trace, then moves to the next
                                // product. Nothing is rethrown, so the caller never sees per-row
                                // failures.
                                string msg = cpt.aK()+erro.Message + cpt.ak() +erro.StackTrace;
                                MessageBox.Show(msg, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Commits even if some rows failed. Only the rows that succeeded are
                        // written.
                        transaction.Commit();
                    }
                }
                con.Close();
            }

        }

        /// <summary>
        /// Returns every product when id_sistema is zero or negative, and the matching product
        /// otherwise. Barcodes that fail the length rules are deleted from the database after the
        /// read ends.
        /// </summary>
        public List<produto> SelecionarProduto_Banco(long id_sistema) {
            // Clears and refills the shared field, so any earlier reference to this list changes
            // too. The list is sorted at the end into a new list object.
            lista_produto.Clear();
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                // Placeholder that is always overwritten by one of the two branches below.
                string sql = cpt.E();
                if (id_sistema>0){
                    sql = cpt.Om();
                }
                else {
                    sql = cpt.ON();
                }
                using (var cmd = new SQLiteCommand(sql, con))
                {

                    if (id_sistema > 0)
                    {
                        cmd.Parameters.AddWithValue(cpt.Mf(), id_sistema);
                    }                    
                    List<long> lista_apagar = new List<long>();

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                         

                        while (reader.Read())
                        {
                            try
                            {
                                produto p = new produto
                                {
                                    id_sistema = reader[cpt.jJ()].ToString(),
                                    cEAN = reader[cpt.jK()].ToString(),
                                    ncm = reader[cpt.no()].ToString(),
                                    cest = reader[cpt.nP()].ToString(),
                                    data_inicial = Convert.ToDateTime(reader[cpt.On()].ToString()),
                                    data_final = Convert.ToDateTime(reader[cpt.OO()].ToString()),
                                    descricao = reader[cpt.Mn()].ToString(),
                                    cfop = reader[cpt.np()].ToString(),
                                    cst = reader[cpt.nQ()].ToString()
                                };
                                string aliq_lida = reader[cpt.MP()].ToString();
                                if (aliq_lida.Contains(cpt.aA()))
                                {
                                    p.aliquota = Convert.ToDouble(reader[cpt.MP()].ToString()) / 10;
                                }
                                else {
                                    p.aliquota = Convert.ToDouble(reader[cpt.MP()].ToString());
                                }


                                // Barcodes shorter than 8 characters are always marked for
                                // deletion. An 8-character barcode is marked only if its first
                                // character matches the marker. Barcodes of 9 or more characters
                                // are never marked. An empty barcode is caught by the first rule
                                // before Substring could throw.
                                if (p.cEAN.Length < 9) {
                                    if (p.cEAN.Length < 8) {
                                        // An id can be added twice when both rules match. The
                                        // second delete then simply finds no row.
                                        lista_apagar.Add(Convert.ToInt64(p.id_sistema));
                                    }
                                    if (p.cEAN.Length <= 9 && p.cEAN.Substring(0, 1) == cpt.Oo())
                                    {
                                        lista_apagar.Add(Convert.ToInt64(p.id_sistema));
                                    }
                                }
                                // Marked products are still added to the returned list even though
                                // they are deleted from the database right after.
                                lista_produto.Add(p);
                            }
                            catch (Exception erro )
                            {
                                string msg = cpt.aK() + erro.Message + cpt.ak() + erro.StackTrace;
                                MessageBox.Show(msg, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        // deleta os produtos com cEAN inválido
                        foreach (long lista in lista_apagar)
                        {
                            // Each delete opens its own connection while this reader is still open
                            // on the first one.
                            Deletar_Produto_Banco(lista);
                        }
                    }
                }
            }
            // Sorting makes a new list, so lista_produto now points to a different object than
            // before the call.
            lista_produto = lista_produto.OrderBy(produto => produto.descricao).ToList();
            return lista_produto;
        }

        public void Deletar_Produto_Banco(long id_sistema)
        {
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                string sql = cpt.OP();
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue(cpt.Mf(), id_sistema);
                    cmd.ExecuteNonQuery(); //O comando é executado aqui com os parâmetros substituídos!
                }
                con.Close();
            }
        }
        /// <summary>
        /// Runs a fixed statement with no parameters on every product row it selects.
        /// </summary>
        public void Deletar_limpar_Produto_Banco()
        {
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                string sql = cpt.Op();
                using (var cmd = new SQLiteCommand(sql, con))
                {                    
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }
        }

        /// <summary>
        /// The rate is passed as a string, while the insert passes the product's own rate value.
        /// </summary>
        public void Atualizar_Produto_Banco(long id_sistema, string ncm, string cest, string descricao, string cfop, string cst, string aliquota)
        {
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                string sql = cpt.OQ();
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue(cpt.Mf(), id_sistema);
                    cmd.Parameters.AddWithValue(cpt.nA(), ncm);
                    cmd.Parameters.AddWithValue(cpt.na(), cest);
                    cmd.Parameters.AddWithValue(cpt.Mk(), descricao);
                    cmd.Parameters.AddWithValue(cpt.nB(), cfop);
                    cmd.Parameters.AddWithValue(cpt.nb(), cst);
                    cmd.Parameters.AddWithValue(cpt.MM(), aliquota);
                    cmd.ExecuteNonQuery(); //O comando é executado aqui com os parâmetros substituídos!
                }
                con.Close();
            }
        }

        /// <summary>
        /// Writes the same fixed values to tax code, CFOP, CST and rate on whatever rows the stored
        /// statement selects.
        /// </summary>
        public void Atualizar_Produto_Banco2()
        {
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                string sql = cpt.Oq();
                using (var cmd = new SQLiteCommand(sql, con))
                {                    
                    cmd.Parameters.AddWithValue(cpt.nA(), cpt.OR());
                    cmd.Parameters.AddWithValue(cpt.nB(), cpt.fT());
                    cmd.Parameters.AddWithValue(cpt.nb(), cpt.dE());
                    cmd.Parameters.AddWithValue(cpt.MM(), cpt.Or());
                    cmd.ExecuteNonQuery(); //O comando é executado aqui com os parâmetros substituídos!
                }
                con.Close();
            }
        }

        /// <summary>
        /// If a row with the same code and UF already exists, it is updated unless the caller
        /// equals the marker value, in which case nothing changes. Otherwise a new row is inserted.
        /// </summary>
        public void Inserir_CodigoDeReceita(CodigoDeReceita receita, string quemchamou)
        {
            string sqlVerificar = cpt.OS();
         
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();

                //Verificar se já existe
                using (var cmdVerificar = new SQLiteCommand(sqlVerificar, con))
                {
                    cmdVerificar.Parameters.AddWithValue(cpt.Os(), receita.Codigo);
                    cmdVerificar.Parameters.AddWithValue(cpt.mn(), receita.Uf);
                    // COUNT comes back as Int64, so the cast to long must stay.
                    long existe = (long)cmdVerificar.ExecuteScalar();
                    if (existe > 0)
                    {
                        if (quemchamou != cpt.bt())
                        {
                            // Update runs on a new connection and matches by receita.id_sistema,
                            // not by code and UF.
                            Atualizar_CodigoDeReceita(receita);
                        }
                        return;
                    }
                }

                string sqlInsert = cpt.OT();

                using (var cmd = new SQLiteCommand(sqlInsert, con))
                {
                    cmd.Parameters.AddWithValue(cpt.Os(), receita.Codigo);
                    cmd.Parameters.AddWithValue(cpt.Mk(), receita.Descricao);
                    cmd.Parameters.AddWithValue(cpt.Ot(), receita.Vencimento);
                    cmd.Parameters.AddWithValue(cpt.mn(), receita.Uf);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Refills the shared lista_CodigoDeReceita field and returns nothing. Callers read the
        /// field after the call.
        /// </summary>
        public void ListarTodos_codigo_receita()
        {
            lista_CodigoDeReceita.Clear();

            string sql = cpt.OU();

            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();

                using (var cmd = new SQLiteCommand(sql, con))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        lista_CodigoDeReceita.Add(new CodigoDeReceita
                        {
                            id_sistema = Convert.ToInt32(reader[cpt.jJ()]),
                            Codigo = reader[cpt.Ou()].ToString(),
                            Descricao = reader[cpt.Mn()].ToString(),
                            Vencimento = reader[cpt.OV()].ToString(),
                            Uf = reader[cpt.mq()].ToString()
                        });
                    }
                }
            }
        }


        public void Atualizar_CodigoDeReceita(CodigoDeReceita receita)
        {
            string sql = cpt.Ov();

            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();

                using (var cmd = new SQLiteCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue(cpt.Os(), receita.Codigo);
                    cmd.Parameters.AddWithValue(cpt.Mk(), receita.Descricao);
                    cmd.Parameters.AddWithValue(cpt.Ot(), receita.Vencimento);
                    cmd.Parameters.AddWithValue(cpt.mn(), receita.Uf);
                    cmd.Parameters.AddWithValue(cpt.Mf(), receita.id_sistema);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The id arrives as a string and is bound as text, unlike the numeric id in
        /// Atualizar_CodigoDeReceita.
        /// </summary>
        public void Deletar_CodigoDeReceita(string id_sistema)
        {
            string sql = cpt.OW();

            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();

                using (var cmd = new SQLiteCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue(cpt.Mf(), id_sistema);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
