/*
 * Reads one XML file per call and turns it into flat records. A CT-e document, marked by a cteProc
 * element, becomes one record appended to the CT-e list held by the Classe_CTE field. An NF-e
 * document, marked by nfeProc, becomes one product record per det element, appended to
 * lista_dados_XML_PRODUTOS. Both checks run on every file, so a file with both root kinds yields
 * both kinds of record. The product list grows across calls and is never cleared here. Values are
 * located by descendant tag searches that take the first match, trimmed.
 */
using LorveRen;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace LorveRen.W_classes
{


    /// <summary>
    /// Keeps state between calls: each instance owns its own product list and its own Classe_CTE
    /// instance, so records read through one instance are not visible through another. The
    /// duplicate-key check on NF-e files only sees earlier imports made through the same instance,
    /// so callers that rely on it must reuse one instance across LerArquivoXML calls.
    /// </summary>
    public class Classe_NFE
    {

        /// <summary>
        /// Created once per Classe_NFE instance and shared by every LerArquivoXML call on it. CT-e
        /// records end up in its lista_dados_XML_CTE list, so that list, not a member of this
        /// class, is where parsed CT-e data is found after a call.
        /// </summary>
        Classe_CTE Classe_Cte = new Classe_CTE();


        /// <summary>
        /// Accumulates product lines from every NF-e read by this instance. Lines of one invoice
        /// sit next to each other in the document order of their det elements, and every line
        /// repeats the invoice header (key, protocol, ide, emit and dest values). The list also
        /// serves as the lookup for the duplicate check: an invoice whose key is already present is
        /// skipped as a whole.
        /// </summary>
        public List<dados_XML_PRODUTOS> lista_dados_XML_PRODUTOS = new List<dados_XML_PRODUTOS>();

        /// <summary>
        /// Parses the file at caminhoXML and tags CT-e records with filenome, which is stored as
        /// given. Any exception is swallowed by the catch at the end, so a bad or partial file
        /// returns silently, after the product lines this call added have been removed from the
        /// list.
        /// </summary>
        public void LerArquivoXML(string caminhoXML, string filenome)
        {
            // Snapshot of the list size before any parsing; the catch trims the list back to this
            // length. Example: the list holds 12 lines, an invoice adds 3 and then throws while
            // reading its fourth det; the catch removes the range starting at index 12 with length
            // 15 - 12 = 3, leaving the 12 earlier lines untouched.
            int qtdProdutosAntes = lista_dados_XML_PRODUTOS.Count;

            try
            {


                // Path.GetExtension returns the last extension including its leading dot, so
                // "nota.xml" gives ".xml" and "arquivo.tar.xml" also gives ".xml".
                string extensao = Path.GetExtension(caminhoXML);

                // The comparison is case-sensitive and accepts exactly two spellings. ".xml" and
                // ".XML" proceed, while ".Xml", any other extension or a name without extension
                // leave the method at once, touching neither list and raising nothing.
                if (extensao == ".XML" || extensao == ".xml")
                {
                   

                    XmlDocument xml = new XmlDocument();
                    // Load reads the whole file into memory. Malformed XML throws here and lands
                    // in the catch.
                    xml.Load(caminhoXML);

                    // GetElementsByTagName on the document searches the whole tree by tag name, so
                    // a cteProc at any depth marks the file as CT-e. When several match, only the
                    // first one is parsed below.
                    XmlNodeList CTE_xml = xml.GetElementsByTagName("cteProc");
                    XmlNodeList NFE_xml;



                    // Count > 0 means at least one cteProc element exists; with none, the whole
                    // CT-e section is skipped and control goes straight to the nfeProc check.
                    if (CTE_xml.Count > 0)
                    {                        

                        // One fresh record per CT-e file. Any field whose tag is missing from the
                        // XML keeps whatever default the Classe_CTE.dados_XML_CTE type gives it,
                        // because nothing below fills missing values.
                        Classe_CTE.dados_XML_CTE d_xml_cte = new Classe_CTE.dados_XML_CTE();

                        // Stored unchanged; it is the only value on the record that does not come
                        // from the XML content.
                        d_xml_cte.Nome_do_arquivo = filenome;

                        // Each lookup indexes element [0] of the previous result and casts it. The
                        // XmlNodeList indexer returns null when the list is empty, so a missing
                        // CTe, infCte, vPrest or protCTe makes the following GetElementsByTagName
                        // call throw a NullReferenceException, which the catch swallows; the CT-e
                        // record is then never added. The lists for ide, compl, emit and the other
                        // groups may be empty without harm, since their loops simply do not run.
                        XmlNodeList CTe = ((XmlElement)CTE_xml[0]).GetElementsByTagName("CTe");
                        XmlNodeList infCte = ((XmlElement)CTe[0]).GetElementsByTagName("infCte");
                        XmlNodeList ide = ((XmlElement)infCte[0]).GetElementsByTagName("ide");
                        XmlNodeList compl = ((XmlElement)infCte[0]).GetElementsByTagName("compl");
                        XmlNodeList emit = ((XmlElement)infCte[0]).GetElementsByTagName("emit");
                        XmlNodeList rem = ((XmlElement)infCte[0]).GetElementsByTagName("rem");
                        XmlNodeList exped = ((XmlElement)infCte[0]).GetElementsByTagName("exped");
                        XmlNodeList receb = ((XmlElement)infCte[0]).GetElementsByTagName("receb");
                        XmlNodeList dest = ((XmlElement)infCte[0]).GetElementsByTagName("dest");
                        XmlNodeList vPrest = ((XmlElement)infCte[0]).GetElementsByTagName("vPrest");
                        // Comp is searched only below the first vPrest element, and like every
                        // lookup here it matches elements at any depth, not only direct children
                        // of vPrest.
                        XmlNodeList Comp = ((XmlElement)vPrest[0]).GetElementsByTagName("Comp");
                        XmlNodeList imp = ((XmlElement)infCte[0]).GetElementsByTagName("imp");
                        XmlNodeList infCTeNorm = ((XmlElement)infCte[0]).GetElementsByTagName("infCTeNorm");
                        XmlNodeList infNFe = ((XmlElement)infCte[0]).GetElementsByTagName("infNFe");
                        // protCTe is searched across the whole cteProc element. When it is absent,
                        // protCTe[0] is null and the cast-and-search on the next statement throws,
                        // so such a file produces no CT-e record.
                        XmlNodeList protCTe = ((XmlElement)CTE_xml[0]).GetElementsByTagName("protCTe");
                        XmlNodeList infProt = ((XmlElement)protCTe[0]).GetElementsByTagName("infProt");




                        // Only the first ide element is read: the loop ends with an unconditional
                        // break, so it acts as "read it if there is one". Each tag lookup inside
                        // searches all descendants of ide and takes the first hit, so a tag that
                        // also appears in a nested block under ide is read from its first
                        // occurrence in document order.
                        foreach (XmlElement childrenNode_ide in ide)
                        {

                            XmlNodeList cUF = childrenNode_ide.GetElementsByTagName("cUF");

                            // The pattern repeated for every field below: look the tag up, and
                            // copy its trimmed InnerText only when at least one match exists. A
                            // missing tag therefore leaves the record's field untouched rather
                            // than causing a failure.
                            if (cUF.Count > 0)
                            {
                                d_xml_cte.IDE_cUF = cUF[0].InnerText.Trim();
                            }


                            XmlNodeList cCT = childrenNode_ide.GetElementsByTagName("cCT");

                            if (cCT.Count > 0)
                            {
                                d_xml_cte.IDE_cCT = cCT[0].InnerText.Trim();
                            }


                            XmlNodeList CFOP = childrenNode_ide.GetElementsByTagName("CFOP");

                            if (CFOP.Count > 0)
                            {
                                d_xml_cte.IDE_CFOP = CFOP[0].InnerText.Trim();
                            }


                            XmlNodeList natOp = childrenNode_ide.GetElementsByTagName("natOp");

                            if (natOp.Count > 0)
                            {
                                d_xml_cte.IDE_natOp = natOp[0].InnerText.Trim();
                            }


                            XmlNodeList mod = childrenNode_ide.GetElementsByTagName("mod");

                            if (mod.Count > 0)
                            {
                                d_xml_cte.IDE_mod = mod[0].InnerText.Trim();
                            }


                            XmlNodeList serie = childrenNode_ide.GetElementsByTagName("serie");

                            if (serie.Count > 0)
                            {
                                d_xml_cte.IDE_serie = serie[0].InnerText.Trim();
                            }


                            XmlNodeList nCT = childrenNode_ide.GetElementsByTagName("nCT");

                            if (nCT.Count > 0)
                            {
                                d_xml_cte.IDE_nCT = nCT[0].InnerText.Trim();
                            }


                            // The first IE found anywhere below ide is taken, whichever nested
                            // block holds it; there is no check that it belongs to a particular
                            // party.
                            XmlNodeList IE = childrenNode_ide.GetElementsByTagName("IE");

                            if (IE.Count > 0)
                            {
                                d_xml_cte.IDE_IE = IE[0].InnerText.Trim();
                            }


                            XmlNodeList dhEmi = childrenNode_ide.GetElementsByTagName("dhEmi");

                            if (dhEmi.Count > 0)
                            {
                                // DateTime.Parse reads the text with the current culture and
                                // accepts an offset suffix, converting such a value to local time.
                                // The result is reformatted as day/month/year, where the slash in
                                // a custom format string is replaced by the current culture's date
                                // separator. Text that does not parse throws FormatException; the
                                // catch swallows it and the whole CT-e record is lost, not only
                                // this field.
                                d_xml_cte.IDE_dhEmi = DateTime.Parse(dhEmi[0].InnerText.Trim()).ToString("dd/MM/yyyy") ?? "";
                            }


                            XmlNodeList tpImp = childrenNode_ide.GetElementsByTagName("tpImp");

                            if (tpImp.Count > 0)
                            {
                                d_xml_cte.IDE_tpImp = tpImp[0].InnerText.Trim();
                            }


                            XmlNodeList tpEmis = childrenNode_ide.GetElementsByTagName("tpEmis");

                            if (tpEmis.Count > 0)
                            {
                                d_xml_cte.IDE_tpEmis = tpEmis[0].InnerText.Trim();
                            }


                            XmlNodeList cDV = childrenNode_ide.GetElementsByTagName("cDV");

                            if (cDV.Count > 0)
                            {
                                d_xml_cte.IDE_cDV = cDV[0].InnerText.Trim();
                            }


                            XmlNodeList tpAmb = childrenNode_ide.GetElementsByTagName("tpAmb");

                            if (tpAmb.Count > 0)
                            {
                                d_xml_cte.IDE_tpAmb = tpAmb[0].InnerText.Trim();
                            }

                            // The raw code is stored first and then replaced by a label through
                            // independent ifs. Once one if has matched, the value is a word, so no
                            // later if can match it again. Example: "2" becomes "Anulação"; a code
                            // outside 0 to 3, such as "7", stays as the raw digit.
                            XmlNodeList tpCTE = childrenNode_ide.GetElementsByTagName("tpCTe");

                            if (tpCTE.Count > 0)
                            {
                                d_xml_cte.IDE_tpCTe = tpCTE[0].InnerText.Trim();

                                if (d_xml_cte.IDE_tpCTe == "0")
                                {
                                    d_xml_cte.IDE_tpCTe = "Normal";
                                }
                                if (d_xml_cte.IDE_tpCTe == "1")
                                {
                                    d_xml_cte.IDE_tpCTe = "Complemente de Valores";
                                }
                                if (d_xml_cte.IDE_tpCTe == "2")
                                {
                                    d_xml_cte.IDE_tpCTe = "Anulação";
                                }
                                if (d_xml_cte.IDE_tpCTe == "3")
                                {
                                    d_xml_cte.IDE_tpCTe = "Substituto";
                                }
                            }

                            XmlNodeList procEmi = childrenNode_ide.GetElementsByTagName("procEmi");

                            if (procEmi.Count > 0)
                            {
                                d_xml_cte.IDE_procEmi = procEmi[0].InnerText.Trim();
                            }

                            XmlNodeList verProc = childrenNode_ide.GetElementsByTagName("verProc");

                            if (verProc.Count > 0)
                            {
                                d_xml_cte.IDE_verProc = verProc[0].InnerText.Trim();
                            }


                            XmlNodeList indGlobalizado = childrenNode_ide.GetElementsByTagName("indGlobalizado");

                            if (indGlobalizado.Count > 0)
                            {
                                d_xml_cte.IDE_indGlobalizado = indGlobalizado[0].InnerText.Trim();
                            }


                            XmlNodeList cMunEnv = childrenNode_ide.GetElementsByTagName("cMunEnv");

                            if (cMunEnv.Count > 0)
                            {
                                d_xml_cte.IDE_cMunEnv = cMunEnv[0].InnerText.Trim();
                            }


                            XmlNodeList xMunEnv = childrenNode_ide.GetElementsByTagName("xMunEnv");

                            if (xMunEnv.Count > 0)
                            {
                                d_xml_cte.IDE_xMunEnv = xMunEnv[0].InnerText.Trim();
                            }


                            XmlNodeList UFEnv = childrenNode_ide.GetElementsByTagName("UFEnv");

                            if (UFEnv.Count > 0)
                            {
                                d_xml_cte.IDE_UFEnv = UFEnv[0].InnerText.Trim();
                            }


                            XmlNodeList modal = childrenNode_ide.GetElementsByTagName("modal");

                            if (modal.Count > 0)
                            {
                                d_xml_cte.IDE_modal = modal[0].InnerText.Trim();
                            }


                            // Same replacement scheme as tpCTe, with five codes from 0 to 4; for
                            // instance "3" becomes "Redespacho Intermediário". Codes not listed
                            // stay as read.
                            XmlNodeList tpServ = childrenNode_ide.GetElementsByTagName("tpServ");

                            if (tpServ.Count > 0)
                            {
                                d_xml_cte.IDE_tpServ = tpServ[0].InnerText.Trim();

                                if (d_xml_cte.IDE_tpServ == "0")
                                {
                                    d_xml_cte.IDE_tpServ = "Normal";
                                }
                                if (d_xml_cte.IDE_tpServ == "1")
                                {
                                    d_xml_cte.IDE_tpServ = "Subcontratação";
                                }
                                if (d_xml_cte.IDE_tpServ == "2")
                                {
                                    d_xml_cte.IDE_tpServ = "Redespacho";
                                }
                                if (d_xml_cte.IDE_tpServ == "3")
                                {
                                    d_xml_cte.IDE_tpServ = "Redespacho Intermediário";
                                }
                                if (d_xml_cte.IDE_tpServ == "4")
                                {
                                    d_xml_cte.IDE_tpServ = "Serviço vinculado a Multimodal";
                                }
                            }


                            XmlNodeList cMunIni = childrenNode_ide.GetElementsByTagName("cMunIni");

                            if (cMunIni.Count > 0)
                            {
                                d_xml_cte.IDE_cMunIni = cMunIni[0].InnerText.Trim();
                            }


                            XmlNodeList xMunIni = childrenNode_ide.GetElementsByTagName("xMunIni");

                            if (xMunIni.Count > 0)
                            {
                                d_xml_cte.IDE_xMunIni = xMunIni[0].InnerText.Trim();
                            }

                            XmlNodeList UFIni = childrenNode_ide.GetElementsByTagName("UFIni");

                            if (UFIni.Count > 0)
                            {
                                d_xml_cte.IDE_UFIni = UFIni[0].InnerText.Trim();
                            }

                            XmlNodeList cMunFim = childrenNode_ide.GetElementsByTagName("cMunFim");

                            if (cMunFim.Count > 0)
                            {
                                d_xml_cte.IDE_cMunFim = cMunFim[0].InnerText.Trim();
                            }


                            XmlNodeList xMunFim = childrenNode_ide.GetElementsByTagName("xMunFim");

                            if (xMunFim.Count > 0)
                            {
                                d_xml_cte.IDE_xMunFim = xMunFim[0].InnerText.Trim();
                            }


                            XmlNodeList UFFim = childrenNode_ide.GetElementsByTagName("UFFim");

                            if (UFFim.Count > 0)
                            {
                                d_xml_cte.IDE_UFFim = UFFim[0].InnerText.Trim();
                            }


                            XmlNodeList retira = childrenNode_ide.GetElementsByTagName("retira");

                            if (retira.Count > 0)
                            {
                                d_xml_cte.IDE_retira = retira[0].InnerText.Trim();
                            }


                            XmlNodeList xDetRetira = childrenNode_ide.GetElementsByTagName("xDetRetira");

                            if (xDetRetira.Count > 0)
                            {
                                d_xml_cte.IDE_xDetRetira = xDetRetira[0].InnerText.Trim();
                            }


                            // Codes 1, 2 and 9 are replaced by labels, so "9" becomes "Não
                            // Contribuinte"; any other value, including an empty element, is kept
                            // as read.
                            XmlNodeList indIEToma = childrenNode_ide.GetElementsByTagName("indIEToma");

                            if (indIEToma.Count > 0)
                            {
                                d_xml_cte.IDE_indIEToma = indIEToma[0].InnerText.Trim();

                                if (d_xml_cte.IDE_indIEToma == "1")
                                {
                                    d_xml_cte.IDE_indIEToma = "Contribuinte ICMS";
                                }
                                if (d_xml_cte.IDE_indIEToma == "2")
                                {
                                    d_xml_cte.IDE_indIEToma = "Contribuinte isento";
                                }
                                if (d_xml_cte.IDE_indIEToma == "9")
                                {
                                    d_xml_cte.IDE_indIEToma = "Não Contribuinte";
                                }
                            }

                            // When a toma03 block exists under ide, the toma code is searched
                            // across all of ide rather than only inside toma03, so the first toma
                            // anywhere below ide is used. Its value is mapped 0 to Remetente, 1 to
                            // Expedidor, 2 to Recebedor and 3 to Destinatario; other values stay
                            // as read.
                            XmlNodeList toma03 = childrenNode_ide.GetElementsByTagName("toma03");

                            if (toma03.Count > 0)
                            {


                                XmlNodeList toma = childrenNode_ide.GetElementsByTagName("toma");


                                if (toma.Count > 0)
                                {
                                    d_xml_cte.IDE_toma3 = toma[0].InnerText.Trim();
                                    if (d_xml_cte.IDE_toma3 == "0")
                                    {
                                        d_xml_cte.IDE_toma3 = "Remetente";
                                    }
                                    if (d_xml_cte.IDE_toma3 == "1")
                                    {
                                        d_xml_cte.IDE_toma3 = "Expedidor";
                                    }
                                    if (d_xml_cte.IDE_toma3 == "2")
                                    {
                                        d_xml_cte.IDE_toma3 = "Recebedor";
                                    }
                                    if (d_xml_cte.IDE_toma3 == "3")
                                    {
                                        d_xml_cte.IDE_toma3 = "Destinatario";
                                    }
                                }


                            }

                            // Runs regardless of the toma03 branch: the first toma below ide is
                            // stored raw in IDE_toma4 whenever one exists, so IDE_toma3 and
                            // IDE_toma4 can both be filled from the same element, one as a label
                            // and one as the raw code.
                            XmlNodeList toma4 = childrenNode_ide.GetElementsByTagName("toma");

                            if (toma4.Count > 0)
                            {
                                d_xml_cte.IDE_toma4 = toma4[0].InnerText.Trim();
                            }

                            // CNPJ, CPF, xNome, xFant, fone and the address tags that follow are
                            // not limited to direct children of ide; each comes from the first
                            // descendant of ide with that name, whichever nested block contains
                            // it.
                            XmlNodeList CNPJ = childrenNode_ide.GetElementsByTagName("CNPJ");

                            if (CNPJ.Count > 0)
                            {
                                d_xml_cte.IDE_CNPJ = CNPJ[0].InnerText.Trim();
                            }


                            XmlNodeList CPF = childrenNode_ide.GetElementsByTagName("CPF");

                            if (CPF.Count > 0)
                            {
                                d_xml_cte.IDE_CPF = CPF[0].InnerText.Trim();
                            }


                            XmlNodeList xNome = childrenNode_ide.GetElementsByTagName("xNome");

                            if (xNome.Count > 0)
                            {
                                d_xml_cte.IDE_xNome = xNome[0].InnerText.Trim();
                            }


                            XmlNodeList xFant = childrenNode_ide.GetElementsByTagName("xFant");

                            if (xFant.Count > 0)
                            {
                                d_xml_cte.IDE_xFant = xFant[0].InnerText.Trim();
                            }


                            XmlNodeList fone = childrenNode_ide.GetElementsByTagName("fone");

                            if (fone.Count > 0)
                            {
                                d_xml_cte.IDE_fone = fone[0].InnerText.Trim();
                            }


                            // InnerText of a container element joins the text of all its
                            // descendants with no separator, so a block whose children hold "AB"
                            // and "12" yields "AB12". The individual address parts are read
                            // separately below for structured use.
                            XmlNodeList enderToma = childrenNode_ide.GetElementsByTagName("enderToma");

                            if (enderToma.Count > 0)
                            {
                                d_xml_cte.IDE_enderToma = enderToma[0].InnerText.Trim();
                            }


                            XmlNodeList xLgr = childrenNode_ide.GetElementsByTagName("xLgr");

                            if (xLgr.Count > 0)
                            {
                                d_xml_cte.IDE_xLgr = xLgr[0].InnerText.Trim();
                            }


                            XmlNodeList nro = childrenNode_ide.GetElementsByTagName("nro");

                            if (nro.Count > 0)
                            {
                                d_xml_cte.IDE_nro = nro[0].InnerText.Trim();
                            }


                            XmlNodeList xCpl = childrenNode_ide.GetElementsByTagName("xCpl");

                            if (xCpl.Count > 0)
                            {
                                d_xml_cte.IDE_xCpl = xCpl[0].InnerText.Trim();
                            }


                            XmlNodeList xBairro = childrenNode_ide.GetElementsByTagName("xBairro");

                            if (xBairro.Count > 0)
                            {
                                d_xml_cte.IDE_xBairro = xBairro[0].InnerText.Trim();
                            }


                            XmlNodeList cMun = childrenNode_ide.GetElementsByTagName("cMun");

                            if (cMun.Count > 0)
                            {
                                d_xml_cte.IDE_cMun = cMun[0].InnerText.Trim();
                            }


                            XmlNodeList xMun = childrenNode_ide.GetElementsByTagName("xMun");

                            if (xMun.Count > 0)
                            {
                                d_xml_cte.IDE_xMun = xMun[0].InnerText.Trim();
                            }


                            XmlNodeList CEP = childrenNode_ide.GetElementsByTagName("CEP");

                            if (CEP.Count > 0)
                            {
                                d_xml_cte.IDE_CEP = CEP[0].InnerText.Trim();
                            }


                            XmlNodeList UF = childrenNode_ide.GetElementsByTagName("UF");

                            if (UF.Count > 0)
                            {
                                d_xml_cte.IDE_UF = UF[0].InnerText.Trim();
                            }


                            XmlNodeList cPais = childrenNode_ide.GetElementsByTagName("cPais");

                            if (cPais.Count > 0)
                            {
                                d_xml_cte.IDE_cPais = cPais[0].InnerText.Trim();
                            }


                            XmlNodeList xPais = childrenNode_ide.GetElementsByTagName("xPais");

                            if (xPais.Count > 0)
                            {
                                d_xml_cte.IDE_xPais = xPais[0].InnerText.Trim();
                            }


                            XmlNodeList email = childrenNode_ide.GetElementsByTagName("email");

                            if (email.Count > 0)
                            {
                                d_xml_cte.IDE_email = email[0].InnerText.Trim();
                            }

                            XmlNodeList dhCont = childrenNode_ide.GetElementsByTagName("dhCont");

                            if (dhCont.Count > 0)
                            {
                                d_xml_cte.IDE_dhCont = dhCont[0].InnerText.Trim();
                            }


                            XmlNodeList xJust = childrenNode_ide.GetElementsByTagName("xJust");

                            if (xJust.Count > 0)
                            {
                                d_xml_cte.IDE_xJust = xJust[0].InnerText.Trim();
                            }
                            // Leaves the ide loop after its first element; without this break,
                            // later ide elements would overwrite every field set above.
                            break;
                        }


                        // Only the first compl is read, since the loop ends in break. Tags are
                        // searched at any depth below compl, so a name used in several nested
                        // blocks yields its first occurrence in document order.
                        foreach (XmlElement childrenNode_compl in compl)
                        {

                            XmlNodeList xCaracAd = childrenNode_compl.GetElementsByTagName("xCaracAd");

                            if (xCaracAd.Count > 0)
                            {
                                d_xml_cte.COMPL_xCaracAd = xCaracAd[0].InnerText.Trim();
                            }


                            XmlNodeList xCaracSer = childrenNode_compl.GetElementsByTagName("xCaracSer");

                            if (xCaracSer.Count > 0)
                            {
                                d_xml_cte.COMPL_xCaracSer = xCaracSer[0].InnerText.Trim();
                            }


                            XmlNodeList xEmi = childrenNode_compl.GetElementsByTagName("xEmi");

                            if (xEmi.Count > 0)
                            {
                                d_xml_cte.COMPL_xEmi = xEmi[0].InnerText.Trim();
                            }


                            XmlNodeList fluxo = childrenNode_compl.GetElementsByTagName("fluxo");

                            if (fluxo.Count > 0)
                            {
                                d_xml_cte.COMPL_fluxo = fluxo[0].InnerText.Trim();
                            }


                            XmlNodeList xOrig = childrenNode_compl.GetElementsByTagName("xOrig");

                            if (xOrig.Count > 0)
                            {
                                d_xml_cte.COMPL_xOrig = xOrig[0].InnerText.Trim();
                            }


                            XmlNodeList pass = childrenNode_compl.GetElementsByTagName("pass");

                            if (pass.Count > 0)
                            {
                                d_xml_cte.COMPL_pass = pass[0].InnerText.Trim();
                            }


                            XmlNodeList xPass = childrenNode_compl.GetElementsByTagName("xPass");

                            if (xPass.Count > 0)
                            {
                                d_xml_cte.COMPL_xPass = xPass[0].InnerText.Trim();
                            }


                            XmlNodeList xDest = childrenNode_compl.GetElementsByTagName("xDest");

                            if (xDest.Count > 0)
                            {
                                d_xml_cte.COMPL_xDest = xDest[0].InnerText.Trim();
                            }


                            XmlNodeList xRota = childrenNode_compl.GetElementsByTagName("xRota");

                            if (xRota.Count > 0)
                            {
                                d_xml_cte.COMPL_xRota = xRota[0].InnerText.Trim();
                            }


                            XmlNodeList Entrega = childrenNode_compl.GetElementsByTagName("Entrega");

                            if (Entrega.Count > 0)
                            {
                                d_xml_cte.COMPL_Entrega = Entrega[0].InnerText.Trim();
                            }


                            XmlNodeList semData = childrenNode_compl.GetElementsByTagName("semData");

                            if (semData.Count > 0)
                            {
                                d_xml_cte.COMPL_semData = semData[0].InnerText.Trim();
                            }


                            XmlNodeList tpPer = childrenNode_compl.GetElementsByTagName("tpPer");

                            if (tpPer.Count > 0)
                            {
                                d_xml_cte.COMPL_tpPer = tpPer[0].InnerText.Trim();
                            }


                            XmlNodeList comData = childrenNode_compl.GetElementsByTagName("xMun");

                            if (comData.Count > 0)
                            {
                                d_xml_cte.COMPL_comData = comData[0].InnerText.Trim();
                            }


                            tpPer = childrenNode_compl.GetElementsByTagName("tpPer");

                            if (tpPer.Count > 0)
                            {
                                d_xml_cte.COMPL_tpPer = tpPer[0].InnerText.Trim();
                            }


                            XmlNodeList dProg = childrenNode_compl.GetElementsByTagName("UF");

                            if (dProg.Count > 0)
                            {
                                d_xml_cte.COMPL_dProg = dProg[0].InnerText.Trim();
                            }


                            XmlNodeList noPeriodo = childrenNode_compl.GetElementsByTagName("noPeriodo");

                            if (noPeriodo.Count > 0)
                            {
                                d_xml_cte.COMPL_noPeriodo = noPeriodo[0].InnerText.Trim();
                            }


                            tpPer = childrenNode_compl.GetElementsByTagName("tpPer");

                            if (tpPer.Count > 0)
                            {
                                d_xml_cte.COMPL_tpPer = tpPer[0].InnerText.Trim();
                            }


                            // Dates and hours in compl are kept as the raw trimmed text, never
                            // parsed, so unlike IDE_dhEmi they cannot raise a format error and
                            // keep whatever format the file uses.
                            XmlNodeList dIni = childrenNode_compl.GetElementsByTagName("dIni");

                            if (dIni.Count > 0)
                            {
                                d_xml_cte.COMPL_dIni = dIni[0].InnerText.Trim();
                            }


                            XmlNodeList dFim = childrenNode_compl.GetElementsByTagName("dFim");

                            if (dFim.Count > 0)
                            {
                                d_xml_cte.COMPL_dFim = dFim[0].InnerText.Trim();
                            }


                            XmlNodeList semHora = childrenNode_compl.GetElementsByTagName("semHora");

                            if (semHora.Count > 0)
                            {
                                d_xml_cte.COMPL_semHora = semHora[0].InnerText.Trim();
                            }


                            XmlNodeList tpHor = childrenNode_compl.GetElementsByTagName("tpHor");

                            if (tpHor.Count > 0)
                            {
                                d_xml_cte.COMPL_tpHor = tpHor[0].InnerText.Trim();
                            }


                            XmlNodeList comHora = childrenNode_compl.GetElementsByTagName("comHora");

                            if (comHora.Count > 0)
                            {
                                d_xml_cte.COMPL_comHora = comHora[0].InnerText.Trim();
                            }


                            tpHor = childrenNode_compl.GetElementsByTagName("tpHor");

                            if (tpHor.Count > 0)
                            {
                                d_xml_cte.COMPL_tpHor = tpHor[0].InnerText.Trim();
                            }


                            XmlNodeList hProg = childrenNode_compl.GetElementsByTagName("hProg");

                            if (hProg.Count > 0)
                            {
                                d_xml_cte.COMPL_hProg = hProg[0].InnerText.Trim();
                            }


                            XmlNodeList noInter = childrenNode_compl.GetElementsByTagName("noInter");

                            if (noInter.Count > 0)
                            {
                                d_xml_cte.COMPL_noInter = noInter[0].InnerText.Trim();
                            }


                            tpHor = childrenNode_compl.GetElementsByTagName("tpHor");

                            if (tpHor.Count > 0)
                            {
                                d_xml_cte.COMPL_tpHor = tpHor[0].InnerText.Trim();
                            }


                            XmlNodeList hIni = childrenNode_compl.GetElementsByTagName("hIni");

                            if (hIni.Count > 0)
                            {
                                d_xml_cte.COMPL_hIni = hIni[0].InnerText.Trim();
                            }


                            XmlNodeList hFim = childrenNode_compl.GetElementsByTagName("hFim");

                            if (hFim.Count > 0)
                            {
                                d_xml_cte.COMPL_hFim = hFim[0].InnerText.Trim();
                            }


                            XmlNodeList origCalc = childrenNode_compl.GetElementsByTagName("origCalc");

                            if (origCalc.Count > 0)
                            {
                                d_xml_cte.COMPL_origCalc = origCalc[0].InnerText.Trim();
                            }


                            XmlNodeList destCalc = childrenNode_compl.GetElementsByTagName("destCalc");

                            if (destCalc.Count > 0)
                            {
                                d_xml_cte.COMPL_destCalc = destCalc[0].InnerText.Trim();
                            }


                            XmlNodeList xObs = childrenNode_compl.GetElementsByTagName("xObs");

                            if (xObs.Count > 0)
                            {
                                d_xml_cte.COMPL_xObs = xObs[0].InnerText.Trim();
                            }

                            // ObsCont and ObsFisco are containers, so the stored value is the
                            // joined text of their descendants without separators. xCampo and
                            // xTexto are read on their own from the first matching element under
                            // compl.
                            XmlNodeList ObsCont = childrenNode_compl.GetElementsByTagName("ObsCont");

                            if (ObsCont.Count > 0)
                            {
                                d_xml_cte.COMPL_ObsCont = ObsCont[0].InnerText.Trim();
                            }

                            XmlNodeList xCampo = childrenNode_compl.GetElementsByTagName("xCampo");

                            if (xCampo.Count > 0)
                            {
                                d_xml_cte.COMPL_xCampo = xCampo[0].InnerText.Trim();
                            }


                            XmlNodeList xTexto = childrenNode_compl.GetElementsByTagName("xTexto");

                            if (xTexto.Count > 0)
                            {
                                d_xml_cte.COMPL_xTexto = xTexto[0].InnerText.Trim();
                            }


                            XmlNodeList ObsFisco = childrenNode_compl.GetElementsByTagName("ObsFisco");

                            if (ObsFisco.Count > 0)
                            {
                                d_xml_cte.COMPL_ObsFisco = ObsFisco[0].InnerText.Trim();
                            }

                            xCampo = childrenNode_compl.GetElementsByTagName("xCampo");

                            if (xCampo.Count > 0)
                            {
                                d_xml_cte.COMPL_xCampo = xCampo[0].InnerText.Trim();
                            }


                            xTexto = childrenNode_compl.GetElementsByTagName("xTexto");

                            if (xTexto.Count > 0)
                            {
                                d_xml_cte.COMPL_xTexto = xTexto[0].InnerText.Trim();
                            }

                            // Ends the compl loop after its first element, matching the
                            // single-read pattern used for ide.
                            break;
                        }


                        // Only the first emit is read, through the break at the end of the loop.
                        // Address parts such as xLgr, nro, CEP and UF are reached by descendant
                        // search, so they come from inside any nested address block under emit
                        // without naming that block.
                        foreach (XmlElement childrenNode_emit in emit)
                        {


                            XmlNodeList xNome = childrenNode_emit.GetElementsByTagName("xNome");

                            if (xNome.Count > 0)
                            {
                                d_xml_cte.EMIT_xNome = xNome[0].InnerText.Trim();
                            }


                            XmlNodeList CNPJ = childrenNode_emit.GetElementsByTagName("CNPJ");

                            if (CNPJ.Count > 0)
                            {
                                d_xml_cte.EMIT_CNPJ = CNPJ[0].InnerText.Trim();
                            }


                            XmlNodeList CPF = childrenNode_emit.GetElementsByTagName("CPF");

                            if (CPF.Count > 0)
                            {
                                d_xml_cte.EMIT_CNPJ = CPF[0].InnerText.Trim();
                            }


                            XmlNodeList IE = childrenNode_emit.GetElementsByTagName("IE");

                            if (IE.Count > 0)
                            {
                                d_xml_cte.EMIT_IE = IE[0].InnerText.Trim();
                            }


                            XmlNodeList IEST = childrenNode_emit.GetElementsByTagName("IEST");

                            if (IEST.Count > 0)
                            {
                                d_xml_cte.EMIT_IEST = IEST[0].InnerText.Trim();
                            }


                            XmlNodeList xFant = childrenNode_emit.GetElementsByTagName("xFant");

                            if (xFant.Count > 0)
                            {
                                d_xml_cte.EMIT_xFant = xFant[0].InnerText.Trim();
                            }



                            XmlNodeList enderEmit = childrenNode_emit.GetElementsByTagName("enderEmit");

                            if (enderEmit.Count > 0)
                            {
                                d_xml_cte.EMIT_enderEmit = enderEmit[0].InnerText.Trim();
                            }

                            XmlNodeList xLgr = childrenNode_emit.GetElementsByTagName("xLgr");

                            if (xLgr.Count > 0)
                            {
                                d_xml_cte.EMIT_xLgr = xLgr[0].InnerText.Trim();
                            }

                            XmlNodeList nro = childrenNode_emit.GetElementsByTagName("nro");

                            if (nro.Count > 0)
                            {
                                d_xml_cte.EMIT_nro = nro[0].InnerText.Trim();
                            }

                            XmlNodeList xCpl = childrenNode_emit.GetElementsByTagName("xCpl");

                            if (xCpl.Count > 0)
                            {
                                d_xml_cte.EMIT_xCpl = xCpl[0].InnerText.Trim();
                            }

                            XmlNodeList xBairro = childrenNode_emit.GetElementsByTagName("xBairro");

                            if (xBairro.Count > 0)
                            {
                                d_xml_cte.EMIT_xBairro = xBairro[0].InnerText.Trim();
                            }


                            XmlNodeList cMun = childrenNode_emit.GetElementsByTagName("cMun");

                            if (cMun.Count > 0)
                            {
                                d_xml_cte.EMIT_cMun = cMun[0].InnerText.Trim();
                            }


                            XmlNodeList xMun = childrenNode_emit.GetElementsByTagName("xMun");

                            if (xMun.Count > 0)
                            {
                                d_xml_cte.EMIT_xMun = xMun[0].InnerText.Trim();
                            }

                            XmlNodeList CEP = childrenNode_emit.GetElementsByTagName("CEP");

                            if (CEP.Count > 0)
                            {
                                d_xml_cte.EMIT_CEP = CEP[0].InnerText.Trim();
                            }

                            XmlNodeList UF = childrenNode_emit.GetElementsByTagName("UF");

                            if (UF.Count > 0)
                            {
                                d_xml_cte.EMIT_UF = UF[0].InnerText.Trim();
                            }

                            // fone is searched below emit at any depth, so a telephone held inside
                            // the nested address block is found; when absent, EMIT_fone keeps its
                            // default.
                            XmlNodeList fone = childrenNode_emit.GetElementsByTagName("fone");

                            if (fone.Count > 0)
                            {
                                d_xml_cte.EMIT_fone = fone[0].InnerText.Trim();
                            }


                            break;
                        }


                        // The rem block follows the same first-element, descendant-search pattern
                        // as emit. When the document has no rem element the loop body never runs
                        // and every REM_ field keeps its default.
                        foreach (XmlElement childrenNode_rem in rem)
                        {

                            // CNPJ and CPF go to separate fields, so a document carrying only one
                            // of them leaves the other at its default.
                            XmlNodeList CNPJ = childrenNode_rem.GetElementsByTagName("CNPJ");
                            if (CNPJ.Count > 0)
                            {
                                d_xml_cte.REM_CNPJ = CNPJ[0].InnerText.Trim();
                            }

                            XmlNodeList CPF = childrenNode_rem.GetElementsByTagName("CPF");
                            if (CPF.Count > 0)
                            {
                                d_xml_cte.REM_CPF = CPF[0].InnerText.Trim();
                            }

                            XmlNodeList IE = childrenNode_rem.GetElementsByTagName("IE");
                            if (IE.Count > 0)
                            {
                                d_xml_cte.REM_IE = IE[0].InnerText.Trim();
                            }


                            XmlNodeList xNome = childrenNode_rem.GetElementsByTagName("xNome");
                            if (xNome.Count > 0)
                            {
                                d_xml_cte.REM_xNome = xNome[0].InnerText.Trim();
                            }


                            XmlNodeList xFant = childrenNode_rem.GetElementsByTagName("xFant");
                            if (xFant.Count > 0)
                            {
                                d_xml_cte.REM_xFant = xFant[0].InnerText.Trim();
                            }

                            XmlNodeList fone = childrenNode_rem.GetElementsByTagName("fone");
                            if (fone.Count > 0)
                            {
                                d_xml_cte.REM_fone = fone[0].InnerText.Trim();
                            }


                            // The whole nested address text is stored joined without separators;
                            // the separate xLgr, nro, xCpl and following reads give the structured
                            // parts.
                            XmlNodeList enderReme = childrenNode_rem.GetElementsByTagName("enderReme");
                            if (enderReme.Count > 0)
                            {
                                d_xml_cte.REM_enderReme = enderReme[0].InnerText.Trim();
                            }


                            XmlNodeList xLgr = childrenNode_rem.GetElementsByTagName("xLgr");
                            if (xLgr.Count > 0)
                            {
                                d_xml_cte.REM_xLgr = xLgr[0].InnerText.Trim();
                            }


                            XmlNodeList nro = childrenNode_rem.GetElementsByTagName("nro");
                            if (nro.Count > 0)
                            {
                                d_xml_cte.REM_nro = nro[0].InnerText.Trim();
                            }


                            XmlNodeList xCpl = childrenNode_rem.GetElementsByTagName("xCpl");
                            if (xCpl.Count > 0)
                            {
                                d_xml_cte.REM_xCpl = xCpl[0].InnerText.Trim();
                            }


                            XmlNodeList xBairro = childrenNode_rem.GetElementsByTagName("xBairro");
                            if (xBairro.Count > 0)
                            {
                                d_xml_cte.REM_xBairro = xBairro[0].InnerText.Trim();
                            }


                            XmlNodeList cMun = childrenNode_rem.GetElementsByTagName("cMun");
                            if (cMun.Count > 0)
                            {
                                d_xml_cte.REM_cMun = cMun[0].InnerText.Trim();
                            }


                            XmlNodeList xMun = childrenNode_rem.GetElementsByTagName("xMun");
                            if (xMun.Count > 0)
                            {
                                d_xml_cte.REM_xMun = xMun[0].InnerText.Trim();
                            }


                            XmlNodeList CEP = childrenNode_rem.GetElementsByTagName("CEP");
                            if (CEP.Count > 0)
                            {
                                d_xml_cte.REM_CEP = CEP[0].InnerText.Trim();
                            }


                            XmlNodeList UF = childrenNode_rem.GetElementsByTagName("UF");
                            if (UF.Count > 0)
                            {
                                d_xml_cte.REM_UF = UF[0].InnerText.Trim();
                            }


                            XmlNodeList cPais = childrenNode_rem.GetElementsByTagName("cPais");
                            if (cPais.Count > 0)
                            {
                                d_xml_cte.REM_cPais = cPais[0].InnerText.Trim();
                            }


                            XmlNodeList xPais = childrenNode_rem.GetElementsByTagName("xPais");
                            if (xPais.Count > 0)
                            {
                                d_xml_cte.REM_xPais = xPais[0].InnerText.Trim();
                            }


                            XmlNodeList email = childrenNode_rem.GetElementsByTagName("email");
                            if (email.Count > 0)
                            {
                                d_xml_cte.REM_email = email[0].InnerText.Trim();
                            }

                            break;
                        }


                        // exped is handled like rem: the first element only, every tag found at
                        // any depth below it. A document without exped leaves all exped_ fields at
                        // their defaults.
                        foreach (XmlElement childrenNode_exped in exped)
                        {


                            // The first CNPJ below exped is stored; the CPF read right after is
                            // independent, so each field is filled only when its own tag exists.
                            XmlNodeList CNPJ = childrenNode_exped.GetElementsByTagName("CNPJ");
                            if (CNPJ.Count > 0)
                            {
                                d_xml_cte.exped_CNPJ = CNPJ[0].InnerText.Trim();
                            }


                            XmlNodeList CPF = childrenNode_exped.GetElementsByTagName("CPF");
                            if (CPF.Count > 0)
                            {
                                d_xml_cte.exped_CPF = CPF[0].InnerText.Trim();
                            }


                            XmlNodeList IE = childrenNode_exped.GetElementsByTagName("IE");
                            if (IE.Count > 0)
                            {
                                d_xml_cte.exped_IE = IE[0].InnerText.Trim();
                            }


                            XmlNodeList xNome = childrenNode_exped.GetElementsByTagName("xNome");
                            if (xNome.Count > 0)
                            {
                                d_xml_cte.exped_xNome = xNome[0].InnerText.Trim();
                            }


                            XmlNodeList fone = childrenNode_exped.GetElementsByTagName("fone");
                            if (fone.Count > 0)
                            {
                                d_xml_cte.exped_fone = fone[0].InnerText.Trim();
                            }


                            XmlNodeList enderExped = childrenNode_exped.GetElementsByTagName("enderExped");
                            if (enderExped.Count > 0)
                            {
                                d_xml_cte.exped_enderExped = enderExped[0].InnerText.Trim();
                            }


                            XmlNodeList xLgr = childrenNode_exped.GetElementsByTagName("xLgr");
                            if (xLgr.Count > 0)
                            {
                                d_xml_cte.exped_xLgr = xLgr[0].InnerText.Trim();
                            }


                            XmlNodeList nro = childrenNode_exped.GetElementsByTagName("nro");
                            if (nro.Count > 0)
                            {
                                d_xml_cte.exped_nro = nro[0].InnerText.Trim();
                            }


                            XmlNodeList xBairro = childrenNode_exped.GetElementsByTagName("xBairro");
                            if (xBairro.Count > 0)
                            {
                                d_xml_cte.exped_xBairro = xBairro[0].InnerText.Trim();
                            }


                            XmlNodeList xCpl = childrenNode_exped.GetElementsByTagName("xCpl");
                            if (xCpl.Count > 0)
                            {
                                d_xml_cte.exped_xCpl = xCpl[0].InnerText.Trim();
                            }


                            XmlNodeList cMun = childrenNode_exped.GetElementsByTagName("cMun");
                            if (cMun.Count > 0)
                            {
                                d_xml_cte.exped_cMun = cMun[0].InnerText.Trim();
                            }


                            XmlNodeList xMun = childrenNode_exped.GetElementsByTagName("xMun");
                            if (xMun.Count > 0)
                            {
                                d_xml_cte.exped_xMun = xMun[0].InnerText.Trim();
                            }


                            XmlNodeList CEP = childrenNode_exped.GetElementsByTagName("CEP");
                            if (CEP.Count > 0)
                            {
                                d_xml_cte.exped_CEP = CEP[0].InnerText.Trim();
                            }


                            XmlNodeList UF = childrenNode_exped.GetElementsByTagName("UF");
                            if (UF.Count > 0)
                            {
                                d_xml_cte.exped_UF = UF[0].InnerText.Trim();
                            }


                            XmlNodeList cPais = childrenNode_exped.GetElementsByTagName("cPais");
                            if (cPais.Count > 0)
                            {
                                d_xml_cte.exped_cPais = cPais[0].InnerText.Trim();
                            }


                            XmlNodeList xPais = childrenNode_exped.GetElementsByTagName("xPais");
                            if (xPais.Count > 0)
                            {
                                d_xml_cte.exped_xPais = xPais[0].InnerText.Trim();
                            }


                            XmlNodeList email = childrenNode_exped.GetElementsByTagName("email");
                            if (email.Count > 0)
                            {
                                d_xml_cte.exped_email = email[0].InnerText.Trim();
                            }

                            break;
                        }


                        // receb follows the same pattern as the other parties: first element only,
                        // descendant search for each tag, defaults kept for missing tags.
                        foreach (XmlElement childrenNode_receb in receb)
                        {

                            // Identifiers below receb are copied as text, so leading zeros in them
                            // are kept exactly as in the file.
                            XmlNodeList CNPJ = childrenNode_receb.GetElementsByTagName("CNPJ");
                            if (CNPJ.Count > 0)
                            {
                                d_xml_cte.RECEB_CNPJ = CNPJ[0].InnerText.Trim();
                            }

                            XmlNodeList CPF = childrenNode_receb.GetElementsByTagName("CPF");
                            if (CPF.Count > 0)
                            {
                                d_xml_cte.RECEB_CPF = CPF[0].InnerText.Trim();
                            }


                            XmlNodeList IE = childrenNode_receb.GetElementsByTagName("IE");
                            if (IE.Count > 0)
                            {
                                d_xml_cte.RECEB_IE = IE[0].InnerText.Trim();
                            }

                            XmlNodeList xNome = childrenNode_receb.GetElementsByTagName("xNome");
                            if (xNome.Count > 0)
                            {
                                d_xml_cte.RECEB_xNome = xNome[0].InnerText.Trim();
                            }

                            XmlNodeList fone = childrenNode_receb.GetElementsByTagName("fone");
                            if (fone.Count > 0)
                            {
                                d_xml_cte.RECEB_fone = fone[0].InnerText.Trim();
                            }


                            XmlNodeList enderExped = childrenNode_receb.GetElementsByTagName("enderExped");
                            if (enderExped.Count > 0)
                            {
                                d_xml_cte.RECEB_enderExped = enderExped[0].InnerText.Trim();
                            }


                            XmlNodeList xLgr = childrenNode_receb.GetElementsByTagName("xLgr");
                            if (xLgr.Count > 0)
                            {
                                d_xml_cte.RECEB_xLgr = xLgr[0].InnerText.Trim();
                            }


                            XmlNodeList nro = childrenNode_receb.GetElementsByTagName("nro");
                            if (nro.Count > 0)
                            {
                                d_xml_cte.RECEB_nro = nro[0].InnerText.Trim();
                            }


                            XmlNodeList xBairro = childrenNode_receb.GetElementsByTagName("xBairro");
                            if (xBairro.Count > 0)
                            {
                                d_xml_cte.RECEB_xBairro = xBairro[0].InnerText.Trim();
                            }


                            XmlNodeList xCpl = childrenNode_receb.GetElementsByTagName("xCpl");
                            if (xCpl.Count > 0)
                            {
                                d_xml_cte.RECEB_xCpl = xCpl[0].InnerText.Trim();
                            }


                            XmlNodeList cMun = childrenNode_receb.GetElementsByTagName("cMun");
                            if (cMun.Count > 0)
                            {
                                d_xml_cte.RECEB_cMun = cMun[0].InnerText.Trim();
                            }

                            XmlNodeList xMun = childrenNode_receb.GetElementsByTagName("xMun");
                            if (xMun.Count > 0)
                            {
                                d_xml_cte.RECEB_xMun = xMun[0].InnerText.Trim();
                            }

                            XmlNodeList CEP = childrenNode_receb.GetElementsByTagName("CEP");
                            if (CEP.Count > 0)
                            {
                                d_xml_cte.RECEB_CEP = CEP[0].InnerText.Trim();
                            }


                            XmlNodeList UF = childrenNode_receb.GetElementsByTagName("UF");
                            if (UF.Count > 0)
                            {
                                d_xml_cte.RECEB_UF = UF[0].InnerText.Trim();
                            }


                            XmlNodeList cPais = childrenNode_receb.GetElementsByTagName("cPais");
                            if (cPais.Count > 0)
                            {
                                d_xml_cte.RECEB_cPais = cPais[0].InnerText.Trim();
                            }


                            XmlNodeList xPais = childrenNode_receb.GetElementsByTagName("xPais");
                            if (xPais.Count > 0)
                            {
                                d_xml_cte.RECEB_xPais = xPais[0].InnerText.Trim();
                            }


                            XmlNodeList email = childrenNode_receb.GetElementsByTagName("email");
                            if (email.Count > 0)
                            {
                                d_xml_cte.RECEB_email = email[0].InnerText.Trim();
                            }

                            break;
                        }


                        // dest is read the same way; the first CNPJ, CPF, IE, name and address
                        // parts found below the first dest element fill the DEST_ fields.
                        foreach (XmlElement childrenNode_dest in dest)
                        {


                            // Values are taken as trimmed text; no validation of length or check
                            // digits happens here.
                            XmlNodeList CNPJ = childrenNode_dest.GetElementsByTagName("CNPJ");
                            if (CNPJ.Count > 0)
                            {
                                d_xml_cte.DEST_CNPJ = CNPJ[0].InnerText.Trim();
                            }


                            XmlNodeList CPF = childrenNode_dest.GetElementsByTagName("CPF");
                            if (CPF.Count > 0)
                            {
                                d_xml_cte.DEST_CPF = CPF[0].InnerText.Trim();
                            }


                            XmlNodeList IE = childrenNode_dest.GetElementsByTagName("IE");
                            if (IE.Count > 0)
                            {
                                d_xml_cte.DEST_IE = IE[0].InnerText.Trim();
                            }


                            XmlNodeList xNome = childrenNode_dest.GetElementsByTagName("xNome");
                            if (xNome.Count > 0)
                            {
                                d_xml_cte.DEST_xNome = xNome[0].InnerText.Trim();
                            }


                            XmlNodeList fone = childrenNode_dest.GetElementsByTagName("fone");
                            if (fone.Count > 0)
                            {
                                d_xml_cte.DEST_fone = fone[0].InnerText.Trim();
                            }


                            XmlNodeList enderDest = childrenNode_dest.GetElementsByTagName("enderDest");
                            if (enderDest.Count > 0)
                            {
                                d_xml_cte.DEST_enderDest = enderDest[0].InnerText.Trim();
                            }


                            XmlNodeList xLgr = childrenNode_dest.GetElementsByTagName("xLgr");
                            if (xLgr.Count > 0)
                            {
                                d_xml_cte.DEST_xLgr = xLgr[0].InnerText.Trim();
                            }


                            XmlNodeList nro = childrenNode_dest.GetElementsByTagName("nro");
                            if (nro.Count > 0)
                            {
                                d_xml_cte.DEST_nro = nro[0].InnerText.Trim();
                            }


                            XmlNodeList xBairro = childrenNode_dest.GetElementsByTagName("xBairro");
                            if (xBairro.Count > 0)
                            {
                                d_xml_cte.DEST_xBairro = xBairro[0].InnerText.Trim();
                            }


                            XmlNodeList xCpl = childrenNode_dest.GetElementsByTagName("xCpl");
                            if (xCpl.Count > 0)
                            {
                                d_xml_cte.DEST_xCpl = xCpl[0].InnerText.Trim();
                            }


                            XmlNodeList cMun = childrenNode_dest.GetElementsByTagName("cMun");
                            if (cMun.Count > 0)
                            {
                                d_xml_cte.DEST_cMun = cMun[0].InnerText.Trim();
                            }


                            XmlNodeList xMun = childrenNode_dest.GetElementsByTagName("xMun");
                            if (xMun.Count > 0)
                            {
                                d_xml_cte.DEST_xMun = xMun[0].InnerText.Trim();
                            }


                            XmlNodeList CEP = childrenNode_dest.GetElementsByTagName("CEP");
                            if (CEP.Count > 0)
                            {
                                d_xml_cte.DEST_CEP = CEP[0].InnerText.Trim();
                            }

                            XmlNodeList UF = childrenNode_dest.GetElementsByTagName("UF");
                            if (UF.Count > 0)
                            {
                                d_xml_cte.DEST_UF = UF[0].InnerText.Trim();
                            }

                            XmlNodeList cPais = childrenNode_dest.GetElementsByTagName("cPais");
                            if (cPais.Count > 0)
                            {
                                d_xml_cte.DEST_cPais = cPais[0].InnerText.Trim();
                            }

                            XmlNodeList xPais = childrenNode_dest.GetElementsByTagName("xPais");
                            if (xPais.Count > 0)
                            {
                                d_xml_cte.DEST_xPais = xPais[0].InnerText.Trim();
                            }

                            XmlNodeList email = childrenNode_dest.GetElementsByTagName("email");
                            if (email.Count > 0)
                            {
                                d_xml_cte.DEST_email = email[0].InnerText.Trim();
                            }

                            break;
                        }


                        // The first vPrest gives the total and received values. Both are stored as
                        // text exactly as written in the XML, with no numeric conversion, so the
                        // file's decimal point is kept and no culture setting affects them.
                        foreach (XmlElement childrenNode_vPrest in vPrest)
                        {

                            XmlNodeList vTPrest = childrenNode_vPrest.GetElementsByTagName("vTPrest");
                            if (vTPrest.Count > 0)
                            {
                                d_xml_cte.VPREST_vTPrest = vTPrest[0].InnerText.Trim();
                            }

                            XmlNodeList vRec = childrenNode_vPrest.GetElementsByTagName("vRec");
                            if (vRec.Count > 0)
                            {
                                d_xml_cte.VPREST_vRec = vRec[0].InnerText.Trim();
                            }

                            break;
                        }


                        // This loop has no break: every Comp below the first vPrest is visited,
                        // and each name and value is appended with a trailing newline, so the two
                        // fields line up entry by entry as long as each Comp has both tags.
                        // Example: components ("Frete", "100.00") and ("Pedagio", "5.50") give
                        // VPREST_xNome "Frete\nPedagio\n" and VPREST_vComp "100.00\n5.50\n". If a
                        // field starts as null, C# string concatenation treats it as empty on the
                        // first append.
                        foreach (XmlElement childrenNode_Comp in Comp)
                        {
                            XmlNodeList xNome_Comp = childrenNode_Comp.GetElementsByTagName("xNome");
                            if (xNome_Comp.Count > 0)
                            {
                                d_xml_cte.VPREST_xNome += xNome_Comp[0].InnerText.Trim() + "\n";
                            }

                            XmlNodeList vComp = childrenNode_Comp.GetElementsByTagName("vComp");
                            if (vComp.Count > 0)
                            {
                                d_xml_cte.VPREST_vComp += vComp[0].InnerText.Trim() + "\n";
                            }

                        }

                        // Only the first imp is read. Tag lookups reach into whichever ICMS group
                        // is present, so values such as vBC or pICMS come from the first group
                        // below imp that carries them.
                        foreach (XmlElement childrenNode_imp in imp)
                        {


                            // ICMS and the ICMSxx group fields hold the joined text of the whole
                            // group, not a single value; the individual amounts and rates are read
                            // into their own fields below.
                            XmlNodeList ICMS = childrenNode_imp.GetElementsByTagName("ICMS");
                            if (ICMS.Count > 0)
                            {
                                d_xml_cte.imp_ICMS = ICMS[0].InnerText.Trim();
                            }


                            XmlNodeList ICMS00 = childrenNode_imp.GetElementsByTagName("ICMS00");
                            if (ICMS00.Count > 0)
                            {
                                d_xml_cte.imp_ICMS00 = ICMS00[0].InnerText.Trim();
                            }


                            XmlNodeList CST = childrenNode_imp.GetElementsByTagName("CST");
                            if (CST.Count > 0)
                            {
                                d_xml_cte.imp_CST = CST[0].InnerText.Trim();

                                if (d_xml_cte.imp_CST == "00")
                                {
                                    d_xml_cte.imp_CST = "TRIBUTAÇÃO NORMAL 00";
                                }
                            }


                            // CT-e tax amounts and rates are kept as strings exactly as written,
                            // so no culture-dependent conversion applies and no conversion error
                            // can abort the record at this point.
                            XmlNodeList vBC = childrenNode_imp.GetElementsByTagName("vBC");
                            if (vBC.Count > 0)
                            {
                                d_xml_cte.imp_vBC = vBC[0].InnerText.Trim();
                            }

                            XmlNodeList pICMS = childrenNode_imp.GetElementsByTagName("pICMS");
                            if (pICMS.Count > 0)
                            {
                                d_xml_cte.imp_pICMS = pICMS[0].InnerText.Trim();
                            }


                            XmlNodeList vICMS = childrenNode_imp.GetElementsByTagName("vICMS");
                            if (vICMS.Count > 0)
                            {
                                d_xml_cte.imp_vICMS = vICMS[0].InnerText.Trim();
                            }


                            XmlNodeList ICMS20 = childrenNode_imp.GetElementsByTagName("ICMS20");
                            if (ICMS20.Count > 0)
                            {
                                d_xml_cte.imp_ICMS20 = ICMS20[0].InnerText.Trim();
                            }


                            XmlNodeList CST20 = childrenNode_imp.GetElementsByTagName("CST");
                            if (CST20.Count > 0)
                            {
                                d_xml_cte.imp_CST = CST20[0].InnerText.Trim();
                            }


                            XmlNodeList pRedBC = childrenNode_imp.GetElementsByTagName("pRedBC");
                            if (pRedBC.Count > 0)
                            {
                                d_xml_cte.imp_pRedBC = pRedBC[0].InnerText.Trim();
                            }


                            XmlNodeList vBC20 = childrenNode_imp.GetElementsByTagName("vBC");
                            if (vBC20.Count > 0)
                            {
                                d_xml_cte.imp_vBC = vBC20[0].InnerText.Trim();
                            }


                            XmlNodeList pICMS20 = childrenNode_imp.GetElementsByTagName("pICMS");
                            if (pICMS20.Count > 0)
                            {
                                d_xml_cte.imp_pICMS = pICMS20[0].InnerText.Trim();
                            }


                            XmlNodeList vICMS20 = childrenNode_imp.GetElementsByTagName("vICMS");
                            if (vICMS20.Count > 0)
                            {
                                d_xml_cte.imp_vICMS = vICMS20[0].InnerText.Trim();
                            }

                            // ICMS45, ICMS60, ICMS90, ICMSOutraUF, ICMSSN and ICMSUFFim are each
                            // looked up whichever group the document uses; absent groups leave
                            // their fields at the default.
                            XmlNodeList ICMS45 = childrenNode_imp.GetElementsByTagName("ICMS45");
                            if (ICMS45.Count > 0)
                            {
                                d_xml_cte.imp_ICMS45 = ICMS45[0].InnerText.Trim();
                            }

                            XmlNodeList ICMS60 = childrenNode_imp.GetElementsByTagName("ICMS60");
                            if (ICMS60.Count > 0)
                            {
                                d_xml_cte.imp_ICMS60 = ICMS60[0].InnerText.Trim();
                            }


                            XmlNodeList vBCSTRet = childrenNode_imp.GetElementsByTagName("vBCSTRet");
                            if (vBCSTRet.Count > 0)
                            {
                                d_xml_cte.imp_vBCSTRet = vBCSTRet[0].InnerText.Trim();
                            }


                            XmlNodeList vICMSSTRet = childrenNode_imp.GetElementsByTagName("vICMSSTRet");
                            if (vICMSSTRet.Count > 0)
                            {
                                d_xml_cte.imp_vICMSSTRet = vICMSSTRet[0].InnerText.Trim();
                            }


                            XmlNodeList pICMSSTRet = childrenNode_imp.GetElementsByTagName("pICMSSTRet");
                            if (pICMSSTRet.Count > 0)
                            {
                                d_xml_cte.imp_pICMSSTRet = pICMSSTRet[0].InnerText.Trim();
                            }


                            XmlNodeList vCred = childrenNode_imp.GetElementsByTagName("vCred");
                            if (vCred.Count > 0)
                            {
                                d_xml_cte.imp_vCred = vCred[0].InnerText.Trim();
                            }


                            XmlNodeList ICMS90 = childrenNode_imp.GetElementsByTagName("ICMS90");
                            if (ICMS90.Count > 0)
                            {
                                d_xml_cte.imp_ICMS90 = ICMS90[0].InnerText.Trim();
                            }


                            XmlNodeList pRedBC90 = childrenNode_imp.GetElementsByTagName("pRedBC");
                            if (pRedBC90.Count > 0)
                            {
                                d_xml_cte.imp_pRedBC = pRedBC90[0].InnerText.Trim();
                            }


                            XmlNodeList vBC90 = childrenNode_imp.GetElementsByTagName("vBC");
                            if (vBC90.Count > 0)
                            {
                                d_xml_cte.imp_vBC = vBC90[0].InnerText.Trim();
                            }


                            XmlNodeList pICMS90 = childrenNode_imp.GetElementsByTagName("pICMS");
                            if (pICMS90.Count > 0)
                            {
                                d_xml_cte.imp_pICMS = pICMS90[0].InnerText.Trim();
                            }


                            XmlNodeList vICMS90 = childrenNode_imp.GetElementsByTagName("vICMS");
                            if (vICMS90.Count > 0)
                            {
                                d_xml_cte.imp_vICMS = vICMS90[0].InnerText.Trim();
                            }


                            XmlNodeList vCred90 = childrenNode_imp.GetElementsByTagName("vCred");
                            if (vCred90.Count > 0)
                            {
                                d_xml_cte.imp_vCred = vCred90[0].InnerText.Trim();
                            }


                            XmlNodeList ICMSOutraUF = childrenNode_imp.GetElementsByTagName("ICMSOutraUF");
                            if (ICMSOutraUF.Count > 0)
                            {
                                d_xml_cte.imp_ICMSOutraUF = ICMSOutraUF[0].InnerText.Trim();
                            }


                            XmlNodeList pRedBCOutraUF = childrenNode_imp.GetElementsByTagName("pRedBCOutraUF");
                            if (pRedBCOutraUF.Count > 0)
                            {
                                d_xml_cte.imp_pRedBCOutraUF = pRedBCOutraUF[0].InnerText.Trim();
                            }


                            XmlNodeList vBCOutraUF = childrenNode_imp.GetElementsByTagName("vBCOutraUF");
                            if (vBCOutraUF.Count > 0)
                            {
                                d_xml_cte.imp_vBCOutraUF = vBCOutraUF[0].InnerText.Trim();
                            }


                            XmlNodeList pICMSOutraUF = childrenNode_imp.GetElementsByTagName("pICMSOutraUF");
                            if (pICMSOutraUF.Count > 0)
                            {
                                d_xml_cte.imp_pICMSOutraUF = pICMSOutraUF[0].InnerText.Trim();
                            }


                            XmlNodeList vICMSOutraUF = childrenNode_imp.GetElementsByTagName("vICMSOutraUF");
                            if (vICMSOutraUF.Count > 0)
                            {
                                d_xml_cte.imp_vICMSOutraUF = vICMSOutraUF[0].InnerText.Trim();
                            }


                            // The simplified-regime group and its indSN flag are stored as text
                            // like the other groups; the flag is not interpreted here.
                            XmlNodeList ICMSSN = childrenNode_imp.GetElementsByTagName("ICMSSN");
                            if (ICMSSN.Count > 0)
                            {
                                d_xml_cte.imp_ICMSSN = ICMSSN[0].InnerText.Trim();
                            }


                            XmlNodeList indSN = childrenNode_imp.GetElementsByTagName("indSN");
                            if (indSN.Count > 0)
                            {
                                d_xml_cte.imp_indSN = indSN[0].InnerText.Trim();
                            }


                            // vTotTrib is taken from the first occurrence below imp and kept as
                            // text.
                            XmlNodeList vTotTrib = childrenNode_imp.GetElementsByTagName("vTotTrib");
                            if (vTotTrib.Count > 0)
                            {
                                d_xml_cte.imp_vTotTrib = vTotTrib[0].InnerText.Trim();
                            }


                            XmlNodeList infAdFisco = childrenNode_imp.GetElementsByTagName("infAdFisco");
                            if (infAdFisco.Count > 0)
                            {
                                d_xml_cte.imp_infAdFisco = infAdFisco[0].InnerText.Trim();
                            }


                            XmlNodeList ICMSUFFim = childrenNode_imp.GetElementsByTagName("ICMSUFFim");
                            if (ICMSUFFim.Count > 0)
                            {
                                d_xml_cte.imp_ICMSUFFim = ICMSUFFim[0].InnerText.Trim();
                            }


                            XmlNodeList vBCUFFim = childrenNode_imp.GetElementsByTagName("vBCUFFim");
                            if (vBCUFFim.Count > 0)
                            {
                                d_xml_cte.imp_vBCUFFim = vBCUFFim[0].InnerText.Trim();
                            }


                            XmlNodeList pFCPUFFim = childrenNode_imp.GetElementsByTagName("pFCPUFFim");
                            if (pFCPUFFim.Count > 0)
                            {
                                d_xml_cte.imp_pFCPUFFim = pFCPUFFim[0].InnerText.Trim();
                            }


                            XmlNodeList pICMSUFFim = childrenNode_imp.GetElementsByTagName("pICMSUFFim");
                            if (pICMSUFFim.Count > 0)
                            {
                                d_xml_cte.imp_pICMSUFFim = pICMSUFFim[0].InnerText.Trim();
                            }


                            XmlNodeList pICMSInter = childrenNode_imp.GetElementsByTagName("pICMSInter");
                            if (pICMSInter.Count > 0)
                            {
                                d_xml_cte.imp_pICMSInter = pICMSInter[0].InnerText.Trim();
                            }


                            XmlNodeList vFCPUFFim = childrenNode_imp.GetElementsByTagName("vFCPUFFim");
                            if (vFCPUFFim.Count > 0)
                            {
                                d_xml_cte.imp_vFCPUFFim = vFCPUFFim[0].InnerText.Trim();
                            }


                            XmlNodeList vICMSUFFim = childrenNode_imp.GetElementsByTagName("vICMSUFFim");
                            if (vICMSUFFim.Count > 0)
                            {
                                d_xml_cte.imp_vICMSUFFim = vICMSUFFim[0].InnerText.Trim();
                            }


                            XmlNodeList vICMSUFIni = childrenNode_imp.GetElementsByTagName("vICMSUFIni");
                            if (vICMSUFIni.Count > 0)
                            {
                                d_xml_cte.imp_vICMSUFIni = vICMSUFIni[0].InnerText.Trim();
                            }


                            break;
                        }

                        // Loops over every infCTeNorm element, but inside each one only the first
                        // cUnid, tpMed and qCarga are taken, each appended with a trailing
                        // newline. With a single infCTeNorm that holds several quantity entries,
                        // only the first entry's values are stored.
                        foreach (XmlElement childrenNode_infQ in infCTeNorm)
                        {

                            XmlNodeList cUnid = childrenNode_infQ.GetElementsByTagName("cUnid");
                            if (cUnid.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_cUnid += cUnid[0].InnerText.Trim() + "\n";
                            }

                            XmlNodeList tpMed = childrenNode_infQ.GetElementsByTagName("tpMed");
                            if (tpMed.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_tpMed += tpMed[0].InnerText.Trim() + "\n";
                            }


                            XmlNodeList qCarga = childrenNode_infQ.GetElementsByTagName("qCarga");
                            if (qCarga.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_qCarga += qCarga[0].InnerText.Trim() + "\n";
                            }

                        }

                        // Every infNFe found below infCte contributes its first chave, one per
                        // line. Example: two referenced notes with keys K1 and K2 produce
                        // "K1\nK2\n" in infCTeNorm_chave.
                        foreach (XmlElement childrenNode_infNFe in infNFe)
                        {
                            XmlNodeList chave = childrenNode_infNFe.GetElementsByTagName("chave");
                            if (chave.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_chave += chave[0].InnerText.Trim() + "\n";
                            }
                        }

                        // CTE_xml holds the cteProc elements, and only the first is read because
                        // of the break at the end. Lookups here span the whole cteProc, so chCTe,
                        // nProt and dhRecbto come from their first occurrence anywhere below it.
                        foreach (XmlElement childrenNode_infG in CTE_xml)
                        {
                            // chCTe is taken from the first occurrence in document order below
                            // cteProc; when none exists the field keeps its default.
                            XmlNodeList chCTe = childrenNode_infG.GetElementsByTagName("chCTe");
                            if (chCTe.Count > 0)
                            {
                                d_xml_cte.infCteComp_chCTe = chCTe[0].InnerText.Trim();
                            }

                            XmlNodeList nProt = childrenNode_infG.GetElementsByTagName("nProt");
                            if (nProt.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_nProt = nProt[0].InnerText.Trim();
                            }


                            XmlNodeList dhRecbto = childrenNode_infG.GetElementsByTagName("dhRecbto");
                            if (dhRecbto.Count > 0)
                            {
                                // dhRecbto stays as raw text, unlike IDE_dhEmi which is parsed and
                                // reformatted, so its format follows the file.
                                d_xml_cte.infCTeNorm_dhRecbto = dhRecbto[0].InnerText.Trim();
                            }


                            XmlNodeList proPred = childrenNode_infG.GetElementsByTagName("proPred");
                            if (proPred.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_proPred = proPred[0].InnerText.Trim();
                            }


                            // vCarga is searched across the entire cteProc, so the first vCarga
                            // wherever it appears is stored, as text.
                            XmlNodeList vCarga = childrenNode_infG.GetElementsByTagName("vCarga");
                            if (vCarga.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_vCarga = vCarga[0].InnerText.Trim();
                            }


                            XmlNodeList vCargaAverb = childrenNode_infG.GetElementsByTagName("vCarga");
                            if (vCargaAverb.Count > 0)
                            {
                                d_xml_cte.infCTeNorm_vCarga = vCargaAverb[0].InnerText.Trim();
                            }

                            break;
                        }
                        // The record is appended only after every section above has finished
                        // without an exception, so a CT-e file either adds one fully processed
                        // record or adds none.
                        Classe_Cte.lista_dados_XML_CTE.Add(d_xml_cte);
                    }

                    // Checked after the CT-e branch and independently of it; a file with only
                    // cteProc finds nothing here and returns.
                    NFE_xml = xml.GetElementsByTagName("nfeProc");

                    // Count > 0 means at least one nfeProc element; only the first one is parsed
                    // below.
                    if (NFE_xml.Count > 0)
                    {

                        // Temporary holder: here it only carries the invoice key and protocol
                        // number for the duplicate check. A fresh object replaces it for every det
                        // below.
                        dados_XML_PRODUTOS d_xml_produto = new dados_XML_PRODUTOS();


                        // These chained lookups must all succeed. A missing NFe, infNFe or protNFe
                        // yields a null [0], and the next search on it throws, so an nfeProc
                        // without protNFe adds no product lines.
                        XmlNodeList NFe = ((XmlElement)NFE_xml[0]).GetElementsByTagName("NFe");
                        XmlNodeList infNFe = ((XmlElement)NFe[0]).GetElementsByTagName("infNFe");
                        XmlNodeList ide = ((XmlElement)infNFe[0]).GetElementsByTagName("ide");
                        XmlNodeList emit = ((XmlElement)infNFe[0]).GetElementsByTagName("emit");
                        XmlNodeList dest = ((XmlElement)infNFe[0]).GetElementsByTagName("dest");
                        XmlNodeList protNFe = ((XmlElement)NFE_xml[0]).GetElementsByTagName("protNFe");
                        XmlNodeList infProt = ((XmlElement)protNFe[0]).GetElementsByTagName("infProt");
                        // det elements are collected at any depth below the first infNFe, in
                        // document order; each one becomes one product line.
                        XmlNodeList det = ((XmlElement)infNFe[0]).GetElementsByTagName("det");
                        XmlNodeList chNFe;
                        XmlNodeList nProt;

                        // The key is read from each infProt; if there are several, the last one
                        // wins. chNFe[0] is used without a count check, so an infProt without
                        // chNFe throws and the invoice is skipped.
                        foreach (XmlElement childrenNode_infProt in infProt)
                        {
                            chNFe = childrenNode_infProt.GetElementsByTagName("chNFe");
                            d_xml_produto.chNFe_chNFe = chNFe[0].InnerText.Trim();

                            nProt = childrenNode_infProt.GetElementsByTagName("nProt");
                            if (nProt.Count > 0)
                            {
                                d_xml_produto.nProt_nProt = nProt[0].InnerText.Trim();
                            }

                        }

                        // Linear scan over every line already held. Any existing line with the
                        // same key means this instance already imported the invoice, and the whole
                        // invoice is skipped, so reading the same file twice adds its lines only
                        // once.
                        List<dados_XML_PRODUTOS> produtos_com_a_mesma_chave = lista_dados_XML_PRODUTOS.Where(c => c.chNFe_chNFe == d_xml_produto.chNFe_chNFe).ToList();

                        // An invoice with no det elements passes this check but adds nothing, so a
                        // later read of the same file passes the check again.
                        if (produtos_com_a_mesma_chave.Count() == 0)
                        {

                            // One iteration per det, in document order; the loop variable is a det
                            // element despite its name.
                            foreach (XmlElement childrenNode_infNFe in det)
                            {

                                // New object per det, so lines never share state; every header
                                // value is read again into each line below.
                                d_xml_produto = new dados_XML_PRODUTOS();


                                // Reflection sets every public string property to an empty string,
                                // so text fields missing from the XML read as "" rather than null.
                                // Double properties stay 0 and DateTime properties stay at
                                // DateTime.MinValue until set.
                                foreach (System.Reflection.PropertyInfo prop in d_xml_produto.GetType().GetProperties())
                                {

                                    if (prop.PropertyType == typeof(string))
                                        prop.SetValue(d_xml_produto, "", null);
                                }

                                XmlNodeList infNFe_chNFe;
                                XmlNodeList infNFe_nProt;

                                // infProt is read again for each line so that every line carries
                                // the invoice key and protocol number; later calls compare that
                                // key in their duplicate check.
                                foreach (XmlElement childrenNode_infG in infProt)
                                {

                                    infNFe_chNFe = childrenNode_infG.GetElementsByTagName("chNFe");
                                    d_xml_produto.chNFe_chNFe = infNFe_chNFe[0].InnerText.Trim();

                                    infNFe_nProt = childrenNode_infG.GetElementsByTagName("nProt");
                                    if (infNFe_nProt.Count > 0)
                                    {
                                        d_xml_produto.nProt_nProt = infNFe_nProt[0].InnerText.Trim();
                                    }

                                }

                                // ide

                                foreach (XmlElement childrenNode_ide in ide)
                                {

                                   
                                    // nNF is read without a count check; an ide without nNF
                                    // throws, and the catch removes the lines already added for
                                    // this invoice.
                                    XmlNodeList ide_nNF = childrenNode_ide.GetElementsByTagName("nNF");
                                    d_xml_produto.ide_nNF = ide_nNF[0].InnerText.Trim();

                                    XmlNodeList ide_dhEmi = childrenNode_ide.GetElementsByTagName("dhEmi");
                                    if (ide_dhEmi.Count > 0)
                                    {
                                        // Parsed with the current culture; an offset in the text
                                        // is converted to local time. A value that does not parse
                                        // throws and rolls back the invoice's lines.
                                        d_xml_produto.ide_dhEmi = DateTime.Parse(ide_dhEmi[0].InnerText.Trim());
                                    }

                                    XmlNodeList ide_dhSaiEnt = childrenNode_ide.GetElementsByTagName("dhEmi");
                                    if (ide_dhSaiEnt.Count > 0)
                                    {
                                        d_xml_produto.ide_dhEmi = DateTime.Parse(ide_dhSaiEnt[0].InnerText.Trim());
                                    }

                                    XmlNodeList ide_serie = childrenNode_ide.GetElementsByTagName("serie");
                                    if (ide_serie.Count > 0)
                                    {
                                        // The series is left-padded with zeros to three
                                        // characters: "1" becomes "001" and "45" becomes "045";
                                        // values of three or more characters are kept whole.
                                        d_xml_produto.ide_serie = ide_serie[0].InnerText.Trim().PadLeft(3, '0');
                                    }

                                    XmlNodeList ide_mod = childrenNode_ide.GetElementsByTagName("mod");
                                    if (ide_mod.Count > 0)
                                    {
                                        d_xml_produto.ide_mod = ide_mod[0].InnerText.Trim();
                                    }

                                    XmlNodeList ide_natOp = childrenNode_ide.GetElementsByTagName("natOp");
                                    if (ide_natOp.Count > 0)
                                    {
                                        d_xml_produto.ide_natOp = ide_natOp[0].InnerText.Trim();
                                    }

                                }

                                // EMIT

                                foreach (XmlElement childrenNode_emit in emit)
                                {


                                    // Only the first emit is read, through the break at the end of
                                    // the loop. Descendant search means xLgr, nro and the other
                                    // address parts are taken from the nested address block
                                    // without naming it.
                                    XmlNodeList emit_xNome = childrenNode_emit.GetElementsByTagName("xNome");
                                    if (emit_xNome.Count > 0)
                                    {
                                        d_xml_produto.emit_xNome = emit_xNome[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_CNPJ = childrenNode_emit.GetElementsByTagName("CNPJ");
                                    if (emit_CNPJ.Count > 0)
                                    {
                                        d_xml_produto.emit_CNPJ = emit_CNPJ[0].InnerText.Trim();
                                    }
                                    XmlNodeList emit_CPF = childrenNode_emit.GetElementsByTagName("CPF");
                                    if (emit_CPF.Count > 0)
                                    {
                                        d_xml_produto.emit_CPF = emit_CPF[0].InnerText.Trim();
                                    }



                                    XmlNodeList emit_xLgr = childrenNode_emit.GetElementsByTagName("xLgr");
                                    if (emit_xLgr.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_xLgr = emit_xLgr[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_nro = childrenNode_emit.GetElementsByTagName("nro");
                                    if (emit_nro.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_nro = emit_nro[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_xCpl = childrenNode_emit.GetElementsByTagName("xCpl");
                                    if (emit_xCpl.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_xCpl = emit_xCpl[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_xBairro = childrenNode_emit.GetElementsByTagName("xBairro");
                                    if (emit_xBairro.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_xBairro = emit_xBairro[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_xMun = childrenNode_emit.GetElementsByTagName("xMun");
                                    if (emit_xMun.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_xMun = emit_xMun[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_UF = childrenNode_emit.GetElementsByTagName("UF");
                                    if (emit_UF.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_UF = emit_UF[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_CEP = childrenNode_emit.GetElementsByTagName("CEP");
                                    if (emit_CEP.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_CEP = emit_CEP[0].InnerText.Trim();
                                    }

                                    // The first IE found below emit is stored in
                                    // emit_enderEmit_IE.
                                    XmlNodeList emit_IE = childrenNode_emit.GetElementsByTagName("IE");
                                    if (emit_IE.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_IE = emit_IE[0].InnerText.Trim();
                                    }
                                    XmlNodeList emit_fone = childrenNode_emit.GetElementsByTagName("fone");
                                    if (emit_fone.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_fone = emit_fone[0].InnerText.Trim();
                                    }
                                    XmlNodeList emit_IM = childrenNode_emit.GetElementsByTagName("IM");
                                    if (emit_IM.Count > 0)
                                    {
                                        d_xml_produto.emit_IM = emit_IM[0].InnerText.Trim();
                                    }

                                    XmlNodeList emit_IEST = childrenNode_emit.GetElementsByTagName("IEST");
                                    if (emit_IEST.Count > 0)
                                    {
                                        d_xml_produto.emit_enderEmit_IEST = emit_IEST[0].InnerText.Trim();
                                    }

                                    // Ends the emit loop after its first element.
                                    break;
                                }


                                // DEST

                                foreach (XmlElement childrenNode_dest in dest)
                                {
                                    // This loop has no break: if infNFe held several dest
                                    // elements, each later one would overwrite the fields set by
                                    // the earlier ones. Fields missing from dest stay "" from the
                                    // reflection reset.
                                    XmlNodeList dest_xNome = childrenNode_dest.GetElementsByTagName("xNome");
                                    if (dest_xNome.Count > 0)
                                    {
                                        d_xml_produto.dest_xNome = dest_xNome[0].InnerText.Trim();
                                    }


                                    XmlNodeList dest_CNPJ = childrenNode_dest.GetElementsByTagName("CNPJ");
                                    if (dest_CNPJ.Count > 0)
                                    {
                                        d_xml_produto.dest_CNPJ = dest_CNPJ[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_CPF = childrenNode_dest.GetElementsByTagName("CPF");
                                    if (dest_CPF.Count > 0)
                                    {
                                        d_xml_produto.dest_CPF = dest_CPF[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_xLgr = childrenNode_dest.GetElementsByTagName("xLgr");
                                    if (dest_xLgr.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_xLgr = dest_xLgr[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_nro = childrenNode_dest.GetElementsByTagName("nro");
                                    if (dest_nro.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_nro = dest_nro[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_xCpl = childrenNode_dest.GetElementsByTagName("xCpl");
                                    if (dest_xCpl.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_xCpl = dest_xCpl[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_xBairro = childrenNode_dest.GetElementsByTagName("xBairro");
                                    if (dest_xBairro.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_xBairro = dest_xBairro[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_xMun = childrenNode_dest.GetElementsByTagName("xMun");
                                    if (dest_xMun.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_xMun = dest_xMun[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_UF = childrenNode_dest.GetElementsByTagName("UF");
                                    if (dest_UF.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_UF = dest_UF[0].InnerText.Trim();
                                    }


                                    XmlNodeList dest_CEP = childrenNode_dest.GetElementsByTagName("CEP");
                                    if (dest_CEP.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_CEP = dest_CEP[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_IE = childrenNode_dest.GetElementsByTagName("IE");
                                    if (dest_IE.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_IE = dest_IE[0].InnerText.Trim();
                                    }

                                    XmlNodeList dest_fone = childrenNode_dest.GetElementsByTagName("fone");
                                    if (dest_fone.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_fone = dest_fone[0].InnerText.Trim();
                                    }


                                    XmlNodeList dest_email = childrenNode_dest.GetElementsByTagName("email");
                                    if (dest_email.Count > 0)
                                    {
                                        d_xml_produto.dest_enderDest_email = dest_email[0].InnerText.Trim();
                                    }

                                }


                                //ICMS
                                XmlNodeList prod_ICMS;

                                // From here on, lookups run on the current det element, so they
                                // find the tags of this line's product and tax blocks at any depth
                                // below it.
                                XmlNodeList prod_CFOP = childrenNode_infNFe.GetElementsByTagName("CFOP");
                                if (prod_CFOP.Count > 0)
                                {
                                    d_xml_produto.prod_CFOP = prod_CFOP[0].InnerText.Trim();
                                }

                                XmlNodeList prod_uCom = childrenNode_infNFe.GetElementsByTagName("uCom");
                                if (prod_uCom.Count > 0)
                                {
                                    d_xml_produto.prod_uCom = prod_uCom[0].InnerText.Trim();
                                }

                                XmlNodeList prod_qCom = childrenNode_infNFe.GetElementsByTagName("qCom");
                                if (prod_qCom.Count > 0)
                                {
                                    d_xml_produto.prod_qCom = prod_qCom[0].InnerText.Trim().Replace(".", "");
                                }

                                XmlNodeList prod_vUnCom = childrenNode_infNFe.GetElementsByTagName("vUnCom");
                                if (prod_vUnCom.Count > 0)
                                {
                                    // This value is overwritten a few statements below, where the
                                    // same vUnCom tag is converted again after its period is
                                    // changed to a comma; the later conversion is the one that
                                    // stays on the line.
                                    d_xml_produto.prod_vUnCom = (Convert.ToDouble(prod_vUnCom[0].InnerText.Trim()));
                                }

                                XmlNodeList prod_cProd = childrenNode_infNFe.GetElementsByTagName("cProd");
                                if (prod_cProd.Count > 0)
                                {
                                    d_xml_produto.prod_cProd = prod_cProd[0].InnerText.Trim();
                                }
                                // cEAN, cEANTrib, xProd and NCM are kept as text, so leading zeros
                                // in codes survive unchanged.
                                XmlNodeList prod_cEAN = childrenNode_infNFe.GetElementsByTagName("cEAN");
                                if (prod_cEAN.Count > 0)
                                {
                                    d_xml_produto.prod_cEAN = prod_cEAN[0].InnerText.Trim();
                                }


                                XmlNodeList prod_cEANTrib = childrenNode_infNFe.GetElementsByTagName("cEANTrib");
                                if (prod_cEANTrib.Count > 0)
                                {
                                    d_xml_produto.prod_cEANTrib = prod_cEANTrib[0].InnerText.Trim();
                                }


                                XmlNodeList prod_xProd = childrenNode_infNFe.GetElementsByTagName("xProd");
                                if (prod_xProd.Count > 0)
                                {
                                    d_xml_produto.prod_xProd = prod_xProd[0].InnerText.Trim();
                                }

                                XmlNodeList prod_NCM = childrenNode_infNFe.GetElementsByTagName("NCM");
                                if (prod_NCM.Count > 0)
                                {
                                    d_xml_produto.prod_NCM = prod_NCM[0].InnerText.Trim();
                                }

                                XmlNodeList prod_uTrib = childrenNode_infNFe.GetElementsByTagName("uTrib");
                                if (prod_uTrib.Count > 0)
                                {
                                    d_xml_produto.prod_uTrib = prod_uTrib[0].InnerText.Trim();
                                }
                                XmlNodeList prod_CEST = childrenNode_infNFe.GetElementsByTagName("CEST");
                                if (prod_CEST.Count > 0)
                                {
                                    d_xml_produto.prod_CEST = prod_CEST[0].InnerText.Trim();
                                }
                                XmlNodeList prod_vUnTrib = childrenNode_infNFe.GetElementsByTagName("vUnCom");
                                if (prod_vUnTrib.Count > 0)
                                {
                                    d_xml_produto.prod_vUnCom = Convert.ToDouble(prod_vUnTrib[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_vProd = childrenNode_infNFe.GetElementsByTagName("vProd");
                                if (prod_vProd.Count > 0)
                                {
                                    // vProd feeds both total_ICMSTot_vProd and the
                                    // prod_valor_total sum computed after the tax loop.
                                    d_xml_produto.prod_vProd = Convert.ToDouble(prod_vProd[0].InnerText.Trim().Replace(".", ","));
                                }


                                // Optional charges: when vFrete, vDesc, vOutro or vSeg is missing,
                                // the double stays 0, which is neutral in the prod_valor_total
                                // sum.
                                XmlNodeList prod_vFrete = childrenNode_infNFe.GetElementsByTagName("vFrete");
                                if (prod_vFrete.Count > 0)
                                {
                                    d_xml_produto.prod_vFrete = Convert.ToDouble(prod_vFrete[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_vDesc = childrenNode_infNFe.GetElementsByTagName("vDesc");
                                if (prod_vDesc.Count > 0)
                                {
                                    d_xml_produto.prod_vDesc = Convert.ToDouble(prod_vDesc[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_vOutro = childrenNode_infNFe.GetElementsByTagName("vOutro");
                                if (prod_vOutro.Count > 0)
                                {
                                    d_xml_produto.prod_vOutro = Convert.ToDouble(prod_vOutro[0].InnerText.Trim().Replace(".", ","));
                                }

                                // Searched anywhere in the det, so whichever ICMS group carries
                                // vBCST supplies it; the property keeps its ICMS10 name whatever
                                // the group.
                                XmlNodeList prod_vBCST = childrenNode_infNFe.GetElementsByTagName("vBCST");
                                if (prod_vBCST.Count > 0)
                                {
                                    d_xml_produto.prod_ICMS10_vBCST = Convert.ToDouble(prod_vBCST[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_vICMSST = childrenNode_infNFe.GetElementsByTagName("vICMSST");
                                if (prod_vICMSST.Count > 0)
                                {
                                    d_xml_produto.prod_ICMS10_vICMSST = Convert.ToDouble(prod_vICMSST[0].InnerText.Trim().Replace(".", ","));
                                }

                                // Kept as text, unlike its neighbours; its property is a string
                                // and it takes no part in any total.
                                XmlNodeList prod_vICMSDeson = childrenNode_infNFe.GetElementsByTagName("vICMSDeson");
                                if (prod_vICMSDeson.Count > 0)
                                {
                                    d_xml_produto.prod_ICMS20_vICMSDeson = prod_vICMSDeson[0].InnerText.Trim();
                                }

                                XmlNodeList prod_vFCPST = childrenNode_infNFe.GetElementsByTagName("vFCPST");
                                if (prod_vFCPST.Count > 0)
                                {
                                    d_xml_produto.prod_ICMS10_vFCPST = Convert.ToDouble(prod_vFCPST[0].InnerText.Trim().Replace(".", ","));
                                }


                                XmlNodeList prod_vFCPST20 = childrenNode_infNFe.GetElementsByTagName("vFCPST");
                                if (prod_vFCPST20.Count > 0)
                                {
                                    d_xml_produto.prod_ICMS10_vFCPST = Convert.ToDouble(prod_vFCPST20[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_pFCP = childrenNode_infNFe.GetElementsByTagName("pFCP");
                                if (prod_pFCP.Count > 0)
                                {
                                    d_xml_produto.prod_ICMS00_pFCP = Convert.ToDouble(prod_pFCP[0].InnerText.Trim());
                                }

                                // vIPIDevol is read from the det, so each line carries its own
                                // value even though the property uses the total_ICMSTot_ prefix.
                                XmlNodeList total_vIPIDevol = childrenNode_infNFe.GetElementsByTagName("vIPIDevol");
                                if (total_vIPIDevol.Count > 0)
                                {
                                    d_xml_produto.total_ICMSTot_vIPIDevol = Convert.ToDouble(total_vIPIDevol[0].InnerText.Trim().Replace(".", ","));
                                }

                                // The first vIPI in the det is stored here and again in
                                // IPI_IPITrib_vIPI just below; only IPI_IPITrib_vIPI enters
                                // prod_valor_total.
                                XmlNodeList prod_vIPI = childrenNode_infNFe.GetElementsByTagName("vIPI");
                                if (prod_vIPI.Count > 0)
                                {
                                    d_xml_produto.total_ICMSTot_vIPI = Convert.ToDouble(prod_vIPI[0].InnerText.Trim().Replace(".", ","));
                                }

                                // Same tag as the previous read, so both properties hold the same
                                // number for each line.
                                XmlNodeList prod_IPItrib_vIPI = childrenNode_infNFe.GetElementsByTagName("vIPI");
                                if (prod_IPItrib_vIPI.Count > 0)
                                {
                                    d_xml_produto.IPI_IPITrib_vIPI = Convert.ToDouble(prod_IPItrib_vIPI[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_IPItrib_pIPI = childrenNode_infNFe.GetElementsByTagName("pIPI");
                                if (prod_IPItrib_pIPI.Count > 0)
                                {
                                    d_xml_produto.IPI_IPITrib_pIPI = Convert.ToDouble(prod_IPItrib_pIPI[0].InnerText.Trim().Replace(".", ","));
                                }

                                XmlNodeList prod_vSeg = childrenNode_infNFe.GetElementsByTagName("vSeg");
                                if (prod_vSeg.Count > 0)
                                {
                                    d_xml_produto.prod_vSeg = Convert.ToDouble(prod_vSeg[0].InnerText.Trim().Replace(".", ","));
                                }

                                // Each ICMS element in the det is visited. Inside it, the group
                                // child is not named, because the descendant search finds pICMS,
                                // vBC, CST or CSOSN in whichever group is present. With more than
                                // one ICMS element, later ones overwrite earlier values.
                                prod_ICMS = childrenNode_infNFe.GetElementsByTagName("ICMS");
                                if (prod_ICMS.Count > 0)
                                {

                                    foreach (XmlElement childrenNode_ICMS in prod_ICMS)
                                    {




                                        //00  tributada integralmente

                                        XmlNodeList ICMS00_pICMS = childrenNode_ICMS.GetElementsByTagName("pICMS");
                                        // Each numeric field is set only when its tag exists, so a
                                        // group without pICMS, vBC or vICMS leaves these at 0.
                                        if (ICMS00_pICMS.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMS00_pICMS = Convert.ToDouble(ICMS00_pICMS[0].InnerText.Trim().Replace(".", ","));
                                        }

                                        XmlNodeList ICMS00_vBC = childrenNode_ICMS.GetElementsByTagName("vBC");
                                        if (ICMS00_vBC.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMS00_vBC = Convert.ToDouble(ICMS00_vBC[0].InnerText.Trim().Replace(".", ","));
                                        }


                                        XmlNodeList ICMS00_vICMS = childrenNode_ICMS.GetElementsByTagName("vICMS");
                                        if (ICMS00_vICMS.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMS00_vICMS = Convert.ToDouble(ICMS00_vICMS[0].InnerText.Trim().Replace(".", ","));
                                        }



                                        // 10  tributada e com cobrança do icms por substituição tributária 

                                        XmlNodeList ICMS10_vICMSST10 = childrenNode_ICMS.GetElementsByTagName("vICMSST");
                                        // Reads the first vICMSST inside this ICMS element and
                                        // overwrites the value taken by the det-wide search above;
                                        // this value feeds prod_valor_total.
                                        if (ICMS10_vICMSST10.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMS10_vICMSST = Convert.ToDouble(ICMS10_vICMSST10[0].InnerText.Trim().Replace(".", ","));
                                        }


                                        // orig and CST are joined into one code: orig "0" and CST
                                        // "60" give "060". orig[0] is used without a count check,
                                        // so a CST without an orig tag throws and rolls back the
                                        // invoice.
                                        XmlNodeList ICMS00_orig = childrenNode_ICMS.GetElementsByTagName("orig");
                                        XmlNodeList ICMS00_CST = childrenNode_ICMS.GetElementsByTagName("CST");
                                        if (ICMS00_CST.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMS00_CST = ICMS00_orig[0].InnerText.Trim() + ICMS00_CST[0].InnerText.Trim();
                                        }



                                        // For groups that carry CSOSN instead of CST, the code is
                                        // copied into prod_ICMS00_CST too, replacing any orig+CST
                                        // value, so that field holds one code for either kind of
                                        // group. Example: CSOSN "102" makes prod_ICMS00_CST "102",
                                        // without orig in front.
                                        XmlNodeList CSOSN500 = childrenNode_ICMS.GetElementsByTagName("CSOSN");
                                        if (CSOSN500.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMSSN101_CSOSN = CSOSN500[0].InnerText.Trim();
                                            d_xml_produto.prod_ICMS00_CST = d_xml_produto.prod_ICMSSN101_CSOSN;
                                        }


                                        // pCredSN and vCredICMSSN are stored only when present;
                                        // lines from other groups leave them at 0.
                                        XmlNodeList pCredSN500 = childrenNode_ICMS.GetElementsByTagName("pCredSN");
                                        if (pCredSN500.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMSSN101_pCredSN = Convert.ToDouble(pCredSN500[0].InnerText.Trim().Replace(".", ","));
                                        }


                                        XmlNodeList vCredICMSSN500 = childrenNode_ICMS.GetElementsByTagName("vCredICMSSN");
                                        if (vCredICMSSN500.Count > 0)
                                        {
                                            d_xml_produto.prod_ICMSSN101_vCredICMSSN = Convert.ToDouble(vCredICMSSN500[0].InnerText.Trim().Replace(".", ","));
                                        }


                                    }

                                }

                                // Because d_xml_produto is new for each det and starts at 0, this
                                // sum equals the line's own vProd.
                                d_xml_produto.total_ICMSTot_vProd += d_xml_produto.prod_vProd;



                                // Line total: vProd + vICMSST + vIPI + vFrete + vOutro + vSeg +
                                // vFCPST - vDesc. Example: 100 + 10 + 5 + 8 + 2 + 1 + 1 - 7 = 120.
                                // Missing parts count as 0, so a line with only vProd 50 totals
                                // 50.
                                d_xml_produto.prod_valor_total = d_xml_produto.prod_vProd  + d_xml_produto.prod_ICMS10_vICMSST + d_xml_produto.IPI_IPITrib_vIPI + d_xml_produto.prod_vFrete + d_xml_produto.prod_vOutro + d_xml_produto.prod_vSeg + d_xml_produto.prod_ICMS10_vFCPST - d_xml_produto.prod_vDesc;



                                // Lines are added one at a time. If a later det throws, the catch
                                // removes the lines already added for this invoice, so it can be
                                // read again.
                                lista_dados_XML_PRODUTOS.Add(d_xml_produto);


                            }

                        }
                    }

                }
            }
            catch (Exception)
            {
                // Count - qtdProdutosAntes is 0 when the failure happened before any line was
                // added, and RemoveRange with a count of 0 changes nothing. Only the product list
                // is trimmed: a CT-e record appended earlier in the same call stays in the CT-e
                // list.
                lista_dados_XML_PRODUTOS.RemoveRange(qtdProdutosAntes, lista_dados_XML_PRODUTOS.Count - qtdProdutosAntes);
            }
        }

        /// <summary>
        /// One product line of an NF-e, with the invoice header repeated on every line.
        /// LerArquivoXML fills the properties it finds tags for; every other string property stays
        /// "" because of the reflection reset, numeric ones stay 0 and dates stay
        /// DateTime.MinValue.
        /// </summary>
        public class dados_XML_PRODUTOS

        {
            /// <summary>
            /// Invoice key from infProt; identical on every line of one invoice and the value
            /// compared by the duplicate check.
            /// </summary>
            public string chNFe_chNFe { get; set; }

            /// <summary>
            /// Protocol number from infProt; stays "" when infProt lacks nProt.
            /// </summary>
            public string nProt_nProt { get; set; }

            public string ide_cUF { get; set; }

            public string ide_cNF { get; set; }

            public string ide_natOp { get; set; }

            public string ide_mod { get; set; }

            /// <summary>
            /// Zero-padded by the reader to at least three characters.
            /// </summary>
            public string ide_serie { get; set; }

            /// <summary>
            /// Read without a presence check; when nNF is absent the invoice is rolled back instead
            /// of leaving this empty.
            /// </summary>
            public string ide_nNF { get; set; }

            /// <summary>
            /// Parsed DateTime; DateTime.MinValue when dhEmi is absent.
            /// </summary>
            public DateTime ide_dhEmi { get; set; }

            public DateTime ide_dhSaiEnt { get; set; }

            public string ide_tpNF { get; set; }

            public string ide_idDest { get; set; }

            public string ide_cMunFG { get; set; }

            public string ide_tpImp { get; set; }

            public string ide_tpEmis { get; set; }

            public string ide_cDV { get; set; }

            public string ide_tpAmb { get; set; }

            public string ide_finNFe { get; set; }

            public string ide_indFinal { get; set; }

            public string ide_indPres { get; set; }

            public string ide_indIntermed { get; set; }

            public string ide_procEmi { get; set; }

            public string ide_verProc { get; set; }

            public string ide_dhCont { get; set; }

            public string ide_xJust { get; set; }

            public string ide_refNF_refNFe { get; set; }

            public string ide_refNF_cUF { get; set; }

            public string ide_refNF_AAMM { get; set; }

            public string ide_refNF_CNPJ { get; set; }

            public string ide_refNF_mod { get; set; }

            public string ide_refNF_serie { get; set; }

            public string ide_refNF_nNF { get; set; }


            public string ide_refNFP_cUF { get; set; }

            public string ide_refNFP_AAMM { get; set; }

            public string ide_refNFP_CNPJ { get; set; }

            public string ide_refNFP_CPF { get; set; }

            public string ide_refNFP_IE { get; set; }

            public string ide_refNFP_mod { get; set; }

            public string ide_refNFP_serie { get; set; }

            public string ide_refNFP_nNF { get; set; }

            public string ide_refNFP_refCTe { get; set; }

            public string ide_refECF_mod { get; set; }

            public string ide_refECF_nECF { get; set; }

            public string ide_refECF_nCOO { get; set; }




            /// <summary>
            /// Filled from the first CNPJ below emit; emit_CPF is read independently, so each stays
            /// "" when its own tag is missing.
            /// </summary>
            public string emit_CNPJ { get; set; }

            public string emit_CPF { get; set; }

            public string emit_xNome { get; set; }

            public string emit_xFant { get; set; }

            public string emit_enderEmit_xLgr { get; set; }

            public string emit_enderEmit_nro { get; set; }

            public string emit_enderEmit_xCpl { get; set; }

            public string emit_enderEmit_xBairro { get; set; }

            public string emit_enderEmit_cMun { get; set; }

            public string emit_enderEmit_xMun { get; set; }

            public string emit_enderEmit_UF { get; set; }

            public string emit_enderEmit_CEP { get; set; }

            public string emit_enderEmit_cPais { get; set; }

            public string emit_enderEmit_xPais { get; set; }

            public string emit_enderEmit_fone { get; set; }



            /// <summary>
            /// Holds the first IE found below emit.
            /// </summary>
            public string emit_enderEmit_IE { get; set; }

            public string emit_enderEmit_IEST { get; set; }

            public string emit_IM { get; set; }

            public string emit_CNAE { get; set; }

            public string emit_CRT { get; set; }



            public string emit_avulsa_CNPJ { get; set; }

            public string emit_avulsa_xOrgao { get; set; }

            public string emit_avulsa_matr { get; set; }

            public string emit_avulsa_xAgente { get; set; }

            public string emit_avulsa_fone { get; set; }

            public string emit_avulsa_UF { get; set; }

            public string emit_avulsa_nDAR { get; set; }

            public string emit_avulsa_dEmi { get; set; }

            public string emit_avulsa_vDAR { get; set; }

            public string emit_avulsa_repEmi { get; set; }

            public string emit_avulsa_dPag { get; set; }




            public string dest_CNPJ { get; set; }

            public string dest_CPF { get; set; }

            public string dest_idEstrangeiro { get; set; }

            public string dest_xNome { get; set; }

            public string dest_enderDest_xLgr { get; set; }

            public string dest_enderDest_nro { get; set; }

            public string dest_enderDest_xCpl { get; set; }

            public string dest_enderDest_xBairro { get; set; }

            public string dest_enderDest_cMun { get; set; }

            public string dest_enderDest_xMun { get; set; }

            public string dest_enderDest_UF { get; set; }

            public string dest_enderDest_CEP { get; set; }

            public string dest_enderDest_cPais { get; set; }

            public string dest_enderDest_xPais { get; set; }

            public string dest_enderDest_fone { get; set; }

            public string dest_enderDest_indIEDest { get; set; }

            /// <summary>
            /// Holds the first IE found below dest.
            /// </summary>
            public string dest_enderDest_IE { get; set; }

            public string dest_enderDest_ISUF { get; set; }

            public string dest_enderDest_IM { get; set; }

            public string dest_enderDest_email { get; set; }




            public string dest_retirada_CNPJ { get; set; }

            public string dest_retirada_CPF { get; set; }

            public string dest_retirada_xNome { get; set; }

            public string dest_retirada_xLgr { get; set; }

            public string dest_retirada_nro { get; set; }

            public string dest_retirada_xCpl { get; set; }

            public string dest_retirada_xBairro { get; set; }

            public string dest_retirada_cMun { get; set; }

            public string dest_retirada_xMun { get; set; }

            public string dest_retirada_UF { get; set; }

            public string dest_retirada_CEP { get; set; }

            public string dest_retirada_cPais { get; set; }

            public string dest_retirada_xPais { get; set; }

            public string dest_retirada_fone { get; set; }

            public string dest_retirada_email { get; set; }

            public string dest_retirada_IE { get; set; }



            public string dest_entrega_CNPJ { get; set; }

            public string dest_entrega_CPF { get; set; }

            public string dest_entrega_xNome { get; set; }

            public string dest_entrega_xLgr { get; set; }

            public string dest_entrega_nro { get; set; }

            public string dest_entrega_xCpl { get; set; }

            public string dest_entrega_xBairro { get; set; }

            public string dest_entrega_cMun { get; set; }

            public string dest_entrega_xMun { get; set; }

            public string dest_entrega_UF { get; set; }

            public string dest_entrega_CEP { get; set; }

            public string dest_entrega_cPais { get; set; }

            public string dest_entrega_xPais { get; set; }

            public string dest_entrega_fone { get; set; }

            public string dest_entrega_email { get; set; }

            public string dest_entrega_IE { get; set; }


            public string dest_autXML_CNPJ { get; set; }

            public string dest_autXML_CPF { get; set; }




            /// <summary>
            /// Derived by the reader, never read from XML: vProd plus ST, IPI, freight, other,
            /// insurance and FCP-ST values, minus discount, for this line alone.
            /// </summary>
            public double prod_valor_total { get; set; }

            public string prod_cProd { get; set; }

            public string prod_cEAN { get; set; }

            public string prod_xProd { get; set; }

            public string prod_NCM { get; set; }

            public string prod_NVE { get; set; }

            public string prod_CEST { get; set; }

            public string prod_indEscala { get; set; }

            public string prod_CNPJFab { get; set; }

            public string prod_cBenef { get; set; }

            public string prod_EXTIPI { get; set; }

            public string prod_CFOP { get; set; }

            public string prod_uCom { get; set; }

            public string prod_qCom { get; set; }

            /// <summary>
            /// Unit price as set by the second, comma-replaced conversion of vUnCom.
            /// </summary>
            public double prod_vUnCom { get; set; }

            /// <summary>
            /// The line's vProd as a double, converted under the comma-decimal rule.
            /// </summary>
            public double prod_vProd { get; set; }

            public string prod_cEANTrib { get; set; }

            public string prod_uTrib { get; set; }

            public string prod_qTrib { get; set; }

            public string prod_vUnTrib { get; set; }

            public double prod_vFrete { get; set; }

            public double prod_vSeg { get; set; }

            public double prod_vDesc { get; set; }

            public double prod_vOutro { get; set; }

            public double prod_indTot { get; set; }






            public double prod_ICMS00_orig { get; set; }

            /// <summary>
            /// Text code holding orig+CST or a bare CSOSN; a string so that leading zeros survive,
            /// as "000" would turn into 0 as a number.
            /// </summary>
            public string prod_ICMS00_CST { get; set; }

            public double prod_ICMS00_modBC { get; set; }

            /// <summary>
            /// vBC from whichever group inside the ICMS element carries it, 0 when none does.
            /// </summary>
            public double prod_ICMS00_vBC { get; set; }

            /// <summary>
            /// pICMS rate from the ICMS element, 0 when absent.
            /// </summary>
            public double prod_ICMS00_pICMS { get; set; }

            /// <summary>
            /// vICMS amount from the ICMS element, 0 when absent.
            /// </summary>
            public double prod_ICMS00_vICMS { get; set; }

            public double prod_ICMS00_pFCP { get; set; }

            public double prod_ICMS00_vFCP { get; set; }








            public double prod_ICMS10_orig { get; set; }

            public double prod_ICMS10_CST { get; set; }

            public double prod_ICMS10_modBC { get; set; }

            public double prod_ICMS10_vBC { get; set; }

            public double prod_ICMS10_pICMS { get; set; }

            public double prod_ICMS10_vICMS { get; set; }

            public double prod_ICMS10_vBCFCP { get; set; }

            public double prod_ICMS10_pFCP { get; set; }

            public double prod_ICMS10_vFCP { get; set; }

            public double prod_ICMS10_modBCST { get; set; }

            public double prod_ICMS10_pMVAST { get; set; }

            public double prod_ICMS10_pRedBCST { get; set; }

            /// <summary>
            /// First vBCST anywhere in the det.
            /// </summary>
            public double prod_ICMS10_vBCST { get; set; }

            public double prod_ICMS10_pICMSST { get; set; }

            /// <summary>
            /// Set first by the det-wide search and then by the read inside the ICMS element; it
            /// enters prod_valor_total.
            /// </summary>
            public double prod_ICMS10_vICMSST { get; set; }

            public double prod_ICMS10_vBCFCPST { get; set; }

            public double prod_ICMS10_pFCPST { get; set; }

            /// <summary>
            /// First vFCPST in the det; it enters prod_valor_total.
            /// </summary>
            public double prod_ICMS10_vFCPST { get; set; }












            public double prod_ICMS20_orig { get; set; }

            public double prod_ICMS20_CST { get; set; }

            public double prod_ICMS20_modBC { get; set; }

            public double prod_ICMS20_pRedBC { get; set; }

            public double prod_ICMS20_vBC { get; set; }

            public double prod_ICMS20_pICMS { get; set; }

            public double prod_ICMS20_vICMS { get; set; }

            public double prod_ICMS20_vBCFCP { get; set; }

            public double prod_ICMS20_pFCP { get; set; }

            public double prod_ICMS20_vFCP { get; set; }

            /// <summary>
            /// A string, unlike the other ICMS20 values, because the reader copies the raw text.
            /// </summary>
            public string prod_ICMS20_vICMSDeson { get; set; }

            public double prod_ICMS20_motDesICMS { get; set; }











            public double prod_ICMS30_orig { get; set; }

            public double prod_ICMS30_CST { get; set; }

            public double prod_ICMS30_modBCST { get; set; }

            public double prod_ICMS30_pMVAST { get; set; }

            public double prod_ICMS30_pRedBCST { get; set; }

            public double prod_ICMS30_vBCST { get; set; }

            public double prod_ICMS30_pICMSST { get; set; }

            public double prod_ICMS30_vICMSST { get; set; }

            public double prod_ICMS30_vBCFCPST { get; set; }

            public double prod_ICMS30_pFCPST { get; set; }

            public double prod_ICMS30_vFCPST { get; set; }

            public double prod_ICMS30_vICMSDeson { get; set; }

            public double prod_ICMS30_motDesICMS { get; set; }








            public double prod_ICMS40_orig { get; set; }

            public double prod_ICMS40_CST { get; set; }

            public double prod_ICMS40_vICMSDeson { get; set; }

            public double prod_ICMS40_motDesICMS { get; set; }








            public double prod_ICMS51_orig { get; set; }

            public double prod_ICMS51_CST { get; set; }

            public double prod_ICMS51_modBC { get; set; }

            public double prod_ICMS51_pRedBC { get; set; }

            public double prod_ICMS51_vBC { get; set; }

            public double prod_ICMS51_pICMS { get; set; }

            public double prod_ICMS51_vICMSOp { get; set; }

            public double prod_ICMS51_pDif { get; set; }

            public double prod_ICMS51_vICMSDif { get; set; }

            public double prod_ICMS51_vICMS { get; set; }

            public double prod_ICMS51_vBCFCP { get; set; }

            public double prod_ICMS51_pFCP { get; set; }

            public double prod_ICMS51_vFCP { get; set; }











            public double prod_ICMS60_orig { get; set; }

            public double prod_ICMS60_CST { get; set; }

            public double prod_ICMS60_vBCSTRet { get; set; }

            public double prod_ICMS60_pST { get; set; }

            public double prod_ICMS60_vICMSSubstituto { get; set; }

            public double prod_ICMS60_vICMSSTRet { get; set; }

            public double prod_ICMS60_vBCFCPSTRet { get; set; }

            public double prod_ICMS60_pFCPSTRet { get; set; }

            public double prod_ICMS60_vFCPSTRet { get; set; }

            public double prod_ICMS60_pRedBCEfet { get; set; }

            public double prod_ICMS60_vBCEfet { get; set; }

            public double prod_ICMS60_pICMSEfet { get; set; }

            public double prod_ICMS60_vICMSEfet { get; set; }







            public double prod_ICMS70_orig { get; set; }

            public double prod_ICMS70_CST { get; set; }

            public double prod_ICMS70_modBC { get; set; }

            public double prod_ICMS70_pRedBC { get; set; }

            public double prod_ICMS70_vBC { get; set; }

            public double prod_ICMS70_pICMS { get; set; }

            public double prod_ICMS70_vICMS { get; set; }

            public double prod_ICMS70_vBCFCP { get; set; }

            public double prod_ICMS70_pFCP { get; set; }

            public double prod_ICMS70_vFCP { get; set; }

            public double prod_ICMS70_modBCST { get; set; }

            public double prod_ICMS70_pMVAST { get; set; }

            public double prod_ICMS70_pRedBCST { get; set; }

            public double prod_ICMS70_vBCST { get; set; }

            public double prod_ICMS70_pICMSST { get; set; }

            public double prod_ICMS70_vICMSST { get; set; }

            public double prod_ICMS70_vBCFCPST { get; set; }

            public double prod_ICMS70_pFCPST { get; set; }

            public double prod_ICMS70_vFCPST { get; set; }

            public double prod_ICMS70_vICMSDeson { get; set; }

            public double prod_ICMS70_motDesICMS { get; set; }








            public double prod_ICMS90_orig { get; set; }

            public double prod_ICMS90_CST { get; set; }

            public double prod_ICMS90_modBC { get; set; }

            public double prod_ICMS90_vBC { get; set; }

            public double prod_ICMS90_pRedBC { get; set; }

            public double prod_ICMS90_pICMS { get; set; }

            public double prod_ICMS90_vICMS { get; set; }

            public double prod_ICMS90_vBCFCP { get; set; }

            public double prod_ICMS90_pFCP { get; set; }

            public double prod_ICMS90_vFCP { get; set; }

            public double prod_ICMS90_modBCST { get; set; }

            public double prod_ICMS90_pMVAST { get; set; }

            public double prod_ICMS90_pRedBCST { get; set; }

            public double prod_ICMS90_vBCST { get; set; }

            public double prod_ICMS90_pICMSST { get; set; }

            public double prod_ICMS90_vICMSST { get; set; }

            public double prod_ICMS90_vBCFCPST { get; set; }

            public double prod_ICMS90_pFCPST { get; set; }

            public double prod_ICMS90_vFCPST { get; set; }

            public double prod_ICMS90_vICMSDeson { get; set; }

            public double prod_ICMS90_motDesICMS { get; set; }








            public double prod_ICMSPart_orig { get; set; }

            public double prod_ICMSPart_CST { get; set; }

            public double prod_ICMSPart_modBC { get; set; }

            public double prod_ICMSPart_vBC { get; set; }

            public double prod_ICMSPart_pRedBC { get; set; }

            public double prod_ICMSPart_pICMS { get; set; }

            public double prod_ICMSPart_vICMS { get; set; }

            public double prod_ICMSPart_modBCST { get; set; }

            public double prod_ICMSPart_pMVAST { get; set; }

            public double prod_ICMSPart_pRedBCST { get; set; }

            public double prod_ICMSPart_vBCST { get; set; }

            public double prod_ICMSPart_pICMSST { get; set; }

            public double prod_ICMSPart_vICMSST { get; set; }

            public double prod_ICMSPart_pBCOp { get; set; }

            public double prod_ICMSPart_UFST { get; set; }







            public double prod_ICMSSN101_orig { get; set; }

            /// <summary>
            /// CSOSN text; the reader also copies it into prod_ICMS00_CST.
            /// </summary>
            public string prod_ICMSSN101_CSOSN { get; set; }

            /// <summary>
            /// Set from pCredSN when present, otherwise 0.
            /// </summary>
            public double prod_ICMSSN101_pCredSN { get; set; }

            /// <summary>
            /// Set from vCredICMSSN when present, otherwise 0.
            /// </summary>
            public double prod_ICMSSN101_vCredICMSSN { get; set; }








            public double prod_ICMSSN102_orig { get; set; }

            public double prod_ICMSSN102_CSOSN { get; set; }








            public double prod_ICMSSN201_orig { get; set; }

            public double prod_ICMSSN201_CSOSN { get; set; }

            public double prod_ICMSSN201_modBCST { get; set; }

            public double prod_ICMSSN201_pMVAST { get; set; }

            public double prod_ICMSSN201_pRedBCST { get; set; }

            public double prod_ICMSSN201_vBCST { get; set; }

            public double prod_ICMSSN201_pICMSST { get; set; }

            public double prod_ICMSSN201_vICMSST { get; set; }

            public double prod_ICMSSN201_vBCFCPST { get; set; }

            public double prod_ICMSSN201_pFCPST { get; set; }

            public double prod_ICMSSN201_vFCPST { get; set; }

            public double prod_ICMSSN201_pCredSN { get; set; }

            public double prod_ICMSSN201_vCredICMSSN { get; set; }








            public double prod_ICMSSN202_orig { get; set; }

            public double prod_ICMSSN202_CSOSN { get; set; }

            public double prod_ICMSSN202_modBCST { get; set; }

            public double prod_ICMSSN202_pMVAST { get; set; }

            public double prod_ICMSSN202_pRedBCST { get; set; }

            public double prod_ICMSSN202_vBCST { get; set; }

            public double prod_ICMSSN202_pICMSST { get; set; }

            public double prod_ICMSSN202_vICMSST { get; set; }

            public double prod_ICMSSN202_vBCFCPST { get; set; }

            public double prod_ICMSSN202_pFCPST { get; set; }

            public double prod_ICMSSN202_vFCPST { get; set; }








            public double prod_ICMSSN500_orig { get; set; }

            public double prod_ICMSSN500_CSOSN { get; set; }

            public double prod_ICMSSN500_vBCSTRet { get; set; }

            public double prod_ICMSSN500_pST { get; set; }

            public double prod_ICMSSN500_vICMSSubstituto { get; set; }

            public double prod_ICMSSN500_vICMSSTRet { get; set; }

            public double prod_ICMSSN500_vBCFCPSTRet { get; set; }

            public double prod_ICMSSN500_pFCPSTRet { get; set; }

            public double prod_ICMSSN500_vFCPSTRet { get; set; }

            public double prod_ICMSSN500_pRedBCEfet { get; set; }

            public double prod_ICMSSN500_vBCEfet { get; set; }

            public double prod_ICMSSN500_pICMSEfet { get; set; }

            public double prod_ICMSSN500_vICMSEfet { get; set; }








            public double prod_ICMSSN900_orig { get; set; }

            public double prod_ICMSSN900_CSOSN { get; set; }

            public double prod_ICMSSN900_modBC { get; set; }

            public double prod_ICMSSN900_vBC { get; set; }

            public double prod_ICMSSN900_pRedBC { get; set; }

            public double prod_ICMSSN900_pICMS { get; set; }

            public double prod_ICMSSN900_vICMS { get; set; }

            public double prod_ICMSSN900_modBCST { get; set; }

            public double prod_ICMSSN900_pMVAST { get; set; }

            public double prod_ICMSSN900_pRedBCST { get; set; }

            public double prod_ICMSSN900_vBCST { get; set; }

            public double prod_ICMSSN900_pICMSST { get; set; }

            public double prod_ICMSSN900_vICMSST { get; set; }

            public double prod_ICMSSN900_vBCFCPST { get; set; }

            public double prod_ICMSSN900_pFCPST { get; set; }

            public double prod_ICMSSN900_vFCPST { get; set; }

            public double prod_ICMSSN900_pCredSN { get; set; }

            public double prod_ICMSSN900_vCredICMSSN { get; set; }

            public double prod_ICMSUFDest_vBCUFDest { get; set; }

            public double prod_ICMSUFDest_vBCFCPUFDest { get; set; }

            public double prod_ICMSUFDest_pFCPUFDest { get; set; }

            public double prod_ICMSUFDest_pICMSUFDest { get; set; }

            public double prod_ICMSUFDest_pICMSInter { get; set; }

            public double prod_ICMSUFDest_pICMSInterPart { get; set; }

            public double prod_ICMSUFDest_vFCPUFDest { get; set; }

            public double prod_ICMSUFDest_vICMSUFDest { get; set; }

            public double prod_ICMSUFDest_vICMSUFRemet { get; set; }




            public double IPI_CNPJProd { get; set; }

            public double IPI_qSelo { get; set; }

            public double IPI_cEnq { get; set; }

            public double IPI_IPITrib_CST { get; set; }

            public double IPI_IPITrib_vBC { get; set; }

            /// <summary>
            /// First pIPI in the det, converted under the comma-decimal rule.
            /// </summary>
            public double IPI_IPITrib_pIPI { get; set; }

            public double IPI_IPITrib_qUnid { get; set; }

            public double IPI_IPITrib_vUnid { get; set; }

            /// <summary>
            /// First vIPI in the det; this is the IPI amount added into prod_valor_total.
            /// </summary>
            public double IPI_IPITrib_vIPI { get; set; }

            public double IPI_IPINT_CST { get; set; }









            public double total_ICMSTot_vBC { get; set; }

            public double total_ICMSTot_vICMS { get; set; }

            public double total_ICMSTot_vICMSDeson { get; set; }

            public double total_ICMSTot_vFCPUFDest { get; set; }

            public double total_ICMSTot_vICMSUFDest { get; set; }

            public double total_ICMSTot_vICMSUFRemet { get; set; }

            public double total_ICMSTot_vFCP { get; set; }

            public double total_ICMSTot_vBCST { get; set; }

            public double total_ICMSTot_vST { get; set; }

            public double total_ICMSTot_vFCPST { get; set; }

            public double total_ICMSTot_vFCPSTRet { get; set; }

            /// <summary>
            /// Per line, equals that line's vProd, since each line object starts at 0.
            /// </summary>
            public double total_ICMSTot_vProd { get; set; }

            public double total_ICMSTot_vFrete { get; set; }

            public double total_ICMSTot_vSeg { get; set; }

            public double total_ICMSTot_vDesc { get; set; }

            public double total_ICMSTot_vII { get; set; }

            /// <summary>
            /// Same first vIPI of the det as IPI_IPITrib_vIPI.
            /// </summary>
            public double total_ICMSTot_vIPI { get; set; }

            public double total_ICMSTot_vIPIDevol { get; set; }

            public double total_ICMSTot_vPIS { get; set; }

            public double total_ICMSTot_vCOFINS { get; set; }

            public double total_ICMSTot_vOutro { get; set; }

            public double total_ICMSTot_vNF { get; set; }

            public double total_ICMSTot_vTotTrib { get; set; }
        }



    }
}
