/*
 * A plain data holder nested inside the form, with only public auto-properties and no behavior.
 * Every value keeps its type default until a caller assigns it: null for strings, 0 for doubles
 * and DateTime.MinValue for dates. Most amounts and codes are strings, and only a few values are
 * doubles or dates.
 */
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Playwright;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO.Compression;
using System.Net.Http;
using System.Windows.Forms;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// No constructor is declared, so the implicit parameterless one exists. Outside the form
        /// the class is named FrmMonitor_XML_portal_Servico_nacional.XML_servico. Newtonsoft can
        /// create it and fill the properties by name.
        /// </summary>
        public class XML_servico
        {
			/// <summary>
			/// The key is a free string, so nothing here checks its format or that it is unique.
			/// </summary>
			public string chaveacesso { get; set; }
            public string numero { get; set; }
            /// <summary>
            /// The dates are non-nullable, so an unset date reads as DateTime.MinValue, not null,
            /// and a missing date must be tested against that value.
            /// </summary>
            public DateTime competencia { get; set; }
            public DateTime data_emissao { get; set; }
            public DateTime data_protocolo { get; set; }
            public string cnpj_emitente { get; set; }
            public string nome_emitente { get; set; }
            public string municipio_emitente { get; set; }
            public string UF_emitente { get; set; }
            public string cnpj_tomador { get; set; }
            public string nome_tomador { get; set; }
            public string municipio_tomador { get; set; }
            public string codigo_municipio_tomador { get; set; }
            public string UF_tomador { get; set; }
            public string codigo_de_tributacao_nacional { get; set; }
            public string local_da_prestacao { get; set; }
            public string descricao_do_servico { get; set; }
            /// <summary>
            /// This is a binary double, unlike most amounts here, which are strings. Sums can
            /// drift: 0.1 + 0.2 gives 0.30000000000000004, so round before comparing or storing.
            /// </summary>
            public double valor_do_servico { get; set; }
            public string aliquota { get; set; }
            public string retencao { get; set; }
            public string issqn_apurado { get; set; }
            public string cNBS { get; set; }
            public string vRetIRRF { get; set; }
            /// <summary>
            /// C# names are case-sensitive, so vPis and vPIS are separate properties. Setting one
            /// leaves the other null, and the same holds for vCofins and vCOFINS.
            /// </summary>
            public string vPis { get; set; }
            public string vCofins { get; set; }
            public string vRetCSLL { get; set; }
            public string vRetCP { get; set; }
            public string cLocIncid { get; set; }
            public string logradouro { get; set; }
            public string bairro { get; set; }
            public string numeroDPS { get; set; }
            public string serieDPS { get; set; }
            public DateTime dataEmissaoDPS { get; set; }
            public string im_emitente { get; set; }
            public string fone_emitente { get; set; }
            public string email_emitente { get; set; }
            public string endereco_emitente { get; set; }
            public string cep_emitente { get; set; }
            public string simplesNacional { get; set; }
            public string regimeApuracao { get; set; }
            public string im_tomador { get; set; }
            public string fone_tomador { get; set; }
            public string email_tomador { get; set; }
            public string endereco_tomador { get; set; }
            public string cep_tomador { get; set; }
            /// <summary>
            /// This is a separate property from codigo_de_tributacao_nacional, and codigoNBS is
            /// likewise separate from cNBS, so each must be filled on its own.
            /// </summary>
            public string codigoTribNacional { get; set; }
            public string codigoTribMunicipal { get; set; }
            public string paisPrestacao { get; set; }
            public string tributacaoISSQN { get; set; }
            public string paisResultado { get; set; }
            public string municipioIncidencia { get; set; }
            public string regimeEspecial { get; set; }
            public string tipoImunidade { get; set; }
            public string suspensaoISSQN { get; set; }
            public string numProcessoSuspensao { get; set; }
            public string beneficioMunicipal { get; set; }
            public string descontoIncondicionado { get; set; }
            public string totalDeducoes { get; set; }
            public string calculoBM { get; set; }
            /// <summary>
            /// Like pisCofinsDebito and valorLiquido, this double defaults to 0, so a zero cannot
            /// tell an unset value from a real zero amount.
            /// </summary>
            public double bcISSQN { get; set; }
            public string retencaoISSQN { get; set; }
            public string contribPrevRetida { get; set; }
            public string contribSociais { get; set; }
            public string descContribSociais { get; set; }
            public string vPIS { get; set; }
            public string vCOFINS { get; set; }
            public string descontoCondicionado { get; set; }
            public string issqnRetido { get; set; }
            public string totalRetencoesFederais { get; set; }
            public double pisCofinsDebito { get; set; }
            public double valorLiquido { get; set; }
            public string tributosFedrais { get; set; }
            public string tributosEstaduais { get; set; }
            public string tributosMunicipais { get; set; }
            public string codigoNBS { get; set; }
            public string informacoesComplementares { get; set; }
        }
    }
}
