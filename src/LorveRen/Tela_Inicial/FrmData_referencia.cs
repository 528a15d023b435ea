using System.Windows.Forms;

namespace LorveRen.Tela_Inicial
{
    /// <summary>
    /// The reference-date screen that FrmPrincipal opens from its database menu.
    /// </summary>
    public class FrmData_referencia : Form
    {
    }
}
