using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// The "please wait" window that long tasks show while they run; its text box carries the
    /// progress message.
    /// </summary>
    public class FrmInformacoes : Form
    {
        public TextBox textbox = new TextBox();

        public FrmInformacoes()
        {
            textbox.Multiline = true;
            textbox.ReadOnly = true;
            textbox.Dock = DockStyle.Fill;
            Controls.Add(textbox);
            ClientSize = new System.Drawing.Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
