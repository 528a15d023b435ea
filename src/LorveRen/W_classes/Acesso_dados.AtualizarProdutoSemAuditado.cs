/*
 * Runs one parameterized SQLite command for a product. It binds the given system id and six string
 * values, using a connection that is opened and disposed within the call.
 */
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
        /// Each call opens its own connection from conexao_banco_de_dados, so no connection state
        /// is shared between calls. Any SQLite error goes up to the caller, since nothing here
        /// catches it.
        /// </summary>
        public void Atualizar_Produto_Banco(long id_sistema, string ncm, string cest, string descricao, string cfop, string cst, string aliquota)
        {
            using (var con = new SQLiteConnection(conexao_banco_de_dados))
            {
                con.Open();
                string sql = cpt.OQ();
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    // The parameter names also come from cpt, so each must match a placeholder in
                    // the statement text returned by cpt.OQ().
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






    }
}
