/*
 * Reads one service-invoice XML file as plain text and pulls out each field with its own regular
 * expression instead of an XML parser. The values go into a new XML_servico, which is appended to
 * the form's lista_XML_servico. Several fields are reshaped on the way: municipality codes are
 * looked up in municipalityCatalog, phone numbers and CEPs are formatted, retention codes become
 * labels, and decimal texts become doubles. Later steps build on earlier ones, so their order
 * matters: descriptions are appended to codes, address parts are joined in sequence, and the
 * tomador UF step overwrites a value set by the tomador municipality step. A separate static
 * helper draws a string onto a PdfSharp page as fixed-width lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using PdfSharp.Drawing;
using PdfSharp.Drawing.BarCodes;
using PdfSharp.Pdf;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// Parses a single file and adds at most one record to lista_XML_servico. Nothing is
        /// returned, so callers see the result only through that list. Every pattern runs against
        /// the whole file text, and a field is set only when its pattern matches, so an absent tag
        /// leaves whatever value XML_servico starts with.
        /// </summary>
        private void ParseXmlFile(FileInfo fileInfo)
        {
            // Any exception thrown below, other than inside the municipality lookups, ends parsing
            // here. The record is then never added, and the catch shows the error instead.
            try
            {
                // The whole file is read at once as UTF-8, and the reader is disposed when the
                // block ends. Every pattern below works on this single string.
                using (StreamReader arquivo_xml = new StreamReader(fileInfo.FullName, Encoding.UTF8))
                {
                    string xml = arquivo_xml.ReadToEnd();
                    XML_servico novo_xml_servico = new XML_servico();

                    // Only the date part before the 'T' is used; the time group is matched but
                    // ignored, so data_protocolo holds midnight of that day. The time part must
                    // end in a "-hh:mm" offset, so a value with "+hh:mm" or "Z" does not match and
                    // leaves data_protocolo unset.
                    string padrao_data_protocolo = @"<dhProc>([\d-]+)T(\d+:\d+:\d+-\d+:\d+)</dhProc>";
                    var regex_data_protocolo = new Regex(padrao_data_protocolo, RegexOptions.Compiled);
                    var match_data_protocolo = regex_data_protocolo.Match(xml);
                    if (match_data_protocolo.Success)
                    {
                        // DateTime.Parse throws on text it cannot read, which ends the whole file
                        // through the outer catch.
                        novo_xml_servico.data_protocolo = DateTime.Parse(match_data_protocolo.Groups[1].Value);
                    }

                    // This pattern is not tied to any block, so it takes the first <xNome> in the
                    // file, whichever party that tag belongs to. Singleline lets the name span
                    // line breaks.
                    string padrao_nome_emitente = @"<xNome>(.*?)</xNome>";
                    var regex_nome_emitente = new Regex(padrao_nome_emitente, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_nome_emitente = regex_nome_emitente.Match(xml);
                    if (match_nome_emitente.Success)
                    {
                        novo_xml_servico.nome_emitente = match_nome_emitente.Groups[1].Value;
                    }

                    // With Singleline and a greedy .*, the match starts at the first <emit>, and
                    // backtracking captures the last <cMun> that has an <enderNac> before it and
                    // an </emit> after it.
                    string padrao_municipio_emitente = @"<emit>.*<enderNac>.*<cMun>(.*?)</cMun>.*</emit>";
                    var regex_municipio_emitente = new Regex(padrao_municipio_emitente, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_municipio_emitente = regex_municipio_emitente.Match(xml);
                    if (match_municipio_emitente.Success)
                    {
                        novo_xml_servico.municipio_emitente = match_municipio_emitente.Groups[1].Value;
                        // The copy is taken before the lookup below replaces municipio_emitente.
                        // cLocIncid therefore always holds the raw issuer code, while
                        // municipio_emitente becomes "code-name" when the lookup succeeds.
                        novo_xml_servico.cLocIncid = match_municipio_emitente.Groups[1].Value;

                        try
                        {
                            // Find receives the raw code. If it returns null, reading .Value
                            // throws InvalidOperationException, which the empty catch swallows, so
                            // municipio_emitente keeps the raw code.
                            CodeTable.CodePair? _loc_muni = municipalityCatalog.Find(novo_xml_servico.municipio_emitente);

                            // For example, a pair with Code "123" and Name "Cidade" turns the
                            // field into "123-Cidade".
                            novo_xml_servico.municipio_emitente = _loc_muni.Value.Code + "-" + _loc_muni.Value.Name;

                        }
                        catch (Exception)
                        {
                        }

                    }

                    // Uses the same greedy scheme as the municipality pattern, so the capture is
                    // the last <xLgr> followed by an </emit>. The same street text is read again
                    // further down into endereco_emitente.
                    string padrao_logradouro_emitente = @"<emit>.*<xLgr>(.*?)</xLgr>.*</emit>";
                    var regex_logradouro_emitente = new Regex(padrao_logradouro_emitente, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_logradouro_emitente = regex_logradouro_emitente.Match(xml);
                    if (match_logradouro_emitente.Success)
                    {
                        novo_xml_servico.logradouro = match_logradouro_emitente.Groups[1].Value;
                    }

                    // The bairro read here feeds the bairro field. An identical pattern runs again
                    // below to extend endereco_emitente.
                    string padrao_bairro_emitente = @"<emit>.*<xBairro>(.*?)</xBairro>.*</emit>";
                    var regex_bairro_emitente = new Regex(padrao_bairro_emitente, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_bairro_emitente = regex_bairro_emitente.Match(xml);
                    if (match_bairro_emitente.Success)
                    {
                        novo_xml_servico.bairro = match_bairro_emitente.Groups[1].Value;
                    }

                    // The leading <toma>.* skips names that appear before the tomador block. The
                    // greedy .* then picks the last <xNome> that still has a </toma> after it.
                    string padrao_nome_tomador = @"<toma>.*<xNome>(.*?)</xNome>.*</toma>";
                    var regex_nome_tomador = new Regex(padrao_nome_tomador, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_nome_tomador = regex_nome_tomador.Match(xml);
                    if (match_nome_tomador.Success)
                    {
                        novo_xml_servico.nome_tomador = match_nome_tomador.Groups[1].Value;
                    }


                    // The tag here is <endNac>, not the <enderNac> used for the issuer. A tomador
                    // address without an <endNac> tag leaves municipio_tomador and
                    // codigo_municipio_tomador unset.
                    string padrao_nome_municipio_tomador = @"<toma>.*<endNac>.*<cMun>(.*?)</cMun>.*</toma>";
                    var regex_nome_municipio_tomador = new Regex(padrao_nome_municipio_tomador, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_nome_municipio_tomador = regex_nome_municipio_tomador.Match(xml);
                    if (match_nome_municipio_tomador.Success)
                    {
                        novo_xml_servico.municipio_tomador = match_nome_municipio_tomador.Groups[1].Value;
                        // The raw taker code, taken before the lookup below replaces municipio_tomador.
                        novo_xml_servico.codigo_municipio_tomador = match_nome_municipio_tomador.Groups[1].Value;

                        try
                        {
                            // As with the issuer, a null result makes .Value throw into the empty
                            // catch. municipio_tomador then keeps the raw code, and UF_tomador is
                            // left untouched.
                            CodeTable.CodePair? _loc_muni = municipalityCatalog.Find(novo_xml_servico.municipio_tomador);

                            novo_xml_servico.municipio_tomador = _loc_muni.Value.Code + "-" + _loc_muni.Value.Name;
                            // The municipality name stored here is replaced later whenever a
                            // <UF> tag is found in the tomador block, because the tomador UF step
                            // runs after this one.
                            novo_xml_servico.UF_tomador = _loc_muni.Value.Name;

                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Takes the text of the first <nDPS> as it stands, whatever it contains.
                    // numeroDPS further down reads the same tag, but only when it holds digits.
                    string padrao_numero_nfse = @"<nDPS>(.*?)</nDPS>";
                    var regex_numero_nfse = new Regex(padrao_numero_nfse, RegexOptions.Compiled);
                    var match_numero = regex_numero_nfse.Match(xml);
                    if (match_numero.Success)
                    {
                        novo_xml_servico.numero = match_numero.Groups[1].Value;
                    }

                    // [^<]+ stops at the next tag, so the whole element text is parsed.
                    // DateTime.Parse throws on text it cannot read, which ends the file through
                    // the outer catch.
                    string padrao_competencia = @"<dCompet>([^<]+)</dCompet>";
                    var regex_competencia = new Regex(padrao_competencia, RegexOptions.Compiled);
                    var match_competencia = regex_competencia.Match(xml);
                    if (match_competencia.Success)
                    {
                        novo_xml_servico.competencia = DateTime.Parse(match_competencia.Groups[1].Value);
                    }


                    // Takes the first <xLocPrestacao> anywhere in the file. Its raw text is the
                    // key passed to the catalog.
                    string padrao_local_da_prestacao = @"<xLocPrestacao>(.*?)</xLocPrestacao>";
                    var regex_local_da_prestacao = new Regex(padrao_local_da_prestacao, RegexOptions.Compiled);
                    var match_local_da_prestacao = regex_local_da_prestacao.Match(xml);
                    if (match_local_da_prestacao.Success)
                    {
                        novo_xml_servico.local_da_prestacao = match_local_da_prestacao.Groups[1].Value;
                        //buscando nome da cidade pelo COD IBGE 
                        try
                        {
                            CodeTable.CodePair? _loc_muni_da_aliquota = municipalityCatalog.Find(novo_xml_servico.local_da_prestacao);

                            // Only the pair's Code is stored here, not "code-name" as for the two
                            // parties. When Find fails, the raw text read above stays.
                            novo_xml_servico.local_da_prestacao = _loc_muni_da_aliquota.Value.Code;

                        }
                        catch (Exception)
                        {
                        }

                    }
                    //vALOR DA, ALIQUOTA
                    var regex_aliquota_dt_e_csll = new Regex(@"<trib>.*?<tribMun>.*?<cTribMun>\d+</cTribMun>.*?<tribISSQN>[^<]+</tribISSQN>.*?<tpRetISSQN>[^<]+</tpRetISSQN>.*?<pAliq>([\d.]+)</pAliq>.*?</tribMun>.*?</trib>", RegexOptions.Compiled);
                    // The pattern has no Singleline, so '.' does not cross line breaks. It matches
                    // only when <trib>, <tribMun>, <cTribMun>, <tribISSQN>, <tpRetISSQN> and
                    // <pAliq> appear in that order on one line. The rate is kept as text, such as
                    // "2.00".
                    var match_local_da_aliquota = regex_aliquota_dt_e_csll.Match(xml);
                    if (match_local_da_aliquota.Success)
                    {
                        novo_xml_servico.aliquota = match_local_da_aliquota.Groups[1].Value;
                    }


                    //vALOR SERVICO
                    string padrao_valor_servico = @"<total>.*<vLiq>(.*?)</vLiq>.*?</total>";
                    // This pattern also lacks Singleline, so <total> and <vLiq> must share a line.
                    // The greedy .* picks the last <vLiq> on that line that has a </total> after
                    // it.
                    var regex_valor_servico = new Regex(padrao_valor_servico, RegexOptions.Compiled);
                    var match_valor_servico = regex_valor_servico.Match(xml);
                    if (match_valor_servico.Success)
                    {
                        novo_xml_servico.valor_do_servico = Convert.ToDouble(match_valor_servico.Groups[1].Value.Replace(".", ","));
                    }


                    //Cod  tributação

                    string padrao_codigo_tributacao = @"<cTribNac>(.*?)</cTribNac>";
                    // Takes the first <cTribNac> anywhere. The <xTribNac> step further down
                    // appends its description to this value.
                    var regex_codigo_tributacao = new Regex(padrao_codigo_tributacao, RegexOptions.Compiled);
                    var match_codigo_tributacao = regex_codigo_tributacao.Match(xml);
                    if (match_codigo_tributacao.Success)
                    {
                        novo_xml_servico.codigo_de_tributacao_nacional = match_codigo_tributacao.Groups[1].Value;
                    }


                    string padrao_cod_tributacao_municipal = @"<cTribMun>(.*?)</cTribMun>";
                    // Takes the first <cTribMun> in the file. The description step right after
                    // appends to whatever this step leaves in codigoTribMunicipal.
                    var regex_cod_tributacao_municipal = new Regex(padrao_cod_tributacao_municipal, RegexOptions.Compiled);
                    var match_cod_tributacao_municipal = regex_cod_tributacao_municipal.Match(xml);
                    if (match_cod_tributacao_municipal.Success)
                    {
                        novo_xml_servico.codigoTribMunicipal = match_cod_tributacao_municipal.Groups[1].Value;
                    }

                    // Matches only when an <xTribMun> and a later </cTribMun> follow a <cTribMun>
                    // on the same line, since there is no Singleline. Only then is "-description"
                    // appended, so "1234" becomes "1234-Description".
                    string padrao_cod_tributacao_municipal_descricao = @"<cTribMun>.*<xTribMun>(.*?)</xTribMun>.*?</cTribMun>";
                    var regex_cod_tributacao_municipal_descricao = new Regex(padrao_cod_tributacao_municipal_descricao, RegexOptions.Compiled);
                    var match_cod_tributacao_municipal_descricao = regex_cod_tributacao_municipal_descricao.Match(xml);
                    if (match_cod_tributacao_municipal_descricao.Success)
                    {
                        novo_xml_servico.codigoTribMunicipal = novo_xml_servico.codigoTribMunicipal + "-" + match_cod_tributacao_municipal_descricao.Groups[1].Value;
                    }



                    // The description is appended to the national code read earlier, so "0101"
                    // with description "Service" gives "0101-Service".
                    string padrao_cod_tributacao_nacional_descricao = @"<xTribNac>(.*?)</xTribNac>";
                    var cod_tributacao_nacional_descricao = new Regex(padrao_cod_tributacao_nacional_descricao, RegexOptions.Compiled);

                    var match_cod_tributacao_nacional_descricao = cod_tributacao_nacional_descricao.Match(xml);
                    if (match_cod_tributacao_nacional_descricao.Success)
                    {
                        novo_xml_servico.codigo_de_tributacao_nacional = novo_xml_servico.codigo_de_tributacao_nacional + "-" + match_cod_tributacao_nacional_descricao.Groups[1].Value;
                    }


                    string padrao_descricao_servico = @"<xDescServ>(.*?)</xDescServ>";
                    // Singleline lets a multi-line description match. Trim removes the whitespace
                    // and line breaks around the text inside the tag.
                    var regex_descricao_servico = new Regex(padrao_descricao_servico, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_descricao_servico = regex_descricao_servico.Match(xml);
                    if (match_descricao_servico.Success)
                    {
                        novo_xml_servico.descricao_do_servico = match_descricao_servico.Groups[1].Value.Trim();
                    }


                    // Takes the first <cNBS> in the file and stores it as raw text.
                    string padrao_cod_tributacao_NBS = @"<cNBS>(.*?)</cNBS>";
                    var regex_cod_tributacao_NBS = new Regex(padrao_cod_tributacao_NBS, RegexOptions.Compiled);
                    var match_cod_tributacao_NBS = regex_cod_tributacao_NBS.Match(xml);
                    if (match_cod_tributacao_NBS.Success)
                    {
                        novo_xml_servico.cNBS = match_cod_tributacao_NBS.Groups[1].Value;
                    }

                    //PIS/COFINS

                    string padrao_pis = @"<vPIS>(.*?)</vPIS>";
                    // vPis and vCofins are kept as text here and converted only in the sums below.
                    var regex_pis = new Regex(padrao_pis, RegexOptions.Compiled);
                    var match_pis = regex_pis.Match(xml);
                    if (match_pis.Success)
                    {
                        novo_xml_servico.vPis = match_pis.Groups[1].Value;
                    }
                    string padrao_cofins = @"<vCOFINS>(.*?)</vCOFINS>";
                    var regex_cofins = new Regex(padrao_cofins, RegexOptions.Compiled);
                    var match_cofins = regex_cofins.Match(xml);
                    if (match_cofins.Success)
                    {
                        novo_xml_servico.vCofins = match_cofins.Groups[1].Value;
                    }

                    if (novo_xml_servico.vPis != "N/I" && novo_xml_servico.vPis != null)
                    {
                        novo_xml_servico.pisCofinsDebito += Convert.ToDouble(novo_xml_servico.vPis.Replace(".", ","));
                    }

                    if (novo_xml_servico.vCofins != "N/I" && novo_xml_servico.vCofins != null)
                    {
                        // Runs after the PIS step, so both amounts build up in the same
                        // pisCofinsDebito field.
                        novo_xml_servico.pisCofinsDebito += Convert.ToDouble(novo_xml_servico.vCofins.Replace(".", ","));
                    }

                    //CSLL
                    string padrao_csll = @"<vCSLL>(.*?)</vCSLL>";
                    // Takes the first <vCSLL> in the file and keeps it as text, unconverted.
                    var regex_csll = new Regex(padrao_csll, RegexOptions.Compiled);
                    var match_csll = regex_csll.Match(xml);
                    if (match_csll.Success)
                    {
                        novo_xml_servico.vRetCSLL = match_csll.Groups[1].Value;
                    }

                    //CP
                    string padrao_cp = @"<vRetCP>(.*?)</vRetCP>";
                    // Takes the first <vRetCP> in the file and keeps it as text.
                    var regex_cp = new Regex(padrao_cp, RegexOptions.Compiled);
                    var match_cp = regex_cp.Match(xml);
                    if (match_cp.Success)
                    {
                        novo_xml_servico.vRetCP = match_cp.Groups[1].Value;
                    }


                    //ISSQN apurado
                    string padrao_issqn_apurado = @"<vTotalRetPrev>(.*?)</vTotalRetPrev>";
                    // Takes the first <vTotalRetPrev> anywhere. The same tag is read again below,
                    // inside the <tot> pattern, into totalRetencoesFederais.
                    var regex_issqn_apurado = new Regex(padrao_issqn_apurado, RegexOptions.Compiled);
                    var match_issqn_apurado = regex_issqn_apurado.Match(xml);
                    if (match_issqn_apurado.Success)
                    {
                        novo_xml_servico.issqn_apurado = match_issqn_apurado.Groups[1].Value;
                    }


                    //IRRF
                    string padrao_irrf = @"<vRetIRRF>(.*?)</vRetIRRF>";
                    // Takes the first <vRetIRRF> in the file and keeps it as text.
                    var regex_irrf = new Regex(padrao_irrf, RegexOptions.Compiled);
                    var match_irrf = regex_irrf.Match(xml);
                    if (match_irrf.Success)
                    {
                        novo_xml_servico.vRetIRRF = match_irrf.Groups[1].Value;
                    }


                    //RETENCAO
                    string padrao_retencao = @"<tpRetISSQN>(.*?)</tpRetISSQN>";
                    // Takes the first <tpRetISSQN> in the file. The code it holds is turned into a
                    // label just below.
                    var regex_retencao = new Regex(padrao_retencao, RegexOptions.Compiled);
                    var match_retencao = regex_retencao.Match(xml);
                    if (match_retencao.Success)
                    {
                        novo_xml_servico.retencao = match_retencao.Groups[1].Value;
                        // Code "1" becomes "Não Retido" and "2" becomes "Retido"; any other code
                        // stays as the raw text. The two checks can stand apart because the first
                        // replacement never equals "2".
                        if (novo_xml_servico.retencao == "1")
                        {
                            novo_xml_servico.retencao = "Não Retido";
                        }

                        if (novo_xml_servico.retencao == "2")
                        {
                            novo_xml_servico.retencao = "Retido";
                        }
                    }

                    //DATA

                    string padrao_data_emissao = @"<emit>.*<enderNac>.*?</enderNac>.*<xLocEmi>.*<dhEmi>([^<]+)T.*?</emit>";
                    // There is no Singleline, so <emit>, <enderNac>…</enderNac>, <xLocEmi> and
                    // <dhEmi> must follow one another in that order on one line. With a single 'T'
                    // in the value, the greedy [^<]+ captures the date part before it.
                    var regex_data_emissao = new Regex(padrao_data_emissao, RegexOptions.Compiled);
                    var match_data_emissao = regex_data_emissao.Match(xml);
                    if (match_data_emissao.Success)
                    {
                        // The parsed date has no time of day. A parse failure ends the file
                        // through the outer catch.
                        novo_xml_servico.data_emissao = DateTime.Parse(match_data_emissao.Groups[1].Value);
                    }



                    // The greedy .* makes the capture the last <CNPJ> that still has an </emit>
                    // after it, not necessarily the first one inside the issuer block.
                    string padrao_emitente_cnpj = @"<emit>.*<CNPJ>(.*?)</CNPJ>.*</emit>";
                    var regex_emitente_cnpj = new Regex(padrao_emitente_cnpj, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_cnpj = regex_emitente_cnpj.Match(xml);
                    if (match_emitente_cnpj.Success)
                    {
                        novo_xml_servico.cnpj_emitente = match_emitente_cnpj.Groups[1].Value;
                    }

                    // Follows the same greedy rule: the last <UF> followed by an </emit>.
                    string padrao_emitente_uf = @"<emit>.*<UF>(.*?)</UF>.*</emit>";
                    var regex_emitente_uf = new Regex(padrao_emitente_uf, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_uf = regex_emitente_uf.Match(xml);
                    if (match_emitente_uf.Success)
                    {
                        novo_xml_servico.UF_emitente = match_emitente_uf.Groups[1].Value;
                    }

                    // \d+ accepts only a tag made of digits, so a phone written with spaces or
                    // symbols leaves fone_emitente unset.
                    string padrao_emitente_fone = @"<emit>.*<fone>(\d+)</fone>.*</emit>";
                    var regex_emitente_fone = new Regex(padrao_emitente_fone, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_fone = regex_emitente_fone.Match(xml);
                    if (match_emitente_fone.Success)
                    {
                        novo_xml_servico.fone_emitente = match_emitente_fone.Groups[1].Value;

                        // A number of ten or more digits is split 2-4-4, so "1133334444" becomes
                        // "(11) 3333-4444". Shorter numbers stay as bare digits, because
                        // Substring(6, 4) needs at least ten characters.
                        if (novo_xml_servico.fone_emitente.Length>=10)
                        {
                            string fone_emitente = "(" + novo_xml_servico.fone_emitente.Substring(0, 2) + ") " + novo_xml_servico.fone_emitente.Substring(2, 4) + "-" + novo_xml_servico.fone_emitente.Substring(6, 4);

                            novo_xml_servico.fone_emitente = fone_emitente;
                        }

                    }

                    // Follows the same greedy rule: the last <email> that has an </emit> after it.
                    string padrao_emitente_email = @"<emit>.*<email>(.*?)</email>.*</emit>";
                    var regex_emitente_email = new Regex(padrao_emitente_email, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_email = regex_emitente_email.Match(xml);
                    if (match_emitente_email.Success)
                    {
                        novo_xml_servico.email_emitente = match_emitente_email.Groups[1].Value;
                    }


                    string padrao_emitente_CEP = @"<emit>.*<CEP>(.*?)</CEP>.*</emit>";
                    var regex_emitente_CEP = new Regex(padrao_emitente_CEP, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_CEP = regex_emitente_CEP.Match(xml);
                    if (match_emitente_CEP.Success)
                    {
                        novo_xml_servico.cep_emitente = match_emitente_CEP.Groups[1].Value;
                        // Expects at least eight characters, turning "12345678" into "12345-678".
                        // A shorter CEP makes Substring throw, which ends the file through the
                        // outer catch, and the record is not added.
                        string cep_emitente = novo_xml_servico.cep_emitente.Substring(0, 5) + "-" + novo_xml_servico.cep_emitente.Substring(5, 3);
                        novo_xml_servico.cep_emitente = cep_emitente;
                    }



                    string padrao_emitente_logradouro = @"<emit>.*<xLgr>(.*?)</xLgr>.*</emit>";
                    var regex_emitente_logradouro = new Regex(padrao_emitente_logradouro, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_logradouro = regex_emitente_logradouro.Match(xml);
                    if (match_emitente_logradouro.Success)
                    {
                        // Starts endereco_emitente. The complement and bairro steps append to it,
                        // giving for example "Rua A, Sala 2, Centro". If no street matches, those
                        // parts are appended to whatever value the field already holds.
                        novo_xml_servico.endereco_emitente = match_emitente_logradouro.Groups[1].Value;
                    }

                    string padrao_emitente_complemento = @"<emit>.*<xCpl>(.*?)</xCpl>.*</emit>";
                    var regex_emitente_complemento = new Regex(padrao_emitente_complemento, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_complemento = regex_emitente_complemento.Match(xml);
                    if (match_emitente_complemento.Success)
                    {
                        // The ", " separator is added only when an <xCpl> matches, so an address
                        // without a complement has no empty segment.
                        novo_xml_servico.endereco_emitente = novo_xml_servico.endereco_emitente + ", " + match_emitente_complemento.Groups[1].Value;
                    }

                    string padrao_emitente_bairro = @"<emit>.*<xBairro>(.*?)</xBairro>.*</emit>";
                    var regex_emitente_bairro = new Regex(padrao_emitente_bairro, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_bairro = regex_emitente_bairro.Match(xml);
                    if (match_emitente_bairro.Success)
                    {
                        // The bairro is always the last part of the joined issuer address.
                        novo_xml_servico.endereco_emitente = novo_xml_servico.endereco_emitente + ", " + match_emitente_bairro.Groups[1].Value;
                    }



                    #region Serie  NFe,  DPS

                    // Takes the first <serie> in the file and stores it as raw text.
                    string padrao_serie_nfse = @"<serie>(.*?)</serie>";
                    var regex_serie_nfse = new Regex(padrao_serie_nfse, RegexOptions.Compiled);
                    var match_serie_nfse = regex_serie_nfse.Match(xml);
                    if (match_serie_nfse.Success)
                    {
                        novo_xml_servico.serieDPS = match_serie_nfse.Groups[1].Value;
                    }


                    // Unlike the numero step above, the \d+ group fails on a non-numeric nDPS,
                    // leaving numeroDPS unset.
                    string padrao_numeroDPS = @"<nDPS>(\d+)</nDPS>";
                    var regex_regex_numero_dps = new Regex(padrao_numeroDPS, RegexOptions.Compiled);
                    var match_numero_dps = regex_regex_numero_dps.Match(xml);
                    if (match_numero_dps.Success)
                    {
                        novo_xml_servico.numeroDPS = match_numero_dps.Groups[1].Value;
                    }



                    // Uses the same pattern as data_emissao, so dataEmissaoDPS gets the same date
                    // whenever it matches.
                    string padrao_dataEmissaoDPS = @"<emit>.*<enderNac>.*?</enderNac>.*<xLocEmi>.*<dhEmi>([^<]+)T.*?</emit>";
                    var regex_dataEmissaoDPS = new Regex(padrao_dataEmissaoDPS, RegexOptions.Compiled);
                    var match_dataEmissaoDPS = regex_dataEmissaoDPS.Match(xml);
                    if (match_dataEmissaoDPS.Success)
                    {
                        novo_xml_servico.dataEmissaoDPS = DateTime.Parse(match_dataEmissaoDPS.Groups[1].Value);
                    }
                    #endregion


                    //Totais - Retencoes Federais



                    string padrao_reteDescContribSociais = @"<tot> ?<vDescCondIncond>.*</vDescCondIncond> ?<vDescIncond>([\d\.]+)</vDescIncond> ?<vDescCond>.*</vDescCond> ?<vISSRet>.*</vISSRet> ?<vTotalRetPrev>.*</vTotalRetPrev> ?</tot>";
                    // The five <tot> children must appear in exactly this order, with at most one
                    // space between them and all on one line. Only vDescIncond is captured, and
                    // only as digits and dots.
                    var regex_reteDescContribSociais = new Regex(padrao_reteDescContribSociais, RegexOptions.Compiled);
                    var match_reteDescContribSociais = regex_reteDescContribSociais.Match(xml);
                    if (match_reteDescContribSociais.Success)
                    {
                        novo_xml_servico.descContribSociais = match_reteDescContribSociais.Groups[1].Value;

                        // The text is read with the same comma-culture conversion as the service
                        // value and rounded to a whole number, so a value such as "10.00" gives 10.
                        // On success the field becomes "value-label".
                        string status_descContribSociais = LookupLabel(Convert.ToInt32(Convert.ToDouble(novo_xml_servico.descContribSociais.Replace(".", ","))));

                        novo_xml_servico.descContribSociais = novo_xml_servico.descContribSociais + "-" + status_descContribSociais;
                    }

                    // Uses the same <tot> layout as the pattern above but captures <vTotalRetPrev>
                    // as digits and dots, kept as text.
                    string padrao_valor_total_retencoes_federais = @"<tot> ?<vDescCondIncond>.*</vDescCondIncond> ?<vDescIncond>.*</vDescIncond> ?<vDescCond>.*</vDescCond> ?<vISSRet>.*</vISSRet> ?<vTotalRetPrev>([\d.]+)</vTotalRetPrev> ?</tot>";
                    var regex_valor_total_retencoes_federais = new Regex(padrao_valor_total_retencoes_federais, RegexOptions.Compiled);
                    var match_valor_total_retencoes_federais = regex_valor_total_retencoes_federais.Match(xml);
                    if (match_valor_total_retencoes_federais.Success)
                    {
                        novo_xml_servico.totalRetencoesFederais = match_valor_total_retencoes_federais.Groups[1].Value;
                    }

                    //tomador CNPJ
                    string padrao_emitente_tomador_cnpj = @"<toma>.*<CNPJ>(.*?)</CNPJ>.*</toma>";
                    // Takes the last <CNPJ> that has a </toma> after it. When the tomador block
                    // has no <CNPJ>, cnpj_tomador is left as it was, and the fallback below tests
                    // that value.
                    var regex_emitente_tomador_cnpj = new Regex(padrao_emitente_tomador_cnpj, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_tomador_cnpj = regex_emitente_tomador_cnpj.Match(xml);
                    if (match_emitente_tomador_cnpj.Success)
                    {
                        novo_xml_servico.cnpj_tomador = match_emitente_tomador_cnpj.Groups[1].Value;
                    }


                    //tomador UF
                    string padrao_emitente_tomador_uf = @"<toma>.*<UF>(.*?)</UF>.*</toma>";
                    var regex_emitente_tomador_uf = new Regex(padrao_emitente_tomador_uf, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_tomador_uf = regex_emitente_tomador_uf.Match(xml);
                    if (match_emitente_tomador_uf.Success)
                    {
                        // Runs after the tomador municipality lookup, so when a <UF> exists
                        // in the tomador block, its value takes the place of the name set
                        // there.
                        novo_xml_servico.UF_tomador = match_emitente_tomador_uf.Groups[1].Value;
                    }




                    //tomador email
                    string padrao_emitente_tomador_email = @"<toma>.*<email>(.*?)</email>.*</toma>";
                    // Takes the last <email> that has a </toma> after it, so issuer emails placed
                    // before <toma> are skipped.
                    var regex_emitente_tomador_email = new Regex(padrao_emitente_tomador_email, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_tomador_email = regex_emitente_tomador_email.Match(xml);
                    if (match_emitente_tomador_email.Success)
                    {
                        novo_xml_servico.email_tomador = match_emitente_tomador_email.Groups[1].Value;
                    }

                    //tomador logradouro
                    string padrao_emitente_tomador_logradouro = @"<toma>.*<xLgr>(.*?)</xLgr>.*</toma>";
                    var regex_emitente_tomador_logradouro = new Regex(padrao_emitente_tomador_logradouro, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_tomador_logradouro = regex_emitente_tomador_logradouro.Match(xml);
                    if (match_emitente_tomador_logradouro.Success)
                    {
                        // Starts endereco_tomador. The complement and bairro steps below append
                        // with ", " in that order, as for the issuer.
                        novo_xml_servico.endereco_tomador = match_emitente_tomador_logradouro.Groups[1].Value;
                    }


                    //tomador complemento
                    string padrao_emitente_tomador_complemento = @"<toma>.*<xCpl>(.*?)</xCpl>.*</toma>";
                    var regex_emitente_tomador_complemento = new Regex(padrao_emitente_tomador_complemento, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_tomador_complemento = regex_emitente_tomador_complemento.Match(xml);
                    if (match_emitente_tomador_complemento.Success)
                    {
                        novo_xml_servico.endereco_tomador = novo_xml_servico.endereco_tomador + ", " + match_emitente_tomador_complemento.Groups[1].Value;
                    }

                    //tomador bairro
                    string padrao_tomador_emitente_bairro = @"<toma>.*<xBairro>(.*?)</xBairro>.*</toma>";
                    var regex_tomador_emitente_bairro = new Regex(padrao_tomador_emitente_bairro, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_tomador_emitente_bairro = regex_tomador_emitente_bairro.Match(xml);
                    if (match_tomador_emitente_bairro.Success)
                    {
                        novo_xml_servico.endereco_tomador = novo_xml_servico.endereco_tomador + ", " + match_tomador_emitente_bairro.Groups[1].Value;
                    }

                    //tomador CEP
                    string padrao_emitente_tomador_cep = @"<toma>.*<CEP>(.*?)</CEP>.*</toma>";
                    var regex_emitente_tomador_cep = new Regex(padrao_emitente_tomador_cep, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_emitente_tomador_cep = regex_emitente_tomador_cep.Match(xml);
                    if (match_emitente_tomador_cep.Success)
                    {
                        novo_xml_servico.cep_tomador = match_emitente_tomador_cep.Groups[1].Value;
                        // Follows the same eight-character rule as the issuer CEP: shorter text
                        // throws, which drops the whole record.
                        string cep_tomador = novo_xml_servico.cep_tomador.Substring(0, 5) + "-" + novo_xml_servico.cep_tomador.Substring(5, 3);
                        novo_xml_servico.cep_tomador = cep_tomador;
                    }


                    // This fallback runs only while cnpj_tomador still equals "N/I", that is, when
                    // no <CNPJ> tag in the tomador block matched earlier.
                    if (novo_xml_servico.cnpj_tomador == "N/I")
                    {
                        // Runs the same pattern as the tomador CNPJ step above, again against the
                        // same text.
                        string padrao_tomador_cnpj = @"<toma>.*<CNPJ>(.*?)</CNPJ>.*</toma>";
                        var regex_emitente_toma_cnpj = new Regex(padrao_tomador_cnpj, RegexOptions.Compiled | RegexOptions.Singleline);
                        var match_toma_emitente_cnpj = regex_emitente_toma_cnpj.Match(xml);
                        if (match_toma_emitente_cnpj.Success)
                        {
                            novo_xml_servico.cnpj_tomador = match_toma_emitente_cnpj.Groups[1].Value;
                        }

                        // A <CPF> inside the tomador block is stored in nome_tomador, replacing
                        // the name read from <xNome> earlier.
                        string padrao_nome_cnpj = @"<toma>.*<CPF>(.*?)</CPF>.*</toma>";
                        var regex_toma_nome_cnpj = new Regex(padrao_nome_cnpj, RegexOptions.Compiled | RegexOptions.Singleline);
                        var match_toma_nome_cnpj = regex_toma_nome_cnpj.Match(xml);
                        if (match_toma_nome_cnpj.Success)
                        {
                            novo_xml_servico.nome_tomador = match_toma_nome_cnpj.Groups[1].Value;
                        }
                    }


                    //Valor Federais
                    string padrao_tributo_federais = @"<vTribFed>(.*?)</vTribFed>";
                    // Each of the three tax totals is kept as raw text from the first matching tag
                    // in the file.
                    var regex_tributo_fedrais = new Regex(padrao_tributo_federais, RegexOptions.Compiled);
                    var match_tributo_federais = regex_tributo_fedrais.Match(xml);
                    if (match_tributo_federais.Success)
                    {
                        novo_xml_servico.tributosFedrais = match_tributo_federais.Groups[1].Value;
                    }


                    string padrao_tributo_estaduais = @"<vTribEst>(.*?)</vTribEst>";
                    var regex_tributo_estados = new Regex(padrao_tributo_estaduais, RegexOptions.Compiled);
                    var match_tributo_estados = regex_tributo_estados.Match(xml);
                    if (match_tributo_estados.Success)
                    {
                        novo_xml_servico.tributosEstaduais = match_tributo_estados.Groups[1].Value;
                    }


                    string padrao_tributo_municipais = @"<vTribMun>(.*?)</vTribMun>";
                    var regex_tributo_municipais = new Regex(padrao_tributo_municipais, RegexOptions.Compiled);
                    var match_tributo_municiapis = regex_tributo_municipais.Match(xml);
                    if (match_tributo_municiapis.Success)
                    {
                        novo_xml_servico.tributosMunicipais = match_tributo_municiapis.Groups[1].Value;
                    }

                    string padrao_bcISSQN = @"<infNFSe>.*<valores>.*<baseCalculo>(.*?)</baseCalculo>.*</valores>.*</infNFSe>";
                    // With Singleline, <baseCalculo> must sit inside a <valores> that lies within
                    // <infNFSe>. The comma swap and culture rule are the same as for the service
                    // value.
                    var regex_bcISSQN = new Regex(padrao_bcISSQN, RegexOptions.Compiled | RegexOptions.Singleline);
                    var match_bcISSQN = regex_bcISSQN.Match(xml);
                    if (match_bcISSQN.Success)
                    {
                        novo_xml_servico.bcISSQN = Convert.ToDouble(match_bcISSQN.Groups[1].Value.Replace(".", ","));
                    }
                    string padrao_valorLiquido = @"<vLiq>(.*?)</vLiq>";
                    // Unlike valor_do_servico, this takes the first <vLiq> anywhere, with no
                    // <total> or same-line rule. The two fields can therefore differ, or one can
                    // stay unset.
                    var regex_valorLiquido = new Regex(padrao_valorLiquido, RegexOptions.Compiled);
                    var match_valorLiquido = regex_valorLiquido.Match(xml);
                    if (match_valorLiquido.Success)
                    {
                        // The same comma-culture conversion applies. Text that will not convert
                        // throws into the outer catch.
                        novo_xml_servico.valorLiquido = Convert.ToDouble(match_valorLiquido.Groups[1].Value.Replace(".", ","));
                    }

                    //Chave de acesso

                    string padrao_chave_acesso = @"Id=""(.*?)""";
                    // Takes the first Id="..." attribute in the file, on whichever element it
                    // appears first.
                    var regex_chave_acesso = new Regex(padrao_chave_acesso, RegexOptions.Compiled);
                    var match_chave_acesso = regex_chave_acesso.Match(xml);
                    if (match_chave_acesso.Success)
                    {
                        novo_xml_servico.chaveacesso = match_chave_acesso.Groups[1].Value;
                    }

                    // Reached only when every step above finished without an uncaught exception,
                    // so a file that fails midway never adds a half-filled record.
                    lista_XML_servico.Add(novo_xml_servico);

                }
            }
            catch (Exception erro_critico_GER_007)
            {
                // The message joins the exception text and its stack trace. Once the user closes
                // the modal box, the method returns normally, so a caller looping over files can
                // move on to the next one.
                string erro_critico = "Erro ao tentar pegar a filial com os dados do XML  (Classe Monitor Rotina) Verificar XML se está correto." +
                    "Chave Acesso:" + erro_critico_GER_007.Message +

                    "Dados:" + erro_critico_GER_007.StackTrace;
                MessageBox.Show(erro_critico, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }






       /// <summary>
       /// Splits the text into pieces of linhaMaxima characters, not at word boundaries, and draws
       /// at most maxLinhas of them downward from (x, y). Null or empty text is drawn as a single
       /// "-".
       /// </summary>
       internal static void DrawWrappedText(XGraphics gfx, string texto, XFont fonte, double x, double y, int linhaMaxima = 27, int maxLinhas = 3)
        {
            if (string.IsNullOrEmpty(texto))
                texto = "-";

            List<string> linhas = new List<string>();
            int posicao = 0;

            // Quebra em até maxLinhas
            while (posicao < texto.Length && linhas.Count < maxLinhas)
            {
                // Each piece is linhaMaxima characters long, except possibly the last one, which
                // takes whatever remains.
                int tamanho = Math.Min(linhaMaxima, texto.Length - posicao);
                linhas.Add(texto.Substring(posicao, tamanho));
                posicao += tamanho;
            }

            // Se texto passou do limite, substitui o final da última linha por "..."
            if (posicao < texto.Length)
            {
                // Reached only when text remains after maxLinhas pieces, so the last piece is full
                // length and its final three characters give way to "...". With the defaults, a
                // 100-character text yields pieces 0–26, 27–53 and 54–80, and the third becomes
                // characters 54–77 plus "...". This needs linhaMaxima of at least 3 and maxLinhas
                // of at least 1; otherwise Substring or the index throws.
                string ultimaLinha = linhas[linhas.Count - 1];
                ultimaLinha = ultimaLinha.Substring(0, ultimaLinha.Length - 3) + "...";
                linhas[linhas.Count - 1] = ultimaLinha;
            }

            // The line spacing is fixed at 9 units whatever font is passed, so a large font can
            // make lines overlap.
            double lineHeight = 9;

            // Desenha cada linha
            for (int i = 0; i < linhas.Count; i++)
            {
                // Line i is drawn at y + 9·i, so three lines land at y, y + 9 and y + 18.
                gfx.DrawString(linhas[i], fonte, XBrushes.Black, x, y + i * lineHeight);
            }
        }
    }
}
