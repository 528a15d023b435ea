/*
 * Updates a client's stored contact data in controle_captacao_clientes, keyed by cnpj, but only
 * when no row already holds exactly the same seven values. A COUNT query checks first for an
 * identical row. If the count is zero, an UPDATE writes the name, state, municipality, ie and both
 * e-mail fields. Both commands run on one connection opened from conexao_banco_de_dados.
 */
using static LorveRen.W_classes.minhareceita;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Text;


namespace LorveRen.W_classes
{
   public  partial class Acesso_dados
    {





        public void InserirEmail(string cnpj, 
                                  string nome, 
                                  string uf, 
                                  string municipio,
                                  string ie,
                                  string email_xml,
                                  string email_receita)
        {
            
            // Every column is compared, so a row that differs in just one field (for example only
            // email_receita) gives a count of zero and triggers the update.
            string sqlContador_email_consulta = @"SELECT COUNT(*) FROM controle_captacao_clientes WHERE 
                                                    cnpj =@cnpj AND 
                                                    email_xml =@email_xml AND 
                                                    ie =@ie AND 
                                                    nome=@nome AND 
                                                    uf=@uf AND 
                                                    municipio=@municipio AND 
                                                    email_receita = @email_receita";


            // The WHERE clause filters on cnpj alone, so every row with that cnpj gets the new
            // values. If no row has that cnpj, nothing changes and no row is added.
            string sqlUpdate_controle = @"UPDATE controle_captacao_clientes 
                                            SET 
                                               nome =@nome,
                                               uf =@uf,
                                               municipio =@municipio,
                                               ie = @ie,
                                               email_xml = @email_xml, 
                                               email_receita =@email_receita
                                               WHERE 
                                               cnpj =@cnpj";


            // One connection serves both the check and the update. The using block disposes it
            // even if a command throws.
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();


               






                //verificar se já existe um registro com os mesmos dados; se não existir, atualizar, se existir ignorar 
                using (SQLiteCommand insert_controle_email = new SQLiteCommand(sqlContador_email_consulta, conn))
                {
                    insert_controle_email.Parameters.AddWithValue("@cnpj", cnpj);
                    insert_controle_email.Parameters.AddWithValue("@email_xml", email_xml);
                    insert_controle_email.Parameters.AddWithValue("@ie", ie);
                    insert_controle_email.Parameters.AddWithValue("@nome", nome);
                    insert_controle_email.Parameters.AddWithValue("@uf", uf);
                    insert_controle_email.Parameters.AddWithValue("@municipio", municipio);
                    insert_controle_email.Parameters.AddWithValue("@email_receita", email_receita);


                    // ExecuteScalar returns COUNT(*) as a 64-bit value, and Convert.ToInt32
                    // narrows it so it can be compared with zero.
                    int resultado_consulta_email = Convert.ToInt32(insert_controle_email.ExecuteScalar());

                    // Example: a stored row matches on everything except email_xml, so the count
                    // is 0 and the update stores the new email_xml. Repeating the same call then
                    // counts 1 and skips the update.
                    if (resultado_consulta_email==0)
                    {
                        using (SQLiteCommand update = new SQLiteCommand(sqlUpdate_controle, conn))
                        {

                            update.Parameters.AddWithValue("@cnpj", cnpj);
                            update.Parameters.AddWithValue("@nome", nome);
                            update.Parameters.AddWithValue("@uf", uf);
                            update.Parameters.AddWithValue("@municipio", municipio);
                            update.Parameters.AddWithValue("@ie", ie);
                            update.Parameters.AddWithValue("@email_xml", email_xml);
                            update.Parameters.AddWithValue("@email_receita", email_receita);
                            update.ExecuteNonQuery();

                        }

                    }

                }


                conn.Close();
            }
        }











    }
}
