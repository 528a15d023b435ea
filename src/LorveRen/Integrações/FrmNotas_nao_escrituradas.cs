using System.Windows.Forms;

namespace LorveRen.Integrações
{
    /// <summary>
    /// The screen of invoices not booked in the SPED that FrmPrincipal's menu opens.
    /// </summary>
    public class FrmNotas_nao_escrituradas : Form
    {
    }
}
