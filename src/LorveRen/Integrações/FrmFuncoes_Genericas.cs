/*
 * Runs a set of file tasks over the SPED path in txt_sped and the XML path in txt_xml, each
 * enabled by a checkbox and started by btn_executar_Click in a fixed order on the UI thread.
 * Reader methods parse pipe-separated lines into the form's lists, and the report that follows
 * reads those lists: ImportacaoSpedContribuicao feeds PlanilhaSped, and
 * ImportacaoSpedFiscal_pegar_chave feeds listar_arquivos_leitura.
 * ImportacaoSpedContribuicao_ajuste rewrites item records, adds per-product amounts to
 * acesso_dados.lista_reducao_icmsst_por_produto and then calls gerarPDF and
 * Relatorio_excel_tabela_estoque, both of which read and re-sort that shared list. Every output
 * file is named by joining text onto local, which FrmFuncoes_Genericas_Load sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.Diagnostics;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using OfficeOpenXml;
using Resources;
using App.Resources;
using StringTable = Resources.StringTable;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

namespace LorveRen.Integrações
{
    public partial class FrmFuncoes_Genericas : Form
    {

        /// <summary>
        /// Single instance shared by every method here. It supplies EncryptString, the product list
        /// loaded per period and lista_reducao_icmsst_por_produto, which the adjustment adds to and
        /// both reports read.
        /// </summary>
        W_classes.Acesso_dados acesso_dados = new W_classes.Acesso_dados();
        /// <summary>
        /// Holds its initial table value until Load replaces it with ResolveDataPath. Output paths
        /// join table strings straight onto it, so any separator must come from those appended
        /// strings.
        /// </summary>
        public string local = StringTable.GetString16();
        /// <summary>
        /// Filled by ImportacaoSpedFiscal_pegar_chave, which clears it on each call.
        /// listar_arquivos_leitura rebuilds it afterwards as the union of all files read.
        /// </summary>
        public List<Notas_no_sped> lista_Notas_no_sped = new List<Notas_no_sped>();
        /// <summary>
        /// Filled by ImportacaoSpedContribuicao and read by PlanilhaSped. Only btn_executar_Click
        /// clears it, once before its file loop, so the lines of every file in that run build up
        /// together.
        /// </summary>
        public List<sped_contribuicao> lista_sped_contribuicao = new List<sped_contribuicao>();

        /// <summary>
        /// Output lines of the adjustment in file order. It is cleared at the start of each
        /// adjustment, and the entries are objects, so the second pass can rewrite a stored line
        /// through a held reference.
        /// </summary>
        List<Novo_sped_contribuicao> lista_Novo_sped_contribuicao = new List<Novo_sped_contribuicao>();
        List<valorbasepiscofins> lista_val_base_bco = new List<valorbasepiscofins>();

        /// <summary>
        /// Six rows of header text and column width for Relatorio_excel_tabela_estoque. Row i heads
        /// column i, so the row order must match the order in which that method writes codigo,
        /// descricao, ncm, cest and the two amounts. The second entry of each row goes through
        /// Convert.ToInt32 and must hold an integer.
        /// </summary>
        string[,] lista = new string[,]
                 {
            { StringTable.GetString273(), StringTable.CachedString635()},
            { StringTable.StringAt1378(), StringTable.StringAt1302()},
            { StringTable.StringAt1299(), StringTable.CachedString582()},
            { StringTable.StringAt1300(), StringTable.CachedString582()},
            { StringTable.GetCachedString14896(), StringTable.CachedString617()},
            { StringTable.GetCachedString14897(), StringTable.StringAt13130()}
                 };



        /// <summary>
        /// Builds the controls from the designer code. local keeps its initial value until the Load
        /// event runs.
        /// </summary>
        public FrmFuncoes_Genericas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets local before the user can click anything, so every output path built later starts
        /// from the resolved data path.
        /// </summary>
        private void FrmFuncoes_Genericas_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer conf = new WorkspaceInitializer();
            local = conf.ResolveDataPath();
        }

        /// <summary>
        /// Asks the user to pick either a single file (Yes) or a folder (No) for the SPED path and
        /// writes the choice into txt_sped. Mask characters are switched on only when EncryptString
        /// returns something other than its input for the same constant. Once set, the mask is
        /// never switched off. Text still holds the full path.
        /// </summary>
        private void btn_nota_Click(object sender, EventArgs e)
        {
            string pass_descript = acesso_dados.EncryptString(StringTable.GetString63());

            if (MessageBox.Show(StringTable.CachedString640(), StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) //abrir arquivo
            {
                // The box is reset before the dialog opens, so a cancelled dialog leaves it at
                // this value. btn_executar_Click treats that value as no path and skips the SPED
                // tasks.
                txt_sped.Text = StringTable.GetString16();
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = StringTable.GetString105();
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;
                DialogResult dialogResult = openFileDialog1.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // Multiselect is false, so FileNames holds at most one name and the append
                    // produces a single path.
                    foreach (string arquivo in openFileDialog1.FileNames)
                    {
                        txt_sped.Text += arquivo;
                    }
                }
                if (pass_descript != StringTable.GetString63())
                {
                    txt_sped.PasswordChar = '*';
                }

            }
            else
            {
                txt_sped.Text = StringTable.GetString16();
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Appended to the value set above, so after OK the box holds just the folder
                    // path.
                    txt_sped.Text += folderBrowserDialog1.SelectedPath;
                }
                if (pass_descript != StringTable.GetString63())
                {
                    txt_sped.PasswordChar = '*';
                }
            }
        }
        /// <summary>
        /// Does the same as btn_nota_Click for txt_xml, using the second file and folder dialogs.
        /// The two handlers must be changed together to keep the two pickers behaving alike.
        /// </summary>
        private void btn_xml_Click(object sender, EventArgs e)
        {
            string pass_descript = acesso_dados.EncryptString(StringTable.GetString63());

            if (MessageBox.Show(StringTable.CachedString640(), StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) //abrir arquivo
            {
                // A cancel leaves this reset value, which switches off the XML tasks in
                // btn_executar_Click.
                txt_xml.Text = StringTable.GetString16();
                openFileDialog2.Multiselect = false;
                openFileDialog2.Title = StringTable.GetString105();
                openFileDialog2.CheckFileExists = true;
                openFileDialog2.CheckPathExists = true;
                openFileDialog2.FilterIndex = 2;
                openFileDialog2.RestoreDirectory = true;
                openFileDialog2.ReadOnlyChecked = true;
                openFileDialog2.ShowReadOnly = true;
                DialogResult dialogResult = openFileDialog2.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    foreach (string arquivo in openFileDialog2.FileNames)
                    {
                        txt_xml.Text += arquivo;
                    }
                }
                if (pass_descript != StringTable.GetString63())
                {
                    txt_xml.PasswordChar = '*';
                }

            }
            else
            {
                txt_xml.Text = StringTable.GetString16();
                DialogResult result2 = folderBrowserDialog2.ShowDialog();
                if (result2 == DialogResult.OK)
                {
                    txt_xml.Text += folderBrowserDialog2.SelectedPath;
                }
                if (pass_descript != StringTable.GetString63())
                {
                    txt_xml.PasswordChar = '*';
                }
            }
        }

        /// <summary>
        /// Runs each checked task whose path box differs from the reset value, one after another on
        /// the UI thread. Several tasks can run in one click. XML flattening comes first, so any
        /// task that reads txt_xml later sees the flattened tree.
        /// </summary>
        private void btn_executar_Click(object sender, EventArgs e)
        {
            FrmTempo_de_processamento janela_processamento = new FrmTempo_de_processamento();
            janela_processamento.MdiParent = this.MdiParent;
            // ProcessamentoIniciar and ProcessamentoParar bracket every task. The window is shown
            // only after all of them finish.
            janela_processamento.ProcessamentoIniciar();

            FrmInformacoes janela_inf = new FrmInformacoes();
            janela_inf.MdiParent = this.MdiParent;
            // This information window stays open for the whole run. listar_arquivos_leitura and
            // the XML list task open windows of their own.
            janela_inf.Show();

            if (chk_xml_todos_em_uma_pasta.Checked && txt_xml.Text != StringTable.GetString16())
            {
                Colocar_todos_arquivos_XML_em_uma_unica_pasta(txt_xml.Text);
            }

            if (chk_sped_contribuicao_info.Checked && txt_sped.Text != StringTable.GetString16())
            {
                // Starts from an empty list so the spreadsheet covers only the files found in this
                // run.
                lista_sped_contribuicao.Clear();
                string caminho_sped = txt_sped.Text;
                // Only a folder is handled here. A single file path in txt_sped skips both the
                // import and PlanilhaSped.
                if (Directory.Exists(caminho_sped))
                {
                    DirectoryInfo d = new DirectoryInfo(caminho_sped);
                    FileInfo[] files = d.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);
                    foreach (var file_local in files)
                    {
                        ImportacaoSpedContribuicao(file_local.FullName);
                    }
                    // Runs once after every file has been appended, so one workbook covers the
                    // whole folder.
                    PlanilhaSped();
                }
            }

            if (chk_sped_contribuicao_ajuste_icmsst_por_produto.Checked && txt_sped.Text != StringTable.GetString16())
            {
                // Cleared here because the adjustment adds to existing entries by product code.
                // Without this, totals from an earlier run would carry into this one.
                acesso_dados.lista_reducao_icmsst_por_produto.Clear();
                // The raw box text is passed on. A folder path fails File.Exists inside the method
                // and only produces the not-found warning.
                ImportacaoSpedContribuicao_ajuste(txt_sped.Text);
            }

            if (chk_listar_arquivos_nfe_leitura.Checked && txt_sped.Text != StringTable.GetString16())
            {
                // Reads both path boxes itself, so the XML path is used here even when the XML
                // checkboxes are unchecked.
                listar_arquivos_leitura();
            }

            if (chk_xml_organizar_por_notas_no_bloco_de_notas.Checked && txt_xml.Text != StringTable.GetString16())
            {
                LerArquivosXmlNFeModelo55_65_mudarPasta_conforme_lista_no_bloco_de_notas(txt_xml.Text);
            }

            // Closes this window only after every task has returned, including those that open
            // their own message boxes.
            janela_inf.Close();
            janela_processamento.ProcessamentoParar();
            janela_processamento.Show();
        }

        /// <summary>
        /// Moves every file that matches the CachedString14574 pattern, at any depth below caminho,
        /// into caminho itself, and then deletes every subfolder recursively. GetFiles returns the
        /// whole list before any move starts, so the moves do not disturb the enumeration. Files
        /// that do not match the pattern and sit inside subfolders are deleted with them.
        /// Exceptions are not caught in this method.
        /// </summary>
        public void Colocar_todos_arquivos_XML_em_uma_unica_pasta(string caminho)
        {
            string pastaOrigem = caminho;

            // Mover cada arquivo XML para a pasta de destino
            foreach (var arquivo in Directory.GetFiles(pastaOrigem, StringTable.CachedString14574(), SearchOption.AllDirectories))
            {

                string nomeArquivo = Path.GetFileName(arquivo);
                // The target is always the top folder, whatever depth the file came from.
                string arquivoDestino = Path.Combine(pastaOrigem, nomeArquivo);

                // Arquivo já está na pasta de destino
                if (string.Equals(arquivo, arquivoDestino, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Verificar se já existe um arquivo com o mesmo nome e renomear, se necessário
                int contador = 1;
                // On a name clash, the GetCachedString14898 format of an increasing counter is
                // added before the extension until the name is free. Example: root/a.xml already
                // exists and sub/a.xml is moved, so the counter 1 is formatted into the name. Each
                // file starts counting again from 1.
                while (File.Exists(arquivoDestino))
                {
                    string nomeSemExtensao = Path.GetFileNameWithoutExtension(nomeArquivo);
                    string novoNomeArquivo = nomeSemExtensao + string.Format(StringTable.GetCachedString14898(), contador) + Path.GetExtension(nomeArquivo);
                    arquivoDestino = Path.Combine(pastaOrigem, novoNomeArquivo);
                    contador++;
                }

                File.Move(arquivo, arquivoDestino);
            }

            // Deletar subpastas
            foreach (var subpasta in Directory.GetDirectories(pastaOrigem))
            {
                // The recursive flag removes each subfolder together with anything left in it.
                Directory.Delete(subpasta, true);
            }
        }

        /// <summary>
        /// Gathers document keys from the SPED path, whether it is a folder or one file, into
        /// lista_Notas_no_sped. It then hands the XML path to
        /// Separar_arquivos_XML_de_acordo_com_regra, once per matching file's folder or once for a
        /// single path.
        /// </summary>
        public void listar_arquivos_leitura()
        {
            FrmInformacoes janela_inf = new FrmInformacoes();
            janela_inf.MdiParent = this.MdiParent;
            janela_inf.Text = StringTable.GetString13563();
            janela_inf.Show();
            // Lets the new window paint before the blocking reads below begin.
            Application.DoEvents();

            string caminho_sped = txt_sped.Text;
            string caminho_xml = txt_xml.Text;


            if (Directory.Exists(caminho_sped))
            {
                DirectoryInfo d = new DirectoryInfo(caminho_sped);
                FileInfo[] files = d.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);
                List<Notas_no_sped> todas_notas = new List<Notas_no_sped>();
                foreach (var file_local in files)
                {
                    // ImportacaoSpedFiscal_pegar_chave clears lista_Notas_no_sped on every call,
                    // so each file's keys are collected here and restored after the loop.
                    ImportacaoSpedFiscal_pegar_chave(file_local.FullName);
                    todas_notas.AddRange(lista_Notas_no_sped);
                }
                // After the loop the list holds the keys of every file in file order. Duplicate
                // keys across files are kept.
                lista_Notas_no_sped.Clear();
                lista_Notas_no_sped.AddRange(todas_notas);
            }
            else if (File.Exists(caminho_sped))
            {
                ImportacaoSpedFiscal_pegar_chave(caminho_sped);
            }

            if (Directory.Exists(caminho_xml))
            {
                DirectoryInfo d = new DirectoryInfo(caminho_xml);
                FileInfo[] files = d.GetFiles(StringTable.GetString298(), SearchOption.AllDirectories);
                foreach (var file_local in files)
                {
                    // Gets each matching file's folder, so a folder holding n such files is passed
                    // n times.
                    Separar_arquivos_XML_de_acordo_com_regra(file_local.DirectoryName);
                }
            }
            else if (File.Exists(caminho_xml))
            {
                Separar_arquivos_XML_de_acordo_com_regra(caminho_xml);
            }

            // Looks up the open form under the name GetString301 and closes it only when it is a
            // FrmInformacoes. At most one window is closed this way.
            if (System.Windows.Forms.Application.OpenForms[StringTable.GetString301()] is FrmInformacoes janela_inf_direfente)
            {
                janela_inf_direfente.Close();
            }

        }

        /// <summary>
        /// Receives either a folder that holds a file matching the GetString298 pattern or the
        /// single path taken from txt_xml.
        /// </summary>
        public void Separar_arquivos_XML_de_acordo_com_regra(string caminho)
        {
        }

        /// <summary>
        /// Reads one fiscal SPED file and keeps, for each record of type CachedString466 whose
        /// field 2 equals CachedString425, the text in field 9 as a key. The header record
        /// CachedString460 fills the date, name and CNPJ locals from fields 4, 6 and 7, and only
        /// the keys leave the method. The list is cleared on entry, so callers that read several
        /// files must copy it after each call.
        /// </summary>
        public void ImportacaoSpedFiscal_pegar_chave(string caminho)
        {
            Application.DoEvents();
            lista_Notas_no_sped.Clear();
            string caminho_sped = caminho;

            if (File.Exists(caminho_sped))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        string empresa_nome = StringTable.GetString16();
                        string empresa_cnpj = StringTable.GetString16();
                        string chave = StringTable.GetString16();
                        // Defaults to the current time and is replaced only when a header line
                        // parses.
                        DateTime data_inicio_sped = DateTime.Now;
                        DateTime data_final_sped = DateTime.Now;
                        while ((line = sr.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            // Lines begin with the separator, so field 0 is empty and the record
                            // type is field 1. Example: a line of the form |R|x|y| splits into "",
                            // "R", "x", "y", "".
                            string[] campos = line.Split('|');
                            // Shorter lines are skipped. Longer ones are still indexed up to field
                            // 9 without a length check.
                            if (campos.Length >= 4)
                            {
                                string registro = campos[1];
                               if (registro == StringTable.CachedString460())
                                {
                                    // A bad date or a short header line is reported by this inner
                                    // catch, and reading goes on with the earlier values.
                                    try
                                    {
                                         data_inicio_sped = DateTime.ParseExact(campos[4], StringTable.CachedString642(), null);
                                        empresa_nome = campos[6];
                                        empresa_cnpj = campos[7];
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(StringTable.GetString13359(), StringTable.GetString75());
                                    }
                                }
                                if (registro == StringTable.CachedString466())
                                {
                                    if (campos[2] == StringTable.CachedString425())
                                    {
                                        // Field 9 is read outside the inner try. An index error
                                        // here reaches the outer catch and ends the read, and the
                                        // keys already added stay in the list.
                                        chave = campos[9];
                                        Notas_no_sped nota = new Notas_no_sped();
                                        nota.chave = chave;
                                        lista_Notas_no_sped.Add(nota);
                                    }
                                }

                            }
                            // Called both before and after each line, so the window repaints
                            // during long files.
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception e)
                {
                    string txt_erro = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                    MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Reached for any path that is not an existing file, including a folder.
                MessageBox.Show(StringTable.CachedString454() + caminho_sped + StringTable.CachedString470(), StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rewrites the item records of one contribution SPED file, stores every line in
        /// lista_Novo_sped_contribuicao, adds per-product amounts to the shared reduction list,
        /// then writes the lines to a new file and builds the PDF and the spreadsheet. A period on
        /// or before 1 May 2019 returns early, so nothing is written and no report is built. A date
        /// that fails to parse stops the reading but still writes what was read. Any other
        /// exception ends the whole method with a message and writes nothing.
        /// </summary>
        public void ImportacaoSpedContribuicao_ajuste(string caminho)
        {
            lista_Novo_sped_contribuicao.Clear();
            string caminho_sped = caminho;
            if (File.Exists(caminho_sped))
            {
                try
                {
                    // Starts with room for 1,500,000 keys and is replaced once a header is read.
                    // If no header appears, lookups below find nothing and each adjusted item
                    // keeps a subtraction of 0.
                    Dictionary<string, List<W_classes.Acesso_dados.produtos_xml_gerar_sped_banco>> produtosPorChave = new Dictionary<string, List<W_classes.Acesso_dados.produtos_xml_gerar_sped_banco>>(1500000);
                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        string empresa_nome = StringTable.GetString16();
                        string empresa_cnpj = StringTable.GetString16();
                        string chave = StringTable.GetString16();
                        string registro_anterior = StringTable.GetString16();
                        DateTime data_inicio_sped = DateTime.Now;

                        while ((line = sr.ReadLine()) != null)
                        {
                            // A fresh entry per line, stored only when the line has at least four
                            // fields.
                            Novo_sped_contribuicao novosped = new Novo_sped_contribuicao();

                            string[] campos = line.Split('|');
                            if (campos.Length >= 4)
                            {
                                string registro = campos[1];

                                if (registro == StringTable.CachedString460())
                                {
                                    try
                                    {
                                        // This layout puts the period in field 7 and the company
                                        // in fields 8 and 9, unlike the fields 4, 6 and 7 the
                                        // fiscal reader uses.
                                        data_inicio_sped = DateTime.ParseExact(campos[7], StringTable.CachedString642(), null);
                                        empresa_nome = campos[8];
                                        empresa_cnpj = campos[9];
                                        // The day is part of the check, so a period starting
                                        // exactly on 1 May 2019 also returns.
                                        if (data_inicio_sped <= new DateTime(2019,5,1))
                                        {
                                            return;
                                        }
                                        // Fills acesso_dados.lista_produtos_xml_gerar_sped_banco
                                        // for the period. The CachedString652 text used here is
                                        // also stored as periodo on each new reduction record.
                                        acesso_dados.CarregarProdutosDoBanco_tbl_produtos(data_inicio_sped.ToString(StringTable.CachedString652()));
                                    }
                                    catch (Exception ex)
                                    {
                                        // Leaves the line loop entirely and skips the grouping
                                        // below. The second pass, the file write and both reports
                                        // still run on the lines stored so far.
                                        break;
                                    }
                                    // Maps each document key to its products in source order. A
                                    // second header line would replace the map with that period's
                                    // products.
                                    produtosPorChave = acesso_dados.lista_produtos_xml_gerar_sped_banco
                                    .GroupBy(p => p.chave)
                                    .ToDictionary(g => g.Key, g => g.ToList());


                                }

                                if (registro == StringTable.CachedString466())
                                {
                                    // Reset on every document record, so only items that follow a
                                    // document whose key contains the company CNPJ are adjusted.
                                    // The mark stays on until the next document record.
                                    registro_anterior = StringTable.GetString16();
                                    chave = campos[9];
                                    if (chave.Contains(empresa_cnpj))
                                    {
                                        registro_anterior = StringTable.GetString318();
                                    }
                                }

                                // Item records under a marked document always get their base and
                                // value fields rewritten below, even when the product step is
                                // skipped. All other lines go to the else branch unchanged.
                                if (registro == StringTable.GetString13617() && registro_anterior == StringTable.GetString318())
                                {
                                    double somaVprod = 0;
                                    double aliquota_sped = Convert.ToDouble(campos[3]);

                                    // Product amounts are collected only when fields 2 and 5 equal
                                    // both constants and the key has products. Otherwise somaVprod
                                    // stays 0.
                                    if (campos[2] == StringTable.CachedString726() && campos[5] == StringTable.StringAt13237())
                                    {
                                        if (produtosPorChave.TryGetValue(chave, out List<W_classes.Acesso_dados.produtos_xml_gerar_sped_banco> produtos))
                                        {
                                            foreach (var product in produtos)
                                            {
                                                // Running total of valor_st over the key's products.
                                                // When it passes the figure in field 3, it drops to
                                                // 0 and the loop stops. Example: field 3 = 10 and
                                                // valor_st of 4, 5, 3 give 4, 9, then 12 > 10, so
                                                // the sum becomes 0 and the third product is never
                                                // added. The first two keep what they already added
                                                // to the reduction list.
                                                somaVprod += Convert.ToDouble(product.valor_st);

                                                //se o valor da substituicao for maior que a aliquota igualar a 0
                                                if (somaVprod > aliquota_sped)
                                                {
                                                    somaVprod = 0;
                                                    break;
                                                }
                                                double subtrair_icms_st = Convert.ToDouble(product.vProd) - Convert.ToDouble(product.valor_st);
                                                // Algebraically this equals valor_st times the rate
                                                // in field 7 divided by 100. Example: vProd 100,
                                                // valor_st 10 and rate 2 give 2 − 90×2/100 = 0.2.
                                                // The COFINS line does the same with the rate in
                                                // field 13.
                                                double calculo_12meio_pisbase = ((Convert.ToDouble(product.vProd) * Convert.ToDouble(campos[7]) / 100) - (subtrair_icms_st * Convert.ToDouble(campos[7]) / 100));
                                                double calculo_76meio_pisbase = ((Convert.ToDouble(product.vProd) * Convert.ToDouble(campos[13]) / 100) - (subtrair_icms_st * Convert.ToDouble(campos[13]) / 100));

                                                // Matches by product code alone, across every
                                                // document already read. The first match gets both
                                                // amounts added whatever their sign.
                                                var item_ = acesso_dados.lista_reducao_icmsst_por_produto.FirstOrDefault(p => p.codigo == product.cProd);
                                                if (item_ != null)
                                                {
                                                    item_.valor_restituir_pis = item_.valor_restituir_pis + calculo_12meio_pisbase;
                                                    item_.valor_restituir_cofins = item_.valor_restituir_cofins + calculo_76meio_pisbase;
                                                }
                                                else
                                                {
                                                    W_classes.Acesso_dados.reducao_icmsst_por_produto reducao_ICMSST_Por_Produto = new W_classes.Acesso_dados.reducao_icmsst_por_produto();
                                                    reducao_ICMSST_Por_Produto.razao = empresa_nome;
                                                    reducao_ICMSST_Por_Produto.cnpj = empresa_cnpj;
                                                    reducao_ICMSST_Por_Produto.periodo = data_inicio_sped.ToString(StringTable.CachedString652());
                                                    reducao_ICMSST_Por_Produto.codigo = product.cProd;
                                                    reducao_ICMSST_Por_Produto.descricao = product.xProd;
                                                    reducao_ICMSST_Por_Produto.ncm = product.NCM;
                                                    reducao_ICMSST_Por_Produto.valor_restituir_pis = calculo_12meio_pisbase;
                                                    reducao_ICMSST_Por_Produto.valor_restituir_cofins = calculo_76meio_pisbase;

                                                    // A new product is kept only when its COFINS amount
                                                    // is positive, and its PIS amount is dropped along
                                                    // with it.
                                                    if (calculo_76meio_pisbase > 0)
                                                    {
                                                        acesso_dados.lista_reducao_icmsst_por_produto.Add(reducao_ICMSST_Por_Produto);
                                                    }
                                                }

                                            }

                                        }

                                    }

                                    // Field 4 gets the subtracted total, which is 0 whenever the
                                    // product step did not run or the cap was passed.
                                    campos[4] = somaVprod.ToString(StringTable.CachedString447());

                                    double vl_bc_pis = Convert.ToDouble(campos[6]);
                                    // New base equals field 6 minus the subtraction and goes into
                                    // fields 6 and 12. Fields 10 and 16 use the fixed 1.65 and 7.6
                                    // literals. Example: field 6 = 200 and somaVprod = 9 give a
                                    // base of 191, field 10 = 3.1515 and field 16 = 14.516, each
                                    // formatted with CachedString447. The line needs at least 17
                                    // fields.
                                    double result_vl_base_pis = vl_bc_pis - somaVprod;
                                    campos[6] = result_vl_base_pis.ToString(StringTable.CachedString447());
                                    campos[10] = ((result_vl_base_pis * 1.65) / 100).ToString(StringTable.CachedString447());
                                    campos[16] = ((result_vl_base_pis * 7.6) / 100).ToString(StringTable.CachedString447());

                                    campos[12] = result_vl_base_pis.ToString(StringTable.CachedString447());
                                    // Rejoined with GetString81, keeping the same field count so
                                    // later index-based reads still line up.
                                    line = string.Join(StringTable.GetString81(), campos);

                                    novosped.chave = registro;
                                    novosped.linha = line;
                                    lista_Novo_sped_contribuicao.Add(novosped);

                                }
                                else
                                {
                                    novosped.chave = registro;
                                    novosped.linha = line;
                                    lista_Novo_sped_contribuicao.Add(novosped);

                                    // The GetString13427 line is stored and then reading stops, so
                                    // anything after it is left out of the output file.
                                    if (campos[1] == StringTable.GetString13427())
                                    {
                                        break;
                                    }
                                }
                            }

                            // Keeps the UI responsive per line. Other UI events, clicks included,
                            // can run while the file is read.
                            Application.DoEvents();

                        }

                        // Second pass. Totals from CachedString669 records (fields 30 and 36) and
                        // from adjusted item records (fields 10 and 16) go into fields 26 and 27
                        // of the document record before them. The write happens only when the next
                        // document record is reached, and for the last document record after the
                        // loop.
                        double somatorio_A103 = 0;
                        double somatorio_C113 = 0;
                        double somatorio_C181 = 0;

                        // Points at the latest document record. Because entries are objects,
                        // rewriting its linha changes the stored line in place. Totals gathered
                        // before the first document record are thrown away by the reset at that
                        // record. Example: document D, then a CachedString669 line with 5 in field
                        // 30, then an adjusted item with 2 in field 10, puts 7 into field 26 of D.
                        Novo_sped_contribuicao a170_endereco = null;
                        foreach (var item in lista_Novo_sped_contribuicao)
                        {
                            string[] campos = item.linha.Split('|');
                            string registro = campos[1];
                            string registro_referencia_somatorio = StringTable.GetString16();
                            if (registro == StringTable.CachedString466())
                            {
                                registro_referencia_somatorio = campos[2];

                                // ajusta a informacao anterior antes de passar para a proxima
                                if (a170_endereco != null)
                                {
                                    string[] campos_endereco = a170_endereco.linha.Split('|');
                                    // The document line needs at least 28 fields. A shorter one
                                    // throws into the outer catch, and nothing is written.
                                    campos_endereco[26] = somatorio_A103.ToString(StringTable.CachedString447());
                                    campos_endereco[27] = somatorio_C113.ToString(StringTable.CachedString447());
                                    a170_endereco.linha = String.Join(StringTable.GetString81(), campos_endereco);
                                }

                                somatorio_A103 = 0;
                                somatorio_C113 = 0;
                                a170_endereco = item;

                            }

                            if (registro == StringTable.CachedString669())
                            {
                                if (campos[30] != StringTable.GetString16())
                                {
                                    somatorio_A103 += Convert.ToDouble(campos[30]);
                                }

                                if (campos[36] != StringTable.GetString16())
                                {
                                    somatorio_C113 += Convert.ToDouble(campos[36]);
                                }

                            }
                            if (registro == StringTable.GetString13617())
                            {
                                // Every item record of this type is counted here, whether or not
                                // the first pass adjusted it.
                                if (campos[10] != StringTable.GetString16())
                                {
                                    somatorio_A103 += Convert.ToDouble(campos[10]);
                                }

                                if (campos[16] != StringTable.GetString16())
                                {
                                    somatorio_C113 += Convert.ToDouble(campos[16]);
                                }

                            }

                        }
                        if (a170_endereco != null)
                        {
                            // The last document record has no following document to trigger its
                            // write, so it is written here.
                            string[] campos_endereco = a170_endereco.linha.Split('|');
                            campos_endereco[26] = somatorio_A103.ToString(StringTable.CachedString447());
                            campos_endereco[27] = somatorio_C113.ToString(StringTable.CachedString447());
                            a170_endereco.linha = String.Join(StringTable.GetString81(), campos_endereco);
                        }
                        // The while body runs once per entry, so periodo_arquivo ends as the period of
                        // the last entry. With an empty list it keeps its initial value.
                        string periodo_arquivo = StringTable.GetString16();
                        foreach (var reducao_ICMSST_Por_Produto in acesso_dados.lista_reducao_icmsst_por_produto)
                        {
                            try
                            {
                                char letra = 'A';
                                while (letra <= 'Z')
                                {
                                    // Swaps GetString65 for GetString66 in the period text.
                                    // gerarPDF and Relatorio_excel_tabela_estoque apply the same
                                    // swap, so all three output names carry the same form of the
                                    // period.
                                    periodo_arquivo = reducao_ICMSST_Por_Produto.periodo.Replace(StringTable.GetString65(), StringTable.GetString66());
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                string txt_erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Named from local, GetString311, the period, GetCachedString14900, the
                        // time in GetString96 format and GetString312. The true flag appends, so
                        // an existing file with the same name gets these lines added to its end.
                        System.IO.StreamWriter file =
                        new System.IO.StreamWriter(local + StringTable.GetString311() + periodo_arquivo + StringTable.GetCachedString14900() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString312(), true, Encoding.Default);
                        foreach (var item in lista_Novo_sped_contribuicao)
                        {
                            file.WriteLine(item.linha);
                        }
                        file.Close();
                        // Both reports read the shared reduction list and run even when it is
                        // empty. gerarPDF sorts it by PIS, descending, and the spreadsheet then
                        // sorts it again by description.
                        gerarPDF();
                        Relatorio_excel_tabela_estoque();
                    }
                }
                catch (Exception e)
                {
                    string txt_erro = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                    MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show(StringTable.CachedString454() + caminho_sped + StringTable.CachedString470(), StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Draws the shared reduction list on A4 pages as one row per product with code,
        /// description, NCM, CEST and both amounts, followed by totals. The local function
        /// cria_pagina starts each page with its header, and nova_pagina draws the footer. Both
        /// capture page, gfx, yPoint and count. The file is saved under local with the period and a
        /// timestamp, and a failed save is ignored.
        /// </summary>
        public void gerarPDF()
        {
            try
            {
                PdfDocument document = new PdfDocument();
                PdfPage page = null;
                XGraphics gfx = null;
                double yPoint = 40;
                int count = 0;
                XFont fonttitle = new XFont(StringTable.GetString339(), 8, XFontStyle.Bold);
                XFont fonttitle2 = new XFont(StringTable.GetString339(), 6, XFontStyle.Bold);
                XFont font = new XFont(StringTable.GetString339(), 8, XFontStyle.Regular);
                XFont font2 = new XFont(StringTable.GetString339(), 6, XFontStyle.Regular);
                double px = 40;
                double py = 40;
                double ay = 842;
                double x = px;
                string periodo = StringTable.GetString16();
                string razao = StringTable.GetString16();
                string cnpj = StringTable.GetString16();
                string txt_pagina = StringTable.GetString16();
                int index_pagina = 0;
                // Company and period come from the first record only. An empty list leaves the
                // initial values.
                foreach (var reducao_ICMSST_Por_Produto in acesso_dados.lista_reducao_icmsst_por_produto)
                {
                    razao = reducao_ICMSST_Por_Produto.razao;
                    cnpj = reducao_ICMSST_Por_Produto.cnpj;
                    periodo = reducao_ICMSST_Por_Produto.periodo.Replace(StringTable.GetString65(), StringTable.GetString66());
                    break;
                }

                // Only a 14-character CNPJ is reformatted. Non-digit text throws into the outer
                // catch, and then no PDF is made.
                if (cnpj.Length == 14)
                {
                    cnpj = Convert.ToUInt64(cnpj).ToString(StringTable.GetString77());
                }

                // The first page is made before the loop so gfx exists even for an empty list.
                // nova_pagina at the end depends on this.
                cria_pagina();

                //iniciado a escrita do pdf

                acesso_dados.lista_reducao_icmsst_por_produto = acesso_dados.lista_reducao_icmsst_por_produto.OrderByDescending(p => p.valor_restituir_pis).ToList();
                // The list was just replaced by a copy sorted by PIS, descending, and other
                // readers of the shared list see this order until the spreadsheet re-sorts it.
                // OrderByDescending is stable, so ties keep their earlier order.
                foreach (var reducao_ICMSST_Por_Produto in acesso_dados.lista_reducao_icmsst_por_produto)
                {
                    // cria_pagina leaves yPoint at 163 and rows step by 15, so rows sit at 163
                    // through 778. That is 42 per page, and the next yPoint of 793 starts a new
                    // page just below the footer rule at 792.
                    if (yPoint > 790)
                    {
                        nova_pagina();
                        cria_pagina();
                    }
                    // A null CEST prints as GetString16. The other fields are drawn as they are.
                    string cest = reducao_ICMSST_Por_Produto.cest ?? StringTable.GetString16();

                    //Linha
                    gfx.DrawString(reducao_ICMSST_Por_Produto.codigo, font, XBrushes.Black, px - 10, yPoint); //codigo
                    gfx.DrawString(reducao_ICMSST_Por_Produto.descricao, font, XBrushes.Black, px + 20, yPoint); //descricao
                    gfx.DrawString(reducao_ICMSST_Por_Produto.ncm, font, XBrushes.Black, px + 340, yPoint); //ncm
                    gfx.DrawString(cest, font, XBrushes.Black, px + 390, yPoint); //cest
                    gfx.DrawString(reducao_ICMSST_Por_Produto.valor_restituir_pis.ToString(StringTable.CachedString1167()), font, XBrushes.Black, px + 440, yPoint); //pis
                    gfx.DrawString(reducao_ICMSST_Por_Produto.valor_restituir_cofins.ToString(StringTable.CachedString1167()), font, XBrushes.Black, px + 490, yPoint); //cofins
                    yPoint = yPoint + 15;

                }
                // Totals cover the whole list and are drawn at the current yPoint and 15 below it.
                if (acesso_dados.lista_reducao_icmsst_por_produto.Count() > 0)
                {
                    double soma_pis = acesso_dados.lista_reducao_icmsst_por_produto.Sum(p => p.valor_restituir_pis);
                    double soma_cofins = acesso_dados.lista_reducao_icmsst_por_produto.Sum(p => p.valor_restituir_cofins);

                    gfx.DrawString(soma_pis.ToString(StringTable.CachedString1167()), fonttitle, XBrushes.Black, px + 440, yPoint); //pis
                    gfx.DrawString(soma_cofins.ToString(StringTable.CachedString1167()), fonttitle, XBrushes.Black, px + 490, yPoint); //cofins
                    yPoint = yPoint + 15;
                    gfx.DrawString(StringTable.GetCachedString14901(), fonttitle, XBrushes.Black, px + 440, yPoint); //linha
                    gfx.DrawString((soma_pis + soma_cofins).ToString(StringTable.CachedString1167()), fonttitle, XBrushes.Black, px + 490, yPoint); //linha
                }
                // Draws the footer on the last page. Earlier pages get theirs when a page break
                // happens.
                nova_pagina();




                // Named from local, CachedString14576, the period, GetCachedString14902, the time
                // in GetString96 format and GetCachedString14903.
                string tmpDir = local + StringTable.CachedString14576() + periodo + StringTable.GetCachedString14902() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetCachedString14903();

                try
                {
                    document.Save(tmpDir);
                    txt_pagina = tmpDir;
                }
                catch (Exception e)
                {

                }



                // Adds an A4 page, replaces gfx and restarts yPoint at 40. It draws the border
                // from (28, 25) with width 550 and height 800, then the centred title, company,
                // CNPJ, period, two rules and the column headings. yPoint ends at 163 for the
                // first row.
                void cria_pagina()
                {
                    page = document.AddPage();
                    page.Size = PdfSharp.PageSize.A4;
                    gfx = XGraphics.FromPdfPage(page);
                    yPoint = py;
                    count = count + 1; //indice de paginas

                    gfx.DrawRectangle(XPens.Black, x - 12, py - 15, 550, (ay - 42)); //margem
                    string titulo = StringTable.GetCachedString14930();
                    XSize size = gfx.MeasureString(titulo, fonttitle);
                    // Centres the title by halving the page width left over after the measured
                    // text.
                    double x_titulo = (page.Width - size.Width) / 2;
                    gfx.DrawString(titulo, fonttitle, XBrushes.Black, x_titulo, yPoint);
                    yPoint = yPoint + 30;
                    gfx.DrawString(StringTable.GetString13643() + razao, font, XBrushes.Black, x, yPoint);
                    gfx.DrawString(StringTable.GetString13644() + cnpj, font, XBrushes.Black, x + 240, yPoint);
                    gfx.DrawString(StringTable.GetCachedString14931(), font, XBrushes.Black, x + 200, yPoint + 15);
                    gfx.DrawString(periodo, font, XBrushes.Black, x + 200, yPoint + 30);

                    yPoint = yPoint + 45;
                    gfx.DrawLine(XPens.Black, px - 12, yPoint, 578, yPoint);
                    yPoint = yPoint + 8;
                    gfx.DrawString(StringTable.GetCachedString14932(), fonttitle2, XBrushes.Black, x, yPoint);
                    gfx.DrawLine(XPens.Black, px - 12, yPoint + 10, 578, yPoint + 10);

                    yPoint = yPoint + 25;
                    gfx.DrawString(StringTable.GetString273(), font, XBrushes.Black, px - 10, yPoint); //codigo
                    gfx.DrawString(StringTable.StringAt1378(), font, XBrushes.Black, px + 20, yPoint); //Desc Itens
                    gfx.DrawString(StringTable.StringAt1299(), font, XBrushes.Black, px + 340, yPoint); //NCM
                    gfx.DrawString(StringTable.StringAt1300(), font, XBrushes.Black, px + 390, yPoint); //CEST                       
                    gfx.DrawString(StringTable.GetCachedString14933(), font, XBrushes.Black, px + 440, yPoint); //PIS
                    gfx.DrawString(StringTable.GetString14242(), font, XBrushes.Black, px + 490, yPoint); //Cofins
                    gfx.DrawLine(XPens.Black, px - 12, yPoint + 5, 578, yPoint + 5);

                    yPoint = yPoint + 15;
                }

                // Footer at y = 802, with a rule 10 above it, then the left text, the page number
                // from count in GetCachedString14935 format and the current time. It draws on the
                // current gfx, so it must run before cria_pagina replaces gfx.
                void nova_pagina()
                {
                    double y_rodape = ay - 40;
                    gfx.DrawLine(XPens.Black, px - 12, y_rodape - 10, 578, y_rodape - 10);
                    gfx.DrawString(StringTable.GetCachedString14934(), font2, XBrushes.Black, px, y_rodape);
                    gfx.DrawString(string.Format(StringTable.GetCachedString14935(), count), font2, XBrushes.Black, page.Width - 100, y_rodape);
                    gfx.DrawString(DateTime.Now.ToString(StringTable.GetCachedString14936()), font2, XBrushes.Black, page.Width - 180, y_rodape);
                }

            }
            catch (Exception e)
            {
                string txt_erro = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Writes the shared reduction list to a one-sheet workbook under local. The sheet has a
        /// header block, column headings from lista and one row per product sorted by description
        /// from row 4. It is saved without being opened.
        /// </summary>
        public void Relatorio_excel_tabela_estoque()
        {

            string periodo = StringTable.GetString16();
            // This loop does not stop early, so the period comes from the last record, while
            // gerarPDF takes the first.
            foreach (var reducao_ICMSST_Por_Produto in acesso_dados.lista_reducao_icmsst_por_produto)
            {
                try
                {
                    char letra = 'A';
                    while (letra <= 'Z')
                    {
                        periodo = reducao_ICMSST_Por_Produto.periodo.Replace(StringTable.GetString65(), StringTable.GetString66());
                        break;
                    }
                }
                catch (Exception ex)
                {
                    string txt_erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            string tmpDir = local + StringTable.CachedString14576() + periodo + StringTable.GetCachedString14904() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (tmpDir != StringTable.GetString16())
            {
                try
                {
                    string DateMask = StringTable.GetString98();
                    Regex MyRegEx = new Regex(DateMask);
                    // Removes every GetString97 and GetString99 from the whole path, then appends
                    // GetString97 once at the end.
                    string tmpDir_res = tmpDir.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    int count = 0;
                    using (var package = new ExcelPackage())
                    {
                        var worksheet = package.Workbook.Worksheets.Add(StringTable.GetCachedString14905());

                        string razao = StringTable.GetString16();
                        string cnpj = StringTable.GetString16();
                        foreach (var reducao_ICMSST_Por_Produto in acesso_dados.lista_reducao_icmsst_por_produto)
                        {
                            razao = reducao_ICMSST_Por_Produto.razao;
                            cnpj = reducao_ICMSST_Por_Produto.cnpj;
                            break;
                        }

                        worksheet.Cells[StringTable.CachedString653()].Value = StringTable.CachedString1110();
                        worksheet.Cells[StringTable.CachedString653()].Style.Font.Bold = true;
                        worksheet.Cells[StringTable.CachedString1111()].Value = StringTable.CachedString1112();
                        worksheet.Cells[StringTable.CachedString1111()].Style.Font.Bold = true;
                        worksheet.Cells[StringTable.CachedString654()].Value = razao;
                        // The CNPJ goes through Convert.ToUInt64 and the GetString77 format, then
                        // EncryptString. Text that is not all digits throws into the outer catch,
                        // and no workbook is saved.
                        worksheet.Cells[StringTable.CachedString830()].Value = acesso_dados.EncryptString(Convert.ToUInt64(cnpj).ToString(StringTable.GetString77()));
                        // Freezes rows 1 to 3, above the first data row. Column 1 means no columns
                        // are frozen.
                        worksheet.View.FreezePanes(4, 1);
                        worksheet.Cells[StringTable.GetCachedString14906()].AutoFilter = true;

                        int indice_coluna = 0;
                        string titulo_coluna = StringTable.GetString16();
                        int largura_coluna = 0;
                        // Writes headers for columns A to Z. The first six take their name and
                        // width from lista; the rest get a blank header and width 5. indice_coluna
                        // is both the lista row and the zero-based column index.
                        for (char column_letter = 'A'; column_letter <= 'Z'; column_letter++)
                        {
                            // Scans every lista row for the one equal to indice_coluna, so columns
                            // A to F take lista rows 0 to 5. G to Z keep the blank title and width
                            // 5 set at the end of the previous pass.
                            for (int i = 0, rows = lista.GetLength(0); i < rows; ++i)
                            {
                                if (indice_coluna == i)
                                {
                                    titulo_coluna = lista[i, 0];
                                    largura_coluna = Convert.ToInt32(lista[i, 1]);
                                }
                            }

                            worksheet.Cells[column_letter.ToString() + StringTable.CachedString672()].Value = titulo_coluna;
                            worksheet.Cells[column_letter.ToString() + StringTable.CachedString672()].Style.Font.Bold = true;
                            // EPPlus columns are 1-based, hence the plus one on the zero-based
                            // index.
                            worksheet.Column(indice_coluna + 1).Width = largura_coluna;
                            indice_coluna = indice_coluna + 1;
                            titulo_coluna = StringTable.GetString16();
                            largura_coluna = 5;
                        }

                        count = 4;

                        acesso_dados.lista_reducao_icmsst_por_produto = acesso_dados.lista_reducao_icmsst_por_produto.OrderBy(p => p.descricao).ToList();
                        foreach (var reducao_ICMSST_Por_Produto in acesso_dados.lista_reducao_icmsst_por_produto)
                        {
                            try
                            {
                                char letra = 'A';
                                while (letra <= 'Z')
                                {
                                    // Adding a char and a string builds the cell address, and the
                                    // post-increment moves to the next letter. The six writes fill
                                    // A to F of row count, and the break makes the while run once.
                                    // Example: the second record fills A5 to F5.
                                    worksheet.Cells[letra++ + count.ToString()].Value = reducao_ICMSST_Por_Produto.codigo;
                                    worksheet.Cells[letra++ + count.ToString()].Value = reducao_ICMSST_Por_Produto.descricao;
                                    worksheet.Cells[letra++ + count.ToString()].Value = reducao_ICMSST_Por_Produto.ncm;
                                    worksheet.Cells[letra++ + count.ToString()].Value = reducao_ICMSST_Por_Produto.cest;
                                    worksheet.Cells[letra++ + count.ToString()].Value = reducao_ICMSST_Por_Produto.valor_restituir_pis;
                                    worksheet.Cells[letra++ + count.ToString()].Value = reducao_ICMSST_Por_Produto.valor_restituir_cofins;
                                    count++;
                                    break;
                                }

                            }
                            catch (Exception ex)
                            {
                                string txt_erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        worksheet.View.ZoomScale = 70;
                        package.SaveAs(new FileInfo(tmpDir_res));
                    }

                }
                catch (Exception ex)
                {
                    string txt_erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Appends each line with at least four fields to lista_sped_contribuicao as its record
        /// type and text, and stops after the GetString13427 line. The list is not cleared here.
        /// </summary>
        public void ImportacaoSpedContribuicao(string caminho)
        {
            string caminho_sped = caminho;
            if (File.Exists(caminho_sped))
            {
                try
                {

                    using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                    {

                        string line;
                        string empresa_nome = StringTable.GetString16();
                        string empresa_cnpj = StringTable.GetString16();
                        DateTime data_inicio_sped = DateTime.Now;

                        while ((line = sr.ReadLine()) != null)
                        {
                            string[] campos = line.Split('|');
                            if (campos.Length >= 4)
                            {
                                string registro = campos[1];
                                sped_contribuicao sped = new sped_contribuicao();
                                sped.registro = campos[1];
                                sped.linha = line;
                                if (registro == StringTable.CachedString669())
                                {
                                    // Four GetString16 fields are inserted at positions 4 to 7, so
                                    // the original field 4 moves to index 8. PlanilhaSped later
                                    // fills those four free columns. Example: fields a, b, c, d, e
                                    // become a, b, c, d, _, _, _, _, e. One extra GetString81 is
                                    // added at the end.
                                    List<string> lista_lc = campos.ToList();
                                    lista_lc.Insert(4, StringTable.GetString16());
                                    lista_lc.Insert(5, StringTable.GetString16());
                                    lista_lc.Insert(5, StringTable.GetString16());
                                    lista_lc.Insert(5, StringTable.GetString16());
                                    sped.linha = String.Join(StringTable.GetString81(), lista_lc) + StringTable.GetString81();
                                }
                                lista_sped_contribuicao.Add(sped);

                                if (campos[1] == StringTable.GetString13427())
                                {
                                    break;
                                }


                            }
                            // Runs once for every line, including short ones, to keep the window
                            // responsive.
                            Application.DoEvents();

                        }
                    }
                }
                catch (Exception e)
                {
                    string txt_erro = StringTable.GetString87() + e.Message + StringTable.GetString88() + e.StackTrace;
                    MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show(StringTable.CachedString454() + caminho_sped + StringTable.CachedString470(), StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes one row from row 4 onward for every CachedString669 line in
        /// lista_sped_contribuicao, with each field in its own column, and then opens the saved
        /// file. Numeric text becomes a decimal except in the listed index columns. Columns 5 to 8
        /// are overwritten with CST and CFOP values taken from a lookup and from the latest
        /// document record.
        /// </summary>
        public void PlanilhaSped()
        {

            // Named from local, GetCachedString14899, the time in GetString96 format and
            // GetString97. tmpDir_res below cleans it up the same way the stock report does.
            string tmpDir = local + StringTable.GetCachedString14899() + DateTime.Now.ToString(StringTable.GetString96()) + StringTable.GetString97();
            if (tmpDir != StringTable.GetString16())
            {
                try
                {
                    string DateMask = StringTable.GetString98();
                    Regex MyRegEx = new Regex(DateMask);
                    string tmpDir_res = tmpDir.Replace(StringTable.GetString97(), StringTable.GetString16()).Replace(StringTable.GetString99(), StringTable.GetString16()) + StringTable.GetString97();
                    int count = 0;
                    using (var package = new ExcelPackage())
                    {
                        var worksheet = package.Workbook.Worksheets.Add(StringTable.GetCachedString14891());

                        string razao = StringTable.GetString16();
                        string cnpj = StringTable.GetString16();
                        // Name and CNPJ come from fields 8 and 9 of the first CachedString460
                        // line. The loop stops at that line.
                        foreach (var item in lista_sped_contribuicao)
                        {
                            string[] campos = item.linha.Split('|');
                            if (campos.Length >= 4)
                            {
                                string registro = campos[1];

                                if (registro == StringTable.CachedString460())
                                {
                                    razao = campos[8];
                                    cnpj = campos[9];
                                    break;
                                }
                            }
                        }

                        worksheet.Cells[StringTable.CachedString653()].Value = StringTable.CachedString1110();
                        worksheet.Cells[StringTable.CachedString653()].Style.Font.Bold = true;
                        worksheet.Cells[StringTable.CachedString1111()].Value = StringTable.CachedString1112();
                        worksheet.Cells[StringTable.CachedString1111()].Style.Font.Bold = true;
                        worksheet.Cells[StringTable.CachedString654()].Value = razao;
                        worksheet.Cells[StringTable.CachedString654()].Style.Font.Bold = true;
                        worksheet.Cells[StringTable.CachedString830()].Value = acesso_dados.EncryptString(Convert.ToUInt64(cnpj).ToString(StringTable.GetString77()));
                        worksheet.Cells[StringTable.CachedString830()].Style.Font.Bold = true;
                        worksheet.View.FreezePanes(4, 1);
                        worksheet.Cells[StringTable.GetCachedString14892()].AutoFilter = true;
                        // Raised before each CachedString669 line, so the first data row is 4.
                        count = 3;

                        List<string> tmplista = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {
                            // Names for column indexes 0 to 499: 0 gives A, 25 gives Z, 26 gives
                            // AA and 499 gives SF.
                            tmplista.Add(NumeroParaExcel(i));
                        }


                        // Filtra os registros do tipo de item
                        var registros = lista_sped_contribuicao
                            .Where(p => p.registro == StringTable.CachedString668())
                            .ToList();

                        // Agrupa os registros com mais de 8 campos e cria um dicionário para consultas rápidas
                        var resultadoDict = registros
                            .Where(p => p.registro == StringTable.CachedString668())
                            .Select(p => p.linha.Split('|'))
                            .Where(campos => campos.Length > 8)
                            .GroupBy(campos => campos[2])
                            .ToDictionary(g => g.Key, g => (CST: g.First()[3], Cfop: g.First()[8]));



                        // These carry values from the latest CachedString466 and CachedString469
                        // records forward to the rows after them. They are never reset, so a row
                        // before any such record gets the initial value.
                        string cst = StringTable.GetString16();
                        string cfop = StringTable.GetString16();
                        string chave = StringTable.GetString16();

                        foreach (var item in lista_sped_contribuicao)
                        {

                            string[] campos = item.linha.Split('|');
                            if (campos.Length >= 4)
                            {
                                string primeirocampo = campos[1];
                                if (primeirocampo == StringTable.CachedString669())
                                {
                                    count = count + 1;
                                }
                                // Walks every field of every line. The single-element arrays are
                                // index checks that pick field 8 and field 11 of a document record
                                // and field 20 of a CachedString469 record. Only CachedString669
                                // lines write cells.
                                for (int i = 0; i < campos.Length; i++)
                                {
                                    if (primeirocampo == StringTable.CachedString466())
                                    {
                                        int[] indice_campos_cfop = new[] { 8 };
                                        if (indice_campos_cfop.Contains(i))
                                        {
                                            cfop = campos[i];
                                        }
                                        int[] indice_campos_cst = new[] { 11 };
                                        if (indice_campos_cst.Contains(i))
                                        {
                                            cst = campos[i];
                                        }
                                    }

                                    if (primeirocampo == StringTable.CachedString469())
                                    {
                                        int[] indice_campos_chave = new[] { 20 };
                                        if (indice_campos_chave.Contains(i))
                                        {
                                            chave = campos[i];
                                        }
                                    }

                                    if (primeirocampo == StringTable.CachedString669())
                                    {
                                        string cst_valor = StringTable.GetString16();
                                        string cfop_valor = StringTable.GetString16();

                                        // Verifica se a descrição existe no dicionário
                                        string descricao = campos[3];
                                        // Looks up field 3, which is untouched by the inserts at 4
                                        // to 7. The key is the field 2 of CachedString668 records,
                                        // and the value is fields 3 and 8 of the first record with
                                        // that key.
                                        if (resultadoDict.TryGetValue(descricao, out var valores))
                                        {
                                            cst_valor = valores.CST;
                                            cfop_valor = valores.Cfop;
                                        }

                                        // Parsed with NumberStyles.Any and the GetString292
                                        // culture, so that culture's separators and symbols are
                                        // accepted.
                                        string docampo = campos[i].Trim(); // Remove espaços em branco antes e depois

                                        // Verifica se o campo atual é numérico
                                        if (decimal.TryParse(docampo, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo(StringTable.GetString292()), out decimal valorDecimal))
                                        {
                                            // These indexes are written as text even when they
                                            // parse, which keeps leading zeros and exact
                                            // formatting.
                                            int[] indice_no_numerais = new[] { 3, 4, 6, 11, 12, 13, 16, 14, 20, 21, 22, 23, 24, 27, 29, 33, 35, 39, 41 };
                                            if (!indice_no_numerais.Contains(i))
                                            {
                                                worksheet.Cells[count, i + 1].Value = valorDecimal;

                                            }
                                            else
                                            {
                                                // Coluna que deve permanecer como texto, mesmo que seja numérica
                                                worksheet.Cells[count, i + 1].Value = docampo; // Mantém como texto
                                            }
                                        }
                                        else
                                        {
                                            // Se não for numérico, apenas define o valor como string
                                            worksheet.Cells[count, i + 1].Value = docampo;
                                        }

                                        // Columns 5 to 8, the four inserted fields, are
                                        // overwritten after the general write with the looked-up
                                        // CST and CFOP and then the CFOP and CST of the latest
                                        // document record.
                                        if (i == 4)
                                        {
                                            worksheet.Cells[count, i + 1].Value = cst_valor;
                                        }

                                        if (i == 5)
                                        {
                                            worksheet.Cells[count, i + 1].Value = cfop_valor;
                                        }

                                        if (i == 6)
                                        {
                                            worksheet.Cells[count, i + 1].Value = cfop;
                                        }
                                        if (i == 7)
                                        {
                                            worksheet.Cells[count, i + 1].Value = cst;
                                        }

                                    }
                                }
                            }
                        }
                        worksheet.View.ZoomScale = 70;
                        package.SaveAs(new FileInfo(tmpDir_res));

                        try
                        {
                            // A launch failure is only reported. The workbook is already saved by
                            // then.
                            System.Diagnostics.Process.Start(tmpDir_res);
                        }
                        catch (Exception ex)
                        {
                            string txt_erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                            MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }

                }
                catch (Exception ex)
                {
                    string txt_erro = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(txt_erro, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Turns a zero-based index into spreadsheet column letters in bijective base 26. Example:
        /// 27 gives remainder 1, so 'B', and the next value is 27/26 − 1 = 0, which gives 'A', so
        /// the result is AB. A negative input returns GetString16.
        /// </summary>
        private string NumeroParaExcel(int valor)
        {
            string resultado = StringTable.GetString16();
            while (valor >= 0)
            {
                resultado = (char)('A' + (valor % 26)) + resultado;
                valor = (valor / 26) - 1;
            }
            return resultado;
        }

        /// <summary>
        /// Attached to tabPage1.Click in InitializeComponent. Deleting the method means deleting
        /// that wiring too.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads a list of keys from the GetCachedString14907 text file and scans every
        /// CachedString1106 file under caminho in parallel. A file whose key is on the list is
        /// copied as key plus CachedString909 into the GetCachedString14908 folder. The method then
        /// reads the keys back from that folder, writes the listed keys still missing to a file
        /// under local and shows the counts.
        /// </summary>
        public void LerArquivosXmlNFeModelo55_65_mudarPasta_conforme_lista_no_bloco_de_notas(string caminho)
        {
            FrmInformacoes frmInformacoes = new FrmInformacoes();
            frmInformacoes.MdiParent = this.MdiParent;
            frmInformacoes.Show();

            string txtpath = StringTable.GetCachedString14907();
            string pasta_xml_retirar = StringTable.GetCachedString14908();

            string txt_caminho_salvar = Path.Combine(caminho + StringTable.GetString311());

            // Blank lines are dropped and each key is trimmed. The set removes duplicates. A
            // missing list file throws, and neither this method nor btn_executar_Click catches it.
            var chaves = new HashSet<string>(
           File.ReadAllLines(txtpath)
           .Where(l => !string.IsNullOrWhiteSpace(l))
           .Select(l => l.Trim())
           .ToList()
           );

            var di = new DirectoryInfo(caminho);
            var files = di.GetFiles(StringTable.CachedString1106(), SearchOption.AllDirectories);
            int totalArquivos = files.Length;
            int arquivosMovidos = 0;

            // One compiled instance is shared by all workers, since Regex matching is thread-safe.
            // Group 1 holds the key.
            var regex = new Regex(StringTable.GetCachedString14909(), RegexOptions.Compiled);

            // Uses half the logical processors with a floor of one. Example: 8 gives 4, and 1
            // gives 1.
            var options = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Environment.ProcessorCount / 2) };

            Parallel.ForEach(files, options, file =>
            {
                try
                {
                    string texto = File.ReadAllText(file.FullName);
                    // Empty or whitespace-only source files are deleted from the source tree.
                    if (string.IsNullOrWhiteSpace(texto))
                    {
                        File.Delete(file.FullName);
                        return;
                    }

                    string chave = StringTable.GetString16();

                    Match m = regex.Match(texto);
                    if (m.Success)
                        chave = m.Groups[1].Value;
                    else
                    {
                        string nomeSemExtensao = Path.GetFileNameWithoutExtension(file.Name);
                        // When the text has no match, the first 44 characters of a long enough
                        // file name are used as the key.
                        if (nomeSemExtensao.Length >= 44)
                            chave = nomeSemExtensao.Substring(0, 44);
                    }

                    // Keys shorter than 44 characters are ignored. Longer regex matches pass this
                    // check but must equal a listed entry exactly to be copied.
                    if (!string.IsNullOrEmpty(chave) && chave.Length >= 44)
                    {
                        if (chaves.Contains(chave))
                        {
                            string novoNome = chave + StringTable.CachedString909();
                            string pastaDestino = Path.Combine(pasta_xml_retirar, novoNome);
                            // An existing target is left as it is. When two source files share a
                            // key, only one copy lands, and a Copy that finds the target already
                            // created throws into the empty catch.
                            if (!File.Exists(pastaDestino))
                                File.Copy(file.FullName, pastaDestino);


                        }
                    }
                }
                catch
                { }
                finally
                {
                    // Counts every file handled, whether copied, skipped, deleted or failed.
                    // Interlocked keeps the count right across workers.
                    Interlocked.Increment(ref arquivosMovidos);
                }
            });

            var dijaMovido = new DirectoryInfo(pasta_xml_retirar);
            // Reads only the top level of the destination, including files left there by earlier
            // runs.
            var filesDestino = dijaMovido.GetFiles(StringTable.CachedString1106(), SearchOption.TopDirectoryOnly);

            HashSet<string> chavesMovidas = new HashSet<string>();

            foreach (var file in filesDestino)
            {
                try
                {
                    string texto = File.ReadAllText(file.FullName);
                    string chave = StringTable.GetString16();

                    Match match = regex.Match(texto);
                    if (match.Success)
                    {
                        chave = match.Groups[1].Value;
                    }
                    else
                    {
                        string nomeSemExtensao = Path.GetFileNameWithoutExtension(file.Name);
                        if (nomeSemExtensao.Length >= 44)
                            chave = nomeSemExtensao.Substring(0, 44);
                    }

                    if (!string.IsNullOrEmpty(chave))
                    {
                        // Keys read back here have no length check.
                        chavesMovidas.Add(chave);
                    }
                }
                catch { }
            }

            // Determina quais chaves do TXT estão faltando
            var chavesFaltantes = chaves.Except(chavesMovidas).ToList();
            // Listed keys not found in the destination. Example: a list of K1, K2 and K3 with K1
            // and K4 in the folder gives K2 and K3, so 2.
            int totalFaltantes = chavesFaltantes.Count;

            // Salva TXT com chaves faltantes
            string txtKeysFaltantes = Path.Combine(local, StringTable.GetCachedString14910());
            // Creates the folder if needed. WriteAllLines replaces any earlier file.
            Directory.CreateDirectory(Path.GetDirectoryName(txtKeysFaltantes));
            File.WriteAllLines(txtKeysFaltantes, chavesFaltantes);


            frmInformacoes.Close();
            MessageBox.Show(
            string.Format(StringTable.GetCachedString14911(), totalArquivos) +
             string.Format(StringTable.GetCachedString14912(), arquivosMovidos) +
             string.Format(StringTable.GetCachedString14913(), chaves.Count) +
             string.Format(StringTable.GetCachedString14914(), chavesMovidas.Count) +
             string.Format(StringTable.GetCachedString14915(), totalFaltantes) +
             StringTable.GetCachedString14916() + txtKeysFaltantes,
             StringTable.GetCachedString14917(),
             MessageBoxButtons.OK,
             MessageBoxIcon.Information
             );
        }

        /// <summary>
        /// One document key taken from a fiscal SPED record.
        /// </summary>
        public class Notas_no_sped
        {
            public string chave { get; set; }
        }


        /// <summary>
        /// Record type from field 1 and the line text, widened for CachedString669 lines by
        /// ImportacaoSpedContribuicao.
        /// </summary>
        public class sped_contribuicao
        {
            public string registro { get; set; }
            public string linha { get; set; }

        }

        /// <summary>
        /// chave holds the record type from field 1, not a document key. linha holds the line,
        /// which the second pass may rewrite in place.
        /// </summary>
        public class Novo_sped_contribuicao
        {
            public string chave { get; set; }
            public string linha { get; set; }

        }

        /// <summary>
        /// Pairs a double with a cst string. The form keeps a list of these in lista_val_base_bco.
        /// </summary>
        public class valorbasepiscofins
        {
            public double valor { get; set; }
            public string cst
            { get; set; }
        }
    }
}
