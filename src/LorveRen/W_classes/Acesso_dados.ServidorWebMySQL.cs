/*
 * Moves company, user and annex records between a local SQLite database and a remote MySQL server
 * reached through conexao_banco_de_dados_Web_hostinger. It also identifies the current machine by
 * a processor value and a MAC address read through WMI. cpuid fills the shared fields cpuInfox and
 * MACx, which the user lookups then compare against each row of the same user query, so each of
 * those lookups calls cpuid itself before reading. Query results are written into shared list
 * fields (listaEmpresas_receita1, listaEmpresas_receita, lista_usuario, lista_anexo_simples)
 * rather than fresh lists. Several methods catch database errors and return defaults or partial
 * results, while consulta_cliente_online, update_cliente_online, excluir_cliente_online and
 * consulta_lista_de_anexo_simples let exceptions reach the caller.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using coi;
using System.Security.Policy;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        /// <summary>
        /// Runs the SQLite query from cpt.lQ() on conexao_banco_de_dados and maps five columns of
        /// each row into a minhareceita.Empresa. The returned list is the shared field
        /// listaEmpresas_receita1 itself, so every call hands back the same instance, and a caller
        /// holding an earlier result sees it refilled.
        /// </summary>
        public List<minhareceita.Empresa> ConsultarEmpresa()
        {
            // Clearing first makes the list hold only this run's rows; on a SQLiteException the
            // empty catch below leaves whatever rows were read before the error, possibly none.
            listaEmpresas_receita1.Clear();

            try
            {
                string consulta = cpt.lQ();
                using (var conexao = new System.Data.SQLite.SQLiteConnection(conexao_banco_de_dados))
                {
                    conexao.Open();
                    using (var comando = new System.Data.SQLite.SQLiteCommand(consulta, conexao))
                    {
                        using (var reader = comando.ExecuteReader())
                        {
                            while (reader.Read())
                            {

                                minhareceita.Empresa empresa = new minhareceita.Empresa();
                                // Every column goes through ToString, so a database NULL yields
                                // DBNull's string form rather than null, and these fields are
                                // never null.
                                empresa.id_sistema = reader[cpt.jJ()].ToString();
                                empresa.Uf = reader[cpt.ld()].ToString();
                                empresa.Cnpj = reader[cpt.lC()].ToString();
                                empresa.Municipio = reader[cpt.lG()].ToString();
                                empresa.RazaoSocial = reader[cpt.lc()].ToString();


                                listaEmpresas_receita1.Add(empresa);

                            }
                        }
                    }
                    conexao.Close();
                }

            }
            catch (System.Data.SQLite.SQLiteException ex)
            {

            }


            return listaEmpresas_receita1;


        }


        /// <summary>
        /// Reads the companies through ConsultarEmpresa and inserts them one row at a time into the
        /// MySQL server with the cpt.lq() command, binding Uf, Cnpj, Municipio and RazaoSocial;
        /// id_sistema is not sent.
        /// </summary>
        public void ExportarConsultaParaTxt()
        {
            var empresas = ConsultarEmpresa();

            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                try
                {
                    string insertQuery = cpt.lq();

                    mySqlConnection.Open();

                    // contador counts every company, including skipped ones, so it is the 1-based
                    // position in the list.
                    int contador = 0;

                    foreach (var empresa in empresas)
                    {
                        contador++;
                        // Only positions above 2440 are inserted: with 2500 companies, positions
                        // 2441 to 2500 (60 rows) are sent, and with 2440 or fewer nothing is.
                        if (contador > 2440)
                        {
                            // A new command per row keeps each row's parameters separate; each
                            // ExecuteNonQuery runs on its own, so on a MySqlException the loop
                            // stops and rows already inserted remain on the server.
                            using (var cmd = new MySqlConnector.MySqlCommand(insertQuery, mySqlConnection))
                            {
                                cmd.Parameters.AddWithValue(cpt.Lp(), empresa.Uf);
                                cmd.Parameters.AddWithValue(cpt.LO(), empresa.Cnpj);
                                cmd.Parameters.AddWithValue(cpt.LS(), empresa.Municipio);
                                cmd.Parameters.AddWithValue(cpt.Lo(), empresa.RazaoSocial);


                                cmd.ExecuteNonQuery();
                            }
                        }


                    }
                    mySqlConnection.Close();
                }
                catch (MySqlConnector.MySqlException ex)
                {

                }
                finally
                {
                    // The finally closes the connection when the catch took over before the Close
                    // in the try was reached.
                    if (mySqlConnection.State == ConnectionState.Open)
                        mySqlConnection.Close();
                }



            }
        }








        /// <summary>
        /// Runs the cpt.lR() query on the MySQL server and maps four columns per row; unlike
        /// ConsultarEmpresa, id_sistema is left unset. Rows are appended to the shared
        /// listaEmpresas_receita without clearing it, so a second call returns the earlier rows
        /// followed by a new copy of each.
        /// </summary>
        public List<minhareceita.Empresa> ConsultarEmpresa_Servidor()
        {
            string consulta = cpt.lR();

            using (var connection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {
                try
                {
                    connection.Open();
                    using (var command = new MySqlConnector.MySqlCommand(consulta, connection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                minhareceita.Empresa empresa = new minhareceita.Empresa
                                {

                                    Uf = reader[cpt.ld()].ToString(),
                                    Cnpj = reader[cpt.lC()].ToString(),
                                    Municipio = reader[cpt.lG()].ToString(),
                                    RazaoSocial = reader[cpt.lc()].ToString(),

                                };
                                listaEmpresas_receita.Add(empresa);
                            }
                        }
                    }
                }
                catch (MySqlConnector.MySqlException ex)
                {
                    // On a MySQL error the message is written to the console, and the method still
                    // returns the list with whatever rows were appended before the failure.
                    Console.WriteLine(cpt.lr() + ex.Message);
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
            }

            return listaEmpresas_receita;

        }



        /// <summary>
        /// Reads a machine fingerprint into the shared fields cpuInfox and MACx through WMI. The
        /// processor value is a property of the first instance of the cpt.lS() class, and the MAC
        /// is the first non-null cpt.lU() value from the cpt.lt() query. No exception is caught
        /// here, so WMI failures go to the caller.
        /// </summary>
        public void cpuid()
        {
            // Both fields are first reset to cpt.E(); if no instance or no non-null value is
            // found, that reset value is what remains and is later compared against stored rows.
            cpuInfox = cpt.E();
            MACx = cpt.E();
            ManagementClass mbs = new ManagementClass(cpt.lS());
            ManagementObjectCollection mbsInstances = mbs.GetInstances();

            foreach (ManagementObject mo in mbsInstances)
            {
                // The field was just reset to cpt.E(), so this test holds on the first instance,
                // and the break stops after it; later instances are never read.
                if (cpuInfox == cpt.E())
                {
                    cpuInfox = mo.Properties[cpt.ls()].Value.ToString();
                    break;
                }
            }
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(cpt.lT());
            searcher = new ManagementObjectSearcher(cpt.lt());
            foreach (ManagementObject ManagementObj in searcher.Get())
            {
                // Objects whose value is null are passed over, so the MAC comes from the first
                // object that has one, in WMI's enumeration order.
                if (ManagementObj[cpt.lU()] != null)
                {
                    MACx = ManagementObj[cpt.lU()].ToString();
                    break;
                }
            }
        }


        /// <summary>
        /// Inserts one user row on the MySQL server with the cpt.lu() command, binding all ten
        /// arguments by name. The parameters cpuInfox and MACx shadow the fields of the same name,
        /// so the values passed in are stored, not the ones cpuid last read. A MySqlException is
        /// swallowed, so the method returns normally whether or not the row was written.
        /// </summary>
        public void CadastrarUsuarioNoServidorWeb(string nome, string email, string telefone, string nome_computador, string cpuInfox, string MACx, string cpf_cnpj, string data_cadastro, string licenciado, string rede_dominio)
        {

            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                try
                {
                    string insertQuery = cpt.lu();

                    mySqlConnection.Open();

                    using (var cmd = new MySqlConnector.MySqlCommand(insertQuery, mySqlConnection))
                    {
                        cmd.Parameters.AddWithValue(cpt.lV(), nome);
                        cmd.Parameters.AddWithValue(cpt.lv(), email);
                        cmd.Parameters.AddWithValue(cpt.lW(), telefone);
                        cmd.Parameters.AddWithValue(cpt.lw(), nome_computador);
                        cmd.Parameters.AddWithValue(cpt.lX(), cpuInfox);
                        cmd.Parameters.AddWithValue(cpt.lx(), MACx);
                        cmd.Parameters.AddWithValue(cpt.lY(), cpf_cnpj);
                        cmd.Parameters.AddWithValue(cpt.ly(), data_cadastro);
                        cmd.Parameters.AddWithValue(cpt.lZ(), licenciado);
                        cmd.Parameters.AddWithValue(cpt.lz(), rede_dominio);

                        cmd.ExecuteNonQuery();
                    }

                    mySqlConnection.Close();
                }
                catch (MySqlConnector.MySqlException ex)
                {

                }
                finally
                {
                    if (mySqlConnection.State == ConnectionState.Open)
                        mySqlConnection.Close();
                }

            }

        }




        /// <summary>
        /// Looks up this machine's system id. It refreshes cpuInfox and MACx with cpuid, reads
        /// every row of the cpt.MA() query, and takes the cpt.jJ() column of rows whose two
        /// fingerprint columns equal both fields. There is no break, so the last matching row wins.
        /// If nothing matches, or on any exception including WMI errors from cpuid, it returns the
        /// initial cpt.E() value or the id matched before the failure.
        /// </summary>
        public string verificaseexistebanco()
        {
            string id = cpt.E();
            try
            {
                using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
                {
                    cpuid();
                    string insertQuery = cpt.MA();

                    mySqlConnection.Open();

                    using (var cmd = new MySqlConnector.MySqlCommand(insertQuery, mySqlConnection))
                    {

                        MySqlConnector.MySqlDataReader leitura;
                        leitura = cmd.ExecuteReader();

                        while (leitura.Read())
                        {
                            string registro_cpuinfo = leitura[cpt.I()].ToString();
                            string registro_mac = leitura[cpt.i()].ToString();
                            // Both values must match; a row with the right processor value but a
                            // different MAC is not counted as this machine.
                            if (registro_cpuinfo == cpuInfox && registro_mac == MACx)
                            {
                                string id_sistema = leitura[cpt.jJ()].ToString();
                                id = id_sistema;
                            }
                        }
                    }

                    mySqlConnection.Close();
                }

            }
            catch (Exception)
            {

            }

            return id;
        }



        /// <summary>
        /// Uses the same machine match as verificaseexistebanco over the cpt.MA() rows, but stops
        /// at the first match and returns its cpt.MB() column, which is the column
        /// consulta_cliente_online stores as licenciado. When nothing matches or any exception
        /// occurs, it returns cpt.CO().
        /// </summary>
        public string BuscarEmailUsuario()
        {
            string email = cpt.CO();
            try
            {
                using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
                {
                    cpuid();
                    string insertQuery = cpt.MA();

                    mySqlConnection.Open();

                    using (var cmd = new MySqlConnector.MySqlCommand(insertQuery, mySqlConnection))
                    {

                        MySqlConnector.MySqlDataReader leitura;
                        leitura = cmd.ExecuteReader();

                        while (leitura.Read())
                        {
                            string registro_cpuinfo = leitura[cpt.I()].ToString();
                            string registro_mac = leitura[cpt.i()].ToString();
                            if (registro_cpuinfo == cpuInfox && registro_mac == MACx)
                            {
                                string nome_frm1 = leitura[cpt.Ma()].ToString();
                                email = leitura[cpt.MB()].ToString();
                                FrmPrincipal frm = Application.OpenForms[cpt.bt()] as FrmPrincipal;

                                if (frm != null)
                                {
                                    frm.Invoke(new MethodInvoker(delegate
                                    {
                                    }));
                                }

                                break;
                            }
                        }
                    }



                    mySqlConnection.Close();
                }

            }
            catch (Exception ex)
            {

            }

            return email;
        }


        /// <summary>
        /// Reports whether any row of the cpt.Mb() query exists for the given email: the result
        /// starts as cpt.E() and becomes cpt.aN() once a row is read. Every exception is swallowed,
        /// so a failed connection reads the same as no match. The cpuid call only refreshes
        /// cpuInfox and MACx; nothing here uses them.
        /// </summary>
        public string BuscarEmailUsuario_ja_cadastrado(string email)
        {
            string email_encontrado = cpt.E();
            try
            {
                using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
                {
                    cpuid();
                    string insertQuery = cpt.Mb();

                    mySqlConnection.Open();

                    using (var cmd = new MySqlConnector.MySqlCommand(insertQuery, mySqlConnection))
                    {
                        // The email is bound under the same cpt.lv() name used by
                        // CadastrarUsuarioNoServidorWeb and update_cliente_online.
                        cmd.Parameters.AddWithValue(cpt.lv(), email);

                        MySqlConnector.MySqlDataReader leitura;
                        leitura = cmd.ExecuteReader();

                        while (leitura.Read())
                        {
                            email_encontrado = cpt.aN();
                        }
                    }



                    mySqlConnection.Close();
                }

            }
            catch (Exception ex)
            {

            }

            return email_encontrado;
        }



        public void consulta_cliente_online()
        {
            lista_usuario.Clear();
            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                string consulta = cpt.MA();

                mySqlConnection.Open();

                using (var comando = new MySqlConnector.MySqlCommand(consulta, mySqlConnection))
                {
                    var reader = comando.ExecuteReader();


                    while (reader.Read())
                    {

                        usuario usuario = new usuario();
                        // id_sistema is parsed from its string form using the current culture, so
                        // "12" becomes 12.0, while a non-numeric value throws FormatException.
                        usuario.id_sistema = Convert.ToDouble(reader[cpt.jJ()].ToString());
                        usuario.nome = reader[cpt.MC()].ToString();
                        // The cpt.Ma() column goes to email and the cpt.MB() column to licenciado;
                        // BuscarEmailUsuario reads that same cpt.MB() column as its email result.
                        usuario.email = reader[cpt.Ma()].ToString();
                        usuario.telefone = reader[cpt.Mc()].ToString();
                        usuario.nome_computador = reader[cpt.MD()].ToString();
                        usuario.cpuInfox = reader[cpt.I()].ToString();
                        usuario.MACx = reader[cpt.i()].ToString();
                        usuario.cpf_cnpj = reader[cpt.Md()].ToString();
                        usuario.data_cadastro = reader[cpt.ME()].ToString();
                        usuario.licenciado = reader[cpt.MB()].ToString();
                        usuario.rede_dominio = reader[cpt.Me()].ToString();

                        lista_usuario.Add(usuario);


                    }
                }


            }


        }




        /// <summary>
        /// Updates one user row on the MySQL server with the cpt.MF() command. The row is keyed by
        /// id_sistema under cpt.Mf(), and six more fields are bound under the names
        /// CadastrarUsuarioNoServidorWeb uses. The machine name, fingerprint values and
        /// registration date are not bound. Errors propagate to the caller.
        /// </summary>
        public void update_cliente_online(string id_sistema, string nome, string email, string telefone, string cpf_cnpj, string licenciado, string rede_dominio)
        {
            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                string consulta = cpt.MF();

                mySqlConnection.Open();


                using (var comando = new MySqlConnector.MySqlCommand(consulta, mySqlConnection))
                {
                    comando.Parameters.AddWithValue(cpt.Mf(), id_sistema);
                    comando.Parameters.AddWithValue(cpt.lV(), nome);
                    comando.Parameters.AddWithValue(cpt.lv(), email);
                    comando.Parameters.AddWithValue(cpt.lW(), telefone);
                    comando.Parameters.AddWithValue(cpt.lY(), cpf_cnpj);
                    comando.Parameters.AddWithValue(cpt.lZ(), licenciado);
                    comando.Parameters.AddWithValue(cpt.lz(), rede_dominio);

                    comando.ExecuteNonQuery();
                }

                mySqlConnection.Close();
            }


        }


        /// <summary>
        /// Runs the cpt.MG() command with only id_sistema bound, under the same cpt.Mf() key that
        /// update_cliente_online uses; errors propagate to the caller.
        /// </summary>
        public void excluir_cliente_online(string id_sistema)
        {
            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                string consulta = cpt.MG();

                mySqlConnection.Open();


                using (var comando = new MySqlConnector.MySqlCommand(consulta, mySqlConnection))
                {
                    comando.Parameters.AddWithValue(cpt.Mf(), id_sistema);

                    comando.ExecuteNonQuery();
                }

                mySqlConnection.Close();
            }


        }









        /// <summary>
        /// Checks reachability by opening a connection to the MySQL server. It returns true once
        /// Open succeeds, with the using block closing the connection on return, and false on a
        /// MySqlException. Other exception types are not caught and reach the caller.
        /// </summary>
        public bool VerificarServidorMySQL()
        {
            try
            {
                using (var connection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
                {

                    connection.Open();
                    return true;
                }
            }
            catch (MySqlConnector.MySqlException ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Imports a pipe-separated text file into the MySQL server, running the cpt.Mj() insert
        /// once per line with the first five fields bound under cpt.MK() through cpt.MM().
        /// </summary>
        public void ImportacaoAnexos_simples_nacional_NoServidorWeb(string caminho)
        {

            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                try
                {
                    string insertQuery = cpt.Mj();


                    mySqlConnection.Open();

                    // The file is decoded with Encoding.Default, the platform's default encoding,
                    // so its bytes must be in that encoding for the text to arrive unchanged.
                    using (var leitor = new StreamReader(caminho, Encoding.Default))
                    {

                        string linha;
                        while ((linha = leitor.ReadLine()) != null)
                        {
                            using (var cmd = new MySqlConnector.MySqlCommand(insertQuery, mySqlConnection))
                            {
                                // Each line needs at least five fields: "a|b|c|d|e|f" binds a
                                // through e and ignores f, while an empty line splits into one
                                // field and campos[1] throws IndexOutOfRangeException. That
                                // exception is not caught here. The finally still closes the
                                // connection, and lines inserted before it stay on the server,
                                // since each insert runs on its own.
                                string[] campos = linha.Split('|');
                                cmd.Parameters.AddWithValue(cpt.MK(), campos[0]);
                                cmd.Parameters.AddWithValue(cpt.Mk(), campos[1]);
                                cmd.Parameters.AddWithValue(cpt.ML(), campos[2]);
                                cmd.Parameters.AddWithValue(cpt.Ml(), campos[3]);
                                cmd.Parameters.AddWithValue(cpt.MM(), campos[4]);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }


                    mySqlConnection.Close();
                }
                catch (MySqlConnector.MySqlException ex)
                {

                }
                finally
                {
                    if (mySqlConnection.State == ConnectionState.Open)
                    {
                        mySqlConnection.Close();
                    }
                }

            }


        }



        /// <summary>
        /// Refills lista_anexo_simples with every row of the cpt.Mm() query, mapping six columns
        /// per row as text. Nothing is caught, so errors reach the caller with the list holding the
        /// rows read so far.
        /// </summary>
        public void consulta_lista_de_anexo_simples()
        {
            lista_anexo_simples.Clear();
            using (var mySqlConnection = new MySqlConnector.MySqlConnection(conexao_banco_de_dados_Web_hostinger))
            {

                string consulta = cpt.Mm();

                mySqlConnection.Open();

                using (var comando = new MySqlConnector.MySqlCommand(consulta, mySqlConnection))
                {
                    var reader = comando.ExecuteReader();


                    while (reader.Read())
                    {

                        anexo_simples anexo_simples = new anexo_simples();

                        anexo_simples.id_sistema = reader[cpt.jJ()].ToString();
                        // In the cnae text, every occurrence of the cpt.aB() string, and then of
                        // the cpt.aa() string, is replaced by the cpt.E() string, in that order.
                        anexo_simples.cnae = reader[cpt.MN()].ToString().Replace(coi.cpt.aB(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E());
                        anexo_simples.descricao = reader[cpt.Mn()].ToString();
                        anexo_simples.anexo = reader[cpt.MO()].ToString();
                        anexo_simples.fator_r = reader[cpt.Mo()].ToString();
                        anexo_simples.aliquota = reader[cpt.MP()].ToString();

                        lista_anexo_simples.Add(anexo_simples);
                    }
                }


            }


        }
















    }
}
