/*
 * Cross-checks the SPED ledger entries marked for audit against NF-e invoice lines and builds
 * ICMS-ST report rows from each pair. Each entry is first matched to a line with the same access
 * key by barcode. If that fails, it is matched by a product code found through fuzzy description
 * similarity, and otherwise it gets a row built from the ledger alone. Paired invoice lines leave
 * the working pool so no line is paired twice, and paired entries leave a copy of the ledger that
 * the fuzzy step reads. A second pass records keys with no invoice line in lista_Xmlfaltante, and
 * the report list is then handed to InserirMovimentoGenerico.
 */
using LorveRen.W_classes;
using FuzzySharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        /// <summary>
        /// Audits every ledger entry flagged for audit against the invoice lines with the same
        /// access key, and fills acesso_dados.lista_RelatorioST with one row per entry that is matched or
        /// missing. It then lists the keys that have no invoice at all in lista_Xmlfaltante and saves the report
        /// rows.
        /// </summary>
        public void AuditarLançamento()
        {
            // Clears the results of a previous run. The list lives on acesso_dados, so without
            // this a repeated audit on the same form would append its rows to the old ones.
            acesso_dados.lista_RelatorioST.Clear();
            // One variable is reused for every row. Each branch assigns a fresh RelatorioST before
            // filling it, so rows already added are not overwritten.
            Acesso_dados.RelatorioST auditoriaEstoqueST;

            // Reassigns the shared ledger list sorted by entry date. Report rows therefore come
            // out in date order, and when two entries compete for the same invoice line, the
            // earlier-dated entry claims it first. OrderBy is stable, so entries on the same date
            // keep their previous order. The missing-invoice pass below also walks this sorted
            // list.
            acesso_dados.lista_Historico_de_lancamentos_sped = acesso_dados.lista_Historico_de_lancamentos_sped.OrderBy(x => x.data_entrada).ToList();

            // Called once before the loop, ahead of every Verificar_Produto_se_ST call made inside
            // it.
            sefaz.Leitura_TabelasSefazES();
            // Working pool of invoice lines, leaving out lines with CST 060, 010 or 070. It is a
            // new list, so the Remove calls below shrink only this pool and never
            // acesso_dados.lista_Movimento_XML, which the missing-invoice pass still reads in
            // full.
            var lista_xml = acesso_dados.lista_Movimento_XML.Where(x => x.CST_icms != "060" && x.CST_icms != "010" && x.CST_icms != "070").ToList();
            // Separate list holding the same ledger objects. The loop enumerates the original
            // list, so removing paired entries from this copy does not change what is enumerated.
            // The fuzzy step reads the copy to see which entries of a key are still unpaired.
            List<Acesso_dados.Historico_de_lancamentos_sped> lista_historico_lancamento_temp = acesso_dados.lista_Historico_de_lancamentos_sped.ToList();
            foreach (var historico in acesso_dados.lista_Historico_de_lancamentos_sped)
            {
                // Candidates for this entry come from the pool as it stands now, so lines claimed
                // by earlier entries are already gone. This snapshot is not updated during the
                // iteration, and the fuzzy step reuses it.
                var lista_xml_temp = lista_xml.Where(x => x.chave == historico.chave).ToList();
                // Set to "visitado" once any invoice line is paired with this entry. While it
                // stays empty, the next matching step is tried, and the final block writes a
                // ledger-only row.
                string status = "";
                // An entry whose flag is anything other than exactly "SIM" gets no report row,
                // though it still takes part in the missing-invoice pass.
                if (historico.sped_para_auditar == "SIM")
                {
                    // ToList does not return null, so this block runs for every audited entry. An
                    // empty candidate list falls through to the fuzzy step and then to the
                    // ledger-only row.
                    if (lista_xml_temp != null)
                    {
                        foreach (var xml in lista_xml_temp)
                        {

                            if (xml.chave == historico.chave)
                            {
                                // Barcodes are compared after dropping leading zeros, so a ledger
                                // "0007891000100" matches an invoice "7891000100"; either cEANTrib
                                // or cEAN may match. A null invoice barcode yields null and never
                                // equals the ledger string. The ledger's codigo_barra must not be
                                // null, since TrimStart is called on it directly.
                                if (historico.codigo_barra.TrimStart('0') == xml.cEANTrib?.TrimStart('0') || historico.codigo_barra.TrimStart('0') == xml.cEAN?.TrimStart('0'))
                                {
                                    // Marks the entry as paired even if no row follows. A line
                                    // without its own ST value that fails the checks below is
                                    // still consumed, and the entry gets no row at all.
                                    status = "visitado";
                                    // A positive vICMSST means the invoice line already carries
                                    // ST, so its figures are copied as they stand. Otherwise a row
                                    // is written only when Verificar_Produto_se_ST returns a
                                    // positive Item1, and its ST values are then computed here.
                                    if (xml.vICMSST > 0)
                                    {
                                        #region auditoria

                                        // Invoice-side fields come from xml and ledger-side fields
                                        // from historico; cnpj_referencia is the form's
                                        // Cnpj_auditoria in every row this method builds.
                                        auditoriaEstoqueST = new Acesso_dados.RelatorioST();
                                        auditoriaEstoqueST.cnpj_referencia = Cnpj_auditoria;
                                        auditoriaEstoqueST.cnpj_emitente = xml.CNPJ_emitente;
                                        auditoriaEstoqueST.ChaveNFe = xml.chave;
                                        auditoriaEstoqueST.data_entrada = historico.data_entrada;
                                        auditoriaEstoqueST.data_emissao = xml.EMISSAO;
                                        auditoriaEstoqueST.RAZAO = xml.xNome;
                                        auditoriaEstoqueST.NUM_NF = Convert.ToDouble(xml.NUMERO_NF);
                                        auditoriaEstoqueST.SERIE = xml.SERIE.ToString();
                                        auditoriaEstoqueST.nItem = xml.nItem;
                                        auditoriaEstoqueST.cod_produto_sped = historico.codigo_item;
                                        auditoriaEstoqueST.cod_produto_xml = xml.cProd;
                                        auditoriaEstoqueST.cProd = xml.cProd;
                                        auditoriaEstoqueST.NCM = xml.NCM;
                                        auditoriaEstoqueST.CEST = xml.CEST;
                                        auditoriaEstoqueST.cEAN = xml.cEAN;
                                        auditoriaEstoqueST.cEANTrib = xml.cEANTrib;
                                        // Keeps the ledger's own barcode beside the invoice's two,
                                        // so both sides of the barcode comparison appear in the
                                        // row.
                                        auditoriaEstoqueST.cEAN_sped = historico.codigo_barra;
                                        auditoriaEstoqueST.xProd = xml.xProd;
                                        auditoriaEstoqueST.CFOP = xml.CFOP;
                                        auditoriaEstoqueST.CST = xml.CST_icms;
                                        auditoriaEstoqueST.vProd = xml.vProd;
                                        // The quantity comes from the ledger, not from the
                                        // invoice's qCom, so the per-item values below are per
                                        // ledger unit.
                                        auditoriaEstoqueST.qCom = Convert.ToDouble(historico.quantidade);
                                        auditoriaEstoqueST.uCom = xml.uCom;
                                        auditoriaEstoqueST.vUnCom = xml.vUnCom.ToString();
                                        auditoriaEstoqueST.qTrib = xml.qTrib;
                                        auditoriaEstoqueST.uTrib = xml.uTrib;
                                        auditoriaEstoqueST.vUnTrib = xml.vUnTrib;
                                        auditoriaEstoqueST.vBC = xml.vBC_icms;
                                        auditoriaEstoqueST.pICMS = xml.pICMS;
                                        auditoriaEstoqueST.vICMS = xml.vICMS;
                                        auditoriaEstoqueST.vBCST = xml.vBCST;
                                        auditoriaEstoqueST.pICMSST = xml.pICMSST;
                                        auditoriaEstoqueST.vICMSST = xml.vICMSST;
                                        auditoriaEstoqueST.vBCFCPST = xml.vBCFCPST;
                                        auditoriaEstoqueST.pFCPST = xml.pFCPST;
                                        auditoriaEstoqueST.vFCPST = xml.vFCPST;
                                        auditoriaEstoqueST.CST_PIS_COF = xml.CST_COFINS;
                                        auditoriaEstoqueST.vBC_PIS_COFINS = xml.vBC_COFINS;
                                        auditoriaEstoqueST.pPIS = xml.pPIS;
                                        auditoriaEstoqueST.vPIS = xml.vPIS;
                                        auditoriaEstoqueST.pCOFINS = xml.pCOFINS;
                                        auditoriaEstoqueST.vCOFINS = xml.vCOFINS;
                                        auditoriaEstoqueST.vFrete = xml.vFrete;
                                        auditoriaEstoqueST.vDesc = xml.vDesc;
                                        auditoriaEstoqueST.vOutro = xml.vOutro;
                                        auditoriaEstoqueST.vIpi = xml.vIpi;
                                        // Total to recover is the line's own ICMS plus its ST; for
                                        // example, vICMS 18.00 and vICMSST 30.00 give 48.00. In
                                        // this branch the sum is not rounded.
                                        auditoriaEstoqueST.v_icms_st_a_recup = auditoriaEstoqueST.vICMS + auditoriaEstoqueST.vICMSST;
                                        // Per-unit share, rounded to 2 places: 48.00 over a ledger
                                        // quantity of 12 gives 4.00. The divisor is the ledger
                                        // quantity set above.
                                        auditoriaEstoqueST.v_icms_st_a_recup_item = Math.Round((auditoriaEstoqueST.v_icms_st_a_recup / auditoriaEstoqueST.qCom), 2);
                                        // In this branch ST_recolhido_empresa is left empty, while
                                        // the computed-ST branch fills recolhido_empresa instead.
                                        auditoriaEstoqueST.ST_recolhido_empresa = "";

                                        auditoriaEstoqueST.COD_INTERNO = historico.codigo_item;
                                        // FATOR, UNID and the sped_* fields are copied straight
                                        // from the ledger entry, the same way in every row this
                                        // method builds.
                                        auditoriaEstoqueST.FATOR = historico.fator_0220;
                                        auditoriaEstoqueST.UNID = historico.unidade;
                                        auditoriaEstoqueST.sped_DESC = historico.descricao;
                                        auditoriaEstoqueST.sped_QTD = historico.Quantidade_do_item;
                                        auditoriaEstoqueST.sped_UNID = historico.sped_UNID;
                                        auditoriaEstoqueST.sped_VL_ITEM = historico.sped_VL_ITEM;
                                        auditoriaEstoqueST.sped_VL_BC_ICMS = historico.sped_VL_BC_ICMS;
                                        auditoriaEstoqueST.sped_VL_BC_PIS = historico.sped_VL_BC_ICMS;
                                        #endregion

                                        // This path adds at most one row per entry, because the
                                        // break below ends the loop after the first barcode match.
                                        acesso_dados.lista_RelatorioST.Add(auditoriaEstoqueST);
                                    }
                                    else
                                    {
                                        // ST is computed only for lines with a non-zero ICMS rate
                                        // and a CFOP other than 5401, 6401, 6404 and 5405. The CST
                                        // test repeats the pool filter. Lines that fail this check
                                        // are still consumed below without a row.
                                        if (xml.CST_icms != "060" && xml.CST_icms != "010" && xml.CST_icms != "070" && xml.pICMS != 0 && xml.CFOP != "5401" && xml.CFOP != "6401" && xml.CFOP != "6404" && xml.CFOP != "5405")
                                        {
                                            // The rate is passed to the ST check as a whole number
                                            // in text. For example, pICMS 17.5 becomes decimal
                                            // 17.5, the cast truncates toward zero to 17, and "17"
                                            // is passed. A zero rate leaves "0".
                                            int aliquotaInt = 0;
                                            if (xml.pICMS != 0 && xml.pICMS != 0)
                                            {
                                                decimal numero = System.Convert.ToDecimal(xml.pICMS, System.Globalization.CultureInfo.InvariantCulture);
                                                aliquotaInt = (int)numero;
                                            }
                                            // Only Item1 of the returned tuple is read. A value
                                            // above zero triggers the computed-ST row and is also
                                            // written into the recolhido_empresa text.
                                            var ST = Verificar_Produto_se_ST(xml.xProd, xml.NCM, xml.CEST, aliquotaInt.ToString());

                                            if (ST.Item1 > 0)
                                            {
                                                #region auditoria

                                                auditoriaEstoqueST = new Acesso_dados.RelatorioST();

                                                auditoriaEstoqueST.cnpj_referencia = Cnpj_auditoria;
                                                auditoriaEstoqueST.cnpj_emitente = xml.CNPJ_emitente;
                                                auditoriaEstoqueST.ChaveNFe = xml.chave;
                                                auditoriaEstoqueST.data_entrada = historico.data_entrada;
                                                auditoriaEstoqueST.data_emissao = xml.EMISSAO;
                                                auditoriaEstoqueST.RAZAO = xml.xNome;
                                                auditoriaEstoqueST.NUM_NF = Convert.ToDouble(xml.NUMERO_NF);
                                                auditoriaEstoqueST.SERIE = xml.SERIE.ToString();
                                                auditoriaEstoqueST.nItem = xml.nItem;
                                                auditoriaEstoqueST.cod_produto_sped = historico.codigo_item;
                                                auditoriaEstoqueST.cod_produto_xml = xml.cProd;
                                                auditoriaEstoqueST.cProd = xml.cProd;
                                                auditoriaEstoqueST.NCM = xml.NCM;
                                                auditoriaEstoqueST.CEST = xml.CEST;
                                                auditoriaEstoqueST.cEAN = xml.cEAN;
                                                auditoriaEstoqueST.cEANTrib = xml.cEANTrib;
                                                auditoriaEstoqueST.cEAN_sped = historico.codigo_barra;
                                                auditoriaEstoqueST.xProd = xml.xProd;
                                                auditoriaEstoqueST.CFOP = xml.CFOP;
                                                auditoriaEstoqueST.CST = xml.CST_icms;
                                                auditoriaEstoqueST.vProd = xml.vProd;
                                                auditoriaEstoqueST.qCom = Convert.ToDouble(historico.quantidade);
                                                auditoriaEstoqueST.uCom = xml.uCom;
                                                auditoriaEstoqueST.vUnCom = xml.vUnCom.ToString();
                                                auditoriaEstoqueST.qTrib = xml.qTrib;
                                                auditoriaEstoqueST.uTrib = xml.uTrib;
                                                auditoriaEstoqueST.vUnTrib = xml.vUnTrib;
                                                auditoriaEstoqueST.vBC = xml.vBC_icms;
                                                auditoriaEstoqueST.pICMS = xml.pICMS;
                                                auditoriaEstoqueST.vICMS = xml.vICMS;
                                                // The ST base is product value plus other costs plus
                                                // insurance, minus discount, multiplied by ST.Item1
                                                // / 100, then vProd is added again and the result is
                                                // rounded to 2 places. vFrete and vIpi do not enter
                                                // it.
                                                auditoriaEstoqueST.vBCST = Math.Round((((xml.vProd + xml.vOutro + xml.vSeg) - xml.vDesc) * (ST.Item1 / 100) + xml.vProd),2); 
                                                // The ST rate is fixed at 17 here whatever the
                                                // invoice says, and the next line uses the same 17.
                                                auditoriaEstoqueST.pICMSST = 17; 
                                                // ST due is 17% of the base minus the line's own
                                                // ICMS, rounded to 2 places: a base of 140.00 and
                                                // vICMS of 12.00 give 23.80 − 12.00 = 11.80. A low
                                                // base can make the result negative, and nothing
                                                // here clamps it.
                                                auditoriaEstoqueST.vICMSST = Math.Round(((((auditoriaEstoqueST.vBCST * 17) /100) - auditoriaEstoqueST.vICMS)),2);
                                                auditoriaEstoqueST.vBCFCPST = xml.vBCFCPST;
                                                auditoriaEstoqueST.pFCPST = xml.pFCPST;
                                                auditoriaEstoqueST.vFCPST = xml.vFCPST;
                                                auditoriaEstoqueST.CST_PIS_COF = xml.CST_COFINS;
                                                auditoriaEstoqueST.vBC_PIS_COFINS = xml.vBC_COFINS;
                                                auditoriaEstoqueST.pPIS = xml.pPIS;
                                                auditoriaEstoqueST.vPIS = xml.vPIS;
                                                auditoriaEstoqueST.pCOFINS = xml.pCOFINS;
                                                auditoriaEstoqueST.vCOFINS = xml.vCOFINS;
                                                auditoriaEstoqueST.vFrete = xml.vFrete;
                                                auditoriaEstoqueST.vDesc = xml.vDesc;
                                                auditoriaEstoqueST.vOutro = xml.vOutro;
                                                auditoriaEstoqueST.vIpi = xml.vIpi;
                                                // Here the sum is rounded: 12.00 + 11.80 gives
                                                // 23.80, and over a ledger quantity of 4 the next
                                                // line yields 5.95.
                                                auditoriaEstoqueST.v_icms_st_a_recup = Math.Round((auditoriaEstoqueST.vICMS + auditoriaEstoqueST.vICMSST), 2);
                                                auditoriaEstoqueST.v_icms_st_a_recup_item = Math.Round((auditoriaEstoqueST.v_icms_st_a_recup / auditoriaEstoqueST.qCom), 2);
                                                // The text ends with Item1's string form, so the
                                                // value that triggered this row stays visible in the
                                                // report.
                                                auditoriaEstoqueST.recolhido_empresa = "recolhido_empresa = " + ST.Item1;
                                                auditoriaEstoqueST.COD_INTERNO = historico.codigo_item;
                                                auditoriaEstoqueST.FATOR = historico.fator_0220;
                                                auditoriaEstoqueST.UNID = historico.unidade;
                                                auditoriaEstoqueST.sped_DESC = historico.descricao;
                                                auditoriaEstoqueST.sped_QTD = historico.Quantidade_do_item;
                                                auditoriaEstoqueST.sped_UNID = historico.sped_UNID;
                                                auditoriaEstoqueST.sped_VL_ITEM = historico.sped_VL_ITEM;
                                                auditoriaEstoqueST.sped_VL_BC_ICMS = historico.sped_VL_BC_ICMS;
                                                auditoriaEstoqueST.sped_VL_BC_PIS = historico.sped_VL_BC_ICMS;
                                                #endregion
                                                acesso_dados.lista_RelatorioST.Add(auditoriaEstoqueST);
                                            }
                                        }
                                    }
                                    // Takes the paired line out of the pool, so no later ledger
                                    // entry can claim it by barcode or by the fuzzy search. The
                                    // loop walks lista_xml_temp, so removing from lista_xml does
                                    // not disturb it.
                                    lista_xml.Remove(xml);

                                    // Taken out of the copy so the fuzzy step for later entries
                                    // with the same key no longer sees it as unpaired.
                                    lista_historico_lancamento_temp.Remove(historico);
                                    // Only the first barcode match counts. Other lines with the
                                    // same barcode stay in the pool for later entries.
                                    break;

                                }

                            }
                        }
                        // Fallback when no barcode matched: it finds a product code by description
                        // similarity, then looks for a line of this key that has that code.
                        if (status == "")
                        {
                            string chave_procurada_no_xml = "";
                            // Still-unpaired entries with this key, read from the copy. The
                            // current entry is among them, since it has not been removed.
                            var lista_descricao_nome = lista_historico_lancamento_temp.Where(x => x.chave == historico.chave).ToList();
                            foreach (var item in lista_descricao_nome)
                            {
                                // Fuzz.Ratio scores each pool line's xProd against the entry
                                // description on a 0–100 scale. The highest score wins, and
                                // OrderByDescending keeps ties in pool order. The search covers
                                // the whole pool, not only this key's lines, so the code found may
                                // belong to another invoice and then match nothing below.
                                var lista_xml_item = lista_xml.Select(x => new { xml = x, similaridade = Fuzz.Ratio(item.descricao, x.xProd) }).OrderByDescending(x => x.similaridade).FirstOrDefault();
                                // FirstOrDefault gives null only when the pool is empty.
                                if (lista_xml_item != null)
                                {
                                    // Only an entry whose description equals the current one
                                    // contributes a code. The descriptions are first compared
                                    // trimmed, with null read as empty, and then compared exactly,
                                    // so "ARROZ " against "ARROZ" passes the first test and fails
                                    // the second. The loop stops at the first entry that passes
                                    // both.
                                    if ((item.descricao ?? "").Trim() == (historico.descricao ?? "").Trim())
                                    {
                                        if (historico.descricao == item.descricao)
                                        {                                        
                                            // If no entry passes, this stays empty, and only a
                                            // line whose cProd is empty could match below.
                                            chave_procurada_no_xml = lista_xml_item.xml.cProd;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Uses the snapshot taken at the start of this iteration. Nothing was
                            // removed on this path, so it still holds every candidate line of this
                            // key.
                            var lista_xml_similaridade = lista_xml_temp.Where(x => x.chave == historico.chave).ToList();

                            foreach (var xml in lista_xml_similaridade)
                            {

                                if (xml.chave == historico.chave )
                                {
                                    // Pairs by product code; the first line of this key whose
                                    // cProd equals the code found is taken.
                                    if (xml.cProd == chave_procurada_no_xml)
                                    {
                                        // Same consumption rule as the barcode path: the line and
                                        // the entry are removed below even when no row is written.
                                        status = "visitado";
                                        if (xml.vICMSST > 0)
                                        {
                                            #region auditoria

                                            // Same layout as the barcode path's row for a line
                                            // with its own ST, plus the similaridade mark set at
                                            // the end.
                                            auditoriaEstoqueST = new Acesso_dados.RelatorioST();
                                            auditoriaEstoqueST.cnpj_referencia = Cnpj_auditoria;
                                            auditoriaEstoqueST.cnpj_emitente = xml.CNPJ_emitente;
                                            auditoriaEstoqueST.ChaveNFe = xml.chave;
                                            auditoriaEstoqueST.data_entrada = historico.data_entrada;
                                            auditoriaEstoqueST.data_emissao = xml.EMISSAO;
                                            auditoriaEstoqueST.RAZAO = xml.xNome;
                                            auditoriaEstoqueST.NUM_NF = Convert.ToDouble(xml.NUMERO_NF);
                                            auditoriaEstoqueST.SERIE = xml.SERIE.ToString();
                                            auditoriaEstoqueST.nItem = xml.nItem;
                                            auditoriaEstoqueST.cod_produto_sped = historico.codigo_item;
                                            auditoriaEstoqueST.cod_produto_xml = xml.cProd;
                                            auditoriaEstoqueST.cProd = xml.cProd;
                                            auditoriaEstoqueST.NCM = xml.NCM;
                                            auditoriaEstoqueST.CEST = xml.CEST;
                                            auditoriaEstoqueST.cEAN = xml.cEAN;
                                            auditoriaEstoqueST.cEANTrib = xml.cEANTrib;
                                            auditoriaEstoqueST.cEAN_sped = historico.codigo_barra;
                                            auditoriaEstoqueST.xProd = xml.xProd;
                                            auditoriaEstoqueST.CFOP = xml.CFOP;
                                            auditoriaEstoqueST.CST = xml.CST_icms;
                                            auditoriaEstoqueST.vProd = xml.vProd;
                                            auditoriaEstoqueST.qCom = Convert.ToDouble(historico.quantidade);
                                            auditoriaEstoqueST.uCom = xml.uCom;
                                            auditoriaEstoqueST.vUnCom = xml.vUnCom.ToString();
                                            auditoriaEstoqueST.qTrib = xml.qTrib;
                                            auditoriaEstoqueST.uTrib = xml.uTrib;
                                            auditoriaEstoqueST.vUnTrib = xml.vUnTrib;
                                            auditoriaEstoqueST.vBC = xml.vBC_icms;
                                            auditoriaEstoqueST.pICMS = xml.pICMS;
                                            auditoriaEstoqueST.vICMS = xml.vICMS;
                                            auditoriaEstoqueST.vBCST = xml.vBCST;
                                            auditoriaEstoqueST.pICMSST = xml.pICMSST;
                                            auditoriaEstoqueST.vICMSST = xml.vICMSST;
                                            auditoriaEstoqueST.vBCFCPST = xml.vBCFCPST;
                                            auditoriaEstoqueST.pFCPST = xml.pFCPST;
                                            auditoriaEstoqueST.vFCPST = xml.vFCPST;
                                            auditoriaEstoqueST.CST_PIS_COF = xml.CST_COFINS;
                                            auditoriaEstoqueST.vBC_PIS_COFINS = xml.vBC_COFINS;
                                            auditoriaEstoqueST.pPIS = xml.pPIS;
                                            auditoriaEstoqueST.vPIS = xml.vPIS;
                                            auditoriaEstoqueST.pCOFINS = xml.pCOFINS;
                                            auditoriaEstoqueST.vCOFINS = xml.vCOFINS;
                                            auditoriaEstoqueST.vFrete = xml.vFrete;
                                            auditoriaEstoqueST.vDesc = xml.vDesc;
                                            auditoriaEstoqueST.vOutro = xml.vOutro;
                                            auditoriaEstoqueST.vIpi = xml.vIpi;
                                            auditoriaEstoqueST.v_icms_st_a_recup = auditoriaEstoqueST.vICMS + auditoriaEstoqueST.vICMSST;
                                            auditoriaEstoqueST.v_icms_st_a_recup_item = Math.Round((auditoriaEstoqueST.v_icms_st_a_recup / auditoriaEstoqueST.qCom), 2);
                                            auditoriaEstoqueST.ST_recolhido_empresa = "";

                                            auditoriaEstoqueST.COD_INTERNO = historico.codigo_item;
                                            auditoriaEstoqueST.FATOR = historico.fator_0220;
                                            auditoriaEstoqueST.UNID = historico.unidade;
                                            auditoriaEstoqueST.sped_DESC = historico.descricao;
                                            auditoriaEstoqueST.sped_QTD = historico.Quantidade_do_item;
                                            auditoriaEstoqueST.sped_UNID = historico.sped_UNID;
                                            auditoriaEstoqueST.sped_VL_ITEM = historico.sped_VL_ITEM;
                                            auditoriaEstoqueST.sped_VL_BC_ICMS = historico.sped_VL_BC_ICMS;
                                            auditoriaEstoqueST.sped_VL_BC_PIS = historico.sped_VL_BC_ICMS;
                                            // Marks rows whose pairing came from the description
                                            // similarity search rather than from the barcode.
                                            auditoriaEstoqueST.similaridade = "SIM";
                                            #endregion
                                            acesso_dados.lista_RelatorioST.Add(auditoriaEstoqueST);
                                        }
                                        else
                                        {
                                            // Unlike the barcode path, a zero pICMS does not
                                            // exclude the line here; it reaches the ST check with
                                            // the rate "0".
                                            if (xml.CST_icms != "060" && xml.CST_icms != "010" && xml.CST_icms != "070" && xml.CFOP != "5401" && xml.CFOP != "6401" && xml.CFOP != "6404" && xml.CFOP != "5405")
                                            {
                                                // The rate is truncated to a whole number the same
                                                // way as in the barcode path.
                                                int aliquotaInt = 0;
                                                if (xml.pICMS != 0 && xml.pICMS != 0)
                                                {
                                                    decimal numero = System.Convert.ToDecimal(xml.pICMS, System.Globalization.CultureInfo.InvariantCulture);
                                                    aliquotaInt = (int)numero;
                                                }
                                                var ST = Verificar_Produto_se_ST(xml.xProd, xml.NCM, xml.CEST, aliquotaInt.ToString());

                                                if (ST.Item1 > 0)
                                                {
                                                    #region auditoria

                                                    // Built with the same base, fixed 17 rate and
                                                    // rounding as the barcode path's computed-ST row.
                                                    auditoriaEstoqueST = new Acesso_dados.RelatorioST();

                                                    auditoriaEstoqueST.cnpj_referencia = Cnpj_auditoria;
                                                    auditoriaEstoqueST.cnpj_emitente = xml.CNPJ_emitente;
                                                    auditoriaEstoqueST.ChaveNFe = xml.chave;
                                                    auditoriaEstoqueST.data_entrada = historico.data_entrada;
                                                    auditoriaEstoqueST.data_emissao = xml.EMISSAO;
                                                    auditoriaEstoqueST.RAZAO = xml.xNome;
                                                    auditoriaEstoqueST.NUM_NF = Convert.ToDouble(xml.NUMERO_NF);
                                                    auditoriaEstoqueST.SERIE = xml.SERIE.ToString();
                                                    auditoriaEstoqueST.nItem = xml.nItem;
                                                    auditoriaEstoqueST.cod_produto_sped = historico.codigo_item;
                                                    auditoriaEstoqueST.cod_produto_xml = xml.cProd;
                                                    auditoriaEstoqueST.cProd = xml.cProd;
                                                    auditoriaEstoqueST.NCM = xml.NCM;
                                                    auditoriaEstoqueST.CEST = xml.CEST;
                                                    auditoriaEstoqueST.cEAN = xml.cEAN;
                                                    auditoriaEstoqueST.cEANTrib = xml.cEANTrib;
                                                    auditoriaEstoqueST.cEAN_sped = historico.codigo_barra;
                                                    auditoriaEstoqueST.xProd = xml.xProd;
                                                    auditoriaEstoqueST.CFOP = xml.CFOP;
                                                    auditoriaEstoqueST.CST = xml.CST_icms;
                                                    auditoriaEstoqueST.vProd = xml.vProd;
                                                    auditoriaEstoqueST.qCom = Convert.ToDouble(historico.quantidade);
                                                    auditoriaEstoqueST.uCom = xml.uCom;
                                                    auditoriaEstoqueST.vUnCom = xml.vUnCom.ToString();
                                                    auditoriaEstoqueST.qTrib = xml.qTrib;
                                                    auditoriaEstoqueST.uTrib = xml.uTrib;
                                                    auditoriaEstoqueST.vUnTrib = xml.vUnTrib;
                                                    auditoriaEstoqueST.vBC = xml.vBC_icms;
                                                    auditoriaEstoqueST.pICMS = xml.pICMS;
                                                    auditoriaEstoqueST.vICMS = xml.vICMS;
                                                    auditoriaEstoqueST.vBCST = Math.Round((((xml.vProd + xml.vOutro + xml.vSeg) - xml.vDesc) * (ST.Item1 / 100) + xml.vProd), 2);
                                                    auditoriaEstoqueST.pICMSST = 17;
                                                    // ST due is again 17% of the base minus the line's
                                                    // own ICMS, and may come out negative.
                                                    auditoriaEstoqueST.vICMSST = Math.Round(((((auditoriaEstoqueST.vBCST * 17) / 100) - auditoriaEstoqueST.vICMS)), 2);
                                                    auditoriaEstoqueST.vBCFCPST = xml.vBCFCPST;
                                                    auditoriaEstoqueST.pFCPST = xml.pFCPST;
                                                    auditoriaEstoqueST.vFCPST = xml.vFCPST;
                                                    auditoriaEstoqueST.CST_PIS_COF = xml.CST_COFINS;
                                                    auditoriaEstoqueST.vBC_PIS_COFINS = xml.vBC_COFINS;
                                                    auditoriaEstoqueST.pPIS = xml.pPIS;
                                                    auditoriaEstoqueST.vPIS = xml.vPIS;
                                                    auditoriaEstoqueST.pCOFINS = xml.pCOFINS;
                                                    auditoriaEstoqueST.vCOFINS = xml.vCOFINS;
                                                    auditoriaEstoqueST.vFrete = xml.vFrete;
                                                    auditoriaEstoqueST.vDesc = xml.vDesc;
                                                    auditoriaEstoqueST.vOutro = xml.vOutro;
                                                    auditoriaEstoqueST.vIpi = xml.vIpi;
                                                    auditoriaEstoqueST.v_icms_st_a_recup = Math.Round((auditoriaEstoqueST.vICMS + auditoriaEstoqueST.vICMSST), 2);
                                                    auditoriaEstoqueST.v_icms_st_a_recup_item = Math.Round((auditoriaEstoqueST.v_icms_st_a_recup / auditoriaEstoqueST.qCom), 2);
                                                    auditoriaEstoqueST.recolhido_empresa = "recolhido_empresa = " + ST.Item1;
                                                    auditoriaEstoqueST.COD_INTERNO = historico.codigo_item;
                                                    auditoriaEstoqueST.FATOR = historico.fator_0220;
                                                    auditoriaEstoqueST.UNID = historico.unidade;
                                                    auditoriaEstoqueST.sped_DESC = historico.descricao;
                                                    auditoriaEstoqueST.sped_QTD = historico.Quantidade_do_item;
                                                    auditoriaEstoqueST.sped_UNID = historico.sped_UNID;
                                                    auditoriaEstoqueST.sped_VL_ITEM = historico.sped_VL_ITEM;
                                                    auditoriaEstoqueST.sped_VL_BC_ICMS = historico.sped_VL_BC_ICMS;
                                                    auditoriaEstoqueST.sped_VL_BC_PIS = historico.sped_VL_BC_ICMS;
                                                    auditoriaEstoqueST.similaridade = "SIM";
                                                    #endregion
                                                    acesso_dados.lista_RelatorioST.Add(auditoriaEstoqueST);
                                                }
                                            }
                                        }
                                        // Removed from the pool and from the copy, as in the
                                        // barcode path, so later entries of the same key cannot
                                        // claim this line.
                                        lista_xml.Remove(xml);

                                        lista_historico_lancamento_temp.Remove(historico);
                                        break;

                                    }

                                }
                            }


                        }
                        // Reached when neither the barcode nor the product code paired a line,
                        // including keys with no candidate line at all. The row is then built from
                        // the ledger alone.
                        if (status == "")
                        {
                            auditoriaEstoqueST = new Acesso_dados.RelatorioST();

                            auditoriaEstoqueST.cnpj_referencia = Cnpj_auditoria;
                            // Supplier CNPJ and name come from the ledger, since there is no
                            // invoice line to read them from.
                            auditoriaEstoqueST.cnpj_emitente = historico.cnpj_fornecedor;
                            auditoriaEstoqueST.ChaveNFe = historico.chave;
                            auditoriaEstoqueST.data_entrada = historico.data_entrada;
                            // No invoice line supplies an emission date, so the entry date fills
                            // both date fields.
                            auditoriaEstoqueST.data_emissao = historico.data_entrada;
                            auditoriaEstoqueST.RAZAO = historico.nome_fornecedor;
                            auditoriaEstoqueST.NUM_NF = Convert.ToDouble(historico.numero);
                            auditoriaEstoqueST.SERIE = "";
                            auditoriaEstoqueST.nItem = "";
                            auditoriaEstoqueST.cod_produto_sped = historico.codigo_item;
                            auditoriaEstoqueST.cod_produto_xml = "";
                            auditoriaEstoqueST.cProd = "";
                            auditoriaEstoqueST.NCM = historico.ncm;
                            auditoriaEstoqueST.CEST = historico.cest;
                            // The ledger barcode fills all three barcode fields.
                            auditoriaEstoqueST.cEAN = historico.codigo_barra;
                            auditoriaEstoqueST.cEANTrib = historico.codigo_barra;
                            auditoriaEstoqueST.cEAN_sped = historico.codigo_barra;
                            auditoriaEstoqueST.xProd = historico.descricao;
                            auditoriaEstoqueST.CFOP = historico.cfop;
                            auditoriaEstoqueST.CST = historico.cst;
                            auditoriaEstoqueST.vProd = historico.valor;
                            auditoriaEstoqueST.qCom = Convert.ToDouble(historico.quantidade);
                            auditoriaEstoqueST.uCom = "";
                            auditoriaEstoqueST.vUnCom = "";
                            auditoriaEstoqueST.qTrib = 0;
                            auditoriaEstoqueST.uTrib = "";
                            auditoriaEstoqueST.vUnTrib = 0;
                            auditoriaEstoqueST.vBC = 0;
                            auditoriaEstoqueST.pICMS = 0;
                            // ICMS comes from the ledger's valor_icms while every ST field is
                            // zero, so the recoverable total below equals that ICMS alone.
                            auditoriaEstoqueST.vICMS = historico.valor_icms;
                            auditoriaEstoqueST.vBCST = 0;
                            auditoriaEstoqueST.pICMSST = 0;
                            auditoriaEstoqueST.vICMSST = 0;
                            auditoriaEstoqueST.vBCFCPST = 0;
                            auditoriaEstoqueST.pFCPST = 0;
                            auditoriaEstoqueST.vFCPST = 0;
                            auditoriaEstoqueST.CST_PIS_COF = "";
                            auditoriaEstoqueST.vBC_PIS_COFINS = 0;
                            auditoriaEstoqueST.pPIS = 0;
                            auditoriaEstoqueST.vPIS = 0;
                            auditoriaEstoqueST.pCOFINS = 0;
                            auditoriaEstoqueST.vCOFINS = 0;
                            auditoriaEstoqueST.vFrete = 0;
                            auditoriaEstoqueST.vDesc = 0;
                            auditoriaEstoqueST.vOutro = 0;
                            auditoriaEstoqueST.vIpi = 0;
                            auditoriaEstoqueST.v_icms_st_a_recup = auditoriaEstoqueST.vICMS + auditoriaEstoqueST.vICMSST;
                            // Per-unit share against the ledger quantity; for example, valor_icms
                            // 9.00 over 3 units gives 3.00.
                            auditoriaEstoqueST.v_icms_st_a_recup_item = Math.Round((auditoriaEstoqueST.v_icms_st_a_recup / auditoriaEstoqueST.qCom), 2);
                            // Left empty, as in every row not produced by the computed-ST check.
                            auditoriaEstoqueST.ST_recolhido_empresa = "";

                            auditoriaEstoqueST.COD_INTERNO = historico.codigo_item;
                            auditoriaEstoqueST.FATOR = historico.fator_0220;
                            auditoriaEstoqueST.UNID = historico.unidade;
                            auditoriaEstoqueST.sped_DESC = historico.descricao;
                            auditoriaEstoqueST.sped_QTD = historico.Quantidade_do_item;
                            auditoriaEstoqueST.sped_UNID = historico.sped_UNID;
                            auditoriaEstoqueST.sped_VL_ITEM = historico.sped_VL_ITEM;
                            auditoriaEstoqueST.sped_VL_BC_ICMS = historico.sped_VL_BC_ICMS;
                            auditoriaEstoqueST.sped_VL_BC_PIS = historico.sped_VL_BC_ICMS;




                            acesso_dados.lista_RelatorioST.Add(auditoriaEstoqueST);
                            // Removed from the copy so later fuzzy searches for this key skip it.
                            lista_historico_lancamento_temp.Remove(historico);
                        }
                    }
                }
            }

            // Rebuilt on every run from the full ledger.
            lista_Xmlfaltante.Clear();

            string existe = "";
            // Walks every ledger entry, audited or not, and checks it against the full
            // lista_Movimento_XML. Lines left out of the pool by CST, or already paired, therefore
            // still count as present.
            foreach (var hist in acesso_dados.lista_Historico_de_lancamentos_sped)
            {
                foreach (var xml in acesso_dados.lista_Movimento_XML)
                {
                    if (hist.chave == xml.chave)
                    {
                        // One line with the same key is enough, and the inner loop stops there.
                        existe = "sim";
                        break;
                    }
                }
                if (existe == "")
                {
                    // A row is added only when no item in lista_Xmlfaltante has a Chave_NFe equal
                    // to hist.chave.
                    var xmlfaltate = lista_Xmlfaltante.Where(x => x.Chave_NFe == hist.chave).ToList();
                    if (xmlfaltate.Count() == 0)
                    {
                        Xmlfaltante Xmlfaltantes = new Xmlfaltante();
                        // The key is stored through acesso_dados.EncryptString rather than as plain text.
                        Xmlfaltantes.Chave_NFe = acesso_dados.EncryptString(hist.chave);
                        // Ent_Sai takes the ledger entry date, and Numero takes the ledger's
                        // number.
                        Xmlfaltantes.Ent_Sai = hist.data_entrada;
                        Xmlfaltantes.Numero = hist.numero;
                        // Takes the characters at zero-based positions 20 and 21 of the key, which
                        // in the 44-digit NF-e access key hold the document model. A key shorter
                        // than 22 characters throws ArgumentOutOfRangeException.
                        Xmlfaltantes.Modelo = hist.chave.Substring(20, 2);
                        lista_Xmlfaltante.Add(Xmlfaltantes);
                    }
                }
                // Reset for the next entry; without it, one found key would mark every later entry
                // as found.
                existe = "";
            }

                // Runs once after both passes, with all report rows, the table name
                // "Relatorio_auditoria_ST" and the field names ChaveNFe, cod_produto_sped and
                // cProd. Ledger-only rows carry an empty cProd.
                acesso_dados.InserirMovimentoGenerico<Acesso_dados.RelatorioST>(acesso_dados.lista_RelatorioST, "Relatorio_auditoria_ST", new string[] { "ChaveNFe", "cod_produto_sped", "cProd" });

        }

        
    }
}
