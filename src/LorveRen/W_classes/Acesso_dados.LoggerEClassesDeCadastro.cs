/*
 * Provides a timestamped text log and several data holders, all nested in Acesso_dados. Logger
 * appends each entry to one file beside the running program, so entries from every caller build up
 * in a single file across runs. The other classes are plain get/set property bags with no logic or
 * checks, so their values are exactly what the code filling them assigns.
 */
using System;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {

        /// <summary>
        /// Static, so every caller shares the one log path and there is no object to create first.
        /// </summary>
        public static class Logger
        {
            /// <summary>
            /// Built once, from the application's base directory, the first time Logger is used, so
            /// the log follows the program's folder rather than the current working directory.
            /// </summary>
            static readonly string logPath =
                System.IO.Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory,
                    "errors.log");

            /// <summary>
            /// The file is created if it does not yet exist. Any input/output error is thrown back
            /// to the caller, not swallowed.
            /// </summary>
            public static void Log(string msg)
            {
                // The timestamp is local time with day before month and a 24-hour clock, so each
                // line reads as the date and time, then " | ", then the message.
                System.IO.File.AppendAllText(
                    logPath,
                    DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")
                    + " | " + msg
                    + Environment.NewLine);
            }

            /// <summary>
            /// Writes a multi-line block: a header naming origem, then the exception's message,
            /// then its stack trace, then a dashed separator. Only the outer exception is written,
            /// not any inner ones. A null ex throws before anything is appended.
            /// </summary>
            public static void LogErro(Exception ex, string origem)
            {
                // A stack trace that is null joins the text as an empty string, so the block still
                // ends with the separator.
                System.IO.File.AppendAllText(
                    logPath,
                    DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")
                    + " | ERRO em " + origem
                    + Environment.NewLine
                    + ex.Message
                    + Environment.NewLine
                    + ex.StackTrace
                    + Environment.NewLine
                    + "----------------------------------------"
                    + Environment.NewLine);
            }
        }


        // faturamento por estado / para fator_r

        public class faturamento_para_fator_r
        {
            // Header
            public string id_sistema { get; set; }
            public string cnpj { get; set; }
            /// <summary>
            /// Left unset, this holds DateTime.MinValue rather than null.
            /// </summary>
            public DateTime apuracao { get; set; }

            // Faturamento
            public double interno { get; set; }
            public double externo { get; set; }
            public double faturamento { get; set; }

            // Folha de pagamento
            public double Salario { get; set; }
            public double pro_labore { get; set; }
            public double cpp { get; set; }
            public double fgts { get; set; }
            /// <summary>
            /// Nothing here keeps total equal to the payroll fields or faturamento equal to interno
            /// plus externo, so each value is only what was assigned.
            /// </summary>
            public double total { get; set; }

            // FATOR R_S
            public double total_folha_12_meses { get; set; }
            public double receita_bruta_acumulada_12_meses { get; set; }
            /// <summary>
            /// Both percentages are kept as text, so any number formatting is fixed by whatever
            /// code fills them.
            /// </summary>
            public string percentual_mensal { get; set; }
            public string percentual_12_meses { get; set; }
            public string Anexo { get; set; }

            // Impostos (dados contábeis)
            public double irpj { get; set; }
            public double csll { get; set; }
            public double cofins { get; set; }
            public double pis_pasep { get; set; }
            public double inss_cpp { get; set; }
            public double icms { get; set; }
            public double ipi { get; set; }
            public double iss { get; set; }
            public double atividade { get; set; }
            public double total_impostos { get; set; }
        }

        /// <summary>
        /// Every field is a string, including fator_r and aliquota, so no numeric parsing happens
        /// here.
        /// </summary>
        public class anexo_simples
        {
            // Header
            public string id_sistema { get; set; }
            public string cnae { get; set; }
            public string descricao { get; set; }
            public string anexo { get; set; }
            public string fator_r { get; set; }
            public string aliquota { get; set; }
        }

        /// <summary>
        /// Flags such as virou_cliente and email_enviado are strings, not booleans, so their
        /// allowed values depend on the code that sets them.
        /// </summary>
        public class controle_captacao_clientes
        {
            // Header
            public string id_sistema { get; set; }
            public string cnpj { get; set; }
            public string nome { get; set; }
            public string uf { get; set; }
            public string municipio { get; set; }
            public string ie { get; set; }
            public string email_xml { get; set; }
            public string email_receita { get;set; }
            public string CnaeFiscalDescricao { get; set; }
            public string CnaesSecundarios { get; set; }
            public string OpcaoPeloSimples { get; set; }
            public string virou_cliente { get; set; }
            public string email_enviado { get; set; }
            public string situacao_cadastral { get; set; }
            public string DataInicioAtividade { get; set; }
            public string data_consulta { get; set; }
        }

        /// <summary>
        /// Holds only text fields, with the birth date kept as a string.
        /// </summary>
        public class cadastro_de_contador
        {
            // Header
            public string id_sistema { get; set; }
            public string nome { get; set; }
            public string cpf { get; set; }
            public string cnpj { get; set; }
            public string crc { get; set; }
            public string rg { get; set; }
            public string cmc { get; set; }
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

        public class participante
        {
            // Header

            public string id_sistema { get; set; }
            public string cnpj { get; set; }
            public string nome { get; set; }
            public string nome_fantasia { get; set; }
            public string municipio { get; set; }
            public string bairro { get; set; }
            public string situacao { get; set; }
            /// <summary>
            /// Left unset, this holds DateTime.MinValue. data_situacao_cadastral below is a
            /// separate string field, and nothing here keeps the two in step.
            /// </summary>
            public DateTime data_situacao { get; set; }
            public string data_consulta { get; set; }
            public string codigo_e_descricao_atividade_principal { get; set; }
            public string codigo_e_descricao_atividade_secundaria { get; set; }
            public string mei { get; set; }
            public string data_inicio_atividade { get; set; }
            public string data_situacao_cadastral { get; set; }
        }
    }

}
