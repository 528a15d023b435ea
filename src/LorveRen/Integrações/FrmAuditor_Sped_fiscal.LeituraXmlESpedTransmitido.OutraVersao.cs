/*
 * Reads NF-e style XML files from a folder tree in parallel, flattens each file into a
 * tag-to-value dictionary with a regex, and builds one record per det element plus one header
 * record per invoice in the shared egs.lista_XML. It then matches every record's chave against the
 * ehg entries, copies the fields into fresh records, and sorts those whose key contains
 * Cnpj_auditoria into the model 65 or model 55 list. The second method reads a pipe-delimited SPED
 * text file line by line and carries state from one line to the next. The header record sets the
 * period and declarant, participant records fill egs.lista_Bloco0150_F, product records fill ehb,
 * and document records set the current document. Item records combine that state into entries of
 * lista_Historico_de_lancamentos_sped. Participants, products and the document record must
 * therefore appear in the file before the item records that refer to them, because lookups only
 * search the lists filled so far.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SQLite;
using System.Net.Http;
using System.Xml;
using LorveRen.W_classes;
using FuzzySharp.SimilarityRatio.Scorer.StrategySensitive;
using Microsoft.SqlServer.Server;
using OfficeOpenXml;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Builds the XML-side records for the audit; the caller reads egs.lista_XML,
        /// egs.lista_XML_planilha and egs.lista_XML_planilha_55 afterwards. For each file the
        /// header dictionary keeps the first value of each tag. Each det element then writes its
        /// own tags over that dictionary. Tags missing from an item keep the last value seen, which
        /// may come from the header or from an earlier item of the same file.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho)
        {
            
            // The progress form is a child of the same MDI parent and is closed only at the end of
            // the method, after all the matching work.
            FrmInformacoes frmInformacoes1 = new FrmInformacoes();
            frmInformacoes1.MdiParent = this.MdiParent;
            frmInformacoes1.Show();

            // Every output list is cleared, so each call starts from scratch; lista_Movimento_XML
            // is emptied here but not filled again by this method.
            egs.lista_Movimento_XML.Clear();
            egs.lista_XML_planilha.Clear();
            egs.lista_XML_planilha_55.Clear();

            egs.lista_XML.Clear();
            DirectoryInfo dir = new DirectoryInfo(caminho);
            // AllDirectories makes the search recurse into subfolders. With a three-letter
            // extension pattern, .NET also matches longer extensions that begin with xml.
            FileInfo[] Arquivos = dir.GetFiles("*.xml", SearchOption.AllDirectories);

            // Header records come from several threads at once, so they are gathered in a
            // thread-safe bag; their order does not follow the file order.
            var access_keyBag = new ConcurrentBag<Acesso_dados.XML>();

            StringBuilder strInvalidos = new StringBuilder();

            // The pattern is anchored at both ends, so it matches only a line that is exactly that
            // declaration, with double quotes and uppercase UTF-8.
            var headerRegex = new Regex(@"^<\?xml version=""1\.0"" encoding=""UTF-8""\?>$", RegexOptions.Compiled);
            // Group 1 takes everything between the first < and > (attributes included), and group
            // 2 takes the text up to the next closing tag, both lazily. For example, <det
            // nItem="1"><prod><cProd>7</cProd> gives group 1 det nItem="1" and group 2
            // <prod><cProd>7. Matches do not overlap, so a parent tag picks up its first child's
            // text. Singleline lets the dot cross line breaks.
            var regexdetalheConta = new Regex("<(.*?)>(.*?)<\\/.*?>", RegexOptions.Compiled | RegexOptions.Singleline);

            // Each file uses only its own locals apart from the bag and egs.lista_XML. An
            // exception thrown for any file, such as malformed XML or a missing required key,
            // leaves Parallel.ForEach as an AggregateException and ends the whole method.
            Parallel.ForEach(Arquivos, (fi) =>
            {
                Acesso_dados.XML xm = new Acesso_dados.XML();

                string XMLNfe = fi.FullName;

                XmlDocument xd = new XmlDocument();
                xd.Load(XMLNfe);

                // Only det elements in the NF-e namespace are selected, at any depth. A file
                // without that namespace yields a count of zero and adds nothing, even if its
                // dictionary is built.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xd.NameTable);
                nsmgr.AddNamespace("nf", "http://www.portalfiscal.inf.br/nfe");
                XmlNodeList nodeQuery = xd.SelectNodes("//nf:det", nsmgr);

                StringBuilder stringBuilder = new StringBuilder();
                // Saving with indentation puts each element on its own line, so the split and
                // TrimStart below can remove all whitespace between tags before the regex runs.
                using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, new XmlWriterSettings { Indent = true }))
                {
                    xd.Save(xmlWriter);
                }

                string xmlString = stringBuilder.ToString();

                // Remove a quebra de linha após a primeira linha - criar 1 linha de header

                var xmlLines = xmlString.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // Marks that the declaration line has already been kept as the single untrimmed
                // line; every other line loses its leading indentation.
                bool firstLineSkipped = false;

                stringBuilder.Clear();
                foreach (var line in xmlLines)
                {
                    if (!firstLineSkipped && headerRegex.IsMatch(line))
                    {
                        stringBuilder.Append(line);
                        firstLineSkipped = true;
                    }
                    else
                    {
                        stringBuilder.Append(line.TrimStart());
                    }
                }

                string finalString = stringBuilder.ToString();

                var matchCollection = regexdetalheConta.Matches(finalString);
                // Keys are the lowercased text of group 1. When a tag name repeats, for example a
                // CNPJ element in two sections, the one that comes first in document order is
                // kept.
                Dictionary<string, string> dicionario = new Dictionary<string, string>();

                foreach (Match match in matchCollection)
                {
                    Group groupnome = match.Groups[1];
                    Group groupValor = match.Groups[2];

                    if (groupnome.Length <= 0)
                        continue;

                    if (string.IsNullOrEmpty(groupnome.Value))
                        continue;

                    if (!dicionario.ContainsKey(groupnome.Value.ToLower()))
                        dicionario.Add(groupnome.Value.ToLower(), groupValor.Value);
                }

                // Returning from the lambda skips only this file; a file with no nitem key
                // produces neither a header nor any items.
                if (!dicionario.TryGetValue("nitem", out string valor))
                {
                    return;
                }

                // The record type is checked once per file by reflection for an nItem property;
                // without it, no file produces output.
                if (xm.GetType().GetProperty("nItem") == null)
                {
                    return;
                }

                // These indexers throw KeyNotFoundException when a tag is absent, which stops the
                // whole parallel loop. That is why only the optional fields below go through
                // TryGetValue.
                if (nodeQuery.Count > 0)
                {
                    xm.modelo = System.Convert.ToInt32(dicionario["mod"]);
                    xm.chave = (dicionario["chnfe"]);
                    xm.numero = System.Convert.ToInt32(dicionario["nnf"]);

                    xm.data_emissao = dicionario["dhemi"];
                    xm.data_entrada = xm.data_emissao;

                    xm.cnpj_emitente = dicionario["cnpj"];
                    xm.razao = dicionario["xnome"];
                    xm.uf = dicionario["uf"];
                    xm.inscricao_estadual = dicionario["ie"];

                    if (dicionario.TryGetValue("codigomunicipio", out string cidade))
                    {
                        xm.cidade = cidade;
                    }

                    if (dicionario.TryGetValue("codigopais", out string cidadest))
                    {
                        xm.cidadest = cidadest;
                    }

                    if (dicionario.TryGetValue("snome", out string serie))
                    {
                        xm.serie = serie;
                    }

                    // For model 65 the reference CNPJ is the first cnpj tag itself; every other
                    // model takes cpfcnpjparceiro, the same rule that is applied per item further
                    // down.
                    if (System.Convert.ToInt32(dicionario["mod"]) == 65)
                    {
                        xm.cnpj_referencia = dicionario["cnpj"];
                    }
                    else
                    {
                        xm.cnpj_referencia = dicionario["cpfcnpjparceiro"];
                    }

                    // A valor of zero marks a header whose totals are not filled yet; the first
                    // item fills it at the a1 check.
                    xm.valor = 0;

                    Acesso_dados.XML xm_aux = new Acesso_dados.XML();

                    // a1 stays true until the first item has copied its values into the header, so
                    // only the first det item supplies the header's tax fields.
                    bool a1 = true;
                    for (int w = 0; w < nodeQuery.Count; w++)
                    {
                        xm_aux = new Acesso_dados.XML();
                        XmlDocument doc = new XmlDocument();
                        var element = nodeQuery[w];

                        // The det element's outer XML is compacted the same way as the whole file,
                        // so the regex sees tags that touch each other.
                        var parentXmlLines = element.OuterXml.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                        StringBuilder innerStringBuilder = new StringBuilder();
                        foreach (var line in parentXmlLines)
                        {
                            innerStringBuilder.Append(line.TrimStart());
                        }

                        doc.LoadXml(innerStringBuilder.ToString());
                        // Unlike the header pass, these matches overwrite existing keys, so within
                        // one item the last occurrence of a tag wins.
                        var listNodeCollect = regexdetalheConta.Matches(innerStringBuilder.ToString());
                        List<string> listNodeList = new List<string>();

                        foreach (Match match in listNodeCollect)
                        {
                            Group groupnome = match.Groups[1];
                            Group groupValor = match.Groups[2];

                            listNodeList.Add(groupnome.Value);

                            if (groupnome.Length <= 0)
                                continue;

                            if (string.IsNullOrEmpty(groupnome.Value))
                                continue;

                            dicionario[groupnome.Value.ToLower()] = groupValor.Value;
                        }

                        // The mapper receives the merged dictionary and the item record; any
                        // property it sets that is also assigned explicitly below ends up with the
                        // explicit value.
                        NFePropertyMapper mapper = new NFePropertyMapper();
                        mapper.MapearPropriedades(dicionario, xm_aux);

                        xm_aux.data_emissao = dicionario["dhemi"];
                        xm_aux.data_entrada = xm_aux.data_emissao;

                        xm_aux.cnpj_emitente = dicionario["cnpj"];
                        xm.razao = dicionario["xnome"];
                        xm.uf = dicionario["uf"];
                        xm.inscricao_estadual = dicionario["ie"];

                        if (dicionario.TryGetValue("codigomunicipio", out string cidade5))
                        {
                            xm.cidade = cidade5;
                        }

                        if (dicionario.TryGetValue("codigopais", out string cidadest5))
                        {
                            xm.cidadest = cidadest5;
                        }

                        if (dicionario.TryGetValue("snome", out string serie5))
                        {
                            xm.serie = serie5;
                        }

                        xm_aux.valor = (System.Convert.ToDouble(xm_aux.valor));
                        xm_aux.desconto = (System.Convert.ToDouble(xm_aux.desconto));
                        xm_aux.aliq_icms = (System.Convert.ToDouble(xm_aux.aliq_icms));
                        xm_aux.base_icms = (System.Convert.ToDouble(xm_aux.base_icms));
                        xm_aux.icms = (System.Convert.ToDouble(xm_aux.icms));
                        xm_aux.frete = (System.Convert.ToDouble(xm_aux.frete));
                        xm_aux.seguro = (System.Convert.ToDouble(xm_aux.seguro));
                        xm_aux.outras = (System.Convert.ToDouble(xm_aux.outras));
                        xm_aux.ipi = (System.Convert.ToDouble(xm_aux.ipi));
                        xm_aux.vBC_ST = (System.Convert.ToDouble(xm_aux.vBC_ST));
                        xm_aux.icms_st = (System.Convert.ToDouble(xm_aux.icms_st));
                        xm_aux.vPIS = (System.Convert.ToDouble(xm_aux.vPIS));
                        xm_aux.vCOFINS = (System.Convert.ToDouble(xm_aux.vCOFINS));
                        xm_aux.base_PIS = (System.Convert.ToDouble(xm_aux.base_PIS));
                        xm_aux.aliq_PIS = (System.Convert.ToDouble(xm_aux.aliq_PIS));
                        xm_aux.base_COFINS = (System.Convert.ToDouble(xm_aux.base_COFINS));
                        xm_aux.aliq_COFINS = (System.Convert.ToDouble(xm_aux.aliq_COFINS));

                        // When tp is ENTRADA the CFOP is forced to 1949, whatever the mapper set;
                        // a CFOP that is still empty or null becomes 0000.
                        if (dicionario["tp"] == "ENTRADA")
                        {
                            xm_aux.cfop = "1949";
                        }

                        if (xm_aux.cfop == "" || xm_aux.cfop == null)
                        {
                            xm_aux.cfop = "0000";
                        }

                        xm_aux.ncm = dicionario["ncm"];

                        if (dicionario.TryGetValue("cest", out string cest))
                        {
                            xm_aux.cest = cest;
                        }

                        // cst, xprod, ean, chnfe and the others are read with the indexer, so an
                        // item missing any of them throws and ends the run.
                        xm_aux.cst = dicionario["cst"];
                        xm_aux.descricao = dicionario["xprod"];
                        xm_aux.codigo_barra = dicionario["ean"];
                        xm_aux.data_emissao = dicionario["dhemi"];
                        xm_aux.data_entrada = xm_aux.data_emissao;

                        xm_aux.chave = dicionario["chnfe"];
                        xm_aux.cnpj_emitente = dicionario["cnpj"];
                        xm_aux.inscricao_estadual = dicionario["ie"];
                        xm_aux.UF = dicionario["uf"];
                        xm_aux.razao = dicionario["xnome"];
                        if (System.Convert.ToInt32(dicionario["mod"]) != 65)
                            xm_aux.cnpj_referencia = dicionario["cpfcnpjparceiro"];
                        if (System.Convert.ToInt32(dicionario["mod"]) == 65)
                        {
                            xm_aux.cnpj_referencia = dicionario["cnpj"];
                        }

                        xm_aux.modelo = System.Convert.ToInt32(dicionario["mod"]);

                        try
                        {
                            xm_aux.valor = System.Convert.ToDouble(dicionario["vprod"]);
                        }
                        catch (Exception)
                        {
                            xm_aux.valor = 0;
                        }

                        try
                        {
                            xm_aux.desconto = System.Convert.ToDouble(dicionario["vdesc"]);
                        }
                        catch (Exception)
                        {
                            xm_aux.desconto = 0;
                        }

                        // The number and item index are required. Convert.ToInt32 throws on
                        // missing or non-numeric text, and nothing catches it here.
                        xm_aux.numero = System.Convert.ToInt32(dicionario["nnf"]);

                        xm_aux.nItem = System.Convert.ToInt32(dicionario["nitem"]);

                        xm_aux.cod_produto_xml = dicionario["cprod"];

                        try
                        {
                            xm_aux.quantidade = System.Convert.ToDouble(dicionario["qcom"]);
                        }
                        catch (Exception)
                        {
                            xm_aux.quantidade = 0;
                        }

                        // Each field is reset to zero before its try, so the empty catch blocks
                        // leave zero rather than a value from the mapper.
                        xm_aux.aliq_icms = 0;
                        try
                        {
                            xm_aux.aliq_icms = System.Convert.ToDouble(dicionario["aliquotaicms"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.base_icms = 0;
                        try
                        {
                            xm_aux.base_icms = System.Convert.ToDouble(dicionario["basecalculoicms"]);
                        }
                        catch (Exception)
                        {
                            xm_aux.base_icms = 0;
                        }

                        xm_aux.icms = 0;
                        try
                        {
                            xm_aux.icms = System.Convert.ToDouble(dicionario["aliquotavalor"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.frete = 0;
                        try
                        {
                            xm_aux.frete = System.Convert.ToDouble(dicionario["valorfrete"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.seguro = 0;
                        try
                        {
                            xm_aux.seguro = System.Convert.ToDouble(dicionario["seguro"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.outras = 0;
                        try
                        {
                            xm_aux.outras = System.Convert.ToDouble(dicionario["outrasdespesas"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.ipi = 0;
                        try
                        {
                            xm_aux.ipi = System.Convert.ToDouble(dicionario["valoripi"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.vBC_ST = 0;
                        try
                        {
                            xm_aux.vBC_ST = System.Convert.ToDouble(dicionario["basecalculoicmsst"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.icms_st = 0;
                        try
                        {
                            xm_aux.icms_st = System.Convert.ToDouble(dicionario["aliquotaoutrost"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.vPIS = 0;
                        try
                        {
                            xm_aux.vPIS = System.Convert.ToDouble(dicionario["valorpis"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.vCOFINS = 0;
                        try
                        {
                            xm_aux.vCOFINS = System.Convert.ToDouble(dicionario["valorcofins"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.base_COFINS = 0;
                        try
                        {
                            xm_aux.base_COFINS = System.Convert.ToDouble(dicionario["basecalculocofins"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.aliq_COFINS = 0;
                        try
                        {
                            xm_aux.aliq_COFINS = System.Convert.ToDouble(dicionario["aliquotaporcentualcofins"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.base_PIS = 0;
                        try
                        {
                            xm_aux.base_PIS = System.Convert.ToDouble(dicionario["basecalculopis"]);
                        }
                        catch (Exception)
                        {

                        }

                        xm_aux.aliq_PIS = 0;
                        try
                        {
                            xm_aux.aliq_PIS = System.Convert.ToDouble(dicionario["aliquotaporcentuaispis"]);
                        }
                        catch (Exception)
                        {

                        }

                        // icms_SN is copied from aliq_SN only when the Simples Nacional rate
                        // parses; otherwise both remain zero.
                        xm_aux.aliq_SN = 0;
                        try
                        {
                            xm_aux.aliq_SN = System.Convert.ToDouble(dicionario["aliquotasimplesnacional"]);
                            xm_aux.icms_SN = xm_aux.aliq_SN;
                        }
                        catch (Exception)
                        {

                        }

                        // The item record is passed to egs.verificaridentificacaoxml before its
                        // total is computed.
                        egs.verificaridentificacaoxml(xm_aux);

                        // desconto, frete, seguro and outras are the invoice's amounts (vDesc and
                        // the like), so they enter the total as read.
                        xm_aux.total = xm_aux.valor + xm_aux.frete + xm_aux.seguro + xm_aux.outras + xm_aux.ipi - xm_aux.desconto;

                        if (a1 )
                        {
                            // The header's valor comes from the vnf tag, not from the item sum.
                            // Its other amounts are those of the first item, and the item inherits
                            // the header's model.
                            if (xm.valor == 0)
                            {
                                xm_aux.modelo = xm.modelo;
                                xm.valor = System.Convert.ToDouble(dicionario["vnf"]);
                                xm.desconto = xm_aux.desconto;
                                xm.frete = xm_aux.frete;
                                xm.total = xm_aux.total;
                                xm.seguro = xm_aux.seguro;
                                xm.outras = xm_aux.outras;

                                xm.aliq_icms = xm_aux.aliq_icms;
                                xm.base_icms = xm_aux.base_icms;
                                xm.icms = xm_aux.icms;
                                xm.frete = xm_aux.frete;
                                xm.seguro = xm_aux.seguro;
                                xm.outras = xm_aux.outras;
                                xm.ipi = xm_aux.ipi;
                                xm.vBC_ST = xm_aux.vBC_ST;
                                xm.icms_st = xm_aux.icms_st;
                                xm.cfop = xm_aux.cfop;
                                xm.vPIS = xm_aux.vPIS;
                                xm.vCOFINS = xm_aux.vCOFINS;
                                xm.base_COFINS = xm_aux.base_COFINS;
                                xm.aliq_COFINS = xm_aux.aliq_COFINS;
                                xm.base_PIS = xm_aux.base_PIS;
                                xm.aliq_PIS = xm_aux.aliq_PIS;
                                xm.CST_COFINS = xm_aux.CST_COFINS;
                                xm.CST_PIS = xm_aux.CST_PIS;

                                xm.aliq_SN = xm_aux.aliq_SN;
                                xm.icms_SN = xm_aux.icms_SN;

                                // For model 75, emitter, CST and reference come from the remetente
                                // and destinatario keys instead of the CNPJ values set earlier.
                                if (xm_aux.modelo == 75)
                                {
                                    xm.cnpj_emitente = dicionario["cpfcnpjremetente"];
                                    xm.cst = dicionario["cst"];
                                    xm.cnpj_referencia = dicionario["cpfcnpjdestinatario"];
                                }

                                a1 = false;
                            }
                        }

                        // The total already includes outras, so zeroing it here changes only the
                        // stored field. An item with outras 5 keeps total 110 but shows outras 0.
                        xm_aux.outras = 0;
                        // List<T> is not thread-safe, so items from different files are added
                        // under a lock on the list itself.
                        lock (egs.lista_XML)
                        {
                            egs.lista_XML.Add(xm_aux);
                        }

                    }
                    // A header is added only for files with at least one det element, after all of
                    // that file's items.
                    access_keyBag.Add(xm);

                }

            });

            // This runs after Parallel.ForEach has returned on the calling thread, so the headers
            // are appended after all item records without a lock.
            egs.lista_XML.AddRange(access_keyBag);

            // Only ehg entries whose Empresa is null, S, E or 1 are kept, and they are grouped by
            // chave. The dictionary is built once, so removing entries from ehg later does not
            // remove them from it.
            var listsped = ehg.Where(ID => ID.Empresa == null || ID.Empresa == "S" || ID.Empresa == "E" || ID.Empresa == 1.ToString()).GroupBy(a => a.chave).ToDictionary(g => g.Key, g => g.ToList());

            Acesso_dados.XML xm_a1 = new Acesso_dados.XML();

            foreach (Acesso_dados.XML item in egs.lista_XML)
            {
                xm_a1 = new Acesso_dados.XML();

                // analisado is set when a match is found but is not read later in this loop.
                string analisado = Cnf.E;
                // Once ehg has been emptied by the removals below, no further records are looked
                // up. While it is not empty, several records with the same chave can all find the
                // same first entry in listsped.
                if (ehg.Count() > 0)
                {
                    if (listsped.TryGetValue(item.chave, out List<notas_lancadas_do_sped_fiscal> dicionarioItensfiscais_sped))
                    {
                        if (dicionarioItensfiscais_sped != null)
                        {
                            foreach (notas_lancadas_do_sped_fiscal item3 in dicionarioItensfiscais_sped)
                            {
                                // Only the first grouped entry for the key is used, and it is
                                // removed from ehg. Its operacao value is remapped between two
                                // pairs of Cnf values.
                                xm_a1.data_emissao = item3.Emissao;
                                xm_a1.data_entrada = item3.Entrada;
                                xm_a1.situacao = item3.situacao;
                                xm_a1.operacao = item3.Operacao_Entrada_saida;
                                if (xm_a1.operacao == Cnf.DL)
                                {
                                    xm_a1.operacao = Cnf.ee;
                                }
                                if (xm_a1.operacao == Cnf.at)
                                {
                                    xm_a1.operacao = Cnf.Ho;
                                }
                                ehg.Remove(item3);
                                analisado = Cnf.CP;
                                break;
                            }
                        }
                    }
                }

                // The record's own dates overwrite the dates taken from the matched entry, so only
                // situacao and operacao survive from the match.
                xm_a1.numero = System.Convert.ToDouble(item.numero);
                xm_a1.data_emissao = item.data_emissao;
                xm_a1.data_entrada = item.data_entrada;

                xm_a1.nItem = item.nItem;
                xm_a1.cod_produto_xml = item.cod_produto_xml;
                xm_a1.quantidade = item.quantidade;
                xm_a1.unidade = item.unidade;
                xm_a1.descricao = item.descricao;
                xm_a1.chave = item.chave;
                xm_a1.codigo_barra = item.codigo_barra;
                xm_a1.ncm = item.ncm;
                xm_a1.cest = item.cest;
                xm_a1.cfop = item.cfop;
                xm_a1.cst = item.cst;
                xm_a1.valor = item.valor;
                xm_a1.icms = item.icms;
                xm_a1.icms_st = item.icms_st;
                xm_a1.cst_pis_cofins = item.CST_PIS;
                xm_a1.CST_PIS = item.CST_PIS;
                xm_a1.vPIS = item.vPIS;
                xm_a1.CST_COFINS = item.CST_COFINS;
                xm_a1.vCOFINS = item.vCOFINS;
                xm_a1.cnpj_referencia = item.cnpj_referencia;
                xm_a1.cnpj_emitente = item.cnpj_emitente;
                xm_a1.razao = item.razao;
                xm_a1.inscricao_estadual = item.inscricao_estadual;
                xm_a1.uf = item.uf;
                xm_a1.modelo = item.modelo;
                xm_a1.serie = item.serie;
                xm_a1.base_icms = item.base_icms;
                xm_a1.aliq_icms = item.aliq_icms;
                xm_a1.ipi = item.ipi;
                xm_a1.frete = item.frete;
                xm_a1.seguro = item.seguro;
                xm_a1.outras = item.outras;
                xm_a1.desconto = item.desconto;
                xm_a1.total = item.total;
                xm_a1.aliq_PIS = item.aliq_PIS;
                xm_a1.base_PIS = item.base_PIS;
                xm_a1.aliq_COFINS = item.aliq_COFINS;
                xm_a1.base_COFINS = item.base_COFINS;
                xm_a1.aliq_SN = item.aliq_SN;
                xm_a1.icms_SN = item.icms_SN;

                // Only records whose key contains Cnpj_auditoria are kept, split by model. Records
                // of any other model, headers included, go to neither list.
                if (xm_a1.modelo == 65 && item.chave.Contains(Cnpj_auditoria))
                {
                    egs.lista_XML_planilha.Add(xm_a1);
                } 
                if (xm_a1.modelo == 55 && item.chave.Contains(Cnpj_auditoria))
                {
                    egs.lista_XML_planilha_55.Add(xm_a1);
                }
            }

            frmInformacoes1.Close();

        }

        /// <summary>
        /// Parses one SPED file for the declarant found in its header and adds an entry to
        /// lista_Historico_de_lancamentos_sped for each item record. Each entry is tagged with
        /// sped_para_auditar, the current document's fields, the participant and product data, and
        /// the amounts.
        /// </summary>
        public void ImportacaoSpedFiscal_transmitido_auditar(string caminho, string sped_para_auditar)
        {
            // DoEvents lets the form handle pending messages, since the whole read runs on the UI
            // thread; it is repeated for every line.
            Application.DoEvents();
            // The period bounds are fixed on every call; a header dated outside them ends the
            // read.
            InicialDOT = new DateTime(2023, 01, 01);
            FinalDOT = new DateTime(2025, 12, 31);
            // The participant and product lists are cleared, but
            // lista_Historico_de_lancamentos_sped is not, so repeated calls add to the entries
            // already there.
            egs.lista_Bloco0150_F.Clear();
            ehb.Clear();

            string caminho2 = caminho;

            if (File.Exists(caminho2))
            {
                try
                {
                    // Encoding.Default reads the file with the system's default encoding rather
                    // than detecting UTF-8.
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        string linha;

                        // These hold the current header and document values; item records read
                        // whatever the last header and document record left here.
                        string Codigoempresa = Cnf.E;
                        string NomeEmpresa = Cnf.E;
                        string cnpj = Cnf.E;

                        string modelo = Cnf.E;
                        string serie = Cnf.E;
                        string numero = Cnf.E;
                        string codProd = Cnf.E;
                        string cnpj_parceiro = Cnf.E;
                        string chave = Cnf.E;
                        string numeroitem = Cnf.E;
                        string entradasaida = Cnf.E;
                        string analisado = Cnf.E;
                        string entrada = Cnf.E;

                        double codigo_Identificacao = 0;

                        // The date stays at the current time until a header parses, and it is this
                        // value that the period check compares.
                        DateTime emissao = DateTime.Now;

                        while ((linha = reader.ReadLine()) != null)
                        {
                            Application.DoEvents();

                            // SPED lines begin with a pipe, so field 0 is empty and field 1 is the
                            // record code. For example, |X|a|b| splits into an empty string, X, a,
                            // b and an empty string. Lines with fewer than four fields are
                            // skipped.
                            string[] substring = linha.Split('|');

                            if (substring.Length < 4)
                            {
                                continue;
                            }

                            if (substring[1] == Cnf.dd)
                            {
                                try
                                {
                                    // The declarant is found by exact match of its CNPJ in
                                    // egs.listaEmpresas. When nothing matches, the code and name
                                    // keep their previous values.
                                    emissao = DateTime.ParseExact(substring[4], Cnf.Fs, null);
                                    Codigoempresa = substring[6];
                                    cnpj = substring[7];
                                    foreach (W_classes.minhareceita.Empresa item3 in egs.listaEmpresas)
                                    {
                                        if (item3.Cnpj == cnpj)
                                        {
                                            codigo_Identificacao = item3.id_sistema_interno;
                                            NomeEmpresa = item3.RazaoSocial;
                                            break;
                                        }
                                    }

                                }
                                catch (Exception)
                                {
                                    // When the header fields fail to parse, a message is shown and
                                    // the date and company keep their previous values.
                                    MessageBox.Show(Cnf.Ctn, Cnf.af);

                                }
                                // Leaving the loop here stops the whole file from being read; no
                                // later records are processed.
                                if (emissao >= InicialDOT && emissao <= FinalDOT)
                                {

                                }
                                else { break; }
                                // A declarant with this identifier also ends the read right after
                                // the header.
                                if (codigo_Identificacao == 1478)
                                {
                                    break;
                                }
                            }

                            // Participant record: code, name and registration fields are stored.
                            // When field 5 equals Cnf.E, field 6 is used as the CNPJ.
                            if (substring[1] == Cnf.fg)
                            {
                                if (substring.Length < 8)
                                {
                                    continue;
                                }

                                Acesso_dados.Bloco0150_F bloco0150_F = new Acesso_dados.Bloco0150_F();
                                bloco0150_F.codigo_0150_F = substring[2];
                                bloco0150_F.razao_0150_F = substring[3];
                                bloco0150_F.cnpj_0150_F = substring[5];
                                if (bloco0150_F.cnpj_0150_F == Cnf.E)
                                {
                                    bloco0150_F.cnpj_0150_F = substring[6];
                                }
                                bloco0150_F.inscricao_0150_F = substring[7];
                                bloco0150_F.codmunicipio_0150_F = substring[8];
                                egs.lista_Bloco0150_F.Add(bloco0150_F);

                            }

                            if (substring[1] == Cnf.fH)
                            {
                                bloco0200 bloco0200inic = new bloco0200();
                                // The product code is cleaned with the Cnf.CTb pattern. The
                                // cleaned form is kept only when it matches Cnf.CTC; otherwise the
                                // raw field is stored. The quantity is always set to 1.
                                string caracter = Regex.Replace(substring[2], Cnf.CTb, Cnf.E);
                                if (Regex.IsMatch(caracter, Cnf.CTC))
                                {
                                    bloco0200inic.codigoproduto0200 = caracter;
                                }
                                else
                                {
                                    bloco0200inic.codigoproduto0200 = substring[2];

                                }
                                bloco0200inic.descricaoproduto0200 = substring[3];
                                bloco0200inic.codbarraproduto0200 = substring[4];
                                bloco0200inic.ncmproduto0200 = substring[8];
                                bloco0200inic.cest0200 = substring[13];
                                bloco0200inic.unidade0200 = substring[6];
                                bloco0200inic.quantidade0220 = 1;
                                bloco0200inic.TIPO_ITEM = substring[7];
                                ehb.Add(bloco0200inic);
                                codProd = substring[2];
                            }

                            // Document record: its fields become the current document for the item
                            // records that follow. The entry date comes from field 11, or from
                            // field 10 when field 11 equals Cnf.E.
                            if (substring[1] == Cnf.dH)
                            {
                                modelo = substring[5];
                                numero = substring[8];
                                chave = substring[9];
                                entradasaida = substring[16];
                                entrada = substring[11];
                                if (entrada == Cnf.E)
                                {
                                    entrada = substring[10];
                                }
                                numeroitem = substring[6];
                                cnpj_parceiro = substring[4];
                                serie = substring[7];
                                analisado = Cnf.CP;
                            }

                            // Item record: builds one entry from the current header, the current
                            // document and field values on this line.
                            if (substring[1] == Cnf.fh)
                            {
                                analisado = Cnf.HB;

                                Historico_de_lancamentos_sped lancamentos_Sped = new Historico_de_lancamentos_sped();
                                lancamentos_Sped.sped_para_auditar = sped_para_auditar;
                                lancamentos_Sped.referencia_mes = emissao;
                                lancamentos_Sped.empresa = Codigoempresa;
                                lancamentos_Sped.modelo_sped = modelo;

                                lancamentos_Sped.codigo_declarante = codigo_Identificacao;

                                lancamentos_Sped.nome_declarante = NomeEmpresa;

                                lancamentos_Sped.cnpj_declarante = cnpj;
                                lancamentos_Sped.serie = serie;
                                lancamentos_Sped.numero = Convert.ToDouble(numero);

                                lancamentos_Sped.codigo_item = substring[3];

                                // The participant is found by linear search for the code taken
                                // from field 4 of the document record. The first match supplies
                                // CNPJ, name and registration.
                                foreach (Acesso_dados.Bloco0150_F item in egs.lista_Bloco0150_F)
                                {
                                    if (item.codigo_0150_F == cnpj_parceiro)
                                    {
                                        lancamentos_Sped.cnpj_fornecedor = item.cnpj_0150_F;
                                        lancamentos_Sped.nome_fornecedor = item.razao_0150_F;
                                        lancamentos_Sped.ie_fornecedor = item.inscricao_0150_F;
                                        // The state comes from the first two characters of the
                                        // municipality code. Any failure here, including a code
                                        // shorter than two characters, leaves the state and city
                                        // fields unset.
                                        try
                                        {
                                            lancamentos_Sped.ibge_fornecedor = egt.ufestado(item.codmunicipio_0150_F.Substring(0, 2));
                                            global::A.G.cos? cidades = egu.A(item.codmunicipio_0150_F);
                                            lancamentos_Sped.cidade = cidades.Value.A();
                                        }
                                        catch (Exception)
                                        {


                                        }
                                        break;
                                    }
                                }

                                // An entry date that does not parse leaves data_entrada at its
                                // default.
                                try
                                {
                                    lancamentos_Sped.data_entrada = DateTime.ParseExact(entrada, Cnf.Fs, null);
                                }
                                catch (Exception)
                                {

                                }

                                lancamentos_Sped.chave = chave;
                                lancamentos_Sped.unidade = substring[6];
                                // The quantity is parsed without a guard. A value that does not
                                // convert reaches the outer catch and stops the rest of the file,
                                // keeping the entries already added.
                                lancamentos_Sped.quantidade = Convert.ToDouble(substring[5]);

                                // The first product in ehb whose stored code equals field 3
                                // supplies description, NCM, CEST and barcode; when none matches,
                                // these stay unset.
                                foreach (bloco0200 item2 in ehb)
                                {
                                    if (item2.codigoproduto0200 == substring[3])
                                    {
                                        lancamentos_Sped.descricao = item2.descricaoproduto0200;
                                        lancamentos_Sped.ncm = item2.ncmproduto0200;
                                        lancamentos_Sped.cest = item2.cest0200;
                                        lancamentos_Sped.codigo_barra = item2.codbarraproduto0200;

                                        break;
                                    }
                                }
                                lancamentos_Sped.cst = substring[10];
                                lancamentos_Sped.cfop = substring[11];

                                lancamentos_Sped.valor = 0;
                                // Each amount stays zero when its field equals Cnf.E; otherwise it
                                // is parsed with the current culture.
                                if (substring[7] != Cnf.E)
                                {
                                    lancamentos_Sped.valor = Convert.ToDouble(substring[7]);
                                }

                                lancamentos_Sped.desconto = 0;
                                if (substring[8] != Cnf.E)
                                {
                                    lancamentos_Sped.desconto = Convert.ToDouble(substring[8]);
                                }

                                lancamentos_Sped.baseCalculo = 0;
                                if (substring[13] != Cnf.E)
                                {
                                    lancamentos_Sped.baseCalculo = Convert.ToDouble(substring[13]);
                                }
                                lancamentos_Sped.valor_icms = 0;
                                if (substring[15] != Cnf.E)
                                {
                                    lancamentos_Sped.valor_icms = Convert.ToDouble(substring[15]);
                                }
                                lancamentos_Sped.aliquota = substring[14];

                                // Items whose CFOP equals any of four Cnf values are left out of
                                // the history; every other item is added.
                                if (lancamentos_Sped.cfop != Cnf.fk && lancamentos_Sped.cfop != Cnf.fm && lancamentos_Sped.cfop != Cnf.fn && lancamentos_Sped.cfop != Cnf.fp)
                                {
                                    lista_Historico_de_lancamentos_sped.Add(lancamentos_Sped);
                                }

                            }

                            Application.DoEvents();
                        }

                    }
                }

                catch (Exception ex)
                {
                    // Any exception while reading ends the import with the message and stack
                    // trace; entries added before the failure are kept.
                    string errorMessage = Cnf.aK + ex.Message + Cnf.ak + ex.StackTrace;

                    MessageBox.Show(errorMessage, Cnf.aL, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else
            {
                // When the file does not exist only a warning is shown; the lists cleared above
                // stay empty.
                MessageBox.Show(Cnf.da + caminho2 + Cnf.dJ, Cnf.DO, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }

}
