/*
 * Parses one XML file from disk into records kept in shared lists. LerArquivoXML loads the file
 * only for two accepted extensions, then runs two independent extractions on the same document:
 * one fills a single Classe_CTE.dados_XML_CTE and appends it to etx.lista_dados_XML_CTE, the other
 * appends one Classe_Danfe.dados_XML_PRODUTOS per cpt.Cri() element to
 * etz.lista_dados_XML_PRODUTOS and may also add the path to lista_lista_de_caminhos. Every tag
 * name comes from a cpt method, and stored values are the trimmed InnerText of first matches. Any
 * exception abandons the rest of the file and logs its path in Lista_de_log_de_erros, keeping
 * records already appended.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using coi;
using LorveRen.W_classes;
namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        /// <summary>
        /// Reports results only through shared state: etx.lista_dados_XML_CTE,
        /// etz.lista_dados_XML_PRODUTOS, lista_lista_de_caminhos and Lista_de_log_de_erros.
        /// caminhoXML is used for loading, for the extension test, for the path entries and for the
        /// error log; filenome is only copied into each record's Nome_do_arquivo. Exceptions raised
        /// in the body are caught inside, so a caller learns of a failed file only from the log
        /// string.
        /// </summary>
        public void LerArquivoXML(string caminhoXML, string filenome)
        {
            string nomeciente = cpt.E();
            double vNF_total = 0; 
            try
            {
                // Path.GetExtension returns the extension with its leading dot, and the ==
                // comparison below is ordinal and case-sensitive. A file whose extension matches
                // neither accepted value, even one differing only in letter case, is skipped
                // without any log entry.
                string _EXTENSAO_ = Path.GetExtension(caminhoXML);
                nomeciente= Path.GetFileName(caminhoXML);
                if (_EXTENSAO_ == cpt.hY() || _EXTENSAO_ == cpt.CQS())
                {
                    XmlDocument doc = new XmlDocument();
                    // Clearing XmlResolver before Load stops the document from pulling in external
                    // resources such as an external DTD or external entities. It has to be set
                    // before Load to affect the parse.
                    doc.XmlResolver = null;
                    // Load throws on a missing file or malformed XML; that exception reaches the
                    // catch at the end of the method, and the path is logged.
                    doc.Load(caminhoXML);

                    #region Pegando os dados de Xml CTE e atribuindo a Classe
                    // GetElementsByTagName searches the whole document by qualified name, prefix
                    // included and namespace ignored, and returns matches in document order. An
                    // empty result skips the first extraction entirely, so no dados_XML_CTE record
                    // is added for this file.
                    XmlNodeList _lista_ = doc.GetElementsByTagName(cpt.JW());
                    if (_lista_.Count > 0)
                    {
                        // One record per file. It is appended to the list only after every lookup
                        // in this block has finished without an exception.
                        LorveRen.W_classes.Classe_CTE.dados_XML_CTE _class = new LorveRen.W_classes.Classe_CTE.dados_XML_CTE();
                        _class.Nome_do_arquivo = filenome;
                        // Each chained lookup takes element [0] of the previous result.
                        // XmlNodeList returns null for an index past its end, so when a level is
                        // missing the cast yields null and the next GetElementsByTagName call
                        // throws, sending the file to the error log.
                        XmlNodeList _infCte = ((XmlElement)_lista_[0]).GetElementsByTagName(cpt.DY());
                        XmlNodeList _ide = ((XmlElement)_infCte[0]).GetElementsByTagName(cpt.Jw());
                        
                        // All section lists from here through the cpt.JF() list are searched below
                        // _ide[0], the first cpt.Jw() element, and not below _infCte[0]. A section
                        // that appears only outside that element yields an empty list, and its
                        // loop below does nothing.
                        XmlNodeList _lista_IDE = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.Jx());
                        XmlNodeList _COMPL_lista_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.CQs());
                        XmlNodeList _EMIT_lista_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.JY());
                        XmlNodeList _lista_REM_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.CQT());
                        XmlNodeList _lista_exped_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.CQt());
                        XmlNodeList _lista_receb_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.CQU());
                        XmlNodeList _lista_DEST_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.CQu());
                        XmlNodeList _vPrest_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.Jy());
                        // This list is taken from _vPrest_[0] directly, so when no cpt.Jy()
                        // element exists under _ide[0] the call throws here and nothing from this
                        // branch is kept.
                        XmlNodeList _Comp_ = ((XmlElement)_vPrest_[0]).GetElementsByTagName(cpt.CQV());
                        XmlNodeList _lista_imp_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.JZ());
                        XmlNodeList _lista_infCteNorm_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.CQv());
                        XmlNodeList _lista_infCteNorm_F2_ = ((XmlElement)_ide[0]).GetElementsByTagName(cpt.JF());
                        // Searched from _lista_[0], the top-level match, rather than from _ide[0],
                        // so this list can find elements outside the cpt.Jw() element.
                        XmlNodeList _infCteComp = ((XmlElement)_lista_[0]).GetElementsByTagName(cpt.CQW());
                        XmlNodeList _infCteAnu = null;
                       
                        // _infCteAnu stays null unless a cpt.CQW() element exists and its first
                        // match is an XmlElement; the as cast avoids an InvalidCastException for
                        // other node types.
                        if (_infCteComp.Count > 0)
                        {
                            var node = _infCteComp[0];
                            XmlElement elm = node as XmlElement;
                            if (elm != null) { _infCteAnu = ((XmlElement)_infCteComp[0]).GetElementsByTagName(cpt.JX()); }
                        }

                        // A foreach over an XmlNodeList that ends with an unconditional break
                        // reads only the first element, and an empty list skips the body, leaving
                        // every IDE_ field as the new record holds it. The COMPL, EMIT, REM,
                        // exped, RECEB, DEST, vPrest, imp and final loops use the same
                        // first-element pattern.
                        foreach (System.Xml.XmlElement _nt in _lista_IDE)
                        {
                            // Every lookup in this loop searches all descendants of _nt, not only
                            // its direct children, and keeps the first match in document order. A
                            // field is written only when its tag is found, so an absent tag leaves
                            // the field untouched.
                            XmlNodeList _cUF = _nt.GetElementsByTagName(cpt.CQw());
                            // InnerText joins the text of every descendant with no separator. When
                            // a matched element has child elements, the stored value is their
                            // run-together text, and Trim removes only outer whitespace.
                            if (_cUF.Count > 0) { _class.IDE_cUF = _cUF[0].InnerText.Trim(); }
                            XmlNodeList _cCT = _nt.GetElementsByTagName(cpt.CQX());
                            if (_cCT.Count > 0) { _class.IDE_cCT = _cCT[0].InnerText.Trim(); }
                            XmlNodeList _CFOP = _nt.GetElementsByTagName(cpt.Ie());
                            if (_CFOP.Count > 0) { _class.IDE_CFOP = _CFOP[0].InnerText.Trim(); }
                            XmlNodeList _natOp = _nt.GetElementsByTagName(cpt.CQx());
                            if(_natOp.Count > 0) { _class.IDE_natOp = _natOp[0].InnerText.Trim(); }
                            XmlNodeList _mod = _nt.GetElementsByTagName(cpt.CQY());
                            if (_mod.Count > 0) { _class.IDE_mod = _mod[0].InnerText.Trim(); }
                            XmlNodeList _serie = _nt.GetElementsByTagName(cpt.CQy());
                            if (_serie.Count > 0) { _class.IDE_serie = _serie[0].InnerText.Trim(); }
                            XmlNodeList _nCT = _nt.GetElementsByTagName(cpt.ja());
                            if (_nCT.Count > 0) { _class.IDE_nCT = _nCT[0].InnerText.Trim(); }
                            // IDE_cUF is assigned again here from the cpt.Jh() lookup and once
                            // more further down. The stored value comes from the last of these
                            // three lookups that finds a match.
                            XmlNodeList _cUF2 = _nt.GetElementsByTagName(cpt.Jh());
                            if (_cUF2.Count > 0) { _class.IDE_cUF = _cUF2[0].InnerText.Trim(); }
                            XmlNodeList _dhEmi = _nt.GetElementsByTagName(cpt.Jj());
                            if (_dhEmi.Count > 0) { _class.IDE_dhEmi = _dhEmi[0].InnerText.Trim(); }
                            XmlNodeList _tpImp = _nt.GetElementsByTagName(cpt.CQZ());
                            if (_tpImp.Count > 0) { _class.IDE_tpImp = _tpImp[0].InnerText.Trim(); }
                            XmlNodeList _tpEmis = _nt.GetElementsByTagName(cpt.CQz());
                            if (_tpEmis.Count > 0) { _class.IDE_tpEmis = _tpEmis[0].InnerText.Trim(); }
                            XmlNodeList _cDV = _nt.GetElementsByTagName(cpt.CqA());
                            if (_cDV.Count > 0) { _class.IDE_cDV = _cDV[0].InnerText.Trim(); }
                            XmlNodeList _tpAmb = _nt.GetElementsByTagName(cpt.Cqa());
                            if (_tpAmb.Count > 0) { _class.IDE_tpAmb = _tpAmb[0].InnerText.Trim(); }
                            XmlNodeList _tpCTe = _nt.GetElementsByTagName(cpt.jB());
                            if (_tpCTe.Count > 0)
                            {
                                _class.IDE_tpCTe = _tpCTe[0].InnerText.Trim();
                                // When the raw text equals one of four codes, it is replaced by
                                // the matching cpt text. The ifs are not chained with else, so
                                // each later test compares against the possibly replaced text, and
                                // text matching none of them is kept as read.
                                if (_class.IDE_tpCTe == cpt.DL()) { _class.IDE_tpCTe = cpt.kl(); }
                                if (_class.IDE_tpCTe == cpt.at()) { _class.IDE_tpCTe = cpt.CqB(); }
                                if (_class.IDE_tpCTe == cpt.fi()) { _class.IDE_tpCTe = cpt.Cqb(); }
                                if (_class.IDE_tpCTe == cpt.fJ()) { _class.IDE_tpCTe = cpt.CqC(); }
                            }
                            XmlNodeList _procEmi = _nt.GetElementsByTagName(cpt.Cqc());
                            if (_procEmi.Count > 0) { _class.IDE_procEmi = _procEmi[0].InnerText.Trim(); }
                            XmlNodeList _verProc = _nt.GetElementsByTagName(cpt.CqD());
                            if (_verProc.Count > 0) { _class.IDE_verProc = _verProc[0].InnerText.Trim(); }
                            XmlNodeList _indGlobalizado = _nt.GetElementsByTagName(cpt.Cqd());
                            if (_indGlobalizado.Count > 0) { _class.IDE_indGlobalizado = _indGlobalizado[0].InnerText.Trim(); }
                            XmlNodeList _cMunEnv = _nt.GetElementsByTagName(cpt.CqE());
                            if (_cMunEnv.Count > 0) { _class.IDE_cMunEnv = _cMunEnv[0].InnerText.Trim(); }
                            XmlNodeList _xMunEnv = _nt.GetElementsByTagName(cpt.Cqe());
                            if (_xMunEnv.Count > 0) { _class.IDE_xMunEnv = _xMunEnv[0].InnerText.Trim(); }
                            XmlNodeList _UFEnv = _nt.GetElementsByTagName(cpt.CqF());
                            if (_UFEnv.Count > 0) { _class.IDE_UFEnv = _UFEnv[0].InnerText.Trim(); }
                            XmlNodeList _modal = _nt.GetElementsByTagName(cpt.Cqf());
                            if (_modal.Count > 0) { _class.IDE_modal = _modal[0].InnerText.Trim(); }
                            XmlNodeList _tpServ = _nt.GetElementsByTagName(cpt.CqG());
                            if (_tpServ.Count > 0) {
                                _class.IDE_tpServ = _tpServ[0].InnerText.Trim();
                                // The same code-to-text scheme as IDE_tpCTe, with a fifth code
                                // from cpt.hP(). The first replacement is shared with IDE_tpCTe,
                                // and the texts for the other codes differ.
                                if (_class.IDE_tpServ == cpt.DL()) { _class.IDE_tpServ= cpt.kl(); }
                                if (_class.IDE_tpServ == cpt.at()) { _class.IDE_tpServ = cpt.Cqg(); }
                                if (_class.IDE_tpServ == cpt.fi()) { _class.IDE_tpServ = cpt.CqH(); }
                                if (_class.IDE_tpServ == cpt.fJ()) { _class.IDE_tpServ = cpt.Cqh(); }
                                if (_class.IDE_tpServ == cpt.hP()) { _class.IDE_tpServ = cpt.CqI(); }
                            }
                            XmlNodeList _cMunIni = _nt.GetElementsByTagName(cpt.Cqi());
                            if (_cMunIni.Count > 0) { _class.IDE_cMunIni = _cMunIni[0].InnerText.Trim(); }
                            XmlNodeList _xMunIni = _nt.GetElementsByTagName(cpt.CqJ());
                            if (_xMunIni.Count > 0) { _class.IDE_xMunIni = _xMunIni[0].InnerText.Trim(); }
                            XmlNodeList _UFIni = _nt.GetElementsByTagName(cpt.Cqj());
                            if (_UFIni.Count > 0) { _class.IDE_UFIni = _UFIni[0].InnerText.Trim(); }
                            XmlNodeList _cMunFim = _nt.GetElementsByTagName(cpt.CqK());
                            if (_cMunFim.Count > 0) { _class.IDE_cMunFim = _cMunFim[0].InnerText.Trim(); }
                            XmlNodeList _xMunFim = _nt.GetElementsByTagName(cpt.Cqk());
                            if (_xMunFim.Count > 0) { _class.IDE_xMunFim = _xMunFim[0].InnerText.Trim(); }
                            XmlNodeList _UFFim = _nt.GetElementsByTagName(cpt.CqL());
                            if (_UFFim.Count > 0) { _class.IDE_UFFim = _UFFim[0].InnerText.Trim(); }
                            XmlNodeList _retira = _nt.GetElementsByTagName(cpt.Cql());
                            if (_retira.Count > 0) { _class.IDE_retira = _retira[0].InnerText.Trim(); }
                            XmlNodeList _xDetRetira = _nt.GetElementsByTagName(cpt.CqM());
                            if (_xDetRetira.Count > 0) { _class.IDE_xDetRetira = _xDetRetira[0].InnerText.Trim(); }
                            XmlNodeList _indIEToma = _nt.GetElementsByTagName(cpt.Cqm());
                            if (_indIEToma.Count > 0) {
                                _class.IDE_indIEToma = _indIEToma[0].InnerText.Trim();
                                // Only three codes are mapped here, from cpt.at(), cpt.fi() and
                                // cpt.Oo(). cpt.DL(), which the other mappings test first, is not
                                // tested, so such a value is stored as read.
                                if (_class.IDE_indIEToma == cpt.at()) { _class.IDE_indIEToma = cpt.CqN(); }
                                if (_class.IDE_indIEToma == cpt.fi()) { _class.IDE_indIEToma = cpt.Cqn(); }
                                if (_class.IDE_indIEToma == cpt.Oo()) { _class.IDE_indIEToma = cpt.CqO(); }
                            }
                            XmlNodeList _toma = _nt.GetElementsByTagName(cpt.Cqo());
                            if (_toma.Count > 0)
                            {
                                // IDE_toma3 is read only when a cpt.Cqo() element exists somewhere
                                // below _nt. The cpt.jb() search still runs from _nt rather than
                                // from that element.
                                XmlNodeList _toma3 = _nt.GetElementsByTagName(cpt.jb());
                                if (_toma3.Count > 0) {
                                    _class.IDE_toma3 = _toma3[0].InnerText.Trim();
                                    // This mapping turns four codes into the cpt.hU(), hu(), hV()
                                    // and hv() texts. As above, the tests are sequential, and
                                    // unmatched text is kept as read.
                                    if (_class.IDE_toma3== cpt.DL()) { _class.IDE_toma3 = cpt.hU();  }
                                    if (_class.IDE_toma3 == cpt.at()) { _class.IDE_toma3 = cpt.hu(); }
                                    if (_class.IDE_toma3 == cpt.fi()) { _class.IDE_toma3 = cpt.hV(); }
                                    if (_class.IDE_toma3 == cpt.fJ()) { _class.IDE_toma3 = cpt.hv(); }
                                }
                            }
                            // IDE_toma4 receives the text of the same cpt.jb() tag, without the
                            // mapping and without the cpt.Cqo() presence check. It therefore keeps
                            // the raw code while IDE_toma3 may hold the replaced text.
                            XmlNodeList _toma4 = _nt.GetElementsByTagName(cpt.jb());
                            if (_toma4.Count > 0) {  _class.IDE_toma4 = _toma4[0].InnerText.Trim(); }
                            // These lookups search the whole first cpt.Jx() element. When several
                            // parties nested inside it carry the same tag, the one earliest in
                            // document order supplies the IDE_ value.
                            XmlNodeList _CNPJ = _nt.GetElementsByTagName(cpt.o());
                            if (_CNPJ.Count > 0) { _class.IDE_CNPJ = _CNPJ[0].InnerText.Trim(); }
                            XmlNodeList _CPF = _nt.GetElementsByTagName(cpt.CqP());
                            if (_CPF.Count > 0) { _class.IDE_CPF = _CPF[0].InnerText.Trim(); }
                            XmlNodeList _cUF3 = _nt.GetElementsByTagName(cpt.Jh());
                            if (_cUF3.Count > 0) {  _class.IDE_cUF = _cUF3[0].InnerText.Trim();} 
                            XmlNodeList _xNome = _nt.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.IDE_xNome = _xNome[0].InnerText.Trim(); }
                            XmlNodeList _xFant = _nt.GetElementsByTagName(cpt.Cqp());
                            if (_xFant.Count > 0) { _class.IDE_xFant = _xFant[0].InnerText.Trim(); }
                            XmlNodeList _fone = _nt.GetElementsByTagName(cpt.CqQ());
                            if (_fone.Count > 0) { _class.IDE_fone = _fone[0].InnerText.Trim(); }
                            // IDE_enderToma takes the InnerText of the cpt.Cqq() element, so any
                            // child elements contribute their text joined without separators.
                            XmlNodeList _enderToma = _nt.GetElementsByTagName(cpt.Cqq());
                            if (_enderToma.Count > 0) { _class.IDE_enderToma = _enderToma[0].InnerText.Trim(); }
                            XmlNodeList _xLgr = _nt.GetElementsByTagName(cpt.CqR());
                            if (_xLgr.Count > 0) { _class.IDE_xLgr = _xLgr[0].InnerText.Trim(); }
                            XmlNodeList _nro = _nt.GetElementsByTagName(cpt.Cqr());
                            if (_nro.Count > 0) { _class.IDE_nro = _nro[0].InnerText.Trim(); }
                            XmlNodeList _xCpl = _nt.GetElementsByTagName(cpt.CqS());
                            if (_xCpl.Count > 0) { _class.IDE_xCpl = _xCpl[0].InnerText.Trim(); }
                            XmlNodeList _xBairro = _nt.GetElementsByTagName(cpt.Cqs());
                            if (_xBairro.Count > 0) { _class.IDE_xBairro = _xBairro[0].InnerText.Trim(); }
                            XmlNodeList _cMun = _nt.GetElementsByTagName(cpt.CqT());
                            if (_cMun.Count > 0) { _class.IDE_cMun = _cMun[0].InnerText.Trim(); }
                            XmlNodeList _xMun = _nt.GetElementsByTagName(cpt.Cqt());
                            if (_xMun.Count > 0) { _class.IDE_xMun = _xMun[0].InnerText.Trim(); }
                            XmlNodeList _CEP = _nt.GetElementsByTagName(cpt.Q());
                            if (_CEP.Count > 0) { _class.IDE_CEP = _CEP[0].InnerText.Trim(); }
                            XmlNodeList _UF = _nt.GetElementsByTagName(cpt.q());
                            if (_UF.Count > 0) { _class.IDE_UF = _UF[0].InnerText.Trim(); }
                            XmlNodeList _cPais = _nt.GetElementsByTagName(cpt.CqU());
                            if (_cPais.Count > 0) { _class.IDE_cPais = _cPais[0].InnerText.Trim(); }
                            XmlNodeList _xPais = _nt.GetElementsByTagName(cpt.Cqu());
                            if (_xPais.Count > 0) { _class.IDE_xPais = _xPais[0].InnerText.Trim(); }
                            XmlNodeList _email = _nt.GetElementsByTagName(cpt.Ma());
                            if (_email.Count > 0) { _class.IDE_email = _email[0].InnerText.Trim(); }
                            XmlNodeList _dhCont = _nt.GetElementsByTagName(cpt.CqV());
                            if (_dhCont.Count > 0) { _class.IDE_dhCont = _dhCont[0].InnerText.Trim(); }
                            XmlNodeList _xJust = _nt.GetElementsByTagName(cpt.Cqv());
                            if (_xJust.Count > 0) { _class.IDE_xJust = _xJust[0].InnerText.Trim(); }
                            // Stops after the first element. Without the break, a later element
                            // would overwrite every field it also contains.
                            break;
                        }
                        foreach (System.Xml.XmlElement _compl_ in _COMPL_lista_)
                        {
                            // The COMPL_ lookups search the whole first cpt.CQs() element,
                            // including nested groups, so a tag repeated in several sub-groups
                            // yields its first occurrence.
                            XmlNodeList _xCaracAd = _compl_.GetElementsByTagName(cpt.CqW());
                            if (_xCaracAd.Count > 0) { _class.COMPL_xCaracAd = _xCaracAd[0].InnerText.Trim(); }
                            XmlNodeList _xCaracSer = _compl_.GetElementsByTagName(cpt.Cqw());
                            if (_xCaracSer.Count > 0) { _class.COMPL_xCaracSer = _xCaracSer[0].InnerText.Trim(); }
                            XmlNodeList _xEmi = _compl_.GetElementsByTagName(cpt.CqX());
                            if (_xEmi.Count > 0) { _class.COMPL_xEmi = _xEmi[0].InnerText.Trim(); }
                            XmlNodeList _fluxo = _compl_.GetElementsByTagName(cpt.Cqx());
                            if (_fluxo.Count > 0) { _class.COMPL_fluxo = _fluxo[0].InnerText.Trim(); }
                            XmlNodeList _xOrig = _compl_.GetElementsByTagName(cpt.CqY());
                            if (_xOrig.Count > 0) { _class.COMPL_xOrig = _xOrig[0].InnerText.Trim(); }
                            XmlNodeList _pass = _compl_.GetElementsByTagName(cpt.Cqy());
                            if (_pass.Count > 0) { _class.COMPL_pass = _pass[0].InnerText.Trim(); }
                            XmlNodeList _xPass = _compl_.GetElementsByTagName(cpt.CqZ());
                            if (_xPass.Count > 0) { _class.COMPL_xPass = _xPass[0].InnerText.Trim(); }
                            XmlNodeList _xDest = _compl_.GetElementsByTagName(cpt.Cqz());
                            if (_xDest.Count > 0) { _class.COMPL_xDest = _xDest[0].InnerText.Trim(); }
                            XmlNodeList _xRota = _compl_.GetElementsByTagName(cpt.CRA());
                            if (_xRota.Count > 0) { _class.COMPL_xRota = _xRota[0].InnerText.Trim(); }
                            XmlNodeList _Entrega = _compl_.GetElementsByTagName(cpt.CRa());
                            if (_Entrega.Count > 0) { _class.COMPL_Entrega = _Entrega[0].InnerText.Trim(); }
                            XmlNodeList _semData = _compl_.GetElementsByTagName(cpt.CRB());
                            if (_semData.Count > 0) { _class.COMPL_semData = _semData[0].InnerText.Trim(); }
                            XmlNodeList _tpPer = _compl_.GetElementsByTagName(cpt.CRb());
                            if (_tpPer.Count > 0) { _class.COMPL_tpPer = _tpPer[0].InnerText.Trim(); }
                            XmlNodeList _comData = _compl_.GetElementsByTagName(cpt.Cqt());
                            if (_comData.Count > 0) { _class.COMPL_comData = _comData[0].InnerText.Trim(); }
                            // COMPL_tpPer is assigned by three identical cpt.CRb() lookups on the
                            // same element. Each finds the same first match, so the field ends
                            // with that value whichever assignment runs last.
                            XmlNodeList _tpPer2 = _compl_.GetElementsByTagName(cpt.CRb());
                            if (_tpPer2.Count > 0) { _class.COMPL_tpPer = _tpPer2[0].InnerText.Trim(); }
                            XmlNodeList _dProg = _compl_.GetElementsByTagName(cpt.q());
                            if (_dProg.Count > 0) { _class.COMPL_dProg = _dProg[0].InnerText.Trim(); }
                            XmlNodeList _noPeriodo = _compl_.GetElementsByTagName(cpt.CRC());
                            if (_noPeriodo.Count > 0) { _class.COMPL_noPeriodo = _noPeriodo[0].InnerText.Trim(); }
                            XmlNodeList _tpPer3 = _compl_.GetElementsByTagName(cpt.CRb());
                            if (_tpPer3.Count > 0) { _class.COMPL_tpPer = _tpPer3[0].InnerText.Trim(); }
                            XmlNodeList _dIni = _compl_.GetElementsByTagName(cpt.CRc());
                            if (_dIni.Count > 0) { _class.COMPL_dIni = _dIni[0].InnerText.Trim(); }
                            XmlNodeList _dFim = _compl_.GetElementsByTagName(cpt.CRD());
                            if (_dFim.Count > 0) { _class.COMPL_dFim = _dFim[0].InnerText.Trim(); }
                            XmlNodeList _semHora = _compl_.GetElementsByTagName(cpt.CRd());
                            if (_semHora.Count > 0) { _class.COMPL_semHora = _semHora[0].InnerText.Trim(); }
                            XmlNodeList _tpHor = _compl_.GetElementsByTagName(cpt.CRE());
                            if (_tpHor.Count > 0) { _class.COMPL_tpHor = _tpHor[0].InnerText.Trim(); }
                            XmlNodeList _comHora = _compl_.GetElementsByTagName(cpt.CRe());
                            if (_comHora.Count > 0) { _class.COMPL_comHora = _comHora[0].InnerText.Trim(); }
                            // COMPL_tpHor is handled the same way: three identical cpt.CRE()
                            // lookups on the same element store the same first match.
                            XmlNodeList _tpHor2 = _compl_.GetElementsByTagName(cpt.CRE());
                            if (_tpHor2.Count > 0) { _class.COMPL_tpHor = _tpHor2[0].InnerText.Trim(); }
                            XmlNodeList _hProg = _compl_.GetElementsByTagName(cpt.CRF());
                            if (_hProg.Count > 0) { _class.COMPL_hProg = _hProg[0].InnerText.Trim(); }
                            XmlNodeList _noInter = _compl_.GetElementsByTagName(cpt.CRf());
                            if (_noInter.Count > 0) { _class.COMPL_noInter = _noInter[0].InnerText.Trim(); }
                            XmlNodeList _tpHor3 = _compl_.GetElementsByTagName(cpt.CRE());
                            if (_tpHor3.Count > 0) { _class.COMPL_tpHor = _tpHor3[0].InnerText.Trim(); }
                            XmlNodeList _hIni = _compl_.GetElementsByTagName(cpt.CRG());
                            if (_hIni.Count > 0) { _class.COMPL_hIni = _hIni[0].InnerText.Trim(); }
                            XmlNodeList _hFim = _compl_.GetElementsByTagName(cpt.CRg());
                            if (_hFim.Count > 0) { _class.COMPL_hFim = _hFim[0].InnerText.Trim(); }
                            XmlNodeList _origCalc = _compl_.GetElementsByTagName(cpt.CRH());
                            if (_origCalc.Count > 0) { _class.COMPL_origCalc = _origCalc[0].InnerText.Trim(); }
                            XmlNodeList _destCalc = _compl_.GetElementsByTagName(cpt.CRh());
                            if (_destCalc.Count > 0) { _class.COMPL_destCalc = _destCalc[0].InnerText.Trim(); }
                            XmlNodeList _xObs = _compl_.GetElementsByTagName(cpt.CRI());
                            if (_xObs.Count > 0) { _class.COMPL_xObs = _xObs[0].InnerText.Trim(); }
                            XmlNodeList _ObsCont = _compl_.GetElementsByTagName(cpt.CRi());
                            if (_ObsCont.Count > 0) { _class.COMPL_ObsCont = _ObsCont[0].InnerText.Trim(); }
                            XmlNodeList _xCampo = _compl_.GetElementsByTagName(cpt.CRJ());
                            if (_xCampo.Count > 0) { _class.COMPL_xCampo = _xCampo[0].InnerText.Trim(); }
                            XmlNodeList _xTexto = _compl_.GetElementsByTagName(cpt.CRj());
                            if (_xTexto.Count > 0) { _class.COMPL_xTexto = _xTexto[0].InnerText.Trim(); }
                            // COMPL_ObsFisco comes from cpt.CRK(). The two lookups after it repeat
                            // cpt.CRJ() and cpt.CRj() on the same _compl_ element, so they find
                            // the same first matches as the lookups above and leave COMPL_xCampo
                            // and COMPL_xTexto unchanged.
                            XmlNodeList _emitente_ObsFisco = _compl_.GetElementsByTagName(cpt.CRK());
                            if (_emitente_ObsFisco.Count > 0) { _class.COMPL_ObsFisco = _emitente_ObsFisco[0].InnerText.Trim(); }
                            XmlNodeList _emitente_xCampo = _compl_.GetElementsByTagName(cpt.CRJ());
                            if (_emitente_xCampo.Count > 0) { _class.COMPL_xCampo = _emitente_xCampo[0].InnerText.Trim(); }
                            XmlNodeList _emitente_xTexto = _compl_.GetElementsByTagName(cpt.CRj());
                            if (_emitente_xTexto.Count > 0) { _class.COMPL_xTexto = _emitente_xTexto[0].InnerText.Trim(); }

                            break;
                        }
                        // Only the first emitter element is read, with the same first-descendant
                        // rule as the IDE_ block.
                        foreach (System.Xml.XmlElement EMIT_xNome in _EMIT_lista_)
                        {
                            XmlNodeList _xNome = EMIT_xNome.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.EMIT_xNome = _xNome[0].InnerText.Trim(); }
                            XmlNodeList _CNPJ = EMIT_xNome.GetElementsByTagName(cpt.o());
                            if (_CNPJ.Count > 0) { _class.EMIT_CNPJ = _CNPJ[0].InnerText.Trim(); }
                            XmlNodeList _CPF = EMIT_xNome.GetElementsByTagName(cpt.CqP());
                            // This lookup runs after the cpt.o() lookup, so when both tags are
                            // present the cpt.CqP() text replaces the earlier text in EMIT_CNPJ.
                            if (_CPF.Count > 0) {  _class.EMIT_CNPJ = _CPF[0].InnerText.Trim(); }
                            XmlNodeList _IE = EMIT_xNome.GetElementsByTagName(cpt.Jh());
                            if (_IE.Count > 0) { _class.EMIT_IE = _IE[0].InnerText.Trim(); }
                            XmlNodeList _IEST = EMIT_xNome.GetElementsByTagName(cpt.CRk());
                            if (_IEST.Count > 0) { _class.EMIT_IEST = _IEST[0].InnerText.Trim(); }
                            XmlNodeList _xFant = EMIT_xNome.GetElementsByTagName(cpt.Cqp());
                            if (_xFant.Count > 0) { _class.EMIT_xFant = _xFant[0].InnerText.Trim(); }
                            // EMIT_enderEmit holds the joined InnerText of the whole cpt.CRL()
                            // element. The address parts below are then read individually from
                            // anywhere in the emitter element.
                            XmlNodeList _enderEmit = EMIT_xNome.GetElementsByTagName(cpt.CRL());
                            if (_enderEmit.Count > 0) { _class.EMIT_enderEmit = _enderEmit[0].InnerText.Trim(); }
                            XmlNodeList _xLgr = EMIT_xNome.GetElementsByTagName(cpt.CqR());
                            if (_xLgr.Count > 0) { _class.EMIT_xLgr = _xLgr[0].InnerText.Trim(); }
                            XmlNodeList _nro = EMIT_xNome.GetElementsByTagName(cpt.Cqr());
                            if (_nro.Count > 0) { _class.EMIT_nro = _nro[0].InnerText.Trim(); }
                            XmlNodeList _xCpl = EMIT_xNome.GetElementsByTagName(cpt.CqS());
                            if (_xCpl.Count > 0) { _class.EMIT_xCpl = _xCpl[0].InnerText.Trim(); }
                            XmlNodeList _xBairro = EMIT_xNome.GetElementsByTagName(cpt.Cqs());
                            if (_xBairro.Count > 0) { _class.EMIT_xBairro = _xBairro[0].InnerText.Trim(); }
                            XmlNodeList _cMun = EMIT_xNome.GetElementsByTagName(cpt.CqT());
                            if (_cMun.Count > 0) { _class.EMIT_cMun = _cMun[0].InnerText.Trim(); }
                            XmlNodeList _xMun = EMIT_xNome.GetElementsByTagName(cpt.Cqt());
                            if (_xMun.Count > 0) { _class.EMIT_xMun = _xMun[0].InnerText.Trim(); }
                            XmlNodeList _CEP = EMIT_xNome.GetElementsByTagName(cpt.Q());
                            if (_CEP.Count > 0) { _class.EMIT_CEP = _CEP[0].InnerText.Trim(); }
                            XmlNodeList _UF = EMIT_xNome.GetElementsByTagName(cpt.q());
                            if (_UF.Count > 0) { _class.EMIT_UF = _UF[0].InnerText.Trim(); }
                            XmlNodeList _fone = EMIT_xNome.GetElementsByTagName(cpt.CqQ());
                            if (_fone.Count > 0) { _class.EMIT_fone = _fone[0].InnerText.Trim(); }
                            break;
                        }
                        // The REM_ block stores cpt.o() and cpt.CqP() in separate fields (REM_CNPJ
                        // and REM_CPF), unlike the emitter block above.
                        foreach (System.Xml.XmlElement remetente in _lista_REM_)
                        {
                            XmlNodeList _CNPJ = remetente.GetElementsByTagName(cpt.o());
                            if (_CNPJ.Count > 0) { _class.REM_CNPJ = _CNPJ[0].InnerText.Trim(); }
                            XmlNodeList _CPF = remetente.GetElementsByTagName(cpt.CqP());
                            if (_CPF.Count > 0) { _class.REM_CPF = _CPF[0].InnerText.Trim(); }
                            XmlNodeList _IE = remetente.GetElementsByTagName(cpt.Jh());
                            if (_IE.Count > 0) { _class.REM_IE = _IE[0].InnerText.Trim(); }
                            XmlNodeList _xNome = remetente.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.REM_xNome = _xNome[0].InnerText.Trim(); }
                            XmlNodeList _xFant = remetente.GetElementsByTagName(cpt.Cqp());
                            if (_xFant.Count > 0) { _class.REM_xFant = _xFant[0].InnerText.Trim(); }
                            XmlNodeList _fone = remetente.GetElementsByTagName(cpt.CqQ());
                            if (_fone.Count > 0) { _class.REM_fone = _fone[0].InnerText.Trim(); }
                            XmlNodeList _enderEmit = remetente.GetElementsByTagName(cpt.CRl());
                            // The cpt.CRl() element's joined text goes into REM_enderReme.
                            if (_enderEmit.Count > 0) { _class.REM_enderReme = _enderEmit[0].InnerText.Trim(); }
                            XmlNodeList _xLgr = remetente.GetElementsByTagName(cpt.CqR());
                            if (_xLgr.Count > 0) { _class.REM_xLgr = _xLgr[0].InnerText.Trim(); }
                            XmlNodeList _nro = remetente.GetElementsByTagName(cpt.Cqr());
                            if (_nro.Count > 0) { _class.REM_nro = _nro[0].InnerText.Trim(); }
                            XmlNodeList _xCpl = remetente.GetElementsByTagName(cpt.CqS());
                            if (_xCpl.Count > 0) { _class.REM_xCpl = _xCpl[0].InnerText.Trim(); }
                            XmlNodeList _xBairro = remetente.GetElementsByTagName(cpt.Cqs());
                            if (_xBairro.Count > 0) { _class.REM_xBairro = _xBairro[0].InnerText.Trim(); }
                            XmlNodeList _cMun = remetente.GetElementsByTagName(cpt.CqT());
                            if (_cMun.Count > 0) { _class.REM_cMun = _cMun[0].InnerText.Trim(); }
                            XmlNodeList _xMun = remetente.GetElementsByTagName(cpt.Cqt());
                            if (_xMun.Count > 0) { _class.REM_xMun = _xMun[0].InnerText.Trim(); }
                            XmlNodeList _CEP = remetente.GetElementsByTagName(cpt.Q());
                            if (_CEP.Count > 0) { _class.REM_CEP = _CEP[0].InnerText.Trim(); }
                            XmlNodeList _UF = remetente.GetElementsByTagName(cpt.q());
                            if (_UF.Count > 0) { _class.REM_UF = _UF[0].InnerText.Trim(); }
                            XmlNodeList _cPais = remetente.GetElementsByTagName(cpt.CqU());
                            if (_cPais.Count > 0) { _class.REM_cPais = _cPais[0].InnerText.Trim(); }
                            XmlNodeList _xPais = remetente.GetElementsByTagName(cpt.Cqu());
                            if (_xPais.Count > 0) { _class.REM_xPais = _xPais[0].InnerText.Trim();  }
                            XmlNodeList _email = remetente.GetElementsByTagName(cpt.Ma());
                            if (_email.Count > 0) { _class.REM_email = _email[0].InnerText.Trim(); }
                            break;
                        }
                        // The exped_, RECEB_ and DEST_ blocks run the same lookup sequence. They
                        // differ only in the address container tag: cpt.CRM() for exped_ and
                        // RECEB_, cpt.CRm() for DEST_.
                        foreach (System.Xml.XmlElement _exp in _lista_exped_)
                        {
                            XmlNodeList _CNPJ = _exp.GetElementsByTagName(cpt.o());
                            if (_CNPJ.Count > 0) { _class.exped_CNPJ = _CNPJ[0].InnerText.Trim(); }
                            XmlNodeList _CPF = _exp.GetElementsByTagName(cpt.CqP());
                            if (_CPF.Count > 0) { _class.exped_CPF = _CPF[0].InnerText.Trim(); }
                            XmlNodeList _IE = _exp.GetElementsByTagName(cpt.Jh());
                            if (_IE.Count > 0) { _class.exped_IE = _IE[0].InnerText.Trim(); }
                            XmlNodeList _xNome = _exp.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.exped_xNome = _xNome[0].InnerText.Trim(); }
                            XmlNodeList _fone = _exp.GetElementsByTagName(cpt.CqQ());
                            if (_fone.Count > 0) { _class.exped_fone = _fone[0].InnerText.Trim(); }
                            XmlNodeList _enderExped = _exp.GetElementsByTagName(cpt.CRM());
                            if (_enderExped.Count > 0) { _class.exped_enderExped = _enderExped[0].InnerText.Trim(); }
                            XmlNodeList _xLgr = _exp.GetElementsByTagName(cpt.CqR());
                            if (_xLgr.Count > 0) { _class.exped_xLgr = _xLgr[0].InnerText.Trim(); }
                            XmlNodeList _nro = _exp.GetElementsByTagName(cpt.Cqr());
                            if (_nro.Count > 0) { _class.exped_nro = _nro[0].InnerText.Trim(); }
                            XmlNodeList _xBairro = _exp.GetElementsByTagName(cpt.Cqs());
                            if (_xBairro.Count > 0) { _class.exped_xBairro = _xBairro[0].InnerText.Trim(); }
                            XmlNodeList _xCpl = _exp.GetElementsByTagName(cpt.CqS());
                            if (_xCpl.Count > 0) { _class.exped_xCpl = _xCpl[0].InnerText.Trim(); }
                            XmlNodeList _cMun = _exp.GetElementsByTagName(cpt.CqT());
                            if (_cMun.Count > 0) { _class.exped_cMun = _cMun[0].InnerText.Trim(); }
                            XmlNodeList _xMun = _exp.GetElementsByTagName(cpt.Cqt());
                            if (_xMun.Count > 0) { _class.exped_xMun = _xMun[0].InnerText.Trim(); }
                            XmlNodeList _CEP = _exp.GetElementsByTagName(cpt.Q());
                            if (_CEP.Count > 0) { _class.exped_CEP = _CEP[0].InnerText.Trim(); }
                            XmlNodeList _UF = _exp.GetElementsByTagName(cpt.q());
                            if (_UF.Count > 0) { _class.exped_UF = _UF[0].InnerText.Trim(); }
                            XmlNodeList _cPais = _exp.GetElementsByTagName(cpt.CqU());
                            if (_cPais.Count > 0) { _class.exped_cPais = _cPais[0].InnerText.Trim(); }
                            XmlNodeList _xPais = _exp.GetElementsByTagName(cpt.Cqu());
                            if (_xPais.Count > 0) { _class.exped_xPais = _xPais[0].InnerText.Trim(); }
                            XmlNodeList _email = _exp.GetElementsByTagName(cpt.Ma());
                            if (_email.Count > 0) { _class.exped_email = _email[0].InnerText.Trim(); }
                            break;
                        }
                        // Only the first element under _ide[0] matching cpt.CQU() is read.
                        foreach (System.Xml.XmlElement _receb in _lista_receb_)
                        {
                            XmlNodeList _CNPJ = _receb.GetElementsByTagName(cpt.o());
                            if (_CNPJ.Count > 0) { _class.RECEB_CNPJ = _CNPJ[0].InnerText.Trim(); }
                            XmlNodeList _CPF = _receb.GetElementsByTagName(cpt.CqP());
                            if (_CPF.Count > 0) { _class.RECEB_CPF = _CPF[0].InnerText.Trim(); }
                            XmlNodeList _IE = _receb.GetElementsByTagName(cpt.Jh());
                            if (_IE.Count > 0) { _class.RECEB_IE = _IE[0].InnerText.Trim(); }
                            XmlNodeList _xNome = _receb.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.RECEB_xNome = _xNome[0].InnerText.Trim(); }
                            XmlNodeList _fone = _receb.GetElementsByTagName(cpt.CqQ());
                            if (_fone.Count > 0) { _class.RECEB_fone = _fone[0].InnerText.Trim(); }
                            XmlNodeList _enderExped = _receb.GetElementsByTagName(cpt.CRM());
                            if (_enderExped.Count > 0) { _class.RECEB_enderExped = _enderExped[0].InnerText.Trim(); }
                            XmlNodeList _xLgr = _receb.GetElementsByTagName(cpt.CqR());
                            if (_xLgr.Count > 0) { _class.RECEB_xLgr = _xLgr[0].InnerText.Trim(); }
                            XmlNodeList _nro = _receb.GetElementsByTagName(cpt.Cqr());
                            if (_nro.Count > 0) { _class.RECEB_nro = _nro[0].InnerText.Trim(); }
                            XmlNodeList _xBairro = _receb.GetElementsByTagName(cpt.Cqs());
                            if (_xBairro.Count > 0) { _class.RECEB_xBairro = _xBairro[0].InnerText.Trim(); }
                            XmlNodeList _xCpl = _receb.GetElementsByTagName(cpt.CqS());
                            if (_xCpl.Count > 0) { _class.RECEB_xCpl = _xCpl[0].InnerText.Trim(); }
                            XmlNodeList _cMun = _receb.GetElementsByTagName(cpt.CqT());
                            if (_cMun.Count > 0) { _class.RECEB_cMun = _cMun[0].InnerText.Trim(); }
                            XmlNodeList _xMun = _receb.GetElementsByTagName(cpt.Cqt());
                            if (_xMun.Count > 0) { _class.RECEB_xMun = _xMun[0].InnerText.Trim(); }
                            XmlNodeList _CEP = _receb.GetElementsByTagName(cpt.Q());
                            if (_CEP.Count > 0) { _class.RECEB_CEP = _CEP[0].InnerText.Trim(); }
                            XmlNodeList _UF = _receb.GetElementsByTagName(cpt.q());
                            if (_UF.Count > 0) { _class.RECEB_UF = _UF[0].InnerText.Trim(); }
                            XmlNodeList _cPais = _receb.GetElementsByTagName(cpt.CqU());
                            if (_cPais.Count > 0) { _class.RECEB_cPais = _cPais[0].InnerText.Trim(); }
                            XmlNodeList _xPais = _receb.GetElementsByTagName(cpt.Cqu());
                            if (_xPais.Count > 0) { _class.RECEB_xPais = _xPais[0].InnerText.Trim(); }
                            XmlNodeList _email = _receb.GetElementsByTagName(cpt.Ma());
                            if (_email.Count > 0) { _class.RECEB_email = _email[0].InnerText.Trim(); }
                            break;
                        }
                        // Only the first element under _ide[0] matching cpt.CQu() is read.
                        foreach (System.Xml.XmlElement _dest in _lista_DEST_)
                        {
                            XmlNodeList _CNPJ = _dest.GetElementsByTagName(cpt.o());
                            if (_CNPJ.Count > 0) { _class.DEST_CNPJ = _CNPJ[0].InnerText.Trim(); }
                            XmlNodeList _CPF = _dest.GetElementsByTagName(cpt.CqP());
                            if (_CPF.Count > 0) { _class.DEST_CPF = _CPF[0].InnerText.Trim(); }
                            XmlNodeList _IE = _dest.GetElementsByTagName(cpt.Jh());
                            if (_IE.Count > 0) { _class.DEST_IE = _IE[0].InnerText.Trim(); }
                            XmlNodeList _xNome = _dest.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.DEST_xNome = _xNome[0].InnerText.Trim(); }
                            XmlNodeList _fone = _dest.GetElementsByTagName(cpt.CqQ());
                            if (_fone.Count > 0) { _class.DEST_fone = _fone[0].InnerText.Trim(); }
                            XmlNodeList _enderExped = _dest.GetElementsByTagName(cpt.CRm());
                            if (_enderExped.Count > 0) { _class.DEST_enderDest = _enderExped[0].InnerText.Trim(); }
                            XmlNodeList _xLgr = _dest.GetElementsByTagName(cpt.CqR());
                            if (_xLgr.Count > 0) { _class.DEST_xLgr = _xLgr[0].InnerText.Trim(); }
                            XmlNodeList _nro = _dest.GetElementsByTagName(cpt.Cqr());
                            if (_nro.Count > 0) { _class.DEST_nro = _nro[0].InnerText.Trim(); }
                            XmlNodeList _xBairro = _dest.GetElementsByTagName(cpt.Cqs());
                            if (_xBairro.Count > 0) { _class.DEST_xBairro = _xBairro[0].InnerText.Trim(); }
                            XmlNodeList _xCpl = _dest.GetElementsByTagName(cpt.CqS());
                            if (_xCpl.Count > 0) { _class.DEST_xCpl = _xCpl[0].InnerText.Trim(); }
                            XmlNodeList _cMun = _dest.GetElementsByTagName(cpt.CqT());
                            if (_cMun.Count > 0) { _class.DEST_cMun = _cMun[0].InnerText.Trim(); }
                            XmlNodeList _xMun = _dest.GetElementsByTagName(cpt.Cqt());
                            if (_xMun.Count > 0) { _class.DEST_xMun = _xMun[0].InnerText.Trim(); }
                            XmlNodeList _CEP = _dest.GetElementsByTagName(cpt.Q());
                            if (_CEP.Count > 0) { _class.DEST_CEP = _CEP[0].InnerText.Trim(); }
                            XmlNodeList _UF = _dest.GetElementsByTagName(cpt.q());
                            if (_UF.Count > 0) { _class.DEST_UF = _UF[0].InnerText.Trim(); }
                            XmlNodeList _cPais = _dest.GetElementsByTagName(cpt.CqU());
                            if (_cPais.Count > 0) { _class.DEST_cPais = _cPais[0].InnerText.Trim(); }
                            XmlNodeList _xPais = _dest.GetElementsByTagName(cpt.Cqu());
                            if (_xPais.Count > 0) { _class.DEST_xPais = _xPais[0].InnerText.Trim(); }
                            XmlNodeList _email = _dest.GetElementsByTagName(cpt.Ma());
                            if (_email.Count > 0) { _class.DEST_email = _email[0].InnerText.Trim(); }
                            break;
                        }
                        // _vPrest_ can hold several matches; only the first supplies
                        // VPREST_vTPrest and VPREST_vRec.
                        foreach (System.Xml.XmlElement vprest in _vPrest_)
                        {
                            XmlNodeList _vTPrest = vprest.GetElementsByTagName(cpt.jC());
                            if (_vTPrest.Count > 0) { _class.VPREST_vTPrest = _vTPrest[0].InnerText.Trim(); }
                            XmlNodeList _vRec = vprest.GetElementsByTagName(cpt.CRN());
                            if (_vRec.Count > 0) { _class.VPREST_vRec = _vRec[0].InnerText.Trim(); }
                            break;
                        }
                        // No break here, so every component appends its name and its value, each
                        // followed by the cpt.ai() separator. Example: components A with 10.00 and
                        // B with 5.00 give VPREST_xNome A+sep+B+sep and VPREST_vComp
                        // 10.00+sep+5.00+sep. The two strings line up position by position only if
                        // every component has both tags. A field that starts null adds nothing,
                        // because string concatenation treats null as empty.
                        foreach (System.Xml.XmlElement _comp in _Comp_)
                        {
                            XmlNodeList _xNome = _comp.GetElementsByTagName(cpt.JH());
                            if (_xNome.Count > 0) { _class.VPREST_xNome += _xNome[0].InnerText.Trim() + cpt.ai(); }
                            XmlNodeList _vComp = _comp.GetElementsByTagName(cpt.CRn());
                            if (_vComp.Count > 0) { _class.VPREST_vComp += _vComp[0].InnerText.Trim() + cpt.ai(); }
                        }
                        foreach (System.Xml.XmlElement imps in _lista_imp_)
                        {
                            // imp_ICMS and imp_ICMS00 store the joined InnerText of the first
                            // cpt.kd() and cpt.CRO() elements, so any child elements run together
                            // in one string.
                            XmlNodeList _ICMS = imps.GetElementsByTagName(cpt.kd());
                            if (_ICMS.Count > 0) { _class.imp_ICMS = _ICMS[0].InnerText.Trim(); }
                            XmlNodeList _ICMS00 = imps.GetElementsByTagName(cpt.CRO());
                            if (_ICMS00.Count > 0) { _class.imp_ICMS00 = _ICMS00[0].InnerText.Trim(); }
                            XmlNodeList _imp_CST = imps.GetElementsByTagName(cpt.jm());
                            if (_imp_CST.Count > 0) {
                                _class.imp_CST = _imp_CST[0].InnerText.Trim();
                                // Only one code is replaced in this field: text equal to cpt.de()
                                // becomes cpt.CRo().
                                if (_class.imp_CST == cpt.de()) { _class.imp_CST = cpt.CRo(); }
                            }
                            XmlNodeList _imp_vBC = imps.GetElementsByTagName(cpt.CRP());
                            if (_imp_vBC.Count > 0) { _class.imp_vBC = _imp_vBC[0].InnerText.Trim(); }
                            XmlNodeList _pICMS = imps.GetElementsByTagName(cpt.CRp());
                            if (_pICMS.Count > 0) { _class.imp_pICMS = _pICMS[0].InnerText.Trim(); }
                            XmlNodeList _vICMS = imps.GetElementsByTagName(cpt.CRQ());
                            if (_vICMS.Count > 0) { _class.imp_vICMS = _vICMS[0].InnerText.Trim(); }
                            XmlNodeList _ICMS20 = imps.GetElementsByTagName(cpt.CRq());
                            if (_ICMS20.Count > 0) { _class.imp_ICMS20 = _ICMS20[0].InnerText.Trim(); }
                            XmlNodeList _pRedBC2 = imps.GetElementsByTagName(cpt.CRR());
                            if (_pRedBC2.Count > 0) { _class.imp_pRedBC = _pRedBC2[0].InnerText.Trim(); }
                            // The cpt.CRP(), cpt.CRp(), cpt.CRQ() and cpt.CRR() lookups are
                            // repeated here and again after the cpt.CRu() lookup. Each repeat
                            // searches the whole imps element and finds the same first match, so
                            // these fields hold the first occurrence in document order, whichever
                            // sub-group contains it.
                            XmlNodeList _vBC2 = imps.GetElementsByTagName(cpt.CRP());
                            if (_vBC2.Count > 0) { _class.imp_vBC = _vBC2[0].InnerText.Trim(); }
                            XmlNodeList _pICMS2 = imps.GetElementsByTagName(cpt.CRp());
                            if (_pICMS2.Count > 0) { _class.imp_pICMS = _pICMS2[0].InnerText.Trim(); }
                            XmlNodeList _vICMS2 = imps.GetElementsByTagName(cpt.CRQ());
                            if (_vICMS2.Count > 0) { _class.imp_vICMS = _vICMS2[0].InnerText.Trim(); }
                            XmlNodeList _ICMS45 = imps.GetElementsByTagName(cpt.CRr());
                            if (_ICMS45.Count > 0) { _class.imp_ICMS45 = _ICMS45[0].InnerText.Trim(); }
                            XmlNodeList _ICMS60 = imps.GetElementsByTagName(cpt.CRS());
                            if (_ICMS60.Count > 0) { _class.imp_ICMS60 = _ICMS60[0].InnerText.Trim(); }
                            XmlNodeList _vBCStRet = imps.GetElementsByTagName(cpt.CRs());
                            if (_vBCStRet.Count > 0) { _class.imp_vBCSTRet = _vBCStRet[0].InnerText.Trim(); }
                            XmlNodeList _vICMSStRet = imps.GetElementsByTagName(cpt.CRT());
                            if (_vICMSStRet.Count > 0) { _class.imp_vICMSSTRet = _vICMSStRet[0].InnerText.Trim(); }
                            XmlNodeList _pICMSStRet = imps.GetElementsByTagName(cpt.CRt());
                            if (_pICMSStRet.Count > 0) { _class.imp_pICMSSTRet = _pICMSStRet[0].InnerText.Trim(); }
                            XmlNodeList _vCred = imps.GetElementsByTagName(cpt.CRU());
                            if (_vCred.Count > 0) { _class.imp_vCred = _vCred[0].InnerText.Trim(); }
                            XmlNodeList _ICMS90 = imps.GetElementsByTagName(cpt.CRu());
                            if (_ICMS90.Count > 0) { _class.imp_ICMS90 = _ICMS90[0].InnerText.Trim(); }
                            XmlNodeList _pRedBC = imps.GetElementsByTagName(cpt.CRR());
                            if (_pRedBC.Count > 0) { _class.imp_pRedBC = _pRedBC[0].InnerText.Trim(); }
                            XmlNodeList _vBC3 = imps.GetElementsByTagName(cpt.CRP());
                            if (_vBC3.Count > 0) { _class.imp_vBC = _vBC3[0].InnerText.Trim(); }
                            XmlNodeList _pICMS3 = imps.GetElementsByTagName(cpt.CRp());
                            if (_pICMS3.Count > 0) { _class.imp_pICMS = _pICMS3[0].InnerText.Trim(); }
                            XmlNodeList _vICMS3 = imps.GetElementsByTagName(cpt.CRQ());
                            if (_vICMS3.Count > 0) { _class.imp_vICMS = _vICMS3[0].InnerText.Trim(); }
                            // The same cpt.CRU() lookup as above on the same element, so imp_vCred
                            // keeps the same first match.
                            XmlNodeList _vCreds = imps.GetElementsByTagName(cpt.CRU());
                            if (_vCreds.Count > 0) { _class.imp_vCred = _vCreds[0].InnerText.Trim(); }
                            // The remaining imp_ fields each come from their own tag and follow
                            // the same first-match, write-only-if-present rule.
                            XmlNodeList _ICMSOUTRAUF = imps.GetElementsByTagName(cpt.CRV());
                            if (_ICMSOUTRAUF.Count > 0) { _class.imp_ICMSOutraUF = _ICMSOUTRAUF[0].InnerText.Trim(); }
                            XmlNodeList _pRedBCOUTRAUF = imps.GetElementsByTagName(cpt.CRv());
                            if (_pRedBCOUTRAUF.Count > 0) { _class.imp_pRedBCOutraUF = _pRedBCOUTRAUF[0].InnerText.Trim(); }
                            XmlNodeList _vBCOutraUF = imps.GetElementsByTagName(cpt.CRW());
                            if (_vBCOutraUF.Count > 0) { _class.imp_vBCOutraUF = _vBCOutraUF[0].InnerText.Trim(); }
                            XmlNodeList _pICMSOUTRAUF = imps.GetElementsByTagName(cpt.CRw());
                            if (_pICMSOUTRAUF.Count > 0) { _class.imp_pICMSOutraUF = _pICMSOUTRAUF[0].InnerText.Trim(); }
                            XmlNodeList _vICMSOUTRAUO = imps.GetElementsByTagName(cpt.CRX());
                            if (_vICMSOUTRAUO.Count > 0) { _class.imp_vICMSOutraUF = _vICMSOUTRAUO[0].InnerText.Trim(); }
                            XmlNodeList _ICMSSN = imps.GetElementsByTagName(cpt.CRx());
                            if (_ICMSSN.Count > 0) { _class.imp_ICMSSN = _ICMSSN[0].InnerText.Trim(); }
                            XmlNodeList __indSN = imps.GetElementsByTagName(cpt.CRY());
                            if (__indSN.Count > 0) { _class.imp_indSN = __indSN[0].InnerText.Trim(); }
                            XmlNodeList __vTotTrib = imps.GetElementsByTagName(cpt.CRy());
                            if (__vTotTrib.Count > 0) { _class.imp_vTotTrib = __vTotTrib[0].InnerText.Trim(); }
                            XmlNodeList __infAdFisco = imps.GetElementsByTagName(cpt.CRZ());
                            if (__infAdFisco.Count > 0) { _class.imp_infAdFisco = __infAdFisco[0].InnerText.Trim(); }
                            XmlNodeList __vICMSUFFim = imps.GetElementsByTagName(cpt.CRz());
                            if (__vICMSUFFim.Count > 0) { _class.imp_ICMSUFFim = __vICMSUFFim[0].InnerText.Trim(); }
                            XmlNodeList __vBCUFFim = imps.GetElementsByTagName(cpt.CrA());
                            if (__vBCUFFim.Count > 0) { _class.imp_vBCUFFim = __vBCUFFim[0].InnerText.Trim(); }
                            XmlNodeList __pFCPUFFim = imps.GetElementsByTagName(cpt.Cra());
                            if (__pFCPUFFim.Count > 0) { _class.imp_pFCPUFFim = __pFCPUFFim[0].InnerText.Trim();  }
                            XmlNodeList __pICMSUFFim = imps.GetElementsByTagName(cpt.CrB());
                            if (__pICMSUFFim.Count > 0) { _class.imp_pICMSUFFim = __pICMSUFFim[0].InnerText.Trim(); }
                            XmlNodeList __pICMSInter = imps.GetElementsByTagName(cpt.Crb());
                            if (__pICMSInter.Count > 0) { _class.imp_pICMSInter = __pICMSInter[0].InnerText.Trim(); }
                            XmlNodeList __vFCPUFFim = imps.GetElementsByTagName(cpt.CrC());
                            if (__vFCPUFFim.Count > 0) { _class.imp_vFCPUFFim = __vFCPUFFim[0].InnerText.Trim(); }
                            XmlNodeList __vICMSUFFim2 = imps.GetElementsByTagName(cpt.Crc());
                            if (__vICMSUFFim2.Count > 0) { _class.imp_vICMSUFFim = __vICMSUFFim2[0].InnerText.Trim(); }
                            XmlNodeList __vICMSUFIni = imps.GetElementsByTagName(cpt.CrD());
                            if (__vICMSUFIni.Count > 0) { _class.imp_vICMSUFIni = __vICMSUFIni[0].InnerText.Trim(); }
                            break;
                        }

                        // No break, so every matching element appends the first cpt.Crd(),
                        // cpt.CrE() and cpt.Cre() texts found inside it, each followed by
                        // cpt.ai(). The three strings stay aligned position by position only when
                        // every element contains all three tags.
                        foreach (System.Xml.XmlElement infCTeNorm in _lista_infCteNorm_)
                        {
                            XmlNodeList _cUnid_infCTeNorm = infCTeNorm.GetElementsByTagName(cpt.Crd());
                            if (_cUnid_infCTeNorm.Count > 0) { _class.infCTeNorm_cUnid += _cUnid_infCTeNorm[0].InnerText.Trim() + cpt.ai(); }
                            XmlNodeList _tpMed_infCTeNorm = infCTeNorm.GetElementsByTagName(cpt.CrE());
                            if (_tpMed_infCTeNorm.Count > 0) { _class.infCTeNorm_tpMed += _tpMed_infCTeNorm[0].InnerText.Trim() + cpt.ai(); }
                            XmlNodeList _qCarga_infCTeNorm = infCTeNorm.GetElementsByTagName(cpt.Cre());
                            if (_qCarga_infCTeNorm.Count > 0) { _class.infCTeNorm_qCarga += _qCarga_infCTeNorm[0].InnerText.Trim() + cpt.ai(); }
                        }

                        // One infCTeNorm_chave entry for each cpt.JF() element under _ide[0]: each
                        // adds its first cpt.nv() text plus cpt.ai(). Example: texts T1 and T2
                        // give T1+sep+T2+sep.
                        foreach (System.Xml.XmlElement infDoc in _lista_infCteNorm_F2_)
                        {
                            XmlNodeList _chave_infCTeNorm = infDoc.GetElementsByTagName(cpt.nv());
                            if (_chave_infCTeNorm.Count > 0) { _class.infCTeNorm_chave += _chave_infCTeNorm[0].InnerText.Trim() + cpt.ai(); }
                        }

                        // Iterates _lista_, the top-level cpt.JW() matches, and reads only the
                        // first. Its lookups search that whole element, so they can find tags
                        // outside _ide[0].
                        foreach (System.Xml.XmlElement _infCTeA in _lista_)
                        {
                            XmlNodeList _chCTe_infCTeAnu = _infCTeA.GetElementsByTagName(cpt.Jz());
                            if (_chCTe_infCTeAnu.Count > 0) { _class.infCteComp_chCTe = _chCTe_infCTeAnu[0].InnerText.Trim(); }
                            XmlNodeList __nProt_infCTeNorm = _infCTeA.GetElementsByTagName(cpt.CrF());
                            if (__nProt_infCTeNorm.Count > 0) { _class.infCTeNorm_nProt = __nProt_infCTeNorm[0].InnerText.Trim();  }
                            XmlNodeList __dhRecbto_Chave_XML = _infCTeA.GetElementsByTagName(cpt.JK());
                            if (__dhRecbto_Chave_XML.Count > 0) { _class.infCTeNorm_dhRecbto = __dhRecbto_Chave_XML[0].InnerText.Trim(); }
                            XmlNodeList __proPred_infCTeNorm = _infCTeA.GetElementsByTagName(cpt.Crf());
                            if (__proPred_infCTeNorm.Count > 0) { _class.infCTeNorm_proPred = __proPred_infCTeNorm[0].InnerText.Trim(); }
                            XmlNodeList __vCarga_infCTeNorm = _infCTeA.GetElementsByTagName(cpt.CrG());
                            if (__vCarga_infCTeNorm.Count > 0) { _class.infCTeNorm_vCarga = __vCarga_infCTeNorm[0].InnerText.Trim(); }
                            // The same cpt.CrG() lookup as just above on the same element, so
                            // infCTeNorm_vCarga is stored again with the same first match.
                            XmlNodeList __vCarga_infCTeAnu = _infCTeA.GetElementsByTagName(cpt.CrG());
                            if (__vCarga_infCTeAnu.Count > 0) { _class.infCTeNorm_vCarga = __vCarga_infCTeAnu[0].InnerText.Trim(); }
                            break;
                        }
                        // Reached only when every lookup above succeeded. An exception anywhere
                        // earlier leaves this list without a record for the file and also skips
                        // the second extraction below.
                        etx.lista_dados_XML_CTE.Add(_class);
                    }
                    #endregion Pegando os dados de Xml CTE e atribuindo a Classe
                    {
                        #region Pegando os dados de Xml PARA NFe e atribuindo a Classe

                        // Runs on the same document independently of the block above, so a file
                        // containing both cpt.JW() and cpt.Je() elements yields a dados_XML_CTE
                        // record as well as product records. An empty result ends processing here
                        // with nothing added.
                        XmlNodeList _IdentificadorXML = doc.GetElementsByTagName(cpt.Je());
                        if (_IdentificadorXML.Count > 0)
                        {
                            Classe_Danfe.dados_XML_PRODUTOS eun;
                            // The chain needs a cpt.Dw() element inside the first cpt.Je() match
                            // and a cpt.JF() element inside that one. A missing level gives a null
                            // [0], and the next call throws, sending the file to the error log.
                            XmlNodeList _nfe_secundaria___ = ((XmlElement)_IdentificadorXML[0]).GetElementsByTagName(cpt.Dw());
                            XmlNodeList _nfe_secundaria__ = ((XmlElement)_nfe_secundaria___[0]).GetElementsByTagName(cpt.JF());
                            XmlNodeList _identidicaoNFe_ = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.Jx());
                            XmlNodeList _EMIT_ = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.JY());
                            XmlNodeList _DEST_ = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.CQu());
                            XmlNodeList _totais_nfe_ = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.Crg());
                            XmlNodeList _transp_ = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.CrH());
                            XmlNodeList _vol_listas_ = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.Crh());
                            // _info_det_xml_ is searched from _IdentificadorXML[0], outside the
                            // cpt.Dw() element, unlike the lists above.
                            XmlNodeList _info_det_xml_ = ((XmlElement)_IdentificadorXML[0]).GetElementsByTagName(cpt.CrI());
                            XmlNodeList _info_det_xml_3_ = null;
                            // If the cpt.JX() lookup throws, the same element is searched for
                            // cpt.cBC() instead. When _info_det_xml_ is empty, _info_det_xml_[0]
                            // is null and the retry throws too; that exception is not caught here
                            // and goes to the outer handler.
                            try
                            {
                                _info_det_xml_3_ = ((XmlElement)_info_det_xml_[0]).GetElementsByTagName(cpt.JX());
                            }
                            catch (Exception)
                            {
                                _info_det_xml_3_ = ((XmlElement)_info_det_xml_[0]).GetElementsByTagName(cpt.cBC());
                            }
                            // infAdFisco drives the record loop below, where each of its elements
                            // yields one product record. protXML supplies only infCpl_XML.
                            XmlNodeList infAdFisco = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.Cri());
                            XmlNodeList protXML = ((XmlElement)_nfe_secundaria__[0]).GetElementsByTagName(cpt.CrJ());
                            // This first instance carries only the Chave_XML, nProt and dhRecbto
                            // used by the duplicate and nProt checks below. It is never appended,
                            // because the loop below replaces eun with a new instance for each
                            // element.
                            eun = new Classe_Danfe.dados_XML_PRODUTOS();
                            // Runs once for each cpt.JX() or cpt.cBC() match. Later matches
                            // overwrite Chave_XML, nProt and dhRecbto, so the checks below see the
                            // last match's values, and one lista_de_caminhos entry is built per
                            // match.
                            foreach (System.Xml.XmlElement _teste___ in _info_det_xml_3_)
                            {
                                XmlNodeList _Id_XML = _teste___.GetElementsByTagName(cpt.Jg());
                                // _Id_XML[0] is read without a count check, so a match lacking
                                // cpt.Jg() throws here and the file is logged.
                                eun.Chave_XML = _Id_XML[0].InnerText.Trim();

                                lista_de_caminhos lista_caminhos = new lista_de_caminhos();
                                lista_caminhos.chave = eun.Chave_XML;
                                lista_caminhos.caminho = caminhoXML;
                                // Substring(25, 9) takes the nine characters at zero-based
                                // positions 25 to 33. A key shorter than 34 characters throws
                                // ArgumentOutOfRangeException. Example: for a 44-character key,
                                // numero is characters 26 through 34 counted from one.
                                lista_caminhos.numero = eun.Chave_XML.Substring(25, 9);
                                lista_caminhos.Nome_do_arquivo = filenome;
                                // The entry is added only while the form's adicionarOcaminho field
                                // equals cpt.E(); otherwise it is built and dropped.
                                if (adicionarOcaminho == cpt.E()) { lista_lista_de_caminhos.Add(lista_caminhos); }
                                XmlNodeList _nProt_ = _teste___.GetElementsByTagName(cpt.CrF());
                                if (_nProt_.Count > 0) { eun.nProt = _nProt_[0].InnerText.Trim(); }
                                XmlNodeList _DHRecbto_ = _teste___.GetElementsByTagName(cpt.JK());
                                if (_DHRecbto_.Count > 0)
                                {
                                    eun.dhRecbto = _DHRecbto_[0].InnerText.Trim();
                                    // DateTime.Parse uses the current culture. For text carrying a
                                    // UTC offset it converts the moment to the machine's local
                                    // time before formatting with the cpt.Fr() pattern, so the
                                    // stored text can differ from the clock time in the document.
                                    // Text that does not parse throws FormatException, and the
                                    // file is logged.
                                    DateTime _DHRecbto__ = DateTime.Parse(eun.dhRecbto);
                                    eun.dhRecbto = _DHRecbto__.ToString(cpt.Fr());
                                }
                            }
                            string xml_acertarArquivo = cpt.E();
                            // Duplicate guard: if etz.lista_dados_XML_PRODUTOS already holds a
                            // record with the last key read above, the marker becomes cpt.CP().
                            // The block below runs only while the marker still equals cpt.E().
                            var xmlcriados = etz.lista_dados_XML_PRODUTOS.Where(x => x.Chave_XML == eun.Chave_XML).ToList();
                            if (xmlcriados.Count() > 0) {  xml_acertarArquivo = cpt.CP(); }
                            if (xml_acertarArquivo == cpt.E())
                            {
                                // Records are produced only when nProt differs from cpt.E(). nProt
                                // is set by the cpt.CrF() lookup above; without a match it keeps
                                // the value the new instance started with.
                                if (eun.nProt != cpt.E())
                                {

                                    #region NR2

                                    // One new record per infAdFisco element. Header, party,
                                    // totals, transport and volume data are read again from the
                                    // document for every record, so each product record carries
                                    // its own full copy of them.
                                    foreach (System.Xml.XmlElement nr2 in infAdFisco)
                                    {
                                        eun = new Classe_Danfe.dados_XML_PRODUTOS();

                                        // Reflection sets every public string property of the new
                                        // record to cpt.E(), so string properties whose tags are
                                        // absent hold that value. Fields and non-string properties
                                        // keep their initial values. A string property without a
                                        // public setter would make SetValue throw.
                                        foreach (var property in eun.GetType().GetProperties())
                                        {
                                            if (property.PropertyType == typeof(string))
                                            {
                                                property.SetValue(eun, cpt.E(), null);
                                            }
                                        }

                                        // No break, so when protXML has several elements, the last
                                        // one containing cpt.Crj() decides infCpl_XML.
                                        foreach (System.Xml.XmlElement __infaAd__ in protXML)
                                        {
                                            XmlNodeList __infAdic_infoAdFisco_ = __infaAd__.GetElementsByTagName(cpt.Crj());
                                            if (__infAdic_infoAdFisco_.Count > 0) { eun.infCpl_XML = __infAdic_infoAdFisco_[0].InnerText.Trim(); }

                                        }

                                        // Repeats the key, nProt and dhRecbto reading for the new
                                        // record. As above, the last match wins, and a match
                                        // without cpt.Jg() throws.
                                        foreach (System.Xml.XmlElement _chave_prot_ in _info_det_xml_3_)
                                        {
                                            XmlNodeList _Id_XML_ = _chave_prot_.GetElementsByTagName(cpt.Jg());
                                            eun.Chave_XML = _Id_XML_[0].InnerText.Trim();
                                            XmlNodeList _nProt_XML_ = _chave_prot_.GetElementsByTagName(cpt.CrF());
                                            if (_nProt_XML_.Count > 0) { eun.nProt = _nProt_XML_[0].InnerText.Trim(); }
                                            XmlNodeList _dhRecbto_XML_ = _chave_prot_.GetElementsByTagName(cpt.JK());
                                            if (_dhRecbto_XML_.Count > 0)
                                            {
                                                string _recebimento_ = _dhRecbto_XML_[0].InnerText.Trim();
                                                DateTime _DHRecbto_XML_ = DateTime.Parse(_recebimento_);
                                                eun.dhRecbto = _DHRecbto_XML_.ToString(cpt.Fr());
                                            }
                                        }

                                            // No break, so each cpt.Jx() element under the
                                            // cpt.JF() element overwrites these header fields, and
                                            // the last one decides them.
                                            foreach (System.Xml.XmlElement _Identificadores_XML_ in _identidicaoNFe_)
                                            {
                                            #region Pegando Numero - Data Emissao - Serie - Modelo - Municipio - Finalidade - Natureza
                                            XmlNodeList __cNF_XML_ = _Identificadores_XML_.GetElementsByTagName(cpt.CrK());
                                            // Read without a count check, so a cpt.Jx() element
                                            // lacking cpt.CrK() throws here.
                                            eun.Numero_XML = __cNF_XML_[0].InnerText.Trim();
                                            XmlNodeList __dhEmi_XML_ = _Identificadores_XML_.GetElementsByTagName(cpt.Jj());
                                            if (__dhEmi_XML_.Count > 0)
                                            {
                                                string _data_ = __dhEmi_XML_[0].InnerText.Trim();
                                                // Parsed with the current culture and reformatted
                                                // with the cpt.aC() pattern. An offset in the text
                                                // is converted to local time first, which can move
                                                // the date to the previous or next day when the time
                                                // is near midnight.
                                                DateTime _Saida_ = DateTime.Parse(_data_);
                                                eun.DataEmissao_XML = _Saida_.ToString(cpt.aC()); /// Data Emissão
                                            }
                                            XmlNodeList _serie_xml_ = _Identificadores_XML_.GetElementsByTagName(cpt.CQy());
                                            if (_serie_xml_.Count > 0)
                                            {
                                                // PadLeft(3, '0') only adds zeros on the left: "1"
                                                // becomes "001", "12" becomes "012", and text of
                                                // three or more characters is kept as it is.
                                                eun.Serie_XML = _serie_xml_[0].InnerText.Trim().PadLeft(3, '0'); /// Serie
                                            }

                                            // Modelo_XML, cMun_Emitente_XML, Finalidade_XML and
                                            // natOp_XML store the raw trimmed text with no
                                            // mapping.
                                            XmlNodeList _Modelo_xml_XML_ = _Identificadores_XML_.GetElementsByTagName(cpt.CQY());
                                            if (_Modelo_xml_XML_.Count > 0)
                                            {
                                                eun.Modelo_XML = _Modelo_xml_XML_[0].InnerText.Trim(); /// Modelo
                                            }
                                            XmlNodeList _cMunFG_XML = _Identificadores_XML_.GetElementsByTagName(cpt.Crk());
                                            if (_cMunFG_XML.Count > 0)
                                            {
                                                eun.cMun_Emitente_XML = _cMunFG_XML[0].InnerText.Trim();
                                            }

                                            XmlNodeList _finNFe_XML_ = _Identificadores_XML_.GetElementsByTagName(cpt.CrL());
                                            if (_finNFe_XML_.Count > 0)
                                            {
                                                eun.Finalidade_XML = _finNFe_XML_[0].InnerText.Trim();
                                            }
                                            XmlNodeList _natOp_XML = _Identificadores_XML_.GetElementsByTagName(cpt.CQx());
                                            if (_natOp_XML.Count > 0)
                                            {
                                                eun.natOp_XML = _natOp_XML[0].InnerText.Trim();
                                            }
                                            #endregion
                                        }
                                            // Only the first emitter element is read. The
                                            // cpt.CqP() lookup runs after cpt.o(), so when both
                                            // are present CNPJ_Emitente_XML ends up with the
                                            // cpt.CqP() text.
                                            foreach (System.Xml.XmlElement _Emitente_XML_ in _EMIT_)
                                            {
                                                XmlNodeList _xNome_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.JH());
                                                if (_xNome_Emitente_XML_.Count > 0) { eun.xNome_Emitente_XML = _xNome_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _CNPJ_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.o());
                                                if (_CNPJ_Emitente_XML_.Count > 0) { eun.CNPJ_Emitente_XML = _CNPJ_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _CPF_Emitente = _Emitente_XML_.GetElementsByTagName(cpt.CqP());
                                                if (_CPF_Emitente.Count > 0) { eun.CNPJ_Emitente_XML = _CPF_Emitente[0].InnerText.Trim(); }
                                                XmlNodeList _xLgr_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.CqR());
                                                if (_xLgr_Emitente_XML_.Count > 0) { eun.xLgr_Emitente_XML = _xLgr_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _nro_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.Cqr());
                                                if (_nro_Emitente_XML_.Count > 0) { eun.nro_Emitente_XML = _nro_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _xCpl_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.CqS());
                                                if (_xCpl_Emitente_XML_.Count > 0) { eun.xCpl_Emitente_XML = _xCpl_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _xBairro_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.Cqs());
                                                if (_xBairro_Emitente_XML_.Count > 0) { eun.xBairro_Emitente_XML = _xBairro_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _xMun_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.Cqt());
                                                if (_xMun_Emitente_XML_.Count > 0) { eun.xMun_Emitente_XML = _xMun_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _UF_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.q());
                                                if (_UF_Emitente_XML_.Count > 0) { eun.UF_Emitente_XML = _UF_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _CEP_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.Q());
                                                if (_CEP_Emitente_XML_.Count > 0) { eun.CEP_Emitente_XML = _CEP_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _IE_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.Jh());
                                                if (_IE_Emitente_XML_.Count > 0) { eun.IE_Emitente_XML = _IE_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _Fone_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.CqQ());
                                                if (_Fone_Emitente_XML_.Count > 0) { eun.fone_Emitente_XML = _Fone_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _IM_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.Crl());
                                                if (_IM_Emitente_XML_.Count > 0) { eun.IM_Emitente_XML = _IM_Emitente_XML_[0].InnerText.Trim(); }
                                                XmlNodeList _IEST_Emitente_XML_ = _Emitente_XML_.GetElementsByTagName(cpt.CRk());
                                                if (_IEST_Emitente_XML_.Count > 0) { eun.IEST_Emitente_XML = _IEST_Emitente_XML_[0].InnerText.Trim(); }
                                                break;
                                            }
                                            // No break here, unlike the emitter loop. With several
                                            // matches, each tag found is overwritten by the last
                                            // element that has it, and CNPJ_Destinatario_XML
                                            // likewise ends with the cpt.CqP() text when both tags
                                            // exist.
                                            foreach (System.Xml.XmlElement _DEST2_XML_ in _DEST_)
                                            {
                                                XmlNodeList _xNome_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.JH());
                                                if (_xNome_Destinatario_XML.Count > 0) { eun.xNome_Destinatario_XML = _xNome_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _CNPJ_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.o());
                                                if (_CNPJ_Destinatario_XML.Count > 0) { eun.CNPJ_Destinatario_XML = _CNPJ_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _CPF_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.CqP());
                                                if (_CPF_Destinatario_XML.Count > 0) { eun.CNPJ_Destinatario_XML = _CPF_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _xLgr_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.CqR());
                                                if (_xLgr_Destinatario_XML.Count > 0) { eun.xLgr_Destinatario_XML = _xLgr_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _nro_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.Cqr());
                                                if (_nro_Destinatario_XML.Count > 0) { eun.nro_Destinatario_XML = _nro_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _xCpl_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.CqS());
                                                if (_xCpl_Destinatario_XML.Count > 0) { eun.xCpl_Destinatario_XML = _xCpl_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _xBairro_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.Cqs());
                                                if (_xBairro_Destinatario_XML.Count > 0) { eun.xBairro_Destinatario_XML = _xBairro_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _xMun_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.Cqt());
                                                if (_xMun_Destinatario_XML.Count > 0) { eun.xMun_Destinatario_XML = _xMun_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _UF_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.q());
                                                if (_UF_Destinatario_XML.Count > 0) { eun.UF_Destinatario_XML = _UF_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _CEP_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.Q());
                                                if (_CEP_Destinatario_XML.Count > 0) { eun.CEP_Destinatario_XML = _CEP_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _IE_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.Jh());
                                                if (_IE_Destinatario_XML.Count > 0) { eun.IE_Destinatario_XML = _IE_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _fone_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.CqQ());
                                                if (_fone_Destinatario_XML.Count > 0) { eun.fone_Destinatario_XML = _fone_Destinatario_XML[0].InnerText.Trim(); }
                                                XmlNodeList _email_Destinatario_XML = _DEST2_XML_.GetElementsByTagName(cpt.Ma());
                                                if (_email_Destinatario_XML.Count > 0) { eun.email_Destinatario_XML = _email_Destinatario_XML[0].InnerText.Trim(); }
                                            }


                                            foreach (System.Xml.XmlElement _toal_ in _totais_nfe_)
                                            {
                                                XmlNodeList _vNF_XML2 = _toal_.GetElementsByTagName(cpt.JI());
                                                if (_vNF_XML2.Count > 0) { eun.vNF_XML = Convert.ToDouble(_vNF_XML2[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }

                                                XmlNodeList _vProd_XML_ = _toal_.GetElementsByTagName(cpt.CrQ());
                                                if (_vProd_XML_.Count > 0) { eun.vProd_total = Convert.ToDouble(_vProd_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vBC_XML_ = _toal_.GetElementsByTagName(cpt.CRP());
                                                if (_vBC_XML_.Count > 0) { eun.vBC_icms_XML = Convert.ToDouble(_vBC_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vICMS_XML_ = _toal_.GetElementsByTagName(cpt.CRQ());
                                                if (_vICMS_XML_.Count > 0) { eun.vICMS_XML = Convert.ToDouble(_vICMS_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vBCST_XML_ = _toal_.GetElementsByTagName(cpt.CrS());
                                                if (_vBCST_XML_.Count > 0) { eun.vBCST_XML = Convert.ToDouble(_vBCST_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vST_XML_ = _toal_.GetElementsByTagName(cpt.cBc());
                                                if (_vST_XML_.Count > 0) { eun.vST_XML = Convert.ToDouble(_vST_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vPIS_XML_ = _toal_.GetElementsByTagName(cpt.cBD());
                                                if (_vPIS_XML_.Count > 0) { eun.vII_XML = Convert.ToDouble(_vPIS_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vFCPUFRemet_XML_ = _toal_.GetElementsByTagName(cpt.cBd());
                                                if (_vFCPUFRemet_XML_.Count > 0) { eun.vICMSUFRemet_XML = Convert.ToDouble(_vFCPUFRemet_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vICMSUFDest_XML_ = _toal_.GetElementsByTagName(cpt.cBE());
                                                if (_vICMSUFDest_XML_.Count > 0) { eun.vICMSUFDest_XML = Convert.ToDouble(_vICMSUFDest_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vFrete_XML_ = _toal_.GetElementsByTagName(cpt.Crq());
                                                if (_vFrete_XML_.Count > 0) { eun.vFrete_XML = Convert.ToDouble(_vFrete_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vSeg_XML_ = _toal_.GetElementsByTagName(cpt.CrW());
                                                if (_vSeg_XML_.Count > 0) { eun.vSeg_XML = Convert.ToDouble(_vSeg_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                // The same cpt.Crq() lookup as above on the same
                                                // element, so vFrete_XML gets the same value again.
                                                XmlNodeList _vFrete_XML_2 = _toal_.GetElementsByTagName(cpt.Crq());
                                                if (_vFrete_XML_2.Count > 0) { eun.vFrete_XML = Convert.ToDouble(_vFrete_XML_2[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vDesc_XML_ = _toal_.GetElementsByTagName(cpt.CrR());
                                                if (_vDesc_XML_.Count > 0) { eun.vDesc_XML = Convert.ToDouble(_vDesc_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vOutro_XML2 = _toal_.GetElementsByTagName(cpt.Crr());
                                                if (_vOutro_XML2.Count > 0) { eun.vOutro_XML = Convert.ToDouble(_vOutro_XML2[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vEsporte_XML_ = _toal_.GetElementsByTagName(cpt.cBe());
                                                if (_vEsporte_XML_.Count > 0) { eun.vFCPUFDest_XML = Convert.ToDouble(_vEsporte_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList _vTotTrib_XML_ = _toal_.GetElementsByTagName(cpt.CRy());
                                                if (_vTotTrib_XML_.Count > 0) { eun.vTotTrib_XML = Convert.ToDouble(_vTotTrib_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                            }

                                        // No break, so the last transport element decides each
                                        // field. The code-to-text mapping tests the same getters
                                        // as IDE_tpServ plus cpt.Oo(), each with its own
                                        // replacement text; unmatched text is kept as read.
                                        foreach (System.Xml.XmlElement _modalidade_frete in _transp_)
                                        {
                                            XmlNodeList _modFrete_transporta_XML_ = _modalidade_frete.GetElementsByTagName(cpt.cBF());
                                            if (_modFrete_transporta_XML_.Count > 0)
                                            {
                                                eun.modFrete_transporta_XML = _modFrete_transporta_XML_[0].InnerText.Trim();
                                                if (eun.modFrete_transporta_XML == cpt.DL()) { eun.modFrete_transporta_XML = cpt.cBf(); }
                                                if (eun.modFrete_transporta_XML == cpt.at()) { eun.modFrete_transporta_XML = cpt.cBG(); }
                                                if (eun.modFrete_transporta_XML == cpt.fi()) { eun.modFrete_transporta_XML = cpt.cBg(); }
                                                if (eun.modFrete_transporta_XML == cpt.fJ()) { eun.modFrete_transporta_XML = cpt.cBH(); }
                                                if (eun.modFrete_transporta_XML == cpt.hP()) { eun.modFrete_transporta_XML = cpt.cBh(); }
                                                if (eun.modFrete_transporta_XML == cpt.Oo()) { eun.modFrete_transporta_XML = cpt.cBI(); }
                                            }
                                            // These lookups search the whole transport element, so
                                            // a nested element with the same tag supplies the
                                            // value if it comes first in document order.
                                            XmlNodeList _CNPJ_transporta_XML = _modalidade_frete.GetElementsByTagName(cpt.o());
                                            if (_CNPJ_transporta_XML.Count > 0) { eun.CNPJ_transporta_XML = _CNPJ_transporta_XML[0].InnerText.Trim(); }

                                            XmlNodeList _xNome_transporta_XML = _modalidade_frete.GetElementsByTagName(cpt.JH());
                                            if (_xNome_transporta_XML.Count > 0) { eun.xNome_transporta_XML = _xNome_transporta_XML[0].InnerText.Trim(); }

                                            XmlNodeList _IE_transporta_XML = _modalidade_frete.GetElementsByTagName(cpt.Jh());
                                            if (_IE_transporta_XML.Count > 0) { eun.IE_transporta_XML = _IE_transporta_XML[0].InnerText.Trim(); }

                                            XmlNodeList _xEnder_transporta_XML = _modalidade_frete.GetElementsByTagName(cpt.cBi());
                                            if (_xEnder_transporta_XML.Count > 0) { eun.xEnder_transporta_XML = _xEnder_transporta_XML[0].InnerText.Trim(); }

                                            XmlNodeList _xMun_transporta_XML = _modalidade_frete.GetElementsByTagName(cpt.Cqt());
                                            if (_xMun_transporta_XML.Count > 0) { eun.xMun_transporta_XML = _xMun_transporta_XML[0].InnerText.Trim(); }

                                            XmlNodeList _UF_transporta_XML = _modalidade_frete.GetElementsByTagName(cpt.q());
                                            if (_UF_transporta_XML.Count > 0) { eun.UF_transporta_XML = _UF_transporta_XML[0].InnerText.Trim(); }
                                        }


                                        // Quantities and weights are added with += across all
                                        // volume elements, while esp and marca keep the last
                                        // element's text. Example: if the new record starts at 0,
                                        // volumes with pesoL 10.5 and 4.5 leave
                                        // pesoL_transporta_XML at 15.
                                        foreach (System.Xml.XmlElement _qtdt_vol_ in _vol_listas_)
                                        {
                                            XmlNodeList _qvol_transporta_XML = _qtdt_vol_.GetElementsByTagName(cpt.cBJ());
                                            if (_qvol_transporta_XML.Count > 0) { eun.qVol_transporta_XML += Convert.ToDouble(_qvol_transporta_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                            XmlNodeList _esp_transporta_XML = _qtdt_vol_.GetElementsByTagName(cpt.cBj());
                                            if (_esp_transporta_XML.Count > 0) { eun.esp_transporta_XML = _esp_transporta_XML[0].InnerText.Trim(); }
                                            XmlNodeList _marca_transporta_XML = _qtdt_vol_.GetElementsByTagName(cpt.cBK());
                                            if (_marca_transporta_XML.Count > 0) { eun.marca_transporta_XML = _marca_transporta_XML[0].InnerText.Trim(); }
                                            XmlNodeList _pesoL_transporta_XML = _qtdt_vol_.GetElementsByTagName(cpt.cBk());
                                            if (_pesoL_transporta_XML.Count > 0) { eun.pesoL_transporta_XML += Convert.ToDouble(_pesoL_transporta_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                            XmlNodeList _pesoB_transporta_XML = _qtdt_vol_.GetElementsByTagName(cpt.cBL());
                                            if (_pesoB_transporta_XML.Count > 0) { eun.pesoB_transporta_XML += Convert.ToDouble(_pesoB_transporta_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                        }

                                        // From here on the lookups search only the current nr2
                                        // element, so these values differ from record to record.
                                        // Each takes the first match anywhere inside nr2.
                                        XmlNodeList CFOP_XML_ = nr2.GetElementsByTagName(cpt.Ie());
                                        if (CFOP_XML_.Count > 0) { eun.CFOP_XML = CFOP_XML_[0].InnerText.Trim(); }

                                        XmlNodeList uCom_XML_ = nr2.GetElementsByTagName(cpt.CrM());
                                        if (uCom_XML_.Count > 0) { eun.uCom_XML = uCom_XML_[0].InnerText.Trim(); }

                                        XmlNodeList qCom_XML_ = nr2.GetElementsByTagName(cpt.Crm());
                                        if (qCom_XML_.Count > 0) { eun.qCom_XML = qCom_XML_[0].InnerText.Trim(); }

                                        XmlNodeList vUnCom_XML_ = nr2.GetElementsByTagName(cpt.Crn());
                                        if (vUnCom_XML_.Count > 0) { eun.vUnCom_XML = vUnCom_XML_[0].InnerText.Trim(); }

                                        XmlNodeList cProd_XML_ = nr2.GetElementsByTagName(cpt.CrO());
                                        // Codigo__XML, Codigo_EAN_XML, Codigo_EAN_trib_XML,
                                        // Descricao__XML, NCM_XML and CEST_XML store trimmed text
                                        // unchanged.
                                        if (cProd_XML_.Count > 0) { eun.Codigo__XML = cProd_XML_[0].InnerText.Trim(); }

                                        XmlNodeList cEAN_XML_ = nr2.GetElementsByTagName(cpt.jK());
                                        if (cEAN_XML_.Count > 0) { eun.Codigo_EAN_XML = cEAN_XML_[0].InnerText.Trim(); }

                                        XmlNodeList cEANTrib_XML_ = nr2.GetElementsByTagName(cpt.Cro());
                                        if (cEANTrib_XML_.Count > 0) { eun.Codigo_EAN_trib_XML = cEANTrib_XML_[0].InnerText.Trim(); }

                                        XmlNodeList xProd_XML_ = nr2.GetElementsByTagName(cpt.CrP());
                                        if (xProd_XML_.Count > 0) { eun.Descricao__XML = xProd_XML_[0].InnerText.Trim(); }

                                        XmlNodeList NCM_XML_ = nr2.GetElementsByTagName(cpt.jk());
                                        if (NCM_XML_.Count > 0) { eun.NCM_XML = NCM_XML_[0].InnerText.Trim(); }


                                        XmlNodeList CEST_XML_ = nr2.GetElementsByTagName(cpt.jL());
                                        if (CEST_XML_.Count > 0) { eun.CEST_XML = CEST_XML_[0].InnerText.Trim(); }

                                        // vUnCom is read twice from the same tag: as text into
                                        // vUnCom_XML above and as a parsed double here.
                                        XmlNodeList vUnComm_XML_ = nr2.GetElementsByTagName(cpt.Crn());
                                        if (vUnComm_XML_.Count > 0) { eun.Valor_contabil_unitario_XML = Convert.ToDouble(vUnComm_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }

                                        XmlNodeList vProd_XML_ = nr2.GetElementsByTagName(cpt.CrQ());
                                        if (vProd_XML_.Count > 0) { eun.Valor_contabil_XML = Convert.ToDouble(vProd_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }

                                        // Overwrites the vFrete_XML read from the totals whenever
                                        // this nr2 element contains the tag, so the record keeps
                                        // the item's value.
                                        XmlNodeList vFrete_XML_ = nr2.GetElementsByTagName(cpt.Crq());
                                        if (vFrete_XML_.Count > 0) { eun.vFrete_XML = Convert.ToDouble(vFrete_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }


                                        XmlNodeList vDesc_XML_ = nr2.GetElementsByTagName(cpt.CrR());
                                        // The item's value goes into vDesc_prod_XML, so vDesc_XML
                                        // keeps the figure from the totals.
                                        if (vDesc_XML_.Count > 0) { eun.vDesc_prod_XML = Convert.ToDouble(vDesc_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }

                                        XmlNodeList CFOP_2_XML_ = nr2.GetElementsByTagName(cpt.CrR());
                                        if (CFOP_2_XML_.Count > 0) { vNF_total = Convert.ToDouble(CFOP_2_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }


                                        XmlNodeList CFOP_11_XML_ = nr2.GetElementsByTagName(cpt.CrW());
                                        // Overwrites the vSeg_XML read from the totals whenever
                                        // this nr2 element contains the tag.
                                        if (CFOP_11_XML_.Count > 0) { eun.vSeg_XML = Convert.ToDouble(CFOP_11_XML_[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }

                                        XmlNodeList infAdProd_XML_ = nr2.GetElementsByTagName(cpt.cBl());
                                        // infAdProd_XML is the joined trimmed text of the first
                                        // cpt.cBl() element inside the item.
                                        if (infAdProd_XML_.Count > 0) { eun.infAdProd_XML = infAdProd_XML_[0].InnerText.Trim(); }

                                        #region grupo ICMS

                                        XmlNodeList ICMS_XML_ = nr2.GetElementsByTagName(cpt.kd());
                                        if (ICMS_XML_.Count > 0)
                                        {
                                            // Every cpt.kd() element inside nr2 is visited with no
                                            // break, so a later one overwrites the fields it
                                            // contains. Inside each element the lookups again
                                            // reach all descendants.
                                            foreach (System.Xml.XmlElement xmlICMS in ICMS_XML_)
                                            {
                                                XmlNodeList pICMS_XML = xmlICMS.GetElementsByTagName(cpt.CRp());
                                                if (pICMS_XML.Count > 0) { eun.Aliquota_XML = Convert.ToDouble(pICMS_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList vBC_XML = xmlICMS.GetElementsByTagName(cpt.CRP());
                                                if (vBC_XML.Count > 0) { eun.base_de_calculo_XML = Convert.ToDouble(vBC_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList vICMS_XML = xmlICMS.GetElementsByTagName(cpt.CRQ());
                                                if (vICMS_XML.Count > 0) { eun.valor_icms_XML = Convert.ToDouble(vICMS_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                // The guard checks only cpt.jm(). The cpt.Crw() list
                                                // is indexed directly, so this step expects both
                                                // tags; if cpt.Crw() is missing, the null element
                                                // throws and the file is logged. Example: texts A
                                                // and B give A + cpt.aa() + B.
                                                XmlNodeList CST_90_csosn_XML = xmlICMS.GetElementsByTagName(cpt.Crw());
                                                XmlNodeList CST_90_XML = xmlICMS.GetElementsByTagName(cpt.jm());
                                                if (CST_90_XML.Count > 0) { eun.CST_XML = CST_90_csosn_XML[0].InnerText.Trim() + cpt.aa() + CST_90_XML[0].InnerText.Trim(); }
                                                XmlNodeList csosn_XML = xmlICMS.GetElementsByTagName(cpt.CrX());
                                                // Assigned after the combined value, so when
                                                // cpt.CrX() is present it replaces that value in
                                                // CST_XML.
                                                if (csosn_XML.Count > 0) { eun.CST_XML = csosn_XML[0].InnerText.Trim(); }
                                                XmlNodeList aliq_pCredSN_XML = xmlICMS.GetElementsByTagName(cpt.Crx());
                                                // aliquota_pCredSN_XML and valor_vCredICMSSN_XML are
                                                // parsed like the totals, so unparsable text aborts
                                                // the file.
                                                if (aliq_pCredSN_XML.Count > 0) { eun.aliquota_pCredSN_XML = Convert.ToDouble(aliq_pCredSN_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList vCredICMSSN_XML = xmlICMS.GetElementsByTagName(cpt.CrY());
                                                if (vCredICMSSN_XML.Count > 0) { eun.valor_vCredICMSSN_XML = Convert.ToDouble(vCredICMSSN_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                            }
                                        }
                                        #endregion

                                        #region grupo IPI

                                        XmlNodeList IPI_XML_ = nr2.GetElementsByTagName(cpt.CXa());
                                        // Runs only when nr2 contains cpt.CXa(). Values are parsed
                                        // like the totals, and a failed parse sends the file to
                                        // the error log.
                                        if (IPI_XML_.Count > 0)
                                        {
                                            foreach (System.Xml.XmlElement xmlICMS in IPI_XML_)
                                            {
                                                // These lookups search nr2, the whole item, so each
                                                // pass stores the first cpt.Crv() and cpt.CrV()
                                                // matches inside the item.
                                                XmlNodeList pIPI_XML = nr2.GetElementsByTagName(cpt.Crv());
                                                if (pIPI_XML.Count > 0) { eun.pIPI_prod_XML = Convert.ToDouble(pIPI_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                                XmlNodeList vIPI_XML = nr2.GetElementsByTagName(cpt.CrV());
                                                if (vIPI_XML.Count > 0) { eun.vIPI_prod_XML = Convert.ToDouble(vIPI_XML[0].InnerText.Trim().Replace(cpt.aA(), cpt.Dx())); }
                                            }
                                        }
                                        #endregion

                                        // The record is tagged with the caller's file name before
                                        // it is stored.
                                        eun.Nome_do_arquivo = filenome;
                                        // Each finished record is appended at once. If a later
                                        // record fails, the earlier ones from this file stay in
                                        // the list, and the duplicate guard above makes a later
                                        // read of the same key add nothing.
                                        etz.lista_dados_XML_PRODUTOS.Add(eun);
                                    }
                                    #endregion NR2
                                }

                            }

                        }
                        #endregion Pegando os dados de Xml PARA NFe e atribuindo a Classe

                    }
                }

            }
            catch (Exception)
            {
                // Any exception from either extraction ends up here, and the exception itself is
                // not kept. The path, followed by a newline, is appended to Lista_de_log_de_erros
                // unless caminhoXML equals cpt.E(). Records and path entries added before the
                // failure are not removed.
                if (caminhoXML != cpt.E())
                {
                    Lista_de_log_de_erros += caminhoXML + Environment.NewLine;
                }
            }
            // Runs whether the file succeeded or not, letting the form process pending window
            // messages before returning. Handlers that run during DoEvents see the shared lists
            // already updated.
            Application.DoEvents();
        }
    }
}
