using System.Windows.Forms;

namespace LorveRen.Cadastro
{
    /// <summary>
    /// The client import screen that FrmCadastro_de_empresas opens from its menu. The screen is
    /// not part of the project; its caller only creates and shows it.
    /// </summary>
    public class FrmImportar_clientes : Form
    {
    }
}
