using System.Windows.Forms;

namespace LorveRen.Cadastro
{
    /// <summary>
    /// The operation-nature (CFOP) entry screen. The screen is not part of the project; it holds
    /// the boxes FrmConsulta_de_natureza_de_operacao_CFOP fills from its selection, and the data
    /// layer has no method that stores this record. The query screen finds the open one by the
    /// name below.
    /// </summary>
    public class FrmCadastro_de_natureza_de_operacao_CFOP : Form
    {
        public Label label1 = new Label();
        public TextBox txt_codigo_natureza = new TextBox();
        public Label label2 = new Label();
        public TextBox txt_descricao = new TextBox();

        public FrmCadastro_de_natureza_de_operacao_CFOP()
        {
            label1.Location = new System.Drawing.Point(12, 12);
            label1.AutoSize = true;
            txt_codigo_natureza.Location = new System.Drawing.Point(12, 30);
            txt_codigo_natureza.Size = new System.Drawing.Size(120, 20);
            label2.Location = new System.Drawing.Point(12, 58);
            label2.AutoSize = true;
            txt_descricao.Location = new System.Drawing.Point(12, 76);
            txt_descricao.Size = new System.Drawing.Size(560, 20);
            Controls.Add(label1);
            Controls.Add(txt_codigo_natureza);
            Controls.Add(label2);
            Controls.Add(txt_descricao);
            ClientSize = new System.Drawing.Size(584, 110);
            Name = "FrmCadastro_de_natureza_de_operacao_CFOP";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
