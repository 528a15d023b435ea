/*
 * Writes company records into a SQLite database reached through the connection string
 * conexao_banco_de_dados. Each method opens its own connection, builds one parameterized command,
 * binds values by name and runs it once with ExecuteNonQuery, so no connection or transaction is
 * shared between calls. The two long-signature methods take both the SQL text and the parameter
 * names from Textos, so those names have to match the placeholders inside that SQL. The overload
 * taking an Empresa carries its own literal SQL for five columns. None of the methods returns the
 * number of affected rows.
 */
using static LorveRen.W_classes.minhareceita;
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
        /// Inserts one company row from 24 string arguments. Values are bound by parameter name,
        /// not by position, so the order of the AddWithValue calls below has no effect on which
        /// column receives which value.
        /// </summary>
        public void InserirEmpresa(string id_sistema_interno, string Cnpj, string RazaoSocial, string Cep, string Uf, string Logradouro, string Complemento, string Numero, string Bairro, string Municipio, string DataInicioAtividade, string CnaeFiscal, string CnaeFiscalDescricao, string DescricaoSituacaoCadastral, string DataSituacaoCadastral, string Email, string DddTelefone1, string DddTelefone2, string NaturezaJuridica, string InscricaoEstadual, string CnaesSecundarios, string OpcaoPeloSimples, string regime_apuracao, string seguimento
            )
        {

            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                // The connection is opened before the command runs, and the enclosing using
                // disposes it even if ExecuteNonQuery throws.
                conn.Open();
                string insertDataSql = Textos.Inserir_empresa();

                using (var cmd = new SQLiteCommand(insertDataSql, conn))
                {
                    // Each name returned by a Textos method has to appear as a placeholder in the
                    // SQL from Textos.Inserir_empresa(); otherwise the value is not used where
                    // intended.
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


                    // There is no catch in this method, so any database error propagates to the
                    // caller and no row is written.
                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }


        /// <summary>
        /// Follows the same steps as the long InserirEmpresa but runs the SQL from
        /// Textos.Update_empresa(). It binds every named value that the insert binds except
        /// CnaeFiscal, which this signature does not accept. Which rows change is decided entirely
        /// by that SQL text.
        /// </summary>
        public void AtualizarEmpresa(string id_sistema_interno, string Cnpj, string RazaoSocial, string Cep, string Uf, string Logradouro, string Complemento, string Numero, string Bairro, string Municipio, string DataInicioAtividade, string CnaeFiscalDescricao, string DescricaoSituacaoCadastral, string DataSituacaoCadastral, string Email, string DddTelefone1, string DddTelefone2, string NaturezaJuridica, string InscricaoEstadual, string CnaesSecundarios, string OpcaoPeloSimples, string regime_apuracao, string seguimento)
        {

            using (var conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                // The parameter names used below have to match the placeholders in this update
                // text for the new values to take effect.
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


                    // As with the insert, exceptions are not caught here and reach the caller.
                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
        }













        /// <summary>
        /// Inserts a reduced record: only id_sistema_interno, Uf, Cnpj, Municipio and RazaoSocial
        /// are read from the Empresa and written. Every other column receives whatever the table
        /// defines for omitted columns.
        /// </summary>
        public void InserirEmpresa(Empresa empresa)
        {
            // Only SQLiteException is caught, and it is discarded. If the insert fails with such
            // an exception, for example when a table constraint rejects the row, the method
            // returns normally and the caller cannot tell whether the row was written. Exceptions
            // of other types still propagate.
            try
            {
                // The SQL and parameter names here are literals, independent of Textos. The
                // @-names in this string must match the names bound below.
                string insertDataSql = "INSERT INTO empresas_tabela (id_sistema_interno,Uf,Cnpj, Municipio, RazaoSocial) " +
                                "VALUES (@id_sistema_interno,@Uf,@Cnpj, @Municipio, @RazaoSocial)";


                using (var conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();

                    using (var cmd = new SQLiteCommand(insertDataSql, conn))
                    {
                        // Each bound value maps one Empresa member to the placeholder of the same
                        // name in the literal SQL above.
                        cmd.Parameters.AddWithValue("@id_sistema_interno", empresa.id_sistema_interno);
                        cmd.Parameters.AddWithValue("@Uf", empresa.Uf);
                        cmd.Parameters.AddWithValue("@Cnpj", empresa.Cnpj);
                        cmd.Parameters.AddWithValue("@Municipio", empresa.Municipio);
                        cmd.Parameters.AddWithValue("@RazaoSocial", empresa.RazaoSocial);


                        // Runs the single INSERT. On success, the connection is closed explicitly
                        // on the next line and then disposed when the using blocks end.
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
