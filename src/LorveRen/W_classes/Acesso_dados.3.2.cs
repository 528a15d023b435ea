using minhareceita;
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
        /// <summary>
        /// Removes every revenue/payroll row of the company, for all periods at once.
        /// </summary>
        public void DeletarFatorR_por_cnpj(string cnpj)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sqlUpdate = @"DELETE FROM faturamento_para_fator_r WHERE cnpj=@cnpj;";


                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {
                    update.Parameters.AddWithValue("@cnpj", cnpj);
                    update.ExecuteNonQuery();
                }


                conn.Close();
            }
        }
        /// <summary>
        /// Removes the tax row for one company and one period only. apuracao must match the stored
        /// text exactly.
        /// </summary>
        public void DeletarFatorR_impostos(string cnpj, string apuracao)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();
                string sqlUpdate = @"DELETE FROM impostos_para_fator_r WHERE cnpj=@cnpj AND apuracao=@apuracao;";


                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {
                    update.Parameters.AddWithValue("@cnpj", cnpj);
                    update.Parameters.AddWithValue("@apuracao", apuracao);
                    update.ExecuteNonQuery();
                }


                conn.Close();
            }
        }

        public List<faturamento_para_fator_r> SelecionarFatorR(string cnpj)
        {
            // The shared field is cleared and refilled, and then replaced by a new sorted list.
            // Earlier callers keep the old instance with the refreshed contents, unsorted.
            lista_faturamento_para_fator_r.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {

                conn.Open();
                string sqlUpdate = @"SELECT * FROM faturamento_para_fator_r WHERE cnpj=@cnpj;";
               
                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {
                    update.Parameters.AddWithValue("@cnpj", cnpj);

                    using (SQLiteDataReader joga = update.ExecuteReader())
                    {
                        while (joga.Read())
                        {
                            faturamento_para_fator_r f= new faturamento_para_fator_r();
                            f.id_sistema = joga["id_sistema"].ToString();
                            f.cnpj = joga["cnpj"].ToString();
                            // apuracao must be stored in a form DateTime parsing accepts under the
                            // current culture. An empty or odd value throws for the whole list.
                            f.apuracao = Convert.ToDateTime(joga["apuracao"].ToString());
                            f.interno = Convert.ToDouble(joga["interno"].ToString().Replace(",", "."));
                            f.externo = Convert.ToDouble(joga["externo"].ToString().Replace(",", "."));
                            f.Salario = Convert.ToDouble(joga["Salario"].ToString().Replace(",", "."));
                            f.pro_labore = Convert.ToDouble(joga["pro_labore"].ToString().Replace(",", "."));
                            f.cpp = Convert.ToDouble(joga["cpp"].ToString().Replace(",", "."));
                            f.fgts = Convert.ToDouble(joga["fgts"].ToString().Replace(",", "."));


                            lista_faturamento_para_fator_r.Add(f);
                        }

                    }

                }




                conn.Close();


            }
            // The result is sorted by period in memory, because the SELECT has no ORDER BY.
            lista_faturamento_para_fator_r = lista_faturamento_para_fator_r.OrderBy(x => x.apuracao).ToList();
            return lista_faturamento_para_fator_r;
        }
        public List<faturamento_para_fator_r> SelecionarFatorR_impostos(string cnpj)
        {
            lista_faturamento_para_fator_r_impostos.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {

                conn.Open();
                string sqlUpdate = @"SELECT * FROM impostos_para_fator_r WHERE cnpj=@cnpj;";


                // An empty cnpj reads the taxes of every company. The @cnpj parameter is still
                // added but is not referenced by that query.
                if (cnpj =="")
                {
                    sqlUpdate = @"SELECT * FROM impostos_para_fator_r";
                }

                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {
                    update.Parameters.AddWithValue("@cnpj", cnpj);

                    using (SQLiteDataReader joga = update.ExecuteReader())
                    {
                        while (joga.Read())
                        {
                            faturamento_para_fator_r f = new faturamento_para_fator_r();
                            f.id_sistema = joga["id_sistema"].ToString();
                            f.cnpj = joga["cnpj"].ToString();
                            f.apuracao = Convert.ToDateTime(joga["apuracao"].ToString());
                            f.irpj = Convert.ToDouble(joga["irpj"].ToString().Replace(",", "."));
                            f.csll = Convert.ToDouble(joga["csll"].ToString().Replace(",", "."));
                            f.cofins = Convert.ToDouble(joga["cofins"].ToString().Replace(",", "."));
                            f.pis_pasep = Convert.ToDouble(joga["pis_pasep"].ToString().Replace(",", "."));
                            f.inss_cpp = Convert.ToDouble(joga["inss_cpp"].ToString().Replace(",", "."));
                            f.icms = Convert.ToDouble(joga["icms"].ToString().Replace(",", "."));
                            f.ipi = Convert.ToDouble(joga["ipi"].ToString().Replace(",", "."));
                            f.iss = Convert.ToDouble(joga["iss"].ToString().Replace(",", "."));
                            f.atividade = Convert.ToDouble(joga["atividade"].ToString().Replace(",", "."));

                            // The total adds eight tax columns and leaves out atividade. For
                            // example, irpj 100 + csll 50 + cofins 30 + pis_pasep 6.5 with the
                            // rest at 0 gives 186.5.
                            f.total_impostos = f.irpj+f.csll+f.cofins+f.pis_pasep
                                +f.inss_cpp+f.icms+f.ipi+f.iss;
                            lista_faturamento_para_fator_r_impostos.Add(f);
                        }

                    }

                }




                conn.Close();


            }
            // Sorting by period happens in memory after the read. Rows from several companies are
            // interleaved by date when cnpj is empty.
            lista_faturamento_para_fator_r_impostos = lista_faturamento_para_fator_r_impostos.OrderBy(x => x.apuracao).ToList();
            return lista_faturamento_para_fator_r_impostos;
        }

        public void Importar_cadastro_empresa_da_receitaFederal(string codigo, string cnpj, string ie)
        {
                // Dots, dash and slash are stripped, so both masked and bare CNPJs are accepted.
                // Any other length than 14 returns silently without importing.
                cnpj = cnpj.Replace(".", "").Replace("-", "").Replace("/", "");
                if (cnpj.Length == 14)
                {
                    try
                    {
                        WebClient wc = new WebClient();
                        // Definindo a codificação do WebClient
                        wc.Encoding = Encoding.UTF8;
                        // The registry is called with the bare 14 digits. A network failure, an
                        // unknown CNPJ or a parse error is swallowed by the catch below, and
                        // nothing is inserted.
                        string HTML = wc.DownloadString("https://minhareceita.org/" + cnpj);

                        //resposta da consulta por CNPJ
                        Empresa emp = JsonConvert.DeserializeObject<Empresa>(HTML);

                        // convertendo datas
                        DateTime originalDate = DateTime.Parse(emp.DataInicioAtividade.ToString());
                        string data_de_abertura = originalDate.ToString("dd/MM/yyyy");

                        string data_situacao = "";

                        // The registry signals a missing situation date with "0000-00-00", which
                        // DateTime.Parse cannot read. In that case the field stays empty.
                        if (emp.DataSituacaoCadastral != "0000-00-00")
                        {
                            data_situacao = DateTime.Parse(emp.DataSituacaoCadastral).ToString("dd/MM/yyyy");

                        }

                        string cnaes = "";

                        foreach (CnaesSecundarios cnaesSecundarios in emp.CnaesSecundarios)
                        {
                            string cod_cnae = cnaesSecundarios.Codigo.ToString();
                            string desc_cnae = cnaesSecundarios.Descricao.ToString();
                            cnaes += cod_cnae + " - " + desc_cnae + " - " + Environment.NewLine;
                            // Once any accumulated entry contains "000-00", the text gathered so
                            // far is discarded. The placeholder entry for "no secondary activity"
                            // therefore leaves the field empty, or holds only entries after it.
                            if (cnaes.Contains("000-00"))
                            {
                                cnaes = "";

                            }
                        }



                        InserirEmpresa(codigo,
                                            cnpj,
                                            emp.RazaoSocial,
                                            emp.Cep,
                                            emp.Uf,
                                            emp.Logradouro,
                                            emp.Complemento,
                                            emp.Numero,
                                            emp.Bairro,
                                            emp.Municipio,
                                            data_de_abertura,
                                            emp.CnaeFiscal.ToString()+" - "+emp.CnaeFiscalDescricao,
                                            "",
                                            emp.DescricaoSituacaoCadastral.ToString(),
                                            data_situacao,
                                            emp.Email,
                                            emp.DddTelefone1 + " " + emp.DddTelefone2,
                                            "",
                                            emp.NaturezaJuridica,
                                            ie,
                                            cnaes,
                                            emp.OpcaoPeloSimples,
                                            emp.regime_apuracao,
                                            emp.seguimento
                                            );

                    }
                    catch (Exception err_RF)
                    {

                    }
                }
        }



        public void InserirEmail(string cnpj, 
                                  string nome, 
                                  string uf, 
                                  string municipio,
                                  string ie,
                                  string email_xml,
                                  string email_receita)
        {
            
            // The exact-match COUNT on all seven fields prevents a needless update when nothing
            // changed. Its outcome decides whether the UPDATE below runs.
            string sqlContador_email_consulta = @"SELECT COUNT(*) FROM controle_captacao_clientes WHERE 
                                                    cnpj =@cnpj AND 
                                                    email_xml =@email_xml AND 
                                                    ie =@ie AND 
                                                    nome=@nome AND 
                                                    uf=@uf AND 
                                                    municipio=@municipio AND 
                                                    email_receita = @email_receita";


            // Keyed only on cnpj, so every row sharing that CNPJ is overwritten with the same
            // values.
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


                    int resultado_consulta_email = Convert.ToInt32(insert_controle_email.ExecuteScalar());

                    // Even when the data differs, this only updates rows whose cnpj matches. No
                    // row is inserted, so a CNPJ not yet in controle_captacao_clientes is never
                    // added here.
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

        public void deletar_cliente_controle_captacao(string id_sistema)
        {
            string sqlDeshabilitar = @"DELETE FROM controle_captacao_clientes WHERE id_sistema=@id_sistema;";


            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {

                conn.Open();




                using (SQLiteCommand comandos = new SQLiteCommand(sqlDeshabilitar, conn))
                {
                    comandos.Parameters.AddWithValue("@id_sistema", id_sistema);
                    comandos.ExecuteNonQuery();


                }

                conn.Close();




            }
        }

        public List<controle_captacao_clientes> Selecionarcontrole_captacao_clientes(string id_sistema)
        {
            lista_controle_captacao_clientes.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {

                conn.Open();
                string sqlUpdate = @"SELECT * FROM controle_captacao_clientes WHERE id_sistema=@id_sistema;";
               

                // An empty id_sistema lists every prospective client. The rows are sorted by name
                // afterwards in memory.
                if (id_sistema=="")
                {
                    sqlUpdate = @"SELECT * FROM controle_captacao_clientes ";
                }

                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {

                    update.Parameters.AddWithValue("@id_sistema", id_sistema);

                    using (SQLiteDataReader joga = update.ExecuteReader())
                    {


                        while (joga.Read())
                        {
                            controle_captacao_clientes c = new controle_captacao_clientes();
                            c.id_sistema = joga["id_sistema"].ToString();
                            c.cnpj = joga["cnpj"].ToString();
                            c.nome = joga["nome"].ToString();
                            c.uf = joga["uf"].ToString();
                            c.municipio = joga["municipio"].ToString();
                            c.ie = joga["ie"].ToString();
                            // email_receita is not read back here, even though InserirEmail writes
                            // it.
                            c.email_xml = joga["email_xml"].ToString();

                            lista_controle_captacao_clientes.Add(c);

                        }

                    }

                }




                conn.Close();


            }
            // The shared list field is reassigned to a new sorted instance. Earlier references
            // still point to the cleared-and-refilled unsorted list.
            lista_controle_captacao_clientes = lista_controle_captacao_clientes.OrderBy(x => x.nome).ToList();
            return lista_controle_captacao_clientes;

        }

        /// <summary>
        /// Upsert keyed on cpf. Every other column is replaced by the arguments, including empty
        /// strings, and the cpf itself is never changed by the update.
        /// </summary>
        public void InserirOuAtualizarContador(string nome,
                                     string cpf,
                                     string cnpj,
                                     string crc,
                                     string rg,
                                     string cmc,
                                     string data_de_nascimento,
                                     string cep,
                                     string endereco,
                                     string numero,
                                     string complemento,
                                     string bairro,
                                     string cidade,
                                     string telefone,
                                     string email,
                                     string estado)
        {

            string sqlInsert_q = @"INSERT INTO cadastro_de_contador
            (nome,
cpf,
cnpj,
crc,
rg,
cmc,
data_de_nascimento,
cep,
endereco,
numero,
complemento,
bairro,
cidade,
telefone,
email,
estado) 
        values (@nome,
@cpf,
@cnpj,
@crc,
@rg,
@cmc,
@data_de_nascimento,
@cep,
@endereco,
@numero,
@complemento,
@bairro,
@cidade,
@telefone,
@email,
@estado);";

            string sqlAtualizar = @"UPDATE cadastro_de_contador 
                                            SET 
nome = @nome,
cnpj = @cnpj,
crc = @crc,
rg = @rg,
cmc =  @cmc,
data_de_nascimento = @data_de_nascimento,
cep = @cep,
endereco = @endereco,
numero = @numero,
complemento = @complemento,
bairro = @bairro,
cidade = @cidade,
telefone = @telefone,
email = @email,
estado = @estado  
 where cpf = @cpf; ";



            //*****************INICIALIZANDO CONEXÃO COM O BANCO DE DADOS**********************//
            try
            {


                using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
                {
                    conn.Open();

                    // A count above zero means the accountant already has a record with this CPF,
                    // which selects the UPDATE instead of the INSERT.
                    string sqlContador_cpf_consulta = @"SELECT COUNT(*) FROM cadastro_de_contador where cpf = @cpf;";

                    using (SQLiteCommand insert_contador_cpf = new SQLiteCommand(sqlContador_cpf_consulta, conn))
                    {
                        insert_contador_cpf.Parameters.AddWithValue("@cpf", cpf);
                        //executa o comando sql
                        int resultado_cpf = Convert.ToInt32(insert_contador_cpf.ExecuteScalar());

                        //testando se a consulta sql retornou o valor... caso valor = 0, ainda não possuí cadastro, então pode inserir sem problemas
                        if (resultado_cpf > 0)
                        {
                            using (SQLiteCommand comandos = new SQLiteCommand(sqlAtualizar, conn))
                            {
                                comandos.Parameters.AddWithValue("@nome", nome);
                                comandos.Parameters.AddWithValue("@cpf", cpf);
                                comandos.Parameters.AddWithValue("@cnpj", cnpj);
                                comandos.Parameters.AddWithValue("@crc", crc);
                                comandos.Parameters.AddWithValue("@rg", rg);
                                comandos.Parameters.AddWithValue("@cmc", cmc);
                                comandos.Parameters.AddWithValue("@data_de_nascimento", data_de_nascimento);
                                comandos.Parameters.AddWithValue("@cep", cep);
                                comandos.Parameters.AddWithValue("@endereco", endereco);
                                comandos.Parameters.AddWithValue("@numero", numero);
                                comandos.Parameters.AddWithValue("@complemento", complemento);
                                comandos.Parameters.AddWithValue("@bairro", bairro);
                                comandos.Parameters.AddWithValue("@cidade", cidade);
                                comandos.Parameters.AddWithValue("@telefone", telefone);
                                comandos.Parameters.AddWithValue("@email", email);
                                comandos.Parameters.AddWithValue("@estado", estado);
                                comandos.ExecuteNonQuery();
                            }
                        }
                        else
                        {


                            using (SQLiteCommand comandos = new SQLiteCommand(sqlInsert_q, conn))
                            {
                                comandos.Parameters.AddWithValue("@nome", nome);
                                comandos.Parameters.AddWithValue("@cpf", cpf);
                                comandos.Parameters.AddWithValue("@cnpj", cnpj);
                                comandos.Parameters.AddWithValue("@crc", crc);
                                comandos.Parameters.AddWithValue("@rg", rg);
                                comandos.Parameters.AddWithValue("@cmc", cmc);
                                comandos.Parameters.AddWithValue("@data_de_nascimento", data_de_nascimento);
                                comandos.Parameters.AddWithValue("@cep", cep);
                                comandos.Parameters.AddWithValue("@endereco", endereco);
                                comandos.Parameters.AddWithValue("@numero", numero);
                                comandos.Parameters.AddWithValue("@complemento", complemento);
                                comandos.Parameters.AddWithValue("@bairro", bairro);
                                comandos.Parameters.AddWithValue("@cidade", cidade);
                                comandos.Parameters.AddWithValue("@telefone", telefone);
                                comandos.Parameters.AddWithValue("@email", email);
                                comandos.Parameters.AddWithValue("@estado", estado);
                                comandos.ExecuteNonQuery();
                            }
                        }

                    }



                    conn.Close();




                }

            }
            catch (SQLiteException err)
            {
            }
        }

        /// <summary>
        /// Returns every accountant row in table order, with no filter or sort. The shared list
        /// field is cleared first, so repeat calls do not accumulate.
        /// </summary>
        public List<cadastro_de_contador> SelecionarContador()
        {
            lista_cadastro_de_contador.Clear();
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {

                conn.Open();
                string sqlCadastro = @"SELECT * FROM cadastro_de_contador";
                using (SQLiteCommand cadastro_contador = new SQLiteCommand(sqlCadastro, conn))
                {
                    using (SQLiteDataReader joga = cadastro_contador.ExecuteReader())
                    {


                        while (joga.Read())
                        {
                            cadastro_de_contador c = new cadastro_de_contador();
                            c.id_sistema = joga["id_sistema"].ToString();
                            c.nome = joga["nome"].ToString();
                            c.cpf = joga["cpf"].ToString();
                            c.cnpj = joga["cnpj"].ToString();
                            c.crc = joga["crc"].ToString();
                            c.rg = joga["rg"].ToString();
                            c.cmc = joga["cmc"].ToString();
                            c.data_de_nascimento = joga["data_de_nascimento"].ToString();
                            c.cep = joga["cep"].ToString();
                            c.endereco = joga["endereco"].ToString();
                            c.numero = joga["numero"].ToString();
                            c.complemento = joga["complemento"].ToString();
                            c.bairro = joga["bairro"].ToString();
                            c.cidade = joga["cidade"].ToString();
                            c.telefone = joga["telefone"].ToString();
                            c.email = joga["email"].ToString();
                            c.estado = joga["estado"].ToString();

                            lista_cadastro_de_contador.Add(c);

                        }

                    }

                }




                conn.Close();


            }

            return lista_cadastro_de_contador;
        }

        public void InserirOuAtualizarListaParticipantes(List<participante> lista)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();

                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    foreach (var p in lista)
                    {
                        // Every row runs on the caller's open connection inside one transaction.
                        // If any insert or update throws, Commit is never reached and disposing
                        // the transaction rolls back the whole list.
                        InserirOuAtualizarSomenteDataConsulta(p, conn);
                    }

                    // With an empty list, the transaction commits with no changes.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Upsert keyed on cnpj. A new CNPJ gets all columns inserted, but an existing one only has
        /// data_consulta refreshed. Name, situation and activity already stored are never
        /// overwritten here.
        /// </summary>
        public void InserirOuAtualizarSomenteDataConsulta(
    participante p,
    SQLiteConnection objconexao
)
        {
            //******************comando para consultar se existe na base de clintes*************************

            string sqlConsultaContador_se_existe_este_cnpj = @"
                SELECT count(*) FROM participante WHERE cnpj = @cnpj
            ";

            //******************comando para INSERIR caso ainda não tenha na base de dados*************************

            string sqlInsert_se_nao_existe = @"INSERT INTO participante
    (
        id_sistema,
        cnpj,
        nome,
        nome_fantasia,
        municipio,
        bairro,
        situacao,
        data_situacao,
        data_consulta,
        codigo_e_descricao_atividade_principal
    )
    VALUES
    (
        @id_sistema,
        @cnpj,
        @nome,
        @nome_fantasia,
        @municipio,
        @bairro,
        @situacao,
        @data_situacao,
        @data_consulta,
        @codigo_e_descricao_atividade_principal
    );
";

            using (SQLiteCommand select_participante =
                   new SQLiteCommand(sqlConsultaContador_se_existe_este_cnpj, objconexao))
            {
                select_participante.Parameters.AddWithValue("@cnpj", p.cnpj);

                // The COUNT(*) result comes back from SQLite as a long. The direct cast depends on
                // that; casting to int here would throw InvalidCastException.
                long resultado_consulta_participante_existente =
                    (long)select_participante.ExecuteScalar();

                // não existe → INSERT
                if (resultado_consulta_participante_existente == 0)
                {
                    using (SQLiteCommand insert_participante_q =
                           new SQLiteCommand(sqlInsert_se_nao_existe, objconexao))
                    {
                        // An empty or null id_sistema is sent as NULL rather than "", so the
                        // column default or auto-numbering can fill it.
                        insert_participante_q.Parameters.AddWithValue(
                            "@id_sistema",
                            string.IsNullOrEmpty(p.id_sistema) ? (object)DBNull.Value : p.id_sistema
                        );


                        insert_participante_q.Parameters.AddWithValue("@cnpj", p.cnpj);
                        insert_participante_q.Parameters.AddWithValue("@nome", p.nome);
                        insert_participante_q.Parameters.AddWithValue("@nome_fantasia", p.nome_fantasia);
                        insert_participante_q.Parameters.AddWithValue("@municipio", p.municipio);
                        insert_participante_q.Parameters.AddWithValue("@bairro", p.bairro);
                        insert_participante_q.Parameters.AddWithValue("@situacao", p.situacao);
                        insert_participante_q.Parameters.AddWithValue("@data_situacao", p.data_situacao);
                        insert_participante_q.Parameters.AddWithValue("@data_consulta", p.data_consulta);
                        insert_participante_q.Parameters.AddWithValue(
                            "@codigo_e_descricao_atividade_principal",
                            p.codigo_e_descricao_atividade_principal
                        );

                        insert_participante_q.ExecuteNonQuery();
                    }
                }
                else // já existe → UPDATE só da data_consulta
                {
                    string sqlAtualizar = @"
                        UPDATE participante
                        SET data_consulta = @data_consulta
                        WHERE cnpj = @cnpj
                    ";

                    using (SQLiteCommand update =
                           new SQLiteCommand(sqlAtualizar, objconexao))
                    {
                        update.Parameters.AddWithValue("@data_consulta", p.data_consulta);
                        update.Parameters.AddWithValue("@cnpj", p.cnpj);

                        update.ExecuteNonQuery();
                    }
                }
            }
        }


        public List<participante> ConsultarTodosParticipantes()
        {
            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {

                conn.Open();
                string sqlUpdate = @"SELECT * FROM participante";

                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {
                    using (SQLiteDataReader joga = update.ExecuteReader())
                    {
                        while (joga.Read())
                        {


                            // Rows are appended to the shared field lista_participante, which is
                            // not cleared first. Calling this twice returns every participant
                            // twice, and the caller gets the same list instance.
                            lista_participante.Add(
                            new participante
                            {

                                id_sistema = joga["id_sistema"].ToString(),
                                cnpj = joga["cnpj"].ToString(),
                                nome = joga["nome"].ToString(),
                                nome_fantasia = joga["nome_fantasia"].ToString(),
                                municipio = joga["municipio"].ToString(),
                                bairro = joga["bairro"].ToString(),
                                situacao = joga["situacao"].ToString(),
                                data_situacao = Convert.ToDateTime(joga["data_situacao"].ToString()),
                                data_consulta = joga["data_consulta"].ToString(),
                                codigo_e_descricao_atividade_principal = joga["codigo_e_descricao_atividade_principal"].ToString(),
                            });


                        }

                    }

                }


                conn.Close();
            }
            return lista_participante;
        }

        public List<T> ConsultarDinamico<T>(string nomeTabela, string clausulaWhere = "") where T : new()
        {
            List<T> lista = new List<T>();

            using (SQLiteConnection conn = new SQLiteConnection(conexao_banco_de_dados))
            {
                conn.Open();


                // The table name and the WHERE clause are concatenated into the SQL as given, with
                // no parameters. Every caller must pass text that is already valid SQL.
                string sqlUpdate = @"SELECT * FROM " + nomeTabela + " " + clausulaWhere;



                using (SQLiteCommand update = new SQLiteCommand(sqlUpdate, conn))
                {

                    using (SQLiteDataReader joga = update.ExecuteReader())
                    {



                        while (joga.Read())
                        {
                            var item = new T();
                            foreach (var prop in typeof(T).GetProperties())
                            {
                                // Verifica se a CAMPO tem o nome da propriedade e se o valor não é DBNull
                                if (joga.HasColumn(prop.Name) && joga[prop.Name] != DBNull.Value)
                                {
                                    var value = joga[prop.Name];
                                    // Convert.ChangeType needs the column value to convert to the
                                    // property type. A Nullable<> property or a text column bound
                                    // to a numeric property throws and aborts the whole query.
                                    prop.SetValue(item, Convert.ChangeType(value, prop.PropertyType));
                                }
                            }
                            lista.Add(item);
                        }

                    }

                }






            }
            return lista;
        }//fim consultar dinâmico

        public List<RelatorioST> SelecionarEstoque(string cnpj_referencia)
        {
            string cnpj_somente_digitos = new string((cnpj_referencia ?? "").Where(char.IsDigit).ToArray());
            // The CNPJ is cut to digits before it is spliced into the SQL text, so only digits
            // reach the query. It goes in unquoted, so the column is compared as a number. An
            // empty or all-non-digit input leaves "cnpj= AND", which is invalid SQL and makes the
            // reader throw.
            string clausulaWhere = @" WHERE cnpj=" + cnpj_somente_digitos + " AND tipo_de_servico !='' ";
            var lista_relatorio_st = ConsultarDinamico<RelatorioST>(manipularsql.tabela_st, clausulaWhere);

            return lista_relatorio_st;
        }

    }
}
