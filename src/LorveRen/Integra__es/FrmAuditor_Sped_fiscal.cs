using System.Windows.Forms;
using System.Data;
using System.Threading;
using LorveRen.Integrações;

using System.Data.SqlClient;
using System.Net.Http;
using System.Net.WebSockets;

using DataTable = System.Data.DataTable;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Fully qualified because System.Threading is also imported and has its own Timer; this
        /// one raises Tick on the UI thread, so handlers may touch controls.
        /// </summary>
        private System.Windows.Forms.Timer statusTimer;
        private Label sourceLabel;
        private TextBox auditPathBox;
        private Button browseButton;
        /// <summary>
        /// Public, like lblExistir, txtRazaoSocial and txt_cod_cliente, so other code can read or
        /// set it directly.
        /// </summary>
        public TextBox txt_sped;
        private Label spedPathLabel;
        private Label clientCodeLabel;
        private Label companyNameLabel;
        public Label lblExistir;
        private OpenFileDialog spedFileDialog;
        private OpenFileDialog auditFileDialog;
        private FolderBrowserDialog outputFolderDialog;
        public TextBox txtRazaoSocial;
        private Label clientNameLabel;
        public TextBox txt_cod_cliente;
        private OpenFileDialog importFileDialog;
        private ToolStrip mainToolStrip;
        private ToolStripButton exportButton;
        private ToolStrip secondaryToolStrip;
        private ToolStripButton printButton;
        private FolderBrowserDialog sourceFolderDialog;
        private FolderBrowserDialog auditFolderDialog;
        private System.Windows.Forms.Timer refreshTimer;
    }
}
