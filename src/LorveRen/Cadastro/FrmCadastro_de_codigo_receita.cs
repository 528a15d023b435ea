using System;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Cadastro
{
    /// <summary>
    /// The revenue-code entry screen. The screen is not part of the project; it holds the boxes
    /// FrmConsulta_codigo_receita fills from its selection and saves them through the data layer's
    /// revenue-code methods. The query screen finds the open one by the name below.
    /// </summary>
    public class FrmCadastro_de_codigo_receita : Form
    {
        private Acesso_dados dados = new Acesso_dados();
        /// <summary>
        /// The id of the record shown; empty for a new record.
        /// </summary>
        public string id_sistema = string.Empty;
        public TextBox txt_codigo = new TextBox();
        public TextBox txt_descricao = new TextBox();
        public TextBox txt_vencimento = new TextBox();
        public TextBox txt_uf = new TextBox();
        private Button btn_salvar = new Button();

        public FrmCadastro_de_codigo_receita()
        {
            Control[] campos = { txt_codigo, txt_descricao, txt_vencimento, txt_uf, btn_salvar };
            int y = 12;
            foreach (Control campo in campos)
            {
                campo.Location = new System.Drawing.Point(12, y);
                y += campo.Height + 6;
            }
            txt_descricao.Width = 560;
            Controls.AddRange(campos);
            btn_salvar.Click += btn_salvar_Click;
            ClientSize = new System.Drawing.Size(584, y + 6);
            Name = "FrmCadastro_de_codigo_receita";
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The record as the boxes hold it; an empty or non-numeric id gives 0.
        /// </summary>
        public Acesso_dados.CodigoDeReceita Receita()
        {
            int.TryParse(id_sistema, out int id);
            return new Acesso_dados.CodigoDeReceita
            {
                id_sistema = id,
                Codigo = txt_codigo.Text,
                Descricao = txt_descricao.Text,
                Vencimento = txt_vencimento.Text,
                Uf = txt_uf.Text
            };
        }

        /// <summary>
        /// Inserir_CodigoDeReceita inserts a new code and UF pair and updates an existing one.
        /// </summary>
        private void btn_salvar_Click(object sender, EventArgs e)
        {
            dados.Inserir_CodigoDeReceita(Receita(), Name);
        }
    }
}
