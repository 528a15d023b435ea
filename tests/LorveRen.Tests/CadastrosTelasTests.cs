using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorveRen.Administracao.Controle_de_captacao_de_clientes;
using LorveRen.Administracao.Controle_de_usuários;
using LorveRen.Cadastro;
using LorveRen.Configurações;
using LorveRen.Consultas;
using LorveRen.W_classes;
using Xunit;

namespace LorveRen.Tests
{
    // The registration, query, settings and administration screens: how a query screen hands the
    // chosen row to its entry screen, how the user and client lists are laid out and read back, the
    // settings screen's day boxes, and the values the accountant screen's save binds. Their loading
    // and saving go through the database (hidden connection texts and SQL), the company screen through a hidden web address, FrmProdutos and
    // FrmConsulta_Unico through the database as well, and FrmResgistrosSped reads its connection
    // string by a hidden name while it is built; none of that is tested here.
    [Collection("Cadastros")]
    public class CadastrosTelasTests
    {
        private static object Campo(object alvo, string nome) =>
            alvo.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(alvo);

        private static void Chamar(object alvo, string metodo, params object[] argumentos)
        {
            try { alvo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alvo, argumentos); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // Mono reports a list's selection only once the list has its window handle; the screens
        // are not shown here, since their Load handlers reach the database.
        private static void Selecionar(ListView lista, params string[] linha)
        {
            IntPtr janela = lista.Handle;
            var item = new ListViewItem(linha[0]);
            foreach (string s in linha.Skip(1)) item.SubItems.Add(s);
            lista.Items.Add(item);
            item.Selected = true;
        }

        [Fact]
        public void The_revenue_code_query_hands_the_chosen_row_to_the_open_entry_screen()
        {
            using (var cadastro = new FrmCadastro_de_codigo_receita())
            using (var consulta = new FrmConsulta_codigo_receita())
            {
                cadastro.Show();
                try
                {
                    Selecionar((ListView)consulta.Controls["lista"], "7", "1234-01", "ICMS normal", "10", "ES");
                    consulta.Visualizar();

                    Assert.Equal("7", cadastro.id_sistema);
                    Assert.Equal("1234-01", cadastro.txt_codigo.Text);
                    Assert.Equal("ICMS normal", cadastro.txt_descricao.Text);
                    Assert.Equal("10", cadastro.txt_vencimento.Text);
                    Assert.Equal("ES", cadastro.txt_uf.Text);
                }
                finally
                {
                    cadastro.Close();
                }
            }
        }

        [Fact]
        public void The_CFOP_query_hands_the_formatted_code_and_description_to_the_open_entry_screen()
        {
            using (var cadastro = new FrmCadastro_de_natureza_de_operacao_CFOP())
            using (var consulta = new FrmConsulta_de_natureza_de_operacao_CFOP())
            {
                cadastro.Show();
                try
                {
                    Selecionar((ListView)consulta.Controls["lista"], "5.102-000", "Venda de mercadoria");
                    consulta.Visualizar();

                    Assert.Equal("5.102-000", cadastro.txt_codigo_natureza.Text);
                    Assert.Equal("Venda de mercadoria", cadastro.txt_descricao.Text);
                }
                finally
                {
                    cadastro.Close();
                }
            }
        }

        [Fact]
        public void The_user_list_is_ordered_by_id_and_a_row_opens_in_the_record_screen()
        {
            using (var frm = new FrmConsulta_de_usuarios())
            {
                Acesso_dados.usuario Usuario(double id, string nome) => new Acesso_dados.usuario
                {
                    id_sistema = id, nome = nome, email = nome + "@mail", telefone = "27 " + id, nome_computador = "PC-" + nome,
                    cpuInfox = "CPU-" + nome, MACx = "MAC-" + nome, cpf_cnpj = "CPF-" + nome, data_cadastro = "01/02/2024",
                    licenciado = "sim", rede_dominio = "REDE-" + nome, data_login = "03/04/2024"
                };
                var dados = (Acesso_dados)Campo(frm, "dados");
                dados.lista_usuario.Clear();
                dados.lista_usuario.Add(Usuario(2, "Bia"));
                dados.lista_usuario.Add(Usuario(1, "Ana"));

                frm.carregar();
                var lista = (ListView)Campo(frm, "lstUsuarios");
                Assert.Equal(new[] { "1", "2" }, lista.Items.Cast<ListViewItem>().Select(i => i.Text));

                IntPtr janela = lista.Handle;
                lista.Items[1].Selected = true;
                frm.VisualizarRegistro();
                var registro = Application.OpenForms.OfType<FrmRegistro_usuario>().Single();
                try
                {
                    Assert.Equal("2", registro.txt_id.Text);
                    Assert.Equal("Bia", registro.txt_nome.Text);
                    Assert.Equal("Bia@mail", registro.txt_email.Text);
                    Assert.Equal("27 2", registro.txt_telefone.Text);
                    Assert.Equal("PC-Bia", registro.txt_nomeComputador.Text);
                    Assert.Equal("CPU-Bia", registro.txt_cpu.Text);
                    Assert.Equal("MAC-Bia", registro.txt_macx.Text);
                    Assert.Equal("CPF-Bia", registro.txt_cnpj_cpf.Text);
                    Assert.Equal("01/02/2024", registro.txt_dataCadastro.Text);
                    Assert.Equal("sim", registro.txt_licenciado.Text);
                    Assert.Equal("REDE-Bia", registro.txt_redeDominio.Text);
                }
                finally
                {
                    registro.Close();
                }
            }
        }

        [Fact]
        public void The_client_capture_list_is_ordered_by_CNPJ_and_a_row_opens_in_the_detail_screen()
        {
            using (var frm = new FrmControle_captacao_de_cliente())
            {
                Acesso_dados.controle_captacao_clientes Cliente(string id, string cnpj, string emails) => new Acesso_dados.controle_captacao_clientes
                {
                    id_sistema = id, cnpj = cnpj, nome = "Empresa " + id, uf = "ES", municipio = "Vitoria", ie = "IE" + id,
                    email_xml = emails, email_receita = "rfb" + id + "@mail", CnaeFiscalDescricao = "4711302",
                    CnaesSecundarios = "4712100", OpcaoPeloSimples = "SIM", virou_cliente = "", email_enviado = "",
                    situacao_cadastral = "2", DataInicioAtividade = "01/01/2020", data_consulta = "05/05/2024"
                };
                var database = (Acesso_dados)Campo(frm, "database");
                database.lista_controle_captacao_clientes = new List<Acesso_dados.controle_captacao_clientes>
                {
                    Cliente("1", "22222222000100", "x@a.com"),
                    Cliente("2", "11111111000100", " a@b.com;b@c.com,,c@d.com"),
                };

                Chamar(frm, "Atualizarlista");
                var lista = (ListView)Campo(frm, "LVcomboclientes");
                Assert.Equal(new[] { "2", "1" }, lista.Items.Cast<ListViewItem>().Select(i => i.Text));

                IntPtr janela = lista.Handle;
                lista.Items[0].Selected = true;
                frm.Visualizar();
                var detalhe = Application.OpenForms.OfType<FrmControle_de_captacao_de_clientes>().Single();
                try
                {
                    Assert.Equal("11111111000100", detalhe.txt_cnpj.Text);
                    Assert.Equal("Empresa 2", detalhe.txt_nome.Text);
                    Assert.Equal("ES", detalhe.txt_uf.Text);
                    Assert.Equal("Vitoria", detalhe.txt_municipio.Text);
                    // Commas and semicolons separate the addresses; each goes on its own line.
                    string nl = Environment.NewLine;
                    Assert.Equal("a@b.com" + nl + "b@c.com" + nl + "c@d.com" + nl, detalhe.txt_email_xml.Text);
                    Assert.Equal("rfb2@mail", detalhe.txt_email_RFB.Text);
                    // With the activity table absent, the raw code is shown.
                    Assert.Equal("4711302", detalhe.txt_cnaefiscal.Text);
                    Assert.Equal("4712100", detalhe.txt_cnae_secundarios.Text);
                    Assert.Equal("SIM", detalhe.txt_regime.Text);
                    Assert.Equal("01/01/2020", detalhe.txt_inicio_atividade.Text);
                    Assert.Equal("05/05/2024", detalhe.txt_dataconsulta.Text);
                }
                finally
                {
                    detalhe.Close();
                }
            }
        }

        [Fact]
        public void A_second_client_capture_row_replaces_the_emails_of_the_first_in_the_open_detail_screen()
        {
            using (var frm = new FrmControle_captacao_de_cliente())
            {
                Acesso_dados.controle_captacao_clientes Cliente(string id, string cnpj, string emails) => new Acesso_dados.controle_captacao_clientes
                {
                    id_sistema = id, cnpj = cnpj, nome = "Empresa " + id, uf = "ES", municipio = "Vitoria", ie = "IE" + id,
                    email_xml = emails, email_receita = "", CnaeFiscalDescricao = "", CnaesSecundarios = "", OpcaoPeloSimples = "",
                    virou_cliente = "", email_enviado = "", situacao_cadastral = "2", DataInicioAtividade = "", data_consulta = ""
                };
                var database = (Acesso_dados)Campo(frm, "database");
                database.lista_controle_captacao_clientes = new List<Acesso_dados.controle_captacao_clientes>
                {
                    Cliente("1", "11111111000100", "a@b.com"),
                    Cliente("2", "22222222000100", "x@y.com"),
                };
                Chamar(frm, "Atualizarlista");
                var lista = (ListView)Campo(frm, "LVcomboclientes");
                IntPtr janela = lista.Handle;

                lista.Items[0].Selected = true;
                frm.Visualizar();
                var detalhe = Application.OpenForms.OfType<FrmControle_de_captacao_de_clientes>().Single();
                try
                {
                    lista.Items[1].Selected = true;
                    frm.Visualizar();

                    Assert.Same(detalhe, Application.OpenForms.OfType<FrmControle_de_captacao_de_clientes>().Single());
                    Assert.Equal("22222222000100", detalhe.txt_cnpj.Text);
                    Assert.Equal("x@y.com" + Environment.NewLine, detalhe.txt_email_xml.Text);
                }
                finally
                {
                    detalhe.Close();
                }
            }
        }

        [Fact]
        public void Saving_the_product_screen_with_no_product_loaded_does_nothing()
        {
            using (var frm = new FrmProdutos())
            {
                Assert.Equal("", frm.txtCodProduto.Text);
                Chamar(frm, "bt_tool_salvar_Click", null, EventArgs.Empty);
                Assert.Equal("", frm.txtCodProduto.Text);
            }
        }

        [Fact]
        public void The_accountant_screen_saves_its_boxes_through_the_data_layer()
        {
            using (var principal = new FrmPrincipal())
            {
                principal.FrmCadastro_de_contadors();
                var frm = principal.MdiChildren.OfType<FrmCadastro_de_contador>().Single();
                var campos = new[] { "nome", "cpf", "cnpj", "crc", "rg", "cmc", "data_de_nascimento", "cep", "endereco", "numero",
                    "complemento", "bairro", "cidade", "telefone", "email", "estado" };
                foreach (string c in campos) ((TextBox)Campo(frm, "txt_" + c)).Text = "v_" + c;
                // The connection text and the SQL are hidden: the save runs against a database in
                // memory, and each command it disposes shows the values it bound.
                ((Acesso_dados)Campo(frm, "dados")).conexao_banco_de_dados = "Data Source=:memory:";
                var valores = new List<object[]>();
                SQLiteConnectionEventHandler ouvir = (s, e) =>
                {
                    if (e.EventType == SQLiteConnectionEventType.DisposingCommand)
                        valores.Add(e.Command.Parameters.Cast<SQLiteParameter>().Select(p => p.Value).ToArray());
                };
                SQLiteConnection.Changed += ouvir;
                try { Chamar(frm, "btn_salvar_Click", null, EventArgs.Empty); }
                finally { SQLiteConnection.Changed -= ouvir; }

                Assert.Contains(campos.Select(c => (object)("v_" + c)).ToArray(), valores);
            }
        }

        [Fact]
        public void The_accountant_screen_tells_when_the_save_fails()
        {
            using (var principal = new FrmPrincipal())
            {
                principal.FrmCadastro_de_contadors();
                var frm = principal.MdiChildren.OfType<FrmCadastro_de_contador>().Single();
                // A database file in a folder that does not exist cannot be opened.
                string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lorveren-sem-pasta-" + Guid.NewGuid().ToString("N"));
                ((Acesso_dados)Campo(frm, "dados")).conexao_banco_de_dados = "Data Source=" + System.IO.Path.Combine(pasta, "banco.db");

                Assert.Equal(1, MonitorScreensTests.ClosingDialogs(() => Chamar(frm, "btn_salvar_Click", null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void Each_day_box_of_the_settings_screen_unlocks_the_pickers_of_the_day_it_names()
        {
            using (var frm = new FrmConfiguracaoGerais())
            {
                frm.Bloquear_dt_xml();
                var caixas = ((GroupBox)Campo(frm, "grp_horas")).Controls.OfType<CheckBox>().ToList();
                var dias = new[]
                {
                    ("Segunda-feira", "segunda"), ("Terça-feira", "terca"), ("Quarta-feira", "quarta"), ("Quinta-feira", "quinta"),
                    ("Sexta-feira", "sexta"), ("Sábado", "sabado"), ("Domingo", "domingo"),
                };
                foreach (var (rotulo, dia) in dias)
                {
                    var caixa = caixas.Single(c => c.Text == rotulo);
                    var inicio = (DateTimePicker)Campo(frm, "dtp_" + dia + "_inicial");
                    var fim = (DateTimePicker)Campo(frm, "dtp_" + dia + "_final");

                    caixa.Checked = true;
                    Assert.True(inicio.Enabled && fim.Enabled, rotulo);

                    caixa.Checked = false;
                    Assert.False(inicio.Enabled || fim.Enabled, rotulo);
                }
            }
        }
    }
}
