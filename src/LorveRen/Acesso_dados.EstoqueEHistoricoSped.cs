/*
 * Declares plain data holders nested in Acesso_dados: one extra integer on Movimento_XML, an
 * estoque record per item, and a Historico_de_lancamentos_sped record per entry. Every member is
 * an auto-implemented get/set property with no logic or validation, so values stay at their
 * defaults (null strings, 0 doubles, DateTime.MinValue) until other code assigns them. Both
 * records keep item codes, tax fields and document data side by side.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
namespace LorveRen
{
    namespace W_classes
    {
        public partial class Acesso_dados
        {
            public partial class Movimento_XML
            {
                /// <summary>
                /// Added through the partial class and defaults to 0, so an unassigned value cannot
                /// be told apart from an assigned 0.
                /// </summary>
                public int id_do_sped { get; set; }
            }

            public class estoque
            {
                public string cnpj_referencia { get; set; }
                public string cnpj_emitente { get; set; }
                public string razao { get; set; }
                /// <summary>
                /// Stored as double rather than an integer type, so whole numbers above 2^53 are no
                /// longer exact.
                /// </summary>
                public double numero { get; set; }
                public DateTime data_emissao { get; set; }
                /// <summary>
                /// DateTime is a value type, so an unset date reads as DateTime.MinValue, not null.
                /// </summary>
                public DateTime  data_entrada { get; set; }
                public string nItem { get; set; }
                /// <summary>
                /// Two product codes are held separately, and nothing here keeps them in step.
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
                public string cfop { get; set; }
                public string cst { get; set; }
                public string cst_pis_cofins { get; set; }
                public double icms { get; set; }
                public double base_icms_st { get; set; }
                public double icms_st { get; set; }
                public double vFCPST { get; set; }
                public string CST_PIS { get; set; }
                public double vBC_PIS { get; set; }
                public double pPIS { get; set; }
                public double vPIS { get; set; }
                /// <summary>
                /// The _sem_st amounts are independent properties; nothing in this class derives
                /// them from vPIS or vCOFINS.
                /// </summary>
                public double vPIS_sem_st { get; set; }
                public double vCOFINS_sem_st { get; set; }
                public string CST_COFINS { get; set; }
                public double vBC_COFINS { get; set; }
                public double pCOFINS { get; set; }
                public double vCOFINS { get; set; }
                public double v_icms_st_a_recup { get; set; }
                public double v_icms_st_a_recup_item { get; set; }
                public string recolhido_empresa { get; set; }
                public string chave_nfe_referencia { get; set; }
                /// <summary>
                /// Held as a string, not a DateTime, so no parsing or format check happens on
                /// assignment.
                /// </summary>
                public string data_chave_nfe_referencia { get; set; }
            }

            public class Historico_de_lancamentos_sped
            {
                public string sped_para_auditar { get; set; }
                public DateTime referencia_mes { get; set; }
                public string cnpj_declarante { get; set; }
                public string empresa { get; set; }
                public double numero { get; set; }
                public string serie { get; set; }
                public string codigo_item { get; set; }
                public string descricao { get; set; }
                public string cfop { get; set; }
                public double valor { get; set; }
                public string cst { get; set; }
                public string cst_pis_cofins { get; set; }
                public double credito_pis { get; set; }
                public double credito_cofins { get; set; }
                /// <summary>
                /// A string here but a double in estoque, so moving a value between the two types
                /// needs an explicit conversion.
                /// </summary>
                public string aliquota { get; set; }
                public double valor_icms { get; set; }
                public string codigo_barra { get; set; }
                public string ncm { get; set; }
                public string cest { get; set; }
                public double fator_0220 { get; set; }
                /// <summary>
                /// Quantidade_do_item and quantidade are separate properties and are never made
                /// equal here.
                /// </summary>
                public double Quantidade_do_item { get; set; }
                public double quantidade { get; set; }
                public string unidade { get; set; }
                public DateTime data_entrada { get; set; }
                public string chave { get; set; }
                public string cnpj_fornecedor { get; set; }
                public string nome_fornecedor { get; set; }
                public string ie_fornecedor { get; set; }
                public string ibge_fornecedor { get; set; }
                public string cidade { get; set; }
                /// <summary>
                /// These sped_ values are kept as raw text, so any arithmetic on them needs a parse
                /// step, which fails on empty or non-numeric strings.
                /// </summary>
                public string sped_UNID { get; set; }
                public string sped_VL_ITEM { get; set; }
                public string sped_VL_BC_ICMS { get; set; }
                public string sped_VL_BC_PIS { get; set; }
            }
        }
    }
}
