using System.Windows.Forms;

namespace LorveRen.Integrações
{
    /// <summary>
    /// R-factor query window opened from FrmCalculo_fator_R (the form is not part of the project;
    /// its caller only creates it, sets MdiParent and shows it).
    /// </summary>
    public class FrmCalculo_fator_consulta : Form
    {
    }
}
