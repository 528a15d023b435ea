using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    /// <summary>
    /// The ICMS ledger screen (Livro de Apuração) that FrmPrincipal opens; FrmWebDriver asks it for
    /// the ledger's spreadsheet exports once the printed ledger is done. The ledger's own data and
    /// exports are not part of the project, so the screen opens empty and its exports write nothing.
    /// </summary>
    public class FrmLivro_de_apuracao : Form
    {
        public void Registro_icms_EXCEL_TOTAIS()
        {
        }

        public void Registro_icms_EXCEL()
        {
        }
    }
}
