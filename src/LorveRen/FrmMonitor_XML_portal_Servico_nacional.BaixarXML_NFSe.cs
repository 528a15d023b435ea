/*
 * Automates the national NFS-e portal in a visible Chromium window to download note XML files into
 * a local folder tree. BaixarXML_NFSe signs in with a CNPJ and access key, opens the emitted notes
 * list, filters it by the given date range, then walks the result pages clicking each note's
 * download link. The Playwright instance and browser are shared with FecharNavegadorAsync, which
 * the finally block always calls to release them, even after an early return or an error.
 */
using LorveRen.Services;
using Microsoft.Playwright;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorveRen
{
    //Nova consulta
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// Entry point for a search. dataInicio must be in "dd/MM/yyyy" form, because it is parsed
        /// that way for the folder names. Any exception, including one from a bad date or page
        /// count, ends the run and is shown in a message box.
        /// </summary>
        private async Task BaixarXML_NFSe(string cnpj, string chaveAcesso, string dataInicio, string dataFim)
        {
            // Declared outside the try so the finally block can still reach them when launching or
            // navigation throws.
            IPlaywright playwright = null;
            IBrowser browser = null;
            try
            {
                // Root download folder from the string table; CreateDirectory does nothing if it
                // already exists.
                var pasta = global::Resources.StringTable.CachedString1210();
                Directory.CreateDirectory(pasta);

                playwright = await Microsoft.Playwright.Playwright.CreateAsync();
                // Headless is off, so the window is visible, and the Chromium executable comes
                // from configuration.
                browser = await playwright.Chromium.LaunchAsync(new BrowserTypeLaunchOptions
                {
                    Headless = false,
                    ExecutablePath = Configuracoes.SefazHosts.BrowserChromium()
                });

                // AcceptDownloads must be on, or the download events awaited in the loop below
                // could not be saved.
                var context = await browser.NewContextAsync(new BrowserNewContextOptions
                {
                    AcceptDownloads = true
                });

                var page = await context.NewPageAsync();

                await page.GotoAsync(Configuracoes.SefazHosts.PortalNacionalEmitidasRecebidas());

                // The portal sign-in is filled by the accessible names of its fields, so a changed
                // label breaks these lookups.
                await page.GetByRole(AriaRole.Textbox, new() { Name = "Insira o CPF/CNPJ" }).FillAsync(cnpj);

                await page.GetByRole(AriaRole.Textbox, new() { Name = "Insira a chave de acesso da" }).FillAsync(chaveAcesso);

                await page.GetByRole(AriaRole.Button, new() { Name = "Continuar" }).ClickAsync();
                await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                // pointer-events:none makes the user-detail buttons, card subtitles and the
                // event-manifest link ignore clicks, and the auth wrapper is hidden.
                await page.AddStyleTagAsync(new PageAddStyleTagOptions
                {
                    Content =
                    @"
                #detalhes-usuario button{
                    pointer-events:none;
                }
                mat-card-subtitle{
                    pointer-events:none;
                }
                #consultar-manifestacao-evento-fornecedor{
                    pointer-events:none;
                }
                .auth-meios-wrapper{
                    display:none !important;
                }
                "
                });
                // The same style rules are applied again after this navigation so they also hold
                // on the emitted list page.
                await page.GotoAsync(Configuracoes.SefazHosts.PortalNacionalEmitidas());
                await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                await page.AddStyleTagAsync(new PageAddStyleTagOptions
                {
                    Content =
                    @"
                #detalhes-usuario button{
                    pointer-events:none;
                }
                mat-card-subtitle{
                    pointer-events:none;
                }
                #consultar-manifestacao-evento-fornecedor{
                    pointer-events:none;
                }
                .auth-meios-wrapper{
                    display:none !important;
                }
                "
                });


                // The paging label, read before filtering, later names the parent download folder.
                var Pagina = await page.Locator("#app0 > div > main > div:nth-child(1) > div.card > div > div.pagination > div > div.paging > ul > li.paging-texto").InnerTextAsync();

                Pagina = Pagina.Trim();

                // Collapses runs of whitespace, so "a  b\n c" becomes "a b c".
                Pagina = System.Text.RegularExpressions.Regex.Replace(Pagina, @"\s+", " ");

                //Por padrao clicar em "remover filtro"
                await page.Locator("#app0 > div > main > div:nth-child(1) > div.filtro > div.filtro-info button").ClickAsync();

                //Preenche o input de data inicial
                await page.Keyboard.TypeAsync(dataInicio);

                //preenche o input de data final
                await page.Locator("input[name='dataFim']").ClickAsync();

                // The date-range values are typed into whichever input has focus, which is why
                // each field is clicked or focused first.
                await page.Keyboard.TypeAsync(dataFim);

                // Enter closes the date entry before Filtrar applies it; the fixed two-second wait
                // then lets the list refresh.
                await page.Keyboard.PressAsync("Enter");
                await page.GetByRole(AriaRole.Button, new() { Name = "Filtrar" }).ClickAsync();

                // ⏱️ Aguarda 2 segundos
                await page.WaitForTimeoutAsync(2000);

                // 🔎 Verifica se existem notas para download
                var locatorDownloadNotas = page.Locator(".xml");
                // With no note rows there is nothing to download; the finally block still runs
                // after this return.
                var downloads_existe = await locatorDownloadNotas.CountAsync();
                if (downloads_existe == 0)
                {
                    await browser.CloseAsync();
                    return;
                }

                var Paginar = await locatorDownloadNotas.First.InnerTextAsync();

                // Takes the third space-separated word of the first note row's text as the page
                // count; a missing or non-numeric word throws and ends the run through the catch.
                var NumeroDsPaginas = Convert.ToInt32((Paginar).Split(' ')[2]);

                for (var p = 0; p < NumeroDsPaginas; p++)
                {
                    // Looked up again on each page because paging replaces the rows.
                    var locatorPreseente = page.Locator(".xml");
                    var totalLocatorPreseente = await locatorPreseente.CountAsync();


                    for (int i = 0; i < totalLocatorPreseente; i++)
                    {
                        var btn = locatorPreseente.Nth(i);
                        var link = await btn.Locator("a.icone-default").GetAttributeAsync("href");

                        var pastaPai = System.Text.RegularExpressions.Regex.Replace(Pagina, @"\s+", " ");
                        // The folder year and month come from dataInicio; a day in March gives Mes
                        // "03" through the "00" format.
                        var dataCompetencia = DateTime.ParseExact(dataInicio, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        var Ano = dataCompetencia.Year.ToString();
                        var Mes = dataCompetencia.Month.ToString("00");
                        var Man = link;
                        string Portal_Servico;
                        // The href is compared with two fixed labels; any other value, including
                        // null, goes to the Outros folder.
                        switch (Man)
                        {
                            case "Material/Produtos":
                                Portal_Servico = "/Materiais/";
                                break;
                            case "Serviços":
                                Portal_Servico = "/Servicos/";
                                break;
                            default:
                                Portal_Servico = "/Outros/";
                                break;
                        }
                        // Trim('/') matters because Path.Combine drops every earlier part when a
                        // later one starts with a slash.
                        var outputPath = Path.Combine(pasta, pastaPai, Ano, Mes, Portal_Servico.Trim('/'));
                        Directory.CreateDirectory(outputPath);

                        // Rows without an href are skipped.
                        var link_p = await btn.Locator("a.icone-default").First.GetAttributeAsync("href");

                        if (!string.IsNullOrEmpty(link_p))
                        {
                            // The last path segment of the href names the file, so an href ending
                            // in "abc" is saved as "abc.xml".
                            var nomearquivoXml = link_p.Split('/').Last() + ".xml";
                            var filePath = Path.Combine(outputPath, nomearquivoXml);

                            // Files that already exist are not downloaded again, so a repeated run
                            // only fetches new notes.
                            if (!File.Exists(filePath))
                            {
                                // The click runs inside the wait so the download event is being
                                // listened for before it can fire.
                                var downloadTask = page.RunAndWaitForDownloadAsync(async () =>
                                {
                                    await btn.ClickAsync();
                                });
                                var download = await downloadTask;
                                await download.SaveAsAsync(filePath);
                            }
                        }
                    }


                    var locatorDownloadNotas_proxima = page.Locator("a.proximo");
                    var locatorDownloadNotas_proxima_existe = await locatorDownloadNotas_proxima.CountAsync();
                    // Paging stops when there is no next link or the counted last page has been
                    // reached.
                    if (locatorDownloadNotas_proxima_existe > 0 && p + 1 < NumeroDsPaginas)
                    {
                        // The first note link is read before the click, and the wait ends once
                        // the list shows a different first note.
                        var hrefAnterior = await page.Locator(".xml a.icone-default").First.GetAttributeAsync("href");
                        await locatorDownloadNotas_proxima.ClickAsync();
                        await page.WaitForFunctionAsync("h => { const a = document.querySelector('.xml a.icone-default'); return a !== null && a.getAttribute('href') !== h; }", hrefAnterior);
                    }
                    else
                    {
                        break;
                    }

                }
                await browser.CloseAsync();
            }
            catch (Exception ex)
            {
                // The message joins string-table text with the exception message and stack trace.
                string mensagem = global::Resources.StringTable.GetString87() + ex.Message + global::Resources.StringTable.GetString88() + ex.StackTrace;
                MessageBox.Show(mensagem, global::Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every path, including the early return, so the browser and Playwright
                // are always released.
                await FecharNavegadorAsync(browser, playwright);
            }

        }

        /// <summary>
        /// Closes the browser, if one was launched, and disposes Playwright. A browser that is
        /// already closed, or fails to close, is passed over.
        /// </summary>
        private async Task FecharNavegadorAsync(IBrowser browser, IPlaywright playwright)
        {
            if (browser != null)
            {
                try
                {
                    await browser.CloseAsync();
                }
                catch (Exception)
                {
                }
            }
            // Playwright is disposed even when the browser was never launched.
            playwright?.Dispose();
        }
    }
}
