/*
 * Pairs each ledger entry in lista_Historico_de_lancamentos_sped with an XML invoice item that has
 * the same access key, and appends the results to lista_PlanilhaMatriz. The method first loads
 * lookup tables and participants, indexes participants by CNPJ and XML items by key, and then
 * walks the entries in data_entrada order. An entry flagged for audit is paired by barcode first,
 * then by description similarity, and the similarity pass skips codes already recorded in
 * lista_Produto_ja_utilizado for that key. If neither pass pairs the entry, a placeholder stands
 * in for the XML side. Each audited entry gets three rows sharing one ID: the XML item, the ledger
 * entry as declared, and an audited row whose CFOP, ICMS base, tax and credit flag are adjusted by
 * rules applied in sequence. lista_PlanilhaMatriz and lista_Produto_ja_utilizado are fields that
 * this method never clears, so a second call appends to the results of the first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LorveRen.Properties;
using LorveRen.W_classes;
using static LorveRen.W_classes.Acesso_dados;
using static LorveRen.W_classes.Classe_NFE;
using OfficeOpenXml;
using StringTable = global::Resources.StringTable;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Runs on the calling thread and only fills fields of the form; it returns nothing. Rows
        /// are always added in the same order within an entry: XML side, ledger side, audited row.
        /// The audited row is the only one for which this method sets direito_a_credito to true,
        /// and the rules further down can only turn that flag off, never back on.
        /// </summary>
        public void AuditarLançamento_MATRIZ()
        {
            // The loads run once per call, before the loop, so every entry is checked against the
            // same tables and the same participant list.
            sefazTableReader.Leitura_TabelasSefazES();
            ncmTableReader.Leitura_TabelasExternas_NCM();
            // dataAccess.lista_participante is grouped right after this call, so the participant
            // query must finish before the dictionary below is built.
            dataAccess.ConsultarTodosParticipantes();

            // Grouping before ToDictionary means duplicate participant CNPJs cannot throw; the
            // first participant in each group is the one used.
            Dictionary<string, List<participante>> cnpj_Fornecedores = dataAccess.lista_participante.GroupBy(r => r.cnpj).ToDictionary(grupo => grupo.Key, grupo => grupo.ToList());
            // Groups the XML items by access key, so one lookup returns every item of one invoice
            // in list order. For items taken from this dictionary, the chNFe_chNFe == item.chave
            // tests inside the loop always hold. A key with no XML items makes every TryGetValue
            // below fail. Such an entry then falls through both pairing passes to the placeholder
            // rows.
            Dictionary<string, List<dados_XML_PRODUTOS>> dados_Produtos = xmlProductReader.lista_dados_XML_PRODUTOS.GroupBy(r => r.chNFe_chNFe).ToDictionary(grupo => grupo.Key, grupo => grupo.ToList());
            PlanilhaMatriz nova = new PlanilhaMatriz();
            // OrderBy is stable, so entries with the same data_entrada keep their original order.
            // The order decides the pairing: the text pass skips codes already recorded for a key,
            // so an earlier entry claims an XML item before a later entry with the same key can.
            lista_Historico_de_lancamentos_sped = lista_Historico_de_lancamentos_sped.OrderBy(r => r.data_entrada).ToList();
            // ID is raised at the top of each iteration before it is used, so the first entry gets
            // 2 and the second gets 3. Entries that are not audited still use up a number.
            // id_lançamento numbers rows across the whole call and rises only around row
            // additions.
            int ID = 1;
            int id_lançamento = 1;

            // operacao is reset for each entry, and the CFOP test below may set it for that entry.
            string operacao = StringTable.CachedString425();
            string regra_fornecedor = StringTable.GetString16();

            foreach (Historico_de_lancamentos_sped item in lista_Historico_de_lancamentos_sped)
            {
                ID++;
                // regra_fornecedor is reset for each entry, and the supplier check below may set it. The
                // 7-percent cap reads it.
                regra_fornecedor = StringTable.GetString16();
                operacao = StringTable.CachedString425();

                participante cnpj_Fornecedor = null;

                // When the supplier CNPJ has no participant, regra_fornecedor keeps its reset
                // value, so the 7-percent cap never applies to this entry.
                if (cnpj_Fornecedores.TryGetValue(item.cnpj_fornecedor, out List<participante> participantes))
                {
                    // GroupBy never yields an empty group, so FirstOrDefault returns a participant
                    // here, and reading its activity text is what decides the flag.
                    cnpj_Fornecedor = participantes.FirstOrDefault();
                    // Activity text shorter than two characters never sets the flag.
                    if (cnpj_Fornecedor.codigo_e_descricao_atividade_principal.Length >= 2 && cnpj_Fornecedor.codigo_e_descricao_atividade_principal.Substring(0, 2) == StringTable.GetString13840())
                    {
                        // The flag is set as soon as the activity prefix matches. The NCM test
                        // just below can then withdraw it, so an excluded NCM ends the same way as
                        // a supplier that never matched.
                        regra_fornecedor = StringTable.GetString86();
                        // The length guard keeps Substring(0, 4) from throwing. An NCM of exactly
                        // four characters skips the exclusion test and keeps the regra_fornecedor set above.
                        if (item.ncm.Length > 4)
                        {
                            if (item.ncm.Substring(0, 4) == StringTable.CachedString683())
                            {
                                // Restoring the reset value makes the later regra_fornecedor !=
                                // GetString16 test false, which keeps the 7-percent cap off for
                                // this entry.
                                regra_fornecedor = StringTable.GetString16();
                            }
                        }
                    }
                }


                // cfop must be non-empty, or Substring throws. Any of these three first digits
                // sets operacao for this entry.
                if (
                   item.cfop.Substring(0, 1) == StringTable.StringAt13226() ||
                   item.cfop.Substring(0, 1) == StringTable.StringAt13227() ||
                   item.cfop.Substring(0, 1) == StringTable.StringAt13228()
                   )
                {
                    // Besides the reset value, this is the only value operacao ever takes. It is
                    // copied into Operacao on all three rows of the entry, including placeholder
                    // rows.
                    operacao = StringTable.GetString102();
                }

                // situacao_pareamento works as the pairing flag. It stays at the reset value until
                // a pass adds rows and becomes GetString318 when one does. The text pass and the
                // placeholder block each test it, so a pairing in an earlier step stops the later
                // steps for this entry.
                string situacao_pareamento = StringTable.GetString16();

                // Entries with any other sped_para_auditar value add no rows and do not touch
                // lista_Produto_ja_utilizado, though each still used up an ID above.
                if (item.sped_para_auditar == StringTable.GetString86())
                {

                    // Localiza todos os itens com a mesma chave.

                    if (dados_Produtos.TryGetValue(item.chave, out List<dados_XML_PRODUTOS> listaProdutos))
                    {
                        // The barcode pass does not consult lista_Produto_ja_utilizado; it only
                        // adds to it. The first XML item whose barcode matches is taken, and the
                        // break at the end of the match leaves this loop. One entry therefore
                        // pairs with at most one item here.
                        foreach (dados_XML_PRODUTOS produto_xml in listaProdutos)
                        {
                            // An item whose cEANTrib equals either excluded value is skipped here,
                            // so it cannot match even through prod_cEAN in the next test.
                            if (produto_xml.prod_cEANTrib != StringTable.GetString13736() && produto_xml.prod_cEANTrib != StringTable.GetString16())
                            {
                                // A match needs the ledger barcode to equal either the XML
                                // cEANTrib or the XML cEAN. The access key comparison adds nothing
                                // for items from dados_Produtos, because they already share the
                                // key.
                                if ((produto_xml.chNFe_chNFe == item.chave && item.codigo_barra == produto_xml.prod_cEANTrib) || produto_xml.chNFe_chNFe == item.chave && item.codigo_barra == produto_xml.prod_cEAN)
                                {
                                    // Setting the flag here keeps both the text pass and the
                                    // placeholder rows from running for this entry.
                                    situacao_pareamento = StringTable.GetString318();
                                    // The item is recorded by code and key so that a later entry
                                    // with the same key passes over it in the text pass.
                                    Produto_ja_utilizado j = new Produto_ja_utilizado();
                                    j.codigo = produto_xml.prod_cProd;
                                    j.descricao = produto_xml.prod_xProd;
                                    j.cod_barra = produto_xml.prod_cEANTrib;
                                    j.chave = produto_xml.chNFe_chNFe;
                                    j.data = produto_xml.ide_dhEmi;
                                    lista_Produto_ja_utilizado.Add(j);

                                    // First row, the XML side. It is built from the invoice item
                                    // apart from ID, Id_Planilha, arquivo and Operacao. Fields the
                                    // XML does not supply are set to 0 or GetString16.
                                    nova = new PlanilhaMatriz();
                                    nova.ID = ID;
                                    nova.Id_Planilha = id_lançamento;
                                    nova.arquivo = StringTable.CachedString1109(); // Origem do xml.
                                    nova.Data = produto_xml.ide_dhEmi;
                                    nova.Operacao = operacao;


                                    nova.CNPJ = produto_xml.emit_CNPJ;
                                    nova.UF = produto_xml.emit_enderEmit_UF;
                                    nova.Razao_Social = produto_xml.emit_xNome;
                                    nova.Cod_Prod = produto_xml.prod_cProd;
                                    nova.Codigo_Barra = produto_xml.prod_cEANTrib;

                                    nova.Unidade = produto_xml.prod_uCom;
                                    nova.Quantidade = Convert.ToDouble(produto_xml.prod_qCom);
                                    nova.Descricao = produto_xml.prod_xProd;
                                    nova.Natureza_Operacao = produto_xml.ide_natOp;
                                    nova.NCM = produto_xml.prod_NCM;
                                    nova.CEST = produto_xml.prod_CEST;
                                    // The CST, base, tax and rate on this row come only from the
                                    // ICMS00 group of the XML item; ST enters only through the
                                    // ICMS10 value used in Total and Valor_ICMSR.
                                    nova.CST = produto_xml.prod_ICMS00_CST;
                                    nova.Serie = produto_xml.ide_serie;
                                    nova.Numero = produto_xml.ide_nNF;
                                    nova.CFOP = produto_xml.prod_CFOP;
                                    nova.BC_ICMS = produto_xml.prod_ICMS00_vBC;
                                    nova.Valor_ICMS = produto_xml.prod_ICMS00_vICMS;
                                    nova.Aliquota_ICMS = produto_xml.prod_ICMS00_pICMS;
                                    nova.Valor_ICMS_ST = 0;
                                    nova.Valor_FCP_ST = 0;
                                    nova.IPI = produto_xml.IPI_IPITrib_vIPI; ;
                                    nova.Seguro = produto_xml.prod_vSeg;
                                    nova.Frete = produto_xml.prod_vFrete;
                                    nova.Aliquota_FCP = 0;
                                    nova.Valor_FCP = 0;
                                    nova.Outras = 0;
                                    nova.Desconto = produto_xml.prod_vDesc;
                                    nova.Valor_Produto = produto_xml.prod_vProd;
                                    // Example: product 100, freight 10, other 0, IPI 5, ST 8 and
                                    // discount 3 give a Total of 120. Insurance is stored in
                                    // Seguro but does not enter Total.
                                    nova.Total = (produto_xml.prod_vProd + produto_xml.prod_vFrete + produto_xml.prod_vOutro + produto_xml.IPI_IPITrib_vIPI + produto_xml.prod_ICMS10_vICMSST) - produto_xml.prod_vDesc;
                                    // The unit value includes freight, other charges, IPI and ST,
                                    // net of discount. A Total of 120 with a quantity of 4 gives
                                    // 30.00.
                                    nova.Valor_Unitario = Math.Round(nova.Total / nova.Quantidade, 2);
                                    nova.Valor_DANFE = 0;
                                    nova.MVA = 0;
                                    nova.BC_ICMSR = 0;
                                    // On the XML row, ST is kept in Valor_ICMSR and inside Total,
                                    // while Valor_ICMS_ST stays 0.
                                    nova.Valor_ICMSR = produto_xml.prod_ICMS10_vICMSST;
                                    nova.Descricao_Portaria = StringTable.GetString16();
                                    // Only the XML rows copy the SN credit rate and value. The
                                    // other rows set Aliquota_SN to 0 and never assign
                                    // Valor_ICMS_SN.
                                    nova.Aliquota_SN = produto_xml.prod_ICMSSN101_pCredSN;
                                    nova.Valor_ICMS_SN = produto_xml.prod_ICMSSN101_vCredICMSSN;
                                    nova.Inf_Adicional_Simples = StringTable.GetString16();
                                    nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                                    nova.CPF_IE = StringTable.GetString16();
                                    nova.Mod_Frete = StringTable.GetString16();
                                    nova.IE = StringTable.GetString16();
                                    nova.pICMSUFDest = 0;
                                    nova.pICMSInter = 0;
                                    nova.Chave_NFe = produto_xml.chNFe_chNFe;
                                    lista_PlanilhaMatriz.Add(nova);
                                    id_lançamento++;


                                    // Second row, the ledger entry as declared. Tax fields come
                                    // from the entry, while insurance and freight are taken from
                                    // the paired XML item and the date is the invoice date.
                                    nova = new PlanilhaMatriz();
                                    nova.ID = ID;
                                    nova.Id_Planilha = id_lançamento;
                                    nova.arquivo = StringTable.GetString14197(); // Origem do xml.
                                    nova.Data = produto_xml.ide_dhEmi;
                                    nova.Operacao = operacao;
                                    // From here on the row uses the ledger's supplier data. Set
                                    // beside the XML row above, it shows any difference in CNPJ,
                                    // name, item code or barcode between the two sources.
                                    nova.CNPJ = item.cnpj_fornecedor;
                                    nova.UF = item.ibge_fornecedor;
                                    nova.Razao_Social = item.nome_fornecedor;
                                    nova.Cod_Prod = item.codigo_item;
                                    nova.Codigo_Barra = item.codigo_barra;

                                    nova.Unidade = item.unidade;
                                    nova.Quantidade = item.quantidade;
                                    nova.Descricao = item.descricao;
                                    nova.Natureza_Operacao = StringTable.GetString16();
                                    nova.NCM = item.ncm;
                                    nova.CEST = item.cest;
                                    nova.CST = item.cst;
                                    nova.Serie = item.serie;
                                    nova.Numero = item.numero.ToString();
                                    nova.CFOP = item.cfop;
                                    nova.BC_ICMS = item.baseCalculo;
                                    nova.Valor_ICMS = item.valor_icms;
                                    // item.aliquota is parsed with the current culture. As in
                                    // the text path, an empty rate is substituted first.
                                    if (item.aliquota == StringTable.GetString16())
                                    {
                                        // The substitution is written back into the ledger entry
                                        // itself. The audited row's conversion below reads the
                                        // substituted rate, and so does any later use of the same
                                        // entry object.
                                        item.aliquota = StringTable.CachedString425();
                                    }
                                    nova.Aliquota_ICMS = Convert.ToDouble(item.aliquota);
                                    nova.Valor_ICMS_ST = 0;
                                    nova.Valor_FCP_ST = 0;
                                    nova.IPI = 0;
                                    nova.Seguro = produto_xml.prod_vSeg;
                                    nova.Frete = produto_xml.prod_vFrete;
                                    nova.Aliquota_FCP = 0;
                                    nova.Valor_FCP = 0;
                                    nova.Outras = 0;
                                    nova.Desconto = item.desconto;
                                    nova.Valor_Produto = item.valor;
                                    nova.Total = item.valor - item.desconto;
                                    nova.Total = item.valor;
                                    // Total holds item.valor when this runs, so item.valor 100
                                    // with a quantity of 3 gives a unit value of 33.33.
                                    nova.Valor_Unitario = Math.Round(nova.Total / item.quantidade, 2);
                                    nova.Valor_DANFE = 0;
                                    nova.MVA = 0;
                                    nova.BC_ICMSR = 0;
                                    nova.Valor_ICMSR = 0;
                                    nova.Descricao_Portaria = StringTable.GetString16();
                                    nova.Aliquota_SN = 0;
                                    nova.Inf_Adicional_Simples = StringTable.GetString16();
                                    nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                                    nova.CPF_IE = StringTable.GetString16();
                                    nova.Mod_Frete = StringTable.GetString16();
                                    nova.IE = StringTable.GetString16();
                                    nova.pICMSUFDest = 0;
                                    nova.pICMSInter = 0;
                                    nova.Chave_NFe = item.chave;
                                    lista_PlanilhaMatriz.Add(nova);
                                    id_lançamento++;


                                    // Third row, the audited result. It starts from ledger values
                                    // with the credit granted. Each rule below can change the
                                    // CFOP, zero or reduce the tax, or withdraw the credit, and
                                    // every rule sees the changes made by the rules before it.
                                    nova = new PlanilhaMatriz();
                                    nova.direito_a_credito = true;
                                    nova.ID = ID;
                                    // The post-increment here, plus the increment after Add,
                                    // raises id_lançamento by two for this row. A barcode pairing
                                    // that starts at 1 numbers its rows 1, 2 and 3 and leaves the
                                    // counter at 5.
                                    nova.Id_Planilha = id_lançamento++;
                                    nova.arquivo = StringTable.GetString14198(); // Origem do xml.
                                    nova.Data = produto_xml.ide_dhEmi;
                                    nova.Operacao = operacao;
                                    nova.CNPJ = item.cnpj_fornecedor;
                                    nova.UF = item.ibge_fornecedor;
                                    nova.Razao_Social = item.nome_fornecedor;
                                    nova.Cod_Prod = item.codigo_item;
                                    nova.Codigo_Barra = item.codigo_barra;

                                    nova.Unidade = item.unidade;
                                    nova.Quantidade = item.quantidade;
                                    nova.Descricao = item.descricao;
                                    nova.Natureza_Operacao = StringTable.GetString16();
                                    nova.NCM = item.ncm;
                                    nova.CEST = item.cest;
                                    nova.CST = item.cst;
                                    nova.Serie = item.serie;
                                    nova.Numero = item.numero.ToString();
                                    nova.Valor_Produto = item.valor;
                                    // Unlike the ledger row above, this row's Total subtracts the
                                    // ledger discount. valor 100, desconto 10 and a quantity of 3
                                    // give a Total of 90 and a unit value of 30.00.
                                    nova.Total = item.valor - item.desconto;
                                    nova.Valor_Unitario = Math.Round(nova.Total / item.quantidade, 2);
                                    nova.CFOP = item.cfop;


                                    (double mva, string descricao) consulta_Produto = Verificar_Produto_se_ST(produto_xml.prod_xProd, produto_xml.prod_NCM, produto_xml.prod_CEST, produto_xml.prod_ICMS00_pICMS.ToString());
                                    // The ST lookup just above reads the XML item's description,
                                    // NCM, CEST and rate, not the ledger's. Its mva decides
                                    // Tributacao only when the internal register gives no answer,
                                    // and it is stored in MVA either way. The conversion maps the
                                    // XML CFOP and the ledger CFOP through lista_regras_cfop. A
                                    // GetString16 result keeps the ledger CFOP.
                                    string cfop = buscar_cfop_conversao_entrada(produto_xml.prod_CFOP, item.cfop, lista_regras_cfop);

                                    if (cfop != StringTable.GetString16())
                                    {
                                        nova.CFOP = cfop;
                                    }

                                    // Both trailing arguments are GetString16 here. The
                                    // placeholder path passes the ledger description instead.
                                    nova.Tributacao = Produto_Normal_ou_ST_cadastro_interno(item.codigo_item, StringTable.GetString16(), StringTable.GetString16());

                                    // This return value means the internal register gave no
                                    // answer, so the ST lookup decides: a zero mva gives
                                    // StringAt1400, any other value gives StringAt1402. mva is
                                    // also written to MVA further down.
                                    if (nova.Tributacao == StringTable.GetString14208())
                                    {
                                        if (consulta_Produto.mva == 0)
                                        {
                                            nova.Tributacao = StringTable.StringAt1400();
                                        }
                                        else
                                        {
                                            nova.Tributacao = StringTable.StringAt1402();
                                        }
                                    }


                                    // With Tributacao StringAt1402, two specific CFOPs are swapped
                                    // for their counterparts. These tests run after the conversion
                                    // and read the resulting CFOP, so they also apply to a
                                    // converted value.
                                    if (nova.Tributacao == StringTable.StringAt1402() && nova.CFOP == StringTable.CachedString773())
                                    {
                                        nova.CFOP = StringTable.CachedString805();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1402() && nova.CFOP == StringTable.GetString14105())
                                    {
                                        nova.CFOP = StringTable.GetString14106();
                                    }


                                    // Tax fields are reloaded from the ledger here. item.aliquota
                                    // already holds the substituted rate if it was empty, so the
                                    // conversion cannot see an empty string.
                                    nova.BC_ICMS = item.baseCalculo;
                                    nova.Valor_ICMS = item.valor_icms;
                                    nova.Aliquota_ICMS = Convert.ToDouble(item.aliquota);


                                    // Each of the three ledger values is zeroed separately when
                                    // the matching XML ICMS00 value is zero. An invoice item with
                                    // no base therefore removes the base even if the ledger
                                    // declared one. Only the barcode pass applies these checks.
                                    if(produto_xml.prod_ICMS00_vBC == 0)
                                    {
                                        nova.BC_ICMS = 0;
                                    }


                                    if (produto_xml.prod_ICMS00_vICMS == 0)
                                    {
                                        nova.Valor_ICMS = 0;
                                    }
                                    if (produto_xml.prod_ICMS00_pICMS == 0)
                                    {
                                        nova.Aliquota_ICMS = 0;
                                    }


                                    // For these four CFOPs the credit is removed and the base, tax
                                    // and rate are zeroed, whatever the value. Above 1200 the CFOP
                                    // is first replaced, chosen by its first character. A product
                                    // value of exactly 1200 keeps the CFOP, while 1200.01 replaces
                                    // it.
                                    if (nova.CFOP == StringTable.StringAt13215() || nova.CFOP == StringTable.StringAt13216() || nova.CFOP == StringTable.StringAt13217() || nova.CFOP == StringTable.StringAt13218())
                                    {

                                        // The second first-character test reads the CFOP as left
                                        // by the first test, not the original value.
                                        if(nova.Valor_Produto > 1200)
                                        {
                                            if (nova.CFOP.Substring(0, 1) == StringTable.GetString102())
                                            {
                                                nova.CFOP = StringTable.StringAt13222();
                                            }
                                            if (nova.CFOP.Substring(0, 1) == StringTable.CachedString671())
                                            {
                                                nova.CFOP = StringTable.StringAt13223();
                                            }
                                        }

                                        nova.direito_a_credito = false;
                                        nova.BC_ICMS = 0;
                                        nova.Valor_ICMS = 0;
                                        nova.Aliquota_ICMS = 0;
                                    
                                    }


                                    // This cap runs only when three things hold: the ledger base
                                    // equals the full product value, regra_fornecedor was set by the supplier
                                    // check above, and the first two characters of the access key
                                    // equal StringAt13128. A base that is already below the
                                    // product value is left alone. The credit is removed and
                                    // Detalhe is appended to, not replaced.
                                    if (nova.Valor_Produto == nova.BC_ICMS && regra_fornecedor != StringTable.GetString16() && nova.BC_ICMS > 0 && item.chave.Substring(0, 2) == StringTable.StringAt13128())
                                    {
                                        // Example: product value 1000 at rate 17 gives a base of
                                        // round(1000 × 7 / 17, 2) = 411.76 and ICMS of
                                        // round(411.76 × 17 / 100, 2) = 70.00. The credit kept
                                        // therefore equals 7 percent of the product value.
                                        nova.BC_ICMS = Math.Round(nova.Valor_Produto * (7 / nova.Aliquota_ICMS), 2);
                                        nova.Valor_ICMS = Math.Round((nova.BC_ICMS * nova.Aliquota_ICMS) / 100, 2);
                                        nova.direito_a_credito = false;
                                        nova.Detalhe += StringTable.GetString14209();

                                    }


                                    // A base that the cap has lowered below the product value
                                    // fails this test, so the two reductions do not normally
                                    // stack. With a rate of 7 the cap leaves the base equal to the
                                    // value, and this block can still run. Besides that, the
                                    // CFOP's first character must be one of two values.
                                    if (nova.Valor_Produto == nova.BC_ICMS && nova.BC_ICMS > 0 && (nova.CFOP.Substring(0, 1) == StringTable.GetString102() || nova.CFOP.Substring(0, 1) == StringTable.CachedString671()))
                                    {
                                        List<(string Codigo, string Percentual, string Descricao)> busca_ncm7704 = Buscar_correlacionados_pela_descricao_e_ncm();
                                        // Every correlated entry is scored against the ledger
                                        // description and NCM, and only the highest score is kept.
                                        var r7704 = busca_ncm7704.Select(r => new { Correlacionado = r, Percentual = ComputeAverageSimilarity(item.descricao, r.Descricao, item.ncm, r.Codigo) }).OrderByDescending(r => r.Percentual).FirstOrDefault();

                                        // Below 0.8 nothing changes. The inner base test always
                                        // holds when reached, because the outer test already
                                        // required the base to equal the product value.
                                        if (r7704.Percentual >= 0.8)
                                        {
                                            if (nova.BC_ICMS >= nova.Valor_Produto)
                                            {
                                                // This pass reduces with the XML rate. 1000 at an
                                                // XML rate of 12 gives a base of round(1000 × 7 /
                                                // 12, 2) = 583.33.
                                                nova.BC_ICMS = Math.Round(nova.Valor_Produto * (7 / produto_xml.prod_ICMS00_pICMS), 2);
                                                nova.direito_a_credito = false;
                                            }

                                            // The limit is 7 percent of the product value, 70 for
                                            // 1000. A declared ICMS of 120 is then recomputed from
                                            // the reduced base: 583.33 × 12 / 100 rounds to 70.00.
                                            if (nova.Valor_ICMS > nova.Valor_Produto * 7 / 100)
                                            {
                                                nova.Valor_ICMS = Math.Round(nova.BC_ICMS * produto_xml.prod_ICMS00_pICMS / 100, 2);
                                                nova.direito_a_credito = false;
                                            }

                                        }

                                    }


                                    // For two CFOPs, tax and credit are removed when the supplier
                                    // CNPJ differs from the declarant CNPJ. Equal CNPJs keep the
                                    // values set so far.
                                    if (nova.CFOP == StringTable.StringAt13213() || nova.CFOP == StringTable.StringAt13214())
                                    {
                                        if (item.cnpj_fornecedor != item.cnpj_declarante)
                                        {
                                            nova.BC_ICMS = 0;
                                            nova.Valor_ICMS = 0;
                                            nova.Aliquota_ICMS = 0;
                                            nova.direito_a_credito = false;
                                        }
                                    }

                                    // This zeroing leaves direito_a_credito as the earlier rules
                                    // set it, so a StringAt1402 row can keep the flag true while
                                    // carrying no tax.
                                    if (nova.Tributacao == StringTable.StringAt1402())
                                    {
                                        nova.BC_ICMS = 0;
                                        nova.Valor_ICMS = 0;
                                        nova.Aliquota_ICMS = 0;
                                    }

                                    // The remaining fields are filled after all rules, so no rule
                                    // above touches them. Desconto comes from the ledger in this
                                    // pass and from the XML item in the text pass.
                                    nova.Valor_ICMS_ST = 0;
                                    nova.Valor_FCP_ST = 0;
                                    nova.IPI = 0;
                                    nova.Seguro = produto_xml.prod_vSeg;
                                    nova.Frete = produto_xml.prod_vFrete;
                                    nova.Aliquota_FCP = 0;
                                    nova.Valor_FCP = 0;
                                    nova.Outras = 0;
                                    nova.Desconto = item.desconto;
                                    nova.Valor_DANFE = 0;
                                    // MVA records the ST lookup's mva even when the internal
                                    // register, not the lookup, decided Tributacao.
                                    nova.MVA = consulta_Produto.mva;
                                    nova.BC_ICMSR = 0;
                                    nova.Valor_ICMSR = 0;
                                    nova.Descricao_Portaria = StringTable.GetString16();
                                    nova.Aliquota_SN = 0;
                                    nova.Inf_Adicional_Simples = StringTable.GetString16();
                                    nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                                    nova.CPF_IE = StringTable.GetString16();
                                    nova.Mod_Frete = StringTable.GetString16();
                                    nova.IE = StringTable.GetString16();
                                    nova.pICMSUFDest = 0;
                                    nova.pICMSInter = 0;
                                    nova.Chave_NFe = item.chave;
                                    lista_PlanilhaMatriz.Add(nova);
                                    id_lançamento++;
                                    // This leaves only the XML item loop. The text pass below is
                                    // skipped because of the flag set at the match, not because of
                                    // this break.
                                    break;
                                }
                            }
                        }
                    }

                    // Text matching runs only when the barcode pass paired nothing, which leaves
                    // situacao_pareamento at its reset value.
                    if (situacao_pareamento == StringTable.GetString16())
                    {
                        // The candidate list is a field shared across entries, so it is emptied
                        // before each text pass to keep earlier scores out.
                        lista_Similirialidade.Clear();

                        // Localiza todos os itens do mesmo modelo se possível.

                        if (dados_Produtos.TryGetValue(item.chave.ToString(), out List<dados_XML_PRODUTOS> listaProdutosPercentual))
                        {
                            foreach (dados_XML_PRODUTOS produto_xml in listaProdutosPercentual)
                            {
                                if (produto_xml.chNFe_chNFe == item.chave)
                                {

                                    // The XML description is compared as given and the ledger
                                    // description after NormalizeText. The two value strings, XML
                                    // value plus ST and the ledger value, are passed alongside.
                                    // Both values are formatted with the current culture by
                                    // ToString.
                                    double pContagem = ScoreTokenOverlap(produto_xml.prod_xProd, NormalizeText(item.descricao), new string[] { (produto_xml.prod_vProd + produto_xml.prod_ICMS10_vICMSST).ToString(), item.valor.ToString() });
                                    Similirialidade s = new Similirialidade();
                                    s.codigo = produto_xml.prod_cProd;
                                    s.percentual = pContagem;
                                    lista_Similirialidade.Add(s);
                                }
                            }
                        }


                        string codigo_similar = StringTable.GetString16();

                        // Zero scores are dropped and the rest sorted from best down.
                        // OrderByDescending is stable, so tied items keep their XML order.
                        lista_Similirialidade = lista_Similirialidade.Where(r => r.percentual > 0).OrderByDescending(r => r.percentual).ToList();

                        // The fallback runs only when no item scored above zero. It scores every
                        // item again with ComputeAverageSimilarity on the descriptions and on
                        // prod_valor_total against the ledger value.
                        if (lista_Similirialidade.Count() == 0)
                        {
                            if (dados_Produtos.TryGetValue(item.chave.ToString(), out List<dados_XML_PRODUTOS> lista_vl_total))
                            {
                                foreach (dados_XML_PRODUTOS produto_xml in lista_vl_total)
                                {
                                    if (produto_xml.chNFe_chNFe == item.chave)
                                    {
                                        double pContagem = ComputeAverageSimilarity(produto_xml.prod_xProd, NormalizeText(item.descricao), produto_xml.prod_valor_total.ToString(), (item.valor).ToString());
                                        Similirialidade s = new Similirialidade();
                                        s.codigo = produto_xml.prod_cProd;
                                        s.percentual = pContagem;
                                        lista_Similirialidade.Add(s);
                                    }
                                }
                            }
                        }

                        // A ideia dessa verificação abaixo é não existir no banco de dados que está aparecendo dois produtos, que está virando um só.

                        lista_Similirialidade = lista_Similirialidade.Where(r => r.percentual > 0).OrderByDescending(r => r.percentual).ToList();
                        // Walks the candidates from the highest score down and stops at the first
                        // code not yet in lista_Produto_ja_utilizado for this access key. If every candidate is
                        // already used, codigo_similar ends empty and no item is paired.
                        foreach (Similirialidade x in lista_Similirialidade)
                        {
                            // Example: candidates A at 0.9 and B at 0.6, where A is already
                            // recorded for this key. A is cleared, B is taken, and the loop stops
                            // with codigo_similar set to B's code.
                            codigo_similar = x.codigo;
                            var localiza_Produto_Utilizado = lista_Produto_ja_utilizado.Where(r => r.codigo == codigo_similar && r.chave == item.chave).FirstOrDefault();

                            // O codigo está controlando os itens já utilizados, então localiza o primeiro codigo de acordo com a porcentagem maior para a menor e valida se está registrado na variavel de códigos utilizados. 

                            if (localiza_Produto_Utilizado?.codigo == codigo_similar && x.percentual > 0)
                            {
                                codigo_similar = StringTable.GetString16();
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Finds the XML item with the chosen code in the same invoice. If two
                        // items share that code, the break at the end of the match takes the
                        // first.
                        if (dados_Produtos.TryGetValue(item.chave.ToString(), out List<dados_XML_PRODUTOS> get_lista_pde_produto))
                        {
                            foreach (dados_XML_PRODUTOS produto_xml in get_lista_pde_produto)
                            {
                                if (produto_xml.chNFe_chNFe == item.chave && produto_xml.prod_cProd == codigo_similar)
                                {
                                    // As in the barcode pass, recording the item here makes later
                                    // entries with this key pass over it.
                                    situacao_pareamento = StringTable.GetString318();
                                    Produto_ja_utilizado j = new Produto_ja_utilizado();
                                    j.codigo = produto_xml.prod_cProd;
                                    j.descricao = produto_xml.prod_xProd;
                                    j.cod_barra = produto_xml.prod_cEANTrib;
                                    j.chave = produto_xml.chNFe_chNFe;
                                    j.data = produto_xml.ide_dhEmi;
                                    lista_Produto_ja_utilizado.Add(j);

                                    // The XML row is built exactly as in the barcode pass.
                                    nova = new PlanilhaMatriz();
                                    nova.ID = ID;
                                    nova.Id_Planilha = id_lançamento;
                                    nova.arquivo = StringTable.CachedString1109(); // Origem do xml.
                                    nova.Data = produto_xml.ide_dhEmi;
                                    nova.Operacao = operacao;


                                    nova.CNPJ = produto_xml.emit_CNPJ;
                                    nova.UF = produto_xml.emit_enderEmit_UF;
                                    nova.Razao_Social = produto_xml.emit_xNome;
                                    nova.Cod_Prod = produto_xml.prod_cProd;
                                    nova.Codigo_Barra = produto_xml.prod_cEANTrib;

                                    nova.Unidade = produto_xml.prod_uCom;
                                    nova.Quantidade = Convert.ToDouble(produto_xml.prod_qCom);
                                    nova.Descricao = produto_xml.prod_xProd;
                                    nova.Natureza_Operacao = produto_xml.ide_natOp;
                                    nova.NCM = produto_xml.prod_NCM;
                                    nova.CEST = produto_xml.prod_CEST;
                                    nova.CST = produto_xml.prod_ICMS00_CST;
                                    nova.Serie = produto_xml.ide_serie;
                                    nova.Numero = produto_xml.ide_nNF;
                                    nova.CFOP = produto_xml.prod_CFOP;
                                    nova.BC_ICMS = produto_xml.prod_ICMS00_vBC;
                                    nova.Valor_ICMS = produto_xml.prod_ICMS00_vICMS;
                                    nova.Aliquota_ICMS = produto_xml.prod_ICMS00_pICMS;
                                    nova.Valor_ICMS_ST = 0;
                                    nova.Valor_FCP_ST = 0;
                                    nova.IPI = produto_xml.IPI_IPITrib_vIPI; ;
                                    nova.Seguro = produto_xml.prod_vSeg;
                                    nova.Frete = produto_xml.prod_vFrete;
                                    nova.Aliquota_FCP = 0;
                                    nova.Valor_FCP = 0;
                                    nova.Outras = 0;
                                    nova.Desconto = produto_xml.prod_vDesc;
                                    nova.Valor_Produto = produto_xml.prod_vProd;
                                    nova.Total = (produto_xml.prod_vProd + produto_xml.prod_vFrete + produto_xml.prod_vOutro + produto_xml.IPI_IPITrib_vIPI + produto_xml.prod_ICMS10_vICMSST) - produto_xml.prod_vDesc;
                                    nova.Valor_Unitario = Math.Round(nova.Total / nova.Quantidade, 2);
                                    nova.Valor_DANFE = 0;
                                    nova.MVA = 0;
                                    nova.BC_ICMSR = 0;
                                    nova.Valor_ICMSR = produto_xml.prod_ICMS10_vICMSST;
                                    nova.Descricao_Portaria = StringTable.GetString16();
                                    nova.Aliquota_SN = produto_xml.prod_ICMSSN101_pCredSN;
                                    nova.Valor_ICMS_SN = produto_xml.prod_ICMSSN101_vCredICMSSN;
                                    nova.Inf_Adicional_Simples = StringTable.GetString16();
                                    nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                                    nova.CPF_IE = StringTable.GetString16();
                                    nova.Mod_Frete = StringTable.GetString16();
                                    nova.IE = StringTable.GetString16();
                                    nova.pICMSUFDest = 0;
                                    nova.pICMSInter = 0;
                                    nova.Chave_NFe = produto_xml.chNFe_chNFe;
                                    lista_PlanilhaMatriz.Add(nova);
                                    id_lançamento++;



                                    // Unlike the barcode pass, this ledger row sets insurance,
                                    // freight and discount to 0, and its Total is the ledger
                                    // value.
                                    nova = new PlanilhaMatriz();
                                    nova.ID = ID;
                                    nova.Id_Planilha = id_lançamento;
                                    nova.arquivo = StringTable.GetString14197(); // Origem do xml.
                                    nova.Data = produto_xml.ide_dhEmi;
                                    nova.Operacao = operacao;

                                    nova.CNPJ = item.cnpj_fornecedor;
                                    nova.UF = item.ibge_fornecedor;
                                    nova.Razao_Social = item.nome_fornecedor;
                                    nova.Cod_Prod = item.codigo_item;
                                    nova.Codigo_Barra = item.codigo_barra;

                                    nova.Unidade = item.unidade;
                                    nova.Quantidade = item.quantidade;
                                    nova.Descricao = item.descricao;
                                    nova.Natureza_Operacao = StringTable.GetString16();
                                    nova.NCM = item.ncm;
                                    nova.CEST = item.cest;
                                    nova.CST = item.cst;
                                    nova.Serie = item.serie;
                                    nova.Numero = item.numero.ToString();

                                    nova.CFOP = item.cfop;
                                    nova.BC_ICMS = item.baseCalculo;

                                    nova.Valor_ICMS = item.valor_icms;

                                    if (item.aliquota == StringTable.GetString16())
                                    {
                                        item.aliquota = StringTable.CachedString425();
                                    }
                                    nova.Aliquota_ICMS = Convert.ToDouble(item.aliquota);
                                    nova.Valor_ICMS_ST = 0;
                                    nova.Valor_FCP_ST = 0;
                                    nova.IPI = 0;
                                    nova.Seguro = 0;
                                    nova.Frete = 0;
                                    nova.Aliquota_FCP = 0;
                                    nova.Valor_FCP = 0;
                                    nova.Outras = 0;
                                    nova.Desconto = 0;
                                    nova.Valor_Produto = item.valor;
                                    nova.Total = item.valor;
                                    nova.Valor_Unitario = Math.Round(nova.Total / item.quantidade, 2);
                                    nova.Valor_DANFE = 0;
                                    nova.MVA = 0;
                                    nova.BC_ICMSR = 0;
                                    nova.Valor_ICMSR = 0;
                                    nova.Descricao_Portaria = StringTable.GetString16();
                                    nova.Aliquota_SN = 0;
                                    nova.Inf_Adicional_Simples = StringTable.GetString16();
                                    nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                                    nova.CPF_IE = StringTable.GetString16();
                                    nova.Mod_Frete = StringTable.GetString16();
                                    nova.IE = StringTable.GetString16();
                                    nova.pICMSUFDest = 0;
                                    nova.pICMSInter = 0;
                                    nova.Chave_NFe = item.chave;
                                    lista_PlanilhaMatriz.Add(nova);
                                    // This pass raises id_lançamento once per row, so its three
                                    // rows get consecutive numbers, such as 7, 8 and 9, and the
                                    // counter ends at 10.
                                    id_lançamento++;


                                    // Audited row for a text pairing. Its Total is item.valor with
                                    // no discount subtracted, and the XML zero-value checks of the
                                    // barcode pass are not applied.
                                    nova = new PlanilhaMatriz();
                                    nova.direito_a_credito = true;
                                    nova.ID = ID;
                                    nova.Id_Planilha = id_lançamento;
                                    nova.arquivo = StringTable.GetString14198(); // Origem do xml.
                                    nova.Data = produto_xml.ide_dhEmi;
                                    nova.Operacao = operacao;
                                    nova.CNPJ = item.cnpj_fornecedor;
                                    nova.UF = item.ibge_fornecedor;
                                    nova.Razao_Social = item.nome_fornecedor;
                                    nova.Cod_Prod = item.codigo_item;
                                    nova.Codigo_Barra = item.codigo_barra;

                                    nova.Unidade = item.unidade;
                                    nova.Quantidade = item.quantidade;
                                    nova.Descricao = item.descricao;
                                    nova.Natureza_Operacao = StringTable.GetString16();
                                    nova.NCM = item.ncm;
                                    nova.CEST = item.cest;
                                    nova.CST = item.cst;
                                    nova.Serie = item.serie;
                                    nova.Numero = item.numero.ToString();
                                    nova.Valor_Produto = item.valor;
                                    nova.Total = item.valor;
                                    nova.Valor_Unitario = Math.Round(nova.Total / item.quantidade, 2);
                                    nova.CFOP = item.cfop;

                                    (double mva, string descricao) consulta_Produto = Verificar_Produto_se_ST(produto_xml.prod_xProd, produto_xml.prod_NCM, produto_xml.prod_CEST, produto_xml.prod_ICMS00_pICMS.ToString());
                                    // The ST lookup just above and this conversion work as in the
                                    // barcode pass, from the XML item and the ledger CFOP.
                                    string cfop = buscar_cfop_conversao_entrada(produto_xml.prod_CFOP, item.cfop, lista_regras_cfop);

                                    if (cfop != StringTable.GetString16())
                                    {
                                        nova.CFOP = cfop;
                                    }

                                    // As in the barcode pass, GetString14208 hands the decision to
                                    // the ST lookup's mva.
                                    nova.Tributacao = Produto_Normal_ou_ST_cadastro_interno(item.codigo_item, StringTable.GetString16(), StringTable.GetString16());

                                    if (nova.Tributacao == StringTable.GetString14208())
                                    {
                                        if (consulta_Produto.mva == 0)
                                        {
                                            nova.Tributacao = StringTable.StringAt1400();
                                        }
                                        else
                                        {
                                            nova.Tributacao = StringTable.StringAt1402();
                                        }
                                    }


                                    if (nova.Tributacao == StringTable.StringAt1402() && nova.CFOP == StringTable.CachedString773())
                                    {
                                        nova.CFOP = StringTable.CachedString805();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1402() && nova.CFOP == StringTable.GetString14105())
                                    {
                                        nova.CFOP = StringTable.GetString14106();
                                    }


                                    // These eight rules run after the two above. They test the XML
                                    // CFOP and the ledger CFOP, not the current nova.CFOP, so they
                                    // can override the conversion result. For two pairs of XML
                                    // CFOPs each rule maps one ledger CFOP to its counterpart: one
                                    // direction under StringAt1400, the reverse under
                                    // StringAt1402.
                                    if (nova.Tributacao == StringTable.StringAt1400() && produto_xml.prod_CFOP == StringTable.CachedString692() && item.cfop == StringTable.CachedString805())
                                    {
                                        nova.CFOP = StringTable.CachedString773();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1400() && produto_xml.prod_CFOP == StringTable.CachedString691() && item.cfop == StringTable.CachedString805())
                                    {
                                        nova.CFOP = StringTable.CachedString773();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1400() && produto_xml.prod_CFOP == StringTable.CachedString732() && item.cfop == StringTable.GetString14106())
                                    {
                                        nova.CFOP = StringTable.GetString14105();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1400() && produto_xml.prod_CFOP == StringTable.CachedString731() && item.cfop == StringTable.GetString14106())
                                    {
                                        nova.CFOP = StringTable.GetString14105();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1402() && produto_xml.prod_CFOP == StringTable.CachedString692() && item.cfop == StringTable.CachedString773())
                                    {
                                        nova.CFOP = StringTable.CachedString805();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1402() && produto_xml.prod_CFOP == StringTable.CachedString691() && item.cfop == StringTable.CachedString773())
                                    {
                                        nova.CFOP = StringTable.CachedString805();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1402() && produto_xml.prod_CFOP == StringTable.CachedString732() && item.cfop == StringTable.GetString14105())
                                    {
                                        nova.CFOP = StringTable.GetString14106();
                                    }

                                    if (nova.Tributacao == StringTable.StringAt1402() && produto_xml.prod_CFOP == StringTable.CachedString731() && item.cfop == StringTable.GetString14105())
                                    {
                                        nova.CFOP = StringTable.GetString14106();
                                    }




                                    // Tax fields are reset from the ledger after the CFOP rules.
                                    // No XML zero-value checks follow in this pass.
                                    nova.BC_ICMS = item.baseCalculo;
                                    nova.Valor_ICMS = item.valor_icms;
                                    nova.Aliquota_ICMS = Convert.ToDouble(item.aliquota);




                                    // Same four-CFOP rule as in the barcode pass, with the same
                                    // 1200 threshold on the product value.
                                    if (nova.CFOP == StringTable.StringAt13215() || nova.CFOP == StringTable.StringAt13216() || nova.CFOP == StringTable.StringAt13217() || nova.CFOP == StringTable.StringAt13218())
                                    {
                                        if (nova.Valor_Produto > 1200)
                                        {
                                            if (nova.CFOP.Substring(0, 1) == StringTable.GetString102())
                                            {
                                                nova.CFOP = StringTable.StringAt13222();
                                            }
                                            if (nova.CFOP.Substring(0, 1) == StringTable.CachedString671())
                                            {
                                                nova.CFOP = StringTable.StringAt13223();
                                            }
                                        }
                                        nova.direito_a_credito = false;
                                        nova.BC_ICMS = 0;
                                        nova.Valor_ICMS = 0;
                                        nova.Aliquota_ICMS = 0;
                                    
                                    }


                                    // Same cap as in the barcode pass. With a ledger rate of 18, a
                                    // value of 1000 gives a base of 388.89 and ICMS of 70.00.
                                    if (nova.Valor_Produto == nova.BC_ICMS && regra_fornecedor != StringTable.GetString16() && nova.BC_ICMS > 0 && item.chave.Substring(0, 2) == StringTable.StringAt13128())
                                    {
                                        nova.BC_ICMS = Math.Round(nova.Valor_Produto * (7 / nova.Aliquota_ICMS), 2);
                                        nova.Valor_ICMS = Math.Round((nova.BC_ICMS * nova.Aliquota_ICMS) / 100, 2);
                                        nova.direito_a_credito = false;
                                        nova.Detalhe += StringTable.GetString14209();

                                    }


                                    if (nova.Valor_Produto == nova.BC_ICMS && nova.BC_ICMS > 0 && (nova.CFOP.Substring(0, 1) == StringTable.GetString102() || nova.CFOP.Substring(0, 1) == StringTable.CachedString671()))
                                    {
                                        List<(string Codigo, string Percentual, string Descricao)> busca_ncm7704 = Buscar_correlacionados_pela_descricao_e_ncm();
                                        var r7704 = busca_ncm7704.Select(r => new { Correlacionado = r, Percentual = ComputeAverageSimilarity(item.descricao, r.Descricao, item.ncm, r.Codigo) }).OrderByDescending(r => r.Percentual).FirstOrDefault();

                                        if (r7704.Percentual >= 0.8)
                                        {
                                            // Unlike the barcode pass, a zero XML rate skips the
                                            // base reduction here.
                                            if (nova.BC_ICMS >= nova.Valor_Produto && produto_xml.prod_ICMS00_pICMS > 0)
                                            {
                                                nova.BC_ICMS = Math.Round(nova.Valor_Produto * (7 / produto_xml.prod_ICMS00_pICMS), 2);
                                                nova.direito_a_credito = false;
                                            }

                                            // When this recomputation runs with a zero XML rate,
                                            // ICMS becomes 0, because the base is multiplied by
                                            // that rate.
                                            if (nova.Valor_ICMS > nova.Valor_Produto * 7 / 100)
                                            {
                                                nova.Valor_ICMS = Math.Round(nova.BC_ICMS * produto_xml.prod_ICMS00_pICMS / 100, 2);
                                                nova.direito_a_credito = false;
                                            }

                                        }

                                    }






                                    // Same CNPJ rule as in the barcode pass. It runs after the
                                    // reductions, so it can zero a value they just computed.
                                    if (nova.CFOP == StringTable.StringAt13213() || nova.CFOP == StringTable.StringAt13214())
                                    {
                                        if (item.cnpj_fornecedor != item.cnpj_declarante)
                                        {
                                            nova.BC_ICMS = 0;
                                            nova.Valor_ICMS = 0;
                                            nova.Aliquota_ICMS = 0;
                                            nova.direito_a_credito = false;
                                        }
                                    }



                                    // As in the barcode pass, StringAt1402 zeroes the tax but
                                    // leaves the credit flag as the earlier rules set it.
                                    if (nova.Tributacao == StringTable.StringAt1402())
                                    {
                                        nova.BC_ICMS = 0;
                                        nova.Valor_ICMS = 0;
                                        nova.Aliquota_ICMS = 0;
                                    }




                                    nova.Valor_ICMS_ST = 0;
                                    nova.Valor_FCP_ST = 0;
                                    nova.IPI = 0;
                                    nova.Seguro = produto_xml.prod_vSeg;
                                    nova.Frete = produto_xml.prod_vFrete;
                                    nova.Aliquota_FCP = 0;
                                    nova.Valor_FCP = 0;
                                    nova.Outras = 0;
                                    // This pass takes the discount from the XML item, while the
                                    // barcode pass takes it from the ledger.
                                    nova.Desconto = produto_xml.prod_vDesc;
                                    nova.Valor_DANFE = 0;
                                    nova.MVA = consulta_Produto.mva;
                                    nova.BC_ICMSR = 0;
                                    nova.Valor_ICMSR = 0;
                                    nova.Descricao_Portaria = StringTable.GetString16();
                                    nova.Aliquota_SN = 0;
                                    nova.Inf_Adicional_Simples = StringTable.GetString16();
                                    nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                                    nova.CPF_IE = StringTable.GetString16();
                                    nova.Mod_Frete = StringTable.GetString16();
                                    nova.IE = StringTable.GetString16();
                                    nova.pICMSUFDest = 0;
                                    nova.pICMSInter = 0;
                                    nova.Chave_NFe = item.chave;
                                    lista_PlanilhaMatriz.Add(nova);
                                    id_lançamento++;
                                    // Stops at the first XML item with the chosen code, so one
                                    // entry produces one set of three rows.
                                    break;
                                }
                            }
                        }

                        // Lançamento sem nota.
                        if (situacao_pareamento == StringTable.GetString16())
                        {
                            // Produto não foi localizado no XML.
                            nova = new PlanilhaMatriz();
                            // Placeholder XML row. Only ID, Id_Planilha, arquivo, Operacao, Numero
                            // and Chave_NFe carry data, and Data is the run date because there is
                            // no invoice date.
                            nova.ID = ID;
                            // Each of the three rows here uses a post-increment and then another
                            // increment after Add. Starting at n, the rows are numbered n, n+2 and
                            // n+4, and the counter ends at n+6.
                            nova.Id_Planilha = id_lançamento++;
                            nova.arquivo = StringTable.CachedString1109(); // Origem do xml.
                            nova.Data = DateTime.Now.Date;
                            nova.Operacao = operacao;
                            nova.CNPJ = StringTable.GetString16();
                            nova.UF = StringTable.GetString16();
                            nova.Razao_Social = StringTable.GetString16();
                            nova.Cod_Prod = StringTable.GetString16();
                            nova.Codigo_Barra = StringTable.GetString16();
                            nova.Unidade = StringTable.GetString16();
                            nova.Quantidade = 0;
                            nova.Descricao = StringTable.GetString16();
                            nova.Natureza_Operacao = StringTable.GetString16();
                            nova.NCM = StringTable.GetString16();
                            nova.CEST = StringTable.GetString16();
                            nova.CST = StringTable.GetString16();
                            nova.Serie = StringTable.GetString16();
                            nova.Numero = item.numero.ToString();
                            nova.CFOP = StringTable.GetString16();
                            nova.Valor_Unitario = 0;
                            nova.BC_ICMS = 0;
                            nova.Valor_ICMS = 0;
                            nova.Aliquota_ICMS = 0;
                            nova.Valor_ICMS_ST = 0;
                            nova.Valor_FCP_ST = 0;
                            nova.IPI = 0;
                            nova.Seguro = 0;
                            nova.Frete = 0;
                            nova.Aliquota_FCP = 0;
                            nova.Valor_FCP = 0;
                            nova.Outras = 0;
                            nova.Desconto = 0;
                            nova.Total = 0;
                            nova.MVA = 0;
                            nova.Valor_DANFE = 0;
                            nova.BC_ICMSR = 0;
                            nova.Valor_ICMSR = 0;
                            nova.Descricao_Portaria = StringTable.GetString16();
                            nova.Aliquota_SN = 0;
                            nova.Inf_Adicional_Simples = StringTable.GetString16();
                            nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                            nova.CPF_IE = StringTable.GetString16();
                            nova.Mod_Frete = StringTable.GetString16();
                            nova.IE = StringTable.GetString16();
                            nova.pICMSUFDest = 0;
                            nova.pICMSInter = 0;
                            nova.Chave_NFe = item.chave;
                            lista_PlanilhaMatriz.Add(nova);
                            id_lançamento++;


                            // Ledger row, dated by data_entrada because no invoice supplied a
                            // date.
                            nova = new PlanilhaMatriz();
                            nova.ID = ID;
                            nova.Id_Planilha = id_lançamento++;
                            nova.arquivo = StringTable.GetString14197(); // Origem do xml.
                            nova.Data = item.data_entrada;
                            nova.Operacao = operacao;
                            nova.CNPJ = item.cnpj_fornecedor;
                            nova.UF = item.ibge_fornecedor;
                            nova.Razao_Social = item.nome_fornecedor;
                            nova.Cod_Prod = item.codigo_item;
                            nova.Codigo_Barra = item.codigo_barra;
                            nova.Unidade = item.unidade;
                            nova.Quantidade = item.quantidade;
                            nova.Descricao = item.descricao;
                            nova.Natureza_Operacao = StringTable.GetString16();
                            nova.NCM = item.ncm;
                            nova.CEST = item.cest;
                            nova.CST = item.cst;
                            nova.Serie = item.serie;
                            nova.Numero = item.numero.ToString();
                            nova.CFOP = item.cfop;

                            // This is the only place this path sets Tributacao, and here the
                            // ledger description is passed. The audited row below never gets
                            // Tributacao, so the StringAt1402 zeroing and the CFOP swaps of the
                            // paired paths do not apply to it.
                            nova.Tributacao = Produto_Normal_ou_ST_cadastro_interno(item.codigo_item, StringTable.GetString16(), item.descricao);

                            nova.BC_ICMS = item.baseCalculo;
                            nova.Valor_ICMS = item.valor_icms;
                            if (item.aliquota == StringTable.GetString16())
                            {
                                item.aliquota = StringTable.CachedString425();
                            }
                            nova.Aliquota_ICMS = Convert.ToDouble(item.aliquota);
                            nova.Valor_ICMS_ST = 0;
                            nova.Valor_FCP_ST = 0;
                            nova.IPI = 0;
                            nova.Seguro = 0;
                            nova.Frete = 0;
                            nova.Aliquota_FCP = 0;
                            nova.Valor_FCP = 0;
                            nova.Outras = 0;
                            nova.Desconto = item.desconto;
                            nova.Valor_Produto = item.valor;
                            nova.Total = item.valor - item.desconto;
                            nova.Total = item.valor;
                            nova.Valor_Unitario = Math.Round(nova.Total / item.quantidade, 2);
                            nova.Valor_DANFE = 0;
                            nova.MVA = 0;
                            nova.BC_ICMSR = 0;
                            nova.Valor_ICMSR = 0;
                            nova.Descricao_Portaria = StringTable.GetString16();
                            nova.Aliquota_SN = 0;
                            nova.Inf_Adicional_Simples = StringTable.GetString16();
                            nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                            nova.CPF_IE = StringTable.GetString16();
                            nova.Mod_Frete = StringTable.GetString16();
                            nova.IE = StringTable.GetString16();
                            nova.pICMSUFDest = 0;
                            nova.pICMSInter = 0;
                            nova.Chave_NFe = item.chave;
                            lista_PlanilhaMatriz.Add(nova);
                            id_lançamento++;

                            // Audited row without an invoice. There is no CFOP conversion and no
                            // ST lookup, MVA stays 0, and the rules below work only from ledger
                            // values.
                            nova = new PlanilhaMatriz();
                            nova.direito_a_credito = true;
                            nova.ID = ID;
                            nova.Id_Planilha = id_lançamento++;
                            nova.arquivo = StringTable.GetString14198(); // Origem do xml.
                            nova.Data = item.data_entrada;
                            nova.Operacao = operacao;
                            nova.CNPJ = item.cnpj_fornecedor;
                            nova.UF = item.ibge_fornecedor;
                            nova.Razao_Social = item.nome_fornecedor;
                            nova.Cod_Prod = item.codigo_item;
                            nova.Codigo_Barra = item.codigo_barra;
                            nova.Unidade = item.unidade;
                            nova.Quantidade = item.quantidade;
                            nova.Descricao = item.descricao;
                            nova.Natureza_Operacao = StringTable.GetString16();
                            nova.NCM = item.ncm;
                            nova.CEST = item.cest;
                            nova.CST = item.cst;
                            nova.Serie = item.serie;
                            nova.Numero = item.numero.ToString();
                            nova.Valor_Produto = item.valor;
                            nova.Total = item.valor - item.desconto;
                            nova.Total = item.valor;
                            nova.Valor_Unitario = Math.Round(nova.Total / item.quantidade, 2);
                            nova.CFOP = item.cfop;

                            nova.BC_ICMS = item.baseCalculo;
                            nova.Valor_ICMS = item.valor_icms;
                            // item.aliquota was substituted above if it was empty, so this
                            // conversion reads the same rate as the ledger row.
                            nova.Aliquota_ICMS = Convert.ToDouble(item.aliquota);

                            // The threshold uses item.valor, the same value as Valor_Produto in
                            // this row. As in the matched paths, the credit is removed and base,
                            // ICMS and rate, copied from the ledger just above, are zeroed.
                            if (nova.CFOP == StringTable.StringAt13215() || nova.CFOP == StringTable.StringAt13216() || nova.CFOP == StringTable.StringAt13217() || nova.CFOP == StringTable.StringAt13218())
                            {
                                if (item.valor > 1200)
                                {
                                    if (nova.CFOP.Substring(0, 1) == StringTable.GetString102())
                                    {
                                        nova.CFOP = StringTable.StringAt13222();
                                    }
                                    if (nova.CFOP.Substring(0, 1) == StringTable.CachedString671())
                                    {
                                        nova.CFOP = StringTable.StringAt13223();
                                    }
                                }
                                nova.direito_a_credito = false;
                                nova.BC_ICMS = 0;
                                nova.Valor_ICMS = 0;
                                nova.Aliquota_ICMS = 0;
                            }


                            // Same cap as in the paired paths, using the ledger rate. A value of
                            // 1000 at 17 gives a base of 411.76 and ICMS of 70.00.
                            if (nova.Valor_Produto == nova.BC_ICMS && regra_fornecedor != StringTable.GetString16() && nova.BC_ICMS > 0 && item.chave.Substring(0, 2) == StringTable.StringAt13128())
                            {
                                nova.BC_ICMS = Math.Round(nova.Valor_Produto * (7 / nova.Aliquota_ICMS), 2);
                                nova.Valor_ICMS = Math.Round((nova.BC_ICMS * nova.Aliquota_ICMS) / 100, 2);
                                nova.direito_a_credito = false;
                                nova.Detalhe += StringTable.GetString14209();
                            }


                            // Both reductions here use the ledger rate, since there is no XML
                            // item.
                            if (nova.Valor_Produto == nova.BC_ICMS && nova.BC_ICMS > 0 && (nova.CFOP.Substring(0, 1) == StringTable.GetString102() || nova.CFOP.Substring(0, 1) == StringTable.CachedString671()))
                            {
                                List<(string Codigo, string Percentual, string Descricao)> busca_ncm7704 = Buscar_correlacionados_pela_descricao_e_ncm();
                                var r7704 = busca_ncm7704.Select(r => new { Correlacionado = r, Percentual = ComputeAverageSimilarity(item.descricao, r.Descricao, item.ncm, r.Codigo) }).OrderByDescending(r => r.Percentual).FirstOrDefault();

                                if (r7704.Percentual >= 0.8)
                                {
                                    if (nova.BC_ICMS >= nova.Valor_Produto)
                                    {
                                        nova.BC_ICMS = Math.Round(nova.Valor_Produto * (7 / nova.Aliquota_ICMS), 2);
                                        nova.direito_a_credito = false;
                                    }

                                    if (nova.Valor_ICMS > nova.Valor_Produto * 7 / 100)
                                    {
                                        nova.Valor_ICMS = Math.Round(nova.BC_ICMS * nova.Aliquota_ICMS / 100, 2);
                                        nova.direito_a_credito = false;
                                    }

                                }

                            }
                            // The CNPJ rule is the last rule that changes tax values in this path.
                            if (nova.CFOP == StringTable.StringAt13213() || nova.CFOP == StringTable.StringAt13214())
                            {
                                if (item.cnpj_fornecedor != item.cnpj_declarante)
                                {
                                    nova.BC_ICMS = 0;
                                    nova.Valor_ICMS = 0;
                                    nova.Aliquota_ICMS = 0;
                                    nova.direito_a_credito = false;
                                }
                            }




                            // No StringAt1402 zeroing follows in this path, so the tax values from
                            // the rules above are final.
                            nova.Valor_ICMS_ST = 0;
                            nova.Valor_FCP_ST = 0;
                            nova.IPI = 0;
                            nova.Seguro = 0;
                            nova.Frete = 0;
                            nova.Aliquota_FCP = 0;
                            nova.Valor_FCP = 0;
                            nova.Outras = 0;
                            // Desconto comes from the ledger, while the Total set above is
                            // item.valor with the discount not subtracted.
                            nova.Desconto = item.desconto;
                            nova.Valor_DANFE = 0;
                            nova.MVA = 0;
                            nova.BC_ICMSR = 0;
                            nova.Valor_ICMSR = 0;
                            nova.Descricao_Portaria = StringTable.GetString16();
                            nova.Aliquota_SN = 0;
                            nova.Inf_Adicional_Simples = StringTable.GetString16();
                            nova.Inf_Adicional_Ordinario = StringTable.GetString16();
                            nova.CPF_IE = StringTable.GetString16();
                            nova.Mod_Frete = StringTable.GetString16();
                            nova.IE = StringTable.GetString16();
                            nova.pICMSUFDest = 0;
                            nova.pICMSInter = 0;
                            nova.Chave_NFe = item.chave;
                            lista_PlanilhaMatriz.Add(nova);
                            id_lançamento++;
                        }
                    }


                }
            }
        }
    }
}
