/*
 * Builds an audit workbook with EPPlus from the records in lista_PlanilhaMatriz. It writes one
 * sheet row per record and paints the CFOP, BC_ICMS and Valor_ICMS cells yellow when they differ
 * from the next one or two records, then saves the file under the folder in local and tries to
 * open it. The column layout comes from columnLayout and the header text from form controls and
 * dataAccess.EncryptString, so those must be ready before Relatorio_excel_MATRIZ runs. Around it
 * sit CFOP lookups over string tables, LerCSV, which refills productRecords from a semicolon file
 * keeping recent dates only, and text scores: token overlap after NormalizeText, plus TF-IDF
 * vectors compared by cosine for two or four texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorveRen.Integrações;
using LorveRen.W_classes;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;
using Npgsql;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {

        /// <summary>
        /// Errors on a single record are shown and the loop moves on to the next record. Errors in
        /// the header, the column layout or saving are caught by the outer handler and shown in a
        /// message box instead of reaching the caller.
        /// </summary>
        public void Relatorio_excel_MATRIZ()
        {
            {

                // Gera o timestamp
                string hora_sistema = DateTime.Now.ToString("dd-MM-yyyy HH_mm");
                // The minute-level timestamp uses an underscore instead of a colon, since Windows
                // file names cannot hold ':'. Two reports made in the same minute get the same
                // file name.
                string caminhoArquivo = local + @"\Auditoria_Digital_" + hora_sistema + ".xlsx";

                if (caminhoArquivo != "")
                {

                    try
                    {

                        /// ---------- Inicio das verificações da data do excel ---------------

                        string padrao = @"\d{2} - \d{2} - \d{4} \d{2}:\d{2}"; // Exemplo de padrão de data

                        var regex = new System.Text.RegularExpressions.Regex(padrao);

                        // Replace removes every '.xlsx' or '.excel' in the path and then one
                        // '.xlsx' is appended. This is the path the package is saved to and later
                        // opened from.
                        string caminhoArquivoXlsx = caminhoArquivo.Replace(".xlsx", "").Replace(".excel", "") + ".xlsx";

                        /// ---------- final das verificações da data do excel ---------------

                        // Cria o pacote Excel
                        using (var package = new OfficeOpenXml.ExcelPackage())
                        {
                            // The workbook has a single worksheet, and every cell written below
                            // goes into it.
                            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Auditoria Empresa Exemplo");

                            worksheet.Cells["A1"].Value = "EMPRESA EXEMPLO";
                            worksheet.Cells["A1"].Style.Font.Bold = true;

                            worksheet.Cells["A2"].Value = "CNPJ: 00.000.000/0000-00";
                            worksheet.Cells["A2"].Style.Font.Bold = true;

                            // Row 3 joins the client code with the encrypted company name. B1
                            // holds the encrypted, punctuated CNPJ; both come from
                            // dataAccess.EncryptString.
                            worksheet.Cells["A3"].Value = txt_cod_cliente.Text + " - " + dataAccess.EncryptString(txtRazaoSocial.Text);
                            // Cnpj_auditoria must parse as an unsigned integer. The custom format
                            // pads it to 14 digits and inserts the punctuation, so 1234 becomes
                            // 00.000.000/0012-34 before encryption. A non-numeric value throws
                            // here and ends the whole report in the outer catch.
                            worksheet.Cells["B1"].Value = dataAccess.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));

                            /// -- congelar a primeira linha
                            worksheet.View.FreezePanes(4, 1);
                            /// -- final congelar a primeira linha

                            /// -- Colocar o filtro
                            worksheet.Cells["A4:CI4"].AutoFilter = true;

                            /// --- Final o filtro

                            /// Definir o cabeçalhos das colunas ------------------------------------------------------------
                            int linha_atual_colunas = 0;

                            string titulo_coluna = "";

                            int tamanho = 0;

                            // Each row of columnLayout is a [title, width] pair. The width text
                            // goes through Convert.ToInt32, so a non-numeric width stops the
                            // report before any record is written.
                            for (int i = 0; i < columnLayout.GetLength(0); i++)
                            {
                                titulo_coluna = columnLayout[i, 0];

                                tamanho = Convert.ToInt32(columnLayout[i, 1]);

                                // ColumnLetter counts from 0 while EPPlus's Column() counts from
                                // 1, hence the +1 on the width line for the same column.
                                string coluna = ColumnLetter(linha_atual_colunas);

                                // Headers go in row 4, the row that carries the AutoFilter. It
                                // sits right under rows 1 to 3, which FreezePanes(4, 1) keeps
                                // fixed while scrolling.
                                worksheet.Cells[coluna + "4"].Value = titulo_coluna;
                                worksheet.Cells[coluna + "4"].Style.Font.Bold = true;

                                worksheet.Column(linha_atual_colunas + 1).Width = tamanho;
                                linha_atual_colunas = linha_atual_colunas + 1;
                            }
                            /// fim das colunas ------------------------------------------------------------


                            /// --- Trabalhar nas Linhas -----
                            int row = 4;


                            /// Primeiro montarei a lista de colunas

                            List<string> alfabeto = new List<string>();

                            // Precomputes letters for indexes 0 to 499, that is A through SF. Each
                            // record uses only the first 53 entries, A to BA.
                            for (int i = 0; i < 500; i++)
                            {
                                alfabeto.Add(ColumnLetter(i));
                            }
                            /// Fim montagem da lista de colunas

                            int indice_planilha = 0;
                            // totalsource bounds the look-ahead below. indice_planilha must match
                            // the position of p in the list for the neighbour look-ups to hit the
                            // right records.
                            int totalsource = lista_PlanilhaMatriz.Count;


                            double quantas_linhas = 0;

                            // The three flags are declared outside the loop so their values
                            // survive from one record to the next.
                            bool CFOP_verde = false;

                            bool BC_ICMS_verde = false;
                            bool Valor_ICMS_verde = false;

                            foreach (PlanilhaMatriz p in lista_PlanilhaMatriz)
                            {
                                // Reset for each record. It becomes 'true' when any highlight is
                                // applied and is written to the last column.
                                string excel_status = "";

                                // Pumps pending window messages on each record so the form stays
                                // responsive while a long list is written.
                                Application.DoEvents();

                                try
                                {
                                    // Verifica se existe o próximo elemento
                                    PlanilhaMatriz atual = p;

                                    // Look-ahead by index: with 5 records, index 3 sees index 4 as
                                    // proxima_linha and null after it, and index 4 sees null for
                                    // both. The last records therefore compare against fewer
                                    // neighbours.
                                    PlanilhaMatriz proxima_linha = indice_planilha < totalsource - 1 ? lista_PlanilhaMatriz[indice_planilha + 1] : null;

                                    PlanilhaMatriz linha_depois_da_proxima = indice_planilha < totalsource - 2 ? lista_PlanilhaMatriz[indice_planilha + 2] : null;

                                    /// ------ ICMS ---------------
                                    /// Verificar se base de calculo do meu nota em branco e a segunda nota igual!
                                    /// 

                                    if (atual.arquivo == "ICMS")
                                    {
                                        // These three flags live outside the loop and are reset
                                        // only here, on an ICMS row. An ICMSST row therefore still
                                        // carries BC_ICMS_verde and Valor_ICMS_verde from the last ICMS
                                        // row above it. Once an ICMSST row sets CFOP_verde, it
                                        // stays true until the next ICMS row.
                                        BC_ICMS_verde = false;
                                        Valor_ICMS_verde = false;
                                        CFOP_verde = false;
                                        /// verificar a segunda nota.

                                        if (proxima_linha != null && atual.BC_ICMS != proxima_linha.BC_ICMS)
                                        {
                                            BC_ICMS_verde = true;
                                        }

                                        /// verificar a terceira nota se a primeira for igual!
                                        if (linha_depois_da_proxima != null && atual.BC_ICMS != linha_depois_da_proxima.BC_ICMS)
                                        {
                                            BC_ICMS_verde = true;
                                        }

                                        // An F1.5 record two places ahead overrides both earlier
                                        // checks. The flag is cleared and set again only if the
                                        // next two records differ from each other. For example, BC
                                        // 100, 80, 80 with the third on F1.5 ends false, while
                                        // 100, 80, 90 ends true.
                                        if (linha_depois_da_proxima != null && linha_depois_da_proxima.Tributacao == "F1.5 - Sem débito de ICMS nem cálculo de ICMS")
                                        {
                                            BC_ICMS_verde = false;

                                            // proxima_linha cannot be null here. linha_depois_da_proxima is
                                            // non-null only when indice_planilha < totalsource -
                                            // 2, and that also meets the bound for proxima_linha.
                                            if (proxima_linha.BC_ICMS != linha_depois_da_proxima.BC_ICMS)
                                            {
                                                BC_ICMS_verde = true;
                                            }
                                        }
                                        ///
                                        if (proxima_linha != null && atual.Valor_ICMS != proxima_linha.Valor_ICMS)
                                        {
                                            // Valor_ICMS_verde tracks differences in Valor_ICMS, and
                                            // below it highlights the Valor_ICMS cell.
                                            Valor_ICMS_verde = true;
                                        }

                                        /// verificar a terceira nota se a primeira for igual!
                                        if (linha_depois_da_proxima != null && atual.Valor_ICMS != linha_depois_da_proxima.Valor_ICMS)
                                        {
                                            Valor_ICMS_verde = true;
                                        }

                                        // Same F1.5 override as for BC_ICMS, applied to
                                        // Valor_ICMS.
                                        if (linha_depois_da_proxima != null && linha_depois_da_proxima.Tributacao == "F1.5 - Sem débito de ICMS nem cálculo de ICMS")
                                        {
                                            Valor_ICMS_verde = false;

                                            if (proxima_linha.Valor_ICMS != linha_depois_da_proxima.Valor_ICMS)
                                            {
                                                Valor_ICMS_verde = true;
                                            }
                                        }
                                    }

                                    if (atual.arquivo == "ICMSST")
                                    {
                                        /// verificar a segunda nota.

                                        if (proxima_linha != null && atual.CFOP != proxima_linha.CFOP)
                                        {
                                            // CFOP codes are compared as ordinal strings, so
                                            // surrounding spaces or different zero padding count
                                            // as a difference.
                                            CFOP_verde = true;
                                        }

                                        /// verificar a terceira nota se a primeira for igual!
                                        if (linha_depois_da_proxima != null && atual.CFOP != linha_depois_da_proxima.CFOP)
                                        {
                                            CFOP_verde = true;
                                        }

                                    }


                                    // Each field of the record is copied into a local before
                                    // writing. The order of the writes below, not these names,
                                    // decides the columns.
                                    int id = 0;
                                    string arquivo = "";
                                    string data = "";

                                    string operacao = "";

                                    string NFe_Emitente_CNPJ = "";

                                    string NFe_Emitente_UF = "";

                                    string Emitente_Nome = "";

                                    string Cod_Prod = "";

                                    string Codigo_Barra = "";

                                    string Unidade = "";

                                    double Quantidade = 0;

                                    string Descricao = "";

                                    string Natureza_Operacao = "";

                                    string NCM = "";

                                    string CEST = "";

                                    string CST = "";

                                    string Serie = "";

                                    string Numero = "";

                                    string CFOP = "";

                                    string Tributacao = "";

                                    string detalhe = "";

                                    double valor_unitario = 0;

                                    double Valor_Produto = 0;

                                    double BC_ICMS = 0;

                                    double Valor_ICMS = 0;

                                    double Aliquota_ICMS = 0;

                                    double Valor_ICMS_ST = 0;

                                    double Valor_FCP_ST = 0;

                                    double IPI = 0;

                                    double seguro = 0;

                                    double frete = 0;

                                    double Aliquota_FCP = 0;

                                    double Valor_FCP = 0;

                                    double outras = 0;

                                    double desconto = 0;

                                    double MVA = 0;

                                    double BC_ICMS_S = 0;

                                    double valor_ICMS_Reterido = 0;

                                    string descricao_portaria = "";

                                    double aliquota_simples_nacional = 0;

                                    double ICMS_simples_Nacioanal = 0;

                                    double total = 0;

                                    double valor_dfe = 0;

                                    string inf_Simples_Nacional = "";

                                    string inf_adicional_pedido_compra = "";

                                    string CPF = "";

                                    string Tipo_Frete = "";
                                    string IE = "";
                                    double pICMSUFDest = 0;
                                    double pICMSInter = 0;


                                    string Chave_NFe = "";

                                    id = p.Id_Planilha;

                                    arquivo = p.arquivo;

                                    // The date goes into the sheet as dd/MM/yyyy text, not as a
                                    // date value.
                                    data = p.Data.ToString("dd/MM/yyyy");

                                    operacao = p.Operacao;


                                    NFe_Emitente_CNPJ = p.CNPJ;

                                    NFe_Emitente_UF = p.UF;
                                    Emitente_Nome = p.Razao_Social;

                                    Cod_Prod = p.Cod_Prod;

                                    Codigo_Barra = p.Codigo_Barra;

                                    Unidade = p.Unidade;

                                    Quantidade = p.Quantidade;

                                    Descricao = p.Descricao;


                                    Natureza_Operacao = p.Natureza_Operacao;

                                    NCM = p.NCM;

                                    CEST = p.CEST;

                                    CST = p.CST;

                                    Serie = p.Serie;

                                    Numero = p.Numero;

                                    CFOP = p.CFOP;

                                    Tributacao = p.Tributacao;

                                    detalhe = p.Detalhe;

                                    valor_unitario = p.Valor_Unitario;

                                    BC_ICMS = p.BC_ICMS;

                                    Valor_ICMS = p.Valor_ICMS;

                                    Aliquota_ICMS = p.Aliquota_ICMS;

                                    Valor_ICMS_ST = p.Valor_ICMS_ST;

                                    Valor_FCP_ST = p.Valor_FCP_ST;

                                    Valor_Produto = p.Valor_Produto;

                                    IPI = p.IPI;

                                    seguro = p.Seguro;

                                    frete = p.Frete;

                                    Aliquota_FCP = p.Aliquota_FCP;

                                    Valor_FCP = p.Valor_FCP;

                                    outras = p.Outras;

                                    desconto = p.Desconto;



                                    MVA = p.MVA;

                                    BC_ICMS_S = p.BC_ICMSR;

                                    valor_ICMS_Reterido = p.Valor_ICMSR;

                                    descricao_portaria = p.Descricao_Portaria;

                                    aliquota_simples_nacional = p.Aliquota_SN;

                                    ICMS_simples_Nacioanal = p.Valor_ICMS_SN;

                                    total = p.Total;

                                    valor_dfe = p.Valor_DANFE;

                                    inf_Simples_Nacional = p.Inf_Adicional_Simples;

                                    inf_adicional_pedido_compra = p.Inf_Adicional_Ordinario;

                                    CPF = p.CPF_IE;

                                    Tipo_Frete = p.Mod_Frete;

                                    IE = p.IE;
                                    pICMSUFDest = p.pICMSUFDest;
                                    pICMSInter = p.pICMSInter;


                                    Chave_NFe = p.Chave_NFe;

                                    // --- USO DA PLANILHA --- //

                                    int i = 0;

                                    // i walks alfabeto one column per write: id lands in A,
                                    // arquivo in B, Numero in R, CFOP in S, BC_ICMS in X,
                                    // Valor_ICMS in Y, Chave_NFe in AZ and excel_status in BA.
                                    // Inserting or removing a write shifts every later column away
                                    // from the headers taken from columnLayout.
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = id;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = arquivo;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = data;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = operacao;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = NFe_Emitente_CNPJ;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = NFe_Emitente_UF;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Emitente_Nome;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Cod_Prod;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Codigo_Barra;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Unidade;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Quantidade;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Descricao;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Natureza_Operacao;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = NCM;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = CEST;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = CST;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Serie;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Numero;

                                    // Styles alfabeto[i] without advancing i, so the fill lands on
                                    // the cell the next line fills with CFOP, column S.
                                    // excel_status records that the row has at least one
                                    // highlight.
                                    if (CFOP_verde == true)
                                    {
                                        worksheet.Cells[alfabeto[i] + row.ToString()].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        worksheet.Cells[alfabeto[i] + row.ToString()].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Yellow);
                                        excel_status = "true";
                                    }



                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = CFOP;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Tributacao;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = detalhe;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = valor_unitario;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Valor_Produto;

                                    // Same pattern for BC_ICMS in column X: the style is set
                                    // first, then the value write advances i.
                                    if (BC_ICMS_verde == true)
                                    {
                                        worksheet.Cells[alfabeto[i] + row.ToString()].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        worksheet.Cells[alfabeto[i] + row.ToString()].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Yellow);
                                        excel_status = "true";
                                    }

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = BC_ICMS;

                                    // Same pattern for Valor_ICMS in column Y.
                                    if (Valor_ICMS_verde == true)
                                    {
                                        worksheet.Cells[alfabeto[i] + row.ToString()].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        worksheet.Cells[alfabeto[i] + row.ToString()].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Yellow);
                                        excel_status = "true";
                                    }
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Valor_ICMS;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Aliquota_ICMS;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Valor_ICMS_ST;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Valor_FCP_ST;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = IPI;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = seguro;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = frete;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Aliquota_FCP;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Valor_FCP;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = outras;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = desconto;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = MVA;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = BC_ICMS_S;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = valor_ICMS_Reterido;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = descricao_portaria;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = aliquota_simples_nacional;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = ICMS_simples_Nacioanal;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Valor_FCP;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = total;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = valor_dfe;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = inf_Simples_Nacional;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = inf_adicional_pedido_compra;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = CPF;


                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Tipo_Frete;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = IE;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = pICMSUFDest;
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = pICMSInter;

                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = Chave_NFe;

                                    // Column BA holds 'true' when any of the three highlights was
                                    // applied to this row, otherwise an empty string. It lies
                                    // inside the A4:CI4 filter range, so flagged rows can be
                                    // selected there.
                                    worksheet.Cells[alfabeto[i++] + row.ToString()].Value = excel_status;



                                    // Advanced only after all writes succeed. If an exception is
                                    // caught for this record, indice_planilha and row keep their
                                    // values for the next one.
                                    indice_planilha++;


                                    quantas_linhas = quantas_linhas + 1;



                                    // An ICMSST record takes two sheet rows: its own, and one
                                    // beneath it. That row holds only the note number in AC and,
                                    // when either ICMS flag is still set from the last ICMS
                                    // record, 'true' in AD. AC and AD are fixed addresses, not
                                    // taken from the i counter.
                                    if (p.arquivo == "ICMSST")
                                    {
                                        row++;

                                        worksheet.Cells["AC" + row.ToString()].Value = p.Numero;
                                        if (BC_ICMS_verde == true || Valor_ICMS_verde == true)
                                        {
                                            worksheet.Cells["AD" + row.ToString()].Value = "true";
                                        }

                                    }

                                    row++;
                                }
                                catch (System.Exception ex)
                                {
                                    // A failure on one record is shown and the loop continues with
                                    // the next, so a bad list can raise one message box per
                                    // record.
                                    string mensagem = "Erro ao gerar Auditoria: " + ex.Message + "-- Aconteceu no : " + ex.StackTrace;

                                    MessageBox.Show(mensagem, "Aviso do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }

                            // Zoom is a view setting stored in the file; it does not change cell
                            // content.
                            worksheet.View.ZoomScale = 85;


                            package.SaveAs(new FileInfo(caminhoArquivoXlsx));

                            try
                            {
                                // Opens the saved file with the program the system associates with
                                // .xlsx. Any failure here is ignored because the file is already
                                // saved.
                                Process.Start(caminhoArquivoXlsx);
                            }
                            catch (System.Exception)
                            {
                            }


                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Shows the message and stack trace of any failure outside the record loop
                        // instead of letting it propagate.
                        string mensagem = "Erro ao gerar Auditoria: " + ex.Message + "-- Aconteceu no : " + ex.StackTrace;
                        MessageBox.Show(mensagem, "Aviso do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
        }


        /// <summary>
        /// Scores how many words the texts in textos share. Each text is normalized, split on
        /// spaces and reduced to a set. The number of words found in two or more texts is then
        /// divided by the number of distinct words overall. texto1 and texto2 take part only in the
        /// equality check. Example: 'AGUA MINERAL 500ML' and 'AGUA MINERAL' give sets {AGUA,
        /// MINERAL, ,ML} and {AGUA, MINERAL}, so 2 shared words of 3 distinct, about 0.667.
        /// </summary>
        private static double ScoreTokenOverlap(string texto1, string texto2, params string[] textos)
        {
            // Sets drop repeats inside a text, so a word counts once per text however often it
            // appears there.
            List<HashSet<string>> todosOsTextos = textos.Select(t => new HashSet<string>(NormalizeText(t).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToList();

            // A word counts as common when it shows up in more than one set, that is in at least
            // two of the texts.
            double palavrasComuns = todosOsTextos
                .SelectMany(set => set)
                .GroupBy(palavra => palavra)
                .Count(g => g.Count() > 1);

            double totalPalavrasUnicas = todosOsTextos
                .SelectMany(set => set)
                .Distinct()
                .Count();

            // With no words at all, including an empty textos, the score is 0 rather than NaN from
            // 0/0.
            double percentualGeral = totalPalavrasUnicas == 0 ? 0 : (palavrasComuns / totalPalavrasUnicas);

            /// PERCENTUAL FIXO PELA COMPARAÇÃO DO TEXTO
            /// SE FOR IGUAL AUMENTA!
            if (texto1 == texto2)
            {
                // Exact, case-sensitive equality of texto1 and texto2 scales the score by 1.5, so
                // the result can reach 1.5 instead of topping out at 1.
                percentualGeral = percentualGeral * 1.5;
            }

            return percentualGeral;
        }


        /// <summary>
        /// Prepares text for token comparison: upper case (culture-sensitive), punctuation removed
        /// and digit runs replaced. \w keeps letters with accents, digits and underscores.
        /// </summary>
        private static string NormalizeText(string texto)
        {
            // Null, empty or all-blank input returns an empty string, which then splits into no
            // words.
            if (string.IsNullOrWhiteSpace(texto)) return "";

            /// Transforma o texto em maiúsculo!

            texto = texto.ToUpper();

            // Remove pontuações
            texto = Regex.Replace(texto, @"[^\w\s]", "");

            /// Substitui números com qualquer quantidade de dígitos, sejam inteiros ou decimais
            texto = Regex.Replace(texto, @"\d+(\.\d+)?", ",").Trim();


            // Punctuation is stripped before numbers are replaced, so '1.5' has already become
            // '15' and turns into a single ','. That comma is not removed afterwards, so
            // standalone numbers become a ',' token that any two texts with numbers share.
            return texto;
        }



        /// <summary>
        /// Converts a zero-based column index to spreadsheet letters in bijective base 26: 0 is A,
        /// 25 is Z, 26 is AA, 52 is BA.
        /// </summary>
        private string ColumnLetter(int index)
        {
            string letra = "";

            while (index >= 0)
            {
                // Prepends the letter for the current remainder, building the name from right to
                // left.
                letra = (char)('A' + (index % 26)) + letra;
                // The -1 after dividing makes the numbering bijective. For 26, the remainder 0
                // gives A and 26/26 - 1 = 0 gives a second A, yielding AA; the next step reaches
                // -1 and ends the loop.
                index = (index / 26) - 1;
            }

            // A negative index skips the loop and returns an empty string.
            return letra;
        }



        /// <summary>
        /// Verificar_Produto_se_ST
        /// </summary>
        /// <param name="descricao"></param>
        /// <param name="ncm"></param>
        /// <param name="cest"></param>
        /// <returns></returns>
        /// 
        public (double mva, string descricao) Verificar_Produto_se_ST(string descricao, string ncm, string cest, string aliquota)
        {
            // Passes all four arguments to sefazTableReader unchanged and returns its tuple as is.
            return sefazTableReader.Verificar_Produto_se_ST(descricao, ncm, cest, aliquota);
        }

        /// <summary>
        /// CRiar uma função para buscar os calculos de fiscal do cfop de entrada.
        /// </summary>
        /// <param name="cfop"></param>
        /// <returns></returns>
        /// 
        public string buscar_cfop_conversao_entrada(string cfop_xml, string cfop_sped, string[,] array)
        {
            // Looks for a row of array whose column 0 equals cfop_xml and column 1 equals
            // cfop_sped. array needs at least two columns.
            int quantidade = array.GetLength(0);

            for (int j = 0; j < quantidade; j++)
            {
                /// Verifica se o cfop_xml bate com o da linha atual
                if (array[j, 0] == cfop_xml)
                {
                    /// Verifica se no Sped existe o cfop de entrada, se existir retorna ele
                    if (array[j, 1] == cfop_sped)
                    {
                        // array[j, 1] equals cfop_sped at this point, so a match returns cfop_sped
                        // itself, and the first matching row ends the search.
                        return array[j, 1];
                    }
                }
            }

            // No matching pair, including an empty table, gives an empty string.
            return "";
        }


        /// <summary>
        /// Criar uma função para buscar o cfop inverso para mandar pro Matriz
        /// Lê de cima para baixo e trás o cfop detalhe.
        /// </summary>
        /// <returns>retorna o cfop único</returns>
        public string buscar_Cfop_inverso_cadastro_produto(string cfop_xml, string cfop_sped, string[,] array)
        {
            /// Faz contagem da quantidade de linhas
            int quantidade = array.GetLength(0);

            // Stays empty if no row matches, so an empty result means no mapping was found.
            string cfop_inverso = "";

            // The loop does not stop at a match, so with several rows for the same pair, the
            // column 2 value of the last one wins. array needs at least three columns.
            for (int j = 0; j < quantidade; j++)
            {

                if (array[j, 0] == cfop_xml)
                {
                    string CfopRecebido = array[j, 1];

                    if (CfopRecebido == cfop_sped)
                    {
                        cfop_inverso = array[j, 2];
                    }
                }
            }

            return cfop_inverso;
        }

        /// <summary>
        /// Loads product records from a semicolon-separated file into productRecords. Only rows
        /// dated from the first day of the month six months back are kept.
        /// </summary>
        public void LerCSV(string caminhoArquivo)
        {
            // The list is cleared first. If the file cannot be read, the error is shown and none
            // remain.
            productRecords.Clear();

            try
            {
                // The whole file is read at once. A missing or locked file throws here and goes to
                // the catch below.
                var linhas = File.ReadAllLines(caminhoArquivo);

                /// ------------------------------------------------------------------------------------

                var dataLimite = DateTime.Now.AddMonths(-6); // 6 meses atrás

                // Index 0 is taken as the header, so a file whose first line is data loses that
                // line.
                for (int i = 1; i < linhas.Length; i++)  // pular cabecalho
                {
                    var linha = linhas[i];

                    var colunas = linha.Split(';');

                    // A row is used only with exactly 7 fields and a '/' in the seventh. Extra or
                    // missing semicolons, including one inside a description, skip the row without
                    // any message.
                    if (colunas.Length == 7 && colunas[6].Trim().Contains("/") && DateTime.TryParse(colunas[6].Trim(), out DateTime data))
                    {
                        // The date is parsed with the current culture. A date that does not parse
                        // skips this row only.
                        cadastro_produtos cadastro = new cadastro_produtos
                        {

                            descricao = colunas[0].Trim(),

                            EANproduto = colunas[1].Trim(),

                            ncm = colunas[2].Trim(),

                            cest = colunas[3].Trim(),

                            cfop = colunas[4].Trim(),

                            tributacao = colunas[5].Trim(),

                            data = data
                        };



                        var dataRegistro = cadastro.data;

                        // The limit is day 1 of the month six months back, at midnight. If today
                        // is in month 9, records from day 1 of month 3 onward are kept; only the
                        // year and month of dataLimite are used.
                        if (dataRegistro >= new DateTime(dataLimite.Year, dataLimite.Month, 1))
                        {
                            productRecords.Add(cadastro);
                        }

                    }

                }

                /// --- Final de cadastro
            }
            catch (Exception erro)
            {
                // Shows the read error. productRecords stays as filled so far, which is empty when
                // the file itself could not be read.
                MessageBox.Show(erro.Message, "Aviso do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Cosine similarity of two texts after TF-IDF weighting over just these two texts. With
        /// idf = log(2 / (1 + df)), a word in one text gets log 1 = 0 and a word in both gets
        /// log(2/3), about -0.405. Only shared words carry weight, and texts with no shared word
        /// score 0. 'agua mineral' against 'agua gas' scores 1, since agua is their only weighted
        /// word.
        /// </summary>
        private static double ComputeSimilarity(string texto1, string texto2)
        {
            List<string> documentos = new List<string>() { texto1, texto2 };

            // Lower-cases and splits on single spaces without dropping empty entries, so a double
            // space adds an empty-string term; a null text throws.
            List<string> vocabulario = documentos
                .SelectMany(t => t.ToLower().Split(' '))
                .Distinct()
                .ToList();

            List<double[]> vetores = documentos
                .Select(t => ComputeTfIdfVector(t, vocabulario, documentos))
                .ToList();

            // vetores[0] belongs to texto1 and vetores[1] to texto2, in the order of documentos.
            return CosineSimilarity(vetores[0], vetores[1]);
        }


        /// <summary>
        /// Builds one weight per vocabulary term, in vocabulario order, so vectors for different
        /// texts line up position by position.
        /// </summary>
        private static double[] ComputeTfIdfVector(string texto, List<string> vocabulario, List<string> documentos)
        {
            string[] palavras = texto.ToLower().Split(' ');

            double[] vetor = new double[vocabulario.Count];

            for (int i = 0; i < vocabulario.Count; i++)
            {
                string termo = vocabulario[i];

                // Term frequency: occurrences of the term divided by the token count of this text,
                // empty tokens included.
                double tf = (double)palavras.Count(p => p == termo) / palavras.Length;

                // Counts the texts containing the term, re-splitting every document for each term.
                double documentosComTermo = documentos.Count(d => d.ToLower().Split(' ').Contains(termo));

                // The 1d makes the division floating-point, so 2 / 3 stays about 0.667 instead of
                // becoming 0.
                double idf = Math.Log(documentos.Count / (1d + documentosComTermo));

                vetor[i] = tf * idf;
            }

            return vetor;
        }


        /// <summary>
        /// Dot product over the product of the two lengths. Zip pairs positions and stops at the
        /// shorter array; here both have vocabulario.Count entries.
        /// </summary>
        private static double CosineSimilarity(double[] vetorA, double[] vetorB)
        {
            double produtoEscalar = vetorA.Zip(vetorB, (a, b) => a * b).Sum();

            double normaA = Math.Sqrt(vetorA.Sum(a => a * a));

            double normaB = Math.Sqrt(vetorB.Sum(b => b * b));

            // A zero vector on either side returns 0 instead of dividing by zero.
            return (normaA != 0 && normaB != 0) ? produtoEscalar / (normaA * normaB) : 0;
        }


        /// <summary>
        /// Averages the cosine similarity of all six pairs among the four texts. It uses the
        /// smoothed IDF so that words present in every text still carry weight.
        /// </summary>
        private static double ComputeAverageSimilarity(string texto1, string texto2, string texto3, string texto4)
        {
            List<string> documentos = new List<string>() { texto1, texto2, texto3, texto4 };

            List<string> vocabulario = documentos
                .SelectMany(t => t.ToLower().Split(' '))
                .Distinct()
                .ToList();

            List<double[]> vetores = documentos
                .Select(t => ComputeSmoothedTfIdfVector(t, vocabulario, documentos))
                .ToList();

            List<double> similaridades = new List<double>();

            // j starts after i, so each unordered pair is scored once: (1,2), (1,3), (1,4), (2,3),
            // (2,4), (3,4).
            for (int i = 0; i < vetores.Count; i++)
            {
                for (int j = i + 1; j < vetores.Count; j++)
                {
                    similaridades.Add(CosineSimilarityPlain(vetores[i], vetores[j]));
                }
            }

            // similaridades holds six values here, so Average is never called on an empty list.
            return similaridades.Average();
        }


        /// <summary>
        /// Same as ComputeTfIdfVector except for the IDF formula.
        /// </summary>
        private static double[] ComputeSmoothedTfIdfVector(string texto, List<string> vocabulario, List<string> documentos)
        {
            string[] palavras = texto.ToLower().Split(' ');

            double[] vetor = new double[vocabulario.Count];

            for (int i = 0; i < vocabulario.Count; i++)
            {
                string termo = vocabulario[i];

                double tf = (double)palavras.Count(p => p == termo) / palavras.Length;

                double documentosComTermo = documentos.Count(d => d.ToLower().Split(' ').Contains(termo));

                // Adding 1 inside the log keeps every weight positive. With four texts, a word in
                // one gets log(1 + 4/2) = log 3 ≈ 1.099, and a word in all four gets log(1 + 4/5)
                // = log 1.8 ≈ 0.588.
                double idf = Math.Log(1d + documentos.Count / (1d + documentosComTermo));

                vetor[i] = tf * idf;
            }

            return vetor;
        }


        /// <summary>
        /// Same computation as CosineSimilarity, used by the four-text average.
        /// </summary>
        private static double CosineSimilarityPlain(double[] vetorA, double[] vetorB)
        {
            double produtoEscalar = vetorA.Zip(vetorB, (a, b) => a * b).Sum();

            double normaA = Math.Sqrt(vetorA.Sum(a => a * a));

            double normaB = Math.Sqrt(vetorB.Sum(b => b * b));

            // A zero vector, such as from a text whose terms all have zero frequency, yields 0 for
            // that pair.
            return (normaA != 0 && normaB != 0) ? produtoEscalar / (normaA * normaB) : 0;
        }

    }
}
