using System.Windows.Forms;

namespace LorveRen.Integrações
{
    /// <summary>
    /// The error-log window that the converter screens open (or reuse, found by its Name in
    /// Application.OpenForms) to list the files they could not read. Its own designer is not in
    /// the project: a plain form with the one text box its callers fill.
    /// </summary>
    public class FrmLog_de_erros : Form
    {
        public TextBox txt_log;

        public FrmLog_de_erros()
        {
            txt_log = new TextBox();
            txt_log.Multiline = true;
            txt_log.ScrollBars = ScrollBars.Both;
            txt_log.Dock = DockStyle.Fill;
            txt_log.Name = nameof(txt_log);
            Controls.Add(txt_log);
            Name = nameof(FrmLog_de_erros);
        }
    }
}
