using System.Windows.Forms;

namespace LorveRen.Tela_Inicial
{
    /// <summary>
    /// The user registration screen that FrmPrincipal opens when the account server has no user for this machine. The account server is not part of the project.
    /// </summary>
    public class FrmCadastroDeUsuario : Form
    {
    }
}
