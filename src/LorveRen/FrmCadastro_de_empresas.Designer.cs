using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OfficeOpenXml;
using static LorveRen.W_classes.minhareceita;

namespace LorveRen
{
    public class FrmCadastro_de_empresas : Form
    {
        public FrmCadastro_de_empresas()
        {
            InitializeComponent();
        }

        W_classes.Acesso_dados via_consulta = new W_classes.Acesso_dados();
        public bool achou = false;
        
        public string local = Textos.Vazio();
        //Essa matriz mostra o conteudo que vai esta no cabeçalho da planilha excel e a quantiadade de pixels das colunas
        private void tool_consulta_Click(object sender, EventArgs e)
        {
            consultar();
        }
        private readonly string[,] matrizPlanilha = new string[,]
        {
            { Textos.ColunaCodigo, Textos.LarguraColunaCodigo },
            { Textos.ColunaCnpj, Textos.LarguraColuna },
            { Textos.ColunaRazaoSocial, Textos.LarguraColuna },
            { Textos.ColunaCep, Textos.LarguraColuna },
            { Textos.ColunaUf, Textos.LarguraColuna },
            { Textos.ColunaLogradouro, Textos.LarguraColuna },
            { Textos.ColunaComplemento, Textos.LarguraColuna },
            { Textos.ColunaNumero, Textos.LarguraColuna },
            { Textos.ColunaBairro, Textos.LarguraColuna },
            { Textos.ColunaMunicipio, Textos.LarguraColuna },
            { Textos.ColunaDataAbertura, Textos.LarguraColuna },
            { Textos.ColunaCnaePrincipal, Textos.LarguraColuna },
            { Textos.ColunaDescricaoCnae, Textos.LarguraColuna },
            { Textos.ColunaSituacao, Textos.LarguraColuna },
            { Textos.ColunaDataSituacao, Textos.LarguraColuna },
            { Textos.ColunaEmail, Textos.LarguraColuna },
            { Textos.ColunaTelefone1, Textos.LarguraColuna },
            { Textos.ColunaTelefone2, Textos.LarguraColuna },
            { Textos.ColunaNaturezaJuridica, Textos.LarguraColuna },
            { Textos.ColunaInscricaoEstadual, Textos.LarguraColuna },
            { Textos.ColunaCnaeSecundario, Textos.LarguraColuna },
            { Textos.ColunaSimples, Textos.LarguraColuna }
        };

        private void FrmCadastro_de_empresas_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer diretorio = new App.Resources.WorkspaceInitializer();
            local = diretorio.ResolveDataPath();

            string resultado = via_consulta.EncryptString(Textos.TextoTeste);
            if(resultado == Textos.TextoTeste) 
            {
            
            }
            else
            {
                txtCnpj.PasswordChar = '*';
            }
        }

        private void consulta_cad_toolstrip_Click(object sender, EventArgs e)
        {
            consultar();
        }

        public void consultar()
        {
            Form Frm = new FrmConsulta_cadastro_de_empresas()
            {
                MdiParent = this.MdiParent
            };
            Frm.Show();
        }

        private void btn_consultar_Click(object sender, EventArgs e)
        {
            ConsultarReceitaFederal();
        }



        public void ConsultarReceitaFederal()
        {
            string cpf_cnpj = txtCnpj.Text.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio());

            if (cpf_cnpj.Length == 14)
            {
                try
                {
                    System.Net.WebClient client= new System.Net.WebClient();
                    client.Encoding = System.Text.Encoding.UTF8;
                    var json = client.DownloadString(Textos.UrlConsultaCnpj + cpf_cnpj);
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<W_classes.minhareceita.Empresa>(json);

                    
                    DateTime dataInicioAtividade = DateTime.Parse(response.DataInicioAtividade.ToString());
                    string data_de_abertura = dataInicioAtividade.ToString(Textos.FormatoData());
                    
                    DateTime dataSituacaoCadastral = DateTime.Parse(response.DataSituacaoCadastral.ToString());
                    string data_situacao_cadastral = dataSituacaoCadastral.ToString(Textos.FormatoData());

                    txt_nome_empresarial.Text = via_consulta.EncryptString(response.RazaoSocial);
                    txt_cep.Text = via_consulta.EncryptString(response.Cep);
                    txt_uf.Text = response.Uf;
                    txt_logradouro.Text = via_consulta.EncryptString(response.Logradouro);
                    txt_complemento.Text = via_consulta.EncryptString(response.Complemento);
                    txt_numero.Text = via_consulta.EncryptString(response.Numero);
                    txt_bairro.Text = via_consulta.EncryptString(response.Bairro);
                    txt_municipio.Text = response.Municipio;
                    txt_data_de_abertura.Text = via_consulta.EncryptString(data_de_abertura);
                    txt_codigo_principal_situacao.Text = response.CnaeFiscal.ToString() + Textos.SeparadorDescricao + response.CnaeFiscalDescricao;
                    txt_situacao_cadastral.Text = response.DescricaoSituacaoCadastral.ToString();
                    txt_cadastral.Text = via_consulta.EncryptString(data_situacao_cadastral);
                    txt_endereco.Text = via_consulta.EncryptString(response.Email);
                    txt_telefone.Text = via_consulta.EncryptString(response.DddTelefone1 + Textos.SeparadorTelefone + response.DddTelefone2);
                    txt_natureza_juridica.Text = response.NaturezaJuridica;

                    dataGridView1.DataSource = null;

                    if(response.OpcaoPeloSimples == Textos.OpcaoSimplesSim)
                    {
                        cbxTributacao.Text = Textos.TributacaoSimples;
                    }
                    else
                    {
                        cbxTributacao.Text = Textos.TributacaoOutros;
                    }

                    foreach (var item in response.CnaesSecundarios)
                    {
                        if (item.Codigo == 0)
                        {
                            
                            break;
                        }
                        else
                        {
                            dataGridView1.DataSource = response.CnaesSecundarios;
                            break;
                        }
                    }

                    dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                }
                catch (Exception)
                {

                    MessageBox.Show(Textos.MensagemErroConsulta, Textos.TituloAviso());
                }


            }
            else
            {
                MessageBox.Show(Textos.MensagemCnpjInvalido, Textos.TituloAviso());
            }
        }

        private void txtCnpj_Leave(object sender, EventArgs e)
        {
            if(txtCnpj.Text.Length == 14 && ulong.TryParse(txtCnpj.Text, out ulong numero))
            {
                txtCnpj.Text = numero.ToString(Textos.FormatoCnpj);
            }
        }

        private void txtCnpj_TextChanged(object sender, EventArgs e)
        {
            if (txtCnpj.Text.Length == 14 && ulong.TryParse(txtCnpj.Text, out ulong numero))
            {
                txtCnpj.Text = numero.ToString(Textos.FormatoCnpj);
            }    
        }

        

        private void tool_salvar_Click(object sender, EventArgs e)
        {
            string resultado = via_consulta.EncryptString(Textos.TextoTeste);
            if (resultado == Textos.TextoTeste)
            {
                string Cnpj = txtCnpj.Text.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio());

                if (Cnpj.Length == 14)
                {
                    if (!ConsultarJaCadastrado(Cnpj))
                    {
                        InserirCliente();
                    }
                    else
                    {
                        AtualizarCliente();
                    }

                }
                else
                {
                    MessageBox.Show(Textos.MensagemCnpjInvalido, Textos.TituloAviso());
                }
            }
        }

        public void ImportarLista(string codigo, string cnpj, string ie)
        {
            cnpj = cnpj.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio());

            if (cnpj.Length == 14)
            {
                try
                {
                    System.Net.WebClient client = new System.Net.WebClient();
                    client.Encoding = System.Text.Encoding.UTF8;

                    var json = client.DownloadString(Textos.UrlConsultaCnpj + cnpj);
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<W_classes.minhareceita.Empresa>(json);


                    DateTime dataInicioAtividade = DateTime.Parse(response.DataInicioAtividade.ToString());
                    string data_de_abertura = dataInicioAtividade.ToString(Textos.FormatoData());

                    string data_situacao_cadastral = Textos.Vazio();

                    if (response.DataSituacaoCadastral != Textos.DataSituacaoInvalida && response.DataSituacaoCadastral != Textos.Vazio())
                    {
                        try
                        {
                            DateTime dataSituacaoCadastral = DateTime.Parse(response.DataSituacaoCadastral);
                            data_situacao_cadastral = dataSituacaoCadastral.ToString(Textos.FormatoData());
                        }
                        catch (Exception)
                        {

                        }
                    }
                    string atividades_secu = Textos.Vazio();

                    foreach (var item in response.CnaesSecundarios)
                    {
                        string resu = item.Codigo.ToString();
                        string des = item.Descricao.ToString();

                        atividades_secu = atividades_secu + resu + Textos.SeparadorAtividade + des + Textos.SeparadorAtividade + System.Environment.NewLine;

                        if (atividades_secu.Contains(Textos.MarcadorAtividadeVazia))
                        {
                            atividades_secu = Textos.Vazio();
                        }
                    }

                    if (!ConsultarJaCadastrado(cnpj))
                    {
                        via_consulta.InserirEmpresa(codigo, cnpj, response.RazaoSocial, response.Cep, response.Uf, response.Logradouro,
                            response.Complemento, response.Numero, response.Bairro, response.Municipio, data_de_abertura, 
                            response.CnaeFiscal.ToString() + Textos.SeparadorDescricao + response.CnaeFiscalDescricao, Textos.Vazio(), 
                            response.DescricaoSituacaoCadastral.ToString(), 
                            data_situacao_cadastral, response.Email, response.DddTelefone1 + Textos.SeparadorTelefone + response.DddTelefone2, 
                            Textos.Vazio(), response.NaturezaJuridica, ie, atividades_secu, response.OpcaoPeloSimples, cbxApuracao.Text, cbxSeguimento.Text);
                    }
                    else
                    {
                        via_consulta.AtualizarEmpresa(codigo, cnpj, response.RazaoSocial, response.Cep, response.Uf, response.Logradouro,
                            response.Complemento, response.Numero, response.Bairro, response.Municipio, data_de_abertura, 
                            response.CnaeFiscal.ToString() + Textos.SeparadorDescricao + response.CnaeFiscalDescricao, 
                            response.DescricaoSituacaoCadastral.ToString(), data_situacao_cadastral, 
                            response.Email, response.DddTelefone1 + Textos.SeparadorTelefone + response.DddTelefone2, Textos.Vazio(), response.NaturezaJuridica, ie, 
                            atividades_secu, response.OpcaoPeloSimples, cbxApuracao.Text, cbxSeguimento.Text);
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(Textos.MensagemErroImportacao + cnpj, Textos.TituloAviso());
                    string mensagem = Textos.MensagemErroPrefixo + ex.Message + Textos.MensagemErroPilha + ex.StackTrace;
                    MessageBox.Show(mensagem, Textos.TituloErro(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void InserirCliente()
        {
            string cpfcnpj = txtCnpj.Text.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio());

            try
            {
                string atividades_secu = Textos.Vazio();
                
                foreach (DataGridViewRow item in dataGridView1.Rows)
                {

                    string codigo_secuci = item.Cells[Textos.ColunaGridCodigo].Value.ToString();
                    string descrica_secuci = item.Cells[Textos.ColunaGridDescricao].Value.ToString();

                    atividades_secu = atividades_secu + codigo_secuci + Textos.SeparadorAtividade + descrica_secuci + Textos.SeparadorAtividade + System.Environment.NewLine;

                    if (atividades_secu.Contains(Textos.MarcadorAtividadeVazia))
                    {
                        atividades_secu = Textos.Vazio();
                    }
                }

                string tributacao = Textos.OpcaoSimplesNao;

                if(cbxTributacao.Text == Textos.TributacaoSimplesInsercao)
                {
                    tributacao = Textos.OpcaoSimplesSim;
                }
                
                if (cpfcnpj.Length == 14)
                {
                    via_consulta.InserirEmpresa(txtCodigoDeCliente.Text, cpfcnpj, txt_nome_empresarial.Text, txt_cep.Text, txt_uf.Text, txt_logradouro.Text,
                    txt_complemento.Text, txt_numero.Text, txt_bairro.Text, txt_municipio.Text, txt_data_de_abertura.Text,
                    txt_codigo_principal_situacao.Text, Textos.Vazio(), txt_situacao_cadastral.Text, txt_cadastral.Text,
                    txt_endereco.Text, txt_telefone.Text, Textos.Vazio(), txt_natureza_juridica.Text, txt_inscricao_estadual.Text,
                    atividades_secu, 
                    tributacao, cbxApuracao.Text, cbxSeguimento.Text);
                    MessageBox.Show(Textos.MensagemCadastrado, Textos.TituloAviso());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString() ?? Textos.Vazio());
            }
        }

        public void AtualizarCliente()
        {
            try
            {
                string cpfcnpj = txtCnpj.Text.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio());
                
                string atividades_secu = Textos.Vazio();

                foreach (DataGridViewRow item in dataGridView1.Rows)
                {

                    string codigo_secuci = item.Cells[Textos.ColunaGridCodigo].Value.ToString();
                    string descrica_secuci = item.Cells[Textos.ColunaGridDescricao].Value.ToString();

                    atividades_secu = atividades_secu + codigo_secuci + Textos.SeparadorAtividade + descrica_secuci + Textos.SeparadorAtividade + System.Environment.NewLine;

                    if (atividades_secu.Contains(Textos.MarcadorAtividadeVazia))
                    {
                        atividades_secu = Textos.Vazio();
                    }
                }

                string tributacao = Textos.OpcaoSimplesNao;

                if (cbxTributacao.Text == Textos.TributacaoSimples)
                {
                    tributacao = Textos.OpcaoSimplesSim;
                }


                via_consulta.AtualizarEmpresa(txtCodigoDeCliente.Text, cpfcnpj, txt_nome_empresarial.Text, txt_cep.Text, txt_uf.Text, txt_logradouro.Text,
                    txt_complemento.Text, txt_numero.Text, txt_bairro.Text, txt_municipio.Text, txt_data_de_abertura.Text,
                    txt_codigo_principal_situacao.Text, txt_situacao_cadastral.Text, txt_cadastral.Text,
                    txt_endereco.Text, txt_telefone.Text, Textos.Vazio(), txt_natureza_juridica.Text, txt_inscricao_estadual.Text,
                    atividades_secu, 
                    tributacao, cbxApuracao.Text, cbxSeguimento.Text);
                MessageBox.Show(Textos.MensagemAtualizado, Textos.TituloAviso());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString() ?? Textos.Vazio());
            }
        }
        public bool ConsultarJaCadastrado(string cnpj)
        {
            var retorno = false;

            via_consulta.SelecionarTodasEmpresas();
            foreach (var item in via_consulta.listaEmpresas)
            {
                if (item.Cnpj == cnpj.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio()))
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }

        public void ConsultaCadastro(string cnpj, string codigo)
        {


                via_consulta.SelecionarTodasEmpresas();
            
            foreach (var item in via_consulta.listaEmpresas)
            {

                if (item.Cnpj == cnpj || item.id_sistema_interno.ToString() == codigo)
                {
                    try
                    {
                        //Instancia 1
                        DateTime dataInicioAtividade = DateTime.Parse(item.DataInicioAtividade.ToString());
                        string data_de_abertura = dataInicioAtividade.ToString(Textos.FormatoData());

                        //Instancia 2
                        string data_situacao_cadastral = Textos.Vazio();
                        if(item.DataSituacaoCadastral.ToString() != Textos.Vazio())
                        {
                            DateTime dataSituacaoCadastral = DateTime.Parse(item.DataSituacaoCadastral.ToString());
                            data_situacao_cadastral = dataSituacaoCadastral.ToString(Textos.FormatoData());
                        }

                        txtCnpj.Text = via_consulta.EncryptString(item.Cnpj.ToString());
                        txtCodigoEmpresa.Text = item.id_sistema_interno.ToString();
                        txtCodigoDeCliente.Text = item.id_sistema_interno.ToString();
                        txt_nome_empresarial.Text = via_consulta.EncryptString(item.RazaoSocial);
                        txtRazaoSocial.Text = via_consulta.EncryptString(item.RazaoSocial);
                        txt_cep.Text = via_consulta.EncryptString(item.Cep);
                        txt_uf.Text = item.Uf;
                        txt_logradouro.Text = via_consulta.EncryptString(item.Logradouro);
                        txt_complemento.Text = via_consulta.EncryptString(item.Complemento);
                        txt_numero.Text = via_consulta.EncryptString(item.Numero);
                        txt_bairro.Text = via_consulta.EncryptString(item.Bairro);
                        txt_municipio.Text = item.Municipio;
                        txt_data_de_abertura.Text = via_consulta.EncryptString(data_de_abertura);
                        txt_codigo_principal_situacao.Text = item.CnaeFiscal.ToString();
                        txt_situacao_cadastral.Text = item.DescricaoSituacaoCadastral.ToString();
                        txt_cadastral.Text = data_situacao_cadastral;
                        txt_endereco.Text = via_consulta.EncryptString(item.Email);
                        txt_telefone.Text = via_consulta.EncryptString(item.DddTelefone1 + Textos.SeparadorTelefone + item.DddTelefone2);
                        txt_natureza_juridica.Text = item.NaturezaJuridica;
                        txt_inscricao_estadual.Text = via_consulta.EncryptString(item.InscricaoEstadual);
                        cbxApuracao.Text = via_consulta.EncryptString(item.regime_apuracao);
                        cbxSeguimento.Text = via_consulta.EncryptString(item.seguimento);
                        cbxTributacao.Text = Textos.TributacaoOutros;
                        if (item.OpcaoPeloSimples == Textos.OpcaoSimplesSim)
                        {
                            cbxTributacao.Text = Textos.TributacaoSimples;
                        }

                        dataGridView1.DataSource = null;

                        foreach (var item2 in item.CnaesSecundarios)
                            {
                                if(item2.Codigo == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    dataGridView1.DataSource = item.CnaesSecundarios;
                                    break;
                                }
                            }

                        
                        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                        break;

                    }
                    catch (Exception ex)
                    {
                        

                        string mensagem = Textos.MensagemErroPrefixo + ex.Message + Textos.MensagemErroPilha + ex.StackTrace;
                        MessageBox.Show(mensagem, Textos.TituloErro(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                }
            }
        }

        private void tool_consulta_Click_1(object sender, EventArgs e)
        {
            limparCampos();
            ConsultaCadastro(Textos.Vazio(), txtCodigoEmpresa.Text);
        }

        private void importarClietesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cadastro.FrmImportar_clientes visual = new Cadastro.FrmImportar_clientes
            {
                MdiParent = this.MdiParent
            };
            visual.Show();
        }

        private void tool_excluir_Click(object sender, EventArgs e)
        {
            ExcluirEmpresa(txtCnpj.Text.Replace(Textos.SeparadorCnpj1, Textos.Vazio()).Replace(Textos.SeparadorCnpj2, Textos.Vazio()).Replace(Textos.SeparadorCnpj3, Textos.Vazio()));
        }
        public void ExcluirEmpresa(string cnpj)
        {
            if (MessageBox.Show(Textos.MensagemConfirmarExclusao + txtRazaoSocial.Text + Textos.MensagemConfirmarExclusaoFim, Textos.TituloExclusao, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                via_consulta.DeletarEmpresa(cnpj);
                limparCampos();
                MessageBox.Show(Textos.MensagemExcluido, Textos.TituloExclusao);
            }
        }

        public void limparCampos()
        {
            txt_nome_empresarial.Text = Textos.Vazio();
            txt_cep.Text = Textos.Vazio();
            txt_uf.Text = Textos.Vazio();
            txt_logradouro.Text = Textos.Vazio();
            txt_complemento.Text = Textos.Vazio();
            txt_numero.Text = Textos.Vazio();
            txt_bairro.Text = Textos.Vazio();
            txt_municipio.Text = Textos.Vazio();
            txt_data_de_abertura.Text = Textos.Vazio();
            txt_codigo_principal_situacao.Text =Textos.Vazio();
            txt_situacao_cadastral.Text = Textos.Vazio();
            txt_cadastral.Text = Textos.Vazio();
            txt_endereco.Text = Textos.Vazio();
            txt_telefone.Text = Textos.Vazio();
            txt_natureza_juridica.Text = Textos.Vazio();
            dataGridView1.DataSource = null;
            txtRazaoSocial.Text = Textos.Vazio();
            txtCnpj.Text = Textos.Vazio();
            txtCodigoDeCliente.Text = Textos.Vazio();
            cbxTributacao.Text = Textos.Vazio();


        }

        private void tool_exportar_Click(object sender, EventArgs e)
        {
            ExportarClientes();
            MessageBox.Show(Textos.MensagemExportado, Textos.TituloAviso());
        }

        public void ExportarClientes()
        {
            //Variaveis da planilha
            string nome_caminho = local + Textos.NomeArquivoExportacao + DateTime.Now.ToString(Textos.FormatoDataArquivo) + Textos.ExtensaoExcel;

            via_consulta.SelecionarTodasEmpresas();

            if(via_consulta.listaEmpresas.Count > 0)
            { 

                string padrao = Textos.PadraoRegex;
                Regex rg = new Regex(padrao);

                string nomeArquivo = nome_caminho.Replace(Textos.ExtensaoExcel, Textos.Vazio()).Replace(Textos.CaractereInvalidoArquivo, Textos.Vazio()) + Textos.ExtensaoExcel;

                int linha = 0;

                //----------- EXCEL HEADER -----------//
                using (ExcelPackage p = new ExcelPackage())
                {
                    /* ---------------  PLANILHA 1   --------------------------*/
                    ExcelWorksheet ws = p.Workbook.Worksheets.Add(Textos.NomePlanilha);
                    ws.View.FreezePanes(2, 1);
                    ws.Cells[Textos.IntervaloFiltro].AutoFilter = true;
                    //Cabeçalho da planilha
                    int cont = 0;
                    string conteudo = Textos.Vazio(); //Ira conter o que vai conter dentro das colunas das planilhas do cabeçalho da planilha!
                    //Ira contem a largura das colunas
                    int largura = 0;

                    for (char coluna = 'A'; coluna <= 'Z'; coluna++)
                    {
                        for (int repetir = 0, xl = matrizPlanilha.GetLength(0); repetir < xl; repetir++)
                        {
                            if (cont == repetir)
                            {
                                conteudo = matrizPlanilha[repetir, 0];
                                largura = Convert.ToInt32(matrizPlanilha[repetir, 1]);
                            }
                        }

                        //Escreve o conteudo na linha 1 da coluna... , Adciona em negrito! Modifica a largura das colunas!
                        ws.Cells[coluna + Textos.LinhaCabecalho].Value = conteudo;
                        ws.Cells[coluna + Textos.LinhaCabecalho].Style.Font.Bold = true;
                        ws.Column(cont + 1).Width = largura;
                        cont += 1;
                        conteudo = Textos.Vazio();
                        largura = 5;

                    }

                    linha = 2; //Setando para as informações começar na linha 2!
                    via_consulta.listaEmpresas = via_consulta.listaEmpresas.OrderBy(x => x.id_sistema_interno).ToList();

                    foreach (Empresa item in via_consulta.listaEmpresas)
                    {
                        try
                        {
                            // A list holding only the code-zero placeholder (no secondary
                            // activity) is exported like an empty list: one row, column U empty.
                            if (item.CnaesSecundarios.Any(c => c.Codigo != 0))
                            {
                                foreach (CnaesSecundarios item2 in item.CnaesSecundarios)
                                {
                                    if (item2.Codigo == 0)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        char coluna = 'A';

                                        if (coluna == 'A')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.id_sistema_interno;
                                            coluna++;
                                        }

                                        if (coluna == 'B')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Cnpj;
                                            coluna++;
                                        }

                                        if (coluna == 'C')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.RazaoSocial;
                                            coluna++;
                                        }

                                        if (coluna == 'D')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Cep;
                                            coluna++;
                                        }

                                        if (coluna == 'E')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Uf;
                                            coluna++;
                                        }

                                        if (coluna == 'F')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Logradouro;
                                            coluna++;
                                        }

                                        if (coluna == 'G')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Complemento;
                                            coluna++;
                                        }

                                        if (coluna == 'H')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Numero;
                                            coluna++;
                                        }

                                        if (coluna == 'I')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Bairro;
                                            coluna++;
                                        }

                                        if (coluna == 'J')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Municipio;
                                            coluna++;
                                        }

                                        if (coluna == 'K')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DataInicioAtividade;
                                            coluna++;
                                        }

                                        if (coluna == 'L')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.CnaeFiscal;
                                            coluna++;
                                        }

                                        if (coluna == 'M')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.CnaeFiscalDescricao;
                                            coluna++;
                                        }

                                        if (coluna == 'N')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DescricaoSituacaoCadastral;
                                            coluna++;
                                        }

                                        if (coluna == 'O')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DataSituacaoCadastral;
                                            coluna++;
                                        }

                                        if (coluna == 'P')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Email;
                                            coluna++;
                                        }

                                        if (coluna == 'Q')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DddTelefone1;
                                            coluna++;
                                        }

                                        if (coluna == 'R')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DddTelefone2;
                                            coluna++;
                                        }

                                        if (coluna == 'S')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.NaturezaJuridica;
                                            coluna++;
                                        }

                                        if (coluna == 'T')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item.InscricaoEstadual;
                                            coluna++;
                                        }

                                        if (coluna == 'U')
                                        {
                                            ws.Cells[coluna.ToString() + linha.ToString()].Value = item2.Codigo.ToString() + Textos.SeparadorDescricao + item2.Descricao;
                                            coluna++;
                                        }

                                        if (coluna == 'V')
                                        {
                                            if (item.OpcaoPeloSimples == Textos.OpcaoSimplesSim)
                                            {
                                                ws.Cells[coluna.ToString() + linha.ToString()].Value = Textos.TextoSimples;
                                            }
                                            else
                                            {
                                                ws.Cells[coluna.ToString() + linha.ToString()].Value = Textos.TextoNaoSimples;
                                            }
                                            coluna++;
                                        }

                                        linha += 1;
                                    }
                                }
                            }
                            else
                            {
                                char coluna = 'A';

                                if (coluna == 'A')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.id_sistema_interno;
                                    coluna++;
                                }

                                if (coluna == 'B')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Cnpj;
                                    coluna++;
                                }

                                if (coluna == 'C')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.RazaoSocial;
                                    coluna++;
                                }

                                if (coluna == 'D')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Cep;
                                    coluna++;
                                }

                                if (coluna == 'E')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Uf;
                                    coluna++;
                                }

                                if (coluna == 'F')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Logradouro;
                                    coluna++;
                                }

                                if (coluna == 'G')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Complemento;
                                    coluna++;
                                }

                                if (coluna == 'H')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Numero;
                                    coluna++;
                                }

                                if (coluna == 'I')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Bairro;
                                    coluna++;
                                }

                                if (coluna == 'J')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Municipio;
                                    coluna++;
                                }

                                if (coluna == 'K')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DataInicioAtividade;
                                    coluna++;
                                }

                                if (coluna == 'L')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.CnaeFiscal;
                                    coluna++;
                                }

                                if (coluna == 'M')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.CnaeFiscalDescricao;
                                    coluna++;
                                }

                                if (coluna == 'N')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DescricaoSituacaoCadastral;
                                    coluna++;
                                }

                                if (coluna == 'O')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DataSituacaoCadastral;
                                    coluna++;
                                }

                                if (coluna == 'P')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.Email;
                                    coluna++;
                                }

                                if (coluna == 'Q')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DddTelefone1;
                                    coluna++;
                                }

                                if (coluna == 'R')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.DddTelefone2;
                                    coluna++;
                                }

                                if (coluna == 'S')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.NaturezaJuridica;
                                    coluna++;
                                }

                                if (coluna == 'T')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = item.InscricaoEstadual;
                                    coluna++;
                                }

                                if (coluna == 'U')
                                {
                                    ws.Cells[coluna.ToString() + linha.ToString()].Value = Textos.Vazio();
                                    coluna++;
                                }

                                if (coluna == 'V')
                                {
                                    if (item.OpcaoPeloSimples == Textos.OpcaoSimplesSim)
                                    {
                                        ws.Cells[coluna.ToString() + linha.ToString()].Value = Textos.TextoSimples;
                                    }
                                    else
                                    {
                                        ws.Cells[coluna.ToString() + linha.ToString()].Value = Textos.TextoNaoSimples;
                                    }
                                    coluna++;
                                }
                                linha += 1;
                            }
                        }
                        catch (Exception ex)
                        {

                            string mensagem = Textos.MensagemErroPrefixo  + ex.Message + Textos.MensagemErroPilha + ex.StackTrace;
                            MessageBox.Show(mensagem, Textos.TituloErro(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    //Salvando a planilha!
                    p.SaveAs(new System.IO.FileInfo(nomeArquivo));
                }

            
            }


        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCadastro_de_empresas));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp_cadastral = new System.Windows.Forms.TabPage();
            this.cbxTributacao = new System.Windows.Forms.ComboBox();
            this.lblTributacao = new System.Windows.Forms.Label();
            this.txtCodigoDeCliente = new System.Windows.Forms.TextBox();
            this.lblCodigoDeCliente = new System.Windows.Forms.Label();
            this.txt_inscricao_estadual = new System.Windows.Forms.TextBox();
            this.lblInscricaoEstadual = new System.Windows.Forms.Label();
            this.txt_natureza_juridica = new System.Windows.Forms.TextBox();
            this.lblNaturezaJuridica = new System.Windows.Forms.Label();
            this.txt_data_de_abertura = new System.Windows.Forms.TextBox();
            this.lblDataDeAbertura = new System.Windows.Forms.Label();
            this.txt_cadastral = new System.Windows.Forms.TextBox();
            this.lblCadastral = new System.Windows.Forms.Label();
            this.txt_situacao_cadastral = new System.Windows.Forms.TextBox();
            this.lblSituacaoCadastral = new System.Windows.Forms.Label();
            this.txt_telefone = new System.Windows.Forms.TextBox();
            this.lblTelefone = new System.Windows.Forms.Label();
            this.txt_endereco = new System.Windows.Forms.TextBox();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.txt_uf = new System.Windows.Forms.TextBox();
            this.lblUf = new System.Windows.Forms.Label();
            this.txt_municipio = new System.Windows.Forms.TextBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.txt_bairro = new System.Windows.Forms.TextBox();
            this.lblBairro = new System.Windows.Forms.Label();
            this.txt_cep = new System.Windows.Forms.TextBox();
            this.lblCep = new System.Windows.Forms.Label();
            this.txt_complemento = new System.Windows.Forms.TextBox();
            this.lblComplemento = new System.Windows.Forms.Label();
            this.txt_numero = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txt_logradouro = new System.Windows.Forms.TextBox();
            this.lblLogradouro = new System.Windows.Forms.Label();
            this.lblAtividadesSecundarias = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txt_codigo_principal_situacao = new System.Windows.Forms.TextBox();
            this.lblAtividadePrincipal = new System.Windows.Forms.Label();
            this.btn_consultar = new System.Windows.Forms.Button();
            this.txt_nome_empresarial = new System.Windows.Forms.TextBox();
            this.lblNomeEmpresarial = new System.Windows.Forms.Label();
            this.lblAuxiliar = new System.Windows.Forms.Label();
            this.txtCnpj = new System.Windows.Forms.TextBox();
            this.lblCnpj = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool_salvar = new System.Windows.Forms.ToolStripButton();
            this.tool_consulta = new System.Windows.Forms.ToolStripButton();
            this.tool_excluir = new System.Windows.Forms.ToolStripButton();
            this.tool_importar = new System.Windows.Forms.ToolStripButton();
            this.tool_exportar = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lblCodigoEmpresa = new System.Windows.Forms.Label();
            this.txtCodigoEmpresa = new System.Windows.Forms.TextBox();
            this.cbxSeguimento = new System.Windows.Forms.ComboBox();
            this.lblSeguimento = new System.Windows.Forms.Label();
            this.lblApuracao = new System.Windows.Forms.Label();
            this.cbxApuracao = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tp_cadastral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp_cadastral);
            this.tabControl1.Location = new System.Drawing.Point(7, 74);
            this.tabControl1.Name = Textos.NomeTabControl1;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(687, 652);
            this.tabControl1.TabIndex = 1;
            // 
            // tp_cadastral
            // 
            this.tp_cadastral.Controls.Add(this.lblApuracao);
            this.tp_cadastral.Controls.Add(this.cbxApuracao);
            this.tp_cadastral.Controls.Add(this.lblSeguimento);
            this.tp_cadastral.Controls.Add(this.cbxSeguimento);
            this.tp_cadastral.Controls.Add(this.cbxTributacao);
            this.tp_cadastral.Controls.Add(this.lblTributacao);
            this.tp_cadastral.Controls.Add(this.txtCodigoDeCliente);
            this.tp_cadastral.Controls.Add(this.lblCodigoDeCliente);
            this.tp_cadastral.Controls.Add(this.txt_inscricao_estadual);
            this.tp_cadastral.Controls.Add(this.lblInscricaoEstadual);
            this.tp_cadastral.Controls.Add(this.txt_natureza_juridica);
            this.tp_cadastral.Controls.Add(this.lblNaturezaJuridica);
            this.tp_cadastral.Controls.Add(this.txt_data_de_abertura);
            this.tp_cadastral.Controls.Add(this.lblDataDeAbertura);
            this.tp_cadastral.Controls.Add(this.txt_cadastral);
            this.tp_cadastral.Controls.Add(this.lblCadastral);
            this.tp_cadastral.Controls.Add(this.txt_situacao_cadastral);
            this.tp_cadastral.Controls.Add(this.lblSituacaoCadastral);
            this.tp_cadastral.Controls.Add(this.txt_telefone);
            this.tp_cadastral.Controls.Add(this.lblTelefone);
            this.tp_cadastral.Controls.Add(this.txt_endereco);
            this.tp_cadastral.Controls.Add(this.lblEndereco);
            this.tp_cadastral.Controls.Add(this.txt_uf);
            this.tp_cadastral.Controls.Add(this.lblUf);
            this.tp_cadastral.Controls.Add(this.txt_municipio);
            this.tp_cadastral.Controls.Add(this.lblMunicipio);
            this.tp_cadastral.Controls.Add(this.txt_bairro);
            this.tp_cadastral.Controls.Add(this.lblBairro);
            this.tp_cadastral.Controls.Add(this.txt_cep);
            this.tp_cadastral.Controls.Add(this.lblCep);
            this.tp_cadastral.Controls.Add(this.txt_complemento);
            this.tp_cadastral.Controls.Add(this.lblComplemento);
            this.tp_cadastral.Controls.Add(this.txt_numero);
            this.tp_cadastral.Controls.Add(this.lblNumero);
            this.tp_cadastral.Controls.Add(this.txt_logradouro);
            this.tp_cadastral.Controls.Add(this.lblLogradouro);
            this.tp_cadastral.Controls.Add(this.lblAtividadesSecundarias);
            this.tp_cadastral.Controls.Add(this.dataGridView1);
            this.tp_cadastral.Controls.Add(this.txt_codigo_principal_situacao);
            this.tp_cadastral.Controls.Add(this.lblAtividadePrincipal);
            this.tp_cadastral.Controls.Add(this.btn_consultar);
            this.tp_cadastral.Controls.Add(this.txt_nome_empresarial);
            this.tp_cadastral.Controls.Add(this.lblNomeEmpresarial);
            this.tp_cadastral.Controls.Add(this.lblAuxiliar);
            this.tp_cadastral.Controls.Add(this.txtCnpj);
            this.tp_cadastral.Controls.Add(this.lblCnpj);
            this.tp_cadastral.Location = new System.Drawing.Point(4, 22);
            this.tp_cadastral.Name = Textos.NomeAbaCadastral;
            this.tp_cadastral.Padding = new System.Windows.Forms.Padding(3);
            this.tp_cadastral.Size = new System.Drawing.Size(679, 626);
            this.tp_cadastral.TabIndex = 0;
            this.tp_cadastral.Text = Textos.TextoAbaCadastral;
            this.tp_cadastral.UseVisualStyleBackColor = true;
            // 
            // cbxTributacao
            // 
            this.cbxTributacao.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxTributacao.FormattingEnabled = true;
            this.cbxTributacao.Items.AddRange(new object[] {
            Textos.Vazio(),
            Textos.TributacaoSimples,
            Textos.TributacaoOutros});
            this.cbxTributacao.Location = new System.Drawing.Point(437, 554);
            this.cbxTributacao.Name = Textos.NomeCbxTributacao;
            this.cbxTributacao.Size = new System.Drawing.Size(121, 21);
            this.cbxTributacao.TabIndex = 133;
            // 
            // lblTributacao
            // 
            this.lblTributacao.AutoSize = true;
            this.lblTributacao.Location = new System.Drawing.Point(435, 538);
            this.lblTributacao.Name = Textos.NomeLblTributacao;
            this.lblTributacao.Size = new System.Drawing.Size(195, 13);
            this.lblTributacao.TabIndex = 132;
            this.lblTributacao.Text = Textos.TextoLblTributacao;
            // 
            // txtCodigoDeCliente
            // 
            this.txtCodigoDeCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoDeCliente.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoDeCliente.Location = new System.Drawing.Point(343, 28);
            this.txtCodigoDeCliente.Name = Textos.NomeTxtCodigoDeCliente;
            this.txtCodigoDeCliente.Size = new System.Drawing.Size(127, 20);
            this.txtCodigoDeCliente.TabIndex = 128;
            // 
            // lblCodigoDeCliente
            // 
            this.lblCodigoDeCliente.AutoSize = true;
            this.lblCodigoDeCliente.Location = new System.Drawing.Point(340, 12);
            this.lblCodigoDeCliente.Name = Textos.NomeLblCodigoDeCliente;
            this.lblCodigoDeCliente.Size = new System.Drawing.Size(122, 13);
            this.lblCodigoDeCliente.TabIndex = 129;
            this.lblCodigoDeCliente.Text = Textos.TextoLblCodigoDeCliente;
            // 
            // txt_inscricao_estadual
            // 
            this.txt_inscricao_estadual.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_inscricao_estadual.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_inscricao_estadual.Location = new System.Drawing.Point(438, 504);
            this.txt_inscricao_estadual.Name = Textos.NomeTxtInscricaoEstadual;
            this.txt_inscricao_estadual.Size = new System.Drawing.Size(196, 20);
            this.txt_inscricao_estadual.TabIndex = 126;
            // 
            // lblInscricaoEstadual
            // 
            this.lblInscricaoEstadual.AutoSize = true;
            this.lblInscricaoEstadual.Location = new System.Drawing.Point(435, 488);
            this.lblInscricaoEstadual.Name = Textos.NomeLblInscricaoEstadual;
            this.lblInscricaoEstadual.Size = new System.Drawing.Size(125, 13);
            this.lblInscricaoEstadual.TabIndex = 127;
            this.lblInscricaoEstadual.Text = Textos.ColunaInscricaoEstadual;
            // 
            // txt_natureza_juridica
            // 
            this.txt_natureza_juridica.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_natureza_juridica.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_natureza_juridica.Location = new System.Drawing.Point(10, 363);
            this.txt_natureza_juridica.Name = Textos.NomeTxtNaturezaJuridica;
            this.txt_natureza_juridica.Size = new System.Drawing.Size(652, 20);
            this.txt_natureza_juridica.TabIndex = 124;
            // 
            // lblNaturezaJuridica
            // 
            this.lblNaturezaJuridica.AutoSize = true;
            this.lblNaturezaJuridica.Location = new System.Drawing.Point(7, 347);
            this.lblNaturezaJuridica.Name = Textos.NomeLblNaturezaJuridica;
            this.lblNaturezaJuridica.Size = new System.Drawing.Size(256, 13);
            this.lblNaturezaJuridica.TabIndex = 125;
            this.lblNaturezaJuridica.Text = Textos.TextoLblNaturezaJuridica;
            // 
            // txt_data_de_abertura
            // 
            this.txt_data_de_abertura.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_data_de_abertura.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_data_de_abertura.Location = new System.Drawing.Point(531, 28);
            this.txt_data_de_abertura.Name = Textos.NomeTxtDataDeAbertura;
            this.txt_data_de_abertura.Size = new System.Drawing.Size(127, 20);
            this.txt_data_de_abertura.TabIndex = 122;
            // 
            // lblDataDeAbertura
            // 
            this.lblDataDeAbertura.AutoSize = true;
            this.lblDataDeAbertura.Location = new System.Drawing.Point(528, 12);
            this.lblDataDeAbertura.Name = Textos.NomeLblDataDeAbertura;
            this.lblDataDeAbertura.Size = new System.Drawing.Size(116, 13);
            this.lblDataDeAbertura.TabIndex = 123;
            this.lblDataDeAbertura.Text = Textos.TextoLblDataDeAbertura;
            // 
            // txt_cadastral
            // 
            this.txt_cadastral.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_cadastral.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_cadastral.Location = new System.Drawing.Point(226, 554);
            this.txt_cadastral.Name = Textos.NomeTxtCadastral;
            this.txt_cadastral.Size = new System.Drawing.Size(196, 20);
            this.txt_cadastral.TabIndex = 120;
            // 
            // lblCadastral
            // 
            this.lblCadastral.AutoSize = true;
            this.lblCadastral.Location = new System.Drawing.Point(223, 538);
            this.lblCadastral.Name = Textos.NomeLblCadastral;
            this.lblCadastral.Size = new System.Drawing.Size(178, 13);
            this.lblCadastral.TabIndex = 121;
            this.lblCadastral.Text = Textos.TextoLblCadastral;
            // 
            // txt_situacao_cadastral
            // 
            this.txt_situacao_cadastral.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_situacao_cadastral.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_situacao_cadastral.Location = new System.Drawing.Point(10, 554);
            this.txt_situacao_cadastral.Name = Textos.NomeTxtSituacaoCadastral;
            this.txt_situacao_cadastral.Size = new System.Drawing.Size(196, 20);
            this.txt_situacao_cadastral.TabIndex = 118;
            // 
            // lblSituacaoCadastral
            // 
            this.lblSituacaoCadastral.AutoSize = true;
            this.lblSituacaoCadastral.Location = new System.Drawing.Point(7, 538);
            this.lblSituacaoCadastral.Name = Textos.NomeLblSituacaoCadastral;
            this.lblSituacaoCadastral.Size = new System.Drawing.Size(128, 13);
            this.lblSituacaoCadastral.TabIndex = 119;
            this.lblSituacaoCadastral.Text = Textos.TextoLblSituacaoCadastral;
            // 
            // txt_telefone
            // 
            this.txt_telefone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_telefone.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_telefone.Location = new System.Drawing.Point(226, 504);
            this.txt_telefone.Name = Textos.NomeTxtTelefone;
            this.txt_telefone.Size = new System.Drawing.Size(196, 20);
            this.txt_telefone.TabIndex = 116;
            // 
            // lblTelefone
            // 
            this.lblTelefone.AutoSize = true;
            this.lblTelefone.Location = new System.Drawing.Point(223, 488);
            this.lblTelefone.Name = Textos.NomeLblTelefone;
            this.lblTelefone.Size = new System.Drawing.Size(63, 13);
            this.lblTelefone.TabIndex = 117;
            this.lblTelefone.Text = Textos.TextoLblTelefone;
            // 
            // txt_endereco
            // 
            this.txt_endereco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_endereco.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_endereco.Location = new System.Drawing.Point(10, 504);
            this.txt_endereco.Name = Textos.NomeTxtEndereco;
            this.txt_endereco.Size = new System.Drawing.Size(196, 20);
            this.txt_endereco.TabIndex = 114;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(10, 488);
            this.lblEndereco.Name = Textos.NomeLblEndereco;
            this.lblEndereco.Size = new System.Drawing.Size(139, 13);
            this.lblEndereco.TabIndex = 115;
            this.lblEndereco.Text = Textos.TextoLblEndereco;
            // 
            // txt_uf
            // 
            this.txt_uf.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_uf.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_uf.Location = new System.Drawing.Point(620, 456);
            this.txt_uf.Name = Textos.NomeTxtUf;
            this.txt_uf.Size = new System.Drawing.Size(38, 20);
            this.txt_uf.TabIndex = 112;
            // 
            // lblUf
            // 
            this.lblUf.AutoSize = true;
            this.lblUf.Location = new System.Drawing.Point(617, 440);
            this.lblUf.Name = Textos.NomeLblUf;
            this.lblUf.Size = new System.Drawing.Size(21, 13);
            this.lblUf.TabIndex = 113;
            this.lblUf.Text = Textos.ColunaUf;
            // 
            // txt_municipio
            // 
            this.txt_municipio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_municipio.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_municipio.Location = new System.Drawing.Point(438, 456);
            this.txt_municipio.Name = Textos.NomeTxtMunicipio;
            this.txt_municipio.Size = new System.Drawing.Size(176, 20);
            this.txt_municipio.TabIndex = 110;
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.Location = new System.Drawing.Point(435, 440);
            this.lblMunicipio.Name = Textos.NomeLblMunicipio;
            this.lblMunicipio.Size = new System.Drawing.Size(63, 13);
            this.lblMunicipio.TabIndex = 111;
            this.lblMunicipio.Text = Textos.TextoLblMunicipio;
            // 
            // txt_bairro
            // 
            this.txt_bairro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_bairro.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_bairro.Location = new System.Drawing.Point(226, 456);
            this.txt_bairro.Name = Textos.NomeTxtBairro;
            this.txt_bairro.Size = new System.Drawing.Size(196, 20);
            this.txt_bairro.TabIndex = 108;
            // 
            // lblBairro
            // 
            this.lblBairro.AutoSize = true;
            this.lblBairro.Location = new System.Drawing.Point(223, 440);
            this.lblBairro.Name = Textos.NomeLblBairro;
            this.lblBairro.Size = new System.Drawing.Size(104, 13);
            this.lblBairro.TabIndex = 109;
            this.lblBairro.Text = Textos.TextoLblBairro;
            // 
            // txt_cep
            // 
            this.txt_cep.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_cep.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_cep.Location = new System.Drawing.Point(10, 456);
            this.txt_cep.Name = Textos.NomeTxtCep;
            this.txt_cep.Size = new System.Drawing.Size(196, 20);
            this.txt_cep.TabIndex = 106;
            // 
            // lblCep
            // 
            this.lblCep.AutoSize = true;
            this.lblCep.Location = new System.Drawing.Point(7, 440);
            this.lblCep.Name = Textos.NomeLblCep;
            this.lblCep.Size = new System.Drawing.Size(28, 13);
            this.lblCep.TabIndex = 107;
            this.lblCep.Text = Textos.ColunaCep;
            // 
            // txt_complemento
            // 
            this.txt_complemento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_complemento.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_complemento.Location = new System.Drawing.Point(438, 411);
            this.txt_complemento.Name = Textos.NomeTxtComplemento;
            this.txt_complemento.Size = new System.Drawing.Size(220, 20);
            this.txt_complemento.TabIndex = 104;
            // 
            // lblComplemento
            // 
            this.lblComplemento.AutoSize = true;
            this.lblComplemento.Location = new System.Drawing.Point(435, 395);
            this.lblComplemento.Name = Textos.NomeLblComplemento;
            this.lblComplemento.Size = new System.Drawing.Size(90, 13);
            this.lblComplemento.TabIndex = 105;
            this.lblComplemento.Text = Textos.ColunaComplemento;
            // 
            // txt_numero
            // 
            this.txt_numero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_numero.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_numero.Location = new System.Drawing.Point(226, 411);
            this.txt_numero.Name = Textos.NomeTxtNumero;
            this.txt_numero.Size = new System.Drawing.Size(196, 20);
            this.txt_numero.TabIndex = 102;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Location = new System.Drawing.Point(223, 395);
            this.lblNumero.Name = Textos.NomeLblNumero;
            this.lblNumero.Size = new System.Drawing.Size(55, 13);
            this.lblNumero.TabIndex = 103;
            this.lblNumero.Text = Textos.TextoLblNumero;
            // 
            // txt_logradouro
            // 
            this.txt_logradouro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_logradouro.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_logradouro.Location = new System.Drawing.Point(10, 411);
            this.txt_logradouro.Name = Textos.NomeTxtLogradouro;
            this.txt_logradouro.Size = new System.Drawing.Size(196, 20);
            this.txt_logradouro.TabIndex = 100;
            // 
            // lblLogradouro
            // 
            this.lblLogradouro.AutoSize = true;
            this.lblLogradouro.Location = new System.Drawing.Point(10, 395);
            this.lblLogradouro.Name = Textos.NomeLblLogradouro;
            this.lblLogradouro.Size = new System.Drawing.Size(84, 13);
            this.lblLogradouro.TabIndex = 101;
            this.lblLogradouro.Text = Textos.ColunaLogradouro;
            // 
            // lblAtividadesSecundarias
            // 
            this.lblAtividadesSecundarias.AutoSize = true;
            this.lblAtividadesSecundarias.Location = new System.Drawing.Point(10, 162);
            this.lblAtividadesSecundarias.Name = Textos.NomeLblAtividadesSecundarias;
            this.lblAtividadesSecundarias.Size = new System.Drawing.Size(370, 13);
            this.lblAtividadesSecundarias.TabIndex = 99;
            this.lblAtividadesSecundarias.Text = Textos.TextoLblAtividadesSecundarias;
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(13, 185);
            this.dataGridView1.Name = Textos.NomeDataGridView1;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(645, 150);
            this.dataGridView1.TabIndex = 98;
            // 
            // txt_codigo_principal_situacao
            // 
            this.txt_codigo_principal_situacao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_codigo_principal_situacao.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_codigo_principal_situacao.Location = new System.Drawing.Point(13, 124);
            this.txt_codigo_principal_situacao.Multiline = true;
            this.txt_codigo_principal_situacao.Name = Textos.NomeTxtCodigoPrincipalSituacao;
            this.txt_codigo_principal_situacao.Size = new System.Drawing.Size(645, 35);
            this.txt_codigo_principal_situacao.TabIndex = 96;
            // 
            // lblAtividadePrincipal
            // 
            this.lblAtividadePrincipal.AutoSize = true;
            this.lblAtividadePrincipal.Location = new System.Drawing.Point(10, 108);
            this.lblAtividadePrincipal.Name = Textos.NomeLblAtividadePrincipal;
            this.lblAtividadePrincipal.Size = new System.Drawing.Size(328, 13);
            this.lblAtividadePrincipal.TabIndex = 97;
            this.lblAtividadePrincipal.Text = Textos.TextoLblAtividadePrincipal;
            // 
            // btn_consultar
            // 
            this.btn_consultar.Location = new System.Drawing.Point(246, 28);
            this.btn_consultar.Name = Textos.NomeBtnConsultar;
            this.btn_consultar.Size = new System.Drawing.Size(75, 23);
            this.btn_consultar.TabIndex = 95;
            this.btn_consultar.Text = Textos.TextoBtnConsultar;
            this.btn_consultar.UseVisualStyleBackColor = true;
            this.btn_consultar.Click += new System.EventHandler(this.btn_consultar_Click);
            // 
            // txt_nome_empresarial
            // 
            this.txt_nome_empresarial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_nome_empresarial.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_nome_empresarial.Location = new System.Drawing.Point(13, 85);
            this.txt_nome_empresarial.Name = Textos.NomeTxtNomeEmpresarial;
            this.txt_nome_empresarial.Size = new System.Drawing.Size(645, 20);
            this.txt_nome_empresarial.TabIndex = 86;
            // 
            // lblNomeEmpresarial
            // 
            this.lblNomeEmpresarial.AutoSize = true;
            this.lblNomeEmpresarial.Location = new System.Drawing.Point(10, 60);
            this.lblNomeEmpresarial.Name = Textos.NomeLblNomeEmpresarial;
            this.lblNomeEmpresarial.Size = new System.Drawing.Size(118, 13);
            this.lblNomeEmpresarial.TabIndex = 87;
            this.lblNomeEmpresarial.Text = Textos.TextoLblNomeEmpresarial;
            // 
            // lblAuxiliar
            // 
            this.lblAuxiliar.AutoSize = true;
            this.lblAuxiliar.Location = new System.Drawing.Point(596, 299);
            this.lblAuxiliar.Name = Textos.NomeLblAuxiliar;
            this.lblAuxiliar.Size = new System.Drawing.Size(24, 13);
            this.lblAuxiliar.TabIndex = 66;
            this.lblAuxiliar.Text = Textos.TextoLblAuxiliar;
            // 
            // txtCnpj
            // 
            this.txtCnpj.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCnpj.Location = new System.Drawing.Point(10, 28);
            this.txtCnpj.Name = Textos.NomeTxtCnpj;
            this.txtCnpj.Size = new System.Drawing.Size(230, 20);
            this.txtCnpj.TabIndex = 53;
            this.txtCnpj.TextChanged += new System.EventHandler(this.txtCnpj_TextChanged);
            this.txtCnpj.Leave += new System.EventHandler(this.txtCnpj_Leave);
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(10, 8);
            this.lblCnpj.Name = Textos.NomeLblCnpj;
            this.lblCnpj.Size = new System.Drawing.Size(170, 13);
            this.lblCnpj.TabIndex = 50;
            this.lblCnpj.Text = Textos.TextoLblCnpj;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_salvar,
            this.tool_consulta,
            this.tool_excluir,
            this.tool_importar,
            this.tool_exportar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = Textos.NomeToolStrip1;
            this.toolStrip1.Size = new System.Drawing.Size(715, 25);
            this.toolStrip1.TabIndex = 58;
            this.toolStrip1.Text = Textos.NomeToolStrip1;
            // 
            // tool_salvar
            // 
            this.tool_salvar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_salvar.Image = ((System.Drawing.Image)(resources.GetObject(Textos.ImagemToolSalvar)));
            this.tool_salvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_salvar.Name = Textos.NomeToolSalvar;
            this.tool_salvar.Size = new System.Drawing.Size(23, 22);
            this.tool_salvar.Text = Textos.TextoToolSalvar;
            this.tool_salvar.Click += new System.EventHandler(this.tool_salvar_Click);
            // 
            // tool_consulta
            // 
            this.tool_consulta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_consulta.Image = ((System.Drawing.Image)(resources.GetObject(Textos.ImagemToolConsulta)));
            this.tool_consulta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_consulta.Name = Textos.NomeToolConsulta;
            this.tool_consulta.Size = new System.Drawing.Size(23, 22);
            this.tool_consulta.Text = Textos.TextoToolConsulta;
            this.tool_consulta.Click += new System.EventHandler(this.consulta_cad_toolstrip_Click);
            // 
            // tool_excluir
            // 
            this.tool_excluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_excluir.Image = ((System.Drawing.Image)(resources.GetObject(Textos.ImagemToolExcluir)));
            this.tool_excluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_excluir.Name = Textos.NomeToolExcluir;
            this.tool_excluir.Size = new System.Drawing.Size(23, 22);
            this.tool_excluir.Text = Textos.TextoToolExcluir;
            this.tool_excluir.Click += new System.EventHandler(this.tool_excluir_Click);
            // 
            // tool_importar
            // 
            this.tool_importar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_importar.Image = ((System.Drawing.Image)(resources.GetObject(Textos.ImagemToolImportar)));
            this.tool_importar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_importar.Name = Textos.NomeToolImportar;
            this.tool_importar.Size = new System.Drawing.Size(23, 22);
            this.tool_importar.Text = Textos.TextoToolImportar;
            this.tool_importar.Click += new System.EventHandler(this.importarClietesToolStripMenuItem_Click);
            // 
            // tool_exportar
            // 
            this.tool_exportar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_exportar.Image = ((System.Drawing.Image)(resources.GetObject(Textos.ImagemToolExportar)));
            this.tool_exportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_exportar.Name = Textos.NomeToolExportar;
            this.tool_exportar.Size = new System.Drawing.Size(23, 22);
            this.tool_exportar.Text = Textos.TextoToolExportar;
            this.tool_exportar.Click += new System.EventHandler(this.tool_exportar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtRazaoSocial);
            this.groupBox1.Controls.Add(this.lblCodigoEmpresa);
            this.groupBox1.Controls.Add(this.txtCodigoEmpresa);
            this.groupBox1.Location = new System.Drawing.Point(5, 20);
            this.groupBox1.Name = Textos.NomeGroupBox1;
            this.groupBox1.Size = new System.Drawing.Size(689, 48);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.BackColor = System.Drawing.SystemColors.Control;
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Enabled = false;
            this.txtRazaoSocial.Location = new System.Drawing.Point(119, 19);
            this.txtRazaoSocial.Name = Textos.NomeTxtRazaoSocial;
            this.txtRazaoSocial.Size = new System.Drawing.Size(557, 20);
            this.txtRazaoSocial.TabIndex = 55;
            // 
            // lblCodigoEmpresa
            // 
            this.lblCodigoEmpresa.AutoSize = true;
            this.lblCodigoEmpresa.Location = new System.Drawing.Point(6, 22);
            this.lblCodigoEmpresa.Name = Textos.NomeLblCodigoEmpresa;
            this.lblCodigoEmpresa.Size = new System.Drawing.Size(52, 13);
            this.lblCodigoEmpresa.TabIndex = 54;
            this.lblCodigoEmpresa.Text = Textos.TextoLblCodigoEmpresa;
            // 
            // txtCodigoEmpresa
            // 
            this.txtCodigoEmpresa.Location = new System.Drawing.Point(64, 19);
            this.txtCodigoEmpresa.Name = Textos.NomeTxtCodigoEmpresa;
            this.txtCodigoEmpresa.Size = new System.Drawing.Size(49, 20);
            this.txtCodigoEmpresa.TabIndex = 53;
            this.txtCodigoEmpresa.TextChanged += new System.EventHandler(this.tool_consulta_Click_1);
            // 
            // cbxSeguimento
            // 
            this.cbxSeguimento.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSeguimento.FormattingEnabled = true;
            this.cbxSeguimento.Items.AddRange(new object[] {
            Textos.SeguimentoOpcao1,
            Textos.SeguimentoOpcao2,
            Textos.SeguimentoOpcao3,
            Textos.SeguimentoOpcao4,
            Textos.SeguimentoOpcao5,
            Textos.OpcaoOutros});
            this.cbxSeguimento.Location = new System.Drawing.Point(437, 599);
            this.cbxSeguimento.Name = Textos.NomeCbxSeguimento;
            this.cbxSeguimento.Size = new System.Drawing.Size(193, 21);
            this.cbxSeguimento.TabIndex = 134;
            // 
            // lblSeguimento
            // 
            this.lblSeguimento.AutoSize = true;
            this.lblSeguimento.Location = new System.Drawing.Point(434, 583);
            this.lblSeguimento.Name = Textos.NomeLblSeguimento;
            this.lblSeguimento.Size = new System.Drawing.Size(79, 13);
            this.lblSeguimento.TabIndex = 135;
            this.lblSeguimento.Text = Textos.TextoLblSeguimento;
            // 
            // lblApuracao
            // 
            this.lblApuracao.AutoSize = true;
            this.lblApuracao.Location = new System.Drawing.Point(223, 583);
            this.lblApuracao.Name = Textos.NomeLblApuracao;
            this.lblApuracao.Size = new System.Drawing.Size(129, 13);
            this.lblApuracao.TabIndex = 137;
            this.lblApuracao.Text = Textos.TextoLblApuracao;
            // 
            // cbxApuracao
            // 
            this.cbxApuracao.Font = new System.Drawing.Font(Textos.FonteCampos, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxApuracao.FormattingEnabled = true;
            this.cbxApuracao.Items.AddRange(new object[] {
            Textos.ApuracaoOpcao1,
            Textos.ApuracaoOpcao2,
            Textos.TextoSimples,
            Textos.ApuracaoOpcao4,
            Textos.OpcaoOutros});
            this.cbxApuracao.Location = new System.Drawing.Point(226, 599);
            this.cbxApuracao.Name = Textos.NomeCbxApuracao;
            this.cbxApuracao.Size = new System.Drawing.Size(196, 21);
            this.cbxApuracao.TabIndex = 136;
            // 
            // FrmCadastro_de_empresas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 738);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Textos.IconeFormulario)));
            this.MaximizeBox = false;
            this.Name = Textos.NomeFormulario;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Textos.TituloFormulario;
            this.Load += new System.EventHandler(this.FrmCadastro_de_empresas_Load);
            this.tabControl1.ResumeLayout(false);
            this.tp_cadastral.ResumeLayout(false);
            this.tp_cadastral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tp_cadastral;
        public System.Windows.Forms.TextBox txt_nome_empresarial;
        private System.Windows.Forms.Label lblNomeEmpresarial;
        private System.Windows.Forms.Label lblAuxiliar;
        public System.Windows.Forms.TextBox txtCnpj;
        private System.Windows.Forms.Label lblCnpj;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tool_salvar;
        public System.Windows.Forms.ToolStripButton tool_consulta;
        public System.Windows.Forms.ToolStripButton tool_excluir;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label lblCodigoEmpresa;
        public System.Windows.Forms.TextBox txtCodigoEmpresa;
        private System.Windows.Forms.Button btn_consultar;
        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.TextBox txt_codigo_principal_situacao;
        private System.Windows.Forms.Label lblAtividadePrincipal;
        private System.Windows.Forms.Label lblAtividadesSecundarias;
        public System.Windows.Forms.TextBox txt_data_de_abertura;
        private System.Windows.Forms.Label lblDataDeAbertura;
        public System.Windows.Forms.TextBox txt_cadastral;
        private System.Windows.Forms.Label lblCadastral;
        public System.Windows.Forms.TextBox txt_situacao_cadastral;
        private System.Windows.Forms.Label lblSituacaoCadastral;
        public System.Windows.Forms.TextBox txt_telefone;
        private System.Windows.Forms.Label lblTelefone;
        public System.Windows.Forms.TextBox txt_endereco;
        private System.Windows.Forms.Label lblEndereco;
        public System.Windows.Forms.TextBox txt_uf;
        private System.Windows.Forms.Label lblUf;
        public System.Windows.Forms.TextBox txt_municipio;
        private System.Windows.Forms.Label lblMunicipio;
        public System.Windows.Forms.TextBox txt_bairro;
        private System.Windows.Forms.Label lblBairro;
        public System.Windows.Forms.TextBox txt_cep;
        private System.Windows.Forms.Label lblCep;
        public System.Windows.Forms.TextBox txt_complemento;
        private System.Windows.Forms.Label lblComplemento;
        public System.Windows.Forms.TextBox txt_numero;
        private System.Windows.Forms.Label lblNumero;
        public System.Windows.Forms.TextBox txt_logradouro;
        private System.Windows.Forms.Label lblLogradouro;
        public System.Windows.Forms.TextBox txt_natureza_juridica;
        private System.Windows.Forms.Label lblNaturezaJuridica;
        public System.Windows.Forms.TextBox txt_inscricao_estadual;
        private System.Windows.Forms.Label lblInscricaoEstadual;
        public System.Windows.Forms.TextBox txtCodigoDeCliente;
        private System.Windows.Forms.Label lblCodigoDeCliente;
        private System.Windows.Forms.ToolStripButton tool_importar;
        private System.Windows.Forms.ComboBox cbxTributacao;
        private System.Windows.Forms.Label lblTributacao;
        private System.Windows.Forms.ToolStripButton tool_exportar;
        private System.Windows.Forms.Label lblApuracao;
        private System.Windows.Forms.ComboBox cbxApuracao;
        private System.Windows.Forms.Label lblSeguimento;
        private System.Windows.Forms.ComboBox cbxSeguimento;
    }
}
