/*
 * Declares plain data holders nested in Acesso_dados: two extra participante values, a per-product
 * amount record, a description of one SPED file, and the wide RelatorioST row. Every property
 * reads or writes exactly one private field, with no validation, conversion or change
 * notification. Each parameterless constructor leaves the fields at their defaults: null for
 * strings, 0 for numbers and DateTime.MinValue for dates. No method computes or cross-checks
 * anything, so any relation between fields is the caller's to keep, such as an item amount versus
 * its total or an XML code versus a SPED code.
 */
using System;

namespace LorveRen.W_classes
{
	public partial class Acesso_dados
	{
		#region participante

		public partial class participante
		{
			/// <summary>
			/// data_consulta is a string, not a DateTime, so whatever date text is assigned is kept
			/// exactly as given, with no parsing or format check; anything comparing or sorting by
			/// it must parse it first.
			/// </summary>
			public string data_consulta
			{
				get
				{
					return this._data_consulta;
				}
				set
				{
					this._data_consulta = value;
				}
			}

			/// <summary>
			/// Code and description travel together in one string; nothing here splits, trims or
			/// validates it.
			/// </summary>
			public string codigo_e_descricao_atividade_principal
			{
				get
				{
					return this._codigo_e_descricao_atividade_principal;
				}
				set
				{
					this._codigo_e_descricao_atividade_principal = value;
				}
			}

			public participante()
			{
			}
		} 
        #endregion

		#region reducao_icmsst_por_produto

		/// <summary>
		/// Per-product record of identifying strings and two double amounts. The amounts start at
		/// 0, so an amount that was never set looks the same as a real zero.
		/// </summary>
		public class reducao_icmsst_por_produto
		{
			private string _codigo;

			private string _descricao;

			private string _ncm;

			private string _cest;

			/// <summary>
			/// Both amounts are binary floating point: 0.1 + 0.2 gives 0.30000000000000004, so
			/// totals summed over many products should be rounded before they are shown or compared
			/// for equality.
			/// </summary>
			private double _valor_restituir_pis;

			private double _valor_restituir_cofins;

			public string codigo
			{
				get
				{
					return this._codigo;
				}
				set
				{
					this._codigo = value;
				}
			}

			public string descricao
			{
				get
				{
					return this._descricao;
				}
				set
				{
					this._descricao = value;
				}
			}

			public string ncm
			{
				get
				{
					return this._ncm;
				}
				set
				{
					this._ncm = value;
				}
			}

			public string cest
			{
				get
				{
					return this._cest;
				}
				set
				{
					this._cest = value;
				}
			}

			public double valor_restituir_pis
			{
				get
				{
					return this._valor_restituir_pis;
				}
				set
				{
					this._valor_restituir_pis = value;
				}
			}

			public double valor_restituir_cofins
			{
				get
				{
					return this._valor_restituir_cofins;
				}
				set
				{
					this._valor_restituir_cofins = value;
				}
			}

			public reducao_icmsst_por_produto()
			{
			}
		} 
        #endregion

		#region lista_de_arquivos_sped

		/// <summary>
		/// Describes one file by period, cnpj and caminho. Nothing checks that datainicial comes
		/// before datafinal, that the period is non-empty, or that the path exists.
		/// </summary>
		public class lista_de_arquivos_sped
		{
			/// <summary>
			/// Defaults to DateTime.MinValue (0001-01-01) when never assigned, which callers can
			/// test to tell a missing date from a real one.
			/// </summary>
			private DateTime _datainicial;

			private DateTime _datafinal;

			private string _cnpj;

			/// <summary>
			/// Stored exactly as assigned, with no normalization of separators or relative parts.
			/// </summary>
			private string _caminho;

			public DateTime datainicial
			{
				get
				{
					return this._datainicial;
				}
				set
				{
					this._datainicial = value;
				}
			}

			public DateTime datafinal
			{
				get
				{
					return this._datafinal;
				}
				set
				{
					this._datafinal = value;
				}
			}

			public string cnpj
			{
				get
				{
					return this._cnpj;
				}
				set
				{
					this._cnpj = value;
				}
			}

			public string caminho
			{
				get
				{
					return this._caminho;
				}
				set
				{
					this._caminho = value;
				}
			}

			public lista_de_arquivos_sped()
			{
			}
		} 
        #endregion

		#region RelatorioST

		/// <summary>
		/// One flat report row mixing values from an NFe item with SPED-side values and recoverable
		/// amounts. Every field is independent, so setting one never updates another; consumers
		/// must fill all the columns they read.
		/// </summary>
		public class RelatorioST
		{
			#region variaveis

			/// <summary>
			/// Defaults to 0 until assigned, so 0 cannot be told apart from an unset id.
			/// </summary>
			private int _id_sistema;

			private string _cnpj_referencia;

			private string _chaveNFe;

			private DateTime _data_entrada;

			private DateTime _data_emissao;

			/// <summary>
			/// Product codes from both sources are kept side by side, together with cProd and
			/// COD_INTERNO; nothing here requires any two of them to match.
			/// </summary>
			private string _cod_produto_sped;

			private string _cod_produto_xml;

			private string _cnpj_emitente;

			private string _razao;

			/// <summary>
			/// Invoice number held as double: integers up to 9,007,199,254,740,992 (2^53) are
			/// exact, but values of 1e15 and above print in exponent form with the default
			/// ToString, so format explicitly when displaying.
			/// </summary>
			private double _num_nf;

			private string _serie;

			private string _nItem;

			private string _cProd;

			private string _ncm;

			private string _cest;

			/// <summary>
			/// Three barcode values are stored separately (cEAN, cEANTrib, cEAN_sped); an empty or
			/// null one does not fall back to another.
			/// </summary>
			private string _cEAN;

			private string _cEANTrib;

			private string _cEAN_sped;

			private string _xProd;

			private string _cfop;

			private string _cst;

			/// <summary>
			/// All monetary and rate fields from here down to vIpi are doubles defaulting to 0;
			/// rates and amounts are stored as given, and nothing here multiplies a rate by a base
			/// to rebuild an amount.
			/// </summary>
			private double _vProd;

			private double _qCom;

			private string _uCom;

			/// <summary>
			/// vUnCom is a string while vUnTrib is a double, so the commercial unit value keeps its
			/// original text, including its decimal separator, and must be parsed with the right
			/// culture before any arithmetic.
			/// </summary>
			private string _vUnCom;

			private double _qTrib;

			private string _uTrib;

			private double _vUnTrib;

			private double _vBC;

			private double _pICMS;

			private double _vICMS;

			private double _vBCST;

			private double _pICMSST;

			private double _vICMSST;

			private double _vBCFCPST;

			private double _pFCPST;

			private double _vFCPST;

			private string _cst_pis_cof;

			private double _vBC_pis_cofins;

			private double _pPIS;

			private double _vPIS;

			private double _pCOFINS;

			private double _vCOFINS;

			private double _vFrete;

			private double _vDesc;

			private double _vOutro;

			private double _vIpi;

			/// <summary>
			/// The total and the per-item recoverable values are separate stored numbers; nothing
			/// enforces that item values add up to the total.
			/// </summary>
			private double _v_icms_st_a_recup;

			private double _v_icms_st_a_recup_item;

			/// <summary>
			/// ST_recolhido_empresa and recolhido_empresa are two independent strings; assigning
			/// one leaves the other null.
			/// </summary>
			private string _st_recolhido_empresa;

			private string _cod_interno;

			/// <summary>
			/// FATOR defaults to 0, so a quantity multiplied by an unset factor collapses to zero
			/// (qCom 12 × 0 = 0); check that it was assigned before converting units with it.
			/// </summary>
			private double _fator;

			private string _unid;

			private string _sped_desc;

			/// <summary>
			/// sped_QTD is numeric, but the SPED value and base fields just below it are strings,
			/// so SPED quantities and SPED amounts need different handling.
			/// </summary>
			private double _sped_qtd;

			private string _sped_unid;

			private string _sped_vl_item;

			private string _sped_vl_bc_icms;

			private string _sped_vl_bc_pis;

			private string _recolhido_empresa;

			/// <summary>
			/// Free string with no range or format enforced.
			/// </summary>
			private string _similaridade;
			#endregion

			#region id_sistema

			public int id_sistema
			{
				get
				{
					return this._id_sistema;
				}
				set
				{
					this._id_sistema = value;
				}
			}
			#endregion

			#region cnpj_referencia

			public string cnpj_referencia
			{
				get
				{
					return this._cnpj_referencia;
				}
				set
				{
					this._cnpj_referencia = value;
				}
			}
			#endregion

			#region ChaveNFe

			/// <summary>
			/// The public name ChaveNFe differs in case from its field _chaveNFe; outside code must
			/// use the property spelling.
			/// </summary>
			public string ChaveNFe
			{
				get
				{
					return this._chaveNFe;
				}
				set
				{
					this._chaveNFe = value;
				}
			}
			#endregion

			#region data_entrada

			public DateTime data_entrada
			{
				get
				{
					return this._data_entrada;
				}
				set
				{
					this._data_entrada = value;
				}
			}
			#endregion

			#region data_emissao

			public DateTime data_emissao
			{
				get
				{
					return this._data_emissao;
				}
				set
				{
					this._data_emissao = value;
				}
			}
			#endregion

			#region cod_produto_sped

			public string cod_produto_sped
			{
				get
				{
					return this._cod_produto_sped;
				}
				set
				{
					this._cod_produto_sped = value;
				}
			}
			#endregion

			#region cod_produto_xml

			public string cod_produto_xml
			{
				get
				{
					return this._cod_produto_xml;
				}
				set
				{
					this._cod_produto_xml = value;
				}
			}
			#endregion

			#region cnpj_emitente

			public string cnpj_emitente
			{
				get
				{
					return this._cnpj_emitente;
				}
				set
				{
					this._cnpj_emitente = value;
				}
			}
			#endregion

			#region RAZAO

			/// <summary>
			/// Exposed as RAZAO over the field _razao; only the upper-case property name is visible
			/// outside the class.
			/// </summary>
			public string RAZAO
			{
				get
				{
					return this._razao;
				}
				set
				{
					this._razao = value;
				}
			}
			#endregion

			#region NUM_NF

			public double NUM_NF
			{
				get
				{
					return this._num_nf;
				}
				set
				{
					this._num_nf = value;
				}
			}
			#endregion

			#region SERIE

			public string SERIE
			{
				get
				{
					return this._serie;
				}
				set
				{
					this._serie = value;
				}
			}
			#endregion

			#region nItem

			public string nItem
			{
				get
				{
					return this._nItem;
				}
				set
				{
					this._nItem = value;
				}
			}
			#endregion

			#region cProd

			public string cProd
			{
				get
				{
					return this._cProd;
				}
				set
				{
					this._cProd = value;
				}
			}
			#endregion

			#region NCM

			/// <summary>
			/// NCM and CEST are kept as strings, so leading zeros and punctuation survive exactly
			/// as assigned.
			/// </summary>
			public string NCM
			{
				get
				{
					return this._ncm;
				}
				set
				{
					this._ncm = value;
				}
			}
			#endregion

			#region CEST

			public string CEST
			{
				get
				{
					return this._cest;
				}
				set
				{
					this._cest = value;
				}
			}
			#endregion

			#region cEAN

			public string cEAN
			{
				get
				{
					return this._cEAN;
				}
				set
				{
					this._cEAN = value;
				}
			}
			#endregion

			#region cEANTrib

			public string cEANTrib
			{
				get
				{
					return this._cEANTrib;
				}
				set
				{
					this._cEANTrib = value;
				}
			}
			#endregion

			#region cEAN_sped

			public string cEAN_sped
			{
				get
				{
					return this._cEAN_sped;
				}
				set
				{
					this._cEAN_sped = value;
				}
			}
			#endregion

			#region xProd

			public string xProd
			{
				get
				{
					return this._xProd;
				}
				set
				{
					this._xProd = value;
				}
			}
			#endregion

			#region CFOP

			public string CFOP
			{
				get
				{
					return this._cfop;
				}
				set
				{
					this._cfop = value;
				}
			}
			#endregion

			#region CST

			public string CST
			{
				get
				{
					return this._cst;
				}
				set
				{
					this._cst = value;
				}
			}
			#endregion

			#region vProd

			public double vProd
			{
				get
				{
					return this._vProd;
				}
				set
				{
					this._vProd = value;
				}
			}
			#endregion

			#region qCom

			/// <summary>
			/// qCom and qTrib are separate quantities in their own units (uCom, uTrib); neither is
			/// derived from the other.
			/// </summary>
			public double qCom
			{
				get
				{
					return this._qCom;
				}
				set
				{
					this._qCom = value;
				}
			}
			#endregion

			#region uCom

			public string uCom
			{
				get
				{
					return this._uCom;
				}
				set
				{
					this._uCom = value;
				}
			}
			#endregion

			#region vUnCom

			public string vUnCom
			{
				get
				{
					return this._vUnCom;
				}
				set
				{
					this._vUnCom = value;
				}
			}
			#endregion

			#region qTrib

			public double qTrib
			{
				get
				{
					return this._qTrib;
				}
				set
				{
					this._qTrib = value;
				}
			}
			#endregion

			#region uTrib

			public string uTrib
			{
				get
				{
					return this._uTrib;
				}
				set
				{
					this._uTrib = value;
				}
			}
			#endregion

			#region vUnTrib

			public double vUnTrib
			{
				get
				{
					return this._vUnTrib;
				}
				set
				{
					this._vUnTrib = value;
				}
			}
			#endregion

			#region vBC

			public double vBC
			{
				get
				{
					return this._vBC;
				}
				set
				{
					this._vBC = value;
				}
			}
			#endregion

			#region pICMS

			public double pICMS
			{
				get
				{
					return this._pICMS;
				}
				set
				{
					this._pICMS = value;
				}
			}
			#endregion

			#region vICMS

			public double vICMS
			{
				get
				{
					return this._vICMS;
				}
				set
				{
					this._vICMS = value;
				}
			}
			#endregion

			#region vBCST

			public double vBCST
			{
				get
				{
					return this._vBCST;
				}
				set
				{
					this._vBCST = value;
				}
			}
			#endregion

			#region pICMSST

			public double pICMSST
			{
				get
				{
					return this._pICMSST;
				}
				set
				{
					this._pICMSST = value;
				}
			}
			#endregion

			#region vICMSST

			public double vICMSST
			{
				get
				{
					return this._vICMSST;
				}
				set
				{
					this._vICMSST = value;
				}
			}
			#endregion

			#region vBCFCPST

			public double vBCFCPST
			{
				get
				{
					return this._vBCFCPST;
				}
				set
				{
					this._vBCFCPST = value;
				}
			}
			#endregion

			#region pFCPST

			public double pFCPST
			{
				get
				{
					return this._pFCPST;
				}
				set
				{
					this._pFCPST = value;
				}
			}
			#endregion

			#region vFCPST

			public double vFCPST
			{
				get
				{
					return this._vFCPST;
				}
				set
				{
					this._vFCPST = value;
				}
			}
			#endregion

			#region CST_PIS_COF

			public string CST_PIS_COF
			{
				get
				{
					return this._cst_pis_cof;
				}
				set
				{
					this._cst_pis_cof = value;
				}
			}
			#endregion

			#region vBC_PIS_COFINS

			public double vBC_PIS_COFINS
			{
				get
				{
					return this._vBC_pis_cofins;
				}
				set
				{
					this._vBC_pis_cofins = value;
				}
			}
			#endregion

			#region pPIS

			public double pPIS
			{
				get
				{
					return this._pPIS;
				}
				set
				{
					this._pPIS = value;
				}
			}
			#endregion

			#region vPIS

			public double vPIS
			{
				get
				{
					return this._vPIS;
				}
				set
				{
					this._vPIS = value;
				}
			}
			#endregion

			#region pCOFINS

			public double pCOFINS
			{
				get
				{
					return this._pCOFINS;
				}
				set
				{
					this._pCOFINS = value;
				}
			}
			#endregion

			#region vCOFINS

			public double vCOFINS
			{
				get
				{
					return this._vCOFINS;
				}
				set
				{
					this._vCOFINS = value;
				}
			}
			#endregion

			#region vFrete

			public double vFrete
			{
				get
				{
					return this._vFrete;
				}
				set
				{
					this._vFrete = value;
				}
			}
			#endregion

			#region vDesc

			public double vDesc
			{
				get
				{
					return this._vDesc;
				}
				set
				{
					this._vDesc = value;
				}
			}
			#endregion

			#region vOutro

			public double vOutro
			{
				get
				{
					return this._vOutro;
				}
				set
				{
					this._vOutro = value;
				}
			}
			#endregion

			#region vIpi

			public double vIpi
			{
				get
				{
					return this._vIpi;
				}
				set
				{
					this._vIpi = value;
				}
			}
			#endregion

			#region v_icms_st_a_recup

			/// <summary>
			/// Returns whatever was last assigned; the value is not recalculated from vICMSST or
			/// any other field on read.
			/// </summary>
			public double v_icms_st_a_recup
			{
				get
				{
					return this._v_icms_st_a_recup;
				}
				set
				{
					this._v_icms_st_a_recup = value;
				}
			}
			#endregion

			#region v_icms_st_a_recup_item

			public double v_icms_st_a_recup_item
			{
				get
				{
					return this._v_icms_st_a_recup_item;
				}
				set
				{
					this._v_icms_st_a_recup_item = value;
				}
			}
			public string ST_recolhido_empresa
			{
				get
				{
					return this._st_recolhido_empresa;
				}
				set
				{
					this._st_recolhido_empresa = value;
				}
			}
			public string COD_INTERNO
			{
				get
				{
					return this._cod_interno;
				}
				set
				{
					this._cod_interno = value;
				}
			}
			#endregion
			/// <summary>
			/// Plain pass-through; reading it never checks for a zero or negative factor.
			/// </summary>
			public double FATOR
			{
				get
				{
					return this._fator;
				}
				set
				{
					this._fator = value;
				}
			}
			public string UNID
			{
				get
				{
					return this._unid;
				}
				set
				{
					this._unid = value;
				}
			}
			public string sped_DESC
			{
				get
				{
					return this._sped_desc;
				}
				set
				{
					this._sped_desc = value;
				}
			}
			/// <summary>
			/// Double quantity, so fractional SPED quantities such as 2.5 are kept rather than
			/// truncated.
			/// </summary>
			public double sped_QTD
			{
				get
				{
					return this._sped_qtd;
				}
				set
				{
					this._sped_qtd = value;
				}
			}
			public string sped_UNID
			{
				get
				{
					return this._sped_unid;
				}
				set
				{
					this._sped_unid = value;
				}
			}
			/// <summary>
			/// sped_VL_ITEM, sped_VL_BC_ICMS and sped_VL_BC_PIS hold text, so comparing them with
			/// the double NFe values (vProd, vBC, vBC_PIS_COFINS) requires parsing, and null must
			/// be handled when the SPED side was never filled.
			/// </summary>
			public string sped_VL_ITEM
			{
				get
				{
					return this._sped_vl_item;
				}
				set
				{
					this._sped_vl_item = value;
				}
			}
			public string sped_VL_BC_ICMS
			{
				get
				{
					return this._sped_vl_bc_icms;
				}
				set
				{
					this._sped_vl_bc_icms = value;
				}
			}
			public string sped_VL_BC_PIS
			{
				get
				{
					return this._sped_vl_bc_pis;
				}
				set
				{
					this._sped_vl_bc_pis = value;
				}
			}
			public string recolhido_empresa
			{
				get
				{
					return this._recolhido_empresa;
				}
				set
				{
					this._recolhido_empresa = value;
				}
			}
			/// <summary>
			/// Stored as text, so any numeric score placed here sorts as a string: "9" sorts after
			/// "10".
			/// </summary>
			public string similaridade
			{
				get
				{
					return this._similaridade;
				}
				set
				{
					this._similaridade = value;
				}
			}

			/// <summary>
			/// Leaves every field at its default: null strings, 0 numbers and DateTime.MinValue
			/// dates. Callers must set each column they later read.
			/// </summary>
			public RelatorioST()
			{
			}
		}
		#endregion
	}
}
