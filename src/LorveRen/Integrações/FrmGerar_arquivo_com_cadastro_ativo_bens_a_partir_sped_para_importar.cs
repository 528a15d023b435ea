/*
 * Reads SPED files chosen by the user, either one file or every matching file under a folder, and
 * gathers asset data from them into in-memory lists. For each file, three passes run in a fixed
 * order. One adds report rows to relbens. One adds Bens entries built from cpt.CsT() records. One
 * adds Bens entries built from item lines. Each pass first reloads the shared spd list from its
 * own file, so spd holds one file at a time. After all files, relbens is written to a timestamped
 * Excel worksheet in the folder resolved when the form loads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using OfficeOpenXml;
using base64 = coi;

namespace LorveRen.Integrações
{
    public class FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar : Form
    {
        /// <summary>
        /// Replaced in Form_Load by the path from WorkspaceInitializer. Relatorio_excel builds the
        /// output file name from it, so the report goes there only after the form has loaded.
        /// </summary>
        public string local = base64.cpt.E();
        /// <summary>
        /// Records of the file being processed, one per pipe-split line with at least four pieces.
        /// Each of the three per-file methods clears and refills it from its own argument before
        /// scanning, so what it holds depends on which method ran last.
        /// </summary>
        List<Sped> spd = new List<Sped>();
        /// <summary>
        /// Asset entries gathered by ImportacaoSpedFiscal and
        /// Ler_SpedFiscal_e_criar_txt_para_importar_no_unico_patrimonio. Nothing shown clears it,
        /// so entries stay across files and across runs while this form is open.
        /// </summary>
        List<Bens> bens = new List<Bens>();
        /// <summary>
        /// Report rows gathered by Relatorio_lancado_como_ativo_imobilizado_no_sped_fiscal and
        /// written by Relatorio_excel. It is cleared once per run, so its duplicate checks span
        /// every file of a folder.
        /// </summary>
        List<relatoriobem> relbens = new List<relatoriobem>();
        /// <summary>
        /// Eleven pairs of header text and column width, in the same order as the eleven
        /// relatoriobem fields Relatorio_excel writes into columns A to K. Each width goes through
        /// Convert.ToInt32, so it has to parse as an integer or the report fails.
        /// </summary>
        string[,] excel_colunas = { { base64.cpt.Ou(), base64.cpt.eO() }, { base64.cpt.MC(), base64.cpt.eO() }, { base64.cpt.LF(), base64.cpt.eO() }, { base64.cpt.cHM(), base64.cpt.Fn() }, { base64.cpt.cHm(), base64.cpt.eO() }, { base64.cpt.eK(), base64.cpt.eO() }, { base64.cpt.np(), base64.cpt.CSg() }, { base64.cpt.cHN(), base64.cpt.Fn() }, { base64.cpt.cHn(), base64.cpt.eO() }, { base64.cpt.nv(), base64.cpt.eO() }, { base64.cpt.cHO(), base64.cpt.eO() } };
        /// <summary>
        /// bloco holds the record code taken from piece 1 of the line. linha keeps the whole raw
        /// line, so later scans can split it again for any field.
        /// </summary>
        public class Sped
        {
            public string bloco { get; set; }
            public string linha { get; set; }
        }

        /// <summary>
        /// Every value is kept as the text read from the file; only dates are reformatted.
        /// </summary>
        public class Bens
        {
            public string cnpj { get; set; }
            public string codigo { get; set; }
            public string descricao { get; set; }
            public string codigo_conta_contabil { get; set; }
            public string descricao_conta_contabil { get; set; }
            public string dividir_por { get; set; }
            public string vida_util_meses { get; set; }
            public string funcao_do_bens { get; set; }
            public string valor_credito_icms { get; set; }
            public string numero_documento { get; set; }
            public string chave { get; set; }
            public string data { get; set; }
            public string valor { get; set; }
        }

        /// <summary>
        /// One row of the Excel report. codigo and nome are always set to cpt.E(). registro is set
        /// only on rows built from cpt.fI() lines and stays null on item rows.
        /// </summary>
        public class relatoriobem
        {
            public string codigo { get; set; }
            public string nome { get; set; }
            public string cnpj { get; set; }
            public string documento { get; set; }
            public string data { get; set; }
            public string valor { get; set; }
            public string cfop { get; set; }
            public string bem { get; set; }
            public string fornecedor { get; set; }
            public string chave { get; set; }
            public string registro { get; set; }
        }

        private System.ComponentModel.IContainer components = null;
        private TextBox txtcaminho;
        private Button cmdNotas;
        private FolderBrowserDialog folder;
        private Label label3;
        private OpenFileDialog openFileDialog1;

        public FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Resolves the folder the Excel report is saved in. Until this runs, local keeps its
            // field initializer.
            App.Resources.WorkspaceInitializer ver = new App.Resources.WorkspaceInitializer();
            local = ver.ResolveDataPath();
        }

        /// <summary>
        /// Botão para procura dos arquivos.
        /// </summary>
        private void btnNotas_Click(object sender, EventArgs e)
        {
            // Yes picks one file through openFileDialog1; No picks a folder whose matching files
            // are processed recursively. The box is reset first either way, so a cancelled dialog
            // leaves the reset value and the check below skips the import.
            if (MessageBox.Show(base64.cpt.FR(), base64.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txtcaminho.Text = base64.cpt.E();
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = base64.cpt.Dm();
                openFileDialog1.Filter = base64.cpt.DN();
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                // FilterIndex is 1-based, so the second filter in the cpt.DN() filter string is
                // preselected.
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;
                DialogResult dr = openFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // With Multiselect off, FileNames holds at most one path, so the loop appends
                    // a single name to the reset text.
                    string[] arquivos = openFileDialog1.FileNames;
                    foreach (string arquivo in arquivos)
                    {
                        txtcaminho.Text += (arquivo);
                    }
                }
            }
            else
            {
                txtcaminho.Text = base64.cpt.E();
                DialogResult result = folder.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtcaminho.Text += (folder.SelectedPath);
                }
            }
            // The import runs only when a dialog returned a path. It reads txtcaminho.Text itself,
            // so it processes whatever the box holds at that moment.
            if (txtcaminho.Text != base64.cpt.E())
            {
                ImportacaoMOVIMENTOSpedFiscal();
            }
        }

        /// <summary>
        /// Runs one import for the path in txtcaminho, then writes the report. For each file the
        /// report pass runs first and the two Bens passes follow. ImportacaoSpedFiscal checks for
        /// duplicates against everything already in bens, so its result depends on entries added by
        /// earlier files.
        /// </summary>
        public void ImportacaoMOVIMENTOSpedFiscal()
        {
            // This wait window is closed at the end, also when an exception is thrown.
            FrmInformacoes aguarde = new FrmInformacoes();
            aguarde.MdiParent = this.MdiParent;
            aguarde.Show();

            try
            {
                // relbens starts empty for each run, while bens and spd keep what earlier calls
                // left.
                relbens.Clear();
                string pasta = txtcaminho.Text;
                try
                {
                    // A directory is checked first, so a folder path is never opened as a file. A
                    // path that is neither is ignored, and a report with only the header is still
                    // written.
                    if (Directory.Exists(pasta))
                    {
                        //Pega os arquivos da pasta
                        DirectoryInfo d = new DirectoryInfo(pasta);
                        // Files are matched with the cpt.CF() pattern in the folder and every
                        // subfolder, in the order GetFiles returns them.
                        FileInfo[] Arquivo = d.GetFiles(base64.cpt.CF(), SearchOption.AllDirectories);
                        foreach (FileInfo arq in Arquivo)
                        {
                            Relatorio_lancado_como_ativo_imobilizado_no_sped_fiscal(arq.FullName);
                            ImportacaoSpedFiscal(arq.FullName);
                            Ler_SpedFiscal_e_criar_txt_para_importar_no_unico_patrimonio(arq.FullName);
                        }
                    }
                    else if (File.Exists(pasta))
                    {
                        Relatorio_lancado_como_ativo_imobilizado_no_sped_fiscal(pasta);
                        ImportacaoSpedFiscal(pasta);
                        Ler_SpedFiscal_e_criar_txt_para_importar_no_unico_patrimonio(pasta);
                    }
                }
                catch (Exception er)
                {
                    // An exception from any file stops the remaining files. Rows already gathered
                    // are still written by Relatorio_excel below.
                    MessageBox.Show(er.Message);
                }
                // This call sits outside the inner try, so it runs even after a failure. An
                // exception raised in it is not caught here; it passes through the finally to the
                // click handler.
                Relatorio_excel();
            }
            finally
            {
                aguarde.Close();
            }
        }

        /// <summary>
        /// Builds one Bens for each cpt.CsT() record and fills its other fields by scanning spd in
        /// file order. The first pass loads spd and the second reads the file again. An exception
        /// shows the line being read, ends this file and leaves the current entry out.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            string linha = base64.cpt.E();
            spd.Clear();
            using (StreamReader ler = new StreamReader(caminho))
            {
                while ((linha = ler.ReadLine()) != null)
                {
                    // A line such as "|A|b|c|" splits into "", "A", "b", "c" and "". The record
                    // code is therefore at index 1. Lines with fewer than four pieces, such as an
                    // empty line or "|A|", are skipped.
                    string[] split = linha.Split('|');
                    if (split.Length < 4) { continue; }
                    Sped cam = new Sped();
                    cam.bloco = split[1];
                    cam.linha = linha;
                    spd.Add(cam);
                }
                ler.Close();
            }

            try
            {
                using (StreamReader ler = new StreamReader(caminho))
                {
                    while ((linha = ler.ReadLine()) != null)
                    {
                        Bens bem = new Bens();
                        string[] split = linha.Split('|');
                        if (split.Length < 4) { Application.DoEvents(); continue; }
                        string bloco = split[1];
                        string codigo_encontrado = base64.cpt.E();

                        if (bloco == base64.cpt.CsT())
                        {
                            // The length check guarantees only indexes 0 to 3, while this record
                            // is read up to index 7. A shorter cpt.CsT() record throws into the
                            // catch below.
                            bem.codigo = split[2];
                            bem.descricao = split[4];
                            bem.dividir_por = split[7];
                            codigo_encontrado = base64.cpt.E();

                            // Finds the cpt.CsT() record with the same code, then takes field 4 of
                            // the first cpt.Cst() record after it as vida_util_meses. cpt.Cst()
                            // records before the match are passed over because the flag is not yet
                            // set. If none follows, vida_util_meses stays null.
                            foreach (Sped cve in spd)
                            {
                                string[] identificacao = cve.linha.Split('|');
                                if (cve.bloco == base64.cpt.CsT())
                                {
                                    if (bem.codigo == identificacao[2]) { codigo_encontrado = base64.cpt.CP(); }
                                }
                                if (cve.bloco == base64.cpt.Cst()) { if (codigo_encontrado == base64.cpt.CP()) { codigo_encontrado = base64.cpt.E(); bem.vida_util_meses = identificacao[4]; break; } continue; }
                            }

                            codigo_encontrado = base64.cpt.E();
                            // Takes field 7 of the first cpt.CsU() record whose field 6 equals
                            // field 6 of the current record. With no match,
                            // descricao_conta_contabil stays null.
                            foreach (Sped cve in spd)
                            {
                                string[] identificacao = cve.linha.Split('|');
                                if (cve.bloco == base64.cpt.CsU())
                                {
                                    if (split[6] == identificacao[6]) { bem.descricao_conta_contabil = identificacao[7]; break; } continue;
                                }
                            }

                            codigo_encontrado = base64.cpt.E();
                            // Every cpt.CTG() record resets the flag. One whose field 2 equals the
                            // code sets valor_credito_icms from field 5 and raises the flag. The
                            // first cpt.CUP() seen while the flag is up, that is before the next
                            // cpt.CTG(), supplies number, key and date and ends the scan. A later
                            // matching cpt.CTG() reached without such a record overwrites the
                            // credit value.
                            foreach (Sped cve in spd)
                            {
                                string[] identificacao = cve.linha.Split('|');
                                if (cve.bloco == base64.cpt.CTG())
                                {
                                    codigo_encontrado = base64.cpt.E();
                                    if (bem.codigo == identificacao[2])
                                    {
                                        bem.valor_credito_icms = identificacao[5];
                                        codigo_encontrado = base64.cpt.CP();
                                    }
                                }
                                if (cve.bloco == base64.cpt.CUP())
                                {
                                    if (codigo_encontrado == base64.cpt.CP())
                                    {
                                        bem.numero_documento = identificacao[6];
                                        bem.chave = identificacao[7];
                                        // Field 8 is read as ddmmaaaa. With at least eight
                                        // characters, "12345678" becomes "12", "34" and "5678"
                                        // joined by cpt.aa(). Shorter text leaves data null.
                                        if (identificacao[8].Length >= 8)
                                        {
                                            bem.data = identificacao[8].Substring(0, 2) + (base64.cpt.aa()) + identificacao[8].Substring(2, 2) + (base64.cpt.aa()) + identificacao[8].Substring(4, 4);
                                        }
                                        break;
                                    }
                                }
                            }

                            // The entry is added only when no entry already in bens, from any
                            // earlier file or pass, has the same codigo and descricao.
                            string ja_cadastrado = base64.cpt.E();
                            foreach (Bens cmp in bens)
                            {
                                if (cmp.codigo == bem.codigo && cmp.descricao == bem.descricao)
                                {
                                    ja_cadastrado = base64.cpt.CP();
                                    break;
                                }
                            }
                            if (ja_cadastrado == base64.cpt.E()) { bens.Add(bem); }
                        }
                        // DoEvents lets the form process window messages between lines, so it
                        // stays responsive while long files are read.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception)
            {
                // Shows the raw line being read when the exception happened; the rest of this file
                // is skipped.
                MessageBox.Show(linha);
            }
        }

        /// <summary>
        /// Adds a Bens for each cpt.fh() item line whose field 11 equals one of four cpt values,
        /// tied to the document header last read before it. The name comes from the first cpt.fH()
        /// record whose field 2 is the item code. The CNPJ comes from cpt.fg() records whose field
        /// 2 is the header's field 4. Entries are appended without a duplicate check. An exception
        /// shows the current line and ends this file.
        /// </summary>
        public void Ler_SpedFiscal_e_criar_txt_para_importar_no_unico_patrimonio(string caminho)
        {
            string linha = base64.cpt.E();

            string local = txtcaminho.Text;

            spd.Clear();
            using (StreamReader ler = new StreamReader(caminho))
            {
                while ((linha = ler.ReadLine()) != null)
                {
                    string[] split = linha.Split('|');
                    if (split.Length < 4) { continue; }
                    Sped identidada = new Sped();
                    identidada.bloco = split[1];
                    identidada.linha = linha;
                    spd.Add(identidada);
                }
                ler.Close();
            }
            try
            {
                string documento = base64.cpt.E();
                string codigoforB = base64.cpt.E();
                string data = base64.cpt.E();
                string CFopB = base64.cpt.E();
                string item_aceito = base64.cpt.E();

                using (StreamReader ler = new StreamReader(caminho))
                {
                    while ((linha = ler.ReadLine()) != null)
                    {
                        string[] split = linha.Split('|');
                        if (split.Length < 4) { Application.DoEvents(); continue; }
                        string bloco = split[1];

                        // Header values persist in these locals for every following item line
                        // until the next cpt.dH() record. That is how each item gets its document
                        // number and date.
                        if (bloco == base64.cpt.dH())
                        {
                            //Número único do documento fiscal, gerado pelo emitente de acordo com procedimentos definidos na legislação específica de cada documento; para as notas fiscais, será
                            //igual ao número impresso no documento fiscal. Registros inicados por Zero
                            documento = split[8];
                            //CNPJ do emitente do documento ou do remetente das mercadorias, no caso de documentos de entrada (próprio ou de terceiros), ou CNPJ do destinatário, no caso de
                            //documentos de saída de terceiros(não preencher, se a pessoa não possuir CNPJ — CST “Situação Física”
                            codigoforB = split[4];
                            //Data de emissão do documento fiscal : ddmmaaaa
                            data = split[11];
                            CFopB = split[9];
                        }

                        if (bloco == base64.cpt.fh())
                        {
                            if ((split[11] == base64.cpt.CTa()) || (split[11] == base64.cpt.CTB()) || (split[11] == base64.cpt.cHo()) || (split[11] == base64.cpt.cHP()))
                            {
                                item_aceito = base64.cpt.CP();
                                string nome = base64.cpt.E();
                                // With no matching cpt.fH() record, the name keeps the cpt.E()
                                // value it started with.
                                foreach (Sped cve in spd)
                                {
                                    string[] campos_item = cve.linha.Split('|');
                                    if (cve.bloco == base64.cpt.fH())
                                    {
                                        if (campos_item[2] == split[3])
                                        {
                                            nome = campos_item[3];
                                            break;
                                        }
                                    }
                                }

                                Bens bem = new Bens();
                                // The Bens is filled and added once for each cpt.fg() record whose
                                // field 2 equals codigoforB. With no such record, nothing is added
                                // for this item.
                                foreach (Sped cve in spd)
                                {
                                    string[] emp = cve.linha.Split('|');
                                    if (cve.bloco == base64.cpt.fg())
                                    {
                                        if (emp[2] == codigoforB)
                                        {
                                            bem.cnpj = emp[5];
                                            bem.codigo = split[3];
                                            bem.descricao = nome;
                                            bem.codigo_conta_contabil = base64.cpt.E();
                                            bem.descricao_conta_contabil = base64.cpt.E();
                                            bem.dividir_por = base64.cpt.CtV();
                                            bem.vida_util_meses = base64.cpt.cgJ();
                                            bem.funcao_do_bens = split[4];
                                            bem.valor_credito_icms = base64.cpt.E();
                                            bem.numero_documento = documento;
                                            bem.chave = base64.cpt.E();
                                            bem.data = data;
                                            // The same ddmmaaaa split as in ImportacaoSpedFiscal
                                            // is used here. A header date shorter than eight
                                            // characters is kept as read.
                                            if (bem.data.Length >= 8) { bem.data = data.Substring(0, 2) + (base64.cpt.aa()) + data.Substring(2, 2) + (base64.cpt.aa()) + data.Substring(4, 4); }
                                            bem.valor = split[7];
                                            bens.Add(bem);
                                        }
                                    }
                                }
                            }

                        }
                        Application.DoEvents();
                    }
                }

            }
            catch (Exception)
            {
                MessageBox.Show(linha);
            }
        }

        /// <summary>
        /// Adds report rows to relbens for cpt.fh() item lines and cpt.fI() lines whose code field
        /// equals one of the four accepted cpt values. State from the last cpt.dd() and cpt.dH()
        /// records is carried in locals, so each row takes the company CNPJ and document data in
        /// effect at that point in the file. Exceptions leave this method and end the remaining
        /// files in ImportacaoMOVIMENTOSpedFiscal.
        /// </summary>
        public void Relatorio_lancado_como_ativo_imobilizado_no_sped_fiscal(string caminho)
        {
            string linha = base64.cpt.E();
            string documento = base64.cpt.E();
            string chavexml = base64.cpt.E();
            string data = base64.cpt.E();
            string codigoforB = base64.cpt.E();
            string fornecedor = base64.cpt.E();
            string cnpj = base64.cpt.E();



            spd.Clear();
            using (StreamReader ler = new StreamReader(caminho))
            {
                string nomaid;
                while ((nomaid = ler.ReadLine()) != null)
                {
                    string[] split = nomaid.Split('|');
                    if (split.Length < 4) { continue; }
                    Sped identidada = new Sped();
                    identidada.bloco = split[1];
                    identidada.linha = nomaid;
                    spd.Add(identidada);
                }
                ler.Close();
            }

            //---------------------------------------------
            //Abrindo o arquivo SPED
            using (StreamReader ler = new StreamReader(caminho))
            {
                while ((linha = ler.ReadLine()) != null)
                {
                    string[] split = linha.Split('|');
                    // This method has no catch, so a short record throws out to the caller.
                    if (split.Length < 4) { Application.DoEvents(); continue; }
                    string bloco = split[1];

                    //IDENTIFICANDO OS CNPJ'S DA EMPRESA
                    if (bloco == base64.cpt.dd())
                    {
                        // cnpj keeps the value of the last cpt.dd() record read and goes into
                        // every later row. Rows before any such record get the cpt.E() value.
                        cnpj = split[7];
                    }

                    //IDENTIFICANDO CABEÇALHO DAS NOTAS QUE ENTRARAM.
                    if (bloco == base64.cpt.dH())
                    {
                        //Número único do documento fiscal, gerado pelo emitente de acordo com procedimentos definidos na legislação específica de cada documento; para as notas fiscais, será
                        //igual ao número impresso no documento fiscal. Registros inicados por Zero
                        documento = split[8];
                        //Chave de acesso da NF-e
                        chavexml = split[9];
                        //Data de emissão do documento fiscal: ddmmaaaa
                        data = split[11];
                        //CNPJ do emitente do documento ou do remetente das mercadorias, no caso de documentos de entrada (próprio ou de terceiros), ou CNPJ do destinatário, no caso de documentos de saída de terceiros (não preencher, se a pessoa não possuir CNPJ — CST “Situação Física”
                        codigoforB = split[4];
                        // Resetting the supplier makes the scans below look it up again for the
                        // new document's participant in field 4.
                        fornecedor = base64.cpt.E();
                    }

                    //Colocar o fornecedor

                    if (bloco == base64.cpt.fh())
                    {
                        string CFOP = split[11];
                        string valor = split[7];
                        string codigo_item = split[3];
                        // Lines whose field 11 holds none of the four accepted values produce no
                        // row.
                        if ((CFOP == base64.cpt.CTa()) || (CFOP == base64.cpt.CTB()) || (CFOP == base64.cpt.cHo()) || (CFOP == base64.cpt.cHP()))
                        {
                            // The scan walks spd in file order. While fornecedor still holds the
                            // cpt.E() value, a cpt.fg() record whose field 2 equals codigoforB
                            // sets it from field 3; later ones are then ignored. A cpt.fH() record
                            // whose field 2 is the item code gives the asset name. A row built
                            // before the supplier record is reached carries whatever supplier
                            // value is held at that moment.
                            foreach (Sped cve in spd)
                            {
                                string[] emp = cve.linha.Split('|');
                                if (fornecedor == base64.cpt.E())
                                {
                                    if (cve.bloco == base64.cpt.fg()) { if (emp[2] == codigoforB) { fornecedor = emp[3]; } }
                                }
                                if (cve.bloco == base64.cpt.fH())
                                {
                                    if (emp[2] == codigo_item)
                                    {
                                        string IDREG = base64.cpt.E();
                                        foreach (relatoriobem rel in relbens)
                                        {
                                            // Duplicate key is company CNPJ, date, value, asset
                                            // name and access key. The document number is not part
                                            // of it, so two documents that match on all of these
                                            // give one row. relbens is cleared at the start of
                                            // each run, so only the current run counts.
                                            if (rel.cnpj == cnpj && rel.data == data && rel.valor == valor && rel.bem == emp[3] && rel.chave == chavexml)
                                            {
                                                IDREG = base64.cpt.CP();
                                            }
                                        }
                                        if (IDREG == base64.cpt.E())
                                        {
                                            relatoriobem relatorio = new relatoriobem();
                                            relatorio.codigo = base64.cpt.E();
                                            relatorio.nome = base64.cpt.E();
                                            relatorio.cnpj = cnpj;
                                            relatorio.documento = documento;
                                            relatorio.data = data;
                                            relatorio.valor = valor;
                                            relatorio.cfop = CFOP;
                                            relatorio.bem = emp[3];
                                            relatorio.fornecedor = fornecedor;
                                            relatorio.chave = chavexml;
                                            relbens.Add(relatorio);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //Colocar o fornecedor
                    if (bloco == base64.cpt.fI())
                    {
                        // For these lines the code is field 3 and the value is field 5. No item
                        // lookup is made, so the row's bem is the cpt.E() value.
                        string CFOP = split[3];
                        string valor = split[5];
                        if ((CFOP == base64.cpt.CTa()) || (CFOP == base64.cpt.CTB()) || (CFOP == base64.cpt.cHo()) || (CFOP == base64.cpt.cHP()))
                        {
                            foreach (Sped cve in spd)
                            {
                                string[] emp = cve.linha.Split('|');
                                if (fornecedor == base64.cpt.E())
                                {
                                    if (cve.bloco == base64.cpt.fg()) { if (emp[2] == codigoforB) { fornecedor = emp[3]; } }
                                }
                            }
                            // This key adds registro, so these rows are compared only with other
                            // cpt.fI() rows and never with item rows, whose registro is null.
                            string IDREG = base64.cpt.E();
                            foreach (relatoriobem rel in relbens)
                            {
                                if ((rel.cnpj == cnpj) && (rel.data == data) && (rel.valor == valor) && (rel.registro == base64.cpt.fI()) && (rel.chave == chavexml))
                                {
                                    IDREG = base64.cpt.CP();
                                }
                            }
                            if (IDREG == base64.cpt.E())
                            {
                                relatoriobem relatorio = new relatoriobem();
                                relatorio.codigo = base64.cpt.E();
                                relatorio.nome = base64.cpt.E();
                                relatorio.cnpj = cnpj;
                                relatorio.documento = documento;
                                relatorio.data = data;
                                relatorio.valor = valor;
                                relatorio.cfop = CFOP;
                                relatorio.bem = base64.cpt.E();
                                relatorio.fornecedor = fornecedor;
                                relatorio.chave = chavexml;
                                relatorio.registro = base64.cpt.fI();
                                relbens.Add(relatorio);
                            }
                        }
                    }

                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Writes relbens to a new worksheet and saves it under local. The file name is cpt.Ft(),
        /// the current time formatted by cpt.FU(), and cpt.aR(). The header goes in the row given
        /// by cpt.at(), and data rows start at row 2, one per relatoriobem in list order.
        /// </summary>
        public void Relatorio_excel()
        {
            //Local e nome do arquivo.
            string CaminhoArquivo = local + (base64.cpt.Ft()) + DateTime.Now.ToString(base64.cpt.FU()) + (base64.cpt.aR());
            int linhaE = 2;

            using (ExcelPackage pck = new ExcelPackage())
            {
                var ws = pck.Workbook.Worksheets.Add(base64.cpt.Fu());


                //Construre cabeçalho
                int i = 0;
                string colunaID = base64.cpt.E();
                int tamanhoID = 0;

                // Fills the header for all 26 columns, A to Z. Column i takes its text and width
                // from row i of excel_colunas while i is below 11. From column L on, the values
                // reset at the end of each pass are used: the cpt.E() text and width 5.
                for (char LC = 'A'; LC <= 'Z'; LC++)
                {
                    // para percorrer o array
                    int ArrayL = excel_colunas.GetLength(0);
                    for (int u = 0; u < ArrayL; u++)
                    {
                        // para identificar qual a coluna que esta trabalhando array(linha/coluna)
                        if (i == u)
                        {
                            colunaID = excel_colunas[u, 0];
                            // Throws FormatException if the width text is not an integer, and
                            // nothing in this method catches it.
                            tamanhoID = Convert.ToInt32(excel_colunas[u, 1]);
                        }
                    }

                    //Definir o nome das colunas de acordo com o array[linha/coluna]
                    ws.Cells[LC + (base64.cpt.at())].Value = colunaID;
                    //Colocando em negrito o cabecalho
                    ws.Cells[LC + (base64.cpt.at())].Style.Font.Bold = true;
                    //Definindo o tamanho da coluna/celulma
                    ws.Column(i + 1).Width = tamanhoID;
                    i++;
                    colunaID = base64.cpt.E();
                    tamanhoID = 5;
                }



                linhaE = 2;
                foreach (relatoriobem linha in relbens)
                {
                    try
                    {
                        // The body runs only once. L is advanced by hand from A to K for the
                        // eleven fields, and the break ends the loop, so each item fills one row.
                        // If a write throws, linhaE is not advanced and the next item goes to the
                        // same row.
                        for (char L = 'A'; L <= 'Z'; L++)
                        {
                            //Exportar linha por linha
                            ws.Cells[L + linhaE.ToString()].Value = linha.codigo; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.nome; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.cnpj; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.documento; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.data; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.valor; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.cfop; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.bem; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.fornecedor; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.chave; L++;
                            ws.Cells[L + linhaE.ToString()].Value = linha.registro;
                            linhaE++;
                            break;
                        }
                    }
                    catch (Exception er)
                    {
                        // Shows the message and stack trace for the failed row; the loop then goes
                        // on with the next item.
                        string ExibeMensagemDeErro = base64.cpt.aK() + er.Message + (base64.cpt.ak()) + er.StackTrace;
                        MessageBox.Show(ExibeMensagemDeErro, base64.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // A failure while saving is not caught in this method and reaches
                // ImportacaoMOVIMENTOSpedFiscal.
                pck.SaveAs(new FileInfo(CaminhoArquivo));
            }
            MessageBox.Show(base64.cpt.fE(), base64.cpt.ao());
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar));
            this.txtcaminho = new System.Windows.Forms.TextBox();
            this.cmdNotas = new System.Windows.Forms.Button();
            this.folder = new System.Windows.Forms.FolderBrowserDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // txtcaminho
            // 
            this.txtcaminho.Location = new System.Drawing.Point(73, 12);
            this.txtcaminho.Name = "txtcaminho";
            this.txtcaminho.Size = new System.Drawing.Size(373, 20);
            this.txtcaminho.TabIndex = 41;
            // 
            // cmdNotas
            // 
            this.cmdNotas.Location = new System.Drawing.Point(452, 12);
            this.cmdNotas.Name = "cmdNotas";
            this.cmdNotas.Size = new System.Drawing.Size(75, 23);
            this.cmdNotas.TabIndex = 39;
            this.cmdNotas.Text = "Procurar";
            this.cmdNotas.UseVisualStyleBackColor = true;
            this.cmdNotas.Click += new System.EventHandler(this.btnNotas_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 42;
            this.label3.Text = "Caminho SPED";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 49);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtcaminho);
            this.Controls.Add(this.cmdNotas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGerar_arquivo_com_cadastro_ativo_bens_a_partir_sped_para_importar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar - SPED - PATRIMONIO";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
