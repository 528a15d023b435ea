/*
 * Scans a folder and all of its subfolders for .xml files, reads them in parallel as NF-e text,
 * and turns each matched product item into an XML object holding header data, product fields and
 * tax values. Header values come from regular expressions run over the whole file, while item
 * fields are cut out of each item's text by finding opening and closing tags. Items from all files
 * meet in a ConcurrentBag, which becomes lista_XML once every file is done. lista_XML_planilha is
 * then rebuilt as field-by-field copies of those items. A file that throws is reported in a
 * message box while the other files still run, and both public lists hold only the results of the
 * most recent call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using UglyToad.PdfPig;

namespace LorveRen.W_classes
{
    /// <summary>
    /// A single instance keeps its results in the two public lists, and each read empties them
    /// first. Two reads running at once on the same instance would clear and fill the same lists.
    /// </summary>
    public class Xml_leitura
    {
        // ============================================================
        // ⚙️ CAMPOS INTERNOS
        // ============================================================
        private Acesso_dados acesso_dados = new Acesso_dados();
        private Monitor_de_XML monitor_xml = new Monitor_de_XML();
        private A.G dados_g = new A.G();

        /// <summary>
        /// Holds one entry per product item from the last read, in no particular order, because it
        /// is filled from a ConcurrentBag after the parallel loop ends.
        /// </summary>
        public List<XML> lista_XML = new List<XML>();
        /// <summary>
        /// Holds separate copies of the objects in lista_XML, built after lista_XML is complete, so
        /// changing a row here does not change the matching item in lista_XML.
        /// </summary>
        public List<XML> lista_XML_planilha = new List<XML>();

        // ============================================================
        // 📂 LEITURA XML MODELO 55 (NF-e)
        // ============================================================
        public void LerArquivosXmlNFeModelo55(string caminho, bool lerModelo65)
        {
            // These clear the lists held by acesso_dados, then this instance's lista_XML, so
            // calling the method again does not append to the earlier results.
            acesso_dados.lista_Movimento_XML.Clear();
            acesso_dados.lista_XML_planilha.Clear();
            acesso_dados.lista_XML.Clear();
            lista_XML.Clear();

            // GetFiles below runs outside any try block, so a path that does not exist throws to
            // the caller before any file is read.
            DirectoryInfo diretorio = new DirectoryInfo(caminho);
            // SearchOption.AllDirectories walks every subfolder, so files at any depth below the
            // path are included.
            FileInfo[] arquivos = diretorio.GetFiles("*.xml", SearchOption.AllDirectories);

            // Worker threads add to this bag at the same time, which is why it is a concurrent
            // collection and not a plain List.
            var listaXML = new ConcurrentBag<XML>();

            // 🧩 Regex principais
            Regex regexInfo = new Regex(@"<infNFe\s+versao=""([\d.]+)"".+?Id=""([^""]+)"">.+?<transp>.+?<xMunDest>([^<]+)</xMunDest>.+?<UFDest>([^<]+)</UFDest>.+?<tpNF>([^<]+)</tpNF>.+?<finNFe>([^<]+)</finNFe>.+?<ide>.+?<mod>([^<]+)</mod>.+?<serie>([^<]+)</serie>.+?<nNF>([^<]+)</nNF>.+?<dhEmi>([^<]+)</dhEmi>", RegexOptions.Compiled);
            // Singleline lets the dot cross line breaks, so one match can span an item written
            // over many lines. The whole match runs from "<det" to the first "</infAdProd>" after
            // the product, and it is the only text the item fields below are searched in.
            Regex regexNotas = new Regex(@"<det.+?<prod>.+?<cProd>(.*?)</cProd>(.+?)</prod>.+?<infAdProd>(.+?)</infAdProd>", RegexOptions.Compiled | RegexOptions.Singleline);

            // Each file is handled on its own with its own local variables. The only shared write
            // is the Add to listaXML. The Regex instances are shared, and matching on a shared
            // Regex is thread-safe.
            Parallel.ForEach(arquivos, arquivo =>
            {
                try
                {
                    // The file is decoded as UTF-8 unless it starts with a byte order mark, not
                    // with the encoding declared in the XML header.
                    using (StreamReader reader = new StreamReader(arquivo.FullName, Encoding.UTF8))
                    {
                        // The whole file is loaded into memory as one string, and every search
                        // below runs on that string.
                        string arquivoConteudo = reader.ReadToEnd();

                        // Variáveis temporárias
                        string razao = "", cnpj_emit = "", cnpj_dest = "", chave = "", IE = "", uf = "";
                        string modelo = "", serie = "", numero = "", data_emissao = "", data_entrada = "", situacao = "", operacao = "";

                        // When there are several header matches, each one overwrites the same
                        // locals, so the last match wins. A group that did not take part leaves
                        // the value from an earlier match.
                        foreach (Match m in regexInfo.Matches(arquivoConteudo))
                        {
                            if (m.Groups[1].Success) modelo = m.Groups[1].Value;
                            if (m.Groups[2].Success) serie = m.Groups[2].Value;
                            if (m.Groups[3].Success) numero = m.Groups[3].Value;
                            if (m.Groups[4].Success) data_emissao = m.Groups[4].Value;
                            if (m.Groups[5].Success) chave = m.Groups[5].Value;

                            // The entry date is not read from the file. It is always the same
                            // value as the emission date.
                            data_entrada = data_emissao;

                            // The search runs on the whole file, not on the header match, so the
                            // first <emit> block in the file is used on every pass of this loop.
                            Match matchEmit = Regex.Match(arquivoConteudo, @"<emit>(.*?)</emit>", RegexOptions.Singleline);
                            if (matchEmit.Success)
                            {
                                var emit = matchEmit.Groups[1].Value;
                                // A failed Match gives an empty Value, not null, so a missing
                                // xNome leaves razao as "" and the next line then tries xFant.
                                razao = Regex.Match(emit, @"<xNome>(.*?)</xNome>").Groups[1].Value;
                                if (razao == "") razao = Regex.Match(emit, @"<xFant>(.*?)</xFant>").Groups[1].Value;
                                // Only the first CNPJ inside the emit block is taken. If there is
                                // no CNPJ tag there, cnpj_emit stays "".
                                cnpj_emit = Regex.Match(emit, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                                IE = Regex.Match(emit, @"<IE>(.*?)</IE>").Groups[1].Value;
                                uf = Regex.Match(emit, @"<UF>(.*?)</UF>").Groups[1].Value;
                            }

                            // Like emit, the first <dest> block in the file is used. The literal
                            // pattern matches only a tag written exactly as <dest>.
                            Match matchDest = Regex.Match(arquivoConteudo, @"<dest>(.*?)</dest>", RegexOptions.Singleline);
                            if (matchDest.Success)
                            {
                                var dest = matchDest.Groups[1].Value;
                                cnpj_dest = Regex.Match(dest, @"<CNPJ>(.*?)</CNPJ>").Groups[1].Value;
                            }
                        }

                        // 🧾 Percorre os itens da NF-e
                        MatchCollection todosOsItens = regexNotas.Matches(arquivoConteudo);
                        // Every item receives the same header values. If no header match filled
                        // modelo, Convert.ToInt32 of "" throws on the first item, and the catch
                        // below ends this file without adding any of its items.
                        foreach (Match matchItem in todosOsItens)
                        {
                            var x = new XML();
                            x.modelo = Convert.ToInt32(modelo);
                            x.chave = chave;
                            x.data_emissao = Convert.ToDateTime(data_emissao);
                            x.data_entrada = Convert.ToDateTime(data_entrada);
                            x.situacao = situacao;
                            x.operacao = operacao;
                            x.cnpj_emitente = cnpj_emit;
                            x.cnpj_referencia = cnpj_dest;
                            x.razao = razao;
                            x.uf = uf;
                            x.numero = Convert.ToInt32(numero);
                            x.serie = Convert.ToInt32(serie);
                            x.inscricao_estadual = IE;

                            // Group 0 is the whole match, so itemStr covers the item from its <det
                            // tag through its </infAdProd>.
                            string itemStr = matchItem.Groups[0].Value;

                            // Campos do item
                            Regex regNItem = new Regex(@"<det\s+nItem=""(\d+)""", RegexOptions.IgnoreCase);
                            Match mNItem = regNItem.Match(itemStr);
                            if (mNItem.Success) x.nItem = Convert.ToDouble(mNItem.Groups[1].Value);

                            // Each field below uses the same steps: find the first opening tag in
                            // the item, skip past it, find the closing tag after that point, and
                            // take the text in between. An empty element makes the closing index
                            // equal the start, so the property keeps its default, null or 0.
                            int iTemp, fTemp;
                            iTemp = itemStr.IndexOf("<cEAN>"); if (iTemp >= 0) { iTemp += "<cEAN>".Length; fTemp = itemStr.IndexOf("</cEAN>", iTemp); if (fTemp > iTemp) x.codigo_barra = itemStr.Substring(iTemp, fTemp - iTemp); }

                            // This takes the first cProd in itemStr, the same value regexNotas
                            // captured in its first group.
                            iTemp = itemStr.IndexOf("<cProd>"); if (iTemp >= 0) { iTemp += "<cProd>".Length; fTemp = itemStr.IndexOf("</cProd>", iTemp); if (fTemp > iTemp) x.cod_produto_xml = itemStr.Substring(iTemp, fTemp - iTemp); }

                            iTemp = itemStr.IndexOf("<xProd>"); if (iTemp >= 0) { iTemp += "<xProd>".Length; fTemp = itemStr.IndexOf("</xProd>", iTemp); if (fTemp > iTemp) x.descricao = itemStr.Substring(iTemp, fTemp - iTemp); }

                            iTemp = itemStr.IndexOf("<NCM>"); if (iTemp >= 0) { iTemp += "<NCM>".Length; fTemp = itemStr.IndexOf("</NCM>", iTemp); if (fTemp > iTemp) x.ncm = itemStr.Substring(iTemp, fTemp - iTemp); }

                            iTemp = itemStr.IndexOf("<CEST>"); if (iTemp >= 0) { iTemp += "<CEST>".Length; fTemp = itemStr.IndexOf("</CEST>", iTemp); if (fTemp > iTemp) x.cest = itemStr.Substring(iTemp, fTemp - iTemp); }

                            // CFOP is converted as it stands, without the comma-to-dot swap the
                            // amounts below use.
                            iTemp = itemStr.IndexOf("<CFOP>"); if (iTemp >= 0) { iTemp += "<CFOP>".Length; fTemp = itemStr.IndexOf("</CFOP>", iTemp); if (fTemp > iTemp) x.cfop = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp)); }

                            iTemp = itemStr.IndexOf("<uCom>"); if (iTemp >= 0) { iTemp += "<uCom>".Length; fTemp = itemStr.IndexOf("</uCom>", iTemp); if (fTemp > iTemp) x.unidade = itemStr.Substring(iTemp, fTemp - iTemp); }

                            iTemp = itemStr.IndexOf("<qCom>"); if (iTemp >= 0) { iTemp += "<qCom>".Length; fTemp = itemStr.IndexOf("</qCom>", iTemp); if (fTemp > iTemp) { string q = itemStr.Substring(iTemp, fTemp - iTemp).Replace(".", ""); x.quantidade = Convert.ToDouble(q.Replace(",", ".")); } }

                            // Only commas are changed here. Dots are kept, unlike the quantity
                            // above.
                            iTemp = itemStr.IndexOf("<vUnCom>"); if (iTemp >= 0) { iTemp += "<vUnCom>".Length; fTemp = itemStr.IndexOf("</vUnCom>", iTemp); if (fTemp > iTemp) x.vUnCom = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            iTemp = itemStr.IndexOf("<vProd>"); if (iTemp >= 0) { iTemp += "<vProd>".Length; fTemp = itemStr.IndexOf("</vProd>", iTemp); if (fTemp > iTemp) x.valor = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // Impostos
                            iTemp = itemStr.IndexOf("<aliqICMS>"); if (iTemp >= 0) { iTemp += "<aliqICMS>".Length; fTemp = itemStr.IndexOf("</aliqICMS>", iTemp); if (fTemp > iTemp) x.aliq_icms = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // The closing ">" in the search text keeps "<vICMS>" from matching
                            // "<vICMSST>", which is read into icms_st further down.
                            iTemp = itemStr.IndexOf("<vICMS>"); if (iTemp >= 0) { iTemp += "<vICMS>".Length; fTemp = itemStr.IndexOf("</vICMS>", iTemp); if (fTemp > iTemp) x.icms = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // 🆕 SIMPLES NACIONAL
                            iTemp = itemStr.IndexOf("<vCredICMSSN>"); if (iTemp >= 0) { iTemp += "<vCredICMSSN>".Length; fTemp = itemStr.IndexOf("</vCredICMSSN>", iTemp); if (fTemp > iTemp) x.icms_SN = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // pCredSN and vCredICMSSN are read from anywhere in the item, not from
                            // one particular ICMS group.
                            iTemp = itemStr.IndexOf("<pCredSN>"); if (iTemp >= 0) { iTemp += "<pCredSN>".Length; fTemp = itemStr.IndexOf("</pCredSN>", iTemp); if (fTemp > iTemp) x.aliq_SN = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // Only the first vICMSST in the item is taken. A second occurrence
                            // later in the item is ignored.
                            iTemp = itemStr.IndexOf("<vICMSST>"); if (iTemp >= 0) { iTemp += "<vICMSST>".Length; fTemp = itemStr.IndexOf("</vICMSST>", iTemp); if (fTemp > iTemp) x.icms_st = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // "<vFCPST>" and "<vFCP>" are different search strings, so each tag
                            // fills only its own property.
                            iTemp = itemStr.IndexOf("<vFCPST>"); if (iTemp >= 0) { iTemp += "<vFCPST>".Length; fTemp = itemStr.IndexOf("</vFCPST>", iTemp); if (fTemp > iTemp) x.vFCPST = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // IPI value is read from anywhere in the item and later becomes part
                            // of the control total.
                            iTemp = itemStr.IndexOf("<vIPI>"); if (iTemp >= 0) { iTemp += "<vIPI>".Length; fTemp = itemStr.IndexOf("</vIPI>", iTemp); if (fTemp > iTemp) x.ipi = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // vFrete, vSeg, vOutro and vDesc are searched in the whole item text,
                            // which includes the prod block where these tags appear.
                            iTemp = itemStr.IndexOf("<vFrete>"); if (iTemp >= 0) { iTemp += "<vFrete>".Length; fTemp = itemStr.IndexOf("</vFrete>", iTemp); if (fTemp > iTemp) x.frete = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            iTemp = itemStr.IndexOf("<vSeg>"); if (iTemp >= 0) { iTemp += "<vSeg>".Length; fTemp = itemStr.IndexOf("</vSeg>", iTemp); if (fTemp > iTemp) x.seguro = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            iTemp = itemStr.IndexOf("<vOutro>"); if (iTemp >= 0) { iTemp += "<vOutro>".Length; fTemp = itemStr.IndexOf("</vOutro>", iTemp); if (fTemp > iTemp) x.outras = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            iTemp = itemStr.IndexOf("<vDesc>"); if (iTemp >= 0) { iTemp += "<vDesc>".Length; fTemp = itemStr.IndexOf("</vDesc>", iTemp); if (fTemp > iTemp) x.desconto = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // Because of the closing ">", "<vFCP>" does not match "<vFCPST>" or
                            // other tags that start with the same letters.
                            iTemp = itemStr.IndexOf("<vFCP>"); if (iTemp >= 0) { iTemp += "<vFCP>".Length; fTemp = itemStr.IndexOf("</vFCP>", iTemp); if (fTemp > iTemp) x.vFCP = Convert.ToDouble(itemStr.Substring(iTemp, fTemp - iTemp).Replace(",", ".")); }

                            // ✅ ICMS OUTRAS UFs (têm múltiplas tags simultaneamente)
                            int idxICMSOutraUF = itemStr.IndexOf("<ICMSOutraUF>");
                            // Items without an ICMSOutraUF group never set cst, so it stays null
                            // for them.
                            if (idxICMSOutraUF >= 0)
                            {
                                int fimICMSOutraUF = itemStr.IndexOf("</ICMSOutraUF>", idxICMSOutraUF);
                                if (fimICMSOutraUF > idxICMSOutraUF)
                                {
                                    // The cut keeps the opening tag and stops before the closing
                                    // one, so the CST, base and CSOSN searches below cannot reach
                                    // tags outside this group.
                                    string icmsOutraUF = itemStr.Substring(idxICMSOutraUF, fimICMSOutraUF - idxICMSOutraUF);

                                    // CST dentro do ICMSOutraUF
                                    int iCST = icmsOutraUF.IndexOf("<CST>");
                                    // Only the first CST inside the group is used.
                                    if (iCST >= 0)
                                    {
                                        iCST += "<CST>".Length;
                                        int fCST = icmsOutraUF.IndexOf("</CST>", iCST);
                                        if (fCST > iCST)
                                            x.cst = icmsOutraUF.Substring(iCST, fCST - iCST);
                                    }

                                    // Base ICMS OutraUF
                                    int iBase = icmsOutraUF.IndexOf("<vBCOutraUF>");
                                    if (iBase >= 0)
                                    {
                                        iBase += "<vBCOutraUF>".Length;
                                        int fBase = icmsOutraUF.IndexOf("</vBCOutraUF>", iBase);
                                        if (fBase > iBase)
                                        {
                                            // base_icms starts at 0 on each new XML, so adding to
                                            // it here gives the value from this group.
                                            x.base_icms += Convert.ToDouble(icmsOutraUF.Substring(iBase, fBase - iBase).Replace(",", "."));
                                        }
                                    }

                                    // CSOSN dentro do ICMSOutraUF (para Simples Nacional)
                                    int iCSOSN = icmsOutraUF.IndexOf("<CSOSN>");
                                    if (iCSOSN >= 0)
                                    {
                                        iCSOSN += "<CSOSN>".Length;
                                        int fCSOSN = icmsOutraUF.IndexOf("</CSOSN>", iCSOSN);
                                        // With CST "90" and CSOSN "900" the result is "90900".
                                        // With no CST, cst is null, and null joined with "900"
                                        // gives "900".
                                        if (fCSOSN > iCSOSN)
                                            x.cst += icmsOutraUF.Substring(iCSOSN, fCSOSN - iCSOSN); // Concatena com CST se existir
                                    }
                                }
                            }

                            // ✅ PIS ALIQUOTA
                            int idxPISALIQ = itemStr.IndexOf("<PISAliq>");
                            // Only the PISAliq group is read. Items that use another PIS group
                            // keep CST_PIS null and the PIS amounts at 0.
                            if (idxPISALIQ >= 0)
                            {
                                int fimPISALIQ = itemStr.IndexOf("</PISAliq>", idxPISALIQ);
                                if (fimPISALIQ > idxPISALIQ)
                                {
                                    // Searching inside this cut keeps the "<vBC>" below from
                                    // picking up the ICMS base that comes earlier in the same
                                    // item.
                                    string pisAliq = itemStr.Substring(idxPISALIQ, fimPISALIQ - idxPISALIQ);

                                    // CST dentro do PISAliq
                                    int iCSTPis = pisAliq.IndexOf("<CST>");
                                    // The CST found here is the PIS one, because the search stays
                                    // inside the PISAliq text.
                                    if (iCSTPis >= 0)
                                    {
                                        iCSTPis += "<CST>".Length;
                                        int fCSTPis = pisAliq.IndexOf("</CST>", iCSTPis);
                                        if (fCSTPis > iCSTPis)
                                            x.CST_PIS = pisAliq.Substring(iCSTPis, fCSTPis - iCSTPis);
                                    }

                                    // Base PIS
                                    int iBasePis = pisAliq.IndexOf("<vBC>");
                                    // "<vBC>" also appears in the ICMS and COFINS groups, and only
                                    // the PISAliq cut keeps them apart.
                                    if (iBasePis >= 0)
                                    {
                                        iBasePis += "<vBC>".Length;
                                        int fBasePis = pisAliq.IndexOf("</vBC>", iBasePis);
                                        if (fBasePis > iBasePis)
                                            x.base_PIS = Convert.ToDouble(pisAliq.Substring(iBasePis, fBasePis - iBasePis).Replace(",", "."));
                                    }

                                    // Aliq PIS
                                    int iAliqPis = pisAliq.IndexOf("<pPIS>");
                                    // pPIS is converted with the same comma-to-dot swap as the
                                    // other amounts.
                                    if (iAliqPis >= 0)
                                    {
                                        iAliqPis += "<pPIS>".Length;
                                        int fAliqPis = pisAliq.IndexOf("</pPIS>", iAliqPis);
                                        if (fAliqPis > iAliqPis)
                                            x.aliq_PIS = Convert.ToDouble(pisAliq.Substring(iAliqPis, fAliqPis - iAliqPis).Replace(",", "."));
                                    }

                                    // Valor PIS
                                    int iValPis = pisAliq.IndexOf("<vPIS>");
                                    if (iValPis >= 0)
                                    {
                                        iValPis += "<vPIS>".Length;
                                        int fValPis = pisAliq.IndexOf("</vPIS>", iValPis);
                                        if (fValPis > iValPis)
                                            x.vPIS = Convert.ToDouble(pisAliq.Substring(iValPis, fValPis - iValPis).Replace(",", "."));
                                    }
                                }
                            }

                            // ✅ COFINS ALIQUOTA
                            int idxCOFINSALIQ = itemStr.IndexOf("<COFINSAliq>");
                            // The COFINS block follows the same steps as PIS, but only inside
                            // COFINSAliq. Other COFINS groups leave these properties at their
                            // defaults.
                            if (idxCOFINSALIQ >= 0)
                            {
                                int fimCOFINSALIQ = itemStr.IndexOf("</COFINSAliq>", idxCOFINSALIQ);
                                if (fimCOFINSALIQ > idxCOFINSALIQ)
                                {
                                    // As with PIS, the cut stops the "<vBC>" and "<CST>" searches
                                    // below from reaching the ICMS or PIS tags.
                                    string cofinsAliq = itemStr.Substring(idxCOFINSALIQ, fimCOFINSALIQ - idxCOFINSALIQ);

                                    // CST dentro do COFINSAliq
                                    int iCSTCofins = cofinsAliq.IndexOf("<CST>");
                                    if (iCSTCofins >= 0)
                                    {
                                        iCSTCofins += "<CST>".Length;
                                        int fCSTCofins = cofinsAliq.IndexOf("</CST>", iCSTCofins);
                                        if (fCSTCofins > iCSTCofins)
                                            x.CST_COFINS = cofinsAliq.Substring(iCSTCofins, fCSTCofins - iCSTCofins);
                                    }

                                    // Base COFINS
                                    int iBaseCofins = cofinsAliq.IndexOf("<vBC>");
                                    // This base comes from COFINSAliq only, so it is kept apart
                                    // from base_PIS even when both hold the same number.
                                    if (iBaseCofins >= 0)
                                    {
                                        iBaseCofins += "<vBC>".Length;
                                        int fBaseCofins = cofinsAliq.IndexOf("</vBC>", iBaseCofins);
                                        if (fBaseCofins > iBaseCofins)
                                            x.base_COFINS = Convert.ToDouble(cofinsAliq.Substring(iBaseCofins, fBaseCofins - iBaseCofins).Replace(",", "."));
                                    }

                                    // Aliq COFINS
                                    int iAliqCofins = cofinsAliq.IndexOf("<pCOFINS>");
                                    // pCOFINS is stored as a double in aliq_COFINS, not in the
                                    // string property pCOFINS.
                                    if (iAliqCofins >= 0)
                                    {
                                        iAliqCofins += "<pCOFINS>".Length;
                                        int fAliqCofins = cofinsAliq.IndexOf("</pCOFINS>", iAliqCofins);
                                        if (fAliqCofins > iAliqCofins)
                                            x.aliq_COFINS = Convert.ToDouble(cofinsAliq.Substring(iAliqCofins, fAliqCofins - iAliqCofins).Replace(",", "."));
                                    }

                                    // Valor COFINS
                                    int iValCofins = cofinsAliq.IndexOf("<vCOFINS>");
                                    // vCOFINS comes from the first vCOFINS inside the COFINSAliq
                                    // cut.
                                    if (iValCofins >= 0)
                                    {
                                        iValCofins += "<vCOFINS>".Length;
                                        int fValCofins = cofinsAliq.IndexOf("</vCOFINS>", iValCofins);
                                        if (fValCofins > iValCofins)
                                            x.vCOFINS = Convert.ToDouble(cofinsAliq.Substring(iValCofins, fValCofins - iValCofins).Replace(",", "."));
                                    }
                                }
                            }

                            // Total de controle
                            x.total = x.valor + x.icms_st + x.frete + x.outras + x.ipi + x.vFCPST - x.desconto;

                            // total, set just above, is valor + icms_st + frete + outras + ipi +
                            // vFCPST - desconto. For example, 100 + 10 + 5 + 0 + 0 + 0 - 2 = 113.
                            // An item must pass this test to reach the shared bag.
                            if (x.descricao != "")
                            {
                                // ConcurrentBag.Add can be called from several worker threads at
                                // the same time.
                                listaXML.Add(x);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Items of this file that were added before the exception stay in the bag, and
                    // the message shows the exception text and its stack trace.
                    string msg = "❌ Erro ao processar: " + ex.Message + "\n" + ex.StackTrace;
                    // The box blocks only the worker thread handling this file. Other files keep
                    // running, and each file that fails opens its own box.
                    MessageBox.Show(msg, "Erro XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // Parallel.ForEach returns only after every file has been handled, so the bag is
            // complete here. Its order does not follow the order of the files.
            lista_XML.AddRange(listaXML);

            // 🧾 Monta planilha
            lista_XML_planilha.Clear();
            XML LER_XML_planilha = new XML();

            // Each row is a new object, so lista_XML_planilha shares no instances with lista_XML.
            foreach (var item in lista_XML)
            {
                LER_XML_planilha = new XML();
                LER_XML_planilha.data_emissao = item.data_emissao;
                LER_XML_planilha.data_entrada = item.data_entrada;
                LER_XML_planilha.situacao = item.situacao;
                LER_XML_planilha.operacao = item.operacao;
                // numero is already a double, so the conversion keeps the same value.
                LER_XML_planilha.numero = Convert.ToDouble(item.numero);
                LER_XML_planilha.nItem = item.nItem;
                LER_XML_planilha.cod_produto_xml = item.cod_produto_xml;
                LER_XML_planilha.quantidade = item.quantidade;
                LER_XML_planilha.unidade = item.unidade;
                LER_XML_planilha.descricao = item.descricao;
                LER_XML_planilha.chave = item.chave;
                LER_XML_planilha.codigo_barra = item.codigo_barra;
                LER_XML_planilha.ncm = item.ncm;
                LER_XML_planilha.cest = item.cest;
                LER_XML_planilha.cfop = item.cfop;

                // cst may be null here for items that had no ICMSOutraUF group.
                LER_XML_planilha.cst = item.cst;

                LER_XML_planilha.valor = item.valor;
                LER_XML_planilha.icms = item.icms;
                LER_XML_planilha.icms_st = item.icms_st;

                // ✅ CST PIS e COFINS
                LER_XML_planilha.cst_pis_cofins = item.CST_PIS;
                // cst_pis_cofins, set just above, holds only the PIS code. The COFINS code is
                // copied separately into CST_COFINS.
                LER_XML_planilha.CST_PIS = item.CST_PIS;
                LER_XML_planilha.vPIS = item.vPIS;
                LER_XML_planilha.CST_COFINS = item.CST_COFINS;
                LER_XML_planilha.vCOFINS = item.vCOFINS;

                // Dados emitente/destinatário
                LER_XML_planilha.cnpj_referencia = item.cnpj_referencia;
                LER_XML_planilha.cnpj_emitente = item.cnpj_emitente;
                LER_XML_planilha.razao = item.razao;
                LER_XML_planilha.inscricao_estadual = item.inscricao_estadual;
                LER_XML_planilha.uf = item.uf;
                LER_XML_planilha.modelo = item.modelo;
                LER_XML_planilha.serie = item.serie;

                // Campos complementares
                LER_XML_planilha.base_icms = item.base_icms;
                LER_XML_planilha.aliq_icms = item.aliq_icms;
                LER_XML_planilha.ipi = item.ipi;
                LER_XML_planilha.frete = item.frete;
                LER_XML_planilha.vFCP = item.vFCP;
                LER_XML_planilha.vFCPST = item.vFCPST;
                LER_XML_planilha.seguro = item.seguro;
                LER_XML_planilha.outras = item.outras;
                LER_XML_planilha.desconto = item.desconto;
                // The total is copied from the item and not worked out again, so it keeps the same
                // terms as the item's own sum.
                LER_XML_planilha.total = item.total;
                LER_XML_planilha.aliq_PIS = item.aliq_PIS;
                LER_XML_planilha.base_PIS = item.base_PIS;
                LER_XML_planilha.aliq_COFINS = item.aliq_COFINS;
                LER_XML_planilha.base_COFINS = item.base_COFINS;
                LER_XML_planilha.aliq_SN = item.aliq_SN;
                LER_XML_planilha.icms_SN = item.icms_SN;

                // vUnCom, cod_produto_sped and total_danfe are not copied, so those stay at their
                // defaults in every spreadsheet row.
                lista_XML_planilha.Add(LER_XML_planilha);
            }
        }

        // ============================================================
        // 💾 CLASSE XML (Modelo 55)
        // ============================================================
        public class XML
        {
            public string cnpj_referencia { get; set; }
            public string cnpj_emitente { get; set; }
            public string situacao { get; set; }
            public string operacao { get; set; }
            public string razao { get; set; }
            /// <summary>
            /// The reader fills numero through Convert.ToInt32, so it holds whole numbers even
            /// though the property is a double.
            /// </summary>
            public double numero { get; set; }
            public DateTime data_emissao { get; set; }
            public DateTime data_entrada { get; set; }
            /// <summary>
            /// Taken from the nItem attribute of the det tag, and 0 when that attribute is not the
            /// first one.
            /// </summary>
            public double nItem { get; set; }
            public string cod_produto_sped { get; set; }
            public string cod_produto_xml { get; set; }
            /// <summary>
            /// Parsed after dots are removed and commas are turned into dots, as in the reader.
            /// </summary>
            public double quantidade { get; set; }
            public string unidade { get; set; }
            public string descricao { get; set; }
            public string chave { get; set; }
            public double vUnCom { get; set; }
            public double valor { get; set; }
            public string codigo_barra { get; set; }
            public double aliquota { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            public double cfop { get; set; }
            /// <summary>
            /// Set only from an ICMSOutraUF group, where CST and CSOSN are joined into one string.
            /// </summary>
            public string cst { get; set; }
            /// <summary>
            /// Filled only on spreadsheet rows, where it takes the PIS CST.
            /// </summary>
            public string cst_pis_cofins { get; set; }
            public double icms { get; set; }
            public double base_icms_st { get; set; }
            public double icms_st { get; set; }
            public double vFCPST { get; set; }
            public double vFCP { get; set; }

            public string CST_PIS { get; set; }
            public string vBC_PIS { get; set; }
            public string pPIS { get; set; }
            public double vPIS { get; set; }
            public string CST_COFINS { get; set; }
            public string vBC_COFINS { get; set; }
            public string pCOFINS { get; set; }
            public double vCOFINS { get; set; }

            public string inscricao_estadual { get; set; }
            public string uf { get; set; }
            /// <summary>
            /// Filled through Convert.ToInt32, so text that is not a whole number makes the reader
            /// throw for that file.
            /// </summary>
            public int modelo { get; set; }
            public int serie { get; set; }
            /// <summary>
            /// Filled only from vBCOutraUF inside an ICMSOutraUF group, and 0 for every other item.
            /// </summary>
            public double base_icms { get; set; }
            public double aliq_icms { get; set; }
            public double ipi { get; set; }
            public double frete { get; set; }
            public double seguro { get; set; }
            public double outras { get; set; }
            public double desconto { get; set; }
            /// <summary>
            /// Holds the control sum valor + icms_st + frete + outras + ipi + vFCPST - desconto,
            /// worked out once per item while it is read.
            /// </summary>
            public double total { get; set; }
            public double total_danfe { get; set; }
            public double aliq_PIS { get; set; }
            public double base_PIS { get; set; }
            public double aliq_COFINS { get; set; }
            public double base_COFINS { get; set; }
            public double aliq_SN { get; set; }
            public double icms_SN { get; set; }
        }
    }
}
