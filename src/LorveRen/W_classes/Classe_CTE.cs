/*
 * Holds flattened records of text values: Classe_CTE owns a list, and each entry in it is a
 * dados_XML_CTE whose properties are all string auto-properties with public getters and setters.
 * Nothing here reads, parses, validates or converts data. Whatever fills a record sets its
 * properties one by one and adds the record to lista_dados_XML_CTE, and readers walk that list.
 * Property names are grouped by prefix (IDE_, COMPL_, EMIT_, REM_, exped_, RECEB_, DEST_, VPREST_,
 * imp_, infCTeNorm_ and a few smaller ones), so each record is one wide row with a single slot per
 * name. Properties that are never set stay null.
 */
using System.Collections.Generic;

namespace LorveRen.W_classes {
    /// <summary>
    /// Has no constructor or methods of its own. Its only state is the list field, so an instance
    /// is just a holder that callers create, fill and pass around.
    /// </summary>
    public class Classe_CTE {

        /// <summary>
        /// Initialized at declaration, so a new Classe_CTE starts with an empty, non-null list.
        /// Because it is a public field rather than a read-only property, any caller can replace
        /// the whole list or set it to null, and readers that assume it is non-null depend on
        /// nobody doing so. The list keeps insertion order and accepts duplicate and null entries.
        /// It has no key, so finding a record means scanning it, for example by comparing
        /// Nome_do_arquivo.
        /// </summary>
        public List<dados_XML_CTE> lista_dados_XML_CTE = new List<dados_XML_CTE>();

        /// <summary>
        /// Nested and public, so outside code names it Classe_CTE.dados_XML_CTE. It has no link
        /// back to an owning Classe_CTE, so one record can sit in several lists or in none. With no
        /// constructor, instances come from new plus setters or an object initializer, and every
        /// property begins as null. Null differs from an empty string for code that tests for
        /// absence with == null instead of string.IsNullOrEmpty.
        /// </summary>
        public class dados_XML_CTE {

            /// <summary>
            /// Belongs to none of the prefix groups. It is a plain string like the rest, so nothing
            /// here ties it to a real path or checks that two records carry different values.
            /// </summary>
            public string Nome_do_arquivo { get; set; }

            /// <summary>
            /// Starts the IDE_ group. Every value here and in later groups is raw text, so a
            /// consumer that needs a number or a date must parse it and choose the culture itself.
            /// For example, "1234.50" parsed with double.Parse under a culture whose decimal
            /// separator is a comma gives a different number or fails, while the invariant culture
            /// gives 1234.5.
            /// </summary>
            public string IDE_cUF { get; set; }

            public string IDE_cCT { get; set; }

            public string IDE_CFOP { get; set; }

            public string IDE_natOp { get; set; }

            public string IDE_mod { get; set; }

            public string IDE_serie { get; set; }

            public string IDE_nCT { get; set; }

            public string IDE_dhEmi { get; set; }

            public string IDE_tpImp { get; set; }

            public string IDE_tpEmis { get; set; }

            public string IDE_cDV { get; set; }

            public string IDE_tpAmb { get; set; }

            public string IDE_tpCTe { get; set; }

            public string IDE_procEmi { get; set; }

            public string IDE_verProc { get; set; }

            public string IDE_indGlobalizado { get; set; }

            public string IDE_cMunEnv { get; set; }

            public string IDE_xMunEnv { get; set; }

            public string IDE_UFEnv { get; set; }

            public string IDE_modal { get; set; }

            public string IDE_tpServ { get; set; }

            public string IDE_cMunIni { get; set; }

            public string IDE_xMunIni { get; set; }

            public string IDE_UFIni { get; set; }

            public string IDE_cMunFim { get; set; }

            public string IDE_xMunFim { get; set; }

            public string IDE_UFFim { get; set; }

            public string IDE_retira { get; set; }

            public string IDE_xDetRetira { get; set; }

            public string IDE_indIEToma { get; set; }

            public string IDE_toma3 { get; set; }

            public string IDE_toma4 { get; set; }

            /// <summary>
            /// From here, the IDE_ group also holds names such as xNome and xLgr, which reappear
            /// under EMIT_, REM_, exped_, RECEB_ and DEST_. Each prefix's copy is an independent
            /// property, so setting one never fills the others.
            /// </summary>
            public string IDE_CNPJ { get; set; }

            public string IDE_CPF { get; set; }

            public string IDE_IE { get; set; }

            public string IDE_xNome { get; set; }

            public string IDE_xFant { get; set; }

            public string IDE_fone { get; set; }

            public string IDE_enderToma { get; set; }

            public string IDE_xLgr { get; set; }

            public string IDE_nro { get; set; }

            public string IDE_xCpl { get; set; }

            public string IDE_xBairro { get; set; }

            public string IDE_cMun { get; set; }

            public string IDE_xMun { get; set; }

            public string IDE_CEP { get; set; }

            public string IDE_UF { get; set; }

            public string IDE_cPais { get; set; }

            public string IDE_xPais { get; set; }

            public string IDE_email { get; set; }

            public string IDE_dhCont { get; set; }

            public string IDE_xJust { get; set; }

            /// <summary>
            /// Begins the COMPL_ group. Several names appear both alone and with a suffix, such as
            /// COMPL_tpPer beside COMPL_tpPer_semData and COMPL_tpPer_comData. These are separate
            /// slots, so filling or reading one of them does not touch the others.
            /// </summary>
            public string COMPL_xCaracAd { get; set; }

            public string COMPL_xCaracSer { get; set; }

            public string COMPL_xEmi { get; set; }

            public string COMPL_fluxo { get; set; }

            public string COMPL_xOrig { get; set; }

            public string COMPL_pass { get; set; }

            public string COMPL_xPass { get; set; }

            public string COMPL_xDest { get; set; }

            public string COMPL_xRota { get; set; }

            public string COMPL_Entrega { get; set; }

            public string COMPL_semData { get; set; }

            public string COMPL_tpPer_semData { get; set; }

            public string COMPL_comData { get; set; }

            public string COMPL_tpPer_comData { get; set; }

            public string COMPL_dProg { get; set; }

            public string COMPL_noPeriodo { get; set; }

            public string COMPL_tpPer { get; set; }

            public string COMPL_dIni { get; set; }

            public string COMPL_dFim { get; set; }

            public string COMPL_semHora { get; set; }

            public string COMPL_tpHor_semHora { get; set; }

            public string COMPL_comHora { get; set; }

            public string COMPL_tpHor_comHora { get; set; }

            public string COMPL_hProg { get; set; }

            public string COMPL_noInter { get; set; }

            public string COMPL_tpHor { get; set; }

            public string COMPL_hIni { get; set; }

            public string COMPL_hFim { get; set; }

            public string COMPL_origCalc { get; set; }

            public string COMPL_destCalc { get; set; }

            public string COMPL_xObs { get; set; }

            public string COMPL_ObsCont { get; set; }

            /// <summary>
            /// Like every property, this holds a single string, so a record has room for only one
            /// value under this name, and a second assignment replaces the first.
            /// </summary>
            public string COMPL_xCampo { get; set; }

            public string COMPL_xTexto { get; set; }

            public string COMPL_ObsFisco { get; set; }

            /// <summary>
            /// The EMIT_ group has no CPF, cPais, xPais or email slot, unlike REM_, exped_, RECEB_
            /// and DEST_. Code that copies fields by name across these groups has to skip those
            /// names here.
            /// </summary>
            public string EMIT_CNPJ { get; set; }

            public string EMIT_IE { get; set; }

            public string EMIT_IEST { get; set; }

            public string EMIT_xNome { get; set; }

            public string EMIT_xFant { get; set; }

            public string EMIT_enderEmit { get; set; }

            public string EMIT_xLgr { get; set; }

            public string EMIT_nro { get; set; }

            public string EMIT_xCpl { get; set; }

            public string EMIT_xBairro { get; set; }

            public string EMIT_cMun { get; set; }

            public string EMIT_xMun { get; set; }

            public string EMIT_CEP { get; set; }

            public string EMIT_UF { get; set; }

            public string EMIT_fone { get; set; }

            public string REM_CNPJ { get; set; }

            public string REM_CPF { get; set; }

            public string REM_IE { get; set; }

            public string REM_xNome { get; set; }

            public string REM_xFant { get; set; }

            public string REM_fone { get; set; }

            public string REM_enderReme { get; set; }

            public string REM_xLgr { get; set; }

            public string REM_nro { get; set; }

            public string REM_xCpl { get; set; }

            public string REM_xBairro { get; set; }

            public string REM_cMun { get; set; }

            public string REM_xMun { get; set; }

            public string REM_CEP { get; set; }

            public string REM_UF { get; set; }

            public string REM_cPais { get; set; }

            public string REM_xPais { get; set; }

            public string REM_email { get; set; }

            /// <summary>
            /// This group's prefix is lowercase exped_, while its neighbours are uppercase. Member
            /// names are case-sensitive, and Type.GetProperty matches case exactly by default, so
            /// code that builds property names as text must use this exact spelling.
            /// </summary>
            public string exped_CNPJ { get; set; }

            public string exped_CPF { get; set; }

            public string exped_IE { get; set; }

            public string exped_xNome { get; set; }

            public string exped_fone { get; set; }

            public string exped_enderExped { get; set; }

            public string exped_xLgr { get; set; }

            public string exped_nro { get; set; }

            public string exped_xCpl { get; set; }

            public string exped_xBairro { get; set; }

            public string exped_cMun { get; set; }

            public string exped_xMun { get; set; }

            public string exped_CEP { get; set; }

            public string exped_UF { get; set; }

            public string exped_cPais { get; set; }

            public string exped_xPais { get; set; }

            public string exped_email { get; set; }

            public string RECEB_CNPJ { get; set; }

            public string RECEB_CPF { get; set; }

            public string RECEB_IE { get; set; }

            public string RECEB_xNome { get; set; }

            public string RECEB_fone { get; set; }

            /// <summary>
            /// RECEB_ carries both RECEB_enderExped and RECEB_enderReceb as two distinct
            /// properties. Nothing here links either of them to the RECEB_xLgr-style fields that
            /// follow, so each must be set on its own.
            /// </summary>
            public string RECEB_enderExped { get; set; }

            public string RECEB_enderReceb { get; set; }

            public string RECEB_xLgr { get; set; }

            public string RECEB_nro { get; set; }

            public string RECEB_xCpl { get; set; }

            public string RECEB_xBairro { get; set; }

            public string RECEB_cMun { get; set; }

            public string RECEB_xMun { get; set; }

            public string RECEB_CEP { get; set; }

            public string RECEB_UF { get; set; }

            public string RECEB_cPais { get; set; }

            public string RECEB_xPais { get; set; }

            public string RECEB_email { get; set; }

            public string DEST_CNPJ { get; set; }

            public string DEST_CPF { get; set; }

            public string DEST_IE { get; set; }

            public string DEST_xNome { get; set; }

            public string DEST_fone { get; set; }

            /// <summary>
            /// DEST_ISUF has no counterpart in any other group, so code that treats the party
            /// groups alike has one extra name to handle here.
            /// </summary>
            public string DEST_ISUF { get; set; }

            public string DEST_enderDest { get; set; }

            public string DEST_xLgr { get; set; }

            public string DEST_nro { get; set; }

            public string DEST_xCpl { get; set; }

            public string DEST_xBairro { get; set; }

            public string DEST_cMun { get; set; }

            public string DEST_xMun { get; set; }

            public string DEST_CEP { get; set; }

            public string DEST_UF { get; set; }

            public string DEST_cPais { get; set; }

            public string DEST_xPais { get; set; }

            public string DEST_email { get; set; }

            /// <summary>
            /// VPREST_ holds a single xNome and a single vComp, so a record has room for only one
            /// pair under these names.
            /// </summary>
            public string VPREST_vTPrest { get; set; }

            public string VPREST_vRec { get; set; }

            public string VPREST_Comp { get; set; }

            public string VPREST_xNome { get; set; }

            public string VPREST_vComp { get; set; }

            /// <summary>
            /// Names such as imp_ICMS00, imp_ICMS20 and imp_ICMS90 sit side by side as separate
            /// properties. imp_CST, imp_vBC, imp_pICMS and imp_vICMS appear only once, so a record
            /// has one slot for each of those names, whichever numbered property is set.
            /// </summary>
            public string imp_ICMS { get; set; }

            public string imp_ICMS00 { get; set; }

            public string imp_CST { get; set; }

            public string imp_vBC { get; set; }

            public string imp_pICMS { get; set; }

            public string imp_vICMS { get; set; }

            public string imp_ICMS20 { get; set; }

            public string imp_pRedBC { get; set; }

            public string imp_ICMS45 { get; set; }

            public string imp_ICMS60 { get; set; }

            public string imp_vBCSTRet { get; set; }

            public string imp_vICMSSTRet { get; set; }

            public string imp_pICMSSTRet { get; set; }

            public string imp_vCred { get; set; }

            public string imp_ICMS90 { get; set; }

            public string imp_ICMSOutraUF { get; set; }

            public string imp_pRedBCOutraUF { get; set; }

            public string imp_vBCOutraUF { get; set; }

            public string imp_pICMSOutraUF { get; set; }

            public string imp_vICMSOutraUF { get; set; }

            public string imp_ICMSSN { get; set; }

            public string imp_indSN { get; set; }

            public string imp_vTotTrib { get; set; }

            public string imp_infAdFisco { get; set; }

            public string imp_ICMSUFFim { get; set; }

            public string imp_vBCUFFim { get; set; }

            public string imp_pFCPUFFim { get; set; }

            public string imp_pICMSUFFim { get; set; }

            public string imp_pICMSInter { get; set; }

            public string imp_vFCPUFFim { get; set; }

            public string imp_vICMSUFFim { get; set; }

            public string imp_vICMSUFIni { get; set; }

            /// <summary>
            /// This is the largest group. It includes infCTeNorm_vBC and infCTeNorm_vICMS, which
            /// are separate from imp_vBC and imp_vICMS; only the prefix keeps these same-named
            /// values apart.
            /// </summary>
            public string infCTeNorm_infCarga { get; set; }

            public string infCTeNorm_dhRecbto { get; set; }

            public string infCTeNorm_nProt { get; set; }

            public string infCTeNorm_vCarga { get; set; }

            public string infCTeNorm_proPred { get; set; }

            public string infCTeNorm_xOutCat { get; set; }

            public string infCTeNorm_infQ { get; set; }

            public string infCTeNorm_cUnid { get; set; }

            public string infCTeNorm_tpMed { get; set; }

            public string infCTeNorm_qCarga { get; set; }

            public string infCTeNorm_vCargaAverb { get; set; }

            public string infCTeNorm_infDoc { get; set; }

            public string infCTeNorm_infNF { get; set; }

            public string infCTeNorm_nRoma { get; set; }

            public string infCTeNorm_nPed { get; set; }

            public string infCTeNorm_mod { get; set; }

            public string infCTeNorm_serie { get; set; }

            public string infCTeNorm_nDoc { get; set; }

            public string infCTeNorm_dEmi { get; set; }

            public string infCTeNorm_vBC { get; set; }

            public string infCTeNorm_vICMS { get; set; }

            public string infCTeNorm_vBCST { get; set; }

            public string infCTeNorm_vST { get; set; }

            public string infCTeNorm_vProd { get; set; }

            public string infCTeNorm_vNF { get; set; }

            public string infCTeNorm_nCFOP { get; set; }

            public string infCTeNorm_nPeso { get; set; }

            public string infCTeNorm_PIN { get; set; }

            public string infCTeNorm_dPrev { get; set; }

            public string infCTeNorm_infUnidCarga { get; set; }

            public string infCTeNorm_tpUnidCarga { get; set; }

            public string infCTeNorm_idUnidCarga { get; set; }

            public string infCTeNorm_lacUnidCarga { get; set; }

            public string infCTeNorm_nLacre { get; set; }

            public string infCTeNorm_qtdRat { get; set; }

            public string infCTeNorm_infUnidTransp { get; set; }

            public string infCTeNorm_tpUnidTransp { get; set; }

            public string infCTeNorm_idUnidTransp { get; set; }

            public string infCTeNorm_lacUnidTransp { get; set; }

            /// <summary>
            /// infCTeNorm_nLacre, infCTeNorm_nLacre1 and infCTeNorm_nLacre2 are three independent
            /// slots, and the same holds for the other names ending in 1. The digit is only part of
            /// the name, with no array or indexing behind it, so a fourth value under this name has
            /// nowhere to go.
            /// </summary>
            public string infCTeNorm_nLacre1 { get; set; }

            public string infCTeNorm_infUnidCarga1 { get; set; }

            public string infCTeNorm_tpUnidCarga1 { get; set; }

            public string infCTeNorm_idUnidCarga1 { get; set; }

            public string infCTeNorm_lacUnidCarga1 { get; set; }

            public string infCTeNorm_nLacre2 { get; set; }

            public string infCTeNorm_qtdRat1 { get; set; }

            public string infCTeNorm_infNFe { get; set; }

            public string infCTeNorm_chave { get; set; }

            public string infCTeNorm_PIN1 { get; set; }

            public string infCTeNorm_dPrev1 { get; set; }

            public string infCTeNorm_infOutros { get; set; }

            public string infCTeNorm_tpDoc { get; set; }

            public string infCTeNorm_descOutros { get; set; }

            public string infCTeNorm_vDocFisc { get; set; }

            public string infCTeNorm_docAnt { get; set; }

            public string infCTeNorm_emiDocAnt { get; set; }

            public string infCTeNorm_CNPJ { get; set; }

            public string infCTeNorm_CPF { get; set; }

            public string infCTeNorm_IE { get; set; }

            public string infCTeNorm_UF { get; set; }

            public string infCTeNorm_xNome { get; set; }

            public string infCTeNorm_idDocAnt { get; set; }

            public string infCTeNorm_idDocAntPap { get; set; }

            public string infCTeNorm_idDocAntEle { get; set; }

            public string infCTeNorm_chCTe { get; set; }

            public string infCTeNorm_infModal { get; set; }

            public string infCTeNorm_versaoModal { get; set; }

            public string infCTeNorm_veicNovos { get; set; }

            public string infCTeNorm_chassi { get; set; }

            public string infCTeNorm_cCor { get; set; }

            public string infCTeNorm_xCor { get; set; }

            public string infCTeNorm_cMod { get; set; }

            public string infCTeNorm_vUnit { get; set; }

            public string infCTeNorm_vFrete { get; set; }

            public string infCTeNorm_cobr { get; set; }

            public string infCTeNorm_fat { get; set; }

            public string infCTeNorm_nFat { get; set; }

            public string infCTeNorm_vOrig { get; set; }

            public string infCTeNorm_vDesc { get; set; }

            public string infCTeNorm_vLiq { get; set; }

            public string infCTeNorm_dup { get; set; }

            public string infCTeNorm_nDup { get; set; }

            public string infCTeNorm_dVenc { get; set; }

            public string infCTeNorm_vDup { get; set; }

            public string infCTeNorm_infCteSub { get; set; }

            /// <summary>
            /// infCTeNorm_chCte differs from infCTeNorm_chCTe only in letter case. C# treats them
            /// as two members, so each keeps its own value, but a lookup that ignores case cannot
            /// tell them apart.
            /// </summary>
            public string infCTeNorm_chCte { get; set; }

            public string infCTeNorm_refCteAnu { get; set; }

            public string infCTeNorm_tomaICMS { get; set; }

            public string infCTeNorm_refNFe { get; set; }

            public string infCTeNorm_refNF { get; set; }

            public string infCTeNorm_subserie { get; set; }

            public string infCTeNorm_nro { get; set; }

            public string infCTeNorm_valor { get; set; }

            public string infCTeNorm_refCte { get; set; }

            public string infCTeNorm_indAlteraToma { get; set; }

            public string infCTeNorm_infGlobalizado { get; set; }

            public string infCTeNorm_xObs { get; set; }

            public string infCTeNorm_infServVinc { get; set; }

            public string infCTeNorm_infCTeMultimodal { get; set; }

            public string infCTeNorm_chCTeMultimodal { get; set; }

            /// <summary>
            /// infCteComp_ and infCteAnu_ each add a short group after infCTeNorm_.
            /// infCteComp_chCTe and infCteAnu_chCte are distinct from infCTeNorm_chCTe and
            /// infCTeNorm_chCte, so a value set in one group is not visible through the others.
            /// </summary>
            public string infCteComp_chCTe { get; set; }

            public string infCteAnu_chCte { get; set; }

            public string infCteAnu_dEmi { get; set; }

            /// <summary>
            /// autXML_ offers one CNPJ and one CPF slot, so a record can carry only a single value
            /// of each under this prefix.
            /// </summary>
            public string autXML_CNPJ { get; set; }

            public string autXML_CPF { get; set; }

            /// <summary>
            /// The infRespTec_ group is six plain strings, with no link to the EMIT_ or other CNPJ
            /// properties, even though the names match.
            /// </summary>
            public string infRespTec_CNPJ { get; set; }

            public string infRespTec_xContato { get; set; }

            public string infRespTec_email { get; set; }

            public string infRespTec_fone { get; set; }

            public string infRespTec_idCSRT { get; set; }

            public string infRespTec_hashCSRT { get; set; }

            /// <summary>
            /// This is the last property. A property added after it as another public string
            /// auto-property also starts as null wherever records are created, so code reading it
            /// must allow for records that were never given a value.
            /// </summary>
            public string infCTeSupl_qrCodCTe { get; set; }

        }
    }
}
