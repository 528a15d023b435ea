/*
 * Reads and writes task-related records in a PostgreSQL database through Npgsql, and every method
 * connects with the one connection string held in conexao_banco_de_dados_tarefas. Each query
 * method opens its own connection and runs a command whose text comes from Resources.StringTable.
 * It copies each row's columns, looked up by name, into a small nested record class (mostly as
 * strings) and returns a list. Several methods clear and refill a public list field and return
 * that same field, so a later call on the same instance changes a list the caller already holds;
 * the department queries build a fresh local list instead. ConsultarTarefas and
 * GravarTarefaConferencia both choose their SQL text by comparing a date built from the month and
 * year against a fixed cutoff date read from the string table.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorveRen.W_classes
{
    /// <summary>
    /// Each instance carries its own connection string and result lists, so two callers sharing one
    /// instance also share, and overwrite, each other's results.
    /// </summary>
    public class Tarefas
    {
        /// <summary>
        /// Row shape for Consultar_Usuarios. Every column is kept as text through ToString, so a
        /// database null arrives as an empty string rather than null.
        /// </summary>
        public class usuarios
        {
            public string id { get; set; }
            public string usuario { get; set; }
            public string grupo { get; set; }
            public string conta { get; set; }
            public string valor { get; set; }
        }

        /// <summary>
        /// Read once when the instance is created; every method builds a new NpgsqlConnection from
        /// this value and disposes it before returning.
        /// </summary>
        public string conexao_banco_de_dados_tarefas = Resources.StringTable.GetString13332();

        /// <summary>
        /// The list Consultar_Usuarios returns is this field itself, so a caller still holding an
        /// earlier result sees it emptied and refilled on the next call.
        /// </summary>
        public List<usuarios> lst_usuario = new List<usuarios>();

        /// <summary>
        /// Runs a fixed query with no parameters and maps every row into a usuarios record, in the
        /// order the reader returns them.
        /// </summary>
        public List<usuarios> Consultar_Usuarios()
        {
            // Without this Clear, repeated calls would append the same users again after the
            // previous ones.
            lst_usuario.Clear();

            string consulta_usuarios = Resources.StringTable.CachedString569();

            using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(consulta_usuarios, cn))
                {
                    cn.Open();
                    NpgsqlDataReader resultado = cmd.ExecuteReader();

                    // With no rows the loop is skipped and the method returns the cleared, empty
                    // list.
                    if (resultado.HasRows)
                    {
                        while (resultado.Read())
                        {
                            usuarios usuario = new usuarios();

                            // Columns are looked up by name; a name missing from the result set
                            // throws, and the exception leaves this method with the list partly
                            // filled.
                            usuario.id = resultado[Resources.StringTable.CachedString570()].ToString();
                            usuario.usuario = resultado[Resources.StringTable.CachedString571()].ToString();
                            usuario.grupo = resultado[Resources.StringTable.CachedString572()].ToString();
                            usuario.conta = resultado[Resources.StringTable.CachedString573()].ToString();
                            usuario.valor = resultado[Resources.StringTable.CachedString574()].ToString();

                            lst_usuario.Add(usuario);
                        }
                    }

                    resultado.Close();
                }
                cn.Close();
            }
            return lst_usuario;
        }

        /// <summary>
        /// Row shape for ListarGrupo; the quantity columns stay as the text ToString produces, not
        /// as numbers.
        /// </summary>
        public class GrupoEmpresas
        {
            public string Colaborador { get; set; }
            public string Codigo_Empresa_Grupo { get; set; }
            public string Quant_NF_Entrada { get; set; }
            public string Quant_NF_Saida { get; set; }
            public string Quant_ECF { get; set; }
            public string Quant_NFS_Tomado { get; set; }
            public string Quant_NFS_Prestado { get; set; }
            public string Fornecedor { get; set; }
            public string Cliente { get; set; }
            public string Estadual { get; set; }
            public string datameta { get; set; }
        }

        /// <summary>
        /// Returned as-is by ListarGrupo, so it is cleared and refilled by every call on the
        /// instance.
        /// </summary>
        public List<GrupoEmpresas> ListaGrupoEmpresas = new List<GrupoEmpresas>();

        /// <summary>
        /// Mes and Ano must hold integer text: "03" becomes 3, while text such as "mar" throws
        /// FormatException before any connection is opened. A null string converts to 0. todas
        /// selects between two query texts; rows are then kept only when a boolean column is true.
        /// </summary>
        public List<GrupoEmpresas> ListarGrupo(string Colaborador, string Mes, string Ano, string todas)
        {
            try
            {
                ListaGrupoEmpresas.Clear();

                string Consultar_Grupo_Empresas = Resources.StringTable.StringAt13265();

                // Plain string equality: todas equal to this string-table entry swaps in the
                // second query, and any other value, null included, keeps the first.
                if (todas == Resources.StringTable.StringAt13266())
                {
                    Consultar_Grupo_Empresas = Resources.StringTable.StringAt13267();
                }

                using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(Consultar_Grupo_Empresas, cn))
                    {
                        // The same three named parameters are bound whichever of the two query
                        // texts was chosen.
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13268(), Colaborador);
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13269(), Convert.ToInt64(Mes));
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13270(), Convert.ToInt64(Ano));
                        cn.Open();
                        NpgsqlDataReader resultado = cmd.ExecuteReader();
                        if (resultado.HasRows)
                        {
                            while (resultado.Read())
                            {
                                GrupoEmpresas Grupo = new GrupoEmpresas();
                                Grupo.Colaborador = resultado[Resources.StringTable.StringAt13271()].ToString();
                                Grupo.Codigo_Empresa_Grupo = resultado[Resources.StringTable.CachedString576()].ToString();
                                Grupo.Quant_NF_Entrada = resultado[Resources.StringTable.StringAt13272()].ToString();
                                Grupo.Quant_NF_Saida = resultado[Resources.StringTable.StringAt13273()].ToString();
                                Grupo.Quant_ECF = resultado[Resources.StringTable.StringAt13274()].ToString();
                                Grupo.Quant_NFS_Tomado = resultado[Resources.StringTable.StringAt13275()].ToString();
                                Grupo.Quant_NFS_Prestado = resultado[Resources.StringTable.StringAt13276()].ToString();
                                Grupo.Fornecedor = resultado[Resources.StringTable.StringAt13277()].ToString();
                                Grupo.Cliente = resultado[Resources.StringTable.StringAt13278()].ToString();
                                Grupo.Estadual = resultado[Resources.StringTable.CachedString579()].ToString();
                                Grupo.datameta = resultado[Resources.StringTable.StringAt13279()].ToString();

                                // Only rows whose boolean column is true are added. A null in that
                                // column makes the cast throw InvalidCastException, which ends the
                                // whole call through the rethrow below.
                                if ((bool)resultado[Resources.StringTable.StringAt13280()] == true)
                                {
                                    ListaGrupoEmpresas.Add(Grupo);
                                }

                            }
                        }
                        resultado.Close();
                    }
                    cn.Close();
                }
                return ListaGrupoEmpresas;
            }
            catch (Exception)
            {

                // A bare throw rethrows the same exception with its original stack trace, so this
                // catch changes nothing for the caller.
                throw;
            }
        }

        /// <summary>
        /// Row shape for ConsultarEmpresas; codigo_empresa is the only numeric field and is the
        /// sort key of the result.
        /// </summary>
        public class Empresa_cliente
        {
            public string id_codigo { get; set; }
            public int codigo_empresa { get; set; }
            public string nome_empresa { get; set; }
            public string cnpj { get; set; }
            public string ie { get; set; }
            public string descricao_tipo_cliente { get; set; }
            public string cidade { get; set; }
            public string nome_da_cidade { get; set; }
            public string uf { get; set; }
            public string inicio_operacoes { get; set; }
            public string cliente_desde { get; set; }
            public string ex_cliente_desde { get; set; }
            public string situacao { get; set; }
            public string situacao_federal { get; set; }
            public string seguimento { get; set; }
            public string logradouro { get; set; }
            public string endereco { get; set; }
            public string numero { get; set; }
            public string complemento { get; set; }
            public string bairro { get; set; }
            public string cep { get; set; }
            public string ie_municipal { get; set; }
            public string codigo_cnae { get; set; }
            public string codigo_cnae_descricao { get; set; }
        }
        /// <summary>
        /// Cleared at the start of each ConsultarEmpresas call and then replaced by the sorted copy
        /// that the method returns.
        /// </summary>
        public List<Empresa_cliente> lst_Empresas = new List<Empresa_cliente>();

        /// <summary>
        /// Reads every company row with no filter. Each row is mapped inside its own try block, so
        /// a row whose conversion throws is left out and the remaining rows are still read; no
        /// error reaches the caller.
        /// </summary>
        public List<Empresa_cliente> ConsultarEmpresas()
        {
            lst_Empresas.Clear();

            string consulta_empresas = Resources.StringTable.StringAt13281();

            using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(consulta_empresas, cn))
                {
                    cn.Open();
                    NpgsqlDataReader resultado = cmd.ExecuteReader();

                    if (resultado.HasRows)
                    {
                        while (resultado.Read())
                        {
                            try
                            {
                                Empresa_cliente empresa = new Empresa_cliente();

                                empresa.id_codigo = resultado[Resources.StringTable.StringAt13282()].ToString();
                                // A null code becomes "" through ToString and Convert.ToInt32
                                // throws FormatException; a value beyond the int range throws
                                // OverflowException. Either way the catch below drops only this
                                // row.
                                empresa.codigo_empresa = Convert.ToInt32(resultado[Resources.StringTable.StringAt13283()].ToString());
                                empresa.nome_empresa = resultado[Resources.StringTable.StringAt13284()].ToString();
                                empresa.cnpj = resultado[Resources.StringTable.StringAt1447()].ToString();
                                empresa.ie = resultado[Resources.StringTable.StringAt1626()].ToString();
                                empresa.descricao_tipo_cliente = resultado[Resources.StringTable.StringAt13285()].ToString();
                                empresa.cidade = resultado[Resources.StringTable.CachedText1660()].ToString();
                                empresa.nome_da_cidade = resultado[Resources.StringTable.StringAt13286()].ToString();
                                empresa.uf = resultado[Resources.StringTable.StringAt1624()].ToString();
                                empresa.inicio_operacoes = resultado[Resources.StringTable.StringAt13287()].ToString();
                                empresa.cliente_desde = resultado[Resources.StringTable.StringAt13288()].ToString();
                                empresa.ex_cliente_desde = resultado[Resources.StringTable.StringAt13289()].ToString();
                                empresa.situacao = resultado[Resources.StringTable.CachedText1677()].ToString();
                                empresa.situacao_federal = resultado[Resources.StringTable.StringAt13290()].ToString();
                                empresa.seguimento = resultado[Resources.StringTable.StringAt1438()].ToString();
                                empresa.logradouro = resultado[Resources.StringTable.StringAt13291()].ToString();
                                empresa.endereco = resultado[Resources.StringTable.CachedText1656()].ToString();
                                empresa.numero = resultado[Resources.StringTable.CachedText1657()].ToString();
                                empresa.complemento = resultado[Resources.StringTable.CachedText1658()].ToString();
                                empresa.bairro = resultado[Resources.StringTable.CachedText1659()].ToString();
                                empresa.cep = resultado[Resources.StringTable.CachedText1655()].ToString();
                                empresa.ie_municipal = resultado[Resources.StringTable.StringAt13292()].ToString();
                                empresa.codigo_cnae = resultado[Resources.StringTable.StringAt13293()].ToString();
                                empresa.codigo_cnae_descricao = resultado[Resources.StringTable.StringAt13294()].ToString();

                                lst_Empresas.Add(empresa);
                            }
                            catch (Exception)
                            {


                            }
                        }
                    }
                    resultado.Close();
                }

                // Sorts ascending by codigo_empresa: codes 30, 5, 12 come back as 5, 12, 30.
                // OrderBy is stable, so equal codes keep reader order. The field now points to
                // this new list, which the next call's Clear empties.
                lst_Empresas = lst_Empresas.OrderBy(a => a.codigo_empresa).ToList();

                cn.Close();
            }
            return lst_Empresas;
        }

        /// <summary>
        /// Row shape for ConsultarTarefas; month, year and day are kept as the text the reader
        /// returns.
        /// </summary>
        public class Tarefas_registro
        {
            public string Id { get; set; }
            public string Codigo_empresa { get; set; }
            public string Tipo_Tarefa { get; set; }
            public string Descricao_Tarefa { get; set; }
            public string Quant_Notas_Conferidas { get; set; }
            public string Quant_Itens_Notas { get; set; }
            public string Mes_tarefa { get; set; }
            public string Ano_tarefa { get; set; }
            public string Ate_Dia { get; set; }
            public string Observacao { get; set; }
            public string Usuario_Logado { get; set; }
            public string Data_registro { get; set; }
            public string historico_conferido { get; set; }
        }

        public List<Tarefas_registro> ListaTarefas = new List<Tarefas_registro>();

        /// <summary>
        /// ListaTarefas is cleared at the start of each call, so earlier results are replaced by
        /// the new rows. The returned list is the field itself.
        /// </summary>
        public List<Tarefas_registro> ConsultarTarefas(string Usuario_Logado, string Mes_tarefa, string Ano_tarefa, string todas)
        {
            try
            {
                // Removes rows from the previous call, including from a list a caller still holds
                // from that call.
                ListaTarefas.Clear();

                // This starting text is replaced in every branch below, so it is never the command
                // that runs.
                string Consultar_Tarefas = Resources.StringTable.GetString16();
                // Builds date text from a string-table prefix, the month, a separator and the
                // year, then parses it with the current culture. A month or year that does not
                // form a valid date throws FormatException, which the catch rethrows.
                DateTime nova_data = Convert.ToDateTime(Resources.StringTable.CachedString826() + Mes_tarefa + Resources.StringTable.GetString65() + Ano_tarefa);
                // The cutoff is parsed again on every call from the same string-table entry
                // GravarTarefaConferencia uses, so both methods split months at the same point.
                DateTime previsao = Convert.ToDateTime(Resources.StringTable.StringAt13298());


                // Only a date strictly after the cutoff takes the first pair of queries; a month
                // equal to the cutoff falls into the else branch.
                if (nova_data > previsao)
                {
                    // Uses the same todas comparison value as ListarGrupo.
                    if (todas == Resources.StringTable.StringAt13266())
                    {
                        Consultar_Tarefas = Resources.StringTable.StringAt13299();
                    }
                    else
                    {
                        Consultar_Tarefas = Resources.StringTable.StringAt13300();
                    }

                }
                else
                {
                    if (todas == Resources.StringTable.StringAt13266())
                    {
                        Consultar_Tarefas = Resources.StringTable.StringAt13301();
                    }
                    else
                    {
                        Consultar_Tarefas = Resources.StringTable.StringAt13302();
                    }
                }

                using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(Consultar_Tarefas, cn))
                    {
                        // All four possible query texts receive the same three parameters; month
                        // and year are converted to long here, after already passing the date
                        // parse above.
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13303(), Usuario_Logado);
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13304(), Convert.ToInt64(Mes_tarefa));
                        cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13305(), Convert.ToInt64(Ano_tarefa));
                        cn.Open();
                        NpgsqlDataReader resultado = cmd.ExecuteReader();
                        // This if has no braces and covers only the while loop; the reader is
                        // closed below whether or not rows came back.
                        if (resultado.HasRows)
                            while (resultado.Read())
                            {
                                Tarefas_registro Tarefas = new Tarefas_registro();
                                Tarefas.Id = resultado[Resources.StringTable.StringAt13306()].ToString();
                                Tarefas.Codigo_empresa = resultado[Resources.StringTable.StringAt13307()].ToString();
                                Tarefas.Tipo_Tarefa = resultado[Resources.StringTable.StringAt13308()].ToString();
                                Tarefas.Descricao_Tarefa = resultado[Resources.StringTable.StringAt13309()].ToString();
                                Tarefas.Quant_Notas_Conferidas = resultado[Resources.StringTable.StringAt13310()].ToString();
                                Tarefas.Quant_Itens_Notas = resultado[Resources.StringTable.StringAt13311()].ToString();
                                Tarefas.Mes_tarefa = resultado[Resources.StringTable.StringAt13312()].ToString();
                                Tarefas.Ano_tarefa = resultado[Resources.StringTable.StringAt13313()].ToString();
                                Tarefas.Ate_Dia = resultado[Resources.StringTable.StringAt13314()].ToString();
                                Tarefas.Observacao = resultado[Resources.StringTable.GetString13315()].ToString();
                                Tarefas.Usuario_Logado = resultado[Resources.StringTable.GetString13316()].ToString();
                                Tarefas.Data_registro = resultado[Resources.StringTable.GetString13317()].ToString();
                                Tarefas.historico_conferido = resultado[Resources.StringTable.GetString13318()].ToString();
                                ListaTarefas.Add(Tarefas);
                            }
                        resultado.Close();
                    }
                    cn.Close();
                }
                // Returns the field itself rather than a copy.
                return ListaTarefas;
            }
            catch (Exception)
            {

                throw;
            }
        }

        //Metodo para gravar tarefa 
        public string GravarTarefaConferencia(string Codigo_empresa, string Tipo_Tarefa, string Descricao_Tarefa, double Quantidade_Notas, double Quantidade_Itens, string Mes_tarefa, string Ano_tarefa, string Ate_Dia, string Observacao,
        string Usuario_Logado, DateTime Data_registro, string historico_conferido)
        {
            // Two insert texts; the date test below decides which one runs, and both receive
            // identical parameters.
            string Gravar_Tarefa = Resources.StringTable.GetString13319();
            string Gravar_antigo_Tarefa = Resources.StringTable.GetString13320();
            // Starts as the value returned on success and is changed only in the catch, so the
            // returned string is the only failure signal; no exception leaves this method.
            string erro = Resources.StringTable.GetString16();
            // An Ate_Dia equal to this string-table value is replaced by a default entry before
            // the Convert.ToInt64 below parses it.
            if (Ate_Dia == Resources.StringTable.GetString16()) { Ate_Dia = Resources.StringTable.CachedString425(); }
            try
            {
                // Same date construction and cutoff as ConsultarTarefas, so a month is written
                // with the text paired with the query that reads it back.
                DateTime nova_data = Convert.ToDateTime(Resources.StringTable.CachedString826() + Mes_tarefa + Resources.StringTable.GetString65() + Ano_tarefa);
                DateTime previsao = Convert.ToDateTime(Resources.StringTable.StringAt13298());



                // Strictly later than the cutoff uses Gravar_Tarefa; equal or earlier uses
                // Gravar_antigo_Tarefa.
                if (nova_data > previsao)
                {
                    using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
                    {
                        using (NpgsqlCommand cmd = new NpgsqlCommand(Gravar_Tarefa, cn))
                        {
                            // Codigo_empresa and Tipo_Tarefa must be integer text; anything else
                            // throws FormatException, which the catch turns into the error string.
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13321(), Convert.ToInt64(Codigo_empresa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13322(), Convert.ToInt64(Tipo_Tarefa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13323(), Descricao_Tarefa);
                            // Convert.ToInt64 on a double rounds to the nearest integer with ties
                            // to even: 2.7 gives 3, 2.5 gives 2, 3.5 gives 4. NaN or an
                            // out-of-range value throws OverflowException.
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13324(), Convert.ToInt64(Quantidade_Notas));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13325(), Convert.ToInt64(Quantidade_Itens));
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13304(), Convert.ToInt64(Mes_tarefa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13305(), Convert.ToInt64(Ano_tarefa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13326(), Convert.ToInt64(Ate_Dia));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13327(), Observacao);
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13303(), Usuario_Logado);
                            // Passed as a DateTime, not as text, so no culture parsing applies to
                            // this value.
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13328(), Data_registro);
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13329(), historico_conferido);
                            cn.Open();
                            // The affected-row count is not checked, so a statement that writes no
                            // rows still returns the success value.
                            cmd.ExecuteNonQuery();
                            cn.Close();
                        }
                    }
                }
                else
                {
                    using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
                    {
                        using (NpgsqlCommand cmd = new NpgsqlCommand(Gravar_antigo_Tarefa, cn))
                        {
                            // Identical bindings to the other branch; only the command text
                            // differs.
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13321(), Convert.ToInt64(Codigo_empresa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13322(), Convert.ToInt64(Tipo_Tarefa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13323(), Descricao_Tarefa);
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13324(), Convert.ToInt64(Quantidade_Notas));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13325(), Convert.ToInt64(Quantidade_Itens));
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13304(), Convert.ToInt64(Mes_tarefa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13305(), Convert.ToInt64(Ano_tarefa));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13326(), Convert.ToInt64(Ate_Dia));
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13327(), Observacao);
                            cmd.Parameters.AddWithValue(Resources.StringTable.StringAt13303(), Usuario_Logado);
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13328(), Data_registro);
                            cmd.Parameters.AddWithValue(Resources.StringTable.GetString13329(), historico_conferido);
                            cn.Open();
                            cmd.ExecuteNonQuery();
                            cn.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, connection errors and SQL errors all end here; the exception
                // itself is discarded and only this string tells the caller the write failed.
                erro = Resources.StringTable.GetString318();

            }
            return erro;
        }
        /// <summary>
        /// Row shape for Consultar_tarefa_propriedade; id is parsed to long, the other columns stay
        /// as text.
        /// </summary>
        public class tarefa_propriedade
        {
            public long id { get; set; }
            public string descricao { get; set; }
            public string departamento { get; set; }
        }

        /// <summary>
        /// Filled and returned by Consultar_tarefa_propriedade, so each call replaces what an
        /// earlier caller received.
        /// </summary>
        public List<tarefa_propriedade> Lista_tarefa_propriedade = new List<tarefa_propriedade>();

        /// <summary>
        /// Runs a fixed query with no parameters and maps each row's id, description and
        /// department.
        /// </summary>
        public List<tarefa_propriedade> Consultar_tarefa_propriedade()
        {
            // Lista_tarefa_propriedade is cleared first, so each call returns only the rows read now.
            Lista_tarefa_propriedade.Clear();
            string consulta = Resources.StringTable.StringAt13295();
            using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(consulta, cn))
                {
                    cn.Open();
                    NpgsqlDataReader resultado = cmd.ExecuteReader();
                    if (resultado.HasRows)
                    {
                        while (resultado.Read())
                        {
                            tarefa_propriedade tarefa = new tarefa_propriedade();
                            // A null id becomes "" and Convert.ToInt64 throws FormatException.
                            // Nothing catches it here, so the exception propagates and the field
                            // keeps the rows read before the failing one.
                            tarefa.id = Convert.ToInt64(resultado[Resources.StringTable.StringAt13296()].ToString());
                            tarefa.descricao = resultado[Resources.StringTable.CachedText1734()].ToString();
                            tarefa.departamento = resultado[Resources.StringTable.StringAt13297()].ToString();
                            Lista_tarefa_propriedade.Add(tarefa);
                        }
                    }
                    resultado.Close();
                }
                cn.Close();
            }
            return Lista_tarefa_propriedade;
        }

        /// <summary>
        /// Row shape shared by Consultar_departamento_propriedade and BuscarEmpresas.
        /// </summary>
        public class departamento_propriedade
        {
            public long id { get; set; }
            public string descricao { get; set; }
        }

        public List<departamento_propriedade> lista_departamento = new List<departamento_propriedade>();

        /// <summary>
        /// Builds a new local list on each call, so results from separate calls never share a list,
        /// unlike the field-backed methods above.
        /// </summary>
        public List<departamento_propriedade> Consultar_departamento_propriedade()
        {
            List<departamento_propriedade> lista = new List<departamento_propriedade>();
            string Consultar = Resources.StringTable.GetString13330();
            using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(Consultar, cn))
                {
                    cn.Open();
                    NpgsqlDataReader resultado = cmd.ExecuteReader();
                    if (resultado.HasRows)
                    {
                        while (resultado.Read())
                        {
                            departamento_propriedade departamento = new departamento_propriedade();
                            // Uses the same id and description column-name entries as
                            // Consultar_tarefa_propriedade; a null id throws FormatException out
                            // of the method.
                            departamento.id = Convert.ToInt64(resultado[Resources.StringTable.StringAt13296()].ToString());
                            departamento.descricao = resultado[Resources.StringTable.CachedText1734()].ToString();
                            lista.Add(departamento);
                        }
                    }
                    resultado.Close();
                }
                cn.Close();
            }
            return lista;
        }

        /// <summary>
        /// Same mapping as Consultar_departamento_propriedade, but it runs a different query text.
        /// </summary>
        public List<departamento_propriedade> BuscarEmpresas()
        {
            // This local has the same name as the field lista_departamento and hides it, so the
            // field is left untouched and each call returns a new list.
            List<departamento_propriedade> lista_departamento = new List<departamento_propriedade>();
            string Consultar = Resources.StringTable.GetString13331();
            using (NpgsqlConnection cn = new NpgsqlConnection(conexao_banco_de_dados_tarefas))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(Consultar, cn))
                {
                    cn.Open();
                    NpgsqlDataReader resultado = cmd.ExecuteReader();
                    if (resultado.HasRows)
                    {
                        while (resultado.Read())
                        {
                            departamento_propriedade departamento = new departamento_propriedade();
                            // The id is parsed through text, as in the other department query; a
                            // non-numeric or null id throws and ends the call.
                            departamento.id = Convert.ToInt64(resultado[Resources.StringTable.StringAt13296()].ToString());
                            departamento.descricao = resultado[Resources.StringTable.CachedText1734()].ToString();
                            lista_departamento.Add(departamento);
                        }
                    }
                    resultado.Close();
                }
                cn.Close();
            }
            return lista_departamento;
        }
    }
}
