/*
 * Declares plain data holders nested inside the partial Acesso_dados class, each made only of
 * auto-implemented properties with no validation or behavior. XML is itself partial and here gains
 * one double property, while the other classes are complete as shown. Because no setter checks its
 * input, string properties stay null and double, int and DateTime properties keep their type
 * defaults until assigned.
 */
using System;

namespace LorveRen.W_classes
{


    public partial class Acesso_dados
    {

        public partial class XML
        {
            /// <summary>
            /// Unassigned, this reads as 0.0, so a zero cannot be told apart from a value that was
            /// never set.
            /// </summary>
            public double IBSCBS_CBS_vCBS { get; set; }
        }
        public class produto
        {
            public string id_sistema { get; set; }
            public string inserindo_geral { get; set; }
            public string cEAN { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            public string descricao { get; set; }
            public string cfop { get; set; }
            public string cst { get; set; }
            /// <summary>
            /// The only numeric field in produto; like vCBS it defaults to 0.0 rather than being
            /// nullable.
            /// </summary>
            public double aliquota { get; set; }
            /// <summary>
            /// Both bounds default to DateTime.MinValue when not set, and nothing enforces
            /// data_inicial being at or before data_final.
            /// </summary>
            public DateTime data_inicial { get; set; }
            public DateTime data_final { get; set; }
            public string auditado { get; set; }

            public string cClassTrib { get; set; }
        }
        public class cadastro_busca_de_clientes_via_email
        {
            public string cnpj { get; set; }
            public string nome { get; set; }
            public string uf { get; set; }
            public string municipio { get; set; }
            public string ie { get; set; }
            public string email { get; set; }
            public string email_receita { get; set; }
            public string CnaeFiscalDescricao { get; set; }
            public string CnaesSecundarios { get; set; }
            public string OpcaoPeloSimples { get; set; }
            public string SituacaoCadastral { get; set; }
            public string DataInicioAtividade { get; set; }

            /// <summary>
            /// Held as a string like DataInicioAtividade, so any date parsing is left to the code
            /// that reads it.
            /// </summary>
            public string data_consulta { get; set; }
        }
        public class CodigoDeReceita
        {
            /// <summary>
            /// Unlike the other id_sistema properties here, this one is an int, so it defaults to 0
            /// instead of null.
            /// </summary>
            public int id_sistema { get; set; }
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Vencimento { get; set; }
            public string Uf { get; set; }
        }
        public class campos_layout_efd_contribuicao
        {
            public string registro { get; set; }
            public string  campos { get; set; }
        }

        /// <summary>
        /// Keeps every value as text, including dataEmissao, so parsing and formatting are left to
        /// whoever reads the object.
        /// </summary>
        public class produtos_xml_gerar_sped
        {
            public string id_sistema { get; set; }
            public string chave { get; set; }
            public string nItem { get; set; }
            public string cProd { get; set; }
            public string cEAN { get; set; }
            public string xProd { get; set; }
            public string NCM { get; set; }
            public string CEST { get; set; }
            public string CFOP { get; set; }
            public string uCom { get; set; }
            public string qCom { get; set; }
            public string vUnCom { get; set; }
            public string vProd { get; set; }
            public string uTrib { get; set; }
            public string qTrib { get; set; }
            public string vUnTrib { get; set; }
            public string modelo { get; set; }
            public string dataEmissao { get; set; }
        }

        public class produtos_xml_gerar_sped_banco
        {
            public string id_sistema { get; set; }
            public string chave { get; set; }
            public string xProd { get; set; }
            public string cProd { get; set; }
            public string CFOP { get; set; }
            public string qCom { get; set; }
            public string vProd { get; set; }
            public string NCM { get; set; }
            /// <summary>
            /// Here dataEmissao is a DateTime, while produtos_xml_gerar_sped and produtos_xml_ncm
            /// store it as a string, so copying between them needs an explicit conversion.
            /// </summary>
            public DateTime dataEmissao { get; set; }
            public string valor_st { get; set; }
        }
       
        public class produtos_xml_ncm
        {
            public string id_sistema { get; set; }
            public string chave { get; set; }

            /// <summary>
            /// Among the product classes, only this one carries the two cnpj fields.
            /// </summary>
            public string cnpj_emitente { get; set; }
            public string cnpj_destinatario { get; set; }

            public string nItem { get; set; }
            
            public string cProd { get; set; }
            public string cEAN { get; set; }
            public string cEANTrib { get; set; }
            public string xProd { get; set; }
            public string NCM { get; set; }
            public string CFOP { get; set; }
            public string modelo { get; set; }
            public string dataEmissao { get; set; }
        }
    }
}
