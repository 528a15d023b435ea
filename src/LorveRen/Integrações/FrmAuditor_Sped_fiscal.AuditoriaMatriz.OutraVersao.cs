/*
 * Audits each booked SPED entry against the NF-e XML product lines that share its invoice key, and
 * appends comparison rows to lista_PlanilhaMatriz. Lookup tables and participants are loaded
 * first. Participants and XML lines are then indexed by CNPJ and by key, and the booking history
 * is sorted by date. Each entry chosen for audit is paired with an XML line by barcode, or else by
 * a similarity score, or else with no line at all. Every outcome appends three rows sharing one
 * ID: an XML-side row, an as-booked row, and an adjusted row in which credit and ICMS rules
 * rewrite CFOP, base and tax.
 */
#region Bibliotecas

using LorveRen.auxiliar;
using LorveRen.W_classes;
using LorveRen.W_classes.Acesso_dados;
using LorveRen.W_classes.imposto;
using FuzzySharp;
using Newtonsoft.Json;
using Npgsql;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using static LorveRen.Integrações.FrmAuditor_Analise;
using static LorveRen.Integrações.FrmAuditor_Commit;
using static LorveRen.Integrações.FrmAuditor_Sped_fiscal;
using static LorveRen.Integrações.FrmAuditor_Sped_fiscal_ST;
using static LorveRen.Integrações.FrmAuditor_Sped_fiscal_XML_canceladas;
using static LorveRen.Integrações.FrmGerador_sped_alterador;
using static LorveRen.Integrações.FrmGerador_Sped_Pis_e_cofins_audicon;
using static LorveRen.Integrações.FrmSped_fiscal;
using static LorveRen.Integrações.FrmSped_fiscal_new2;
using static LorveRen.Integrações.FrmSped_Importador_Alterador2;
using static LorveRen.Integrações.FrmSped_pis_cofins;
using static LorveRen.W_classes.Classe_NFE;
using static LorveRen.W_classes.XML.Leitor_Sped;
using static LorveRen.W_classes.XML.Sped_das_audicon;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

#endregion Bibliotecas

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing; all input comes from fields and static lists.
        /// Output is appended to lista_PlanilhaMatriz and lista_Produto_ja_utilizado, and neither
        /// list is cleared here, so a second call adds a second set of rows and starts with the
        /// pairings recorded by the first. lista_Historico_de_lancamentos_sped is also replaced by
        /// a date-sorted copy as a side effect.
        /// </summary>
        public void AuditarLançamento_MATRIZ() // libera creditos dos lançamentos e gera nova nota
        {
            // These two loaders and the participant query run on every call, before the grouping
            // below reads participante.lista_participante.
            leitor_Tabelas_SefazES.Leitura_TabelasSefazES();
            leitor_Tabelas_NCM.Leitura_TabelasExternas_NCM();
            participante.ConsultarTodosParticipantes();

            // Indexes participants by CNPJ so that each entry's supplier is found with one
            // dictionary lookup instead of a list scan. Participants that share a CNPJ are kept
            // together under one key, and the loop below uses only the first of them.
            Dictionary<string, List<participante>> participantes = participante.lista_participante
                .GroupBy(q => q.cnpj_participante)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Indexes XML product lines by access key, so each entry only walks the lines of its
            // own invoice. Lines keep their source order inside a group, and that order matters:
            // the barcode pass and the final lookup by product code both stop at the first line
            // that qualifies.
            var dados_XML_PRODUTOS_agrupadas = dados_XML_PRODUTOS.lista_dados_XML_PRODUTOS
                .GroupBy(item => item.chNFe_chNFe)
                .ToDictionary(group => group.Key, group => group.ToList());

            // Planilha1 is a scratch variable. A new instance is created before each row is
            // filled, so a row already added to lista_PlanilhaMatriz is never touched again by
            // later assignments.
            PlanilhaMatriz Planilha1 = new PlanilhaMatriz();

            // Sorting by date before the loop makes IDs follow chronological order. It also lets
            // earlier entries claim XML lines first in the similarity fallback, because
            // lista_Produto_ja_utilizado fills up as the loop advances. OrderBy is stable, so
            // entries with equal dates keep their original relative order.
            lista_Historico_de_lancamentos_sped = lista_Historico_de_lancamentos_sped.OrderBy(q => q.data).ToList();

            // id groups the three rows written for one entry. It is incremented before use, so the
            // first entry gets ID 2, the second gets 3, and so on.
            int id = 1;
            // id2 numbers individual rows across the whole run. It is never reset between entries,
            // so Id_Planilha keeps rising from one entry to the next.
            int id2 = 1;
            // Reset at the start of each entry, so an operation value set by one entry's CFOP
            // first digit never carries over to later entries.
            string direito_a_credito = Cst.DL();
            // detalhe is a per-entry marker derived from the supplier's main activity and the
            // item's NCM. The reduced-base rule further down fires only when detalhe differs from
            // Cst.E().
            string detalhe = Cst.E();
            // Each history entry is visited once, in date order. The supplier lookup, the detalhe
            // flag and the Operacao text are computed before the audit check, so they are worked
            // out even for entries that produce no rows.
            foreach (var PlanilhaExcel in lista_Historico_de_lancamentos_sped)
            {
                // id advances for every entry, including entries skipped by the audit check below,
                // so the IDs in the output can have gaps.
                id = id + 1;
                detalhe = Cst.E();
                direito_a_credito = Cst.DL();
                // participantex stays null when the supplier CNPJ is not among the participants.
                // In that case detalhe keeps its reset value for this entry.
                participante participantex = null;
                if (participantes.TryGetValue(PlanilhaExcel.cnpj_fornecedor, out var resultado_participante))
                {
                    // A group produced by GroupBy always holds at least one participant, so
                    // participantex is set whenever the lookup succeeds.
                    participantex = resultado_participante.FirstOrDefault();
                    // Activity text shorter than two characters never sets the flag.
                    if (participantex.codigo_e_descricao_atividade_principal.Length >= 2 && participantex.codigo_e_descricao_atividade_principal.Substring(0, 2) == Cst.Cxn())
                    {
                        // An activity starting with the Cst.Cxn() prefix sets detalhe to Cst.aN().
                        // An NCM longer than four characters whose first four characters equal
                        // Cst.fo() sets it back to Cst.E(). An NCM of four characters or fewer can
                        // never cancel the flag.
                        detalhe = Cst.aN();
                        if (PlanilhaExcel.ncm.Length >  4)
                        {
                            if (PlanilhaExcel.ncm.Substring(0, 4) == Cst.fo())
                            {
                                detalhe = Cst.E();
                            }
                        }
                    }
                }
                // Only the first CFOP digit decides the Operacao text. If it matches Cst.CTc(),
                // Cst.CTD() or Cst.CTd(), the string becomes Cst.at(); otherwise it stays
                // Cst.DL(). This string is copied into Operacao on all three rows, and it is
                // separate from the per-row boolean direito_a_credito.
                if (PlanilhaExcel.cfop.Substring(0, 1) == Cst.CTc() || PlanilhaExcel.cfop.Substring(0, 1) == Cst.CTD() || PlanilhaExcel.cfop.Substring(0, 1) == Cst.CTd())
                {
                    direito_a_credito = Cst.at();
                }
                // chave_encontrada is the per-entry found flag. Each pass that writes rows sets it
                // to Cst.CP(), and each later pass runs only while it still equals Cst.E().
                string chave_encontrada = Cst.E();

                // Entries whose sped_para_auditar differs from Cst.aN() produce no rows at all,
                // although they have already advanced id.
                if (PlanilhaExcel.sped_para_auditar == Cst.aN())
                {
                    // When the key has no XML lines, this pass is skipped and the similarity
                    // fallback below also finds nothing, which leads to the not-found rows at the
                    // end.
                    if (dados_XML_PRODUTOS_agrupadas.TryGetValue(PlanilhaExcel.chave, out var resultado_XML_PRODUTOS))
                    {
                        foreach (var xml in resultado_XML_PRODUTOS)
                        {
                            // XML lines whose cEANTrib equals Cst.CzP() or Cst.E() are never
                            // matched by barcode. They can still be paired through the similarity
                            // fallback.
                            if (xml.prod_cEANTrib != Cst.CzP() && xml.prod_cEANTrib != Cst.E())
                            {
                                // The booked barcode may match either the taxable-unit EAN
                                // (cEANTrib) or the commercial EAN (cEAN) of the same line. This
                                // pass does not consult lista_Produto_ja_utilizado, so two entries
                                // with the same barcode on one invoice both pair with the first
                                // such line.
                                if (xml.chNFe_chNFe == PlanilhaExcel.chave && PlanilhaExcel.codigo_barra == xml.prod_cEANTrib
                                    ||
                                         (xml.chNFe_chNFe == PlanilhaExcel.chave &&
                                         PlanilhaExcel.codigo_barra == xml.prod_cEAN)
                                    )
                                {
                                    chave_encontrada = Cst.CP();

                                    // Recording the pairing lets the similarity fallback of later
                                    // entries on the same invoice skip this product code.
                                    Produto_ja_utilizado produto_ja_utilizado = new Produto_ja_utilizado();
                                    produto_ja_utilizado.codigo = xml.prod_cProd;
                                    produto_ja_utilizado.descricao = xml.prod_xProd;
                                    produto_ja_utilizado.cod_barra = xml.prod_cEANTrib;
                                    produto_ja_utilizado.chave = xml.chNFe_chNFe;
                                    produto_ja_utilizado.data = xml.ide_dhEmi;
                                    lista_Produto_ja_utilizado.Add(produto_ja_utilizado);

                                    // The first row, with arquivo Cst.CZA(), mirrors the XML line
                                    // as issued. Party, product, NCM, CST and ICMS00 fields come
                                    // straight from the invoice, while ST, FCP and "other" amounts
                                    // are fixed at zero.
                                    Planilha1 = new PlanilhaMatriz();
                                    Planilha1.ID = id;
                                    Planilha1.Id_Planilha = id2;

                                    Planilha1.arquivo = Cst.CZA();
                                    Planilha1.Data = xml.ide_dhEmi;
                                    Planilha1.Operacao = direito_a_credito;
                                    Planilha1.CNPJ = xml.emit_CNPJ;
                                    Planilha1.UF = xml.emit_enderEmit_UF;
                                    Planilha1.Razao_Social = xml.emit_xNome;
                                    Planilha1.Cod_Prod = xml.prod_cProd;
                                    Planilha1.Codigo_Barra = xml.prod_cEANTrib;
                                    Planilha1.Unidade = xml.prod_uCom;
                                    Planilha1.Quantidade = Convert.ToDouble(xml.prod_qCom);
                                    Planilha1.Descricao = xml.prod_xProd;
                                    Planilha1.Natureza_Operacao = xml.ide_natOp;
                                    Planilha1.NCM = xml.prod_NCM;
                                    Planilha1.CEST = xml.prod_CEST;
                                    Planilha1.CST = xml.prod_ICMS00_CST;
                                    Planilha1.Serie = xml.ide_serie;
                                    Planilha1.Numero = xml.ide_nNF;
                                    Planilha1.CFOP = xml.prod_CFOP;
                                    Planilha1.BC_ICMS = xml.prod_ICMS00_vBC;
                                    Planilha1.Valor_ICMS = xml.prod_ICMS00_vICMS;
                                    Planilha1.Aliquota_ICMS = xml.prod_ICMS00_pICMS;
                                    Planilha1.Valor_ICMS_ST = 0;
                                    Planilha1.Valor_FCP_ST = 0;
                                    Planilha1.IPI = xml.IPI_IPITrib_vIPI;
                                    Planilha1.Seguro = xml.prod_vSeg;
                                    Planilha1.Frete = xml.prod_vFrete;
                                    Planilha1.Aliquota_FCP = 0;
                                    Planilha1.Valor_FCP = 0;
                                    Planilha1.Outras = 0;
                                    Planilha1.Desconto = xml.prod_vDesc;
                                    Planilha1.Valor_Produto = xml.prod_vProd;
                                    // Example: vProd 100, vFrete 10, vOutro 0, vIPI 5, ICMS-ST 8
                                    // and vDesc 3 give Total 120. With qCom 4, the unit value is
                                    // 120 / 4 = 30.00, rounded to two places.
                                    Planilha1.Total = xml.prod_vProd + xml.prod_vFrete + xml.prod_vOutro + xml.IPI_IPITrib_vIPI + xml.prod_ICMS10_vICMSST - xml.prod_vDesc;
                                    Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / Planilha1.Quantidade, 2);
                                    Planilha1.Valor_DANFE = 0;
                                    Planilha1.MVA = 0;
                                    Planilha1.BC_ICMSR = 0;
                                    // ICMS-ST from the ICMS10 group is reported as Valor_ICMSR
                                    // while Valor_ICMS_ST stays zero. The same amount is also
                                    // included in Total above.
                                    Planilha1.Valor_ICMSR = xml.prod_ICMS10_vICMSST;
                                    Planilha1.Descricao_Portaria = Cst.E();
                                    // The Simples Nacional credit rate and amount come from the
                                    // ICMSSN101 group. The other two rows keep Aliquota_SN at
                                    // zero.
                                    Planilha1.Aliquota_SN = xml.prod_ICMSSN101_pCredSN;
                                    Planilha1.Valor_ICMS_SN = xml.prod_ICMSSN101_vCredICMSSN;
                                    Planilha1.Inf_Adicional_Simples = Cst.E();
                                    Planilha1.Inf_Adicional_Ordinario = Cst.E();
                                    Planilha1.CPF_IE = Cst.E();
                                    Planilha1.Mod_Frete = Cst.E();
                                    Planilha1.IE = Cst.E();
                                    Planilha1.pICMSUFDest = 0;
                                    Planilha1.pICMSInter = 0;
                                    Planilha1.Chave_NFe = xml.chNFe_chNFe;
                                    lista_PlanilhaMatriz.Add(Planilha1);
                                    // id2 advances after every added row, so the rows of one entry
                                    // carry increasing Id_Planilha values under the same ID.
                                    id2 = id2 + 1;
                                    // The second row, with arquivo Cst.Czm(), records the entry as
                                    // booked. Supplier, item, CFOP, base, ICMS and rate all come
                                    // from the booking; only the date, insurance and freight come
                                    // from the matched XML line.
                                    Planilha1 = new PlanilhaMatriz();
                                    Planilha1.ID = id;
                                    Planilha1.Id_Planilha = id2;
                                    Planilha1.arquivo = Cst.Czm();
                                    Planilha1.Data = xml.ide_dhEmi;
                                    Planilha1.Operacao = direito_a_credito;
                                    Planilha1.CNPJ = PlanilhaExcel.cnpj_fornecedor;
                                    Planilha1.UF = PlanilhaExcel.ibge_fornecedor;
                                    Planilha1.Razao_Social = PlanilhaExcel.nome_fornecedor;
                                    Planilha1.Cod_Prod = PlanilhaExcel.codigo_item;
                                    Planilha1.Codigo_Barra = PlanilhaExcel.codigo_barra;
                                    Planilha1.Unidade = PlanilhaExcel.unidade;
                                    Planilha1.Quantidade = Convert.ToDouble(PlanilhaExcel.quantidade);
                                    Planilha1.Descricao = PlanilhaExcel.descricao;
                                    Planilha1.Natureza_Operacao = Cst.E();
                                    Planilha1.NCM = PlanilhaExcel.ncm;
                                    Planilha1.CEST = PlanilhaExcel.cest;
                                    Planilha1.CST = PlanilhaExcel.cst;
                                    Planilha1.Serie = PlanilhaExcel.serie;
                                    Planilha1.Numero = PlanilhaExcel.numero.ToString();
                                    Planilha1.CFOP = PlanilhaExcel.cfop;
                                    Planilha1.BC_ICMS = PlanilhaExcel.baseCalculo;
                                    Planilha1.Valor_ICMS = PlanilhaExcel.valor_icms;
                                    Planilha1.Aliquota_ICMS = Convert.ToDouble(PlanilhaExcel.aliquota);
                                    Planilha1.Valor_ICMS_ST = 0;
                                    Planilha1.Valor_FCP_ST = 0;
                                    Planilha1.IPI = 0;
                                    Planilha1.Seguro = xml.prod_vSeg;
                                    Planilha1.Frete = xml.prod_vFrete;
                                    Planilha1.Aliquota_FCP = 0;
                                    Planilha1.Valor_FCP = 0;
                                    Planilha1.Outras = 0;
                                    Planilha1.Desconto = PlanilhaExcel.desconto;
                                    Planilha1.Valor_Produto = PlanilhaExcel.valor;
                                    Planilha1.Total = PlanilhaExcel.valor - PlanilhaExcel.desconto;
                                    Planilha1.Total = PlanilhaExcel.valor; //so atribuir o total aqui já que o CFOP de devolução baixa a despesa e nao gera credito
                                    // Example: valor 100 and quantidade 3 give Valor_Unitario
                                    // 33.33. The booked discount is kept in Desconto but reduces
                                    // neither Total nor the unit value on this row.
                                    Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / PlanilhaExcel.quantidade, 2);
                                    Planilha1.Valor_DANFE = 0;
                                    Planilha1.MVA = 0;
                                    Planilha1.BC_ICMSR = 0;
                                    Planilha1.Valor_ICMSR = 0;
                                    Planilha1.Descricao_Portaria = Cst.E();
                                    Planilha1.Aliquota_SN = 0;
                                    Planilha1.Inf_Adicional_Simples = Cst.E();
                                    Planilha1.Inf_Adicional_Ordinario = Cst.E();
                                    Planilha1.CPF_IE = Cst.E();
                                    Planilha1.Mod_Frete = Cst.E();
                                    Planilha1.IE = Cst.E();
                                    Planilha1.pICMSUFDest = 0;
                                    Planilha1.pICMSInter = 0;
                                    Planilha1.Chave_NFe = PlanilhaExcel.chave;

                                    lista_PlanilhaMatriz.Add(Planilha1);
                                    id2 = id2 + 1;
                                    // The third row, with arquivo Cst.CzN(), starts from the
                                    // booking and is then reworked by the credit rules below. It
                                    // is the only row that sets the boolean direito_a_credito: the
                                    // flag starts as true and each rule that withdraws credit
                                    // turns it false.
                                    Planilha1 = new PlanilhaMatriz();
                                    Planilha1.direito_a_credito = true;
                                    Planilha1.ID = id;
                                    Planilha1.Id_Planilha = id2++;
                                    Planilha1.arquivo = Cst.CzN();
                                    Planilha1.Data = xml.ide_dhEmi;
                                    {
                                        Planilha1.Operacao = direito_a_credito;
                                    }
                                    Planilha1.CNPJ = PlanilhaExcel.cnpj_fornecedor;
                                    Planilha1.UF = PlanilhaExcel.ibge_fornecedor;
                                    Planilha1.Razao_Social = PlanilhaExcel.nome_fornecedor;
                                    Planilha1.Cod_Prod = PlanilhaExcel.codigo_item;
                                    Planilha1.Codigo_Barra = PlanilhaExcel.codigo_barra;
                                    Planilha1.Unidade = PlanilhaExcel.unidade;
                                    Planilha1.Quantidade = Convert.ToDouble(PlanilhaExcel.quantidade);
                                    Planilha1.Descricao = PlanilhaExcel.descricao;
                                    Planilha1.Natureza_Operacao = Cst.E();
                                    Planilha1.NCM = PlanilhaExcel.ncm;
                                    Planilha1.CEST = PlanilhaExcel.cest;
                                    Planilha1.CST = PlanilhaExcel.cst;
                                    Planilha1.Serie = PlanilhaExcel.serie;
                                    Planilha1.Numero = PlanilhaExcel.numero.ToString();
                                    {
                                        Planilha1.Valor_Produto = PlanilhaExcel.valor;
                                    }
                                    // Unlike the as-booked row, this row's Total is valor minus
                                    // desconto. For example, valor 100 with desconto 10 gives
                                    // Total 90, and with quantity 3 the unit value is 30.00.
                                    Planilha1.Total = PlanilhaExcel.valor - PlanilhaExcel.desconto;
                                    Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / PlanilhaExcel.quantidade, 2);
                                    Planilha1.CFOP = PlanilhaExcel.cfop;
                                    (double, string) Item5_MVA = Verificar_Produto_se_ST(xml.prod_xProd, xml.prod_NCM, xml.prod_CEST, xml.prod_ICMS00_pICMS.ToString());
                                    // The booked CFOP stands unless buscar_cfop_conversao_entrada
                                    // returns something other than Cst.E(). The function is given
                                    // the XML CFOP, the booked CFOP and
                                    // lista_Tabela_Conversao_entrada.
                                    string cfop_encontrado = buscar_cfop_conversao_entrada(xml.prod_CFOP, PlanilhaExcel.cfop, lista_Tabela_Conversao_entrada);
                                    if (cfop_encontrado != Cst.E()) { Planilha1.CFOP = cfop_encontrado; }
                                    // Tributacao comes from the internal product registry, looked
                                    // up by item code. When the registry yields Cst.CzT(), the MVA
                                    // decides: an MVA of zero gives Cst.kl(), and any other value
                                    // gives Cst.km().
                                    Planilha1.Tributacao = Produto_Normal_ou_ST_cadastro_interno(PlanilhaExcel.codigo_item, Cst.E(), Cst.E());
                                    if (Planilha1.Tributacao == Cst.CzT())
                                    {
                                        if (Item5_MVA.Item1 == 0)
                                        {
                                            Planilha1.Tributacao = Cst.kl();
                                        }
                                        else
                                        {
                                            Planilha1.Tributacao = Cst.km();
                                        }
                                    }
                                    // For items classified Cst.km(), CFOP Cst.gh() is rewritten to
                                    // Cst.gx() and Cst.Cyn() to Cst.CyO(). These checks run after
                                    // the conversion table, so they also override a converted
                                    // CFOP.
                                    if (Planilha1.Tributacao == Cst.km() && Planilha1.CFOP == Cst.gh())
                                    {
                                        Planilha1.CFOP = Cst.gx();
                                    }
                                    if (Planilha1.Tributacao == Cst.km() && Planilha1.CFOP == Cst.Cyn())
                                    {
                                        Planilha1.CFOP = Cst.CyO();
                                    }
                                    // Base, ICMS and rate are taken from the booking and then
                                    // filtered by the XML line. Each booked value survives only
                                    // where the invoice carries a non-zero value for the same
                                    // field. The three fields are checked independently, so a zero
                                    // XML base with a non-zero XML rate keeps the booked rate.
                                    Planilha1.BC_ICMS = PlanilhaExcel.baseCalculo;
                                    Planilha1.Valor_ICMS = PlanilhaExcel.valor_icms;
                                    Planilha1.Aliquota_ICMS = Convert.ToDouble(PlanilhaExcel.aliquota);
                                    if (xml.prod_ICMS00_vBC == 0)
                                    {
                                        Planilha1.BC_ICMS = 0;
                                    }

                                    if (xml.prod_ICMS00_vICMS == 0)
                                    {
                                        Planilha1.Valor_ICMS = 0;
                                    }

                                    if (xml.prod_ICMS00_pICMS == 0)
                                    {
                                        Planilha1.Aliquota_ICMS = 0;
                                    }
                                    // For the four CFOPs Cst.CsX(), Cst.Csx(), Cst.CsY() and
                                    // Cst.Csy(), credit is withdrawn and base, ICMS and rate are
                                    // zeroed. When the product value exceeds 1200, the CFOP is
                                    // also replaced: by Cst.CTa() if its first digit is Cst.at(),
                                    // and by Cst.CTB() if it is Cst.fi(). A value of exactly 1200
                                    // keeps the CFOP.
                                    if (Planilha1.CFOP == Cst.CsX() || Planilha1.CFOP == Cst.Csx() || Planilha1.CFOP == Cst.CsY() || Planilha1.CFOP == Cst.Csy())
                                    {
                                        if (Planilha1.Valor_Produto > 1200)
                                        {
                                            if (Planilha1.CFOP.Substring(0, 1) == Cst.at())
                                            {
                                                Planilha1.CFOP = Cst.CTa();
                                            }
                                            if (Planilha1.CFOP.Substring(0, 1) == Cst.fi())
                                            {
                                                Planilha1.CFOP = Cst.CTB();
                                            }
                                        }
                                        Planilha1.direito_a_credito = false;
                                        Planilha1.BC_ICMS = 0;
                                        Planilha1.Valor_ICMS = 0;
                                        Planilha1.Aliquota_ICMS = 0;
                                    }
                                    // Reduced-base rule. It needs a booked base equal to the
                                    // product value, a positive base, detalhe set for this
                                    // supplier, and a key whose first two digits equal Cst.CSe().
                                    // Scaling the base by 7 over the rate makes the ICMS 7 percent
                                    // of the product value: value 100 at rate 12 gives base
                                    // round(100 × 7 / 12, 2) = 58.33 and ICMS round(58.33 × 12 /
                                    // 100, 2) = 7.00. Credit is withdrawn and Cst.Czt() is
                                    // appended to Detalhe.
                                    if (Planilha1.Valor_Produto == Planilha1.BC_ICMS && detalhe != Cst.E() && Planilha1.BC_ICMS > 0 && PlanilhaExcel.chave.Substring(0, 2) == Cst.CSe())
                                    {
                                        Planilha1.BC_ICMS = Math.Round(Planilha1.Valor_Produto * (7 / Planilha1.Aliquota_ICMS), 2);
                                        Planilha1.Valor_ICMS = Math.Round((Planilha1.BC_ICMS * Planilha1.Aliquota_ICMS / 100), 2);
                                        Planilha1.direito_a_credito = false;
                                        Planilha1.Detalhe += Cst.Czt();
                                    }
                                    // Second cap, for a full-value base on a CFOP whose first
                                    // digit is Cst.at() or Cst.fi(). The booked description is
                                    // fuzzy-matched against every name returned by
                                    // Consultar_Produtos_7_MG using Fuzz.Ratio scaled to 0–1, and
                                    // only the best score counts. If the rule above already
                                    // reduced the base, the base no longer equals the product
                                    // value and this block is skipped. A CFOP zeroed by the
                                    // four-CFOP rule also leaves the base at zero, so the block
                                    // cannot fire.
                                    if (Planilha1.Valor_Produto == Planilha1.BC_ICMS && Planilha1.BC_ICMS > 0 && (Planilha1.CFOP.Substring(0, 1) == Cst.at() || Planilha1.CFOP.Substring(0, 1) == Cst.fi()))
                                    {
                                        List<(string nome_encontrado, string versao, string origem)> resultados = Consultar_Produtos_7_MG();
                                        var resultados2 = resultados.Select(b => new { nome = b, score = Fuzz.Ratio(PlanilhaExcel.descricao, b.nome_encontrado) / 100.0 }).OrderByDescending(q => q.score).FirstOrDefault();
                                        if (resultados2.score >= 0.8000) // o percentual de validação
                                        {
                                            // With a score of 0.8 or more, a base at or above the
                                            // product value is scaled by 7 over the XML rate, and
                                            // an ICMS above 7 percent of the product value is
                                            // recomputed from the new base. Example: value 200 at
                                            // XML rate 18 gives base 77.78; since a booked ICMS of
                                            // 36 exceeds 14, the ICMS becomes round(77.78 × 18 /
                                            // 100, 2) = 14.00. Each change withdraws credit.
                                            if (Planilha1.BC_ICMS >= Planilha1.Valor_Produto)
                                            {
                                                Planilha1.BC_ICMS = Math.Round(Planilha1.Valor_Produto * (7 / xml.prod_ICMS00_pICMS), 2);
                                                Planilha1.direito_a_credito = false;
                                            }
                                            if (Planilha1.Valor_ICMS > Planilha1.Valor_Produto * 7 / 100)
                                            {
                                                Planilha1.Valor_ICMS = Math.Round(Planilha1.BC_ICMS * xml.prod_ICMS00_pICMS / 100, 2);
                                                Planilha1.direito_a_credito = false;
                                            }
                                        }
                                    }
                                    // For CFOPs Cst.CsW() and Cst.Csw(), credit stands only when
                                    // the supplier CNPJ equals the declarant CNPJ. Otherwise base,
                                    // ICMS and rate go to zero and credit is withdrawn.
                                    if (Planilha1.CFOP == Cst.CsW() || Planilha1.CFOP == Cst.Csw())
                                    {
                                        if (PlanilhaExcel.cnpj_fornecedor != PlanilhaExcel.cnpj_declarante)
                                        {
                                            Planilha1.BC_ICMS = 0;
                                            Planilha1.Valor_ICMS = 0;
                                            Planilha1.Aliquota_ICMS = 0;
                                            Planilha1.direito_a_credito = false;
                                        }
                                    }
                                    // Items classified Cst.km() end with zero base, ICMS and rate.
                                    // This block does not touch the boolean direito_a_credito.
                                    if (Planilha1.Tributacao == Cst.km())
                                    {
                                        Planilha1.BC_ICMS = 0;
                                        Planilha1.Valor_ICMS = 0;
                                        Planilha1.Aliquota_ICMS = 0;
                                    }
                                    // The remaining tax fields are reset. Insurance and freight
                                    // come from the XML line and the discount comes from the
                                    // booking. The MVA found earlier is stored whatever Tributacao
                                    // ended up as.
                                    Planilha1.Valor_ICMS_ST = 0;
                                    Planilha1.Valor_FCP_ST = 0;
                                    Planilha1.IPI = 0;
                                    Planilha1.Seguro = xml.prod_vSeg;
                                    Planilha1.Frete = xml.prod_vFrete;
                                    Planilha1.Aliquota_FCP = 0;
                                    Planilha1.Valor_FCP = 0;
                                    Planilha1.Outras = 0;
                                    Planilha1.Desconto = PlanilhaExcel.desconto;
                                    Planilha1.Valor_DANFE = 0;
                                    Planilha1.MVA = Item5_MVA.Item1;
                                    {
                                        Planilha1.BC_ICMSR = 0;
                                        Planilha1.Valor_ICMSR = 0;

                                    }
                                    Planilha1.Descricao_Portaria = Cst.E();
                                    Planilha1.Aliquota_SN = 0;
                                    Planilha1.Inf_Adicional_Simples = Cst.E();
                                    Planilha1.Inf_Adicional_Ordinario = Cst.E();
                                    Planilha1.CPF_IE = Cst.E();
                                    Planilha1.Mod_Frete = Cst.E();
                                    Planilha1.IE = Cst.E();
                                    Planilha1.pICMSUFDest = 0;
                                    Planilha1.pICMSInter = 0;
                                    Planilha1.Chave_NFe = PlanilhaExcel.chave;
                                    lista_PlanilhaMatriz.Add(Planilha1);
                                    id2 = id2 + 1;

                                    // Stops at the first matching XML line, so an entry yields one
                                    // set of three rows even when several lines of the invoice
                                    // carry its barcode.
                                    break;
                                }
                            }
                        }
                    }
                    // The similarity fallback runs whenever the barcode pass wrote no rows for
                    // this entry.
                    if (chave_encontrada == Cst.E())
                    {
                        string codigo_com_prod_utilizado_similare = Cst.E();
                        // lista_Similirialidade is a shared field. Clearing it per entry keeps one
                        // entry's candidates from leaking into the next.
                        lista_Similirialidade.Clear();

                        if (dados_XML_PRODUTOS_agrupadas.TryGetValue(PlanilhaExcel.chave, out var resultado_XML_PRODUTOS_2))
                        {
                            foreach (var xml in resultado_XML_PRODUTOS_2)
                            {
                                if (xml.chNFe_chNFe == PlanilhaExcel.chave)
                                {
                                    // Scores each XML line of the invoice from three inputs: its
                                    // description, the booked description passed through the
                                    // single-argument overload of the same method, and two values
                                    // as text (XML product value plus ICMS-ST, and the booked
                                    // value). Only results above zero survive the filter below.
                                    double percentual = Calcular_Percentual_de_semelhanca_em_CFOP_e_demais_compromissos(xml.prod_xProd, Calcular_Percentual_de_semelhanca_em_CFOP_e_demais_compromissos(PlanilhaExcel.descricao), new string[] { (xml.prod_vProd + xml.prod_ICMS10_vICMSST).ToString(), PlanilhaExcel.valor.ToString() });
                                    Similirialidade similirialidade = new Similirialidade();
                                    similirialidade.codigo = xml.prod_cProd;
                                    similirialidade.percentual = percentual;
                                    lista_Similirialidade.Add(similirialidade);
                                }
                            }
                        }

                        // Keeps positive scores only, best first. An empty result triggers a
                        // second scoring pass.
                        lista_Similirialidade = lista_Similirialidade.Where(q => q.percentual > 0).OrderByDescending(q => q.percentual).ToList();
                        // When nothing scored above zero, the lines are scored again. This time
                        // the XML line's prod_valor_total and the booked value are passed as two
                        // separate arguments instead of an array holding product value plus
                        // ICMS-ST.
                        if (lista_Similirialidade.Count() == 0)
                        {
                            if (dados_XML_PRODUTOS_agrupadas.TryGetValue(PlanilhaExcel.chave, out var resultado_XML_PRODUTOS_3))
                            {
                                foreach (var xml in resultado_XML_PRODUTOS_3)
                                {
                                    if (xml.chNFe_chNFe == PlanilhaExcel.chave)
                                    {
                                        double percentual = Calcular_Percentual_de_semelhanca_em_CFOP_e_demais_compromissos(xml.prod_xProd, Calcular_Percentual_de_semelhanca_em_CFOP_e_demais_compromissos(PlanilhaExcel.descricao), xml.prod_valor_total.ToString(), PlanilhaExcel.valor.ToString());
                                        Similirialidade similirialidade = new Similirialidade();
                                        similirialidade.codigo = xml.prod_cProd;
                                        similirialidade.percentual = percentual;
                                        lista_Similirialidade.Add(similirialidade);
                                    }
                                }
                            }
                        }

                        // Filters again after the possible second pass with the same rule. If the
                        // first pass already had candidates, the list is left as it was.
                        lista_Similirialidade = lista_Similirialidade.Where(q => q.percentual > 0).OrderByDescending(q => q.percentual).ToList();
                        // Takes the best candidate not yet paired with an earlier entry of the
                        // same invoice. If every candidate is already used, no line is chosen.
                        foreach (var similire in lista_Similirialidade)
                        {
                            codigo_com_prod_utilizado_similare = similire.codigo;
                            // A candidate is skipped only when lista_Produto_ja_utilizado already
                            // holds the same product code for this invoice key. Codes are compared
                            // rather than lines, so two XML lines with the same cProd count as
                            // one.
                            if (lista_Produto_ja_utilizado.Where(q => q.codigo == codigo_com_prod_utilizado_similare && q.chave == PlanilhaExcel.chave).FirstOrDefault()?.codigo == codigo_com_prod_utilizado_similare && similire.percentual > 0)
                            {
                                codigo_com_prod_utilizado_similare = Cst.E();
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The chosen code is looked up again among the invoice's lines, and the
                        // first line whose cProd equals it is used.
                        if (dados_XML_PRODUTOS_agrupadas.TryGetValue(PlanilhaExcel.chave, out var resultado_XML_PRODUTOS_4))
                        {
                            foreach (var xml in resultado_XML_PRODUTOS_4)
                            {
                                if (xml.chNFe_chNFe == PlanilhaExcel.chave && xml.prod_cProd == codigo_com_prod_utilizado_similare)
                                {
                                    chave_encontrada = Cst.CP();

                                    // Recording the code as used for this key makes a later entry
                                    // of the same invoice fall back to its next-best candidate.
                                    Produto_ja_utilizado produto_ja_utilizado = new Produto_ja_utilizado();
                                    produto_ja_utilizado.codigo = xml.prod_cProd;
                                    produto_ja_utilizado.descricao = xml.prod_xProd;
                                    produto_ja_utilizado.cod_barra = xml.prod_cEANTrib;
                                    produto_ja_utilizado.chave = xml.chNFe_chNFe;
                                    produto_ja_utilizado.data = xml.ide_dhEmi;
                                    lista_Produto_ja_utilizado.Add(produto_ja_utilizado);

                                    // The XML-side row is built field for field as in the barcode
                                    // pass.
                                    Planilha1 = new PlanilhaMatriz();
                                    Planilha1.ID = id;
                                    Planilha1.Id_Planilha = id2;
                                    Planilha1.arquivo = Cst.CZA();
                                    Planilha1.Data = xml.ide_dhEmi;
                                    Planilha1.Operacao = direito_a_credito;
                                    Planilha1.CNPJ = xml.emit_CNPJ;
                                    Planilha1.UF = xml.emit_enderEmit_UF;
                                    Planilha1.Razao_Social = xml.emit_xNome;
                                    Planilha1.Cod_Prod = xml.prod_cProd;
                                    Planilha1.Codigo_Barra = xml.prod_cEANTrib;
                                    Planilha1.Unidade = xml.prod_uCom;
                                    Planilha1.Quantidade = Convert.ToDouble(xml.prod_qCom);
                                    Planilha1.Descricao = xml.prod_xProd;
                                    Planilha1.Natureza_Operacao = xml.ide_natOp;
                                    Planilha1.NCM = xml.prod_NCM;
                                    Planilha1.CEST = xml.prod_CEST;
                                    Planilha1.CST = xml.prod_ICMS00_CST;
                                    Planilha1.Serie = xml.ide_serie;
                                    Planilha1.Numero = xml.ide_nNF;
                                    Planilha1.CFOP = xml.prod_CFOP;
                                    Planilha1.BC_ICMS = xml.prod_ICMS00_vBC;
                                    Planilha1.Valor_ICMS = xml.prod_ICMS00_vICMS;
                                    Planilha1.Aliquota_ICMS = xml.prod_ICMS00_pICMS;
                                    Planilha1.Valor_ICMS_ST = 0;
                                    Planilha1.Valor_FCP_ST = 0;
                                    Planilha1.IPI = xml.IPI_IPITrib_vIPI;
                                    Planilha1.Seguro = xml.prod_vSeg;
                                    Planilha1.Frete = xml.prod_vFrete;
                                    Planilha1.Aliquota_FCP = 0;
                                    Planilha1.Valor_FCP = 0;
                                    Planilha1.Outras = 0;
                                    Planilha1.Desconto = xml.prod_vDesc;
                                    Planilha1.Valor_Produto = xml.prod_vProd;
                                    Planilha1.Total = xml.prod_vProd + xml.prod_vFrete + xml.prod_vOutro + xml.IPI_IPITrib_vIPI + xml.prod_ICMS10_vICMSST - xml.prod_vDesc;
                                    Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / Planilha1.Quantidade, 2);
                                    Planilha1.Valor_DANFE = 0;
                                    Planilha1.MVA = 0;
                                    Planilha1.BC_ICMSR = 0;
                                    Planilha1.Valor_ICMSR = xml.prod_ICMS10_vICMSST;
                                    Planilha1.Descricao_Portaria = Cst.E();
                                    Planilha1.Aliquota_SN = xml.prod_ICMSSN101_pCredSN;
                                    Planilha1.Valor_ICMS_SN = xml.prod_ICMSSN101_vCredICMSSN;
                                    Planilha1.Inf_Adicional_Simples = Cst.E();
                                    Planilha1.Inf_Adicional_Ordinario = Cst.E();
                                    Planilha1.CPF_IE = Cst.E();
                                    Planilha1.Mod_Frete = Cst.E();
                                    Planilha1.IE = Cst.E();
                                    Planilha1.pICMSUFDest = 0;
                                    Planilha1.pICMSInter = 0;
                                    Planilha1.Chave_NFe = xml.chNFe_chNFe;
                                    lista_PlanilhaMatriz.Add(Planilha1);
                                    id2 = id2 + 1;
                                    // The as-booked row for a similarity match differs from the
                                    // barcode pass in one way: insurance, freight and discount are
                                    // zero instead of being taken from the XML line or the
                                    // booking.
                                    Planilha1 = new PlanilhaMatriz();
                                    Planilha1.ID = id;
                                    Planilha1.Id_Planilha = id2;
                                    Planilha1.arquivo = Cst.Czm();
                                    Planilha1.Data = xml.ide_dhEmi;
                                    Planilha1.Operacao = direito_a_credito;
                                    Planilha1.CNPJ = PlanilhaExcel.cnpj_fornecedor;
                                    Planilha1.UF = PlanilhaExcel.ibge_fornecedor;
                                    Planilha1.Razao_Social = PlanilhaExcel.nome_fornecedor;
                                    Planilha1.Cod_Prod = PlanilhaExcel.codigo_item;
                                    Planilha1.Codigo_Barra = PlanilhaExcel.codigo_barra;
                                    Planilha1.Unidade = PlanilhaExcel.unidade;
                                    Planilha1.Quantidade = Convert.ToDouble(PlanilhaExcel.quantidade);
                                    Planilha1.Descricao = PlanilhaExcel.descricao;
                                    Planilha1.Natureza_Operacao = Cst.E();
                                    Planilha1.NCM = PlanilhaExcel.ncm;
                                    Planilha1.CEST = PlanilhaExcel.cest;
                                    Planilha1.CST = PlanilhaExcel.cst;
                                    Planilha1.Serie = PlanilhaExcel.serie;
                                    Planilha1.Numero = PlanilhaExcel.numero.ToString();
                                    Planilha1.CFOP = PlanilhaExcel.cfop;
                                    Planilha1.BC_ICMS = PlanilhaExcel.baseCalculo;
                                    Planilha1.Valor_ICMS = PlanilhaExcel.valor_icms;
                                    Planilha1.Aliquota_ICMS = Convert.ToDouble(PlanilhaExcel.aliquota);
                                    Planilha1.Valor_ICMS_ST = 0;
                                    Planilha1.Valor_FCP_ST = 0;
                                    Planilha1.IPI = 0;
                                    Planilha1.Seguro = 0;
                                    Planilha1.Frete = 0;
                                    Planilha1.Aliquota_FCP = 0;
                                    Planilha1.Valor_FCP = 0;
                                    Planilha1.Outras = 0;
                                    Planilha1.Desconto = 0;
                                    Planilha1.Valor_Produto = PlanilhaExcel.valor;
                                    Planilha1.Total = PlanilhaExcel.valor;//SO ATRIBUIR O TOTAL AQUI POIS O CFOP DE DEVOLUÇÃO BAIXA A DESPESA E NÃO GERA CREDITO
                                    Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / PlanilhaExcel.quantidade, 2);
                                    Planilha1.Valor_DANFE = 0;
                                    Planilha1.MVA = 0;
                                    Planilha1.BC_ICMSR = 0;
                                    Planilha1.Valor_ICMSR = 0;
                                    Planilha1.Descricao_Portaria = Cst.E();
                                    Planilha1.Aliquota_SN = 0;
                                    Planilha1.Inf_Adicional_Simples = Cst.E();
                                    Planilha1.Inf_Adicional_Ordinario = Cst.E();
                                    Planilha1.CPF_IE = Cst.E();
                                    Planilha1.Mod_Frete = Cst.E();
                                    Planilha1.IE = Cst.E();
                                    Planilha1.pICMSUFDest = 0;
                                    Planilha1.pICMSInter = 0;
                                    Planilha1.Chave_NFe = PlanilhaExcel.chave;

                                    lista_PlanilhaMatriz.Add(Planilha1);
                                    id2 = id2 + 1;
                                    // The adjusted row for a similarity match. Its Total is the
                                    // booked value without subtracting the discount, unlike the
                                    // barcode pass's adjusted row. For example, valor 100,
                                    // desconto 10 and quantity 4 give Total 100 and unit value
                                    // 25.00.
                                    Planilha1 = new PlanilhaMatriz();
                                    Planilha1.direito_a_credito = true;
                                    Planilha1.ID = id;
                                    Planilha1.Id_Planilha = id2;
                                    Planilha1.arquivo = Cst.CzN();
                                    Planilha1.Data = xml.ide_dhEmi;
                                    {
                                        Planilha1.Operacao = direito_a_credito;
                                    }
                                    Planilha1.CNPJ = PlanilhaExcel.cnpj_fornecedor;
                                    Planilha1.UF = PlanilhaExcel.ibge_fornecedor;
                                    Planilha1.Razao_Social = PlanilhaExcel.nome_fornecedor;
                                    Planilha1.Cod_Prod = PlanilhaExcel.codigo_item;
                                    Planilha1.Codigo_Barra = PlanilhaExcel.codigo_barra;
                                    Planilha1.Unidade = PlanilhaExcel.unidade;
                                    Planilha1.Quantidade = Convert.ToDouble(PlanilhaExcel.quantidade);
                                    Planilha1.Descricao = PlanilhaExcel.descricao;
                                    Planilha1.Natureza_Operacao = Cst.E();
                                    Planilha1.NCM = PlanilhaExcel.ncm;
                                    Planilha1.CEST = PlanilhaExcel.cest;
                                    Planilha1.CST = PlanilhaExcel.cst;
                                    Planilha1.Serie = PlanilhaExcel.serie;
                                    Planilha1.Numero = PlanilhaExcel.numero.ToString();
                                    {
                                        Planilha1.Valor_Produto = PlanilhaExcel.valor;
                                    }
                                    Planilha1.Total = PlanilhaExcel.valor;
                                    Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / PlanilhaExcel.quantidade, 2);
                                    Planilha1.CFOP = PlanilhaExcel.cfop;
                                    (double, string) Item5_MVA = Verificar_Produto_se_ST(xml.prod_xProd, xml.prod_NCM, xml.prod_CEST, xml.prod_ICMS00_pICMS.ToString());
                                    string cfop_encontrado = buscar_cfop_conversao_entrada(xml.prod_CFOP, PlanilhaExcel.cfop, lista_Tabela_Conversao_entrada);
                                    if (cfop_encontrado != Cst.E()) { Planilha1.CFOP = cfop_encontrado; }
                                    Planilha1.Tributacao = Produto_Normal_ou_ST_cadastro_interno(PlanilhaExcel.codigo_item, Cst.E(), Cst.E());
                                    if (Planilha1.Tributacao == Cst.CzT())
                                    {
                                        if (Item5_MVA.Item1 == 0)
                                        {
                                            Planilha1.Tributacao = Cst.kl();
                                        }
                                        else
                                        {
                                            Planilha1.Tributacao = Cst.km();
                                        }
                                    }

                                    if (Planilha1.Tributacao == Cst.km() && Planilha1.CFOP == Cst.gh())
                                    {
                                        Planilha1.CFOP = Cst.gx();
                                    }
                                    if (Planilha1.Tributacao == Cst.km() && Planilha1.CFOP == Cst.Cyn())
                                    {
                                        Planilha1.CFOP = Cst.CyO();
                                    }
                                    // Besides the rewrites shared with the barcode pass, this pass
                                    // also maps the CFOP from the pair of XML CFOP and booked
                                    // CFOP. These checks test the booked CFOP, not the converted
                                    // one, and override it. For Cst.kl() items: booked Cst.gx()
                                    // with XML Cst.fT() or Cst.fs() goes back to Cst.gh(), and
                                    // booked Cst.CyO() with XML Cst.GN() or Cst.Gm() goes back to
                                    // Cst.Cyn(). The last four blocks apply the reverse mapping to
                                    // Cst.km() items.
                                    if (Planilha1.Tributacao == Cst.kl() && xml.prod_CFOP == Cst.fT() && PlanilhaExcel.cfop == Cst.gx())
                                    {
                                        Planilha1.CFOP = Cst.gh();
                                    }
                                    if (Planilha1.Tributacao == Cst.kl() && xml.prod_CFOP == Cst.fs() && PlanilhaExcel.cfop == Cst.gx())
                                    {
                                        Planilha1.CFOP = Cst.gh();
                                    }
                                    if (Planilha1.Tributacao == Cst.kl() && xml.prod_CFOP == Cst.GN() && PlanilhaExcel.cfop == Cst.CyO())
                                    {
                                        Planilha1.CFOP = Cst.Cyn();
                                    }
                                    if (Planilha1.Tributacao == Cst.kl() && xml.prod_CFOP == Cst.Gm() && PlanilhaExcel.cfop == Cst.CyO())
                                    {
                                        Planilha1.CFOP = Cst.Cyn();
                                    }
                                    if (Planilha1.Tributacao == Cst.km() && xml.prod_CFOP == Cst.fT() && PlanilhaExcel.cfop == Cst.gh())
                                    {
                                        Planilha1.CFOP = Cst.gx();
                                    }
                                    if (Planilha1.Tributacao == Cst.km() && xml.prod_CFOP == Cst.fs() && PlanilhaExcel.cfop == Cst.gh())
                                    {
                                        Planilha1.CFOP = Cst.gx();
                                    }
                                    if (Planilha1.Tributacao == Cst.km() && xml.prod_CFOP == Cst.GN() && PlanilhaExcel.cfop == Cst.Cyn())
                                    {
                                        Planilha1.CFOP = Cst.CyO();
                                    }
                                    if (Planilha1.Tributacao == Cst.km() && xml.prod_CFOP == Cst.Gm() && PlanilhaExcel.cfop == Cst.Cyn())
                                    {
                                        Planilha1.CFOP = Cst.CyO();
                                    }
                                    // Unlike the barcode pass, the booked base, ICMS and rate are
                                    // not filtered against zero values on the XML line here.
                                    Planilha1.BC_ICMS = PlanilhaExcel.baseCalculo;
                                    Planilha1.Valor_ICMS = PlanilhaExcel.valor_icms;
                                    Planilha1.Aliquota_ICMS = Convert.ToDouble(PlanilhaExcel.aliquota);

                                    if (Planilha1.CFOP == Cst.CsX() || Planilha1.CFOP == Cst.Csx() || Planilha1.CFOP == Cst.CsY() || Planilha1.CFOP == Cst.Csy())
                                    {
                                        // The 1200 threshold is tested on the booked value, which
                                        // is the same number already stored in Valor_Produto.
                                        if (PlanilhaExcel.valor > 1200)
                                        {
                                            if (Planilha1.CFOP.Substring(0, 1) == Cst.at())
                                            {
                                                Planilha1.CFOP = Cst.CTa();
                                            }
                                            if (Planilha1.CFOP.Substring(0, 1) == Cst.fi())
                                            {
                                                Planilha1.CFOP = Cst.CTB();
                                            }
                                        }
                                        Planilha1.direito_a_credito = false;
                                        Planilha1.BC_ICMS = 0;
                                        Planilha1.Valor_ICMS = 0;
                                        Planilha1.Aliquota_ICMS = 0;

                                    }
                                    // The reduced-base rule, identical to the barcode pass: a
                                    // full-value base on a flagged supplier's invoice with key
                                    // prefix Cst.CSe() is scaled so that the ICMS equals 7 percent
                                    // of the product value.
                                    if (Planilha1.Valor_Produto == Planilha1.BC_ICMS && detalhe != Cst.E() && Planilha1.BC_ICMS > 0 && PlanilhaExcel.chave.Substring(0, 2) == Cst.CSe())
                                    {
                                        Planilha1.BC_ICMS = Math.Round(Planilha1.Valor_Produto * (7 / Planilha1.Aliquota_ICMS), 2);
                                        Planilha1.Valor_ICMS = Math.Round((Planilha1.BC_ICMS * Planilha1.Aliquota_ICMS / 100), 2);
                                        Planilha1.direito_a_credito = false;
                                        Planilha1.Detalhe += Cst.Czt();
                                    }
                                    if (Planilha1.Valor_Produto == Planilha1.BC_ICMS && Planilha1.BC_ICMS > 0 && (Planilha1.CFOP.Substring(0, 1) == Cst.at() || Planilha1.CFOP.Substring(0, 1) == Cst.fi()))
                                    {
                                        List<(string nome_encontrado, string versao, string origem)> resultados = Consultar_Produtos_7_MG();
                                        var resultados2 = resultados.Select(b => new { nome = b, score = Fuzz.Ratio(PlanilhaExcel.descricao, b.nome_encontrado) / 100.0 }).OrderByDescending(q => q.score).FirstOrDefault();
                                        if (resultados2.score >= 0.8000)
                                        {
                                            // Here the base cap also requires a positive XML rate,
                                            // so the division by prod_ICMS00_pICMS runs only with
                                            // a non-zero divisor. The ICMS cap below still uses
                                            // the XML rate.
                                            if (Planilha1.BC_ICMS >= Planilha1.Valor_Produto && xml.prod_ICMS00_pICMS > 0)
                                            {
                                                Planilha1.BC_ICMS = Math.Round(Planilha1.Valor_Produto * (7 / xml.prod_ICMS00_pICMS), 2);
                                                Planilha1.direito_a_credito = false;
                                            }
                                            if (Planilha1.Valor_ICMS > Planilha1.Valor_Produto * 7 / 100)
                                            {
                                                Planilha1.Valor_ICMS = Math.Round(Planilha1.BC_ICMS * xml.prod_ICMS00_pICMS / 100, 2);
                                                Planilha1.direito_a_credito = false;
                                            }
                                        }


                                    }
                                    // The CNPJ rule for Cst.CsW() and Cst.Csw() is the same as in
                                    // the barcode pass.
                                    if (Planilha1.CFOP == Cst.CsW() || Planilha1.CFOP == Cst.Csw())
                                    {
                                        if (PlanilhaExcel.cnpj_fornecedor != PlanilhaExcel.cnpj_declarante)
                                        {
                                            Planilha1.BC_ICMS = 0;
                                            Planilha1.Valor_ICMS = 0;
                                            Planilha1.Aliquota_ICMS = 0;
                                            Planilha1.direito_a_credito = false;

                                        }
                                    }
                                    // Items classified Cst.km() again end with zero base, ICMS and
                                    // rate, and the credit flag is left as it was.
                                    if (Planilha1.Tributacao == Cst.km())
                                    {
                                        Planilha1.BC_ICMS = 0;
                                        Planilha1.Valor_ICMS = 0;
                                        Planilha1.Aliquota_ICMS = 0;
                                    }
                                    Planilha1.Valor_ICMS_ST = 0;
                                    Planilha1.Valor_FCP_ST = 0;
                                    Planilha1.IPI = 0;
                                    Planilha1.Seguro = xml.prod_vSeg;
                                    Planilha1.Frete = xml.prod_vFrete;
                                    Planilha1.Aliquota_FCP = 0;
                                    Planilha1.Valor_FCP = 0;
                                    Planilha1.Outras = 0;
                                    // The discount here comes from the XML line, whereas the
                                    // barcode pass's adjusted row takes the booked discount.
                                    Planilha1.Desconto = xml.prod_vDesc;
                                    Planilha1.Valor_DANFE = 0;
                                    Planilha1.MVA = Item5_MVA.Item1;
                                    Planilha1.BC_ICMSR = 0;
                                    Planilha1.Valor_ICMSR = 0;
                                    Planilha1.Descricao_Portaria = Cst.E();
                                    Planilha1.Aliquota_SN = 0;
                                    Planilha1.Inf_Adicional_Simples = Cst.E();
                                    Planilha1.Inf_Adicional_Ordinario = Cst.E();
                                    Planilha1.CPF_IE = Cst.E();
                                    Planilha1.Mod_Frete = Cst.E();
                                    Planilha1.IE = Cst.E();
                                    Planilha1.pICMSUFDest = 0;
                                    Planilha1.pICMSInter = 0;
                                    Planilha1.Chave_NFe = PlanilhaExcel.chave;
                                    lista_PlanilhaMatriz.Add(Planilha1);
                                    id2 = id2 + 1;

                                    // Only the first XML line carrying the chosen code is paired.
                                    break;
                                }
                            }
                        }
                        // The last resort when neither pass paired a line: a placeholder XML-side
                        // row, followed by a booking row and an adjusted row built from the
                        // booking alone.
                        if (chave_encontrada == Cst.E())
                        {
                            // NÃO ENCONTROU PROD(xml), PORÉM COMO A NOTA ESTÁ NO PLANILHA DE CREDITO, COLOCAR UMA IMFORMAÇÃO COMO NÃO ENCONTRADA O PROD NO XML
                            Planilha1 = new PlanilhaMatriz();
                            Planilha1.ID = id;
                            Planilha1.Id_Planilha = id2++;
                            Planilha1.arquivo = Cst.CZA();
                            // With no XML issue date available, the placeholder is dated with the
                            // current day. Only the number and the key identify it; every other
                            // field is blank or zero.
                            Planilha1.Data = DateTime.Now.Date;
                            Planilha1.Operacao = direito_a_credito;
                            Planilha1.CNPJ = Cst.E();
                            Planilha1.UF = Cst.E();
                            Planilha1.Razao_Social = Cst.E();
                            Planilha1.Cod_Prod = Cst.E();
                            Planilha1.Codigo_Barra = Cst.E();
                            Planilha1.Unidade = Cst.E();
                            Planilha1.Quantidade = 0;
                            Planilha1.Descricao = Cst.E();
                            Planilha1.Natureza_Operacao = Cst.E();
                            Planilha1.NCM = Cst.E();
                            Planilha1.CEST = Cst.E();
                            Planilha1.CST = Cst.E();
                            Planilha1.Serie = Cst.E();
                            Planilha1.Numero = PlanilhaExcel.numero.ToString();
                            Planilha1.CFOP = Cst.E();
                            Planilha1.Valor_Unitario = 0;
                            Planilha1.BC_ICMS = 0;
                            Planilha1.Valor_ICMS = 0;
                            Planilha1.Aliquota_ICMS = 0;
                            Planilha1.Valor_ICMS_ST = 0;
                            Planilha1.Valor_FCP_ST = 0;
                            Planilha1.IPI = 0;
                            Planilha1.Seguro = 0;
                            Planilha1.Frete = 0;
                            Planilha1.Aliquota_FCP = 0;
                            Planilha1.Valor_FCP = 0;
                            Planilha1.Outras = 0;
                            Planilha1.Desconto = 0;
                            Planilha1.Total = 0;
                            Planilha1.MVA = 0;
                            Planilha1.Valor_DANFE = 0;
                            Planilha1.BC_ICMSR = 0;
                            Planilha1.Valor_ICMSR = 0;
                            Planilha1.Descricao_Portaria = Cst.E();
                            Planilha1.Aliquota_SN = 0;
                            Planilha1.Inf_Adicional_Simples = Cst.E();
                            Planilha1.Inf_Adicional_Ordinario = Cst.E();
                            Planilha1.CPF_IE = Cst.E();
                            Planilha1.Mod_Frete = Cst.E();
                            Planilha1.IE = Cst.E();
                            Planilha1.pICMSUFDest = 0;
                            Planilha1.pICMSInter = 0;
                            Planilha1.Chave_NFe = PlanilhaExcel.chave;
                            lista_PlanilhaMatriz.Add(Planilha1);
                            id2 = id2 + 1;


                            Planilha1 = new PlanilhaMatriz();
                            Planilha1.ID = id;
                            Planilha1.Id_Planilha = id2++;
                            Planilha1.arquivo = Cst.Czm();
                            // With no XML line, the booking and adjusted rows use the booking's
                            // data_entrada as their date and have zero insurance and freight.
                            Planilha1.Data = PlanilhaExcel.data_entrada;
                            Planilha1.Operacao = direito_a_credito;
                            Planilha1.CNPJ = PlanilhaExcel.cnpj_fornecedor;
                            Planilha1.UF = PlanilhaExcel.ibge_fornecedor;
                            Planilha1.Razao_Social = PlanilhaExcel.nome_fornecedor;
                            Planilha1.Cod_Prod = PlanilhaExcel.codigo_item;
                            Planilha1.Codigo_Barra = PlanilhaExcel.codigo_barra;

                            Planilha1.Unidade = PlanilhaExcel.unidade;
                            Planilha1.Quantidade = Convert.ToDouble(PlanilhaExcel.quantidade);
                            Planilha1.Descricao = PlanilhaExcel.descricao;
                            Planilha1.Natureza_Operacao = Cst.E();
                            Planilha1.NCM = PlanilhaExcel.ncm;
                            Planilha1.CEST = PlanilhaExcel.cest;
                            Planilha1.CST = PlanilhaExcel.cst;
                            Planilha1.Serie = PlanilhaExcel.serie;
                            Planilha1.Numero = PlanilhaExcel.numero.ToString();
                            Planilha1.CFOP = PlanilhaExcel.cfop;
                            // Only this pass passes the booked description to
                            // Produto_Normal_ou_ST_cadastro_interno. The result is stored on the
                            // booking row only, and the adjusted row below gets no Tributacao, so
                            // no Cst.km() CFOP rewrite or zeroing happens in this branch.
                            Planilha1.Tributacao = Produto_Normal_ou_ST_cadastro_interno(PlanilhaExcel.codigo_item, Cst.E(), PlanilhaExcel.descricao);
                            Planilha1.BC_ICMS = PlanilhaExcel.baseCalculo;
                            Planilha1.Valor_ICMS = PlanilhaExcel.valor_icms;
                            Planilha1.Aliquota_ICMS = Convert.ToDouble(PlanilhaExcel.aliquota);
                            Planilha1.Valor_ICMS_ST = 0;
                            Planilha1.Valor_FCP_ST = 0;
                            Planilha1.IPI = 0;
                            Planilha1.Seguro = 0;
                            Planilha1.Frete = 0;
                            Planilha1.Aliquota_FCP = 0;
                            Planilha1.Valor_FCP = 0;
                            Planilha1.Outras = 0;
                            Planilha1.Desconto = PlanilhaExcel.desconto;
                            Planilha1.Valor_Produto = PlanilhaExcel.valor;
                            Planilha1.Total = PlanilhaExcel.valor - PlanilhaExcel.desconto;
                            Planilha1.Total = PlanilhaExcel.valor;//SO ATRIBUIR O TOTAL AQUI POIS O CFOP DE DEVOLUÇÃO BAIXA A DESPESA E NÃO GERA CREDITO
                            Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / PlanilhaExcel.quantidade, 2);
                            Planilha1.Valor_DANFE = 0;
                            Planilha1.MVA = 0;
                            Planilha1.BC_ICMSR = 0;
                            Planilha1.Valor_ICMSR = 0;
                            Planilha1.Descricao_Portaria = Cst.E();
                            Planilha1.Aliquota_SN = 0;
                            Planilha1.Inf_Adicional_Simples = Cst.E();
                            Planilha1.Inf_Adicional_Ordinario = Cst.E();
                            Planilha1.CPF_IE = Cst.E();
                            Planilha1.Mod_Frete = Cst.E();
                            Planilha1.IE = Cst.E();
                            Planilha1.pICMSUFDest = 0;
                            Planilha1.pICMSInter = 0;
                            Planilha1.Chave_NFe = PlanilhaExcel.chave;
                            lista_PlanilhaMatriz.Add(Planilha1);
                            id2 = id2 + 1;

                            Planilha1 = new PlanilhaMatriz();
                            // The adjusted row is built from the booking only. There is no CFOP
                            // conversion table and no ST check, and the MVA stays zero.
                            Planilha1.direito_a_credito = true;
                            Planilha1.ID = id;
                            Planilha1.Id_Planilha = id2++;
                            Planilha1.arquivo = Cst.CzN();
                            Planilha1.Data = PlanilhaExcel.data_entrada;
                            Planilha1.Operacao = direito_a_credito;
                            Planilha1.CNPJ = PlanilhaExcel.cnpj_fornecedor;
                            Planilha1.UF = PlanilhaExcel.ibge_fornecedor;
                            Planilha1.Razao_Social = PlanilhaExcel.nome_fornecedor;
                            Planilha1.Cod_Prod = PlanilhaExcel.codigo_item;
                            Planilha1.Codigo_Barra = PlanilhaExcel.codigo_barra;

                            Planilha1.Unidade = PlanilhaExcel.unidade;
                            Planilha1.Quantidade = Convert.ToDouble(PlanilhaExcel.quantidade);
                            Planilha1.Descricao = PlanilhaExcel.descricao;
                            Planilha1.Natureza_Operacao = Cst.E();
                            Planilha1.NCM = PlanilhaExcel.ncm;
                            Planilha1.CEST = PlanilhaExcel.cest;
                            Planilha1.CST = PlanilhaExcel.cst;
                            Planilha1.Serie = PlanilhaExcel.serie;
                            Planilha1.Numero = PlanilhaExcel.numero.ToString();
                            Planilha1.Valor_Produto = PlanilhaExcel.valor;
                            Planilha1.Total = PlanilhaExcel.valor - PlanilhaExcel.desconto;
                            Planilha1.Total = PlanilhaExcel.valor; //SO ATRIBUIR O TOTAL AQUI POIS O CFOP DE DEVOLUÇÃO BAIXA A DESPESA E NÃO GERA CREDITO

                            Planilha1.Valor_Unitario = Math.Round(Planilha1.Total / PlanilhaExcel.quantidade, 2);
                            Planilha1.CFOP = PlanilhaExcel.cfop;

                            // In this branch credit is withdrawn here, and base, ICMS and rate are
                            // zeroed right after they are read from the booking.
                            if (Planilha1.CFOP == Cst.CsX() || Planilha1.CFOP == Cst.Csx() || Planilha1.CFOP == Cst.CsY() || Planilha1.CFOP == Cst.Csy())
                            {
                                // Example: a booked value of 1500 with a first CFOP digit of
                                // Cst.at() turns the CFOP into Cst.CTa(). A value of 1200 or less
                                // keeps the CFOP, but credit is still withdrawn.
                                if (PlanilhaExcel.valor > 1200)
                                {
                                    if (Planilha1.CFOP.Substring(0, 1) == Cst.at())
                                    {
                                        Planilha1.CFOP = Cst.CTa();
                                    }
                                    if (Planilha1.CFOP.Substring(0, 1) == Cst.fi())
                                    {
                                        Planilha1.CFOP = Cst.CTB();
                                    }
                                }
                                Planilha1.direito_a_credito = false;
                            }



                            Planilha1.BC_ICMS = PlanilhaExcel.baseCalculo;
                            Planilha1.Valor_ICMS = PlanilhaExcel.valor_icms;
                            Planilha1.Aliquota_ICMS = Convert.ToDouble(PlanilhaExcel.aliquota);
                            // Once credit is withdrawn, the base is zero, and both 7-percent rules
                            // below need a positive base. So those rules can never fire for the
                            // four CFOPs handled above.
                            if (!Planilha1.direito_a_credito)
                            {
                                Planilha1.BC_ICMS = 0;
                                Planilha1.Valor_ICMS = 0;
                                Planilha1.Aliquota_ICMS = 0;
                            }
                            // The reduced-base rule, here computed with the booked rate.
                            if (Planilha1.Valor_Produto == Planilha1.BC_ICMS && detalhe != Cst.E() && Planilha1.BC_ICMS > 0 && PlanilhaExcel.chave.Substring(0, 2) == Cst.CSe())
                            {
                                Planilha1.BC_ICMS = Math.Round(Planilha1.Valor_Produto * (7 / Planilha1.Aliquota_ICMS), 2);
                                Planilha1.Valor_ICMS = Math.Round((Planilha1.BC_ICMS * Planilha1.Aliquota_ICMS / 100), 2);
                                Planilha1.direito_a_credito = false;
                                Planilha1.Detalhe += Cst.Czt();
                            }
                            if (Planilha1.Valor_Produto == Planilha1.BC_ICMS && Planilha1.BC_ICMS > 0 && (Planilha1.CFOP.Substring(0, 1) == Cst.at() || Planilha1.CFOP.Substring(0, 1) == Cst.fi()))
                            {
                                List<(string nome_encontrado, string versao, string origem)> resultados = Consultar_Produtos_7_MG();
                                var resultados2 = resultados.Select(b => new { nome = b, score = Fuzz.Ratio(PlanilhaExcel.descricao, b.nome_encontrado) / 100.0 }).OrderByDescending(q => q.score).FirstOrDefault();
                                if (resultados2.score >= 0.8000)
                                {
                                    // With no XML rate available, the base cap divides by the
                                    // booked rate instead.
                                    if (Planilha1.BC_ICMS >= Planilha1.Valor_Produto)
                                    {
                                        Planilha1.BC_ICMS = Math.Round(Planilha1.Valor_Produto * (7 / Planilha1.Aliquota_ICMS), 2);
                                        Planilha1.direito_a_credito = false;
                                    }
                                    if (Planilha1.Valor_ICMS > Planilha1.Valor_Produto * 7 / 100)
                                    {
                                        Planilha1.Valor_ICMS = Math.Round(Planilha1.BC_ICMS * Planilha1.Aliquota_ICMS / 100, 2);
                                        Planilha1.direito_a_credito = false;
                                    }
                                }
                            }
                            // The CNPJ rule runs after the caps, so it can zero a base that a cap
                            // has just reduced.
                            if (Planilha1.CFOP == Cst.CsW() || Planilha1.CFOP == Cst.Csw())
                            {
                                if (PlanilhaExcel.cnpj_fornecedor != PlanilhaExcel.cnpj_declarante)
                                {
                                    Planilha1.BC_ICMS = 0;
                                    Planilha1.Valor_ICMS = 0;
                                    Planilha1.Aliquota_ICMS = 0;
                                    Planilha1.direito_a_credito = false;

                                }
                            }
                            // The remaining fields are reset, and the discount comes from the
                            // booking. The row is added and id2 advances, which closes this entry.
                            Planilha1.Valor_ICMS_ST = 0;
                            Planilha1.Valor_FCP_ST = 0;
                            Planilha1.IPI = 0;
                            Planilha1.Seguro = 0;
                            Planilha1.Frete = 0;
                            Planilha1.Aliquota_FCP = 0;
                            Planilha1.Valor_FCP = 0;
                            Planilha1.Outras = 0;
                            Planilha1.Desconto = PlanilhaExcel.desconto;
                            Planilha1.Valor_DANFE = 0;
                            Planilha1.MVA = 0;
                            Planilha1.BC_ICMSR = 0;
                            Planilha1.Valor_ICMSR = 0;
                            Planilha1.Descricao_Portaria = Cst.E();
                            Planilha1.Aliquota_SN = 0;
                            Planilha1.Inf_Adicional_Simples = Cst.E();
                            Planilha1.Inf_Adicional_Ordinario = Cst.E();
                            Planilha1.CPF_IE = Cst.E();
                            Planilha1.Mod_Frete = Cst.E();
                            Planilha1.IE = Cst.E();
                            Planilha1.pICMSUFDest = 0;
                            Planilha1.pICMSInter = 0;
                            Planilha1.Chave_NFe = PlanilhaExcel.chave;
                            lista_PlanilhaMatriz.Add(Planilha1);
                            id2 = id2 + 1;
                        }
                    }
                }
            }
        }
    }
}
