/*
 * Reads a pipe-delimited SPED Contribuições file twice and writes a rewritten copy in which PIS
 * and COFINS on CST 60 outgoing items are recomputed on a base reduced by recoverable ICMS-ST from
 * earlier stock entries. The first pass takes the period, records NF-e keys that have no XML, and
 * sums the original debit totals. The second pass copies each line into
 * lista_Novo_sped_contribuicao, rewriting C170 and C190 values where a reduction applies, and
 * fills acesso_dados lists for restitutions, outgoing summaries and stock rows. Three further
 * sweeps then recompute C100 sums, CST 60 detail records, and totals and debits, each reading what
 * the previous sweep wrote.
 */
using static LorveRen.W_classes.Acesso_dados;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        public void ReprocessarOarquivo(string caminho)
        {
            // Both lists are form state that this call fills: the output lines and the per-CST
            // base buckets. Clearing them first keeps a second call from appending to the previous
            // file's content. lista_Xmlfaltante is not cleared here, so its entries from earlier
            // calls stay and take part in its duplicate check.
            lista_Novo_sped_contribuicao.Clear();
            lista_valorbasepiscofins.Clear();
            // The first two are running totals of field 4 of the PIS and COFINS debit records as
            // first read, and the last two hold the rewritten totals. The log at the end subtracts
            // the rewritten totals from the originals. As the code uses them, the entrada pair
            // holds PIS and the saida pair holds COFINS.
            double valor0500entrada = 0;
            double valor0500saida = 0;
            double novo_valor0500entrada = 0;
            double novo_valor0500_saida = 0;

            // If the file has no 0000 record, these keep the current time, and the output folder
            // and file name are then built from today's date.
            date_ini_speds = DateTime.Now;
            date_fim_speds = DateTime.Now;

            // A missing file does nothing: no message and no output, and the two lists cleared
            // above stay empty.
            if (File.Exists(caminho))
            {
                try
                {
                    // Reloads the stock entries of the audited CNPJ on every call. The C170 and
                    // C190 steps look up the recoverable ICMS-ST per unit in these entries by
                    // product code.
                    acesso_dados.lista_RelatorioST = acesso_dados.SelecionarEstoque(Cnpj_auditoria);
                    // The refund and outgoing-summary lists belong to acesso_dados and collect figures for
                    // this file only, so they are emptied before either pass adds to them.
                    acesso_dados.lista_reducao_icmsst_por_produto.Clear();
                    acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod.Clear();

                    // Only XML notes whose status is ENVIADO are grouped. The name says issuer
                    // CNPJ, but the key is the access key, which the C190 step looks up with the
                    // C100 access key.
                    var congrupoXmlsPorCnpjEmitente = acesso_dados.lista_Movimento_XML
                        .Where(nota => nota.Status_NFe == "ENVIADO")
                        .GroupBy(nota => nota.chave)
                        .ToDictionary(g => g.Key, g => g.ToList());

                    // Groups stock entries by product code (cProd). Within each group, the entries
                    // keep the order that SelecionarEstoque returned, and that order decides which
                    // entry FirstOrDefault picks later.
                    var congrupoRelatorioStPorCfop = acesso_dados.lista_RelatorioST
                        .GroupBy(nota => nota.cProd)
                        .ToDictionary(g => g.Key, g => g.ToList());

                    // This keeps one XML item per access key, and the list is used only to test
                    // whether a C100 key has an XML.
                    var lista_movimentacao_xml = acesso_dados.lista_Movimento_XML
                                        .GroupBy(nota => nota.chave)
                                        .Select(grupo => grupo.First())
                                        .ToList();

                    // Used as a found flag. It is set to Textos.Referenciado() when a C100 key has
                    // a matching XML and tested against Textos.Fantasma(). It is reset after every
                    // C100, so one note's result cannot carry into the next.
                    string padraoXmlFantasma = Textos.Fantasma();
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        string chaveNfe = Textos.Fantasma();

                        string line;

                        // This first pass only reads. It collects the period, the NF-e keys
                        // without XML and the original debit totals, and it builds no output line.
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] partes = line.Split('|');
                            // Lines with fewer than four fields, such as blank lines, are ignored.
                            // Because each record starts with '|', field 0 is what comes before it
                            // and field 1 is the record type.
                            if (partes.Length < 4)
                            {
                                continue;
                            }
                            string tipoLinha = partes[1];

                            if (tipoLinha == "0000")
                            {
                                // Fields 6 and 7 hold the start and end dates as ddMMyyyy.
                                // ParseExact throws on any other shape, which ends in the catch
                                // below and stops the whole run. For 01012024 and 31012024,
                                // periodo becomes 012024-012024.
                                date_ini_speds = DateTime.ParseExact(partes[6], "ddMMyyyy", null);
                                date_fim_speds = DateTime.ParseExact(partes[7], "ddMMyyyy", null);
                                periodo = date_ini_speds.ToString("MMyyyy") + "-" + date_fim_speds.ToString("MMyyyy");
                            }
                            if (tipoLinha == "C100")
                            {
                                // Extração de valores do segmento C100
                                if (partes[5] == "55" && partes[11] != Textos.Fantasma())
                                {
                                    // Only model 55 notes with a date in field 11 get here. Field
                                    // 9 is the access key, field 8 the note number, and field 11
                                    // the date kept as the entry/exit date of a missing XML.
                                    chaveNfe = partes[9];
                                    string dataentrega = partes[11]; ///ddmmaaaa 
                                    // Only this field is parsed at this point. A note with an
                                    // empty date is skipped above, as the second pass skips an
                                    // empty one, while a malformed date here aborts the run.
                                    DateTime dtEntrega = DateTime.ParseExact(dataentrega, "ddMMyyyy", null);
                                    // A linear scan over the one-per-key XML list. This list is
                                    // not filtered by status, so a note with an XML of any status
                                    // counts as found here, unlike the ENVIADO dictionary used by
                                    // the C190 step.
                                    foreach (var nota in lista_movimentacao_xml)
                                    {
                                        if (chaveNfe == nota.chave)
                                        {
                                            padraoXmlFantasma = Textos.Referenciado();
                                            break; // Encerra o loop se encontrar a nota                                        
                                        }
                                    }

                                    if (padraoXmlFantasma == Textos.Fantasma())
                                    {
                                        // lista_Xmlfaltante stores keys encrypted, so the current
                                        // key is encrypted before the comparison. A key already
                                        // listed, whether by this file or by an earlier call, is
                                        // not added twice.
                                        List<Xmlfaltante> lista_xml = lista_Xmlfaltante.Where(nota => nota.Chave_NFe == acesso_dados.EncryptString(chaveNfe)).ToList();
                                        if (lista_xml.Count == 0)
                                        {
                                            // If field 8 cannot be converted to a number, the
                                            // exception is swallowed and this key is not recorded.
                                            // The pass then continues with the next line.
                                            try
                                            {
                                                Xmlfaltante fanstasma = new Xmlfaltante();
                                                fanstasma.Chave_NFe = acesso_dados.EncryptString(chaveNfe);
                                                fanstasma.Ent_Sai = dtEntrega;
                                                fanstasma.Numero = Convert.ToDouble(partes[8]);
                                                fanstasma.Modelo = partes[5];
                                                lista_Xmlfaltante.Add(fanstasma);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // Reset for the next C100, whether or not a match was found.
                                    padraoXmlFantasma = Textos.Fantasma();
                                }

                            }
                          
                            // Sums field 4 of every PIS debit record, and below every COFINS debit
                            // record, as it stands in the input. These are the "before" values in
                            // the log. A field that is not a number aborts the run.
                            if (tipoLinha == Textos.RegistroDebitoPis())
                            {
                                valor0500entrada += Convert.ToDouble(partes[4]);                              
                            }
                            if (tipoLinha == Textos.RegistroDebitoCofins())
                            {
                                valor0500saida += Convert.ToDouble(partes[4]);
                            }

                        }
                    }
                    {

                        // The second pass reopens the file from the start and builds
                        // lista_Novo_sped_contribuicao with one entry per kept line, in input
                        // order. Each entry pairs the line with the access key of the latest C100
                        // read.
                        using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                        {     
                            // Item records collected in this pass supply the description, barcode,
                            // NCM and CEST of stock rows. Only item records read before a C170 can
                            // be found for it.
                            lista_bloco0200.Clear();
                            
                            string line;
                            // These hold state carried from the latest C100 to the C170 and C190
                            // lines that follow it. Lines before the first C100 are tagged with
                            // the Textos.Fantasma() value as their key.
                            string nAcesso = Textos.Fantasma();
                            string tipo_operacao = Textos.Fantasma();
                            string numero_nota = Textos.Fantasma();
                            string chave_nfe_relacionada = Textos.Fantasma();
                            string data_nota = Textos.Fantasma();
                            double v_icms_st_a_recup = 0;
                            // Starts at the current time and then keeps the last parsed C100 date.
                            // A C100 with no date in field 11 reuses the previous note's date.
                            DateTime dta_entrega = DateTime.Now;
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Reset on every line, so a stock row built for a C170 carries
                                // only the unit amount found for that same line.
                                v_icms_st_a_recup = 0;
                                // A fresh entry for each line; each branch below adds it to the
                                // output list at most once.
                                Novo_sped_contribuicao novolinha = new Novo_sped_contribuicao();

                                string[] partes = line.Split('|');
                                // Short lines are skipped before any entry is added, so they do
                                // not appear in the rewritten file.
                                if (partes.Length < 4)
                                {
                                    continue;
                                }
                                string tipoLinha = partes[1];
                                if (tipoLinha == "C100")
                                {
                                    // Field 2 of the C100 is the operation indicator that the C170
                                    // step compares with Textos.IndicadorSaida(). Field 9 becomes
                                    // the key of every line that follows.
                                    tipo_operacao = partes[2];
                                    nAcesso = partes[9];
                                    numero_nota = partes[8];

                                    if (partes[11] != Textos.Fantasma())
                                    {
                                        // Parsed with the invariant culture. A malformed date
                                        // throws and ends the run through the catch below.
                                        dta_entrega = DateTime.ParseExact(partes[11],"ddMMyyyy", CultureInfo.InvariantCulture);
                                    }                                    
                                }
                                ///---novo bloco com itens 0200 se tiver produto do speds insere no estoque para comparar no fd                                    
                                if (tipoLinha == Textos.RegistroItem())
                                {
                                    // Captures the code (2), description (3), barcode (4), NCM (8)
                                    // and CEST (13). The line itself is still copied unchanged by
                                    // the generic step further down.
                                    bloco0200 Bloco_0200 = new bloco0200();
                                    Bloco_0200.codigoproduto0200 = partes[2];                                   
                                    Bloco_0200.descricaoproduto0200 = partes[3];
                                    Bloco_0200.codbarraproduto0200 = partes[4];
                                    Bloco_0200.ncmproduto0200 = partes[8];
                                    Bloco_0200.cest0200 = partes[13];
                                    lista_bloco0200.Add(Bloco_0200);
                                }
                                if (tipoLinha == "C170")
                                {
                                    // Field 25 is the PIS CST of the item, and only CST 60 items
                                    // can be reduced. The three reference values are cleared so
                                    // that a line which finds no stock entry reports none.
                                    string padrao_st_cst = partes[25];
                                    data_nota = Textos.Fantasma();
                                    chave_nfe_relacionada = Textos.Fantasma();
                                    v_icms_st_a_recup = 0;

                                    // The NF-e access key embeds the issuer's CNPJ, so Contains
                                    // selects notes whose key includes the audited CNPJ. Any other
                                    // note's C170 passes through unchanged.
                                    if (nAcesso.Contains(Cnpj_auditoria) && padrao_st_cst == "60")
                                    {
                                        string codigo_cprod = partes[3];
                                        string cst = partes[10];
                                        // Field 7 is the item value and field 5 the quantity, both
                                        // parsed with the current culture. A non-numeric value
                                        // aborts the run.
                                        double vProd = Convert.ToDouble(partes[7]);
                                        double qCom = Convert.ToDouble(partes[5]);

                                        // Only outgoing notes whose ICMS CST in field 10 equals
                                        // one of the two Textos values are reduced. Every other
                                        // C170 is copied as read.
                                        if (tipo_operacao == Textos.IndicadorSaida() && (cst == Textos.CstIcmsSt() || cst == Textos.CstIcmsStRetido()))
                                        {
                                            double base_pis_cofin_apos_icms_st = 0;
                                            // The base starts as the full item value and loses the
                                            // ICMS-ST total only if the check below passes.
                                            base_pis_cofin_apos_icms_st += vProd;
                                            double bcr_un_min = 0;
                                            double bcr_un_max = 0;
                                            RelatorioST relatorioST_cfop = null;
                                            // A product with no stock entries leaves
                                            // relatorioST_cfop null, and its line is copied
                                            // unchanged.
                                            if (congrupoRelatorioStPorCfop.TryGetValue(codigo_cprod, out var codGupCfop))
                                            {
                                                // Picks the first entry, in list order, dated on or
                                                // before the note date; it need not be the latest
                                                // such entry. Entries dated after the sale are never
                                                // used.
                                                relatorioST_cfop = codGupCfop.FirstOrDefault(nota => nota.data_entrada <= dta_entrega);
                                                List<RelatorioST> entradas_anteriores = codGupCfop.Where(nota => nota.data_entrada <= dta_entrega).ToList();
                                                if (entradas_anteriores.Count > 0)
                                                {
                                                    // The range of unit recoverable amounts across all
                                                    // qualifying entries: for example, entries of 1.20,
                                                    // 2.00 and 1.50 give 1.20 and 2.00. With no
                                                    // qualifying entry, both stay 0.
                                                    bcr_un_min = entradas_anteriores.Min(nota => nota.v_icms_st_a_recup_item);
                                                    bcr_un_max = entradas_anteriores.Max(nota => nota.v_icms_st_a_recup_item);
                                                }
                                            }

                                            if (relatorioST_cfop != null)
                                            {
                                                // The unit amount, entry date and entry key of the
                                                // chosen stock row are carried to the stock row
                                                // built for this line.
                                                v_icms_st_a_recup = relatorioST_cfop.v_icms_st_a_recup_item;
                                                data_nota = relatorioST_cfop.data_entrada.ToString();
                                                chave_nfe_relacionada = relatorioST_cfop.ChaveNFe;
                                                // The recoverable ICMS-ST for this line is the unit
                                                // amount times the quantity sold, for example 2.00 ×
                                                // 5 = 10.00.
                                                double v_icms_st_total = relatorioST_cfop.v_icms_st_a_recup_item * qCom;

                                                // The reduction applies only when the total is
                                                // positive and smaller than the item value, so the
                                                // new base stays above zero. With vProd 100 and a
                                                // total of 10, the base becomes 90.
                                                if (vProd > v_icms_st_total && v_icms_st_total > 0)
                                                {
                                                    base_pis_cofin_apos_icms_st -= v_icms_st_total;
                                                    double base_sem_icms_st = vProd - v_icms_st_total;

                                                    // The difference of the two products equals the
                                                    // ICMS-ST total times the rate. Field 27 is the PIS
                                                    // rate and field 33 the COFINS rate. With a total of
                                                    // 10 and 1.65% PIS, 1.65 − 1.485 = 0.165 is to be
                                                    // restituted.
                                                    double v_pis_apos_icms_St = (vProd * Convert.ToDouble(partes[27]) / 100) - (base_sem_icms_st * Convert.ToDouble(partes[27]) / 100);
                                                    double v_cofi_apos_icms_St = (vProd * Convert.ToDouble(partes[33]) / 100) - (base_sem_icms_st * Convert.ToDouble(partes[33]) / 100);
                                                    // lista_reducao_icmsst_por_produto holds one row per
                                                    // product code. The first reduced line creates the
                                                    // row, with description, NCM and CEST from the stock
                                                    // entry. Later lines, including those from the C190
                                                    // step, only add to the two restitution amounts.
                                                    var produtosenviar = acesso_dados.lista_reducao_icmsst_por_produto.FirstOrDefault(obj => obj.codigo == codigo_cprod);
                                                    if (produtosenviar != null)
                                                    {
                                                        produtosenviar.valor_restituir_pis += v_pis_apos_icms_St;
                                                        produtosenviar.valor_restituir_cofins += v_cofi_apos_icms_St;
                                                    }
                                                    else
                                                    {
                                                        reducao_icmsst_por_produto new_icms = new reducao_icmsst_por_produto();
                                                        new_icms.codigo = codigo_cprod;
                                                        new_icms.descricao = relatorioST_cfop.xProd;
                                                        new_icms.ncm = relatorioST_cfop.NCM;
                                                        new_icms.cest = relatorioST_cfop.CEST;
                                                        new_icms.valor_restituir_pis = v_pis_apos_icms_St;
                                                        new_icms.valor_restituir_cofins = v_cofi_apos_icms_St;
                                                        acesso_dados.lista_reducao_icmsst_por_produto.Add(new_icms);
                                                    }

                                                    // One summary row per product code, shared with the
                                                    // C190 step. Base_PC, PIS and COFINS add fields 26,
                                                    // 30 and 36 as read, because partes is rewritten
                                                    // only afterwards.
                                                    var relailza_2 = acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod.FirstOrDefault(lote => lote.CODIGO == codigo_cprod);
                                                    
                                                    if (relailza_2 != null)
                                                    {
                                                        relailza_2.QTDE += qCom;
                                                        relailza_2.Valor += vProd;
                                                        // The average price is recomputed only for the two
                                                        // unit values named in Textos; other units leave
                                                        // PRECO_M as it was. For example, 10 units for 50.00
                                                        // and then 5 for 30.00 give 80.00 / 15 = 5.33.
                                                        if (relailza_2.UNIDADE == Textos.PrimeiraUnidadeMedia())
                                                        {
                                                            relailza_2.PRECO_M = relailza_2.Valor / relailza_2.QTDE;
                                                        }
                                                        if (relailza_2.UNIDADE == Textos.SegundaUnidadeMedia())
                                                        {
                                                            relailza_2.PRECO_M = relailza_2.Valor / relailza_2.QTDE;
                                                        }
                                                        relailza_2.Base_PC += Convert.ToDouble(partes[26]);
                                                        relailza_2.PIS += Convert.ToDouble(partes[30]);
                                                        relailza_2.COFINS += Convert.ToDouble(partes[36]);
                                                        // These additions of zero leave the reduction
                                                        // columns unchanged. In this step only the quantity,
                                                        // value, original taxes and range move.
                                                        relailza_2.VL_RED_BC += 0;
                                                        relailza_2.N_BC_PC += 0;
                                                        relailza_2.N_PIS += 0;
                                                        relailza_2.N_COFINS += 0;
                                                        // The range is replaced, not merged, so the row
                                                        // holds the range of the latest line processed for
                                                        // that product.
                                                        relailza_2.BCR_UN_MIN = bcr_un_min;
                                                        relailza_2.BCR_UN_MAX = bcr_un_max;
                                                        relailza_2.red_PIS += 0;
                                                        relailza_2.red_COFINS += 0;
                                                    }
                                                    else
                                                    {
                                                        // Both ano and mes take the start of the period, so
                                                        // each row is tied to the file's start date.
                                                        Relatorio_saida_resumo_ano_mes_cod novo_resumo = new Relatorio_saida_resumo_ano_mes_cod();
                                                        novo_resumo.cnpj_referencia = Cnpj_auditoria;
                                                        novo_resumo.ano = date_ini_speds;
                                                        novo_resumo.mes = date_ini_speds;
                                                        novo_resumo.CNPJ_EMI = Cnpj_auditoria;
                                                        novo_resumo.CODIGO = codigo_cprod;
                                                        novo_resumo.DESCRICAO = relatorioST_cfop.xProd;
                                                        // Field 6 of the C170 is the unit, and it decides
                                                        // whether PRECO_M is set below.
                                                        novo_resumo.UNIDADE = partes[6];
                                                        if (novo_resumo.UNIDADE == Textos.PrimeiraUnidadeMedia())
                                                        {
                                                            novo_resumo.PRECO_M = vProd / qCom;
                                                        }
                                                        if (novo_resumo.UNIDADE == Textos.SegundaUnidadeMedia())
                                                        {
                                                            novo_resumo.PRECO_M = vProd / qCom;
                                                        }
                                                        novo_resumo.QTDE = qCom;
                                                        novo_resumo.Valor = vProd;
                                                        novo_resumo.Base_PC = Convert.ToDouble(partes[26]);
                                                        novo_resumo.PIS = Convert.ToDouble(partes[30]);
                                                        novo_resumo.COFINS = Convert.ToDouble(partes[36]);
                                                        novo_resumo.VL_RED_BC = 0;
                                                        novo_resumo.N_BC_PC = 0;
                                                        novo_resumo.N_PIS = 0;
                                                        novo_resumo.N_COFINS = 0;
                                                        // In this step a new row starts its range at 0; only
                                                        // a later line for the same product copies the
                                                        // computed range in.
                                                        novo_resumo.BCR_UN_MIN = 0;
                                                        novo_resumo.BCR_UN_MAX = 0;
                                                        novo_resumo.red_PIS = 0;
                                                        novo_resumo.red_COFINS = 0;
                                                        acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod.Add(novo_resumo);
                                                    }

                                                    if (base_pis_cofin_apos_icms_st > 0)
                                                    {
                                                        partes[26] = base_pis_cofin_apos_icms_st.ToString("F2");
                                                        partes[30] = (base_pis_cofin_apos_icms_st * Convert.ToDouble(partes[27]) / 100).ToString("F2");
                                                        partes[32] = base_pis_cofin_apos_icms_st.ToString("F2");
                                                        partes[36] = (base_pis_cofin_apos_icms_st * Convert.ToDouble(partes[33]) / 100).ToString("F2");
                                                        // Joining with '|' restores the leading and trailing
                                                        // separators, because Split kept the empty fields at
                                                        // both ends. The field count stays the same.
                                                        string nova_linha = string.Join("|", partes);

                                                        // The rewritten line replaces the original in the
                                                        // output; the original string is not kept.
                                                        novolinha.chave = nAcesso;
                                                        novolinha.linha = nova_linha;
                                                        lista_Novo_sped_contribuicao.Add(novolinha);
                                                    }
                                                    else
                                                    {                                                        
                                                        novolinha.chave = nAcesso;
                                                        novolinha.linha = line;
                                                        lista_Novo_sped_contribuicao.Add(novolinha);
                                                    }                                                    
                                                }
                                                else
                                                {
                                                    novolinha.chave = nAcesso;
                                                    novolinha.linha = line;
                                                    lista_Novo_sped_contribuicao.Add(novolinha);
                                                }
                                            }
                                            else
                                            {
                                                novolinha.chave = nAcesso;
                                                novolinha.linha = line;
                                                lista_Novo_sped_contribuicao.Add(novolinha);
                                            }
                                        }
                                        else
                                        {
                                            novolinha.chave = nAcesso;
                                            novolinha.linha = line;
                                            lista_Novo_sped_contribuicao.Add(novolinha);
                                        }
                                    }
                                    else
                                    {
                                        novolinha.chave = nAcesso;
                                        novolinha.linha = line;
                                        lista_Novo_sped_contribuicao.Add(novolinha);
                                    }
                                }

                                // C190 lines are rewritten from the XML items of the note, not
                                // from the C170 lines. Field 2 is compared with
                                // Textos.CfopSaidaSt() and field 5 with 60; any other C190 is
                                // copied as read.
                                if (tipoLinha == "C190")
                                {
                                    string cst_icsm = partes[2];                                    
                                    string cst_cfop = partes[5];
                                    if (cst_icsm == Textos.CfopSaidaSt() && cst_cfop == "60")
                                    {
                                        // Notes were grouped by access key, so this finds the
                                        // XML items of the current C100's note.
                                        if (congrupoXmlsPorCnpjEmitente.TryGetValue(nAcesso, out var itens_nota))
                                        {
                                            // A null list for the key leaves the line unchanged.
                                            if (itens_nota != null)
                                            {
                                                // The sum of qualifying XML item values, each
                                                // reduced by its recoverable ICMS-ST when the same
                                                // test as in the C170 step passes.
                                                double base_c190 = 0;
                                                foreach (var item in itens_nota)
                                                {
                                                    // Only XML items with that CFOP and COFINS CST 60
                                                    // count; other items of the note add nothing to the
                                                    // base.
                                                    if (item.CFOP == Textos.CfopSaidaSt() && item.CST_COFINS == "60")
                                                    {
                                                        double valor_item = item.vProd;
                                                        double qtd_item = Convert.ToDouble(item.qCom);
                                                        // The item is added in full first, and any reduction
                                                        // is subtracted below. An item with no stock entry
                                                        // therefore counts at its full value.
                                                        base_c190 += item.vProd;
                                                        RelatorioST relatorio_entrada = null;
                                                        double bcr_min = 0;
                                                        double bcr_max = 0;
                                                        if (congrupoRelatorioStPorCfop.TryGetValue(item.cProd, out var entradas_produto))
                                                        {
                                                            // The entry is chosen as in the C170 step: the first
                                                            // entry in list order dated on or before the current
                                                            // note date, plus the min and max over all such
                                                            // entries.
                                                            relatorio_entrada = entradas_produto.FirstOrDefault(nota => nota.data_entrada <= dta_entrega);
                                                            List<RelatorioST> entradas_validas = entradas_produto.Where(nota => nota.data_entrada <= dta_entrega).ToList();
                                                            if (entradas_validas.Count > 0)
                                                            {
                                                                bcr_min = entradas_validas.Min(nota => nota.v_icms_st_a_recup_item);
                                                                bcr_max = entradas_validas.Max(nota => nota.v_icms_st_a_recup_item);
                                                            }
                                                        }

                                                        if (relatorio_entrada != null)
                                                        {
                                                            double v_icm_sts = relatorio_entrada.v_icms_st_a_recup_item;
                                                            // The recoverable ICMS-ST total for the item is the
                                                            // unit amount times the XML quantity.
                                                            v_icm_sts *= Convert.ToDouble(item.qCom);
                                                            if (item.vProd > v_icm_sts && v_icm_sts > 0)
                                                            {
                                                                base_c190 -= v_icm_sts;
                                                                double base_sem_icms_st = item.vProd - v_icm_sts;
                                                                // The rates come from the C190 line, field 7 for PIS
                                                                // and field 13 for COFINS. As in the C170 step, the
                                                                // result equals the ICMS-ST total times the rate.
                                                                double p_pis = (item.vProd * Convert.ToDouble(partes[7]) / 100) - (base_sem_icms_st * Convert.ToDouble(partes[7]) / 100);
                                                                double p_cofins = (item.vProd * Convert.ToDouble(partes[13]) / 100) - (base_sem_icms_st * Convert.ToDouble(partes[13]) / 100);

                                                                // Shares the per-product restitution rows with the
                                                                // C170 step, keyed by the XML product code. A new
                                                                // row takes its description, NCM and CEST from the
                                                                // XML item.
                                                                var produtosenviar = acesso_dados.lista_reducao_icmsst_por_produto.FirstOrDefault(obj => obj.codigo == item.cProd);
                                                                if (produtosenviar != null)
                                                                {
                                                                    produtosenviar.valor_restituir_pis += p_pis;
                                                                    produtosenviar.valor_restituir_cofins += p_cofins;
                                                                }
                                                                else
                                                                {
                                                                    reducao_icmsst_por_produto new_icms = new reducao_icmsst_por_produto();
                                                                    new_icms.codigo = item.cProd;
                                                                    new_icms.descricao = item.xProd;
                                                                    new_icms.ncm = item.NCM;
                                                                    new_icms.cest = item.CEST;
                                                                    new_icms.valor_restituir_pis = p_pis;
                                                                    new_icms.valor_restituir_cofins = p_cofins;
                                                                    acesso_dados.lista_reducao_icmsst_por_produto.Add(new_icms);
                                                                }

                                                                // vDebido is the item base after the deduction, so
                                                                // novopis and novocofins come to the same values as
                                                                // p_pis and p_cofins.
                                                                double vDebido = item.vProd - v_icm_sts;
                                                                double novopis = (valor_item * Convert.ToDouble(partes[7]) / 100) - (vDebido * Convert.ToDouble(partes[7]) / 100);
                                                                double novocofins = (valor_item * Convert.ToDouble(partes[13]) / 100) - (vDebido * Convert.ToDouble(partes[13]) / 100);

                                                                //AQUI ALTERO VALORES DOS PIS E COFINS
                                                                var relailza = acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod.FirstOrDefault(lote => lote.CODIGO == item.cProd);

                                                                if (relailza != null)
                                                                {
                                                                    relailza.QTDE += qtd_item;
                                                                    relailza.Valor += valor_item;
                                                                    if (relailza.UNIDADE == Textos.PrimeiraUnidadeMedia())
                                                                    {
                                                                        relailza.PRECO_M = relailza.Valor / relailza.QTDE;
                                                                    }
                                                                    if (relailza.UNIDADE == Textos.SegundaUnidadeMedia())
                                                                    {
                                                                        relailza.PRECO_M = relailza.Valor / relailza.QTDE;
                                                                    }
                                                                    relailza.Base_PC += item.vBC_PIS;
                                                                    relailza.PIS += item.vPIS;
                                                                    relailza.COFINS += item.vCOFINS;
                                                                    // Unlike the C170 step, this fills the reduction
                                                                    // columns: the deducted amount, the new base, and
                                                                    // new PIS and COFINS. These use fixed rates of 1.65%
                                                                    // and 7.6% rather than the rates on the C190, so a
                                                                    // new base of 90 gives 1.485 and 6.84.
                                                                    relailza.VL_RED_BC += v_icm_sts;
                                                                    relailza.N_BC_PC += vDebido;
                                                                    relailza.N_PIS += vDebido * 1.65 / 100;
                                                                    relailza.N_COFINS += vDebido * 7.6 / 100;
                                                                    relailza.BCR_UN_MIN = bcr_min;
                                                                    relailza.BCR_UN_MAX = bcr_max;
                                                                    relailza.red_PIS += novopis;
                                                                    relailza.red_COFINS += novocofins;
                                                                }
                                                                else
                                                                {
                                                                    Relatorio_saida_resumo_ano_mes_cod novo_resumo = new Relatorio_saida_resumo_ano_mes_cod();
                                                                    novo_resumo.cnpj_referencia = Cnpj_auditoria;
                                                                    novo_resumo.ano = date_ini_speds;
                                                                    novo_resumo.mes = date_ini_speds;
                                                                    novo_resumo.CNPJ_EMI = Cnpj_auditoria;
                                                                    novo_resumo.CODIGO = item.cProd;
                                                                    // The description comes from the stock entry and the
                                                                    // unit from the XML item.
                                                                    novo_resumo.DESCRICAO = relatorio_entrada.xProd;
                                                                    novo_resumo.UNIDADE = item.uCom;
                                                                    if (novo_resumo.UNIDADE == Textos.PrimeiraUnidadeMedia())
                                                                    {
                                                                        novo_resumo.PRECO_M = valor_item / qtd_item;
                                                                    }
                                                                    if (novo_resumo.UNIDADE == Textos.SegundaUnidadeMedia())
                                                                    {
                                                                        novo_resumo.PRECO_M = valor_item / qtd_item;
                                                                    }
                                                                    novo_resumo.QTDE = qtd_item;
                                                                    novo_resumo.Valor = valor_item;
                                                                    novo_resumo.Base_PC = item.vBC_PIS;
                                                                    novo_resumo.PIS = item.vPIS;
                                                                    novo_resumo.COFINS = item.vCOFINS;
                                                                    novo_resumo.VL_RED_BC = v_icm_sts;
                                                                    novo_resumo.N_BC_PC = vDebido;
                                                                    novo_resumo.N_PIS = vDebido * 1.65 / 100;
                                                                    novo_resumo.N_COFINS = vDebido * 7.6 / 100;
                                                                    novo_resumo.BCR_UN_MIN = bcr_min;
                                                                    novo_resumo.BCR_UN_MAX = bcr_max;
                                                                    novo_resumo.red_PIS = novopis;
                                                                    novo_resumo.red_COFINS = novocofins;
                                                                    acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod.Add(novo_resumo);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // If no item qualified, the base is 0 and the C190
                                                // is kept as read.
                                                if (base_c190 > 0)
                                                {
                                                    // Fields 6 and 12 get the XML-derived base, and
                                                    // fields 10 and 16 the tax at the C190 rates. For
                                                    // example, items of 100 and 50 with 10 deducted from
                                                    // the first give 140.00, and 140 × 1.65 / 100 = 2.31
                                                    // goes in field 10.
                                                    partes[6] = base_c190.ToString("F2");
                                                    partes[10] = (base_c190 * Convert.ToDouble(partes[7]) / 100).ToString("F2");
                                                    partes[12] = base_c190.ToString("F2");
                                                    partes[16] = (base_c190 * Convert.ToDouble(partes[13]) / 100).ToString("F2");

                                                    string nova_linha = string.Join("|", partes);

                                                    novolinha.chave = nAcesso;
                                                    novolinha.linha = nova_linha;
                                                    lista_Novo_sped_contribuicao.Add(novolinha);
                                                }
                                                else
                                                {
                                                    novolinha.chave = nAcesso;
                                                    novolinha.linha = line;
                                                    lista_Novo_sped_contribuicao.Add(novolinha);
                                                }
                                            }
                                            else
                                            {
                                                novolinha.chave = nAcesso;
                                                novolinha.linha = line;
                                                lista_Novo_sped_contribuicao.Add(novolinha);
                                            }
                                        }
                                        else
                                        {
                                            novolinha.chave = nAcesso;
                                            novolinha.linha = line;
                                            lista_Novo_sped_contribuicao.Add(novolinha);
                                        }
                                    }
                                    else
                                    {
                                        novolinha.chave = nAcesso;
                                        novolinha.linha = line;
                                        lista_Novo_sped_contribuicao.Add(novolinha);
                                    }
                                }

                                // Every other record is copied unchanged and tagged with the
                                // current note key. C170 and C190 lines were added in their own
                                // branches, so each kept line enters the list once.
                                if (tipoLinha != "C170" && tipoLinha != "C190")
                                {
                                    novolinha.chave = nAcesso;
                                    novolinha.linha = line;
                                    lista_Novo_sped_contribuicao.Add(novolinha);
                                    // The closing 9999 record is written and reading stops. Lines
                                    // after it are dropped, and the stock-row step does not run
                                    // for it.
                                    if (partes[1] == "9999")
                                    {
                                        break;
                                    }
                                }
                                //12.07.2024 aqui faz o estoque saida tela
                                var ultimovalor = lista_Novo_sped_contribuicao.LastOrDefault();
                                if (ultimovalor != null)
                                {
                                    estoque estq2 = new estoque();
                                    string[] novaLinha_c170o = ultimovalor.linha.Split('|');
                                    if (novaLinha_c170o.Length < 4)
                                        { continue; }

                                     tipoLinha = novaLinha_c170o[1];

                                    if (tipoLinha == "C170")
                                    {
                                        // The note number and date come from the latest C100. The
                                        // number must convert to double or the run aborts, and the
                                        // date serves as both the emission and the entry date.
                                        estq2.numero = Convert.ToDouble(numero_nota);
                                        estq2.data_emissao =  dta_entrega;
                                        estq2.data_entrada = dta_entrega;
                                        
                                        // Fields 2, 3, 5, 6 and 7 of the C170 are the item number,
                                        // product code, quantity, unit and value. The SPED code
                                        // fills both code fields.
                                        estq2.nItem = novaLinha_c170o[2];
                                        estq2.cod_produto_sped = novaLinha_c170o[3];
                                        estq2.cod_produto_xml = novaLinha_c170o[3];
                                        estq2.quantidade = Convert.ToDouble(novaLinha_c170o[5]);
                                        estq2.unidade = novaLinha_c170o[6];
                                        //pesquisar no bloco os itens detalhes 0200 para achar produto
                                        estq2.descricao = Textos.Fantasma();
                                        estq2.codigo_barra = Textos.Fantasma();
                                        estq2.ncm = Textos.Fantasma();
                                        estq2.cest = Textos.Fantasma();
                                        // The first item record with the same code supplies the
                                        // details. If none matches, they stay at the
                                        // Textos.Fantasma() value.
                                        foreach (var produto in lista_bloco0200)
                                        { 
                                            if(produto.codigoproduto0200 == estq2.cod_produto_sped)
                                            {                                                
                                                estq2.descricao = produto.descricaoproduto0200;
                                                estq2.codigo_barra = produto.codbarraproduto0200;
                                                estq2.ncm = produto.ncmproduto0200;
                                                estq2.cest = produto.cest0200;
                                                break;
                                            }
                                        }
                                        estq2.chave = nAcesso;
                                        // Field 11 is the CFOP and field 10 the ICMS CST of the
                                        // C170.
                                        estq2.cfop = novaLinha_c170o[11];                                        
                                        estq2.cst = novaLinha_c170o[10];
                                        estq2.valor = Convert.ToDouble(novaLinha_c170o[7]);
                                        estq2.icms = 0;
                                        
                                        estq2.base_icms_st = 0;
                                        estq2.icms_st = v_icms_st_a_recup;
                                        // The unit amount is set only when a stock entry was found
                                        // for the C170. Otherwise it is 0.
                                        estq2.v_icms_st_a_recup = v_icms_st_a_recup * estq2.quantidade;
                                        // Field 25 is the PIS CST. Fields 30 and 36 are the PIS
                                        // and COFINS values, already rewritten when a reduction
                                        // applied.
                                        estq2.cst_pis_cofins = novaLinha_c170o[25];

                                        estq2.CST_PIS = Textos.Fantasma();
                                        estq2.vPIS = Convert.ToDouble(novaLinha_c170o[30]);
                                        estq2.CST_COFINS = Textos.Fantasma();
                                        estq2.vCOFINS = Convert.ToDouble(novaLinha_c170o[36]);

                                        // Field 26 is already the reduced base for rewritten
                                        // lines, so the "without ST" PIS/COFINS are field 26 times
                                        // the rate. For example, 90 × 1.65% = 1.485.
                                        estq2.vPIS_sem_st = Convert.ToDouble(novaLinha_c170o[26]) * 1.65 / 100;
                                        estq2.vCOFINS_sem_st = Convert.ToDouble(novaLinha_c170o[26]) * 7.6 / 100;

                                        estq2.recolhido_empresa = Textos.Fantasma();
                                        estq2.cnpj_referencia = Cnpj_auditoria;
                                        estq2.cnpj_emitente = Cnpj_auditoria;
                                        // The company name is taken from the form's text box, not
                                        // from the file.
                                        estq2.razao =  txtRazaoSocial.Text;
                                        // The key and date of the stock entry used for the
                                        // reduction, or Textos.Fantasma() when none was used.
                                        estq2.chave_nfe_referencia = chave_nfe_relacionada;
                                        estq2.data_chave_nfe_referencia = data_nota;
                                        // Appends one stock row for each C170 processed to
                                        // acesso_dados.lista_estoque_movimento_saida_planilha,
                                        // which this method does not clear.
                                        acesso_dados.lista_estoque_movimento_saida_planilha.Add(estq2);
                                    }

                                }
                            }
                            ///--
                            ///-- corrige soma colunas base pis/cofis
                            double novo_valor0500s = 0;
                            // These hold the totals recomputed in the last sweep; the "after"
                            // values for the log are copied from them.
                            double novo_valor0500e = 0;

                            double somaBasePis = 0;
                            double somaBaseCofins = 0;
                            double totalpis = 0;
                            // Points at the C100 whose sums are being gathered.
                            Novo_sped_contribuicao ultimo_valido = null;
                            // Running sums of C170 fields 30/36 and C190 fields 10/16 restart at
                            // each C100. Each note's sums are written into the previous C100 when
                            // the next C100 appears, and the last note's sums after the loop.
                            foreach (var sped in lista_Novo_sped_contribuicao)                            
                            {
                                // Lines are parsed again from their stored text, so each sweep
                                // sees the changes made by the earlier ones.
                                string[] partes = sped.linha.Split('|');
                                string tipoLinha = partes[1];                          

                                if (tipoLinha == "C100")
                                {
                                    // Zera as variáveis
                                    if(ultimo_valido != null)
                                    {
                                        string[] novaLinha_c170o = ultimo_valido.linha.Split('|');
                                        // Fields 26 and 27 of the C100 get the note's PIS and
                                        // COFINS sums. The C100 must have at least 28 fields, or
                                        // the index throws and the run aborts. For example, a C170
                                        // PIS of 1.49 and a C190 PIS of 0.50 give 1.99.
                                        novaLinha_c170o[26] = somaBasePis.ToString("F2");
                                        novaLinha_c170o[27] = somaBaseCofins.ToString("F2");
                                        ultimo_valido.linha = string.Join("|", novaLinha_c170o);
                                    }                                    
                                    // The sums restart for each note. C170 or C190 lines before
                                    // the first C100 are summed and then discarded here.
                                    somaBasePis = 0;
                                    somaBaseCofins = 0;
                                    ultimo_valido = sped;                                    
                                }
                                if (tipoLinha == "C170")
                                {
                                    // Values equal to Textos.Fantasma() are skipped instead of
                                    // parsed. A C170 must have at least 37 fields and a C190 at
                                    // least 17.
                                    if (partes[30] != Textos.Fantasma())
                                    {
                                        somaBasePis += Convert.ToDouble(partes[30]);
                                    }
                                    if(partes[36] != Textos.Fantasma())
                                    {
                                        somaBaseCofins += Convert.ToDouble(partes[36]);
                                    }
                                }
                                if (tipoLinha == "C190")
                                {
                                    if(partes[10]!= Textos.Fantasma())
                                    {
                                        somaBasePis += Convert.ToDouble(partes[10]);
                                    }
                                    if (partes[16] != Textos.Fantasma())
                                    {
                                        somaBaseCofins += Convert.ToDouble(partes[16]);
                                    }
                                }
                            }
                            // The last note has no following C100 to trigger the write, so its
                            // sums are written here.
                            if (ultimo_valido != null)
                            {
                                string[] novaLinha_c170o = ultimo_valido.linha.Split('|');
                                novaLinha_c170o[26] = somaBasePis.ToString("F2");
                                novaLinha_c170o[27] = somaBaseCofins.ToString("F2");
                                ultimo_valido.linha = string.Join("|", novaLinha_c170o);
                            }

                            // Builds the per-CST base buckets and rewrites the CST 60 PIS and
                            // COFINS detail records in one sweep. The buckets grow as the loop
                            // advances, so a detail record sees only the C170 and C190 lines that
                            // come before it in the list.
                            foreach (var sped in lista_Novo_sped_contribuicao)
                            {
                                string[] partes = sped.linha.Split('|');
                                string tipoLinha = partes[1];

                                ///soma a base em buckets por CST
                                if (tipoLinha == "C170")
                                {
                                    // A C170 adds field 26, the possibly reduced base, to the
                                    // bucket of its CST in field 25. A C190, below, adds field 6
                                    // to the bucket of the CST in field 5.
                                    if (partes[26] != Textos.Fantasma())
                                    {
                                        string valorcst = partes[25];
                                        string acheicouCST = Textos.Fantasma();
                                        // A linear search for an existing bucket. The first match
                                        // is used, and a new bucket is added only when none
                                        // exists.
                                        foreach (var valorbase in lista_valorbasepiscofins)
                                        {
                                            if (valorbase.cst == valorcst)
                                            {
                                                valorbase.valor += Convert.ToDouble(partes[26]);
                                                acheicouCST = Textos.Referenciado();
                                               break;
                                            }
                                        }

                                        if (acheicouCST == Textos.Fantasma())
                                        {
                                            valorbasepiscofins new_base = new valorbasepiscofins();
                                            new_base.valor = Convert.ToDouble(partes[26]);
                                            new_base.cst = partes[25];
                                            lista_valorbasepiscofins.Add(new_base);
                                        }
                                    }
                                }

                                if (tipoLinha == "C190")
                                {
                                    if (partes[6] != Textos.Fantasma())
                                    {
                                        string valorcst = partes[5];
                                        string acheicouCST = Textos.Fantasma();
                                        foreach (var valorbase in lista_valorbasepiscofins)
                                        {
                                            if (valorbase.cst == valorcst)
                                            {
                                                valorbase.valor += Convert.ToDouble(partes[6]);
                                                acheicouCST = Textos.Referenciado();
                                                break;
                                            }
                                        }

                                        if (acheicouCST == Textos.Fantasma())
                                        {
                                            valorbasepiscofins new_base = new valorbasepiscofins();
                                            new_base.valor = Convert.ToDouble(partes[6]);
                                            new_base.cst = partes[5];
                                            lista_valorbasepiscofins.Add(new_base);
                                        }
                                    }
                                }

                                if (tipoLinha == Textos.RegistroDetalhePis())
                                {
                                    string[] linha_pis = sped.linha.Split('|');
                                    // Only a detail record with CST 60 in field 2 is rebuilt; the
                                    // others are copied unchanged.
                                    if (linha_pis[2] == "60")
                                    {
                                        totalpis = 0;
                                        double totla_icms_st = 0;
                                        foreach (var valorbase in lista_valorbasepiscofins)
                                        {
                                            if (valorbase.cst == linha_pis[2])
                                            {
                                                // The bucket base for CST 60 times the rate in field
                                                // 8 of the detail record, for example 1000.00 × 1.65
                                                // / 100 = 16.50.
                                                totalpis += valorbase.valor * Convert.ToDouble(linha_pis[8]) / 100;
                                                totla_icms_st += valorbase.valor;
                                            }
                                        }
                                        // Adds every base-of-calculation record in the whole list
                                        // with CST 60 in field 7. Its base in field 8 is taxed at
                                        // its own rate, field 9 for PIS here and field 13 for
                                        // COFINS below.
                                        foreach (var sped_linha in lista_Novo_sped_contribuicao)
                                        {
                                            string[] primeirapartes = sped_linha.linha.Split('|');
                                            string tipoprimLinha = primeirapartes[1];
                                            if (tipoprimLinha == Textos.RegistroBaseCalculo())
                                            {
                                                if(primeirapartes[7] == linha_pis[2])
                                                {
                                                    totalpis += Convert.ToDouble(primeirapartes[8]) * Convert.ToDouble(primeirapartes[9]) / 100;
                                                    totla_icms_st += Convert.ToDouble(primeirapartes[8]);
                                                }
                                            }                                                   
                                        }
                                        // The combined base goes to fields 4 and 7 and the
                                        // combined tax to fields 11 and 16. Field 16 is the value
                                        // that the total-record step sums next.
                                        linha_pis[4] = totla_icms_st.ToString("F2");
                                        linha_pis[7] = totla_icms_st.ToString("F2");
                                        linha_pis[11] = totalpis.ToString("F2"); 
                                        linha_pis[16] = totalpis.ToString("F2"); 
                                        sped.linha = string.Join("|", linha_pis);
                                    }
                                }
                                if (tipoLinha == Textos.RegistroDetalheCofins())
                                {
                                    // The same computation for COFINS, using field 8 of the detail
                                    // record as the rate and field 13 of the base records.
                                    totalpis = 0;
                                    double totla_icms_st = 0;
                                    string[] linha_cofins = sped.linha.Split('|');
                                    if (linha_cofins[2] == "60")
                                    {
                                        foreach (var valorbase in lista_valorbasepiscofins)
                                        {
                                            if (valorbase.cst == linha_cofins[2])
                                            {
                                                totalpis += valorbase.valor * Convert.ToDouble(linha_cofins[8]) / 100;
                                                totla_icms_st += valorbase.valor;
                                            }
                                        }
                                        foreach (var sped_linha in lista_Novo_sped_contribuicao)
                                        {
                                            string[] primeirapartes = sped_linha.linha.Split('|');
                                            string tipoprimLinha = primeirapartes[1];
                                            if (tipoprimLinha == Textos.RegistroBaseCalculo())
                                            {
                                                if (primeirapartes[7] == linha_cofins[2])
                                                {
                                                    totalpis += Convert.ToDouble(primeirapartes[8]) * Convert.ToDouble(primeirapartes[13]) / 100;
                                                    totla_icms_st += Convert.ToDouble(primeirapartes[8]);
                                                }
                                            }
                                        }
                                        linha_cofins[4] = totla_icms_st.ToString("F2");
                                        linha_cofins[7] = totla_icms_st.ToString("F2");
                                        linha_cofins[11] = totalpis.ToString("F2");
                                        linha_cofins[16] = totalpis.ToString("F2");
                                        sped.linha = string.Join("|", linha_cofins);
                                    }
                                }
                            }

                            // This last sweep rebuilds the total records from the detail records,
                            // and the debit records from the totals. Lines are rewritten in place
                            // as the loop goes, so a debit record sees a new total only if that
                            // total record comes before it in the list.
                            foreach (var sped in lista_Novo_sped_contribuicao)
                            {
                                string[] partes = sped.linha.Split('|');
                                string tipoLinha = partes[1];
                                if (tipoLinha == Textos.RegistroTotalPis())
                                {
                                    novo_valor0500s = 0;
                                    string[] alterar_linha;
                                    foreach (var sped_linha in lista_Novo_sped_contribuicao)
                                    {
                                        string[] primeirapartes = sped_linha.linha.Split('|');
                                        string tipoprimLinha = primeirapartes[1];
                                        if (tipoprimLinha == Textos.RegistroDetalhePis())
                                        {
                                            // Sums field 16 of every PIS detail record, of any
                                            // CST, as it now stands.
                                            novo_valor0500s += Convert.ToDouble(primeirapartes[16]);
                                        }
                                    }
                                    alterar_linha = sped.linha.Split('|');
                                    // Field 2 takes the gross sum; field 3 is then subtracted, and
                                    // the result goes to fields 5, 8 and 13. For example, details
                                    // of 120.00 and 30.00 with 50.00 in field 3 give 150.00 and
                                    // 100.00.
                                    alterar_linha[2] = novo_valor0500s.ToString("F2");
                                    novo_valor0500s -= Convert.ToDouble(alterar_linha[3]);
                                    alterar_linha[5] = novo_valor0500s.ToString("F2");
                                    alterar_linha[8] = novo_valor0500s.ToString("F2");
                                    alterar_linha[13] = novo_valor0500s.ToString("F2");
                                    sped.linha = string.Join("|", alterar_linha);
                                }
                                if (tipoLinha == Textos.RegistroDebitoPis())
                                {                                    
                                    novo_valor0500e = 0;
                                    string[] alterar_linha = sped.linha.Split('|');
                                    foreach (var sped_linha in lista_Novo_sped_contribuicao)
                                    {
                                        string[] primeirapartes = sped_linha.linha.Split('|');
                                        string tipoprimLinha = primeirapartes[1];
                                        if (tipoprimLinha == Textos.RegistroTotalPis())
                                        {
                                            // Field 4 of the debit record becomes the sum of field
                                            // 13 over all PIS total records, and this is the
                                            // "after" value in the log.
                                            novo_valor0500e += Convert.ToDouble(primeirapartes[13]);
                                        }
                                    }
                                    novo_valor0500entrada = novo_valor0500e;
                                    alterar_linha[4] = novo_valor0500e.ToString("F2");
                                    sped.linha = string.Join("|", alterar_linha);
                                }
                                if (tipoLinha == Textos.RegistroTotalCofins())
                                {
                                    novo_valor0500e = 0;
                                    string[] alterar_linha;
                                    foreach (var sped_linha in lista_Novo_sped_contribuicao)
                                    {
                                        string[] primeirapartes = sped_linha.linha.Split('|');
                                        string tipoprimLinha = primeirapartes[1];
                                        if (tipoprimLinha == Textos.RegistroDetalheCofins())
                                        {
                                            // The same rebuild for COFINS, from the COFINS detail
                                            // records.
                                            novo_valor0500e += Convert.ToDouble(primeirapartes[16]);
                                        }
                                    }
                                    alterar_linha = sped.linha.Split('|');
                                    alterar_linha[2] = novo_valor0500e.ToString("F2");
                                    novo_valor0500e -= Convert.ToDouble(alterar_linha[3]);
                                    alterar_linha[5] = novo_valor0500e.ToString("F2");
                                    alterar_linha[8] = novo_valor0500e.ToString("F2");
                                    alterar_linha[13] = novo_valor0500e.ToString("F2");
                                    sped.linha = string.Join("|", alterar_linha);
                                }
                                if (tipoLinha == Textos.RegistroDebitoCofins())
                                {
                                    novo_valor0500s = 0;
                                    string[] alterar_linha1 = sped.linha.Split('|');
                                    foreach (var sped_linha in lista_Novo_sped_contribuicao)
                                    {
                                        string[] primeirapartes = sped_linha.linha.Split('|');
                                        string tipoprimLinha = primeirapartes[1];
                                        if (tipoprimLinha == Textos.RegistroTotalCofins())
                                        {
                                            novo_valor0500s += Convert.ToDouble(primeirapartes[13]);
                                        }
                                    }
                                    // Kept for the log as the "after" value of the COFINS debit.
                                    novo_valor0500_saida = novo_valor0500s;
                                    alterar_linha1[4] = novo_valor0500s.ToString("F2");
                                    sped.linha = string.Join("|", alterar_linha1);
                                }
                            }

                            // The output folder is the base folder local, then the client code,
                            // CNPJ and company name, then the year and the month abbreviation of
                            // the period start in the current culture. CreateDirectory also
                            // creates any missing parent folders.
                            string pasta1 = Path.Combine(local, txt_cod_cliente.Text.ToString() + "_" + Cnpj_auditoria + "_" + txtRazaoSocial.Text, date_ini_speds.ToString("yyyy"), date_ini_speds.ToString("MMM"));
                            if (!Directory.Exists(pasta1))
                            {
                                Directory.CreateDirectory(pasta1); // Cria a pasta se não existir
                            }
                            // The name joins the start and end dates, the CNPJ, a suffix and a
                            // timestamp. The writer appends if a file of that name already exists,
                            // and it uses the same encoding the input was read with. Lines are
                            // written in list order.
                            StreamWriter writer1 = new StreamWriter(pasta1 + "\\" + date_ini_speds.ToString("ddMMyyyy") + Textos.SeparadorArquivo() + date_fim_speds.ToString("ddMMyyyy") + Textos.SeparadorArquivo() + Cnpj_auditoria + Textos.SufixoArquivo() + DateTime.Now.ToString("yyyyMMddss") + ".txt", true, Encoding.Default);
                            foreach (var sped_linha in lista_Novo_sped_contribuicao)
                            {
                                writer1.WriteLine(sped_linha.linha);
                            }
                            writer1.Close();
                            // The log reports the debit totals before and after, their
                            // differences, and the sum of both differences. For example, a PIS
                            // debit going from 500.00 to 480.00 gives 20.00. With no debit
                            // records, both sides stay 0.
                            Lista_de_log_de_compesacao += "Per: ! " + date_ini_speds.ToString(Textos.FormatoPeriodoLog()) + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Entrada antes da Compensacao. R$ " + valor0500entrada.ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Saida   antes da Compensacao. R$ " + valor0500saida.ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* " + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Entrada Depois da Compensacao.R$ " + novo_valor0500entrada.ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Saida   Depois da Compensacao.R$ " + novo_valor0500_saida.ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* " + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Diferenca Entrada.R$ " + (valor0500entrada - novo_valor0500entrada).ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Diferenca Saida.  R$ " + (valor0500saida - novo_valor0500_saida).ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao += System.Environment.NewLine;
                            Lista_de_log_de_compesacao += "* Diferenca Compensada.R$ " + ((valor0500entrada - novo_valor0500entrada) + (valor0500saida - novo_valor0500_saida)).ToString("N2") + System.Environment.NewLine;
                            Lista_de_log_de_compesacao+= System.Environment.NewLine;

                        }
                    }

                }
                catch (Exception ex)
                {
                    
                    // Any failure in either pass, such as a parse error, a short record or an I/O
                    // error, ends up here. The message shows the error and the stack trace. Lists
                    // filled so far stay as they are, and the log is not appended.
                    string mensagem = "Não automatizado. erro do sistema 865"+ex.Message + "\n" + "Stack Trace: " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
