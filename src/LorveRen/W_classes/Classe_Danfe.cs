using System.Collections.Generic;

namespace LorveRen.W_classes
{
    /// <summary>
    /// The invoice records that FrmConverter_XML_para_DANFE reads from NF-e XML files and prints
    /// as DANFE pages. Written from its callers, with only the members they use.
    /// </summary>
    public class Classe_Danfe
    {
        /// <summary>
        /// The field initializer creates the list, so it is empty but never null until the caller
        /// fills it.
        /// </summary>
        public List<dados_XML_PRODUTOS> lista_dados_XML_PRODUTOS = new List<dados_XML_PRODUTOS>();

        /// <summary>
        /// One flat record per invoice item: the invoice's header, parties, totals and transport
        /// are repeated on each item. Texts are kept as read; amounts are numbers.
        /// </summary>
        public class dados_XML_PRODUTOS
        {
            /// <summary>
            /// Text fields stay null until the reader sets them; nothing here fills in defaults.
            /// </summary>
            public string Nome_do_arquivo { get; set; }
            public string Chave_XML { get; set; }
            public string nProt { get; set; }
            public string dhRecbto { get; set; }
            public string infCpl_XML { get; set; }
            public string Numero_XML { get; set; }
            public string DataEmissao_XML { get; set; }
            public string Serie_XML { get; set; }
            public string Modelo_XML { get; set; }
            public string cMun_Emitente_XML { get; set; }
            public string Finalidade_XML { get; set; }
            public string natOp_XML { get; set; }
            public string xNome_Emitente_XML { get; set; }
            public string CNPJ_Emitente_XML { get; set; }
            public string xLgr_Emitente_XML { get; set; }
            public string nro_Emitente_XML { get; set; }
            public string xCpl_Emitente_XML { get; set; }
            public string xBairro_Emitente_XML { get; set; }
            public string xMun_Emitente_XML { get; set; }
            public string UF_Emitente_XML { get; set; }
            public string CEP_Emitente_XML { get; set; }
            public string IE_Emitente_XML { get; set; }
            public string fone_Emitente_XML { get; set; }
            public string IM_Emitente_XML { get; set; }
            public string IEST_Emitente_XML { get; set; }
            public string xNome_Destinatario_XML { get; set; }
            public string CNPJ_Destinatario_XML { get; set; }
            public string xLgr_Destinatario_XML { get; set; }
            public string nro_Destinatario_XML { get; set; }
            public string xCpl_Destinatario_XML { get; set; }
            public string xBairro_Destinatario_XML { get; set; }
            public string xMun_Destinatario_XML { get; set; }
            public string UF_Destinatario_XML { get; set; }
            public string CEP_Destinatario_XML { get; set; }
            public string IE_Destinatario_XML { get; set; }
            public string fone_Destinatario_XML { get; set; }
            public string email_Destinatario_XML { get; set; }
            /// <summary>
            /// These invoice totals are repeated on every item of the same invoice. Summing them
            /// across items counts each total once per item, so an invoice with 3 items would count
            /// its vNF_XML three times.
            /// </summary>
            public double vNF_XML { get; set; }
            public double vProd_total { get; set; }
            public double vBC_icms_XML { get; set; }
            public double vICMS_XML { get; set; }
            public double vBCST_XML { get; set; }
            public double vST_XML { get; set; }
            public double vII_XML { get; set; }
            public double vICMSUFRemet_XML { get; set; }
            public double vICMSUFDest_XML { get; set; }
            public double vFrete_XML { get; set; }
            public double vSeg_XML { get; set; }
            public double vDesc_XML { get; set; }
            public double vOutro_XML { get; set; }
            public double vFCPUFDest_XML { get; set; }
            public double vTotTrib_XML { get; set; }
            /// <summary>
            /// The freight mode is kept as the text code read from the file, not converted to a
            /// number.
            /// </summary>
            public string modFrete_transporta_XML { get; set; }
            public string CNPJ_transporta_XML { get; set; }
            public string xNome_transporta_XML { get; set; }
            public string IE_transporta_XML { get; set; }
            public string xEnder_transporta_XML { get; set; }
            public string xMun_transporta_XML { get; set; }
            public string UF_transporta_XML { get; set; }
            /// <summary>
            /// Volume count and net and gross weights are numbers, unlike the other transport
            /// fields, which stay as text.
            /// </summary>
            public double qVol_transporta_XML { get; set; }
            public string esp_transporta_XML { get; set; }
            public string marca_transporta_XML { get; set; }
            public double pesoL_transporta_XML { get; set; }
            public double pesoB_transporta_XML { get; set; }
            public string CFOP_XML { get; set; }
            public string uCom_XML { get; set; }
            /// <summary>
            /// qCom and vUnCom are kept as text, unlike the other amounts, so any conversion to a
            /// number happens where they are used.
            /// </summary>
            public string qCom_XML { get; set; }
            public string vUnCom_XML { get; set; }
            public string Codigo__XML { get; set; }
            public string Codigo_EAN_XML { get; set; }
            public string Codigo_EAN_trib_XML { get; set; }
            public string Descricao__XML { get; set; }
            public string NCM_XML { get; set; }
            public string CEST_XML { get; set; }
            public double Valor_contabil_unitario_XML { get; set; }
            public double Valor_contabil_XML { get; set; }
            public double vDesc_prod_XML { get; set; }
            public string infAdProd_XML { get; set; }
            public double Aliquota_XML { get; set; }
            public double base_de_calculo_XML { get; set; }
            public double valor_icms_XML { get; set; }
            public string CST_XML { get; set; }
            public double aliquota_pCredSN_XML { get; set; }
            public double valor_vCredICMSSN_XML { get; set; }
            public double pIPI_prod_XML { get; set; }
            public double vIPI_prod_XML { get; set; }
            /// <summary>
            /// The IBS and CBS rates are strings while their values are doubles, so each rate keeps
            /// the text form it had in the file.
            /// </summary>
            public double VBC_IBSCBS_prod_XML { get; set; }
            public string cClassTrib_prod_XML { get; set; }
            public string pIBSUF_prod_XML { get; set; }
            public double vIBSUF_prod_XML { get; set; }
            public string pIBSMun_prod_XML { get; set; }
            public double vIBSMun_prod_XML { get; set; }
            public string pCBS_prod_XML { get; set; }
            public double vCBS_prod_XML { get; set; }
            public double vIPI_XML { get; set; }
            public string dhSaiEnt_XML { get; set; }
        }
    }
}
