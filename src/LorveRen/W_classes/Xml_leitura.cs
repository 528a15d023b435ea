/*
 * Reads item-level data out of the files found under a path, turns each matched item into an
 * Xml_leitura.XML record, and exposes the results in the public lists lista_XML and
 * lista_XML_planilha. LerArquivosXmlNFeModelo55 takes either one file or a folder and reads the
 * files in parallel. For each file it takes header values with regexes (the values stored as
 * modelo, serie, numero, the date, chave, the emitente and destination fields, infCpl), then cuts
 * each item's fields out of the item text between start and end markers held in StringTable.
 * Workers put finished records into one shared ConcurrentBag. Only after Parallel.ForEach returns
 * are they moved into lista_XML and copied, record by record, into lista_XML_planilha, and both
 * lists are rebuilt by every call.
 */
using LorveRen;
using App.Resources;
using Resources;
using StringTable = Resources.StringTable;
using FirebirdSql.Data.FirebirdClient;
using Npgsql;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace LorveRen.W_classes
{
    /// <summary>
    /// Holds the parsed records in two public lists and fills them through
    /// LerArquivosXmlNFeModelo55. The lists are plain List&lt;XML&gt; instances, filled only on the
    /// calling thread after the parallel read has finished, so a caller should read them only once
    /// the method has returned.
    /// </summary>
    public class Xml_leitura
    {
        #region Declarações

        //Objetos
        Acesso_dados acesso_dados = new Acesso_dados();
        Monitor_de_XML monitor_xml = new Monitor_de_XML();

        /// <summary>
        /// Receives the records of the latest call, in the order the ConcurrentBag enumerates them.
        /// That order is not tied to the order of the files or of the items inside a file.
        /// </summary>
        public List<XML> lista_XML = new List<XML>();
        /// <summary>
        /// Holds one new XML object per entry of lista_XML, with the same field values. Changing a
        /// record here does not change the matching record in lista_XML, because the objects are
        /// separate.
        /// </summary>
        public List<XML> lista_XML_planilha = new List<XML>();
        CodeTable tabela_codigos = new CodeTable();
        #region Propriedades

        /// <summary>
        /// One record per matched item. The header values of a file (the values stored in modelo,
        /// serie, numero, chave, the dates, razao, uf, the cnpj fields, inscricao_estadual and
        /// infCpl) are repeated on every item record of that file. The remaining fields come from
        /// that item's own text, and total is computed from them.
        /// </summary>
        public class XML
        {
            public string cnpj_referencia { get; set; }
            public string cnpj_emitente { get; set; }
            public string situacao { get; set; }
            public string operacao { get; set; }
            public string razao { get; set; }
            /// <summary>
            /// Stored as a double, but the reader fills it from Convert.ToInt32, so it only ever
            /// holds whole numbers within the int range.
            /// </summary>
            public double numero { get; set; }
            public DateTime data_emissao { get; set; }
            public DateTime data_entrada { get; set; }
            public double nItem { get; set; }
            public string cod_produto_sped { get; set; }
            public string cod_produto_xml { get; set; }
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
            /// Can hold up to three pieces joined together. The reader sets it from one marker
            /// pair, then appends the text found between two further marker pairs in the same
            /// section.
            /// </summary>
            public string cst { get; set; }
            /// <summary>
            /// The reader never fills this on lista_XML records. It is set only on the
            /// lista_XML_planilha copies, from CST_PIS.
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
            public int modelo { get; set; }
            public int serie { get; set; }
            public double base_icms { get; set; }
            public double aliq_icms { get; set; }
            public double ipi { get; set; }
            public double frete { get; set; }
            public double seguro { get; set; }
            public double outras { get; set; }
            public double desconto { get; set; }
            /// <summary>
            /// Computed by the reader as valor + icms_st + frete + outras + ipi + vFCPST -
            /// desconto, after all item fields have been parsed.
            /// </summary>
            public double total { get; set; }
            public double total_danfe { get; set; }
            public double aliq_PIS { get; set; }
            public double base_PIS { get; set; }
            public double aliq_COFINS { get; set; }
            public double base_COFINS { get; set; }
            public double aliq_SN { get; set; }
            public double icms_SN { get; set; }
            public string infCpl { get; set; }
        }
        #endregion

        #endregion
        #region Métodos

        /// <summary>
        /// Scans the folder tree (or reads the one file given), turns every matched item into an
        /// XML record, then rebuilds lista_XML_planilha from lista_XML.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho, bool lerModelo65)
        {
            // These clears act on acesso_dados's lists, which are separate from this class's
            // lista_XML and lista_XML_planilha. lista_XML is cleared too, so a second call on the
            // same instance lists only the records it reads.
            acesso_dados.lista_Movimento_XML.Clear();
            acesso_dados.lista_XML_planilha.Clear();
            acesso_dados.lista_XML.Clear();
            lista_XML.Clear();

            // The DirectoryInfo is built even when caminho names a file, but GetFiles is only
            // called for a folder. If caminho is neither an existing file nor an existing folder,
            // GetFiles throws before the try block. The exception then reaches the caller, after
            // the lists above have already been cleared.
            DirectoryInfo d = new DirectoryInfo(@caminho);
            // A single file is read alone. For a folder the search runs through all subfolders,
            // so files in nested folders are read too.
            FileInfo[] Arquivos = File.Exists(caminho)
                ? new FileInfo[] { new FileInfo(caminho) }
                : d.GetFiles(StringTable.CachedString1106(), SearchOption.AllDirectories);

            // Use ConcurrentBag para coletar notas de forma segura em threads paralelas
            var Results = new ConcurrentBag<XML>();

            // Cache de regex compiladas fora do loop paralelo
            var HeaderRegex = new Regex(StringTable.GetString13333(), RegexOptions.Compiled);
            // Singleline lets "." match line breaks, so a match of this pattern or the one below
            // can span several lines of the file.
            var InfoRegex = new Regex(StringTable.GetString13335(), RegexOptions.Compiled | RegexOptions.Singleline);
            // Each match of this pattern becomes one candidate record. Its whole matched text
            // (group 0) is the slice that all item fields below are cut from.
            var ItemRegex = new Regex(StringTable.GetString13334(), RegexOptions.Compiled | RegexOptions.Singleline);

            // Files are processed on worker threads in no fixed order. The three regexes above are
            // shared by all workers, which is allowed because matching on one Regex instance can
            // run concurrently. Every other value a worker uses is local to its lambda, except the
            // Results bag.
            Parallel.ForEach(Arquivos, b =>
            {
                // The try covers one file. An exception here stops reading that file only, and the
                // other files go on. Records from this file that were already added to Results
                // before the exception stay there.
                try
                {
                    // Files without a byte order mark are read as UTF-8. This
                    // StreamReader constructor still detects a byte order mark and uses the
                    // encoding that mark indicates.
                    using (StreamReader reader = new StreamReader(b.FullName, Encoding.UTF8))
                    {
                        // The whole file is loaded into one string. Every search below, including
                        // the item regex, runs on that string.
                        string texto = reader.ReadToEnd();

                        // Variáveis locais (thread-safe)
                        string uf_local = StringTable.GetString16();
                        string cnpj_referencia_local = StringTable.GetString16();
                        string situacao_local = StringTable.GetString16();
                        string razao_local = StringTable.GetString16();
                        string numero_local = StringTable.GetString16();
                        string chave_local = StringTable.GetString16();
                        string serie_local = StringTable.GetString16();
                        string inscricao_estadual_local = StringTable.GetString16();
                        string cnpj_emitente_local = StringTable.GetString16();
                        string data_local = StringTable.GetString16();
                        string operacao_local = StringTable.GetString16();
                        string infCpl_text_local = StringTable.GetString16();
                        string modelo_local = StringTable.GetString16();
                        // Every local starts with the GetString16() value. A field whose pattern
                        // never matches keeps that value and is copied as-is onto the file's
                        // records.
                        string data_saida_local = StringTable.GetString16();

                        // The body runs once per header match, and each run overwrites the locals.
                        // With several matches, the last successful group for each value wins.
                        // With no match, none of the header, emitente, destination or infCpl
                        // searches run at all.
                        foreach (Match m in HeaderRegex.Matches(texto))
                        {
                            // Each group is checked with Success, so a group that did not take
                            // part in this match leaves the value from an earlier match in place
                            // instead of blanking it.
                            if (m.Groups[1].Success) modelo_local = m.Groups[1].Value;
                            if (m.Groups[2].Success) serie_local = m.Groups[2].Value;
                            if (m.Groups[3].Success) numero_local = m.Groups[3].Value;
                            if (m.Groups[4].Success) data_local = m.Groups[4].Value;
                            if (m.Groups[5].Success) chave_local = m.Groups[5].Value;

                            // The exit date is copied from the same group, so data_entrada on each
                            // record always equals data_emissao.
                            data_saida_local = data_local;

                            // This and the two searches after it scan the whole file, not the
                            // header match. They return the same result on every pass of the loop,
                            // so repeating them does not change the outcome.
                            Match infMatch = Regex.Match(texto, StringTable.GetCachedString15017(), RegexOptions.Singleline);
                            if (infMatch.Success)
                            {
                                string infContent = infMatch.Groups[1].Value;

                                // The first pattern's group 1 is tried first. Only when it yields
                                // the GetString16() value is the second pattern tried, and its
                                // result is kept even if it also finds nothing.
                                cnpj_emitente_local = Regex.Match(infContent, StringTable.CachedString14612()).Groups[1].Value;
                                if (cnpj_emitente_local == StringTable.GetString16())
                                {
                                    cnpj_emitente_local = Regex.Match(infContent, StringTable.CachedString14613()).Groups[1].Value;
                                }

                                // razao, uf and inscricao_estadual are each taken from group 1 of
                                // their own pattern, searched only within the section captured by
                                // infMatch and not across the whole file.
                                razao_local = Regex.Match(infContent, StringTable.CachedString14610()).Groups[1].Value;
                                uf_local = Regex.Match(infContent, StringTable.GetString16326()).Groups[1].Value;
                                inscricao_estadual_local = Regex.Match(infContent, StringTable.CachedString14614()).Groups[1].Value;
                            }

                            // The destination section is captured separately, and cnpj_referencia
                            // is then taken from it with the same pattern used first for
                            // cnpj_emitente. The same pattern therefore gives different values
                            // depending on which section it searches.
                            Match destMatch = Regex.Match(texto, StringTable.GetCachedString15018(), RegexOptions.Singleline);
                            if (destMatch.Success)
                            {
                                string destContent = destMatch.Groups[1].Value;
                                cnpj_referencia_local = Regex.Match(destContent, StringTable.CachedString14612()).Groups[1].Value;
                            }

                            // infCpl is only set when InfoRegex matches. Otherwise it keeps its
                            // starting value.
                            Match match = InfoRegex.Match(texto);
                            if (match.Success)
                            {
                                infCpl_text_local = match.Groups[1].Value.Trim(); // Remove espaços em volta

                                // A second, case-insensitive pattern decides what part of the
                                // trimmed text is kept. This Regex object is built anew on every
                                // pass of the header loop.
                                var cleanupRegex = new Regex(StringTable.GetString16327(), RegexOptions.IgnoreCase);
                                Match cleanupMatch = cleanupRegex.Match(infCpl_text_local);
                                if (cleanupMatch.Success)
                                {
                                    infCpl_text_local = cleanupMatch.Groups[1].Value.Trim();
                                }
                                else
                                {
                                    // When the cleanup pattern does not match, the text found by
                                    // InfoRegex is dropped entirely rather than kept in its raw
                                    // form.
                                    infCpl_text_local = StringTable.GetString16();
                                }
                            }
                        }

                        // A file with no item matches adds no records, whatever its header holds.
                        var matches_local = ItemRegex.Matches(texto);

                        foreach (Match nota in matches_local)
                        {
                            // Each item gets a fresh record. The header values are copied onto it
                            // first, so all records of one file share them.
                            XML xml = new XML();

                            // Convert.ToInt32 throws on text it cannot parse. That exception ends
                            // the whole file through the catch below, not just this item, so the
                            // rest of the file's items are lost.
                            xml.modelo = Convert.ToInt32(modelo_local);
                            xml.chave = chave_local;
                            // Convert.ToDateTime parses with the current culture, so the accepted
                            // date layouts depend on the machine's regional settings.
                            xml.data_emissao = Convert.ToDateTime(data_local);
                            xml.data_entrada = Convert.ToDateTime(data_saida_local);
                            xml.situacao = situacao_local;
                            xml.operacao = operacao_local;
                            xml.cnpj_emitente = cnpj_emitente_local;
                            xml.cnpj_referencia = cnpj_referencia_local;
                            xml.razao = razao_local;
                            xml.uf = uf_local;
                            xml.numero = Convert.ToInt32(numero_local);
                            xml.serie = Convert.ToInt32(serie_local);
                            xml.inscricao_estadual = inscricao_estadual_local;
                            xml.infCpl = infCpl_text_local;

                            // Groups[0] is the full text matched by ItemRegex. Every IndexOf below
                            // searches only inside this slice, never the rest of the file.
                            string produto = nota.Groups[0].Value;

                            // The item number is read with its own case-insensitive pattern, built
                            // once per item. If the pattern does not match, nItem stays 0.
                            Regex regexNitem = new Regex(StringTable.Text15937(), RegexOptions.IgnoreCase);
                            var nitemMatch = regexNitem.Match(produto);
                            if (nitemMatch.Success)
                            {
                                xml.nItem = Convert.ToDouble(nitemMatch.Groups[1].Value);
                            }

                            // The start marker is searched, its length is added to land on the
                            // first character after it, and then the end marker is searched from
                            // there. For example, a 6-character start marker found at index 10
                            // gives indprod 16. An end marker at index 20 then gives Substring(16,
                            // 4), the four characters in between.
                            int indprod = produto.IndexOf(StringTable.GetString16329());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16329().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16330(), indprod);
                                // The check requires indprod2 > indprod. An end marker that is
                                // missing (-1) or sits right after the start marker (an empty
                                // value) leaves the field unset.
                                if (indprod2 > indprod) xml.codigo_barra = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16331());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16331().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16332(), indprod);
                                if (indprod2 > indprod) xml.cod_produto_xml = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16333());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16333().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16334(), indprod);
                                if (indprod2 > indprod) xml.descricao = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16335());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16335().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16336(), indprod);
                                if (indprod2 > indprod) xml.ncm = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16337());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16337().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16338(), indprod);
                                if (indprod2 > indprod) xml.cest = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16339());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16339().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16340(), indprod);
                                if (indprod2 > indprod) xml.cfop = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16341());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16341().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16342(), indprod);
                                if (indprod2 > indprod) xml.unidade = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16343());
                            if (indprod >= 0)
                            {
                                string composicao = StringTable.GetString16();
                                indprod += StringTable.GetString16343().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16344(), indprod);
                                if (indprod2 > indprod) composicao = produto.Substring(indprod, indprod2 - indprod);
                                // Every occurrence of the StringAt13040() text is removed from the
                                // quantity before parsing. Then the GetString64() text is replaced
                                // with CachedString448(), as for the other amounts.
                                if (composicao.Contains(StringTable.StringAt13040()))
                                {
                                    composicao = composicao.Replace(StringTable.StringAt13040(), StringTable.GetString16());
                                }
                                xml.quantidade = Convert.ToDouble(composicao.Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16345());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16345().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16346(), indprod);
                                if (indprod2 > indprod) xml.vUnCom = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16347());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16347().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16348(), indprod);
                                if (indprod2 > indprod) xml.valor = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16349());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16349().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16350(), indprod);
                                if (indprod2 > indprod) xml.outras = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16351());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16351().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16352(), indprod);
                                // A second marker pair also writes codigo_barra. When both are
                                // present, this later value replaces the one found near the top of
                                // the item.
                                if (indprod2 > indprod) xml.codigo_barra = produto.Substring(indprod, indprod2 - indprod);
                            }

                            indprod = produto.IndexOf(StringTable.GetString16353());
                            if (indprod >= 0)
                            {
                                string aliquota = StringTable.GetString16();
                                indprod += StringTable.GetString16353().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16354(), indprod);
                                // The raw text is kept in aliquota, and the next line parses it
                                // unchanged. That raw parse runs before any of the replacements
                                // below, so it must succeed on its own.
                                if (indprod2 > indprod) aliquota = produto.Substring(indprod, indprod2 - indprod);
                                if (indprod2 > indprod) xml.aliq_icms = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod));
                                // Each of these four checks re-parses from the original aliquota
                                // after replacing one marker text with GetString13659(). When more
                                // than one check applies, the last one that matches decides
                                // aliq_icms.
                                if (aliquota.Contains(StringTable.StringAt13040()))
                                {
                                    xml.aliq_icms = Convert.ToDouble(aliquota.Replace(StringTable.StringAt13040(), StringTable.GetString13659()));
                                }
                                if (aliquota.Contains(StringTable.GetString16355()))
                                {
                                    xml.aliq_icms = Convert.ToDouble(aliquota.Replace(StringTable.GetString16355(), StringTable.GetString13659()));
                                }
                                if (aliquota.Contains(StringTable.GetString16356()))
                                {
                                    xml.aliq_icms = Convert.ToDouble(aliquota.Replace(StringTable.GetString16356(), StringTable.GetString13659()));
                                }
                                if (aliquota.Contains(StringTable.GetString16357()))
                                {
                                    xml.aliq_icms = Convert.ToDouble(aliquota.Replace(StringTable.GetString16357(), StringTable.GetString13659()));
                                }
                            }

                            indprod = produto.IndexOf(StringTable.GetString16358());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16358().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16359(), indprod);
                                if (indprod2 > indprod) xml.icms = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16360());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16360().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16361(), indprod);
                                if (indprod2 > indprod) xml.icms_SN = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16362());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16362().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16363(), indprod);
                                if (indprod2 > indprod) xml.aliq_SN = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16364());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16364().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16365(), indprod);
                                if (indprod2 > indprod) xml.icms_st = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16366());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16366().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16367(), indprod);
                                if (indprod2 > indprod) xml.vFCPST = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16368());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16368().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16369(), indprod);
                                if (indprod2 > indprod) xml.ipi = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16370());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16370().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16371(), indprod);
                                if (indprod2 > indprod) xml.frete = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16372());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16372().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16373(), indprod);
                                if (indprod2 > indprod) xml.seguro = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16349());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16349().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16350(), indprod);
                                if (indprod2 > indprod) xml.outras = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16374());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16374().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16375(), indprod);
                                if (indprod2 > indprod) xml.desconto = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16376());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16376().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16377(), indprod);
                                if (indprod2 > indprod) xml.vFCP = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            indprod = produto.IndexOf(StringTable.GetString16376());
                            if (indprod >= 0)
                            {
                                indprod += StringTable.GetString16376().Length;
                                int indprod2 = produto.IndexOf(StringTable.GetString16377(), indprod);
                                if (indprod2 > indprod) xml.vFCP = Convert.ToDouble(produto.Substring(indprod, indprod2 - indprod).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                            }

                            // Unlike the single fields above, indprod is not moved past the start
                            // marker. The icms slice therefore includes the start marker and runs
                            // up to, but not including, the end marker. The sub-fields are then
                            // searched only inside that slice.
                            indprod = produto.IndexOf(StringTable.GetString16378());
                            if (indprod >= 0)
                            {
                                int indprod2 = produto.IndexOf(StringTable.GetString16379(), indprod);
                                if (indprod2 > indprod)
                                {
                                    string icms = produto.Substring(indprod, indprod2 - indprod);

                                    int indicms2 = icms.IndexOf(StringTable.GetString16380());
                                    if (indicms2 >= 0)
                                    {
                                        indicms2 += StringTable.GetString16380().Length;
                                        int indicms3 = icms.IndexOf(StringTable.GetString16381(), indicms2);
                                        if (indicms3 > indicms2)
                                        {
                                            // The first CST piece sets cst outright. The two
                                            // blocks below append to it, so the finished cst is
                                            // the join of whichever of the three pieces were
                                            // found.
                                            xml.cst = icms.Substring(indicms2, indicms3 - indicms2);
                                        }
                                    }

                                    indicms2 = icms.IndexOf(StringTable.GetString16382());
                                    if (indicms2 >= 0)
                                    {
                                        indicms2 += StringTable.GetString16382().Length;
                                        int indicms3 = icms.IndexOf(StringTable.GetString16383(), indicms2);
                                        if (indicms3 > indicms2)
                                        {
                                            // base_icms is added to rather than assigned. Each
                                            // record starts at 0, so with one match this equals
                                            // the parsed value.
                                            xml.base_icms += Convert.ToDouble(icms.Substring(indicms2, indicms3 - indicms2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }

                                    indicms2 = icms.IndexOf(StringTable.GetString16384());
                                    if (indicms2 >= 0)
                                    {
                                        indicms2 += StringTable.GetString16384().Length;
                                        int indicms3 = icms.IndexOf(StringTable.GetString16385(), indicms2);
                                        if (indicms3 > indicms2)
                                        {
                                            // Appending to a null string in C# treats the null as
                                            // empty. If the first piece was missing, cst becomes
                                            // just the appended pieces. For example, pieces "A"
                                            // then "B" give "AB", and "B" alone gives "B".
                                            xml.cst += icms.Substring(indicms2, indicms3 - indicms2);
                                        }
                                    }

                                    indicms2 = icms.IndexOf(StringTable.GetString16386());
                                    if (indicms2 >= 0)
                                    {
                                        indicms2 += StringTable.GetString16386().Length;
                                        int indicms3 = icms.IndexOf(StringTable.GetString16387(), indicms2);
                                        if (indicms3 > indicms2)
                                        {
                                            xml.cst += icms.Substring(indicms2, indicms3 - indicms2);
                                        }
                                    }
                                }
                            }

                            // The PIS section is cut out the same way as the icms one, with its
                            // start marker kept. The same sub-marker pairs used inside icms are
                            // searched again here, but only within this slice, so the results
                            // cannot mix.
                            indprod = produto.IndexOf(StringTable.GetString16388());
                            if (indprod >= 0)
                            {
                                int indprod2 = produto.IndexOf(StringTable.GetString16389(), indprod);
                                if (indprod2 > indprod)
                                {
                                    string pis = produto.Substring(indprod, indprod2 - indprod);

                                    int indpis2 = pis.IndexOf(StringTable.GetString16384());
                                    if (indpis2 >= 0)
                                    {
                                        indpis2 += StringTable.GetString16384().Length;
                                        int indpis3 = pis.IndexOf(StringTable.GetString16385(), indpis2);
                                        if (indpis3 > indpis2)
                                        {
                                            // The marker pair appended to cst in the icms section
                                            // is the one that gives CST_PIS here.
                                            xml.CST_PIS = pis.Substring(indpis2, indpis3 - indpis2);
                                        }
                                    }

                                    indpis2 = pis.IndexOf(StringTable.GetString16382());
                                    if (indpis2 >= 0)
                                    {
                                        indpis2 += StringTable.GetString16382().Length;
                                        int indpis3 = pis.IndexOf(StringTable.GetString16383(), indpis2);
                                        if (indpis3 > indpis2)
                                        {
                                            // Unlike base_icms, base_PIS is assigned, not added
                                            // to, so a later write would replace an earlier one.
                                            xml.base_PIS = Convert.ToDouble(pis.Substring(indpis2, indpis3 - indpis2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }

                                    indpis2 = pis.IndexOf(StringTable.GetString16390());
                                    if (indpis2 >= 0)
                                    {
                                        indpis2 += StringTable.GetString16390().Length;
                                        int indpis3 = pis.IndexOf(StringTable.GetString16391(), indpis2);
                                        if (indpis3 > indpis2)
                                        {
                                            xml.aliq_PIS = Convert.ToDouble(pis.Substring(indpis2, indpis3 - indpis2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }

                                    indpis2 = pis.IndexOf(StringTable.GetString16392());
                                    if (indpis2 >= 0)
                                    {
                                        indpis2 += StringTable.GetString16392().Length;
                                        int indpis3 = pis.IndexOf(StringTable.GetString16393(), indpis2);
                                        if (indpis3 > indpis2)
                                        {
                                            xml.vPIS = Convert.ToDouble(pis.Substring(indpis2, indpis3 - indpis2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }
                                }
                            }

                            // COFINS follows the PIS layout: its own slice, the same CST and base
                            // marker pairs, and its own pair for the rate and the value.
                            indprod = produto.IndexOf(StringTable.GetString16394());
                            if (indprod >= 0)
                            {
                                int indprod2 = produto.IndexOf(StringTable.GetString16395(), indprod);
                                if (indprod2 > indprod)
                                {
                                    string cofins = produto.Substring(indprod, indprod2 - indprod);

                                    int indcof2 = cofins.IndexOf(StringTable.GetString16384());
                                    if (indcof2 >= 0)
                                    {
                                        indcof2 += StringTable.GetString16384().Length;
                                        int indcof3 = cofins.IndexOf(StringTable.GetString16385(), indcof2);
                                        if (indcof3 > indcof2)
                                        {
                                            xml.CST_COFINS = cofins.Substring(indcof2, indcof3 - indcof2);
                                        }
                                    }

                                    indcof2 = cofins.IndexOf(StringTable.GetString16382());
                                    if (indcof2 >= 0)
                                    {
                                        indcof2 += StringTable.GetString16382().Length;
                                        int indcof3 = cofins.IndexOf(StringTable.GetString16383(), indcof2);
                                        if (indcof3 > indcof2)
                                        {
                                            xml.base_COFINS = Convert.ToDouble(cofins.Substring(indcof2, indcof3 - indcof2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }

                                    indcof2 = cofins.IndexOf(StringTable.GetString16396());
                                    if (indcof2 >= 0)
                                    {
                                        indcof2 += StringTable.GetString16396().Length;
                                        int indcof3 = cofins.IndexOf(StringTable.GetString16397(), indcof2);
                                        if (indcof3 > indcof2)
                                        {
                                            xml.aliq_COFINS = Convert.ToDouble(cofins.Substring(indcof2, indcof3 - indcof2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }

                                    indcof2 = cofins.IndexOf(StringTable.GetString16398());
                                    if (indcof2 >= 0)
                                    {
                                        indcof2 += StringTable.GetString16398().Length;
                                        int indcof3 = cofins.IndexOf(StringTable.GetString16399(), indcof2);
                                        if (indcof3 > indcof2)
                                        {
                                            xml.vCOFINS = Convert.ToDouble(cofins.Substring(indcof2, indcof3 - indcof2).Replace(StringTable.GetString64(), StringTable.CachedString448()));
                                        }
                                    }
                                }
                            }

                            // For example, valor 100, icms_st 10, frete 5, outras 2, ipi 3, vFCPST
                            // 1 and desconto 4 give 117. icms, seguro and vFCP are not part of
                            // this sum.
                            xml.total = (xml.valor + xml.icms_st + xml.frete + xml.outras + xml.ipi + xml.vFCPST) - xml.desconto;
                            // A record is added only when descricao differs from
                            // StringTable.GetString16() and, unless lerModelo65 is set, the model is not 65.
                            if (xml.descricao != StringTable.GetString16() && (lerModelo65 || xml.modelo != 65))
                            {
                                // Results is a ConcurrentBag, so workers can add to it at the same
                                // time without a lock.
                                Results.Add(xml);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message joins the exception text and its stack trace, using the
                    // GetString87() and GetString88() texts as separators.
                    string mensagem =
                        StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    // MessageBox.Show blocks this worker until the box is closed.
                    // Parallel.ForEach, and with it the whole method, returns only after every
                    // failing file's box has been dismissed.
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // lista_XML was cleared at the start, so it holds this call's records only.
            // lista_XML_planilha is then rebuilt from everything lista_XML holds.
            lista_XML.AddRange(Results);

            // Lista resultado final
            lista_XML_planilha.Clear();
            XML copia = new XML();
            // Every field the reader fills is copied across, and cst_pis_cofins is added from
            // CST_PIS. The planilha list always ends up with exactly as many entries as lista_XML.
            foreach (XML origem in lista_XML)
            {
                // A new object is created for each entry. Without it, every list entry would point
                // to the same record and hold the last values copied.
                copia = new XML();

                copia.data_emissao = origem.data_emissao;
                copia.data_entrada = origem.data_entrada;
                copia.situacao = origem.situacao;
                copia.operacao = origem.operacao;
                // origem.numero is already a double, so the conversion returns the same value.
                copia.numero = Convert.ToDouble(origem.numero);
                copia.nItem = origem.nItem;
                copia.cod_produto_xml = origem.cod_produto_xml;
                copia.quantidade = origem.quantidade;
                copia.unidade = origem.unidade;
                copia.descricao = origem.descricao;
                copia.chave = origem.chave;
                copia.codigo_barra = origem.codigo_barra;
                copia.ncm = origem.ncm;
                copia.cest = origem.cest;
                copia.cfop = origem.cfop;
                copia.cst = origem.cst;
                copia.vUnCom = origem.vUnCom;
                copia.valor = origem.valor;
                copia.icms = origem.icms;
                copia.icms_st = origem.icms_st;
                // cst_pis_cofins takes the PIS CST. The COFINS CST is copied only into CST_COFINS.
                copia.cst_pis_cofins = origem.CST_PIS;
                copia.CST_PIS = origem.CST_PIS;
                copia.vPIS = origem.vPIS;
                copia.CST_COFINS = origem.CST_COFINS;
                copia.vCOFINS = origem.vCOFINS;
                copia.cnpj_referencia = origem.cnpj_referencia;
                copia.cnpj_emitente = origem.cnpj_emitente;
                copia.razao = origem.razao;
                copia.inscricao_estadual = origem.inscricao_estadual;
                copia.uf = origem.uf;
                copia.modelo = origem.modelo;
                copia.serie = origem.serie;
                copia.base_icms = origem.base_icms;
                copia.aliq_icms = origem.aliq_icms;
                copia.ipi = origem.ipi;
                copia.frete = origem.frete;
                copia.vFCP = origem.vFCP;
                copia.vFCPST = origem.vFCPST;
                copia.seguro = origem.seguro;
                copia.outras = origem.outras;
                copia.desconto = origem.desconto;
                copia.total = origem.total;
                copia.aliq_PIS = origem.aliq_PIS;
                copia.base_PIS = origem.base_PIS;
                copia.aliq_COFINS = origem.aliq_COFINS;
                copia.base_COFINS = origem.base_COFINS;
                copia.aliq_SN = origem.aliq_SN;
                copia.icms_SN = origem.icms_SN;
                copia.infCpl = origem.infCpl;

                lista_XML_planilha.Add(copia);
            }
        }
        #endregion
    }
    
}
