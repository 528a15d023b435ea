/*
 * Declares two plain data types nested in Acesso_dados: a summary row keyed by period and product
 * code, and a per-item movement record that carries document, party, product and ICMS, PIS and
 * COFINS fields. Neither type has logic. Every member is a public auto-property with no
 * validation, so strings start as null, numbers as zero and DateTime values as DateTime.MinValue
 * until a caller sets them. Any totals, conversions or consistency checks belong to the code that
 * fills or reads these objects.
 */
using System;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        /// <summary>
        /// Classe para armazenar o resumo de saídas por ano, mês e código de produto.
        /// </summary>
        public class Relatorio_saida_resumo_ano_mes_cod
        {
            public int id_sistema { get; set; }
            public string cnpj_referencia { get; set; }
            /// <summary>
            /// Both ano and mes are DateTime rather than int, so each holds a full date and time.
            /// Readers must take the year or month from the value. Two rows for the same period
            /// compare as different unless whoever fills them normalises day and time.
            /// </summary>
            public DateTime ano { get; set; }
            public DateTime mes { get; set; }
            public string CNPJ_EMI { get; set; }
            public string CODIGO { get; set; }
            public string DESCRICAO { get; set; }
            public string UNIDADE { get; set; }
            /// <summary>
            /// Prices, quantities and tax figures are double, so adding many rows can drift from an
            /// exact decimal total by tiny amounts. Compare such totals with a tolerance, not with
            /// equality.
            /// </summary>
            public double PRECO_M { get; set; }
            public double QTDE { get; set; }
            public double Valor { get; set; }
            public double Base_PC { get; set; }
            public double PIS { get; set; }
            public double COFINS { get; set; }
            public double VL_RED_BC { get; set; }
            public double N_BC_PC { get; set; }
            public double N_PIS { get; set; }
            public double N_COFINS { get; set; }
            public double BCR_UN_MIN { get; set; }
            public double BCR_UN_MAX { get; set; }
            public double red_PIS { get; set; }
            public double red_COFINS { get; set; }
        }

        public partial class Movimento_XML
        {
            public int modelo { get; set; }
            public string chave { get; set; }
            public DateTime EMISSAO { get; set; }
            public string cnpj_referencia { get; set; }
            public string CNPJ_emitente { get; set; }
            public string CNPJ_destinatario { get; set; }
            public string xNome { get; set; }
            public string cMun { get; set; }
            public string UF { get; set; }
            public string IE { get; set; }
            /// <summary>
            /// NUMERO_NF and SERIE are int, so source text must be parsed before it is assigned,
            /// and a non-numeric value cannot be stored here.
            /// </summary>
            public int NUMERO_NF { get; set; }
            public int SERIE { get; set; }
            public string nItem { get; set; }
            public string cEAN { get; set; }
            public string cProd { get; set; }
            /// <summary>
            /// qCom is a string while qTrib and the unit values are double, so qCom has to be
            /// parsed, minding the culture's decimal separator, before any arithmetic.
            /// </summary>
            public string qCom { get; set; }
            public string cEANTrib { get; set; }
            public double vProd { get; set; }
            public string xProd { get; set; }
            public string NCM { get; set; }
            public string uCom { get; set; }
            public string CFOP { get; set; }
            public string CEST { get; set; }
            public double vUnCom { get; set; }
            public double qTrib { get; set; }
            public string uTrib { get; set; }
            public double vUnTrib { get; set; }
            public string CST_icms { get; set; }
            public double vBC_icms { get; set; }
            public double pICMS { get; set; }
            public double vICMS { get; set; }
            public double vBCST { get; set; }
            public double pICMSST { get; set; }
            public double vICMSST { get; set; }
            public double vBCFCPST { get; set; }
            public double pFCPST { get; set; }
            public double vFCPST { get; set; }
            public string CST_PIS { get; set; }
            public double vBC_PIS { get; set; }
            public double pPIS { get; set; }
            public double vPIS { get; set; }
            public double vPIS_sem_st { get; set; }
            public double vCOFINS_sem_st { get; set; }
            public string CST_COFINS { get; set; }
            public double vBC_COFINS { get; set; }
            public double pCOFINS { get; set; }
            public double vCOFINS { get; set; }
            public double vSeg { get; set; }
            public double vFrete { get; set; }
            public double vDesc { get; set; }
            public double vOutro { get; set; }
            public double vIpi { get; set; }
            public string COD_INTERNO { get; set; }
            public double FATOR { get; set; }
            public double recolhido_empresa { get; set; }
            public string chave_nfe_referencia { get; set; }
            /// <summary>
            /// This reference date is kept as a string, unlike EMISSAO, so it must be parsed before
            /// any date comparison or ordering.
            /// </summary>
            public string data_chave_nfe_referencia { get; set; }
            public string bloco { get; set; }
        }
    }
}
