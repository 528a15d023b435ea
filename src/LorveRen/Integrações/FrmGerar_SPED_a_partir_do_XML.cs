using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Resources;
using LorveRen.W_classes;

namespace LorveRen.Integrações
{
    /// <summary>
    /// Form that picks a folder of invoice XML files and a client company by code. It also holds
    /// the routines that parse invoice items into the database and that apply spreadsheet unit ST
    /// values to stored purchases.
    /// </summary>
    public class FrmGerar_SPED_a_partir_do_XML : Form
    {
        Acesso_dados provider = new Acesso_dados();
        public TextBox txtRazaoSocial;
        private Label lblCodigo;
        public TextBox txt_cod_cliente;
        private Label lblCaminho;
        private TextBox txtCaminho;
        private ToolStrip toolStripCaminho;
        private ToolStripButton btnSelecionarCaminho;
        private OpenFileDialog openFileDialog;
        private FolderBrowserDialog folderBrowserDialog1;
        private FolderBrowserDialog folderBrowserDialog2;
        private FolderBrowserDialog folderBrowserDialog3;
        private FolderBrowserDialog folderBrowserDialog4;
        private FolderBrowserDialog folderBrowserDialog5;
        private Button btnGerar;
        private IContainer components = null;

        public string local = "";
        public string Cnpj_auditoria = "";

        /// <summary>
        /// One spreadsheet row: date from column 2, code from column 16, unit ST value from column
        /// 18.
        /// </summary>
        public class planilha_britera
        {
            public DateTime data { get; set; }
            public double codigo { get; set; }
            public double valor_st_unitaria { get; set; }
        }

        public FrmGerar_SPED_a_partir_do_XML()
        {
            InitializeComponent();
        }


        /// <summary>
        /// local is resolved on Load. Log paths built before Load start from an empty string.
        /// </summary>
        private void FrmGerar_SPED_a_partir_do_XML_Load(object sender, EventArgs e)
        {
            WorkspaceInitializer workspace = new WorkspaceInitializer();
            local = workspace.ResolveDataPath();
        }

        /// <summary>
        /// Yes opens the file picker and No opens the folder picker. The box is cleared first, so
        /// cancelling leaves it empty. Multiselect is off, so at most one name is appended.
        /// </summary>
        private void btnSelecionarCaminho_Click(object sender, EventArgs e)
        {
            string textoCriptografado = provider.EncryptString("dasdassd");
            if (System.Windows.Forms.MessageBox.Show("Inserir Caminho de pasta" + Environment.NewLine + Environment.NewLine + "Clicar em  Não  Caminho ( Arquivo)", "Selecione uma opção", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                txtCaminho.Text = "";
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "Selecionar arquivo";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.FilterIndex = 2;
                openFileDialog.ReadOnlyChecked = true;
                openFileDialog.ShowReadOnly = true;
                System.Windows.Forms.DialogResult result1 = openFileDialog.ShowDialog();
                if (result1 == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String arquivo in openFileDialog.FileNames)
                    {
                        txtCaminho.Text = txtCaminho.Text + arquivo;
                    }
                }
                if (textoCriptografado != "dasdassd")
                {
                    txtCaminho.PasswordChar = '*';
                }
            }
            else
            {
                txtCaminho.Text = "";
                System.Windows.Forms.DialogResult result = folderBrowserDialog4.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    txtCaminho.Text = txtCaminho.Text + folderBrowserDialog4.SelectedPath;
                }
                if (textoCriptografado != "dasdassd")
                {
                    txtCaminho.PasswordChar = '*';
                }
            }
        }



        private async void btnGerar_Click(object sender, EventArgs e)
        {
            FrmTempo_de_processamento FrmShow2 = new FrmTempo_de_processamento();
            FrmShow2.MdiParent = MdiParent;
            FrmShow2.ProcessamentoIniciar();

            FrmInformacoes FrmShow = new FrmInformacoes();
            FrmShow.MdiParent = MdiParent;

            FrmShow.Show();
            FrmShow.Close();
            FrmShow2.ProcessamentoParar();
            FrmShow2.Show();
        }
        public void LerArquivosXml_montarSped(string caminho)
        {
            // The code list is read in full before parsing. Lines are trimmed and blank lines
            // dropped. The set is only read inside the parallel loop, never written there.
            HashSet<string> codigo_unicos = new HashSet<string>(File.ReadAllLines(provider.PegarCodigo_Para_SPED())
                                    .Select(linha => linha.Trim())
                                    .Where(linha => !string.IsNullOrEmpty(linha)));


            DirectoryInfo diretorio = new DirectoryInfo(caminho);
            // Searches subfolders too. A missing folder throws here, outside the per-file try, so
            // the exception reaches the caller.
            FileInfo[] arquivos = diretorio.GetFiles("*.xml", SearchOption.AllDirectories);
            ConcurrentBag<Acesso_dados.Movimento_XML> lista_Movimento_XML = new ConcurrentBag<Acesso_dados.Movimento_XML>();

            // Each match of the alternation fills only one group. The loop below keeps the last
            // value seen per group, so when a tag repeats in the file, the last occurrence wins.
            // (.*) has no Singleline option, so a chNFe value cannot span lines.
            Regex chaveRegex = new Regex(@"<IdDest>(\d+)</IdDest>|<mod>(\d+)</mod>|<cNF>(\d+)</cNF>|<dh?Emi>([^<]+)</dh?Emi>|<chNFe>(.*)</chNFe>", RegexOptions.Compiled);
            // Singleline lets the lazy pattern cross line breaks, so each det element is matched
            // separately from its opening tag to its own closing tag. Groups[0] holds the whole
            // element, tags included.
            Regex Det_Regex = new Regex(@"<det nItem=""(.*?)</det>", RegexOptions.Singleline | RegexOptions.Compiled);
            // Files are parsed concurrently. Results go into a ConcurrentBag because several
            // threads add at once, so item order does not follow file order. Each file has its own
            // try, so one failing file does not stop the others.
            Parallel.ForEach(arquivos, arquivo =>
            {
                try
                {
                    // Invoice XML is read as UTF-8.
                    using (StreamReader sr = new StreamReader(arquivo.FullName, Encoding.UTF8))
                    {
                        string content = sr.ReadToEnd();
                        string chaveAcesso = "";
                        string tipoOperacao = "";
                        string emissaoAcesso = "";
                        string modeloAcesso = "";

                        foreach (Match chave in chaveRegex.Matches(content))
                        {
                            if (chave.Groups[5].Success) chaveAcesso = chave.Groups[5].Value;
                            if (chave.Groups[2].Success) modeloAcesso = chave.Groups[2].Value;
                            if (chave.Groups[1].Success) tipoOperacao = chave.Groups[1].Value;
                            if (chave.Groups[4].Success) emissaoAcesso = chave.Groups[4].Value;
                        }


                        MatchCollection mc_itens = Det_Regex.Matches(content);

                        foreach (Match det_item in mc_itens)
                        {
                            Acesso_dados.Movimento_XML Movimento_XML = new Acesso_dados.Movimento_XML();

                            string detalhes_item = det_item.Groups[0].Value;
                             // Groups[1] is the text between the quotes of the nItem attribute.
                             Regex nItemRegex = new Regex(@"<det nItem=""(.*?)""", RegexOptions.IgnoreCase);
                            Match nItemMatch = nItemRegex.Match(detalhes_item);
                            if (nItemMatch.Success)
                            {
                                Movimento_XML.nItem = nItemMatch.Groups[1].Value;
                            }

                            // Each tag search takes the first occurrence inside this item. A
                            // missing tag or an empty element leaves the field at its default.
                            int startIndex = detalhes_item.IndexOf("<cEAN>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<cEAN>".Length;
                                int endIndex = detalhes_item.IndexOf("</cEAN>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.cEAN = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<cProd>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<cProd>".Length;
                                int endIndex = detalhes_item.IndexOf("</cProd>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.cProd = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<xProd>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<xProd>".Length;
                                int endIndex = detalhes_item.IndexOf("</xProd>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.xProd = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }




                            startIndex = detalhes_item.IndexOf("<NCM>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<NCM>".Length;
                                int endIndex = detalhes_item.IndexOf("</NCM>", startIndex);

                                if (endIndex > startIndex)

                                    Movimento_XML.NCM = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<CEST>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<CEST>".Length;
                                int endIndex = detalhes_item.IndexOf("</CEST>", startIndex);

                                if (endIndex > startIndex)

                                    Movimento_XML.CEST = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<CFOP>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<CFOP>".Length;
                                int endIndex = detalhes_item.IndexOf("</CFOP>", startIndex);
                                if (endIndex > startIndex) 
                                    Movimento_XML.CFOP = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<uCom>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<uCom>".Length;
                                int endIndex = detalhes_item.IndexOf("</uCom>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.uCom = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<qCom>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<qCom>".Length;
                                int endIndex = detalhes_item.IndexOf("</qCom>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.qCom = detalhes_item.Substring(startIndex, endIndex - startIndex);
                                // VIRGULA is replaced by PONTO; the decimal point is kept. qCom
                                // stays text and is not parsed here.
                                Movimento_XML.qCom = Movimento_XML.qCom.Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO);
                            }

                            startIndex = detalhes_item.IndexOf("<vUnCom>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vUnCom>".Length;
                                int endIndex = detalhes_item.IndexOf("</vUnCom>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vUnCom = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<qTrib>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<qTrib>".Length;
                                int endIndex = detalhes_item.IndexOf("</qTrib>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.qTrib = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<uTrib>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<uTrib>".Length;
                                int endIndex = detalhes_item.IndexOf("</uTrib>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.uTrib = detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO);
                            }

                            startIndex = detalhes_item.IndexOf("<vUnTrib>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vUnTrib>".Length;
                                int endIndex = detalhes_item.IndexOf("</vUnTrib>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vUnTrib = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vProd>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vProd>".Length;
                                int endIndex = detalhes_item.IndexOf("</vProd>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vProd = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vOutro>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vOutro>".Length;
                                int endIndex = detalhes_item.IndexOf("</vOutro>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vOutro = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<cEANTrib>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<cEANTrib>".Length;
                                int endIndex = detalhes_item.IndexOf("</cEANTrib>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.cEANTrib = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }


                            startIndex = detalhes_item.IndexOf("<pICMS>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<pICMS>".Length;
                                int endIndex = detalhes_item.IndexOf("</pICMS>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.pICMS = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vICMS>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vICMS>".Length;
                                int endIndex = detalhes_item.IndexOf("</vICMS>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vICMS = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<pICMSST>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<pICMSST>".Length;
                                int endIndex = detalhes_item.IndexOf("</pICMSST>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.pICMSST = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vICMSST>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vICMSST>".Length;
                                int endIndex = detalhes_item.IndexOf("</vICMSST>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vICMSST = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }
                            // This takes the first CST anywhere in the item, which may belong to
                            // ICMS, PIS or COFINS depending on tag order. The ICMS block below
                            // overwrites it when its section is found.
                            startIndex = detalhes_item.IndexOf("<CST>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<CST>".Length;
                                int endIndex = detalhes_item.IndexOf("</CST>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.CST_icms = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }


                            startIndex = detalhes_item.IndexOf("<vIpi>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vIpi>".Length;
                                int endIndex = detalhes_item.IndexOf("</vIpi>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vIpi = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }


                            startIndex = detalhes_item.IndexOf("<vFrete>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vFrete>".Length;
                                int endIndex = detalhes_item.IndexOf("</vFrete>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vFrete = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vSeg>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vSeg>".Length;
                                int endIndex = detalhes_item.IndexOf("</vSeg>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vSeg = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vOutro>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vOutro>".Length;
                                int endIndex = detalhes_item.IndexOf("</vOutro>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vOutro = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            startIndex = detalhes_item.IndexOf("<vDesc>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<vDesc>".Length;
                                int endIndex = detalhes_item.IndexOf("</vDesc>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.vDesc = Convert.ToDouble(detalhes_item.Substring(startIndex, endIndex - startIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                            }

                            // The section runs from <ICMS> to the first </vICMSDeson> after it.
                            // Without that closing tag the whole block is skipped, and CST_icms
                            // keeps the value set above.
                            startIndex = detalhes_item.IndexOf("<ICMS>");
                            if (startIndex >= 0)
                            {
                                int endIndex = detalhes_item.IndexOf("</vICMSDeson>", startIndex);
                                if (endIndex > startIndex)
                                {
                                    string secaoICMS = detalhes_item.Substring(startIndex, endIndex - startIndex);
                                    int innerStartIndex = secaoICMS.IndexOf("<CST>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<CST>".Length;
                                        int innerEndIndex = secaoICMS.IndexOf("</CST>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.CST_icms = secaoICMS.Substring(innerStartIndex, innerEndIndex - innerStartIndex);
                                        }
                                    }

                                    innerStartIndex = secaoICMS.IndexOf("<vBC>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<vBC>".Length;
                                        int innerEndIndex = secaoICMS.IndexOf("</vBC>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.vBC_icms += Convert.ToDouble(secaoICMS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }

                                    innerStartIndex = secaoICMS.IndexOf("<CST>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<CST>".Length;
                                        int innerEndIndex = secaoICMS.IndexOf("</CST>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.CST_icms = secaoICMS.Substring(innerStartIndex, innerEndIndex - innerStartIndex);
                                        }
                                    }

                                    innerStartIndex = secaoICMS.IndexOf("<CST>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<CST>".Length;
                                        int innerEndIndex = secaoICMS.IndexOf("</CST>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.CST_icms = secaoICMS.Substring(innerStartIndex, innerEndIndex - innerStartIndex);
                                        }
                                    }
                                }
                            }

                            // Bounding the search by </COFINS> keeps the CST and vBC found here
                            // from being taken from the ICMS or PIS groups.
                            startIndex = detalhes_item.IndexOf("<COFINS>");
                            if (startIndex >= 0)
                            {
                                int endIndex = detalhes_item.IndexOf("</COFINS>", startIndex);
                                if (endIndex > startIndex)
                                {
                                    string secaoCOFINS = detalhes_item.Substring(startIndex, endIndex - startIndex);
                                    int innerStartIndex = secaoCOFINS.IndexOf("<CST>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<CST>".Length;
                                        int innerEndIndex = secaoCOFINS.IndexOf("</CST>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.CST_COFINS = secaoCOFINS.Substring(innerStartIndex, innerEndIndex - innerStartIndex);
                                        }
                                    }

                                    innerStartIndex = secaoCOFINS.IndexOf("<vBC>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<vBC>".Length;
                                        int innerEndIndex = secaoCOFINS.IndexOf("</vBC>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.vBC_COFINS = Convert.ToDouble(secaoCOFINS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }

                                    innerStartIndex = secaoCOFINS.IndexOf("<pCOFINS>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<pCOFINS>".Length;
                                        int innerEndIndex = secaoCOFINS.IndexOf("</pCOFINS>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.pCOFINS = Convert.ToDouble(secaoCOFINS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }

                                    innerStartIndex = secaoCOFINS.IndexOf("<vCOFINS>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<vCOFINS>".Length;
                                        int innerEndIndex = secaoCOFINS.IndexOf("</vCOFINS>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.vCOFINS = Convert.ToDouble(secaoCOFINS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }
                                }
                            }

                            // Same bounding for PIS. "<PIS>" does not match inside "<PISST>",
                            // because the next character differs.
                            startIndex = detalhes_item.IndexOf("<PIS>");
                            if (startIndex >= 0)
                            {
                                int endIndex = detalhes_item.IndexOf("</PIS>", startIndex);
                                if (endIndex > startIndex)
                                {
                                    string PIS = detalhes_item.Substring(startIndex, endIndex - startIndex);
                                    int innerStartIndex = PIS.IndexOf("<CST>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<CST>".Length;
                                        int innerEndIndex = PIS.IndexOf("</CST>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.CST_PIS = PIS.Substring(innerStartIndex, innerEndIndex - innerStartIndex);
                                        }
                                    }

                                    innerStartIndex = PIS.IndexOf("<vBC>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<vBC>".Length;
                                        int innerEndIndex = PIS.IndexOf("</vBC>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.vBC_PIS = Convert.ToDouble(PIS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }

                                    innerStartIndex = PIS.IndexOf("<pPIS>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<pPIS>".Length;
                                        int innerEndIndex = PIS.IndexOf("</pPIS>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.pPIS = Convert.ToDouble(PIS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }

                                    innerStartIndex = PIS.IndexOf("<vPIS>");
                                    if (innerStartIndex >= 0)
                                    {
                                        innerStartIndex += "<vPIS>".Length;
                                        int innerEndIndex = PIS.IndexOf("</vPIS>", innerStartIndex);
                                        if (innerEndIndex > innerStartIndex)
                                        {
                                            Movimento_XML.vPIS = Convert.ToDouble(PIS.Substring(innerStartIndex, innerEndIndex - innerStartIndex).Replace(Acesso_dados.VIRGULA, Acesso_dados.PONTO));
                                        }
                                    }
                                }
                            }



                            // Only items with this CFOP whose cProd appears exactly
                            // (case-sensitive) in the code list are kept. Header values are set
                            // only on kept items.
                            if (Movimento_XML.xProd != "")
                            {
                                if (Movimento_XML.CFOP == Acesso_dados.CFOP_Compra)
                                {
                                    if (codigo_unicos.Contains(Movimento_XML.cProd))
                                    {
                                        Movimento_XML.chave = chaveAcesso;
                                        // If either conversion throws, the catch below ends this
                                        // file. Items already added from it stay in the bag, and
                                        // the remaining items of the file are not read. modelo is
                                        // filled from the mod value captured in modeloAcesso.
                                        Movimento_XML.modelo = Convert.ToInt32(modeloAcesso);
                                        Movimento_XML.EMISSAO = Convert.ToDateTime(emissaoAcesso);

                                        lista_Movimento_XML.Add(Movimento_XML);
                                    }
                                }
                            }


                        }



                    }
                }
                catch (Exception ex)
                {
                    string msg = "Ocorreu um erro: " + ex.Message + "\r\n\r\nObjeto de erro:" + ex.StackTrace;
                    MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // Both lists are cleared before the rows are rebuilt, so only this run's items are
            // inserted.
            provider.lista_Movimento_XML.Clear();
            provider.lista_Movimento_XML.AddRange(lista_Movimento_XML);
            provider.lista_produtos_xml_gerar_sped.Clear();

            Acesso_dados.produtos_xml_gerar_sped produtos_Xml_Gerar_Sped = new Acesso_dados.produtos_xml_gerar_sped();


            // Builds one text-based row per kept item. The numeric fields go through ToString with
            // the current culture.
            foreach (Acesso_dados.Movimento_XML Movimento_XML in provider.lista_Movimento_XML)
            {
                produtos_Xml_Gerar_Sped = new Acesso_dados.produtos_xml_gerar_sped();
                produtos_Xml_Gerar_Sped.chave = Movimento_XML.chave;
                produtos_Xml_Gerar_Sped.nItem = Movimento_XML.nItem;
                produtos_Xml_Gerar_Sped.cProd = Movimento_XML.cProd;
                produtos_Xml_Gerar_Sped.cEAN = Movimento_XML.cEAN;
                produtos_Xml_Gerar_Sped.xProd = Movimento_XML.xProd;
                produtos_Xml_Gerar_Sped.NCM = Movimento_XML.NCM;
                produtos_Xml_Gerar_Sped.CEST = Movimento_XML.CEST;
                produtos_Xml_Gerar_Sped.CFOP = Movimento_XML.CFOP;
                produtos_Xml_Gerar_Sped.uCom = Movimento_XML.uCom;
                produtos_Xml_Gerar_Sped.qCom = Movimento_XML.qCom;
                produtos_Xml_Gerar_Sped.vUnCom = Movimento_XML.vUnCom.ToString();
                produtos_Xml_Gerar_Sped.vProd = Movimento_XML.vProd.ToString();
                produtos_Xml_Gerar_Sped.uTrib = Movimento_XML.uTrib;
                produtos_Xml_Gerar_Sped.qTrib = Movimento_XML.qTrib.ToString();
                produtos_Xml_Gerar_Sped.vUnTrib = Movimento_XML.vUnTrib.ToString();
                produtos_Xml_Gerar_Sped.modelo = Movimento_XML.modelo.ToString();
                produtos_Xml_Gerar_Sped.dataEmissao = Movimento_XML.EMISSAO.ToString();
                provider.lista_produtos_xml_gerar_sped.Add(produtos_Xml_Gerar_Sped);
            }
            provider.Inserir_Produtos_xml_Banco(provider.lista_produtos_xml_gerar_sped);
        }

        private void txt_cod_cliente_TextChanged(object sender, EventArgs e)
        {
            BuscarEmpresa_com_lancamento();
        }


        /// <summary>
        /// Runs on every keystroke in the code box and reloads all companies each time. The name is
        /// cleared and the button disabled first, so a code with no match leaves both that way.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {
            txtRazaoSocial.Text = "";

            btnGerar.Enabled = false;
            provider.SelecionarTodasEmpresas();

            foreach (var item in provider.listaEmpresas)
            {
                // The comparison is exact text, so "07" does not match an id of 7.
                if (txt_cod_cliente.Text == item.id_sistema_interno.ToString())
                {
                    // [a-zA-Z] is ASCII only, so accented letters and punctuation are removed
                    // along with other symbols.
                    txtRazaoSocial.Text = Regex.Replace(provider.EncryptString(item.RazaoSocial), @"[^a-zA-Z0-9\s]", "");

                    // The button is enabled only for a 14-character CNPJ. Cnpj_auditoria keeps the
                    // unformatted digits.
                    if (item.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = item.Cnpj;
                        btnGerar.Enabled = true;
                        // Convert.ToUInt64 throws on non-digits. Example: 12345678000195 becomes
                        // 12.345.678/0001-95. The formatted value is written back into the
                        // provider's list item.
                        item.Cnpj = Convert.ToUInt64(item.Cnpj).ToString(@"00\.000\.000\/0000\-00");
                    }
                    break;
                }
            }
        }

        public List<planilha_britera> lista_planilha_britera = new List<planilha_britera>();
        public List<planilha_britera> lista_planilha_britera_codigo_unicos = new List<planilha_britera>();

        /// <summary>
        /// Reads the spreadsheet from row 2, treating row 1 as a header. It then fills the ST
        /// values for every stored purchase whose code appears in the sheet.
        /// </summary>
        public void Importacao_planilha_britera(string planilhabritera)
        {
            // Cleared first so rows from an earlier import are not mixed in. The distinct-code
            // list is replaced further down.
            lista_planilha_britera.Clear();
            try
            {
                Application.DoEvents();
                try
                {
                    string extensao = Path.GetExtension(planilhabritera).ToLower();
                    if (extensao == Acesso_dados.XLS || extensao == Acesso_dados.XLSX)
                    {
                        using (OfficeOpenXml.ExcelPackage CaminhoPlanilha = new OfficeOpenXml.ExcelPackage(new FileInfo(planilhabritera)))
                        {
                            var wPlanilha = CaminhoPlanilha.Workbook.Worksheets[1];
                            if (wPlanilha == null)
                            {
                                MessageBox.Show("Formato inválido, necessário o arquivo em .XLS ou .xlsx " + Environment.NewLine + " dã orientação");
                                return;
                            }
                            // Dimension is null for an empty sheet. The resulting exception is
                            // shown by the catch below.
                            int linhaMaxima = wPlanilha.Dimension.End.Row;

                            for (int planilha_itens = 2; planilha_itens <= linhaMaxima; planilha_itens++)
                            {
                                string dataString = wPlanilha.Cells[planilha_itens, 2].Text.Trim();
                                string codigo_string = wPlanilha.Cells[planilha_itens, 16].Text.Trim();
                                object valor_st_unitaria_object = wPlanilha.Cells[planilha_itens, 18].Value;
                                try
                                {
                                    string dateFormat = "dd/MM/yyyy";
                                    DateTime data = DateTime.ParseExact(dataString, dateFormat, CultureInfo.InvariantCulture);
                                    if (dataString != "")
                                    {
                                        planilha_britera Planilha_E_Nir_item = new planilha_britera();
                                        Planilha_E_Nir_item.data = data;
                                        Planilha_E_Nir_item.codigo = Convert.ToDouble(codigo_string);
                                        Planilha_E_Nir_item.valor_st_unitaria = Convert.ToDouble(valor_st_unitaria_object);
                                        lista_planilha_britera.Add(Planilha_E_Nir_item);
                                    }
                                }
                                catch (FormatException fexc)
                                {
                                    Console.WriteLine("Data inválida: " + fexc.Message);
                                }
                            }

                            // Keeps the first row seen for each code. The list only drives the
                            // per-code loop below.
                            var itensUnicos = lista_planilha_britera
                            .GroupBy(item => item.codigo)
                            .Select(grupo => grupo.First())
                            .ToList();

                            // Agora você tem uma coleção de itens únicos com base na propriedade codigo
                            lista_planilha_britera_codigo_unicos = itensUnicos;

                            // Sorted by code, then date. The lookups below filter and order again
                            // on their own.
                            var listaOrdenada = lista_planilha_britera.OrderBy(item => item.codigo).ThenBy(item => item.data).ToList();
                            lista_planilha_britera = listaOrdenada;

                            int i = 0;
                            foreach (var item in lista_planilha_britera_codigo_unicos)
                            {
                                // The title shows total/processed. DoEvents lets the form repaint
                                // during this synchronous loop, and it also lets other UI events
                                // run in the middle of it.
                                this.Text = lista_planilha_britera_codigo_unicos.Count().ToString() + "/" + i.ToString();
                                Application.DoEvents();

                                // The list read on the next line is
                                // provider.lista_produtos_xml_gerar_sped_banco, taken after this
                                // call for the current code.
                                provider.CarregarProdutosDoBanco(item.codigo.ToString());
                                List<Acesso_dados.produtos_xml_gerar_sped_banco> produtos_Xml_Gerar_Sped_bancos = provider.lista_produtos_xml_gerar_sped_banco.OrderBy(data => data.dataEmissao).ToList();
                                var planilhas_briteRas = lista_planilha_britera.Where(e => e.codigo == item.codigo);
                                // Every pass walks all stored products in emission order. A
                                // product triggers a spreadsheet lookup only when its date is on
                                // or after dataComparacao. Products that fall between thresholds
                                // reuse the unit value found last. Example: rows for one code
                                // dated 01/01/2019 (2.0) and 01/06/2019 (3.0), with products dated
                                // 10/02, 05/03 and 01/07/2019. The first product takes 2.0 and
                                // moves the threshold to 01/06. The second stays under it and
                                // keeps 2.0. The third takes 3.0, and with no later row the
                                // threshold goes back to its start value.
                                foreach (var planilha_BriteRa in planilhas_briteRas)
                                {
                                    // Start value and reset value of the threshold. Products dated
                                    // before it never trigger a lookup and get whatever unit value
                                    // is already held, which is 0 at the start of a pass.
                                    DateTime dataComparacao = new DateTime(2018, 1, 9);
                                    double unitario_inicio = 0;
                                    double unitario_fim = 0;

                                    foreach (var produtos_banco in produtos_Xml_Gerar_Sped_bancos)
                                    {
                                        if (produtos_banco.dataEmissao >= dataComparacao)
                                        {




                                            // Picks the latest spreadsheet row for this code dated
                                            // on or before the product's emission. If none exists,
                                            // the unit values keep their previous contents.
                                            var result1 = lista_planilha_britera.Where(a => a.codigo == item.codigo && a.data <= produtos_banco.dataEmissao && a.codigo == item.codigo).OrderByDescending(data => data.data).FirstOrDefault();
                                            if (result1 != null)
                                            {
                                                unitario_inicio = result1.valor_st_unitaria;
                                                unitario_fim = result1.valor_st_unitaria;
                                            }
                                            // Picks the earliest row dated after the emission.
                                            // That row's date becomes the next threshold, so
                                            // products up to that date skip the lookup.
                                            var result2 = lista_planilha_britera.Where(a => a.codigo == item.codigo && a.data > produtos_banco.dataEmissao).OrderBy(data => data.data).FirstOrDefault();
                                            if (result2 != null)
                                            {
                                                dataComparacao = result2.data;
                                            }
                                            else
                                            {
                                                dataComparacao = new DateTime(2018, 1, 9);
                                            }
                                        }



                                        // Only quantities containing PONTO are multiplied. Any
                                        // other quantity stores the unit value unchanged.
                                        unitario_inicio = unitario_fim;
                                        if (produtos_banco.qCom.Contains(Acesso_dados.PONTO))
                                        {
                                            double convertido = Convert.ToDouble(produtos_banco.qCom);
                                            // The /1000 and *1000 cancel out, leaving unit value
                                            // times quantity up to floating-point rounding.
                                            // Example: unitario_fim 2.5 and convertido 4 give 10.
                                            double res = (unitario_fim / 1000) * convertido * 1000;
                                            unitario_inicio = res;
                                        }
                                        // ToString also uses the current culture, so the stored
                                        // text follows the machine's decimal separator.
                                        produtos_banco.valor_st = unitario_inicio.ToString();


                                    }
                                }

                                // Saves the whole loaded product list once per distinct code,
                                // after all passes for that code have run.
                                provider.SalvarValoresSTNoBanco(provider.lista_produtos_xml_gerar_sped_banco);
                                i++;
                            }

                        }


                    }
                }
                catch (Exception ex)
                {
                    string msg = "Ocorreu um erro: " + ex.Message + "\r\n\r\nObjeto de erro:" + ex.StackTrace;
                    MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (Exception ex)
            {
                string msg = "Ocorreu um erro: " + ex.Message + "\r\n\r\nObjeto de erro:" + ex.StackTrace;
                MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the SPED file and a timestamped log file under local, appended with the ANSI code
        /// page. Both must be creatable or readable, otherwise the error box is shown.
        /// </summary>
        public void Importacao_planilha_briteras(string planilhabritera, string spedcontribuicao)
        {
            lista_planilha_britera.Clear();
            try
            {
                Application.DoEvents();
                try
                {
                    using (StreamReader sr2 = new StreamReader(spedcontribuicao, Encoding.Default))
                    {
                        StreamWriter streamW_log = new StreamWriter(local + @"\Importacao_planilhaGeral_em_" + DateTime.Now.ToString(Acesso_dados.YYYYMMDDHHMMSS) + Acesso_dados.TXT, true, Encoding.Default);
                        try
                        {
                            string extensao = Path.GetExtension(planilhabritera).ToLower();
                            if (extensao == Acesso_dados.XLS || extensao == Acesso_dados.XLSX)
                            {
                                using (OfficeOpenXml.ExcelPackage CaminhoPlanilha = new OfficeOpenXml.ExcelPackage(new FileInfo(planilhabritera)))
                                {
                                    var wPlanilha = CaminhoPlanilha.Workbook.Worksheets[1];
                                    if (wPlanilha == null)
                                    {
                                        MessageBox.Show("Formato inválido, necessário o arquivo em .XLS ou .xlsx " + Environment.NewLine + " dã orientação");
                                        return;
                                    }
                                    int linhaMaxima = wPlanilha.Dimension.End.Row;

                                    for (int planilha_itens = 2; planilha_itens <= linhaMaxima; planilha_itens++)
                                    {
                                        string dataString = wPlanilha.Cells[planilha_itens, 2].Text.Trim();
                                        string codigo_string = wPlanilha.Cells[planilha_itens, 16].Text.Trim();
                                        string valor_st_unitaria_string = wPlanilha.Cells[planilha_itens, 18].Text.Trim();
                                    }
                                }


                            }




                            streamW_log.Close();
                        }
                        finally
                        {
                            // The finally also runs on the early return inside the try, so the log
                            // writer is released on that path. Disposing after Close has no
                            // further effect.
                            if (streamW_log != null)
                                ((IDisposable)streamW_log).Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Ocorreu um erro: " + ex.Message + "\r\n\r\nObjeto de erro:" + ex.StackTrace;
                    MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (Exception ex)
            {
                string msg = "Ocorreu um erro: " + ex.Message + "\r\n\r\nObjeto de erro:" + ex.StackTrace;
                MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same parsing as the SPED import, but it keeps emitter and recipient documents, NCM and
        /// CFOP. Items are kept by the IdDest value rather than by CFOP or code list.
        /// </summary>
        public void LerArquivosXml_atualizarNCM(string caminho)
        {
            DirectoryInfo diretorio = new DirectoryInfo(caminho);
            FileInfo[] arquivos = diretorio.GetFiles("*.xml", SearchOption.AllDirectories);
            ConcurrentBag<Acesso_dados.Movimento_XML> lista_Movimento_XML = new ConcurrentBag<Acesso_dados.Movimento_XML>();

            Regex chaveRegex = new Regex(@"<IdDest>(\d+)</IdDest>|<mod>(\d+)</mod>|<cNF>(\d+)</cNF>|<dh?Emi>([^<]+)</dh?Emi>|<chNFe>(.*)</chNFe>", RegexOptions.Compiled);
            Regex Det_Regex = new Regex(@"<det nItem=""(.*?)</det>", RegexOptions.Singleline | RegexOptions.Compiled);
            Parallel.ForEach(arquivos, arquivo =>
            {
                try
                {

                    using (StreamReader sr = new StreamReader(arquivo.FullName, Encoding.UTF8))
                    {
                        string content = sr.ReadToEnd();
                        string chaveAcesso = "";
                        string tipoOperacao = "";
                        string emissaoAcesso = "";

                        foreach (Match chave in chaveRegex.Matches(content))
                        {
                            if (chave.Groups[5].Success) chaveAcesso = chave.Groups[5].Value;
                            if (chave.Groups[1].Success) tipoOperacao = chave.Groups[1].Value;
                            if (chave.Groups[4].Success) emissaoAcesso = chave.Groups[4].Value;
                        }


                        MatchCollection mc_itens = Det_Regex.Matches(content);

                        foreach (Match det_item in mc_itens)
                        {
                            Acesso_dados.Movimento_XML Movimento_XML = new Acesso_dados.Movimento_XML();

                            string detalhes_item = det_item.Groups[0].Value;
                            Regex nItemRegex = new Regex(@"<det nItem=""(.*?)""", RegexOptions.IgnoreCase);
                            Match nItemMatch = nItemRegex.Match(detalhes_item);
                            if (nItemMatch.Success)
                            {
                                Movimento_XML.nItem = nItemMatch.Groups[1].Value;
                            }
                            // The emit and dest sections are searched in the whole file, so every
                            // item of a file gets the same documents. The CNPJ is tried first,
                            // then the CPF. If neither is present, Groups[1].Value is an empty
                            // string.
                            Match chaveMatch = Regex.Match(content, "<emit>(.*?)</emit>", RegexOptions.Singleline);
                            if (chaveMatch.Success)
                            {
                                string SecaoEmit = chaveMatch.Groups[1].Value;
                                Movimento_XML.CNPJ_emitente = Regex.Match(SecaoEmit, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (Movimento_XML.CNPJ_emitente == "")
                                {
                                    Movimento_XML.CNPJ_emitente = Regex.Match(SecaoEmit, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }
                            }

                            Match chaveMatch2 = Regex.Match(content, @"<dest>(.*?)</dest>", RegexOptions.Singleline);
                            if (chaveMatch2.Success)
                            {
                                string SecaoEmit = chaveMatch2.Groups[1].Value;
                                Movimento_XML.CNPJ_destinatario = Regex.Match(SecaoEmit, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                if (Movimento_XML.CNPJ_destinatario == "")
                                {
                                    Movimento_XML.CNPJ_destinatario = Regex.Match(SecaoEmit, @"<CPF>(.*?)</CPF>").Groups[1].Value;
                                }
                            }





                            int startIndex = detalhes_item.IndexOf("<cEAN>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<cEAN>".Length;
                                int endIndex = detalhes_item.IndexOf("</cEAN>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.cEAN = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }
                            startIndex = detalhes_item.IndexOf("<cProd>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<cProd>".Length;
                                int endIndex = detalhes_item.IndexOf("</cProd>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.cProd = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<xProd>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<xProd>".Length;
                                int endIndex = detalhes_item.IndexOf("</xProd>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.xProd = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }
                            startIndex = detalhes_item.IndexOf("<NCM>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<NCM>".Length;
                                int endIndex = detalhes_item.IndexOf("</NCM>", startIndex);

                                if (endIndex > startIndex)

                                    Movimento_XML.NCM = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<CFOP>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<CFOP>".Length;
                                int endIndex = detalhes_item.IndexOf("</CFOP>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.CFOP = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }

                            startIndex = detalhes_item.IndexOf("<cEANTrib>");
                            if (startIndex >= 0)
                            {
                                startIndex += "<cEANTrib>".Length;
                                int endIndex = detalhes_item.IndexOf("</cEANTrib>", startIndex);
                                if (endIndex > startIndex)
                                    Movimento_XML.cEANTrib = detalhes_item.Substring(startIndex, endIndex - startIndex);
                            }


                            // Header values are set only on kept items. A conversion failure ends
                            // the file, and the catch below shows the error.
                            if (tipoOperacao == Acesso_dados.eh)
                            {
                                Movimento_XML.chave = chaveAcesso;
                                Movimento_XML.modelo = Convert.ToInt32(tipoOperacao);
                                Movimento_XML.EMISSAO = Convert.ToDateTime(emissaoAcesso);

                                lista_Movimento_XML.Add(Movimento_XML);
                            }


                        }



                    }
                }
                catch (Exception ex)
                {
                    string msg = "Ocorreu um erro: " + ex.Message + "\r\n\r\nObjeto de erro:" + ex.StackTrace;
                    MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            // Cleared before adding, so only this run's items reach the NCM rows.
            provider.lista_Movimento_XML.Clear();
            provider.lista_Movimento_XML.AddRange(lista_Movimento_XML);
            provider.lista_produtos_xml_ncm.Clear();

            Acesso_dados.produtos_xml_ncm produtos_Xml_Gerar_Sped = new Acesso_dados.produtos_xml_ncm();


            foreach (Acesso_dados.Movimento_XML Movimento_XML in provider.lista_Movimento_XML)
            {

                produtos_Xml_Gerar_Sped = new Acesso_dados.produtos_xml_ncm();
                produtos_Xml_Gerar_Sped.cnpj_emitente = Movimento_XML.CNPJ_emitente;
                produtos_Xml_Gerar_Sped.cnpj_destinatario = Movimento_XML.CNPJ_destinatario;
                produtos_Xml_Gerar_Sped.nItem = Movimento_XML.nItem;
                produtos_Xml_Gerar_Sped.cEAN = Movimento_XML.cEAN;
                produtos_Xml_Gerar_Sped.cProd = Movimento_XML.cProd;
                produtos_Xml_Gerar_Sped.cEANTrib = Movimento_XML.cEANTrib;
                produtos_Xml_Gerar_Sped.xProd = Movimento_XML.xProd;
                produtos_Xml_Gerar_Sped.NCM = Movimento_XML.NCM;
                produtos_Xml_Gerar_Sped.CFOP = Movimento_XML.CFOP;
                // The date is stored as text in the Acesso_dados.YYYYMMDD format, not with the
                // culture default used in the SPED rows.
                produtos_Xml_Gerar_Sped.dataEmissao = Movimento_XML.EMISSAO.ToString(Acesso_dados.YYYYMMDD);
                produtos_Xml_Gerar_Sped.chave = Movimento_XML.chave;

                provider.lista_produtos_xml_ncm.Add(produtos_Xml_Gerar_Sped);
            }
            provider.Inserir_Produtos_xml_ncm_Banco(provider.lista_produtos_xml_ncm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGerar_SPED_a_partir_do_XML));
            this.txtRazaoSocial = new TextBox();
            this.lblCodigo = new Label();
            this.txt_cod_cliente = new TextBox();
            this.lblCaminho = new Label();
            this.txtCaminho = new TextBox();
            this.toolStripCaminho = new ToolStrip();
            this.btnSelecionarCaminho = new ToolStripButton();
            this.openFileDialog = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.folderBrowserDialog2 = new FolderBrowserDialog();
            this.folderBrowserDialog3 = new FolderBrowserDialog();
            this.folderBrowserDialog4 = new FolderBrowserDialog();
            this.folderBrowserDialog5 = new FolderBrowserDialog();
            this.btnGerar = new Button();
            this.toolStripCaminho.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new Point(114, 25);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new Size(418, 20);
            this.txtRazaoSocial.TabIndex = 200;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new Point(8, 25);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(43, 13);
            this.lblCodigo.TabIndex = 199;
            this.lblCodigo.Text = "Código:";
            // 
            // txt_cod_cliente
            // 
            this.txt_cod_cliente.Location = new Point(57, 25);
            this.txt_cod_cliente.Name = "txt_cod_cliente";
            this.txt_cod_cliente.Size = new Size(49, 20);
            this.txt_cod_cliente.TabIndex = 198;
            this.txt_cod_cliente.TextChanged += new EventHandler(this.txt_cod_cliente_TextChanged);
            // 
            // lblCaminho
            // 
            this.lblCaminho.AutoSize = true;
            this.lblCaminho.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaminho.Location = new Point(22, 67);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Size = new Size(84, 15);
            this.lblCaminho.TabIndex = 201;
            this.lblCaminho.Text = "Pasta dos XML";
            // 
            // txtCaminho
            // 
            this.txtCaminho.Location = new Point(114, 66);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.Size = new Size(418, 20);
            this.txtCaminho.TabIndex = 202;
            // 
            // toolStripCaminho
            // 
            this.toolStripCaminho.Dock = DockStyle.None;
            this.toolStripCaminho.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripCaminho.Items.AddRange(new ToolStripItem[] {
            this.btnSelecionarCaminho});
            this.toolStripCaminho.Location = new Point(535, 67);
            this.toolStripCaminho.Name = "toolStripCaminho";
            this.toolStripCaminho.Size = new Size(26, 25);
            this.toolStripCaminho.TabIndex = 204;
            this.toolStripCaminho.Text = "toolStripCaminho";
            // 
            // btnSelecionarCaminho
            // 
            this.btnSelecionarCaminho.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSelecionarCaminho.Image = ((Image)(resources.GetObject("btnSelecionarCaminho.Image")));
            this.btnSelecionarCaminho.ImageTransparentColor = Color.Magenta;
            this.btnSelecionarCaminho.Name = "btnSelecionarCaminho";
            this.btnSelecionarCaminho.Size = new Size(23, 22);
            this.btnSelecionarCaminho.Click += new EventHandler(this.btnSelecionarCaminho_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // btnGerar
            // 
            this.btnGerar.Enabled = false;
            this.btnGerar.Location = new Point(263, 113);
            this.btnGerar.Margin = new Padding(4);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new Size(84, 28);
            this.btnGerar.TabIndex = 205;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new EventHandler(this.btnGerar_Click);
            // 
            // FrmGerar_SPED_a_partir_do_XML
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(618, 158);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.toolStripCaminho);
            this.Controls.Add(this.lblCaminho);
            this.Controls.Add(this.txtCaminho);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txt_cod_cliente);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGerar_SPED_a_partir_do_XML";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gerar SPED a partir do XML";
            this.Load += new EventHandler(this.FrmGerar_SPED_a_partir_do_XML_Load);
            this.toolStripCaminho.ResumeLayout(false);
            this.toolStripCaminho.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
