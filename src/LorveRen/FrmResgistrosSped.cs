/*
 * Reads SPED fiscal text files chosen by the user, either one file or every matching file in a
 * folder tree, and turns each file's registers into one Registros_sped row per company and period,
 * kept in lista_Registros_sped. importação_Click starts the flow. ImportacaoMOVIMENTOSpedFiscal
 * runs lstspedlidos to index the newest file per CNPJ and month, calls processar_arquivo for each
 * file, then the Carregar methods fill the four list views. Per-file counters live in form fields
 * and carry totals from one register line to the next. The views and the Excel sheet rows keep one
 * record per CNPJ and period, the one with the latest file write time.
 */
using LorveRen.W_classes;
using static LorveRen.W_classes.minhareceita;
using Newtonsoft.Json;
using Npgsql;
using OfficeOpenXml;
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Holds the whole import session. Parsed rows, per-file counters and the four result views all
    /// live in this form's fields, so the import, the Excel export and the clear button all act on
    /// the same lista_Registros_sped. The nested classes below are plain property bags with no
    /// logic of their own.
    /// </summary>
    public class FrmResgistrosSped : Form
    {
        #region class
        /// <summary>
        /// Row of the responsible-person history read by ConsultarHistoricoResponsavel.
        /// processar_arquivo takes the first row whose company code, month and year match the file
        /// being read. It copies Colaborador into colaborador_conferencia and Estadual into
        /// colaborador_cabeca_de_celula of that file's row.
        /// </summary>
        public class GrupoEmpresasResponsavel
        {
            private Int64 _Codigo_Empresa_Grupo;
            /// <summary>
            /// Compared with the double company code found in acesso_Dados.listaEmpresas for the
            /// file's CNPJ. When the CNPJ is not in that list the code is 0, so a history row
            /// stored with code 0 would match that file.
            /// </summary>
            public Int64 Codigo_Empresa_Grupo
            {
                get { return _Codigo_Empresa_Grupo; }
                set { _Codigo_Empresa_Grupo = value; }
            }
            private String _Razao_social;
            public String Razao_social
            {
                get { return _Razao_social; }
                set { _Razao_social = value; }
            }
            private String _Colaborador;
            /// <summary>
            /// Holds the user id read from the database until ConsultarHistoricoResponsavel
            /// replaces it with the matching user name. When no user has that id, the id itself
            /// stays here and ends up in the report.
            /// </summary>
            public String Colaborador
            {
                get { return _Colaborador; }
                set { _Colaborador = value; }
            }
            private Int64 _Mes;
            /// <summary>
            /// Month number. processar_arquivo compares it with DataFinal formatted by
            /// Funcoes.FormatoMes and converted to Int64, so that format must yield digits only or
            /// the conversion throws.
            /// </summary>
            public Int64 Mes
            {
                get { return _Mes; }
                set { _Mes = value; }
            }
            private Int64 _Ano;
            /// <summary>
            /// Year. Unlike Mes it is compared as text: Ano.ToString() against DataFinal formatted
            /// by Funcoes.FormatoAno. Both sides must produce exactly the same digits for a history
            /// row to match.
            /// </summary>
            public Int64 Ano
            {
                get { return _Ano; }
                set { _Ano = value; }
            }
            private String _Estadual;
            /// <summary>
            /// Second user id of the row, replaced by a user name the same way as Colaborador. It
            /// fills colaborador_cabeca_de_celula of the matching record.
            /// </summary>
            public String Estadual
            {
                get { return _Estadual; }
                set { _Estadual = value; }
            }
        }
        /// <summary>
        /// User row loaded by Consultar. Every column is kept as text; only id and usuario take
        /// part in the id-to-name swap done for the responsible history.
        /// </summary>
        public class usuarios
        {
            private String _id;
            /// <summary>
            /// Compared with == against the history's user columns read as text, so both must
            /// produce identical strings for a name to be found.
            /// </summary>
            public String id
            {
                get { return _id; }
                set { _id = value; }
            }
            private String _usuario;
            public String usuario
            {
                get { return _usuario; }
                set { _usuario = value; }
            }
            private String _grupo;
            public String grupo
            {
                get { return _grupo; }
                set { _grupo = value; }
            }
            private String _conta;
            public String conta
            {
                get { return _conta; }
                set { _conta = value; }
            }
            private String _valor;
            public String valor
            {
                get { return _valor; }
                set { _valor = value; }
            }
        }
        /// <summary>
        /// Monthly movement summary for one company, with every count, amount and guide total held
        /// as text rather than as a number.
        /// </summary>
        public class Movimento
        {
            private string _Usuario_Logado;
            public string Usuario_Logado
            {
                get { return _Usuario_Logado; }
                set { _Usuario_Logado = value; }
            }
            private string _Razao_Empresa;
            public string Razao_Empresa
            {
                get { return _Razao_Empresa; }
                set { _Razao_Empresa = value; }
            }
            private string _CNPJ_Empresa;
            public string CNPJ_Empresa
            {
                get { return _CNPJ_Empresa; }
                set { _CNPJ_Empresa = value; }
            }
            private string _Referencia_Mes;
            public string Referencia_Mes
            {
                get { return _Referencia_Mes; }
                set { _Referencia_Mes = value; }
            }
            private string _Quant_NFC_Entrada;
            public string Quant_NFC_Entrada
            {
                get { return _Quant_NFC_Entrada; }
                set { _Quant_NFC_Entrada = value; }
            }
            private string _Quant_NFC_Saida;
            public string Quant_NFC_Saida
            {
                get { return _Quant_NFC_Saida; }
                set { _Quant_NFC_Saida = value; }
            }
            private string _Quant_NFC_E;
            public string Quant_NFC_E
            {
                get { return _Quant_NFC_E; }
                set { _Quant_NFC_E = value; }
            }
            private string _Quant_Frete;
            public string Quant_Frete
            {
                get { return _Quant_Frete; }
                set { _Quant_Frete = value; }
            }
            private string _Quant_ECF;
            public string Quant_ECF
            {
                get { return _Quant_ECF; }
                set { _Quant_ECF = value; }
            }
            private string _Faturamento;
            public string Faturamento
            {
                get { return _Faturamento; }
                set { _Faturamento = value; }
            }
            private string _Dua_121_0;
            public string Dua_121_0
            {
                get { return _Dua_121_0; }
                set { _Dua_121_0 = value; }
            }
            private string _Dua_138_4;
            public string Dua_138_4
            {
                get { return _Dua_138_4; }
                set { _Dua_138_4 = value; }
            }
            private string _Dua_128_7;
            public string Dua_128_7
            {
                get { return _Dua_128_7; }
                set { _Dua_128_7 = value; }
            }
            private string _Darf_5856;
            public string Darf_5856
            {
                get { return _Darf_5856; }
                set { _Darf_5856 = value; }
            }
            private string _Darf_6912;
            public string Darf_6912
            {
                get { return _Darf_6912; }
                set { _Darf_6912 = value; }
            }
            private string _Darf_5993;
            public string Darf_5993
            {
                get { return _Darf_5993; }
                set { _Darf_5993 = value; }
            }
            private string _Darf_2484;
            public string Darf_2484
            {
                get { return _Darf_2484; }
                set { _Darf_2484 = value; }
            }
        }
        /// <summary>
        /// One output row per company and period. It holds note counts, guide totals, sales split
        /// by destination, service totals, and per-state and per-municipality breakdowns. Several
        /// files can cover the same CNPJ and period, so the list can hold several rows for that
        /// pair. Readers group by cnpj and periodo and keep the row with the latest
        /// datademodificacao.
        /// </summary>
        public class Registros_sped
        {
            private Int64 _codigo;
            /// <summary>
            /// Internal company code from acesso_Dados.listaEmpresas for the row's CNPJ, or 0 when
            /// the CNPJ is not listed. The report view and the per-period sheet sort on it.
            /// </summary>
            public Int64 codigo
            {
                get { return _codigo; }
                set { _codigo = value; }
            }
            private String _cnpj;
            /// <summary>
            /// Declarant CNPJ as written in the file, without formatting. Together with periodo it
            /// forms the grouping key used by every view and sheet, and it is also the key for the
            /// activity lookup.
            /// </summary>
            public String cnpj
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }
            private String _Razao;
            public String Razao
            {
                get { return _Razao; }
                set { _Razao = value; }
            }
            private String _Estado;
            public String Estado
            {
                get { return _Estado; }
                set { _Estado = value; }
            }
            private String _Cidade;
            public String Cidade
            {
                get { return _Cidade; }
                set { _Cidade = value; }
            }
            private DateTime _periodo;
            /// <summary>
            /// Final date of the declared period for SPED rows; service rows get the competence
            /// parsed from the file name instead. Callers match on it in three ways: the exact
            /// value, the Funcoes.FormatoDataPeriodo text, or year and month.
            /// </summary>
            public DateTime periodo
            {
                get { return _periodo; }
                set { _periodo = value; }
            }
            private String _tipo_comercio_ou_serviço;
            /// <summary>
            /// Activity text used to sort two sheets. It comes from one of three places: the CNAE
            /// description returned by the CNPJ web lookup, the value copied from an earlier row
            /// with the same CNPJ, or Funcoes.AtividadeServico / Funcoes.TipoPadrao set by the
            /// service parser.
            /// </summary>
            public String tipo_comercio_ou_serviço
            {
                get { return _tipo_comercio_ou_serviço; }
                set { _tipo_comercio_ou_serviço = value; }
            }
            private String _operacao;
            /// <summary>
            /// Sort key in the state and municipality views. The actual per-operation totals live
            /// in FaturamentoEstados and FaturamentoMunicipios.
            /// </summary>
            public String operacao
            {
                get { return _operacao; }
                set { _operacao = value; }
            }
            private Double _entrada;
            /// <summary>
            /// Counts copied from the per-file counters once the file is read: entrada from
            /// NFentrada, saida from NFsaida, nfce from NFsaida_65 and frete from NFFrete.
            /// </summary>
            public Double entrada
            {
                get { return _entrada; }
                set { _entrada = value; }
            }
            private Double _saida;
            public Double saida
            {
                get { return _saida; }
                set { _saida = value; }
            }
            private Double _nfce;
            public Double nfce
            {
                get { return _nfce; }
                set { _nfce = value; }
            }
            private Double _frete;
            public Double frete
            {
                get { return _frete; }
                set { _frete = value; }
            }
            private Double _Percentual_do_ICMS;
            /// <summary>
            /// impostos divided by faturamento times 100, rounded to two places, or 0 when
            /// faturamento is not positive. Example: impostos 1500 against faturamento 100000 gives
            /// 1.5.
            /// </summary>
            public Double Percentual_do_ICMS
            {
                get { return _Percentual_do_ICMS; }
                set { _Percentual_do_ICMS = value; }
            }
            private Double _serienfce;
            /// <summary>
            /// Copied from ECF: the number of distinct series seen on output notes whose model
            /// equals Funcoes.ModeloNfce in the file.
            /// </summary>
            public Double serienfce
            {
                get { return _serienfce; }
                set { _serienfce = value; }
            }
            private Double _quant_guias;
            /// <summary>
            /// Number of guide registers (Funcoes.RegistroGuia1 or RegistroGuia2) read for this
            /// row; each register adds one.
            /// </summary>
            public Double quant_guias
            {
                get { return _quant_guias; }
                set { _quant_guias = value; }
            }
            private Double _impostos;
            /// <summary>
            /// Sum of field 3 of every guide register of the row. It is the numerator of
            /// Percentual_do_ICMS.
            /// </summary>
            public Double impostos
            {
                get { return _impostos; }
                set { _impostos = value; }
            }
            private Double _icmsr;
            /// <summary>
            /// Part of impostos from guides whose field 5 equals Funcoes.CodigoIcmsSt.
            /// </summary>
            public Double icmsr
            {
                get { return _icmsr; }
                set { _icmsr = value; }
            }
            private Double _quantidade_de_notas_com_c197;
            /// <summary>
            /// Number of notes carrying at least one adjustment register. Three adjustments under
            /// one note still add 1, because notaComAjuste marks the note after the first.
            /// </summary>
            public Double quantidade_de_notas_com_c197
            {
                get { return _quantidade_de_notas_com_c197; }
                set { _quantidade_de_notas_com_c197 = value; }

            }
            private Double _difal;
            /// <summary>
            /// Part of impostos from guides whose field 5 equals Funcoes.CodigoDifal1 or
            /// CodigoDifal2.
            /// </summary>
            public Double difal
            {
                get { return _difal; }
                set { _difal = value; }
            }
            private Double _quantidade_de_fornecedor;
            /// <summary>
            /// Number of distinct participant codes on analytic lines with a supplier CFOP and a
            /// non-empty value.
            /// </summary>
            public Double quantidade_de_fornecedor
            {
                get { return _quantidade_de_fornecedor; }
                set { _quantidade_de_fornecedor = value; }
            }
            private Double _quantidade_de_cliente;
            /// <summary>
            /// Distinct participants on revenue lines of notes and freight, plus one per
            /// consolidated revenue line. Consolidated lines carry no participant, so they are not
            /// deduplicated.
            /// </summary>
            public Double quantidade_de_cliente
            {
                get { return _quantidade_de_cliente; }
                set { _quantidade_de_cliente = value; }
            }
            private Double _quantidade_de_produto;
            /// <summary>
            /// Number of item registers (Funcoes.RegistroItem) in the file. A product that appears
            /// on ten notes counts ten times.
            /// </summary>
            public Double quantidade_de_produto
            {
                get { return _quantidade_de_produto; }
                set { _quantidade_de_produto = value; }
            }
            private Double _valor_vendas_internas;
            /// <summary>
            /// Sum of field 5 of analytic lines whose CFOP is in cfopsVendasInternas, plus freight
            /// analytic lines with CfopSaida27 or CfopSaida68.
            /// </summary>
            public Double valor_vendas_internas
            {
                get { return _valor_vendas_internas; }
                set { _valor_vendas_internas = value; }
            }
            private Double _valor_vendas_interestadual;
            /// <summary>
            /// Sum of field 5 of analytic lines with a CFOP in the second half of cfopsSaida, plus
            /// freight lines with CfopSaida68 or CfopSaida67.
            /// </summary>
            public Double valor_vendas_interestadual
            {
                get { return _valor_vendas_interestadual; }
                set { _valor_vendas_interestadual = value; }
            }
            private Double _valor_vendas_exterior;
            /// <summary>
            /// Sum of field 5 of analytic lines whose CFOP equals Funcoes.CfopExportacao.
            /// </summary>
            public Double valor_vendas_exterior
            {
                get { return _valor_vendas_exterior; }
                set { _valor_vendas_exterior = value; }
            }
            private Double _faturamento;
            /// <summary>
            /// FaturamentoBruto2 minus Devolucao2 for the file. It can be negative when returns
            /// exceed revenue, and then Percentual_do_ICMS stays 0.
            /// </summary>
            public Double faturamento
            {
                get { return _faturamento; }
                set { _faturamento = value; }
            }
            private Double _produtor_rural;
            /// <summary>
            /// Counts notes whose participant has an 11-character document and a non-empty
            /// inscricao. The test runs only while estado is still empty, which is once per note,
            /// at its first analytic line.
            /// </summary>
            public Double produtor_rural
            {
                get { return _produtor_rural; }
                set { _produtor_rural = value; }
            }
            private Double _fiscalizacao;
            public Double fiscalizacao
            {
                get { return _fiscalizacao; }
                set { _fiscalizacao = value; }
            }
            private Double _reuniao;
            public Double reuniao
            {
                get { return _reuniao; }
                set { _reuniao = value; }
            }
            private Double _processos;
            public Double processos
            {
                get { return _processos; }
                set { _processos = value; }
            }
            private Double _revisao_cadastro_produto;
            public Double revisao_cadastro_produto
            {
                get { return _revisao_cadastro_produto; }
                set { _revisao_cadastro_produto = value; }
            }
            private Double _parcelamento;
            public Double parcelamento
            {
                get { return _parcelamento; }
                set { _parcelamento = value; }
            }
            private Double _empresa_nova;
            public Double empresa_nova
            {
                get { return _empresa_nova; }
                set { _empresa_nova = value; }
            }
            private Double _empresa_desligada;
            public Double empresa_desligada
            {
                get { return _empresa_desligada; }
                set { _empresa_desligada = value; }
            }
            private Double _analise_tributacao;
            public Double analise_tributacao
            {
                get { return _analise_tributacao; }
                set { _analise_tributacao = value; }
            }
            private Double _retificacao;
            public Double retificacao
            {
                get { return _retificacao; }
                set { _retificacao = value; }
            }
            private String _colaborador_conferencia;
            /// <summary>
            /// Colaborador of the matching history row, or null when ConsultarHistoricoResponsavel
            /// was not run or no row matched.
            /// </summary>
            public String colaborador_conferencia
            {
                get { return _colaborador_conferencia; }
                set { _colaborador_conferencia = value; }
            }
            private String _colaborador_cabeca_de_celula;
            /// <summary>
            /// Estadual of the matching history row, with the same null case as
            /// colaborador_conferencia.
            /// </summary>
            public String colaborador_cabeca_de_celula
            {
                get { return _colaborador_cabeca_de_celula; }
                set { _colaborador_cabeca_de_celula = value; }
            }
            private Double _conferencia_pelo_xml;
            public Double conferencia_pelo_xml
            {
                get { return _conferencia_pelo_xml; }
                set { _conferencia_pelo_xml = value; }
            }
            private Double _sped_corrigido_pela_quantum;
            public Double sped_corrigido_pela_quantum
            {
                get { return _sped_corrigido_pela_quantum; }
                set { _sped_corrigido_pela_quantum = value; }
            }
            private Double _sped_envio_outros_municipios;
            /// <summary>
            /// Set to 1 when field 11 of the opening register is in Funcoes.MunicipiosOutrosEnvios;
            /// otherwise it keeps its default 0.
            /// </summary>
            public Double sped_envio_outros_municipios
            {
                get { return _sped_envio_outros_municipios; }
                set { _sped_envio_outros_municipios = value; }
            }
            private Double _email_dot;
            public Double email_dot
            {
                get { return _email_dot; }
                set { _email_dot = value; }
            }
            private Double _ibge;
            public Double ibge
            {
                get { return _ibge; }
                set { _ibge = value; }
            }
            private Double _saida_servico;
            /// <summary>
            /// Number of service detail lines while the current company line was marked as provided
            /// services (prestado set).
            /// </summary>
            public Double saida_servico
            {
                get { return _saida_servico; }
                set { _saida_servico = value; }
            }
            private Double _entrada_servico;
            /// <summary>
            /// Number of service detail lines while prestado was empty, so they count as taken
            /// services.
            /// </summary>
            public Double entrada_servico
            {
                get { return _entrada_servico; }
                set { _entrada_servico = value; }
            }
            private Double _impostos_servico;
            /// <summary>
            /// Sum of field 14 of provided-service lines, after the separator swap described in
            /// processar_arquivo_txt_servico.
            /// </summary>
            public Double impostos_servico
            {
                get { return _impostos_servico; }
                set { _impostos_servico = value; }
            }
            private Double _impostos_servico_iss_retido;
            /// <summary>
            /// Sum of field 14 of taken-service lines.
            /// </summary>
            public Double impostos_servico_iss_retido
            {
                get { return _impostos_servico_iss_retido; }
                set { _impostos_servico_iss_retido = value; }
            }
            private Double _valor_servico_prestado;
            /// <summary>
            /// Sum of field 11 of provided-service lines.
            /// </summary>
            public Double valor_servico_prestado
            {
                get { return _valor_servico_prestado; }
                set { _valor_servico_prestado = value; }
            }
            private Double _valor_servico_tomado;
            /// <summary>
            /// Sum of field 11 of taken-service lines.
            /// </summary>
            public Double valor_servico_tomado
            {
                get { return _valor_servico_tomado; }
                set { _valor_servico_tomado = value; }
            }
            private DateTime _datademodificacao;
            /// <summary>
            /// Last write time of the source file. It breaks ties between rows with the same CNPJ
            /// and period. With CNPJ and period it also lets later registers of the same file find
            /// this row again in lista_Registros_sped.
            /// </summary>
            public DateTime datademodificacao
            { get { return _datademodificacao; } set { _datademodificacao = value; } }

            private List<FaturamentoPorEstado> _FaturamentoEstados;
            /// <summary>
            /// Per-state totals from note and freight analytic lines, one entry per state and
            /// operation pair.
            /// </summary>
            public List<FaturamentoPorEstado> FaturamentoEstados { get { return _FaturamentoEstados; } set { _FaturamentoEstados = value; } }
            private List<FaturamentoPorMunicipio> _FaturamentoMunicipios;
            public List<FaturamentoPorMunicipio> FaturamentoMunicipios { get { return _FaturamentoMunicipios; } set { _FaturamentoMunicipios = value; } }
            /// <summary>
            /// Both lists start empty, so the parser can call FirstOrDefault and Add on them
            /// without null checks.
            /// </summary>
            public Registros_sped() { FaturamentoEstados = new List<FaturamentoPorEstado>(); FaturamentoMunicipios = new List<FaturamentoPorMunicipio>(); }
        }
        /// <summary>
        /// Running total for one state and one operation within one Registros_sped. Entries are
        /// created the first time a pair appears and then added to.
        /// </summary>
        public class FaturamentoPorEstado
        {
            private string _Operacao;
            public string Operacao
            {
                get { return _Operacao; }
                set { _Operacao = value; }
            }
            private string _Estado;
            public string Estado
            {
                get { return _Estado; }
                set { _Estado = value; }
            }
            private double _ValorFaturamento;
            /// <summary>
            /// Sum of field 5 of every analytic line placed in this state and operation, whether or
            /// not its CFOP counts as revenue, return, supplier or sale.
            /// </summary>
            public double ValorFaturamento
            {
                get { return _ValorFaturamento; }
                set { _ValorFaturamento = value; }
            }
        }
        /// <summary>
        /// Running total for one state, municipality and operation within one Registros_sped, built
        /// alongside the per-state totals from the same analytic lines.
        /// </summary>
        public class FaturamentoPorMunicipio
        {
            private string _Operacao;
            public string Operacao
            {
                get { return _Operacao; }
                set { _Operacao = value; }
            }
            private string _Municipio;
            public string Municipio
            {
                get { return _Municipio; }
                set { _Municipio = value; }
            }
            private string _Estado;
            public string Estado
            {
                get { return _Estado; }
                set { _Estado = value; }
            }
            private double _ValorFaturamento;
            public double ValorFaturamento
            {
                get { return _ValorFaturamento; }
                set { _ValorFaturamento = value; }
            }
        }
        /// <summary>
        /// Participant register row of the file being parsed. processar_arquivo searches these by
        /// participant code to place a note's analytic lines in a state and city. The list is
        /// cleared at the start of each file, so codes never cross files.
        /// </summary>
        public class Bloco0150_F
        {
            private string _codigo_0150_F;
            public string codigo_0150_F
            {
                get { return _codigo_0150_F; }
                set { _codigo_0150_F = value; }
            }
            private string _razao_0150_F;
            public string razao_0150_F
            {
                get { return _razao_0150_F; }
                set { _razao_0150_F = value; }
            }
            private string _cnpj_0150_F;
            public string cnpj_0150_F
            {
                get { return _cnpj_0150_F; }
                set { _cnpj_0150_F = value; }
            }
            private string _cpf_0150_F;
            public string cpf_0150_F
            {
                get { return _cpf_0150_F; }
                set { _cpf_0150_F = value; }
            }
            private string _inscricao_0150_F;
            public string inscricao_0150_F
            {
                get { return _inscricao_0150_F; }
                set { _inscricao_0150_F = value; }
            }
            private string _codmunicipio_0150_F;
            public string codmunicipio_0150_F
            {
                get { return _codmunicipio_0150_F; }
                set { _codmunicipio_0150_F = value; }
            }
        }
        /// <summary>
        /// Product register row of the file being parsed; the list is cleared at the start of each
        /// file.
        /// </summary>
        public class Bloco0200_F
        {
            private string _codigoproduto0200;
            public string codigoproduto0200
            {
                get { return _codigoproduto0200; }
                set { _codigoproduto0200 = value; }
            }
            private string _descricaoproduto0200;
            public string descricaoproduto0200
            {
                get { return _descricaoproduto0200; }
                set { _descricaoproduto0200 = value; }
            }
        }
        /// <summary>
        /// Index entry built by lstspedlidos for one file: declarant CNPJ, period end date and file
        /// write time. processar_arquivo uses the entries to parse only the newest file per CNPJ
        /// and month.
        /// </summary>
        public class Spedlidos
        {
            private String _cnpj;
            public String cnpj
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }
            private DateTime _competencia;
            /// <summary>
            /// Period end date from field 5 of the opening register; processar_arquivo matches only
            /// its month and year.
            /// </summary>
            public DateTime competencia
            {
                get { return _competencia; }
                set { _competencia = value; }
            }
            private DateTime _datamodidicacao;
            /// <summary>
            /// File write time after a round trip through Funcoes.dataFF text and
            /// Convert.ToDateTime, so it compares equal only to a value made the same way.
            /// </summary>
            public DateTime datamodidicacao
            {
                get { return _datamodidicacao; }
                set { _datamodidicacao = value; }
            }
        }
        /// <summary>
        /// One inventory register taken from a file, plus the company data of that file's opening
        /// register and the file's write time.
        /// </summary>
        public class InventarioPeriodo
        {
            private Double _codigo;
            /// <summary>
            /// Company code from listaEmpresas, or 0 when the CNPJ is not listed. The inventory
            /// sheet is sorted by it.
            /// </summary>
            public Double codigo
            {
                get { return _codigo; }
                set { _codigo = value; }
            }
            private decimal _cnpj;
            /// <summary>
            /// CNPJ digits parsed with Convert.ToDecimal. A CNPJ with non-digit characters throws,
            /// which silently ends that file in processar_arquivo_inventario.
            /// </summary>
            public decimal cnpj
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }
            private String _Razao;
            public String Razao
            {
                get { return _Razao; }
                set { _Razao = value; }
            }
            private DateTime _periodo;
            /// <summary>
            /// First day of the reference month, built from text by processar_arquivo_inventario.
            /// Together with cnpj it is the grouping key for the sheet.
            /// </summary>
            public DateTime periodo
            {
                get { return _periodo; }
                set { _periodo = value; }
            }
            private DateTime _databaseinventario;
            /// <summary>
            /// Date in field 2 of the inventory register, parsed with the ddMMyyyy pattern from
            /// Funcoes.
            /// </summary>
            public DateTime databaseinventario
            {
                get { return _databaseinventario; }
                set { _databaseinventario = value; }
            }
            private Double _valor;
            /// <summary>
            /// Field 3 of the inventory register, parsed with the current culture.
            /// </summary>
            public Double valor
            {
                get { return _valor; }
                set { _valor = value; }
            }
            private DateTime _datademodificacao;
            public DateTime datademodificacao
            {
                get { return _datademodificacao; }
                set { _datademodificacao = value; }
            }
        }
        #endregion
        /// <summary>
        /// Start date of the period as raw text from field 4 of the opening register; it is never
        /// parsed.
        /// </summary>
        public string DataInicial;
        /// <summary>
        /// Period end of the file being read, parsed from field 5 of the opening register. Every
        /// later register of the same file relies on it to find its row. The service parser reuses
        /// it as the competence month.
        /// </summary>
        public DateTime DataFinal;
        /// <summary>
        /// Declarant name from field 6 of the most recent opening register; it is copied into the
        /// file's row once reading ends.
        /// </summary>
        public string NomeEmpresa;
        public string Nome_Empresa;
        /// <summary>
        /// Connection string read at construction from the entry named by Funcoes.NomeConexao. If
        /// the entry is missing, ConnectionStrings returns null and creating the form throws.
        /// </summary>
        public string strConexao = ConfigurationManager.ConnectionStrings[Funcoes.NomeConexao()].ConnectionString;
        /// <summary>
        /// Filled by ConsultarHistoricoResponsavel and read by processar_arquivo. The list is not
        /// cleared, so a second query appends copies, but lookups stop at the first match and
        /// results do not change.
        /// </summary>
        public List<GrupoEmpresasResponsavel> lstGrupoEmpresas = new List<GrupoEmpresasResponsavel>();
        /// <summary>
        /// Reloads the user list first. It then reads the responsible history and replaces both
        /// user-id columns with user names by searching lista_usuario. Any database or conversion
        /// error is swallowed, so the method returns whatever rows were added before the failure.
        /// </summary>
        public List<GrupoEmpresasResponsavel> ConsultarHistoricoResponsavel()
        {
            // Must run before the loop: the id-to-name swaps below search lista_usuario, which
            // Consultar clears and refills.
            Consultar();
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(strConexao))
                {
                    String cadastro = Funcoes.ConsultarHistoricoResponsavel();
                    using (NpgsqlCommand cmd = new NpgsqlCommand(cadastro, conn))
                    {
                        conn.Open();
                        NpgsqlDataReader reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                GrupoEmpresasResponsavel usr = new GrupoEmpresasResponsavel();
                                // Convert.ToInt64 on the column text throws on an empty or
                                // non-numeric value. That ends the whole read through the empty
                                // catch and leaves the list partly filled.
                                usr.Codigo_Empresa_Grupo = Convert.ToInt64(reader[Funcoes.ColunaCodigoEmpresaGrupo()].ToString());
                                usr.Colaborador = reader[Funcoes.ColunaColaborador()].ToString();
                                // Linear search that stops at the first user with the same id;
                                // when none matches, the id stays in Colaborador.
                                foreach (usuarios usuario in lista_usuario)
                                {
                                    if (usuario.id == usr.Colaborador)
                                    {
                                        usr.Colaborador = usuario.usuario;
                                        break;
                                    }
                                }
                                // Mes and Ano go through ToString and Convert.ToInt64, with the
                                // same failure case as the company code.
                                usr.Mes = Convert.ToInt64(reader[Funcoes.ColunaMes()].ToString());
                                usr.Ano = Convert.ToInt64(reader[Funcoes.ColunaAno()].ToString());
                                usr.Estadual = reader[Funcoes.ColunaEstadual()].ToString();
                                foreach (usuarios usuario in lista_usuario)
                                {
                                    if (usuario.id == usr.Estadual)
                                    {
                                        usr.Estadual = usuario.usuario;
                                        break;
                                    }
                                }
                                lstGrupoEmpresas.Add(usr);
                            }
                        }
                        reader.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception) { }
            return lstGrupoEmpresas;
        }
        public List<usuarios> lista_usuario = new List<usuarios>();
        /// <summary>
        /// Clears lista_usuario and refills it from Funcoes.ConsultarUsuario. Errors are swallowed,
        /// so a failed connection returns an empty or partial list and the history keeps raw ids.
        /// </summary>
        public List<usuarios> Consultar()
        {
            try
            {
                lista_usuario.Clear();
                String cadastro = Funcoes.ConsultarUsuario();
                using (NpgsqlConnection conn = new NpgsqlConnection(strConexao))
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(cadastro, conn))
                    {
                        conn.Open();
                        NpgsqlDataReader reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                usuarios usr = new usuarios();
                                usr.id = reader[Funcoes.ColunaId()].ToString();
                                usr.usuario = reader[Funcoes.ColunaUsuario()].ToString();
                                usr.grupo = reader[Funcoes.ColunaGrupo()].ToString();
                                usr.conta = reader[Funcoes.ColunaConta()].ToString();
                                usr.valor = reader[Funcoes.ColunaValor()].ToString();
                                lista_usuario.Add(usr);
                            }
                        }
                        reader.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception) { }
            return lista_usuario;
        }
        /// <summary>
        /// Owns listaEmpresas, refreshed by SelecionarTodasEmpresas and searched to map a CNPJ to
        /// an internal code. It also supplies EncryptString, applied to CNPJ and name before they
        /// are shown in the views and the faturamento sheet.
        /// </summary>
        LorveRen.W_classes.Acesso_dados acesso_Dados = new LorveRen.W_classes.Acesso_dados();
        /// <summary>
        /// Municipality table. Find takes a city code; the result's Value provides Name, used as
        /// the city, and Code, used as the state.
        /// </summary>
        App.Resources.CodeTable globalClass = new App.Resources.CodeTable();
        /// <summary>
        /// Output folder for the Excel files, set on form load. The export paths are plain
        /// concatenations with it. Methods that declare their own local variable mean the selected
        /// import path, not this field.
        /// </summary>
        public string local = Funcoes.Vazio();
        private string _fornecedor;
        /// <summary>
        /// Participant codes already counted as suppliers in the current file, each wrapped in
        /// Funcoes.Separador on both sides. The wrapping stops code 1 from matching inside code 12
        /// when Contains checks whether a code was already counted.
        /// </summary>
        public string fornecedor
        {
            get { return _fornecedor; }
            set { _fornecedor = value; }
        }
        private string _cliente;
        /// <summary>
        /// Participant codes already counted as clients in the current file, kept in the same
        /// wrapped form as fornecedor.
        /// </summary>
        public string cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        /// <summary>
        /// Declarant CNPJ of the file being read, from field 7 of the opening register. Adjustment
        /// and guide registers use it, with the period and write time, to find their row.
        /// </summary>
        public string CnpjDeclaranteSped = Funcoes.Vazio();
        /// <summary>
        /// CNPJ formatted in 2-3-3-4-2 digit groups with the separator functions between them; set
        /// only when the CNPJ has at least 14 characters.
        /// </summary>
        public string Cnpj_Empresa = Funcoes.Vazio();
        /// <summary>
        /// Month of the period: characters 2 and 3 of field 5, which is laid out as ddMMyyyy. The
        /// year comes from characters 4 to 7.
        /// </summary>
        public string ReferenciaMes = Funcoes.Vazio();
        /// <summary>
        /// Per-file note counters, reset at the start of processar_arquivo and again after the row
        /// is written. NFentrada counts entry notes, NFsaida output notes of other models,
        /// NFsaida_65 output notes of model ModeloNfce, NFFrete entry freight documents and ECF
        /// distinct series.
        /// </summary>
        public int NFentrada = 0, NFsaida = 0, NFsaida_65 = 0, NFFrete = 0, ECF = 0, NFC_e = 0;
        public int Q_entrada = 0, Q_saida = 0, Q_saida_65 = 0, Q_serie_65 = 0 ;
        public double FaturamentoBruto = 0, Faturamento = 0, Devolucao = 0, Percentual_de_ICMS = 0;
        public string Ano_referencia = Funcoes.Vazio();
        /// <summary>
        /// FaturamentoBruto2 collects revenue and Devolucao2 returns for the current file; the
        /// row's faturamento is their difference.
        /// </summary>
        public double FaturamentoBruto2 = 0, Faturamento2 = 0, Devolucao2 = 0;
        public string Dua_121_0 = Funcoes.Vazio(), Dua_138_4 = Funcoes.Vazio(), Dua_128_7 = Funcoes.Vazio(), Darf_5856 = Funcoes.Vazio(), Darf_6912 = Funcoes.Vazio(), Darf_5993 = Funcoes.Vazio(), Darf_2484 = Funcoes.Vazio();
        private string _Quant_SERIE_65;
        /// <summary>
        /// Series already counted in ECF for the current file, each wrapped in Funcoes.Separador,
        /// so a series is counted once however many notes use it.
        /// </summary>
        public string Quant_SERIE_65 { get { return _Quant_SERIE_65; } set { _Quant_SERIE_65 = value; } }
        public long q_produtos = 0;
        public double ImpostosFederal = 0;
        /// <summary>
        /// Per-file accumulators reset at the start of processar_arquivo and copied into the row
        /// once the file is read.
        /// </summary>
        public double quantidade_de_fornecedor = 0;
        public double quantidade_de_cliente = 0;
        public double quantidade_de_produto = 0;
        public double valor_vendas_internas = 0;
        public double valor_vendas_interestadual = 0;
        public double valor_vendas_exterior = 0;
        public double produtor_rural = 0;
        /// <summary>
        /// Rows from every file read in this session. Only the clear button empties it, so a second
        /// import adds to the first, and the views then keep the newest row per CNPJ and period.
        /// </summary>
        public List<Registros_sped> lista_Registros_sped = new List<Registros_sped>();
        /// <summary>
        /// Participant and product rows of the current file, cleared when processar_arquivo starts
        /// reading a file.
        /// </summary>
        public List<Bloco0150_F> lista_Bloco0150_F = new List<Bloco0150_F>();
        public List<Bloco0200_F> lista_Bloco0200_F = new List<Bloco0200_F>();
        /// <summary>
        /// Newest-file index filled by lstspedlidos. An empty list turns off the newest-file check
        /// in processar_arquivo.
        /// </summary>
        List<Spedlidos> spedlidos = new List<Spedlidos>();
        /// <summary>
        /// Inventory rows gathered across files, cleared at the start of each inventory run.
        /// </summary>
        public List<InventarioPeriodo> lista_InventarioPeriodo = new List<InventarioPeriodo>();
        #region TITULOS RELATORIO
        /// <summary>
        /// Header text and width of each column of the first sheet, in write order. The export
        /// writes 48 values per row in the same order, so a column added here needs a matching
        /// value line there. Each width is text passed to Convert.ToInt32, so every Largura
        /// function must return an integer string.
        /// </summary>
        string[,] data = {
                {Funcoes.TituloCodigo(), Funcoes.LarguraCodigo()},
                {Funcoes.TituloCnpj(), Funcoes.LarguraCnpj()},
                {Funcoes.TituloRazaoSocial(), Funcoes.LarguraRazaoSocial()},
                {Funcoes.TituloEstado(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloCidade(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloPeriodo(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloAtividade(), Funcoes.LarguraMedia()},
                {Funcoes.TituloNfEntrada(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNfSaida(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNfce(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNfFrete(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloSerieNfce(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloQuantidadeGuias(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloImpostos(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloIcmsSt(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNotasC197(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloDifal(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloPercentualIcms(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloFornecedores(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloClientes(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloProdutos(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloVendasInternas(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloVendasInterestaduais(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloVendasExterior(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloFaturamento(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloProdutorRural(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloFiscalizacao(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloReuniao(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloProcessos(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloRevisaoCadastroProduto(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloParcelamento(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloEmpresaNova(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloEmpresaDesligada(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloAnaliseTributacao(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloRetificacao(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloColaboradorConferencia(), Funcoes.LarguraGrande()},
                {Funcoes.TituloColaboradorCabecaCelula(), Funcoes.LarguraColaborador()},
                {Funcoes.TituloConferenciaXml(), Funcoes.LarguraExtra()},
                {Funcoes.TituloSpedCorrigido(), Funcoes.LarguraGrande()},
                {Funcoes.TituloEnvioOutrosMunicipios(), Funcoes.LarguraGrande()},
                {Funcoes.TituloEmailDot(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloIbge(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloSaidaServico(), Funcoes.LarguraMedia()},
                {Funcoes.TituloEntradaServico(), Funcoes.LarguraMedia()},
                {Funcoes.TituloImpostosServico(), Funcoes.LarguraMedia()},
                {Funcoes.TituloIssRetido(), Funcoes.LarguraGrande()},
                {Funcoes.TituloServicoPrestado(), Funcoes.LarguraGrande()},
                {Funcoes.TituloServicoTomado(), Funcoes.LarguraGrande()},
            };
        /// <summary>
        /// Headers of the per-period totals sheet; the 11 entries match the 11 values written for
        /// each period.
        /// </summary>
        string[,] data2 = {
                {Funcoes.TituloPeriodo(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloQuantidadeEmpresas(), Funcoes.LarguraValor()},
                {Funcoes.TituloNfEntrada(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNfSaida(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNfce(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloNfFrete(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloImpostos(), Funcoes.LarguraValor()},
                {Funcoes.TituloQuantidadeGuias(), Funcoes.LarguraCnpj()},
                {Funcoes.TituloProdutos(), Funcoes.LarguraPercentual()},
                {Funcoes.TituloProdutorRural(), Funcoes.LarguraValor()},
                {Funcoes.TituloFaturamento(), Funcoes.LarguraValor()},
            };
        /// <summary>
        /// Headers of the service sheet; the 10 entries match the 10 values written for each row.
        /// </summary>
        string[,] data3 = {
                {Funcoes.TituloCodigo(), Funcoes.LarguraCodigo()},
                {Funcoes.TituloCnpj(), Funcoes.LarguraCnpj()},
                {Funcoes.TituloRazaoSocial(), Funcoes.LarguraRazaoSocial()},
                {Funcoes.TituloEstado(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloCidade(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloPeriodo(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloAtividade(), Funcoes.LarguraExtra()},
                {Funcoes.TituloFaturamento(), Funcoes.LarguraValor()},
                {Funcoes.TituloImpostos(), Funcoes.LarguraValor()},
                {Funcoes.TituloPercentualIcms(), Funcoes.LarguraPercentual()},
            };
        #endregion titulos relatorio
        #region TITULOS INVENTARIO
        /// <summary>
        /// Headers of the inventory sheet; the 6 entries match the 6 values written for each
        /// inventory row.
        /// </summary>
        string[,] data_inventario = {
                {Funcoes.TituloCodigoCurto(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloCnpj(), Funcoes.LarguraCnpjInventario()},
                {Funcoes.TituloRazao(), Funcoes.LarguraGrande()},
                {Funcoes.TituloPeriodoInventario(), Funcoes.LarguraPadrao()},
                {Funcoes.TituloDataInventario(), Funcoes.LarguraValor()},
                {Funcoes.TituloValorInventario(), Funcoes.LarguraValor()},
            };
        #endregion
        /// <summary>
        /// Not assigned by InitializeComponent, so Dispose finds it null and disposes only the base
        /// form.
        /// </summary>
        private IContainer components = null;
        private OpenFileDialog save;
        private FolderBrowserDialog save1;
        private FolderBrowserDialog save2;
        private TabControl tabControl1;
        private FolderBrowserDialog save3;
        private Button btnExcel;
        public TextBox txtImportacaoSpedFiscal;
        private Label lblCaminho;
        private Button btnLimpar;
        private TabPage tabPage_faturamento;
        public ListView listView_faturamento;
        private ColumnHeader colFatCnpj;
        private ColumnHeader colFatRazao;
        private ColumnHeader colFatPeriodo;
        private ColumnHeader colFatValor;
        private TabPage tabPage_estados;
        public ListView listView_estados;
        private ColumnHeader colEstCnpj;
        private ColumnHeader colEstRazao;
        private ColumnHeader colEstPeriodo;
        private ColumnHeader colEstEstado;
        private ColumnHeader colEstValor;
        private TabPage tabPage_municipio;
        public ListView listView_municipio;
        private ColumnHeader colMunCnpj;
        private ColumnHeader colMunRazao;
        private ColumnHeader colMunPeriodo;
        private ColumnHeader colMunMunicipio;
        private ColumnHeader colMunValor;
        private TabPage tabPage_relatorio;
        private ColumnHeader colAuxCodigo;
        private ColumnHeader colAuxCnpj;
        private ColumnHeader colAuxRazao;
        private ColumnHeader colAuxPeriodo;
        private ColumnHeader colAuxEntrada;
        private ColumnHeader colAuxSaida;
        private ColumnHeader colAuxNfce;
        private ColumnHeader colAuxFrete;
        private ColumnHeader colAuxSerie;
        public ListView lst_relatorio;
        private ColumnHeader colCodigo;
        private ColumnHeader colCnpj;
        private ColumnHeader colRazao;
        private ColumnHeader colPeriodo;
        private ColumnHeader colEntrada;
        private ColumnHeader colSaida;
        private ColumnHeader colNfce;
        private ColumnHeader colFrete;
        private ColumnHeader colSerie;
        private ToolStrip toolStrip1;
        private ToolStripButton btnImportar;
        private ColumnHeader colEstOperacao;
        private ColumnHeader colMunOperacao;
        private ColumnHeader colMunEstado;
        private ColumnHeader colFornecedor;
        private ColumnHeader colCliente;
        private ColumnHeader colProduto;
        private ColumnHeader colVendasInternas;
        private ColumnHeader colVendasInterestaduais;
        private ColumnHeader colVendasExterior;
        private ColumnHeader colC197;
        private ColumnHeader colGuias;
        private ColumnHeader colProdutorRural;
        private ColumnHeader colConferencia;
        private ColumnHeader colCabecaCelula;
        private ColumnHeader colOutrosMunicipios;
        private ColumnHeader colFatPercentual;
        public FrmResgistrosSped()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resolves the folder where Excel files are saved. The export paths concatenate directly
        /// onto this value, so it needs any trailing separator those names expect.
        /// </summary>
        private void FrmImportacaoSpedFiscal_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer caminhoSistema = new App.Resources.WorkspaceInitializer();
            local = caminhoSistema.ResolveDataPath();
        }
        /// <summary>
        /// Yes opens a single-file dialog and No opens a folder dialog; either way the chosen path
        /// lands in txtImportacaoSpedFiscal. Two views are then cleared, and a non-empty path
        /// starts the import. Cancelling a dialog leaves the text cleared, so nothing is imported.
        /// </summary>
        private void importação_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show(Funcoes.PerguntaArquivoOuDiretorio(), Funcoes.Atencao(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                txtImportacaoSpedFiscal.Text = Funcoes.Vazio();
                save.Multiselect = false;
                save.Title = Funcoes.TituloSelecaoArquivo();
                save.Filter = Funcoes.FiltroArquivosSped();
                save.CheckFileExists = true;
                save.CheckPathExists = true;
                // FilterIndex is 1-based, so this preselects the second filter pair in
                // Funcoes.FiltroArquivosSped.
                save.FilterIndex = 2;
                save.RestoreDirectory = true;
                save.ReadOnlyChecked = true;
                save.ShowReadOnly = true;
                DialogResult result1 = save.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    // Multiselect is off, so FileNames holds the one chosen path and the
                    // concatenation yields just that path.
                    foreach (String arquivo in save.FileNames)
                    {
                        txtImportacaoSpedFiscal.Text = txtImportacaoSpedFiscal.Text + arquivo;
                    }
                }
            }
            else
            {
                txtImportacaoSpedFiscal.Text = Funcoes.Vazio();
                DialogResult result1 = save1.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    txtImportacaoSpedFiscal.Text = txtImportacaoSpedFiscal.Text + save1.SelectedPath;
                }
            }
            // Only these two views are cleared here; the state and municipality views are cleared
            // inside their own Carregar methods.
            lst_relatorio.Items.Clear();
            listView_faturamento.Items.Clear();
            if (txtImportacaoSpedFiscal.Text != Funcoes.Vazio()) { ImportacaoMOVIMENTOSpedFiscal(); }
        }
        /// <summary>
        /// Builds spedlidos from every matching file under the selected folder. For each file it
        /// records the declarant CNPJ, the period end and the last write time taken from the
        /// opening register. processar_arquivo later compares each file with this index so that
        /// only the newest file per CNPJ and month is parsed. A small FrmInformacoes window shows
        /// the company being read.
        /// </summary>
        private void lstspedlidos()
        {
            try
            {
                spedlidos.Clear();
                FrmInformacoes d = new FrmInformacoes();
                d.MdiParent = MdiParent;
                d.Show();
                // Called only for a folder path; GetFiles below walks it and all its subfolders.
                string local = txtImportacaoSpedFiscal.Text;
                string conteudolinha = Funcoes.Vazio();
                DirectoryInfo hdDirectoryInWhichToSearch = new DirectoryInfo(local);

                FileInfo[] filesInDir = hdDirectoryInWhichToSearch.GetFiles(Funcoes.SpedFiscal(), SearchOption.AllDirectories);
                foreach (var foundFile in filesInDir)
                {
                    // Holds the file's extension. Files whose extension equals
                    // Funcoes.SpedIcmsIPiContribuinte are skipped, as processar_arquivo does.
                    var directoryName = Path.GetExtension(foundFile.FullName);
                    // The write time is turned into text with Funcoes.dataFF and parsed back
                    // below. processar_arquivo formats its own file time the same way before
                    // comparing, so both sides lose the same precision and an unchanged file
                    // compares equal.
                    String dt = foundFile.LastWriteTime.ToString(Funcoes.dataFF());

                    if (directoryName != Funcoes.SpedIcmsIPiContribuinte())
                    {
                        try
                        {
                            using (StreamReader sr = new StreamReader(foundFile.FullName))
                            {
                                while ((conteudolinha = sr.ReadLine()) != null)
                                {
                                    string[] conteudo = conteudolinha.Split('|');
                                    // Only lines with four fields are examined, yet fields 4 to 7
                                    // are read. A shorter opening line throws, and the inner catch
                                    // shows the error and moves on to the next file.
                                    if (conteudo.Length >= 4)
                                    {
                                        String nomedabloco = conteudo[1];
                                        if (nomedabloco == Funcoes.Bloco0000SPED())
                                        {
                                            // ParseExact with a null provider uses the current
                                            // culture; a malformed date throws into the inner
                                            // catch.
                                            DateTime DataInicial = DateTime.ParseExact(conteudo[4], Funcoes.ddMMyyyy(), null);
                                            DateTime DataFinal = DateTime.ParseExact(conteudo[5], Funcoes.ddMMyyyy(), null);
                                            string NomeEmpresa = conteudo[6];
                                            string CnpjDeclaranteSped = conteudo[7];
                                            d.Text = Funcoes.Carregando() + NomeEmpresa;
                                            Spedlidos spedlidos1 = new Spedlidos();
                                            spedlidos1.cnpj = CnpjDeclaranteSped;
                                            spedlidos1.competencia = DataFinal;
                                            spedlidos1.datamodidicacao = Convert.ToDateTime(dt);
                                            spedlidos.Add(spedlidos1);
                                            break;
                                        }
                                    }
                                    Application.DoEvents();
                                    // This break runs after the first line whatever it holds. Each
                                    // file therefore adds at most one index entry, and only when
                                    // the opening register is its very first line.
                                    break;
                                }

                            }
                        }
                        catch (Exception es)
                        {
                            String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                            MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // Closing the progress window here does not clear the index;
                // ImportacaoMOVIMENTOSpedFiscal goes on to parse files against it.
                d.Close();
            }
            catch (Exception ex)
            {
                String Mensagem = Funcoes.MensagemErroTry() + ex.Message + Funcoes.MensagemErroStackTrace() + ex.StackTrace;
                MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clear button. It empties the accumulated rows and two views; the state and municipality
        /// views keep their items until the next import reloads them.
        /// </summary>
        private void ToolStripButton2_Click(object sender, EventArgs e)
        {
            lst_relatorio.Items.Clear();
            lista_Registros_sped.Clear();
            listView_faturamento.Items.Clear();
            Application.DoEvents();
        }
        /// <summary>
        /// Turns a zero-based column index into spreadsheet letters. Each step takes the last
        /// letter from index modulo 26, then moves to index / 26 - 1. Example: 0 gives A, 25 gives
        /// Z, 26 gives AA, 27 gives AB, and 701 gives ZZ. A negative index returns an empty string.
        /// </summary>
        private string NomeColunaExcel(int columnIndex)
        {
            string ImportacaoMOVIMENTOSpedFiscaltrColumnName = Funcoes.Vazio();
            while (columnIndex >= 0)
            {
                ImportacaoMOVIMENTOSpedFiscaltrColumnName = (char)('A' + (columnIndex % 26)) + ImportacaoMOVIMENTOSpedFiscaltrColumnName;
                // The minus one makes the scheme bijective: after Z the next index gives AA rather
                // than BA.
                columnIndex = columnIndex / 26 - 1;
            }

            return ImportacaoMOVIMENTOSpedFiscaltrColumnName;
        }
        private void btnExcel_Click(object sender, EventArgs e)
        {
            relatorio_excel_nao_escriturada();
        }
        /// <summary>
        /// Writes one workbook built from lista_Registros_sped, reduced to the newest row per CNPJ
        /// and period. It fills a full detail sheet, a faturamento sheet, per-period totals and a
        /// short service sheet, then shows a confirmation. With no rows it writes nothing and shows
        /// nothing.
        /// </summary>
        public void relatorio_excel_nao_escriturada()
        {
            // File name is the output folder plus fixed parts and the current time formatted by
            // Funcoes.FormatoDataArquivo.
            String caminho = local + Funcoes.Estouro() + DateTime.Now.ToString(Funcoes.FormatoDataArquivo()) + Funcoes.clAa_planilhasEXCEL();
            // Row 1 holds the headers, so data starts at row 2.
            int i = 2;
            // Keeps one row per CNPJ and period, the one with the latest write time. Example: two
            // files for the same CNPJ and period written at 10:00 and at 11:00 leave only the
            // 11:00 row.
            List<Registros_sped> registros = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                   .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
            if (registros.Count > 0)
            {
                using (ExcelPackage pacote = new ExcelPackage())
                {
                    ExcelWorksheet worksheet = pacote.Workbook.Worksheets.Add(Funcoes.clSpedfiscalentradaseguiasparapagamento());
                    ExcelWorksheet worksheet2 = pacote.Workbook.Worksheets.Add(Funcoes.clOBSERVAÇesporEstado());
                    ExcelWorksheet worksheet3 = pacote.Workbook.Worksheets.Add(Funcoes.clFaturamentoatualizado());
                    ExcelWorksheet worksheet4 = pacote.Workbook.Worksheets.Add(Funcoes.clFaturamentoporestado());
                    ExcelWorksheet worksheet5 = pacote.Workbook.Worksheets.Add(Funcoes.clServiços());

                    // Freezes everything above row 2, so the header row stays visible while
                    // scrolling.
                    worksheet.View.FreezePanes(2, 1);
                    worksheet.Cells[Funcoes.EstadoCidade()].AutoFilter = true;
                    int colIndex = 0;
                    // Column letters come from the zero-based colIndex, while Column() is 1-based,
                    // hence colIndex + 1 for the width.
                    for (int j = 0; j < data.GetLength(0); j++)
                    {
                        String coluna_titulo = data[j, 0];
                        int largura = Convert.ToInt32(data[j, 1]);
                        String nome_coluna_titulo = NomeColunaExcel(colIndex);
                        worksheet.Cells[nome_coluna_titulo + Funcoes.iLinha1()].Value = coluna_titulo;
                        worksheet.Cells[nome_coluna_titulo + Funcoes.iLinha1()].Style.Font.Bold = true;
                        worksheet.Column((colIndex + 1)).Width = largura;
                        colIndex++;
                    }
                    i = 2;
                    List<String> linha_campo2 = new List<String>();
                    // Letters for 500 columns are precomputed; the widest sheet here uses 48, so
                    // co stays within the list.
                    for (int j = 0; j < 500; j++)
                    {
                        linha_campo2.Add(NomeColunaExcel(j));
                    }
                    List<Registros_sped> spedlidos2 = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                   .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
                    // Groups the sheet by activity text, with the newest period first inside each
                    // activity.
                    List<Registros_sped> spedlidos3 = spedlidos2.OrderBy(o => o.tipo_comercio_ou_serviço).ThenByDescending(o => o.periodo).ToList();
                    foreach (Registros_sped item in spedlidos3)
                    {
                        Application.DoEvents();
                        // A failing row shows a message and is skipped without advancing i. The
                        // next row then reuses the same sheet row and overwrites whatever cells
                        // were already written.
                        try
                        {
                            int co = 0;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.codigo;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.cnpj;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.Razao;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.Estado;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.Cidade;
                            // Period is written as formatted text, not as a date, so the
                            // spreadsheet's filter and sort treat it as text.
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.periodo.ToString(Funcoes.FormatoDataPeriodo());
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.tipo_comercio_ou_serviço;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.entrada;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.saida;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.nfce;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.frete;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.serienfce;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.quant_guias;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.impostos;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.icmsr;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.quantidade_de_notas_com_c197;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.difal;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.Percentual_do_ICMS;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.quantidade_de_fornecedor;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.quantidade_de_cliente;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.quantidade_de_produto;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.valor_vendas_internas;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.valor_vendas_interestadual;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.valor_vendas_exterior;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.faturamento;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.produtor_rural;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.fiscalizacao;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.reuniao;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.processos;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.revisao_cadastro_produto;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.parcelamento;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.empresa_nova;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.empresa_desligada;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.analise_tributacao;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.retificacao;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.colaborador_conferencia;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.colaborador_cabeca_de_celula;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.conferencia_pelo_xml;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.sped_corrigido_pela_quantum;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.sped_envio_outros_municipios;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.email_dot;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.ibge;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.saida_servico;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.entrada_servico;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.impostos_servico;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.impostos_servico_iss_retido;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.valor_servico_prestado;
                            worksheet.Cells[linha_campo2[co++] + i.ToString()].Value = item.valor_servico_tomado;
                            i++;
                        }
                        catch (Exception es)
                        {
                            String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                            MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The faturamento sheet uses four fixed header cells and column widths 15, 50,
                    // 15 and 15, not the title tables.
                    worksheet3.Cells[Funcoes.CelulaCabecalho1()].Value = Funcoes.TituloCnpj();
                    worksheet3.Cells[Funcoes.CelulaCabecalho1()].Style.Font.Bold = true;
                    worksheet3.Column(1).Width = 15;
                    worksheet3.Cells[Funcoes.CelulaCabecalho2()].Value = Funcoes.TituloRazaoFaturamento();
                    worksheet3.Cells[Funcoes.CelulaCabecalho2()].Style.Font.Bold = true;
                    worksheet3.Column(2).Width = 50;
                    worksheet3.Cells[Funcoes.CelulaCabecalho3()].Value = Funcoes.TituloPeriodoFaturamento();
                    worksheet3.Cells[Funcoes.CelulaCabecalho3()].Style.Font.Bold = true;
                    worksheet3.Column(3).Width = 15;
                    worksheet3.Cells[Funcoes.CelulaCabecalho4()].Value = Funcoes.clFaturamentoatualizado();
                    worksheet3.Cells[Funcoes.CelulaCabecalho4()].Style.Font.Bold = true;
                    worksheet3.Column(4).Width = 15;
                    List<Registros_sped> spedlidos5 = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                   .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
                    i = 2;
                    foreach (Registros_sped item in spedlidos5)
                    {
                        // CNPJ and name pass through EncryptString before being written, as in the
                        // list views. The period stays a DateTime, and faturamento is converted to
                        // decimal.
                        worksheet3.Cells[Funcoes.ColunaFaturamento1() + i.ToString()].Value = acesso_Dados.EncryptString(item.cnpj);
                        worksheet3.Cells[Funcoes.ColunaFaturamento2() + i.ToString()].Value = acesso_Dados.EncryptString(item.Razao);
                        worksheet3.Cells[Funcoes.ColunaFaturamento3() + i.ToString()].Value = item.periodo;
                        worksheet3.Cells[Funcoes.ColunaFaturamento4() + i.ToString()].Value = Convert.ToDecimal(item.faturamento);
                        i++;
                    }

                    colIndex = 0;
                    // Per-period totals sheet; its header row uses the same zero-based letter
                    // scheme as the first sheet.
                    for (int j = 0; j < data2.GetLength(0); j++)
                    {
                        String coluna_titulo = data2[j, 0];
                        int largura = Convert.ToInt32(data2[j, 1]);
                        String nome_coluna_titulo = NomeColunaExcel(colIndex);
                        worksheet4.Cells[nome_coluna_titulo + Funcoes.iLinha1()].Value = coluna_titulo;
                        worksheet4.Cells[nome_coluna_titulo + Funcoes.iLinha1()].Style.Font.Bold = true;
                        worksheet4.Column((colIndex + 1)).Width = largura;
                        colIndex++;
                    }
                    i = 2;
                    List<String> lineLetters2 = new List<String>();
                    for (int j = 0; j < 500; j++)
                    {
                        lineLetters2.Add(NomeColunaExcel(j));
                    }
                    List<Registros_sped> spedlidos8 = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                   .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
                    List<Registros_sped> spedlidos9 = spedlidos8.OrderBy(o => o.codigo).ThenByDescending(o => o.periodo).ToList();
                    // Periods are grouped and sorted by their formatted text, so the rows follow
                    // text order. That matches date order only if Funcoes.FormatoDataPeriodo puts
                    // the year first.
                    var resumoPorPeriodo = spedlidos9.GroupBy(g => g.periodo.ToString(Funcoes.FormatoDataPeriodo()))
                                                     .Select(s => new
                                                     {
                                                         Periodo = s.Key,
                                                         Codigo = s.Sum(x => x.codigo),
                                                         Entrada = s.Sum(x => x.entrada),
                                                         Saida = s.Sum(x => x.saida),
                                                         Nfce = s.Sum(x => x.nfce),
                                                         Frete = s.Sum(x => x.frete),
                                                         Impostos = s.Sum(x => x.impostos),
                                                         Guias = s.Sum(x => x.quant_guias),
                                                         Produtos = s.Sum(x => x.quantidade_de_produto),
                                                         ProdutorRural = s.Sum(x => x.produtor_rural),
                                                         Faturamento = s.Sum(x => x.faturamento),
                                                         Quantidade = s.Count()
                                                     })
                                                     .OrderBy(o => o.Periodo).ToList();
                    // Each period row writes its count of rows before the summed columns, in the
                    // order of data2.
                    foreach (var item2 in resumoPorPeriodo)
                    {
                        Application.DoEvents();
                        try
                        {
                            int co = 0;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Periodo;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Quantidade;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Entrada;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Saida;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Nfce;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Frete;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Impostos;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Guias;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Produtos;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.ProdutorRural;
                            worksheet4.Cells[lineLetters2[co++] + i.ToString()].Value = item2.Faturamento;
                            i++;
                        }
                        catch (Exception es)
                        {
                            String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                            MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Service sheet, with the same frozen header row and filter range as the first
                    // sheet.
                    worksheet5.View.FreezePanes(2, 1);
                    worksheet5.Cells[Funcoes.EstadoCidade()].AutoFilter = true;
                    colIndex = 0;

                    for (int j = 0; j < data3.GetLength(0); j++)
                    {
                        String coluna_titulo = data3[j, 0];
                        int largura = Convert.ToInt32(data3[j, 1]);
                        String nome_coluna_titulo = NomeColunaExcel(colIndex);
                        worksheet5.Cells[nome_coluna_titulo + Funcoes.iLinha1()].Value = coluna_titulo;
                        worksheet5.Cells[nome_coluna_titulo + Funcoes.iLinha1()].Style.Font.Bold = true;
                        worksheet5.Column((colIndex + 1)).Width = largura;
                        colIndex++;
                    }
                    i = 2;
                    List<String> linha_campo = new List<String>();
                    for (int j = 0; j < 500; j++)
                    {
                        linha_campo.Add(NomeColunaExcel(j));
                    }
                    List<Registros_sped> spedlidos4 = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                   .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
                    // Groups by activity text, then lists the highest ICMS percentage first.
                    List<Registros_sped> spedlidos7 = spedlidos4.OrderBy(o => o.tipo_comercio_ou_serviço).ThenByDescending(o => o.Percentual_do_ICMS).ToList();
                    foreach (Registros_sped item in spedlidos7)
                    {
                        Application.DoEvents();
                        try
                        {
                            int co = 0;
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.codigo;
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.cnpj;
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.Razao;
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.Estado;
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.Cidade;
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.periodo.ToString(Funcoes.FormatoDataPeriodo());
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.tipo_comercio_ou_serviço;
                            // Each format is set on the current column before co++ in the
                            // following value line moves on, so format and value land in the same
                            // cell.
                            worksheet5.Cells[linha_campo[co] + i.ToString()].Style.Numberformat.Format = Funcoes.SeisZerosvirgulaZerosZero();
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.faturamento;
                            worksheet5.Cells[linha_campo[co] + i.ToString()].Style.Numberformat.Format = Funcoes.SeisZerosvirgulaZerosZero();
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = item.impostos;
                            worksheet5.Cells[linha_campo[co] + i.ToString()].Style.Numberformat.Format = Funcoes.PorcentagemDoicms();
                            // Divided by 100 for the percentage format from
                            // Funcoes.PorcentagemDoicms: a stored 1.5 is written as 0.015.
                            worksheet5.Cells[linha_campo[co++] + i.ToString()].Value = (item.Percentual_do_ICMS) / (100);
                            i++;
                        }
                        catch (Exception es)
                        {
                            String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                            MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Zoom is set on the detail and service sheets only; the other sheets open at
                    // the default.
                    worksheet.View.ZoomScale = 85;
                    worksheet5.View.ZoomScale = 85;
                    // The file is created on disk only here; the confirmation below appears after
                    // the package has been disposed.
                    pacote.SaveAs(new FileInfo(caminho));
                }
                MessageBox.Show(Funcoes.gerado_excel(), Funcoes.TituloSistema());
            }
        }
        /// <summary>
        /// A folder path first builds the newest-file index, then parses every matching file. A
        /// single file path clears the index, so that file is parsed without the newest-file check.
        /// Afterwards all four views are reloaded from lista_Registros_sped, which also holds rows
        /// from earlier imports.
        /// </summary>
        public void ImportacaoMOVIMENTOSpedFiscal()
        {
            FrmInformacoes d = new FrmInformacoes();
            d.MdiParent = MdiParent;
            d.Show();
            string local = txtImportacaoSpedFiscal.Text;

            if (System.IO.Directory.Exists(local))
            {
                DirectoryInfo hdDirectoryInWhichToSearch = new DirectoryInfo(local);

                FileInfo[] filesInDir = hdDirectoryInWhichToSearch.GetFiles(Funcoes.SpedFiscal(), SearchOption.AllDirectories);
                // The index has to exist before the loop, because processar_arquivo stops at the
                // opening register of any file the index does not name as newest for its CNPJ and
                // month.
                this.lstspedlidos();

                foreach (var foundFile in filesInDir)
                {
                    // Per-file company fields are reset before each file; processar_arquivo then
                    // resets its own counters and lists.
                    Nome_Empresa = Funcoes.Vazio();
                    Cnpj_Empresa = Funcoes.Vazio();
                    Ano_referencia = Funcoes.Vazio();
                    ReferenciaMes = Funcoes.Vazio();
                    FaturamentoBruto2 = 0;
                    Faturamento2 = 0;
                    Devolucao2 = 0;
                    processar_arquivo(foundFile.FullName);
                }
            }
            else if (System.IO.File.Exists(local))
            {
                // An empty index switches off the newest-file check, so the chosen file is parsed
                // even if newer files exist for the same company and month.
                spedlidos.Clear();
                processar_arquivo(local);
            }
            d.Close();

            // The views read only lista_Registros_sped, so these four calls can run in any order.
            CarregarRelatorio();
            CarregarFaturamento();
            CarregarFaturamentoEstados();
            CarregarFaturamentoMunicipios();
        }
        /// <summary>
        /// Parses one SPED file line by line. The opening register creates the file's
        /// Registros_sped and adds it to the list. Later registers then update counters, the row's
        /// state and municipality totals, or the row itself, found again by CNPJ, period and write
        /// time. Once the last line is read, the counters are copied into the row. Any exception
        /// ends this file with a message; a row already added stays in the list.
        /// </summary>
        public void processar_arquivo(string caminho_arquivo)
        {
            // Return CFOPs: field 5 of analytic lines with these codes is summed into Devolucao2
            // and subtracted from revenue.
            string[] cfopsDevolucao = {
                Funcoes.CfopDevolucao01(), Funcoes.CfopDevolucao02(), Funcoes.CfopDevolucao03(), Funcoes.CfopDevolucao04(), Funcoes.CfopDevolucao05(),
                Funcoes.CfopDevolucao06(), Funcoes.CfopDevolucao07(), Funcoes.CfopDevolucao08(), Funcoes.CfopDevolucao09(), Funcoes.CfopDevolucao10(),
                Funcoes.CfopDevolucao11(), Funcoes.CfopDevolucao12(), Funcoes.CfopDevolucao13(), Funcoes.CfopDevolucao14(), Funcoes.CfopDevolucao15(),
                Funcoes.CfopDevolucao16(), Funcoes.CfopDevolucao17(),
            };
            // Output CFOPs, 80 entries. Positions matter: the first 40 are treated as internal
            // sales and the last 40 as interstate sales.
            string[] cfopsSaida = {
                Funcoes.CfopSaida01(), Funcoes.CfopSaida02(), Funcoes.CfopSaida03(), Funcoes.CfopSaida04(), Funcoes.CfopSaida05(),
                Funcoes.CfopSaida06(), Funcoes.CfopSaida07(), Funcoes.CfopSaida08(), Funcoes.CfopSaida09(), Funcoes.CfopSaida10(),
                Funcoes.CfopSaida11(), Funcoes.CfopSaida12(), Funcoes.CfopSaida13(), Funcoes.CfopSaida14(), Funcoes.CfopSaida15(),
                Funcoes.CfopSaida16(), Funcoes.CfopSaida17(), Funcoes.CfopSaida18(), Funcoes.CfopSaida19(), Funcoes.CfopSaida20(),
                Funcoes.CfopSaida21(), Funcoes.CfopSaida22(), Funcoes.CfopSaida23(), Funcoes.CfopSaida24(), Funcoes.CfopSaida25(),
                Funcoes.CfopSaida26(), Funcoes.CfopSaida27(), Funcoes.CfopSaida28(), Funcoes.CfopSaida29(), Funcoes.CfopSaida30(),
                Funcoes.CfopSaida31(), Funcoes.CfopSaida32(), Funcoes.CfopSaida33(), Funcoes.CfopSaida34(), Funcoes.CfopSaida35(),
                Funcoes.CfopSaida36(), Funcoes.CfopSaida37(), Funcoes.CfopSaida38(), Funcoes.CfopSaida39(), Funcoes.CfopSaida40(),
                Funcoes.CfopSaida41(), Funcoes.CfopSaida42(), Funcoes.CfopSaida43(), Funcoes.CfopSaida44(), Funcoes.CfopSaida45(),
                Funcoes.CfopSaida46(), Funcoes.CfopSaida47(), Funcoes.CfopSaida48(), Funcoes.CfopSaida49(), Funcoes.CfopSaida50(),
                Funcoes.CfopSaida51(), Funcoes.CfopSaida52(), Funcoes.CfopSaida53(), Funcoes.CfopSaida54(), Funcoes.CfopSaida55(),
                Funcoes.CfopSaida56(), Funcoes.CfopSaida57(), Funcoes.CfopSaida58(), Funcoes.CfopSaida59(), Funcoes.CfopSaida60(),
                Funcoes.CfopSaida61(), Funcoes.CfopSaida62(), Funcoes.CfopSaida63(), Funcoes.CfopSaida64(), Funcoes.CfopSaida65(),
                Funcoes.CfopSaida66(), Funcoes.CfopSaida67(), Funcoes.CfopSaida68(), Funcoes.CfopSaida69(), Funcoes.CfopSaida70(),
                Funcoes.CfopSaida71(), Funcoes.CfopSaida72(), Funcoes.CfopSaida73(), Funcoes.CfopSaida74(), Funcoes.CfopSaida75(),
                Funcoes.CfopSaida76(), Funcoes.CfopSaida77(), Funcoes.CfopSaida78(), Funcoes.CfopSaida79(), Funcoes.CfopSaida80(),
            };
            // Entry CFOPs: a non-empty analytic line with one of these codes counts its
            // participant as a supplier. The value itself is not summed.
            string[] cfopsEntrada = {
                Funcoes.CfopEntrada01(), Funcoes.CfopEntrada02(), Funcoes.CfopEntrada03(), Funcoes.CfopEntrada04(), Funcoes.CfopEntrada05(),
                Funcoes.CfopEntrada06(), Funcoes.CfopEntrada07(), Funcoes.CfopEntrada08(), Funcoes.CfopEntrada09(), Funcoes.CfopEntrada10(),
                Funcoes.CfopEntrada11(), Funcoes.CfopEntrada12(), Funcoes.CfopEntrada13(), Funcoes.CfopEntrada14(), Funcoes.CfopEntrada15(),
                Funcoes.CfopEntrada16(), Funcoes.CfopEntrada17(), Funcoes.CfopEntrada18(), Funcoes.CfopEntrada19(), Funcoes.CfopEntrada20(),
                Funcoes.CfopEntrada21(), Funcoes.CfopEntrada22(), Funcoes.CfopEntrada23(), Funcoes.CfopEntrada24(), Funcoes.CfopEntrada25(),
                Funcoes.CfopEntrada26(), Funcoes.CfopEntrada27(), Funcoes.CfopEntrada28(), Funcoes.CfopEntrada29(), Funcoes.CfopEntrada30(),
                Funcoes.CfopEntrada31(), Funcoes.CfopEntrada32(), Funcoes.CfopEntrada33(), Funcoes.CfopEntrada34(), Funcoes.CfopEntrada35(),
                Funcoes.CfopEntrada36(), Funcoes.CfopEntrada37(), Funcoes.CfopEntrada38(), Funcoes.CfopEntrada39(),
            };
            // receita: todas as saídas mais exportação; a receita consolidada e as vendas internas não incluem o terceiro CFOP de saída
            List<string> cfopsReceita = new List<string>(cfopsSaida) { Funcoes.CfopExportacao() };
            // RemoveAt works by position, so reordering CfopSaida01 to CfopSaida03 in Funcoes
            // changes which code is left out of consolidated revenue.
            List<string> cfopsReceitaConsolidada = new List<string>(cfopsReceita);
            cfopsReceitaConsolidada.RemoveAt(2);
            // Take(40) and Skip(40) split cfopsSaida in half. Inserting an entry in the first half
            // would push the 40th code into the interstate list.
            List<string> cfopsVendasInternas = cfopsSaida.Take(40).ToList();
            cfopsVendasInternas.RemoveAt(2);
            List<string> cfopsVendasInterestaduais = cfopsSaida.Skip(40).ToList();

            // Location of the current note's participant. It is reset at every note and freight
            // register, so each document looks its participant up once and reuses the result for
            // its later analytic lines.
            string estado;
            // Starts at Funcoes.TipoPadrao and is recomputed at each analytic line from the first
            // digit of its CFOP.
            string operacao;
            string municipio;
            DateTime dataModificacao;
            string linha = Funcoes.Vazio();
            fornecedor = Funcoes.Vazio();
            cliente = Funcoes.Vazio();
            Quant_SERIE_65 = Funcoes.Vazio();
            quantidade_de_fornecedor = 0;
            quantidade_de_cliente = 0;
            quantidade_de_produto = 0;
            valor_vendas_internas = 0;
            valor_vendas_interestadual = 0;
            valor_vendas_exterior = 0;
            produtor_rural = 0;
            FaturamentoBruto2 = 0;
            Devolucao2 = 0;
            NFentrada = 0;
            NFsaida = 0;
            NFsaida_65 = 0;
            NFFrete = 0;
            ECF = 0;
            estado = Funcoes.Vazio();
            municipio = Funcoes.Vazio();
            operacao = Funcoes.TipoPadrao();
            // Empty at the start of each note; set by the first adjustment register so further
            // adjustments of the same note are not counted again.
            string notaComAjuste = Funcoes.Vazio();
            // File write time stamped on the row. With CNPJ and period, it is how later registers
            // and the end of the file find this file's row.
            dataModificacao = File.GetLastWriteTime(caminho_arquivo);
            // Refreshes acesso_Dados.listaEmpresas, which is searched below to map the CNPJ to an
            // internal company code. This runs once per file.
            acesso_Dados.SelecionarTodasEmpresas();
            string participante = Funcoes.Vazio();
            try
            {
                // Reads with Encoding.Default, whereas the index and inventory readers use the
                // StreamReader default; text fields such as the company name can decode
                // differently between them.
                using (StreamReader sr = new StreamReader(caminho_arquivo, Encoding.Default))
                {
                    string extensao = Path.GetExtension(caminho_arquivo);
                    string dt = File.GetLastWriteTime(caminho_arquivo).ToString(Funcoes.dataFF());
                    // Files with extension Funcoes.SpedIcmsIPiContribuinte are opened but not
                    // read, so they add no row.
                    if (extensao != Funcoes.SpedIcmsIPiContribuinte())
                    {
                        // Placeholder until the opening register replaces it. State and
                        // municipality totals from lines before that register go into this object,
                        // which is never added to the list.
                        Registros_sped registro = new Registros_sped();
                        lista_Bloco0150_F.Clear();
                        lista_Bloco0200_F.Clear();
                        while ((linha = sr.ReadLine()) != null)
                        {
                            string[] campos = linha.Split('|');
                            // Lines split on the pipe start with an empty field, so campos[1] is
                            // the register name. Branches below read higher fields, such as 7, 9
                            // or 11. A line shorter than that throws and ends the file.
                            if (campos.Length >= 4)
                            {
                                string bloco = campos[1];
                                if (bloco == Funcoes.Bloco0000SPED())
                                {
                                    ReferenciaMes = campos[5].Substring(2, 2);
                                    Ano_referencia = campos[5].Substring(4, 4);
                                    CnpjDeclaranteSped = campos[7];
                                    // The newest-file check applies only when the index has
                                    // entries. Example: the index holds the 11:00 file for this
                                    // CNPJ and month, so the 10:00 file breaks out here and adds
                                    // no row.
                                    if (spedlidos.Count > 0)
                                    {
                                        Spedlidos lido = spedlidos.Where(x => x.cnpj == CnpjDeclaranteSped && x.competencia.Month == Convert.ToInt32(ReferenciaMes) && x.competencia.Year == Convert.ToInt32(Ano_referencia))
                                                                  .OrderByDescending(x => x.datamodidicacao).FirstOrDefault();
                                        // Compares write times parsed from the same Funcoes.dataFF
                                        // text on both sides. lido is null when the file is
                                        // missing from the index, for example because its first
                                        // line was not the opening register.
                                        if (lido == null || lido.datamodidicacao != Convert.ToDateTime(dt))
                                        {
                                            break;
                                        }
                                    }
                                    NomeEmpresa = campos[6];
                                    // Shorter CNPJs keep the previous file's Cnpj_Empresa, because
                                    // the field is reset only per folder file.
                                    if (CnpjDeclaranteSped.Length >= 14)
                                    {
                                        Cnpj_Empresa = campos[7].Substring(0, 2) + Funcoes.SeparadorA() + campos[7].Substring(2, 3) + Funcoes.SeparadorA() + campos[7].Substring(5, 3) + Funcoes.SeparadorB() + campos[7].Substring(8, 4) + Funcoes.SeparadorC() + campos[7].Substring(12, 2);
                                    }
                                    DataInicial = campos[4];
                                    // Parsed with the invariant culture; a malformed date throws
                                    // and ends the file before any row is added.
                                    DataFinal = DateTime.ParseExact(campos[5], Funcoes.ddMMyyyy(), CultureInfo.InvariantCulture);
                                    double codigoEmpresa = 0;
                                    registro = new Registros_sped();
                                    // Linear search by exact CNPJ text; no match leaves
                                    // codigoEmpresa at 0.
                                    foreach (Empresa empresa in acesso_Dados.listaEmpresas)
                                    {
                                        if (empresa.Cnpj == CnpjDeclaranteSped)
                                        {
                                            codigoEmpresa = empresa.id_sistema_interno;
                                            break;
                                        }
                                    }
                                    // First history row whose company code, month and year match;
                                    // the colaborador fields stay null when none matches.
                                    foreach (GrupoEmpresasResponsavel grupo in lstGrupoEmpresas)
                                    {
                                        if (grupo.Codigo_Empresa_Grupo == codigoEmpresa && grupo.Mes == Convert.ToInt64(DataFinal.ToString(Funcoes.FormatoMes())) && grupo.Ano.ToString() == DataFinal.ToString(Funcoes.FormatoAno()))
                                        {
                                            registro.colaborador_conferencia = grupo.Colaborador;
                                            registro.colaborador_cabeca_de_celula = grupo.Estadual;
                                            break;
                                        }
                                    }
                                    // Field 11 of the opening register is the declarant's city
                                    // code; the municipality table turns it into city and state for the
                                    // record.
                                    var localidade = globalClass.Find(campos[11]);
                                    municipio = localidade.Value.Name;
                                    estado = localidade.Value.Code;
                                    registro.Estado = estado;
                                    registro.Cidade = municipio;
                                    // Uses the raw city code from field 11, the same value given
                                    // to the municipality lookup above.
                                    if (Funcoes.MunicipiosOutrosEnvios().Contains(campos[11]))
                                    {
                                        registro.sped_envio_outros_municipios = 1;
                                    }
                                    registro.codigo = Convert.ToInt64(codigoEmpresa);
                                    registro.cnpj = CnpjDeclaranteSped;
                                    registro.Razao = NomeEmpresa;
                                    registro.Razao = operacao;
                                    registro.periodo = DataFinal;
                                    // The counters are copied here as they stand; the final totals
                                    // overwrite them once the whole file is read.
                                    registro.faturamento = FaturamentoBruto2 - Devolucao2;
                                    registro.entrada = NFentrada;
                                    registro.saida = NFsaida;
                                    registro.nfce = NFsaida_65;
                                    registro.frete = NFFrete;
                                    registro.serienfce = ECF;
                                    registro.quantidade_de_fornecedor = quantidade_de_fornecedor;
                                    registro.quantidade_de_cliente = quantidade_de_cliente;
                                    registro.quantidade_de_produto = quantidade_de_produto;
                                    registro.valor_vendas_internas = valor_vendas_internas;
                                    registro.valor_vendas_interestadual = valor_vendas_interestadual;
                                    registro.valor_vendas_exterior = valor_vendas_exterior;
                                    registro.datademodificacao = dataModificacao;
                                    // The activity comes from the first row with this CNPJ in any
                                    // period. Only a CNPJ seen for the first time in the session
                                    // sends a web request.
                                    Registros_sped existente = lista_Registros_sped.Where(x => x.cnpj == CnpjDeclaranteSped).FirstOrDefault();
                                    if (existente == null)
                                    {
                                        try
                                        {
                                            // The request runs on the UI thread and blocks it
                                            // until the lookup answers. Any network or JSON
                                            // failure is swallowed and leaves the activity null
                                            // for this row and for later rows that copy it.
                                            WebClient webClient = new WebClient();
                                            webClient.Encoding = Encoding.UTF8;
                                            string json = webClient.DownloadString(Funcoes.UrlConsultaCnpj() + CnpjDeclaranteSped);
                                            Empresa empresaReceita = JsonConvert.DeserializeObject<Empresa>(json);
                                            registro.tipo_comercio_ou_serviço = empresaReceita.CnaeFiscalDescricao;
                                        }
                                        catch (Exception) { }
                                    }
                                    else
                                    {
                                        registro.tipo_comercio_ou_serviço = existente.tipo_comercio_ou_serviço;
                                    }
                                    // The row is added before its totals are complete, so
                                    // adjustment and guide registers later in the file can update
                                    // it in place.
                                    lista_Registros_sped.Add(registro);
                                }
                                // Participant register. Field 6 is used as the document when field
                                // 5 is empty. The document length tested further down separates
                                // 11-character documents from 14-character ones.
                                if (bloco == Funcoes.RegistroParticipante())
                                {
                                    Bloco0150_F item0150 = new Bloco0150_F();
                                    item0150.codigo_0150_F = campos[2];
                                    item0150.cnpj_0150_F = campos[5];
                                    if (item0150.cnpj_0150_F == Funcoes.Vazio())
                                    {
                                        item0150.cnpj_0150_F = campos[6];
                                    }
                                    item0150.inscricao_0150_F = campos[7];
                                    item0150.codmunicipio_0150_F = campos[8];
                                    lista_Bloco0150_F.Add(item0150);
                                }
                                // Product register: code from field 2 and description from field
                                // 3.
                                if (bloco == Funcoes.RegistroProduto())
                                {
                                    Bloco0200_F item0200 = new Bloco0200_F();
                                    item0200.codigoproduto0200 = campos[2];
                                    item0200.descricaoproduto0200 = campos[3];
                                    lista_Bloco0200_F.Add(item0200);
                                }
                                // Starts a new note. It clears the location and the adjustment
                                // mark and keeps the participant code from field 4 for the note's
                                // analytic lines.
                                if (bloco == Funcoes.RegistroNotaFiscal())
                                {
                                    notaComAjuste = Funcoes.Vazio();
                                    estado = Funcoes.Vazio();
                                    municipio = Funcoes.Vazio();
                                    participante = campos[4];
                                    if (campos[2] == Funcoes.IndicadorEntrada())
                                    {
                                        NFentrada++;
                                    }
                                    // An output note needs field 2 equal to Funcoes.iLinha1 and
                                    // fields 9, 10 and 11 non-empty; field 5 then sends it to
                                    // NFsaida or, for model ModeloNfce, to NFsaida_65.
                                    if (campos[2] == Funcoes.iLinha1() && campos[9] != Funcoes.Vazio() && campos[10] != Funcoes.Vazio() && campos[11] != Funcoes.Vazio() && campos[5] != Funcoes.ModeloNfce())
                                    {
                                        NFsaida++;
                                    }
                                    if (campos[2] == Funcoes.iLinha1() && campos[9] != Funcoes.Vazio() && campos[10] != Funcoes.Vazio() && campos[11] != Funcoes.Vazio() && campos[5] == Funcoes.ModeloNfce())
                                    {
                                        NFsaida_65++;
                                    }
                                    // Counts each series once per file by searching the wrapped
                                    // series in Quant_SERIE_65. Example: notes with series 1, 1
                                    // and 2 give ECF 2.
                                    if (campos[2] == Funcoes.iLinha1() && campos[9] != Funcoes.Vazio() && campos[10] != Funcoes.Vazio() && campos[11] != Funcoes.Vazio() && campos[5] == Funcoes.ModeloNfce())
                                    {
                                        string serie = campos[7];
                                        if (!Quant_SERIE_65.Contains(Funcoes.Separador() + serie + Funcoes.Separador()))
                                        {
                                            ECF++;
                                            Quant_SERIE_65 = Quant_SERIE_65 + Funcoes.Separador() + serie + Funcoes.Separador();
                                        }
                                    }
                                }
                                // Every item register adds one, whether or not the product
                                // repeats.
                                if (bloco == Funcoes.RegistroItem())
                                {
                                    quantidade_de_produto++;
                                }
                                // Handles each analytic line of a note. The operation comes from
                                // the first CFOP digit, and the participant's location is looked
                                // up at the note's first analytic line. The value in field 5 is
                                // added to the state and municipality totals, then routed by CFOP
                                // list to returns, revenue, clients, suppliers and the three sales
                                // splits.
                                if (bloco == Funcoes.RegistroAnaliticoNota())
                                {
                                    operacao = Funcoes.TipoPadrao();
                                    // A CFOP whose first digit equals Funcoes.iLinha1, iLinha2 or
                                    // iLinha3 is treated as an entry; any other keeps TipoPadrao.
                                    // An empty CFOP throws in Substring and ends the file.
                                    if (campos[3].Substring(0, 1) == Funcoes.iLinha1() || campos[3].Substring(0, 1) == Funcoes.iLinha2() || campos[3].Substring(0, 1) == Funcoes.iLinha3())
                                    {
                                        operacao = Funcoes.OperacaoEntrada();
                                    }
                                    try
                                    {
                                        // Only the first analytic line of a note looks the
                                        // participant up; later lines of the same note reuse
                                        // estado and municipio.
                                        if (estado == Funcoes.Vazio())
                                        {
                                            foreach (Bloco0150_F item0150 in lista_Bloco0150_F)
                                            {
                                                if (item0150.codigo_0150_F == participante)
                                                {
                                                    var localidadeParticipante = globalClass.Find(item0150.codmunicipio_0150_F);
                                                    estado = localidadeParticipante.Value.Code;
                                                    municipio = localidadeParticipante.Value.Name;
                                                    // Counts the participant as a rural producer when
                                                    // its document has 11 characters and it has a state
                                                    // registration.
                                                    if (item0150.cnpj_0150_F.Length == 11 && item0150.inscricao_0150_F != Funcoes.Vazio())
                                                    {
                                                        produtor_rural++;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                    // A participant that is not found, or a failed lookup, leaves
                                    // the line under Funcoes.EstadoNaoInformado with an empty
                                    // municipality.
                                    if (estado == Funcoes.Vazio())
                                    {
                                        estado = Funcoes.EstadoNaoInformado();
                                    }
                                    FaturamentoPorEstado faturamentoEstado = registro.FaturamentoEstados.FirstOrDefault(x => x.Estado == estado && x.Operacao == operacao);
                                    if (faturamentoEstado != null)
                                    {
                                        faturamentoEstado.ValorFaturamento += Convert.ToDouble(campos[5]);
                                        faturamentoEstado.Operacao = operacao;
                                        faturamentoEstado.Estado = estado;
                                    }
                                    else
                                    {
                                        registro.FaturamentoEstados.Add(new FaturamentoPorEstado() { Estado = estado, Operacao = operacao, ValorFaturamento = Convert.ToDouble(campos[5]) });
                                    }
                                    // Same accumulation keyed by state, municipality and
                                    // operation, so one state can hold several municipality
                                    // entries.
                                    FaturamentoPorMunicipio faturamentoMunicipio = registro.FaturamentoMunicipios.FirstOrDefault(x => x.Estado == estado && x.Municipio == municipio && x.Operacao == operacao);
                                    if (faturamentoMunicipio != null)
                                    {
                                        faturamentoMunicipio.ValorFaturamento += Convert.ToDouble(campos[5]);
                                        faturamentoMunicipio.Operacao = operacao;
                                        faturamentoMunicipio.Estado = estado;
                                    }
                                    else
                                    {
                                        registro.FaturamentoMunicipios.Add(new FaturamentoPorMunicipio() { Estado = estado, Municipio = municipio, Operacao = operacao, ValorFaturamento = Convert.ToDouble(campos[5]) });
                                    }
                                    if (cfopsDevolucao.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            Devolucao2 += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                    // Revenue adds every line's value but counts each client once.
                                    // Example: two lines for participant P1 and one for P2 sum all
                                    // three values and raise quantidade_de_cliente by 2.
                                    if (cfopsReceita.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            FaturamentoBruto2 += Convert.ToDouble(campos[5]);
                                            if (!cliente.Contains(Funcoes.Separador() + participante + Funcoes.Separador()))
                                            {
                                                quantidade_de_cliente++;
                                                cliente = cliente + Funcoes.Separador() + participante + Funcoes.Separador();
                                            }
                                        }
                                    }
                                    // Supplier CFOPs only add distinct participant codes; the
                                    // line's value is not summed anywhere but the state and
                                    // municipality totals.
                                    if (cfopsEntrada.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            if (!fornecedor.Contains(Funcoes.Separador() + participante + Funcoes.Separador()))
                                            {
                                                quantidade_de_fornecedor++;
                                                fornecedor = fornecedor + Funcoes.Separador() + participante + Funcoes.Separador();
                                            }
                                        }
                                    }
                                    if (cfopsVendasInternas.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            valor_vendas_internas += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                    if (cfopsVendasInterestaduais.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            valor_vendas_interestadual += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                    // Exports count toward revenue through cfopsReceita and are
                                    // also summed separately here.
                                    if (campos[3] == Funcoes.CfopExportacao())
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            valor_vendas_exterior += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                }
                                // The first adjustment under a note adds 1 to the row found by
                                // CNPJ, DataFinal and write time. Further adjustments of the same
                                // note only set the mark again.
                                if (bloco == Funcoes.RegistroAjusteNota())
                                {
                                    if (notaComAjuste == Funcoes.Vazio())
                                    {
                                        Registros_sped atual = lista_Registros_sped.FirstOrDefault(x => x.cnpj == CnpjDeclaranteSped && x.periodo == DataFinal && x.datademodificacao == dataModificacao);
                                        if (atual != null)
                                        {
                                            atual.quantidade_de_notas_com_c197 += 1;
                                        }
                                    }
                                    notaComAjuste = Funcoes.MarcadorAjusteNota();
                                }
                                // Consolidated lines add to revenue and returns like note lines
                                // but carry no participant. Each consolidated revenue line adds 1
                                // to quantidade_de_cliente without a distinct check and adds
                                // nothing to the state or municipality totals.
                                if (bloco == Funcoes.RegistroAnaliticoConsolidado())
                                {
                                    if (cfopsDevolucao.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            Devolucao2 += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                    if (cfopsReceitaConsolidada.Contains(campos[3]))
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            FaturamentoBruto2 += Convert.ToDouble(campos[5]);
                                            quantidade_de_cliente++;
                                        }
                                    }
                                }
                                // Starts a freight document the way a note register starts a note:
                                // new participant and cleared location. Only entries, with field 2
                                // equal to IndicadorEntrada, raise NFFrete.
                                if (bloco == Funcoes.RegistroFrete())
                                {
                                    participante = campos[4];
                                    estado = Funcoes.Vazio();
                                    municipio = Funcoes.Vazio();
                                    if (campos[2] == Funcoes.IndicadorEntrada())
                                    {
                                        NFFrete++;
                                    }
                                }
                                // Same location and per-state logic as note analytic lines, but
                                // with fixed CFOPs instead of the lists. CfopSaida27 and
                                // CfopSaida68 count as revenue and internal sales, CfopSaida68 and
                                // CfopSaida67 as interstate sales, and CfopEntradaFrete and
                                // CfopEntrada26 as suppliers.
                                if (bloco == Funcoes.RegistroAnaliticoFrete())
                                {
                                    operacao = Funcoes.TipoPadrao();
                                    if (campos[3].Substring(0, 1) == Funcoes.iLinha1() || campos[3].Substring(0, 1) == Funcoes.iLinha2() || campos[3].Substring(0, 1) == Funcoes.iLinha3())
                                    {
                                        operacao = Funcoes.OperacaoEntrada();
                                    }
                                    try
                                    {
                                        if (estado == Funcoes.Vazio())
                                        {
                                            foreach (Bloco0150_F item0150 in lista_Bloco0150_F)
                                            {
                                                if (item0150.codigo_0150_F == participante)
                                                {
                                                    var localidadeParticipante = globalClass.Find(item0150.codmunicipio_0150_F);
                                                    estado = localidadeParticipante.Value.Code;
                                                    municipio = localidadeParticipante.Value.Name;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                    if (estado == Funcoes.Vazio())
                                    {
                                        estado = Funcoes.EstadoNaoInformado();
                                    }
                                    FaturamentoPorEstado faturamentoEstado = registro.FaturamentoEstados.FirstOrDefault(x => x.Estado == estado && x.Operacao == operacao);
                                    if (faturamentoEstado != null)
                                    {
                                        faturamentoEstado.ValorFaturamento += Convert.ToDouble(campos[5]);
                                        faturamentoEstado.Operacao = operacao;
                                        faturamentoEstado.Estado = estado;
                                    }
                                    else
                                    {
                                        registro.FaturamentoEstados.Add(new FaturamentoPorEstado() { Estado = estado, Operacao = operacao, ValorFaturamento = Convert.ToDouble(campos[5]) });
                                    }
                                    FaturamentoPorMunicipio faturamentoMunicipio = registro.FaturamentoMunicipios.FirstOrDefault(x => x.Estado == estado && x.Municipio == municipio && x.Operacao == operacao);
                                    if (faturamentoMunicipio != null)
                                    {
                                        faturamentoMunicipio.ValorFaturamento += Convert.ToDouble(campos[5]);
                                        faturamentoMunicipio.Operacao = operacao;
                                        faturamentoMunicipio.Estado = estado;
                                    }
                                    else
                                    {
                                        registro.FaturamentoMunicipios.Add(new FaturamentoPorMunicipio() { Estado = estado, Municipio = municipio, Operacao = operacao, ValorFaturamento = Convert.ToDouble(campos[5]) });
                                    }
                                    if (campos[3] == Funcoes.CfopSaida27() || campos[3] == Funcoes.CfopSaida68())
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            FaturamentoBruto2 += Convert.ToDouble(campos[5]);
                                            if (!cliente.Contains(Funcoes.Separador() + participante + Funcoes.Separador()))
                                            {
                                                quantidade_de_cliente++;
                                                cliente = cliente + Funcoes.Separador() + participante + Funcoes.Separador();
                                            }
                                        }
                                    }
                                    if (campos[3] == Funcoes.CfopEntradaFrete() || campos[3] == Funcoes.CfopEntrada26())
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            if (!fornecedor.Contains(Funcoes.Separador() + participante + Funcoes.Separador()))
                                            {
                                                quantidade_de_fornecedor++;
                                                fornecedor = fornecedor + Funcoes.Separador() + participante + Funcoes.Separador();
                                            }
                                        }
                                    }
                                    if (campos[3] == Funcoes.CfopSaida27() || campos[3] == Funcoes.CfopSaida68())
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            valor_vendas_internas += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                    // CfopSaida68 is added here as well as to internal sales, so
                                    // its value appears in both splits.
                                    if (campos[3] == Funcoes.CfopSaida68() || campos[3] == Funcoes.CfopSaida67())
                                    {
                                        if (campos[5] != Funcoes.Vazio())
                                        {
                                            valor_vendas_interestadual += Convert.ToDouble(campos[5]);
                                        }
                                    }
                                }
                                // Each guide register adds 1 to quant_guias and field 3 to
                                // impostos; field 5 decides whether the amount also goes to icmsr
                                // or difal. The row is found by CNPJ, period text and write time,
                                // so a guide read before the opening register finds no row and is
                                // dropped.
                                if (bloco == Funcoes.RegistroGuia1() || bloco == Funcoes.RegistroGuia2())
                                {
                                    Registros_sped atual = lista_Registros_sped.FirstOrDefault(x => x.cnpj == CnpjDeclaranteSped && x.periodo.ToString(Funcoes.FormatoDataPeriodo()) == DataFinal.ToString(Funcoes.FormatoDataPeriodo()) && x.datademodificacao == dataModificacao);
                                    if (atual != null)
                                    {
                                        atual.quant_guias += 1;
                                        atual.impostos += Convert.ToDouble(campos[3]);
                                        if (campos[5] == Funcoes.CodigoIcmsSt())
                                        {
                                            atual.icmsr += Convert.ToDouble(campos[3]);
                                        }
                                        if (campos[5] == Funcoes.CodigoDifal1() || campos[5] == Funcoes.CodigoDifal2())
                                        {
                                            atual.difal += Convert.ToDouble(campos[3]);
                                        }
                                    }
                                }
                                // DoEvents runs for every line, inside and outside the length
                                // check, so the UI keeps repainting during long files at the cost
                                // of slower parsing.
                                Application.DoEvents();
                            }
                            Application.DoEvents();
                        }
                        // Once the file is read, the totals held in form fields are written into
                        // this file's row, found by the same three keys as the guide registers.
                        Registros_sped finalizado = lista_Registros_sped.FirstOrDefault(x => x.cnpj == CnpjDeclaranteSped && x.periodo.ToString(Funcoes.FormatoDataPeriodo()) == DataFinal.ToString(Funcoes.FormatoDataPeriodo()) && x.datademodificacao == dataModificacao);
                        if (finalizado != null)
                        {
                            finalizado.cnpj = CnpjDeclaranteSped;
                            // The row's name is set to the declarant name here, once the whole
                            // file has been read.
                            finalizado.Razao = NomeEmpresa;
                            finalizado.periodo = DataFinal;
                            finalizado.faturamento = FaturamentoBruto2 - Devolucao2;
                            finalizado.entrada = NFentrada;
                            finalizado.saida = NFsaida;
                            finalizado.nfce = NFsaida_65;
                            finalizado.frete = NFFrete;
                            finalizado.serienfce = ECF;
                            finalizado.quantidade_de_fornecedor = quantidade_de_fornecedor;
                            finalizado.quantidade_de_cliente = quantidade_de_cliente;
                            finalizado.quantidade_de_produto = quantidade_de_produto;
                            finalizado.valor_vendas_internas = valor_vendas_internas;
                            finalizado.valor_vendas_interestadual = valor_vendas_interestadual;
                            finalizado.valor_vendas_exterior = valor_vendas_exterior;
                            finalizado.produtor_rural = produtor_rural;
                            finalizado.datademodificacao = dataModificacao;
                            finalizado.Percentual_do_ICMS = 0;
                            // Only a positive faturamento gives a percentage. Example: impostos
                            // 2300 over faturamento 92000 gives 2.5; zero or negative revenue
                            // leaves 0.
                            if (finalizado.faturamento > 0)
                            {
                                finalizado.Percentual_do_ICMS = Math.Round(finalizado.impostos / finalizado.faturamento * 100, 2);
                            }
                            // The note counters are reset here and again at the start of each
                            // file.
                            NFentrada = 0;
                            // Clearing the series list here lets the next file count its series
                            // from scratch even when parsing is chained without the start-of-file
                            // reset.
                            NFsaida = 0;
                            NFsaida_65 = 0;
                            NFFrete = 0;
                            ECF = 0;
                            Quant_SERIE_65 = Funcoes.Vazio();
                        }
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception es)
            {
                // Any exception, whether parsing, lookup or index, ends this file with a message
                // box. The caller's loop then goes on with the next file.
                String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Parses a pipe-separated service file. A line with field 0 equal to Funcoes.iLinha1
        /// starts a company; a line with Funcoes.iLinha2 adds a service document to it. A company
        /// qualifies when the CNPJ lookup's OpcaoPeloSimples differs from Funcoes.OpcaoSimples. Its
        /// row for the competence month is found or created. Totals are written to that row when
        /// another company starts and again once the file is read.
        /// </summary>
        public void processar_arquivo_txt_servico(string caminho_arquivo)
        {
            string linha = Funcoes.Vazio();
            string estado = Funcoes.Vazio();
            string cidade = Funcoes.Vazio();
            string razao = Funcoes.Vazio();
            string prestado = Funcoes.Vazio();
            string cnpj = Funcoes.Vazio();
            string optante = Funcoes.Vazio();
            double issRetido = 0;
            double impostosServico = 0;
            double valorPrestado = 0;
            double valorTomado = 0;
            int quantidadeSaida = 0;
            int quantidadeEntrada = 0;
            // Starts at the current time; it is replaced by the competence from the file name once
            // a qualifying company line parses it.
            DataFinal = DateTime.Now;
            // File name without the Funcoes.ExtensaoServico part. Its last six characters hold the
            // competence.
            string nomeArquivo = Path.GetFileName(caminho_arquivo).Replace(Funcoes.ExtensaoServico(), Funcoes.Vazio());
            acesso_Dados.SelecionarTodasEmpresas();
            DateTime competencia = DateTime.Now;
            try
            {
                using (StreamReader sr = new StreamReader(caminho_arquivo))
                {
                    Registros_sped registro = new Registros_sped();
                    while ((linha = sr.ReadLine()) != null)
                    {
                        string[] campos = linha.Split('|');
                        if (campos.Length >= 4)
                        {
                            // Here the record type is field 0, unlike SPED lines, where field 0 is
                            // empty and the register name is field 1.
                            string tipoRegistro = campos[0];
                            if (tipoRegistro == Funcoes.iLinha1())
                            {
                                // The totals counted so far belong to the company of the previous
                                // company line: a line of another company writes them to that
                                // company's record and starts the counters again from zero.
                                Registros_sped anterior = lista_Registros_sped.FirstOrDefault(x => x.cnpj == cnpj && x.periodo.Year == DataFinal.Year && x.periodo.Month == DataFinal.Month);
                                // optante is set when a company qualifies and is not cleared later
                                // in this method, so every later company line also passes the
                                // optante checks once one has qualified.
                                if (optante != Funcoes.Vazio() && anterior != null && cnpj != campos[1].Replace(Funcoes.CaractereCnpj(), Funcoes.Vazio()))
                                {
                                    anterior.saida_servico = quantidadeSaida;
                                    anterior.entrada_servico = quantidadeEntrada;
                                    anterior.impostos_servico = impostosServico;
                                    anterior.impostos_servico_iss_retido = issRetido;
                                    anterior.valor_servico_prestado = valorPrestado;
                                    anterior.valor_servico_tomado = valorTomado;
                                    quantidadeSaida = 0;
                                    quantidadeEntrada = 0;
                                    impostosServico = 0;
                                    issRetido = 0;
                                    valorPrestado = 0;
                                    valorTomado = 0;
                                }
                                // CNPJ with Funcoes.CaractereCnpj removed is the match key against
                                // rows and listaEmpresas; the digit-only copy below is used only
                                // for the web lookup.
                                cnpj = campos[1].Replace(Funcoes.CaractereCnpj(), Funcoes.Vazio());
                                string cnpjNumeros = cnpj.Replace(Funcoes.SeparadorA(), Funcoes.Vazio()).Replace(Funcoes.SeparadorB(), Funcoes.Vazio()).Replace(Funcoes.SeparadorC(), Funcoes.Vazio());
                                // Only a 14-digit CNPJ is looked up. Any request or JSON failure
                                // is swallowed and leaves optante as it was.
                                if (cnpjNumeros.Length == 14)
                                {
                                    try
                                    {
                                        WebClient webClient = new WebClient();
                                        webClient.Encoding = Encoding.UTF8;
                                        string json = webClient.DownloadString(Funcoes.UrlConsultaCnpj() + cnpjNumeros);
                                        Empresa empresaReceita = JsonConvert.DeserializeObject<Empresa>(json);
                                        if (empresaReceita.OpcaoPeloSimples != Funcoes.OpcaoSimples())
                                        {
                                            optante = Funcoes.Marcador();
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                if (optante != Funcoes.Vazio())
                                {
                                    // Field 3 decides whether the following service lines count as
                                    // provided (prestado set) or taken.
                                    if (campos[3] == Funcoes.IndicadorServicoPrestado())
                                    {
                                        prestado = Funcoes.Marcador();
                                    }
                                    else
                                    {
                                        prestado = Funcoes.Vazio();
                                    }
                                    // The last six characters of the name are parsed with
                                    // Funcoes.FormatoCompetenciaServico. A name that does not
                                    // parse keeps the previous competence, which starts as the
                                    // current time. A name shorter than six characters throws and
                                    // ends the file.
                                    string competenciaArquivo = nomeArquivo.Substring(nomeArquivo.Length - 6);
                                    DateTime dataArquivo;
                                    if (DateTime.TryParseExact(competenciaArquivo, Funcoes.FormatoCompetenciaServico(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dataArquivo))
                                    {
                                        competencia = dataArquivo;
                                    }
                                    DataFinal = competencia;
                                    double codigoEmpresa = 0;
                                    foreach (Empresa empresa in acesso_Dados.listaEmpresas)
                                    {
                                        if (empresa.Cnpj == cnpj)
                                        {
                                            codigoEmpresa = empresa.id_sistema_interno;
                                            razao = empresa.RazaoSocial;
                                            break;
                                        }
                                    }
                                    // Field 4 is the city code passed to the municipality table
                                    // for city and state.
                                    var localidade = globalClass.Find(campos[4]);
                                    cidade = localidade.Value.Name;
                                    estado = localidade.Value.Code;
                                    // A row that already exists for the CNPJ and month, for
                                    // example from a SPED file, only gets its activity set to
                                    // Funcoes.AtividadeServico. Otherwise a new row is created
                                    // with TipoPadrao as its activity.
                                    Registros_sped existente = lista_Registros_sped.FirstOrDefault(x => x.cnpj == cnpj && x.periodo.Year == DataFinal.Year && x.periodo.Month == DataFinal.Month);
                                    if (existente != null)
                                    {
                                        existente.tipo_comercio_ou_serviço = Funcoes.AtividadeServico();
                                    }
                                    else
                                    {
                                        registro = new Registros_sped();
                                        registro.Estado = estado;
                                        registro.Cidade = cidade;
                                        registro.codigo = Convert.ToInt64(codigoEmpresa);
                                        registro.cnpj = cnpj;
                                        registro.Razao = razao;
                                        registro.periodo = DataFinal;
                                        registro.tipo_comercio_ou_serviço = Funcoes.TipoPadrao();
                                        lista_Registros_sped.Add(registro);
                                    }
                                }
                            }
                            if (optante != Funcoes.Vazio())
                            {
                                if (tipoRegistro == Funcoes.iLinha2())
                                {
                                    if (prestado == Funcoes.Vazio())
                                    {
                                        quantidadeEntrada++;
                                        issRetido += Convert.ToDouble(campos[14].Replace(Funcoes.SeparadorA(), Funcoes.SeparadorDecimal()));
                                        valorTomado += Convert.ToDouble(campos[11].Replace(Funcoes.SeparadorA(), Funcoes.SeparadorDecimal()));
                                    }
                                    else
                                    {
                                        quantidadeSaida++;
                                        impostosServico += Convert.ToDouble(campos[14].Replace(Funcoes.SeparadorA(), Funcoes.SeparadorDecimal()));
                                        valorPrestado += Convert.ToDouble(campos[11].Replace(Funcoes.SeparadorA(), Funcoes.SeparadorDecimal()));
                                    }
                                }
                            }
                            Application.DoEvents();
                        }
                        Application.DoEvents();
                    }
                    if (optante != Funcoes.Vazio())
                    {
                        // The last company's service totals are written at end of file to its
                        // record; each earlier company's were written at the next company line.
                        Registros_sped atual = lista_Registros_sped.FirstOrDefault(x => x.cnpj == cnpj && x.periodo.Year == DataFinal.Year && x.periodo.Month == DataFinal.Month);
                        // When no row matches the CNPJ and month, the last company's totals are
                        // dropped.
                        if (atual != null)
                        {
                            atual.saida_servico = quantidadeSaida;
                            atual.entrada_servico = quantidadeEntrada;
                            atual.impostos_servico = impostosServico;
                            atual.impostos_servico_iss_retido = issRetido;
                            atual.valor_servico_prestado = valorPrestado;
                            atual.valor_servico_tomado = valorTomado;
                        }
                    }
                    Application.DoEvents();
                }
            }
            catch (Exception es)
            {
                // A failure ends the file with a message; totals gathered since the last company
                // change are not written.
                String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds lst_relatorio from the newest row per CNPJ and period, sorted by company code
        /// and then newest period first. The text plus 20 subitems must stay in the order of the 21
        /// columns set up in InitializeComponent.
        /// </summary>
        private void CarregarRelatorio()
        {
            lst_relatorio.Items.Clear();
            List<Registros_sped> registros = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                 .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
            List<Registros_sped> ordenados = registros.OrderBy(o => o.codigo).ThenByDescending(o => o.periodo).ToList();
            foreach (Registros_sped item in ordenados)
            {
                ListViewItem linha = new ListViewItem();
                linha.Text = item.codigo.ToString();
                // CNPJ and name pass through EncryptString before display; the counts go through
                // plain ToString.
                linha.SubItems.Add(acesso_Dados.EncryptString(item.cnpj));
                linha.SubItems.Add(acesso_Dados.EncryptString(item.Razao));
                linha.SubItems.Add(item.periodo.ToString(Funcoes.FormatoDataPeriodo()));
                linha.SubItems.Add(item.entrada.ToString());
                linha.SubItems.Add(item.saida.ToString());
                linha.SubItems.Add(item.nfce.ToString());
                linha.SubItems.Add(item.frete.ToString());
                linha.SubItems.Add(item.serienfce.ToString());
                linha.SubItems.Add(item.quantidade_de_fornecedor.ToString());
                linha.SubItems.Add(item.quantidade_de_cliente.ToString());
                linha.SubItems.Add(item.quantidade_de_produto.ToString());
                linha.SubItems.Add(item.valor_vendas_internas.ToString(Funcoes.FormatoValor()));
                linha.SubItems.Add(item.valor_vendas_interestadual.ToString(Funcoes.FormatoValor()));
                linha.SubItems.Add(item.valor_vendas_exterior.ToString(Funcoes.FormatoValor()));
                linha.SubItems.Add(item.quantidade_de_notas_com_c197.ToString(Funcoes.Vazio()));
                linha.SubItems.Add(item.quant_guias.ToString(Funcoes.Vazio()));
                linha.SubItems.Add(item.produtor_rural.ToString(Funcoes.Vazio()));
                linha.SubItems.Add(item.colaborador_conferencia);
                linha.SubItems.Add(item.colaborador_cabeca_de_celula);
                linha.SubItems.Add(item.sped_envio_outros_municipios.ToString());
                lst_relatorio.Items.Add(linha);
            }
        }
        /// <summary>
        /// One line per newest row, in the order in which each CNPJ and period first appeared. The
        /// text plus four subitems match the five faturamento columns.
        /// </summary>
        private void CarregarFaturamento()
        {
            listView_faturamento.Items.Clear();
            List<Registros_sped> registros = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                 .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
            foreach (Registros_sped item in registros)
            {
                ListViewItem linha = new ListViewItem();
                linha.Text = acesso_Dados.EncryptString(item.cnpj);
                linha.SubItems.Add(acesso_Dados.EncryptString(item.Razao));
                linha.SubItems.Add(item.periodo.ToString(Funcoes.FormatoDataPeriodo()));
                linha.SubItems.Add(item.faturamento.ToString(Funcoes.FormatoValor()));
                linha.SubItems.Add(item.Percentual_do_ICMS.ToString());
                listView_faturamento.Items.Add(linha);
            }
        }
        /// <summary>
        /// Sorts before grouping, so groups come out in CNPJ and then period order. Each row's
        /// state totals are listed in the order they were first met in the file.
        /// </summary>
        private void CarregarFaturamentoEstados()
        {
            listView_estados.Items.Clear();
            List<Registros_sped> ordenados = lista_Registros_sped.OrderBy(o => o.cnpj).ThenBy(o => o.periodo).ThenBy(o => o.operacao).ThenByDescending(o => o.faturamento).ToList();
            List<Registros_sped> registros = ordenados.GroupBy(g => new { g.cnpj, g.periodo })
                                                      .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
            foreach (Registros_sped item in registros)
            {
                if (item.FaturamentoEstados.Count > 0)
                {
                    foreach (FaturamentoPorEstado faturamentoEstado in item.FaturamentoEstados)
                    {
                        ListViewItem linha = new ListViewItem();
                        linha.Text = acesso_Dados.EncryptString(item.cnpj);
                        linha.SubItems.Add(acesso_Dados.EncryptString(item.Razao));
                        linha.SubItems.Add(item.periodo.ToString(Funcoes.FormatoDataPeriodo()));
                        linha.SubItems.Add(faturamentoEstado.Operacao);
                        linha.SubItems.Add(faturamentoEstado.Estado);
                        linha.SubItems.Add(faturamentoEstado.ValorFaturamento.ToString(Funcoes.FormatoValor()));
                        listView_estados.Items.Add(linha);
                    }
                }
            }
        }
        /// <summary>
        /// Groups first, then sorts the rows. Each row's municipality totals are ordered by
        /// operation, then state, then highest value first.
        /// </summary>
        private void CarregarFaturamentoMunicipios()
        {
            listView_municipio.Items.Clear();
            List<Registros_sped> registros = lista_Registros_sped.GroupBy(g => new { g.cnpj, g.periodo })
                                                                 .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
            List<Registros_sped> ordenados = registros.OrderBy(o => o.cnpj).ThenBy(o => o.periodo).ThenBy(o => o.operacao).ToList();
            foreach (Registros_sped item in ordenados)
            {
                if (item.FaturamentoMunicipios.Count > 0)
                {
                    List<FaturamentoPorMunicipio> municipios = item.FaturamentoMunicipios.OrderBy(o => o.Operacao).ThenBy(o => o.Estado).ThenByDescending(o => o.ValorFaturamento).ToList();
                    foreach (FaturamentoPorMunicipio faturamentoMunicipio in municipios)
                    {
                        ListViewItem linha = new ListViewItem();
                        linha.Text = acesso_Dados.EncryptString(item.cnpj);
                        linha.SubItems.Add(acesso_Dados.EncryptString(item.Razao));
                        linha.SubItems.Add(item.periodo.ToString(Funcoes.FormatoDataPeriodo()));
                        linha.SubItems.Add(faturamentoMunicipio.Operacao);
                        linha.SubItems.Add(faturamentoMunicipio.Estado);
                        linha.SubItems.Add(faturamentoMunicipio.Municipio);
                        linha.SubItems.Add(faturamentoMunicipio.ValorFaturamento.ToString(Funcoes.FormatoValor()));
                        listView_municipio.Items.Add(linha);
                    }
                }
            }
        }
        /// <summary>
        /// Lê os arquivos TXT da pasta e exporta as informações para Excel
        /// </summary>
        public void Ler_arquivos_na_pastaEXCEL_HistoricoInventario_pegando_se_todos_os_sped_tem_inventario()
        {
            // Refreshes the company list once for every file of the run, and clears the inventory
            // list so each run starts from scratch. The workbook is written only when at least one
            // inventory register was found.
            acesso_Dados.SelecionarTodasEmpresas();
            FrmInformacoes d = new FrmInformacoes();
            d.MdiParent = MdiParent;
            d.Show();
            lista_InventarioPeriodo.Clear();
            string local = txtImportacaoSpedFiscal.Text;

            if (System.IO.Directory.Exists(local))
            {
                DirectoryInfo hdDirectoryInWhichToSearch = new DirectoryInfo(local);

                FileInfo[] filesInDir = hdDirectoryInWhichToSearch.GetFiles(Funcoes.SpedFiscal(), SearchOption.AllDirectories);

                foreach (var foundFile in filesInDir)
                {
                    processar_arquivo_inventario(foundFile.FullName);
                }
            }
            else if (System.IO.File.Exists(local))
            {
                processar_arquivo_inventario(local);
            }
            d.Close();
            if (lista_InventarioPeriodo.Count > 0)
            {
                EXCEL_HistoricoInventario_pegando_se_todos_os_sped_tem_inventario();
            }
        }
        /// <summary>
        /// Reads a file up to its first inventory register (Funcoes.RegistroInventario) and records
        /// one InventarioPeriodo. The entry takes company code, CNPJ and period from the opening
        /// register seen earlier, the date from field 2 and the value from field 3, then stops. Any
        /// error silently discards the rest of the file.
        /// </summary>
        public void processar_arquivo_inventario(string caminho_arquivo)
        {
            try
            {
                using (StreamReader sr = new StreamReader(caminho_arquivo))
                {
                    string extensao = Path.GetExtension(caminho_arquivo);
                    string dt = File.GetLastWriteTime(caminho_arquivo).ToString(Funcoes.dataFF());
                    // Files with extension Funcoes.SpedIcmsIPiContribuinte are opened but not
                    // read.
                    if (extensao != Funcoes.SpedIcmsIPiContribuinte())
                    {
                        string linha = Funcoes.Vazio();
                        while ((linha = sr.ReadLine()) != null)
                        {
                            string[] campos = linha.Split('|');
                            if (campos.Length >= 4)
                            {
                                string bloco = campos[1];
                                if (bloco == Funcoes.Bloco0000SPED())
                                {
                                    ReferenciaMes = campos[5].Substring(2, 2);
                                    Ano_referencia = campos[5].Substring(4, 4);
                                    CnpjDeclaranteSped = campos[7];
                                    NomeEmpresa = campos[6];
                                    if (CnpjDeclaranteSped.Length >= 14)
                                    {
                                        Cnpj_Empresa = campos[7].Substring(0, 2) + Funcoes.SeparadorA() + campos[7].Substring(2, 3) + Funcoes.SeparadorA() + campos[7].Substring(5, 3) + Funcoes.SeparadorB() + campos[7].Substring(8, 4) + Funcoes.SeparadorC() + campos[7].Substring(12, 2);
                                    }
                                    DataInicial = campos[4];
                                    DataFinal = DateTime.ParseExact(campos[5], Funcoes.ddMMyyyy(), CultureInfo.InvariantCulture);
                                }
                                if (bloco == Funcoes.RegistroInventario())
                                {
                                    InventarioPeriodo inventario = new InventarioPeriodo();
                                    foreach (Empresa empresa in acesso_Dados.listaEmpresas)
                                    {
                                        if (empresa.Cnpj == CnpjDeclaranteSped)
                                        {
                                            inventario.codigo = empresa.id_sistema_interno;
                                            break;
                                        }
                                    }
                                    // The CNPJ must be digits only; Convert.ToDecimal throws
                                    // otherwise, and the empty catch ends the file without a
                                    // message.
                                    inventario.cnpj = Convert.ToDecimal(CnpjDeclaranteSped);
                                    inventario.datademodificacao = Convert.ToDateTime(dt);
                                    inventario.Razao = NomeEmpresa;
                                    // The period is built as text from Funcoes.PrefixoDataPeriodo,
                                    // the month and the year, then parsed by Convert.ToDateTime
                                    // with the current culture.
                                    inventario.periodo = Convert.ToDateTime(Funcoes.PrefixoDataPeriodo() + ReferenciaMes + Funcoes.SeparadorB() + Ano_referencia);
                                    inventario.databaseinventario = DateTime.ParseExact(campos[2], Funcoes.ddMMyyyy(), null);
                                    inventario.valor = Convert.ToDouble(campos[3]);
                                    lista_InventarioPeriodo.Add(inventario);
                                    // Leaves the read loop after the first inventory register, so
                                    // a file adds at most one inventory row.
                                    break;
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Turns a 1-based column number into spreadsheet letters. Each step takes (n - 1) modulo
        /// 26 as the last letter, then continues with (n - 1) / 26. Example: 1 gives A, 26 gives Z,
        /// 27 gives AA and 52 gives AZ; 0 or less returns an empty string.
        /// </summary>
        public static string GetExcelColumnName(int columnNumber)
        {
            string nomeColuna = string.Empty;
            while (columnNumber > 0)
            {
                int modulo = (columnNumber - 1) % 26;
                nomeColuna = Convert.ToChar(65 + modulo).ToString() + nomeColuna;
                columnNumber = (columnNumber - 1) / 26;
            }
            return nomeColuna;
        }
        /// <summary>
        /// Keeps the newest inventory row per CNPJ and period and writes title cells. Headers go on
        /// row 3 and data from row 4, sorted by company code. The workbook is saved under local
        /// with a name from Funcoes.NomeArquivoInventario and the current time.
        /// </summary>
        public void EXCEL_HistoricoInventario_pegando_se_todos_os_sped_tem_inventario()
        {
            List<InventarioPeriodo> inventarios = lista_InventarioPeriodo.GroupBy(g => new { g.cnpj, g.periodo })
                                                                         .Select(s => s.OrderByDescending(od => od.datademodificacao).First()).ToList();
            String caminho = local + Funcoes.NomeArquivoInventario() + DateTime.Now.ToString(Funcoes.FormatoDataArquivo()) + Funcoes.clAa_planilhasEXCEL();
            int linha = 2;
            using (ExcelPackage pacote = new ExcelPackage())
            {
                ExcelWorksheet worksheet = pacote.Workbook.Worksheets.Add(Funcoes.NomePlanilhaInventario());
                worksheet.Cells[Funcoes.CelulaCabecalho2()].Value = Funcoes.TituloInventario1();
                worksheet.Cells[Funcoes.CelulaCabecalho2()].Style.Font.Bold = true;
                worksheet.Cells[Funcoes.CelulaInventario()].Value = Funcoes.TituloInventario2();
                worksheet.Cells[Funcoes.CelulaInventario()].Style.Font.Bold = true;
                worksheet.Cells[Funcoes.CelulaCabecalho3()].Value = Funcoes.TituloInventario3();
                worksheet.Cells[Funcoes.FormatoValor()].Value = Funcoes.TituloInventario4();
                // Freezes the three title and header rows above row 4.
                worksheet.View.FreezePanes(4, 1);
                worksheet.Cells[Funcoes.FiltroInventario()].AutoFilter = true;
                int quantidadeColunas = data_inventario.GetLength(0);
                // Starts at 1 because GetExcelColumnName is 1-based, which also matches the
                // 1-based Column() used for widths.
                int colIndex = 1;
                linha = 3;
                for (int j = 0; j < quantidadeColunas; j++)
                {
                    String coluna_titulo = data_inventario[j, 0];
                    int largura = Convert.ToInt32(data_inventario[j, 1]);
                    try
                    {
                        String celula = GetExcelColumnName(colIndex) + linha.ToString();
                        worksheet.Cells[celula].Value = coluna_titulo;
                        worksheet.Cells[celula].Style.Font.Bold = true;
                        worksheet.Column(colIndex).Width = largura;
                        colIndex++;
                    }
                    catch (Exception es)
                    {
                        String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                        MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                inventarios = inventarios.OrderBy(o => o.codigo).ToList();
                linha = 4;
                foreach (InventarioPeriodo item in inventarios)
                {
                    Application.DoEvents();
                    try
                    {
                        int co = 1;
                        worksheet.Cells[GetExcelColumnName(co++) + linha.ToString()].Value = item.codigo;
                        // The decimal CNPJ goes through UInt64 so that the numeric format from
                        // Funcoes.FormatoCnpj can be applied to it.
                        worksheet.Cells[GetExcelColumnName(co++) + linha.ToString()].Value = Convert.ToUInt64(item.cnpj).ToString(Funcoes.FormatoCnpj());
                        worksheet.Cells[GetExcelColumnName(co++) + linha.ToString()].Value = item.Razao;
                        worksheet.Cells[GetExcelColumnName(co++) + linha.ToString()].Value = item.periodo.ToString(Funcoes.FormatoDataInventario());
                        worksheet.Cells[GetExcelColumnName(co++) + linha.ToString()].Value = item.databaseinventario.ToString(Funcoes.FormatoDataInventario());
                        worksheet.Cells[GetExcelColumnName(co++) + linha.ToString()].Value = item.valor.ToString(Funcoes.ColunaFaturamento3(), new CultureInfo(Funcoes.CulturaValor()));
                        // Row advances only after a successful write, so a failed row leaves its
                        // line free for the next one.
                        linha++;
                    }
                    catch (Exception es)
                    {
                        String Mensagem = Funcoes.MensagemErroTry() + es.Message + Funcoes.MensagemErroStackTrace() + es.StackTrace;
                        MessageBox.Show(Mensagem, Funcoes.MensagemSaidaCritica(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                pacote.SaveAs(new FileInfo(caminho));
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created; the dialogs and controls are
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: four tabs, each holding a details ListView, with the path box, the
        /// import tool button and the Excel and clear buttons above them. It wires btnImportar to
        /// importação_Click, btnExcel to the export, btnLimpar to ToolStripButton2_Click and Load
        /// to the output-folder setup. Column order here must match the subitem order written by
        /// the Carregar methods.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmResgistrosSped));
            this.save = new OpenFileDialog();
            this.save1 = new FolderBrowserDialog();
            this.save2 = new FolderBrowserDialog();
            this.tabControl1 = new TabControl();
            this.tabPage_relatorio = new TabPage();
            this.lst_relatorio = new ListView();
            this.colCodigo = new ColumnHeader();
            this.colCnpj = new ColumnHeader();
            this.colRazao = new ColumnHeader();
            this.colPeriodo = new ColumnHeader();
            this.colEntrada = new ColumnHeader();
            this.colSaida = new ColumnHeader();
            this.colNfce = new ColumnHeader();
            this.colFrete = new ColumnHeader();
            this.colSerie = new ColumnHeader();
            this.colFornecedor = new ColumnHeader();
            this.colCliente = new ColumnHeader();
            this.colProduto = new ColumnHeader();
            this.colVendasInternas = new ColumnHeader();
            this.colVendasInterestaduais = new ColumnHeader();
            this.colVendasExterior = new ColumnHeader();
            this.colC197 = new ColumnHeader();
            this.colGuias = new ColumnHeader();
            this.colProdutorRural = new ColumnHeader();
            this.colConferencia = new ColumnHeader();
            this.colCabecaCelula = new ColumnHeader();
            this.colOutrosMunicipios = new ColumnHeader();
            this.tabPage_faturamento = new TabPage();
            this.listView_faturamento = new ListView();
            this.colFatCnpj = new ColumnHeader();
            this.colFatRazao = new ColumnHeader();
            this.colFatPeriodo = new ColumnHeader();
            this.colFatValor = new ColumnHeader();
            this.tabPage_estados = new TabPage();
            this.listView_estados = new ListView();
            this.colEstCnpj = new ColumnHeader();
            this.colEstRazao = new ColumnHeader();
            this.colEstPeriodo = new ColumnHeader();
            this.colEstOperacao = new ColumnHeader();
            this.colEstEstado = new ColumnHeader();
            this.colEstValor = new ColumnHeader();
            this.tabPage_municipio = new TabPage();
            this.listView_municipio = new ListView();
            this.colMunCnpj = new ColumnHeader();
            this.colMunRazao = new ColumnHeader();
            this.colMunPeriodo = new ColumnHeader();
            this.colMunOperacao = new ColumnHeader();
            this.colMunEstado = new ColumnHeader();
            this.colMunMunicipio = new ColumnHeader();
            this.colMunValor = new ColumnHeader();
            this.save3 = new FolderBrowserDialog();
            this.btnExcel = new Button();
            this.txtImportacaoSpedFiscal = new TextBox();
            this.lblCaminho = new Label();
            this.btnLimpar = new Button();
            this.colAuxCodigo = new ColumnHeader();
            this.colAuxCnpj = new ColumnHeader();
            this.colAuxRazao = new ColumnHeader();
            this.colAuxPeriodo = new ColumnHeader();
            this.colAuxEntrada = new ColumnHeader();
            this.colAuxSaida = new ColumnHeader();
            this.colAuxNfce = new ColumnHeader();
            this.colAuxFrete = new ColumnHeader();
            this.colAuxSerie = new ColumnHeader();
            this.toolStrip1 = new ToolStrip();
            this.btnImportar = new ToolStripButton();
            this.colFatPercentual = new ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tabPage_relatorio.SuspendLayout();
            this.tabPage_faturamento.SuspendLayout();
            this.tabPage_estados.SuspendLayout();
            this.tabPage_municipio.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.FileName = Funcoes.NomeArquivoPadrao();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_relatorio);
            this.tabControl1.Controls.Add(this.tabPage_faturamento);
            this.tabControl1.Controls.Add(this.tabPage_estados);
            this.tabControl1.Controls.Add(this.tabPage_municipio);
            this.tabControl1.Location = new Point(12, 37);
            this.tabControl1.Name = Funcoes.NomeTabControl();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1058, 596);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage_relatorio
            // 
            this.tabPage_relatorio.BackColor = SystemColors.Control;
            this.tabPage_relatorio.Controls.Add(this.lst_relatorio);
            this.tabPage_relatorio.Location = new Point(4, 22);
            this.tabPage_relatorio.Name = Funcoes.NomeAbaRelatorio();
            this.tabPage_relatorio.Padding = new Padding(3);
            this.tabPage_relatorio.Size = new Size(1050, 570);
            this.tabPage_relatorio.TabIndex = 0;
            this.tabPage_relatorio.Text = Funcoes.TextoAbaRelatorio();
            // 
            // lst_relatorio
            // 
            this.lst_relatorio.Columns.AddRange(new ColumnHeader[] {
            this.colCodigo,
            this.colCnpj,
            this.colRazao,
            this.colPeriodo,
            this.colEntrada,
            this.colSaida,
            this.colNfce,
            this.colFrete,
            this.colSerie,
            this.colFornecedor,
            this.colCliente,
            this.colProduto,
            this.colVendasInternas,
            this.colVendasInterestaduais,
            this.colVendasExterior,
            this.colC197,
            this.colGuias,
            this.colProdutorRural,
            this.colConferencia,
            this.colCabecaCelula,
            this.colOutrosMunicipios});
            this.lst_relatorio.FullRowSelect = true;
            this.lst_relatorio.GridLines = true;
            this.lst_relatorio.HideSelection = false;
            this.lst_relatorio.Location = new Point(7, 6);
            this.lst_relatorio.MultiSelect = false;
            this.lst_relatorio.Name = Funcoes.NomeListaRelatorio();
            this.lst_relatorio.Size = new Size(1036, 558);
            this.lst_relatorio.TabIndex = 246;
            this.lst_relatorio.UseCompatibleStateImageBehavior = false;
            this.lst_relatorio.View = View.Details;
            // 
            // colunas do relatório
            // 
            this.colCodigo.Text = Funcoes.TituloCodigoCurto();
            this.colCnpj.Text = Funcoes.TituloCnpj();
            this.colCnpj.Width = 120;
            this.colRazao.Text = Funcoes.TituloRazao();
            this.colRazao.Width = 400;
            this.colPeriodo.Text = Funcoes.TituloPeriodoLista();
            this.colEntrada.Text = Funcoes.TituloEntradaLista();
            this.colSaida.Text = Funcoes.TituloSaidaLista();
            this.colNfce.Text = Funcoes.TituloNfceLista();
            this.colFrete.Text = Funcoes.TituloFreteLista();
            this.colSerie.Text = Funcoes.TituloSerieLista();
            this.colSerie.Width = 80;
            this.colFornecedor.Text = Funcoes.TituloFornecedorLista();
            this.colFornecedor.Width = 110;
            this.colCliente.Text = Funcoes.TituloClienteLista();
            this.colCliente.Width = 90;
            this.colProduto.Text = Funcoes.TituloProdutoLista();
            this.colProduto.Width = 90;
            this.colVendasInternas.Text = Funcoes.TituloVendasInternasLista();
            this.colVendasInternas.Width = 110;
            this.colVendasInterestaduais.Text = Funcoes.TituloVendasInterestaduaisLista();
            this.colVendasInterestaduais.Width = 110;
            this.colVendasExterior.Text = Funcoes.TituloVendasExteriorLista();
            this.colVendasExterior.Width = 90;
            this.colC197.Text = Funcoes.TituloC197Lista();
            this.colC197.Width = 110;
            this.colGuias.Text = Funcoes.TituloGuiasLista();
            this.colGuias.Width = 100;
            this.colProdutorRural.Text = Funcoes.TituloProdutorRuralLista();
            this.colProdutorRural.Width = 100;
            this.colConferencia.Text = Funcoes.TituloConferenciaLista();
            this.colConferencia.Width = 150;
            this.colCabecaCelula.Text = Funcoes.TituloCabecaCelulaLista();
            this.colCabecaCelula.Width = 150;
            this.colOutrosMunicipios.Text = Funcoes.TituloOutrosMunicipiosLista();
            this.colOutrosMunicipios.Width = 130;
            // 
            // tabPage_faturamento
            // 
            this.tabPage_faturamento.BackColor = SystemColors.Control;
            this.tabPage_faturamento.Controls.Add(this.listView_faturamento);
            this.tabPage_faturamento.Location = new Point(4, 22);
            this.tabPage_faturamento.Name = Funcoes.NomeAbaFaturamento();
            this.tabPage_faturamento.Padding = new Padding(3);
            this.tabPage_faturamento.Size = new Size(1050, 570);
            this.tabPage_faturamento.TabIndex = 1;
            this.tabPage_faturamento.Text = Funcoes.clFaturamentoatualizado();
            // 
            // listView_faturamento
            // 
            this.listView_faturamento.Columns.AddRange(new ColumnHeader[] {
            this.colFatCnpj,
            this.colFatRazao,
            this.colFatPeriodo,
            this.colFatValor,
            this.colFatPercentual});
            this.listView_faturamento.FullRowSelect = true;
            this.listView_faturamento.GridLines = true;
            this.listView_faturamento.HideSelection = false;
            this.listView_faturamento.Location = new Point(7, 6);
            this.listView_faturamento.MultiSelect = false;
            this.listView_faturamento.Name = Funcoes.NomeListaFaturamento();
            this.listView_faturamento.Size = new Size(1036, 558);
            this.listView_faturamento.TabIndex = 246;
            this.listView_faturamento.UseCompatibleStateImageBehavior = false;
            this.listView_faturamento.View = View.Details;
            // 
            // colunas do faturamento
            // 
            this.colFatCnpj.Text = Funcoes.TituloCnpj();
            this.colFatCnpj.Width = 120;
            this.colFatRazao.Text = Funcoes.TituloRazao();
            this.colFatRazao.Width = 400;
            this.colFatPeriodo.Text = Funcoes.TituloPeriodoLista();
            this.colFatValor.Text = Funcoes.clFaturamentoatualizado();
            this.colFatValor.Width = 200;
            // 
            // tabPage_estados
            // 
            this.tabPage_estados.BackColor = SystemColors.Control;
            this.tabPage_estados.Controls.Add(this.listView_estados);
            this.tabPage_estados.Location = new Point(4, 22);
            this.tabPage_estados.Name = Funcoes.NomeAbaEstados();
            this.tabPage_estados.Padding = new Padding(3);
            this.tabPage_estados.Size = new Size(1050, 570);
            this.tabPage_estados.TabIndex = 3;
            this.tabPage_estados.Text = Funcoes.TextoAbaEstados();
            // 
            // listView_estados
            // 
            this.listView_estados.Columns.AddRange(new ColumnHeader[] {
            this.colEstCnpj,
            this.colEstRazao,
            this.colEstPeriodo,
            this.colEstOperacao,
            this.colEstEstado,
            this.colEstValor});
            this.listView_estados.FullRowSelect = true;
            this.listView_estados.GridLines = true;
            this.listView_estados.HideSelection = false;
            this.listView_estados.Location = new Point(7, 6);
            this.listView_estados.MultiSelect = false;
            this.listView_estados.Name = Funcoes.NomeListaEstados();
            this.listView_estados.Size = new Size(1036, 558);
            this.listView_estados.TabIndex = 247;
            this.listView_estados.UseCompatibleStateImageBehavior = false;
            this.listView_estados.View = View.Details;
            // 
            // colunas dos estados
            // 
            this.colEstCnpj.Text = Funcoes.TituloCnpj();
            this.colEstCnpj.Width = 120;
            this.colEstRazao.Text = Funcoes.TituloRazao();
            this.colEstRazao.Width = 400;
            this.colEstPeriodo.Text = Funcoes.TituloPeriodoLista();
            this.colEstOperacao.Text = Funcoes.TituloOperacaoLista();
            this.colEstEstado.Text = Funcoes.TituloEstadoLista();
            this.colEstEstado.Width = 200;
            this.colEstValor.Text = Funcoes.TituloValorLista();
            this.colEstValor.Width = 129;
            // 
            // tabPage_municipio
            // 
            this.tabPage_municipio.BackColor = SystemColors.Control;
            this.tabPage_municipio.Controls.Add(this.listView_municipio);
            this.tabPage_municipio.Location = new Point(4, 22);
            this.tabPage_municipio.Name = Funcoes.NomeAbaMunicipios();
            this.tabPage_municipio.Padding = new Padding(3);
            this.tabPage_municipio.Size = new Size(1050, 570);
            this.tabPage_municipio.TabIndex = 4;
            this.tabPage_municipio.Text = Funcoes.TextoAbaMunicipios();
            // 
            // listView_municipio
            // 
            this.listView_municipio.Columns.AddRange(new ColumnHeader[] {
            this.colMunCnpj,
            this.colMunRazao,
            this.colMunPeriodo,
            this.colMunOperacao,
            this.colMunEstado,
            this.colMunMunicipio,
            this.colMunValor});
            this.listView_municipio.FullRowSelect = true;
            this.listView_municipio.GridLines = true;
            this.listView_municipio.HideSelection = false;
            this.listView_municipio.Location = new Point(3, 6);
            this.listView_municipio.MultiSelect = false;
            this.listView_municipio.Name = Funcoes.NomeListaMunicipios();
            this.listView_municipio.Size = new Size(1036, 558);
            this.listView_municipio.TabIndex = 248;
            this.listView_municipio.UseCompatibleStateImageBehavior = false;
            this.listView_municipio.View = View.Details;
            // 
            // colunas dos municípios
            // 
            this.colMunCnpj.Text = Funcoes.TituloCnpj();
            this.colMunCnpj.Width = 120;
            this.colMunRazao.Text = Funcoes.TituloRazao();
            this.colMunRazao.Width = 400;
            this.colMunPeriodo.Text = Funcoes.TituloPeriodoLista();
            this.colMunOperacao.Text = Funcoes.TituloOperacaoLista();
            this.colMunEstado.Text = Funcoes.TituloEstadoLista();
            this.colMunMunicipio.Text = Funcoes.TituloMunicipioLista();
            this.colMunMunicipio.Width = 200;
            this.colMunValor.Text = Funcoes.TituloValorMunicipioLista();
            this.colMunValor.Width = 129;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new Point(886, 6);
            this.btnExcel.Name = Funcoes.NomeBotaoExcel();
            this.btnExcel.Size = new Size(87, 23);
            this.btnExcel.TabIndex = 19;
            this.btnExcel.Text = Funcoes.TextoBotaoExcel();
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // txtImportacaoSpedFiscal
            // 
            this.txtImportacaoSpedFiscal.Location = new Point(90, 8);
            this.txtImportacaoSpedFiscal.Name = Funcoes.NomeCaixaCaminho();
            this.txtImportacaoSpedFiscal.Size = new Size(753, 20);
            this.txtImportacaoSpedFiscal.TabIndex = 21;
            // 
            // lblCaminho
            // 
            this.lblCaminho.AutoSize = true;
            this.lblCaminho.Font = new Font(Funcoes.FonteRotulo(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaminho.Location = new Point(13, 9);
            this.lblCaminho.Name = Funcoes.NomeRotuloCaminho();
            this.lblCaminho.Size = new Size(71, 15);
            this.lblCaminho.TabIndex = 20;
            this.lblCaminho.Text = Funcoes.TextoRotuloCaminho();
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new Point(979, 6);
            this.btnLimpar.Name = Funcoes.NomeBotaoLimpar();
            this.btnLimpar.Size = new Size(87, 23);
            this.btnLimpar.TabIndex = 28;
            this.btnLimpar.Text = Funcoes.TextoBotaoLimpar();
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new EventHandler(this.ToolStripButton2_Click);
            // 
            // colunas auxiliares
            // 
            this.colAuxCodigo.DisplayIndex = 0;
            this.colAuxCodigo.Text = Funcoes.TituloCodigoCurto();
            this.colAuxCnpj.DisplayIndex = 1;
            this.colAuxCnpj.Text = Funcoes.TituloCnpj();
            this.colAuxCnpj.Width = 120;
            this.colAuxRazao.DisplayIndex = 2;
            this.colAuxRazao.Text = Funcoes.TituloRazao();
            this.colAuxRazao.Width = 400;
            this.colAuxPeriodo.DisplayIndex = 3;
            this.colAuxPeriodo.Text = Funcoes.TituloPeriodoLista();
            this.colAuxEntrada.DisplayIndex = 4;
            this.colAuxEntrada.Text = Funcoes.TituloEntradaLista();
            this.colAuxSaida.DisplayIndex = 5;
            this.colAuxSaida.Text = Funcoes.TituloSaidaLista();
            this.colAuxNfce.DisplayIndex = 6;
            this.colAuxNfce.Text = Funcoes.TituloNfceLista();
            this.colAuxFrete.DisplayIndex = 7;
            this.colAuxFrete.Text = Funcoes.TituloFreteLista();
            this.colAuxSerie.DisplayIndex = 8;
            this.colAuxSerie.Text = Funcoes.TituloSerieLista();
            this.colAuxSerie.Width = 80;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnImportar});
            this.toolStrip1.Location = new Point(853, 6);
            this.toolStrip1.Name = Funcoes.NomeBarraFerramentas();
            this.toolStrip1.Size = new Size(26, 25);
            this.toolStrip1.TabIndex = 139;
            this.toolStrip1.Text = Funcoes.NomeBarraFerramentas();
            // 
            // btnImportar
            // 
            this.btnImportar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnImportar.Image = ((Image)(resources.GetObject(Funcoes.ChaveImagemImportar())));
            this.btnImportar.ImageTransparentColor = Color.Magenta;
            this.btnImportar.Name = Funcoes.NomeBotaoImportar();
            this.btnImportar.Size = new Size(23, 22);
            this.btnImportar.Click += new EventHandler(this.importação_Click);
            // 
            // colFatPercentual
            // 
            this.colFatPercentual.Text = Funcoes.TituloPercentualIcmsLista();
            this.colFatPercentual.Width = 150;
            // 
            // FrmResgistrosSped
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1082, 640);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnLimpar);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.txtImportacaoSpedFiscal);
            this.Controls.Add(this.lblCaminho);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject(Funcoes.ChaveIcone())));
            this.Name = Funcoes.NomeFormulario();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Funcoes.TituloFormulario();
            this.Load += new EventHandler(this.FrmImportacaoSpedFiscal_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_relatorio.ResumeLayout(false);
            this.tabPage_faturamento.ResumeLayout(false);
            this.tabPage_estados.ResumeLayout(false);
            this.tabPage_municipio.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
