/*
 * For each company loaded through dataAccess, opens a visible Chromium browser with Playwright and
 * signs in to a web portal with the company's Cnpj and NFS-e password. It then downloads note
 * files month by month across the range set in StartDatePicker and EndDatePicker. Each month
 * window is queried twice on the same logged-in page, first for issued notes and then for received
 * notes, using the same date-entry, result-table and paging steps. A row's file is saved under
 * pastaDownloads in a folder built from company code and name, year, month, a kind folder and a
 * status folder read from the row's first button, and files already on disk are skipped.
 * Exceptions are caught at block, month and company level, and logWriter gets a line for each
 * empty query and a per-company count summary.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Playwright;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// Because this is async void, the caller gets control back at the first await and cannot
        /// observe completion or exceptions. The awaits resume on the UI context, so the form's
        /// controls can be read and written between browser steps.
        /// </summary>
        private async void BaixarDeCnpj()
        {
            // Called before listaEmpresas is read, which serves both as the list the outer loop
            // walks and as the lookup table used to name download folders for issued and received
            // notes.
            dataAccess.SelecionarTodasEmpresas();
            // Root folder for every saved file; it is created again for each company before the
            // browser starts.
            string pastaDownloads = Resources.StringTable.CachedString1210();
            int totalRecebidasBaixadas = 0;
            int totalEmitidasBaixadas = 0;
            foreach (W_classes.minhareceita.Empresa e in dataAccess.listaEmpresas)
            {
                // Both counters are reset per company, so the summary line only counts this
                // company's files. totalEmitidasBaixadas counts issued files and totalRecebidasBaixadas counts received files.
                totalRecebidasBaixadas = 0;
                totalEmitidasBaixadas = 0;
                // Shows which company is being processed as id, the GetString69 separator, then
                // company name.
                FooterLabel.Text = e.id_sistema_interno + Resources.StringTable.GetString69() + e.RazaoSocial;
                // This log line is written only when both password fields equal the GetString16
                // string, while the skip below checks only the NFS-e password for null or empty.
                if (e.senha_acesso_nfse == Resources.StringTable.GetString16() && e.senha_certificado == Resources.StringTable.GetString16())
                {
                    logWriter.WriteLine(Resources.StringTable.GetString16292() + e.id_sistema_interno + Resources.StringTable.GetString16293() + e.Cnpj + Resources.StringTable.GetString69() + e.RazaoSocial + Resources.StringTable.GetString16294() + StartDatePicker.Value.Date.ToString(Resources.StringTable.GetString68())
                                                + Resources.StringTable.GetString13530() + EndDatePicker.Value.Date.ToString(Resources.StringTable.GetString68()));
                }

                // A company with no NFS-e password is skipped before any browser starts, and it
                // gets no summary line at the end.
                if (string.IsNullOrEmpty(e.senha_acesso_nfse))
                {
                    continue;
                }
                // Pumps pending window messages so the footer text set above is painted before the
                // long browser work begins.
                Application.DoEvents();
                IPlaywright playwright = null;
                IBrowser browser = null;
                try
                {
                    // One holder is shared by every download step of this company; its Page is set
                    // below before any step runs.
                    var holder = new PageHolder2();
                    Directory.CreateDirectory(pastaDownloads);
                    // A new Playwright instance and browser per company means each login starts
                    // from a fresh context with no session left from the company before.
                    playwright = await Playwright.CreateAsync();
                    browser = await playwright.Chromium.LaunchAsync(new BrowserTypeLaunchOptions { Headless = false, ExecutablePath = Resources.StringTable.GetString16268() });
                    // AcceptDownloads is needed so RunAndWaitForDownloadAsync can return downloads
                    // that SaveAsAsync can store.
                    var context = await browser.NewContextAsync(new BrowserNewContextOptions { AcceptDownloads = true });
                    var page = await context.NewPageAsync();
                    holder.Page = page;

                    DateTime primeiroDiaDoMes;

                    // The filter range is read from the pickers for each company, so every company
                    // uses the values showing at that moment.
                    DateTime inicioFiltro = StartDatePicker.Value.Date;
                    DateTime finalFiltro = EndDatePicker.Value.Date;

                    DateTime ultimoDiaDoMes;

                    //este for é para obter os xmls por cnpj, o primeiro  do mês marcado e o ultimo dia deste mesmo mês, depois aumenta mais um mês para refazer a consulta até o mês final marcado
                    primeiroDiaDoMes = new DateTime(inicioFiltro.Year, inicioFiltro.Month, 1);

                    //entra no portal do gov nacional e faz o login da empresa
                    await page.GotoAsync(Resources.StringTable.GetString16269());
                    // Fields are located by accessible name. Any exception during login goes to
                    // the outer catch and skips every month for this company.
                    await page.GetByRole(AriaRole.Textbox, new PageGetByRoleOptions { Name = Resources.StringTable.GetString16270() }).FillAsync(e.Cnpj);
                    await page.GetByRole(AriaRole.Textbox, new PageGetByRoleOptions { Name = Resources.StringTable.GetString239() }).FillAsync(e.senha_acesso_nfse);
                    await page.GetByRole(AriaRole.Button, new PageGetByRoleOptions { Name = Resources.StringTable.GetString16271() }).ClickAsync();
                    await page.WaitForLoadStateAsync(LoadState.NetworkIdle);
                    // The window always starts on day 1 of a month, not on the picked day. For a
                    // start on the 15th and an end on the 10th two months later, the windows are
                    // the whole first month, the whole second month, and the 1st to the 10th of
                    // the third month.
                    while (primeiroDiaDoMes <= finalFiltro)
                    {
                        // Copy of the window start used for typing dates and for the year and
                        // month folders; primeiroDiaDoMes itself changes only at ProximoMes.
                        DateTime primeiroDiaDoMes2 = primeiroDiaDoMes;
                        // Adding a month to day 1 and stepping back one day gives the month's last
                        // day, such as the 30th for a 30-day month or the 29th for a leap-year
                        // February. The last window is cut at finalFiltro.
                        ultimoDiaDoMes = primeiroDiaDoMes.AddMonths(1).AddDays(-1);
                        if (ultimoDiaDoMes > finalFiltro)
                            ultimoDiaDoMes = finalFiltro;

                        // An exception in the issued part ends that part for this month only;
                        // control falls through to Recebidas and the received query still runs.
                        try
                        {
                            //entra na consulta das notas emitidas e faz a consulta pelo período do mês marcado
                            await page.GotoAsync(Resources.StringTable.GetString16273());
                            await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                            // The trimmed text, with GetString16275 matches removed, is later used
                            // as the CNPJ key that picks the company folder for every row on this
                            // query.
                            var textoQtdNotas = await page.Locator(Resources.StringTable.GetString16274()).InnerTextAsync();
                            textoQtdNotas = textoQtdNotas.Trim();
                            textoQtdNotas = Regex.Replace(textoQtdNotas, Resources.StringTable.GetString16275(), Resources.StringTable.GetString16());

                            await page.Locator(Resources.StringTable.GetString16276()).ClickAsync();
                            // Each date is typed with the GetString68 format into the field
                            // clicked just before, and GetString16278 is then pressed before the
                            // search button is clicked.
                            await page.Keyboard.TypeAsync(primeiroDiaDoMes2.ToString(Resources.StringTable.GetString68()));
                            await page.Locator(Resources.StringTable.GetString16277()).ClickAsync();
                            await page.Keyboard.TypeAsync(ultimoDiaDoMes.ToString(Resources.StringTable.GetString68()));
                            await page.Keyboard.PressAsync(Resources.StringTable.GetString16278());
                            await page.GetByRole(AriaRole.Button, new PageGetByRoleOptions { Name = Resources.StringTable.GetString16279() }).ClickAsync();
                            // A fixed two-second pause, not a load-state wait, lets the results
                            // appear before the table is counted.
                            await page.WaitForTimeoutAsync(2000);
                            var tbNotas = page.Locator(Resources.StringTable.GetString16280());
                            int qt = await tbNotas.CountAsync();

                            // No results table means the log line is written and the rest of the
                            // issued part is skipped. This month's received query and later months
                            // are still queried.
                            if (qt == 0)
                            {
                                //fazer o log e seguir para as notas recebidas
                                logWriter.WriteLine(Resources.StringTable.GetString16295() + e.id_sistema_interno + Resources.StringTable.GetString16293() + e.Cnpj + Resources.StringTable.GetString69() + e.RazaoSocial + Resources.StringTable.GetString16294() + StartDatePicker.Value.Date.ToString(Resources.StringTable.GetString68())
                                            + Resources.StringTable.GetString13530() + EndDatePicker.Value.Date.ToString(Resources.StringTable.GetString68()));

                                // Jumps out of this try block straight to the received query for
                                // the same month.
                                goto Recebidas;
                            }

                            var textoTabela = await tbNotas.InnerTextAsync();
                            // The total is taken as the third space-separated word of the table
                            // text; a text such as "a b 37 c" gives 37. Fewer than three words or
                            // a non-numeric word throws, and the empty catch sends control to
                            // Recebidas.
                            int qtdNotas = int.Parse(textoTabela.Split(' ')[2]);
                            int quantidadeBaixada = 0;
                            // quantidadeBaixada counts rows visited, including rows with no link
                            // or an existing file, so the loop ends once rows seen reach the
                            // parsed total or the break below leaves it.
                            while (quantidadeBaixada < qtdNotas)
                            {
                                //clicar em cada tr para obter todos os dados necessarios para salvar arquivo no caminho correto
                                await page.WaitForSelectorAsync(Resources.StringTable.GetString16296(), new PageWaitForSelectorOptions { Timeout = 30000 });

                                var rows = page.Locator(Resources.StringTable.GetString16281());

                                int rowCount = await rows.CountAsync();
                                for (int j = 0; j < rowCount; j++)
                                {
                                    // Each row gets its own step bound to the shared holder, so
                                    // the download below runs on the same logged-in page.
                                    var passo = new DownloadStep();
                                    passo.Holder = holder;
                                    var currentRow = rows.Nth(j);
                                    var buttons = currentRow.Locator(Resources.StringTable.GetString16282());
                                    int buttonCount = await buttons.CountAsync();

                                    string cpfCnpjPrimeiraLinha;
                                    // The first button's GetString16283 attribute is tried, then
                                    // its GetString16297 attribute, then the GetString16298
                                    // string; rows with no button use GetString16299. This value
                                    // picks the status folder.
                                    if (buttonCount > 0)
                                    {
                                        string firstValue = await buttons.First.GetAttributeAsync(Resources.StringTable.GetString16283());

                                        if (firstValue == null)
                                        {
                                            firstValue = await buttons.First.GetAttributeAsync(Resources.StringTable.GetString16297());
                                        }

                                        cpfCnpjPrimeiraLinha = firstValue ?? Resources.StringTable.GetString16298();
                                    }
                                    else
                                    {
                                        cpfCnpjPrimeiraLinha = Resources.StringTable.GetString16299();
                                    }

                                    // The lookup key comes from the query-page text read before
                                    // the loop, not from the row, so every row of this query
                                    // resolves to the same company folder.
                                    string cnpj = Regex.Replace(textoQtdNotas, Resources.StringTable.GetString16275(), Resources.StringTable.GetString16());
                                    // Year and month come from the window start, so all files of
                                    // one month share one year and month folder; the month is
                                    // written with the GetString13475 format.
                                    DateTime dt = DateTime.ParseExact(primeiroDiaDoMes2.ToString(Resources.StringTable.GetString68()), Resources.StringTable.GetString68(), CultureInfo.InvariantCulture);
                                    string ano = dt.Year.ToString();
                                    string mes = dt.Month.ToString(Resources.StringTable.GetString13475());
                                    string competenciaBusca = Resources.StringTable.GetString16300();
                                    string cabecalho;
                                    // Only the two values GetString16284 and GetString16301 get a
                                    // folder of their own; any other attribute value, including
                                    // the fallbacks, goes to the GetString142 folder.
                                    if (cpfCnpjPrimeiraLinha == Resources.StringTable.GetString16284())
                                    {
                                        cabecalho = Resources.StringTable.GetString16284();
                                    }
                                    else if (cpfCnpjPrimeiraLinha == Resources.StringTable.GetString16301())
                                    {
                                        cabecalho = Resources.StringTable.GetString16301();
                                    }
                                    else
                                    {
                                        cabecalho = Resources.StringTable.GetString142();
                                    }
                                    // These keep their GetString16 defaults when no company in the
                                    // list has a matching Cnpj.
                                    string codigoEmpresa = Resources.StringTable.GetString16();
                                    string empresa = Resources.StringTable.GetString16();

                                    // Linear search through the loaded companies; the first Cnpj
                                    // match wins.
                                    foreach (W_classes.minhareceita.Empresa empr in dataAccess.listaEmpresas)
                                    {
                                        if (empr.Cnpj == cnpj)
                                        {
                                            codigoEmpresa = empr.id_sistema_interno.ToString();
                                            empresa = empr.RazaoSocial.ToString();
                                            break;
                                        }
                                    }
                                    // Layout is root, then code plus separator plus name, then
                                    // year, month, the GetString16300 kind folder and the status
                                    // folder.
                                    string pasta = Path.Combine(pastaDownloads, codigoEmpresa + Resources.StringTable.GetString69() + empresa, ano, mes, competenciaBusca, cabecalho);

                                    Directory.CreateDirectory(pasta);

                                    // The link is read from the GetString16288 attribute of the
                                    // first GetString16287 element in the row. A null or empty
                                    // link saves nothing, but the row is still counted below.
                                    passo.Expression = await currentRow.Locator(Resources.StringTable.GetString16287()).First.GetAttributeAsync(Resources.StringTable.GetString16288());

                                    if (!string.IsNullOrEmpty(passo.Expression))
                                    {
                                        // Extrair o nome do arquivo da URL
                                        string fileName = passo.Expression.Split('/').Last();
                                        // The saved name is the last segment after '/' in the
                                        // link, with the CachedString909 extension added.
                                        string caminhoArquivo = Path.Combine(pasta, fileName + Resources.StringTable.CachedString909());

                                        // Existing files are skipped, so running the same range
                                        // again downloads only what is new. totalEmitidasBaixadas counts only new
                                        // downloads.
                                        if (!File.Exists(caminhoArquivo))
                                        {
                                            // Iniciar o download da nota fiscal
                                            var download = await passo.Holder.Page.RunAndWaitForDownloadAsync(passo.RunAsync);
                                            totalEmitidasBaixadas++;

                                            // Salvar o arquivo
                                            await download.SaveAsAsync(caminhoArquivo);
                                        }
                                    }
                                    // Counted once per row visited, whether or not a file was
                                    // saved.
                                    quantidadeBaixada++;
                                }

                                //caso tenha mais páginas clica no botão pra passar a próxima página do filtro
                                var pagination = page.Locator(Resources.StringTable.GetString16289());
                                int qtPaginator = await pagination.CountAsync();

                                if (qtPaginator > 0)
                                {
                                    // The load wait runs alongside the click so the page load
                                    // triggered by the click is awaited.
                                    await Task.WhenAll(
                                        pagination.ClickAsync(),  // Clica no elemento
                                        page.WaitForLoadStateAsync(LoadState.NetworkIdle)  // Aguarda carregamento da página
                                    );
                                }
                                else
                                {
                                    // With no next-page control the loop ends even if fewer rows
                                    // than the parsed total were visited.
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Reached after the issued part finishes, by the goto above, or after the
                        // issued part throws.
                        Recebidas:
                        try
                        {
                            //entra na consulta das notas recebidas e faz a consulta pelo mesmo período
                            await page.GotoAsync(Resources.StringTable.GetString16302());
                            await page.WaitForLoadStateAsync(LoadState.NetworkIdle);

                            // Unlike the issued query, First is taken here and GetString14248
                            // matches are removed before trimming; the result becomes the company
                            // key for received rows.
                            var textoQtdRecebidas = await page.Locator(Resources.StringTable.GetString16274()).First.InnerTextAsync();
                            textoQtdRecebidas = Regex.Replace(textoQtdRecebidas, Resources.StringTable.GetString14248(), Resources.StringTable.GetString16());
                            textoQtdRecebidas = textoQtdRecebidas.Trim();
                            textoQtdRecebidas = Regex.Replace(textoQtdRecebidas, Resources.StringTable.GetString16275(), Resources.StringTable.GetString16());

                            await page.Locator(Resources.StringTable.GetString16276()).ClickAsync();
                            await page.Keyboard.TypeAsync(primeiroDiaDoMes2.ToString(Resources.StringTable.GetString68()));
                            await page.Locator(Resources.StringTable.GetString16277()).ClickAsync();
                            await page.Keyboard.TypeAsync(ultimoDiaDoMes.ToString(Resources.StringTable.GetString68()));
                            await page.Keyboard.PressAsync(Resources.StringTable.GetString16278());
                            await page.GetByRole(AriaRole.Button, new PageGetByRoleOptions { Name = Resources.StringTable.GetString16279() }).ClickAsync();
                            // The received query waits five seconds after searching, against two
                            // for issued.
                            await page.WaitForTimeoutAsync(5000);
                            var tbRecebidas = page.Locator(Resources.StringTable.GetString16280());
                            int qtRecebidas = await tbRecebidas.CountAsync();

                            // Same as the issued query: no table means log and move on to the
                            // next month.
                            if (qtRecebidas == 0)
                            {
                                //fazer o log e seguir para o próximo mês
                                logWriter.WriteLine(Resources.StringTable.GetString16303() + e.id_sistema_interno + Resources.StringTable.GetString16293() + e.Cnpj + Resources.StringTable.GetString69() + e.RazaoSocial + Resources.StringTable.GetString16294() + StartDatePicker.Value.Date.ToString(Resources.StringTable.GetString68())
                                            + Resources.StringTable.GetString13530() + EndDatePicker.Value.Date.ToString(Resources.StringTable.GetString68()));

                                // Skips the rest of the received part and goes straight to
                                // advancing the month.
                                goto ProximoMes;
                            }

                            var textoTabelaRecebidas = await tbRecebidas.InnerTextAsync();
                            // Parsed the same way as the issued total; a bad text throws and the
                            // empty catch leads to ProximoMes.
                            int qtdRecebidas = int.Parse(textoTabelaRecebidas.Split(' ')[2]);
                            int recebidasLidas = 0;
                            // Counts reloads in a row made while no next-page control shows; it
                            // goes back to zero whenever paging succeeds.
                            int recarregamentos = 0;
                            // The loop ends only when rows visited reach the total. With a total
                            // of 25, ten rows per page and no next-page control, passes reach 10,
                            // 20 and then 30, revisiting the same rows after each reload; files
                            // already saved are skipped by the File.Exists check.
                            while (recebidasLidas < qtdRecebidas)
                            {
                                await page.WaitForSelectorAsync(Resources.StringTable.GetString16296(), new PageWaitForSelectorOptions { Timeout = 30000 });

                                var linhas = page.Locator(Resources.StringTable.GetString16281());
                                int qtLinhas = await linhas.CountAsync();
                                for (int k = 0; k < qtLinhas; k++)
                                {
                                    // Same role as the issued loop's step: bound to the shared
                                    // holder and given the row link, then run as the download
                                    // action.
                                    var navegacao = new NavigationStep();
                                    navegacao.Holder = holder;
                                    var linha = linhas.Nth(k);
                                    var botoes = linha.Locator(Resources.StringTable.GetString16282());
                                    int qtBotoes = await botoes.CountAsync();

                                    string situacao;
                                    // Same fallback order as the issued rows: GetString16283, then
                                    // GetString16297, then GetString16298; no button gives
                                    // GetString16299.
                                    if (qtBotoes > 0)
                                    {
                                        string valor = await botoes.First.GetAttributeAsync(Resources.StringTable.GetString16283());

                                        if (valor == null)
                                        {
                                            valor = await botoes.First.GetAttributeAsync(Resources.StringTable.GetString16297());
                                        }

                                        situacao = valor ?? Resources.StringTable.GetString16298();
                                    }
                                    else
                                    {
                                        situacao = Resources.StringTable.GetString16299();
                                    }

                                    string cnpjRecebida = Regex.Replace(textoQtdRecebidas, Resources.StringTable.GetString16275(), Resources.StringTable.GetString16());
                                    DateTime dtRecebida = DateTime.ParseExact(primeiroDiaDoMes2.ToString(Resources.StringTable.GetString68()), Resources.StringTable.GetString68(), CultureInfo.InvariantCulture);
                                    string anoRecebida = dtRecebida.Year.ToString();
                                    string mesRecebida = dtRecebida.Month.ToString(Resources.StringTable.GetString13475());
                                    // GetString16304 keeps received files in a separate kind
                                    // folder from the issued GetString16300 folder under the same
                                    // year and month.
                                    string tipoRecebida = Resources.StringTable.GetString16304();
                                    string subPasta;
                                    // Only GetString16305 and GetString16306 get a status folder
                                    // of their own; every other value shares GetString142.
                                    if (situacao == Resources.StringTable.GetString16305())
                                    {
                                        subPasta = Resources.StringTable.GetString16305();
                                    }
                                    else if (situacao == Resources.StringTable.GetString16306())
                                    {
                                        subPasta = Resources.StringTable.GetString16306();
                                    }
                                    else
                                    {
                                        subPasta = Resources.StringTable.GetString142();
                                    }
                                    string codigoRecebida = Resources.StringTable.GetString16();
                                    string empresaRecebida = Resources.StringTable.GetString16();

                                    // Same first-match lookup as the issued rows; without a match
                                    // the code and name keep their GetString16 defaults.
                                    foreach (W_classes.minhareceita.Empresa empr in dataAccess.listaEmpresas)
                                    {
                                        if (empr.Cnpj == cnpjRecebida)
                                        {
                                            codigoRecebida = empr.id_sistema_interno.ToString();
                                            empresaRecebida = empr.RazaoSocial.ToString();
                                            break;
                                        }
                                    }
                                    string pastaRecebida = Path.Combine(pastaDownloads, codigoRecebida + Resources.StringTable.GetString69() + empresaRecebida, anoRecebida, mesRecebida, tipoRecebida, subPasta);

                                    Directory.CreateDirectory(pastaRecebida);

                                    navegacao.Expression = await linha.Locator(Resources.StringTable.GetString16287()).First.GetAttributeAsync(Resources.StringTable.GetString16288());

                                    if (!string.IsNullOrEmpty(navegacao.Expression))
                                    {
                                        // Extrair o nome do arquivo da URL
                                        string nomeArquivo = navegacao.Expression.Split('/').Last();
                                        string caminhoRecebida = Path.Combine(pastaRecebida, nomeArquivo + Resources.StringTable.CachedString909());

                                        if (!File.Exists(caminhoRecebida))
                                        {
                                            // Iniciar o download da nota fiscal
                                            var downloadRecebida = await navegacao.Holder.Page.RunAndWaitForDownloadAsync(navegacao.RunAsync);
                                            // Counts only files that were not already on disk.
                                            totalRecebidasBaixadas++;

                                            // Salvar o arquivo
                                            await downloadRecebida.SaveAsAsync(caminhoRecebida);
                                        }
                                    }
                                    // Raised for every row visited, with or without a link, and
                                    // again when a reload shows the same rows.
                                    recebidasLidas++;
                                }

                                //caso tenha mais páginas clica no botão pra passar a próxima página, senão recarrega a página até 5 vezes
                                var paginacao = page.Locator(Resources.StringTable.GetString16289());
                                int qtPaginacao = await paginacao.CountAsync();

                                if (qtPaginacao > 0)
                                {
                                    // A page change clears the reload count, so each later page
                                    // without a next-page control may be reloaded up to five
                                    // times.
                                    recarregamentos = 0;
                                    await Task.WhenAll(
                                        paginacao.ClickAsync(),  // Clica no elemento
                                        page.WaitForLoadStateAsync(LoadState.NetworkIdle)  // Aguarda carregamento da página
                                    );
                                }
                                else if (recarregamentos < 5)
                                {
                                    recarregamentos++;
                                    // Reloads and waits for network idle, then waits for the rows
                                    // selector with Playwright's default timeout before the next
                                    // pass reads them.
                                    await page.ReloadAsync(new PageReloadOptions { WaitUntil = WaitUntilState.NetworkIdle });
                                    await page.WaitForSelectorAsync(Resources.StringTable.GetString16281());
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Reached after the received part, by its goto, or after it throws. The
                        // start stays on day 1, so adding a month always lands on day 1 of the
                        // next month.
                        ProximoMes:
                        primeiroDiaDoMes = primeiroDiaDoMes.AddMonths(1);

                    }

                    // Volta para o portal e fecha o navegador
                    await page.GotoAsync(Resources.StringTable.GetString16308());

                    await page.WaitForLoadStateAsync(LoadState.NetworkIdle);
                    await browser.CloseAsync();
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on every outcome; either argument is still null when creation failed
                    // before its assignment.
                    await FecharNavegadorAsync(browser, playwright);
                }

                // Written for every company that had a password, even after an exception, because
                // the catch blocks are empty. It reports totalEmitidasBaixadas for issued and totalRecebidasBaixadas for received.
                logWriter.WriteLine(Resources.StringTable.GetString16309() + e.id_sistema_interno + Resources.StringTable.GetString16293() + e.Cnpj + Resources.StringTable.GetString69() + e.RazaoSocial
                                           + Resources.StringTable.GetString16310() + totalEmitidasBaixadas.ToString() + Resources.StringTable.GetString16311() + totalRecebidasBaixadas.ToString()
                                           + Resources.StringTable.GetString16294() + StartDatePicker.Value.Date.ToString(Resources.StringTable.GetString68())
                                           + Resources.StringTable.GetString13530() + EndDatePicker.Value.Date.ToString(Resources.StringTable.GetString68()));

            }
        }
    }
}
