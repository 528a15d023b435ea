/*
 * Declares three data holders nested in the partial Acesso_dados class. They contain only
 * auto-properties and no logic, so each new instance holds defaults (null strings, zero numbers,
 * DateTime.MinValue) until a caller assigns values.
 */
using System;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
	{
		/// <summary>
		/// Each property stands alone, and nothing here validates a value or checks that related
		/// fields agree.
		/// </summary>
		public class XML
		{
			public string cnpj_referencia { get; set; }

			public string cnpj_emitente { get; set; }

			public string situacao { get; set; }

			public string operacao { get; set; }

			public string razao { get; set; }

			public double numero { get; set; }

			public DateTime data_emissao { get; set; }

			public DateTime data_entrada { get; set; }

			public double nItem { get; set; }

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
			/// cfop is a double here but a string in produto, so copying it between the two types
			/// needs an explicit conversion.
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
			/// The PIS base and rate are strings while vPIS is a double, so arithmetic with them
			/// requires parsing first.
			/// </summary>
			public string vBC_PIS { get; set; }

			public string pPIS { get; set; }

			public double vPIS { get; set; }

			public string CST_COFINS { get; set; }

			/// <summary>
			/// COFINS follows the same split as PIS: the base and rate are strings, and the amount
			/// is a double.
			/// </summary>
			public string vBC_COFINS { get; set; }

			public string pCOFINS { get; set; }

			public double vCOFINS { get; set; }

			public string inscricao_estadual { get; set; }

			public string uf { get; set; }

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

			public double total_danfe { get; set; }

			public double aliq_PIS { get; set; }

			public double base_PIS { get; set; }

			public double aliq_COFINS { get; set; }

			public double base_COFINS { get; set; }

			public double aliq_SN { get; set; }

			public double icms_SN { get; set; }
		}

		public class produto
		{
			public string id_sistema { get; set; }

			public string cEAN { get; set; }

			public string ncm { get; set; }

			public string cest { get; set; }

			public string descricao { get; set; }

			public string cfop { get; set; }

			public string cst { get; set; }

			public double aliquota { get; set; }

			/// <summary>
			/// Nothing enforces that data_inicial comes before data_final. An unset date stays
			/// DateTime.MinValue.
			/// </summary>
			public DateTime data_inicial { get; set; }

			public DateTime data_final { get; set; }
		}

		public class CodigoDeReceita
		{
			/// <summary>
			/// id_sistema is an int here but a string in produto.
			/// </summary>
			public int id_sistema { get; set; }

			public string Codigo { get; set; }

			public string Descricao { get; set; }

			/// <summary>
			/// Vencimento is kept as text, not a DateTime.
			/// </summary>
			public string Vencimento { get; set; }

			public string Uf { get; set; }
		}
	}
}
