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

        /// <summary>
        /// Runs the audit of the SPED named in txt_sped, which the browse has already imported.
        /// Each step runs after the one that fills what it reads: the comparison loads the
        /// companies and the credit history, the transmitted import reads those companies and adds
        /// the entries tagged for audit, the audit turns them into worksheet rows, the report
        /// writes those rows.
        /// </summary>
        private void OnExportClick(object sender, System.EventArgs e)
        {
            Importar_sped_fiscal_e_comparar_a_tributacao_de_entrada_com_a_saida_e_tambem_com_o_do_cadastro();
            ImportacaoSpedFiscal_transmitido_auditar(txt_sped.Text, Resources.StringTable.GetString86());
            AuditarLançamento_MATRIZ();
            Relatorio_excel_MATRIZ();
        }
    }
}
