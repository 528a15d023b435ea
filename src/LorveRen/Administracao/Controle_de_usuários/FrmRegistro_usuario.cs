using System.Windows.Forms;

namespace LorveRen.Administracao.Controle_de_usuários
{
    /// <summary>
    /// The user record screen that FrmConsulta_de_usuarios fills from the selected row. The screen
    /// is not part of the project; it holds the boxes its caller fills. The caller finds an open
    /// one by the name below, so the form carries that name.
    /// </summary>
    public class FrmRegistro_usuario : Form
    {
        public TextBox txt_id = new TextBox();
        public TextBox txt_nome = new TextBox();
        public TextBox txt_email = new TextBox();
        public TextBox txt_telefone = new TextBox();
        public TextBox txt_nomeComputador = new TextBox();
        public TextBox txt_cpu = new TextBox();
        public TextBox txt_macx = new TextBox();
        public TextBox txt_cnpj_cpf = new TextBox();
        public TextBox txt_dataCadastro = new TextBox();
        public TextBox txt_licenciado = new TextBox();
        public TextBox txt_redeDominio = new TextBox();

        public FrmRegistro_usuario()
        {
            TextBox[] caixas = { txt_id, txt_nome, txt_email, txt_telefone, txt_nomeComputador, txt_cpu, txt_macx, txt_cnpj_cpf, txt_dataCadastro, txt_licenciado, txt_redeDominio };
            for (int i = 0; i < caixas.Length; i++)
            {
                caixas[i].Location = new System.Drawing.Point(12, 12 + i * 26);
                caixas[i].Size = new System.Drawing.Size(360, 20);
                Controls.Add(caixas[i]);
            }
            ClientSize = new System.Drawing.Size(384, 12 + caixas.Length * 26);
            Name = App.Resources.StringTable.TextSlot9();
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
