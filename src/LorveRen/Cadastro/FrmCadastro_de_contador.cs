using System.Windows.Forms;

namespace LorveRen.Cadastro
{
    /// <summary>
    /// The accountant registration screen that FrmPrincipal's menu opens.
    /// </summary>
    public class FrmCadastro_de_contador : Form
    {
    }
}
