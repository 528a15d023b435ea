using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// The company query screen that FrmCadastro_de_empresas opens from its query button. The
    /// screen is not part of the project; its caller only creates and shows it.
    /// </summary>
    public class FrmConsulta_cadastro_de_empresas : Form
    {
    }
}
