/*
 * Checks, per company, the NF-e and CT-e distribution web services for new documents, stores the
 * XML they return and keeps a status list on screen. Load prepares storage, fills list_empresas
 * from monitorXml and reads the save folder; the button or the Iniciar timer then calls
 * Busca_automatica_XML, which calls BuscarArquivoXmlNaReceitaFederal to walk the rows inside the
 * configured daily window and call Rodar for each. Rodar pages through NSUs, first for NF-e and
 * then for CT-e: ConsultarNFe or ConsultarCTe builds each request, the EnviarConsulta methods send
 * it with the company's certificate, and TratarRetornoSefaz advances the NSU and flags the end.
 * The export methods then unpack the collected responses into NFeEmitidas records, write files
 * through SalvarXml and hand the records to monitorXml for persistence. These steps share form
 * fields (Status_busca, the NSU fields, FinalDaListaDeNosDeXML) and monitorXml's lists, so they
 * must run in this order on the UI thread.
 */
namespace LorveRen
{
    using LorveRen.CTeDistribuicaoDFe;
    using LorveRen.NFeDistribuicaoDFe;
    using LorveRen.W_classes;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;

    using static W_classes.Monitor_de_XML;

    public partial class Frmmonitoramento : Form
    {
        /// <summary>
        /// Passed unchanged to FrmCadastrarEmpresaMoniorXML and FrmAcompanhamentodenotas when
        /// either is opened from this form.
        /// </summary>
        public string conexao_banco_de_dados_monitorXML = "";

        /// <summary>
        /// Backing field for NSU_ja_solicitado. It holds every NSU already requested in the current
        /// phase, each wrapped in pipes, e.g. "|1||50||100|", so Rodar can check membership with
        /// Contains on "|" + nsu + "|".
        /// </summary>
        private string nsuJaSolicitado;

        /// <summary>
        /// Set in Frmmonitoramento_Load from the workspace initializer's data path.
        /// </summary>
        public string local = "";

        /// <summary>
        /// Shared working store: lst_Empresas is the company list, lst_RetornoSefaz holds the raw
        /// service responses collected by TratarRetornoSefaz, and lista_NFeEmitidas holds the
        /// parsed records built by the export methods. Rodar and the export methods clear and
        /// refill these lists, so their contents are only valid between those steps.
        /// </summary>
        private Monitor_de_XML monitorXml = new Monitor_de_XML();
        /// <summary>
        /// Source of the general configuration rows, the registered companies list and the
        /// EncryptString/DecryptString pair applied to the CNPJ and name columns.
        /// </summary>
        private Acesso_dados acessoDados = new Acesso_dados();
        private App.Resources.WorkspaceInitializer localInstalacao = new App.Resources.WorkspaceInitializer();

        /// <summary>
        /// Running status of the current phase. TratarRetornoSefaz overwrites it from each
        /// response, Rodar stops paging when it equals "Status: Limite diario consumido" and then
        /// persists and displays it, and the export methods replace it with a count message.
        /// </summary>
        public string Status_busca = "";
        /// <summary>
        /// Root folder for saved XML. It is reread from the general configuration at load and
        /// before each search, and an empty value blocks every search.
        /// </summary>
        public string Caminho_salvar_xml = "";
        /// <summary>
        /// Start and end of today's active window, as strings parsed with TimeSpan.Parse (e.g.
        /// "08:00"). Only Configuracao_de_monitoramento writes them, and it leaves them unchanged
        /// when no active entry matches today.
        /// </summary>
        public string Horario_Inicio_monitoramento = "";
        public string Horario_Fim_monitoramento = "";
        /// <summary>
        /// True while BuscarArquivoXmlNaReceitaFederal is walking the rows, and false again once
        /// the walk ends.
        /// </summary>
        public bool IsLoopRunning = false;

        List<certificado_instalados> certificadosInstalados = new List<certificado_instalados>();

        public string NSU_ja_solicitado { get => nsuJaSolicitado; set => nsuJaSolicitado = value; }

        /// <summary>
        /// Next NSU to request. Rodar seeds it from the company's stored value (or "1"),
        /// TratarRetornoSefaz replaces it with the response's last NSU, and Rodar finally persists
        /// it as the company's new starting point.
        /// </summary>
        public string NSU_ultNSU_consulta = "";

        /// <summary>
        /// End-of-list flag for the current paging phase. Empty means more pages may follow;
        /// TratarRetornoSefaz makes it non-empty when the last and maximum NSU in a response are
        /// equal, which makes Rodar stop requesting.
        /// </summary>
        public string FinalDaListaDeNosDeXML = "";

        public class certificado_instalados
        {
            public string codigo { get; set; }
            public string nome { get; set; }
            public string cnpj { get; set; }
            public string vencimento { get; set; }
        }

        /// <summary>
        /// InitializeComponent builds the controls and wires the Load, Click, MouseDoubleClick and
        /// Tick handlers used below.
        /// </summary>
        public Frmmonitoramento()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form loads. The storage setup call comes first because
        /// ListaDeEmpresas reads through the same monitorXml instance right after it.
        /// </summary>
        private void Frmmonitoramento_Load(object sender, EventArgs e)
        {
            monitorXml.CriarTabelaSQlite();
            local = localInstalacao.ResolveDataPath();
            ListaDeEmpresas();


            // When there are several configuration rows, the last one's folder wins. With no rows
            // the folder stays "" and the warning below is shown.
            acessoDados.Selecionarconfiguracao_gerais();
            foreach (var config in acessoDados.lista_configuracao_gerais)
            {
                Caminho_salvar_xml = config.Caminho_salvar_xml;
            }

            if (Caminho_salvar_xml == "")
            {
                MessageBox.Show("Necessário indicar uma pasta em 'Configuração geral', em seguida clicar em gravar (botão do disquete) para aparecer um botão 'Busca de XML'.", "Atenção");
            }


        }
        /// <summary>
        /// Opens company registration as a non-modal child of the same MDI parent. This form's list
        /// is not reloaded here, so new companies appear only after ListaDeEmpresas runs again.
        /// </summary>
        private void btnCadastrarEmpresa_Click(object sender, EventArgs e)
        {
            var cadastro = new FrmCadastrarEmpresaMoniorXML();
            cadastro.MdiParent = this.MdiParent;
            cadastro.conexao_banco_de_dados_monitorXML = conexao_banco_de_dados_monitorXML;
            cadastro.Show();
        }
        /// <summary>
        /// Rebuilds list_empresas from monitorXml.lst_Empresas. Each row's sub items are, by index:
        /// 0 empty checkbox text, 1 internal id or "", 2 encrypted CNPJ, 3 UF, 4 encrypted company
        /// name, 5 ciencia, 6 certificate expiry, 7 NF-e status, 8 NF-e last check, 9 CT-e status,
        /// 10 CT-e last check. Rodar, the double-click handler and VerificarCetificadoVencido
        /// address cells by these indices, so the order must stay as it is.
        /// </summary>
        public void ListaDeEmpresas()
        {
            // Both sources are reloaded before the list is cleared, so the rebuild matches the
            // CNPJs from lst_Empresas against the current registered companies.
            monitorXml.ConsultarEmpresas();
            acessoDados.SelecionarTodasEmpresas();

            list_empresas.Items.Clear();
            int i = 0;

            foreach (var empresa in monitorXml.lst_Empresas)
            {
                ListViewItem item = new ListViewItem();

                item.Text = "";
                string Empresa_ja_cadastrada = "";
                // Linear search for a registered company with the same CNPJ; the first match
                // supplies sub item 1 and sets the marker so the empty placeholder below is
                // skipped. With no match, the placeholder still keeps the later cells at their
                // fixed indices.
                foreach (var cadastrada in acessoDados.listaEmpresas)
                {
                    if (cadastrada.Cnpj == empresa.cnpj)
                    {
                        item.SubItems.Add(cadastrada.id_sistema_interno.ToString());

                        Empresa_ja_cadastrada = "NAO";
                        break;
                    }
                }
                if (Empresa_ja_cadastrada == "")
                {
                    item.SubItems.Add("");
                }


                // The CNPJ is stored encrypted, so code reading sub item 2 must call DecryptString
                // to get digits back, as the double-click handler does.
                item.SubItems.Add(acessoDados.EncryptString(empresa.cnpj));

                item.SubItems.Add(empresa.uf);


                item.SubItems.Add(acessoDados.EncryptString(empresa.razao_social));

                item.SubItems.Add(empresa.ciencia_operacao);

                item.SubItems.Add(empresa.vencimento);

                item.SubItems.Add(empresa.status_NFE);

                item.SubItems.Add(empresa.ultima_verificacao_NFE);

                item.SubItems.Add(empresa.status_CTE);

                item.SubItems.Add(empresa.ultima_verificacao_CTE);

                this.list_empresas.Items.Add(item);

                i = i + 1;
            }

            // DoEvents lets the window repaint the rebuilt list before the expiry check; it also
            // lets other queued UI events run at this point.
            Application.DoEvents();

            // Must run after the rows exist, since it colours rows by reading sub item 6.
            VerificarCetificadoVencido();


            Application.DoEvents();
        }
        /// <summary>
        /// Opens the note tracking form for the first selected row. If no row is selected, the form
        /// opens with Cnpjdestinatario left unset and its title unchanged.
        /// </summary>
        private void list_empresas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FrmAcompanhamentodenotas formMonitorXMLdfg = new FrmAcompanhamentodenotas();

            for (int p = 0; p < list_empresas.Items.Count; p++)
            {
                if (list_empresas.Items[p].Selected == true)
                {
                    // Decrypts sub item 2 and strips ".", "-" and "/", so a masked CNPJ such as
                    // 12.345.678/0001-90 becomes the fourteen digits 12345678000190.
                    formMonitorXMLdfg.Cnpjdestinatario = acessoDados.DecryptString(list_empresas.Items[p].SubItems[2].Text).Replace("-", "").Replace(".", "").Replace("/", "");
                    // Appends sub item 4's text to the child form's title.
                    formMonitorXMLdfg.Text = formMonitorXMLdfg.Text + " - " + list_empresas.Items[p].SubItems[4].Text;
                    break;
                }
            }
            formMonitorXMLdfg.MdiParent = this.MdiParent;

            formMonitorXMLdfg.conexao_banco_de_dados_monitorXML = conexao_banco_de_dados_monitorXML;

            formMonitorXMLdfg.Show();
        }

        /// <summary>
        /// Manual start of the same search that the Iniciar timer runs each hour.
        /// </summary>
        private void btnBuscaDeXML_Click(object sender, EventArgs e)
        {
            Busca_automatica_XML();
        }

        /// <summary>
        /// Walks list_empresas row by row and calls Rodar for each row while the current time lies
        /// in today's configured window. Leaving the window or lacking a schedule ends the walk for
        /// all remaining rows, not just the current one. Iniciar is re-enabled at the end only when
        /// the folder is set and the form is found; on the other paths it stays disabled after
        /// Busca_automatica_XML turned it off.
        /// </summary>
        public void BuscarArquivoXmlNaReceitaFederal()
        {
            // Reread here so a folder saved in the configuration after load is picked up without
            // reopening the form.
            acessoDados.Selecionarconfiguracao_gerais();
            foreach (var config in acessoDados.lista_configuracao_gerais)
            {
                Caminho_salvar_xml = config.Caminho_salvar_xml;
            }
            if (Caminho_salvar_xml != "")
            {
                // Looks the form up by its Name in Application.OpenForms; if no open form has that
                // name, nothing is searched.
                Frmmonitoramento menu = (Frmmonitoramento)Application.OpenForms["Frmmonitoramento"];

                if (Caminho_salvar_xml != "")
                {
                    if (menu != null)
                    {
                        // lst_Empresas is reloaded so Rodar sees each company's latest stored NSUs
                        // and certificate serial.
                        monitorXml.lst_Empresas.Clear();
                        monitorXml.ConsultarEmpresas();


                        for (int p = 0; p < menu.list_empresas.Items.Count; p++)
                        {
                            // The schedule is reloaded on every row, so an edit to today's hours
                            // in the configuration takes effect from the next company.
                            IsLoopRunning = true;

                            Configuracao_de_monitoramento();


                            // TimeSpan.Parse throws on text that is not a time of day, so stored
                            // hours must be in a form such as "08:00".
                            if (!string.IsNullOrEmpty(Horario_Inicio_monitoramento) && !string.IsNullOrEmpty(Horario_Fim_monitoramento))
                            {
                                TimeSpan inicioMonitoramento = TimeSpan.Parse(Horario_Inicio_monitoramento);
                                TimeSpan fimMonitoramento = TimeSpan.Parse(Horario_Fim_monitoramento);
                                TimeSpan agora = DateTime.Now.TimeOfDay;

                                // Normal window. With 08:00–18:00, a run at 12:00 calls Rodar,
                                // while at 19:00 the loop stops.
                                if (inicioMonitoramento <= fimMonitoramento)
                                {
                                    if (agora >= inicioMonitoramento && agora <= fimMonitoramento)
                                    {
                                        Rodar(p);

                                    }
                                    else
                                    {

                                        break;
                                    }
                                }
                                else
                                {

                                    // The window crosses midnight because the start is later than
                                    // the end. With 22:00–06:00, both 23:00 (after start) and
                                    // 03:00 (before end) call Rodar, while 12:00 stops the loop.
                                    if (agora >= inicioMonitoramento || agora <= fimMonitoramento)
                                    {

                                        Rodar(p);
                                    }
                                    else
                                    {

                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // No active schedule for today has been loaded, so the user is
                                // told once and the walk stops.
                                MessageBox.Show("Favor cadastrar o horário de execução.", "Atenção");
                                break;
                            }

                        }

                        // Re-arming the timer here, after every row is done, means the next hourly
                        // tick is counted from the end of this search.
                        IsLoopRunning = false;
                        Iniciar.Enabled = true;
                    }
                }
            }
            // Separate check so a missing folder is reported whether or not the lookup above ran.
            if (Caminho_salvar_xml == "")
            {
                MessageBox.Show("Necessário indicar uma pasta em 'Configuração geral', em seguida clicar em gravar (botão do disquete) para aparecer um botão 'Busca de XML'.", "Atenção");
            }
        }

        /// <summary>
        /// Runs both paging phases for the company in row posicao, but only when the row is
        /// checked. The matching lst_Empresas entry is found by CNPJ. Each phase sends requests
        /// until the end flag or the daily limit status appears (at most 1000 iterations), persists
        /// the last NSU and status, updates the row's cells and exports the collected documents.
        /// </summary>
        public void Rodar(int posicao)
        {
            if (Caminho_salvar_xml != "")
            {
                Frmmonitoramento menu = (Frmmonitoramento)Application.OpenForms["Frmmonitoramento"];

                if (menu != null)
                {


                    if (!string.IsNullOrEmpty(Horario_Inicio_monitoramento) && !string.IsNullOrEmpty(Horario_Fim_monitoramento))
                    {
                        // Moves the selection to the row being processed and scrolls it into view,
                        // so the user can see which company is running.
                        foreach (ListViewItem item in list_empresas.Items)
                        {
                            item.Selected = false;
                        }
                        ListViewItem itemAtual = list_empresas.Items[posicao];
                        itemAtual.Selected = true;
                        itemAtual.EnsureVisible();
                        // Starts with no stored responses and empty paging state so nothing from
                        // the previous company leaks into this one.
                        monitorXml.lst_RetornoSefaz.Clear();
                        FinalDaListaDeNosDeXML = "";
                        NSU_ultNSU_consulta = "";

                        if (menu.list_empresas.Items[posicao].Checked == true)
                        {
                            // Every company is scanned; the reset of NSU_ja_solicitado and
                            // Status_busca happens on each pass, and the work below runs for the
                            // entry whose CNPJ equals the row's sub item 2 text with ".", "/" and
                            // "-" removed.
                            foreach (var empresa in monitorXml.lst_Empresas)
                            {

                                NSU_ja_solicitado = "";
                                Status_busca = "Status: descompactando";
                                if (empresa.cnpj == menu.list_empresas.Items[posicao].SubItems[2].Text.Replace(".", "").Replace("/", "").Replace("-", ""))
                                {

                                    NSU_ultNSU_consulta = empresa.ultimo_nsu;

                                    list_empresas.Items[posicao].SubItems[7].Text = "Status: em andamento NFe";
                                    System.Windows.Forms.Application.DoEvents();




                                    // A company that has never been queried (no stored NSU) starts
                                    // from "1".
                                    if (NSU_ultNSU_consulta == "" || NSU_ultNSU_consulta == null)
                                    {
                                        NSU_ultNSU_consulta = "1";
                                    }



                                    // Paging loop. Example: start "1", a response with last 50 and
                                    // max 120 sets the next NSU to 50, a second to 100, and a
                                    // third with 100/120... until last equals max, which sets
                                    // FinalDaListaDeNosDeXML and breaks. An NSU already in
                                    // NSU_ja_solicitado is not sent again, so once the NSU stops
                                    // moving (for instance after a failed call) the remaining
                                    // iterations send nothing.
                                    for (int g = 0; g < 1000; g++)
                                    {

                                        if (NSU_ja_solicitado.Contains("|" + NSU_ultNSU_consulta + "|") == false)
                                        {
                                            ConsultarNFe(empresa.uf_ibge, empresa.cnpj, NSU_ultNSU_consulta, empresa.serial_certificado);
                                            if (FinalDaListaDeNosDeXML != "" || Status_busca == "Status: Limite diario consumido")
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Stores the NSU reached as the company's starting point for
                                    // the next NF-e run, along with the time and final status.
                                    monitorXml.AtualizandoUltimoNSU(empresa.cnpj, NSU_ultNSU_consulta, DateTime.Now.ToString(), Status_busca);
                                    list_empresas.Items[posicao].SubItems[7].Text = Status_busca;
                                    list_empresas.Items[posicao].SubItems[8].Text = DateTime.Now.ToString();

                                    // Export runs only when at least one response was stored by
                                    // TratarRetornoSefaz during this run.
                                    if (monitorXml.lst_RetornoSefaz.Count() > 0)
                                    {
                                        ExportarXMLDoDOCZIP(empresa.cnpj);

                                    }

                                    System.Windows.Forms.Application.DoEvents();

                                    // Resets the paging state for the CT-e phase, which starts
                                    // from the company's separate ultimo_nsu_fretes value rather
                                    // than the NF-e NSU.
                                    FinalDaListaDeNosDeXML = "";
                                    NSU_ja_solicitado = "";
                                    Status_busca = "Status: descompactando";
                                    NSU_ultNSU_consulta = empresa.ultimo_nsu_fretes;

                                    // Shows the value from coi.cpt.iy in the CT-e status cell
                                    // while this phase runs.
                                    list_empresas.Items[posicao].SubItems[9].Text = coi.cpt.iy();
                                    System.Windows.Forms.Application.DoEvents();

                                    if (NSU_ultNSU_consulta == "" || NSU_ultNSU_consulta == null)
                                    {
                                        NSU_ultNSU_consulta = "1";
                                    }

                                    // Same paging loop as the NF-e phase, sending through
                                    // ConsultarCTe; TratarRetornoSefaz updates the same shared
                                    // fields.
                                    for (int g = 0; g < 1000; g++)
                                    {

                                        if (NSU_ja_solicitado.Contains("|" + NSU_ultNSU_consulta + "|") == false)
                                        {
                                            ConsultarCTe(empresa.uf_ibge, empresa.cnpj, NSU_ultNSU_consulta, empresa.serial_certificado);
                                            if (FinalDaListaDeNosDeXML != "" || Status_busca == "Status: Limite diario consumido")
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Persists the CT-e NSU through its own method, separately
                                    // from the NF-e one.
                                    monitorXml.AtualizandoUltimoNSU_CTE(empresa.cnpj, NSU_ultNSU_consulta, DateTime.Now.ToString(), Status_busca);
                                    list_empresas.Items[posicao].SubItems[9].Text = Status_busca;
                                    list_empresas.Items[posicao].SubItems[10].Text = DateTime.Now.ToString();

                                    // lst_RetornoSefaz is not cleared between the phases, so this
                                    // count and the export see every response stored since the
                                    // reset at the start of Rodar.
                                    if (monitorXml.lst_RetornoSefaz.Count() > 0)
                                    {
                                        ExportarXMLDoDOCZIP_CTE(empresa.cnpj);

                                    }

                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the NF-e distribution request by concatenating fixed fragments from coi.cpt
        /// around the state code, CNPJ and NSU, and sends it when the company has a certificate
        /// serial.
        /// </summary>
        private void ConsultarNFe(string ufIbge, string cnpj, string nsu, string serialCertificado)
        {
            string requisicao = coi.cpt.iZ() + ufIbge + coi.cpt.iz() + cnpj + coi.cpt.JA() + nsu + coi.cpt.Ja();
            // LoadXml throws if the assembled text is not well-formed XML, so the three inserted
            // values must not contain markup characters.
            XmlDocument documento = CarregarXml(requisicao);
            // The NSU is recorded before sending, so it counts as requested even when no serial is
            // set or the call fails, which stops Rodar from repeating it.
            NSU_ja_solicitado = NSU_ja_solicitado + "|" + nsu + "|";
            if (serialCertificado != "")
            {
                EnviarConsultaNFe(documento, serialCertificado);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// CT-e counterpart of ConsultarNFe, built from a different set of coi.cpt fragments with
        /// the same three inserted values.
        /// </summary>
        private void ConsultarCTe(string ufIbge, string cnpj, string nsu, string serialCertificado)
        {
            string requisicao = coi.cpt.JU() + ufIbge + coi.cpt.iz() + cnpj + coi.cpt.Ju() + nsu + coi.cpt.JV();
            XmlDocument documento = CarregarXml(requisicao);
            NSU_ja_solicitado = NSU_ja_solicitado + "|" + nsu + "|";
            if (serialCertificado != "")
            {
                EnviarConsultaCTe(documento, serialCertificado);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Parses an XML string into a new XmlDocument; used for requests, responses and the
        /// unpacked documents alike.
        /// </summary>
        private XmlDocument CarregarXml(string xml)
        {
            XmlDocument documento = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the text are not fetched
            // while parsing.
            documento.XmlResolver = null;
            documento.LoadXml(xml);
            return documento;
        }

        /// <summary>
        /// Base64-decoded docZip content is gzip data; this inflates it and reads the result as
        /// text, which the callers parse as XML.
        /// </summary>
        public string descompactar(byte[] conteudo)
        {
            using (MemoryStream entrada = new MemoryStream(conteudo))
            using (GZipStream gzip = new GZipStream(entrada, CompressionMode.Decompress))
            using (StreamReader leitor = new StreamReader(gzip))
            {
                return leitor.ReadToEnd();
            }
        }

        /// <summary>
        /// Sends one NF-e distribution request over the WCF client, authenticating with the
        /// certificate whose serial number matches in the current user's personal store.
        /// </summary>
        private void EnviarConsultaNFe(XmlDocument requisicao, string serialCertificado)
        {
            // Any exception here (certificate not found, network or SOAP failure, unparsable
            // reply) is caught and dropped, so no response is stored and Status_busca, the NSU and
            // the end flag keep their previous values.
            try
            {
                Application.DoEvents();
                using (NFeDistribuicaoDFeSoapClient cliente = new NFeDistribuicaoDFeSoapClient())
                {
                    cliente.ClientCredentials.ClientCertificate.SetCertificate(StoreLocation.CurrentUser, StoreName.My, X509FindType.FindBySerialNumber, serialCertificado);
                    // The request XmlDocument is converted to an XElement by reparsing its
                    // InnerXml, and the returned element is serialized back to a string for
                    // TratarRetornoSefaz.
                    string retorno = cliente.nfeDistDFeInteresse(XElement.Parse(requisicao.InnerXml)).ToString();
                    TratarRetornoSefaz(retorno, coi.cpt.JB());
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// CT-e counterpart of EnviarConsultaNFe using the CT-e distribution client; failures are
        /// caught and dropped in the same way.
        /// </summary>
        private void EnviarConsultaCTe(XmlDocument requisicao, string serialCertificado)
        {
            try
            {
                Application.DoEvents();
                using (CTeDistribuicaoDFeSoapClient cliente = new CTeDistribuicaoDFeSoapClient())
                {
                    cliente.ClientCredentials.ClientCertificate.SetCertificate(StoreLocation.CurrentUser, StoreName.My, X509FindType.FindBySerialNumber, serialCertificado);
                    string retorno = cliente.cteDistDFeInteresse(XElement.Parse(requisicao.InnerXml)).ToString();
                    TratarRetornoSefaz(retorno, coi.cpt.Jv());
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads one response: sets Status_busca, stores the raw text for later export, moves
        /// NSU_ultNSU_consulta to the response's last NSU and sets the end flag when last and
        /// maximum NSU are equal. The namespace is passed in because the NF-e and CT-e responses
        /// qualify their elements differently.
        /// </summary>
        private void TratarRetornoSefaz(string retorno, XNamespace ns)
        {
            XElement raiz = XElement.Parse(retorno);
            // The null-conditional leaves Status_busca null when the status element is absent.
            Status_busca = raiz.Element(ns + coi.cpt.Jb())?.Value;
            // A match on the coi.cpt.JC text anywhere in the response overrides the status element
            // with the coi.cpt.Jc value.
            if (retorno.Contains(coi.cpt.JC()))
            {
                Status_busca = coi.cpt.Jc();
            }

            RetornoSefaz retornoSefaz = new RetornoSefaz();
            retornoSefaz.texto_retorno = retorno;
            monitorXml.lst_RetornoSefaz.Add(retornoSefaz);

            // If both NSU elements are missing, both values are null and compare equal, so the end
            // flag is set and the next NSU becomes null.
            string ultimoNsu = raiz.Element(ns + coi.cpt.JD())?.Value;
            string maximoNsu = raiz.Element(ns + coi.cpt.Jd())?.Value;
            NSU_ultNSU_consulta = ultimoNsu;
            if (ultimoNsu == maximoNsu)
            {
                FinalDaListaDeNosDeXML = coi.cpt.aN();
            }
        }

        /// <summary>
        /// Returns the trimmed text of the first descendant with the given tag name, or null when
        /// there is none; every field read in the export methods goes through this helper.
        /// </summary>
        private static string PrimeiroValor(XmlElement elemento, string tag)
        {
            XmlNodeList nos = elemento.GetElementsByTagName(tag);
            return nos.Count > 0 ? nos[0].InnerText.Trim() : null;
        }

        /// <summary>
        /// Writes a document under Caminho_salvar_xml, nested by emission year, the queried CNPJ,
        /// the formatted month and the two characters of the key at positions 20–21, which in the
        /// 44-digit access key layout are the document model. The file name is the key itself.
        /// </summary>
        private void SalvarXml(XmlDocument documento, DateTime dataEmissao, string cnpj, string chave)
        {
            string pasta = Path.Combine(Caminho_salvar_xml + coi.cpt.Jk(), dataEmissao.Year.ToString(), cnpj, dataEmissao.Month.ToString(coi.cpt.de()), chave.Substring(20, 2));
            // CreateDirectory also creates any missing parent folders, so the whole nested path is
            // made in one call.
            if (!Directory.Exists(pasta))
            {
                Directory.CreateDirectory(pasta);
            }
            documento.Save(pasta + coi.cpt.Jk() + chave + coi.cpt.hY());
        }

        /// <summary>
        /// Turns every stored NF-e response into NFeEmitidas records. Each docZip entry is inflated
        /// and checked in turn for a full document, a summary and an event; full documents are
        /// saved to disk, summaries add only a record, and events only update the description of a
        /// record already in the list. At the end the list is handed to monitorXml for insertion
        /// and updates.
        /// </summary>
        public void ExportarXMLDoDOCZIP(string CNPJ_Consultado)
        {
            // The record list is rebuilt from scratch for each export, so duplicates are detected
            // only within the responses of the current run.
            monitorXml.lista_NFeEmitidas.Clear();
            foreach (RetornoSefaz retorno in monitorXml.lst_RetornoSefaz)
            {
                XmlDocument documentoRetorno = CarregarXml(retorno.texto_retorno);
                foreach (XmlElement docZip in documentoRetorno.GetElementsByTagName(coi.cpt.JE()))
                {
                    // chave is shared by the three sections below, so an event without its own key
                    // tag reuses the key found by an earlier section of the same docZip.
                    string chave = "";
                    // The NSU attribute keeps its leading zeros here; they are trimmed only when a
                    // new record is added.
                    string nsu = docZip.GetAttribute(coi.cpt.IG());
                    XmlDocument documento = CarregarXml(descompactar(Convert.FromBase64String(docZip.InnerText)));
                    string valor;

                    XmlNodeList nosNota = documento.GetElementsByTagName(coi.cpt.Je());
                    if (nosNota.Count > 0)
                    {
                        XmlElement nota = (XmlElement)nosNota[0];
                        XmlNodeList nosGrupo = nota.GetElementsByTagName(coi.cpt.Dw());
                        // Item lookups go through the first matching group element, so the
                        // document is expected to have at least one.
                        XmlNodeList nosItens = ((XmlElement)nosGrupo[0]).GetElementsByTagName(coi.cpt.Jf());
                        NFeEmitidas nfe = new NFeEmitidas();
                        nfe.cfop = "";
                        // Every value is read from nota, the first matching element, so additional
                        // matches repeat the same reads.
                        foreach (XmlElement elemento in nosNota)
                        {
                            foreach (XmlElement referencia in nosNota)
                            {
                                if ((valor = PrimeiroValor(referencia, coi.cpt.JG())) != null)
                                {
                                    nfe.chave_referenciada = valor;
                                }
                            }
                            // Collects item CFOPs as "/v/" tokens, skipping values already in the
                            // string. Items 5102, 5405 and 5102 give "/5102//5405/", which the
                            // Trim('/') below turns into "5102//5405".
                            foreach (XmlElement itemNota in nosItens)
                            {
                                if ((valor = PrimeiroValor(itemNota, coi.cpt.Ie())) != null && !nfe.cfop.Contains(valor))
                                {
                                    nfe.cfop = nfe.cfop + "/" + valor + "/";
                                }
                            }
                            // The first two digits of the key are the state code, which ufestado
                            // turns into a state for the record.
                            if ((valor = PrimeiroValor(nota, coi.cpt.Jg())) != null)
                            {
                                nfe.chave = valor;
                                nfe.Uf = monitorXml.ufestado(valor.Substring(0, 2));
                                chave = valor;
                            }
                            if ((valor = PrimeiroValor(nota, "CNPJ")) != null)
                            {
                                nfe.cnpj_destinatario = valor;
                            }
                            if ((valor = PrimeiroValor(nota, coi.cpt.JH())) != null)
                            {
                                nfe.nome_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(nota, coi.cpt.Jh())) != null)
                            {
                                nfe.ie_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(nota, coi.cpt.JI())) != null)
                            {
                                nfe.Valor = valor;
                            }
                            if ((valor = PrimeiroValor(nota, coi.cpt.Ji())) != null)
                            {
                                nfe.tipo_emissao = valor;
                            }
                            // Default situation used when the document has no situation element.
                            nfe.situacao_nfe = coi.cpt.at();
                            if ((valor = PrimeiroValor(nota, coi.cpt.JJ())) != null)
                            {
                                nfe.situacao_nfe = valor;
                            }
                            if ((valor = PrimeiroValor(nota, coi.cpt.Jj())) != null)
                            {
                                nfe.data_emissao = Convert.ToDateTime(valor);
                            }
                            if ((valor = PrimeiroValor(nota, coi.cpt.JK())) != null)
                            {
                                nfe.data_autorizacao = Convert.ToDateTime(valor).ToString();
                            }
                            // Only a 44-character key counts as a valid document; anything else is
                            // neither recorded nor saved.
                            if (chave.Length == 44)
                            {
                                bool jaExiste = false;
                                // A key already in the list only gets its value and CFOPs
                                // refreshed; the rest of that record is kept.
                                foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                {
                                    if (existente.chave == chave)
                                    {
                                        existente.Valor = nfe.Valor;
                                        existente.cfop = nfe.cfop.Trim('/');
                                        jaExiste = true;
                                        break;
                                    }
                                }
                                if (!jaExiste)
                                {
                                    // New records take the queried CNPJ as recipient, replacing
                                    // any CNPJ read from the document, and derive the issuer from
                                    // key positions 6–19, the series from 22–24 and the number
                                    // from 25–33. A number part such as "000001234" becomes
                                    // "1234"; an all-zero part becomes "".
                                    nfe.cnpj_destinatario = CNPJ_Consultado;
                                    nfe.cnpj_emitente = chave.Substring(6, 14);
                                    nfe.serie = chave.Substring(22, 3);
                                    nfe.numero = chave.Substring(25, 9).TrimStart('0');
                                    nfe.chave = chave;
                                    nfe.cfop = nfe.cfop.Trim('/');
                                    nfe.nsu = nsu.TrimStart('0');
                                    monitorXml.lista_NFeEmitidas.Add(nfe);
                                }
                                // The file is written for existing and new keys alike, so a
                                // document seen twice is simply saved again over the same path.
                                SalvarXml(documento, nfe.data_emissao, CNPJ_Consultado, chave);
                            }
                        }
                    }

                    // Summary section: builds a record from the summary fields when its key is 44
                    // characters long and not yet in the list. Unlike the full document, no file
                    // is written here.
                    XmlNodeList nosResumo = documento.GetElementsByTagName(coi.cpt.JL());
                    if (nosResumo.Count > 0)
                    {
                        XmlElement resumo = (XmlElement)nosResumo[0];
                        NFeEmitidas nfeResumo = new NFeEmitidas();
                        foreach (XmlElement elemento in nosResumo)
                        {
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Jg())) != null)
                            {
                                nfeResumo.chave = valor;
                                nfeResumo.Uf = monitorXml.ufestado(valor.Substring(0, 2));
                                chave = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, "CNPJ")) != null)
                            {
                                nfeResumo.cnpj_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.JH())) != null)
                            {
                                nfeResumo.nome_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Jh())) != null)
                            {
                                nfeResumo.ie_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Ji())) != null)
                            {
                                nfeResumo.tipo_emissao = valor;
                            }
                            // The situation value is translated by comparing it with four coi.cpt
                            // values; two of them map to the same result, and anything else is
                            // kept as read.
                            if ((valor = PrimeiroValor(resumo, coi.cpt.JJ())) != null)
                            {
                                nfeResumo.situacao_nfe = valor;
                                if (nfeResumo.situacao_nfe == coi.cpt.at())
                                {
                                    nfeResumo.situacao_nfe = coi.cpt.Jl();
                                }
                                if (nfeResumo.situacao_nfe == coi.cpt.fi())
                                {
                                    nfeResumo.situacao_nfe = coi.cpt.JM();
                                }
                                if (nfeResumo.situacao_nfe == coi.cpt.fJ())
                                {
                                    nfeResumo.situacao_nfe = coi.cpt.Jm();
                                }
                                if (nfeResumo.situacao_nfe == coi.cpt.hP())
                                {
                                    nfeResumo.situacao_nfe = coi.cpt.Jm();
                                }
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Jj())) != null)
                            {
                                nfeResumo.data_emissao = Convert.ToDateTime(valor);
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.JK())) != null)
                            {
                                nfeResumo.data_autorizacao = Convert.ToDateTime(valor).ToString();
                            }
                            if (chave.Length == 44)
                            {
                                bool jaExiste = false;
                                foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                {
                                    if (existente.chave == chave)
                                    {
                                        jaExiste = true;
                                        break;
                                    }
                                }
                                // Summary records get recipient, series, number and trimmed NSU
                                // from the key; the issuer CNPJ comes from the summary's own CNPJ
                                // element rather than from the key.
                                if (!jaExiste)
                                {
                                    nfeResumo.cnpj_destinatario = CNPJ_Consultado;
                                    nfeResumo.serie = chave.Substring(22, 3);
                                    nfeResumo.numero = chave.Substring(25, 9).TrimStart('0');
                                    nfeResumo.chave = chave;
                                    nfeResumo.nsu = nsu.TrimStart('0');
                                    monitorXml.lista_NFeEmitidas.Add(nfeResumo);
                                }
                            }
                        }
                    }

                    // Event section: the first event element's first info element supplies the
                    // detail elements, so both are expected to exist when an event element is
                    // present.
                    XmlNodeList nosEventos = documento.GetElementsByTagName(coi.cpt.JN());
                    if (nosEventos.Count > 0)
                    {
                        XmlNodeList nosInfo = ((XmlElement)nosEventos[0]).GetElementsByTagName(coi.cpt.Jn());
                        XmlNodeList nosDetalhe = ((XmlElement)nosInfo[0]).GetElementsByTagName(coi.cpt.JO());
                        foreach (XmlElement evento in nosDetalhe)
                        {
                            string tipoEvento = PrimeiroValor(evento, coi.cpt.Jo());
                            if (tipoEvento != null)
                            {
                                string descricao = "";
                                if ((valor = PrimeiroValor(evento, coi.cpt.Jg())) != null)
                                {
                                    chave = valor;
                                }
                                // Four event types map to descriptions; any other type keeps an
                                // empty description.
                                if (tipoEvento == coi.cpt.JQ())
                                {
                                    descricao = coi.cpt.Jq();
                                }
                                if (tipoEvento == coi.cpt.JR())
                                {
                                    descricao = coi.cpt.Jr();
                                }
                                if (tipoEvento == coi.cpt.JS())
                                {
                                    descricao = coi.cpt.hQ();
                                }
                                if (tipoEvento == coi.cpt.Js())
                                {
                                    descricao = coi.cpt.JT();
                                }
                                // The two descriptions excluded here never reach a record. Types
                                // not matched above still pass this test with an empty description
                                // and set DescricaoEvento to "". Events whose key is not in the
                                // list are ignored.
                                if (chave.Length == 44 && descricao != coi.cpt.Jq() && descricao != coi.cpt.Jr())
                                {
                                    foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                    {
                                        if (existente.chave == chave)
                                        {
                                            existente.DescricaoEvento = descricao;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The final status is coi.cpt.Jt followed by the record count and "Status NFE"; Rodar
            // resets Status_busca right after this export returns.
            Status_busca = coi.cpt.Jt() + monitorXml.lista_NFeEmitidas.Count().ToString() + "Status NFE";
            // Insert comes before the two updates, so records are stored before their fields and
            // event descriptions are updated.
            monitorXml.InserirRelacaoDeNotasNaSefaz(CNPJ_Consultado);
            monitorXml.UpdateRelacaoDeNotasNaSefaz(CNPJ_Consultado);
            monitorXml.UpdateRelacaoDeNotasNaSefaz_Eventos(CNPJ_Consultado);
        }

        /// <summary>
        /// CT-e counterpart of ExportarXMLDoDOCZIP. It reads two kinds of full document, a summary
        /// and events; summaries here are also saved to disk, and events for keys not yet in the
        /// list create new records. The results go to monitorXml through the CT-e insert and
        /// event-update methods.
        /// </summary>
        public void ExportarXMLDoDOCZIP_CTE(string CNPJ_Consultado)
        {
            // The list shared with the NF-e export is cleared first, so NF-e records from this run
            // are not re-sent with the CT-e ones.
            monitorXml.lista_NFeEmitidas.Clear();
            foreach (RetornoSefaz retorno in monitorXml.lst_RetornoSefaz)
            {
                XmlDocument documentoRetorno = CarregarXml(retorno.texto_retorno);
                foreach (XmlElement docZip in documentoRetorno.GetElementsByTagName(coi.cpt.JE()))
                {
                    string chave = "";
                    string nsu = docZip.GetAttribute(coi.cpt.IG());
                    XmlDocument documento = CarregarXml(descompactar(Convert.FromBase64String(docZip.InnerText)));
                    string valor;

                    XmlNodeList nosConhecimento = documento.GetElementsByTagName(coi.cpt.JW());
                    if (nosConhecimento.Count > 0)
                    {
                        XmlElement conhecimento = (XmlElement)nosConhecimento[0];
                        XmlNodeList nosInfo = conhecimento.GetElementsByTagName(coi.cpt.Jw());
                        XmlNodeList nosProtocolo = conhecimento.GetElementsByTagName(coi.cpt.JX());
                        // The first info element supplies both the identification and the value
                        // elements, so a full document without one cannot be read.
                        XmlNodeList nosIdentificacao = ((XmlElement)nosInfo[0]).GetElementsByTagName(coi.cpt.Jx());
                        XmlNodeList nosValores = ((XmlElement)nosInfo[0]).GetElementsByTagName(coi.cpt.Jy());
                        NFeEmitidas cte = new NFeEmitidas();
                        cte.cfop = "";
                        foreach (XmlElement elemento in nosConhecimento)
                        {
                            // The key comes from the protocol section; with several protocol
                            // elements the last one carrying the key tag wins.
                            foreach (XmlElement protocolo in nosProtocolo)
                            {
                                if ((valor = PrimeiroValor(protocolo, coi.cpt.Jz())) != null)
                                {
                                    cte.chave = valor;
                                    cte.Uf = monitorXml.ufestado(valor.Substring(0, 2));
                                    chave = valor;
                                }
                            }
                            if ((valor = PrimeiroValor(conhecimento, "CNPJ")) != null)
                            {
                                cte.cnpj_destinatario = valor;
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.JH())) != null)
                            {
                                cte.nome_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Jh())) != null)
                            {
                                cte.ie_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.JI())) != null)
                            {
                                cte.Valor = valor;
                            }
                            // Default emission type used when neither the document nor its
                            // identification section gives one.
                            cte.tipo_emissao = coi.cpt.DL();
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Ji())) != null)
                            {
                                cte.tipo_emissao = valor;
                            }
                            // Default situation; a status equal to coi.cpt.jA is mapped back to
                            // this same default.
                            cte.situacao_nfe = coi.cpt.at();
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Jb())) != null)
                            {
                                cte.situacao_nfe = valor;
                                if (cte.situacao_nfe == coi.cpt.jA())
                                {
                                    cte.situacao_nfe = coi.cpt.at();
                                }
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Jj())) != null)
                            {
                                cte.data_emissao = Convert.ToDateTime(valor);
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.JK())) != null)
                            {
                                cte.data_autorizacao = Convert.ToDateTime(valor).ToString();
                            }
                            // Identification values read here may replace the number and emission
                            // type set above, and for a new record the number is replaced again
                            // from the key.
                            foreach (XmlElement identificacao in nosIdentificacao)
                            {
                                if ((valor = PrimeiroValor(identificacao, coi.cpt.ja())) != null)
                                {
                                    cte.numero = valor;
                                }
                                if ((valor = PrimeiroValor(identificacao, coi.cpt.jB())) != null)
                                {
                                    cte.tipo_emissao = valor;
                                }
                                if ((valor = PrimeiroValor(identificacao, coi.cpt.jb())) != null)
                                {
                                    cte.tomador = valor;
                                }
                            }
                            // The value from the values section replaces the one read earlier from
                            // the whole document, when present.
                            foreach (XmlElement valores in nosValores)
                            {
                                if ((valor = PrimeiroValor(valores, coi.cpt.jC())) != null)
                                {
                                    cte.Valor = valor;
                                }
                            }
                            // Duplicate handling matches the NF-e export: existing keys get value
                            // and CFOP refreshed, new keys get fields derived from the key. cfop
                            // stays empty in this method because nothing appends to it.
                            if (chave.Length == 44)
                            {
                                bool jaExiste = false;
                                foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                {
                                    if (existente.chave == chave)
                                    {
                                        existente.Valor = cte.Valor;
                                        existente.cfop = cte.cfop.Trim('/');
                                        jaExiste = true;
                                        break;
                                    }
                                }
                                if (!jaExiste)
                                {
                                    cte.cnpj_destinatario = CNPJ_Consultado;
                                    cte.cnpj_emitente = chave.Substring(6, 14);
                                    cte.serie = chave.Substring(22, 3);
                                    cte.numero = chave.Substring(25, 9).TrimStart('0');
                                    cte.chave = chave;
                                    cte.cfop = cte.cfop.Trim('/');
                                    cte.nsu = nsu.TrimStart('0');
                                    monitorXml.lista_NFeEmitidas.Add(cte);
                                }
                                SalvarXml(documento, cte.data_emissao, CNPJ_Consultado, chave);
                            }
                        }
                    }

                    // Second kind of full document, handled the same way as the first except that
                    // no value-section lookup is made, so Valor comes only from the whole-document
                    // read.
                    XmlNodeList nosOutroConhecimento = documento.GetElementsByTagName(coi.cpt.jc());
                    if (nosOutroConhecimento.Count > 0)
                    {
                        XmlElement conhecimento = (XmlElement)nosOutroConhecimento[0];
                        XmlNodeList nosInfo = conhecimento.GetElementsByTagName(coi.cpt.Jw());
                        XmlNodeList nosProtocolo = conhecimento.GetElementsByTagName(coi.cpt.JX());
                        XmlNodeList nosIdentificacao = ((XmlElement)nosInfo[0]).GetElementsByTagName(coi.cpt.Jx());
                        NFeEmitidas cteOutro = new NFeEmitidas();
                        cteOutro.cfop = "";
                        foreach (XmlElement elemento in nosOutroConhecimento)
                        {
                            foreach (XmlElement protocolo in nosProtocolo)
                            {
                                if ((valor = PrimeiroValor(protocolo, coi.cpt.Jz())) != null)
                                {
                                    cteOutro.chave = valor;
                                    cteOutro.Uf = monitorXml.ufestado(valor.Substring(0, 2));
                                    chave = valor;
                                }
                            }
                            if ((valor = PrimeiroValor(conhecimento, "CNPJ")) != null)
                            {
                                cteOutro.cnpj_destinatario = valor;
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.JH())) != null)
                            {
                                cteOutro.nome_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Jh())) != null)
                            {
                                cteOutro.ie_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.JI())) != null)
                            {
                                cteOutro.Valor = valor;
                            }
                            cteOutro.tipo_emissao = coi.cpt.DL();
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Ji())) != null)
                            {
                                cteOutro.tipo_emissao = valor;
                            }
                            cteOutro.situacao_nfe = coi.cpt.at();
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Jb())) != null)
                            {
                                cteOutro.situacao_nfe = valor;
                                if (cteOutro.situacao_nfe == coi.cpt.jA())
                                {
                                    cteOutro.situacao_nfe = coi.cpt.at();
                                }
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.Jj())) != null)
                            {
                                cteOutro.data_emissao = Convert.ToDateTime(valor);
                            }
                            if ((valor = PrimeiroValor(conhecimento, coi.cpt.JK())) != null)
                            {
                                cteOutro.data_autorizacao = Convert.ToDateTime(valor).ToString();
                            }
                            foreach (XmlElement identificacao in nosIdentificacao)
                            {
                                if ((valor = PrimeiroValor(identificacao, coi.cpt.ja())) != null)
                                {
                                    cteOutro.numero = valor;
                                }
                                if ((valor = PrimeiroValor(identificacao, coi.cpt.jB())) != null)
                                {
                                    cteOutro.tipo_emissao = valor;
                                }
                                if ((valor = PrimeiroValor(identificacao, coi.cpt.jb())) != null)
                                {
                                    cteOutro.tomador = valor;
                                }
                            }
                            if (chave.Length == 44)
                            {
                                bool jaExiste = false;
                                foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                {
                                    if (existente.chave == chave)
                                    {
                                        existente.Valor = cteOutro.Valor;
                                        existente.cfop = cteOutro.cfop.Trim('/');
                                        jaExiste = true;
                                        break;
                                    }
                                }
                                if (!jaExiste)
                                {
                                    cteOutro.cnpj_destinatario = CNPJ_Consultado;
                                    cteOutro.cnpj_emitente = chave.Substring(6, 14);
                                    cteOutro.serie = chave.Substring(22, 3);
                                    cteOutro.numero = chave.Substring(25, 9).TrimStart('0');
                                    cteOutro.chave = chave;
                                    cteOutro.cfop = cteOutro.cfop.Trim('/');
                                    cteOutro.nsu = nsu.TrimStart('0');
                                    monitorXml.lista_NFeEmitidas.Add(cteOutro);
                                }
                                SalvarXml(documento, cteOutro.data_emissao, CNPJ_Consultado, chave);
                            }
                        }
                    }

                    // CT-e summary: info and value elements are looked up from the first summary
                    // element, and the file is saved even when the key is already listed.
                    XmlNodeList nosResumo = documento.GetElementsByTagName(coi.cpt.jD());
                    if (nosResumo.Count > 0)
                    {
                        XmlElement resumo = (XmlElement)nosResumo[0];
                        NFeEmitidas cteResumo = new NFeEmitidas();
                        foreach (XmlElement elemento in nosResumo)
                        {
                            XmlNodeList nosInfo = resumo.GetElementsByTagName(coi.cpt.jd());
                            XmlNodeList nosValores = ((XmlElement)nosInfo[0]).GetElementsByTagName(coi.cpt.Jy());
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Jz())) != null)
                            {
                                cteResumo.chave = valor;
                                cteResumo.Uf = monitorXml.ufestado(valor.Substring(0, 2));
                                chave = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, "CNPJ")) != null)
                            {
                                cteResumo.cnpj_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.JH())) != null)
                            {
                                cteResumo.nome_emitente = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Jh())) != null)
                            {
                                cteResumo.ie_emitente = valor;
                            }
                            // The emission type is read with the same tag the full documents use
                            // for identification, not the summary tag used in the NF-e export.
                            if ((valor = PrimeiroValor(resumo, coi.cpt.jB())) != null)
                            {
                                cteResumo.tipo_emissao = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.JJ())) != null)
                            {
                                cteResumo.situacao_nfe = valor;
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.Jj())) != null)
                            {
                                cteResumo.data_emissao = Convert.ToDateTime(valor);
                            }
                            if ((valor = PrimeiroValor(resumo, coi.cpt.JK())) != null)
                            {
                                cteResumo.data_autorizacao = Convert.ToDateTime(valor).ToString();
                            }
                            foreach (XmlElement valores in nosValores)
                            {
                                if ((valor = PrimeiroValor(valores, coi.cpt.jC())) != null)
                                {
                                    cteResumo.Valor = valor;
                                }
                            }
                            if (chave.Length == 44)
                            {
                                bool jaExiste = false;
                                foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                {
                                    if (existente.chave == chave)
                                    {
                                        jaExiste = true;
                                        break;
                                    }
                                }
                                if (!jaExiste)
                                {
                                    cteResumo.cnpj_destinatario = CNPJ_Consultado;
                                    cteResumo.serie = chave.Substring(22, 3);
                                    cteResumo.numero = chave.Substring(25, 9).TrimStart('0');
                                    cteResumo.chave = chave;
                                    monitorXml.lista_NFeEmitidas.Add(cteResumo);
                                }
                                SalvarXml(documento, cteResumo.data_emissao, CNPJ_Consultado, chave);
                            }
                        }
                    }

                    // CT-e events: only two types are handled. A matching key gets its description
                    // updated; an unknown key gets a new record built from the key, the event date
                    // and type, so events can introduce documents not seen in full or summary
                    // form.
                    XmlNodeList nosEventos = documento.GetElementsByTagName(coi.cpt.jE());
                    if (nosEventos.Count > 0)
                    {
                        XmlNodeList nosInfo = ((XmlElement)nosEventos[0]).GetElementsByTagName(coi.cpt.je());
                        XmlNodeList nosDetalhe = ((XmlElement)nosInfo[0]).GetElementsByTagName(coi.cpt.JO());
                        foreach (XmlElement evento in nosDetalhe)
                        {
                            string tipoEvento = PrimeiroValor(evento, coi.cpt.Jo());
                            if (tipoEvento != null)
                            {
                                string descricao = "";
                                if ((valor = PrimeiroValor(evento, coi.cpt.Jz())) != null)
                                {
                                    chave = valor;
                                }
                                if (tipoEvento == coi.cpt.JS())
                                {
                                    descricao = coi.cpt.dm();
                                }
                                if (tipoEvento == coi.cpt.Js())
                                {
                                    descricao = coi.cpt.JT();
                                }
                                if (chave.Length == 44 && (tipoEvento == coi.cpt.JS() || tipoEvento == coi.cpt.Js()))
                                {
                                    bool encontrado = false;
                                    foreach (NFeEmitidas existente in monitorXml.lista_NFeEmitidas)
                                    {
                                        if (existente.chave == chave)
                                        {
                                            existente.DescricaoEvento = descricao;
                                            encontrado = true;
                                            break;
                                        }
                                    }
                                    if (!encontrado)
                                    {
                                        NFeEmitidas cteEvento = new NFeEmitidas();
                                        cteEvento.cnpj_emitente = chave.Substring(6, 14);
                                        cteEvento.cnpj_destinatario = CNPJ_Consultado;
                                        cteEvento.serie = chave.Substring(22, 3);
                                        cteEvento.numero = chave.Substring(25, 9).TrimStart('0');
                                        cteEvento.chave = chave;
                                        cteEvento.dataevento = "";
                                        // dataevento stays "" when the event has no date tag;
                                        // otherwise the parsed date is stored in the current
                                        // culture's text form.
                                        if ((valor = PrimeiroValor(evento, coi.cpt.JP())) != null)
                                        {
                                            cteEvento.dataevento = Convert.ToString(Convert.ToDateTime(valor));
                                        }
                                        cteEvento.tipoevento = tipoEvento;
                                        cteEvento.DescricaoEvento = descricao;
                                        monitorXml.lista_NFeEmitidas.Add(cteEvento);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Same count-based status as the NF-e export, suffixed with "Status CTE"; this value
            // stays in Status_busca after Rodar finishes the company.
            Status_busca = coi.cpt.Jt() + monitorXml.lista_NFeEmitidas.Count().ToString() + "Status CTE";
            monitorXml.InserirRelacaoDeNotasNaSefaz_CTE(CNPJ_Consultado);
            monitorXml.UpdateRelacaoDeNotasNaSefaz_Eventos_CTE(CNPJ_Consultado);
        }

        /// <summary>
        /// Loads today's window from the configuration field diaHora_baixar, read as
        /// comma-separated entries of "Ativo|Dia|Inicio|Fim". For example "True|D|08:00|18:00",
        /// where D equals today's formatted day, sets the window to 08:00–18:00.
        /// </summary>
        public void Configuracao_de_monitoramento()
        {
            // Today's day string, formatted with the coi.cpt.jF pattern; it must match the Dia
            // part of an entry exactly.
            string diaAtual = DateTime.Now.ToString(coi.cpt.jF());
            acessoDados.Selecionarconfiguracao_gerais();
            foreach (var config in acessoDados.lista_configuracao_gerais)
            {
                // Each entry must have at least four parts or the tuple projection throws an index
                // error, and Ativo must parse with Convert.ToBoolean ("True"/"False" in any case).
                var agenda = config.diaHora_baixar.Split(',')
                    .Select(item => item.Split('|'))
                    .Select(partes => (Ativo: partes[0], Dia: partes[1], Inicio: partes[2], Fim: partes[3]))
                    .ToArray();
                // The first active entry for today wins. With several configuration rows, a later
                // row's match replaces an earlier one.
                foreach (var horario in agenda)
                {
                    if (horario.Dia == diaAtual && Convert.ToBoolean(horario.Ativo))
                    {
                        Horario_Inicio_monitoramento = horario.Inicio;
                        Horario_Fim_monitoramento = horario.Fim;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fires every Interval milliseconds, set to 3600000 (one hour) in InitializeComponent, and
        /// runs the same search as the button.
        /// </summary>
        private void Iniciar_Tick(object sender, EventArgs e)
        {
            Busca_automatica_XML();
        }

        /// <summary>
        /// Entry point for both manual and timed searches.
        /// </summary>
        public void Busca_automatica_XML()
        {
            // Disabling the timer first stops another Tick from starting a second search while the
            // DoEvents calls inside the run pump messages; BuscarArquivoXmlNaReceitaFederal turns
            // it back on when it completes.
            Iniciar.Enabled = false;
            bool algumaMarcada = false;
            for (int i = 0; i < list_empresas.Items.Count; i++)
            {
                if (list_empresas.Items[i].Checked)
                {
                    algumaMarcada = true;
                }
            }
            // When no row is checked, all rows are checked, so an unattended run covers every
            // company; a manual selection of some rows is left as it is.
            if (!algumaMarcada)
            {
                for (int i = 0; i < list_empresas.Items.Count; i++)
                {
                    list_empresas.Items[i].Checked = true;
                }
            }
            BuscarArquivoXmlNaReceitaFederal();
        }

        /// <summary>
        /// Paints in red each row whose certificate expiry (sub item 6) lies before today's date.
        /// Convert.ToDateTime throws on an empty or unparsable cell, which would stop the check at
        /// that row.
        /// </summary>
        public void VerificarCetificadoVencido()
        {
            for (int i = 0; i < list_empresas.Items.Count; i++)
            {
                // Only the date part of now is compared, so a certificate expiring today is not
                // marked until the next day.
                if (DateTime.Now.Date > Convert.ToDateTime(list_empresas.Items[i].SubItems[6].Text))
                {
                    list_empresas.Items[i].BackColor = Color.Red;
                }
            }
        }
    }
}
