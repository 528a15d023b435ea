/*
 * Reads one XML file into in-memory records. When the document holds the first root tag, it fills
 * one dados_XML_CTE and appends it to CteData.lista_dados_XML_CTE. When it holds the second root
 * tag, it builds one dados_XML_PRODUTOS per item element and appends each to
 * DanfeData.lista_dados_XML_PRODUTOS, unless that list already holds the document's key. Sections
 * are found by descending through first matches, and each field takes the trimmed text of the
 * first descendant with its tag. Any exception stops the parse and logs the path in
 * Lista_de_log_de_erros, and the method then pumps pending window messages.
 */
using static LorveRen.W_classes.Classe_CTE;
using static LorveRen.W_classes.Classe_Danfe;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace LorveRen.Integrações;

public partial class FrmConverter_XML_para_DANFE : Form
{
  /// <summary>
  /// caminhoXML is the file that gets loaded, the path recorded in lista_lista_de_caminhos and the
  /// path written to the error log; filenome is only copied into Nome_do_arquivo of each record
  /// built. Nothing is returned. Callers read the results from CteData.lista_dados_XML_CTE,
  /// DanfeData.lista_dados_XML_PRODUTOS, this.lista_lista_de_caminhos and Lista_de_log_de_erros
  /// after the call. Records appended before an exception stay in those lists.
  /// </summary>
  public void LerArquivoXML(string caminhoXML, string filenome)
  {
    double vDesc_item = 0.0;
    // One try block covers the whole parse. A missing element, an unparsable number or date, or an
    // out-of-range substring anywhere stops the rest of the file, including the second branch, and
    // lands in the catch at the end of the method.
    try
    {
      // Path.GetExtension returns the extension with its leading dot, or an empty string when the
      // name has none. A null path gives null, and both comparisons below then fail.
      string extension = Path.GetExtension(caminhoXML);
      // The comparisons are exact, ordinal and case-sensitive, so only an extension written
      // exactly like one of the two table strings is read. Any other file returns without touching
      // the lists and without an error log entry.
      if (extension == Resources.StringTable.CachedString909() || extension == Resources.StringTable.GetString12895())
      {
        // The whole file is loaded into one in-memory tree, and every GetElementsByTagName call
        // below works on that same tree.
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver, Load does not fetch external resources the file refers to, such as an
        // external DTD. Parsing uses only the file's own content.
        xmlDocument.XmlResolver = null;
        // Load throws on malformed XML or on a file it cannot read. The exception goes to the
        // outer catch, which logs the path, so neither branch runs.
        xmlDocument.Load(caminhoXML);
        // GetElementsByTagName on the document searches elements at any depth and matches the
        // qualified name, so a namespace prefix on the tag decides whether it is found. A count of
        // zero skips this whole branch.
        XmlNodeList elementos_cteProc = xmlDocument.GetElementsByTagName(Resources.StringTable.CachedString1055());
        if (elementos_cteProc.Count > 0)
        {
          // Only one record is built per file in this branch. Each assignment below runs only when
          // its tag is found, so a field the XML lacks keeps whatever value the constructor gives
          // it.
          dados_XML_CTE dados_XmlCTe = new dados_XML_CTE();
          dados_XmlCTe.Nome_do_arquivo = filenome;
          // Each level is searched inside the first match of the level above. Indexing past the
          // end of an XmlNodeList returns null, so when a level is absent the cast gives null and
          // the next GetElementsByTagName call throws, ending the parse through the outer catch.
          XmlNodeList elementos_CTe = ((XmlElement) elementos_cteProc[0]).GetElementsByTagName(Resources.StringTable.CachedString449());
          XmlNodeList elementos_infCte = ((XmlElement) elementos_CTe[0]).GetElementsByTagName(Resources.StringTable.CachedString1056());
          // The section lists from here on all search the first element from elementos_infCte at
          // any depth. They are only enumerated further down, and an empty list just makes its
          // loop skip.
          XmlNodeList elementos_ide = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.CachedString1058());
          XmlNodeList elementos_compl = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.GetString12896());
          XmlNodeList elementos_emit = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.CachedString1059());
          XmlNodeList elementos_rem = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.GetString12897());
          XmlNodeList elementos_exped = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.GetString12898());
          XmlNodeList elementos_receb = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.GetString12899());
          XmlNodeList elementos_dest = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.GetString12900());
          XmlNodeList elementos_vPrest = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.CachedString1060());
          // Requires at least one element from elementos_vPrest. The foreach with break further
          // down tolerates an empty list, but this [0] does not.
          XmlNodeList elementos_Comp = ((XmlElement) elementos_vPrest[0]).GetElementsByTagName(Resources.StringTable.GetString12901());
          XmlNodeList elementos_imp = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.CachedString1061());
          XmlNodeList elementos_infQ = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.GetString12902());
          // elementos_infNFe collects every element with this tag anywhere under the first element
          // from elementos_infCte. Its loop further down appends one value per element instead of
          // stopping at the first.
          XmlNodeList elementos_infNFe = ((XmlElement) elementos_infCte[0]).GetElementsByTagName(Resources.StringTable.CachedString1021());
          // A foreach that ends in break reads only the first element of its list, and an empty
          // list leaves every field of the section unset. Most sections below follow this same
          // pattern.
          foreach (XmlElement xmlElement1 in elementos_ide)
          {
            // Every field in this method follows one pattern. Look up the tag among all
            // descendants of the current element. If there is any match, take the first in
            // document order with surrounding white space trimmed; otherwise leave the field as it
            // was.
            XmlNodeList elementsByTagName18 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12904());
            if (elementsByTagName18.Count > 0)
              dados_XmlCTe.IDE_cUF = elementsByTagName18[0].InnerText.Trim();
            XmlNodeList elementsByTagName19 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12905());
            if (elementsByTagName19.Count > 0)
              dados_XmlCTe.IDE_cCT = elementsByTagName19[0].InnerText.Trim();
            XmlNodeList elementsByTagName20 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString922());
            if (elementsByTagName20.Count > 0)
              dados_XmlCTe.IDE_CFOP = elementsByTagName20[0].InnerText.Trim();
            XmlNodeList elementsByTagName21 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12906());
            if (elementsByTagName21.Count > 0)
              dados_XmlCTe.IDE_natOp = elementsByTagName21[0].InnerText.Trim();
            XmlNodeList elementsByTagName22 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12907());
            if (elementsByTagName22.Count > 0)
              dados_XmlCTe.IDE_mod = elementsByTagName22[0].InnerText.Trim();
            XmlNodeList elementsByTagName23 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12908());
            if (elementsByTagName23.Count > 0)
              dados_XmlCTe.IDE_serie = elementsByTagName23[0].InnerText.Trim();
            XmlNodeList elementsByTagName24 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1064());
            if (elementsByTagName24.Count > 0)
              dados_XmlCTe.IDE_nCT = elementsByTagName24[0].InnerText.Trim();
            // The state registration goes to IDE_IE, leaving the state code read at the start of
            // the block. The later lookup with this same tag reads the same first match.
            XmlNodeList elementsByTagName25 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName25.Count > 0)
              dados_XmlCTe.IDE_IE = elementsByTagName25[0].InnerText.Trim();
            // The issue time is stored as trimmed text with no date parsing, unlike the receipt
            // times in the second branch, which are parsed and reformatted.
            XmlNodeList elementsByTagName26 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1030());
            if (elementsByTagName26.Count > 0)
              dados_XmlCTe.IDE_dhEmi = elementsByTagName26[0].InnerText.Trim();
            XmlNodeList elementsByTagName27 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12909());
            if (elementsByTagName27.Count > 0)
              dados_XmlCTe.IDE_tpImp = elementsByTagName27[0].InnerText.Trim();
            XmlNodeList elementsByTagName28 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12910());
            if (elementsByTagName28.Count > 0)
              dados_XmlCTe.IDE_tpEmis = elementsByTagName28[0].InnerText.Trim();
            XmlNodeList elementsByTagName29 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12911());
            if (elementsByTagName29.Count > 0)
              dados_XmlCTe.IDE_cDV = elementsByTagName29[0].InnerText.Trim();
            XmlNodeList elementsByTagName30 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12912());
            if (elementsByTagName30.Count > 0)
              dados_XmlCTe.IDE_tpAmb = elementsByTagName30[0].InnerText.Trim();
            XmlNodeList elementsByTagName31 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1065());
            if (elementsByTagName31.Count > 0)
            {
              dados_XmlCTe.IDE_tpCTe = elementsByTagName31[0].InnerText.Trim();
              // The raw code is replaced in place by text from the table. The if statements run
              // one after another on the updated value, so each comparison sees the result of the
              // previous replacement. A code that matches none of them stays as read.
              if (dados_XmlCTe.IDE_tpCTe == Resources.StringTable.CachedString425())
                dados_XmlCTe.IDE_tpCTe = Resources.StringTable.StringAt1400();
              if (dados_XmlCTe.IDE_tpCTe == Resources.StringTable.GetString102())
                dados_XmlCTe.IDE_tpCTe = Resources.StringTable.GetString12913();
              if (dados_XmlCTe.IDE_tpCTe == Resources.StringTable.CachedString671())
                dados_XmlCTe.IDE_tpCTe = Resources.StringTable.GetString12914();
              if (dados_XmlCTe.IDE_tpCTe == Resources.StringTable.CachedString672())
                dados_XmlCTe.IDE_tpCTe = Resources.StringTable.GetString12915();
            }
            XmlNodeList elementsByTagName32 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12916());
            if (elementsByTagName32.Count > 0)
              dados_XmlCTe.IDE_procEmi = elementsByTagName32[0].InnerText.Trim();
            XmlNodeList elementsByTagName33 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12917());
            if (elementsByTagName33.Count > 0)
              dados_XmlCTe.IDE_verProc = elementsByTagName33[0].InnerText.Trim();
            XmlNodeList elementsByTagName34 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12918());
            if (elementsByTagName34.Count > 0)
              dados_XmlCTe.IDE_indGlobalizado = elementsByTagName34[0].InnerText.Trim();
            // The sending, start and end municipality codes, names and state codes below are plain
            // text copies. No mapping or validation is applied to them.
            XmlNodeList elementsByTagName35 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12919());
            if (elementsByTagName35.Count > 0)
              dados_XmlCTe.IDE_cMunEnv = elementsByTagName35[0].InnerText.Trim();
            XmlNodeList elementsByTagName36 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12920());
            if (elementsByTagName36.Count > 0)
              dados_XmlCTe.IDE_xMunEnv = elementsByTagName36[0].InnerText.Trim();
            XmlNodeList elementsByTagName37 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12921());
            if (elementsByTagName37.Count > 0)
              dados_XmlCTe.IDE_UFEnv = elementsByTagName37[0].InnerText.Trim();
            XmlNodeList elementsByTagName38 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12922());
            if (elementsByTagName38.Count > 0)
              dados_XmlCTe.IDE_modal = elementsByTagName38[0].InnerText.Trim();
            XmlNodeList elementsByTagName39 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12923());
            if (elementsByTagName39.Count > 0)
            {
              dados_XmlCTe.IDE_tpServ = elementsByTagName39[0].InnerText.Trim();
              // This uses the same in-place replacement as IDE_tpCTe, with five codes here. The
              // first comparison maps to the same text as in the IDE_tpCTe mapping, while the
              // others use texts of their own.
              if (dados_XmlCTe.IDE_tpServ == Resources.StringTable.CachedString425())
                dados_XmlCTe.IDE_tpServ = Resources.StringTable.StringAt1400();
              if (dados_XmlCTe.IDE_tpServ == Resources.StringTable.GetString102())
                dados_XmlCTe.IDE_tpServ = Resources.StringTable.GetString12924();
              if (dados_XmlCTe.IDE_tpServ == Resources.StringTable.CachedString671())
                dados_XmlCTe.IDE_tpServ = Resources.StringTable.GetString12925();
              if (dados_XmlCTe.IDE_tpServ == Resources.StringTable.CachedString672())
                dados_XmlCTe.IDE_tpServ = Resources.StringTable.GetString12926();
              if (dados_XmlCTe.IDE_tpServ == Resources.StringTable.CachedString891())
                dados_XmlCTe.IDE_tpServ = Resources.StringTable.GetString12927();
            }
            XmlNodeList elementsByTagName40 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12928());
            if (elementsByTagName40.Count > 0)
              dados_XmlCTe.IDE_cMunIni = elementsByTagName40[0].InnerText.Trim();
            XmlNodeList elementsByTagName41 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12929());
            if (elementsByTagName41.Count > 0)
              dados_XmlCTe.IDE_xMunIni = elementsByTagName41[0].InnerText.Trim();
            XmlNodeList elementsByTagName42 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString12930());
            if (elementsByTagName42.Count > 0)
              dados_XmlCTe.IDE_UFIni = elementsByTagName42[0].InnerText.Trim();
            XmlNodeList elementsByTagName43 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12931());
            if (elementsByTagName43.Count > 0)
              dados_XmlCTe.IDE_cMunFim = elementsByTagName43[0].InnerText.Trim();
            XmlNodeList elementsByTagName44 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12932());
            if (elementsByTagName44.Count > 0)
              dados_XmlCTe.IDE_xMunFim = elementsByTagName44[0].InnerText.Trim();
            XmlNodeList elementsByTagName45 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12933());
            if (elementsByTagName45.Count > 0)
              dados_XmlCTe.IDE_UFFim = elementsByTagName45[0].InnerText.Trim();
            // IDE_retira and IDE_xDetRetira are copied as they appear, with no code mapping, even
            // though they sit among mapped fields.
            XmlNodeList elementsByTagName46 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12934());
            if (elementsByTagName46.Count > 0)
              dados_XmlCTe.IDE_retira = elementsByTagName46[0].InnerText.Trim();
            XmlNodeList elementsByTagName47 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12935());
            if (elementsByTagName47.Count > 0)
              dados_XmlCTe.IDE_xDetRetira = elementsByTagName47[0].InnerText.Trim();
            XmlNodeList elementsByTagName48 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12936());
            if (elementsByTagName48.Count > 0)
            {
              dados_XmlCTe.IDE_indIEToma = elementsByTagName48[0].InnerText.Trim();
              // Three codes are mapped here, using comparison strings shared with the other
              // mappings but replacement texts of their own. Any other value stays as read.
              if (dados_XmlCTe.IDE_indIEToma == Resources.StringTable.GetString102())
                dados_XmlCTe.IDE_indIEToma = Resources.StringTable.StringAt12937();
              if (dados_XmlCTe.IDE_indIEToma == Resources.StringTable.CachedString671())
                dados_XmlCTe.IDE_indIEToma = Resources.StringTable.StringAt12938();
              if (dados_XmlCTe.IDE_indIEToma == Resources.StringTable.CachedText1803())
                dados_XmlCTe.IDE_indIEToma = Resources.StringTable.StringAt12939();
            }
            // The outer tag only gates the mapping. The inner lookup searches the whole first
            // element from elementos_ide, not just the gated element.
            XmlNodeList elementsByTagName49 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12940());
            if (elementsByTagName49.Count > 0)
            {
              XmlNodeList elementsByTagName50 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1066());
              if (elementsByTagName50.Count > 0)
              {
                dados_XmlCTe.IDE_toma3 = elementsByTagName50[0].InnerText.Trim();
                // IDE_toma3 uses its own set of replacement texts. An unmatched code is left as
                // the raw trimmed text.
                if (dados_XmlCTe.IDE_toma3 == Resources.StringTable.CachedString425())
                  dados_XmlCTe.IDE_toma3 = Resources.StringTable.CachedString901();
                if (dados_XmlCTe.IDE_toma3 == Resources.StringTable.GetString102())
                  dados_XmlCTe.IDE_toma3 = Resources.StringTable.CachedString902();
                if (dados_XmlCTe.IDE_toma3 == Resources.StringTable.CachedString671())
                  dados_XmlCTe.IDE_toma3 = Resources.StringTable.CachedString903();
                if (dados_XmlCTe.IDE_toma3 == Resources.StringTable.CachedString672())
                  dados_XmlCTe.IDE_toma3 = Resources.StringTable.CachedString904();
              }
            }
            // This repeats the tag and element of the gated lookup. When the gate tag exists,
            // IDE_toma4 holds the same first match as IDE_toma3 but without the code replacement.
            // Unlike IDE_toma3, it is filled even when the gate tag is absent.
            XmlNodeList elementsByTagName51 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1066());
            if (elementsByTagName51.Count > 0)
              dados_XmlCTe.IDE_toma4 = elementsByTagName51[0].InnerText.Trim();
            // These lookups search the whole first element from elementos_ide, including any
            // nested party blocks. Each field takes the first match in document order anywhere
            // inside it.
            XmlNodeList elementsByTagName52 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString38());
            if (elementsByTagName52.Count > 0)
              dados_XmlCTe.IDE_CNPJ = elementsByTagName52[0].InnerText.Trim();
            XmlNodeList elementsByTagName53 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12941());
            if (elementsByTagName53.Count > 0)
              dados_XmlCTe.IDE_CPF = elementsByTagName53[0].InnerText.Trim();
            XmlNodeList elementsByTagName54 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName54.Count > 0)
              dados_XmlCTe.IDE_IE = elementsByTagName54[0].InnerText.Trim();
            XmlNodeList elementsByTagName55 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName55.Count > 0)
              dados_XmlCTe.IDE_xNome = elementsByTagName55[0].InnerText.Trim();
            XmlNodeList elementsByTagName56 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12942());
            if (elementsByTagName56.Count > 0)
              dados_XmlCTe.IDE_xFant = elementsByTagName56[0].InnerText.Trim();
            XmlNodeList elementsByTagName57 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12943());
            if (elementsByTagName57.Count > 0)
              dados_XmlCTe.IDE_fone = elementsByTagName57[0].InnerText.Trim();
            // IDE_enderToma takes the InnerText of the whole address element, which joins the text
            // of all its children into one string. The lookups that follow fill the separate
            // address parts.
            XmlNodeList elementsByTagName58 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12944());
            if (elementsByTagName58.Count > 0)
              dados_XmlCTe.IDE_enderToma = elementsByTagName58[0].InnerText.Trim();
            XmlNodeList elementsByTagName59 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12945());
            if (elementsByTagName59.Count > 0)
              dados_XmlCTe.IDE_xLgr = elementsByTagName59[0].InnerText.Trim();
            XmlNodeList elementsByTagName60 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12946());
            if (elementsByTagName60.Count > 0)
              dados_XmlCTe.IDE_nro = elementsByTagName60[0].InnerText.Trim();
            XmlNodeList elementsByTagName61 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12947());
            if (elementsByTagName61.Count > 0)
              dados_XmlCTe.IDE_xCpl = elementsByTagName61[0].InnerText.Trim();
            XmlNodeList elementsByTagName62 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12948());
            if (elementsByTagName62.Count > 0)
              dados_XmlCTe.IDE_xBairro = elementsByTagName62[0].InnerText.Trim();
            XmlNodeList elementsByTagName63 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12949());
            if (elementsByTagName63.Count > 0)
              dados_XmlCTe.IDE_cMun = elementsByTagName63[0].InnerText.Trim();
            XmlNodeList elementsByTagName64 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName64.Count > 0)
              dados_XmlCTe.IDE_xMun = elementsByTagName64[0].InnerText.Trim();
            XmlNodeList elementsByTagName65 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString41());
            if (elementsByTagName65.Count > 0)
              dados_XmlCTe.IDE_CEP = elementsByTagName65[0].InnerText.Trim();
            XmlNodeList elementsByTagName66 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName66.Count > 0)
              dados_XmlCTe.IDE_UF = elementsByTagName66[0].InnerText.Trim();
            XmlNodeList elementsByTagName67 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12951());
            if (elementsByTagName67.Count > 0)
              dados_XmlCTe.IDE_cPais = elementsByTagName67[0].InnerText.Trim();
            XmlNodeList elementsByTagName68 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12952());
            if (elementsByTagName68.Count > 0)
              dados_XmlCTe.IDE_xPais = elementsByTagName68[0].InnerText.Trim();
            XmlNodeList elementsByTagName69 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedText1662());
            if (elementsByTagName69.Count > 0)
              dados_XmlCTe.IDE_email = elementsByTagName69[0].InnerText.Trim();
            // The contingency time and justification are kept as raw text, and they are read from
            // the same first element from elementos_ide as every field above.
            XmlNodeList elementsByTagName70 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12953());
            if (elementsByTagName70.Count > 0)
              dados_XmlCTe.IDE_dhCont = elementsByTagName70[0].InnerText.Trim();
            XmlNodeList elementsByTagName71 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt12954());
            if (elementsByTagName71.Count > 0)
              dados_XmlCTe.IDE_xJust = elementsByTagName71[0].InnerText.Trim();
            // The break limits this section to the first element from elementos_ide.
            break;
          }
          // The compl section also reads only its first element. Several tags below are looked up
          // more than once. Each repeat reads the same first match from the same element, so the
          // later assignment leaves the field unchanged.
          foreach (XmlElement xmlElement2 in elementos_compl)
          {
            XmlNodeList elementsByTagName72 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12955());
            if (elementsByTagName72.Count > 0)
              dados_XmlCTe.COMPL_xCaracAd = elementsByTagName72[0].InnerText.Trim();
            XmlNodeList elementsByTagName73 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12956());
            if (elementsByTagName73.Count > 0)
              dados_XmlCTe.COMPL_xCaracSer = elementsByTagName73[0].InnerText.Trim();
            XmlNodeList elementsByTagName74 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12957());
            if (elementsByTagName74.Count > 0)
              dados_XmlCTe.COMPL_xEmi = elementsByTagName74[0].InnerText.Trim();
            // COMPL_fluxo takes the InnerText of the whole flow element, so any nested origin,
            // pass and destination texts appear joined in it as well as in their own fields.
            XmlNodeList elementsByTagName75 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12958());
            if (elementsByTagName75.Count > 0)
              dados_XmlCTe.COMPL_fluxo = elementsByTagName75[0].InnerText.Trim();
            XmlNodeList elementsByTagName76 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12959());
            if (elementsByTagName76.Count > 0)
              dados_XmlCTe.COMPL_xOrig = elementsByTagName76[0].InnerText.Trim();
            XmlNodeList elementsByTagName77 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12960());
            if (elementsByTagName77.Count > 0)
              dados_XmlCTe.COMPL_pass = elementsByTagName77[0].InnerText.Trim();
            XmlNodeList elementsByTagName78 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12961());
            if (elementsByTagName78.Count > 0)
              dados_XmlCTe.COMPL_xPass = elementsByTagName78[0].InnerText.Trim();
            XmlNodeList elementsByTagName79 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12962());
            if (elementsByTagName79.Count > 0)
              dados_XmlCTe.COMPL_xDest = elementsByTagName79[0].InnerText.Trim();
            XmlNodeList elementsByTagName80 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12963());
            if (elementsByTagName80.Count > 0)
              dados_XmlCTe.COMPL_xRota = elementsByTagName80[0].InnerText.Trim();
            // COMPL_Entrega is the joined InnerText of the whole delivery element, so its nested
            // date and time values also appear inside it, besides filling the fields below.
            XmlNodeList elementsByTagName81 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12964());
            if (elementsByTagName81.Count > 0)
              dados_XmlCTe.COMPL_Entrega = elementsByTagName81[0].InnerText.Trim();
            XmlNodeList elementsByTagName82 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12965());
            if (elementsByTagName82.Count > 0)
              dados_XmlCTe.COMPL_semData = elementsByTagName82[0].InnerText.Trim();
            XmlNodeList elementsByTagName83 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12966());
            if (elementsByTagName83.Count > 0)
              dados_XmlCTe.COMPL_tpPer = elementsByTagName83[0].InnerText.Trim();
            XmlNodeList elementsByTagName84 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName84.Count > 0)
              dados_XmlCTe.COMPL_comData = elementsByTagName84[0].InnerText.Trim();
            XmlNodeList elementsByTagName85 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12966());
            if (elementsByTagName85.Count > 0)
              dados_XmlCTe.COMPL_tpPer = elementsByTagName85[0].InnerText.Trim();
            XmlNodeList elementsByTagName86 = xmlElement2.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName86.Count > 0)
              dados_XmlCTe.COMPL_dProg = elementsByTagName86[0].InnerText.Trim();
            XmlNodeList elementsByTagName87 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12967());
            if (elementsByTagName87.Count > 0)
              dados_XmlCTe.COMPL_noPeriodo = elementsByTagName87[0].InnerText.Trim();
            XmlNodeList elementsByTagName88 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12966());
            if (elementsByTagName88.Count > 0)
              dados_XmlCTe.COMPL_tpPer = elementsByTagName88[0].InnerText.Trim();
            XmlNodeList elementsByTagName89 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12968());
            if (elementsByTagName89.Count > 0)
              dados_XmlCTe.COMPL_dIni = elementsByTagName89[0].InnerText.Trim();
            XmlNodeList elementsByTagName90 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12969());
            if (elementsByTagName90.Count > 0)
              dados_XmlCTe.COMPL_dFim = elementsByTagName90[0].InnerText.Trim();
            XmlNodeList elementsByTagName91 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12970());
            if (elementsByTagName91.Count > 0)
              dados_XmlCTe.COMPL_semHora = elementsByTagName91[0].InnerText.Trim();
            XmlNodeList elementsByTagName92 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12971());
            if (elementsByTagName92.Count > 0)
              dados_XmlCTe.COMPL_tpHor = elementsByTagName92[0].InnerText.Trim();
            XmlNodeList elementsByTagName93 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12972());
            if (elementsByTagName93.Count > 0)
              dados_XmlCTe.COMPL_comHora = elementsByTagName93[0].InnerText.Trim();
            XmlNodeList elementsByTagName94 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12971());
            if (elementsByTagName94.Count > 0)
              dados_XmlCTe.COMPL_tpHor = elementsByTagName94[0].InnerText.Trim();
            XmlNodeList elementsByTagName95 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12973());
            if (elementsByTagName95.Count > 0)
              dados_XmlCTe.COMPL_hProg = elementsByTagName95[0].InnerText.Trim();
            XmlNodeList elementsByTagName96 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12974());
            if (elementsByTagName96.Count > 0)
              dados_XmlCTe.COMPL_noInter = elementsByTagName96[0].InnerText.Trim();
            XmlNodeList elementsByTagName97 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12971());
            if (elementsByTagName97.Count > 0)
              dados_XmlCTe.COMPL_tpHor = elementsByTagName97[0].InnerText.Trim();
            XmlNodeList elementsByTagName98 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12975());
            if (elementsByTagName98.Count > 0)
              dados_XmlCTe.COMPL_hIni = elementsByTagName98[0].InnerText.Trim();
            XmlNodeList elementsByTagName99 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12976());
            if (elementsByTagName99.Count > 0)
              dados_XmlCTe.COMPL_hFim = elementsByTagName99[0].InnerText.Trim();
            XmlNodeList elementsByTagName100 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12977());
            if (elementsByTagName100.Count > 0)
              dados_XmlCTe.COMPL_origCalc = elementsByTagName100[0].InnerText.Trim();
            XmlNodeList elementsByTagName101 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12978());
            if (elementsByTagName101.Count > 0)
              dados_XmlCTe.COMPL_destCalc = elementsByTagName101[0].InnerText.Trim();
            XmlNodeList elementsByTagName102 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12979());
            if (elementsByTagName102.Count > 0)
              dados_XmlCTe.COMPL_xObs = elementsByTagName102[0].InnerText.Trim();
            XmlNodeList elementsByTagName103 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12980());
            // COMPL_ObsCont and COMPL_ObsFisco each take the full InnerText of their first
            // element, so all nested field and text children end up joined in one string.
            if (elementsByTagName103.Count > 0)
              dados_XmlCTe.COMPL_ObsCont = elementsByTagName103[0].InnerText.Trim();
            XmlNodeList elementsByTagName104 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12981());
            // COMPL_xCampo and COMPL_xTexto are searched over the whole compl element. They take
            // the first such pair in document order, whichever observation block it sits in, and
            // the repeated lookups at the end read the same matches again.
            if (elementsByTagName104.Count > 0)
              dados_XmlCTe.COMPL_xCampo = elementsByTagName104[0].InnerText.Trim();
            XmlNodeList elementsByTagName105 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12982());
            if (elementsByTagName105.Count > 0)
              dados_XmlCTe.COMPL_xTexto = elementsByTagName105[0].InnerText.Trim();
            XmlNodeList elementsByTagName106 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12983());
            if (elementsByTagName106.Count > 0)
              dados_XmlCTe.COMPL_ObsFisco = elementsByTagName106[0].InnerText.Trim();
            XmlNodeList elementsByTagName107 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12981());
            if (elementsByTagName107.Count > 0)
              dados_XmlCTe.COMPL_xCampo = elementsByTagName107[0].InnerText.Trim();
            XmlNodeList elementsByTagName108 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt12982());
            if (elementsByTagName108.Count > 0)
              dados_XmlCTe.COMPL_xTexto = elementsByTagName108[0].InnerText.Trim();
            break;
          }
          // Only the first element from elementos_emit is read, and every lookup searches all its
          // descendants, so a nested address block supplies the address fields.
          foreach (XmlElement xmlElement3 in elementos_emit)
          {
            XmlNodeList elementsByTagName109 = xmlElement3.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName109.Count > 0)
              dados_XmlCTe.EMIT_xNome = elementsByTagName109[0].InnerText.Trim();
            XmlNodeList elementsByTagName110 = xmlElement3.GetElementsByTagName(Resources.StringTable.GetString38());
            if (elementsByTagName110.Count > 0)
              dados_XmlCTe.EMIT_CNPJ = elementsByTagName110[0].InnerText.Trim();
            // When the element also holds a match for this second tag, its value replaces the one
            // just stored in EMIT_CNPJ. The other party blocks keep the two tags in separate
            // fields.
            XmlNodeList elementsByTagName111 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12941());
            if (elementsByTagName111.Count > 0)
              dados_XmlCTe.EMIT_CNPJ = elementsByTagName111[0].InnerText.Trim();
            XmlNodeList elementsByTagName112 = xmlElement3.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName112.Count > 0)
              dados_XmlCTe.EMIT_IE = elementsByTagName112[0].InnerText.Trim();
            XmlNodeList elementsByTagName113 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12984());
            if (elementsByTagName113.Count > 0)
              dados_XmlCTe.EMIT_IEST = elementsByTagName113[0].InnerText.Trim();
            XmlNodeList elementsByTagName114 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12942());
            if (elementsByTagName114.Count > 0)
              dados_XmlCTe.EMIT_xFant = elementsByTagName114[0].InnerText.Trim();
            XmlNodeList elementsByTagName115 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12985());
            // EMIT_enderEmit is the InnerText of the whole address element, the joined text of all
            // its parts. It is filled alongside the split address fields below.
            if (elementsByTagName115.Count > 0)
              dados_XmlCTe.EMIT_enderEmit = elementsByTagName115[0].InnerText.Trim();
            XmlNodeList elementsByTagName116 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12945());
            if (elementsByTagName116.Count > 0)
              dados_XmlCTe.EMIT_xLgr = elementsByTagName116[0].InnerText.Trim();
            XmlNodeList elementsByTagName117 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12946());
            if (elementsByTagName117.Count > 0)
              dados_XmlCTe.EMIT_nro = elementsByTagName117[0].InnerText.Trim();
            XmlNodeList elementsByTagName118 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12947());
            if (elementsByTagName118.Count > 0)
              dados_XmlCTe.EMIT_xCpl = elementsByTagName118[0].InnerText.Trim();
            XmlNodeList elementsByTagName119 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12948());
            if (elementsByTagName119.Count > 0)
              dados_XmlCTe.EMIT_xBairro = elementsByTagName119[0].InnerText.Trim();
            XmlNodeList elementsByTagName120 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12949());
            if (elementsByTagName120.Count > 0)
              dados_XmlCTe.EMIT_cMun = elementsByTagName120[0].InnerText.Trim();
            XmlNodeList elementsByTagName121 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName121.Count > 0)
              dados_XmlCTe.EMIT_xMun = elementsByTagName121[0].InnerText.Trim();
            XmlNodeList elementsByTagName122 = xmlElement3.GetElementsByTagName(Resources.StringTable.GetString41());
            if (elementsByTagName122.Count > 0)
              dados_XmlCTe.EMIT_CEP = elementsByTagName122[0].InnerText.Trim();
            XmlNodeList elementsByTagName123 = xmlElement3.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName123.Count > 0)
              dados_XmlCTe.EMIT_UF = elementsByTagName123[0].InnerText.Trim();
            XmlNodeList elementsByTagName124 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt12943());
            if (elementsByTagName124.Count > 0)
              dados_XmlCTe.EMIT_fone = elementsByTagName124[0].InnerText.Trim();
            break;
          }
          // The party blocks from here on share one shape: CNPJ and CPF in separate fields,
          // identity and contact fields, the whole address element as joined text, then its parts.
          // Each block reads only the first element of its list, and a block the XML lacks leaves
          // all its fields unset.
          foreach (XmlElement xmlElement4 in elementos_rem)
          {
            // Here CNPJ and CPF go to separate fields, unlike the emitter block above where both
            // tags write EMIT_CNPJ.
            XmlNodeList elementsByTagName125 = xmlElement4.GetElementsByTagName(Resources.StringTable.GetString38());
            if (elementsByTagName125.Count > 0)
              dados_XmlCTe.REM_CNPJ = elementsByTagName125[0].InnerText.Trim();
            XmlNodeList elementsByTagName126 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12941());
            if (elementsByTagName126.Count > 0)
              dados_XmlCTe.REM_CPF = elementsByTagName126[0].InnerText.Trim();
            XmlNodeList elementsByTagName127 = xmlElement4.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName127.Count > 0)
              dados_XmlCTe.REM_IE = elementsByTagName127[0].InnerText.Trim();
            XmlNodeList elementsByTagName128 = xmlElement4.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName128.Count > 0)
              dados_XmlCTe.REM_xNome = elementsByTagName128[0].InnerText.Trim();
            XmlNodeList elementsByTagName129 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12942());
            if (elementsByTagName129.Count > 0)
              dados_XmlCTe.REM_xFant = elementsByTagName129[0].InnerText.Trim();
            XmlNodeList elementsByTagName130 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12943());
            if (elementsByTagName130.Count > 0)
              dados_XmlCTe.REM_fone = elementsByTagName130[0].InnerText.Trim();
            XmlNodeList elementsByTagName131 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12986());
            if (elementsByTagName131.Count > 0)
              dados_XmlCTe.REM_enderReme = elementsByTagName131[0].InnerText.Trim();
            XmlNodeList elementsByTagName132 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12945());
            if (elementsByTagName132.Count > 0)
              dados_XmlCTe.REM_xLgr = elementsByTagName132[0].InnerText.Trim();
            XmlNodeList elementsByTagName133 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12946());
            if (elementsByTagName133.Count > 0)
              dados_XmlCTe.REM_nro = elementsByTagName133[0].InnerText.Trim();
            XmlNodeList elementsByTagName134 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12947());
            if (elementsByTagName134.Count > 0)
              dados_XmlCTe.REM_xCpl = elementsByTagName134[0].InnerText.Trim();
            XmlNodeList elementsByTagName135 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12948());
            if (elementsByTagName135.Count > 0)
              dados_XmlCTe.REM_xBairro = elementsByTagName135[0].InnerText.Trim();
            XmlNodeList elementsByTagName136 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12949());
            if (elementsByTagName136.Count > 0)
              dados_XmlCTe.REM_cMun = elementsByTagName136[0].InnerText.Trim();
            XmlNodeList elementsByTagName137 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName137.Count > 0)
              dados_XmlCTe.REM_xMun = elementsByTagName137[0].InnerText.Trim();
            XmlNodeList elementsByTagName138 = xmlElement4.GetElementsByTagName(Resources.StringTable.GetString41());
            if (elementsByTagName138.Count > 0)
              dados_XmlCTe.REM_CEP = elementsByTagName138[0].InnerText.Trim();
            XmlNodeList elementsByTagName139 = xmlElement4.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName139.Count > 0)
              dados_XmlCTe.REM_UF = elementsByTagName139[0].InnerText.Trim();
            XmlNodeList elementsByTagName140 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12951());
            if (elementsByTagName140.Count > 0)
              dados_XmlCTe.REM_cPais = elementsByTagName140[0].InnerText.Trim();
            XmlNodeList elementsByTagName141 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt12952());
            if (elementsByTagName141.Count > 0)
              dados_XmlCTe.REM_xPais = elementsByTagName141[0].InnerText.Trim();
            XmlNodeList elementsByTagName142 = xmlElement4.GetElementsByTagName(Resources.StringTable.CachedText1662());
            if (elementsByTagName142.Count > 0)
              dados_XmlCTe.REM_email = elementsByTagName142[0].InnerText.Trim();
            break;
          }
          // This block has the same shape for the next party list. If its tag is absent from the
          // first element from elementos_infCte, the loop body never runs and no exped field is
          // touched.
          foreach (XmlElement xmlElement5 in elementos_exped)
          {
            XmlNodeList elementsByTagName143 = xmlElement5.GetElementsByTagName(Resources.StringTable.GetString38());
            if (elementsByTagName143.Count > 0)
              dados_XmlCTe.exped_CNPJ = elementsByTagName143[0].InnerText.Trim();
            XmlNodeList elementsByTagName144 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12941());
            if (elementsByTagName144.Count > 0)
              dados_XmlCTe.exped_CPF = elementsByTagName144[0].InnerText.Trim();
            XmlNodeList elementsByTagName145 = xmlElement5.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName145.Count > 0)
              dados_XmlCTe.exped_IE = elementsByTagName145[0].InnerText.Trim();
            XmlNodeList elementsByTagName146 = xmlElement5.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName146.Count > 0)
              dados_XmlCTe.exped_xNome = elementsByTagName146[0].InnerText.Trim();
            XmlNodeList elementsByTagName147 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12943());
            if (elementsByTagName147.Count > 0)
              dados_XmlCTe.exped_fone = elementsByTagName147[0].InnerText.Trim();
            XmlNodeList elementsByTagName148 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12987());
            if (elementsByTagName148.Count > 0)
              dados_XmlCTe.exped_enderExped = elementsByTagName148[0].InnerText.Trim();
            XmlNodeList elementsByTagName149 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12945());
            if (elementsByTagName149.Count > 0)
              dados_XmlCTe.exped_xLgr = elementsByTagName149[0].InnerText.Trim();
            XmlNodeList elementsByTagName150 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12946());
            if (elementsByTagName150.Count > 0)
              dados_XmlCTe.exped_nro = elementsByTagName150[0].InnerText.Trim();
            XmlNodeList elementsByTagName151 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12948());
            if (elementsByTagName151.Count > 0)
              dados_XmlCTe.exped_xBairro = elementsByTagName151[0].InnerText.Trim();
            XmlNodeList elementsByTagName152 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12947());
            if (elementsByTagName152.Count > 0)
              dados_XmlCTe.exped_xCpl = elementsByTagName152[0].InnerText.Trim();
            XmlNodeList elementsByTagName153 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12949());
            if (elementsByTagName153.Count > 0)
              dados_XmlCTe.exped_cMun = elementsByTagName153[0].InnerText.Trim();
            XmlNodeList elementsByTagName154 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName154.Count > 0)
              dados_XmlCTe.exped_xMun = elementsByTagName154[0].InnerText.Trim();
            XmlNodeList elementsByTagName155 = xmlElement5.GetElementsByTagName(Resources.StringTable.GetString41());
            if (elementsByTagName155.Count > 0)
              dados_XmlCTe.exped_CEP = elementsByTagName155[0].InnerText.Trim();
            XmlNodeList elementsByTagName156 = xmlElement5.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName156.Count > 0)
              dados_XmlCTe.exped_UF = elementsByTagName156[0].InnerText.Trim();
            XmlNodeList elementsByTagName157 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12951());
            if (elementsByTagName157.Count > 0)
              dados_XmlCTe.exped_cPais = elementsByTagName157[0].InnerText.Trim();
            XmlNodeList elementsByTagName158 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12952());
            if (elementsByTagName158.Count > 0)
              dados_XmlCTe.exped_xPais = elementsByTagName158[0].InnerText.Trim();
            XmlNodeList elementsByTagName159 = xmlElement5.GetElementsByTagName(Resources.StringTable.CachedText1662());
            if (elementsByTagName159.Count > 0)
              dados_XmlCTe.exped_email = elementsByTagName159[0].InnerText.Trim();
            break;
          }
          // This block has the same first-element rule and separate CNPJ and CPF fields. Its full
          // address text goes to RECEB_enderExped.
          foreach (XmlElement xmlElement6 in elementos_receb)
          {
            XmlNodeList elementsByTagName160 = xmlElement6.GetElementsByTagName(Resources.StringTable.GetString38());
            if (elementsByTagName160.Count > 0)
              dados_XmlCTe.RECEB_CNPJ = elementsByTagName160[0].InnerText.Trim();
            XmlNodeList elementsByTagName161 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12941());
            if (elementsByTagName161.Count > 0)
              dados_XmlCTe.RECEB_CPF = elementsByTagName161[0].InnerText.Trim();
            XmlNodeList elementsByTagName162 = xmlElement6.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName162.Count > 0)
              dados_XmlCTe.RECEB_IE = elementsByTagName162[0].InnerText.Trim();
            XmlNodeList elementsByTagName163 = xmlElement6.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName163.Count > 0)
              dados_XmlCTe.RECEB_xNome = elementsByTagName163[0].InnerText.Trim();
            XmlNodeList elementsByTagName164 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12943());
            if (elementsByTagName164.Count > 0)
              dados_XmlCTe.RECEB_fone = elementsByTagName164[0].InnerText.Trim();
            XmlNodeList elementsByTagName165 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12987());
            if (elementsByTagName165.Count > 0)
              dados_XmlCTe.RECEB_enderExped = elementsByTagName165[0].InnerText.Trim();
            XmlNodeList elementsByTagName166 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12945());
            if (elementsByTagName166.Count > 0)
              dados_XmlCTe.RECEB_xLgr = elementsByTagName166[0].InnerText.Trim();
            XmlNodeList elementsByTagName167 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12946());
            if (elementsByTagName167.Count > 0)
              dados_XmlCTe.RECEB_nro = elementsByTagName167[0].InnerText.Trim();
            XmlNodeList elementsByTagName168 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12948());
            if (elementsByTagName168.Count > 0)
              dados_XmlCTe.RECEB_xBairro = elementsByTagName168[0].InnerText.Trim();
            XmlNodeList elementsByTagName169 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12947());
            if (elementsByTagName169.Count > 0)
              dados_XmlCTe.RECEB_xCpl = elementsByTagName169[0].InnerText.Trim();
            XmlNodeList elementsByTagName170 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12949());
            if (elementsByTagName170.Count > 0)
              dados_XmlCTe.RECEB_cMun = elementsByTagName170[0].InnerText.Trim();
            XmlNodeList elementsByTagName171 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName171.Count > 0)
              dados_XmlCTe.RECEB_xMun = elementsByTagName171[0].InnerText.Trim();
            XmlNodeList elementsByTagName172 = xmlElement6.GetElementsByTagName(Resources.StringTable.GetString41());
            if (elementsByTagName172.Count > 0)
              dados_XmlCTe.RECEB_CEP = elementsByTagName172[0].InnerText.Trim();
            XmlNodeList elementsByTagName173 = xmlElement6.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName173.Count > 0)
              dados_XmlCTe.RECEB_UF = elementsByTagName173[0].InnerText.Trim();
            XmlNodeList elementsByTagName174 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12951());
            if (elementsByTagName174.Count > 0)
              dados_XmlCTe.RECEB_cPais = elementsByTagName174[0].InnerText.Trim();
            XmlNodeList elementsByTagName175 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12952());
            if (elementsByTagName175.Count > 0)
              dados_XmlCTe.RECEB_xPais = elementsByTagName175[0].InnerText.Trim();
            XmlNodeList elementsByTagName176 = xmlElement6.GetElementsByTagName(Resources.StringTable.CachedText1662());
            if (elementsByTagName176.Count > 0)
              dados_XmlCTe.RECEB_email = elementsByTagName176[0].InnerText.Trim();
            break;
          }
          // This block has the same shape again for the destination party list. The break means a
          // second matching element in the file is ignored.
          foreach (XmlElement xmlElement7 in elementos_dest)
          {
            XmlNodeList elementsByTagName177 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString38());
            if (elementsByTagName177.Count > 0)
              dados_XmlCTe.DEST_CNPJ = elementsByTagName177[0].InnerText.Trim();
            XmlNodeList elementsByTagName178 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12941());
            if (elementsByTagName178.Count > 0)
              dados_XmlCTe.DEST_CPF = elementsByTagName178[0].InnerText.Trim();
            XmlNodeList elementsByTagName179 = xmlElement7.GetElementsByTagName(Resources.StringTable.CachedString1026());
            if (elementsByTagName179.Count > 0)
              dados_XmlCTe.DEST_IE = elementsByTagName179[0].InnerText.Trim();
            XmlNodeList elementsByTagName180 = xmlElement7.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName180.Count > 0)
              dados_XmlCTe.DEST_xNome = elementsByTagName180[0].InnerText.Trim();
            XmlNodeList elementsByTagName181 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12943());
            if (elementsByTagName181.Count > 0)
              dados_XmlCTe.DEST_fone = elementsByTagName181[0].InnerText.Trim();
            XmlNodeList elementsByTagName182 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12988());
            if (elementsByTagName182.Count > 0)
              dados_XmlCTe.DEST_enderDest = elementsByTagName182[0].InnerText.Trim();
            XmlNodeList elementsByTagName183 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12945());
            if (elementsByTagName183.Count > 0)
              dados_XmlCTe.DEST_xLgr = elementsByTagName183[0].InnerText.Trim();
            XmlNodeList elementsByTagName184 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12946());
            if (elementsByTagName184.Count > 0)
              dados_XmlCTe.DEST_nro = elementsByTagName184[0].InnerText.Trim();
            XmlNodeList elementsByTagName185 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12948());
            if (elementsByTagName185.Count > 0)
              dados_XmlCTe.DEST_xBairro = elementsByTagName185[0].InnerText.Trim();
            XmlNodeList elementsByTagName186 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12947());
            if (elementsByTagName186.Count > 0)
              dados_XmlCTe.DEST_xCpl = elementsByTagName186[0].InnerText.Trim();
            XmlNodeList elementsByTagName187 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12949());
            if (elementsByTagName187.Count > 0)
              dados_XmlCTe.DEST_cMun = elementsByTagName187[0].InnerText.Trim();
            XmlNodeList elementsByTagName188 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12950());
            if (elementsByTagName188.Count > 0)
              dados_XmlCTe.DEST_xMun = elementsByTagName188[0].InnerText.Trim();
            XmlNodeList elementsByTagName189 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString41());
            if (elementsByTagName189.Count > 0)
              dados_XmlCTe.DEST_CEP = elementsByTagName189[0].InnerText.Trim();
            XmlNodeList elementsByTagName190 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString42());
            if (elementsByTagName190.Count > 0)
              dados_XmlCTe.DEST_UF = elementsByTagName190[0].InnerText.Trim();
            XmlNodeList elementsByTagName191 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12951());
            if (elementsByTagName191.Count > 0)
              dados_XmlCTe.DEST_cPais = elementsByTagName191[0].InnerText.Trim();
            XmlNodeList elementsByTagName192 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12952());
            if (elementsByTagName192.Count > 0)
              dados_XmlCTe.DEST_xPais = elementsByTagName192[0].InnerText.Trim();
            XmlNodeList elementsByTagName193 = xmlElement7.GetElementsByTagName(Resources.StringTable.CachedText1662());
            if (elementsByTagName193.Count > 0)
              dados_XmlCTe.DEST_email = elementsByTagName193[0].InnerText.Trim();
            break;
          }
          // Only the first element from elementos_vPrest is read. elementos_Comp was already taken
          // from that same first element when the section lists were built.
          foreach (XmlElement xmlElement8 in elementos_vPrest)
          {
            // Both totals are kept as trimmed text and are not parsed as numbers in this branch.
            XmlNodeList elementsByTagName194 = xmlElement8.GetElementsByTagName(Resources.StringTable.CachedString1067());
            if (elementsByTagName194.Count > 0)
              dados_XmlCTe.VPREST_vTPrest = elementsByTagName194[0].InnerText.Trim();
            XmlNodeList elementsByTagName195 = xmlElement8.GetElementsByTagName(Resources.StringTable.StringAt12989());
            if (elementsByTagName195.Count > 0)
              dados_XmlCTe.VPREST_vRec = elementsByTagName195[0].InnerText.Trim();
            break;
          }
          // There is no break here, so every component element found is appended. With components
          // named A and B worth 10 and 5, VPREST_xNome becomes A, separator, B, separator and
          // VPREST_vComp becomes 10, separator, 5, separator. The two lists line up by position
          // only while every component has both tags.
          foreach (XmlElement xmlElement9 in elementos_Comp)
          {
            XmlNodeList elementsByTagName196 = xmlElement9.GetElementsByTagName(Resources.StringTable.CachedString1025());
            if (elementsByTagName196.Count > 0)
              dados_XmlCTe.VPREST_xNome += elementsByTagName196[0].InnerText.Trim() + Resources.StringTable.GetString81();
            XmlNodeList elementsByTagName197 = xmlElement9.GetElementsByTagName(Resources.StringTable.StringAt12990());
            if (elementsByTagName197.Count > 0)
              dados_XmlCTe.VPREST_vComp += elementsByTagName197[0].InnerText.Trim() + Resources.StringTable.GetString81();
          }
          // Only the first element from elementos_imp is read. Several tax groups reuse the same
          // tags for base, rate and amount, and each lookup takes the first match anywhere under
          // that element. Whichever group appears first therefore supplies imp_vBC, imp_pICMS and
          // imp_vICMS, and the repeated lookups further down read those same matches again.
          foreach (XmlElement xmlElement10 in elementos_imp)
          {
            XmlNodeList elementsByTagName198 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt1384());
            // imp_ICMS and the group fields such as imp_ICMS00 hold the joined InnerText of their
            // whole group element, not a single value.
            if (elementsByTagName198.Count > 0)
              dados_XmlCTe.imp_ICMS = elementsByTagName198[0].InnerText.Trim();
            XmlNodeList elementsByTagName199 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12991());
            if (elementsByTagName199.Count > 0)
              dados_XmlCTe.imp_ICMS00 = elementsByTagName199[0].InnerText.Trim();
            XmlNodeList elementsByTagName200 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt1303());
            if (elementsByTagName200.Count > 0)
            {
              dados_XmlCTe.imp_CST = elementsByTagName200[0].InnerText.Trim();
              // One CST code is replaced by text from the table. Any other code stays as read.
              if (dados_XmlCTe.imp_CST == Resources.StringTable.CachedString462())
                dados_XmlCTe.imp_CST = Resources.StringTable.StringAt12992();
            }
            XmlNodeList elementsByTagName201 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12993());
            // This is the first of three lookups of this tag on the same element, and all three
            // return the same first match.
            if (elementsByTagName201.Count > 0)
              dados_XmlCTe.imp_vBC = elementsByTagName201[0].InnerText.Trim();
            XmlNodeList elementsByTagName202 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12994());
            if (elementsByTagName202.Count > 0)
              dados_XmlCTe.imp_pICMS = elementsByTagName202[0].InnerText.Trim();
            XmlNodeList elementsByTagName203 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12995());
            if (elementsByTagName203.Count > 0)
              dados_XmlCTe.imp_vICMS = elementsByTagName203[0].InnerText.Trim();
            XmlNodeList elementsByTagName204 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12996());
            if (elementsByTagName204.Count > 0)
              dados_XmlCTe.imp_ICMS20 = elementsByTagName204[0].InnerText.Trim();
            XmlNodeList elementsByTagName205 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12997());
            if (elementsByTagName205.Count > 0)
              dados_XmlCTe.imp_pRedBC = elementsByTagName205[0].InnerText.Trim();
            XmlNodeList elementsByTagName206 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12993());
            if (elementsByTagName206.Count > 0)
              dados_XmlCTe.imp_vBC = elementsByTagName206[0].InnerText.Trim();
            XmlNodeList elementsByTagName207 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12994());
            if (elementsByTagName207.Count > 0)
              dados_XmlCTe.imp_pICMS = elementsByTagName207[0].InnerText.Trim();
            XmlNodeList elementsByTagName208 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12995());
            if (elementsByTagName208.Count > 0)
              dados_XmlCTe.imp_vICMS = elementsByTagName208[0].InnerText.Trim();
            XmlNodeList elementsByTagName209 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12998());
            if (elementsByTagName209.Count > 0)
              dados_XmlCTe.imp_ICMS45 = elementsByTagName209[0].InnerText.Trim();
            XmlNodeList elementsByTagName210 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12999());
            // The retained-tax fields are taken from wherever their tags first appear under the
            // tax element, regardless of which group contains them.
            if (elementsByTagName210.Count > 0)
              dados_XmlCTe.imp_ICMS60 = elementsByTagName210[0].InnerText.Trim();
            XmlNodeList elementsByTagName211 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13000());
            if (elementsByTagName211.Count > 0)
              dados_XmlCTe.imp_vBCSTRet = elementsByTagName211[0].InnerText.Trim();
            XmlNodeList elementsByTagName212 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13001());
            if (elementsByTagName212.Count > 0)
              dados_XmlCTe.imp_vICMSSTRet = elementsByTagName212[0].InnerText.Trim();
            XmlNodeList elementsByTagName213 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13002());
            if (elementsByTagName213.Count > 0)
              dados_XmlCTe.imp_pICMSSTRet = elementsByTagName213[0].InnerText.Trim();
            XmlNodeList elementsByTagName214 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13003());
            if (elementsByTagName214.Count > 0)
              dados_XmlCTe.imp_vCred = elementsByTagName214[0].InnerText.Trim();
            XmlNodeList elementsByTagName215 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13004());
            if (elementsByTagName215.Count > 0)
              dados_XmlCTe.imp_ICMS90 = elementsByTagName215[0].InnerText.Trim();
            XmlNodeList elementsByTagName216 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12997());
            if (elementsByTagName216.Count > 0)
              dados_XmlCTe.imp_pRedBC = elementsByTagName216[0].InnerText.Trim();
            XmlNodeList elementsByTagName217 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12993());
            if (elementsByTagName217.Count > 0)
              dados_XmlCTe.imp_vBC = elementsByTagName217[0].InnerText.Trim();
            XmlNodeList elementsByTagName218 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12994());
            if (elementsByTagName218.Count > 0)
              dados_XmlCTe.imp_pICMS = elementsByTagName218[0].InnerText.Trim();
            XmlNodeList elementsByTagName219 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt12995());
            if (elementsByTagName219.Count > 0)
              dados_XmlCTe.imp_vICMS = elementsByTagName219[0].InnerText.Trim();
            XmlNodeList elementsByTagName220 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13003());
            if (elementsByTagName220.Count > 0)
              dados_XmlCTe.imp_vCred = elementsByTagName220[0].InnerText.Trim();
            XmlNodeList elementsByTagName221 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13005());
            // The other-state group has its own tags, so its base, rate and amount do not collide
            // with the shared fields above.
            if (elementsByTagName221.Count > 0)
              dados_XmlCTe.imp_ICMSOutraUF = elementsByTagName221[0].InnerText.Trim();
            XmlNodeList elementsByTagName222 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13006());
            if (elementsByTagName222.Count > 0)
              dados_XmlCTe.imp_pRedBCOutraUF = elementsByTagName222[0].InnerText.Trim();
            XmlNodeList elementsByTagName223 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13007());
            if (elementsByTagName223.Count > 0)
              dados_XmlCTe.imp_vBCOutraUF = elementsByTagName223[0].InnerText.Trim();
            XmlNodeList elementsByTagName224 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13008());
            if (elementsByTagName224.Count > 0)
              dados_XmlCTe.imp_pICMSOutraUF = elementsByTagName224[0].InnerText.Trim();
            XmlNodeList elementsByTagName225 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13009());
            if (elementsByTagName225.Count > 0)
              dados_XmlCTe.imp_vICMSOutraUF = elementsByTagName225[0].InnerText.Trim();
            XmlNodeList elementsByTagName226 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13010());
            // The simplified-regime group and its indicator are stored as text. The group field
            // holds the joined text of everything inside it.
            if (elementsByTagName226.Count > 0)
              dados_XmlCTe.imp_ICMSSN = elementsByTagName226[0].InnerText.Trim();
            XmlNodeList elementsByTagName227 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13011());
            if (elementsByTagName227.Count > 0)
              dados_XmlCTe.imp_indSN = elementsByTagName227[0].InnerText.Trim();
            XmlNodeList elementsByTagName228 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13012());
            if (elementsByTagName228.Count > 0)
              dados_XmlCTe.imp_vTotTrib = elementsByTagName228[0].InnerText.Trim();
            XmlNodeList elementsByTagName229 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13013());
            if (elementsByTagName229.Count > 0)
              dados_XmlCTe.imp_infAdFisco = elementsByTagName229[0].InnerText.Trim();
            XmlNodeList elementsByTagName230 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13014());
            // The end-state fields come from a separate group of tags. Each one the XML lacks is
            // simply left unset.
            if (elementsByTagName230.Count > 0)
              dados_XmlCTe.imp_ICMSUFFim = elementsByTagName230[0].InnerText.Trim();
            XmlNodeList elementsByTagName231 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13015());
            if (elementsByTagName231.Count > 0)
              dados_XmlCTe.imp_vBCUFFim = elementsByTagName231[0].InnerText.Trim();
            XmlNodeList elementsByTagName232 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13016());
            if (elementsByTagName232.Count > 0)
              dados_XmlCTe.imp_pFCPUFFim = elementsByTagName232[0].InnerText.Trim();
            XmlNodeList elementsByTagName233 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13017());
            if (elementsByTagName233.Count > 0)
              dados_XmlCTe.imp_pICMSUFFim = elementsByTagName233[0].InnerText.Trim();
            XmlNodeList elementsByTagName234 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13018());
            if (elementsByTagName234.Count > 0)
              dados_XmlCTe.imp_pICMSInter = elementsByTagName234[0].InnerText.Trim();
            XmlNodeList elementsByTagName235 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13019());
            if (elementsByTagName235.Count > 0)
              dados_XmlCTe.imp_vFCPUFFim = elementsByTagName235[0].InnerText.Trim();
            XmlNodeList elementsByTagName236 = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13020());
            if (elementsByTagName236.Count > 0)
              dados_XmlCTe.imp_vICMSUFFim = elementsByTagName236[0].InnerText.Trim();
            XmlNodeList elementsByTagName236b = xmlElement10.GetElementsByTagName(Resources.StringTable.StringAt13021());
            if (elementsByTagName236b.Count > 0)
              dados_XmlCTe.imp_vICMSUFIni = elementsByTagName236b[0].InnerText.Trim();
            break;
          }
          // There is no break here: each quantity element appends its unit code, measure type and
          // amount, each followed by the separator. With two elements holding amounts 10 and 20,
          // infCTeNorm_qCarga gains 10, separator, 20, separator. An element without one of the
          // tags skips only that field, so the three lists can fall out of step.
          foreach (XmlElement xmlElement19 in elementos_infQ)
          {
            XmlNodeList elementsByTagName237 = xmlElement19.GetElementsByTagName(Resources.StringTable.StringAt13022());
            if (elementsByTagName237.Count > 0)
              dados_XmlCTe.infCTeNorm_cUnid += elementsByTagName237[0].InnerText.Trim() + Resources.StringTable.GetString81();
            XmlNodeList elementsByTagName238 = xmlElement19.GetElementsByTagName(Resources.StringTable.StringAt13023());
            if (elementsByTagName238.Count > 0)
              dados_XmlCTe.infCTeNorm_tpMed += elementsByTagName238[0].InnerText.Trim() + Resources.StringTable.GetString81();
            XmlNodeList elementsByTagName239 = xmlElement19.GetElementsByTagName(Resources.StringTable.StringAt13024());
            if (elementsByTagName239.Count > 0)
              dados_XmlCTe.infCTeNorm_qCarga += elementsByTagName239[0].InnerText.Trim() + Resources.StringTable.GetString81();
          }
          // Each element in elementos_infNFe appends the first key-tag match inside it plus the
          // separator. A file listing three documents therefore adds three keys in document order.
          foreach (XmlElement xmlElement20 in elementos_infNFe)
          {
            XmlNodeList elementsByTagName240 = xmlElement20.GetElementsByTagName(Resources.StringTable.CachedText1751());
            if (elementsByTagName240.Count > 0)
              dados_XmlCTe.infCTeNorm_chave += elementsByTagName240[0].InnerText.Trim() + Resources.StringTable.GetString81();
          }
          // Reads from the first root element as a whole, so these lookups also reach descendants
          // outside elementos_infCte. The two cargo-value lookups share one tag and return the
          // same first match.
          foreach (XmlElement xmlElement21 in elementos_cteProc)
          {
            XmlNodeList elementsByTagName241 = xmlElement21.GetElementsByTagName(Resources.StringTable.CachedString1062());
            if (elementsByTagName241.Count > 0)
              dados_XmlCTe.infCteComp_chCTe = elementsByTagName241[0].InnerText.Trim();
            XmlNodeList elementsByTagName242 = xmlElement21.GetElementsByTagName(Resources.StringTable.StringAt13025());
            // nProt and dhRecbto are copied here as raw trimmed text, without the date
            // reformatting applied in the second branch.
            if (elementsByTagName242.Count > 0)
              dados_XmlCTe.infCTeNorm_nProt = elementsByTagName242[0].InnerText.Trim();
            XmlNodeList elementsByTagName243 = xmlElement21.GetElementsByTagName(Resources.StringTable.CachedString1031());
            if (elementsByTagName243.Count > 0)
              dados_XmlCTe.infCTeNorm_dhRecbto = elementsByTagName243[0].InnerText.Trim();
            XmlNodeList elementsByTagName244 = xmlElement21.GetElementsByTagName(Resources.StringTable.StringAt13026());
            if (elementsByTagName244.Count > 0)
              dados_XmlCTe.infCTeNorm_proPred = elementsByTagName244[0].InnerText.Trim();
            XmlNodeList elementsByTagName245 = xmlElement21.GetElementsByTagName(Resources.StringTable.StringAt13027());
            if (elementsByTagName245.Count > 0)
              dados_XmlCTe.infCTeNorm_vCarga = elementsByTagName245[0].InnerText.Trim();
            XmlNodeList elementsByTagName246 = xmlElement21.GetElementsByTagName(Resources.StringTable.StringAt13027());
            if (elementsByTagName246.Count > 0)
              dados_XmlCTe.infCTeNorm_vCarga = elementsByTagName246[0].InnerText.Trim();
            break;
          }
          // The record is appended only after every section has been read without error, so an
          // exception above adds no partial record. It is still added when many sections were
          // absent.
          CteData.lista_dados_XML_CTE.Add(dados_XmlCTe);
        }
        // This branch runs whether or not the first one matched, on the same loaded document, so a
        // file holding both root tags yields both kinds of record.
        XmlNodeList elementos_nfeProc = xmlDocument.GetElementsByTagName(Resources.StringTable.CachedString1020());
        if (elementos_nfeProc.Count > 0)
        {
          // This descends through first matches as the first branch does. If a level is absent,
          // the indexer returns null and the next call throws into the outer catch.
          XmlNodeList elementos_NFe = ((XmlElement) elementos_nfeProc[0]).GetElementsByTagName(Resources.StringTable.CachedString446());
          XmlNodeList elementos_infNFe = ((XmlElement) elementos_NFe[0]).GetElementsByTagName(Resources.StringTable.CachedString1021());
          XmlNodeList elementos_ide = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.CachedString1058());
          XmlNodeList elementos_emit = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.CachedString1059());
          XmlNodeList elementos_dest = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.GetString12900());
          XmlNodeList elementos_total = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.StringAt13028());
          XmlNodeList elementos_transp = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.StringAt13029());
          XmlNodeList elementos_vol = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.StringAt13030());
          // elementos_protNFe is searched from the first root element, not from elementos_infNFe.
          XmlNodeList elementos_protNFe = ((XmlElement) elementos_nfeProc[0]).GetElementsByTagName(Resources.StringTable.StringAt13031());
          XmlNodeList elementos_infProt = null;
          // If the lookup with the first tag throws, the catch retries with a second tag on the
          // same element. When elementos_protNFe is empty, that element is null, the retry throws
          // as well, and control passes to the outer catch.
          try
          {
            elementos_infProt = ((XmlElement) elementos_protNFe[0]).GetElementsByTagName(Resources.StringTable.CachedString1057());
          }
          catch (Exception ex)
          {
            elementos_infProt = ((XmlElement) elementos_protNFe[0]).GetElementsByTagName(Resources.StringTable.GetString14321());
          }
          // elementos_det holds every item element under the first elementos_infNFe element, and
          // each one becomes a record further down.
          XmlNodeList elementos_det = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.StringAt13032());
          XmlNodeList elementos_infAdic = ((XmlElement) elementos_infNFe[0]).GetElementsByTagName(Resources.StringTable.StringAt13033());
          // At first produtoBuscado only collects the key, protocol and receipt time from the
          // protocol elements, which decide whether item records are built. The variable is later
          // reassigned to a new record for each item.
          dados_XML_PRODUTOS produtoBuscado = new dados_XML_PRODUTOS();
          // There is no break here, so every element in elementos_infProt is read and the last
          // one's values remain. Each element also registers a path entry when adicionarOcaminho
          // matches.
          foreach (XmlElement xmlElement in elementos_infProt)
          {
            XmlNodeList elementsByTagName262 = xmlElement.GetElementsByTagName(Resources.StringTable.CachedString1024());
            // The key tag is indexed without a count check. If it is absent, [0] gives null and
            // reading InnerText throws, which ends the parse in the outer catch before any item is
            // built.
            produtoBuscado.Chave_XML = elementsByTagName262[0].InnerText.Trim();
            FrmConverter_XML_para_DANFE.lista_de_caminhos lista_de_caminhos = new FrmConverter_XML_para_DANFE.lista_de_caminhos();
            lista_de_caminhos.chave = produtoBuscado.Chave_XML;
            lista_de_caminhos.caminho = caminhoXML;
            // This takes the nine characters starting at zero-based index 25, that is, characters
            // 26 to 34 of the key. A key shorter than 34 characters makes Substring throw, and the
            // file goes to the error log.
            lista_de_caminhos.numero = produtoBuscado.Chave_XML.Substring(25, 9);
            lista_de_caminhos.Nome_do_arquivo = filenome;
            // The entry is kept only when adicionarOcaminho equals this table string; otherwise it
            // is built and discarded. It is added before the duplicate check, so a file whose key
            // is already known still adds a path entry.
            if (this.adicionarOcaminho == Resources.StringTable.GetString16())
              this.lista_lista_de_caminhos.Add(lista_de_caminhos);
            XmlNodeList elementsByTagName263 = xmlElement.GetElementsByTagName(Resources.StringTable.StringAt13025());
            if (elementsByTagName263.Count > 0)
              produtoBuscado.nProt = elementsByTagName263[0].InnerText.Trim();
            XmlNodeList elementsByTagName264 = xmlElement.GetElementsByTagName(Resources.StringTable.CachedString1031());
            if (elementsByTagName264.Count > 0)
            {
              produtoBuscado.dhRecbto = elementsByTagName264[0].InnerText.Trim();
              // DateTime.Parse uses the current culture and throws on text it cannot read. A value
              // carrying a time-zone offset is converted to local time. The result is rewritten
              // with a format string from the table, so dhRecbto holds reformatted text, not the
              // raw value.
              DateTime dateTime = DateTime.Parse(produtoBuscado.dhRecbto);
              produtoBuscado.dhRecbto = dateTime.ToString(Resources.StringTable.GetString127());
            }
          }
          // jatem starts as one table string and switches to another only when a stored product
          // record already carries this key. The item loop runs only while jatem keeps its
          // starting value.
          string jatem = Resources.StringTable.GetString16();
          // This searches the same product list this method appends to, so loading the same
          // document twice adds its items only the first time. ToList runs the query immediately,
          // so the later reassignments of the captured produtoBuscado do not change this result.
          List<dados_XML_PRODUTOS> list = DanfeData.lista_dados_XML_PRODUTOS.Where(a => a.Chave_XML == produtoBuscado.Chave_XML).ToList();
          if (list.Count > 0)
            jatem = Resources.StringTable.GetString318();
          // Items are built only when the key is new and nProt differs from the table string that
          // also starts jatem. If no protocol number was read, nProt keeps whatever the
          // constructor set, and that value decides this check.
          if (jatem == Resources.StringTable.GetString16() && produtoBuscado.nProt != Resources.StringTable.GetString16())
          {
            // One record is built per item element. Every header section below is read again
            // inside this loop, so each item record carries its own copy of the document-level
            // data next to the item's own fields.
            foreach (XmlElement xmlElement1 in elementos_det)
            {
              // A new record is created for each item, so values from the previous item never
              // carry into this one.
              produtoBuscado = new dados_XML_PRODUTOS();
              // Reflection sets every public string property to the same table string used as the
              // comparison default above. Fields the XML does not supply then hold that value
              // instead of null. Properties of other types, such as the doubles, keep their
              // defaults.
              foreach (PropertyInfo property in produtoBuscado.GetType().GetProperties())
              {
                if (property.PropertyType == typeof (string))
                  property.SetValue(produtoBuscado, Resources.StringTable.GetString16());
              }
              // There is no break here, so each element found overwrites infCpl_XML and the last
              // one with the tag wins.
              foreach (XmlElement xmlElement2 in elementos_infAdic)
              {
                XmlNodeList elementsByTagName264 = xmlElement2.GetElementsByTagName(Resources.StringTable.StringAt13034());
                if (elementsByTagName264.Count > 0)
                  produtoBuscado.infCpl_XML = elementsByTagName264[0].InnerText.Trim();
              }
              // This copies the key, protocol number and receipt time into the new record again
              // from the protocol elements. As before, an absent key tag makes the indexer return
              // null and the parse throw.
              foreach (XmlElement xmlElement3 in elementos_infProt)
              {
                XmlNodeList elementsByTagName265 = xmlElement3.GetElementsByTagName(Resources.StringTable.CachedString1024());
                produtoBuscado.Chave_XML = elementsByTagName265[0].InnerText.Trim();
                XmlNodeList elementsByTagName266 = xmlElement3.GetElementsByTagName(Resources.StringTable.StringAt13025());
                if (elementsByTagName266.Count > 0)
                  produtoBuscado.nProt = elementsByTagName266[0].InnerText.Trim();
                XmlNodeList elementsByTagName267 = xmlElement3.GetElementsByTagName(Resources.StringTable.CachedString1031());
                if (elementsByTagName267.Count > 0)
                {
                  string s = elementsByTagName267[0].InnerText.Trim();
                  // This uses the same parse-and-reformat step as before: the current culture,
                  // offsets converted to local time, and a parse failure sending the file to the
                  // error log.
                  DateTime dateTime = DateTime.Parse(s);
                  produtoBuscado.dhRecbto = dateTime.ToString(Resources.StringTable.GetString127());
                }
              }
              // There is no break here, so every element in elementos_ide is processed and the
              // last one sets the fields.
              foreach (XmlElement xmlElement4 in elementos_ide)
              {
                XmlNodeList elementsByTagName268 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt13035());
                // The number tag is indexed without a count check, so if it is absent the parse
                // ends through the outer catch.
                produtoBuscado.Numero_XML = elementsByTagName268[0].InnerText.Trim();
                XmlNodeList elementsByTagName269 = xmlElement4.GetElementsByTagName(Resources.StringTable.CachedString1030());
                if (elementsByTagName269.Count > 0)
                {
                  string s = elementsByTagName269[0].InnerText.Trim();
                  DateTime dateTime = DateTime.Parse(s);
                  // The emission date is parsed the same way as the receipt time but formatted
                  // with a different format string from the table.
                  produtoBuscado.DataEmissao_XML = dateTime.ToString(Resources.StringTable.GetString68());
                }
                XmlNodeList elementsByTagName270 = xmlElement4.GetElementsByTagName(Resources.StringTable.GetString12908());
                // The series is left-padded with zeros to three characters: 7 becomes 007 and 12
                // becomes 012, while a value already three or more characters long is kept as is.
                if (elementsByTagName270.Count > 0)
                  produtoBuscado.Serie_XML = elementsByTagName270[0].InnerText.Trim().PadLeft(3, '0');
                XmlNodeList elementsByTagName271 = xmlElement4.GetElementsByTagName(Resources.StringTable.GetString12907());
                if (elementsByTagName271.Count > 0)
                  produtoBuscado.Modelo_XML = elementsByTagName271[0].InnerText.Trim();
                XmlNodeList elementsByTagName272 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt13036());
                if (elementsByTagName272.Count > 0)
                  produtoBuscado.cMun_Emitente_XML = elementsByTagName272[0].InnerText.Trim();
                XmlNodeList elementsByTagName273 = xmlElement4.GetElementsByTagName(Resources.StringTable.StringAt13037());
                if (elementsByTagName273.Count > 0)
                  produtoBuscado.Finalidade_XML = elementsByTagName273[0].InnerText.Trim();
                XmlNodeList elementsByTagName274 = xmlElement4.GetElementsByTagName(Resources.StringTable.GetString12906());
                if (elementsByTagName274.Count > 0)
                  produtoBuscado.natOp_XML = elementsByTagName274[0].InnerText.Trim();
              }
              // Only the first element from elementos_emit is read, and the break stops the loop
              // after it.
              foreach (XmlElement xmlElement5 in elementos_emit)
              {
                XmlNodeList elementsByTagName275 = xmlElement5.GetElementsByTagName(Resources.StringTable.CachedString1025());
                if (elementsByTagName275.Count > 0)
                  produtoBuscado.xNome_Emitente_XML = elementsByTagName275[0].InnerText.Trim();
                XmlNodeList elementsByTagName276 = xmlElement5.GetElementsByTagName(Resources.StringTable.GetString38());
                if (elementsByTagName276.Count > 0)
                  produtoBuscado.CNPJ_Emitente_XML = elementsByTagName276[0].InnerText.Trim();
                // As in the first branch, a match for this second tag replaces CNPJ_Emitente_XML
                // when both tags are present.
                XmlNodeList elementsByTagName277 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12941());
                if (elementsByTagName277.Count > 0)
                  produtoBuscado.CNPJ_Emitente_XML = elementsByTagName277[0].InnerText.Trim();
                XmlNodeList elementsByTagName278 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12945());
                if (elementsByTagName278.Count > 0)
                  produtoBuscado.xLgr_Emitente_XML = elementsByTagName278[0].InnerText.Trim();
                XmlNodeList elementsByTagName279 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12946());
                if (elementsByTagName279.Count > 0)
                  produtoBuscado.nro_Emitente_XML = elementsByTagName279[0].InnerText.Trim();
                XmlNodeList elementsByTagName280 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12947());
                if (elementsByTagName280.Count > 0)
                  produtoBuscado.xCpl_Emitente_XML = elementsByTagName280[0].InnerText.Trim();
                XmlNodeList elementsByTagName281 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12948());
                if (elementsByTagName281.Count > 0)
                  produtoBuscado.xBairro_Emitente_XML = elementsByTagName281[0].InnerText.Trim();
                XmlNodeList elementsByTagName282 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12950());
                if (elementsByTagName282.Count > 0)
                  produtoBuscado.xMun_Emitente_XML = elementsByTagName282[0].InnerText.Trim();
                XmlNodeList elementsByTagName283 = xmlElement5.GetElementsByTagName(Resources.StringTable.GetString42());
                if (elementsByTagName283.Count > 0)
                  produtoBuscado.UF_Emitente_XML = elementsByTagName283[0].InnerText.Trim();
                XmlNodeList elementsByTagName284 = xmlElement5.GetElementsByTagName(Resources.StringTable.GetString41());
                if (elementsByTagName284.Count > 0)
                  produtoBuscado.CEP_Emitente_XML = elementsByTagName284[0].InnerText.Trim();
                XmlNodeList elementsByTagName285 = xmlElement5.GetElementsByTagName(Resources.StringTable.CachedString1026());
                if (elementsByTagName285.Count > 0)
                  produtoBuscado.IE_Emitente_XML = elementsByTagName285[0].InnerText.Trim();
                XmlNodeList elementsByTagName286 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12943());
                if (elementsByTagName286.Count > 0)
                  produtoBuscado.fone_Emitente_XML = elementsByTagName286[0].InnerText.Trim();
                XmlNodeList elementsByTagName287 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt13038());
                if (elementsByTagName287.Count > 0)
                  produtoBuscado.IM_Emitente_XML = elementsByTagName287[0].InnerText.Trim();
                XmlNodeList elementsByTagName288 = xmlElement5.GetElementsByTagName(Resources.StringTable.StringAt12984());
                if (elementsByTagName288.Count > 0)
                  produtoBuscado.IEST_Emitente_XML = elementsByTagName288[0].InnerText.Trim();
                break;
              }
              // There is no break here. With several matching elements, the last one that contains
              // a tag supplies that field, so different fields can come from different elements.
              foreach (XmlElement xmlElement6 in elementos_dest)
              {
                XmlNodeList elementsByTagName289 = xmlElement6.GetElementsByTagName(Resources.StringTable.CachedString1025());
                if (elementsByTagName289.Count > 0)
                  produtoBuscado.xNome_Destinatario_XML = elementsByTagName289[0].InnerText.Trim();
                XmlNodeList elementsByTagName290 = xmlElement6.GetElementsByTagName(Resources.StringTable.GetString38());
                if (elementsByTagName290.Count > 0)
                  produtoBuscado.CNPJ_Destinatario_XML = elementsByTagName290[0].InnerText.Trim();
                XmlNodeList elementsByTagName291 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12941());
                if (elementsByTagName291.Count > 0)
                  produtoBuscado.CNPJ_Destinatario_XML = elementsByTagName291[0].InnerText.Trim();
                XmlNodeList elementsByTagName292 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12945());
                if (elementsByTagName292.Count > 0)
                  produtoBuscado.xLgr_Destinatario_XML = elementsByTagName292[0].InnerText.Trim();
                XmlNodeList elementsByTagName293 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12946());
                if (elementsByTagName293.Count > 0)
                  produtoBuscado.nro_Destinatario_XML = elementsByTagName293[0].InnerText.Trim();
                XmlNodeList elementsByTagName294 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12947());
                if (elementsByTagName294.Count > 0)
                  produtoBuscado.xCpl_Destinatario_XML = elementsByTagName294[0].InnerText.Trim();
                XmlNodeList elementsByTagName295 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12948());
                if (elementsByTagName295.Count > 0)
                  produtoBuscado.xBairro_Destinatario_XML = elementsByTagName295[0].InnerText.Trim();
                XmlNodeList elementsByTagName296 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12950());
                if (elementsByTagName296.Count > 0)
                  produtoBuscado.xMun_Destinatario_XML = elementsByTagName296[0].InnerText.Trim();
                XmlNodeList elementsByTagName297 = xmlElement6.GetElementsByTagName(Resources.StringTable.GetString42());
                if (elementsByTagName297.Count > 0)
                  produtoBuscado.UF_Destinatario_XML = elementsByTagName297[0].InnerText.Trim();
                XmlNodeList elementsByTagName298 = xmlElement6.GetElementsByTagName(Resources.StringTable.GetString41());
                if (elementsByTagName298.Count > 0)
                  produtoBuscado.CEP_Destinatario_XML = elementsByTagName298[0].InnerText.Trim();
                XmlNodeList elementsByTagName299 = xmlElement6.GetElementsByTagName(Resources.StringTable.CachedString1026());
                if (elementsByTagName299.Count > 0)
                  produtoBuscado.IE_Destinatario_XML = elementsByTagName299[0].InnerText.Trim();
                XmlNodeList elementsByTagName300 = xmlElement6.GetElementsByTagName(Resources.StringTable.StringAt12943());
                if (elementsByTagName300.Count > 0)
                  produtoBuscado.fone_Destinatario_XML = elementsByTagName300[0].InnerText.Trim();
                XmlNodeList elementsByTagName301 = xmlElement6.GetElementsByTagName(Resources.StringTable.CachedText1662());
                if (elementsByTagName301.Count > 0)
                  produtoBuscado.email_Destinatario_XML = elementsByTagName301[0].InnerText.Trim();
              }
              foreach (XmlElement xmlElement7 in elementos_total)
              {
                XmlNodeList elementsByTagName313 = xmlElement7.GetElementsByTagName(Resources.StringTable.CachedString1027());
                if (elementsByTagName313.Count > 0)
                  produtoBuscado.vNF_XML = Convert.ToDouble(elementsByTagName313[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName314 = xmlElement7.GetElementsByTagName(Resources.StringTable.CachedText1844());
                if (elementsByTagName314.Count > 0)
                  produtoBuscado.vProd_total = Convert.ToDouble(elementsByTagName314[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                // The base and ICMS amount use the same tags as the item-level tax group, but here
                // they are read inside the totals element, so they are that element's first
                // matches.
                XmlNodeList elementsByTagName315 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12993());
                if (elementsByTagName315.Count > 0)
                  produtoBuscado.vBC_icms_XML = Convert.ToDouble(elementsByTagName315[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName316 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt12995());
                if (elementsByTagName316.Count > 0)
                  produtoBuscado.vICMS_XML = Convert.ToDouble(elementsByTagName316[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName317 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13046());
                if (elementsByTagName317.Count > 0)
                  produtoBuscado.vBCST_XML = Convert.ToDouble(elementsByTagName317[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName318 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString14322());
                if (elementsByTagName318.Count > 0)
                  produtoBuscado.vST_XML = Convert.ToDouble(elementsByTagName318[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName319 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString14323());
                if (elementsByTagName319.Count > 0)
                  produtoBuscado.vII_XML = Convert.ToDouble(elementsByTagName319[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName320 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString14324());
                if (elementsByTagName320.Count > 0)
                  produtoBuscado.vICMSUFRemet_XML = Convert.ToDouble(elementsByTagName320[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName321 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString14325());
                if (elementsByTagName321.Count > 0)
                  produtoBuscado.vICMSUFDest_XML = Convert.ToDouble(elementsByTagName321[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName322 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13043());
                if (elementsByTagName322.Count > 0)
                  produtoBuscado.vFrete_XML = Convert.ToDouble(elementsByTagName322[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName323 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13054());
                if (elementsByTagName323.Count > 0)
                  produtoBuscado.vSeg_XML = Convert.ToDouble(elementsByTagName323[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName324 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13043());
                // This repeats the freight lookup with the same tag and element, so it stores the
                // same value again.
                if (elementsByTagName324.Count > 0)
                  produtoBuscado.vFrete_XML = Convert.ToDouble(elementsByTagName324[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName325 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13044());
                if (elementsByTagName325.Count > 0)
                  produtoBuscado.vDesc_XML = Convert.ToDouble(elementsByTagName325[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName326 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13045());
                if (elementsByTagName326.Count > 0)
                  produtoBuscado.vOutro_XML = Convert.ToDouble(elementsByTagName326[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName327 = xmlElement7.GetElementsByTagName(Resources.StringTable.GetString14326());
                if (elementsByTagName327.Count > 0)
                  produtoBuscado.vFCPUFDest_XML = Convert.ToDouble(elementsByTagName327[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                // vTotTrib_XML uses the same tag as imp_vTotTrib in the first branch, but here it
                // is parsed as a number.
                XmlNodeList elementsByTagName328 = xmlElement7.GetElementsByTagName(Resources.StringTable.StringAt13012());
                if (elementsByTagName328.Count > 0)
                  produtoBuscado.vTotTrib_XML = Convert.ToDouble(elementsByTagName328[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              }
              // There is no break here: all transport elements are read, and later ones overwrite
              // earlier ones field by field.
              foreach (XmlElement xmlElement8 in elementos_transp)
              {
                XmlNodeList elementsByTagName329 = xmlElement8.GetElementsByTagName(Resources.StringTable.GetString14327());
                if (elementsByTagName329.Count > 0)
                {
                  produtoBuscado.modFrete_transporta_XML = elementsByTagName329[0].InnerText.Trim();
                  // Six freight codes are checked in turn against table strings, and each if sees
                  // the result of the one before. An unlisted code stays as read.
                  if (produtoBuscado.modFrete_transporta_XML == Resources.StringTable.CachedString425())
                    produtoBuscado.modFrete_transporta_XML = Resources.StringTable.GetString14328();
                  if (produtoBuscado.modFrete_transporta_XML == Resources.StringTable.GetString102())
                    produtoBuscado.modFrete_transporta_XML = Resources.StringTable.GetString14329();
                  if (produtoBuscado.modFrete_transporta_XML == Resources.StringTable.CachedString671())
                    produtoBuscado.modFrete_transporta_XML = Resources.StringTable.GetString14330();
                  if (produtoBuscado.modFrete_transporta_XML == Resources.StringTable.CachedString672())
                    produtoBuscado.modFrete_transporta_XML = Resources.StringTable.GetString14331();
                  if (produtoBuscado.modFrete_transporta_XML == Resources.StringTable.CachedString891())
                    produtoBuscado.modFrete_transporta_XML = Resources.StringTable.GetString14332();
                  if (produtoBuscado.modFrete_transporta_XML == Resources.StringTable.CachedText1803())
                    produtoBuscado.modFrete_transporta_XML = Resources.StringTable.GetString14333();
                }
                // The CNPJ, name and other fields are looked up anywhere under the transport
                // element, so each takes the first match in document order, which may sit inside a
                // nested block.
                XmlNodeList elementsByTagName330 = xmlElement8.GetElementsByTagName(Resources.StringTable.GetString38());
                if (elementsByTagName330.Count > 0)
                  produtoBuscado.CNPJ_transporta_XML = elementsByTagName330[0].InnerText.Trim();
                XmlNodeList elementsByTagName331 = xmlElement8.GetElementsByTagName(Resources.StringTable.CachedString1025());
                if (elementsByTagName331.Count > 0)
                  produtoBuscado.xNome_transporta_XML = elementsByTagName331[0].InnerText.Trim();
                XmlNodeList elementsByTagName332 = xmlElement8.GetElementsByTagName(Resources.StringTable.CachedString1026());
                if (elementsByTagName332.Count > 0)
                  produtoBuscado.IE_transporta_XML = elementsByTagName332[0].InnerText.Trim();
                XmlNodeList elementsByTagName333 = xmlElement8.GetElementsByTagName(Resources.StringTable.GetString14334());
                if (elementsByTagName333.Count > 0)
                  produtoBuscado.xEnder_transporta_XML = elementsByTagName333[0].InnerText.Trim();
                XmlNodeList elementsByTagName334 = xmlElement8.GetElementsByTagName(Resources.StringTable.StringAt12950());
                if (elementsByTagName334.Count > 0)
                  produtoBuscado.xMun_transporta_XML = elementsByTagName334[0].InnerText.Trim();
                XmlNodeList elementsByTagName335 = xmlElement8.GetElementsByTagName(Resources.StringTable.GetString42());
                if (elementsByTagName335.Count > 0)
                  produtoBuscado.UF_transporta_XML = elementsByTagName335[0].InnerText.Trim();
              }
              // There is no break here. Quantity and weights are added up over all volume elements
              // with +=, while species and brand keep the last value found. Two volumes with
              // quantities 2 and 3 add 5 to qVol_transporta_XML, and each new item record repeats
              // the same sums from the property's default.
              foreach (XmlElement xmlElement9 in elementos_vol)
              {
                XmlNodeList elementsByTagName336 = xmlElement9.GetElementsByTagName(Resources.StringTable.GetString14335());
                if (elementsByTagName336.Count > 0)
                  produtoBuscado.qVol_transporta_XML += Convert.ToDouble(elementsByTagName336[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName337 = xmlElement9.GetElementsByTagName(Resources.StringTable.GetString14336());
                if (elementsByTagName337.Count > 0)
                  produtoBuscado.esp_transporta_XML = elementsByTagName337[0].InnerText.Trim();
                XmlNodeList elementsByTagName338 = xmlElement9.GetElementsByTagName(Resources.StringTable.GetString14337());
                if (elementsByTagName338.Count > 0)
                  produtoBuscado.marca_transporta_XML = elementsByTagName338[0].InnerText.Trim();
                XmlNodeList elementsByTagName339 = xmlElement9.GetElementsByTagName(Resources.StringTable.GetString14338());
                if (elementsByTagName339.Count > 0)
                  produtoBuscado.pesoL_transporta_XML += Convert.ToDouble(elementsByTagName339[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                XmlNodeList elementsByTagName340 = xmlElement9.GetElementsByTagName(Resources.StringTable.GetString14339());
                if (elementsByTagName340.Count > 0)
                  produtoBuscado.pesoB_transporta_XML += Convert.ToDouble(elementsByTagName340[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              }
              // Item fields are read from the item element itself at any depth, so each tag takes
              // its first match within this item only.
              XmlNodeList elementsByTagName341 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedString922());
              if (elementsByTagName341.Count > 0)
                produtoBuscado.CFOP_XML = elementsByTagName341[0].InnerText.Trim();
              XmlNodeList elementsByTagName342 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13039());
              if (elementsByTagName342.Count > 0)
                produtoBuscado.uCom_XML = elementsByTagName342[0].InnerText.Trim();
              XmlNodeList elementsByTagName343 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedText1843());
              if (elementsByTagName343.Count > 0)
                produtoBuscado.qCom_XML = elementsByTagName343[0].InnerText.Trim();
              XmlNodeList elementsByTagName344 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13041());
              if (elementsByTagName344.Count > 0)
                produtoBuscado.vUnCom_XML = elementsByTagName344[0].InnerText.Trim();
              XmlNodeList elementsByTagName345 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedText1842());
              // Codes, EAN values and the description are kept as trimmed text. NCM and CEST are
              // likewise copied without any check.
              if (elementsByTagName345.Count > 0)
                produtoBuscado.Codigo__XML = elementsByTagName345[0].InnerText.Trim();
              XmlNodeList elementsByTagName346 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt1298());
              if (elementsByTagName346.Count > 0)
                produtoBuscado.Codigo_EAN_XML = elementsByTagName346[0].InnerText.Trim();
              XmlNodeList elementsByTagName347 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedText1878());
              if (elementsByTagName347.Count > 0)
                produtoBuscado.Codigo_EAN_trib_XML = elementsByTagName347[0].InnerText.Trim();
              XmlNodeList elementsByTagName348 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedText1857());
              if (elementsByTagName348.Count > 0)
                produtoBuscado.Descricao__XML = elementsByTagName348[0].InnerText.Trim();
              XmlNodeList elementsByTagName349 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt1299());
              if (elementsByTagName349.Count > 0)
                produtoBuscado.NCM_XML = elementsByTagName349[0].InnerText.Trim();
              XmlNodeList elementsByTagName350 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt1300());
              if (elementsByTagName350.Count > 0)
                produtoBuscado.CEST_XML = elementsByTagName350[0].InnerText.Trim();
              XmlNodeList elementsByTagName351 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13041());
              // This uses the same tag as vUnCom_XML: that field keeps the text, while this one
              // keeps the parsed number.
              if (elementsByTagName351.Count > 0)
                produtoBuscado.Valor_contabil_unitario_XML = Convert.ToDouble(elementsByTagName351[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              XmlNodeList elementsByTagName352 = xmlElement1.GetElementsByTagName(Resources.StringTable.CachedText1844());
              // Valor_contabil_XML uses the same tag as vProd_total in the totals loop, but reads
              // it inside this item.
              if (elementsByTagName352.Count > 0)
                produtoBuscado.Valor_contabil_XML = Convert.ToDouble(elementsByTagName352[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              XmlNodeList elementsByTagName353 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13043());
              // The freight and insurance found in the item replace the totals values read above
              // for this record, because the item lookups run after the totals loop. An item
              // without these tags keeps the totals figure.
              if (elementsByTagName353.Count > 0)
                produtoBuscado.vFrete_XML = Convert.ToDouble(elementsByTagName353[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              XmlNodeList elementsByTagName354 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13044());
              // vDesc_prod_XML holds the item's own discount, kept apart from the document
              // discount in vDesc_XML.
              if (elementsByTagName354.Count > 0)
                produtoBuscado.vDesc_prod_XML = Convert.ToDouble(elementsByTagName354[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              XmlNodeList elementsByTagName358 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13044());
              if (elementsByTagName358.Count > 0)
                vDesc_item = Convert.ToDouble(elementsByTagName358[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              XmlNodeList elementsByTagName363 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13054());
              if (elementsByTagName363.Count > 0)
                produtoBuscado.vSeg_XML = Convert.ToDouble(elementsByTagName363[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
              XmlNodeList elementsByTagName364 = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString14340());
              if (elementsByTagName364.Count > 0)
                produtoBuscado.infAdProd_XML = elementsByTagName364[0].InnerText.Trim();
              // Every element with the tax tag inside this item is visited. For each one, rate,
              // base and amount come from its first matches, and a later element overwrites the
              // values of an earlier one.
              XmlNodeList elementos_ICMS = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt1384());
              if (elementos_ICMS.Count > 0)
              {
                foreach (XmlElement xmlElement12 in elementos_ICMS)
                {
                  XmlNodeList elementsByTagName366 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt12994());
                  if (elementsByTagName366.Count > 0)
                    produtoBuscado.Aliquota_XML = Convert.ToDouble(elementsByTagName366[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName367 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt12993());
                  if (elementsByTagName367.Count > 0)
                    produtoBuscado.base_de_calculo_XML = Convert.ToDouble(elementsByTagName367[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName368 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt12995());
                  if (elementsByTagName368.Count > 0)
                    produtoBuscado.valor_icms_XML = Convert.ToDouble(elementsByTagName368[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  // CST_XML joins the first match of one tag, a separator from the table and the
                  // first match of another. Only the second tag's count is checked, so when it is
                  // present the first tag must be too; otherwise the indexer returns null and the
                  // file goes to the error log.
                  XmlNodeList elementsByTagName370 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt13055());
                  XmlNodeList elementsByTagName371 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt1303());
                  if (elementsByTagName371.Count > 0)
                    produtoBuscado.CST_XML = $"{elementsByTagName370[0].InnerText.Trim()}{Resources.StringTable.GetString65()}{elementsByTagName371[0].InnerText.Trim()}";
                  XmlNodeList elementsByTagName372 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt13056());
                  // When this alternative code tag exists, its value replaces the joined value
                  // just built.
                  if (elementsByTagName372.Count > 0)
                    produtoBuscado.CST_XML = elementsByTagName372[0].InnerText.Trim();
                  XmlNodeList elementsByTagName373 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt13057());
                  // The credit rate and credit amount are parsed with the same replacement and
                  // culture rules as the other numbers.
                  if (elementsByTagName373.Count > 0)
                    produtoBuscado.aliquota_pCredSN_XML = Convert.ToDouble(elementsByTagName373[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName374 = xmlElement12.GetElementsByTagName(Resources.StringTable.StringAt13058());
                  if (elementsByTagName374.Count > 0)
                    produtoBuscado.valor_vCredICMSSN_XML = Convert.ToDouble(elementsByTagName374[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                }
              }
              XmlNodeList elementos_IPI = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString13706());
              if (elementos_IPI.Count > 0)
              {
                // Inside each IPI element the lookups run on the whole item element, so every pass
                // stores the item's first rate and amount matches. Extra passes only repeat the
                // same assignments.
                foreach (XmlElement xmlElement13 in elementos_IPI)
                {
                  XmlNodeList elementsByTagName376 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13053());
                  if (elementsByTagName376.Count > 0)
                    produtoBuscado.pIPI_prod_XML = Convert.ToDouble(elementsByTagName376[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName377 = xmlElement1.GetElementsByTagName(Resources.StringTable.StringAt13052());
                  if (elementsByTagName377.Count > 0)
                    produtoBuscado.vIPI_prod_XML = Convert.ToDouble(elementsByTagName377[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                }
              }
              XmlNodeList elementos_IBSCBS = xmlElement1.GetElementsByTagName(Resources.StringTable.GetString14341());
              if (elementos_IBSCBS.Count > 0)
              {
                // Some fields here are stored as text after the same replacement used for numbers,
                // while others are parsed to double. A parse failure ends the file, as it does
                // elsewhere.
                foreach (XmlElement xmlElement14 in elementos_IBSCBS)
                {
                  XmlNodeList elementsByTagName379 = xmlElement14.GetElementsByTagName(Resources.StringTable.StringAt12993());
                  if (elementsByTagName379.Count > 0)
                    produtoBuscado.VBC_IBSCBS_prod_XML = Convert.ToDouble(elementsByTagName379[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName380 = xmlElement14.GetElementsByTagName(Resources.StringTable.StringAt1309());
                  if (elementsByTagName380.Count > 0)
                    produtoBuscado.cClassTrib_prod_XML = elementsByTagName380[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448());
                  XmlNodeList elementsByTagName381 = xmlElement14.GetElementsByTagName(Resources.StringTable.GetString14342());
                  if (elementsByTagName381.Count > 0)
                    produtoBuscado.pIBSUF_prod_XML = elementsByTagName381[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448());
                  XmlNodeList elementsByTagName382 = xmlElement14.GetElementsByTagName(Resources.StringTable.GetString14343());
                  if (elementsByTagName382.Count > 0)
                    produtoBuscado.vIBSUF_prod_XML = Convert.ToDouble(elementsByTagName382[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName383 = xmlElement14.GetElementsByTagName(Resources.StringTable.GetString14344());
                  if (elementsByTagName383.Count > 0)
                    produtoBuscado.pIBSMun_prod_XML = elementsByTagName383[0].InnerText.Trim();
                  XmlNodeList elementsByTagName384 = xmlElement14.GetElementsByTagName(Resources.StringTable.GetString14345());
                  if (elementsByTagName384.Count > 0)
                    produtoBuscado.vIBSMun_prod_XML = Convert.ToDouble(elementsByTagName384[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                  XmlNodeList elementsByTagName385 = xmlElement14.GetElementsByTagName(Resources.StringTable.GetString14346());
                  if (elementsByTagName385.Count > 0)
                    produtoBuscado.pCBS_prod_XML = elementsByTagName385[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448());
                  XmlNodeList elementsByTagName386 = xmlElement14.GetElementsByTagName(Resources.StringTable.GetString14347());
                  if (elementsByTagName386.Count > 0)
                    produtoBuscado.vCBS_prod_XML = Convert.ToDouble(elementsByTagName386[0].InnerText.Trim().Replace(Resources.StringTable.GetString64(), Resources.StringTable.CachedString448()));
                }
              }
              // The record is added as soon as its item is done, so items before a failing one
              // stay in the list.
              produtoBuscado.Nome_do_arquivo = filenome;
              DanfeData.lista_dados_XML_PRODUTOS.Add(produtoBuscado);
            }
          }
        }
      }
    }
    catch (Exception ex)
    {
      // Only the path is logged, one per line; the exception itself is discarded, and records
      // already appended stay. A path equal to this table string is not logged.
      if (caminhoXML != Resources.StringTable.GetString16())
        Lista_de_log_de_erros += caminhoXML + Environment.NewLine;
    }
    // This call sits after the try/catch, so it runs on success, on error and when the extension
    // test fails. It processes pending window messages so the form can repaint and respond before
    // the method returns.
    Application.DoEvents();
  }
}
