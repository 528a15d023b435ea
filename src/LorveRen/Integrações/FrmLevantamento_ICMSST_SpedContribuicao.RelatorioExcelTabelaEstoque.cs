/*
 * Builds one Excel workbook with EPPlus for the audited CNPJ and saves it in a client/year/month
 * folder. Unless gerar_por_ano is set, it then tries to open the file. Six worksheets are filled
 * one after another from lists held on acesso_dados or on the form. Two of those lists are
 * reloaded by acesso_dados selection calls first; the others must already be filled by earlier
 * steps, since this method only sorts and writes them. Every sheet follows one pattern: a header
 * block in rows 1 to 3, column titles and widths in row 4 from a two-column string array, and one
 * record per row from row 5. A failing record shows a message box and its loop moves on, while the
 * file is saved only if every step before SaveAs completes.
 */
using LorveRen.W_classes;
using static LorveRen.W_classes.Acesso_dados;
using FuzzySharp;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {

        /// <summary>
        /// Gera um arquivo .xlsx completo com todos os dados do levantamento de icms st
        /// </summary>
        public void Relatorio_excel_tabela_estoque()
        {

            // The output folder is local\<client code>_<CNPJ>_<razão social>\<yyyy>\<MM>, built
            // from date_ini_speds. The period text written into the sheets below comes from
            // Data_Inicial_selecao and Data_Final_selecao instead.
            string caminhoDestino = Path.Combine(local, txt_cod_cliente.Text + "_" + Cnpj_auditoria + "_" + txtRazaoSocial.Text, date_ini_speds.ToString("yyyy"), date_ini_speds.ToString("MM"));
            // The folder path is built and created before the try block below opens. An exception
            // from building or creating the folder therefore goes to the caller instead of the
            // message box. CreateDirectory also creates any missing parent levels, so the client,
            // year and month folders appear in one call.
            if (!Directory.Exists(caminhoDestino))
            {
                Directory.CreateDirectory(caminhoDestino);
            }

            // The file name joins the SPED start and end dates as yyyyMMdd, the CNPJ and the
            // current time to the second, giving <start>_<end>_<cnpj>_<yyyyMMddHHmmss>.xlsx.
            // Because the time stamp is part of the name, runs in different seconds each write a
            // new file beside the older ones rather than replacing them.
            string s = caminhoDestino + "\\" + date_ini_speds.ToString("yyyyMMdd") + "_" + date_fim_speds.ToString("yyyyMMdd") + "_" + Cnpj_auditoria + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            if (s != "")
            {
                try
                {

                    string regexPattern = @"(_)(?:(?!\d{14}\.pdf).)*?(\d{14})(\.pdf)";
                    Regex regex = new Regex(regexPattern);
                    // Every occurrence of ".xlsx" and ".pdf" anywhere in the full path is removed
                    // before a single ".xlsx" is appended. With the name built above the result
                    // equals s, but a folder name or razão social containing either text would
                    // come out shortened in the saved path.
                    string v_arquivo_excel = s
                    .Replace(".xlsx", "")
                    .Replace(".pdf", "") + ".xlsx";

                    // linha is the worksheet row cursor shared by all six sheets. Each data
                    // section sets it back to 5 before writing, since rows 1 to 4 hold the header
                    // block and the column titles.
                    int linha = 0;
                    // The package lives only inside this using block. Every sheet is filled in
                    // memory, and nothing reaches disk until SaveAs near the end, after which the
                    // package is disposed.
                    using (ExcelPackage pck = new ExcelPackage())
                    {
                        // Tab order in the saved file follows these Add calls, not the order in
                        // which the sheets are filled below. ws0 is the first tab although ws is
                        // written first, and the variable numbers do not match tab positions (ws6
                        // is the last tab).
                        ExcelWorksheet ws0 = pck.Workbook.Worksheets.Add("Estoque atualizado");
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add("cte_Adicionar_auditoria_completo");
                        ExcelWorksheet ws1 = pck.Workbook.Worksheets.Add("Relatorio_Retorno_pis_cofins");
                        ExcelWorksheet ws7 = pck.Workbook.Worksheets.Add("Relatorio_saidas_agrupada_mes");
                        ExcelWorksheet ws8 = pck.Workbook.Worksheets.Add("relatorio_nao_encontrado_xml");
                        ExcelWorksheet ws6 = pck.Workbook.Worksheets.Add("sped_Movimento_Produtos");

                        //=================================================================================================
                        ws.Cells["A1"].Value = "Gestão Tributária Inteligente";
                        // Rows 1 to 3 carry the same block on most sheets: title in A1, label in
                        // A3, client code with encrypted razão social in B1, and encrypted CNPJ in
                        // B3. The missing-XML sheet uses its own layout.
                        ws.Cells["A1"].Style.Font.Bold = true;
                        ws.Cells["A3"].Value = "Cliente: ";
                        ws.Cells["A3"].Style.Font.Bold = true;
                        // B1 holds the client code in plain text, joined to the razão social after
                        // acesso_dados.EncryptString. The same pair is written on every sheet.
                        ws.Cells["B1"].Value = txt_cod_cliente.Text + "_" + acesso_dados.EncryptString(txtRazaoSocial.Text);
                        // Convert.ToUInt64 needs Cnpj_auditoria to hold digits only. A CNPJ that
                        // already has dots, slash or dash throws FormatException, which lands in
                        // the outer catch, and no file is saved. The mask restores the leading
                        // zeros lost in the parse: "01234567000189" parses to 1234567000189 and is
                        // shown as 01.234.567/0001-89 before it goes through acesso_dados.EncryptString.
                        ws.Cells["B3"].Value = acesso_dados.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        // Only ws and ws6 receive this period line; the other four sheets carry no
                        // period text.
                        ws.Cells["B4"].Value = Data_Inicial_selecao.ToString("dd/MM/yyyy") + " até " + Data_Final_selecao.ToString("dd/MM/yyyy");


                        // In EPPlus, FreezePanes(4, 1) names the first row and column that still
                        // scroll. Rows 1 to 3 therefore stay fixed on screen, and no column is
                        // frozen.
                        ws.View.FreezePanes(4, 1);
                        ws.Cells["A3:Z3"].AutoFilter = true;


                        //cabeçalho das colunas
                        //===========================
                        int coluna = 0;
                        string texto_coluna = "";
                        int largura_coluna = 0;
                        // array_cell_text has one row per output column: [i, 0] is the title and
                        // [i, 1] the width as text. Convert.ToInt32 throws on a width that is not
                        // a whole number, and that exception reaches the outer catch, so no file
                        // is saved. Column(coluna + 1) turns the zero-based counter into EPPlus's
                        // one-based index, so entry 0 sets the width of column A.
                        for (int i = 0; i < array_cell_text.GetLength(0); i++)
                        {
                            texto_coluna = array_cell_text[i, 0];
                            largura_coluna = Convert.ToInt32(array_cell_text[i, 1]);
                            // The result of nomeDaColuna is used as the letter part of the cell
                            // address, with "4" appended for the title row.
                            string columnLetter = nomeDaColuna(coluna);
                            ws.Cells[columnLetter + "4"].Value = texto_coluna;
                            ws.Cells[columnLetter + "4"].Style.Font.Bold = true;
                            ws.Column(coluna + 1).Width = largura_coluna;
                            coluna = coluna + 1;
                        }
                        //=============================
                        // preenche os dados da primeira planilha
                        linha = 5;
                        //===============================

                        List<string> colunas = new List<string>();
                        // The 500 column names are computed once per sheet so the row loop below
                        // only indexes this list. Each record writes far fewer than 500 cells, so
                        // colunas[coluna++] stays in range. Reading a name past index 499 would
                        // throw ArgumentOutOfRangeException and send that record to the per-row
                        // catch.
                        for (int i = 0; i < 500; i++)
                        {
                            colunas.Add(nomeDaColuna(i));
                        }

                        // Sorted by entry date. Only rows whose entry month and year both equal
                        // those of Data_Inicial_selecao are written; the "MM/yyyy" string test
                        // skips the same month of another year. The sorted list is assigned back
                        // to acesso_dados, so later readers of lista_estoque_movimento_saida_planilha see it
                        // in this order.
                        acesso_dados.lista_estoque_movimento_saida_planilha = acesso_dados.lista_estoque_movimento_saida_planilha.OrderBy(p => p.data_entrada).ToList();
                        foreach (W_classes.Acesso_dados.estoque linha_lista in acesso_dados.lista_estoque_movimento_saida_planilha)
                        {
                            if (linha_lista.data_entrada.ToString("MM/yyyy") == Data_Inicial_selecao.ToString("MM/yyyy"))
                            {
                                // Each record has its own try, so a failing cell shows a message
                                // box and the loop continues with the next record. linha advances
                                // only at the end of the try, so the next record is written into
                                // the same row and overwrites the cells the failed one had filled.
                                try
                                {
                                    coluna = 0;
                                    // Cells are written left to right with coluna++, so the 28
                                    // fields here must follow the row order of array_cell_text:
                                    // the first lands under the title in column A, the
                                    // twenty-eighth under the twenty-eighth title. Inserting a
                                    // field means inserting a header entry at the same position,
                                    // or every later value sits under the wrong title.
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cnpj_referencia;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cnpj_emitente;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.razao;
                                    // Dates go into the cell as dd/MM/yyyy text rather than as
                                    // Excel date values, so Excel sorts and filters them as
                                    // strings. The other fields are assigned as their own values.
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.data_emissao.ToString("dd/MM/yyyy");
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.data_entrada.ToString("dd/MM/yyyy");
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.nItem;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.codigo_barra;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.unidade;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.ncm;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cest;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cst;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cst_pis_cofins;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.numero;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cod_produto_xml;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.descricao;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.quantidade;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cfop;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.valor;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.icms;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.icms_st;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.v_icms_st_a_recup;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vPIS;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vCOFINS;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vPIS_sem_st;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vCOFINS_sem_st;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.chave;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.chave_nfe_referencia;
                                    ws.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.data_chave_nfe_referencia;



                                    linha++;
                                }
                                catch (Exception ex)
                                {
                                    // The message joins the exception text and the stack trace.
                                    // MessageBox.Show blocks until the user closes it, so the
                                    // export pauses once for every failing record.
                                    string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                                    MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                        //==========================================================================================================
                        ws0.Cells["A1"].Value = "Gestão Tributária Inteligente";
                        // The Estoque atualizado sheet (ws0) gets the same client and CNPJ block
                        // as ws but no period line in B4.
                        ws0.Cells["A1"].Style.Font.Bold = true;
                        //===================================
                        ws0.Cells["A3"].Value = "Cliente: ";
                        ws0.Cells["A3"].Style.Font.Bold = true;
                        ws0.Cells["B1"].Value = txt_cod_cliente.Text + "_" + acesso_dados.EncryptString(txtRazaoSocial.Text);
                        ws0.Cells["B3"].Value = acesso_dados.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        //=================================


                        ws0.View.FreezePanes(4, 1);
                        ws0.Cells["A3:Z3"].AutoFilter = true;

                        //cabeçalho das colunas
                        //===============================
                        coluna = 0;
                        texto_coluna = "";
                        largura_coluna = 0;
                        // Titles and widths come from array_cell_text_itens_resumo. Its row order
                        // must match the 59 values written per record below.
                        for (int i = 0; i < array_cell_text_itens_resumo.GetLength(0); i++)
                        {
                            texto_coluna = array_cell_text_itens_resumo[i, 0];
                            largura_coluna = Convert.ToInt32(array_cell_text_itens_resumo[i, 1]);
                            string columnLetter = nomeDaColuna(coluna);
                            ws0.Cells[columnLetter + "4"].Value = texto_coluna;
                            ws0.Cells[columnLetter + "4"].Style.Font.Bold = true;
                            ws0.Column(coluna + 1).Width = largura_coluna;
                            coluna = coluna + 1;
                        }
                        //==============================================
                        // preenche os dados da planilha de estoque
                        linha = 5;
                        //================================================

                        colunas = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {
                            colunas.Add(nomeDaColuna(i));
                        }

                        // The stock list is reloaded from SelecionarEstoque for this CNPJ,
                        // replacing whatever acesso_dados held. It is ordered by emitter CNPJ and then
                        // emission date. Unlike the first sheet, there is no month filter here.
                        acesso_dados.lista_RelatorioST = acesso_dados.SelecionarEstoque(Cnpj_auditoria);
                        acesso_dados.lista_RelatorioST = acesso_dados.lista_RelatorioST.OrderBy(p => p.cnpj_emitente).ThenBy(p => p.data_emissao).ToList();
                        foreach (RelatorioST linha_lista in acesso_dados.lista_RelatorioST)
                        {

                            try
                            {
                                coluna = 0;
                                // On this sheet the entry date precedes the emission date, the
                                // reverse of the first sheet, and the emitter CNPJ comes after
                                // both. The header array has to follow this order across all 59
                                // values.
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cnpj_referencia;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.data_entrada.ToString("dd/MM/yyyy");
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.data_emissao.ToString("dd/MM/yyyy");
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cnpj_emitente;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.RAZAO;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.SERIE;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.NUM_NF;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cod_produto_sped;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cProd;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.nItem;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.NCM;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.CEST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cEAN;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cEANTrib;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cEAN_sped;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.similaridade;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.xProd;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.sped_DESC;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.CFOP;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.CST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vProd;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.qCom;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.uCom;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vUnCom;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.qTrib;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.uTrib;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vUnTrib;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vBC;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.pICMS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vICMS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vBCST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.pICMSST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vICMSST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vBCFCPST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.pFCPST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vFCPST;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.CST_PIS_COF;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vBC_PIS_COFINS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.pPIS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vPIS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.pCOFINS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vCOFINS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vFrete;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vDesc;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vOutro;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.vIpi;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.v_icms_st_a_recup;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.v_icms_st_a_recup_item;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.ST_recolhido_empresa;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.COD_INTERNO;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.FATOR;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.UNID;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.sped_QTD;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.sped_UNID;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.sped_VL_ITEM;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.sped_VL_BC_ICMS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.sped_VL_BC_PIS;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.recolhido_empresa;
                                ws0.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.ChaveNFe;
                                linha++;
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }


                        //==========================================================================================================
                        ws1.Cells["A1"].Value = "Gestão Tributária Inteligente";
                        // The PIS/COFINS return sheet (ws1) has the common header block and no
                        // period line.
                        ws1.Cells["A1"].Style.Font.Bold = true;
                        ws1.Cells["A3"].Value = "Cliente: ";
                        ws1.Cells["A3"].Style.Font.Bold = true;
                        ws1.Cells["B1"].Value = txt_cod_cliente.Text + "_" + acesso_dados.EncryptString(txtRazaoSocial.Text);
                        ws1.Cells["B3"].Value = acesso_dados.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        ws1.View.FreezePanes(4, 1);
                        ws1.Cells["A3:Z3"].AutoFilter = true;

                        //cabeçalho das colunas
                        //============================
                        coluna = 0;
                        texto_coluna = "";
                        largura_coluna = 0;
                        // Unlike the other header loops, this one always walks the 26 letters A to
                        // Z. The inner loop scans array_cell_text_sped for the row whose index
                        // equals coluna and uses its title and width when one exists; otherwise
                        // the column gets an empty bold title. With a six-row array, for example,
                        // A to F get their titles, G to Z become blank columns of width 5, and
                        // rows past the 26th are never read.
                        for (char letra = 'A'; letra <= 'Z'; letra++)
                        {
                            for (int i = 0; i < array_cell_text_sped.GetLength(0); i++)
                            {
                                if (coluna == i)
                                {
                                    texto_coluna = array_cell_text_sped[i, 0];
                                    largura_coluna = Convert.ToInt32(array_cell_text_sped[i, 1]);
                                }
                            }
                            ws1.Cells[letra.ToString() + "4"].Value = texto_coluna;
                            ws1.Cells[letra.ToString() + "4"].Style.Font.Bold = true;
                            ws1.Column(coluna + 1).Width = largura_coluna;
                            coluna = coluna + 1;
                            texto_coluna = "";
                            // The width is reset to 5 only after a column is done, so only column
                            // A can start from the 0 set above. An empty array leaves column A at
                            // width 0 and every later column at 5.
                            largura_coluna = 5;
                        }
                        //=============================
                        // preenche os dados da planilha
                        linha = 5;
                        //===============================

                        acesso_dados.lista_reducao_icmsst_por_produto = acesso_dados.lista_reducao_icmsst_por_produto.OrderBy(p => p.codigo).ToList();
                        // The list was sorted by codigo on the line above and stored back, so
                        // later readers of acesso_dados see that order. It is not reloaded here:
                        // it holds whatever an earlier step put in it, and an empty list leaves
                        // only the header rows.
                        foreach (reducao_icmsst_por_produto linha_lista in acesso_dados.lista_reducao_icmsst_por_produto)
                        {
                            try
                            {
                                // The column letter is advanced as a char, so the six values land
                                // in A to F. This scheme can address at most the 26 columns up to
                                // Z.
                                char letra = 'A';
                                ws1.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.codigo;
                                ws1.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.descricao;
                                ws1.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.ncm;
                                ws1.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.cest;
                                ws1.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.valor_restituir_pis;
                                ws1.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.valor_restituir_cofins;



                                linha++;
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }



                        //==========================================================================================================
                        ws8.Cells["B1"].Value = "Gestão Tributária Inteligente";
                        // The missing-XML sheet (ws8) places its block differently: title in B1,
                        // label in B3, client code with encrypted razão social in C1, and
                        // encrypted CNPJ in B4.
                        ws8.Cells["B1"].Style.Font.Bold = true;
                        ws8.Cells["B3"].Value = "Cliente: ";
                        ws8.Cells["B3"].Style.Font.Bold = true;
                        ws8.Cells["C1"].Value = txt_cod_cliente.Text + "_" + acesso_dados.EncryptString(txtRazaoSocial.Text);
                        ws8.Cells["B4"].Value = acesso_dados.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        //========================================
                        ws8.View.FreezePanes(4, 1);
                        ws8.Cells["A3:Z3"].AutoFilter = true;

                        //cabeçalho das colunas
                        //=============================
                        coluna = 0;
                        texto_coluna = "";
                        largura_coluna = 0;
                        // This is the same fixed A-to-Z header loop as the PIS/COFINS sheet,
                        // reading array_cell_text_sped0. Positions without a matching array row
                        // become blank columns of width 5.
                        for (char letra = 'A'; letra <= 'Z'; letra++)
                        {
                            for (int i = 0; i < array_cell_text_sped0.GetLength(0); i++)
                            {
                                if (coluna == i)
                                {
                                    texto_coluna = array_cell_text_sped0[i, 0];
                                    largura_coluna = Convert.ToInt32(array_cell_text_sped0[i, 1]);
                                }
                            }
                            ws8.Cells[letra.ToString() + "4"].Value = texto_coluna;
                            ws8.Cells[letra.ToString() + "4"].Style.Font.Bold = true;
                            ws8.Column(coluna + 1).Width = largura_coluna;
                            coluna = coluna + 1;
                            texto_coluna = "";
                            largura_coluna = 5;
                        }
                        //=============================
                        // preenche os dados da planilha
                        linha = 5;
                        //===============================
                        foreach (Xmlfaltante linha_lista in lista_Xmlfaltante)
                        {
                            // lista_Xmlfaltante is a field of the form, not of acesso_dados. It is
                            // written in its stored order, with no sorting or reload, and each
                            // record fills four values in A to D.
                            try
                            {
                                char letra = 'A';
                                // Ent_Sai is written as dd/MM/yyyy text, like the other date
                                // columns.
                                ws8.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.Ent_Sai.ToString("dd/MM/yyyy");
                                ws8.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.Numero;
                                ws8.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.Modelo;
                                ws8.Cells[(letra++).ToString() + linha.ToString()].Value = linha_lista.Chave_NFe;
                                linha++;
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        //==========================================================================================================
                        ws6.Cells["A1"].Value = "Gestão Tributária Inteligente";
                        // The sped_Movimento_Produtos sheet (ws6) repeats the first sheet's block,
                        // including the period line in B4.
                        ws6.Cells["A1"].Style.Font.Bold = true;
                        ws6.Cells["A3"].Value = "Cliente: ";
                        ws6.Cells["A3"].Style.Font.Bold = true;
                        ws6.Cells["B1"].Value = txt_cod_cliente.Text + "_" + acesso_dados.EncryptString(txtRazaoSocial.Text);
                        ws6.Cells["B3"].Value = acesso_dados.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        ws6.Cells["B4"].Value = Data_Inicial_selecao.ToString("dd/MM/yyyy") + " até " + Data_Final_selecao.ToString("dd/MM/yyyy");
                        ws6.View.FreezePanes(4, 1);
                        ws6.Cells["A3:Z3"].AutoFilter = true;

                        //cabeçalho das colunas
                        //=====================================
                        coluna = 0;
                        texto_coluna = "";
                        largura_coluna = 0;
                        // Titles come from array_cell_text_sped6, which must list the 24 values
                        // written per record below in the same order.
                        for (int i = 0; i < array_cell_text_sped6.GetLength(0); i++)
                        {
                            texto_coluna = array_cell_text_sped6[i, 0];
                            largura_coluna = Convert.ToInt32(array_cell_text_sped6[i, 1]);
                            string columnLetter = nomeDaColuna(coluna);
                            ws6.Cells[columnLetter + "4"].Value = texto_coluna;
                            ws6.Cells[columnLetter + "4"].Style.Font.Bold = true;
                            ws6.Column(coluna + 1).Width = largura_coluna;
                            coluna = coluna + 1;
                        }
                        //=============================
                        // preenche os dados da planilha
                        linha = 5;
                        //===============================
                        colunas = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {
                            colunas.Add(nomeDaColuna(i));
                        }
                        // Rows are read on the next line from
                        // acesso_dados.lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED, not from
                        // anything this call returns.
                        acesso_dados.SelecionarMovimento_Produtos_SPED(Cnpj_auditoria);
                        // Sorting by referencia_mes and storing the list back changes the order
                        // any later reader of this acesso_dados list sees. Records with equal
                        // referencia_mes keep the order the selection produced, since OrderBy is
                        // stable.
                        acesso_dados.lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED = acesso_dados.lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED.OrderBy(p => p.referencia_mes).ToList();

                        foreach (W_classes.Acesso_dados.Historico_de_lancamentos_sped linha_lista in acesso_dados.lista_Historico_de_lancamentos_sped_Movimento_Produtos_SPED)
                        {
                            try
                            {
                                coluna = 0;
                                // referencia_mes and data_entrada are written as full dd/MM/yyyy
                                // text, as on the other sheets.
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.referencia_mes.ToString("dd/MM/yyyy");
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cnpj_declarante;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.empresa;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.numero;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.codigo_item;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.descricao;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cfop;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.valor;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cst;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cst_pis_cofins;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.credito_pis;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.credito_cofins;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.aliquota;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.valor_icms;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.codigo_barra;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.ncm;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cest;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.quantidade;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.unidade;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.data_entrada.ToString("dd/MM/yyyy");
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.chave;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.cnpj_fornecedor;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.nome_fornecedor;
                                ws6.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.ie_fornecedor;




                                linha++;
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        //==========================================================================================================
                        ws7.Cells["A1"].Value = "Gestão Tributária Inteligente";
                        // The grouped outputs sheet (ws7) has the common header block and no
                        // period line. Its titles come from array_cell_text_sped7, matching the 20
                        // values written per record.
                        ws7.Cells["A1"].Style.Font.Bold = true;
                        ws7.Cells["A3"].Value = "Cliente: ";
                        ws7.Cells["A3"].Style.Font.Bold = true;
                        ws7.Cells["B1"].Value = txt_cod_cliente.Text + "_" + acesso_dados.EncryptString(txtRazaoSocial.Text);
                        ws7.Cells["B3"].Value = acesso_dados.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"00\.000\.000\/0000\-00"));
                        ws7.View.FreezePanes(4, 1);
                        ws7.Cells["A3:Z3"].AutoFilter = true;
                        //cabeçalho das colunas==========================
                        coluna = 0;
                        texto_coluna = "";
                        largura_coluna = 0;
                        for (int i = 0; i < array_cell_text_sped7.GetLength(0); i++)
                        {
                            texto_coluna = array_cell_text_sped7[i, 0];
                            largura_coluna = Convert.ToInt32(array_cell_text_sped7[i, 1]);
                            string columnLetter = nomeDaColuna(coluna);
                            ws7.Cells[columnLetter + "4"].Value = texto_coluna;
                            ws7.Cells[columnLetter + "4"].Style.Font.Bold = true;
                            ws7.Column(coluna + 1).Width = largura_coluna;
                            coluna = coluna + 1;
                        }
                        //=============================
                        // preenche os dados da planilha
                        linha = 5;
                        //===============================
                        colunas = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {
                            colunas.Add(nomeDaColuna(i));
                        }
                        // The list is sorted by Valor from largest to smallest, so the top rows
                        // hold the highest values regardless of year or month. The sorted list is
                        // stored back in acesso_dados and, like the PIS/COFINS and missing-XML
                        // lists, is not reloaded here.
                        acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod = acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod.OrderByDescending(p => p.Valor).ToList();
                        foreach (Relatorio_saida_resumo_ano_mes_cod linha_lista in acesso_dados.lista_Relatorio_saida_resumo_ano_mes_cod)
                        {
                            try
                            {
                                coluna = 0;
                                // Only the Year of ano and the Month of mes are written, as plain
                                // numbers. A mes whose Month is 3 shows as 3, not as a date or a
                                // month name.
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.ano.Year;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.mes.Month;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.CNPJ_EMI;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.CODIGO;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.DESCRICAO;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.UNIDADE;
                                // Math.Round(x, 2) rounds half to even by default, so 0.125
                                // becomes 0.12 and 0.375 becomes 0.38. Only the price, the reduced
                                // base and the new and reduced PIS/COFINS values are rounded;
                                // QTDE, Valor, Base_PC, PIS, COFINS and the BCR limits go out as
                                // stored.
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.PRECO_M, 2);
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.QTDE;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.Valor;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.Base_PC;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.PIS;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.COFINS;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.VL_RED_BC, 2);
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.N_BC_PC, 2);
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.N_PIS, 2);
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.N_COFINS, 2);
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.BCR_UN_MIN;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = linha_lista.BCR_UN_MAX;
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.red_PIS, 2);
                                ws7.Cells[colunas[coluna++] + linha.ToString()].Value = Math.Round(linha_lista.red_COFINS, 2);
                                linha++;
                            }
                            catch (Exception ex)
                            {
                                string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                                MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }
                        }

                        // Every sheet opens at 70% zoom. This is set once after all data is
                        // written and does not depend on the content.
                        ws.View.ZoomScale = 70;
                        ws0.View.ZoomScale = 70;
                        ws1.View.ZoomScale = 70;
                        ws8.View.ZoomScale = 70;
                        ws6.View.ZoomScale = 70;
                        ws7.View.ZoomScale = 70;




                        // SaveAs writes the whole package to v_arquivo_excel. This is the only
                        // point where the file is created, so an exception before it leaves no
                        // workbook on disk.
                        pck.SaveAs(new FileInfo(v_arquivo_excel));
                        // When gerar_por_ano is true the file is only saved. Otherwise its path is
                        // passed to Process.Start so it opens after saving, and any failure to
                        // open is swallowed, leaving the saved file in place with no message.
                        if (gerar_por_ano == false)
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(v_arquivo_excel);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // This catch handles whatever the per-record handlers do not, such as the
                    // header blocks, the width parsing, the two selection calls, the sorting and
                    // the save. It shows one message and ends the method. The folder created
                    // before the try stays in place even when no file is written.
                    string mensagem = "Erro: " + ex.Message + " Rastreio-> " + ex.StackTrace;
                    MessageBox.Show(mensagem, "Erro detectado na rotina", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

        }
    }
}
