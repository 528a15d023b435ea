/*
 * Writes an Excel workbook with EPPlus from the form's lista_PlanilhaMatriz, one sheet row per
 * item plus optional extra rows, and yellow-fills the CFOP, ICMS base and ICMS value cells when an
 * item differs from the one or two items after it. The header row and column widths come from the
 * ehq array, and ConverterNumeroParaColuna turns zero-based indexes into sheet column letters.
 * Verificar_Produto_se_ST matches a CEST and NCM against
 * egw.lista_leitura_tabelas_sefaz_es_portaria_16r to return an MVA and a description. The two CFOP
 * helpers search string arrays, and LerCSV refills eht from a semicolon-separated file. The
 * similarity helpers build word sets or TF-IDF vectors and compare them by Jaccard ratio or
 * cosine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorveRen.W_classes;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {

        /// <summary>
        /// Builds the whole workbook in memory, saves it, then tries to open it. Any exception
        /// outside the per-row loop, such as a failed CNPJ conversion or save, goes to the outer
        /// catch and ends with an error box and no file.
        /// </summary>
        public void Relatorio_excel_MATRIZ()
        {



            // The file name joins the form field local, a fixed part, the current time in the
            // coi.cpt.aq() format and the suffix coi.cpt.aR(), so each run gets its own name.
            string nomeArquivo = local + coi.cpt.CzV() + System.DateTime.Now.ToString(coi.cpt.aq()) + coi.cpt.aR();
            // Nothing is written unless the built name differs from coi.cpt.E().
            if (nomeArquivo != coi.cpt.E())
            {


                try
                {



                    // Replaces each occurrence of aR() and aS() with E(), then appends aR() once
                    // at the end, giving the path that SaveAs and Process.Start use.
                    string desktopPath = nomeArquivo.Replace(coi.cpt.aR(), coi.cpt.E()).Replace(coi.cpt.aS(), coi.cpt.E()) + coi.cpt.aR();

                    int linhaPlacaAtual = 0;

                    // The using block disposes the package after the save, and also when SaveAs
                    // throws.
                    using (ExcelPackage pacote = new ExcelPackage())
                    {
                        // Adicionar uma nova planilha
                        ExcelWorksheet planilha = pacote.Workbook.Worksheets.Add(coi.cpt.Czv());

                        // Escrever algo na planilha
                        planilha.Cells[coi.cpt.Fy()].Value = coi.cpt.jR();
                        planilha.Cells[coi.cpt.Fy()].Style.Font.Bold = true;
                        planilha.Cells[coi.cpt.HK()].Value = coi.cpt.jS();
                        planilha.Cells[coi.cpt.HK()].Style.Font.Bold = true;
                        // The client code is written as is, while the company name passes through
                        // egs.EncryptString before it reaches the cell.
                        planilha.Cells[coi.cpt.Fz()].Value = txt_cod_cliente.Text + coi.cpt.ac() + egs.EncryptString(txtRazaoSocial.Text);
                        // Convert.ToUInt64 throws on non-digit text and drops leading zeros, which
                        // the ag() format string can then restore. A throw here aborts the whole
                        // report through the outer catch.
                        planilha.Cells[coi.cpt.HH()].Value = egs.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(coi.cpt.ag()));

                        // FreezePanes(4, 1) keeps rows 1 to 3 in view while scrolling and freezes
                        // no column. Data starts at row 4 below.
                        planilha.View.FreezePanes(4, 1);
                        planilha.Cells[coi.cpt.CzM()].AutoFilter = true;

                        int Numero_de_colunas = 0;
                        string data = coi.cpt.E();
                        int Tamanho_da_coluna = 0;

                        // One header cell per row of ehq: column 0 is the title and column 1 is
                        // the width, which Convert.ToInt32 must be able to parse.
                        for (int a = 0; a < ehq.GetLength(0); a++)
                        {
                            data = ehq[a, 0];
                            Tamanho_da_coluna = Convert.ToInt32(ehq[a, 1]);


                            // Numero_de_colunas is zero-based for the letter conversion (0 gives
                            // "A"), while Column() below is one-based, hence the +1.
                            string qua = ConverterNumeroParaColuna(Numero_de_colunas);

                            planilha.Cells[qua + coi.cpt.fJ()].Value = data;
                            planilha.Cells[qua + coi.cpt.fJ()].Style.Font.Bold = true;

                            planilha.Column(Numero_de_colunas + 1).Width = Tamanho_da_coluna;
                            Numero_de_colunas++;
                        }


                        // First data row, directly under the frozen rows.
                        linhaPlacaAtual = 4;

                        List<string> listaDeletras = new List<string>();
                        // Precomputes the letters of the first 500 columns so each cell write
                        // indexes a list instead of converting again. Each item uses about 46 of
                        // them.
                        for (int i = 0; i < 500; i++)
                        {
                            listaDeletras.Add(ConverterNumeroParaColuna(i));
                        }

                        int contador = 0;
                        // vvv and contador give the index of rr inside lista_PlanilhaMatriz for
                        // the look-ahead reads. contador advances only after a row's cells are
                        // written.
                        int vvv = lista_PlanilhaMatriz.Count;

                        // These three flags live outside the loop and are reset only on rows whose
                        // arquivo equals CZA(). Other rows keep the last values, so a highlight
                        // can carry onto following rows until the next such row.
                        bool alerta_icms_base_calculo_item_a_item = false;

                        bool alerta_icms_base_calculo_item_a_item_valor = false;


                        bool erro_cfop_item_a_item = false;

                        // Each item becomes one sheet row. Items whose arquivo equals CzN() add
                        // one more row after it.
                        foreach (FrmAuditor_Sped_fiscal.PlanilhaMatriz rr in lista_PlanilhaMatriz)
                        {
                            string cor = coi.cpt.E();

                            // Lets the form process pending messages between items so the window
                            // stays responsive during a long export.
                            Application.DoEvents();
                            try
                            {

                                var item_atual = rr;
                                // proximo and proximo2 are the next and next-but-one items, or
                                // null near the end of the list. For a list of 5 at contador 3,
                                // proximo is item 4 and proximo2 is null.
                                var proximo = (contador < vvv - 1) ? lista_PlanilhaMatriz[contador + 1] : null;
                                var proximo2 = (contador < vvv - 2) ? lista_PlanilhaMatriz[contador + 2] : null;


                                // On a CZA() row the ICMS flags are recomputed by comparing this
                                // item with the next two.
                                if (item_atual.arquivo == coi.cpt.CZA())
                                {

                                    alerta_icms_base_calculo_item_a_item = false;
                                    alerta_icms_base_calculo_item_a_item_valor = false;
                                    erro_cfop_item_a_item = false;

                                    // The base flag turns on if either of the next two items has a
                                    // different BC_ICMS.
                                    if (proximo != null && item_atual.BC_ICMS != proximo.BC_ICMS)
                                    {
                                        alerta_icms_base_calculo_item_a_item = true;
                                    }
                                    if (proximo2 != null && item_atual.BC_ICMS != proximo2.BC_ICMS)
                                    {
                                        alerta_icms_base_calculo_item_a_item = true;
                                    }
                                    // When the next-but-one item's Tributacao equals km(), the
                                    // earlier result is discarded and the flag depends only on
                                    // whether the next two items differ from each other.
                                    if (proximo2 != null && proximo2.Tributacao == coi.cpt.km())
                                    {
                                        alerta_icms_base_calculo_item_a_item = false;
                                        if (proximo.BC_ICMS != proximo2.BC_ICMS)
                                        {
                                            alerta_icms_base_calculo_item_a_item = true;
                                        }
                                    }

                                    // verificando valor

                                    if (proximo != null && item_atual.Valor_ICMS != proximo.Valor_ICMS)
                                    {
                                        alerta_icms_base_calculo_item_a_item_valor = true;
                                    }

                                    // The ICMS value flag repeats the same three steps on
                                    // Valor_ICMS.
                                    if (proximo2 != null && item_atual.Valor_ICMS != proximo2.Valor_ICMS)
                                    {
                                        alerta_icms_base_calculo_item_a_item_valor = true;
                                    }

                                    if (proximo2 != null && proximo2.Tributacao == coi.cpt.km())
                                    {
                                        alerta_icms_base_calculo_item_a_item_valor = false;
                                        if (proximo.Valor_ICMS != proximo2.Valor_ICMS)
                                        {
                                            alerta_icms_base_calculo_item_a_item_valor = true;
                                        }
                                    }
                                }
                                // On Czm() rows the CFOP flag turns on if either of the next two
                                // items has another CFOP. It is cleared only by a later CZA() row.
                                if (item_atual.arquivo == coi.cpt.Czm())
                                {
                                    if (proximo != null && item_atual.CFOP != proximo.CFOP)
                                    {
                                        erro_cfop_item_a_item = true;
                                    }

                                    if (proximo2 != null && item_atual.CFOP != proximo2.CFOP)
                                    {
                                        erro_cfop_item_a_item = true;
                                    }
                                }


                                // PRIMEIRO continua no começo pois o proximo dependendo faz o calculo com o atual... 

                                int ll = 0;
                                // ll walks the precomputed letters left to right, so the order of
                                // these writes sets the column order. It must match the header
                                // order taken from ehq.
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Id_Planilha;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.arquivo;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Data.ToString(coi.cpt.aC());
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Operacao;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.CNPJ;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.UF;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Razao_Social;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Cod_Prod;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Codigo_Barra;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Unidade;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Quantidade;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Descricao;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Natureza_Operacao;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.NCM;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.CEST;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.CST;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Serie;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Numero;
                                // The fill is applied to the cell at the current ll before the
                                // value write advances it, so only the CFOP cell is coloured. cor
                                // records that this row has a highlight.
                                if (erro_cfop_item_a_item)
                                {
                                    planilha.Cells[listaDeletras[ll] + linhaPlacaAtual.ToString()].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    planilha.Cells[listaDeletras[ll] + linhaPlacaAtual.ToString()].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                                    cor = coi.cpt.aN();
                                }
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.CFOP;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Tributacao;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Detalhe;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_Unitario;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_Produto;
                                // Same pattern: only the BC_ICMS cell gets the fill.
                                if (alerta_icms_base_calculo_item_a_item)
                                {
                                    planilha.Cells[listaDeletras[ll] + linhaPlacaAtual.ToString()].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    planilha.Cells[listaDeletras[ll] + linhaPlacaAtual.ToString()].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                                    cor = coi.cpt.aN();
                                }
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.BC_ICMS;
                                // Same pattern for the Valor_ICMS cell.
                                if (alerta_icms_base_calculo_item_a_item_valor)
                                {
                                    planilha.Cells[listaDeletras[ll] + linhaPlacaAtual.ToString()].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    planilha.Cells[listaDeletras[ll] + linhaPlacaAtual.ToString()].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                                    cor = coi.cpt.aN();
                                }
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_ICMS;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Aliquota_ICMS;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_ICMS_ST;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_FCP_ST;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.IPI;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Seguro;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Frete;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Aliquota_FCP;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_FCP;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Outras;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Desconto;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.MVA;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.BC_ICMSR;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_ICMSR;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Descricao_Portaria;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Aliquota_SN;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_ICMS_SN;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_FCP;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Total;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Valor_DANFE;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Inf_Adicional_Simples;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Inf_Adicional_Ordinario;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.CPF_IE;
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Mod_Frete;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.IE;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.pICMSUFDest;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.pICMSInter;

                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = rr.Chave_NFe;

                                // The last column holds aN() when any highlight was set on this
                                // row, and otherwise E(), which allows filtering on it.
                                planilha.Cells[listaDeletras[ll++] + linhaPlacaAtual.ToString()].Value = cor;

                                contador++;

                                // CzN() items get an extra row holding the item's Numero, and aN()
                                // in a second column when either ICMS flag is set.
                                if (rr.arquivo == coi.cpt.CzN())
                                {
                                    linhaPlacaAtual++;

                                    planilha.Cells[coi.cpt.Czn() + linhaPlacaAtual.ToString()].Value = rr.Numero;
                                    if (alerta_icms_base_calculo_item_a_item || alerta_icms_base_calculo_item_a_item_valor)
                                    {
                                        planilha.Cells[coi.cpt.Iy() + linhaPlacaAtual.ToString()].Value = coi.cpt.aN();
                                    }

                                }

                                // Moves to the next free row. If an exception occurred earlier in
                                // this block, this step is skipped and the next item writes over
                                // the same row.
                                linhaPlacaAtual++;

                            }
                            catch (Exception gg)
                            {
                                // A failure on one item shows a message box and the loop continues
                                // with the next item.
                                string mm = coi.cpt.aK() + gg.Message + coi.cpt.ak() + gg.StackTrace;
                                MessageBox.Show(mm, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Sets the saved view zoom to 85 percent.
                        planilha.View.ZoomScale = 85;

                        pacote.SaveAs(new FileInfo(desktopPath));
                        try
                        {
                            // Asks the shell to open the saved file with its associated program.
                            // If that fails, the exception is discarded and the file stays on
                            // disk.
                            System.Diagnostics.Process.Start(desktopPath);
                        }
                        catch (Exception)
                        {
                        }





                    }





                }
                catch (Exception sd)
                {
                    // Reports errors raised while building or saving the workbook. No file is
                    // opened in that case.
                    string mm = coi.cpt.aK() + sd.Message + coi.cpt.ak() + sd.StackTrace;
                    MessageBox.Show(mm, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }



        }


        // text similarity

        /// <summary>
        /// Calculates the Jaccard similarity between the word sets of the given texts.
        /// </summary>
        /// <param name="word1">The first word to be compared.</param>
        /// <param name="word2">The second word to be compared.</param>
        /// <param name="textos">The texts whose word sets are compared.</param>
        /// <returns>The Jaccard similarity between the texts, raised when word1 equals word2.</returns>
        private static double CalculateJaccardSimilarity(string word1, string word2, params string[] textos)
        {
            // Monta o conjunto de palavras de cada texto
            var conjuntos = textos
                .Select(text => new HashSet<string>(text.Split(' ').Select(word => word.ToLower()))).ToList();

            // Calcula o número de palavras comuns entre os textos
            double commonLetters = conjuntos
                .SelectMany(i => i)
                .GroupBy(word => word)
                .Where(group => group.Count() > 1) // Filtra para contar apenas as palavras comuns
                .Count();

            // Calcula o total de palavras únicas entre os textos
            double totalUniqueLetters = conjuntos
                .SelectMany(i => i)
                .Distinct()
                .Count();

            // Calcula a similaridade
            double result = totalUniqueLetters == 0 ? 0 : commonLetters / totalUniqueLetters;

            // Ajuste de similaridade se as palavras forem iguais
            if (word1 == word2)
            {
                // Aumenta a similaridade em 50%
                result *= 1.5;  // Isso aumenta a similaridade em 50%
            }

            // Words are compared in lowercase and split on single spaces. Texts "a b" and "b c"
            // give sets {a,b} and {b,c}. One word (b) is in more than one set, and three words are
            // distinct overall, so the result is 1/3. When word1 equals word2 it becomes 0.5.
            // Identical texts give 1.0 and then 1.5, so the result can exceed 1.
            return result;
        }

        /// <summary>
        /// Returns coi.cpt.E() for null or whitespace input. Otherwise it uppercases the text, then
        /// applies two regex replacements whose patterns come from coi.cpt.
        /// </summary>
        private static string TratarDescricao(string descricao)
        {

            if (string.IsNullOrWhiteSpace(descricao))
                return coi.cpt.E();

            // Converter para maiúsculas
            descricao = descricao.ToUpper();

            // Remover caracteres especiais (deixando apenas letras, números e espaços)
            descricao = Regex.Replace(descricao, coi.cpt.Czw(), coi.cpt.E());

            // Remover múltiplos espaços e espaços nas extremidades
            descricao = Regex.Replace(descricao, coi.cpt.CzX(), coi.cpt.aD()).Trim();

            // Trim runs after the second replacement, so no leading or trailing whitespace is left
            // in the result.
            return descricao;
        }

        //



        private string ConverterNumeroParaColuna(int coluna)
        {
            // Letters are prepended to this initial value, so the column letters end up after
            // whatever it holds.
            string resultado = coi.cpt.E();

            // This is a bijective base-26 conversion from a zero-based index: each step takes the
            // lowest letter, then subtracts one after dividing. A negative input skips the loop
            // entirely.
            while (coluna >= 0)
            {
                // 65 is the char code of 'A', so a remainder of 0 to 25 maps to 'A' to 'Z'.
                resultado = (char)(coluna % 26 + 65) + resultado;
                // For 27, the first step gives 'B' and 27/26-1 = 0. The next step gives 'A' and
                // -1, which ends the loop, so the letters are "AB". For 25 the result is "Z", and
                // for 26 it is "AA".
                coluna = coluna / 26 - 1;
            }

            return resultado;
        }


        public (double, string) Verificar_Produto_se_ST(string descricao, string ncm, string cest, string aliquota)
        {
            string pivo_achado_ncm = coi.cpt.E();
            string pivo_achado_cest = coi.cpt.E();
            string ssr = coi.cpt.E();
            string descricao_portaria = coi.cpt.E();


            double mva = 0.0;



            // Rows are read in table order. The first CEST match sets pivo_achado_cest, and it is
            // never cleared, so the MVA checks below also run for every later row until a break.
            foreach (LorveRen.W_classes.Leitura_de_tabelas_sefaz_es.leitura_tabelas_sefaz_es_portaria_16r tu in egw.lista_leitura_tabelas_sefaz_es_portaria_16r)
            {
                // Rows are compared only when both the argument and the table CEST differ from
                // E(). The table CEST has the aA() and aD() parts removed before comparing.
                if (cest != coi.cpt.E() && tu.cest != coi.cpt.E())
                {
                    // verificando se o CEST bate com a tabela

                    if (cest == tu.cest.Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.aD(), coi.cpt.E()))
                    {
                        // teve algum por que o cest é valido                
                        pivo_achado_cest = coi.cpt.aN();
                        // agora busca o ncm
                        string ncm_temporario = tu.ncm.Replace(coi.cpt.aA(), coi.cpt.E());

                        // Substring(0, i) can equal ncm_temporario only when i equals its length.
                        // This loop therefore tests whether ncm starts with the table NCM when
                        // that NCM has 3 to 8 characters. For example, table "2202" matches ncm
                        // "22021000" at i = 4.
                        for (int i = 8; i >= 3; i--)
                        {
                            // A three-character table NCM gets DL() prepended before the
                            // comparisons.
                            if (ncm_temporario.Length == 3)
                            {
                                ncm_temporario = coi.cpt.DL() + ncm_temporario;
                            }

                            if (ncm.Length >= i && ncm.Substring(0, i) == ncm_temporario)
                            {
                                pivo_achado_ncm = coi.cpt.aN();
                                break;
                            }
                        }


                        // Keeps the description of the latest CEST-matching row. It is returned
                        // only if the final check passes.
                        ssr = tu.descricao;



                    }
                }

                if (pivo_achado_cest == coi.cpt.aN())
                {
                    // se o cest foi achado ve se o mva esta ok

                    string mva_teporario = tu.mva.Replace(coi.cpt.Cxu(), coi.cpt.E());

                    // A description containing CZC() takes this row's MVA, but the loop keeps
                    // going so a later row can replace it.
                    if (tu.descricao.Contains(coi.cpt.CZC()))
                    {
                        if (mva_teporario != coi.cpt.E())
                        {
                            mva = Convert.ToDouble(mva_teporario);
                        }
                    }

                    // A description containing the given aliquota followed by Cxu() takes this
                    // row's MVA and stops the search.
                    if (tu.descricao.Contains(aliquota + coi.cpt.Cxu()))
                    {
                        if (mva_teporario != coi.cpt.E())
                        {
                            mva = Convert.ToDouble(mva_teporario);
                        }
                        break;
                    }

                    // A table MVA containing Cye() stops the search with whatever mva holds so
                    // far.
                    if (tu.mva.Contains(coi.cpt.Cye()))
                    {
                        // entao ele dar off na aliquota por causa do mva
                        break;
                    }
                }

            }

            // For CEST values containing CZc(), a size found in the description can clear the NCM
            // match. The MVA is kept but the description is dropped.
            if (cest.Contains(coi.cpt.CZc()))
            {
                // Expressão regular para encontrar valores seguidos de "ML" ou "KG"
                Regex regex = new Regex(coi.cpt.Czx(), RegexOptions.IgnoreCase);

                // Verificar se encontramos algo que corresponde no texto
                Match match = regex.Match(descricao.ToUpper());

                // Se encontrar um valor e a unidade (ML ou KG)
                if (match.Success)
                {
                    // Primeiro grupo é o valor (número)
                    double valor = double.Parse(match.Groups[1].Value);
                    // Segundo grupo é a unidade (ML ou KG)
                    string unidade = match.Groups[2].Value;

                    // Convertendo ML para litros e verificando se é menor que 1 litro
                    if (unidade == coi.cpt.CXN() && valor > 1)
                    {
                        // With unit CXN(), a number above 1 clears the match. For example, a value
                        // of 2 clears it and 1 keeps it.
                        pivo_achado_ncm = coi.cpt.E(); // Regra 1 que não se aplica
                    }
                    // Convertendo KG para gramas e verificando se é menor que 1 kg
                    else if (unidade == coi.cpt.CZd() && valor > 1000)
                    {
                        // With unit CZd(), a number above 1000 clears the match.
                        pivo_achado_ncm = coi.cpt.E(); // Regra 2 que não se aplica
                    }
                }
            }




            // Both conditions are needed for the description. If mva is 0 the result carries no
            // description even when the NCM matched.
            if (pivo_achado_ncm != coi.cpt.E() && mva != 0)
            {
                descricao_portaria = ssr;
            }

            // mva is returned even when the NCM did not match.
            return (mva, descricao_portaria);
        }


        /// <summary>
        /// Returns cfop_sped itself when some row has cfop_xml in column 0 and cfop_sped in column
        /// 1. Otherwise it returns E(). The first matching row ends the search.
        /// </summary>
        public string buscar_cfop_conversao_entrada(string cfop_xml, string cfop_sped, string[,] array)
        {
            int ddf = array.GetLength(0); // Retorna o número de linhas

            for (int i = 0; i < ddf; i++)
            {
                if (array[i, 0] == cfop_xml) // Acessa o elemento na primeira coluna
                {
                    if (array[i, 1] == cfop_sped)
                    {
                        return array[i, 1]; // Retorna o elemento na segunda coluna da linha correspondente
                    }
                }
            }

            return coi.cpt.E(); // Retorna vazio se o valor não for encontrado
        }


        /// <summary>
        /// Looks for rows with cfop_xml in column 0 and cfop_sped in column 1 and returns column 2
        /// of such a row. The array needs at least three columns.
        /// </summary>
        public string buscar_Cfop_inverso_cadastro_produto(string cfop_xml, string cfop_sped, string[,] array)
        {
            int ddf = array.GetLength(0); // Retorna o número de linhas
            string cfop_produto = coi.cpt.E();


            // There is no break, so when several rows match, the last one wins.
            for (int i = 0; i < ddf; i++)
            {
                if (array[i, 0] == cfop_xml) // Acessa o elemento na primeira coluna
                {
                    var xx = array[i, 1];
                    if (xx == cfop_sped)
                    {
                        cfop_produto = array[i, 2]; // Guarda o elemento na terceira coluna da linha correspondente
                    }
                }
            }

            // Returns E() when no row matches.
            return cfop_produto; // Retorna vazio se o valor não for encontrado
        }



        /// <summary>
        /// Rebuilds eht from a semicolon-separated file, keeping only recent rows that have exactly
        /// seven fields.
        /// </summary>
        public void LerCSV(string caminhoArquivo)
        {


            // The list is cleared before reading. If the read fails midway, eht holds only the
            // rows added before the failure.
            eht.Clear(); // Limpa a Lista


            try
            {
                // Lê todas as linhas do arquivo CSV
                string[] linhas = File.ReadAllLines(caminhoArquivo);
                DateTime dataAtual = DateTime.Now;

                // The cutoff date is moved below to day 1 of the month six months back. Run in
                // month M, every row dated anywhere in month M-6 or later is kept.
                DateTime dataCorte = dataAtual.AddMonths(-6);

                // Começa a partir de 1 para ignorar o cabeçalho
                for (int i = 1; i < linhas.Length; i++)
                {
                    string linha = linhas[i];
                    string[] valores = linha.Split(';');

                    // The seventh field must contain aa() as well as the count being seven.
                    // Convert.ToDateTime parses it with the current culture, and a parse failure
                    // ends the whole read through the empty catch.
                    if (valores.Length == 7 && valores[6].Trim().Contains(coi.cpt.aa())) // Certifica-se de que a linha tem 7 colunas
                    {
                        var item = new cadastro_produtos
                        {
                            descricao = valores[0].Trim(),        // descricao do produtp
                            EANproduto = valores[1].Trim(), // Código EAN
                            ncm = valores[2].Trim(),     // Código NCM
                            cest = valores[3].Trim(),   // cest
                            cfop = valores[4].Trim(),              // CFOP
                            tributacao = valores[5].Trim(),        // Tributação
                            data = Convert.ToDateTime(valores[6].Trim())  // data

                        };
                        // The comparison includes the time of day, so a date on the first day of
                        // the cutoff month at midnight still qualifies.
                        if (item.data >= new DateTime(dataCorte.Year, dataCorte.Month, 1))
                        {
                            eht.Add(item);
                        }
                    }
                }


            }

            catch (Exception)
            {
            }


        }



        /// <summary>
        /// Scores two texts by the cosine of their TF-IDF vectors over a shared vocabulary.
        /// </summary>
        private static double CalculateSimilarity_cosseno(string text1, string text2)
        {
            var textos = new List<string> { text1, text2 };

            // Both texts are lowercased and split on single spaces, and the distinct words form a
            // vocabulary in first-seen order. Both vectors use this order, so positions line up
            // for the Zip in CosineSimilarity.
            var todasPalavras = textos.SelectMany(texto => texto.ToLower().Split(' ')).Distinct().ToList();

            // The full texts are passed as the third argument, so the IDF term counts texts that
            // equal the word exactly.
            var sentencas = textos.Select(texto => TFIDFMatrix(texto, todasPalavras, textos)).ToList();
            return CosineSimilarity(sentencas[0], sentencas[1]);
        }


        /// <summary>
        /// Cosine of the angle between the vectors. [1,0] and [1,1] give 1 / (1 × 1.414) ≈ 0.707,
        /// and a zero vector gives 0.
        /// </summary>
        private static double CosineSimilarity(double[] vetor1, double[] vetor2)
        {
            // Zip stops at the shorter vector, so extra entries of the longer one do not add to
            // the dot product.
            double somaPontoProduto = vetor1.Zip(vetor2, (v1, v2) => v1 * v2).Sum();   // Calcula o somatório dos produtos dos componentes correspondentes
            double magnitudeVetor1 = Math.Sqrt(vetor1.Sum(_ => _ * _));                    // Calcula a magnitude (norma L2) do vetor1
            double magnitudeVetor2 = Math.Sqrt(vetor2.Sum(_ => _ * _));                   // Calcula a magnitude (norma L2) do vetor2
                                                                                      // Calcula o produto das magnitudes dos vetores
            double similaridade = (magnitudeVetor1 != 0 && magnitudeVetor2 != 0) ? somaPontoProduto / (magnitudeVetor1 * magnitudeVetor2) : 0;          // Evita divisão por zero. Se ambos os vetores não são nulos, calcula a similaridade do cosseno.


            return similaridade;
        }

        /// <summary>
        /// Builds one value per word of palavras: the word's share of this text's tokens times a
        /// log weight taken from todasPalavras.
        /// </summary>
        private static double[] TFIDFMatrix(string texto, List<string> palavras, List<string> todasPalavras)
        {
            // Divide o texto em palavras individuais
            var palavrasTexto = texto.ToLower().Split(' ');

            // Calcula a frequência de cada palavra no texto normalizado pela quantidade total de palavras    
            var tf = Enumerable.Range(0, palavras.Count).Select(i =>
            {
                // Split always returns at least one element, even for an empty string, so the
                // division never has a zero denominator. In "a b a", word "a" gets 2/3.
                var frequencia = (double)palavrasTexto.Count(palavra => palavra == palavras[i]) / palavrasTexto.Length;
                // Counts entries of the third list equal to the word. With two texts and no exact
                // match this is ln(2/1) ≈ 0.693. If both texts equal the word it is ln(2/3), a
                // negative weight.
                var idf = Math.Log((double)todasPalavras.Count / (1 + todasPalavras.Count(palavra => palavra == palavras[i])));
                return frequencia * idf;

            })

                .ToArray();


            // Computa o IDF (Inverse Document Frequency) para cada palavra e a multiplica pela frequência
            return tf;
        }


        // Calcula a média das similaridades do cosseno entre todos os pares de quatro textos
        private static double CalcularSimilaridadeMediaTextos(string texto1, string texto2, string texto3, string texto4)
        {
            // Four texts give six pairs (i < j), and the result is their mean. Vocabulary building
            // matches CalculateSimilarity_cosseno.
            var textos = new List<string> { texto1, texto2, texto3, texto4 };

            var todasPalavras = textos.SelectMany(texto => texto.ToLower().Split(' ')).Distinct().ToList();

            var vetores = textos.Select(texto => TFIDFMatrixSuavizada(texto, todasPalavras, textos)).ToList();

            var similaridades = new List<double>();
            // Each unordered pair is compared once. The inner loop starts at i + 1, so no text is
            // compared with itself.
            for (int i = 0; i < vetores.Count; i++)
            {
                for (int j = i + 1; j < vetores.Count; j++)
                {
                    similaridades.Add(CosineSimilarityEntrePares(vetores[i], vetores[j]));
                }
            }

            return similaridades.Average();
        }

        /// <summary>
        /// Same vectors as TFIDFMatrix, but the log weight has 1 added inside.
        /// </summary>
        private static double[] TFIDFMatrixSuavizada(string texto, List<string> palavras, List<string> todasPalavras)
        {
            // Divide o texto em palavras individuais
            var palavrasTexto = texto.ToLower().Split(' ');

            // Frequência de cada palavra multiplicada pelo IDF suavizado
            var tf = Enumerable.Range(0, palavras.Count).Select(i =>
            {
                var frequencia = (double)palavrasTexto.Count(palavra => palavra == palavras[i]) / palavrasTexto.Length;
                // The 1 + inside the log keeps the weight positive. With four texts and no exact
                // match it is ln(1 + 4/1) = ln 5 ≈ 1.609, and it never falls below ln(1 + 4/5).
                var idf = Math.Log(1 + todasPalavras.Count / (1.0 + todasPalavras.Count(palavra => palavra == palavras[i])));
                return frequencia * idf;

            })

                .ToArray();

            return tf;
        }

        /// <summary>
        /// Same cosine as CosineSimilarity, including the zero-magnitude case returning 0.
        /// </summary>
        private static double CosineSimilarityEntrePares(double[] vetor1, double[] vetor2)
        {
            double somaPontoProduto = vetor1.Zip(vetor2, (v1, v2) => v1 * v2).Sum();
            double magnitudeVetor1 = Math.Sqrt(vetor1.Sum(valor => valor * valor));
            double magnitudeVetor2 = Math.Sqrt(vetor2.Sum(valor => valor * valor));

            return (magnitudeVetor1 != 0 && magnitudeVetor2 != 0) ? somaPontoProduto / (magnitudeVetor1 * magnitudeVetor2) : 0;
        }
    }
}
