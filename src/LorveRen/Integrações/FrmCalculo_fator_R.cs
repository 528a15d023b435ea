/*
 * Reads tax-report PDFs with PdfPig and pulls out the company CNPJ, monthly revenue
 * (interno/externo), Salario and tax amounts with regular expressions, merging them by month into
 * lista_faturamento_para_fator_r. Fazer_os_calculos_media saves that list through Acesso_dados,
 * reloads the company's stored months and computes a monthly and a trailing twelve-month
 * folha-to-revenue percentage that picks ANEXO III or ANEXO V; Exibir_os_dados_no_GRID then shows
 * it. Typing a company code in txtCodigoEmpresa reloads its stored months the same way, and
 * BuscarAnexo fills the anexo box from the company's CNAE codes. empresa_cnpj is the shared key
 * for saving, deleting, editing in FrmCalculo_fator_R_lancar and the EPPlus Excel tax report.
 */
using LorveRen.W_classes;
using OfficeOpenXml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace LorveRen.Integrações
{
    public partial class FrmCalculo_fator_R : Form
    {
        /// <summary>
        /// Single data-access instance for the form; several methods call a query on it and then
        /// read the list it holds (listaEmpresas, lista_anexo_simples,
        /// lista_faturamento_para_fator_r_impostos), so call order matters.
        /// </summary>
        Acesso_dados acesso_dados = new Acesso_dados();

        /// <summary>
        /// Digits-only CNPJ of the current company, set by pdfLeitura or
        /// BuscarEmpresa_com_lancamento and used as the key for saving, reloading, deleting and the
        /// Excel report.
        /// </summary>
        private string empresa_cnpj = "";
        /// <summary>
        /// Text shown by the ANEXO label click: one line for the fiscal CNAE and one per matching
        /// secondary CNAE, rebuilt by each BuscarAnexo call.
        /// </summary>
        private string empresa = "";

        /// <summary>
        /// Working list of monthly records, one per apuracao month; PDF parsing merges into it, and
        /// Fazer_os_calculos_media replaces it with the stored records sorted newest first.
        /// </summary>
        public List<LorveRen.W_classes.Acesso_dados.faturamento_para_fator_r> lista_faturamento_para_fator_r = new List<LorveRen.W_classes.Acesso_dados.faturamento_para_fator_r>();
        public string selecionou_pasta = "";


        /// <summary>
        /// Header text and column width (as a string, parsed with Convert.ToInt32) for the Excel
        /// report; row order must match the column order in which Relatorio_excel_simples_nacional
        /// writes each record's values (A period through K total).
        /// </summary>
        private string[,] array_relatorio_complementar = {

                                                        { "PERÍODO" , "20" },
                                                        { "TOTAL RECEITA ACUMULADA*" , "26" },
                                                        { "IRPJ*" , "20" },
                                                        { "CSLL*" , "14" },
                                                        { "COFINS*" , "20" },
                                                        { "PIS/PASEP*" , "20" },
                                                        { "INSS/CPP*" , "20" },
                                                        { "ICMS*" , "20" },
                                                        { "IPI*" , "20" },
                                                        { "ISS*" , "20" },
                                                        { "TOTAL*" , "20" },

                                       };

        public FrmCalculo_fator_R()
        {
            InitializeComponent();
        }

        /// <summary>
        /// async void lets the form paint first; atualizandoTabelas runs two seconds after Load, so
        /// anything that needs the anexo list before then sees it unrefreshed.
        /// </summary>
        private async void FrmCalculo_fator_R_Load(object sender, EventArgs e)
        {
            await Task.Delay(2000);
            atualizandoTabelas();
        }
        /// <summary>
        /// Refreshes the anexo data on acesso_dados, the same instance whose lista_anexo_simples
        /// BuscarAnexo reads.
        /// </summary>
        public void atualizandoTabelas()
        {
            // The FrmInformacoes window is created and titled but not shown here; DoEvents only
            // lets pending UI messages run around the query.
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.Text = "Aguarde, atualizado dados usados para o cálculo ...";
            Application.DoEvents();
            acesso_dados.consulta_lista_de_anexo_simples();

            informacoes.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Finds the company with this CNPJ in acesso_dados.listaEmpresas, fills code and name, and
        /// compares its fiscal and secondary CNAEs with lista_anexo_simples. Each matching entry
        /// whose fator_r is "NÃO" has its anexo appended to txt_anexo, joined by "-" and skipped
        /// when already contained. txt_anexo is not cleared here, so repeated calls accumulate;
        /// BuscarEmpresa_com_lancamento clears it.
        /// </summary>
        public void BuscarAnexo(string cnpj)
        {

            // Reset so the summary reflects only this lookup; an empty or unknown CNPJ leaves it
            // empty.
            empresa = "";

            if (cnpj != "")
            {
                foreach (W_classes.minhareceita.Empresa enterprise in acesso_dados.listaEmpresas)
                {
                    if (enterprise.Cnpj == cnpj)
                    {
                        // Assigning a different code raises txtCodigoEmpresa.TextChanged, which
                        // runs BuscarEmpresa_com_lancamento and resets the grid, anexo box and
                        // working list before this method continues.
                        txtCodigoEmpresa.Text = enterprise.id_sistema_interno.ToString();

                        txtRazaoSocial.Text = acesso_dados.EncryptString(enterprise.RazaoSocial);

                        foreach (Acesso_dados.anexo_simples anexo_simples in acesso_dados.lista_anexo_simples)
                        {
                            // The class [ -.] is a character range from space to period, so
                            // spaces, commas, hyphens and periods are removed before comparing,
                            // e.g. "62.01-5" becomes "62015"; slashes are kept.
                            if (anexo_simples.cnae == Regex.Replace(enterprise.CnaeFiscal, @"[ -.]", ""))
                            {
                                // Plain assignment: the fiscal CNAE line replaces the text, and
                                // secondary lines are appended after it below.
                                empresa = "FISCAL: " + anexo_simples.cnae + " | " + anexo_simples.descricao + " | " + anexo_simples.anexo;

                                if (anexo_simples.fator_r == "NÃO")
                                {
                                    if (txt_anexo.Text == "")
                                    {
                                        txt_anexo.Text = anexo_simples.anexo;
                                    }
                                    else
                                    {
                                        // Contains is a substring test, so an anexo already
                                        // present as part of a longer value in the box is not
                                        // added again.
                                        if (!txt_anexo.Text.Contains(anexo_simples.anexo))
                                        {
                                            txt_anexo.Text = txt_anexo.Text + "-" + anexo_simples.anexo;
                                        }
                                    }
                                }
                            }
                        }
                        foreach (W_classes.minhareceita.CnaesSecundarios cnaeSecundario in enterprise.CnaesSecundarios)
                        {
                            foreach (Acesso_dados.anexo_simples anexo_simples in acesso_dados.lista_anexo_simples)
                            {
                                // Secondary codes are compared as their ToString() form, without
                                // the normalization applied to the fiscal CNAE.
                                if (anexo_simples.cnae == cnaeSecundario.Codigo.ToString())
                                {
                                    empresa = empresa + "\n" + "SECUNDÁRIO: " + anexo_simples.cnae + " | " + anexo_simples.descricao + " | " + anexo_simples.anexo;

                                    if (anexo_simples.fator_r == "NÃO")
                                    {
                                        if (txt_anexo.Text == "")
                                        {
                                            txt_anexo.Text = anexo_simples.anexo;
                                        }
                                        else
                                        {
                                            if (!txt_anexo.Text.Contains(anexo_simples.anexo))
                                            {
                                                txt_anexo.Text = txt_anexo.Text + "-" + anexo_simples.anexo;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Stops after the first company with this CNPJ.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses one PDF: extracts the text, identifies the company, merges revenue, Salario and
        /// tax figures into the working list, deletes the stored tax records for the period, then
        /// saves and recomputes through Fazer_os_calculos_media. The grid is not filled here;
        /// callers run Exibir_os_dados_no_GRID.
        /// </summary>
        public void pdfLeitura(string caminhoPdf)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = null;
            Application.DoEvents();

            // Loads listaEmpresas, which BuscarEmpresa_no_cadastro and BuscarAnexo below search.
            acesso_dados.SelecionarTodasEmpresas();


            PdfSharp.Pdf.PdfDocument documento = PdfReader.Open(caminhoPdf, PdfDocumentOpenMode.ReadOnly);

            // Extrair o texto de cada página do documento
            string texto = "";
            // Text of all pages is concatenated with no separator between pages, and every pattern
            // below runs against this single string.
            using (UglyToad.PdfPig.PdfDocument document2 = UglyToad.PdfPig.PdfDocument.Open(caminhoPdf))
            { 
               foreach (Page page in document2.GetPages()) 
               {
                    texto += ObterTextoOrdenado(page); 
               } 
            } 

            string pattern_cnpj_GPS = @"CNPJ:\s*([\d./-]+)"; // Expressão regular para CNPJ

            // Only the first "CNPJ:" occurrence is used; the captured digits, dots, slashes and
            // hyphens are stripped to digits, e.g. "12.345.678/0001-95" becomes "12345678000195".
            Match match_cnpj_GPS = Regex.Match(texto, pattern_cnpj_GPS); // Obter o CNPJ usando a expressão regular


            // Verificar se o CNPJ foi encontrado
            if (match_cnpj_GPS.Success)
            {
                // When no CNPJ is found, empresa_cnpj keeps the value from the previous file or
                // lookup.
                empresa_cnpj = match_cnpj_GPS.Groups[1].Value.Replace(".", "").Replace("-", "").Replace("/","");              
            }

            

            // Runs before BuscarAnexo so an unregistered CNPJ can be imported into the company
            // list first.
            BuscarEmpresa_no_cadastro(empresa_cnpj);

            // Either call may change txtCodigoEmpresa and trigger BuscarEmpresa_com_lancamento,
            // which replaces lista_faturamento_para_fator_r with the stored records before the
            // merging below.
            BuscarAnexo(empresa_cnpj);

            // Captures the period as "yyyy/MM", e.g. "PERÍODO DE APURAÇÃO: 2023/05" gives
            // "2023/05", parsed later to the first day of that month.
            string pattern_apuracao_para_verificar_fator_r = @"PERÍODO DE APURAÇÃO:\s*(\d{4}/\d{2})";
            // Group 1 is the amount after a "1dd d.dd.dd" code, with optional thousands dots and
            // two decimals after a comma, e.g. "1.234,56".
            string pattern_mercado_interno = @"1\d{2}\s\d\.\d{2}\.\d{2}\s*((?:\d{1,3}\.?)*,\d{2})";
            // Only group 1 (the first amount of the multi-line match) is used below.
            string pattern_mercado_externo = @"1\d{2}\s\d\.\d{2}\.\d{2}\s*((?:\d{1,3}\.?)*,\d{2}).*\n.*\n\s*202\d\s\d\.\d{2}\.\d{2}\s*((?:\d{1,3}\.?)*,\d{2})";

            // Group 1 is an amount and group 2 a "yyyy/MM" period followed by a parenthesised text
            // containing "apuração" and "PGDAS".
            string pattern_faturamento_para_fator_r = @"(\d+,\d+).+(\d{4}\/\d+) \(apuração [\w -:]+PGDAS [\w -:]+\)";



            // Stays empty when no period line is found; it is still passed to
            // DeletarFatorR_impostos below.
            string apuracao = "";


            Match match_apuracao_para_verificar_fator_r = Regex.Match(texto, pattern_apuracao_para_verificar_fator_r, RegexOptions.Multiline);
            if (match_apuracao_para_verificar_fator_r.Success)
            {
                apuracao = match_apuracao_para_verificar_fator_r.Groups[1].Value;
                // Placeholder record for the period with zero revenue, added only if no record for
                // that month exists yet, so later updates by month have a target.
                Acesso_dados.faturamento_para_fator_r faturamento_para_fator_r_1 = new Acesso_dados.faturamento_para_fator_r();
                faturamento_para_fator_r_1.id_sistema = "";
                faturamento_para_fator_r_1.cnpj = empresa_cnpj;
                faturamento_para_fator_r_1.interno = 0;
                faturamento_para_fator_r_1.externo = 0;
                // Parsed with the invariant culture, so "2023/05" always means May 2023 regardless
                // of the user's settings.
                faturamento_para_fator_r_1.apuracao = DateTime.ParseExact(apuracao, "yyyy/MM", CultureInfo.InvariantCulture);

                string fatur_existe= "";
                foreach (Acesso_dados.faturamento_para_fator_r faturamento_existe in lista_faturamento_para_fator_r)
                {
                    if (faturamento_existe.apuracao== faturamento_para_fator_r_1.apuracao)
                    {
                        fatur_existe = "S";
                        break;
                    }
                }

                if (fatur_existe == "")
                {
                    lista_faturamento_para_fator_r.Add(faturamento_para_fator_r_1);
                }
            }

            Match match_mercado_interno = Regex.Match(texto, pattern_mercado_interno, RegexOptions.Multiline);
            if (match_mercado_interno.Success)
            {
                // The captured text is handed to ExtrairValores, which scans it for "MM/yyyy ...
                // (n) amount" entries and merges each into interno.
                ExtrairValores(match_mercado_interno.Groups[1].Value, empresa_cnpj, "interno");
            }

            Match match_mercado_externo = Regex.Match(texto, pattern_mercado_externo, RegexOptions.Multiline);
            if (match_mercado_externo.Success)
            {
                // Same merge as above, but the amounts go into externo.
                ExtrairValores(match_mercado_externo.Groups[1].Value, empresa_cnpj, "externo");
            }

            // Encontrar correspondências na string
            MatchCollection matches_faturamento_para_fator_r = Regex.Matches(texto, pattern_faturamento_para_fator_r);

            // Iterar sobre as correspondências
            foreach (Match match_faturamento_para_fator_r in matches_faturamento_para_fator_r)
            {

                // For each amount/period match: if a record for that month exists its Salario is
                // overwritten; otherwise the newly built record for the month is appended.
                Acesso_dados.faturamento_para_fator_r faturamento_para_fator_r = new Acesso_dados.faturamento_para_fator_r();
                faturamento_para_fator_r.id_sistema = "";

                string apurar = match_faturamento_para_fator_r.Groups[2].Value;
                string reais = match_faturamento_para_fator_r.Groups[1].Value;
                faturamento_para_fator_r.apuracao = DateTime.ParseExact(apurar, "yyyy/MM", CultureInfo.InvariantCulture);

                string fator_r_existe = "";
                foreach (Acesso_dados.faturamento_para_fator_r fator_r in lista_faturamento_para_fator_r)
                {
                    if (fator_r.apuracao == DateTime.ParseExact(apurar, "yyyy/MM", CultureInfo.InvariantCulture))
                    {
                        fator_r.Salario = Convert.ToDouble(reais.Replace(".", ""));
                        fator_r_existe = "S";
                        break;
                    }
                }

                if (fator_r_existe == "")
                {
                    lista_faturamento_para_fator_r.Add(faturamento_para_fator_r);
                }
            }

            // Runs before the tax records below are built and before Gravar saves the list.
            acesso_dados.DeletarFatorR_impostos(empresa_cnpj, apuracao);

            // Singleline lets . span lines; group 1 is the text between the "Total a Recolher:"
            // line and "Consolidado", group 2 the amount after nine amounts on the "TOTAL:" line.
            Regex patternrpt2 = new Regex(@"PA \d{4}/\d{2}.*?\n.*?\n.*?Total a Recolher:.*?\n(.*?)Consolidado\s*(?:.*?\n){4}\s*TOTAL:\s*(?:\d+,\d{2}\s*){9}(\d+,\d{2})", RegexOptions.Singleline);
            string alterrpt2 = @"(\d+,\d{2})";
            // Number of blocks already handled; the n-th block takes the n-th amount found in the
            // whole text.
            int count = 0;
            MatchCollection matches = patternrpt2.Matches(texto);

            // Iterar pelos resultados encontrados
            foreach (Match matchcollection in matches)
            {
                if (matchcollection.Success)
                {
                    string inicio = matchcollection.Groups[1].Value;

                    // Every comma-decimal amount in the full text, rescanned for each block.
                    MatchCollection atualizarpts2 = Regex.Matches(texto, alterrpt2);

                    int contador = 0;
                    foreach (Match match in atualizarpts2)
                    {
                        // Skips amounts until the counter reaches count, builds one tax record
                        // from that match, increments count and leaves the loop, so each block
                        // yields at most one record.
                        if (contador >= count)
                        {
                            string irpj = match.Groups[1].Value;
                            string csll = match.Groups[2].Value;
                            string cofins = match.Groups[3].Value;
                            string pis_pasep = match.Groups[4].Value;
                            string inss_cpp = match.Groups[5].Value;
                            string icms = match.Groups[6].Value;
                            string ipi = match.Groups[7].Value;
                            string iss = match.Groups[8].Value;

                            Acesso_dados.faturamento_para_fator_r faturamento_para_fator_r = new Acesso_dados.faturamento_para_fator_r();
                            faturamento_para_fator_r.id_sistema = "";
                            faturamento_para_fator_r.cnpj = empresa_cnpj;
                            // Each tax record is dated with the document's single apuracao, not
                            // with the period in its own block.
                            faturamento_para_fator_r.apuracao = DateTime.ParseExact(apuracao, "yyyy/MM", CultureInfo.InvariantCulture);

                            faturamento_para_fator_r.irpj = Convert.ToDouble(irpj.Replace(".", ""));
                            faturamento_para_fator_r.csll = Convert.ToDouble(csll.Replace(".", ""));
                            faturamento_para_fator_r.cofins = Convert.ToDouble(cofins.Replace(".", ""));
                            faturamento_para_fator_r.pis_pasep = Convert.ToDouble(pis_pasep.Replace(".", ""));
                            faturamento_para_fator_r.inss_cpp = Convert.ToDouble(inss_cpp.Replace(".", ""));
                            faturamento_para_fator_r.icms = Convert.ToDouble(icms.Replace(".", ""));
                            faturamento_para_fator_r.ipi = Convert.ToDouble(ipi.Replace(".", ""));
                            faturamento_para_fator_r.iss = Convert.ToDouble(iss.Replace(".", ""));

                            // atividade is taken from block group 1 with thousands dots removed,
                            // under the same comma-decimal rule.
                            faturamento_para_fator_r.atividade = Convert.ToDouble(inicio.Replace(".", ""));

                            lista_faturamento_para_fator_r.Add(faturamento_para_fator_r);

                            count++; // Incrementa o contador apenas quando um número é encontrado
                            break;
                        }
                        contador++;
                    }

                }
            }

            // Saves the merged list and replaces it with the company's stored months plus computed
            // percentages.
            Fazer_os_calculos_media();
        }
        
        /// <summary>
        /// Persists the working list, reloads every stored month for empresa_cnpj, clears the grid
        /// and fills faturamento, percentual_mensal and the twelve-month fields of each record. It
        /// does not draw the grid; Exibir_os_dados_no_GRID must follow.
        /// </summary>
        public void Fazer_os_calculos_media()
        {
            // Must run before the reload, otherwise months parsed from PDFs would be lost when the
            // list is replaced.
            Gravar();

            lista_faturamento_para_fator_r = acesso_dados.SelecionarFatorR(empresa_cnpj);


            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = null;


            // Newest first; the twelve-month window below relies on this order, since later
            // positions are older months.
            lista_faturamento_para_fator_r = lista_faturamento_para_fator_r.OrderByDescending(vl => vl.apuracao).ToList();


            /////////////////////////////   CALCULAR   \\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\
            int contador = 0;
            // contador is the 1-based position of the current record in the sorted list.
            foreach (Acesso_dados.faturamento_para_fator_r calculo_folha in lista_faturamento_para_fator_r)
            {
                contador++;

                if (calculo_folha.apuracao == calculo_folha.apuracao)
                {

                    double faturamento = 0;

                    faturamento = calculo_folha.interno + calculo_folha.externo;
                    calculo_folha.faturamento = faturamento;

                    // Example: Salario 2800 and revenue 10000 gives 28.00. Zero Salario gives 0
                    // and both zero gives NaN; neither passes the > 0 test, so "100" is stored.
                    double percentual = (calculo_folha.Salario / faturamento) * 100;

                    if (percentual > 0)
                    {
                        calculo_folha.percentual_mensal = percentual.ToString("###0.00");
                    }
                    else
                    {
                        calculo_folha.percentual_mensal = "100";
                    }

                    ///////////////////////////   CALULAR 12 MESES   \\\\\\\\\\\\\\\\\\\\\\\\\\\\\
                    int primeiro = 0;

                    int segundo = 1;
                    double  valores_interno_externo = 0;
                    double  total_folha = 0;
                    double  valores_exitem = 0;

                    // Walks the whole list again; primeiro is the 1-based position of each
                    // candidate.
                    foreach (Acesso_dados.faturamento_para_fator_r lista_folhas in lista_faturamento_para_fator_r)
                    {
                        // Candidate folha is Salario + pro_labore + cpp + fgts; months with no
                        // folha are skipped and do not count toward the twelve.
                        double folha_valida = lista_folhas.Salario + lista_folhas.pro_labore + lista_folhas.cpp + lista_folhas.fgts;

                        primeiro++;

                        // Takes up to twelve months strictly older than the current one (position
                        // greater than contador) with folha above zero; segundo starts at 1, so it
                        // stops after twelve. Example: with fifteen stored months all having
                        // folha, the newest uses positions 2 to 13.
                        if (primeiro > contador && segundo <= 12 && folha_valida > 0)
                        {
                            segundo++;

                            valores_interno_externo = valores_interno_externo + (lista_folhas.interno + lista_folhas.externo);
                            total_folha = total_folha + (lista_folhas.Salario + lista_folhas.pro_labore + lista_folhas.cpp + lista_folhas.fgts);
                            valores_exitem++;
                        }
                    }

                    // Results are only set when exactly twelve qualifying older months exist;
                    // otherwise the twelve-month percentage is "100" and Anexo is left as stored.
                    if (total_folha > 0 && valores_interno_externo > 0 && valores_exitem == 12)
                    {
                        calculo_folha.total_folha_12_meses = total_folha;

                        calculo_folha.receita_bruta_acumulada_12_meses = valores_interno_externo;
                        // Example: total folha 36000 over revenue 120000 gives 30.00, which is
                        // above 28 and selects ANEXO V; 28.00 exactly selects ANEXO III.
                        double percentual_12_meses = (total_folha / valores_interno_externo) * 100;

                        calculo_folha.percentual_12_meses = percentual_12_meses.ToString("###0.00"); ;

                        if (percentual_12_meses > 28)
                        {
                            calculo_folha.Anexo = "ANEXO V";
                        }
                        else
                        {
                            calculo_folha.Anexo = "ANEXO III";
                        }
                    }
                    else
                    {
                        calculo_folha.percentual_12_meses = "100";
                    }
                }
            }


            Application.DoEvents();
        }

        /// <summary>
        /// Appends one grid row per record in current list order, with values in the designer's
        /// column order (ID first, ANEXO last). It does not clear existing rows; callers clear
        /// first.
        /// </summary>
        public void Exibir_os_dados_no_GRID()
        {
            foreach (Acesso_dados.faturamento_para_fator_r calculo_folha in lista_faturamento_para_fator_r)
            {
                double folha_valida = calculo_folha.Salario + calculo_folha.pro_labore + calculo_folha.cpp + calculo_folha.fgts;
                // Amounts use "###0.00" with the current culture's decimal separator; the
                // percentages and Anexo are the strings computed in Fazer_os_calculos_media.
                dataGridView1.Rows.Add(calculo_folha.id_sistema, calculo_folha.apuracao.ToString("yyyy/MM"), calculo_folha.interno.ToString("###0.00"), calculo_folha.externo.ToString("###0.00"), calculo_folha.faturamento.ToString("###0.00"), calculo_folha.Salario.ToString("###0.00"), calculo_folha.pro_labore.ToString("###0.00"), calculo_folha.cpp.ToString("###0.00"), calculo_folha.fgts.ToString("###0.00"), folha_valida.ToString("###0.00"), calculo_folha.percentual_mensal, calculo_folha.total_folha_12_meses.ToString("###0.00"), calculo_folha.receita_bruta_acumulada_12_meses.ToString("###0.00"), calculo_folha.percentual_12_meses, calculo_folha.Anexo);
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }

            // The ID column stays in the grid so Editar can read it, but is hidden.
            dataGridView1.Columns[0].Visible = false;

            if (txt_anexo.Text == "")
            {
                // Yellow marks a company for which BuscarAnexo added no anexo.
                txt_anexo.BackColor = Color.Yellow;
            }
            else
            {
                txt_anexo.BackColor = Color.White;
            }

            Application.DoEvents();
        }


        /// <summary>
        /// Scans the text for "MM/yyyy words (n) amount" entries; each amount goes into interno or
        /// externo depending on mercado, either overwriting the existing record for that month or
        /// appending a new one. Any other mercado value changes nothing.
        /// </summary>
        public void ExtrairValores(string texto, string cnpj, string mercado)
        {
            /////////////////////////////////////
            string pattern = @"(\d{2}/\d{4})\s[\w ]+\s \(\d+\)\s+((?:\d{1,3}\.?)*,\d{2})";

            // Encontrar correspondências na string
            MatchCollection matches_mercado = Regex.Matches(texto, pattern, RegexOptions.Multiline);


            // Iterar sobre as correspondências
            foreach (Match match in matches_mercado)
            {
                Acesso_dados.faturamento_para_fator_r faturamento_para_fator_r = new Acesso_dados.faturamento_para_fator_r();
                faturamento_para_fator_r.id_sistema = "";
                faturamento_para_fator_r.cnpj = cnpj;

                string mes_apuracao = match.Groups[1].Value;
                string valor_faturamento = match.Groups[2].Value;
                // Parsed with the invariant culture, e.g. "05/2023" becomes 1 May 2023, the same
                // key the other parsers use.
                faturamento_para_fator_r.apuracao = DateTime.ParseExact(mes_apuracao, "MM/yyyy", CultureInfo.InvariantCulture);

                string fatur_existe = "";

                if (mercado == "interno")
                {
                    // Same comma-decimal rule: "12.500,00" becomes "12500,00", read as 12500.
                    faturamento_para_fator_r.interno = Convert.ToDouble(valor_faturamento.Replace(".", ""));

                    foreach (Acesso_dados.faturamento_para_fator_r lista_faturamento_fator_r_interno in lista_faturamento_para_fator_r)
                    {
                        if (lista_faturamento_fator_r_interno.apuracao == DateTime.ParseExact(mes_apuracao, "MM/yyyy", CultureInfo.InvariantCulture))
                        {
                            // An existing month is updated in place; the new record is discarded.
                            lista_faturamento_fator_r_interno.interno = Convert.ToDouble(valor_faturamento.Replace(".", ""));

                            fatur_existe = "S";
                            break;
                        }
                    }

                    if (fatur_existe == "")
                    {
                        lista_faturamento_para_fator_r.Add(faturamento_para_fator_r);
                    }
                }

                if (mercado == "externo")
                {
                    faturamento_para_fator_r.externo = Convert.ToDouble(valor_faturamento.Replace(".", ""));

                    foreach (Acesso_dados.faturamento_para_fator_r lista_faturamento_fator_r_interno in lista_faturamento_para_fator_r)
                    {
                        if (lista_faturamento_fator_r_interno.apuracao == DateTime.ParseExact(mes_apuracao, "MM/yyyy", CultureInfo.InvariantCulture))
                        {
                            lista_faturamento_fator_r_interno.externo = Convert.ToDouble(valor_faturamento.Replace(".", ""));

                            fatur_existe = "S";
                            break;
                        }
                    }

                    if (fatur_existe == "")
                    {
                        lista_faturamento_para_fator_r.Add(faturamento_para_fator_r);
                    }
                }
            }
        }

        /// <summary>
        /// Joins the words PdfPig returns for the page, in that order and with nothing between
        /// them, then trims the result.
        /// </summary>
        static string ObterTextoOrdenado(Page page)
        {
            string textoOrdenado = string.Empty;
            IEnumerable<Word> words = page.GetWords();

            foreach (Word word in words) { textoOrdenado += word.Text + ""; }

            return textoOrdenado.Trim();
        }
        /// <summary>
        /// Yes opens a single-file picker and parses and shows that PDF; No opens a folder picker
        /// and parses every PDF in the folder and all subfolders, showing the grid once at the end.
        /// </summary>
        private void tool_escolher_arquivos_Click(object sender, EventArgs e)
        {
            txt_anexo.BackColor = Color.White;
            if (MessageBox.Show("Deseja escolher arquivo(s)?", "ATENÇÃO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                #region criar dialog para abrir e salvar arquivos
                // With Multiselect off, FileNames holds at most one path.
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = "Selecione os arquivos que deseja converter";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;
                #endregion

                DialogResult dr = openFileDialog1.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in openFileDialog1.FileNames)
                    {
                        // Each parse clears the grid and recomputes, so the display call right
                        // after it shows the state after this file.
                        pdfLeitura(file);
                        Exibir_os_dados_no_GRID();
                    }
                }

            }
            else
            {
                DialogResult dr = folderBrowserDialog1.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // Caminho para a pasta
                    string caminhoPasta = @folderBrowserDialog1.SelectedPath;

                    // Criar um objeto DirectoryInfo para a pasta
                    DirectoryInfo diretorio = new DirectoryInfo(caminhoPasta);

                    // Obter todos os arquivos PDF na pasta e em todas as subpastas
                    FileInfo[] arquivosPDF = diretorio.GetFiles("*.pdf", SearchOption.AllDirectories);

                    foreach (FileInfo arquivo in arquivosPDF)
                    {
                        // Files are parsed in the order GetFiles returns them; each saves and
                        // reloads, so a later file can overwrite an earlier file's values for the
                        // same month.
                        pdfLeitura(arquivo.FullName);
                    }

                    Exibir_os_dados_no_GRID();
                }
            }
        }

        private void tool_importarPastas_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the same working list to three bulk calls in a fixed order: insert, update, then
        /// insert of the tax records.
        /// </summary>
        public void Gravar()
        {
            acesso_dados.InserirFatorREmMassa(lista_faturamento_para_fator_r);
            acesso_dados.AtualizarRegistrosEmMassa(lista_faturamento_para_fator_r);
            acesso_dados.InserirFatorREmMassa_impostos(lista_faturamento_para_fator_r);
        }

        /// <summary>
        /// Opens the entry form as an MDI sibling titled with the button text ("INCLUIR" or
        /// "EDITAR"), passes the CNPJ and shows its delete button only when editing, then copies
        /// the selected row into it.
        /// </summary>
        private void tool_lancar_Click(object sender, EventArgs e)
        {
            FrmCalculo_fator_R_lancar frmFator_R = new FrmCalculo_fator_R_lancar();
            frmFator_R.MdiParent = this.MdiParent;
            frmFator_R.Text = tool_lancar.Text;
            frmFator_R.cnpj_lancado = empresa_cnpj;
            if (tool_lancar.Text == "EDITAR")
            {
                frmFator_R.btnExcluir.Visible = true;
            }

            frmFator_R.Show();
            // The new form must be open before Editar looks it up through Application.OpenForms.
            Application.DoEvents();
            Editar();
        }

        /// <summary>
        /// Copies the selected grid row into the open entry form, but only when the first selected
        /// cell is in the PERÍODO column.
        /// </summary>
        public void Editar()
        {
            // Verifica se o formulário já está aberto
            var frmFator_R = Application.OpenForms["FrmCalculo_fator_R_lancar"] as FrmCalculo_fator_R_lancar;


            if (frmFator_R != null)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    var selectedCell = dataGridView1.SelectedCells[0];
                    if (selectedCell.ColumnIndex == 1)
                    {
                        var selectedCell2 = dataGridView1.SelectedCells[0];
                        DataGridViewRow row = dataGridView1.Rows[selectedCell2.RowIndex];

                        frmFator_R.id_sistema = row.Cells["ID"].Value.ToString();
                        frmFator_R.dt_apuracao.Text = row.Cells["PERIODO"].Value.ToString();
                        frmFator_R.fat_interno.Text = row.Cells["INTERNO"].Value.ToString();
                        frmFator_R.fat_externo.Text = row.Cells["EXT"].Value.ToString();

                        // Cells are looked up by column Name, which the designer set to "SALÁRIO"
                        // and "PRÓ" for the SALARIO and PRO columns.
                        frmFator_R.txt_folha.Text = row.Cells["SALÁRIO"].Value.ToString();
                        frmFator_R.txt_prolabore.Text = row.Cells["PRÓ"].Value.ToString();
                        frmFator_R.txt_cpp.Text = row.Cells["CPP"].Value.ToString();
                        frmFator_R.txt_fgts.Text = row.Cells["FGTS"].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure the CNPJ is in the company list: if absent, imports it through
        /// Importar_cadastro_empresa_da_receitaFederal, reloads the list, shows the name and runs
        /// BuscarAnexo. If already present nothing on screen changes here.
        /// </summary>
        public void BuscarEmpresa_no_cadastro(string cnpj)
        {
            acesso_dados.SelecionarTodasEmpresas();

            string empresa_existe = "";
            foreach (W_classes.minhareceita.Empresa enterprise in acesso_dados.listaEmpresas)
            {
                if (enterprise.Cnpj == cnpj)
                {
                    empresa_existe = "S";
                    break;
                }
            }

            if (empresa_existe == "")
            {
                acesso_dados.Importar_cadastro_empresa_da_receitaFederal("", cnpj, "");
                acesso_dados.SelecionarTodasEmpresas();

                foreach (W_classes.minhareceita.Empresa enterprise in acesso_dados.listaEmpresas)
                {
                    if (enterprise.Cnpj == cnpj)
                    {
                        txtRazaoSocial.Text = acesso_dados.EncryptString(enterprise.RazaoSocial);
                        cnpj = enterprise.Cnpj;
                        BuscarAnexo(cnpj);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Runs on every change of the company code, including each typed character and assignments
        /// made by BuscarAnexo.
        /// </summary>
        private void txt_pesquisaCodigoNome_TextChanged(object sender, EventArgs e)
        {
            BuscarEmpresa_com_lancamento();
        }

        /// <summary>
        /// Resets the grid, anexo box, name and working list, then, when a company's
        /// id_sistema_interno matches the code typed, loads its CNPJ, anexo, stored months and
        /// computed percentages and shows them. An unmatched code leaves everything empty and
        /// empresa_cnpj unchanged.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {

            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = null;

            txt_anexo.Text = "";
            txt_anexo.BackColor = Color.White;

            txtRazaoSocial.Text = "";
            lista_faturamento_para_fator_r.Clear();
            acesso_dados.SelecionarTodasEmpresas();
            foreach (W_classes.minhareceita.Empresa enterprise in acesso_dados.listaEmpresas)
            {
                if (txtCodigoEmpresa.Text == enterprise.id_sistema_interno.ToString())
                {

                    txtRazaoSocial.Text = acesso_dados.EncryptString(enterprise.RazaoSocial);
                    empresa_cnpj = enterprise.Cnpj;

                    BuscarAnexo(empresa_cnpj);


                    // This list is saved back and reloaded again inside Fazer_os_calculos_media.
                    lista_faturamento_para_fator_r = acesso_dados.SelecionarFatorR(empresa_cnpj);


                    Fazer_os_calculos_media();

                    Exibir_os_dados_no_GRID();

                    break;
                }
            }
        }

        /// <summary>
        /// Deletes one stored record by id and reloads the current company from the code box.
        /// </summary>
        public void Excluir_lancamento(string id_sistema)
        {
            acesso_dados.DeletarFatorR(id_sistema);
            BuscarEmpresa_com_lancamento();
        }

        /// <summary>
        /// The button reads "EDITAR" when the first selected cell is in the PERÍODO column and
        /// "INCLUIR" otherwise; tool_lancar_Click and Editar depend on this.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.SelectedCells.Count > 0)
            {
                var selectedCell = dataGridView1.SelectedCells[0];
                if (selectedCell.ColumnIndex == 1)
                {
                    tool_lancar.Text = "EDITAR";
                }
                else
                {
                    tool_lancar.Text = "INCLUIR";
                }
            }
        }

        /// <summary>
        /// Deletes every stored record for empresa_cnpj as set by the last lookup or PDF read; the
        /// grid keeps its rows until the next lookup.
        /// </summary>
        private void tool_excluir_Click(object sender, EventArgs e)
        {
            acesso_dados.DeletarFatorR_por_cnpj(empresa_cnpj);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the "ANEXO:" label's Click; shows the CNAE summary built by BuscarAnexo.
        /// </summary>
        private void txt_anexo_Click(object sender, EventArgs e)
        {
            MessageBox.Show(empresa, "ATENÇÃO");
        }

        private void tool_consulta_Click(object sender, EventArgs e)
        {
            FrmCalculo_fator_consulta frmcalculo_fator_consulta = new FrmCalculo_fator_consulta();
            frmcalculo_fator_consulta.MdiParent = MdiParent;
            frmcalculo_fator_consulta.Show();
        }

        /// <summary>
        /// Loads the tax records into acesso_dados first, since the report reads
        /// acesso_dados.lista_faturamento_para_fator_r_impostos.
        /// </summary>
        private void tool_relatorio_excel_Click(object sender, EventArgs e)
        {
            acesso_dados.SelecionarFatorR_impostos(empresa_cnpj);
            Relatorio_excel_simples_nacional(txtRazaoSocial.Text, empresa_cnpj);
        }


        /// <summary>
        /// Asks for a target path, builds one worksheet with a title, company name and formatted
        /// CNPJ, header cells from array_relatorio_complementar and one row per tax record (newest
        /// first), then saves. Cancelling the dialog writes nothing; errors are shown in a message
        /// box.
        /// </summary>
        public void Relatorio_excel_simples_nacional(string empresa, string cnpj)
        {
            string caminho_excel = "";
            // Exibir a caixa de diálogo para salvar o arquivo
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Salvar Arquivo Excel";
                saveFileDialog.FileName = "FATOR_R_" + DateTime.Now.ToString("dd/MM/yyyy") + ".xlsx";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    caminho_excel = saveFileDialog.FileName;
                }
            }

            if (caminho_excel != "")
            {
                try
                {
                    string pattern_escape = @"[^a-zA-Z0-9\.]";
                    Regex regex_escape = new Regex(pattern_escape);

                    // Forces a single .xlsx extension: "relatorio.xls" becomes "relatorio.xlsx",
                    // and "relatorio.xlsx" is stripped and re-added unchanged.
                    string nome_arquivo = caminho_excel.Replace(".xlsx", "").Replace(".xls", "") + ".xlsx";

                    using (ExcelPackage excelPackage = new ExcelPackage())
                    {
                        #region planilha 1
                        ExcelWorksheet worksheet1 = excelPackage.Workbook.Worksheets.Add("FATOR_R");

                        worksheet1.Cells["A1"].Value = "RELATÓRIO DE FATOR_R";
                        worksheet1.Cells["A2"].Value = "EMPRESA:";
                        worksheet1.Cells["B2"].Value = acesso_dados.EncryptString(empresa);
                        // The digits-only CNPJ is parsed as a number and masked, e.g.
                        // "01234567000189" becomes "01.234.567/0001-89", the mask restoring the
                        // leading zero; an empty or non-numeric CNPJ throws and is caught below.
                        worksheet1.Cells["B3"].Value = acesso_dados.EncryptString(Convert.ToUInt64(cnpj).ToString(@"00\.000\.000\/0000\-00"));

                        //EXCEL CONGELAR COLUNA
                        worksheet1.View.FreezePanes(4, 1);


                        //EXCEL FILTRO DE PESQUISA
                        worksheet1.Cells["A4:Z4"].AutoFilter = true;


                        int linha = 0;

                        Application.DoEvents();

                        int inicio_aray = 0;
                        string cabecalho_aray = "";
                        int numero_de_caracteres = 0;
                        // For columns A to Z, inicio_aray is the 0-based column index; columns
                        // with a matching array row get its header and width, e.g. C gets "IRPJ*"
                        // width 20, while L to Z get an empty header and width 5.
                        for (char letra = 'A'; letra <= 'Z'; letra++)
                        {
                            int linhas = array_relatorio_complementar.GetLength(0);

                            // Percorrer todas as linhas e colunas
                            for (int linhasCaracter = 0; linhasCaracter < linhas; linhasCaracter++)
                            {
                                if (inicio_aray == linhasCaracter)
                                {
                                    cabecalho_aray = array_relatorio_complementar[linhasCaracter, 0];
                                    numero_de_caracteres = Convert.ToInt32(array_relatorio_complementar[linhasCaracter, 1]);
                                }
                            }

                            worksheet1.Cells[letra + "5"].Value = cabecalho_aray;
                            worksheet1.Cells[letra + "5"].Style.Font.Bold = true;
                            worksheet1.Column(inicio_aray + 1).Width = numero_de_caracteres;
                            inicio_aray++;

                            cabecalho_aray = "";
                            // Reset default so columns past the array fall back to width 5.
                            numero_de_caracteres = 5;

                        }

                        linha = 4;
                        List<Acesso_dados.faturamento_para_fator_r> lista_faturamento_para_fator_r_imposto = acesso_dados.lista_faturamento_para_fator_r_impostos.OrderByDescending(vl => vl.apuracao).ToList();
                        foreach (Acesso_dados.faturamento_para_fator_r lista_faturamento_para_fator_r_imposto3 in lista_faturamento_para_fator_r_imposto)
                        {
                            try
                            {
                                // The inner loop runs once because of the break; letra only walks
                                // the columns of one row.
                                for (char letra = 'A'; letra <= 'Z'; letra++)
                                {
                                    worksheet1.Column(linha).AutoFit();
                                    // The post-increment writes the value in the current column
                                    // and moves on, so each format line after it applies to the
                                    // next column, the one receiving the following value.
                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.apuracao.ToString("yyyy/MM");
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.atividade;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.irpj;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    // Round-trips through "###0.00" to round csll to two decimals,
                                    // e.g. 12.345 becomes 12.35.
                                    worksheet1.Cells[letra++ + linha.ToString()].Value = Convert.ToDouble(lista_faturamento_para_fator_r_imposto3.csll.ToString("###0.00"));
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.cofins;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.pis_pasep;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.inss_cpp;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.icms;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.ipi;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.iss;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    worksheet1.Cells[letra++ + linha.ToString()].Value = lista_faturamento_para_fator_r_imposto3.total_impostos;
                                    worksheet1.Cells[letra + linha.ToString()].Style.Numberformat.Format = "#,##0.00";

                                    linha++;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failing record shows a message and the loop continues with the
                                // next one.
                                string mensagem = "Erro ao gravar o registro: " + ex.Message + ". Detalhes do erro: " + ex.StackTrace;
                                System.Windows.Forms.MessageBox.Show(mensagem, "ATENÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Written only after all rows; an exception before this point leaves no
                        // file.
                        excelPackage.SaveAs(new FileInfo(nome_arquivo));

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = "Erro ao gravar o registro: " + ex.Message + ". Detalhes do erro: " + ex.StackTrace;
                    System.Windows.Forms.MessageBox.Show(mensagem, "ATENÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

        }
    }
}
