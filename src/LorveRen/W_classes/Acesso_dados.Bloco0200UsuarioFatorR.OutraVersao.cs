/*
 * Declares plain data holders nested in Acesso_dados: a product row, a user record, a monthly
 * revenue, payroll and tax record, a row pairing cnae with anexo, fator_r and aliquota text, a
 * client row and an accountant record. Each class has only public auto-properties with no logic or
 * validation, so callers fill and read them directly. Unset strings stay null, unset doubles stay
 * 0, and an unset DateTime stays DateTime.MinValue.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using LorveRen.W_classes;
using Newtonsoft.Json;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        public partial class bloco0200
        {
            /// <summary>
            /// bloco0200 is declared partial, so at compile time this property joins any other
            /// declarations of the same class.
            /// </summary>
            public string TIPO_ITEM { get; set; }



        }


        /// <summary>
        /// Nothing checks that any of the five product fields is filled, so each one may be null.
        /// </summary>
        public class Bloco0200_F
        {

            public string codigoproduto0200 { get; set; }


            public string EANproduto0200 { get; set; }


            public string ncmproduto0200 { get; set; }


            public string descricaoproduto0200 { get; set; }


            public string cest0200 { get; set; }


        }


        public class usuario
        {

            /// <summary>
            /// Here id_sistema is a double, while the other classes in this file store it as a
            /// string, so moving it between them needs a conversion.
            /// </summary>
            public double id_sistema { get; set; }


            public string nome { get; set; }

            public string email { get; set; }

            public string telefone { get; set; }

            public string nome_computador { get; set; }

            public string cpuInfox { get; set; }

            public string MACx { get; set; }

            public string cpf_cnpj { get; set; }

            public string data_cadastro { get; set; }

            public string licenciado { get; set; }

            public string rede_dominio { get; set; }


        }

        public class faturamento_para_fator_r
        {

            public string id_sistema { get; set; }

            public string cnpj { get; set; }

            /// <summary>
            /// apuracao is DateTime.MinValue when it is never assigned, so code that reads it
            /// cannot tell an unset record from a real date.
            /// </summary>
            public DateTime apuracao { get; set; }

            public double interno { get; set; }

            public double externo { get; set; }

            public double faturamento { get; set; }

            public double Salario { get; set; }

            public double pro_labore { get; set; }

            public double cpp { get; set; }

            public double fgts { get; set; }

            /// <summary>
            /// total is stored, not computed from the amounts above, so it stays 0 unless a caller
            /// sets it, and it can disagree with them.
            /// </summary>
            public double total { get; set; }

            public double total_folha_12_meses { get; set; }

            public double receita_bruta_acumulada_12_meses { get; set; }

            /// <summary>
            /// Both percentage fields are strings while the amounts are doubles, so they must be
            /// parsed before any arithmetic.
            /// </summary>
            public string percentual_mensal { get; set; }

            public string percentual_12_meses { get; set; }

            public string Anexo { get; set; }

            public double irpj { get; set; }

            public double csll { get; set; }

            public double cofins { get; set; }

            public double pis_pasep { get; set; }

            public double inss_cpp { get; set; }

            public double icms { get; set; }

            public double ipi { get; set; }

            public double iss { get; set; }

            public double atividade { get; set; }

            /// <summary>
            /// Like total, this is not summed from the tax fields above, so the caller must keep it
            /// consistent.
            /// </summary>
            public double total_impostos { get; set; }

        }

        


        public class anexo_simples
        {
            public string id_sistema { get; set; }
            public string cnae { get; set; }
            public string descricao { get; set; }
            public string anexo { get; set; }
            public string fator_r { get; set; }
            /// <summary>
            /// fator_r and aliquota are text, so numeric use requires parsing.
            /// </summary>
            public string aliquota { get; set; }


        }

        
        public class controle_captacao_clientes
        {
            public string id_sistema { get; set; }
            public string cnpj { get; set; }
            public string nome { get; set; }
            public string uf { get; set; }
            public string municipio { get; set; }
            public string ie { get; set; }
            public string email_xml { get; set; }


        }

        public class cadastro_de_contador
        {
            public string id_sistema { get; set; }
            public string nome { get; set; }
            public string cpf { get; set; }
            public string cnpj { get; set; }
            public string crc { get; set; }
            public string rg { get; set; }
            public string cmc { get; set; }
            /// <summary>
            /// The birth date is kept as free text, and nothing checks its format.
            /// </summary>
            public string data_de_nascimento { get; set; }
            public string cep { get; set; }
            public string endereco { get; set; }
            public string numero { get; set; }
            public string complemento { get; set; }
            public string bairro { get; set; }
            public string cidade { get; set; }
            public string telefone { get; set; }
            public string email { get; set; }
            public string estado { get; set; }


        }
    }

}
