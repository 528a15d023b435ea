using System.Linq;

namespace LorveRen.Relatórios
{
    public class FrmControle_obrigacoes_fiscais : System.Windows.Forms.Form
    {
        public System.DateTime dataInicial;

        public System.Windows.Forms.TextBox txtImportacaoSpedFiscalTodos;
        private System.Windows.Forms.Label lblArquivos;
        private System.Windows.Forms.ToolStrip toolStripEditar;
        private System.Windows.Forms.ToolStripButton toolBrowserPasta;
        public System.Windows.Forms.TextBox txt_log;
        private System.Windows.Forms.ToolStrip toolStripIncluirAlterarExcluir;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripButton tool_consulta;
        public System.Windows.Forms.ToolStripButton tool_excluir;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public System.Windows.Forms.TextBox txt_log_recibo_sped;
    
        
        
        #region Ações Banco de Dados

        public System.Collections.Generic.List<LorveRen.Relatórios.FrmControle_obrigacoes_fiscais.usuarios> Consultar() {
            try
            {
                lista_usuario.Clear();

                string strselect = coi.cpt.eh();
                using (Npgsql.NpgsqlConnection objConnection = new Npgsql.NpgsqlConnection(strConexao))
                {
                    using (Npgsql.NpgsqlCommand objCommand = new Npgsql.NpgsqlCommand(strselect, objConnection))
                    {
                        objConnection.Open();
                        Npgsql.NpgsqlDataReader objDataReader = objCommand.ExecuteReader();
                        if (objDataReader.HasRows)
                        {
                            while (objDataReader.Read()) //indo para o próximo registro
                            {
                                //instanciando nossa lista de categoria
                                LorveRen.Relatórios.FrmControle_obrigacoes_fiscais.usuarios categ = new LorveRen.Relatórios.FrmControle_obrigacoes_fiscais.usuarios();
                                categ.id = objDataReader[coi.cpt.eI()].ToString();
                                categ.usuario = objDataReader[coi.cpt.ei()].ToString();
                                categ.grupo = objDataReader[coi.cpt.eJ()].ToString();
                                categ.conta = objDataReader[coi.cpt.ej()].ToString();
                                categ.valor = objDataReader[coi.cpt.eK()].ToString();
                                //adicionando a nossa lista

                                lista_usuario.Add(categ);
                            }
                        }
                        objDataReader.Close();
                    }
                    objConnection.Close();
                }


            }
            catch (System.Exception)
            {

            }

            return lista_usuario;
        }
        public System.Collections.Generic.List<GrupoEmpresasResponsavel> lstGrupoEmpresas = new System.Collections.Generic.List<GrupoEmpresasResponsavel>();
        public System.Collections.Generic.List<usuarios> lista_usuario = new System.Collections.Generic.List<usuarios>();
        public System.Collections.Generic.List<GrupoEmpresasResponsavel> ConsultarHistoricoResponsavel()
        {
            lstGrupoEmpresas.Clear();
            Consultar();
            try
            {
                using (Npgsql.NpgsqlConnection objConnection = new Npgsql.NpgsqlConnection(strConexao))
                {
                    string strselect = coi.cpt.ek();
                    using (Npgsql.NpgsqlCommand objCommand = new Npgsql.NpgsqlCommand(strselect, objConnection))
                    {
                        objConnection.Open();
                        Npgsql.NpgsqlDataReader objDataReader = objCommand.ExecuteReader();
                        if (objDataReader.HasRows)
                        {
                            while (objDataReader.Read()) //indo para o próximo registro
                            {
                                //instanciando nossa lista de categoria
                                GrupoEmpresasResponsavel categ = new GrupoEmpresasResponsavel();
                                categ.Codigo_Empresa_Grupo = System.Convert.ToInt64(objDataReader[coi.cpt.eL()].ToString());
                                categ.Colaborador = objDataReader[coi.cpt.el()].ToString();
                                foreach (var lista_de_us in lista_usuario)
                                {
                                    if (lista_de_us.id == categ.Colaborador)
                                    {
                                        categ.Colaborador = lista_de_us.usuario;
                                        break;
                                    }
                                }
                                categ.Mes = System.Convert.ToInt64(objDataReader[coi.cpt.eE()].ToString());
                                categ.Ano = System.Convert.ToInt64(objDataReader[coi.cpt.eM()].ToString());
                                categ.Estadual = objDataReader[coi.cpt.em()].ToString();
                                foreach (var lista_de_us in lista_usuario)
                                {
                                    if (lista_de_us.id == categ.Estadual)
                                    {
                                        categ.Estadual = lista_de_us.usuario;
                                        break;
                                    }
                                }
                                //adicionando a nossa lista
                                lstGrupoEmpresas.Add(categ);



                            }
                        }
                        objDataReader.Close();
                    }
                    objConnection.Close();
                }


            }
            catch (System.Exception error)
            {
                string erro_encontrado = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;

                System.Windows.Forms.MessageBox.Show(erro_encontrado, coi.cpt.aL(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return lstGrupoEmpresas;
        }
        public string strConexao = System.Configuration.ConfigurationManager.ConnectionStrings[coi.cpt.Dl()].ConnectionString;

        #endregion
        #region classes
        public class GrupoEmpresasResponsavel
        {
            // Propriedades
            public long Codigo_Empresa_Grupo { get; set; }

            public string Razao_social { get; set; }

            public string Colaborador { get; set; }

            public long Mes { get; set; }

            public long Ano { get; set; }

            public string Estadual { get; set; }
        }
        public string lista_de_sped_na_pasta { get; set; }

        public class usuarios
        {
            // Propriedades
            public string id { get; set; }

            public string usuario { get; set; }

            public string grupo { get; set; }

            public string conta { get; set; }

            public string valor { get; set; }
        }

        public class Recibo_spedFiscal
        {
            // Propriedades
            public long codigo_Empresa { get; set; }

            public string cnpj { get; set; }

            public System.DateTime dataInicial { get; set; }

            public System.DateTime dataFinal { get; set; }
        }

        public class Spedlidos
        {
            // Propriedades
            public string cnpj { get; set; }

            public System.DateTime competencia { get; set; }

            public System.DateTime datamodidicacao { get; set; }
        }



        public class Participante
        {
            // Propriedades
            public string codigofornecedor { get; set; }

            public string cnpjfornecedor { get; set; }

            public string nomefornecedor { get; set; }

            public string codigoibgefornecedor { get; set; }
        }

        public class SpedFiscal
        {
            // Propriedades
            public string bloco { get; set; }

            public string linha { get; set; }
        }

        public class ValorInventario
        {
            // Propriedades
            public int Codigo_Empresa { get; set; }

            public string Nome { get; set; }

            public string cnpj { get; set; }

            public string referencia { get; set; }

            public decimal Valor { get; set; }

            public string colaborador { get; set; }
        }

        public class erros
        {
            // Propriedades
            public double empresa { get; set; }

            public string cnpj { get; set; }

            public string nome { get; set; }

            public string erro { get; set; }

            public string colaborador { get; set; }
        }
        #endregion

        public System.Collections.Generic.List<Recibo_spedFiscal> lista_Recibo_spedFiscal = new System.Collections.Generic.List<Recibo_spedFiscal>();

        private LorveRen.W_classes.Acesso_dados acessoDados = new W_classes.Acesso_dados();

        public string Cnpj_auditoria = coi.cpt.E();

        //VAriavel para recuperar o path que esta executando
        public string local = coi.cpt.E();

        private System.Collections.Generic.List<Spedlidos> lista_spedlidos = new System.Collections.Generic.List<Spedlidos>();

        private System.Collections.Generic.List<Participante> lista_participantes = new System.Collections.Generic.List<Participante>();

        private System.Collections.Generic.List<SpedFiscal> lista_spedFiscal = new System.Collections.Generic.List<SpedFiscal>();

        private System.Collections.Generic.List<ValorInventario> lista_valorInventario = new System.Collections.Generic.List<ValorInventario>();

        private System.Collections.Generic.List<erros> lista_erros = new System.Collections.Generic.List<erros>();

        private string[,] colunas_relatorio = new string[,]
        {
            {coi.cpt.bV(), coi.cpt.Fo()},
            {coi.cpt.o(), coi.cpt.FO()},
            {coi.cpt.G(), coi.cpt.jM()},
            {coi.cpt.CtT(), coi.cpt.Ctt()},
            {coi.cpt.el(), coi.cpt.CtU()}
        };

        private string[,] colunas_sped = new string[,]
        {
             {coi.cpt.jH(), coi.cpt.O()},
             {coi.cpt.IC(), coi.cpt.P()},
             {coi.cpt.Ctu(), coi.cpt.P()},
             {coi.cpt.IB(), coi.cpt.CtV()}
        };

        private System.ComponentModel.IContainer components = null;

        public FrmControle_obrigacoes_fiscais()
        {
            InitializeComponent();
        }

        private void FrmControle_obrigacoes_fiscais_Load(object sender, System.EventArgs e)
        {
            App.Resources.WorkspaceInitializer inicializador = new App.Resources.WorkspaceInitializer();

            local = inicializador.ResolveDataPath();

            FrmPrincipal formContagem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<FrmPrincipal>(System.Windows.Forms.Application.OpenForms));

            if (formContagem != null)
            {
                if (System.DateTime.TryParseExact(formContagem.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10), coi.cpt.aC(), new System.Globalization.CultureInfo(coi.cpt.CC()), System.Globalization.DateTimeStyles.None, out this.dataInicial))
                {
                }

            }
        }

        private void ImportacaoSpedFiscal()
        {
            txt_log.Text = coi.cpt.E();
            System.Windows.Forms.Application.DoEvents();
            try
            {
                lista_spedlidos.Clear();
                FrmInformacoes frm = new FrmInformacoes();
                frm.MdiParent = this.MdiParent;
                frm.Show();
                string pasta = this.txtImportacaoSpedFiscalTodos.Text;

                string conteudos = coi.cpt.E();

                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(pasta);
                System.IO.FileInfo[] fi = dir.GetFiles(coi.cpt.CF(), System.IO.SearchOption.AllDirectories);

                foreach (System.IO.FileInfo arquivo in fi)
                {
                    string ext = System.IO.Path.GetExtension(arquivo.FullName);
                    string modificacao = arquivo.LastWriteTime.ToString(coi.cpt.Fr());
                    string arq = System.IO.Path.GetFileNameWithoutExtension(arquivo.FullName);
                    if (ext != coi.cpt.FS())
                    {

                        try
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(arquivo.FullName))
                            {
                                while ((conteudos = sr.ReadLine()) != null)
                                {

                                    string[] linha = conteudos.Split('|');

                                    if (linha.Length >= 4)
                                    {
                                        string bloco = linha[1];
                                        if (bloco == coi.cpt.dd())
                                        {
                                            System.DateTime dataInicial = System.DateTime.ParseExact(linha[4], coi.cpt.Fs(), null);
                                            System.DateTime dataFinal = System.DateTime.ParseExact(linha[5], coi.cpt.Fs(), null);
                                            string movimentacao = linha[6];
                                            string cnpj = linha[7];
                                            frm.Text = coi.cpt.FT() + movimentacao;
                                            Spedlidos categ = new Spedlidos();

                                            categ.cnpj = cnpj;
                                            categ.competencia = dataFinal;
                                            categ.datamodidicacao = System.Convert.ToDateTime(modificacao);

                                            lista_spedlidos.Add(categ);  //adicionando a nossa lista
                                            break;

                                        }


                                    }
                                    System.Windows.Forms.Application.DoEvents();
                                    break;

                                }
                            }


                        }
                        catch (System.Exception error)
                        {



                            string erro_encontrado = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;

                            System.Windows.Forms.MessageBox.Show(erro_encontrado, coi.cpt.aL(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
                frm.Close();
            }
            catch (System.Exception error)
            {



                string erro_encontrado = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;

                System.Windows.Forms.MessageBox.Show(erro_encontrado, coi.cpt.aL(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        public void ImportacaoSpedFiscalTodos()
        {


            txt_log.Text = coi.cpt.E();
            lista_de_sped_na_pasta = coi.cpt.E();
            lista_erros.Clear();
            lista_valorInventario.Clear();
            System.Windows.Forms.Application.DoEvents();
            acessoDados.SelecionarTodasEmpresas(); //Consulta todas as empresas cadastradas
            acessoDados.ListarTodos_codigo_receita(); //Consulta todos os codigos de receita
            ConsultarHistoricoResponsavel(); //Acesso ao sql e a classe
            acessoDados.SelecionarContador(); //Seleciona contador


            FrmInformacoes frm = new FrmInformacoes();
            frm.MdiParent = this.MdiParent;
            frm.Show();

            FrmPrincipal formContagem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<FrmPrincipal>(System.Windows.Forms.Application.OpenForms));

            if (formContagem != null)
            {
                if (System.DateTime.TryParseExact(formContagem.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10), coi.cpt.aC(), new System.Globalization.CultureInfo(coi.cpt.CC()), System.Globalization.DateTimeStyles.None, out this.dataInicial))
                {
                }
            }

            System.DateTime competencia_encerrada1 = dataInicial.AddMonths(1);

            string conteudos = coi.cpt.E();
            string pasta = this.txtImportacaoSpedFiscalTodos.Text;
            string mesInicial = coi.cpt.E();
            string anobase = coi.cpt.E();
            string porficha = coi.cpt.E();
            string razao_social = coi.cpt.E();
            string cnpj = coi.cpt.E();
            string dataEntrada = coi.cpt.E();
            string cd = coi.cpt.E();
            string codigo_participante_e900 = coi.cpt.E();
            string operacao = coi.cpt.E();
            string bloco_h010 = coi.cpt.E();
            string CST_51 = coi.cpt.E();
            string CFOP = coi.cpt.E();
            string CST_PIS_inicial = coi.cpt.E();
            string CST_PIS_inicial2 = coi.cpt.E();
            string CST_PIS_inicial1 = coi.cpt.E();
            string CST_COFINS_inicial1 = coi.cpt.E();
            string CST_COFINS_inicial2 = coi.cpt.E();
            string referencia_inventario = coi.cpt.E();
            string seguimento = coi.cpt.E();
            string regime_apuracao = coi.cpt.E();
            string colaborador = coi.cpt.E();
            string codigo_tabela = coi.cpt.E();
            string lista_codigos = coi.cpt.E();

            decimal TOTAL_DEBITO_PIS = 0;
            decimal CFOP_saida = 0;
            decimal total_recolher = 0;
            decimal TOTAL_CREDITO_PIS = 0;
            decimal teste_cofins = 0;

            decimal inventario_valor = 0;

            decimal verificar_numeros_sped_developer = 0;

            double codigo_Empresa = 0;
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(pasta);
            System.IO.FileInfo[] fi = di.GetFiles(coi.cpt.CF(), System.IO.SearchOption.AllDirectories);

            foreach (System.IO.FileInfo arquivo in fi)
            {
                conteudos = coi.cpt.E();
                pasta = this.txtImportacaoSpedFiscalTodos.Text;
                mesInicial = coi.cpt.E();
                anobase = coi.cpt.E();
                porficha = coi.cpt.E();
                razao_social = coi.cpt.E();
                cnpj = coi.cpt.E();
                dataEntrada = coi.cpt.E();
                cd = coi.cpt.E();
                codigo_participante_e900 = coi.cpt.E();
                operacao = coi.cpt.E();
                bloco_h010 = coi.cpt.E();
                CST_51 = coi.cpt.E();
                CFOP = coi.cpt.E();
                CST_PIS_inicial = coi.cpt.E();
                CST_PIS_inicial2 = coi.cpt.E();
                CST_PIS_inicial1 = coi.cpt.E();
                CST_COFINS_inicial1 = coi.cpt.E();
                CST_COFINS_inicial2 = coi.cpt.E();
                referencia_inventario = coi.cpt.E();
                seguimento = coi.cpt.E();
                regime_apuracao = coi.cpt.E();
                colaborador = coi.cpt.E();
                codigo_tabela = coi.cpt.E();
                lista_codigos = coi.cpt.E();

                TOTAL_DEBITO_PIS = 0;
                CFOP_saida = 0;
                total_recolher = 0;
                TOTAL_CREDITO_PIS = 0;
                teste_cofins = 0;

                inventario_valor = 0;

                codigo_Empresa = 0;
                lista_participantes.Clear();

                try
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(arquivo.FullName))
                    {
                        string ext = System.IO.Path.GetExtension(arquivo.FullName);
                        string data_modificao = arquivo.LastWriteTime.ToString(coi.cpt.Fr());
                        if (ext != coi.cpt.FS())
                        {
                            while ((conteudos = sr.ReadLine()) != null)
                            {

                                string[] linha = conteudos.Split('|');

                                if (linha.Length >= 4)
                                {
                                    string bloco = linha[1];
                                    SpedFiscal categ = new SpedFiscal();
                                    categ.bloco = bloco;
                                    categ.linha = conteudos;
                                    lista_spedFiscal.Add(categ);  //adicionando a nossa lista
                                    if (bloco == coi.cpt.dd())
                                    {
                                        mesInicial = linha[5].Substring(2, 2);

                                        anobase = linha[5].Substring(4, 4);
                                        cnpj = linha[7];
                                        if (dataInicial.ToString(coi.cpt.Fx()) != mesInicial + coi.cpt.aa() + anobase)
                                        {
                                            break;
                                        }

                                        codigo_tabela = coi.cpt.E();
                                        if (cnpj.Length == 14)
                                        {

                                            try
                                            {
                                                System.Net.WebClient client = new System.Net.WebClient();
                                                client.Encoding = System.Text.Encoding.UTF8;
                                                string jsonString = client.DownloadString(coi.cpt.ab() + cnpj);


                                                LorveRen.W_classes.minhareceita.Empresa rootObject = Newtonsoft.Json.JsonConvert.DeserializeObject<LorveRen.W_classes.minhareceita.Empresa>(jsonString);
                                                string cnaeFiscalDescricao = rootObject.CnaeFiscalDescricao;

                                                if (cnaeFiscalDescricao.Contains(coi.cpt.Ctv()))
                                                {
                                                    codigo_tabela = coi.cpt.CtW();
                                                }
                                                if (cnaeFiscalDescricao.Contains(coi.cpt.Ctw()))
                                                {
                                                    codigo_tabela = coi.cpt.CtX();
                                                }
                                                if (cnaeFiscalDescricao.Contains(coi.cpt.Ctx()))
                                                {
                                                    codigo_tabela = coi.cpt.Ctx();
                                                }
                                            }
                                            catch (System.Exception)
                                            {
                                            }



                                        }



                                        foreach (W_classes.minhareceita.Empresa item in acessoDados.listaEmpresas)
                                        {
                                            if (cnpj == item.Cnpj)
                                            {
                                                razao_social = acessoDados.EncryptString(item.RazaoSocial);
                                                codigo_Empresa = item.id_sistema_interno;
                                                seguimento = item.seguimento;
                                                regime_apuracao = item.regime_apuracao;
                                                lista_de_sped_na_pasta = lista_de_sped_na_pasta + coi.cpt.CtY() + codigo_Empresa.ToString() + coi.cpt.CtY() ;
                                                break;
                                            }
                                        }
                                        foreach (LorveRen.Relatórios.FrmControle_obrigacoes_fiscais.GrupoEmpresasResponsavel item_1 in lstGrupoEmpresas)
                                        {
                                            if (item_1.Codigo_Empresa_Grupo.ToString() == codigo_Empresa.ToString() && (item_1.Mes == System.Convert.ToInt64(mesInicial) && item_1.Ano.ToString() == anobase))
                                            {
                                                colaborador = item_1.Colaborador;
                                                break;
                                            }
                                        }

                                        if (lista_spedlidos.Count > 0)
                                        {
                                            Spedlidos itemSped = System.Linq.Enumerable.OrderByDescending(System.Linq.Enumerable.Where(lista_spedlidos, item => item.cnpj == cnpj && item.competencia.Month == System.Convert.ToInt32(mesInicial) && item.competencia.Year == System.Convert.ToInt32(anobase)), item => item.datamodidicacao).FirstOrDefault();
                                            if (itemSped != null)
                                            {
                                                if (itemSped.datamodidicacao == System.Convert.ToDateTime(data_modificao))
                                                {

                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    if (bloco == coi.cpt.Cty())
                                    {
                                        string NOME = linha[2].ToUpper();
                                        string cpf = linha[3].ToUpper();
                                        string CNPJ_CONTADOR = linha[5].ToUpper();
                                        string crc = linha[4].ToUpper().Replace(coi.cpt.aB(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E());
                                        string cep = linha[6].ToUpper();
                                        string endereco = linha[7].ToUpper();
                                        string numero = linha[8].ToUpper();
                                        string bairro = linha[10].ToUpper();
                                        string telefone_contador = linha[11].ToUpper();
                                        string email = linha[13].ToLower();
                                        string cod_mun = linha[14].ToUpper();
                                        foreach (var item_3 in acessoDados.lista_cadastro_de_contador)
                                        {
                                            if (NOME != item_3.nome)
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CtZ() + NOME, colaborador);
                                            }
                                            if (cpf != item_3.cpf.Replace(coi.cpt.Dx(), coi.cpt.E()).Replace(coi.cpt.aB(), coi.cpt.E()))
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.Ctz() + cpf, colaborador);
                                            }
                                            if (CNPJ_CONTADOR != item_3.cnpj.Replace(coi.cpt.Dx(), coi.cpt.E()).Replace(coi.cpt.aB(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E()))
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUA() + CNPJ_CONTADOR, colaborador);
                                            }
                                            if (crc != item_3.crc.Replace(coi.cpt.aB(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E()))
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUa() + crc, colaborador);
                                            }
                                            if (cep != item_3.cep)
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUB() + cep, colaborador);
                                            }
                                            if (endereco != item_3.endereco)
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUb() + endereco, colaborador);
                                            }
                                            if (numero != item_3.numero)
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUC() + numero, colaborador);
                                            }
                                            if (bairro != item_3.bairro)
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUc() + bairro, colaborador);
                                            }
                                            if (telefone_contador != item_3.telefone)
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUD() + telefone_contador, colaborador);
                                            }
                                            if (email.ToUpper() != item_3.email.ToUpper())
                                            {
                                                ERROS(codigo_Empresa, cnpj, razao_social, coi.cpt.CUd() + email, colaborador);
                                            }
                                        }
                                    }
                                    //0150
                                    if (bloco == coi.cpt.fg())
                                    {
                                        Participante categ1 = new Participante();

                                        categ1.codigofornecedor = linha[2];
                                        categ1.nomefornecedor = linha[3];
                                        if (linha[5] != coi.cpt.E())
                                        {
                                            categ1.cnpjfornecedor = linha[5];
                                        }
                                        if (linha[6] != coi.cpt.E())
                                        {
                                            categ1.cnpjfornecedor = linha[6];
                                        }

                                        categ1.codigoibgefornecedor = linha[8];

                                        lista_participantes.Add(categ1);  //adicionando a nossa lista
                                    }
                                    if (bloco == coi.cpt.dH())
                                    {
                                        codigo_participante_e900 = linha[4];
                                        cd = linha[8];
                                        if (linha[5] == coi.cpt.dh())
                                        {
                                            bloco_h010 = coi.cpt.CP();


                                        }
                                        dataEntrada = linha[9];
                                        operacao = linha[2];

                                        verificar_numeros_sped_developer += 1;
                                    }

                                    if (bloco == coi.cpt.fI())
                                    {
                                        if (operacao == coi.cpt.DL())
                                        {
                                            if (dataEntrada != coi.cpt.E())
                                            {
                                                if (dataEntrada.Length == 44)
                                                {
                                                    string teste = dataEntrada.Substring(0, 2);

                                                    if (teste == coi.cpt.CSe())
                                                    {
                                                        string codigo = coi.cpt.E();

                                                        foreach (Participante item_2 in lista_participantes)
                                                        {
                                                            if (item_2.codigofornecedor == codigo_participante_e900)
                                                            {
                                                                codigo = item_2.codigoibgefornecedor;
                                                                break;
                                                            }
                                                        }

                                                        if (codigo.Length > 3)
                                                        {
                                                            if (codigo.Length > 3)
                                                            {
                                                                if (codigo.Substring(0, 2) != coi.cpt.CSe())
                                                                {
                                                                    if (linha[3].Substring(0, 1) != coi.cpt.fi() && linha[3].Substring(0, 1) != coi.cpt.fJ())
                                                                    {
                                                                        porficha = coi.cpt.CUE() + linha[3];
                                                                        ERROS(codigo_Empresa, cnpj.ToString(), razao_social, porficha, colaborador);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }

                                        string entradaPIS = linha[3];
                                        if (entradaPIS == coi.cpt.Gi() || entradaPIS == coi.cpt.Gj() || entradaPIS == coi.cpt.CTE())
                                        {
                                            string entrada = linha[9];

                                            if (entrada != coi.cpt.DL())
                                            {
                                                TOTAL_DEBITO_PIS = TOTAL_DEBITO_PIS + System.Convert.ToDecimal(entrada);
                                            }
                                        }


                                        if (entradaPIS == coi.cpt.fs() || entradaPIS == coi.cpt.Gi())
                                        {
                                            CFOP = coi.cpt.aN();
                                        }

                                    }


                                    if (bloco == coi.cpt.Ha())
                                    {
                                        string cst_pis = linha[2];

                                        if (linha[2] == coi.cpt.CUe() || linha[2] == coi.cpt.CUF())
                                        {
                                            TOTAL_DEBITO_PIS = TOTAL_DEBITO_PIS + System.Convert.ToDecimal(linha[7]);
                                        }


                                        if (linha[2] == coi.cpt.CUf() || linha[2] == coi.cpt.CUG() || linha[2] == coi.cpt.CUg())
                                        {
                                            TOTAL_CREDITO_PIS = TOTAL_CREDITO_PIS + System.Convert.ToDecimal(linha[7]);
                                        }

                                        if (linha[2] == coi.cpt.CUH())
                                        {
                                            teste_cofins = teste_cofins + System.Convert.ToDecimal(linha[7]);
                                        }
                                    }

                                    if (bloco == coi.cpt.CUh())
                                    {
                                        string cst_pis = linha[2];

                                        if (linha[2] == coi.cpt.CUe() || linha[2] == coi.cpt.CUF())
                                        {
                                            TOTAL_DEBITO_PIS = TOTAL_DEBITO_PIS + System.Convert.ToDecimal(linha[7]);
                                        }


                                        if (linha[2] == coi.cpt.CUf() || linha[2] == coi.cpt.CUG() || linha[2] == coi.cpt.CUg())
                                        {
                                            TOTAL_CREDITO_PIS = TOTAL_CREDITO_PIS + System.Convert.ToDecimal(linha[7]);
                                        }

                                        if (linha[2] == coi.cpt.CUH())
                                        {
                                            teste_cofins = teste_cofins + System.Convert.ToDecimal(linha[7]);
                                        }
                                    }

                                    if (bloco == coi.cpt.CUi())
                                    {

                                        if (conteudos.Contains(coi.cpt.CUJ()))
                                        {
                                            CST_51 = coi.cpt.CP();
                                        }

                                        lista_codigos = lista_codigos + coi.cpt.ai() + linha[2] + coi.cpt.ai();


                                    }

                                    if (bloco == coi.cpt.HD())
                                    {


                                        double qtd = System.Convert.ToDouble(linha[3]);
                                        string data_vencimento = linha[4];
                                        string data_de_pagamento = linha[10];
                                        string cod_aj = linha[5];
                                        if (qtd == 0)
                                        {
                                            porficha = coi.cpt.CUj();
                                            ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                        }

                                        foreach (W_classes.Acesso_dados.CodigoDeReceita cli in acessoDados.lista_CodigoDeReceita)
                                        {
                                            if (cli.Codigo == cod_aj)
                                            {
                                                string vencimento = cli.Vencimento + competencia_encerrada1.ToString(coi.cpt.CUK());

                                                if (vencimento != data_vencimento)
                                                {
                                                    porficha = coi.cpt.CUk() + data_vencimento + coi.cpt.ac() + cod_aj;

                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                        }

                                        if (cod_aj == coi.cpt.He())
                                        {
                                            if (linha[3] != coi.cpt.DL())
                                            {
                                                if (System.Convert.ToDecimal(linha[3]) - TOTAL_CREDITO_PIS > System.Convert.ToDecimal(0.01))
                                                {
                                                    porficha = coi.cpt.CUk() + data_vencimento + coi.cpt.ac() + cod_aj;


                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }

                                            }

                                        }
                                        if (codigo_tabela == coi.cpt.CtX())
                                        {
                                            if (cod_aj != coi.cpt.CUL() && cod_aj != coi.cpt.CUl() && cod_aj != coi.cpt.CUM())
                                            {
                                                porficha = coi.cpt.CUm() + data_vencimento + coi.cpt.ac() + cod_aj;
                                                ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                            }
                                        }
                                        if (codigo_tabela == coi.cpt.Ctx())
                                        {
                                            if (cod_aj != coi.cpt.CUN() && cod_aj != coi.cpt.CUn())
                                            {
                                                porficha = coi.cpt.CUO() + data_vencimento + coi.cpt.ac() + cod_aj;
                                                ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                            }
                                        }

                                    }


                                    if (bloco == coi.cpt.CUo())
                                    {
                                        CFOP_saida = CFOP_saida + System.Convert.ToDecimal(linha[3]);
                                        CFOP_saida = CFOP_saida + System.Convert.ToDecimal(linha[4]);
                                        CFOP_saida = CFOP_saida + System.Convert.ToDecimal(linha[6]);


                                    }

                                    if (bloco == coi.cpt.Hd())
                                    {


                                        double qtd = System.Convert.ToDouble(linha[3]);
                                        string data_vencimento = linha[4];
                                        string data_de_pagamento = linha[10];
                                        string cod_aj = linha[5];

                                        total_recolher = total_recolher + System.Convert.ToDecimal(linha[3]);

                                        foreach (W_classes.Acesso_dados.CodigoDeReceita cli in acessoDados.lista_CodigoDeReceita)
                                        {
                                            if (cli.Codigo == cod_aj)
                                            {
                                                string vencimento = cli.Vencimento + competencia_encerrada1.ToString(coi.cpt.CUK());

                                                if (vencimento != data_vencimento)
                                                {
                                                    if (codigo_tabela == coi.cpt.CtX() && cod_aj == coi.cpt.HE())
                                                    {
                                                        vencimento = coi.cpt.CTt() + competencia_encerrada1.ToString(coi.cpt.CUK());
                                                        if (vencimento != data_vencimento)
                                                        {
                                                            porficha = coi.cpt.CUk() + data_vencimento + coi.cpt.ac() + cod_aj;

                                                            ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        porficha = coi.cpt.CUk() + data_vencimento + coi.cpt.ac() + cod_aj;

                                                        ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                    }

                                                }
                                            }
                                        }



                                        if (qtd == 0)
                                        {
                                            porficha = coi.cpt.CUk() + data_vencimento + coi.cpt.ac() + cod_aj;

                                            ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                        }


                                    }



                                    if (bloco == coi.cpt.CTG())
                                    {
                                        CST_PIS_inicial = coi.cpt.CP();
                                    }

                                    if (bloco == coi.cpt.CUP())
                                    {
                                        string inicio = linha[6];
                                        dataEntrada = linha[7];

                                        if (dataEntrada != coi.cpt.E())
                                        {
                                            foreach (SpedFiscal item_4 in lista_spedFiscal)
                                            {
                                                if (item_4.bloco == coi.cpt.dH())
                                                {
                                                    string[] planilha = item_4.linha.Split('|');
                                                    if (planilha[5] != coi.cpt.dh())
                                                    {
                                                        if (planilha[9] == dataEntrada)
                                                        {
                                                            inventario_valor = System.Convert.ToDecimal(planilha[16]);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                        }

                                    }

                                    if (bloco == coi.cpt.CUp())
                                    {
                                        if (inventario_valor > 0)
                                        {
                                            if (System.Convert.ToDecimal(linha[6]) >= inventario_valor)
                                            {
                                                porficha = coi.cpt.CUQ() + inventario_valor.ToString() + coi.cpt.CUq() + System.Convert.ToDecimal(linha[6]).ToString() + coi.cpt.CUR();
                                                ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                            }

                                        }
                                        inventario_valor = 0;
                                    }

                                    if (bloco == coi.cpt.Hh())
                                    {
                                        referencia_inventario = linha[2];
                                        if (dataInicial.ToString(coi.cpt.fF()) == coi.cpt.dn())
                                        {
                                            ValorInventario categ_inventario = new ValorInventario();
                                            categ_inventario.Codigo_Empresa = System.Convert.ToInt32(codigo_Empresa);
                                            categ_inventario.cnpj = cnpj;
                                            categ_inventario.Nome = razao_social;
                                            if (linha[2] != coi.cpt.E())
                                            {
                                                categ_inventario.Valor = System.Convert.ToDecimal(linha[3]);
                                            }
                                            else
                                            {
                                                categ_inventario.Valor = 0;
                                            }


                                            categ_inventario.colaborador = colaborador;
                                            categ_inventario.referencia = linha[2];
                                            lista_valorInventario.Add(categ_inventario);  //adicionando a nossa lista
                                        }


                                    }

                                    if (bloco == coi.cpt.CUr())
                                    {
                                        TOTAL_DEBITO_PIS = TOTAL_DEBITO_PIS - CFOP_saida;
                                        if (TOTAL_DEBITO_PIS - total_recolher > System.Convert.ToDecimal(0.01))
                                        {
                                            porficha = coi.cpt.CUS() + total_recolher.ToString() + coi.cpt.CUs() + TOTAL_DEBITO_PIS.ToString() + coi.cpt.CUT();
                                            ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                        }

                                    }

                                    if (bloco == coi.cpt.CTg())
                                    {
                                        CST_PIS_inicial1 = coi.cpt.CP();
                                        CST_COFINS_inicial1 = linha[10];
                                    }

                                    if (bloco == coi.cpt.CUt())
                                    {
                                        CST_PIS_inicial2 = coi.cpt.CP();
                                    }

                                    if (bloco == coi.cpt.CUU())
                                    {
                                        CST_COFINS_inicial2 = coi.cpt.CP();
                                    }


                                    if (bloco == coi.cpt.CUu())
                                    {
                                        if (lista_codigos.Contains(coi.cpt.CUV()) || lista_codigos.Contains(coi.cpt.CUv()))
                                        {
                                            porficha = coi.cpt.CUW();
                                            ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                        }
                                        if (cnpj.Length == 14)
                                        {
                                            if (codigo_tabela == coi.cpt.CtW())
                                            {
                                                if (CST_PIS_inicial2 == coi.cpt.E())
                                                {
                                                    porficha = coi.cpt.CUw();
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                        }

                                        if (CST_51 == coi.cpt.CP())
                                        {
                                            if (CST_PIS_inicial == coi.cpt.CP())
                                            {

                                            }
                                            else
                                            {
                                                porficha = coi.cpt.CUX();
                                                ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                            }
                                        }


                                        if (CST_PIS_inicial1 == coi.cpt.CP())
                                        {
                                            if (CST_COFINS_inicial1 != coi.cpt.CUx())
                                            {
                                                porficha = coi.cpt.CUY() + CST_COFINS_inicial1;
                                                ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                            }
                                        }

                                        if (regime_apuracao == coi.cpt.CUy())
                                        {
                                            if (mesInicial == coi.cpt.CTk() || mesInicial == coi.cpt.CTn() || mesInicial == coi.cpt.en() || mesInicial == coi.cpt.dn())
                                            {
                                                if (CST_PIS_inicial1 == coi.cpt.E())
                                                {
                                                    porficha = coi.cpt.CUZ();
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                            else
                                            {
                                                if (CST_PIS_inicial1 == coi.cpt.CP())
                                                {
                                                    porficha = coi.cpt.CUz() + mesInicial + coi.cpt.aa() + anobase + coi.cpt.CuA();
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                            if (mesInicial == coi.cpt.CTk())
                                            {
                                                if (referencia_inventario != coi.cpt.Cua() + anobase)
                                                {
                                                    porficha = coi.cpt.CuB() + referencia_inventario + coi.cpt.Cub() + anobase;
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                            if (mesInicial == coi.cpt.CTn())
                                            {
                                                if (referencia_inventario != coi.cpt.CuC() + anobase)
                                                {
                                                    porficha = coi.cpt.CuB() + referencia_inventario + coi.cpt.Cuc() + anobase;
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                            if (mesInicial == coi.cpt.en())
                                            {
                                                if (referencia_inventario != coi.cpt.CuD() + anobase)
                                                {
                                                    porficha = coi.cpt.CuB() + referencia_inventario + coi.cpt.Cud() + anobase;
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                        }
                                        if (regime_apuracao != coi.cpt.CUy())
                                        {
                                            if (mesInicial == coi.cpt.dn())
                                            {
                                                if (CST_PIS_inicial1 == coi.cpt.E())
                                                {
                                                    porficha = coi.cpt.CuE() + referencia_inventario;
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                                if (CST_PIS_inicial1 == coi.cpt.CP())
                                                {
                                                    double resultado = System.Convert.ToDouble(anobase);
                                                    resultado = resultado - 1;
                                                    if (referencia_inventario != coi.cpt.Cue() + resultado.ToString())
                                                    {
                                                        porficha = coi.cpt.CuB() + referencia_inventario + coi.cpt.CuF() + resultado.ToString();
                                                        ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                    }
                                                }
                                            }
                                            if (mesInicial != coi.cpt.dn())
                                            {
                                                if (CST_PIS_inicial1 == coi.cpt.CP())
                                                {
                                                    porficha = coi.cpt.CUz() + mesInicial + coi.cpt.aa() + anobase;
                                                    ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                                }
                                            }
                                        }
                                    }

                                    System.Windows.Forms.Application.DoEvents();
                                }

                                if (conteudos.Contains(coi.cpt.Cuf()))
                                {
                                    if (cnpj.Length >= 14)
                                    {
                                        if (conteudos.Contains(cnpj.Substring(0, 8)))
                                        {

                                        }
                                        else
                                        {
                                            string resutado_divergente = coi.cpt.E();
                                            if (conteudos.Contains(coi.cpt.It()))
                                            {
                                                string[] partes = conteudos.Split(':');
                                                resutado_divergente = partes[1].Substring(9, partes[1].Length - 9);
                                            }

                                            if (resutado_divergente.Contains(coi.cpt.CuG()))
                                            {
                                                porficha = coi.cpt.Cug() + resutado_divergente;
                                                ERROS(codigo_Empresa, cnpj, razao_social, porficha, colaborador);
                                            }
                                        }
                                    }

                                }
                                System.Windows.Forms.Application.DoEvents();
                            }
                            System.Windows.Forms.Application.DoEvents();



                        }
                    }


                }
                catch (System.Exception error)
                {


                    string erro_encontrado = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;

                    System.Windows.Forms.MessageBox.Show(erro_encontrado, coi.cpt.aL(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            frm.Close();

            if (lista_valorInventario.Count > 0)
            {
                lista_valorInventario = lista_valorInventario.OrderBy(item => item.Codigo_Empresa).ToList();

                foreach (var itemD in lista_valorInventario)
                {
                    string documento = coi.cpt.CuH() + itemD.referencia + coi.cpt.Cuh() + string.Format(coi.cpt.hR(), itemD.Valor);
                    ERROS(itemD.Codigo_Empresa, itemD.cnpj, itemD.Nome, documento, itemD.colaborador);
                }
            }



            foreach (LorveRen.Relatórios.FrmControle_obrigacoes_fiscais.GrupoEmpresasResponsavel item in lstGrupoEmpresas)
            {
                if (item.Mes == dataInicial.Month && item.Ano == dataInicial.Year)
                {
                    if (!lista_de_sped_na_pasta.Contains(coi.cpt.CtY() + item.Codigo_Empresa_Grupo.ToString()+coi.cpt.CtY()))
                    {
                        foreach (W_classes.minhareceita.Empresa empresa in acessoDados.listaEmpresas)
                        {
                            if (item.Codigo_Empresa_Grupo == empresa.id_sistema_interno)
                            {
                                string documento2 = coi.cpt.CuI() + item.Codigo_Empresa_Grupo.ToString() + coi.cpt.ac() + empresa.RazaoSocial;
                                ERROS(item.Codigo_Empresa_Grupo, empresa.Cnpj, empresa.RazaoSocial, documento2, item.Colaborador);
                                break;
                            }
                        }


                    }
                }
            }



            Relatorio_excel();
            toolStripIncluirAlterarExcluir.Focus();
        }

        private void CarregarPastaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            txt_log.Text = coi.cpt.E();
            System.Windows.Forms.Application.DoEvents();

            string criptografia = acessoDados.EncryptString(coi.cpt.z());

            if (System.Windows.Forms.MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.txtImportacaoSpedFiscalTodos.Text = coi.cpt.E();

                this.openFileDialog1.Multiselect = false;
                this.openFileDialog1.Title = coi.cpt.jT();
                this.openFileDialog1.CheckFileExists = true;
                this.openFileDialog1.CheckPathExists = true;
                this.openFileDialog1.FilterIndex = 2;
                this.openFileDialog1.RestoreDirectory = true;
                this.openFileDialog1.ReadOnlyChecked = true;
                this.openFileDialog1.ShowReadOnly = true;
                System.Windows.Forms.DialogResult dr = this.openFileDialog1.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (string arquivo in this.openFileDialog1.FileNames)
                    {
                        this.txtImportacaoSpedFiscalTodos.Text = this.txtImportacaoSpedFiscalTodos.Text + arquivo;
                    }
                }
                if (criptografia != coi.cpt.z())
                {
                    this.txtImportacaoSpedFiscalTodos.PasswordChar = '*';
                }


            }
            else
            {
                this.txtImportacaoSpedFiscalTodos.Text = coi.cpt.E();

                System.Windows.Forms.DialogResult dr = this.folderBrowserDialog1.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtImportacaoSpedFiscalTodos.Text = this.txtImportacaoSpedFiscalTodos.Text + this.folderBrowserDialog1.SelectedPath;
                }
                if (criptografia != coi.cpt.z())
                {
                    this.txtImportacaoSpedFiscalTodos.PasswordChar = '*';
                }

                if (this.txtImportacaoSpedFiscalTodos.Text != coi.cpt.E())
                {

                    int escolher_painel = tabControl1.SelectedIndex;
                    if (escolher_painel == 0)
                    {
                        ImportacaoSpedFiscal();
                        ImportacaoSpedFiscalTodos();

                    }
                    else if (escolher_painel == 1)
                    {
                        lista_Recibo_spedFiscal.Clear();
                        if (System.IO.Directory.Exists(txtImportacaoSpedFiscalTodos.Text))
                        {
                            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(txtImportacaoSpedFiscalTodos.Text);
                            System.IO.FileInfo[] fi = dir.GetFiles(coi.cpt.CF(), System.IO.SearchOption.AllDirectories);
                            foreach (System.IO.FileInfo arquivo in fi)
                            {
                                pdfLeitura_RecibosSpedFiscal(arquivo.FullName);
                            }
                        }
                        else if (System.IO.File.Exists(txtImportacaoSpedFiscalTodos.Text))
                        {
                            pdfLeitura_RecibosSpedFiscal(txtImportacaoSpedFiscalTodos.Text);
                        }
                        RecibosSped_fiscal_verificar();
                    }




                }
            }
        }

        private void ERROS(double codigo_Empresa, string cnpj, string nome, string erro, string colaborador)
        {

            lista_erros.Add(new erros() { empresa = codigo_Empresa, cnpj = cnpj, nome = nome, erro = erro, colaborador = colaborador });


            string dados = string.Format(coi.cpt.Cui(), codigo_Empresa, cnpj, nome, erro, colaborador);
            if (dados.Length > 150)
            {
                dados = dados.Substring(0, 150) + coi.cpt.CuJ();
            }
            int escolher_painel = tabControl1.SelectedIndex;
            if (escolher_painel == 0)
            {
                txt_log.Text += dados + coi.cpt.Cuj();
            }
            else if (escolher_painel == 1)
            {
                txt_log_recibo_sped.Text += dados + coi.cpt.Cuj();
            }

        }

        private void Consultar_Click(object sender, System.EventArgs e)
        {
            int escolher_painel = tabControl1.SelectedIndex;
            if (escolher_painel == 0)
            {
                ImportacaoSpedFiscal();
                ImportacaoSpedFiscalTodos();
            }
            else if (escolher_painel == 1)
            {
                RecibosSped_fiscal_verificar();
            }
        }

        private string GetColumnLetter(int columnNumber)
        {
            string columnLetters = coi.cpt.E();
            while (columnNumber >= 0)
            {
                columnLetters = System.Convert.ToChar(columnNumber % 26 + 65) + columnLetters;
                columnNumber = columnNumber / 26 - 1;
            }
            return columnLetters;
        }

        public void Relatorio_excel()
        {

            FrmPrincipal formContagem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<FrmPrincipal>(System.Windows.Forms.Application.OpenForms));

            if (formContagem != null)
            {
                if (System.DateTime.TryParseExact(formContagem.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10), coi.cpt.aC(), new System.Globalization.CultureInfo(coi.cpt.CC()), System.Globalization.DateTimeStyles.None, out this.dataInicial))
                {
                }

            }



            string camiknho_deletar_exel = coi.cpt.Cum() + System.DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.aR();


            if (camiknho_deletar_exel != coi.cpt.E())
            {

                try
                {
                    string pattern = coi.cpt.CuN();

                    // Cria um objeto Regex com o padrão e a opção de ignorar maiúsculas e minúsculas
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                    // Faz a substituição na string de entrada
                    string result = regex.Replace(camiknho_deletar_exel, coi.cpt.E());


                    string data_atual1 = local + result.Replace(coi.cpt.aR(), coi.cpt.E()).Replace(coi.cpt.aS(), coi.cpt.E()) + coi.cpt.aR();

                    int num_linha = 0;

                    using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage())
                    {
                        // Add worksheets to the Excel package
                        OfficeOpenXml.ExcelWorksheet worksheet_redfiscal = package.Workbook.Worksheets.Add(coi.cpt.Cun());

                        worksheet_redfiscal.Cells[coi.cpt.FY()].Value = coi.cpt.CuO();
                        worksheet_redfiscal.Cells[coi.cpt.FY()].Style.Font.Bold = true;
                        worksheet_redfiscal.Cells[coi.cpt.Fy()].Value = this.dataInicial.ToString(coi.cpt.Fx());
                        worksheet_redfiscal.View.FreezePanes(3, 1);
                        worksheet_redfiscal.Cells[coi.cpt.Cuo()].AutoFilter = true;



                        int Relatório_excel_numero = 0;
                        //dimensionar as colunas para acompanhar os texto

                        for (int linha = 0; linha < colunas_relatorio.GetLength(0); linha++)
                        {
                            string descrica_coluna = colunas_relatorio[linha, 0];
                            int descrica_coluna_width = System.Convert.ToInt32(colunas_relatorio[linha, 1]);

                            string encodedDescriptions = GetColumnLetter(Relatório_excel_numero);
                            worksheet_redfiscal.Cells[encodedDescriptions + coi.cpt.fi()].Value = descrica_coluna;
                            worksheet_redfiscal.Cells[encodedDescriptions + coi.cpt.fi()].Style.Font.Bold = true;
                            worksheet_redfiscal.Column(Relatório_excel_numero + 1).Width = descrica_coluna_width;
                            Relatório_excel_numero++;
                        }

                        num_linha = 3;
                        System.Collections.Generic.List<string> columnLetters = new System.Collections.Generic.List<string>();
                        for (int columnIndex = 0; columnIndex < 500; columnIndex++)
                        {
                            columnLetters.Add(GetColumnLetter(columnIndex));
                        }
                        lista_erros = lista_erros.OrderBy(item => item.empresa).ToList();
                        foreach (var itenEr in lista_erros)
                        {
                            try
                            {
                                int index4 = 0;
                                worksheet_redfiscal.Cells[columnLetters[index4++] + num_linha].Value = itenEr.empresa;
                                worksheet_redfiscal.Cells[columnLetters[index4++] + num_linha].Value = itenEr.cnpj;
                                worksheet_redfiscal.Cells[columnLetters[index4++] + num_linha].Value = itenEr.nome;
                                worksheet_redfiscal.Cells[columnLetters[index4++] + num_linha].Value = itenEr.erro;
                                worksheet_redfiscal.Cells[columnLetters[index4++] + num_linha].Value = itenEr.colaborador;
                                num_linha++;


                            }
                            catch (System.Exception error)
                            {
                                string erro_encontrado = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;

                                System.Windows.Forms.MessageBox.Show(erro_encontrado, coi.cpt.aL(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            }
                        }



                        worksheet_redfiscal.View.ZoomScale = 70;

                        package.SaveAs(new System.IO.FileInfo(data_atual1));

                        try
                        {
                            System.Diagnostics.Process.Start(data_atual1);
                        }
                        catch (System.Exception)
                        {


                        }





                    }







                }

                catch (System.Exception error)
                {



                    string erro_encontrado = coi.cpt.aK() + error.Message + coi.cpt.ak() + error.StackTrace;

                    System.Windows.Forms.MessageBox.Show(erro_encontrado, coi.cpt.aL(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmControle_obrigacoes_fiscais));
            txtImportacaoSpedFiscalTodos = new System.Windows.Forms.TextBox();
            lblArquivos = new System.Windows.Forms.Label();
            toolStripEditar = new System.Windows.Forms.ToolStrip();
            toolBrowserPasta = new System.Windows.Forms.ToolStripButton();
            txt_log = new System.Windows.Forms.TextBox();
            toolStripIncluirAlterarExcluir = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            tool_consulta = new System.Windows.Forms.ToolStripButton();
            tool_excluir = new System.Windows.Forms.ToolStripButton();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            txt_log_recibo_sped = new System.Windows.Forms.TextBox();
            toolStripEditar.SuspendLayout();
            toolStripIncluirAlterarExcluir.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // txtImportacaoSpedFiscalTodos
            // 
            txtImportacaoSpedFiscalTodos.Location = new System.Drawing.Point(70, 40);
            txtImportacaoSpedFiscalTodos.Margin = new System.Windows.Forms.Padding(4);
            txtImportacaoSpedFiscalTodos.Name = coi.cpt.Ej();
            txtImportacaoSpedFiscalTodos.Size = new System.Drawing.Size(911, 20);
            txtImportacaoSpedFiscalTodos.TabIndex = 172;
            // 
            // lblArquivos
            // 
            lblArquivos.AutoSize = true;
            lblArquivos.Font = new System.Drawing.Font(coi.cpt.aw(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblArquivos.Location = new System.Drawing.Point(9, 40);
            lblArquivos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblArquivos.Name = coi.cpt.Bq();
            lblArquivos.Size = new System.Drawing.Size(53, 15);
            lblArquivos.TabIndex = 171;
            lblArquivos.Text = coi.cpt.CuP();
            // 
            // toolStripEditar
            // 
            toolStripEditar.Dock = System.Windows.Forms.DockStyle.None;
            toolStripEditar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripEditar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolBrowserPasta });
            toolStripEditar.Location = new System.Drawing.Point(985, 35);
            toolStripEditar.Name = coi.cpt.he();
            toolStripEditar.Size = new System.Drawing.Size(26, 25);
            toolStripEditar.TabIndex = 198;
            toolStripEditar.Text = coi.cpt.he();
            // 
            // toolBrowserPasta
            // 
            toolBrowserPasta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolBrowserPasta.Image = (System.Drawing.Image)resources.GetObject(coi.cpt.Cup());
            toolBrowserPasta.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolBrowserPasta.Name = coi.cpt.CuQ();
            toolBrowserPasta.Size = new System.Drawing.Size(23, 22);
            toolBrowserPasta.Click += new System.EventHandler(this.CarregarPastaToolStripMenuItem_Click);
            // 
            // txt_log
            // 
            txt_log.BackColor = System.Drawing.SystemColors.Control;
            txt_log.Location = new System.Drawing.Point(6, 6);
            txt_log.Multiline = true;
            txt_log.Name = coi.cpt.Ch();
            txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txt_log.Size = new System.Drawing.Size(1020, 465);
            txt_log.TabIndex = 199;
            // 
            // toolStripIncluirAlterarExcluir
            // 
            toolStripIncluirAlterarExcluir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, tool_consulta, tool_excluir });
            toolStripIncluirAlterarExcluir.Location = new System.Drawing.Point(0, 0);
            toolStripIncluirAlterarExcluir.Name = coi.cpt.ba();
            toolStripIncluirAlterarExcluir.Size = new System.Drawing.Size(1061, 25);
            toolStripIncluirAlterarExcluir.TabIndex = 200;
            toolStripIncluirAlterarExcluir.Text = coi.cpt.ba();
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = (System.Drawing.Image)resources.GetObject(coi.cpt.bB());
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = coi.cpt.bb();
            toolStripButton1.Size = new System.Drawing.Size(23, 22);
            toolStripButton1.Text = coi.cpt.bC();
            toolStripButton1.Click += new System.EventHandler(this.Consultar_Click);
            // 
            // tool_consulta
            // 
            tool_consulta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tool_consulta.Image = (System.Drawing.Image)resources.GetObject(coi.cpt.bc());
            tool_consulta.ImageTransparentColor = System.Drawing.Color.Magenta;
            tool_consulta.Name = coi.cpt.bD();
            tool_consulta.Size = new System.Drawing.Size(23, 22);
            tool_consulta.Text = coi.cpt.bd();
            // 
            // tool_excluir
            // 
            tool_excluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tool_excluir.Image = (System.Drawing.Image)resources.GetObject(coi.cpt.bE());
            tool_excluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            tool_excluir.Name = coi.cpt.be();
            tool_excluir.Size = new System.Drawing.Size(23, 22);
            tool_excluir.Text = coi.cpt.bF();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(12, 67);
            tabControl1.Name = coi.cpt.aV();
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1037, 503);
            tabControl1.TabIndex = 201;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.SystemColors.Control;
            tabPage1.Controls.Add(txt_log);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = coi.cpt.En();
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1029, 477);
            tabPage1.TabIndex = 0;
            tabPage1.Text = coi.cpt.dt();
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.SystemColors.Control;
            tabPage2.Controls.Add(txt_log_recibo_sped);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = coi.cpt.Eo();
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1029, 477);
            tabPage2.TabIndex = 1;
            tabPage2.Text = coi.cpt.Cuq();
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = coi.cpt.dV();
            // 
            // txt_log_recibo_sped
            // 
            txt_log_recibo_sped.BackColor = System.Drawing.SystemColors.Control;
            txt_log_recibo_sped.Location = new System.Drawing.Point(4, 6);
            txt_log_recibo_sped.Multiline = true;
            txt_log_recibo_sped.Name = coi.cpt.CuR();
            txt_log_recibo_sped.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txt_log_recibo_sped.Size = new System.Drawing.Size(1020, 465);
            txt_log_recibo_sped.TabIndex = 200;
            // 
            // FrmControle_obrigacoes_fiscais
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1061, 582);
            Controls.Add(tabControl1);
            Controls.Add(toolStripIncluirAlterarExcluir);
            Controls.Add(toolStripEditar);
            Controls.Add(txtImportacaoSpedFiscalTodos);
            Controls.Add(lblArquivos);
            Icon = (System.Drawing.Icon)resources.GetObject(coi.cpt.M());
            Name = coi.cpt.Cur();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = coi.cpt.cT();
            Load += new System.EventHandler(this.FrmControle_obrigacoes_fiscais_Load);
            toolStripEditar.ResumeLayout(false);
            toolStripEditar.PerformLayout();
            toolStripIncluirAlterarExcluir.ResumeLayout(false);
            toolStripIncluirAlterarExcluir.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion 
        #region sped fiscal

        public void pdfLeitura_RecibosSpedFiscal(string caminhoPdf)
        {
            System.Windows.Forms.Application.DoEvents();

            string nome_pdf = System.IO.Path.GetFileName(caminhoPdf);

            double porcentagem = 0;

            PdfSharp.Pdf.PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(caminhoPdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.ReadOnly);

            porcentagem = document.PageCount;

            string allText = coi.cpt.E();


            // Extração de texto
            using (UglyToad.PdfPig.PdfDocument document1 = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            {
                foreach (UglyToad.PdfPig.Content.Page page in document1.GetPages())
                {
                    allText += ProcessarPagina(page);
                }





            }

            #region regex testes
            string cnpj_pdf_padrao = coi.cpt.CuK();

            string padrao_periodo = coi.cpt.Cuk();



            string cnpj_pdf = coi.cpt.E();
            string dataFormatada = coi.cpt.E();
            string dataFormatada1 = coi.cpt.E();

            // Aplica a regex no texto
            System.Text.RegularExpressions.Match matchPadrao = System.Text.RegularExpressions.Regex.Match(allText, cnpj_pdf_padrao);

            cnpj_pdf = matchPadrao.Success ? matchPadrao.Groups[1].Value : coi.cpt.CuL();



            // Aplica a regex no texto
            System.Text.RegularExpressions.Match matchPadrao1 = System.Text.RegularExpressions.Regex.Match(allText, padrao_periodo);

            if (matchPadrao1.Success)
            {
                dataFormatada = matchPadrao1.Groups[1].Value;
                dataFormatada1 = matchPadrao1.Groups[2].Value;
            }

            #endregion


            if (dataFormatada != coi.cpt.E() && allText.Contains(coi.cpt.Cul()))
            {
                // Adiciona o recibo a nossa lista
                Recibo_spedFiscal codigo = new Recibo_spedFiscal();

                codigo.codigo_Empresa = 0;
                codigo.cnpj = cnpj_pdf.Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E()).Replace(coi.cpt.aB(), coi.cpt.E());
                codigo.dataInicial = System.Convert.ToDateTime(dataFormatada);
                codigo.dataFinal = System.Convert.ToDateTime(dataFormatada);

                lista_Recibo_spedFiscal.Add(codigo);

            }

        }

        public void RecibosSped_fiscal_verificar()
        {

            txt_log_recibo_sped.Text = coi.cpt.E();
            System.DateTime inicial_data = System.DateTime.Now;
            System.DateTime final_data = System.DateTime.Now;


            FrmPrincipal formContagem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<FrmPrincipal>(System.Windows.Forms.Application.OpenForms));

            if (formContagem != null)
            {
                if (System.DateTime.TryParseExact(formContagem.toolStripTextBoxMenu_competencia_sistema.Text.Substring(0, 10), coi.cpt.aC(), new System.Globalization.CultureInfo(coi.cpt.CC()), System.Globalization.DateTimeStyles.None, out this.dataInicial))
                {
                }

                inicial_data = new System.DateTime(dataInicial.Year, dataInicial.Month, 1);
                final_data = new System.DateTime(dataInicial.Year, dataInicial.Month, System.DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month)); // Obtém o último dia do mês

            }


            acessoDados.SelecionarTodasEmpresas();
            ConsultarHistoricoResponsavel();




            lstGrupoEmpresas = System.Linq.Enumerable.OrderBy(lstGrupoEmpresas, item => item.Codigo_Empresa_Grupo).ToList();

            foreach (LorveRen.Relatórios.FrmControle_obrigacoes_fiscais.GrupoEmpresasResponsavel item in lstGrupoEmpresas)
            {
                if (item.Mes == dataInicial.Month && item.Ano == dataInicial.Year)
                {
                    foreach (W_classes.minhareceita.Empresa empresa in acessoDados.listaEmpresas)
                    {
                        if (item.Codigo_Empresa_Grupo == empresa.id_sistema_interno)
                        {

                            System.Collections.Generic.List<Recibo_spedFiscal> resultadoPDF = lista_Recibo_spedFiscal.Where(pdf => pdf.cnpj == empresa.Cnpj && pdf.dataInicial.Date >= inicial_data && pdf.dataFinal.Date <= final_data).ToList();

                            if (System.Linq.Enumerable.Count(resultadoPDF) == 0)
                            {
                                string documento = coi.cpt.CuM();
                                ERROS(item.Codigo_Empresa_Grupo, empresa.Cnpj, empresa.RazaoSocial, documento, item.Colaborador);


                            }
                            break;


                        }
                    }
                }
            }
        }

        // Função para processar cada página e filtrar textos que estejam na mesma linha horizontalmente
        static string ProcessarPagina(UglyToad.PdfPig.Content.Page page)
        {
            // Obtém todos os textos na página
            System.Collections.Generic.IEnumerable<UglyToad.PdfPig.Content.Word> words = page.GetWords();

            // Ordena e organiza as palavras por linha e coluna
            int Y_TOLERANCE = 2; // Tolerância para agrupar textos na mesma linha

            System.Linq.IOrderedEnumerable<System.Linq.IGrouping<double, UglyToad.PdfPig.Content.Word>> groupedByLine = words

                                .GroupBy(w => System.Math.Round(w.BoundingBox.Bottom / Y_TOLERANCE) * Y_TOLERANCE)
                                .OrderByDescending(g => g.Key); // Ordena pelo topo (em ordem decrescente)

            // Variável para armazenar os textos da página
            System.Text.StringBuilder resultadoPagina = new System.Text.StringBuilder();

            // Processa cada linha
            foreach (System.Linq.IGrouping<double, UglyToad.PdfPig.Content.Word> linha in groupedByLine)
            {
                // Ordena as palavras da linha pela posição Left
                System.Collections.Generic.List<UglyToad.PdfPig.Content.Word> wordsInLine = linha.OrderBy(w => w.BoundingBox.Left).ToList();

                // Filtra para juntar palavras próximas (sem espaços grandes)
                double lastRight = double.MinValue; // Armazena a posição direita da última palavra

                foreach (UglyToad.PdfPig.Content.Word word in wordsInLine)
                {
                    // Se a diferença entre a posição "Right" da palavra anterior e a "Left" da palavra atual for pequena, juntamos
                    if (lastRight != double.MinValue)
                    {
                        double gap = word.BoundingBox.Left - lastRight;

                        // Se o gap for muito pequeno, juntamos as palavras sem espaço
                        if (gap > 1.5)
                        {
                            resultadoPagina.Append(coi.cpt.aD()); // Se o gap for grande o suficiente, adiciona espaço
                        }
                    }

                    // Adiciona a palavra ao resultado
                    resultadoPagina.Append(word.Text);

                    // Atualiza o "lastRight" com a posição "Right" da palavra atual
                    lastRight = word.BoundingBox.Right;
                }

                // Adiciona a linha na página
                resultadoPagina.AppendLine();
            }

            return resultadoPagina.ToString().Trim();
        }
        #endregion



    }
}
