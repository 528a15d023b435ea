/*
 * Uses Playwright to drive a Chromium browser that downloads document XML files from a web portal,
 * one calendar month at a time, over the range set in the two date pickers. Companies are handled
 * one after another from dataAccess.listaEmpresas. For each company with a certificate password,
 * the certificate is exported to a file and loaded into a new browser context as a client
 * certificate. The portal is then searched twice for each month, and each pass has its own
 * counter. Each result row's link triggers a download, which is saved into a folder tree of
 * company, year, month, document kind and row type. After the browser work, the exported
 * certificate file is deleted and one line with both counts and the date range goes to logWriter.
 */
using Microsoft.Playwright;
using Resources;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// Handles companies one at a time, and each gets its own Playwright instance and browser.
        /// Exceptions are caught per pass, per company and around the browser setup, so the task
        /// can complete normally even when every company fails.
        /// </summary>
        async Task buscaAutomatica_varios_meses_via_certificado()
        {
            // Runs before the loop because listaEmpresas is both the list iterated here and the
            // list searched later to map a result row to a company folder.
            dataAccess.SelecionarTodasEmpresas();

            // Starts as a table string and is replaced with the exported certificate path for each
            // company. The finally block deletes whatever path this variable holds at that moment.
            string caminhoCertificado = StringTable.GetString16();
            int totalXMLBaixado = 0, totalXMLBaixadoSegundaEtapa = 0;

            foreach (var item in dataAccess.listaEmpresas)
            {
                // Both counters are reset for each company, so the log line at the end reports
                // only this company's downloads.
                totalXMLBaixadoSegundaEtapa = 0;
                totalXMLBaixado = 0;
                FooterLabel.Text = item.id_sistema_interno + StringTable.GetString69() + item.RazaoSocial;
                // Lets the form repaint the footer label with the current company before the long
                // browser work begins.
                Application.DoEvents();

                // A company with no certificate password is skipped entirely: no browser is
                // launched, nothing is downloaded and no log line is written.
                if (!string.IsNullOrEmpty(item.senha_certificado))
                {
                    // Root of the download tree. CreateDirectory does nothing if the folder
                    // already exists.
                    string dir = StringTable.CachedString1210();
                    Directory.CreateDirectory(dir);
                    // Process environment variables are changed before Playwright.CreateAsync, so
                    // the driver and the browser it starts inherit them. A null value removes the
                    // variable.
                    Environment.SetEnvironmentVariable(StringTable.GetString16312(), null);
                    Environment.SetEnvironmentVariable(StringTable.GetString16313(), StringTable.GetString16314());


                    // Declared outside the try so the finally block can dispose it even when
                    // browser launch or a later step throws.
                    IPlaywright playwright = null;
                    try
                    {
                        playwright = await Playwright.CreateAsync();
                        // Launches a visible (non-headless) browser from a fixed executable path
                        // taken from the string table.
                        var browser = await playwright.Chromium.LaunchAsync(new BrowserTypeLaunchOptions { Headless = false, ExecutablePath = StringTable.GetString16268() });

                        try
                        {
                            // Writes this company's certificate into the folder held in local. The
                            // path on the next line is built from the CNPJ plus a table suffix and
                            // has to match the file the export writes.
                            dataAccess.ExportarCertificadoParaPasta(item.Cnpj, local);
                            caminhoCertificado = Path.Combine(local, item.Cnpj + StringTable.CachedText1880());

                            // AcceptDownloads is required for RunAndWaitForDownloadAsync to return
                            // a download that can be saved. The client certificate is presented
                            // only to the configured origin, together with the company's password.
                            var context = await browser.NewContextAsync(new BrowserNewContextOptions
                            {
                                AcceptDownloads = true,
                                ClientCertificates = new[]
                                {
                                    new ClientCertificate
                                    {
                                        Origin=StringTable.GetString16315(),
                                        PfxPath = caminhoCertificado,
                                        Passphrase = item.senha_certificado
                                    }
                                }
                            });
                            var page = await context.NewPageAsync();

                            // Opens the start page and clicks the element with the given title
                            // once per company. Every month search below reuses this same page and
                            // session.
                            await page.GotoAsync(StringTable.GetString16269());

                            await page.GetByTitle(StringTable.GetString16316()).ClickAsync();

                            // Only the dates are used, with the time of day dropped. Example: a
                            // start of 15 Mar and an end of 10 May give the months March, April
                            // and May.
                            DateTime ini = StartDatePicker.Value.Date;
                            DateTime fim = EndDatePicker.Value.Date;

                            // Snaps to the first day of the start month, so the first month is
                            // searched from the 1st even when the picker shows a later day.
                            DateTime atual = new DateTime(ini.Year, ini.Month, 1);

                            // Counts page reloads made when no next-page link is found. It is
                            // reset at the start of each month and after every successful page
                            // turn.
                            int tentativas = 0;

                            // atual is always the first day of a month, so the month that contains
                            // fim is still included.
                            while (atual <= fim)
                            {
                                DateTime primeiroDiaMes = atual;
                                tentativas = 0;
                                // The last day of the month is the day before the next month
                                // starts. Example: 1 Feb 2024 gives 29 Feb 2024. The month
                                // containing fim is cut at fim, for example 10 May instead of 31
                                // May.
                                DateTime ultimoDiaMes = atual.AddMonths(1).AddDays(-1);
                                if (ultimoDiaMes > fim) ultimoDiaMes = fim;

                                // First pass for the month. If it fails, only this pass is
                                // abandoned; the second pass and later months still run.
                                try
                                {
                                    await page.GotoAsync(StringTable.GetString16273());

                                    // Waits for network quiet so the locator below reads the
                                    // loaded page and not a partial one.
                                    await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                                    // The trimmed and regex-cleaned text is reused for each row as
                                    // cnpjExtraido, which picks the company folder.
                                    string qtdNotas = await page.Locator(StringTable.GetString16274()).InnerTextAsync();

                                    qtdNotas = qtdNotas.Trim();

                                    qtdNotas = Regex.Replace(qtdNotas, StringTable.GetString16275(), StringTable.GetString16());

                                    // Each date field is clicked to focus it and then typed into
                                    // with the same date format. The key press after the end date
                                    // completes the entry before the search button is clicked.
                                    await page.Locator(StringTable.GetString16276()).ClickAsync();
                                    await page.Keyboard.TypeAsync(primeiroDiaMes.ToString(StringTable.GetString68()));


                                    await page.Locator(StringTable.GetString16277()).ClickAsync();
                                    await page.Keyboard.TypeAsync(ultimoDiaMes.ToString(StringTable.GetString68()));
                                    await page.Keyboard.PressAsync(StringTable.GetString16278());

                                    await page.GetByRole(AriaRole.Button, new PageGetByRoleOptions { Name = StringTable.GetString16279() }).ClickAsync();

                                    // A fixed 5-second pause, not a wait on a response, is the
                                    // only delay before the result message is read.
                                    await page.WaitForTimeoutAsync(5000);

                                    var msg = page.Locator(StringTable.GetString16280());

                                    int count = await msg.CountAsync();

                                    // No result message leaves no rows to visit in this pass, and
                                    // the search goes on with the second pass and later months.
                                    int qtdAviso = 0;
                                    if (count > 0)
                                    {
                                        var textoMsg = await msg.InnerTextAsync();
                                        // Takes the third space-separated word as the number of
                                        // rows. Example: the text "a b 37 c" gives 37. A
                                        // non-numeric word makes int.Parse throw, which ends this
                                        // pass through the catch below.
                                        qtdAviso = int.Parse(textoMsg.Split(' ')[2]);//linhas navegaveis
                                    }

                                    // Counts rows visited across all result pages. The loop ends
                                    // once it reaches the count taken from the message.
                                    int contadorLinhas = 0;
                                    while (contadorLinhas < qtdAviso)
                                    {
                                        // Waits up to 30 seconds for the table. A timeout throws
                                        // and ends the pass.
                                        await page.WaitForSelectorAsync(StringTable.GetString16296(), new PageWaitForSelectorOptions { Timeout = 30000 });

                                        //linhas
                                        var linhas = page.Locator(StringTable.GetString16281());
                                        // Counts only the rows on the current result page. Later
                                        // pages are reached through the next-page link below.
                                        int total = await linhas.CountAsync();

                                        for (int indLinha = 0; indLinha < total; indLinha++)
                                        {
                                            var linha = linhas.Nth(indLinha);
                                            var celulas = linha.Locator(StringTable.GetString16282());
                                            int qtdCelula = await celulas.CountAsync();

                                            string titulo;
                                            if (qtdCelula > 0)
                                            {
                                                // Reads the row's title from the first cell's
                                                // attribute, falls back to a second attribute, and
                                                // then to a default. A row with no cells gets a
                                                // separate default.
                                                titulo = (await celulas.First.GetAttributeAsync(StringTable.GetString16283()) ?? await celulas.First.GetAttributeAsync(StringTable.GetString16297())) ?? StringTable.GetString16298();
                                            }
                                            else
                                            {
                                                titulo = StringTable.GetString16299();
                                            }

                                            string cnpjExtraido = Regex.Replace(qtdNotas, StringTable.GetString16275(), StringTable.GetString16());

                                            // Formats the month's first day with the table date
                                            // format and parses it back in the invariant culture.
                                            // Only its year and month are used.
                                            DateTime ano_mes = DateTime.ParseExact(primeiroDiaMes.ToString(StringTable.GetString68()), StringTable.GetString68(), CultureInfo.InvariantCulture);

                                            string anoExtraido = ano_mes.Year.ToString();
                                            string mesExtraido = ano_mes.Month.ToString(StringTable.GetString13475());
                                            string tpdoc = StringTable.GetString16300();
                                            string tipo;
                                            // tipo is one of the two recognized titles or a fixed
                                            // fallback, so an unexpected title never becomes a
                                            // folder name.
                                            if (titulo == StringTable.GetString16284())
                                                tipo = StringTable.GetString16284();
                                            else if (titulo == StringTable.GetString16301())
                                                tipo = StringTable.GetString16301();
                                            else
                                                tipo = StringTable.GetString142();

                                            // If no company's CNPJ matches, the folder uses these
                                            // table defaults for the id and name.
                                            string idEmpresa1 = StringTable.GetString16(), razaosocial1 = StringTable.GetString16();

                                            foreach (var empresa in dataAccess.listaEmpresas)
                                            {
                                                if (empresa.Cnpj == cnpjExtraido)
                                                {
                                                    idEmpresa1 = empresa.id_sistema_interno.ToString();
                                                    razaosocial1 = empresa.RazaoSocial.ToString();
                                                    break;
                                                }
                                            }

                                            // Builds the folder path as root / id + separator +
                                            // name / year / month / document kind / tipo. Example:
                                            // company 12 in March 2024 goes under root / "12" +
                                            // separator + name / "2024" / month text / kind /
                                            // tipo.
                                            string diretorio = Path.Combine(dir, idEmpresa1 + StringTable.GetString69() + razaosocial1, anoExtraido, mesExtraido, tpdoc, tipo);
                                            Directory.CreateDirectory(diretorio);

                                            string href = await linha.Locator(StringTable.GetString16287()).First.GetAttributeAsync(StringTable.GetString16288());

                                            if (!string.IsNullOrEmpty(href))
                                            {
                                                // The document id is the last segment after '/'.
                                                // Example: "a/b/XYZ" gives "XYZ", and the file name
                                                // becomes XYZ plus a table suffix.
                                                string idDoc = href.Split('/').Last();

                                                string arquivo = Path.Combine(diretorio, idDoc + StringTable.CachedString909());

                                                // An existing file is skipped, so running again over
                                                // the same months downloads only new documents and
                                                // the counter counts only those.
                                                if (!File.Exists(arquivo))
                                                {
                                                    // The href text is run as script in the page, and
                                                    // RunAndWaitForDownloadAsync returns the download
                                                    // that this script starts.
                                                    var download = await page.RunAndWaitForDownloadAsync(async () =>
                                                    {
                                                        await page.EvaluateAsync(href);
                                                    });

                                                    // Counted when the download is received, before
                                                    // SaveAsAsync writes it to arquivo.
                                                    totalXMLBaixado++;

                                                    await download.SaveAsAsync(arquivo);
                                                }
                                            }

                                            // Incremented for every row visited, whether the row
                                            // was downloaded, skipped as existing, or had no link.
                                            contadorLinhas++;
                                        }
                                        // When a next-page link exists, the click and the
                                        // network-idle wait are started together and awaited with
                                        // Task.WhenAll, so the next loop iteration reads the new
                                        // page's rows.
                                        ILocator btnNext = page.Locator(StringTable.GetString16289());

                                        int qtdLink = await btnNext.CountAsync();

                                        if (qtdLink > 0)
                                        {
                                            //se tiver paginação clica no proximo e espera a tabela carregar
                                            tentativas = 0;
                                            var arraySincronizar = new[]
                                            {
                                                btnNext.ClickAsync(),
                                                page.WaitForLoadStateAsync(LoadState.NetworkIdle)
                                            };

                                            await Task.WhenAll(arraySincronizar);
                                        }
                                        else if (tentativas < 5) //para resolver o erro no sistema nacional **** O sistema apresentou um erro ao processar sua solicitação. Contate o suporte.
                                        {
                                            // After a reload, the same page's rows are visited
                                            // again and add to contadorLinhas. This allows at most
                                            // five reloads in a row before giving up.
                                            tentativas++;
                                            await page.ReloadAsync(new PageReloadOptions { WaitUntil = WaitUntilState.NetworkIdle });

                                            // Waits for the result rows to be present again before
                                            // the loop counts them.
                                            await page.WaitForSelectorAsync(StringTable.GetString16281());
                                        }
                                        else
                                        {
                                            // Leaves the row loop after five reloads with no
                                            // next-page link, even if fewer rows than expected
                                            // were visited.
                                            break;
                                        }
                                    }//fim de linhas navegaveis
                                }
                                catch (Exception ex)
                                {
                                    // Catching here keeps a failure inside the first pass, so the
                                    // second pass for the same month still runs.
                                    string log = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                }

                                // Second pass for the same month. It goes to another page but
                                // fills the same date fields, and it uses different table strings
                                // for the document kind and row titles.
                                try
                                {
                                    await page.GotoAsync(StringTable.GetString16302());

                                    await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                                    // First is needed here because the locator may match several
                                    // elements. An extra regex runs before the trim, and then the
                                    // same cleanup as in the first pass follows.
                                    string qtdNotas = await page.Locator(StringTable.GetString16274()).First.InnerTextAsync();

                                    qtdNotas = Regex.Replace(qtdNotas, StringTable.GetString14248(), StringTable.GetString16());

                                    qtdNotas = qtdNotas.Trim();

                                    qtdNotas = Regex.Replace(qtdNotas, StringTable.GetString16275(), StringTable.GetString16());

                                    await page.Locator(StringTable.GetString16276()).ClickAsync();
                                    await page.Keyboard.TypeAsync(primeiroDiaMes.ToString(StringTable.GetString68()));


                                    await page.Locator(StringTable.GetString16277()).ClickAsync();
                                    await page.Keyboard.TypeAsync(ultimoDiaMes.ToString(StringTable.GetString68()));
                                    await page.Keyboard.PressAsync(StringTable.GetString16278());

                                    await page.GetByRole(AriaRole.Button, new PageGetByRoleOptions { Name = StringTable.GetString16279() }).ClickAsync();

                                    await page.WaitForTimeoutAsync(5000);

                                    var msg = page.Locator(StringTable.GetString16280());

                                    int count = await msg.CountAsync();

                                    // Same rule as the first pass: with no result message, no rows
                                    // are visited for this month.
                                    int qtdAviso = 0;
                                    if (count > 0)
                                    {
                                        var textoMsg = await msg.InnerTextAsync();
                                        qtdAviso = int.Parse(textoMsg.Split(' ')[2]);//linhas navegaveis
                                    }

                                    int contadorLinhas = 0;
                                    while (contadorLinhas < qtdAviso)
                                    {
                                        await page.WaitForSelectorAsync(StringTable.GetString16296(), new PageWaitForSelectorOptions { Timeout = 30000 });

                                        //linhas
                                        var linhas = page.Locator(StringTable.GetString16281());
                                        int total = await linhas.CountAsync();

                                        for (int indLinha = 0; indLinha < total; indLinha++)
                                        {
                                            var linha = linhas.Nth(indLinha);
                                            var celulas = linha.Locator(StringTable.GetString16282());
                                            int qtdCelula = await celulas.CountAsync();

                                            string titulo;
                                            if (qtdCelula > 0)
                                            {
                                                titulo = (await celulas.First.GetAttributeAsync(StringTable.GetString16283()) ?? await celulas.First.GetAttributeAsync(StringTable.GetString16297())) ?? StringTable.GetString16298();
                                            }
                                            else
                                            {
                                                titulo = StringTable.GetString16299();
                                            }

                                            string cnpjExtraido = Regex.Replace(qtdNotas, StringTable.GetString16275(), StringTable.GetString16());

                                            DateTime ano_mes = DateTime.ParseExact(primeiroDiaMes.ToString(StringTable.GetString68()), StringTable.GetString68(), CultureInfo.InvariantCulture);

                                            string anoExtraido = ano_mes.Year.ToString();
                                            string mesExtraido = ano_mes.Month.ToString(StringTable.GetString13475());
                                            // This document kind and these titles differ from the
                                            // first pass, so the second pass's files go into their
                                            // own subfolders.
                                            string tpdoc = StringTable.GetString16304();
                                            string tipo;
                                            if (titulo == StringTable.GetString16305())
                                                tipo = StringTable.GetString16305();
                                            else if (titulo == StringTable.GetString16306())
                                                tipo = StringTable.GetString16306();
                                            else
                                                tipo = StringTable.GetString142();

                                            string idEmpresa1 = StringTable.GetString16(), razaosocial1 = StringTable.GetString16();

                                            foreach (var empresa in dataAccess.listaEmpresas)
                                            {
                                                if (empresa.Cnpj == cnpjExtraido)
                                                {
                                                    idEmpresa1 = empresa.id_sistema_interno.ToString();
                                                    razaosocial1 = empresa.RazaoSocial.ToString();
                                                    break;
                                                }
                                            }

                                            string diretorio = Path.Combine(dir, idEmpresa1 + StringTable.GetString69() + razaosocial1, anoExtraido, mesExtraido, tpdoc, tipo);
                                            Directory.CreateDirectory(diretorio);

                                            string href = await linha.Locator(StringTable.GetString16287()).First.GetAttributeAsync(StringTable.GetString16288());

                                            if (!string.IsNullOrEmpty(href))
                                            {
                                                string idDoc = href.Split('/').Last();

                                                string arquivo = Path.Combine(diretorio, idDoc + StringTable.CachedString909());

                                                if (!File.Exists(arquivo))
                                                {
                                                    var download = await page.RunAndWaitForDownloadAsync(async () =>
                                                    {
                                                        await page.EvaluateAsync(href);
                                                    });

                                                    // Kept separate from totalXMLBaixado so the log line
                                                    // can report the two passes apart.
                                                    totalXMLBaixadoSegundaEtapa++;

                                                    await download.SaveAsAsync(arquivo);
                                                }
                                            }

                                            contadorLinhas++;
                                        }
                                        ILocator btnNext = page.Locator(StringTable.GetString16289());

                                        int qtdLink = await btnNext.CountAsync();

                                        if (qtdLink > 0)
                                        {
                                            // A successful page turn resets the reload budget, so
                                            // five reloads are allowed after each page.
                                            tentativas = 0;
                                            var arraySincronizar = new[]
                                            {
                                                btnNext.ClickAsync(),
                                                page.WaitForLoadStateAsync(LoadState.NetworkIdle)
                                            };

                                            await Task.WhenAll(arraySincronizar);
                                        }
                                        else if (tentativas < 5)
                                        {
                                            tentativas++;
                                            await page.ReloadAsync(new PageReloadOptions { WaitUntil = WaitUntilState.NetworkIdle });

                                            await page.WaitForSelectorAsync(StringTable.GetString16281());
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }//fim de linhas navegaveis
                                }
                                catch (Exception ex)
                                {
                                    // Swallowing the exception here lets the month still advance,
                                    // so a failing month never repeats.
                                    string log = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                }

                                #region setar mais um mes incremental
                                // Sits outside both try blocks, so the loop always moves to the
                                // next month whatever the two passes did.
                                atual = atual.AddMonths(1);
                                #endregion
                            }//fim do while

                            // Runs once after all months, before the certificate file is removed
                            // and the browser is closed.
                            await page.GotoAsync(StringTable.GetString16308());

                            await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                            // Only I/O and access errors are ignored here. The finally block makes
                            // a second delete attempt.
                            try
                            {
                                if (File.Exists(caminhoCertificado))
                                {
                                    File.Delete(caminhoCertificado);
                                }
                            }
                            catch (IOException) { }
                            catch (UnauthorizedAccessException) { }
                        }
                        catch (Exception)
                        {
                        }

                        // Because the inner catch swallows every exception, the browser is closed
                        // even after a failure in the month loop. It stays open only if an earlier
                        // step outside the inner try throws.
                        await browser.CloseAsync();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The null-conditional call covers Playwright.CreateAsync throwing before
                        // playwright is assigned.
                        playwright?.Dispose();
                        try
                        {
                            // Deletes the certificate again for paths where the inner delete never
                            // ran, such as an exception thrown before it. Only IOException is
                            // ignored here.
                            if (File.Exists(caminhoCertificado))
                            {
                                File.Delete(caminhoCertificado);
                            }
                        }
                        catch (IOException) { }
                    }
                    // Written after the finally block for every company with a password, even when
                    // the browser work failed. The counts are then whatever was reached, and the
                    // date range is read again from the pickers.
                    logWriter.WriteLine(StringTable.GetString16309() + item.id_sistema_interno + StringTable.GetString16293() + item.Cnpj + StringTable.GetString69() + item.RazaoSocial + StringTable.GetString16310() + totalXMLBaixado +
                    StringTable.GetString16311() + totalXMLBaixadoSegundaEtapa + StringTable.GetString16294() + StartDatePicker.Value.Date.ToString(StringTable.GetString68()) + StringTable.GetString13530() + EndDatePicker.Value.Date.ToString(StringTable.GetString68()));
                }

            }
        }
    }
}
