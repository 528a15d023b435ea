using System.Windows.Forms;

namespace LorveRen.Integrações
{
    /// <summary>
    /// The window that FrmConverter_XML_para_DANFE opens after it has saved the DANFE PDF. Its own
    /// designer and code are not in the project; callers only create and show it.
    /// </summary>
    public class FrmDanfe : Form
    {
        public FrmDanfe()
        {
            Name = nameof(FrmDanfe);
        }
    }
}
