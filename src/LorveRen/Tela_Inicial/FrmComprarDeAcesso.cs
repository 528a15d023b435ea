using System.Windows.Forms;

namespace LorveRen.Tela_Inicial
{
    /// <summary>
    /// The screen that FrmPrincipal opens when the access period has ended. Buying access is done with the account server, which is not part of the project.
    /// </summary>
    public class FrmComprarDeAcesso : Form
    {
    }
}
