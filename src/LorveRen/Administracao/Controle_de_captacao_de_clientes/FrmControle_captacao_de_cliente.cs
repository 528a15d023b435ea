/*
 * Lists prospective-client records in a grid, opens one in a detail form on double-click, and
 * exports all records to a spreadsheet file. On load the form resolves the working data folder,
 * asks Acesso_dados to load the records into its lista_controle_captacao_clientes, reads the CNAE
 * table through Leitura_de_tabela_CNAE, and then fills the ListView; both lists must be loaded
 * before Atualizarlista or Relatorio_excel run. The grid and the export both sort records by cnpj.
 * Both replace a record's CNAE code with the code, a separator and its description when the table
 * has that code. Visualizar reads the grid back by subitem position, so it depends on the column
 * order that Atualizarlista writes. Two other public methods hand work to minhareceita, one of
 * them updating its base table while an information window is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Resources;
using LorveRen.W_classes;
using OfficeOpenXml;
using Resources;
using StringTable = Resources.StringTable;
using static LorveRen.W_classes.Acesso_dados;

namespace LorveRen.Administracao.Controle_de_captacao_de_clientes
{
    public partial class FrmControle_captacao_de_cliente : Form
    {
        /// <summary>
        /// Holds the loaded records in lista_controle_captacao_clientes; Load and Relatorio_excel
        /// both refill it, and both the list view and the export read it.
        /// </summary>
        Acesso_dados database = new Acesso_dados();
        /// <summary>
        /// Supplies lista_leitura_tabelas_cnae, which is searched by code for every record shown or
        /// exported; it is filled in Load.
        /// </summary>
        Leitura_de_tabela_CNAE database_leitura_cnae = new Leitura_de_tabela_CNAE();
        /// <summary>
        /// Working data folder; ResolveDataPath replaces it in Load and again in Relatorio_excel,
        /// which puts it in front of the exported file name.
        /// </summary>
        public string local = StringTable.GetString16();
        /// <summary>
        /// One row per spreadsheet column, in the order the export writes the data: the header
        /// text, then the column width as a string that Relatorio_excel converts with
        /// Convert.ToInt32, so every width entry must parse as an integer or the whole export stops
        /// in its outer catch.
        /// </summary>
        String[,] cabecalho =
        {
            { StringTable.GetString19(), StringTable.StringAt13119() },
            { StringTable.GetString38(), StringTable.CachedString633() },
            { StringTable.CachedString583(), StringTable.CachedString472() },
            { StringTable.GetString42(), StringTable.GetString39() },
            { StringTable.GetString47(), StringTable.CachedString14548() },
            { StringTable.GetString171(), StringTable.StringAt13129() },
            { StringTable.GetString59(), StringTable.CachedString634() },
            { StringTable.GetString16179(), StringTable.StringAt13124() },
            { StringTable.GetString16180(), StringTable.StringAt13124() },
            { StringTable.GetString16181(), StringTable.StringAt13135() },
            { StringTable.GetString16182(), StringTable.StringAt13135() },
            { StringTable.GetString16183(), StringTable.GetCachedString15027() },
            { StringTable.GetString58(), StringTable.StringAt13127() },
            { StringTable.GetString48(), StringTable.StringAt13129() },
            { StringTable.GetString16184(), StringTable.StringAt13124() },
        };

        public FrmControle_captacao_de_cliente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the data path, the records and the CNAE table are all loaded before
        /// Atualizarlista builds the rows from them.
        /// </summary>
        private void FrmControle_captacao_de_cliente_Load(object sender, EventArgs e)
        {

            WorkspaceInitializer abrir = new WorkspaceInitializer();
            local = abrir.ResolveDataPath();//Endereço da pasta onde o contador trabalha
            // Fills database.lista_controle_captacao_clientes, which Atualizarlista then sorts and
            // displays; the export passes the same argument.
            database.Selecionarcontrole_captacao_clientes(StringTable.GetString16());
            database_leitura_cnae.Leitura_Tabela();
            this.Atualizarlista();
        }
        /// <summary>
        /// Delegates to minhareceita's exclusion routine with no arguments and no result; this
        /// form's list is not refreshed here.
        /// </summary>
        public void VerificacaoGeral_fazer_tabela_clientes_email()
        {
            minhareceita Método_minha_receita_tabela = new minhareceita();
          
            Método_minha_receita_tabela.ExcluirClientes_que_seja_da_quantum_e_situacao();

        }
        /// <summary>
        /// Shows an information window as an MDI child of the same parent, runs the minhareceita
        /// table update on the UI thread, and reports either success or the exception message with
        /// its stack trace; in both cases the window is closed.
        /// </summary>
        public void importandodados()
        {
            FrmInformacoes frminformacoes_minha_receita = new FrmInformacoes();
            frminformacoes_minha_receita.MdiParent = this.MdiParent;
            frminformacoes_minha_receita.Text = StringTable.GetString16185();
            frminformacoes_minha_receita.Show();
            // DoEvents lets the information window paint before the update below blocks the UI
            // thread. The window is closed when the update ends, with an error message if it fails.
            Application.DoEvents();

            minhareceita Método_minha_receita_tabela = new minhareceita();
                

            // The connection is built from minhareceita's connection string and disposed when the
            // block ends; this method neither opens it nor passes it on.
            using (System.Data.SQLite.SQLiteConnection conexao_lite = new System.Data.SQLite.SQLiteConnection(Método_minha_receita_tabela.conexao_banco_de_dados_minhareceita))
            {

                try
                {
                    Método_minha_receita_tabela.atualizar_tbl_base_de_cadastros_busca_de_clientes_pelo_site_minha_receita();
                    // The success message is modal, so the information window stays open until the
                    // user dismisses it.
                    MessageBox.Show(StringTable.GetString16186(), StringTable.GetString75());
                    frminformacoes_minha_receita.Close();

                }
                catch (Exception ex)
                {
                    frminformacoes_minha_receita.Close();
                    string msg = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(msg, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);


                }




            }



        }
        /// <summary>
        /// Rebuilds the grid from scratch: clears it, sorts the records by cnpj, adds one row per
        /// record and shows the record count. Subitems go in a fixed order (code, cnpj, name,
        /// state, municipality, IE, email XML, email receita, CNAE, secondary CNAEs, Simples,
        /// became client, email sent, situation, opening date, consultation date) that matches the
        /// sixteen headers and the indexes Visualizar reads; DisplayIndex on two headers only moves
        /// them on screen and leaves these indexes unchanged.
        /// </summary>
        private void Atualizarlista()
        {

            LVcomboclientes.Items.Clear();
            // DoEvents repaints the cleared grid before the loop runs.
            Application.DoEvents();

            try
            {
                // The sorted list replaces the shared one, so a later export reads the records in
                // the same cnpj order.
                database.lista_controle_captacao_clientes = database.lista_controle_captacao_clientes.OrderBy(t => t.cnpj).ToList();

                foreach (var item in database.lista_controle_captacao_clientes)
                {

                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = item.id_sistema.ToString(); // Coluna "Codigo" (id_sistema)
                    listViewItem.SubItems.Add(item.cnpj.ToString());       // Coluna "Cnpj"
                    listViewItem.SubItems.Add(item.nome);                  // Coluna "Nome"
                    listViewItem.SubItems.Add(item.uf);                    // Coluna "Estado"
                    listViewItem.SubItems.Add(item.municipio);             // Coluna "Municipio"
                    
                    listViewItem.SubItems.Add(item.ie);
                    listViewItem.SubItems.Add(item.email_xml);           // Coluna "Email Xml"
                    listViewItem.SubItems.Add(item.email_receita);           // Coluna "Email Receita"
                    // code keeps its starting value only when no CNAE entry matches, so exactly
                    // one CNAE subitem is added per row either way, which keeps the later subitem
                    // indexes aligned.
                    string code = StringTable.GetString16();
                    foreach (var jtem in database_leitura_cnae.lista_leitura_tabelas_cnae)
                    {

                        // Linear search of the whole CNAE table for each record; the first entry
                        // whose codigo equals the stored value wins.
                        if (jtem.codigo == item.CnaeFiscalDescricao)
                        {

                            listViewItem.SubItems.Add(jtem.codigo + StringTable.GetString69() + jtem.descricao);
                            code = StringTable.GetString318();
                            break;
                        }
                    }
                    if (code == StringTable.GetString16())
                    {
                        listViewItem.SubItems.Add(item.CnaeFiscalDescricao);

                    }
                    listViewItem.SubItems.Add(item.CnaesSecundarios);
                    listViewItem.SubItems.Add(item.OpcaoPeloSimples); // Coluna "Simples"
                    listViewItem.SubItems.Add(item.virou_cliente); // Coluna "Já é cliente"
                    listViewItem.SubItems.Add(item.email_enviado); // Coluna "Email já enviado"              
                    // The situation code is converted to its description here, so the grid, and
                    // Visualizar after it, hold the description rather than the code.
                    listViewItem.SubItems.Add(ObterDescricaoSituacao(item.situacao_cadastral)); // Coluna "Situação cadastral"


                    listViewItem.SubItems.Add(item.DataInicioAtividade);   // Coluna "Data Abertura"
                    listViewItem.SubItems.Add(item.data_consulta);   // Coluna "Data Consulta"
                    


                    LVcomboclientes.Items.Add(listViewItem);
                }


                // Set only after every row was added; if an exception stops the loop, the catch
                // below leaves this label unchanged and the grid partly filled.
                lbl_Qtdconsulta.Text = database.lista_controle_captacao_clientes.Count().ToString();
            }
            catch (Exception ex)
            {


            }

        }

        private void LVcomboclientes_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            Visualizar();
        }
        /// <summary>
        /// Opens or reuses the detail form found in Application.OpenForms under a fixed name, then
        /// copies the selected row into it by subitem index, from 1 (cnpj) to 15 (consultation
        /// date); index 5 (IE) is not copied. With no selection nothing happens.
        /// </summary>
        public void Visualizar()
        {
            try
            {

                if (LVcomboclientes.SelectedItems.Count > 0)
                {
                  

                FrmControle_de_captacao_de_clientes netfrmcontrole2 = Application.OpenForms[StringTable.GetString16187()] as FrmControle_de_captacao_de_clientes;

                    if (netfrmcontrole2 == null)
                    {
                        netfrmcontrole2 = new FrmControle_de_captacao_de_clientes();
                        netfrmcontrole2.MdiParent = this.MdiParent;//frmmenuprincipal
                        netfrmcontrole2.Show();
                    }

                    // Looks the form up again by the same name, so a newly created form is filled
                    // only if its Name matches that key.
                    FrmControle_de_captacao_de_clientes netfrmcontrole = Application.OpenForms[StringTable.GetString16187()] as FrmControle_de_captacao_de_clientes;
                    if (netfrmcontrole != null)
                    {
                        Application.DoEvents();

                        netfrmcontrole.txt_cnpj.Text = LVcomboclientes.SelectedItems[0].SubItems[1].Text;
                        netfrmcontrole.txt_nome.Text = LVcomboclientes.SelectedItems[0].SubItems[2].Text;
                        netfrmcontrole.txt_uf.Text = LVcomboclientes.SelectedItems[0].SubItems[3].Text;
                        netfrmcontrole.txt_municipio.Text = LVcomboclientes.SelectedItems[0].SubItems[4].Text;

                        string emailxml = LVcomboclientes.SelectedItems[0].SubItems[6].Text;
                        // The XML e-mail cell may hold several addresses separated by commas or
                        // semicolons; a cell "a; b" puts "a" and "b" on separate lines after
                        // trimming, and empty pieces are dropped.
                        string[] emails = emailxml.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

                        netfrmcontrole.txt_email_xml.Text = string.Empty;
                        foreach (var item in emails)
                        {
                            netfrmcontrole.txt_email_xml.Text += item.Trim() + Environment.NewLine;
                        }
                        netfrmcontrole.txt_email_RFB.Text = LVcomboclientes.SelectedItems[0].SubItems[7].Text;
                        netfrmcontrole.txt_cnaefiscal.Text = LVcomboclientes.SelectedItems[0].SubItems[8].Text;
                        netfrmcontrole.txt_cnae_secundarios.Text = LVcomboclientes.SelectedItems[0].SubItems[9].Text;
                        netfrmcontrole.txt_regime.Text = LVcomboclientes.SelectedItems[0].SubItems[10].Text;

                        string simOuNao = LVcomboclientes.SelectedItems[0].SubItems[11].Text;
                        string simOuNao2 = LVcomboclientes.SelectedItems[0].SubItems[12].Text;
                        // Each check box is ticked only when the cell text equals that table
                        // string exactly; any other text unticks it.
                        netfrmcontrole.checkBox_virou_cliente.Checked = simOuNao == StringTable.GetString102();
                        netfrmcontrole.checkBox_email_enviado.Checked = simOuNao2 == StringTable.GetString102();
                        netfrmcontrole.txt_situacao_cadastral.Text = LVcomboclientes.SelectedItems[0].SubItems[13].Text;
                        netfrmcontrole.txt_inicio_atividade.Text = LVcomboclientes.SelectedItems[0].SubItems[14].Text;
                        netfrmcontrole.txt_dataconsulta.Text = LVcomboclientes.SelectedItems[0].SubItems[15].Text;
                        netfrmcontrole.Focus();

                    }
                }
            }
            catch (Exception ex)
            {

                // throw rethrows the original exception with its stack trace intact, so a failure
                // here reaches the double-click handler's caller.
                throw;
            }

        }
        /// <summary>
        /// Static mapping from a situation code to its description; null, empty or blank input
        /// returns the same default as an unknown code. Trimming means surrounding spaces don't
        /// block a match; comparisons are otherwise exact and case-sensitive, and the first match
        /// wins.
        /// </summary>
        public static string ObterDescricaoSituacao(string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
                return StringTable.GetString16188();

            // Padroniza removendo espaços
            codigo = codigo.Trim();

            if (codigo == StringTable.GetString102())
                return StringTable.GetString16189();
            if (codigo == StringTable.CachedString671())
                return StringTable.GetString16190();
            if (codigo == StringTable.CachedString672())
                return StringTable.GetString16191();
            if (codigo == StringTable.CachedString891())
                return StringTable.GetString16192();
            if (codigo == StringTable.StringAt13226())
                return StringTable.GetString16193();
            if (codigo == StringTable.GetString13777())
                return StringTable.GetString16194();

            return StringTable.GetString16188();
        }



        /// <summary>
        /// Relatorio_excel catches and reports its own errors, so this completion message also
        /// follows an error message.
        /// </summary>
        private void btn_relatorio_planilha_Click(object sender, EventArgs e)
        {
            Relatorio_excel();
            MessageBox.Show(StringTable.GetString16195(), StringTable.GetString75());
        }
        /// <summary>
        /// Turns a zero-based column index into spreadsheet letters by repeated base-26 division,
        /// prepending each letter to the starting value. For 27: 27 % 26 = 1 prepends B (65 + 1),
        /// number becomes 27 / 26 - 1 = 0; then 0 prepends A and number becomes -1, ending the
        /// loop, giving AB. 0 gives A, 25 gives Z; a negative index adds no letters.
        /// </summary>
        private string ConvertNumberToExcelColumn(int number)
        {
            string columnName = StringTable.GetString16();

            while (number >= 0)
            {
                columnName = (char)((number % 26) + 65) + columnName;
                // Subtracting 1 after dividing removes a zero digit, so 26 becomes AA rather than
                // BA.
                number = (number / 26) - 1;
            }

            return columnName;
        }

        /// <summary>
        /// Reloads the records instead of reusing the grid, builds a timestamped file name in the
        /// data folder, writes one header row and one row per record sorted by cnpj, then saves the
        /// workbook; any failure outside a single row's writes is shown in a message box.
        /// </summary>
        public void Relatorio_excel()
        {
            
            database.Selecionarcontrole_captacao_clientes(StringTable.GetString16());
            WorkspaceInitializer abrir = new WorkspaceInitializer();
            local = abrir.ResolveDataPath();//Endereço da pasta onde o contador trabalha
            // The name is a fixed prefix, the current time in a fixed format and the extension, so
            // each export's name carries the moment it was made.
            var nomenclatura = StringTable.GetString16196() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();


            if (nomenclatura != StringTable.GetString16())
            {
                try
                {
                    string pattern = StringTable.CachedString1108();
                    Regex rgx = new Regex(pattern, RegexOptions.IgnoreCase);
                    // Every match of the pattern is removed from the name; the extension and one
                    // other fixed string are then stripped, the extension is appended once, and
                    // the data folder is put in front with no separator inserted between them.
                    string nomesemobjeto = rgx.Replace(nomenclatura, StringTable.GetString16());
                 
                    nomesemobjeto = local + nomesemobjeto.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    int linha = 0;

                    using (var Package = new ExcelPackage())
                    {
                        var worksheet = Package.Workbook.Worksheets.Add(StringTable.StringAt13108());
                        // Freezing at row 2, column 1 keeps the header row visible while
                        // scrolling; data starts at row 2, below it.
                        worksheet.View.FreezePanes(2, 1);
                        worksheet.Cells[StringTable.StringAt13109()].AutoFilter = true;

                        string titulo = StringTable.GetString16();
                        int largura = 0;

                        for (int col = 0; col < cabecalho.GetLength(0); col++)
                        {
                            titulo = cabecalho[col, 0];
                            // Width comes from the row's second entry, and col + 1 converts the
                            // zero-based index to the worksheet's one-based column number.
                            largura = Convert.ToInt32(cabecalho[col, 1]);

                            string letracoluna = ConvertNumberToExcelColumn(col);
                            worksheet.Cells[letracoluna + StringTable.GetString102()].Value = titulo;
                            worksheet.Cells[letracoluna + StringTable.GetString102()].Style.Font.Bold = true;
                            worksheet.Column(col + 1).Width = largura;

                        }

                        linha = 2;

                        List<string> listaletras = new List<string>();

                        // Letters for the first 500 column indexes are built once up front; each
                        // record row uses only the first fifteen, matching the fifteen cabecalho
                        // rows.
                        for (int col = 0; col < 500; col++)
                        {
                            listaletras.Add(ConvertNumberToExcelColumn(col));
                        }
                        database.lista_controle_captacao_clientes = database.lista_controle_captacao_clientes.OrderBy(t => t.cnpj).ToList();

                        foreach (var item in database.lista_controle_captacao_clientes)
                        {
                            // Per-record try: a failing record is reported and the loop continues,
                            // but linha is not advanced, so the next record is written over the
                            // same row.
                            try
                            {
                                // i walks the column letters and each cell write advances it;
                                // exactly one of the two CNAE writes runs, so every row fills the
                                // same fifteen columns in header order.
                                int i = 0;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.id_sistema;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.cnpj;                             
                                worksheet.Cells[listaletras[i++] + linha].Value = item.nome;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.uf;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.municipio;
                                worksheet.Cells[listaletras[i++] + linha].Value = ObterDescricaoSituacao(item.situacao_cadastral);
                                worksheet.Cells[listaletras[i++] + linha].Value = item.OpcaoPeloSimples;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.virou_cliente;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.email_enviado;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.email_receita;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.email_xml;
                                string code = StringTable.GetString16();
                                foreach (var jtem in database_leitura_cnae.lista_leitura_tabelas_cnae)
                                {

                                    if (jtem.codigo == item.CnaeFiscalDescricao)
                                    {

                                        worksheet.Cells[listaletras[i++] + linha].Value = (jtem.codigo + StringTable.GetString69() + jtem.descricao);
                                         code = StringTable.GetString318();
                                        break;
                                    }
                                }
                                if (code == StringTable.GetString16())
                                {
                                    worksheet.Cells[listaletras[i++] + linha].Value = (item.CnaeFiscalDescricao);

                                }

                                worksheet.Cells[listaletras[i++] + linha].Value = item.CnaesSecundarios;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.DataInicioAtividade;
                                worksheet.Cells[listaletras[i++] + linha].Value = item.data_consulta;
                                linha++;
                            }
                            catch (Exception ex)
                            {

                                string msg = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(msg, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        // The 70 percent zoom is stored in the saved file.
                        worksheet.View.ZoomScale = 70;
                        // Salvar o arquivo Excel
                        Package.SaveAs(new FileInfo(nomesemobjeto));

                    }
                }
                catch (Exception ex)
                {
                    string msg = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(msg, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

       
    }
}
