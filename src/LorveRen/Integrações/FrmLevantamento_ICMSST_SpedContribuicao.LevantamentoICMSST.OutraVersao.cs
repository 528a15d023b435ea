/*
 * Builds a survey of the audited company's NF-e items from two sources: a pipe-delimited ST report
 * text file and the XML files under the configured XML folder. The click handler first picks the
 * newest matching report and parses its CFOP 6403 and 6404 lines in parallel into RelatorioST
 * records, grouped by product code. It then parses every XML file in parallel into one
 * Movimento_XML per det item, filling vPIS_sem_st and vCOFINS_sem_st for items issued by the
 * audited company. For CFOP 6910 items, those two values are recomputed at 1.65% and 7.60% of the
 * item value minus a credit taken from the grouped records. The collected items, the audit CNPJ,
 * the name and the selected period are then passed to FrmLevantamento_ST, while a small loading
 * window shows progress.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorveRen.W_classes.Acesso_dados;
using LorveRen.W_classes.extensao_;
using LorveRen.W_classes.Processo;
using FuzzySharp;
using MySqlConnector;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        /// <summary>
        /// The whole run happens on the UI thread, and both parallel loops block this handler until
        /// they finish. Three nested try blocks report failures at different stages: each XML file
        /// on its own, the import as a whole, and the setup before the import.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog offers only an OK button, and the check below lets the run continue
                // only when the result is OK.
                DialogResult opcao = MessageBox.Show("Somente CFOP de Venda Normal D10, Lucro Presumido/Real, Levantamento ICMSST", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (opcao != DialogResult.OK)
                {
                    return;
                }

                // Makes sure the error-log folder exists under the current working directory,
                // which is not necessarily the executable's folder.
                string pasta = Directory.GetCurrentDirectory() + "\\Log_erro_nota";
                if (!Directory.Exists(pasta))
                {
                    Directory.CreateDirectory(pasta);
                }
                string caminhoCompleto = Path.Combine(pasta, "arquivos_erros_importacao_xml.txt");
                // An absent log file is created empty and its stream is closed at once, so no
                // handle stays open on it while the rest of the method runs.
                if (!File.Exists(caminhoCompleto))
                {
                    FileStream f = File.Create(caminhoCompleto);
                    f.Close();
                }
                // Progress window owned by this form. With ControlBox off, the user cannot close
                // it from its title bar, so the code closes it explicitly on every path after it
                // is shown.
                Form FrmLoad = new Form()
                {
                    Size = new System.Drawing.Size(320, 180),
                    Text = $@"Importando Xml's do(a) {Cnpj_auditoria} - {Razao_auditoria}",
                    Icon = Properties.Resources.xml,
                    StartPosition = FormStartPosition.CenterScreen,
                    MaximizeBox = false,
                    MinimizeBox = false,
                    Owner = this,
                    ControlBox = false,
                };
                Label lblEspera = new Label()
                {
                    AutoSize = true,
                    Font = new Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0),
                    ForeColor = System.Drawing.Color.Yellow,
                    Location = new System.Drawing.Point(9, 51),
                    Name = "lblEspera",
                    Text = "Processando dados, por favor aguarde...",
                };
                Label lblInfo = new Label()
                {
                    AutoSize = true,
                    Font = new Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0),
                    ForeColor = System.Drawing.Color.Red,
                    Location = new System.Drawing.Point(11, 93),
                    Name = "lblInfo",
                    Text = "",
                };

                // lblInfo is added second, so it is Controls[1]. The status updates below address
                // it by that index, so the order of these two Add calls must not change.
                FrmLoad.Controls.Add(lblEspera);
                FrmLoad.Controls.Add(lblInfo);
                ToolTip TTExceptionCallback = new ToolTip()
                {
                    AutomaticDelay = 100,
                    AutoPopDelay = 2000,
                    ToolTipIcon = ToolTipIcon.Info,
                    ToolTipTitle = "Arquivo Rejeitado na Tentativa de Importação: ",
                };

                // Lookaheads from each infNFe opening tag capture group 1 mod, group 2 serie,
                // group 3 nNF, group 4 dhEmi, and group 5 the digits after Id="NFe". Each
                // lookahead is optional and stops at any nfeProc tag, so a missing element leaves
                // its group unsuccessful rather than failing the whole match. Singleline lets '.'
                // cross line breaks.
                Regex TagInfNFeRegex = new Regex(@"xmlns=""http://www.portalfiscal.inf.br/nfe""><infNFe(?=(?:(?:(?!</?nfeProc).)*?<mod>(\d*)</mod>)?)(?=(?:(?:(?!</?nfeProc).)*?<serie>(\d*)</serie>)?)(?=(?:(?:(?!</?nfeProc).)*?<nNF>(\d*)</nNF>)?)(?=(?:(?:(?!</?nfeProc).)*?<dhEmi>([^<]*)</dhEmi>)?)(?=(?:[^>]*Id=""NFe(\d*)"")?)(?:(?!</?nfeProc).)*", RegexOptions.Singleline);
                Regex TagIdRegex = new Regex(@"<ide><cUF>(?:(?!</?mod>).)*<mod>(\d*)</mod>|<procEventoNFe versao(?:(?!<tpEvento|/descEvento).)*<tpEvento>(\d*)</tpEvento>(?:(?!.?/descEvento).)*<instit_financ_cred>(?:(?!.?/chNFe>).)*<chNFe>(\d*)</chNFe>|<procEventoNFe versao(?:(?!<tpEvento|/descEvento).)*<tpEvento>(\d*)</tpEvento>(?:(?!.?/descEvento).)*<CNPJ>(?:(?!.?/chNFe>).)*<chNFe>(\d*)</chNFe>|<mod>(\d*)</mod>|<mod>(\d*)</mod>|<chCTe>(\d*)</chCTe>(?:(?!.?/toma>).)*<mod>(\d*)</mod>(?:(?!.?/serie).)*<serie>(\d*)</serie>(?:(?!.?/nCT).)*<nCT>(\d*)</nCT>(?:(?!.?/cMunEnv).)*<cMunEnv>(\d*)</cMunEnv>(?:(?!.?/xMunEnv).)*<xMunEnv>(?:(?!.?/UFEnv).)*<UFEnv>(\w*)</UFEnv>(?:(?!.?/refCTe).)*<refCTe>(\d*)</refCTe>(?:(?!.?/tomaTomador).)*<tomaTomador>(\d*).{6}(\d*).{14}(\w*)</tomaTomador>(?:(?!.?/vReceb).)*<vReceb>([\d.]*).{10}(\d*).{6}(\d*)(?:(?!.?/cUF).)*<cUF>(\d*)(?:(?!.?/mod).)*<mod>(\d*)</mod>(?:(?!.?/serie).)*<serie>(\d*)</serie>(?:(?!.?/nNF).)*<nNF>(\d*)(?:(?!.?/hSaiEnt).)*<hSaiEnt><dhEmi>(\|d\d*|\|.{10})");
                Regex TagEmitenteRegex = new Regex(@"<emit><CNPJ>(\d*)</CNPJ>.*?<CPF>(\d*)</CPF>|</cobr><pag><det|</retirada><entrega>.{30}(\d*).{26}(\w*)</entrega></infCte>|</retirada><entrega>.{30}(\d*).{26}(\w*)</entrega></infCte>|</retirada><entrega>.{54}(\w*)</entrega></infCte>");
                Regex TagDestinatarioRegex = new Regex(@"</refNFe></infNFeRef>.{21}(\d*).{6}(\d*).{3}?<cMu.{1}.{3}(\d*?).*?<UF>(\w*?)</UF>|</total.{1}</cobr.{1}<pag.{1}<detPag.{1}<tPag>(.{2})</tPag><vPag>(\d*.\d*)</vPag></detPag.{1}</pag.{1}</NFe>|</refNFe></infNFeRef></infNF.{1}<emit.{2}(\d*).{6}(\d*).{1}<cMun>(\d*)</cMun>.{1}<UF>(\w*)</UF>|</total.{1}</cobr.{1}<pag.{6}(\w*)</tPag><vPag>(\d*.\d*)</vPag>|</vdif.{2}</veicTransp.{1}<cobr.{1}<pag.{6}(\w*)</tPag><vPag>(\d*.\d*)</vPag>|</infRespTec.{4}(\d*).{1}(\d*).{3}(\d*).{2}(\w*)</infNFe>");
                // A regex para segmentar cada bloco <det>...</det> no conteúdo
                Regex TagDetRegex = new Regex(@"<det nItem=(.*?)\n*(.*?)\d*(.*?)\n*(.*?)\n*(.*?)xProd(.*?)</det>");

                // Covers the whole import. An exception from the text-report parsing, including
                // the AggregateException that Parallel.For raises, ends in the catch that closes
                // the loader and enables this form again.
                try
                {
                    TTExceptionCallback.RemoveAll();
                    // Blocks input to this form while the work runs. The form is enabled again
                    // only on the early-exit and failure paths.
                    this.Enabled = false;
                    FrmLoad.Show();
                    List<FileInfo> arquivos_Texto = new List<FileInfo>();
                    // Chooses a single ST report: among .txt files in the XML folder and all its
                    // subfolders whose name contains either marker text, it keeps the one with the
                    // latest creation time, or null when there is none.
                    FileInfo ListaArquivos = new DirectoryInfo($@"{Caminho_xml}").GetFiles("*.*", SearchOption.AllDirectories)
                                     .Where(file => file.Extension.ToLower() == ".txt" && (file.Name.Contains("ICMSST_") || file.Name.Contains("ICMS ST 20")))
                                     .OrderByDescending(file => file.CreationTime)
                                     .FirstOrDefault();
                    // With no report, the method warns the user, closes the loader, enables the
                    // form again and sets an OK dialog result, without touching any XML.
                    if (ListaArquivos == null)
                    {
                        MessageBox.Show("Arquivos de ICMS ST / ICMSST_STDesk, não foi locazidado na pasta xml ou XmlRecebidoPelaSefaz", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                        FrmLoad.Close();
                        this.Enabled = true;
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    // The full path is resolved by listing only the top level of the report's own
                    // folder and taking the first .txt whose name contains the chosen file's name.
                    string caminho = ListaArquivos.DirectoryName;
                    List<FileInfo> arquivos_txt = new DirectoryInfo(caminho).GetFiles("*.txt", SearchOption.TopDirectoryOnly)
                                     .ToList();
                    string arquivo = arquivos_txt.Find(x => x.Name.Contains(ListaArquivos.Name)).FullName;
                    List<RelatorioST> ListaBaseST = new List<RelatorioST>();
                    FrmLoad.Controls[1].Text = "Gerando base...";
                    // Encoding.Default makes the code page depend on the runtime and the system,
                    // so accented text in the report is decoded accordingly.
                    using (StreamReader STR_ST = new StreamReader(arquivo, Encoding.Default))
                    {
                        // The file is split on '\n' only, so in a file with CRLF line endings each
                        // line keeps a trailing '\r' attached to its last field.
                        string[] arrayStr = STR_ST.ReadToEnd().Split('\n');
                        // Lines are parsed on up to 15 threads. The only shared state is
                        // ListaBaseST, which the lock below guards. Records are appended as
                        // iterations finish, so the list order is not the file order.
                        ParallelLoopResult parallelLoopResult = Parallel.For(0, arrayStr.Count(), new ParallelOptions { MaxDegreeOfParallelism = 15 }, i =>
                        {
                            var linha = arrayStr[i];
                            if (!string.IsNullOrEmpty(linha))
                            {

                                var colunas = linha.Split('|');
                                // Only lines with more than 45 pipe-separated fields are
                                // considered. Shorter lines are skipped without any message.
                                if (colunas.Length > 45)
                                {
                                    // Keeps only lines whose field 2 parses as 6403 or 6404. A
                                    // non-numeric value or any other CFOP ends just this iteration
                                    // through return.
                                    if (!int.TryParse(colunas[2], out int cfop)) return;
                                    if (cfop != 6403 && cfop != 6404) return;

                                    // Field 32 must parse as a non-zero number or the line is
                                    // dropped; the same field is also stored as text at
                                    // aliq_cofins_item_snc. The dot-to-comma swap assumes a
                                    // current culture with a comma decimal separator: there,
                                    // "3.65" becomes "3,65" and parses as 3.65.
                                    if (!double.TryParse(colunas[32].Replace(".", ","), out double icms_cobrar_item)) return;

                                    if (icms_cobrar_item == 0) return;

                                    string data = colunas[0]; string ChaveNFe = colunas[1]; string cProd = colunas[6];
                                    string xProd = colunas[7]; double aliqST = System.Convert.ToDouble(colunas[45].Replace(".", ","));
                                    RelatorioST rel = new RelatorioST();
                                    {
                                        rel.ChaveNFe = colunas[1];
                                        rel.cod_prod = cProd;
                                        // Field 0 is parsed with the current culture's date rules.
                                        // An unparseable date throws, which stops the parallel
                                        // loop and lands in the import-level catch.
                                        rel.data_entrada = Convert.ToDateTime(data);
                                        rel.x_nome_emitente = colunas[4];
                                        rel.CNPJ_emitente = colunas[3];
                                        rel.cUF = colunas[5];
                                        rel.num_item = colunas[8];
                                        rel.q_item = colunas[9].Replace(".", ",");
                                        rel.v_item = colunas[10].Replace(".", ",");
                                        rel.v_mva = colunas[11].Replace(".", ",");
                                        rel.v_base_calculo_item = colunas[12].Replace(".", ",");
                                        rel.p_icms_item = colunas[13].Replace(".", ",");
                                        rel.vIpi = colunas[14].Replace(".", ",");
                                        rel.uCom = colunas[19];
                                        rel.ean = colunas[20];
                                        rel.ncm = colunas[21];
                                        rel.cest = colunas[22];
                                        rel.orig_item_icms = colunas[23];
                                        rel.cst_item_icms = colunas[24];
                                        rel.cst_icms_item_aux = colunas[25];
                                        rel.cst_destaque_pis_item_snc = colunas[26];
                                        rel.base_pis_item_snc = colunas[27].Replace(".", ",");
                                        rel.aliq_pis_item_snc = colunas[28].Replace(".", ",");
                                        rel.val_pis_item_snc = colunas[29].Replace(".", ",");
                                        rel.cst_destaque_cofins_item_snc = colunas[30];
                                        rel.base_cofins_item_snc = colunas[31].Replace(".", ",");
                                        rel.aliq_cofins_item_snc = colunas[32].Replace(".", ",");
                                        rel.val_cofins_item_snc = colunas[33].Replace(".", ",");
                                        rel.v_icms_op_item = colunas[34].Replace(".", ",");
                                        rel.p_icms_credito_sn = colunas[35].Replace(".", ",");
                                        rel.v_icms_credito_sn_item = colunas[36].Replace(".", ",");
                                        rel.v_icms_credito_sn_item_proporcional = colunas[37].Replace(".", ",");
                                        rel.v_total_credito_icms_sn_utilizar = colunas[38].Replace(".", ",");
                                        rel.v_icms_proprio_retido_item = colunas[39].Replace(".", ",");
                                        rel.v_fcp_st_a_recup_item = colunas[40].Replace(".", ",");
                                        rel.p_credito_presumido_item_substituto = colunas[41].Replace(".", ",");
                                        rel.v_base_presumida_item_substituto = colunas[42].Replace(".", ",");
                                        rel.v_credito_presumido_item_substituto = colunas[43].Replace(".", ",");
                                        rel.p_credito_outorgado_item_substituto = colunas[44].Replace(".", ",");
                                        rel.v_credito_presumido_item_substituto_recolher = colunas[45].Replace(".", ",");
                                        rel.aliq_st_item_cmed = colunas[46].Replace(".", ",");
                                        // Field 47 is the only value stored as a number. It is
                                        // later multiplied by the sold quantity, so it works as a
                                        // per-unit amount, and it must convert or the whole loop
                                        // fails.
                                        rel.v_icms_st_a_recup_item = Convert.ToDouble(colunas[47].Replace(".", ","));
                                        rel.aliq_st_item_substituto = colunas[48].Replace(".", ",");
                                        rel.aliq_st_fecp_item_substituto = colunas[49].Replace(".", ",");
                                        rel.base_icms_st_item_substituto = colunas[50].Replace(".", ",");
                                        rel.v_icms_st_item_substituto = colunas[51].Replace(".", ",");
                                        rel.v_fcp_st_item_substituto = colunas[52].Replace(".", ",");
                                    };
                                    // List<T> is not thread-safe, so each Add is serialized on the
                                    // list itself.
                                    lock (ListaBaseST)
                                    {
                                        ListaBaseST.Add(rel);
                                    }
                                }

                            }
                        });
                    }

                    var conexao = Conexao_bancoFirebird.Caminho_Cliente(Caminho_Base).StringConexao;
                    // Groups the records by product code (field 6), so each XML item can find its
                    // candidates with one dictionary lookup at the CFOP 6910 step. Inside each
                    // group, records keep their order from the list.
                    Dictionary<string, List<RelatorioST>> Lista_por_produto = ListaBaseST.GroupBy(x => x.cod_prod)
                                            .ToDictionary(group => group.Key, group => group.ToList());

                    FrmLoad.Controls[1].Text = $@"Gerando resumo com base nos XML's dos meses de {Data_Inicial_selecao.ToString("dd/MM/yyyy")} até {Data_Final_selecao.ToString("dd/MM/yyyy")}";
                    // ConcurrentBag takes Adds from the parallel file loop without explicit
                    // locking. It has no defined order, so items reach FrmLevantamento_ST in
                    // arbitrary order.
                    System.Collections.Concurrent.ConcurrentBag<Movimento_XML> lista_geral = new System.Collections.Concurrent.ConcurrentBag<Movimento_XML>();
                    // Every .xml file under the XML folder and its subfolders is read, whatever
                    // its date. The only date filter applied below is the one-day check for model
                    // 65.
                    List<FileInfo> ListaArquivosRecebidos = new DirectoryInfo(Caminho_xml).GetFiles("*.*", SearchOption.AllDirectories)
                                              .Where(file => (file.Extension.ToLower() == ".xml"))
                                              .ToList();
                    // Files are processed on up to 15 threads. Each iteration's own try/catch
                    // keeps one bad file from stopping the others. Parallel.ForEach returns only
                    // after all files are done.
                    ParallelLoopResult parallelLoopResult2 = Parallel.ForEach(ListaArquivosRecebidos, new ParallelOptions { MaxDegreeOfParallelism = 15 }, (d) =>
                    {
                        try
                        {
                            using (StreamReader f = new StreamReader(d.FullName, Encoding.UTF8))
                            {
                                // The file is held as one string and searched with regular
                                // expressions and IndexOf, so every tag must appear exactly as the
                                // searched text, with no namespace prefix or attributes on the
                                // plain tags.
                                var x = f.ReadToEnd();

                                // These header values start empty, are filled from the infNFe
                                // matches and are shared by every item of the file.
                                string chave_acesso = string.Empty;
                                string xNome = string.Empty;
                                string codigo_mun = String.Empty;
                                string UF = string.Empty;
                                string CNPJ = string.Empty;
                                string CNPJ_destinatario = string.Empty;
                                string nNF = string.Empty;
                                string serie = string.Empty;
                                string EMISSAO = string.Empty;
                                string modelo = string.Empty;
                                // When there are several infNFe matches, each successful group
                                // overwrites its variable, so the last match wins. The emitter and
                                // recipient blocks are read again from the whole file on every
                                // pass.
                                foreach (Match key in TagInfNFeRegex.Matches(x))
                                {

                                    // Convert.ToString on a group value simply returns the
                                    // captured text. Groups that did not take part leave the
                                    // earlier value in place.
                                    if (key.Groups[1].Success)
                                        modelo = Convert.ToString(key.Groups[1].Value);

                                    if (key.Groups[2].Success)
                                        serie = Convert.ToString(key.Groups[2].Value);

                                    if (key.Groups[3].Success)
                                        nNF = Convert.ToString(key.Groups[3].Value);

                                    if (key.Groups[4].Success)
                                        EMISSAO = Convert.ToString(key.Groups[4].Value);

                                    // Group 5 holds only the digits after the "NFe" prefix of the
                                    // Id attribute, and these become the stored access key.
                                    if (key.Groups[5].Success)
                                        chave_acesso = Convert.ToString(key.Groups[5].Value);

                                    // For model 65 only, a file whose emission day differs from
                                    // the day of Data_Inicial_selecao is skipped entirely, because
                                    // return leaves this file's lambda before any item is read.
                                    // For example, a model 65 note emitted on the 2nd with a start
                                    // date on the 1st contributes nothing, while model 55 notes
                                    // pass whatever their date.
                                    if (modelo != string.Empty && EMISSAO != string.Empty)
                                        if (Convert.ToInt32(modelo) == 65)
                                            if (Convert.ToDateTime(EMISSAO).ToString("dd/MM/yyyy") != Data_Inicial_selecao.ToString("dd/MM/yyyy"))
                                                return;

                                    // Takes the emitter block from "<emit" up to "</emit>",
                                    // followed by at most one character and "<dest>". When that
                                    // pattern fails, CNPJ, name, municipality and UF stay empty.
                                    Match emitenteMatch = Regex.Match(x, @"<emit(.*?)</emit>.?<dest>", RegexOptions.Singleline);
                                    if (emitenteMatch.Success)
                                    {
                                        string bloco_emitente = emitenteMatch.Groups[1].Value;
                                        // A Match that fails gives an empty Groups[1].Value, so an
                                        // emitter identified by CPF leaves CNPJ empty rather than
                                        // throwing.
                                        CNPJ = Regex.Match(bloco_emitente, @"<CNPJ>(\d*?)</CNPJ>").Groups[1].Value;
                                        xNome = Regex.Match(bloco_emitente, @"<xNome>(.*?)</xNome>").Groups[1].Value;
                                        codigo_mun = Regex.Match(bloco_emitente, @"<cMun>(\d*?)</cMun>").Groups[1].Value;
                                        UF = Regex.Match(bloco_emitente, @"<UF>(.*?)</UF>").Groups[1].Value;
                                    }

                                    // Only the first dest block is used, and only its CNPJ is
                                    // read, so a recipient with a CPF leaves CNPJ_destinatario
                                    // empty.
                                    Match destinatarioMatch = Regex.Match(x, @"<dest(.*?)</dest>", RegexOptions.Singleline);
                                    if (destinatarioMatch.Success)
                                    {
                                        string bloco_destinatario = destinatarioMatch.Groups[1].Value;
                                        CNPJ_destinatario = Regex.Match(bloco_destinatario, @"<CNPJ>(\d*?)</CNPJ>").Groups[1].Value;
                                    }
                                }

                                // TagDetRegex is not Singleline, so '.' does not cross line breaks
                                // apart from the places where the pattern allows \n*. Each match
                                // is one "<det nItem=...>...</det>" block containing xProd, and
                                // each becomes one Movimento_XML that carries the header values
                                // read above.
                                MatchCollection blocos = TagDetRegex.Matches(x);
                                foreach (Match bloco in blocos)
                                {
                                    Movimento_XML movimento = new Movimento_XML();
                                    {
                                        // Model, emission date, number and series are converted
                                        // again for each item. If the file had no infNFe match
                                        // these values are empty, Convert throws FormatException,
                                        // and the per-file catch reports it.
                                        movimento.modelo = Convert.ToInt32(modelo);
                                        movimento.chave = chave_acesso;
                                        movimento.EMISSAO = Convert.ToDateTime(EMISSAO);
                                        movimento.cnpj_referencia = Cnpj_auditoria;
                                        movimento.CNPJ_emitente = CNPJ;
                                        movimento.CNPJ_destinatario = CNPJ_destinatario;
                                        movimento.xNome = xNome;
                                        movimento.cMun = codigo_mun;
                                        movimento.UF = UF;
                                        movimento.NUMERO_NF = Convert.ToInt32(nNF);
                                        movimento.SERIE = Convert.ToInt32(serie);
                                    }

                                    string conteudoBloco = bloco.Groups[0].Value;

                                    //Numero do item no XML:
                                    Regex nItemRegex = new Regex(@"nItem=""(\d+)""", RegexOptions.IgnoreCase);
                                    // Reads the item number from the block's nItem attribute,
                                    // ignoring case. If the attribute is absent, nItem keeps its
                                    // default.
                                    Match match_itens = nItemRegex.Match(conteudoBloco);
                                    if (match_itens.Success)
                                    {
                                        movimento.nItem = match_itens.Groups[1].Value;
                                    }


                                    // Each field below follows the same steps: find the first
                                    // opening tag in the block, move past it, find the closing tag
                                    // after that point, and take the text between them. For
                                    // example, "<cEAN>" at index 40 moves the start to 46, and a
                                    // closing tag at 59 gives Substring(46, 13). An empty element
                                    // makes end equal start, so the field keeps its default.
                                    int Start_cEAN = conteudoBloco.IndexOf("<cEAN>");
                                    if (Start_cEAN >= 0)
                                    {
                                        Start_cEAN += "<cEAN>".Length;
                                        int End_cEAN = conteudoBloco.IndexOf("</cEAN>", Start_cEAN);
                                        if (End_cEAN > Start_cEAN)
                                            movimento.cEAN = conteudoBloco.Substring(Start_cEAN, End_cEAN - Start_cEAN);
                                    }

                                    int Start_Cod_porduto = conteudoBloco.IndexOf("<cProd>");
                                    if (Start_Cod_porduto >= 0)
                                    {
                                        Start_Cod_porduto += "<cProd>".Length;
                                        int End_Cod_porduto = conteudoBloco.IndexOf("</cProd>", Start_Cod_porduto);
                                        if (End_Cod_porduto > Start_Cod_porduto)
                                            movimento.cProd = conteudoBloco.Substring(Start_Cod_porduto, End_Cod_porduto - Start_Cod_porduto);
                                    }

                                    int Start_xProduto = conteudoBloco.IndexOf("<xProd>");
                                    if (Start_xProduto >= 0)
                                    {
                                        Start_xProduto += "<xProd>".Length;
                                        int End_xProduto = conteudoBloco.IndexOf("</xProd>", Start_xProduto);
                                        if (End_xProduto > Start_xProduto)
                                            movimento.xProd = conteudoBloco.Substring(Start_xProduto, End_xProduto - Start_xProduto);
                                    }

                                    int Start_Ncm = conteudoBloco.IndexOf("<NCM>");
                                    if (Start_Ncm >= 0)
                                    {
                                        Start_Ncm += "<NCM>".Length;
                                        int End_Ncm = conteudoBloco.IndexOf("</NCM>", Start_Ncm);
                                        if (End_Ncm > Start_Ncm)
                                            movimento.NCM = conteudoBloco.Substring(Start_Ncm, End_Ncm - Start_Ncm);
                                    }
                                    int Start_Cest = conteudoBloco.IndexOf("<CEST>");
                                    if (Start_Cest >= 0)
                                    {
                                        Start_Cest += "<CEST>".Length;
                                        int End_Cest = conteudoBloco.IndexOf("</CEST>", Start_Cest);
                                        if (End_Cest > Start_Cest)
                                            movimento.CEST = conteudoBloco.Substring(Start_Cest, End_Cest - Start_Cest);
                                    }

                                    int Start_CFOP = conteudoBloco.IndexOf("<CFOP>");
                                    if (Start_CFOP >= 0)
                                    {
                                        Start_CFOP += "<CFOP>".Length;
                                        int End_CFOP = conteudoBloco.IndexOf("</CFOP>", Start_CFOP);
                                        if (End_CFOP > Start_CFOP)
                                            movimento.CFOP = conteudoBloco.Substring(Start_CFOP, End_CFOP - Start_CFOP);
                                    }
                                    int Start_uCom = conteudoBloco.IndexOf("<uCom>");
                                    if (Start_uCom >= 0)
                                    {
                                        Start_uCom += "<uCom>".Length;
                                        int End_uCom = conteudoBloco.IndexOf("</uCom>", Start_uCom);
                                        if (End_uCom > Start_uCom)
                                            movimento.uCom = conteudoBloco.Substring(Start_uCom, End_uCom - Start_uCom);
                                    }

                                    // qCom stays text. Any "rastro" text inside the captured value
                                    // is removed and the dot becomes a comma, so the value can be
                                    // converted at the CFOP 6910 step.
                                    int Fstart_qCom = conteudoBloco.IndexOf("<qCom>");
                                    if (Fstart_qCom >= 0)
                                    {
                                        Fstart_qCom += "<qCom>".Length;
                                        int Fend_qCom = conteudoBloco.IndexOf("</qCom>", Fstart_qCom);
                                        if (Fend_qCom > Fstart_qCom)
                                            movimento.qCom = conteudoBloco.Substring(Fstart_qCom, Fend_qCom - Fstart_qCom);
                                        if (movimento.qCom.Contains("rastro"))
                                        {
                                            movimento.qCom = movimento.qCom.Replace("rastro", "");
                                        }
                                        movimento.qCom = movimento.qCom.Replace(".", ",");
                                    }

                                    // Numeric fields are converted at once, using the dot-to-comma
                                    // swap under the current culture. A value that fails to
                                    // convert throws and stops the rest of this file, but items
                                    // from it that were already added stay in the bag.
                                    int Start_vUnCom = conteudoBloco.IndexOf("<vUnCom>");
                                    if (Start_vUnCom >= 0)
                                    {
                                        Start_vUnCom += "<vUnCom>".Length;
                                        int End_vUnCom = conteudoBloco.IndexOf("</vUnCom>", Start_vUnCom);
                                        if (End_vUnCom > Start_vUnCom)
                                            movimento.vUnCom = Convert.ToDouble(conteudoBloco.Substring(Start_vUnCom, End_vUnCom - Start_vUnCom).Replace(".", ","));

                                    }

                                    int Start_qTrib = conteudoBloco.IndexOf("<qTrib>");
                                    if (Start_qTrib >= 0)
                                    {
                                        Start_qTrib += "<qTrib>".Length;
                                        int End_qTrib = conteudoBloco.IndexOf("</qTrib>", Start_qTrib);
                                        if (End_qTrib > Start_qTrib)
                                            movimento.qTrib = Convert.ToDouble(conteudoBloco.Substring(Start_qTrib, End_qTrib - Start_qTrib).Replace(".", ","));
                                    }
                                    int Start_uTrib = conteudoBloco.IndexOf("<uTrib>");
                                    if (Start_uTrib >= 0)
                                    {
                                        Start_uTrib += "<uTrib>".Length;
                                        int End_uTrib = conteudoBloco.IndexOf("</uTrib>", Start_uTrib);
                                        if (End_uTrib > Start_uTrib)
                                            movimento.uTrib = conteudoBloco.Substring(Start_uTrib, End_uTrib - Start_uTrib).Replace(".", ",");
                                    }
                                    int Start_vUnTrib = conteudoBloco.IndexOf("<vUnTrib>");
                                    if (Start_vUnTrib >= 0)
                                    {
                                        Start_vUnTrib += "<vUnTrib>".Length;
                                        int End_vUnTrib = conteudoBloco.IndexOf("</vUnTrib>", Start_vUnTrib);
                                        if (End_vUnTrib > Start_vUnTrib)
                                            movimento.vUnTrib = Convert.ToDouble(conteudoBloco.Substring(Start_vUnTrib, End_vUnTrib - Start_vUnTrib).Replace(".", ","));
                                    }

                                    int Start_vProduto = conteudoBloco.IndexOf("<vProd>");
                                    if (Start_vProduto >= 0)
                                    {
                                        Start_vProduto += "<vProd>".Length;
                                        int End_vProduto = conteudoBloco.IndexOf("</vProd>", Start_vProduto);
                                        if (End_vProduto > Start_vProduto)
                                            movimento.vProd = Convert.ToDouble(conteudoBloco.Substring(Start_vProduto, End_vProduto - Start_vProduto).Replace(".", ","));
                                    }
                                    int Start_vOutro = conteudoBloco.IndexOf("<vOutro>");
                                    if (Start_vOutro >= 0)
                                    {
                                        Start_vOutro += "<vOutro>".Length;
                                        int End_vOutro = conteudoBloco.IndexOf("</vOutro>", Start_vOutro);
                                        if (End_vOutro > Start_vOutro)
                                            movimento.vOutro = Convert.ToDouble(conteudoBloco.Substring(Start_vOutro, End_vOutro - Start_vOutro).Replace(".", ","));
                                    }
                                    int Start_cEANTrib = conteudoBloco.IndexOf("<cEANTrib>");
                                    if (Start_cEANTrib >= 0)
                                    {
                                        Start_cEANTrib += "<cEANTrib>".Length;
                                        int End_cEANTrib = conteudoBloco.IndexOf("</cEANTrib>", Start_cEANTrib);
                                        if (End_cEANTrib > Start_cEANTrib)
                                            movimento.cEANTrib = conteudoBloco.Substring(Start_cEANTrib, End_cEANTrib - Start_cEANTrib);
                                    }
                                    int Start_pICMS = conteudoBloco.IndexOf("<pICMS>");
                                    if (Start_pICMS >= 0)
                                    {
                                        Start_pICMS += "<pICMS>".Length;
                                        int End_pICMS = conteudoBloco.IndexOf("</pICMS>", Start_pICMS);
                                        if (End_pICMS > Start_pICMS)
                                            movimento.pICMS = Convert.ToDouble(conteudoBloco.Substring(Start_pICMS, End_pICMS - Start_pICMS).Replace(".", ","));
                                    }
                                    int Start_vICMS = conteudoBloco.IndexOf("<vICMS>");
                                    if (Start_vICMS >= 0)
                                    {
                                        Start_vICMS += "<vICMS>".Length;
                                        int End_vICMS = conteudoBloco.IndexOf("</vICMS>", Start_vICMS);
                                        if (End_vICMS > Start_vICMS)
                                            movimento.vICMS = Convert.ToDouble(conteudoBloco.Substring(Start_vICMS, End_vICMS - Start_vICMS).Replace(".", ","));
                                    }



                                    // pICMSST and vICMSST use the same first-occurrence search.
                                    // For CFOP 6910 items that get a deduction, vICMSST is
                                    // replaced later.
                                    int Start_p_icmsst = conteudoBloco.IndexOf("<pICMSST>");
                                    if (Start_p_icmsst >= 0)
                                    {
                                        Start_p_icmsst += "<pICMSST>".Length;
                                        int End_p_icmsst = conteudoBloco.IndexOf("</pICMSST>", Start_p_icmsst);
                                        if (End_p_icmsst > Start_p_icmsst)
                                            movimento.pICMSST = Convert.ToDouble(conteudoBloco.Substring(Start_p_icmsst, End_p_icmsst - Start_p_icmsst).Replace(".", ","));
                                    }
                                    int Start_vICMSST = conteudoBloco.IndexOf("<vICMSST>");
                                    if (Start_vICMSST >= 0)
                                    {
                                        Start_vICMSST += "<vICMSST>".Length;
                                        int End_vICMSST = conteudoBloco.IndexOf("</vICMSST>", Start_vICMSST);
                                        if (End_vICMSST > Start_vICMSST)
                                            movimento.vICMSST = Convert.ToDouble(conteudoBloco.Substring(Start_vICMSST, End_vICMSST - Start_vICMSST).Replace(".", ","));
                                    }
                                    // IndexOf takes the first "<CST>" anywhere in the block, which
                                    // may belong to any tax group. The ICMS section below replaces
                                    // this value when the ICMS group has its own CST.
                                    int Start_cst_icms = conteudoBloco.IndexOf("<CST>");
                                    if (Start_cst_icms >= 0)
                                    {
                                        Start_cst_icms += "<CST>".Length;
                                        int End_cst_icms = conteudoBloco.IndexOf("</CST>", Start_cst_icms);
                                        if (End_cst_icms > Start_cst_icms)
                                            movimento.CST_icms = conteudoBloco.Substring(Start_cst_icms, End_cst_icms - Start_cst_icms);
                                    }

                                    int Start_vIPI = conteudoBloco.IndexOf("<vIPI>");
                                    if (Start_vIPI >= 0)
                                    {
                                        Start_vIPI += "<vIPI>".Length;
                                        int End_vIPI = conteudoBloco.IndexOf("</vIPI>", Start_vIPI);
                                        if (End_vIPI > Start_vIPI)
                                            movimento.vIpi = Convert.ToDouble(conteudoBloco.Substring(Start_vIPI, End_vIPI - Start_vIPI).Replace(".", ","));
                                    }
                                    int Start_vFrete = conteudoBloco.IndexOf("<vFrete>");
                                    if (Start_vFrete >= 0)
                                    {
                                        Start_vFrete += "<vFrete>".Length;
                                        int End_vFrete = conteudoBloco.IndexOf("</vFrete>", Start_vFrete);
                                        if (End_vFrete > Start_vFrete)
                                            movimento.vFrete = Convert.ToDouble(conteudoBloco.Substring(Start_vFrete, End_vFrete - Start_vFrete).Replace(".", ","));
                                    }
                                    int Start_vSeguro = conteudoBloco.IndexOf("<vSeg>");
                                    if (Start_vSeguro >= 0)
                                    {
                                        Start_vSeguro += "<vSeg>".Length;
                                        int End_vSeguro = conteudoBloco.IndexOf("</vSeg>", Start_vSeguro);
                                        if (End_vSeguro > Start_vSeguro)
                                            movimento.vSeg = Convert.ToDouble(conteudoBloco.Substring(Start_vSeguro, End_vSeguro - Start_vSeguro).Replace(".", ","));
                                    }
                                    int Start_vOutros = conteudoBloco.IndexOf("<vOutro>");
                                    if (Start_vOutros >= 0)
                                    {
                                        Start_vOutros += "<vOutro>".Length;
                                        int End_vOutros = conteudoBloco.IndexOf("</vOutro>", Start_vOutros);
                                        if (End_vOutros > Start_vOutros)
                                            movimento.vOutro = Convert.ToDouble(conteudoBloco.Substring(Start_vOutros, End_vOutros - Start_vOutros).Replace(".", ","));
                                    }
                                    int Start_vDesconto = conteudoBloco.IndexOf("<vDesc>");
                                    if (Start_vDesconto >= 0)
                                    {
                                        Start_vDesconto += "<vDesc>".Length;
                                        int End_vDesconto = conteudoBloco.IndexOf("</vDesc>", Start_vDesconto);
                                        if (End_vDesconto > Start_vDesconto)
                                            movimento.vDesc = Convert.ToDouble(conteudoBloco.Substring(Start_vDesconto, End_vDesconto - Start_vDesconto).Replace(".", ","));
                                    }

                                    // The ICMS group is cut out from "<ICMS>" to "</ICMS>", so the
                                    // CST, vBC and CSOSN searched inside it cannot come from IPI,
                                    // PIS or COFINS. Matching the exact tag text also leaves out
                                    // groups such as ICMSUFDest.
                                    int Start_vICMS_SN = conteudoBloco.IndexOf("<ICMS>");
                                    if (Start_vICMS_SN >= 0)
                                    {
                                        int End_vICMS_SN = conteudoBloco.IndexOf("</ICMS>", Start_vICMS_SN);
                                        if (End_vICMS_SN > Start_vICMS_SN)
                                        {
                                            string Cred_icms_op_proprio = conteudoBloco.Substring(Start_vICMS_SN, End_vICMS_SN - Start_vICMS_SN);
                                            int Start_Cred_icms_op_proprio_CST = Cred_icms_op_proprio.IndexOf("<CST>");
                                            if (Start_Cred_icms_op_proprio_CST >= 0)
                                            {
                                                Start_Cred_icms_op_proprio_CST += "<CST>".Length;
                                                int End_Cred_icms_op_proprio_CST = Cred_icms_op_proprio.IndexOf("</CST>", Start_Cred_icms_op_proprio_CST);
                                                if (End_Cred_icms_op_proprio_CST > Start_Cred_icms_op_proprio_CST)
                                                {
                                                    movimento.CST_icms = Cred_icms_op_proprio.Substring(Start_Cred_icms_op_proprio_CST, End_Cred_icms_op_proprio_CST - Start_Cred_icms_op_proprio_CST);
                                                }
                                            }
                                            int Start_Cred_icms_op_proprio_BC = Cred_icms_op_proprio.IndexOf("<vBC>");
                                            if (Start_Cred_icms_op_proprio_BC >= 0)
                                            {
                                                Start_Cred_icms_op_proprio_BC += "<vBC>".Length;
                                                int End_Cred_icms_op_proprio_BC = Cred_icms_op_proprio.IndexOf("</vBC>", Start_Cred_icms_op_proprio_BC);
                                                if (End_Cred_icms_op_proprio_BC > Start_Cred_icms_op_proprio_BC)
                                                {
                                                    // vBC is added rather than assigned, so the stored
                                                    // base is the new object's starting value plus the
                                                    // first vBC of this group.
                                                    movimento.vBC_icms += Convert.ToDouble(Cred_icms_op_proprio.Substring(Start_Cred_icms_op_proprio_BC, End_Cred_icms_op_proprio_BC - Start_Cred_icms_op_proprio_BC).Replace(".", ","));
                                                }
                                            }

                                            int Start_vICMS_SN_CSOSN = Cred_icms_op_proprio.IndexOf("<CSOSN>");
                                            if (Start_vICMS_SN_CSOSN >= 0)
                                            {
                                                Start_vICMS_SN_CSOSN += "<CSOSN>".Length;
                                                int End_vICMS_SN_CSOSN = Cred_icms_op_proprio.IndexOf("</CSOSN>", Start_vICMS_SN_CSOSN);
                                                if (End_vICMS_SN_CSOSN > Start_vICMS_SN_CSOSN)
                                                {
                                                    // A CSOSN is appended to whatever CST_icms holds at
                                                    // this point. The CST check that follows overwrites
                                                    // the field whenever the group also has a CST, so
                                                    // the appended form is kept only for groups without
                                                    // one.
                                                    movimento.CST_icms += Cred_icms_op_proprio.Substring(Start_vICMS_SN_CSOSN, End_vICMS_SN_CSOSN - Start_vICMS_SN_CSOSN);
                                                }
                                            }
                                            int Start_vICMS_SN_CST = Cred_icms_op_proprio.IndexOf("<CST>");
                                            if (Start_vICMS_SN_CST >= 0)
                                            {
                                                Start_vICMS_SN_CST += "<CST>".Length;
                                                int End_vICMS_SN_CST = Cred_icms_op_proprio.IndexOf("</CST>", Start_vICMS_SN_CST);
                                                if (End_vICMS_SN_CST > Start_vICMS_SN_CST)
                                                {
                                                    movimento.CST_icms = Cred_icms_op_proprio.Substring(Start_vICMS_SN_CST, End_vICMS_SN_CST - Start_vICMS_SN_CST);
                                                }
                                            }
                                        }
                                    }

                                    // COFINS is read in the same way from its own group. Searching
                                    // for "<COFINS>" with its closing bracket skips a COFINSST
                                    // group, and vBC here is the COFINS base, not the ICMS one.
                                    int Start_cosif = conteudoBloco.IndexOf("<COFINS>");
                                    if (Start_cosif >= 0)
                                    {
                                        int End_cosif = conteudoBloco.IndexOf("</COFINS>", Start_cosif);
                                        if (End_cosif > Start_cosif)
                                        {
                                            string cofins = conteudoBloco.Substring(Start_cosif, End_cosif - Start_cosif);
                                            int Start_cofins_CST = cofins.IndexOf("<CST>");
                                            if (Start_cofins_CST >= 0)
                                            {
                                                Start_cofins_CST += "<CST>".Length;
                                                int End_cofins_CST = cofins.IndexOf("</CST>", Start_cofins_CST);
                                                if (End_cofins_CST > Start_cofins_CST)
                                                {
                                                    movimento.CST_COFINS = cofins.Substring(Start_cofins_CST, End_cofins_CST - Start_cofins_CST);
                                                }
                                            }
                                            int Start_cofins_BC = cofins.IndexOf("<vBC>");
                                            if (Start_cofins_BC >= 0)
                                            {
                                                Start_cofins_BC += "<vBC>".Length;
                                                int End_cofins_BC = cofins.IndexOf("</vBC>", Start_cofins_BC);
                                                if (End_cofins_BC > Start_cofins_BC)
                                                {
                                                    movimento.vBC_COFINS = Convert.ToDouble(cofins.Substring(Start_cofins_BC, End_cofins_BC - Start_cofins_BC).Replace(".", ","));
                                                }
                                            }
                                            int Start_cofins_aliq = cofins.IndexOf("<pCOFINS>");
                                            if (Start_cofins_aliq >= 0)
                                            {
                                                Start_cofins_aliq += "<pCOFINS>".Length;
                                                int End_cofins_aliq = cofins.IndexOf("</pCOFINS>", Start_cofins_aliq);
                                                if (End_cofins_aliq > Start_cofins_aliq)
                                                {
                                                    movimento.pCOFINS = Convert.ToDouble(cofins.Substring(Start_cofins_aliq, End_cofins_aliq - Start_cofins_aliq).Replace(".", ","));
                                                }
                                            }
                                            int Start_cofins_v = cofins.IndexOf("<vCOFINS>");
                                            if (Start_cofins_v >= 0)
                                            {
                                                Start_cofins_v += "<vCOFINS>".Length;
                                                int End_cofins_v = cofins.IndexOf("</vCOFINS>", Start_cofins_v);
                                                if (End_cofins_v > Start_cofins_v)
                                                {
                                                    movimento.vCOFINS = Convert.ToDouble(cofins.Substring(Start_cofins_v, End_cofins_v - Start_cofins_v).Replace(".", ","));
                                                }
                                            }
                                        }
                                    }

                                    // PIS values come only from the "<PIS>" group, so a PISST
                                    // group is not read. vPIS is the value the fallbacks below
                                    // copy into vPIS_sem_st.
                                    int Start_pis = conteudoBloco.IndexOf("<PIS>");
                                    if (Start_pis >= 0)
                                    {
                                        int End_pis = conteudoBloco.IndexOf("</PIS>", Start_pis);
                                        if (End_pis > Start_pis)
                                        {
                                            string pis = conteudoBloco.Substring(Start_pis, End_pis - Start_pis);
                                            int Start_pis_CST = pis.IndexOf("<CST>");
                                            if (Start_pis_CST >= 0)
                                            {
                                                Start_pis_CST += "<CST>".Length;
                                                int End_pis_CST = pis.IndexOf("</CST>", Start_pis_CST);
                                                if (End_pis_CST > Start_pis_CST)
                                                {
                                                    movimento.CST_PIS = pis.Substring(Start_pis_CST, End_pis_CST - Start_pis_CST);
                                                }
                                            }
                                            int Start_pis_BC = pis.IndexOf("<vBC>");
                                            if (Start_pis_BC >= 0)
                                            {
                                                Start_pis_BC += "<vBC>".Length;
                                                int End_pis_BC = pis.IndexOf("</vBC>", Start_pis_BC);
                                                if (End_pis_BC > Start_pis_BC)
                                                {
                                                    movimento.vBC_PIS = Convert.ToDouble(pis.Substring(Start_pis_BC, End_pis_BC - Start_pis_BC).Replace(".", ","));
                                                }
                                            }
                                            int Start_pis_aliq = pis.IndexOf("<pPIS>");
                                            if (Start_pis_aliq >= 0)
                                            {
                                                Start_pis_aliq += "<pPIS>".Length;
                                                int End_pis_aliq = pis.IndexOf("</pPIS>", Start_pis_aliq);
                                                if (End_pis_aliq > Start_pis_aliq)
                                                {
                                                    movimento.pPIS = Convert.ToDouble(pis.Substring(Start_pis_aliq, End_pis_aliq - Start_pis_aliq).Replace(".", ","));
                                                }
                                            }
                                            int Start_pis_v = pis.IndexOf("<vPIS>");
                                            if (Start_pis_v >= 0)
                                            {
                                                Start_pis_v += "<vPIS>".Length;
                                                int End_pis_v = pis.IndexOf("</vPIS>", Start_pis_v);
                                                if (End_pis_v > Start_pis_v)
                                                {
                                                    movimento.vPIS = Convert.ToDouble(pis.Substring(Start_pis_v, End_pis_v - Start_pis_v).Replace(".", ","));
                                                }
                                            }
                                        }
                                    }
                                    // Items from notes issued by the audited company get
                                    // vPIS_sem_st and vCOFINS_sem_st filled before they are added.
                                    // Items from any other issuer are added without those two
                                    // fields being set.
                                    if (movimento.xProd != string.Empty)
                                        if (movimento.CNPJ_emitente == Cnpj_auditoria)
                                        {
                                            // Only CFOP 6910 items with COFINS above zero go
                                            // through the ST deduction. Every other item of the
                                            // company copies its own PIS and COFINS into the two
                                            // fields.
                                            if (movimento.CFOP == "6910" && movimento.vCOFINS > 0)
                                            {
                                                RelatorioST RelatorioST = null;
                                                if (Lista_por_produto.TryGetValue(movimento.cProd, out List<RelatorioST> LisRelatorioST))
                                                {
                                                    // Takes the first record for the same product whose
                                                    // entry date is on or before the item's emission and
                                                    // whose per-unit amount is positive. The group order
                                                    // follows the parallel append order, so which
                                                    // qualifying record comes first is not fixed by the
                                                    // report file.
                                                    RelatorioST = LisRelatorioST.Where(r => r.data_entrada <= movimento.EMISSAO && r.v_icms_st_a_recup_item > 0).FirstOrDefault();
                                                }
                                                if (!(RelatorioST is null))
                                                {
                                                    double v_credito_pis_cof = RelatorioST.v_icms_st_a_recup_item;
                                                    v_credito_pis_cof *= Convert.ToDouble(movimento.qCom);

                                                    // The deduction applies only when the credit is
                                                    // positive and below vProd. With vProd 110.00 and a
                                                    // credit of 10.00, the new base is 100.00, giving
                                                    // 1.65 PIS and 7.60 COFINS after Math.Round, which
                                                    // rounds halves to even. vICMSST receives the
                                                    // per-unit amount, not the credit, and the record's
                                                    // note key and entry date are stored with the item.
                                                    if (movimento.vProd > v_credito_pis_cof && v_credito_pis_cof > 0)
                                                    {
                                                        movimento.vICMSST = RelatorioST.v_icms_st_a_recup_item;
                                                        double novo_valor_do_item = movimento.vProd - v_credito_pis_cof;
                                                        movimento.vPIS_sem_st = Math.Round(novo_valor_do_item * 1.65 / 100, 2);
                                                        movimento.vCOFINS_sem_st = Math.Round(novo_valor_do_item * 7.60 / 100, 2);
                                                        movimento.chave_nfe_referencia = RelatorioST.ChaveNFe;
                                                        movimento.data_chave_nfe_referencia = RelatorioST.data_entrada.ToString("yyyy-MM-dd");
                                                    }
                                                    else
                                                    {
                                                        // A credit of zero, or one not below vProd, keeps
                                                        // the item's original PIS and COFINS.
                                                        movimento.vPIS_sem_st = movimento.vPIS;
                                                        movimento.vCOFINS_sem_st = movimento.vCOFINS;
                                                    }
                                                }
                                                else
                                                {
                                                    // No qualifying record exists for the product, so
                                                    // the item's original PIS and COFINS are kept.
                                                    movimento.vPIS_sem_st = movimento.vPIS;
                                                    movimento.vCOFINS_sem_st = movimento.vCOFINS;
                                                }
                                            }
                                            else
                                            {
                                                movimento.vPIS_sem_st = movimento.vPIS;
                                                movimento.vCOFINS_sem_st = movimento.vCOFINS;
                                            }
                                            lista_geral.Add(movimento);
                                        }
                                        else
                                        {
                                            lista_geral.Add(movimento);
                                        }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message box is raised on a worker thread, one box per failing
                            // file, and each box holds only its own iteration until the user
                            // dismisses it.
                            string ms2 = "Erro ao processar arquivo: " + ex.Message + "\n" + ex.StackTrace;
                            MessageBox.Show(ms2, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    });
                    // Reached after every file iteration has finished. The loader is closed and
                    // FrmLevantamento_ST is shown modally with the collected items, the audit
                    // identity and the selected period. This form is hidden only after that window
                    // closes.
                    FrmLoad.DialogResult = DialogResult.OK;
                    FrmLoad?.Close();
                    DialogResult = DialogResult.OK;
                    new FrmLevantamento_ST(lista_geral, Cnpj_auditoria, Razao_auditoria, Data_Inicial_selecao, Data_Final_selecao, Nova_listagem:true).ShowDialog();
                    Hide();
                }
                catch (Exception ex)
                {
                    // Import-level failures are shown with their message and stack trace. The
                    // loader is closed and this form is enabled again.
                    string ms2 = @"Falha ao realizar a importação dos arquivos SPED. Descrição: " + ex.Message + ". TraceErro: " + ex.StackTrace;
                    MessageBox.Show(ms2, "Importação Incompleta de XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FrmLoad?.Close();
                    this.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                int line = (new StackTrace(ex, true)).GetFrame(ex.StackTrace.Split(new string[] { @"\r\n" }, StringSplitOptions.RemoveEmptyEntries)
                  .Length)?.GetFileLineNumber() ?? 0;
                // Handles failures before the import block, such as creating the log folder or
                // file. The caption points the user to the XML folder setting.
                MessageBox.Show(@"Falha Importar Arquivos Creditos_pc_base_st." + ex.Message + ".", "Sua empresa não possui arquivo XML, ou os mesmo, não estão localizados na pasta associada, verificar e associa a pasta na opção informações comuns[Pasta Arquivos XML]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
