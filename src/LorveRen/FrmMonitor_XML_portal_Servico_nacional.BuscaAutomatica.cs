/*
 * Downloads NFS-e XML over the date range chosen on the form. The click handler opens a log into
 * the shared logWriter field, awaits the password-based search and then the certificate-based
 * search, and closes the log whether or not either throws. The password search skips companies
 * with no NFS-e access password and calls BaixarXML_NFSe once per calendar-month window, one after
 * another.
 */
using Microsoft.Playwright;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using static LorveRen.W_classes.minhareceita;
using System.Xml.XPath;
using System.ComponentModel.Design;
using System.Data.SqlTypes;
using System.Text;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        private async void OnAutoSearchClick(object sender, EventArgs e)
        {
            string logPath = local + Resources.StringTable.GetString16290() + DateTime.Now.ToString(Resources.StringTable.CachedString14664()) + Resources.StringTable.GetString312();
            // AutoFlush writes each log line to disk at once, so the log keeps what was written
            // even if a search fails partway.
            logWriter = new StreamWriter(logPath, false, Encoding.Default);
            logWriter.AutoFlush = true;

            try
            {
                await buscaAutomatica_varios_meses();
                // This runs only if the password-based search finished without throwing.
                await buscaAutomatica_varios_meses_via_certificado();
            }
            finally
            {
                logWriter?.Close();
            }

            // Reached only when both searches complete, because an exception passes through the
            // finally block.
            MessageBox.Show(Resources.StringTable.GetString16291(), Resources.StringTable.GetString75());
        }

        #region SPDK METOS

        public async Task buscaAutomatica_varios_meses()
        {
            dataAccess.SelecionarTodasEmpresas();

            // Taking .Date drops the time of day, so the month loop compares whole days.
            DateTime v_data_inicio = StartDatePicker.Value.Date;
            DateTime v_data_fim = EndDatePicker.Value.Date;

            foreach (Empresa empresa in dataAccess.listaEmpresas)
            {

                if (string.IsNullOrEmpty(empresa.senha_acesso_nfse))
                    continue;

                // Loop por meses dentro do intervalo informado
                DateTime currentStart = new DateTime(v_data_inicio.Year, v_data_inicio.Month, 1);
                while (currentStart <= v_data_fim)
                {
                    var start = currentStart;
                    // Example: a range from the 15th of one month to the 10th of the month two
                    // later gives three windows. The first runs from the 1st to the last day of
                    // the first month, the second covers the whole middle month, and the third
                    // runs from the 1st to the 10th. The first window starts on day 1, not on the
                    // picked start day.
                    var end = currentStart.AddMonths(1).AddDays(-1);
                    if (end > v_data_fim) end = v_data_fim;

                    await BaixarXML_NFSe(
                        empresa.Cnpj,
                        empresa.senha_acesso_nfse,
                        start.ToString(Resources.StringTable.GetString68()),
                        end.ToString(Resources.StringTable.GetString68())
                    );

                    currentStart = currentStart.AddMonths(1);
                }

            }
        }

        #endregion

    }
}
