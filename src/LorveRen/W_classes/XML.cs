/*
 * Holds one flat record that combines header data (emitter, recipient, number, dates, model,
 * series), item data (item number, product codes, quantity, NCM, CFOP, CST) and tax amounts (ICMS,
 * ST, FCP, PIS, COFINS, IPI, Simples Nacional, IBS/CBS) in a single object. It is nested as a
 * partial class inside Acesso_dados and has only auto-properties, with no validation or logic.
 * Fields left unset keep their defaults: null for strings, 0 for numbers, DateTime.MinValue for
 * dates.
 */
using System;


namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        public partial class XML
        {
            /// <summary>
            /// Identifiers such as CNPJ and state registration are strings, so leading zeros are
            /// kept, and nothing here checks their length or format.
            /// </summary>
            public string cnpj_referencia { get; set; }
            public string cnpj_emitente { get; set; }
            public string inscricao_estadual { get; set; }
            public string uf { get; set; }
            public string cnpj_destinatario { get; set; }
            public string ie_destinatario { get; set; }
            public string uf_destinatario { get; set; }
            /// <summary>
            /// situacao, mei and contribuinte are free text, so no set of allowed values is
            /// enforced here.
            /// </summary>
            public string situacao { get; set; }
            public string mei { get; set; }
            public string operacao { get; set; }
            public string dsc_natureza_operacao { get; set; }
            public string razao { get; set; }
            public string razao_destinatario { get; set; }
            public string contribuinte { get; set; }
            /// <summary>
            /// numero is a double, which holds whole numbers exactly up to 2^53, so note numbers
            /// set from integers still compare exactly.
            /// </summary>
            public double numero { get; set; }
            /// <summary>
            /// The dates are non-nullable DateTime values, so an unset date reads as
            /// DateTime.MinValue, not null.
            /// </summary>
            public DateTime data_emissao { get; set; }
            public DateTime data_entrada { get; set; }
            /// <summary>
            /// nItem is also a double, so item positions taken from integer sources compare
            /// exactly.
            /// </summary>
            public double nItem { get; set; }
            /// <summary>
            /// Both the SPED code and the XML code of a product are kept, and nothing here links or
            /// checks one against the other.
            /// </summary>
            public string cod_produto_sped { get; set; }
            public string cod_produto_xml { get; set; }
            public double quantidade { get; set; }
            public string unidade { get; set; }
            public string descricao { get; set; }
            public string chave { get; set; }
            public double valor { get; set; }
            public string codigo_barra { get; set; }
            public double aliquota { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            /// <summary>
            /// cfop is numeric while cst and cst_pis_cofins are strings, so a CST keeps any leading
            /// zero but a CFOP does not.
            /// </summary>
            public double cfop { get; set; }
            public string cst { get; set; }
            public string cst_pis_cofins { get; set; }
            public double icms { get; set; }
            public double base_icms_st { get; set; }
            public double icms_st { get; set; }
            public double vFCPST { get; set; }
            public double vFCP { get; set; }
            public string CST_PIS { get; set; }
            /// <summary>
            /// The PIS and COFINS bases and rates are strings while their values are doubles, so
            /// any arithmetic on vBC_PIS, pPIS, vBC_COFINS or pCOFINS must parse the text first.
            /// </summary>
            public string vBC_PIS { get; set; }
            public string pPIS { get; set; }
            public double vPIS { get; set; }
            public string CST_COFINS { get; set; }
            public string vBC_COFINS { get; set; }
            public string pCOFINS { get; set; }
            public double vCOFINS { get; set; }
            /// <summary>
            /// modelo and serie are ints that default to 0 when unset.
            /// </summary>
            public int modelo { get; set; }
            public int serie { get; set; }
            public double base_icms { get; set; }
            public double aliq_icms { get; set; }
            public double ipi { get; set; }
            public double frete { get; set; }
            public double seguro { get; set; }
            public double outras { get; set; }
            public double desconto { get; set; }
            public double total { get; set; }
            /// <summary>
            /// total and total_danfe are stored separately, and nothing in this class keeps them
            /// equal.
            /// </summary>
            public double total_danfe { get; set; }
            public double aliq_PIS { get; set; }
            public double base_PIS { get; set; }
            public double aliq_COFINS { get; set; }
            public double base_COFINS { get; set; }
            public double aliq_SN { get; set; }
            public double icms_SN { get; set; }
            public string cnae_principal { get; set; }
            public string cnae_secundario { get; set; }
            /// <summary>
            /// An unset start or end date is DateTime.MinValue, which sorts before any real date in
            /// comparisons.
            /// </summary>
            public DateTime data_inicio_situacao { get; set; }
            public DateTime data_fim_situacao { get; set; }


            // ===== CAMPOS IBS/CBS (RTC) =====

            // Código de Classificação Tributária do IBS e da CBS
            public string cClassTrib { get; set; }

            // CST do IBS e da CBS
            public string IBSCBS_CST { get; set; }

            // Valor da BC do IBS e da CBS
            public double IBSCBS_vBC { get; set; }

            // ===== IBS UF =====

            // Alíquota do IBS UF
            public double IBSCBS_pIBS_UF { get; set; }

            // Percentual de Redução de Alíquota do IBS UF
            public double IBSCBS_IBS_UF_pRedAliqS { get; set; }

            // Alíquota Efetiva do IBS UF
            public double IBSCBS_IBS_UF_pAliqEfet { get; set; }

            // Valor do IBS UF
            public double IBSCBS_IBS_UF_vIBSUF { get; set; }

            // ===== IBS Municipal =====

            // Alíquota do IBS Municipal
            public double IBSCBS_pIBS_Mun { get; set; }

            // Percentual de Redução de Alíquota do IBS Municipal
            public double IBSCBS_IBS_Mun_pRedAliq { get; set; }

            // Alíquota Efetiva do IBS Municipal
            public double IBSCBS_IBS_Mun_pAliqEfet { get; set; }

            // Valor do IBS Municipal
            public double IBSCBS_IBS_Mun_vIBSMun { get; set; }

            // ===== CBS =====

            // Alíquota da CBS
            public double IBSCBS_CBS_pCBS { get; set; }

            // Percentual de Redução de Alíquota da CBS
            public double IBSCBS_CBS_pRedAliq { get; set; }

            // Alíquota Efetiva da CBS
            public double IBSCBS_CBS_pAliqEfet { get; set; }
        }
    }
}
