using System.Windows.Forms;

namespace LorveRen.Administracao.Atualizações_do_sistema
{
    /// <summary>
    /// The screen that uploads a new version of the program; FrmPrincipal hands it the running version.
    /// </summary>
    public class FrmSubir_atualizacao : Form
    {
        public string versao_do_sistema;
    }
}
