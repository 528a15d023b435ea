/*
 * Builds and opens an Excel workbook that checks tax data from three sources against each other:
 * the product register loaded through dataAccess, the form's SPED entry history
 * (lista_Historico_de_lancamentos_sped) and the invoice XML items in
 * dataAccess.lista_XML_planilha. The product list and the history are first grouped by barcode
 * into dictionaries, so each comparison is a single lookup instead of a scan. The first sheet
 * lists history entries whose registered product has cfop "65" but still carry ICMS. The second
 * sheet gives each XML item a status row based on whether its code is in the history and what its
 * ICMS is. It reads form state (local, txt_cod_cliente, txtRazaoSocial, Cnpj_auditoria,
 * arrayCabecalho, arrayCabecalho_nota), and the history list must already be filled before the
 * method is called.
 */
using Microsoft.Playwright;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static LorveRen.W_classes.minhareceita;
using static LorveRen.W_classes.Acesso_dados;
using System.Data.SQLite;
using Npgsql;
using System.Management;
using MySqlConnector;
using PdfSharp.Fonts;
using UglyToad.PdfPig.Core;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {

        #region Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65
        /// <summary>
        /// Runs the whole report in one pass: load, index, fill sheet one, fill sheet two, save,
        /// then open the file. Errors in a single row show a message box and the loop moves on to
        /// the next row. Any other exception inside the main try cancels the report and shows one
        /// message box, and in that case nothing is saved.
        /// </summary>
        public void Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65()
        {
            // lista_produto is emptied and then read again below to build the barcode map. The two
            // load calls must therefore finish before the grouping runs, and
            // SelecionarTodasEmpresas must fill listaEmpresas before the company lookup inside the
            // first loop.
            dataAccess.lista_produto.Clear();
            dataAccess.SelecionarProduto_Banco(0);
            dataAccess.SelecionarTodasEmpresas();

            // Every product needs a non-null cEAN (barcode), because ToDictionary throws on a null
            // key and this runs before the try. Products with the same barcode stay together in
            // one list, and only the first of them is compared below.
            var produtosPorCodigo = dataAccess.lista_produto
                                       .GroupBy(p => p.cEAN)
                                       .ToDictionary(g => g.Key, g => g.ToList());

            // Groups the SPED history by codigo_barra the same way as the products. Like the
            // product map, this runs outside the try, so a null codigo_barra in the history throws
            // here. The later null check inside the loop does not prevent that.
            var Historico_de_lancamentos_spedPorCod = lista_Historico_de_lancamentos_sped
                                                        .GroupBy(x => x.codigo_barra)
                                                        .ToDictionary(g => g.Key, g => g.ToList());

            // The file name is built from the output folder in local, the client code, the
            // encrypted company name and today's date. For example, client 123 on 5 March gives
            // "...chaves_cfop65 - 123 - <encrypted> - 05.03.yyyy.xlsx". A file of the same name
            // from the same day is overwritten when the package is saved.
            string caminhoCompleto = local + "chaves_cfop65 - " + txt_cod_cliente.Text + " - "
                              + dataAccess.EncryptString(txtRazaoSocial.Text) + " - "
                              + DateTime.Now.ToString("dd.MM.yyyy") + ".xlsx";

            if (caminhoCompleto != "")
            {
                // Everything from building the sheets to saving sits in this try. An exception
                // that escapes the inner row-level catches, such as a non-numeric Cnpj_auditoria,
                // skips the SaveAs and ends at the final message box.
                try
                {

                    Regex meuRegex = new Regex(@"\((.*?)\)");
                    // Removes every ".xlsx" or ".XLSX" in the path and then appends one ".xlsx".
                    // The path already ends in ".xlsx", so the result is normally unchanged. An
                    // occurrence earlier in the name, for example inside the folder path, would
                    // also be removed.
                    string caminhoArquivoXlsx = caminhoCompleto.Replace(".xlsx", "").Replace(".XLSX", "") + ".xlsx";

                    // linha_excell is the current sheet row. It is shared by both sheets and reset
                    // to 4 before each sheet's data loop.
                    int linha_excell = 0;

                    // The package exists only in memory until SaveAs. Disposing it at the end of
                    // the using block releases the workbook whether or not the save succeeded.
                    using (var package2 = new ExcelPackage())
                    {

                        // Both sheets are created up front. The first takes history rows whose
                        // registered product has cfop "65", and the second takes the per-XML-item
                        // comparison.
                        ExcelWorksheet worksheet2 = package2.Workbook.Worksheets.Add("Aberto na tabela 65");
                        ExcelWorksheet worksheet2_nota = package2.Workbook.Worksheets.Add("Aberto na nota");

                        //cabecalho fixo de todos
                        worksheet2.Cells["A1"].Value = "Biblioteca de Utilidade Para Fiscalização";
                        worksheet2.Cells["A1"].Style.Font.Bold = true;

                        worksheet2.Cells["A2"].Value = "Analise de Itens em Notas de Saída vs Cadastro de Produtos";
                        worksheet2.Cells["A2"].Style.Font.Bold = true;

                        // Rows 1 to 3 are the fixed title block, and row 4 holds the column
                        // captions written by the loop below. The same block is repeated for the
                        // second sheet.
                        worksheet2.Cells["A3"].Value = txt_cod_cliente.Text + " - " + dataAccess.EncryptString(txtRazaoSocial.Text);
                        worksheet2.Cells["A3"].Style.Font.Bold = true;

                        // Cnpj_auditoria is parsed as an unsigned 64-bit number and formatted with
                        // an 11-digit mask, so 12345678901 becomes "123.456.789-01". Extra leading
                        // digits stay in the first group. A non-numeric value throws
                        // FormatException, which aborts the report through the outer catch.
                        worksheet2.Cells["F3"].Value = dataAccess.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"000\.000\.000-00"));
                        worksheet2.Cells["F3"].Style.Font.Bold = true;


                        // Freezes the first three rows, the title block, so they stay visible
                        // while scrolling.
                        worksheet2.View.FreezePanes(4, 1);

                        // Aplicar AutoFiltro A4:AB...
                        worksheet2.Cells["A4:AB4"].AutoFilter = true;

                        //Tamanho de cada coluna
                        int linha_legenda = 0;
                        string nome_coluna = "";
                        int tamanho_coluna = 0;
                        // arrayCabecalho is a two-column table: [i,0] is the caption and [i,1] is
                        // the column width as text. Row i of the table becomes column i of row 4,
                        // and its width is set through the 1-based Column(i + 1). A width that is
                        // not numeric throws here and aborts the report.
                        for (var linha_cabecalho = 0; linha_cabecalho < arrayCabecalho.GetLength(0); linha_cabecalho++)
                        {
                            nome_coluna = arrayCabecalho[linha_cabecalho, 0];
                            tamanho_coluna = Convert.ToInt32(arrayCabecalho[linha_cabecalho, 1]);
                            string nome_coluna_excell = ColumnLetter(linha_legenda);
                            worksheet2.Cells[nome_coluna_excell + "4"].Value = nome_coluna;
                            worksheet2.Cells[nome_coluna_excell + "4"].Style.Font.Bold = true;
                            worksheet2.Column(linha_legenda + 1).Width = tamanho_coluna;
                            linha_legenda++;
                        }

                        linha_excell = 4;

                        // Lets the form process pending window messages between the header work
                        // and the long data loop, so the UI stays responsive.
                        Application.DoEvents();

                        //Pre calculo de cada coluna
                        List<string> colunas = new List<string>();
                        // Caches 500 column letters by index so the row writers can use colunas[k]
                        // instead of calling ColumnLetter for every cell. Each row uses far fewer
                        // than 500 columns.
                        for (int i = 0; i < 500; i++)
                        {
                            colunas.Add(ColumnLetter(i));
                        }

                        //TABELA 65 NOTAS DE SAIDA - PR VENDA - QT VENDA INTEIRO ZERADO
                        foreach (var lancamento in lista_Historico_de_lancamentos_sped)
                        {
                            try
                            {
                                // History entries without a barcode cannot be matched to a product
                                // and are skipped. Any exception outside the inner try is
                                // swallowed silently by the empty catch below.
                                if (lancamento.codigo_barra != null)
                                {
                                    produto linha_produto_banco = null;

                                    // Busca O(1) em vez de O(N)
                                    if (produtosPorCodigo.TryGetValue(lancamento.codigo_barra, out var listaProdutos))
                                    {
                                        // When several products share one barcode, only the first
                                        // in load order is compared. An entry with no matching
                                        // product writes no row.
                                        linha_produto_banco = listaProdutos.FirstOrDefault();
                                    }



                                    //caso seja encontrado linha no banco
                                    if (linha_produto_banco != null)
                                    {
                                        try
                                        {
                                            // A row is written only when the registered product's
                                            // cfop is exactly the string "65", the history entry
                                            // has a valor_icms above zero, and the entry's own
                                            // cfop is neither "657" nor "659". For example, a
                                            // product with cfop "65", an entry with ICMS 3.40 and
                                            // cfop "5102" produces a row.
                                            if (linha_produto_banco.cfop == "65" && lancamento.valor_icms > 0 && lancamento.cfop != "657" && lancamento.cfop != "659")
                                            {
                                                int linha_colunas = 0;

                                                string id_interno_registrado_no_contador_de_acordo_com_a_linha = "";
                                                string nomedaempresa_encontrada = "";

                                                //pegar a identificaçã interna no banco pela respectiva empresa que foi selecionada no mesmento do grid
                                                //procura dentro do banco e pega a rpesetiva empresa
                                                foreach (LorveRen.W_classes.minhareceita.Empresa listaembancodedados in dataAccess.listaEmpresas)
                                                {
                                                    // Linear search of the loaded companies by CNPJ. The
                                                    // first match supplies the internal id and name. If
                                                    // nothing matches, both cells are written as empty
                                                    // strings and the row is still emitted.
                                                    if (listaembancodedados.Cnpj == lancamento.cnpj_declarante)
                                                    {
                                                        id_interno_registrado_no_contador_de_acordo_com_a_linha = listaembancodedados.id_sistema_interno.ToString();
                                                        nomedaempresa_encontrada = listaembancodedados.RazaoSocial;
                                                        break;
                                                    }
                                                }

                                                // Each row writes 25 cells in a fixed order,
                                                // advancing linha_colunas once per cell. The order
                                                // must stay in step with the captions in
                                                // arrayCabecalho, so inserting a cell here shifts
                                                // every column after it.
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.data_entrada.ToString("dd/MM/yyyy"); // data de emissao
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = id_interno_registrado_no_contador_de_acordo_com_a_linha; // id interno
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.cnpj_declarante; // cnpj_declarante
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = nomedaempresa_encontrada; //razao
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.cnpj_fornecedor; //cnpj_fornecedor
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.nome_fornecedor; //nome_fornecedor
                                                // This column is always left blank on the first
                                                // sheet. The history entry gives no item number
                                                // here.
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = ""; //numero_item 
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.codigo_barra; //cod_emitente                       
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.unidade; // unidade
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.ncm; // ncm
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.cest; // cest
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.cst; // cst
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.serie; // serie
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.numero; //numero nf
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.codigo_item; //codito item
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.descricao; // descricao_produto_xml

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.quantidade; // quantidade_produto_xml

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.cfop;//cfop_xml

                                                //apenas os dados do banco
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = linha_produto_banco.cfop;// cfop_saida_xml

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.valor;// valor_produto_xml

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.baseCalculo;// bc_produto_xml

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.aliquota; //aliq_produto_xml

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.valor_icms; // valor_icms_produto_xml

                                                // Every row on this sheet carries the same fixed
                                                // result text, because the filter above is the only
                                                // condition that produces one.
                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = "Item consta vazio no produto fiscal contador" ; // resultado_comparacao

                                                worksheet2.Cells[colunas[linha_colunas++] + linha_excell].Value = lancamento.chave; //chave

                                                // The row advances only after all cells are written.
                                                // If a cell write throws, the next entry reuses and
                                                // overwrites the same row.
                                                linha_excell++; //incrementar mais um na linha do excell
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // Reports the failure for this one entry and lets the
                                            // loop continue, so many failing rows can produce many
                                            // message boxes.
                                            string messagemCompleta = "Erro na Interface do Opração, Chame o suporte!: " + Environment.NewLine + e.Message + ", linha do erro: " + e.StackTrace;
                                            MessageBox.Show(messagemCompleta, "Informação!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                    }

                                }


                            }
                            catch (Exception)
                            {
                            }
                        }



                        //cabecalho fixo de todos
                        worksheet2_nota.Cells["A1"].Value = "Biblioteca de Utilidade Para Fiscalização";
                        worksheet2_nota.Cells["A1"].Style.Font.Bold = true;

                        worksheet2_nota.Cells["A2"].Value = "Analise de Itens em Notas de Saída vs Cadastro de Produtos";
                        worksheet2_nota.Cells["A2"].Style.Font.Bold = true;

                        worksheet2_nota.Cells["A3"].Value = txt_cod_cliente.Text + " - " + dataAccess.EncryptString(txtRazaoSocial.Text);
                        worksheet2_nota.Cells["A3"].Style.Font.Bold = true;

                        worksheet2_nota.Cells["F3"].Value = dataAccess.EncryptString(Convert.ToUInt64(Cnpj_auditoria).ToString(@"000\.000\.000-00"));
                        worksheet2_nota.Cells["F3"].Style.Font.Bold = true;


                        worksheet2_nota.View.FreezePanes(4, 1);

                        // Aplicar AutoFiltro A4:AB...
                        worksheet2_nota.Cells["A4:AB4"].AutoFilter = true;

                        //Tamanho de cada coluna
                        int linha_legenda_nota = 0;
                        string nome_coluna_nota = "";
                        int tamanho_coluna_nota = 0;
                        // Same header routine as the first sheet, but driven by
                        // arrayCabecalho_nota, whose captions must match the 29 cells each row
                        // below writes.
                        for (var linha_cabecalho = 0; linha_cabecalho < arrayCabecalho_nota.GetLength(0); linha_cabecalho++)
                        {
                            nome_coluna_nota = arrayCabecalho_nota[linha_cabecalho, 0];
                            tamanho_coluna_nota = Convert.ToInt32(arrayCabecalho_nota[linha_cabecalho, 1]);
                            string nome_coluna_excell = ColumnLetter(linha_legenda_nota);
                            worksheet2_nota.Cells[nome_coluna_excell + "4"].Value = nome_coluna_nota;
                            worksheet2_nota.Cells[nome_coluna_excell + "4"].Style.Font.Bold = true;
                            worksheet2_nota.Column(linha_legenda_nota + 1).Width = tamanho_coluna_nota;
                            linha_legenda_nota++;
                        }

                        // linha_excell now counts rows on the second sheet, starting again from
                        // the same row as the first sheet.
                        linha_excell = 4;

                        Application.DoEvents();

                        //Pre calculo de cada coluna
                        List<string> colunas_nota = new List<string>();
                        // A second letter cache identical to colunas, used only by the second
                        // sheet's writers.
                        for (int i = 0; i < 500; i++)
                        {
                            colunas_nota.Add(ColumnLetter(i));
                        }


                        //TABELA 65 COMPARAÇÃO COM OS ITENS EM NOTA VÁLIDOS
                        foreach (LorveRen.W_classes.Acesso_dados.XML linha_xml_banco in dataAccess.lista_XML_planilha)
                        {
                            //pega apenas se o ganho for maior que 100
                            Historico_de_lancamentos_sped linha = null;
                            // For each XML item, up to three rows can be considered, but the ICMS
                            // tests make them exclusive. If the code is absent from the history,
                            // the item gets "Produto não existe". If it is present and icms > 0,
                            // it gets "Produto Existe com aliquota errada". If it is present, icms
                            // == 0 and the recent-history test passes, it gets the 17% row.
                            // Otherwise no row is written.
                            List<Historico_de_lancamentos_sped> codigo_barraSelecionado = null;

                            // Busca O(1) em vez de O(N)
                            if (Historico_de_lancamentos_spedPorCod.TryGetValue(linha_xml_banco.cod_produto_xml, out codigo_barraSelecionado))
                            {
                                // Takes the three most recent history entries for the code by
                                // data_entrada. The Where repeats the grouping key, so it keeps
                                // every entry in the group.
                                List<Historico_de_lancamentos_sped> ultimas_entradas = codigo_barraSelecionado
                                                           .Where(x => x.codigo_barra == linha_xml_banco.cod_produto_xml)
                                                           .OrderByDescending(d => d.data_entrada)
                                                           .Take(3)
                                                           .ToList();
                                // Needs exactly three recent entries, and at least one with lucro
                                // of 100 or more after rounding to two decimals. For example,
                                // 99.996 rounds to 100.00 and passes, while 99.994 rounds to 99.99
                                // and does not. A code with only two history entries never
                                // qualifies.
                                if (ultimas_entradas.Count == 3 && ultimas_entradas.Any(x => Math.Round(x.lucro, 2) >= 100))
                                {
                                    // Among those three entries, the one with the highest lucro
                                    // supplies the history columns of the row.
                                    linha = ultimas_entradas.OrderByDescending(x => x.lucro).First();
                                }
                            }


                            //verificar se a nossa chave existe
                            if (linha != null && linha_xml_banco.icms == 0)
                            {
                                try
                                {
                                    // Written only for items with zero ICMS in the XML whose
                                    // recent history passed the lucro test. Their expected tax is
                                    // recomputed at a fixed 17% on the item value.
                                    int linha_colunas = 0;

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.data_emissao.ToString("dd/MM/yyyy"); // data de emissao
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cnpj_emitente; // cnpj_emitente
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.razao; //razao
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.nItem; //numero_item
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.codigo_barra; //cod_emitente
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.unidade; // unidade
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.ncm; // ncm
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cest; // cest
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cst; // cst
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.serie; // serie
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.numero; //numero nf
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cod_produto_xml; //cod_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.descricao; // descricao_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.quantidade; // quantidade_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cfop;//cfop_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.valor;// valor_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.base_icms;// bc_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.aliq_icms; //aliq_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.icms; // valor_icms_produto_xml

                                    // The calculated base is the full item value, with no
                                    // reduction applied.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.valor;// base calculada

                                    // Both the expected rate and the calculation below use the
                                    // literal 17. Changing the rate means editing both places.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = 17;// aliquota esperada

                                    // The result is rounded to two decimals with Math.Round's
                                    // default midpoint-to-even rule. For example, a valor of
                                    // 250.00 gives 250 * 17 / 100 = 42.50, and 10.01 gives 1.7017,
                                    // which rounds to 1.70.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = Math.Round(linha_xml_banco.valor * 17 / 100, 2);// valor_icms_calculado_17%

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "Encontrado produto no sistema do contador aliquota errada"; // resultado_comparacao

                                    // These five cells come from the chosen history entry (the
                                    // highest lucro of the last three), not from the XML item.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.valor_icms; // valor_icms_sistema_ct650

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.cfop; // cfop_no_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.numero; // nfc_no_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.data_entrada.ToString("dd/MM/yyyy"); // data_entrada_historico_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.chave; // chave_nota_lançada_com_aliquota_errada



                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.chave; //chave

                                    linha_excell++; //incrementar mais um na linha do excell

                                }
                                catch (Exception e)
                                {
                                    string messagemCompleta = "Erro na Interface do Opração, Chame o suporte!: " + Environment.NewLine + e.Message + ", linha do erro: " + e.StackTrace;
                                    MessageBox.Show(messagemCompleta, "Informação!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }



                            //verificar se a nossa chave existe
                            //procura na tabela do sistema do contador com os mesmos dados
                            // Busca O(1) em vez de O(N)
                            if (Historico_de_lancamentos_spedPorCod.TryGetValue(linha_xml_banco.cod_produto_xml, out codigo_barraSelecionado))
                            {
                                // Looks the code up again and takes the first history entry in
                                // group order. This replaces whatever the lucro test left in
                                // linha, so the next two checks depend only on whether the code
                                // exists in the history.
                                linha = codigo_barraSelecionado.FirstOrDefault(x => x.codigo_barra == linha_xml_banco.cod_produto_xml);
                            }

                            //verificar se a nossa chave existe
                            if (linha != null && linha_xml_banco.icms > 0)
                            {
                                try
                                {

                                    int linha_colunas = 0;

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.data_emissao.ToString("dd/MM/yyyy"); // data de emissao
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cnpj_emitente; // cnpj_emitente
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.razao; //razao
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.nItem; //numero_item
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.codigo_barra; //cod_emitente
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.unidade; // unidade
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.ncm; // ncm
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cest; // cest
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cst; // cst
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.serie; // serie
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.numero; //numero nf
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cod_produto_xml; //cod_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.descricao; // descricao_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.quantidade; // quantidade_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cfop;//cfop_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.valor;// valor_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.base_icms;// bc_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.aliq_icms; //aliq_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.icms; // valor_icms_produto_xml

                                    // The three calculated columns (base, rate, 17% value) stay
                                    // blank in this case, so the result text stays in the same
                                    // column as in the other cases.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "";

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "";

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "";

                                    // Items with positive ICMS whose code exists in the history
                                    // land here, taking the history columns from the first entry
                                    // of the group.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "Produto Existe com aliquota errada"; // resultado_comparacao

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.valor_icms; // valor_icms_sistema_ct650

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.cfop; // cfop_no_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.numero; // nfc_no_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.data_entrada.ToString("dd/MM/yyyy"); // data_entrada_historico_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha.chave; // chave_nota_lançada_com_aliquota_errada

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.chave; //chave




                                    linha_excell++; //incrementar mais um na linha do excell

                                }
                                catch (Exception e)
                                {
                                    string messagemCompleta = "Erro na Interface do Opração, Chame o suporte!: " + Environment.NewLine + e.Message + ", linha do erro: " + e.StackTrace;
                                    MessageBox.Show(messagemCompleta, "Informação!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }



                            //verificar se a nossa chave existe
                            //procura na tabela do sistema do contador com os mesmos dados
                            // Busca O(1) em vez de O(N)
                            if (Historico_de_lancamentos_spedPorCod.TryGetValue(linha_xml_banco.cod_produto_xml, out codigo_barraSelecionado))
                            {
                                // Repeats the same lookup, so linha is null exactly when the
                                // item's code has no history group at all.
                                linha = codigo_barraSelecionado.FirstOrDefault(x => x.codigo_barra == linha_xml_banco.cod_produto_xml);
                            }

                            //verificar se a nossa chave existe
                            if (linha == null)
                            {
                                try
                                {

                                    // A missing code gives a row with only the XML data and the
                                    // key filled in. All calculated and history columns are blank.
                                    int linha_colunas = 0;

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.data_emissao.ToString("dd/MM/yyyy"); // data de emissao
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cnpj_emitente; // cnpj_emitente
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.razao; //razao
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.nItem; //numero_item
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.codigo_barra; //cod_emitente
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.unidade; // unidade
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.ncm; // ncm
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cest; // cest
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cst; // cst
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.serie; // serie
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.numero; //numero nf
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cod_produto_xml; //cod_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.descricao; // descricao_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.quantidade; // quantidade_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.cfop;//cfop_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.valor;// valor_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.base_icms;// bc_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.aliq_icms; //aliq_produto_xml
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.icms; // valor_icms_produto_xml

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "";

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "";

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "";

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = "Produto não existe"; // resultado_comparacao

                                    // The history columns are written as empty strings, not
                                    // skipped, so the final key still lands in the 29th column.
                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = ""; // valor_icms_sistema_ct650

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = ""; // cfop_no_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = ""; // nfc_no_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = ""; // data_entrada_historico_sistema_contador

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = ""; // chave_nota_lançada_com_aliquota_errada

                                    worksheet2_nota.Cells[colunas_nota[linha_colunas++] + linha_excell].Value = linha_xml_banco.chave; //chave


                                    linha_excell++; //incrementar mais um na linha do excell

                                }
                                catch (Exception e)
                                {
                                    string messagemCompleta = "Erro na Interface do Opração, Chame o suporte!: " + Environment.NewLine + e.Message + ", linha do erro: " + e.StackTrace;
                                    MessageBox.Show(messagemCompleta, "Informação!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }



                        }


                        worksheet2.View.ZoomScale = 70;
                        // Sets both sheets to 70% zoom before the save, since view settings are
                        // stored in the file.
                        worksheet2_nota.View.ZoomScale = 70;

                        //salva os arqvisos no formato original
                        package2.SaveAs(new FileInfo(caminhoArquivoXlsx));


                        // Opens the saved workbook through the shell file association. A failure
                        // to open, such as no program for .xlsx, is ignored because the file is
                        // already on disk.
                        try
                        {
                            Process.Start(caminhoArquivoXlsx);
                        }
                        catch (Exception)
                        {
                        }


                    }

                }
                catch (Exception ex)
                {
                    // Reached when loading headers, formatting the CNPJ, saving or another step
                    // outside the row-level catches fails. No file is written in that case, unless
                    // SaveAs itself completed before the error.
                    string messagemCompleta = "Erro na Interface do Opração, Chame o suporte!: " + Environment.NewLine + ex.Message + ", linha do erro: " + ex.StackTrace;
                    MessageBox.Show(messagemCompleta, "Informação!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
    }
}
