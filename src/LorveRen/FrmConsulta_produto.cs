using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// The product query screen that FrmProdutos opens from its query button. The screen is not
    /// part of the project; its caller only creates and shows it.
    /// </summary>
    public class FrmConsulta_produto : Form
    {
    }
}
