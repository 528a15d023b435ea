using System.Windows.Forms;
using StringTable = Resources.StringTable;

namespace LorveRen.Administracao.Controle_de_captacao_de_clientes
{
    /// <summary>
    /// The client detail screen that FrmControle_captacao_de_cliente fills from the selected row.
    /// The screen is not part of the project; it holds the boxes its caller fills. The caller finds
    /// the open one by the name below, so the form carries that name.
    /// </summary>
    public class FrmControle_de_captacao_de_clientes : Form
    {
        public TextBox txt_cnpj = new TextBox();
        public TextBox txt_nome = new TextBox();
        public TextBox txt_uf = new TextBox();
        public TextBox txt_municipio = new TextBox();
        public TextBox txt_email_xml = new TextBox();
        public TextBox txt_email_RFB = new TextBox();
        public TextBox txt_cnaefiscal = new TextBox();
        public TextBox txt_cnae_secundarios = new TextBox();
        public TextBox txt_regime = new TextBox();
        public CheckBox checkBox_virou_cliente = new CheckBox();
        public CheckBox checkBox_email_enviado = new CheckBox();
        public TextBox txt_situacao_cadastral = new TextBox();
        public TextBox txt_inicio_atividade = new TextBox();
        public TextBox txt_dataconsulta = new TextBox();

        public FrmControle_de_captacao_de_clientes()
        {
            // The caller appends one e-mail address per line.
            txt_email_xml.Multiline = true;
            txt_email_xml.Height = 60;
            Control[] campos = { txt_cnpj, txt_nome, txt_uf, txt_municipio, txt_email_xml, txt_email_RFB, txt_cnaefiscal, txt_cnae_secundarios, txt_regime, checkBox_virou_cliente, checkBox_email_enviado, txt_situacao_cadastral, txt_inicio_atividade, txt_dataconsulta };
            int y = 12;
            foreach (Control campo in campos)
            {
                campo.Location = new System.Drawing.Point(12, y);
                campo.Width = 360;
                Controls.Add(campo);
                y += campo.Height + 6;
            }
            ClientSize = new System.Drawing.Size(384, y + 6);
            Name = StringTable.GetString16187();
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
