using System;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Cadastro
{
    /// <summary>
    /// The accountant registration screen that FrmPrincipal's menu opens. The screen is not part of
    /// the project; it holds one box per field of the data layer's accountant record and saves them
    /// through InserirOuAtualizarContador.
    /// </summary>
    public class FrmCadastro_de_contador : Form
    {
        private Acesso_dados dados = new Acesso_dados();
        public TextBox txt_nome = new TextBox();
        public TextBox txt_cpf = new TextBox();
        public TextBox txt_cnpj = new TextBox();
        public TextBox txt_crc = new TextBox();
        public TextBox txt_rg = new TextBox();
        public TextBox txt_cmc = new TextBox();
        public TextBox txt_data_de_nascimento = new TextBox();
        public TextBox txt_cep = new TextBox();
        public TextBox txt_endereco = new TextBox();
        public TextBox txt_numero = new TextBox();
        public TextBox txt_complemento = new TextBox();
        public TextBox txt_bairro = new TextBox();
        public TextBox txt_cidade = new TextBox();
        public TextBox txt_telefone = new TextBox();
        public TextBox txt_email = new TextBox();
        public TextBox txt_estado = new TextBox();
        private Button btn_salvar = new Button();

        public FrmCadastro_de_contador()
        {
            Control[] campos = { txt_nome, txt_cpf, txt_cnpj, txt_crc, txt_rg, txt_cmc, txt_data_de_nascimento, txt_cep, txt_endereco,
                txt_numero, txt_complemento, txt_bairro, txt_cidade, txt_telefone, txt_email, txt_estado, btn_salvar };
            int y = 12;
            foreach (Control campo in campos)
            {
                campo.Location = new System.Drawing.Point(12, y);
                y += campo.Height + 6;
            }
            Controls.AddRange(campos);
            btn_salvar.Click += btn_salvar_Click;
            ClientSize = new System.Drawing.Size(584, y + 6);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// InserirOuAtualizarContador inserts a new accountant and updates the one with the same cpf.
        /// </summary>
        private void btn_salvar_Click(object sender, EventArgs e)
        {
            dados.InserirOuAtualizarContador(txt_nome.Text, txt_cpf.Text, txt_cnpj.Text, txt_crc.Text, txt_rg.Text, txt_cmc.Text,
                txt_data_de_nascimento.Text, txt_cep.Text, txt_endereco.Text, txt_numero.Text, txt_complemento.Text, txt_bairro.Text,
                txt_cidade.Text, txt_telefone.Text, txt_email.Text, txt_estado.Text);
        }
    }
}
