/*
 * Lists the NF-e notes and CT-e freight records tied to one recipient CNPJ in two tabbed list
 * views, and renders a chosen document from its saved XML. On load, carregar_notas queries
 * whichever tab is selected, and selecting a tab queries that tab again, both through one shared
 * Monitor_de_XML instance. Each query clears and refills both that instance's list and the grid,
 * sorts rows newest first, encrypts identifying cells for display, colours rows by situation, and
 * writes the count and totals into four labels shared by both tabs. Double-clicking a row decrypts
 * its key and CNPJ and passes them to GerarDanfeDacte, which finds the stored XML on disk and has
 * the main form's converter form render it. Cnpjdestinatario must be set before the form loads, or
 * nothing is queried.
 */
using coi;
using LorveRen.Integrações;
using LorveRen.W_classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using static LorveRen.W_classes.Monitor_de_XML;

namespace LorveRen
{
    /// <summary>
    /// The column-header fields are added to the two list views in Inicio, and that column order is
    /// what the SubItems order in the Consultar methods and the index-based reads of columns 1, 3,
    /// 11 and 17 depend on.
    /// </summary>
    public class FrmAcompanhamentodenotas : Form
    {
        /// <summary>
        /// Notes grid: column 0 holds only a checkbox, column 1 the encrypted recipient CNPJ,
        /// column 3 the encrypted access key, and column 11 the raw situation value that drives row
        /// colouring.
        /// </summary>
        private ListView listViewNotas;

        private ColumnHeader colNotaSelecao;

        private ColumnHeader colNotaCnpjDestinatario;

        private ColumnHeader colNotaTipoEmissao;

        private ColumnHeader colNotaChave;

        private ColumnHeader colNotaSerie;

        private ColumnHeader colNotaNumero;

        private ColumnHeader colNotaCnpjEmitente;

        private ColumnHeader colNotaIeEmitente;

        private ColumnHeader colNotaEmitente;

        private ColumnHeader colNotaUf;

        private ColumnHeader colNotaValor;

        private Label lblQuantidade;

        private GroupBox grpQuantidade;

        private GroupBox grpValorEntradas;

        private Label lblValorEntradas;

        private GroupBox grpValorSaidas;

        private Label lblValorSaidas;

        private GroupBox grpValorTotal;

        private Label lblValorTotal;

        private ColumnHeader colNotaSituacao;

        private ColumnHeader colNotaCfop;

        private ColumnHeader colNotaDataAutorizacao;

        private ColumnHeader colNotaDataEmissao;

        public string conexao_banco_de_dados_monitorXML = cpt.E();

        /// <summary>
        /// Shared query object: Consultarnotas and Consultarfretes clear its lista_NFeEmitidas or
        /// lista_NFeEmitidas_CTE, ask it to query for Cnpjdestinatario, then read the refilled
        /// list, so both tabs reuse this one instance on every call.
        /// </summary>
        Monitor_de_XML Monitor_de_XML_class = new Monitor_de_XML();

        /// <summary>
        /// Acesso_dados instance used three ways: EncryptString for the identifying grid cells,
        /// DecryptString to recover the key and CNPJ on double-click, and
        /// Selecionarconfiguracao_gerais with lista_configuracao_gerais for the XML storage folder.
        /// </summary>
        Acesso_dados Monitor_de_XML_contigurações_class = new Acesso_dados();

        /// <summary>
        /// Recipient CNPJ filter. It starts equal to cpt.E(), and while it still equals that value
        /// carregar_notas does nothing, so the caller has to assign it before the form loads.
        /// carregar_notas strips three substrings from it before querying.
        /// </summary>
        public string Cnpjdestinatario = cpt.E();

        /// <summary>
        /// Rebuilt by GerarDanfeDacte once for each configuration entry it reads; if no
        /// configuration entry is returned, the search uses whatever value this field held before.
        /// </summary>
        public string Caminho_salvar_xml = cpt.E();

        private TabControl tabControlNotas;

        private TabPage tabPageNotas;

        private TabPage tabPageFretes;

        private ListView listViewFretes;

        private ColumnHeader colFreteSelecao;

        private ColumnHeader colFreteCnpjDestinatario;

        private ColumnHeader colFreteDataAutorizacao;

        private ColumnHeader colFreteChave;

        private ColumnHeader colFreteSerie;

        private ColumnHeader colFreteNumero;

        private ColumnHeader colFreteCnpjEmitente;

        private ColumnHeader colFreteIeEmitente;

        private ColumnHeader colFreteEmitente;

        private ColumnHeader colFreteUf;

        private ColumnHeader colFreteValor;

        private ColumnHeader colFreteSituacao;

        private ColumnHeader colFreteTipoEmissao;

        private ColumnHeader colFreteDataEmissao;

        private ColumnHeader colFreteNsu;

        private ColumnHeader colFreteTomador;

        private ColumnHeader colNotaNsu;

        private ColumnHeader colNotaDescricaoSituacao;

        private FolderBrowserDialog folderBrowserDialog;

        private ColumnHeader colNotaCiencia;

        private ColumnHeader colFreteCfop;

        private OpenFileDialog openFileDialog;

        private ColumnHeader colNotaInformacoes;

        private ColumnHeader colFreteDescricaoTomador;

        private ColumnHeader colFreteInicioPrestacao;

        private ColumnHeader colFreteFimPrestacao;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row model for a note, holding dates as DateTime and amounts as strings; the grids in
        /// this form are filled from Monitor_de_XML.NFeEmitidas instead.
        /// </summary>
        public class listadeNFe
        {
            public string cnpj_destinatario { get; set; }

            public DateTime data_emissao { get; set; }

            public string chave { get; set; }

            public string serie { get; set; }

            public string numero { get; set; }

            public string cnpj_emitente { get; set; }

            public string ie_emitente { get; set; }

            public string emitente { get; set; }

            public string uf { get; set; }

            public string valor { get; set; }

            public string tipo_emissao { get; set; }

            public string situacao_manifestacao { get; set; }

            public string informacoes { get; set; }

            public string nsu { get; set; }

            public string cadastrado { get; set; }

            public string situacao_nfe { get; set; }

            public DateTime data_autorizacao { get; set; }

            public string cienciaemissao { get; set; }

            public string cfop { get; set; }

            public string chavereferenciada { get; set; }
        }

        /// <summary>
        /// Freight counterpart of listadeNFe, adding tomador, service start and end, and icmsfrete
        /// fields.
        /// </summary>
        public class listadefrete
        {
            public string cnpj_destinatario { get; set; }

            public DateTime data_emissao { get; set; }

            public string chave { get; set; }

            public string serie { get; set; }

            public string numero { get; set; }

            public string cnpj_emitente { get; set; }

            public string ie_emitente { get; set; }

            public string emitente { get; set; }

            public string uf { get; set; }

            public string valor { get; set; }

            public string tipo_emissao { get; set; }

            public string situacao_manifestacao { get; set; }

            public string informacoes { get; set; }

            public string nsu { get; set; }

            public string cadastrado { get; set; }

            public string situacao_cte { get; set; }

            public DateTime data_autorizacao { get; set; }

            public string tomador { get; set; }

            public string cfop { get; set; }

            public string inicio_prestacao { get; set; }

            public string fim_prestacao { get; set; }

            public string icmsfrete { get; set; }
        }

        List<listadeNFe> listadenotas = new List<listadeNFe>();

        List<listadefrete> listadefretes = new List<listadefrete>();

        /// <summary>
        /// Only builds the controls; no data is queried until Load fires and calls carregar_notas.
        /// </summary>
        public FrmAcompanhamentodenotas()
        {
            Inicio();
        }

        private void FrmAcompanhamentodenotas_Load(object sender, EventArgs e)
        {
            carregar_notas();
        }

        /// <summary>
        /// Builds an XML string by placing identificador and conteudo between fixed pieces from
        /// cpt. It parses that string with LoadXml, which throws XmlException on text that is not
        /// well-formed, and hands the document to XmlDadosDFE. DoEvents then processes pending
        /// window messages before returning.
        /// </summary>
        private void PostXML(string conteudo, string identificador)
        {
            string text = cpt.hj() + identificador + cpt.hK() + conteudo + cpt.hk();
            XmlDocument xmlDocument = XMLParaXmlDocument(text);
            XmlDadosDFE(xmlDocument);
            Application.DoEvents();
        }

        private void XmlDadosDFE(XmlDocument documento)
        {
        }

        /// <summary>
        /// Thin wrapper over LoadXml; malformed input throws rather than returning null.
        /// </summary>
        private XmlDocument XMLParaXmlDocument(string xml)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            return xmlDocument;
        }

        /// <summary>
        /// Entry point for loading: clears both grids, cleans Cnpjdestinatario, then queries only
        /// the tab currently shown. The other tab is queried later by tabControl1_Selecting when
        /// the user switches to it.
        /// </summary>
        public void carregar_notas()
        {
            if (Cnpjdestinatario != cpt.E())
            {
                // Both grids are emptied even though only one is refilled below, so the hidden tab
                // shows nothing until it is selected.
                listViewNotas.Items.Clear();
                listViewFretes.Items.Clear();
                // Removes every occurrence of three substrings by replacing each with cpt.E(). The
                // cleaned value is stored back, so later tab switches query with the same cleaned
                // CNPJ.
                Cnpjdestinatario = Cnpjdestinatario.Replace(cpt.aA(), cpt.E()).Replace(cpt.aa(), cpt.E()).Replace(cpt.aB(), cpt.E());
                // These are two separate ifs; since SelectedTab can equal only one page, at most
                // one query runs.
                if (tabControlNotas.SelectedTab == tabPageNotas)
                {
                    Consultarnotas();
                    // Processes pending window messages so the refilled grid and labels can paint
                    // before Load returns.
                    Application.DoEvents();
                }
                if (tabControlNotas.SelectedTab == tabPageFretes)
                {
                    Consultarfretes();
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Selecting fires before the new tab is shown, so its grid is already refilled when it
        /// appears. Pages are recognised by the Name that Inicio assigns from cpt.hL() and
        /// cpt.hl(), so those names and these comparisons must stay in step. Unlike carregar_notas,
        /// this handler does not check Cnpjdestinatario.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage.Name == cpt.hL())
            {
                Consultarnotas();
            }
            if (e.TabPage.Name == cpt.hl())
            {
                Consultarfretes();
            }
        }

        /// <summary>
        /// Refills the notes grid and the shared summary labels in this order: reset the labels,
        /// query, sort newest first, add one row per note while totalling amounts, colour the rows,
        /// then write the count and totals.
        /// </summary>
        public void Consultarnotas()
        {
            decimal totalGeral = 0m;
            decimal totalEntradas = 0m;
            decimal totalSaidas = 0m;
            // Labels are reset to cpt.CF() first, so totals from the previous query, possibly from
            // the other tab, are not left on screen while this one runs or if it throws.
            lblQuantidade.Text = cpt.CF();
            lblValorTotal.Text = cpt.CF();
            lblValorSaidas.Text = cpt.CF();
            lblValorEntradas.Text = cpt.CF();
            // Cleared before the query so the sorted list below holds only this CNPJ's rows, even
            // if ConsultarRelacaoDeNotas appends to the list.
            Monitor_de_XML_class.lista_NFeEmitidas.Clear();
            listViewNotas.Items.Clear();
            Monitor_de_XML_class.ConsultarRelacaoDeNotas(Cnpjdestinatario);
            // OrderByDescending on data_emissao puts the newest note in the first row; ToList
            // takes a snapshot whose Count becomes the quantity shown.
            List<Monitor_de_XML.NFeEmitidas> notasOrdenadas = Monitor_de_XML_class.lista_NFeEmitidas.OrderByDescending((Monitor_de_XML.NFeEmitidas nota) => nota.data_emissao).ToList();
            foreach (Monitor_de_XML.NFeEmitidas nota in notasOrdenadas)
            {
                ListViewItem item = new ListViewItem();
                // Column 0 is the checkbox column, so the item text is set to cpt.E() and the data
                // starts at sub-item 1.
                item.Text = cpt.E();
                // Identifying fields (recipient and issuer CNPJ, access key, state registration,
                // issuer name and referenced key) are stored encrypted in the grid. The
                // double-click handler decrypts columns 1 and 3, so both sides must keep using the
                // same Acesso_dados pair.
                item.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(nota.cnpj_destinatario));
                item.SubItems.Add(string.Format("{0}", nota.data_autorizacao));
                item.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(nota.chave));
                item.SubItems.Add($"{nota.serie}");
                item.SubItems.Add(nota.numero);
                item.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(nota.cnpj_emitente));
                item.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(nota.ie_emitente));
                item.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(nota.nome_emitente));
                item.SubItems.Add($"{nota.Uf}");
                item.SubItems.Add(nota.Valor);
                item.SubItems.Add(nota.situacao_nfe);
                // A situation-description sub-item is added only when situacao_nfe equals
                // cpt.at(), cpt.fi() or cpt.fJ(), each mapping to its own text.
                if (nota.situacao_nfe == cpt.at())
                {
                    item.SubItems.Add(cpt.hM());
                }
                if (nota.situacao_nfe == cpt.fi())
                {
                    item.SubItems.Add(cpt.hm());
                }
                if (nota.situacao_nfe == cpt.fJ())
                {
                    item.SubItems.Add(cpt.hN());
                }
                item.SubItems.Add(nota.cfop);
                // The emission-type text is chosen the same way, from four separate checks against
                // cpt.at(), cpt.fi(), cpt.fJ() and cpt.hP().
                if (nota.tipo_emissao == cpt.at())
                {
                    item.SubItems.Add(cpt.hn());
                }
                if (nota.tipo_emissao == cpt.fi())
                {
                    item.SubItems.Add(cpt.hO());
                }
                if (nota.tipo_emissao == cpt.fJ())
                {
                    item.SubItems.Add(cpt.ho());
                }
                if (nota.tipo_emissao == cpt.hP())
                {
                    item.SubItems.Add(cpt.hp());
                }
                item.SubItems.Add($"{nota.data_emissao}");
                item.SubItems.Add($"{nota.nsu}");
                item.SubItems.Add(nota.cienciaemissao);
                item.SubItems.Add(nota.informacoes);
                item.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(nota.chave_referenciada));
                listViewNotas.Items.Add(item);
                // Rows whose amount is null or equal to cpt.E() are still listed but left out of
                // the totals. decimal.Parse follows the current culture and throws on text it
                // cannot read, which stops the rest of the refill.
                if (nota.Valor != cpt.E() && nota.Valor != null)
                {
                    totalGeral += decimal.Parse(nota.Valor);
                    // An amount counts as an entrada only when tipo_emissao equals cpt.at(); every
                    // other type, unmatched ones included, counts as a saída, so entradas plus
                    // saídas equal the general total. Example: 1000 of type cpt.at() and 2500 of
                    // another type give entradas 1000, saídas 2500, total 3500.
                    if (nota.tipo_emissao == cpt.at())
                    {
                        totalEntradas += decimal.Parse(nota.Valor);
                    }
                    else
                    {
                        totalSaidas += decimal.Parse(nota.Valor);
                    }
                }
            }
            // Column 17 is colNotaCiencia, which Inicio creates with width 0; resizing it to its
            // content makes it visible once rows exist.
            listViewNotas.Columns[17].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            // A second pass colours rows by sub-item 11, the raw situacao_nfe text: yellow for
            // cpt.hQ() or cpt.dm(), orange for cpt.hq(), default background otherwise. Index 11
            // always exists because eleven sub-items are added before any conditional one.
            for (int indice = 0; indice < listViewNotas.Items.Count; indice++)
            {
                if (listViewNotas.Items[indice].SubItems[11].Text == cpt.hQ() || listViewNotas.Items[indice].SubItems[11].Text == cpt.dm())
                {
                    listViewNotas.Items[indice].BackColor = System.Drawing.Color.Yellow;
                }
                if (listViewNotas.Items[indice].SubItems[11].Text == cpt.hq())
                {
                    listViewNotas.Items[indice].BackColor = System.Drawing.Color.Orange;
                }
            }
            lblQuantidade.Text = Convert.ToString(notasOrdenadas.Count);
            // Totals are summed from the raw amounts and divided by 100 before being formatted
            // with the cpt.hR() pattern. For example, a summed 123456 is formatted as 1234.56.
            lblValorTotal.Text = string.Format(cpt.hR(), totalGeral / 100m);
            lblValorSaidas.Text = string.Format(cpt.hR(), totalSaidas / 100m);
            lblValorEntradas.Text = string.Format(cpt.hR(), totalEntradas / 100m);
        }

        /// <summary>
        /// Freight version of Consultarnotas. It runs the same reset, query, sort, total and
        /// colouring steps over lista_NFeEmitidas_CTE, with a different column layout and with
        /// tomador decoding.
        /// </summary>
        public void Consultarfretes()
        {
            decimal totalGeral = 0m;
            decimal totalEntradas = 0m;
            decimal totalSaidas = 0m;
            lblQuantidade.Text = cpt.CF();
            lblValorTotal.Text = cpt.CF();
            lblValorSaidas.Text = cpt.CF();
            lblValorEntradas.Text = cpt.CF();
            Monitor_de_XML_class.lista_NFeEmitidas_CTE.Clear();
            listViewFretes.Items.Clear();
            Monitor_de_XML_class.ConsultarRelacaoDeNotas_CTE(Cnpjdestinatario);
            List<Monitor_de_XML.NFeEmitidas> fretesOrdenados = Monitor_de_XML_class.lista_NFeEmitidas_CTE.OrderByDescending((Monitor_de_XML.NFeEmitidas frete) => frete.data_emissao).ToList();
            foreach (Monitor_de_XML.NFeEmitidas item in fretesOrdenados)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = cpt.E();
                listViewItem.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(item.cnpj_destinatario));
                listViewItem.SubItems.Add(string.Format("{0}", item.data_autorizacao));
                listViewItem.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(item.chave));
                listViewItem.SubItems.Add($"{item.serie}");
                listViewItem.SubItems.Add(item.numero);
                listViewItem.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(item.cnpj_emitente));
                listViewItem.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(item.ie_emitente));
                listViewItem.SubItems.Add(Monitor_de_XML_contigurações_class.EncryptString(item.nome_emitente));
                listViewItem.SubItems.Add($"{item.Uf}");
                listViewItem.SubItems.Add(item.Valor);
                // Unlike the notes grid, the situation column is always filled: cpt.at() is shown
                // as cpt.hr(), any other value is shown as it is, and there is no separate
                // description column.
                if (item.situacao_nfe == cpt.at())
                {
                    listViewItem.SubItems.Add(cpt.hr());
                }
                else
                {
                    listViewItem.SubItems.Add(item.situacao_nfe);
                }
                listViewItem.SubItems.Add(item.cfop);
                // The emission-type text here is checked against cpt.DL(), cpt.at(), cpt.fi() and
                // cpt.fJ(), a different set from the one the notes grid uses.
                if (item.tipo_emissao == cpt.DL())
                {
                    listViewItem.SubItems.Add(cpt.hS());
                }
                if (item.tipo_emissao == cpt.at())
                {
                    listViewItem.SubItems.Add(cpt.hs());
                }
                if (item.tipo_emissao == cpt.fi())
                {
                    listViewItem.SubItems.Add(cpt.hT());
                }
                if (item.tipo_emissao == cpt.fJ())
                {
                    listViewItem.SubItems.Add(cpt.ht());
                }
                listViewItem.SubItems.Add($"{item.data_emissao}");
                listViewItem.SubItems.Add($"{item.nsu}");
                // The raw tomador value goes under the tomador column. Its description follows,
                // added only when tomador equals cpt.DL(), cpt.at(), cpt.fi(), cpt.fJ() or
                // cpt.hP().
                listViewItem.SubItems.Add(item.tomador);
                if (item.tomador == cpt.DL())
                {
                    listViewItem.SubItems.Add(cpt.hU());
                }
                if (item.tomador == cpt.at())
                {
                    listViewItem.SubItems.Add(cpt.hu());
                }
                if (item.tomador == cpt.fi())
                {
                    listViewItem.SubItems.Add(cpt.hV());
                }
                if (item.tomador == cpt.fJ())
                {
                    listViewItem.SubItems.Add(cpt.hv());
                }
                if (item.tomador == cpt.hP())
                {
                    listViewItem.SubItems.Add(cpt.hW());
                }
                listViewItem.SubItems.Add(item.inicio_prestacao);
                listViewItem.SubItems.Add(item.final_prestacao);
                listViewFretes.Items.Add(listViewItem);
                // Same totalling rule as the notes grid: entradas only for tipo_emissao equal to
                // cpt.at(), everything else counted as saídas.
                if (item.Valor != cpt.E() && item.Valor != null)
                {
                    totalGeral += decimal.Parse(item.Valor);
                    if (item.tipo_emissao == cpt.at())
                    {
                        totalEntradas += decimal.Parse(item.Valor);
                    }
                    else
                    {
                        totalSaidas += decimal.Parse(item.Valor);
                    }
                }
            }
            // In the freight grid, column 17 is colFreteDescricaoTomador, sized here to its
            // content.
            listViewFretes.Columns[17].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            for (int indice = 0; indice < listViewFretes.Items.Count; indice++)
            {
                // Sub-item 11 here holds the possibly replaced situation text, so a cpt.at()
                // situation is compared as cpt.hr().
                if (listViewFretes.Items[indice].SubItems[11].Text == cpt.hQ() || listViewFretes.Items[indice].SubItems[11].Text == cpt.dm())
                {
                    listViewFretes.Items[indice].BackColor = System.Drawing.Color.Yellow;
                }
                if (listViewFretes.Items[indice].SubItems[11].Text == cpt.hq())
                {
                    listViewFretes.Items[indice].BackColor = System.Drawing.Color.Orange;
                }
            }
            // Both query methods write these four labels, so they describe whichever tab's query
            // finished last.
            lblQuantidade.Text = Convert.ToString(fretesOrdenados.Count);
            lblValorTotal.Text = string.Format(cpt.hR(), totalGeral / 100m);
            lblValorSaidas.Text = string.Format(cpt.hR(), totalSaidas / 100m);
            lblValorEntradas.Text = string.Format(cpt.hR(), totalEntradas / 100m);
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// On a right-click, the column 3 text of each selected row is copied to the clipboard and
        /// announced in a message box. With several rows selected, each copy replaces the one
        /// before, so the clipboard ends up holding the last.
        /// </summary>
        private void listViewNotas_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int num = 0; num < listViewNotas.Items.Count; num++)
                {
                    if (listViewNotas.Items[num].Selected)
                    {
                        Clipboard.SetDataObject(listViewNotas.Items[num].SubItems[3].Text);
                        MessageBox.Show(cpt.hw() + listViewNotas.Items[num].SubItems[3].Text + cpt.hX());
                    }
                }
            }
        }

        /// <summary>
        /// Freight twin of listViewNotas_MouseDown, copying the same column 3.
        /// </summary>
        private void listViewFretes_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int num = 0; num < listViewFretes.Items.Count; num++)
                {
                    if (listViewFretes.Items[num].Selected)
                    {
                        Clipboard.SetDataObject(listViewFretes.Items[num].SubItems[3].Text);
                        MessageBox.Show(cpt.hw() + listViewFretes.Items[num].SubItems[3].Text + cpt.hX());
                    }
                }
            }
        }

        /// <summary>
        /// Finds the stored XML for one access key and renders it through the main form's converter
        /// form. Digits 2–3 and 4–5 of the key (year and month in the access-key layout), the CNPJ
        /// passed in, and digits 20–21 (the model) pick the sub-folder under the configured base
        /// path.
        /// </summary>
        public void GerarDanfeDacte(string chave, string Cnpj)
        {
            string chave2 = chave;
            // This Substring runs outside the try block, so a key shorter than 22 characters
            // throws to the caller.
            string modelo = chave2.Substring(20, 2);
            Monitor_de_XML_contigurações_class.Selecionarconfiguracao_gerais();
            // Each configuration entry rebuilds the path from scratch, so with several entries the
            // last one wins. Example: a key whose digits 2–5 are 2403 and 20–21 are 57, with CNPJ
            // C, gives base + cpt.hx() + 24 + cpt.Cl() + C + cpt.Cl() + 03 + cpt.Cl() + 57 +
            // cpt.Cl().
            foreach (Acesso_dados.configuracao_gerais configuracao in Monitor_de_XML_contigurações_class.lista_configuracao_gerais)
            {
                Caminho_salvar_xml = configuracao.Caminho_salvar_xml + cpt.hx() + chave2.Substring(2, 2) + cpt.Cl() + Cnpj + cpt.Cl() + chave2.Substring(4, 2) + cpt.Cl() + modelo + cpt.Cl();
            }
            string searchPattern = chave2 + cpt.hY();
            try
            {
                // Any exception here or in the loop, such as a missing folder, lands in the empty
                // catch, so the caller gets no signal when nothing is found.
                string[] files = Directory.GetFiles(Caminho_salvar_xml, searchPattern);
                foreach (string arquivo in files)
                {
                    // Rendering happens only while the main form is open; it is looked up by name
                    // in Application.OpenForms.
                    FrmPrincipal frmPrincipal = Application.OpenForms[cpt.bt()] as FrmPrincipal;
                    if (frmPrincipal != null)
                    {
                        // For each matching file, an open converter form is closed first so
                        // FrmConverter_XML_para_DANFEs opens a fresh one. That new form is looked
                        // up by the same name, used for GerarDanfeAvulso, then closed.
                        FrmConverter_XML_para_DANFE frmConverter_XML_para_DANFE = Application.OpenForms[cpt.hy()] as FrmConverter_XML_para_DANFE;
                        if (frmConverter_XML_para_DANFE != null)
                        {
                            frmConverter_XML_para_DANFE.Close();
                        }
                        frmPrincipal.FrmConverter_XML_para_DANFEs();
                        FrmConverter_XML_para_DANFE frmConverter_XML_para_DANFE2 = Application.OpenForms[cpt.hy()] as FrmConverter_XML_para_DANFE;
                        if (frmConverter_XML_para_DANFE2 != null)
                        {
                            frmConverter_XML_para_DANFE2.GerarDanfeAvulso(arquivo);
                            frmConverter_XML_para_DANFE2.Close();
                        }
                    }
                    // Writes each matched path to the console, whether or not a rendering ran.
                    Console.WriteLine(cpt.hZ() + arquivo);
                }
            }
            catch (Exception)
            {
            }
        }

        private void listViewNotas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Needs a selected row: column 3 holds the encrypted key and column 1 the encrypted
            // recipient CNPJ, both written by Consultarnotas with EncryptString.
            string chave = Monitor_de_XML_contigurações_class.DecryptString(listViewNotas.SelectedItems[0].SubItems[3].Text);
            string cnpj = Monitor_de_XML_contigurações_class.DecryptString(listViewNotas.SelectedItems[0].SubItems[1].Text);
            GerarDanfeDacte(chave, cnpj);
        }

        private void listViewFretes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same decoding for the freight grid, whose columns 1 and 3 are written by
            // Consultarfretes.
            string chave = Monitor_de_XML_contigurações_class.DecryptString(listViewFretes.SelectedItems[0].SubItems[3].Text);
            string cnpj = Monitor_de_XML_contigurações_class.DecryptString(listViewFretes.SelectedItems[0].SubItems[1].Text);
            GerarDanfeDacte(chave, cnpj);
        }

        /// <summary>
        /// Pairs a shown label with a hidden value: ToString returns DisplayText, so a ComboBox
        /// lists that text while ValorEscondido stays attached to the selected item.
        /// </summary>
        public class ComboBoxItem
        {
            public string DisplayText { get; set; }

            public string ValorEscondido { get; set; }

            public ComboBoxItem(string displayText, string valorEscondido)
            {
                DisplayText = displayText;
                ValorEscondido = valorEscondido;
            }

            public override string ToString()
            {
                return DisplayText;
            }
        }

        #region incio de desenho do forms

        /// <summary>
        /// When disposing explicitly, disposes the component container, then lets Form release its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers. It must run before any
        /// query, because Consultarnotas and Consultarfretes use the list views and labels created
        /// here.
        /// </summary>
        private void Inicio()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcompanhamentodenotas));
            listViewNotas = new ListView();
            colNotaSelecao = new ColumnHeader();
            colNotaCnpjDestinatario = new ColumnHeader();
            colNotaDataAutorizacao = new ColumnHeader();
            colNotaChave = new ColumnHeader();
            colNotaSerie = new ColumnHeader();
            colNotaNumero = new ColumnHeader();
            colNotaCnpjEmitente = new ColumnHeader();
            colNotaIeEmitente = new ColumnHeader();
            colNotaEmitente = new ColumnHeader();
            colNotaUf = new ColumnHeader();
            colNotaValor = new ColumnHeader();
            colNotaSituacao = new ColumnHeader();
            colNotaDescricaoSituacao = new ColumnHeader();
            colNotaCfop = new ColumnHeader();
            colNotaTipoEmissao = new ColumnHeader();
            colNotaDataEmissao = new ColumnHeader();
            colNotaNsu = new ColumnHeader();
            colNotaCiencia = new ColumnHeader();
            colNotaInformacoes = new ColumnHeader();
            lblQuantidade = new Label();
            grpQuantidade = new GroupBox();
            grpValorEntradas = new GroupBox();
            lblValorEntradas = new Label();
            grpValorSaidas = new GroupBox();
            lblValorSaidas = new Label();
            grpValorTotal = new GroupBox();
            lblValorTotal = new Label();
            tabControlNotas = new TabControl();
            tabPageNotas = new TabPage();
            tabPageFretes = new TabPage();
            listViewFretes = new ListView();
            colFreteSelecao = new ColumnHeader();
            colFreteCnpjDestinatario = new ColumnHeader();
            colFreteDataAutorizacao = new ColumnHeader();
            colFreteChave = new ColumnHeader();
            colFreteSerie = new ColumnHeader();
            colFreteNumero = new ColumnHeader();
            colFreteCnpjEmitente = new ColumnHeader();
            colFreteIeEmitente = new ColumnHeader();
            colFreteEmitente = new ColumnHeader();
            colFreteUf = new ColumnHeader();
            colFreteValor = new ColumnHeader();
            colFreteSituacao = new ColumnHeader();
            colFreteCfop = new ColumnHeader();
            colFreteTipoEmissao = new ColumnHeader();
            colFreteDataEmissao = new ColumnHeader();
            colFreteNsu = new ColumnHeader();
            colFreteTomador = new ColumnHeader();
            colFreteDescricaoTomador = new ColumnHeader();
            colFreteInicioPrestacao = new ColumnHeader();
            colFreteFimPrestacao = new ColumnHeader();
            folderBrowserDialog = new FolderBrowserDialog();
            openFileDialog = new OpenFileDialog();
            // Layout is suspended on the containers while their properties are set and resumed at
            // the end, so positions are computed once.
            grpQuantidade.SuspendLayout();
            grpValorEntradas.SuspendLayout();
            grpValorSaidas.SuspendLayout();
            grpValorTotal.SuspendLayout();
            tabControlNotas.SuspendLayout();
            tabPageNotas.SuspendLayout();
            tabPageFretes.SuspendLayout();
            SuspendLayout();
            listViewNotas.CheckBoxes = true;
            // The order of these columns fixes the index each SubItems.Add in Consultarnotas lands
            // in, as well as the indices 1, 3, 11 and 17 read elsewhere; reordering means updating
            // those reads too.
            listViewNotas.Columns.AddRange(new ColumnHeader[19]
            {
                colNotaSelecao,
                colNotaCnpjDestinatario,
                colNotaDataAutorizacao,
                colNotaChave,
                colNotaSerie,
                colNotaNumero,
                colNotaCnpjEmitente,
                colNotaIeEmitente,
                colNotaEmitente,
                colNotaUf,
                colNotaValor,
                colNotaSituacao,
                colNotaDescricaoSituacao,
                colNotaCfop,
                colNotaTipoEmissao,
                colNotaDataEmissao,
                colNotaNsu,
                colNotaCiencia,
                colNotaInformacoes
            });
            listViewNotas.FullRowSelect = true;
            listViewNotas.HideSelection = false;
            listViewNotas.Location = new System.Drawing.Point(0, 0);
            listViewNotas.Name = cpt.hz();
            listViewNotas.Size = new System.Drawing.Size(1272, 446);
            listViewNotas.TabIndex = 47;
            listViewNotas.UseCompatibleStateImageBehavior = false;
            listViewNotas.View = View.Details;
            // Double-click renders the document; right-click copies column 3.
            listViewNotas.MouseDoubleClick += new MouseEventHandler(listViewNotas_MouseDoubleClick);
            listViewNotas.MouseDown += new MouseEventHandler(listViewNotas_MouseDown);
            colNotaSelecao.Text = cpt.E();
            colNotaSelecao.Width = 18;
            colNotaCnpjDestinatario.Text = cpt.IA();
            colNotaCnpjDestinatario.Width = 100;
            colNotaDataAutorizacao.Text = cpt.Ia();
            colNotaDataAutorizacao.Width = 121;
            colNotaChave.Text = cpt.IB();
            colNotaChave.Width = 280;
            colNotaSerie.Text = cpt.Ib();
            colNotaSerie.Width = 40;
            colNotaNumero.Text = cpt.IC();
            colNotaCnpjEmitente.Text = cpt.Ic();
            colNotaCnpjEmitente.Width = 98;
            colNotaIeEmitente.Text = cpt.ID();
            colNotaIeEmitente.Width = 90;
            colNotaEmitente.Text = cpt.Id();
            colNotaEmitente.Width = 220;
            colNotaUf.Text = cpt.q();
            colNotaUf.Width = 30;
            colNotaValor.Text = cpt.Fq();
            colNotaSituacao.Text = cpt.IE();
            colNotaSituacao.Width = 100;
            colNotaDescricaoSituacao.Text = cpt.Ie();
            colNotaDescricaoSituacao.Width = 100;
            colNotaCfop.Text = cpt.IF();
            colNotaCfop.Width = 100;
            colNotaTipoEmissao.Text = cpt.If();
            colNotaTipoEmissao.Width = 115;
            colNotaDataEmissao.Text = cpt.IG();
            colNotaNsu.Text = cpt.Ig();
            // Width 0 keeps the NSU, ciência and informações columns hidden; Consultarnotas
            // auto-sizes the ciência column after each refill.
            colNotaNsu.Width = 0;
            colNotaCiencia.Text = cpt.IH();
            colNotaCiencia.Width = 0;
            colNotaInformacoes.Text = cpt.Ih();
            colNotaInformacoes.Width = 0;
            lblQuantidade.AutoSize = true;
            lblQuantidade.Location = new System.Drawing.Point(57, 25);
            lblQuantidade.Name = cpt.Cf();
            lblQuantidade.Size = new System.Drawing.Size(19, 13);
            lblQuantidade.TabIndex = 50;
            lblQuantidade.Text = cpt.Do();
            grpQuantidade.Controls.Add(lblQuantidade);
            grpQuantidade.Location = new System.Drawing.Point(15, 486);
            grpQuantidade.Name = cpt.bi();
            grpQuantidade.Size = new System.Drawing.Size(139, 45);
            grpQuantidade.TabIndex = 52;
            grpQuantidade.TabStop = false;
            grpQuantidade.Text = cpt.II();
            grpValorEntradas.Controls.Add(lblValorEntradas);
            grpValorEntradas.Location = new System.Drawing.Point(180, 486);
            grpValorEntradas.Name = cpt.EB();
            grpValorEntradas.Size = new System.Drawing.Size(163, 45);
            grpValorEntradas.TabIndex = 53;
            grpValorEntradas.TabStop = false;
            grpValorEntradas.Text = cpt.Ii();
            lblValorEntradas.AutoSize = true;
            lblValorEntradas.Location = new System.Drawing.Point(57, 25);
            lblValorEntradas.Name = cpt.IJ();
            lblValorEntradas.Size = new System.Drawing.Size(19, 13);
            lblValorEntradas.TabIndex = 50;
            lblValorEntradas.Text = cpt.Do();
            grpValorSaidas.Controls.Add(lblValorSaidas);
            grpValorSaidas.Location = new System.Drawing.Point(378, 486);
            grpValorSaidas.Name = cpt.Ij();
            grpValorSaidas.Size = new System.Drawing.Size(163, 45);
            grpValorSaidas.TabIndex = 54;
            grpValorSaidas.TabStop = false;
            grpValorSaidas.Text = cpt.IK();
            lblValorSaidas.AutoSize = true;
            lblValorSaidas.Location = new System.Drawing.Point(57, 25);
            lblValorSaidas.Name = cpt.Ik();
            lblValorSaidas.Size = new System.Drawing.Size(19, 13);
            lblValorSaidas.TabIndex = 50;
            lblValorSaidas.Text = cpt.Do();
            grpValorTotal.Controls.Add(lblValorTotal);
            grpValorTotal.Location = new System.Drawing.Point(578, 486);
            grpValorTotal.Name = cpt.IL();
            grpValorTotal.Size = new System.Drawing.Size(214, 45);
            grpValorTotal.TabIndex = 55;
            grpValorTotal.TabStop = false;
            grpValorTotal.Text = cpt.Il();
            lblValorTotal.AutoSize = true;
            lblValorTotal.ForeColor = System.Drawing.SystemColors.Highlight;
            lblValorTotal.Location = new System.Drawing.Point(57, 25);
            lblValorTotal.Name = cpt.IM();
            lblValorTotal.Size = new System.Drawing.Size(19, 13);
            lblValorTotal.TabIndex = 50;
            lblValorTotal.Text = cpt.Do();
            tabControlNotas.Controls.Add(tabPageNotas);
            tabControlNotas.Controls.Add(tabPageFretes);
            tabControlNotas.Location = new System.Drawing.Point(3, 2);
            tabControlNotas.Name = cpt.Im();
            tabControlNotas.SelectedIndex = 0;
            tabControlNotas.Size = new System.Drawing.Size(1290, 478);
            tabControlNotas.TabIndex = 56;
            tabControlNotas.Selecting += new TabControlCancelEventHandler(tabControl1_Selecting);
            tabControlNotas.Selected += new TabControlEventHandler(tabControl1_Selected);
            tabPageNotas.Controls.Add(listViewNotas);
            tabPageNotas.Location = new System.Drawing.Point(4, 22);
            // tabControl1_Selecting compares against this Name to query notes; the freight page's
            // Name set below plays the same role for freights.
            tabPageNotas.Name = cpt.hL();
            tabPageNotas.Padding = new Padding(3);
            tabPageNotas.Size = new System.Drawing.Size(1282, 452);
            tabPageNotas.TabIndex = 0;
            tabPageNotas.Text = cpt.IN();
            tabPageNotas.UseVisualStyleBackColor = true;
            tabPageFretes.Controls.Add(listViewFretes);
            tabPageFretes.Location = new System.Drawing.Point(4, 22);
            tabPageFretes.Name = cpt.hl();
            tabPageFretes.Padding = new Padding(3);
            tabPageFretes.Size = new System.Drawing.Size(1282, 452);
            tabPageFretes.TabIndex = 1;
            tabPageFretes.Text = cpt.In();
            tabPageFretes.UseVisualStyleBackColor = true;
            listViewFretes.CheckBoxes = true;
            // Freight columns: index 17 is the tomador description, the column Consultarfretes
            // auto-sizes.
            listViewFretes.Columns.AddRange(new ColumnHeader[20]
            {
                colFreteSelecao,
                colFreteCnpjDestinatario,
                colFreteDataAutorizacao,
                colFreteChave,
                colFreteSerie,
                colFreteNumero,
                colFreteCnpjEmitente,
                colFreteIeEmitente,
                colFreteEmitente,
                colFreteUf,
                colFreteValor,
                colFreteSituacao,
                colFreteCfop,
                colFreteTipoEmissao,
                colFreteDataEmissao,
                colFreteNsu,
                colFreteTomador,
                colFreteDescricaoTomador,
                colFreteInicioPrestacao,
                colFreteFimPrestacao
            });
            listViewFretes.FullRowSelect = true;
            listViewFretes.HideSelection = false;
            listViewFretes.Location = new System.Drawing.Point(0, 0);
            listViewFretes.Name = cpt.IO();
            listViewFretes.Size = new System.Drawing.Size(1272, 446);
            listViewFretes.TabIndex = 48;
            listViewFretes.UseCompatibleStateImageBehavior = false;
            listViewFretes.View = View.Details;
            listViewFretes.MouseDoubleClick += new MouseEventHandler(listViewFretes_MouseDoubleClick);
            listViewFretes.MouseDown += new MouseEventHandler(listViewFretes_MouseDown);
            colFreteSelecao.Text = cpt.E();
            colFreteSelecao.Width = 18;
            colFreteCnpjDestinatario.Text = cpt.IA();
            colFreteCnpjDestinatario.Width = 100;
            colFreteDataAutorizacao.Text = cpt.If();
            colFreteDataAutorizacao.Width = 115;
            colFreteChave.Text = cpt.IB();
            colFreteChave.Width = 280;
            colFreteSerie.Text = cpt.Ib();
            colFreteSerie.Width = 40;
            colFreteNumero.Text = cpt.IC();
            colFreteCnpjEmitente.Text = cpt.Ic();
            colFreteCnpjEmitente.Width = 98;
            colFreteIeEmitente.Text = cpt.ID();
            colFreteIeEmitente.Width = 90;
            colFreteEmitente.Text = cpt.Id();
            colFreteEmitente.Width = 230;
            colFreteUf.Text = cpt.q();
            colFreteUf.Width = 30;
            colFreteValor.Text = cpt.Fq();
            colFreteSituacao.Text = cpt.IE();
            colFreteSituacao.Width = 80;
            colFreteCfop.Text = cpt.Ie();
            colFreteTipoEmissao.Text = cpt.IF();
            colFreteTipoEmissao.Width = 100;
            colFreteDataEmissao.Text = cpt.Ia();
            colFreteDataEmissao.Width = 130;
            colFreteNsu.Text = cpt.IG();
            colFreteTomador.Text = cpt.Io();
            colFreteTomador.Width = 80;
            colFreteDescricaoTomador.Text = cpt.IP();
            colFreteDescricaoTomador.Width = 200;
            colFreteInicioPrestacao.Text = cpt.Ip();
            colFreteInicioPrestacao.Width = 200;
            colFreteFimPrestacao.Text = cpt.IQ();
            // Width 0 hides the service-end column, although Consultarfretes fills it for every
            // row.
            colFreteFimPrestacao.Width = 0;
            openFileDialog.FileName = cpt.dV();
            openFileDialog.Multiselect = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1305, 537);
            base.Controls.Add(tabControlNotas);
            base.Controls.Add(grpValorTotal);
            base.Controls.Add(grpValorSaidas);
            base.Controls.Add(grpValorEntradas);
            base.Controls.Add(grpQuantidade);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (System.Drawing.Icon)resources.GetObject(cpt.M());
            base.MaximizeBox = false;
            base.Name = cpt.Iq();
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = cpt.IR();
            // carregar_notas runs from this Load handler when the form is first shown, so a
            // Cnpjdestinatario assigned after construction but before showing is picked up.
            base.Load += new EventHandler(FrmAcompanhamentodenotas_Load);
            grpQuantidade.ResumeLayout(false);
            grpQuantidade.PerformLayout();
            grpValorEntradas.ResumeLayout(false);
            grpValorEntradas.PerformLayout();
            grpValorSaidas.ResumeLayout(false);
            grpValorSaidas.PerformLayout();
            grpValorTotal.ResumeLayout(false);
            grpValorTotal.PerformLayout();
            tabControlNotas.ResumeLayout(false);
            tabPageNotas.ResumeLayout(false);
            tabPageFretes.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Fim do desenho do forms
    }
}
