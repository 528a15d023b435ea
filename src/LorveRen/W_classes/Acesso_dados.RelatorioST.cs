/*
 * Declares three nested data holders inside the partial Acesso_dados class. Each one is a set of
 * public auto-properties with no logic or validation, so other code fills them and reads them
 * back. Until assigned, strings stay null, doubles stay 0 and DateTime values stay
 * DateTime.MinValue.
 */
using System;

namespace LorveRen.W_classes
{
	public partial class Acesso_dados
	{
        /// <summary>
        /// One row per product: text fields identify it and two double amounts hold the values. An
        /// amount of 0 cannot be told apart from one that was never set.
        /// </summary>
        public class reducao_icmsst_por_produto
        {
            public string razao { get; set; }
            public string cnpj { get; set; }
            public string periodo { get; set; }
            public string codigo { get; set; }
            public string descricao { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            public double valor_restituir_pis { get; set; }
            public double valor_restituir_cofins { get; set; }
        }

        /// <summary>
        /// Pairs a date range with a cnpj and a path string. If neither date is assigned, both stay
        /// DateTime.MinValue, so an unset range looks the same as an empty one.
        /// </summary>
        public class lista_de_arquivos_sped
        {
            public DateTime datainicial { get; set; }
            public DateTime datafinal { get; set; }
            public string cnpj { get; set; }
            public string caminho { get; set; }

        }

        /// <summary>
        /// Flat record that keeps many fields side by side in one row. Fields with the sped_ prefix
        /// sit beside fields with similar names, so the two sets can be compared within one object.
        /// </summary>
        public class RelatorioST
        {
            public int id_sistema { get; set; }
            public string cnpj_referencia { get; set; }
            public string ChaveNFe { get; set; }
            public DateTime data_entrada { get; set; }
            public DateTime data_emissao { get; set; }
            public string cod_produto_sped { get; set; }
            public string cod_produto_xml { get; set; }
            public string cnpj_emitente { get; set; }
            public string RAZAO { get; set; }
            /// <summary>
            /// NUM_NF is a double, so whole numbers above 2^53 cannot all be stored exactly.
            /// </summary>
            public double NUM_NF { get; set; }
            public string SERIE { get; set; }
            public string nItem { get; set; }
            public string cProd { get; set; }
            public string NCM { get; set; }
            public string CEST { get; set; }
            public string cEAN { get; set; }
            public string cEANTrib { get; set; }
            public string cEAN_sped { get; set; }
            public string xProd { get; set; }
            public string CFOP { get; set; }
            public string CST { get; set; }
            public double vProd { get; set; }
            public double qCom { get; set; }
            public string uCom { get; set; }
            /// <summary>
            /// vUnCom is a string while vUnTrib is a double, so any arithmetic on vUnCom must parse
            /// it first.
            /// </summary>
            public string vUnCom { get; set; }
            public double qTrib { get; set; }
            public string uTrib { get; set; }
            public double vUnTrib { get; set; }
            public double vBC { get; set; }
            public double pICMS { get; set; }
            public double vICMS { get; set; }
            public double vBCST { get; set; }
            public double pICMSST { get; set; }
            public double vICMSST { get; set; }
            public double vBCFCPST { get; set; }
            public double pFCPST { get; set; }
            public double vFCPST { get; set; }
            public string CST_PIS_COF { get; set; }
            public double vBC_PIS_COFINS { get; set; }
            public double pPIS { get; set; }
            public double vPIS { get; set; }
            public double pCOFINS { get; set; }
            public double vCOFINS { get; set; }
            public double vFrete { get; set; }
            public double vDesc { get; set; }
            public double vOutro { get; set; }
            public double vIpi { get; set; }
            public double v_icms_st_a_recup { get; set; }
            public double v_icms_st_a_recup_item { get; set; }
            public string ST_recolhido_empresa { get; set; }
            public string COD_INTERNO { get; set; }
            public double FATOR { get; set; }
            public string UNID { get; set; }
            public string sped_DESC { get; set; }
            public double sped_QTD { get; set; }
            public string sped_UNID { get; set; }
            /// <summary>
            /// These three sped_ values are strings, unlike the double sped_QTD, and need parsing
            /// before any numeric use.
            /// </summary>
            public string sped_VL_ITEM { get; set; }
            public string sped_VL_BC_ICMS { get; set; }
            public string sped_VL_BC_PIS { get; set; }
            public string recolhido_empresa { get; set; }
            public string similaridade { get; set; }
        }
    }
}
