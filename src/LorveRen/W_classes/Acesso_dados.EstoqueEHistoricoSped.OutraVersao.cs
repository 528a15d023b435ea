/*
 * Declares plain data holders nested in Acesso_dados: two extra accessors on Movimento_XML, plus
 * the estoque and Historico_de_lancamentos_sped classes, which carry per-item invoice and SPED
 * figures. No type here holds logic. Every member is an auto-property or a direct field
 * pass-through, so any checking or conversion must happen in the code that fills or reads them.
 */
using LorveRen;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data.SQLite;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        public partial class Movimento_XML
        {
            /// <summary>
            /// Reads and writes linhaDoSped directly with no conversion, so a null stays null and
            /// both names always show the same value.
            /// </summary>
            public string linha_do_sped { get => linhaDoSped; set => linhaDoSped = value; }
            /// <summary>
            /// Passes straight through to idDoSped, so it reads 0 until something assigns it.
            /// </summary>
            public int id_do_sped { get => idDoSped; set => idDoSped = value; }
        }
        /// <summary>
        /// Each instance holds one invoice item, with codes from both the SPED and XML sides plus
        /// quantity and ICMS, ICMS-ST, PIS and COFINS values. Unassigned doubles stay 0 and
        /// unassigned dates stay DateTime.MinValue, so a real zero cannot be told apart from a
        /// missing value.
        /// </summary>
        public class estoque
        {
            public string cnpj_referencia { get; set; }
            public string cnpj_emitente { get; set; }
            public string razao { get; set; }
            public double numero { get; set; }
            public DateTime data_emissao { get; set; }
            public DateTime data_entrada { get; set; }
            public string nItem { get; set; }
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
            /// This date is kept as a string, unlike data_emissao and data_entrada, so it is never
            /// parsed or checked.
            /// </summary>
            public string data_chave_nfe_referencia { get; set; }

        }
        /// <summary>
        /// Each instance holds one SPED entry with its declarant, supplier and item data.
        /// </summary>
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
            /// Here aliquota is a string, but in estoque it is a double, so copying between the two
            /// classes needs a conversion.
            /// </summary>
            public string aliquota { get; set; }
            public double valor_icms { get; set; }
            public string codigo_barra { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            public double fator_0220 { get; set; }
            public double Quantidade_do_item { get; set; }
            /// <summary>
            /// Quantidade_do_item and quantidade are separate properties whose names differ only in
            /// case, so each must be filled on its own.
            /// </summary>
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
            /// The sped_ members are strings, keeping text as read, so they need parsing before any
            /// arithmetic, unlike the double valor.
            /// </summary>
            public string sped_UNID { get; set; }
            public string sped_VL_ITEM { get; set; }
            public string sped_VL_BC_ICMS { get; set; }
            public string sped_VL_BC_PIS { get; set; }
        }
    }
}
